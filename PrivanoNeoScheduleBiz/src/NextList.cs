/*
 * Builds, reads and writes the table of next scheduled runs, one row per schedule setting.
 * MakeNextList gets a setting list and hands it to MakeNextData. For each setting, MakeNextData
 * steps forward from the previous run time with GetScheduleDateTime.SetNextDay, passing over
 * occurrences the change list marks as done or moved, until it reaches a free or cancelled one. It
 * then compares that time with the earliest non-cancel change entry, appends a row and sorts the
 * table. GetNextList reads the stored table through the Da layer. SetNextList and SetNextListForce
 * write it back only while IsActiveSchedule holds.
 */
using System;
using System.Data;
using Privano.Neo.Base.BusinessLogics;
using Privano.Neo.Schedule.Da;
using Privano.Neo.Schedule.Biz.Resources;
using Privano.Neo.Schedule.Biz.Entities;

namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// NextList 画面のメソッドを提供する BusinessLogic(IFTPApi.dllから呼ばれる想定）
	/// 各種Manager (BusinessLogicsモジュール）から呼ばれることもあり得る
    /// </summary>
    public class NextList : BusinessLogics
    {
		/// <summary>
		/// Loads the settings through Watch and builds from them; if GetSettingList answers false,
		/// dsNextList is left untouched and the result is false.
		/// </summary>
		public bool MakeNextList(DataSet dsNextList)
        {
            bool blnRet = false;

            // Settingリスト取得
            Watch objWatch = new Watch();
			// InitialSetting supplies the empty DataSet that GetSettingList then fills.
			DataSet dsSetting = objWatch.InitialSetting();
			if (objWatch.GetSettingList(dsSetting))
			{//設定リストを取得できた場合
				blnRet = MakeNextData(dsNextList, dsSetting);
			}

			return blnRet;
        }

        /// <summary>
		/// 次回実行予定テーブルを作る(次回実行リスト作成)
        /// </summary>
        /// <param name="dsNextList">返却用テーブル</param>
		/// <param name="SettingList">Setting情報取得のDataSet(entity)</param>
        /// <returns>true:正常 false:異常</returns>
        public bool MakeNextList(DataSet dsNextList,DataSet SettingList)
        {
            bool blnRet = false;

				// MakeNextData calls Dispose on SettingList before it returns, so the caller's
				// DataSet is disposed after this call.
				blnRet = MakeNextData(dsNextList, SettingList);

			return blnRet;
        }

        /// <summary>
		/// 次回実行予定リストを作る
        /// </summary>
        /// <param name="dsNextList">NextListテーブル</param>
        /// <param name="dsSetting">SettingListテーブル</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool MakeNextData(DataSet dsNextList, DataSet dsSetting)
        {

            ErrorList errItemListForDB = new ErrorList();
			string ErrorID = string.Empty;
			string strErrorMessage = string.Empty;

			Logging.DebugBegan();

            bool blnRet = false;
			GetScheduleDateTime objGetScheduleDateTime = new GetScheduleDateTime();
            Watch objWatch = new Watch();
            // A change-list row whose ChangeDateTime equals this value is treated as a
            // cancellation of that occurrence.
            DateTime dtimeCancel = DateTime.Parse("1900/01/01 00:00");
			DateTime now = System.DateTime.Now;

            // These locals are declared once and reused for every setting; only the wait and
            // schedule times are reset at the start of each setting.
            DateTime dtimeNextWaitDateTime = new DateTime(); //各間隔の次回待機に入れる時刻   
            DateTime dtimeNextCancelDateTime = new DateTime();  //立ち止まった次回実行時間を入れる
            DateTime dtimeNextDateTime = new DateTime();
			DateTime dtimePrevDateTime = new DateTime();
            DateTime dtimeScheduleDateTime = new DateTime();           
            string strNextStatus = String.Empty;
			string strPrevStatus = String.Empty;
            string strScheduleStatus=String.Empty;

            //設定リスト
			DataSet dsSettingList = dsSetting;
			
			//変更リストテーブル
            DataSet dsChangeList = objWatch.InitialChangeList();
            // If the change list cannot be read, false is returned before any row is added.
            if (!objWatch.GetChangeList(dsChangeList)) 
            {//変更リストテーブルの取得に失敗
                return false;
            }
            DataSet dsChange = dsChangeList;

            // Rows are appended to the first table of dsNextList; rows already in it are kept.
            DataTable dtScheduleList = dsNextList.Tables[0];
            
            //ログ用フローと予定名設定
            string strFlow = String.Empty;
            string strSchedule = String.Empty;
            // Records an exception so the result is false even when the later sort succeeds.
            bool blnFailed = false;

            try
            {
                // One view over the change list is reused throughout; its RowFilter, and later its
                // Sort, are replaced at each step.
                using (DataView dvChange = new DataView(dsChange.Tables[0]))
                {
                    foreach (DataRow drSetting in dsSettingList.Tables[0].Rows)
                    {//設定リストからループ                       
                        strFlow = drSetting["Flow"].ToString();
                        strSchedule = drSetting["Schedule"].ToString();

                        // Keeps the do-while stepping forward until an occurrence is found free or
                        // cancelled.
                        bool blnRetry = true; //ループフラグ

						//初期値セット
                        dtimeNextWaitDateTime = DateTime.Parse(Statements.DefaultDate);
                        // Resetting per setting keeps the previous setting's times out of the
                        // later comparison with the change list.
                        dtimeScheduleDateTime = DateTime.Parse(Statements.DefaultDate);


                        //一つ一つの設定から次回実行時間を出す
						objGetScheduleDateTime.SettingDataLoad(drSetting);

						// Settings whose PeriodEnd date is before today get no row at all; the
						// search and the row insert both sit inside this block.
						if ((DateTime)drSetting["PeriodEnd"] >= System.DateTime.Now.Date)
						{
						
						// 次回実施日時を取得する
						dtimePrevDateTime = (DateTime)drSetting["PrevScheduleDateTime"];

						do
						{
							// Each pass asks for the occurrence after dtimePrevDateTime, so
							// advancing dtimePrevDateTime below moves the search one occurrence
							// on.
							dtimeNextDateTime = objGetScheduleDateTime.SetNextDay(dtimePrevDateTime);

							// MinValue means no next occurrence could be computed. The setting is
							// logged with 30101601, the loop ends, and the later MinValue check
							// adds no row.
							if (dtimeNextDateTime == DateTime.MinValue)
							{
	                        	ErrorID = "30101601";
								//ログファイル書き出し用
								PutError(ErrorID, new string[] { (string)drSetting["Flow"], (string)drSetting["Schedule"], Statements.NotGetScheduleDateTime });
								//次回待機時刻の計算取得が異常で止まる場合にはスルーする
								break;
							}

							dvChange.RowFilter = GetFilter(drSetting,dtimeNextDateTime);
                            
							int intRowCount = dvChange.Count;
                            // No change rows for this candidate means it is free: it becomes the
                            // Wait candidate and the search stops.
                            if (intRowCount == 0)
                            {//該当する変更リストテーブルのデータが存在しない場合
								dtimeNextWaitDateTime = dtimeNextDateTime;
								strNextStatus = "Wait";
								blnRetry = false;
                                
                            }
                            else
                            {//該当する変更リストテーブルのデータが存在する場合

                                // Only the first row in the view decides, since every branch
                                // breaks. For example, if SetNextDay gives T1 and its row has
                                // IsExecute true, the search moves past T1. If the next occurrence
                                // T2 has no rows, T2 becomes Wait. A row at T1 whose
                                // ChangeDateTime is the cancel value instead stops at T1 with
                                // status Cancel.
                                foreach (DataRowView drvChange in dvChange)
                                {//予定が実施済、該当するキャンセルがない確認できた予定は次回予定になりえるので、
									//実施時刻を配列にいれる

                                    drvChange.BeginEdit();

                                    //実施済か
                                    if (true.Equals(drvChange["IsExecute"]))
                                    {//該当予定は実施済みだから、次回は待機時刻を求める
										dtimePrevDateTime = dtimeNextDateTime;
										break;

                                    }
                                    else
                                    {//実施できていない予定は変更リストをチェック
                                        
                                        //キャンセルがあれば
                                        if (drvChange["ChangeDateTime"].Equals(dtimeCancel))
                                        {//キャンセルがあれば 待機予定候補時間に代入
											dtimeNextWaitDateTime = dtimeNextDateTime;
											strNextStatus = "Cancel";											
											blnRetry = false;
											break;
                                        }
                                        else
                                        {//見つかっていない予定には変更リストを確認
											//該当の予定は一つとして判断
											dtimePrevDateTime = dtimeNextDateTime;                                            
											break;

                                        }
                                    }
                                    
                                }

                            }
						}
						while (blnRetry);

                       

                        //次回実行候補が取得できなかった場合はスルー
                        if (dtimeNextDateTime != DateTime.MinValue)
                        {
                            //変更リストのうちキャンセル以外から実施時間があるか
                            dvChange.RowFilter = GetFilterChange(drSetting);
                                                                             
                            //ChangeDateTime 昇順で並べ替え
                            dvChange.Sort = "ChangeDateTime";

                            // The view is now filtered by GetFilterChange and sorted by ascending
                            // ChangeDateTime, so the first row is the earliest change entry.
                            int intRowCount = dvChange.Count;
							if (intRowCount != 0)
							{//ある場合

								//一番近い割り込み予定をdtimeScheduleDateTimeに入れる                                                       
								foreach (DataRowView drvChange in dvChange)
								{
									drvChange.BeginEdit();
									// Only that earliest row is read. Its ChangeDateTime is the
									// competing time, and its ScheduleDateTime is kept as the
									// cancel time. Its status becomes Cancel only when the row
									// says Cancel, and Wait otherwise.
									dtimeScheduleDateTime = DateTime.Parse(drvChange["ChangeDateTime"].ToString());
									if (drvChange["Status"].Equals("Cancel"))
									{
										strScheduleStatus = (string)drvChange["Status"];
									}
									else
									{
										strScheduleStatus = "Wait";
									}
									dtimeNextCancelDateTime = DateTime.Parse(drvChange["ScheduleDateTime"].ToString());

									drvChange.EndEdit();

									//割り込まれる予定確定
									break;

								}

								//設定と割込み予定を比較
								if (dtimeNextWaitDateTime < dtimeScheduleDateTime)
								{//次回実行候補時刻が割り込みリストの時刻より前の場合
									//次回予定候補に設定はあり
									dtimeNextDateTime = dtimeNextWaitDateTime;
									// The setting's own slot wins when it is earlier, for example
									// a 10:00 slot against a 10:30 change entry gives 10:00 with
									// the search status and the default cancel time.
									dtimeNextCancelDateTime = DateTime.Parse(Statements.DefaultDate);
									strPrevStatus = strNextStatus;

								}
								else if (dtimeNextWaitDateTime == dtimeScheduleDateTime)
								{//次回実行候補時刻が割り込みリストの時刻と同じだったら(1分リピートが若干ずれたかで発生)
									//次回予定候補に設定はあり
									dtimeNextDateTime = dtimeNextWaitDateTime;
									dtimeNextCancelDateTime = DateTime.Parse(Statements.DefaultDate);
									strPrevStatus = strNextStatus;

								}
								else
								{//次回実行候補時刻が割り込みリストの時刻より後の場合
									//次回予定候補に割り込みリスト記載
									dtimeNextDateTime = dtimeScheduleDateTime;
									// With an 11:00 slot against a 10:30 change entry, 10:30 is
									// used with the change row's status, and its ScheduleDateTime
									// stays as the cancel time.
									strPrevStatus = strScheduleStatus;

								}
							}
							else
							{
							//ない場合
								//次回予定候補に設定はあり
								dtimeNextDateTime = dtimeNextWaitDateTime;
								// Without non-cancel change entries, the slot from the search is
								// used as it is.
								dtimeNextCancelDateTime = DateTime.Parse(Statements.DefaultDate);
								strPrevStatus = strNextStatus;

							}

							//共通部分　最大値は除外
							if (dtimeNextDateTime < DateTime.Parse(Statements.MaxDate))
							{
								// Times at or beyond MaxDate produce no row. Columns are copied by
								// position: 0–4 come straight from the setting, and 7 and 9–11
								// come from setting columns 10, 8, 9 and 7. Both tables must keep
								// that column order.
								DataRow drSchedule = dtScheduleList.NewRow();
								drSchedule[0] = drSetting[0];
								drSchedule[1] = drSetting[1];
								drSchedule[2] = drSetting[2];
								drSchedule[3] = drSetting[3];
								drSchedule[4] = drSetting[4];
								drSchedule[5] = dtimeNextDateTime;
								drSchedule[6] = strPrevStatus;
								drSchedule[7] = drSetting[10];
								drSchedule[8] = dtimeNextCancelDateTime;
								drSchedule[9] = drSetting[8];
								drSchedule[10] = drSetting[9];
								drSchedule[11] = drSetting[7];
								dtScheduleList.Rows.Add(drSchedule);
							}

                        }

                        }

                        }

                        }
            }
            catch (Exception)
            {
                //エラー処理
                blnFailed = true;
                // An exception abandons the remaining settings, while rows already added stay. The
                // flow and schedule being processed at that moment are what gets logged.
                ErrorID = "30101702";
				strErrorMessage = getErrorMessages(ErrorID, new string[] { Statements.NotGetScheduleDateTime });
				errItemListForDB.Add(new ErrorInfo(string.Empty, strErrorMessage, ErrorID, string.Empty, string.Empty, new string[] { "" }));
				PutError(ErrorID, new string[] { strFlow, strSchedule, Statements.NotGetScheduleDateTime});
            }

            // 【5】データのソート
            blnRet = SortScheduleDateTime(dtScheduleList) && !blnFailed;

			// 設定リスト消去
			dsSetting.Dispose();
            
            // The result is false when building the list threw or when the sort fails.
            return blnRet;
            
        }
		/// <summary>
		/// Bo用　次回実施予定リストの取得
		/// </summary>
		/// <returns>NextListテーブル</returns>
		public override global::Privano.Neo.Base.BusinessLogics.Entities.Entity Edit()
		{
			// Returns an entity wrapping the read table on success, and an empty NextListEntities
			// when the read or display step fails.
			bool blnRet = false;
			DataSet dsNextList;
			dsNextList = InitialNextList();
			blnRet = GetNextList(dsNextList);

			if (blnRet == true)
			{				
				return new NextListEntities(dsNextList);
			}
			else
			{				
				return new NextListEntities();
			}
		}

        /// <summary>
        /// IFTPApi処理用 次回実施予定リストの取得
        /// </summary>
        /// <param name="dsNextList">初期化したNextListテーブル</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetNextList(DataSet dsNextList)
        {
            Logging.DebugBegan();

            bool blnRet = false;


            // If Read throws, only a debug entry is logged and false is returned, without running
            // SetDisplayInformation.
            Privano.Neo.Schedule.Da.NextList objNextList = new Privano.Neo.Schedule.Da.NextList();
            try
            {
				// A failed Read or SetDisplayInformation answers false.
				objNextList.Read(dsNextList);
            }
            catch (Exception exc)
            {
                Logging.DebugException(exc);
                return false;
            }
            //表示情報を書く
            blnRet = SetDisplayInformation(dsNextList);

            return blnRet;
            
        }
		/// <summary>
		/// 単体で使用時に次回実施予定リストをDAから元に戻してもらうときに使う
		/// </summary>
		/// <param name="dsNextList">編集対象用のからNextListテーブル</param>
		/// <param name="protocol">プロトコル</param>
		/// <param name="user">ユーザー</param>
		/// <param name="file">ファイル</param>
		/// <param name="flow">フロー</param>
		/// <param name="schedule">予定名</param>
		/// <param name="scheduleDateTime">次回実行時刻</param>
		/// <returns>true:正常　false:異常</returns>
		public bool GetNextList(DataSet dsNextList, string protocol, string user, string file,string flow, string schedule, DateTime scheduleDateTime)
		{
			bool blnRet = false;
			// The whole stored list is read into a scratch DataSet, and only matching rows are
			// copied to the caller's.
			DataSet dsNext = InitialNextList();



			blnRet = GetNextList(dsNext);
			if (blnRet == true)
			{
				DataTable dt = dsNext.Tables[0];
				string filter = "Protocol = '{0}' AND Flow = '{1}' AND User = '{2}' AND File = '{3}' AND Schedule = '{4}' AND ScheduleDateTime = '{5}'";
				string queryFilter = Utility.QualifyWhereCondition(filter, new string[] { protocol, flow, user, file, schedule, scheduleDateTime.ToString()});
				// The row must match all six values at once: protocol, flow, user, file, schedule
				// and the next run time in its string form.
				DataRow[] dr = dt.Select(queryFilter);
				// This runs only after a successful read. With no matching row, dsNextList ends up
				// empty while the result stays true from the read.
				dsNextList.Clear();
				if (dr.Length > 0)
				{

					// Merge brings the selected rows into dsNextList, which was cleared just
					// above.
					dsNextList.Merge(dr);
					
					blnRet = true;

				}

			}
			dsNext.Dispose();

			return blnRet;

		}

        
		/// <summary>
		/// 強制書込用
		/// </summary>
		/// <param name="dsNextList">NextListテーブル</param>
		/// <returns>true:正常 false:異常</returns>
		/// 次回実行予定の有無チェックはしないので、呼び出し側で行うこと
		public bool SetNextListForce(DataSet dsNextList)
		{
			Logging.DebugBegan();

			bool blnRet = false;


			// When scheduling is inactive nothing is written, and true is returned. When active,
			// the write goes ahead even if a run is Executing.
			bool blnIsActive = IsActiveSchedule();
			if (blnIsActive == true)
			{								
				try
				{
					Privano.Neo.Schedule.Da.NextList objNextList = new Privano.Neo.Schedule.Da.NextList();
					objNextList.Write(dsNextList);
					blnRet = true;
				}
				catch (Exception exc)
				{
					string ErrorID = "30101701";
					// A write exception is logged with 30101701 and the result stays false.
					PutError(ErrorID, new string[] { exc.Message });
				}
			}
			else
			{
				blnRet = true; //ここでは再作成は必要ないので正常で返す
			}

			return blnRet;
		}

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="dsNextList">NextListテーブル</param>
        /// <returns>true:正常 false:異常</returns>
        public bool SetNextList(DataSet dsNextList)
        {
            Logging.DebugBegan();

			bool blnRet = false;


			bool blnIsActive = IsActiveSchedule(); //再作成する場合は、非アクティブならスルー
			if (blnIsActive == true)
			{
				// Before writing, the stored list is read again. If any row in it is Executing,
				// the write is skipped and true is returned.
				DataSet dsRead = InitialNextList();
				GetNextList(dsRead);
				bool blnIsExecuteing = IsExecutingCheck(dsRead);
				if (blnIsExecuteing == false)
				{
					try
					{
						Privano.Neo.Schedule.Da.NextList objNextList = new Privano.Neo.Schedule.Da.NextList();
						objNextList.Write(dsNextList);
						blnRet = true;
					}
					catch (Exception exc)
					{
						string ErrorID = "30101701";
						PutError(ErrorID, new string[] { exc.Message });
					}
				}
				else
				{
					blnRet = true; //ここでは再作成は必要ないので正常で返す
				}
			}
			else
			{
				blnRet = true; //ここでは再作成は必要ないので正常で返す
			}

            return blnRet;
        }
		#region グループ外から呼ばれるリストテーブル設定系 ■■■

		/// <summary>
		/// NextList-カラム初期化
		/// </summary>
		/// <returns>NextListテーブル</returns>
		public DataSet InitialNextList()
		{
			// Supplies the empty NextList schema that callers fill through GetNextList or
			// MakeNextList.
			Privano.Neo.Schedule.Da.NextList objNextLIst = new Privano.Neo.Schedule.Da.NextList();

			return objNextLIst.CreateNextList();
		}

        /// <summary>
        /// 実行中の予定が存在しているか
        /// </summary>
        /// <param name="dsNextList">次回実行予定データテーブル</param>
        /// <returns>true:ありだった false:なしだった</returns>
        public bool IsExecutingCheck(DataSet dsNextList)
        {
            bool blnRet = false;

            // Matches the literal status text "Executing", not the localized Statements.Executing
            // value.
            DataView dv = new DataView(dsNextList.Tables[0])
            {
				RowFilter = string.Format("Status='{0}'", "Executing")
            };

            if (dv.Count != 0)
            {//実行中を見つけた
                blnRet = true;
            }

            return blnRet;
        }

		/// <summary>
		/// 指定実行中の予定が存在しているか
		/// </summary>
		/// <param name="dsNextList">次回実行予定データテーブル</param>
		/// <returns>true:あり false:なし</returns>
		public bool IsExecutingCheck(DataSet dsNextList,string protocol,string user, string file, string flow, string schedule, DateTime scheduleDateTime)
		{
			bool blnRet = false;
			// A run counts as executing when an Executing row has scheduleDateTime either as its
			// ScheduleDateTime (this view) or as its PrevDateTime (the next view). For example, a
			// 09:00 run still marked Executing after the list has moved on to 10:00 is found by
			// PrevDateTime.
			DataView dv = new DataView(dsNextList.Tables[0])
			{
				RowFilter = Utility.QualifyWhereCondition("Protocol='{0}' AND User ='{1}' AND File ='{2}' AND Flow ='{3}' AND Schedule ='{4}' AND ScheduleDateTime='{5}' AND Status='{6}'", new string[]{protocol, user, file, flow, schedule, scheduleDateTime.ToString(), "Executing"})
			};

			if (dv.Count != 0)
			{//実行中が見つかった
				blnRet = true;
			}

			DataView dvnext = new DataView(dsNextList.Tables[0])
			{
				RowFilter = Utility.QualifyWhereCondition("Protocol='{0}' AND User ='{1}' AND File ='{2}' AND Flow ='{3}' AND Schedule ='{4}' AND PrevDateTime='{5}' AND Status='{6}'", new string[]{protocol, user, file, flow, schedule, scheduleDateTime.ToString(), "Executing"})
			};

			if (dvnext.Count != 0)
			{//直前の予定中が見つかった
				blnRet = true;
			}
			
			return blnRet;
		}

		#endregion
	}

}
