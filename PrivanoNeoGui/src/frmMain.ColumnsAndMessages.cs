/*
 * Keeps the main form's panes in step with its settings and state. The operation log refresh runs
 * a fixed chain of helpers that share the collections held in _NeoCommon, works out the page index
 * from the two resulting counts, and then releases those collections. Three column-width routines
 * first measure content-fit widths and then stretch the final column of each grid to fill the
 * visible width. The rest syncs menu and toolbar check states with form fields, runs a
 * per-node-type settings schema check that reports errors in one dialog, and runs an external
 * check tool whose failure ends the process.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using Privano.Neo.Afp.Biz;
using Privano.Neo.FileMonitor.Biz;
using Privano.Neo.Gui.Resources;
using Privano.Neo.Schedule.Biz;
using Privano.Neo.UI;
using Privano.Neo.Zgn.Biz;

namespace Privano.Neo.Gui {
	/// <summary>
	/// Neoメイン画面です。
	/// </summary>
	public partial class frmMain : Form {
		#region public メソッド
		/// <summary>
		/// ログを表示します。
		/// </summary>
		/// <param name="onInfo">情報</param>
		/// <param name="onWarn">警告</param>
		/// <param name="onError">エラー</param>
		/// <param name="onFatal">致命的エラー</param>
		/// <param name="onSuccess">正常終了</param>
		/// <param name="onFailure">異常終了</param>
		/// <param name="onCancel">キャンセル</param>
		/// <param name="hiddenLogIDs">非表示ログID</param>
		/// <param name="isHiddenLogID">非表示ログIDフラグ</param>
		public void ShowLog( bool onInfo, bool onWarn, bool onError, bool onFatal, bool onSuccess, bool onFailure, bool onCancel, ArrayList hiddenLogIDs, bool isHiddenLogID ) {
			// The helper calls below run in a fixed order, each working on _NeoCommon state left
			// by the one before. TopLogs is reset to an empty sequence before createTopLogs
			// rebuilds it, so no rows from an earlier refresh remain.
			Logging.DebugBegan();
			Cursor = Cursors.WaitCursor;
			//フィルタ実行用のデータセットを作る処理がここにある
			xmlToLogs(_IsAutoUpdate );
			logsToSelectedLogs( onInfo, onWarn, onError, onFatal, onSuccess, onFailure, onCancel );
			_NeoCommon.TopLogs = XElement.EmptySequence;

			//表示用のリストを往復している所
			createTopLogs( _FirstOrder, _SecondOrder, hiddenLogIDs, isHiddenLogID );
			showDgvOperation( hiddenLogIDs, isHiddenLogID );

			try {
				// Paging is skipped entirely when an earlier step has set _IsOutOfMemory.
				if( !_IsOutOfMemory ) {
					decimal selectedCount = _NeoCommon.SelectedLogs.Count();
					decimal pageMaxCount = _NeoCommon.TopLogs.Count();
					if( pageMaxCount > 0 && selectedCount > 0 ) {
						// Page count is the ceiling of selected logs over displayed logs, e.g. 250
						// selected and 100 shown gives ceil(2.5) = 3. It goes through decimal,
						// ToString and TryParseInt, and both the current and the maximum index are
						// set to it.
						_PageIndex = Common.TryParseInt( ( Math.Ceiling( selectedCount / pageMaxCount ) ).ToString() );
						_PageIndexMax = _PageIndex;
					} else {
						// An empty selection or an empty page falls back to a single page, which
						// also avoids dividing by zero.
						_PageIndex = 1;
						_PageIndexMax = 1;
					}
					enablePrevAndNext();
				}
			} catch( Exception ex ) {
				Logging.DebugException( ex );
			} finally {
				// Runs even after an exception, so the shared log collections are always cleared
				// and collected. The wait cursor is kept while _NeoCommon.IsProcessing reports
				// that other work is still running.
				setNullCommonLogs();
				GC.Collect();
				if( !_NeoCommon.IsProcessing ) {
					Cursor = Cursors.Default;
				}
			}
		}
		#endregion


		#region private メソッド
		#region 各ペインの列幅指定
		/// <summary>
		/// 運用ログペインの列幅を調整します。
		/// </summary>
		/// <param name="isLoad">ロードフラグ</param>
		private void adjustOperationLogPaneColumnWidth( bool isLoad ) {
			// The usable width is the grid width minus the vertical scrollbar when that bar is
			// visible. The Message column then takes whatever width the other five columns leave.
			Logging.DebugBegan();
			try {
				int datagridviewWidth = this.dgvOperation.Width;
				if( this.dgvOperation.VerticalSchroolBar.Visible ) {
					datagridviewWidth -= this.dgvOperation.VerticalSchroolBarWidth;
				}

				// Switching to AllCells for a moment lets each column's Width read back its
				// content-fit size. Mode None is restored before any width is written, so the
				// values set below are not overridden by auto-sizing.
				this.dgvOperation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
				int scheduleDateTimeWidth = this.dgvOperation.Columns["ScheduleDateTime"].Width;
				int logDateTimeWidth = this.dgvOperation.Columns["LogDateTime"].Width;
				int statusWidth = this.dgvOperation.Columns["Status"].Width;
				int logidWidth = this.dgvOperation.Columns["LogID"].Width;
				int starterWidth = this.dgvOperation.Columns["Starter"].Width;
				int messageWidth = this.dgvOperation.Columns["Message"].Width;
				this.dgvOperation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

				// Only on load are the five fixed columns set from the saved pane settings, using
				// Utilitiy.SetColumnWidth with the measured width as its second argument.
				// Otherwise their current widths are kept.
				if( isLoad ) {
					this.dgvOperation.Columns["ScheduleDateTime"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( OperationLogPane.ScheduleDateTimeColumnWidth ), scheduleDateTimeWidth );
					this.dgvOperation.Columns["LogDateTime"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( OperationLogPane.LogDateTimeColumnWidth ), logDateTimeWidth );
					this.dgvOperation.Columns["Status"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( OperationLogPane.StatusColumnWidth ), statusWidth );
					this.dgvOperation.Columns["LogID"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( OperationLogPane.LogIDColumnWidth ), logidWidth );
					this.dgvOperation.Columns["Starter"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( OperationLogPane.StarterColumnWidth ), starterWidth );
				}

				int count = this.dgvOperation.Columns["ScheduleDateTime"].Width + this.dgvOperation.Columns["LogDateTime"].Width + this.dgvOperation.Columns["Status"].Width + this.dgvOperation.Columns["LogID"].Width + this.dgvOperation.Columns["Starter"].Width;

				// Message fills the remaining space, or keeps its content width if that is larger.
				// For example, with 800 usable pixels and 500 used by the others, a measured 200
				// becomes 300, while a measured 350 stays 350 and the grid overflows horizontally.
				if( messageWidth < ( datagridviewWidth - count ) ) {
					this.dgvOperation.Columns["Message"].Width = datagridviewWidth - count;
				} else {
					this.dgvOperation.Columns["Message"].Width = messageWidth;
				}
			} catch( Exception ex ) {
				Logging.DebugException( ex );
			}
		}
		/// <summary>
		/// ファイルメンテナンスペインの列幅を調整します。
		/// </summary>
		/// <param name="isLoad">ロードフラグ</param>
		private void adjustFileMaintenancePaneColumnWidth( bool isLoad ) {
			// Uses the same measure-then-fill method as the operation log pane. Here
			// fmInputDataFileName is the stretching column, and its saved setting acts only as a
			// minimum, not as a load-time width.
			Logging.DebugBegan();
			try {
				int datagridviewWidth = this.dgvMaintenanse.Width;
				if( this.dgvMaintenanse.VerticalSchroolBar.Visible ) {
					datagridviewWidth -= this.dgvMaintenanse.VerticalSchroolBarWidth;
				}

				// AllCells is on only long enough to read each column's content-fit width, and
				// None is restored before the widths are assigned.
				this.dgvMaintenanse.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
				int fmStatusCodeWidth = this.dgvMaintenanse.Columns["fmStatusCode"].Width;
				int fmReceiveDateTimeWidth = this.dgvMaintenanse.Columns["fmReceiveDateTime"].Width;
				int fmSendOrReceiveTypeWidth = this.dgvMaintenanse.Columns["fmSendOrReceiveType"].Width;
				int fmUserNameWidth = this.dgvMaintenanse.Columns["fmUserName"].Width;
				int fmFlowNameWidth = this.dgvMaintenanse.Columns["fmFlowName"].Width;
				int fmFileNameWidth = this.dgvMaintenanse.Columns["fmFileName"].Width;
				int fmInputDataFileNameWidth = this.dgvMaintenanse.Columns["fmInputDataFileName"].Width;
				int fmProtocolNameWidth = this.dgvMaintenanse.Columns["fmProtocolName"].Width;
				this.dgvMaintenanse.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

				if( isLoad ) {
					this.dgvMaintenanse.Columns["fmStatusCode"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( FileMaintenancePane.StatusColumnWidth ), fmStatusCodeWidth );
					this.dgvMaintenanse.Columns["fmSendOrReceiveType"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( FileMaintenancePane.SendOrReceiveTypeColumnWidth ), fmSendOrReceiveTypeWidth );
					this.dgvMaintenanse.Columns["fmReceiveDateTime"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( FileMaintenancePane.ReceiveDateTimeColumnWidth ), fmReceiveDateTimeWidth );
					this.dgvMaintenanse.Columns["fmUserName"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( FileMaintenancePane.UserColumnWidth ), fmUserNameWidth );
					this.dgvMaintenanse.Columns["fmFlowName"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( FileMaintenancePane.FlowColumnWidth ), fmFlowNameWidth );
					this.dgvMaintenanse.Columns["fmFileName"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( FileMaintenancePane.FileColumnWidth ), fmFileNameWidth );
					this.dgvMaintenanse.Columns["fmProtocolName"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( FileMaintenancePane.ProtocolColumnWidth ), fmProtocolNameWidth );
				}

				int count = this.dgvMaintenanse.Columns["fmStatusCode"].Width + this.dgvMaintenanse.Columns["fmSendOrReceiveType"].Width + this.dgvMaintenanse.Columns["fmReceiveDateTime"].Width + this.dgvMaintenanse.Columns["fmUserName"].Width + this.dgvMaintenanse.Columns["fmFlowName"].Width + this.dgvMaintenanse.Columns["fmFileName"].Width + this.dgvMaintenanse.Columns["fmProtocolName"].Width;

				// The fill width is 3 pixels less than the exact remainder. With 1000 usable and
				// 700 used, a measured 150 becomes 297, but a measured 400 is kept.
				if( fmInputDataFileNameWidth < ( datagridviewWidth - count ) ) {
					this.dgvMaintenanse.Columns["fmInputDataFileName"].Width = datagridviewWidth - count - 3;
				} else {
					this.dgvMaintenanse.Columns["fmInputDataFileName"].Width = fmInputDataFileNameWidth;
				}
				// Whatever width was chosen above is then raised to the saved
				// InputDateFileNameColumnWidth if it falls below it.
				if( this.dgvMaintenanse.Columns["fmInputDataFileName"].Width < Common.TryParseInt( FileMaintenancePane.InputDateFileNameColumnWidth ) ) {
					this.dgvMaintenanse.Columns["fmInputDataFileName"].Width = Common.TryParseInt( FileMaintenancePane.InputDateFileNameColumnWidth );
				}
			} catch( Exception ex ) {
				// Any failure, such as a column name missing from the grid, is logged and the
				// widths stay as far as they had been set.
				Logging.DebugException( ex );
			}
		}

		/// <summary>
		/// 次回スケジュールペインの列幅を調整します。
		/// </summary>
		/// <param name="isLoad">ロードフラグ</param>
		private void adjustNextSchedulePaneColumnWidth( bool isLoad ) {
			// Uses the same measure-then-fill method for the schedule list. nsPrevDateTime is the
			// stretching column, its width is reduced by 3 pixels, and its saved setting acts as a
			// minimum width.
			Logging.DebugBegan();
			try {
				int datagridviewWidth = this.dgvScheduleList.Width;
				if( this.dgvScheduleList.VerticalSchroolBar.Visible ) {
					datagridviewWidth -= this.dgvScheduleList.VerticalSchroolBarWidth;
				}

				this.dgvScheduleList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
				int nsScheduleDateTimeWidth = this.dgvScheduleList.Columns["nsScheduleDateTime"].Width;
				int nsStatusWidth = this.dgvScheduleList.Columns["nsStatus"].Width;
				int nsExecuteDateTimeWidth = this.dgvScheduleList.Columns["nsExecuteDateTime"].Width;
				int nsExecuteResultWidth = this.dgvScheduleList.Columns["nsExecuteResult"].Width;
				int nsScheduleNameWidth = this.dgvScheduleList.Columns["nsScheduleName"].Width;
				int nsUserWidth = this.dgvScheduleList.Columns["nsUser"].Width;
				int nsFlowNameWidth = this.dgvScheduleList.Columns["nsFlowName"].Width;
				int nsScheduleIntervalWidth = this.dgvScheduleList.Columns["nsScheduleInterval"].Width;
				int nsPrevDateTimeWidth = this.dgvScheduleList.Columns["nsPrevDateTime"].Width;
				this.dgvScheduleList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

				// On load, the eight columns before nsPrevDateTime take widths from the
				// NextSchedulePane settings. Their sum is then subtracted from the usable width.
				if( isLoad ) {
					this.dgvScheduleList.Columns["nsScheduleDateTime"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.ScheduleDateTimeColumnWidth ), nsScheduleDateTimeWidth );
					this.dgvScheduleList.Columns["nsStatus"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.StatusColumnWidth ), nsStatusWidth );
					this.dgvScheduleList.Columns["nsExecuteDateTime"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.ExecuteDateTimeColumnWidth ), nsExecuteDateTimeWidth );
					this.dgvScheduleList.Columns["nsExecuteResult"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.ExecuteResultColumnWidth ), nsExecuteResultWidth );
					this.dgvScheduleList.Columns["nsScheduleName"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.ScheduleNameColumnWidth ), nsScheduleNameWidth );
					this.dgvScheduleList.Columns["nsUser"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.UserColumnWidth ), nsUserWidth );
					this.dgvScheduleList.Columns["nsFlowName"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.FlowColumnWidth ), nsFlowNameWidth );
					this.dgvScheduleList.Columns["nsScheduleInterval"].Width = Utilitiy.SetColumnWidth( Common.TryParseInt( NextSchedulePane.ScheduleIntervalColumnWidth ), nsScheduleIntervalWidth );
				}

				int count = this.dgvScheduleList.Columns["nsScheduleDateTime"].Width + this.dgvScheduleList.Columns["nsStatus"].Width + this.dgvScheduleList.Columns["nsExecuteDateTime"].Width + this.dgvScheduleList.Columns["nsExecuteResult"].Width + this.dgvScheduleList.Columns["nsScheduleName"].Width + this.dgvScheduleList.Columns["nsUser"].Width + this.dgvScheduleList.Columns["nsFlowName"].Width + this.dgvScheduleList.Columns["nsScheduleInterval"].Width;

				if( nsPrevDateTimeWidth < ( datagridviewWidth - count ) ) {
					this.dgvScheduleList.Columns["nsPrevDateTime"].Width = datagridviewWidth - count - 3;
				} else {
					this.dgvScheduleList.Columns["nsPrevDateTime"].Width = nsPrevDateTimeWidth;
				}
				// This check runs after both branches, so a content width or fill width below the
				// saved minimum is always raised to that minimum.
				if( this.dgvScheduleList.Columns["nsPrevDateTime"].Width < Common.TryParseInt( NextSchedulePane.PrevDateTimeColumnWidth ) ) {
					this.dgvScheduleList.Columns["nsPrevDateTime"].Width = Common.TryParseInt( NextSchedulePane.PrevDateTimeColumnWidth );
				}
			} catch( Exception ex ) {
				Logging.DebugException( ex );
			}
		}
		#endregion

		#region AssemblyInfo から取得するもの
		/// <summary>
		/// ソフト名称を返却します。
		/// </summary>
		/// <returns>ソフト名称</returns>
		private static string assemblyProduct {
			get {
				// Reads only attributes declared on the executing assembly itself, not inherited
				// ones. It returns an empty string when no product attribute is present.
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes( typeof( AssemblyProductAttribute ), false );
				if( attributes.Length == 0 ) {
					return "";
				}
				return ( (AssemblyProductAttribute)attributes[0] ).Product;
			}
		}
		/// <summary>
		/// copyright情報を返却します。
		/// </summary>
		/// <returns>copyright情報</returns>
		private static string assemblyCopyright {
			get {
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes( typeof( AssemblyCopyrightAttribute ), false );
				if( attributes.Length == 0 ) {
					return "";
				}
				return ( (AssemblyCopyrightAttribute)attributes[0] ).Copyright;
			}
		}
		#endregion

		/// <summary>
		/// ソート順を指定して画面を描き直します。
		/// </summary>
		/// <param name="isLoading">ロードフラグ</param>
		private void checkedSortOrder( bool isLoading ) {
			// The date-order menu item is the single source of truth. The execute-order menu item
			// and both toolbar buttons are set from it, so the four controls cannot disagree.
			Logging.DebugBegan();
			if( !isLoading ) {
				this.Cursor = Cursors.WaitCursor;
			}
			bool isChecked = visibleSortOrderDateDToolStripMenuItem.Checked;
			visibleSortOrderExecuteEToolStripMenuItem.Checked = !isChecked;
			orderByDateToolStripButton.Checked = isChecked;
			orderByExecuteToolStripButton.Checked = !isChecked;
			String columnHeaderText = String.Empty;
			if( isChecked ) { //on
				_FirstOrder = "LogDateTime";
				_SecondOrder = "RelationID";
				// The loop stops at ColumnCount - 1, so the last column's SortMode is never
				// changed by either branch.
				for( int i = 0; i < this.dgvOperation.ColumnCount - 1; i++ ) {
					dgvOperation.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
				}
				// Date order sorts by LogDateTime, then RelationID, and allows sorting by clicking
				// column headers. Execute order below reverses the two keys and turns header
				// sorting off.
				_LogPaneSort = "date";
				columnHeaderText += _ColumnHeaderLogDate;
			} else { //off
				_FirstOrder = "RelationID";
				_SecondOrder = "LogDateTime";
				for( int i = 0; i < this.dgvOperation.ColumnCount - 1; i++ ) {
					dgvOperation.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
				_LogPaneSort = "execute";
				columnHeaderText += _ColumnHeaderExecute;
			}
			// Header and tooltip of the LogDateTime column show which order is active.
			dgvOperation.Columns["LogDateTime"].HeaderText = columnHeaderText;
			dgvOperation.Columns["LogDateTime"].ToolTipText = columnHeaderText;
			// While loading, only fields, checks and headers are set; the wait cursor and the
			// repaint happen only for a user-triggered change.
			if( !isLoading ) {
				repaintOperationLogPane();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// 表示するツリーを描き直します。
		/// </summary>
		private void checkedTreeViewType() {
			Logging.DebugBegan();

			// The user-tree menu item decides which tab is shown, and the flow-tree item is kept
			// as its opposite. The chosen tree selects its root before menus and tools are
			// re-enabled for the new selection.
			Boolean isChecked = this.visibleTreeUserUToolStripMenuItem.Checked;
			this.visibleTreeFlowLToolStripMenuItem.Checked = !isChecked;
			if( visibleTreeUserUToolStripMenuItem.Checked ) {
				tabTree.SelectedTab = this.tabPageUser;
				this.neoTreeUser.SelectedRoot();
			} else {
				tabTree.SelectedTab = this.tabPageFlow;
				this.neoTreeAfp.SelectedRoot();
			}
			enableMenuAndTool();
			tabTree.Focus();
		}
		#region メッセージ関係
		/// <summary>
		/// エラー一覧からメッセージダイアログを出力します。
		/// </summary>
		/// <param name="errList">エラー一覧</param>
		/// <returns>エラーがなければtrue</returns>
		private bool showErrorMessage( ErrorList errList) {
			// All messages are joined, one per line, into a single error dialog titled with the
			// form's Text. The method returns true only when the list is empty, and no dialog
			// appears in that case.
			Logging.DebugBegan();
			bool isValid = true;
			if( errList.Count > 0 ) {
				isValid = false;
				StringBuilder errs = new StringBuilder();
				foreach( ErrorInfo err in errList ) {
					errs.Append( err.ErrorMessage );
					errs.Append( Environment.NewLine );
				}
				Common.ShowMessageError( errs.ToString(), Text );
			}
			return isValid;
		}
		#endregion

		/// <summary>
		/// スキーマ処理を実行します。
		/// </summary>
		/// <param name="mode">モード "Edit" or "Copy"</param>
		/// <param name="selectedType">選択ノード種別 @see{frmMain.SelectedType}</param>
		/// <param name="protocol">通信プロトコル　*比較時はenum参照</param>
		/// <param name="user">ユーザ名</param>
		/// <param name="file">ファイル名</param>
		/// <param name="flow">フロー名</param>
		/// <returns>エラーがなければtrue</returns>
		private bool checkSchema( string mode, SelectedType selectedType, string protocol, string user, string file, string flow ) {
			// isValid starts false, so any node type and protocol pair not handled below returns
			// false without a dialog. For example, ReceiveBox with ZgnFileLink does this.
			bool isValid = false;
			try {
				object errList = null;
				ErrorList ZgnErrList = new ErrorList();
				if( selectedType == SelectedType.User ) {
					// The protocol string is compared with enum member names. ZgnPcLink always
					// checks the user's XML schema through _NeoSettings, which fills ZgnErrList by
					// reference.
					if( protocol.Equals( Common.Protocol.ZgnPcLink.ToString() ) ) {//Zgn
						_NeoSettings.CheckXmlSchema( user, ref ZgnErrList );
						isValid = showErrorMessage( ZgnErrList );
					} else if( protocol.Equals( Common.Protocol.ZgnFileLink.ToString() ) ) {
						UserSetting userSetting = new UserSetting();
						// Only the exact string "Edit" calls Edit; any other mode value calls
						// Copy. The result is cast to ErrorList for reporting.
						errList = mode.Equals( "Edit" ) ? userSetting.Edit( user, true ) : userSetting.Copy( user, true );
						userSetting = null;
						isValid = showErrorMessage( (ErrorList)errList );
					}
				} else if( selectedType == SelectedType.ReceiveBox ) {
					if( protocol.Equals( Common.Protocol.ZgnPcLink.ToString() ) ) {//Zgn
						_NeoSettings.CheckXmlSchema( user, ref ZgnErrList );
						isValid = showErrorMessage( ZgnErrList );
					}
				} else if( selectedType == SelectedType.ReceiveFile ) {
					if( protocol.Equals( Common.Protocol.ZgnPcLink.ToString() ) ) {//Zgn
						_NeoSettings.CheckXmlSchema( user, ref ZgnErrList );
						isValid = showErrorMessage( ZgnErrList );
					} else if( protocol.Equals( Common.Protocol.ZgnFileLink.ToString() ) ) {
						ReceiveFileSetting zgnReceiveFileSetting = new ReceiveFileSetting();
						errList = mode.Equals( "Edit" ) ? zgnReceiveFileSetting.Edit( user, file, true ) : zgnReceiveFileSetting.Copy( user, file, true );
						zgnReceiveFileSetting = null;
						isValid = showErrorMessage( (ErrorList)errList );
					}
				} else if( selectedType == SelectedType.SendFile ) {
					if( protocol.Equals( Common.Protocol.ZgnPcLink.ToString() ) ) {//Zgn
						_NeoSettings.CheckXmlSchema( user, ref ZgnErrList );
						isValid = showErrorMessage( ZgnErrList );
					} else if( protocol.Equals( Common.Protocol.ZgnFileLink.ToString() ) ) {
						SendFileSetting zgnSendFileSetting = new SendFileSetting();
						errList = mode.Equals( "Edit" ) ? zgnSendFileSetting.Edit( user, file, true ) : zgnSendFileSetting.Copy( user, file, true );
						zgnSendFileSetting = null;
						isValid = showErrorMessage( (ErrorList)errList );
					}
				} else if( selectedType == SelectedType.Flow ) {
					ApplicationFlowBiz applicationFlowAction = new ApplicationFlowBiz();
					// For flows, the protocol and the flow name are passed instead of the user and
					// file names.
					errList = mode.Equals( "Edit" ) ? applicationFlowAction.Edit( protocol, flow, true ) : applicationFlowAction.Copy( protocol, flow, true );
					applicationFlowAction = null;
					isValid = showErrorMessage( (ErrorList)errList );
				} else if( selectedType == SelectedType.FlowBox ) {
					ApplicationFlowBiz applicationFlowAction = new ApplicationFlowBiz();
					// A flow box always calls the Edit overload with the user and the literal
					// "Receive", whatever the mode is.
					errList = applicationFlowAction.Edit( protocol, user, "Receive" );
					applicationFlowAction = null;
					isValid = showErrorMessage( (ErrorList)errList );
				} else if( selectedType == SelectedType.Schedule ) {
					Privano.Neo.Schedule.Biz.Setting setting = new Privano.Neo.Schedule.Biz.Setting();
					// Schedule and file-monitor checks ignore the mode and protocol and validate
					// their own settings as a whole.
					isValid = showErrorMessage( setting.CheckSchema() );
					setting = null;
				} else if( selectedType == SelectedType.FileMonitor ) {
					Privano.Neo.FileMonitor.Biz.Setting setting = new Privano.Neo.FileMonitor.Biz.Setting();
					isValid = showErrorMessage( setting.CheckSchema() );
					setting = null;
				}
			} catch( Exception ex ) {
				// An exception is logged and the method returns whatever isValid held at that
				// point, which is false unless a check had already passed.
				Logging.DebugException( ex );
			}
			return isValid;
		}

		/// <summary>
		/// ツールバー上のメニューの位置を決めます。
		/// </summary>
		private void checkToolBar() {
			Logging.DebugBegan();
			// The toolbar's visibility and the menu check mark both follow _IsShowToolBar, so they
			// stay in step.
			this.toolStrip.Visible = _IsShowToolBar;
			this.visibleToolBarTToolStripMenuItem.Checked = _IsShowToolBar;
		}

		/// <summary>
		/// コニーム互換チェックツールの実行
		/// </summary>
		private void conimeExecute(){
			// The tool runs synchronously, and WaitForExit blocks the calling thread until it
			// ends. Any nonzero exit code, or a failure to start it (recorded as 2 in the catch
			// block), is treated as failure.
			Logging.DebugBegan();
			int exitCode = 0;
			try {
				String fileName = Common.GetAssembly( "NeoChkConime.exe" );
				ProcessStartInfo p = new ProcessStartInfo( fileName );
				p.CreateNoWindow = true;
				p.WindowStyle = ProcessWindowStyle.Hidden;
				p.UseShellExecute = true;
				Process process = Process.Start( p );
				process.WaitForExit();
				exitCode = process.ExitCode;
			} catch( Exception ex ) {
				exitCode = 2;
				Logging.DebugException( ex );
			} finally {
				// On failure, an error is logged to the operation log under the fixed ID, and a
				// dialog shows the fixed message followed by guidance. Environment.Exit(0) then
				// ends the whole process right away, even though the check failed.
				if( exitCode != 0 ) {
					_NeoLogger.OperationID = "10000040";
					_NeoLogger.OperationStatus = Logging.OperationStatusType.Error;
					_NeoLogger.OperationAppend( this.Text );
					_NeoCommon.MessageID = "10000040";
					Common.ShowMessageError( _NeoCommon.GetFixedMessage() + Environment.NewLine + Environment.NewLine + _NeoCommon.GetGuidance(), Text );
					Environment.Exit( 0 );
				}
			}
		}
		#endregion
	}
}
