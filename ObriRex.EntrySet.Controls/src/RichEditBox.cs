using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using ObriRex.EntrySet.Controls.RichEditBoxHelper;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Control that displays and allows editing of a formatted string.
    /// </summary>
    [DefaultProperty("Style"),
    DefaultEvent("TextChanged"),
    System.Reflection.DefaultMember(""),
    ToolboxItem(true),
    Serializable]
    [Designer(typeof(RichEditBoxDesigner))]
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    public class RichEditBox : System.Windows.Forms.Control, IFormManagerControl, ISupportInitialize, IControlDescription, IStickyLabelControl, IControlHighlight
    {
        #region Constants
        /// <summary>
        /// Extra width in pixels given to a selection or highlight rectangle when that line's piece
        /// ends on a ParagraphEndpoint, so the paragraph end shows as part of the painted area; it
        /// is applied only in the multi-line branches of DrawFilledInterval and DrawSelection.
        /// </summary>
        private const int PARAGRAPH_ENDPOINT_SELECTION_WIDTH = 3;
        #endregion Constants

        #region Fields
        /// <summary>
        /// Container disposed by Dispose when it is non-null; nothing else in this file adds to it.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Produces the text with formatting marks for TextFormatted; it is also handed to the
        /// MeasuringVisitor and to each DrawingVisitor.
        /// </summary>
        internal ToStringConversionVisitor m_Fmtconv;
        /// <summary>
        /// Produces the plain string returned by the Text getter from the same EntireText model.
        /// </summary>
        internal ToStringConversionVisitor m_Txtconv;
        /// <summary>
        /// Measures lines, line pieces and single elements; rebuilt in OnInitialFormatChanged from
        /// the current InitialCharacterFormat, so measurements follow the style font.
        /// </summary>
        internal MeasuringVisitor m_Msr;
        /// <summary>
        /// Splits the text into lines for the current inner width and WordWrap; recreated in
        /// OnTextAreaChanged, and its Render result drives every coordinate, scroll and paint
        /// computation here.
        /// </summary>
        internal RichEditBoxHelper.TextRenderer m_TextRenderer;
        /// <summary>
        /// The document model; the Text and TextFormatted setters replace it with a new instance,
        /// and readers go through TextObject with Lock and Unlock around layout work.
        /// </summary>
        private EntireText m_EntireText;
        /// <summary>
        /// Supplies the off-screen DummyGraphics used for measuring and the vertical gap that is
        /// added to the left text padding and subtracted twice from the inner width.
        /// </summary>
        private StringDrawUtils m_Sdu;
        /// <summary>
        /// Holds the caret position and selection and carries out moves, edits, styling and
        /// clipboard work for this control.
        /// </summary>
        private Caret m_Caret;
        /// <summary>
        /// Drawing caches for normal and for selected text, created from InitialCharacterFormat and
        /// SelectionCharacterFormat respectively whenever the formats change.
        /// </summary>
        private DrawingCache m_DrawingCache;
        private DrawingCache m_SelectionDrawingCache;
        /// <summary>
        /// Bitmap of the visible lines from the last paint; OnPaint reuses it while the text
        /// version, the shown interval and the horizontal text offset all still match the three
        /// fields below.
        /// </summary>
        private Image m_TextImageCache;
        /// <summary>
        /// Text VersionIndex the cached bitmap was drawn for; OnTextAreaChanged sets it to -1 so
        /// the next paint rebuilds the bitmap.
        /// </summary>
        private int m_TextImageCacheVersion;
        private int m_TextImageCacheXOfs;
        /// <summary>
        /// Range of whole lines the cached bitmap covers; when it overlaps the new visible range,
        /// the old bitmap is shifted and only the uncovered part is redrawn.
        /// </summary>
        private Interval m_TextImageCacheShownInterval;
        /// <summary>
        /// Bitmap of the visible lines drawn with the selection format; DrawSelection copies parts
        /// of it over the selection fill.
        /// </summary>
        private Image m_SelectionTextImageCache;
        /// <summary>
        /// True once the selection bitmap holds a full rendering; cleared whenever a paint rebuilds
        /// the cache with no selection present.
        /// </summary>
        private bool m_SelectionTextImageCached;
        private bool m_WordWrap;
        private ScrollBars m_ScrollBars;
        /// <summary>
        /// Scroll position of the text; both coordinates are zero or negative (the setter throws
        /// otherwise), and scroll bar values are their negation.
        /// </summary>
        private Point m_ScrollOffset;
        /// <summary>
        /// Ranges painted as highlights; null means none, and OnTextEditted sets it back to null on
        /// every edit.
        /// </summary>
        private StringSearchInterval[] m_Highlights;
        private SystemVScrollBar m_VertScroll;
        private SystemHScrollBar m_HorizScroll;
        private ContextMenu m_ContextMenu;
        private MenuItem m_ItmCut;
        private MenuItem m_ItmCopy;
        private MenuItem m_ItmPaste;
        private MenuItem m_ItmDelete;
        private MenuItem m_ItmSeparator1;
        private MenuItem m_ItmSelectAll;
        /// <summary>
        /// Set by a double click so dragging extends the selection by whole words and the following
        /// mouse up keeps that word selection.
        /// </summary>
        private bool m_DoubleClicked;
        private RichEditBoxStyle m_Style;
        /// <summary>
        /// Gates the Ctrl+B, Ctrl+I, Ctrl+U and Ctrl+T style shortcuts in OnKeyDown.
        /// </summary>
        private bool m_EnableStyleChangeInput;
        /// <summary>
        /// Becomes true after the first paint has applied the window Region through
        /// OnInvalidateShape.
        /// </summary>
        private bool m_ShapeInvalidated;
        private bool m_ReadOnly;
        private StickyLabel m_StickyLabel;
        private FormManagerStyle m_FormManagerStyle;
        /// <summary>
        /// Handlers attached to the label control's size, location, parent and text events; each
        /// attach site removes them first so they are attached at most once.
        /// </summary>
        private EventHandler m_EventSizeChanged;
        private EventHandler m_EventLocationChanged;
        private EventHandler m_EventParentChanged;
        private EventHandler m_EventTextChanged;
        /// <summary>
        /// Gates raising TextChanged from OnTextEditted; OnInitialFormatChanged clears it while
        /// reloading the text and sets it to true afterward.
        /// </summary>
        private bool m_CanFireTextChanged;
        /// <summary>
        /// Re-entry guard for label layout: UpdateLabelControl and LabelControl_LocationChanged
        /// clear it while moving controls so the location events they cause are ignored.
        /// </summary>
        private bool m_CanUpdateLabelControl = true;
        /// <summary>
        /// Cleared by BeginInit and set at the end of EndInit; UpdateLabelControl does nothing
        /// while it is false.
        /// </summary>
        private bool m_Initialized;
        private string m_Description;
        /// <summary>
        /// When true, the control's own Style is used for background, border and selection format
        /// instead of the FormManagerStyle.
        /// </summary>
        private bool m_ControlHighlight;
        #endregion Fields

        #region Methods
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose; the finalizer path goes
            // straight to the base class.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns an X, Y coordinates according to a given pointer
        /// to a Position structure.
        /// </summary>
        internal Point GetPositionCoords(Position pos)
        {
            // The model is locked for the whole mapping so the rendered lines and the position
            // refer to the same text.
            TextObject.Lock();
            // Starting point is TextOffset, the 2-pixel border plus the (non-positive) scroll
            // offset.
            PointF res = (PointF)TextOffset;
            // Adds the same left padding that GetPositionFromCoords subtracts: the measuring gap
            // for the initial font plus one pixel.
            res.X += m_Sdu.GetMeasureStringVerticalGap(m_Sdu.DummyGraphics, InitialCharacterFormat.Font) + 1;
            LineCollection lines = m_TextRenderer.Render();
            float lh = m_Msr.Measure(lines[0]).Height;
            // The assertion relies on pos lying inside some rendered line.
            int line = lines.GetContainingLineIndex(pos);
            Debug.Assert(line >= 0);
            res.Y += lh * (float)line;
            // X grows by the measured width of the line's text from its start up to pos.
            res.X += m_Msr.Measure(new Line(lines[line].Begin, pos)).Width;
            TextObject.Unlock();
            // Fractional results are rounded to the nearest pixel.
            return Point.Round(res);
        }

        /// <summary>
        /// Calculates the distance between control edge and given point taking
        /// into account padding and scrolling.
        /// </summary>
        internal Position GetPositionFromCoords(Point pnt)
        {
            TextObject.Lock();
            // Removes the left padding used by GetPositionCoords; here the gap is truncated to an
            // integer before subtracting.
            pnt.X -= this.TextOffset.X + (int)m_Sdu.GetMeasureStringVerticalGap(m_Sdu.DummyGraphics, InitialCharacterFormat.Font) + 1;
            pnt.Y -= this.TextOffset.Y;
            LineCollection lines = m_TextRenderer.Render();

            int lineno = 0;
            float lh;
            for (lh = m_Msr.Measure(lines[lineno]).Height; lineno + 1 < lines.Count && pnt.Y >= lh; lineno++)
            {
                pnt.Y -= (int)lh;
            }
            // Walks the characters of the chosen line starting at its first position.
            Position pos = lines[lineno].Begin;
            float w = m_Msr.Measure(pos.Where).Width;
            // Moves past each element whose half-width lies left of the remaining X, so the click
            // snaps to the nearest boundary; with 8-pixel characters, X 10 passes the first (10 >
            // 4), leaves 2, and stops before the second.
            while (pos < lines[lineno].End && pnt.X > w / 2)
            {
                pnt.X -= (int)w;
                pos++;
                w = m_Msr.Measure(pos.Where).Width;
            }
            // The position returned is never past the line's End.
            TextObject.Unlock();
            return pos;
        }

        /// <summary>
        /// Selects whole text in TextBox control.
        /// </summary>
        public void SelectAll()
        {
            // The caret selects from text begin to end and handles any repaint.
            m_Caret.SelectAll();
        }

        /// <summary>
        /// Ensures caret is in the visible area of text presenter. text presenter is scrolled if caret is not
        /// visible.
        /// </summary>
        public void ScrollToCaret()
        {
            // the control is not displayable at this time
            if (Width == 0)
                return;

            // Caret coordinates are taken relative to the inner area by removing the top-left
            // border.
            Point caretLoc = GetPositionCoords(m_Caret.Position);
            caretLoc -= (Size)TopLeftBorderSize;
            Size offset = new Size();

            // A caret left of or above the inner area gives a positive change, which scrolls the
            // text back toward the origin.
            if (caretLoc.X < 0)
            {
                offset.Width += -caretLoc.X;
            }
            if (caretLoc.Y < 0)
            {
                offset.Height += -caretLoc.Y;
            }

            // A caret beyond the right or bottom edge gives a negative change; the bottom test
            // includes the caret height plus one, e.g. inner height 100, caret Y 95, height 14
            // scrolls by 10.
            if (caretLoc.X > InnerSize.Width)
            {
                offset.Width -= caretLoc.X - InnerSize.Width;
            }
            if (caretLoc.Y + m_Caret.CaretHeight + 1 > InnerSize.Height)
            {
                offset.Height -= caretLoc.Y + m_Caret.CaretHeight + 1 - InnerSize.Height;
            }

            // Assigning through ScrollOffset runs OnScroll, and the setter throws if either
            // resulting coordinate is positive.
            if (!offset.IsEmpty)
                this.ScrollOffset += offset;
        }

        /// <summary>
        /// The control handles arrows etc. manually.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // Reporting these keys as input keys sends them to OnKeyDown instead of letting the
            // form use them for focus navigation; the KeyCode mask makes modifier keys irrelevant.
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

        /// <summary>
        /// If enable is true, selected to fs, if enable is false, removes fs from selected font style.
        /// </summary>
        public void AlterSelectionFontStyle(FontStyle fs, bool enable)
        {
            // The caret applies or removes the style on the current selection.
            this.m_Caret.AlterSelectionFontStyle(fs, enable);
        }

        /// <summary>
        /// Tries to find a substring. Searching is performed in curent text.
        /// </summary>
        /// <param name="str">Substring to find.</param>
        /// <param name="searchStart">Index of character from which the the search will be conducted.</param>
        /// <param name="start">Index of start of found substring of returned through out.</param>
        /// <param name="length">Length of found substring of returned through out.</param>
        /// <returns><b>True</b> if substring was found, otherwise <b>false</b>.</returns>
        public bool FindString(string str, int searchStart, out int start, out int length)
        {
            Interval itv;
            // A start at or past the end yields an empty interval and so reports not found.
            if (searchStart >= TextObject.End.ToInteger())
                itv = new Interval(TextObject.Begin, TextObject.Begin);
            else
            {
                // Converts the character index to a model position inside the text.
                Position pos = Position.FromInteger(searchStart, TextObject);
                itv = TextObject.FindString(str, pos);
            }
            // An empty result interval, including a zero-length match, is reported as start -1 and
            // length 0.
            if (itv.IsEmpty)
            {
                start = -1;
                length = 0;
                return false;
            }

            // The start is the match's character index and the length comes from the match
            // interval.
            start = itv.Begin.ToInteger();
            length = itv.Length;
            return true;
        }

        /// <summary>
        /// Returns location of all occurences sub string in the text.
        /// </summary>
        /// <param name="str">Substring.</param>
        /// <returns>Locations of all occurences.</returns>
        public StringSearchInterval[] FindAllStrings(string str)
        {
            // Searches from the text start; the result is an empty array, never null, when nothing
            // is found.
            Interval[] itvs = TextObject.FindAllStrings(str, TextObject.Begin);
            if (itvs == null || itvs.Length == 0)
                return new StringSearchInterval[0];
            StringSearchInterval[] ssis = new StringSearchInterval[itvs.Length];
            for (int i = 0; i < itvs.Length; i++)
            {
                Interval itv = itvs[i];
                // Each entry records str.Length as its length, while HighlightStringAll records
                // the interval's own length.
                ssis[i] = new StringSearchInterval(str, itv.Begin.ToInteger(), str.Length, itv);
            }
            return ssis;
        }

        /// <summary>
        /// Returns location of all occurences sub string in the text.
        /// </summary>
        /// <param name="str">Substring.</param>
        /// <param name="start">Start index.</param>
        /// <returns>Locations of all occurences.</returns>
        public StringSearchInterval[] FindAllStrings(string str, int start)
        {
            // The start index is passed to Position.FromInteger as given, without the end clamping
            // that FindString and SelectionStart apply.
            Interval[] itvs = TextObject.FindAllStrings(str, Position.FromInteger(start, TextObject));
            if (itvs == null || itvs.Length == 0)
                return new StringSearchInterval[0];
            StringSearchInterval[] ssis = new StringSearchInterval[itvs.Length];
            for (int i = 0; i < itvs.Length; i++)
            {
                Interval itv = itvs[i];
                ssis[i] = new StringSearchInterval(str, itv.Begin.ToInteger(), str.Length, itv);
            }
            return ssis;
        }

        /// <summary>
        /// Tries to find a substring. Searching is performed in curent text.
        /// </summary>
        /// <param name="str">Substring to find.</param>
        /// <returns>Index of start of found substring, -1 if substring was not found.</returns>
        public int FindStringStart(string str)
        {
            int start, len;
            // Always searches from index 0; the match length is discarded and -1 means not found.
            this.FindString(str, 0, out start, out len);
            return start;
        }

        /// <summary>
        /// Highlights all substrings in text in according to the Style.HighlightColor and Style.HighlightBorderColor properties.
        /// </summary>
        /// <param name="str">String or multiple strings to highlight separted by |.</param>
        /// <returns>Number of occurrences.</returns>
        public int HighlightStringAll(string str)
        {
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            // The argument is split on '|' and each piece is searched from the text start; results
            // are appended piece by piece, so "ab|cd" lists all "ab" matches before all "cd"
            // matches.
            foreach (string utStr in str.Split('|'))
            {
                Interval[] itvs = TextObject.FindAllStrings(utStr, TextObject.Begin);
                foreach (Interval itv in itvs)
                {
                    result.Add(new StringSearchInterval(utStr, itv.Begin.ToInteger(), itv.Length, itv));
                }
            }
            // Replaces any earlier highlights; OnPaint draws those that intersect the visible
            // lines, and the next edit clears them.
            m_Highlights = (StringSearchInterval[])result.ToArray(typeof(StringSearchInterval));

            Invalidate();
            return m_Highlights.Length;
        }

        /// <summary>
        /// Clear the highlights.
        /// </summary>
        public void ClearHighlights()
        {
            // Null makes OnPaint skip highlight drawing entirely.
            m_Highlights = null;
            Invalidate();
        }

        /// <summary>
        /// Clear the highlight of specific string.
        /// </summary>
        public void ClearHighlights(string str)
        {
            // Nothing to remove when no highlights are set.
            if (m_Highlights == null)
                return;

            System.Collections.ArrayList result = new System.Collections.ArrayList();
            foreach (StringSearchInterval ssi in m_Highlights)
            {
                // Entries are kept unless their search string equals str exactly; pieces from a
                // '|' search are stored separately, so each piece must be cleared by its own
                // string.
                if (ssi.SearchString != str)
                    result.Add(ssi);
            }
            // The remaining entries form the new array, which may be empty but not null.
            m_Highlights = (StringSearchInterval[])result.ToArray(typeof(StringSearchInterval));
            Invalidate();
        }

        /// <summary>
        /// Copies selection to clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            this.m_Caret.CopySelectionToClipboard();
        }

        /// <summary>
        /// Cuts selection to clipboat.
        /// </summary>
        public void CutToClipboard()
        {
            this.m_Caret.CutSelectionToClipboard();
        }

        /// <summary>
        /// Inserts clipboard content in at current position.
        /// </summary>
        /// <returns><b>True</b> if any data was pasted; otherwise, <b>false</b>.</returns>
        public bool PasteFromClipboard()
        {
            bool ret = this.m_Caret.PasteFromClipboard();
            // Layout refresh and TextChanged happen whether or not anything was pasted.
            this.OnTextEditted();
            return ret;
        }

        /// <summary>
        /// Creates the context menu of the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ContextMenu = new ContextMenu();
            this.m_ItmCut = new MenuItem();
            this.m_ItmCopy = new MenuItem();
            this.m_ItmPaste = new MenuItem();
            this.m_ItmSeparator1 = new MenuItem();
            this.m_ItmSelectAll = new MenuItem();
            this.m_ItmDelete = new MenuItem();
            //
            // m_ContextMenu
            //
            this.m_ContextMenu.Popup += new EventHandler(this.m_contextMenu_Popup);
            this.m_ContextMenu.MenuItems.AddRange(new MenuItem[] {
                this.m_ItmCut,
                this.m_ItmCopy,
                this.m_ItmPaste,
                this.m_ItmDelete,
                this.m_ItmSeparator1,
                this.m_ItmSelectAll});
            //
            // m_ItmCut
            //
            this.m_ItmCut.Index = 0;
            this.m_ItmCut.Text = "Cu&t";
            this.m_ItmCut.Click += new EventHandler(this.m_itmCut_Click);
            //
            // m_ItmCopy
            //
            this.m_ItmCopy.Index = 1;
            this.m_ItmCopy.Text = "&Copy";
            this.m_ItmCopy.Click += new EventHandler(this.m_itmCopy_Click);
            //
            // m_ItmPaste
            //
            this.m_ItmPaste.Index = 2;
            this.m_ItmPaste.Text = "&Paste";
            this.m_ItmPaste.Click += new EventHandler(this.m_itmPaste_Click);
            //
            // m_ItmDelete
            //
            this.m_ItmDelete.Index = 3;
            this.m_ItmDelete.Text = "&Delete";
            this.m_ItmDelete.Click += new EventHandler(this.m_itmDelete_Click);
            //
            // m_ItmSeparator1
            //
            this.m_ItmSeparator1.Index = 4;
            this.m_ItmSeparator1.Text = "-";
            //
            // m_ItmSelectAll
            //
            this.m_ItmSelectAll.Index = 5;
            this.m_ItmSelectAll.Text = "Select &All";
            this.m_ItmSelectAll.Click += new EventHandler(this.m_itmSelectAll_Click);
        }

        /// <summary>
        /// Called when an editing or movement operation could not be performed.
        /// </summary>
        protected void OnOperationFailed()
        {
        }

        private void OnScrollBarScrolled(object sender, ScrollEventArgs e)
        {
            // Scroll bar values are positive while ScrollOffset is non-positive, so the new value
            // is negated; value 30 becomes offset -30 on that axis.
            if (sender == m_HorizScroll)
            {
                ScrollOffset = new Point(-e.NewValue, ScrollOffset.Y);
            }
            else if (sender == m_VertScroll)
            {
                ScrollOffset = new Point(ScrollOffset.X, -e.NewValue);
            }
        }

        private void UpdateScrollBarsPositions()
        {
            // Maps the offset back to bar values, capped at each bar's Maximum so a larger scroll
            // amount cannot set an out-of-range value.
            m_VertScroll.Value = Math.Min(m_VertScroll.Maximum, -ScrollOffset.Y);
            m_HorizScroll.Value = Math.Min(m_HorizScroll.Maximum, -ScrollOffset.X);
        }

        private void UpdateScrolledRect()
        {
            // Scroll ranges come from the full text size compared with the inner area.
            Size inner = InnerSize;
            Size text = TextSize;
            // Maximum is the text extent and LargeChange is set to one page in
            // UpdateScrollbarsLayout, so the furthest value a Windows Forms bar reaches by user
            // input is Maximum - LargeChange + 1; text 300 high in a 100-pixel area gives 201.
            m_VertScroll.Maximum = Math.Max(0, text.Height);
            // A bar is enabled only when the text is larger than the inner area in that direction.
            m_VertScroll.Enabled = text.Height - inner.Height > 0;
            m_HorizScroll.Maximum = Math.Max(0, text.Width);
            m_HorizScroll.Enabled = text.Width - inner.Width > 0;
            UpdateScrollBarsPositions();
        }

        private void UpdateScrollbarsLayout()
        {
            // Skipped while the control has no width, because positions computed from ClientSize
            // would be meaningless.
            if (Width == 0)
                return;

            Size border = TopLeftBorderSize;
            SuspendLayout();
            // The vertical bar sits at the right edge inside the border and is shortened by the
            // horizontal bar's height when both are shown, leaving the corner square that OnPaint
            // fills.
            if (VScrolBarVisible)
            {
                m_VertScroll.Left = ClientSize.Width - m_VertScroll.Width - border.Width;
                m_VertScroll.Top = border.Height;
                if (HScrolBarVisible)
                    m_VertScroll.Height = ClientSize.Height - border.Height * 2 - m_HorizScroll.Height;
                else
                    m_VertScroll.Height = ClientSize.Height - border.Height * 2;
                // One page click scrolls the inner height; one arrow click scrolls one style-font
                // line.
                m_VertScroll.LargeChange = InnerSize.Height;
                m_VertScroll.SmallChange = (int)Style.Font.GetHeight();
            }
            if (HScrolBarVisible)
            {
                // The horizontal bar runs along the bottom inside the border, narrowed by the
                // vertical bar when both are shown.
                m_HorizScroll.Left = border.Width;
                m_HorizScroll.Top = ClientSize.Height - m_HorizScroll.Height - border.Height;
                if (VScrolBarVisible)
                    m_HorizScroll.Width = ClientSize.Width - border.Width * 2 - m_VertScroll.Width;
                else
                    m_HorizScroll.Width = ClientSize.Width - border.Width * 2;
                m_HorizScroll.LargeChange = InnerSize.Width;
                // Horizontal arrow clicks scroll one pixel.
                m_HorizScroll.SmallChange = 1;
            }
            // Visibility is set last, from the same conditions used above.
            m_VertScroll.Visible = VScrolBarVisible;
            m_HorizScroll.Visible = HScrolBarVisible;
            // Layout resumes without an immediate layout pass; the scroll ranges are recalculated
            // next.
            ResumeLayout(false);
            UpdateScrolledRect();
        }

        private bool IsMovementKey(Keys k)
        {
            // Only the eight caret movement keys count; Back and Delete, which IsInputKey also
            // accepts, are handled separately in OnKeyDown.
            switch (k & Keys.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                default:
                    return false;
            }
        }
        #endregion Methods

        #region Events

        #region Delegated Events
        /// <summary>
        /// Occurs when the text is edited in the control.
        /// </summary>
        public event EventHandler TextChanged; //obscures base class' event!

        #endregion Delegated Events

        #region Private Event Methods
        /// <summary>Fires the TextChanged event.</summary>
        protected virtual void OnTextEditted() //not an event handler method
        {
            // Highlights are dropped on every edit, so callers must highlight again after a
            // change.
            m_Highlights = null;

            // Order matters: the scroll range is recalculated from the new text size before
            // repainting and before the caret position is refreshed.
            UpdateScrolledRect();
            Invalidate();
            m_Caret.RefreshCaretPos();
            // TextChanged is raised only when there are subscribers and m_CanFireTextChanged is
            // set.
            if (TextChanged != null && m_CanFireTextChanged)
            {
                TextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>if SelectionChanged != null fires the SelectionChanged event</summary>
        internal void OnSelectionChanged()
        {
            // Raised with a new EventArgs each time; nothing happens without subscribers.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs());
            }
        }

        /// <summary>Invalidates cache, lays out the text and redraws the control.</summary>
        private void OnTextAreaChanged()
        {
            // A new renderer is needed because line breaking depends on the inner width and the
            // WordWrap setting.
            m_TextRenderer = new RichEditBoxHelper.TextRenderer(InnerSize.Width, WordWrap, m_Msr, m_EntireText);
            // Setting -1 makes OnPaint's version comparison fail for any non-negative
            // VersionIndex, so the text bitmap is redrawn at the new layout.
            m_TextImageCacheVersion = -1;
            // Scroll bar layout and ranges follow the new layout before the repaint and caret
            // refresh.
            UpdateScrollbarsLayout();
            Invalidate();
            m_Caret.RefreshCaretPos();
        }

        /// <summary>Fires when scroll position changes manually of programatically.</summary>
        private void OnScroll()
        {
            // Scroll bars, painting and caret position are all updated from the new ScrollOffset.
            UpdateScrollBarsPositions();
            Invalidate();
            m_Caret.RefreshCaretPos();
        }

        private void OnInitialFormatChanged()
        {
            // Caches and the measurer depend on the initial and selection formats, so all three
            // are rebuilt before the text is reloaded.
            m_DrawingCache = new DrawingCache(this.InitialCharacterFormat);
            m_SelectionDrawingCache = new DrawingCache(this.SelectionCharacterFormat);
            m_Msr = new MeasuringVisitor(m_Sdu.DummyGraphics, this.InitialCharacterFormat, m_Fmtconv);
            // Reassigning TextFormatted serializes the text with its formats and loads it into a
            // fresh EntireText, reparsing it against the new formats; the flag is cleared around
            // the reload and set to true afterward.
            m_CanFireTextChanged = false;
            this.TextFormatted = this.TextFormatted;
            m_CanFireTextChanged = true;
        }
        #endregion Private Event Methods

        /// <summary>
        /// Occurs when the selection has changed
        /// </summary>
        [DescriptionAttribute("Occurs when the selection has changed.")]
        [Category("Behavior")]
        public event EventHandler SelectionChanged;

        #endregion Events

        #region Private Methods
        /// <summary>
        /// Draws a given interval in specified graphics. Color parameters, FillStyle and BorderStyle are used to draw the interval.
        /// </summary>
        private void DrawFilledInterval(Graphics gr, Interval itv, Color hColor, Color fColor, FillStyle fStyle, Color bColor, BorderStyle bStyle)
        {
            // Lines are looked up for both ends of the interval so single-line and multi-line
            // ranges can be painted differently.
            LineCollection coll = m_TextRenderer.Render();
            int begline = coll.GetContainingLineIndex(itv.Begin);
            Debug.Assert(begline >= 0);
            int endline = coll.GetContainingLineIndex(itv.End);
            Debug.Assert(endline >= 0);
            // A range on one line becomes a single rectangle starting at the coordinates of its
            // first position and as large as its measured text, one pixel taller.
            if (begline == endline)
            {
                RectangleF rect = new RectangleF((PointF)GetPositionCoords(itv.Begin), m_Msr.Measure(new Line(itv)));
                rect.Height += 1;
                AreaPainter.PaintRectangle(gr, rect, Shape.Rectangle, fStyle, hColor, fColor, bStyle, bColor);
                return;
            }

            // A range over several lines is painted line by line, each rectangle covering that
            // line's intersection with the range.
            for (int i = begline; i <= endline; i++)
            {
                Line refline = new Line(coll[i].Intersect(itv));
                RectangleF rect = new RectangleF((PointF)GetPositionCoords(refline.Begin), m_Msr.Measure(refline));
                // A piece ending at a paragraph end is widened by
                // PARAGRAPH_ENDPOINT_SELECTION_WIDTH pixels.
                if (refline.End.Where is ParagraphEndpoint)
                {
                    rect.Width += PARAGRAPH_ENDPOINT_SELECTION_WIDTH;
                }
                rect.Height += 1;
                AreaPainter.PaintRectangle(gr, rect, Shape.Rectangle, fStyle, hColor, fColor, bStyle, bColor);
            }
        }

        /// <summary>
        /// Draws the selection into the control.
        /// </summary>
        private void DrawSelection(Graphics gr, Image selImg, Interval shownInterval, int firstShownLine)
        {
            // Nothing is drawn without a selection.
            if (m_Caret.Selection.IsEmpty)
                return;
            LineCollection coll = m_TextRenderer.Render();
            // Only the part of the selection inside the visible lines is painted.
            Interval itv = m_Caret.Selection.Intersect(shownInterval);
            float lineh = m_Msr.Measure(coll[0]).Height;
            // updl is where the selection bitmap's top-left lands in the control: Y is
            // TextOffset.Y plus the first shown line times the line height, and X is 0 because the
            // bitmap already includes the horizontal text offset.
            Point updl = TextOffset;
            updl.Y += (int)(firstShownLine * lineh);
            updl.X = 0;
            int begline = coll.GetContainingLineIndex(itv.Begin);
            Debug.Assert(begline >= 0);
            int endline = coll.GetContainingLineIndex(itv.End);
            Debug.Assert(endline >= 0);
            if (begline == endline)
            {
                // Single-line selection rectangle, widened by one pixel each side; lines after the
                // first also grow one pixel up and two in height so adjacent line selections
                // overlap, while the first line only grows by one.
                RectangleF selRect = new RectangleF((PointF)GetPositionCoords(itv.Begin), m_Msr.Measure(new Line(itv.Begin, itv.End)));
                selRect.X -= 1;
                if (begline != 0)
                    selRect.Y -= 1;
                selRect.Width += 2;
                if (begline != 0)
                    selRect.Height += 2; //selection rect should overlap
                else
                    selRect.Height += 1;
                // With a fill color, the background is painted first and then the matching part of
                // the selection bitmap is copied on top; the source is the destination shifted by
                // updl, e.g. updl (2,32) and a rectangle at (40,50) read from (38,18).
                if (Style.SelectColor != Color.Transparent)
                {
                    AreaPainter.PaintRectangle(gr, selRect, Shape.Rectangle, Style.SelectFillStyle, Style.SelectColor, Style.SelectFadeColor, Style.SelectBorderStyle, Style.SelectBorderColor);
                    gr.DrawImage(selImg, selRect, new RectangleF(selRect.Location - (Size)updl, selRect.Size), GraphicsUnit.Pixel);
                }
                else
                {
                    // With a transparent fill only an outline is drawn, and only when the border
                    // style is not None.
                    Pen upen = new Pen(Style.SelectBorderColor);
                    if (Style.SelectBorderStyle == BorderStyle.Doted)
                        upen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    if (Style.SelectBorderStyle != BorderStyle.None)
                        gr.DrawRectangle(upen, selRect.X, selRect.Y, selRect.Width, selRect.Height);
                    upen.Dispose();
                    upen = null;
                }
            }
            else
            {
                // For several lines, the per-line rectangles are collected both as a region for
                // clipping and as a path for the outline.
                Region updr = new Region();
                System.Drawing.Drawing2D.GraphicsPath upath = new System.Drawing.Drawing2D.GraphicsPath();
                updr.MakeEmpty();
                for (int i = begline; i <= endline; i++)
                {
                    Line refline = new Line(coll[i].Intersect(itv));
                    RectangleF selRect = new RectangleF((PointF)GetPositionCoords(refline.Begin), m_Msr.Measure(refline));
                    if (refline.End.Where is ParagraphEndpoint)
                    {
                        selRect.Width += PARAGRAPH_ENDPOINT_SELECTION_WIDTH;
                    }
                    updr.Union(selRect);
                    upath.AddRectangle(selRect);
                }
                upath.CloseFigure();
                Region origClip = gr.Clip.Clone();
                // Clipping to the union lets the fill cover its bounds and the whole selection
                // bitmap be drawn, while only the selected parts appear.
                gr.IntersectClip(updr);
                if (Style.SelectColor != Color.Transparent)
                {
                    AreaPainter.PaintRectangle(gr, gr.ClipBounds, Shape.Rectangle, Style.SelectFillStyle, Style.SelectColor, Style.SelectFadeColor, BorderStyle.None, Color.Red);
                    gr.DrawImage(selImg, updl);
                }
                // The original clip is restored before the outline, which is drawn whether or not
                // the fill is transparent.
                gr.Clip = origClip;

                Pen upen = new Pen(Style.SelectBorderColor);
                if (Style.SelectBorderStyle == BorderStyle.Doted)
                    upen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                if (Style.SelectBorderStyle != BorderStyle.None)
                    gr.DrawPath(upen, upath);
                upen.Dispose();
                upen = null;
            }
        }

        /// <summary>
        /// Paints the control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The base background is painted before any style fill.
            base.OnPaintBackground(pevent);

            // A disabled control gets a plain light-gray fill and ignores both styles.
            if (!Enabled)
            {
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Rectangle, FillStyle.Solid, Color.LightGray, Color.LightGray, BorderStyle.None, Color.Gray);
                return;
            }

            Color drawColor = m_Style.BorderColor;
            // The FormManagerStyle background wins unless ControlHighlight is set; the fill is
            // skipped when the color is transparent and the fill is solid.
            if (FormManagerStyle != null && !this.m_ControlHighlight)
            {
                if (FormManagerStyle.BackColor != Color.Transparent || FormManagerStyle.FillStyle != FillStyle.Solid)
                {
                    AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Rectangle, FormManagerStyle.FillStyle, FormManagerStyle.BackColor, FormManagerStyle.FadeColor, BorderStyle.None, drawColor);
                }
                drawColor = FormManagerStyle.BorderColor;
            }
            else
            {
                if (m_Style.BackColor != Color.Transparent || m_Style.FillStyle != FillStyle.Solid)
                {
                    AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Rectangle, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, BorderStyle.None, drawColor);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // When RuntimeEngine.EvalEnd is true, only the base painting is done.
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd == true)
                return;

            // The window Region is applied once, on the first paint.
            if (!m_ShapeInvalidated)
            {
                OnInvalidateShape(this, EventArgs.Empty);
                m_ShapeInvalidated = true;
            }

            // The model stays locked for the whole paint, and all drawing goes into an off-screen
            // buffer that is copied to the screen at the end.
            TextObject.Lock();
            Image buffer = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(buffer);
            Color drawColor = m_Style.BorderColor;
            if (FormManagerStyle != null && !this.m_ControlHighlight)
            {
                drawColor = FormManagerStyle.BorderColor;
            }

            Image image, selImg;
            LineCollection lines = m_TextRenderer.Render();
            bool showSelection = !m_Caret.Selection.IsEmpty;

            // The visible range is found by mapping the top-left corner and the bottom edge to
            // positions; GetPositionFromCoords clamps points outside the text to the first or last
            // line.
            Interval shownInterval = new Interval(GetPositionFromCoords(new Point(0, 0)), GetPositionFromCoords(new Point(0, Size.Height)));
            int firstShownLine = lines.GetContainingLineIndex(shownInterval.Begin);
            int lastShownLine = lines.GetContainingLineIndex(shownInterval.End);
            Debug.Assert(firstShownLine >= 0);
            Debug.Assert(lastShownLine >= 0);
            // The range is widened to whole lines so the bitmap always holds complete lines.
            shownInterval = new Interval(lines[firstShownLine].Begin, lines[lastShownLine].End);
            float lineh = m_Msr.Measure(lines[0]).Height;
            LineCollection shownLines = lines.GetCollectionSubrange(firstShownLine, lastShownLine - firstShownLine + 1);

            // The text bitmap is rebuilt when the text version, the visible lines or the
            // horizontal offset changed, or when a selection is shown but no selection bitmap has
            // been drawn.
            if (m_TextImageCacheVersion != TextObject.VersionIndex || !shownInterval.Equals(m_TextImageCacheShownInterval) || m_TextImageCacheXOfs != TextOffset.X
                || (showSelection && !m_SelectionTextImageCached))
            {
                Size imCSz = new Size();
                imCSz.Width = Size.Width;
                // The bitmap is as wide as the control and holds the shown lines at the truncated
                // line height plus one pixel; 5 lines of 15.6 give 76 pixels.
                imCSz.Height = (int)lineh * shownLines.Count + 1;
                // Rows start at the first shown line, while X already carries the horizontal
                // scroll.
                Point origin = new Point(TextOffset.X, 0);
                image = new Bitmap(imCSz.Width, imCSz.Height);
                selImg = new Bitmap(imCSz.Width, imCSz.Height);

                Interval drawItv;
                // A full redraw is needed with no cache, a new text version, no overlap with the
                // cached lines, or a changed horizontal offset.
                if (m_TextImageCache == null || m_TextImageCacheVersion != TextObject.VersionIndex ||
                    !shownInterval.Intersects(m_TextImageCacheShownInterval) || m_TextImageCacheXOfs != TextOffset.X)
                {
                    drawItv = shownInterval;
                }
                else
                {
                    // re-use
                    int rushLineNo = lines.GetContainingLineIndex(m_TextImageCacheShownInterval.Begin);
                    Graphics igr = Graphics.FromImage(image);
                    igr.DrawImage(m_TextImageCache, 0, (int)(lineh * (rushLineNo - firstShownLine)));
                    igr.Dispose();

                    if (m_SelectionTextImageCached)
                    {
                        igr = Graphics.FromImage(selImg);
                        igr.DrawImage(m_SelectionTextImageCache, 0, (int)(lineh * (rushLineNo - firstShownLine)));
                        igr.Dispose();
                    }

                    // Only the part of the shown range not covered by the old bitmap is passed to
                    // the DrawingVisitor.
                    drawItv = shownInterval.CutOff(m_TextImageCacheShownInterval);
                }

                Graphics img = Graphics.FromImage(image);
                // Draws the shown lines with the initial format into the text bitmap.
                DrawingVisitor dv = new DrawingVisitor(m_Msr, m_Fmtconv, InitialCharacterFormat, m_Caret, m_DrawingCache, drawItv, false);
                dv.Draw(shownLines, origin, img);
                img.Dispose();

                // With a cached selection bitmap, only the same uncovered range is redrawn in the
                // selection format.
                if (showSelection && m_SelectionTextImageCached)
                {
                    img = Graphics.FromImage(selImg);
                    dv = new DrawingVisitor(m_Msr, m_Fmtconv, SelectionCharacterFormat, m_Caret, m_SelectionDrawingCache, drawItv, true);
                    dv.Draw(shownLines, origin, img);
                    img.Dispose();
                }
                else if (showSelection && !m_SelectionTextImageCached)
                {
                    img = Graphics.FromImage(selImg);
                    dv = new DrawingVisitor(m_Msr, m_Fmtconv, SelectionCharacterFormat, m_Caret, m_SelectionDrawingCache, shownInterval, true);
                    dv.Draw(shownLines, origin, img);
                    img.Dispose();

                    // set image caches
                    m_SelectionTextImageCached = true;
                }
                else // don't re-use selectionimage caches!
                    m_SelectionTextImageCached = false;
                // The previous bitmaps are disposed and replaced, and the keys that decide reuse
                // are recorded next.
                if (m_TextImageCache != null)
                    m_TextImageCache.Dispose();
                m_TextImageCache = image;
                if (m_SelectionTextImageCache != null)
                    m_SelectionTextImageCache.Dispose();
                m_SelectionTextImageCache = selImg;

                m_TextImageCacheVersion = TextObject.VersionIndex;
                m_TextImageCacheShownInterval = shownInterval;
                m_TextImageCacheXOfs = TextOffset.X;
            }
            else
            {
                // Unchanged state reuses both bitmaps without drawing.
                image = m_TextImageCache;
                selImg = m_SelectionTextImageCache;
            }

            Region oldClip = g.Clip.Clone();
            // Clipping to the inner rectangle keeps highlights, text and selection off the border
            // and scroll bar area.
            g.IntersectClip(new Rectangle(new Point(TopLeftBorderSize), InnerSize));
            // Highlights are painted before the text bitmap so the text appears on top; only those
            // intersecting the visible lines are drawn.
            if (m_Highlights != null)
            {
                for (int i = 0; i < m_Highlights.Length; i++)
                {
                    if (shownInterval.Intersects(m_Highlights[i].Interval))
                    {
                        DrawFilledInterval(g, m_Highlights[i].Interval,
                            Style.HighlightColor, Style.HighlightFadeColor, Style.HighlightFillStyle, Style.HighlightBorderColor, Style.BorderStyle);
                    }
                }
            }
            // The text bitmap is placed at the first shown line's Y and at X 0.
            Point imPos = TextOffset;
            imPos.Y += (int)(firstShownLine * lineh);
            imPos.X = 0;
            g.DrawImage(image, imPos);

            // The selection is drawn only while the control has focus.
            if (ShowSelection)
                DrawSelection(g, selImg, shownInterval, firstShownLine);

            // The clip is restored and the intersected region disposed.
            Region oldOldClip = g.Clip;
            g.Clip = oldClip;
            oldOldClip.Dispose();

            // With both bars shown, the corner square between them is filled with the system
            // control color.
            if (HScrolBarVisible && VScrolBarVisible)
                g.FillRectangle(SystemBrushes.Control, m_HorizScroll.Right, m_VertScroll.Bottom, m_VertScroll.Width, m_HorizScroll.Height);

            #region Border
            BorderStyle border = m_Style.BorderStyle;
            // A disabled control always gets a gray border.
            if (!Enabled)
            {
                drawColor = Color.Gray;
            }
            // The flat border is drawn at Width-1 and Height-1 so the one-pixel pen stays inside
            // the control.
            if (m_Style.Theme == Theme.Flat)
            {
                if (border == BorderStyle.Solid)
                {
                    Pen pen = new Pen(drawColor);
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    pen.Dispose();
                }
                else if (border == BorderStyle.Doted)
                {
                    Pen pen = new Pen(drawColor);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    pen.Dispose();
                }
            }
            else if (m_Style.Theme == Theme.Round)
            {
                // The round border follows the outer edge with 2-pixel cut corners, one pixel
                // inside the Region path built in OnInvalidateShape.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

                path.StartFigure();
                int x = 0;
                int y = 0;
                int width = Width;
                int height = Height;
                path.AddLine(x + 2, y, x + width - 2, y);
                path.AddLine(x + width - 1, y + 2, x + width - 1, y + height - 3);
                path.AddLine(x + width - 3, y + height - 1, x + 2, y + height - 1);
                path.AddLine(x, y + height - 3, x, y + 2);
                path.CloseFigure();

                if (border == BorderStyle.Solid)
                {
                    Pen pen = new Pen(drawColor);
                    g.DrawPath(pen, path);
                    pen.Dispose();
                }
                else if (border == BorderStyle.Doted)
                {
                    Pen pen = new Pen(drawColor);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawPath(pen, path);
                    pen.Dispose();
                }
            }
            #endregion

            // The buffer's Graphics is released before the buffer is copied to the screen, and the
            // model is unlocked last.
            g.Dispose();
            pe.Graphics.DrawImage(buffer, new Point(0, 0));

            buffer.Dispose();
            TextObject.Unlock();
        }

        protected override void OnResize(EventArgs e)
        {
            // When RuntimeEngine.EvalEnd is true, the whole resize handling, including
            // base.OnResize, is skipped.
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd == true)
                return;

            // A null sender reshapes the window without rebuilding formats.
            OnInvalidateShape(null, EventArgs.Empty);
            // Layout is redone for the new size before the base raises Resize, and the attached
            // label follows afterward.
            OnTextAreaChanged();
            base.OnResize(e);
            UpdateLabelControl();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // The attached label is resized and moved with the control.
            base.OnLocationChanged(e);
            UpdateLabelControl();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repainting matters because the selection is drawn only while focused.
            Invalidate();
            m_Caret.Shown = true;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Repainting removes the selection drawing, which depends on focus.
            Invalidate();
            m_Caret.HideCaret();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // True when Ctrl is held, whatever other modifiers are down.
            bool isCtrl = (e.Modifiers & Keys.Control) > Keys.None;

            // Style shortcuts apply only when enabled and not read-only; each toggles, so with a
            // bold selection Ctrl+B removes bold and otherwise adds it.
            if (this.m_EnableStyleChangeInput && !this.m_ReadOnly)
            {
                if (isCtrl)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.B:
                            AlterSelectionFontStyle(FontStyle.Bold, (SelectionFontStyle & FontStyle.Bold) == 0);
                            e.Handled = true;
                            break;
                        case Keys.I:
                            AlterSelectionFontStyle(FontStyle.Italic, (SelectionFontStyle & FontStyle.Italic) == 0);
                            e.Handled = true;
                            break;
                        case Keys.U:
                            AlterSelectionFontStyle(FontStyle.Underline, (SelectionFontStyle & FontStyle.Underline) == 0);
                            e.Handled = true;
                            break;
                        case Keys.T:
                            AlterSelectionFontStyle(FontStyle.Strikeout, (SelectionFontStyle & FontStyle.Strikeout) == 0);
                            e.Handled = true;
                            break;
                    }
                    // A handled shortcut returns right after the base call, skipping the caret
                    // refresh and repaint below.
                    if (e.Handled)
                    {
                        base.OnKeyDown(e);
                        return;
                    }
                }
            }
            if (IsMovementKey(e.KeyCode))
            {
                // With Shift held, the move is wrapped in StartSelecting and StopSelecting so the
                // selection extends from its anchor.
                bool startSel = false;
                if ((e.Modifiers & Keys.Shift) > Keys.None)
                    startSel = true;

                if (startSel)
                    m_Caret.StartSelecting();

                bool res = false;
                switch (e.KeyCode & Keys.KeyCode)
                {
                    case Keys.Left:
                        if (isCtrl)
                            res = m_Caret.MoveWordLeft();
                        else
                            res = m_Caret.MoveLeft();
                        break;
                    case Keys.Right:
                        if (isCtrl)
                            res = m_Caret.MoveWordRight();
                        else
                            res = m_Caret.MoveRight();
                        break;
                    case Keys.Up:
                        res = m_Caret.MoveUp();
                        break;
                    case Keys.Down:
                        res = m_Caret.MoveDown();
                        break;
                    case Keys.Home:
                        if (isCtrl)
                            res = m_Caret.MoveToBegin();
                        else
                            res = m_Caret.MoveToLineBegin();
                        break;
                    case Keys.End:
                        if (isCtrl)
                            res = m_Caret.MoveToEnd();
                        else
                            res = m_Caret.MoveToLineEnd();
                        break;
                    case Keys.PageUp:
                        res = m_Caret.MovePageUp();
                        break;
                    case Keys.PageDown:
                        res = m_Caret.MovePageDown();
                        break;
                }
                // A move that cannot be made, such as Left at the text start, calls
                // OnOperationFailed.
                if (!res)
                    OnOperationFailed();

                if (startSel)
                    m_Caret.StopSelecting();

                e.Handled = true;
            }
            // Delete removes the selection if any, otherwise the character at the caret; success
            // goes through OnTextEditted.
            if ((e.KeyCode & Keys.KeyCode) == Keys.Delete && !m_ReadOnly)
            {
                bool res;
                if (m_Caret.Selection.IsEmpty)
                    res = m_Caret.DeleteCharacter();
                else
                    res = m_Caret.DeleteSelection();
                if (!res)
                    OnOperationFailed();
                else
                    OnTextEditted();
                e.Handled = true;
            }
            if ((e.KeyCode & Keys.KeyCode) == Keys.Back && !m_ReadOnly)
            {
                bool res;
                // Backspace moves left and then deletes; at the text start the move fails, and the
                // && stops the delete.
                if (m_Caret.Selection.IsEmpty)
                    res = m_Caret.MoveLeft() && m_Caret.DeleteCharacter();
                else
                    res = m_Caret.DeleteSelection();
                if (!res)
                    OnOperationFailed();
                else
                    OnTextEditted();
                e.Handled = true;
            }
            // Select all and copy work in read-only mode, while cut and paste are blocked.
            if (isCtrl && (e.KeyCode & Keys.KeyCode) == Keys.A)
            {
                m_Caret.SelectAll();
                e.Handled = true;
            }
            if (isCtrl && (e.KeyCode & Keys.KeyCode) == Keys.C)
            {
                CopyToClipboard();
                e.Handled = true;
            }
            if (isCtrl && (e.KeyCode & Keys.KeyCode) == Keys.X && !m_ReadOnly)
            {
                // OnTextEditted runs after a cut whether or not anything was removed.
                CutToClipboard();
                OnTextEditted();
                e.Handled = true;
            }
            if (isCtrl && (e.KeyCode & Keys.KeyCode) == Keys.V && !m_ReadOnly)
            {
                // PasteFromClipboard already calls OnTextEditted, so a successful paste goes
                // through it a second time here.
                bool res = this.PasteFromClipboard();
                if (!res)
                    OnOperationFailed();
                else
                    OnTextEditted();
                e.Handled = true;
            }
            // After any key the caret is refreshed and the control repainted before the base
            // raises KeyDown.
            m_Caret.RefreshCaretPos();
            Invalidate();
            base.OnKeyDown(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Space are taken here, before key events, and only without modifiers
            // because keyData must match exactly; returning true stops their KeyPress so a space
            // is not inserted twice.
            if (keyData == Keys.Enter && !m_ReadOnly)
            {
                bool success = this.m_Caret.AddNewLine();
                if (!success)
                    OnOperationFailed();
                else
                    OnTextEditted();
                return true;
            }

            // Space inserts through the caret like any other character and reports failure through
            // OnOperationFailed.
            if (keyData == Keys.Space && !m_ReadOnly)
            {
                bool success = this.m_Caret.AddCharacter(' ');
                if (!success)
                    OnOperationFailed();
                else
                    OnTextEditted();
                return true;
            }
            // Other keys, and Enter or Space in read-only mode, go through normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only characters from space upward are inserted, so control characters such as
            // Backspace or Ctrl+C, handled in OnKeyDown, are not typed as text.
            if (e.KeyChar >= ' ' && !m_ReadOnly)
            {
                bool success = m_Caret.AddCharacter(e.KeyChar);
                if (!success)
                    OnOperationFailed();
                else
                    OnTextEditted();
            }
            m_Caret.RefreshCaretPos();
            Invalidate();
            base.OnKeyPress(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Each wheel event scrolls three style-font lines in the direction of Delta,
            // regardless of its size.
            if (e.Delta != 0)
            {
                // scroll by three lines
                if (TextSize.Height <= InnerSize.Height)
                    return;
                int move = (int)(Style.Font.GetHeight() * 3) * Math.Sign(e.Delta);
                // do not move beyond upper and lower boundary
                if (this.ScrollOffset.Y + move > 0)
                    move = -this.ScrollOffset.Y;
                if (this.ScrollOffset.Y + move < -(TextSize.Height - InnerSize.Height))
                    move = -this.ScrollOffset.Y - (TextSize.Height - InnerSize.Height);

                this.ScrollOffset = new Point(this.ScrollOffset.X, this.ScrollOffset.Y + move);
            };
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken first so the caret and selection appear.
            this.Focus();
            if (e.Button == MouseButtons.Left)
            {
                Position caretpos = GetPositionFromCoords(new Point(e.X, e.Y));
                // A double click on a character selects its parent Word by anchoring at the word
                // start and moving to its end; elsewhere it just places the caret.
                if (e.Clicks == 2)
                {
                    m_DoubleClicked = true;
                    if (caretpos.Where is Character)
                    {
                        Word wrd = (Word)caretpos.Where.Parent;
                        this.m_Caret.Position = wrd.Begin;
                        this.m_Caret.StartSelecting();
                        this.m_Caret.Position = wrd.End;
                    }
                    else
                        this.m_Caret.Position = caretpos;
                }
                else
                {
                    // A single click places the caret and anchors a selection there, which mouse
                    // moves extend until mouse up.
                    m_Caret.Position = caretpos;
                    this.m_Caret.StartSelecting();
                }
            }
            // The right button opens the context menu at the pointer without moving the caret.
            if (e.Button == MouseButtons.Right)
                this.m_ContextMenu.Show(this, new Point(e.X, e.Y));
            m_Caret.RefreshCaretPos();
            // Refresh repaints at once so the caret shows immediately.
            Refresh(); //draw caret
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The position is computed on every move, even with no button down.
            Position caretpos = GetPositionFromCoords(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left)
            {
                // After a double click, dragging snaps to whole words: the word start when the
                // pointer is before the selection anchor, otherwise the word end.
                if (m_DoubleClicked && caretpos.Where is Character)
                {
                    Word wrd = (Word)caretpos.Where.Parent;
                    if (m_Caret.SelectionStartpoint > caretpos)
                        m_Caret.Position = wrd.Begin;
                    else
                        m_Caret.Position = wrd.End;
                }
                else
                    m_Caret.Position = caretpos;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A double-click selection is kept as is and the flag reset; otherwise the caret
                // moves to the release point.
                if (this.m_DoubleClicked)
                    m_DoubleClicked = false;
                else
                    m_Caret.Position = GetPositionFromCoords(new Point(e.X, e.Y));

                // The selection stops extending when the left button is released.
                m_Caret.StopSelecting();
            }
            base.OnMouseUp(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            // Color and font changes rebuild the formats; the control Font is used only while no
            // Style is set.
            OnInitialFormatChanged();
            base.OnForeColorChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            OnInitialFormatChanged();
            base.OnFontChanged(e);
        }
        #endregion Private Methods

        #region ================= CONTEXT MENU =================
        private void m_contextMenu_Popup(object sender, EventArgs e)
        {
            // Cut, copy and delete are enabled only with a selection; their click handlers still
            // enforce read-only.
            this.m_ItmCopy.Enabled = this.m_ItmCut.Enabled = this.m_ItmDelete.Enabled = !this.m_Caret.Selection.IsEmpty;
            IDataObject data = Clipboard.GetDataObject();
            // Paste is enabled when the clipboard holds string data.
            this.m_ItmPaste.Enabled = data.GetDataPresent(typeof(string));
            // Select all is enabled only when the text is not empty.
            this.m_ItmSelectAll.Enabled = !(TextObject.End.ToInteger() == 0);
        }
        private void m_itmCut_Click(object sender, EventArgs e)
        {
            // Menu edits do nothing in read-only mode.
            if (m_ReadOnly) return;
            CutToClipboard();
            OnTextEditted();
        }
        private void m_itmCopy_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }
        private void m_itmPaste_Click(object sender, EventArgs e)
        {
            if (m_ReadOnly) return;
            // PasteFromClipboard raises OnTextEditted itself.
            PasteFromClipboard();
        }
        private void m_itmDelete_Click(object sender, EventArgs e)
        {
            if (m_ReadOnly) return;
            // Delete removes only a selection; without one it reports failure.
            if (this.m_Caret.DeleteSelection())
                OnTextEditted();
            else
                OnOperationFailed();
        }
        private void m_itmSelectAll_Click(object sender, EventArgs e)
        {
            // Select all works in read-only mode too.
            this.m_Caret.SelectAll();
        }
        #endregion ================= CONTEXT MENU =================

        #region Style Handlers
        private void OnInvalidate(object sender, EventArgs e)
        {
            // Raised by Style and StickyLabel changes: formats are rebuilt, the control repaints
            // at once, and the label layout is updated.
            OnInitialFormatChanged();
            Refresh();
            UpdateLabelControl();
        }

        private void OnInvalidateShape(object sender, EventArgs e)
        {
            // A new theme rebuilds the formats as the other style changes do; a resize or the
            // first paint only reshapes the window and keeps the text, caret and selection.
            if (sender == m_Style)
                OnInitialFormatChanged();
            // Flat theme gives the window a plain rectangular region over the whole control.
            if (Style.Theme == Theme.Flat)
            {
                this.Region = new Region(new Rectangle(0, 0, Width, Height));
            }
            else if (Style.Theme == Theme.Round)
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.StartFigure();
                int x = 0;
                int y = 0;
                int height = Height;
                int width = Width;
                // The round region path runs along Width and Height, one pixel further out than
                // the border path in OnPaint, which uses Width-1 and Height-1.
                path.AddLine(x + 2, y, x + width - 2, y);
                path.AddLine(x + width, y + 2, x + width, y + height - 3);
                path.AddLine(x + width - 3, y + height, x + 2, y + height);
                path.AddLine(x, y + height - 3, x, y + 2);
                path.CloseFigure();
                this.Region = new Region(path);
            }
            // Repaints within the new region.
            Invalidate();
        }
        #endregion Style Handlers

        #region Sticky Label
        /// <summary>
        /// Gets or sets the label attached to the control.
        /// </summary>
        [Category("Appearance")]
        [DescriptionAttribute("Gets or sets the control label.")]
        public StickyLabel StickyLabel
        {
            get
            {
                return m_StickyLabel;
            }
            set
            {
                // Handlers leave the old label before the swap; removing a new delegate works
                // because delegates compare by target and method.
                if (m_StickyLabel != null)
                {
                    m_StickyLabel.Invalidate -= new EventHandler(OnInvalidate);
                    m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
                }
                m_StickyLabel = value;
                if (m_StickyLabel != null)
                {
                    // The control then listens to the new label's invalidation and label-control
                    // changes.
                    m_StickyLabel.Invalidate += new EventHandler(OnInvalidate);
                    m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);
                }
            }
        }

        /// <summary>
        /// Detaches the handlers connected to the sticky label and its label control.
        /// </summary>
        public void ClearStickyHandlers()
        {
            // Detaches all handlers but keeps the StickyLabel reference.
            if (m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= new EventHandler(OnInvalidate);
                m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
                if (m_StickyLabel.LabelControl != null)
                {
                    this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged -= this.m_EventTextChanged;
                }
            }
        }

        private void OnLabelControlSet(object sender, EventArgs e)
        {
            // A label control may belong to one holder only: if another of the five listed control
            // types already holds it, that holder's LabelControl is cleared first.
            Control holder = StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl);
            if (holder != null)
            {
                if (holder is EditBox)
                    ((EditBox)holder).StickyLabel.LabelControl = null;
                else if (holder is ComboBox)
                    ((ComboBox)holder).StickyLabel.LabelControl = null;
                else if (holder is RichEditBox)
                    ((RichEditBox)holder).StickyLabel.LabelControl = null;
                else if (holder is RichComboBox)
                    ((RichComboBox)holder).StickyLabel.LabelControl = null;
                else if (holder is DatePicker)
                    ((DatePicker)holder).StickyLabel.LabelControl = null;
            }
            // This control is recorded as the holder, and the label handlers are removed before
            // being added so each is attached once.
            StickyLabelManager.Instance.AddLabel(((StickyLabel)sender).LabelControl, this);
            this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged -= this.m_EventTextChanged;
            this.StickyLabel.LabelControl.SizeChanged += this.m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged += this.m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged += this.m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged += this.m_EventTextChanged;
        }

        /// <summary>
        /// Sizes and places the label control around the control according to the sticky label settings.
        /// </summary>
        public void UpdateLabelControl()
        {
            // Returns at once while another label update or move is running.
            if (!m_CanUpdateLabelControl)
                return;

            try
            {
                try
                {
                    // Nothing is done without a label control or before EndInit; the finally block
                    // leaves the guard set to true.
                    if (this.StickyLabel.LabelControl == null || !m_Initialized)
                        return;
                    // The guard and the detached handlers keep the label's own size and location
                    // events from moving this control during the update.
                    m_CanUpdateLabelControl = false;

                    Control label = this.StickyLabel.LabelControl;
                    label.SizeChanged -= this.m_EventSizeChanged;
                    label.LocationChanged -= this.m_EventLocationChanged;
                    label.ParentChanged -= this.m_EventParentChanged;

                    int textWidth = 0;
                    int textHeight = 0;
                    int border = 0;
                    // A bordered label is laid out with a 2-pixel margin around the control.
                    if (this.StickyLabel.Border)
                        border = 2;
                    ContentAlignment align = this.StickyLabel.Alignment;

                    // A plain Label gets fixed size and its alignment; MiddleCenter is shown as
                    // MiddleLeft text, and the text is measured with a layout box 20 pixels larger
                    // than its measured size.
                    if (label is Label)
                    {
                        Label lbl = (Label)label;
                        lbl.AutoSize = false;
                        lbl.SetTextAlign(align);
                        if (align == ContentAlignment.MiddleCenter)
                            lbl.SetTextAlign(ContentAlignment.MiddleLeft);
                        Graphics g = Graphics.FromHwnd(lbl.Handle);
                        SizeF size = g.MeasureString(lbl.Text, lbl.Style.Font);
                        Region region;
                        Point displaySize = RuntimeEngine.MeasureDisplayString(g, lbl.Text, lbl.Style.Font, (int)size.Width + 20, (int)size.Height + 20, out region);
                        // Text width comes from MeasureDisplayString plus 2, and height from
                        // MeasureString plus 1.
                        textWidth = displaySize.X + 2;
                        textHeight = (int)size.Height + 1;
                        g.Dispose();
                    }
                    else if (label is RichLabel)
                    {
                        // A RichLabel's alignment is mapped to paragraph vertical and horizontal
                        // alignment, MiddleCenter again treated like MiddleLeft.
                        RichLabel rlbl = (RichLabel)label;
                        if (align == ContentAlignment.BottomCenter)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                        }
                        else if (align == ContentAlignment.BottomLeft)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                        }
                        else if (align == ContentAlignment.BottomRight)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                        }
                        else if (align == ContentAlignment.MiddleCenter || align == ContentAlignment.MiddleLeft)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                        }
                        else if (align == ContentAlignment.MiddleRight)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                        }
                        else if (align == ContentAlignment.TopCenter)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                        }
                        else if (align == ContentAlignment.TopLeft)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                        }
                        else if (align == ContentAlignment.TopRight)
                        {
                            rlbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                            rlbl.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                        }
                        Graphics g = Graphics.FromHwnd(rlbl.Handle);
                        SizeF size = g.MeasureString(rlbl.TextUnformatted, rlbl.Style.Font);
                        Region region;
                        // The rich label is measured on its unformatted text, like the plain
                        // label.
                        textWidth = RuntimeEngine.MeasureDisplayString(g, rlbl.TextUnformatted, rlbl.Style.Font, (int)size.Width + 20, (int)size.Height + 20, out region).X + 2;
                        textHeight = (int)size.Height + 1;
                        g.Dispose();
                    }

                    // The alignment selects the side where the text sits: left for MiddleLeft and
                    // MiddleCenter, right, top or bottom.
                    bool isMiddleLeft = align == ContentAlignment.MiddleLeft || align == ContentAlignment.MiddleCenter;
                    bool isMiddleRight = align == ContentAlignment.MiddleRight;
                    bool isTop = align == ContentAlignment.TopCenter || align == ContentAlignment.TopLeft || align == ContentAlignment.TopRight;
                    bool isBottom = align == ContentAlignment.BottomCenter || align == ContentAlignment.BottomLeft || align == ContentAlignment.BottomRight;

                    // AutoSize fits the label around the control plus the text; MiddleLeft with
                    // Left 100, Width 120, Height 20, text 40 and border 2 gives left 58, width
                    // 164, height 24.
                    if (this.StickyLabel.AutoSize)
                    {
                        if (isMiddleLeft)
                        {
                            label.Left = Left - textWidth - 2;
                            label.Top = Top - border;
                            label.Width = Width + textWidth + 2 * border;
                            label.Height = Height + 2 * border;
                        }
                        else if (isMiddleRight)
                        {
                            label.Left = Left - border;
                            label.Top = Top - border;
                            label.Width = Right - label.Left + 2 + border + textWidth;
                            label.Height = Height + 2 * border;
                        }
                        else if (isTop)
                        {
                            // A top label starts four pixels plus the text height above the
                            // control and is tall enough to reach its bottom plus the border.
                            label.Left = Left - border;
                            label.Top = Top - 2 - textHeight - 2;
                            label.Width = Width + 2 * border;
                            label.Height = Height + 3 + 2 * border + textHeight;
                        }
                        else if (isBottom)
                        {
                            label.Left = Left - border;
                            label.Top = Top - border;
                            label.Width = Width + 2 * border;
                            label.Height = Height + 2 * border + textHeight;
                        }
                    }
                    else
                    {
                        // Without AutoSize, StickyLabel.Size is the extra extent on the text side,
                        // and the label shape adds one-pixel corrections.
                        bool isLabel = label is Label;
                        bool isRichLabel = label is RichLabel;
                        Shape shape = Shape.Rectangle;
                        if (isLabel)
                            shape = ((Label)label).Style.Shape;
                        else if (isRichLabel)
                            shape = ((RichLabel)label).Style.Shape;
                        // Ellipse and rounded-rectangle labels get one more pixel of height on
                        // side layouts; square and rectangle labels lose one pixel on top or
                        // bottom layouts, in width for Label and in height for RichLabel.
                        bool sideShape = shape == Shape.Ellipse || shape == Shape.RoundedRectangle;
                        bool edgeShape = shape == Shape.Square || shape == Shape.Rectangle;

                        if (isMiddleLeft)
                        {
                            label.Width = this.StickyLabel.Size + Width + 2 * border;
                            label.Left = Left - border - this.StickyLabel.Size;
                            label.Top = Top - border;
                            label.Height = Height + 2 * border;
                            if ((isLabel || isRichLabel) && sideShape)
                                label.Height += 1;
                        }
                        else if (isMiddleRight)
                        {
                            label.Left = Left - border;
                            label.Top = Top - border;
                            label.Width = Width + this.StickyLabel.Size + 2 * border;
                            label.Height = Height + 2 * border;
                            if ((isLabel || isRichLabel) && sideShape)
                                label.Height += 1;
                        }
                        else if (isTop)
                        {
                            label.Left = Left - border;
                            label.Height = this.StickyLabel.Size + Height + 2 * border;
                            label.Top = Top - border - this.StickyLabel.Size;
                            label.Width = Width + 2 * border;
                            if (isLabel && edgeShape)
                                label.Width -= 1;
                            else if (isRichLabel && edgeShape)
                                label.Height -= 1;
                        }
                        else if (isBottom)
                        {
                            label.Left = Left - border;
                            label.Height = this.StickyLabel.Size + Height + 2 * border;
                            label.Top = Top - border + 1;
                            label.Width = Width + 2 * border;
                            if (isLabel && edgeShape)
                                label.Width -= 1;
                            else if (isRichLabel && edgeShape)
                                label.Height -= 1;
                        }
                    }

                    // The label joins the control's parent, and BringToFront keeps the control
                    // above the label that overlaps it.
                    if (Parent != null)
                        label.Parent = Parent;
                    BringToFront();
                    // Handlers are reattached once, including TextChanged, which was not detached
                    // above.
                    label.SizeChanged -= this.m_EventSizeChanged;
                    label.LocationChanged -= this.m_EventLocationChanged;
                    label.ParentChanged -= this.m_EventParentChanged;
                    label.TextChanged -= this.m_EventTextChanged;
                    label.SizeChanged += this.m_EventSizeChanged;
                    label.LocationChanged += this.m_EventLocationChanged;
                    label.ParentChanged += this.m_EventParentChanged;
                    label.TextChanged += this.m_EventTextChanged;
                    m_CanUpdateLabelControl = true;
                }
                catch
                {
                    this.StickyLabel.LabelControl = null;
                }
            }
            finally
            {
                // The guard is always reset, including on early return and failure.
                m_CanUpdateLabelControl = true;
            }
        }

        private void LabelControl_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// New label text changes the label's size, so the layout is redone.
        /// </summary>
        private void LabelControl_TextChanged(object sender, EventArgs e)
        {
            UpdateLabelControl();
        }

        private void LabelControl_ParentChanged(object sender, EventArgs e)
        {
            // The control follows the label into a new parent and then realigns; a null parent is
            // ignored.
            if (((Control)sender).Parent == null)
                return;
            Parent = ((Control)sender).Parent;
            LabelControl_LocationChanged(sender, e);
        }

        private void LabelControl_LocationChanged(object sender, EventArgs e)
        {
            // Location and size are read before the null check, so sender must be a Control.
            Point loc = ((Control)sender).Location;
            Size size = ((Control)sender).Size;
            if (this.StickyLabel.LabelControl == null)
                return;
            // Moves caused by UpdateLabelControl or by this handler itself are ignored.
            if (!m_CanUpdateLabelControl)
                return;
            m_CanUpdateLabelControl = false;

            // Places the control inside the label, reversing UpdateLabelControl; a label at X 58,
            // width 164 with border 2 puts a 120-wide control back at X 100.
            int border = 0;
            if (this.StickyLabel.Border)
                border = 2;
            ContentAlignment align = this.StickyLabel.Alignment;

            if (align == ContentAlignment.MiddleLeft || align == ContentAlignment.MiddleCenter)
            {
                Left = loc.X + size.Width - border - Width;
                Top = loc.Y + border;
            }
            else if (align == ContentAlignment.MiddleRight)
            {
                Left = loc.X + border;
                Top = loc.Y + border;
            }
            else if (align == ContentAlignment.TopCenter || align == ContentAlignment.TopLeft || align == ContentAlignment.TopRight)
            {
                Left = loc.X + border;
                // For top labels the control sits at the label's bottom; with AutoSize this brings
                // Top back exactly to its original value.
                Top = loc.Y + size.Height - 2 * border - Height + 1;
            }
            else if (align == ContentAlignment.BottomCenter || align == ContentAlignment.BottomLeft || align == ContentAlignment.BottomRight)
            {
                Left = loc.X + border;
                Top = loc.Y + border;
            }
            // The control is raised above the label and the guard reset.
            BringToFront();
            m_CanUpdateLabelControl = true;
        }
        #endregion Sticky Label


        #region Properties

        /// <summary>
        /// Gets or sets the control text
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Appearance")]
        public override string Text
        {
            get
            {
                // Plain text is produced from the model on every read.
                return (string)m_Txtconv.Visit(m_EntireText);
            }
            set
            {
                // An unchanged value returns early without raising OnTextChanged.
                if (Text.Equals(value))
                    return;
                // The model is replaced by one built from the plain string, and the base
                // OnTextChanged is raised rather than OnTextEditted, so highlights and this
                // class's TextChanged event are untouched.
                m_EntireText = new EntireText(this, value);
                OnTextChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets the text taken from text box's children with formatting information.
        /// </summary>
        [DescriptionAttribute("Text contained in the control with formatting marks included.")]
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(FormattedStringUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TextFormatted
        {
            get
            {
                // Formatted text is produced from the model on every read.
                return (string)m_Fmtconv.Visit(m_EntireText);
            }
            set
            {
                // Always rebuilds the model, with no equality check, and loads the marked-up
                // string into it.
                m_EntireText = new EntireText(this);
                TextObject.LoadFormattedString(value);
                OnTextChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets value indicating which scrollbar is shown.
        /// </summary>
        [DefaultValue(ScrollBars.Vertical)]
        [DescriptionAttribute("Indicates which scrollbars will be shown.")]
        [Category("Appearance")]
        public ScrollBars ScrollBars
        {
            get
            {
                return m_ScrollBars;
            }
            set
            {
                // Changing the bars changes the inner width, so the layout is redone.
                m_ScrollBars = value;
                OnTextAreaChanged();
            }
        }

        /// <summary>
        /// Gets or sets indicating if lines are automatically word-wrapped.
        /// </summary>
        [DefaultValue(true)]
        [DescriptionAttribute("Indicates if lines are automatically word-wrapped.")]
        [Category("Behavior")]
        public bool WordWrap
        {
            get
            {
                return m_WordWrap;
            }
            set
            {
                // Wrap changes line breaking, and enabling it also hides the horizontal bar (see
                // HScrolBarVisible).
                m_WordWrap = value;
                OnTextAreaChanged();
            }
        }

        /// <summary>
        /// Gets or sets whether the control is read-only.
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [DescriptionAttribute("Gets or sets whether the control is readonly.")]
        public bool ReadOnly
        {
            get
            {
                return m_ReadOnly;
            }
            set
            {
                // Read-only blocks edits in the key and menu handlers; moving, selecting and
                // copying still work.
                m_ReadOnly = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets size of text contained in the control.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size TextSize
        {
            get
            {
                TextObject.Lock();
                Size res;
                LineCollection coll = m_TextRenderer.Render();
                // With wrap, width is the inner width and height is line count times the first
                // line's height, e.g. 4 lines of 15.5 give 62; without wrap the whole collection
                // is measured and rounded up.
                if (this.WordWrap)
                {
                    float lh = m_Msr.Measure(coll[0]).Height;
                    res = new Size(this.InnerSize.Width, (int)(lh * coll.Count));
                }
                else
                {
                    res = Size.Ceiling(m_Msr.Measure(coll));
                }
                TextObject.Unlock();
                return res;
            }
        }

        /// <summary>
        /// Gets or sets position of text in the control.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point ScrollOffset
        {
            get
            {
                return m_ScrollOffset;
            }
            set
            {
                // Positive coordinates throw ArgumentException; valid values trigger OnScroll.
                if (value.X > 0 || value.Y > 0)
                    throw new ArgumentException();
                m_ScrollOffset = value;
                OnScroll();
            }
        }

        /// <summary>
        /// Gets character format according to API.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CharacterFormat InitialCharacterFormat
        {
            get
            {
                // Without a Style, the control Font in black is used; otherwise the Style font
                // with the FormManagerStyle fore color when set, or the Style's own, creating a
                // new format and brush on each read.
                if (m_Style == null)
                    return new CharacterFormat(Font, new SolidBrush(Color.Black), 0, System.Drawing.Text.HotkeyPrefix.None, false);
                CharacterFormat format = null;
                if (FormManagerStyle == null)
                {
                    format = new CharacterFormat(Style.Font, new SolidBrush(m_Style.ForeColor), 0, System.Drawing.Text.HotkeyPrefix.None, false);
                }
                else
                {
                    format = new CharacterFormat(Style.Font, new SolidBrush(FormManagerStyle.ForeColor), 0, System.Drawing.Text.HotkeyPrefix.None, false);
                }
                return format;
            }
        }

        /// <summary>
        /// Gets or sets foreground color of selected text.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color SelectionColor
        {
            get
            {
                // Selection color and font style are read from and written to the caret.
                return m_Caret.GetSelectionColor();
            }
            set
            {
                m_Caret.SetSelectionColor(value);
            }
        }

        /// <summary>
        /// Gets or sets font style of selected text.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontStyle SelectionFontStyle
        {
            get
            {
                // The style shortcuts in OnKeyDown read this to decide whether to add or remove a
                // style.
                return m_Caret.GetSelectionFontStyle();
            }
            set
            {
                m_Caret.SetSelectionFontStyle(value);
            }
        }

        /// <summary>
        /// Gets or sets index of start of currently selected text.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get
            {
                // The start is the selection's begin index, not the caret position.
                return m_Caret.Selection.Begin.ToInteger();
            }
            set
            {
                Position pos;
                // An index at or past the end puts the caret at the text end.
                if (value >= TextObject.End.ToInteger())
                    pos = TextObject.End;
                else
                    pos = Position.FromInteger(value, TextObject);
                this.m_Caret.Position = pos;
            }
        }

        /// <summary>
        /// Gets or sets number of characters currently selected.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get
            {
                return m_Caret.Selection.Length;
            }
            set
            {
                // Selects value characters from the current selection begin, clamped to the end;
                // begin 5, length 10 in 12 characters selects 5 to 12.
                Position pos = m_Caret.Selection.Begin;
                m_Caret.Position = pos;
                m_Caret.StartSelecting();
                if (pos.ToInteger() + value >= TextObject.End.ToInteger())
                {
                    m_Caret.Position = TextObject.End;
                }
                else
                {
                    m_Caret.Position = Position.FromInteger(pos.ToInteger() + value, TextObject);
                }
                m_Caret.StopSelecting();
            }
        }

        /// <summary>
        /// Gets or sets style properties of the control.
        /// </summary>
        [DescriptionAttribute("Gets or sets the style of the control.")]
        [Category("Appearance")]
        public RichEditBoxStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                // Style event handlers are moved from the old Style to the new one; assigning a
                // Style does not repaint by itself.
                if (m_Style != null)
                {
                    m_Style.Invalidate -= new EventHandler(OnInvalidate);
                    m_Style.InvalidateShape -= new EventHandler(OnInvalidateShape);
                }
                m_Style = value;
                if (m_Style != null)
                {
                    m_Style.Invalidate += new EventHandler(OnInvalidate);
                    m_Style.InvalidateShape += new EventHandler(OnInvalidateShape);
                }
            }
        }

        /// <summary>
        /// Read only by OnKeyDown, and ignored while the control is read-only.
        /// </summary>
        [Category("Behavior"),
        DefaultValue(true),
        DescriptionAttribute("Gets or sets whether control supports input of style formatting key strokes - Bold:CTRL+B, Underline:CTRL+U, Italic:CTRL+I, Strikeout:CTRL+T")]
        public bool EnableStyleChangeInput
        {
            get
            {
                return this.m_EnableStyleChangeInput;
            }
            set
            {
                this.m_EnableStyleChangeInput = value;
            }
        }

        /// <summary>Returns Text field of TextBox instance.</summary>
        internal EntireText TextObject
        {
            get
            {
                return m_EntireText;
            }
        }
        /// <summary>Offset of current text inside the control; includes scrolling.</summary>
        private Point TextOffset
        {
            get
            {
                // Border plus scroll; scroll (0,-30) gives (2,-28).
                Point pnt = new Point(TopLeftBorderSize.Width, TopLeftBorderSize.Height);
                pnt.X += ScrollOffset.X;
                pnt.Y += ScrollOffset.Y;
                return pnt;
            }
        }
        /// <summary>
        /// Offset of TextBox's left/top edge (excluding borders).
        /// </summary>
        private Size TopLeftBorderSize
        {
            get
            {
                // The border width is a fixed 2 pixels on each side.
                return new Size(2, 2);
            }
        }
        /// <summary>
        /// Size of all borders (left/right/top/bottom).
        /// </summary>
        private Size TotalBorderSize
        {
            get
            {
                // Twice the top-left border, 4 by 4.
                return new Size(TopLeftBorderSize.Width * 2, TopLeftBorderSize.Height * 2);
            }
        }
        /// <summary>
        /// Returns dimensions of inner area - Border's width and all kinds of padding subtracted.
        /// </summary>
        internal Size InnerSize
        {
            get
            {
                // Subtracts borders, twice the measuring gap rounded, and visible bars; 200x100
                // with gap 1.7 and a 17-wide vertical bar gives 176x96.
                Size sz = Size - TotalBorderSize;
                sz.Width -= (int)(0.5 + 2 * m_Sdu.GetMeasureStringVerticalGap(m_Sdu.DummyGraphics, InitialCharacterFormat.Font));
                if (VScrolBarVisible)
                    sz.Width -= m_VertScroll.Width;
                if (HScrolBarVisible)
                    sz.Height -= m_HorizScroll.Height;

                // If either dimension goes negative, both become zero.
                if (sz.Width < 0 || sz.Height < 0)
                    sz = new Size(0, 0);
                return sz;
            }
        }
        /// <summary>
        /// Returns CharacterFormat used to draw selected text.
        /// </summary>
        private CharacterFormat SelectionCharacterFormat
        {
            get
            {

                // The selection format uses the Style fore color unless a FormManagerStyle applies
                // and ControlHighlight is off.
                CharacterFormat format = new CharacterFormat(Style.Font, new SolidBrush(Style.ForeColor), 0, System.Drawing.Text.HotkeyPrefix.None, false);
                if (FormManagerStyle != null && !this.m_ControlHighlight)
                {
                    format = new CharacterFormat(Style.Font, new SolidBrush(FormManagerStyle.ForeColor), 0, System.Drawing.Text.HotkeyPrefix.None, false);
                }
                return format;
            }
        }

        private bool ShowSelection
        {
            get
            {
                // The selection is drawn only while focused.
                return Focused;
            }
        }
        internal bool VScrolBarVisible
        {
            get
            {
                // The vertical bar shows when it exists, fits in the control width, and ScrollBars
                // is Vertical or Both.
                return m_VertScroll != null && this.Width > m_VertScroll.Width && (this.ScrollBars == ScrollBars.Vertical || this.ScrollBars == ScrollBars.Both);
            }
        }

        internal Rectangle HScrolBarRect
        {
            get
            {
                return new Rectangle(m_HorizScroll.Location, m_HorizScroll.Size);
            }
        }

        internal Rectangle VScrolBarRect
        {
            get
            {
                return new Rectangle(m_VertScroll.Location, m_VertScroll.Size);
            }
        }

        internal bool HScrolBarVisible
        {
            get
            {
                // The horizontal bar additionally needs WordWrap off.
                return m_HorizScroll != null && this.Height > m_HorizScroll.Height && !this.WordWrap && (this.ScrollBars == ScrollBars.Horizontal || this.ScrollBars == ScrollBars.Both);
            }
        }

        #region Hide

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // These overrides only forward to the base while hiding the properties from the
            // property grid and serialization.
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        /// <summary>
        /// Gets or sets the background image displayed in the control.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }
        /// <summary>
        /// Gets or sets the foreground color of the control.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;

            }
            set
            {
                base.ForeColor = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether text displayed by the control is displayed from 
        /// right to left.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
        /// <summary>
        /// Gets or sets the font used to display the control.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        #endregion

        #endregion Properties

        #region ISupportInitialize Members

        public void BeginInit()
        {
            // While initializing, UpdateLabelControl does nothing.
            this.m_Initialized = false;
        }

        public void EndInit()
        {
            // Label handlers are removed and re-added so each is attached once, and a set label
            // control is registered with this control.
            Invalidate();
            if (this.m_StickyLabel != null)
            {
                this.m_StickyLabel.Invalidate -= new EventHandler(OnInvalidate);
                this.m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
                this.m_StickyLabel.Invalidate += new EventHandler(OnInvalidate);
                this.m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);
                if (this.m_StickyLabel.LabelControl != null)
                {
                    StickyLabelManager.Instance.AddLabel(this.m_StickyLabel.LabelControl, this);
                    this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged -= this.m_EventTextChanged;
                    this.StickyLabel.LabelControl.SizeChanged += this.m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged += this.m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged += this.m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged += this.m_EventTextChanged;
                }
            }

            // Setting initialized last lets later UpdateLabelControl calls run.
            this.m_Initialized = true;
        }

        #endregion
        #region IFormManagerControl Members
        /// <summary>
        /// Gets or sets the <see cref="FormManagerStyle"></see> to use a group of controls style.
        /// </summary>
        [DescriptionAttribute("Gets or sets the name of the FormManager style.")]
        [Category("Appearance")]
        [DefaultValue(null),
        Editor(typeof(FormManagerStyleUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public FormManagerStyle FormManagerStyle
        {
            get
            {
                return m_FormManagerStyle;
            }
            set
            {
                // The control is moved from the old style's FormManager to the new one, and the
                // control repaints.
                if (this.m_FormManagerStyle != null && this.m_FormManagerStyle.FormManager != null)
                    this.m_FormManagerStyle.FormManager.RemoveControl(this);
                this.m_FormManagerStyle = value;
                if (this.m_FormManagerStyle != null && this.m_FormManagerStyle.FormManager != null)
                    this.m_FormManagerStyle.FormManager.AddControl(this);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Designer reset for the FormManagerStyle property, clearing it.
        /// </summary>
        private void ResetFormManagerStyle()
        {
            this.FormManagerStyle = null;
        }
        #endregion

        /// <summary>Sets a predefined style.</summary>
        public void SetMoneyBlueStyle()
        {
            // Each preset starts from SetDefaultStyle and then changes colors.
            SetDefaultStyle();
            Style.BorderColor = Color.CornflowerBlue;
        }
        /// <summary>Sets a predefined style.</summary>
        public void SetLightSkyStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.LightCyan;
            Style.BorderColor = Color.CornflowerBlue;
        }
        /// <summary>Sets a predefined style.</summary>
        public void SetRedAlertStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.MistyRose;
            Style.BorderColor = Color.Red;
        }
        /// <summary>Sets a predefined style.</summary>
        public void SetOrangeBoxStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.NavajoWhite;
            Style.BorderColor = Color.DarkOrange;
        }
        /// <summary>
        /// Resets the style to the default settings.
        /// </summary>
        public void SetDefaultStyle()
        {
            // The fore color survives the reset; the new Style is assigned through the property so
            // its handlers are attached before Refresh.
            Color fc = Style.ForeColor;
            Style = new RichEditBoxStyle();
            Style.ForeColor = fc;
            this.Refresh();
        }

        internal void ApplyBox(RichEditBox box)
        {
            // Copies another box's settings, text, placement, style and label style onto this one.
            this.ReadOnly = box.ReadOnly;
            this.RightToLeft = box.RightToLeft;
            this.ScrollBars = box.ScrollBars;
            this.TabStop = box.TabStop;
            this.WordWrap = box.WordWrap;
            this.Text = box.Text;
            this.Location = box.Location;
            this.Size = box.Size;
            this.Parent = box.Parent;
            this.Text = box.Text;
            this.Style.ApplyStyle(box.Style);
            this.StickyLabel.ApplyStyle(box.StickyLabel);

            Point loc = this.Location;
            // This box is then moved 10 pixels below its own bottom; a box at (10,20) with height
            // 25 ends at (10,55).
            loc.Offset(0, this.Height + 10);
            this.Location = loc;
        }

        /// <summary>
        /// Gets or sets the desctiption of the control. It is then used in the ControlHighlight component
        /// when DescriptionControl is set.
        /// </summary>
        [DescriptionAttribute("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
        [Category("Appearance")]
        public string Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                // Only stored for the ControlHighlight component to read.
                this.m_Description = value;
            }
        }

        public bool ControlHighlight
        {
            get
            {
                return this.m_ControlHighlight;
            }
            set
            {
                // Changing it does not repaint; the colors it selects appear on the next paint.
                this.m_ControlHighlight = value;
            }
        }
    }
}
