/*
 * Holds an image together with the tiling style and padding to draw it with; all three fields are
 * public and can be changed after construction.
 */
using System.Drawing;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
    internal class TiledImage
    {
        #region members
        public System.Drawing.Image Image;
        public TilingStyle TilingStyle;
        public Padding Padding;
        #endregion
        /// <summary>
        /// When no padding is given, Padding is set to Padding.Empty.
        /// </summary>
        public TiledImage(System.Drawing.Image image, TilingStyle tilingStyle)
        {
            this.Image = image;
            this.TilingStyle = tilingStyle;
            this.Padding = Padding.Empty;
        }
        public TiledImage(System.Drawing.Image image, TilingStyle tilingStyle, Padding padding)
        {
            this.Image = image;
            this.TilingStyle = tilingStyle;
            this.Padding = padding;
        }
    }
}
