using System.Drawing;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Puts an image theme on a clock: the dial image of the theme, or none for Default.
	/// </summary>
	internal class ClockStyleManager
	{
		internal void ApplyStyle(ClockBase clock, ClockImageTheme theme)
		{
			Image image = null;
			switch (theme)
			{
				case ClockImageTheme.SimpleClock1:
					image = Images.Clock1;
					break;
				case ClockImageTheme.SimpleClock2:
					image = Images.Clock2;
					break;
				case ClockImageTheme.SimpleClock3:
					image = Images.Clock3;
					break;
				case ClockImageTheme.SimpleClock4:
					image = Images.Clock4;
					break;
				case ClockImageTheme.GoldenClock:
					image = Images.GoldenClock;
					break;
				case ClockImageTheme.WoodenClock:
					image = Images.WoodClock;
					break;
			}
			clock.Style.Image = image;
		}
	}
}
