/*
 * Part of the main form that starts two file watchers, reloads settings, fills and restyles the
 * operation log, maintenance and next-schedule grids, assigns help topics and toolbar icons, and
 * opens the receive-import, file-monitor and filter dialogs. Both watchers marshal their Changed
 * events onto the form's thread through SynchronizingObject, so their handlers can touch controls
 * directly. The operation log pane is rebuilt from the XML rows in _NeoCommon.TopLogs. The focus
 * helpers then reselect the previously selected row by its key columns, or fall back to the first
 * row. Most methods catch every exception and only log it, so a failure leaves the UI in whatever
 * partial state it had reached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.UI;
using Privano.Neo.FileMonitor.UI;

namespace Privano.Neo.Gui
{
	/// <summary>
	/// NEO
	/// </summary>
	public partial class frmMain : Form
	{
		#region privateメソッド
		/// <summary>
		/// 次回処理予定参照ファイルの監視開始
		/// </summary>
		private void nextScheduleListWatch()
		{
			// Each call creates a fresh watcher and stores it in _ScheduleWatcher; only
			// NextSchedule.xml directly inside _NeoRoot is observed, and its Changed events go to
			// nextSchedule_Changed.
			Logging.DebugBegan();

			try
			{
				this._ScheduleWatcher = new FileSystemWatcher();

				this._ScheduleWatcher.Path = this._NeoRoot;										//監視するディレクトリを指定する
				this._ScheduleWatcher.IncludeSubdirectories = false;							//サブフォルダの変更は監視しない
				// Only Changed is subscribed, so with CreationTime in the filter a change to the
				// file's creation time also arrives as a Changed event.
				this._ScheduleWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;	//最終更新日時、作成日時の変更を監視する
				this._ScheduleWatcher.Filter = "NextSchedule.xml";								//NextSchedule.xmlが更新されたら監視する
				// With the form as SynchronizingObject, the watcher raises its events on the UI
				// thread rather than a thread-pool thread, so the handler can update grids without
				// Invoke.
				this._ScheduleWatcher.SynchronizingObject = this;								//スレッドの呼び出しを変換する
				this._ScheduleWatcher.Changed += new FileSystemEventHandler(nextSchedule_Changed);
				// Events start only once EnableRaisingEvents is true, which is why it is set last,
				// after the handler is attached and all filters are in place.
				this._ScheduleWatcher.EnableRaisingEvents = true;
			}
			catch (Exception ex)
			{
				// If _NeoRoot does not name an existing directory, the Path setter throws
				// ArgumentException; it is only logged, the handler is never attached and no
				// events arrive.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// SettingsファイルからNEOに表示する情報を取得する
		/// </summary>
		private void readSettings()
		{
			// ReadAllUser fills _DsUser and _DsFile and reports problems through _ErrorInfoList,
			// passed by ref; each entry is then written to the operation log with Error status.
			Logging.DebugBegan();

			try
			{
				this._NeoSettings.ReadAllUser(this._DsUser, this._DsFile, ref this._ErrorInfoList);

				// The loop runs once per collected entry; with an empty list nothing is logged.
				for (int i = 0; i < this._ErrorInfoList.Count; i++)
				{
					string fixedMessage = string.Empty;

					// 固定電文を組み立てる
					fixedMessage += this._ErrorInfoList[i].ErrorMessage;

					// エラーコードが データの読み込みに失敗 だった場合
					if (this._ErrorInfoList[i].ErrorCode.Equals(Privano.Neo.Gui.Resources.ErrorInfo.Error10201915))
					{
						// The data-load error code is checked before the License position, so a
						// load failure reported at License is logged under Error10201915, not
						// Error10000034.
						this._NeoLogger.OperationID = Privano.Neo.Gui.Resources.ErrorInfo.Error10201915;
						this._NeoLogger.OperationStatus = Logging.OperationStatusType.Error;
                        this._NeoLogger.OperationAppend(new string[] { fixedMessage });
					}
					// ライセンスファイルに問題があった場合
					else if (this._ErrorInfoList[i].Position.Equals("License"))
					{
						// License problems get their own ID and, like the branch above, pass only
						// the message as a parameter, with no user name.
						this._NeoLogger.OperationID = Privano.Neo.Gui.Resources.ErrorInfo.Error10000034;
						this._NeoLogger.OperationStatus = Logging.OperationStatusType.Error;
                        this._NeoLogger.OperationAppend(new string[] { fixedMessage });
					}
					else
					{
						// Every other entry is logged under Error10000002 with two parameters, the
						// user name first and then the message.
						this._NeoLogger.OperationID = Privano.Neo.Gui.Resources.ErrorInfo.Error10000002;
						this._NeoLogger.OperationStatus = Logging.OperationStatusType.Error;
                        this._NeoLogger.OperationAppend(new string[] { this._ErrorInfoList[i].UserName, fixedMessage });
					}
				}
			}
			catch (Exception ex)
			{
				// An exception from ReadAllUser or the logger ends the loop early, and entries not
				// yet processed are not logged.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// データ受信通知ファイルの監視開始
		/// </summary>
		private void receiveInformationFileWatch()
		{
			// Watches every .xml file under the Data folder of _NeoRoot and sends Changed events
			// to receiveInformation_Changed on the UI thread.
			Logging.DebugBegan();

			try
			{
				this._ReceiveInfoWatcher = new FileSystemWatcher();

				// Path.Combine adds a separator only when needed, so _NeoRoot gives the same
				// folder with or without a trailing backslash.
				string dataDir = System.IO.Path.Combine(this._NeoRoot, "Data");
				this._ReceiveInfoWatcher.Path = dataDir;
				// Because subdirectories are included, a write to an xml file at any depth below
				// Data raises an event, not only files directly in it.
				this._ReceiveInfoWatcher.IncludeSubdirectories = true;		//サブフォルダ以下も更新されたら監視する
				this._ReceiveInfoWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;	//最終更新日時、作成日時の変更を監視する
				this._ReceiveInfoWatcher.Filter = "*.xml";					//xmlが更新されたら監視する
				this._ReceiveInfoWatcher.SynchronizingObject = this;		//スレッドの呼び出しを変換する
				this._ReceiveInfoWatcher.Changed += new FileSystemEventHandler(receiveInformation_Changed);
				this._ReceiveInfoWatcher.EnableRaisingEvents = true;
			}
			catch (Exception ex)
			{
				// A Data directory that does not exist makes the Path setter throw; the exception
				// is logged and the watcher never raises events.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// 運用ログペインを再表示する
		/// </summary>
		private void repaintOperationLogPane()
		{
			// Recomputes the log date window from the operation date, pushes the new date to an
			// open filter window, then reloads the grid through ShowLog with check flags chosen by
			// _LogShowSelect.
			Logging.DebugBegan();

			//Settingsから運用日を取得する
			try
			{
				this._NeoCommon.GetSystemSettingsDocument();

				//運用日時
				string operationDateTime = string.Format("{0} {1}", Common.GetOperationDate(), "0:00:00.000");
				// The operation date is joined with midnight before parsing, so the resulting
				// DateTime has no time part and the window start derived from it begins at the
				// start of a day.
				DateTime operationDate = Common.TryParseDateTime(operationDateTime);
				// Example: with _LogStoragePeriod 7, _BeginDate is seven days before the operation
				// date and _BeginDateTime is that day as yyyy/MM/dd followed by 0:00:00.000; the
				// end is today's date from DateTime.Now, not the operation date, at 23:59:59.999.
				this._OperationDate = operationDate;

				//開始日付(運用日 - 保管期間日数)
				this._BeginDate = this._OperationDate.AddDays(-1 * this._LogStoragePeriod);
				//開始時刻
				this._BeginTime = "0:00:00.000";
				//開始日時
				this._BeginDateTime = this._BeginDate.ToString("yyyy/MM/dd") + " " + this._BeginTime;
				//終了日付(今日)
				this._EndDate = DateTime.Now;
				//終了時刻
				this._EndTime = "23:59:59.999";
				//終了日時
				this._EndDateTime = this._EndDate.ToString("yyyy/MM/dd") + " " + this._EndTime;

				//フィルター画面が開いていたら
				if (this._Filter != null && this._Filter.Visible)
				{
					//フィルター画面の運用日をセットする
					this._Filter.OperationDate = this._OperationDate;
					//フィルター画面の日時をセットする
					this._Filter.setDateTime();
				}
			}
			catch (Exception ex)
			{
				// If reading settings or parsing fails, the date fields keep their previous
				// values, and the log is still reloaded below because ShowLog runs outside this
				// try.
				Logging.DebugException(ex);
			}

			//表示選択が【すべて】の場合は、すべてのチェックボックスの値を現状のまま渡す
			if (this._LogShowSelect.Equals("All"))
			{
				// All mode passes every operation-log level and execution-result flag unchanged,
				// together with the hidden-ID list and whether hiding is on.
				ShowLog(this._OperationInfo, this._OperationWarn, this._OperationError, this._OperationFatal
					, this._ExecuteSuccess, this._ExecuteFailure, this._ExecuteCancel
					, this._HiddenLogIDs, this._IsHiddenLogID);
			}
			//表示選択が【実行状況】の場合は、運用ログのチェックボックスはすべてfalse、実行ログのチェックボックスは現在の値を渡す
			else if (this._LogShowSelect.Equals("Execute"))
			{
				// Execute mode forces the four operation-log levels off, so only execution results
				// (success, failure, cancel) can appear.
				ShowLog(false, false, false, false,
					this._ExecuteSuccess, this._ExecuteFailure, this._ExecuteCancel
					, this._HiddenLogIDs, this._IsHiddenLogID);
			}
			//それ以外の場合は、実行ログのチェックボックスはすべてfalse、運用ログのチェックボックスは現在の値を渡す
			else
			{
				// Any other value of _LogShowSelect forces the three execution-result flags off
				// and keeps the operation-log levels as they are.
				ShowLog(this._OperationInfo, this._OperationWarn, this._OperationError, this._OperationFatal,
					false, false, false
					, this._HiddenLogIDs, this._IsHiddenLogID);
			}

			//運用ログペインの垂直スクロールバーの有無による幅の調整        
			Utilitiy.VisibleVerticalSchroolBar(this.dgvOperation);
		}

		/// <summary>
		/// 改行コードの文字列を空白に置き換える
		/// </summary>
		/// <param name="oldMessage"></param>
		/// <returns></returns>
		private string replaceMessage(string oldMessage)
		{
			//stringBuilderに変換
			StringBuilder builder = new StringBuilder(oldMessage);
			//改行コードの文字列を空白に置き換える
			return builder.Replace("\\r\\n", " ").ToString();
		}
		
		/// <summary>
		/// メンテナンスペインの行の背景色を設定する
		/// </summary>
		private void setBackColorOfMaintenancePane()
		{
			// Stored colors are hex strings without a prefix; prepending 0x lets
			// ColorTranslator.FromHtml read them as numbers. DefaultCellStyle colors the first,
			// third and later odd rows, AlternatingRowsDefaultCellStyle the others.
			Logging.DebugBegan();

			try
			{
				// 選択した行の背景色
				this.dgvMaintenanse.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("0x" + this._ColorSelectRow);
				// データ行の奇数行の背景色
				this.dgvMaintenanse.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("0x" + this._ColorLogOddLine);
				// データ行の偶数行の背景色
				this.dgvMaintenanse.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("0x" + this._ColorLogEvenLine);
			}
			catch (Exception ex)
			{
				// A value that fails to parse is only logged; styles set before the failing line
				// keep their new colors and later ones stay unchanged.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// 運用ログペインにフォーカスを置く
		/// </summary>
		/// <param name="selectedOutputLogDate"></param>
		/// <param name="selectedLogID"></param>
		private void setFocusOperationLogPane(string selectedOutputLogDate, string selectedLogID)
		{
			// Selects the first row whose LogDateTime and LogID cell text both equal the given
			// keys; flg records whether such a row was found.
			Logging.DebugBegan();
			bool flg = false;

			try
			{
				//フォーカスのある行を再表示して、フォーカスを保持できなかった場合に先頭の行にフォーカスを置く
				foreach (DataGridViewRow dvr in this.dgvOperation.Rows)
				{
					//ログ日時と、ログIDが同じだったら
					if (dvr.Cells["LogDateTime"].Value.ToString().Equals(selectedOutputLogDate)
						&& dvr.Cells["LogID"].Value.ToString().Equals(selectedLogID))
					{
						// break stops the scan at the first match, so duplicate key pairs further
						// down are never selected.
						dvr.Selected = true;
						flg = true;
						break;

					}
				}

				if (flg == false)
				{
					// With no match the first row is selected; on an empty grid Rows[0] throws
					// ArgumentOutOfRangeException, which the catch only logs.
					this.dgvOperation.Rows[0].Selected = true;
				}
			}
			catch (Exception ex)
			{
				// A key cell whose Value is null makes ToString throw NullReferenceException,
				// which also ends the scan here without any selection.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// メンテナンスペインにフォーカスを置く
		/// </summary>
		/// <param name="status"></param>
		/// <param name="sendOrReceive"></param>
		/// <param name="inputfile"></param>
		private void setFocusFileMaintenancePane(string status, string sendOrReceive, string inputfile)
		{
			// Same pattern as the operation log pane, but the key is three cells: status code,
			// send/receive type and data file name, all compared as exact strings.
			Logging.DebugBegan();
			bool flg = false;

			try
			{
				//フォーカスのある行を再表示して、フォーカスを保持できなかった場合に先頭の行にフォーカスを置く
				foreach (DataGridViewRow dvr in this.dgvMaintenanse.Rows)
				{
					//ステータス、送受信、入出力ファイル名が同じだったら
					if (dvr.Cells["fmStatusCode"].Value.ToString().Equals(status)
						&& dvr.Cells["fmSendOrReceiveType"].Value.ToString().Equals(sendOrReceive)
						&& dvr.Cells["fmReceiveDataFileName"].Value.ToString().Equals(inputfile))
					{
						dvr.Selected = true;
						flg = true;
						break;
					}
				}

				if (flg == false)
				{
					// Row 0 is chosen when no row matches all three keys, for example when the
					// previously selected file is no longer listed.
					this.dgvMaintenanse.Rows[0].Selected = true;
				}
			}
			catch (Exception ex)
			{
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// 次回処理予定ペインにフォーカスを置く
		/// </summary>
		/// <param name="user"></param>
		/// <param name="flow"></param>
		/// <param name="schedule"></param>
		private void setFocusNextSchedulePane(string user, string flow, string schedule)
		{
			// Matches on user, flow name and schedule name; the comparison is case-sensitive
			// because String.Equals on strings is ordinal.
			Logging.DebugBegan();
			bool flg = false;

			try
			{
				//フォーカスのある行を再表示して、フォーカスを保持できなかった場合に先頭の行にフォーカスを置く
				foreach (DataGridViewRow dvr in this.dgvScheduleList.Rows)
				{
					//ユーザー、フロー、スケジュールが同じだったら
					if (dvr.Cells["nsUser"].Value.ToString().Equals(user)
						&& dvr.Cells["nsFlowName"].Value.ToString().Equals(flow)
						&& dvr.Cells["nsScheduleName"].Value.ToString().Equals(schedule))
					{
						dvr.Selected = true;
						flg = true;
						break;
					}
				}

				if (flg == false)
				{
					// An empty schedule list makes this index throw; the exception is logged and
					// nothing is selected.
					this.dgvScheduleList.Rows[0].Selected = true;
				}
			}
			catch (Exception ex)
			{
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// ヘルプを設定する
		/// </summary>
		private void setHelp(Control targetControl)
		{
			// Points the shared HelpProvider at NeoHelp.chm in the NEO root and maps the control's
			// Name to a topic page; there is no try here, so exceptions reach the caller.
			Logging.DebugBegan();

			helpProvider.HelpNamespace = System.IO.Path.Combine(Common.GetNeoRoot(), "NeoHelp.chm");
			helpProvider.SetShowHelp(targetControl, true);

			//ヘルプファイルの呼び出しキー
			string helpKeyword = string.Empty;

			// Matching is on the control's Name string, so renaming a control in the designer
			// sends it to the default topic.
			switch (targetControl.Name)
			{
				case "neoTreeUser":
					helpKeyword += "_4.htm";
					break;
				case "neoTreeAfp":
					helpKeyword += "_6.htm";
					break;
				case "dgvOperation":
					helpKeyword += "_9.htm";
					break;
				case "dgvScheduleList":
					helpKeyword += "_271.htm";
					break;
				case "dgvMaintenanse":
					helpKeyword += "_274.htm";
					break;
				// Unlisted names, including a null Name, fall through to the top page
				// acmsliteneo.htm.
				default:
					helpKeyword += "acmsliteneo.htm";
					break;
			}

			//ヘルプを呼び出すキーの設定
			helpProvider.SetHelpKeyword(targetControl, helpKeyword);
			//ヘルプウィンドウの表示
			helpProvider.SetHelpNavigator(targetControl, HelpNavigator.Topic);
		}

		/// <summary>
		/// 次回処理予定ペインの行の背景色を設定する
		/// </summary>
		private void setIconAndBackColorOfNextSchedule()
		{
			// Applies the shared row colors, then turns each row's raw status and result codes
			// into display text in the nsStatus and nsExecuteResult columns.
			Logging.DebugBegan();

			try
			{
				//選択した行の背景色
				this.dgvScheduleList.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("0x" + this._ColorSelectRow);
				//データ行の奇数行の背景色
				this.dgvScheduleList.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("0x" + this._ColorLogOddLine);
				//データ行の偶数行の背景色
				this.dgvScheduleList.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("0x" + this._ColorLogEvenLine);

				//ステータス
				string status = string.Empty;
				
				//for文で次回処理予定の行数分繰り返す
				for (int i = 0; i < this.dgvScheduleList.Rows.Count; i++)
				{
					//ステータスを変数に挿入
					status = Common.TryParseString(this.dgvScheduleList["nsStatusCode", i].Value);

					//Status
					this.dgvScheduleList["nsStatus", i].Value = Utilitiy.CreateNextScheduleStatus(status);

					//ExecuteResult
					this.dgvScheduleList["nsExecuteResult", i].Value = Utilitiy.CreateNextScheduleExecuteResult(Common.TryParseString(this.dgvScheduleList["nsExecuteResultCode", i].Value));

					//「実行中」だったら行の背景を変更する
					if (status.Equals("Executing"))
					{
						// The per-row yellow background of an Executing row overrides both the odd
						// and the alternating row colors set above; other rows keep those.
						this.dgvScheduleList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
					}
				}
			}
			catch (Exception ex)
			{
				// A failure on one row stops the loop, so later rows keep their raw or earlier
				// display values.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// SplitterDistanceを設定する
		/// </summary>
		/// <param name="targetSplit"></param>
		/// <param name="splitterDistance"></param>
		private void setSplitterDistance(SplitContainer targetSplit ,int splitterDistance)
		{
			// SplitContainer throws when the distance is outside its allowed range; the catch logs
			// it and the previous distance stays.
			Logging.DebugBegan();

			try
			{
				targetSplit.SplitterDistance = splitterDistance;
			}
			catch (Exception ex)
			{
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// ツールバーにアイコンを表示する
		/// </summary>
		private void setToolBarIcon()
		{
			// Each toolbar button gets a bitmap rendered from an embedded icon at the size in
			// Resources.Statements.ToolBarIconSize; the Icon can be disposed after ToBitmap
			// because the bitmap is a separate image.
			Logging.DebugBegan();

			try
			{
				//アイコンのサイズ
				int iconSize = Common.TryParseInt(Resources.Statements.ToolBarIconSize);

				//ユーザーツリー操作ボタン
				using (Icon userImage = new Icon(Properties.Resources.TB1, iconSize, iconSize))
				{
					// new Icon(icon, width, height) requests that size from the multi-size icon
					// resource before it is converted.
					this.userToolStripDropDownButton.Image = userImage.ToBitmap();
				}

				//ファイルツリー操作ボタン
				using (Icon fileImage = new Icon(Properties.Resources.TB2, iconSize, iconSize))
				{
					this.fileToolStripDropDownButton.Image = fileImage.ToBitmap();
				}

				//フロー実行ボタン
				using (Icon flowImage = new Icon(Properties.Resources.TB17, iconSize, iconSize))
				{
					this.flowToolStripButton.Image = flowImage.ToBitmap();
				}

				//スケジュール実行ボタン
				using (Icon scheduleImage = new Icon(Properties.Resources.TB9, iconSize, iconSize))
				{
					this.scheduleToolStripButton.Image = scheduleImage.ToBitmap();
				}

				//ファイル監視実行ボタン
				using (Icon fileMonitorImage = new Icon(Properties.Resources.TB10, iconSize, iconSize))
				{
					this.fileMonitorToolSTripButton.Image = fileMonitorImage.ToBitmap();
				}

				//編集ボタン
				using (Icon editSettingsImage = new Icon(Properties.Resources.TB3, iconSize, iconSize))
				{
					this.editSettingsToolStripButton.Image = editSettingsImage.ToBitmap();
				}

				//コピーボタン
				using (Icon editCopyImage = new Icon(Properties.Resources.TB4, iconSize, iconSize))
				{
					this.editCopyToolStripButton.Image = editCopyImage.ToBitmap();
				}

				//削除ボタン
				using (Icon editDeleteImage = new Icon(Properties.Resources.TB5, iconSize, iconSize))
				{
					this.editDeleteToolStripButton.Image = editDeleteImage.ToBitmap();
				}


				//再実行ボタン
				using (Icon executeImage = new Icon(Properties.Resources.TB7, iconSize, iconSize))
				{
					this.executeToolStripButton.Image = executeImage.ToBitmap();
				}

				//日時降順ボタン
				using (Icon orderByDateImage = new Icon(Properties.Resources.TB13, iconSize, iconSize))
				{
					this.orderByDateToolStripButton.Image = orderByDateImage.ToBitmap();

				}

				//処理順ボタン
				using (Icon orderByExecuteImage = new Icon(Properties.Resources.TB14, iconSize, iconSize))
				{
					this.orderByExecuteToolStripButton.Image = orderByExecuteImage.ToBitmap();
				}

				//スケジュール一覧ボタン
				using (Icon scheduleListImage = new Icon(Properties.Resources.TB18, iconSize, iconSize))
				{
					this.scheduleListToolStripButton.Image = scheduleListImage.ToBitmap();
				}

				//設定ボタン
				using (Icon settingsImage = new Icon(Properties.Resources.TB8, iconSize, iconSize))
				{
					this.settingsToolStripButton.Image = settingsImage.ToBitmap();
				}

				//抽出条件ボタン
				using (Icon filterOnImage = new Icon(Properties.Resources.TB19, iconSize, iconSize))
				{
					this.filterOnToolStripButton.Image = filterOnImage.ToBitmap();
				}

				//抽出条件ボタン（赤）
				using (Icon filterOffImage = new Icon(Properties.Resources.TB20, iconSize, iconSize))
				{
					this.filterOffToolStripButton.Image = filterOffImage.ToBitmap();
				}

				//表示色ボタン
				using (Icon filterImage = new Icon(Properties.Resources.TB6, iconSize, iconSize))
				{
					this.filterToolStripButton.Image = filterImage.ToBitmap();
				}

				//前頁ボタン
				using (Icon prevPageImage = new Icon(Properties.Resources.TB15, iconSize, iconSize))
				{
					this.prevToolStripButton.Image = prevPageImage.ToBitmap();
				}

				//次頁ボタン
				using (Icon nextPageImage = new Icon(Properties.Resources.TB16, iconSize, iconSize))
				{
					this.nextToolStripButton.Image = nextPageImage.ToBitmap();
				}

				//ヘルプボタン
				using (Icon helpImage = new Icon(Properties.Resources.TB12, iconSize, iconSize))
				{
					this.helpToolStripButton.Image = helpImage.ToBitmap();
				}
			}
			catch (Exception ex)
			{
				// All buttons share one try, so a failure on one icon leaves that button and every
				// later one with their previous images.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// ログ指定文字列のnullを退避する
		/// </summary>
		private void setNullCommonLogs()
		{
			// Clears the three log selections cached on _NeoCommon (all, selected and top logs) so
			// none holds an earlier result; each null check only skips a property that is already
			// null.
			try
			{
				//以前のログ指定文字列があったらnullを入れる
				if (this._NeoCommon.Logs != null)
				{
					this._NeoCommon.Logs = null;
				}

				if (this._NeoCommon.SelectedLogs != null)
				{
					this._NeoCommon.SelectedLogs = null;
				}

				if (this._NeoCommon.TopLogs != null)
				{
					this._NeoCommon.TopLogs = null;
				}
			}
			catch (Exception ex)
			{
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// 受信取込設定ダイアログボックスを表示する
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		private bool showBoxReceiveSettings(string mode, string user)
		{
			// Opens the receive-import dialog modally over the form for the given user and mode,
			// and returns true only when OK was pressed and the dialog reported no I/O error.
			Logging.DebugBegan();
			bool isEdit = false;
			
			//処理中フラグをオンにする
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// IsProcessing stays true while the dialog is open and the trees are repainted;
				// the finally block resets it and the cursor even if something throws.
				this._NeoCommon.IsProcessing = true;

				using (frmFileBoxReceive dialog = new frmFileBoxReceive())
				{
					dialog.StartPosition = FormStartPosition.CenterParent;
					dialog.User = user;
					// File is always BoxReceive here; after OK the user tree is told to repaint
					// the File value read back from the dialog.
					dialog.File = "BoxReceive";
					dialog.Mode = mode;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						if (dialog.IsIOError == false)
						{
							// Set again so the tree repaint, settings reload and user tree rebuild
							// below run under a wait cursor.
							this.Cursor = Cursors.WaitCursor;
							
							//AFPツリーを再表示する
							this.neoTreeAfp.RePaint(this);
							
							//再読込みをする
							readSettings();

							//ユーザーツリーのデータセットを再表示する領域を確保する
							this.neoTreeUser.DstUser = _DsUser;
							// readSettings has just refilled _DsUser and _DsFile, so the user tree
							// gets the refreshed data sets before its target user and file are set
							// and it is repainted.
							this.neoTreeUser.DstFile = _DsFile;

							//ユーザーツリーの再表示対象ユーザーを設定する
							this.neoTreeUser.NeoUser = dialog.User;
							//ユーザーツリーの再表示対象ファイルを設定する
							this.neoTreeUser.NeoFile = dialog.File;
							//ユーザーツリーを再表示する
							this.neoTreeUser.RePaint(this);
							//再表示したユーザーツリーにフォーカスを置く
							this.neoTreeUser.Focus();

							// isEdit becomes true only after every refresh step has run; an
							// exception in any of them is logged and the method returns false.
							isEdit = true;
						}
					}

					dialog.Dispose();
				}
			}
			catch (Exception ex)
			{
				Logging.DebugException(ex);
			}
			finally
			{
				//処理中フラグをオフにする
				this._NeoCommon.IsProcessing = false;
				this.Cursor = Cursors.Default;
			}

			return isEdit;
		}

		/// <summary>
		/// [運用ログ]ペインの表示を行う
		/// </summary>
		private void showDgvOperation(ArrayList hiddenLogIDs, bool isHiddenLogID)
		{
			// Rebuilds the operation log grid from _NeoCommon.TopLogs: saves the selected row's
			// keys, empties the grid, adds one row per XML element, colors finished rows by
			// result, scrolls, restores selection and adjusts columns.
			Logging.DebugBegan();

			// Reset on every call and set only by the OutOfMemoryException handler, so after
			// return it tells the caller whether this load ran out of memory.
			this._IsOutOfMemory = false;

			try
			{
				//フォーカスを保持する用のキー
				string focusKeyLogDate = string.Empty;
				string focusKeyLogID = string.Empty;

				// focusFlag is true only when a row was selected before the rebuild; otherwise no
				// reselection happens afterwards.
				bool focusFlag = false;

				//再実行対象の行の背景色
				Color retryOkColor = ColorTranslator.FromHtml(string.Format("{0}{1}", "0x", this._ColorRetryOk));
				//再実行対象でない行の背景色
				Color retryNgColor = ColorTranslator.FromHtml(string.Format("{0}{1}", "0x", this._ColorRetryNg));
				//選択した行の背景色
				Color selectRowColor = ColorTranslator.FromHtml(string.Format("{0}{1}", "0x", this._ColorSelectRow));
				
				//ログペインにフォーカスがあるか
				if (this.dgvOperation != null && this.dgvOperation.SelectedRows.Count > 0)
				{
					//表示ログペインのログ日時をフォーカス維持用に格納する
					focusKeyLogDate = this.dgvOperation.SelectedRows[0].Cells["LogDateTime"].Value.ToString();
					//表示ログペインのログIDをフォーカス維持用に格納する
					focusKeyLogID = this.dgvOperation.SelectedRows[0].Cells["LogID"].Value.ToString();
					//フォーカスのあった行はあった
					focusFlag = true;
				}

				//ログペインを再描画する
				this.dgvOperation.Invalidate();
				//ログペインのソートアイコンが表示されていたら初期化する
				Utilitiy.InitializeSortGlyph(this.dgvOperation);
				
				//行数
				int firstScrollIndex = 0;

				//ビューによって表示されている行数を更新する
				this.dgvOperation.RowCount = firstScrollIndex;

				//スタータの値を一時保持する
				string nextScheduleKey = string.Empty;
				//フローIDを一時保持する
				string flowKey = string.Empty;

				//foreachでTopLogsの要素の数だけループさせる
				foreach (System.Xml.Linq.XElement row in this._NeoCommon.TopLogs)
				{
					//行を一行追加する
					this.dgvOperation.Rows.Add();

					// スタータとフローを取得する
					nextScheduleKey = (string)row.Element("Starter");	
					// The explicit string casts yield null for a missing element instead of
					// throwing; Starter is kept raw because both its translated text and the raw
					// StarterValue are stored.
					flowKey = (string)row.Element("Flow");	

					//ステータスが成功か失敗か中止だったらフラグが真になる
					bool isFinished = false;
					// Success, Failure and Cancel mark an execution-result row; any other status
					// is treated as an operation log level. A missing Status element is null here,
					// so Equals throws and the general catch ends the rebuild.
					if (((string)row.Element("Status")).Equals("Success")
						|| ((string)row.Element("Status")).Equals("Failure")
						|| ((string)row.Element("Status")).Equals("Cancel"))
					{
						isFinished = true;
					}

					//各行に文字列を代入する
					this.dgvOperation["ScheduleDateTime", firstScrollIndex].Value = (string)row.Element("ScheduleDateTime");
					// The grid was emptied by setting RowCount to 0 and each Add appends at the
					// end, so firstScrollIndex always equals the index of the row just added.
					this.dgvOperation["LogDateTime", firstScrollIndex].Value = (string)row.Element("LogDateTime");
					// Finished rows translate their status with createExecuteLogStatus, others
					// with CreateOperationLogStatus; the untranslated status is also stored in
					// StatusValue.
					this.dgvOperation["Status", firstScrollIndex].Value = isFinished ? this.createExecuteLogStatus((string)row.Element("Status")) : this.CreateOperationLogStatus((string)row.Element("Status"));
					this.dgvOperation["LogID", firstScrollIndex].Value = (string)row.Element("LogID");
					this.dgvOperation["Starter", firstScrollIndex].Value = this.CreateStarter(nextScheduleKey);
					// replaceMessage turns the literal text backslash-r-backslash-n (four
					// characters, not real line breaks) into a single space.
					this.dgvOperation["Message", firstScrollIndex].Value = this.replaceMessage((string)row.Element("Message"));
					this.dgvOperation["RelationID", firstScrollIndex].Value = (string)row.Element("RelationID");
					// ReExecute, Extend1, Extend2 and Transaction are filled only for finished
					// rows and left empty for operation log rows; row.HasAttributes is passed
					// along to createReExecute.
					this.dgvOperation["ReExecute", firstScrollIndex].Value = isFinished ? this.createReExecute((string)row.Element("ReExecute"), row.HasAttributes) : string.Empty;
					this.dgvOperation["StatusValue", firstScrollIndex].Value = (string)row.Element("Status");
					this.dgvOperation["Guidance", firstScrollIndex].Value = (string)row.Element("Guidance");
					this.dgvOperation["Extend1", firstScrollIndex].Value = isFinished ? (string)row.Element("Extend1") : string.Empty;
					this.dgvOperation["Extend2", firstScrollIndex].Value = isFinished ? (string)row.Element("Extend2") : string.Empty;
					this.dgvOperation["Transaction", firstScrollIndex].Value = isFinished ? (string)row.Element("Transaction") : string.Empty;
					this.dgvOperation["StarterValue", firstScrollIndex].Value = nextScheduleKey;
					// Protocol and SendOrReceive codes are converted to display names through
					// Common; the other fields are copied as stored.
					this.dgvOperation["Protocol", firstScrollIndex].Value = Common.GetProtocolName((string)row.Element("Protocol"));
					this.dgvOperation["User", firstScrollIndex].Value = (string)row.Element("User");
					this.dgvOperation["SendOrReceive", firstScrollIndex].Value = Common.GetSendOrReceive((string)row.Element("SendOrReceive"));
					this.dgvOperation["File", firstScrollIndex].Value = (string)row.Element("File");
					this.dgvOperation["Flow", firstScrollIndex].Value = flowKey;

					//ステータスが成功か失敗か中止だったら
					if (isFinished)
					{
						//ステータスが成功だったら行の背景を変更する
						switch ((string)row.Element("Status"))
						{
							// Success rows always take the retry-NG color, whatever ReExecute
							// holds.
							case "Success":
								this.dgvOperation.Rows[firstScrollIndex].DefaultCellStyle.BackColor = retryNgColor;
								break;
							default:
								//再実行対象だったら行の背景を変更する
								if ("true".Equals(row.Element("ReExecute").Value.ToLower()))
								{
									// ReExecute is lowered before comparing, so True or TRUE also
									// select the retry-OK color; here the element is used
									// directly, so a Failure or Cancel row without ReExecute
									// throws.
									this.dgvOperation.Rows[firstScrollIndex].DefaultCellStyle.BackColor = retryOkColor;
								}
								//再実行対象でなかったら
								else if ("false".Equals(row.Element("ReExecute").Value.ToLower()))
								{
									this.dgvOperation.Rows[firstScrollIndex].DefaultCellStyle.BackColor = retryNgColor;
								}
								// A ReExecute value other than true or false leaves the row with
								// its default odd or alternating color.
								break;
						}
					}

					//選択した行の背景色
					this.dgvOperation.Rows[firstScrollIndex].DefaultCellStyle.SelectionBackColor = selectRowColor;

					firstScrollIndex++;
				}

				//表示する運用ログがあったら先頭の位置をセットする
				if (firstScrollIndex > 0)
				{
					// Example: with three log rows the counter ends at 3 and is lowered to 2, the
					// last row's index, so the grid scrolls to show the last row; with no rows it
					// stays 0 and no scroll position is set.
					firstScrollIndex--;
					this.dgvOperation.FirstDisplayedScrollingRowIndex = firstScrollIndex;
				}
				
				//ページ送りボタンを使用可にする
				enablePrevAndNext();

				//フォーカスのあった行が存在していたらフォーカスを戻す
				if (focusFlag == true && this.dgvOperation.Rows.Count > 0)
				{
					//フォーカスを保持できなかった場合にフォーカスを先頭行にフォーカスを置くかどうか判別するために一旦nullを入れてから、
					//フォーカスを置くメソッドを呼び出す。
					this.dgvOperation.CurrentCell = null;
					// CurrentCell is cleared first so the helper either selects the matching row
					// or falls back to row 0; the keys were read before the grid was emptied.
					this.setFocusOperationLogPane(focusKeyLogDate, focusKeyLogID);
				}

				//行の高さを調整し、再描画を行う
				this.dgvOperation.Refresh();
				
				//初回起動時だけ当メソッドReload（列調整＋列調整保存）
				//それ以外は列調整のみ
				if (this._IsFirstDisplayOperationPane == false)
				{
					// The first display passes true and then sets _IsFirstDisplayOperationPane, so
					// every later rebuild passes false.
					this.adjustOperationLogPaneColumnWidth(true);
					this._IsFirstDisplayOperationPane = true;
				}
				else
				{
					this.adjustOperationLogPaneColumnWidth(false);
				}
			}
			catch (OutOfMemoryException)
			{
				// Running out of memory while filling the grid raises the flag, shows a warning
				// built from message 10000037 and its guidance, and restores the cursor; rows
				// added so far stay in the grid.
				this._IsOutOfMemory = true;

				this._NeoCommon.MessageID = "10000037";
				string message = string.Format("{0}{1}{2}", this._NeoCommon.GetFixedMessage(), Environment.NewLine, this._NeoCommon.GetGuidance());

				//警告ダイアログを表示する
				Common.ShowMessageWarn(message, this.Text);

				//砂時計カーソルを元に戻す
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				// Other exceptions, such as a missing Status or ReExecute element, are only
				// logged, leaving the grid partly filled and skipping the scroll, focus and column
				// steps.
				Logging.DebugException(ex);
			}
		}

		/// <summary>
		/// ファイル監視設定ダイアログボックスを表示する
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="protocol"></param>
		/// <param name="userName"></param>
		/// <param name="fileName"></param>
		/// <param name="flowName"></param>
		/// <param name="flowType"></param>
		/// <param name="fileMonitorName"></param>
		/// <returns></returns>
		private bool showFileMonitorSettings(string mode, string protocol, string userName, string fileName, string flowName, Common.FlowType flowType, string fileMonitorName)
		{
			// Passes every identifying value to the dialog's constructor; on OK it points the AFP
			// tree at the dialog's user, flow and file monitor with no schedule, repaints it and
			// focuses it.
			Logging.DebugBegan();

			bool isEdit = false;

			//処理中フラグをオンにする
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this._NeoCommon.IsProcessing = true;

				using (frmFileMonitorSettings dialog = new frmFileMonitorSettings(mode, protocol, userName, fileName, flowName, flowType, fileMonitorName))
				{
					dialog.StartPosition = FormStartPosition.CenterParent;
					// Unlike showBoxReceiveSettings, OK alone decides the result; there is no
					// I/O-error check.
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						this.Cursor = Cursors.WaitCursor;
						//AFPツリーの再表示対象ユーザーを設定する
						this.neoTreeAfp.NeoUser = dialog.User;
						//AFPツリーの再表示対象フローを設定する
						this.neoTreeAfp.NeoFlow = dialog.Flow;
						//AFPツリーの再表示対象スケジュールを設定する
						this.neoTreeAfp.NeoSchedule = string.Empty;
						//AFPツリーの再表示対象フロー以下のファイル監視を設定する
						this.neoTreeAfp.NeoFileMonitor = dialog.FileMonitor;
						//AFPツリーを再表示する
						this.neoTreeAfp.RePaint(this);
						//再表示したAFPツリーにフォーカスを置く
						this.neoTreeAfp.Focus();

						isEdit = true;
					}

					dialog.Dispose();
				}
			}
			catch (Exception ex)
			{
				Logging.DebugException(ex);
			}
			finally
			{
				//処理中フラグをオフにする
				this._NeoCommon.IsProcessing = false;
				// The flag and cursor are cleared whether the dialog succeeded, was cancelled or
				// threw.
				this.Cursor = Cursors.Default;
			}

			return isEdit;
		}

		/// <summary>
		/// フィルター設定ダイアログボックスを表示する
		/// </summary>
		private void showFilter()
		{
			// Shows the modeless filter window, loads it with every current filter, date and color
			// setting, and disables the controls that would open it again.
			Logging.DebugBegan();
			this.Cursor = Cursors.WaitCursor;

			//表示された時点でのウィンドウ状態を取得する
			this.ChangedIsAuto(this._IsAutoUpdate);
			// The window state at the moment the filter opens is stored as an int in
			// _FormWindowState.
			this._FormWindowState = (int)this.WindowState;

			// A new frmFilter is created when none exists or the previous one is no longer
			// visible; a visible instance is reused, so only one filter window is open at a time.
			if (this._Filter == null)
			{
				this._Filter = new frmFilter();		//モードレスで表示する
				// FormClosed is hooked on each new instance so frmFilter_FormClosed runs when that
				// window closes.
				this._Filter.FormClosed += new FormClosedEventHandler(frmFilter_FormClosed);
				this._Filter.Owner = this;
				this._Filter.StartPosition = FormStartPosition.CenterParent;
			}
			else if (!this._Filter.Visible)
			{
				this._Filter = new frmFilter();		//モードレスで表示する
				this._Filter.FormClosed += new FormClosedEventHandler(frmFilter_FormClosed);
				this._Filter.Owner = this;
				this._Filter.StartPosition = FormStartPosition.CenterParent;
			}

			//影響を受ける変数をフィルタに渡す
			this._Filter.DisplayCount = this._DisplayCount;
			// Every value is copied in on each call, so a reused window is refreshed with the
			// form's current settings, including the dates computed by repaintOperationLogPane.
			this._Filter.IsAutoUpdate = this._IsAutoUpdate;
			this._Filter.BeginDateTime = this._BeginDateTime;
			this._Filter.BeginDate = this._BeginDate;
			this._Filter.BeginTime = this._BeginTime;
			this._Filter.EndDateTime = this._EndDateTime;
			this._Filter.EndDate = this._EndDate;
			this._Filter.EndTime = this._EndTime;
			this._Filter.LogShowSelect = this._LogShowSelect;
			this._Filter.ExecuteSuccess = this._ExecuteSuccess;
			this._Filter.ExecuteFailure = this._ExecuteFailure;
			this._Filter.ExecuteCancel = this._ExecuteCancel;
			this._Filter.OperationInfo = this._OperationInfo;
			this._Filter.OperationWarn = this._OperationWarn;
			this._Filter.OperationError = this._OperationError;
			this._Filter.OperationFatal = this._OperationFatal;
			this._Filter.IsHiddenLogID = this._IsHiddenLogID;
			this._Filter.HiddenLogIDs = this._HiddenLogIDs;
			this._Filter.ColorLogOddLine = this._ColorLogOddLine;
			this._Filter.ColorLogEvenLine = this._ColorLogEvenLine;
			this._Filter.ColorRetryOk = this._ColorRetryOk;
			this._Filter.ColorRetryNg = this._ColorRetryNg;
			this._Filter.ColorSelectRow = this._ColorSelectRow;
			this._Filter.OperationDate = this._OperationDate;
			this._Filter.LogStragePeriod = this._LogStoragePeriod;	//保管期間
			this._Filter.IsApply = this._IsApply;

			//フィルタボタンを使用不可にする
			this.filterToolStripButton.Enabled = false;
			//「抽出条件セットアップ」メニューを使用不可にする
			this.visibleFilterCustomizeToolStripMenuItem.Enabled = false;

			//ウィンドウの表示場所を指定する
			this._Filter.StartPosition = FormStartPosition.Manual;
			//前回終了時の表示場所に表示する
			Utilitiy.SetDesktopLocation(this._Filter,
				Common.TryParseInt(Common.GetSystemSettings("FilterLocationX")),
				Common.TryParseInt(Common.GetSystemSettings("FilterLocationY")),
				Common.TryParseInt(Resources.Statements.MinDesktopLocationX),
				Common.TryParseInt(Resources.Statements.MinDesktopLocationY));

			//ウィンドウを最前面に表示させる
			this._Filter.TopMost = true;
			// TopMost is raised only around Show so the window opens in front without staying
			// above other windows afterwards.
			this._Filter.Show();
			this._Filter.TopMost = false;

			// Show returns at once for a modeless window, so the wait cursor ends as soon as the
			// filter appears.
			this.Cursor = Cursors.Default;
		}
		#endregion
	}
}
