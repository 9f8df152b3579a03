/*
 * Offers a drop-down list editor for a property whose owning object implements
 * ICategoryNamesProvider, filling the list with that object's category names and returning the
 * entry picked. When the provider, the editor service or that interface is missing, editing falls
 * back to the base UITypeEditor behavior.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace ObriRex.ScheduleSet.Calendars.Design {
    /// <summary>
    /// UITypeEditor for selection of CalendarDateItem category names.
    /// </summary>
    internal class DateItemCategoryEditor : UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            //
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if (context != null && provider != null) {
                IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (svc != null && context != null && context.Instance is ICategoryNamesProvider) {
                    //
                    ObriRex.ScheduleSet.Design.ListBoxUIEditorCtrl editor = new ObriRex.ScheduleSet.Design.ListBoxUIEditorCtrl(svc);
                    //
                    // Use an ICategoryNamesProvider to fill the list.
                    object[] names = ((ICategoryNamesProvider)context.Instance).EditorCategoryNames;
                    editor.Items.AddRange(names);
                    editor.Value = value;
                    // DropDownControl blocks until the drop-down closes, so editor.Value read on
                    // the next line holds the result of the user's interaction.
                    svc.DropDownControl(editor);
                    value = editor.Value;
                    return value;
                }
            }
            //
            return base.EditValue(context,provider,value);
        }
    }
}
