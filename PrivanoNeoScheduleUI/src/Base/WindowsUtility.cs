using System.IO;
using System.Windows.Forms;

namespace Privano.Neo.Base.Presentation
{
    /// <summary>
    /// 画面の共通処理
    /// </summary>
    public static class WindowsUtility
    {
        /// <summary>
        /// ヘルプの索引(1行に「コントロール名 タブ ヘルプ文」)から、画面のコントロールにヘルプ文を付ける
        /// </summary>
        public static void SetHelp(Form form, Stream index, HelpProvider helpProvider)
        {
            // Without an index the form is left without help strings.
            if (index == null)
            {
                return;
            }
            // Disposing the reader also closes the caller's stream.
            using (StreamReader reader = new StreamReader(index))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] item = line.Split('\t');
                    // A line with no tab is skipped. Find also searches nested controls, and the
                    // first match wins.
                    Control[] controls = item.Length < 2 ? new Control[0] : form.Controls.Find(item[0], true);
                    // The form is not in its own Controls, so a line naming the form is matched by
                    // Name. Fields after the second are ignored.
                    Control control = item.Length < 2 ? null : item[0] == form.Name ? form : controls.Length > 0 ? controls[0] : null;
                    if (control != null)
                    {
                        helpProvider.SetHelpString(control, item[1]);
                        helpProvider.SetShowHelp(control, true);
                    }
                }
            }
        }
    }
}
