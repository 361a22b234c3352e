/*
 * Runs as a tray-only form that starts and stops two background jobs: a schedule runner, driven by
 * a one-shot System.Threading.Timer plus a FileSystemWatcher on the next-schedule list file, and a
 * periodic file-monitor pass driven by a second one-shot timer. The constructor checks the
 * license, resets the list file, reads startup flags from system settings and arms whichever jobs
 * are enabled. The context-menu handlers toggle isStartScheduler and isStartFileMonitor, call
 * SetScheduler or SetFileMonitor, and refresh the icon, menu state and tooltip through ChangeIcon
 * and SetNotifyIconText. Each timer callback disarms its timer, runs its job and re-arms for the
 * next interval, while the static isExecute flags block stopping or exiting mid-run. FormClosing
 * records the close reason, disposes the timers and the watcher, empties the list file and writes
 * the scheduler-inactive flag back to the exe.config.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Privano.Neo.FileMonitor.Biz;
using Privano.Neo.Schedule.UI;

namespace Privano.Neo.AutoOperation
{
    public partial class frmTaskTray : Form
    {
        //-------------------------------------------------------------
        #region メンバ変数
        //-------------------------------------------------------------
        private Common neoCommon;               // 共通メソッドクラスのローカルオブジェクト
        /// <summary>
        /// One logger instance is shared by every Put method. Status, time and ID are fields on it,
        /// so each write sets them just before appending.
        /// </summary>
        private Logging neoLogger;              // 実行ユーザーログ出力クラスのローカルオブジェクト
        /// <summary>
        /// Its Startup and Execute each return the wait until the next run. That wait is multiplied
        /// by milliSecond before it is handed to scheduleTimer.
        /// </summary>
        private Schedule.Biz.Watch neoScheduler;       // スケジュールに登録されている全ジョブ実行クラスのローカルオブジェクト
        private FileMonitor.Biz.Watch neoFileMonitor;  // 監視ファイルの削除・退避クラスのローカルオブジェクト

        /// <summary>
        /// Only ever armed as one-shot, with period 0, or disarmed with -1/Infinite. Its callback
        /// runs on a thread-pool thread, not the UI thread.
        /// </summary>
        private System.Threading.Timer scheduleTimer;   // 次にスケジュール実行される日時まで待機するタイマー
        private System.Threading.Timer monitoringFileTimer;    // 監視ファイルの削除・退避を定期的に起動するタイマー
        /// <summary>
        /// SynchronizingObject marshals this watcher's Changed events onto the form's thread. The
        /// timer callbacks get no such marshalling.
        /// </summary>
        private FileSystemWatcher nextScheduleWatcher;  // NextSchedule.xml(次にスケジュール実行される日時に変更があるか監視)

        /// <summary>
        /// Multiplier applied to every interval before it reaches a timer. For example, if it
        /// parses to 1000, an interval of 30 becomes a due time of 30,000 ms.
        /// </summary>
        private int milliSecond;                        // ミリ秒
        private int fileMonitorInterval;                // ファイル監視間隔
        private string watcherPath;                     // Watcher監視先パス
        private string watcherFile;                     // Watcher監視先ファイル
        /// <summary>
        /// Starts at DateTime.MinValue, so the first Changed event always passes the
        /// newer-timestamp check in nextScheduleWatcher_Changed.
        /// </summary>
        private DateTime nextScheduleListUpdate;        // NextSchedule.xmlファイルの最終更新日の記憶

        /// <summary>
        /// Desired on/off state, taken from settings at startup and from the menu later. ChangeIcon
        /// reads these two flags to pick the icon and enable menu items.
        /// </summary>
        private bool isStartScheduler;                  // Schedulerサービスの停止／起動
        private bool isStartFileMonitor;                // FileMonitorサービスの停止／起動
        /// <summary>
        /// Static flags raised only around the job Execute calls. The stop and exit menu handlers
        /// refuse to act while either one is true.
        /// </summary>
        private static bool isExecuteScheduler;         // NeoSchedulerの実行中かどうか
        private static bool isExecuteFileMonitor;       // ファイル監視の実行中かどうか

        /// <summary>
        /// Kept so that a second open request activates the existing window instead of creating
        /// another one.
        /// </summary>
        private frmScheduleList dlgScheduleList;        // カスタム画面
        #endregion


        //-------------------------------------------------------------
        #region 公開メソッド
        //-------------------------------------------------------------

        // コンストラクタ
        public frmTaskTray()
        {
            // Designer setup comes first because ChangeIcon and SetNotifyIconText, called further
            // down, use the tray icon and menu items it creates.
            InitializeComponent();

            // Any exception during this setup is written as a fatal operation log entry, and the
            // process is then ended.
            try
            {
                // コモンクラスのインスタンスを取得
                neoCommon = Common.GetInstance();

                // ロギング クラスのインスタンスを作成
                neoLogger = new Logging();

                // スケジュール クラスのインスタンスを作成
                neoScheduler = new Neo.Schedule.Biz.Watch();

                // ファイル監視 クラスのインスタンスを作成
                neoFileMonitor = new FileMonitor.Biz.Watch();

                // 起動時刻の更新時刻確認用
                nextScheduleListUpdate = DateTime.MinValue;

                // ミリ秒をセット
                milliSecond = Common.TryParseInt(Resources.Statements.MilliSecond);

                // ファイル監視間隔をセット
                fileMonitorInterval = Common.TryParseInt(Resources.Statements.FileMonitorInterval);


                // ライセンスキーのチェック
                if (! CheckLicense())
                {
                    // The logger already exists here, so CheckLicense can write its fatal
                    // messages. Environment.Exit ends the process without showing the form or
                    // running FormClosing.
                    System.Environment.Exit(0);
                }


                // 基本パス取得
                watcherPath = Common.GetNeoRoot();

                // 監視対象を指定
                watcherFile = Resources.Statements.NextScheduleWatcherFilter;

                // NextSchedule.xmlを日時0で作成
                neoScheduler.MakeZeroNextList();

                // 次にスケジュール実行される日時に変更があるか監視
                nextScheduleWatcher = new FileSystemWatcher();
                // Watches only the one file named by the resource filter, directly under the Neo
                // root (no subdirectories), and only for last-write changes.
                nextScheduleWatcher.Path = watcherPath;
                nextScheduleWatcher.IncludeSubdirectories = false;
                nextScheduleWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
                nextScheduleWatcher.Filter = watcherFile;
                // Setting this form as the synchronizing object makes nextScheduleWatcher_Changed
                // run on the UI thread rather than on a watcher thread.
                nextScheduleWatcher.SynchronizingObject = this;
                nextScheduleWatcher.Changed += new System.IO.FileSystemEventHandler(nextScheduleWatcher_Changed);
                // Enabled only after MakeZeroNextList has reset the file, so that reset does not
                // trigger a schedule run.
                nextScheduleWatcher.EnableRaisingEvents = true;


                // 起動メッセージ出力
                int sessionId = Process.GetCurrentProcess().SessionId;
                // The startup record carries two variables: the Windows user name and the session
                // ID of the current process.
                string opeID = "30001101";
                // 1:●●●●●【ユーザ名】、【セッションID】
                string[] variables =
	            {
                    Environment.UserName,   // Windowsログインユーザ名
                    sessionId.ToString()    // WindowsログインセッションID
                };
                this.PutInfo(opeID, variables);


                // 時間監視用デリゲートの作成
                TimerCallback tc = new TimerCallback(this.TickScheduleTimer);
                // Created disarmed. SetScheduler arms it only when the scheduler is to start.
                scheduleTimer = new System.Threading.Timer(tc, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);


                // 起動時にスケジューラーを起動するかどうか
                neoCommon.GetSystemSettingsDocument();
                // This flag is passed to SetScheduler, which arms the timer and also writes
                // IsActiveScheduler back into the exe.config.
                isStartScheduler = Common.TryParseBool(Common.GetSystemSettings("IsStartUpScheduler"));

                // Scheduler関連
                SetScheduler(isStartScheduler, true);



                // 時間監視用デリゲートの作成
                TimerCallback tc2 = new TimerCallback(this.TickMoniteringFileTimer);
                // Created disarmed for the same reason. SetFileMonitor arms it if monitoring
                // starts.
                monitoringFileTimer = new System.Threading.Timer(tc2, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);


                // 起動時にファイル監視を起動するかどうか
                neoCommon.GetSystemSettingsDocument();

                // ファイル監視を自動起動するかどうか
                isStartFileMonitor = Common.TryParseBool(Common.GetSystemSettings("IsStartUpFileMonitor"));

                // アイコンの変更
                ChangeIcon();

                // タスクトレイアイコンのツールチップテキストを変更する
                SetNotifyIconText();

                // ファイル監視関連
                SetFileMonitor(isStartFileMonitor, true);

                // スケジューラー・ファイル監視の実行中判定
                isExecuteScheduler = false;
                isExecuteFileMonitor = false;

            }
            catch (System.Exception e)
            {
                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001200";
                // 1:●処理に失敗しました。ＥＲＲ＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);

                // The process ends with exit code 0 here as well, the same code used for a license
                // rejection.
                System.Environment.Exit(0);
            }
        }


        // デストラクタ
        ~frmTaskTray()
        {
        }
        #endregion
        
        
        //-------------------------------------------------------------
        #region 非公開メソッド
        //-------------------------------------------------------------

        // スケジュール一覧を表示する
        private void ShowScheduleList()
        {
            // Opens the schedule list modelessly, or brings an already open one to the front. A
            // closed dialog reports IsDisposed, so the next call builds a new one.
            Logging.DebugBegan();

            try
            {
                // The cursor is reset in finally, so it returns to the default even if creating or
                // showing the dialog throws.
                this.Cursor = Cursors.WaitCursor;

                // 2重起動を防止する
                if (dlgScheduleList == null || dlgScheduleList.IsDisposed == true)
                {
                    // タスクトレイ上のアイコンとして表示されているアプリケーションのメインウィンドウに
                    // 入力フォーカスが移動すると、ダイアログがアクティベートされない。
                    // （アプリケーションのトップレベルウィンドウが最小化される）
                    this.ShowInTaskbar = false;

                    // フォームの生成
                    dlgScheduleList = new Schedule.UI.frmScheduleList();

                    // システム設定を取得する
                    neoCommon.GetSystemSettingsDocument();

                    // 色設定
                    dlgScheduleList.ColorSelectRow = Common.GetSystemSettings("ColorSelectRow");
                    // The row colours are read from system settings each time a new dialog is
                    // created. An open dialog keeps the colours it started with.
                    dlgScheduleList.ColorLogOddLine = Common.GetSystemSettings("ColorLogOddLine");
                    dlgScheduleList.ColorLogEvenLine = Common.GetSystemSettings("ColorLogEvenLine");

                    // Owner自体をセットしない。
                    dlgScheduleList.StartPosition = FormStartPosition.CenterParent;
                    // 「ShowInTaskbar」を「false」にすると、
                    // ウィンドウのアイコンがタスクバーに表示されない。
                    dlgScheduleList.ShowInTaskbar = false;
                    // Show is modeless and returns at once, so the tray keeps handling timer,
                    // watcher and menu events while the list is open.
                    dlgScheduleList.Show();
                }
                else
                {
                    // Brings the existing window to the foreground instead of opening a second
                    // instance.
                    dlgScheduleList.Activate();
                }
            }
            catch (System.Exception e)
            {
                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        // アイコンを変更する
        private void ChangeIcon()
        {
            // Maps the two desired-state flags to one of four icons. For each job it enables only
            // the start or the stop item, so the menu offers only the opposite of the current
            // state.
            Logging.DebugBegan();

            try
            {
                // --- リセット ---
                this.schedulerStartToolStripMenuItem.Enabled = false;
                // All four items are disabled first, so each branch below only has to enable the
                // two items that apply.
                this.schedulerStopToolStripMenuItem.Enabled = false;
                this.fileMonitorStartToolStripMenuItem.Enabled = false;
                this.fileMonitorStopToolStripMenuItem.Enabled = false;

                // --- アイコンの変更 ---
                Icon icon;
                // Example: scheduler on and monitor off takes the second branch, giving icon TS2
                // with "stop scheduler" and "start file monitor" enabled.
                if (isStartScheduler && isStartFileMonitor)
                {
                    icon = new Icon(Resources.Icon.TS1, 16, 16);
                    this.schedulerStopToolStripMenuItem.Enabled = true;
                    this.fileMonitorStopToolStripMenuItem.Enabled = true;
                }
                else if (isStartScheduler && !isStartFileMonitor)
                {
                    icon = new Icon(Resources.Icon.TS2, 16, 16);
                    this.schedulerStopToolStripMenuItem.Enabled = true;
                    this.fileMonitorStartToolStripMenuItem.Enabled = true;
                }
                else if (!isStartScheduler && isStartFileMonitor)
                {
                    icon = new Icon(Resources.Icon.TS3, 16, 16);
                    this.schedulerStartToolStripMenuItem.Enabled = true;
                    this.fileMonitorStopToolStripMenuItem.Enabled = true;
                }
                else
                {
                    icon = new Icon(Resources.Icon.TS4, 16, 16);
                    this.schedulerStartToolStripMenuItem.Enabled = true;
                    this.fileMonitorStartToolStripMenuItem.Enabled = true;
                }
                // A new 16x16 Icon is built from the resource on every call and replaces the tray
                // icon.
                notifyIcon.Icon = icon;
            }
            catch (System.Exception e)
            {
                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        // スケジューラーのON/OFFを保存する
        private void SaveSchedulerActive(bool isActive)
        {
            // Writes IsActiveScheduler into the exe.config via SetConfig. A failure is logged as
            // fatal and not rethrown, so the caller carries on with its state change.
            Logging.DebugBegan();

            try
            {
                SetConfig("IsActiveScheduler", (Common.TryParseString(isActive)));
            }
            catch (System.Exception e)
            {
                // エラー処理
                string opeID = "30001220";
                // 1:●スケジューラーのアクティブの更新に失敗しました。ＥＲＲ＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        // スケジュールの停止／起動を切り替える
        private void SetScheduler(bool isStart, bool isLoad)
        {
            // isStart arms or disarms the schedule. isLoad marks the call from the constructor,
            // where a disabled startup setting should not produce a stop log entry.
            Logging.DebugBegan();

            try
            {
                if (isStart)
                {
                    this.PutInfo("30001103", new string[0]);

                    // 停止する前に監視中ルーチンがあれば実行を完了して終わらしておく
                    scheduleTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    // Timer and watcher are both held off while Startup runs, so neither a tick
                    // nor a file change can start Execute in the meantime.
                    nextScheduleWatcher.EnableRaisingEvents = false;

                    // スケジューラーの状態を保存する
                    this.SaveSchedulerActive(true);

                    // Startupを起動する
                    int nextExecuteInterval = neoScheduler.Startup();
                    // A due time below -1, such as an int product that overflows, makes
                    // Timer.Change throw ArgumentOutOfRangeException. That lands in the catch
                    // below and leaves the timer disarmed.
                    Logging.Debug("Startup 起動待ち時間 = " + nextExecuteInterval.ToString());

                    // 起動する
                    scheduleTimer.Change(nextExecuteInterval * milliSecond, 0);
                    // The watcher is re-enabled only after the timer is armed, so a list change
                    // from here on restarts the cycle with a fresh interval.
                    nextScheduleWatcher.EnableRaisingEvents = true;
                }
                else
                {
                    // 停止する
                    scheduleTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    // The watcher is turned off before MakeZeroNextList, so rewriting the list
                    // file does not raise a Changed event that would run the schedule again.
                    nextScheduleWatcher.EnableRaisingEvents = false;
                    // スケジュール停止の場合、次の実行時刻を０とする
                    neoScheduler.MakeZeroNextList();

                    // スケジューラーの状態を保存する
                    this.SaveSchedulerActive(false);

                    // The stop message is logged only for stops chosen from the menu, not when the
                    // constructor applies a disabled startup setting.
                    if (!isLoad)
                    {
                        this.PutInfo("30001105", new string[0]);
                    }
                }
            }
            catch (System.Exception e)
            {
                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    e.Message
                };
                // On failure, the timer and watcher stay as they were at the point of the throw;
                // only the fatal log entry is written.
                this.PutFatal(opeID, variables);
            }
        }


        // 時間監視用デリゲートを実行する
        private void TickScheduleTimer(object o)
        {
            // Timer callback on a thread-pool thread. It disarms the timer and the watcher, runs
            // every scheduled job, then re-arms with the wait that Execute returns.
            Logging.DebugBegan();

            try
            {
                // 一旦停止する前に時間監視を終了する
                scheduleTimer.Change(-1, -1);
                
                // NextSchedule.xml ファイルの変更監視を一旦停止する
                if (nextScheduleWatcher != null)
                {
                    // FormClosing disposes the watcher and sets the field to null, so the field is
                    // checked before use.
                    nextScheduleWatcher.EnableRaisingEvents = false;
                }

                // NeoSchedulerが実行中であることを通知
                isExecuteScheduler = true;
                // スケジュールに登録されている全ジョブ実行を起動
                int nextExecuteInterval = this.neoScheduler.Execute();
                // Example: if Execute returns 60 and milliSecond is 1000, the next tick is due
                // 60,000 ms later and fires once.
                Logging.Debug("TickScheduleTimer Execute 起動待ち時間 = " + nextExecuteInterval.ToString());

                // NeoSchedulerが停止したことを通知
                isExecuteScheduler = false;

                // 時間監視の再起動
                // nextExecuteIntervalにミリ秒変換した待機期間をセットして、２回目以降の実行は１回実行したら停止
                scheduleTimer.Change(nextExecuteInterval * milliSecond, 0);
                // NextSchedule.xml ファイルの変更監視を再起動する
                nextScheduleWatcher.EnableRaisingEvents = true;
            }
            catch (System.Exception e)
            {
                // NeoSchedulerが停止したことを通知
                isExecuteScheduler = false;
                // NextSchedule.xml ファイルの変更監視を再起動する
                if (isStartScheduler && nextScheduleWatcher != null)
                {
                    // On failure the timer stays disarmed. The watcher is re-enabled only while
                    // the scheduler is meant to run, so a later list-file write resumes the cycle.
                    nextScheduleWatcher.EnableRaisingEvents = true;
                }

                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        // ファイル監視の停止／起動を切り替える
        private void SetFileMonitor(bool isStart, bool isLoad)
        {
            // Starting runs one monitor pass immediately on the caller's thread, then arms the
            // one-shot timer for the configured interval. Stopping only disarms the timer.
            Logging.DebugBegan();

            try
            {
                if (isStart)
                {
                    // 起動
                    this.PutInfo("30001108", new string[0]);

                    // 一旦、ｔiｍｅｒを停止する
                    monitoringFileTimer.Change(-1, -1);

                    // NeoMONが実行中であることを通知
                    isExecuteFileMonitor = true;

                    // ファイル監視の削除・退避を実行する
                    neoFileMonitor.Execute();

                    // NeoMONが停止したことを通知
                    isExecuteFileMonitor = false;

                    // 時間監視の再起動
                    monitoringFileTimer.Change(fileMonitorInterval * milliSecond, 0);
                }
                else
                {
                    this.monitoringFileTimer.Change(-1, -1);

                    // As with the scheduler, the stop message is suppressed when the constructor
                    // applies a disabled startup setting.
                    if (!isLoad)
                    {
                        this.PutInfo("30001110", new string[0]);
                    }
                }
            }
            catch (System.Exception e)
            {
                // NeoMONが停止したことを通知
                isExecuteFileMonitor = false;
                // 時間監視の再起動
                if (isStart)
                {
                    // Even when the immediate pass fails, the timer is re-armed on a start, so the
                    // periodic passes still begin.
                    monitoringFileTimer.Change(fileMonitorInterval * milliSecond, 0);
                }

                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        // ファイル監視用デリゲートを実行する
        private void TickMoniteringFileTimer(object sender)
        {
            // Runs on a thread-pool thread each time the one-shot timer expires. Because it
            // disarms, runs one pass and only then re-arms, a slow pass delays the next pass
            // instead of overlapping it.
            Logging.DebugBegan();

            try
            {
                // 一旦停止する前に時間監視を終了する
                monitoringFileTimer.Change(-1, -1);


                // NeoMONが実行中であることを通知
                isExecuteFileMonitor = true;

                // ファイル監視の削除・退避を実行する
                this.neoFileMonitor.Execute();

                // NeoMONが停止したことを通知
                isExecuteFileMonitor = false;

                // 時間監視の再起動
                monitoringFileTimer.Change(fileMonitorInterval * milliSecond, 0);
            }
            catch (System.Exception e)
            {
                // NeoMONが停止したことを通知
                isExecuteFileMonitor = false;
                // 時間監視の再起動
                if (isStartFileMonitor && monitoringFileTimer != null)
                {
                    // Re-arming after a failure needs both the on flag and a live timer.
                    // FormClosing disposes the timer and sets the field to null.
                    monitoringFileTimer.Change(fileMonitorInterval * milliSecond, 0);
                }

                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        // タスクトレイアイコンのツールチップテキストを変更する
        private void SetNotifyIconText()
        {
            // Builds the tooltip from the menu items' own texts, one line per job, and then
            // appends the product name and version.
            Logging.DebugBegan();

            string iconText = string.Empty;
            string strVersion;

            // 起動状態のテキスト
            try
            {
                // スケジューラー
                if (this.schedulerStopToolStripMenuItem.Enabled)
                {
                    // Reads the Enabled states set by ChangeIcon, so ChangeIcon must run first.
                    // When the stop item is enabled (job on), the start item's text is used;
                    // otherwise the stop item's text is used.
                    iconText += string.Format("{0}{1}", schedulerStartToolStripMenuItem.Text, Environment.NewLine);
                }
                else
                {
                    iconText += string.Format("{0}{1}", schedulerStopToolStripMenuItem.Text, Environment.NewLine);
                }
                
                // 監視ファイル
                if (this.fileMonitorStopToolStripMenuItem.Enabled)
                {
                    iconText += string.Format("{0}{1}", fileMonitorStartToolStripMenuItem.Text, Environment.NewLine);
                }
                else
                {
                    iconText += string.Format("{0}{1}", fileMonitorStopToolStripMenuItem.Text, Environment.NewLine);
                }

            }
            catch (System.Exception e)
            {
                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }

            // バージョン
            strVersion = string.Format("{0}({1})",
                Common.GetNeoName(),
                Common.GetSystemSettingsVersion()
            );

            // The version part is built outside the try, so it is still set on the icon even if
            // building the status lines fails.
            notifyIcon.Text = string.Format("{0}{1}", iconText, strVersion);
        }


        // スケジュール一覧
        private void scheduleListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();

            // スケジュール一覧を表示する
            this.ShowScheduleList();
        }


        // スケジューラー起動
        private void schedulerStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();

            // The flag is set before SetScheduler and ChangeIcon because both of them read it.
            this.isStartScheduler = true;

            // Schedulerの停止／起動
            this.SetScheduler(isStartScheduler, false);

            // アイコンの変更
            this.ChangeIcon();

            // タスクトレイアイコンのツールチップテキストを変更する
            this.SetNotifyIconText();
        }


        // スケジューラー停止
        private void schedulerStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();

            // スケジューラーが実行中の際、停止できないようにする
            if (isExecuteScheduler)
            {
                // While a schedule run is in progress, the stop is refused with a message and the
                // state, icon and tooltip stay unchanged.
                Common.ShowMessageStop(Resources.Statements.MessageOfExecuteSchedule, Resources.Statements.NameOfAutoOperation);
                return;
            }

            this.isStartScheduler = false;

            // Schedulerの停止／起動
            this.SetScheduler(isStartScheduler, false);

            // アイコンの変更
            this.ChangeIcon();

            // タスクトレイアイコンのツールチップテキストを変更する
            this.SetNotifyIconText();
        }


        // ファイル監視起動
        private void fileMonitorStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();

            // Here the icon and tooltip change before SetFileMonitor, because its first pass runs
            // synchronously on the UI thread and may take time.
            this.isStartFileMonitor = true;

            // アイコンの変更
            this.ChangeIcon();

            // タスクトレイアイコンのツールチップテキストを変更する
            this.SetNotifyIconText();

            // FileMonitorの停止／起動
            this.SetFileMonitor(isStartFileMonitor, false);
        }


        // ファイル監視停止
        private void fileMonitorStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();

            // ファイル監視が実行中の際、停止できないようにする
            if (isExecuteFileMonitor)
            {
                Common.ShowMessageStop(Resources.Statements.MessageOfExecuteFileMonitor, Resources.Statements.NameOfAutoOperation);
                return;
            }

            // Cleared before ChangeIcon so the icon shows monitoring off. SetFileMonitor(false)
            // then only disarms the timer.
            this.isStartFileMonitor = false;

            // アイコンの変更
            this.ChangeIcon();

            // タスクトレイアイコンのツールチップテキストを変更する
            this.SetNotifyIconText();

            // FileMonitorの停止／起動
            this.SetFileMonitor(isStartFileMonitor, false);
        }


        // 終了
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.DebugBegan();

            try
            {
                // 終了でなくても、頻出共通メッセージで処理する（①）
                if (isExecuteFileMonitor)
                {
                    // Exit is refused while either job is mid-run. The file monitor is checked
                    // first, so its message is the one shown when both are running.
                    Common.ShowMessageStop(Resources.Statements.MessageOfExecuteFileMonitor, Resources.Statements.NameOfAutoOperation);
                    return;
                }
                if (isExecuteScheduler)
                {
                    Common.ShowMessageStop(Resources.Statements.MessageOfExecuteSchedule, Resources.Statements.NameOfAutoOperation);
                    return;
                }

                // ②
                Utility.EndReason = Resources.Statements.CloseReasonOfApplicationExitCall;
                // Set before Application.Exit raises FormClosing, which resets EndStatus and
                // reassigns both values from the reported close reason.
                Utility.EndStatus = Utility.EndStatusCode.ApplicationExitCall;

                // 終了
                Application.Exit();
            }
            catch (System.Exception ex)
            {
                // デバッグ用
                Logging.DebugException(ex);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    ex.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        // タスクトレイアイコンのダブルクリック
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Logging.DebugBegan();

            // スケジュール一覧を表示する
            this.ShowScheduleList();
        }


        // NextSchedule.xml 変更通知
        private void nextScheduleWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Runs on the UI thread through SynchronizingObject whenever the list file is written.
            // It runs Execute at once and re-arms the timer with the new wait.
            Logging.DebugBegan();

            try
            {
                string nextScheduleFullPath = System.IO.Path.Combine(watcherPath, "NextSchedule.xml");
                // FileSystemWatcher can raise several Changed events for one write. Only a
                // last-write time strictly newer than the remembered one gets through, so two
                // events both stamped 10:00:00 run Execute once.
                System.DateTime nextScheduleLastWriteTime = Common.GetFileLastWriteTime(nextScheduleFullPath);

                // 更新日時が増えている時には処理を実行
                if (nextScheduleListUpdate < nextScheduleLastWriteTime)
                {
                    // NextSchedule.xmlファイルの最終更新日時の更新
                    nextScheduleListUpdate = nextScheduleLastWriteTime;

                    //スケジュール起動に変更があったので、タイマーをやり直す
                    scheduleTimer.Change(-1, -1);
                    // Both triggers are held off while Execute runs on this thread, so the timer
                    // cannot start a second run and the job's own file writes are not picked up.
                    nextScheduleWatcher.EnableRaisingEvents = false;

                    // NeoSchedulerが実行中であることを通知
                    isExecuteScheduler = true;

                    // Execute blocks the UI thread here, so menu clicks and tooltip updates wait
                    // until it returns.
                    int nextExecuteInterval = this.neoScheduler.Execute();

                    // NeoSchedulerが停止したことを通知
                    isExecuteScheduler = false;

                    Logging.Debug("Watcher_Changed Execute 起動待ち時間 = " + nextExecuteInterval.ToString());

                    // The one-shot timer is re-armed with the interval from this run, replacing
                    // any due time set earlier.
                    scheduleTimer.Change(nextExecuteInterval * milliSecond, 0);
                    nextScheduleWatcher.EnableRaisingEvents = true;
                }
            }
            catch (System.Exception ex)
            {
                // NeoSchedulerが停止したことを通知
                isExecuteScheduler = false;
                // NextSchedule.xml ファイルの変更監視を再起動する
                if (isStartScheduler && nextScheduleWatcher != null)
                {
                    // As in the timer callback, the timer stays disarmed after a failure, and only
                    // the watcher is restored while the scheduler is on.
                    nextScheduleWatcher.EnableRaisingEvents = true;
                }

                // デバッグ用
                Logging.DebugException(ex);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    ex.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        // 操作ログ 情報
        public void PutInfo(string id, params string[] variables)
        {
            // Sets the level on the shared logger, then putOperation fills in the time and ID and
            // appends. The params array may be empty, as in the start and stop messages.
            Logging.DebugBegan();

            // ログステータスを「情報」とする。
            this.neoLogger.OperationStatus = Logging.OperationStatusType.Information;

            this.putOperation(id, variables);

        }


        // 操作ログ 警告
        public void PutWarn(string id, params string[] variables)
        {
            // Same flow as PutInfo, with the warning level.
            Logging.DebugBegan();

            // ログステータスを「警告」とする。
            this.neoLogger.OperationStatus = Logging.OperationStatusType.Warning;

            this.putOperation(id, variables);

        }


        // 操作ログ エラー
        public void PutError(string id, params string[] variables)
        {
            // Same flow as PutInfo, with the error level.
            Logging.DebugBegan();

            // ログステータスを「エラー」とする。
            this.neoLogger.OperationStatus = Logging.OperationStatusType.Error;

            this.putOperation(id, variables);

        }


        // 操作ログ 重度のエラー
        public void PutFatal(string id, params string[] variables)
        {
            // Used by every catch block in this form. Like the other levels, any exception from
            // putOperation propagates to its caller.
            Logging.DebugBegan();

            // ログステータスを「重度のエラー」とする。
            this.neoLogger.OperationStatus = Logging.OperationStatusType.Fatal;

            this.putOperation(id, variables);
        }

        // 指定された操作IDの操作ログにメッセージを書き込む
        private void putOperation(string id, params string[] variables)
        {
            // Stamps the shared logger with the current local time and the ID, then appends. A
            // logging failure is debug-logged and then rethrown.
            Logging.DebugBegan();

            // ログ出力日時用に今の時間をセットする。
            this.neoLogger.OperationDatetime = System.DateTime.Now;

            // ログ出力メッセージ用のオペレーション ID をセットする。
            this.neoLogger.OperationID = id;

            try
            {
                // 操作をログに出力し、ログファイルに書き出す。
                this.neoLogger.OperationAppend(variables);
            }
            catch (System.Exception ex)
            {
                // デバッグ用
                Logging.DebugException(ex);
                throw ex;
            }

        }


        // 設定ファイルに指定項目を上書きする
        private void SetConfig(string cfgKey, string cfgValue)
        {
            // Sets the value of each appSettings "add" entry whose key matches, then saves the
            // whole file back. If no entry matches, the file is saved unchanged and no entry is
            // added.
            try
            {
                //xmlファイルを読み込む
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;

                //読み込むファイルは基本パスにある実行ファイルのexe.configで固定
                string appPath = string.Format(@"{0}\{1}.config", Common.GetNeoRoot(), "NeoAutoOperation.exe");
                // The path is fixed to NeoAutoOperation.exe.config under the Neo root; it does not
                // come from the running executable's location.
                doc.Load(appPath);

                //xml全体の要素を取得
                XmlNodeList xmlElements = doc.SelectSingleNode("/configuration/appSettings").ChildNodes;
                //xml全体の要素を1つ1つ確認する
                foreach (XmlNode childNode in xmlElements)
                {
                    //名前がaddで、指定したキーと同じだったら
                    if (childNode.Name.Equals("add") && childNode.Attributes.GetNamedItem("key").Value.Equals(cfgKey))
                    {
                        //値を変更
                        childNode.Attributes.GetNamedItem("value").Value = cfgValue;
                    }
                }

                //ファイルを保存
                doc.Save(appPath);
            }
            catch (System.Exception ex)
            {
                // デバッグ用
                Logging.DebugException(ex);
                // Callers such as SaveSchedulerActive catch this. A missing appSettings node, or a
                // matching "add" element without a value attribute, reaches this catch as a
                // NullReferenceException.
                throw ex;
            }

        }


        // 設定ファイルから指定項目を取得する
        public static string GetConfig(string cfgKey)
        {
            //KeyでValueを取得する
            AppSettingsReader appReader = new AppSettingsReader();
            // AppSettingsReader.GetValue throws InvalidOperationException when the key is absent,
            // so callers must handle missing keys themselves.
            return (string)appReader.GetValue(cfgKey, typeof(string));
        }


        // ライセンスキーのチェックを行います。
        private bool CheckLicense()
        {
            // Returns true only for results 0 and 1. Every other result, and any exception, leaves
            // returnValue false, which makes the constructor exit.
            Logging.DebugBegan();

            bool returnValue = false;
            License neoLicense;
            int validDate = default(int);

            try
            {
                // ライセンスキー クラスのインスタンスを作成
                neoLicense = new License();

                // ライセンスキー情報の取得
                // 機能IDは 1：オペレーション の　'1'とする
                int returnLicenseInformation = neoLicense.GetLicenseInformation(1, out validDate);

                switch (returnLicenseInformation)
                {
                    case 0:     // 購入済み
                    case 1:     // 購入済み(超過)
                        returnValue = true;
                        break;
                    // A trial license is rejected just like an expired trial, with the same log ID
                    // for both.
                    case 2:     // 試用版
                    case 3:     // 試用版(期限切れ)
                        PutFatal("30001203", new string[0]);
                        returnValue = false;
                        break;
                    case 4:     // 期限切れ
                        PutFatal("30001204", new string[0]);
                        returnValue = false;
                        break;
                    case 5:     // ライセンスキーファイルが存在しない
                        PutFatal("30001202", new string[0]);
                        returnValue = false;
                        break;
                    case 9:     // エラー
                    // Unknown result codes take the same path as 9 and get the generic
                    // license-error entry.
                    default:
                        PutFatal("30001205", new string[0]);
                        returnValue = false;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // デバッグ用
                Logging.DebugException(e);

                // エラー処理
                string opeID = "30001201";
                // 1:●処理に失敗しました。ＥＲＲ＝●
                string[] variables =
	            {
                    e.Message
                };
                this.PutFatal(opeID, variables);
            }

            return returnValue;
        }
        #endregion


        //-------------------------------------------------------------
        #region イベント（フォーム）
        //-------------------------------------------------------------

        /// <summary>
        /// 終了時に発生します。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト。</param>
        /// <param name="e">イベントデータ。</param>
        private void frmTaskTray_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path and never sets e.Cancel, so the close always goes ahead. It
            // records why, stops the timers and watcher, empties the list file, saves the
            // scheduler as inactive and logs stop messages.
            Logging.DebugBegan();

            string closeReason = string.Empty;

            // ②（共通メッセージで終了理由を表示しない）
            Utility.EndStatus = Utility.EndStatusCode.None;

            try
            {
                // Example: a Windows shutdown sets EndStatus to WindowsShutDown, which further
                // down is the only case that writes the end record.
                switch (e.CloseReason)
                {
                    case CloseReason.ApplicationExitCall:
                        closeReason = Resources.Statements.CloseReasonOfApplicationExitCall;
                        Utility.EndStatus = Utility.EndStatusCode.ApplicationExitCall;
                        break;
                    case CloseReason.WindowsShutDown:
                        closeReason = Resources.Statements.CloseReasonOfWindowsShutDown;
                        Utility.EndStatus = Utility.EndStatusCode.WindowsShutDown;
                        break;
                    case CloseReason.TaskManagerClosing:
                        closeReason = Resources.Statements.CloseReasonOfTaskManagerClosing;
                        Utility.EndStatus = Utility.EndStatusCode.TaskManagerClosing;
                        break;
                    case CloseReason.UserClosing:
                        closeReason = Resources.Statements.CloseReasonOfUserClosing;
                        Utility.EndStatus = Utility.EndStatusCode.UserClosing;
                        break;
                    case CloseReason.None:
                    default:
                        closeReason = Resources.Statements.CloseReasonOfNone;
                        Utility.EndStatus = Utility.EndStatusCode.None;
                        break;
                }

                // ②
                Utility.EndReason = closeReason;

                // スケジューラーの実行する時を示すタイマー期間を止める
                if (scheduleTimer != null)
                {
                    scheduleTimer.Change(-1, -1);
                    // The timer is disarmed before it is disposed. Setting the field to null is
                    // what the callbacks' null checks test.
                    scheduleTimer.Dispose();
                    scheduleTimer = null;
                }

                // NextSchedule.xml 監視を止める
                if (nextScheduleWatcher != null)
                {
                    // Events are disabled before Dispose so no further Changed call reaches the
                    // handler during teardown.
                    nextScheduleWatcher.EnableRaisingEvents = false;
                    nextScheduleWatcher.Dispose();
                    nextScheduleWatcher = null;
                }

                // NextSchedule.xmlを空にする
                // NextSchedule.xmlの出力先フルパスを作成する
                string nextScheduleFullPath = Path.Combine(watcherPath, watcherFile);

                //第一引数：ファイルとパスの指定
                //第二引数：true＝追記モード／false＝上書きモード
                StreamWriter fileStreamWriter = new StreamWriter(nextScheduleFullPath, false,
                    System.Text.Encoding.GetEncoding(Resources.Statements.NextScheduleEncoding));

                // Opening the writer with append false creates or truncates the file. Nothing is
                // written before Dispose, so no schedule entries are left for the next start.
                try
                {
                    // NextSchedule.xml の保存は、スケジューラー起動の最後で行う。
                }
                finally
                {
                    if (fileStreamWriter != null)
                    {
                        fileStreamWriter.Dispose();
                    }
                }

                // スケジューラーのアクティブを記録しておく
                this.SaveSchedulerActive(false);

                // ジョブ実行インスタンスを解放する
                if (neoScheduler != null)
                {
                    // Only the reference is dropped here; the Watch object is not disposed.
                    neoScheduler = null;
                }

                // The stop entry is logged only if the scheduler was on at close time, so a close
                // with it already off adds no duplicate stop message.
                if (isStartScheduler)
                {
                    this.PutInfo("30001105", new string[0]);
                }


                if (monitoringFileTimer != null)
                {
                    // Disarmed and disposed the same way as the schedule timer, so a pending
                    // monitor tick is not started after close.
                    monitoringFileTimer.Change(-1, -1);
                    monitoringFileTimer.Dispose();
                    monitoringFileTimer = null;
                }

                // ファイル監視インスタンスを解放する
                if (neoFileMonitor != null)
                {
                    neoFileMonitor = null;
                }

                if (isStartFileMonitor)
                {
                    this.PutInfo("30001110", new string[0]);
                }


                // NotifyIconを表示しない
                notifyIcon.Visible = false;


                // ②終了メッセージ出力
                if (Utility.EndStatus == Utility.EndStatusCode.WindowsShutDown)
                {
                    // Only a shutdown close writes this end record, and it goes through
                    // Utility.PutInfo rather than this form's logger.
                    int sessionId = Process.GetCurrentProcess().SessionId;
                    string opeID = "30001102";
                    // 1:●●●●●【終了理由】ユーザ名【ユーザ名①】、【セッションID】
                    string[] variables =
	                {
                        Utility.EndReason,      // 終了理由
                        Environment.UserName,   // Windowsログインユーザ名
                        sessionId.ToString()    // WindowsログインセッションID
                    };
                    Utility.PutInfo(opeID, variables);
                }


                // コモンクラスのインスタンスを解放する
                if (neoCommon != null)
                {
                    neoCommon = null;
                }

                // ロギングインスタンスを解放する
                if (neoLogger != null)
                {
                    // The logger is dropped last so that the PutInfo calls above can still use it.
                    neoLogger = null;
                }

            }
            catch (System.Exception ex)
            {
                // デバッグ用
                Logging.DebugException(ex);

                // エラー処理
                string opeID = "30001201";
                // 1:●●●●●●●●●●●●●●●●●●●●●．パス＝●
                string[] variables =
	            {
                    ex.Message
                };
                this.PutFatal(opeID, variables);
            }
        }


        /// <summary>
        /// フォームを開く前に発生します。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト。</param>
        /// <param name="e">イベントデータ。</param>
        private void frmTaskTray_Load(object sender, EventArgs e)
        {
            //「非表示」にしているが、「表示」になっているのを表示しない
            this.Visible = false;
        }
        #endregion
    }
}
