/*
 * Exercises the main window's operation log, schedule and file maintenance panes, its filter and
 * view menus, and its own dialogs. Each test starts from a cleaned root with schedules set
 * inactive and a newly opened window, and ends by closing the window and cleaning again. Data is
 * put in place as files, such as execution logs and Maintenance.xml, or through the Schedule
 * business classes. Menu items are then clicked, or private handlers are invoked by name with
 * built event arguments, and the grids are read back one column at a time. Panes that may fill
 * later are polled with Ui.Until.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Gui;
using Privano.Neo.Schedule.Biz;
using Xunit;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// The main window's panes, filter, views and own dialogs, opened as the program does behind its key check.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly frmMain main;

        public MainWindowTests()
        {
            GuiTests.Clean();
            // Schedules start inactive here; the schedule-pane test switches them on itself.
            ScheduleTests.SetActive(false);
            main = GuiTests.OpenMain();
        }

        public void Dispose()
        {
            main.Close();
            GuiTests.Clean();
        }

        /// <summary>
        /// Returns one column's values in display order; Convert.ToString turns a null cell into an
        /// empty string.
        /// </summary>
        private static string[] Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>
        /// Writes an execution log entry (Log\Execute\yyyyMMdd.xml) for a user's run.
        /// </summary>
        private static void WriteExecuteLog(string user, string status, string reExecute = "false")
        {
            // The file holds a single entry, and a second call on the same day overwrites it.
            string folder = Path.Combine(GuiTests.Root, "Log", "Execute");
            Directory.CreateDirectory(folder);
            new XDocument(new XElement("ExecuteLog", new XElement("Log", new XElement("LogDateTime", DateTime.Now.ToString(Logging.LogDateTimeFormat)),
                new XElement("Status", status), new XElement("LogID", "40000001"), new XElement("Message", "run"), new XElement("RelationID", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")),
                new XElement("User", user), new XElement("Protocol", "JXC"), new XElement("SendOrReceive", "Send"), new XElement("ReExecute", reExecute))))
                .Save(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".xml"));
        }

        /// <summary>
        /// Looked up again on every access, from the window of the current test.
        /// </summary>
        private DataGridView Log
        {
            get { return Ui.Field<DataGridView>(main, "dgvOperation"); }
        }

        [Fact]
        public void LogPaneShowsTheNewestPageAndPagesBackAndForth()
        {
            foreach (string id in new[] { "10201875", "10201876", "10201877" })
            {
                Logging.Put(Logging.OperationStatusType.Information, id);
                // The pause gives the three entries distinct times, so the date sort puts them in
                // the order they were logged.
                System.Threading.Thread.Sleep(5);
            }
            // With two rows per page, the date sort shows the newest page: 10201876 and 10201877,
            // with next disabled. prev then shows 10000011, logged before the test's entries,
            // together with 10201875.
            main.DisplayCount = 2;
            Ui.Field<ToolStripMenuItem>(main, "visibleSortOrderDateDToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "10201876", "10201877" }, Column(Log, "LogID"));
            Assert.False(Ui.Field<ToolStripButton>(main, "nextToolStripButton").Enabled);
            Ui.Field<ToolStripButton>(main, "prevToolStripButton").PerformClick();
            Assert.Equal(new[] { "10000011", "10201875" }, Column(Log, "LogID"));
            Ui.Field<ToolStripButton>(main, "nextToolStripButton").PerformClick();
            Assert.Equal(new[] { "10201876", "10201877" }, Column(Log, "LogID"));
        }

        [Fact]
        public void LogRowDoubleClickOpensDetailForOperationsAndViewerForRuns()
        {
            WriteExecuteLog("U1", "Failure", "true");
            Ui.Field<ToolStripMenuItem>(main, "visibleSortOrderDateDToolStripMenuItem").PerformClick();
            var opened = new System.Collections.Generic.List<string>();
            // The first row, an operation entry, must open frmLogDetail. The last row, the
            // execution log written above, must open a viewer whose text boxes hold its protocol,
            // user and direction.
            foreach (int row in new[] { 0, Log.Rows.Count - 1 })
            {
                Log.Rows[row].Selected = true;
                // The click comes before the double-click so the window takes in the row's values,
                // such as _RowReExecute.
                Ui.Invoke(main, "dgvOperation_CellMouseClick", Log, new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Ui.Answering(() => Ui.Invoke(main, "dgvOperation_CellDoubleClick", Log, new DataGridViewCellEventArgs(0, row)),
                    f => { opened.Add(f.GetType().Name + ":" + string.Join(",", f.Controls.OfType<TextBox>().Select(t => t.Text))); f.Close(); return true; });
            }
            Assert.StartsWith("frmLogDetail", opened[0]);
            Assert.Contains("プロトコル：JX手順" + Environment.NewLine + "ユーザ：U1" + Environment.NewLine + "送受信：送信", opened[1]);
            // The failed run offers re-execution (the menu reads the row's value; the refusing licence then hides the item).
            Assert.Equal("true", Ui.Field<string>(main, "_RowReExecute"));
        }

        [Fact]
        public void FilterFromTheTreeSelectionAndFromTheFilterWindow()
        {
            // User U1 is written with no files; it is needed only as a tree node to filter on.
            GuiTests.WriteUser("JX", "U1");
            WriteExecuteLog("U1", "Success");
            Ui.Field<ToolStripMenuItem>(main, "visibleTreeUserUToolStripMenuItem").PerformClick();
            var tree = Ui.Field<UI.NeoTreeUser>(main, "neoTreeUser");
            // readSettings loads the users into _DsUser, the tree is given that data set and user
            // U1 and repainted, and enableMenuAndTool then refreshes the menus before the filter
            // is switched on.
            Ui.Invoke(main, "readSettings");
            tree.DstUser = Ui.Field<DataSet>(main, "_DsUser");
            tree.NeoUser = "U1";
            tree.RePaint(main);
            Ui.Invoke(main, "enableMenuAndTool");
            Ui.Field<ToolStripMenuItem>(main, "visibleFilterOnToolStripMenuItem").PerformClick();
            // Filtering on the selection leaves only U1's execution entry, and the status label
            // names the user.
            Assert.Equal(new[] { "U1" }, Column(Log, "User"));
            Assert.Equal("フィルタリング中：U1", Ui.Field<ToolStripStatusLabel>(main, "toolStripStatusLabel").Text);
            Ui.Field<ToolStripMenuItem>(main, "visibleFilterOffToolStripMenuItem").PerformClick();
            // With the filter off, the operation entries come back alongside the run.
            Assert.True(Log.Rows.Count > 1);

            // The filter window: without information and success entries nothing is left.
            Ui.Field<ToolStripMenuItem>(main, "visibleFilterCustomizeToolStripMenuItem").PerformClick();
            Form filter = Ui.Field<Form>(main, "_Filter");
            foreach (string box in new[] { "chkOperationInfo", "chkExecuteSuccess" })
            {
                ((CheckBox)filter.Controls.Find(box, true)[0]).Checked = false;
            }
            ((Button)filter.Controls.Find("btnApply", true)[0]).PerformClick();
            filter.Close();
            Assert.Empty(Log.Rows.Cast<DataGridViewRow>());
        }

        [Fact]
        public void SetBeginDateFromTheLogPaneMenu()
        {
            // Waiting over a second gives the new entry a later time than the entries logged while
            // the window opened; setting the begin time from it must then leave only 10201875.
            System.Threading.Thread.Sleep(1100);
            Logging.Put(Logging.OperationStatusType.Information, "10201875");
            Ui.Field<ToolStripMenuItem>(main, "visibleSortOrderDateDToolStripMenuItem").PerformClick();
            Ui.Field<ToolStripMenuItem>(main, "visibleFilterCustomizeToolStripMenuItem").PerformClick();
            // After the date sort the last row is the newest entry; a right click on it must make
            // the begin-time item visible.
            int last = Log.Rows.Count - 1;
            Log.Rows[last].Selected = true;
            Ui.Invoke(main, "dgvOperation_CellMouseClick", Log, new DataGridViewCellMouseEventArgs(0, last, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Assert.True(Ui.Field<ToolStripMenuItem>(main, "paneSetBeginDateTimeToolStripMenuItem").Visible);
            Ui.Field<ToolStripMenuItem>(main, "paneSetBeginDateTimeToolStripMenuItem").PerformClick();
            Form filter = Ui.Field<Form>(main, "_Filter");
            ((Button)filter.Controls.Find("btnApply", true)[0]).PerformClick();
            filter.Close();
            Assert.Equal(new[] { "10201875" }, Column(Log, "LogID"));
        }

        [Fact]
        public void SchedulePaneShowsNextScheduleAndCancelsTheRowThroughWatch()
        {
            ScheduleTests.SetActive(true);
            // The schedule settings run daily at 23:59, from yesterday to thirty days ahead.
            Assert.True(new Setting().SetSettingList(ScheduleTests.SettingList("Daily", "23:59", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30))));
            NextList nextList = new NextList();
            DataSet list = nextList.InitialNextList();
            DateTime at = DateTime.Today.AddDays(1).AddHours(9);
            foreach (string schedule in new[] { "S0", "S1" })
            {
                // Two waiting rows, S0 and S1, at 09:00 tomorrow, with the values given in the
                // column order of the table that InitialNextList builds.
                list.Tables[0].Rows.Add("JXC", "F1", "U1", string.Empty, schedule, at, "Wait", "Daily", new DateTime(1900, 1, 1), DBNull.Value, string.Empty, new DateTime(1900, 1, 1));
            }
            Assert.True(nextList.SetNextList(list));
            var pane = Ui.Field<DataGridView>(main, "dgvScheduleList");
            Assert.True(Ui.Until(() => pane.Rows.Count == 2));
            // A click on the schedule header sorts by it, descending first.
            Ui.Invoke(main, "dgvScheduleList_ColumnHeaderMouseClick", pane, new DataGridViewCellMouseEventArgs(6, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "S1", "S0" }, Column(pane, "nsScheduleName"));
            // Row 0 is S1 after the sort, so cancelling it must leave a single Cancel change for
            // S1, read back through a new Watch.
            Ui.Invoke(main, "dgvScheduleList_CellMouseClick", pane, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Ui.Field<ToolStripMenuItem>(main, "schedulePaneCancelToolStripMenuItem").PerformClick();
            Watch watch = new Watch();
            DataSet changes = watch.InitialChangeList();
            Assert.True(watch.GetChangeList(changes));
            Assert.Equal("S1", changes.Tables[0].Rows.Cast<DataRow>().Single()["Schedule"]);
            Assert.Equal("Cancel", changes.Tables[0].Rows.Cast<DataRow>().Single()["Status"]);
        }

        [Fact]
        public void MaintenancePaneSortsAndCancelsTroubledAndUnprocessedFiles()
        {
            string folder = Path.Combine(GuiTests.Root, "Data", "JX");
            Directory.CreateDirectory(folder);
            // One File element per status, with input files Trouble.dat and UnProcess.dat.
            new XDocument(new XElement("FileMaintenance", new[] { "Trouble", "UnProcess" }.Select(status => new XElement("File", new XElement("Status", status), new XElement("User", "U1"),
                new XElement("File", "F1"), new XElement("InputDataFileName", status + ".dat"), new XElement("ReceiveDataFileName", "r.dat"))))).Save(Path.Combine(folder, "Maintenance.xml"));
            var pane = Ui.Field<DataGridView>(main, "dgvMaintenanse");
            // Repainting reads the Maintenance.xml just written.
            main.RepaintFileMaintenancePane();
            // A click on header 0 sorts by status, putting UnProcess before Trouble.
            Ui.Invoke(main, "dgvMaintenanse_ColumnHeaderMouseClick", pane, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "UnProcess", "Trouble" }, Column(pane, "fmStatusCode"));
            // Each pass cancels the first row without any message, must remove one element from
            // Maintenance.xml, and waits until the pane shows the same count, first 1 and then 0.
            for (int left = 1; left >= 0; left--)
            {
                Ui.Invoke(main, "dgvMaintenanse_CellMouseClick", pane, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Empty(Ui.Answering(() => Ui.Field<ToolStripMenuItem>(main, "fileMaintenancePaneCancellToolStripMenuItem").PerformClick()));
                Assert.Equal(left, XDocument.Load(Path.Combine(folder, "Maintenance.xml")).Root.Elements().Count());
                Assert.True(Ui.Until(() => pane.Rows.Count == left));
            }
        }

        [Fact]
        public void ViewMenusSwitchToolbarTreeAndOpenTheScheduleList()
        {
            // The starting state is read first, so the toggle is checked whichever way it began.
            bool toolbar = Ui.Field<ToolStrip>(main, "toolStrip").Visible;
            Ui.Field<ToolStripMenuItem>(main, "visibleToolBarTToolStripMenuItem").PerformClick();
            Assert.NotEqual(toolbar, Ui.Field<ToolStrip>(main, "toolStrip").Visible);
            Ui.Field<ToolStripMenuItem>(main, "visibleTreeFlowLToolStripMenuItem").PerformClick();
            // Tab 1 is the flow tree; DoEvents lets the tab create the tree's handle before it is
            // checked.
            Assert.Equal(1, Ui.Field<TabControl>(main, "tabTree").SelectedIndex);
            Application.DoEvents();
            Assert.True(Ui.Field<UI.NeoTreeAfp>(main, "neoTreeAfp").IsHandleCreated);
            var opened = new System.Collections.Generic.List<string>();
            // Only frmScheduleList is answered and closed. Until waits for it, since it may open
            // after the click returns, and exactly one must open.
            Ui.Answering(() => { Ui.Field<ToolStripMenuItem>(main, "visibleScheduleListLToolStripMenuItem").PerformClick(); Ui.Until(() => opened.Count > 0); },
                f => { if (f.GetType().Name != "frmScheduleList") return false; opened.Add(f.Name); f.Close(); return true; });
            Assert.Single(opened);
        }

        [Fact]
        public void SettingsSaveVersionLicenceAndHelp()
        {
            var opened = new System.Collections.Generic.List<string>();
            // Sets the storage period to 30 and presses OK; the value is read back from the system
            // settings, and Clean restores the shipped file afterwards.
            Ui.Answering(() => Ui.Field<ToolStripMenuItem>(main, "settingsSettingsSToolStripMenuItem").PerformClick(), f =>
            {
                ((NumericUpDown)f.Controls.Find("numLogStoragePeriod", true)[0]).Value = 30;
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                return true;
            });
            Assert.Equal("30", Common.GetSystemSettings("LogStoragePeriod"));
            // Records each form's type name with its label texts and the distinct second-column
            // texts of its list views, then closes the form.
            Func<Form, bool> close = f => { opened.Add(f.GetType().Name + ":" + string.Join(",", f.Controls.OfType<Label>().Select(l => l.Text).Concat(f.Controls.OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).Select(i => i.SubItems[1].Text).Distinct()))); f.Close(); return true; };
            foreach (string item in new[] { "helpVersionVToolStripMenuItem", "helpLicenseLToolStripMenuItem" })
            {
                Ui.Answering(() => Ui.Field<ToolStripMenuItem>(main, item).PerformClick(), close);
            }
            // The version dialog's labels must read exactly as given; the licence dialog only has
            // to show some text after its type name.
            Assert.Equal("frmVersion:PRIVANO Lite Neo,Version 1.0,", opened[0]);
            Assert.StartsWith("frmLicense:", opened[1]);
            Assert.NotEqual("frmLicense:", opened[1]);
            // The help file (NeoHelp.chm) is another program's; asking for it leaves the window up.
            Ui.Field<ToolStripMenuItem>(main, "helpOnlineHelpOToolStripMenuItem").PerformClick();
            Application.DoEvents();
            Assert.False(main.IsDisposed);
        }
    }
}
