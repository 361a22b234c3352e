/*
 * Builds settings dialogs on a shared WinForms base that stacks label and control rows and calls a
 * virtual Save when OK is pressed, closing the dialog only if Save returns true. The user and file
 * dialogs read and write per-user XML through Settings and report success through PutSaved, which
 * fills the shared Common instance and writes the operation log. The re-execution dialogs instead
 * start the AFP executable with built arguments. Callers set the public User, File, Mode or
 * Paramater properties before showing a form, because Load handlers read them to fill the fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// 設定ダイアログの基底: 項目を縦に並べ、OK で保存する
    /// </summary>
    public class frmSettingBase : Form
    {
        /// <summary>
        /// Two columns: labels size to their text and controls get 300 pixels; each AddField call
        /// fills one row with a label and a control.
        /// </summary>
        private readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };

        public frmSettingBase()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300));
            Controls.Add(panel);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Form.OnLoad raises Load, then the buttons are added, so they come after every field,
            // including any added in Load handlers.
            var ok = new Button { Name = "btnOK", Text = "OK" };
            // Cancel closes the modal dialog through its DialogResult without calling Save.
            var cancel = new Button { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel };
            // OK carries no DialogResult of its own; DialogResult is set only when Save succeeds,
            // so a failed Save leaves the dialog open.
            ok.Click += (o, a) => { if (Save()) { DialogResult = DialogResult.OK; } };
            var buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            panel.Controls.Add(buttons);
            panel.SetColumnSpan(buttons, 2);
            // Enter activates OK and Esc activates cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The new() constraint lets the base create any control type; the control is returned so
        /// the subclass can keep it in a field.
        /// </summary>
        protected T AddField<T>(string name, string label) where T : Control, new()
        {
            panel.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            var control = new T { Name = name, Dock = DockStyle.Fill };
            panel.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// The base saves nothing and always succeeds.
        /// </summary>
        protected virtual bool Save()
        {
            return true;
        }

        /// <summary>
        /// 入力エラーを表示する
        /// </summary>
        protected bool Fail(string message)
        {
            // Always returns false, so callers can write return Fail(...) to report the error and
            // keep the dialog open.
            Common.ShowMessageError(message, Text);
            return false;
        }

        /// <summary>
        /// 保存の結果をコマンドライン(Common の ExitCode・メッセージ)と操作ログに渡す
        /// </summary>
        protected static void PutSaved(string protocol, string user, string sendOrReceive, string file)
        {
            Common common = Common.GetInstance();
            // Without a file the message is 20401025 with the protocol name and user; with a file
            // it is 20401026 with direction and file added, so PutSaved("ZGN", "u1", null, null)
            // gives two values.
            string[] values = string.IsNullOrEmpty(file) ? new[] { Common.GetProtocolName(protocol), user } : new[] { Common.GetProtocolName(protocol), user, sendOrReceive, file };
            common.MessageID = string.IsNullOrEmpty(file) ? "20401025" : "20401026";
            common.ExitCode = (int)Common.GuiExitCodes.Success;
            common.FixedMessage = common.GetFixedMessage();
            common.VariableMessage = common.GetVariableMessage(values);
            common.Guidance = common.GetGuidance();
            // The same values array fills the variable message and the log entry.
            Logging.Put(Logging.OperationStatusType.Information, common.MessageID, values);
        }
    }

    /// <summary>
    /// 利用者設定(Settings\&lt;JX|ZGN&gt;\&lt;利用者&gt;.xml の User)。Copy は送受信ファイルも写す
    /// </summary>
    public class frmUserSettingBase : frmSettingBase
    {
        private readonly string protocol;
        private readonly TextBox txtUser, txtComment;

        public frmUserSettingBase(string protocol)
        {
            this.protocol = protocol;
            Text = Common.GetProtocolName(protocol) + " 利用者設定";
            txtUser = AddField<TextBox>("txtUser", "利用者");
            txtComment = AddField<TextBox>("txtComment", "コメント");
            // Runs on Load, after the caller has set User and Mode; the comment comes from the
            // User element of that user's loaded settings.
            Load += (s, e) =>
            {
                txtComment.Text = (string)Settings.Load(protocol, User).Root.Element("User").Element("Comment");
                // Copy clears the name so that a new one is entered; Edit locks it.
                txtUser.Text = Mode == EditModeType.Copy.ToString() ? string.Empty : User;
                txtUser.ReadOnly = Mode == EditModeType.Edit.ToString();
            };
        }

        public string User { get; set; }
        public string Mode { get; set; }
        public bool IsIOError { get; private set; }
        /// <summary>
        /// Mirrors User, which Save replaces with the entered name only after a successful write.
        /// </summary>
        public string EditedUser { get { return User; } }

        protected override bool Save()
        {
            string user = txtUser.Text.Trim();
            if (!Common.IsNameCorrectPattern(user))
            {
                return Fail("利用者名が正しくありません。");
            }
            // New and Copy reject a name that already has a settings file; Edit skips the check
            // because the name cannot change.
            if (Mode != EditModeType.Edit.ToString() && File.Exists(Settings.GetPath(protocol, user)))
            {
                return Fail("利用者は既に登録されています。");
            }
            // New loads with an empty user name, while Edit and Copy load the source user's
            // document, so a copy carries over its content, file types included, to the new name.
            XDocument document = Settings.Load(protocol, Mode == EditModeType.New.ToString() ? string.Empty : User);
            document.Root.Element("User").SetElementValue("Comment", txtComment.Text);
            try
            {
                Settings.Save(protocol, user, document);
            }
            catch (IOException ex)
            {
                // Tells the caller that the failure came from writing the file rather than from
                // input checks; the dialog stays open.
                IsIOError = true;
                return Fail(ex.Message);
            }
            User = user;
            PutSaved(protocol, user, null, null);
            return true;
        }
    }

    /// <summary>
    /// 利用者の送信・受信・ボックス受信ファイルの設定(FileType の File・SendOrReceive・Folder、全銀は IsCycleControl)
    /// </summary>
    public class frmFileSettingBase : frmSettingBase
    {
        private readonly string protocol, sendOrReceive;
        private readonly TextBox txtFile, txtFolder;
        private readonly CheckBox chkCycleControl;

        public frmFileSettingBase(string protocol, string sendOrReceive)
        {
            this.protocol = protocol;
            this.sendOrReceive = sendOrReceive;
            Text = Common.GetProtocolName(protocol) + " " + sendOrReceive;
            txtFile = AddField<TextBox>("txtFile", "ファイル");
            txtFolder = AddField<TextBox>("txtFolder", "フォルダ");
            // Only ZGN gets the cycle-control check box; for other protocols chkCycleControl stays
            // null, which later code checks.
            if (protocol == Common.Protocol.ZGN.ToString())
            {
                chkCycleControl = AddField<CheckBox>("chkCycleControl", "サイクル管理");
            }
            Load += (s, e) =>
            {
                // File here is the form's string property, not System.IO.File, which is why Save
                // spells out System.IO.File.Exists.
                XElement fileType = Settings.GetFileType(Settings.Load(protocol, User), protocol, File, sendOrReceive);
                if (fileType != null)
                {
                    txtFolder.Text = (string)fileType.Element("Folder");
                    if (chkCycleControl != null)
                    {
                        chkCycleControl.Checked = Common.TryParseBool((string)fileType.Element("IsCycleControl"));
                    }
                }
                txtFile.Text = Mode == EditModeType.Copy.ToString() ? string.Empty : File;
                // Box-receive file names are never editable, and Edit locks the name as well.
                txtFile.ReadOnly = Mode == EditModeType.Edit.ToString() || sendOrReceive == Common.SendOrReceive.BoxReceive.ToString();
            };
        }

        public string User { get; set; }
        public string File { get; set; }
        public string Mode { get; set; }
        public bool IsIOError { get; private set; }
        public string EditedUser { get { return User; } }
        public string EditedFile { get { return File; } }

        protected override bool Save()
        {
            string file = txtFile.Text.Trim();
            if (!System.IO.File.Exists(Settings.GetPath(protocol, User)))
            {
                return Fail(string.Format("利用者 {0} は登録されていません。", User));
            }
            // An empty name, or one with a character Path.GetInvalidFileNameChars lists, such as
            // "in/out.dat", is rejected.
            if (file.Length == 0 || file.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return Fail("ファイル名が正しくありません。");
            }
            XDocument document = Settings.Load(protocol, User);
            XElement fileType = Settings.GetFileType(document, protocol, file, sendOrReceive);
            // Edit reuses the entry it finds; New and Copy fail when one already exists.
            if (fileType != null && Mode != EditModeType.Edit.ToString())
            {
                return Fail("ファイルは既に登録されています。");
            }
            if (fileType == null)
            {
                // A new entry is named by Settings.GetFileTypeName and starts with File and
                // SendOrReceive before the Folder is set.
                fileType = new XElement(Settings.GetFileTypeName(protocol), new XElement("File", file), new XElement("SendOrReceive", sendOrReceive));
                document.Root.Element("FileType").Add(fileType);
            }
            // Folder is overwritten on new and existing entries alike, and other child elements
            // are left as they are.
            fileType.SetElementValue("Folder", txtFolder.Text);
            if (chkCycleControl != null)
            {
                // bool.ToString gives "True" or "False", so it is lower-cased to store "true" or
                // "false".
                fileType.SetElementValue("IsCycleControl", chkCycleControl.Checked.ToString().ToLower());
            }
            try
            {
                Settings.Save(protocol, User, document);
            }
            catch (IOException ex)
            {
                IsIOError = true;
                return Fail(ex.Message);
            }
            // File changes only after a successful write, so EditedFile reports the saved name.
            File = file;
            PutSaved(protocol, User, sendOrReceive, file);
            return true;
        }
    }

    /// <summary>
    /// These subclasses only fix the protocol to JXC and, for the file forms, the direction.
    /// </summary>
    public class frmUserJXClient : frmUserSettingBase
    {
        public frmUserJXClient() : base(Common.Protocol.JXC.ToString()) { }
    }

    public class frmFileSend : frmFileSettingBase
    {
        public frmFileSend() : base(Common.Protocol.JXC.ToString(), Common.SendOrReceive.Send.ToString()) { }
    }

    public class frmFileReceive : frmFileSettingBase
    {
        public frmFileReceive() : base(Common.Protocol.JXC.ToString(), Common.SendOrReceive.Receive.ToString()) { }
    }

    public class frmFileBoxReceive : frmFileSettingBase
    {
        public frmFileBoxReceive() : base(Common.Protocol.JXC.ToString(), Common.SendOrReceive.BoxReceive.ToString()) { }
    }

    /// <summary>
    /// 再実行の開始確認: OK で NeoAfp.exe を再実行の引数で起動する
    /// </summary>
    public class frmReExecutionBegin : frmSettingBase
    {
        public frmReExecutionBegin()
        {
            Text = "再実行";
            // The label is added in Load, so Paramater must be set before the form is shown; it
            // appears above the buttons.
            Load += (s, e) => AddField<Label>("lblParamater", Paramater).AutoSize = true;
        }

        public string Protocol { get; set; }
        public string Paramater { get; set; }

        protected virtual string GetArguments()
        {
            // Protocol "JXC" with Paramater "-Flow X" gives -Starter guir -Protocol "JXC" -Flow X;
            // Paramater is inserted unquoted.
            return string.Format("-Starter guir -Protocol \"{0}\" {1}", Protocol, Paramater);
        }

        protected virtual string GetProgram()
        {
            return Common.AfpExeName;
        }

        protected override bool Save()
        {
            try
            {
                // UseShellExecute is false, so the program resolved by Common.GetAssembly starts
                // directly; the dialog does not wait for it and closes once it has started.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Common.GetAssembly(GetProgram()), GetArguments()) { UseShellExecute = false });
                return true;
            }
            catch (Exception ex)
            {
                // Any start failure is logged, then shown, and the dialog stays open.
                Logging.DebugException(ex);
                return Fail(ex.Message);
            }
        }
    }

    /// <summary>
    /// 再送信の開始確認: メッセージIDとデータファイルを付けて再実行する
    /// </summary>
    public class frmReSendBegin : frmReExecutionBegin
    {
        public string MessageID { get; set; }
        public string DataFile { get; set; }

        protected override string GetArguments()
        {
            // Appends quoted values after the base arguments, e.g. ... -MessageId "M1" -DataFile
            // "d.dat".
            return string.Format("{0} -MessageId \"{1}\" -DataFile \"{2}\"", base.GetArguments(), MessageID, DataFile);
        }
    }
}
