/*
 * Design-time drop-down editor for double properties: EditValue shows a slider control in the
 * property grid, and PaintValue draws a colour swatch beside the value. GetPaintValueSupported
 * stores the property name, which PaintValue reads later.
 */
using System;

using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Text;

namespace ObriRex.ActionSet.Navigators.Design
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class SliderUIEditor : System.Drawing.Design.UITypeEditor 
	{	
		private string m_PropertyName;

		public SliderUIEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			if (context == null)
				return base.GetEditStyle (context);
			return UITypeEditorEditStyle.DropDown;
		}
        
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if(context!=null && provider != null)
			{
				// Without the editor service the base editor handles the value unchanged.
				IWindowsFormsEditorService editorSrv = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if(editorSrv !=null)
				{	
					string PropertyName = context.PropertyDescriptor.Name;
					SliderUIEditorCtrl sUI = new SliderUIEditorCtrl(editorSrv,context,PropertyName);
					// The value must be a boxed double, or this cast throws.
					sUI.Value= (double)value;
					editorSrv.DropDownControl(sUI);
					// DropDownControl blocks until the drop-down closes, so the control's value is
					// the edited result.
					value = sUI.Value;
					return value;
				}
			}
			return base.EditValue (context, provider, value);
		}

		public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Kept for PaintValue, which draws nothing while no name has been stored.
			this.m_PropertyName = context.PropertyDescriptor.Name;
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			if(e.Value==null)return;
			if(this.m_PropertyName == null) return;
			Color c = Color.FromArgb(59, 89, 130);
			Color shiftColor;
			Brush bb;
			// Names containing "hue" in any case use the value as the hue shift with the current
			// saturation; every other name uses it as saturation with the current hue shift.
			if(this.m_PropertyName.ToLower().IndexOf("hue")!=-1)
			{
				    shiftColor = ActionSet.Common.DrawUtils.AlterColor(c,(double)e.Value, ActionSet.Common.VisualManager.Instance.Saturation);
				    bb = new SolidBrush(shiftColor);
					e.Graphics.FillRectangle(bb,e.Bounds);
					bb.Dispose();bb = null;
					return;
			}
			shiftColor = ActionSet.Common.DrawUtils.AlterColor(c,ActionSet.Common.VisualManager.Instance.HueShift, (double)e.Value);
			Brush bSat = new SolidBrush(shiftColor);
			e.Graphics.FillRectangle(bSat,e.Bounds);
			bSat.Dispose();bSat = null;
		}
	}
}
