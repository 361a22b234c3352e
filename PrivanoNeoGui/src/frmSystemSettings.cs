/*
 * Edits system-wide settings in a fixed dialog. On Load showSettings fills the controls from
 * Common's getters. The OK button calls Save, which gathers every value into one dictionary and
 * hands it to Common.SetSetting in a single call. Colour fields are checked first, so one bad
 * colour stops the whole save. The dialog closes with OK only when SetSetting succeeds, after
 * SetStartup runs, while Cancel closes it without saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// システム設定画面。運用日・ログの保管期間・自動運用の起動・表示色を編集し、OK で
    /// Common.SetSetting により System.settings に保存して、スタートアップのショートカットを合わせる。
    /// 自動運用の起動の設定は Basic ライセンスが有効(0 か 1)なときだけ変えられる
    /// </summary>
    public class frmSystemSettings : Form
    {
        /// <summary>
        /// Each name is at once the label text, the text box name suffix and the setting key, so
        /// adding a name here adds its row, its load and its save.
        /// </summary>
        private static readonly string[] colorSettings = { "ColorLogOddLine", "ColorLogEvenLine", "ColorRetryOk", "ColorRetryNg", "ColorSelectRow" };

        private readonly DateTimePicker dtpOperationDate = new DateTimePicker() { Name = "dtpOperationDate", Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd", Location = new Point(150, 12), Size = new Size(120, 20) };
        /// <summary>
        /// Range 0 to 3650; showSettings clamps the stored value into it.
        /// </summary>
        private readonly NumericUpDown numLogStoragePeriod = new NumericUpDown() { Name = "numLogStoragePeriod", Minimum = 0, Maximum = 3650, Location = new Point(150, 40), Size = new Size(80, 20) };
        private readonly CheckBox chkIsStartUpScheduler = new CheckBox() { Name = "chkIsStartUpScheduler", Text = "スケジュール監視を起動", Location = new Point(12, 70), AutoSize = true };
        private readonly CheckBox chkIsStartUpFileMonitor = new CheckBox() { Name = "chkIsStartUpFileMonitor", Text = "ファイル監視を起動", Location = new Point(12, 94), AutoSize = true };
        /// <summary>
        /// Colour text boxes keyed by setting name, filled in the constructor.
        /// </summary>
        private readonly Dictionary<string, TextBox> colors = new Dictionary<string, TextBox>();

        /// <summary>
        /// The caller sets these before the form loads; only LicenseBasic is read in this class.
        /// </summary>
        public int LicenseBasic { get; set; }
        public int LicenseJX { get; set; }
        public int LicenseZGN { get; set; }
        public int LicenseAny { get; set; }

        public frmSystemSettings()
        {
            Text = "システム設定";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 290);
            Controls.Add(new Label() { Text = "運用日", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label() { Text = "ログの保管期間(日)", Location = new Point(12, 43), AutoSize = true });
            for (int i = 0; i < colorSettings.Length; i++)
            {
                // Rows are 26 pixels apart, with each text box 3 pixels above its label.
                Controls.Add(new Label() { Text = colorSettings[i], Location = new Point(12, 125 + i * 26), AutoSize = true });
                // MaxLength 6 matches the six hex digits Save requires.
                colors[colorSettings[i]] = new TextBox() { Name = "txt" + colorSettings[i], MaxLength = 6, Location = new Point(150, 122 + i * 26), Size = new Size(80, 20) };
                Controls.Add(colors[colorSettings[i]]);
            }
            // OK has no DialogResult, so pressing it closes nothing by itself and Save decides;
            // Cancel's DialogResult closes the form without saving.
            Button ok = new Button() { Name = "btnOK", Text = "OK", Location = new Point(132, 256), Size = new Size(75, 26) };
            Button cancel = new Button() { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(213, 256), Size = new Size(75, 26) };
            ok.Click += (sender, e) => Save();
            Controls.AddRange(new Control[] { dtpOperationDate, numLogStoragePeriod, chkIsStartUpScheduler, chkIsStartUpFileMonitor, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Load += (sender, e) => showSettings();
        }

        private void showSettings()
        {
            Common.GetInstance().GetSystemSettingsDocument();
            DateTime operationDate = Common.TryParseDateTime(Common.GetOperationDate());
            // When the parsed operation date equals DateTime.MinValue, today is shown instead.
            dtpOperationDate.Value = operationDate == DateTime.MinValue ? DateTime.Today : operationDate;
            // Clamped into the control's range because NumericUpDown.Value throws when set outside
            // Minimum and Maximum.
            numLogStoragePeriod.Value = Math.Min(numLogStoragePeriod.Maximum, Math.Max(0, Common.GetNumberSystemSettings("LogStoragePeriod")));
            chkIsStartUpScheduler.Checked = Common.TryParseBool(Common.GetSystemSettings("IsStartUpScheduler"));
            chkIsStartUpFileMonitor.Checked = Common.TryParseBool(Common.GetSystemSettings("IsStartUpFileMonitor"));
            // Only Basic license values 0 and 1 let the user change the auto-start boxes;
            // otherwise the boxes show the stored values but stay disabled, so Save writes those
            // values back unchanged.
            bool isBasic = LicenseBasic == 0 || LicenseBasic == 1;
            chkIsStartUpScheduler.Enabled = isBasic;
            chkIsStartUpFileMonitor.Enabled = isBasic;
            foreach (string name in colorSettings)
            {
                colors[name].Text = Common.GetSystemSettings(name);
            }
        }

        /// <summary>
        /// 入力を保存して閉じる。色が16進6桁でなければ保存しない
        /// </summary>
        public void Save()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            settings["OperationDate"] = dtpOperationDate.Value.ToString("yyyy/MM/dd");
            // Saved as an integer string, while the Checked values are saved as True or False from
            // bool.ToString.
            settings["LogStoragePeriod"] = ((int)numLogStoragePeriod.Value).ToString();
            settings["IsStartUpScheduler"] = chkIsStartUpScheduler.Checked.ToString();
            settings["IsStartUpFileMonitor"] = chkIsStartUpFileMonitor.Checked.ToString();
            foreach (string name in colorSettings)
            {
                // Colours are checked in list order. The first one that is not exactly six hex
                // digits shows a warning, takes focus and ends Save with nothing written.
                if (!System.Text.RegularExpressions.Regex.IsMatch(colors[name].Text, "^[0-9A-Fa-f]{6}$"))
                {
                    Common.ShowMessageWarn(name, Text);
                    colors[name].Focus();
                    return;
                }
                // Stored in upper case, so ff00aa is saved as FF00AA.
                settings[name] = colors[name].Text.ToUpper();
            }
            Common common = Common.GetInstance();
            common.GetSetting();
            // If SetSetting returns false, the dialog stays open and startup is not touched.
            if (common.SetSetting(settings))
            {
                common.SetStartup();
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
