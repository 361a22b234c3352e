/*
 * Decides whether a schedule's run date and time may be changed and, if so, opens the change
 * dialog. Both ChangeScheduleDateTime overloads gather the schedule's settings through Watch and
 * run CheckChangeScheduleDateTime before showing frmScheduleChange. That check looks at the
 * pending-run list and at any confirmed change for the same schedule, and shows its own message
 * whenever it blocks. The overloads return true both when the change is blocked and when the
 * dialog is accepted; they return false only when the dialog is cancelled.
 */
namespace Privano.Neo.Schedule.UI
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Privano.Neo.Schedule.Biz;
    using Privano.Neo.Schedule.UI.Resources;
    
    /// <summary>
    /// 共通メソッド用クラス
    /// </summary>
    public class Utility
    {
        #region 共通メソッド
        /// <summary>
        /// PutInfo, PutWarn and PutError pass the message id and its substitution values straight
        /// on to BusinessLogics, unchanged.
        /// </summary>
        public static void PutInfo(string id, params string[] variables)
        {
            Privano.Neo.Schedule.Biz.BusinessLogics.PutInfo(id, variables);
        }

        public static void PutWarn(string id, params string[] variables)
        {
            Privano.Neo.Schedule.Biz.BusinessLogics.PutWarn(id, variables);
        }

        public static void PutError(string id, params string[] variables)
        {
            Privano.Neo.Schedule.Biz.BusinessLogics.PutError(id, variables);
        }

        /// <summary>
        /// スケジュール日時の変更
        /// </summary>
        /// <param name="protocol"></param>
        /// <param name="flow"></param>
        /// <param name="user"></param>
        /// <param name="file"></param>
        /// <param name="schedule"></param>
        /// <param name="scheduleDateTime"></param>
        /// <param name="status"></param>
        /// <param name="prevDateTime"></param>
        /// <param name="prevScheduleDateTime"></param>
        /// <param name="listdisplaytime"></param>
        /// <returns></returns>
        public bool ChangeScheduleDateTime(string protocol, string flow, string user, string file, string schedule, DateTime scheduleDateTime, string status, DateTime prevDateTime, DateTime prevScheduleDateTime, DateTime listdisplaytime)
        {
            // Schedule-list path: the status check comes first, then the shared check, and only
            // then are settings loaded and the dialog shown.
            Watch oWatch = new Watch();
            Watch.ListType enmListType = Watch.ListType.ScheduleList;

            // 該当するステータスチェック
            if (oWatch.CheckChangeStatus(protocol, flow, user, file, schedule, scheduleDateTime, prevScheduleDateTime, prevDateTime, listdisplaytime))
            {
                // When CheckChangeStatus reports a match, the method returns at once and no dialog
                // opens.
                return true;
            }

            if (CheckChangeScheduleDateTime(enmListType, protocol, flow, user, file, schedule, scheduleDateTime, prevDateTime, status))
            {
                return true;
            }

            // 画面表示処理
            DataSet dstList = oWatch.InitialSetting();
            oWatch.GetSettingList(dstList, protocol, user, file, flow, schedule);

            DialogResult Result = DialogResult.Cancel;
            // Unlike the next-list overload, this one also passes the previous scheduled time to
            // the dialog and centres it on its parent.
            frmScheduleChange oChange = new frmScheduleChange(enmListType, dstList, protocol, user, file, flow, schedule, scheduleDateTime, status, prevDateTime, prevScheduleDateTime);
            oChange.StartPosition = FormStartPosition.CenterParent;
            Result = oChange.ShowDialog();

            // Any result other than Cancel (for example OK) counts as a completed change.
            if (Result == DialogResult.Cancel)
            {
                return false;
            }
            return true;
        }

        public bool ChangeScheduleDateTime(string protocol, string flow, string user, string file, string schedule, DateTime scheduleDateTime, string status, DateTime prevDateTime)
        {
            // Next-list path: settings are loaded before the shared check, so a missing setting is
            // reported first.
            Watch oWatch = new Watch();
            // リストタイプ(0：通常リスト) 
            Watch.ListType enmListType = Watch.ListType.NextList;

            // 画面表示処理
            DataSet dstList = oWatch.InitialSetting();
            oWatch.GetSettingList(dstList, protocol, user, file, flow, schedule);
            // With no setting rows, an error is shown and true is returned, so the caller treats
            // it like a blocked change rather than a cancel.
            if (dstList.Tables[0].Rows.Count < 1)
            {
                Common.ShowMessageError(Statements.MessageOfNotSettingData + "\r\n" + Statements.UpdateScheduleList, Statements.TitleOfChangeScheduleDateTime);
                return true;
            }

            // An empty status is passed because the status-based rule in the check applies only to
            // ScheduleList.
            if (CheckChangeScheduleDateTime(enmListType, protocol, flow, user, file, schedule, scheduleDateTime, prevDateTime, string.Empty))
            {
                return true;
            }


            DialogResult Result = DialogResult.Cancel;
            frmScheduleChange oChange = new frmScheduleChange(enmListType, dstList, protocol, user, file, flow, schedule, scheduleDateTime, status, prevDateTime);
            Result = oChange.ShowDialog();

            if (Result == DialogResult.Cancel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 変更できない条件に適合した場合はTrue
        /// </summary>
        public bool CheckChangeScheduleDateTime(Watch.ListType listtype, string protocol, string flow, string user, string file, string schedule, DateTime scheduleDateTime, DateTime prevDateTime, string status)
        {
            // Returns true when the change must be blocked, and false when it may go ahead.
            bool Check = false;

            Watch oWatch = new Watch();

            // 実行待ち一覧情報のデータセット(次回実行の情報用データセット)
            DataSet oNextList = oWatch.InitialNextList();

            // 実行待ち一覧情報をデータセット(次回実行の情報)
            // 繰り返し、最終のみだと判定されなかった場合があるので全部で見る
            oWatch.GetNextList(oNextList);

            // 確定データ用データセット
            DataSet oFixedList = oWatch.InitialChangeList();

            // 実行中ステータス確認用
            string strStatus = string.Empty;

            // 実行中チェック
            if (oWatch.IsExecutingCheck(oNextList))
            {
                // A running schedule blocks any change; this comes before the confirmed-change
                // lookup.
                Common.ShowMessageError(Statements.ExecutingSchedule, Statements.TitleOfChangeScheduleDateTime);
                return true;

            }

            // 変更情報チェック
            oWatch.GetChangeList(oFixedList, protocol, user, file, flow, schedule, scheduleDateTime, prevDateTime);


            // With no confirmed change row, only the schedule list is restricted; a next-list call
            // falls through and returns false.
            if (oFixedList.Tables[0].Rows.Count < 1)
            {
                if (listtype.Equals(Watch.ListType.ScheduleList))
                {
                    //前回実行日がなく次回実行がキャンセルされているか、次回も前回も過去日付は変更できない。
                    if (status.Equals("Cancel") || prevDateTime != DateTime.MinValue)
                    {
                        // A schedule that was cancelled, or that has a previous run time (not
                        // DateTime.MinValue), cannot be changed from the schedule list.
                        oWatch.ShowMessage(listtype);
                        return true;
                    }
                }
            }
            else
            {

                // Only the first row of the confirmed-change table is consulted.
                strStatus = Common.TryParseString(oFixedList.Tables[0].Rows[0]["Status"]);
                DateTime FixDateTime = Common.TryParseDateTime(oFixedList.Tables[0].Rows[0]["ChangeDateTime"].ToString());

                // A confirmed Cancel always blocks, even if its stored time matches the requested
                // one.
                if (oFixedList.Tables[0].Rows[0]["Status"].Equals("Cancel"))
                {
                    oWatch.ShowMessage(listtype);
                    return true;
                }

                // 算段値が変更がなければ更新処理は行わない
                if (FixDateTime == scheduleDateTime)
                {
                    // If the confirmed time already equals the requested time, the change is
                    // allowed and the Change rule below is skipped.
                    return false;
                }


                // 変更ステータスの場合は再度確定処理は行わない
                if (strStatus.Equals("Change") && FixDateTime != DateTime.Parse("1900/01/01 00:00:00"))
                {
                    // A confirmed Change with a real time blocks a new change. Example: Status
                    // "Change" with 1900/01/01 00:00:00 and a different requested time passes both
                    // tests and returns false.
                    oWatch.ShowMessage(listtype);
                    return true;
                }
            }

            // Check is never reassigned, so reaching this line always allows the change.
            return Check;

        }
        #endregion

    }
}
