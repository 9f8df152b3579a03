/*
 * Edits Color properties in the property grid. When a context and the Windows Forms editor service
 * are available, it opens a ColorUIEditorCtrl drop-down and returns whatever color that control
 * holds once it closes. Otherwise it defers to the base editor. It also paints a swatch of the
 * current value beside the text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms.Design;

namespace ObriRex.ScheduleSet.Design
{

#region Class Declaration

[ToolboxItem(false)]
[DesignTimeVisible(false)]
[Serializable()]
public class ColorUIEditor : UITypeEditor 
{


#endregion



#region Constructor

///<summary>Initializes a new instance of the ObriRex.ScheduleSet.Design.ColorUIEditor Class</summary>
public ColorUIEditor()
{
}//Constructor



#endregion



#region UITypeEditor Overridable Methods

///<exclude/>
public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
{
	try
	{
		// A context means the property grid is asking, so the drop-down arrow is offered; without
		// one, the base style is used.
		if (context != null) return UITypeEditorEditStyle.DropDown;
		return base.GetEditStyle(context); 
	}

	catch(Exception){throw;}
}




///<exclude/>
public override object EditValue(ITypeDescriptorContext context,System.IServiceProvider provider,object value)
{
	try
	{
		if (context != null && provider != null)
		{

			IWindowsFormsEditorService editorservice;
			editorservice = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

			if (editorservice != null)
			{

				if ((value)==null)
				{
					// A null value is replaced by Transparent so the casts to Color below succeed.
					value = System.Drawing.Color.Transparent;
				}

				ColorUIEditorCtrl clrEditctrl = new ColorUIEditorCtrl((Color)value,editorservice);
				clrEditctrl.Value = (Color)value;
				// DropDownControl returns only when the drop-down closes, so the next line reads
				// the last color set by the list or the wheel. If neither changed it, the value
				// passed in comes back.
				editorservice.DropDownControl(clrEditctrl);
				value = clrEditctrl.Value;
				return value;
			}
		}
		return base.EditValue(context,provider,value);
	}

	catch(Exception){throw;}
}//EditValue



///<exclude/>
public override bool GetPaintValueSupported(ITypeDescriptorContext context)
{
	try
	{
		//Return true incase u want to mention that u have overriden the PaintValue method

		return true;
	}

	catch(Exception){throw;}
}//GetPaintValueSupported



///<exclude/>
public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
{
	try
	{

		//Paint here..if u have GetPaintValueSupported..

		if((e.Value==null))
		{
			return;
		}

		Color clr;
		// The cast assumes the property holds a Color.
		clr = (Color)e.Value;

		System.Drawing.Brush br = new System.Drawing.SolidBrush(clr);
		// The swatch fills exactly the bounds the caller supplies.
		e.Graphics.FillRectangle(br,e.Bounds);
		br.Dispose();

	}

	catch(Exception){throw;}
}//PaintValue



#endregion

}//Class
}//Namespace
