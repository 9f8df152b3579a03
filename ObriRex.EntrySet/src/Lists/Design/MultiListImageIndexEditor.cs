using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// Displays image next to the index number in the property grid
	/// </summary>
	internal class MultiListImageIndexEditor : UITypeEditor
	{
		/// <summary>
		/// Returns whether this editor will paint a value
		/// </summary>
		public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Paints the appropriate value for our int
		/// </summary>
		public override void PaintValue(System.Drawing.Design.PaintValueEventArgs pe)
		{
			System.Drawing.Image image = null;
			// The cast assumes the edited property is an int; a value of another type throws here.
			int imageIndex = (int)pe.Value;
			System.Windows.Forms.ImageList imageList = null;
			MultiList multiList = null;

			if (pe.Context.Instance is MultiListItem) { multiList = ((MultiListItem)pe.Context.Instance).Parent; }
			else if (pe.Context.Instance is MultiList) { multiList = ((MultiList)pe.Context.Instance); }

			// Negative indexes mean no image, so nothing is looked up or drawn.
			if (multiList != null && imageIndex>= 0)
			{
				System.ComponentModel.PropertyDescriptorCollection pdc = System.ComponentModel.TypeDescriptor.GetProperties(multiList);
				System.ComponentModel.PropertyDescriptor pd;
				if ((pd = pdc.Find("ImageList", false)) != null) { imageList = (System.Windows.Forms.ImageList)pd.GetValue(multiList); }


				// An index at or beyond the image count is left undrawn instead of throwing, which
				// can happen after images are removed from the list.
				if (imageList != null && imageList.Images.Count > imageIndex) { image = imageList.Images[imageIndex]; }
			}

			// The image is stretched to the small preview rectangle the grid supplies, whatever
			// its own size.
			if (imageIndex >= 0 && image != null) { pe.Graphics.DrawImage(image, pe.Bounds); }
		}

	}
}
