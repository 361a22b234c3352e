/*
 * Tests adding, editing, copying and deleting users and their files from the main window's user
 * tree. Each job selects a node with Ui.Select, then invokes by reflection the private frmMain
 * method that a menu would call, while Ui.Dialog fills and confirms the dialog or Ui.Answering
 * answers the message boxes. Results are read back from the per-user XML files under Settings and
 * from the tree. Each test starts with JX user U1 holding F1 and ZGN user Z1 holding R1, opens the
 * main window, and on Dispose closes it and cleans the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Gui;
using Xunit;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// Users and their files from the user tree, behind the key check. The licence stand-in refuses, so the
    /// menus are off: the jobs are run through the methods that the menus, the toolbar and the tree call.
    /// </summary>
    public class UserTests : IDisposable
    {
        private readonly frmMain main;
        private readonly UI.NeoTreeUser tree;

        public UserTests()
        {
            GuiTests.Clean();
            GuiTests.WriteUser("JX", "U1", "Send:F1");
            GuiTests.WriteUser("ZGN", "Z1", "Receive:R1");
            main = GuiTests.OpenMain();
            // The tree is the window's private neoTreeUser control.
            tree = Ui.Field<UI.NeoTreeUser>(main, "neoTreeUser");
        }

        public void Dispose()
        {
            main.Close();
            GuiTests.Clean();
        }

        private static XDocument User(string folder, string user)
        {
            // The file is loaded fresh on each call, so an assert sees what the last job saved.
            return XDocument.Load(Path.Combine(GuiTests.Root, "Settings", folder, user + ".xml"));
        }

        [Fact]
        public void JxUserNewEditCopyAndDelete()
        {
            // The protocol group node is selected first so the new user is created under it.
            Ui.Select(tree, "JX手順");
            Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.JX), "txtUser", "U2");
            // After a save, the new user becomes the selected tree node.
            Assert.Equal("U2", tree.SelectedNode.Text);
            Ui.Select(tree, "U1");
            Ui.Dialog(() => Ui.Invoke(main, "editSettings"), "txtComment", "main office");
            Assert.Equal("main office", (string)User("JX", "U1").Root.Element("User").Element("Comment"));
            // Copying U1, which is still selected, to U3 carries F1 over.
            Ui.Dialog(() => Ui.Invoke(main, "editCopy"), "txtUser", "U3");
            Assert.Equal("F1", (string)User("JX", "U3").Descendants("File").Single());
            Ui.Select(tree, "U3");
            // The delete confirmation is answered Yes.
            Ui.Answering(() => Ui.Invoke(main, "editDelete"), null, DialogResult.Yes);
            Assert.False(File.Exists(Path.Combine(GuiTests.Root, "Settings", "JX", "U3.xml")));
            Assert.DoesNotContain(Ui.Nodes(tree), n => n.Text == "U3");
        }

        [Fact]
        public void NewUserRefusesAWrongOrTakenName()
        {
            Ui.Select(tree, "JX手順");
            // Each refused name yields exactly one message, first for the taken U1 and then for
            // U/1.
            Assert.Single(Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.JX), "txtUser", "U1"));
            Assert.Single(Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.JX), "txtUser", "U/1"));
            // The slash must not lead to a U.xml built from the part before it.
            Assert.False(File.Exists(Path.Combine(GuiTests.Root, "Settings", "JX", "U.xml")));
        }

        [Fact]
        public void BrokenUserFilesStopTheEditAndAreLoggedWithTheUser()
        {
            Ui.Select(tree, "全銀TCP/IP");
            Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.ZGN), "txtUser", "Z2");
            Assert.True(File.Exists(Path.Combine(GuiTests.Root, "Settings", "ZGN", "Z2.xml")));
            Ui.Select(tree, "Z1");
            Ui.Dialog(() => Ui.Invoke(main, "editSettings"), "txtComment", "bank");
            Assert.Equal("bank", (string)User("ZGN", "Z1").Root.Element("User").Element("Comment"));

            // The file now has no User element.
            File.WriteAllText(Path.Combine(GuiTests.Root, "Settings", "ZGN", "Z1.xml"), "<Config/>");
            var opened = new System.Collections.Generic.List<Form>();
            // opened records any form the edit would show; it stays empty because the edit stops
            // with a message naming the user.
            var messages = Ui.Answering(() => Ui.Invoke(main, "editSettings"), f => { opened.Add(f); f.Close(); return true; });
            Assert.Empty(opened);
            Assert.Contains("Z1", messages.Single());
            // A JX user and its files stop the same way.
            File.WriteAllText(Path.Combine(GuiTests.Root, "Settings", "JX", "U1.xml"), "<Config><User>");
            foreach (string node in new[] { "U1", "F1" })
            {
                Ui.Select(tree, node);
                messages = Ui.Answering(() => Ui.Invoke(main, "editSettings"), f => { opened.Add(f); f.Close(); return true; });
                Assert.Contains("U1", messages.Single());
            }
            Assert.Empty(opened);
            // The main window survives the broken files.
            Assert.False(main.IsDisposed);
            // Read again, the broken files are left out of the tree and logged, each naming its user once.
            Ui.Invoke(main, "readSettings");
            // The log messages hold literal backslash escapes, one entry per broken user, U1
            // before Z1.
            Assert.Equal(new[] { "利用者の設定を読み込めませんでした。\\r\\n利用者：U1", "利用者の設定を読み込めませんでした。\\r\\n利用者：Z1" },
                ScheduleTests.LogsWithID("10201915").Select(l => (string)l.Element("Message")));
        }

        [Fact]
        public void SendAndReceiveFilesOfJxAndZenginUsers()
        {
            Ui.Select(tree, "U1");
            // Field names and values alternate.
            Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.SendFile), "txtFile", "F2", "txtFolder", "/tmp/out");
            // The file is looked up by protocol, name and direction in the user's file.
            Assert.Equal("/tmp/out", (string)Settings.GetFileType(User("JX", "U1"), "JXC", "F2", "Send").Element("Folder"));
            Assert.Equal("F2", tree.SelectedNode.Text);
            Ui.Dialog(() => Ui.Invoke(main, "editSettings"), "txtFolder", "/tmp/out2");
            Assert.Equal("/tmp/out2", (string)Settings.GetFileType(User("JX", "U1"), "JXC", "F2", "Send").Element("Folder"));
            // F2 is still selected after the edit, so it is the node deleted.
            Ui.Answering(() => Ui.Invoke(main, "editDelete"), null, DialogResult.Yes);
            Assert.Null(Settings.GetFileType(User("JX", "U1"), "JXC", "F2", "Send"));

            Ui.Select(tree, "Z1");
            // A check box's value is ignored; Dialog only checks it.
            Ui.Dialog(() => Ui.Invoke(main, "fileNew", Common.IconType.ReceiveFile), "txtFile", "R2", "chkCycleControl", "");
            Assert.Equal("true", (string)Settings.GetFileType(User("ZGN", "Z1"), "ZGN", "R2", "Receive").Element("IsCycleControl"));
            Assert.Equal("R2", tree.SelectedNode.Text);
        }

        [Fact]
        public void ExecuteAUserStartsTheClientOfItsProtocol()
        {
            string args = Path.Combine(GuiTests.Root, "NeoJxClient.args");
            // The old args file is removed so ArgsOf waits for the one this run writes.
            File.Delete(args);
            Ui.Select(tree, "F1");
            Ui.Invoke(main, "connectionExecute");
            // The client gets tab-separated arguments naming the starter, the user and the
            // selected file.
            Assert.Equal("-Starter\tgui\t-User\tU1\t-File\tF1", Ui.ArgsOf(args));
        }
    }
}
