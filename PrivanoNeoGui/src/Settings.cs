/*
 * Reads, writes and checks per-user XML settings files, one file per user in a protocol-specific
 * folder under the Neo root, and gathers them into DataSets for listing. Path helpers map a
 * protocol string to a folder and to an element name. Load and Save handle single documents.
 * ReadAllUser walks both protocol folders and validates each file through the shared check
 * routine, which records failures in an ErrorList instead of throwing. BusinessLogics counts a
 * user's flows from an index read through AfpDa.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// 利用者設定 Settings\JX\&lt;利用者&gt;.xml・Settings\ZGN\&lt;利用者&gt;.xml
    /// (Config/User/Name・Comment、Config/FileType/JXFileType|ZenginFileType/File・SendOrReceive・Folder・IsCycleControl)
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// 利用者一覧(User: Protocol, User, Comment)
        /// </summary>
        public static DataSet CreateUserList()
        {
            DataSet ds = new DataSet("UserList");
            // The column order must match the Rows.Add calls in ReadAllUser, which pass values by
            // position.
            ds.Tables.Add("User").Columns.AddRange(new[] { new DataColumn("Protocol"), new DataColumn("User"), new DataColumn("Comment") });
            return ds;
        }

        /// <summary>
        /// ファイル一覧(File: Protocol, User, File, SendOrReceive)
        /// </summary>
        public static DataSet CreateFileList()
        {
            DataSet ds = new DataSet("FileList");
            ds.Tables.Add("File").Columns.AddRange(new[] { new DataColumn("Protocol"), new DataColumn("User"), new DataColumn("File"), new DataColumn("SendOrReceive") });
            return ds;
        }

        public static string GetFolder(string protocol)
        {
            // This is an exact, case-sensitive match on the ZGN enum name; any other string,
            // including null or "zgn", selects the JX folder. GetFileTypeName and Load follow the
            // same rule.
            return Path.Combine(Common.GetNeoRoot(), Common.FolderSettings, Common.Protocol.ZGN.ToString().Equals(protocol) ? Common.FolderZengin : Common.FolderJX);
        }

        public static string GetPath(string protocol, string user)
        {
            return Path.Combine(GetFolder(protocol), user + ".xml");
        }

        public static string GetFileTypeName(string protocol)
        {
            return Common.Protocol.ZGN.ToString().Equals(protocol) ? "ZenginFileType" : "JXFileType";
        }

        /// <summary>
        /// 利用者設定を読む。無ければ空の設定
        /// </summary>
        public static XDocument Load(string protocol, string user)
        {
            string path = GetPath(protocol, user);
            // An empty user or a missing file yields a fresh document that exists only in memory
            // and is not written. Its Version attribute is chosen by protocol.
            if (string.IsNullOrEmpty(user) || !File.Exists(path))
            {
                return new XDocument(new XElement("Config", new XAttribute("Version", Common.Protocol.ZGN.ToString().Equals(protocol) ? Common.GetZGNSettingsVersion() : Common.GetJXSettingsVersion()),
                    new XElement("User", new XElement("Name", user), new XElement("Comment")), new XElement("FileType")));
            }
            // An existing file is returned without validation, and malformed XML throws here.
            return XDocument.Load(path);
        }

        public static void Save(string protocol, string user, XDocument document)
        {
            // The Name element is forced to the user argument so that it agrees with the file
            // name. The document must have a root with a User element, or this line throws.
            document.Root.Element("User").SetElementValue("Name", user);
            // CreateDirectory does nothing if the folder already exists, and the save then
            // overwrites any existing file.
            Directory.CreateDirectory(GetFolder(protocol));
            document.Save(GetPath(protocol, user));
        }

        /// <summary>
        /// 利用者設定のファイル定義(無ければ null)
        /// </summary>
        public static XElement GetFileType(XDocument document, string protocol, string file, string sendOrReceive)
        {
            // Both File and SendOrReceive must match; with duplicates, the first match wins. A
            // missing child casts to null, so a null argument matches entries that lack that
            // element.
            return document.Root.Element("FileType").Elements(GetFileTypeName(protocol))
                .FirstOrDefault(e => (string)e.Element("File") == file && (string)e.Element("SendOrReceive") == sendOrReceive);
        }

        /// <summary>
        /// 全利用者の設定を一覧に読み込む。読めない設定はエラー一覧へ
        /// </summary>
        public void ReadAllUser(DataSet dsUser, DataSet dsFile, ref ErrorList errorList)
        {
            // All three collections are cleared first, so repeated calls rebuild the lists rather
            // than append to them.
            dsUser.Tables["User"].Clear();
            dsFile.Tables["File"].Clear();
            errorList.Clear();
            // JX is read before ZGN and files are taken in name order; a protocol whose folder
            // does not exist is skipped.
            foreach (string protocol in new[] { Common.Protocol.JXC.ToString(), Common.Protocol.ZGN.ToString() })
            {
                DirectoryInfo folder = new DirectoryInfo(GetFolder(protocol));
                if (!folder.Exists)
                {
                    continue;
                }
                foreach (FileInfo file in folder.GetFiles("*.xml").OrderBy(f => f.Name))
                {
                    string user = Path.GetFileNameWithoutExtension(file.Name);
                    // 読めない設定は 10201915 の {0}(利用者)として記録される
                    XDocument document = check(protocol, user, errorList, user);
                    // An unreadable file adds an error and contributes no rows.
                    if (document == null)
                    {
                        continue;
                    }
                    // check has already confirmed that User exists, so only a missing Comment can
                    // yield null here.
                    dsUser.Tables["User"].Rows.Add(protocol, user, (string)document.Root.Element("User").Element("Comment"));
                    foreach (XElement fileType in document.Root.Element("FileType").Elements(GetFileTypeName(protocol)))
                    {
                        // One row is added per file-type element of this protocol; elements of the
                        // other protocol's type are ignored.
                        dsFile.Tables["File"].Rows.Add(protocol, user, (string)fileType.Element("File"), (string)fileType.Element("SendOrReceive"));
                    }
                }
            }
        }

        /// <summary>
        /// 全銀の利用者設定の形式を検査する
        /// </summary>
        public void CheckXmlSchema(string user, ref ErrorList errorList)
        {
            CheckXmlSchema(Common.Protocol.ZGN.ToString(), user, ref errorList);
        }

        /// <summary>
        /// 利用者設定の形式を検査する。読めなければ 10201915 のメッセージをエラー一覧へ
        /// </summary>
        public void CheckXmlSchema(string protocol, string user, ref ErrorList errorList)
        {
            // The document returned by check is discarded; the call only adds an error, with the
            // user formatted into the 10201915 message.
            check(protocol, user, errorList, Logging.GetMessage(Resources.ErrorInfo.Error10201915, string.Empty, user));
        }

        private static XDocument check(string protocol, string user, ErrorList errorList, string message)
        {
            try
            {
                XDocument document = XDocument.Load(GetPath(protocol, user));
                // A file passes if its root is Config, it has User and FileType, and every entry
                // of this protocol's type has a non-empty File and a SendOrReceive element, which
                // may be empty. For example, a JXFileType entry without File fails the check.
                if (document.Root.Name != "Config" || document.Root.Element("User") == null || document.Root.Element("FileType") == null
                    || document.Root.Element("FileType").Elements(GetFileTypeName(protocol)).Any(e => string.IsNullOrEmpty((string)e.Element("File")) || e.Element("SendOrReceive") == null))
                {
                    // Throwing here sends format failures through the same catch block as load and
                    // XML syntax errors.
                    throw new FormatException(GetPath(protocol, user));
                }
                return document;
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
                // A missing file, broken XML and a bad structure are all recorded the same way,
                // with the caller's message, and the method returns null.
                errorList.Add(new ErrorInfo(protocol, message, Resources.ErrorInfo.Error10201915, user, string.Empty, null));
                return null;
            }
        }
    }

    public class BusinessLogics
    {
        public enum FlowType
        {
            UserJX,
        }

        /// <summary>
        /// 利用者のフロー数(フロー索引の User が一致するもの)
        /// </summary>
        public static int FlowCount(string user, FlowType flowType, DataSet dsFile)
        {
            // Counts the Setting elements under the index root whose User text equals the given
            // user. A Setting without User casts to null and so never matches a non-null user.
            return new Privano.Neo.Afp.DataAccess.AfpDa().CheckIndex().Root.Elements("Setting").Count(s => (string)s.Element("User") == user);
        }
    }
}
