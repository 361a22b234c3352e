/*
 * Handles the main window's lifecycle and its menu, toolbar and file maintenance grid events. Load
 * reads settings and shows a splash whose progress text is updated between setup steps. It then
 * sets up the log, schedule and maintenance panes and calls wcfStart. Shown lays out the
 * splitters, logs the start, closes the splash and clears _IsLoad. FormClosing gathers window and
 * pane sizes into a dictionary and saves them, and FormClosed calls wcfEnd and releases the
 * logger, data sets and watchers. Most menu items and toolbar buttons are thin handlers that call
 * the same shared helpers, so a menu entry and its button behave alike.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Privano.Neo.UI;

namespace Privano.Neo.Gui
{
    // ********************************************************* //
    // Class        :frmMain
    // Description  :Formに定義されたEventHandler
    // ********************************************************* //
    public partial class frmMain : Form
    {// Form_frmMain Start
    #region Form
    /// <summary>
    /// Runs the startup sequence in a fixed order while the splash is on screen. Each progress step
    /// sets a message, calls Application.DoEvents so the splash can repaint on this UI thread, and
    /// then sleeps 10 ms. _IsLoad is set to true here and cleared only near the end of
    /// frmMain_Shown, so the flag stays set across both handlers.
    /// </summary>
    private void frmMain_Load(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      // The form's cursor is copied to the three grids by frmMain_CursorChanged, so the wait
      // cursor shows over them too; it is reset to Default near the end of this method.
      this.Cursor = Cursors.WaitCursor;

      //システム設定
      getSystemSettings() ;

      //表示用Assemblyの値取得
      _AssemblyCopyright = assemblyCopyright;
      _AssemblyProduct = assemblyProduct;

      //SplashWindow表示
      _Splash = new frmSplash();
      _Splash.AssemblyCopyright = _AssemblyCopyright;
      _Splash.VersionNumber = _VersionNumber;
      _Splash.Show();
      // Refresh forces an immediate repaint, because the message loop stays busy with this handler
      // until it returns.
      _Splash.Refresh();

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusSystemSettings;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusConsoleIME;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //Loadの開始
      _IsLoad = true;

      //最大化・最小化できるように設定
      ShowInTaskbar = true;

      //コンソールIMEの非活性
      conimeExecute();

      //ToolBarの絵をセット
      setToolBarIcon() ;
      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusLicense;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //Rootフォルダを取得
      _NeoRoot = Common.GetNeoRoot();

      //Appの名称
      Text = _AppName;

      //ライセンス取得
      getLicense();

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusAutoRefresh;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //ToolBarのチェック
      checkToolBar();

      // Selects the tree tab from the saved pattern: "host" picks tab 0 and any other value picks
      // tab 1. The same choice is made again further down, together with focusing the matching
      // tree.
      tabTree.SelectedIndex = _TreeViewPattern.Equals("host") ? 0 : 1;

      //表示最大ログ数
      _DisplayCount  = 50;

      //Setting情報表示
      visibleSortOrderDateDToolStripMenuItem.Checked  = _LogPaneSort.Equals("date");

      //sortOrderの反映
      //ヘッダテンプレートを取得
      _NeoCommon.MessageID = "10000029";
      // Each header caption is fetched by setting MessageID and then calling GetFixedMessage, so
      // each ID has to be set right before its own read.
      _ColumnHeaderLogDate = _NeoCommon.GetFixedMessage();
      _NeoCommon.MessageID = "10000030";
      _ColumnHeaderExecute = _NeoCommon.GetFixedMessage();
      //初期表示はDateからとする。
      checkedSortOrder(true) ;

      //デフォルトFilterの設定
      _BeginDate = _OperationDate.AddDays(-1 * _LogStoragePeriod);   // 取得開始日を取得
      // Example: with _LogStoragePeriod at 7, the start date is seven days before _OperationDate,
      // and _BeginDateTime takes the form "yyyy/MM/dd 0:00:00.000". The end is today's date with
      // 23:59:59.999, so the default filter covers the whole of both end days.
      _BeginTime = "0:00:00.000";            // 取得開始時刻を取得
      _BeginDateTime = _BeginDate.ToString("yyyy/MM/dd") + " " + _BeginTime;
      _EndDate = System.DateTime.Now;            // 取得終了日に上記処理を行った日
      _EndTime = "23:59:59.999";               	// 取得終了時刻に一日の終わり
      _EndDateTime = _EndDate.ToString("yyyy/MM/dd") + " " + _EndTime;

      // dgvOperationのCellを白に
      SetDefaultCellColor() ;

      // Setting NullValue to null makes image cells with no image show blank instead of the grid's
      // default placeholder image. The cast expects the column named "Starter" to be an image
      // column.
      DataGridViewImageColumn imgColumn_OperationPane = (DataGridViewImageColumn)dgvOperation.Columns["Starter"];
      imgColumn_OperationPane.DefaultCellStyle.NullValue = null;

      //自動更新状態の設定
      ChangedIsAuto(_IsAutoUpdate);

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusSchedulePane;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //Column名を指定しておかないとNullのリンクのときに
      //colomun名を取れない。
      dgvScheduleList.AutoGenerateColumns = false;

      // The same blank-for-null setting is applied to the two image columns of the schedule grid.
      DataGridViewImageColumn imgColumn_SchedulePane = (DataGridViewImageColumn)dgvScheduleList.Columns["nsStatus"];
      imgColumn_SchedulePane.DefaultCellStyle.NullValue = null;

      DataGridViewImageColumn scheduleImgColumn_OperationPane = (DataGridViewImageColumn)dgvScheduleList.Columns["nsExecuteResult"];
      scheduleImgColumn_OperationPane.DefaultCellStyle.NullValue = null;

      // The schedule list is built first, then its watcher is started, then the pane is repainted
      // and its column widths fitted. Load passes true to the width fitting, while the
      // size-changed handlers pass false.
      _NeoScheduleWatch.CreateScheduleNextList();

      //schedulePane表示用監視開始
      nextScheduleListWatch();

      //次回実行状態のパージ
      RepaintNextSchedulePane();

      //項目幅調整
      adjustNextSchedulePaneColumnWidth(true);

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusFileMaintenancePane;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //Column名を指定しておかないとNullのリンクのときに
      //colomun名を取れない。
      dgvMaintenanse.AutoGenerateColumns = false;

      //maintenancePane表示開始
      receiveInformationFileWatch();

      //FileMaintenance表示状態の更新
      RepaintFileMaintenancePane();

      //FileMaintenance項目幅調整
      adjustFileMaintenancePaneColumnWidth(true);

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusSettingsData;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //TreeView表示
      loadTreeView() ;

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusSetDesktopBounds;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //DesktopBounds設定
      Privano.Neo.UI.Utilitiy.SetDesktopBounds(this, _DesktopLocationX, _DesktopLocationY, _FormSizeWidth, _FormSizeHeight,
          Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinDesktopLocationX), Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinDesktopLocationY),
          Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeWidth), Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeHeight));
      // _FormWindowState holds the int value of FormWindowState saved on close, where 2 is
      // Maximized. A saved Normal (0) or Minimized (1) value both reopen as Normal.
      if (_FormWindowState == 2)
      {
        WindowState = FormWindowState.Maximized;
      }
      else
      {
        WindowState = FormWindowState.Normal;
      }

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusTreeView;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      // Focusing the tree of the chosen tab sends keyboard input there once the form appears.
      if (_TreeViewPattern.Equals("host")) {
    	  tabTree.SelectedIndex = 0;
      	neoTreeUser.Focus();
      } else {
    	  tabTree.SelectedIndex = 1;
      	neoTreeAfp.Focus();
      }

      _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusWcfService;
      Application.DoEvents();
      System.Threading.Thread.Sleep(10);

      //サーバ起動
      wcfStart();

      // Activate followed by turning TopMost on and back off brings the main form in front of
      // other windows without leaving it pinned on top.
      Activate();
    	TopMost=true;

      this.Cursor = Cursors.Default;
    	TopMost=false;

      Logging.DebugFinishing();
    }
    /// <summary>
    /// Runs after Load has applied the saved bounds and window state, so the splitter distances are
    /// set against the form's laid-out size. Each splitter gets its saved distance and then a fixed
    /// panel, which keeps that panel's size when the form is resized. The tree and the operation
    /// log keep Panel1, and the schedule pane keeps Panel2. Any exception is only logged, and the
    /// steps after the failing one, including closing the splash and clearing _IsLoad, are then
    /// skipped.
    /// </summary>
    private void frmMain_Shown(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      try
      {
        setSplitterDistance(mainSplit, _TreeSizeWidth);
        mainSplit.FixedPanel = FixedPanel.Panel1;

        setSplitterDistance(operationPaneSplit, _OperationLogPaneSizeHeight);
        operationPaneSplit.FixedPanel = FixedPanel.Panel1;

        setSplitterDistance(schedulePaneSplit, _SchedulePaneSizeHeight);
        schedulePaneSplit.FixedPanel = FixedPanel.Panel2;

        _Splash.ProgressMsg = Privano.Neo.Gui.Resources.Splash.StatusRolling;
        Application.DoEvents();
        System.Threading.Thread.Sleep(10);

        //セッションIDを取得する
        System.Diagnostics.Process objPs = System.Diagnostics.Process.GetCurrentProcess();
        // The session ID and the user name are the two values appended to the start-of-application
        // log entry with message ID 10000011.
        int nSessionID = objPs.SessionId;

        // ----- Neoログ -----
        // アプリケーション開始
        _NeoLogger.OperationID="10000011";
        _NeoLogger.OperationStatus=Logging.OperationStatusType.Information;
        _NeoLogger.OperationAppend(new string[]{Environment.UserName, nSessionID.ToString()});

        //スプラッシュを閉じる
        _Splash.Close();
        // The splash created in Load is closed and disposed here, so Shown must follow Load.
        // DoEvents then lets the area the splash covered repaint.
        _Splash.Dispose();
        Application.DoEvents();

        //Logの一番最後の位置に表示が移る
        dgvOperation.FirstDisplayedScrollingRowIndex = dgvOperation.Rows.Count - 1;

        //Loadの終了
        _IsLoad = false ;

      }
      catch (Exception err)
      {
        Logging.DebugException(err);
      }
    }

    /// <summary>
    /// Collects the values to persist into a dictionary keyed by setting name and saves them in one
    /// SetSetting call. The keys are written exactly as spelled here, so renaming one changes what
    /// is stored. When the window is minimized, the resource minimums are saved for location, size
    /// and all three splitter distances instead of the live values. Otherwise the live values are
    /// saved, with width and height raised to the minimum when they are smaller.
    /// </summary>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      Logging.DebugBegan();

      //App設定保持コレクション
      Dictionary<string, string> dicSetting = new Dictionary<string, string>();

      //FormWindowState
      _FormWindowState = (int)WindowState;
      dicSetting.Add("FormWindowState", _FormWindowState.ToString());
      if (_FormWindowState == (int)FormWindowState.Minimized)
      {
        _DesktopLocationX = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinDesktopLocationX);
        _DesktopLocationY = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinDesktopLocationY);
        _FormSizeWidth = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeWidth);
        _FormSizeHeight = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeHeight);
        _TreeSizeWidth = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinTreeSizeWidth);
        _OperationLogPaneSizeHeight = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinOperationLogPaneHeight);
        _SchedulePaneSizeHeight = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinSchedulePaneHeight);
      }
      else
      {
        //保存情報
        //Location
        _DesktopLocationX = DesktopLocation.X;
        _DesktopLocationY = DesktopLocation.Y;
        _FormSizeWidth = Width;
        _FormSizeHeight = Height;
        _TreeSizeWidth = mainSplit.SplitterDistance;
        _OperationLogPaneSizeHeight = operationPaneSplit.SplitterDistance;
        _SchedulePaneSizeHeight = schedulePaneSplit.SplitterDistance;

        //最小値以下ならば最小値に設定
        if (_FormSizeWidth < Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeWidth))
        {
          // Example: if the resource minimum width were 800 and the form were 640 wide, 800 is
          // stored. The splitter distances are not clamped in this branch.
          _FormSizeWidth = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeWidth);
        }
        if (_FormSizeHeight < Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeHeight))
        {
          _FormSizeHeight = Common.TryParseInt(Privano.Neo.Gui.Resources.Statements.MinFormSizeHeight);
        }
      }
      dicSetting.Add("DesktopLocationX", Common.TryParseString(_DesktopLocationX));
      dicSetting.Add("DesktopLocationY", Common.TryParseString(_DesktopLocationY));
      dicSetting.Add("FormSizeWidth", Common.TryParseString(_FormSizeWidth));
      dicSetting.Add("FormSizeHeight", Common.TryParseString(_FormSizeHeight));

      //TreeView
      dicSetting.Add("TreeSizeWidth", Common.TryParseString(_TreeSizeWidth));
      dicSetting.Add("TreeViewPattern", _TreeViewPattern);

      //OperationLogPane
      dicSetting.Add("OperationLogPainSizeHeight", Common.TryParseString(_OperationLogPaneSizeHeight));

      //SchedulePane
      dicSetting.Add("SchedulePainSizeHeight", Common.TryParseString(_SchedulePaneSizeHeight));

      //ToolBar
      dicSetting.Add("IsShowToolBar", Common.TryParseString(_IsShowToolBar));

      //Log
      dicSetting.Add("LogPainSort", _LogPaneSort);

      //設定の保存
      Privano.Neo.UI.Utilitiy.SetSetting(_NeoCommon, _NeoLogger, dicSetting, "10000038", "10000039"); //アプリケーション終了:アプリケーションの設定保存

      Logging.DebugFinishing();
    }
    /// <summary>
    /// Releases resources after the form has closed. wcfEnd runs first, then the logger and the two
    /// data sets are disposed and the watchers are torn down. Each disposal is guarded by a null
    /// check, so fields that were never created are skipped.
    /// </summary>
    private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
    {
      Logging.DebugBegan();

      //Wcfの終了
      wcfEnd();

      //ログ
      if (_NeoLogger != null)
      {
        _NeoLogger.Dispose();
      }

      //DataSetのクローズ
      if (null != _DsUser)
      {
        _DsUser.Dispose();
      }
      if (null != _DsFile)
      {
        _DsFile.Dispose();
      }

      //Watchの破棄
      if (_LogWatcher != null)
      {
        // EnableRaisingEvents is turned off before Dispose so the watcher raises no more events
        // while it is torn down. The field is then set to null so later null checks treat it as
        // gone.
        _LogWatcher.EnableRaisingEvents = false;
        _LogWatcher.Dispose();
        _LogWatcher = null;
      }
      if (_ScheduleWatcher != null)
      {
        _ScheduleWatcher.EnableRaisingEvents = false;
        _ScheduleWatcher.Dispose();
        _ScheduleWatcher = null;
      }

      if (_ReceiveInfoWatcher != null)
      {
        _ReceiveInfoWatcher.EnableRaisingEvents = false;
        _ReceiveInfoWatcher.Dispose();
        _ReceiveInfoWatcher = null;
      }

      // These three objects are only dropped by clearing the field; they are not disposed.
      if (_NeoScheduleWatch != null)
      {
        _NeoScheduleWatch = null;
      }
      if (_NeoFileMonitorWatch != null)
      {
        _NeoFileMonitorWatch = null;
      }
      if (_FMEntity != null)
      {
        _FMEntity = null;
      }
    }
    /// <summary>
    /// The handlers in this file change the cursor through the form's Cursor property. Copying it
    /// here makes the wait cursor appear over the grids as well.
    /// </summary>
    private void frmMain_CursorChanged(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      //Dgvはコントロールの制御ができない
      //個々に対応させないとダメっぽい
      dgvOperation.Cursor = Cursor;
      dgvScheduleList.Cursor = Cursor;
      dgvMaintenanse.Cursor = Cursor;
    }
    #endregion

    #region frmFilter
    /// <summary>
    /// When the filter window closes, this re-enables the filter toolbar button and menu item. It
    /// also brings the main form to the front with the TopMost toggle and resets the cursor.
    /// </summary>
    private void frmFilter_FormClosed(object sender, FormClosedEventArgs e) {
      filterToolStripButton.Enabled = true;
      visibleFilterCustomizeToolStripMenuItem.Enabled = true;

      TopMost = true;
      TopMost = false;
      this.Cursor = Cursors.Default;
    }
    #endregion

    #region File
    /// <summary>
    /// Each New menu item passes one Common.IconType to fileNew. The toolbar handlers below pass
    /// the same values, so both routes create the same kind of item.
    /// </summary>
    private void newUserJXClentJToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.JX);
    }
    private void newUserZenginClientJToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.ZGN);
    }
    private void newFileSendSToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.SendFile) ;
    }
    private void newFileReceiveRToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.ReceiveFile) ;
    }
    private void newFlowLToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.Flow);
    }
    private void newScheduleSToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.Schedule);
    }
    private void newFileMonitorMToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.FileMonitor) ;
    }
    #endregion

    #region Edit
    /// <summary>
    /// These Edit handlers, like their toolbar counterparts, only forward to editSettings, editCopy
    /// and editDelete.
    /// </summary>
    private void editSettingsSToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      editSettings();
    }
    private void editCopyCToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      editCopy();
    }
    private void editDeleteDToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      editDelete();
    }
    #endregion

    #region visible
    /// <summary>
    /// Flips _IsShowToolBar and lets checkToolBar apply it. The flag is saved on close under the
    /// key IsShowToolBar.
    /// </summary>
    private void visibleToolBarTToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();

      //フラグ反転が目的
      if (_IsShowToolBar) {
        _IsShowToolBar = false;
      } else {
        _IsShowToolBar = true;
      }

      checkToolBar();
    }
    private void visibleOperationSituationFilterOToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showFilter();
    }

    /// <summary>
    /// The user-tree menu item's Checked state is the only switch here. This handler sets it, the
    /// flow handler clears it, and checkedTreeViewType is called after either change.
    /// </summary>
    private void visibleTreeUserUToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();

      visibleTreeUserUToolStripMenuItem.Checked  = true ;
      checkedTreeViewType() ;
        }
    private void visibleTreeFlowLToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();

      visibleTreeUserUToolStripMenuItem.Checked = false;
      checkedTreeViewType();
        }
    /// <summary>
    /// Sort order works the same way through the date item's Checked state. These handlers and the
    /// matching toolbar buttons pass false to checkedSortOrder, while Load passes true.
    /// </summary>
    private void visibleSortOrderDateDToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      visibleSortOrderDateDToolStripMenuItem.Checked        = true ;
      checkedSortOrder(false) ;
    }
    private void visibleSortOrderExecuteEToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      visibleSortOrderDateDToolStripMenuItem.Checked        = false ;
      checkedSortOrder(false) ;
    }
    private void visibleScheduleListLToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showScheduleList();
    }
    /// <summary>
    /// Filter on and filter off call extractTreeFitler with true and false. The customize item
    /// opens the filter window, as do the filter toolbar button and the operation situation filter
    /// item.
    /// </summary>
    private void visibleFilterOnToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      extractTreeFitler(true) ;
    }
    private void visibleFilterOffToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      extractTreeFitler(false) ;
    }
    private void visibleFilterCustomizeToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showFilter();
    }
    #endregion

    #region Execute
    /// <summary>
    /// The Execute menu item and the execute toolbar button both call connectionOrFlowExecute.
    /// </summary>
    private void executeExecuteEToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();

      // 実行可能判定
      connectionOrFlowExecute();
    }
    #endregion

    #region Tool
    /// <summary>
    /// ShowDialog blocks until the dialog closes, and a form shown modally is not disposed on
    /// close, so Dispose is called right after. The wait cursor stays on the main form while the
    /// dialog is open and is restored once it returns.
    /// </summary>
    private void toolDataDToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();

      this.Cursor = Cursors.WaitCursor;
      Privano.Neo.Support.frmGetData fGetData = new Privano.Neo.Support.frmGetData() ;
      // 規定値は親の中央
      fGetData.StartPosition = FormStartPosition.CenterParent;
      fGetData.ShowDialog() ;
      fGetData.Dispose() ;
      this.Cursor = Cursors.Default;
    }
    private void settingsSettingsSToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showSystemSettings();
    }
    #endregion

    #region Help
    private void helpOnlineHelpOToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showHelp();
    }
    private void helpVersionVToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      this.Cursor = Cursors.WaitCursor;
      frmVersion fVersion = new frmVersion() ;
      fVersion.StartPosition = FormStartPosition.CenterParent; // 規定値は親の中央
      fVersion.VersionNumber = _VersionNumber;
      fVersion.AssemblyCopyright = _AssemblyCopyright ;
      fVersion.AssemblyProduct = _AssemblyProduct;
      fVersion.ShowDialog() ;
      fVersion.Dispose() ;
      this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// The license dialog receives the application name before it is shown, and it is disposed once
    /// it closes.
    /// </summary>
    private void helpLicenseLToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      this.Cursor = Cursors.WaitCursor;
      frmLicense fLicense = new frmLicense() ;
      fLicense.StartPosition = FormStartPosition.CenterParent; // 規定値は親の中央
      fLicense.NeoName = _AppName;
      fLicense.ShowDialog() ;
      fLicense.Dispose() ;
      this.Cursor = Cursors.Default;
    }
    #endregion

    #region ToolBar
    private void userJXClientToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.JX) ;
    }
    private void userZenginClientToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.ZGN);
    }
    private void fileSendToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.SendFile) ;
    }
    private void fileReceiveToolStripMenuItem_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.ReceiveFile) ;
    }
    private void flowToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.Flow) ;
    }
    private void scheduleToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.Schedule) ;
    }
    private void fileMonitorToolSTripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      fileNew(Common.IconType.FileMonitor) ;
    }
    private void editSettingsToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      editSettings();
    }
    private void editCopyToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      editCopy();
    }
    private void editDeleteToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      editDelete();
    }
    private void executeToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      connectionOrFlowExecute();
    }
    private void orderByDateToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      visibleSortOrderDateDToolStripMenuItem.Checked        = true ;
      checkedSortOrder(false) ;
    }
    private void orderByExecuteToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      visibleSortOrderDateDToolStripMenuItem.Checked        = false ;
      checkedSortOrder(false) ;
    }
    private void scheduleListToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showScheduleList();
    }
    private void settingsToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showSystemSettings();
    }
    private void filterOnToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      extractTreeFitler(true) ;
    }
    private void filterOffToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      extractTreeFitler(false) ;
    }
    private void filterToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      showFilter();
    }
    /// <summary>
    /// Moves one page back and rebuilds the operation log. It calls xmlToLogs and then
    /// logsToSelectedLogs, empties TopLogs before createTopLogs refills it, redraws the grid, and
    /// then calls setNullCommonLogs and GC.Collect.
    /// </summary>
    private void prevToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();

      //前のページへ
      _PageIndex--;

      // XML取得
      this.Cursor = Cursors.WaitCursor;
      // The next call takes seven flags. The four operation levels pass their filter value unless
      // LogShowSelect is "Execute", and the three execute results pass theirs unless it is
      // "Operation". Example: with LogShowSelect set to "Operation" and ExecuteSuccess true, the
      // success flag still passes false, so only operation entries are chosen.
      xmlToLogs(_IsAutoUpdate);
      // LogsからSelectedLogsを取得する
      // ここではAllLogsから取得するように無理やり改変する
      logsToSelectedLogs( (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationInfo), (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationWarn),
                          (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationError), (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationFatal),
                          (!_Filter.LogShowSelect.Equals("Operation") && _Filter.ExecuteSuccess), (!_Filter.LogShowSelect.Equals("Operation") && _Filter.ExecuteFailure),
                          (!_Filter.LogShowSelect.Equals("Operation") && _Filter.ExecuteCancel));  // From  -> To
      _NeoCommon.TopLogs = XElement.EmptySequence ;
      createTopLogs(_FirstOrder, _SecondOrder, _HiddenLogIDs, _IsHiddenLogID);

      showDgvOperation(_HiddenLogIDs, _IsHiddenLogID) ;
      setNullCommonLogs() ;
      GC.Collect();
      this.Cursor = Cursors.Default;

    }
    /// <summary>
    /// Same rebuild as the previous-page handler, but one page forward.
    /// </summary>
    private void nextToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();

      //次のページへ
      _PageIndex++;

      // XMLのパース
      this.Cursor = Cursors.WaitCursor;
      // Same flag rule as in the previous-page handler.
      xmlToLogs(_IsAutoUpdate);
      // LogsからSelectedLogsを取得する
      // ここではAllLogsから取得するように無理やり改変する
      logsToSelectedLogs( (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationInfo), (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationWarn),
                          (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationError), (!_Filter.LogShowSelect.Equals("Execute") && _Filter.OperationFatal),
                          (!_Filter.LogShowSelect.Equals("Operation") && _Filter.ExecuteSuccess), (!_Filter.LogShowSelect.Equals("Operation") && _Filter.ExecuteFailure),
                          (!_Filter.LogShowSelect.Equals("Operation") && _Filter.ExecuteCancel));  // From  -> To
      _NeoCommon.TopLogs = XElement.EmptySequence ;
      createTopLogs(_FirstOrder, _SecondOrder, _HiddenLogIDs, _IsHiddenLogID);

      showDgvOperation(_HiddenLogIDs, _IsHiddenLogID) ;
      setNullCommonLogs() ;
      GC.Collect();
      this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// Unlike the Help menu item, this handler passes the form itself to setHelp before calling
    /// showHelp.
    /// </summary>
    private void helpToolStripButton_Click(object sender, EventArgs e) {
      Logging.DebugBegan();
      setHelp(this);
      showHelp();
    }
    #endregion

    #region dgvMaintenance
    /// <summary>
    /// Ignores clicks on the header row and the row-header column, where an index is -1. For any
    /// mouse button, the clicked row's user name, received file, protocol and input file are kept
    /// in fields. On a right click, the row's status code decides whether the cancel item is shown,
    /// the clicked cell is selected, and the context menu opens at the mouse.
    /// </summary>
    private void dgvMaintenanse_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      Logging.DebugBegan();

      try
      {
        if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
        {
          //対象選択行のfileName等を保持しておく
          _MaintentanceUser = Common.TryParseString(dgvMaintenanse["fmUserName", e.RowIndex].Value);
          _MaintenanceReceveDataFile = Common.TryParseString(dgvMaintenanse["fmReceiveDataFileName", e.RowIndex].Value);
          _MaintenanceProtocol = Common.TryParseString(dgvMaintenanse["fmProtocol", e.RowIndex].Value);
          _MaintenanceInputDataFile = Common.TryParseString(dgvMaintenanse["fmInputDataFileName", e.RowIndex].Value);

          // 右クリックされた
          if (e.Button == MouseButtons.Right)
          {
            //状態によって表示を切り替える
            fileMaintenancePaneCancellToolStripMenuItem.Visible = false;
            // The cancel item starts hidden and is shown only when the status code equals
            // _AfpFmtTrouble or _AfpFmtUnProcess; any other code leaves it hidden.
            string statusCode = Common.TryParseString(dgvMaintenanse["fmStatusCode", e.RowIndex].Value);

            //instateをTrouble,Unprocessをtrue
            if (statusCode.Equals(_AfpFmtTrouble))
            {
              fileMaintenancePaneCancellToolStripMenuItem.Visible = true;
            }
            //バグ票No69対応のためCanellも表示する 
            else if (statusCode.Equals(_AfpFmtUnProcess))
            {
               fileMaintenancePaneCancellToolStripMenuItem.Visible = true;
            }

            // Selecting the cell under the pointer before the menu opens ties the menu to the row
            // that was right-clicked.
            dgvMaintenanse[e.ColumnIndex, e.RowIndex].Selected = true;
            maintenancePaneMenuStrip.Show(Control.MousePosition);
          }
        }
      }
      catch (Exception err)
      {
        Logging.DebugException(err);
      }
    }

    /// <summary>
    /// Sorts the file maintenance grid by the clicked column, always with ReceivedDateTime as the
    /// last key. On the first sort the grid is bound to a DataSet, and the view comes from its
    /// "ReturnReceiveInformation" table. That view is then bound directly and
    /// _IsMaintenancePaneBinded is set to false, so later clicks cast DataSource to DataView. Each
    /// column has its own direction flag, which is read and then flipped, so repeated clicks on one
    /// column alternate.
    /// </summary>
    private void dgvMaintenanse_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      Logging.DebugBegan();

      try
      {
        //表示の初期化？
        dgvMaintenanse.Invalidate();

        // ソート用のマークを取り除く
        Privano.Neo.UI.Utilitiy.InitializeSortGlyph(dgvMaintenanse);

        //ソートしたいのは、dvvMaintenanse.DataSourceでとれるDtaSetの、Tables["ReceiveInformation"].DefaultView
        DataSet ds = new DataSet();
        DataTable dt = new DataTable();
        DataView dv = new DataView();

        if (_IsMaintenancePaneBinded)
        {
            ds = (DataSet)dgvMaintenanse.DataSource;
            dt = ds.Tables["ReturnReceiveInformation"];
            dv = dt.DefaultView;
        }
        else
        {
            dv = (DataView)dgvMaintenanse.DataSource;
        }

        bool boolAscending = false;

        //ソート用のSSQL(ColumnIndex別にソートし、ReceiveTimeで再ソートする文)
        StringBuilder sbSort = new StringBuilder();

        // Example: clicking column 0 while _IsMaintenancePaneStatusAscending is true gives "Status
        // ASC, ReceivedDateTime ASC" and leaves the flag false, so the next click gives "Status
        // DESC, ReceivedDateTime DESC". Column 2 adds no field and sorts on ReceivedDateTime
        // alone. An index outside 0 to 7 does the same in descending order, because boolAscending
        // stays false.
        switch (e.ColumnIndex)
        {
          //状態
          case 0:
          	  sbSort.Append("Status");
              boolAscending = _IsMaintenancePaneStatusAscending;
              _IsMaintenancePaneStatusAscending = !boolAscending;
            break;
          //送受信
          case 1:
              sbSort.Append("SendOrReceiveType");
              boolAscending = _IsMaintenancePaneSendOrReceiveAscending;
              _IsMaintenancePaneSendOrReceiveAscending = !boolAscending;
            break;
          //受信日時
          case 2:
              //デフォルト
              boolAscending = _IsMaintenancePaneReceiveDateTimeAscending;
              _IsMaintenancePaneReceiveDateTimeAscending = !boolAscending;
            break;
          //プロトコル支店
          case 3:
              sbSort.Append("ProtocolName");
              boolAscending = _IsMaintenancePaneProtocolAscending;
              _IsMaintenancePaneProtocolAscending = !boolAscending;
            break;
          //ユーザ
          case 4:
              sbSort.Append("User");
              boolAscending = _IsMaintenancePaneUserAscending;
              _IsMaintenancePaneUserAscending = !boolAscending;
            break;
          case 5:
              sbSort.Append("Flow");
              boolAscending = _IsMaintenancePaneFlowAscending;
              _IsMaintenancePaneFlowAscending = !boolAscending;
            break;
          case 6:
              sbSort.Append("File");
              boolAscending = _IsMaintenancePaneFileAscending;
              _IsMaintenancePaneFileAscending = !boolAscending;
            break;
          //入力データファイル
          case 7:
              sbSort.Append("InputDataFileName");
              boolAscending = _IsMaintenancePaneInputDataFileNameAscending;
              _IsMaintenancePaneInputDataFileNameAscending = !boolAscending;
            break;
        }

        //ソートSSQLの作成
        if (boolAscending == true)
        {
            //昇順
            if (sbSort.Length > 0)
            {
                // The separator is added only when a column name came first, so column 2 yields a
                // sort string with a single key.
                sbSort.Append(" ASC, ");
            }
            sbSort.Append("ReceivedDateTime ASC");

        }
        else
        {
            if (sbSort.Length > 0)
            {
                sbSort.Append(" DESC, ");
            }
            sbSort.Append("ReceivedDateTime DESC");
        }

        // The string uses DataView.Sort syntax of column names followed by ASC or DESC, so the
        // names appended above must match the table's column names.
        dv.Sort = sbSort.ToString();

        //変更可能な新DataViewをBinding
        dgvMaintenanse.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        dgvMaintenanse.DataSource = dv;
        dgvMaintenanse.Refresh();
        _IsMaintenancePaneBinded = false;

        // 今ソートした列にヘッダーを付ける
        dgvMaintenanse.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection
            = boolAscending ? SortOrder.Descending : SortOrder.Ascending;
      }
      catch (Exception err)
      {
        Logging.DebugException(err);
      }
    }

    /// <summary>
    /// Forwards the context menu's cancel item to maintentanceCancel.
    /// </summary>
    private void fileMaintenancePaneCancellToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Logging.DebugBegan();
      maintentanceCancel();
    }

    /// <summary>
    /// Runs when the maintenance grid gets focus. It points help at the grid, marks the tree as not
    /// selected, and only then calls enableMenuAndTool.
    /// </summary>
    private void dgvMaintenanse_Enter(object sender, EventArgs e)
    {
      setHelp(dgvMaintenanse) ;
      isNotTreeSelect() ;				// MainTenance選択時は mainspc::isSelectTree = False
      enableMenuAndTool() ;
    }
    #endregion
    /// <summary>
    /// Refits the maintenance columns on every resize. Passing false here instead of Load's true is
    /// the only difference between the two calls.
    /// </summary>
    private void dgvMaintenanse_SizeChanged(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      //項目幅調整
      adjustFileMaintenancePaneColumnWidth(false);
    }
  }
}
