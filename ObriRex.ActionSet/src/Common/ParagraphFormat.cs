/*
 * Holds a text block's horizontal and vertical alignment, its wrapping, its trimming, whether
 * partly visible lines show, and an optional background brush, which StringDrawUtils reads when it
 * lays out and draws text in a rectangle. The two static presets build a new instance on each
 * read, so callers may change what they get without affecting one another.
 */
using System.Drawing;

namespace ObriRex.ActionSet.Common
{
	internal class ParagraphFormat
	{
		public ParagraphAlignment Alignment;
		public ParagraphVerticalAlignment VerticalAlignment;
		public bool MultiLine;
		public bool ShowIncompleteLines;
		public StringTrimming Trimming;
		public Brush BackgroundBrush;

		/// <summary>
		/// By default text wraps, starts at the top left, shows partly visible lines, is trimmed
		/// with an ellipsis and has no background.
		/// </summary>
		public ParagraphFormat()
		{
			Alignment = ParagraphAlignment.Left;
			VerticalAlignment = ParagraphVerticalAlignment.Top;
			MultiLine = true;
			ShowIncompleteLines = true;
			Trimming = StringTrimming.EllipsisCharacter;
			BackgroundBrush = null;
		}

		public ParagraphFormat(ParagraphAlignment pa, ParagraphVerticalAlignment pva, bool ml, bool sil, StringTrimming tr, Brush bg)
		{
			this.Alignment = pa;
			this.VerticalAlignment = pva;
			this.MultiLine = ml;
			this.ShowIncompleteLines = sil;
			this.Trimming = tr;
			this.BackgroundBrush = bg;
		}

		/// <summary>
		/// The copy shares the same BackgroundBrush object with the original.
		/// </summary>
		public ParagraphFormat ShallowCopy() { return (ParagraphFormat)(MemberwiseClone()); }

		public static ParagraphFormat Centered
		{
			// Both presets turn MultiLine off, so the text stays on one line, centred vertically.
			get { return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null); }
		}

		public static ParagraphFormat CenterLeft
		{
			get { return new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null); }
		}

	}
}
