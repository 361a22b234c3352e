using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Privano.Neo.Tests
{
    /// <summary>
    /// Drives windows in the tests: answers the dialogs that the code opens and reads private controls.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the action; meanwhile each open form that the handler returns true for is handed to it
        /// once (forms open before are left alone), and every message box is closed, or answered with the answer given.
        /// Gives the texts of the message boxes.
        /// </summary>
        internal static List<string> Answering(Action action, Func<Form, bool> handler = null, DialogResult answer = DialogResult.None)
        {
            List<string> texts = new List<string>();
            HashSet<Form> handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        if (answer == DialogResult.None)
                        {
                            form.Close();
                        }
                        else
                        {
                            form.DialogResult = answer;
                        }
                    }
                    else if (handler != null && form.Visible && !handled.Contains(form) && handler(form))
                    {
                        handled.Add(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// A private field of the form, such as a control.
        /// </summary>
        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Calls a private method of the target, chosen by name and number of arguments.
        /// </summary>
        internal static object Invoke(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Single(m => m.Name == method && m.GetParameters().Length == arguments.Length).Invoke(target, arguments);
        }

        /// <summary>
        /// All nodes of a main-window tree.
        /// </summary>
        internal static IEnumerable<TreeNode> Nodes(UI.NeoTree tree)
        {
            Func<TreeNode, IEnumerable<TreeNode>> all = null;
            all = n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(all));
            return tree.Nodes.Cast<TreeNode>().SelectMany(all);
        }

        /// <summary>
        /// Clicks the tree node with the text, as the user does.
        /// </summary>
        internal static void Select(UI.NeoTree tree, string text)
        {
            TreeNode node = Nodes(tree).First(n => n.Text == text);
            typeof(UI.NeoTree).GetMethod("select", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { node });
            tree.SelectedNode = node;
        }

        /// <summary>
        /// Runs the job; its dialog gets the values (a check box is checked, a combo box selects) and OK after the
        /// handler returns, so that the messages it shows are answered, and is closed if it stays open. Gives the messages.
        /// </summary>
        internal static List<string> Dialog(Action job, params string[] fields)
        {
            return Answering(job, f =>
            {
                for (int i = 0; i < fields.Length; i += 2)
                {
                    Control control = f.Controls.Find(fields[i], true)[0];
                    if (control is CheckBox)
                    {
                        ((CheckBox)control).Checked = true;
                    }
                    else if (control is ComboBox)
                    {
                        ((ComboBox)control).SelectedItem = fields[i + 1];
                    }
                    else
                    {
                        control.Text = fields[i + 1];
                    }
                }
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

        /// <summary>
        /// Lets the window's events run until the condition holds (at most 10 seconds).
        /// </summary>
        internal static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// The arguments that a stand-in program (NeoAfp.exe and its copies) wrote to its .args file, once a whole line is there.
        /// </summary>
        internal static string ArgsOf(string file)
        {
            Until(() => System.IO.File.Exists(file) && System.IO.File.ReadAllText(file).EndsWith(Environment.NewLine));
            return System.IO.File.ReadAllText(file).Trim();
        }

        /// <summary>
        /// Shows the form without blocking and lets its Load run.
        /// </summary>
        internal static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
