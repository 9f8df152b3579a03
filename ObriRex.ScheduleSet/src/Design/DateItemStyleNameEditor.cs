/*
 * Opens a list box in the property grid holding the style names from the edited instance, and
 * returns the chosen name. This works only when both the editor service and an IStyleNamesProvider
 * instance are present; otherwise the base editor runs, and it hands back the value unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace ObriRex.ScheduleSet.Calendars.Design
{
    /// <summary>
    /// Drops down the style names the edited item's calendar offers (IStyleNamesProvider) for a
    /// StyleName property.
    /// </summary>
    internal class DateItemStyleNameEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && provider != null)
            {
                IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (svc != null && context.Instance is IStyleNamesProvider)
                {
                    ObriRex.ScheduleSet.Design.ListBoxUIEditorCtrl editor = new ObriRex.ScheduleSet.Design.ListBoxUIEditorCtrl(svc);
                    object[] names = ((IStyleNamesProvider)context.Instance).EditorStyleNames;
                    editor.Items.AddRange(names);
                    // The current value is preselected in the list.
                    editor.Value = value;
                    // DropDownControl does not return until the drop-down closes, so editor.Value
                    // below holds the user's choice or the old value.
                    svc.DropDownControl(editor);
                    return editor.Value;
                }
            }
            return base.EditValue(context, provider, value);
        }
    }
}
