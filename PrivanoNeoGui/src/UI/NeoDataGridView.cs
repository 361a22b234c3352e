/*
 * Gives other code the grid's vertical scroll bar and a width slot for column layout, and adds a
 * row comparer that sorts by one column and breaks ties on a second column, always descending.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Privano.Neo.UI
{
    /// <summary>
    /// 縦スクロールバーを外から見られる DataGridView
    /// </summary>
    public class NeoDataGridView : DataGridView
    {
        /// <summary>
        /// 縦スクロールバー
        /// </summary>
        public ScrollBar VerticalSchroolBar
        {
            // Exposes the protected VerticalScrollBar of DataGridView; nothing in this class sets
            // VerticalSchroolBarWidth.
            get { return VerticalScrollBar; }
        }

        /// <summary>
        /// 縦スクロールバーの幅。列幅の計算で使う
        /// </summary>
        public int VerticalSchroolBarWidth { get; set; }

    }

    /// <summary>
    /// 1つめの列で並べ、同じ値は2つめの列で並べる比較。並べ順は1つめの列に対するもので、
    /// 2つめの列は常に降順(新しいものが先)
    /// </summary>
    public class NeoDataGridViewCustomComparer : IComparer
    {
        private readonly SortOrder sortOrder;
        private readonly string primaryColumn;
        private readonly string secondaryColumn;

        public NeoDataGridViewCustomComparer(SortOrder sortOrder, string primaryColumn, string secondaryColumn)
        {
            this.sortOrder = sortOrder;
            this.primaryColumn = primaryColumn;
            this.secondaryColumn = secondaryColumn;
        }

        public int Compare(object x, object y)
        {
            DataGridViewRow left = (DataGridViewRow)x;
            DataGridViewRow right = (DataGridViewRow)y;
            int result = 0;
            if (!string.IsNullOrEmpty(primaryColumn))
            {
                // Cells are compared as strings with ordinal order, so "10" sorts before "9". Only
                // Descending reverses the result; Ascending and None both sort ascending.
                result = string.CompareOrdinal(Convert.ToString(left.Cells[primaryColumn].Value), Convert.ToString(right.Cells[primaryColumn].Value));
                if (sortOrder == SortOrder.Descending)
                {
                    result = -result;
                }
            }
            if (result == 0)
            {
                // Runs when the primary values are equal or no primary column is set. The negation
                // puts the larger ordinal value first: "10" and "09" give "10" first, whatever
                // sortOrder is.
                result = -string.CompareOrdinal(Convert.ToString(left.Cells[secondaryColumn].Value), Convert.ToString(right.Cells[secondaryColumn].Value));
            }
            return result;
        }
    }
}
