using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// Jobs of the common library, through Common as the programs call it.
    /// </summary>
    public class CommonTests
    {
        /// <summary>
        /// One shared instance. Tests here rewrite its state and the shipped settings file, and
        /// undo this in finally. That is sound only because xUnit runs the tests of one class one
        /// after another.
        /// </summary>
        private readonly Common common = Common.GetInstance();

        private static string settingsFile
        {
            get { return Path.Combine(Common.GetNeoRoot(), Common.SystemSettingsFile); }
        }

        [Fact]
        public void ReadsTheShippedSettings()
        {
            Assert.True(common.GetSetting());
            Assert.Equal("PRIVANO Lite Neo", Common.GetNeoName());
            Assert.Equal(string.Empty, Common.GetSystemSettings("LicenseKey"));
            Assert.Equal(7, Common.GetNumberSystemSettings("LogStoragePeriod"));
            // An empty OperationDate is stored as today in the table.
            DataRowValue("OperationDate", DateTime.Now.ToString("yyyy/MM/dd"));
            Assert.Equal(100, Common.GetHiddenLogIDs().Count);
        }

        private void DataRowValue(string name, string expected)
        {
            // The name is pasted into a DataTable filter, so it must not contain a quote. A
            // setting with no row throws on [0].
            var row = common.DataTableSystemSettings.Select("SettingName = '" + name + "'")[0];
            Assert.Equal(expected, row["SettingValue"]);
        }

        [Fact]
        public void SetSettingRewritesTheFileAndTable()
        {
            string saved = File.ReadAllText(settingsFile);
            try
            {
                Assert.True(common.GetSetting());
                Assert.True(common.SetSetting(new Dictionary<string, string> { { "LogStoragePeriod", "30" } }));
                Assert.True(common.IsSettingUpdate);
                DataRowValue("LogStoragePeriod", "30");
                Assert.True(common.GetSystemSettingsDocument());
                Assert.Equal("30", Common.GetSystemSettings("LogStoragePeriod"));

                // The same value again is no change: the file is left as it is.
                DateTime written = File.GetLastWriteTimeUtc(settingsFile);
                // The padded " 30 " still counts as unchanged, so values are compared after
                // trimming.
                Assert.True(common.SetSetting(new Dictionary<string, string> { { "LogStoragePeriod", " 30 " } }));
                Assert.False(common.IsSettingUpdate);
                Assert.Equal(written, File.GetLastWriteTimeUtc(settingsFile));
            }
            finally
            {
                // Restoring the file leaves the table at 30. SetSetting puts 7 back, which
                // ReadsTheShippedSettings expects. GetSystemSettingsDocument then reloads what the
                // static GetSystemSettings reads.
                File.WriteAllText(settingsFile, saved);
                common.SetSetting(new Dictionary<string, string> { { "LogStoragePeriod", "7" } });
                common.GetSystemSettingsDocument();
            }
        }

        [Fact]
        public void ElementInsertAddsTheMissingSetNames()
        {
            string folder = TempFolder();
            string copy = Path.Combine(folder, Common.SystemSettingsFile);
            XDocument document = XDocument.Load(settingsFile);
            // Drops one set so ElementInsert has something to add. The edit goes to a temp copy,
            // so the shipped file stays whole.
            document.Descendants("setting").Where(s => (string)s.Attribute("name") == "PRIVANO_Neo_Settings").Remove();
            document.Save(copy);
            string original = common.SystemSettingPath;
            try
            {
                // Redirected on the shared instance, so it must be put back even if ElementInsert
                // throws.
                common.SystemSettingPath = copy;
                common.ElementInsert();
            }
            finally
            {
                common.SystemSettingPath = original;
            }
            var names = XDocument.Load(copy).Descendants("setting").Select(s => (string)s.Attribute("name")).ToList();
            Assert.Contains("PRIVANO_Neo_Settings", names);
            Assert.Contains("NeoName", names);
        }

        [Fact]
        public void MessagesByID()
        {
            string saved = common.MessageID;
            // This ID has a fixed text and a variable text with two slots: folder first, then
            // detail.
            common.MessageID = "10000012";
            try
            {
                Assert.Equal("フォルダを作成できませんでした。", common.GetFixedMessage());
                Assert.Equal("フォルダ：X　詳細：Y", common.GetVariableMessage("X", "Y"));
                Assert.NotEmpty(common.GetGuidance());
            }
            finally
            {
                common.MessageID = saved;
            }
        }

        [Fact]
        public void CheckFolderCreatesAMissingFolderAndCheckFileFindsFiles()
        {
            // Two missing levels show that CheckFolder creates the parents as well.
            string folder = Path.Combine(TempFolder(), "a", "b");
            string exception = string.Empty;
            Assert.True(common.CheckFolder(folder, "title", ref exception));
            Assert.True(Directory.Exists(folder));
            Assert.False(common.CheckFile(Path.Combine(folder, "none.xml"), string.Empty));
            File.WriteAllText(Path.Combine(folder, "one.xml"), "<a/>");
            Assert.True(common.CheckFile(Path.Combine(folder, "one.xml"), string.Empty));
        }

        [Fact]
        public void SetStartupMakesAndRemovesTheTrayLink()
        {
            string saved = File.ReadAllText(settingsFile);
            string tray = Path.Combine(Common.GetNeoRoot(), Common.AutoOperationExeName);
            string current = Environment.CurrentDirectory;
            // The link goes to the Startup folder, which Mono gives as "": the current folder.
            Environment.CurrentDirectory = TempFolder();
            // Mono gives "" for Startup, so this path stays relative and resolves against the temp
            // folder set above.
            string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Common.GetNeoName() + ".lnk");
            try
            {
                // The tray program is built beside Privano.Neo.dll.
                Assert.True(File.Exists(tray));
                common.GetSetting();
                common.SetSetting(new Dictionary<string, string> { { "IsStartUpScheduler", "True" } });
                Assert.True(common.SetStartup());
                // The ShellLink stub writes the target on the first line, which is what is read
                // back here.
                Assert.Equal(tray, File.ReadAllLines(link)[0]);

                common.SetSetting(new Dictionary<string, string> { { "IsStartUpScheduler", "False" } });
                Assert.True(common.SetStartup());
                Assert.False(File.Exists(link));
            }
            finally
            {
                File.WriteAllText(settingsFile, saved);
                common.SetSetting(new Dictionary<string, string> { { "IsStartUpScheduler", "False" } });
                common.GetSystemSettingsDocument();
                // Runs last, so a failing assertion cannot leave later tests in the temp folder.
                Environment.CurrentDirectory = current;
            }
        }

        [Fact]
        public void FileCompressAddsARootFileToAZip()
        {
            // Compress is given only the name, and the source is placed in the Neo root. A fresh
            // GUID keeps runs from colliding there.
            string name = "compress-" + Guid.NewGuid().ToString("N") + ".xml";
            string source = Path.Combine(Common.GetNeoRoot(), name);
            string zip = Path.Combine(TempFolder(), "out.zip");
            File.WriteAllText(source, "<Data>1</Data>");
            try
            {
                new FileCompress().Compress(zip, name);
            }
            finally
            {
                // The zip is complete once Compress returns, so the source can go before it is
                // read.
                File.Delete(source);
            }
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                ZipArchiveEntry entry = archive.Entries.Single(e => e.Name == name);
                using (StreamReader reader = new StreamReader(entry.Open()))
                {
                    Assert.Equal("<Data>1</Data>", reader.ReadToEnd());
                }
            }
        }

        [Fact]
        public void ResultExecutionNumbersTheStepsOfARun()
        {
            // ResultExecution is static. Clearing it first makes the numbering start from the user
            // program.
            ResultExecution.Clear();
            ResultExecution.AddUserProgram(new ResultUserProgram());
            ResultExecution.AddCom(new ResultCom { Protocol = "jxc" });
            Assert.Equal(Result.UnitType.Jxc, ResultExecution.ErrorApplicationUnitType);
            // Protocol names match in either case: "jxc" and "ZGN" both give a unit type.
            ResultExecution.AddCom(new ResultCom { Protocol = "ZGN" });
            Assert.Equal(3, ResultExecution.ErrorExecutionNumber);
            Assert.Equal(Result.UnitType.Zgn, ResultExecution.ErrorApplicationUnitType);

            // Faults and protocol records pair with the communications by position, each in its own count.
            ResultExecution.AddComFault(new ResultComFault());
            ResultExecution.AddComProtocol(new ResultComProtocol());
            ResultExecution.AddComProtocol(new ResultComProtocol());
            // The first fault takes 2, like the first communication. The protocol records take 2
            // and 3, like both communications.
            Assert.Equal(2, ResultExecution.ComFault[0].ExecutionNumber);
            Assert.Equal(new[] { 2, 3 }, ResultExecution.ComProtocol.Select(p => p.ExecutionNumber));
            Assert.Equal(4, ResultExecution.ExecutionNumber);
        }

        [Fact]
        public void NameAndPathRules()
        {
            Assert.Equal(FileCheckedResults.Ok, Common.CheckAbsoluteFileName(Path.Combine(Path.GetTempPath(), "data.txt")));
            Assert.Equal(FileCheckedResults.PathIsEmpty, Common.CheckAbsoluteFileName(string.Empty));
            Assert.Equal(FileCheckedResults.PathIsNotAbsolute, Common.CheckAbsoluteFileName(Path.Combine("sub", "data.txt")));
            // A reserved device name is refused even with an extension.
            Assert.Equal(FileCheckedResults.ContainsIllegalFile, Common.CheckAbsoluteFileName(Path.Combine(Path.GetTempPath(), "LPT1.txt")));

            Assert.True(Common.IsNameCorrectPattern("User 01"));
            Assert.False(Common.IsNameCorrectPattern("a:b"));
            Assert.False(Common.IsNameCorrectPattern("name."));
            // The same name is refused as a receive-box name but allowed for a flow box. The rule
            // depends on the box type.
            Assert.False(Common.IsNameCorrectPattern("受信箱1", Common.BoxType.ReceiveBox));
            Assert.True(Common.CheckBoxName("受信箱1", Common.BoxType.FlowBox));

            // An empty name counts as correct.
            Assert.True(Common.IsFileNameCorrect(string.Empty));
            Assert.True(Common.IsFileNameCorrect(Path.Combine(Path.GetTempPath(), "ok.txt")));
            Assert.False(Common.IsFileNameCorrect("bad\0name.txt"));
        }

        [Fact]
        public void OperationLogIsAppendedToTheDaysFile()
        {
            Logging logging = new Logging();
            logging.OperationID = "10000012";
            logging.OperationStatus = Logging.OperationStatusType.Warning;
            // The 7 ms checks that milliseconds are kept in the three-digit field below.
            logging.OperationDatetime = new DateTime(2001, 2, 3, 4, 5, 6, 7);
            // The file is named by the operation date, not by the time of writing. Deleting it
            // first makes the count below start from zero.
            string file = Path.Combine(Common.GetNeoRoot(), logging.OutputOperationLogFolder, "20010203.xml");
            File.Delete(file);
            logging.OperationAppend("F1", "E1");
            // A later time on the same day goes to the same file as a second Log.
            logging.OperationDatetime = new DateTime(2001, 2, 3, 23, 0, 0);
            logging.OperationAppend("F2", "E2");

            var logs = XDocument.Load(file).Root.Elements("Log").ToList();
            Assert.Equal(2, logs.Count);
            Assert.Equal("2001/02/03 04:05:06.007", (string)logs[0].Element("LogDateTime"));
            Assert.Equal("Warning", (string)logs[0].Element("Status"));
            Assert.Equal("10000012", (string)logs[0].Element("LogID"));
            // A verbatim string: the stored message holds a backslash-r-backslash-n sequence, not
            // a line break.
            Assert.Equal(@"フォルダを作成できませんでした。\r\nフォルダ：F1　詳細：E1", (string)logs[0].Element("Message"));
            Assert.NotEmpty((string)logs[0].Element("Guidance"));
            Assert.Equal("2001/02/03 23:00:00.000", (string)logs[1].Element("LogDateTime"));
        }

        internal static string TempFolder()
        {
            // Each call gets a new folder that the tests never delete.
            string folder = Path.Combine(Path.GetTempPath(), "neo-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
