/*
 * Owner-drawn push button that paints its own background, border, image and text from a
 * ButtonStyle, handling five themes: Flat, Standard, RoundedSmall, Vista and Rounded. OnPaint runs
 * PaintBackground, PaintBorder and OnPaintForeground in that order, then raises the class's own
 * Paint event and overlays a pressed shadow. Each step reads the shared m_State, Focused and
 * Enabled values to choose normal, hover, disabled or pushed colors. OnSetTheme clips the
 * control's Region to the theme's outline and runs on resize, on the first paint and after
 * EndInit. For the Vista theme, leaving the mouse starts a background thread that lowers the hover
 * color's saturation and repaints through Invoke; entering the mouse aborts that thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.Threading;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// 	Represents a standard Windows push button, but with many additional options.
    /// </summary>
    [Serializable]
    [ToolboxBitmap(typeof(Button), "EntrySet_Controls.bmp")]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    [DefaultEvent("Click")]
    [DefaultMember("")]
    [DefaultProperty("Style")]
    [Designer(typeof(ButtonDesigner))]
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public class Button : ButtonBase, ISupportInitialize, IControlDescription
    {
        #region Members
        bool m_IsInDesignMode;
        /// <summary>
        /// Y coordinate of the bottom of the text measured during the last foreground paint. It
        /// stays 0 until some non-empty Text has been drawn, and it is read through BaseLine.
        /// </summary>
        int m_BaseLine;
        /// <summary>
        /// The constructor replaces this initial instance through the Style setter, and that setter
        /// is what subscribes OnInvalidateStyle. The initializer alone hooks no handler.
        /// </summary>
        ButtonStyle m_ButtonStyle = new ButtonStyle();
        Image m_Image;
        /// <summary>
        /// MiddleLeft matches the DefaultValue on ImageAlign, so the designer treats this value as
        /// unchanged.
        /// </summary>
        ContentAlignment m_ImageAlign = ContentAlignment.MiddleLeft;
        string m_Description;
        #endregion

        #region Local events

        /// <summary>
        /// Raised when the object paints itself.
        /// </summary>
        public event PaintEventHandler Paint;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Button"/> class.
        /// </summary>
        public Button()
        {
            // RuntimeEngine.Run receives the concrete type and the instance before any style or
            // paint setup runs.
            RuntimeEngine.Run(this.GetType(), this);
            // Assigning through the property rather than the field subscribes OnInvalidateStyle,
            // so later edits to the style repaint the button.
            Style = new ButtonStyle();

            // DoubleBuffer together with AllPaintingInWmPaint and UserPaint means all drawing,
            // background included, happens in OnPaint into an off-screen buffer. This avoids
            // flicker from a separate background erase.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, true);
            // ResizeRedraw repaints the whole surface on resize. The centered and right-aligned
            // text and image positions depend on this.
            SetStyle(ControlStyles.ResizeRedraw, true);

        }

        /// <summary>	
        /// 	Releases the handles.
        /// </summary>
        ~Button()
        {
            // Only the base cleanup runs here; the managed branch of Dispose is skipped when it is
            // called from the finalizer.
            Dispose(false);
        }


        /// <summary>
        /// Releases the handles, dispose events.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup stops the fade thread, frees the clip region and detaches from the
            // style, so the style no longer references this button through the handler.
            if (disposing)
            {
                if (m_ThreadVista != null)
                {
                    try
                    {
                        // Any exception from Abort is swallowed so that disposal continues.
                        m_ThreadVista.Abort();
                        m_ThreadVista = null;
                    }
                    catch { }
                }
                if (Region != null)
                    Region.Dispose();

                if (m_ButtonStyle != null)
                    m_ButtonStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Overrides
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The clip region is built from the current Width and Height, so it has to be rebuilt
            // whenever the size changes.
            OnSetTheme();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            // When RuntimeEngine.EvalEnd is set, nothing is drawn at all. Every paint helper below
            // repeats this check.
            if (RuntimeEngine.EvalEnd)
                return;

            using (new PerformanceCounter("Button"))
            {
                // The order matters: background first, border over it, then image and text, then
                // Paint subscribers. Each later step draws on top of the earlier ones.
                PaintBackground(pevent.Graphics);
                PaintBorder(pevent.Graphics);

                OnPaintForeground(pevent.Graphics);
                // This is the class's own Paint event. It is raised after the built-in drawing, so
                // handlers can draw over the finished button.
                if (Paint != null)
                    Paint(this, pevent);

                // The shape is applied once, on the first paint, so a button that was never
                // resized still gets its clip region. OnSetTheme ends with Invalidate, so this
                // first paint is followed by another one.
                if (!m_ShapeSet)
                {
                    // apply rounded corners
                    m_ShapeSet = true;
                    OnSetTheme();
                }

                // The pressed shadow is drawn last, after the Paint handlers, so it shows over
                // their drawing.
                if (m_State == ButtonStates.Pushed)
                {
                    // Draw a shadow to give the impression of being pressed
                    DrawUtils.DrawShadowLeft(pevent.Graphics, 1, 1, Height - 2, Color.Black);
                    DrawUtils.DrawShadowTop(pevent.Graphics, 1, 1, Width - 2, Color.Black);
                }
            }
        }

        /// <summary>
        /// Called when the theme (shape) should be applied.
        /// </summary>
        protected internal override void OnSetTheme()
        {
            // The Region set here clips both painting and mouse hit-testing to the theme's
            // outline.
            if (RuntimeEngine.EvalEnd)
                return;
            base.OnSetTheme();

            // RoundedSmall and Vista share one shape: the full rectangle with an L of three pixels
            // removed at each corner. For Width 75 and Height 23, the top-right corner loses
            // (74,0), (74,1) and (73,0).
            if (Style.Theme == ButtonTheme.RoundedSmall || Style.Theme == ButtonTheme.Vista)
            {
                Region r = new Region(new Rectangle(0, 0, Width, Height));
                r.Exclude(new Rectangle(0, 0, 1, 1));
                r.Exclude(new Rectangle(0, 1, 1, 1));
                r.Exclude(new Rectangle(1, 0, 1, 1));

                r.Exclude(new Rectangle(Width - 1, 0, 1, 1));
                r.Exclude(new Rectangle(Width - 1, 1, 1, 1));
                r.Exclude(new Rectangle(Width - 2, 0, 1, 1));

                r.Exclude(new Rectangle(0, Height - 2, 1, 1));
                r.Exclude(new Rectangle(0, Height - 1, 1, 1));
                r.Exclude(new Rectangle(1, Height - 1, 1, 1));

                r.Exclude(new Rectangle(Width - 1, Height - 1, 1, 1));
                r.Exclude(new Rectangle(Width - 1, Height - 2, 1, 1));
                r.Exclude(new Rectangle(Width - 2, Height - 1, 1, 1));

                // The old Region is disposed before the new one is assigned, so each rebuild
                // releases the previous region.
                if (Region != null)
                    Region.Dispose();
                Region = r;
            }
            else if (Style.Theme == ButtonTheme.Rounded)
            {
                // Rounded uses a closed path that cuts each corner across four pixels. Straight
                // edges run from 4 to Width - 4 and to Height - 4, joined by short two-pixel
                // steps. For Width 75 the top edge spans x 4 to 71.
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddLine(4, 0, Width - 4, 0);

                path.AddLine(Width - 3, 1, Width - 2, 1);
                path.AddLine(Width - 1, 2, Width - 1, 3);
                path.AddLine(Width, 4, Width, Height - 4);

                path.AddLine(Width - 1, Height - 3, Width - 1, Height - 2);
                path.AddLine(Width - 2, Height - 1, Width - 3, Height - 1);
                path.AddLine(Width - 4, Height, 4, Height);

                path.AddLine(3, Height - 1, 2, Height - 1);
                path.AddLine(1, Height - 2, 1, Height - 3);
                path.AddLine(0, Height - 4, 0, 4);

                path.AddLine(1, 3, 1, 2);
                path.AddLine(2, 1, 3, 1);

                path.CloseFigure();

                Region r = new Region(path);
                if (Region != null)
                    Region.Dispose();
                Region = r;
            }
            else
            {
                // Other themes get a plain rectangular region, which also removes a rounded shape
                // left by an earlier theme.
                if (Region != null)
                    Region.Dispose();
                Region = new Region(new Rectangle(0, 0, Width, Height));
            }
            // Assigning BorderColor to itself changes no value but runs the ButtonStyle setter
            // again.
            Style.BorderColor = Style.BorderColor;
            // Invalidate repaints with the new region. When this is called from the first OnPaint,
            // it queues one more paint.
            Invalidate();
        }
        #endregion

        #region Paint
        void PaintBackground(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            // A disabled button is filled with plain light gray for every theme, and the theme
            // painters are not called. No default frame or focus rectangle is drawn.
            if (!Enabled)
            {
                graphics.FillRectangle(Brushes.LightGray, 0, 0, Width, Height);
                return;
            }
            // Theme selects the painter; a Theme value outside these five cases leaves the
            // background unpainted.
            switch (Style.Theme)
            {
                case ButtonTheme.Flat:
                    PaintBackgroundFlat(graphics);
                    break;
                case ButtonTheme.Standard:
                    PaintBackgroundStandard(graphics);
                    break;
                case ButtonTheme.RoundedSmall:
                    PaintBackgroundXP(graphics);
                    break;
                case ButtonTheme.Vista:
                    PaintBackgroundVista(graphics);
                    break;
                case ButtonTheme.Rounded:
                    PaintBackgroundRounded(graphics);
                    break;
            }
        }

        /// <summary>
        /// In the Flat background, hover colors apply only while the mouse is over an enabled
        /// button. The default-button frame and the focus rectangle are drawn on top.
        /// </summary>
        void PaintBackgroundFlat(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            Color backColor = Style.BackColor;
            Color backColor2 = Style.FadeColor;

            if (m_State == ButtonStates.MouseOver && Enabled)
            {
                backColor = Style.HoverStyle.BackColor;
                backColor2 = Style.HoverStyle.FadeColor;
            }

            // A hover color left as Color.Empty falls back to the base style color, so a hover
            // style only needs to set the colors it changes.
            if (backColor == Color.Empty)
                backColor = Style.BackColor;
            if (backColor2 == Color.Empty)
                backColor2 = Style.FadeColor;

            // from the back to the front
            AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Classic, Style.FillStyle, backColor, backColor2, BorderStyle.None, Color.Transparent);

            // The default button gets a 3-pixel frame in the border color. The pen is centered on
            // the 1-pixel outline, so part of it falls outside the control and is clipped there.
            if (m_DefaultButton)
            {
                Pen pen = new Pen(Style.BorderColor, 3);
                graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                pen.Dispose();
            }

            // The focus rectangle is inset 3 pixels on every side. For Width 75 and Height 23 it
            // covers (3,3) to (72,20).
            if (Focused)
            {
                // Draw the focus rectangle for this control
                ControlPaint.DrawFocusRectangle(graphics, new Rectangle(3, 3, Width - 6, Height - 6), Color.Black, Style.BackColor);
            }
        }

        /// <summary>
        /// In the Standard background, the normal and hover states use the style or hover colors.
        /// The pushed state always uses the base colors, so hover colors never show while the
        /// button is pressed.
        /// </summary>
        void PaintBackgroundStandard(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            if (m_State == ButtonStates.None || m_State == ButtonStates.MouseOver)
            {
                Color backColor = Style.BackColor;
                Color backColor2 = Style.FadeColor;

                if (m_State == ButtonStates.MouseOver)
                {
                    backColor = Style.HoverStyle.BackColor;
                    backColor2 = Style.HoverStyle.FadeColor;
                }
                if (!Enabled)
                {
                    backColor = Style.DisableStyle.BackColor;
                    backColor2 = Style.DisableStyle.FadeColor;
                }

                if (backColor == Color.Empty)
                    backColor = Style.BackColor;
                if (backColor2 == Color.Empty)
                    backColor2 = Style.FadeColor;

                // from the back to the front
                AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Classic, Style.FillStyle, backColor, backColor2, BorderStyle.None, Color.Transparent);
            }

            if (m_State == ButtonStates.Pushed)
            {
                Color backColor = Style.BackColor;
                Color backColor2 = Style.FadeColor;
                // from the back to the front
                AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Classic, Style.FillStyle, backColor, backColor2, BorderStyle.None, Color.Transparent);
            }

            if (m_DefaultButton)
            {
                Pen pen = new Pen(Style.BorderColor, 3);
                graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                pen.Dispose();
            }

            if (Focused)
            {
                // Draw the focus rectangle for this control
                ControlPaint.DrawFocusRectangle(graphics, new Rectangle(3, 3, Width - 6, Height - 6), Color.Black, Style.BackColor);
            }
        }

        /// <summary>
        /// The RoundedSmall background chooses colors as the other themes do. Its default-button
        /// frame is drawn one pixel in from the edge, using a fixed vertical two-color gradient
        /// instead of the border color.
        /// </summary>
        void PaintBackgroundXP(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            Color backColor = Style.BackColor;
            Color backColor2 = Style.FadeColor;

            if (m_State == ButtonStates.MouseOver)
            {
                backColor = Style.HoverStyle.BackColor;
                backColor2 = Style.HoverStyle.FadeColor;
            }

            if (!Enabled)
            {
                backColor = Style.DisableStyle.BackColor;
                backColor2 = Style.DisableStyle.FadeColor;
            }

            if (backColor == Color.Empty)
                backColor = Style.BackColor;
            if (backColor2 == Color.Empty)
                backColor2 = Style.FadeColor;

            AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Classic, Style.FillStyle, backColor, backColor2, BorderStyle.None, Color.Transparent);

            if (m_DefaultButton)
            {
                // The gradient brush spans the inner rectangle, so the frame shades from top to
                // bottom. Both the brush and the pen are disposed after use.
                Brush brush = new LinearGradientBrush(new Rectangle(1, 1, Width - 2, Height - 2), Color.FromArgb(206, 231, 255), Color.FromArgb(105, 130, 238), LinearGradientMode.Vertical);
                Pen pen = new Pen(brush, 3);
                graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);

                pen.Dispose();
                brush.Dispose();
            }

            if (Focused)
            {
                // Draw the focus rectangle for this control
                ControlPaint.DrawFocusRectangle(graphics, new Rectangle(3, 3, Width - 6, Height - 6), Color.Black, Style.BackColor);
            }

        }

        /// <summary>
        /// In the Rounded background, AreaPainter draws the rounded shape and its solid border in
        /// one call. For that reason the hover and disabled styles also supply the border color
        /// here, and PaintBorder skips this theme.
        /// </summary>
        void PaintBackgroundRounded(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            Color backColor = Style.BackColor;
            Color backColor2 = Style.FadeColor;
            Color borderColor = Style.BorderColor;

            if (m_State == ButtonStates.MouseOver)
            {
                backColor = Style.HoverStyle.BackColor;
                backColor2 = Style.HoverStyle.FadeColor;
                borderColor = Style.HoverStyle.BorderColor;
            }

            if (!Enabled)
            {
                backColor = Style.DisableStyle.BackColor;
                backColor2 = Style.DisableStyle.FadeColor;
                borderColor = Style.DisableStyle.BorderColor;
            }

            if (backColor == Color.Empty)
                backColor = Style.BackColor;
            if (backColor2 == Color.Empty)
                backColor2 = Style.FadeColor;
            if (borderColor == Color.Empty)
                borderColor = Style.BorderColor;

            AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Rounded, Style.FillStyle, backColor, backColor2, BorderStyle.Solid, borderColor);

            if (m_DefaultButton)
            {
                Brush brush = new LinearGradientBrush(new Rectangle(1, 1, Width - 2, Height - 2), Color.FromArgb(206, 231, 255), Color.FromArgb(105, 130, 238), LinearGradientMode.Vertical);
                Pen pen = new Pen(brush, 3);
                graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                pen.Dispose();
                brush.Dispose();
            }

            if (Focused)
            {
                // Draw the focus rectangle for this control
                ControlPaint.DrawFocusRectangle(graphics, new Rectangle(3, 3, Width - 6, Height - 6), Color.Black, Style.BackColor);
            }
        }

        /// <summary>
        /// At rest the Vista button shows gray versions of the hover colors, and hover or focus
        /// shows the full hover colors. During a fade, the first color is m_VistaBackColor and the
        /// second is white. The fill style is always VistaFading, whatever Style.FillStyle says.
        /// </summary>
        void PaintBackgroundVista(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            Color backColor;
            Color backColor2;

            {
                // we desaturate the colors of the default behavior
                Color c = Style.HoverStyle.FadeColor;
                // Setting Saturation to 0 keeps hue and value but removes all color, which gives a
                // gray of the same brightness.
                ColorManagerWheel.HSV hsv = ColorManagerWheel.RGBtoHSV(new ColorManagerWheel.RGB(c.R, Style.HoverStyle.FadeColor.G, Style.HoverStyle.FadeColor.B));
                hsv.Saturation = 0;
                backColor = ColorManagerWheel.HSVtoColor(hsv);

                Color d = Style.HoverStyle.BackColor;
                ColorManagerWheel.HSV hsv2 = ColorManagerWheel.RGBtoHSV(new ColorManagerWheel.RGB(d.R, Style.HoverStyle.BackColor.G, Style.HoverStyle.BackColor.B));
                hsv2.Saturation = 0;
                backColor2 = ColorManagerWheel.HSVtoColor(hsv2);

                // In this theme focus alone is enough to show the full hover colors; the other
                // themes use only the mouse state.
                if (m_State == ButtonStates.MouseOver || Focused)
                {
                    backColor = Style.HoverStyle.BackColor;
                    backColor2 = Style.HoverStyle.FadeColor;
                }

                if (!Enabled)
                {
                    backColor = Style.DisableStyle.BackColor;
                    backColor2 = Style.DisableStyle.FadeColor;
                }
                if (backColor == Color.Empty)
                    backColor = Style.BackColor;
                if (backColor2 == Color.Empty)
                    backColor2 = Style.FadeColor;

                // While the fade thread runs, its color overrides every state above, including
                // hover, focus and disabled.
                if (m_VistaFadeInProgress)
                {
                    backColor = m_VistaBackColor;
                    backColor2 = Color.White;
                }
                AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Classic, FillStyle.VistaFading, backColor, backColor2, BorderStyle.None, Color.Transparent);

                if (m_DefaultButton)
                {
                    Pen pen = new Pen(Color.LightBlue, 3);
                    graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                    pen.Dispose();
                }

                if (Focused)
                {
                    // Draw the focus rectangle for this control
                    ControlPaint.DrawFocusRectangle(graphics, new Rectangle(3, 3, Width - 6, Height - 6), Color.Black, Style.BackColor);
                }
            }
        }

        /// <summary>
        /// Draws the outline for every theme except Rounded, whose border AreaPainter already
        /// painted along with the background.
        /// </summary>
        void PaintBorder(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd || Style.Theme == ButtonTheme.Rounded)
                return;

            Color borderColor = Style.BorderColor;

            if (m_State == ButtonStates.MouseOver)
                borderColor = Style.HoverStyle.BorderColor;

            if (borderColor == Color.Empty)
                borderColor = Style.BorderColor;

            // Flat draws a one-pixel rectangle. Using Width - 1 and Height - 1 keeps the right and
            // bottom lines inside the control.
            if (Style.Theme == ButtonTheme.Flat)
            {
                Pen pen = new Pen(borderColor);
                graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                pen.Dispose();
                return;
            }

            // Standard draws 3D edges one side at a time. A pressed button gets the thinner
            // RaisedOuter edge instead of the full Raised edge.
            if (Style.Theme == ButtonTheme.Standard)
            {
                if (m_State == ButtonStates.Pushed)
                {
                    ControlPaint.DrawBorder3D(graphics, 0, 0, Width, 0, Border3DStyle.RaisedOuter, Border3DSide.Top);
                    ControlPaint.DrawBorder3D(graphics, Width, 0, 0, Height, Border3DStyle.RaisedOuter, Border3DSide.Right);
                    ControlPaint.DrawBorder3D(graphics, 0, Height, Width, 0, Border3DStyle.RaisedOuter, Border3DSide.Bottom);
                    ControlPaint.DrawBorder3D(graphics, 0, 0, 0, Height, Border3DStyle.RaisedOuter, Border3DSide.Left);
                }
                else
                {
                    ControlPaint.DrawBorder3D(graphics, 0, 0, Width, 0, Border3DStyle.Raised, Border3DSide.Top);
                    ControlPaint.DrawBorder3D(graphics, Width, 0, 0, Height, Border3DStyle.Raised, Border3DSide.Right);
                    ControlPaint.DrawBorder3D(graphics, 0, Height, Width, 0, Border3DStyle.Raised, Border3DSide.Bottom);
                    ControlPaint.DrawBorder3D(graphics, 0, 0, 0, Height, Border3DStyle.Raised, Border3DSide.Left);
                }
                return;
            }
            // RoundedSmall traces straight edges joined by short diagonals across each corner,
            // matching the pixels OnSetTheme removed from the region. Anti-aliasing is turned on
            // only for these lines, and the previous mode is restored afterwards.
            if (Style.Theme == ButtonTheme.RoundedSmall)
            {
                Pen p = new Pen(borderColor);

                SmoothingMode saveSmoothingMode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                graphics.DrawLine(p, 2, 0, Width - 3, 0);
                graphics.DrawLine(p, 2, 0, 0, 2);
                graphics.DrawLine(p, Width - 3, 0, Width - 1, 2);

                graphics.DrawLine(p, 0, 2, 0, Height - 3);
                graphics.DrawLine(p, 0, Height - 3, 2, Height - 1);

                graphics.DrawLine(p, 2, Height - 1, Width - 3, Height - 1);
                graphics.DrawLine(p, Width - 1, 2, Width - 1, Height - 3);
                graphics.DrawLine(p, Width - 3, Height - 1, Width - 1, Height - 3);
                graphics.SmoothingMode = saveSmoothingMode;
                p.Dispose();
                return;
            }
            if (Style.Theme == ButtonTheme.Vista)
            {
                // Vista uses a fixed dark gray outline at rest and switches to the style's border
                // color on hover or focus. The hover style's border color is not used here.
                Pen pen = new Pen(Color.FromArgb(85, 85, 85));
                if (m_State == ButtonStates.MouseOver || Focused)
                    pen.Color = Style.BorderColor;

                SmoothingMode saveSmoothingMode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                graphics.DrawLine(pen, 2, 0, Width - 3, 0);
                graphics.DrawLine(pen, 2, 0, 0, 2);
                graphics.DrawLine(pen, Width - 3, 0, Width - 1, 2);

                graphics.DrawLine(pen, 0, 2, 0, Height - 3);
                graphics.DrawLine(pen, 0, Height - 3, 2, Height - 1);

                graphics.DrawLine(pen, 2, Height - 1, Width - 3, Height - 1);
                graphics.DrawLine(pen, Width - 1, 2, Width - 1, Height - 3);
                graphics.DrawLine(pen, Width - 3, Height - 1, Width - 1, Height - 3);
                graphics.SmoothingMode = saveSmoothingMode;
                pen.Dispose();
            }
        }

        /// <summary>
        /// Called when the control should repaint it's foreground area.
        /// </summary>
        /// <param name="graphics">The graphics area to draw on.</param>
        protected virtual void OnPaintForeground(Graphics graphics)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            // The image is drawn at its own size before the text, so the text draws over it where
            // the two overlap.
            if (Image != null)
            {
                // Left and top keep a 2-pixel margin, while right and bottom use Width - 1 -
                // Image.Width and Height - 1 - Image.Height. For MiddleCenter with a 75 by 23
                // button and a 16 by 16 image, integer division gives Left = 37 - 8 = 29 and Top =
                // 11 - 8 = 3.
                int Left = 0, Top = 0;
                if (ImageAlign == ContentAlignment.BottomLeft)
                {
                    Left = 2;
                    Top = Height - 1 - Image.Height;
                }
                else if (ImageAlign == ContentAlignment.BottomCenter)
                {
                    Left = Width / 2 - Image.Width / 2;
                    Top = Height - 1 - Image.Height;
                }
                else if (ImageAlign == ContentAlignment.BottomRight)
                {
                    Left = Width - 1 - Image.Width;
                    Top = Height - 1 - Image.Height;
                }
                else if (ImageAlign == ContentAlignment.MiddleLeft)
                {
                    Left = 2;
                    Top = Height / 2 - Image.Height / 2;
                }
                else if (ImageAlign == ContentAlignment.MiddleCenter)
                {
                    Left = Width / 2 - Image.Width / 2;
                    Top = Height / 2 - Image.Height / 2;
                }
                else if (ImageAlign == ContentAlignment.MiddleRight)
                {
                    Left = Width - 1 - Image.Width;
                    Top = Height / 2 - Image.Height / 2;
                }
                else if (ImageAlign == ContentAlignment.TopLeft)
                {
                    Left = 2;
                    Top = 2;
                }
                else if (ImageAlign == ContentAlignment.TopCenter)
                {
                    Left = Width / 2 - Image.Width / 2;
                    Top = 2;
                }
                else if (ImageAlign == ContentAlignment.TopRight)
                {
                    Left = Width - 1 - Image.Width;
                    Top = 2;
                }
                // Positions are not clamped, so an image larger than the button starts at a
                // negative offset and is cropped.
                graphics.DrawImage(Image, Left, Top, Image.Width, Image.Height);
            }

            // With no text, only the background, border and image are drawn, and BaseLine keeps
            // its previous value.
            if (Text == null || Text == String.Empty)
                return;

            Color foreColor = Style.ForeColor;
            Color borderColor = Style.BorderColor;
            Font textFont = Style.Font;

            if (m_State == ButtonStates.MouseOver)
            {
                foreColor = Style.HoverStyle.ForeColor;
                borderColor = Style.HoverStyle.BorderColor;
            }

            // Hover colors fall back to the base colors when left Empty, as in the background
            // painters.
            if (foreColor == Color.Empty)
                foreColor = Style.ForeColor;

            if (borderColor == Color.Empty)
                borderColor = Style.BorderColor;

            if (textFont == null)
                textFont = Style.Font;

            Brush brush = new SolidBrush(foreColor);
            int left = 4;
            int top = 4;
            // NoWrap keeps the text on one line. HotkeyPrefix.Show underlines the character after
            // an ampersand instead of printing the ampersand. EllipsisCharacter trims overflowing
            // text with an ellipsis.
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            format.Trimming = StringTrimming.EllipsisCharacter;


            // The measured size drives the alignment below, and every branch keeps a 4-pixel
            // margin from the edges. For MiddleRight with Width 75 and text 40 wide, left = 75 - 4
            // - 40 = 31.
            SizeF textSize = graphics.MeasureString(Text, textFont, new PointF(left, top), format);

            if (TextAlign == ContentAlignment.BottomCenter)
            {
                left = Width / 2 - (int)textSize.Width / 2;
                top = Height - 4 - (int)textSize.Height;
            }
            else if (TextAlign == ContentAlignment.BottomLeft)
            {
                left = 4;
                top = Height - 4 - (int)textSize.Height;
            }
            else if (TextAlign == ContentAlignment.BottomRight)
            {
                left = Width - 4 - (int)textSize.Width;
                top = Height - 4 - (int)textSize.Height;
            }
            else if (TextAlign == ContentAlignment.MiddleCenter)
            {
                left = Width / 2 - (int)textSize.Width / 2;
                top = Height / 2 - (int)textSize.Height / 2;
            }
            else if (TextAlign == ContentAlignment.MiddleLeft)
            {
                left = 4;
                top = Height / 2 - (int)textSize.Height / 2;
            }
            else if (TextAlign == ContentAlignment.MiddleRight)
            {
                left = Width - 4 - (int)textSize.Width;
                top = Height / 2 - (int)textSize.Height / 2;
            }
            else if (TextAlign == ContentAlignment.TopCenter)
            {
                left = Width / 2 - (int)textSize.Width / 2;
                top = 4;
            }
            else if (TextAlign == ContentAlignment.TopLeft)
            {
                left = 4;
                top = 4;
            }
            else if (TextAlign == ContentAlignment.TopRight)
            {
                left = Width - 4 - (int)textSize.Width;
                top = 4;
            }

            // Pressed text moves one pixel right and down. Flat, Standard, Vista and RoundedSmall
            // also get gray inner lines along the top and left; Rounded gets no lines here.
            if (m_State == ButtonStates.Pushed)
            {
                left++;
                top++;
                if (Style.Theme == ButtonTheme.Flat || Style.Theme == ButtonTheme.Standard)
                {
                    graphics.DrawLine(Pens.Gray, 1, 1, Width - 3, 1);
                    graphics.DrawLine(Pens.Gray, 1, 1, 1, Height - 3);
                }
                else if (Style.Theme == ButtonTheme.Vista || Style.Theme == ButtonTheme.RoundedSmall)
                {
                    graphics.DrawLine(Pens.Gray, 2, 1, Width - 3, 1);
                    graphics.DrawLine(Pens.Gray, 1, 2, 1, Height - 3);
                }
            }

            // These clamps stop text wider than the button from starting past the left or top
            // edge. Centered text 90 wide in a 75-wide button gives left = 37 - 45 = -8, which
            // becomes 2, and the ellipsis trimming then shortens the text.
            if (left < 2)
                left = 2;
            if (top < 2)
                top = 2;

            // The layout box ends 2 pixels from the right and bottom and never shrinks below 1 by
            // 1. With left = 31 and Width 75, useWidth = 42.
            int useWidth = Width - 2 - left;
            if (useWidth < 1)
                useWidth = 1;

            int useHeight = Height - top - 2;
            if (useHeight < 1)
                useHeight = 1;

            Rectangle r = new Rectangle(left, top, useWidth, useHeight);
            // Disabled text is drawn with the etched disabled look based on white, instead of the
            // style's fore color.
            if (!Enabled)
                ControlPaint.DrawStringDisabled(graphics, Text, textFont, Color.White, r, format);
            else
                graphics.DrawString(Text, textFont, brush, r, format);

            // BaseLine is the top of the layout box plus the measured text height, using top after
            // the pushed shift and the clamp.
            m_BaseLine = top + (int)Math.Floor(textSize.Height);

            brush.Dispose();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        [Description("Gets or sets the image."), Category("Appearance"), Browsable(true), DefaultValue((Image)null)]
        public System.Drawing.Image Image
        {
            get
            {
                return m_Image;
            }
            // The previous image is not disposed here, so the caller keeps ownership of any image
            // it assigns.
            set
            {
                m_Image = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the image align.
        /// </summary>
        /// <value>The image align.</value>
        [Description("Gets or sets the image align."), Category("Appearance"), Browsable(true), DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment ImageAlign
        {
            get
            {
                return m_ImageAlign;
            }
            set
            {
                m_ImageAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// This value reflects the last paint, so it is stale until the button has painted its text
        /// at the current size.
        /// </summary>
        internal int BaseLine
        {
            get { return m_BaseLine; }
        }
        internal bool IsInDesignMode
        {
            get
            {
                return m_IsInDesignMode;
            }
            set
            {
                m_IsInDesignMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the style of the Button.
        /// </summary>
        [Description("Gets or sets the style of the Button."), Category("Appearance")]
        public ButtonStyle Style
        {
            get
            {
                return m_ButtonStyle;
            }
            set
            {
                // The invalidate handler moves from the old style to the new one. Edits to a style
                // object that is no longer assigned here stop repainting this button.
                if (m_ButtonStyle != null)
                    m_ButtonStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);

                m_ButtonStyle = value;

                if (m_ButtonStyle != null)
                    m_ButtonStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);

                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the background image layout as defined in the <see cref="T:System.Windows.Forms.ImageLayout"/> enumeration.
        /// </summary>
        /// <returns>One of the <see cref="T:System.Windows.Forms.ImageLayout"/> values. The default is <see cref="F:System.Windows.Forms.ImageLayout.Tile"/>.</returns>
        /// <exception cref="T:System.ComponentModel.InvalidEnumArgumentException">The value assigned is not one of the <see cref="T:System.Windows.Forms.ImageLayout"/> values. </exception>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout
        {
            // Passes straight through to the base. The attributes only hide the property from the
            // property grid and from code completion.
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        /// <summary>
        /// Gets or sets the description of the control.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set."), Localizable(true)]
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }
        #endregion

        /// <summary>Sets the button style to Rounded.</summary>
        public void SetRoundedStyle()
        {
            // Each preset starts from a new ButtonStyle through SetDefaultStyle, so colors set by
            // an earlier preset or by hand do not carry over. Theme is set last, after the colors.
            SetDefaultStyle();
            Style.BackColor = Color.White;
            Style.BorderColor = Color.Gray;
            Style.FadeColor = Color.Silver;
            Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            Style.Theme = ButtonTheme.Rounded;
        }
        /// <summary>Sets the button style to RoundedSmall.</summary>
        public void SetRoundedSmallStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.WhiteSmoke;
            Style.BorderColor = Color.Gray;
            Style.FadeColor = Color.DarkGray;
            Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            Style.Theme = ButtonTheme.RoundedSmall;
        }
        /// <summary>Sets the button style to Flat.</summary>
        public void SetFlatStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.Silver;
            Style.BorderColor = Color.Gray;
            Style.FadeColor = Color.Gainsboro;
            Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            Style.Theme = ButtonTheme.Flat;
        }
        /// <summary>Sets the button style to Standard.</summary>
        public void SetStandardStyle()
        {
            // Standard leaves BorderColor at the ButtonStyle default. PaintBorder draws this
            // theme's edges with ControlPaint.DrawBorder3D, and only the default-button frame uses
            // BorderColor.
            SetDefaultStyle();
            Style.BackColor = Color.Silver;
            Style.FadeColor = Color.WhiteSmoke;
            Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            Style.Theme = ButtonTheme.Standard;
        }
        /// <summary>Sets the default button style.</summary>
        public void SetDefaultStyle()
        {
            // Replacing the style goes through the Style setter, which rehooks the invalidate
            // handler and repaints.
            Style = new ButtonStyle();
        }
        /// <summary>
        /// Called when the buttons begins initialization so events do not cause problems until its completely loaded.
        /// </summary>
        public void BeginInit()
        {
            // m_Initializing is set between BeginInit and EndInit, the ISupportInitialize pair
            // that Windows Forms designer code calls around property assignments.
            m_Initializing = true;
        }
        /// <summary>
        /// Called when the button ends initialization allowing events to occur again.
        /// </summary>
        public void EndInit()
        {
            // Theme is reassigned to itself while the flag is still set, which reruns the
            // ButtonStyle setter for the loaded value. After the flag is cleared, OnSetTheme
            // builds the region from the loaded Theme and size.
            Style.Theme = Style.Theme;
            m_Initializing = false;
            OnSetTheme();
        }
        /// <summary>
        /// Handler for ButtonStyle.OnInvalidate. A style change repaints here but does not rebuild
        /// the clip region.
        /// </summary>
        void OnInvalidateStyle(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Internal entry points that let other code in the library replay mouse enter, leave and
        /// move on this button. They run the same overrides as real input.
        /// </summary>
        internal void InvokeOnMouseEnter()
        {
            OnMouseEnter(System.EventArgs.Empty);
        }
        internal void InvokeOnMouseLeave()
        {
            OnMouseLeave(System.EventArgs.Empty);
        }
        internal void InvokeOnMouseMove()
        {
            // OnMouseMove receives null instead of MouseEventArgs, so any override or handler
            // reached from here must tolerate a null argument.
            OnMouseMove(null);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.MouseLeave"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Only the Vista theme starts the fade when the mouse leaves.
            if (m_ButtonStyle.Theme == ButtonTheme.Vista)
            {
                OnStartFadingThread();
            }
        }
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.MouseEnter"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // Entering cancels any fade so the hover colors show at once. The flag is cleared
            // first, then the thread is aborted and the button repainted.
            m_VistaFadeInProgress = false;
            if (m_ThreadVista != null)
            {
                try
                {
                    m_ThreadVista.Abort();
                    m_ThreadVista = null;
                }
                catch { }
            }

            base.OnMouseEnter(e);
            Invalidate();
        }
        /// <summary>Raises the Click event.</summary>
        /// <param name="e">The arguments for the event</param>
        protected override void OnClick(EventArgs e)
        {
            // A button with a DialogResult sets it on its form before the Click handlers run. For
            // a form shown with ShowDialog, setting the form's DialogResult closes the form.
            if (DialogResult != DialogResult.None)
            {
                Form form = FindForm();
                if (form != null)
                    form.DialogResult = DialogResult;
            }

            base.OnClick(e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.KeyDown"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyEventArgs"></see> that contains the event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Determines whether the mnemonic is processed by the control.
        /// </summary>
        /// <param name="charCode">The character to process.</param>
        /// <returns>
        /// true if the character was processed as a mnemonic by the control; otherwise, false.
        /// </returns>
        protected override bool ProcessMnemonic(char charCode)
        {
            // IsMnemonic matches charCode against the character after an ampersand in Text, which
            // is the character OnPaintForeground underlines. A match clicks the button and reports
            // the key as handled.
            if (IsMnemonic(charCode, Text))
            {
                PerformClick();
                return true;
            }
            return base.ProcessMnemonic(charCode);
        }

        void OnStartFadingThread()
        {

            // An earlier fade thread is aborted before a new one starts, so each new leave
            // restarts the fade from full saturation.
            if (m_ThreadVista != null)
            {
                try
                {
                    m_ThreadVista.Abort();
                }
                catch { }
            }
            m_ThreadVista = new Thread(OnVistaButtonFade);
            // A background thread does not keep the process alive if the application exits in the
            // middle of a fade.
            m_ThreadVista.IsBackground = true;
            m_ThreadVista.Start();
            Invalidate();
        }

        /// <summary>
        /// Runs on the fade thread. Starting from the hover back color, it lowers saturation by 4
        /// per frame and repaints each frame. With saturation 20, the frames use 20, 16, 12, 8 and
        /// 4: five frames about 4 ms apart, after which m_VistaFadeInProgress is cleared.
        /// </summary>
        void OnVistaButtonFade()
        {
            {
                Color c = Style.HoverStyle.BackColor;
                ColorManagerWheel.HSV hsv = ColorManagerWheel.RGBtoHSV(new ColorManagerWheel.RGB(c.R, Style.HoverStyle.BackColor.G, Style.HoverStyle.BackColor.B));
                // m_VistaBackColor is set before the flag, so a paint that sees the flag already
                // has a color to use.
                m_VistaBackColor = ColorManagerWheel.HSVtoColor(hsv);
                m_VistaFadeInProgress = true;
                for (int i = hsv.Saturation; i > 0; i -= 4)
                {
                    m_VistaBackColor = ColorManagerWheel.HSVtoColor(hsv);
                    try
                    {
                        // Invoke runs Refresh on the UI thread and waits for it, so each frame is
                        // painted before the thread sleeps. Exceptions, such as one from a handle
                        // that no longer exists, are swallowed.
                        Invoke(new VoidDelegate(Refresh));
                    }
                    catch { }
                    hsv.Saturation = hsv.Saturation - 4;

                    Thread.Sleep(4);
                }
                m_VistaFadeInProgress = false;
            }
        }
        /// <summary>
        /// Parameterless delegate used to marshal Refresh to the UI thread through Invoke.
        /// </summary>
        delegate void VoidDelegate();
    }
}
