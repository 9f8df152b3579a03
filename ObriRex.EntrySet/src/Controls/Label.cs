/*
 * Draws a non-selectable text label with a shaped, filled background, an optional underline in
 * several styles, and optional sizing to fit its text. Its look comes from an owned LabelStyle
 * whose InvalidateStyle and OnShapeSet events drive relayout, rebuilding of the window region, and
 * updates to any holder control that StickyLabelManager reports for the label. When a
 * FormManagerStyle is set, its fill and text colours replace the label's own. Painting runs in two
 * steps: OnPaint draws the background through AreaPainter, then OnPaintText places the text by
 * TextAlign, draws the underline and records the baseline. Once EndInit has run, the AutoSize and
 * TextAlign setters reject changes while a holder is attached, so a holder uses the internal
 * SetAutoSize and SetTextAlign instead.
 */
using System;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using ObriRex.EntrySet.Controls.Design;
using System.Drawing.Design;
using ObriRex.EntrySet;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// The attributes register the control with the designer: LabelDesigner handles design-time
    /// behaviour, Style is the default property, Click is the default event, and Text is the
    /// default binding target.
    /// </summary>
    [LicenseProviderAttribute(typeof(EncryptedLicenseProvider))]
    [Designer(typeof(LabelDesigner))]
    [DefaultProperty("Style")]
    [ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")]
    [DefaultBindingProperty("Text")]
    [DefaultEvent("Click")]
    [DefaultMember("")]
    [ToolboxItem(true)]
    [Serializable()]
    public class Label : Control, ISupportInitialize, IFormManagerControl
    {
        #region Private Members

        /// <summary>
        /// Holds the bottom of the text box in control coordinates, as computed by the last
        /// OnPaintText call. It is read only through the internal BaseLine property.
        /// </summary>
        int m_BaseLine;
        /// <summary>
        /// The TopLeft start value matches the DefaultValue attribute on TextAlign, so the designer
        /// does not serialize it.
        /// </summary>
        ContentAlignment m_TextAlign = ContentAlignment.TopLeft;

        /// <summary>
        /// The label owns this style. The Style setter and Dispose unhook and dispose it, so a
        /// style instance belongs to one label at a time.
        /// </summary>
        LabelStyle m_Style;
        Boolean m_Underline;
        Boolean m_AutoSize;
        /// <summary>
        /// Starts false and becomes true only in EndInit. Nothing resets it, so the holder lock on
        /// AutoSize and TextAlign stays active from then on.
        /// </summary>
        Boolean m_Initialized;
        /// <summary>
        /// Stays null unless a form manager style is assigned. When it is set, both painting steps
        /// use its colours instead of the style's colours.
        /// </summary>
        FormManagerStyle m_FormManagerStyle;

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters: the runtime engine runs first, then the control styles are set, then
        /// the LabelStyle is created, and only after that are the colours assigned and the handlers
        /// hooked.
        /// </summary>
        public Label()
            : base()
        {
            // Runs before any style exists, so handlers that read m_Style must tolerate null
            // during construction.
            ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);

            // ResizeRedraw repaints the whole control on every size change, which is needed
            // because text positions and shape corners depend on Width and Height.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Turning off Selectable keeps the label from taking focus; this matches CanSelect and
            // TabStop below, which are fixed to false.
            SetStyle(ControlStyles.Selectable, false);

            m_Style = new LabelStyle(this);
            // Copies the control's inherited font with the bold, italic and similar flags removed.
            // All measuring and drawing use this style font, not the control's Font.
            m_Style.Font = new Font(this.Font, FontStyle.Regular);
            this.BackColor = Color.Transparent;
            // This runs after m_Style exists, so OnForeColorChanged passes its null check and
            // pushes black into the style.
            this.ForeColor = Color.Black;

            // The handlers are hooked only after the initial font and colour assignments, so those
            // assignments do not reach RecalcLayout or OnSetRegion through the style events.
            m_Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
            m_Style.OnShapeSet += new EventHandler(m_Style_OnShapeSet);          
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Unhooking with new delegate instances still removes the handlers, because delegates
        /// compare equal when they have the same target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Style != null)
            {
                m_Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
                m_Style.OnShapeSet -= new EventHandler(m_Style_OnShapeSet);
                m_Style.Dispose();
                m_Style = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The base handler runs first so that Resize subscribers see the new size before the label
        /// recalculates it.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (m_AutoSize)
            {
                // When auto size changes Width or Height here, OnResize is raised again. The
                // second pass finds the sizes already equal and stops.
                RecalcLayout();
            }

            // The region is rebuilt on every resize, whether or not auto size is on, because all
            // shape coordinates are taken from the current Width and Height.
            OnSetRegion();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // The background is always forced back to transparent; the painted shape supplies the
            // visible fill. Base is not called, so BackColorChanged is not raised.
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The base handler runs first, then the new colour is copied into the style. The null
        /// check covers the time before the constructor creates m_Style and after Dispose clears
        /// it.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);

            if (m_Style == null)
            {
                return;
            }

            Style.SetForeColor(ForeColor);
        }

        /// <summary>
        /// A font change only triggers a relayout; the text is measured with Style.Font, so a
        /// change to the control's Font alone does not change the measured size.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            if (m_Style == null)
            {
                return;
            }

            RecalcLayout();
        }

        /// <summary>
        /// The label is remeasured and repainted first, so the holder notified afterwards sees the
        /// label's final size.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (m_AutoSize)
            {
                // Reading Handle creates the window handle if it does not exist yet, so a text
                // change can create the handle early.
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    RecalcLayout(g);
                }
            }
            // Refresh paints right away rather than queuing a paint, so the new text shows before
            // the holder is notified.
            this.Refresh();

            // When a holder field has this label attached, it is told to update so it can
            // reposition or resize itself around the new text.
            Control holder = StickyLabelManager.Instance.GetHolder(this);

            if (holder == null)
            {
                return;
            }

            if (holder is EditBox)
            {
                ((EditBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is ComboBox)
            {
                ((ComboBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is RichEditBox)
            {
                ((RichEditBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is RichComboBox)
            {
                ((RichComboBox)holder).UpdateLabelControl();
                return;
            }
        }

        /// <summary>
        /// The base handler is called first so that Paint subscribers run even when painting stops
        /// early below.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // When EvalEnd is true, neither the background nor the text is drawn.
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
            {
                return;
            }

            // The style is rebound to this label on every paint.
            m_Style.SetLabel(this);

            // When a background image is set, the shape fill is skipped and only the text is drawn
            // over the image that the base class paints.
            if (this.BackgroundImage == null)
            {
                // The shift trims the painted rectangle by one pixel for borderless chamfered and
                // rounded shapes and grows it by one for bordered Vista shapes, so the painted
                // edge lines up with the clipping region built in OnSetRegion.
                int shift = 0;
                if (m_Style.Shape == Shape.Chamfered &&
                    m_Style.BorderStyle == BorderStyle.None)
                {
                    shift = -1;
                }
                else if (m_Style.Shape == Shape.Rounded &&
                         m_Style.BorderStyle == BorderStyle.None)
                {
                    shift = -1;
                }
                else if (m_Style.Shape == Shape.Vista &&
                         m_Style.BorderStyle != BorderStyle.None)
                {
                    shift = 1;
                }

                // A form manager style overrides the label's own fill colours and always paints
                // without a border.
                if (this.FormManagerStyle != null)
                {
                    // The shape and shift still come from the label's own style; only the colours
                    // and fill style come from the form manager style.
                    AreaPainter.PaintRectangle(e.Graphics, 0, 0,
                        Width - shift, Height - shift, m_Style.Shape,
                        this.FormManagerStyle.FillStyle,
                        this.FormManagerStyle.BackColor,
                        this.FormManagerStyle.FadeColor, BorderStyle.None,
                        this.FormManagerStyle.BorderColor);
                }
                else
                {
                    AreaPainter.PaintRectangle(e.Graphics, 0, 0,
                        this.Width - shift, this.Height - shift, m_Style.Shape,
                        m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor,
                        m_Style.BorderStyle, m_Style.BorderColor);
                }
            }

            OnPaintText(e);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This overload creates its own Graphics from the window handle, which forces the handle
        /// to exist. The early return skips that work when auto size is off.
        /// </summary>
        private void RecalcLayout()
        {
            if (!m_AutoSize)
            {
                return;
            }

            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                RecalcLayout(g);
            }
        }

        /// <summary>
        /// The AutoSize setter and OnTextChanged call this overload directly with a Graphics they
        /// already created. The check is repeated here because those callers do not test m_AutoSize
        /// first.
        /// </summary>
        private void RecalcLayout(Graphics g)
        {
            if (!m_AutoSize)
            {
                return;
            }

            // The text is measured without a width limit, so it stays on one line. A control that
            // is too narrow therefore always grows to fit the text.
            SizeF szText = g.MeasureString(this.Text, this.Style.Font);
            // Auto size adds 5 pixels of width and 6 of height to the measured text, or 8 with an
            // underline so the line below the text fits. Example: text measuring 60.7 by 13.2
            // gives 65 by 19, or 65 by 21 underlined. The equality checks avoid setting Width or
            // Height when unchanged, since each set raises OnResize, which calls back into this
            // method.
            if (this.Width != (int)szText.Width + 5)
            {
                this.Width = (int)szText.Width + 5;
            }

            if (!m_Underline)
            {
                if (this.Height != (int)szText.Height + 6)
                {
                    this.Height = (int)szText.Height + 6;
                }
            }
            else
            {
                if (this.Height != (int)szText.Height + 8)
                {
                    this.Height = (int)szText.Height + 8;
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Computes the top-left text position for the alignment, applies the underline offset,
        /// draws the text, stores the baseline and then draws the underline. Derived classes can
        /// override this to change only the text step.
        /// </summary>
        protected virtual void OnPaintText(PaintEventArgs e)
        {
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
            {
                return;
            }

            // The 2-pixel margin is the start value for each alignment. Only the right and centre
            // alignments replace it with a computed left position.
            int left = 2;
            int top = 2;

            // Measuring with the control width as the wrap limit lets long text break into several
            // lines. The height then counts every line, and the vertical position uses that
            // height.
            SizeF szText = e.Graphics.MeasureString(this.Text,
                this.Style.Font, this.Width);
            if (this.TextAlign == ContentAlignment.BottomCenter)
            {
                // Centring halves the control width and the text width separately. Example: a
                // width of 100 and text 40 wide give 50 - 20 = 30.
                left = this.Width / 2 - (int)szText.Width / 2;
                top = this.Height - 2 - (int)szText.Height;
            }
            else if (this.TextAlign == ContentAlignment.BottomLeft)
            {
                left = 2;
                top = this.Height - 2 - (int)szText.Height;
                // Symbol fonts in a label narrower than 18 pixels are pulled 3 pixels left so the
                // glyph is not clipped; the same rule repeats for each left alignment.
                if (this.Width < 18 &&
                    (this.Style.Font.FontFamily.Name == "Webdings" ||
                     this.Style.Font.FontFamily.Name.StartsWith("Wingdings")))
                {
                    left = -3;
                }
            }
            else if (this.TextAlign == ContentAlignment.BottomRight)
            {
                // Example: a width of 100 and text 40 wide give 100 - 2 - 40 = 58, which leaves a
                // 2-pixel right margin.
                left = this.Width - 2 - (int)szText.Width;
                top = this.Height - 2 - (int)szText.Height;
            }
            else if (this.TextAlign == ContentAlignment.MiddleCenter)
            {
                left = this.Width / 2 - (int)szText.Width / 2;
                // The extra minus 1 lifts the text one pixel. Example: a height of 20 and text 13
                // high give 10 - 6 - 1 = 3.
                top = this.Height / 2 - (int)szText.Height / 2 - 1;
            }
            else if (this.TextAlign == ContentAlignment.MiddleLeft)
            {
                left = 2;
                top = this.Height / 2 - (int)szText.Height / 2 - 1;
                if (this.Width < 18 &&
                    (this.Style.Font.FontFamily.Name == "Webdings" ||
                     this.Style.Font.FontFamily.Name.StartsWith("Wingdings")))
                {
                    left = -3;
                }
            }
            else if (this.TextAlign == ContentAlignment.MiddleRight)
            {
                // MiddleRight keeps a 4-pixel right margin, while TopRight and BottomRight keep 2
                // pixels.
                left = this.Width - 4 - (int)szText.Width;
                top = this.Height / 2 - (int)szText.Height / 2 - 1;
            }
            else if (this.TextAlign == ContentAlignment.TopCenter)
            {
                left = this.Width / 2 - (int)szText.Width / 2;
                top = 2;
            }
            else if (this.TextAlign == ContentAlignment.TopLeft)
            {
                left = 2;
                top = 2;
                if (this.Width < 18 &&
                    (this.Style.Font.FontFamily.Name == "Webdings" ||
                     this.Style.Font.FontFamily.Name.StartsWith("Wingdings")))
                {
                    left = -3;
                }
            }
            else if (this.TextAlign == ContentAlignment.TopRight)
            {
                left = this.Width - 2 - (int)szText.Width;
                top = 2;
            }
            // Bottom alignments move up 4 pixels when underlined, leaving room for the line within
            // the extra 2 pixels of auto-size height.
            if (m_Underline)
            {
                if (this.TextAlign == ContentAlignment.BottomCenter ||
                    this.TextAlign == ContentAlignment.BottomLeft ||
                    this.TextAlign == ContentAlignment.BottomRight)
                {
                    // Example: a height of 21 and text 13 high give a bottom top of 21 - 2 - 13 =
                    // 6, which moves to 2 when underlined.
                    top -= 4;
                }
            }

            // A brush in the style colour is created first and replaced when a form manager style
            // is set. The first brush is disposed before the second one takes its place.
            Brush bForeBrush = new SolidBrush(this.Style.ForeColor);
            if (this.FormManagerStyle != null)
            {
                bForeBrush.Dispose();
                bForeBrush = new SolidBrush(this.FormManagerStyle.ForeColor);
            }

            StringFormat sf = new StringFormat();
            // Near line alignment keeps the text at the top of the layout rectangle, so the
            // computed top alone sets the vertical position.
            sf.LineAlignment = StringAlignment.Near;

            // The layout rectangle runs from left to the right edge, and its height is the full
            // control height starting at top. Text that extends past the bottom is clipped by the
            // control.
            e.Graphics.DrawString(this.Text, this.Style.Font, bForeBrush, (RectangleF)new Rectangle(left, top, this.Width - left, this.Height), sf);

            bForeBrush.Dispose();
            sf.Dispose();

            // The baseline is the bottom of the measured text box relative to the control, taken
            // from the last paint; before the first paint it reads zero.
            m_BaseLine = top + (int)Math.Floor((Double)szText.Height);

            if (m_Underline)
            {
                // The underline uses its own colour from the style, not the text colour or the
                // form manager's colour.
                Pen pLine = new Pen(this.Style.UnderlineColor, 1.0f);
                // This second measurement wraps at Width - 4, not Width, so its width can differ
                // from the szText width used for the tilde underline.
                SizeF szUnderline = e.Graphics.MeasureString(this.Text, this.Style.Font,
                         this.Width - 4);

                if (this.Style.UnderlineStyle == UnderlineStyle.Tilde)
                {
                    Int32 leftUnderline = left;
                    Int32 rightUnderline = left + (Int32)szText.Width;
                    Int32 vPosUnderline = top + (Int32)szText.Height;
                    // The tilde underline is drawn as 2-pixel segments alternating between one
                    // pixel above and one pixel below the text bottom. Example: text 40 pixels
                    // wide gives 20 segments.
                    Int32 count = (rightUnderline - leftUnderline) / 2;

                    Boolean go = true;
                    System.Drawing.Drawing2D.GraphicsPath gpUnderline = new System.Drawing.Drawing2D.GraphicsPath();
                    // Even-numbered segments go down from vPos - 1 to vPos + 1 and odd-numbered
                    // ones go back up, which forms the zigzag. Any leftover odd pixel at the right
                    // end is not drawn.
                    for (Int32 i = 0; i < count; i++)
                    {
                        if (go)
                        {
                            gpUnderline.AddLine(leftUnderline + (i * 2),
                                vPosUnderline - 1, leftUnderline + ((i + 1) * 2), vPosUnderline + 1);
                        }
                        else
                        {
                            gpUnderline.AddLine(leftUnderline + (i * 2),
                                vPosUnderline + 1, leftUnderline + ((i + 1) * 2), vPosUnderline - 1);
                        }
                        go = !go;
                    }
                    // All the segments are drawn in one call with a single path, so the joints are
                    // connected. The path is disposed right after.
                    e.Graphics.DrawPath(pLine, gpUnderline);
                    gpUnderline.Dispose(); gpUnderline = null;
                }
                else
                {
                    // The pen is solid unless the style asks for dashes or dots, so the solid
                    // style needs no branch of its own.
                    if (this.Style.UnderlineStyle == UnderlineStyle.Dash)
                    {
                        pLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    }
                    if (this.Style.UnderlineStyle == UnderlineStyle.Dot)
                    {
                        pLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    }
                    // Solid, dash and dot underlines sit 2 pixels above the bottom of the text,
                    // measured with a width 4 pixels narrower than the control.
                    e.Graphics.DrawLine(pLine, left + 1, top + szUnderline.Height - 2,
                        left + szUnderline.Width, top + szUnderline.Height - 2);
                }

                pLine.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the window region for the current shape so that corners outside the shape are
        /// not drawn or hit-tested. It runs on every resize because the region coordinates depend
        /// on Width and Height. The previous region is disposed before it is replaced.
        /// </summary>
        protected virtual void OnSetRegion()
        {
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
            {
                return;
            }

            // The chamfered path cuts each corner diagonally by about 4 pixels across and 3 or 4
            // pixels down, which matches the painted chamfer.
            if (this.Style.Shape == Shape.Chamfered)
            {
                System.Drawing.Drawing2D.GraphicsPath gpBackground =
                    new System.Drawing.Drawing2D.GraphicsPath();

                gpBackground.StartFigure();
                gpBackground.AddLine(0, 4, 4, 0);
                gpBackground.AddLine(this.Width - 4, 0, this.Width, 4);
                gpBackground.AddLine(this.Width - 1, this.Height - 3, this.Width - 4, this.Height);
                gpBackground.AddLine(4, this.Height, 0, this.Height - 3);
                gpBackground.CloseFigure();

                Region rgBackground = new Region(gpBackground);
                // Removes the single pixel left at the bottom-left chamfer by the path fill.
                rgBackground.Exclude(new Rectangle(0, this.Height - 3, 1, 1));

                // The old region is disposed before the new one is assigned, so repeated resizes
                // do not leave earlier regions undisposed.
                if (Region != null)
                {
                    Region.Dispose();
                }
                Region = rgBackground;
            }
            else if (this.Style.Shape == Shape.Rectangle)
            {
                // Even the plain rectangle sets a full-size region, which replaces any clipping
                // left by an earlier non-rectangular shape.
                Region rgBackground = new Region(new Rectangle(0, 0, this.Width, this.Height));

                if (Region != null)
                {
                    Region.Dispose();
                }
                Region = rgBackground;
            }
            else if (this.Style.Shape == Shape.Rounded)
            {
                // The region starts as the full rectangle, and the corner notches are subtracted
                // from it.
                Region rgBackground = new Region(new Rectangle(0, 0, this.Width, this.Height));

                // Each group of three exclusions cuts a small stepped notch from one corner, which
                // gives a rounded look of about 4 pixels.
                rgBackground.Exclude(new Rectangle(0, 0, 4, 1));
                rgBackground.Exclude(new Rectangle(0, 1, 2, 1));
                rgBackground.Exclude(new Rectangle(0, 0, 1, 4));

                rgBackground.Exclude(new Rectangle(this.Width - 4, 0, 5, 1));
                rgBackground.Exclude(new Rectangle(this.Width - 2, 1, 4, 1));
                rgBackground.Exclude(new Rectangle(this.Width - 1, 0, 1, 4));

                rgBackground.Exclude(new Rectangle(0, this.Height - 4, 1, 4));
                rgBackground.Exclude(new Rectangle(1, this.Height - 2, 1, 2));
                rgBackground.Exclude(new Rectangle(0, this.Height - 1, 4, 1));

                rgBackground.Exclude(new Rectangle(this.Width - 1, this.Height - 4, 1, 4));
                rgBackground.Exclude(new Rectangle(this.Width - 2, this.Height - 2, 1, 2));
                rgBackground.Exclude(new Rectangle(this.Width - 4, this.Height - 1, 4, 1));

                if (Region != null)
                {
                    Region.Dispose();
                }
                Region = rgBackground;
            }
            else if (this.Style.Shape == Shape.Vista)
            {
                // The Vista outline cuts each corner diagonally: the top corners by 2 pixels, the
                // bottom-right by 3 pixels both ways, and the bottom-left by 2 across and 3 down.
                // Example: for 100 by 20, the top edge runs from 2 to 98 and the right edge from 2
                // to 17.
                System.Drawing.Drawing2D.GraphicsPath aPath = new System.Drawing.Drawing2D.GraphicsPath();

                aPath.StartFigure();

                Int32 nLeft = 0;
                Int32 nTop = 0;
                Int32 nHeight = this.Height;
                Int32 nWidth = this.Width;

                aPath.AddLine(nLeft + 2, nTop, nLeft + nWidth - 2, nTop);
                aPath.AddLine(nLeft + nWidth, nTop + 2, nLeft + nWidth, nTop + nHeight - 3);
                aPath.AddLine(nLeft + nWidth - 3, nTop + nHeight, nLeft + 2, nTop + nHeight);
                aPath.AddLine(nLeft, nTop + nHeight - 3, nLeft, nTop + 2);
                aPath.CloseFigure();

                if (Region != null)
                {
                    Region.Dispose();
                }
                Region = new Region(aPath);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The members that use new hide inherited properties from the Properties window and
        /// IntelliSense. Unless noted, they pass straight through to the base.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new RightToLeft RightToLeft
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
        /// Always false, which matches the Selectable style turned off in the constructor.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Boolean CanSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The getter reports false, and the setter ignores the value and keeps the base TabStop
        /// false.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Boolean TabStop
        {
            get
            {
                return false;
            }
            set
            {
                base.TabStop = false;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Int32 TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }

        /// <summary>
        /// Any value set here is put back to Transparent by OnBackColorChanged, so the shape colour
        /// comes from Style.BackColor.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Color BackColor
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

        /// <summary>
        /// A value set here is still copied into Style through OnForeColorChanged, so the control
        /// colour and the style colour stay in step.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Color ForeColor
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
        /// Setting this raises OnFontChanged, which only relayouts. The visible font is Style.Font.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Font Font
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

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ImeMode ImeMode
        {
            get
            {
                return base.ImeMode;
            }
            set
            {
                base.ImeMode = value;
            }
        }

        [Category("Appearance")]
        [Description("Gets or sets the Style for the control.")]
        public LabelStyle Style
        {
            get
            {
                return m_Style;
            }
            // The old style is unhooked and disposed before the new one is attached, so a style
            // object must not be shared between labels. A null style is accepted, but painting and
            // layout read Style without a check.
            set
            {
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
                    m_Style.OnShapeSet -= new EventHandler(m_Style_OnShapeSet);
                    m_Style.Dispose();
                    m_Style = null;
                }

                m_Style = value;

                if (m_Style != null)
                {
                    m_Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
                    m_Style.OnShapeSet += new EventHandler(m_Style_OnShapeSet);
                }

                // This setter requests only a repaint; it does not call OnSetRegion or
                // RecalcLayout itself.
                Invalidate();
            }
        }

        /// <summary>
        /// The designer default is false. Turning auto size off leaves the current size as it is,
        /// because RecalcLayout returns at once.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets whether the control is auto sized.")]
        [DefaultValue(false)]
        public Boolean AutoSize
        {
            get
            {
                return m_AutoSize;
            }
            set
            {
                // Once initialization has ended, AutoSize cannot change while the label is
                // attached to a holder; the attempt is ignored, and only at design time a message
                // explains why. The holder sets it through SetAutoSize instead.
                Control holder = StickyLabelManager.Instance.GetHolder(this);

                if (holder != null)
                {
                    if (m_AutoSize != value)
                    {
                        if (m_Initialized)
                        {
                            if (this.DesignMode)
                            {
                                MessageBox.Show("Cannot change AutoSize while in Stickylabel mode.",
                                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                    }
                }

                m_AutoSize = value;

                // Graphics.FromHwnd forces the window handle to be created if it does not exist
                // yet.
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    // Setting true resizes the label to its text at once; the other path through
                    // RecalcLayout returns without measuring.
                    RecalcLayout(g);
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Sets auto size without the holder check, the relayout or the repaint, for use by the
        /// holder that owns the label.
        /// </summary>
        internal void SetAutoSize(Boolean size)
        {
            m_AutoSize = size;
        }

        [Category("Appearance")]
        [DefaultValue(ContentAlignment.TopLeft)]
        [Description("Gets or sets how text is aligned in the control.")]
        public ContentAlignment TextAlign
        {
            get
            {
                return m_TextAlign;
            }
            set
            {
                // The same holder rule applies here as for AutoSize; SetTextAlign bypasses it.
                Control holder = StickyLabelManager.Instance.GetHolder(this);

                if (holder != null)
                {
                    if (m_TextAlign != value)
                    {
                        if (m_Initialized)
                        {
                            if (this.DesignMode)
                            {
                                MessageBox.Show("Cannot change TextAlignment while in Stickylabel mode.",
                                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                    }
                }

                m_TextAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Unlike SetAutoSize, this also requests a repaint, since alignment affects only painting
        /// and not layout.
        /// </summary>
        internal void SetTextAlign(ContentAlignment alignment)
        {
            m_TextAlign = alignment;
            Invalidate();
        }

        /// <summary>
        /// With auto size on, turning the underline on makes the control 2 pixels taller. For
        /// example, a height of 19 becomes 21.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets whether the control's text is underlined.")]
        [DefaultValue(false)]
        public Boolean Underline
        {
            get
            {
                return m_Underline;
            }
            set
            {
                m_Underline = value;
                RecalcLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// This reflects the last paint, so it stays zero, or out of date, until the label has
        /// painted at its current text, font and alignment.
        /// </summary>
        internal Int32 BaseLine
        {
            get
            {
                return m_BaseLine;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The new style goes through the Style setter, so the current style is unhooked and
        /// disposed and the new one is hooked up.
        /// </summary>
        public void SetDefaultStyle()
        {
            Style = new LabelStyle(this);
        }

        /// <summary>
        /// Each preset first replaces the whole style with defaults, so earlier style changes are
        /// discarded.
        /// </summary>
        public void SetGrayStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.Silver;
            Style.BorderColor = Color.DimGray;
            Style.FadeColor = Color.DimGray;
            Style.ForeColor = Color.White;
        }

        /// <summary>
        /// The border and fade colours are set to the same value, as in the gray, money-blue and
        /// light-sky presets.
        /// </summary>
        public void SetRoyalBlueStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.RoyalBlue;
            Style.BorderColor = Color.FromArgb(0, 45, 150);
            Style.FadeColor = Color.FromArgb(0, 45, 150);
            Style.ForeColor = Color.White;
        }

        /// <summary>
        /// Only the back and text colours change here; the border and fade keep their default
        /// values.
        /// </summary>
        public void SetOutlookBlueStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.CornflowerBlue;
            Style.ForeColor = Color.White;
        }

        public void SetMoneyBlueStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.FromArgb(108, 163, 255);
            Style.BorderColor = Color.CornflowerBlue;
            Style.FadeColor = Color.CornflowerBlue;
            Style.ForeColor = Color.White;
        }

        /// <summary>
        /// This is the only preset that also replaces the style font, which triggers a relayout
        /// when auto size is on.
        /// </summary>
        public void SetLightSkyStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.FromArgb(64, 171, 255);
            Style.BorderColor = Color.SteelBlue;
            Style.FadeColor = Color.SteelBlue;
            Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            Style.ForeColor = Color.White;
        }

        #endregion

        #region BeginInit, EndInit

        /// <summary>
        /// Part of ISupportInitialize; the designer calls it before setting properties. No state
        /// changes here, and the locking starts only at EndInit.
        /// </summary>
        public void BeginInit()
        {
            //nothing
        }

        /// <summary>
        /// Marks the end of designer initialization; before this, AutoSize and TextAlign may be set
        /// even when a holder is attached.
        /// </summary>
        public void EndInit()
        {
            // After this, a holder-attached label rejects AutoSize and TextAlign changes through
            // their public setters.
            m_Initialized = true;
        }

        #endregion

        #region Style Events

        /// <summary>
        /// Unlike the text and shape handlers, a change to the style also updates a DatePicker
        /// holder.
        /// </summary>
        private void m_Style_InvalidateStyle(object sender, EventArgs e)
        {
            // Relayout runs before the holder is notified, so the holder sees the label's new
            // size.
            RecalcLayout();

            Control holder = StickyLabelManager.Instance.GetHolder(this);

            if (holder == null)
            {
                return;
            }

            if (holder is EditBox)
            {
                ((EditBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is ComboBox)
            {
                ((ComboBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is RichEditBox)
            {
                ((RichEditBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is RichComboBox)
            {
                ((RichComboBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is DatePicker)
            {
                ((DatePicker)holder).UpdateLabelControl();
            }
        }

        /// <summary>
        /// A shape change needs a new window region. The holder is then notified so it can adjust
        /// to the label, but DatePicker holders are not notified here.
        /// </summary>
        private void m_Style_OnShapeSet(object sender, EventArgs e)
        {
            OnSetRegion();

            Control holder = StickyLabelManager.Instance.GetHolder(this);

            if (holder == null)
            {
                return;
            }

            if (holder is EditBox)
            {
                ((EditBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is ComboBox)
            {
                ((ComboBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is RichEditBox)
            {
                ((RichEditBox)holder).UpdateLabelControl();
                return;
            }

            if (holder is RichComboBox)
            {
                ((RichComboBox)holder).UpdateLabelControl();
                return;
            }
        }

        #endregion

        #region FormManagerStyle

        /// <summary>
        /// The setter moves the label between form managers. Its only effect on this label is a
        /// repaint with the new colours.
        /// </summary>
        [DefaultValue(null)]
        [Description("Gets or sets the name of the FormManager style.")]
        [Editor(typeof(FormManagerStyleUIEditor), typeof(UITypeEditor))]
        [Category("Appearance")]
        public FormManagerStyle FormManagerStyle
        {
            get
            {
                return m_FormManagerStyle;
            }
            set
            {
                // The label is moved from the old style's form manager to the new one so that only
                // one manager tracks it.
                if (m_FormManagerStyle != null)
                {
                    // A style without a form manager can still be assigned. Only its colours are
                    // used, and no manager registration happens.
                    if (m_FormManagerStyle.FormManager != null)
                    {
                        m_FormManagerStyle.FormManager.RemoveControl(this);
                    }
                }

                m_FormManagerStyle = value;

                if (m_FormManagerStyle != null)
                {
                    if (m_FormManagerStyle.FormManager != null)
                    {
                        m_FormManagerStyle.FormManager.AddControl(this);
                    }
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Called by the designer by naming convention to reset the property to null.
        /// </summary>
        private void ResetFormManagerStyle()
        {
            // Going through the property removes the label from the current form manager before
            // the field is cleared.
            this.FormManagerStyle = null;
        }
        #endregion
    }
}
