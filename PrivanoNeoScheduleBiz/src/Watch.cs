// Watch.cs

using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Security.Principal;

using Privano.Neo.Schedule.Da;
using Privano.Neo.Schedule.Biz;
using Privano.Neo.Schedule.Biz.Resources;

namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// 自動運用の実行と停止を行います。
    /// </summary>
    /// <remarks>
    /// このクラスを Web サービスの Watch に使用するため、利用者側からではなくアプリケーション側から使用してください。
    /// </remarks>
    public class Watch
    {
        /// <summary>
        /// 自動運用のスケジュールを取得する
        /// </summary>
        public int Execute()
        {

            // Returns whatever CheckNextSchdule on a fresh SceduleUtility reports. The MaxInterval
            // resource is parsed first and then overwritten by that result, so the resource
            // matters only in that int.Parse throws a FormatException when its text is not an
            // integer.
            Logging.DebugBegan();

            int iReturn = int.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.MaxInterval);
            SceduleUtility su = new SceduleUtility();
            iReturn = su.CheckNextSchdule();

            return iReturn;
        }

        /// <summary>
        /// 自動運用ウォッチ起動
        /// </summary>
        public int Startup()
        {
            // Works the same way as Execute but asks CheckStartup for the value. The resource
            // value parsed just below is replaced by that call's result before it is returned.
            Logging.DebugBegan();

            // エラー値 未処理、32767は秒指定の最大値
            int iReturn = int.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.MaxInterval);

            // 自動運用 待機時間取得処理
            SceduleUtility su = new SceduleUtility();

            ////中断処理
            iReturn = su.CheckStartup();

            return iReturn;
        }

        /// <summary>
        /// スケジュール状態を変更する（間隔スケジュール用　くりかえしを指定してる場合用）
        /// </summary>
        /// <param name="statusType">実行したい種類（実行 or 中止）</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="flow">業務名</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="schedule">スケジュール名</param>
        /// <param name="scheduleDateTime">スケジュール日時</param>
        /// <returns></returns>
        public Boolean ChangeStatus(StatusType statusType, string protocol, string flow, string user, string file,
            String schedule, DateTime scheduleDateTime, DateTime prevDateTime)
        {
            // Entry point for a row chosen from the next-run list. It confirms that a matching
            // setting exists, then hands off to SetChangeData in NextList mode. It fixes interval
            // to an empty string, the previous scheduled time to DefaultDate, list status to empty
            // and the display time to MaxDate. With DefaultDate as the previous scheduled time,
            // the "already executed" comparison in CheckChangeStatus cannot fire, because it needs
            // a value strictly greater than DefaultDate.
            Logging.DebugBegan();

            Boolean IsOk = false;
            // NextList mode makes SetChangeData build new change-list rows by copying the matching
            // next-run list rows, instead of building them from the parameters.
            ListType listtype = ListType.NextList;
            DataSet ds = InitialSetting();
            GetSettingList(ds, protocol, user, file, flow, schedule);
            // An empty result means the protocol/user/file/flow/schedule combination no longer
            // exists in the settings. The error is shown and true is returned, so a true result
            // alone does not tell the caller that a change was stored.
            if (ds.Tables[0].Rows.Count < 1)
            {
                Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.MessageOfNotSettingData + "\r\n"
                    + Privano.Neo.Schedule.Biz.Resources.Statements.UpdateScheduleList, Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                return true;
            }
            // スケジュール状態を変更する
            IsOk = SetChangeData(listtype, statusType, protocol, flow, user, file, schedule, scheduleDateTime,
                "", DateTime.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.DefaultDate),
                prevDateTime, string.Empty, DateTime.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.MaxDate));

            return IsOk;
        }

        /// <summary>
        /// スケジュール状態を変更する（間隔スケジュール用　くりかえしを指定してる場合用）
        /// </summary>
        /// <param name="statusType">実行したい種類（実行 or 中止）</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="flow">業務名</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="schedule">スケジュール名</param>
        /// <param name="scheduleDateTime">スケジュール日時</param>
        /// <returns></returns>
        public Boolean ChangeStatus(StatusType statusType, string protocol, string flow, string user, string file, String schedule,
            DateTime scheduleDateTime, string interval, DateTime prevscheduleDateTime, DateTime prevDateTime
            , string liststatus, DateTime listdisplaytime)
        {
            // Entry point for a row chosen from the schedule list, where the caller supplies the
            // interval, the previous times, the row's list status and when the list was displayed.
            // There is no up-front setting lookup here; SetChangeData's first CheckChangeStatus
            // call performs the same lookup.
            Logging.DebugBegan();

            Boolean IsOk = false;
            // ScheduleList mode makes SetChangeData build any new change-list row from these
            // parameters rather than from the next-run list. It also selects the longer refusal
            // message in ShowMessage.
            ListType listtype = ListType.ScheduleList;

            // スケジュール状態を変更する
            IsOk = SetChangeData(listtype, statusType, protocol, flow, user, file, schedule, scheduleDateTime, interval, prevscheduleDateTime, prevDateTime, liststatus, listdisplaytime);

            return IsOk;
        }

        /// <summary>
        /// 変更対象リスト・次回起動予定リスト追加処理
        /// </summary>
        /// <param name="statusType"></param>
        /// <param name="protocol"></param>
        /// <param name="flow"></param>
        /// <param name="user"></param>
        /// <param name="file"></param>
        /// <param name="schedule"></param>
        /// <param name="scheduleDateTime"></param>
        /// <param name="interval"></param>
        /// <param name="prevscheduleDateTime"></param>
        /// <param name="prevDateTime"></param>
        /// <param name="liststatus"></param>
        /// <param name="listdisplaytime"></param>
        /// <returns></returns>
        public Boolean SetChangeData(ListType listtype, StatusType statusType, string protocol, string flow, string user, string file, String schedule,
            DateTime scheduleDateTime, string interval, DateTime prevscheduleDateTime, DateTime prevDateTime, string liststatus, DateTime listdisplaytime)
        {
            //DataViewで扱う条件
            string sInfo = "Protocol='{0}' AND Flow ='{1}' AND User ='{2}' AND File = '{3}'" +
                                "  AND Schedule ='{4}' AND ScheduleDateTime ='{5}'";

            // Returns true when a check refuses the change and has already shown its message, and
            // false when the change list cannot be read. Otherwise it returns the combined result
            // of saving the change list and the rebuilt next-run list. The flow is: pre-checks,
            // reading the whole change list, locating existing rows for this run, editing or
            // adding rows, re-checking, saving, logging and rebuilding the next-run list.
            Boolean IsOk = false;

            // Used after the edits to sort the change table by schedule time and to resolve the
            // display flow name for the info log.
            BusinessLogics bl = new BusinessLogics();

            // 状態変更できるかチェック　＋　前回スケジュール実行期間チェック
            if (CheckChangeStatus(protocol, flow, user, file, schedule, scheduleDateTime, prevscheduleDateTime, prevDateTime, listdisplaytime))
            {
                // CheckChangeStatus has already shown the reason, so the caller only receives true
                // and nothing is read or written.
                return true;
            }
            // 実行期間チェック
            if (statusType.Equals(StatusType.Execute))
            {
                // The execution-period check applies only to Execute. Cancel and Wait may be set
                // even when today is outside the configured period.
                if (CheckPeriod(protocol, user, file, flow, schedule))
                {
                    return true;
                }
            }


            // 変更対象リストのデータセットを初期化する
            DataSet dsChangeList = InitialChangeList();
            // The full change list is loaded, because the whole table is sorted and written back
            // later. A read failure returns false without any message.
            if (!GetChangeList(dsChangeList))
            {
                return false;
            }

            Boolean isAdd = false;
            // Starts as a view with no table. It is replaced below only when existing rows are
            // found, so in the "add" case and the unmatched "both" case it is never bound.
            DataView resultView = new DataView();
            // Both views sit on the same change table. One looks up rows for this run's time and
            // the other looks up rows for the previous run's time.
            DataView dvschedule = new DataView(dsChangeList.Tables[0]);
            DataView dvprev = new DataView(dsChangeList.Tables[0]);

            // A missing previous time is mapped to the fixed sentinel. The previous-run filter
            // then uses the sentinel, and the first-run test below can compare against it.
            if (prevDateTime == DateTime.MinValue)
            {
                prevDateTime = DateTime.Parse("1900/01/01 00:00:00");
            }

            /******** 変更対象リストと突き合わせ状態を確認 ********/
            dvschedule.RowFilter = Utility.QualifyWhereCondition(sInfo, new string[] { protocol, flow, user, file, schedule, scheduleDateTime.ToString() });
            // The previous run's time is matched against the ScheduleDateTime column, which finds
            // a row left from the prior occurrence of the same schedule.
            dvprev.RowFilter = Utility.QualifyWhereCondition(sInfo, new string[] { protocol, flow, user, file, schedule, prevDateTime.ToString() });

            ///********   対象操作データ無し    ********/
            //回スケジュールされる場合で、初回か前回実行済み場合は変更対象リストに登録しない
            if (dvschedule.Count == 0 && dvprev.Count == 0)
            {
                // A new row is added only for a first occurrence (previous time still the
                // sentinel) whose list status is not "Cancel". For example, a schedule-list row
                // with status "Cancel", or any row whose previous time is real, is refused with
                // the generic message.
                if (liststatus.Equals("Cancel") || prevDateTime != DateTime.Parse("1900/01/01 00:00:00"))//実行確認でキャンセルしてたらやらない
                {//実行チェック時はキャンセルのやつは表示していないが。。。
                    ShowMessage(listtype);
                    return true;
                }
                // Marks that no existing row is edited. The switch below appends a new row
                // instead.
                isAdd = true;    // 変更対象リストへ追加	      
            }
            ///********   前回・今回対象どちらも登録済み   ********/
            else if (dvschedule.Count != 0 && dvprev.Count != 0)
            {
                // When rows exist for both times, only a previous-run row whose ChangeDateTime
                // equals this run's time is edited. This filter adds that extra column condition.
                string sInfovs = "Protocol='{0}' AND Flow ='{1}' AND User ='{2}' AND File = '{3}'" +
                                "  AND Schedule ='{4}' AND ScheduleDateTime ='{5}' AND ChangeDateTime='{6}'";
                DataView resultView1 = new DataView(dsChangeList.Tables[0]);
                // The arguments are ordered so that placeholder 5 gets the previous time and
                // placeholder 6 gets this run's time. For example, with a previous time P and a
                // current time S, the filter picks rows with ScheduleDateTime = P and
                // ChangeDateTime = S.
                resultView1.RowFilter = Utility.QualifyWhereCondition(sInfovs, new string[] { protocol, flow, user, file, schedule, prevDateTime.ToString(),scheduleDateTime.ToString() });
                if (resultView1.Count != 0)
                {
                    // If no previous-run row carries this run's time as its change time,
                    // resultView stays unbound and the edit loop changes nothing.
                    resultView = resultView1; 
                }
                
            }
            /********   今回対象データのみ有り   ********/
            else if (dvschedule.Count != 0 && dvprev.Count == 0)
            {
                // Only this run's rows exist, so those are the rows whose status is switched.
                resultView = dvschedule;
            }
            ///********   前回対象データのみ有り   ********/
            else if (dvschedule.Count == 0 && dvprev.Count != 0)
            {
                // Only previous-run rows exist, so those rows are edited.
                resultView = dvprev;
            }

            // 次回起動予定リスト 初期化
            DataSet dsNextList = InitialNextList();
            // Reads only the next-run rows for this exact run. They are the source rows for
            // NextList-mode additions and the input for the per-run executing check.
            GetNextList(dsNextList, protocol, user, file, flow, schedule, scheduleDateTime);
            DataTable ndt = dsNextList.Tables[0];

            //変更対象リスト追加分で更新
            string scheduleStatus = string.Empty;
            DateTime dtNow;
            // Every add, edit and delete below goes into this table, which belongs to
            // dsChangeList. It is this dataset that gets sorted and written back.
            DataTable cdt = dsChangeList.Tables[0];

            // The outer finally disposes the change table on every exit, including the early
            // returns inside the inner try.
            try
            {
                try
                {
                    if (isAdd)
                    {
                        switch (statusType)
                        {
                            case StatusType.Cancel://中止
                                // Convert.ToString on the enum yields its member name, "Cancel".
                                // That is the same text the edit loop below compares against.
                                scheduleStatus = Convert.ToString(StatusType.Cancel);
                                if (listtype.Equals(ListType.NextList))
                                {
                                    // Every next-run row returned for this run is copied. Zero
                                    // rows add nothing, and several rows add several change-list
                                    // entries.
                                    AddChangeData(listtype, cdt, ndt, scheduleStatus, DateTime.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.DefaultDate));
                                }
                                if (listtype.Equals(ListType.ScheduleList))
                                {
                                    // Builds exactly one row from the caller's values, including
                                    // the interval passed by the schedule list.
                                    AddChangeData(listtype, cdt, protocol, flow, user, file, schedule, scheduleDateTime, scheduleStatus, DateTime.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.DefaultDate), interval);
                                }
                                break;
                            case StatusType.Execute://実行
                                // Execute is stored as status "Change" together with the moment of
                                // the request, rather than as the enum name.
                                scheduleStatus = "Change";
                                dtNow = DateTime.Now; 
                                if (listtype.Equals(ListType.NextList))
                                {
                                    AddChangeData(listtype, cdt, ndt, scheduleStatus, dtNow);
                                }
                                if (listtype.Equals(ListType.ScheduleList))
                                {
                                    AddChangeData(listtype, cdt, protocol, flow, user, file, schedule, scheduleDateTime, scheduleStatus, dtNow, interval);
                                }
                                break;
                            case StatusType.Wait://待機
                                // A Wait request for a run that has no change-list row has nothing
                                // to revert, so it is refused.
                                ShowMessage(listtype);
                                return true;                            
                        }

                    }
                    else
                    {
                        //次回起動予定リストの内容から状態切り替える
                        foreach (DataRowView drvselect in resultView)
                        {
                            // Edits go straight into the change table through the row view.
                            // Several matching rows are each processed in turn.
                            drvselect.BeginEdit();
                            switch (statusType)
                            {
                                case StatusType.Cancel:
                                    // Cancelling a row that is already cancelled is refused.
                                    if (drvselect["Status"].Equals("Cancel"))
                                    {
                                        ShowMessage(listtype);
                                        return true;
                                    }
                                    // A row whose ChangeDateTime differs from this run's time is
                                    // refused for Cancel, so only a row stamped with this run's
                                    // time can be cancelled.
                                    if (Common.TryParseDateTime(drvselect["ChangeDateTime"].ToString()) != scheduleDateTime)
                                    {
                                        //consoleでキャンセルした場合、プロセスはもっていない
                                        ShowMessage(listtype);
                                        return true;
                                    }
                                    drvselect["Status"] = "Cancel";
                                    break;
                                case StatusType.Execute:
                                    // If the next-run list shows this run as executing, an error
                                    // is shown, but the loop continues with the row unchanged.
                                    // Processing then goes on to the re-check and the save.
                                    if (IsExecutingCheck(dsNextList, protocol, user, file, flow, schedule, scheduleDateTime))	// 他のユーザが手動実行
                                    {
                                        Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.ExecutingSchedule, Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                                    }
                                    else
                                    {
                                        // A cancelled row cannot be switched to execute; the
                                        // request is refused instead.
                                        if (drvselect["Status"].Equals("Cancel"))
                                        {
                                            ShowMessage(listtype);
                                            return true;
                                        }
                                        drvselect["Status"] = "Change";
                                        // Restamps the row with the current time, which marks when
                                        // execution was requested.
                                        drvselect["ChangeDateTime"] = DateTime.Now;
                                    }
                                    break;
                                case StatusType.Wait:
                                    // A row whose change time still equals DefaultDate is removed
                                    // for this exact run, which returns it to plain waiting. Any
                                    // other row is set back to "Change", unless it is already
                                    // "Change", in which case the request is refused.
                                    if (drvselect["ChangeDateTime"].Equals(DateTime.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.DefaultDate)))
                                    {
                                        // Uses the private overload that also matches
                                        // ScheduleDateTime, so rows for other occurrences of the
                                        // same schedule stay.
                                        DeleteChangeListDataSet(dsChangeList, protocol, user, file, flow, schedule,scheduleDateTime);
                                    }
                                    else
                                    {
                                        if (drvselect["Status"].Equals("Change"))
                                        {
                                            ShowMessage(listtype);
                                            return true;
                                        }
                                        drvselect["Status"] = "Change";
                                    }
                                    break;
                            }
                            drvselect.EndEdit();
                        }
                    }

                    #region 状態チェックし、スケジュール状態更新
                    // スケジュール状態変化チェック　
                    if (CheckChangeStatus(protocol, flow, user, file, schedule, scheduleDateTime, prevscheduleDateTime, prevDateTime, listdisplaytime))
                    {
                        return true;
                    }

                    // 変更対象リスト ソート処理
                    IsOk = bl.SortScheduleDateTime(cdt);

                    // 変更対象リストへ書き込み
                    IsOk = SetChangeList(dsChangeList);

                    //status表示のため、対象ファイル名を取得する（ダミー名に対する）
                    string flowname = bl.GetFlowName(flow, user, file);
                    //表現メッセージを調整
                    string strStatus = string.Empty;
                    //情報ログ出力
                    switch (statusType)
                    {
                        // Wait and Cancel share one message ID and pass their status text as the
                        // third value. Execute uses a different ID with only the flow name and
                        // schedule.
                        case StatusType.Wait:
                            strStatus = Privano.Neo.Schedule.Biz.Resources.Statements.Wait;
                            PutInfo("30101552", flowname, schedule, strStatus);
                            break;
                        case StatusType.Cancel:
                            strStatus = Privano.Neo.Schedule.Biz.Resources.Statements.Cancel;
                            PutInfo("30101552", flowname, schedule, strStatus);
                            break;
                        case StatusType.Execute:
                            PutInfo("30101553", flowname, schedule);
                            break;
                        default:
                            strStatus = "";       
                            break;
                    }

                    //更新した変更対象リストを使って、次回起動予定リストを更新
                    DataSet ds = InitialNextList();
                    // A new next-run list is built after the change list has been saved, so the
                    // rebuild can use the stored changes.
                    MakeNextList(ds);
                    // SetNextList is the left operand, so it is always called, even when saving
                    // the change list failed. The result is true only if both saves succeeded.
                    IsOk = SetNextList(ds) && IsOk;
                    #endregion
                }
                catch (Exception e)
                {
                    // An exception here is only logged. IsOk keeps whatever value it had at that
                    // moment, so a failure before the first save still returns false.
                    Logging.DebugException(e);
                }

            }
            finally
            {
                // The table is checked before disposal. It is taken from the dataset created
                // above, and the finally also runs after the early returns.
                if (cdt != null)
                {
                    cdt.Dispose();
                }
            }

            return IsOk;
        }

        /// <summary>
        /// 状態変更できるかチェックする
        /// </summary>
        /// <param name="protocol"></param>
        /// <param name="flow"></param>
        /// <param name="user"></param>
        /// <param name="file"></param>
        /// <param name="schedule"></param>
        /// <param name="scheduleDateTime"></param>
        /// <returns>true：変更できない　false:変更できる</returns>
        public Boolean CheckChangeStatus(string protocol, string flow, string user, string file, String schedule,
            DateTime scheduleDateTime, DateTime prevscheduleDateTime, DateTime prevDateTime, DateTime listdisplaytime)
        {
            // Returns true, after showing a message, at the first check that fails, and false when
            // all checks pass. The checks run in this order: the setting still exists; nothing in
            // the next-run list is executing; the setting's previous run is not newer than the
            // caller's; the change-list entry is not already executed; and the settings file was
            // not saved after the list was displayed.
            Boolean Flag = false;

            // 最新次回起動予定リスト
            DataSet ds = InitialNextList();
            // The whole current next-run list is read, so the executing check below considers
            // every entry, not just this run.
            GetNextList(ds);


            string fName = string.Empty;
            // Built with backslash separators under the root returned by GetNeoRoot. Its write
            // time is compared against listdisplaytime at the end.
            fName = string.Format("{0}\\{1}\\{2}\\{3}", Common.GetNeoRoot(), "Settings", "Schedule", "Setting.xml");

            // 設定ファイルの最終更新日時
            DateTime ftime;
            DateTime settingprevscheduleDateTime;

            DataSet dsSetting1 = InitialSetting();
            //対象設定ＩＤを指定して、設定ファイルを取得する
            GetSettingList(dsSetting1, protocol, user, file, flow, schedule);

            // Covers a setting that was deleted after the caller's list was displayed.
            if (dsSetting1.Tables[0].Rows.Count < 1)
            {
                Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.MessageOfNotSettingData + "\r\n"
                + Privano.Neo.Schedule.Biz.Resources.Statements.UpdateScheduleList
                , Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                return true;// 対象設定削除チェック
            }

            // 他のユーザが実行中ならエラー
            if (IsExecutingCheck(ds))
            {
                Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.ExecutingSchedule, Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                // Any entry being executed blocks every status change, not only changes to that
                // entry.
                return true;// 状態変更エラー
            }

            // 前回スケジュール実行期間チェック
            settingprevscheduleDateTime = Common.TryParseDateTime(dsSetting1.Tables[0].Rows[0]["PrevScheduleDateTime"].ToString());
            // Both times must be real, meaning later than DefaultDate, before they are compared.
            // For example, if the file records a previous run at T+1h while the caller saw T, the
            // schedule has run since the list was shown and the change is refused.
            if (settingprevscheduleDateTime > DateTime.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.DefaultDate)
                && prevscheduleDateTime > DateTime.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.DefaultDate)
                && settingprevscheduleDateTime > prevscheduleDateTime)
            {
                Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.ExecutedSchedule + "\r\n"
                + Privano.Neo.Schedule.Biz.Resources.Statements.UpdateScheduleList
                , Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                return true;
            }

            // Only the change-list rows for this run and its previous time are loaded; the first
            // of them decides the IsExecute check.
            DataSet dsChangeList = InitialChangeList();
            GetChangeList(dsChangeList, protocol, user, file, flow, schedule, scheduleDateTime, prevDateTime);
            Boolean IsExecute = false;

            if (dsChangeList.Tables[0].Rows.Count > 0)
            {
                // Only the first returned row is inspected. The text is converted with
                // TryParseBool before it is used as a flag.
                IsExecute = Common.TryParseBool(dsChangeList.Tables[0].Rows[0]["IsExecute"].ToString());
                if (IsExecute)
                {
                    Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.ExecutedSchedule + "\r\n"
                    + Privano.Neo.Schedule.Biz.Resources.Statements.UpdateScheduleList
                    , Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                    return true;
                }
            }

            // 設定ファイルが一覧表示後に更新されていないか確認
            ftime = Common.GetFileLastWriteTime(fName);
            // For example, if the list was displayed at time T and Setting.xml was saved at T+5
            // min, the write time is later, the displayed data is stale, and the change is
            // refused.
            if (ftime > listdisplaytime)
            {
                Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.SettingDataUpdate + "\r\n"
                    + Privano.Neo.Schedule.Biz.Resources.Statements.UpdateScheduleList
                    , Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                return true;
            }

            // Flag is never set to true, so reaching this point always means the change is
            // allowed.
            return Flag;
        }

        /// <summary>
        /// 実行期間チェック
        /// </summary>
        /// <param name="protocol"></param>
        /// <param name="user"></param>
        /// <param name="file"></param>
        /// <param name="flow"></param>
        /// <param name="schedule"></param>
        /// <returns>true：実行できない　false:実行できる</returns>
        private bool CheckPeriod(string protocol, string user, string file, string flow, string schedule)
        {
            //初期化
            Boolean IsOk = false;
            // Returns true, after showing the allowed range, when today falls outside the
            // setting's period. It returns false when the period includes today or when no setting
            // row is found.
            DataSet ds = InitialSetting();
            GetSettingList(ds, protocol, user, file, flow, schedule);
            DateTime periodbegin= new DateTime();
            DateTime periodend= new DateTime();
            string periodstr = string.Empty;
            // With no matching setting the period is not checked, and execution is allowed here.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // 実行期間チェックのメッセージ作成 yyyy/MM/dd ～ yyyy/MM/dd
                periodbegin = Common.TryParseDateTime(ds.Tables[0].Rows[0]["PeriodBegin"].ToString());
                periodend = Common.TryParseDateTime(ds.Tables[0].Rows[0]["PeriodEnd"].ToString());
                // The comparison uses dates only, so both end days are inclusive. For example, a
                // period from day 1 to day 10 allows day 10 at any hour and refuses day 11.
                if (!((periodbegin <= System.DateTime.Now.Date) && (System.DateTime.Now.Date <= periodend)))
                {
                    // An end equal to this fixed literal is shown as the Undecided resource text
                    // instead of a date.
                    if (periodend == DateTime.Parse("9000/12/31 00:00:00"))
                    {
                        periodstr = periodbegin.ToString(Common.FormatDateTime(
                                Common.StatementsType.Daily, periodbegin)) + " ～ " + Privano.Neo.Schedule.Biz.Resources.Statements.Undecided;
                    }
                    else
                    {
                        periodstr = periodbegin.ToString(Common.FormatDateTime(
                                Common.StatementsType.Daily, periodbegin)) + " ～ " + periodend.ToString(Common.FormatDateTime(
                                Common.StatementsType.Daily, periodend));
                    }

                    Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.ExecutePeriodCheck1 + "\r\n"
                        + Privano.Neo.Schedule.Biz.Resources.Statements.DateRange + " = " + periodstr + "\r\n"
                        + Privano.Neo.Schedule.Biz.Resources.Statements.ExecutePeriodCheck2
                        , Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
                    // True means "cannot execute". SetChangeData then returns true without
                    // changing anything.
                    return true;
                }
            }
            return IsOk;
        }

        /// <summary>
        /// 変更対象リスト追加
        /// </summary>
        private void AddChangeData(ListType listtype, DataTable cdt, DataTable ndt, string status, DateTime changedatetime)
        {
            // Copies every row of the filtered next-run table into the change table with the given
            // status and change time. listtype is not used in this overload.
            DataView dvresult = new DataView(ndt);
            foreach (DataRowView drvresult in dvresult)
            {
                DataRow newrow = cdt.NewRow();
                newrow["Protocol"] = drvresult["Protocol"];
                newrow["Flow"] = drvresult["Flow"];
                newrow["User"] = drvresult["User"];
                newrow["File"] = drvresult["File"];
                newrow["Schedule"] = drvresult["Schedule"];
                newrow["ScheduleDateTime"] = drvresult["ScheduleDateTime"];
                newrow["Status"] = status;
                newrow["ChangeDateTime"] = changedatetime;
                // New entries always start as not executed. CheckChangeStatus and
                // DeleteChangeListDataSetExecute both read this column.
                newrow["IsExecute"] = false;
                newrow["Interval"] = drvresult["Interval"];
                cdt.Rows.Add(newrow);
            }
        }

        /// <summary>
        /// 変更対象リスト追加
        /// </summary>
        private void AddChangeData(ListType listtype, DataTable cdt, string protocol, string flow, string user, string file, string schedule, DateTime scheduledatetime, string status, DateTime changedatetime, string interval)
        {
            // Adds exactly one row built from the caller's values. It is used in ScheduleList
            // mode, where the interval comes from the schedule list.
            DataRow newrow = cdt.NewRow();
            newrow["Protocol"] = protocol;
            newrow["Flow"] = flow;
            newrow["User"] = user;
            newrow["File"] = file;
            newrow["Schedule"] = schedule;
            newrow["ScheduleDateTime"] = scheduledatetime;
            newrow["Status"] = status;
            newrow["ChangeDateTime"] = changedatetime;
            newrow["IsExecute"] = false;
            newrow["Interval"] = interval;
            cdt.Rows.Add(newrow);
        }

        /// <summary>
        /// エラーメッセージ表示処理
        /// </summary>
        public void ShowMessage(ListType listtype)
        {
            // Both list types show NotChangeStatus. ScheduleList also appends the
            // UpdateScheduleList text on a new line.
            if (listtype == ListType.NextList)
            {
                Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.NotChangeStatus
                , Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);
            }
            if (listtype == ListType.ScheduleList)
            {
                Common.ShowMessageError(Privano.Neo.Schedule.Biz.Resources.Statements.NotChangeStatus + "\r\n"
                + Privano.Neo.Schedule.Biz.Resources.Statements.UpdateScheduleList
                , Privano.Neo.Schedule.Biz.Resources.Statements.TitleChangeStatus);

            }
        }
        /// <summary>
        /// スケジュールリストを作成する
        /// </summary>
        /// <param name="scheduleType">スケジュールの種類</param>
        /// <param name="dtTargetDate">対象日</param>
        /// <param name="dsScheduleList">スケジュールリスト</param>
        /// <returns>E_NORMAL:正常終了, E_WARNING:警告, E_ERROR:エラー</returns>
        public ErrorList GetScheduleList(ScheduleType scheduleType, DateTime dtTargetDate
            , DataSet dsScheduleList)
        {
            // Delegates to ScheduleList.MakeScheduleList, passing the enum as its integer value.
            // For example, Daily is passed as 1 and Monthly as 2.
            Logging.DebugBegan();

            // This default ErrorList is what the caller receives if MakeScheduleList throws,
            // because the exception is only logged.
            ErrorList eReturn = new ErrorList();

            try
            {
                //スケジュール実体
                ScheduleList scheduleList = new ScheduleList();

                //スケジュールリスト
                eReturn = scheduleList.MakeScheduleList((int)scheduleType, dtTargetDate, dsScheduleList);
            }
            catch (Exception e)
            {
                Logging.DebugException(e);
            }

            return eReturn;
        }

        /// <summary>
        /// Returns the empty dataset shape from ScheduleList, for callers to fill through
        /// GetScheduleList.
        /// </summary>
        public DataSet InitialScheduleList()
        {
            Logging.DebugBegan();

            ScheduleList scheduleList = new ScheduleList();
            return scheduleList.InitialScheduleList();
        }

        /// <summary>
        /// 設定情報削除
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean DeleteSetting(string protocol, string user)
        {
            // Deletes every setting and change entry for this protocol and user by passing empty
            // file, flow and schedule values, which selects the user-level branches of the delete
            // helpers.
            Logging.DebugBegan();

            return (DeleteSetting(protocol, user, string.Empty, string.Empty, string.Empty));
        }

        /// <summary>
        /// 設定情報削除
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean DeleteSetting(string protocol, string user, string file)
        {
            Logging.DebugBegan();

            // Narrows the deletion to one file by leaving flow and schedule empty.
            return (DeleteSetting(protocol, user, file, string.Empty, string.Empty));
        }

        /// <summary>
        /// 設定情報削除
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="flow">業務名</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean DeleteSetting(string protocol, string user, string file, string flow)
        {
            Logging.DebugBegan();

            // Narrows the deletion to one flow. Because the helpers test flow before file, a
            // non-empty flow decides the match even when file is also given.
            return (DeleteSetting(protocol, user, file, flow, string.Empty));
        }

        /// <summary>
        /// 設定情報削除
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="flow">業務名</param>
        /// <param name="schedule">スケジュール名</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean DeleteSetting(string protocol, string user, string file, string flow, string schedule)
        {
            // Returns true only if every step succeeds. The order is: read settings, read changes,
            // delete change rows, delete setting rows, save changes, save settings, log each
            // deletion, rebuild the next-run list and save it. The change list is saved before the
            // settings, so a failed settings save returns false with the change list already
            // written.
            Logging.DebugBegan();

            // All three datasets are disposed in the finally, whichever step ends the method.
            DataSet dsSetting = InitialSetting();
            DataSet dsChangeList = InitialChangeList();
            DataSet dsNextList = InitialNextList();
            Boolean ReturnValue = false;

            try
            {
                // 設定情報を取得
                if (!GetSettingList(dsSetting))
                {
                    return ReturnValue;
                }

                // 変更対象情報を取得
                if (!GetChangeList(dsChangeList))
                {
                    return ReturnValue;
                }

                // 変更対象情報を削除
                if (!DeleteChangeListDataSet(dsChangeList, protocol, user, file, flow, schedule))
                {
                    return ReturnValue;
                }

                // 設定情報を削除（掃除）
                ArrayList messageList = new ArrayList();
                // messageList collects one entry for each deleted setting row. The entries are
                // logged only after both files have been saved.
                if (!DeleteSettingDataSet(dsSetting, protocol, user, file, flow, schedule, messageList))
                {
                    return ReturnValue;
                }

                // 変更対象へ書き込み
                if (!SetChangeList(dsChangeList))
                {
                    return ReturnValue;
                }

                // 設定情報更新
                if (!SetSettingList(dsSetting))
                {
                    return ReturnValue;
                }

                // 更新ログ
                for (int i = 0; i < messageList.Count; ++i)
                {
                    // Each deleted setting is logged with its resolved flow name and schedule
                    // name.
                    PutInfo("10204002"
                        , ((DeleteInfo)messageList[i]).flow
                        , ((DeleteInfo)messageList[i]).schedule);
                }

                // 次回起動予定リスト[MakeNextList]
                if (!MakeNextList(dsNextList))
                {
                    // The next-run list is rebuilt only after both saves, so it no longer contains
                    // the deleted schedules.
                    return ReturnValue;
                }

                // 次回起動予定リストを更新 [(NextList)SetNextList]
                if (!SetNextList(dsNextList))
                {
                    return ReturnValue;
                }

                ReturnValue = true;
            }
            catch (Exception e)
            {
                Logging.DebugException(e);
                PutError("10204052", flow, schedule, e.Message);
                // After the debug and error logs the exception is rethrown, so callers see the
                // failure instead of a false return.
                throw e;
            }
            finally
            {
                dsSetting.Dispose();
                dsChangeList.Dispose();
                dsNextList.Dispose();
            }

            return ReturnValue;
        }

        /// <summary>
        /// 業務名を取得
        /// </summary>
        /// <param name="user"></param>
        /// <param name="file"></param>
        /// <param name="flow"></param>
        /// <returns></returns>
        public string GetName(string user, string file, string flow)
        {
            // Returns the Schedule value of the first setting row for the user. The row is matched
            // by flow when a flow is given, otherwise by file, and the result is an empty string
            // on read failure or when no row matches.
            Logging.DebugBegan();

            // 設定情報用データセットを初期化
            DataSet dsSetting = InitialSetting();
            String Name = string.Empty;

            try
            {
                // 設定情報を取得
                if (!GetSettingList(dsSetting))
                {
                    return Name;
                }

                // 取得した設定ファイルを確認し、該当するものを取得
                DataView resultView = new DataView(dsSetting.Tables["Setting"]);
                string sInfo = string.Empty;
                // Single quotes are doubled so that a value such as O'Neil stays one string
                // literal inside the RowFilter expression. A null user becomes an empty string.
                string safeUser = (user ?? string.Empty).Replace("'", "''");
                if (!string.IsNullOrEmpty(flow))
                {
                    // A non-empty flow takes precedence, and file is ignored in that case.
                    sInfo = "User = '" + safeUser + "' AND Flow = '" + flow.Replace("'", "''") + "'";
                }
                else
                {
                    // A null file is treated as an empty string, which matches rows whose File
                    // column is empty.
                    sInfo = "User = '" + safeUser + "' AND File = '" + (file ?? string.Empty).Replace("'", "''") + "'";
                }
                resultView.RowFilter = sInfo;

                // With no matching row the DataView indexer throws. The catch below logs it, and
                // Name stays empty.
                Name = Common.TryParseString(resultView[0]["Schedule"]);

                resultView.Dispose();
            }
            catch (Exception e)
            {
                Logging.DebugException(e);
            }
            finally
            {
                dsSetting.Dispose();
            }

            return Name;
        }

        /// <summary>
        /// 設定情報を取得
        /// </summary>
        /// <param name="dsSetting"></param>
        /// <returns></returns>
        public Boolean GetSettingList(DataSet dsSetting)
        {
            // Reads settings only when CheckExpiration passes. Otherwise it returns false without
            // reading, and dsSetting stays as initialized.
            Logging.DebugBegan();

            Boolean IsOk = false;

            Setting setting = new Setting();
            //変更対象ファイルのチェック
            if (setting.CheckExpiration())
            {
                IsOk = setting.GetSettingList(dsSetting);
            }
            return IsOk;
        }

        /// <summary>
        /// 設定情報を取得
        /// </summary>
        /// <param name="dsSetting"></param>
        /// <param name="bIsValidate">バリデートするか</param>
        /// <returns></returns>
        public Boolean GetSettingList(DataSet dsSetting,bool bIsValidate)
        {
            Logging.DebugBegan();

            Boolean IsOk = false;

            Setting setting = new Setting();
            //変更対象ファイルのチェック
            if (setting.CheckExpiration())
            {
                // Same expiration gate as the overload above. Here bIsValidate is passed through
                // with false as the third argument.
                IsOk = setting.GetSettingList(dsSetting, bIsValidate, false);
            }
            return IsOk;
        }
        /// <summary>
        /// 設定情報を取得
        /// </summary>
        /// <param name="dsSetting">設定情報</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="flow">フロー名</param>
        /// <param name="schedule">スケジュール名</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean GetSettingList(DataSet dsSetting, string protocol, string user, string file, string flow, string schedule)
        {
            // Unlike the two overloads above, this filtered read is not gated by CheckExpiration.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            Setting setting = new Setting();

            ReturnValue = setting.GetSettingList(dsSetting, protocol, user, file, flow, schedule);

            return ReturnValue;
        }

        /// <summary>
        /// 設定情報を更新
        /// </summary>
        /// <param name="dsSetting"></param>
        /// <returns></returns>
        public Boolean SetSettingList(DataSet dsSetting)
        {
            // Hands the dataset to Setting.SetSettingList, which takes the lock and saves the
            // file, and returns its result.
            Logging.DebugBegan();

            Boolean IsOk = false;

            Setting setting = new Setting();

            // ロック取得、ファイル保存処理へ移動
            IsOk = setting.SetSettingList(dsSetting);
            return IsOk;
        }

        /// <summary>
        /// データセットの初期化
        /// </summary>
        /// <returns></returns>
        public DataSet InitialSetting()
        {
            Logging.DebugBegan();

            // Watch has no fields; every helper creates its own Setting, ChangeList or NextList
            // instance. All state passes through the datasets the caller holds and the files those
            // classes read and write.
            Setting setting = new Setting();
            return setting.InitialSetting();
        }


        /// <summary>
        /// 変更対象リストを読み込む
        /// </summary>
        /// <param name="dsChangeList">変更対象リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean GetChangeList(DataSet dsChangeList)
        {
            // Loads the whole change list into the given dataset and returns the reader's success
            // flag.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            ChangeList changeList = new ChangeList();
            ReturnValue = changeList.GetChangeList(dsChangeList);

            return ReturnValue;
        }

        /// <summary>
        /// 変更対象リストを読み込む　個別データ取得用
        /// </summary>
        /// <param name="dsChangeList">変更対象リスト</param>
        /// <param name="protocol"></param>
        /// <param name="user"></param>
        /// <param name="file"></param>
        /// <param name="flow"></param>
        /// <param name="schedule"></param>
        /// <returns></returns>
        public Boolean GetChangeList(DataSet dsChangeList, string protocol, string user, string file, string flow, string schedule, DateTime scheduledatetime, DateTime prevDateTime)
        {
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            ChangeList changeList = new ChangeList();
            // Loads only the rows for one run, using both this run's time and the previous run's
            // time.
            ReturnValue = changeList.GetChangeList(dsChangeList, protocol, user, file, flow, schedule, scheduledatetime, prevDateTime);

            return ReturnValue;
        }

        /// <summary>
        /// 変更対象リストに書き込む
        /// </summary>
        /// <param name="dsChangeList">変更対象リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean SetChangeList(DataSet dsChangeList)
        {
            // Writes the given dataset back as the change list. The dataset is expected to hold
            // the whole list, as read by the one-argument GetChangeList.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            ChangeList changeList = new ChangeList();
            ReturnValue = changeList.SetChangeList(dsChangeList);

            return ReturnValue;
        }

        /// <summary>
        /// データセットを初期化する
        /// </summary>
        /// <returns>データセット</returns>
        public DataSet InitialChangeList()
        {
            // Returns an empty dataset with the change-list shape that the readers fill. Its table
            // is accessed by the name "Setting" in the delete helpers.
            Logging.DebugBegan();

            ChangeList changeList = new ChangeList();
            return changeList.InitialChangeList();
        }


        /// <summary>
        /// 次回起動予定リストを作成する
        /// </summary>
        /// <param name="dsNextList">次回起動予定リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean MakeNextList(DataSet dsNextList)
        {
            // Fills the given dataset with a freshly computed next-run list. It does not save it;
            // SetNextList does that.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            NextList nextList = new NextList();
            ReturnValue = nextList.MakeNextList(dsNextList);

            return ReturnValue;
        }

        /// <summary>
        /// 次回起動予定リストを更新する　設定の編集用
        /// </summary>
        /// <param name="dsNextList">次回起動予定リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean MakeNextList(DataSet dsNextList,DataSet dataset)
        {
            // Builds the next-run list using a second dataset supplied by the caller, which the
            // summary ties to editing settings.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            NextList nextList = new NextList();
            ReturnValue = nextList.MakeNextList(dsNextList, dataset);

            return ReturnValue;
        }

        /// <summary>
        /// 次回起動予定リストを読み込む
        /// </summary>
        /// <param name="dsNextList">次回起動予定リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean GetNextList(DataSet dsNextList)
        {
            // Reads the saved next-run list as a whole into the dataset.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            NextList nextList = new NextList();
            ReturnValue = nextList.GetNextList(dsNextList);

            return ReturnValue;
        }

        /// <summary>
        /// 次回起動予定リストを読み込む　個別データ取得用
        /// </summary>
        /// <param name="dsNextList">次回起動予定リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean GetNextList(DataSet dsNextList, string protocol, string user, string file, string flow, string schedule, DateTime scheduledatetime)
        {
            // Reads only the next-run rows for one run, identified by all six key values.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            NextList nextList = new NextList();
            ReturnValue = nextList.GetNextList(dsNextList, protocol, user, file, flow, schedule, scheduledatetime);

            return ReturnValue;
        }

        /// <summary>
        /// 次回起動予定リストを更新する
        /// </summary>
        /// <param name="dsNextList">次回起動予定リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean SetNextList(DataSet dsNextList)
        {
            // Saves the dataset through the normal path, which is what the two-argument overload
            // does when isForce is false.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            NextList nextList = new NextList();
            ReturnValue = nextList.SetNextList(dsNextList);

            return ReturnValue;
        }

        /// <summary>
        /// <para>次回起動予定リストを更新する（強制）</para>
        /// <para>スケジュールと運用設定の連携時に実行することを想定</para>
        /// </summary>
        /// <param name="dsNextList">次回起動予定リスト</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean SetNextList(DataSet dsNextList, Boolean isForce)
        {
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            NextList nextList = new NextList();

            // isForce chooses SetNextListForce, whose handling of a failed lock differs from the
            // normal save.
            if (isForce)
            {
                // ロック取得失敗時の処理を変更
                ReturnValue = nextList.SetNextListForce(dsNextList);
            }
            else
            {
                ReturnValue = nextList.SetNextList(dsNextList);
            }

            return ReturnValue;
        }

        /// <summary>
        /// スケジュールのデータセットを初期化する
        /// </summary>
        public DataSet InitialNextList()
        {
            // Returns an empty next-run dataset. Every caller fills it with GetNextList or
            // MakeNextList before use.
            Logging.DebugBegan();

            NextList nextList = new NextList();
            return nextList.InitialNextList();
        }

        /// <summary>
        /// 実行チェック用　（変更確認中　or 実行中をチェックする）
        /// </summary>
        public Boolean IsExecutingCheck()
        {

            Boolean Flag = false;

            // 最新次回起動予定リスト
            DataSet Nextds = InitialNextList();
            // Reads a fresh copy of the next-run list so the check reflects the saved state, not a
            // caller's older dataset.
            GetNextList(Nextds);

            NextList nextList = new NextList(); 
            if (nextList.IsExecutingCheck(Nextds))
            {
                Flag = true;
            }

            return Flag;
        }

        /// <summary>
        /// 実行チェック用　（変更確認中　or 実行中をチェックする）
        /// </summary>
        public Boolean IsExecutingCheck(DataSet dsNextList)
        {

            // Checks a next-run dataset the caller already holds, for example one just read in
            // CheckChangeStatus.
            Boolean Flag = false;

            NextList nextList = new NextList();
            if (nextList.IsExecutingCheck(dsNextList))
            {
                Flag = true;
            }

            return Flag;
        }

        /// <summary>
        /// 実行チェック用　（変更確認中　or 実行中をチェックする）
        /// </summary>
        public Boolean IsExecutingCheck(DataSet dsNextList, string protocol, string user, string file, string flow, string schedule, DateTime scheduleDateTime)
        {

            // Restricts the executing check to one run, and is used in SetChangeData before an
            // execute request edits a row.
            Boolean Flag = false;

            NextList nextList = new NextList();
            if (nextList.IsExecutingCheck(dsNextList, protocol, user, file, flow, schedule, scheduleDateTime))
            {
                Flag = true;
            }

            return Flag;
        }

        /// <summary>
        /// 情報ログを出力する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="variables">メッセージ中のパラメータ「{1}」「{2}」と置き換える値</param>
        /// <returns></returns>
        public static void PutInfo(String id, params String[] variables)
        {
            // Static pass-through to BusinessLogics. The values fill the numbered placeholders of
            // the message with the given ID.
            BusinessLogics.PutInfo(id, variables);
        }

        /// <summary>
        /// 警告ログを出力する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="variables">メッセージ中のパラメータ「{1}」「{2}」と置き換える値</param>
        /// <returns></returns>
        public static void PutWarn(String id, params String[] variables)
        {
            // Static pass-through for warning messages, with the same placeholder convention as
            // PutInfo.
            BusinessLogics.PutWarn(id, variables);
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="variables">メッセージ中のパラメータ「{1}」「{2}」と置き換える値</param>
        /// <returns></returns>
        public static void PutError(String id, params String[] variables)
        {
            // Static pass-through for error messages. DeleteSetting and CreateScheduleNextList use
            // it when they catch an exception.
            BusinessLogics.PutError(id, variables);
        }

        /// <summary>
        /// 致命的なエラーログを出力する
        /// </summary>
        /// <param name="id">エラーID</param>
        /// <param name="variables">メッセージ中のパラメータ「{1}」「{2}」と置き換える値</param>
        /// <returns></returns>
        public static void PutFatal(String id, params String[] variables)
        {
            // Static pass-through for fatal messages, with the same ID and placeholder convention.
            BusinessLogics.PutFatal(id, variables);
        }

        /// <summary>
        /// 自動運用ウォッチ 待機可能時間取得処理
        /// </summary>
        /// <param name="ScheduleDateTime"></param>
        public int GetRemainingTime(DateTime ScheduleDateTime)
        {
            // Returns the seconds to wait before the given time. A time already reached gives 1, a
            // gap of an hour or more gives the MaxInterval resource value, and a shorter gap gives
            // its whole seconds, with a minimum of 1.
            Logging.DebugBegan();

            TimeSpan Waiting;
            int iReturn = int.Parse(Privano.Neo.Schedule.Biz.Resources.Statements.MaxInterval);

            try
            {

                // A past or current schedule time yields 1 rather than 0, so the caller always
                // waits at least one second.
                if (ScheduleDateTime <= DateTime.Now)
                {
                    iReturn = 1;
                }
                else
                {
                    Waiting = ScheduleDateTime - DateTime.Now;

                    // Gaps of an hour or more keep the resource value set above, so the caller
                    // wakes up at that interval and asks again.
                    if (Waiting.TotalHours < 1)
                    {
                        // Fractional seconds are dropped. For example, a gap of 12 min 30.7 s
                        // gives 12 × 60 + 30 = 750.
                        iReturn = (Waiting.Minutes * 60) + Waiting.Seconds;
                        // A gap under one second truncates to 0. It is raised to 1 for the same
                        // reason as a time already reached.
                        if (iReturn == 0)
                        {
                            iReturn = 1;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logging.DebugException(e);
            }


            return iReturn;
        }

        /// <summary>
        /// 変更対象リストのデータを削除する
        /// </summary>
        /// <param name="dsChangeList">変更対象リスト</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="flow">業務名</param>
        /// <param name="scheduleName">スケジュール名</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean DeleteChangeListDataSetExecute(DataSet dsChangeList, string protocol, string user, string file,
            String flow, string scheduleName, Boolean IsExecute)
        {
            // Removes the change rows for a schedule whose IsExecute flag equals the given value.
            // The rows are marked in the dataset only; nothing is saved here. It returns false
            // only when an exception was caught.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            try
            {
                // The change-list dataset's table is named "Setting". A missing table makes
                // dataTable null, and the exception that follows is caught below.
                DataTable dataTable = dsChangeList.Tables["Setting"];
                // The loop walks backwards so that rows removed by Delete, as added rows are, do
                // not shift the indexes still to be visited.
                for (int i = dataTable.Rows.Count - 1; i > -1; i--)
                {
                    DataRow dataRow = dataTable.Rows[i];

                    // Rows with an empty File are matched on Flow and rows with a File are matched
                    // on File. Protocol, user, schedule and the IsExecute flag must match in both
                    // cases.
                    if (string.IsNullOrEmpty(Common.TryParseString(dataRow["File"])))
                    {
                        if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                            && Common.TryParseString(dataRow["User"]).Equals(user)
                            && Common.TryParseString(dataRow["Flow"]).Equals(flow)
                            && Common.TryParseString(dataRow["Schedule"]).Equals(scheduleName)
                            && Common.TryParseBool(dataRow["IsExecute"].ToString()) == IsExecute)
                        {
                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                    else
                    {
                        if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                            && Common.TryParseString(dataRow["User"]).Equals(user)
                            && Common.TryParseString(dataRow["File"]).Equals(file)
                            && Common.TryParseString(dataRow["Schedule"]).Equals(scheduleName)
                            && Common.TryParseBool(dataRow["IsExecute"].ToString()) == IsExecute)
                        {
                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }

                // True even when no row matched, so the result only reports whether the scan
                // completed.
                ReturnValue = true;
            }
            catch (Exception e)
            {
                Logging.DebugException(e);
            }

            return ReturnValue;
        }
        /// <summary>
        /// 変更対象リストのデータを削除する
        /// </summary>
        /// <param name="dsChangeList">変更対象リスト</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="flow">業務名</param>
        /// <param name="scheduleName">スケジュール名</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public Boolean DeleteChangeListDataSet(DataSet dsChangeList, string protocol, string user, string file, String flow, string scheduleName)
        {
            Logging.DebugBegan();

            // Passes MinValue, which skips the exact-time branch of the private overload. Deletion
            // is then chosen by the most specific non-empty value: schedule name, then flow, then
            // file, then user.
            return DeleteChangeListDataSet(dsChangeList, protocol, user, file, flow, scheduleName, DateTime.MinValue);
        }

        /// <summary>
        /// 変更対象リストのデータを削除する
        /// </summary>
        /// <param name="dsChangeList">変更対象リスト</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="flow">業務名</param>
        /// <param name="scheduleName">スケジュール名</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        private Boolean DeleteChangeListDataSet(DataSet dsChangeList, string protocol, string user, string file, String flow, string scheduleName, DateTime scheduleDateTime)
        {
            // Marks matching change rows as deleted, in one of five branches tried in order. If
            // all of schedule time, schedule name, flow, file and user are empty, nothing is
            // deleted and true is still returned.
            Logging.DebugBegan();

            Boolean ReturnValue = false;

            try
            {
                DataTable dataTable = dsChangeList.Tables["Setting"];

                // Any real time selects an exact match on all five names plus ScheduleDateTime.
                // This is used by the Wait branch of SetChangeData so that other occurrences of
                // the schedule stay.
                if (scheduleDateTime > DateTime.MinValue)
                {
                    for (int i = dataTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = dataTable.Rows[i];
                        if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                        && Common.TryParseString(dataRow["User"]).Equals(user)
                        && Common.TryParseString(dataRow["File"]).Equals(file)
                        && Common.TryParseString(dataRow["Flow"]).Equals(flow)
                        && Common.TryParseString(dataRow["Schedule"]).Equals(scheduleName)
                        && Common.TryParseDateTime(Common.TryParseString(dataRow["ScheduleDateTime"])) == scheduleDateTime)
                        {
                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(scheduleName))
                {
                    // For a named schedule, rows without a file are matched by flow and rows with
                    // a file are matched by file, so the same call covers both kinds of setting.
                    for (int i = dataTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = dataTable.Rows[i];

                        if (string.IsNullOrEmpty(Common.TryParseString(dataRow["File"])))
                        {
                            if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                                && Common.TryParseString(dataRow["User"]).Equals(user)
                                && Common.TryParseString(dataRow["Flow"]).Equals(flow)
                                && Common.TryParseString(dataRow["Schedule"]).Equals(scheduleName))
                            {
                                // データを削除する
                                dataRow.Delete();
                            }
                        }
                        else
                        {
                            if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                                && Common.TryParseString(dataRow["User"]).Equals(user)
                                && Common.TryParseString(dataRow["File"]).Equals(file)
                                && Common.TryParseString(dataRow["Schedule"]).Equals(scheduleName))
                            {
                                // データを削除する
                                dataRow.Delete();
                            }
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(flow))
                {
                    // For example, DeleteSetting(protocol, user, file, flow) with a non-empty flow
                    // lands here and removes every change row of that flow, whatever its file or
                    // schedule.
                    for (int i = dataTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = dataTable.Rows[i];

                        if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                            && Common.TryParseString(dataRow["User"]).Equals(user)
                            && Common.TryParseString(dataRow["Flow"]).Equals(flow))
                        {
                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(file))
                {
                    // Reached only when schedule and flow are empty, and removes every change row
                    // of that file for the user.
                    for (int i = dataTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = dataTable.Rows[i];

                        if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                            && Common.TryParseString(dataRow["User"]).Equals(user)
                            && Common.TryParseString(dataRow["File"]).Equals(file))
                        {
                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(user))
                {
                    // Removes every change row for the protocol and user. An empty user falls
                    // through, and nothing is deleted.
                    for (int i = dataTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = dataTable.Rows[i];

                        if (Common.TryParseString(dataRow["Protocol"]).Equals(protocol)
                            && Common.TryParseString(dataRow["User"]).Equals(user))
                        {
                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }

                // Reports completion of the scan, not whether any row was removed.
                ReturnValue = true;
            }
            catch (Exception e)
            {
                Logging.DebugException(e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// 設定情報のデータを削除する
        /// </summary>
        /// <param name="dsSetting">設定情報</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザID</param>
        /// <param name="file">ファイル名</param>
        /// <param name="flow">業務名</param>
        /// <param name="schedule">スケジュール名</param>
        /// <param name="messageList">自動操作設定 削除ログ</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        private Boolean DeleteSettingDataSet(DataSet dsSetting, string protocol, string user, string file, String flow, string schedule, ArrayList messageList)
        {
            // Removes matching setting rows and adds one DeleteInfo per removed row to messageList
            // for later logging. Unlike the change-list helpers, rows are matched without
            // comparing protocol.
            Logging.DebugBegan();

            Boolean IsOk = false;

            Setting setting = new Setting();
            string flowName = string.Empty;

            try
            {
                DataTable settingTable = dsSetting.Tables["Setting"];
                // The table is first re-sorted in descending order. The backward scan below
                // therefore visits rows in ascending key order.
                if (!SortSetting(settingTable, false))
                {
                    return false;
                }

                // Only the schedule branch stops after the first match, so it removes a single
                // setting row. The flow, file and user branches remove every match.
                if (!string.IsNullOrEmpty(schedule))
                {
                    // Rows with an empty File are matched on flow and rows with a File are matched
                    // on file, the same split the change-list helper uses.
                    for (int i = settingTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = settingTable.Rows[i];

                        if (string.IsNullOrEmpty(Common.TryParseString(dataRow["File"])))
                        {
                            if (Common.TryParseString(dataRow["User"]).Equals(user)
                                && Common.TryParseString(dataRow["Flow"]).Equals(flow)
                                && Common.TryParseString(dataRow["Schedule"]).Equals(schedule))
                            {
                                // 更新ログ情報取得
                                flowName = setting.GetFlowName(dataRow["Flow"].ToString(), dataRow["User"].ToString(), dataRow["File"].ToString());
                                DeleteInfo deleteInfo = new DeleteInfo();
                                deleteInfo.flow = flowName;
                                deleteInfo.schedule = dataRow["Schedule"].ToString();
                                messageList.Add(deleteInfo);

                                // データを削除する
                                dataRow.Delete();
                                // The break leaves the loop after the first row found in ascending
                                // order. Further rows with the same user, flow or file and
                                // schedule name stay.
                                break;
                            }
                        }
                        else
                        {
                            if (Common.TryParseString(dataRow["User"]).Equals(user)
                                && Common.TryParseString(dataRow["File"]).Equals(file)
                                && Common.TryParseString(dataRow["Schedule"]).Equals(schedule))
                            {
                                // 更新ログ情報取得
                                flowName = setting.GetFlowName(dataRow["Flow"].ToString(), dataRow["User"].ToString(), dataRow["File"].ToString());
                                DeleteInfo deleteInfo = new DeleteInfo();
                                deleteInfo.flow = flowName;
                                deleteInfo.schedule = dataRow["Schedule"].ToString();
                                messageList.Add(deleteInfo);

                                // データを削除する
                                dataRow.Delete();
                                break;
                            }
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(flow))
                {
                    // Removes every setting of the flow for this user, recording each deletion
                    // before the row is marked deleted.
                    for (int i = settingTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = settingTable.Rows[i];

                        if (Common.TryParseString(dataRow["User"]).Equals(user)
                            && Common.TryParseString(dataRow["Flow"]).Equals(flow))
                        {
                            // 更新ログ情報取得
                            flowName = setting.GetFlowName(dataRow["Flow"].ToString(), dataRow["User"].ToString(), dataRow["File"].ToString());
                            DeleteInfo deleteInfo = new DeleteInfo();
                            deleteInfo.flow = flowName;
                            deleteInfo.schedule = dataRow["Schedule"].ToString();
                            messageList.Add(deleteInfo);

                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(file))
                {
                    for (int i = settingTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = settingTable.Rows[i];

                        if (Common.TryParseString(dataRow["User"]).Equals(user)
                            && Common.TryParseString(dataRow["File"]).Equals(file))
                        {
                            // 更新ログ情報取得
                            flowName = setting.GetFlowName(dataRow["Flow"].ToString(), dataRow["User"].ToString(), dataRow["File"].ToString());
                            DeleteInfo deleteInfo = new DeleteInfo();
                            deleteInfo.flow = flowName;
                            deleteInfo.schedule = dataRow["Schedule"].ToString();
                            messageList.Add(deleteInfo);

                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(user))
                {
                    for (int i = settingTable.Rows.Count - 1; i > -1; i--)
                    {
                        DataRow dataRow = settingTable.Rows[i];

                        if (Common.TryParseString(dataRow["User"]).Equals(user))
                        {
                            // 更新ログ情報取得
                            flowName = setting.GetFlowName(dataRow["Flow"].ToString(), dataRow["User"].ToString(), dataRow["File"].ToString());
                            DeleteInfo deleteInfo = new DeleteInfo();
                            deleteInfo.flow = flowName;
                            deleteInfo.schedule = dataRow["Schedule"].ToString();
                            messageList.Add(deleteInfo);

                            // データを削除する
                            dataRow.Delete();
                        }
                    }
                }

                // The ascending re-sort runs only after deletions. Because the view shows current
                // rows only, the marked rows are not copied back, and the table keeps just the
                // remaining rows in ascending order.
                if (!SortSetting(settingTable, true))
                {
                    return false;
                }

                IsOk = true;
            }
            catch (Exception e)
            {
                Logging.DebugException(e);
            }

            return IsOk;
        }

        /// <summary>
        /// 設定情報のデータをソートする
        /// </summary>
        /// <param name="data">設定情報データ</param>
        /// <param name="bSortAsc">true:順序ソート,false:逆順ソート</param>
        /// <returns>ソート結果</returns>
        private Boolean SortSetting(DataTable data, Boolean bSortAsc)
        {
            // Rewrites the table in place in the requested key order. Any exception makes it
            // return false, which makes DeleteSettingDataSet return false.
            Boolean ret = false;
            try
            {
                // Clone copies the columns and constraints without any rows, giving an empty table
                // to import into.
                DataTable sortTable = data.Clone();
                // The view's default row-state filter shows current rows only. Rows already marked
                // deleted therefore do not reach sortTable.
                DataView view = new DataView(data);
                String sortStr = String.Empty;
                if (bSortAsc)
                {
                    sortStr = "Protocol, User, File, Flow, Schedule";
                }
                else
                {
                    sortStr = "Protocol DESC, User DESC, File DESC, Flow DESC, Schedule DESC";
                }
                // ソート実行
                view.Sort = sortStr;
                foreach (DataRowView viewRow in view)
                {
                    // ImportRow keeps each row's values and row state, so added or modified rows
                    // stay marked that way after the merge.
                    sortTable.ImportRow(viewRow.Row);
                }
                // 結果を元データへ反映
                data.Clear();
                // The original table is emptied before the merge, so it ends with the sorted rows
                // only, in view order.
                data.Merge(sortTable);
                ret = true;
            }
            catch (Exception e)
            {
                string s = e.Message;
                ret = false;

            }
            return ret;
        }

        /// <summary>
        /// 次回起動予定リストを作る(空のファイルを作っておく）
        /// </summary>
        /// <returns></returns>
        public void MakeZeroNextList()
        {
            // The file lives directly under the root returned by GetNeoRoot, unlike Setting.xml,
            // which sits under Settings\Schedule.
            string filename = Path.Combine(Common.GetNeoRoot(), "NextSchedule.xml");
            // append is false, so an existing file is truncated or a missing one is created. It is
            // opened and disposed without any content being written, using the encoding named in
            // the resources.
            StreamWriter streamWriter = new StreamWriter(
                filename, false, Encoding.GetEncoding(Privano.Neo.Schedule.Biz.Resources.Statements.NextScheduleEncoding));
            streamWriter.Dispose();
        }

        /// <summary>
        /// 自動運用設定の自動運用が有効になっているか確認
        /// </summary>
        /// <returns></returns>
        public Boolean IsActiveSchedule()
        {
            // Delegates to BusinessLogics. CreateScheduleNextList rebuilds the next-run list only
            // when this is true.
            BusinessLogics bl = new BusinessLogics();
            return bl.IsActiveSchedule();
        }

        /// <summary>
        /// NeoAutoOperationの起動確認（プロセス確認）
        /// </summary>
        /// <returns></returns>
        public Boolean IsExistNeoAutoOperation()
        {
            // Reports whether some other holder owns a named global mutex derived from system
            // settings. GetSetting failing returns false, and a missing settings row throws from
            // the indexer, to be caught by CreateScheduleNextList.
            Boolean boolIsExist = false;

            Common common = Common.GetInstance();
            // Only when the system settings load is the mutex probed. Otherwise false is returned,
            // as if no process held it.
            if (common.GetSetting())
            {

                string strLicenseKey = string.Empty;
                string strNeoName = string.Empty;
                DataView dataView = new DataView(common.DataTableSystemSettings);

                //狙うミューテックス名はライセンスキー＋NeoAutoOperationから導きだす。
                dataView.RowFilter = "SettingName = 'NeoName'";
                // Read from the system settings, but only the LicenseKey value and the fixed
                // suffix below form the mutex name.
                strNeoName += (String)dataView[0]["SettingValue"];

                dataView.RowFilter = "SettingName = 'LicenseKey'";
                // The mutex name is the license key value followed by a fixed suffix, so it is
                // specific to this installation.
                strLicenseKey += (String)dataView[0]["SettingValue"];

                strLicenseKey += "NeoAutoOperation";

                dataView.Dispose();

                // The Global\ prefix places the name in the machine-wide namespace, so a holder in
                // another session is also detected.
                Mutex mtxScheduleProc = new Mutex(false, string.Format(@"Global\{0}", strLicenseKey));
                // A zero timeout makes WaitOne return at once. False means another thread or
                // process owns the mutex.
                if (!mtxScheduleProc.WaitOne(0, false))
                {
                    boolIsExist = true;
                }

                //ここでいったんcloseして、nullをセットしないと、次のmtxScheduleProcがnullを返してしまう
                mtxScheduleProc.Close();
                mtxScheduleProc = null;

            }

            return boolIsExist;
        }
        /// <summary> 
        /// 次回起動予定リストの再作成
        /// </summary>
        public void CreateScheduleNextList()
        {
            // With no holder of the mutex, an empty next-run file is written. With a holder and
            // automatic operation enabled, the list is rebuilt and saved. Any exception is logged
            // with an error ID instead of being thrown.
            try
            {

                ////NeoAutoOperationプロセスが起動してないならば、空の次回予定リストを作成しておく
                if (!IsExistNeoAutoOperation())
                {
                    // Leaves an empty next-run file when the holder of the mutex is absent,
                    // instead of a list of runs.
                    MakeZeroNextList();
                }
                //起動してるならば、次回予定リストを再構築（新たに指定）
                else if (IsActiveSchedule())
                {
                    // Uses NextList directly instead of the Watch wrappers, so no debug entry logs
                    // are written for these calls.
                    NextList nextList = new NextList();

                    // 次回起動予定リスト 初期化
                    DataSet dsNextList = nextList.InitialNextList();

                    // 次回起動予定リストを作成し，登録する
                    Boolean IsOk = nextList.MakeNextList(dsNextList);
                    // The list is saved only if it was built successfully. The save result is not
                    // reported to the caller.
                    if (IsOk)
                    {
                        IsOk = nextList.SetNextList(dsNextList);
                    }

                    dsNextList.Dispose();
                    nextList = null;
                }
            }
            catch (Exception e)
            {
                // Both the debug log and an error message with the exception text record the
                // failure, and the caller sees nothing.
                Logging.DebugException(e);
                PutError("30101701", e.Message);
            }
        }   

        /// <summary>
        /// スケジュールの種類
        /// </summary>
        public enum ScheduleType
        {
            /// <summary>
            /// Implicit values are None = 0, Daily = 1, Monthly = 2. These integers are what
            /// GetScheduleList passes to MakeScheduleList.
            /// </summary>
            None             // 未登録（デフォルト）
            ,
            Daily            // 日単位スケジュール
            ,
            Monthly          // 月単位スケジュール
        }

        /// <summary>
        /// リスト種類
        /// </summary>
        public enum ListType
        {
            /// <summary>
            /// Selects both how SetChangeData builds new change rows (copied from the next-run
            /// list, or built from parameters) and which message ShowMessage shows.
            /// </summary>
            NextList   　    // 次回起動予定リスト
            ,
            ScheduleList     // スケジュールリスト
        }
        
        /// <summary>
        /// スケジュールのステータス
        /// </summary>
        public enum StatusType
        {
            /// <summary>
            /// Convert.ToString on Cancel gives "Cancel", which matches the literal status in the
            /// change list. Execute is stored as "Change" instead of its name.
            /// </summary>
            Wait                          // 待機
            ,
            Cancel                        // 中止
            ,
            Execute                       // 実行
        }

        /// <summary>
        /// 削除ログ情報
        /// </summary>
        private class DeleteInfo
        {
            /// <summary>
            /// Set from the resolved flow name and the Schedule column of each deleted setting row.
            /// The two values are passed to PutInfo in DeleteSetting.
            /// </summary>
            public string flow;
            public string schedule;
        }
    }
}
