/*
 * Adds one file as a maximally compressed part to an Open Packaging Conventions package, creating
 * the package file if it does not exist. Compress builds both the part URI and the source path
 * from the same relative name, then CopyStream moves the bytes.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Data;

namespace Privano.Neo
{
    public class FileCompress
    {
        private int CopyStreamSize = 1000;

        public void Compress(string filename, string zippingFilename)
        {
            try
            {
                // The part URI mirrors the relative name, so data\a.xml becomes /data/a.xml. The
                // file name is escaped so that it forms a valid URI segment.
                Uri partToBeZippedPartUri = PackUriHelper.CreatePartUri(new Uri(string.Format("{0}/{1}", Path.GetDirectoryName(zippingFilename), Uri.EscapeDataString(Path.GetFileName(zippingFilename))), UriKind.Relative));

                // The source file is read from under the root returned by Common.GetNeoRoot, not
                // from the working directory.
                string fileFullPath = string.Format("{0}\\{1}", Common.GetNeoRoot(), zippingFilename);

                using (Package package = Package.Open(filename, FileMode.OpenOrCreate))
                {
                    PackagePart part = package.CreatePart(partToBeZippedPartUri, "text/xml", CompressionOption.Maximum);
                    using (FileStream tempFileStream = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read))
                    {
                        CopyStream(tempFileStream, part.GetStream());
                    }
                }
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CopyStream(Stream source, Stream target)
        {
            try
            {
                int bufferSize = CopyStreamSize;
                byte[] buffer = new byte[bufferSize];

                int bytesRead = 0;

                // Copies in 1000-byte chunks until Read returns zero at the end of the stream.
                while ((bytesRead = source.Read(buffer, 0, bufferSize)) > 0)
                {
                    target.Write(buffer, 0, bytesRead);
                }
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
