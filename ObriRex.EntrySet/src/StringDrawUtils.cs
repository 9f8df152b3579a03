using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Text;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Measures and draws strings for the labels, buttons and the rich edit box. A formatted string
	/// (CharacterFormat.Formatted) carries the same inline tags as RichEditBox.TextFormatted:
	/// "#CRRGGBB" sets the colour and "#C-" restores the previous one, "#B+"/"#B-", "#I+"/"#I-",
	/// "#U+"/"#U-" and "#S+"/"#S-" switch bold, italic, underline and strikeout, "##" is a literal '#'.
	/// One shared instance (GetInstance).
	/// </summary>
	internal class StringDrawUtils
	{
		private static StringDrawUtils s_Instance;
		private Bitmap m_DummyBitmap;
		private Graphics m_DummyGraphics;

		private StringDrawUtils()
		{
			m_DummyBitmap = new Bitmap(1, 1);
			m_DummyGraphics = Graphics.FromImage(m_DummyBitmap);
		}

		public static StringDrawUtils GetInstance()
		{
			if (s_Instance == null)
				s_Instance = new StringDrawUtils();
			return s_Instance;
		}

		/// <summary>
		/// A graphics of a 1x1 bitmap, for measuring and for region handles when no control is at hand.
		/// </summary>
		public Graphics DummyGraphics
		{
			get { return m_DummyGraphics; }
		}

		/// <summary>
		/// The blank GDI+ adds on each side of a string measured with the default format.
		/// </summary>
		public float GetMeasureStringHorizontalGap(Graphics g, Font font)
		{
			float normal = g.MeasureString("l", font).Width;
			float exact = g.MeasureString("l", font, PointF.Empty, StringFormat.GenericTypographic).Width;
			return Math.Max(0, (normal - exact) / 2);
		}

		/// <summary>
		/// The gap used beside text in the rich edit box: the horizontal padding GDI+ puts around a
		/// measured string.
		/// </summary>
		public float GetMeasureStringVerticalGap(Graphics g, Font font)
		{
			return GetMeasureStringHorizontalGap(g, font);
		}

		/// <summary>
		/// The size the characters really cover, without the padding MeasureString adds.
		/// </summary>
		public SizeF MeasureStringExactly(Graphics g, string text, CharacterFormat cf, ParagraphFormat pf, bool includeTrailingSpaces)
		{
			if (string.IsNullOrEmpty(text))
				return new SizeF(0, cf.Font.GetHeight(g));
			using (StringFormat sf = CreateStringFormat(cf, pf, includeTrailingSpaces))
			{
				SizeF size = g.MeasureString(text, cf.Font, PointF.Empty, sf);
				return new SizeF(size.Width, Math.Max(size.Height, cf.Font.GetHeight(g)));
			}
		}

		/// <summary>
		/// Removes the format tags from a formatted string ("##" becomes "#").
		/// </summary>
		public string GetTextFromFormattedString(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (Run run in Parse(text, Color.Black, FontStyle.Regular, true))
				sb.Append(run.Text);
			return sb.ToString();
		}

		/// <summary>
		/// Draws a single run of text on a transparent bitmap just large enough for it.
		/// </summary>
		public Image DrawString(string text, CharacterFormat cf)
		{
			SizeF size = MeasureStringExactly(m_DummyGraphics, text, cf, new ParagraphFormat(), true);
			Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height)));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				using (StringFormat sf = CreateStringFormat(cf, new ParagraphFormat(), true))
					g.DrawString(text, cf.Font, cf.Brush, 0, 0, sf);
			}
			return bmp;
		}

		/// <summary>
		/// Draws the string on a new transparent bitmap of the given size.
		/// </summary>
		public Image DrawStringInRectangle(string text, SizeF size, CharacterFormat cf, ParagraphFormat pf)
		{
			Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height)));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				DrawStringInRectangle(g, text, new RectangleF(0, 0, size.Width, size.Height), cf, pf);
			}
			return bmp;
		}

		/// <summary>
		/// Lays the string out in the rectangle: words wrap when the paragraph is multi-line, lines
		/// are aligned as the paragraph format says, and lines that do not fit whole are left out
		/// unless ShowIncompleteLines is set. Returns the height the drawn lines take.
		/// </summary>
		public float DrawStringInRectangle(Graphics g, string text, RectangleF rect, CharacterFormat cf, ParagraphFormat pf)
		{
			if (pf == null)
				pf = new ParagraphFormat();
			if (pf.BackgroundBrush != null)
				g.FillRectangle(pf.BackgroundBrush, rect);
			if (text == null || text.Length == 0)
				return 0;

			Color baseColor = cf.Brush is SolidBrush ? ((SolidBrush)cf.Brush).Color : Color.Black;
			ArrayList runs = cf.Formatted ? Parse(text, baseColor, cf.Font.Style, cf.IgnoreColorFormatting) : PlainRun(text, baseColor, cf.Font.Style);

			// Break the runs into words and line breaks, then into lines.
			ArrayList lines = new ArrayList();
			ArrayList line = new ArrayList();
			float lineWidth = 0;
			float lineHeight = cf.Font.GetHeight(g);
			using (StringFormat sf = CreateStringFormat(cf, pf, true))
			{
				foreach (Run run in runs)
				{
					Font font = run.Style == cf.Font.Style ? cf.Font : new Font(cf.Font, run.Style);
					string[] parts = run.Text.Replace("\r", "").Split('\n');
					for (int p = 0; p < parts.Length; p++)
					{
						if (p > 0)
						{
							if (!pf.MultiLine)
								break;
							lines.Add(line);
							line = new ArrayList();
							lineWidth = 0;
						}
						foreach (string word in SplitWords(parts[p]))
						{
							float w = g.MeasureString(word, font, PointF.Empty, sf).Width;
							if (pf.MultiLine && line.Count > 0 && lineWidth + w > rect.Width && word.Trim().Length > 0)
							{
								lines.Add(line);
								line = new ArrayList();
								lineWidth = 0;
							}
							line.Add(new Piece(word, font, run.Color, w));
							lineWidth += w;
						}
					}
				}
				lines.Add(line);

				float total = lines.Count * lineHeight;
				float y = rect.Top;
				if (pf.VerticalAlignment == ParagraphVerticalAlignment.Center)
					y += (rect.Height - total) / 2;
				else if (pf.VerticalAlignment == ParagraphVerticalAlignment.Bottom)
					y += rect.Height - total;

				Region oldClip = g.Clip;
				g.SetClip(rect, CombineMode.Intersect);
				float drawn = 0;
				foreach (ArrayList l in lines)
				{
					if (!pf.ShowIncompleteLines && y + lineHeight > rect.Bottom + 0.5f)
						break;
					float width = 0;
					foreach (Piece piece in l)
						width += piece.Width;
					float x = rect.Left;
					if (pf.Alignment == ParagraphAlignment.Center)
						x += (rect.Width - width) / 2;
					else if (pf.Alignment == ParagraphAlignment.Right)
						x += rect.Width - width;
					foreach (Piece piece in l)
					{
						using (Brush b = cf.IgnoreColorFormatting || !cf.Formatted ? null : new SolidBrush(piece.Color))
							g.DrawString(piece.Text, piece.Font, b != null ? b : cf.Brush, x, y, sf);
						x += piece.Width;
					}
					y += lineHeight;
					drawn += lineHeight;
				}
				g.Clip = oldClip;
				return drawn;
			}
		}

		#region parsing
		private class Run
		{
			public string Text;
			public Color Color;
			public FontStyle Style;

			public Run(string text, Color color, FontStyle style)
			{
				Text = text;
				Color = color;
				Style = style;
			}
		}

		private class Piece
		{
			public string Text;
			public Font Font;
			public Color Color;
			public float Width;

			public Piece(string text, Font font, Color color, float width)
			{
				Text = text;
				Font = font;
				Color = color;
				Width = width;
			}
		}

		private static ArrayList PlainRun(string text, Color color, FontStyle style)
		{
			ArrayList runs = new ArrayList();
			runs.Add(new Run(text, color, style));
			return runs;
		}

		/// <summary>
		/// Splits a formatted string into runs of one colour and style. An unknown or cut-off tag
		/// is kept as text.
		/// </summary>
		private static ArrayList Parse(string text, Color color, FontStyle style, bool ignoreColor)
		{
			ArrayList runs = new ArrayList();
			Stack colors = new Stack();
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c != '#' || i + 1 >= text.Length)
				{
					sb.Append(c);
					continue;
				}
				char tag = text[i + 1];
				if (tag == '#')
				{
					sb.Append('#');
					i++;
					continue;
				}
				Color newColor = color;
				FontStyle newStyle = style;
				int length = 0;
				if (tag == 'C' && i + 2 < text.Length && text[i + 2] == '-')
				{
					if (colors.Count > 0)
						newColor = (Color)colors.Pop();
					length = 3;
				}
				else if (tag == 'C' && i + 8 <= text.Length)
				{
					int rgb;
					if (Int32.TryParse(text.Substring(i + 2, 6), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
					{
						colors.Push(color);
						newColor = ignoreColor ? color : Color.FromArgb(unchecked((int)0xFF000000) + rgb);
						length = 8;
					}
				}
				else if ((tag == 'B' || tag == 'I' || tag == 'U' || tag == 'S') && i + 2 < text.Length && (text[i + 2] == '+' || text[i + 2] == '-'))
				{
					FontStyle flag = tag == 'B' ? FontStyle.Bold : tag == 'I' ? FontStyle.Italic : tag == 'U' ? FontStyle.Underline : FontStyle.Strikeout;
					newStyle = text[i + 2] == '+' ? style | flag : style & ~flag;
					length = 3;
				}
				if (length == 0)
				{
					sb.Append(c);
					continue;
				}
				if (sb.Length > 0)
				{
					runs.Add(new Run(sb.ToString(), color, style));
					sb.Length = 0;
				}
				color = newColor;
				style = newStyle;
				i += length - 1;
			}
			if (sb.Length > 0)
				runs.Add(new Run(sb.ToString(), color, style));
			return runs;
		}

		/// <summary>
		/// Words keep their trailing blanks, so measuring them piece by piece gives the full width.
		/// </summary>
		private static ArrayList SplitWords(string text)
		{
			ArrayList words = new ArrayList();
			int start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == ' ' && (i + 1 == text.Length || text[i + 1] != ' '))
				{
					words.Add(text.Substring(start, i - start + 1));
					start = i + 1;
				}
			}
			if (start < text.Length)
				words.Add(text.Substring(start));
			return words;
		}

		private static StringFormat CreateStringFormat(CharacterFormat cf, ParagraphFormat pf, bool includeTrailingSpaces)
		{
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
			sf.HotkeyPrefix = cf.HotkeyPrefix;
			if (includeTrailingSpaces)
				sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			if (pf != null && !pf.MultiLine)
				sf.FormatFlags |= StringFormatFlags.NoWrap;
			return sf;
		}
		#endregion
	}
}
