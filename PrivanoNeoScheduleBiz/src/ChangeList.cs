/*
 * Loads and saves the schedule change list XML in the schedule settings folder, which records
 * per-run status, change time and executed flag. ReadXml runs with IgnoreSchema and only fills
 * columns that already exist, so callers pass a DataSet built by InitialChangeList. The filtered
 * reader loads everything into a scratch DataSet and copies across one schedule's rows at two
 * given times. Read and write failures are logged with message ID 30101701 and returned as false.
 */
using System;
using System.Data;
using System.IO;

namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// 変更対象リスト Settings\Schedule\Change.xml。画面から変えた実行予定(今すぐ実行・中止・再登録)を持つ
    /// </summary>
    public class ChangeList
    {
        private string location
        {
            get { return Path.Combine(Privano.Neo.Schedule.Da.Utility.ScheduleFolder, Common.FileScheduleChangeList); }
        }

        /// <summary>
        /// 空の変更対象リスト
        /// </summary>
        public DataSet InitialChangeList()
        {
            DataSet dataSet = new DataSet("ChangeList");
            DataTable table = dataSet.Tables.Add("Setting");
            foreach (string name in new string[] { "Protocol", "Flow", "User", "File", "Schedule" })
            {
                table.Columns.Add(name, typeof(string));
            }
            // Unspecified mode keeps date times as written, with no time-zone conversion when the
            // XML is read or written.
            table.Columns.Add("ScheduleDateTime", typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("ChangeDateTime", typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
            table.Columns.Add("IsExecute", typeof(bool));
            table.Columns.Add("Interval", typeof(string));
            return dataSet;
        }

        /// <summary>
        /// 変更対象リストを読む。ファイルが無ければ空のまま
        /// </summary>
        public bool GetChangeList(DataSet dsChangeList)
        {
            try
            {
                if (File.Exists(location))
                {
                    // IgnoreSchema drops any inline schema, and drops elements that have no
                    // matching column.
                    dsChangeList.ReadXml(location, XmlReadMode.IgnoreSchema);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
                BusinessLogics.PutError("30101701", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 指定したスケジュールの、スケジュール日時が今回か前回の変更だけを読む
        /// </summary>
        public bool GetChangeList(DataSet dsChangeList, string protocol, string user, string file, string flow, string schedule, DateTime scheduledatetime, DateTime prevDateTime)
        {
            // Reading into a separate DataSet keeps rows for other schedules out of the caller's
            // table.
            DataSet all = InitialChangeList();
            if (!GetChangeList(all))
            {
                return false;
            }
            string filter = Utility.QualifyWhereCondition(
                "Protocol = '{0}' AND Flow = '{1}' AND User = '{2}' AND File = '{3}' AND Schedule = '{4}' AND (ScheduleDateTime = '{5}' OR ScheduleDateTime = '{6}')",
                protocol, flow, user, file, schedule, scheduledatetime.ToString(), prevDateTime.ToString());
            foreach (DataRow row in all.Tables[0].Select(filter))
            {
                // ImportRow copies values and row state. The caller's first table needs the same
                // columns.
                dsChangeList.Tables[0].ImportRow(row);
            }
            return true;
        }

        public bool SetChangeList(DataSet dsChangeList)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists. WriteXml then
                // replaces the whole file with the DataSet's current rows.
                Directory.CreateDirectory(Privano.Neo.Schedule.Da.Utility.ScheduleFolder);
                dsChangeList.WriteXml(location);
                return true;
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
                BusinessLogics.PutError("30101701", ex.Message);
                return false;
            }
        }
    }
}
