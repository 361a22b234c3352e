/*
 * Edits one schedule setting: when it runs (interval kind, weekdays, days of month, specific
 * dates, times of day), the date range it covers, and options for errors and received servers. The
 * constructor stores the protocol, user, file, flow and schedule keys; Load then builds or loads a
 * settings entity through Biz.Setting and binds the controls to it. The add and delete buttons
 * change the entity's list tables directly and then push them back into the binding with
 * updateProperty. OK compares the entity with a copy taken at load, checks for matching change
 * entries not yet executed, saves, and sets DialogResult so the caller can read the new Schedule
 * and Flow.
 */
namespace Privano.Neo.Schedule.UI
{
    public partial class frmScheduleSettings : Base.Presentation.frmBindingBase
    {
        /// <summary>
        /// Either "New" or "Edit"; Load, isDataDifferent and btnOK_Click branch on this exact text,
        /// so any other value skips both load branches.
        /// </summary>
        private string _Mode;
        public string Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        private string _User;
        /// <summary>
        /// Hidden from the designer property grid; the caller reads these after the dialog closes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string User
        {
            get { return _User; }
            set { _User = value; }
        }

        private string _Flow;
        [System.ComponentModel.Browsable(false)]
        public string Flow
        {
            get { return _Flow; }
            set { _Flow = value; }
        }

        /// <summary>
        /// Set to the trimmed schedule text box value just before a successful or forced close in
        /// btnOK_Click, so it holds the name as saved.
        /// </summary>
        private string _Schedule;
        [System.ComponentModel.Browsable(false)]
        public string Schedule
        {
            get { return _Schedule; }
            set { _Schedule = value; }
        }

        /// <summary>
        /// Business object that loads, creates, copies, compares and saves SettingEntities; created
        /// only by the parameterized constructor.
        /// </summary>
        private Biz.Setting _Setting;
        private Biz.Entities.SettingEntities _Entity;
        /// <summary>
        /// Snapshot taken at load, which isDataDifferent compares against _Entity to decide whether
        /// anything changed.
        /// </summary>
        private Biz.Entities.SettingEntities _OriginalEntity;

        /// <summary>
        /// Keys from the constructor, trimmed; together with _User, _Flow and _Schedule they
        /// identify the setting and filter the change list.
        /// </summary>
        private string _Protocol;
        private string _File;
        /// <summary>
        /// Flow type from the caller; decides how the error settings radios are enabled.
        /// </summary>
        private Common.FlowType _Type;

        /// <summary>
        /// Filled by _Setting.Save; a non-empty list means the save failed.
        /// </summary>
        private ErrorList _errorInfoList;
        protected System.Windows.Forms.HelpProvider _helpProvider;
        /// <summary>
        /// Wraps tabControl so a page can be hidden by index; Load hides the options page this way.
        /// </summary>
        private Neo.UI.TabPageController _TabPageController;

        /// <summary>
        /// Enables only the detail panel that belongs to the checked interval radio: weekly enables
        /// the weekday boxes, monthly the day list, date the specific date list. Daily and
        /// end-of-month need no extra input, so all three panels go off; if no radio is checked the
        /// panels keep their state.
        /// </summary>
        private void IntervalCheckedChanged()
        {
            Logging.DebugBegan();
            try
            {
                if (rdoIntervalDaily.Checked)
                {
                    pnlWeekly.Enabled = false;
                    pnlMonthly.Enabled = false;
                    pnlDate.Enabled = false;
                }
                else if (rdoIntervalWeekly.Checked)
                {
                    pnlWeekly.Enabled = true;
                    pnlMonthly.Enabled = false;
                    pnlDate.Enabled = false;
                }
                else if (rdoIntervalMonthly.Checked)
                {
                    pnlWeekly.Enabled = false;
                    pnlMonthly.Enabled = true;
                    pnlDate.Enabled = false;
                }
                else if (rdoIntervalEndMonth.Checked)
                {
                    pnlWeekly.Enabled = false;
                    pnlMonthly.Enabled = false;
                    pnlDate.Enabled = false;
                }
                else if (rdoIntervalDate.Checked)
                {
                    pnlWeekly.Enabled = false;
                    pnlMonthly.Enabled = false;
                    pnlDate.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// Enables the day Add button only when the combo text is a whole number from 1 to 31 and
        /// the list holds fewer than 24 rows, e.g. "15" with 3 rows enables it, "32" or "abc"
        /// disables it.
        /// </summary>
        private void ExecutionDayChanged()
        {
            Logging.DebugBegan();
            bool f_isValid = false;
            string f_strDay = cboExecutionDay.Text.Trim();
            if (Common.IsNumeric(f_strDay))
            {
                int f_day = Common.TryParseInt(f_strDay);
                f_isValid = (1 <= f_day && f_day <= 31);
            }
            // The bound list table holds at most 24 rows; at that count Add stays off whatever the
            // input.
            if (((System.Data.DataTable)this.lstExecutionDay.DataSource).Rows.Count >= 24)
            {
                f_isValid = false;
            }
            this.btnExecutionDayAdd.Enabled = f_isValid;
        }

        /// <summary>
        /// Enables the time Add button only when hour is 0 to 23, minute is 0 to 59 and the list
        /// has under 24 rows; "24" for hour or a blank minute leaves it off.
        /// </summary>
        private void ExecutionTimeChanged()
        {
            Logging.DebugBegan();
            bool f_isValidHour = false;
            bool f_isValidMinute = false;
            string f_strHour = cboExecutionTimeHour.Text.Trim();
            if (Common.IsNumeric(f_strHour))
            {
                int f_hour = Common.TryParseInt(f_strHour);
                f_isValidHour = (0 <= f_hour && f_hour <= 23);
            }
            string f_strMinute = cboExecutionTimeMinute.Text.Trim();
            if (Common.IsNumeric(f_strMinute))
            {
                int f_minute = Common.TryParseInt(f_strMinute);
                f_isValidMinute = (0 <= f_minute && f_minute <= 59);
            }
            bool f_isValid = false;
            if (f_isValidHour)
            {
                if (f_isValidMinute)
                {
                    f_isValid = true;
                }
            }
            if (((System.Data.DataTable)this.lstExecutionTime.DataSource).Rows.Count >= 24)
            {
                f_isValid = false;
            }
            this.btnExecutionTimeAdd.Enabled = f_isValid;
        }

        /// <summary>
        /// For a receive flow the error setting is forced to the start option and the force option
        /// is disabled; a send flow allows both and keeps the current choice. Other flow types
        /// leave the radios as they are.
        /// </summary>
        private void SetControlErrorSettings(Common.FlowType flowType)
        {
            try
            {
                if (flowType == Common.FlowType.ReceiveFileOfFlow)
                {
                    rdoErrorSettingsStart.Enabled = true;
                    rdoErrorSettingsStart.Checked = true;
                    rdoErrorSettingsForce.Enabled = false;
                }
                else if (flowType == Common.FlowType.SendFileOfFlow)
                {
                    rdoErrorSettingsStart.Enabled = true;
                    rdoErrorSettingsForce.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// A new setting is never reported as changed here; btnOK_Click saves new settings through
        /// its own branch instead.
        /// </summary>
        protected override bool isDataDifferent()
        {
            if (_Mode == "New")
            {
                return false;
            }
            // Prepare is called on the entity before the comparison so its bound values are up to
            // date.
            _Entity.Prepare();
            return _Setting.IsDifferent(_Entity, _OriginalEntity);
        }

        /// <summary>
        /// Dataの有無を確認
        /// </summary>
        private System.Data.DataRow[] IsExistChangeData()
        {
            // Stays null when GetChangeList returns false; otherwise holds the matching rows,
            // which may be none.
            System.Data.DataRow[] f_commands = null;
            Biz.Watch watch = new Biz.Watch();
            System.Data.DataSet f_ds = watch.InitialChangeList();
            if (watch.GetChangeList(f_ds) == true)
            {
                System.Data.DataTable f_dt = f_ds.Tables[0];
                // Matches rows for this exact protocol, flow, user, file and schedule whose
                // IsExecute is "false", i.e. change entries still waiting.
                string f_strWhere = "Protocol = '{0}' AND Flow = '{1}' AND User = '{2}' AND File = '{3}' AND Schedule = '{4}' AND IsExecute = '{5}'";

                // The six values are passed through QualifyWhereCondition before being put into
                // the Select filter text.
                f_commands = f_dt.Select(Neo.Utility.QualifyWhereCondition(f_strWhere, new string[] { _Protocol, _Flow, _User, _File, _Schedule, "false" }));
            }
            return f_commands;
        }

        /// <summary>
        /// Sets every key to empty and the mode to "New"; the flow type starts as None.
        /// </summary>
        public frmScheduleSettings()
        {
            InitializeComponent();

            _Mode = "New";
            _Protocol = string.Empty;
            _User = string.Empty;
            _File = string.Empty;
            _Flow = string.Empty;
            _Type = Common.FlowType.None;
            _Schedule = string.Empty;
            _errorInfoList = new ErrorList();

            _TabPageController = new Neo.UI.TabPageController(this.tabControl);
        }

        /// <summary>
        /// Runs the parameterless constructor first, then creates the business object and an empty
        /// entity and stores the trimmed keys; trimming here keeps the later change-list filter and
        /// loads consistent with the stored keys.
        /// </summary>
        public frmScheduleSettings(string mode, string protocol, string userName, string fileName, string flowName, Common.FlowType flowType, string scheduleName)
            : this()
        {
            _Setting = new Biz.Setting();
            _Entity = new Biz.Entities.SettingEntities();
            _Mode = mode;
            _Protocol = protocol.Trim();
            _User = userName.Trim();
            _File = fileName.Trim();
            _Flow = flowName.Trim();
            _Type = flowType;
            _Schedule = scheduleName.Trim();
        }

        private void frmScheduleSettings_Load(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            try
            {
                // The help index is read as an embedded resource from this assembly, named from
                // the namespace of the declaring type plus the resource's help index name.
                this._helpProvider = new System.Windows.Forms.HelpProvider();
                System.Type _type = new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().DeclaringType;
                string f_resourcePath = string.Format("{0}.Resources.{1}", _type.Namespace, Resources.Statements.HelpIndex);
                using (System.IO.Stream f_stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(f_resourcePath))
                {
                    Base.Presentation.WindowsUtility.SetHelp(this, f_stream, _helpProvider);
                }


            
                // In edit mode the schedule name is a key, so its text box is locked.
                if (_Mode == "Edit")
                {
                    txtSchedule.Enabled = false;
                    // Loads the existing setting by its five keys.
                    _Entity = (Biz.Entities.SettingEntities)_Setting.Edit(_Protocol, _User, _File, _Flow, _Schedule);

                    System.Data.DataSet f_ds = (System.Data.DataSet)_Entity.GetSource();
                    // With no data set or no rows, the entity is cleared and the form closes at
                    // once, so nothing is bound.
                    if (f_ds == null)
                    {
                        // ロード結果なし
                        _Entity = null;
                        this.Close();
                        return;
                    }
                    else if (f_ds.Tables[0].Rows.Count <= 0)
                    {
                        // ロード結果なし
                        _Entity = null;
                        this.Close();
                        return;
                    }
                    // The copy becomes the baseline for change detection in isDataDifferent.
                    _OriginalEntity = _Setting.Copy(_Entity);
                }
                else if (_Mode.Equals("New"))
                {
                    txtSchedule.Enabled = true;
                    // New mode builds two separate fresh entities, one to edit and one as the
                    // baseline.
                    _Entity = _Setting.New(_Protocol, _User, _File, _Flow) as Biz.Entities.SettingEntities;
                    _OriginalEntity = _Setting.New(_Protocol, _User, _File, _Flow) as Biz.Entities.SettingEntities;
                }

                // Controls are bound to the entity here, so the interval, error and end-date logic
                // below works on the loaded values.
                this.bindProperties(_Entity);

                // Called once after binding because the radios' CheckedChanged handlers may not
                // reflect the loaded interval yet.
                IntervalCheckedChanged();

                this.grpErrorSettings.Enabled = Neo.UI.Utilitiy.EnabledErrorSettings(_Type, _Protocol);
                this.grpReceiveServerType.Enabled = Neo.UI.Utilitiy.EnabledReceiveServerSettings(_Type, _Protocol);
                // Runs after the group enable calls, so for a receive flow the start option ends
                // up checked even on an edited setting.
                this.SetControlErrorSettings(_Type);

                if (string.Compare(_Protocol, Common.Protocol.Share.ToString()) == 0 ||
                    _Protocol.Equals("None"))
                {
                    // Page index 1 is the options page; it is hidden for the Share protocol and
                    // for the "None" protocol.
                    _TabPageController.ChangeTabPageVisible(1, false);  // オプションタブを非表示
                }

                this.ActiveControl = this.txtSchedule;
                this.txtSchedule.Focus();
                
                {
                    // The fixed far-future date stands for an open-ended range; if the loaded end
                    // date equals it, ticking chkEnd hides the picker via chkEnd_CheckedChanged.
                    System.DateTime f_dtL = System.DateTime.Parse("9000-12-31T00:00:00");
                    if (this.dtpPeriodEnd.Value == f_dtL)
                    {
                        this.chkEnd.Checked = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logging.DebugException(ex);
                // Any failure during load is logged and reported with a fixed error code and the
                // exception message; the form stays open.
                Utility.PutError("10202320", new string[] { ex.Message });
            }
        }

        protected override void frm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            base.frm_FormClosing(sender, e);
            // After the base handler runs, a Yes confirmation sends the close through the OK path
            // so edits are saved.
            if (closingConfirmation == System.Windows.Forms.DialogResult.Yes)
            {
                this.btnOK_Click(this.btnOK, new System.EventArgs());
            }
        }

        private void frmScheduleSettings_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Logging.DebugBegan();
            try
            {
                // References are dropped before the base close handling; the help provider is
                // disposed afterwards.
                if (_Entity != null)
                {
                    _Entity = null;
                }
                if (_OriginalEntity != null)
                {
                    _OriginalEntity = null;
                }
                if (_Setting != null)
                {
                    _Setting = null;
                }

                // 親クラスの処理呼出し
                base.frm_FormClosed(sender, e);
                if (_helpProvider != null)
                {
                    _helpProvider.Dispose();
                    _helpProvider = null;
                }
            }
            catch (System.Exception ex)
            {
                Logging.DebugException(ex);
                Utility.PutError("10202320", new string[] { ex.Message });
            }
        }

        // 実行間隔ラジオボタン;日にち実行(毎日)
        private void rdoIntervalDaily_CheckedChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            IntervalCheckedChanged();
        }

        // 実行間隔ラジオボタン;日を指定して実行(毎週)
        private void rdoIntervalWeekly_CheckedChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            IntervalCheckedChanged();
        }

        // 実行間隔ラジオボタン;日を指定して実行(毎月)
        private void rdoIntervalMonthly_CheckedChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            IntervalCheckedChanged();
        }

        // 実行間隔ラジオボタン;末日に実行(毎月)
        private void rdoIntervalEndMonth_CheckedChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            IntervalCheckedChanged();
        }

        // 実行間隔ラジオボタン;指定日に実行
        private void rdoIntervalDate_CheckedChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            IntervalCheckedChanged();
        }

        /// <summary>
        /// Ticking chkEnd hides the end picker and stores the far-future date; unticking shows it
        /// and resets it to today at midnight, built by formatting Now as a date-only string and
        /// parsing it back.
        /// </summary>
        private void chkEnd_CheckedChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            System.DateTime f_dtL = System.DateTime.Parse("9000-12-31T00:00:00");
            dtpPeriodEnd.Visible = !chkEnd.Checked;
            if (chkEnd.Checked == false)
            {
                dtpPeriodEnd.Value = System.DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM-ddT00:00:00"));
            }
            else
            {
                dtpPeriodEnd.Value = f_dtL;
            }
        }

        // 実行間隔 実行日ボタン;追加
        private void btnExecutionDayAdd_Click(object sender, System.EventArgs e)
        {
            // Returns silently on empty or non-numeric text; range and count were already enforced
            // by ExecutionDayChanged through the button's enabled state.
            Logging.DebugBegan();
            int day;
            if (string.IsNullOrEmpty(this.cboExecutionDay.Text))
            {
                return;
            }
            else
            {
                if (!int.TryParse(this.cboExecutionDay.Text, out day))
                {
                    return;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string f_value;
            // Two-digit form so a day entered as 7 is stored and compared as "07".
            f_value = string.Format("{0:00}", day);
            System.Data.DataTable dt = (System.Data.DataTable)this.lstExecutionDay.DataSource;
            // Duplicate values are caught by exact text comparison against the first column and
            // only produce a warning.
            foreach (System.Data.DataRow dr in ((System.Data.DataTable)dt).Rows)
            {
                //同じデータは登録しない
                if (string.Compare(dr[0].ToString(), f_value) == 0)
                {
                    // 重複時にエラー表示
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    Common.ShowMessageWarn(Resources.Statements.MessageOfDataAdded, this.Text);
                    return;
                }
            }

            // The row goes into the entity's table first; updateProperty then refreshes the bound
            // ExecutionDay property, and the new value is selected.
            _Entity.AddListData((System.Data.DataTable)dt, f_value);
            // 追加データを反映する
            this.updateProperty(lstExecutionDay, "ExecutionDay");
            Neo.UI.Utilitiy.SetListBoxSelectedIndex(this.lstExecutionDay, f_value);
            // Reaching 24 rows disables Add until a row is deleted.
            if (((System.Data.DataTable)dt).Rows.Count >= 24)
            {
                this.btnExecutionDayAdd.Enabled = false;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        // 実行間隔 実行日ボタン;削除
        private void btnExecutionDayDelete_Click(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            System.Data.DataRowView dr;
            // Selected values are copied out first because removing rows from the bound table
            // changes SelectedItems while it is being read.
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int i = 0; i < this.lstExecutionDay.SelectedItems.Count; i++)
            {
                dr = (System.Data.DataRowView)this.lstExecutionDay.SelectedItems[i];
                list.Add(dr[0].ToString());
            }
            for (int i = 0; i < list.Count; i++)
            {
                _Entity.RemoveListData((System.Data.DataTable)this.lstExecutionDay.DataSource, (string)(list[i]));
            }

            this.updateProperty(this.lstExecutionDay, "ExecutionDay");

            // Dropping below 24 rows enables Add again, even if the combo text is not a valid day.
            if (((System.Data.DataTable)lstExecutionDay.DataSource).Rows.Count < 24)
            {
                this.btnExecutionDayAdd.Enabled = true;
            }
        }

        // 実行間隔 個別指定日ボタン;追加
        private void btnSpecifiedDateAdd_Click(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string f_value;
            // Dates are stored as year/month/day text, so duplicate detection compares this
            // formatted string.
            f_value = dtpSpecifiedDate.Value.ToString("yyyy/MM/dd");
            System.Data.DataTable dt = (System.Data.DataTable)this.lstSpecifiedDate.DataSource;
            // Unlike the day list, this add checks the 24-row limit itself and shows an error
            // naming the limit.
            if (((System.Data.DataTable)dt).Rows.Count >= 24)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                string msg = string.Format(UI.Resources.Statements.MessageOfMaxListCount, 24);
                Common.ShowMessageError(msg, this.Text);
                this.btnSpecifiedDateAdd.Enabled = false;
                return;
            }
            foreach (System.Data.DataRow dr in ((System.Data.DataTable)dt).Rows)
            {
                //同じデータは登録しない
                if (string.Compare(dr[0].ToString(), f_value) == 0)
                {
                    // 重複時にエラー表示
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    Common.ShowMessageWarn(Resources.Statements.MessageOfDataAdded, this.Text);
                    return;
                }
            }

            _Entity.AddListData((System.Data.DataTable)dt, f_value);
            // 追加データを反映する
            this.updateProperty(lstSpecifiedDate, "SpecifiedDate");

            Neo.UI.Utilitiy.SetListBoxSelectedIndex(this.lstSpecifiedDate, f_value);
            // Checks the table again after the add, so the 24th entry disables Add at once.
            if (((System.Data.DataTable)lstSpecifiedDate.DataSource).Rows.Count >= 24)
            {
                this.btnSpecifiedDateAdd.Enabled = false;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        // 実行間隔 個別指定日ボタン;削除
        private void btnSpecifiedDateDelete_Click(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();

            System.Data.DataRowView dr;
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int i = 0; i < this.lstSpecifiedDate.SelectedItems.Count; i++)
            {
                dr = (System.Data.DataRowView)this.lstSpecifiedDate.SelectedItems[i];
                list.Add(dr[0].ToString());
            }
            for (int i = 0; i < list.Count; i++)
            {
                _Entity.RemoveListData((System.Data.DataTable)this.lstSpecifiedDate.DataSource, (string)(list[i]));
            }

            this.updateProperty(this.lstSpecifiedDate, "SpecifiedDate");

            if (((System.Data.DataTable)lstSpecifiedDate.DataSource).Rows.Count < 24)
            {
                this.btnSpecifiedDateAdd.Enabled = true;
            }
        }

        // 実行時間 追加ボタン
        private void btnExecutionTimeAdd_Click(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            int hour;
            int minute;
            // Both combos must contain parsable text; otherwise the click does nothing.
            if (string.IsNullOrEmpty(this.cboExecutionTimeHour.Text))
            {
                return;
            }
            if (string.IsNullOrEmpty(this.cboExecutionTimeMinute.Text))
            {
                return;
            }
            else
            {
                if (!int.TryParse(this.cboExecutionTimeHour.Text, out hour))
                {
                    return;
                }
                if (!int.TryParse(this.cboExecutionTimeMinute.Text, out minute))
                {
                    return;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string f_value;
            // Zero-padded "HH:mm", e.g. hour 9 and minute 5 give "09:05", so the duplicate check
            // matches however the numbers were typed.
            f_value = string.Format("{0:00}:{1:00}", hour, minute);
            System.Data.DataTable dt = (System.Data.DataTable)this.lstExecutionTime.DataSource;
            // Here the wait cursor is left on when the limit error is shown, and the error path
            // returns before the reset at the end.
            if (dt.Rows.Count >= 24)
            {
                string msg = string.Format(UI.Resources.Statements.MessageOfMaxListCount, 24);
                Common.ShowMessageError(msg, this.Text);
                this.btnExecutionTimeAdd.Enabled = false;
                return;
            }
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                //同じデータは登録しない
                if (string.Compare(dr[0].ToString(), f_value) == 0)
                {
                    // 重複時にエラー表示
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    Common.ShowMessageWarn(Resources.Statements.MessageOfDataAdded, this.Text);
                    return;
                }
            }

            _Entity.AddListData(dt, f_value);
            // 追加データを反映する
            this.updateProperty(lstExecutionTime, "ExecutionTime");
            Neo.UI.Utilitiy.SetListBoxSelectedIndex(this.lstExecutionTime, f_value);
            if (dt.Rows.Count >= 24)
            {
                this.btnExecutionTimeAdd.Enabled = false;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        // 実行時間 削除ボタン
        private void btnExecutionTimeDelete_Click(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();

            System.Data.DataRowView dr;
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int i = 0; i < this.lstExecutionTime.SelectedItems.Count; i++)
            {
                dr = (System.Data.DataRowView)this.lstExecutionTime.SelectedItems[i];
                list.Add(dr[0].ToString());
            }
            for (int i = 0; i < list.Count; i++)
            {
                _Entity.RemoveListData((System.Data.DataTable)this.lstExecutionTime.DataSource, (string)(list[i]));
            }

            this.updateProperty(this.lstExecutionTime, "ExecutionTime");
            if (((System.Data.DataTable)lstExecutionTime.DataSource).Rows.Count < 24)
            {
                this.btnExecutionTimeAdd.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            // Cleared first so the OK button itself does not close the dialog; only the branches
            // below set a result.
            this.DialogResult = System.Windows.Forms.DialogResult.None;

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Old control errors and the previous error list are cleared before a new save
                // attempt.
                this.clearError();
                _errorInfoList.Clear();

                bool f_isDifferent = isDataDifferent();
                if (f_isDifferent)
                {
                    System.Data.DataRow[] f_commands = this.IsExistChangeData();
                    // If waiting change entries exist for this schedule, they are listed in
                    // frmChangeList; cancelling that dialog stops the save and keeps this form
                    // open.
                    if (f_commands.Length > 0)
                    {   // 登録待ちあり
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;
                        frmChangeList f_Form = new frmChangeList(f_commands);
                        f_Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        result = f_Form.ShowDialog();
                        if (result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                    }

                    // Save returns its problems as an error list instead of throwing.
                    _errorInfoList = _Setting.Save(_Entity);
                }
                else if (_Mode == "New")
                {
                    // New settings are always saved, since isDataDifferent returns false for them.
                    _errorInfoList = _Setting.Save(_Entity);
                }

				if (_errorInfoList.Count > 0)
				{
					foreach (ErrorInfo errorInfo in _errorInfoList)
					{
						foreach (string elementName in errorInfo.ElementNames)
						{
							// Errors tied to Write, Read or License are reported in a message box
							// and logged, and the dialog still closes with OK; any other error is
							// marked on its controls by setError and the form stays open.
							switch (elementName)
							{
								case "Write":
								case "Read":
								case "License":
									Common f_common = Common.GetInstance();
									f_common.MessageID = errorInfo.ErrorCode;
									// The message is the fixed text for the error code, a line
									// break, then the variable text filled with the error message.
									string f_strMessage = string.Format("{0}{1}{2}", f_common.GetFixedMessage(), System.Environment.NewLine, f_common.GetVariableMessage(new string[] { errorInfo.ErrorMessage }));
									f_common = null;
									Common.ShowMessageError(f_strMessage, this.Text);
									Utility.PutError(errorInfo.ErrorCode, new string[] { errorInfo.ErrorMessage });
									this.Cursor = System.Windows.Forms.Cursors.Default;
									this._Schedule = this.txtSchedule.Text.Trim();
									this.DialogResult = System.Windows.Forms.DialogResult.OK;
									this.Close();
									return;
							}
						}
					}
					this.setError(_errorInfoList);
				}
                else
                {
                    // For file "box" the flow name given back to the caller is replaced by a
                    // resource text.
                    if (_File.Equals("box"))
                    {
                        _Flow = UI.Resources.Statements.JxBox;
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    this._Schedule = this.txtSchedule.Text.Trim();
                    // OK tells the caller that something was saved, either changes or a new
                    // setting; an unchanged edit closes with Cancel.
                    if (f_isDifferent)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else if (_Mode.Equals("New"))
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                Logging.DebugException(ex);
                // Unexpected failures are logged with a fixed code; the form stays open with
                // DialogResult None.
                Utility.PutError("10204051", new string[] { ex.Message });
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            this.Close();
        }

        private void lstExecutionDay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            // Delete is enabled whenever the list has any items, whether or not one is selected.
            this.btnExecutionDayDelete.Enabled = (lstExecutionDay.Items.Count <= 0) ? false : true;
        }

        private void cboExecutionDay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            // Both selection and typed text changes re-run the same validation of the Add button.
            ExecutionDayChanged();
        }

        private void cboExecutionDay_TextChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            ExecutionDayChanged();
        }

        private void lstSpecifiedDate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            this.btnSpecifiedDateDelete.Enabled = (lstSpecifiedDate.Items.Count <= 0) ? false : true;
            // Also keeps Add off when the list is already full.
            if (this.lstSpecifiedDate.Items.Count >= 24)
            {
                this.btnSpecifiedDateAdd.Enabled = false;
            }
        }

        private void cboExecutionTimeHour_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            // Each of the four hour and minute events runs the same check, so Add reflects
            // whichever combo changed last.
            ExecutionTimeChanged();
        }

        private void cboExecutionTimeHour_TextChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            ExecutionTimeChanged();
        }

        private void cboExecutionTimeMinute_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            ExecutionTimeChanged();
        }

        private void cboExecutionTimeMinute_TextChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            ExecutionTimeChanged();
        }

        private void lstExecutionTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logging.DebugBegan();
            // As with the other lists, Delete depends only on the item count.
            this.btnExecutionTimeDelete.Enabled = (lstExecutionTime.Items.Count <= 0) ? false : true;
        }
    }
}
