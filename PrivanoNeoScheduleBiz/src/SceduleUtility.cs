/*
 * Runs a schedule watcher over two stored tables: a settings table and a next-schedule list built
 * from it. CheckStartup rebuilds and saves the next list from the settings. It logs each entry
 * overdue by at least a minute as not run, moves that entry's previous time forward, and repeats
 * until none is overdue. CheckNextSchdule repeatedly takes one due entry at a time and passes it
 * to ExecuteSchedule, then rebuilds the list. For a Wait entry, ExecuteSchedule marks the row
 * Executing, starts NeoAfp.exe through ExecuteFlow, waits for its exit code and writes the result
 * back to the settings. Both public checks return the minutes until the earliest remaining entry,
 * or the MaxInterval resource value when none is left or loading fails.
 */
using System;
using Privano.Neo.Afp.DataAccess;
using AfpDataAccess = Privano.Neo.Afp.DataAccess;
using System.IO;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Text;
using SchedulePackager = Privano.Neo.Schedule.Biz;

namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// Schedule checker built on Watch, whose static PutError it uses for error logs. The class
    /// itself declares no state besides the format constant; each method loads and saves its own
    /// DataSets.
    /// </summary>
    internal class SceduleUtility : SchedulePackager.Watch
    {
        /// <summary>
        /// Relation ID that ties start, end and not-run log entries together: the current time to
        /// milliseconds, then a hyphen and the schedule name, so schedule S1 gives the stamp
        /// followed by "-S1". In a custom format "/" is the culture's date separator, so the text
        /// can vary with culture.
        /// </summary>
        private const string _relationIdFormat = "{0:yyyy/MM/dd HH:mm:ss.fff}-{1}";

        /// <summary>
        ///次スケジュールのチェックと実行
        ///</summary>
        ///<returns>先頭スケジュールまでの残時間分数値。実行待ちスケジュールなしの場合は、残時間分数値の最大値</returns>
        public int CheckNextSchdule()
        {
            // -------------------
            // 処理開始ログの出力
            //--------------------
            Logging.DebugBegan();

            //処理結果格納用エラーリスト
            ErrorList el = new ErrorList();
            //出力用メッセージＩＤ
            String msgId = String.Empty;
            //処理結果エラーメッセージ
            String em = String.Empty;
            //戻り値（残時間分数値）
            int ret = int.Parse(Resources.Statements.MaxInterval);

            //次スケジュールリストのDataSet取得
            DataSet dsNextList = this.InitialNextList();
            //スケジュール設定テーブルのDataSet取得
            DataSet dsSettingList = this.InitialSetting();

            //比較用
            DateTime compareDate;
            //前回実行日時
            DateTime prevDateTime;

            //スケジュールリストの値取り出し用
            string protocol = String.Empty;		//プロトコル
            string flow = String.Empty;			//フロー
            string user = String.Empty;			//ユーザ
            string file = String.Empty;			//ファイル
            string schedule = String.Empty;		//スケジュール名
            string status = String.Empty;		//状態
            string filter = String.Empty;
            string logRelationId = String.Empty;
            string scheduleName = String.Empty;

            //次スケジュールの実行対象スケジュールもしくは、既取得
            bool isTarget = false;

            //スケジュールリストを作成するためのCollectionクラスのインスタンスの作成
            NextList nextListOperator = new NextList();
            //共有メソッのインスタンスの作成
            SchedulePackager.BusinessLogics businessLogics = new SchedulePackager.BusinessLogics();
            // Keys (flow, user, file, scheduled time) of Wait entries already started during this
            // call. The list lives across all passes of the while loop, so an entry that shows up
            // again at the same time after the list is rebuilt is not started a second time unless
            // its status is Cancel.
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            try
            {
                // Each pass reloads the next list, handles at most one due row, then rebuilds and
                // saves the list. The loop stops on the first pass in which no row is due, and the
                // method returns MaxInterval at once if the list cannot be read.
                while (true)
                {
                    // Reset on every pass so the check after the foreach can tell whether this
                    // pass found a due row.
                    isTarget = false;
                    //次スケジュールリスト取得
                    dsNextList.Clear();
                    if (!GetNextList(dsNextList))
                    {
                        //エラー処理
                        ret = int.Parse(Resources.Statements.MaxInterval);
                        return ret;
                    }

                    //次スケジュールリストから、実行対象スケジュールの検索 & 実行の実施
                    foreach (DataRow dr in dsNextList.Tables[0].Rows)
                    {
                        // A row whose time text does not parse is logged as error 30101755 and
                        // skipped, so it never counts as due.
                        if (!DateTime.TryParse(dr["ScheduleDateTime"].ToString(), out compareDate))
                        {
                            msgId = "30101755";
                            SchedulePackager.Watch.PutError(msgId, flow, schedule);
                            continue;
                        }

                        // Due means the scheduled time is now or earlier: an entry at 10:00
                        // checked at 10:00:05 is due, one at 10:01 is not and is left for a later
                        // call.
                        if (compareDate <= DateTime.Now)
                        {
                            isTarget = true;
                            //スケジュールリストより各値の取り出す
                            protocol = dr["Protocol"].ToString();
                            flow = dr["Flow"].ToString();
                            user = dr["User"].ToString();
                            file = dr["File"].ToString();
                            schedule = dr["Schedule"].ToString();
                            // PrevDateTime must parse here; a failure throws into the outer catch,
                            // which logs 30101753 and returns MaxInterval.
                            prevDateTime = DateTime.Parse(dr["PrevDateTime"].ToString());
                            status = dr["Status"].ToString();
                            // GetFlowName gives the display name used in the not-run and error
                            // logs of this row.
                            scheduleName = businessLogics.GetFlowName(flow, user, file);

                            bool isSameTime = false;
                            // Linear search of the keys started so far. Protocol and schedule name
                            // are not part of the match, so two schedules of the same flow, user
                            // and file at the same time count as one.
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (((SceduleUtility.SameTimeSchedule)list[i]).flow.Equals(flow) && ((SceduleUtility.SameTimeSchedule)list[i]).user.Equals(user)
                                    && ((SceduleUtility.SameTimeSchedule)list[i]).file.Equals(file) && ((SceduleUtility.SameTimeSchedule)list[i]).scheduleDateTime == compareDate)
                                {
                                    isSameTime = true;
                                    break;
                                }
                            }
                            // First time this key is seen: only a Wait row is remembered, then the
                            // row is handed to ExecuteSchedule. That method does nothing for a
                            // status other than Wait or Cancel.
                            if (!isSameTime)
                            {
                                //最初にリストへ追加
                                if (status.Equals("Wait"))
                                {
                                    SceduleUtility.SameTimeSchedule scheduleTmp = new SceduleUtility.SameTimeSchedule();
                                    scheduleTmp.flow = flow;
                                    scheduleTmp.user = user;
                                    scheduleTmp.file = file;
                                    scheduleTmp.scheduleDateTime = compareDate;
                                    list.Add(scheduleTmp);
                                }

                                //スケジュールの実行
                                ExecuteSchedule(dr);

                                // Only one row is handled per pass, because handling it can change
                                // the stored settings and next list. Both are rebuilt before the
                                // next due row is looked at.
                                break;
                            }
                            else if (status.Equals("Cancel"))
                            {
                                //スケジュールの実行
                                ExecuteSchedule(dr);

                                // A Cancel row is handed on again even when its key was already
                                // seen. ExecuteSchedule only logs it and moves its previous time
                                // forward.
                                break;
                            }

                            // 同時刻実行済みのため、未実行としてログ出力
                            logRelationId = string.Format(_relationIdFormat, DateTime.Now, schedule);
                            // A repeated key that is not Cancel is logged as not run. The message
                            // is 30101507 when PrevDateTime equals the DefaultDate resource, which
                            // stands for no recorded run since only the other branch passes a
                            // previous time. Otherwise it is 30101508 with that time as yyyy/MM/dd
                            // HH:mm.
                            if (prevDateTime == DateTime.Parse(Resources.Statements.DefaultDate))
                            {
                                msgId = "30101507";
                                SchedulePackager.BusinessLogics.PutStartError(user, logRelationId, msgId, compareDate, scheduleName, schedule);
                            }
                            else
                            {
                                msgId = "30101508";
                                SchedulePackager.BusinessLogics.PutStartError(user, logRelationId, msgId, compareDate, scheduleName, schedule, prevDateTime.ToString("yyyy/MM/dd HH:mm"));
                            }

                            //前回実行日時テーブルの更新
                            dsSettingList.Clear();
                            // Even when not run, the entry's PrevScheduleDateTime in each setting
                            // row picked by GetFilter is set to its scheduled time and saved. If
                            // the settings cannot be read, this step is skipped.
                            if (GetSettingList(dsSettingList))
                            {
                                // The DataView filter comes from GetFilter on the next-list row,
                                // which ties this entry to its setting rows.
                                DataView dvSettingList = new DataView(dsSettingList.Tables[0]);
                                filter = businessLogics.GetFilter(dr);
                                dvSettingList.RowFilter = filter;

                                if (dvSettingList.Count > 0)
                                {
                                    foreach (DataRowView drv in dvSettingList)
                                    {
                                        drv.BeginEdit();
                                        drv["PrevScheduleDateTime"] = compareDate;
                                        drv.EndEdit();
                                    }
                                    SetSettingList(dsSettingList);
                                }
                                else
                                {
                                    // No setting row matched the filter: logged as 30101751 with
                                    // the SameTimeNotExecute text, and nothing is saved.
                                    msgId = "30101751";
                                    SchedulePackager.Watch.PutError(msgId, scheduleName, schedule, compareDate.ToString(), Resources.Statements.SameTimeNotExecute);
                                }
                            }

                            //定時スケジュール同時刻実行に限るロジックを挿入　
                            SetExecuteChangeList(protocol, flow, user, file, schedule, prevDateTime);

                            // After the change list is updated, leave the foreach so the list is
                            // rebuilt. The value passed to that update is PrevDateTime, not the
                            // scheduled time.
                            break;
                        }
                    }

                    // A pass with no due row ends the loop. Otherwise NextList.MakeNextList
                    // rebuilds the list and SetNextList saves it before the next pass reloads it
                    // with GetNextList.
                    if (!isTarget)
                    {
                        break;
                    }
                    else
                    {
                        //次スケジュールの算出
                        dsNextList.Clear();
                        nextListOperator.MakeNextList(dsNextList);

                        //次スケジュールリストの更新
                        nextListOperator.SetNextList(dsNextList);
                    }
                }

                // スケジュール日付順ソート
                DataTable dtNextList = dsNextList.Tables[0];
                // After sorting by schedule time, row 0 is taken as the nearest entry; Merge folds
                // the sorted table back into the same DataSet.
                businessLogics.SortScheduleDateTime(dtNextList);
                dsNextList.Merge(dtNextList);

                //先頭（実行対象）スケジュールの残時間を算出（時間の表示：分分数値）
                if (dsNextList.Tables[0].Rows.Count > 0)
                {
                    // DateTime.Parse on the cell text; an unparseable time here throws into the
                    // catch and MaxInterval is returned.
                    compareDate = DateTime.Parse(dsNextList.Tables[0].Rows[0][
                      "ScheduleDateTime"].ToString());

                    // Minutes left until the nearest entry, as the method's documented return
                    // value.
                    ret = GetRemainingTime(compareDate);
                }
                else
                {
                    ret = int.Parse(Resources.Statements.MaxInterval);
                }
            }
            catch (Exception e)
            {
                // Any exception during the passes is logged as 30101753. The method then returns
                // MaxInterval, since ret only changes after the loop ends.
                msgId = "30101753";
                em = e.Message;
                el.Add(new ErrorInfo(String.Empty, em, msgId, String.Empty, String.Empty, new string[] { ScheduleConstant.ERR_FRONT_SCHEDULE_MESSAGE }));

                SchedulePackager.Watch.PutError(msgId, em);
            }

            return ret;
        }

        /// <summary>
        /// スケジュールを実行する
        /// </summary>
        /// <param name="dr">次スケジュールリストの行</param>
        private void ExecuteSchedule(DataRow dr)
        {
            // Handles one next-list row according to its Status. Wait runs the flow and records
            // the result; Cancel only logs a start entry and advances the previous time; any other
            // status does nothing. The DataSets here are loaded fresh, separate from the caller's.
            DataSet dsNextList = this.InitialNextList();
            DataSet dsSettingList = this.InitialSetting();

            //実行結果
            string executingSts = String.Empty;

            //出力用メッセージＩＤ
            String msgId = string.Empty;

            //スケジュールリストの値取り出し用
            string protocol = String.Empty;		//プロトコル
            string flow = String.Empty;			//フロー
            string user = String.Empty;			//ユーザ
            string file = String.Empty;			//ファイル
            string schedule = String.Empty;		//スケジュール名
            // Value the catch block logs if an exception occurs before the row's own time is
            // parsed.
            DateTime scheduleDatetime = DateTime.Parse("1900/01/01T00:00:00");
            string status = String.Empty;
            string scheduleName = String.Empty;

            try
            {
                //定時スケジュール同時刻実行に限るロジックに利用。
                SchedulePackager.BusinessLogics businessLogics = new SchedulePackager.BusinessLogics();
                protocol = dr["Protocol"].ToString();
                flow = dr["Flow"].ToString();
                user = dr["User"].ToString();
                file = dr["File"].ToString();
                schedule = dr["Schedule"].ToString();
                scheduleDatetime = DateTime.Parse(dr["ScheduleDateTime"].ToString());
                status = dr["Status"].ToString();
                scheduleName = businessLogics.GetFlowName(flow, user, file);
                // The row's PrevDateTime selects the start-log message and is the time
                // SetExecuteChangeList looks for in the change list.
                DateTime prevDateTimeBk = DateTime.Parse(dr["PrevDateTime"].ToString());

                //処理開始ログ用関連ID
                string logRelationId = string.Empty;

                //Flow の実行結果
                bool isSuccess = false;

                if (status.Equals("Wait"))
                {
                    //次スケジュールリストの取得
                    dsNextList.Clear();
                    // A fresh copy of the stored next list is read, so the Executing mark is
                    // written onto current data. SetExecuting saves it immediately.
                    GetNextList(dsNextList);

                    //次スケジュールリストにスケジュールの実行中フラグをセットする
                    this.SetExecuting(dsNextList, true, protocol, flow, user, file, schedule);

                    //スケジュールの実行
                    isSuccess = this.ExecuteFlow(protocol, flow, user, file, schedule, scheduleDatetime, prevDateTimeBk);
                    // ExecuteFlow blocks until NeoAfp.exe exits; its boolean becomes the text
                    // Success or Failure stored as ExecutedResult.
                    if (isSuccess)
                    {
                        executingSts = "Success";
                    }
                    else
                    {
                        executingSts = "Failure";
                    }

                    //次スケジュールリストにスケジュールの実行中フラグをクリアする
                    this.SetExecuting(dsNextList, false, protocol, flow, user, file, schedule);

                    //スケジュールの前回実行結果を更新する
                    dsSettingList.Clear();
                    // The Executing mark is cleared back to Wait before the settings are updated.
                    // Each setting row matched by GetFilter then gets the scheduled time as
                    // PrevScheduleDateTime, the current time as ExecutedDateTime and the result
                    // text, and all are saved together.
                    if (GetSettingList(dsSettingList))
                    {
                        DataView dvSettingList = new DataView(dsSettingList.Tables[0]);
                        dvSettingList.RowFilter = businessLogics.GetFilter(dr);

                        if (dvSettingList.Count > 0)
                        {
                            foreach (DataRowView drv in dvSettingList)
                            {
                                drv.BeginEdit();
                                drv["PrevScheduleDateTime"] = scheduleDatetime;
                                drv["ExecutedDateTime"] = DateTime.Now;
                                drv["ExecutedResult"] = executingSts;
                                drv.EndEdit();
                            }
                            isSuccess = SetSettingList(dsSettingList);
                        }
                        else
                        {
                            // No matching setting row: logged as 30101751 with flow, schedule,
                            // time and result, and nothing is saved.
                            msgId = "30101751";
                            SchedulePackager.Watch.PutError(msgId, flow, schedule, scheduleDatetime.ToString(), executingSts);
                        }
                    }

                    // 同時刻実行スケジュール記載データベースへスケジュール実行結果として記録
                    SetExecuteChangeList(protocol, flow, user, file, schedule, prevDateTimeBk);
                }
                else if (status.Equals("Cancel"))
                {
                    //処理開始ログの出力 (実行開始)
                    logRelationId = string.Format(_relationIdFormat, DateTime.Now, schedule);
                    // Cancel is logged as a start entry under a new relation ID: 30101503 without
                    // or 30101504 with the previous run time. No flow is started, and
                    // ExecutedDateTime and ExecutedResult are left unchanged.
                    if (prevDateTimeBk == DateTime.Parse(Resources.Statements.DefaultDate))
                    {
                        msgId = "30101503";
                        SchedulePackager.BusinessLogics.PutStartLog(user, logRelationId, msgId, scheduleDatetime, scheduleName, schedule);
                    }
                    else
                    {
                        msgId = "30101504";
                        SchedulePackager.BusinessLogics.PutStartLog(user, logRelationId, msgId, scheduleDatetime, scheduleName, schedule, prevDateTimeBk.ToString("yyyy/MM/dd HH:mm"));
                    }

                    //スケジュールの前回実行日時を更新する
                    dsSettingList.Clear();
                    if (GetSettingList(dsSettingList))
                    {
                        DataView dvSettingList = new DataView(dsSettingList.Tables[0]);
                        dvSettingList.RowFilter = businessLogics.GetFilter(dr);

                        if (dvSettingList.Count > 0)
                        {
                            foreach (DataRowView drv in dvSettingList)
                            {
                                drv.BeginEdit();
                                drv["PrevScheduleDateTime"] = scheduleDatetime;
                                drv.EndEdit();
                            }
                            isSuccess = SetSettingList(dsSettingList);
                        }
                        else
                        {
                            // Same 30101751 log as in the Wait branch, but with the display name
                            // from GetFlowName and an empty result text.
                            msgId = "30101751";
                            SchedulePackager.Watch.PutError(msgId, scheduleName, schedule, scheduleDatetime.ToString(), executingSts);
                        }
                    }

                    //定時スケジュール同時刻実行に限るロジックを挿入
                    SetExecuteChangeList(protocol, flow, user, file, schedule, prevDateTimeBk);
                }
            }
            catch (Exception)
            {
                // Any exception in either branch is logged as 30101754. If it happens after
                // SetExecuting(true) and before the clearing call, the stored row keeps the
                // Executing status.
                msgId = "30101754";
                SchedulePackager.Watch.PutError(msgId, scheduleName, schedule, scheduleDatetime.ToString(), executingSts);
            }
        }

        /// <summary>
        /// Do not use it in other class except this class.
        /// </summary>
        private void SetExecuteChangeList(string protocol, string flow, string user, string file, string schedule, DateTime scheduleDateTime)
        {
            //定時のみ。
            if (scheduleDateTime != DateTime.Parse(Resources.Statements.DefaultDate))
            {
                // Only runs when the given time differs from DefaultDate, and callers pass the
                // row's previous run time. The first change-list row equal on protocol, user,
                // file, flow, schedule and ScheduleDateTime gets IsExecute set to the text "true".
                // The whole list is saved whether or not a row matched.
                DataSet dsChangeList = InitialChangeList();
                if (GetChangeList(dsChangeList))
                {
                    foreach (DataRow dr in dsChangeList.Tables[0].Rows)
                    {
                        // Cells are read through Common.TryParseString and TryParseDateTime, and
                        // the text comparisons use string.Equals, which is exact and
                        // case-sensitive.
                        if (Common.TryParseString(dr["Protocol"]).Equals(protocol) &&
                            Common.TryParseString(dr["User"]).Equals(user) &&
                            Common.TryParseString(dr["File"]).Equals(file) &&
                            Common.TryParseString(dr["Flow"]).Equals(flow) &&
                            Common.TryParseString(dr["Schedule"]).Equals(schedule) &&
                            Common.TryParseDateTime(Common.TryParseString(dr["ScheduleDateTime"])) == scheduleDateTime)
                        {
                            dr["IsExecute"] = "true";
                            break;
                        }
                    }
                    SetChangeList(dsChangeList);
                }
            }
        }

        /// <summary>
        /// Flowを実行する
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="flow">実行カレントフロー</param>
        /// <param name="user">ユーザ</param>
        /// <param name="file">ファイル</param>
        /// <param name="schedule">スケジュール名</param>
        /// <param name="scheduleDatetime">スケジュール日時</param>
        /// <param name="prevDateTime">前回実行日時</param>
        /// <returns>実行結果（true:成功、false:失敗</returns>
        public bool ExecuteFlow(string protocol, string flow, string user, string file, string schedule, DateTime scheduleDatetime, DateTime prevDateTime)
        {
            // Builds the NeoAfp.exe command line for one schedule, starts it hidden and waits for
            // it. Returns true only when it ends with exit code 0, and false when anything before
            // the start fails.
            Logging.DebugBegan();

            //戻り値
            bool ret = false;

            try
            {
                //出力用メッセージＩＤ
                string msgId = string.Empty;

                //NeoAfp.exeのパス
                string path = Common.GetAssembly("NeoAfp.exe");

                //パスの存在チェック
                if (!File.Exists(path))
                {
                    // A missing executable is logged as 30001210 and the flow counts as failed
                    // without a start log.
                    msgId = "30001210";
                    SchedulePackager.BusinessLogics.PutError(msgId);
                    return ret;
                }

                // コマンドラインパラメータ
                string commands = string.Empty;

                //スケジュール設定テーブルのDataSet取得
                DataSet dsSettingList = this.InitialSetting();
                DataRow dr;

                string receiveType = String.Empty;
                string execMode = String.Empty;

                // A file named BOX in any letter case is addressed by user and file instead of by
                // flow. It also needs the Mode value from column index 16 of the first matching
                // setting row.
                if (file.ToUpper().Equals("BOX"))
                {
                    commands += string.Format("-{0} \"{1}\" ", "User", EscapeArgument(user));
                    commands += string.Format("-{0} \"{1}\" ", "File", EscapeArgument(file));

                    //スケジュール設定リストより設定情報を取得
                    if (!GetSettingList(dsSettingList, protocol, user, file, flow, schedule))
                    {
                        // When the setting lookup fails, nothing is started and false is returned.
                        return ret;
                    }

                    // Only the first matching row is read. Columns are taken by index, so the
                    // settings table must keep the receive type at 15 and the mode at 16.
                    dr = dsSettingList.Tables[0].Rows[0];
                    //処理モード
                    execMode = dr[16].ToString();
                    commands += string.Format("-{0} \"{1}\" ", "Mode", EscapeArgument(execMode));
                }
                else
                {
                    commands += string.Format("-{0} \"{1}\" ", "Flow", EscapeArgument(flow));
                }

                //フローの種類の取り出し
                AfpDataAccess.AfpDa afpDataAccess = new AfpDataAccess.AfpDa();
                // The flow's type decides the extra arguments. Only a receiving flow adds any:
                // Reception adds ReceiveType and Mode, Send adds ReceiveType only.
                ApplicationFlowTypes afType = afpDataAccess.GetApplicationFlowType(flow);

                switch (afType)
                {
                    //受信
                    case ApplicationFlowTypes.WithReceivingTransmission:
                        //スケジュール設定リストより設定情報を取得
                        if (!GetSettingList(dsSettingList, protocol, user, file, flow, schedule))
                        {
                            return ret;
                        }
                        // This lookup repeats the one done for BOX; its failure also returns false
                        // before the process starts.
                        dr = dsSettingList.Tables[0].Rows[0];
                        if (protocol.ToUpper().Equals(Common.Protocol.Reception.ToString()))
                        {
                            //受信タイプ、処理モード
                            receiveType = dr[15].ToString();
                            commands += string.Format("-{0} \"{1}\" ", "ReceiveType", EscapeArgument(receiveType));
                            execMode = dr[16].ToString();
                            commands += string.Format("-{0} \"{1}\" ", "Mode", EscapeArgument(execMode));
                        }
                        else if (protocol.ToUpper().Equals(Common.Protocol.Send.ToString()))
                        {
                            //受信タイプ
                            receiveType = dr[15].ToString();
                            commands += string.Format("-{0} \"{1}\" ", "ReceiveType", EscapeArgument(receiveType));
                        }
                        break;
                    //送信
                    case ApplicationFlowTypes.WithSendingTransmission:
                        break;
                    //中継
                    case ApplicationFlowTypes.WithoutTransmission:
                        break;
                }

                //関連IDのセット
                string relationId = string.Format(_relationIdFormat, DateTime.Now, schedule);
                // Each named argument is written as -Name "value" plus a space, and the two fixed
                // switches start with a space. So a plain flow Daily with schedule S1 yields -Flow
                // "Daily" -RelationId "<stamp>-S1"  -ExclusiveControl wait -Clean off.
                commands += string.Format("-{0} \"{1}\" ", "RelationId", EscapeArgument(relationId));
                //多重度チェック
                commands += " -ExclusiveControl wait";
                // クリーンフラグ
                commands += " -Clean off";
                //プロセスの起動時の初期設定
                ProcessStartInfo pInfo = new ProcessStartInfo(path);
                // CreateNoWindow only takes effect when UseShellExecute is false, which is set
                // below; the window style is hidden as well.
                pInfo.CreateNoWindow = true;
                pInfo.WindowStyle = ProcessWindowStyle.Hidden;
                pInfo.UseShellExecute = false;
                pInfo.Arguments = commands;

                //共有メソッのインスタンスの作成
                SchedulePackager.BusinessLogics businessLogics = new SchedulePackager.BusinessLogics();
                string scheduleName = businessLogics.GetFlowName(flow, user, file);

                //処理開始ログの出力 (実行開始)
                if (prevDateTime == DateTime.Parse(Resources.Statements.DefaultDate))
                {
                    // The start log is written before the process starts, under the same relation
                    // ID passed on the command line, so the end log written below shares it.
                    msgId = "30101501";
                    SchedulePackager.BusinessLogics.PutStartLog(user, relationId, msgId, scheduleDatetime, scheduleName, schedule);
                }
                else
                {
                    msgId = "30101502";
                    SchedulePackager.BusinessLogics.PutStartLog(user, relationId, msgId, scheduleDatetime, scheduleName, schedule, prevDateTime.ToString("yyyy/MM/dd HH:mm"));
                }

                //プロセスの起動
                Process pro = Process.Start(pInfo);

                //フローの終了まで待機
                do
                {
                    // Polls without a timeout: WaitForExit(0) only checks and returns at once, and
                    // DoEvents is called between checks, so this loop spins until the process
                    // ends.
                    Utility.DoEvents();
                }
                while (pro.HasExited == false && pro.WaitForExit(0) == false);

                // ExitCode is read before Close, because Process no longer gives access to it once
                // Close has released the process handle.
                int exitCode = pro.ExitCode;

                // Exit code 0 is success (30101001); any other code, negative included, is failure
                // (30101002).
                if (exitCode == 0)
                {
                    msgId = "30101001";
                    ret = true;
                }
                else
                {
                    msgId = "30101002";
                    ret = false;
                }

                // After Close and Dispose, the end log records relation ID, message, exit code,
                // scheduled time and result.
                pro.Close();
                pro.Dispose();

                //処理終了ログの出力
                SchedulePackager.BusinessLogics.PutEndExecution(relationId, msgId, exitCode, scheduleDatetime, ret);
            }
            catch (Exception e)
            {
                // Any exception is only written to the debug log. ret stays false unless it was
                // already set true, as when the end log itself throws after a zero exit code.
                Logging.DebugException(e);
            }
            return ret;
        }

        /// <summary>
        /// コマンドライン引数の値を引用符内で安全に扱えるようにエスケープする
        /// </summary>
        private static string EscapeArgument(string value)
        {
            // Null and empty come back unchanged, so the quoted argument becomes an empty pair of
            // quotes.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            StringBuilder sb = new StringBuilder();
            // Backslashes are held back and counted, because their meaning depends on what
            // follows. Before a quote, each must be doubled and one more added to escape the quote
            // itself; before any other character, they stay as they are.
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // For the value a\"b the pending count is 1 at the quote, so 1*2+1 = 3
                    // backslashes precede it and the result is a\\\"b.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                backslashes = 0;
                sb.Append(ch);
            }
            // Trailing backslashes are doubled because the caller puts a closing quote right after
            // the value. C:\dir\ becomes C:\dir\\, so that quote still ends the argument.
            sb.Append('\\', backslashes * 2);
            return sb.ToString();
        }

        /// <summary>
        ///スケジュール（次スケジュール）の再起動時チェック
        ///</summary>
        ///<returns>実行待ちスケジュールなしの場合は、残時間分数値の最大値
        ///を返す。実行待ちスケジュールありの場合は、次スケジュールリストより先頭スケジュールの残時間分数値</returns>
        public int CheckStartup()
        {
            // Rebuilds and saves the next list from the settings table. Then it logs each entry
            // overdue by at least a minute as not run and moves its previous time forward,
            // repeating until none is overdue. Finally it saves both tables and returns minutes to
            // the nearest entry.
            Logging.DebugBegan();

            int ret = int.Parse(Resources.Statements.MaxInterval);

            //処理結果エラーリスト
            ErrorList el = new ErrorList();

            //出力用メッセージＩＤ
            String msgId = String.Empty;
            //処理結果エラーメッセージ
            String em = String.Empty;
            //スケジュールリストの値取り出し用
            string protocol = String.Empty;		//プロトコル
            string flow = String.Empty;			//フロー
            string user = String.Empty;			//ユーザ
            string file = String.Empty;			//ファイル
            string schedule = String.Empty;		//スケジュール名
            DateTime scheduleTime;
            DateTime executedDateTime;
            string executedResult = String.Empty;
            string scheduleName = String.Empty;

            //共有メソッのインスタンスの作成
            SchedulePackager.BusinessLogics businessLogics = new SchedulePackager.BusinessLogics();

            //スケジュール設定リストの残時間収集用
            TimeSpan value;
            int interval = 0;

            //次スケジュールの実行対象スケジュールもしくは、既取得
            bool isTarget = false;

            //スケジュール設定テーブルのDataSet取得
            DataSet dsSettingList = this.InitialSetting();

            //次スケジュールリストのDataSet取得
            DataSet dsNextList = this.InitialNextList();

            //スケジュール設定テーブルより設定情報を取得
            if (!GetSettingList(dsSettingList))
            {
                // Failure to read the settings, build the next list or save it each returns
                // MaxInterval at once, before any row is examined.
                return int.Parse(Resources.Statements.MaxInterval);
            }

            //次スケジュールリストを作成する。
            if (!this.MakeNextList(dsNextList, dsSettingList))
            {
                return int.Parse(Resources.Statements.MaxInterval);
            }

            //次スケジュールリストを更新する。
            if (!this.SetNextList(dsNextList))
            {
                return int.Parse(Resources.Statements.MaxInterval);
            }

            try
            {
                //比較用DataView
                using (DataView dv = new DataView(dsSettingList.Tables[0]))
                {
                    // Passes repeat while the last one found an overdue row. The next list is
                    // rebuilt from the in-memory settings after each such pass, and the loop ends
                    // when a pass finds none.
                    while (!isTarget)
                    {
                        isTarget = true;

                        //次スケジュールリストのレコード情報ループ
                        foreach (DataRow dr in dsNextList.Tables[0].Rows)
                        {
                            dr.BeginEdit();

                            //実行対象スケジュールリストから該当スケジュールを検索
                            value = DateTime.Now - (DateTime)dr["ScheduleDateTime"];
                            // Whole minutes past the scheduled time, truncated toward zero. At
                            // 9:00 checked at 9:00:40 this is 0 and the row is left for
                            // CheckNextSchdule; at 9:03:10 it is 3 and the row counts as missed.
                            // The direct cast needs the cell to hold a DateTime, not text.
                            interval = (int)value.TotalMinutes;

                            if (interval >= 1)
                            {
                                isTarget = false;

                                //次スケジュールリストより各値の取り出す
                                protocol = dr["Protocol"].ToString();
                                flow = dr["Flow"].ToString();
                                user = dr["User"].ToString();
                                file = dr["File"].ToString();
                                schedule = dr["Schedule"].ToString();
                                scheduleTime = DateTime.Parse(dr["ScheduleDateTime"].ToString());
                                executedDateTime = DateTime.Parse(dr["PrevDateTime"].ToString());
                                // ConvertStatus turns the row's Status into the text shown in the
                                // not-run log.
                                executedResult = businessLogics.ConvertStatus(dr["Status"].ToString());
                                scheduleName = businessLogics.GetFlowName(flow, user, file);

                                //未実行ログの出力
                                string logRelationId = string.Format(_relationIdFormat, DateTime.Now, schedule);
                                // 30101505 when no previous run is recorded (DefaultDate),
                                // 30101506 with the previous time as yyyy/MM/dd HH:mm otherwise.
                                if (executedDateTime == DateTime.Parse(Resources.Statements.DefaultDate))
                                {
                                    msgId = "30101505";
                                    SchedulePackager.BusinessLogics.PutStartError(user, logRelationId, msgId, scheduleTime, scheduleName, schedule, executedResult);
                                }
                                else
                                {
                                    msgId = "30101506";
                                    SchedulePackager.BusinessLogics.PutStartError(user, logRelationId, msgId, scheduleTime, scheduleName, schedule, executedResult, executedDateTime.ToString("yyyy/MM/dd HH:mm"));
                                }
                                //前回実行日時テーブルの更新
                                string filter = businessLogics.GetFilter(dr);
                                // Setting rows picked by GetFilter get the missed time as
                                // PrevScheduleDateTime in memory only; they are saved once, after
                                // the loop.
                                dv.RowFilter = filter;
                                foreach (DataRowView drv in dv)
                                {
                                    drv.BeginEdit();
                                    drv["PrevScheduleDateTime"] = scheduleTime;
                                    drv.EndEdit();
                                }

                                //定時スケジュール同時刻実行に限るロジックを挿入
                                SetExecuteChangeList(protocol, flow, user, file, schedule, executedDateTime);
                            }
                            // Every row in the pass is checked, so several missed entries can be
                            // handled before the list is rebuilt. The SetExecuteChangeList call
                            // above receives the previous run time.
                            dr.EndEdit();
                        }
                        if (!isTarget)
                        {
                            // Rebuilding reads the settings as updated in memory by this pass.
                            dsNextList.Clear();
                            this.MakeNextList(dsNextList, dsSettingList);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception is logged as 30101752. The settings and next list are still saved
                // below, and the remaining time is still computed.
                msgId = "30101752";
                em = e.Message;
                el.Add(new ErrorInfo(String.Empty, em, msgId, String.Empty, String.Empty, new string[] { ScheduleConstant.ERR_FRONT_SCHEDULE_MESSAGE }));

                SchedulePackager.Watch.PutError(msgId, em);
            }

            //前回実行日時テーブルの更新
            this.SetSettingList(dsSettingList);

            //次スケジュールリストの更新
            this.SetNextList(dsNextList);

            //先頭（実行対象）スケジュールの残時間を算出（時間の表示：分分数値）
            DateTime compareDate;

            // スケジュール日付順ソート
            DataTable dtNextList = dsNextList.Tables[0];
            // Same sort-and-pick as in CheckNextSchdule: row 0 after sorting gives the remaining
            // minutes, or MaxInterval when the list is empty.
            businessLogics.SortScheduleDateTime(dtNextList);
            dsNextList.Merge(dtNextList);

            if (dsNextList.Tables[0].Rows.Count > 0)
            {
                compareDate = DateTime.Parse(dsNextList.Tables[0].Rows[0][
                  "ScheduleDateTime"].ToString());

                ret = GetRemainingTime(compareDate);
            }
            else
            {
                ret = int.Parse(Resources.Statements.MaxInterval);
            }

            return ret;
        }

        /// <summary>
        /// 次スケジュールリストの該当スケジュールに実行状態を書き込む。
        /// </summary>
        /// <param name="dsNextList">次スケジュールリスト</param>
        /// <param name="isExecute">実行中の場合はtrue</param>
        private void SetExecuting(DataSet dsNextList, bool isExecute, string protocol, string flow, string user, string file, string schedule)
        {
            // Sets Status of the first row equal on protocol, user, file, flow and schedule to
            // Executing or back to Wait; the scheduled time is not compared. The list is saved
            // through SetNextList with true even when no row matched.
            string execStatus = string.Empty;
            //スケジュールリストのループ条件のチェック
            foreach (DataRow dr in dsNextList.Tables[0].Rows)
            {
                //フローフィールド値のチェック
                if (Common.TryParseString(dr["Protocol"]).Equals(protocol) &&
                    Common.TryParseString(dr["User"]).Equals(user) &&
                    Common.TryParseString(dr["File"]).Equals(file) &&
                    Common.TryParseString(dr["Flow"]).Equals(flow) &&
                    Common.TryParseString(dr["Schedule"]).Equals(schedule))
                {
                    if (isExecute)
                    {
                        execStatus = "Executing";
                    }
                    else
                    {
                        execStatus = "Wait";
                    }
                    dr["Status"] = execStatus;
                    break;
                }
            }
            //更新した次スケジュールテーブルを設定ファイルへ上書きする
            this.SetNextList(dsNextList, true);
        }

        /// <summary>
        /// 定時スケジュール同時刻実行対応用
        /// </summary>
        //スケジュール保存のためのクラス
        public class SameTimeSchedule
        {
            //フロー
            public string flow;
            //ユーザ
            public string user;
            //ファイル
            public string file;
            //定時
            public DateTime scheduleDateTime;
        }
    }
}
