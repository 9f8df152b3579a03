using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
	internal class RoundRectUtils
	{
		[DllImport("GDI32.DLL")]
		private static extern IntPtr CreateRoundRectRgn(
			int nLeftRect, 
			int nTopRect, 
			int nRightRect, 
			int nBottomRect, 
			int nWidthEllipse, 
			int nHeightEllipse
			);

		private RoundRectUtils()
		{
		}

		private static RoundRectUtils instance;

		public static RoundRectUtils GetInstance()
		{
			if(instance==null)
			{
				instance = new RoundRectUtils();
			}

			return instance;
		}

		public Region GetRoundRectRegion(Rectangle rct, int r)
		{
			// GDI takes the ellipse diameter, so the radius is doubled, e.g. r=4 gives 8x8
			// corners. The region is copied into the returned Region, so the handle is freed.
			IntPtr roundRectRgn = CreateRoundRectRgn(rct.Left,rct.Top,rct.Right,rct.Bottom,2*r,2*r);
			Region region = Region.FromHrgn(roundRectRgn);
			Win32.DeleteObject(roundRectRgn);
			return region;
		}
	}
}
