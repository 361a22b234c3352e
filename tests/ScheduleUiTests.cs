/*
 * Drives the schedule settings, change and list windows by showing them without blocking, setting
 * their private controls through Ui.Field and clicking their buttons. It then checks the saved
 * Setting.xml, the change list that Watch reads back, and the log. Each test starts from a cleaned
 * schedule folder with the scheduler marked active and a three-name flow index, and cleans again
 * on Dispose. SaveNewSchedule is the shared first step of most tests: it stores schedule S1 so
 * that later edits, changes and list checks find it. Message boxes and child dialogs that a
 * blocking call opens are handled by Ui.Answering, whose timer polls the open forms.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Schedule.UI;
using Xunit;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// The schedule dialogs, driven as a user would under Xvfb.
    /// </summary>
    public class ScheduleUiTests : IDisposable
    {
        /// <summary>
        /// The settings dialog writes this file on a successful OK, so the file's absence shows
        /// that a refused save wrote nothing.
        /// </summary>
        private static readonly string SettingFile = Path.Combine(ScheduleTests.ScheduleFolder, "Setting.xml");

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test. Clean
        /// runs first so that the active flag and flow index written next are not wiped.
        /// </summary>
        public ScheduleUiTests()
        {
            ScheduleTests.Clean();
            ScheduleTests.SetActive(true);
            ScheduleTests.WriteFlowIndex(new[] { "F1", "U1", "WithSendingTransmission" });
        }

        public void Dispose()
        {
            ScheduleTests.Clean();
        }

        /// <summary>
        /// Only the mode ("New" or "Edit") and the schedule name vary, and the flow type is always
        /// sending; the receiving dialog is built inline where it is needed.
        /// </summary>
        private static frmScheduleSettings Dialog(string mode, string schedule)
        {
            return new frmScheduleSettings(mode, "JXC", "U1", string.Empty, "F1", Common.FlowType.SendFileOfFlow, schedule);
        }

        /// <summary>
        /// Enters S1, run daily at 23:59 with no end date, in a new-schedule dialog and saves it.
        /// </summary>
        private static void SaveNewSchedule()
        {
            frmScheduleSettings dialog = Ui.Shown(Dialog("New", string.Empty));
            Ui.Field<TextBox>(dialog, "txtSchedule").Text = "S1";
            Button ok = Ui.Field<Button>(dialog, "btnOK");

            // Without a run time the error is shown on the list and the dialog stays open.
            ok.PerformClick();
            Assert.NotEmpty(Ui.Field<ErrorProvider>(dialog, "errorProvider").GetError(Ui.Field<ListBox>(dialog, "lstExecutionTime")));
            // The refused OK must not have written the settings file.
            Assert.False(File.Exists(SettingFile));

            // The indices map to 23 and 59, which the save test later reads back as "23:59".
            Ui.Field<ComboBox>(dialog, "cboExecutionTimeHour").SelectedIndex = 23;
            Ui.Field<ComboBox>(dialog, "cboExecutionTimeMinute").SelectedIndex = 59;
            // The time has to be in the list before OK, since the earlier OK with an empty list
            // was refused.
            Ui.Field<Button>(dialog, "btnExecutionTimeAdd").PerformClick();
            ok.PerformClick();
            // The dialog is not disposed here; callers read the file afterwards.
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }

        [Fact]
        public void TheDialogsErrorIsLoggedWithItsText()
        {
            // What the schedule dialog's Load and FormClosed log when they fail (Utility.PutError writes through Logging).
            Logging.Put(Logging.OperationStatusType.Error, "10202320", "detail");
            // The verbatim string keeps \r\n as four literal characters, so the log is expected to
            // store the escape as text, not as a line break.
            Assert.Equal(@"スケジュール設定画面で処理できませんでした。\r\n詳細：detail", (string)ScheduleTests.LogsWithID("10202320").Single().Element("Message"));
        }

        [Fact]
        public void NewScheduleDialogSavesTheSchedule()
        {
            SaveNewSchedule();
            // Root.Element takes the first Setting; after Clean, S1 is the only one.
            XElement saved = XDocument.Load(SettingFile).Root.Element("Setting");
            Assert.Equal("S1", (string)saved.Element("Schedule"));
            Assert.Equal("Daily", (string)saved.Element("ExecutionInterval"));
            Assert.Equal("23:59", (string)saved.Element("ExecutionTime"));
            // With no end date entered, a far-future PeriodEnd is stored, so only its date prefix
            // is compared.
            Assert.StartsWith("9000-12-31", (string)saved.Element("PeriodEnd"));

            // A receiving flow's schedule offers only "start" on error.
            frmScheduleSettings receive = Ui.Shown(new frmScheduleSettings("New", "JXC", "U1", string.Empty, "F1", Common.FlowType.ReceiveFileOfFlow, string.Empty));
            // For ReceiveFileOfFlow the force option is disabled and start is preselected.
            Assert.False(Ui.Field<RadioButton>(receive, "rdoErrorSettingsForce").Enabled);
            Assert.True(Ui.Field<RadioButton>(receive, "rdoErrorSettingsStart").Checked);
            // Ui.Shown never closes a form, so each test disposes the dialogs it shows.
            receive.Dispose();
        }

        [Fact]
        public void EditDialogOpensFilledAndAnUnknownScheduleCloses()
        {
            SaveNewSchedule();
            frmScheduleSettings dialog = Ui.Shown(Dialog("Edit", "S1"));
            Assert.Equal("S1", Ui.Field<TextBox>(dialog, "txtSchedule").Text);
            // In Edit mode the schedule name is read-only.
            Assert.False(Ui.Field<TextBox>(dialog, "txtSchedule").Enabled);
            Assert.Equal("23:59", Ui.Field<ListBox>(dialog, "lstExecutionTime").GetItemText(Ui.Field<ListBox>(dialog, "lstExecutionTime").Items[0]));
            Assert.True(Ui.Field<CheckBox>(dialog, "chkEnd").Checked);
            dialog.Dispose();

            // The dialog is assigned inside the lambda so it can be inspected after Answering
            // returns.
            frmScheduleSettings unknown = null;
            // The not-found message box appears during Load and would block Ui.Shown; the timer
            // closes it and records its text.
            var messages = Ui.Answering(() => unknown = Ui.Shown(Dialog("Edit", "S9")));
            Assert.Contains(messages, text => text.StartsWith("スケジュールが見つかりません。"));
            // Either outcome is accepted: the dialog must be gone or at least hidden.
            Assert.True(unknown.IsDisposed || !unknown.Visible);
        }

        [Fact]
        public void ChangeOneRunAndConfirmPendingChanges()
        {
            SaveNewSchedule();
            // With S1 running daily at 23:59, at is tomorrow's 23:59 run, and moved is two hours
            // earlier, 21:59.
            DateTime at = DateTime.Today.AddDays(1).AddHours(23).AddMinutes(59), moved = at.AddHours(-2);
            bool changed = false;
            // ChangeScheduleDateTime opens frmScheduleChange modally. The handler returns false
            // for any other form, so that form is left for later timer ticks instead of being
            // marked handled.
            Ui.Answering(() => changed = new Schedule.UI.Utility().ChangeScheduleDateTime("JXC", "F1", "U1", string.Empty, "S1", at, "Wait", DateTime.MinValue), form =>
            {
                if (!(form is frmScheduleChange))
                {
                    return false;
                }
                Ui.Field<DateTimePicker>(form, "dtpChangeDateTime").Value = moved;
                ((Button)form.Controls["btnOK"]).PerformClick();
                return true;
            });
            Assert.True(changed);
            var watch = new Schedule.Biz.Watch();
            // InitialChangeList gives the empty table shape, and GetChangeList fills it from what
            // was saved.
            DataSet changes = watch.InitialChangeList();
            watch.GetChangeList(changes);
            DataRow row = changes.Tables[0].Rows.Cast<DataRow>().Single();
            // Status, the original run time and the new time are compared together as object
            // arrays.
            Assert.Equal(new object[] { "Change", at, moved }, new[] { row["Status"], row["ScheduleDateTime"], row["ChangeDateTime"] });
            // Moved again from the time the next list now shows, the same pending change takes the new time.
            Ui.Answering(() => new Schedule.UI.Utility().ChangeScheduleDateTime("JXC", "F1", "U1", string.Empty, "S1", moved, "Wait", at), form =>
            {
                if (!(form is frmScheduleChange))
                {
                    return false;
                }
                // The run moves a further hour, to 20:59.
                Ui.Field<DateTimePicker>(form, "dtpChangeDateTime").Value = moved.AddHours(-1);
                ((Button)form.Controls["btnOK"]).PerformClick();
                return true;
            });
            changes = watch.InitialChangeList();
            watch.GetChangeList(changes);
            row = changes.Tables[0].Rows.Cast<DataRow>().Single();
            // There is still one row, keyed by the original time at, and only its ChangeDateTime
            // now holds 20:59. A second move replaces the pending change instead of adding one.
            Assert.Equal(new object[] { at, moved.AddHours(-1) }, new[] { row["ScheduleDateTime"], row["ChangeDateTime"] });

            // Saving an edit of that schedule first lists the pending change; Cancel there keeps the dialog open.
            frmScheduleSettings dialog = Ui.Shown(Dialog("Edit", "S1"));
            // The third tab is selected and events are processed before its comment box is filled.
            Ui.Field<TabControl>(dialog, "tabControl").SelectedIndex = 2;
            Application.DoEvents();
            Ui.Field<TextBox>(dialog, "nxtComment").Text = "edited";
            // -1 stays if frmChangeList never appears, which makes the count assert fail.
            int listed = -1;
            Ui.Answering(() => Ui.Field<Button>(dialog, "btnOK").PerformClick(), form =>
            {
                if (!(form is frmChangeList))
                {
                    return false;
                }
                listed = ((ListView)form.Controls["lvwChangeList"]).Items.Count;
                // Setting DialogResult closes the modal change list, and OK's handling then sees
                // Cancel.
                form.DialogResult = DialogResult.Cancel;
                return true;
            });
            Assert.Equal(1, listed);
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            // NullIfEmpty lets one assert cover both a missing and an empty Comment, so the edit
            // was not written.
            Assert.Null(XDocument.Load(SettingFile).Root.Element("Setting").Element("Comment")?.Value.NullIfEmpty());
            dialog.Dispose();
        }

        [Fact]
        public void ScheduleListRowsMayChangeOnlyFutureRuns()
        {
            // The day's list from the settings and changes that Watch reads behind the licence check.
            Schedule.Biz.Watch watch = new Schedule.Biz.Watch();
            // The day's list is built directly from two daily runs, 00:00 and 23:59, over a period
            // of today plus 30 days, with no changes.
            DataSet list = watch.InitialScheduleList();
            new Schedule.Biz.ScheduleList().MakeScheduleList((int)Schedule.Biz.Watch.ScheduleType.Daily, DateTime.Today, list,
                ScheduleTests.SettingList("Daily", "00:00,23:59", DateTime.Today, DateTime.Today.AddDays(30)), watch.InitialChangeList());
            var refused = new System.Collections.Generic.List<bool>();
            // The check runs for each row in list order, and any message box it shows is closed
            // and counted.
            var messages = Ui.Answering(() => refused.AddRange(list.Tables[0].Rows.Cast<DataRow>().Select(row => new Schedule.UI.Utility().CheckChangeScheduleDateTime(Schedule.Biz.Watch.ListType.ScheduleList,
                "JXC", "F1", "U1", string.Empty, "S1", (DateTime)row["ScheduleDateTime"], (DateTime)row["PrevDateTime"], row["Status"].ToString()))));
            // One result per row: 00:00 gives true and 23:59 gives false, with exactly one message
            // shown across both calls.
            Assert.Equal(new[] { true, false }, refused);
            Assert.Single(messages);
        }

        [Fact]
        public void ScheduleListWindowIsRefusedByTheLicenceCheck()
        {
            SaveNewSchedule();
            frmScheduleList list = Ui.Shown(new frmScheduleList() { ColorSelectRow = "3399FF", ColorLogOddLine = "FFFFFF", ColorLogEvenLine = "F0F0F0" });
            // IsLoading is false once Load has finished inside Ui.Shown's DoEvents.
            Assert.False(list.IsLoading);
            // Even with S1 saved, the window shows the no-schedule message and lstMonthly has zero
            // rows.
            Assert.Equal("スケジュールが登録されていません。", list.Controls["lblMessage"].Text);
            Assert.Equal(0, ((DataGridView)list.Controls["lstMonthly"]).Rows.Count);
            list.Dispose();
        }
    }

    internal static class TextExtensions
    {
        /// <summary>
        /// Both null and "" become null.
        /// </summary>
        internal static string NullIfEmpty(this string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
