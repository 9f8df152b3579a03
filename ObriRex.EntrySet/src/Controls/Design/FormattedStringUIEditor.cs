/*
 * Modal property-grid editor for strings: it loads the current value into a
 * FormattedStringUIEditorForm, shows it as a dialog and returns the edited string only when the
 * dialog closes with OK, otherwise the original value.
 */
namespace ObriRex.EntrySet.Controls.Design
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;

    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class FormattedStringUIEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Only strings can be edited; any other value, null included, throws ArgumentException
            // before a form is created.
            if (!(value is string))
            {
                throw new ArgumentException();
            }
            FormattedStringUIEditorForm form = new FormattedStringUIEditorForm();
            form.m_fse.FormattedString = (string)value;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return form.m_fse.FormattedString;
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
