using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using Padding = ObriRex.ActionSet.Common.Padding;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
    /// <summary>
    /// A class that describes an image tiled in a graphics subsystem
    /// </summary>
    internal class TiledImage
    {
        /// <summary>
        /// Associated image
        /// </summary>
	    public Image Image;

        /// <summary>
        /// Associated tiling style
        /// </summary>
        public TilingStyle TilingStyle;

        /// <summary>
        /// Associated padding
        /// </summary>
        public Padding Padding;

        /// <summary>
        /// Constructor
        /// </summary>
        public TiledImage(Image image, TilingStyle tilingStyle)
		    : this(image, tilingStyle, Padding.Empty)
	    {
	    }

        /// <summary>
        /// Constructor
        /// </summary>
        public TiledImage(Image image, TilingStyle tilingStyle, Padding padding)
	    {
		    // Fields are public and hold the caller's Image reference, so both sides share one
		    // instance. The two-argument form passes Padding.Empty.
		    Image = image;
		    TilingStyle = tilingStyle;
            Padding = padding;
	    }
    }
}
