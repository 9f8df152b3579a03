using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Text;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// Draws and measures text with a CharacterFormat and a ParagraphFormat. Text whose format is
	/// marked Formatted carries inline markup: "##" is a literal '#', "#C" and six hex digits
	/// sets the colour, "#C-" goes back to the previous colour, and "#B", "#I", "#U", "#S"
	/// followed by '+' or '-' switch bold, italic, underline and strikeout on or off.
	/// </summary>
	internal class StringDrawUtils
	{
		private static StringDrawUtils s_instance;
		private Bitmap m_dummyBitmap;
		private Graphics m_dummyGraphics;

		private StringDrawUtils()
		{
			m_dummyBitmap = new Bitmap(1, 1);
			m_dummyGraphics = Graphics.FromImage(m_dummyBitmap);
		}

		public static StringDrawUtils Instance
		{
			get
			{
				if (s_instance == null)
					s_instance = new StringDrawUtils();
				return s_instance;
			}
		}

		public static StringDrawUtils GetInstance()
		{
			return Instance;
		}

		/// <summary>
		/// A graphics object for measuring when no control is painting.
		/// </summary>
		public Graphics DummyGraphics
		{
			get { return m_dummyGraphics; }
		}

		#region Formatted text

		/// <summary>
		/// One piece of formatted text drawn in a single style.
		/// </summary>
		private class Run
		{
			public string Text;
			public FontStyle Style;
			public Color Color;
			public bool LineBreak;

			public Run(string text, FontStyle style, Color color)
			{
				Text = text;
				Style = style;
				Color = color;
			}
		}

		/// <summary>
		/// True when the text holds any of the markup tags.
		/// </summary>
		public bool IsFormattedText(string text)
		{
			if (text == null)
				return false;
			for (int i = 0; i < text.Length - 1; i++)
			{
				if (text[i] != '#')
					continue;
				char c = text[i + 1];
				if (c == '#' || c == 'C' || ((c == 'B' || c == 'I' || c == 'U' || c == 'S') && i + 2 < text.Length && (text[i + 2] == '+' || text[i + 2] == '-')))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Splits marked-up text into runs, starting from the style and colour of cf; a line break
		/// ends a run and is kept as an empty run marked LineBreak.
		/// </summary>
		private ArrayList Parse(string text, CharacterFormat cf)
		{
			ArrayList runs = new ArrayList();
			Stack colors = new Stack();
			FontStyle style = cf.Font.Style;
			Color color = cf.Color.IsEmpty ? Color.Black : cf.Color;
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				if (c == '\r')
				{
					i++;
					continue;
				}
				if (c == '\n')
				{
					runs.Add(new Run(sb.ToString(), style, color));
					sb.Length = 0;
					Run br = new Run("", style, color);
					br.LineBreak = true;
					runs.Add(br);
					i++;
					continue;
				}
				if (c != '#' || i + 1 >= text.Length)
				{
					sb.Append(c);
					i++;
					continue;
				}
				char tag = text[i + 1];
				if (tag == '#')
				{
					sb.Append('#');
					i += 2;
					continue;
				}
				FontStyle newStyle = style;
				Color newColor = color;
				int used = 0;
				if (tag == 'C')
				{
					if (i + 2 < text.Length && text[i + 2] == '-')
					{
						if (colors.Count > 0)
							newColor = (Color)colors.Pop();
						used = 3;
					}
					else
					{
						int rgb;
						if (i + 8 <= text.Length && int.TryParse(text.Substring(i + 2, 6), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
						{
							colors.Push(color);
							newColor = Color.FromArgb(255, Color.FromArgb(rgb));
							used = 8;
						}
					}
				}
				else if ((tag == 'B' || tag == 'I' || tag == 'U' || tag == 'S') && i + 2 < text.Length && (text[i + 2] == '+' || text[i + 2] == '-'))
				{
					FontStyle bit = tag == 'B' ? FontStyle.Bold : tag == 'I' ? FontStyle.Italic : tag == 'U' ? FontStyle.Underline : FontStyle.Strikeout;
					newStyle = text[i + 2] == '+' ? (style | bit) : (style & ~bit);
					used = 3;
				}
				if (used == 0)
				{
					sb.Append(c);
					i++;
					continue;
				}
				if (sb.Length > 0)
				{
					runs.Add(new Run(sb.ToString(), style, color));
					sb.Length = 0;
				}
				style = newStyle;
				color = newColor;
				i += used;
			}
			if (sb.Length > 0)
				runs.Add(new Run(sb.ToString(), style, color));
			return runs;
		}

		/// <summary>
		/// Lays out formatted runs into lines within maxWidth (no wrapping when wrap is false);
		/// each line is an ArrayList of {Run, RectangleF} pairs placed from x 0, y 0.
		/// </summary>
		private ArrayList LayoutRuns(Graphics g, ArrayList runs, Font baseFont, float maxWidth, bool wrap, out SizeF size)
		{
			ArrayList lines = new ArrayList();
			ArrayList line = new ArrayList();
			float x = 0, y = 0, lineHeight = baseFont.GetHeight(g), width = 0;
			foreach (Run run in runs)
			{
				if (run.LineBreak)
				{
					lines.Add(line);
					line = new ArrayList();
					width = Math.Max(width, x);
					x = 0;
					y += lineHeight;
					lineHeight = baseFont.GetHeight(g);
					continue;
				}
				using (Font f = new Font(baseFont, run.Style))
				{
					string[] words = wrap ? SplitWords(run.Text) : new string[] { run.Text };
					foreach (string word in words)
					{
						SizeF sz = g.MeasureString(word, f, PointF.Empty, TypographicFormat);
						if (wrap && x > 0 && x + sz.Width > maxWidth && word.Trim().Length > 0)
						{
							lines.Add(line);
							line = new ArrayList();
							width = Math.Max(width, x);
							x = 0;
							y += lineHeight;
							lineHeight = baseFont.GetHeight(g);
						}
						Run piece = new Run(word, run.Style, run.Color);
						line.Add(new object[] { piece, new RectangleF(x, y, sz.Width, sz.Height) });
						x += sz.Width;
						lineHeight = Math.Max(lineHeight, sz.Height);
					}
				}
			}
			lines.Add(line);
			width = Math.Max(width, x);
			size = new SizeF(width, y + lineHeight);
			return lines;
		}

		private static string[] SplitWords(string text)
		{
			ArrayList words = new ArrayList();
			int start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == ' ')
				{
					words.Add(text.Substring(start, i - start + 1));
					start = i + 1;
				}
			}
			if (start < text.Length)
				words.Add(text.Substring(start));
			return (string[])words.ToArray(typeof(string));
		}

		private void DrawFormattedString(Graphics g, string text, RectangleF rect, CharacterFormat cf, ParagraphFormat pf)
		{
			ArrayList runs = Parse(text, cf);
			if (cf.IgnoreColorFormatting)
				foreach (Run r in runs)
					r.Color = cf.Color;
			SizeF size;
			ArrayList lines = LayoutRuns(g, runs, cf.Font, rect.Width, pf.MultiLine, out size);
			float top = rect.Top;
			if (pf.VerticalAlignment == ParagraphVerticalAlignment.Center)
				top += (rect.Height - size.Height) / 2;
			else if (pf.VerticalAlignment == ParagraphVerticalAlignment.Bottom)
				top += rect.Height - size.Height;

			Region oldClip = g.Clip;
			g.SetClip(rect, CombineMode.Intersect);
			foreach (ArrayList line in lines)
			{
				float lineWidth = 0;
				foreach (object[] piece in line)
					lineWidth = Math.Max(lineWidth, ((RectangleF)piece[1]).Right);
				float left = rect.Left;
				if (pf.Alignment == ParagraphAlignment.Center)
					left += (rect.Width - lineWidth) / 2;
				else if (pf.Alignment == ParagraphAlignment.Right)
					left += rect.Width - lineWidth;
				foreach (object[] piece in line)
				{
					Run r = (Run)piece[0];
					RectangleF pr = (RectangleF)piece[1];
					if (!pf.ShowIncompleteLines && top + pr.Bottom > rect.Bottom + 0.5f)
						continue;
					using (Font f = new Font(cf.Font, r.Style))
					using (Brush b = new SolidBrush(r.Color))
						g.DrawString(r.Text, f, b, left + pr.Left, top + pr.Top, TypographicFormat);
				}
			}
			g.Clip = oldClip;
		}

		#endregion

		#region Plain text

		private static StringFormat TypographicFormat
		{
			get
			{
				StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
				sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				return sf;
			}
		}

		/// <summary>
		/// The string format matching the paragraph and character settings.
		/// </summary>
		private StringFormat GetStringFormat(CharacterFormat cf, ParagraphFormat pf)
		{
			StringFormat sf = new StringFormat();
			switch (pf.Alignment)
			{
				case ParagraphAlignment.Center:
					sf.Alignment = StringAlignment.Center;
					break;
				case ParagraphAlignment.Right:
					sf.Alignment = StringAlignment.Far;
					break;
				default:
					sf.Alignment = StringAlignment.Near;
					break;
			}
			switch (pf.VerticalAlignment)
			{
				case ParagraphVerticalAlignment.Center:
					sf.LineAlignment = StringAlignment.Center;
					break;
				case ParagraphVerticalAlignment.Bottom:
					sf.LineAlignment = StringAlignment.Far;
					break;
				default:
					sf.LineAlignment = StringAlignment.Near;
					break;
			}
			if (!pf.MultiLine)
				sf.FormatFlags |= StringFormatFlags.NoWrap;
			if (!pf.ShowIncompleteLines)
				sf.FormatFlags |= StringFormatFlags.LineLimit;
			sf.Trimming = pf.Trimming;
			sf.HotkeyPrefix = cf.HotkeyPrefix;
			return sf;
		}

		/// <summary>
		/// Draws the text inside rect: the paragraph background first, then the text aligned,
		/// wrapped and trimmed as the formats say, turned by the character format's angle.
		/// </summary>
		public void DrawStringInRectangle(Graphics g, string text, Rectangle rect, CharacterFormat cf, ParagraphFormat pf)
		{
			if (pf.BackgroundBrush != null)
				g.FillRectangle(pf.BackgroundBrush, rect);
			if (text == null || text.Length == 0 || rect.Width <= 0 || rect.Height <= 0)
				return;

			GraphicsState state = g.Save();
			try
			{
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				RectangleF layout = rect;
				if (cf.Angle != 0)
				{
					// The text is laid out in a box turned with it around the centre of rect.
					g.TranslateTransform(rect.Left + rect.Width / 2f, rect.Top + rect.Height / 2f);
					g.RotateTransform(cf.Angle);
					bool swap = ((int)Math.Round(cf.Angle / 90f)) % 2 != 0;
					float w = swap ? rect.Height : rect.Width;
					float h = swap ? rect.Width : rect.Height;
					layout = new RectangleF(-w / 2f, -h / 2f, w, h);
				}
				if (cf.Formatted)
				{
					DrawFormattedString(g, text, layout, cf, pf);
				}
				else
				{
					using (StringFormat sf = GetStringFormat(cf, pf))
						g.DrawString(text, cf.Font, cf.Brush, layout, sf);
				}
			}
			finally
			{
				g.Restore(state);
			}
		}

		/// <summary>
		/// Draws the text laid out in a box of the given size into a new transparent image; with an
		/// angle of 90 or 270 degrees the image is the box turned on its side.
		/// </summary>
		public Image DrawStringInRectangle(string text, SizeF size, CharacterFormat cf, ParagraphFormat pf)
		{
			bool swap = ((int)Math.Round(cf.Angle / 90f)) % 2 != 0;
			int w = Math.Max(1, (int)Math.Ceiling(swap ? size.Height : size.Width));
			int h = Math.Max(1, (int)Math.Ceiling(swap ? size.Width : size.Height));
			Bitmap img = new Bitmap(w, h);
			using (Graphics g = Graphics.FromImage(img))
				DrawStringInRectangle(g, text, new Rectangle(0, 0, w, h), cf, pf);
			return img;
		}

		/// <summary>
		/// Draws the text in one line into a new image as large as the text.
		/// </summary>
		public Image DrawString(string text, CharacterFormat cf)
		{
			SizeF size = MeasureStringExactly(m_dummyGraphics, text, cf, ParagraphFormat.CenterLeft, true);
			Bitmap img = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height)));
			using (Graphics g = Graphics.FromImage(img))
			{
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				g.DrawString(text, cf.Font, cf.Brush, 0, 0, TypographicFormat);
			}
			return img;
		}

		/// <summary>
		/// The size the text takes, measured without the padding GDI+ adds around text; trailing
		/// spaces count when includeTrailingSpaces is set.
		/// </summary>
		public SizeF MeasureStringExactly(Graphics g, string text, CharacterFormat cf, ParagraphFormat pf, bool includeTrailingSpaces)
		{
			if (text == null)
				text = "";
			if (cf.Formatted)
			{
				SizeF size;
				LayoutRuns(g, Parse(text, cf), cf.Font, float.MaxValue, false, out size);
				return size;
			}
			StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
			if (includeTrailingSpaces)
				sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			if (!pf.MultiLine)
				sf.FormatFlags |= StringFormatFlags.NoWrap;
			sf.HotkeyPrefix = cf.HotkeyPrefix;
			SizeF ret = g.MeasureString(text, cf.Font, PointF.Empty, sf);
			if (ret.Height == 0)
				ret.Height = cf.Font.GetHeight(g);
			return ret;
		}

		/// <summary>
		/// The space GDI+ leaves on each side of a text it measures with its default format.
		/// </summary>
		public float GetMeasureStringHorizontalGap(Graphics g, Font font)
		{
			float plain = g.MeasureString("l", font).Width;
			float exact = g.MeasureString("l", font, PointF.Empty, StringFormat.GenericTypographic).Width;
			return Math.Max(0, (plain - exact) / 2);
		}

		/// <summary>
		/// The space GDI+ leaves above and below a text it measures with its default format.
		/// </summary>
		public float GetMeasureStringVerticalGap(Graphics g, Font font)
		{
			float plain = g.MeasureString("l", font).Height;
			float exact = g.MeasureString("l", font, PointF.Empty, StringFormat.GenericTypographic).Height;
			return Math.Max(0, (plain - exact) / 2);
		}

		#endregion
	}
}
