/*
 * A small, non-selectable Windows Forms control that draws one hand-built glyph in a chosen color
 * over a styled background and can show a screen tip after the pointer rests on it. Style and Flag
 * raise change events that the control turns into Invalidate calls. Painting is split into a
 * background pass through AreaPainter and a foreground pass of fixed pixel shapes. Hovering runs
 * in three steps: OnMouseEnter arms a timing entry keyed on a private placeholder control, the
 * callback OnTooltipProc shows the tip on the UI thread if the hover is still recorded, and a real
 * OnMouseLeave cancels the timing and hides the tip. Many inherited properties are hidden from the
 * designer, and painting is skipped while RuntimeEngine.EvalEnd is true.
 */
namespace ObriRex.EntrySet.Controls
{
    using ObriRex.EntrySet.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Windows.Forms;
using LicenseKit;

    [LicenseProvider(typeof(EncryptedLicenseProvider)), ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp"), DefaultMember(""), DefaultProperty("Style"), Serializable, DefaultEvent("Click"), ToolboxItem(true)]
    public class FlagBox : Control
    {
        /// <summary>
        /// Fill, colors and border used by OnPaintBackground; its StyleChanged event triggers a
        /// repaint.
        /// </summary>
        private FlagBoxStyle m_Style;
        /// <summary>
        /// Color and shape of the glyph drawn by OnPaintControlFlag; its InvalidateStyle event
        /// triggers a repaint.
        /// </summary>
        private ControlsFlag m_Flag;
        private ScreenTip m_ScreenTip;
        /// <summary>
        /// Tip window created by the timer callback; null until a tip has been shown once, which is
        /// why the leave handler checks it before hiding.
        /// </summary>
        private ScreenTipCtrlImpl m_ToolTip;
        /// <summary>
        /// Set on mouse enter and cleared either by the timer callback or by a real leave, so the
        /// callback shows a tip only if no leave came first.
        /// </summary>
        private bool m_MouseHover;
        /// <summary>
        /// A bare Control that is not added to any control collection; it serves only as this
        /// FlagBox's key into TimingManager.Instance.Data.
        /// </summary>
        private Control m_Tooltip = new Control();

        public FlagBox()
        {
            // Default size of 18 by 20 pixels; glyph coordinates below reach at most 14 across and
            // 16 down, so they fit inside it.
            base.Size = new Size(0x12, 20);
            this.m_Style = new FlagBoxStyle(this);
            // Style and Flag both feed OnStyleChanged, so a change to either one invalidates the
            // control.
            this.m_Style.StyleChanged += new EventHandler(this.OnStyleChanged);
            this.m_Flag = new ControlsFlag(Color.Red, ControlsFlagShape.Flag);
            this.m_Flag.InvalidateStyle += new EventHandler(this.OnStyleChanged);
            RuntimeEngine.Run(base.GetType(), this);
            // Each control gets its own ScreenTip; hover handling does nothing until its Active is
            // true.
            this.m_ScreenTip = new ScreenTip();
        }

        /// <summary>
        /// Timer callback armed by OnMouseEnter. Clearing m_MouseHover first makes it act at most
        /// once per hover. Each time, it builds a new ScreenTipCtrlImpl from the current ScreenTip
        /// and runs ShowUp through Control.Invoke, which executes it on the thread owning the
        /// control's handle, passing false as animate and 0xbb8 as delay.
        /// </summary>
        private void OnTooltipProc(TimingData sender, TimingEventArgs a)
        {
            if (this.m_MouseHover)
            {
                this.m_MouseHover = false;
                if (this.m_ScreenTip.Active)
                {
                    this.m_ToolTip = new ScreenTipCtrlImpl(this.m_ScreenTip, this);
                    RibbonTipDelegate method = new RibbonTipDelegate(this.m_ToolTip.ShowUp);
                    object[] args = new object[] { false, 0xbb8 };
                    base.Invoke(method, args);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Arms timing only if the tip is active and no hover is already pending, so repeated
            // enter events do not restart the wait.
            if (this.m_ScreenTip.Active && !this.m_MouseHover)
            {
                this.m_MouseHover = true;
                TimingData data = TimingManager.Instance.Data[this.m_Tooltip];
                // The same TimingData object is locked in OnMouseLeave, so arming and finishing
                // this entry cannot overlap.
                lock (data)
                {
                    data.InitTiming(new TimingEventHandler(this.OnTooltipProc), 0x514, 0x513);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Location is in parent coordinates, so it is converted to screen coordinates and
            // tested against Cursor.Position, which relies on Parent being set. Example: Location
            // (10,10) in a parent at screen (100,200) with Size 18x20 gives the rectangle
            // (110,210,18,20); a cursor at (115,215) lies inside, so the leave is ignored
            // entirely, including the base MouseLeave event.
            if (!new Rectangle(base.Parent.PointToScreen(base.Location), base.Size).Contains(Cursor.Position))
            {
                base.OnMouseLeave(e);
                this.m_MouseHover = false;
                TimingData data = TimingManager.Instance.Data[this.m_Tooltip];
                lock (data)
                {
                    // Cancels pending timing so no tip appears after leaving; a tip already on
                    // screen is hidden next.
                    data.FinishTiming(0x7d1);
                    if ((this.m_ToolTip != null) && this.m_ToolTip.ShownUp)
                    {
                        this.m_ToolTip.HideUp();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the glyph picked by Flag.Shape at fixed pixel coordinates offset by (2,2) from the
        /// top-left. Translucent fills use alpha 0x94 (148) over Flag.Color, and outlines use the
        /// opaque color. Shape values not handled here draw nothing. Any exception, including one
        /// from a null Flag, is swallowed by the empty catch, so painting goes on.
        /// </summary>
        protected virtual void OnPaintControlFlag(PaintEventArgs e)
        {
            try
            {
                Pen arrowPen;
                int x = 2;
                int y = 2;
                Pen pen = null;
                Point[] points;
                if (this.Flag.Shape == ControlsFlagShape.Point)
                {
                    pen = new Pen(this.Flag.Color);
                    // Octagon: with x=y=2 the first vertex (x+4,y+3) lands at (6,5), and the shape
                    // spans 4..12 across and 5..13 down.
                    points = new Point[] { new Point(x + 4, y + 3), new Point(x + 8, y + 3), new Point(x + 10, y + 5), new Point(x + 10, y + 9), new Point(x + 8, y + 11), new Point(x + 4, y + 11), new Point(x + 2, y + 9), new Point(x + 2, y + 5) };
                    SolidBrush brush = new SolidBrush(Color.FromArgb(0x94, this.Flag.Color));
                    e.Graphics.FillPolygon(brush, points);
                    e.Graphics.DrawPolygon(pen, points);
                    pen.Dispose();
                    pen = null;
                }
                else if (this.Flag.Shape == ControlsFlagShape.Diamond)
                {
                    Pen diamondPen = new Pen(this.Flag.Color);
                    // Diamond with left, top, right and bottom corners at (4,9), (8,5), (12,9) and
                    // (8,13) once the offset is applied.
                    points = new Point[] { new Point(x + 2, y + 7), new Point(x + 6, y + 3), new Point(x + 10, y + 7), new Point(x + 6, y + 11) };
                    SolidBrush diamondBrush = new SolidBrush(Color.FromArgb(0x94, this.Flag.Color));
                    e.Graphics.FillPolygon(diamondBrush, points);
                    e.Graphics.DrawPolygon(diamondPen, points);
                    diamondPen.Dispose();
                    diamondPen = null;
                }
                else if (this.Flag.Shape == ControlsFlagShape.Arrow)
                {
                    arrowPen = new Pen(this.Flag.Color);
                    // Interior vertices appear twice, once as the end of one edge and once as the
                    // start of the next. The outline is traced edge by edge with DrawLine rather
                    // than DrawPolygon.
                    points = new Point[] { new Point(x + 7, y + 2), new Point(x + 7, y + 5), new Point(x + 7, y + 5), new Point(x + 2, y + 5), new Point(x + 2, y + 5), new Point(x + 2, y + 9), new Point(x + 2, y + 9), new Point(x + 7, y + 9), new Point(x + 7, y + 9), new Point(x + 7, y + 12), new Point(x + 7, y + 12), new Point(x + 12, y + 7), new Point(x + 12, y + 7), new Point(x + 7, y + 2) };
                    SolidBrush arrowBrush = new SolidBrush(Color.FromArgb(0x94, this.Flag.Color));
                    e.Graphics.FillPolygon(arrowBrush, points);
                    e.Graphics.DrawLine(arrowPen, new Point(x + 7, y + 2), new Point(x + 7, y + 5));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 7, y + 5), new Point(x + 2, y + 5));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 2, y + 5), new Point(x + 2, y + 9));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 2, y + 9), new Point(x + 7, y + 9));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 7, y + 9), new Point(x + 7, y + 12));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 7, y + 12), new Point(x + 12, y + 7));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 12, y + 7), new Point(x + 7, y + 2));
                    arrowPen.Dispose();
                    arrowPen = null;
                }
                else if (this.Flag.Shape == ControlsFlagShape.Exclamation)
                {
                    pen = new Pen(this.Flag.Color);
                    // Exclamation mark: a filled 4x4 block at alpha 0xa4 (164) forms the top, and
                    // the one Pen is then switched between translucent and opaque color to draw
                    // the shaft, dot and outline.
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0xa4, this.Flag.Color)), x + 5, y + 2, 4, 4);
                    pen.Color = Color.FromArgb(0xa4, this.Flag.Color);
                    e.Graphics.DrawLine(pen, new Point(x + 6, y + 6), new Point(x + 6, y + 9));
                    pen.Color = this.Flag.Color;
                    e.Graphics.DrawLine(pen, new Point(x + 5, y + 1), new Point(x + 7, y + 1));
                    e.Graphics.DrawLine(pen, new Point(x + 4, y + 2), new Point(x + 4, y + 5));
                    e.Graphics.DrawLine(pen, new Point(x + 8, y + 2), new Point(x + 8, y + 5));
                    e.Graphics.DrawLine(pen, new Point(x + 5, y + 6), new Point(x + 5, y + 9));
                    e.Graphics.DrawLine(pen, new Point(x + 7, y + 6), new Point(x + 7, y + 9));
                    e.Graphics.DrawLine(pen, new Point(x + 6, y + 10), new Point(x + 7, y + 9));
                    pen.Color = Color.FromArgb(0xa4, this.Flag.Color);
                    e.Graphics.DrawLine(pen, new Point(x + 6, y + 12), new Point(x + 6, y + 13));
                    pen.Color = this.Flag.Color;
                    e.Graphics.DrawLine(pen, new Point(x + 6, y + 12), new Point(x + 7, y + 13));
                    e.Graphics.DrawLine(pen, new Point(x + 5, y + 13), new Point(x + 6, y + 14));
                    pen.Dispose();
                    pen = null;
                }
                else if (this.Flag.Shape == ControlsFlagShape.Flag)
                {
                    pen = new Pen(this.Flag.Color);
                    e.Graphics.DrawLine(pen, new Point(x + 3, y + 4), new Point(x + 7, y + 4));
                    e.Graphics.DrawLine(pen, new Point(x + 4, y + 5), new Point(x + 7, y + 5));
                    e.Graphics.DrawLine(pen, new Point(x + 4, y + 6), new Point(x + 7, y + 6));
                    e.Graphics.DrawLine(pen, new Point(x + 5, y + 7), new Point(x + 5, y + 8));
                    pen.Color = this.Flag.Color;
                    e.Graphics.DrawLine(pen, new Point(x + 2, y + 3), new Point(x + 6, y + 12));
                    e.Graphics.DrawLine(pen, new Point(x + 2, y + 3), new Point(x + 3, y + 3));
                    e.Graphics.DrawLine(pen, new Point(x + 4, y + 4), new Point(x + 5, y + 4));
                    e.Graphics.DrawLine(pen, new Point(x + 6, y + 3), new Point(x + 7, y + 3));
                    e.Graphics.DrawLine(pen, new Point(x + 7, y + 4), new Point(x + 11, y + 4));
                    e.Graphics.DrawLine(pen, new Point(x + 7, y + 5), new Point(x + 10, y + 5));
                    e.Graphics.DrawLine(pen, new Point(x + 8, y + 6), new Point(x + 9, y + 6));
                    e.Graphics.DrawLine(pen, new Point(x + 7, y + 7), new Point(x + 8, y + 7));
                    e.Graphics.DrawLine(pen, new Point(x + 6, y + 6), new Point(x + 6, y + 8));
                    e.Graphics.DrawLine(pen, new Point(x + 5, y + 6), new Point(x + 5, y + 5));
                    pen.Dispose();
                    pen = null;
                }
                else if (this.Flag.Shape == ControlsFlagShape.ArrowDown)
                {
                    arrowPen = new Pen(this.Flag.Color);
                    // The shaft is drawn first in translucent color at alpha 0x80 (128), then the
                    // opaque outline over it; ArrowUp below is ArrowDown mirrored vertically
                    // around y+7 (each y becomes 14 minus y).
                    arrowPen.Color = Color.FromArgb(0x80, arrowPen.Color);
                    e.Graphics.DrawLine(arrowPen, new Point(x + 7, y + 3), new Point(x + 7, y + 11));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 6, y + 6), new Point(x + 6, y + 9));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 8, y + 6), new Point(x + 8, y + 9));
                    arrowPen.Color = this.Flag.Color;
                    e.Graphics.DrawLine(arrowPen, new Point(x + 6, y + 2), new Point(x + 6, y + 5));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 6, y + 2), new Point(x + 8, y + 2));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 8, y + 2), new Point(x + 8, y + 5));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 4, y + 6), new Point(x + 5, y + 6));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 9, y + 6), new Point(x + 10, y + 6));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 5, y + 6), new Point(x + 5, y + 8));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 9, y + 6), new Point(x + 9, y + 8));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 6, y + 9), new Point(x + 6, y + 10));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 8, y + 9), new Point(x + 8, y + 10));
                    e.Graphics.DrawLine(arrowPen, new Point(x + 6, y + 10), new Point(x + 7, y + 11));
                    arrowPen.Dispose();
                    arrowPen = null;
                }
                else if (this.Flag.Shape == ControlsFlagShape.ArrowUp)
                {
                    Pen arrowUpPen = new Pen(this.Flag.Color);
                    arrowUpPen.Color = Color.FromArgb(0x80, arrowUpPen.Color);
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 7, y + 11), new Point(x + 7, y + 3));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 6, y + 8), new Point(x + 6, y + 5));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 8, y + 8), new Point(x + 8, y + 5));
                    arrowUpPen.Color = this.Flag.Color;
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 6, y + 12), new Point(x + 6, y + 9));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 6, y + 12), new Point(x + 8, y + 12));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 8, y + 12), new Point(x + 8, y + 9));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 4, y + 8), new Point(x + 5, y + 8));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 9, y + 8), new Point(x + 10, y + 8));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 5, y + 8), new Point(x + 5, y + 6));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 9, y + 8), new Point(x + 9, y + 6));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 6, y + 5), new Point(x + 6, y + 4));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 8, y + 5), new Point(x + 8, y + 4));
                    e.Graphics.DrawLine(arrowUpPen, new Point(x + 6, y + 4), new Point(x + 7, y + 3));
                    arrowUpPen.Dispose();
                    arrowUpPen = null;
                }
                else if (this.Flag.Shape == ControlsFlagShape.Information)
                {
                    Brush textBrush = new SolidBrush(this.Flag.Color);
                    // Draws the Webdings character "i" at left 0 and top x (2), creating and
                    // disposing the font on every paint.
                    Font font = new Font("Webdings", 10.25f);
                    if (font != null)
                    {
                        e.Graphics.DrawString("i", font, textBrush, 0f, (float)x);
                    }
                    textBrush.Dispose();
                    textBrush = null;
                    font.Dispose();
                }
            }
            catch
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // While RuntimeEngine.EvalEnd is true, neither the glyph nor the design-time outline
            // is drawn, though base painting still runs.
            if (!RuntimeEngine.EvalEnd)
            {
                this.OnPaintControlFlag(e);
                // In design mode only, a dashed light-gray rectangle marks the bounds; Width-1 and
                // Height-1 keep its right and bottom edges inside the client area.
                if (base.DesignMode)
                {
                    Pen pen = new Pen(Color.LightGray);
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, 0, 0, base.Width - 1, base.Height - 1);
                    pen.Dispose();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            // When the fill is Empty and BackColor is Transparent, only the base background is
            // painted; otherwise AreaPainter covers the whole client rectangle with the style's
            // fill, colors and border.
            if (!RuntimeEngine.EvalEnd && ((this.Style.FillStyle != FillStyle.Empty) || (this.Style.BackColor != Color.Transparent)))
            {
                AreaPainter.PaintRectangle(pevent.Graphics, base.ClientRectangle, Shape.Classic, this.Style.FillStyle, this.Style.BackColor, this.Style.FadeColor, this.Style.BorderStyle, this.Style.BorderColor);
            }
        }

        /// <summary>
        /// Shared handler for Style.StyleChanged and Flag.InvalidateStyle; it only schedules a
        /// repaint.
        /// </summary>
        private void OnStyleChanged(object sender, EventArgs e)
        {
            base.Invalidate();
        }

        /// <summary>
        /// The new modifier hides Control.CanSelect only for callers typed as FlagBox; access
        /// through a Control reference still reaches the base property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new bool CanSelect
        {
            get
            {
                return false;
            }
        }

        [Category("Appearance"), Description("Gets or sets the Flag.")]
        public ControlsFlag Flag
        {
            get
            {
                return this.m_Flag;
            }
            // Detaches from the old flag before storing the new one, so edits to a replaced flag
            // stop repainting this control; null is accepted, and then no glyph is drawn.
            set
            {
                if (this.m_Flag != null)
                {
                    this.m_Flag.InvalidateStyle -= new EventHandler(this.OnStyleChanged);
                }
                this.m_Flag = value;
                if (this.m_Flag != null)
                {
                    this.m_Flag.InvalidateStyle += new EventHandler(this.OnStyleChanged);
                }
                base.Invalidate();
            }
        }

        [Category("Appearance"), Description("Gets or sets the style of the control.")]
        public FlagBoxStyle Style
        {
            get
            {
                return this.m_Style;
            }
            // Same detach-then-attach order as Flag, applied to StyleChanged.
            set
            {
                if (this.m_Style != null)
                {
                    this.m_Style.StyleChanged -= new EventHandler(this.OnStyleChanged);
                }
                this.m_Style = value;
                if (this.m_Style != null)
                {
                    this.m_Style.StyleChanged += new EventHandler(this.OnStyleChanged);
                }
                base.Invalidate();
            }
        }

        /// <summary>
        /// This and the following hidden properties pass straight through to Control; their
        /// attributes keep them out of the property grid and IntelliSense.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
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
        /// Follows the designer ShouldSerialize convention: returning false keeps BackgroundImage
        /// out of generated designer code.
        /// </summary>
        private bool ShouldSerializeBackgroundImage()
        {
            return false;
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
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

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new System.Drawing.Font Font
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

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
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

        [Description("Gets or sets the screen tip."), Category("Appearance")]
        public ScreenTip ScreenTip
        {
            get
            {
                return this.m_ScreenTip;
            }
            // A new tip takes effect on the next hover; a ScreenTipCtrlImpl already created keeps
            // the ScreenTip it was built with.
            set
            {
                this.m_ScreenTip = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new int TabIndex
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
        /// Reading gives false whatever the base holds, and writing always stores false in the
        /// base, ignoring the value passed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new bool TabStop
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

        /// <summary>
        /// Matches ScreenTipCtrlImpl.ShowUp so it can be handed to Control.Invoke together with an
        /// argument array of one bool and one int.
        /// </summary>
        internal delegate void RibbonTipDelegate(bool animate, int delay);
    }
}
