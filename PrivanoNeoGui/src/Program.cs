/*
 * Startup for a Windows Forms program. It first checks a fixed tree of working folders under the
 * assembly's base directory and logs a fatal entry for each one that fails the check. It then
 * requires the common settings file and a license key read from it, and holds a global mutex named
 * after that key so only one instance runs per key. With no arguments the main window runs. With
 * arguments, they are parsed and checked, the dialog that matches the protocol and transfer option
 * is shown, and its result is written to the parent console before the process exits; static
 * fields carry that state from parsing to output.
 */
namespace Privano.Neo.Gui
{
	using System;
	using System.IO;
	using System.Text;
	using System.Diagnostics;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Threading;

	using Privano.Neo;
	using Privano.Neo.Gui;
	using Privano.Neo.Gui.Resources;
	using Privano.Neo.Base.BusinessLogics.Entities;
	using Privano.Neo.Zgn.Biz;
	using Privano.Neo.Zgn.UI;
	/// <summary>
	/// The static fields below carry one command run's values from DoParameters and the dialog to
	/// the console output; clear resets them before each parse.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Set from Parameters.Mode.ToString(); getForm compares it upper-cased with
		/// Common.Protocol.JXC or ZGN.
		/// </summary>
		private static string _Mode;
		private static string _User;
		/// <summary>
		/// Compared lower-cased against the Common.SendOrReceive names (Send, Receive, BoxReceive);
		/// any other value selects a user-settings dialog.
		/// </summary>
		private static string _SendOrReceive;
		/// <summary>
		/// Empty selects the message IDs without a file argument (20401901, 20401051); otherwise
		/// the IDs that also name the transfer direction and file are used.
		/// </summary>
		private static string _File;
		private static string _EditMode;
		/// <summary>
		/// Passed to Environment.Exit and printed to the console as the exit code.
		/// </summary>
		private static int _ExitCode;
		/// <summary>
		/// Printed as FixedMessage followed directly by VariableMessage, with no separator.
		/// </summary>
		private static string _FixedMessage;
		private static string _VariableMessage;
		/// <summary>
		/// Printed on its own line after the message.
		/// </summary>
		private static string _Guidance;
		[STAThread]
		static void Main(string[] args)
		{
			Logging.DebugBegan();
			StringBuilder builder = new StringBuilder();
			var common = Common.GetInstance();
			var proname = AssemblyProduct;
			// Passed by ref to every CheckFolder call and forwarded as the second logged value by
			// PutFatal.
			var nested = string.Empty;
			// Every folder checked below is combined under this directory.
			var base_dir = Common.GetAssembly(string.Empty);

			// dir1 holds the current parent path and dir2 the child being checked; setting Length
			// to 0 empties a builder before it is reused.
			StringBuilder dir1 = new StringBuilder();
			StringBuilder dir2 = new StringBuilder();
			//Logフォルダのチェック
			dir1.Append(System.IO.Path.Combine(base_dir, "Log"));
			// Child folders are checked only when their parent passes; otherwise one fatal entry
			// is logged for the parent. A failed folder check does not stop startup.
			if (common.CheckFolder(dir1.ToString(), proname, ref nested))
			{
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "any_log"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					// Message 10000012 is logged with the failing folder path and the value of
					// nested.
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Execute"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Operation"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				// dir1 is moved down to Log\ZGN so the next check is Log\ZGN\Client.
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "ZGN"));
				dir1.Length = 0;
				dir1.Append(dir2.ToString());
				if (!common.CheckFolder(dir1.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir1.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Client"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
			}
			else
			{
				PutFatal("10000012", "Log", nested);
			}
			//Settingsフォルダのチェック
			dir1.Length = 0;
			// Settings and its five subfolders are all checked directly beneath Settings.
			dir1.Append(System.IO.Path.Combine(base_dir, "Settings"));
			if (common.CheckFolder(dir1.ToString(), proname, ref nested))
			{
				dir2.Length = 0;
                dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Afp"));
                if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
                {
                    PutFatal("10000012", dir2.ToString(), nested);
                }
                dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "FileMonitor"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "JX"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Schedule"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "ZGN"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
			}
			else
			{
				PutFatal("10000012", dir1.ToString(), nested);
			}
			//Traceフォルダのチェック
			dir1.Length = 0;
			dir1.Append(System.IO.Path.Combine(base_dir, "Trace"));
			if (!common.CheckFolder(dir1.ToString(), proname, ref nested))
			{
				PutFatal("10000012", dir1.ToString(), nested);
			}
			//Dataフォルダのチェック
			dir1.Length = 0;
			dir1.Append(System.IO.Path.Combine(base_dir, "Data"));
			if (common.CheckFolder(dir1.ToString(), proname, ref nested))
			{
				dir2.Length = 0;
                // dir1 becomes Data\Afp, so Status here is Data\Afp\Status.
                dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Afp"));
                dir1.Length = 0;
				dir1.Append(dir2.ToString());
				if (!common.CheckFolder(dir1.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir1.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Status"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				// dir1 is reset to Data so that any, FileMonitor and JX are checked as siblings of
				// Afp.
				dir1.Length = 0;
				dir1.Append(System.IO.Path.Combine(base_dir, "Data"));
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "any"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "FileMonitor"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "JX"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
                //Dataフォルダのチェック(ZGN)
                dir2.Length = 0;
				// dir1 is moved to Data\ZGN and then to Data\ZGN\Client, so Cycle resolves to
				// base_dir\Data\ZGN\Client\Cycle.
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "ZGN"));
				dir1.Length = 0;
				dir1.Append(dir2.ToString());
				if (!common.CheckFolder(dir1.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir1.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Client"));
				dir1.Length = 0;
				dir1.Append(dir2.ToString());
				if (!common.CheckFolder(dir1.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir1.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Cycle"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Status"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
			}
			else
			{
				// On this branch dir1 still holds base_dir\Data, the folder that failed.
				PutFatal("10000012", dir1.ToString(), nested);
			}
			//Tempフォルダのチェック
			dir1.Length = 0;
			dir1.Append(System.IO.Path.Combine(base_dir, "Temp"));
			if (common.CheckFolder(dir1.ToString(), proname, ref nested))
			{
				dir2.Length = 0;
				dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Zip"));
				if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
			}
			else
			{
				PutFatal("10000012", dir1.ToString(), nested);
			}
			//Historyフォルダのチェック
			dir1.Length = 0;
			dir1.Append(System.IO.Path.Combine(base_dir, "History"));
			if (common.CheckFolder(dir1.ToString(), proname, ref nested))
			{
				dir2.Length = 0;
                dir2.Append(System.IO.Path.Combine(dir1.ToString(), "Afp"));
                if (!common.CheckFolder(dir2.ToString(), proname, ref nested))
				{
					PutFatal("10000012", dir2.ToString(), nested);
				}
			}
			else
			{
				PutFatal("10000012", dir1.ToString(), nested);
			}
			//共通環境設定情報ファイルのチェック
			if (!common.CheckFile(common.SystemSettingPath, proname))
			{
				// Unlike a missing folder, a missing or unreadable settings file ends the process,
				// with exit code 0.
				PutFatal("10000013", common.SystemSettingPath, nested);
				System.Environment.Exit(0);
			}
			//共通環境設定情報ファイルの読み込み
			if (!common.GetSystemSettingsDocument())
			{
				PutFatal("10201601", common.SystemSettingPath, nested);
				System.Environment.Exit(0);
			}
			//ライセンスキーの取得
			var LicenseKey = Common.GetSystemSettings("LicenseKey");
			//NEO名の取得
			var NeoName = Common.GetNeoName();
			//ライセンスキーの値のチェック
			if (string.IsNullOrEmpty(LicenseKey))
			{
				common.MessageID = "10201900";
				// The fixed message and guidance for 10201900 are shown in a stop box titled with
				// the executable's file name. The process exits after the fatal entry is logged.
				builder.Append(common.GetFixedMessage()).Append(System.Environment.NewLine).Append(common.GetGuidance());
				Common.ShowMessageStop(builder.ToString(), Path.GetFileName(Application.ExecutablePath));
				PutFatal("10201900", common.SystemSettingPath, nested);
				System.Environment.Exit(0);
			}
			//多重起動の確認
			var run = new Mutex(false, string.Format(@"Global\{0}", LicenseKey));
			// A timeout of 0 returns at once; false means another process already owns the mutex.
			if (!run.WaitOne(0, false))
			{
				common.MessageID = "10000020";
				// builder is still empty here because its only earlier use is followed by Exit.
				builder.Append(common.GetVariableMessage(new string[] { NeoName })).Append(System.Environment.NewLine).Append(common.GetGuidance());
				Common.ShowMessageStop(builder.ToString(), NeoName);
				//GUIのエラーコードを設定
				if (args.Length > 0)
				{
					putError(common.MessageID, new string[] { NeoName });
					System.Environment.ExitCode = (int)Common.GuiExitCodes.PrevInstance;
				}
			}
			else  //多重起動OK
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// パラメータが 1 個以上設定されているか?
				var useCommand = (args.Length > 0) ? true : false;
				if (!useCommand)
				{
					// GUI 起動
					Application.Run(frmMain.GetInstance());
				}
				else
				{
					// コマンド起動
					// 前回のパラメータクリア
					clear(common);
					/*
						PRIVANO-NEO.exe /mode /user /send [/editmode] File
						PRIVANO-NEO.exe /mode /user /receive [/editmode] File
						PRIVANO-NEO.exe /mode /user /boxreceive [/editmode]
						PRIVANO-NEO.exe /mode /user /usersettings [/editmode]
					*/
					//---コマンドライン引数，ライセンスの解析部分-------------
					try
					{
						// Help requests and failed checks arrive as CommandException carrying an
						// exit code and message ID. Any other exception falls to the general
						// handler below.
						DoParameters(common, args);   // ここで，全てのチェックを行う！！
					}
					catch (CommandException cmd)
					{
						_ExitCode = (int)cmd.ResultCode;
						// HelpOnly prints only the usage text. ArgmentsMissing prints the message,
						// the guidance and then the usage text. Every other code prints the
						// message, the guidance and the exit code. All of them exit with the
						// exception's code.
						switch (cmd.ResultCode)
						{
							case Common.GuiExitCodes.HelpOnly:
								consoleWriteUsage();
								break;
							case Common.GuiExitCodes.ArgmentsMissing:
								common.MessageID = cmd.MessageID;
								_Guidance = common.GetGuidance();
								consoleWriteUsage(cmd.Message, _Guidance, _ExitCode);
								break;
							default:
								common.MessageID = cmd.MessageID;
								_Guidance = common.GetGuidance();
								consoleWrite(cmd.Message, _Guidance, _ExitCode);
								break;
						}
						System.Environment.Exit(_ExitCode);
					}
					catch (Exception e)
					{
						//何らかの原因で例外！
						Logging.DebugException(e);
						// If the failure happened before the parsed values were copied, _Mode,
						// _User and _File still hold the empty values set by clear.
						if (string.IsNullOrEmpty(_File))
						{
							common.MessageID = "20401901";
							_FixedMessage = common.GetFixedMessage();
							_VariableMessage = common.GetVariableMessage(new string[] { Common.GetProtocolName(_Mode), _User, e.Message });
							_Guidance = common.Guidance;
							putError(common.MessageID, new string[] { Common.GetProtocolName(_Mode), _User, e.Message });
						}
						else
						{
							common.MessageID = "20401902";
							_FixedMessage = common.GetFixedMessage();
							_VariableMessage = common.GetVariableMessage(new string[] { Common.GetProtocolName(_Mode), _User, _SendOrReceive, _File, e.Message });
							_Guidance = common.Guidance;
							putError(common.MessageID, new string[] { Common.GetProtocolName(_Mode), _User, _SendOrReceive, _File, e.Message });
						}

						// The exit code for an unexpected exception is ExceptionError, whichever
						// message ID was chosen.
						_ExitCode = (int)Common.GuiExitCodes.ExceptionError;
						consoleWrite(string.Concat(_FixedMessage, _VariableMessage), _Guidance, _ExitCode);
						System.Environment.Exit(_ExitCode);
					}

					// getForm builds the dialog from the static fields that DoParameters filled
					// in.
					var form = getForm(); // オプションに対応するダイアログを表示
					form.StartPosition = FormStartPosition.CenterScreen;
					form.ShowDialog();
					// 入力正常終了
					_ExitCode = common.ExitCode;
					_FixedMessage = common.FixedMessage;
					_VariableMessage = common.VariableMessage;
					_Guidance = common.Guidance;
					// 入力キャンセル（閉じるボタン押下）
					if (string.IsNullOrEmpty(common.FixedMessage))
					{
						// An empty FixedMessage after the dialog closes is treated as a cancel.
						// The exit code becomes Cancel, and a warning is logged with or without
						// the file argument.
						_ExitCode = (int)Common.GuiExitCodes.Cancel;
						if (string.IsNullOrEmpty(_File))
						{
							common.MessageID = "20401051";
							_FixedMessage = common.GetFixedMessage();
							_VariableMessage = common.GetVariableMessage(new string[] { Common.GetProtocolName(_Mode), _User });
							_Guidance = common.Guidance;
							putWarning(common.MessageID, new string[] { Common.GetProtocolName(_Mode), _User });
						}
						else
						{
							common.MessageID = "20401052";
							_FixedMessage = common.GetFixedMessage();
							_VariableMessage = common.GetVariableMessage(new string[] { Common.GetProtocolName(_Mode), _User, _SendOrReceive, _File });
							_Guidance = common.Guidance;
							putWarning(common.MessageID, new string[] { Common.GetProtocolName(_Mode), _User, _SendOrReceive, _File });
						}
					}
					// The dialog is disposed only after its results have been read from common.
					form.Dispose();
					consoleWrite(string.Concat(_FixedMessage, _VariableMessage), _Guidance, _ExitCode);
					// Command mode always ends here or in an earlier Exit, so only GUI mode
					// reaches GC.KeepAlive.
					System.Environment.Exit(_ExitCode);
				}
			}
			// 多重起動判定にMutexオブジェクトを使用したため、明示的な削除を指示する
			GC.KeepAlive(run);

		}

		/// <summary>
		/// Mutexで多重起動判定を行うので、複数の起動を行うと変数が上書きされるため、初期化を行う
		/// </summary>
		/// <param name="common"></param>
		private static void clear(Common common)
		{
			Logging.DebugBegan();
			// ExitCode stays Uncaught unless the dialog sets it.
			common.ExitCode = (int)Common.GuiExitCodes.Uncaught;
			common.FixedMessage = string.Empty;
			common.VariableMessage = string.Empty;
			common.Guidance = string.Empty;
			// 共通
			_Mode = string.Empty;
			_User = string.Empty;
			// 送受信指定
			_SendOrReceive = string.Empty;
			_File = string.Empty;
			// 送受箱指定
			// userModeなし
			// 共通
			_EditMode = string.Empty;
			// The default exit code is ExceptionError until a later step sets another.
			_ExitCode = (int)Common.GuiExitCodes.ExceptionError;
			_FixedMessage = string.Empty;
			_VariableMessage = string.Empty;
			_Guidance = string.Empty;
		}

		/// <summary>
		/// パラメータ処理
		/// </summary>
		/// <param name="cmn"></param>
		/// <param name="args"></param>
		private static void DoParameters(Common cmn, string[] args)
		{
			Logging.DebugBegan();
			// ヘルプのみ?
			var parameters = new Parameters();
			// Help is checked before Analyze, so a help request reaches neither the analysis nor
			// any check.
			if (parameters.HasHelpOption(args))
			{
				throw new CommandException(Common.GuiExitCodes.HelpOnly);
			}
			try
			{
				// コマンドラインの情報を解析する
				parameters.Analyze(cmn, args);
				// いったん取り出してから使う！
				_Mode = parameters.Mode.ToString();
				_SendOrReceive = parameters.SendOrReceive.ToString();
				_EditMode = parameters.EditMode.ToString();
				_File = parameters.File;
				_User = parameters.User;
				// 解析した値をチェックする
				parameters.CheckLicense(cmn);
				parameters.CheckValues(cmn);
				parameters.CheckCombination(cmn);
				parameters.CheckExist(cmn);
			}
			catch (CommandException cmd)
			{
				throw cmd;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		// コマンド操作に該当するダイアログを返す
		// 呼び出し元でDisposeすること
		private static Form getForm()
		{
			Logging.DebugBegan();
			// XFB
			Form form = null;
			// Comparisons ignore case by upper-casing the mode and lower-casing both sides of the
			// transfer option.
			if (_Mode.ToUpper().Equals(Common.Protocol.JXC.ToString()))
			{
				// ファイル送受の送信
				if (_SendOrReceive.ToLower().Equals(Common.SendOrReceive.Send.ToString().ToLower()))
				{
					form = new frmFileSend();
					((frmFileSend)form).User = _User;
					((frmFileSend)form).File = _File;
					((frmFileSend)form).Mode = _EditMode;
				}
					// ファイル送受の受信
				else if (_SendOrReceive.ToLower().Equals(Common.SendOrReceive.Receive.ToString().ToLower()))
				{
					form = new frmFileReceive();
					((frmFileReceive)form).User = _User;
					((frmFileReceive)form).File = _File;
					((frmFileReceive)form).Mode = _EditMode;
				}
					// 送受箱の受信
				else if (_SendOrReceive.ToLower().Equals(Common.SendOrReceive.BoxReceive.ToString().ToLower()))
				{
					form = new frmFileBoxReceive();
					((frmFileBoxReceive)form).User = _User;
					((frmFileBoxReceive)form).File = "BoxReceive";
					((frmFileBoxReceive)form).Mode = _EditMode;
				}
					// ユーザ環境設定
				else
				{
					// Any transfer option other than Send, Receive or BoxReceive opens the JX
					// client user-settings dialog.
					form = new frmUserJXClient();
					((frmUserJXClient)form).User = _User;
					((frmUserJXClient)form).Mode = _EditMode;
				}
			}
			// ZGN
			else if (_Mode.ToUpper().Equals(Common.Protocol.ZGN.ToString()))
			{
				// In ZGN mode a Logging instance and the entity returned by TreePane.Edit() are
				// passed to whichever ZGN dialog is created.
				var logging = new Logging();
				var treePane = new TreePane();
				Entity entity = treePane.Edit();
				// ファイル送受の送信
				if (_SendOrReceive.ToLower().Equals(Common.SendOrReceive.Send.ToString().ToLower()))
				{
					form = new frmSendFileSettings(_EditMode, _User, _File, logging, entity);
				}
					// ファイル送受の受信
				else if (_SendOrReceive.ToLower().Equals(Common.SendOrReceive.Receive.ToString().ToLower()))
				{
					form = new frmReceiveFileSettings(_EditMode, _User, _File, logging, entity);
				}
					// ユーザ環境設定
				else
				{
					// ZGN has no BoxReceive branch, so every option except Send and Receive opens
					// frmUserSettings.
					form = new frmUserSettings(_EditMode, _User, logging, entity);
				}
			}
			// Returns null when _Mode is neither JXC nor ZGN.
			return form;
		}

		/// <summary>
		/// 標準出力
		/// 文字列中の改行文字は、Console.WriteLine メソッドによって使用できる改行文字に変換可能
		/// </summary>
		/// <param name="message"></param>
		/// <param name="exitCode"></param>
		private static void consoleWrite(string message, string guidance, int exitCode)
		{
			Logging.DebugBegan();
			try
			{
				// uint.MaxValue asks AttachConsole for the parent process's console. When
				// attaching fails, for example when launched without a console, nothing is
				// written.
				if (Win32.AttachConsole(uint.MaxValue))
				{
					var stream = Console.OpenStandardOutput();
					var encoding = Console.Out.Encoding;
					// A new auto-flushing writer over standard output sends each line to the
					// attached console at once.
					var writer = new StreamWriter(stream, encoding) { AutoFlush = true };

					Console.SetOut(writer);
					// Two blank lines separate the output from whatever the console already shows.
					Console.WriteLine();
					Console.WriteLine();
					if (!string.IsNullOrEmpty(message))
					{
						Console.WriteLine(message);
					}
					if (!string.IsNullOrEmpty(guidance))
					{
						Console.WriteLine(guidance);
					}
					// The last line has the form "<ConsoleExitCode text> = <code>".
					Console.WriteLine(string.Concat(Statements.ConsoleExitCode, " = ", exitCode.ToString()));
					Win32.FreeConsole();
					// Enter is sent after detaching so the waiting console shows a fresh prompt
					// below the output.
					System.Windows.Forms.SendKeys.SendWait("{ENTER}");
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Helpを標準出力に表示する
		/// </summary>
		/// <param name="message"></param>
		/// <param name="exitCode"></param>
		private static void consoleWriteUsage(string message, string guidance, int exitCode)
		{
			Logging.DebugBegan();
			try
			{
				if (Win32.AttachConsole(uint.MaxValue))
				{
					var stream = Console.OpenStandardOutput();
					var encoding = Console.Out.Encoding;
					var writer = new StreamWriter(stream, encoding) { AutoFlush = true };

					Console.SetOut(writer);
					Console.WriteLine();
					Console.WriteLine();
					if (!string.IsNullOrEmpty(message))
					{
						Console.WriteLine(message);
					}
					if (!string.IsNullOrEmpty(guidance))
					{
						Console.WriteLine(guidance);
					}
					// 終了値が正常なら表示しない
					if (exitCode > -1)
					{
						Console.WriteLine(string.Concat(Statements.ConsoleExitCode, " = ", exitCode.ToString()));
					}
					Console.WriteLine();
					// The help text is an embedded resource named "Neo.Resources." plus the
					// HelpFilePath value from the Statements resources.
					using (Stream strm = getStreamOfResources(getStatementsValue("HelpFilePath")))
					{
						using (StreamReader reader = new StreamReader(strm))
						{
							Console.Write(reader.ReadToEnd());
						}
					}
					Win32.FreeConsole();
					System.Windows.Forms.SendKeys.SendWait("{ENTER}");
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Helpを標準出力に表示する
		/// </summary>
		private static void consoleWriteUsage()
		{
			Logging.DebugBegan();
			try
			{
				// Empty message and guidance print no text lines before the help.
				consoleWriteUsage(string.Empty, string.Empty, -1);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		private static string getNamespace()
		{
			StackTrace stackTrace;
			StackFrame stackFrame;
			MethodBase methodBase;
			Type type;
			string nameSpace;

			stackTrace = new StackTrace();
			// Frame 0 is getNamespace itself, so this returns the namespace of Program.
			stackFrame = stackTrace.GetFrame(0);
			methodBase = stackFrame.GetMethod();
			type = methodBase.DeclaringType;
			nameSpace = type.Namespace;
			return nameSpace;
		}
		private static string getStatementsValue(string name)
		{
			string value;
			// ResourceManager.GetString returns null when no entry has this name.
			value = Privano.Neo.Gui.Resources.Statements.ResourceManager.GetString(name);
			return value;
		}
		private static Stream getStreamOfResources(string name)
		{
			var resourceName = string.Concat("Neo.Resources.", name);
			// GetManifestResourceStream returns null when no resource has this name.
			Stream result = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
			return result;
		}

		/// <summary>
		/// ACMSログへの登録（例外）イベント処理
		/// </summary>
		/// <param name="messageID"></param>
		/// <param name="variables"></param>
		static void putError(string messageID, params string[] variables)
		{
			Logging.DebugBegan();
			try
			{
				// Logging failures are caught and sent only to the debug log, so writing an error
				// entry never breaks the exit path.
				Logging logging = new Logging();
				logging.OperationID = messageID;
				logging.OperationStatus = Logging.OperationStatusType.Error;
				logging.OperationAppend(variables);
			}
			catch (Exception e)
			{
				Logging.DebugException(e);
			}
		}

		/// <summary>
		/// ACMSログへの登録（警告）イベント処理
		/// </summary>
		/// <param name="messageID"></param>
		static void putWarning(string messageID, params string[] variables)
		{
			Logging.DebugBegan();
			try
			{
				Logging logging = new Logging();
				logging.OperationID = messageID;
				// The warning entry has the same form as putError's but with Warning status; Main
				// uses it for a cancelled dialog.
				logging.OperationStatus = Logging.OperationStatusType.Warning;
				logging.OperationAppend(variables);
			}
			catch (Exception e)
			{
				Logging.DebugException(e);
			}
		}

		/// <summary>
		/// ディレクトリ／ファイルの存在チェックエラー設定
		/// </summary>
		/// <param name="messageID"></param>
		/// <param name="folderName"></param>
		/// <param name="message"></param>
		static void PutFatal(string messageID, string folderName, string message)
		{
			Logging.DebugBegan();
			try
			{
				Logging logging = new Logging();
				logging.OperationID = messageID;
				logging.OperationStatus = Logging.OperationStatusType.Fatal;
				// Logs exactly two values: the folder or file path, then the text passed in as
				// message.
				logging.OperationAppend(new string[] { folderName, message });
			}
			catch (Exception e)
			{
				Logging.DebugException(e);
			}
		}

		// アセンブリ:AssemblyProduct
		private static string AssemblyProduct
		{
			get
			{
				object[] attributes =
				  Assembly.GetExecutingAssembly().
					GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				// Returns an empty string when the assembly has no AssemblyProductAttribute; the
				// value is passed as proname to CheckFolder and CheckFile.
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}

	}
}
