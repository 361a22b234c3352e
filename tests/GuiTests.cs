/*
 * Holds the setup shared by all the GUI tests, along with tests of program start and of the
 * command line. Root, Clean, WriteUser and OpenMain are used by the other test classes. Clean
 * restores the shipped System.settings, reloads it into Common, clears the schedule state and
 * deletes the Settings, Data and History folders. WriteUser writes a user config, and OpenMain
 * resets the frmMain singleton and shows a new window. Private members of Program and frmMain are
 * reached by reflection. One test runs Neo.exe under mono and presses Return in its windows
 * through xdotool until it exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Gui;
using Xunit;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// The main program. Its start refuses without a licence key (none is made), so the main window is
    /// tried from just behind that check: frmMain.GetInstance() as Program.Main runs it.
    /// </summary>
    public class GuiTests : IDisposable
    {
        /// <summary>
        /// The same root as the schedule tests, so both classes work on one folder tree.
        /// </summary>
        internal static readonly string Root = ScheduleTests.Root;

        public GuiTests()
        {
            Clean();
        }

        public void Dispose()
        {
            Clean();
        }

        private static readonly string Settings = Path.Combine(Root, "System.settings");
        /// <summary>
        /// Read once, from the source folder three levels above Root, and written back by every
        /// Clean.
        /// </summary>
        private static readonly string ShippedSettings = File.ReadAllText(Path.Combine(Root, "..", "..", "..", "PrivanoNeo", "src", "System.settings"));

        /// <summary>
        /// Removes the settings, data and logs that a test made and puts back the shipped System.settings.
        /// </summary>
        internal static void Clean()
        {
            // The file is restored before GetSystemSettingsDocument runs, so the settings are read
            // again from the shipped values; an earlier test may have changed one, such as
            // LogStoragePeriod set to 30.
            File.WriteAllText(Settings, ShippedSettings);
            Common.GetInstance().GetSystemSettingsDocument();
            ScheduleTests.Clean();
            // Each folder is deleted recursively; a folder that does not exist is skipped.
            foreach (string folder in new[] { "Settings", "Data", "History" })
            {
                if (Directory.Exists(Path.Combine(Root, folder)))
                {
                    Directory.Delete(Path.Combine(Root, folder), true);
                }
            }
        }

        internal static void WriteUser(string folder, string user, params string[] files)
        {
            Directory.CreateDirectory(Path.Combine(Root, "Settings", folder));
            // ZGN users get ZenginFileType entries, and every other folder gets JXFileType.
            string type = folder == "ZGN" ? "ZenginFileType" : "JXFileType";
            // Each file argument must be "SendOrReceive:File", for example "Receive:R1" gives File
            // R1 and SendOrReceive Receive; an argument without a colon makes Split(':')[1] throw.
            new XDocument(new XElement("Config", new XElement("User", new XElement("Name", user), new XElement("Comment")),
                new XElement("FileType", files.Select(f => new XElement(type, new XElement("File", f.Split(':')[1]), new XElement("SendOrReceive", f.Split(':')[0]))))))
                .Save(Path.Combine(Root, "Settings", folder, user + ".xml"));
        }

        /// <summary>
        /// Looked up by name, because the tests reach its private static members only through
        /// reflection.
        /// </summary>
        private static readonly Type Program = typeof(frmMain).Assembly.GetType("Privano.Neo.Gui.Program");

        internal static frmMain OpenMain()
        {
            // The folders that Program.Main checks and makes before it opens the window.
            foreach (string folder in new[] { "Operation", "Execute" })
            {
                Directory.CreateDirectory(Path.Combine(Root, "Log", folder));
            }
            // Clearing the private static _Instance keeps GetInstance from handing back the window
            // of an earlier test.
            typeof(frmMain).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            frmMain main = frmMain.GetInstance();
            // Showing the window inside Answering means any message box raised while it opens is
            // answered.
            Ui.Answering(() => Ui.Shown(main));
            return main;
        }

        /// <summary>
        /// Runs the program as a user does and answers its message box with Return.
        /// </summary>
        private static int RunProgram(string arguments)
        {
            // Starts Neo.exe under mono, with Root as the working folder, so it reads the same
            // settings as the tests.
            var info = new ProcessStartInfo("mono", "Neo.exe " + arguments) { WorkingDirectory = Root, UseShellExecute = false };
            using (Process process = Process.Start(info))
            {
                // For every second the program keeps running, xdotool focuses a window named
                // Neo.exe and sends Return; the test ends only when the program exits.
                while (!process.WaitForExit(1000))
                {
                    Process.Start(new ProcessStartInfo("xdotool", "search --name Neo.exe windowfocus key Return") { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
                }
                return process.ExitCode;
            }
        }

        [Fact]
        public void StartWithoutALicenceKeyStopsWith10201900()
        {
            // Both starts, with and without arguments, must exit with 0, and each logs 10201900
            // once, giving two entries.
            Assert.Equal(0, RunProgram(string.Empty));
            Assert.Equal(0, RunProgram("-Mode jxc -User U1 -EditMode Edit"));
            Assert.Equal(2, ScheduleTests.LogsWithID("10201900").Length);
        }

        [Fact]
        public void MainWindowOpensWithTheTreesAndPanesFromTheSettings()
        {
            WriteUser("JX", "U1", "Send:F1");
            WriteUser("ZGN", "Z1", "Receive:R1");
            ScheduleTests.WriteFlowIndex(new[] { "FL1", "U1", "WithSendingTransmission" });
            // An operation entry is logged before opening so the test can look for it in the log
            // pane.
            Logging.Put(Logging.OperationStatusType.Warning, "10000037");
            frmMain main = OpenMain();
            try
            {
                DataGridView log = Ui.Field<DataGridView>(main, "dgvOperation");
                // Polled, since the pane may fill after the window has been shown.
                Assert.True(Ui.Until(() => log.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["LogID"].Value == "10000037")));
                TreeNode userRoot = Ui.Field<UI.NeoTreeUser>(main, "neoTreeUser").Nodes[0];
                // Flattens the user tree below its root node: each user's text followed by its
                // files' texts, giving U1, F1, Z1, R1.
                Assert.Equal(new[] { "U1", "F1", "Z1", "R1" }, userRoot.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => new[] { n.Text }.Concat(n.Nodes.Cast<TreeNode>().Select(f => f.Text))));
                Assert.Equal("FL1", Ui.Field<UI.NeoTreeAfp>(main, "neoTreeAfp").Nodes[0].Nodes[0].Text);
                // The licence stand-in refuses, so the menus come from MenuInvalidity: no editing.
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "editSettingsSToolStripMenuItem").Enabled);
                // The shipped settings sort the log pane by date.
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "visibleSortOrderDateDToolStripMenuItem").Checked);
            }
            finally
            {
                main.Close();
            }
            // Checked after Close, once the window has written its entry.
            Assert.Single(ScheduleTests.LogsWithID("10000038"));
        }

        /// <summary>
        /// Splits the arguments on single spaces, parses them, then requires the given check to
        /// throw and returns the CommandException so its MessageID can be compared.
        /// </summary>
        private static CommandException Check(string arguments, Action<Parameters, Common> check)
        {
            var parameters = new Parameters();
            Common common = Common.GetInstance();
            parameters.Analyze(common, arguments.Split(' '));
            return Assert.Throws<CommandException>(() => check(parameters, common));
        }

        [Fact]
        public void CommandLineReportsHelpSyntaxLicenceAndCheckCodes()
        {
            MethodInfo doParameters = Program.GetMethod("DoParameters", BindingFlags.NonPublic | BindingFlags.Static);
            // Invoke wraps what DoParameters throws in a TargetInvocationException, so the
            // CommandException is its inner exception; "-Mode -help" yields HelpOnly.
            var help = Assert.IsType<CommandException>(Assert.Throws<TargetInvocationException>(() => doParameters.Invoke(null, new object[] { Common.GetInstance(), new[] { "-Mode", "-help" } })).InnerException);
            Assert.Equal(Common.GuiExitCodes.HelpOnly, help.ResultCode);
            // The usage text is an embedded resource; the test checks only that it mentions -Mode.
            using (var usage = new StreamReader(Program.Assembly.GetManifestResourceStream("Neo.Resources.Usage.txt")))
            {
                Assert.Contains("-Mode", usage.ReadToEnd());
            }
            // A repeated -Mode is rejected by Analyze itself, before any check method runs.
            var syntax = Assert.Throws<CommandException>(() => new Parameters().Analyze(Common.GetInstance(), new[] { "-Mode", "jxc", "-Mode", "zgn" }));
            Assert.Equal("20401021", syntax.MessageID);
            Assert.Equal("10201911", Check("-Mode jxc -User U1 -EditMode Edit", (p, c) => p.CheckLicense(c)).MessageID);
            Assert.Equal("20401004", Check("-Mode jxc -User U1", (p, c) => p.CheckValues(c)).MessageID);
            Assert.Equal("20401013", Check("-Mode zgn -User Z1 -SendOrReceive BoxReceive -EditMode Edit", (p, c) => p.CheckCombination(c)).MessageID);
            Assert.Equal("10000002", Check("-Mode jxc -User U9 -EditMode Edit", (p, c) => p.CheckExist(c)).MessageID);
        }

        /// <summary>
        /// Calls Program.clear first so no value from an earlier call remains, then sets the five
        /// private static fields and asks getForm for the form those values select.
        /// </summary>
        private static Form CommandForm(string mode, string sendOrReceive, string editMode, string user, string file)
        {
            Program.GetMethod("clear", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Common.GetInstance() });
            foreach (var value in new[] { Tuple.Create("_Mode", mode), Tuple.Create("_SendOrReceive", sendOrReceive), Tuple.Create("_EditMode", editMode), Tuple.Create("_User", user), Tuple.Create("_File", file) })
            {
                Program.GetField(value.Item1, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value.Item2);
            }
            return (Form)Program.GetMethod("getForm", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void CommandLineDialogSavesAndSetsTheExitCodeOrIsClosedWithoutMessage()
        {
            WriteUser("JX", "U1", "Send:F1");
            Form form = CommandForm("jxc", "Send", "New", "U1", string.Empty);
            Assert.IsType<frmFileSend>(form);
            // Types F2 into txtFile and presses OK; the assertions after this expect F2 saved in
            // U1.xml, ExitCode Success and a non-empty FixedMessage.
            Ui.Answering(() => form.ShowDialog(), f =>
            {
                f.Controls.Find("txtFile", true)[0].Text = "F2";
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                return true;
            });
            Assert.Equal((int)Common.GuiExitCodes.Success, Common.GetInstance().ExitCode);
            Assert.NotEmpty(Common.GetInstance().FixedMessage);
            Assert.Contains("F2", File.ReadAllText(Path.Combine(Root, "Settings", "JX", "U1.xml")));

            // Closing the Zengin user dialog without OK must leave FixedMessage empty.
            form = CommandForm("zgn", "undefine", "Edit", "Z1", string.Empty);
            Assert.IsType<Privano.Neo.Zgn.UI.frmUserSettings>(form);
            Ui.Answering(() => form.ShowDialog(), f => { f.Close(); return true; });
            Assert.Empty(Common.GetInstance().FixedMessage);
        }
    }
}
