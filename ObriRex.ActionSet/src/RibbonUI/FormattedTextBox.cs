/*
 * Implements an editable text box that keeps its content in an EntireText tree, lays it out in
 * lines with FTBTextRenderer, measures with FTBMeasuringVisitor and paints with FTBDrawingVisitor.
 * Keyboard and mouse input drive an FTBCaret, which moves, selects and edits; each edit ends in
 * OnTextEditted, which repaints, repositions the caret and raises TextChanged. Pixels and text
 * positions convert both ways through GetPositionCoords and GetPositionFromCoords, both shifted by
 * the border and the scroll offset. Changing the font, colour, size, wrapping or border rebuilds
 * the renderer, and each read of the layout is bracketed by TextObject.Lock and Unlock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Helpers;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A text box over the formatted-text engine: the text is held as paragraphs of words whose
	/// characters may carry colour and style marks (see StringDrawUtils for the markup), laid out
	/// in lines, and edited through a caret with a selection.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class FormattedTextBox : Control
	{
		/// <summary>
		/// Keeps format marks and backs TextFormatted; m_Txtconv drops them and backs Text and
		/// searching.
		/// </summary>
		internal FTBToStringConversionVisitor m_Fmtconv;
		internal FTBToStringConversionVisitor m_Txtconv;
		internal FTBMeasuringVisitor m_Msr;
		internal FTBTextRenderer m_TextRenderer;
		/// <summary>
		/// Replaced whole when Text or TextFormatted is set, after which ResetTextObject makes a
		/// caret and renderer for the new tree.
		/// </summary>
		private EntireText m_EntireText;
		private StringDrawUtils m_Sdu;
		private FTBCaret m_Caret;
		private FTBDrawingCache m_DrawingCache;
		private bool m_WordWrap = true;
		private bool m_ReadOnly;
		/// <summary>
		/// Never positive on either axis, since ScrollToCaret clamps it with Math.Min(0, ...); the
		/// text moves up and left.
		/// </summary>
		private Point m_ScrollOffset;
		/// <summary>
		/// Set by a double click so that the following drag and release keep the word selection
		/// instead of moving the caret.
		/// </summary>
		private bool m_DoubleClicked;
		private Border3DStyle m_BorderStyle = Border3DStyle.Sunken;

		/// <summary>
		/// Occurs when the caret or the selection has moved.
		/// </summary>
		[Category("Behavior")]
		public event EventHandler SelectionChanged;

		public FormattedTextBox()
		{
			// UserPaint and AllPaintingInWmPaint leave all drawing to OnPaint; ResizeRedraw
			// repaints on each size change.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw |
				ControlStyles.Selectable | ControlStyles.StandardClick, true);
			m_Sdu = StringDrawUtils.Instance;
			m_Fmtconv = new FTBToStringConversionVisitor(true);
			m_Txtconv = new FTBToStringConversionVisitor(false);
			m_EntireText = new EntireText(this);
			m_Caret = new FTBCaret(this);
			BackColor = SystemColors.Window;
			Cursor = Cursors.IBeam;
			// Builds the measuring, caching and rendering helpers from the current Font and
			// ForeColor.
			CreateFormatObjects();
		}

		#region Layout

		/// <summary>
		/// Rebuilds the measuring and drawing helpers after the font or the colour changed.
		/// </summary>
		private void CreateFormatObjects()
		{
			// Each rebuild takes a fresh InitialCharacterFormat, so the current Font and ForeColor
			// are baked in.
			m_DrawingCache = new FTBDrawingCache(InitialCharacterFormat);
			m_Msr = new FTBMeasuringVisitor(m_Sdu.DummyGraphics, InitialCharacterFormat, m_Fmtconv);
			CreateRenderer();
		}

		private void CreateRenderer()
		{
			// Wraps at InnerSize.Width, so the renderer must be rebuilt whenever the size, border
			// or wrapping changes.
			m_TextRenderer = new FTBTextRenderer(InnerSize.Width, WordWrap, m_Msr, m_EntireText);
		}

		private Size TopLeftBorderSize
		{
			// Adjust draws no 3D border and keeps one pixel per side; every other style takes two.
			get { return m_BorderStyle == Border3DStyle.Adjust ? new Size(1, 1) : new Size(2, 2); }
		}

		private Point TextOffset
		{
			// With a Sunken border and a scroll offset of (0, -30), text starts at (2, -28).
			get { return new Point(TopLeftBorderSize.Width + m_ScrollOffset.X, TopLeftBorderSize.Height + m_ScrollOffset.Y); }
		}

		internal Size InnerSize
		{
			get
			{
				Size sz = Size - new Size(TopLeftBorderSize.Width * 2, TopLeftBorderSize.Height * 2);
				// Also reserves twice the font's measuring gap, rounded; for example Width 100, a
				// Sunken border and a gap of 2.6 give 100 - 4 - 5 = 91.
				sz.Width -= (int)(0.5 + 2 * m_Sdu.GetMeasureStringVerticalGap(m_Sdu.DummyGraphics, Font));
				// If either dimension would go negative, both become zero.
				if (sz.Width < 0 || sz.Height < 0)
					sz = Size.Empty;
				return sz;
			}
		}

		/// <summary>
		/// Y is the line index times the first line's height, so every line is taken to be that
		/// tall; X is the width of the line's text from its start up to pos.
		/// </summary>
		internal Point GetPositionCoords(Position pos)
		{
			TextObject.Lock();
			PointF res = (PointF)TextOffset;
			res.X += m_Sdu.GetMeasureStringVerticalGap(m_Sdu.DummyGraphics, InitialCharacterFormat.Font) + 1;
			LineCollection lines = m_TextRenderer.Render();
			float lh = m_Msr.Measure(lines[0]).Height;
			// A position in no line (index -1) is placed on the first line.
			int line = Math.Max(0, lines.GetContainingLineIndex(pos));
			res.Y += lh * line;
			res.X += m_Msr.Measure(new Line(lines[line].Begin, pos)).Width;
			TextObject.Unlock();
			return Point.Round(res);
		}

		internal Position GetPositionFromCoords(Point pnt)
		{
			TextObject.Lock();
			// Removes the offsets GetPositionCoords adds, leaving pnt relative to the start of the
			// first line.
			pnt.X -= TextOffset.X + (int)m_Sdu.GetMeasureStringVerticalGap(m_Sdu.DummyGraphics, InitialCharacterFormat.Font) + 1;
			pnt.Y -= TextOffset.Y;
			LineCollection lines = m_TextRenderer.Render();
			int lineno = 0;
			float lh = m_Msr.Measure(lines[lineno]).Height;
			// Whole lines are stepped over; a point below the text falls on the last line.
			for (; lineno + 1 < lines.Count && pnt.Y >= lh; lineno++)
				pnt.Y -= (int)lh;
			Position pos = lines[lineno].Begin;
			// The loop steps right while the point is past half the current character; with
			// 8-pixel characters, X = 13 passes the first (13 > 4, leaving 5) and the second (5 >
			// 4, leaving -3), landing before the third.
			float w = m_Msr.Measure(pos.Where).Width;
			// A point past the middle of a character lands after it.
			while (pos < lines[lineno].End && pnt.X > w / 2)
			{
				pnt.X -= (int)w;
				pos++;
				w = m_Msr.Measure(pos.Where).Width;
			}
			TextObject.Unlock();
			return pos;
		}

		/// <summary>
		/// Scrolls the text just far enough to show the caret.
		/// </summary>
		public void ScrollToCaret()
		{
			// A zero-width box has no view to scroll into.
			if (Width == 0)
				return;
			// Caret position relative to the top-left of the inner area.
			Point caretLoc = GetPositionCoords(m_Caret.Position) - TopLeftBorderSize;
			Size offset = Size.Empty;
			if (caretLoc.X < 0)
				offset.Width -= caretLoc.X;
			if (caretLoc.Y < 0)
				offset.Height -= caretLoc.Y;
			if (caretLoc.X > InnerSize.Width)
				offset.Width -= caretLoc.X - InnerSize.Width;
			// The bottom test adds the caret's height and one pixel, so the whole caret line must
			// fit.
			if (caretLoc.Y + m_Caret.CaretHeight + 1 > InnerSize.Height)
				offset.Height -= caretLoc.Y + m_Caret.CaretHeight + 1 - InnerSize.Height;
			if (!offset.IsEmpty)
			{
				m_ScrollOffset += offset;
				// Clamped so the text is never pushed right of or below its home position; for
				// example an offset X of -50 with the caret 10 pixels left of view becomes -40.
				m_ScrollOffset = new Point(Math.Min(0, m_ScrollOffset.X), Math.Min(0, m_ScrollOffset.Y));
				Invalidate();
				// The caret moves with the text, so its spot is recomputed after scrolling.
				m_Caret.RefreshCaretPos();
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Common tail of every edit.
		/// </summary>
		protected virtual void OnTextEditted()
		{
			Invalidate();
			m_Caret.RefreshCaretPos();
			OnTextChanged(EventArgs.Empty);
		}

		internal void OnSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// A new width changes where lines wrap.
			CreateRenderer();
			Invalidate();
			m_Caret.RefreshCaretPos();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			CreateFormatObjects();
			// Reloading the markup rebuilds every character against the new font's style, and
			// through ResetTextObject also resets the caret and scroll.
			TextFormatted = TextFormatted;
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			// ForeColor lives in InitialCharacterFormat's brush, so the helpers are rebuilt.
			CreateFormatObjects();
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// The caret is shown only while the box has focus.
			m_Caret.Shown = true;
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			m_Caret.Shown = false;
			Invalidate();
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			// When RuntimeEngine.EvalEnd is set, only the base painting runs, without text or
			// border.
			if (RuntimeEngine.EvalEnd)
				return;
			Graphics g = pe.Graphics;
			TextObject.Lock();
			LineCollection lines = m_TextRenderer.Render();
			// The clip is saved, narrowed to the inner area plus two pixels on the right, and
			// restored before the border is drawn outside it.
			Region oldClip = g.Clip.Clone();
			g.IntersectClip(new Rectangle(new Point(TopLeftBorderSize), InnerSize + new Size(2, 0)));

			Interval all = new Interval(TextObject.Begin, TextObject.End);
			// Selection is painted first so the text draws over it, and only while focused.
			if (Focused && !m_Caret.Selection.IsEmpty)
				DrawSelection(g, lines);
			FTBDrawingVisitor dv = new FTBDrawingVisitor(m_Msr, m_Fmtconv, InitialCharacterFormat, m_Caret, m_DrawingCache, all, false);
			dv.Draw(lines, TextOffset, g);

			// Mono has no system caret; the caret line is painted here instead.
			if (Win32.IsMono && m_Caret.Shown && Focused)
			{
				Point p = GetPositionCoords(m_Caret.Position);
				using (Pen pen = new Pen(ForeColor))
					g.DrawLine(pen, p.X, p.Y, p.X, p.Y + m_Caret.CaretHeight);
			}
			g.Clip = oldClip;
			TextObject.Unlock();

			// Drawn after the clip is restored because the border lies outside the inner area.
			if (m_BorderStyle != Border3DStyle.Adjust)
				ControlPaint.DrawBorder3D(g, ClientRectangle, m_BorderStyle);
		}

		/// <summary>
		/// Fills the selected stretch of each line with the highlight colour.
		/// </summary>
		private void DrawSelection(Graphics g, LineCollection lines)
		{
			// Each line from the one holding the selection's start to the one holding its end gets
			// a rectangle starting at its selected part's start with that part's measured size.
			Interval itv = m_Caret.Selection;
			int begline = lines.GetContainingLineIndex(itv.Begin);
			int endline = lines.GetContainingLineIndex(itv.End);
			if (begline < 0 || endline < 0)
				return;
			for (int i = begline; i <= endline; i++)
			{
				Line line = new Line(lines[i].Intersect(itv));
				RectangleF rect = new RectangleF((PointF)GetPositionCoords(line.Begin), m_Msr.Measure(line));
				g.FillRectangle(SystemBrushes.Highlight, rect);
			}
		}

		#endregion

		#region Keyboard and mouse

		/// <summary>
		/// Claims navigation and deletion keys so the form does not use them for focus moves;
		/// modifiers are masked off before the test.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
				case Keys.PageDown:
				case Keys.PageUp:
				case Keys.Home:
				case Keys.End:
				case Keys.Back:
				case Keys.Delete:
					return true;
				default:
					return base.IsInputKey(keyData);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			bool isCtrl = (e.Modifiers & Keys.Control) != Keys.None;
			bool shift = (e.Modifiers & Keys.Shift) != Keys.None;
			bool edited = false;
			switch (e.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
				case Keys.Home:
				case Keys.End:
				case Keys.PageUp:
				case Keys.PageDown:
					// With Shift the move is wrapped in StartSelecting and StopSelecting so it
					// extends the selection.
					if (shift)
						m_Caret.StartSelecting();
					switch (e.KeyCode)
					{
						case Keys.Left:
							if (isCtrl) m_Caret.MoveWordLeft(); else m_Caret.MoveLeft();
							break;
						case Keys.Right:
							if (isCtrl) m_Caret.MoveWordRight(); else m_Caret.MoveRight();
							break;
						case Keys.Up:
							m_Caret.MoveUp();
							break;
						case Keys.Down:
							m_Caret.MoveDown();
							break;
						case Keys.Home:
							if (isCtrl) m_Caret.MoveToBegin(); else m_Caret.MoveToLineBegin();
							break;
						case Keys.End:
							if (isCtrl) m_Caret.MoveToEnd(); else m_Caret.MoveToLineEnd();
							break;
						case Keys.PageUp:
							m_Caret.MovePageUp();
							break;
						case Keys.PageDown:
							m_Caret.MovePageDown();
							break;
					}
					if (shift)
						m_Caret.StopSelecting();
					e.Handled = true;
					break;
				case Keys.Delete:
					if (!m_ReadOnly)
						edited = m_Caret.Selection.IsEmpty ? m_Caret.DeleteCharacter() : m_Caret.DeleteSelection();
					e.Handled = true;
					break;
				case Keys.Back:
					if (!m_ReadOnly)
						edited = m_Caret.Selection.IsEmpty ? m_Caret.MoveLeft() && m_Caret.DeleteCharacter() : m_Caret.DeleteSelection();
					e.Handled = true;
					break;
				case Keys.A:
					if (isCtrl)
					{
						m_Caret.SelectAll();
						e.Handled = true;
					}
					break;
				case Keys.C:
					if (isCtrl)
					{
						m_Caret.CopySelectionToClipboard();
						e.Handled = true;
					}
					break;
				case Keys.X:
					if (isCtrl && !m_ReadOnly)
					{
						m_Caret.CutSelectionToClipboard();
						// Cut counts as an edit even with an empty selection.
						edited = true;
						e.Handled = true;
					}
					break;
				case Keys.V:
					if (isCtrl && !m_ReadOnly)
					{
						edited = m_Caret.PasteFromClipboard();
						e.Handled = true;
					}
					break;
			}
			if (edited)
				OnTextEditted();
			// Runs for every key, handled or not.
			m_Caret.RefreshCaretPos();
			Invalidate();
			base.OnKeyDown(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter is taken here and reported as processed, so it never reaches the form's own
			// key handling; when read-only or unfocused it passes on.
			if (keyData == Keys.Enter && !m_ReadOnly && Focused)
			{
				if (m_Caret.AddNewLine())
					OnTextEditted();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Characters below space, such as backspace and Enter, are left to OnKeyDown and
			// ProcessCmdKey.
			if (e.KeyChar >= ' ' && !m_ReadOnly)
			{
				if (m_Caret.AddCharacter(e.KeyChar))
					OnTextEditted();
			}
			m_Caret.RefreshCaretPos();
			Invalidate();
			base.OnKeyPress(e);
		}

		/// <summary>
		/// Whether a mouse press gives the box the focus and places the caret.
		/// </summary>
		protected virtual bool CanGetMouseFocus
		{
			get { return Enabled; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (CanGetMouseFocus)
			{
				Focus();
				// Other buttons only focus the box.
				if (e.Button == MouseButtons.Left)
				{
					Position caretpos = GetPositionFromCoords(e.Location);
					// Only a double click on a character selects its word; on a paragraph end it
					// places the caret like a single click.
					if (e.Clicks == 2 && caretpos.Where is Character)
					{
						// A double click selects the word.
						m_DoubleClicked = true;
						Word wrd = (Word)caretpos.Where.Parent;
						// The selection is anchored at the word's start and the caret ends at its
						// end.
						m_Caret.Position = wrd.Begin;
						m_Caret.StartSelecting();
						m_Caret.Position = wrd.End;
					}
					else
					{
						m_Caret.Position = caretpos;
						// Anchors a selection at the click so a drag extends it.
						m_Caret.StartSelecting();
					}
				}
				m_Caret.RefreshCaretPos();
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// A drag moves the caret and so the selection, except after a double click.
			if (e.Button == MouseButtons.Left && Focused && !m_DoubleClicked)
				m_Caret.Position = GetPositionFromCoords(e.Location);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && Focused)
			{
				// The release that ends a double click keeps the word selection.
				if (m_DoubleClicked)
					m_DoubleClicked = false;
				else
					m_Caret.Position = GetPositionFromCoords(e.Location);
				m_Caret.StopSelecting();
			}
			base.OnMouseUp(e);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The text without its format marks; setting it replaces the whole text.
		/// </summary>
		public override string Text
		{
			// Rebuilt on each read by visiting the whole tree.
			get { return (string)m_Txtconv.Visit(m_EntireText); }
			set
			{
				if (value == null)
					value = "";
				// Setting the same plain text does nothing, so caret, scroll and formatting are
				// kept.
				if (Text.Equals(value))
					return;
				// Splits at line breaks into paragraphs; all formatting is lost.
				m_EntireText = new EntireText(this, value);
				ResetTextObject();
			}
		}

		/// <summary>
		/// The text with its format marks.
		/// </summary>
		[Category("Appearance")]
		public string TextFormatted
		{
			get { return (string)m_Fmtconv.Visit(m_EntireText); }
			set
			{
				// No equality check here: each set rebuilds the tree and resets caret and scroll.
				m_EntireText = new EntireText(this);
				TextObject.LoadFormattedString(value == null ? "" : value);
				ResetTextObject();
			}
		}

		/// <summary>
		/// Puts the caret at the start of a newly set text and lays it out.
		/// </summary>
		private void ResetTextObject()
		{
			// The old caret refers to the replaced tree, so a new one is made.
			m_Caret = new FTBCaret(this);
			m_ScrollOffset = Point.Empty;
			CreateRenderer();
			Invalidate();
			OnTextChanged(EventArgs.Empty);
		}

		[Category("Behavior"), DefaultValue(true)]
		public bool WordWrap
		{
			get { return m_WordWrap; }
			set
			{
				m_WordWrap = value;
				CreateRenderer();
				Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(false)]
		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			// Blocks only edits; moving, selecting and copying still work.
			set { m_ReadOnly = value; }
		}

		/// <summary>
		/// The look of the box's edge; Adjust draws none.
		/// </summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Sunken)]
		public Border3DStyle BorderStyle
		{
			get { return m_BorderStyle; }
			set
			{
				m_BorderStyle = value;
				// The border thickness changes InnerSize and so the wrap width.
				CreateRenderer();
				Invalidate();
			}
		}

		internal EntireText TextObject
		{
			get { return m_EntireText; }
		}

		public CharacterFormat InitialCharacterFormat
		{
			// Each read makes a new format and SolidBrush from the current Font and ForeColor.
			get { return new CharacterFormat(Font, new SolidBrush(ForeColor), 0, System.Drawing.Text.HotkeyPrefix.None, false); }
		}

		#endregion
	}
}
