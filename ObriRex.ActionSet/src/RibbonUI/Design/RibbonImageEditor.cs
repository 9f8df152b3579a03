using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	/// <summary>
	/// Edits an image property by picking one of the clip art images in a drop-down gallery.
	/// </summary>
	internal class RibbonImageEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null)
				return value;
			RibbonImageEditorCtrl ctrl = new RibbonImageEditorCtrl(value as Image, service);
			service.DropDownControl(ctrl);
			return ctrl.Value;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			Image img = e.Value as Image;
			if (img != null)
				e.Graphics.DrawImage(img, e.Bounds);
		}
	}

	/// <summary>
	/// A dialog that picks one of the clip art images; Value is the image chosen.
	/// </summary>
	internal class RibbonImageEditorForm : Form, IWindowsFormsEditorService
	{
		private static RibbonImageEditorForm s_Instance;
		private RibbonImageEditorCtrl m_Ctrl;

		private RibbonImageEditorForm()
		{
			Text = "Office Clip Art Gallery";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			m_Ctrl = new RibbonImageEditorCtrl(null, this);
			m_Ctrl.Dock = DockStyle.Fill;
			ClientSize = m_Ctrl.Size;
			Controls.Add(m_Ctrl);
		}

		public static RibbonImageEditorForm Instance
		{
			get
			{
				if (s_Instance == null || s_Instance.IsDisposed)
					s_Instance = new RibbonImageEditorForm();
				return s_Instance;
			}
		}

		public Image Value
		{
			get { return m_Ctrl.Value; }
		}

		#region IWindowsFormsEditorService Members

		/// <summary>
		/// Choosing an image in the gallery ends the dialog.
		/// </summary>
		public void CloseDropDown()
		{
			DialogResult = DialogResult.OK;
		}

		public void DropDownControl(Control control)
		{
		}

		public DialogResult ShowDialog(Form dialog)
		{
			return dialog.ShowDialog(this);
		}

		#endregion
	}
}
