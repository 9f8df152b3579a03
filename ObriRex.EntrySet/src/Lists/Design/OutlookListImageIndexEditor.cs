using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// Class for OutlookListImageIndexEditor
	/// </summary>
	internal class OutlookListImageIndexEditor: UITypeEditor
	{
		/// <summary>
		/// Gets a value indicating whether this UITypeEditor supports painting an 
		/// art-based representation of a object's current value. 
		/// </summary>
		/// <param name="context">An PropertyDescriptor context that can be used to gain 
		/// additional context information. </param>
		/// <returns>true if PaintValue(Object, Graphics, Rectangle)' is implemented by this 
		/// editor; otherwise, false.</returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Paint a representation of the value of a given object.
		/// </summary>
		/// <param name="pe">The PaintValueEventArgs to use for painting the objects value. </param>
		public override void PaintValue(System.Drawing.Design.PaintValueEventArgs pe)
		{
			Image image = null;
			// The cast throws if the value is not a boxed int.
			int val = (int)pe.Value;

			ImageList il = null;

			OutlookList parent = null;
			if(pe.Context.Instance is OutlookListColumn)
			{
				parent = ((OutlookListColumn)pe.Context.Instance).Parent;
			}
			else if(pe.Context.Instance is OutlookListCell)
			{
				parent = ((OutlookListCell)pe.Context.Instance).Parent;
			}
			else if(pe.Context.Instance is OutlookList)
			{
				parent = (OutlookList)pe.Context.Instance;
			}

			if(parent != null && val >= 0)
			{
				PropertyDescriptorCollection propColl = TypeDescriptor.GetProperties(parent);
				PropertyDescriptor prop = null;
				if( (prop = propColl.Find("ImageList", false)) != null)
				{
					il = (ImageList)prop.GetValue(parent);
				}
				// An index past the end of the image list draws nothing instead of throwing.
				if(il != null && il.Images.Count > val)
				{
					image = il.Images[val];
				}
			}

			if(val >=0 && (image != null))
			{
				pe.Graphics.DrawImage(image, pe.Bounds);
			}
		}
	}
}
