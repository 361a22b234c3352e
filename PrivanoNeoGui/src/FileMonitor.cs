/*
 * Reads and writes the file-monitor settings document at Watch.SettingPath and provides the dialog
 * that edits one entry. Setting returns an empty FileMonitorList root when the file is absent,
 * finds entries by Name, checks each entry's required fields, and saves by removing the entry with
 * the old name and appending the new one. frmFileMonitorSettings fills its fields from the found
 * entry or from defaults, checks the input, and writes a complete Setting element that also
 * carries the user and flow the caller passed in.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Gui;

namespace Privano.Neo.FileMonitor.Biz
{
    /// <summary>
    /// ファイル監視の設定 Settings\FileMonitor\Setting.xml(Watch が読む FileMonitorList/Setting に、フローの User・Flow を加える)
    /// </summary>
    public class Setting
    {
        public XDocument Read()
        {
            // Each method calls Read again, so Find, Save and Delete work on the current file.
            return File.Exists(Watch.SettingPath) ? XDocument.Load(Watch.SettingPath) : new XDocument(new XElement("FileMonitorList"));
        }

        public XElement Find(string name)
        {
            // Exact, case-sensitive match; the first entry wins and null means not found.
            return Read().Root.Elements("Setting").FirstOrDefault(s => (string)s.Element("Name") == name);
        }

        /// <summary>
        /// 設定の形式を検査する(各設定に Name・Folder、Action は Delete か Backup)
        /// </summary>
        public ErrorList CheckSchema()
        {
            ErrorList errors = new ErrorList();
            try
            {
                foreach (XElement setting in Read().Root.Elements("Setting"))
                {
                    string action = (string)setting.Element("Action");
                    // An entry fails if Name or Folder is missing or empty, or if Action equals
                    // neither Watch.ActionDelete nor Watch.ActionBackup; a missing Action is null
                    // and fails too.
                    if (string.IsNullOrEmpty((string)setting.Element("Name")) || string.IsNullOrEmpty((string)setting.Element("Folder")) || (action != Watch.ActionDelete && action != Watch.ActionBackup))
                    {
                        // For an entry without a name, null is passed as the key and the name slot
                        // in the message is left empty.
                        errors.Add(new ErrorInfo((string)setting.Element("Name"), string.Format("ファイル監視 {0} の設定が正しくありません。", (string)setting.Element("Name"))));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A load or parse failure becomes one error built from the exception instead of
                // propagating.
                errors.Add(new ErrorInfo(ex));
            }
            return errors;
        }

        /// <summary>
        /// 設定を登録する(oldName の設定を置き換える)
        /// </summary>
        public void Save(string oldName, XElement setting)
        {
            XDocument document = Read();
            // Removing by oldName and then appending turns a rename into a replacement; with a new
            // name nothing is removed.
            document.Root.Elements("Setting").Where(s => (string)s.Element("Name") == oldName).Remove();
            document.Root.Add(setting);
            // The folder may not exist before the first save, so it is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(Watch.SettingPath));
            document.Save(Watch.SettingPath);
        }

        public void Delete(string name)
        {
            XDocument document = Read();
            document.Root.Elements("Setting").Where(s => (string)s.Element("Name") == name).Remove();
            document.Save(Watch.SettingPath);
        }
    }
}

namespace Privano.Neo.FileMonitor.UI
{
    /// <summary>
    /// ファイル監視の設定(名前・フォルダ・パターン・処理・期間・退避フォルダ・退避ファイル名)
    /// </summary>
    public class frmFileMonitorSettings : frmSettingBase
    {
        private readonly string mode;
        private readonly TextBox txtName, txtFolder, txtFilter, txtPeriod, txtBackupFolder;
        private readonly ComboBox cmbAction, cmbBackupFileNameType;

        public frmFileMonitorSettings(string mode, string protocol, string userName, string fileName, string flowName, Common.FlowType flowType, string fileMonitorName)
        {
            this.mode = mode;
            User = userName;
            Flow = flowName;
            FileMonitor = fileMonitorName;
            Text = "ファイル監視設定";
            txtName = AddField<TextBox>("txtName", "名前");
            txtFolder = AddField<TextBox>("txtFolder", "監視フォルダ");
            txtFilter = AddField<TextBox>("txtFilter", "ファイル名のパターン");
            cmbAction = AddField<ComboBox>("cmbAction", "処理");
            txtPeriod = AddField<TextBox>("txtPeriod", "期間(日)");
            txtBackupFolder = AddField<TextBox>("txtBackupFolder", "退避フォルダ");
            cmbBackupFileNameType = AddField<ComboBox>("cmbBackupFileNameType", "退避ファイル名");
            cmbAction.DropDownStyle = cmbBackupFileNameType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAction.Items.AddRange(new object[] { Biz.Watch.ActionDelete, Biz.Watch.ActionBackup });
            cmbBackupFileNameType.Items.AddRange(new object[] { "TypeA", "TypeB", "TypeC" });
            // A missing entry becomes an empty Setting, so each field below takes its default:
            // filter "*", action Delete, period "0", name type TypeA.
            XElement setting = new Biz.Setting().Find(fileMonitorName) ?? new XElement("Setting");
            // Edit shows and locks the name, while other modes start blank yet still pre-fill the
            // other fields from fileMonitorName's entry.
            txtName.Text = mode == Common.ActionMode.Edit.ToString() ? fileMonitorName : string.Empty;
            txtName.ReadOnly = mode == Common.ActionMode.Edit.ToString();
            txtFolder.Text = (string)setting.Element("Folder");
            txtFilter.Text = (string)setting.Element("Filter") ?? "*";
            cmbAction.SelectedItem = (string)setting.Element("Action") ?? Biz.Watch.ActionDelete;
            txtPeriod.Text = (string)setting.Element("Period") ?? "0";
            txtBackupFolder.Text = (string)setting.Element("BackupFolder");
            cmbBackupFileNameType.SelectedItem = (string)setting.Element("BackupFileNameType") ?? "TypeA";
        }

        public string User { get; private set; }
        public string Flow { get; private set; }
        public string FileMonitor { get; private set; }

        protected override bool Save()
        {
            string name = txtName.Text.Trim();
            var biz = new Biz.Setting();
            // The duplicate check is skipped in Edit, where the locked name finds its own entry.
            if (!Common.IsNameCorrectPattern(name) || (mode != Common.ActionMode.Edit.ToString() && biz.Find(name) != null))
            {
                return Fail("名前が正しくないか、既に登録されています。");
            }
            // Period must pass Common.IsNumeric; the filter and backup folder are not checked.
            if (txtFolder.Text.Trim().Length == 0 || !Common.IsNumeric(txtPeriod.Text))
            {
                return Fail("監視フォルダと期間を入力してください。");
            }
            // The old entry is read before Save replaces it, so an edit keeps its Generation,
            // while any other mode starts at "0".
            XElement old = biz.Find(FileMonitor);
            // The whole element is replaced, so any child element not written here is lost from an
            // edited entry; User and Flow come from the constructor, not from input fields.
            biz.Save(mode == Common.ActionMode.Edit.ToString() ? FileMonitor : name, new XElement("Setting",
                new XElement("Name", name), new XElement("Folder", txtFolder.Text.Trim()), new XElement("Filter", txtFilter.Text),
                new XElement("Action", cmbAction.SelectedItem), new XElement("Period", txtPeriod.Text), new XElement("BackupFolder", txtBackupFolder.Text),
                new XElement("BackupFileNameType", cmbBackupFileNameType.SelectedItem), new XElement("Generation", mode == Common.ActionMode.Edit.ToString() && old != null ? (string)old.Element("Generation") : "0"),
                new XElement("User", User), new XElement("Flow", Flow)));
            // Updated only after the save, so the caller reads the saved name.
            FileMonitor = name;
            // Logs message 20401025 with the FileMoniter transaction type and the saved name.
            Logging.Put(Logging.OperationStatusType.Information, "20401025", Common.TransactionType.FileMoniter.ToString(), name);
            return true;
        }
    }
}
