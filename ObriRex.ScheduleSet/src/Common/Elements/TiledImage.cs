/*
 * Holds an image together with the tiling style and padding it is drawn with. The two-argument
 * constructor gives it empty padding.
 */
using System.Drawing;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars.Common.Elements
{
    internal class TiledImage
    {
	    public Image Image;

        public TilingStyle TilingStyle;

        public Padding Padding;

        public TiledImage(Image image, TilingStyle tilingStyle)
		    : this(image, tilingStyle, Padding.Empty)
	    {
	    }

        public TiledImage(Image image, TilingStyle tilingStyle, Padding padding)
	    {
		    Image = image;
		    TilingStyle = tilingStyle;
            Padding = padding;
	    }
    }
}
