/*
 * Edits a StringCollection in a drop-down control that receives the editor service, so the control
 * can close the drop-down itself. Without a context, a provider or the editor service, it falls
 * back to the base UITypeEditor behaviour.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// Drop-down editor for a StringCollection: one string per line in StringCollectionUIEditorCtrl.
	/// </summary>
	internal class StringCollectionUIEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null)
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context == null || provider == null)
				return base.EditValue(context, provider, value);
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (svc == null)
				return base.EditValue(context, provider, value);
			StringCollectionUIEditorCtrl ctrl = new StringCollectionUIEditorCtrl(svc);
			// A value that is not a StringCollection is passed in as null. Whatever the control's
			// Value holds when the drop-down closes is returned.
			ctrl.Value = value as System.Collections.Specialized.StringCollection;
			svc.DropDownControl(ctrl);
			return ctrl.Value;
		}
	}
}
