/*
 * Opens the main window's modal settings dialogs for flows, send and receive files, schedules,
 * client users and the system, plus the log detail and operation log viewers. After an OK result
 * most of them reread settings, rebind the user tree to the refreshed datasets, select the edited
 * item in the user or flow tree and repaint it. Most launchers set a wait cursor and raise
 * _NeoCommon.IsProcessing, then clear both in a finally block. The rest of the code sets menu and
 * context-menu visibility from the active tab, the license levels and the log row's transaction
 * type. It also runs a named-pipe WCF service between wcfStart and wcfEnd, loads execute and
 * operation log XML for the selected date range, and gives every field its starting value in the
 * private constructor.
 */
using Privano.Neo.Afp.Biz;
using Privano.Neo.Afp.DataAccess;
using Privano.Neo.Base.BusinessLogics.Entities;
using Privano.Neo.FileMonitor.Biz;
using Privano.Neo.Schedule.Biz;
using Privano.Neo.Zgn.Biz;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Privano.Neo.Gui {
    /// <summary>
    /// MainWindow class
    /// </summary>
    public partial class frmMain : Form {
        #region ShowOperationList
        /// <summary>
        /// Opens the flow settings dialog with mode, protocol and flow. The user parameter is not
        /// passed to it. On OK, a "New" flow first has its old entries cleared from the status
        /// display XML. Then static data and settings are reloaded, the user tree is rebound, and
        /// the flow tree selects the user, flow and protocol returned by the dialog. The schedule
        /// and file monitor are cleared. Returns true only on OK. Any exception is logged and gives
        /// false.
        /// </summary>
        private bool showFlowSettings(string mode, string protocol,
            string user, string flow) {
            Logging.DebugBegan();
            bool result = false;
            try {
                this.Cursor = Cursors.WaitCursor;
                // The flag stays raised for the whole dialog session and is cleared in finally, so
                // an exception cannot leave it set.
                _NeoCommon.IsProcessing = true;
                Privano.Neo.Afp.UI.frmSettings childWindow = new Privano.Neo.Afp.UI.frmSettings(mode, protocol, flow);
                childWindow.StartPosition = FormStartPosition.CenterParent;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    this.Cursor = Cursors.WaitCursor;
                    // The mode check is an exact, case-sensitive match on "New", so "Open" or any
                    // other value skips the status cleanup.
                    if (mode.Equals("New")) { //新規フローが追加されたときに、再度処理を実行したときのステータス表示用XMLから削除
                        using (ResultStatus resultStatus = new ResultStatus()) {
                            resultStatus.Delete(childWindow.EditedName);
                            // The count is read from _DsFile before readSettings refreshes it
                            // further down. Only a count of exactly 1 also clears the user-level
                            // entry under the "box" key.
                            if (BusinessLogics.FlowCount(childWindow.EditedUser, BusinessLogics.FlowType.UserJX, _DsFile) == 1) {
                                resultStatus.Delete(childWindow.EditedUser, "box");
                            }
                        }
                    }
                    // StaticHelper.Reload and readSettings both run before DstUser and DstFile are
                    // reassigned, so the user tree binds to the freshly read _DsUser and _DsFile
                    // and not to the old datasets.
                    StaticHelper.Reload();
                    readSettings(); //設定読込

                    neoTreeUser.DstUser = _DsUser;
                    neoTreeUser.DstFile = _DsFile;
                    neoTreeUser.RePaint(this);

                    // The names come from the dialog's Edited* properties, not from the method
                    // arguments, so a renamed flow is still found. Schedule and file monitor are
                    // set empty so the selection stops at the flow level.
                    neoTreeAfp.NeoUser = childWindow.EditedUser;
                    neoTreeAfp.NeoFlow = childWindow.EditedName;
                    neoTreeAfp.NeoProtocol = childWindow.EditedProtocol;
                    neoTreeAfp.NeoSchedule = string.Empty;
                    neoTreeAfp.NeoFileMonitor = string.Empty;
                    neoTreeAfp.RePaint(this);
                    neoTreeAfp.Focus();
                    result = true;
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        private void showHelp() {
            Logging.DebugBegan();
            // Opens the help file named in helpProvider.HelpNamespace with HelpNavigator.Topic and
            // no topic name.
            Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.Topic);
        }
        /// <summary>
        /// 操作履歴の詳細情報を表示する
        /// (ダブルクリック＆冗長発火によるサブウィンドウ表示排他用)
        /// </summary>
        /// <param name="logDateTime">ログ日時</param>
        /// <param name="status">ステータス</param>
        /// <param name="id">メッセージID</param>
        /// <param name="message">メッセージ</param>
        /// <param name="guidance">対処方法</param>
        public void ShowLogDetail(string logDateTime, string status, string id, string message, string guidance) {
            Logging.DebugBegan();
            // With no selected row in the operation grid the method returns at once, so a
            // double-click or repeated event on an empty selection opens no window.
            if (dgvOperation.SelectedRows.Count < 1) {
                return; /* ここで戻る */
            }
            frmLogDetail childWindow = new frmLogDetail();
            childWindow.StartPosition = FormStartPosition.CenterParent;
            childWindow.LogDateTime = logDateTime;
            childWindow.LogStatus = status;
            // The icon is derived from the status text, so the detail window shows the same status
            // picture as the grid.
            childWindow.StatusIcon = GetStatusIcon(status);
            childWindow.LogID = id;
            childWindow.LogMessage = message;
            childWindow.LogGuidance = guidance;
            // ShowDialog blocks until the detail window closes. It is disposed right after because
            // modal forms are not disposed automatically when closed.
            childWindow.ShowDialog();
            childWindow.Dispose();
        }
        /// <summary>
        /// 操作履歴の詳細情報を表示する
        /// </summary>
        private void showOperationLogViewer() {
            Logging.DebugBegan();
            // The viewer gets the grid row colors, the log folder location, the sort settings and
            // every _Row* value held for the selected operation-log row before it is shown
            // modally.
            frmOperationLogViewer childWindow = new frmOperationLogViewer();
            childWindow.StartPosition = FormStartPosition.CenterParent;

            childWindow.ColorSelectRow = _ColorSelectRow;
            childWindow.ColorLogOddLine = _ColorLogOddLine;
            childWindow.ColorLogEvenLine = _ColorLogEvenLine;

            childWindow.ApplicationPath = _NeoCommon.ApplicationPath;
            childWindow.OutPutOperationLogFolder = _NeoLogger.OutputOperationLogFolder;

            childWindow.LogPaneSort = _LogPaneSort;
            childWindow.FirstOrder = _FirstOrder;
            childWindow.SecondOrder = _SecondOrder;
            childWindow.RelationID = _RowRelationID;
            // The row's date-time is held as a string and converted here with
            // Common.TryParseDateTime before being handed to the viewer.
            childWindow.LogDateTime = Common.TryParseDateTime(_RowLogDateTime);
            childWindow.Exetend1 = _RowExtend1;
            childWindow.Protocol = _RowProtocol;
            childWindow.User = _RowUser;
            childWindow.SendOrReceive = _RowSendOrReceive;
            childWindow.File = _RowFile;
            childWindow.Flow = _RowFlow;
            childWindow.Message = _RowMessage;
            childWindow.Guidance = _RowGuidance;
            childWindow.Status = _RowStatus;
            childWindow.StatusIcon = GetStatusIcon(_RowStatus);
            childWindow.Transaction = _RowTransaction;
            childWindow.ReExecute = _RowReExecute;
            childWindow.LogID = _RowLogID;
            // The grid's header text for LogDateTime is passed so the viewer labels that field
            // with the same caption as the main grid.
            childWindow.HeaderLogDateTime = dgvOperation.Columns["LogDateTime"].HeaderText;

            childWindow.ShowDialog();
            childWindow.Dispose();
        }
        #endregion


        #region ShowSettings
        /// <summary>
        /// 受信設定の「開く・新規」ウインドウを表示する
        /// </summary>
        /// <param name="mode">New=新規, Open=開く</param>
        /// <param name="user">タスク</param>
        /// <param name="file">ファイル</param>
        private bool showReceiveSettings(string mode, string user, string file) {
            // Returns true only when the dialog closes with OK and reports no IO error. In that
            // case the flow tree is repainted and settings are reread. The user tree is then
            // rebound and pointed at the user and file the dialog ended on.
            Logging.DebugBegan();
            bool result = false;
            try {
                this.Cursor = Cursors.WaitCursor;
                _NeoCommon.IsProcessing = true;
                frmFileReceive childWindow = new frmFileReceive();
                childWindow.StartPosition = FormStartPosition.CenterParent;
                childWindow.User = user;
                childWindow.File = file;
                childWindow.Mode = mode;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    // An OK result with IsIOError set skips every refresh step and leaves result
                    // false.
                    if (!childWindow.IsIOError) {
                        this.Cursor = Cursors.WaitCursor;
                        // Here the flow tree repaints before readSettings, while showFlowSettings
                        // repaints it after the reload.
                        neoTreeAfp.RePaint(this);

                        readSettings(); //設定読込

                        neoTreeUser.DstUser = _DsUser;
                        neoTreeUser.DstFile = _DsFile;

                        neoTreeUser.NeoUser = childWindow.User;
                        neoTreeUser.NeoFile = childWindow.File;
                        neoTreeUser.RePaint(this);
                        neoTreeUser.Focus();
                        result = true;
                    }
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// Shows the schedule list as a modeless window kept in _ScheduleList. A new window is
        /// built, with row colors from system settings, when none exists or the last one was
        /// disposed. Otherwise the existing one is brought to the front. Returns true in both
        /// cases, including while it is still loading. Returns false only after an exception, which
        /// is also written to the operation log as an error.
        /// </summary>
        private bool showScheduleList() {
            Logging.DebugBegan();
            bool result = false;
            Logging.DebugBegan();
            try {
                this.Cursor = Cursors.WaitCursor;
                // A closed modeless form is disposed but the field still references it, so
                // IsDisposed is checked as well as null.
                if (_ScheduleList == null || _ScheduleList.IsDisposed) {
                    _ScheduleList = new Privano.Neo.Schedule.UI.frmScheduleList();
                    // The system settings document is loaded before the three color lookups below
                    // read their values.
                    _NeoCommon.GetSystemSettingsDocument();
                    _ScheduleList.ColorSelectRow = Common.GetSystemSettings("ColorSelectRow");
                    _ScheduleList.ColorLogOddLine = Common.GetSystemSettings("ColorLogOddLine");
                    _ScheduleList.ColorLogEvenLine = Common.GetSystemSettings("ColorLogEvenLine");
                    _ScheduleList.StartPosition = FormStartPosition.CenterParent;
                    // Show, not ShowDialog, so the main window stays usable while the list is
                    // open.
                    _ScheduleList.Show();
                } else {
                    // While the existing window is still loading it is not activated. The early
                    // return still runs the finally block, which restores the cursor.
                    if (_ScheduleList.IsLoading) { result = true; return result; }
                    _ScheduleList.Activate();
                }
                result = true;
            } catch (Exception ex) {
                Logging.DebugException(ex);
                // Besides the debug log, the failure goes to the operation log with this ID, an
                // error status and the exception message.
                _NeoLogger.OperationID = "30001201";
                _NeoLogger.OperationStatus = Logging.OperationStatusType.Error;
                _NeoLogger.OperationAppend(ex.Message);
            } finally {
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// 全銀ネット受信設定の「開く・新規」ウインドウを表示する
        /// </summary>
        /// <param name="mode">New=新規, Open=開く</param>
        /// <param name="user">利用者</param>
        /// <param name="file">ファイル</param>
        private bool showZgnReceiveSettings(string mode, string user, string file) {
            // A new Logging and an Entity from TreePane.Edit are created and passed with mode,
            // user and file into the dialog's constructor. On OK the trees are refreshed like the
            // other file launchers, and the user tree node gets image index ZGN_FILEOFRECEIVE. No
            // IsIOError check is made here.
            Logging.DebugBegan();
            bool result = false;
            try {
                Logging logging = new Logging();
                this.Cursor = Cursors.WaitCursor;
                _NeoCommon.IsProcessing = true;
                TreePane treePaneBiz = new TreePane();
                Entity entity = treePaneBiz.Edit();
                Privano.Neo.Zgn.UI.frmReceiveFileSettings childWindow = new Privano.Neo.Zgn.UI.frmReceiveFileSettings(mode, user, file, logging, entity);
                childWindow.StartPosition = FormStartPosition.CenterParent;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    this.Cursor = Cursors.WaitCursor;
                    neoTreeAfp.RePaint(this);

                    readSettings(); //設定読込

                    neoTreeUser.DstUser = _DsUser;
                    neoTreeUser.DstFile = _DsFile;

                    neoTreeUser.NeoUser = childWindow.EditedUser;
                    neoTreeUser.NeoFile = childWindow.EditedFile;
                    // This image index is the only step in which the refresh differs from
                    // showZgnSendSettings, which uses ZGN_FILEOFSEND.
                    neoTreeUser.NeoImageIndex = ZGN_FILEOFRECEIVE;
                    neoTreeUser.RePaint(this);
                    neoTreeUser.Focus();
                    result = true;
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// スケジュール設定の「開く・新規」ウインドウを表示する
        /// </summary>
        private bool showScheduleSettings(string mode, string protocol,
            string userName, string fileName,
            string flowName, Common.FlowType flowType,
            string scheduleName) {
            // Unlike the other settings launchers this one neither calls readSettings nor touches
            // the user tree. On OK it selects the returned user, flow and schedule in the flow
            // tree, clears the file monitor, repaints and focuses it.
            Logging.DebugBegan();
            bool result = false;
            try {
                this.Cursor = Cursors.WaitCursor;
                _NeoCommon.IsProcessing = true;
                Privano.Neo.Schedule.UI.frmScheduleSettings childWindow = new Privano.Neo.Schedule.UI.frmScheduleSettings(mode, protocol, userName, fileName, flowName, flowType, scheduleName);
                childWindow.StartPosition = FormStartPosition.CenterParent;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    this.Cursor = Cursors.WaitCursor;
                    neoTreeAfp.NeoUser = childWindow.User;
                    neoTreeAfp.NeoFlow = childWindow.Flow;
                    neoTreeAfp.NeoSchedule = childWindow.Schedule;
                    neoTreeAfp.NeoFileMonitor = string.Empty;
                    neoTreeAfp.RePaint(this);
                    neoTreeAfp.Focus();
                    result = true;
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// 送信設定の「開く・新規」ウインドウを表示する
        /// </summary>
        /// <param name="mode">New=新規, Open=開く</param>
        /// <param name="user">タスク</param>
        /// <param name="file">ファイル</param>
        private bool showSendSettings(string mode, string user, string file) {
            // Same sequence as showReceiveSettings with the send-file dialog. True is returned
            // only for OK without an IO error, after the flow tree repaint, settings reload and
            // user tree rebind.
            Logging.DebugBegan();
            bool result = false;
            try {
                this.Cursor = Cursors.WaitCursor;
                _NeoCommon.IsProcessing = true;
                frmFileSend childWindow = new frmFileSend();
                childWindow.StartPosition = FormStartPosition.CenterParent;
                childWindow.User = user;
                childWindow.File = file;
                childWindow.Mode = mode;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    if (!childWindow.IsIOError) {
                        this.Cursor = Cursors.WaitCursor;
                        neoTreeAfp.RePaint(this);

                        readSettings(); //設定読込

                        neoTreeUser.DstUser = _DsUser;
                        neoTreeUser.DstFile = _DsFile;

                        neoTreeUser.NeoUser = childWindow.User;
                        neoTreeUser.NeoFile = childWindow.File;
                        neoTreeUser.RePaint(this);
                        neoTreeUser.Focus();
                        result = true;
                    }
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// 全銀ネット送信設定の「開く・新規」ウインドウを表示する
        /// </summary>
        /// <param name="mode">New=新規, Open=開く</param>
        /// <param name="user">利用者</param>
        /// <param name="file">ファイル</param>
        private bool showZgnSendSettings(string mode, string user, string file) {
            // Same sequence as showZgnReceiveSettings with the send-file dialog. The user tree
            // node is drawn with image index ZGN_FILEOFSEND.
            Logging.DebugBegan();
            bool result = false;
            try {
                Logging logging = new Logging();
                this.Cursor = Cursors.WaitCursor;
                _NeoCommon.IsProcessing = true;
                TreePane treePaneBiz = new TreePane();
                Entity entity = treePaneBiz.Edit();
                Privano.Neo.Zgn.UI.frmSendFileSettings childWindow = new Privano.Neo.Zgn.UI.frmSendFileSettings(mode, user, file, logging, entity);
                childWindow.StartPosition = FormStartPosition.CenterParent;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    this.Cursor = Cursors.WaitCursor;
                    neoTreeAfp.RePaint(this);

                    readSettings(); //設定読込

                    neoTreeUser.DstUser = _DsUser;
                    neoTreeUser.DstFile = _DsFile;

                    neoTreeUser.NeoUser = childWindow.EditedUser;
                    neoTreeUser.NeoFile = childWindow.EditedFile;
                    neoTreeUser.NeoImageIndex = ZGN_FILEOFSEND;
                    neoTreeUser.RePaint(this);
                    neoTreeUser.Focus();
                    result = true;
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// システム設定を表示する
        /// </summary>
        private void showSystemSettings() {
            // The four license levels held by the main form are copied into the dialog. The dialog
            // result is ignored and nothing is reloaded afterwards.
            Logging.DebugBegan();
            this.Cursor = Cursors.WaitCursor;
            frmSystemSettings childWindow = new frmSystemSettings();
            childWindow.StartPosition = FormStartPosition.CenterParent;
            childWindow.LicenseBasic = _LicenseBasic;
            childWindow.LicenseJX = _LicenseJX;
            childWindow.LicenseZGN = _LicenseZgn;
            childWindow.LicenseAny = _LicenseAny;
            childWindow.ShowDialog();
            childWindow.Dispose();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// JX通信タスク設定の「開く・新規」ウインドウを表示する
        /// </summary>
        /// <param name="mode">New=新規, Read=読込</param>
        /// <param name="user">利用者</param>
        private bool showUserJXClientSettings(string mode, string user) {
            // On OK without an IO error, the user tree selects the returned user with an empty
            // file, so the user node itself is selected and not a file beneath it.
            Logging.DebugBegan();
            bool result = false;
            try {
                this.Cursor = Cursors.WaitCursor;
                _NeoCommon.IsProcessing = true;
                frmUserJXClient childWindow = new frmUserJXClient();
                childWindow.StartPosition = FormStartPosition.CenterParent;
                childWindow.User = user;
                childWindow.Mode = mode;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    if (!childWindow.IsIOError) {
                        neoTreeAfp.RePaint(this);

                        readSettings(); //設定読込

                        neoTreeUser.DstUser = _DsUser;
                        neoTreeUser.DstFile = _DsFile;

                        neoTreeUser.NeoUser = childWindow.User;
                        neoTreeUser.NeoFile = string.Empty;
                        // When the tree has no protocol yet, a fixed message text is used as its
                        // protocol value. MessageID is assigned right before GetFixedMessage,
                        // which takes no argument, so the two lines must stay in this order.
                        if (string.IsNullOrEmpty(neoTreeUser.NeoProtocol)) {
                            _NeoCommon.MessageID = "10201952";
                            neoTreeUser.NeoProtocol = _NeoCommon.GetFixedMessage();
                        }

                        neoTreeUser.RePaint(this);
                        neoTreeUser.Focus();
                        result = true;
                    }
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// 全銀ネット通信タスク設定の「開く・新規」ウインドウを表示する
        /// </summary>
        /// <param name="mode">New=新規, Read=読込</param>
        /// <param name="user">利用者</param>
        private bool showUserZGNClientSettings(string mode, string user) {
            // The Zengin counterpart of showUserJXClientSettings. It builds its dialog with a new
            // Logging and a TreePane.Edit entity, does not check IsIOError, and uses its own
            // message ID for the protocol fallback.
            Logging.DebugBegan();
            bool result = false;
            try {
                this.Cursor = Cursors.WaitCursor;
                _NeoCommon.IsProcessing = true;
                Logging logging = new Logging();
                TreePane treePaneBiz = new TreePane();
                Entity entity = treePaneBiz.Edit();
                Privano.Neo.Zgn.UI.frmUserSettings childWindow = new Privano.Neo.Zgn.UI.frmUserSettings(mode, user, logging, entity);
                childWindow.StartPosition = FormStartPosition.CenterParent;
                if (childWindow.ShowDialog() == DialogResult.OK) {
                    neoTreeAfp.RePaint(this);

                    readSettings(); //設定読込

                    neoTreeUser.DstUser = _DsUser;
                    neoTreeUser.DstFile = _DsFile;

                    neoTreeUser.NeoUser = childWindow.EditedUser;
                    neoTreeUser.NeoFile = string.Empty;
                    if (string.IsNullOrEmpty(neoTreeUser.NeoProtocol)) {
                        _NeoCommon.MessageID = "10201954";
                        neoTreeUser.NeoProtocol = _NeoCommon.GetFixedMessage();
                    }

                    neoTreeUser.RePaint(this);
                    neoTreeUser.Focus();
                    result = true;
                }
                childWindow.Dispose();
            } catch (Exception ex) {
                Logging.DebugException(ex);
            } finally {
                _NeoCommon.IsProcessing = false;
                this.Cursor = Cursors.Default;
            }
            return result;
        }
        #endregion

        #region Visible
        /// <summary>
        /// When isLoading is true nothing happens. Otherwise the operation log pane is repainted
        /// under a wait cursor, which is restored afterwards.
        /// </summary>
        private void treeSelectedFiltering(bool isLoading) {
            if (!isLoading) {
                this.Cursor = Cursors.WaitCursor;
            }
            if (!isLoading) {
                repaintOperationLogPane();//操作履歴リスト リフレッシュ（選択ツリーの条件を反映）
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        ///  メニューバー及びツールバーを表示･非表示の制御を行う。
        /// </summary>
        /// <param name="isChanged">true=表示するツリーが変更</param>
        private void visibleMenuAndTool(bool isChanged) {
            Logging.DebugBegan();
            // Index 0 is the user tab and 1 the application management tab. For any other index no
            // menu item is changed.
            switch (tabTree.SelectedIndex) {
                case 0:
                    #region ユーザータブの場合
                    //ファイルの親フォルダを操作していた場合を想定
                    if (isChanged &&
                        (_NeoCommon.NeoSelectedIconType.Equals(Common.IconType.ReceiveFile) ||
                        _NeoCommon.NeoSelectedIconType.Equals(Common.IconType.SendFile))) {
                        newUserJXClentJToolStripMenuItem.Visible = false;
                        newUserZenginClientJToolStripMenuItem.Visible = false;
                        userJXClientToolStripMenuItem.Visible = false;
                        userZenginClientToolStripMenuItem.Visible = false;
                        userToolStripDropDownButton.ShowDropDownArrow = false;
                    } else {
                        // License values 0 and 1 both show the items and any other value hides
                        // them. For example, _LicenseJX = 2 hides both JX entries, while
                        // _LicenseZgn = 0 keeps both Zengin entries visible.
                        if (_LicenseJX == 0 || _LicenseJX == 1) {
                            newUserJXClentJToolStripMenuItem.Visible = true;
                            userJXClientToolStripMenuItem.Visible = true;
                        } else {
                            newUserJXClentJToolStripMenuItem.Visible = false;
                            userJXClientToolStripMenuItem.Visible = false;
                        }
                        if (_LicenseZgn == 0 || _LicenseZgn == 1) {
                            newUserZenginClientJToolStripMenuItem.Visible = true;
                            userZenginClientToolStripMenuItem.Visible = true;
                        } else {
                            newUserZenginClientJToolStripMenuItem.Visible = false;
                            userZenginClientToolStripMenuItem.Visible = false;
                        }
                        userToolStripDropDownButton.ShowDropDownArrow = true;
                    }
                    break;
                #endregion
                case 1:
                    #region アプリケーション管理タブの場合
                    // The same license rules as in the user tab's else branch, without the
                    // file-node check, so on this tab the items depend on the licenses alone.
                    if (_LicenseJX == 0 || _LicenseJX == 1) {
                        newUserJXClentJToolStripMenuItem.Visible = true;
                        userJXClientToolStripMenuItem.Visible = true;
                    } else {
                        newUserJXClentJToolStripMenuItem.Visible = false;
                        userJXClientToolStripMenuItem.Visible = false;
                    }
                    if (_LicenseZgn == 0 || _LicenseZgn == 1) {
                        newUserZenginClientJToolStripMenuItem.Visible = true;
                        userZenginClientToolStripMenuItem.Visible = true;
                    } else {
                        newUserZenginClientJToolStripMenuItem.Visible = false;
                        userZenginClientToolStripMenuItem.Visible = false;
                    }
                    userToolStripDropDownButton.ShowDropDownArrow = true;
                    break;
                #endregion
            }
        }
        /// <summary>
        /// ツリーのコンテキストメニューを表示する
        /// </summary>
        private void visibleTreeContextMenu() {
            // Copies the current Enabled state of the main menu items into the context menu of the
            // tree in use: the user tree when its menu item is checked, otherwise the flow tree.
            // It reads the values at call time, so it must run after those Enabled flags are
            // updated.
            Logging.DebugBegan();
            if (visibleTreeUserUToolStripMenuItem.Checked) {
                neoTreeUser.NeoContextMenuVisible = true;
                // The new-user entry appears when either the JX or the Zengin new-user item is
                // enabled.
                neoTreeUser.NewUserMenuVisible = (
                    newUserJXClentJToolStripMenuItem.Enabled ||
                    newUserZenginClientJToolStripMenuItem.Enabled);
                neoTreeUser.NewSendFileMenuVisible = newFileSendSToolStripMenuItem.Enabled;
                neoTreeUser.NewReceiveFileMenuVisible = newFileReceiveRToolStripMenuItem.Enabled;
                neoTreeUser.EditSettingMenuVisible = editSettingsSToolStripMenuItem.Enabled;
                neoTreeUser.EditCopyMenuVisible = editCopyCToolStripMenuItem.Enabled;
                neoTreeUser.EditDeleteMenuVisible = editDeleteDToolStripMenuItem.Enabled;
                neoTreeUser.ExecuteMenuVisible = executeExecuteEToolStripMenuItem.Enabled;
            } else {
                neoTreeAfp.NeoContextMenuVisible = true;
                neoTreeAfp.NewFlowMenuVisible = newFlowLToolStripMenuItem.Enabled;
                neoTreeAfp.NewScheduleVisible = newScheduleSToolStripMenuItem.Enabled;
                neoTreeAfp.NewFileMonitorVisible = newFileMonitorMToolStripMenuItem.Enabled;
                neoTreeAfp.EditSettingMenuVisible = editSettingsSToolStripMenuItem.Enabled;
                neoTreeAfp.EditCopyMenuVisible = editCopyCToolStripMenuItem.Enabled;
                neoTreeAfp.EditDeleteMenuVisible = editDeleteDToolStripMenuItem.Enabled;
                neoTreeAfp.ExecuteMenuVisible = executeExecuteEToolStripMenuItem.Enabled;
                neoTreeAfp.FilterOnVisible = visibleFilterOnToolStripMenuItem.Enabled;
                neoTreeAfp.FilterOffVisible = visibleFilterOffToolStripMenuItem.Enabled;
            }
        }
        /// <summary>
        /// 操作履歴のコンテキストメニューを表示する
        /// </summary>
        /// <param name="isReExecuteVisible">実行ボタンの表示制御に使います</param>
        /// <param name="isSetBeginVisible">開始日時設定ボタンの表示制御に使います</param>
        /// <param name="isSetEndVisible">終了日時設定ボタンの表示制御に使います</param>
        private void visibleLogPaneContextMenu(string transaction, bool isReExecuteVisible, bool isSetBeginVisible, bool isSetEndVisible) {
            // The transaction type picks a resource key: Undefined gives "USendFile", Local gives
            // "LSendFileOfFlow" and anything else "None". The key's comma-separated menu IDs are
            // filtered by license and joined, and each requested item is hidden when its ID is
            // absent. Visible is only ever set to false here, so an item hidden here stays hidden
            // until something else sets it.
            Logging.DebugBegan();
            try {
                StringBuilder transactionId = new StringBuilder();
                // A null transaction throws at Equals. The catch logs it and no menu item is
                // changed.
                if (transaction.Equals(Common.TransactionType.Undefined.ToString())) {
                    transactionId.Append("USendFile");
                } else if (transaction.Equals(Common.TransactionType.Local.ToString())) {
                    transactionId.Append("LSendFileOfFlow");
                } else {
                    transactionId.Append("None");
                }

                string[] menuNode = getMenuResourceValue(
                    ResourceType.MenuNode, transactionId.ToString()
                    ).Split(new char[] { ',' });
                string[] menuNodeList = getMenuLicenseValue(menuNode, transaction
                    ).Split(new char[] { ',' });

                StringBuilder allowedMenuItem = new StringBuilder();
                foreach (string menuItemId in menuNodeList) {
                    // A separator is added only between entries, so the list "A,B" becomes "A, B"
                    // with no leading comma.
                    if (allowedMenuItem.Length > 0) {
                        allowedMenuItem.Append(", ");
                    }
                    allowedMenuItem.Append(menuItemId);
                }

                if (isReExecuteVisible == true) {
                    // IndexOf is a substring test on the joined string, so the ID also matches
                    // inside a longer ID. A false flag skips the test and leaves the item as it
                    // was.
                    if (allowedMenuItem.ToString().IndexOf("XX") == -1) {
                        paneReExecuteToolStripMenuItem.Visible = false;
                    }
                }
                if (isSetBeginVisible == true) {
                    // The begin and end date-time items are both tested against the same "VO" ID,
                    // each only when its own flag is true.
                    if (allowedMenuItem.ToString().IndexOf("VO") == -1) {
                        paneSetBeginDateTimeToolStripMenuItem.Visible = false;
                    }
                }
                if (isSetEndVisible == true) {
                    if (allowedMenuItem.ToString().IndexOf("VO") == -1) {
                        paneSetEndDateTimeToolStripMenuItem.Visible = false;
                    }
                }
            } catch (Exception ex) {
                Logging.DebugException(ex);
            }
        }
        #endregion

        #region WCFService
        /// <summary>
        /// WCFサービスを起動
        /// </summary>
        private void wcfStart() {
            Logging.DebugBegan();
            try {
                // Passing a service instance to ServiceHost makes WCF route every call to that
                // single object, which requires the service type to be marked
                // InstanceContextMode.Single.
                WcfService wcfService = new WcfService(); //IWcfService実装クラスのオブジェクト
                _Host = new ServiceHost(wcfService); //ServiceHostにオブジェクトをセット
                NetNamedPipeBinding netNamedPipe = new NetNamedPipeBinding();
                // The endpoint address comes from Common for the Notification service and is bound
                // with a named pipe, so it is reachable only from processes on the same machine.
                Uri baseAddress = new Uri(Common.GetWcfEndPointAddress(Common.WcfServices.Notification));
                _Host.AddServiceEndpoint(
                    typeof(Privano.Neo.Gui.IWcfService), netNamedPipe, baseAddress); //ServiceHostにエンドポイントを追加
                _Host.Open(); //ServiceHostをオープン
            } catch (Exception ex) {
                // Failures are only logged. _Host may already be assigned even when Open threw.
                Logging.DebugException(ex);
            }
        }
        /// <summary>
        /// WCFサービスを停止
        /// </summary>
        private void wcfEnd() {
            Logging.DebugBegan();
            try {
                // If wcfStart never ran, _Host is still null from the constructor. Close then
                // throws, and the catch only logs it.
                _Host.Close(); //ServiceHostをクローズ
            } catch (Exception ex) {
                Logging.DebugException(ex);
            }
        }
        #endregion

        /// <summary>
        /// ログファイル及びスケジュールリストファイルの読込
        /// </summary>
        private XDocument xmlRead(string filePath) {
            // The file is opened read-only with FileShare.ReadWrite so a log another process is
            // still writing can be read. On any failure, such as a missing file or malformed XML,
            // the empty XDocument created above is returned, and its Root is null.
            Logging.DebugBegan();
            XDocument result = new XDocument();
            try {
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8)) {
                        result = XDocument.Load(reader, LoadOptions.None);
                    }
                }
            } catch (Exception ex) {
                Logging.DebugException(ex);
            }
            return result;
        }
        /// <summary>
        /// ログフォルダからxmlファイルの読込を行いオブジェクトログ情報を追加する
        /// 
        /// 以下の2種類のログファイルを読み込む
        ///  ・操作ログファイル
        ///  ・実行ログファイル
        /// </summary>
        private void xmlToLogs(bool isAuto) {
            Logging.DebugBegan();
            // The shared log sequence is emptied first, so the two createLogs calls below rebuild
            // it from scratch and do not append to the previous results.
            _NeoCommon.Logs = XElement.EmptySequence;
            string executeLogsFolder = Path.Combine(_NeoCommon.ApplicationPath, _NeoLogger.OutputExecuteLogFolder);
            string operationLogsFolder = Path.Combine(_NeoCommon.ApplicationPath, _NeoLogger.OutputOperationLogFolder);
            // The begin and end values are parsed and formatted as eight-digit year-month-day
            // strings, which bound the range handed to createLogs.
            string sd = Common.TryParseDateTime(_BeginDateTime).ToString("yyyyMMdd");
            string ld = Common.TryParseDateTime(_EndDateTime).ToString("yyyyMMdd");
            /* 実行ログ */
            createLogs(executeLogsFolder, sd, ld);
            /* 操作ログ */
            createLogs(operationLogsFolder, sd, ld);
        }

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private frmMain() {
            // Private, so frmMain is constructed only from within the class. After
            // InitializeComponent every field gets its start value: the log range spans today from
            // 0:00:00.000 to 23:59:59.999, and all license levels are 0. With levels of 0,
            // visibleMenuAndTool shows the JX and Zengin items until real levels are set.
            Logging.DebugBegan();
            InitializeComponent();
            _Instance = null;
            _NeoCommon = Common.GetInstance();
            _NeoLogger = new Logging();
            _NeoSettings = new Settings();
            _ErrorInfoList = new ErrorList();
            _NeoLicense = new License();
            _NeoScheduleWatch = new Privano.Neo.Schedule.Biz.Watch();
            _NeoFileMonitorWatch = new Privano.Neo.FileMonitor.Biz.Watch();
            _IsAutoUpdate = true;
            // DateTime.Now is read once so the begin and end dates are the same day, even if
            // midnight passes during construction.
            DateTime now = DateTime.Now;
            _BeginDate = now;
            _BeginTime = "0:00:00.000";
            _EndDate = now;
            _EndTime = "23:59:59.999";
            _IsHiddenLogID = false;
            _HiddenLogIDs = new ArrayList();
            _IsApply = false;
            _Filter = new frmFilter();
            _DsUser = Settings.CreateUserList();
            _DsFile = Settings.CreateFileList();
            Privano.Neo.Afp.DataAccess.StaticData.Prepare();
            _LicenseBasic = 0;
            _LicenseJX = 0;
            _LicenseZgn = 0;
            _LicenseAny = 0;
            _VersionNumber = string.Empty;
            _AssemblyCopyright = string.Empty;
            _AssemblyProduct = string.Empty;
            // Operation-pane sort flags start as ascending, while every schedule and maintenance
            // pane flag below starts as false.
            _IsOperationPaneScheduleDateTimeAscending = true;
            _IsOperationPaneLogDateTimeAscending = true;
            _IsOperationPaneStatusAscending = true;
            _IsOperationPaneLogIDAscending = true;
            _IsOperationPaneStarterAscending = true;
            _IsOperationPaneMessageAscending = true;
            _IsSchedulePaneBinded = false;
            _IsSchedulePaneScheduleDateTimeAscending = false;
            _IsSchedulePaneStatusAscending = false;
            _IsSchedulePaneExecuteDateTimeAscending = false;
            _IsSchedulePaneExecuteResultAscending = false;
            _IsSchedulePaneScheduleNameAscending = false;
            _IsScheudlePaneUserNameAscending = false;
            _IsScheudlePaneFlowNameAscending = false;
            _IsScheudlePaneScheduleIntervalAscending = false;
            _IsScheudlePanePrevDateTimeAscending = false;
            _IsMaintenancePaneBinded = false;
            _IsMaintenancePaneStatusAscending = false;
            _IsMaintenancePaneSendOrReceiveAscending = false;
            _IsMaintenancePaneReceiveDateTimeAscending = false;
            _IsMaintenancePaneUserAscending = false;
            _IsMaintenancePaneFlowAscending = false;
            _IsMaintenancePaneFileAscending = false;
            _IsMaintenancePaneInputDataFileNameAscending = false;
            _IsMaintenancePaneProtocolAscending = false;
            _MaintentanceUser = string.Empty;
            _MaintenanceReceveDataFile = string.Empty;
            _MaintenanceProtocol = string.Empty;
            _MaintenanceInputDataFile = string.Empty;
            // Watchers, the schedule list window and the WCF host stay null until later code
            // creates them. wcfEnd relies on _Host being non-null.
            _LogWatcher = null;
            _ScheduleWatcher = null;
            _ReceiveInfoWatcher = null;
            _AfpFmtTrouble = string.Empty;
            _AfpFmtUnProcess = string.Empty;
            _NsProtocolValue = string.Empty;
            _NsFlowValue = string.Empty;
            _NsScheduleValue = string.Empty;
            _NsScheduleDateTimeValue = DateTime.MinValue;
            _NsStatusValue = string.Empty;
            _NsPrevDateTimeValue = DateTime.MinValue;
            // DateTime.MinValue is earlier than any real timestamp, so these update markers start
            // before every file or schedule time.
            _OperationLogUpdate = DateTime.MinValue;
            _ExecuteLogUpdate = DateTime.MinValue;
            _NextScheduleListUpdate = DateTime.MinValue;
            _ReceiveInformationUpdate = DateTime.MinValue;
            _NeoRoot = string.Empty;
            _OperationLogFolder = string.Empty;
            _ExecuteLogFolder = string.Empty;
            _ScheduleList = null;
            _IsLoad = false;
            _ScheduleListClickDateTime = DateTime.MinValue;
            _IsFirstDisplayOperationPane = false;
            _IsDoubleClickNextSchedule = false;
            _IsOutOfMemory = false;
            _TreeFilterProtocol = string.Empty;
            _TreeFilterUser = string.Empty;
            _TreeFilterSendOrReceive = string.Empty;
            _TreeFilterFile = string.Empty;
            _TreeFilterFlow = string.Empty;
            _Host = null;
        }
        #endregion
    }
}
