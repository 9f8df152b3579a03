/*
 * Tracks the caret position and a selection anchor over the owning RichEditBox's text tree, turns
 * editing and navigation commands into tree edits or position changes, and mirrors the position on
 * the Win32 system caret. Every move after construction goes through the Position setter. The
 * setter skips FormatData elements, notifies the parent, scrolls, refreshes the system caret and,
 * unless a selection is being extended, pulls the anchor along. Editing methods delete a non-empty
 * selection first, change the tree, then call ScrollToCaret, Invalidate and RefreshCaretPos in
 * that order. Formatting commands work by inserting or updating FormatData markers at the
 * selection bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel; 

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper 
{
	/// <summary>
	/// Keeps track of the caret position and the selection, and shows the caret
	/// using the Windows defined caret.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class Caret
	{
		/// <summary>
		/// Current caret position; after the constructor only the Position setter writes it,
		/// keeping it off FormatData elements where one can be avoided.
		/// </summary>
		Position m_pos;
		RichEditBox m_parent;
		/// <summary>
		/// Whether the system caret was created for the parent window; the Position setter reads it
		/// to decide whether to move that caret.
		/// </summary>
		bool m_caretShown;

		/// <summary>
		/// Selection anchor; the Position setter moves it to the caret unless m_isSelecting is set,
		/// so a plain move collapses the selection.
		/// </summary>
		Position m_selectionStartpoint;
		/// <summary>
		/// True between StartSelecting and StopSelecting; while set, caret moves stretch the
		/// selection instead of collapsing it.
		/// </summary>
		bool m_isSelecting;
		/// <summary>
		/// Reentrancy guard for RefreshCaretPos.
		/// </summary>
		bool m_refreshingCaretPos;
		
		public Caret(RichEditBox parent)
		{
			m_parent = parent;
			// Caret and anchor both start at the beginning of the text, so the selection starts
			// empty.
			m_selectionStartpoint = m_pos = m_parent.TextObject.Begin;
			m_caretShown = false;
			m_isSelecting = false;
			m_refreshingCaretPos = false;
		}

		#region copy/paste commands
		public void CopySelectionToClipboard()
		{
			// The selection is converted by the parent's m_Fmtconv visitor; passing true to
			// SetDataObject keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject(Parent.m_Fmtconv.Visit(Selection), true);
		}

		public void CutSelectionToClipboard()
		{
			CopySelectionToClipboard();
			// Copying must come first, since DeleteSelection removes the content the copy reads.
			DeleteSelection();
		}
	
		public bool PasteFromClipboard()
		{
			IDataObject ido = Clipboard.GetDataObject();
			// Only string data is accepted; anything else returns false and leaves text and
			// selection untouched.
			if (!ido.GetDataPresent(typeof(string)))
				return false;

			if (!Selection.IsEmpty)
				DeleteSelection();
			
			String text = (String) ido.GetData(typeof(String));
			// Inserts at the caret; this method does not scroll, repaint or refresh the caret
			// itself.
			Parent.TextObject.InsertFormattedStringAtPosition(text, Position);
			return true;
		}
		#endregion

		#region Selection logic functions
		/// <summary>
		/// Both toggles always return true; they only change whether the Position setter moves the
		/// anchor.
		/// </summary>
		public bool StartSelecting()
		{
			m_isSelecting = true;
			return true;
		}

		public bool StopSelecting()
		{
			m_isSelecting = false;
			return true;
		}
		#endregion

		public void SelectAll()
		{
			// The anchor is set at Begin, also when the caret already sits there, and the second
			// move stretches the selection to End.
			Position = Parent.TextObject.Begin;
			m_selectionStartpoint = Position;
			StartSelecting();
			Position = Parent.TextObject.End;
			// Stopping leaves the anchor at Begin, so the next plain move collapses the selection
			// again.
			StopSelecting();
		}

		#region text insertion functions
		/// <summary>
		/// At a paragraph endpoint, ch is appended to the word just before the endpoint (the
		/// paragraph's second-to-last child), or a new word is made when the endpoint is the only
		/// child. Example: [Word "ab", endpoint] with the caret on the endpoint becomes [Word
		/// "abc", endpoint] after adding 'c'.
		/// </summary>
		public bool AddCharacter(char ch)
		{
			if (!Selection.IsEmpty)
				DeleteSelection();

			if (Position.Where is ParagraphEndpoint) 
			{
				Paragraph p = (Paragraph)Position.Where.Parent;
				if (p.Size > 1) 
				{
					Word wrd = (Word)p[p.Size-2];
					wrd.AddChildAtEnd(new Character(wrd, ch));
				}
				else 
				{
					p.AddChildAtEnd(new Word(p, ch));
				}
			} 
			else 
			{
				// Otherwise the caret is on an element inside a word; inserting at that element's
				// own index puts ch before it and pushes it right.
				Word wrd = (Word)Position.Where.Parent;
				int insdpos = Position.Where.SelfIndex;
				wrd.AddChild(new Character(wrd, ch), insdpos);
			}
			
			Parent.ScrollToCaret();
			Parent.Invalidate();
			RefreshCaretPos();
			
			return true;
		}

		public bool AddNewLine()
		{
			if (!Selection.IsEmpty)
				DeleteSelection();
			
			Paragraph p = Position.GetParagraph();
			p.Split(Position);
			
			Parent.ScrollToCaret();
			Parent.Invalidate();
			RefreshCaretPos();
			
			return true;
		}
		#endregion

		#region command caret movement functions
		/// <summary>
		/// Moves one inner-area height up from the caret's pixel point and hit-tests there; getting
		/// the same position back means the caret is on the top line, so false is returned.
		/// Example: caret at y=250 in a box 200 pixels high tests y=50.
		/// </summary>
		public bool MovePageUp()
		{
			Point pnt = Parent.GetPositionCoords(Position);
			Position gotoPos = Parent.GetPositionFromCoords(new Point(pnt.X, pnt.Y - Parent.InnerSize.Height));
			if (gotoPos == Position) // topmost position;
				return false;
			
			Position = gotoPos; 
			return true;
		}

		public bool MovePageDown()
		{
			Point pnt = Parent.GetPositionCoords(Position);
			Position gotoPos = Parent.GetPositionFromCoords(new Point(pnt.X, pnt.Y + Parent.InnerSize.Height));
			if (gotoPos == Position) // lowermost position;
				return false;

			Position = gotoPos;
			return true;
		}

		/// <summary>
		/// Returns false when already at the boundary so callers can tell nothing moved.
		/// </summary>
		public bool MoveToBegin()
		{
			if (Position == Parent.TextObject.Begin) 
				return false;

			Position = Parent.TextObject.Begin;
			return true;
		}

		public bool MoveToEnd()
		{
			if (Position == Parent.TextObject.End) 
				return false;

			Position = Parent.TextObject.End;
			return true;
		}

		public bool MoveToLineBegin()
		{
			// Uses the rendered lines, not the paragraph, because a visual line may begin in the
			// middle of a paragraph.
			LineCollection lines = Parent.m_TextRenderer.Render();
			Line line = lines.GetContainingLine(Position);
			if (Position == line.Begin) 
				return false;

			Position = line.Begin;
			return true;
		}

		/// <summary>
		/// A line ending at a paragraph endpoint puts the caret on that endpoint; otherwise
		/// line.End is exclusive, so the caret goes one step back to stay on this line.
		/// </summary>
		public bool MoveToLineEnd()
		{
			LineCollection lines = Parent.m_TextRenderer.Render();
			Line line = lines.GetContainingLine(Position);
			Position dest;
			
			if (line.End.Where is ParagraphEndpoint) 
				dest = line.End;
			else 
			{
				if (!line.End.HasPrev) // line consists of formatting data only;
					return false;
				dest = line.End.Prev();
			}

			if (Position == dest)
				return false;

			Position = dest;
			return true;
		}

		/// <summary>
		/// Steps one position right. If the caret was on an element and still is, it then jumps to
		/// the end of the next word, or to the end of the current word when that word is whitespace
		/// or is the last word before the endpoint. Any other case keeps the single step.
		/// </summary>
		public bool MoveWordRight()
		{
			bool wasOnCharacter = Position.Where is Element;

			bool res = MoveRight();
			if (!res) // end reached;
				return false;

			IPointable where = Position.Where;

			if (where is Element && wasOnCharacter) 
			{
				Word wrd = (Word)where.Parent;
				Paragraph para = wrd.Parent;
				if (wrd.SelfIndex < para.Size - 2 && !wrd.IsWhiteSpace) // the last is space (end of paragraph object)
					Position = ((Word)para[wrd.SelfIndex + 1]).End;
				else
					Position = wrd.End;
			}
			return true;
		}

		/// <summary>
		/// Steps one position left, then finds the index of the word holding the new position, or
		/// the element's own index when it is a direct paragraph child. Landing on the endpoint or
		/// in a whitespace word goes back one more word, clamped at 0, and the caret moves to that
		/// word's Begin. Example: with ["ab", " ", "cd", endpoint], landing inside " " moves to the
		/// Begin of "ab". A paragraph with a single child keeps the one-step move.
		/// </summary>
		public bool MoveWordLeft()
		{
			IPointable where = Position.Where;
			bool needsTool = true;
			
			bool res = MoveLeft();
			if (!res) // edge found;
				return false;

			where = Position.Where;

			if (needsTool == true) 
			{
				int here;
				Paragraph para;
				if (where.Parent is Paragraph) 
				{
					here = where.SelfIndex;
					para = (Paragraph) where.Parent;
				}
				else 
				{
					here = ((Word)where.Parent).SelfIndex;
					para = (Paragraph) ((Word)where.Parent).Parent;
				}

				if (para.Size > 1) // contains more words;
				{
					if (where is ParagraphEndpoint || (where.Parent is Word && ((Word)where.Parent).IsWhiteSpace))
						here = Math.Max(0, here - 1);

					Position = ((Word)para[here]).Begin;
				}
			}
			return true;
		}
		
		public bool MoveRight()
		{		
			if (!Position.HasNext) // edge!
				return false;
	
			Position = Position.Next();
			return true;
		}

		/// <summary>
		/// A Prev that yields an equal position counts as no movement and returns false.
		/// </summary>
		public bool MoveLeft()
		{
			if (!Position.HasPrev) // edge!
				return false;
				
			Position @from = Position;
			Position = Position.Prev();
			if (@from == Position) 
				return false;

			return true;
		}
		
		/// <summary>
		/// Shifts the caret's pixel point up by the measured height of the caret's current line and
		/// hit-tests it; returns false when that lands on the current position.
		/// </summary>
		public bool MoveUp()
		{
			Point pnt = Parent.GetPositionCoords(Position);
			LineCollection lines = Parent.m_TextRenderer.Render();
			Line line = lines.GetContainingLine(Position);
			float gap = Parent.m_Msr.Measure(line).Height;
			pnt.Y -= (int) gap;
			Position newpos = Parent.GetPositionFromCoords(pnt);
			bool ret = (newpos != Position);
			if (ret)
				Position = newpos;
			return ret;
		}

		public bool MoveDown()
		{
			Point pnt = Parent.GetPositionCoords(Position);
			LineCollection lines = Parent.m_TextRenderer.Render();
			Line line = lines.GetContainingLine(Position);
			float gap = Parent.m_Msr.Measure(line).Height;
			pnt.Y += (int) gap;
			Position newpos = Parent.GetPositionFromCoords(pnt);
			bool ret = (newpos != Position);
			if (ret)
				Position = newpos;
			return ret;
		}
		#endregion

		#region text removal functions
		/// <summary>
		/// Removes the element at the caret itself; elements whose CanBeDeleted is false leave the
		/// text unchanged and return false.
		/// </summary>
		public bool DeleteCharacter()
		{
			if (!Position.Where.CanBeDeleted())
				return false;

			Position.Where.DeleteSelf();
			Parent.ScrollToCaret();
			Parent.Invalidate();
			RefreshCaretPos();

			return true;
		}

		/// <summary>
		/// Returns true even for an empty selection; callers such as AddCharacter test IsEmpty
		/// first.
		/// </summary>
		public bool DeleteSelection()
		{
			Selection.DeleteContent();
			Parent.ScrollToCaret();
			Parent.Invalidate();
			RefreshCaretPos();
			
			return true;
		}
		#endregion

		#region Coloring stuff...
		/// <summary>
		/// Edits one FormatData in place; the public formatting methods supply it through small
		/// updater objects.
		/// </summary>
		private delegate void FormatDataUpdater(FormatData fd);

		/// <summary>
		/// With an empty selection, one new marker copied from the format in effect (or from the
		/// initial format) is updated and inserted at the caret, so typing continues in the new
		/// format. Otherwise every marker inside the selection is updated in place. An updated copy
		/// of the format in effect at Begin is inserted at Begin, and a copy of the format in
		/// effect at End is inserted at End, so text after the selection keeps its look.
		/// </summary>
		private void UpdateSelectionFormat(FormatDataUpdater updater)
		{
			EntireText et = Parent.TextObject;
			Interval sel = Selection;
			while (sel.End.Where is FormatData) sel.End ++;
			while (sel.Begin.Where is FormatData) sel.Begin ++;

			if (sel.IsEmpty) 
			{
				FormatData fd = sel.Begin.GetPreviousFormatData();
				FormatData needed_fd;
				if (fd == null)
					needed_fd = new FormatData(null, Parent.InitialCharacterFormat);
				else
					needed_fd = new FormatData(null, fd);
				updater(needed_fd);
				et.AddElementAtPosition(needed_fd, sel.Begin);
				return;
			}

			FormatData origFormat = sel.End.GetPreviousFormatData();			
			if (origFormat != null) 
			{
				// Copied before the loop below updates origFormat, so it holds the format that was
				// in effect after the selection.
				FormatData addf = new FormatData(null, origFormat);
				
				FormatData fd = origFormat;
				// Walks markers backward from the selection end, updating each one that lies after
				// Begin.
				while (fd != null && new Position(fd) > sel.Begin) 
				{
					updater(fd);
					fd = new Position(fd).GetPreviousFormatData();
				}

				FormatData bef = sel.Begin.GetPreviousFormatData();
				FormatData bf;
				if (bef == null)
					bf = new FormatData(null, Parent.InitialCharacterFormat);
				else
					bf = new FormatData(null, bef);
				updater(bf);
				et.AddElementAtPosition(bf, sel.Begin);
				
				et.AddElementAtPosition(addf, sel.End);
			}
			else 
			{
				// No marker precedes the end, so the initial format applies throughout: a plain
				// initial-format marker goes at End and an updated one at Begin.
				et.AddElementAtPosition(new FormatData(null, Parent.InitialCharacterFormat), sel.End);
				FormatData bf = new FormatData(null, Parent.InitialCharacterFormat);
				updater(bf);
				et.AddElementAtPosition(bf, sel.Begin);
			}
		}

		/// <summary>
		/// Holds the color so that its Update method can be passed as a FormatDataUpdater.
		/// </summary>
		private class FormatDataColorUpdater
		{
			Color m_color;
			public FormatDataColorUpdater(Color clr)
			{
				m_color = clr;
			}
			public void Update(FormatData fd)
			{
				fd.Color = m_color;
			}
		}

		public void SetSelectionColor(Color clr)
		{
			UpdateSelectionFormat(new FormatDataUpdater(new FormatDataColorUpdater(clr).Update));
			Parent.Invalidate();
		}


		/// <summary>
		/// Reads only the format in effect at the selection start; a selection spanning several
		/// colors reports the first.
		/// </summary>
		public Color GetSelectionColor()
		{
			FormatData fd = Selection.Begin.GetPreviousFormatData();
			if (fd == null)
				return Parent.InitialCharacterFormat.Color;
			else
				return fd.Color;
		}

		/// <summary>
		/// With one argument Update replaces the whole style; with the enable flag it only sets or
		/// clears the given bits. Example: Bold|Italic altered with Italic and false becomes Bold.
		/// </summary>
		private class FormatDataFontStyleUpdater
		{
			FontStyle m_fontStyle;
			bool m_alter;
			bool m_enable;
			public FormatDataFontStyleUpdater(FontStyle fs)
			{
				m_alter = false;
				m_fontStyle = fs;
			}
			public FormatDataFontStyleUpdater(FontStyle fs, bool enable)
			{
				m_alter = true;
				m_enable = enable;
				m_fontStyle = fs;
			}
			public void Update(FormatData fd)
			{
				if (m_alter) 
				{
					if (m_enable)
						fd.FontStyle |= m_fontStyle;
					else
						fd.FontStyle &= ~m_fontStyle;
				}
				else 
				{
					fd.FontStyle = m_fontStyle;
				}
			}
		}

		public void SetSelectionFontStyle(FontStyle fs)
		{
			UpdateSelectionFormat(new FormatDataUpdater(new FormatDataFontStyleUpdater(fs).Update));
			Parent.Invalidate();
			RefreshCaretPos();
		}

		public void AlterSelectionFontStyle(FontStyle fs, bool enable)
		{
			UpdateSelectionFormat(new FormatDataUpdater(new FormatDataFontStyleUpdater(fs, enable).Update));
			Parent.Invalidate();
			RefreshCaretPos();
		}

		public FontStyle GetSelectionFontStyle()
		{
			FormatData fd = Selection.Begin.GetPreviousFormatData();
			if (fd == null)
				return Parent.InitialCharacterFormat.Font.Style;
			else
				return fd.FontStyle;
		}
		#endregion

		#region Win(NT) Caret Stuff...
		[DllImport("user32.dll")]
		private static extern bool CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);

		[DllImport("user32.dll")]
		private static extern bool DestroyCaret();


		[DllImport("user32.dll")]
		private static extern bool HideCaret(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool SetCaretPos(int X, int Y);

		[DllImport("user32.dll")]
		private static extern bool ShowCaret(IntPtr hWnd);

		/// <summary>
		/// Creates a system caret for the parent window, with width 0 so Windows picks its default
		/// width and the font height as its height. It then places the caret at the caret's
		/// coordinates and shows it. Exceptions are swallowed.
		/// </summary>
		public void ShowCaret()
		{
			try 
			{
				CreateCaret(Parent.Handle, IntPtr.Zero, 0, (int)Parent.Font.GetHeight());
				Point pnt = Parent.GetPositionCoords(Position);
				SetCaretPos(pnt.X, pnt.Y);
				ShowCaret(Parent.Handle);
				m_caretShown = true;
			} 
			catch { }
		}

		/// <summary>
		/// Destroys the system caret, so it must be created again by ShowCaret.
		/// </summary>
		public void HideCaret()
		{
			try 
			{
				DestroyCaret();
				m_caretShown = false;
			}
			catch { }
		}

		/// <summary>
		/// Hides the system caret, moves it to the current coordinates and shows it again; the flag
		/// makes a nested call return at once.
		/// </summary>
		public void RefreshCaretPos()
		{
			try 
			{
				if (m_refreshingCaretPos) return;

				m_refreshingCaretPos = true;

				HideCaret(Parent.Handle);			
				Point pnt = Parent.GetPositionCoords(Position);
				SetCaretPos(pnt.X, pnt.Y);
				ShowCaret(Parent.Handle);

				m_refreshingCaretPos = false;
			} 
			catch { }
		}
		#endregion

		#region Properties
		public RichEditBox Parent 
		{
			get 
			{
				return m_parent;
			}
		}

		/// <summary>
		/// Orders anchor and caret so that Begin is never after End; equal positions give an empty
		/// interval.
		/// </summary>
		public Interval Selection 
		{
			get 
			{
				if (SelectionStartpoint > Position)
					return new Interval(Position, SelectionStartpoint);
				else
					return new Interval(SelectionStartpoint, Position);
			}
		}

		public Position SelectionStartpoint 
		{
			get 
			{
				return m_selectionStartpoint;
			}
		}

		public int CaretHeight 
		{
			get 
			{
				return (int)Parent.Font.GetHeight();
			}
		}

		public Position Position 
		{
			get 
			{
				return m_pos;
			}
			set 
			{
				// Assigning the current value does nothing at all, not even a SelectionChanged
				// notification.
				if (m_pos == value)
					return;
				
				// Taken before the move, so collapsing an existing selection still repaints it
				// away.
				bool wasSelecting = m_isSelecting || !Selection.IsEmpty;

				// The target is advanced past markers. If that lands back on the current position,
				// as when moving left onto markers, it steps back over them instead, keeping the
				// old position when only markers lie before.
				Position pos = value;
				while (pos.Where is FormatData) pos ++;

				if (pos != m_pos) {
					m_pos = pos;
				}
				else {
					pos --;
					while (pos.HasPrev && pos.Where is FormatData) pos --;

					if (!(pos.Where is FormatData)) {
						m_pos = pos;
					}
				}

				Parent.OnSelectionChanged();
				Parent.ScrollToCaret();
				if (Shown)
					RefreshCaretPos();

				if (!m_isSelecting) 
				{
					m_selectionStartpoint = Position;
				}

				if (wasSelecting) 
				{
					Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// The system caret is created or destroyed only when the value actually changes.
		/// </summary>
		public bool Shown 
		{
			get 
			{
				return m_caretShown;
			}
			set
			{
				if (value == m_caretShown) return;
				
				m_caretShown = value;

				if (m_caretShown)
					ShowCaret();
				else
					HideCaret();
			}
		}
		#endregion
	}
}
