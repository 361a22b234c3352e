/*
 * Runs a tray application as a single instance: after settings load, it builds a machine-wide
 * mutex name from a system setting and takes the mutex without waiting. If another instance holds
 * the mutex, it logs an error with the user name and session id instead of starting. End reason
 * and status are reset before the message loop and read afterwards to log the exit. Any exception
 * is logged and shown as a stop message for id 30001200.
 */
namespace Privano.Neo.AutoOperation
{
    using Privano.Neo.AutoOperation.Resources;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Common common = Common.GetInstance();

            try
            {
                if (common.GetSetting())
                {
                    string applicationName = string.Empty;
                    string licenseKey = string.Empty;
                    // Each row filter must match at least one row; otherwise dataView[0] throws
                    // and the catch block reports it.
                    using (DataView dataView = new DataView(common.DataTableSystemSettings))
                    {
                        dataView.RowFilter = "SettingName = 'NeoName'";
                        licenseKey = licenseKey + dataView[0]["SettingValue"];
                        dataView.RowFilter = "SettingName = 'LicenseKey'";
                        applicationName = applicationName + dataView[0]["SettingValue"];

                        // The name is the LicenseKey setting value plus this suffix, so installs
                        // with different values use different mutexes.
                        applicationName += "NeoAutoOperation";
                    }

                    if (string.IsNullOrEmpty(applicationName))
                    {
                        Environment.Exit(0);
                    }

                    // ミューテックスの設定
                    Mutex mutex = new Mutex(false, string.Format("Global\\{0}", applicationName));

                    // ミューテックスの獲得
                    bool hasMutex = mutex.WaitOne(0, false);
                    // WaitOne(0) returns at once, and the Global prefix makes the mutex visible
                    // across sessions, so a copy running in another session also blocks this one.
                    if (!hasMutex)
                    {
                        int sessionId = Process.GetCurrentProcess().SessionId;
                        Utility.PutError("30001206", new string[] { Environment.UserName, sessionId.ToString() });
                    }
                    else
                    {
                        // The values left here after Application.Run returns decide whether the
                        // exit is logged; a Windows shutdown skips the log.
                        Utility.EndReason = Statements.CloseReasonOfNone;
                        Utility.EndStatus = Utility.EndStatusCode.None;
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new frmTaskTray());

                        // アプリケーション終了ログ出力
                        if (Utility.EndStatus != Utility.EndStatusCode.WindowsShutDown)
                        {
                            int sessionId = Process.GetCurrentProcess().SessionId;
                            Utility.PutInfo("30001102", new string[] { Utility.EndReason, Environment.UserName, sessionId.ToString() });
                        }
                    }

                    // Keeps the mutex reachable until this point, so it is not collected and freed
                    // while the tray form runs.
                    GC.KeepAlive(mutex);
                }
                else
                {
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                // エラーログ
                Utility.PutInfo("30001200", new string[] { ex.ToString() });

                // MessageID is set before the fixed, variable and guidance texts are fetched, and
                // each text is joined on its own line.
                string strMessage = string.Empty;
                // エラー情報取得
                common.MessageID = "30001200";
                // 固定メッセージ取得
                strMessage += common.GetFixedMessage() + Environment.NewLine;
                // 可変メッセージ取得
                strMessage += common.GetVariableMessage(new string[] { ex.ToString() }) + Environment.NewLine;
                // ガイダンス取得
                strMessage += common.GetGuidance();

                Common.ShowMessageStop(strMessage, "NeoAutoOperation");
            }
        }
    }
}
