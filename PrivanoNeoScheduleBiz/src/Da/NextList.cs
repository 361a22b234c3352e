/*
 * Reads and writes the next-run list XML in the Neo root directory. CreateNextList defines the
 * single table, named after the Display member of the display-condition enum, which Read fills
 * with IgnoreSchema. Write overwrites the file with the whole DataSet.
 */
using System;
using System.Data;
using System.IO;

namespace Privano.Neo.Schedule.Da
{
    /// <summary>
    /// 次回起動予定リスト NextSchedule.xml(稼動ディレクトリ直下)
    /// </summary>
    public class NextList
    {
        public string Location
        {
            get { return Path.Combine(Common.GetNeoRoot(), Common.NextScheduleFile); }
        }

        /// <summary>
        /// 空の次回起動予定リスト。列の位置は Biz の NextList.MakeNextData が使う
        /// </summary>
        public DataSet CreateNextList()
        {
            DataSet dataSet = new DataSet("NextScheduleList");
            DataTable table = dataSet.Tables.Add(Common.NextScheduleDisplayConditionParamaterName.Display.ToString());
            foreach (string name in new string[] { "Protocol", "Flow", "User", "File", "Schedule" })
            {
                table.Columns.Add(name, typeof(string));
            }
            table.Columns.Add("ScheduleDateTime", typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("Interval", typeof(string));
            // 前回予定日時: 割り込んだ回が押しのけた予定の日時(実行の記録で変更対象リストの行を探す値)
            table.Columns.Add("PrevDateTime", typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
            table.Columns.Add("ExecutedDateTime", typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
            table.Columns.Add("ExecutedResult", typeof(string));
            table.Columns.Add("PrevScheduleDateTime", typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
            return dataSet;
        }

        /// <summary>
        /// 読み込む。ファイルが無いか中身が無い(スケジューラ停止中)なら空のまま
        /// </summary>
        public void Read(DataSet dataSet)
        {
            // A file that is empty or whitespace-only counts as no list. The whole file is read as
            // text once just for this check, then opened again for parsing.
            if (File.Exists(Location) && File.ReadAllText(Location).Trim().Length > 0)
            {
                // FileShare.ReadWrite lets this open succeed while another process holds the file
                // open for writing.
                using (FileStream stream = new FileStream(Location, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    dataSet.ReadXml(stream, XmlReadMode.IgnoreSchema);
                }
            }
        }

        public void Write(DataSet dataSet)
        {
            // No directory is created here, unlike the settings writers.
            dataSet.WriteXml(Location);
        }
    }
}
