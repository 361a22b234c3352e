/*
 * Works out the next date and time a schedule should run, from one schedule-setting row and the
 * previous run time. SettingDataLoad fills the period, interval, day lists and execution times
 * from the row. SetNextDay then clamps the previous run to the log storage period and the period
 * start. It checks whether that day is an execution day and whether a later execution time remains
 * on it, and when the run rolls to a later day it asks GetWeek, GetMonth, GetEndMonth or GetDate
 * for that day. The steps pass results mainly through the fields nextCheck, timeCheck, nextDay and
 * nextTime, so they must run on one instance in SetNextDay's order; dates past the period end
 * become the configured maximum date, and any exception becomes DateTime.MinValue.
 */
namespace Privano.Neo.Schedule.Biz
{
	using System;
	using System.Xml.Serialization;
	using System.Data;
	using System.Data.SqlClient;

	// 共通系
	using Privano.Neo;
	using Privano.Neo.Data;

	// 名前空間
	using Privano.Neo.Schedule.Biz;
   
	//############################################
	/// <summary>
    /// スケジュール日時算出 ビジネスロジック   
    /// </summary>
	//############################################
    public class GetScheduleDateTime:BusinessLogics
	{
		// ======================================
		// データ操作系
		// ======================================

	    #region データ操作系
        /// <summary>
        /// スケジュール日時算出 ビジネスロジック コンストラクタ
        /// </summary>
        /// <returns>なし</returns>
		public GetScheduleDateTime()
        {
        }
        #endregion

		#region 汎用関数

		// ======================================
		// フィールド
		// ======================================
		
		/// <summary>
		/// エラー情報リスト
		/// </summary>
		/// <remarks></remarks>
		ErrorList errorInfoList = new ErrorList();

		/// <summary>
		/// 日付加算チェックフラグ
		/// </summary>
		/// <remarks>
		/// trueの場合、次回スケジュール日を算出する
		/// </remarks>
		public bool nextCheck;

		/// <summary>
		/// 時刻チェックフラグ
		/// </summary>
		/// <remarks>
		/// trueの場合、実行日に該当するため時刻を算出する
		/// </remarks>
		public bool timeCheck;

		/// <summary>
		/// 算出中の次回スケジュール日
		/// </summary>
		private DateTime nextDay;

		/// <summary>
		/// 次回スケジュール時刻
		/// </summary>
		private TimeSpan nextTime;

		/// <summary>
		/// 次回スケジュール日時
		/// </summary>
		public DateTime NextDay;

		/// <summary>
		/// 曜日番号の型
		/// </summary>
		/// <remarks>
		/// 曜日番号のデフォルト値
		/// </remarks>
		enum DayWeek
		{
			/// <summary>
			/// Numbered the same as System.DayOfWeek, which is also the index order of
			/// ExecutionWeek: 0 is Sunday, 6 is Saturday.
			/// </summary>
			Sunday = 0,
			Monday = 1,
			Tuesday = 2,
			Wednesday = 3,
			Thursday = 4,
			Friday = 5,
			Saturday = 6,
		}
		
		/// <summary>
		/// 日付のデフォルト値
		/// </summary>
		/// <remarks>
		/// 初期化
		/// </remarks>
		public DateTime dateDefault = new DateTime();
		
		/// <summary>
		/// 現在の日
		/// </summary>
		/// <remarks>
		/// 初期化
		/// </remarks>
		public DateTime NowDate = DateTime.Now;
		#region プロパティ

		/// <summary>
		/// スケジューリング期間の開始日
		/// </summary>
		/// <value>
		/// DateTime型でスケジューリング期間の開始日をセットする
		/// </value>
		/// <remarks>
		/// スケジューリング期間の開始日
		/// </remarks>
		public DateTime PeriodBegin { get; set; }
		
		/// <summary>
		/// スケジューリング期間の終了日
		/// </summary>
		/// <value>
		/// DateTime型でスケジューリング期間の終了日をセットする
		/// </value>
		/// <remarks>
		/// スケジューリング期間の終了日
		/// </remarks>
		public DateTime PeriodEnd { get; set; }

		/// <summary>
		/// 前回スケジュール日時
		/// </summary>
		/// <value>
		/// DateTime型で前回スケジュール日時をセットする
		/// </value>
		/// <remarks>
		/// 最後にスケジューリングを行った日時
		/// </remarks>
		public DateTime PrevScheduleDateTime { get; set; }

		/// <summary>
		/// 間隔
		/// </summary>
		/// <value>
		/// string型で間隔をセットする
		/// </value>
		/// <remarks>
		/// スケジューリングを行う間隔
		/// </remarks>
		public string Interval { get; set; }
		
		/// <summary>
		/// 曜日
		/// </summary>
		/// <value>
		/// int[]型で曜日をセットする
		/// </value>
		/// <remarks>
		/// 週間ごとにスケジューリングを行う設定とした場合の実行曜日
		/// </remarks>
		public int[] ExecutionWeek { get; set; }
		
		/// <summary>
		/// 日付
		/// </summary>
		/// <value>
		/// int[]型で日付をセットする
		/// </value>
		/// <remarks>
		/// 月間ごとにスケジューリングを行う設定とした場合の実行日
		/// </remarks>
		public int[] ExecutionDay { get; set; }
		
		/// <summary>
		/// 日付指定
		/// </summary>
		/// <value>
		/// DateTime[]型で日付をセットする
		/// </value>
		/// <remarks>
		/// 日付を決めてスケジューリングを行う設定とした場合の実行日
		/// </remarks>
		public DateTime[] SpecifiedDate { get; set; }

		/// <summary>
		/// PS実行時刻
		/// </summary>
		/// <value>
		/// string型でPS実行時刻をセットする
		/// </value>
		/// <remarks>
		/// PSを実行する時刻
		/// </remarks>
		public string[] ExecutionTime { get; set; }
		#endregion
		#region 日スケジュール get PrevScheduleDateTime
		/// <summary>
		/// 日スケジュール get PrevScheduleDateTime
		/// </summary>
		/// <returns>PrevScheduleDateTimeの編集</returns>
		/// <remarks>
		/// 削除機能オフの場合はPrevDateにMinDateをセット
		/// 削除機能オンの場合はPrevDateに世代数が指定した値＋１だけ、現在日を引いた日付をセットする
		/// </remarks>
		public void getBeforeDateTime()
        {
			//GETスケジュール日時
			DateTime dtTmpNow = DateTime.Now;
			// Clamps PrevScheduleDateTime so scheduling never resumes further back than the
			// LogStoragePeriod setting, in days. Example: with a period of 7 and a previous run 10
			// whole days before today, intTime is 3, so the previous run becomes midnight seven
			// days ago. A previous run equal to the resource default date is left untouched.
			DateTime tmpDateNow = dtTmpNow.Date;
			
			//削除設定を取得（削除機能オフの場合は０）
			int getTmpDeleteDate = Common.TryParseInt(Common.GetSystemSettings("LogStoragePeriod"));

			// Midnight of today minus the period; with a setting of 0 this is today's midnight
			// itself.
			DateTime TmpPrevDate = tmpDateNow.AddDays(-getTmpDeleteDate);

			//最終スケジュール実行日時が初期値でなければ
			if (PrevScheduleDateTime != DateTime.Parse(Resources.Statements.DefaultDate))
			{
				//最終スケジュール実行日時と本日との差異を算出
				TimeSpan subTmpPrevDate = DateTime.Now.Date - PrevScheduleDateTime;
				// Whole days elapsed, truncated by the int cast, minus the period. A previous run
				// at 15:00 yesterday gives 0.375 days, truncated to 0, so with a period of 0 it is
				// not clamped.
				int intTime = (int)subTmpPrevDate.TotalDays - getTmpDeleteDate;
				
				//最終スケジュール実行日時が差異を計算した期間を過ぎていたとき
				if (intTime > 0)
				{
					// The time of day is dropped here, so getTime sees the run at midnight and
					// picks the first execution time later than that on the clamped day.
					PrevScheduleDateTime = TmpPrevDate;
				}
			}
		}

		/// <summary>
		/// 継続日 セット
		/// </summary>
		/// <remarks>
		/// 過去の最古の継続日に端末からの最後の通信日を適応させる
		/// もし、期間開始日よりも継続日が古いとき、
		/// 当日分のみの新規作成とするため、
		/// 継続日は期間開始日の１分前とするもしくは
		/// 現在時刻の１分前とする。
		/// </remarks>
		public void getBeforeDateSet()
		{
			//PrevScheduleDateTimeがIF内の日付よりも過去を指している場合
			if (PrevScheduleDateTime < PeriodBegin)
			{
				//期間開始日が現在時刻を過ぎているとき
				if (PeriodBegin < NowDate.Date)
				{
					//PrevScheduleDateTimeには現在時刻をセットする
					PrevScheduleDateTime = NowDate;
				}
				//期間開始日が現在時刻よりも後をのであれば
				else
				{
					//PrevScheduleDateTimeには期間開始日の１分前日をセットする
					PrevScheduleDateTime = PeriodBegin.AddMinutes(-1);
				}
			}
		}
		#endregion
		#region 日スケジュール get PrevScheduleDateTime CHECK

		/// <summary>
		/// 日スケジュール get PrevScheduleDateTime CHECK
		/// </summary>
		/// <returns>cBefDateの編集</returns>
		public void getBeforeDateCheck()
		{
			//GETスケジュール日時
			try
			{
				// Sets timeCheck when the previous run's day is itself an execution day for the
				// interval; an Interval matching no case leaves it false.
				switch (Interval)
				{

					//インターバル「毎日」
					case "Daily":
						//日指定実行チェックにtrueを代入
						timeCheck = true;
						break;
				   
					//インターバル「毎週」
					case "Weekly":
						// DayOfWeek formatted with "d" gives its number, 0 for Sunday, which
						// indexes ExecutionWeek.
						int iDayOfWeek = int.Parse(PrevScheduleDateTime.DayOfWeek.ToString("d"));

						// ExecutionWeek needs seven entries, as SettingDataLoad enforces; only the
						// value 1 marks a run day.
						if (ExecutionWeek[iDayOfWeek] == 1)
						{
							//日指定実行チェックにtrueを代入
							timeCheck = true;
						}
						break;
				   
					//インターバル「毎月」
					case "Monthly":
						//For 0 To 別の曜日
						foreach (int CheckDate in ExecutionDay)
						{		
							//スケジューリング期間指定曜日が本日の曜日と同じになるならば
							if (PrevScheduleDateTime.Day == CheckDate)
							{
								//日指定実行チェックにtrueを代入
								timeCheck = true;
								// Stops at the first matching entry, so duplicate days change
								// nothing.
								break;
							}
						}
						break;
				   
					//インターバル「毎月末」
					case "EndMonth":

						// Number of days in the previous run's month, e.g. 29 for February of a
						// leap year.
						int LastDate = System.DateTime.DaysInMonth(PrevScheduleDateTime.Year, PrevScheduleDateTime.Month);
				   
						if (PrevScheduleDateTime.Day == LastDate)
						{
							//日指定実行チェックにtrueを代入
							timeCheck = true;
						}

						break;
				   
					//インターバル「日付を指定」
					case "Date":

						//スケジューリング期間指定曜日が本日の曜日と同じになるならば
						foreach (DateTime DateDataCheck in SpecifiedDate)
						{
							// Compares against the whole specified DateTime, so an entry only
							// matches if it carries no time of day.
							if (PrevScheduleDateTime.Date == DateDataCheck)
							{
								//日指定実行チェックにtrueを代入
								timeCheck = true;
								break;
							}
						}
						break;
				}
				//取得前日がスケジューリング期間内に日指定実行チェックが実行されていないならば
				if (timeCheck != true)
				{
					//次の日日付を取得
					nextTime = TimeSpan.Parse(ExecutionTime[0]);
				}
				
				// Set on every successful pass; getTime may clear it when a later time remains on
				// the same day. When timeCheck stayed false, nextTime already holds the first
				// execution time, so the run moves to the next matching day at that time.
				nextCheck = true;
			}
			catch (Exception e)
			{
				// Rethrown so that SetNextDay's handler turns the failure, such as a missing day
				// list, into DateTime.MinValue.
				throw e;
			}
		}

		#endregion
		#region 時間 get PrevScheduleDateTime

		/// <summary>
		/// 時間 get PrevScheduleDateTime
		/// </summary>
		/// <returns>cBefTimeの編集</returns>
		public void getTime()
		{
			//GETスケジュール時刻
			TimeSpan PrevDateTime = PrevScheduleDateTime.TimeOfDay;

			// Expects ExecutionTime in ascending order. It takes the first time strictly later
			// than the previous run's time of day on the same date, or wraps to the first time on
			// a later date once the run is at or past the last time. Example with 09:00,18:00: a
			// run at 12:00 gives 18:00 with nextCheck false, and a run at 19:00 gives 09:00 with
			// nextCheck true.
			try
			{
				// At the last index one of the two branches always holds, so nextTime and
				// nextCheck are always set unless a time fails to parse.
				for (int intCheckDateLength = 0; intCheckDateLength < ExecutionTime.Length; intCheckDateLength++)
				{
					//取得前日時刻設定時刻よりも取得前日時刻が前である場合
					if (PrevDateTime < TimeSpan.Parse(ExecutionTime[intCheckDateLength]))
					{
						//次回市得前日時刻に設定時刻を保存
						nextTime = TimeSpan.Parse(ExecutionTime[intCheckDateLength]);
						// The next run stays on the previous run's date.
						nextCheck = false;
						break;
					}
					//取得前日時刻が設定時刻の最終時刻を過ぎている場合
					else if (PrevDateTime >= TimeSpan.Parse(ExecutionTime[ExecutionTime.Length - 1]))
					{
						//次回取得前日時刻に設定時刻の最初の時刻を保存
						nextTime = TimeSpan.Parse(ExecutionTime[0]);
						// Rolls over to the next execution day, which SetNextDay computes by
						// interval.
						nextCheck = true;
						break;
					}
			   }
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion
		#region 日スケジュール get Week

		/// <summary>
		/// 日スケジュール get Week
		/// </summary>
		/// <param name="day">算出開始日</param>
		/// <param name="CheckExecutionWeek">曜日ごとの実行フラグ（1:実行）</param>
		/// <returns>cNxtDateの編集</returns>
		/// <remarks>
		/// 曜日をチェックして次のスケジュール日を求める
		/// </remarks>
		public DateTime GetWeek(DateTime day, int[] CheckExecutionWeek)
		{
			//次回検索される曜日設定
			int[,] ExecutionSetWeek = new int[7, 2] {{0, 0}, {1, 0}, {2, 0}, {3, 0}, {4, 0}, {5, 0}, {6, 0}};

			// Column 0 holds the weekday number and column 1 the run flag copied from
			// CheckExecutionWeek; fewer than seven flags throws IndexOutOfRangeException.
			ExecutionSetWeek[0, 1] = CheckExecutionWeek[0];
			ExecutionSetWeek[1, 1] = CheckExecutionWeek[1];
			ExecutionSetWeek[2, 1] = CheckExecutionWeek[2];
			ExecutionSetWeek[3, 1] = CheckExecutionWeek[3];
			ExecutionSetWeek[4, 1] = CheckExecutionWeek[4];
			ExecutionSetWeek[5, 1] = CheckExecutionWeek[5];
			ExecutionSetWeek[6, 1] = CheckExecutionWeek[6];

			//本日の曜日
			DayOfWeek tmpDayOfWeek = day.DayOfWeek;
			// Number of the start day, 0 for Sunday. The search begins at the following weekday,
			// so the start day's own weekday is only chosen a full week later.
			int iDayOfWeek = int.Parse(tmpDayOfWeek.ToString("d"));
			int iNextDay = iDayOfWeek + 1;
		  
			//For 0 To 7
			int iPlusSert = 0;

			try
			{
				// nextDay is a field shared with the other helpers, so it is reset to MinValue to
				// tell whether this search found a day.
				nextDay = DateTime.MinValue;

				// Visits the seven weekdays after day, wrapping Saturday to Sunday, and stops at
				// the first flagged one. The offset ((6 - start) + target) % 7 + 1 is the number
				// of days to the target weekday, from 1 to 7: from Wednesday (3) to Monday (1) it
				// is (3 + 1) % 7 + 1 = 5, and back to Wednesday it is 7.
				for (int i = 0; i < 7; i++)
				{
					//次回実行曜日設定時間詮索日が日月末を過ぎていたならば
					if (iNextDay == 7)
					{
						//次回実行曜日設定時間詮索日を初期化
						iNextDay = 0;
					}
					//スケジューリング期間指定曜日が本日の曜日と同じチェックをする
					if (ExecutionSetWeek[iNextDay, 1] == 1)
					{
						//本日の曜日と次回のスケジュール実行曜日との差異
						iPlusSert = ((6 - iDayOfWeek) + ExecutionSetWeek[iNextDay, 0]) % 7 + 1;
						//スケジューリングの曜日をセット
						nextDay = day.AddDays(iPlusSert);
						break;
					}
					//曜日チェックフラグが0/1の値でない場合
					else if ((ExecutionSetWeek[iNextDay, 1] < 0) || (ExecutionSetWeek[iNextDay, 1] > 1))
					{
						// A flag other than 0 or 1 ends the search with nextDay still MinValue,
						// which the check below turns into an exception.
						break;
					}
			   
					iNextDay++;
			   
				}

				// Reached when no weekday is flagged or a flag is out of range.
				if (nextDay == DateTime.MinValue)
				{
					throw new Exception("Week's Value is invalid");
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return nextDay;
		}
		#endregion
		#region 日スケジュール get Month

		/// <summary>
		/// 日スケジュール get Month
		/// </summary>
		/// <param name="day">チェック開始日</param>
		/// <param name="ExecutionDay">実行日の一覧</param>
		/// <returns>cNxtDateの編集</returns>
		/// <remarks>
		/// 日付をチェックして次のスケジュール日を求める
		/// </remarks>
		public DateTime GetMonth(DateTime day, int[] ExecutionDay)
		{
			
			// Finds the first ExecutionDay entry later than day's day of month and moves to it in
			// the same month, otherwise wraps to ExecutionDay[0] in a following month; the scan
			// relies on the list being ascending. Example: from January 20 with 5,15 no entry is
			// later, so the last-entry branch gives February 5.
			int iYear = day.Year;
			int iMonth = day.Month;
			int iDay = day.Day;

			// Leap status of day's year, used both for a February start and for a January start
			// whose next month is February of the same year.
			bool LeapYearChk = DateTime.IsLeapYear(iYear);
		
			int AddCnt = 0;
			
			// AddMonths clamps to the last day of the target month, so Year and Month always name
			// the following month.
			DateTime nextMonth = day.AddMonths(1);
			//For 0 To 別の曜日
			try
			{
				// Each branch below breaks once nextDay is set; an entry not later than today
				// falls through to the next entry.
				for(int i = 0; i < ExecutionDay.Length; i++)
				{
					//スケジューリング期間指定曜日が本日の曜日と同じになるならば
					if (iDay < ExecutionDay[i])
					{
						//32以上の指定は次の月の日付が有効かどうか再チェック
						if (ExecutionDay[i] > 30)
						{
							// Entries above 30 go to LastMonthly, which writes nextDay itself and
							// returns false except around February; on false that value is kept.
							if (LastMonthly(day, i) == false)
							{
								break;
							}
						}

						//２月の場合は加算月翌月を確認
						if(iMonth == 2)
						{
							//或は検索日が29以上であるならば検索月を翌月とする			
							if(ExecutionDay[i] > 29)
							{
								//スケジュール日を仮親に代入
								nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
								// A day above 29 cannot occur in February, so the run moves to
								// ExecutionDay[0] of March.
								break;
							}
							
							//うるう年チェック
							if(LeapYearChk == true)
							{
								//指定日 - 本日の差異を求める
								AddCnt = (ExecutionDay[i]) - iDay;
								
								//スケジュール日を仮親に代入
								nextDay = day.AddDays(AddCnt);						
								// In a leap February, day 29 is valid, so the run stays in this
								// month: from February 10 to an entry of 29 adds 19 days.
								break;
							}
							//うるう年ではない
							else
							{
								// In a common February, 29 is impossible too, and the run wraps to
								// ExecutionDay[0] of March.
								if(ExecutionDay[i] > 28)
								{
									//スケジュール日を仮親に代入
									nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
									break;
								}
								else
								{
									//指定日 - 本日の差異を求める
									AddCnt = (ExecutionDay[i]) - iDay;
									
									//スケジュール日を仮親に代入
									nextDay = day.AddDays(AddCnt);
									break;
								}
							}
						}
						//２月以外の日
						else
						{
							//指定日 - 本日の差異を求める
							AddCnt = (ExecutionDay[i]) - iDay;
							
							//スケジュール日を仮親に代入
							nextDay = day.AddDays(AddCnt);
							// Other months add the gap in days, e.g. from the 10th to an entry of
							// 25 adds 15.
							break;
						}
					}
					//キリのいいところで終わってしまった場合
					else if(i == (ExecutionDay.Length - 1) )
					{
						//32以上の指定は次の月の日付が有効かどうか再チェック
						if (ExecutionDay[i] > 30)
						{
							// No entry is later than today, so the run wraps to ExecutionDay[0] of
							// a later month; entries above 30 first go through LastMonthly as
							// above.
							if (LastMonthly(day, i) == false)
							{
								break;
							}
						}

						//次の月が２月の場合
						if(nextMonth.Month == 2)
						{
							//２月は今月では29日以上の日指定
							if(ExecutionDay[0] > 29)
							{
								// When January is followed by February and ExecutionDay[0] cannot
								// fall in it, the month comes from two months ahead while the year
								// stays that of February, giving March of the same year.
								DateTime TmpNextMonth = day.AddMonths(2);
								nextDay = DateTime.Parse(nextMonth.Year.ToString() + "/" + TmpNextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
								break;
							}
							//うるう年
							else if(LeapYearChk == true)
							{
						
								// A leap February accepts days up to 29.
								nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
								break;
							}
							else
							{
								//うるう年以外
								if(ExecutionDay[0] > 28)
								{
									// A common February rejects 29, so March is used the same way.
									DateTime TmpNextMonth = day.AddMonths(2);
									nextDay = DateTime.Parse(nextMonth.Year.ToString() + "/" + TmpNextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
									break;
								}
								else
								{
									nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
									break;
								}
							}
						}
						else
						{
							// Any other following month takes ExecutionDay[0] directly.
							nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return nextDay;
		}
		#endregion
		#region 二月のみ 翌月が30,31日を超えているケースのチェック
		/// <summary>
		/// 二月のみ 翌月が30,31日を超えているケースのチェック
		/// </summary>
		/// <param name="day">算出開始日</param>
		/// <param name="i">加算月日チェック</param>
		/// <returns>cNxtDateの編集</returns>
		/// <remarks>
		/// 日付をチェックして次のスケジュール日を求める
		/// </remarks>
		public Boolean LastMonthly(DateTime day, int i)
		{
			// Handles entries above 30 for GetMonth by writing nextDay directly. It returns true
			// only when the current or next month is February, telling GetMonth to continue with
			// its own February rules, and false once nextDay is final.
			Boolean ExecFlg = false;

			//加コード
			int iCd =0;
			
			//翌月を求める
			DateTime nextMonth = day.AddMonths(1);
			int nextMonthMonth = nextMonth.Month;
			
			//翌月の日数
			int nextMonthDate = DateTime.DaysInMonth(nextMonth.Year,nextMonth.Month);
			//現在月の日数
			int DataMonthDate = DateTime.DaysInMonth(day.Year,day.Month);
			//現在月の年月日
			int iMonth = day.Month;
			// In a 31-day month before the 31st, the entry is reached by adding days, e.g. from
			// the 20th to 31 adds 11. On the 31st, the run moves to ExecutionDay[0] of a later
			// month.
			int iDay = day.Day;
			
			//翌月、当月の月がFebの場合はLastMonthlyの対象としない。
			if (iMonth == 2 || nextMonthMonth == 2) 
			{
				// No nextDay is written on this path.
				ExecFlg = true;
			}
			//当月の日数が30日以上
			else if (DataMonthDate == 31) 
			{
				//当月の日付が31の日でない
				if(iDay < 31)
				{
					//加算月を求める
					iCd = ExecutionDay[i] - iDay;
					//スケジュール日を仮親に代入
					nextDay = day.AddDays(iCd);			
				}
				else
				{
					//翌月の日数が31ならば通常の処理
					if(nextMonthDate == 31)
					{
						// The next month also has 31 days, so the first entry fits.
						nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
					}
					else
					{
						//着日
						if(i == 0)
						{
							// With i at 0 the first entry is itself above 30 and cannot fit the
							// 30-day next month; the month after a 30-day month always has 31
							// days.
							DateTime NextMonth = day.AddMonths(2);
							//翌々月の日付
							nextDay = DateTime.Parse(NextMonth.Year.ToString() +"/"+ NextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());

						}
						else
						{
							//翌月の日付
							nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
						}
					}
				}
				
			}
			else
			{
				//現在月が翌月に滑り出した場合の日付セット処理
				nextDay = DateTime.Parse(nextMonth.Year.ToString() +"/"+ nextMonth.Month.ToString() + "/" + ExecutionDay[0].ToString());
			
			}
			
			// Every non-February path above has written nextDay; in a 30-day month it is
			// ExecutionDay[0] of the next month.
			return ExecFlg;	
		}
		#endregion
		#region 日スケジュール get End Month

		/// <summary>
		/// 日スケジュール get End Month
		/// </summary>
		/// <param name="day">チェック開始日</param>
		/// <returns>次の月末日</returns>
		/// <remarks>
		/// 日付をチェックして次のスケジュール日を求める
		/// </remarks>
		public DateTime GetEndMonth(DateTime day)
		{
			//月末データ
			int MonthEndDay = DateTime.DaysInMonth(day.Year, day.Month);
			// Last day of day's month, built as a year/month/day string and parsed. When day
			// already is that date, the result is the last day of the next month instead: January
			// 31 gives the end of February, January 10 gives January 31.
			DateTime l_MonthEndDate = DateTime.Parse(day.Year.ToString() + "/" + day.Month.ToString() + "/" + MonthEndDay.ToString());


			try
			{
				//スケジューリング期間指定曜日が本日の曜日と同じになるならば
				if (day.Date.Equals(l_MonthEndDate.Date))
				{
					//必要情報の算出
					DateTime NextMonth = day.AddMonths(1);
					// Days in the following month; AddMonths carries the year across December, so
					// December 31 leads to January 31 of the next year.
					int NeyMonthDays = DateTime.DaysInMonth(NextMonth.Year, NextMonth.Month);
					nextDay = DateTime.Parse(NextMonth.Year.ToString() + "/" + NextMonth.Month.ToString() + "/" + NeyMonthDays.ToString());
				}
				//スケジューリング期間指定曜日が本日の曜日と同じではないならば
				else
				{
					nextDay = l_MonthEndDate;
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return nextDay;
		}
		#endregion
		#region 日スケジュール get 日を指定

		/// <summary>
		/// 日スケジュール get 日を指定
		/// </summary>
		/// <returns>cNxtDateの編集</returns>
		/// <remarks>
		/// 日付をチェックして次のスケジュール日を求める
		/// </remarks>
		public DateTime GetDate(DateTime day, DateTime[] SpecifiedDate)
		{
			//For 0 To 別の曜日
			try
			{
				// Runs one step past the end so that the case where no specified date is later
				// than day is handled inside the loop. The first later entry is taken, so the list
				// is expected in ascending order; empty input gives MaxDate at once.
				for (int i = 0; i <= SpecifiedDate.Length; i++)
				{
					//要素がなくなったら＝＞最大日付を登録し終る。
					if (i == SpecifiedDate.Length)
					{
						// MaxDate from the resources is returned when no specified date lies after
						// day.
						nextDay = DateTime.Parse(Resources.Statements.MaxDate);
						break;
					}
					//スケジューリング期間指定曜日が本日の曜日と違う場合
					else if (day.Date < SpecifiedDate[i].Date)
					{
						//i+1
						nextDay = SpecifiedDate[i];

						// Only the date part is compared, and an equal date is skipped so the same
						// day is not picked again.
						break;
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			return nextDay;
		}
		#endregion
		#region 完成された次の日付

		/// <summary>
		/// 完成された次の日付
		/// </summary>
		/// <param name="prevscheduledatetime">継続日</param>
		/// <returns>次の継続日</returns>
		/// <remarks>
		/// インターバルなどで算出した日を返す
		/// </remarks>
		public DateTime SetNextDay(DateTime prevscheduledatetime)
        {
			// Entry point for one calculation: it overwrites PrevScheduleDateTime and the flags,
			// then runs the steps in order, since each reads the fields the previous one wrote.
			DateTime nxtDateTmp = new DateTime();

			//チェック用フラグ
			nextCheck = false;
			// timeCheck is only ever set to true below, so without this reset a previous call's
			// value would carry over.
			timeCheck = false;

			try
			{
				//パラメータのうちの条件一つ格納
				this.PrevScheduleDateTime = prevscheduledatetime;

				//次の継続日（DateTime）getBeforeDateTime
				getBeforeDateTime();

				// 期間開始日と継続日の
				getBeforeDateSet();
				
				//次の継続日（DateTime）getBeforeDateCheck
				getBeforeDateCheck();

				//次の継続日（DateTime）getTime
				if(timeCheck == true)
				{
					// Only an execution day can still have a later run time on the same date;
					// otherwise nextTime already holds the first time and nextCheck is true.
					getTime();
				}
				
				// True means the next run falls on a later date than the previous one.
				if (nextCheck == true)
				{
					nxtDateTmp = new DateTime();
					
					switch(Interval)
					{
						case "Daily":
							// Daily simply moves to the next calendar day.
							nxtDateTmp = PrevScheduleDateTime.Date;
							nxtDateTmp = nxtDateTmp.AddDays(1);
							break;

						//インターバル「毎週」
						case "Weekly":
							// Each helper gets the date only; the time of day comes from nextTime
							// when NextDay is assembled.
							nxtDateTmp = GetWeek(PrevScheduleDateTime.Date, ExecutionWeek);
							break;
					
						//インターバル「毎月」
						case "Monthly":
							nxtDateTmp = GetMonth(PrevScheduleDateTime.Date, ExecutionDay);
							break;

						//インターバル「毎月末」
						case "EndMonth":
					
							//月末データ取得
							nxtDateTmp = GetEndMonth(PrevScheduleDateTime.Date);
							break;

						//インターバル「日付を指定」
						case "Date":
					
							//日付指定の場合
							nxtDateTmp = GetDate(PrevScheduleDateTime.Date, SpecifiedDate);
							break;

						}
					//次回はnextCheckが1の場合、日だけを足し、時刻は足さない。
					//次回スケジュール日をセット
					NextDay = nxtDateTmp.Date + nextTime;
				}
				else
				{
					// Same-date run: a previous run at 12:00 with times 09:00,18:00 yields that
					// date at 18:00.
					NextDay = PrevScheduleDateTime.Date + nextTime;
				}


				//スケジュールが終了日を超えている場合、最大年月日を返す。
				if (NextDay.Date > PeriodEnd.Date)
				{
					// Only dates are compared, so a run on the PeriodEnd day is kept at any time
					// of day.
					NextDay = DateTime.Parse(Resources.Statements.MaxDate);
				}
			}
			catch (Exception)
			{
				// Any failure in the steps, such as a bad time string or an invalid week flag, is
				// reported as DateTime.MinValue instead of an exception.
				NextDay = DateTime.MinValue;
				return NextDay;
			}

			return NextDay;
		}
		#endregion
		#endregion
		#region 設定
		
		/// <summary>
		/// スケジュール設定の読込
		/// </summary>
		/// <param name="sdr">スケジュール設定の行</param>
		/// <remarks>
		/// スケジュール設定の行から期間、間隔、実行日、実行時刻、前回スケジュール日時を取得する。
		/// </remarks>
		public void SettingDataLoad(DataRow sdr)
		{
			//取得用スケジュール設定
			string strExecutionWeek = string.Empty;
			// Fills the properties that SetNextDay reads from one schedule row. Only the day list
			// that the Interval needs is read; Daily and EndMonth need none.
			string[] strExecutionWeekSplit;
			string strExecutionDay = string.Empty;
			string[] strExecutionDaySplit;
			string strSpecifiedDate = string.Empty;
			string[] strSpecifiedDateSplit;
			string strExecutionTime = string.Empty;

			try
			{
				//スケジューリング期間開始日
				this.PeriodBegin = Common.TryParseDateTime(sdr[(int)ScheduleMaster_Item.PeriodBegin].ToString());

				//スケジューリング期間終了日
				this.PeriodEnd = Common.TryParseDateTime(sdr[(int)ScheduleMaster_Item.PeriodEnd].ToString());

				//間隔
				this.Interval = Common.TryParseString(sdr[(int)ScheduleMaster_Item.Interval]);

				// Lists are comma-separated; int.Parse and DateTime.Parse throw on empty or
				// malformed parts, and the exception is passed on to the caller.
				switch(Interval)
				{
						//インターバル「毎週」
						case "Weekly":
						strExecutionWeek = Common.TryParseString(sdr[(int)ScheduleMaster_Item.ExecutionWeek]);
						strExecutionWeekSplit = strExecutionWeek.Split(',');

						//曜日分割が７以外ならエラー
						if (strExecutionWeekSplit.Length != 7)
						{
							// Seven flags are required because GetWeek and getBeforeDateCheck
							// index them by weekday number 0 to 6.
							throw new Exception("Week's Value is invalid");
						}

						this.ExecutionWeek = new int[strExecutionWeekSplit.Length];

						for (int i = 0; i < strExecutionWeekSplit.Length; i++)
						{
							this.ExecutionWeek[i] = int.Parse(strExecutionWeekSplit[i]);
						}

						break;

						//インターバル「毎月」
						case "Monthly":
						strExecutionDay = Common.TryParseString(sdr[(int)ScheduleMaster_Item.ExecutionDay]);
						strExecutionDaySplit = strExecutionDay.Split(',');
					
						this.ExecutionDay = new int[strExecutionDaySplit.Length];

						for (int i = 0; i < strExecutionDaySplit.Length; i++)
						{
							this.ExecutionDay[i] = int.Parse(strExecutionDaySplit[i]);
						}
						
						break;

						//インターバル「日付を指定」
						case "Date":
						strSpecifiedDate = Common.TryParseString(sdr[(int)ScheduleMaster_Item.SpecifiedDate]);
						strSpecifiedDateSplit = strSpecifiedDate.Split(',');
					
						this.SpecifiedDate = new DateTime[strSpecifiedDateSplit.Length];

						for (int i = 0; i < strSpecifiedDateSplit.Length; i++)
						{
							this.SpecifiedDate[i] = DateTime.Parse(strSpecifiedDateSplit[i]);
						}
						break;

				}

				//PS実行時刻設定
				strExecutionTime = Common.TryParseString(sdr[(int)ScheduleMaster_Item.TimeExecuteStart]);
				// Times stay strings and are parsed with TimeSpan.Parse whenever getTime or
				// getBeforeDateCheck reads them; getTime expects them in ascending order.
				this.ExecutionTime = strExecutionTime.Split(',');

				//前回スケジュール日時
				this.PrevScheduleDateTime = Common.TryParseDateTime(sdr[(int)ScheduleMaster_Item.PrevScheduleDateTime].ToString());
			}
			catch (Exception e)
			{
				// Unlike in SetNextDay, errors here reach the caller.
				throw e;
			}
		}
		#endregion
	}
}
