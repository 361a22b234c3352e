/*
 * Shared constants for reading stored data: the whitespace characters removed when an XML Schema
 * whitespace facet collapses a value, and the column positions of the schedule Setting table.
 */
namespace Privano.Neo.Base.DataAccesses
{
    /// <summary>
    /// XML スキーマの値の扱い
    /// </summary>
    public static class XsdAccess
    {
        /// <summary>
        /// whiteSpace="collapse" で取り除かれる空白文字
        /// </summary>
        public static readonly char[] WhiteSpaceCollapse = new char[] { ' ', '\t', '\r', '\n' };
    }

    /// <summary>
    /// スケジュール設定(Settings\Schedule\Setting.xml の Setting 表)
    /// </summary>
    public static class SchedulerSettingMaster2
    {
        /// <summary>
        /// 列の位置
        /// </summary>
        public enum Columns
        {
            /// <summary>
            /// Values are consecutive zero-based positions 0 to 18, so inserting a member here
            /// shifts every later position.
            /// </summary>
            Protocol = 0,
            Flow = 1,
            User = 2,
            File = 3,
            Schedule = 4,
            PeriodBegin = 5,
            PeriodEnd = 6,
            PrevScheduleDateTime = 7,
            ExecutedDateTime = 8,
            ExecutedResult = 9,
            ExecutionInterval = 10,
            ExecutionWeek = 11,
            ExecutionDay = 12,
            SpecifiedDate = 13,
            ExecutionTime = 14,
            ReceiveServer = 15,
            ErrorSettings = 16,
            Comment = 17,
            LastExecutionTime = 18,
        }
    }
}
