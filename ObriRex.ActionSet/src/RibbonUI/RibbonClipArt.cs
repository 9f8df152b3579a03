using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The built-in clip art images, large (32 by 32) and small (16 by 16), by name.
	/// </summary>
	public class RibbonClipArt
	{
		private RibbonClipArt()
		{
		}

		public static Image GetClipArtImage(RibbonClipArtType image)
		{
			return GetClipArtImage(image.ToString());
		}

		public static Image GetClipArtImageSmall(RibbonClipArtSmallType image)
		{
			return GetClipArtImageSmall(image.ToString());
		}

		/// <summary>
		/// None gives no image.
		/// </summary>
		internal static Image GetClipArtImage(string image)
		{
			if (image == "None")
				return null;
			return ImageStore.Instance.GetClipArtImage(image);
		}

		internal static Image GetClipArtImageSmall(string image)
		{
			if (image == "None")
				return null;
			return ImageStore.Instance.GetClipArtImageSmall(image);
		}
	}
}
