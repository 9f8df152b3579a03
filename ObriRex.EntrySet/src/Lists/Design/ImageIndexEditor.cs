/*
 * Paints a preview of the chosen image next to an image-index value in the property grid. The
 * image is taken from the ImageList property of the object being edited.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists.Design
{
	internal class ImageIndexEditor : UITypeEditor
	{
		#region UITypeEditor Members
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override void PaintValue(PaintValueEventArgs pe)
		{
			Image image = null;
			// The value is cast straight to int, so the property must hold an integer.
			int imageIndex = (int) pe.Value;
			ImageList imageList = null;
			if (pe.Context.Instance != null && imageIndex >= 0)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(pe.Context.Instance);
				PropertyDescriptor imageListProperty;
				if ((imageListProperty = properties.Find("ImageList", false)) != null)
				{
					imageList = (ImageList) imageListProperty.GetValue(pe.Context.Instance);
				}
				// Negative indexes and indexes at or past the image count draw nothing, leaving
				// the preview box empty.
				if (imageList != null && imageList.Images.Count > imageIndex)
				{
					image = imageList.Images[imageIndex];
				}
			}
			if (imageIndex >= 0 && image != null)
			{
				pe.Graphics.DrawImage(image, pe.Bounds);
			}
		}
		#endregion
	}
}
