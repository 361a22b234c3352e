using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Privano.Neo.Base.BusinessLogics.Entities;

namespace Privano.Neo.Base.Presentation
{
    /// <summary>
    /// エンティティの [BindingTarget] のプロパティを同名のコントロールにバインドする画面の基底クラス。
    /// 入力エラーをコントロールに表示し、変更があれば閉じる前に保存するか確認する
    /// </summary>
    public class frmBindingBase : Form
    {
        protected PageErrorProvider errorProvider;

        /// <summary>
        /// 閉じる前の確認の答え(はい・いいえ)。確認しなかったときは None
        /// </summary>
        protected DialogResult closingConfirmation;

        /// <summary>
        /// バインドしたエンティティ。バインド前に閉じる画面は確認しない
        /// </summary>
        private Entity boundEntity;

        /// <summary>
        /// 変更があるとき閉じる前に確認するか
        /// </summary>
        public bool ConfirmClosing { get; set; }

        /// <summary>
        /// 変更の有無を派生クラスの isDataDifferent で調べるか
        /// </summary>
        public bool UseAlternativeDifferenceInspection { get; set; }

        public frmBindingBase()
        {
            errorProvider = new PageErrorProvider();
            errorProvider.ContainerControl = this;
            // The lambda calls the virtual method, so a derived override runs in its place.
            FormClosing += (sender, e) => frm_FormClosing(sender, e);
        }

        /// <summary>
        /// 画面のデータが読み込み時から変わったか
        /// </summary>
        protected virtual bool isDataDifferent()
        {
            return false;
        }

        protected virtual void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reset on every close attempt, so an answer from an earlier cancelled attempt is not
            // left behind.
            closingConfirmation = DialogResult.None;
            // The prompt appears only when every condition holds: confirming is on, an entity is
            // bound, the form is not closing with OK, alternative inspection is on and
            // isDataDifferent returns true. With UseAlternativeDifferenceInspection false there is
            // never a prompt.
            if (!ConfirmClosing || boundEntity == null || DialogResult == DialogResult.OK || !UseAlternativeDifferenceInspection || !isDataDifferent())
            {
                return;
            }
            // Yes or No is only stored here for derived classes to act on. This method saves
            // nothing.
            closingConfirmation = MessageBox.Show(this, Schedule.UI.Resources.Statements.MessageOfDataChanged, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (closingConfirmation == DialogResult.Cancel)
            {
                // Cancel keeps the form open, and closingConfirmation stays Cancel.
                e.Cancel = true;
            }
        }

        protected virtual void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With no bound entity, later closes do not prompt until bindProperties runs again.
            boundEntity = null;
            errorProvider.Clear();
        }

        /// <summary>
        /// エンティティのプロパティを画面のコントロールにバインドする
        /// </summary>
        protected void bindProperties(Entity entity)
        {
            // Set before binding, so the closing check applies from here on.
            boundEntity = entity;
            foreach (PropertyInfo property in entity.GetType().GetProperties())
            {
                // Properties without IsBinding, or with IsBinding false, are skipped. One property
                // may carry several BindingTarget attributes, and each one binds its own control.
                IsBindingAttribute isBinding = (IsBindingAttribute)property.GetCustomAttributes(typeof(IsBindingAttribute), true).FirstOrDefault();
                if (isBinding == null || !isBinding.IsBinding)
                {
                    continue;
                }
                foreach (BindingTargetAttribute target in property.GetCustomAttributes(typeof(BindingTargetAttribute), true))
                {
                    // The first control with that name, at any depth, is used. A missing control
                    // is skipped silently.
                    Control control = Controls.Find(target.Control, true).FirstOrDefault();
                    if (control == null)
                    {
                        continue;
                    }
                    switch (target.BindingType)
                    {
                        case BindingTypes.Value:
                            bind(control, "Text", entity, property);
                            break;
                        case BindingTypes.DateTime:
                            bind(control, "Value", entity, property);
                            break;
                        case BindingTypes.GroupBox:
                            bind(control, "SelectedCheckedValue", entity, property);
                            break;
                        case BindingTypes.CheckBox:
                            bind(control, "Checked", entity, property);
                            break;
                        case BindingTypes.Enability:
                            bind(control, "Enabled", entity, property);
                            break;
                        // This is a one-time copy, not a binding, so later changes to the property
                        // do not reach the button. The cast requires an EnumRadioButton.
                        case BindingTypes.RadioButton:
                            ((Controls.EnumRadioButton)control).CheckedValue = (string)property.GetValue(entity, null);
                            break;
                        case BindingTypes.ListSource:
                            ((ListControl)control).DataSource = property.GetValue(entity, null);
                            break;
                        case BindingTypes.ListDisplayMember:
                            ((ListControl)control).DisplayMember = (string)property.GetValue(entity, null);
                            break;
                        case BindingTypes.ListValueMember:
                            ((ListControl)control).ValueMember = (string)property.GetValue(entity, null);
                            break;
                    }
                }
            }
        }

        private static void bind(Control control, string controlProperty, Entity entity, PropertyInfo property)
        {
            // Read-only properties use Never, so the control shows the value but writes nothing
            // back. Writable ones are written on every change of the control property.
            control.DataBindings.Add(controlProperty, entity, property.Name, false,
                property.CanWrite ? DataSourceUpdateMode.OnPropertyChanged : DataSourceUpdateMode.Never);
        }

        /// <summary>
        /// コントロールの値をエンティティに書き戻す
        /// </summary>
        protected void updateProperty(Control control, string propertyName)
        {
            // Every binding on the control is written, so the entity holds the control's current
            // value.
            foreach (Binding binding in control.DataBindings)
            {
                binding.WriteValue();
            }
        }

        protected void clearError()
        {
            errorProvider.Clear();
        }

        /// <summary>
        /// エラーを、その項目名のコントロールに表示する
        /// </summary>
        protected void setError(ErrorList errors)
        {
            foreach (ErrorInfo error in errors)
            {
                // An error with no element names is shown nowhere.
                foreach (string name in error.ElementNames ?? new string[0])
                {
                    Control control = Controls.Find(name, true).FirstOrDefault();
                    if (control != null)
                    {
                        // All messages for this name are combined, and trailing whitespace is
                        // removed. The call goes through a PageErrorProvider-typed field, so the
                        // hiding SetError that skips tab pages is used.
                        errorProvider.SetError(control, ErrorList.GetMessages(errors, name).TrimEnd());
                    }
                }
            }
        }
    }

    /// <summary>
    /// タブページを飛ばす ErrorProvider。Mono の ErrorProvider はエラー表示をコントロールの親に置くため、
    /// 親が TabControl のタブページに設定すると例外になる
    /// </summary>
    public class PageErrorProvider : ErrorProvider
    {
        /// <summary>
        /// These methods hide the base methods rather than override them. A call through an
        /// ErrorProvider reference reaches the base method and does not skip tab pages.
        /// </summary>
        public new void SetError(Control control, string value)
        {
            if (!(control is TabPage))
            {
                base.SetError(control, value);
            }
        }

        public new void SetIconAlignment(Control control, ErrorIconAlignment value)
        {
            if (!(control is TabPage))
            {
                base.SetIconAlignment(control, value);
            }
        }

        public new void SetIconPadding(Control control, int padding)
        {
            if (!(control is TabPage))
            {
                base.SetIconPadding(control, padding);
            }
        }
    }
}
