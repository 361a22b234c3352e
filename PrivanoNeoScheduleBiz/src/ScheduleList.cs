/*
 * Builds the list of schedule runs that fall in one day or one month. The short overload loads
 * settings and changes through Watch. The long overload walks every setting row with
 * GetScheduleDateTime, stepping from just before the period start until the next computed time
 * leaves the period, and adds one row per run. Each run's status comes from a matching change-list
 * row if there is one, otherwise from comparing the run with the setting's PrevScheduleDateTime;
 * the rows are then sorted by time.
 */
using System;
using System.Data;
using Privano.Neo.Schedule.Biz.Resources;

namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// スケジュールリスト(指定した日または月の実行予定の一覧)
    /// </summary>
    public class ScheduleList : BusinessLogics
    {
        /// <summary>
        /// 空のスケジュールリスト
        /// </summary>
        public DataSet InitialScheduleList()
        {
            DataSet dataSet = new DataSet("ScheduleList");
            DataTable table = dataSet.Tables.Add("Schedule");
            foreach (string name in new string[] { "Protocol", "Flow", "User", "File", "Schedule" })
            {
                table.Columns.Add(name, typeof(string));
            }
            table.Columns.Add("ScheduleDateTime", typeof(DateTime));
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("Interval", typeof(string));
            table.Columns.Add("PrevScheduleDateTime", typeof(DateTime));
            table.Columns.Add("PrevDateTime", typeof(DateTime));
            return dataSet;
        }

        /// <summary>
        /// 対象日(Daily)または対象月(Monthly)の実行予定を作る。状態は変更対象リストの状態、
        /// 前回スケジュール日時までに済んだものは実施済み(Executed)、他は待機(Wait)
        /// </summary>
        public ErrorList MakeScheduleList(int scheduleType, DateTime targetDate, DataSet dsScheduleList)
        {
            Watch watch = new Watch();
            DataSet dsSetting = watch.InitialSetting();
            DataSet dsChange = watch.InitialChangeList();
            // If either read fails, the result is one error tagged with the Schedule item name and
            // dsScheduleList is left untouched.
            if (!watch.GetSettingList(dsSetting) || !watch.GetChangeList(dsChange))
            {
                ErrorList errors = createErrorList();
                errors.Add(new ErrorInfo(string.Empty, Statements.NoSettingData, string.Empty, string.Empty, string.Empty, new string[] { ScheduleConstant.ERR_FRONT_SCHEDULE_MESSAGE }));
                return errors;
            }
            return MakeScheduleList(scheduleType, targetDate, dsScheduleList, dsSetting, dsChange);
        }

        /// <summary>
        /// 設定一覧と変更対象リストから実行予定を作る。前回日時(PrevDateTime)は、まだ来ていない回は
        /// DateTime.MinValue(日時を変えられる)、過ぎた回はその日時(変えられない)
        /// </summary>
        public ErrorList MakeScheduleList(int scheduleType, DateTime targetDate, DataSet dsScheduleList, DataSet dsSetting, DataSet dsChange)
        {
            ErrorList errors = createErrorList();
            DateTime begin;
            DateTime end;
            // Any type other than Daily or Monthly returns an empty error list and adds no rows.
            switch ((Watch.ScheduleType)scheduleType)
            {
                case Watch.ScheduleType.Daily:
                    // Daily covers targetDate 00:00 up to, but not including, 00:00 the next day.
                    // Monthly covers the first of the month up to the first of the next month.
                    begin = targetDate.Date;
                    end = begin.AddDays(1);
                    break;
                case Watch.ScheduleType.Monthly:
                    begin = new DateTime(targetDate.Year, targetDate.Month, 1);
                    end = begin.AddMonths(1);
                    break;
                default:
                    return errors;
            }
            DataTable table = dsScheduleList.Tables[0];
            GetScheduleDateTime calculator = new GetScheduleDateTime();
            DateTime maxDate = DateTime.Parse(Statements.MaxDate);
            foreach (DataRow setting in dsSetting.Tables[0].Rows)
            {
                calculator.SettingDataLoad(setting);
                // Every setting row must carry a PrevScheduleDateTime value for this direct cast.
                DateTime executed = (DateTime)setting["PrevScheduleDateTime"];
                // Starting one minute early lets a run exactly at begin be found, because it is
                // later than next.
                DateTime next = begin.AddMinutes(-1);
                while (true)
                {
                    // 次の実行予定が見つからないか進まなければ終わる
                    DateTime found = calculator.SetNextDay(next);
                    // Daily example: next starts at 23:59 the day before, a found 09:00 is kept,
                    // and the search resumes from 09:00. A result on the next day, at or after
                    // maxDate, or not later than next ends the loop, which stops it from spinning.
                    if (found <= next || found >= end || found >= maxDate)
                    {
                        break;
                    }
                    next = found;
                    if (next < begin)
                    {
                        // Results still before begin are skipped, but they advance next.
                        continue;
                    }
                    // A change row must match the five keys and this exact run time. The first
                    // match's Status wins.
                    DataRow[] changes = dsChange.Tables[0].Select(GetFilter(setting, next));
                    // Example with no change row and executed at 10:00: a 09:00 run becomes
                    // Executed and an 11:00 run becomes Wait.
                    string status = changes.Length > 0 ? changes[0]["Status"].ToString() : next <= executed ? "Executed" : "Wait";
                    // PrevDateTime is judged against DateTime.Now when the list is built, so the
                    // same run switches from MinValue to its own time once that time passes.
                    table.Rows.Add(setting["Protocol"], setting["Flow"], setting["User"], setting["File"], setting["Schedule"],
                        next, status, setting["ExecutionInterval"], executed, next <= DateTime.Now ? next : DateTime.MinValue);
                }
            }
            // Rows from different settings interleave, so this sort puts the whole list in time
            // order.
            SortScheduleDateTime(table);
            return errors;
        }
    }
}
