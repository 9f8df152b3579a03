/*
 * A Windows Forms editing control that keeps a formatted document model and lets paragraphs and
 * selected runs carry their own character formatting. A TextRenderer lays the EntireText out into
 * a LineCollection using a MeasuringVisitor. The same layout converts positions to pixels and
 * back, and feeds the DrawingVisitor that paints the visible lines into cached bitmaps. The Caret
 * object owns the cursor and the selection and carries out every edit. Keyboard, mouse and
 * context-menu handlers call it and then OnTextEditted, which refreshes scroll ranges, highlights
 * and the caret. Style and sticky-label objects raise events that rebuild the formats, the window
 * region and the placement of a companion label. Objects that depend on layout are rebuilt
 * whenever the inner width, wrapping, formats or text change.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Threading;

using ObriRex.EntrySet.Controls.RichEditBoxHelper;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;

using TextRenderer = ObriRex.EntrySet.Controls.RichEditBoxHelper.TextRenderer;

#endregion


namespace ObriRex.EntrySet.Controls
{
    #region RichEditBox Control

    /// <summary>
    /// This components works like <see cref="System.Windows.Forms.TextBox"/>, but allows separate formatting of paragraphs.
    /// </summary>
    [DefaultProperty("Style")]
    [ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")]
    [DefaultBindingProperty("Text")]
    [LicenseProviderAttribute(typeof(EncryptedLicenseProvider))]
    [ToolboxItem(true)]
    [System.Reflection.DefaultMember("")]
    [Designer(typeof(RichEditBoxDesigner))]
    [DefaultEvent("TextChanged")]
    [Serializable]
    public class RichEditBox : Control, ISupportInitialize, IFormManagerControl, IControlDescription, IStickyLabelControl, IControlHighlight
    {
        /// <summary>
        /// Matches the signature of ScreenTipCtrlImpl.ShowUp, so OnTooltipProc can marshal that
        /// call onto the control's thread with Invoke.
        /// </summary>
        internal delegate void RibbonTipDelegate(bool animate, int delay);
        /// <summary>
        /// Extra pixels added to a highlight or selection rectangle whose line piece ends at a
        /// ParagraphEndpoint, so a selected paragraph end shows as a small block after the last
        /// character.
        /// </summary>
        private const int PARAGRAPH_ENDPOINT_SELECTION_WIDTH = 3;

        #region Private variables
        /// <summary>
        /// Tip content shown on hover; the tooltip timer path does nothing while its Active flag is
        /// false.
        /// </summary>
        private ScreenTip m_ScreenTip = null;
        /// <summary>
        /// Never added to the form or shown; it only serves as the key into
        /// TimingManager.Instance.Data, so enter and leave look up the same timing entry for this
        /// box.
        /// </summary>
        private System.Windows.Forms.Control m_Tooltip = new System.Windows.Forms.Control();
        /// <summary>
        /// Built anew each time the hover timer fires with the pointer still marked as hovering;
        /// OnMouseLeave hides it if it is shown.
        /// </summary>
        private ScreenTipCtrlImpl m_ToolTip = null;
        /// <summary>
        /// Set on enter and on every mouse move, and consumed by OnTooltipProc, so one hover
        /// produces at most one tip.
        /// </summary>
        private bool m_MouseHover = false;

        private System.ComponentModel.Container components;

        #region Content
        /// <summary>
        /// Converter whose true flag makes it emit formatting marks; TextFormatted reads through
        /// it, and the measurer and drawing visitors receive it.
        /// </summary>
        internal ToStringConversionVisitor m_Fmtconv;
        /// <summary>
        /// Plain-text converter that backs the Text getter.
        /// </summary>
        internal ToStringConversionVisitor m_Txtconv;
        /// <summary>
        /// Measures lines and elements with the current initial format. OnInitialFormatChanged
        /// replaces it and then reassigns TextFormatted, which builds a renderer on the new
        /// measurer.
        /// </summary>
        internal MeasuringVisitor m_Msr;
        /// <summary>
        /// Turns m_EntireText into lines for a fixed width and wrap mode. It is replaced when the
        /// inner size, the wrap setting, the scrollbar setting or the text changes, because none of
        /// these can be updated in place.
        /// </summary>
        internal TextRenderer m_TextRenderer;
        /// <summary>
        /// Document model, replaced wholesale by the Text and TextFormatted setters. Layout, hit
        /// testing and painting lock it while they read.
        /// </summary>
        private EntireText m_EntireText;
        /// <summary>
        /// Shared helper that supplies a measuring Graphics and the font-dependent horizontal gap
        /// used for the text start position.
        /// </summary>
        private StringDrawUtils m_Sdu;
        /// <summary>
        /// Holds the caret position and the selection and performs every edit. OnTextChanged
        /// recreates it, so any text replacement loses the selection.
        /// </summary>
        private Caret m_Caret;
        #endregion

        #region Content cache
        /// <summary>
        /// Drawing cache for the normal initial format. It is rebuilt together with the selection
        /// cache whenever the initial format changes.
        /// </summary>
        private DrawingCache m_DrawingCache;
        /// <summary>
        /// Drawing cache for the selection format, used when selected text is drawn in selection
        /// colors.
        /// </summary>
        private DrawingCache m_SelectionDrawingCache;
        /// <summary>
        /// Bitmap of the lines visible at the last rebuild. It stays valid while the text version,
        /// the shown interval and the horizontal text offset all match the recorded values.
        /// </summary>
        private Image m_TextImageCache = null;
        /// <summary>
        /// TextObject.VersionIndex recorded when the bitmap was built; setting it to -1 marks the
        /// cache stale so the next paint redraws.
        /// </summary>
        private int m_TextImageCacheVersion = -1;
        /// <summary>
        /// Horizontal text offset at cache time. Horizontal scrolling shifts every glyph, so any
        /// change forces a rebuild.
        /// </summary>
        private int m_TextImageCacheXOfs = 0;
        /// <summary>
        /// Text range covered by the cached bitmaps, widened to whole lines.
        /// </summary>
        private Interval m_TextImageCacheShownInterval = null;
        /// <summary>
        /// The same lines drawn in the selection format. DrawSelection copies pieces of it into the
        /// selection rectangles so selected text shows in selection colors.
        /// </summary>
        private Image m_SelectionTextImageCache = null;
        /// <summary>
        /// True once the selection bitmap holds drawn text. A rebuild that finds no selection
        /// clears it, so the next selection triggers a full redraw of that bitmap.
        /// </summary>
        private bool m_SelectionTextImageCached = false;
        #endregion

        #region Scrolling support
        private bool m_WordWrap = true;
        private ScrollBars m_ScrollBars = ScrollBars.Vertical;
        /// <summary>
        /// Both components stay zero or negative, as the ScrollOffset setter enforces; e.g. (0,
        /// -45) means the text is moved 45 pixels up.
        /// </summary>
        private Point m_ScrollOffset = new Point(0, 0);
        #endregion

        /// <summary>
        /// When false, Ctrl+B, Ctrl+I, Ctrl+U and Ctrl+T skip the style toggles in OnKeyDown.
        /// </summary>
        private bool m_EnableStyleChangeInput = true;

        #region Highlighting

        /// <summary>
        /// Matches set by HighlightStringAll and painted behind the text. OnTextEditted drops them
        /// on every edit because their intervals describe the old text.
        /// </summary>
        private StringSearchInterval[] m_Highlights = null;

        #endregion

        #region Scrollbars

        /// <summary>
        /// Child scrollbars whose values are the negated components of ScrollOffset.
        /// </summary>
        private SystemVScrollBar m_VertScroll;
        private SystemHScrollBar m_HorizScroll;

        #endregion

        #region Context menu stuff
        /// <summary>
        /// Cut, Copy, Paste, Delete, separator and Select All, built by InitializeComponent. The
        /// Popup handler sets which items are enabled.
        /// </summary>
        private ContextMenu m_ContextMenu = null;
        private MenuItem m_ItmCut = null;
        private MenuItem m_ItmCopy = null;
        private MenuItem m_ItmPaste = null;
        private MenuItem m_ItmDelete = null;
        private MenuItem m_ItmSeparator1 = null;
        private MenuItem m_ItmSelectAll = null;
        #endregion

        /// <summary>
        /// Set by a double click. Until the next left button up, dragging extends the selection by
        /// whole words, and that button up leaves the caret where it is.
        /// </summary>
        private bool m_DoubleClicked = false;


        /// <summary>
        /// Visual style. Its Invalidate and InvalidateShape events are wired in the constructor and
        /// moved by the Style setter.
        /// </summary>
        private RichEditBoxStyle m_Style;
        /// <summary>
        /// Lets OnPaint call OnInvalidateShape once, so the window region exists before the first
        /// frame is shown.
        /// </summary>
        private bool m_ShapeInvalidated = false;

        private bool m_ReadOnly = false;

        private StickyLabel m_StickyLabel = null;
        /// <summary>
        /// Cleared while OnInitialFormatChanged reloads the text, so a format change does not raise
        /// this class's TextChanged event.
        /// </summary>
        private bool m_CanFireTextChanged = true;
        /// <summary>
        /// Reentrancy guard: moving the label control raises its LocationChanged, whose handler
        /// would move this box again. Both UpdateLabelControl and LabelControl_LocationChanged
        /// check and clear it.
        /// </summary>
        private bool m_CanUpdateLabelControl = true;
        private FormManagerStyle m_FormManagerStyle = null;

        /// <summary>
        /// The label handlers are stored as single instances, so a -= followed by += on the label
        /// control leaves exactly one subscription, however often it runs.
        /// </summary>
        EventHandler m_EventSizeChanged;
        EventHandler m_EventLocationChanged;
        EventHandler m_EventParentChanged;
        EventHandler m_EventTextChanged;
        /// <summary>
        /// False until EndInit runs outside the designer or Initialized is called; until then label
        /// sizing and label-driven moves do nothing.
        /// </summary>
        private bool m_Initialized = false;

        #endregion // Private variables

        public RichEditBox()
        {
            // Created first, because the StickyLabel wiring in EndInit and OnLabelControlSet
            // reuses these exact instances.
            m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
            m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
            m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
            m_EventTextChanged = new EventHandler(LabelControl_TextChanged);

            m_ScreenTip = new ScreenTip();

            // Run the evaluation period detection code
            RuntimeEngine.Run(GetType(), this);

            // ResizeRedraw repaints on any size change, since the border and scrollbar corner
            // depend on the full size; double buffering avoids flicker.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, false);

            // The style is created before the measuring objects, because InitialCharacterFormat
            // reads its font and fore color.
            m_Style = new RichEditBoxStyle();
            m_Style.Invalidate += new EventHandler(OnInvalidate);
            m_Style.InvalidateShape += new EventHandler(OnInvalidateShape);

            m_StickyLabel = new StickyLabel();
            m_StickyLabel.Invalidate += new EventHandler(OnInvalidate);

            // Builds only the context menu; the text objects below do not depend on it.
            InitializeComponent();

            Cursor = Cursors.IBeam;

            m_WordWrap = true;
            m_ScrollOffset = new Point(0, 0);

            m_ScrollBars = ScrollBars.Vertical;

            // The order matters: the renderer needs the model and the measurer, and the measurer
            // needs the format converter and the initial format.
            m_EntireText = new EntireText(this);
            m_Fmtconv = new ToStringConversionVisitor(true);
            m_Txtconv = new ToStringConversionVisitor(false);
            m_Sdu = StringDrawUtils.GetInstance();
            m_Msr = new MeasuringVisitor(m_Sdu.DummyGraphics, InitialCharacterFormat, m_Fmtconv);
            // At this point the scrollbar fields are still null, so InnerSize counts no scrollbar.
            // The final Size assignment raises OnResize, which rebuilds the renderer with the real
            // inner width.
            m_TextRenderer = new TextRenderer(InnerSize.Width, WordWrap, m_Msr, m_EntireText);
            m_Caret = new Caret(this);

            m_DrawingCache = new DrawingCache(InitialCharacterFormat);
            m_SelectionDrawingCache = new DrawingCache(SelectionCharacterFormat);

            // -1 marks the bitmap cache as stale, so the first paint draws every visible line.
            m_TextImageCacheVersion = -1;
            m_TextImageCacheShownInterval = new Interval(TextObject.Begin, TextObject.Begin);

            m_VertScroll = new SystemVScrollBar();
            m_HorizScroll = new SystemHScrollBar();

            // Hidden until UpdateScrollbarsLayout decides visibility from the ScrollBars setting
            // and the control size.
            m_VertScroll.Visible = false;
            m_VertScroll.Minimum = 0;
            // Both bars share one handler, which tells them apart by sender.
            m_VertScroll.Scroll += new ScrollEventHandler(OnScrollBarScrolled);
            m_VertScroll.Cursor = Cursors.Default;

            m_HorizScroll.Visible = false;
            m_HorizScroll.Minimum = 0;
            m_HorizScroll.Scroll += new ScrollEventHandler(OnScrollBarScrolled);
            m_HorizScroll.Cursor = Cursors.Default;

            // Added as child controls, so they paint and take input over the drawn text area.
            Controls.Add(m_VertScroll);
            Controls.Add(m_HorizScroll);

            m_DoubleClicked = false;

            m_Highlights = null;

            // Assigned last, because the resize path touches the region, the renderer, the
            // scrollbars and the caret, and all of them exist by now.
            Size = new Size(160, 64);
        }

        #region ScreenTip
        /// <summary>
        /// Timer callback for the hover tip; it can run off the UI thread, which is why the tip is
        /// shown through Invoke. It clears m_MouseHover before checking Active, so a stale hover is
        /// consumed either way.
        /// </summary>
        private void OnTooltipProc(TimingData sender, TimingEventArgs a)
        {
            if (!m_MouseHover) return;
            m_MouseHover = false;
            if (!m_ScreenTip.Active) return;

            m_ToolTip = new ScreenTipCtrlImpl(m_ScreenTip, this);
            // Runs ShowUp on the control's thread with no animation and the 3000 argument.
            Invoke(new RibbonTipDelegate(m_ToolTip.ShowUp), new object[] { false, 3000 });
        }
        #endregion

        #region Validation stuff
        /// <summary>
        /// After validation every binding writes the control's value back to its data source, so
        /// bound data takes edits made before focus leaves.
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);

            foreach (Binding b in this.DataBindings)
                b.WriteValue();
        }
        #endregion

        #region Form stuff
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Position evaluation

        internal Point GetPositionCoords(Position pos)
        {
            TextObject.Lock();
            PointF res = TextOffset;
            res.X += m_Sdu.GetMeasureStringVerticalGap(
                m_Sdu.DummyGraphics, InitialCharacterFormat.Font) + 1;
            // Render supplies the current layout; the lock taken just above keeps the model from
            // changing during the lookup.
            LineCollection linecol = m_TextRenderer.Render();
            // Every line is treated as having the height of the first line; the same rule is used
            // by hit testing, painting and TextSize, so they agree.
            float lineHeight = m_Msr.Measure(linecol[0]).Height;
            int containing = linecol.GetContainingLineIndex(pos);
            res.Y += lineHeight * containing;
            res.X += m_Msr.Measure(new Line(linecol[containing].Begin, pos)).Width;

            TextObject.Unlock();
            return Point.Round(res);
        }

        /// <summary>
        /// Inverse of GetPositionCoords. It removes the same offsets, steps down whole line heights
        /// until the point falls in a line, then steps right one element at a time while the point
        /// is past half of the next element's width.
        /// </summary>
        internal Position GetPositionFromCoords(Point pnt)
        {
            TextObject.Lock();
            pnt.X -= ( TextOffset.X
                + (int)m_Sdu.GetMeasureStringVerticalGap(
                m_Sdu.DummyGraphics, InitialCharacterFormat.Font) + 1 );
            pnt.Y -= TextOffset.Y;

            LineCollection lc = m_TextRenderer.Render();
            int containing = 0;
            float lineheight = m_Msr.Measure(lc[containing]).Height;
            while (containing + 1 < lc.Count && pnt.Y >= lineheight)
            {
                pnt.Y -= (int)lineheight;
                containing++;
            }

            Position res = lc[containing].Begin;
            float charWidth = m_Msr.Measure(res.Where).Width;
            // Snaps to the nearer element edge. Example: widths of 8 and X = 13: 13 > 4 gives X =
            // 5 after the first element, 5 > 4 gives X = -3 after the second, so the result is
            // after the second element. Stopping at the line End makes clicks past the line end
            // land at its end.
            while (res < lc[containing].End && pnt.X > charWidth / 2)
            {
                pnt.X -= (int)charWidth;
                res++;
                charWidth = m_Msr.Measure(res.Where).Width;
            }

            TextObject.Unlock();
            return res;
        }

        #endregion

        #region Selection and caret

        /// <summary>
        /// Takes focus first, because the selection is painted only while the control is focused.
        /// </summary>
        public void SelectAll()
        {
            Focus();
            m_Caret.SelectAll();
        }

        /// <summary>
        /// Scrolls just enough to bring the caret inside the inner area. Example: inner height 60,
        /// caret Y 58, caret height 13 gives 58 + 13 + 1 - 60 = 12, so ScrollOffset.Y drops by 12.
        /// </summary>
        public void ScrollToCaret()
        {
            // Special case
            if (Width == 0) return;

            Focus();

            Point p = GetPositionCoords(m_Caret.Position);
            // Makes the caret point relative to the inner area rather than the control's outer
            // edge.
            p -= TopLeftBorderSize;

            Size ofs = new Size(0, 0);

            if (p.X < 0)
                ofs.Width += -p.X;
            if (p.Y < 0)
                ofs.Height += -p.Y;

            if (p.X > InnerSize.Width)
                ofs.Width -= (p.X - InnerSize.Width);
            if (p.Y + m_Caret.CaretHeight + 1 > InnerSize.Height)
                ofs.Height -= (p.Y + m_Caret.CaretHeight + 1 - InnerSize.Height);

            // An empty shift skips the setter, avoiding a scroll event and a repaint.
            if (!ofs.IsEmpty)
                ScrollOffset += ofs;
        }

        /// <summary>
        /// Reporting these keys as input stops the form from using arrows, paging and deletion keys
        /// for focus navigation, so OnKeyDown receives them.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Back: // Backspace
                case Keys.Prior: // PageUp
                case Keys.Next: // PageDown
                case Keys.End: // End
                case Keys.Home: // Home
                case Keys.Left: // LeftArrow
                case Keys.Up: // UpArrow
                case Keys.Right: // RightArrow
                case Keys.Down: // DownArrow
                case Keys.Delete: // Del
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

        #endregion

        #region Style stuff

        /// <summary>
        /// Focus comes first so the restyled selection is visible. The Caret applies the change to
        /// the selection.
        /// </summary>
        public void AlterSelectionFontStyle(FontStyle fs, bool enable)
        {
            Focus();
            m_Caret.AlterSelectionFontStyle(fs, enable);
        }

        #endregion

        #region Searching

        /// <summary>
        /// Searches forward from a character offset. It returns true with the match's start and
        /// length, or false with start -1 and length 0.
        /// </summary>
        public bool FindString(string str, int searchStart, out int start, out int length)
        {
            Interval result;

            // An offset at or past the end counts as "not found" and is never converted to a
            // Position.
            if (searchStart >= TextObject.End.ToInteger())
                result = new Interval(TextObject.Begin, TextObject.Begin);
            else
            {
                Position pos = Position.FromInteger(searchStart, TextObject);
                result = TextObject.FindString(str, pos);
            }

            if (result.IsEmpty)
            {
                start = -1;
                length = 0;
                return false;
            }
            // Converts the match back into character offsets for callers that work with integers.
            start = result.Begin.ToInteger();
            length = result.Length;

            return true;
        }

        #region Highlighting

        /// <summary>
        /// Lists every match from the start of the text. Each match carries the search string, its
        /// integer start and str.Length; with no matches the result is an empty array, never null.
        /// </summary>
        public StringSearchInterval[] FindAllStrings(string str)
        {
            Interval[] res = TextObject.FindAllStrings(str, TextObject.Begin);
            if (res == null || res.Length == 0)
                return new StringSearchInterval[0];

            StringSearchInterval[] result =
                new StringSearchInterval[res.Length];

            // Copy values
            for (int i = 0; i < res.Length; i++)
            {
                Interval interv = res[i];
                result[i] = new StringSearchInterval(
                    str,
                    interv.Begin.ToInteger(),
                    str.Length,
                    interv
                );
            }

            return result;
        }

        /// <summary>
        /// Same conversion as the overload above, but the search begins at the given character
        /// offset.
        /// </summary>
        public StringSearchInterval[] FindAllStrings(string str, int start)
        {
            Interval[] res = TextObject.FindAllStrings(str,
                Position.FromInteger(start, TextObject));
            if (res == null || res.Length == 0)
                return new StringSearchInterval[0];

            StringSearchInterval[] result =
                new StringSearchInterval[res.Length];

            // Copy values
            for (int i = 0; i < res.Length; i++)
            {
                Interval interv = res[i];
                result[i] = new StringSearchInterval(
                    str,
                    interv.Begin.ToInteger(),
                    str.Length,
                    interv
                );
            }

            return result;
        }

        /// <summary>
        /// Returns the offset of the first match from the beginning, or -1 when there is none.
        /// </summary>
        public int FindStringStart(string str)
        {
            int start;
            int length;
            FindString(str, 0, out start, out length);
            return start;
        }

        // Syntax: "string1|string2|string3" (words separated by pipe)
        public int HighlightStringAll(string str)
        {
            // Collects the matches of every term, term by term: "cat|dog" yields all "cat"
            // intervals followed by all "dog" intervals, not sorted by position. The new list
            // replaces any previous highlights.
            ArrayList res = new ArrayList();
            string[] strs = str.Split('|');
            foreach (string s in strs)
            {
                Interval[] ints = TextObject.FindAllStrings(s, TextObject.Begin);
                foreach (Interval interv in ints)
                    res.Add(new StringSearchInterval(s,
                        interv.Begin.ToInteger(), interv.Length, interv));
            }
            // The array is painted by OnPaint on the next repaint; the return value is the total
            // number of matches.
            m_Highlights = (StringSearchInterval[])res.ToArray(typeof(StringSearchInterval));
            Invalidate();

            return m_Highlights.Length;
        }

        /// <summary>
        /// Removes every highlight and repaints.
        /// </summary>
        public void ClearHighlights()
        {
            m_Highlights = null;
            Invalidate();
        }

        /// <summary>
        /// Keeps only highlights from other terms, comparing SearchString by ordinal equality, and
        /// keeps their order.
        /// </summary>
        public void ClearHighlights(string str)
        {
            if (m_Highlights == null)
                return;

            ArrayList res = new ArrayList();

            foreach (StringSearchInterval itv in m_Highlights)
                if (itv.SearchString != str)
                    res.Add(itv);
            m_Highlights = (StringSearchInterval[])res.ToArray(
                typeof(StringSearchInterval));

            Invalidate();
        }

        #endregion // Highlighting

        #endregion // Searching

        #region RichEdit dialog operations
        /// <summary>
        /// Opens the modal formatted-string editor seeded with the current formatted text. Only OK
        /// writes back; the setter then rebuilds the model, the caret and the scroll position.
        /// </summary>
        public void ShowRichEditDialog()
        {
            FormattedStringUIEditorForm form =
                new FormattedStringUIEditorForm(Style);

            form.m_fse.FormattedString = TextFormatted;
            if (form.ShowDialog() != DialogResult.OK)
                return;

            TextFormatted = form.m_fse.FormattedString;
        }
        #endregion

        #region Copy-Paste
        /// <summary>
        /// The Caret performs the copy; this wrapper adds no refresh because the text does not
        /// change.
        /// </summary>
        public void CopyToClipboard()
        {
            m_Caret.CopySelectionToClipboard();
        }

        /// <summary>
        /// Does not call OnTextEditted itself; the Ctrl+X and menu paths call it after this
        /// returns.
        /// </summary>
        public void CutToClipboard()
        {
            m_Caret.CutSelectionToClipboard();
        }

        /// <summary>
        /// Refreshes even when the paste fails, so the menu path, which ignores the result, still
        /// repaints and raises TextChanged.
        /// </summary>
        public bool PasteFromClipboard()
        {
            bool res = m_Caret.PasteFromClipboard();
            OnTextEditted();
            return res;
        }
        #endregion



        #region Copying

        /// <summary>
        /// Copies another box's behavior settings, text, bounds, parent and both styles onto this
        /// one, then moves this box 10 pixels below the copied position. Example: source at (20,
        /// 30), height 64, gives a new location of (20, 104).
        /// </summary>
        internal void ApplyBox(RichEditBox box)
        {
            ReadOnly = box.ReadOnly;
            RightToLeft = box.RightToLeft;
            ScrollBars = box.ScrollBars;
            TabStop = box.TabStop;
            WordWrap = box.WordWrap;
            Text = box.Text;
            Location = box.Location;
            Size = box.Size;
            Parent = box.Parent;
            Text = box.Text;
            // ApplyStyle copies values into the existing style objects, so the event wiring set up
            // on them stays in place.
            Style.ApplyStyle(box.Style);
            StickyLabel.ApplyStyle(box.StickyLabel);

            Point pnt = Location;
            pnt.Offset(0, Height + 10);
            Location = pnt;
        }

        #endregion



        #region Form

        #region Component Designer generated code

        /// <summary>
        /// Menu item order and Index values must match, because the Popup handler enables the items
        /// by field rather than by position.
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

            this.m_ContextMenu.Popup += new EventHandler(m_contextMenu_Popup);
            this.m_ContextMenu.MenuItems.AddRange(new MenuItem[] { 
            this.m_ItmCut,
            this.m_ItmCopy,
            this.m_ItmPaste,
            this.m_ItmDelete,
            this.m_ItmSeparator1,
            this.m_ItmSelectAll });

            this.m_ItmCut.Index = 0;
            this.m_ItmCut.Text = "Cu&t";
            this.m_ItmCut.Click += new EventHandler(m_itmCut_Click);

            this.m_ItmCopy.Index = 1;
            this.m_ItmCopy.Text = "&Copy";
            this.m_ItmCopy.Click += new EventHandler(m_itmCopy_Click);

            this.m_ItmPaste.Index = 2;
            this.m_ItmPaste.Text = "&Paste";
            this.m_ItmPaste.Click += new EventHandler(m_itmPaste_Click);

            this.m_ItmDelete.Index = 3;
            this.m_ItmDelete.Text = "&Delete";
            this.m_ItmDelete.Click += new EventHandler(m_itmDelete_Click);

            this.m_ItmSeparator1.Index = 4;
            this.m_ItmSeparator1.Text = "-";

            this.m_ItmSelectAll.Index = 5;
            this.m_ItmSelectAll.Text = "Select &All";
            this.m_ItmSelectAll.Click += new EventHandler(m_itmSelectAll_Click);
        }

        #endregion

        /// <summary>
        /// Called wherever a Caret operation reports failure; it does nothing.
        /// </summary>
        protected void OnOperationFailed()
        {
        }

        /// <summary>
        /// Scrollbar values are positive distances, while ScrollOffset stores their negation; a
        /// vertical thumb at 45 gives ScrollOffset.Y = -45.
        /// </summary>
        private void OnScrollBarScrolled(object sender, ScrollEventArgs e)
        {
            if (sender == m_HorizScroll)
                ScrollOffset = new Point(-e.NewValue, ScrollOffset.Y);
            else if (sender == m_VertScroll)
                ScrollOffset = new Point(ScrollOffset.X, -e.NewValue);
            else
                Debug.Assert(false);
        }

        #region Scrolling stuff

        /// <summary>
        /// Clamped to Maximum, because assigning a value above Maximum to a ScrollBar throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateScrollBarsPositions()
        {
            m_VertScroll.Value = Math.Min(m_VertScroll.Maximum, -ScrollOffset.Y);
            m_HorizScroll.Value = Math.Min(m_HorizScroll.Maximum, -ScrollOffset.X);
        }

        /// <summary>
        /// Sets the range to the full text extent and enables a bar only when the text is larger
        /// than the inner area. With LargeChange equal to the inner size, the thumb can reach at
        /// most Maximum - LargeChange + 1.
        /// </summary>
        private void UpdateScrolledRect()
        {
            Size s = InnerSize;
            Size ts = TextSize;
            m_VertScroll.Maximum = Math.Max(0, ts.Height);
            m_VertScroll.Enabled = (s.Height - ts.Height) < 0;
            m_HorizScroll.Maximum = Math.Max(0, ts.Width);
            m_HorizScroll.Enabled = (s.Width - ts.Width) < 0;
            UpdateScrollBarsPositions();
        }

        #endregion

        /// <summary>
        /// Positions the bars inside the 2-pixel border, shortening each one when both show so the
        /// corner square stays free for OnPaint to fill. Example: client 160x64 with 17-pixel bars
        /// gives a vertical bar at left 141, top 2, height 64 - 4 - 17 = 43.
        /// </summary>
        private void UpdateScrollbarsLayout()
        {
            // Special case
            if (Width == 0) return;

            Size s = TopLeftBorderSize;

            SuspendLayout();
            if (VScrolBarVisible)
            {
                m_VertScroll.Left = ClientSize.Width - m_VertScroll.Width - s.Width;
                m_VertScroll.Top = s.Height;
                if (HScrolBarVisible)
                    m_VertScroll.Height = ClientSize.Height - s.Height * 2
                        - m_HorizScroll.Height;
                else
                    m_VertScroll.Height = ClientSize.Height - s.Height * 2;
                // A page click scrolls one inner height, and an arrow click scrolls one font line.
                m_VertScroll.LargeChange = InnerSize.Height;
                m_VertScroll.SmallChange = (int)Style.Font.GetHeight();
            }
            if (HScrolBarVisible)
            {
                m_HorizScroll.Left = s.Width;
                m_HorizScroll.Top = ClientSize.Height - m_HorizScroll.Height - s.Height;
                if (VScrolBarVisible)
                    m_HorizScroll.Width = ClientSize.Width - s.Width * 2
                        - m_VertScroll.Width;
                else
                    m_HorizScroll.Width = ClientSize.Width - s.Width * 2;
                m_HorizScroll.LargeChange = InnerSize.Width;
                m_HorizScroll.SmallChange = 1;
            }
            m_VertScroll.Visible = VScrolBarVisible;
            m_HorizScroll.Visible = HScrolBarVisible;
            // ResumeLayout(false) avoids an immediate layout pass; the bars were already placed by
            // hand.
            ResumeLayout(false);

            // Refresh values
            UpdateScrolledRect();
        }

        #endregion

        #region Events handling

        #region Defining events

        /// <summary>
        /// Raised by OnTextEditted after edits and after the text is replaced, unless
        /// m_CanFireTextChanged is false.
        /// </summary>
        public event EventHandler TextChanged;

        #endregion

        #region Process implementations

        /// <summary>
        /// Common step after any change to the text: drops highlights that refer to old positions,
        /// recomputes the scroll range, repaints, moves the caret and raises TextChanged.
        /// </summary>
        protected virtual void OnTextEditted()
        {
            m_Highlights = null;
            UpdateScrolledRect();
            Invalidate();
            m_Caret.RefreshCaretPos();

            if (TextChanged != null && m_CanFireTextChanged)
                TextChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises SelectionChanged with empty arguments when subscribers exist.
        /// </summary>
        internal void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, new EventArgs());
        }

        /// <summary>
        /// Handles a change of inner width, wrap mode or scrollbar setting. The renderer is rebuilt
        /// first, because the scrollbar update below reads TextSize from it. The bitmap cache is
        /// marked stale, since line breaks may move.
        /// </summary>
        private void OnTextAreaChanged()
        {
            m_TextRenderer = new TextRenderer(InnerSize.Width, WordWrap, m_Msr, m_EntireText);
            m_TextImageCacheVersion = -1;
            UpdateScrollbarsLayout();
            Invalidate();
            m_Caret.RefreshCaretPos();
        }

        /// <summary>
        /// Bar positions follow the new offset; the repaint and caret refresh place the text and
        /// the caret.
        /// </summary>
        private void OnScroll()
        {
            UpdateScrollBarsPositions();
            Invalidate();
            m_Caret.RefreshCaretPos();
        }

        /// <summary>
        /// Rebuilds the caches and the measurer for the new base format, then reloads the text
        /// through TextFormatted. That creates a new model, a renderer on the new measurer, a new
        /// Caret and zero scroll, so the selection and scroll position are lost.
        /// </summary>
        private void OnInitialFormatChanged()
        {
            m_DrawingCache = new DrawingCache(InitialCharacterFormat);
            m_SelectionDrawingCache = new DrawingCache(SelectionCharacterFormat);

            m_Msr = new MeasuringVisitor(m_Sdu.DummyGraphics, InitialCharacterFormat, m_Fmtconv);

            // TextChanged is muted only for this reload; the text content is the same before and
            // after.
            m_CanFireTextChanged = false;
            TextFormatted = TextFormatted;
            m_CanFireTextChanged = true;
        }

        #endregion // Process implementations

        #region Key-up and key-down
        /// <summary>
        /// Keys that move the caret; OnKeyDown wraps them in selection start and stop when Shift is
        /// held.
        /// </summary>
        private bool IsMovementKey(Keys k)
        {
            switch (k & Keys.KeyCode)
            {
                case Keys.Prior: // PageUp
                case Keys.Next: // PageDown
                case Keys.End: // End
                case Keys.Home: // Home
                case Keys.Left: // LeftArrow
                case Keys.Up: // UpArrow
                case Keys.Right: // RightArrow
                case Keys.Down: // DownArrow
                    return true;
                default:
                    return false;
            }
        }

        private void DrawFilledInterval(Graphics gr, Interval itv,
            System.Drawing.Color hColor, System.Drawing.Color fColor, FillStyle fStyle,
            Color bColor, BorderStyle bStyle)
        {
            LineCollection lines = m_TextRenderer.Render();
            int c1 = lines.GetContainingLineIndex(itv.Begin);
            int c2 = lines.GetContainingLineIndex(itv.End);
            RectangleF r;
            if (c1 == c2)
            {
                r = new RectangleF(
                    GetPositionCoords(itv.Begin),
                    m_Msr.Measure(new Line(itv)));
                // One extra pixel of height closes the gap between rectangles on adjacent lines.
                r.Height += 1;
                AreaPainter.PaintRectangle(gr, r, Shape.Classic, fStyle,
                    hColor, fColor, bStyle, bColor);
            }
            else
            {
                for (int i = c1; i <= c2; i++)
                {
                    Line l = new Line(lines[i].Intersect(itv));
                    r = new RectangleF(
                        GetPositionCoords(l.Begin),
                        m_Msr.Measure(l));
                    if (l.End.Where is ParagraphEndpoint)
                        r.Width += PARAGRAPH_ENDPOINT_SELECTION_WIDTH;
                    r.Height += 1;
                    AreaPainter.PaintRectangle(gr, r, Shape.Classic, fStyle,
                        hColor, fColor, bStyle, bColor);
                }
            }
        }

        /// <summary>
        /// Paints the selection background, then copies the matching part of the selection-format
        /// bitmap over it so selected text shows in selection colors. selImg's origin sits at pos,
        /// where OnPaint draws the text bitmap.
        /// </summary>
        private void DrawSelection(Graphics gr, Image selImg, Interval shownInterval,
            int firstShownLine)
        {
            if (m_Caret.Selection.IsEmpty)
                return;

            LineCollection l = m_TextRenderer.Render();
            // Only the visible part of the selection is drawn; the shown interval comes from
            // OnPaint.
            Interval selInInterval = m_Caret.Selection.Intersect(shownInterval);
            float lHeight = m_Msr.Measure(l[0]).Height;
            Point pos = TextOffset;
            // pos matches where OnPaint placed the text bitmap, so subtracting it turns control
            // coordinates into bitmap coordinates.
            pos.Y += (int)(firstShownLine * lHeight);
            pos.X = 0;

            int c1 = l.GetContainingLineIndex(selInInterval.Begin);
            int c2 = l.GetContainingLineIndex(selInInterval.End);

            RectangleF r;
            Pen borderPen;

            if (c1 == c2)
            {
                r = new RectangleF(GetPositionCoords(selInInterval.Begin),
                    m_Msr.Measure(new Line(selInInterval.Begin, selInInterval.End)));
                r.X -= 1;
                if (c1 != 0)
                    r.Y -= 1;
                r.Width += 2;
                if (c1 != 0)
                    r.Height += 2;
                else
                    r.Height += 1;

                if (Style.SelectColor != Color.Transparent)
                {
                    AreaPainter.PaintRectangle(gr, r, Shape.Classic,
                        Style.SelectFillStyle, Style.SelectColor, Style.SelectFadeColor,
                        Style.SelectBorderStyle, Style.SelectBorderColor);

                    // The source rectangle is the same rectangle shifted into bitmap space, so the
                    // glyphs line up exactly with the text underneath.
                    gr.DrawImage(selImg, r, new RectangleF(r.Location - (Size)pos, r.Size), GraphicsUnit.Pixel);
                }
                else
                {
                    // With a transparent select color nothing is filled and the normal text stays;
                    // only the outline marks the selection.
                    borderPen = new Pen(Style.SelectBorderColor);
                    if (Style.SelectBorderStyle == BorderStyle.Dot)
                        borderPen.DashStyle = DashStyle.Dot;
                    if (Style.SelectBorderStyle != BorderStyle.None)
                        gr.DrawRectangle(borderPen, r.X, r.Y, r.Width, r.Height);
                    borderPen.Dispose();
                    borderPen = null;
                }
            }
            else
            {
                // A selection over several lines builds a region and an outline path from the
                // per-line rectangles. Painting is then clipped to that region.
                System.Drawing.Region res = new System.Drawing.Region();
                GraphicsPath path = new GraphicsPath();
                res.MakeEmpty();

                for (int i = c1; i <= c2; i++)
                {
                    Line l2 = new Line(l[i].Intersect(selInInterval));
                    r = new RectangleF(GetPositionCoords(l2.Begin),
                        m_Msr.Measure(l2));
                    if (l2.End.Where is ParagraphEndpoint)
                        r.Width += PARAGRAPH_ENDPOINT_SELECTION_WIDTH;
                    res.Union(r);
                    path.AddRectangle(r);
                }
                path.CloseFigure();

                // The clip is cloned so it can be restored after the clipped painting.
                System.Drawing.Region oldGrClip = gr.Clip.Clone();
                gr.IntersectClip(res);

                if (Style.SelectColor != Color.Transparent)
                {
                    // Fills the clip's bounding box; the clip confines the fill to the union of
                    // the line rectangles.
                    AreaPainter.PaintRectangle(gr, gr.ClipBounds, Shape.Classic,
                        Style.SelectFillStyle, Style.SelectColor, Style.SelectFadeColor,
                        BorderStyle.None, Color.Red);

                    // Draws the whole selection bitmap; the clip keeps everything outside the
                    // selected rectangles unchanged.
                    gr.DrawImage(selImg, pos);
                }
                gr.Clip = oldGrClip;

                // The outline is drawn after the clip is restored, so it is not cut off at the
                // region's edge.
                borderPen = new Pen(Style.SelectBorderColor);
                if (Style.SelectBorderStyle == BorderStyle.Dot)
                    borderPen.DashStyle = DashStyle.Dot;
                if (Style.SelectBorderStyle != BorderStyle.None)
                    gr.DrawPath(borderPen, path);
                borderPen.Dispose();
                borderPen = null;
            }
        }

        #endregion

        #region Key-down implementations

        /// <summary>
        /// Disabled boxes get a flat light-gray fill. Otherwise the form-manager colors apply when
        /// a FormManagerStyle is set and highlighting is off, and the box's own style applies in
        /// every other case. A transparent, flat fill is skipped so the base background stays.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);

            if (!Enabled)
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
                    Shape.Classic, FillStyle.Flat, Color.LightGray, Color.LightGray,
                    BorderStyle.None, Color.Gray);
            else
            {
                Color c = m_Style.BorderColor;
                if (this.FormManagerStyle != null && !m_ControlHighlight)
                {
                    if (this.FormManagerStyle.BackColor != Color.Transparent ||
                        this.FormManagerStyle.FillStyle != FillStyle.Flat)
                        AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
                            Shape.Classic, this.FormManagerStyle.FillStyle,
                            this.FormManagerStyle.BackColor,
                            this.FormManagerStyle.FadeColor,
                            BorderStyle.None, c);
                    // The border color follows the same choice; OnPaint makes the choice again for
                    // the border it draws.
                    c = this.FormManagerStyle.BorderColor;
                }
                else
                {
                    if (m_Style.BackColor != Color.Transparent ||
                        m_Style.FillStyle != FillStyle.Flat)
                        AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
                            Shape.Classic, m_Style.FillStyle,
                            m_Style.BackColor, m_Style.FadeColor,
                            BorderStyle.None, c);
                }
            }
        }

        /// <summary>
        /// Draws the whole frame into an off-screen bitmap while the text model is locked. It then
        /// copies the result to the screen and draws the shadow on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            using (ObriRex.EntrySet.Common.PerformanceCounter pc =
                new ObriRex.EntrySet.Common.PerformanceCounter("RichEditBox"))
            {
                base.OnPaint(pe);

                // Verify the evaluation period
                if (RuntimeEngine.EvalEnd) return;

                // The first paint sets the window region once, so the shape is correct even if no
                // resize or style change has happened yet.
                if (!m_ShapeInvalidated)
                {
                    OnInvalidateShape(this, EventArgs.Empty);
                    m_ShapeInvalidated = true;
                }

                TextObject.Lock();
                // The frame bitmap is sized to the control and is disposed at the end of each
                // paint.
                Image res = new Bitmap(Width, Height);

                Graphics gr = Graphics.FromImage(res);

                Color c = m_Style.BorderColor;
                if (this.FormManagerStyle != null && !m_ControlHighlight)
                    c = this.FormManagerStyle.BorderColor;

                LineCollection lc = m_TextRenderer.Render();
                bool selectionVisibility = !m_Caret.Selection.IsEmpty;

                // The visible range runs from the position at the top edge to the position at the
                // bottom edge. Hit testing clamps to the first and last lines, so the range is
                // always valid.
                Interval m_ShownInterval = new Interval(
                    GetPositionFromCoords(new Point(0, 0)),
                    GetPositionFromCoords(new Point(0, Size.Height)));

                int shownBeginLine = lc.GetContainingLineIndex(m_ShownInterval.Begin);
                int shownEndLine = lc.GetContainingLineIndex(m_ShownInterval.End);

                // Widened to whole lines, so the cache and the drawing visitor always work in
                // complete lines.
                m_ShownInterval = new Interval(
                    lc[shownBeginLine].Begin, lc[shownEndLine].End);

                float lHeight = m_Msr.Measure(lc[0]).Height;

                // Only the visible lines are drawn into the text bitmaps, which bounds the work
                // for long text.
                LineCollection shownLines = lc.GetCollectionSubrange(shownBeginLine,
                    shownEndLine - shownBeginLine + 1);

                // Caching use
                Image tic /* textImageCache */, sic /* selTextImageCache */;
                // A rebuild is needed when the text version, the visible lines or the horizontal
                // offset changed, or when a selection has appeared before its bitmap was drawn.
                // Vertical scrolling within the same lines reuses the bitmaps.
                if (m_TextImageCacheVersion != TextObject.VersionIndex ||
                    !m_ShownInterval.Equals(m_TextImageCacheShownInterval) ||
                    m_TextImageCacheXOfs != TextOffset.X ||
                    selectionVisibility && !m_SelectionTextImageCached)
                {
                    // Height is the integer part of the line height times the line count, plus
                    // one. Example: height 15.6 and 4 lines give 15 * 4 + 1 = 61 pixels.
                    Size imgSize = new Size(
                        Size.Width,
                        (int)lHeight * shownLines.Count + 1);

                    // The bitmap already includes the horizontal scroll; its top is the first
                    // shown line, not the text top.
                    Point shownOffset = new Point(this.TextOffset.X, 0);

                    tic = new Bitmap(imgSize.Width, imgSize.Height);
                    sic = new Bitmap(imgSize.Width, imgSize.Height);

                    Interval shownIntvDraw;
                    if (m_TextImageCache != null &&
                        m_TextImageCacheVersion == TextObject.VersionIndex &&
                        m_ShownInterval.Intersects(m_TextImageCacheShownInterval) &&
                        m_TextImageCacheXOfs == TextOffset.X)
                    {
                        // Copy cache
                        int drawOffset =
                            lc.GetContainingLineIndex(m_TextImageCacheShownInterval.Begin);
                        Graphics tgr = Graphics.FromImage(tic);
                        tgr.DrawImage(m_TextImageCache, 0, (int)(lHeight * (drawOffset - shownBeginLine)));
                        tgr.Dispose();
                        if (m_SelectionTextImageCached)
                        {
                            tgr = Graphics.FromImage(sic);
                            tgr.DrawImage(m_SelectionTextImageCache, 0, (int)(lHeight * (drawOffset - shownBeginLine)));
                            tgr.Dispose();
                        }
                        shownIntvDraw = m_ShownInterval.CutOff(m_TextImageCacheShownInterval);
                    }
                    else shownIntvDraw = m_ShownInterval;

                    // The visitor is given shownIntvDraw, which is either the whole visible range
                    // or the part not covered by the copied bitmap.
                    Graphics tic_gr = Graphics.FromImage(tic);
                    DrawingVisitor dv = new DrawingVisitor(
                        m_Msr, m_Fmtconv, InitialCharacterFormat,
                        m_Caret, m_DrawingCache, shownIntvDraw, false);
                    dv.Draw(shownLines, shownOffset, tic_gr);
                    tic_gr.Dispose();

                    // If a selection bitmap already existed, it is extended over the same uncached
                    // part. The first time a selection shows, the whole visible range is drawn in
                    // selection format. With no selection the flag is cleared.
                    if (selectionVisibility && m_SelectionTextImageCached)
                    {
                        Graphics sic_gr = Graphics.FromImage(sic);
                        dv = new DrawingVisitor(m_Msr, m_Fmtconv,
                            SelectionCharacterFormat, m_Caret,
                            m_SelectionDrawingCache, shownIntvDraw, true);
                        dv.Draw(shownLines, shownOffset, sic_gr);
                        sic_gr.Dispose();
                    }
                    else if (selectionVisibility && !m_SelectionTextImageCached)
                    {
                        Graphics sic_gr = Graphics.FromImage(sic);
                        dv = new DrawingVisitor(m_Msr, m_Fmtconv,
                            SelectionCharacterFormat, m_Caret,
                            m_SelectionDrawingCache, m_ShownInterval, true);
                        dv.Draw(shownLines, shownOffset, sic_gr);
                        sic_gr.Dispose();
                        m_SelectionTextImageCached = true;
                    }
                    else m_SelectionTextImageCached = false;

                    // The previous bitmaps are released only after the new ones have been fully
                    // built from them.
                    if (m_TextImageCache != null)
                        m_TextImageCache.Dispose();
                    m_TextImageCache = tic;
                    if (m_SelectionTextImageCache != null)
                        m_SelectionTextImageCache.Dispose();
                    m_SelectionTextImageCache = sic;

                    // Records the key that the test above compares on the next paint.
                    m_TextImageCacheVersion = TextObject.VersionIndex;
                    m_TextImageCacheShownInterval = m_ShownInterval;
                    m_TextImageCacheXOfs = TextOffset.X;
                }
                else
                {
                    // Use existing caches
                    tic = m_TextImageCache;
                    sic = m_SelectionTextImageCache;
                }

                // Clips to the inner area, so highlights, text and selection never paint over the
                // 2-pixel border; the saved clip is restored afterward.
                System.Drawing.Region oldClip = gr.Clip.Clone(); // Save old clip
                gr.IntersectClip(new Rectangle(
                    (Point)TopLeftBorderSize, InnerSize));

                // Highlights are painted before the text bitmap, so the text appears on top of
                // them.
                if (m_Highlights != null)
                    for (int i = 0; i < m_Highlights.Length; i++)
                    {
                        if (m_ShownInterval.Intersects(m_Highlights[i].Interval))
                            DrawFilledInterval(gr, m_Highlights[i].Interval,
                                Style.HighlightColor,
                                Style.HighlightFadeColor,
                                Style.HighlightFillStyle,
                                Style.HighlightBorderColor,
                                Style.BorderStyle);
                    }

                // X is 0 because the bitmap already contains the horizontal offset; Y places the
                // first shown line, and may be negative while scrolled.
                Point drawShownOfs = TextOffset;
                drawShownOfs.Y += (int)(shownBeginLine * lHeight);
                drawShownOfs.X = 0;
                gr.DrawImage(tic, drawShownOfs);

                // The selection is drawn only while the control has focus.
                if (ShowSelection)
                    DrawSelection(gr, sic, m_ShownInterval, shownBeginLine);

                // The clip installed above is released after the saved one is put back.
                System.Drawing.Region lClip = gr.Clip;
                gr.Clip = oldClip;
                lClip.Dispose();


                // Fills the square where both bars meet, which no child control covers.
                if (HScrolBarVisible && VScrolBarVisible)
                    gr.FillRectangle(SystemBrushes.Control, m_HorizScroll.Right,
                        m_VertScroll.Bottom, m_VertScroll.Width, m_HorizScroll.Height);

                BorderStyle bStyle = m_Style.BorderStyle;


                // A disabled box always draws a gray border, whatever the style or form-manager
                // color.
                if (!Enabled) c = Color.Gray;

                // Classic draws a one-pixel rectangle inside the bounds; the Vista theme draws an
                // outline with corners cut by two pixels.
                if (m_Style.Theme == Theme.Classic)
                {
                    if (bStyle == BorderStyle.Solid)
                    {
                        Pen p = new Pen(c);
                        gr.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                        p.Dispose();
                    }
                    else if (bStyle == BorderStyle.Dot)
                    {
                        Pen p = new Pen(c);
                        p.DashStyle = DashStyle.Dot;
                        gr.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                        p.Dispose();
                    }
                }
                else if (m_Style.Theme == Theme.Vista)
                {
                    GraphicsPath gp = new GraphicsPath();
                    gp.StartFigure();
                    int xOfs = 0, yOfs = 0;
                    int width = Width;
                    int height = Height;

                    // Coordinates end at width - 1 and height - 1, so the pen stays inside the
                    // bitmap.
                    gp.AddLine(xOfs + 2, yOfs,             xOfs + width - 2, yOfs);
                    gp.AddLine(xOfs + width - 1, yOfs + 2, xOfs + width - 1, yOfs + height - 3);
                    gp.AddLine(xOfs + width - 3, yOfs + height - 1, xOfs + 2, yOfs + height - 1);
                    gp.AddLine(xOfs, yOfs + height - 3,    xOfs, yOfs + 2);
                    gp.CloseFigure();

                    if (bStyle == BorderStyle.Solid)
                    {
                        Pen p = new Pen(c);

                        gr.DrawPath(p, gp);                        
                        p.Dispose();
                    }
                    else if (bStyle == BorderStyle.Dot)
                    {
                        Pen p = new Pen(c);
                        p.DashStyle = DashStyle.Dot;

                        gr.DrawPath(p, gp);
                        p.Dispose();
                    }
                }


                gr.Dispose();


                // One copy of the finished frame reaches the screen, avoiding visible partial
                // drawing.
                pe.Graphics.DrawImage(res, new Point(0, 0));
                res.Dispose();

                // Unlocked before the shadow, which draws directly on the screen graphics and does
                // not read the text.
                TextObject.Unlock();

                OnPaintShadow(pe);
            }
        }

        /// <summary>
        /// Each side is drawn when the style names it: Full draws all four sides, TopLeft draws the
        /// top and left, and BottomRight draws the right and bottom, each inset by one pixel.
        /// </summary>
        private void OnPaintShadow(PaintEventArgs e)
        {
            if (Style.Shadow == Shadow.None)
                return;
            if (Style.Shadow == Shadow.Top || Style.Shadow == Shadow.TopLeft
                || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowTop(e.Graphics, 1, 1, Width - 2, Color.Black);
            if (Style.Shadow == Shadow.Left || Style.Shadow == Shadow.TopLeft
                || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowLeft(e.Graphics, 1, 1, Height - 2, Color.Black);
            if (Style.Shadow == Shadow.Right || Style.Shadow == Shadow.BottomRight
                || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowRight(e.Graphics, Width - 2, 1, Height - 2, Color.Black);
            if (Style.Shadow == Shadow.Bottom || Style.Shadow == Shadow.BottomRight
                || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowBottom(e.Graphics, 1, Height - 2, Width - 2, Color.Black);

        }

        /// <summary>
        /// A size change reshapes the region, rebuilds the layout for the new width and moves the
        /// sticky label along.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // Verify the evaluation period
            if (RuntimeEngine.EvalEnd) return;

            OnInvalidateShape(null, EventArgs.Empty);
            OnTextAreaChanged();
            base.OnResize(e);

            UpdateLabelControl();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            UpdateLabelControl();
        }

        /// <summary>
        /// The repaint shows the selection again, since it is painted only while the control is
        /// focused.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            Invalidate();
            m_Caret.Shown = true;
        }

        /// <summary>
        /// The repaint hides the selection, and the caret is hidden until focus returns.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            Invalidate();
            m_Caret.HideCaret();
        }

        /// <summary>
        /// Style shortcuts are tried first and return as soon as one handles the key. Then
        /// movement, Delete, Backspace and clipboard shortcuts run. Every path that does not return
        /// early ends by repositioning the caret and repainting.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            #region Standard key bindings

            // Checks the Control bit of the modifier flags, so Ctrl+Shift combinations also count.
            bool isCtrlPressed = ((int)e.Modifiers & (int)Keys.Control) > 0;

            // Style changing keys
            if (EnableStyleChangeInput && !m_ReadOnly)
                if (isCtrlPressed)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.B:
                            // Toggles: the style is enabled when the selection lacks it. Example:
                            // plain text plus Ctrl+B becomes bold, and bold text plus Ctrl+B loses
                            // bold.
                            AlterSelectionFontStyle(FontStyle.Bold,
                                    (SelectionFontStyle & FontStyle.Bold) == 0);
                            e.Handled = true;
                            break;
                        case Keys.I:
                            AlterSelectionFontStyle(FontStyle.Italic,
                                    (SelectionFontStyle & FontStyle.Italic) == 0);
                            e.Handled = true;
                            break;
                        case Keys.U:
                            AlterSelectionFontStyle(FontStyle.Underline,
                                    (SelectionFontStyle & FontStyle.Underline) == 0);
                            e.Handled = true;
                            break;
                        case Keys.T:
                            AlterSelectionFontStyle(FontStyle.Strikeout,
                                    (SelectionFontStyle & FontStyle.Strikeout) == 0);
                            e.Handled = true;
                            break;
                        default:
                            break;
                    }

                    // Returns early without the caret refresh at the end of this method.
                    if (e.Handled)
                    {
                        base.OnKeyDown(e);
                        return;
                    }
                }

            // Movement keys
            if (IsMovementKey(e.KeyCode))
            {
                // With Shift, selecting starts before the move and stops after it, so the move
                // extends the selection from its anchor.
                bool isShiftPressed = false;
                if (((int)e.Modifiers & (int)Keys.Shift) > 0)
                    isShiftPressed = true;

                if (isShiftPressed)
                    m_Caret.StartSelecting();

                bool operationResult = false;

                // Ctrl changes Left and Right to word moves and Home and End to whole-text moves;
                // Up, Down and the page keys ignore it.
                switch (e.KeyCode & Keys.KeyCode)
                {
                    case Keys.Left: // LeftArrow
                        if (isCtrlPressed)
                            operationResult = m_Caret.MoveWordLeft();
                        else
                            operationResult = m_Caret.MoveLeft();
                        break;
                    case Keys.Right: // RightArrow
                        if (isCtrlPressed)
                            operationResult = m_Caret.MoveWordRight();
                        else
                            operationResult = m_Caret.MoveRight();
                        break;
                    case Keys.Up: // UpArrow
                        operationResult = m_Caret.MoveUp();
                        break;
                    case Keys.Down: // DownArrow
                        operationResult = m_Caret.MoveDown();
                        break;
                    case Keys.Home: // Home
                        if (isCtrlPressed)
                            operationResult = m_Caret.MoveToBegin();
                        else
                            operationResult = m_Caret.MoveToLineBegin();
                        break;
                    case Keys.End: // End
                        if (isCtrlPressed)
                            operationResult = m_Caret.MoveToEnd();
                        else
                            operationResult = m_Caret.MoveToLineEnd();
                        break;
                    case Keys.Prior: // PageUp
                        operationResult = m_Caret.MovePageUp();
                        break;
                    case Keys.Next: // PageDown
                        operationResult = m_Caret.MovePageDown();
                        break;
                }

                if (!operationResult)
                    OnOperationFailed();

                if (isShiftPressed)
                    m_Caret.StopSelecting();

                e.Handled = true;
            }

            // Del
            if ((e.KeyCode & Keys.KeyCode) == Keys.Delete && !m_ReadOnly)
            {
                bool operationResult;
                // With no selection Delete removes the character after the caret; otherwise it
                // removes the selection.
                if (m_Caret.Selection.IsEmpty)
                    operationResult = m_Caret.DeleteCharacter();
                else
                    operationResult = m_Caret.DeleteSelection();

                if (!operationResult)
                    OnOperationFailed();
                else
                    OnTextEditted();

                e.Handled = true;
            }

            // Backspace
            if ((e.KeyCode & Keys.KeyCode) == Keys.Back && !m_ReadOnly)
            {
                bool operationResult;
                // With no selection Backspace moves left and then deletes. At the start of the
                // text MoveLeft fails, and the short-circuit skips the delete.
                if (m_Caret.Selection.IsEmpty)
                    operationResult = (m_Caret.MoveLeft() && m_Caret.DeleteCharacter());
                else
                    operationResult = m_Caret.DeleteSelection();

                if (!operationResult)
                    OnOperationFailed();
                else
                    OnTextEditted();

                e.Handled = true;
            }

            // CTRL+A
            if (isCtrlPressed && (e.KeyCode & Keys.KeyCode) == Keys.A)
            {
                m_Caret.SelectAll();
                e.Handled = true;
            }

            // CTRL+C
            if (isCtrlPressed && (e.KeyCode & Keys.KeyCode) == Keys.C)
            {
                CopyToClipboard();
                e.Handled = true;
            }

            // CTRL+X
            if (isCtrlPressed && (e.KeyCode & Keys.KeyCode) == Keys.X && !m_ReadOnly)
            {
                // CutToClipboard does not refresh by itself, so the refresh happens here.
                CutToClipboard();
                OnTextEditted();
                e.Handled = true;
            }

            // CTRL+V
            if (isCtrlPressed && (e.KeyCode & Keys.KeyCode) == Keys.V && !m_ReadOnly)
            {
                bool operationResult = PasteFromClipboard();
                if (!operationResult)
                    OnOperationFailed();
                else
                    OnTextEditted();

                e.Handled = true;
            }

            #endregion
            // Runs for every key that reaches this point, including keys this method did not
            // handle.
            m_Caret.RefreshCaretPos();
            Invalidate();
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Return and Space are inserted here, before normal key dispatch. Returning true consumes
        /// the key, so it is not also delivered as a character to OnKeyPress.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // We don't override ProcessKeyPreview,
            // because we need keyboard shortcuts to work when
            // we don't have focus. However parent can still hook them,
            // because this method is called after parent's ProcessKeyPreview.

            // Newline
            if (keyData == Keys.Return && !m_ReadOnly)
            {
                // keyData must equal Keys.Return exactly, so Enter with modifiers goes to the base
                // handling.
                bool operationResult = m_Caret.AddNewLine();
                if (!operationResult)
                    OnOperationFailed();
                else
                    OnTextEditted();
                return true;
            }

            // This horrible implementation detail is needed to access
            // spacebar as an accelerator: as long as we allow control to process
            // space clicks, it is impossible to access it through an accelerator,
            // because .NET Framework uses a message loop that handles
            // key events first. If we don't process space, the global space key
            // processor will handle spaces as our Click implementation,
            // which wouldn't be nice, would it?
            if (keyData == Keys.Space && !m_ReadOnly)
            {
                // As with Return, only an unmodified Space is caught; in read-only mode Space goes
                // to the base handling.
                bool operationResult = m_Caret.AddCharacter(' ');
                if (!operationResult)
                    OnOperationFailed();
                else
                    OnTextEditted();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Key-press implementations

        /// <summary>
        /// Inserts characters at or above space. Control characters such as backspace, tab and
        /// carriage return are below 0x20 and are not inserted here, and neither are the control
        /// characters produced by Ctrl+letter shortcuts.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // We are interested in most of keys and none control keys
            // Tab and carriage-return are not printable, but are just fine
            if (e.KeyChar >= (char)0x20 && !m_ReadOnly)
            {
                bool operationResult = m_Caret.AddCharacter(e.KeyChar);
                if (!operationResult)
                    OnOperationFailed();
                else
                    OnTextEditted();
            }

            // The refresh runs even for ignored characters, matching OnKeyDown.
            m_Caret.RefreshCaretPos();
            Invalidate();
            base.OnKeyPress(e);
        }

        #endregion // Key-down & key-press implementations

        #region Mouse wheel implementation

        /// <summary>
        /// Scrolls three font lines per event in the direction of Delta, kept between 0 and -(text
        /// height - inner height). Example: line height 15, text 300, inner 60, offset -230, wheel
        /// down: steps = -45, and -275 &lt; -240, so steps = -10 and the offset ends at -240.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta != 0)
            {
                Size textSize = TextSize;
                // When all the text fits, the wheel does not scroll at all.
                if (textSize.Height <= InnerSize.Height)
                    return;

                int steps = (int)(Style.Font.GetHeight() * 3 * Math.Sign(e.Delta));
                if (ScrollOffset.Y + steps > 0)
                    steps = -ScrollOffset.Y;
                if (ScrollOffset.Y + steps < -(TextSize.Height - InnerSize.Height))
                    steps = -ScrollOffset.Y - (TextSize.Height - InnerSize.Height);

                ScrollOffset = new Point(ScrollOffset.X, ScrollOffset.Y + steps);

            }
            base.OnMouseWheel(e);
        }

        #endregion

        #region Mouse pressing

        /// <summary>
        /// Takes focus, then handles the left button: a double click on a character selects its
        /// whole word, and a single click places the caret and sets the selection anchor. The right
        /// button opens the context menu.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                Position pos = GetPositionFromCoords(new Point(e.X, e.Y));
                if (e.Clicks == 2)
                {
                    // Double click
                    m_DoubleClicked = true;
                    if ((pos.Where) is Character)
                    {
                        // The parent of a Character is taken to be its Word; the selection runs
                        // from the word's begin to its end.
                        Word w = (Word)(pos.Where.Parent);

                        m_Caret.Position = w.Begin;
                        m_Caret.StartSelecting();
                        m_Caret.Position = w.End;
                    }
                    else
                        m_Caret.Position = pos;
                }
                else
                {
                    // The anchor is set at the click, so mouse moves with the button down extend
                    // the selection from here.
                    m_Caret.Position = pos;
                    m_Caret.StartSelecting();
                }
            }

            #region Context menu

            if (e.Button == MouseButtons.Right)
            {
                // Show context menu
                m_ContextMenu.Show(this, new Point(e.X, e.Y));
            }

            #endregion

            m_Caret.RefreshCaretPos();

            // Refresh paints at once rather than waiting, so the caret and selection update
            // immediately under the pointer.
            Refresh();

            base.OnMouseDown(e);
        }

        /// <summary>
        /// With the left button down, the caret follows the pointer and the selection extends.
        /// After a double click it snaps to word edges away from the anchor: a point before the
        /// anchor takes the word's Begin, otherwise its End.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            m_MouseHover = true;
            Position pos = GetPositionFromCoords(new Point(e.X, e.Y));

            if (e.Button == MouseButtons.Left)
            {
                if (m_DoubleClicked && pos.Where is Character)
                {
                    Word w = (Word)pos.Where.Parent;
                    if (m_Caret.SelectionStartpoint > pos)
                        m_Caret.Position = w.Begin;
                    else m_Caret.Position = w.End;
                }
                else
                    m_Caret.Position = pos;
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Arms the hover timer for m_Tooltip, with OnTooltipProc as the callback, only when the
        /// tip is active and no hover is already in progress.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (!m_ScreenTip.Active) return;
            if (m_MouseHover) return;

            TimingData td = TimingManager.Instance.Data[m_Tooltip];

            // TimingData is locked because the timer callback may run on another thread.
            lock (td)
            {
                td.InitTiming(new TimingEventHandler(OnTooltipProc), 1300, 1299);
            }

            m_MouseHover = true;
        }

        /// <summary>
        /// Stops the hover timer, hides a shown tip and clears the hover state, so the next enter
        /// can arm the timer again.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            TimingData td = TimingManager.Instance.Data[m_Tooltip];

            lock (td)
            {
                td.FinishTiming(2001);
                if ((m_ToolTip != null) && (m_ToolTip.ShownUp))
                    m_ToolTip.HideUp();
            }

            m_MouseHover = false;
        }

        /// <summary>
        /// After a single click the caret goes to the release point, which closes the selection
        /// started in OnMouseDown. After a double click the word selection stays, and the flag is
        /// reset for the next click.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (m_DoubleClicked)
                    m_DoubleClicked = false;
                else
                    m_Caret.Position = GetPositionFromCoords(new Point(e.X, e.Y));

                m_Caret.StopSelecting();
            }

            base.OnMouseUp(e);
        }
        #endregion // Mouse pressing

        #region Property changed

        /// <summary>
        /// Rebuilds everything tied to the old model: a renderer over the new TextObject, a new
        /// Caret (selection reset), scroll back to the top-left and a stale bitmap cache.
        /// OnTextEditted then raises this class's TextChanged before the base raises the inherited
        /// event.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            m_TextRenderer = new TextRenderer(InnerSize.Width, WordWrap, m_Msr, TextObject);
            m_Caret = new Caret(this);
            m_ScrollOffset = new Point(0, 0);
            m_TextImageCacheVersion = -1;

            OnTextEditted();
            Invalidate();

            base.OnTextChanged(e);
        }

        /// <summary>
        /// InitialCharacterFormat reads Style.Font and the style or form-manager color, so the
        /// control's own ForeColor matters only while m_Style is null; the rebuild still runs.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            OnInitialFormatChanged();
            base.OnForeColorChanged(e);
        }

        /// <summary>
        /// The same rule holds for Font: the text uses Style.Font while a style exists.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            OnInitialFormatChanged();
            base.OnFontChanged(e);
        }

        #endregion

        #endregion Events handling

        #region Context menu handling

        #region Event handlers
        /// <summary>
        /// Cut, Copy and Delete need a selection, Paste needs a string on the clipboard, and Select
        /// All needs non-empty text.
        /// </summary>
        private void m_contextMenu_Popup(object sender, EventArgs e)
        {
            // Control enabled items
            m_ItmCopy.Enabled = m_ItmCut.Enabled = m_ItmDelete.Enabled =
                !m_Caret.Selection.IsEmpty;

            IDataObject dobj = System.Windows.Forms.Clipboard.GetDataObject();
            m_ItmPaste.Enabled = dobj.GetDataPresent(typeof(string));

            m_ItmSelectAll.Enabled = !(TextObject.End.ToInteger() == 0);
        }

        private void m_itmCut_Click(object sender, EventArgs e)
        {
            // Read-only mode turns the menu's edit actions into no-ops, even though Popup may show
            // them enabled.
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
            // PasteFromClipboard refreshes by itself, so no OnTextEditted call is needed here.
            PasteFromClipboard();
        }

        private void m_itmDelete_Click(object sender, EventArgs e)
        {
            if (m_ReadOnly) return;
            // Refreshes only after a successful delete.
            if (m_Caret.DeleteSelection())
                OnTextEditted();
            else
                OnOperationFailed();
        }

        private void m_itmSelectAll_Click(object sender, EventArgs e)
        {
            m_Caret.SelectAll();
        }
        #endregion // Event handlers

        #endregion // Context menu handling

        #region Invalidate handlers

        /// <summary>
        /// Raised by the style or the sticky label. Formats are rebuilt (which reloads the text),
        /// the control repaints at once, and the label is resized for the new style.
        /// </summary>
        private void OnInvalidate(object sender, EventArgs e)
        {
            OnInitialFormatChanged();
            Refresh();
            UpdateLabelControl();
        }

        /// <summary>
        /// Sets the window region, so the Vista theme clips the control to a shape with corners
        /// cut.
        /// </summary>
        private void OnInvalidateShape(object sender, EventArgs e)
        {
            // A new theme rebuilds the formats as the other style changes do; a resize or the
            // first paint only reshapes the window and keeps the text, caret and selection.
            if (sender == m_Style)
                OnInitialFormatChanged();

            if (Style.Theme == Theme.Classic)
            {
                // The Classic theme uses the full rectangle; the old region is disposed before it
                // is replaced.
                System.Drawing.Region newReg =
                    new System.Drawing.Region(new Rectangle(0, 0, Width, Height));
                if (Region != null) Region.Dispose();
                Region = newReg;
            }
            else if (Style.Theme == Theme.Vista)
            {
                GraphicsPath gp = new GraphicsPath();
                gp.StartFigure();
                int xOfs = 0, yOfs = 0;
                int height = Height;
                int width = Width;

                // The region path reaches width and height rather than width - 1, because a region
                // fills inside its outline while a pen draws on it.
                gp.AddLine(xOfs + 2, yOfs, xOfs + width - 2, yOfs);
                gp.AddLine(xOfs + width, yOfs + 2, xOfs + width, yOfs + height - 3);
                gp.AddLine(xOfs + width - 3, yOfs + height, xOfs + 2, yOfs + height);
                gp.AddLine(xOfs, yOfs + height - 3, xOfs, yOfs + 2);
                gp.CloseFigure();

                if (Region != null) Region.Dispose();
                Region = new System.Drawing.Region(gp);
            }

            Invalidate();
        }

        #endregion

        #region Screen tip
        [Category("Appearance")]
        [Description("Gets or sets the screen tip.")]
        public ScreenTip ScreenTip
        {
            get { return m_ScreenTip; }
            set { m_ScreenTip = value; }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Plain text contained in the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Appearance")]
        // We need it because of databinding
        public override string Text
        {
            // Plain text is produced on each read by walking the whole model.
            get
            {
                return (string)m_Txtconv.Visit(m_EntireText);
            }
            set
            {
                // Equal text is ignored, so the caret, the formatting and the scroll position
                // stay. Any other value rebuilds the model from plain text and drops all
                // formatting.
                if (Text.Equals(value)) return;
                m_EntireText = new EntireText(this, value);
                OnTextChanged(new EventArgs());
            }
        }

        [Category("Appearance")]
        [Editor(typeof(FormattedStringUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        /// <summary>
        /// Text contained in the control with formatting marks included.
        /// </summary>
        [Description("Text contained in the control with formatting marks included.")]
        public string TextFormatted
        {
            get
            {
                return (string)m_Fmtconv.Visit(m_EntireText);
            }
            set
            {
                // Always rebuilds, even for an identical string; OnInitialFormatChanged depends on
                // this to reapply the formats to the same text.
                m_EntireText = new EntireText(this);
                TextObject.LoadFormattedString(value);
                OnTextChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Indicates which scrollbars will be shown.
        /// </summary>
        [DefaultValue(ScrollBars.Vertical)]
        [Description("Indicates which scrollbars will be shown.")]
        [Category("Appearance")]
        public ScrollBars ScrollBars
        {
            get { return m_ScrollBars; }
            set
            {
                m_ScrollBars = value;
                // The scrollbar setting changes InnerSize, so layout and scrollbars are rebuilt.
                OnTextAreaChanged();
            }
        }

        /// <summary>
        /// Indicates if lines are automatically word-wrapped.
        /// </summary>
        [DefaultValue(true)]
        [Description("Indicates if lines are automatically word-wrapped.")]
        [Category("Behavior")]
        public bool WordWrap
        {
            get { return m_WordWrap; }
            set
            {
                // HScrolBarVisible requires wrapping to be off, so turning wrapping on also hides
                // the horizontal bar.
                m_WordWrap = value;
                OnTextAreaChanged();
            }
        }

        [Description("Occurs when the selection has changed.")]
        [Category("Behavior")]
        public event EventHandler SelectionChanged;

        [Description("Gets or sets the control label.")]
        [Category("Appearance")]
        public StickyLabel StickyLabel
        {
            get { return m_StickyLabel; }
            // Handlers move from the old label object to the new one, so only the current one can
            // trigger repaints and label registration.
            set
            {
                if (m_StickyLabel != null)
                {
                    m_StickyLabel.Invalidate -= OnInvalidate;
                    m_StickyLabel.LabelControlSet -= OnLabelControlSet;
                }
                m_StickyLabel = value;
                if (m_StickyLabel != null)
                {
                    m_StickyLabel.Invalidate += OnInvalidate;
                    m_StickyLabel.LabelControlSet += OnLabelControlSet;
                }
            }
        }

        /// <summary>
        /// Detaches this box from its sticky label and from the label control's events; the
        /// StickyLabelManager registration stays.
        /// </summary>
        public void ClearStickyHandlers()
        {
            if (m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= OnInvalidate;
                m_StickyLabel.LabelControlSet -= OnLabelControlSet;
                if (m_StickyLabel.LabelControl != null)
                {
                    this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                }
            }
        }

        /// <summary>
        /// A label control belongs to one holder at a time. If the manager already records another
        /// control for it, that control's LabelControl is cleared first; then this box is
        /// registered and its handlers are attached once.
        /// </summary>
        private void OnLabelControlSet(object sender, EventArgs e)
        {
            Control c =
                    StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl);

            if (c != null)
            {
                if (c is EditBox) ((EditBox)c).StickyLabel.LabelControl = null;
                else if (c is ComboBox) ((ComboBox)c).StickyLabel.LabelControl = null;
                else if (c is RichEditBox) ((RichEditBox)c).StickyLabel.LabelControl = null;
                else if (c is RichComboBox) ((RichComboBox)c).StickyLabel.LabelControl = null;
                else if (c is DatePicker) ((DatePicker)c).StickyLabel.LabelControl = null;
            }

            StickyLabelManager.Instance.AddLabel(((StickyLabel)sender).LabelControl, this);

            // Removing before adding keeps exactly one subscription when the same label control is
            // set again.
            this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
            this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
        }

        /// <summary>
        /// Sizes and places the label control so it surrounds this box and leaves room for the
        /// label text on the chosen side. A failure detaches the label control, and the finally
        /// block always re-arms the guard.
        /// </summary>
        public void UpdateLabelControl()
        {
            if (!m_CanUpdateLabelControl) return;

            try
            {
                // Nothing is placed before initialization or without a label control.
                if (this.StickyLabel.LabelControl == null || !m_Initialized)
                    return;

                m_CanUpdateLabelControl = false;

                // Remove events
                this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;

                int singleLabelWidth = 0;
                int singleLabelHeight = 0;
                int border = 0;

                // A border adds a 2-pixel frame around the box on every side.
                if (this.StickyLabel.Border) border = 2;

                // Plain labels turn off AutoSize and show MiddleCenter as MiddleLeft. Width is the
                // measured display string width plus 2; height is the MeasureString height plus 1.
                if (this.StickyLabel.LabelControl is Label)
                {
                    Label l = (Label)this.StickyLabel.LabelControl;
                    l.AutoSize = false;
                    l.SetTextAlign(this.StickyLabel.Alignment);
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                        l.SetTextAlign(ContentAlignment.MiddleLeft);

                    int newTextWidth = 0, newTextHeight;
                    Graphics g = Graphics.FromHwnd(l.Handle);
                    SizeF size = g.MeasureString(l.Text, l.Style.Font);
                    Region r;
                    Point pnt = DrawUtils.MeasureDisplayString(g, l.Text,
                        l.Style.Font, (int)size.Width + 20, (int)size.Height + 20, out r);
                    newTextWidth = pnt.X + 2;

                    newTextHeight = (int)size.Height + 1;
                    g.Dispose();

                    singleLabelHeight = newTextHeight;
                    singleLabelWidth = newTextWidth;
                }
                else if (this.StickyLabel.LabelControl is RichLabel)
                {
                    RichLabel l = (RichLabel)this.StickyLabel.LabelControl;

                    // Rich labels map the alignment to paragraph vertical and horizontal
                    // alignment; MiddleCenter is treated like MiddleLeft.
                    if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Bottom);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomLeft)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Bottom);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Bottom);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter
                        || 
                        this.StickyLabel.Alignment == ContentAlignment.MiddleLeft)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Center);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Center);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Top);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopLeft)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Top);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        l.Style.SetParagraphVerticalAlignment(
                            ParagraphVerticalAlignment.Top);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }

                    int newTextWidth, newTextHeight;
                    Graphics g = Graphics.FromHwnd(l.Handle);
                    SizeF size = g.MeasureString(l.TextUnformatted, l.Style.Font);
                    Region r;
                    newTextWidth = DrawUtils.MeasureDisplayString(g, l.TextUnformatted,
                        l.Style.Font, (int)size.Width + 20, (int)size.Height + 20, out r).X + 2;
                    newTextHeight = (int)size.Height + 1;
                    g.Dispose();

                    singleLabelHeight = newTextHeight;
                    singleLabelWidth = newTextWidth;
                }

                // x Size
                if (this.StickyLabel.AutoSize)
                {
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft
                        || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        this.StickyLabel.LabelControl.Left = Left - singleLabelWidth - 2;
                        this.StickyLabel.LabelControl.Top = Top - border;
                        this.StickyLabel.LabelControl.Width = Width + singleLabelWidth + (2 * border);
                        this.StickyLabel.LabelControl.Height = Height + (2 * border);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        // MiddleRight starts at the box's left border and reaches past its right
                        // edge by the text width plus the border.
                        this.StickyLabel.LabelControl.Left = Left - border;
                        this.StickyLabel.LabelControl.Top = Top - border;
                        this.StickyLabel.LabelControl.Width =
                            this.Right - this.StickyLabel.LabelControl.Left + 2 + border + singleLabelWidth;
                        this.StickyLabel.LabelControl.Height = Height + (2 * border);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter
                        || this.StickyLabel.Alignment == ContentAlignment.TopLeft
                        || this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        // Top alignments place the text above the box. Example: text height 16 and
                        // Top 100 give label Top 78; with Height 64 and border 2 the label height
                        // is 64 + 3 + 4 + 16 = 87.
                        this.StickyLabel.LabelControl.Left = Left - border;
						
						// Fix Bug#1547: TextAlign to top left does not work
                        this.StickyLabel.LabelControl.Top = Top - 2 - singleLabelHeight - 2;
						
                        this.StickyLabel.LabelControl.Width = Width + (2 * border);
                        this.StickyLabel.LabelControl.Height = Height + 3
                            + (2 * border) + singleLabelHeight;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter
                        || this.StickyLabel.Alignment == ContentAlignment.BottomLeft
                        || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        this.StickyLabel.LabelControl.Left = Left - border;
                        this.StickyLabel.LabelControl.Top = Top - border;
                        this.StickyLabel.LabelControl.Width = Width + (2 * border);
                        this.StickyLabel.LabelControl.Height = Height
                            + (2 * border) + singleLabelHeight;
                    }
                }
                else
                {
                    // Without AutoSize, StickyLabel.Size sets the text area. Example: Size 50,
                    // Width 160, border 2 gives Width 214 and Left 100 - 2 - 50 = 48.
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft
                        || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        this.StickyLabel.LabelControl.Width = this.StickyLabel.Size + Width + 2 * border;
                        this.StickyLabel.LabelControl.Left = Left - border - this.StickyLabel.Size;
                        this.StickyLabel.LabelControl.Top = Top - border;

                        this.StickyLabel.LabelControl.Height = Height + 2 * border;
                        // Vista and Rounded label shapes get one extra pixel of height.
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                this.StickyLabel.LabelControl.Height += 1;
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                this.StickyLabel.LabelControl.Height += 1;
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        this.StickyLabel.LabelControl.Left = Left - border;
                        this.StickyLabel.LabelControl.Top = Top - border;
                        this.StickyLabel.LabelControl.Width = Width + this.StickyLabel.Size + 2 * border;

                        // Fix Bug#1560 Sticky label below controls of Rounded and Vista shape
                        this.StickyLabel.LabelControl.Height = Height + 2 * border;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                this.StickyLabel.LabelControl.Height += 1;
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                this.StickyLabel.LabelControl.Height += 1;
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter
                        || this.StickyLabel.Alignment == ContentAlignment.TopLeft
                        || this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        this.StickyLabel.LabelControl.Left = Left - border;

                        // Fix Bug#1544: Label is one pixel lower then intended
                        this.StickyLabel.LabelControl.Height = this.StickyLabel.Size +
                             Height + 2 * border;

                        // The label begins StickyLabel.Size pixels above the box plus the border.
                        this.StickyLabel.LabelControl.Top = Top - border - 
                            this.StickyLabel.Size; 
                        // Without an extra pixel the sticky label gets into the bounds
                        // of the control, which makes the "focus" go one by one.
                        // This is the wanted behavior.

                        this.StickyLabel.LabelControl.Width = Width + 2 * border;

                        // Fix Bug#1558 Sticky label below controls of Chamfered and classic shape
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                                this.StickyLabel.LabelControl.Width -= 1;
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel &&
                            (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                            ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic))
                            this.StickyLabel.LabelControl.Height -= 1;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter
                        || this.StickyLabel.Alignment == ContentAlignment.BottomLeft
                        || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        this.StickyLabel.LabelControl.Left = Left - border;

                        // Fix Bug#1544: Label is one pixel lower then intended
                        this.StickyLabel.LabelControl.Height = this.StickyLabel.Size +
                             Height + 2 * border;

                        // Bottom alignments begin one pixel lower than the other alignments, and
                        // the label's height covers the text area below the box.
                        this.StickyLabel.LabelControl.Top = Top - border + 1;
                        this.StickyLabel.LabelControl.Width = Width + 2 * border;

                        // Fix Bug#1558 Sticky label below controls of Chamfered and classic shape
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                                this.StickyLabel.LabelControl.Width -= 1;
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                                ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                                this.StickyLabel.LabelControl.Height -= 1;
                        }
                    }
                }

                // The label must share this box's parent for the positions above to mean the same
                // thing.
                if (Parent != null) this.StickyLabel.LabelControl.Parent = Parent;

                // Brings the box in front of the label that surrounds it, so the box stays visible
                // and clickable.
                BringToFront();

                // Install events after releasing
                this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
                this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
                this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
                this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;

                m_CanUpdateLabelControl = true;
            }
            catch
            {
                this.StickyLabel.LabelControl = null;
            }
            finally
            {
                m_CanUpdateLabelControl = true;
            }
        }

        private void LabelControl_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A change of label text changes the measured width, so the label is sized again.
        /// </summary>
        private void LabelControl_TextChanged(object sender, EventArgs e)
        {
            UpdateLabelControl();
        }

        /// <summary>
        /// Follows the label into its new parent, then repositions inside it.
        /// </summary>
        private void LabelControl_ParentChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Parent == null) return;
            Parent = ((Control)sender).Parent;
            LabelControl_LocationChanged(sender, e);
        }

        /// <summary>
        /// Inverse of UpdateLabelControl: when the label moves, the box is placed inside it
        /// according to the alignment. Example: MiddleLeft, label X 48, width 214, border 2, box
        /// width 160 gives Left = 48 + 214 - 2 - 160 = 100.
        /// </summary>
        private void LabelControl_LocationChanged(object sender, EventArgs e)
        {
            Point point = ((Control)sender).Location;
            Size parentSize = ((Control)sender).Size;

            if (this.StickyLabel.LabelControl == null || !m_Initialized)
                return;

            if (!m_CanUpdateLabelControl) return;
            m_CanUpdateLabelControl = false;

            int border = 0;
            if (this.StickyLabel.Border) border = 2;

            if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft
                || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
            {
                Left = point.X + parentSize.Width - border - Width;
                Top = point.Y + border;
            }
            else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
            {
                Left = point.X + border;
                Top = point.Y + border;
            }
            else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter
                || this.StickyLabel.Alignment == ContentAlignment.TopLeft
                || this.StickyLabel.Alignment == ContentAlignment.TopRight)
            {
                Left = point.X + border;
                // Top alignments keep the box against the label's bottom edge, inside the border,
                // plus one pixel.
                Top = point.Y + parentSize.Height - 2 * border - Height + 1;
            }
            else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter
                || this.StickyLabel.Alignment == ContentAlignment.BottomLeft
                || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
            {
                Left = point.X + border;
                Top = point.Y + border;
            }

            BringToFront();
            m_CanUpdateLabelControl = true;
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Gets or sets whether the control is readonly.")]
        public bool ReadOnly
        {
            // Blocks the edit paths in the key, key-press and menu handlers; the caret, selection
            // and copy still work.
            get { return m_ReadOnly; }
            set
            {
                m_ReadOnly = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Size of text, ignoring scrollbars.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size TextSize
        {
            get
            {
                TextObject.Lock();
                Size result;
                LineCollection lc = m_TextRenderer.Render();

                if (WordWrap)
                {
                    float lineHeight = m_Msr.Measure(lc[0]).Height;
                    result = new Size(InnerSize.Width, (int)(lineHeight * lc.Count));
                }
                else
                    result = Size.Ceiling(m_Msr.Measure(lc));

                TextObject.Unlock();
                return result;
            }
        }

        /// <summary>
        /// Scroll offset of the text area. Both coordinates are zero or negative.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point ScrollOffset
        {
            // Positive components throw ArgumentException. There is no lower bound here; scrollbar
            // positions are clamped separately, and OnScroll repaints.
            get { return m_ScrollOffset; }
            set
            {
                if (value.X > 0 || value.Y > 0)
                    throw new ArgumentException();

                m_ScrollOffset = value;

                OnScroll();
            }
        }

        #endregion

        #region Private properties

        // Graphics-related
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal CharacterFormat InitialCharacterFormat
        {
            // A new format with a new brush is built on every read. The form-manager fore color
            // wins whenever a FormManagerStyle is set, regardless of ControlHighlight.
            get
            {
                if (m_Style == null)
                    return new CharacterFormat(Font, new SolidBrush(Color.Black), 0,
                        HotkeyPrefix.None, false);
                CharacterFormat charFormat = null;

                if (this.FormManagerStyle == null)
                    charFormat = new CharacterFormat(Style.Font,
                        new SolidBrush(m_Style.ForeColor), 0, HotkeyPrefix.None, false);
                else
                    charFormat = new CharacterFormat(Style.Font,
                        new SolidBrush(this.FormManagerStyle.ForeColor),
                        0, HotkeyPrefix.None, false);
                return charFormat;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        // Used in selection
        public Color SelectionColor
        {
            // Color and font style of the selection are read and written through the Caret.
            get
            {
                return m_Caret.GetSelectionColor();
            }
            set
            {
                m_Caret.SetSelectionColor(value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontStyle SelectionFontStyle
        {
            get
            {
                return m_Caret.GetSelectionFontStyle();
            }
            set
            {
                m_Caret.SetSelectionFontStyle(value);
            }
        }

        // Used in selection
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            // The getter returns the selection's starting offset. The setter clamps to the end of
            // the text, then moves the caret and the selection start there.
            get
            {
                return m_Caret.Selection.Begin.ToInteger();
            }
            set
            {
                Focus();
                Position pos;

                if (value >= TextObject.End.ToInteger())
                    pos = TextObject.End;
                else
                    pos = Position.FromInteger(value, TextObject);

                m_Caret.Position = pos;

                m_Caret.Selection.Begin = pos;

                m_Caret.RefreshCaretPos();
                Refresh();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        // Used in Find methods
        public int SelectionLength
        {
            get
            {
                return m_Caret.Selection.Length;
            }
            // Re-selects from the current selection start by value characters, clamped to the end.
            // Example: start 5, value 10, text length 12 selects offsets 5 to 12.
            set
            {
                Focus();

                Position stPos = m_Caret.Selection.Begin;

                m_Caret.Position = stPos;
                m_Caret.RefreshCaretPos();
                m_Caret.StartSelecting();
                if (stPos.ToInteger() + value >= TextObject.End.ToInteger())
                    m_Caret.Position = TextObject.End;
                else
                    m_Caret.Position = Position.FromInteger(stPos.ToInteger() + value, TextObject);
                m_Caret.StopSelecting();
                m_Caret.RefreshCaretPos();
                Refresh();
            }
        }

        #endregion

        #region Style stuff

        /// <summary>
        /// Gets or sets the visual style of the control.
        /// </summary>
        [Description("Gets or sets the style of the control.")]
        [Category("Appearance")]
        public RichEditBoxStyle Style
        {
            get { return m_Style; }
            // The setter only moves the event wiring; it does not repaint. SetDefaultStyle calls
            // Refresh itself.
            set
            {
                if (m_Style != null)
                {
                    m_Style.Invalidate -= OnInvalidate;
                    m_Style.InvalidateShape -= OnInvalidateShape;
                }
                m_Style = value;
                if (m_Style != null)
                {
                    m_Style.Invalidate += OnInvalidate;
                    m_Style.InvalidateShape += OnInvalidateShape;
                }
            }
        }

        [Category("Behavior")]
        [Description("Gets or sets whether control supports input of style formatting key strokes - Bold:CTRL+B, Underline:CTRL+U, Italic:CTRL+I, Strikeout:CTRL+T")]
        [DefaultValue(true)]
        public bool EnableStyleChangeInput
        {
            // Read by OnKeyDown before the style shortcuts are tried.
            get { return m_EnableStyleChangeInput; }
            set { m_EnableStyleChangeInput = value; }
        }

        #endregion

        #region Rendering-unaware methods/properties

        // Used in search
        internal EntireText TextObject
        {
            // The model that search, layout and hit testing read; the text setters replace it.
            get { return m_EntireText; }
        }

        /// <summary>
        /// Origin of the text in client pixels: the 2-pixel border plus the scroll offset. Example:
        /// scroll (0, -30) gives (2, -28).
        /// </summary>
        private Point TextOffset
        {
            get
            {
                Point res;
                Size halfMarging = TopLeftBorderSize;
                res = new Point(halfMarging.Width, TopLeftBorderSize.Height);

                res.X += ScrollOffset.X;
                res.Y += ScrollOffset.Y;

                return res;
            }
        }

        private Size TopLeftBorderSize
        {
            get
            {
                return new Size(2, 2);
            }
        }

        /// <summary>
        /// Border on both sides: (4, 4).
        /// </summary>
        private Size TotalBorderSize
        {
            get
            {
                Size size = TopLeftBorderSize;
                return new Size(size.Width * 2, TopLeftBorderSize.Height * 2);
            }
        }

        /// <summary>
        /// The area available for text. Example: size 160x64 minus the 4-pixel border gives 156;
        /// with a gap of 2.3, (int)(0.5 + 4.6) = 5 leaves 151; a 17-pixel vertical bar leaves 134.
        /// Negative results become (0, 0).
        /// </summary>
        internal Size InnerSize
        {
            get
            {
                Size res = Size - TotalBorderSize;
                res.Width -= (int)(0.5 +
                    2 * m_Sdu.GetMeasureStringVerticalGap(
                    m_Sdu.DummyGraphics,
                    InitialCharacterFormat.Font));
                if (VScrolBarVisible)
                    res.Width -= m_VertScroll.Width;
                if (HScrolBarVisible)
                    res.Height -= m_HorizScroll.Height;
                if (res.Width < 0 || res.Height < 0)
                    res = new Size(0, 0);
                return res;
            }
        }

        /// <summary>
        /// Selection text uses Style.ForeColor, or the form-manager fore color when one is set and
        /// highlighting is off.
        /// </summary>
        private CharacterFormat SelectionCharacterFormat
        {
            get
            {
                CharacterFormat charFormat = new CharacterFormat(Style.Font,
                    new SolidBrush(Style.ForeColor), 0, HotkeyPrefix.None, false);

                if (this.FormManagerStyle != null && !m_ControlHighlight)
                {
                    charFormat = new CharacterFormat(Style.Font,
                    new SolidBrush(this.FormManagerStyle.ForeColor), 0, HotkeyPrefix.None, false);
                }

                return charFormat;
            }
        }

        // Used in paint
        private bool ShowSelection
        {
            // Painting of the selection depends only on focus.
            get
            {
                return Focused;
            }
        }

        internal bool VScrolBarVisible
        {
            get
            {
                // Visible only after the bar exists, when the control is wider than the bar and
                // the setting is Vertical or Both.
                return m_VertScroll != null && Width > m_VertScroll.Width &&
                    (ScrollBars == ScrollBars.Vertical || ScrollBars == ScrollBars.Both);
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
                // Shown only with wrapping off, because wrapped text never needs horizontal
                // scrolling.
                return m_HorizScroll != null && Height > m_HorizScroll.Height
                    && (ScrollBars == ScrollBars.Horizontal || ScrollBars == ScrollBars.Both)
                    && !WordWrap;
            }
        }

        #endregion

        #region Hiding useless properties

        /// <summary>
        /// These overrides only hide inherited properties from the designer; the appearance comes
        /// from Style.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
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

        #region Init support

        /// <summary>
        /// Clearing the flag stops label placement until EndInit.
        /// </summary>
        public void BeginInit()
        { 
            m_Initialized = false;
        }

        /// <summary>
        /// Rewires the sticky label's events, registers its label control with the manager and
        /// attaches the label handlers once. In the designer m_Initialized stays false, so the
        /// label is not repositioned there.
        /// </summary>
        public void EndInit()
        {
            Invalidate();

            if (m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= OnInvalidate;
                m_StickyLabel.LabelControlSet -= OnLabelControlSet;
                m_StickyLabel.Invalidate += OnInvalidate;
                m_StickyLabel.LabelControlSet += OnLabelControlSet;
                if (m_StickyLabel.LabelControl != null)
                {
                    StickyLabelManager.Instance.AddLabel(m_StickyLabel.LabelControl, this);

                    // Remove events
                    this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                    this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
                }
            }

            if (!DesignMode)
                m_Initialized = true;

            UpdateLabelControl();
        }

        /// <summary>
        /// This function is there so that
        /// we can initialized the control without
        /// calling EndInit. This happens when the
        /// control is added to a form.
        /// </summary>
        internal void Initialized()
        {
            // Marks the control ready for label placement when EndInit is not called.
            m_Initialized = true;
        }

        #endregion

        #region FormManager Style

        [Editor(typeof(FormManagerStyleUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Appearance")]
        [Description("Gets or sets the name of the FormManager style.")]
        [DefaultValue(null)]
        public FormManagerStyle FormManagerStyle
        {
            // Moves the control from the old form manager's list to the new one; a null value just
            // detaches it.
            get { return m_FormManagerStyle; }
            set
            {
                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.RemoveControl(this);

                m_FormManagerStyle = value;

                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.AddControl(this);

                Invalidate();
            }
        }

        /// <summary>
        /// Matches the designer's Reset naming pattern, so the property can be reset to null from
        /// the property grid.
        /// </summary>
        private void ResetFormManagerStyle()
        {
            this.FormManagerStyle = null;
        }

        #endregion

        #region Style

        /// <summary>
        /// Sets the money blue style.
        /// </summary>
        public void SetMoneyBlueStyle()
        {
            // Each preset starts from a fresh default style and then overrides only a few colors.
            SetDefaultStyle();

            // Borders
            Style.BorderColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Sets the light-sky style.
        /// </summary>
        public void SetLightSkyStyle()
        {
            SetDefaultStyle();

            // back color and borders
            Style.BackColor = Color.LightCyan;
            Style.BorderColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Sets the red alert style.
        /// </summary>
        public void SetRedAlertStyle()
        {
            SetDefaultStyle();

            // back color and borders
            Style.BackColor = Color.MistyRose;
            Style.BorderColor = Color.Red;
        }

        /// <summary>
        /// Sets the colored orange style.
        /// </summary>
        public void SetOrangeBoxStyle()
        {
            SetDefaultStyle();

            // back color and borders
            Style.BackColor = Color.NavajoWhite;
            Style.BorderColor = Color.DarkOrange;
        }

        /// <summary>
        /// Replaces the style object while keeping its ForeColor. The Style setter moves the event
        /// wiring, and Refresh repaints.
        /// </summary>
        public void SetDefaultStyle()
        {
            Color foreCol = Style.ForeColor;

            Style = new RichEditBoxStyle();

            Style.ForeColor = foreCol;

            Refresh();
        }

        #endregion


        #region Implementation of IControlDescription

        [Category("Appearance")]
        [Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
        public string Description
        {
            // Plain storage, exposed through IControlDescription.
            get { return m_Description; }
            set { m_Description = value; }
        }

        #endregion

        #region Implementation of IControlHighlight

        [Category("Appearance")]
        [DefaultValue(false)]
        [Browsable(false)]
        public bool ControlHighlight
        {
            // When true, painting and the selection format ignore the FormManagerStyle colors and
            // use the box's own style.
            get { return m_ControlHighlight; }
            set { m_ControlHighlight = value; }
        }

        private string m_Description;
        private bool m_ControlHighlight = false;

        #endregion
    }
    #endregion // RichEditBox Control
}
