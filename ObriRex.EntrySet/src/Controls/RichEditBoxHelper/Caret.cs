/*
 * Keeps an insertion point and a selection anchor inside a RichEditBox's text tree, and turns
 * editing, navigation, clipboard and formatting commands into changes to that tree. After
 * construction, every caret move goes through the Position setter. The setter nudges the position
 * off FormatData markers, moves the anchor along unless selecting is on, and tells the owner to
 * scroll, repaint and redraw the Win32 system caret. Selection is computed on demand as the
 * ordered interval between the anchor and Position. Editing methods change the text first, then
 * scroll, invalidate and call RefreshCaretPos, so the caret is placed from the updated layout.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
    /// <summary>
    /// Hidden from the toolbox and designer; bound to the single RichEditBox passed to its
    /// constructor, whose text, layout and font it reads on most calls.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class Caret
    {
        /// <summary>
        /// Current insertion point; after construction it is assigned only inside the Position
        /// setter.
        /// </summary>
        private Position m_pos;
        private RichEditBox m_parent;
        private bool m_caretShown;
        /// <summary>
        /// Selection anchor. It follows m_pos while m_isSelecting is false and stays put while it
        /// is true, so moves made between StartSelecting and StopSelecting extend the selection.
        /// </summary>
        private Position m_selectionStartpoint;
        /// <summary>
        /// m_refreshingCaretPos keeps RefreshCaretPos from re-entering itself while it moves the
        /// system caret.
        /// </summary>
        bool m_isSelecting, m_refreshingCaretPos;

        /// <summary>
        /// Win32 caret functions; SetCaretPos works in client coordinates of the window passed to
        /// CreateCaret.
        /// </summary>
        [DllImport( "user32.dll" )]
        private static extern bool CreateCaret( IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight );

        [DllImport( "user32.dll")]
        private static extern bool DestroyCaret();

        [DllImport( "user32.dll")]
        private static extern bool HideCaret( IntPtr hWnd );

        [DllImport("user32.dll")]
        private static extern bool SetCaretPos( int X, int Y );

        [DllImport("user32.dll")]
        private static extern bool ShowCaret( IntPtr hWnd );

        public Caret( RichEditBox parent )
        {
            m_parent = parent;
            // Both points start at the beginning of the text, so the initial selection is empty.
            m_selectionStartpoint = m_pos = m_parent.TextObject.Begin;
            m_caretShown = false;
            m_isSelecting = false;
            m_refreshingCaretPos = false;
        }
        
        public void CopySelectionToClipboard()
        {
            // The true flag asks the clipboard to keep the data after the application exits.
            System.Windows.Forms.Clipboard.SetDataObject( Parent.m_Fmtconv.Visit( Selection ), true );
        }

        public void CutSelectionToClipboard()
        {
            // Copying must come first; deleting first would leave an empty selection to copy.
            CopySelectionToClipboard();
            DeleteSelection();
        }

        public bool PasteFromClipboard()
        {
            System.Windows.Forms.IDataObject cltext = System.Windows.Forms.Clipboard.GetDataObject();
            // Only string data is accepted; for any other clipboard content nothing changes, the
            // selection is kept and false is returned.
            if ( !cltext.GetDataPresent( typeof( string ) ) )
                return false;

            if ( !Selection.IsEmpty )
                DeleteSelection();

            string str = (string)cltext.GetData( typeof( string ) );

            this.Parent.TextObject.InsertFormattedStringAtPosition( str, this.Position );

            return true;
        }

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

        public void SelectAll()
        {
            // Assigning Begin also moves the anchor while selecting is off, but the setter returns
            // early when the caret is already at Begin, so the anchor is set explicitly. Moving to
            // End with selecting on then leaves the anchor at Begin, giving a Begin..End
            // selection.
            this.Position = this.Parent.TextObject.Begin;
            m_selectionStartpoint = this.Position;
            this.StartSelecting();
            this.Position = this.Parent.TextObject.End;
            this.StopSelecting();
        }

        public bool AddCharacter( char ch )
        {
            if ( !Selection.IsEmpty )
                DeleteSelection();

            // At the paragraph endpoint the character is appended to the last word, which sits
            // just before the endpoint at index Size - 2. A paragraph of Size 1 holds only the
            // endpoint, so a new word is started. Example: children [word "ab", endpoint] give
            // Size 2, so typing c appends to par[0], making "abc".
            if ( this.Position.Where is ParagraphEndpoint )
            {
                Paragraph par = (Paragraph)this.Position.Where.Parent;

                if ( par.Size > 1 )
                {
                    Word prevWord = (Word)par[par.Size - 2];
                    prevWord.AddChildAtEnd( new Character( prevWord, ch ) );
                }
                else
                    par.AddChildAtEnd( new Word( par, ch ) );
            }
            else
            {
                // Inside a word the new character is inserted at the index of the element under
                // the caret, placing it before that element.
                Word wrd = (Word)this.Position.Where.Parent;
                int idx = this.Position.Where.SelfIndex;

                wrd.AddChild( new Character( wrd, ch ), idx );
            }

            Parent.ScrollToCaret();
            Parent.Invalidate();
            RefreshCaretPos();
            return true;
        }

        public bool AddNewLine()
        {
            if ( !Selection.IsEmpty )
                DeleteSelection();

            Paragraph par = this.Position.GetParagraph();
            par.Split( this.Position );

            Parent.ScrollToCaret();
            Parent.Invalidate();
            RefreshCaretPos();

            return true;
        }

        public bool MovePageUp()
        {
            // Moves by one inner height in pixels: the caret's coordinates are shifted up and
            // hit-tested back into a text position, e.g. y 500 with an inner height of 300 tests y
            // 200. If the hit test returns the current position, as near the top, false is
            // returned.
            Point p = Parent.GetPositionCoords( this.Position );
            Position pos = Parent.GetPositionFromCoords( new Point( p.X, p.Y - Parent.InnerSize.Height ) );

            if ( pos == this.Position )
                return false;

            this.Position = pos;
            return true;
        }

        public bool MovePageDown()
        {
            Point p = Parent.GetPositionCoords( this.Position );
            // Same as MovePageUp, with the inner height added instead.
            Position pos = Parent.GetPositionFromCoords( new Point( p.X, p.Y + Parent.InnerSize.Height ) );

            if ( pos == this.Position )
                return false;

            this.Position = pos;
            return true;
        }

        public bool MoveToBegin()
        {
            if ( this.Position == Parent.TextObject.Begin )
                return false;

            this.Position = Parent.TextObject.Begin;
            return true;
        }

        public bool MoveToEnd()
        {
            if ( this.Position == Parent.TextObject.End )
                return false;

            this.Position = Parent.TextObject.End;
            return true;
        }

        public bool MoveToLineBegin()
        {
            // Lines are produced by rendering the text on each call, so the result follows the
            // current wrapping.
            LineCollection lines = Parent.m_TextRenderer.Render();
            Line line = lines.GetContainingLine( this.Position );

            if ( this.Position == line.Begin )
                return false;
            else
                this.Position = line.Begin;
            return true;
        }

        public bool MoveToLineEnd()
        {
            LineCollection lines = Parent.m_TextRenderer.Render();
            Line line = lines.GetContainingLine( this.Position );
            Position endOfLine;

            // A line ending on a paragraph endpoint lets the caret sit on that endpoint; otherwise
            // the target is one step before line.End, and a line.End with no predecessor gives
            // false.
            if ( line.End.Where is ParagraphEndpoint )
                endOfLine = line.End;
            else if ( !line.End.HasPrev )
                return false;
            else
                endOfLine = line.End.Prev();

            if ( this.Position == endOfLine )
                return false;

            this.Position = endOfLine;

            return true;
        }

        public bool MoveWordRight()
        {
            // The word jump below happens only when a one-step move starts on an Element and lands
            // on another Element.
            bool startedInElement = this.Position.Where is Element;

            bool moved = this.MoveRight();
            if ( !moved )
                return false;

            IPointable where = this.Position.Where;

            if ( where is Element && startedInElement )
            {
                Word wrd = (Word)where.Parent;
                Paragraph par = wrd.Parent;

                // A paragraph's last child is its endpoint, so SelfIndex < Size - 2 means another
                // word follows. From a non-whitespace word the caret goes to the end of the next
                // word; otherwise it goes to the end of its own word. Example: Size 4 holds words
                // 0 to 2; from word 1 the caret lands at par[2].End, and from word 2 at its own
                // End.
                if ( wrd.SelfIndex < par.Size - 2 && !wrd.IsWhiteSpace )
                    this.Position = ( (Word)par[wrd.SelfIndex + 1] ).End;
                else
                    this.Position = wrd.End;
            }

            return true;
        }

        public bool MoveWordLeft()
        {
            IPointable where = this.Position.Where;
            bool startedInElement = true;

            bool moved = this.MoveLeft();
            if ( ! moved )
                return false;

            where = this.Position.Where;

            if ( startedInElement ) 
            {
                // idx is the paragraph index of the item under the caret: the element itself when
                // it sits directly in the paragraph, such as the endpoint, or else its containing
                // word.
                int idx = ( where.Parent is Paragraph ) ? where.SelfIndex : ((Word)where.Parent).SelfIndex;
                Paragraph par = (Paragraph)( ( where.Parent is Paragraph ) ? where.Parent : ( (Word)where.Parent ).Parent );

                if ( par.Size > 1 )
                {
                    // Landing on the endpoint or in a whitespace word steps back one word, not
                    // below 0. Example: words "foo", " ", "bar" with the step landing in " " at
                    // index 1 give idx 0, so the caret goes to the start of "foo".
                    if ( where is ParagraphEndpoint || ( ( where.Parent is Word ) && ( (Word)where.Parent ).IsWhiteSpace ) )
                        idx = Math.Max( 0, idx - 1 );
                    
                    this.Position = ((Word)(par[idx])).Begin;
                }
            }

            return true;
        }

        public bool MoveRight()
        {
            if ( !this.Position.HasNext )
                return false;
            this.Position = this.Position.Next();
            return true;
        }

        public bool MoveLeft()
        {
            if ( !this.Position.HasPrev )
                return false;

            // The setter can refuse a move that would rest on FormatData and leave the caret where
            // it was, so a before/after comparison decides the result.
            Position before = this.Position;
            this.Position = this.Position.Prev();

            if ( before == this.Position )
                return false;

            return true;
        }

        public bool MoveUp()
        {
            Point p = Parent.GetPositionCoords( this.Position );
            LineCollection lines = Parent.m_TextRenderer.Render();
            Line line = lines.GetContainingLine( this.Position );

            int height = (int)Parent.m_Msr.Measure( line ).Height;

            p.Y -= height;
            Position pos = Parent.GetPositionFromCoords( p );

            bool moved = pos != this.Position;
            if ( moved )
                this.Position = pos;

            return moved;
        }

        public bool MoveDown()
        {
            Point p = Parent.GetPositionCoords( this.Position );
            LineCollection lines = Parent.m_TextRenderer.Render();
            Line line = lines.GetContainingLine( this.Position );

            int height = (int)Parent.m_Msr.Measure( line ).Height;

            // Mirrors MoveUp, stepping down by the current line's height.
            p.Y += height;
            Position pos = Parent.GetPositionFromCoords( p );

            bool moved = pos != this.Position;
            if ( moved )
                this.Position = pos;

            return moved;
        }

        public bool DeleteCharacter()
        {
            // Removes the element at the caret, a forward delete; when that element refuses
            // deletion nothing changes and false is returned.
            if ( !this.Position.Where.CanBeDeleted() )
                return false;

            this.Position.Where.DeleteSelf();

            Parent.ScrollToCaret();
            Parent.Invalidate();
            RefreshCaretPos();

            return true;
        }

        public bool DeleteSelection()
        {
            // Runs even when the selection is empty, and always returns true.
            Selection.DeleteContent();

            Parent.ScrollToCaret();
            Parent.Invalidate();
            RefreshCaretPos();

            return true;
        }

        /// <summary>
        /// Callback that edits one FormatData in place; UpdateSelectionFormat applies it to each
        /// format marker that should change.
        /// </summary>
        delegate void FormatDataUpdater( FormatData fd );

        /// <summary>
        /// Works on a fresh Interval from Selection, so moving its ends does not move the caret.
        /// Both ends are first advanced past FormatData markers. The format in effect at End is
        /// copied before any change and re-inserted at End, so text after the selection keeps its
        /// look. Markers inside the range are updated in place, and an updated copy of the format
        /// in effect at Begin is inserted there. Example: plain "abcd" with b..c selected and no
        /// markers becomes a [updated] b c [initial] d.
        /// </summary>
        private void UpdateSelectionFormat( FormatDataUpdater updater )
        {
            EntireText et = Parent.TextObject;
            Interval interval = Selection;

            while ( interval.End.Where is FormatData )
                interval.End++;

            while ( interval.Begin.Where is FormatData )
                interval.Begin++;

            // With an empty selection, an updated marker is inserted at the caret so text typed
            // there takes the new format; the code after this block still runs afterwards.
            if ( interval.IsEmpty )
            {
                FormatData fdNew = interval.Begin.GetPreviousFormatData();
                FormatData fd;

                if ( fdNew == null )
                    fd = new FormatData( null, Parent.InitialCharacterFormat );
                else
                    fd = new FormatData( null, fdNew );

                updater.Invoke( fd );
                et.AddElementAtPosition( fd, interval.Begin );
            }

            FormatData fdEnd = interval.End.GetPreviousFormatData();
            if ( fdEnd != null )
            {
                // Copied before the loop below, so it keeps the values in effect before the
                // update.
                FormatData fdret = new FormatData( null, fdEnd );

                FormatData it = fdEnd;
                // Walks backwards from the marker in effect at End, stopping when a marker is not
                // after Begin or none remain.
                while ( it != null && new Position( it ) > interval.Begin )
                {
                    updater.Invoke( it );
                    it = ( new Position( it ) ).GetPreviousFormatData();
                }

                FormatData fdNew = interval.Begin.GetPreviousFormatData();
                FormatData fd;

                if ( fdNew == null )
                    fd = new FormatData( null, Parent.InitialCharacterFormat );
                else
                    fd = new FormatData( null, fdNew );

                updater.Invoke( fd );

                et.AddElementAtPosition( fd, interval.Begin );
                et.AddElementAtPosition( fdret, interval.End );
            }
            else
            {
                // No marker precedes End, so the text uses InitialCharacterFormat: it is restored
                // at End and an updated copy is placed at Begin.
                et.AddElementAtPosition( new FormatData( null, Parent.InitialCharacterFormat ), interval.End );

                FormatData fd = new FormatData( null, Parent.InitialCharacterFormat );
                updater.Invoke( fd );

                et.AddElementAtPosition( fd, interval.Begin );
            }
        }

        /// <summary>
        /// Binds a color so that its Update method fits FormatDataUpdater.
        /// </summary>
        private class FormatDataColorUpdater
        {
            private Color m_color;

            public FormatDataColorUpdater( Color clr )
            {
                m_color = clr;
            }

            public void Update( FormatData fd )
            {
                fd.Color = m_color;
            }
        }

        public void SetSelectionColor( Color clr )
        {
            UpdateSelectionFormat( new FormatDataUpdater( ( new FormatDataColorUpdater( clr ) ).Update ) );
            Parent.Invalidate();
        }

        public Color GetSelectionColor()
        {
            // Reports the format in effect at the start of the selection, falling back to
            // InitialCharacterFormat when no marker precedes it.
            FormatData fd = Selection.Begin.GetPreviousFormatData();

            if ( fd == null )
                return Parent.InitialCharacterFormat.Color;

            return fd.Color;
        }

        private class FormatDataFontStyleUpdater
        {
            /// <summary>
            /// With m_alter false the whole style is replaced; with it true only the given flags
            /// are set (m_enable) or cleared. Example: Bold|Italic with Bold and enable false
            /// becomes Italic.
            /// </summary>
            private bool m_alter;
            private bool m_enable;
            private FontStyle m_fontStyle;

            public FormatDataFontStyleUpdater( FontStyle fs )
            {
                m_alter = false;
                m_fontStyle = fs;
            }

            public FormatDataFontStyleUpdater( FontStyle fs, bool enable )
            {
                m_alter = true;
                m_enable = enable;
                m_fontStyle = fs;
            }

            public void Update( FormatData fd )
            {
                if ( m_alter == false )
                    fd.FontStyle = m_fontStyle;
                else if ( m_enable )
                    fd.FontStyle |= m_fontStyle;
                else
                    fd.FontStyle = fd.FontStyle & ~m_fontStyle;
            }
        }

        public void SetSelectionFontStyle( FontStyle fs )
        {
            UpdateSelectionFormat( new FormatDataUpdater( ( new FormatDataFontStyleUpdater( fs ) ).Update ) );
            Parent.Invalidate();
            // The caret is placed again because a style change can alter the layout that
            // GetPositionCoords reads.
            RefreshCaretPos();
        }

        public void AlterSelectionFontStyle( FontStyle fs, bool enable )
        {
            UpdateSelectionFormat( new FormatDataUpdater( ( new FormatDataFontStyleUpdater( fs, enable ) ).Update ) );
            Parent.Invalidate();
            RefreshCaretPos();
        }

        public FontStyle GetSelectionFontStyle()
        {
            FormatData fd = Selection.Begin.GetPreviousFormatData();

            if ( fd == null )
                return Parent.InitialCharacterFormat.Font.Style;

            return fd.FontStyle;
        }

        public void ShowCaret()
        {
            try
            {
                // A zero bitmap gives a solid caret and a zero width the system's default width;
                // its height matches CaretHeight. Failures are swallowed, and m_caretShown is set
                // only when every call returns.
                CreateCaret( Parent.Handle, (IntPtr)0, 0, (int)Parent.Font.GetHeight() );
                Point LogPos = Parent.GetPositionCoords( this.Position );
                SetCaretPos( LogPos.X, LogPos.Y );
                ShowCaret( Parent.Handle );
                m_caretShown = true;
            }
            catch
            {
            }
        }

        public void HideCaret()
        {
            try
            {
                // The caret is destroyed rather than hidden, so ShowCaret creates it again each
                // time.
                DestroyCaret();
                m_caretShown = false;
            }
            catch
            {
            }
        }

        public void RefreshCaretPos()
        {
            try
            {
                // Re-entry returns at once; the caret is hidden while SetCaretPos moves it and
                // shown again afterwards.
                if ( m_refreshingCaretPos ) return;

                m_refreshingCaretPos = true;

                HideCaret( Parent.Handle );
                Point LogPos = Parent.GetPositionCoords( this.Position );
                SetCaretPos( LogPos.X, LogPos.Y );
                ShowCaret( Parent.Handle );

                m_refreshingCaretPos = false;
            }
            catch { }
        }

        public Position Position
        {
            get
            {
                return m_pos;
            }
            set
            {
                // Assigning the current position does nothing, and in that case the anchor does
                // not move either.
                if ( m_pos == value )
                    return;

                // Captured before moving, so that collapsing an existing selection still repaints.
                bool InSelection = m_isSelecting || !Selection.IsEmpty;

                // goes right if possible
                Position curpos = value;
                while ( curpos.Where is FormatData ) curpos++;

                // Example: if value is a FormatData marker just before the caret, skipping right
                // lands back on the caret. The setter then walks left past the markers to the
                // content before them; if only markers lie to the left, the caret stays.
                if ( curpos != m_pos )
                    m_pos = curpos;
                else
                {
                    // if not, goes left
                    curpos--;
                    while ( curpos.HasPrev && curpos.Where is FormatData ) curpos--;

                    if ( !( curpos.Where is FormatData ) )
                        m_pos = curpos;
                }

                Parent.OnSelectionChanged();
                Parent.ScrollToCaret();

                if ( this.Shown )
                    RefreshCaretPos();

                if ( !m_isSelecting )
                    m_selectionStartpoint = this.Position;

                if ( InSelection )
                    Parent.Invalidate();
            }
        }

        public bool Shown
        {
            get
            {
                return m_caretShown;
            }
            set
            {
                if ( value == m_caretShown )
                    return;

                m_caretShown = value;
                if ( m_caretShown )
                    ShowCaret();
                else
                    HideCaret();
            }
        }

        /// <summary>
        /// Truncated font height, the same height ShowCaret gives the system caret.
        /// </summary>
        public int CaretHeight
        {
            get
            {
                return (int)Parent.Font.GetHeight();
            }
        }

        public RichEditBox Parent
        {
            get
            {
                return m_parent;
            }
        }

        public Position SelectionStartpoint
        {
            get
            {
                return m_selectionStartpoint;
            }
        }

        /// <summary>
        /// Orders the two points so Begin never follows End, whichever way the selection was made;
        /// a new Interval is built on every read.
        /// </summary>
        public Interval Selection
        {
            get
            {
                if ( SelectionStartpoint > Position )
                    return new Interval( Position, SelectionStartpoint );
                else
                    return new Interval( SelectionStartpoint, Position );
            }
        }
    }
}
