/*
 * Runs one pass of file monitoring. Execute loads the monitoring settings XML, and for each
 * Setting element, execute finds the files in that setting's folder that match its filter and were
 * last written at least Period days ago. Each such file is moved to the backup folder or deleted,
 * and each one is logged. A failure in one setting is logged, and the loop moves on to the next
 * setting. backupName builds a free target name and, for type C, raises Generation inside the
 * loaded document, which Execute saves back after all settings have run.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Privano.Neo.FileMonitor.Biz
{
    /// <summary>
    /// ファイル監視。Settings\FileMonitor\Setting.xml の設定ごとに、監視フォルダの期間を過ぎたファイルを
    /// 削除する(Action が Delete)か、退避フォルダへ移す(Backup)。
    /// </summary>
    /// <remarks>
    /// 設定は FileMonitorList/Setting で、要素は Name(名称)・Folder(監視フォルダ)・Filter(ファイル名のパターン、
    /// 既定 *)・Action(Delete か Backup)・Period(最終更新から何日過ぎたら対象か、既定 0)・BackupFolder(退避先)・
    /// BackupFileNameType(退避ファイル名 TypeA・TypeB・TypeC、既定 TypeA)・Generation(退避の歴番、TypeC で使い、退避ごとに増える)。
    /// </remarks>
    public class Watch
    {
        public const string ActionDelete = "Delete";
        public const string ActionBackup = "Backup";

        public static string SettingPath
        {
            get { return Path.Combine(Common.GetNeoRoot(), Common.FolderSettings, Common.FolderFileMonitor, Common.FileFileMonitorSetting); }
        }

        /// <summary>
        /// 全ての設定の監視を1回行う。処理したファイル数を返す
        /// </summary>
        public int Execute()
        {
            if (!File.Exists(SettingPath))
            {
                // With no settings file there is nothing to watch, and the file is not created.
                return 0;
            }
            XDocument document = XDocument.Load(SettingPath);
            int count = 0;
            // Generation values changed during the loop stay in memory until the save after the
            // loop, which runs even if every setting fails.
            foreach (XElement setting in document.Root.Elements("Setting"))
            {
                string name = (string)setting.Element("Name") ?? string.Empty;
                try
                {
                    // If a setting throws part way, the files it already moved or deleted are
                    // logged but not added to the returned count.
                    count += execute(setting, name);
                }
                catch (Exception ex)
                {
                    Logging.DebugException(ex);
                    Logging.Put(Logging.OperationStatusType.Error, "30201601", name, ex.Message);
                }
            }
            // 歴番を数えた設定を保存する
            document.Save(SettingPath);
            return count;
        }

        private int execute(XElement setting, string name)
        {
            string folder = (string)setting.Element("Folder");
            // Example: with Period 7 at 10:00 on the 8th, the limit is 10:00 on the 1st, and files
            // last written at or before that time qualify.
            DateTime limit = DateTime.Now.AddDays(-Common.TryParseInt((string)setting.Element("Period")));
            string action = (string)setting.Element("Action");
            int count = 0;
            // The pattern is the Filter element, with * given to Nz as the fallback. GetFiles with
            // only a pattern looks in the folder itself and not in its subfolders.
            foreach (FileInfo file in new DirectoryInfo(folder).GetFiles(Common.Nz((string)setting.Element("Filter"), "*")).Where(f => f.LastWriteTime <= limit))
            {
                // Any Action other than Backup, including a missing one, deletes the file.
                if (ActionBackup.Equals(action))
                {
                    string backupFolder = (string)setting.Element("BackupFolder");
                    // CreateDirectory does nothing if the folder already exists.
                    Directory.CreateDirectory(backupFolder);
                    string target = backupName(setting, name, backupFolder, file.Extension);
                    // MoveTo changes the FileInfo to the moved file, so the name is taken before
                    string moved = file.Name;
                    file.MoveTo(target);
                    Logging.Put(Logging.OperationStatusType.Information, "30201002", name, moved, target);
                }
                else
                {
                    file.Delete();
                    Logging.Put(Logging.OperationStatusType.Information, "30201001", name, file.Name);
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// 退避ファイル名。TypeA は 実行年月日時分秒ミリ秒 と3桁の連番、TypeB は 名称_ を前に付け、
        /// TypeC は 名称_歴番_ を前に付ける。連番は同名のファイルが無いものを 001 から選ぶ
        /// </summary>
        private static string backupName(XElement setting, string name, string backupFolder, string extension)
        {
            string prefix = string.Empty;
            // Type A, a missing type and any unknown value all leave the prefix empty.
            switch ((string)setting.Element("BackupFileNameType"))
            {
                case Common.BackupFileNameTypeB:
                    prefix = name + "_";
                    break;
                case Common.BackupFileNameTypeC:
                    // Example: Generation 4 in the settings becomes 5, is written back to the
                    // element, and gives the prefix name_5_. Each file backed up raises it once.
                    int generation = Common.TryParseInt((string)setting.Element("Generation")) + 1;
                    setting.SetElementValue("Generation", generation);
                    prefix = string.Format("{0}_{1}_", name, generation);
                    break;
            }
            string stamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // Example: with no prefix and the extension .txt, the first try is the stamp plus
            // 001.txt, then 002.txt, and so on. The stamp is taken once, so the number is what
            // separates the names. Past 999 the number simply widens.
            for (int i = 1; ; i++)
            {
                string path = Path.Combine(backupFolder, string.Format("{0}{1}{2:000}{3}", prefix, stamp, i, extension));
                if (!File.Exists(path))
                {
                    return path;
                }
            }
        }
    }
}
