/*
 * Converts layout enums into the GDI+ values used for drawing. A border style becomes a pen
 * DashStyle, and a ContentAlignment is split into a vertical and a horizontal StringAlignment, the
 * two values a StringFormat takes as its line and horizontal alignment.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ObriRex.ActionSet.Common
{
	internal class BorderStyleHelper
	{
		/// <summary>
		/// Dash, Dot and Solid map by name, and any other border style falls through the switch to
		/// Solid.
		/// </summary>
		internal static DashStyle GetDashStyle(BorderStyle borderStyle)
		{
			switch (borderStyle)
			{
				case BorderStyle.Dash:
					return DashStyle.Dash;

				case BorderStyle.Dot:
					return DashStyle.Dot;

				case BorderStyle.Solid:
					return DashStyle.Solid;
			}
			return DashStyle.Solid;
		}
	}

	internal class AlignmentHelper
	{
		/// <summary>
		/// Picks the row of the nine-point alignment: the Top values give Near, Middle gives Center
		/// and Bottom gives Far. A value outside these nine keeps the Near default.
		/// </summary>
		internal static StringAlignment ConvertContentAlignmentToVerticalStringAlignment(ContentAlignment alignment)
		{
			StringAlignment staling = StringAlignment.Near;
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					staling = StringAlignment.Near;
					break;
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					staling = StringAlignment.Center;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					staling = StringAlignment.Far;
					break;
			}
			return staling;
		}

		/// <summary>
		/// Picks the column instead: Left gives Near, Center gives Center and Right gives Far. So
		/// MiddleRight yields Far here but Center from the vertical converter.
		/// </summary>
		internal static StringAlignment ConvertContentAlignmentToHorizontalStringAlignment(ContentAlignment alignment)
		{
			StringAlignment staling = StringAlignment.Near;
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					staling = StringAlignment.Near;
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					staling = StringAlignment.Center;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					staling = StringAlignment.Far;
					break;
			}
			return staling;
		}
	} 
}
