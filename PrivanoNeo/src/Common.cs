/*
 * Holds process-wide constants and enums, plus one shared instance that loads, caches and rewrites
 * the XML system settings file kept beside the executing assembly. The private constructor runs
 * once for the static singleton. It resolves the settings path, adds missing settings from
 * embedded defaults and loads the file into a static XDocument that the static getters query.
 * GetSetting also copies every setting into a DataTable, and SetSetting and SetConfig write XML
 * back with up to 20 attempts, 500 ms apart. Further helpers show message boxes, look up message
 * texts by message ID, parse leniently, validate paths and names, and manage a startup shortcut.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.ComponentModel;

namespace Privano.Neo
{
    /// <summary>
    /// NEOの共通処理クラス
    /// </summary>
    public sealed class Common
    {
        #region 定数

        /// <summary>
        /// 世代バックアップファイル名称タイプ
        /// </summary>
        public enum BackupFileNameType
        {
            /// <summary>
            /// 実行年月日時分秒ミリ秒{3桁：001～999}
            /// </summary>
            TypeA = 0,

            /// <summary>
            /// 指定バックアップ名称　{スケジュールID}_{実行年月日時分秒ミリ秒}{3桁：001～999}
            /// </summary>
            TypeB = 1,
            
            /// <summary>
            /// 指定バックアップ名称　{スケジュールID}_{スケジュールID歴番}_{実行年月日時分秒ミリ秒}{3桁：001～999}
            /// </summary>
            TypeC = 2,
        }


        /// <summary>
        /// ボックス名称区分の定義
        /// </summary>
        public enum BoxType
        {
            /// <summary>
            /// 受信ボックス
            /// </summary>
            ReceiveBox = 0,
            
            /// <summary>
            /// フローボックス
            /// </summary>
            FlowBox = 1
        }

        /// <summary>
        /// Index into ClientCertificateType, so
        /// ClientCertificateType[ClientCertificateTypePKCS12File] is "PKCS#12File"; the two index
        /// fields and the array order must stay in step.
        /// </summary>
        public static readonly int ClientCertificateTypePKCS12File = 0;
        /// <summary>
        /// Index 1 of ClientCertificateType, which gives "USBToken".
        /// </summary>
        public static readonly int ClientCertificateTypeUSBToken = 1;
        /// <summary>
        /// Text forms of the certificate types, ordered to match the two index fields above; adding
        /// a type means adding both an index field and an entry at that position here.
        /// </summary>
        public static readonly string[] ClientCertificateType = { "PKCS#12File", "USBToken" };

        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        private static Common singleton = new Common();

        /// <summary>
        /// エラー最大階層レベルの定義
        /// </summary>
        public enum ErrorLevel
        {
            /// <summary>
            /// 昇順にソートした場合に一番最初の値になるもの。
            /// </summary>
            None = 0,

            /// <summary>
            /// 伝送処理でNPWチェック等で発生。
            /// </summary>
            JxResultFalse = 1,

            /// <summary>
            /// 伝送処理で発生。
            /// </summary>
            Application,

            // SOAP伝送処理で発生
            /// <summary>
            /// 不正なXML
            /// </summary>
            IllegalXml,
            /// <summary>
            /// SOAP Fault
            /// </summary>
            SoapFault,
            /// <summary>
            /// 本文長さ不一致
            /// </summary>
            DifferentLength,
            
            // HTTPのエラーレベル
            /// <summary>
            /// Basic認証の異常
            /// </summary>
            BasicAuthorization,
            /// <summary>
            /// 100-continue処理発生時の異常
            /// </summary>
            ExpectationFail,
            /// <summary>
            /// Http通信の異常
            /// </summary>
            Http,
            /// <summary>
            /// クライアント証明書異常
            /// </summary>
            ClientCertificate,
            /// <summary>
            /// SSL/TLS異常
            /// </summary>
            Ssl,
            /// <summary>
            /// プロキシの設定異常
            /// </summary>
            Proxy,
            /// <summary>
            /// タイムアウト
            /// </summary>
            Timeout,
            /// <summary>
            /// TCPの異常
            /// </summary>
            Tcp,
            /// <summary>
            /// TCPのソケットの異常
            /// </summary>
            TcpSocket,
            
            // その他
            /// <summary>
            /// ファイルのIOエラー
            /// </summary>
            FileSystem,

            /// <summary>
            /// 不明。上記のいずれにもあてはまらない
            /// </summary>
            Unknown
        }
        
        /// <summary>
        /// 排他制御の定義
        /// </summary>
        public enum ExclusiveControl
        {
            /// <summary>
            /// 排他待ち(待つ)
            /// </summary>
            Wait = 0,
            
            /// <summary>
            /// 排他制御なし(待たない)
            /// </summary>
            NoWait = 1
        }

        /// <summary>
        /// 処理中の実行遷移の表示
        /// </summary>
        /// <remarks>
        /// 未使用
        /// </remarks>
        public enum ExecutionType
        {
            /// <summary>
            /// 処理中の多重起動抑止の表示をする。
            /// </summary>
            DisplayingExecutionTransition = 0,
            /// <summary>
            /// 処理中の多重起動抑止を表示しない
            /// </summary>
            NoDisplayingExecutionTransition
        }

        /// <summary>
        /// フローのタイプ
        /// </summary>
        public enum FlowType
        {
            /// <summary>
            /// ―
            /// </summary>
            None = 0,
            /// <summary>
            /// 送信ファイルSet
            /// </summary>
            SendFileOfFlow,
            /// <summary>
            /// フローボックス
            /// </summary>
            FlowBox,
            /// <summary>
            /// 受信ファイル
            /// </summary>
            ReceiveFileOfFlow,
            /// <summary>
            /// 非ユーザ受信
            /// </summary>
            NoFileOfFlow,
            /// <summary>
            /// Wild has no assigned value and follows NoFileOfFlow, so it is 5, counting up from
            /// None = 0.
            /// </summary>
            Wild,
        }

        /// <summary>
        /// NEOGUIの実行結果コード
        /// </summary>
        public enum GuiExitCodes
        {
            /// <summary>
            /// 正常終了(exitcord:0)
            /// </summary>
            Success = 0,

            /// <summary>
            /// ファイルがロックされている 
            /// </summary>
            /// <remarks> Schedulerからの実行に対して返す </remarks>
            ReadError,

            /// <summary>
            /// フローファイルが存在しない
            /// </summary>
            /// <remarks> Schedulerからの実行に対して返す </remarks>
            IsNotExist,

            /// <summary>
            /// フローの実行エラー
            /// </summary>
            /// <remarks> Schedulerからの実行に対して返す </remarks>
            CommandFailure,

            /// <summary>
            /// ライセンス権限なし
            /// </summary>
            LicenseUnpurchase,

            /// <summary>
            /// ライセンスが無効
            /// </summary>
            LicenseInvalidity,

            /// <summary>
            /// ライセンス情報が異常
            /// </summary>
            LicenseFailure,

            /// <summary>
            /// 情報の保存でエラー発生
            /// </summary>
            SaveError,

            /// <summary>
            /// 多重起動
            /// </summary>
            PrevInstance,
            
            /// <summary>
            /// 手動キャンセル
            /// </summary>
            Cancel,
            
            /// <summary>
            /// エラー終了(例外エラー)
            /// </summary>
            ExceptionError,
            /// <summary>
            /// These members continue the implicit numbering after ExceptionError (10): Syntax is
            /// 11, Approach 12, License 13, System 14, User 15, HelpOnly 16, ArgmentsMissing 17 and
            /// Uncaught 18. Inserting a member anywhere above shifts the integer value of every
            /// later one, which matters wherever these values are stored or compared as numbers.
            /// </summary>
            Syntax,
            Approach,
            License,
            System,
            User,
            HelpOnly,
            ArgmentsMissing,
            Uncaught
        }

        /// <summary>
        /// アイコンの種別
        /// </summary>
        public enum IconType
        {
            /// <summary>
            /// 起動ディレクトリ
            /// </summary>
            Root = 0,
            /// <summary>
            /// 外部利用者環境
            /// </summary>
            JX,
            /// <summary>
            /// 全銀
            /// </summary>
            ZGN,
            /// <summary>
            /// 取引先
            /// </summary>
            User,
            /// <summary>
            /// 送信ファイル
            /// </summary>
            SendFile,
            /// <summary>
            /// ボックス受信ファイル
            /// </summary>
            ReceiveBox,
            /// <summary>
            /// 受信ファイル
            /// </summary>
            ReceiveFile,
            /// <summary>
            /// 送信ファイルSet
            /// </summary>
            SendFileOfFlow,
            /// <summary>
            /// フローボックス
            /// </summary>
            FlowBox,
            /// <summary>
            /// 受信ファイルSet
            /// </summary>
            ReceiveFileOfFlow,
            /// <summary>
            /// 非ユーザ受信フロー
            /// </summary>
            NoUserOfFlow,
            /// <summary>
            /// 非ファイル受信フロー
            /// </summary>
            NoFileOfFlow,
            /// <summary>
            /// タイマー
            /// </summary>
            Schedule,
            /// <summary>
            /// ファイルの状態を監視
            /// </summary>
            FileMonitor,
            /// <summary>
            /// アイコンなし
            /// </summary>
            None,
            /// <summary>
            /// Flow is 15 and None is 14, not 0, so default(IconType) is Root rather than None;
            /// Root is also what the constructor assigns to _NeoSelectedIconType.
            /// </summary>
            Flow
        }

        /// <summary>
        /// 多重送信の種別 
        /// </summary>
        public enum IsDuplicateExitCode
        {
            /// <summary>
            /// 可
            /// </summary>
            On = 0,
            
            /// <summary>
            /// 不可
            /// </summary>
            Off = 1
        }

        /// <summary>
        /// 伝送モードの定義
        /// </summary>
        public enum IsDecompress
        {
            /// <summary>
            /// 送受信共に
            /// </summary>
            On = 0,
            
            /// <summary>
            /// 送受信共に転送
            /// </summary>
            Off = 1
        }

        /// <summary>
        /// 受信ファイルの登録方法
        /// </summary>
        public enum MakeReceiveFileMode
        {
            /// <summary>
            /// 連番付与
            /// </summary>
            SequentialNumberGiving = 0,
            
            /// <summary>
            /// 上書き保存
            /// </summary>
            SaveOverWrite = 1
        }


        /// <summary>
        /// OS名の定義
        /// </summary>
        public enum OSVersion
        {
            /// <summary>
            /// プラットフォームID : Win32Windows
            /// バージョン : 4.0 : Minor : 0
            /// </summary>
            Win_95 = 0,

            /// <summary>
            /// プラットフォームID : Win32Windows
            /// バージョン : 4.0 : Minor : 10
            /// </summary>
            Win_98,

            /// <summary>
            /// プラットフォームID : Win32Windows
            /// バージョン : 4.0 : Minor : 90
            /// </summary>
            Win_Me,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 3.0 : Build : 0
            /// </summary>
            Win_NT_3_0_0,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 3.1 : Build : 0
            /// </summary>
            Win_NT_3_1_0,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 3.5 : 0
            /// </summary>
            Win_NT_3_5_0,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 3.51
            /// </summary>
            Win_NT_3_5_1,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 4.0 : 0
            /// </summary>
            Win_NT_4_0_0,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 5.0
            /// </summary>
            Win_2000,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 5.1
            /// </summary>
            Win_XP,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 5.2
            /// </summary>
            Win_2003,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 6.0
            /// </summary>
            Win_Vista,

            /// <summary>
            /// プラットフォームID : Win32NT
            /// バージョン : 6.1
            /// </summary>
            Win_7,
            
            /// <summary>
            /// 上記のどれでもない時
            /// </summary>
            Unknown
        }

        /// <summary>
        /// プロトコルの定義
        /// </summary>
        public enum Protocol
        {
            /// <summary>
            /// 外部利用者プロトコル
            /// </summary>
            JXC = 0,
            /// <summary>
            /// 全銀プロトコル
            /// </summary>
            ZGN,
            /// <summary>
            /// 未定義
            /// </summary>
            Undefine,
            /// <summary>
            /// The members from here on are numbered 3 through 10 in order. GetProtocolName maps
            /// only JXC, ZGN and, in its string overload, Undefine, so these give an empty display
            /// name there.
            /// </summary>
            IMAP,
            POP3,
            Reception,
            Send,
            Share,
            ZgnPcLink,
            ZgnFileLink,
            ANSaFOS
        }

        /// <summary>
        /// プロキシ設定の定義
        /// </summary>
        public enum ProxyMode
        {
            /// <summary>
            /// 既定の設定
            /// </summary>
            DefaultSetting = 0,
            /// <summary>
            /// プロキシを使用する
            /// </summary>
            UseProxy = 1,
            /// <summary>
            /// プロキシを使用しない
            /// </summary>
            UnuseProxy = 2
        }

        /// <summary>
        /// 送受信区分の定義
        /// </summary>
        public enum SendOrReceive
        {
            /// <summary>
            /// 未定義
            /// </summary>
            [Description("未定義")]
            Undefine = 0,
            /// <summary>
            /// 送信
            /// </summary>
            [Description("送信")]
            Send = 1,
            /// <summary>
            /// 受信
            /// </summary>
            [Description("受信")]
            Receive = 2,
            /// <summary>
            /// ボックス受信
            /// </summary>
            [Description("ボックス受信")]
            BoxReceive = 3
        }

        /// <summary>
        /// 日時書式の種別
        /// </summary>
        public enum StatementsType
        {
            /// <summary>
            /// FormatDateTime takes a format pattern from the Statements resources for each member
            /// except Daily, for which it returns an empty string.
            /// </summary>
            MonthFormat = 0,
            DayFormat = 1,
            NoJaDayFormat = 2,
            MinuteTimeFormat = 3,
            NoJaMinuteTimeFormat = 4,
            TimeFormat = 5,
            NoJaTimeFormat = 6,
            SmallTimeFormat = 7,
            Daily = 8
        }

        /// <summary>
        /// 処理の種別
        /// </summary>
        public enum TransactionType
        {
            /// <summary>
            /// Connect through FileMoniter are fixed at 0 to 5, and JX, ZGN, Undefined and Local
            /// take 6 to 9. Both GetTransactionName overloads handle only the first six and return
            /// an empty string for the rest.
            /// </summary>
            Connect = 0,
            Flow = 1,
            UserAP = 2,
            Transform = 3,
            Schedule = 4,
            FileMoniter = 5,
            JX,
            ZGN,
            Undefined,
            Local
        }

        /// <summary>
        /// WCFサービスの種別
        /// </summary>
        public enum WcfServices
        {
            /// <summary>
            /// Each member's name, via ToString, becomes the last path segment of the address built
            /// by GetWcfEndPointAddress, so renaming a member changes the endpoint address it maps
            /// to.
            /// </summary>
            Neo = 0,
            NeoAfp = 1,
            NeoAfpGui = 2,
            NeoJxc = 3,
            NeoZgn = 4,
            NeoAuto = 5,
            Notification = 6
        }

        /// <summary>
        /// 次回起動予定の状態
        /// </summary>
        public enum NextScheduleStatus
        {
            /// <summary>
            /// Implicitly numbered 0, 1 and 2 in declaration order.
            /// </summary>
            Wait,
            Cancel,
            Executing,
        }

        /// <summary>
        /// 実行結果の状態
        /// </summary>
        public enum OperationStatus
        {
            /// <summary>
            /// Implicitly 0, 1 and 2; string constants with the same names (StatusSuccess,
            /// StatusFailure, StatusCancel) are declared further down.
            /// </summary>
            Success,
            Failure,
            Cancel,
        }

        /// <summary>
        /// 設定画面の動作
        /// </summary>
        public enum ActionMode
        {
            /// <summary>
            /// The names match the ModeNew, ModeEdit and ModeCopy string constants, so
            /// ActionMode.Edit.ToString() equals ModeEdit.
            /// </summary>
            New,
            Edit,
            Copy,
        }

        /// <summary>
        /// 次回起動予定ペインの表示データの表名
        /// </summary>
        public enum NextScheduleDisplayConditionParamaterName
        {
            /// <summary>
            /// Only member, so its value is 0.
            /// </summary>
            Display,
        }

        public const string AfpExeName = @"NeoAfp.exe";

        /// <summary>
        /// 取引先一覧の「Condition」要素内に付加される「Name」要素に対する「Value」要素内に「None」の文字列を登録したときに入力したデータ内容をXMLに出力しない。
        /// </summary>
        /// <remarks>
        /// 万一、取引先一覧の「Condition」要素内に「Name」要素固有の文字列に「None」が登録されてしまわないように定数で定義する。
        /// </remarks>
        public const string ProtocolNone = "None";

        /// <summary>
        /// 自動運用の実行ファイル名
        /// </summary>
        public const string AutoOperationExeName = @"NeoAutoOperation.exe";

        /// <summary>
        /// 業務ログファイル(BussinessLog-2011-09-30.xml)の置いてあるディレクトリの前半部分
        /// </summary>
        public const string FolderLog = "Log";

        /// <summary>
        /// 業務ログファイル(BussinessLog-2011-09-30.xml)の置いてあるディレクトリの後半部分
        /// </summary>
        public const string FolderOperation = "Operation";

        /// <summary>
        /// 実行履歴ファイル(ExecuteLog-2011-09-30.xml)の置いてあるディレクトリ
        /// </summary>
        public const string FolderExecute = "Execute";

        /// <summary>
        /// 回線プロトコルエラー箇所集計ツール エラー箇所情報ファイル(AnyErrorLog_YYYYMMDDHHMISS.xml)の置いてあるディレクトリ
        /// </summary>
        public const string FolderAnyLog = "any_log";
        
        /// <summary>
        /// デバッグ実行時のディレクトリ
        /// </summary>
        public const string FolderDebug = "Debug";

        /// <summary>
        /// Systemフォルダ
        /// </summary>
        public const string FolderSettings = "Settings";

        /// <summary>
        /// JXCフォルダ
        /// </summary>
        public const string FolderJX = "JX";

        /// <summary>
        /// ZGNフォルダ
        /// </summary>
        public const string FolderZengin = "ZGN";

        /// <summary>
        /// Afpフォルダ
        /// </summary>
        public const string FolderAFP = "Afp";

        /// <summary>
        /// Traceフォルダ
        /// </summary>
        public const string FolderTrace = "Trace";

        /// <summary>
        /// Dataフォルダ
        /// </summary>
        public const string FolderData = "Data";

        /// <summary>
        /// any_logフォルダ
        /// </summary>
        public const string FolderAnyData = "any";

        /// <summary>
        /// FileMonitorフォルダ
        /// </summary>
        public const string FolderFileMonitor = "FileMonitor";

        /// <summary>
        /// Scheduleフォルダ
        /// </summary>
        public const string FolderSchedule = "Schedule";

        /// <summary>
        /// Clientフォルダ
        /// </summary>
        public const string FolderClient = "Client";

        /// <summary>
        /// Statusフォルダ
        /// </summary>
        public const string FolderStatus = "Status";

        /// <summary>
        /// Cycleフォルダ
        /// </summary>
        public const string FolderCycle = "Cycle";

        /// <summary>
        /// Tempフォルダ
        /// </summary>
        public const string FolderTemp = "Temp";

        /// <summary>
        /// Zipフォルダ
        /// </summary>
        public const string FolderZip = "Zip";

        /// <summary>
        /// Historyフォルダ
        /// </summary>
        public const string FolderHistory = "History";

        /// <summary>
        /// プロキシ設定のフラグの値(DefaultSetting)
        /// </summary>
        public const string ProxyModeIE = "DefaultProxy";

        /// <summary>
        /// プロキシ設定のフラグの値(UseProxy)
        /// </summary>
        public const string ProxyModeTrue = "ProxySetting";
        
        /// <summary>
        /// プロキシのフラグの値(UnuseProxy)
        /// </summary>
        public const string ProxyModeFalse = "None";

        /// <summary>
        /// 実行履歴ファイル名称タイプ指定ファイル名称タイプAの値
        /// </summary>
        public const string BackupFileNameTypeA = "TypeA";

        /// <summary>
        /// 実行履歴ファイル名称タイプ指定ファイル名称タイプBの値
        /// </summary>
        public const string BackupFileNameTypeB = "TypeB";
        
        /// <summary>
        /// 実行履歴ファイル名称タイプ指定ファイル名称タイプCの値
        /// </summary>
        public const string BackupFileNameTypeC = "TypeC";
        
        /// <summary>
        /// 受信ファイル登録メソッド連番付与の値
        /// </summary>
        public const string MakeReceiveFileModeTrue = "SequentialNumberGiving";
        
        /// <summary>
        /// 受信ファイル登録メソッド上書き保存の値
        /// </summary>
        public const string MakeReceiveFileModeFalse = "SaveOverWrite";
        
        /// <summary>
        /// 送受信指定値連続受信
        /// </summary>
        public const string ReceiveFileTypeContinue = "ContinueType";

        /// <summary>
        /// 送受信指定値単発受信
        /// </summary>
        public const string ReceiveFileTypeSingle = "SingleType";
                
        /// <summary>
        /// OpenFileDialogのFilterのデフォルト値
        /// </summary>
        public const string OpenFileDialogFilter = "All files (*.*)|*.*";
        
        /// <summary>
        /// 非表示にするログIDの数
        /// </summary>
        public const int HiddenLogIDCount = 99;

        /// <summary>
        /// スケジュールの開始時刻のデフォルト値
        /// </summary>
        public const string DefaultBeginTime = "0:00:00.000";

        /// <summary>
        /// スケジュールの終了時刻のデフォルト値
        /// </summary>
        public const string DefaultEndTime = "23:59:59.999";

        /// <summary>
        /// 表示数のデフォルト値のインデックス
        /// </summary>
        public const int DefaultDisplayCountSelectedIndex = 0;

        /// <summary>
        /// 日付の書式
        /// </summary>
        public const string FormatPatternDate = "{0:yyyy/MM/dd}";

        /// <summary>
        /// 時刻の書式
        /// </summary>
        public const string FormatPatternTime = "{0:HH:mm:ss.fff}";

        #region SOAP Fault
        /// <summary>
        /// VersionMismatchの定義
        /// </summary>
        public enum SoapFaultCode
        {
            /// <summary>
            /// SOAP-ENV:VersionMismatch
            /// </summary>
            VersionMismatch = 0,
            /// <summary>
            /// SOAP-ENV:MustUnderstand
            /// </summary>
            MustUnderstand,
            /// <summary>
            /// SOAP-ENV:Client
            /// </summary>
            Client,
            /// <summary>
            /// SOAP-ENV:Server
            /// </summary>
            Server
        }
        #endregion

        #region Traceに関する定数
        /// <summary>
        /// Traceの出力オプションの設定キー
        /// </summary>
        public const string TRACEOUTPUTOPTIONS_SETTING_KEY = "TraceOutputOptions";

        /// <summary>
        /// Neo.exe.configファイルのリッスナの属性名
        /// </summary>
        public const string TRACEOUTPUTOPTIONS_ATTRIBUTE = "traceOutputOptions";

        /// <summary>
        /// Traceログファイル内の日時フォーマット
        /// </summary>
        public const string TRACEOUTPUTOPTIONS_DEFAULT = "DateTime";
        #endregion

        /// <summary>
        /// 詳細内容窓ペインのソートにdateが指定されている時
        /// </summary>
        public const string LogPaneSortDate = "date";

        /// <summary>
        /// 詳細内容窓ペインのソートにexecuteが指定されている時
        /// </summary>
        public const string LogPaneSortExecute = "execute";


        /// <summary>
        /// ログID20000010:すでに外部結合を開始しています。外部結合シーケンスコマンドを実行できません
        /// </summary>
        public const string LOGID_METHOD_START_JX_COMMUNICATION = "20000010";

        /// <summary>
        /// ライセンスコードが無効の場合
        /// </summary>
        public const string LicenseInvalidity = "Invalidity";
        
        /// <summary>
        /// ライセンスコードがBasicの場合
        /// </summary>
        public const string LicenseBasic = "Basic";

        /// <summary>
        /// ライセンスコードがJXの場合
        /// </summary>
        public const string LicenseJX = "JX";

        /// <summary>
        /// ライセンスコードがAnyの場合
        /// </summary>
        public const string LicenseAny = "Any";

        /// <summary>
        /// 変更管理ファイル名　ＧＵＩでスケジュールが変更されたことを通知するファイル
        /// </summary>
        public const string FileScheduleChangeList = @"Change.xml";

        /// <summary>
        /// 要素「ScheduleList」をルート要素とするスケジュール設定ファイル
        /// </summary>
        public const string FileScheduleSetting = @"Setting.xml";
        
        /// <summary>
        /// フォルダ監視設定ファイル名
        /// </summary>
        public const string FileFileMonitorSetting = @"Setting.xml";

        /// <summary>
        /// ファイル名が持てる最大文字数
        /// </summary>
        /// <remarks>
        /// 256文字
        /// ファイルフルパスのファイル名部分のチェックで文字数は255文字までが許容範囲。
        /// </remarks>
        public const int FileNameMaxLength = 256;

        /// <summary>
        /// 受信ファイル名のチェック用
        /// </summary>
        /// <remarks>
        /// 255文字
        /// </remarks>
        public const int FileNameMaxLengthReceiveData = 255;

        /// <summary>
        /// デフォルト値 通信途絶問合せエラー 後続処理停止
        /// </summary>
        public const string IndefiniteLimitDate = "255255/255/255";

        /// <summary>
        /// ログID10201050 デットロック
        /// </summary>
        public const string ErrorCodeDeadLock = "10201050";
        #region 画像ファイル名 システムツリー
        /// <summary>
        /// システムツリーの起動ディレクトリのアイコンのインデックス
        /// </summary>
        public const int TreeRootImageIndex = 0;

        /// <summary>
        /// システムツリーの起動ディレクトリのフトアイコンのファイル名
        /// </summary>
        public const string TreeRootImageKey = @"TB0.ico";

        /// <summary>
        /// システムツリーの外部利用者環境のフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcImageKey = @"TV23.ico";

        /// <summary>
        /// システムツリーの外部利用者環境のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcSelectedImageKey = @"TV24.ico";

        /// <summary>
        /// システムツリーの取引先のフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcUserImageKey = @"TV1.ico";

        /// <summary>
        /// システムツリーの取引先のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcUserSelectedImageKey = @"TV2.ico";

        /// <summary>
        /// システムツリーの送信ファイルのフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcSendImageKey = @"TV3.ico";

        /// <summary>
        /// システムツリーの送信ファイルのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcSendSelectedImageKey = @"TV4.ico";

        /// <summary>
        /// システムツリーの受信ボックスのフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcBoxReceiveImageKey = @"TV7.ico";

        /// <summary>
        /// システムツリーの受信ボックスのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcBoxReceiveSelectedImageKey = @"TV11.ico";

        /// <summary>
        /// システムツリーの受信ファイルのフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcReceiveImageKey = @"TV5.ico";

        /// <summary>
        /// システムツリーの受信ファイルのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcReceiveSelectedImageKey = @"TV6.ico";

        /// <summary>
        /// システムツリーの送信ファイルSetのフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcSendOfFlowImageKey = @"TV17.ico";

        /// <summary>
        /// システムツリーの送信ファイルSetのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcSendOfFlowSelectedImageKey = @"TV18.ico";

        /// <summary>
        /// システムツリーの送信ファイルSet（エラー系）のフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcSendOfFlowErrorImageKey = @"TV37.ico";

        /// <summary>
        /// システムツリーの送信ファイルSet（エラー系）のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcSendOfFlowErrorSelectedImageKey = @"TV38.ico";

        /// <summary>
        /// システムツリーのフローボックスのフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcBoxFlowImageKey = @"TV19.ico";

        /// <summary>
        /// システムツリーのフローボックスのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcBoxFlowSelectedImageKey = @"TV20.ico";

        /// <summary>
        /// システムツリーのフローボックス（エラー系）のフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcBoxFlowErrorImageKey = @"TV39.ico";

        /// <summary>
        /// システムツリーのフローボックス（エラー系）のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcBoxFlowErrorSelectedImageKey = @"TV40.ico";

        /// <summary>
        /// システムツリーの受信ファイルSetのフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcReceiveOfFlowImageKey = @"TV13.ico";

        /// <summary>
        /// システムツリーの受信ファイルSetのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcReceiveOfFlowSelectedImageKey = @"TV14.ico";

        /// <summary>
        /// システムツリーの受信ファイルSet（エラー系）のフトアイコンのファイル名
        /// </summary>
        public const string TreeJxcReceiveOfFlowErrorImageKey = @"TV41.ico";

        /// <summary>
        /// システムツリーの受信ファイルSet（エラー系）のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeJxcReceiveOfFlowErrorSelectedImageKey = @"TV42.ico";

        /// <summary>
        /// システムツリーの全銀のフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnImageKey = @"TV25.ico";

        /// <summary>
        /// システムツリーの全銀のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnSelectedImageKey = @"TV26.ico";

        /// <summary>
        /// システムツリーの取引先のフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnUserImageKey = @"TV27.ico";

        /// <summary>
        /// システムツリーの取引先のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnUserSelectedImageKey = @"TV28.ico";

        /// <summary>
        /// システムツリーの送信ファイルのフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnSendImageKey = @"TV29.ico";

        /// <summary>
        /// システムツリーの送信ファイルのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnSendSelectedImageKey = @"TV30.ico";

        /// <summary>
        /// システムツリーの受信ファイルのフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnReceiveImageKey = @"TV31.ico";

        /// <summary>
        /// システムツリーの受信ファイルのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnReceiveSelectedImageKey = @"TV32.ico";

        /// <summary>
        /// システムツリーの送信ファイルSetのフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnSendOfFlowImageKey = @"TV33.ico";

        /// <summary>
        /// システムツリーの送信ファイルSetのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnSendOfFlowSelectedImageKey = @"TV34.ico";

        /// <summary>
        /// システムツリーの送信ファイルSet（エラー系）のフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnSendOfFlowErrorImageKey = @"TV43.ico";

        /// <summary>
        /// システムツリーの送信ファイルSet（エラー系）のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnSendOfFlowErrorSelectedImageKey = @"TV44.ico";

        /// <summary>
        /// システムツリーの受信ファイルSetのフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnReceiveOfFlowImageKey = @"TV35.ico";

        /// <summary>
        /// システムツリーの受信ファイルSetのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnReceiveOfFlowSelectedImageKey = @"TV36.ico";

        /// <summary>
        /// システムツリーの受信ファイルSet（エラー系）のフトアイコンのファイル名
        /// </summary>
        public const string TreeZgnReceiveOfFlowErrorImageKey = @"TV45.ico";

        /// <summary>
        /// システムツリーの受信ファイルSet（エラー系）のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeZgnReceiveOfFlowErrorSelectedImageKey = @"TV46.ico";

        /// <summary>
        /// システムツリーの非ユーザ受信フローのフトアイコンのファイル名
        /// </summary>
        public const string TreeNonUserOfFlowImageKey = @"TV15.ico";

        /// <summary>
        /// システムツリーの非ユーザ受信フローのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeNonUserOfFlowSelectedImageKey = @"TV16.ico";

        /// <summary>
        /// システムツリーの非ファイル受信フローのフトアイコンのファイル名
        /// </summary>
        public const string TreeNoFileOfFlowImageKey = @"TV21.ico";

        /// <summary>
        /// システムツリーの非ファイル受信フローのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeNoFileOfFlowSelectedImageKey = @"TV22.ico";

        /// <summary>
        /// システムツリーの非ファイル受信フロー（エラー系）のフトアイコンのファイル名
        /// </summary>
        public const string TreeNoFileOfFlowErrorImageKey = @"TV47.ico";

        /// <summary>
        /// システムツリーの非ファイル受信フロー（エラー系）のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeNoFileOfFlowErrorSelectedImageKey = @"TV48.ico";

        /// <summary>
        /// システムツリーのタイマーのフトアイコンのファイル名
        /// </summary>
        public const string TreeScheduleImageKey = @"TB9_all.ico";

        /// <summary>
        /// システムツリーのタイマーのフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeScheduleSelectedImageKey = @"TB11_all.ico";

        /// <summary>
        /// システムツリーのフォルダ監視のフトアイコンのファイル名
        /// </summary>
        public const string TreeFileMonitorImageKey = @"TB10_all.ico";

        /// <summary>
        /// システムツリーのフォルダ監視のフトアイコン選択時のファイル名
        /// </summary>
        public const string TreeFileMonitorSelectedImageKey = @"TB12_all.ico";

        /// <summary>
        /// システムツリーのノード名：プロトコル
        /// </summary>
        public const string NodeProtocol = "Protocol";

        /// <summary>
        /// システムツリーのノード名：取引先
        /// </summary>
        public const string NodeUser = "User";

        /// <summary>
        /// システムツリーのノード名：ファイル
        /// </summary>
        public const string NodeFile = "File";

        /// <summary>
        /// システムツリーのノード名：状態
        /// </summary>
        public const string NodeStatus = "Status";

        /// <summary>
        /// システムツリーのノード名：送受信
        /// </summary>
        public const string NodeSendOrReceive = "SendOrReceive";

        /// <summary>
        /// システムツリーのノード名：送信
        /// </summary>
        public const string NodeSend = "Send";

        /// <summary>
        /// システムツリーのノード名：受信
        /// </summary>
        public const string NodeReceive = "Receive";

        /// <summary>
        /// システムツリーのノード名：ボックス
        /// </summary>
        public const string NodeBoxReceive = "BoxReceive";

        /// <summary>
        /// システムツリーのノード名：再送
        /// </summary>
        public const string NodeReReceive = "ReReceive";

        /// <summary>
        /// システムツリーのノード名：コメント
        /// </summary>
        public const string NodeComment = "Comment";

        /// <summary>
        /// システムツリーのノード名：ファイル形式
        /// </summary>
        public const string NodeFileType = "FileType";

        /// <summary>
        /// システムツリーのノード名：取引先種別
        /// </summary>
        public const string NodeUserType = "UserType";

        #endregion

        
        #region DataTableのカラム名
        /// <summary>
        /// ログのStatusのエレメント名
        /// </summary>
        public const string ElementStatus = "Status";

        /// <summary>
        /// ログのStatusValueのエレメント名
        /// </summary>
        public const string ElementStatusValue = "StatusValue";

        /// <summary>
        /// ログのScheduleDateTimeのエレメント名
        /// </summary>
        public const string ElementScheduleDateTime = "ScheduleDateTime";

        /// <summary>
        /// ログのLogDateTimeのエレメント名
        /// </summary>
        public const string ElementLogDateTime = "LogDateTime";

        /// <summary>
        /// ログのRelationIDのエレメント名
        /// </summary>
        public const string ElementRelationID = "RelationID";

        /// <summary>
        /// ログのLogIDのエレメント名
        /// </summary>
        public const string ElementLogID = "LogID";

        /// <summary>
        /// ログのMessageのエレメント名
        /// </summary>
        public const string ElementMessage = "Message";

        /// <summary>
        /// ログのReExecuteのエレメント名
        /// </summary>
        public const string ElementReExecute = "ReExecute";

        /// <summary>
        /// ログのGuidanceのエレメント名
        /// </summary>
        public const string ElementGuidance = "Guidance";

        /// <summary>
        /// ログのExtend1のエレメント名
        /// </summary>
        public const string ElementExtend1 = "Extend1";

        /// <summary>
        /// ログのExtend2のエレメント名
        /// </summary>
        public const string ElementExtend2 = "Extend2";

        /// <summary>
        /// ログのTransactionのエレメント名
        /// </summary>
        public const string ElementTransaction = "Transaction";

        /// <summary>
        /// 処理契機のエレメント名
        /// </summary>
        public const string ElementStarter = "Starter";
        /// <summary>
        /// 処理契機のエレメント名
        /// </summary>
        public const string ElementStarterValue = "StarterValue";

        /// <summary>
        /// ログのSendOrReceiveのエレメント名
        /// </summary>
        public const string ElementSendOrReceive = "SendOrReceive";

        /// <summary>
        /// ログのInputDataFileNameのエレメント名
        /// </summary>
        public const string ElementInputDataFileName = "InputDataFileName";

        /// <summary>
        /// ログのProtocolのエレメント名
        /// </summary>
        public const string ElementProtocol = "Protocol";

        /// <summary>
        /// ログのUserのエレメント名
        /// </summary>
        public const string ElementUser = "User";

        /// <summary>
        /// ログのFileのエレメント名
        /// </summary>
        public const string ElementFile = "File";

        /// <summary>
        /// ログのFlowのエレメント名
        /// </summary>
        public const string ElementFlow = "Flow";
        #endregion
        #region ステータスの定数
        /// <summary>
        /// 情報
        /// </summary>
        public const string StatusInfo = "Info";
        
        /// <summary>
        /// 警告
        /// </summary>
        public const string StatusWarn = "Warn";

        /// <summary>
        /// エラー
        /// </summary>
        public const string StatusError = "Error";

        /// <summary>
        /// 重大
        /// </summary>
        public const string StatusFatal = "Fatal";

        /// <summary>
        /// 成功
        /// </summary>
        public const string StatusSuccess = "Success";

        /// <summary>
        /// 失敗
        /// </summary>
        public const string StatusFailure = "Failure";

        /// <summary>
        /// キャンセル
        /// </summary>
        public const string StatusCancel = "Cancel";

        /// <summary>
        /// スケジュール実行
        /// </summary>
        public const string StatusSchedule = "Schedule";

        /// <summary>
        /// 実行中
        /// </summary>
        public const string StatusExecuting = "Executing";

        #endregion

        #region 処理契機の定数
        /// <summary>
        /// スケジューラ(sch)
        /// </summary>
        public const string StarterScheduler = "sch";

        /// <summary>
        /// フォルダ監視(fm)
        /// </summary>
        public const string StarterFileMonitor = "fm";

        /// <summary>
        /// スケジューラ(sch)
        /// </summary>
        public const string StarterSchedule = "sch";

        /// <summary>
        /// GUI(gui)
        /// </summary>
        public const string StarterGui = "gui";

        /// <summary>
        /// コマンド(command)
        /// </summary>
        public const string StarterCommand = "command";

        /// <summary>
        /// フロー(flow)
        /// </summary>
        public const string StarterFlow = "flow";

        #endregion

        /// <summary>
        /// すべてを表示するためのアイテム
        /// </summary>
        public const string LogShowSelectAll = "All";

        /// <summary>
        /// 実行ログを表示するためのアイテム
        /// </summary>
        public const string LogShowSelectExecute = "Execute";

        /// <summary>
        /// 業務ログを表示するためのアイテム
        /// </summary>
        public const string LogShowSelectOperation = "Operation";

        /// <summary>
        /// プロパティのボタンのタグの値「New」
        /// </summary>
        public const string ModeNew = "New";

        /// <summary>
        /// プロパティのボタンのタグの値「Edit」
        /// </summary>
        public const string ModeEdit = "Edit";

        /// <summary>
        /// プロパティのボタンのタグの値「Copy」
        /// </summary>
        public const string ModeCopy = "Copy";

        /// <summary>
        /// HTMLのフォント色情報ヘッダ
        /// </summary>
        public const string HtmlColorHead = "0x";

        /// <summary>
        /// データが偶数行にある場合のデフォルト背景色
        /// </summary>
        public const string ColorLogOddLineDefault = "FFFFFF";

        /// <summary>
        /// データが奇数行にある場合のデフォルト背景色
        /// </summary>
        public const string ColorLogEvenLineDefault = "C0C0C0";

        /// <summary>
        /// データが再実行で成功した場合のデフォルト背景色
        /// </summary>
        public const string ColorRetryOkDefault = "FFFF00";

        /// <summary>
        /// データが再実行で失敗した場合のデフォルト背景色
        /// </summary>
        public const string ColorRetryNgDefault = "FF0000";

        /// <summary>
        /// 選択した行に対するデフォルト背景色
        /// </summary>
        public const string ColorSelectRowDefault = "0000FF";

        #region プロトコル送信
        /// <summary>
        /// JX送信内容の前に付く文字列
        /// </summary>
        public const string PrefixJXCSend = @"JXCSend_";

        /// <summary>
        /// JX受信内容の前に付く文字列
        /// </summary>
        public const string PrefixJXCReceive = @"JXCReceive_";

        /// <summary>
        /// JX継続内容の前に付く文字列
        /// </summary>
        public const string PrefixJXCContinue = @"JXCContinue_";

        #endregion
        /// <summary>
        /// ヘルプファイルの固定
        /// </summary>
        public const string HelpMain = @"acmsliteneo.htm";

        /// <summary>
        /// ヘルプのリンク先：「5.5.2. ツリー表示部(ユーザー)」
        /// </summary>
        public const string HelpMainTreeViewUser = @"_4.htm";

        /// <summary>
        /// ヘルプのリンク先：「5.5.3. ツリー表示部(フロー)」
        /// </summary>
        public const string HelpMainTreeViewFlow = @"_6.htm";

        /// <summary>
        /// ヘルプのリンク先：「5.6.1. 表示項目」
        /// </summary>
        public const string HelpMainOperationPane = @"_9.htm";

        /// <summary>
        /// ヘルプのリンク先：「5.7.7. 次の起動予定タブ」
        /// </summary>
        public const string HelpMainNextSchedulePane = @"_271.htm";

        /// <summary>
        /// ヘルプのリンク先：「5.7.8. ファイル一覧タブ」
        /// </summary>
        public const string HelpMainFileMaintenancePane = @"_274.htm";

        /// <summary>
        /// ヘルプのリンク先：「3.2.2. 外部アプリケーション仕様」
        /// </summary>
        public const string HelpAfpSettingApplicationList = @"_85.htm";

        /// <summary>
        /// ヘルプのリンク先：「3.2.3.1. JX通信エンジンの設定」
        /// </summary>
        public const string HelpAfpJxcApplicationErrorParameter = @"_97.htm";

        /// <summary>
        /// ヘルプのリンク先：「3.2.3.2. uApplicationの設定」
        /// </summary>
        public const string HelpAfpUserApplicationParameter = @"_103.htm";

        /// <summary>
        /// ヘルプのリンク先：「3.2.3.3. uApplicationエラー時の設定」
        /// </summary>
        public const string HelpAfpUserApplicationFaultParameter = @"_107.htm";

        /// <summary>
        /// ヘルプのリンク先：「3.2.3.5. アプリケーション(uApplication)エラー時の設定」
        /// </summary>
        public const string HelpAfpAnyApplicationFaultParameter = @"_115.htm";

        /// <summary>
        /// ヘルプのリンク先：「3.2.3.7. アプリケーション(uApplication)エラー時の設定」
        /// </summary>
        public const string HelpAfpAnyApplicationSkipParameter = @"_122.htm";

        #endregion

        #region システムツリーのチェック処理に関する定数

        /// <summary>
        /// 再処理の値
        /// </summary>
        public enum ResultCode
        {
            /// <summary>
            /// 正常
            /// </summary>
            OK = 0,

            /// <summary>
            /// レスポンスボディがない
            /// </summary>
            NoResponseBody = 1,

            /// <summary>
            /// キャンセル
            /// </summary>
            Cancelled = 2,

            /// <summary>
            /// プロパティの異常
            /// </summary>
            PropertyError = 3,

            /// <summary>
            /// SSLエラー
            /// </summary>
            SecurityError = 4,

            /// <summary>
            /// タイムアウトエラー
            /// </summary>
            Timeout = 5,

            /// <summary>
            /// ﾃﾞｰﾀ送受信時の異常
            /// </summary>
            TransmissionError = 6,

            /// <summary>
            /// ﾌｧｲﾙ操作時の異常
            /// </summary>
            FileSystemError = 7,

            /// <summary>
            /// 解凍異常
            /// </summary>
            DecompressError = 8,

            /// <summary>
            /// ﾊﾞｯｸｱｯﾌﾟ処理異常
            /// </summary>
            BackupError = 9,

            /// <summary>
            /// 致命的なエラー
            /// </summary>
            FatalError = 10
        }

        #endregion

        #region 受信情報DAT列番号
        /// <summary>
        /// 受信情報Datに格納している列
        /// </summary>
        public enum ReceiveInformationDatColumns
        {
            /// <summary>
            /// 受信データファイル名
            /// </summary>
            ReceiveDataFileName = 0,
            /// <summary>
            /// ユーザ
            /// </summary>
            User = 1,
            /// <summary>
            /// ファイル
            /// </summary>
            File = 2,
            /// <summary>
            /// 送受信区分
            /// </summary>
            SendOrReceive = 3,
            /// <summary>
            /// ファイル形式
            /// </summary>
            FormatType = 4,
            /// <summary>
            /// 文書種別
            /// </summary>
            DocumentType = 5,
            /// <summary>
            /// 受信日時
            /// </summary>
            ReceiveDateTime =6,
            /// <summary>
            /// ユーザ指定
            /// </summary>
            UserSpecification = 7,
            /// <summary>
            /// ユーザURI
            /// </summary>
            UserUri = 8,
            /// <summary>
            /// 自企業指定
            /// </summary>
            SelfSpecification = 9,
            /// <summary>
            /// 自企業URI
            /// </summary>
            SelfUri= 10,
            /// <summary>
            /// メッセージID
            /// </summary>
            MessageId = 11,
            /// <summary>
            /// 二重化受信
            /// </summary>
            DoublyReception = 12,
            /// <summary>
            /// 圧縮種別
            /// </summary>
            CompressType = 13
        } 
        #endregion

        #region 戻り値

        #region 実行終了コード（終了コード）

        /// <summary>
        /// 実行終了コード（終了コード）
        /// </summary>
        public enum ReturnCode
        {
            /// <summary>
            /// 正常終了 異常終了しなかった場合
            /// </summary>
            NormallyEnded = 0,

            /// <summary>
            /// 転送後処理異常	 （ユーザ別リトライ回数 = 指定あり かつ ユーザ別リトライ回数取得エラー）
            /// （ユーザ別リトライ回数 = 指定あり かつ 機能別リトライ回数取得エラー）
            /// （ユーザ別リトライ回数 = 指定あり かつ システムリトライ回数取得エラー）
            /// （ユーザ別リトライ回数 = 指定あり かつ ユーザ別リトライ間隔取得エラー）
            /// （ユーザ別リトライ回数 = 指定あり かつ 機能別リトライ間隔取得エラー）
            /// （ユーザ別リトライ回数 = 指定あり かつ システムリトライ間隔取得エラー
            /// </summary>
            PostTransmissionAbnormally,

            /// <summary>
            /// 転送処理中断 （SOAPクライアントの返却値 = Trueの場合）
            /// </summary>
            TransmissionAbnormally,

            /// <summary>
            /// パラメータのエラー 起動時の指定パラメータに不正な値が指定されている場合
            /// </summary>
            ParameterError,

            /// <summary>
            /// 多重起動 起動時の指定パラメータに不正な値が指定されている場合
            /// </summary>
            MultipleExecution,

            /// <summary>
            /// 一部未転送データあり 指定された再転記回数を超えても、転送しなかったファイルを残して終了した場合
            /// </summary>
            TransmissionIsNotComplete,

            /// <summary>
            /// キャンセルされた 計測機能値の割り当てが 0　の場合
            /// </summary>
            Cancelled,

            /// <summary>
            /// ファイルがない 処理開始時に転送対象となるファイルが無い場合
            /// </summary>
            NoFile,

            /// <summary>
            /// 機能ライセンス権限なし
            /// 取得したライセンスが無い場合
            /// 機能ライセンス権限の確認結果 = 「不許可」ライセンスファイルの出力方式「0：個別ファイル出力方式」の有効期間の終了を過ぎた
            /// 取得したライセンスの有効数が０以下の場合
            /// </summary>
            NoLicense,

            /// <summary>
            /// メッセージIDの重複 ファイル管理情報DBの確認結果が OK だが、送信しようとしたメッセージＩＤの値がファイル管理情報DBに存在する場合
            /// </summary>
            DuplicatedMessageID,

            /// <summary>
            /// 受信データ解凍エラー 解凍エラーで受信ファイルの解凍を失敗した場合
            /// </summary>
            DecompressError,

            /// <summary>
            /// バックアップエラー
            /// </summary>
            BackupError
        }

        #endregion

        #endregion

        #region 定数の使い方
        /// <summary>
        /// システム共通定数ファイルに記載されている定数
        /// パラメータの定義ファイルに記載されている定数
        /// パラメータの定義ファイルに記載されている定数は Ver.1.3.25.0 以前はSystem.Settingsだった。
        /// </summary>
        public const string SystemSettingsFile = @"System.settings";

        /// <summary>
        /// ACMSライトネオＪＸの実行ファイル名
        /// </summary>
        public const string JxExeName = @"NeoJxClient.exe";

        /// <summary>
        /// ACMSライトネオＺＧＮの実行ファイル名
        /// </summary>
        public const string ZgnExeName = @"NeoZgnClient.exe";

        /// <summary>
        /// 次の起動予定ファイル名
        /// </summary>
        public const string NextScheduleFile = @"NextSchedule.xml";

        /// <summary>
        /// ヘルプファイルはACMSライトネオ稼動ディレクトリ直下にある。
        /// </summary>
        public const string HelpFile = @"NeoHelp.chm";

        /// <summary>
        /// ACMSライトネオの実行ディレクトリ
        /// </summary>
        /// <remarks>
        /// 実行ディレクトリなどを定数で規定し、パスの変更時に設定を変更しなくて済むように
        /// </remarks>
        public const string ApplicationFixedPath = @"";

        /// <summary>
        /// ログ表示数指定：未指定時にデフォルトで表示する件数
        /// </summary>
        public const int DisplayCountDefault = 50;

        #endregion

        #region 内部定数

        /// <summary>
        /// 他プロセス使用中の再試行回数
        /// </summary>
        private const int RETRY_COUNT_OTHER_PROCESS_USING = 20;

        /// <summary>
        /// 他プロセス使用中の再試行間隔(ミリ秒)
        /// </summary>
        private const int RETRY_INTERVAL_OTHER_PROCESS_USING = 500;

        /// <summary>
        /// WCFのエンドポイントアドレスの先頭部分
        /// </summary>
        private const string WCF_END_POINT_ADDRESS = "net.pipe://localhost/neo/";

        #endregion

        #region フィールド

        /// <summary>
        /// Container for the DataTableSystemSettings table, created anew by GetSetting on its first
        /// successful load. SetSetting writes changed values back through it by table name, so it
        /// must exist before SetSetting reaches its table update.
        /// </summary>
        private DataSet dataSetCommon;
        /// <summary>
        /// Set by setDataSet to each new row and then by GetSetting to the table's last row. A
        /// non-null value is what makes later GetSetting calls return true at once without
        /// rebuilding the table.
        /// </summary>
        private DataRow dataRowSystemSettings;
        /// <summary>
        /// Fixed plus variable text for message ID 10000033, composed once in the constructor.
        /// </summary>
        private string messageDiskFull;
        /// <summary>
        /// Guidance text for the same message ID, also composed once in the constructor.
        /// </summary>
        private string guidanceDiskFull;
        /// <summary>
        /// Value of the NeoName setting read from the DataTable by GetSetting. setDataSet uses it
        /// as its error dialog title and substitutes an empty string while it is still unset.
        /// </summary>
        private string neoName;
        /// <summary>
        /// Static, so every caller of the static getters shares one parsed copy of the settings
        /// file. It is replaced wholesale each time GetSystemSettingsDocument succeeds and keeps
        /// its previous value when a reload fails.
        /// </summary>
        private static XDocument systemSettingsDocument;
        /// <summary>
        /// Suffix of the resource keys used by GetFixedMessage, GetVariableMessage and GetGuidance.
        /// Many methods overwrite it just before building a message, so at any moment it holds
        /// whatever the last such method set.
        /// </summary>
        private string _MessageID;
        /// <summary>
        /// Backing field of DataTableSystemSettings; null until createDataSet runs inside
        /// GetSetting.
        /// </summary>
        private DataTable _DataTableSystemSettings;
        /// <summary>
        /// Directory the settings file is resolved against; set once by getSystemSettingPath.
        /// </summary>
        private string _ApplicationPath;
        /// <summary>
        /// Filled from Environment.MachineName on each successful settings load, and empty before
        /// that.
        /// </summary>
        private string _MachineName;
        private bool _IsStartUp;
        /// <summary>
        /// The three log sequences start as empty XElement sequences rather than null, so
        /// enumerating them before anything assigns them yields nothing instead of throwing.
        /// </summary>
        private IEnumerable<XElement> _Logs;
        private IEnumerable<XElement> _SelectedLogs;
        private IEnumerable<XElement> _TopLogs;
        /// <summary>
        /// Full path of the settings file; once it is non-empty, getSystemSettingPath leaves it
        /// unchanged.
        /// </summary>
        private string _SystemSettingPath;
        private IconType _NeoSelectedIconType;
        /// <summary>
        /// The only selection string the constructor leaves at null; the other selection strings
        /// start empty.
        /// </summary>
        private string _NeoSelectedProtocol;
        private string _NeoSelectedUser;
        private string _NeoSelectedFile;
        private string _NeoSelectedFlow;
        private string _NeoSelectedSchedule;
        private string _NeoSelectedFileMonitor;
        private FlowType _NeoParentFlowType;
        /// <summary>
        /// _IsCanUseSettingFile and _IsProcessing start false in the constructor, and only their
        /// property setters change them.
        /// </summary>
        private bool _IsCanUseSettingFile;
        private bool _IsProcessing;
        /// <summary>
        /// Written by isUpdateSetting each time SetSetting checks for changes, so after a
        /// SetSetting call it reports whether the last comparison found a differing value.
        /// </summary>
        private bool _IsSettingUpdate;
        /// <summary>
        /// Starts at 0 because the constructor leaves it unset; only the ExitCode setter changes
        /// it.
        /// </summary>
        private int _ExitCode;
        /// <summary>
        /// _FixedMessage, _VariableMessage and _Guidance are separate from GetFixedMessage and its
        /// siblings, which return text without storing it here.
        /// </summary>
        private string _FixedMessage;
        private string _VariableMessage;
        private string _Guidance;

        #endregion

        #region プロパティ

        /// <summary>
        /// メッセージID
        /// </summary>
        public string MessageID
        {
            get { return _MessageID; }
            set { _MessageID = value; }
        }

        /// <summary>
        /// システム設定のデータテーブル
        /// </summary>
        public DataTable DataTableSystemSettings
        {
            // Replacing the table through this setter does not change dataSetCommon, whose table
            // SetSetting updates by name.
            get { return _DataTableSystemSettings; }
            set { _DataTableSystemSettings = value; }
        }

        /// <summary>
        /// アプリケーションのパス
        /// </summary>
        public string ApplicationPath
        {
            get { return _ApplicationPath; }
            set { _ApplicationPath = value; }
        }

        /// <summary>
        /// マシン名
        /// </summary>
        public string MachineName
        {
            get { return _MachineName; }
            set { _MachineName = value; }
        }

        /// <summary>
        /// スタートアップのショートカットを削除するかどうか
        /// </summary>
        public bool IsStartUp
        {
            // True makes StartUp delete the startup shortcut; false makes it create one if
            // missing. SetStartup sets this just before calling StartUp.
            get { return _IsStartUp; }
            set { _IsStartUp = value; }
        }

        /// <summary>
        /// ログ
        /// </summary>
        public IEnumerable<XElement> Logs
        {
            // Plain storage for callers; no method in this class reads or filters these log
            // sequences.
            get { return _Logs; }
            set { _Logs = value; }
        }

        /// <summary>
        /// 選択されたログ
        /// </summary>
        public IEnumerable<XElement> SelectedLogs
        {
            get { return _SelectedLogs; }
            set { _SelectedLogs = value; }
        }

        /// <summary>
        /// 先頭のログ
        /// </summary>
        public IEnumerable<XElement> TopLogs
        {
            get { return _TopLogs; }
            set { _TopLogs = value; }
        }

        /// <summary>
        /// システム設定ファイルのパス
        /// </summary>
        public string SystemSettingPath
        {
            // Changing this after construction reloads nothing; GetSetting(), SetSetting,
            // ElementInsert and GetSystemSettingsDocument read the new path on their next call.
            get { return _SystemSettingPath; }
            set { _SystemSettingPath = value; }
        }

        /// <summary>
        /// 選択されたアイコンの種別
        /// </summary>
        public IconType NeoSelectedIconType
        {
            get { return _NeoSelectedIconType; }
            set { _NeoSelectedIconType = value; }
        }

        /// <summary>
        /// 選択されたプロトコル
        /// </summary>
        public string NeoSelectedProtocol
        {
            // Null until a caller assigns it, unlike the other selection properties.
            get { return _NeoSelectedProtocol; }
            set { _NeoSelectedProtocol = value; }
        }

        /// <summary>
        /// 選択された取引先
        /// </summary>
        public string NeoSelectedUser
        {
            get { return _NeoSelectedUser; }
            set { _NeoSelectedUser = value; }
        }

        /// <summary>
        /// 選択されたファイル
        /// </summary>
        public string NeoSelectedFile
        {
            get { return _NeoSelectedFile; }
            set { _NeoSelectedFile = value; }
        }

        /// <summary>
        /// 選択されたフロー
        /// </summary>
        public string NeoSelectedFlow
        {
            get { return _NeoSelectedFlow; }
            set { _NeoSelectedFlow = value; }
        }

        /// <summary>
        /// 選択されたスケジュール
        /// </summary>
        public string NeoSelectedSchedule
        {
            get { return _NeoSelectedSchedule; }
            set { _NeoSelectedSchedule = value; }
        }

        /// <summary>
        /// 選択されたフォルダ監視
        /// </summary>
        public string NeoSelectedFileMonitor
        {
            get { return _NeoSelectedFileMonitor; }
            set { _NeoSelectedFileMonitor = value; }
        }

        /// <summary>
        /// 親のフローの種別
        /// </summary>
        public FlowType NeoParentFlowType
        {
            get { return _NeoParentFlowType; }
            set { _NeoParentFlowType = value; }
        }

        /// <summary>
        /// 設定ファイルが使用可能かどうか
        /// </summary>
        public bool IsCanUseSettingFile
        {
            get { return _IsCanUseSettingFile; }
            set { _IsCanUseSettingFile = value; }
        }

        /// <summary>
        /// 処理中かどうか
        /// </summary>
        public bool IsProcessing
        {
            get { return _IsProcessing; }
            set { _IsProcessing = value; }
        }

        /// <summary>
        /// 設定が更新されたかどうか
        /// </summary>
        public bool IsSettingUpdate
        {
            // Reflects the last isUpdateSetting result; see SetSetting.
            get { return _IsSettingUpdate; }
            set { _IsSettingUpdate = value; }
        }

        /// <summary>
        /// 終了コード
        /// </summary>
        public int ExitCode
        {
            // No method here sets this; its meaning is up to the callers that store and read it.
            get { return _ExitCode; }
            set { _ExitCode = value; }
        }

        /// <summary>
        /// 固定メッセージ
        /// </summary>
        public string FixedMessage
        {
            get { return _FixedMessage; }
            set { _FixedMessage = value; }
        }

        /// <summary>
        /// 可変メッセージ
        /// </summary>
        public string VariableMessage
        {
            get { return _VariableMessage; }
            set { _VariableMessage = value; }
        }

        /// <summary>
        /// ガイダンス
        /// </summary>
        public string Guidance
        {
            get { return _Guidance; }
            set { _Guidance = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private Common()
        {
            // The constructor is private and runs once, for the static singleton field, so these
            // defaults are the starting state every GetInstance caller sees.
            dataSetCommon = null;
            _DataTableSystemSettings = null;
            dataRowSystemSettings = null;
            _MessageID = string.Empty;
            _ApplicationPath = string.Empty;
            _MachineName = string.Empty;
            _SystemSettingPath = string.Empty;
            _Logs = XElement.EmptySequence;
            _SelectedLogs = XElement.EmptySequence;
            _TopLogs = XElement.EmptySequence;
            _NeoSelectedIconType = IconType.Root;
            _NeoSelectedUser = string.Empty;
            _NeoSelectedFile = string.Empty;
            _NeoSelectedFlow = string.Empty;
            _NeoSelectedSchedule = string.Empty;
            _NeoSelectedFileMonitor = string.Empty;
            _NeoParentFlowType = FlowType.None;
            _IsCanUseSettingFile = false;
            _IsProcessing = false;
            // Must run before ElementInsert and GetSystemSettingsDocument, because both open the
            // file at _SystemSettingPath.
            getSystemSettingPath();
            // The message helpers read _MessageID, so it is set first; the texts for this ID are
            // then cached in messageDiskFull and guidanceDiskFull.
            _MessageID = "10000033";
            messageDiskFull = GetFixedMessage() + Environment.NewLine;
            // A single space fills {0}, so any {0} placeholder in that template is replaced by a
            // blank instead of showing literally.
            messageDiskFull += GetVariableMessage(" ");
            guidanceDiskFull = GetGuidance();
            // Defaults are inserted and saved before the document is loaded, so the cached
            // document already holds every name from the SetName resource list. Nothing here
            // catches exceptions from ElementInsert; thrown during static initialization of the
            // singleton, they surface as TypeInitializationException on first use of the class.
            ElementInsert();
            // Loads the static systemSettingsDocument that GetSystemSettings and the other static
            // getters read; if this fails, a dialog is shown and the document stays null.
            GetSystemSettingsDocument();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~Common()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// WCFのエンドポイントアドレスを取得する
        /// </summary>
        public static string GetWcfEndPointAddress(WcfServices wcfServices)
        {
            StringBuilder address = new StringBuilder(WCF_END_POINT_ADDRESS);
            address.Append(GetSystemSettings("LicenseKey")).Append("/").Append(wcfServices.ToString());
            return address.ToString();
        }

        /// <summary>
        /// 関連IDを付けたWCFのエンドポイントアドレスを取得する
        /// </summary>
        public static string GetWcfEndPointAddress(WcfServices wcfServices, string relationID)
        {
            StringBuilder address = new StringBuilder(WCF_END_POINT_ADDRESS);
            address.Append(GetSystemSettings("LicenseKey")).Append("/").Append(wcfServices.ToString()).Append("/").Append(relationID);
            return address.ToString();
        }

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        public static Common GetInstance()
        {
            // Returns the instance built during static initialization; the runtime runs the static
            // initializer once, so all callers get the same object.
            return singleton;
        }

        /// <summary>
        /// 実行アセンブリのディレクトリに対象を結合したパスを取得する
        /// </summary>
        public static string GetAssembly(string targetAssembly)
        {
            // Resolves against the assembly that contains this class, not necessarily the entry
            // executable.
            Assembly assembly = Assembly.GetExecutingAssembly();
            string path = string.Empty;
            // Appending to an empty string turns a null directory name into an empty string.
            path += Path.GetDirectoryName(assembly.Location);
            // A null or empty target returns the directory itself; getSystemSettingPath relies on
            // this by passing an empty string.
            if (!string.IsNullOrEmpty(targetAssembly))
            {
                path = Path.Combine(path, targetAssembly);
            }
            return path;
        }

        /// <summary>
        /// 稼動ディレクトリを取得する
        /// </summary>
        public static string GetNeoRoot()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Gives the same result as GetAssembly with an empty target.
            return string.Empty + Path.GetDirectoryName(assembly.Location);
        }

        /// <summary>
        /// システム設定を読み込む
        /// </summary>
        public bool GetSetting()
        {
            // Uses the path chosen in the constructor.
            return GetSetting(_SystemSettingPath);
        }

        /// <summary>
        /// 指定したシステム設定ファイルを読み込む
        /// </summary>
        public bool GetSetting(string systemSettingsPath)
        {
            bool result = false;
            try
            {
                // Reloads the shared XDocument on every call, even when the DataTable is already
                // built. The XDocument always comes from _SystemSettingPath, while the DataTable
                // below is filled from systemSettingsPath.
                GetSystemSettingsDocument();
                // A row already present means an earlier call built the table, so the method
                // returns true without re-reading the file. Later file changes reach the DataTable
                // only through SetSetting.
                if (dataRowSystemSettings != null)
                {
                    result = true;
                    return result;
                }
                // The table is created inside this new DataSet, so from here on dataSetCommon and
                // _DataTableSystemSettings refer to the same table.
                dataSetCommon = new DataSet("DataSetCommon");
                createDataSet();
                // setDataSet ends the process if the file cannot be loaded or parsed, so the lines
                // below run only after it has finished.
                setDataSet(systemSettingsPath);
                _MachineName = Environment.MachineName;
                // Stores the last row so the check above sees the table as built. With no setting
                // elements, Rows[-1] throws and the catch shows the error.
                dataRowSystemSettings = _DataTableSystemSettings.Rows[_DataTableSystemSettings.Rows.Count - 1];
                DataView view = new DataView(_DataTableSystemSettings);
                // A missing NeoName setting leaves the view empty, so view[0] throws and the
                // method returns false after the dialog.
                view.RowFilter = "SettingName = 'NeoName'";
                neoName = (string)view[0]["SettingValue"];
                view.Dispose();
                result = true;
            }
            catch (Exception ex)
            {
                // Shows the raw exception text and stack trace, with the failing method as the
                // title, then falls through to return false.
                MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace, ex.TargetSite.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// 設定値に変更があるかどうかを判定する
        /// </summary>
        private bool isUpdateSetting(XmlDocument xmlDoc, Dictionary<string, string> setting)
        {
            // Reset first, so the flag describes only this comparison.
            _IsSettingUpdate = false;
            try
            {
                foreach (KeyValuePair<string, string> item in setting)
                {
                    // Walks the Neo.Settings section under configuration/userSettings. A setting
                    // counts as changed only when its name matches a key and its value text
                    // differs after both sides are trimmed, so a file value " 30 " equals a new
                    // value "30". Keys with no matching setting never count.
                    foreach (XmlNode node in xmlDoc["configuration"]["userSettings"]["Neo.Settings"])
                    {
                        if (node.Name.Equals("setting")
                            && node.Attributes.GetNamedItem("name").Value.Equals(item.Key)
                            && node.FirstChild.Name.Equals("value")
                            && !node.FirstChild.InnerText.Trim().Equals(item.Value.Trim()))
                        {
                            _IsSettingUpdate = true;
                            // The inner break leaves the node loop, and the check below then
                            // leaves the key loop, so the first difference ends the search.
                            break;
                        }
                    }
                    if (_IsSettingUpdate)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            // After a difference is found the loops stop, so an exception such as a missing
            // section or a setting without a name attribute can only happen while the flag is
            // still false, and the method then returns false.
            return _IsSettingUpdate;
        }

        /// <summary>
        /// システム設定を保存する
        /// </summary>
        public bool SetSetting(Dictionary<string, string> setting)
        {
            bool result = false;
            // Up to 20 attempts with a 500 ms pause after each failed one, so a file held by
            // another process is retried for about ten seconds before the method returns false.
            for (int retry = 0; retry < RETRY_COUNT_OTHER_PROCESS_USING; retry++)
            {
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    // When the build's settings version differs from the one read from the cached
                    // document, a Version entry is added to the caller's dictionary. The call
                    // therefore changes that dictionary, and the new version is written along with
                    // the other values.
                    string version = GetSystemSettingsVersion();
                    if (!version.Equals(ReadSystemSettingsVersion()))
                    {
                        setting["Version"] = version;
                    }
                    xmlDoc.Load(_SystemSettingPath);
                    // If no value differs, nothing is written and the call succeeds at once; this
                    // also skips the DataTable update below.
                    if (!isUpdateSetting(xmlDoc, setting))
                    {
                        result = true;
                        break;
                    }
                    foreach (KeyValuePair<string, string> item in setting)
                    {
                        // Every setting whose name matches a key gets the new value text; keys
                        // absent from the file are not added here.
                        foreach (XmlNode node in xmlDoc["configuration"]["userSettings"]["Neo.Settings"])
                        {
                            if (node.Name.Equals("setting")
                                && node.Attributes.GetNamedItem("name").Value.Equals(item.Key)
                                && node.FirstChild.Name.Equals("value"))
                            {
                                node.FirstChild.InnerText = item.Value;
                            }
                        }
                    }
                    // The file is written before the DataTable is updated. If the table update
                    // throws, the next attempt starts from a file that already holds the new
                    // values, finds no difference and returns true.
                    xmlDoc.Save(_SystemSettingPath);
                    foreach (KeyValuePair<string, string> item in setting)
                    {
                        // Apostrophes in the key are doubled so the filter expression stays well
                        // formed: key O'Name becomes SettingName = 'O''Name'. The static
                        // systemSettingsDocument is not refreshed here, so GetSystemSettings
                        // returns old values until GetSystemSettingsDocument runs again.
                        dataSetCommon.Tables["DataTableSystemSettings"].Select("SettingName = '" + item.Key.Replace("'", "''") + "'")[0]["SettingValue"] = item.Value;
                    }
                    result = true;
                }
                catch (Exception ex)
                {
                    // Only a full or unreadable current drive ends the loop early; any other error
                    // falls through to the sleep and another attempt.
                    if (CheckDiskFull())
                    {
                        // Shows the fixed text for this ID followed by the exception message, then
                        // ends the whole process with exit code 0.
                        _MessageID = "10201604";
                        ShowMessageError(string.Format("{0}{1}", GetFixedMessage(), ex.Message), GetNeoName());
                        ex.Data.Clear();
                        Environment.Exit(0);
                        return result;
                    }
                }
                if (result)
                {
                    break;
                }
                Thread.Sleep(RETRY_INTERVAL_OTHER_PROCESS_USING);
            }
            return result;
        }

        /// <summary>
        /// アプリケーション構成ファイルのネットワークトレースの設定を保存する
        /// </summary>
        public bool SetConfig(bool IsOutputNetworkTrace, string OutPutNetworkTraceFile, string AppConfigPath)
        {
            bool result = false;
            // Read once before the loop; an empty or missing TraceOutputOptions setting falls back
            // to DateTime.
            string traceOutputOptions = GetSystemSettings(TRACEOUTPUTOPTIONS_SETTING_KEY);
            if (string.IsNullOrEmpty(traceOutputOptions))
            {
                traceOutputOptions = TRACEOUTPUTOPTIONS_DEFAULT;
            }
            for (int retry = 0; retry < RETRY_COUNT_OTHER_PROCESS_USING; retry++)
            {
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    // Only the direct children of configuration/system.diagnostics are inspected,
                    // and within each only its first child element.
                    xmlDoc.Load(AppConfigPath);
                    foreach (XmlNode node in xmlDoc["configuration"]["system.diagnostics"])
                    {
                        if (node.Name.Equals("switches"))
                        {
                            // The NetSwitch switch becomes Verbose when network tracing is on and
                            // Off otherwise.
                            if (node.FirstChild.Name.Equals("add") && node.FirstChild.Attributes.GetNamedItem("name").Value.Equals("NetSwitch"))
                            {
                                if (IsOutputNetworkTrace)
                                {
                                    node.FirstChild.Attributes.GetNamedItem("value").Value = "Verbose";
                                }
                                else
                                {
                                    node.FirstChild.Attributes.GetNamedItem("value").Value = "Off";
                                }
                            }
                        }
                        else if (node.Name.Equals("sharedListeners") && node.FirstChild.Name.Equals("add") && node.FirstChild.Attributes.GetNamedItem("name").Value.Equals("TextLog"))
                        {
                            // The TextLog shared listener gets the trace file path as its
                            // initializeData.
                            node.FirstChild.Attributes.GetNamedItem("initializeData").Value = OutPutNetworkTraceFile;
                            XmlAttribute optionsAttribute = null;
                            // Looks for an existing traceOutputOptions attribute so that it is
                            // overwritten rather than added a second time.
                            foreach (XmlAttribute attribute in node.FirstChild.Attributes)
                            {
                                if (attribute.Name.Equals(TRACEOUTPUTOPTIONS_ATTRIBUTE))
                                {
                                    optionsAttribute = attribute;
                                    break;
                                }
                            }
                            if (optionsAttribute == null)
                            {
                                // Created through the owning document, because XmlDocument needs
                                // attributes to come from the document they are attached in.
                                optionsAttribute = xmlDoc.CreateAttribute(TRACEOUTPUTOPTIONS_ATTRIBUTE);
                                optionsAttribute.Value = traceOutputOptions;
                                node.FirstChild.Attributes.Append(optionsAttribute);
                            }
                            else
                            {
                                optionsAttribute.Value = traceOutputOptions;
                            }
                        }
                    }
                    // Trace.Refresh makes System.Diagnostics re-read its configuration, so the new
                    // switch and listener settings take effect in this process.
                    xmlDoc.Save(AppConfigPath);
                    Trace.Refresh();
                    result = true;
                }
                catch (Exception ex)
                {
                    // Every failed attempt shows the exception message before the disk check, so
                    // repeated failures show one dialog per attempt.
                    ShowMessageError(ex.Message, GetNeoName());
                    if (CheckDiskFull())
                    {
                        // On a full drive, the message for this ID is shown after the general one
                        // and the process exits with code 0.
                        _MessageID = "10201606";
                        ShowMessageError(string.Format("{0}{1}", GetFixedMessage(), ex.Message), GetNeoName());
                        ex.Data.Clear();
                        Environment.Exit(0);
                    }
                }
                if (result)
                {
                    break;
                }
                Thread.Sleep(RETRY_INTERVAL_OTHER_PROCESS_USING);
            }
            return result;
        }

        /// <summary>
        /// 固定メッセージを取得する
        /// </summary>
        public string GetFixedMessage()
        {
            string message = string.Empty;
            // The resource key is F plus the current message ID, so ID 10000013 looks up F10000013
            // in the FixedMessage table. Prefixing an empty string turns a null lookup result into
            // an empty string.
            message += Utility.GetStringTable("Privano.Neo.FixedMessage", "F" + _MessageID);
            return message;
        }

        /// <summary>
        /// 可変メッセージを取得する
        /// </summary>
        public string GetVariableMessage(params string[] messageParams)
        {
            string message = string.Empty;
            // Looks up V plus the message ID, then replaces {0}, {1} and so on with the parameters
            // in order.
            message += mergeVariabreMessage(Utility.GetStringTable("Privano.Neo.VariableMessage", "V" + _MessageID), messageParams);
            return message;
        }

        /// <summary>
        /// ガイダンスを取得する
        /// </summary>
        public string GetGuidance()
        {
            string guidance = string.Empty;
            // Looks up G plus the message ID; a null lookup result becomes an empty string.
            guidance += Utility.GetStringTable("Privano.Neo.Guidance", "G" + _MessageID);
            return guidance;
        }

        /// <summary>
        /// 情報メッセージを表示する
        /// </summary>
        public static void ShowMessageInfo(string message, string title)
        {
            // Asterisk is the information icon.
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 警告メッセージを表示する
        /// </summary>
        public static void ShowMessageWarn(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        public static void ShowMessageError(string message, string title)
        {
            // Hand is the error icon; ShowMessageStop below uses the same icon, so the two differ
            // only by name.
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// 停止メッセージを表示する
        /// </summary>
        public static void ShowMessageStop(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// 文字列をboolに変換する。変換できない場合はfalse
        /// </summary>
        public static bool TryParseBool(string targetValue)
        {
            bool value;
            // bool.TryParse accepts True or False in any letter case, with surrounding white
            // space. Anything else, including null, leaves isParsed false, and that false is what
            // gets returned.
            bool isParsed = bool.TryParse(targetValue, out value);
            if (isParsed)
            {
                return value;
            }
            return isParsed;
        }

        /// <summary>
        /// 文字列をintに変換する。変換できない場合は0
        /// </summary>
        public static int TryParseInt(string targetValue)
        {
            int value;
            // Null, non-numeric and out-of-range text all give 0; "3000000000" exceeds int and
            // returns 0, so 0 cannot be told apart from a failed parse.
            if (int.TryParse(targetValue, out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// 文字列をlongに変換する。変換できない場合は0
        /// </summary>
        public static long TryParseInt64(string targetValue)
        {
            long value;
            // Same rule with a 64-bit range: "3000000000" parses, while "abc" gives 0L.
            if (long.TryParse(targetValue, out value))
            {
                return value;
            }
            return 0L;
        }

        /// <summary>
        /// オブジェクトを文字列に変換する
        /// </summary>
        public static string TryParseString(object targetObject)
        {
            string value = string.Empty;
            try
            {
                // Convert.ToString returns an empty string for null, and the += keeps the result
                // non-null even if a ToString returns null; an exception from a custom ToString is
                // swallowed and yields an empty string.
                value += Convert.ToString(targetObject);
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// 文字列を日時に変換する。変換できない場合はDateTime.MinValue
        /// </summary>
        public static DateTime TryParseDateTime(string targetValue)
        {
            DateTime value;
            // Uses the current culture's date formats. Null or unparseable text gives
            // DateTime.MinValue, which checkOperationDate treats as unset.
            if (DateTime.TryParse(targetValue, out value))
            {
                return value;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// 日時として解釈できるかどうか
        /// </summary>
        public static bool CheckDateTime(string targetDateTime)
        {
            DateTime value;
            // Same parse rule as TryParseDateTime, returning only whether it succeeded.
            return DateTime.TryParse(targetDateTime, out value);
        }

        /// <summary>
        /// ディスクフルかどうかを判定する
        /// </summary>
        public bool CheckDiskFull(IOException ioex)
        {
            // The exception is not inspected; the answer comes only from the state of the current
            // drive.
            return CheckDiskFull();
        }

        /// <summary>
        /// ディスクフルかどうかを判定する
        /// </summary>
        public bool CheckDiskFull(Exception ex)
        {
            // As with the IOException overload, only the drive state decides.
            return CheckDiskFull();
        }

        /// <summary>
        /// カレントドライブがディスクフルかどうかを判定する
        /// </summary>
        public bool CheckDiskFull()
        {
            bool isDiskFull = false;
            try
            {
                // Takes the first character of the current directory as the drive letter, so
                // C:\Work gives C. A UNC current directory yields a backslash, which DriveInfo
                // rejects, and the catch then reports a full disk.
                DriveInfo drive = new DriveInfo(Environment.CurrentDirectory.Substring(0, 1));
                if (drive.IsReady)
                {
                    // Only exactly zero free bytes counts as full; a drive with a few bytes left
                    // is reported as not full.
                    if (drive.AvailableFreeSpace == 0L)
                    {
                        isDiskFull = true;
                    }
                }
                else
                {
                    // A drive that is not ready, such as an empty removable drive, is treated as
                    // full.
                    isDiskFull = true;
                }
            }
            catch (Exception)
            {
                isDiskFull = true;
            }
            return isDiskFull;
        }

        /// <summary>
        /// フォルダが無ければ作成する。作成できない場合はメッセージを表示して終了する
        /// </summary>
        public bool CheckFolder(string targetFolder, string messageTitle, ref string exception)
        {
            // An existing folder returns true at once; otherwise the folder is created, including
            // any missing parent folders.
            if (!Directory.Exists(targetFolder))
            {
                string message = string.Empty;
                try
                {
                    Directory.CreateDirectory(targetFolder);
                }
                catch (IOException ex)
                {
                    // Both IOException branches show message 10000012 with the folder and the
                    // reason, then end the process. Only the non-disk-full branch also copies the
                    // reason into the ref parameter.
                    if (CheckDiskFull(ex))
                    {
                        _MessageID = "10000012";
                        message = message + GetFixedMessage() + Environment.NewLine;
                        message += GetVariableMessage(targetFolder, ex.Message);
                        ShowMessageStop(message, messageTitle);
                        // Environment.Exit does not return, so after any failure to create the
                        // folder the true at the end is never reached.
                        Environment.Exit(0);
                    }
                    else
                    {
                        exception = ex.Message;
                        _MessageID = "10000012";
                        message = message + GetFixedMessage() + Environment.NewLine;
                        message += GetVariableMessage(targetFolder, exception);
                        ShowMessageStop(message, messageTitle);
                        Environment.Exit(0);
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception, such as UnauthorizedAccessException, gets the same
                    // message and exit.
                    exception = ex.Message;
                    _MessageID = "10000012";
                    message = message + GetFixedMessage() + Environment.NewLine;
                    message += GetVariableMessage(targetFolder, exception);
                    ShowMessageStop(message, messageTitle);
                    Environment.Exit(0);
                }
            }
            return true;
        }

        /// <summary>
        /// ファイルの存在を確認する。タイトルが指定されていれば無い場合にメッセージを表示する
        /// </summary>
        public bool CheckFile(string targetFile, string messageTitle)
        {
            bool isExist = false;
            // A null or empty title suppresses the dialog, so StartUp can probe for files
            // silently.
            if (!File.Exists(targetFile))
            {
                if (!string.IsNullOrEmpty(messageTitle))
                {
                    // Message ID 10000013 is shown with its fixed text only; the file path is not
                    // included.
                    _MessageID = "10000013";
                    ShowMessageStop(GetFixedMessage(), messageTitle);
                }
            }
            else
            {
                isExist = true;
            }
            return isExist;
        }

        /// <summary>
        /// スタートアップのショートカットを作成または削除する
        /// </summary>
        public bool StartUp()
        {
            bool result = true;
            // The shortcut name is the NeoName setting plus .lnk, placed in the current user's
            // Startup folder, so NeoName ABC gives ABC.lnk.
            string shortcutName = string.Format("{0}.{1}", GetNeoName(), "lnk");
            string shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), shortcutName);
            if (IsStartUp)
            {
                // A missing shortcut leaves nothing to delete, and the result stays true.
                if (CheckFile(shortcutPath, string.Empty))
                {
                    try
                    {
                        File.Delete(shortcutPath);
                    }
                    catch (Exception)
                    {
                        result = false;
                    }
                }
            }
            else
            {
                try
                {
                    // An existing shortcut is left as it is, whatever it points to.
                    if (!CheckFile(shortcutPath, string.Empty))
                    {
                        string targetPath = Path.Combine(GetNeoRoot(), AutoOperationExeName);
                        // If NeoAutoOperation.exe is absent from the program directory, no
                        // shortcut is made and the method still returns true.
                        if (CheckFile(targetPath, string.Empty))
                        {
                            // The shortcut runs the auto-operation executable in a normal window
                            // and uses the shortcut file name as its description.
                            ShellLink shellLink = new ShellLink() { Description = shortcutName, TargetPath = targetPath, DisplayMode = ShellLink.ShellLinkDisplayMode.Normal };
                            shellLink.Save(shortcutPath);
                            shellLink.Dispose();
                        }
                    }
                }
                catch (Exception)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// ディレクトリ配下の読み取り専用属性を解除する
        /// </summary>
        public static void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            // Assigning Normal replaces every attribute flag, so a read-only folder or file that
            // was also hidden or marked for archiving loses those flags too.
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                dirInfo.Attributes = FileAttributes.Normal;
            }
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }
            // Recurses into every subdirectory, so the whole tree below dirInfo is processed; the
            // recursion goes as deep as the folders are nested.
            foreach (DirectoryInfo subDirectory in dirInfo.GetDirectories())
            {
                RemoveReadonlyAttribute(subDirectory);
            }
        }

        /// <summary>
        /// 数値かどうかを判定する
        /// </summary>
        public static bool IsNumeric(string targetString)
        {
            double value;
            // NumberStyles.Any with the current culture accepts signs, thousands separators,
            // decimals, exponents, currency symbols and parentheses. So "1,000", "-1e3" and "(5)"
            // all count as numeric, while null or empty text does not.
            return double.TryParse(targetString, NumberStyles.Any, null, out value);
        }

        /// <summary>
        /// ファイル名に使用できない文字が含まれていないかを判定する
        /// </summary>
        public static bool IsFileNameCorrect(string address)
        {
            // Empty text is accepted. Null text makes Equals throw NullReferenceException, which
            // is outside the try and reaches the caller.
            if (address.Equals(string.Empty))
            {
                return true;
            }
            try
            {
                // A relative name is resolved against the current directory, so DirectoryName is
                // then that directory.
                FileInfo fileInfo = new FileInfo(address);
                char[] invalidPathChars = Path.GetInvalidPathChars();
                for (int i = 0; i < invalidPathChars.Length; i++)
                {
                    // Checks the directory part against invalid path characters, and below, the
                    // name part against invalid file name characters such as * or ?.
                    if (fileInfo.DirectoryName.Contains(invalidPathChars[i].ToString()))
                    {
                        return false;
                    }
                }
                char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                for (int i = 0; i < invalidFileNameChars.Length; i++)
                {
                    if (fileInfo.Name.Contains(invalidFileNameChars[i].ToString()))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Anything FileInfo itself rejects, such as an illegal character or an over-long
                // path, also gives false.
                return false;
            }
        }

        /// <summary>
        /// 指定した語と二重引用符を取り除く
        /// </summary>
        public static string ReplaceString(string targetString, string replaceWord)
        {
            string replaced = string.Empty;
            string result = string.Empty;
            try
            {
                // Removes every occurrence of replaceWord, then every double quote: -File "a b"
                // with replaceWord "-File " gives a b. A null targetString, or a null or empty
                // replaceWord, throws inside the try, and the result is an empty string.
                replaced += targetString.Replace(replaceWord, "");
                result += replaced.Replace("\"", "");
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// 拡張情報2のパラメータを項目ごとにまとめる
        /// </summary>
        public static ArrayList GetExtend2Paramaters(string[] targetParamaters, bool isFlow)
        {
            // Each piece that starts with a recognised key begins a new entry, and every other
            // piece is appended to the current entry with a " -" joiner.
            ArrayList parameters = new ArrayList();
            int count = 0;
            try
            {
                if (isFlow)
                {
                    for (int i = 0; i < targetParamaters.Length; i++)
                    {
                        // Upper-casing makes key matching case-insensitive. Each key includes its
                        // trailing space, so a piece must hold a key followed by a value to start
                        // an entry. Only FLOW and FILE in the flow set, and USER in the other set,
                        // carry a leading dash.
                        string upper = targetParamaters[i].ToUpper();
                        if (upper.IndexOf("-FLOW ") == 0
                            || upper.IndexOf("-FILE ") == 0
                            || upper.IndexOf("USER ") == 0
                            || upper.IndexOf("PROTOCOL ") == 0
                            || upper.IndexOf("SENDORRECEIVE ") == 0
                            || upper.IndexOf("INFILE ") == 0
                            || upper.IndexOf("OUTFILE ") == 0
                            || upper.IndexOf("RECEIVETYPE ") == 0
                            || upper.IndexOf("ISGETOUTPUTERROR ") == 0
                            || upper.IndexOf("INFOFILE ") == 0
                            || upper.IndexOf("ISOUTPUTHISTORY ") == 0)
                        {
                            parameters.Add(targetParamaters[i]);
                            count++;
                        }
                        else if (upper.IndexOf("CLEAN ") != 0
                            && upper.IndexOf("ISSTOCKUNTREATEDFILE ") != 0
                            && upper.IndexOf("MESSAGEID ") != 0)
                        {
                            // In the flow form, pieces starting with CLEAN, ISSTOCKUNTREATEDFILE
                            // or MESSAGEID are dropped, and all other unmatched pieces are
                            // appended. Example: "-Flow F1", "Timeout 5", "MessageId 7" gives one
                            // entry, "-Flow F1 -Timeout 5".
                            parameters[count - 1] = string.Concat(parameters[count - 1], string.Format(" -{0}", targetParamaters[i]));
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < targetParamaters.Length; i++)
                    {
                        string upper = targetParamaters[i].ToUpper();
                        // Keys for the non-flow form; here no piece is dropped.
                        if (upper.IndexOf("-USER ") == 0
                            || upper.IndexOf("FILE ") == 0
                            || upper.IndexOf("SENDORRECEIVE ") == 0
                            || upper.IndexOf("SENDDATAFILENAME ") == 0
                            || upper.IndexOf("RECEIVEDATAFILENAME ") == 0
                            || upper.IndexOf("ISTRACEON ") == 0
                            || upper.IndexOf("ISDECOMPRESS ") == 0
                            || upper.IndexOf("EXCLUSIVECONTROL ") == 0)
                        {
                            parameters.Add(targetParamaters[i]);
                            count++;
                        }
                        else
                        {
                            // Example: "-User U1", "File A", "Retry 3" gives two entries, "-User
                            // U1" and "File A -Retry 3". If the first piece is not a key, count is
                            // 0 and parameters[-1] throws; a null array also throws. In both cases
                            // the empty catch returns the entries collected so far.
                            parameters[count - 1] = string.Concat(parameters[count - 1], " -", targetParamaters[i]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return parameters;
        }

        /// <summary>
        /// 全銀の拡張情報2のパラメータを取り出す
        /// </summary>
        public static ArrayList GetExtend2ZgnParameters(string[] parameters)
        {
            ArrayList result = new ArrayList();
            foreach (string parameter in parameters)
            {
                // Matching is case-sensitive, and only "-CycleNo " has a dash and a trailing
                // space. The other keys match any piece that begins with the word, so File also
                // keeps FileType and User also keeps UserType. Pieces matching nothing are
                // dropped, and a null array or element throws to the caller.
                if (parameter.IndexOf("-CycleNo ") == 0
                    || parameter.IndexOf("Disconnect") == 0
                    || parameter.IndexOf("File") == 0
                    || parameter.IndexOf("SendDataFileName") == 0
                    || parameter.IndexOf("ReceiveDataFileName") == 0
                    || parameter.IndexOf("SendOrReceive") == 0
                    || parameter.IndexOf("User") == 0)
                {
                    result.Add(parameter);
                }
            }
            return result;
        }

        /// <summary>
        /// 値が空でなければ区切り文字を付けて返す
        /// </summary>
        public static string GetValueWithSeparater(string targetValue, string targetSeparater)
        {
            string value = string.Empty;
            try
            {
                // Example: "abc" with "," gives "abc,"; null or empty gives an empty string, never
                // the separator alone.
                if (!string.IsNullOrEmpty(targetValue))
                {
                    value += string.Format("{0}{1}", targetValue, targetSeparater);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// システム設定ファイルを読み込む
        /// </summary>
        public bool GetSystemSettingsDocument()
        {
            bool result = false;
            try
            {
                // FileShare.ReadWrite lets the file be read while another process has it open for
                // reading or writing.
                using (FileStream stream = new FileStream(_SystemSettingPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Text is decoded as UTF-8 unless a byte order mark says otherwise; the XML
                    // declaration's encoding is not consulted when loading from a reader.
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        // The shared static document is replaced only on success, so a failed
                        // reload leaves the previous copy in use.
                        systemSettingsDocument = XDocument.Load(reader, LoadOptions.None);
                        _MachineName = Environment.MachineName;
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
                string message = string.Empty;
                _MessageID = "10201601";
                // The title is a fixed literal and does not depend on the NeoName setting, which
                // is unavailable when this load fails on first use. Message ID 10201601 supplies
                // the fixed text and guidance.
                ShowMessageStop(message + GetFixedMessage() + Environment.NewLine + GetGuidance(), "PRIVANO Lite Neo");
            }
            return result;
        }

        /// <summary>
        /// システム設定ファイルに無い設定項目を既定値で追加する
        /// </summary>
        public void ElementInsert()
        {
            bool isExist;
            bool isAdded = false;
            // Loads its own copy of the file, separate from the static document, and saves it back
            // only when something was added.
            XDocument document = XDocument.Load(SystemSettingPath, LoadOptions.None);
            XElement settings = document.Root.Element("userSettings").Element("Neo.Settings");
            Assembly assembly = Assembly.GetExecutingAssembly();
            ResourceManager resourceManager = new ResourceManager("Privano.Neo.Resources.Statements", assembly);
            // SetName in the Statements resources is a comma-separated list of setting names. Each
            // name is also the resource key of its default, so a name Foo missing from the file is
            // added with the value of resource Foo.
            string[] setNames = resourceManager.GetString("SetName").Split(',');
            for (int i = 0; i < setNames.Length; i++)
            {
                string target = setNames[i];
                // A setting counts as present when any setting element has exactly that name
                // attribute. A setting element without a name attribute makes Value throw, and
                // nothing here catches it.
                isExist = settings.Elements("setting")
                    .Where(setting => setting.Attribute("name").Value.Equals(target))
                    .Select(setting => new XElement(target, setting.Element("value").Value))
                    .Any();
                if (!isExist)
                {
                    // New entries follow the layout of the existing ones: a setting element with
                    // name and serializeAs="String" holding a value child.
                    XElement element = new XElement("setting");
                    element.SetAttributeValue("name", target);
                    element.SetAttributeValue("serializeAs", "String");
                    element.SetElementValue("value", resourceManager.GetString(target));
                    document.Root.Element("userSettings").Element("Neo.Settings").Add(element);
                    isAdded = true;
                }
            }
            if (isAdded)
            {
                // Saving only when something was added leaves an unchanged file untouched on every
                // start.
                document.Save(SystemSettingPath, SaveOptions.None);
            }
        }

        /// <summary>
        /// システム設定の値を取得する
        /// </summary>
        public static string GetSystemSettings(string targetAttribute)
        {
            string value = string.Empty;
            // Needs systemSettingsDocument to be loaded. The constructor loads it during static
            // initialization, but if that load failed the document is null and this throws
            // NullReferenceException.
            IEnumerable<XElement> elements = systemSettingsDocument.Root.Element("userSettings").Element("Neo.Settings").Elements("setting")
                .Where(setting => setting.Attribute("name").Value.Equals(targetAttribute))
                .Select(setting => new XElement(targetAttribute, setting.Element("value").Value));
            // Each match overwrites value, so with duplicate names the last one in the file wins;
            // no match returns an empty string. Names are compared exactly, case included.
            foreach (XElement element in elements)
            {
                value = element.Value;
            }
            return value;
        }

        /// <summary>
        /// システム設定の値を数値で取得する
        /// </summary>
        public static int GetNumberSystemSettings(string targetAttribute)
        {
            int value = 0;
            // A missing or non-numeric setting gives 0, because TryParse sets value to 0 on
            // failure.
            int.TryParse(GetSystemSettings(targetAttribute), out value);
            return value;
        }

        /// <summary>
        /// 名前に指定した文字列を含むシステム設定の要素を取得する
        /// </summary>
        public static IEnumerable<XElement> GetSystemSettingsElements(string targetAttribute)
        {
            // Matches by case-sensitive substring: HiddenLogID returns HiddenLogID1 through
            // HiddenLogID100 if present, and also any name that merely contains it. The root
            // lookup runs now, but the filter runs when the result is enumerated, against the
            // document loaded at call time even if it has since been replaced.
            return systemSettingsDocument.Root.Element("userSettings").Element("Neo.Settings").Elements("setting")
                .Where(settings => settings.Attribute("name").Value.Contains(targetAttribute));
        }

        /// <summary>
        /// システム設定ファイルに記録されたバージョンを取得する
        /// </summary>
        public static string ReadSystemSettingsVersion()
        {
            // Reads from the cached document; SetSetting compares this with
            // GetSystemSettingsVersion to decide whether to write a new Version.
            return GetSystemSettings("Version");
        }

        /// <summary>
        /// 名称を取得する
        /// </summary>
        public static string GetNeoName()
        {
            // Used as the title of many dialogs; an empty string if the setting is missing.
            return GetSystemSettings("NeoName");
        }

        /// <summary>
        /// 運用日付を取得する
        /// </summary>
        public static string GetOperationDate()
        {
            // Returned as stored in the file; the DataTable copy built by setDataSet instead
            // substitutes today's date for an unparseable value.
            return GetSystemSettings("OperationDate");
        }

        /// <summary>
        /// 非表示にするログIDの一覧を取得する
        /// </summary>
        public static ArrayList GetHiddenLogIDs()
        {
            ArrayList hiddenLogIDs = new ArrayList();
            // Reads settings HiddenLogID1 through HiddenLogID100, so the list always has 100
            // entries and position i holds the setting numbered i+1.
            for (int i = 0; i < 100; i++)
            {
                string value = GetSystemSettings(string.Format("{0}{1}", "HiddenLogID", TryParseString(i + 1)));
                int logID = TryParseInt(value);
                // Zero, missing and non-numeric values all become null placeholders rather than
                // being skipped, which keeps each position tied to its setting number.
                if (logID == 0)
                {
                    hiddenLogIDs.Add(null);
                }
                else
                {
                    hiddenLogIDs.Add(logID);
                }
            }
            return hiddenLogIDs;
        }

        /// <summary>
        /// This getter and the ones below return the expected format version of each kind of file
        /// from the FileVersion resources; they read nothing from disk.
        /// </summary>
        public static string GetLogVersion()
        {
            return Resources.FileVersion.Log;
        }

        public static string GetJXSettingsVersion()
        {
            return Resources.FileVersion.JXSettings;
        }

        public static string GetZGNSettingsVersion()
        {
            return Resources.FileVersion.ZGNSettings;
        }

        public static string GetAfpSettingsVersion()
        {
            return Resources.FileVersion.AfpSettings;
        }

        public static string GetAfpRecentResultVersion()
        {
            return Resources.FileVersion.AfpRecentResult;
        }

        public static string GetAfpResultHistoryVersion()
        {
            return Resources.FileVersion.AfpResultHistory;
        }

        public static string GetAfpResultVersion()
        {
            return Resources.FileVersion.AfpResult;
        }

        public static string GetScheduleSettingsVersion()
        {
            return Resources.FileVersion.ScheduleSettings;
        }

        public static string GetFileMoniterSettingsVersion()
        {
            return Resources.FileVersion.FileMoniterSettings;
        }

        /// <summary>
        /// SetSetting compares this with the version stored in the settings file and writes it when
        /// they differ.
        /// </summary>
        public static string GetSystemSettingsVersion()
        {
            return Resources.FileVersion.SystemSettings;
        }

        /// <summary>
        /// スケジューラとフォルダ監視の設定に従ってスタートアップを設定する
        /// </summary>
        public bool SetStartup()
        {
            bool result = true;
            // Reloads the shared document first because SetSetting does not refresh it, so startup
            // flags saved by SetSetting are seen here.
            GetSystemSettingsDocument();
            bool isStartUpScheduler = TryParseBool(GetSystemSettings("IsStartUpScheduler"));
            bool isStartUpFileMonitor = TryParseBool(GetSystemSettings("IsStartUpFileMonitor"));
            // The flags parse leniently, so a missing or non-boolean value counts as false. With
            // both false the shortcut is removed; if either is true it is created.
            if (!isStartUpScheduler && !isStartUpFileMonitor)
            {
                IsStartUp = true;
                result = StartUp();
            }
            else
            {
                IsStartUp = false;
                result = StartUp();
            }
            return result;
        }

        /// <summary>
        /// ファイルの最終更新日時を取得する
        /// </summary>
        public static DateTime GetFileLastWriteTime(string path)
        {
            // A missing file, or any failure while reading or re-parsing the time, returns
            // DateTime.MinValue.
            DateTime lastWriteTime = DateTime.MinValue;
            try
            {
                if (File.Exists(path))
                {
                    // Formatting with five fractional digits and parsing back truncates the time
                    // to 10-microsecond steps, so 12:00:00.1234567 becomes 12:00:00.12345. Both
                    // steps use the current culture.
                    lastWriteTime = DateTime.Parse(File.GetLastWriteTime(path).ToString("yyyy/MM/dd HH:mm:ss.fffff"));
                }
            }
            catch (Exception)
            {
            }
            return lastWriteTime;
        }

        /// <summary>
        /// 日時を指定した書式で文字列にする
        /// </summary>
        public static string FormatDateTime(StatementsType code, DateTime dt)
        {
            string formatted = string.Empty;
            try
            {
                // Each case formats with a pattern from the Statements resources. Daily, or any
                // value outside the enum, falls through and returns an empty string, as does a
                // pattern that throws FormatException.
                switch (code)
                {
                    case StatementsType.MonthFormat:
                        formatted = dt.ToString(Resources.Statements.MonthFormat);
                        break;
                    case StatementsType.DayFormat:
                        formatted = dt.ToString(Resources.Statements.DayFormat);
                        break;
                    case StatementsType.NoJaDayFormat:
                        formatted = dt.ToString(Resources.Statements.NoJaDayFormat);
                        break;
                    case StatementsType.MinuteTimeFormat:
                        formatted = dt.ToString(Resources.Statements.MinuteTimeFormat);
                        break;
                    case StatementsType.NoJaMinuteTimeFormat:
                        formatted = dt.ToString(Resources.Statements.NoJaMinuteTimeFormat);
                        break;
                    case StatementsType.TimeFormat:
                        formatted = dt.ToString(Resources.Statements.TimeFormat);
                        break;
                    case StatementsType.NoJaTimeFormat:
                        formatted = dt.ToString(Resources.Statements.NoJaTimeFormat);
                        break;
                    case StatementsType.SmallTimeFormat:
                        formatted = dt.ToString(Resources.Statements.SmallTimeFormat);
                        break;
                }
            }
            catch (Exception)
            {
            }
            return formatted;
        }

        /// <summary>
        /// 絶対パスのファイル名として正しいかを確認する
        /// </summary>
        public static FileCheckedResults CheckAbsoluteFileName(string filename)
        {
            FileCheckedResults result = FileCheckedResults.Ok;
            string path = filename;
            // Only an empty string takes this branch; null goes on to the FileInfo check below and
            // returns FileNameIsNull.
            if (filename != null && filename.Equals(string.Empty))
            {
                result = FileCheckedResults.PathIsEmpty;
            }
            else
            {
                try
                {
                    // Constructing FileInfo validates the text without touching the disk; each
                    // exception type is mapped to its own result and returned at once.
                    new FileInfo(path);
                }
                catch (ArgumentNullException)
                {
                    return FileCheckedResults.FileNameIsNull;
                }
                catch (ArgumentException)
                {
                    return FileCheckedResults.FileNameIsEmptyOrContainsIllegalCharacters;
                }
                catch (PathTooLongException)
                {
                    return FileCheckedResults.PathIsTooLong;
                }
                catch (NotSupportedException)
                {
                    // A colon that is not part of the drive prefix, as in C:\a:b.txt, raises
                    // NotSupportedException.
                    return FileCheckedResults.FileNameContainsColon;
                }
                catch (Exception)
                {
                }
                try
                {
                    // Path.GetDirectoryName returns null for a root such as C:\, so DirectoryInfo
                    // throws ArgumentNullException and the result is DirectoryIsNull.
                    new DirectoryInfo(Path.GetDirectoryName(path));
                }
                catch (ArgumentNullException)
                {
                    return FileCheckedResults.DirectoryIsNull;
                }
                catch (ArgumentException)
                {
                    return FileCheckedResults.DirectoryContainsIllegalCharacters;
                }
                catch (PathTooLongException)
                {
                    return FileCheckedResults.PathIsTooLong;
                }
                catch (Exception)
                {
                }
                // The checks below do not return early: a relative path is marked
                // PathIsNotAbsolute, but a prohibited name found afterwards replaces that with
                // ContainsIllegalFile.
                if (!Path.IsPathRooted(path))
                {
                    result = FileCheckedResults.PathIsNotAbsolute;
                }
                // The ';'-separated ProhibitedFileNames list is matched case-insensitively as a
                // substring anywhere in the full path, folder names included.
                foreach (string prohibitedName in Resources.Statements.ProhibitedFileNames.Split(';'))
                {
                    if (path.ToUpper().Contains(prohibitedName.ToUpper()))
                    {
                        result = FileCheckedResults.ContainsIllegalFile;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 文字列がパターンに一致するかを判定する
        /// </summary>
        public static bool IsTextCorrectPattern(string text, string pattern)
        {
            bool isMatch = false;
            // Regex.IsMatch succeeds when the pattern matches anywhere in the text, unless the
            // pattern is anchored with ^ and $. A null text or pattern throws
            // ArgumentNullException to the caller.
            if (Regex.IsMatch(text, pattern))
            {
                isMatch = true;
            }
            return isMatch;
        }

        /// <summary>
        /// 名称が使用可能なパターンかを判定する
        /// </summary>
        public static bool IsNameCorrectPattern(string text)
        {
            // The pattern comes from the NameRestrictionPattern resource.
            return IsTextCorrectPattern(text, Resources.Statements.NameRestrictionPattern);
        }

        /// <summary>
        /// 名称が使用可能なパターンで、ボックス名称を含まないかを判定する
        /// </summary>
        public static bool IsNameCorrectPattern(string text, BoxType boxType)
        {
            bool isCorrect = IsTextCorrectPattern(text, Resources.Statements.NameRestrictionPattern);
            if (isCorrect)
            {
                // The box-name check runs only after the pattern check has passed.
                isCorrect = CheckBoxName(text, boxType);
            }
            return isCorrect;
        }

        /// <summary>
        /// ボックス名称を含まないかを判定する
        /// </summary>
        public static bool CheckBoxName(string text, BoxType boxType)
        {
            string boxName = string.Empty;
            switch (boxType)
            {
                case BoxType.ReceiveBox:
                    boxName = GetReceiveBoxName();
                    break;
                case BoxType.FlowBox:
                    boxName = GetFlowBoxName();
                    break;
            }
            // IndexOf with a string argument compares using the current culture. Any occurrence of
            // the box name, even inside a longer word, makes the result false.
            return text.IndexOf(boxName) == -1;
        }

        /// <summary>
        /// 受信ボックスの名称を取得する
        /// </summary>
        public static string GetReceiveBoxName()
        {
            return Resources.Statements.ReceiveBoxName;
        }

        /// <summary>
        /// フローボックスの名称を取得する
        /// </summary>
        public static string GetFlowBoxName()
        {
            return Resources.Statements.FlowBoxName;
        }

        /// <summary>
        /// 日時コードが使用可能なパターンかを判定する
        /// </summary>
        public static bool IsDateTimeCodeCorrectPattern(string text)
        {
            // The pattern comes from the DateTimeRestrictionPattern resource and follows the same
            // match rule as IsTextCorrectPattern.
            return IsTextCorrectPattern(text, Resources.Statements.DateTimeRestrictionPattern);
        }

        /// <summary>
        /// OSの種類を取得する
        /// </summary>
        public static OSVersion GetOSVersion()
        {
            OSVersion version = OSVersion.Unknown;
            OperatingSystem os = Environment.OSVersion;
            // Platforms other than Win32Windows and Win32NT return Unknown.
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    // Win32Windows versions are told apart by minor number only: 0, 10 and 90. Any
                    // other minor value stays Unknown.
                    if (os.Version.Major >= 4)
                    {
                        switch (os.Version.Minor)
                        {
                            case 0:
                                version = OSVersion.Win_95;
                                break;
                            case 10:
                                version = OSVersion.Win_98;
                                break;
                            case 90:
                                version = OSVersion.Win_Me;
                                break;
                        }
                    }
                    break;
                case PlatformID.Win32NT:
                    // NT versions map by major and minor number, and minor 51 under major 3 is the
                    // 3.51 entry. A version above 6.1, or any pairing not listed, stays Unknown.
                    switch (os.Version.Major)
                    {
                        case 3:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    version = OSVersion.Win_NT_3_0_0;
                                    break;
                                case 1:
                                    version = OSVersion.Win_NT_3_1_0;
                                    break;
                                case 5:
                                    version = OSVersion.Win_NT_3_5_0;
                                    break;
                                case 51:
                                    version = OSVersion.Win_NT_3_5_1;
                                    break;
                            }
                            break;
                        case 4:
                            if (os.Version.Minor == 0)
                            {
                                version = OSVersion.Win_NT_4_0_0;
                            }
                            break;
                        case 5:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    version = OSVersion.Win_2000;
                                    break;
                                case 1:
                                    version = OSVersion.Win_XP;
                                    break;
                                case 2:
                                    version = OSVersion.Win_2003;
                                    break;
                            }
                            break;
                        case 6:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    version = OSVersion.Win_Vista;
                                    break;
                                case 1:
                                    version = OSVersion.Win_7;
                                    break;
                            }
                            break;
                    }
                    break;
            }
            return version;
        }

        /// <summary>
        /// 外部利用者の設定ファイルが存在するかを判定する
        /// </summary>
        public static bool IsExistJXUser(string jxUser)
        {
            bool isExist = false;
            try
            {
                // Looks for <jxUser>.xml in Settings\JX under the program directory, so user U1
                // needs Settings\JX\U1.xml.
                string fileName = string.Format("{0}.{1}", jxUser, "xml");
                string folder = Path.Combine(FolderSettings, FolderJX);
                DirectoryInfo directory = new DirectoryInfo(Path.Combine(GetNeoRoot(), folder));
                foreach (FileInfo fileInfo in directory.GetFiles())
                {
                    // string.Equals compares ordinally and case-sensitively, so U1.XML on disk
                    // does not match U1.xml.
                    if (fileName.Equals(fileInfo.Name))
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            // A missing folder makes GetFiles throw, and the empty catch turns that into false.
            return isExist;
        }

        /// <summary>
        /// プロトコルの表示名を取得する
        /// </summary>
        public static string GetProtocolName(string protocol)
        {
            string name = string.Empty;
            if (!string.IsNullOrEmpty(protocol))
            {
                // The input is upper-cased and compared with the enum names, so jxc, Jxc and JXC
                // all match; Undefine is upper-cased too because its enum name is mixed case.
                // Null, empty and other protocol names give an empty string.
                if (protocol.ToUpper().Equals(Protocol.JXC.ToString()))
                {
                    name = Resources.Protocol.JXC;
                }
                else if (protocol.ToUpper().Equals(Protocol.ZGN.ToString()))
                {
                    name = Resources.Protocol.ZGN;
                }
                else if (protocol.ToUpper().Equals(Protocol.Undefine.ToString().ToUpper()))
                {
                    name = Resources.Protocol.Undefine;
                }
            }
            return name;
        }

        /// <summary>
        /// プロトコルの表示名を取得する
        /// </summary>
        public static string GetProtocolName(Protocol protocol)
        {
            string name = string.Empty;
            // This overload has no Undefine case, so Protocol.Undefine gives an empty string here,
            // while the string "Undefine" gets a display name in the other overload.
            switch (protocol)
            {
                case Protocol.JXC:
                    name = Resources.Protocol.JXC;
                    break;
                case Protocol.ZGN:
                    name = Resources.Protocol.ZGN;
                    break;
            }
            return name;
        }

        /// <summary>
        /// 送受信区分の表示名を取得する
        /// </summary>
        public static string GetSendOrReceive(string sendOrReceive)
        {
            string name = string.Empty;
            if (!string.IsNullOrEmpty(sendOrReceive))
            {
                // Case-insensitive match on Send, Receive and Undefine; BoxReceive and any other
                // text give an empty string.
                if (sendOrReceive.ToUpper().Equals(SendOrReceive.Send.ToString().ToUpper()))
                {
                    name = Resources.SendOrReceive.Send;
                }
                else if (sendOrReceive.ToUpper().Equals(SendOrReceive.Receive.ToString().ToUpper()))
                {
                    name = Resources.SendOrReceive.Receive;
                }
                else if (sendOrReceive.ToUpper().Equals(SendOrReceive.Undefine.ToString().ToUpper()))
                {
                    name = Resources.SendOrReceive.Undefine;
                }
            }
            return name;
        }

        /// <summary>
        /// 送受信区分の表示名を取得する
        /// </summary>
        public static string GetSendOrReceive(SendOrReceive sendOrReceive)
        {
            string name = string.Empty;
            // Only Send and Receive are mapped; Undefine and BoxReceive give an empty string.
            switch (sendOrReceive)
            {
                case SendOrReceive.Send:
                    name = Resources.SendOrReceive.Send;
                    break;
                case SendOrReceive.Receive:
                    name = Resources.SendOrReceive.Receive;
                    break;
            }
            return name;
        }

        /// <summary>
        /// 処理の表示名を取得する
        /// </summary>
        public static string GetTransactionName(string transaction)
        {
            string name = string.Empty;
            // Exact, case-sensitive comparison with the enum names. A null transaction throws
            // NullReferenceException, and JX, ZGN, Undefined, Local or any other text give an
            // empty string.
            if (transaction.Equals(TransactionType.Connect.ToString()))
            {
                name = Resources.Transaction.Connect;
            }
            else if (transaction.Equals(TransactionType.FileMoniter.ToString()))
            {
                name = Resources.Transaction.FileMoniter;
            }
            else if (transaction.Equals(TransactionType.Flow.ToString()))
            {
                name = Resources.Transaction.Flow;
            }
            else if (transaction.Equals(TransactionType.Schedule.ToString()))
            {
                name = Resources.Transaction.Schedule;
            }
            else if (transaction.Equals(TransactionType.Transform.ToString()))
            {
                name = Resources.Transaction.Transform;
            }
            else if (transaction.Equals(TransactionType.UserAP.ToString()))
            {
                name = Resources.Transaction.UserAP;
            }
            return name;
        }

        /// <summary>
        /// 処理の表示名を取得する
        /// </summary>
        public static string GetTransactionName(TransactionType transactionType)
        {
            string name = string.Empty;
            // Covers the same six values as the string overload.
            switch (transactionType)
            {
                case TransactionType.Connect:
                    name = Resources.Transaction.Connect;
                    break;
                case TransactionType.FileMoniter:
                    name = Resources.Transaction.FileMoniter;
                    break;
                case TransactionType.Flow:
                    name = Resources.Transaction.Flow;
                    break;
                case TransactionType.Schedule:
                    name = Resources.Transaction.Schedule;
                    break;
                case TransactionType.Transform:
                    name = Resources.Transaction.Transform;
                    break;
                case TransactionType.UserAP:
                    name = Resources.Transaction.UserAP;
                    break;
            }
            return name;
        }

        /// <summary>
        /// 再実行の表示文字列を取得する
        /// </summary>
        public static string GetReExecuteText(string reExecute, string status)
        {
            // A successful status always shows the False text, whatever reExecute holds. This
            // check runs first, so reExecute may be null only when the status is Success.
            if (status.Equals(StatusSuccess))
            {
                return Resources.ReExecute.False;
            }
            string text = string.Empty;
            // true and false match in any letter case; other text gives an empty string.
            if ("true".Equals(reExecute.ToLower()))
            {
                text = Resources.ReExecute.True;
            }
            else if ("false".Equals(reExecute.ToLower()))
            {
                text = Resources.ReExecute.False;
            }
            return text;
        }

        /// <summary>
        /// 値が空の場合は代替値を返す
        /// </summary>
        public static string Nz(string targetValue, string nullValue)
        {
            // Null and empty both count as missing: Nz("", "-") gives "-" and Nz("a", "-") gives
            // "a".
            if (!string.IsNullOrEmpty(targetValue))
            {
                return targetValue;
            }
            return nullValue;
        }

        /// <summary>
        /// システム設定のデータテーブルを作成する
        /// </summary>
        private void createDataSet()
        {
            try
            {
                // SettingID is the primary key, so duplicate IDs are rejected; setDataSet numbers
                // rows from 1 upward to keep them unique.
                DataColumn[] primaryKey = new DataColumn[1];
                // GetSetting creates a new DataSet just before calling this, so the table name is
                // free there. Any failure is swallowed by the empty catch and leaves
                // _DataTableSystemSettings as it was.
                _DataTableSystemSettings = dataSetCommon.Tables.Add("DataTableSystemSettings");
                primaryKey[0] = _DataTableSystemSettings.Columns.Add("SettingID", typeof(int));
                _DataTableSystemSettings.Columns.Add("SettingName", typeof(string));
                _DataTableSystemSettings.Columns.Add("SettingValue", typeof(string));
                _DataTableSystemSettings.PrimaryKey = primaryKey;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 運用日付が未設定の場合は当日の0時を返す
        /// </summary>
        private DateTime checkOperationDate(DateTime targetDate)
        {
            DateTime operationDate;
            // MinValue marks an unset or unparseable date and is replaced by today at midnight,
            // built as text and parsed back with the current culture; any other value is returned
            // unchanged.
            if (targetDate == DateTime.MinValue)
            {
                operationDate = TryParseDateTime(DateTime.Now.ToString("yyyy/MM/dd") + " 0:00:00.000");
            }
            else
            {
                operationDate = targetDate;
            }
            return operationDate;
        }

        /// <summary>
        /// システム設定ファイルの内容をデータテーブルに格納する
        /// </summary>
        private void setDataSet(string systemSettingsPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(systemSettingsPath);
                // IDs start at 1 and follow document order, counting only setting elements, so
                // comments or other nodes leave no gaps.
                int settingID = 1;
                foreach (XmlNode node in xmlDoc["configuration"]["userSettings"]["Neo.Settings"])
                {
                    if (node.Name.Equals("setting"))
                    {
                        dataRowSystemSettings = _DataTableSystemSettings.NewRow();
                        dataRowSystemSettings["SettingID"] = settingID;
                        string settingName = string.Empty;
                        // A setting without a name attribute throws here, and the catch below then
                        // ends the process.
                        settingName += node.Attributes.GetNamedItem("name").Value;
                        dataRowSystemSettings["SettingName"] = settingName;
                        // Only OperationDate is normalised: a value that does not parse as a date
                        // is stored as today's date in yyyy/MM/dd form, while a valid value is
                        // stored exactly as written.
                        if (settingName.Equals("OperationDate"))
                        {
                            DateTime operationDate = TryParseDateTime(node.InnerText);
                            if (operationDate == DateTime.MinValue)
                            {
                                DateTime checkedDate = checkOperationDate(operationDate);
                                dataRowSystemSettings["SettingValue"] = checkedDate.ToString("yyyy/MM/dd");
                            }
                            else
                            {
                                dataRowSystemSettings["SettingValue"] = node.InnerText;
                            }
                        }
                        else
                        {
                            // InnerText joins all text under the setting element, which for the
                            // usual layout is just the text of its value child.
                            dataRowSystemSettings["SettingValue"] = node.InnerText;
                        }
                        _DataTableSystemSettings.Rows.Add(dataRowSystemSettings);
                        settingID++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any load or parse failure shows message 10000013 with the settings file name and
                // the reason, then ends the process with exit code 0. neoName, used as the title,
                // is empty on a first load, because GetSetting reads it only after this method.
                _MessageID = "10000013";
                string message = GetFixedMessage() + Environment.NewLine;
                if (string.IsNullOrEmpty(neoName))
                {
                    neoName = string.Empty;
                }
                ShowMessageError(message + GetVariableMessage(SystemSettingsFile, ex.Message) + Environment.NewLine + GetGuidance(), neoName);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// システム設定ファイルのパスを決定する
        /// </summary>
        private void getSystemSettingPath()
        {
            // Runs from the constructor; a path that is already set is kept.
            if (!string.IsNullOrEmpty(_SystemSettingPath))
            {
                return;
            }
            // When ApplicationFixedPath is empty, the directory of this assembly is used.
            if (string.IsNullOrEmpty(ApplicationFixedPath))
            {
                _ApplicationPath = GetAssembly(string.Empty);
            }
            else
            {
                _ApplicationPath = ApplicationFixedPath;
            }
            // A program directory D gives D\System.settings.
            _SystemSettingPath = Path.Combine(_ApplicationPath, SystemSettingsFile);
        }

        /// <summary>
        /// 可変メッセージの{n}をパラメータで置き換える
        /// </summary>
        private string mergeVariabreMessage(string messageFormat, params string[] messageParams)
        {
            // Plain text replacement rather than string.Format, so braces inside the parameters
            // cannot cause a FormatException, and every occurrence of a placeholder is replaced.
            // Template "{0} failed: {1}" with parameters X and denied gives "X failed: denied".
            // Placeholders with no matching parameter stay as written, and a null parameter throws
            // NullReferenceException.
            for (int i = 0; i < messageParams.Length; i++)
            {
                messageFormat = messageFormat.Replace("{" + i.ToString() + "}", messageParams[i].ToString());
            }
            return messageFormat;
        }

        #endregion
    }
}
