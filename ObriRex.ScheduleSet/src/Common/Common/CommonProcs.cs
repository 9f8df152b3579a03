/*
 * Fits a size into a rectangle and centres it there, shrinking it proportionally first when it is
 * too wide or too tall.
 */
using System.Drawing;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
	internal class CommonProcs
	{
		private CommonProcs()
		{
		}

		public static Rectangle CenterRectInRect(Rectangle outer, Size innerSize)
		{
			// Example: outer 100x50 and inner 200x40 give 100x20, then the result is centred at
			// (50,25), so it lands at (0,15).
			if (innerSize.Width > outer.Width)
				innerSize = new Size(outer.Width, (int) ((float) innerSize.Height * (float) outer.Width / (float) innerSize.Width));
			if (innerSize.Height > outer.Height)
				innerSize = new Size((int) ((float) innerSize.Width * (float) outer.Height / (float) innerSize.Height), outer.Height);
			Point p2 = new Point(outer.Left + outer.Width / 2, outer.Top + outer.Height / 2);
			return new Rectangle(p2 - new Size(innerSize.Width / 2, innerSize.Height / 2), innerSize);
		}
	}
}
