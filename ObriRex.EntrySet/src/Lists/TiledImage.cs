/*
 * Pairs an image with the tiling style used to draw it; when it is recoloured, the style is kept
 * and only the image is replaced.
 */
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
    internal class TiledImage
    {
        public Image Image;
        public TilingStyle TilingStyle;

        public TiledImage(Image image, TilingStyle tilingStyle)
        {
            Image = image;
            this.TilingStyle = tilingStyle;
        }
    }
}
