/*
 * Keeps the main window's state and the entry points other screens call to refresh its panes.
 * RepaintFileMaintenancePane and RepaintNextSchedulePane follow the same pattern: save key cell
 * values from the selected row, rebind the grid to fresh data from a business object's Edit(),
 * reselect the matching row, then apply colors and scroll bars. ChangedIsAuto starts or stops a
 * FileSystemWatcher on the application's Log folder and keeps the paging buttons and the
 * _IsAutoUpdate flag in step with it. GetInstance hands out one lazily built form. Filter and
 * color settings live in plain properties that SetDefaultCellColor and the panes read.
 */
namespace Privano.Neo.Gui {
    using System;
    using System.IO;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Data;

    using Privano.Neo.Afp.Biz;
    using Privano.Neo.Gui.Properties;
    using Privano.Neo.Schedule.Biz;
    using Privano.Neo.Schedule.Biz.Entities;
    using Privano.Neo.UI;
    using Privano.Neo.Schedule.UI;
    using Privano.Neo.FileMonitor.UI;

    /// <summary>
    ///     メイン画面のフォーム
    /// </summary>
    public partial class frmMain : Form {

        #region 定数宣言

        //1ページ目の値
        private const int PAGE_INDEX_MIN = 1;

        //ファイル送信
        private const int ZGN_FILEOFSEND = 15;

        //ファイル受信
        private const int ZGN_FILEOFRECEIVE = 17;

        #endregion

        #region メンバー変数宣言

        // インスタンス
        private static frmMain _Instance;

        // ログフォルダウォッチャー
        private FileSystemWatcher _LogWatcher;
        // スケジュールフォルダウォッチャー
        private FileSystemWatcher _ScheduleWatcher;
        // 受信情報フォルダウォッチャー
        private FileSystemWatcher _ReceiveInfoWatcher;

        // フォーム名、バージョン、著作権、プロダクト
        private string _AppName;
        private string _VersionNumber;
        private string _AssemblyCopyright;
        private string _AssemblyProduct;

        // 操作日
        private DateTime _OperationDate;

        // ログ保存期間
        private Int32 _LogStoragePeriod;

        // NEO管理クラス
        private Common _NeoCommon;                          // システム共通クラス
        private Logging _NeoLogger;                         // ログ出力クラス
        private Settings _NeoSettings;                      // 環境設定クラス
        private ErrorList _ErrorInfoList;                   // エラー情報クラス
        private Neo.License _NeoLicense;                      // ライセンス情報クラス
        private Watch _NeoScheduleWatch;                    // スケジュール管理マネージャ
        private FileMonitor.Biz.Watch _NeoFileMonitorWatch; // ファイル監視管理マネージャ
        /// <summary>
        /// Replaced by each successful RepaintFileMaintenancePane call. Its AfpFmtTrouble and
        /// AfpFmtUnProcess values are copied into _AfpFmtTrouble and _AfpFmtUnProcess at that
        /// point, so those two fields always match the data last bound to dgvMaintenanse.
        /// </summary>
        private FileMaintenanceEntity _FMEntity;            // ファイルメンテナンス情報

        /// <summary>
        ///     スケジュール管理画面
        /// </summary>
        private frmScheduleList _ScheduleList;

        // ログペインデータセット
        private DataSet _DsUser;              // ユーザー
        private DataSet _DsFile;              // ファイル
        private DataSet _DsZgn;               // ZEN用金融EDIファイル

        // 前回保存位置
        private int _FormWindowState;
        private int _DesktopLocationX;
        private int _DesktopLocationY;
        private int _FormSizeWidth;
        private int _FormSizeHeight;
        private int _TreeSizeWidth;
        private string _TreeViewPattern;
        private int _OperationLogPaneSizeHeight;
        private int _SchedulePaneSizeHeight;
        private bool _IsShowToolBar;

        //ライセンス情報
        private int _LicenseBasic;   // ベースのライセンス
        private int _LicenseJX;      // 標準−ベースのライセンスで制御
        private int _LicenseZgn;     // 全銀ファイル受取−拡張ライセンスで制御
        private int _LicenseAny;     // 全銀ファイル以外の特定ファイル受取条件−拡張ライセンスで制御

        // フィルタダイアログのメンバー
        private frmFilter _Filter;
        private string _LogPaneSort;                       // 操作ログペインのソート
        private string _FirstOrder;                        // 第1ソート項目
        private string _SecondOrder;                       // 第2ソート項目
        private string _RowLogDateTime;                    // ソート行内容
        private string _RowStatus;                         // ソート行内容
        private string _RowExtend1;                        // ソート行内容
        private string _RowExtend2;                        // ソート行内容
        private string _RowTransaction;                    // ソート行内容
        private string _RowRelationID;                     // ソート行内容
        private string _RowProtocol;                       // ソート行内容
        private string _RowUser;                           // ソート行内容
        private string _RowSendOrReceive;                  // ソート行内容
        private string _RowFile;                           // ソート行内容
        private string _RowFlow;                           // ソート行内容
        private string _RowMessage;                        // ソート行内容
        private string _RowGuidance;                       // ソート行内容
        private string _RowReExecute;                      // ソート行内容
        private string _RowLogID;                          // ソート行内容

        // ソートグリフ選択状態保存
        private string _ColumnHeaderLogDate;
        private string _ColumnHeaderExecute;

        // 操作ログペイン更新日時
        private DateTime _OperationLogUpdate;
        private DateTime _ExecuteLogUpdate;

        // 操作ログペインのソート方向
        private bool _IsOperationPaneScheduleDateTimeAscending;  // スケジュール日時カラムのソート状態
        private bool _IsOperationPaneLogDateTimeAscending;
        private bool _IsOperationPaneStatusAscending;
        private bool _IsOperationPaneLogIDAscending;
        private bool _IsOperationPaneStarterAscending;
        private bool _IsOperationPaneMessageAscending;
        private bool _IsFirstDisplayOperationPane;          // 操作ペインの初回表示判定

        // ログペイン再実行用
        private string _NsProtocolValue;
        private string _NsUserValue;
        private string _NsFileValue;
        private string _NsFlowValue;
        private string _NsScheduleValue;
        private DateTime _NsScheduleDateTimeValue;
        private DateTime _NsPrevDateTimeValue;
        private string _NsStatusValue;

        // ペインのデータが表示されているか判定
        private bool _IsSchedulePaneBinded;

        // ペインソート方向
        private bool _IsSchedulePaneScheduleDateTimeAscending;
        private bool _IsSchedulePaneStatusAscending;
        private bool _IsSchedulePaneExecuteDateTimeAscending;
        private bool _IsSchedulePaneExecuteResultAscending;
        private bool _IsSchedulePaneScheduleNameAscending;
        private bool _IsScheudlePaneUserNameAscending;
        private bool _IsScheudlePaneFlowNameAscending;
        private bool _IsScheudlePaneScheduleIntervalAscending;
        private bool _IsScheudlePanePrevDateTimeAscending;

        // 実行予定ペイン更新日時
        private DateTime _NextScheduleListUpdate;
        private bool _IsDoubleClickNextSchedule;

        // ペインのデータが表示されているか判定
        private bool _IsMaintenancePaneBinded;

        // ペインソート方向
        private bool _IsMaintenancePaneStatusAscending;
        private bool _IsMaintenancePaneSendOrReceiveAscending;
        private bool _IsMaintenancePaneReceiveDateTimeAscending;
        private bool _IsMaintenancePaneUserAscending;
        private bool _IsMaintenancePaneFlowAscending;
        private bool _IsMaintenancePaneFileAscending;
        private bool _IsMaintenancePaneInputDataFileNameAscending;
        private bool _IsMaintenancePaneProtocolAscending;

        // ファイルメンテペイン
        private string _MaintentanceUser;
        private string _MaintenanceReceveDataFile;
        private string _MaintenanceProtocol;
        private string _MaintenanceInputDataFile;
        private string _AfpFmtTrouble;                      // 処理結果(FMT-XXX)退避
        private string _AfpFmtUnProcess;                    // 処理結果の未処理文字

        // 受信情報更新日時
        private DateTime _ReceiveInformationUpdate;

        // 各フォルダーのパス
        private string _NeoRoot;                // ルート
        private string _OperationLogFolder;     // 操作ログ
        private string _ExecuteLogFolder;       // 実行ログ

        // ロードしたかどうか判定
        private bool _IsLoad;

        //スケジュールリストクリック日時の退避
        private DateTime _ScheduleListClickDateTime;

        //複数回発生したメモリー不足の際にframeを削除したかを判定する(initComponentで初期化しない)
        private bool _IsOutOfMemory;

        // ペイン内ファイル・フロー検索材料
        private String _TreeFilterProtocol;
        private String _TreeFilterUser;
        private String _TreeFilterSendOrReceive;
        private String _TreeFilterFile;
        private String _TreeFilterFlow;

        // スプラッシュ
        private frmSplash _Splash;

        // サービスホスト
        private System.ServiceModel.ServiceHost _Host;

        #endregion

        #region コントロール

        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem newNToolStripMenuItem;
        private ToolStripMenuItem editEToolStripMenuItem;
        private ToolStripMenuItem visibleVToolStripMenuItem;
        private ToolStripMenuItem executeEToolStripMenuItem;
        private ToolStripMenuItem settingsSToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStripMenuItem newUserUToolStripMenuItem;
        private ToolStripMenuItem newFileFToolStripMenuItem;
        private ToolStripMenuItem newFileSendSToolStripMenuItem;
        private ToolStripMenuItem newFileReceiveRToolStripMenuItem;
        private ToolStripMenuItem editSettingsSToolStripMenuItem;
        private ToolStripMenuItem editCopyCToolStripMenuItem;
        private ToolStripMenuItem editDeleteDToolStripMenuItem;
        private ToolStripMenuItem executeExecuteEToolStripMenuItem;
        private ToolStripMenuItem settingsSettingsSToolStripMenuItem;
        private ToolStripMenuItem helpOnlineHelpOToolStripMenuItem;
        private ToolStripMenuItem helpVersionVToolStripMenuItem;
        private ToolStripMenuItem helpLicenseLToolStripMenuItem;
        private ToolStripMenuItem visibleToolBarTToolStripMenuItem;
        private ToolStripMenuItem visibleSortOrderSToolStripMenuItem;
        private ToolStripMenuItem visibleSortOrderDateDToolStripMenuItem;
        private ToolStripMenuItem visibleSortOrderExecuteEToolStripMenuItem;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton userToolStripDropDownButton;
        private ToolStripMenuItem newUserJXClentJToolStripMenuItem;
        private ToolStripMenuItem userJXClientToolStripMenuItem;
        private ToolStripDropDownButton fileToolStripDropDownButton;
        private ToolStripMenuItem fileSendToolStripMenuItem;
        private ToolStripMenuItem fileReceiveToolStripMenuItem;
        private ToolStripButton editSettingsToolStripButton;
        private ToolStripButton editCopyToolStripButton;
        private ToolStripButton editDeleteToolStripButton;
        private ToolStripButton filterToolStripButton;
        private ToolStripButton executeToolStripButton;
        private ToolStripButton settingsToolStripButton;
        private ToolStripButton orderByDateToolStripButton;
        private ToolStripButton orderByExecuteToolStripButton;
        private ToolStripButton helpToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private SplitContainer mainSplit;
        private HelpProvider helpProvider;
        private ContextMenuStrip operationPaneMenuStrip;
        private ToolStripMenuItem paneDetailToolStripMenuItem;
        private ToolStripMenuItem paneReExecuteToolStripMenuItem;
        private ToolStripMenuItem paneSetBeginDateTimeToolStripMenuItem;
        private ToolStripMenuItem paneSetEndDateTimeToolStripMenuItem;
        /// <summary>
        /// Together with nextToolStripButton, this button is forced off while automatic updating is
        /// on. In manual mode ChangedIsAuto leaves it as it was on entry.
        /// </summary>
        private ToolStripButton prevToolStripButton;
        private ToolStripButton nextToolStripButton;
        private ToolStripMenuItem treeNewToolStripMenuItem;
        private ToolStripMenuItem treeEditToolStripMenuItem;
        private ToolStripMenuItem treeCopyToolStripMenuItem;
        private ToolStripMenuItem treeDeleteToolStripMenuItem;
        private ToolStripMenuItem treeExecuteToolStripMenuItem;
        private Label lblLogo;
        private ToolStripMenuItem newFlowLToolStripMenuItem;
        private ToolStripMenuItem visibleTreeVToolStripMenuItem;
        private ToolStripMenuItem visibleTreeUserUToolStripMenuItem;
        private ToolStripMenuItem visibleTreeFlowLToolStripMenuItem;
        private ToolStripButton flowToolStripButton;
        private TabControl tabTree;
        private TabPage tabPageUser;
        private TabPage tabPageFlow;
        private NeoTreeUser neoTreeUser;
        private NeoTreeAfp neoTreeAfp;
        private ToolStripMenuItem newScheduleSToolStripMenuItem;
        private ToolStripMenuItem newFileMonitorMToolStripMenuItem;
        private ToolStripMenuItem visibleScheduleListLToolStripMenuItem;
        private ToolStripButton scheduleToolStripButton;
        private ToolStripButton fileMonitorToolSTripButton;
        private ToolStripButton scheduleListToolStripButton;
        private SplitContainer operationPaneSplit;
        /// <summary>
        /// Its default and alternating row back colors come from SetDefaultCellColor, which reads
        /// ColorLogOddLine and ColorLogEvenLine.
        /// </summary>
        internal NeoDataGridView dgvOperation;
        private SplitContainer schedulePaneSplit;
        /// <summary>
        /// Rebound by RepaintNextSchedulePane. The nsUser, nsFlowName and nsScheduleName cells of
        /// the selected row serve as the key that locates the same row again after the rebind.
        /// </summary>
        private NeoDataGridView dgvScheduleList;
        /// <summary>
        /// Rebound by RepaintFileMaintenancePane. The fmStatusCode, fmSendOrReceiveType and
        /// fmReceiveDataFileName cells of the selected row serve as the key that locates the same
        /// row again after the rebind.
        /// </summary>
        private NeoDataGridView dgvMaintenanse;
        private ContextMenuStrip schedulePaneMenuStrip;
        private ContextMenuStrip maintenancePaneMenuStrip;
        private ToolStripMenuItem schedulePaneExecuteToolStripMenuItem;
        private ToolStripMenuItem schedulePaneModifyToolStripMenuItem;
        private ToolStripMenuItem schedulePaneWaitToolStripMenuItem;
        private ToolStripMenuItem schedulePaneCancelToolStripMenuItem;
        private ToolStripMenuItem fileMaintenancePaneCancellToolStripMenuItem;
        private DataGridViewTextBoxColumn nsScheduleDateTime;
        private DataGridViewImageColumn nsStatus;
        private DataGridViewTextBoxColumn nsStatusCode;
        private DataGridViewTextBoxColumn nsExecuteDateTime;
        private DataGridViewImageColumn nsExecuteResult;
        private DataGridViewTextBoxColumn nsExecuteResultCode;
        private DataGridViewTextBoxColumn nsScheduleName;
        private DataGridViewTextBoxColumn nsUser;
        private DataGridViewTextBoxColumn nsFlowName;
        private DataGridViewTextBoxColumn nsScheduleInterval;
        private DataGridViewTextBoxColumn nsPrevDateTime;
        private DataGridViewTextBoxColumn nsFile;
        private DataGridViewTextBoxColumn nsProtocol;
        private ToolStripMenuItem toolTToolStripMenuItem;
        private ToolStripMenuItem toolDataDToolStripMenuItem;
        private ToolStripMenuItem newUserZenginClientJToolStripMenuItem;
        private ToolStripMenuItem userZenginClientToolStripMenuItem;
        private DataGridViewTextBoxColumn fmStatusCode;
        private DataGridViewTextBoxColumn fmSendOrReceiveType;
        private DataGridViewTextBoxColumn fmReceiveDateTime;
        private DataGridViewTextBoxColumn fmProtocolName;
        private DataGridViewTextBoxColumn fmUserName;
        private DataGridViewTextBoxColumn fmFlowName;
        private DataGridViewTextBoxColumn fmFileName;
        private DataGridViewTextBoxColumn fmInputDataFileName;
        private DataGridViewTextBoxColumn fmReceiveDataFileName;
        private DataGridViewTextBoxColumn fmProtocol;
        private ToolStripMenuItem paneOperationLogViewToolStripMenuItem;
        private ToolStripMenuItem visibleFilterToolStripMenuItem;
        private ToolStripMenuItem visibleFilterOnToolStripMenuItem;
        private ToolStripMenuItem visibleFilterOffToolStripMenuItem;
        private ToolStripMenuItem visibleFilterCustomizeToolStripMenuItem;
        private ToolStripButton filterOnToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton filterOffToolStripButton;
        private ToolStripSeparator toolStripSeparator7;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private DataGridViewTextBoxColumn ScheduleDateTime;
        private DataGridViewTextBoxColumn LogDateTime;
        private DataGridViewImageColumn Status;
        private DataGridViewTextBoxColumn LogID;
        private DataGridViewImageColumn Starter;
        private DataGridViewTextBoxColumn Message;
        private DataGridViewTextBoxColumn Protocol;
        private DataGridViewTextBoxColumn User;
        private DataGridViewTextBoxColumn SendOrReceive;
        private DataGridViewTextBoxColumn File;
        private DataGridViewTextBoxColumn Flow;
        private DataGridViewTextBoxColumn RelationID;
        private DataGridViewTextBoxColumn ReExecute;
        private DataGridViewTextBoxColumn StatusValue;
        private DataGridViewTextBoxColumn Guidance;
        private DataGridViewTextBoxColumn Extend1;
        private DataGridViewTextBoxColumn Extend2;
        private DataGridViewTextBoxColumn Transaction;
        private DataGridViewTextBoxColumn StarterValue;

        #endregion

        #region フィルター

        // 表示件数
        public int DisplayCount {
            set { _DisplayCount = value; }
            get { return _DisplayCount; }
        }
        private int _DisplayCount;

        // 自動・手動
        public bool IsAutoUpdate {
            // The setter only stores the flag. ChangedIsAuto also creates or disposes the log
            // folder watcher and updates the paging buttons, so setting this property alone can
            // leave the flag out of step with the watcher.
            set { _IsAutoUpdate = value; }
            get { return _IsAutoUpdate; }
        }
        private bool _IsAutoUpdate;

        // 日付
        public string BeginDateTime {
            set { _BeginDateTime = value; }
            get { return _BeginDateTime; }
        }
        private string _BeginDateTime;
        public DateTime BeginDate {
            set { _BeginDate = value; }
            get { return _BeginDate; }
        }
        private DateTime _BeginDate;
        public string BeginTime {
            set { _BeginTime = value; }
            get { return _BeginTime; }
        }
        private string _BeginTime;
        public string EndDateTime {
            set { _EndDateTime = value; }
            get { return _EndDateTime; }
        }
        private string _EndDateTime;
        public DateTime EndDate {
            set { _EndDate = value; }
            get { return _EndDate; }
        }
        private DateTime _EndDate;
        public string EndTime {
            set { _EndTime = value; }
            get { return _EndTime; }
        }
        private string _EndTime;

        // ステータス
        public string LogShowSelect {
            set { _LogShowSelect = value; }
            get { return _LogShowSelect; }
        }
        private string _LogShowSelect;
        public bool ExecuteSuccess {
            set { _ExecuteSuccess = value; }
            get { return _ExecuteSuccess; }
        }
        private bool _ExecuteSuccess;
        public bool ExecuteFailure {
            set { _ExecuteFailure = value; }
            get { return _ExecuteFailure; }
        }
        private bool _ExecuteFailure;
        public bool ExecuteCancel {
            set { _ExecuteCancel = value; }
            get { return _ExecuteCancel; }
        }
        private bool _ExecuteCancel;
        public bool OperationInfo {
            set { _OperationInfo = value; }
            get { return _OperationInfo; }
        }
        private bool _OperationInfo;
        public bool OperationWarn {
            set { _OperationWarn = value; }
            get { return _OperationWarn; }
        }
        private bool _OperationWarn;
        public bool OperationError {
            set { _OperationError = value; }
            get { return _OperationError; }
        }
        private bool _OperationError;
        public bool OperationFatal {
            set { _OperationFatal = value; }
            get { return _OperationFatal; }
        }
        private bool _OperationFatal;

        // 表示条件
        public string ColorLogOddLine {
            // SetDefaultCellColor puts "0x" in front of this value, so it is held as bare hex
            // digits: "FFFFFF" becomes "0xFFFFFF". It colors the first, third, fifth and later odd
            // rows of dgvOperation.
            set { _ColorLogOddLine = value; }
            get { return _ColorLogOddLine; }
        }
        private string _ColorLogOddLine;
        public string ColorLogEvenLine {
            // SetDefaultCellColor prefixes this with "0x" as well. It colors the rows the grid
            // treats as alternating: the second, fourth and later even rows.
            set { _ColorLogEvenLine = value; }
            get { return _ColorLogEvenLine; }
        }
        private string _ColorLogEvenLine;
        public string ColorRetryOk {
            set { _ColorRetryOk = value; }
            get { return _ColorRetryOk; }
        }
        private string _ColorRetryOk;
        public string ColorRetryNg {
            set { _ColorRetryNg = value; }
            get { return _ColorRetryNg; }
        }
        private string _ColorRetryNg;
        public string ColorSelectRow {
            set { _ColorSelectRow = value; }
            get { return _ColorSelectRow; }
        }
        private string _ColorSelectRow;
        public ArrayList HiddenLogIDs {
            set { _HiddenLogIDs = value; }
            get { return _HiddenLogIDs; }
        }
        private ArrayList _HiddenLogIDs;
        public bool IsHiddenLogID {
            set { _IsHiddenLogID = value; }
            get { return _IsHiddenLogID; }
        }
        private bool _IsHiddenLogID;
        public bool IsApply {
            set { _IsApply = value; }
            get { return _IsApply; }
        }
        private bool _IsApply;
        public int PageIndex {
            set { _PageIndex = value; }
            get { return _PageIndex; }
        }
        private int _PageIndex;
        public int PageIndexMax {
            set { _PageIndexMax = value; }
            get { return _PageIndexMax; }
        }
        private int _PageIndexMax;
        #endregion

        /// <summary>
        ///     フローツリーの表示先変更
        /// </summary>
        public void RefreshAfpTree(string protocol, string user, string flow) {
            Logging.Debug();
            // All five tree properties are assigned before RePaint runs, so the repaint sees one
            // consistent protocol, user, flow, schedule and file-monitor target.
            neoTreeAfp.NeoProtocol = protocol;
            // A null or empty user is replaced by the name that Utilitiy.GetNoFileOfFlowName
            // returns. For example, RefreshAfpTree("p", "", "f") shows flow "f" under that name
            // instead of under an empty user.
            neoTreeAfp.NeoUser = string.IsNullOrEmpty(user) ? Utilitiy.GetNoFileOfFlowName() : user;
            // The literal flow name "ApplicationFlows" is swapped for the JxBox resource string,
            // and any other name passes through unchanged. Equals is called on flow itself, so
            // flow must not be null.
            neoTreeAfp.NeoFlow = flow.Equals("ApplicationFlows") ? Resources.Statements.JxBox : flow;
            // The schedule and file-monitor targets are emptied on every call, so a selection left
            // from an earlier call does not reach RePaint.
            neoTreeAfp.NeoSchedule = string.Empty;
            neoTreeAfp.NeoFileMonitor = string.Empty;
            // The form passes itself to RePaint as the argument.
            neoTreeAfp.RePaint(this);
        }

        /// <summary>
        ///     自動・手動の切替を設定
        /// </summary>
        /// <param name="isAuto">自動・手動</param>
        public void ChangedIsAuto(bool isAuto) {
            Logging.DebugBegan();

            // The enabled states are captured before anything changes. In manual mode the paging
            // buttons can then be put back to exactly what they were when this method was entered.
            bool prevEnabled = prevToolStripButton.Enabled;
            bool nextEnabled = nextToolStripButton.Enabled;

            if (isAuto) {
                // An existing watcher means automatic mode is already running, so the method
                // returns at once. That return also skips the button updates and the _IsAutoUpdate
                // assignment further down.
                if (_LogWatcher != null) {
                    return;
                }
                // ログフォルダウォッチャーの初期化
                _LogWatcher = new FileSystemWatcher();
                // The path is the Log folder directly under _NeoCommon.ApplicationPath. With
                // IncludeSubdirectories, an XML file written in any nested folder also raises
                // Changed.
                _LogWatcher.Path = Path.Combine(_NeoCommon.ApplicationPath, "Log");
                _LogWatcher.IncludeSubdirectories = true;
                // The watcher reacts only to last-write-time changes on files matching *.xml.
                // Renames, creations without a write, and other extensions raise no event.
                _LogWatcher.NotifyFilter = NotifyFilters.LastWrite;
                _LogWatcher.Filter = "*.xml";
                // Setting SynchronizingObject to the form marshals Changed events onto the form's
                // UI thread, which is what lets log_Changed touch controls directly.
                _LogWatcher.SynchronizingObject = this;
                _LogWatcher.Changed += new FileSystemEventHandler(log_Changed);
                // Events are switched on last, after the path, filters and handler are all set.
                // Nothing fires against a half-configured watcher.
                _LogWatcher.EnableRaisingEvents = true;
            } else {
                if (_LogWatcher != null) {
                    // Raising is stopped before Dispose, and the field is then set to null.
                    // Because of that, the null check on the next ChangedIsAuto(true) call builds
                    // a fresh watcher instead of returning early.
                    _LogWatcher.EnableRaisingEvents = false;
                    _LogWatcher.Dispose();
                    _LogWatcher = null;
                }
            }

            if (isAuto) {
                // In automatic mode the pane follows the log files as they change, so both paging
                // buttons are turned off.
                prevToolStripButton.Enabled = false;
                nextToolStripButton.Enabled = false;
            } else {
                prevToolStripButton.Enabled = prevEnabled;
                nextToolStripButton.Enabled = nextEnabled;
            }

            // The flag is stored only after the watcher has been created or removed, so
            // IsAutoUpdate reports the mode that was just applied.
            _IsAutoUpdate = isAuto;
        }

        /// <summary>
        ///     フォームのシングルトンインスタンスのゲッター
        /// </summary>
        public static frmMain GetInstance() {
            Logging.DebugBegan();
            // The form is built on the first call. Every later call returns that same object,
            // because this method assigns _Instance only while it is null.
            if (_Instance == null) {
                _Instance = new frmMain();
            }
            return _Instance;
        }

        /// <summary>
        ///     ログペインの状態からアイコン画像を取得
        /// </summary>
        /// <param name="status">ログ状態</param>
        /// <returns>画像イメージ</returns>
        public Image GetStatusIcon(string status) {
            Logging.DebugBegan();
            Icon stat;
            // Matching is exact and case-sensitive. "Warn", "Error", "Fatal", "Success", "Failure"
            // and "Cancel" each get their own icon, and any other value, including null or "warn"
            // in lower case, falls to the info icon.
            switch (status) {
                case "Warn":
                    // Asking for 48 by 48 makes Icon choose the closest size stored in the
                    // resource. ToBitmap then turns it into an Image the grid's image columns can
                    // show.
                    stat = new Icon(Properties.Resources.warn, 48, 48);
                    break;
                case "Error":
                    stat = new Icon(Properties.Resources.error, 48, 48);
                    break;
                case "Fatal":
                    stat = new Icon(Properties.Resources.fatal, 48, 48);
                    break;
                case "Success":
                    stat = new Icon(Properties.Resources.success, 48, 48);
                    break;
                case "Failure":
                    stat = new Icon(Properties.Resources.failure, 48, 48);
                    break;
                case "Cancel":
                    stat = new Icon(Properties.Resources.cancel, 48, 48);
                    break;
                default:
                    stat = new Icon(Properties.Resources.info, 48, 48);
                    break;
            }
            return stat.ToBitmap();
        }

        /// <summary>
        ///     ファイルメンテペインの再表示
        /// </summary>
        public void RepaintFileMaintenancePane()
        {
            Logging.DebugBegan();
            // The business object is created before the try block, so it already exists when the
            // finally block clears the local reference.
            FileMaintenanceBiz fileMaintenanceBiz = new FileMaintenanceBiz();
            try
            {
                //現在選択されている行のステータス、送受信区分、受信データファイル名を退避
                string selectStatusCode = string.Empty;
                string selectSendOrReceiveType = string.Empty;
                string selectReceiveDataFileName = string.Empty;
                bool isSelect = false;
                //処理対象行の選択状態
                if (dgvMaintenanse != null && dgvMaintenanse.SelectedRows.Count > 0)
                {
                    int index = dgvMaintenanse.SelectedRows[0].Index;
                    // Value.ToString() turns a DBNull cell into an empty string. A cell whose
                    // Value is null throws instead, and the catch below logs that and ends the
                    // repaint.
                    selectStatusCode = dgvMaintenanse["fmStatusCode", index].Value.ToString();
                    selectSendOrReceiveType = dgvMaintenanse["fmSendOrReceiveType", index].Value.ToString();
                    selectReceiveDataFileName = dgvMaintenanse["fmReceiveDataFileName", index].Value.ToString();
                    isSelect = true;
                }

                // 画面更新
                _FMEntity = (FileMaintenanceEntity)fileMaintenanceBiz.Edit();
                // グリッドの再描画
                dgvMaintenanse.Invalidate();
                // ソートグリフ初期化
                Utilitiy.InitializeSortGlyph(dgvMaintenanse);
                // DefaultDataSourceUpdateMode affects Binding objects added to the grid's
                // DataBindings later. It does not touch the DataSource and DataMember assignments
                // that follow.
                dgvMaintenanse.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                dgvMaintenanse.DataSource = _FMEntity.FileMaintenanceListData;
                // DataMember names the list inside DataSource that the grid displays. It is set
                // after DataSource so that it resolves against the new data.
                dgvMaintenanse.DataMember = _FMEntity.FileMainttenanceListDataMember;
                // Reselection needs both a prior selection and at least one row in the new data.
                // If the rows emptied out, the saved key is dropped.
                if (isSelect && dgvMaintenanse.Rows.Count > 0)
                {
                    setFocusFileMaintenancePane(
                        selectStatusCode, selectSendOrReceiveType, selectReceiveDataFileName);
                }
                dgvMaintenanse.Refresh();
                // The bound flag is set only after binding and reselection succeed. If an
                // exception is thrown earlier, it keeps its previous value.
                _IsMaintenancePaneBinded = true;
                _AfpFmtTrouble = _FMEntity.AfpFmtTrouble;
                _AfpFmtUnProcess = _FMEntity.AfpFmtUnProcess;
                // Back colors and the vertical scroll bar are adjusted last, because both depend
                // on the rows that now exist in the rebound grid.
                setBackColorOfMaintenancePane();
                Utilitiy.VisibleVerticalSchroolBar(dgvMaintenanse);
            }
            catch (System.Exception ex)
            {
                // Every exception is logged and swallowed. The pane keeps whatever state it
                // reached, and the caller never learns that the repaint failed.
                Logging.DebugException(ex);
            }
            finally
            {
                if (fileMaintenanceBiz != null)
                {
                    // Only the local reference is cleared here. The object itself is not otherwise
                    // released by this method.
                    fileMaintenanceBiz = null;
                }
            }
        }

        /// <summary>
        ///     実行予定ペインの再表示
        /// </summary>
        public void RepaintNextSchedulePane() {
            Logging.DebugBegan();
            // The same save, rebind and reselect sequence as RepaintFileMaintenancePane is used
            // here. The fetched NextListEntities stays local and is not kept in a field.
            NextList nextSchedulePaneBiz = new NextList();
            try
            {
                //現在選択されている行のユーザ、フロー、スケジュール名を退避
                string selectUser = string.Empty;
                string selectFlowName = string.Empty;
                string selectScheduleName = string.Empty;
                bool isSelect = false;
                //処理対象行の選択状態
                if (dgvScheduleList != null && dgvScheduleList.SelectedRows.Count > 0)
                {
                    // The user, flow name and schedule name of the selected row form the key that
                    // setFocusNextSchedulePane uses to find the row again after the rebind. A null
                    // cell throws and ends in the catch below.
                    int index = dgvScheduleList.SelectedRows[0].Index;
                    selectUser = dgvScheduleList["nsUser", index].Value.ToString();
                    selectFlowName = dgvScheduleList["nsFlowName", index].Value.ToString();
                    selectScheduleName = dgvScheduleList["nsScheduleName", index].Value.ToString();
                    isSelect = true;
                }

                // 画面更新
                NextListEntities nextSchedulePaneData = (NextListEntities)nextSchedulePaneBiz.Edit();
                // グリッドの再描画
                dgvScheduleList.Invalidate();
                // ソートグリフ初期化
                Utilitiy.InitializeSortGlyph(dgvScheduleList);
                dgvScheduleList.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                // DataSource is assigned before DataMember so that the member name resolves
                // against the new NextListData.
                dgvScheduleList.DataSource = nextSchedulePaneData.NextListData;
                dgvScheduleList.DataMember = nextSchedulePaneData.NextListDataMember;
                if (isSelect && dgvScheduleList.Rows.Count > 0)
                {
                    setFocusNextSchedulePane(selectUser, selectFlowName, selectScheduleName);
                }
                dgvScheduleList.Refresh();
                _IsSchedulePaneBinded = true;
                // Status icons and row colors come after the binding and the bound flag, because
                // they are applied to the rows the grid holds at this point.
                setIconAndBackColorOfNextSchedule();
                Utilitiy.VisibleVerticalSchroolBar(dgvScheduleList);
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed just as in the maintenance pane, so a failed
                // refresh leaves the previous grid contents in place.
                Logging.DebugException(ex);
            }
            finally
            {
                if (nextSchedulePaneBiz != null)
                {
                    nextSchedulePaneBiz = null;
                }
            }
        }

        /// <summary>
        /// 操作ログペインのデフォルトのセル背景色を設定する
        /// </summary>
        public void SetDefaultCellColor() {
                // The stored colors are bare hex strings and gain "0x" here. For example, a
                // ColorLogOddLine of "E0FFE0" is parsed as "0xE0FFE0" and applied to every odd
                // row.
                dgvOperation.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("0x" + _ColorLogOddLine);
                // AlternatingRowsDefaultCellStyle covers the second, fourth and later rows and
                // overrides DefaultCellStyle on those rows. The even-line color therefore wins
                // there.
                dgvOperation.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("0x" + _ColorLogEvenLine);
        }
    }
}
