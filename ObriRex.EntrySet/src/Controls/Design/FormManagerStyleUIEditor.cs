/*
 * Provides a property-grid drop-down editor for FormManagerStyle values. EditValue collects the
 * FormManager components in the designer container and passes them, with the current value and
 * designer services, to FormManagerStyleUIEditorCtrl. It shows that control as a drop-down and
 * returns whatever Value the control holds once the drop-down closes.
 */
#region Using

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

#endregion Using

namespace ObriRex.EntrySet.Controls.Design
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class FormManagerStyleUIEditor : UITypeEditor
    {
        #region Constructor

        public FormManagerStyleUIEditor()
        {
        }

        #endregion Constructor

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            try
            {
                // Without a context, provider or editor service there is nowhere to show the
                // drop-down, so the base editor's result is returned.
                if (context == null || provider == null) return base.EditValue(context, provider, value);
                IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (svc == null) return base.EditValue(context, provider, value);

                var collection = new System.Collections.ArrayList();
                foreach (object obj in context.Container.Components)
                {
                    // Matches on the ending of the runtime type name rather than on the type
                    // itself.
                    if (obj.GetType().ToString().EndsWith(".FormManager")) collection.Add(obj as FormManager);
                }

                FormManagerStyleUIEditorCtrl uicontrol = new FormManagerStyleUIEditorCtrl((FormManagerStyle)value, svc,
                    (IReferenceService)provider.GetService(typeof(IReferenceService)), collection);
                uicontrol.Value = (FormManagerStyle)value;
                // DropDownControl blocks until the drop-down closes, so the Value read next
                // reflects the user's choice.
                svc.DropDownControl(uicontrol);


                value = uicontrol.Value;
                return value;
            }
            catch { }
            // Any exception, for example from a null component container, is swallowed and the
            // base editor's result is returned, so the property keeps the value it had.
            return base.EditValue(context, provider, value);
        }
    }
}
