/*
 * A TextBox preset for multi-line entry, where Enter adds a new line and a vertical scroll bar is
 * shown.
 */
using System.Windows.Forms;

namespace Privano.Neo.UI
{
    /// <summary>
    /// 複数行入力のテキストボックス(Enter で改行、縦スクロールバー付き)
    /// </summary>
    public class NeoMultilineTextBox : TextBox
    {
        public NeoMultilineTextBox()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
