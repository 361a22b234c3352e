/*
 * Shows the log filter as a modeless form. The owner copies the current conditions into the
 * properties before Show, and showValues moves them into the controls on Load. Apply reads the
 * controls back, pushes every value into the owning frmMain, saves part of them to the system
 * settings, rebuilds the log pane through ShowLog and switches auto update. The constructor
 * preloads the status flags and LogShowSelect from the system settings, so they hold saved values
 * even when the caller sets nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// ログペインのフィルター画面(モードレス)。期間・表示するステータス・非表示にするログID・表示件数・
    /// 自動更新を選び、適用するとメイン画面の値を変えてログペインを作り直し、システム設定に保存する
    /// </summary>
    public class frmFilter : Form
    {
        /// <summary>
        /// Each date picker pairs with a time picker on the same row. Apply takes the date from one
        /// and the time of day from the other.
        /// </summary>
        private readonly DateTimePicker dtpBeginDate = new DateTimePicker() { Name = "dtpBeginDate", Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd", Location = new Point(90, 12), Size = new Size(110, 20) };
        private readonly DateTimePicker dtpBeginTime = new DateTimePicker() { Name = "dtpBeginTime", Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true, Location = new Point(206, 12), Size = new Size(90, 20) };
        private readonly DateTimePicker dtpEndDate = new DateTimePicker() { Name = "dtpEndDate", Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd", Location = new Point(90, 38), Size = new Size(110, 20) };
        private readonly DateTimePicker dtpEndTime = new DateTimePicker() { Name = "dtpEndTime", Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true, Location = new Point(206, 38), Size = new Size(90, 20) };
        /// <summary>
        /// Its items are the literal values stored as LogShowSelect and tested in Apply.
        /// </summary>
        private readonly ComboBox cboLogShowSelect = new ComboBox() { Name = "cboLogShowSelect", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 66), Size = new Size(120, 20) };
        private readonly CheckBox chkOperationInfo = new CheckBox() { Name = "chkOperationInfo", Text = "情報", Location = new Point(90, 94), AutoSize = true };
        private readonly CheckBox chkOperationWarn = new CheckBox() { Name = "chkOperationWarn", Text = "警告", Location = new Point(150, 94), AutoSize = true };
        private readonly CheckBox chkOperationError = new CheckBox() { Name = "chkOperationError", Text = "エラー", Location = new Point(210, 94), AutoSize = true };
        private readonly CheckBox chkOperationFatal = new CheckBox() { Name = "chkOperationFatal", Text = "重大", Location = new Point(280, 94), AutoSize = true };
        private readonly CheckBox chkExecuteSuccess = new CheckBox() { Name = "chkExecuteSuccess", Text = "正常終了", Location = new Point(90, 118), AutoSize = true };
        private readonly CheckBox chkExecuteFailure = new CheckBox() { Name = "chkExecuteFailure", Text = "異常終了", Location = new Point(180, 118), AutoSize = true };
        private readonly CheckBox chkExecuteCancel = new CheckBox() { Name = "chkExecuteCancel", Text = "取消", Location = new Point(270, 118), AutoSize = true };
        private readonly CheckBox chkIsHiddenLogID = new CheckBox() { Name = "chkIsHiddenLogID", Text = "次のログIDを表示しない", Location = new Point(12, 146), AutoSize = true };
        private readonly TextBox txtHiddenLogIDs = new TextBox() { Name = "txtHiddenLogIDs", Location = new Point(12, 170), Size = new Size(330, 20) };
        /// <summary>
        /// The range is 1 to 10000; showValues clamps DisplayCount into it before assigning.
        /// </summary>
        private readonly NumericUpDown numDisplayCount = new NumericUpDown() { Name = "numDisplayCount", Minimum = 1, Maximum = 10000, Location = new Point(90, 200), Size = new Size(80, 20) };
        private readonly CheckBox chkIsAutoUpdate = new CheckBox() { Name = "chkIsAutoUpdate", Text = "自動更新", Location = new Point(190, 201), AutoSize = true };

        public int DisplayCount { get; set; }
        public bool IsAutoUpdate { get; set; }
        public string BeginDateTime { get; set; }
        public DateTime BeginDate { get; set; }
        public string BeginTime { get; set; }
        public string EndDateTime { get; set; }
        public DateTime EndDate { get; set; }
        public string EndTime { get; set; }
        public string LogShowSelect { get; set; }
        public bool ExecuteSuccess { get; set; }
        public bool ExecuteFailure { get; set; }
        public bool ExecuteCancel { get; set; }
        public bool OperationInfo { get; set; }
        public bool OperationWarn { get; set; }
        public bool OperationError { get; set; }
        public bool OperationFatal { get; set; }
        public bool IsHiddenLogID { get; set; }
        public ArrayList HiddenLogIDs { get; set; }
        public string ColorLogOddLine { get; set; }
        public string ColorLogEvenLine { get; set; }
        public string ColorRetryOk { get; set; }
        public string ColorRetryNg { get; set; }
        public string ColorSelectRow { get; set; }
        public DateTime OperationDate { get; set; }
        public int LogStragePeriod { get; set; }
        public bool IsApply { get; set; }

        public frmFilter()
        {
            Text = "フィルター";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(354, 270);
            cboLogShowSelect.Items.AddRange(new object[] { "All", "Operation", "Execute" });
            // Each label's y position lines it up with the row of controls it names.
            foreach (var label in new[] { Tuple.Create("開始日時", 15), Tuple.Create("終了日時", 41), Tuple.Create("表示するログ", 69), Tuple.Create("操作ログ", 96), Tuple.Create("実行ログ", 120), Tuple.Create("表示件数", 203) })
            {
                Controls.Add(new Label() { Text = label.Item1, Location = new Point(12, label.Item2), AutoSize = true });
            }
            Button apply = new Button() { Name = "btnApply", Text = "適用", Location = new Point(186, 234), Size = new Size(75, 26) };
            Button close = new Button() { Name = "btnClose", Text = "閉じる", DialogResult = DialogResult.Cancel, Location = new Point(267, 234), Size = new Size(75, 26) };
            apply.Click += (sender, e) => Apply();
            // The form is modeless, so closing is done explicitly. CancelButton makes Escape press
            // this button.
            close.Click += (sender, e) => Close();
            Controls.AddRange(new Control[] { dtpBeginDate, dtpBeginTime, dtpEndDate, dtpEndTime, cboLogShowSelect, chkOperationInfo, chkOperationWarn, chkOperationError,
                chkOperationFatal, chkExecuteSuccess, chkExecuteFailure, chkExecuteCancel, chkIsHiddenLogID, txtHiddenLogIDs, numDisplayCount, chkIsAutoUpdate, apply, close });
            CancelButton = close;
            // Filling the controls on Load, not in the constructor, picks up properties the owner
            // sets after construction.
            Load += (sender, e) => showValues();
            // 開く前の表示条件(ページ送り・期間の設定が読む)はシステム設定の値
            Common.GetInstance().GetSystemSettingsDocument();
            LogShowSelect = Common.GetSystemSettings("LogShowSelect");
            OperationInfo = Common.TryParseBool(Common.GetSystemSettings("OperationInfo"));
            OperationWarn = Common.TryParseBool(Common.GetSystemSettings("OperationWarn"));
            OperationError = Common.TryParseBool(Common.GetSystemSettings("OperationError"));
            OperationFatal = Common.TryParseBool(Common.GetSystemSettings("OperationFatal"));
            ExecuteSuccess = Common.TryParseBool(Common.GetSystemSettings("ExecuteSuccess"));
            ExecuteFailure = Common.TryParseBool(Common.GetSystemSettings("ExecuteFailure"));
            ExecuteCancel = Common.TryParseBool(Common.GetSystemSettings("ExecuteCancel"));
        }

        /// <summary>
        /// 期間を運用日から保管期間を遡った日の 0:00 から今日の終わりまでにする
        /// </summary>
        public void setDateTime()
        {
            // The begin time keeps OperationDate's time of day; a LogStragePeriod of 7 starts the
            // period 7 days before OperationDate. The end is tomorrow's midnight minus 1 ms, which
            // is 23:59:59.999 today.
            SetBeginDate(OperationDate.AddDays(-LogStragePeriod));
            SetEndDate(DateTime.Now.Date.AddDays(1).AddMilliseconds(-1));
        }

        public void SetBeginDate(DateTime dateTime)
        {
            // The date picker gets midnight and the time picker the full value. Apply reads only
            // the date part of the first and only the time of day of the second.
            dtpBeginDate.Value = dateTime.Date;
            dtpBeginTime.Value = dateTime;
        }

        public void SetEndDate(DateTime dateTime)
        {
            dtpEndDate.Value = dateTime.Date;
            dtpEndTime.Value = dateTime;
        }

        private void showValues()
        {
            SetBeginDate(Common.TryParseDateTime(BeginDateTime));
            SetEndDate(Common.TryParseDateTime(EndDateTime));
            cboLogShowSelect.SelectedItem = string.IsNullOrEmpty(LogShowSelect) ? "All" : LogShowSelect;
            chkOperationInfo.Checked = OperationInfo;
            chkOperationWarn.Checked = OperationWarn;
            chkOperationError.Checked = OperationError;
            chkOperationFatal.Checked = OperationFatal;
            chkExecuteSuccess.Checked = ExecuteSuccess;
            chkExecuteFailure.Checked = ExecuteFailure;
            chkExecuteCancel.Checked = ExecuteCancel;
            chkIsHiddenLogID.Checked = IsHiddenLogID;
            List<string> hidden = new List<string>();
            // Null slots are skipped, so the 100-slot list that Apply stores with gaps shows as a
            // compact list such as "5,12".
            foreach (object id in HiddenLogIDs ?? new ArrayList())
            {
                if (id != null)
                {
                    hidden.Add(id.ToString());
                }
            }
            txtHiddenLogIDs.Text = string.Join(",", hidden);
            // The clamp keeps out of range values from throwing in NumericUpDown.Value: 0 becomes
            // 1 and 20000 becomes 10000.
            numDisplayCount.Value = Math.Max(numDisplayCount.Minimum, Math.Min(numDisplayCount.Maximum, DisplayCount));
            chkIsAutoUpdate.Checked = IsAutoUpdate;
        }

        /// <summary>
        /// 画面の値をメイン画面に渡し、ログペインを作り直して、表示条件をシステム設定に保存する
        /// </summary>
        public void Apply()
        {
            BeginDate = dtpBeginDate.Value.Date;
            // Begin gets .000 and end gets .999, so the range covers the whole last second. A
            // picker time of 9:05:00 gives "9:05:00.000", with no leading zero on the hour.
            BeginTime = dtpBeginTime.Value.ToString("H:mm:ss") + ".000";
            BeginDateTime = BeginDate.ToString("yyyy/MM/dd") + " " + BeginTime;
            EndDate = dtpEndDate.Value.Date;
            EndTime = dtpEndTime.Value.ToString("H:mm:ss") + ".999";
            EndDateTime = EndDate.ToString("yyyy/MM/dd") + " " + EndTime;
            LogShowSelect = (string)cboLogShowSelect.SelectedItem;
            OperationInfo = chkOperationInfo.Checked;
            OperationWarn = chkOperationWarn.Checked;
            OperationError = chkOperationError.Checked;
            OperationFatal = chkOperationFatal.Checked;
            ExecuteSuccess = chkExecuteSuccess.Checked;
            ExecuteFailure = chkExecuteFailure.Checked;
            ExecuteCancel = chkExecuteCancel.Checked;
            IsHiddenLogID = chkIsHiddenLogID.Checked;
            Dictionary<string, string> settings = new Dictionary<string, string>();
            // Commas and spaces both separate IDs and empty entries are dropped: "5, 12,,7" gives
            // 5, 12 and 7.
            string[] ids = txtHiddenLogIDs.Text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            HiddenLogIDs = new ArrayList();
            // There are always exactly 100 slots, HiddenLogID1 to HiddenLogID100, and entries
            // after the hundredth are dropped. Each entry keeps its position, and an entry that
            // TryParseInt turns into 0 leaves its slot null in the list and empty in the settings.
            for (int i = 0; i < 100; i++)
            {
                int id = i < ids.Length ? Common.TryParseInt(ids[i]) : 0;
                HiddenLogIDs.Add(id == 0 ? null : (object)id);
                settings[string.Format("HiddenLogID{0}", i + 1)] = id == 0 ? string.Empty : id.ToString();
            }
            DisplayCount = (int)numDisplayCount.Value;
            IsAutoUpdate = chkIsAutoUpdate.Checked;
            IsApply = true;

            // Owner must be the frmMain that showed this form. Any other owner makes the cast
            // throw, and without an owner the next line fails on null.
            frmMain main = (frmMain)Owner;
            main.DisplayCount = DisplayCount;
            main.IsAutoUpdate = IsAutoUpdate;
            main.BeginDate = BeginDate;
            main.BeginTime = BeginTime;
            main.BeginDateTime = BeginDateTime;
            main.EndDate = EndDate;
            main.EndTime = EndTime;
            main.EndDateTime = EndDateTime;
            main.LogShowSelect = LogShowSelect;
            main.ExecuteSuccess = ExecuteSuccess;
            main.ExecuteFailure = ExecuteFailure;
            main.ExecuteCancel = ExecuteCancel;
            main.OperationInfo = OperationInfo;
            main.OperationWarn = OperationWarn;
            main.OperationError = OperationError;
            main.OperationFatal = OperationFatal;
            main.IsHiddenLogID = IsHiddenLogID;
            main.HiddenLogIDs = HiddenLogIDs;
            main.IsApply = IsApply;
            // Resets paging so the new filter starts from the first page.
            main.PageIndex = 0;

            // Only these keys, the 100 hidden ID slots and the window position are saved. Dates,
            // DisplayCount and IsAutoUpdate go only to the main form.
            settings["LogShowSelect"] = LogShowSelect;
            settings["ExecuteSuccess"] = ExecuteSuccess.ToString();
            settings["ExecuteFailure"] = ExecuteFailure.ToString();
            settings["ExecuteCancel"] = ExecuteCancel.ToString();
            settings["OperationInfo"] = OperationInfo.ToString();
            settings["OperationWarn"] = OperationWarn.ToString();
            settings["OperationError"] = OperationError.ToString();
            settings["OperationFatal"] = OperationFatal.ToString();
            settings["IsHiddenLogID"] = IsHiddenLogID.ToString();
            settings["FilterLocationX"] = DesktopLocation.X.ToString();
            settings["FilterLocationY"] = DesktopLocation.Y.ToString();
            Common.GetInstance().GetSetting();
            Common.GetInstance().SetSetting(settings);

            // Any LogShowSelect value other than Execute or Operation shows both kinds. With
            // Operation and the success box ticked, ShowLog gets false for success, but the saved
            // ExecuteSuccess stays True, so the box is still ticked the next time the form opens.
            bool showOperation = !"Execute".Equals(LogShowSelect);
            bool showExecute = !"Operation".Equals(LogShowSelect);
            main.ShowLog(showOperation && OperationInfo, showOperation && OperationWarn, showOperation && OperationError, showOperation && OperationFatal,
                showExecute && ExecuteSuccess, showExecute && ExecuteFailure, showExecute && ExecuteCancel, HiddenLogIDs, IsHiddenLogID);
            // Runs after ShowLog, so auto update switches only once the pane has been rebuilt with
            // the new filter.
            main.ChangedIsAuto(IsAutoUpdate);
        }
    }
}
