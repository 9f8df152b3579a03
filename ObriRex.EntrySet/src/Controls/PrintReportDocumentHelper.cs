/*
 * Converts the report's own layout settings into System.Drawing values. It turns a line style into
 * a GDI+ DashStyle, a Unit into a pixel width, and a ContentAlignment into the two StringAlignment
 * values a StringFormat needs. All members are static and keep no state, so the grid, line and
 * text blocks call them freely while measuring and drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Provides functionality used by a PrintReportDocument
    /// </summary>
    class PrintReportDocumentHelper
    {
        /// <summary>
        /// Gets DashStyle
        /// </summary>
        /// <param name="printReportGridLineStyle">PrintReportLineStyle</param>
        /// <returns>DashStyle</returns>
        internal static DashStyle GetDashStyle(PrintReportLineStyle printReportGridLineStyle)
        {
            // Dash, Solid and Dot map one to one. None and any other value fall through to Solid,
            // so a caller that wants no line must test for None before building a pen.
            DashStyle ds;
            if (printReportGridLineStyle == PrintReportLineStyle.Dash)
            {
                ds = DashStyle.Dash;
            }
            else if (printReportGridLineStyle == PrintReportLineStyle.Solid)
            {
                ds = DashStyle.Solid;
            }
            else if (printReportGridLineStyle == PrintReportLineStyle.Dot)
            {
                ds = DashStyle.Dot;
            }
            else
            {
                ds = DashStyle.Solid;
            }
            return ds;
        }

        /// <summary>
        /// Get the width
        /// </summary>
        /// <param name="value">The unit to convert</param>
        /// <param name="maxValue">Max value to use in calculations</param>
        /// <returns>Converted value</returns>
        internal static float GetPixelFromUnit(Unit value, float maxValue)
        {
            // A Pixel unit is returned as is, and maxValue is ignored.
            if (value.UnitType == UnitType.Pixel)
            {
                return value.Value;
            }
            else
            {
                // Any non-pixel unit is read as a percentage of maxValue. For example, a value of
                // 25 against a 600 wide print area gives 600 / 100 * 25 = 150.
                return (maxValue / 100 * value.Value);
            }
        }

        /// <summary>
        /// Gets the verticale alignment from a contentalignment
        /// </summary>
        /// <param name="contentAlignment">The content alignment to convert from</param>
        /// <returns>StringAlignment</returns>
        internal static StringAlignment GetVerticalAlignment(ContentAlignment contentAlignment)
        {
            // Picks by the Left, Center or Right part of the alignment, and callers assign the
            // result to StringFormat.Alignment. MiddleRight, for instance, gives Far.
            switch(contentAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return StringAlignment.Near;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                // Values outside the nine named alignments fall back to Near.
                default:
                    return StringAlignment.Near;
            }
        }

        /// <summary>
        /// Gets the horizontal alignment from a contentalignment
        /// </summary>
        /// <param name="contentAlignment">The content alignment to convert from</param>
        /// <returns>StringAlignment</returns>
        internal static StringAlignment GetHorizontalAlignment(ContentAlignment contentAlignment)
        {
            // Picks by the Top, Middle or Bottom part of the alignment, and callers assign the
            // result to StringFormat.LineAlignment. BottomLeft, for instance, gives Far.
            switch (contentAlignment)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopRight:
                    return StringAlignment.Near;
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.MiddleLeft:
                    return StringAlignment.Center;
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                // As above, unrecognised values fall back to Near.
                default:
                    return StringAlignment.Near;
            }
        }
    }
}
