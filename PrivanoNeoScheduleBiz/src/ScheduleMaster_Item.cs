/*
 * Maps the settings-table columns used to compute run times to their positions; gaps are columns
 * this enum does not name.
 */
namespace Privano.Neo.Data
{
    /// <summary>
    /// スケジュール設定(Setting 表)の列の位置。スケジュール日時の算出で使う列だけを持つ
    /// </summary>
    public enum ScheduleMaster_Item
    {
        PeriodBegin = 5,
        PeriodEnd = 6,
        PrevScheduleDateTime = 7,
        Interval = 10,
        ExecutionWeek = 11,
        ExecutionDay = 12,
        SpecifiedDate = 13,
        TimeExecuteStart = 14,
    }
}
