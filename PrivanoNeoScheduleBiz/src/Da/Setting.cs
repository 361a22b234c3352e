/*
 * Defines, reads and writes the schedule settings XML in the schedule folder. CreateSetting adds
 * one column per SchedulerSettingMaster2.Columns value, in the order Enum.GetValues returns, and
 * sets the defaults that new rows take. The index lookups below cast enum members to int, so they
 * depend on those values matching the column positions. Read fills the schema with IgnoreSchema,
 * and Write creates the folder before overwriting the file.
 */
using System;
using System.Data;
using System.IO;
using Privano.Neo.Base.DataAccesses;

namespace Privano.Neo.Schedule.Da
{
    /// <summary>
    /// スケジュール設定ファイル Settings\Schedule\Setting.xml(ルート要素 ScheduleList、行は Setting)
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// 既定の日時(前回スケジュール日時が無いことを示す)
        /// </summary>
        public static readonly DateTime DefaultDateTime = new DateTime(1900, 1, 1);

        /// <summary>
        /// 終了日を指定しない期間の終了日
        /// </summary>
        public static readonly DateTime NoEndDateTime = new DateTime(9000, 12, 31);

        public string Location
        {
            get { return Path.Combine(Utility.ScheduleFolder, Utility.FILENAME_SCHEDULE_SETTING); }
        }

        /// <summary>
        /// 空の設定一覧。列の並びは SchedulerSettingMaster2.Columns の位置。新規の既定値は、前回スケジュール
        /// 日時が既定日、終了日が無し(9000/12/31)、受信対象がすべて(All)、エラー時は開始時刻の間のみ再送信(start)
        /// </summary>
        public DataSet CreateSetting()
        {
            DataSet dataSet = new DataSet("ScheduleList");
            DataTable table = dataSet.Tables.Add("Setting");
            foreach (SchedulerSettingMaster2.Columns column in Enum.GetValues(typeof(SchedulerSettingMaster2.Columns)))
            {
                switch (column)
                {
                    case SchedulerSettingMaster2.Columns.PeriodBegin:
                    case SchedulerSettingMaster2.Columns.PeriodEnd:
                    case SchedulerSettingMaster2.Columns.PrevScheduleDateTime:
                    case SchedulerSettingMaster2.Columns.ExecutedDateTime:
                    case SchedulerSettingMaster2.Columns.LastExecutionTime:
                        // These five columns hold DateTime values in Unspecified mode. Every other
                        // column is a string that defaults to empty.
                        table.Columns.Add(column.ToString(), typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
                        break;
                    default:
                        table.Columns.Add(column.ToString(), typeof(string)).DefaultValue = string.Empty;
                        break;
                }
            }
            // DefaultValue applies to rows made with NewRow or added with these columns left
            // unset.
            table.Columns[(int)SchedulerSettingMaster2.Columns.PrevScheduleDateTime].DefaultValue = DefaultDateTime;
            table.Columns[(int)SchedulerSettingMaster2.Columns.PeriodEnd].DefaultValue = NoEndDateTime;
            table.Columns[(int)SchedulerSettingMaster2.Columns.ReceiveServer].DefaultValue = "All";
            table.Columns[(int)SchedulerSettingMaster2.Columns.ErrorSettings].DefaultValue = "start";
            return dataSet;
        }

        public ErrorList Read(DataSet dataSet)
        {
            ErrorList errors = new ErrorList();
            // 読んだ行は Added のまま(削除はその場で行を外す)
            dataSet.ReadXml(Location, XmlReadMode.IgnoreSchema);
            return errors;
        }

        public void Write(DataSet dataSet)
        {
            // Creating the folder first lets the first save succeed on an install without a
            // schedule folder.
            Directory.CreateDirectory(Utility.ScheduleFolder);
            dataSet.WriteXml(Location);
        }
    }
}
