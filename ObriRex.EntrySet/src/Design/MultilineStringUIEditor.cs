using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// Modal editor for a multiline string property in MultilineStringUIEditorForm.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class MultilineStringUIEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			MultilineStringUIEditorForm form = new MultilineStringUIEditorForm();
			form.m_fse.MultilineString = value as string;
			// The edited text is returned only on OK; otherwise the value comes back unchanged.
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return form.m_fse.MultilineString;
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
