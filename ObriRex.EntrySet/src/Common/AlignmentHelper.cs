/*
 * Converts a System.Drawing ContentAlignment into StringAlignment values for drawing text. A
 * ContentAlignment holds a row and a column in one value, so one method reads the row (top,
 * middle, bottom) and the other reads the column (left, center, right). The two results fit a
 * StringFormat's LineAlignment and Alignment.
 */
using System.Drawing;

namespace ObriRex.EntrySet.Common
{
    internal class AlignmentHelper
    {
        /// <summary>
        /// Works by row: Top values give Near, Middle values give Center and Bottom values give
        /// Far, so BottomCenter gives Far.
        /// </summary>
        internal static StringAlignment ConvertContentAlignmentToVerticalStringAlignment(ContentAlignment alignment)
        {
            // A value outside the nine listed members, such as a combination of flags, matches no
            // case and keeps Near.
            StringAlignment returnValue = StringAlignment.Near;
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    returnValue = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case System.Drawing.ContentAlignment.MiddleCenter:
                case System.Drawing.ContentAlignment.MiddleRight:
                    returnValue = StringAlignment.Center;
                    break;
                case System.Drawing.ContentAlignment.BottomLeft:
                case System.Drawing.ContentAlignment.BottomCenter:
                case System.Drawing.ContentAlignment.BottomRight:
                    returnValue = StringAlignment.Far;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Works by column: Left values give Near, Center values give Center and Right values give
        /// Far, so BottomCenter gives Center here.
        /// </summary>
        internal static StringAlignment ConvertContentAlignmentToHorizontalStringAlignment(ContentAlignment alignment)
        {
            StringAlignment returnValue = StringAlignment.Near;
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    returnValue = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case System.Drawing.ContentAlignment.MiddleCenter:
                case System.Drawing.ContentAlignment.BottomCenter:
                    returnValue = StringAlignment.Center;
                    break;
                case System.Drawing.ContentAlignment.TopRight:
                case System.Drawing.ContentAlignment.MiddleRight:
                case System.Drawing.ContentAlignment.BottomRight:
                    returnValue = StringAlignment.Far;
                    break;
            }
            return returnValue;
        }
    }
}
