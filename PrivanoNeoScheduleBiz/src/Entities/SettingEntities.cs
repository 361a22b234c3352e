/*
 * Exposes the first row of the first table in the entity's base data as properties. Those
 * properties are bound to form controls by the control name and binding kind given in
 * BindingTarget attributes. Scalar fields are read straight from the row and are written back only
 * when isDifference returns true for the stored and new value. The seven weekday check boxes share
 * one comma-separated flag column, and three list controls are fed from comma-separated columns
 * through DataTables built on first access. Those cached tables only reach their columns when
 * Prepare folds them back, so Commit calls Prepare before stamping the last execution time.
 * Initialize instead resets that time to a fixed initial date.
 */
using System;
using System.Data;
using Privano.Neo.Base.DataAccesses;
using Privano.Neo.Base.BusinessLogics.Entities;


namespace Privano.Neo.Schedule.Biz.Entities
{
    /// <summary>
    /// Every member except Initialize indexes Rows[0] without checking the row count. The source
    /// DataSet must therefore hold at least one row in its first table before any property is
    /// touched; otherwise the indexer throws IndexOutOfRangeException.
    /// </summary>
    public class SettingEntities : Privano.Neo.Base.BusinessLogics.Entities.Entity
    {
        /// <summary>
        /// Declared order gives Sunday 0 through Saturday 6. The cast value is the position of that
        /// day's flag in the ExecutionWeek column, so reordering the members changes which entry
        /// each check box reads and writes.
        /// </summary>
        private enum WeekType
        {
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday
        }

        #region 定義

        /// <summary>初期日</summary>
        private System.DateTime INIT_DATETIME;
        /// <summary>処理終了日</summary>
        private const string END_DATETIME = "9000/12/31 00:00:00";

        /// <summary>毎日処理間隔</summary>
        private const string INTERVAL_DAILY = "Daily";
        /// <summary>毎週処理間隔</summary>
        private const string INTERVAL_WEEKLY = "Weekly";
        /// <summary>每月処理間隔</summary>
        private const string INTERVAL_MONTHLY = "Monthly";
        /// <summary>月末処理間隔</summary>
        private const string INTERVAL_ENDMONTH = "EndMonth";
        /// <summary>Specified Data処理間隔</summary>
        private const string INTERVAL_DATE = "Date";
        
        /// <summary>エラー処理:処理開始時刻の間のみ再送信する</summary>
        private const string ERROR_SETTING_START = "start";
        /// <summary>エラー処理:次の実行時刻まで強制的に再送信する</summary>
        private const string ERROR_SETTING_FORCE = "force";

        /// <summary>発信対象:対象なし</summary>
        private const string RECEIVE_TYPE_ALL = "All";
        /// <summary>発信対象:対象取得</summary>
        private const string RECEIVE_TYPE_SPECIFIED = "Specified";

        #endregion

        #region プロパティ

        /// <summary>
        /// Set to "New" by both constructors; no other member of this class reads or changes it, so
        /// any other mode comes from callers through the setter.
        /// </summary>
        private string _Mode;
        public string Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// Plain text field: the getter converts the column with ToString, so a DBNull column reads
        /// as an empty string. The setter writes only when isDifference returns true for the stored
        /// text and the new value.
        /// </summary>
        [BindingTarget("txtSchedule", BindingTypes.Value), IsBinding(true)]
        public String Schedule
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                String _Schedule = row[(int)SchedulerSettingMaster2.Columns.Schedule].ToString();
                return _Schedule;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];

                if (isDifference(row[(int)SchedulerSettingMaster2.Columns.Schedule].ToString(), value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.Schedule] = value;
                }
            }
        }

        /// <summary>
        /// The getter casts the column straight to DateTime, so a DBNull or non-date column throws
        /// InvalidCastException rather than yielding a default. PeriodEnd below follows the same
        /// pattern.
        /// </summary>
        [BindingTarget("dtpPeriodBegin", BindingTypes.DateTime), IsBinding(true)]
        public System.DateTime PeriodBegin
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                System.DateTime _PeriodBegin = (System.DateTime)row[(int)SchedulerSettingMaster2.Columns.PeriodBegin];
                return _PeriodBegin;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];

                // Compares the raw column object, not its string form, against the new date.
                if (isDifference(row[(int)SchedulerSettingMaster2.Columns.PeriodBegin], value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.PeriodBegin] = value;
                }

            }
        }

        [BindingTarget("dtpPeriodEnd", BindingTypes.DateTime), IsBinding(true)]
        public System.DateTime PeriodEnd
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                System.DateTime _PeriodEnd = (System.DateTime)row[(int)SchedulerSettingMaster2.Columns.PeriodEnd];
                return _PeriodEnd;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];

                if (isDifference(row[(int)SchedulerSettingMaster2.Columns.PeriodEnd], value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.PeriodEnd] = value;
                }
            }
        }

        /// <summary>
        /// Holds the text of the selected radio button in the group, expected to equal one of the
        /// Interval constants returned by the read-only properties below. ExecutionWeek compares
        /// against this text exactly, and Prepare trims it before saving.
        /// </summary>
        [BindingTarget("grpExecutionInterval", BindingTypes.GroupBox), IsBinding(true)]
        public string ExecutionInterval
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _ExecutionInterval = row[(int)SchedulerSettingMaster2.Columns.ExecutionInterval].ToString();
                return _ExecutionInterval;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _ExecutionInterval = row[(int)SchedulerSettingMaster2.Columns.ExecutionInterval].ToString();

                if (isDifference(_ExecutionInterval, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionInterval] = value;
                }
            }
        }

        /// <summary>
        /// This and the next four read-only properties each return one fixed constant as the value
        /// bound to its radio button. The stored ExecutionInterval text is expected to equal one of
        /// these constants.
        /// </summary>
        [BindingTarget("rdoIntervalDaily", BindingTypes.RadioButton), IsBinding(true)]
        public string IntervalDaily
        {
            get
            {
                return INTERVAL_DAILY;
            }
        }
        
        [BindingTarget("rdoIntervalWeekly", BindingTypes.RadioButton), IsBinding(true)]
        public string IntervalWeekly
        {
            get
            {
                return INTERVAL_WEEKLY;
            }
        }
        
        [BindingTarget("rdoIntervalMonthly", BindingTypes.RadioButton), IsBinding(true)]
        public string IntervalMonthly
        {
            get
            {
                return INTERVAL_MONTHLY;
            }
        }
        
        [BindingTarget("rdoIntervalEndMonth", BindingTypes.RadioButton), IsBinding(true)]
        public string IntervalEndMonth
        {
            get
            {
                return INTERVAL_ENDMONTH;
            }
        }

        [BindingTarget("rdoIntervalDate", BindingTypes.RadioButton), IsBinding(true)]
        public string IntervalDate
        {
            get
            {
                return INTERVAL_DATE;
            }
        }

        /// <summary>
        /// Parses the comma-separated flag string and reports whether the entry at the day's index
        /// is exactly 1; 0, 2 or any other integer reads as not selected. Example: "0,1,0,0,0,1,0"
        /// gives true for Monday and Friday and false for every other day. A null or empty string
        /// gives false for every day. A non-integer entry throws FormatException, and a string with
        /// fewer entries than the day's index plus one throws IndexOutOfRangeException.
        /// </summary>
        private bool IsExecutionWeek(WeekType wType, string weekArray)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(weekArray))
            {
                return false;
            }
            string[] sca = weekArray.Split(new char[] { ',' });
            int[] ia = new int[sca.Length];

            for (int i = 0; i < sca.Length; i++)
            {
                // Every entry is parsed even though only one is read, so a malformed entry
                // anywhere makes the lookup fail for all seven days.
                ia[i] = int.Parse(sca[i]);
            }

            if (ia[(int)wType] == 1)
                ret = true;

            return ret;
        }

        /// <summary>
        /// Returns a new flag string with one day's entry set to 1 or 0 and the other entries kept;
        /// it does not touch the row, so callers store the result. Example: an empty column with
        /// Wednesday set to true becomes "0,0,0,1,0,0,0".
        /// </summary>
        private string SetExecutionWeek(WeekType wType, bool value, string weekArray)
        {
            if (string.IsNullOrEmpty(weekArray))
            {
                // An empty column starts as seven zeros, one per WeekType member, so the first
                // check on a new row has an entry at every index.
                weekArray = "0,0,0,0,0,0,0";
            }
            
            string[] sca = weekArray.Split(new char[] { ',' });
            int[] ia = new int[sca.Length];

            for (int i = 0; i < sca.Length; i++)
            {
                ia[i] = int.Parse(sca[i]);
            }

            // The rebuilt string keeps the input's entry count and re-emits each entry through
            // int.Parse and ToString. As a result, an entry stored as " 1" comes back as "1".
            ia[(int)wType] = value == true ? 1 : 0;

            string ret = string.Empty;
            for (int i = 0; i < ia.Length; i++)
            {
                ret += ia[i].ToString();
                if (i != ia.Length - 1)
                {
                    ret += ",";
                }
            }

            return ret;
        }

        /// <summary>
        /// Drives the enabled state of the weekly panel. It is true only when the stored interval
        /// equals "Weekly" by an ordinal, case-sensitive comparison, so differently cased or
        /// untrimmed text leaves the panel disabled.
        /// </summary>
        [BindingTarget("pnlWeekly", BindingTypes.Enability), IsBinding(true)]
        public bool ExecutionWeek
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _ExecutionInterval = row[(int)SchedulerSettingMaster2.Columns.ExecutionInterval].ToString();

                if (INTERVAL_WEEKLY.Equals(_ExecutionInterval))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Each day check box reads its own flag from the shared ExecutionWeek string. The setter
        /// rebuilds the whole string with SetExecutionWeek only when isDifference returns true for
        /// the current and new flag, carrying the other six days' entries over unchanged. The six
        /// day properties that follow differ only in the WeekType they pass.
        /// </summary>
        [BindingTarget("chkMon", BindingTypes.CheckBox), IsBinding(true)]
        public bool IsMonday
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsMonday = IsExecutionWeek(WeekType.Monday, ExecutionWeek);
                
                return _IsMonday;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                // The stored string is the only state behind each check box, so the current flag
                // is re-read from the row before comparing.
                bool _IsMonday = IsExecutionWeek(WeekType.Monday, ExecutionWeek);

                if (isDifference(_IsMonday, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek] = SetExecutionWeek(WeekType.Monday, value, ExecutionWeek);
                }
            }
        }

        [BindingTarget("chkTue", BindingTypes.CheckBox), IsBinding(true)]
        public bool IsTuesday
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsTuesday = IsExecutionWeek(WeekType.Tuesday, ExecutionWeek);
                
                return _IsTuesday;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsTuesday = IsExecutionWeek(WeekType.Tuesday, ExecutionWeek);

                if (isDifference(_IsTuesday, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek] = SetExecutionWeek(WeekType.Tuesday, value, ExecutionWeek);
                }
            }
        }

        [BindingTarget("chkWed", BindingTypes.CheckBox), IsBinding(true)]
        public bool IsWednesday
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsWednesday = IsExecutionWeek(WeekType.Wednesday, ExecutionWeek);
                
                return _IsWednesday;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsWednesday = IsExecutionWeek(WeekType.Wednesday, ExecutionWeek);

                if (isDifference(_IsWednesday, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek] = SetExecutionWeek(WeekType.Wednesday, value, ExecutionWeek);
                }
            }
        }

        [BindingTarget("chkThu", BindingTypes.CheckBox), IsBinding(true)]
        public bool IsThursday
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsThursday = IsExecutionWeek(WeekType.Thursday, ExecutionWeek);
                
                return _IsThursday;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsThursday = IsExecutionWeek(WeekType.Thursday, ExecutionWeek);

                if (isDifference(_IsThursday, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek] = SetExecutionWeek(WeekType.Thursday, value, ExecutionWeek);
                }
            }
        }

        [BindingTarget("chkFri", BindingTypes.CheckBox), IsBinding(true)]
        public bool IsFriday
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsFriday = IsExecutionWeek(WeekType.Friday, ExecutionWeek);
                
                return _IsFriday;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsFriday = IsExecutionWeek(WeekType.Friday, ExecutionWeek);

                if (isDifference(_IsFriday, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek] = SetExecutionWeek(WeekType.Friday, value, ExecutionWeek);
                }
            }
        }

        [BindingTarget("chkSat", BindingTypes.CheckBox), IsBinding(true)]
        public bool IsSaturday
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsSaturday = IsExecutionWeek(WeekType.Saturday, ExecutionWeek);
                
                return _IsSaturday;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsSaturday = IsExecutionWeek(WeekType.Saturday, ExecutionWeek);

                if (isDifference(_IsSaturday, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek] = SetExecutionWeek(WeekType.Saturday, value, ExecutionWeek);
                }
            }
        }

        /// <summary>
        /// Sunday is index 0 in WeekType even though its property comes last here.
        /// </summary>
        [BindingTarget("chkSun", BindingTypes.CheckBox), IsBinding(true)]
        public bool IsSunday
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsSunday = IsExecutionWeek(WeekType.Sunday, ExecutionWeek);
                
                return _IsSunday;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string ExecutionWeek = row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek].ToString();

                bool _IsSunday = IsExecutionWeek(WeekType.Sunday, ExecutionWeek);

                if (isDifference(_IsSunday, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ExecutionWeek] = SetExecutionWeek(WeekType.Sunday, value, ExecutionWeek);
                }
            }
        }

        /// <summary>
        /// Cache for the execution day list, where null means not yet loaded. Prepare writes the
        /// column back only when this field is set.
        /// </summary>
        private DataTable _ExecutionDay = null;
        /// <summary>
        /// The getter builds the table on first access from the comma-separated column, dropping
        /// empty pieces, so "5,,20" yields two entries. Later reads return the same instance, and
        /// changes made to that instance are what Prepare saves. The setter discards any assigned
        /// value, and the cache is not rebuilt if the column changes after first access.
        /// </summary>
        [BindingTarget("lstExecutionDay", BindingTypes.ListSource), IsBinding(true)]
        public DataTable ExecutionDay
        {
            get
            {
                if (_ExecutionDay == null)
                {
                    DataRow row = baseData.Tables[0].Rows[0];
                    string ExecutionDay = row[(int)SchedulerSettingMaster2.Columns.ExecutionDay].ToString();

                    _ExecutionDay = DataBinding.getListBindingData(ExecutionDay.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }
                return _ExecutionDay;
            }
            set
            {
            }
        }

        /// <summary>
        /// Display and value member names come from DataBinding.ListColumns; ConvertString sorts
        /// and reads by the same value member name, so the list and the saved string use the same
        /// column.
        /// </summary>
        [BindingTarget("lstExecutionDay", BindingTypes.ListDisplayMember), IsBinding(true)]
        public string ExecutionDayDisplayMember
        {
            get
            {
                return DataBinding.ListColumns.DisplayMember.ToString();
            }
        }

        [BindingTarget("lstExecutionDay", BindingTypes.ListValueMember), IsBinding(true)]
        public string ExecutionDayValueMember
        {
            get
            {
                return DataBinding.ListColumns.ValueMember.ToString();
            }
        }

        /// <summary>
        /// Same load-once caching as ExecutionDay, here over the SpecifiedDate column.
        /// </summary>
        private DataTable _SpecifiedDate = null;
        [BindingTarget("lstSpecifiedDate", BindingTypes.ListSource), IsBinding(true)]
        public DataTable SpecifiedDate
        {
            get
            {
                if (_SpecifiedDate == null)
                {
                    DataRow row = baseData.Tables[0].Rows[0];
                    string specifiedDate = row[(int)SchedulerSettingMaster2.Columns.SpecifiedDate].ToString();

                    _SpecifiedDate = DataBinding.getListBindingData(specifiedDate.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }
                return _SpecifiedDate;
            }
            set
            {
            }
        }

        [BindingTarget("lstSpecifiedDate", BindingTypes.ListDisplayMember), IsBinding(true)]
        public string SpecifiedDateDisplayMember
        {
            get
            {
                return DataBinding.ListColumns.DisplayMember.ToString();
            }
        }

        [BindingTarget("lstSpecifiedDate", BindingTypes.ListValueMember), IsBinding(true)]
        public string SpecifiedDateValueMember
        {
            get
            {
                return DataBinding.ListColumns.ValueMember.ToString();
            }
        }

        /// <summary>
        /// Cached in the same way as the other lists. Prepare writes it back only once it has been
        /// loaded.
        /// </summary>
        private DataTable _ExecutionTime = null;
        /// <summary>
        /// Built the same way from the ExecutionTime column, with the same empty setter and
        /// first-access caching as the other two lists.
        /// </summary>
        [BindingTarget("lstExecutionTime", BindingTypes.ListSource), IsBinding(true)]
        public DataTable ExecutionTime
        {
            get
            {
                if (_ExecutionTime == null)
                {
                    DataRow row = baseData.Tables[0].Rows[0];
                    string executionTime = row[(int)SchedulerSettingMaster2.Columns.ExecutionTime].ToString();

                    _ExecutionTime = DataBinding.getListBindingData(executionTime.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }
                return _ExecutionTime;
            }
            set
            {
            }
        }

        [BindingTarget("lstExecutionTime", BindingTypes.ListDisplayMember), IsBinding(true)]
        public string ExecutionTimeDisplayMember
        {
            get
            {
                return DataBinding.ListColumns.DisplayMember.ToString();
            }
        }

        [BindingTarget("lstExecutionTime", BindingTypes.ListValueMember), IsBinding(true)]
        public string ExecutionTimeValueMember
        {
            get
            {
                return DataBinding.ListColumns.ValueMember.ToString();
            }
        }

        /// <summary>
        /// Stored text of the chosen error-handling radio button, expected to be "start" or "force"
        /// from the constants above; Prepare trims it before saving.
        /// </summary>
        [BindingTarget("grpErrorSettings", BindingTypes.GroupBox), IsBinding(true)]
        public string ErrorSettings
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _ErrorSettings = row[(int)SchedulerSettingMaster2.Columns.ErrorSettings].ToString();
                return _ErrorSettings;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _ErrorSettings = row[(int)SchedulerSettingMaster2.Columns.ErrorSettings].ToString();

                if (isDifference(_ErrorSettings, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ErrorSettings] = value;
                }
            }
        }

        [BindingTarget("rdoErrorSettingsStart", BindingTypes.RadioButton), IsBinding(true)]
        public string ErrorSettingsStart
        {
            get
            {
                return ERROR_SETTING_START;
            }
        }

        [BindingTarget("rdoErrorSettingsForce", BindingTypes.RadioButton), IsBinding(true)]
        public string ErrorSettingsForce
        {
            get
            {
                return ERROR_SETTING_FORCE;
            }
        }

        /// <summary>
        /// Same group-box pattern for the receive target, where the stored text is expected to
        /// equal "All" or "Specified".
        /// </summary>
        [BindingTarget("grpReceiveServerType", BindingTypes.GroupBox), IsBinding(true)]
        public string ReceiveServer
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _ReceiveServer = row[(int)SchedulerSettingMaster2.Columns.ReceiveServer].ToString();
                return _ReceiveServer;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _ReceiveServer = row[(int)SchedulerSettingMaster2.Columns.ReceiveServer].ToString();

                if (isDifference(_ReceiveServer, value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.ReceiveServer] = value;
                }
            }
        }

        [BindingTarget("rdoReceiveTypeAll", BindingTypes.RadioButton), IsBinding(true)]
        public string ReceiveTypeAll
        {
            get
            {
                return RECEIVE_TYPE_ALL;
            }
        }

        [BindingTarget("rdoReceiveTypeSpecified", BindingTypes.RadioButton), IsBinding(true)]
        public string ReceiveTypeSpecified
        {
            get
            {
                return RECEIVE_TYPE_SPECIFIED;
            }
        }

        /// <summary>
        /// Prepare writes an empty string through this setter when the getter returns null or
        /// empty, so the comment column is normalized before saving.
        /// </summary>
        [BindingTarget("nxtComment", BindingTypes.Value), IsBinding(true)]
        public string Comment
        {
            get
            {
                DataRow row = baseData.Tables[0].Rows[0];
                string _Comment = row[(int)SchedulerSettingMaster2.Columns.Comment].ToString();
                return _Comment;
            }
            set
            {
                DataRow row = baseData.Tables[0].Rows[0];
                
                if (isDifference(row[(int)SchedulerSettingMaster2.Columns.Comment].ToString(), value))
                {
                    row[(int)SchedulerSettingMaster2.Columns.Comment] = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Both constructors set the same defaults. The day and date list caches are cleared so
        /// their first getter call loads from the row, and INIT_DATETIME is the value Initialize
        /// later writes into the last execution time.
        /// </summary>
        public SettingEntities()
        {
            _Mode = "New";

            _ExecutionDay = null;
            _SpecifiedDate = null;

            this.INIT_DATETIME = System.DateTime.Parse("1900/01/01T00:00:00");
        }

        /// <summary>
        /// Wraps an existing DataSet through the base constructor; the members that index Rows[0]
        /// need that set's first table to hold a row.
        /// </summary>
        public SettingEntities(System.Data.DataSet source)
            : base(source)
        {
            _Mode = "New";

            _ExecutionDay = null;
            _SpecifiedDate = null;

            this.INIT_DATETIME = System.DateTime.Parse("1900/01/01T00:00:00");
        }

        /// <summary>
        /// Turns a list table back into column text. The rows are read through a DataView sorted on
        /// the value column, and their values are joined with commas. A null table, or a table with
        /// no rows, gives an empty string. The saved order follows the sort, not the rows' order in
        /// the table; for a numeric value column, rows 20 then 5 save as "5,20".
        /// </summary>
        private string ConvertString(DataTable dtWork)
        {
            string ret = string.Empty;

            if (dtWork == null)
            {
                return ret;
            }
            
            DataView dv = new DataView(dtWork);
            dv.Sort = DataBinding.ListColumns.ValueMember.ToString();

            foreach (DataRowView wRow in dv)
            {
                ret += wRow.Row[DataBinding.ListColumns.ValueMember.ToString()];
                ret += ",";
            }

            // Removes the single trailing comma left by the loop; this step is skipped when no
            // rows were appended.
            if (ret.Length > 0)
            {
                ret = ret.Substring(0, ret.Length - 1);
            }

            return ret;
        }

        /// <summary>
        /// Normalizes the row before saving, starting with the base preparation. The three
        /// radio-group strings are then trimmed at both ends of the characters in
        /// XsdAccess.WhiteSpaceCollapse. They go through their setters, so each column changes only
        /// when isDifference reports a change.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            this.ExecutionInterval = this.ExecutionInterval.Trim(XsdAccess.WhiteSpaceCollapse);
            this.ReceiveServer = this.ReceiveServer.Trim(XsdAccess.WhiteSpaceCollapse);
            this.ErrorSettings = this.ErrorSettings.Trim(XsdAccess.WhiteSpaceCollapse);
            // A DBNull comment reads as an empty string through ToString, so this branch also
            // covers DBNull; it stores an empty string through the setter.
            if (string.IsNullOrEmpty(this.Comment))
            {
                this.Comment = string.Empty;
            }

            DataRow row = baseData.Tables[0].Rows[0];
            
            string ret = string.Empty;

            // Each cached list is written back only if its getter has run. A list that was never
            // loaded keeps the text already in its column instead of being cleared.
            if (_ExecutionDay != null)
            {
                row[(int)SchedulerSettingMaster2.Columns.ExecutionDay] = ConvertString(_ExecutionDay);
            }

            if (_SpecifiedDate!=null)
            {
                row[(int)SchedulerSettingMaster2.Columns.SpecifiedDate] = ConvertString(_SpecifiedDate);
            }
            
            // Guarded like the other lists, so an unloaded run-time list keeps its stored value.
            if (_ExecutionTime != null)
            {
                row[(int)SchedulerSettingMaster2.Columns.ExecutionTime] = ConvertString(_ExecutionTime);
            }
        }

        /// <summary>
        /// Runs Prepare and then stamps the last execution time with DateTime.Now, which is local
        /// time. Prepare's writes therefore happen before the timestamp, and callers need not call
        /// Prepare themselves.
        /// </summary>
        public void Commit()
        {
            DataRow row = baseData.Tables[0].Rows[0];

            string ret = string.Empty;
            
            Prepare();

            row[(int)SchedulerSettingMaster2.Columns.LastExecutionTime] = System.DateTime.Now;
        }

        /// <summary>
        /// Resets the last execution time to the INIT_DATETIME set by the constructors. Unlike the
        /// other members, it checks the row count first and does nothing when the table is empty.
        /// </summary>
        public void Initialize()
        {
            if (this.baseData.Tables[0].Rows.Count > 0)
            {
                DataRow row = baseData.Tables[0].Rows[0];

                string ret = string.Empty;

                row[(int)SchedulerSettingMaster2.Columns.LastExecutionTime] = this.INIT_DATETIME;
            }
            
        }
    }
}
