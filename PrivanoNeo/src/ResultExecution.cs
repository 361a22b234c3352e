/*
 * Holds the results of one run in static state: header values such as dates, flow type, names and
 * exit code, plus one list per kind of executed unit. Clear must run before any Add or Get,
 * because it creates the lists and sets the shared sequence counter to 1. The user program,
 * transfer, compress, COM, decompress and merge Add methods take the next number from that counter
 * and record it as the error-time number and unit type. Fault, skip, no-receive and protocol
 * records take no new number; each copies it from the parent record at the same position, so they
 * must be added in their parents' order. Lookups match by flow, index and group ID, or by the
 * latest issued number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Privano.Neo
{
	/// <summary>
	/// 実行結果の処理
	/// </summary>
	public static class ResultExecution
	{
		/// <summary>戦略作成対象</summary>
		private static string _ScheduleDateTime;
		/// <summary>取引処理開始日時</summary>
		private static string _StartDateTime;
		/// <summary>起動種別</summary>
		private static Result.FlowType _Type;
		/// <summary>箱タイプ</summary>
		private static bool _Box;
		/// <summary>システム実行単位名</summary>
		private static string _Name;
		/// <summary>受渡ﾃﾞｰﾀﾌｧｲﾙ名</summary>
		private static string _InputDataFileName;
		/// <summary>関連付けID</summary>
		private static string _RelationID;
		/// <summary>プロセス終了時の戻り値</summary>
		private static int _ExitCode;
		/// <summary>異常時実行番目</summary>
		private static int _ErrorExecutionNumber;
		/// <summary>異常時異常アプリケーション単位名</summary>
		private static Result.UnitType _ErrorApplicationUnitType;
		/// <summary>出力データファイル名</summary>
		private static string _OutputDataFileName;
		/// <summary>取引処理終了日時</summary>
		private static string _EndDateTime;
		/// <summary>アプリケーションフロー</summary>
		private static List<ResultApplicationFlow> _ApplicationFlow;
		/// <summary>ユーザプログラム</summary>
		private static List<ResultUserProgram> _UserProgram;
		/// <summary>ユーザプログラム異常発生</summary>
		private static List<ResultUserProgramFault> _UserProgramFault;
		/// <summary>汎用トランスファー</summary>
		private static List<ResultAny> _AnyTran;
		/// <summary>汎用トランスファー異常発生</summary>
		private static List<ResultAnyFault> _AnyTranFault;
		/// <summary>汎用トランスファー転送抑止</summary>
		private static List<ResultAnySkip> _AnyTranSkip;
		/// <summary>データ圧縮</summary>
		private static List<ResultCompress> _Compress;
		/// <summary>ＣＯＭ通信</summary>
		private static List<ResultCom> _Com;
		/// <summary>ＣＯＭ通信異常発生</summary>
		private static List<ResultComFault> _ComFault;
		/// <summary>ＣＯＭ(受信データ無)</summary>
		private static List<ResultComNoReceiveFile> _ComNoReceiveFile;
		/// <summary>ＣＯＭ通信ﾌﾟﾛﾄｺﾙ</summary>
		private static List<ResultComProtocol> _ComProtocol;
		/// <summary>データ解凍</summary>
		private static List<ResultDeCompress> _DeCompress;
		/// <summary>併合</summary>
		private static List<ResultMerge> _Merge;
		/// <summary>アプリケーションフロー番目</summary>
		private static int _ApplicationFlowIndex;
		/// <summary>ユーザプログラム番目</summary>
		private static int _UserProgramIndex;
		/// <summary>ユーザプログラム異常発生番目</summary>
		private static int _UserProgramFaultIndex;
		/// <summary>汎用トランスファー番目</summary>
		private static int _AnyTranIndex;
		/// <summary>汎用トランスファー異常発生番目</summary>
		private static int _AnyTranFaultIndex;
		/// <summary>汎用トランスファー転送抑止番目</summary>
		private static int _AnyTranSkipIndex;
		/// <summary>データ圧縮番目</summary>
		private static int _CompressIndex;
		/// <summary>ＣＯＭ通信番目</summary>
		private static int _ComIndex;
		/// <summary>ＣＯＭ通信異常発生番目</summary>
		private static int _ComFaultIndex;
		/// <summary>ＣＯＭ(受信データ無)番目</summary>
		private static int _ComNoReceiveFileIndex;
		/// <summary>ＣＯＭ通信ﾌﾟﾛﾄｺﾙ番目</summary>
		private static int _ComProtocolIndex;
		/// <summary>データ解凍番目</summary>
		private static int _DeCompressIndex;
		/// <summary>実行結果番目</summary>
		private static int _ExecutionNumber;

		/// <summary>
		/// 戦略作成対象
		/// </summary>
		public static string ScheduleDateTime 
		{
			// Stays null until Clear sets it to an empty string; the setter stores any value, null
			// included, without checks.
			get { return ResultExecution._ScheduleDateTime; }
			set { ResultExecution._ScheduleDateTime = value; }
		}
		/// <summary>
		/// 取引処理開始日時
		/// </summary>
		public static string StartDateTime
		{
			get { return ResultExecution._StartDateTime; }
			set { ResultExecution._StartDateTime = value; }
		}
		/// <summary>
		/// 起動種別
		/// </summary>
		public static Result.FlowType Type
		{
			// Before Clear runs, this holds the enum's default value; Clear sets Undefine.
			get { return ResultExecution._Type; }
			set { ResultExecution._Type = value; }
		}
		/// <summary>
		/// 箱タイプ
		/// </summary>
		public static bool Box
		{
			get { return ResultExecution._Box; }
			set { ResultExecution._Box = value; }
		}
		/// <summary>
		/// システム実行単位名
		/// </summary>
		public static string Name
		{
			get { return ResultExecution._Name; }
			set { ResultExecution._Name = value; }
		}
		/// <summary>
		/// 受渡ﾃﾞｰﾀﾌｧｲﾙ名
		/// </summary>
		public static string InputDataFileName
		{
			get { return ResultExecution._InputDataFileName; }
			set { ResultExecution._InputDataFileName = value; }
		}
		/// <summary>
		/// 関連付けID
		/// </summary>
		public static string RelationID
		{
			get { return ResultExecution._RelationID; }
			set { ResultExecution._RelationID = value; }
		}
		/// <summary>
		/// プロセス終了時の戻り値
		/// </summary>
		public static int ExitCode 
		{
			// Nothing in this class reads or changes this value except Clear, which resets it to
			// 0.
			get { return ResultExecution._ExitCode; }
			set { ResultExecution._ExitCode = value; }
		}
		/// <summary>
		/// 異常時実行番目
		/// </summary>
		public static int ErrorExecutionNumber 
		{
			// Each numbered Add method overwrites this with the number it has just issued, so it
			// ends up naming the last such unit unless a caller sets it afterwards.
			get { return ResultExecution._ErrorExecutionNumber; }
			set { ResultExecution._ErrorExecutionNumber = value; }
		}
		/// <summary>
		/// 異常時異常アプリケーション単位名
		/// </summary>
		public static Result.UnitType ErrorApplicationUnitType 
		{
			// Set together with ErrorExecutionNumber by the numbered Add methods; AddCom picks
			// Jxc, Zgn or Undefine from the record's protocol.
			get { return ResultExecution._ErrorApplicationUnitType; }
			set { ResultExecution._ErrorApplicationUnitType = value; }
		}
		/// <summary>
		/// 出力データファイル名
		/// </summary>
		public static string OutputDataFileName
		{
			get { return ResultExecution._OutputDataFileName; }
			set { ResultExecution._OutputDataFileName = value; }
		}
		/// <summary>
		/// 取引処理終了日時
		/// </summary>
		public static string EndDateTime
		{
			get { return ResultExecution._EndDateTime; }
			set { ResultExecution._EndDateTime = value; }
		}
		/// <summary>
		/// アプリケーションフロー
		/// </summary>
		public static List<ResultApplicationFlow> ApplicationFlow 
		{
			// Replacing the list through the setter leaves the index fields as they are; later Add
			// calls append to whatever list is assigned here.
			get { return ResultExecution._ApplicationFlow; }
			set { ResultExecution._ApplicationFlow = value; }
		}
		/// <summary>
		/// ユーザプログラム
		/// </summary>
		public static List<ResultUserProgram> UserProgram 
		{
			get { return ResultExecution._UserProgram; }
			set { ResultExecution._UserProgram = value; }
		}
		/// <summary>
		/// ユーザプログラム異常発生
		/// </summary>
		public static List<ResultUserProgramFault> UserProgramFault 
		{
			get { return ResultExecution._UserProgramFault; }
			set { ResultExecution._UserProgramFault = value; }
		}
		/// <summary>
		/// 汎用トランスファー
		/// </summary>
		public static List<ResultAny> AnyTran 
		{
			get { return ResultExecution._AnyTran; }
			set { ResultExecution._AnyTran = value; }
		}
		/// <summary>
		/// 汎用トランスファー異常発生
		/// </summary>
		public static List<ResultAnyFault> AnyTranFault 
		{
			get { return ResultExecution._AnyTranFault; }
			set { ResultExecution._AnyTranFault = value; }
		}
		/// <summary>
		/// 汎用トランスファー転送抑止
		/// </summary>
		public static List<ResultAnySkip> AnyTranSkip 
		{
			get { return ResultExecution._AnyTranSkip; }
			set { ResultExecution._AnyTranSkip = value; }
		}
		/// <summary>
		/// データ圧縮
		/// </summary>
		public static List<ResultCompress> Compress 
		{
			get { return ResultExecution._Compress; }
			set { ResultExecution._Compress = value; }
		}
		/// <summary>
		/// ＣＯＭ通信
		/// </summary>
		public static List<ResultCom> Com 
		{
			get { return ResultExecution._Com; }
			set { ResultExecution._Com = value; }
		}
		/// <summary>
		/// ＣＯＭ通信異常発生
		/// </summary>
		public static List<ResultComFault> ComFault 
		{
			get { return ResultExecution._ComFault; }
			set { ResultExecution._ComFault = value; }
		}
		/// <summary>
		/// ＣＯＭ(受信データ無)
		/// </summary>
		public static List<ResultComNoReceiveFile> ComNoReceiveFile 
		{
			get { return ResultExecution._ComNoReceiveFile; }
			set { ResultExecution._ComNoReceiveFile = value; }
		}
		/// <summary>
		/// ＣＯＭ通信ﾌﾟﾛﾄｺﾙ
		/// </summary>
		public static List<ResultComProtocol> ComProtocol 
		{
			get { return ResultExecution._ComProtocol; }
			set { ResultExecution._ComProtocol = value; }
		}
		/// <summary>
		/// データ解凍
		/// </summary>
		public static List<ResultDeCompress> DeCompress 
		{
			get { return ResultExecution._DeCompress; }
			set { ResultExecution._DeCompress = value; }
		}
		/// <summary>
		/// 併合
		/// </summary>
		public static List<ResultMerge> Merge 
		{
			get { return ResultExecution._Merge; }
			set { ResultExecution._Merge = value; }
		}
		/// <summary>
		/// アプリケーションフロー番目
		/// </summary>
		public static int ApplicationFlowIndex 
		{
			// Read-only; AddApplicationFlow sets it to the zero-based position of the item it
			// added. Clear does not reset this or the other index fields, so they keep their old
			// values until the next matching Add.
			get { return ResultExecution._ApplicationFlowIndex; }
		}
		/// <summary>
		/// ユーザプログラム番目
		/// </summary>
		public static int UserProgramIndex 
		{
			// Zero-based position in UserProgram of the most recent AddUserProgram call, for
			// example 0 after the first one.
			get { return ResultExecution._UserProgramIndex; }
		}
		/// <summary>
		/// ユーザプログラム異常発生番目
		/// </summary>
		public static int UserProgramFaultIndex 
		{
			// Also the position in UserProgram of the record whose number the latest fault copied,
			// since faults pair with user programs by position.
			get { return ResultExecution._UserProgramFaultIndex; }
		}
		/// <summary>
		/// 汎用トランスファー番目
		/// </summary>
		public static int AnyTranIndex 
		{
			// Zero-based position of the latest record added to AnyTran.
			get { return ResultExecution._AnyTranIndex; }
		}
		/// <summary>
		/// 汎用トランスファー異常発生番目
		/// </summary>
		public static int AnyTranFaultIndex 
		{
			// Equals the position in AnyTran of the transfer whose number the latest fault copied.
			get { return ResultExecution._AnyTranFaultIndex; }
		}
		/// <summary>
		/// 汎用トランスファー転送抑止番目
		/// </summary>
		public static int AnyTranSkipIndex 
		{
			// Counted separately from faults, so the nth skip pairs with the nth transfer whether
			// or not that transfer has a fault.
			get { return ResultExecution._AnyTranSkipIndex; }
		}
		/// <summary>
		/// データ圧縮番目
		/// </summary>
		public static int CompressIndex 
		{
			get { return ResultExecution._CompressIndex; }
		}
		/// <summary>
		/// ＣＯＭ通信番目
		/// </summary>
		public static int ComIndex 
		{
			// Zero-based position of the latest record added to Com; fault, no-receive and
			// protocol records pair with Com by this kind of position.
			get { return ResultExecution._ComIndex; }
		}
		/// <summary>
		/// ＣＯＭ通信異常発生番目
		/// </summary>
		public static int ComFaultIndex 
		{
			get { return ResultExecution._ComFaultIndex; }
		}
		/// <summary>
		/// ＣＯＭ(受信データ無)番目
		/// </summary>
		public static int ComNoReceiveFileIndex 
		{
			get { return ResultExecution._ComNoReceiveFileIndex; }
		}
		/// <summary>
		/// ＣＯＭ通信ﾌﾟﾛﾄｺﾙ番目
		/// </summary>
		public static int ComProtocolIndex 
		{
			// There is no matching index for Merge, because AddMerge keeps no position.
			get { return ResultExecution._ComProtocolIndex; }
		}
		/// <summary>
		/// データ解凍番目
		/// </summary>
		public static int DeCompressIndex 
		{
			get { return ResultExecution._DeCompressIndex; }
		}

		/// <summary>
		/// 実行結果番目
		/// </summary>
		public static int ExecutionNumber 
		{
			// This is the next number to hand out, not the last one issued; the latest issued
			// number is this minus 1, which the no-argument Get methods search for. Right after
			// Clear it is 1, so those getters look for 0 and find nothing.
			get { return ResultExecution._ExecutionNumber; }
		}
		/// <summary>
		/// 実行結果格納クラスの初期化
		/// </summary>
		public static void Clear()
		{
			// Resets the header values to empty strings, zero or Undefine so values from an
			// earlier run do not carry over.
			_ScheduleDateTime = string.Empty;
			_StartDateTime = string.Empty;
			_Type = Result.FlowType.Undefine;	// 不明
			_Box = false;
			_Name = string.Empty;
			_InputDataFileName = string.Empty;
			_RelationID = string.Empty;
			_ExitCode = 0;
			_ErrorExecutionNumber = 0;
			_ErrorApplicationUnitType = Result.UnitType.Undefine;	// 不明
			_OutputDataFileName = string.Empty;
			_EndDateTime = string.Empty;

			// Creates new lists rather than emptying the old ones, so any list a caller fetched
			// before Clear keeps its old contents.
			_ApplicationFlow = new List<ResultApplicationFlow>();
			_UserProgram = new List<ResultUserProgram>();
			_UserProgramFault = new List<ResultUserProgramFault>();
			_AnyTran = new List<ResultAny>();
			_AnyTranFault = new List<ResultAnyFault>();
			_AnyTranSkip = new List<ResultAnySkip>();
			_Compress = new List<ResultCompress>();
			_Com = new List<ResultCom>();
			_ComFault = new List<ResultComFault>();
			_ComNoReceiveFile = new List<ResultComNoReceiveFile>();
			_ComProtocol = new List<ResultComProtocol>();
			_DeCompress = new List<ResultDeCompress>();
			_Merge = new List<ResultMerge>();

			// Numbering starts at 1; for example, a user program and then a COM record added after
			// Clear get 1 and 2.
			_ExecutionNumber = 1;
		}
		#region Add
		/// <summary>
		/// アプリケーションフロー追加
		/// </summary>
		/// <param name="applicationFlow">アプリケーションフロークラス</param>
		public static void AddApplicationFlow(ResultApplicationFlow applicationFlow) 
		{
			// The count is read before Add, so it equals the new item's position: an empty list
			// gives 0. Application flows get no sequence number and leave the error fields
			// unchanged.
			_ApplicationFlowIndex = _ApplicationFlow.Count;
			_ApplicationFlow.Add(applicationFlow);
		}
		/// <summary>
		/// ユーザプログラム追加
		/// </summary>
		/// <param name="userProgram">ユーザプログラムクラス</param>
		public static void AddUserProgram(ResultUserProgram userProgram)
		{
			_UserProgramIndex = _UserProgram.Count;
			// 通番の付与
			userProgram.ExecutionNumber = _ExecutionNumber++;
			_UserProgram.Add(userProgram);
			// Marks this user program as the latest unit for error reporting; a later numbered Add
			// of any kind replaces these two values.
			_ErrorExecutionNumber = userProgram.ExecutionNumber;
			_ErrorApplicationUnitType = Result.UnitType.UserProgram;
		}
		/// <summary>
		/// ユーザプログラム異常発生追加
		/// </summary>
		/// <param name="userProgramFault">	ユーザプログラム異常発生クラス</param>
		public static void AddUserProgramFault(ResultUserProgramFault userProgramFault)
		{
			// The count before adding picks the partner: the second fault (position 1) copies the
			// number of _UserProgram[1]. If there are fewer user programs than faults, the list
			// indexer throws ArgumentOutOfRangeException before anything is added.
			_UserProgramFaultIndex = _UserProgramFault.Count;
			userProgramFault.ExecutionNumber = _UserProgram[_UserProgramFaultIndex].ExecutionNumber;
			_UserProgramFault.Add(userProgramFault);
		}
		/// <summary>
		/// 汎用トランスファー追加
		/// </summary>
		/// <param name="anyTran">汎用トランスファークラス</param>
		public static void AddAny(ResultAny anyTran)
		{
			// Same numbering scheme as AddUserProgram; the counter is shared, so transfer numbers
			// interleave with those of the other numbered units.
			_AnyTranIndex = _AnyTran.Count;
			// 通番の付与
			anyTran.ExecutionNumber = _ExecutionNumber++;
			_AnyTran.Add(anyTran);
			_ErrorExecutionNumber = anyTran.ExecutionNumber;
			_ErrorApplicationUnitType = Result.UnitType.Any;
		}
		/// <summary>
		/// 汎用トランスファー異常発生追加
		/// </summary>
		/// <param name="anyTranFault">汎用トランスファー異常発生クラス</param>
		public static void AddAnyFault(ResultAnyFault anyTranFault)
		{
			_AnyTranFaultIndex = _AnyTranFault.Count;
			// Pairs the nth fault with the nth transfer by position; for example, the first fault
			// takes the number of _AnyTran[0]. The lookup throws when AnyTran holds no record at
			// that position.
			anyTranFault.ExecutionNumber = _AnyTran[_AnyTranFaultIndex].ExecutionNumber;
			_AnyTranFault.Add(anyTranFault);
		}
		/// <summary>
		/// 汎用トランスファー転送抑止追加
		/// </summary>
		/// <param name="anyTranSkip">汎用トランスファークラス</param>
		public static void AddAnySkip(ResultAnySkip anyTranSkip)
		{
			_AnyTranSkipIndex = _AnyTranSkip.Count;
			// Uses its own count, not the fault count, to choose the transfer whose number it
			// copies.
			anyTranSkip.ExecutionNumber = _AnyTran[_AnyTranSkipIndex].ExecutionNumber;
			_AnyTranSkip.Add(anyTranSkip);
		}
		/// <summary>
		/// データ圧縮追加
		/// </summary>
		/// <param name="compress">データ圧縮クラス</param>
		public static void AddCompress(ResultCompress compress)
		{
			// Takes the next shared number and marks Compress as the latest unit type.
			_CompressIndex = _Compress.Count;
			// 通番の付与
			compress.ExecutionNumber = _ExecutionNumber++;
			_Compress.Add(compress);
			_ErrorExecutionNumber = compress.ExecutionNumber;
			_ErrorApplicationUnitType = Result.UnitType.Compress;
		}
		/// <summary>
		/// ＣＯＭ通信追加
		/// </summary>
		/// <param name="com">ＣＯＭ通信クラス</param>
		public static void AddCom(ResultCom com)
		{
			// Numbered like the other main units; the error unit type is then chosen from the
			// protocol below.
			_ComIndex = _Com.Count;
			// 通番の付与
			com.ExecutionNumber = _ExecutionNumber++;
			_Com.Add(com);
			_ErrorExecutionNumber = com.ExecutionNumber;
			// The protocol is upper-cased before being compared with the enum names, so "jxc"
			// selects Jxc, and any other text selects Undefine. If Protocol is null, ToUpper
			// throws after the record has already been added and numbered.
			if (com.Protocol.ToUpper().Equals(Common.Protocol.JXC.ToString()))
			{
				_ErrorApplicationUnitType = Result.UnitType.Jxc;
			}
			else if (com.Protocol.ToUpper().Equals(Common.Protocol.ZGN.ToString()))
			{
				_ErrorApplicationUnitType = Result.UnitType.Zgn;
			}
			else
			{
				_ErrorApplicationUnitType = Result.UnitType.Undefine;
			}
		}
		/// <summary>
		/// ＣＯＭ通信異常発生追加
		/// </summary>
		/// <param name="comFault">ＣＯＭ通信異常発生クラス</param>
		public static void AddComFault(ResultComFault comFault)
		{
			_ComFaultIndex = _ComFault.Count;
			// Pairs by position with Com, so the nth COM fault takes the number of _Com[n]; this
			// number is what GetComFaults(List<ResultCom>) matches on later.
			comFault.ExecutionNumber = _Com[_ComFaultIndex].ExecutionNumber;
			_ComFault.Add(comFault);
		}
		/// <summary>
		/// ＣＯＭ(受信データ無)追加
		/// </summary>
		/// <param name="comNoReceiveFile">ＣＯＭ(受信データ無)クラス</param>
		public static void AddComNoReceiveFile(ResultComNoReceiveFile comNoReceiveFile)
		{
			_ComNoReceiveFileIndex = _ComNoReceiveFile.Count;
			// Pairs by position with Com, using its own count and not the fault count.
			comNoReceiveFile.ExecutionNumber = _Com[_ComNoReceiveFileIndex].ExecutionNumber;
			_ComNoReceiveFile.Add(comNoReceiveFile);
		}
		/// <summary>
		/// ＣＯＭ通信プロトコル追加
		/// </summary>
		/// <param name="comProtocol">ＣＯＭ通信プロトコルクラス</param>
		public static void AddComProtocol(ResultComProtocol comProtocol)
		{
			_ComProtocolIndex = _ComProtocol.Count;
			// Pairs by position with Com; the protocol list keeps its own count, separate from the
			// fault and no-receive lists.
			comProtocol.ExecutionNumber = _Com[_ComProtocolIndex].ExecutionNumber;
			_ComProtocol.Add(comProtocol);
		}
		/// <summary>
		/// データ解凍追加
		/// </summary>
		/// <param name="deCompress">データ解凍クラス</param>
		public static void AddDeCompress(ResultDeCompress deCompress)
		{
			// Takes the next shared number and marks DeCompress as the latest unit type.
			_DeCompressIndex = _DeCompress.Count;
			// 通番の付与
			deCompress.ExecutionNumber = _ExecutionNumber++;
			_DeCompress.Add(deCompress);
			_ErrorExecutionNumber = deCompress.ExecutionNumber;
			_ErrorApplicationUnitType = Result.UnitType.DeCompress;
		}
		/// <summary>
		/// 併合追加
		/// </summary>
		/// <param name="merge">併合クラス</param>
		public static void AddMerge(ResultMerge merge)
		{
			// 通番の付与
			merge.ExecutionNumber = _ExecutionNumber++;
			// Unlike the other numbered Add methods, no position is recorded for merges; only the
			// shared number identifies them.
			_Merge.Add(merge);
			_ErrorExecutionNumber = merge.ExecutionNumber;
			_ErrorApplicationUnitType = Result.UnitType.Merge;
		}
		#endregion

		/// <summary>
		/// 併合を行ったかを取得する。
		/// </summary>
		/// <returns>True:行った False＝以外</returns>
		public static bool HasMergeAppli()
		{
			// Reads the list through the property, so it throws NullReferenceException if Clear
			// has never run.
			return Merge.Count > 0;
		}

		/// <summary>
		/// パラメータ配列を文字列へ変換する。
		/// </summary>
		/// <param name="arrayArguments">パラメータ配列</param>
		/// <returns>パラメータ配列の文字列</returns>
		public static string GetProgramArguments(string[] arrayArguments)
		{
			// Joins the non-empty arguments with commas, skipping null and empty ones; for
			// example, {"x", "", null, "yz"} gives "x,yz".
			StringBuilder program_arguments = new StringBuilder();
			foreach (string this_argument in arrayArguments)
			{
				if (!string.IsNullOrEmpty(this_argument))
				{
					// A comma is appended after each kept argument, so the result briefly ends
					// with one extra comma.
					program_arguments.Append(this_argument).Append(",");
				}
			}
			// Each kept argument adds at least two characters, so the length is either 0 or 2 or
			// more; the check amounts to asking whether anything was kept before the trailing
			// comma is removed.
			if(program_arguments.Length > 1)
			{
				program_arguments.Remove(program_arguments.Length - 1, 1);
			}

			// Returns an empty string when every element is null or empty; a null array throws at
			// the foreach.
			return program_arguments.ToString();
		}

		#region Get

		/// <summary>
		/// ユーザプログラムを取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>ユーザプログラムのクラス</returns>
		public static ResultUserProgram GetUserProgram(string flow, Result.IndexType index, int groupID)
		{
			// Returns null at once for an empty list; the query below would also find nothing in
			// that case.
			if (UserProgram.Count == 0)
			{
				return null;
			}

			// string.Equals compares ordinally and case-sensitively, and a record with a null Flow
			// throws NullReferenceException here. The query is deferred and runs in the loop
			// below, in insertion order.
			IEnumerable<ResultUserProgram> resultUserPrograms
				= from up in UserProgram
				  where up.Flow.Equals(flow) && up.Index == index && up.GroupID == groupID
				  select up;
			ResultUserProgram result = null;
			// Taking the first element and breaking gives the earliest match, the same as
			// FirstOrDefault; null means no match.
			foreach (ResultUserProgram data in resultUserPrograms)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ユーザプログラムを取得する
		/// </summary>
		/// <returns>ユーザプログラムのクラス</returns>
		public static ResultUserProgram GetUserProgram()
		{
			if (UserProgram.Count == 0)
			{
				return null;
			}

			// Matches only if the latest issued number belongs to a user program. For example, if
			// a user program got 2 and a COM record then got 3, the counter is 4, the search is
			// for 3, and the result is null.
			IEnumerable<ResultUserProgram> resultUserPrograms
				= from up in UserProgram
				  where up.ExecutionNumber == _ExecutionNumber - 1
				  select up;
			ResultUserProgram result = null;
			foreach (ResultUserProgram data in resultUserPrograms)
			{
				result = data;
				break;
			}
			return result;
		}
	
		/// <summary>
		/// ユーザプログラム異常発生を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>ユーザプログラム異常発生のクラス</returns>
		public static ResultUserProgramFault GetUserProgramFault(string flow, Result.IndexType index, int groupID)
		{
			if (UserProgramFault.Count == 0)
			{
				return null;
			}

			// Matches by flow, index and group ID; the earliest fault added wins if several share
			// them.
			IEnumerable<ResultUserProgramFault> resultUserProgramFaults
				= from up in UserProgramFault
				  where up.Flow.Equals(flow) && up.Index == index && up.GroupID == groupID
				  select up;
			ResultUserProgramFault result = null;
			foreach (ResultUserProgramFault data in resultUserProgramFaults)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ユーザプログラム異常発生を取得する。
		/// </summary>
		/// <returns>ユーザプログラム異常発生のクラス</returns>
		public static ResultUserProgramFault GetUserProgramFalut()
		{
			if (UserProgramFault.Count == 0)
			{
				return null;
			}

			// A fault copies its user program's number, so this finds it only while that user
			// program is still the latest numbered unit.
			IEnumerable<ResultUserProgramFault> resultUserProgramFaults
				= from up in UserProgramFault
				  where up.ExecutionNumber == _ExecutionNumber - 1
				  select up;
			ResultUserProgramFault result = null;
			foreach (ResultUserProgramFault data in resultUserProgramFaults)
			{
				result = data;
				break;
			}
			return result;
		}
 
		/// <summary>
		/// 汎用トランスファーを取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>汎用トランスファーのクラス</returns>
		public static ResultAny GetAnyTran(string flow, Result.IndexType index, int groupID)
		{
			if (AnyTran.Count == 0)
			{
				return null;
			}

			// Ordinal match on flow, plus index and group ID; returns the first such transfer, or
			// null.
			IEnumerable<ResultAny> resultAnys
				= from any in AnyTran
				  where any.Flow.Equals(flow) && any.Index == index && any.GroupID == groupID
				  select any;
			ResultAny result = null;
			foreach (ResultAny data in resultAnys)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// 汎用トランスファーを取得する。
		/// </summary>
		/// <returns>汎用トランスファーのクラス</returns>
		public static ResultAny GetAnyTran()
		{
			if (AnyTran.Count == 0)
			{
				return null;
			}

			// Finds the transfer only when a transfer received the latest issued number.
			IEnumerable<ResultAny> resultAnys
				= from any in AnyTran
				  where any.ExecutionNumber == _ExecutionNumber - 1
				  select any;
			ResultAny result = null;
			foreach (ResultAny data in resultAnys)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// 汎用トランスファー異常発生を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <param name="childAnyNumber">子トランスファ番目</param>
		/// <returns>汎用トランスファー異常発生のクラス</returns>
		public static ResultAnyFault GetAnyTranFault(string flow, Result.IndexType index, int groupID, int childAnyNumber)
		{
			if (AnyTranFault.Count == 0)
			{
				return null;
			}
			// Adds childAnyNumber to the match, so several faults in one group can be told apart.
			IEnumerable<ResultAnyFault> resultAnyFaults
				= from any in AnyTranFault
				  where any.Flow.Equals(flow) && any.Index == index && any.GroupID == groupID
					&& any.ChildAnyNumber == childAnyNumber
				  select any;
			ResultAnyFault result = null;
			foreach (ResultAnyFault data in resultAnyFaults)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// 汎用トランスファー異常発生取得する
		/// </summary>
		/// <returns>汎用トランスファー異常発生のクラス</returns>
		public static ResultAnyFault GetAnyTranFault()
		{
			if (AnyTranFault.Count == 0)
			{
				return null;
			}

			// A fault shares its transfer's number, so this works only while that transfer is the
			// latest numbered unit.
			IEnumerable<ResultAnyFault> resultAnyFaults
				= from any in AnyTranFault
				  where any.ExecutionNumber == _ExecutionNumber - 1
				  select any;
			ResultAnyFault result = null;
			foreach (ResultAnyFault data in resultAnyFaults)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// 汎用トランスファー転送抑止を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <param name="childAnyNumber">子トランスファ番目</param>
		/// <returns>汎用トランスファー転送抑止のクラス</returns>
		public static ResultAnySkip GetAnyTranSkip(string flow, Result.IndexType index, int groupID, int childAnyNumber)
		{
			if (AnyTranSkip.Count == 0)
			{
				return null;
			}

			// Matched on the same four keys as GetAnyTranFault, with childAnyNumber telling skips
			// apart within a group.
			IEnumerable<ResultAnySkip> resultAnySkips
				= from any in AnyTranSkip
				  where any.Flow.Equals(flow) && any.Index == index && any.GroupID == groupID
					&& any.ChildAnyNumber == childAnyNumber
				  select any;
			ResultAnySkip result = null;
			foreach (ResultAnySkip data in resultAnySkips)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// 汎用トランスファー転送抑止を取得する。
		/// </summary>
		/// <returns>汎用トランスファー転送抑止のクラス</returns>
		public static ResultAnySkip GetAnyTranSkip()
		{
			if (AnyTranSkip.Count == 0)
			{
				return null;
			}

			// Finds a skip only while its paired transfer holds the latest issued number.
			IEnumerable<ResultAnySkip> resultAnySkips
				= from any in AnyTranSkip
				  where any.ExecutionNumber == _ExecutionNumber - 1
				  select any;
			ResultAnySkip result = null;
			foreach (ResultAnySkip data in resultAnySkips)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ＣＯＭ通信を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>ＣＯＭ通信のクラス</returns>
		public static ResultCom GetCom(string flow, Result.IndexType index, int groupID)
		{
			if (Com.Count == 0)
			{
				return null;
			}

			// Unlike the other COM lookups, this one also requires IsTarget to be true, so a
			// record cleared by GetTransmissionComs is no longer found here.
			IEnumerable<ResultCom> resultComs
				= from com in Com
				  where com.Flow.Equals(flow) && com.Index == index && com.GroupID == groupID
						&& com.IsTarget == true
				  select com;
			ResultCom result = null;
			foreach (ResultCom data in resultComs)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ＣＯＭ通信を取得する。
		/// </summary>
		/// <returns>ＣＯＭ通信のクラス</returns>
		public static ResultCom GetCom()
		{
			if (Com.Count == 0)
			{
				return null;
			}

			// No IsTarget filter here; it matches only on the latest issued number.
			IEnumerable<ResultCom> resultComs
				= from com in Com
				  where com.ExecutionNumber == _ExecutionNumber - 1
				  select com;
			ResultCom result = null;
			foreach (ResultCom data in resultComs)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ＣＯＭ通信異常発生を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>ＣＯＭ通信異常発生のクラス</returns>
		public static ResultComFault GetComFault(string flow, Result.IndexType index, int groupID)
		{
			if (ComFault.Count == 0)
			{
				return null;
			}

			// First fault matching flow, index and group ID, or null.
			IEnumerable<ResultComFault> resultComFaults
				= from com in ComFault
				  where com.Flow.Equals(flow) && com.Index == index && com.GroupID == groupID
				  select com;
			ResultComFault result = null;
			foreach (ResultComFault data in resultComFaults)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ＣＯＭ通信異常発生を取得する
		/// </summary>
		/// <returns>ＣＯＭ通信異常発生のクラス</returns>
		public static ResultComFault GetComFault()
		{
			if (ComFault.Count == 0)
			{
				return null;
			}

			// Works only while the paired COM record holds the latest issued number.
			IEnumerable<ResultComFault> resultComFaults
				= from com in ComFault
				  where com.ExecutionNumber == _ExecutionNumber - 1
				  select com;
			ResultComFault result = null;
			foreach (ResultComFault data in resultComFaults)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ＣＯＭ(受信データ無)を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>ＣＯＭ(受信データ無)のクラス</returns>
		public static ResultComNoReceiveFile GetComNoReceiveFile(string flow, Result.IndexType index, int groupID)
		{
			if (ComNoReceiveFile.Count == 0)
			{
				return null;
			}

			// First no-receive record matching flow, index and group ID, or null.
			IEnumerable<ResultComNoReceiveFile> resultComNoReceiveFiles
				= from nrf in ComNoReceiveFile
				  where nrf.Flow.Equals(flow) && nrf.Index == index && nrf.GroupID == groupID
				  select nrf;
			ResultComNoReceiveFile result = null;
			foreach (ResultComNoReceiveFile data in resultComNoReceiveFiles)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ＣＯＭ(受信データ無)を取得する
		/// </summary>
		/// <returns>ＣＯＭ(受信データ無)のクラス</returns>
		public static ResultComNoReceiveFile GetComNoReceiveFile()
		{
			if (ComNoReceiveFile.Count == 0)
			{
				return null;
			}

			// Matches through the number copied from the paired COM record when it was added.
			IEnumerable<ResultComNoReceiveFile> resultComNoReceiveFiles
				= from nrf in ComNoReceiveFile
				  where nrf.ExecutionNumber == _ExecutionNumber - 1
				  select nrf;
			ResultComNoReceiveFile result = null;
			foreach (ResultComNoReceiveFile data in resultComNoReceiveFiles)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// ＣＯＭ通信プロトコルを取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>ＣＯＭ通信プロトコルのクラス</returns>
		public static ResultComProtocol GetComProtocol(string flow, Result.IndexType index, int groupID)
		{
			if (ComProtocol.Count == 0)
			{
				return null;
			}

			// First protocol record matching flow, index and group ID; there is no lookup by
			// latest number for this list.
			IEnumerable<ResultComProtocol> resultComProtocols
				= from cm in ComProtocol
				  where cm.Flow.Equals(flow) && cm.Index == index && cm.GroupID == groupID
				  select cm;
			ResultComProtocol result = null;
			foreach (ResultComProtocol data in resultComProtocols)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// データ圧縮を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>データ圧縮のクラス</returns>
		public static ResultCompress GetCompress(string flow, Result.IndexType index, int groupID)
		{
			if (Compress.Count == 0)
			{
				return null;
			}

			// First compress record matching flow, index and group ID, or null.
			IEnumerable<ResultCompress> resultCompress
				= from comp in Compress
				  where comp.Flow.Equals(flow) && comp.Index == index && comp.GroupID == groupID
				  select comp;
			ResultCompress result = null;
			foreach (ResultCompress data in resultCompress)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// データ解凍を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <param name="groupID">グループID</param>
		/// <returns>データ解凍のクラス</returns>
		public static ResultDeCompress GetDeCompress(string flow, Result.IndexType index, int groupID)
		{
			if (DeCompress.Count == 0)
			{
				return null;
			}

			// First decompress record matching flow, index and group ID, or null.
			IEnumerable<ResultDeCompress> resultDeCompress
				= from decomp in DeCompress
				  where decomp.Flow.Equals(flow) && decomp.Index == index && decomp.GroupID == groupID
				  select decomp;
			ResultDeCompress result = null;
			foreach (ResultDeCompress data in resultDeCompress)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// 併合を取得する。
		/// </summary>
		/// <returns>併合のクラス</returns>
		public static ResultMerge GetMerge()
		{
			if (Merge.Count == 0)
			{
				return null;
			}
			// Merge records have no flow keys, so the latest issued number is the only way to find
			// one here.
			IEnumerable<ResultMerge> resultMerge
				= from mg in Merge
				  where mg.ExecutionNumber == _ExecutionNumber - 1
				  select mg;
			ResultMerge result = null;
			foreach (ResultMerge data in resultMerge)
			{
				result = data;
				break;
			}
			return result;
		}

		/// <summary>
		/// 汎用トランスファーを取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内の汎用トランスファーリスト</returns>
		public static List<ResultAny> GetAnyTrans(string flow, Result.IndexType index)
		{
			// A new list is returned on every path, so callers may change it without touching the
			// stored records, which are the same objects.
			List<ResultAny> resultAnys = new List<ResultAny>();

			if(AnyTran.Count == 0)
			{
				return resultAnys;
			}
			// The group ID is ignored, so all of the flow's transfers at this index are returned
			// in the order they were added.
			IEnumerable<ResultAny> result
				= from any in AnyTran
				  where any.Flow.Equals(flow) && any.Index == index
				  select any;
			// Count() runs the query once more; an empty result would return the same empty list
			// without this check.
			if (result.Count() == 0)
			{
				return resultAnys;
			}
			foreach (ResultAny data in result)
			{
				resultAnys.Add(data);
			}
			return resultAnys;
		}

		/// <summary>
		/// 汎用トランスファー異常発生を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内の汎用トランスファー異常発生リスト</returns>
		public static List<ResultAnyFault> GetAnyTranFaults(string flow, Result.IndexType index)
		{
			// Collects every fault for the flow and index across all groups and child numbers, in
			// the order they were added.
			List<ResultAnyFault> resultAnyFaults = new List<ResultAnyFault>();

			if (AnyTranFault.Count == 0)
			{
				return resultAnyFaults;
			}
			IEnumerable<ResultAnyFault> result
								= from any in AnyTranFault
								  where any.Flow.Equals(flow) && any.Index == index
								  select any;
			if (result.Count() == 0)
			{
				return resultAnyFaults;
			}
			foreach (ResultAnyFault data in result)
			{
				resultAnyFaults.Add(data);
			}
			return resultAnyFaults;
		}

		/// <summary>
		/// 汎用トランスファー転送抑止を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内の汎用トランスファー転送抑止リスト</returns>
		public static List<ResultAnySkip> GetAnyTranSkips(string flow, Result.IndexType index)
		{
			// Collects every skip for the flow and index, in the order they were added.
			List<ResultAnySkip> resultAnySkips = new List<ResultAnySkip>();

			if (AnyTranSkip.Count == 0)
			{
				return resultAnySkips;
			}
			IEnumerable<ResultAnySkip> result
								= from any in AnyTranSkip
								  where any.Flow.Equals(flow) && any.Index == index
								  select any;
			if (result.Count() == 0)
			{
				return resultAnySkips;
			}
			foreach (ResultAnySkip data in result)
			{
				resultAnySkips.Add(data);
			}
			return resultAnySkips;
		}

		/// <summary>
		/// ＣＯＭ通信を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultCom> GetComs(string flow, Result.IndexType index)
		{
			// Returns all COM records for the flow and index whatever their IsTarget value, unlike
			// GetCom.
			List<ResultCom> resultCom = new List<ResultCom>();

			if (Com.Count == 0)
			{
				return resultCom;
			}
			IEnumerable<ResultCom> result
								= from com in Com
								  where com.Flow.Equals(flow) && com.Index == index
								  select com;
			if (result.Count() == 0)
			{
				return resultCom;
			}
			foreach (ResultCom data in result)
			{
				resultCom.Add(data);
			}
			return resultCom;
		}

		/// <summary>
		/// ＣＯＭ送信（正常終了）を取得する。
		/// </summary>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultCom> GetTransmissionComs()
		{
			// Collects COM records that are not, or are no longer, targets; targets whose flow
			// appears in ApplicationFlow are left out.
			List<ResultCom> comList = new List<ResultCom>();

			if (Com.Count == 0)
			{
				return comList;
			}

			foreach (ResultCom com in Com)
			{
				// 送信(DL)区分が「送信（DL）」でない場合は除外
				if (com.IsTarget == false)
				{
					// Records with IsTarget already false are passed through unchanged.
					comList.Add(com);
					continue;
				}
				// ｱﾌﾟﾘｹｰｼｮﾝﾌﾛｰ直下のCOM通信終了しているかを確認する
				IEnumerable<ResultApplicationFlow> complateComs
					= from flow in ApplicationFlow
					  where com.Flow.Equals(flow.Name)
					  select flow;
				// A target whose flow has no entry in ApplicationFlow is turned into a non-target
				// and returned. This changes the stored record, so a second call takes the branch
				// above for it, and GetCom(flow, index, groupID) can no longer find it. Example:
				// records A (false), B (true, flow recorded) and C (true, flow not recorded) give
				// [A, C], and C's IsTarget becomes false.
				if (complateComs.Count() == 0)
				{
					com.IsTarget = false;
					comList.Add(com);
				}
			}

			return comList;
		}

		/// <summary>
		/// ＣＯＭ送信異常を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultComFault> GetComFaults(string flow, Result.IndexType index)
		{
			// There is no empty-list shortcut here; an empty ComFault list simply yields an empty
			// result. It throws if Clear has not run.
			List<ResultComFault> resultComFault = new List<ResultComFault>();

			IEnumerable<ResultComFault> result
				= from comfault in ComFault
				  where comfault.Flow.Equals(flow) && comfault.Index == index
				  select comfault;
			if (result.Count() == 0)
			{
				return resultComFault;
			}
			foreach (ResultComFault data in result)
			{
				resultComFault.Add(data);
			}
			return resultComFault;
		}

		/// <summary>
		/// ＣＯＭ送信異常を取得する。
		/// </summary>
		/// <param name="coms">ＣＯＭのリスト</param>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultComFault> GetComFaults(List<ResultCom> coms)
		{
			// For each COM record in the given order, adds at most one fault with the same Flow
			// and ExecutionNumber. The number match works because AddComFault copied the number
			// from the paired COM record.
			List<ResultComFault> resultComFaults = new List<ResultComFault>();

			// With no faults at all, it returns before touching coms, so a null coms list throws
			// only when faults exist.
			if (ComFault.Count == 0)
			{
				return resultComFaults;
			}

			foreach (ResultCom com in coms)
			{
				IEnumerable<ResultComFault> faults
									 = from fault in ComFault
									   where fault.Flow.Equals(com.Flow) && fault.ExecutionNumber == com.ExecutionNumber
									   select fault;
				// Count() followed by a foreach that breaks after one item adds just the first
				// matching fault.
				if (faults.Count() > 0)
				{
					foreach (ResultComFault data in faults)
					{
						resultComFaults.Add(data);
						break;
					}
				}
			}
			return resultComFaults;
		}
		/// <summary>
		/// ＣＯＭ(受信データ無）を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultComNoReceiveFile> GetComNoReceiveFiles(string flow, Result.IndexType index)
		{
			// Like GetComFaults(flow, index), this has no empty-list shortcut; the filtered query
			// alone decides the result.
			List<ResultComNoReceiveFile> resultComNoReceiveFiles = new List<ResultComNoReceiveFile>();

			IEnumerable<ResultComNoReceiveFile> result
					= from comNoReceiveFile in ComNoReceiveFile
					  where comNoReceiveFile.Flow.Equals(flow) && comNoReceiveFile.Index == index
					  select comNoReceiveFile;
			if (result.Count() == 0)
			{
				return resultComNoReceiveFiles;
			}
			foreach (ResultComNoReceiveFile data in result)
			{
				resultComNoReceiveFiles.Add(data);
			}
			return resultComNoReceiveFiles;
		}

		/// <summary>
		/// ＣＯＭ(受信データ無）を取得する。
		/// </summary>
		/// <param name="coms">ＣＯＭのリスト</param>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultComNoReceiveFile> GetComNoReceiveFiles(List<ResultCom> coms)
		{
			// Pairs each given COM record with at most one no-receive record by Flow and copied
			// number, keeping the order of coms.
			List<ResultComNoReceiveFile> resultComNoReceiveFiles = new List<ResultComNoReceiveFile>();

			if (ComNoReceiveFile.Count == 0)
			{
				return resultComNoReceiveFiles;
			}

			foreach (ResultCom com in coms)
			{
				IEnumerable<ResultComNoReceiveFile> noreceivefiles
									 = from noReceiveFile in ComNoReceiveFile
									   where noReceiveFile.Flow.Equals(com.Flow) && noReceiveFile.ExecutionNumber == com.ExecutionNumber
									   select noReceiveFile;
				// Only the first match is added, even if two no-receive records share a flow and
				// number.
				if (noreceivefiles.Count() > 0)
				{
					foreach (ResultComNoReceiveFile data in noreceivefiles)
					{
						resultComNoReceiveFiles.Add(data);
						break;
					}
				}
			}
			return resultComNoReceiveFiles;
		}

		/// <summary>
		/// ＣＯＭ受信（プロトコル）を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultComProtocol> GetComProtocols(string flow, Result.IndexType index)
		{
			// Returns all protocol records for the flow and index, in the order they were added,
			// ignoring group ID.
			List<ResultComProtocol> resultComProtocols = new List<ResultComProtocol>();

			if (ComProtocol.Count == 0)
			{
				return resultComProtocols;
			}
			IEnumerable<ResultComProtocol> result
								= from comprotocol in ComProtocol
								  where comprotocol.Flow.Equals(flow) && comprotocol.Index == index
								  select comprotocol;
			if (result.Count() == 0)
			{
				return resultComProtocols;
			}
			foreach (ResultComProtocol data in result)
			{
				resultComProtocols.Add(data);
			}
			return resultComProtocols;
		}

		/// <summary>
		/// ＣＯＭ受信（プロトコル）を取得する。
		/// </summary>
		/// <param name="coms">ＣＯＭのリスト</param>
		/// <returns>指定したアプリケーションフロー内のＣＯＭ通信リスト</returns>
		public static List<ResultComProtocol> GetComProtocols(List<ResultCom> coms)
		{
			// Matches protocols to the given COM records by Flow and copied ExecutionNumber,
			// taking at most one per COM record.
			List<ResultComProtocol> resultComProtocols = new List<ResultComProtocol>();

			if (ComProtocol.Count == 0)
			{
				return resultComProtocols;
			}

			foreach (ResultCom com in coms)
			{
				IEnumerable<ResultComProtocol> protocols
									 = from protocol in ComProtocol
									   where protocol.Flow.Equals(com.Flow) && protocol.ExecutionNumber == com.ExecutionNumber
									   select protocol;
				if (protocols.Count() > 0)
				{
					foreach (ResultComProtocol data in protocols)
					{
						resultComProtocols.Add(data);
						break;
					}
				}
			}
			return resultComProtocols;
		}

		/// <summary>
		/// データ解凍を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>指定したアプリケーションフロー内のデータ解凍リスト</returns>
		public static List<ResultDeCompress> GetDeCompresses(string flow, Result.IndexType index)
		{
			// Returns all decompress records for the flow and index, in the order they were added.
			List<ResultDeCompress> resultDeCompresses = new List<ResultDeCompress>();

			if (DeCompress.Count == 0)
			{
				return resultDeCompresses;
			}
			IEnumerable<ResultDeCompress> result
								= from decomp in DeCompress
								  where decomp.Flow.Equals(flow) && decomp.Index == index
								  select decomp;
			if (result.Count() == 0)
			{
				return resultDeCompresses;
			}
			foreach (ResultDeCompress data in result)
			{
				resultDeCompresses.Add(data);
			}
			return resultDeCompresses;
		}

		/// <summary>
		/// 上限下限管理アプリケーション実行回数を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>上限下限管理アプリケーション実行回数</returns>
		public static int GetUserProgramCount(string flow, Result.IndexType index)
		{
			// Counts user programs for the flow and index across all groups. Any exception inside
			// the query, such as a null Flow, is swallowed, and the method returns 0.
			int result = 0;

			if (UserProgram.Count == 0)
			{
				return result;
			}
			try
			{
				result = (from up in UserProgram
							where up.Flow.Equals(flow) && up.Index == index
							select up).Count();
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// 汎用トランスファー実行回数を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>汎用トランスファー実行回数</returns>
		public static int GetAnyTranCount(string flow, Result.IndexType index)
		{
			int result = 0;

			if (AnyTran.Count == 0)
			{
				return result;
			}
			try
			{
				// Same counting as GetUserProgramCount, applied to the transfer list; a failed
				// query yields 0.
				result = (from any in AnyTran
							where any.Flow.Equals(flow) && any.Index == index
							select any).Count();
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// データ解凍実行回数を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>データ解凍実行回数</returns>
		public static int GetDeCompressCount(string flow, Result.IndexType index)
		{
			int result = 0;

			if (DeCompress.Count == 0)
			{
				return result;
			}
			try
			{
				// Counts decompress records for the flow and index; exceptions leave the result at
				// 0.
				result = (from deComp in DeCompress
							where deComp.Flow.Equals(flow) && deComp.Index == index
							select deComp).Count();
			}
			catch (Exception)
			{
			}
			return result;
		}
		/// <summary>
		/// 上限下限管理アプリケーションのグループIDの最大値を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>上限下限管理アプリケーションのグループIDの最大値</returns>
		public static int GetUserProgramMaxGroupID(string flow, Result.IndexType index)
		{
			int result = 0;

			if (UserProgram.Count == 0)
			{
				return result;
			}
			try
			{
				// Max over an empty int sequence throws InvalidOperationException, which the catch
				// turns into 0. So 0 means either no match or a largest group ID of 0; group IDs 1
				// and 3 give 3.
				result = (from up in UserProgram
							where up.Flow.Equals(flow) && up.Index == index
							select up.GroupID).Max();
			}
			catch (Exception)
			{
			}
			return result;
		}
		/// <summary>
		/// 汎用トランスファーグループIDの最大値を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>汎用トランスファーグループIDの最大値</returns>
		public static int GetAnyTranMaxGroupID(string flow, Result.IndexType index)
		{
			int result = 0;

			if (AnyTran.Count == 0)
			{
				return result;
			}
			try
			{
				// Largest transfer group ID for the flow and index, or 0 when nothing matches or
				// the query throws.
				result = (from any in AnyTran
							where any.Flow.Equals(flow) && any.Index == index
							select any.GroupID).Max();
			}
			catch (Exception)
			{
			}
			return result;
		}
		/// <summary>
		/// データ解凍グループIDの最大値を取得する。
		/// </summary>
		/// <param name="flow">フロー名</param>
		/// <param name="index">アプリケーションフロー（子）or（孫）</param>
		/// <returns>データ解凍グループIDの最大値</returns>
		public static int GetDeCompressMaxGroupID(string flow, Result.IndexType index)
		{
			int result = 0;

			if (DeCompress.Count == 0)
			{
				return result;
			}
			try
			{
				// Largest decompress group ID for the flow and index; as in the methods above, no
				// match gives 0.
				result = (from deComp in DeCompress
							where deComp.Flow.Equals(flow) && deComp.Index == index
							select deComp.GroupID).Max();
			}
			catch (Exception)
			{
			}
			return result;
		}
		#endregion

	}
}
