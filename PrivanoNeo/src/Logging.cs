/*
 * Writes debug trace lines and appends operation log entries. An entry's message and guidance are
 * read from Common's shared instance, whose MessageID is switched under a lock for each read and
 * then restored. OperationAppend builds one Log element and adds it under the OperationLog root of
 * a per-day XML file. It opens that file exclusively and retries while another process holds it.
 * Put is the one-call form that makes a fresh Logging for a given status and ID. The Debug methods
 * write to Trace with a timestamp, a kind and the calling method.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace Privano.Neo
{
    /// <summary>
    /// デバッグトレースと操作ログの出力クラス
    /// </summary>
    /// <remarks>
    /// 操作ログは Log\Operation\yyyyMMdd.xml に1日1ファイルで追記する。
    /// メインウィンドウのログペインはこのファイルを読む。
    /// </remarks>
    public class Logging : IDisposable
    {
        /// <summary>
        /// 操作ログのステータス
        /// </summary>
        public enum OperationStatusType
        {
            Information,
            Warning,
            Error,
            Fatal,
        }

        /// <summary>
        /// 操作ログのルート要素名
        /// </summary>
        public const string ElementOperationLog = "OperationLog";

        /// <summary>
        /// ログ日時の書式
        /// </summary>
        public const string LogDateTimeFormat = "yyyy/MM/dd HH:mm:ss.fff";

        /// <summary>
        /// Up to 21 tries, the first plus 20 retries, with 500 ms between them. That is about 10
        /// seconds of waiting before the IOException is rethrown.
        /// </summary>
        private const int RETRY_COUNT = 20;
        private const int RETRY_INTERVAL = 500;

        /// <summary>
        /// 操作ID(メッセージID)
        /// </summary>
        public string OperationID { get; set; }

        /// <summary>
        /// 操作ログのステータス
        /// </summary>
        public OperationStatusType OperationStatus { get; set; }

        /// <summary>
        /// 操作日時。未設定(MinValue)なら出力時の現在日時
        /// </summary>
        public DateTime OperationDatetime { get; set; }

        /// <summary>
        /// 関連ID(スケジュール実行のログを結び付ける)
        /// </summary>
        public string RelationID { get; set; }

        /// <summary>
        /// スケジュール日時
        /// </summary>
        public string ScheduleDateTime { get; set; }

        /// <summary>
        /// 操作ログフォルダ(稼動ディレクトリからの相対パス)
        /// </summary>
        public string OutputOperationLogFolder
        {
            get { return Path.Combine(Common.FolderLog, Common.FolderOperation); }
        }

        /// <summary>
        /// 実行ログフォルダ(稼動ディレクトリからの相対パス)
        /// </summary>
        public string OutputExecuteLogFolder
        {
            get { return Path.Combine(Common.FolderLog, Common.FolderExecute); }
        }

        public Logging()
        {
            OperationID = string.Empty;
            OperationStatus = OperationStatusType.Information;
            OperationDatetime = DateTime.MinValue;
            RelationID = string.Empty;
            ScheduleDateTime = string.Empty;
        }

        /// <summary>
        /// メッセージIDの固定メッセージと可変メッセージを区切り文字でつないで返す
        /// </summary>
        public static string GetMessage(string messageID, string separator, params string[] variables)
        {
            // The fixed and variable parts are read under one lock, so no other locked caller can
            // change MessageID between the two reads.
            return withMessageID(messageID, common =>
            {
                string message = common.GetFixedMessage();
                // A null variables array is treated as empty.
                string variable = common.GetVariableMessage(variables ?? new string[0]);
                // The separator appears only when the variable part is non-empty. Example: fixed A
                // and variable B with separator ; gives A;B, while an empty variable part gives
                // just A.
                return string.IsNullOrEmpty(variable) ? message : message + separator + variable;
            });
        }

        /// <summary>
        /// Common の MessageID を一時的に変えて文言を読み、元に戻す
        /// </summary>
        private static string withMessageID(string messageID, Func<Common, string> read)
        {
            Common common = Common.GetInstance();
            // The lock only serializes callers that lock this same shared instance.
            lock (common)
            {
                string saved = common.MessageID;
                common.MessageID = messageID;
                try
                {
                    return read(common);
                }
                finally
                {
                    // finally restores the previous ID even when the read throws.
                    common.MessageID = saved;
                }
            }
        }

        /// <summary>
        /// 状態と操作IDを指定して操作ログを1件追記する
        /// </summary>
        public static void Put(OperationStatusType status, string id, params string[] variables)
        {
            // A fresh instance means entries written by Put always have an empty RelationID and
            // ScheduleDateTime.
            Logging logging = new Logging();
            logging.OperationID = id;
            logging.OperationStatus = status;
            logging.OperationAppend(variables);
        }

        /// <summary>
        /// 操作ログを1件追記する。メッセージは OperationID の固定・可変メッセージとガイダンス
        /// </summary>
        public void OperationAppend(params string[] variables)
        {
            DateTime logDateTime = OperationDatetime == DateTime.MinValue ? DateTime.Now : OperationDatetime;
            // A set time is used for one entry only and then cleared, so the next append on this
            // instance uses the current time unless the time is set again.
            OperationDatetime = DateTime.MinValue;
            // 改行はログペインが空白に置き換える "\r\n" の文字列で残す
            string message = GetMessage(OperationID, @"\r\n", variables);
            string guidance = withMessageID(OperationID, common => common.GetGuidance());
            XElement log = new XElement("Log",
                new XElement(Common.ElementScheduleDateTime, ScheduleDateTime),
                new XElement(Common.ElementLogDateTime, logDateTime.ToString(LogDateTimeFormat)),
                new XElement(Common.ElementStatus, OperationStatus.ToString()),
                new XElement(Common.ElementLogID, OperationID),
                new XElement(Common.ElementMessage, message),
                new XElement(Common.ElementRelationID, RelationID),
                new XElement(Common.ElementGuidance, guidance));
            string folder = Path.Combine(Common.GetNeoRoot(), OutputOperationLogFolder);
            // The file is chosen by the entry's own date, so an entry with a fixed
            // OperationDatetime goes into that day's file.
            string file = Path.Combine(folder, logDateTime.ToString("yyyyMMdd") + ".xml");
            // 他プロセス(タスクトレイとメイン画面)と同じファイルに書くため、使用中なら再試行する
            for (int retry = 0; ; retry++)
            {
                try
                {
                    Directory.CreateDirectory(folder);
                    // FileShare.None keeps other readers and writers out for the whole
                    // read-modify-write, and OpenOrCreate makes the file if it is missing.
                    using (FileStream stream = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                    {
                        // A new or empty file starts with a bare OperationLog root. A non-empty
                        // file that is not well-formed makes Load throw an XmlException, which is
                        // not an IOException and so is not retried.
                        XDocument document = stream.Length == 0 ? new XDocument(new XElement(ElementOperationLog)) : XDocument.Load(stream);
                        document.Root.Add(log);
                        // Truncating also brings the position back to the start, so Save rewrites
                        // the whole file instead of writing a second document after the first.
                        stream.SetLength(0);
                        document.Save(stream);
                    }
                    return;
                }
                catch (IOException)
                {
                    if (retry >= RETRY_COUNT)
                    {
                        throw;
                    }
                    Thread.Sleep(RETRY_INTERVAL);
                }
            }
        }

        /// <summary>
        /// Holds no resources and does nothing. It only lets callers put the class in a using
        /// block.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// メソッド開始のトレース
        /// </summary>
        public static void DebugBegan()
        {
            write("Began", null);
        }

        /// <summary>
        /// メソッド終了のトレース
        /// </summary>
        public static void DebugFinishing()
        {
            write("Finishing", null);
        }

        public static void Debug()
        {
            write("Debug", null);
        }

        public static void Debug(string message)
        {
            write("Debug", message);
        }

        public static void DebugException(Exception ex)
        {
            // A null exception still writes an Exception line, with an empty message.
            write("Exception", ex == null ? null : ex.ToString());
        }

        private static void write(string kind, string message)
        {
            // 呼出し元は write の2つ上のフレーム
            System.Reflection.MethodBase method = new StackFrame(2).GetMethod();
            // A null method gives an empty caller name instead of throwing.
            string caller = method == null ? string.Empty : method.DeclaringType + "." + method.Name;
            Trace.WriteLine(string.Format("{0} {1} {2} {3}", DateTime.Now.ToString(LogDateTimeFormat), kind, caller, message));
        }
    }
}
