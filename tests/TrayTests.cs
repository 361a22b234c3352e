/*
 * Tests the tray program's menu commands on an frmTaskTray built without running its constructor.
 * An uninitialized object gets Form's constructor, InitializeComponent and, through reflection,
 * the private fields the constructor would set. Two tests use the real entry point instead: one
 * starts the program as a separate mono process, and the other calls Program.Main on a thread
 * while the test holds the named mutex. Checks go through the program's config file, the
 * NextSchedule file, menu item states and log IDs. Dispose also resets the static
 * isExecuteScheduler flag, because statics outlive each tray.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.AutoOperation;
using Xunit;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// The tray program. Its constructor ends the process when the licence check refuses, so the tray's
    /// jobs are tried from just behind that check: the form is built as the constructor goes on after it.
    /// </summary>
    public class TrayTests : IDisposable
    {
        /// <summary>
        /// Only the file-monitor test creates this folder, before saving its settings; Dispose
        /// removes it.
        /// </summary>
        private static readonly string MonitorFolder = Path.Combine(ScheduleTests.Root, "Settings", "FileMonitor");

        public TrayTests()
        {
            ScheduleTests.Clean();
            // Each test starts with the scheduler inactive.
            ScheduleTests.SetActive(false);
        }

        public void Dispose()
        {
            ScheduleTests.Clean();
            if (Directory.Exists(MonitorFolder))
            {
                Directory.Delete(MonitorFolder, true);
            }
            // Static fields persist across test instances, so the flag that
            // ExitIsRefusedWhileTheSchedulerRuns sets must be cleared here.
            SetStatic("isExecuteScheduler", false);
        }

        private static void Set(object target, string name, object value)
        {
            // GetField returns null for an unknown name, so a misspelt field fails with a
            // NullReferenceException.
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        private static void SetStatic(string name, object value)
        {
            typeof(frmTaskTray).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        private static void Click(frmTaskTray tray, string item)
        {
            Ui.Field<ToolStripMenuItem>(tray, item).PerformClick();
        }

        /// <summary>
        /// The tray as its constructor leaves it after the licence check, with the scheduler and the
        /// file monitor off.
        /// </summary>
        private static frmTaskTray TrayBehindLicenceCheck()
        {
            // GetUninitializedObject allocates the tray without running any constructor or field
            // initializer, so the licence check in frmTaskTray's constructor never runs. Every
            // field used later must therefore be set by hand below.
            frmTaskTray tray = (frmTaskTray)FormatterServices.GetUninitializedObject(typeof(frmTaskTray));
            // Running Form's parameterless constructor on the existing instance sets up the base
            // Form state that InitializeComponent and the controls rely on.
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(tray, null);
            // InitializeComponent creates the menu items that Ui.Field reads.
            tray.GetType().GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, null);
            Set(tray, "neoCommon", Common.GetInstance());
            Set(tray, "neoLogger", new Logging());
            Set(tray, "neoScheduler", new Schedule.Biz.Watch());
            Set(tray, "neoFileMonitor", new FileMonitor.Biz.Watch());
            Set(tray, "milliSecond", 1000);
            Set(tray, "fileMonitorInterval", 60);
            Set(tray, "watcherPath", Common.GetNeoRoot());
            Set(tray, "watcherFile", "NextSchedule.xml");
            Set(tray, "nextScheduleWatcher", new FileSystemWatcher(Common.GetNeoRoot(), "NextSchedule.xml"));
            // Both timers are created with infinite due time and period, so they never fire; work
            // happens only through menu clicks.
            Set(tray, "scheduleTimer", new System.Threading.Timer(o => { }, null, Timeout.Infinite, Timeout.Infinite));
            Set(tray, "monitoringFileTimer", new System.Threading.Timer(o => { }, null, Timeout.Infinite, Timeout.Infinite));
            // ChangeIcon runs only after every field above is set.
            tray.GetType().GetMethod("ChangeIcon", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, null);
            return tray;
        }

        private static bool IsActiveScheduler()
        {
            // Single assumes exactly one add element in the config; its value attribute is parsed
            // as the scheduler's active flag.
            return Common.TryParseBool((string)XDocument.Load(Path.Combine(ScheduleTests.Root, "NeoAutoOperation.exe.config")).Descendants("add").Single().Attribute("value"));
        }

        [Fact]
        public void StartRefusesWithTheLicenceMessage()
        {
            // Counting before the run makes the check independent of earlier entries with this ID.
            int before = ScheduleTests.LogsWithID("30001203").Length;
            // UseShellExecute is false so that mono is started directly as an executable.
            var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", Path.Combine(ScheduleTests.Root, "NeoAutoOperation.exe")) { UseShellExecute = false });
            Assert.True(process.WaitForExit(60000));
            // The refused start still ends with exit code 0 within the 60-second wait.
            Assert.Equal(0, process.ExitCode);
            Assert.Equal(before + 1, ScheduleTests.LogsWithID("30001203").Length);
        }

        [Fact]
        public void SecondStartLogsAndEnds()
        {
            // The first tray holds the mutex named by the licence key (empty) and NeoAutoOperation; here the test
            // thread holds it, and the second start runs on another thread.
            using (Mutex mutex = new Mutex(false, @"Global\NeoAutoOperation"))
            {
                // WaitOne(0) takes the mutex without waiting and asserts it was free.
                Assert.True(mutex.WaitOne(0));
                // Main is private and static, so it is found by name. It runs on its own thread
                // because a Mutex is reentrant for its owning thread, and on the test thread Main
                // would simply acquire it again.
                Thread second = new Thread(() => typeof(frmTaskTray).Assembly.GetType("Privano.Neo.AutoOperation.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                second.Start();
                second.Join();
                // The mutex is released only after the second start has finished.
                mutex.ReleaseMutex();
            }
            Assert.Single(ScheduleTests.LogsWithID("30001206"));
        }

        [Fact]
        public void SchedulerStartAndStop()
        {
            frmTaskTray tray = TrayBehindLicenceCheck();
            Click(tray, "schedulerStartToolStripMenuItem");
            // Start writes true to the config and enables the stop item.
            Assert.True(IsActiveScheduler());
            Assert.True(Ui.Field<ToolStripMenuItem>(tray, "schedulerStopToolStripMenuItem").Enabled);
            Assert.Single(ScheduleTests.LogsWithID("30001103"));

            Click(tray, "schedulerStopToolStripMenuItem");
            Assert.False(IsActiveScheduler());
            // Stop empties the NextSchedule file rather than deleting it.
            Assert.Equal(string.Empty, File.ReadAllText(ScheduleTests.NextScheduleFile));
            Assert.True(Ui.Field<ToolStripMenuItem>(tray, "schedulerStartToolStripMenuItem").Enabled);
            Assert.Single(ScheduleTests.LogsWithID("30001105"));
            tray.Dispose();
        }

        [Fact]
        public void ExitIsRefusedWhileTheSchedulerRuns()
        {
            frmTaskTray tray = TrayBehindLicenceCheck();
            // The flag is set directly so the tray acts as if a schedule were running.
            SetStatic("isExecuteScheduler", true);
            // The refusal message box is closed by Answering's timer and its text is collected.
            var messages = Ui.Answering(() => Click(tray, "stopToolStripMenuItem"));
            Assert.Equal(new[] { "スケジュールを実行中のため、終了できません。" }, messages);
            tray.Dispose();
        }

        [Fact]
        public void FileMonitorDeletesAndMovesAsideOldFiles()
        {
            // The watched folder and the backup folder are in separate temp folders.
            string watched = CommonTests.TempFolder(), backup = Path.Combine(CommonTests.TempFolder(), "backup");
            foreach (string name in new[] { "old.dat", "new.dat", "old.txt" })
            {
                File.WriteAllText(Path.Combine(watched, name), name);
            }
            // The two old files are set 10 days back, past the 7-day Period, while new.dat keeps
            // the current time.
            File.SetLastWriteTime(Path.Combine(watched, "old.dat"), DateTime.Now.AddDays(-10));
            File.SetLastWriteTime(Path.Combine(watched, "old.txt"), DateTime.Now.AddDays(-10));
            Directory.CreateDirectory(MonitorFolder);
            // M1 deletes old *.dat files, and M2 moves old *.txt files to the backup folder with
            // the TypeC name form.
            new XDocument(new XElement("FileMonitorList",
                new XElement("Setting", new XElement("Name", "M1"), new XElement("Folder", watched), new XElement("Filter", "*.dat"),
                    new XElement("Action", "Delete"), new XElement("Period", "7")),
                new XElement("Setting", new XElement("Name", "M2"), new XElement("Folder", watched), new XElement("Filter", "*.txt"),
                    new XElement("Action", "Backup"), new XElement("Period", "7"), new XElement("BackupFolder", backup),
                    new XElement("BackupFileNameType", "TypeC")))).Save(FileMonitor.Biz.Watch.SettingPath);

            frmTaskTray tray = TrayBehindLicenceCheck();
            Click(tray, "fileMonitorStartToolStripMenuItem");
            // The asserts right after the click show the first pass runs inside it: old.dat is
            // deleted, old.txt is moved, and only new.dat is left.
            Assert.Equal(new[] { "new.dat" }, Directory.GetFiles(watched).Select(Path.GetFileName));
            // The backup name is the setting name M2, then _1_, seventeen digits, 001 and the
            // original extension.
            Assert.Matches(@"^M2_1_\d{17}001\.txt$", Path.GetFileName(Directory.GetFiles(backup).Single()));
            Assert.Single(ScheduleTests.LogsWithID("30201001"));
            // The second log entry names the moved file.
            Assert.Contains("ファイル：old.txt", (string)ScheduleTests.LogsWithID("30201002").Single().Element("Message"));
            Assert.True(Ui.Field<ToolStripMenuItem>(tray, "fileMonitorStopToolStripMenuItem").Enabled);

            Click(tray, "fileMonitorStopToolStripMenuItem");
            // Stopping the monitor writes its own log entry.
            Assert.Single(ScheduleTests.LogsWithID("30001110"));
            tray.Dispose();
        }

        [Fact]
        public void ScheduleListOpensFromTheMenu()
        {
            frmTaskTray tray = TrayBehindLicenceCheck();
            Click(tray, "scheduleListToolStripMenuItem");
            // The list window opens without blocking, so DoEvents lets it become visible.
            Application.DoEvents();
            Schedule.UI.frmScheduleList list = Ui.Field<Schedule.UI.frmScheduleList>(tray, "dlgScheduleList");
            Assert.True(list.Visible);
            // The tray hands its line colours to the list window.
            Assert.Equal("FFFFFF", list.ColorLogOddLine);
            list.Dispose();
            tray.Dispose();
        }
    }
}
