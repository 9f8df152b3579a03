/*
 * Bundles text layout settings. DrawStringInRectangle maps them onto a StringFormat, adding NoWrap
 * when MultiLine is false and LineLimit when ShowIncompleteLines is false. It fills
 * BackgroundBrush first unless that brush is null.
 */
using System.Drawing;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
	internal class ParagraphFormat
	{
		public ParagraphAlignment Alignment;
		public ParagraphVerticalAlignment VerticalAlignment;
		public bool MultiLine;
		public bool ShowIncompleteLines;
		public StringTrimming Trimming;
		public Brush BackgroundBrush;

		public ParagraphFormat(ParagraphAlignment pa, ParagraphVerticalAlignment pva, bool ml, bool sil, StringTrimming tr, Brush bg)
		{
			this.Alignment = pa;
			this.VerticalAlignment = pva;
			this.MultiLine = ml;
			this.ShowIncompleteLines = sil;
			this.Trimming = tr;
			this.BackgroundBrush = bg;
		}

		public static ParagraphFormat Centered
		{
			// Each read builds a new instance, so a caller may change its fields freely.
			get { return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null); }
		}
	}
}
