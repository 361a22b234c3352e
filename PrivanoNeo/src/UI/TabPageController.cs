/*
 * Hides and shows tab pages by removing them from a TabControl and putting them back, keeping the
 * order the pages had when the controller was created.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privano.Neo.UI
{
    /// <summary>
    /// タブページの表示・非表示。TabPage には Visible が効かないため、TabControl から外して戻す
    /// </summary>
    public class TabPageController
    {
        private readonly TabControl tabControl;
        private readonly List<TabPage> pages;

        public TabPageController(TabControl tabControl)
        {
            this.tabControl = tabControl;
            pages = new List<TabPage>();
            // The snapshot is taken once. Pages added to the control later are unknown here, and
            // index always refers to this snapshot.
            foreach (TabPage page in tabControl.TabPages)
            {
                pages.Add(page);
            }
        }

        /// <summary>
        /// 作成時の並びで index 番目のタブページを表示または非表示にする
        /// </summary>
        public void ChangeTabPageVisible(int index, bool visible)
        {
            // An index outside the snapshot throws.
            TabPage page = pages[index];
            if (!visible)
            {
                tabControl.TabPages.Remove(page);
            }
            else if (!tabControl.TabPages.Contains(page))
            {
                // The insert position counts the earlier pages still shown. Example: with A, B, C
                // and only B hidden, showing B counts A and puts B back at position 1, between A
                // and C.
                int position = 0;
                for (int i = 0; i < index; i++)
                {
                    if (tabControl.TabPages.Contains(pages[i]))
                    {
                        position++;
                    }
                }
                tabControl.TabPages.Insert(position, page);
            }
        }
    }
}
