/*
 * Holds one process-wide end status and end reason for an automatic-operation run, and sends
 * operation-log entries to Logging.Put with either an information or an error status.
 */
namespace Privano.Neo.AutoOperation
{
    /// <summary>
    /// 自動運用の終了状態と操作ログ
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// 終了の種類
        /// </summary>
        public enum EndStatusCode
        {
            None,
            ApplicationExitCall,
            WindowsShutDown,
            TaskManagerClosing,
            UserClosing,
        }

        /// <summary>
        /// 終了ログに出す終了理由
        /// </summary>
        public static string EndReason { get; set; }

        /// <summary>
        /// Static with no reset, so whichever code sets it last decides what any later reader sees.
        /// </summary>
        public static EndStatusCode EndStatus { get; set; }

        /// <summary>
        /// PutInfo and PutError differ only in the status type; id selects the message and
        /// variables fill it.
        /// </summary>
        public static void PutInfo(string id, string[] variables)
        {
            Logging.Put(Logging.OperationStatusType.Information, id, variables);
        }

        public static void PutError(string id, string[] variables)
        {
            Logging.Put(Logging.OperationStatusType.Error, id, variables);
        }
    }
}
