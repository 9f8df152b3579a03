using System.Drawing;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
	internal class CharacterFormat
	{
		public Brush Brush;
		public float Angle;

		public Font Font;

		public CharacterFormat()
		{
			// Defaults are an 8.25 pt generic sans-serif font, a black solid brush and no
			// rotation.
			Font = new Font(FontFamily.GenericSansSerif, (float)8.25);
			Brush = new SolidBrush(Color.Black);
			Angle = 0;
		}

		public CharacterFormat(Font f, Brush br, float a)
			: this()
		{
			this.Font = f;
			this.Brush = br;
			this.Angle = a;
		}
	}
}
