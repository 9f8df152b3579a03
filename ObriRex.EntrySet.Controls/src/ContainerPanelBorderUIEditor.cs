/*
 * Edits a ContainerPanelBorder in the property grid through a drop-down. GetEditStyle asks for the
 * drop-down whenever there is a context, and EditValue shows a ContainerPanelBorderUIEditorCtrl
 * with the current value checked, then returns what the user left checked when it closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Summary description for ContainerPanelBorderUIEditor.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class ContainerPanelBorderUIEditor : System.Drawing.Design.UITypeEditor
	{
		public ContainerPanelBorderUIEditor():base()
		{
		}

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			if (context != null)
				return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}
		
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			if (context != null && provider != null)
			{
				System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				if (edSvc != null)
				{
					ContainerPanelBorderUIEditorCtrl edCtrl = new ContainerPanelBorderUIEditorCtrl((ContainerPanelBorder)value, edSvc);
					edCtrl.Value = (ContainerPanelBorder)value;
					// DropDownControl blocks until the drop-down is closed, so the Value read on
					// the next line holds the user's final choice.
					edSvc.DropDownControl(edCtrl);
					value = edCtrl.Value;
					return (ContainerPanelBorder)value;
				}
			}
			// Without a context, a provider or the editor service, the value goes through the base
			// editor, which hands it back unchanged.
			return base.EditValue(context, provider, value);
		}
	}
}
