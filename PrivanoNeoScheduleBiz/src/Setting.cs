/*
 * Loads, validates and saves schedule settings kept in one settings file, using the data-access
 * Setting class to create, read and write the DataSet that holds them. Edit or New builds the
 * entity and records the mode in _Mode, and Save reads that mode, so one of them must run on the
 * same instance before Save. Save checks the license and free disk space, validates the entity's
 * rows on their own, merges them into the full stored list, validates the merged list and writes
 * it. After writing, Save updates the watch change list and rebuilds the next-run list. The
 * inherited errorList is shared state: most methods here replace or clear it, so callers read it
 * right after the call that filled it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Resources;
using Privano.Neo.Base.BusinessLogics;
using Privano.Neo.Base.BusinessLogics.Entities;
using Privano.Neo.Schedule.Biz.Entities;
using Privano.Neo.Afp.DataAccess;
using Privano.Neo.Schedule.Biz.Resources;

namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// このクラスは、ビジネスロジックレイヤのクラスです。
    /// スケジュール設定の登録、更新、削除の入力チェック及び保存処理を行います
    /// </summary>
    public class Setting : BusinessLogics
    {
        #region メンバ変数

        /// <summary>
        /// リストの件数の上限
        /// </summary>
        public const int LIST_COUNT_MAX = 24;

        /// <summary>
        /// 日付の下限
        /// </summary>
        public const int DATE_MIN = 1;

        /// <summary>
        /// 日付の上限
        /// </summary>
        public const int DATE_MAX = 31;

        /// <summary>
        /// 有効期限
        /// </summary>
        private const int LICENSE_ENABLE_MAX = 1;

        /// <summary>
        /// ライセンス識別子：有効期限
        /// </summary>
        private const int LICENSE_OPTION_MODE = 1;

        /// <summary>
        /// 毎週配列の初期値
        /// </summary>
        private const string WeeklyInitialArray = "0,0,0,0,0,0,0";

        /// <summary>
        /// 毎週配列の個数
        /// </summary>
        private const int ARRAY_COUNT_WEEKLY = 7;

        /// <summary>
        /// License Result
        /// </summary>
        private int _licenseResult;

        /// <summary>
        /// 登録、更新、削除モード
        /// </summary>
        private string _Mode;

        /// <summary>
        /// チェックエラー
        /// </summary>
        private bool _IsValidateError;

        #endregion

        #region プロパティ

        /// <summary>
        /// 入力チェックエラー
        /// </summary>
        public bool IsValidateError
        {
            // Only GetSettingList sets this, and only to true, when its optional validation pass
            // finds errors; nothing in this class sets it back to false.
            get { return _IsValidateError; }
            set { _IsValidateError = value; }
        }

        #endregion

        #region public メソッド

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="entity">SettingEntities</param>
        /// <returns>SettingEntities</returns>
        public SettingEntities Copy(SettingEntities entity)
        {
            // DataSet.Copy copies both the structure and the rows, so edits made through the
            // returned entity leave the source entity's DataSet unchanged.
            DataSet dsCopy = (DataSet)entity.GetSource();
            DataSet copy = dsCopy.Copy();
            SettingEntities copyEntity = new SettingEntities(copy);
            return copyEntity;
        }
        #endregion

        #region Action

        /// <summary>
        /// スケジュール設定情報の編集を行います
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザ</param>
        /// <param name="file">ファイル</param>
        /// <param name="flow">フロー</param>
        /// <param name="schedule">スケジュール</param>
        /// <returns>スケジュール設定情報のEntityインスタンス</returns>
        public Entity Edit(string protocol, string user, string file, string flow, string schedule)
        {
            // Columns 0 to 4 of each row hold Protocol, Flow, User, File and Schedule; together
            // they form the key that identifies one schedule setting.
            Logging.DebugBegan();
            ErrorList el = new ErrorList();
            bool isOk = false;
            DataSet ds = InitialSetting();
            // The five-key overload loads the whole list and merges only the matching rows into
            // ds. It returns false only when reading the file fails; a missing file or no matching
            // row still returns true with ds left empty.
            isOk = GetSettingList(ds, protocol, user, file, flow, schedule);
            if (isOk)
            {
                // A missing row is reported, but an entity is still built below from the empty
                // DataSet and put in Edit mode.
                if (0 >= ds.Tables[0].Rows.Count)
                {
                    string messageCode = MessageCode.MSG_10204057;
                    string message = getErrorMessages(messageCode, new string[] { flow, schedule });
                    BusinessLogics.PutError(messageCode, new string[] { flow, schedule });
                    Common.ShowMessageError(message, Statements.TitleScheduleSetting);
                }

                // Only the Edit path calls Initialize on the entity; New returns its entity
                // without it.
                SettingEntities entity = new SettingEntities(ds);
                entity.Initialize();
                entity.Mode = "Edit";
                _Mode = "Edit";
                return entity;
            }
            else
            {
                // errorList was filled by the failed read, and the loop exits after its first
                // entry, so at most one message box appears.
                foreach (ErrorInfo info in this.errorList)
                {
                    Common.ShowMessageError(info.ErrorMessage, Statements.TitleScheduleSetting);
                    break;
                }
                // The empty entity has no Mode set, and _Mode keeps whatever value an earlier Edit
                // or New call gave it.
                SettingEntities entity = new SettingEntities();
                return entity;
            }
        }


        /// <summary>
        /// 新規スケジュール設定情報のEntityインスタンスを作成します
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザ</param>
        /// <param name="file">ファイル</param>
        /// <param name="flow">フロー</param>
        /// <returns>スケジュール設定情報のEntityインスタンス</returns>
        public Entity New(string protocol, string user, string file, string flow)
        {
            // The new row fills the same column positions that CheckScheduleSetting reads: 0
            // Protocol, 1 Flow, 2 User, 3 File, 4 Schedule, 5 period begin, 10 Interval and 15
            // ReceiveType.
            DataSet ds = InitialSetting();

            // 新規登録の場合は規定値を設定する
            DataRow row = ds.Tables[0].NewRow();
            row[0] = protocol;
            row[1] = flow;
            row[2] = user;

            // ファイル名チェック
            if (!file.ToUpper().Equals("BOX"))
            {
                // The "BOX" test ignores case and keeps the caller's spelling. For example, "box"
                // is stored as "box", while "report.csv" is stored as an empty string.
                file = string.Empty;
            }

            // Default
            row[3] = file;
            // The schedule name starts empty, so Save's validation rejects the row until the user
            // supplies one.
            row[4] = string.Empty;
            // Formatting with a fixed 00:00:00 time and parsing it back drops the time of day; a
            // call at 14:35 stores today at midnight.
            DateTime dt = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00:00"));
            row[5] = dt;

            // Interval
            row[10] = "Daily";

            // ReceiveType
            if (protocol.Equals(Common.Protocol.IMAP.ToString()))
            {
                // CheckScheduleSetting requires ReceiveType "Start" for IMAP, so IMAP gets it as a
                // default. For other protocols the column stays empty, and validation reports it
                // as missing until it is set.
                row[15] = "Start";
            }
            ds.Tables[0].Rows.Add(row);

            //Entityにデータをセットします
            SettingEntities entity = new SettingEntities(ds);
            entity.Mode = "New";
            _Mode = "New";
            return entity;
        }
        #endregion


        #region スケジュール設定のデータ処理

        /// <summary>
        /// スケジュール設定の登録、更新、削除を行います
        /// </summary>
        /// <param name="entity">SettingEntityインスタンス</param>
        /// <returns>ErrorListインスタンス</returns>
        public ErrorList Save(Entity entity)
        {
            // Save returns early at each failed stage. Later stages run only after the earlier
            // ones pass, so nothing is written when the license, disk, or either validation check
            // fails.
            Logging.DebugBegan();

            string targetCode = string.Empty;
            string target = string.Empty;
            string reason = string.Empty;
            bool isOk = false;

            ErrorList wk = new ErrorList();
            try
            {
                // CheckExpiration appends its expiry error to this.errorList, so that same list is
                // returned here.
                if (!CheckExpiration())
                {
                    return this.errorList;
                }

                // This code treats a true result from CheckDiskFull as a full disk. The error goes
                // into a new list and is returned before anything is committed or written.
                Common common = Common.GetInstance();
                isOk = common.CheckDiskFull();
                common = null;

                if (isOk)
                {
                    //ディスクフルエラー
                    targetCode = MessageCode.MSG_10204051;
                    target = "Write";
                    reason = Statements.MessageOfDiskFull;
                    wk.Add(new ErrorInfo(string.Empty, reason, targetCode, string.Empty, string.Empty, new string[] { target }));
                    return wk;
                }

                ((SettingEntities)entity).Commit();

                // Only the first row supplies the names kept here. Of those names, flow, user,
                // file and schedule are used after a successful write for the info message.
                DataSet ds = (DataSet)entity.GetSource();
                DataRow row = ds.Tables[0].Rows[0];

                string protocol = row[0].ToString();
                string flow = row[1].ToString();
                string user = row[2].ToString();
                string file = row[3].ToString();
                string schedule = row[4].ToString();
                wk.Clear();
                // The first validation covers only the entity's rows. In entry mode
                // CheckScheduleSetting rebuilds ds with every row, including rows with errors, so
                // ds keeps the same row set and any invalid row stops Save here.
                wk = CheckValidation(ds, true);
                if (0 < wk.Count)
                {
                    return wk;
                }

                // This loads the full stored list, without validation or a schema check, into a
                // separate DataSet that is merged and written below.
                DataSet dsTmp = InitialSetting();
                isOk = GetSettingList(dsTmp);

                // 更新モードの場合、更新対象データの消去
                if (!_Mode.Equals("New"))
                {
                    // Only Edit mode removes stored rows. In New mode nothing is removed, so a new
                    // row that repeats a stored key is caught later by the duplicate check in the
                    // second validation.
                    if (_Mode.Equals("Edit"))
                    {
                        foreach (DataRow rowCheck in ds.Tables[0].Rows)
                        {
                            DataView dvDelete = new DataView(dsTmp.Tables[0]);
                            // The filter uses the edited row's current key values. Each single
                            // quote is doubled so the value stays inside the RowFilter literal;
                            // for example, O'Neil becomes 'O''Neil'.
                            dvDelete.RowFilter = string.Format(
                                "Protocol='{0}' AND Flow ='{1}' AND User ='{2}' AND File ='{3}' AND Schedule ='{4}'"
                                , rowCheck["Protocol"].ToString().Replace("'", "''")
                                , rowCheck["Flow"].ToString().Replace("'", "''")
                                , rowCheck["User"].ToString().Replace("'", "''")
                                , rowCheck["File"].ToString().Replace("'", "''")
                                , rowCheck["Schedule"].ToString().Replace("'", "''"));

                            // Deleting every stored row with the same five keys means the merge
                            // below adds the edited row instead of a second copy beside the old
                            // one.
                            foreach (DataRowView deleteRow in dvDelete)
                            {
                                deleteRow.Delete();
                            }
                        }
                    }
                }

                // Merge adds the validated entity rows to the stored list, and the rows deleted
                // above stay deleted in dsTmp.
                dsTmp.Merge(ds);

                // The second validation runs over the whole merged list. This is where a clash
                // between an edited row and another stored row is reported, and its result
                // replaces this.errorList.
                this.errorList = CheckValidation(dsTmp, true);
                if (0 < this.errorList.Count)
                {
                    return this.errorList;
                }

                // SetSettingList rethrows any write exception instead of returning false, so a
                // failed write reaches the catch block at the end of Save.
                isOk = SetSettingList(dsTmp);
                if (!isOk)
                {
                    return this.errorList;
                }

                // 監視状況一覧のデータ置き場の作成
                Watch watch = new Watch();
                // The watch change-list entry with the first saved row's five keys is removed, and
                // the change list is written back only when that removal reports true.
                DataSet dsChange = watch.InitialChangeList();

                // Because dv[0] reads the first row of the "Setting" table, only one change-list
                // entry is touched even when the entity held several rows.
                if (watch.GetChangeList(dsChange))
                {
                    DataView dv = new DataView(ds.Tables["Setting"]);
                    try
                    {
                        // The keys are passed in the order protocol, user, file, flow, schedule,
                        // which differs from the column order of the row.
                        if (watch.DeleteChangeListDataSetExecute(
                            dsChange,
                            Common.TryParseString(dv[0]["Protocol"]),
                            Common.TryParseString(dv[0]["User"]),
                            Common.TryParseString(dv[0]["File"]),
                            Common.TryParseString(dv[0]["Flow"]),
                            Common.TryParseString(dv[0]["Schedule"]),
                            false
                            )
                        )
                        {
                            watch.SetChangeList(dsChange);
                        }
                    }
                    finally
                    {
                        if (dv != null)
                        {
                            dv.Dispose();
                        }
                    }
                }

                // The next-run list is rebuilt from the whole merged list, not only from the
                // edited rows. Neither result assigned to isOk changes what Save returns.
                NextList nextList = new NextList();
                DataSet dsNextList = nextList.InitialNextList();
                isOk = nextList.MakeNextList(dsNextList, dsTmp);
                isOk = nextList.SetNextList(dsNextList);

                // The info message is logged only after the write; it names the first row's flow
                // display name and schedule.
                string OBJECT_ID2 = GetFlowName(flow, user, file);
                BusinessLogics.PutInfo(
                    MessageCode.MSG_10204001,
                    new string[] {
                        OBJECT_ID2,
                        schedule }
                        );
            }

            catch (Exception e)
            {
                // Any exception, including a rethrown write failure, is recorded as a "Write"
                // error with the exception text as the reason. It is appended to this.errorList
                // and not returned in a separate list.
                targetCode = MessageCode.MSG_10204051;
                target = "Write";
                reason = e.Message;
                this.errorList.Add(new ErrorInfo(string.Empty, reason, targetCode, string.Empty, string.Empty, new string[] { target }));
            }
            // On the success path, this is the empty list that the second CheckValidation call
            // returned.
            return this.errorList;
        }

        /// <summary>
        /// ライセンスをチェックする
        /// </summary>
        public bool CheckExpiration()
        {
            Logging.DebugBegan();

            bool result = true;
            string targetDataName = "License";

            // GetLastUpdated returns DateTime.MaxValue when the settings file is missing or its
            // metadata cannot be read, and in that case no license check is made at all.
            DateTime createDate = GetLastUpdated();
            if (DateTime.MaxValue == createDate)
            {
                return true;
            }

            // When the license has expired, the shared IsEntryCheck flag is cleared and an error
            // with target "License" is appended. errorList is not cleared first, so earlier
            // entries stay in the list.
            if (IsLicenseExpired(createDate))
            {
                BusinessLogics.IsEntryCheck = false;
                string targetDataName2 = MessageCode.MSG_10204055;
                string errMsg = getErrorMessages(targetDataName2, new string[] { string.Empty });
                this.errorList.Add(new ErrorInfo(string.Empty, errMsg, targetDataName2,
                                           string.Empty, string.Empty, new string[] { targetDataName }));

                BusinessLogics.PutError(targetDataName2, new string[] { string.Empty });
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The modification time of the settings file is used as the date the license rule is
        /// tested against.
        /// </summary>
        private DateTime GetLastUpdated()
        {
            Logging.DebugBegan();

            string neoRoot = Common.GetNeoRoot();

            // The path is built under Common.GetNeoRoot(), while checkXmlSchema resolves the same
            // relative path under the executing assembly's directory.
            string settingFilePath = string.Format(
                "{0}\\{1}\\{2}"
                , neoRoot
                , Privano.Neo.Schedule.Da.Utility.SETTING_PATH_SCHEDULE
                , Privano.Neo.Schedule.Da.Utility.FILENAME_SCHEDULE_SETTING);

            try
            {
                FileInfo fi = new FileInfo(settingFilePath);
                // DateTime.MaxValue here means "no file", and CheckExpiration treats it as "not
                // expired".
                if (!fi.Exists)
                {
                    return DateTime.MaxValue;
                }

                // LastWriteTime is local time; IsLicenseExpired later compares only its date part.
                return fi.LastWriteTime;
            }
            catch (Exception ex)
            {
                // A failure to inspect the file is logged and gives the same MaxValue result as a
                // missing file, so the license check is skipped.
                Logging.DebugException(ex);
                return DateTime.MaxValue;
            }
        }

        /// <summary>
        /// The decision depends only on the _licenseResult value that GetLicense sets just before
        /// it is read.
        /// </summary>
        private bool IsLicenseExpired(DateTime dt)
        {
            Logging.DebugBegan();

            bool isExpired = false;
            // If GetLicense throws, _licenseResult keeps its previous value, which is 0 on a fresh
            // instance and so counts as not expired.
            GetLicense();
            // Values below 1 mean not expired, and any value above 1 means expired regardless of
            // dates.
            if (_licenseResult >= LICENSE_ENABLE_MAX)
            {
                if (LICENSE_ENABLE_MAX == _licenseResult)
                {
                    // With exactly 1, both dates are turned into yyyyMMdd integers, so the time of
                    // day is ignored. A file written the day before installation counts as
                    // expired, and one written on the installation day does not. With no install
                    // date, DateTime.MinValue gives 10101, which no real file date is below, so
                    // nothing expires.
                    if (int.Parse(dt.ToString("yyyyMMdd")) < int.Parse(GetInstallDate().ToString("yyyyMMdd")))
                    {
                        isExpired = true;
                    }
                }
                else
                {
                    // A license result of 2 or more ends up here.
                    isExpired = true;
                }
            }

            return isExpired;
        }


        /// <summary>
        /// The result is stored in the _licenseResult field instead of being returned, so
        /// GetLicense must run before IsLicenseExpired reads that field.
        /// </summary>
        private void GetLicense()
        {
            Logging.DebugBegan();
            try
            {
                License license = new License();
                int result;
                // Only the return value of GetLicenseInformation is kept; the out value is
                // discarded.
                _licenseResult = license.GetLicenseInformation(LICENSE_OPTION_MODE, out result);
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// The result is used only as the lower bound in IsLicenseExpired; DateTime.MinValue
        /// effectively turns the date rule off.
        /// </summary>
        private DateTime GetInstallDate()
        {
            Logging.DebugBegan();

            string strInstallDate = Common.GetSystemSettings("InstallDate");
            // An empty InstallDate setting gives DateTime.MinValue.
            if (strInstallDate.Equals(string.Empty))
            {
                return DateTime.MinValue;
            }

            DateTime dtInstallDate = DateTime.MinValue;
            // When the text cannot be parsed, TryParse leaves DateTime.MinValue, the same result
            // as an empty setting.
            DateTime.TryParse(strInstallDate, out dtInstallDate);
            return dtInstallDate;
        }


        /// <summary>
        /// スケジュール設定一覧のデータ置き場を取得します
        /// </summary>
        /// <param name="dsSetting">スケジュール一覧のデータ置き場</param>
        /// <returns>取得の成功/失敗</returns>
        public bool GetSettingList(DataSet dsSetting)
        {
            Logging.DebugBegan();

            bool isOk = false;
            // This convenience overload reads without validating rows and without the schema
            // check.
            isOk = GetSettingList(dsSetting, false, false);

            return isOk;
        }

        /// <summary>
        /// スケジュール設定一覧のデータ置き場を取得します
        /// </summary>
        /// <param name="dsSetting">スケジュール一覧のデータ置き場</param>
        /// <param name="bIsValidate">入力チェックフラグ</param>
        /// <param name="isSchemaCheck">スキーマチェックフラグ</param>
        /// <returns>取得の成功/失敗</returns>
        public bool GetSettingList(DataSet dsSetting, bool bIsValidate, bool isSchemaCheck)
        {
            Logging.DebugBegan();

            ErrorList wk = this.createErrorList();
            string targetCode = string.Empty;
            string target = string.Empty;
            string reason = string.Empty;

            // errorList is cleared at the start, so after the call it holds only this read's
            // problems. If the schema or validation pass runs, those replace it instead.
            this.errorList.Clear();

            Privano.Neo.Schedule.Da.Setting setting = new Privano.Neo.Schedule.Da.Setting();
            // A missing file counts as an empty list and returns true, leaving dsSetting as the
            // caller created it.
            if (!File.Exists(setting.Location))
            {
                return true;
            }

            // CheckXml replaces errorList with the schema errors. A schema failure returns false
            // before the file is read.
            if (isSchemaCheck)
            {
                // XMLファイルのIF定義チェック
                if (!this.CheckXml())
                {
                    return false;
                }
            }

            bool result;
            try
            {
                // Errors that Read returns for single elements are each wrapped as a read error,
                // with the element name as target, but the method still goes on and returns true.
                wk = setting.Read(dsSetting);
                foreach (ErrorInfo info in wk)
                {
                    targetCode = MessageCode.MSG_10204053;
                    target = info.ElementNames[0];
                    reason = getErrorMessages(targetCode, new string[] { info.ErrorMessage });

                    this.errorList.Add(new ErrorInfo(string.Empty, reason, targetCode, string.Empty, string.Empty, new string[] { target }));
                    BusinessLogics.PutError(targetCode, new string[] { reason });
                }
            }
            catch (Exception e)
            {
                // Only an exception thrown by Read makes the read fail; it gets target "Read" and
                // returns false.
                targetCode = MessageCode.MSG_10204053;  //ファイル読込処理エラー
                target = "Read";
                reason = getErrorMessages(targetCode, new string[] { e.Message });
                this.errorList.Add(new ErrorInfo(string.Empty, reason, targetCode, string.Empty, string.Empty, new string[] { target }));
                BusinessLogics.PutError(targetCode, new string[] { e.Message });
                result = false;
                return result;
            }

            // The validation pass runs in list mode, which removes every row with an error from
            // dsSetting. It also replaces errorList, dropping any per-element read errors recorded
            // above.
            if (bIsValidate)
            {
                wk = CheckValidation(dsSetting, false);
                if (0 < wk.Count)
                {
                    IsValidateError = true;
                }
            }

            // The result is true even when validation found errors; callers see those through
            // IsValidateError and errorList.
            return true;
        }

        /// <summary>
        /// 指定されたスケジュールを取得します
        /// </summary>
        /// <param name="dsSetting">取得したスケジュールの置き場</param>
        /// <param name="protocol">プロトコル</param>
        /// <param name="user">ユーザ</param>
        /// <param name="file">ファイル</param>
        /// <param name="flow">フロー</param>
        /// <param name="schedule">スケジュール</param>
        /// <returns>取得の成功/失敗</returns>
        public bool GetSettingList(DataSet dsSetting, string protocol, string user, string file, string flow, string schedule)
        {
            bool isOk = false;
            // All rows are read into a separate DataSet, so the caller's dsSetting receives only
            // the matching rows.
            DataSet dsAllSetting = InitialSetting();
            isOk = GetSettingList(dsAllSetting, false, false);
            if (isOk)
            {
                // where条件文字列
                DataTable table = dsAllSetting.Tables[0];
                string where = "Protocol = '{0}' AND Flow = '{1}' AND User = '{2}' AND File = '{3}' AND Schedule = '{4}'";
                // The five values fill the placeholders in order. For example, protocol "POP3",
                // flow "F1", user "u", file "" and schedule "S1" select rows matching all five.
                string whereCond = Utility.QualifyWhereCondition(where, new string[] { protocol, flow, user, file, schedule });
                DataRow[] dr = table.Select(whereCond);
                // When nothing matches, isOk stays true from the read, so callers must check the
                // row count themselves, as Edit does.
                if (dr.Length > 0)
                {
                    dsSetting.Merge(dr);
                    isOk = true;
                }
            }
            // After Merge, dsSetting holds its own rows, so disposing the full-list DataSet does
            // not affect them.
            dsAllSetting.Dispose();

            return isOk;
        }
#endregion

        /// <summary>
        /// スケジュール設定一覧に登録されているスケジュールの一覧を取得します
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="flow">フロー名称</param>
        /// <param name="user">ユーザ名称</param>
        /// <param name="file">ファイル</param>
        /// <returns>スケジュール設定名称</returns>
        public ArrayList GetScheduleNames(string protocol, string flow, string user, string file)
        {
            Logging.DebugBegan();
            ArrayList values = new ArrayList();
            DataSet schedule = new DataSet();
            try
            {
                schedule = InitialSetting();
                this.GetSettingList(schedule, false, false);
                DataTable src = schedule.Tables[0];
                string filter = string.Empty;
                // With no flow, schedules are matched by protocol, user and file; with a flow,
                // only protocol and flow are used, whatever the user and file.
                if (string.IsNullOrEmpty(flow))
                {
                    filter = "Protocol = '{0}' AND User = '{1}' AND File = '{2}'";
                    filter = Utility.QualifyWhereCondition(filter, new string[] { protocol, user, file });
                }
                else
                {
                    filter = "Protocol = '{0}' AND Flow = '{1}'";
                    filter = Utility.QualifyWhereCondition(filter, new string[] { protocol, flow });
                }
                // On a missing file, the table is empty and the result is an empty list.
                DataRow[] rows = src.Select(filter);
                foreach (DataRow row in rows)
                {
                    values.Add(row["Schedule"]);
                }
            }
            catch (Exception exc)
            {
                // Any exception is only logged, so the caller gets the names collected before the
                // failure, possibly none.
                Logging.DebugException(exc);
            }
            finally
            {
                schedule.Dispose();
            }
            return values;
        }

        #region スケジュール設定のデータ置き場

        /// <summary>
        /// 指定されたスケジュール一覧を更新します
        /// </summary>
        /// <param name="dsSetting">更新対象のスケジュール一覧</param>
        /// <returns>更新の成功/失敗</returns>
        public bool SetSettingList(DataSet dsSetting)
        {
            Logging.DebugBegan();

            bool result = false;
            try
            {
                // The whole DataSet is written, so the caller must pass the complete list and not
                // only the changed rows.
                Privano.Neo.Schedule.Da.Setting setting = new Privano.Neo.Schedule.Da.Setting();

                // ファイル書込処理
                setting.Write(dsSetting);
                result = true;
            }
            catch (Exception ex)
            {
                // Every exception is rethrown to the caller, so this method never returns false.
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// スケジュール設定一覧のデータ置き場の初期化を行います
        /// </summary>
        /// <returns>スケジュール設定一覧のデータ置き場</returns>
        public DataSet InitialSetting()
        {
            // Every list in this class starts from this empty DataSet, so loaded, filtered and
            // merged data all share one table layout.
            Privano.Neo.Schedule.Da.Setting setting = new Privano.Neo.Schedule.Da.Setting();
            return setting.CreateSetting();
        }
        #endregion

        #region XMLスキーマ検証を行います

        /// <summary>
        /// XMLスキーマ検証を行います
        /// </summary>
        /// <returns>true:エラー無し false:スキーマ検証でエラーあり</returns>
        public bool CheckXml()
        {
            Logging.DebugBegan();

            // errorList is replaced by a new list before the check, and checkEverySchemaError
            // fills it while the file is read.
            bool returnValue = true;

            //ErrorList配列オブジェクトの変数に、オブジェクトを渡す
            this.errorList = this.createErrorList();

            //XMLスキーマチェック
            this.checkXmlSchema();

            // Only errors raised through the validation event make this false; problems swallowed
            // inside checkXmlSchema leave it true.
            if (this.errorList != null && 0 < this.errorList.Count)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// スキーマチェックを行います
        /// </summary>
        /// <returns>ErrorList</returns>
        public ErrorList CheckSchema()
        {
            Logging.DebugBegan();

            // The result is the errorList that CheckXml has just replaced.
            CheckXml();

            return errorList;
        }

        #endregion

        #region 入力チェックを行います

        /// <summary>
        /// 入力チェックを行います
        /// </summary>
        /// <param name="dsSetting">入力チェック対象のスケジュール設定</param>
        /// <param name="bIsEntryCheck">編集画面からの入力チェックの場合はtrue</param>
        /// <returns>ErrorList</returns>
        public ErrorList CheckValidation(DataSet dsSetting, bool bIsEntryCheck)
        {
            Logging.DebugBegan();

            // The returned list is a separate copy. After the call, this.errorList holds the same
            // errors.
            ErrorList result = new ErrorList();

            //ErrorList配列オブジェクトの変数に、オブジェクトを渡す
            this.errorList = this.createErrorList();

            AfpDa afpDa = new AfpDa();

            // The flow index is an XML document whose Settings/Setting elements have Name and User
            // children; the user and flow existence checks query it.
            XDocument flowindex = afpDa.CheckIndex();

            //ErrorList配列オブジェクトの初期化
            this.errorList.Clear();

            //ここから数値と日付の整合性チェック
            CheckScheduleSetting(dsSetting, flowindex, bIsEntryCheck);

            // CheckScheduleSetting also rewrites dsSetting, so callers see both the error list and
            // a possibly reduced set of rows.
            if (this.errorList != null && 0 < this.errorList.Count)
            {
                result.AddRange(this.errorList);
            }

            return result;
        }

        /// <summary>
        /// 設定チェック
        /// </summary>
        /// <param name="dsSetting"></param>
        /// <param name="flowIndex"></param>
        /// <param name="bIsEntryCheck"></param>
        private void CheckScheduleSetting(DataSet dsSetting, XDocument flowIndex, bool bIsEntryCheck)
        {
            Logging.DebugBegan();

            string targetCode = "";
            string targetName = "";
            string message = "";

            string protocol = "";
            string flow = "";
            string user = "";
            string file = "";

            string schedule = "";

            /* 重複設定チェック用データの取得 */
            DataSet dsWk = InitialSetting();

            // dsWk starts empty and collects rows one at a time. The duplicate check compares each
            // row only with rows already collected, and dsSetting is finally replaced by dsWk.
            try
            {
                DateTime dtBegin;
                DateTime dtEnd;
                string value = string.Empty;
                bool hasError = false;
                /* データ間の整合性チェック */
                BusinessLogics.IsEntryCheck = bIsEntryCheck;

                // This entity object is used only to turn a column name into a control name for
                // ErrorInfo. The User and Flow errors raised inside the protocol and file branches
                // pass the raw column name instead.
                Entities.SettingEntities entityObject = new Entities.SettingEntities();

                // Column positions: 0 Protocol, 1 Flow, 2 User, 3 File, 4 Schedule, 5 and 6 period
                // begin and end, 10 Interval, 11 ExecutionWeek, 12 ExecutionDay, 13 SpecifiedDate,
                // 14 ExecutionTime, 15 ReceiveType, 16 ErrorSettings.
                foreach (DataRow row in dsSetting.Tables[0].Rows)
                {
                    hasError = false;
                    /* 必須チェック */
                    protocol = row[0].ToString();
                    flow = row[1].ToString();
                    user = row[2].ToString();
                    file = row[3].ToString();
                    schedule = row[4].ToString();
                    // The display name is built before a BOX row's flow is cleared below, so
                    // messages for that row still use the original flow.
                    string OBJECT_ID = this.GetFlowName(flow, user, file);

                    if (string.IsNullOrEmpty(protocol))
                    {
                        targetCode = MessageCode.MSG_10204101;
                        targetName = "Protocol";
                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });

                        this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        hasError = true;
                    }
                    else
                    {
                        // プロトコルがNONEの場合、下記チェックは行わない
                        if (!protocol.ToLower().Equals("none"))
                        {
                            // A user is required for every protocol except "none", matched without
                            // regard to case. A user equal to Statements.NoFileOfFlow counts as
                            // missing.
                            if (string.IsNullOrEmpty(user))
                            {
                                targetCode = MessageCode.MSG_10205101;
                                targetName = "User";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { targetName }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                            }
                            else if (user.Equals(Statements.NoFileOfFlow))
                            {
                                targetCode = MessageCode.MSG_10205101;
                                targetName = "User";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { targetName }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                            }
                        }
                    }

                    // BOX rows never keep a flow. The flow is cleared in the row itself, so the
                    // cleared value is what dsWk and the saved file receive.
                    if (file.ToUpper().Equals("BOX"))
                    {
                        // box の場合は、flow属性は不要
                        if (!string.IsNullOrEmpty(flow))
                        {
                            row[1] = string.Empty;
                            flow = string.Empty;
                        }

                        // For BOX rows a user is optional. If one is given, it must contain no
                        // prohibited characters and must pass Common.IsExistJXUser; it is not
                        // looked up in the flow index.
                        if (!string.IsNullOrEmpty(user))
                        {
                            //禁止文字チェック：ユーザ
                            if (containsProhibitedCharacters(user))
                            {
                                targetCode = MessageCode.MSG_10204112;
                                targetName = "User";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, user });
                                this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { targetName }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                            }
                            else
                            {
                                if (!Common.IsExistJXUser(user))
                                {
                                    //存在チェック：ユーザ
                                    targetCode = MessageCode.MSG_10204153;
                                    targetName = "User";

                                    message = getErrorMessages(targetCode, new string[] { user, schedule });

                                    this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                                    BusinessLogics.PutError(targetCode, new string[] { user, schedule, targetName });
                                    hasError = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // ファイル属性ありの場合
                        if (string.IsNullOrEmpty(flow))
                        {
                            // Non-BOX rows require a flow without prohibited characters. Their
                            // user is then looked up in the flow index, where an empty user or
                            // NoFileOfFlow passes.
                            targetCode = MessageCode.MSG_10204101;
                            targetName = "Flow";
                            message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                            this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { targetName }));
                            BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                            hasError = true;
                        }
                        else
                        {
                            //禁止文字チェック：フロー
                            if (containsProhibitedCharacters(flow))
                            {
                                targetCode = MessageCode.MSG_10204111;
                                targetName = "Flow";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { targetName }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                            }
                        }

                        // IsExistUser accepts an empty user, so a non-BOX row with no user reaches
                        // this point without a second error, unless the protocol check above
                        // already reported it.
                        if (!IsExistUser(flowIndex, user))
                        {
                            //存在チェック：ユーザ
                            targetCode = MessageCode.MSG_10204153;
                            targetName = "User";

                            message = getErrorMessages(targetCode, new string[] { user, schedule });

                            this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                            BusinessLogics.PutError(targetCode, new string[] { user, schedule, targetName });
                            hasError = true;
                        }
                    }

                    // フローとの整合性チェック
                    if (!IsExistFlow(flowIndex, flow))
                    {
                        //存在チェック：フロー
                        targetCode = MessageCode.MSG_10204152;
                        // IsExistFlow accepts an empty flow, so BOX rows and rows already reported
                        // for a missing flow get no extra flow-existence error.
                        targetName = "Flow";

                        message = getErrorMessages(targetCode, new string[] { flow, schedule });

                        this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { flow, schedule });
                        hasError = true;
                    }
                    else
                    {
                        // The pairing test runs only for a flow that exists: a non-BOX flow must
                        // be listed with this row's user, unless the user is NoFileOfFlow.
                        if (!IsCheckValidateFlow(flowIndex, user, file, flow))
                        {
                            targetCode = MessageCode.MSG_10204155;
                            targetName = "Flow";

                            message = getErrorMessages(targetCode, new string[] { flow, schedule, user });

                            this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                            BusinessLogics.PutError(targetCode, new string[] { flow, schedule, user });
                            hasError = true;
                        }
                    }


                    // A schedule name must be present and free of prohibited characters. Only then
                    // is it checked for duplicates.
                    if (string.IsNullOrEmpty(schedule))
                    {
                        targetCode = MessageCode.MSG_10204101;
                        targetName = "Schedule";
                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        hasError = true;
                    }
                    else
                    {
                        //禁止文字チェック：スケジュール
                        if (containsProhibitedCharacters(schedule))
                        {
                            targetCode = MessageCode.MSG_10204114;
                            targetName = "Schedule";
                            message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule });
                            this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                            BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                            hasError = true;
                        }

                        //重複チェック
                        else if (!CheckDuplicateSchedule(dsWk, protocol, flow, user, file, schedule))
                        {
                            // The duplicate check runs against dsWk. In entry mode every earlier
                            // row is there; in list mode only the earlier rows without errors are.
                            targetCode = MessageCode.MSG_10204151;
                            targetName = "Schedule";

                            message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule });

                            this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                            BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                            hasError = true;
                        }
                    }


                    // These casts need both period columns to hold DateTime values. An exception
                    // here ends the loop through the catch below, and dsSetting keeps only the
                    // rows collected so far.
                    dtBegin = (DateTime)row[5];
                    dtEnd = (DateTime)row[6];

                    /* 日付の上・下限チェック */
                    if (dtBegin > dtEnd)
                    {
                        // Only a begin date later than the end date is rejected; equal dates are
                        // allowed.
                        targetCode = MessageCode.MSG_10204154;
                        targetName = "PeriodBegin";

                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, dtBegin.ToString("yyyy/MM/dd"), dtEnd.ToString("yyyy/MM/dd") });

                        this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, dtBegin.ToString("yyyy/MM/dd"), dtEnd.ToString("yyyy/MM/dd") });
                        hasError = true;
                    }

                    // An empty Interval is reported, and the switch below then falls to its
                    // default case, so none of the type-specific columns are checked.
                    value = row[10].ToString();
                    if (string.IsNullOrEmpty(value))
                    {
                        targetCode = MessageCode.MSG_10204101;
                        targetName = "Interval";
                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        this.errorList.Add(new ErrorInfo(string.Empty,
                                                            message,
                                                            targetCode,
                                                            string.Empty,
                                                            string.Empty,
                                                            new string[] {
                                                            getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        hasError = true;
                    }

                    // Only "Weekly", "Monthly" and "Date" have extra columns to check; "Daily" and
                    // any other value pass through the default case unchecked.
                    switch (value)
                    {
                        case "Weekly":
                            // For example, "1,0,0,0,0,0,1" passes the weekly checks, while an
                            // empty value, "0,0,0,0,0,0,0" or "1,2,0,0,0,0,0" each gives an error.
                            value = row[11].ToString();
                            if (string.IsNullOrEmpty(value))
                            {
                                targetCode = MessageCode.MSG_10204101;
                                targetName = "ExecutionWeek";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                this.errorList.Add(new ErrorInfo(string.Empty,
                                                                    message,
                                                                    targetCode,
                                                                    string.Empty,
                                                                    string.Empty,
                                                                    new string[] {
                                                                    getControlName(entityObject, targetName) }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                                break;
                            }
                            else if (WeeklyInitialArray.Equals(value))
                            {
                                // All seven days off is reported as a missing value, with the same
                                // code as an empty column and not as a format error.
                                targetCode = MessageCode.MSG_10204101;
                                targetName = "ExecutionWeek";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                this.errorList.Add(new ErrorInfo(string.Empty,
                                                                    message,
                                                                    targetCode,
                                                                    string.Empty,
                                                                    string.Empty,
                                                                    new string[] {
                                                                    getControlName(entityObject, targetName) }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                                break;
                            }
                            // Each failed weekly check breaks out of the switch, so at most one
                            // ExecutionWeek error is raised per row.
                            if (!IsCheckWeeklyArray(value))
                            {
                                targetCode = MessageCode.MSG_10204119;
                                targetName = "ExecutionWeek";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, value });
                                this.errorList.Add(new ErrorInfo(string.Empty,
                                                                    message,
                                                                    targetCode,
                                                                    string.Empty,
                                                                    string.Empty,
                                                                    new string[] {
                                                                    getControlName(entityObject, targetName) }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, value });
                                hasError = true;
                                break;
                            }
                            break;
                        case "Monthly":
                            // ExecutionDay is a comma list of two-digit days. For example,
                            // "01,15,31" passes, while "1", "00" and "32" fail.
                            value = row[12].ToString();
                            if (string.IsNullOrEmpty(value))
                            {
                                targetCode = MessageCode.MSG_10204101;
                                targetName = "ExecutionDay";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                this.errorList.Add(new ErrorInfo(string.Empty,
                                                                    message,
                                                                    targetCode,
                                                                    string.Empty,
                                                                    string.Empty,
                                                                    new string[] {
                                                                    getControlName(entityObject, targetName) }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                                break;
                            }
                            // Day errors put the offending value itself into the message
                            // arguments, not the column name.
                            if (!IsCheckExecutionDay(value))
                            {
                                targetCode = MessageCode.MSG_10204115;
                                targetName = "ExecutionDay";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, value });
                                this.errorList.Add(new ErrorInfo(string.Empty,
                                                                    message,
                                                                    targetCode,
                                                                    string.Empty,
                                                                    string.Empty,
                                                                    new string[] {
                                                                    getControlName(entityObject, targetName) }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, value });
                                hasError = true;
                                break;
                            }
                            break;
                        case "Date":
                            // Specified dates are first checked for yyyy/MM/dd form and real
                            // calendar dates, and only then for falling inside the row's period.
                            value = row[13].ToString();
                            if (string.IsNullOrEmpty(value))
                            {
                                targetCode = MessageCode.MSG_10204101;
                                targetName = "SpecifiedDate";
                                message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                this.errorList.Add(new ErrorInfo(string.Empty,
                                                                    message,
                                                                    targetCode,
                                                                    string.Empty,
                                                                    string.Empty,
                                                                    new string[] {
                                                                    getControlName(entityObject, targetName) }));
                                BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                                hasError = true;
                            }
                            else
                            {
                                // The period check runs only when every date parses, so one row
                                // gets either a format error or a range error, never both.
                                if (!IsCheckSpecifiedDate(value))
                                {
                                    targetCode = MessageCode.MSG_10204116;
                                    targetName = "SpecifiedDate";
                                    message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, value });
                                    this.errorList.Add(new ErrorInfo(string.Empty,
                                                                        message,
                                                                        targetCode,
                                                                        string.Empty,
                                                                        string.Empty,
                                                                        new string[] {
                                                                        getControlName(entityObject, targetName) }));
                                    BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, value });
                                    hasError = true;
                                }
                                else if (!IsCheckPeriodSpecifiedDate(value, dtBegin, dtEnd))
                                {
                                    targetCode = MessageCode.MSG_10204118;
                                    targetName = "SpecifiedDate";
                                    message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, value });
                                    this.errorList.Add(new ErrorInfo(string.Empty,
                                                                        message,
                                                                        targetCode,
                                                                        string.Empty,
                                                                        string.Empty,
                                                                        new string[] {
                                                                        getControlName(entityObject, targetName) }));
                                    BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, value });
                                    hasError = true;
                                }
                            }
                            break;
                        // Rows with "Daily" or any other interval add no errors in this switch.
                        default:
                            //[曜日]、[日付]以外の場合はチェック項目に存在しないので、チェックは行わない
                            break;
                    }
                    // ExecutionTime is required for every interval type, including "Daily".
                    value = row[14].ToString();
                    if (string.IsNullOrEmpty(value))
                    {
                        targetCode = MessageCode.MSG_10204101;
                        targetName = "ExecutionTime";
                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        this.errorList.Add(new ErrorInfo(string.Empty,
                                                            message,
                                                            targetCode,
                                                            string.Empty,
                                                            string.Empty,
                                                            new string[] {
                                                            getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        hasError = true;
                    }
                    else if (!IsCheckExecutionTime(value))
                    {
                        // The value is a comma list of HH:mm times; see IsCheckExecutionTime for
                        // the limits.
                        targetCode = MessageCode.MSG_10204117;
                        targetName = "ExecutionTime";
                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, value });
                        this.errorList.Add(new ErrorInfo(string.Empty,
                                                            message,
                                                            targetCode,
                                                            string.Empty,
                                                            string.Empty,
                                                            new string[] {
                                                            getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, value });
                        hasError = true;
                    }

                    // ReceiveType is required. For POP3 it must not be "Start", and for IMAP it
                    // must be exactly "Start"; other protocols accept any non-empty value.
                    value = row[15].ToString();
                    if (string.IsNullOrEmpty(value))
                    {
                        // ReceiveType
                        targetCode = MessageCode.MSG_10204101;
                        targetName = "ReceiveType";
                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });

                        this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        hasError = true;
                    }
                    else if (protocol.Equals(Common.Protocol.POP3.ToString()))
                    {
                        // Protocol names are compared with the exact, case-sensitive enum names,
                        // so "pop3" in lower case skips this rule.
                        if (value.Equals("Start"))
                        {
                            targetCode = MessageCode.MSG_10204156;
                            targetName = "ReceiveType";
                            message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, protocol, user, targetName });

                            this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                            BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, protocol, user, targetName });
                            hasError = true;
                        }
                    }
                    else if (protocol.Equals(Common.Protocol.IMAP.ToString()))
                    {
                        if (!value.Equals("Start"))
                        {
                            targetCode = MessageCode.MSG_10204156;
                            targetName = "ReceiveType";
                            message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, protocol, user, targetName });

                            this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                            BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, protocol, user, targetName });
                            hasError = true;
                        }
                    }

                    // ErrorSettings is only required to be non-empty; its content is not checked.
                    value = row[16].ToString();
                    if (string.IsNullOrEmpty(value))
                    {
                        // ErrorSettings
                        targetCode = MessageCode.MSG_10204101;
                        targetName = "ErrorSettings";
                        message = getErrorMessages(targetCode, new string[] { OBJECT_ID, schedule, targetName });

                        this.errorList.Add(new ErrorInfo(string.Empty, message, targetCode, string.Empty, string.Empty, new string[] { getControlName(entityObject, targetName) }));
                        BusinessLogics.PutError(targetCode, new string[] { OBJECT_ID, schedule, targetName });
                        hasError = true;
                    }

                    //編集画面からの入力チェックの場合は、エラーの行も含め、DataSetを作り直す。
                    if (bIsEntryCheck)
                    {
                        // Entry mode keeps every row, with or without errors, so the edited data
                        // survives for the screen or for Save's error return.
                        dsWk.Tables[0].ImportRow(row);
                    }
                    else
                    {
                        //一覧からの入力チェックの場合は、入力チェックOKのデータでDataSetを作り直す。
                        if (!hasError)
                        {
                            // List mode keeps only rows that passed every check, so rows with
                            // errors disappear from dsSetting and are not used in later duplicate
                            // checks.
                            dsWk.Tables[0].ImportRow(row);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // This error carries no element name. It covers any exception inside the loop,
                // such as an unexpected column value.
                targetCode = MessageCode.MSG_10204053; //スケジュール設定一覧ファイルの読込処理エラー
                string msg = getErrorMessages(targetCode, new string[] { e.Message });
                this.errorList.Add(new ErrorInfo(string.Empty, msg, targetCode, string.Empty, string.Empty, new string[] { })); // エラー内容を伝えるため
                BusinessLogics.PutError(targetCode, new string[] { e.Message });
            }
            // This replacement runs even after an exception, so dsSetting always ends up holding
            // exactly the rows collected in dsWk.
            dsSetting.Clear();
            dsSetting.Merge(dsWk);
        }

        /// <summary>
        /// 曜日の入力チェックを実行します
        /// </summary>
        /// <param name="checkData">入力チェック対象値</param>
        /// <returns>チェック結果</returns>
        /// <remarks>
        /// 配列の個数が７個でない場合、0/1以外の値がある場合、または曜日の指定が一つもない場合は、エラーとする
        /// </remarks>
        private bool IsCheckWeeklyArray(string checkData)
        {
            // A value of exactly seven comma-separated fields, each a single 0 or 1 with at least
            // one 1, is accepted.
            bool result = false;
            try
            {
                // 曜日数のチェック
                string[] values = checkData.Split(',');
                // Spacing is not trimmed, so "1, 0,0,0,0,0,0" fails at the regex below because of
                // the field " 0".
                if (values.Length != ARRAY_COUNT_WEEKLY)
                {
                    return false;
                }

                // 値のチェック
                // チェック条件を作成する
                Regex reg = new Regex("^[0-1]{1}$");
                bool isError = false;
                bool isOk = false; //曜日の指定が一つ以上なら、正常

                for (int index = 0; index < values.Length; index++)
                {
                    // 入力チェック
                    if (!reg.IsMatch(values[index]))
                    {
                        isError = true;
                        break;
                    }
                    // The loop stops at the first bad field; isOk records whether any day is
                    // turned on.
                    if (values[index].Equals("1"))
                    {
                        isOk = true;
                    }
                }

                if (isError)
                {
                    result = false;
                }
                else
                {
                    // A valid array with every field 0 gives false here. CheckScheduleSetting
                    // catches that case earlier through WeeklyInitialArray.
                    if (isOk)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 日付の入力チェックを実行します
        /// </summary>
        /// <param name="checkData">入力チェック対象値</param>
        /// <returns>チェック結果</returns>
        private bool IsCheckExecutionDay(string checkData)
        {
            // Up to LIST_COUNT_MAX (24) days are accepted, each exactly two digits and between
            // DATE_MIN and DATE_MAX.
            bool result = false;
            try
            {
                // 件数のチェック
                string[] values = checkData.Split(',');
                // Twenty-five entries fail here before any value is examined.
                if (values.Length > LIST_COUNT_MAX)
                {
                    return false;
                }

                // 値のチェック
                // チェック条件を作成する
                Regex reg = new Regex("^[0-3]{1}[0-9]{1}$");
                // The regex allows 00 to 39. The numeric bounds then reject 00 and 32 to 39, so
                // "05" passes as 5 and "39" fails.
                bool isOk = true;
                int nowValue = -1;

                for (int index = 0; index < values.Length; index++)
                {
                    if (!reg.IsMatch(values[index]))
                    {
                        //入力チェック
                        isOk = false;
                        break;
                    }

                    if (!int.TryParse(values[index], out nowValue))
                    {
                        //入力チェック
                        isOk = false;
                        break;
                    }

                    // No check is made against a month's length, so "31" is accepted even though
                    // some months are shorter.
                    if (DATE_MIN > nowValue)
                    {
                        //値の下限
                        isOk = false;
                        break;
                    }

                    if (DATE_MAX < nowValue)
                    {
                        //値の上限
                        isOk = false;
                        break;
                    }
                }

                result = isOk;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 指定日付の入力チェックを実行します
        /// </summary>
        /// <param name="checkData">入力チェック対象値</param>
        /// <returns>チェック結果</returns>
        private bool IsCheckSpecifiedDate(string checkData)
        {
            // Up to 24 dates are accepted, each in four-digit-year, two-digit-month, two-digit-day
            // form separated by slashes.
            bool result = false;
            try
            {
                // 件数のチェック
                string[] values = checkData.Split(',');
                // Twenty-five entries fail here before any date is examined.
                if (values.Length > LIST_COUNT_MAX)
                {
                    return false;
                }

                // 値のチェック
                // チェック条件を作成する
                Regex reg = new Regex("^[0-9]{4}/[0-1]{1}[0-9]{1}/[0-3]{1}[0-9]{1}$");
                // The regex checks only the shape, accepting months up to 19 and days up to 39.
                bool isOk = true;
                DateTime wk;
                for (int index = 0; index < values.Length; index++)
                {
                    if (!reg.IsMatch(values[index]))
                    {
                        //入力チェック
                        isOk = false;
                        break;
                    }
                    // DateTime.TryParse then rejects impossible values, such as a month of 13 or
                    // day 30 in February, using the current culture.
                    if (!DateTime.TryParse(values[index], out wk))
                    {
                        //入力チェック
                        isOk = false;
                        break;
                    }
                }

                result = isOk;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 指定日付の入力チェックを実行します
        /// </summary>
        /// <param name="checkData">入力チェック対象値</param>
        /// <param name="dtBegin">期間開始</param>
        /// <param name="dtEnd">期間終了</param>
        /// <returns>チェック結果</returns>
        private bool IsCheckPeriodSpecifiedDate(string checkData, DateTime dtBegin, DateTime dtEnd)
        {
            // Each date must fall within the row's period, inclusive at both ends; a date that
            // does not parse also fails.
            bool result = false;
            try
            {
                string[] values = checkData.Split(',');

                // 値のチェック
                bool isOk = true;
                DateTime value;
                for (int index = 0; index < values.Length; index++)
                {
                    if (!DateTime.TryParse(values[index], out value))
                    {
                        isOk = false;
                        break;
                    }
                    // Both parsed dates and the period bounds include a time part, so a date equal
                    // to a midnight period begin passes.
                    if (dtBegin > value)
                    {
                        //期間外のため、入力チェックエラー
                        isOk = false;
                        break;
                    }
                    if (dtEnd < value)
                    {
                        //期間外のため、入力チェックエラー
                        isOk = false;
                        break;
                    }
                }

                result = isOk;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 実行時刻の入力チェックを実行します
        /// </summary>
        /// <param name="checkData">入力チェック対象値</param>
        /// <returns>チェック結果</returns>
        private bool IsCheckExecutionTime(string checkData)
        {
            // Up to 24 times are accepted, each two-digit hour, a colon, and two-digit minutes.
            bool result = false;
            try
            {
                // 件数のチェック
                string[] values = checkData.Split(',');
                if (values.Length > LIST_COUNT_MAX)
                {
                    return false;
                }

                // 値のチェック
                // チェック条件を作成する
                Regex reg = new Regex("^[0-2]{1}[0-9]{1}:[0-5]{1}[0-9]{1}$");
                // The regex allows hours 00 to 29 and minutes 00 to 59. TryParse then rejects
                // impossible hours, so "23:30" passes and "24:00" fails.
                bool isOk = true;
                DateTime wk;
                for (int index = 0; index < values.Length; index++)
                {
                    if (!reg.IsMatch(values[index]))
                    {
                        //入力チェック結果エラー
                        isOk = false;
                        break;
                    }
                    // Parsing the already shaped text serves only to reject out-of-range hours;
                    // the parsed value is not used.
                    if (!DateTime.TryParse(values[index], out wk))
                    {
                        //入力チェック結果エラー
                        isOk = false;
                        break;
                    }
                }

                result = isOk;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ユーザ取得
        /// </summary>
        /// <param name="flowIndex"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        private bool IsExistUser(XDocument flowIndex, string user)
        {
            // An empty user is treated as existing, so a missing user is reported only by the
            // separate required-field checks.
            bool result = false;
            if (string.IsNullOrEmpty(user))
            {
                result = true;
            }
            else
            {
                // The NoFileOfFlow placeholder also passes without a lookup.
                if (Statements.NoFileOfFlow.Equals(user))
                {
                    result = true;
                }
                else
                {
                    // The match is exact and case-sensitive against the User child of each Setting
                    // element in the flow index.
                    var tmp = flowIndex.Element("Settings").Elements("Setting").Where(c => c.Element("User").Value.Equals(user));
                    if (tmp.Count() > 0)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// フロー取得
        /// </summary>
        /// <param name="flowIndex"></param>
        /// <param name="flow"></param>
        /// <returns></returns>
        private bool IsExistFlow(XDocument flowIndex, string flow)
        {
            // An empty flow counts as existing; the missing-flow error is raised elsewhere.
            bool result = false;
            if (string.IsNullOrEmpty(flow))
            {
                result = true;
            }
            else
            {
                // Like the user lookup, this is an exact, case-sensitive match on the Name child.
                var tmp = flowIndex.Element("Settings").Elements("Setting").Where(c => c.Element("Name").Value.Equals(flow));
                if (tmp.Count() > 0)
                {
                    result = true;
                }
            }

            return result;
        }


        /// <summary>
        /// フロー取得
        /// </summary>
        /// <param name="flowIndex"></param>
        /// <param name="user"></param>
        /// <param name="file"></param>
        /// <param name="flow"></param>
        /// <returns></returns>
        private bool IsCheckValidateFlow(XDocument flowIndex, string user, string file, string flow)
        {
            // Rows without a flow and BOX rows always pass, because BOX rows have their flow
            // cleared and need no pairing.
            bool result = false;

            if (string.IsNullOrEmpty(flow))
            {
                result = true;
            }
            else if (file.ToUpper().Equals("BOX"))
            {
                // The BOX test ignores case, matching the test in CheckScheduleSetting.
                result = true;
            }
            else if (Statements.NoFileOfFlow.Equals(user))
            {
                // With the NoFileOfFlow placeholder as user, the flow only has to exist, with any
                // user.
                var tmp = flowIndex.Element("Settings").Elements("Setting").Where(c => c.Element("Name").Value.Equals(flow));
                if (tmp.Count() > 0)
                {
                    result = true;
                }
            }
            else
            {
                // Otherwise one Setting element must have both this flow as Name and this user as
                // User.
                var tmp = flowIndex.Element("Settings").Elements("Setting").Where(c => c.Element("Name").Value.Equals(flow) && c.Element("User").Value.Equals(user));
                if (tmp.Count() > 0)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// スケジュールの重複チェックを実行します
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckDuplicateSchedule(DataSet dsCheck, string protocol, string Flow, string User, string File, string schedule)
        {
            // The result is true when the combination is unused and false when dsCheck already
            // holds it.
            bool result = true;

            // Turning CaseSensitive off makes Select match the five key columns without regard to
            // case. The flag is set back to true afterwards, whatever it was before the call.
            dsCheck.CaseSensitive = false;
            DataTable table = dsCheck.Tables[0];
            // where条件文字列
            string where = "Protocol = '{0}' And Flow = '{1}' And User = '{2}' And File = '{3}' And Schedule = '{4}'";
            string whereCond = Utility.QualifyWhereCondition(where, new string[] { protocol, Flow, User, File, schedule });
            // Select matches all five columns, so a clash needs the same protocol and file as well
            // as the same flow, user and schedule.
            DataRow[] dr = table.Select(whereCond);
            if (dr.Length > 0)
            {
                //フロー・ユーザ・スケジュールを大文字小文字を区別せずに比較する
                string hitFlow = string.Empty;
                string hitUser = string.Empty;
                string hitSchedule = string.Empty;
                foreach (DataRow row in dr)
                {
                    hitFlow = row[1].ToString().ToUpper();
                    hitUser = row[2].ToString().ToUpper();
                    hitSchedule = row[4].ToString().ToUpper();

                    // Flow, user and schedule are compared again in upper case, so "Daily1" for
                    // user "ABC" clashes with "daily1" for "abc".
                    if (Flow.ToUpper().Equals(hitFlow)
                        && User.ToUpper().Equals(hitUser)
                        && schedule.ToUpper().Equals(hitSchedule))
                    {
                        result = false;
                        break;
                    }
                }
            }
            // After this line dsCheck is case-sensitive again, so later lookups on the same
            // DataSet compare case exactly.
            dsCheck.CaseSensitive = true;

            return result;
        }
        #endregion

        #region XMLスキーマに関するイベントアクション

        /// <summary>
        /// カレントディレクトリの監視設定情報ファイルの読み込み時に定義エラー発生時は
        /// エラー情報を格納した配列を作成します。
        /// </summary>
        private void checkXmlSchema()
        {
            Logging.DebugBegan();

            string exePath = string.Empty;
            XmlSchemaSet sc = new XmlSchemaSet();
            // The XSD comes from a resource named "SettingXsdPath", loaded through the data-access
            // Utility class; both streams are closed when the block ends.
            using (Stream streamSchema = Privano.Neo.Schedule.Da.Utility.GetResourceStream("SettingXsdPath"))
            {
                using (XmlReader objXReader = XmlReader.Create(streamSchema))
                {
                    try
                    {
                        //スキーマ情報の追加
                        sc.Add(null, objXReader);
                        //XmlReaderを作成
                        XmlReaderSettings objSettings = new XmlReaderSettings();
                        objSettings.ValidationType = ValidationType.Schema;
                        objSettings.Schemas = sc;
                        objSettings.ValidationEventHandler += checkEverySchemaError;

                        Assembly objCurrentAssm = Assembly.GetExecutingAssembly();
                        // The file checked here lies under the executing assembly's directory, not
                        // under the root that GetLastUpdated uses.
                        exePath = Path.GetDirectoryName(objCurrentAssm.Location) + "\\" + Privano.Neo.Schedule.Da.Utility.SETTING_PATH_SCHEDULE;
                        exePath = exePath + "\\" + Privano.Neo.Schedule.Da.Utility.FILENAME_SCHEDULE_SETTING;

                        // Reading to the end with an empty loop is what drives validation. Each
                        // schema problem arrives through checkEverySchemaError, which fills
                        // errorList.
                        using (XmlReader objReader = XmlReader.Create(exePath, objSettings))
                        {
                            while (objReader.Read()) ;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// XMLスキーマ検証でエラー情報をログに出力します。
        /// </summary>
        /// <param name="sender">発行箇所</param>
        /// <param name="args">エラーまたは警告に関する情報</param>
        private void checkEverySchemaError(object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            Logging.DebugBegan();

            // Warnings are ignored, so only schema errors make CheckXml return false.
            if (args.Severity == XmlSeverityType.Warning)
            {
                return;
            }
            // 処理結果のErrorListにセットする
            this.errorList.Add(new ErrorInfo(
                "XmlSchema",
                getErrorMessages(MessageCode.MSG_10204053, new string[] { args.Message }),
                MessageCode.MSG_10204053,
                string.Empty,
                string.Empty,
                new string[0]));

            BusinessLogics.PutError(MessageCode.MSG_10204053, new string[] { args.Message });
        }
        #endregion

        /// <summary>
        /// RelationID is a shared member of BusinessLogics, so setting it here also affects every
        /// other business-logic object that reads it.
        /// </summary>
        public void SetRelationID(string relationId) {
            BusinessLogics.RelationID = relationId;
        }

    }
}
