/*
 * Handles the main window's event wiring for four areas: the next-schedule list, the operation-log
 * list, the menu strip and the tree. In both grids, a cell click first copies the clicked row's
 * values into form fields such as the _Ns* and _Row* members. The context menu items and
 * double-click handlers then act on those stored values, not on the grid. So the handlers assume a
 * click on that row came first. Column header clicks flip a per-column direction flag and sort the
 * rows. A file system callback compares log write times and repaints the operation-log pane when a
 * newer write is seen.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Afp.Biz;
using Privano.Neo.Afp.UI;
using Privano.Neo.UI;

namespace Privano.Neo.Gui
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region NextSchedulePane

        #region Events

        /// <summary>
        /// Wait、Cancel予定一覧データグリッドビューセルマウスクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvScheduleList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Every step below sits inside one try block, so any failure, including a bad row
            // read, is only logged and the menu is not shown.
            Logging.DebugBegan();

            try
            {
                // Clicks on headers or the row-header column give a negative index and are
                // ignored. Any other button still refreshes the stored selection, but only a right
                // click opens the menu.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    // 選択中の予定情報を予定一覧から再取得する
                    this.getNextScheduleListSelectedRow(e.RowIndex);

                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        // コンテキストメニューの表示・非表示
                        this.schedulePaneExecuteToolStripMenuItem.Visible = false;
                        // All four items are hidden first, so each click starts from a blank menu.
                        // When the status is Executing or matches no known value, the menu still
                        // opens with none of these items visible.
                        this.schedulePaneModifyToolStripMenuItem.Visible = false;
                        this.schedulePaneWaitToolStripMenuItem.Visible = false;
                        this.schedulePaneCancelToolStripMenuItem.Visible = false;

                        // 日時変更ステータスが何と選択されているのかを取得する
                        if (!this._NsStatusValue.Equals(Common.NextScheduleStatus.Executing.ToString()))
                        {
                            // 日時変更ステータスがキャンセルの場合は「再登録」を表示する
                            if (this._NsStatusValue.Equals(Common.NextScheduleStatus.Cancel.ToString()))
                            {
                                this.schedulePaneWaitToolStripMenuItem.Visible = true;
                            }
                            // 日時変更ステータスが待機の場合は「実行、変更、キャンセル」を表示する
                            else if (this._NsStatusValue.Equals(Common.NextScheduleStatus.Wait.ToString()))
                            {
                                this.schedulePaneExecuteToolStripMenuItem.Visible = true;
                                this.schedulePaneModifyToolStripMenuItem.Visible = true;
                                this.schedulePaneCancelToolStripMenuItem.Visible = true;
                            }
                        }

                        // The clicked cell is selected by code because a right click does not
                        // select it in the grid. The menu opens at the cursor's screen position.
                        this.dgvScheduleList[e.ColumnIndex, e.RowIndex].Selected = true;
                        this.schedulePaneMenuStrip.Show(Control.MousePosition);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// Wait、Cancel予定一覧データグリッドビュー行ダブルクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvScheduleList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The wait cursor is set before the checks, so each early return below has to put the
            // default cursor back itself.
            Logging.DebugBegan();

            this.Cursor = Cursors.WaitCursor;

            if (e.RowIndex == -1)
            {
                // ヘッダー選択。
                this.Cursor = Cursors.Default;
                return;
            }

            // _IsDoubleClickNextSchedule guards against re-entry. A second double-click while the
            // dialog from the first is still open returns at once, and the flag is cleared only in
            // the finally block below.
            if (this._IsDoubleClickNextSchedule)
            {
                // 予約処理ダイアログの起動中にダブルクリックは無効。
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                // ダブルクリック中に移行
                this._IsDoubleClickNextSchedule = true;
            }

            // Utility.ChangeScheduleDateTime is the same call the Modify menu item makes. Here it
            // is reached only for rows whose status is Wait, so double-clicking a Cancel or
            // Executing row does nothing.
            var util = new Neo.Schedule.UI.Utility();

            if (e.RowIndex != -1)
            {
                try
                {
                    // 選択中の予定情報を予定一覧から再取得する
                    this.getNextScheduleListSelectedRow(e.RowIndex);

                    if (this._NsStatusValue.Equals(Neo.Common.NextScheduleStatus.Wait.ToString()))
                    {
                        // Every argument comes from the fields that getNextScheduleListSelectedRow
                        // has just filled in for e.RowIndex, so the dialog works on the clicked
                        // row even if the selection differs.
                        util.ChangeScheduleDateTime(this._NsProtocolValue, this._NsFlowValue, this._NsUserValue, this._NsFileValue, this._NsScheduleValue, this._NsScheduleDateTimeValue, this._NsStatusValue, this._NsPrevDateTimeValue);
                    }
                }
                catch (Exception ex)
                {
                    Logging.DebugException(ex);
                }
                finally
                {
                    // The finally block runs whether or not the call threw. The guard flag and
                    // cursor are always reset, so a failed dialog does not block later
                    // double-clicks.
                    util = null;
                    this._IsDoubleClickNextSchedule = false;
                    this.Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Wait、Cancel予定一覧データグリッドビューソートカラムクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvScheduleList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Logging.DebugBegan();

            try
            {
                // The sort glyphs on every column are reset before the clicked column's glyph is
                // set again near the end. This leaves only the clicked column marked.
                dgvScheduleList.Invalidate();
                Utilitiy.InitializeSortGlyph(this.dgvScheduleList);

                // データセット取得
                DataSet dsBindedSource = new DataSet();
                DataTable dtBind = new DataTable();
                DataView dvBindedSource = new DataView();
                // _IsSchedulePaneBinded means the grid is still bound to the DataSet, so the view
                // is taken from its Display table. After the first sort, the grid is bound
                // straight to that DataView and the flag is cleared, so later clicks take the else
                // branch and cast the DataSource to a DataView.
                if (this._IsSchedulePaneBinded)
                {
                    dsBindedSource = (DataSet)this.dgvScheduleList.DataSource;
                    dtBind = dsBindedSource.Tables[Common.NextScheduleDisplayConditionParamaterName.Display.ToString()];
                    dvBindedSource = dtBind.DefaultView;
                }
                else
                {
                    dvBindedSource = (DataView)this.dgvScheduleList.DataSource;
                }

                // result holds the column's direction flag as it was before this click, and each
                // case stores its inverse. A column toggles between directions on successive
                // clicks.
                bool result = false;

                StringBuilder sbSortKeys = new StringBuilder();
                switch (e.ColumnIndex)
                {
                    case 0: // 実行予定日時
                        sbSortKeys.Append("ScheduleDateTime");
                        result = this._IsSchedulePaneScheduleDateTimeAscending;
                        this._IsSchedulePaneScheduleDateTimeAscending = !result;
                        break;
                    case 1: // 日時変更
                        sbSortKeys.Append("Status");
                        result = this._IsSchedulePaneStatusAscending;
                        this._IsSchedulePaneStatusAscending = !result;
                        break;
                    // Column 3 adds no key of its own. Its sort is only the ExecutedDateTime tail
                    // added below, with its own direction flag.
                    case 3: // 実行完了日時
                        result = this._IsSchedulePaneExecuteDateTimeAscending;
                        this._IsSchedulePaneExecuteDateTimeAscending = !result;
                        break;
                    case 4: // 実行結果
                        sbSortKeys.Append("ExecutedResult");
                        result = this._IsSchedulePaneExecuteResultAscending;
                        this._IsSchedulePaneExecuteResultAscending = !result;
                        break;
                    case 6: // スケジュール
                        sbSortKeys.Append("Schedule");
                        result = this._IsSchedulePaneScheduleNameAscending;
                        this._IsSchedulePaneScheduleNameAscending = !result;
                        break;
                    case 7: // ユーザ
                        sbSortKeys.Append("User");
                        result = this._IsScheudlePaneUserNameAscending;
                        this._IsScheudlePaneUserNameAscending = !result;
                        break;
                    case 8: // フロー名
                        sbSortKeys.Append("Flow");
                        result = this._IsScheudlePaneFlowNameAscending;
                        this._IsScheudlePaneFlowNameAscending = !result;
                        break;
                    case 9: // 動作間隔
                        sbSortKeys.Append("IntervalCode");
                        result = this._IsScheudlePaneScheduleIntervalAscending;
                        this._IsScheudlePaneScheduleIntervalAscending = !result;
                        break;
                    case 10: // 前回実行日時
                        sbSortKeys.Append("PrevDateTime");
                        result = this._IsScheudlePanePrevDateTimeAscending;
                        this._IsScheudlePanePrevDateTimeAscending = !result;
                        break;
                    // Columns 11 and 12, and any column not listed such as 2 or 5, leave result
                    // false and add no key. Clicking them always gives "ExecutedDateTime DESC".
                    case 11: // HiddenStatus
                        break;
                    case 12: // Message
                        break;
                }

                // ExecutedDateTime is always the last key, sorted in the same direction as the
                // primary key. Example: with the column 0 flag false, the string becomes
                // "ScheduleDateTime DESC, ExecutedDateTime DESC", and the flag turns true so the
                // next click uses ASC.
                if (result)
                {
                    if (sbSortKeys.Length > 0)
                    {
                        sbSortKeys.Append(" ASC, ");
                    }
                    sbSortKeys.Append("ExecutedDateTime ASC");
                }
                else
                {
                    if (sbSortKeys.Length > 0)
                    {
                        sbSortKeys.Append(" DESC, ");
                    }
                    sbSortKeys.Append("ExecutedDateTime DESC");
                }

                // Setting DataView.Sort reorders the view's rows in place. A key name the table
                // lacks makes it throw, and the catch below only logs that.
                dvBindedSource.Sort = sbSortKeys.ToString();

                dgvScheduleList.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                this.dgvScheduleList.DataSource = dvBindedSource;
                dgvScheduleList.Refresh();
                // From here on, the grid is bound to the DataView, not the DataSet. The cast at
                // the top of this method depends on that.
                this._IsSchedulePaneBinded = false;

                //ソート方向を変えたら再作成必須
                this.dgvScheduleList.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection =
                    result ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;

                // Row icons and back colours are set again after the rebind, on the rows in their
                // new order.
                setIconAndBackColorOfNextSchedule();
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// コンテキストメニュー「実行(Wait時)」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void schedulePaneExecuteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Asks the schedule watcher to move the stored schedule to Execute. The values passed
            // are those captured by the last cell click, since the menu only opens after one.
            this._NeoScheduleWatch.ChangeStatus(Schedule.Biz.Watch.StatusType.Execute, this._NsProtocolValue, this._NsFlowValue, this._NsUserValue, this._NsFileValue, this._NsScheduleValue, this._NsScheduleDateTimeValue, this._NsPrevDateTimeValue);
        }

        /// <summary>
        /// コンテキストメニュー「変更(Wait時)」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void schedulePaneModifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Opens the same date and time change dialog as a double-click. This path does not use
            // the double-click guard flag.
            var util = new Neo.Schedule.UI.Utility();
            util.ChangeScheduleDateTime(this._NsProtocolValue, this._NsFlowValue, this._NsUserValue, this._NsFileValue, this._NsScheduleValue, this._NsScheduleDateTimeValue, this._NsStatusValue, this._NsPrevDateTimeValue);
        }

        /// <summary>
        /// コンテキストメニュー「再登録(Cancel時)」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void schedulePaneWaitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Offered only for Cancel rows, this asks the watcher to put the stored schedule back
            // to Wait.
            this._NeoScheduleWatch.ChangeStatus(Schedule.Biz.Watch.StatusType.Wait, this._NsProtocolValue, this._NsFlowValue, this._NsUserValue, this._NsFileValue, this._NsScheduleValue, this._NsScheduleDateTimeValue, this._NsPrevDateTimeValue);
        }

        /// <summary>
        /// コンテキストメニュー「キャンセル(Wait時)」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void schedulePaneCancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Offered only for Wait rows, this asks the watcher to set the stored schedule to
            // Cancel.
            this._NeoScheduleWatch.ChangeStatus(Schedule.Biz.Watch.StatusType.Cancel, this._NsProtocolValue, this._NsFlowValue, this._NsUserValue, this._NsFileValue, this._NsScheduleValue, this._NsScheduleDateTimeValue, this._NsPrevDateTimeValue);
        }

        #endregion

        #region SizeChangedEvents

        /// <summary>
        /// Next Schedule Pane Enterイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvScheduleList_Enter(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Entering the grid points help at the grid, then refreshes menu and toolbar state
            // through isNotTreeSelect and enableMenuAndTool.
            this.setHelp(this.dgvScheduleList);
            this.isNotTreeSelect();
            this.enableMenuAndTool();
        }

        /// <summary>
        /// Next Schedule Pain SizeChangedイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvScheduleList_SizeChanged(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Recomputes column widths for the new grid size. The false argument is passed as is.
            this.adjustNextSchedulePaneColumnWidth(false);
        }
        #endregion

        #endregion

        #region OperationLogPane

        #region Events

        /// <summary>
        /// 動作ログ一覧データグリッドビューセルマウスクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvOperation_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Logging.DebugBegan();

            // These three flags record which optional menu items are made visible, and are handed
            // to visibleLogPaneContextMenu.
            var reExcute = false;
            var setStart = false;
            var setEnd = false;

            try
            {
                // Every click on a data cell, with any button, copies the row's fifteen column
                // values into the _Row* fields. The menu handlers, the double-click handler and
                // the date-setting items read those fields later.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    this._RowLogDateTime = Common.TryParseString(this.dgvOperation["LogDateTime", e.RowIndex].Value);
                    this._RowStatus = Common.TryParseString(this.dgvOperation["StatusValue", e.RowIndex].Value);
                    this._RowExtend1 = Common.TryParseString(this.dgvOperation["Extend1", e.RowIndex].Value);
                    this._RowExtend2 = Common.TryParseString(this.dgvOperation["Extend2", e.RowIndex].Value);
                    this._RowTransaction = Common.TryParseString(this.dgvOperation["Transaction", e.RowIndex].Value);
                    this._RowRelationID = Common.TryParseString(this.dgvOperation["RelationID", e.RowIndex].Value);
                    this._RowProtocol = Common.TryParseString(this.dgvOperation["Protocol", e.RowIndex].Value);
                    this._RowUser = Common.TryParseString(this.dgvOperation["User", e.RowIndex].Value);
                    this._RowSendOrReceive = Common.TryParseString(this.dgvOperation["SendOrReceive", e.RowIndex].Value);
                    this._RowFile = Common.TryParseString(this.dgvOperation["File", e.RowIndex].Value);
                    this._RowFlow = Common.TryParseString(this.dgvOperation["Flow", e.RowIndex].Value);
                    this._RowMessage = Common.TryParseString(this.dgvOperation["Message", e.RowIndex].Value);
                    this._RowGuidance = Common.TryParseString(this.dgvOperation["Guidance", e.RowIndex].Value);
                    this._RowReExecute = Common.TryParseString(this.dgvOperation["ReExecute", e.RowIndex].Value);
                    this._RowLogID = Common.TryParseString(this.dgvOperation["LogID", e.RowIndex].Value);

                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        // コンテキストメニューの表示・非表示（詳細、再実行、動作ログ）
                        this.paneDetailToolStripMenuItem.Visible = false;
                        this.paneReExecuteToolStripMenuItem.Visible = false;
                        this.paneOperationLogViewToolStripMenuItem.Visible = false;
                        // Success, Failure and Cancel rows are treated as finished. They get the
                        // log viewer item, while any other status gets the Detail item.
                        if (this._RowStatus.Equals(Common.OperationStatus.Success.ToString())
                            || this._RowStatus.Equals(Common.OperationStatus.Failure.ToString())
                            || this._RowStatus.Equals(Common.OperationStatus.Cancel.ToString()))
                        {
                            this.paneReExecuteToolStripMenuItem.Visible = false;
                            this.paneOperationLogViewToolStripMenuItem.Visible = true;
                            // Re-execute is offered only for Failure or Cancel rows whose
                            // ReExecute column reads "true" in any letter case, since the value is
                            // lowered before comparing.
                            if ((this._RowStatus.Equals(Common.OperationStatus.Failure.ToString())
                                || this._RowStatus.Equals(Common.OperationStatus.Cancel.ToString())
                                ) && "true".Equals(this._RowReExecute.ToLower()))
                            {
                                this.paneReExecuteToolStripMenuItem.Visible = true;
                                reExcute = true;
                            }
                        }
                        else
                        {
                            this.paneDetailToolStripMenuItem.Visible = true;
                        }

                        this.paneSetBeginDateTimeToolStripMenuItem.Visible = false;
                        this.paneSetEndDateTimeToolStripMenuItem.Visible = false;
                        // The begin and end date items appear only while the filter exists and is
                        // visible. Their click handlers call _Filter without a null check and rely
                        // on this.
                        if (this._Filter != null && this._Filter.Visible)
                        {
                            this.paneSetBeginDateTimeToolStripMenuItem.Visible = true;
                            this.paneSetEndDateTimeToolStripMenuItem.Visible = true;
                            setStart = true;
                            setEnd = true;
                        }

                        // The transaction type and the three flags are passed on to finish setting
                        // up the menu before it is shown at the cursor.
                        this.visibleLogPaneContextMenu(this._RowTransaction, reExcute, setStart, setEnd);
                        this.dgvOperation[e.ColumnIndex, e.RowIndex].Selected = true;
                        this.operationPaneMenuStrip.Show(Control.MousePosition);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }

        }

        /// <summary>
        /// 動作ログ一覧データグリッドビュー行ダブルクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvOperation_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Logging.DebugBegan();

            // The branch uses _RowStatus from the preceding cell click of the double-click, but
            // the detail values are read from the first selected row. Both point to the same row
            // only when that click selected it.
            if (e.RowIndex != -1)
            {
                if (this._RowStatus.Equals(Common.OperationStatus.Success.ToString())
                    || this._RowStatus.Equals(Common.OperationStatus.Failure.ToString())
                    || this._RowStatus.Equals(Common.OperationStatus.Cancel.ToString()))
                {
                    this.showOperationLogViewer();
                }
                else
                {
                    this.ShowLogDetail(
                        Common.TryParseString(this.dgvOperation["LogDateTime", this.dgvOperation.SelectedRows[0].Index].Value),
                        Common.TryParseString(this.dgvOperation["StatusValue", this.dgvOperation.SelectedRows[0].Index].Value),
                        Common.TryParseString(this.dgvOperation["LogID", this.dgvOperation.SelectedRows[0].Index].Value),
                        Common.TryParseString(this.dgvOperation["Message", this.dgvOperation.SelectedRows[0].Index].Value),
                        Common.TryParseString(this.dgvOperation["Guidance", this.dgvOperation.SelectedRows[0].Index].Value));
                }
            }
        }

        /// <summary>
        /// 動作ログ一覧データグリッドビューソートカラムクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvOperation_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Logging.DebugBegan();

            try
            {
                // Header clicks sort only while visibleSortOrderDateDToolStripMenuItem is checked.
                // Otherwise they do nothing.
                if (this.visibleSortOrderDateDToolStripMenuItem.Checked)
                {
                    this.dgvOperation.Invalidate();
                    Neo.UI.Utilitiy.InitializeSortGlyph(this.dgvOperation);
                    bool result = false;

                    StringBuilder sbSortKeys = new StringBuilder();
                    // Columns above 5 add no key, so the comparer gets an empty key string, and
                    // result stays false.
                    switch (e.ColumnIndex)
                    {
                        case 0: //動作日付
                            sbSortKeys.Append("ScheduleDateTime");
                            result = this._IsOperationPaneScheduleDateTimeAscending;
                            this._IsOperationPaneScheduleDateTimeAscending = !result;
                            break;
                        case 1: //実行日付
                            sbSortKeys.Append("LogDateTime");
                            result = this._IsOperationPaneLogDateTimeAscending;
                            this._IsOperationPaneLogDateTimeAscending = !result;
                            break;
                        case 2: //ステータス
                            sbSortKeys.Append("StatusValue");
                            result = this._IsOperationPaneStatusAscending;
                            this._IsOperationPaneStatusAscending = !result;
                            break;
                        case 3:
                            sbSortKeys.Append("LogID");
                            result = this._IsOperationPaneLogIDAscending;
                            this._IsOperationPaneLogIDAscending = !result;
                            break;
                        case 4:
                            sbSortKeys.Append("StarterValue");
                            result = this._IsOperationPaneStarterAscending;
                            this._IsOperationPaneStarterAscending = !result;
                            break;
                        case 5:
                            sbSortKeys.Append("Message");
                            result = this._IsOperationPaneMessageAscending;
                            this._IsOperationPaneMessageAscending = !result;
                            break;
                    }

                    // A true flag builds the comparer with Descending and sets the Ascending
                    // glyph. A false flag uses Ascending with the Descending glyph. LogDateTime is
                    // always passed as the comparer's third argument.
                    if (result)
                    {
                        this.dgvOperation.Sort(new NeoDataGridViewCustomComparer(System.Windows.Forms.SortOrder.Descending, sbSortKeys.ToString(), "LogDateTime"));
                        //ソート方向を変えたら再作成必須
                        this.dgvOperation.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                    }
                    else
                    {
                        this.dgvOperation.Sort(new NeoDataGridViewCustomComparer(System.Windows.Forms.SortOrder.Ascending, sbSortKeys.ToString(), "LogDateTime"));
                        //ソート方向を変えたら再作成必須
                        this.dgvOperation.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                    }

                    this.dgvOperation.Refresh();
                }
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// コンテキストメニュー「詳細」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void paneDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Shows the detail dialog from the first selected row's five columns, which the right
            // click that opened the menu has just selected.
            this.ShowLogDetail(
                Common.TryParseString(this.dgvOperation["LogDateTime", this.dgvOperation.SelectedRows[0].Index].Value),
                Common.TryParseString(this.dgvOperation["StatusValue", this.dgvOperation.SelectedRows[0].Index].Value),
                Common.TryParseString(this.dgvOperation["LogID", this.dgvOperation.SelectedRows[0].Index].Value),
                Common.TryParseString(this.dgvOperation["Message", this.dgvOperation.SelectedRows[0].Index].Value),
                Common.TryParseString(this.dgvOperation["Guidance", this.dgvOperation.SelectedRows[0].Index].Value));
        }

        /// <summary>
        /// コンテキストメニュー「再実行」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void paneReExecuteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();

            // Extend1 is comma separated: field 0 is the protocol, field 1 the ANSaFOS message ID
            // and field 2 the local data file. Extend2 is split on " -", and empty pieces are
            // dropped.
            string[] args = this._RowExtend1.Split(',');
            string[] paras = this._RowExtend2.Split(new string[] { " -" }, StringSplitOptions.RemoveEmptyEntries);
            if (this._RowTransaction.Equals(Neo.Common.TransactionType.Schedule.ToString()))
            {
                // transactionが実行予定(プロトコル/フロー)の場合
                bool isSend = false;
                // existExtend1 turns false if any comma field is empty. For example, "ANSaFOS,,x"
                // gives an empty field 1, so the message ID is not read and the row cannot count
                // as a send.
                bool existExtend1 = true;
                foreach (string value in args)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        existExtend1 = false;
                        break;
                    }
                }
                string protocol = string.Empty;
                // string.Split always returns at least one element, so args[0] exists even when
                // Extend1 is empty.
                if (!string.IsNullOrEmpty(args[0]))
                {
                    protocol = args[0];
                }
                string messageID = string.Empty;
                if (existExtend1 && args.Length > 1)
                {
                    // ANSaFOSのみ
                    if (protocol.Equals(Neo.Common.Protocol.ANSaFOS.ToString()))
                    {
                        messageID = args[1];
                    }
                }
                string dataFile = string.Empty;
                string user = string.Empty;
                string sendOrReceive = string.Empty;

                ArrayList alExt2 = new ArrayList();
                // ANSaFOS
                if (protocol.Equals(Neo.Common.Protocol.ANSaFOS.ToString()))
                {
                    // Each entry of the parsed Extend2 list is matched by its leading prefix, and
                    // Common.ReplaceString gives the value that is appended. Entries with no known
                    // prefix are skipped.
                    alExt2 = Common.GetExtend2Paramaters(paras, false);
                    {
                        for (int i = 0; i < alExt2.Count; i++)
                        {
                            if (alExt2[i].ToString().IndexOf("-User ") == 0)
                            {
                                user += Common.ReplaceString(alExt2[i].ToString(), "-User ");
                            }
                            else if (alExt2[i].ToString().IndexOf("File ") == 0)
                            {
                                dataFile += Common.ReplaceString(alExt2[i].ToString(), "File ");
                            }
                            else if (alExt2[i].ToString().IndexOf("SendOrReceive ") == 0)
                            {
                                sendOrReceive += Common.ReplaceString(alExt2[i].ToString(), "SendOrReceive ");
                            }
                        }

                        // A row counts as a send only when Extend1 had no empty fields and
                        // SendOrReceive is exactly "Send". Anything else takes the re-execution
                        // path.
                        if (existExtend1 && sendOrReceive.Equals("Send"))
                        {
                            isSend = true;
                        }
                    }

                    // These emptiness checks come after the parsing above, so they only decide
                    // whether a dialog opens. Each failing case shows the fixed message for its ID
                    // and returns.
                    if (string.IsNullOrEmpty(this._RowExtend1))
                    {
                        this._NeoCommon.MessageID = "10000016";
                        Common.ShowMessageError(this._NeoCommon.GetFixedMessage(), this.Text);
                        return;
                    }

                    if (string.IsNullOrEmpty(this._RowExtend2))
                    {
                        this._NeoCommon.MessageID = "10000019";
                        Common.ShowMessageError(this._NeoCommon.GetFixedMessage(), this.Text);
                        return;
                    }

                    if (!isSend)
                    {
                        // A data file named "BOX" in any case selects the multi-file setting type
                        // for the check. Any other name selects the single-file type. If the check
                        // fails, the method returns with no dialog.
                        if (!checkSchema(
                            Common.ActionMode.Edit.ToString(),
                            dataFile.ToUpper().Equals("BOX") ? frmMain.SelectedType.ANSaFOSSettingMultiFile : frmMain.SelectedType.ANSaFOSSettingFile,
                            protocol,
                            user,
                            dataFile,
                            string.Empty)) return;

                        var dialog = new frmReExecutionBegin();
                        dialog.StartPosition = FormStartPosition.CenterParent;
                        dialog.Protocol = Common.Protocol.ANSaFOS.ToString();
                        // The whole Extend2 text is handed to the dialog as is, not the parsed
                        // values.
                        dialog.Paramater = this._RowExtend2;
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                    else
                    {
                        // Resending needs the message ID from Extend1 field 1. It stays empty when
                        // that field is blank or the protocol does not match, and that case stops
                        // here with message 10000017.
                        if (string.IsNullOrEmpty(messageID))
                        {
                            this._NeoCommon.MessageID = "10000017";
                            Common.ShowMessageError(this._NeoCommon.GetFixedMessage(), this.Text);
                            return;
                        }

                        // A missing third field leaves the local data file empty, which is
                        // reported by the check below.
                        string localDataFile = args.Length > 2 ? args[2] : string.Empty;
                        if (string.IsNullOrEmpty(localDataFile))
                        {
                            this._NeoCommon.MessageID = "10000018";
                            Common.ShowMessageError(this._NeoCommon.GetFixedMessage(), this.Text);
                            return;
                        }

                        // The schema check for a send always uses the send-file type, whatever the
                        // data file name is.
                        if (!checkSchema(
                            Common.ActionMode.Edit.ToString(),
                            frmMain.SelectedType.SendFile,
                            protocol,
                            user,
                            dataFile,
                            string.Empty)) return;


                        var dialog = new frmReSendBegin();
                        dialog.StartPosition = FormStartPosition.CenterParent;
                        dialog.Protocol = Common.Protocol.ANSaFOS.ToString();
                        dialog.MessageID = messageID;
                        dialog.DataFile = localDataFile;
                        dialog.Paramater = this._RowExtend2;
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                }
                // Zengin
                else if (protocol.Equals(Neo.Common.Protocol.ZGN.ToString()))
                {
                    // Zengin uses its own Extend2 parser. Its prefixes differ from ANSaFOS: "User
                    // " has no leading dash here and "-CycleNo " has one.
                    alExt2 = Common.GetExtend2ZgnParameters(paras);
                    string zgnUser = string.Empty;
                    string file = string.Empty;
                    int cycleNo = 0;
                    string zgnDataFile = string.Empty;
                    for (int i = 0; i < alExt2.Count; i++)
                    {
                        if (alExt2[i].ToString().IndexOf("User ") == 0)
                        {
                            zgnUser += Common.ReplaceString(alExt2[i].ToString(), "User ");
                            // All spaces are removed from the user value, so "A B" becomes "AB".
                            // This cleaned value is used both for the dialog and for loading the
                            // file setting.
                            zgnUser = zgnUser.Replace(" ", "");
                        }
                        else if (alExt2[i].ToString().IndexOf("File ") == 0)
                        {
                            file += Common.ReplaceString(alExt2[i].ToString(), "File ");
                        }
                        else if (alExt2[i].ToString().IndexOf("SendOrReceive ") == 0)
                        {
                            sendOrReceive += Common.ReplaceString(alExt2[i].ToString(), "SendOrReceive ");
                        }
                        else if (alExt2[i].ToString().IndexOf("-CycleNo ") == 0)
                        {
                            // Cycle numbers are added onto a starting value of 0, so a single
                            // -CycleNo entry gives its parsed value as is.
                            cycleNo += Common.TryParseInt(Common.ReplaceString(alExt2[i].ToString(), "-CycleNo "));
                        }
                    }
                    // This index is read before the Extend1/Extend2 emptiness checks. A Zengin
                    // Extend1 with fewer than three fields leaves the data file empty.
                    zgnDataFile = args.Length > 2 ? args[2] : string.Empty;

                    if (string.IsNullOrEmpty(this._RowExtend1))
                    {
                        this._NeoCommon.MessageID = "10000016";
                        Common.ShowMessageError(this._NeoCommon.GetFixedMessage(), this.Text);
                        return;
                    }

                    if (string.IsNullOrEmpty(this._RowExtend2))
                    {
                        this._NeoCommon.MessageID = "10000019";
                        Common.ShowMessageError(this._NeoCommon.GetFixedMessage(), this.Text);
                        return;
                    }

                    var dialog = new Neo.Zgn.UI.frmExecutionBegin();
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.User = zgnUser;
                    dialog.File = file;
                    dialog.CycleNo = cycleNo.ToString();
                    dialog.DataFileName = zgnDataFile;
                    // Both "Receive" and "ReReceive" rows open the dialog in "ReReceive" mode. Any
                    // value other than those and "Send" leaves the mode empty.
                    if (sendOrReceive.Equals("Receive") || sendOrReceive.Equals("ReReceive"))
                    {
                        dialog.SendOrReceive = "ReReceive";
                    }
                    else if (sendOrReceive.Equals("Send"))
                    {
                        dialog.SendOrReceive = "Send";
                    }
                    else
                    {
                        dialog.SendOrReceive = string.Empty;
                    }

                    Neo.Base.BusinessLogics.Entities.Entity entity = null;
                    // The setting that gets loaded matches the row's direction. Any value that is
                    // not "Send" loads the receive-file setting.
                    if (sendOrReceive.Equals("Send"))
                    {
                        var setting = new Neo.Zgn.Biz.SendFileSetting();
                        entity = setting.Edit(zgnUser, file, false);
                    }
                    else
                    {
                        var setting = new Neo.Zgn.Biz.ReceiveFileSetting();
                        entity = setting.Edit(zgnUser, file, false);
                    }

                    var source = (XDocument)entity.GetSource();
                    // The setting's XML is searched under Config/FileType for ZenginFileType
                    // elements whose File matches. Among those, the first one whose SendOrReceive
                    // equals the row's raw value sets IsCycleControl. If none matches, the dialog
                    // keeps its own default.
                    var fileTypes = source.Element("Config").Element("FileType").Elements("ZenginFileType")
                        .Where(element => element.Element("File").Value.Equals(file));
                    foreach (XElement fileType in fileTypes)
                    {
                        if (fileType.Element("SendOrReceive").Value.Equals(sendOrReceive))
                        {
                            dialog.IsCycleControl = Common.TryParseBool(fileType.Element("IsCycleControl").Value);
                            break;
                        }
                    }

                    dialog.ShowDialog();
                    dialog.Dispose();
                }
            }
            else if (this._RowTransaction.Equals(Neo.Common.TransactionType.Flow.ToString()))
            {
                // transactionがフローの場合
                this.flowReExecute(args, paras);
            }
        }

        /// <summary>
        /// コンテキストメニュー「日付をここから設定」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void paneSetBeginDateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // The filter start date is set from the LogDateTime text captured on the last cell
            // click, after passing it through Common.TryParseDateTime.
            this._Filter.SetBeginDate(Common.TryParseDateTime(this._RowLogDateTime));
        }

        /// <summary>
        /// コンテキストメニュー「日付をここまで設定」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void paneSetEndDateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Like the start-date item, this sets the filter's end date from the stored
            // LogDateTime of the clicked row.
            this._Filter.SetEndDate(Common.TryParseDateTime(this._RowLogDateTime));
        }

        /// <summary>
        /// コンテキストメニュー「動作ログの表示」クリック処理
        /// </summary>
        /// <param name="sender">観点</param>
        /// <param name="e">イベントデータ</param>
        private void paneOperationLogViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            // Shares the viewer path used when a finished row is double-clicked.
            this.showOperationLogViewer();
        }

        #endregion

        #region SizeChangedEvents

        /// <summary>
        /// 動作ログ一覧 エンターイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvOperation_Enter(object sender, EventArgs e)
        {
            Logging.Debug();
            // Points help at the log grid and refreshes menu and toolbar state, the same as
            // entering the schedule grid.
            this.setHelp(this.dgvOperation);
            this.isNotTreeSelect();
            this.enableMenuAndTool();
        }

        /// <summary>
        /// 動作ログ一覧 SizeChangedイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvOperation_SizeChanged(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            this.adjustOperationLogPaneColumnWidth(false);
        }

        /// <summary>
        /// 動作ログソートカスタム比較
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dgvOperation_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            Logging.DebugBegan();
            try
            {
                // Only the LogID column gets custom handling. Its text is compared as integers, so
                // "9" sorts before "10". Empty text counts as 0, and e.Handled makes the grid use
                // this result.
                if (e.Column.Name.Equals("LogID"))
                {
                    string strLogIDx = e.CellValue1.ToString();
                    string strLogIDy = e.CellValue2.ToString();
                    int intLogIDx = 0;
                    int intLogIDy = 0;
                    if (!string.IsNullOrEmpty(strLogIDx))
                    {
                        intLogIDx = Common.TryParseInt(strLogIDx);
                    }
                    if (!string.IsNullOrEmpty(strLogIDy))
                    {
                        intLogIDy = Common.TryParseInt(strLogIDy);
                    }
                    // A negative, zero or positive difference tells the grid the order. Example:
                    // IDs 12 and 30 give -18, so 12 comes first.
                    e.SortResult = intLogIDx - intLogIDy;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        #endregion

        #region Others

        /// <summary>
        /// ログフォルダの変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void log_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            Logging.DebugBegan();
            var isChanged = false;

            try
            {
                var changed = DateTime.Now;
                // A stored time later than now means the tracked times are ahead of the clock.
                // Both are reset to now and the pane is repainted, whatever the path was.
                if (this._OperationLogUpdate > changed || this._ExecuteLogUpdate > changed)
                {
                    this._OperationLogUpdate = changed;
                    this._ExecuteLogUpdate = changed;
                    isChanged = true;
                }
                else
                {
                    var fullpath = e.FullPath;
                    // A path containing the operation log folder text updates the operation-log
                    // time. Any other path is treated as an execute log.
                    if (fullpath.IndexOf(this._OperationLogFolder) > -1)
                    {
                        // 動作ログ
                        var updated = Neo.Common.GetFileLastWriteTime(fullpath);
                        // A repaint happens only when the file's last write time is newer than the
                        // one stored, so repeated events for the same write cause one repaint.
                        if (this._OperationLogUpdate < updated)
                        {
                            this._OperationLogUpdate = updated;
                            isChanged = true;
                        }
                    }
                    else
                    {
                        // 実行ログ
                        var updated = Neo.Common.GetFileLastWriteTime(fullpath);
                        if (this._ExecuteLogUpdate < updated)
                        {
                            this._ExecuteLogUpdate = updated;
                            isChanged = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
            finally
            {
                // The repaint is in finally, so a change already seen still repaints if a later
                // step throws.
                if (isChanged)
                {
                    this.repaintOperationLogPane();
                }
            }
        }

        #endregion


        #endregion    // OperationLogPane

        #region MenuStrip、ToolStrip

        #region Events

        /// <summary>
        /// メニューストリップ MenuActivateイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void menuStrip_MenuActivate(object sender, EventArgs e)
        {
            // While the menu strip is active, help points at the whole form, not one pane.
            this.setHelp(this);
        }

        #endregion

        #endregion

        #region TreeAfp

        #region Events

        #region SizeChange

        /// <summary>
        /// afp tree size changedイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void neoTreeAfp_SizeChanged(object sender, EventArgs e)
        {
            Logging.DebugBegan();
            try
            {
                // Invalidate marks the tree for repainting. The Refresh in finally forces an
                // immediate redraw even if Invalidate throws.
                this.neoTreeAfp.Invalidate();
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
            finally
            {
                this.neoTreeAfp.Refresh();
            }
        }
        #endregion

        #region Mouse and Click

        /// <summary>
        /// afp ツリー大分類ノードクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void neoTreeAfp_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Logging.DebugBegan();
            // Each node click refreshes which menu and toolbar items are enabled for the newly
            // selected node.
            this.enableMenuAndTool();
        }

        /// <summary>
        /// afp ツリー大分類ノードダブルクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void neoTreeAfp_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Logging.DebugBegan();
            // フローは編集不可
            if (this._NeoCommon.NeoSelectedIconType != Common.IconType.Flow && this.editSettingsSToolStripMenuItem.Enabled)
            {
                this.editSettings();
            }
        }

        #endregion    //Mouse and Click

        #endregion    //Events

        #endregion    //TreeAfp

    }    // frmMain
}
