/*
 * Exercises the schedule logic end to end through files under the program root: the setting list,
 * the next-run list, the change list, the flow runner's argument file and the day's operation log.
 * The constructor and Dispose both call Clean, and xUnit builds a new instance for each test, so
 * every test starts and ends without those files. Helpers write the tray configuration and flow
 * index, build a one-row setting list, run the next-time calculator on it and pick log entries by
 * ID. Log entries are counted before and after a call, so entries left earlier in the day don't
 * change the result.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Privano.Neo.Schedule.Biz;
using Xunit;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// Jobs of the schedule logic, on the files under the test output folder (the program's root).
    /// </summary>
    public class ScheduleTests : IDisposable
    {
        /// <summary>
        /// Every path below is derived from this root, so the tests read and write the same files
        /// that the schedule code uses.
        /// </summary>
        internal static readonly string Root = Common.GetNeoRoot();
        /// <summary>
        /// Clean deletes this folder recursively, which also removes the Setting.xml and Change.xml
        /// that the tests place in it.
        /// </summary>
        internal static readonly string ScheduleFolder = Path.Combine(Root, "Settings", "Schedule");
        internal static readonly string NextScheduleFile = Path.Combine(Root, "NextSchedule.xml");
        internal static readonly string ArgsFile = Path.Combine(Root, "NeoAfp.args");

        /// <summary>
        /// xUnit runs the constructor before each test method, so no file from an earlier test is
        /// left behind.
        /// </summary>
        public ScheduleTests()
        {
            Clean();
        }

        /// <summary>
        /// Runs after each test, so files written here don't reach the next test.
        /// </summary>
        public void Dispose()
        {
            Clean();
        }

        /// <summary>
        /// A folder is deleted only when it exists, because Directory.Delete throws on a missing
        /// one. The tray configuration and Afp index are removed as single files, since only some
        /// tests write them.
        /// </summary>
        internal static void Clean()
        {
            foreach (string folder in new[] { ScheduleFolder, Path.Combine(Root, "Log") })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            foreach (string file in new[] { NextScheduleFile, ArgsFile, Path.Combine(Root, "NeoAutoOperation.exe.config"), Path.Combine(Root, "Settings", "Afp", "Index.xml") })
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Sets IsActiveScheduler in the tray program's configuration, as the tray does.
        /// </summary>
        internal static void SetActive(bool active)
        {
            // Overwrites the whole configuration with a single appSettings entry. bool.ToString
            // gives "True" or "False" as the value.
            new XDocument(new XElement("configuration", new XElement("appSettings",
                new XElement("add", new XAttribute("key", "IsActiveScheduler"), new XAttribute("value", active.ToString()))))).Save(Path.Combine(Root, "NeoAutoOperation.exe.config"));
        }

        /// <summary>
        /// Registers flows in the flow index: name, user, type.
        /// </summary>
        internal static void WriteFlowIndex(params string[][] flows)
        {
            // CreateDirectory does nothing when the folder exists. Each inner array is read by
            // position: [0] name, [1] user, [2] type.
            Directory.CreateDirectory(Path.Combine(Root, "Settings", "Afp"));
            new XDocument(new XElement("Settings", flows.Select(f => new XElement("Setting",
                new XElement("Name", f[0]), new XElement("User", f[1]), new XElement("Type", f[2]))))).Save(Path.Combine(Root, "Settings", "Afp", "Index.xml"));
        }

        /// <summary>
        /// A settings list with one schedule row.
        /// </summary>
        internal static DataSet SettingList(string interval, string times, DateTime begin, DateTime end, string week = "", string days = "", string dates = "")
        {
            // The row comes from InitialSetting's table, so columns not set here keep whatever
            // defaults that table gives. Protocol, user and flow match the flow index that
            // WriteFlowIndex writes.
            DataSet ds = new Setting().InitialSetting();
            DataRow row = ds.Tables[0].NewRow();
            row["Protocol"] = "JXC";
            row["Flow"] = "F1";
            row["User"] = "U1";
            row["File"] = string.Empty;
            row["Schedule"] = "S1";
            row["PeriodBegin"] = begin;
            row["PeriodEnd"] = end;
            row["ExecutionInterval"] = interval;
            row["ExecutionWeek"] = week;
            row["ExecutionDay"] = days;
            row["SpecifiedDate"] = dates;
            row["ExecutionTime"] = times;
            row["ReceiveServer"] = "All";
            row["ErrorSettings"] = "start";
            ds.Tables[0].Rows.Add(row);
            return ds;
        }

        /// <summary>
        /// Makes the same SettingDataLoad then SetNextDay calls that MakeNextData makes for each
        /// setting, but only on the first row.
        /// </summary>
        private static DateTime Next(DataSet settings, DateTime prev)
        {
            GetScheduleDateTime calculator = new GetScheduleDateTime();
            calculator.SettingDataLoad(settings.Tables[0].Rows[0]);
            return calculator.SetNextDay(prev);
        }

        /// <summary>
        /// Traces for a Monday at 10:00. Daily 09:00,18:00 gives 18:00 that day, and from 19:00 it
        /// gives 09:00 the next day. A week string with only the fourth flag set gives Wednesday
        /// the 9th. Monthly day 15 gives the 15th. EndMonth gives the 31st. Date gives the listed
        /// date.
        /// </summary>
        [Fact]
        public void NextRunTimeOfEachInterval()
        {
            // 2030/01/07 is a Monday.
            DateTime begin = new DateTime(2030, 1, 1), end = new DateTime(2030, 12, 31);
            DateTime monday10 = new DateTime(2030, 1, 7, 10, 0, 0);
            DataSet daily = SettingList("Daily", "09:00,18:00", begin, end);
            Assert.Equal(new DateTime(2030, 1, 7, 18, 0, 0), Next(daily, monday10));
            Assert.Equal(new DateTime(2030, 1, 8, 9, 0, 0), Next(daily, new DateTime(2030, 1, 7, 19, 0, 0)));
            Assert.Equal(new DateTime(2030, 1, 9, 9, 0, 0), Next(SettingList("Weekly", "09:00", begin, end, week: "0,0,0,1,0,0,0"), monday10));
            Assert.Equal(new DateTime(2030, 1, 15, 9, 0, 0), Next(SettingList("Monthly", "09:00", begin, end, days: "15"), monday10));
            Assert.Equal(new DateTime(2030, 1, 31, 9, 0, 0), Next(SettingList("EndMonth", "09:00", begin, end), monday10));
            Assert.Equal(new DateTime(2030, 2, 3, 9, 0, 0), Next(SettingList("Date", "09:00", begin, end, dates: "2030/02/03"), monday10));
            // Past the end of the period there is no next run: the maximum date.
            Assert.Equal(new DateTime(9999, 12, 31, 23, 59, 0), Next(SettingList("Daily", "09:00", begin, new DateTime(2030, 1, 7)), new DateTime(2030, 1, 7, 19, 0, 0)));
        }

        /// <summary>
        /// The period runs from yesterday to thirty days ahead, so the setting is in range and gets
        /// exactly one row. No Change.xml exists after Clean, so that row is Wait.
        /// </summary>
        [Fact]
        public void NextListIsWrittenOnlyWhileTheSchedulerIsActive()
        {
            DataSet settings = SettingList("Daily", "09:00,18:00", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30));
            NextList nextList = new NextList();
            DataSet list = nextList.InitialNextList();
            // Behind the licence check: the list is made from the settings that Watch.GetSettingList would read.
            Assert.True(nextList.MakeNextList(list, settings.Copy()));
            DataRow row = list.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("Wait", row["Status"]);
            Assert.True((DateTime)row["ScheduleDateTime"] > DateTime.Now);

            SetActive(false);
            // While inactive, SetNextList reports success without writing, so no NextSchedule.xml
            // is created.
            Assert.True(nextList.SetNextList(list));
            Assert.False(File.Exists(NextScheduleFile));

            SetActive(true);
            Assert.True(nextList.SetNextList(list));
            DataSet read = nextList.InitialNextList();
            Assert.True(nextList.GetNextList(read));
            // The value read back must equal the one written, so the time survives the round trip
            // through the file.
            Assert.Equal(row["ScheduleDateTime"], read.Tables[0].Rows[0]["ScheduleDateTime"]);

            // A cancel in Change.xml is listed with its status.
            Watch watch = new Watch();
            DataSet changes = watch.InitialChangeList();
            // Values are by position: protocol, flow, user, file, schedule, the listed
            // ScheduleDateTime, Status, ChangeDateTime, IsExecute, interval. A ChangeDateTime of
            // 1900/01/01 is the marker that MakeNextData reads as a cancellation.
            changes.Tables[0].Rows.Add("JXC", "F1", "U1", string.Empty, "S1", row["ScheduleDateTime"], "Cancel", new DateTime(1900, 1, 1), false, "Daily");
            Assert.True(watch.SetChangeList(changes));
            DataSet cancelled = nextList.InitialNextList();
            Assert.True(nextList.MakeNextList(cancelled, settings.Copy()));
            Assert.Equal("Cancel", cancelled.Tables[0].Rows[0]["Status"]);

            // A stored list that cannot be read answers false.
            File.WriteAllText(NextScheduleFile, "<NextScheduleList>");
            // The truncated XML makes the data-access Read throw, and GetNextList catches the
            // exception and returns false.
            Assert.False(nextList.GetNextList(nextList.InitialNextList()));
        }
    
        /// <summary>
        /// The operation log entries of today with the given ID.
        /// </summary>
        internal static XElement[] LogsWithID(string id)
        {
            // The log file is named by today's date as yyyyMMdd. A missing file yields an empty
            // array instead of an exception.
            string file = Path.Combine(Root, new Logging().OutputOperationLogFolder, DateTime.Now.ToString("yyyyMMdd") + ".xml");
            return File.Exists(file) ? XDocument.Load(file).Root.Elements("Log").Where(l => (string)l.Element("LogID") == id).ToArray() : new XElement[0];
        }

        /// <summary>
        /// The flow index and settings are written so that Execute can find the flow, and the
        /// scheduler is set active so that SetNextList writes the list.
        /// </summary>
        [Fact]
        public void ExecuteStartsTheFlowRunnerForADueRun()
        {
            SetActive(true);
            WriteFlowIndex(new[] { "F1", "U1", "WithSendingTransmission" });
            DataSet settings = SettingList("Daily", "09:00", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30));
            Assert.True(new Setting().SetSettingList(settings));
            NextList nextList = new NextList();
            DataSet list = nextList.InitialNextList();
            DateTime due = DateTime.Now.AddSeconds(-30);
            // Drops the fraction of a second. For example, 10:15:42.678 becomes 10:15:42.000.
            due = due.AddTicks(-(due.Ticks % TimeSpan.TicksPerSecond));
            // A Wait row due thirty seconds ago, so the next Execute finds it due.
            list.Tables[0].Rows.Add("JXC", "F1", "U1", string.Empty, "S1", due, "Wait", "Daily", new DateTime(1900, 1, 1), DBNull.Value, string.Empty, new DateTime(1900, 1, 1));
            Assert.True(nextList.SetNextList(list));
            int started = LogsWithID("30101501").Length, ended = LogsWithID("30101001").Length;

            new Watch().Execute();

            // The argument file holds tab-separated arguments. Trailing whitespace is trimmed
            // before splitting so the last argument is clean.
            string[] args = File.ReadAllText(ArgsFile).TrimEnd().Split('\t');
            Assert.Equal(new[] { "-Flow", "F1", "-RelationId" }, args.Take(3));
            // The RelationId is a millisecond timestamp joined to the schedule name with a hyphen.
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d\.\d{3}-S1$", args[3]);
            Assert.Equal(new[] { "-ExclusiveControl", "wait", "-Clean", "off" }, args.Skip(4));
            // Each call to Execute adds one start entry and one end entry to the day's log.
            Assert.Equal(started + 1, LogsWithID("30101501").Length);
            Assert.Equal(ended + 1, LogsWithID("30101001").Length);
            // Recording the run in Setting.xml goes through Watch.GetSettingList, which the licence check refuses.
            DataSet stored = new Setting().InitialSetting();
            Assert.True(new Setting().GetSettingList(stored));
            // The stored PrevScheduleDateTime is still the 1900/01/01 it was written with.
            Assert.Equal(new DateTime(1900, 1, 1), stored.Tables[0].Rows[0]["PrevScheduleDateTime"]);
        }

        /// <summary>
        /// Setting.xml is written first; the calls below then find their setting reads refused.
        /// </summary>
        [Fact]
        public void LicenceCheckRefusesTheSettingsBehindIt()
        {
            DataSet settings = SettingList("Daily", "09:00", DateTime.Today, DateTime.Today.AddDays(30));
            Setting setting = new Setting();
            Assert.True(setting.SetSettingList(settings));
            Assert.False(setting.CheckExpiration());
            Assert.Equal(MessageCode.MSG_10204055, setting.Save(setting.Copy(new Privano.Neo.Schedule.Biz.Entities.SettingEntities(settings)))[0].ErrorCode);
            Watch watch = new Watch();
            Assert.False(watch.GetSettingList(watch.InitialSetting()));
            // Catch-up at start, deleting and the schedule list all read the settings through that check.
            Assert.Equal(32767, watch.Startup());
            Assert.False(watch.DeleteSetting("JXC", "U1", string.Empty, "F1", "S1"));
            DataSet stored = setting.InitialSetting();
            Assert.True(setting.GetSettingList(stored));
            // The refused delete leaves the single stored row in place.
            Assert.Equal(1, stored.Tables[0].Rows.Count);
            DataSet calendar = watch.InitialScheduleList();
            // GetScheduleList returns a non-empty result and adds no calendar rows.
            Assert.NotEmpty(watch.GetScheduleList(Watch.ScheduleType.Daily, DateTime.Today, calendar));
            Assert.Equal(0, calendar.Tables[0].Rows.Count);
        }
    
        [Fact]
        public void SaveChecksTheFieldsThenWritesTheFirstSchedule()
        {
            SetActive(true);
            WriteFlowIndex(new[] { "F1", "U1", "WithSendingTransmission" });
            Setting setting = new Setting();
            // New fills protocol, user, file and flow, and the test sets the remaining required
            // fields apart from the run time.
            var entity = (Privano.Neo.Schedule.Biz.Entities.SettingEntities)setting.New("JXC", "U1", string.Empty, "F1");
            entity.Schedule = "S1";
            entity.PeriodEnd = DateTime.Today.AddDays(30);
            entity.ReceiveServer = "All";
            entity.ErrorSettings = "start";
            // No run time yet: the field error names the list control.
            ErrorList errors = setting.Save(entity);
            Assert.Equal(new[] { MessageCode.MSG_10204101 }, errors.Select(e => e.ErrorCode));
            Assert.Equal("lstExecutionTime", errors[0].ElementNames[0]);
            // A save that fails validation writes no Setting.xml.
            Assert.False(File.Exists(Path.Combine(ScheduleFolder, "Setting.xml")));

            // Adds one run time to the entity's list, after which the same entity passes
            // validation.
            entity.AddListData(entity.ExecutionTime, "23:59");
            Assert.Empty(setting.Save(entity));
            // The success log entry's message starts with the registration text and the target
            // flow.
            Assert.StartsWith("スケジュールを登録しました。\\r\\n対象：F1　", (string)LogsWithID(MessageCode.MSG_10204001).Single().Element("Message"));
            Assert.Equal("S1", ((DataSet)setting.Edit("JXC", "U1", string.Empty, "F1", "S1").GetSource()).Tables[0].Rows[0]["Schedule"]);
            // A successful save also writes the next-run list, with one Wait entry.
            Assert.Equal("Wait", XDocument.Load(NextScheduleFile).Descendants("Status").Single().Value);

            // With Setting.xml in place the licence check is in force and refuses a further save.
            Assert.Equal(MessageCode.MSG_10204055, new Setting().Save(entity)[0].ErrorCode);
        }

        [Fact]
        public void AnEditReplacesItsRowBehindTheLicenceCheck()
        {
            WriteFlowIndex(new[] { "F1", "U1", "WithSendingTransmission" });
            Setting setting = new Setting();
            Assert.True(setting.SetSettingList(SettingList("Daily", "09:00", DateTime.Today, DateTime.Today.AddDays(30))));
            // Save's edit from just behind its licence check: the stored list, its old row deleted, the edit merged, checked and written.
            DataSet stored = setting.InitialSetting();
            Assert.True(setting.GetSettingList(stored));
            // Rows are deleted through a filtered DataView, which marks them Deleted in the stored
            // table before the new row is merged.
            foreach (DataRowView old in new DataView(stored.Tables[0]) { RowFilter = "Schedule = 'S1'" })
            {
                old.Delete();
            }
            stored.Merge(SettingList("Daily", "18:00", DateTime.Today, DateTime.Today.AddDays(30)));
            // The edited set with its deleted row must pass validation with no errors.
            Assert.Empty(setting.CheckValidation(stored, true));
            Assert.True(setting.SetSettingList(stored));
            // Only the new run time is in the written file; the old 09:00 row is gone.
            Assert.Equal(new[] { "18:00" }, XDocument.Load(Path.Combine(ScheduleFolder, "Setting.xml")).Descendants("ExecutionTime").Select(e => e.Value));
        }
    
        [Fact]
        public void ChangeStatusCancelsReregistersAndExecutesARunThroughChangeXml()
        {
            SetActive(true);
            Assert.True(new Setting().SetSettingList(SettingList("Daily", "23:59", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30))));
            NextList nextList = new NextList();
            DataSet list = nextList.InitialNextList();
            // Tomorrow at 09:00, so the listed run is in the future when the status changes are
            // made.
            DateTime at = DateTime.Today.AddDays(1).AddHours(9);
            list.Tables[0].Rows.Add("JXC", "F1", "U1", string.Empty, "S1", at, "Wait", "Daily", new DateTime(1900, 1, 1), DBNull.Value, string.Empty, new DateTime(1900, 1, 1));
            Assert.True(nextList.SetNextList(list));
            Watch watch = new Watch();
            // Reads Change.xml afresh on each call, so every assertion sees the file as the last
            // call left it.
            Func<DataRow[]> changes = () =>
            {
                DataSet ds = watch.InitialChangeList();
                Assert.True(watch.GetChangeList(ds));
                return ds.Tables[0].Rows.Cast<DataRow>().ToArray();
            };

            Assert.True(watch.ChangeStatus(Watch.StatusType.Cancel, "JXC", "F1", "U1", string.Empty, "S1", at, DateTime.MinValue));
            DataRow cancel = changes().Single();
            Assert.Equal("Cancel", cancel["Status"]);
            Assert.Equal(at, cancel["ScheduleDateTime"]);
            // A cancel stores the 1900/01/01 marker as ChangeDateTime, the same value MakeNextData
            // reads as a cancellation.
            Assert.Equal(new DateTime(1900, 1, 1), cancel["ChangeDateTime"]);
            Assert.Single(LogsWithID("30101552"));

            // Back to waiting removes the cancel.
            Assert.True(nextList.SetNextList(list));
            Assert.True(watch.ChangeStatus(Watch.StatusType.Wait, "JXC", "F1", "U1", string.Empty, "S1", at, DateTime.MinValue));
            Assert.Empty(changes());

            Assert.True(nextList.SetNextList(list));
            Assert.True(watch.ChangeStatus(Watch.StatusType.Execute, "JXC", "F1", "U1", string.Empty, "S1", at, DateTime.MinValue));
            DataRow execute = changes().Single();
            // An immediate run is stored with Status Change and a ChangeDateTime of about now.
            Assert.Equal("Change", execute["Status"]);
            Assert.True((DateTime)execute["ChangeDateTime"] > DateTime.Now.AddMinutes(-1));
            Assert.Single(LogsWithID("30101553"));

            // The run starts once: Execute records it in Change.xml and the next list (made behind the licence check) moves on.
            DataSet settings = new Setting().InitialSetting();
            Assert.True(new Setting().GetSettingList(settings));
            // Two passes of make, write and execute. Afterwards the argument file has a single
            // line, so only one pass started the flow.
            for (int pass = 0; pass < 2; pass++)
            {
                DataSet next = nextList.InitialNextList();
                Assert.True(nextList.MakeNextList(next, settings.Copy()));
                Assert.True(nextList.SetNextList(next));
                watch.Execute();
            }
            Assert.Single(File.ReadAllLines(ArgsFile));
            // After the run, the change row is marked as executed.
            Assert.Equal(true, changes().Single()["IsExecute"]);

            // A due run whose Change.xml cannot be read leaves the file as it is.
            list.Tables[0].Rows[0]["ScheduleDateTime"] = DateTime.Now.AddMinutes(-1);
            // The row is now due, and its PrevDateTime is the earlier run time.
            list.Tables[0].Rows[0]["PrevDateTime"] = at;
            Assert.True(nextList.SetNextList(list));
            string changeFile = Path.Combine(ScheduleFolder, "Change.xml");
            // Truncated XML, so Change.xml cannot be read on the next Execute.
            File.WriteAllText(changeFile, "<ChangeList>");
            watch.Execute();
            // Each start appends a line to the argument file, so a second line shows the flow was
            // started even though Change.xml could not be read.
            Assert.Equal(2, File.ReadAllLines(ArgsFile).Length);
            Assert.Equal("<ChangeList>", File.ReadAllText(changeFile));
        }
    
        [Fact]
        public void ValidationRulesOfTheScheduleFields()
        {
            WriteFlowIndex(new[] { "F1", "U1", "WithSendingTransmission" });
            DateTime begin = new DateTime(2030, 1, 1), end = new DateTime(2030, 1, 31);
            // Runs the validation and keeps only the error codes, in order. Each bad input below
            // yields exactly one code.
            Func<DataSet, string[]> codes = ds => new Setting().CheckValidation(ds, true).Select(e => e.ErrorCode).ToArray();
            Assert.Empty(codes(SettingList("Weekly", "09:00,18:30", begin, end, week: "0,1,0,0,0,0,1")));
            Assert.Equal(new[] { MessageCode.MSG_10204101 }, codes(SettingList("Weekly", "09:00", begin, end, week: "0,0,0,0,0,0,0")));
            // A week string with three flags instead of seven gives its own code, not the one for
            // no day chosen.
            Assert.Equal(new[] { MessageCode.MSG_10204119 }, codes(SettingList("Weekly", "09:00", begin, end, week: "0,1,0")));
            Assert.Equal(new[] { MessageCode.MSG_10204115 }, codes(SettingList("Monthly", "09:00", begin, end, days: "32")));
            // The date is after the period ends on 2030/01/31, so it is refused.
            Assert.Equal(new[] { MessageCode.MSG_10204118 }, codes(SettingList("Date", "09:00", begin, end, dates: "2030/02/03")));
            Assert.Equal(new[] { MessageCode.MSG_10204117 }, codes(SettingList("Daily", "25:00", begin, end)));
            // Begin and end are swapped, so the period begins after it ends.
            Assert.Equal(new[] { MessageCode.MSG_10204154 }, codes(SettingList("Daily", "09:00", end, begin)));

            // A flow the index does not hold, and the same schedule name twice in other case.
            DataSet unknown = SettingList("Daily", "09:00", begin, end);
            unknown.Tables[0].Rows[0]["Flow"] = "F9";
            // Contains is used because an unknown flow may raise more than this one code.
            Assert.Contains(MessageCode.MSG_10204152, codes(unknown));
            DataSet twice = SettingList("Daily", "09:00", begin, end);
            // ImportRow adds a copy of the first row. The copy is then renamed in lower case, so
            // the two names differ only in case and are still reported as duplicates.
            twice.Tables[0].ImportRow(twice.Tables[0].Rows[0]);
            twice.Tables[0].Rows[1]["Schedule"] = "s1";
            Assert.Equal(new[] { MessageCode.MSG_10204151 }, codes(twice));
        }
    }
}
