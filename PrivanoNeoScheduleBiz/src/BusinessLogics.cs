/*
 * Shared base for the schedule business classes: it writes operation log entries, builds error
 * lists and messages, and offers helpers over the schedule DataTables. Every log method funnels
 * into put, which fills a Logging object and appends the message variables; put sends any
 * exception only to the debug log, so logging never throws to the caller. The filter helpers build
 * DataTable.Select expressions from a row's five key columns, and SortScheduleDateTime rebuilds a
 * table in time order. IsEntryCheck and RelationID are static, so every instance in the process
 * shares them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Privano.Neo.Base.BusinessLogics.Entities;
using Privano.Neo.Schedule.Biz.Resources;

namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// スケジュールのビジネスロジックの共通処理
    /// </summary>
    public class BusinessLogics
    {
        /// <summary>
        /// スケジュール日時などの書式
        /// </summary>
        private const string DATETIME_FORMAT = "yyyy/MM/dd HH:mm";

        /// <summary>
        /// 編集画面からの入力チェック中かどうか。画面に表示するエラーは操作ログに出力しない
        /// </summary>
        public static bool IsEntryCheck { get; set; }

        /// <summary>
        /// 操作ログに付ける関連ID
        /// </summary>
        public static string RelationID { get; set; }

        /// <summary>
        /// 処理結果のエラー
        /// </summary>
        protected ErrorList errorList = new ErrorList();

        #region 操作ログ

        /// <summary>
        /// Writes an informational entry with no schedule date, using the static RelationID as the
        /// relation ID, or an empty string when that is null.
        /// </summary>
        public static void PutInfo(string id, params string[] variables)
        {
            put(Logging.OperationStatusType.Information, id, null, DateTime.MinValue, variables);
        }

        public static void PutWarn(string id, params string[] variables)
        {
            put(Logging.OperationStatusType.Warning, id, null, DateTime.MinValue, variables);
        }

        public static void PutError(string id, params string[] variables)
        {
            // Only the Error level is suppressed; Info, Warn, Fatal and the schedule start and end
            // entries are still written during an entry check.
            if (!IsEntryCheck)
            {
                put(Logging.OperationStatusType.Error, id, null, DateTime.MinValue, variables);
            }
        }

        public static void PutFatal(string id, params string[] variables)
        {
            put(Logging.OperationStatusType.Fatal, id, null, DateTime.MinValue, variables);
        }

        /// <summary>
        /// スケジュール実行開始のログ。可変メッセージは スケジュール対象名, スケジュール名, ユーザ, 追加の値
        /// </summary>
        public static void PutStartLog(string user, string relationId, string id, DateTime scheduleDateTime, string scheduleName, string schedule, params string[] values)
        {
            // A non-null relationId passed here takes precedence over the static RelationID inside
            // put.
            put(Logging.OperationStatusType.Information, id, relationId, scheduleDateTime, new string[] { scheduleName, schedule, user }.Concat(values).ToArray());
        }

        /// <summary>
        /// スケジュールを実行しなかったときのログ
        /// </summary>
        public static void PutStartError(string user, string relationId, string id, DateTime scheduleDateTime, string scheduleName, string schedule, params string[] values)
        {
            // This goes out at Warning level, so IsEntryCheck never suppresses it.
            put(Logging.OperationStatusType.Warning, id, relationId, scheduleDateTime, new string[] { scheduleName, schedule, user }.Concat(values).ToArray());
        }

        /// <summary>
        /// スケジュール実行終了のログ。可変メッセージは終了コード
        /// </summary>
        public static void PutEndExecution(string relationId, string id, int exitCode, DateTime scheduleDateTime, bool isSuccess)
        {
            // A failed run is logged at Error level but calls put directly, so it bypasses the
            // IsEntryCheck filter. For example, exit code 2 becomes the single variable "2".
            put(isSuccess ? Logging.OperationStatusType.Information : Logging.OperationStatusType.Error, id, relationId, scheduleDateTime, exitCode.ToString());
        }

        private static void put(Logging.OperationStatusType status, string id, string relationId, DateTime scheduleDateTime, params string[] variables)
        {
            try
            {
                Logging logging = new Logging();
                logging.OperationID = id;
                logging.OperationStatus = status;
                // The relation ID is chosen in this order: the argument, then the static
                // RelationID, then an empty string.
                logging.RelationID = relationId ?? RelationID ?? string.Empty;
                // DateTime.MinValue is the "no schedule date" marker that the plain Put* wrappers
                // pass. Any other value is written with DATETIME_FORMAT, to the minute.
                logging.ScheduleDateTime = scheduleDateTime == DateTime.MinValue ? string.Empty : scheduleDateTime.ToString(DATETIME_FORMAT);
                logging.OperationAppend(variables);
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        #endregion

        #region エラー

        protected ErrorList createErrorList()
        {
            return new ErrorList();
        }

        /// <summary>
        /// メッセージIDのメッセージ
        /// </summary>
        protected string getErrorMessages(string id, string[] variables)
        {
            return Logging.GetMessage(id, Environment.NewLine, variables);
        }

        /// <summary>
        /// 項目名から、画面でその項目をバインドしているコントロール名を得る。無ければ項目名
        /// </summary>
        protected string getControlName(Entity entity, string targetName)
        {
            // GetProperty finds only public properties and is case-sensitive. An unknown name, or
            // a property without BindingTargetAttribute, returns targetName unchanged.
            PropertyInfo property = entity.GetType().GetProperty(targetName);
            BindingTargetAttribute target = property == null ? null
                : (BindingTargetAttribute)property.GetCustomAttributes(typeof(BindingTargetAttribute), true).FirstOrDefault();
            return target == null ? targetName : target.Control;
        }

        /// <summary>
        /// 名称に使えない文字を含むかどうか
        /// </summary>
        protected bool containsProhibitedCharacters(string name)
        {
            return !Common.IsNameCorrectPattern(name);
        }

        #endregion

        /// <summary>
        /// 画面に表示するデータを取得する
        /// </summary>
        public virtual Entity Edit()
        {
            return new Entity();
        }

        /// <summary>
        /// ログに出すスケジュール対象名。フローが無ければ ユーザ/ファイル
        /// </summary>
        public string GetFlowName(string flow, string user, string file)
        {
            // For example, an empty or null flow with user "u" and file "a.txt" gives "u/a.txt".
            return string.IsNullOrEmpty(flow) ? string.Format("{0}/{1}", user, file) : flow;
        }

        /// <summary>
        /// 行と同じスケジュール(プロトコル・フロー・ユーザ・ファイル・スケジュール名)の行を選ぶ条件
        /// </summary>
        public string GetFilter(DataRow row)
        {
            // The result is a DataColumn expression for DataTable.Select, not SQL. All five key
            // values must match.
            return Utility.QualifyWhereCondition("Protocol = '{0}' AND Flow = '{1}' AND User = '{2}' AND File = '{3}' AND Schedule = '{4}'",
                row["Protocol"].ToString(), row["Flow"].ToString(), row["User"].ToString(), row["File"].ToString(), row["Schedule"].ToString());
        }

        /// <summary>
        /// 行と同じスケジュールの、指定したスケジュール日時の変更を選ぶ条件
        /// </summary>
        public string GetFilter(DataRow row, DateTime scheduleDateTime)
        {
            // This is appended to the key filter, so a row must match the five keys and the exact
            // date time, down to the seconds.
            return GetFilter(row) + Utility.QualifyWhereCondition(" AND ScheduleDateTime = '{0}'", scheduleDateTime.ToString());
        }

        /// <summary>
        /// 行と同じスケジュールの、未実施で中止の印(変更日時が既定日)でない変更を選ぶ条件
        /// </summary>
        public string GetFilterChange(DataRow row)
        {
            // Rows already executed are excluded, as are rows whose ChangeDateTime equals the
            // parsed Statements.DefaultDate.
            return GetFilter(row) + Utility.QualifyWhereCondition(" AND IsExecute = false AND ChangeDateTime <> '{0}'", DateTime.Parse(Statements.DefaultDate).ToString());
        }

        /// <summary>
        /// 表の行をスケジュール日時の昇順に並べ替える
        /// </summary>
        public bool SortScheduleDateTime(DataTable table)
        {
            try
            {
                // An empty filter with a sort selects every row ordered by ScheduleDateTime.
                // ItemArray copies the values out before Clear removes the rows.
                object[][] rows = table.Select(string.Empty, "ScheduleDateTime").Select(row => row.ItemArray).ToArray();
                table.Rows.Clear();
                foreach (object[] row in rows)
                {
                    table.Rows.Add(row);
                }
                // AcceptChanges marks the re-added rows Unchanged, so the rebuild does not look
                // like edits. Any row states from before the sort are lost.
                table.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing ScheduleDateTime column, yields false.
                Logging.DebugException(ex);
                return false;
            }
        }

        /// <summary>
        /// 状態の値を表示文字列にする
        /// </summary>
        public string ConvertStatus(string status)
        {
            // Unrecognised values, including null, are returned as given.
            switch (status)
            {
                case "Wait":
                    return Statements.Wait;
                case "Cancel":
                    return Statements.Cancel;
                case "Executing":
                    return Statements.Executing;
                case "Success":
                    return Statements.Success;
                case "Failure":
                    return Statements.Failure;
            }
            return status;
        }

        /// <summary>
        /// スケジューラが稼動中かどうか。NeoAutoOperation.exe.config の IsActiveScheduler
        /// </summary>
        public bool IsActiveSchedule()
        {
            try
            {
                // Looks up the appSettings add element with key IsActiveScheduler in the
                // auto-operation executable's config file in the Neo root.
                XElement setting = XDocument.Load(Path.Combine(Common.GetNeoRoot(), Common.AutoOperationExeName + ".config"))
                    .Root.Element("appSettings").Elements("add").FirstOrDefault(add => (string)add.Attribute("key") == "IsActiveScheduler");
                // A missing key, missing file, missing appSettings element or malformed XML all
                // end as false.
                return setting != null && Common.TryParseBool((string)setting.Attribute("value"));
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
                return false;
            }
        }

        /// <summary>
        /// 次回起動予定リストを表示順(スケジュール日時順)にする
        /// </summary>
        public bool SetDisplayInformation(DataSet nextList)
        {
            // Only the first table of the DataSet is sorted.
            return SortScheduleDateTime(nextList.Tables[0]);
        }

        /// <summary>
        /// 2つのエンティティのデータに違いがあるかどうか
        /// </summary>
        public bool IsDifferent(Entity entity, Entity original)
        {
            // Only the first table of each source is compared, row by row in current order. Values
            // are compared with object.Equals, so DBNull and an empty string count as different.
            DataTable table = ((DataSet)entity.GetSource()).Tables[0];
            DataTable originalTable = ((DataSet)original.GetSource()).Tables[0];
            if (table.Rows.Count != originalTable.Rows.Count)
            {
                return true;
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (!table.Rows[i].ItemArray.SequenceEqual(originalTable.Rows[i].ItemArray))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
