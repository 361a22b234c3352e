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
            tree = Ui.Field<UI.NeoTreeUser>(main, "neoTreeUser");
        }

        public void Dispose()
        {
            main.Close();
            GuiTests.Clean();
        }

        private static object Invoke(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Single(m => m.Name == method && m.GetParameters().Length == arguments.Length).Invoke(target, arguments);
        }

        /// <summary>
        /// Clicks the tree node with the text, as the user does.
        /// </summary>
        private void Select(string text)
        {
            TreeNode node = AllNodes().First(n => n.Text == text);
            typeof(UI.NeoTree).GetMethod("select", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { node });
            tree.SelectedNode = node;
        }

        private System.Collections.Generic.IEnumerable<TreeNode> AllNodes()
        {
            Func<TreeNode, System.Collections.Generic.IEnumerable<TreeNode>> all = null;
            all = n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(all));
            return tree.Nodes.Cast<TreeNode>().SelectMany(all);
        }

        /// <summary>
        /// Runs the job; its dialog gets the texts and OK (and is closed if it stays open). Gives the messages shown.
        /// </summary>
        private static System.Collections.Generic.List<string> Dialog(Action job, params string[] fields)
        {
            return Ui.Answering(job, f =>
            {
                for (int i = 0; i < fields.Length; i += 2)
                {
                    Control control = f.Controls.Find(fields[i], true)[0];
                    if (control is CheckBox)
                    {
                        ((CheckBox)control).Checked = true;
                    }
                    else
                    {
                        control.Text = fields[i + 1];
                    }
                }
                // Clicked after the handler returns, so that the messages it shows are answered.
                f.BeginInvoke(new Action(() =>
                {
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    if (f.Visible)
                    {
                        f.Close();
                    }
                }));
                return true;
            });
        }

        private static XDocument User(string folder, string user)
        {
            return XDocument.Load(Path.Combine(GuiTests.Root, "Settings", folder, user + ".xml"));
        }

        [Fact]
        public void JxUserNewEditCopyAndDelete()
        {
            Select("JX手順");
            Dialog(() => Invoke(main, "fileNew", Common.IconType.JX), "txtUser", "U2");
            Assert.Equal("U2", tree.SelectedNode.Text);
            Select("U1");
            Dialog(() => Invoke(main, "editSettings"), "txtComment", "main office");
            Assert.Equal("main office", (string)User("JX", "U1").Root.Element("User").Element("Comment"));
            Dialog(() => Invoke(main, "editCopy"), "txtUser", "U3");
            Assert.Equal("F1", (string)User("JX", "U3").Descendants("File").Single());
            Select("U3");
            Ui.Answering(() => Invoke(main, "editDelete"), null, DialogResult.Yes);
            Assert.False(File.Exists(Path.Combine(GuiTests.Root, "Settings", "JX", "U3.xml")));
            Assert.DoesNotContain(AllNodes(), n => n.Text == "U3");
        }

        [Fact]
        public void NewUserRefusesAWrongOrTakenName()
        {
            Select("JX手順");
            Assert.Single(Dialog(() => Invoke(main, "fileNew", Common.IconType.JX), "txtUser", "U1"));
            Assert.Single(Dialog(() => Invoke(main, "fileNew", Common.IconType.JX), "txtUser", "U/1"));
            Assert.False(File.Exists(Path.Combine(GuiTests.Root, "Settings", "JX", "U.xml")));
        }

        [Fact]
        public void ZenginUserIsCheckedBeforeEditAndReportedWhenBroken()
        {
            Select("全銀TCP/IP");
            Dialog(() => Invoke(main, "fileNew", Common.IconType.ZGN), "txtUser", "Z2");
            Assert.True(File.Exists(Path.Combine(GuiTests.Root, "Settings", "ZGN", "Z2.xml")));
            Select("Z1");
            Dialog(() => Invoke(main, "editSettings"), "txtComment", "bank");
            Assert.Equal("bank", (string)User("ZGN", "Z1").Root.Element("User").Element("Comment"));

            File.WriteAllText(Path.Combine(GuiTests.Root, "Settings", "ZGN", "Z1.xml"), "<Config/>");
            var opened = new System.Collections.Generic.List<Form>();
            var messages = Ui.Answering(() => Invoke(main, "editSettings"), f => { opened.Add(f); f.Close(); return true; });
            Assert.Empty(opened);
            Assert.Contains("Z1", messages.Single());
            // Read again, the broken file is left out of the tree and logged.
            Invoke(main, "readSettings");
            Assert.Single(ScheduleTests.LogsWithID("10201915"));
        }

        [Fact]
        public void SendAndReceiveFilesOfJxAndZenginUsers()
        {
            Select("U1");
            Dialog(() => Invoke(main, "fileNew", Common.IconType.SendFile), "txtFile", "F2", "txtFolder", "/tmp/out");
            Assert.Equal("/tmp/out", (string)Settings.GetFileType(User("JX", "U1"), "JXC", "F2", "Send").Element("Folder"));
            Assert.Equal("F2", tree.SelectedNode.Text);
            Dialog(() => Invoke(main, "editSettings"), "txtFolder", "/tmp/out2");
            Assert.Equal("/tmp/out2", (string)Settings.GetFileType(User("JX", "U1"), "JXC", "F2", "Send").Element("Folder"));
            Ui.Answering(() => Invoke(main, "editDelete"), null, DialogResult.Yes);
            Assert.Null(Settings.GetFileType(User("JX", "U1"), "JXC", "F2", "Send"));

            Select("Z1");
            Dialog(() => Invoke(main, "fileNew", Common.IconType.ReceiveFile), "txtFile", "R2", "chkCycleControl", "");
            Assert.Equal("true", (string)Settings.GetFileType(User("ZGN", "Z1"), "ZGN", "R2", "Receive").Element("IsCycleControl"));
            Assert.Equal("R2", tree.SelectedNode.Text);
        }

        [Fact]
        public void ExecuteAUserStartsTheClientOfItsProtocol()
        {
            string args = Path.Combine(GuiTests.Root, "NeoJxClient.args");
            File.Delete(args);
            Select("F1");
            Invoke(main, "connectionExecute");
            Assert.Equal("-Starter\tgui\t-User\tU1\t-File\tF1", Ui.ArgsOf(args));
        }
    }
}
