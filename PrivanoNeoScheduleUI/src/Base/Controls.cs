/*
 * WinForms radio buttons that carry a string value, plus a group box that exposes the checked
 * button's value as one bindable property. Setting SelectedCheckedValue checks the matching child
 * buttons and unchecks the rest. Reading it returns the first checked child's value, or the last
 * value set when none is checked. The group raises SelectedCheckedValueChanged when a child
 * becomes checked, which lets binding push the value back.
 */
using System;
using System.Windows.Forms;

namespace Privano.Neo.Base.Presentation.Controls
{
    /// <summary>
    /// 選ばれたときの値を持つラジオボタン
    /// </summary>
    public class EnumRadioButton : RadioButton
    {
        public string CheckedValue { get; set; }
    }

    /// <summary>
    /// 中の EnumRadioButton のうち選ばれたものの値を SelectedCheckedValue とするグループボックス
    /// </summary>
    public class EnumGroupBox : GroupBox
    {
        private string selectedCheckedValue;

        /// <summary>
        /// 選択値が変わった(データバインドが値を書き戻す契機)
        /// </summary>
        public event EventHandler SelectedCheckedValueChanged;

        public string SelectedCheckedValue
        {
            get
            {
                foreach (Control control in Controls)
                {
                    EnumRadioButton radio = control as EnumRadioButton;
                    if (radio != null && radio.Checked)
                    {
                        return radio.CheckedValue;
                    }
                }
                // Falling back to the stored value means a value set before matching buttons exist
                // is still reported.
                return selectedCheckedValue;
            }
            set
            {
                selectedCheckedValue = value;
                foreach (Control control in Controls)
                {
                    EnumRadioButton radio = control as EnumRadioButton;
                    if (radio != null)
                    {
                        // Only direct children are scanned, so buttons nested inside a panel are
                        // ignored. A null value unchecks every button.
                        radio.Checked = radio.CheckedValue != null && radio.CheckedValue.Equals(value);
                    }
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            EnumRadioButton radio = e.Control as EnumRadioButton;
            if (radio != null)
            {
                // The event fires only when a button becomes checked, not when the previous one
                // unchecks, so one selection raises it once. Setting the value from code also
                // raises it for the newly checked button.
                radio.CheckedChanged += (sender, args) =>
                {
                    if (radio.Checked && SelectedCheckedValueChanged != null)
                    {
                        SelectedCheckedValueChanged(this, EventArgs.Empty);
                    }
                };
            }
        }
    }
}
