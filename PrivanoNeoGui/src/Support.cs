/*
 * Packs every file under the settings folder and the Log folder of the Neo root into one
 * timestamped zip in the folder typed on the form. Save works out DataFile, walks both trees
 * recursively and passes each file to FileCompress with a path relative to the Neo root. Any
 * exception is logged, and Save then returns Fail's result.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Privano.Neo.Gui;

namespace Privano.Neo.Support
{
    /// <summary>
    /// 調査用データの採取: Settings と Log を出力フォルダの NeoData_yyyyMMddHHmmss.zip にまとめる
    /// </summary>
    public class frmGetData : frmSettingBase
    {
        private readonly TextBox txtFolder;

        public frmGetData()
        {
            Text = "データ採取";
            txtFolder = AddField<TextBox>("txtFolder", "出力フォルダ");
            txtFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        public string DataFile { get; private set; }

        protected override bool Save()
        {
            try
            {
                // The name carries the time only to the second, so two saves in the same second
                // give the same DataFile path.
                DataFile = Path.Combine(txtFolder.Text, string.Format("NeoData_{0:yyyyMMddHHmmss}.zip", DateTime.Now));
                foreach (string folder in new[] { Common.FolderSettings, "Log" })
                {
                    string root = Path.Combine(Common.GetNeoRoot(), folder);
                    // A folder that does not exist gives an empty array, so it is skipped instead
                    // of throwing.
                    foreach (string file in Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories) : new string[0])
                    {
                        // The entry name is the folder name plus the part of the path after root
                        // and its separator: root ...\Log and file ...\Log\a\b.txt give
                        // Log\a\b.txt.
                        new FileCompress().Compress(DataFile, Path.Combine(folder, file.Substring(root.Length + 1)));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
                return Fail(ex.Message);
            }
        }
    }
}
