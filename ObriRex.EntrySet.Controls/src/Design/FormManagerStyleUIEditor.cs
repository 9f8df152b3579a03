/*
 * Edits a FormManagerStyle property through a drop-down list. EditValue gathers the container's
 * FormManager components, shows a FormManagerStyleUIEditorCtrl in the drop-down and returns
 * whatever style the control holds once the drop-down closes. Without a context, a provider or an
 * editor service, it defers to the base editor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObriRex.EntrySet;


namespace ObriRex.EntrySet.Controls.Design
{
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	internal class FormManagerStyleUIEditor : UITypeEditor
	{
		public FormManagerStyleUIEditor()
		{

		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{

			IWindowsFormsEditorService edSvc = null;

			if (context != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));  
				if (edSvc != null)
				{
					ArrayList formManagerList = new ArrayList();
					foreach(object component in context.Container.Components)
					{
						// Components are matched by a full type name that ends in ".FormManager",
						// not by a type check.
						if(component.GetType().ToString().EndsWith(".FormManager"))
						{
							formManagerList.Add(component as FormManager);
						}
					}
	
					FormManagerStyleUIEditorCtrl ctl=new FormManagerStyleUIEditorCtrl((FormManagerStyle)value, edSvc, (IReferenceService)provider.GetService(typeof(IReferenceService)), formManagerList);

					ctl.Value = (FormManagerStyle)value;
					// DropDownControl does not return until the drop-down closes, so the ctl.Value
					// read next is the user's choice, or the incoming value if nothing was picked.
					edSvc.DropDownControl(ctl);
					value = ctl.Value;
					return value;
				}
			}
			return base.EditValue(context, provider, value);
		}

	}
}
