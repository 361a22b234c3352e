/*
 * Drives the main window's flow tree. Each test starts from a cleaned root holding JX user U1 with
 * send file F1 and the indexed flow FL1, then opens a fresh window and switches to the flow tree
 * tab. Handlers are called by name through Ui.Invoke rather than through the menus. Results are
 * checked in three ways: against the stored XML read back through ApplicationFlowBiz and the
 * FileMonitor and Schedule Setting classes, against argument files read with Ui.ArgsOf, or against
 * the tree itself. All state lives in files under GuiTests.Root, so the constructor's Clean and
 * Dispose's Close-then-Clean bracket every test.
 */
using System;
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
    /// Flows, their schedules and file monitors, runs and the notification service, from the flow tree behind
    /// the key check (the menus are off under the refusing licence stand-in, so the methods behind them run).
    /// </summary>
    public class FlowTests : IDisposable
    {
        /// <summary>
        /// Opened anew for each test by GuiTests.OpenMain and closed in Dispose before the root is
        /// cleaned.
        /// </summary>
        private readonly frmMain main;
        private readonly UI.NeoTreeAfp tree;

        /// <summary>
        /// The user file and the flow index are written before OpenMain because the window builds
        /// its trees from them when it is shown; the last step clicks the menu item that brings the
        /// flow tree tab forward.
        /// </summary>
        public FlowTests()
        {
            GuiTests.Clean();
            // WriteUser splits "Send:F1" at the colon into SendOrReceive Send and File F1.
            GuiTests.WriteUser("JX", "U1", "Send:F1");
            // Each array describes one flow, in the order name, user, type.
            ScheduleTests.WriteFlowIndex(new[] { "FL1", "U1", "WithSendingTransmission" });
            main = GuiTests.OpenMain();
            tree = Ui.Field<UI.NeoTreeAfp>(main, "neoTreeAfp");
            Ui.Field<ToolStripMenuItem>(main, "visibleTreeFlowLToolStripMenuItem").PerformClick();
        }

        public void Dispose()
        {
            main.Close();
            GuiTests.Clean();
        }

        /// <summary>
        /// Reads the stored flow afresh on every call; the delete assertions rely on it giving null
        /// once the flow is gone.
        /// </summary>
        private static XElement Flow(string name)
        {
            return new Privano.Neo.Afp.Biz.ApplicationFlowBiz().Find(name);
        }

        [Fact]
        public void FlowNewEditCopyAndDelete()
        {
            Ui.Select(tree, "PRIVANO Lite Neo");
            // Ui.Dialog takes the action that opens the dialog, followed by pairs of control name
            // and value; here a new flow FL2 for U1 is made under the root node.
            Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.Root), "txtName", "FL2", "txtUser", "U1", "cmbType", "WithReceivingTransmission", "cmbProtocol", "JXC");
            Assert.Equal("WithReceivingTransmission", (string)Flow("FL2").Element("Type"));
            Assert.Equal("FL2", tree.SelectedNode.Text);
            // The window's panes take the focus back when a dialog closes, so the node is clicked again, as a user does.
            Ui.Select(tree, "FL2");
            // Only cmbType is changed, so the other fields keep FL2's stored values.
            Ui.Dialog(() => Ui.Invoke(main, "editSettings"), "cmbType", "ReceiveAndBox");
            Assert.Equal("ReceiveAndBox", (string)Flow("FL2").Element("Type"));
            Ui.Select(tree, "FL2");
            // A copy takes its source's settings: FL3 is expected to carry ReceiveAndBox from FL2.
            Ui.Dialog(() => Ui.Invoke(main, "editCopy"), "txtName", "FL3");
            Assert.Equal("ReceiveAndBox", (string)Flow("FL3").Element("Type"));
            Ui.Select(tree, "FL3");
            // The confirmation is answered Yes, and the flow must then be gone from both the store
            // and the tree.
            Ui.Answering(() => Ui.Invoke(main, "editDelete"), null, DialogResult.Yes);
            Assert.Null(Flow("FL3"));
            Assert.DoesNotContain(Ui.Nodes(tree), n => n.Text == "FL3");
            // A name already taken is refused.
            Ui.Select(tree, "PRIVANO Lite Neo");
            // The returned list has exactly one entry when the duplicate name FL1 is turned away
            // with a message.
            Assert.Single(Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.Root), "txtName", "FL1"));
        }

        [Fact]
        public void FileMonitorNewEditAndDeleteUnderTheFlow()
        {
            Ui.Select(tree, "FL1");
            // A monitor created under FL1 takes its user U1 and its flow FL1 from that node, which
            // the next assertion checks alongside the typed fields.
            Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.FileMonitor), "txtName", "M1", "txtFolder", "/tmp/in", "txtPeriod", "3", "cmbAction", "Backup");
            XElement monitor = new Privano.Neo.FileMonitor.Biz.Setting().Find("M1");
            // Expected values and element names are paired by position: Folder /tmp/in, Period 3,
            // Action Backup, User U1, Flow FL1.
            Assert.Equal(new[] { "/tmp/in", "3", "Backup", "U1", "FL1" }, new[] { "Folder", "Period", "Action", "User", "Flow" }.Select(e => (string)monitor.Element(e)));
            Assert.Equal("M1", tree.SelectedNode.Text);
            Assert.Equal("FL1", tree.SelectedNode.Parent.Text);
            Ui.Select(tree, "M1");
            Ui.Dialog(() => Ui.Invoke(main, "editSettings"), "txtPeriod", "5");
            Assert.Equal("5", (string)new Privano.Neo.FileMonitor.Biz.Setting().Find("M1").Element("Period"));
            // A period that is no number is refused.
            Ui.Select(tree, "M1");
            Assert.Single(Ui.Dialog(() => Ui.Invoke(main, "editSettings"), "txtPeriod", "x"));
            Ui.Select(tree, "M1");
            Ui.Answering(() => Ui.Invoke(main, "editDelete"), null, DialogResult.Yes);
            Assert.Null(new Privano.Neo.FileMonitor.Biz.Setting().Find("M1"));
        }

        [Fact]
        public void ScheduleNewAndEditOpenTheScheduleDialogAndDeleteIsRefusedByTheLicenceCheck()
        {
            Ui.Select(tree, "FL1");
            Form dialog = null;
            // The callback receives the form that opened, keeps it for the assertion and closes
            // it.
            Ui.Answering(() => Ui.Invoke(main, "fileNew", Common.IconType.Schedule), f => { dialog = f; f.Close(); return true; });
            // The schedule dialog carries the flow it was opened for in its Flow property.
            Assert.Equal("FL1", Assert.IsType<Privano.Neo.Schedule.UI.frmScheduleSettings>(dialog).Flow);

            // A schedule of the flow (Settings\Schedule\Setting.xml) shows under it and opens for editing.
            System.Data.DataSet settings = ScheduleTests.SettingList("Daily", "09:00", DateTime.Today, DateTime.Today.AddDays(30));
            // The first row of the list built by SettingList is bound to FL1 before it is saved,
            // so the schedule is listed under that flow.
            settings.Tables[0].Rows[0]["Flow"] = "FL1";
            Assert.True(new Privano.Neo.Schedule.Biz.Setting().SetSettingList(settings));
            // readSettings reloads the stored settings and RePaint rebuilds the tree, so the saved
            // schedule appears as S1 without the window being reopened.
            Ui.Invoke(main, "readSettings");
            tree.RePaint(main);
            Ui.Select(tree, "S1");
            Ui.Answering(() => Ui.Invoke(main, "editSettings"), f => { dialog = f; f.Close(); return true; });
            Assert.Equal("S1", ((Privano.Neo.Schedule.UI.frmScheduleSettings)dialog).Schedule);
            // Delete goes through Watch.DeleteSetting, which reads the schedules behind the licence check.
            Ui.Answering(() => Ui.Invoke(main, "editDelete"), null, DialogResult.Yes);
            // The node still being listed shows that the delete did not go through.
            Assert.Contains(Ui.Nodes(tree), n => n.Text == "S1");
        }

        [Fact]
        public void ExecuteAndReExecuteAFlowStartTheFlowRunner()
        {
            // The args file is deleted first so that the assertion reads only what this run
            // writes.
            File.Delete(ScheduleTests.ArgsFile);
            Ui.Select(tree, "FL1");
            Ui.Invoke(main, "connectionOrFlowExecute");
            // The arguments are tab-separated: starter gui, flow FL1, mode state.
            Assert.Equal("-Starter\tgui\t-Flow\tFL1\t-Mode\tstate", Ui.ArgsOf(ScheduleTests.ArgsFile));

            // The last run succeeded: nothing to re-run.
            string[] messages = Ui.Answering(() => Ui.Invoke(main, "neoTreeAfp_MenuReExecuteClick", tree, EventArgs.Empty)).ToArray();
            Assert.Single(messages);
            Assert.Single(ScheduleTests.LogsWithID("10201875"));

            // A failed run with its execution log is run again.
            string relation = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
            Directory.CreateDirectory(Path.Combine(GuiTests.Root, "History"));
            new XDocument(new XElement("ApplicationFlows", new XElement("Execution", new XAttribute("Name", "FL1"), new XAttribute("ExitCode", "1"), new XAttribute("RelationID", relation))))
                .Save(ResultStatus.FilePath);
            new XDocument(new XElement("ExecuteLog", new XElement("Log", new XElement("LogDateTime", relation), new XElement("Status", "Failure"), new XElement("RelationID", relation),
                new XElement("Extend1", "F1"), new XElement("Extend2", "-Flow FL1 -User U1"))))
                .Save(Path.Combine(GuiTests.Root, "Log", "Execute", DateTime.Now.ToString("yyyyMMdd") + ".xml"));
            // Cleared again so that the following StartsWith sees only the re-run's arguments.
            File.Delete(ScheduleTests.ArgsFile);
            Ui.Answering(() => Ui.Invoke(main, "neoTreeAfp_MenuReExecuteClick", tree, EventArgs.Empty));
            // The re-run starts with starter guir instead of gui; only that prefix is checked.
            Assert.StartsWith("-Starter\tguir\t", Ui.ArgsOf(ScheduleTests.ArgsFile));
        }

        [Fact]
        public void ReExecuteAZenginRunFromTheLogPaneStartsTheClient()
        {
            // A ZGN user Z1 is written with receive file R1 under cycle control, so the re-run can
            // find the user's settings.
            new XDocument(new XElement("Config", new XElement("User", new XElement("Name", "Z1")), new XElement("FileType", new XElement("ZenginFileType",
                new XElement("File", "R1"), new XElement("SendOrReceive", "Receive"), new XElement("IsCycleControl", "true"))))).Save(Path.Combine(GuiTests.Root, "Settings", "ZGN", "Z1.xml"));
            // These private fields hold the values of the selected log row; setting them by
            // reflection takes the place of selecting a row.
            foreach (var field in new[] { Tuple.Create("_RowExtend1", "ZGN,1,data.dat"), Tuple.Create("_RowExtend2", "-CycleNo 2 -User Z1 -File R1 -SendOrReceive Receive"), Tuple.Create("_RowTransaction", "Schedule") })
            {
                // Worked through: Extend1 "ZGN,1,data.dat" supplies the data file data.dat, and
                // Extend2 supplies CycleNo 2, user Z1 and file R1.
                typeof(frmMain).GetField(field.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, field.Item2);
            }
            string args = Path.Combine(GuiTests.Root, "NeoZgnClient.args");
            File.Delete(args);
            Ui.Dialog(() => Ui.Invoke(main, "paneReExecuteToolStripMenuItem_Click", main, EventArgs.Empty));
            // The logged direction Receive is passed on as ReReceive.
            Assert.Equal("-Starter\tguir\t-User\tZ1\t-File\tR1\t-SendOrReceive\tReReceive\t-DataFile\tdata.dat\t-CycleNo\t2", Ui.ArgsOf(args));

            // A run that logged only its protocol gives no data file, and is run again without one.
            typeof(frmMain).GetField("_RowExtend1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, "ZGN");
            File.Delete(args);
            Ui.Dialog(() => Ui.Invoke(main, "paneReExecuteToolStripMenuItem_Click", main, EventArgs.Empty));
            Assert.Equal("-Starter\tguir\t-User\tZ1\t-File\tR1\t-SendOrReceive\tReReceive\t-DataFile\t\t-CycleNo\t2", Ui.ArgsOf(args));
        }

        [Fact]
        public void ToolDataCollectsSettingsAndLogs()
        {
            string folder = Path.Combine(GuiTests.Root, "Data");
            Directory.CreateDirectory(folder);
            Form dialog = null;
            // The tool dialog is given the output folder; Single then requires exactly one
            // NeoData_*.zip to appear, failing on none or several.
            Ui.Dialog(() => Ui.Field<ToolStripMenuItem>(main, "toolDataDToolStripMenuItem").PerformClick(), "txtFolder", folder);
            string zip = Directory.GetFiles(folder, "NeoData_*.zip").Single();
            using (var archive = System.IO.Compression.ZipFile.OpenRead(zip))
            {
                // Entry names use forward slashes; the archive must hold the user file written in
                // the constructor and at least one operation log.
                Assert.Contains(archive.Entries, e => e.FullName == "Settings/JX/U1.xml");
                Assert.Contains(archive.Entries, e => e.FullName.StartsWith("Log/Operation/"));
            }
        }

        [Fact]
        public void NotificationServiceRepaintsTheFlowTree()
        {
            // Mono has no named-pipe transport, so the service that wcfStart hosts is called directly.
            ScheduleTests.WriteFlowIndex(new[] { "FL1", "U1", "WithSendingTransmission" }, new[] { "FL9", "U1", "WithoutTransmission" });
            // The index is rewritten first so that FL9 exists when the service asks for it.
            IWcfService service = new WcfService();
            service.RePaintAfpTree(new AfpTreeData { Protocol = "JXC", User = "U1", Flow = "FL9" });
            // Until polls, since the tree may select FL9 only after RePaintAfpTree returns.
            Assert.True(Ui.Until(() => tree.SelectedNode != null && tree.SelectedNode.Text == "FL9"));
        }
    }
}
