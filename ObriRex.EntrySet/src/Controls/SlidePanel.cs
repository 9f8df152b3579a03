/*
 * A docked WinForms container that shrinks to a thin header strip along its docked edge and slides
 * open to a stored size when the mouse enters it, shrinking again when the cursor leaves unless it
 * is pinned. Four shared fields drive everything: m_Expanded, m_Pinned, m_MinSize (collapsed
 * thickness) and m_MaxSize (expanded thickness). OnPaint draws the header for the current Dock
 * side and records m_PinRectangle, which OnMouseUp then hit-tests to toggle pinning. Each state
 * change first raises a cancelable Expanding, Collapsing or Pinning event and then a matching
 * Expand, Collapse or Pin event. At run time EndInit collapses the panel once designer-generated
 * initialization finishes, and the Style's Invalidate event triggers a repaint and updates the
 * collapsed thickness.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Only Left, Right, Top and Bottom docking slide; with Dock set to None or Fill the mouse
    /// handlers, EndInit and UpdateMaxSize return early, and OnPaint draws only the filled
    /// background.
    /// </summary>
    [Serializable()]
    [Designer(typeof(SlidePanelDesigner))]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(SlidePanel), "EntrySet_Controls.bmp")]
    [DesignTimeVisible(true)]
    public class SlidePanel : Control, ISupportInitialize
    {

        #region Static Methods

        /// <summary>
        /// Opens a stream on an embedded image resource.
        /// </summary>
        /// <param name="resourceName">The name of the resource to open.</param>
        /// <returns>A stream on the resource whose name was specified.</returns>
        static Stream GetResourceStream(string resourceName)
        {
            // Prefixes the given file name with the namespace path of the embedded images;
            // GetManifestResourceStream returns null when no resource has that name, so a
            // misspelled name surfaces as a failure in Image.FromStream.
            Assembly assembly = Assembly.GetAssembly(typeof(SlidePanel));
            return assembly.GetManifestResourceStream("ObriRex.EntrySet.Controls.SlidePanel.Image." + resourceName);
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Thickness in pixels of the collapsed panel, meaning width for Left/Right docking and
        /// height for Top/Bottom. It starts at 15 and is replaced by the header font height in
        /// EndInit and whenever the style raises Invalidate.
        /// </summary>
        int m_MinSize = 15;
        /// <summary>
        /// Thickness restored on expansion; set to 180 by the constructor and changed through
        /// MaxSize or UpdateMaxSize.
        /// </summary>
        int m_MaxSize;
        SlidePanelStyle m_Style;
        Image m_ArrowImage;
        Image m_Pin1Image;
        Image m_Pin2Image;
        /// <summary>
        /// Pin hit area in client coordinates, written only by OnPaint and read by OnMouseUp. It
        /// stays Empty until the first paint that sets it, so earlier clicks never toggle pinning.
        /// </summary>
        Rectangle m_PinRectangle = Rectangle.Empty;

        /// <summary>
        /// The expanded and pinned flags are internal rather than private, so other types in this
        /// assembly can read or set them directly, bypassing the property setters and their side
        /// effects.
        /// </summary>
        internal bool m_Expanded;
        internal bool m_Pinned;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SlidePanel"/> class.
        /// </summary>
        public SlidePanel()
            : base()
        {
            // Register control style
            SetStyle(ControlStyles.DoubleBuffer, true);
            // The panel itself never takes focus, ResizeRedraw repaints it completely on every
            // width or height change during sliding, and ContainerControl marks it as a parent of
            // child controls.
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, false);

            // Instantiate style
            m_Style = new SlidePanelStyle();

            // Subscribing here, rather than through the Style setter, keeps the initial style's
            // changes triggering repaints from construction onward.
            m_Style.Invalidate += new EventHandler(m_Style_Invalidate);

            // Left docking is the default, so a freshly dropped panel takes the vertical-strip
            // layout.
            Dock = DockStyle.Left;
            
            // Load arrow
            m_ArrowImage = System.Drawing.Image.FromStream(GetResourceStream("SlidePanel_Arrow.png"));

            // Load pins
            m_Pin1Image = System.Drawing.Image.FromStream(GetResourceStream("SlidePanel_Pin1.png"));
            // OnPaint draws Pin1 while unpinned and Pin2 while pinned; the arrow image is shown
            // while collapsed.
            m_Pin2Image = System.Drawing.Image.FromStream(GetResourceStream("SlidePanel_Pin2.png"));

            // Width and MaxSize both start at 180, so the first expansion restores the starting
            // width.
            Width = 180;

            MaxSize = 180;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"></see> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Fills the whole client area with the style's fill settings first; the header band,
            // border lines, text and images are then drawn on top of it.
            AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width, Height, ObriRex.EntrySet.Shape.Classic, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, BorderStyle.None, Color.Black);

            // Create pen
            Pen pen = new Pen(m_Style.BorderColor, 1);
            // Dot borders keep a 1-pixel dotted pen, Double borders widen the pen to 2 pixels, and
            // the remaining styles draw a solid 1-pixel line.
            if (m_Style.BorderStyle == BorderStyle.Dot) 
            {
                pen.DashStyle = DashStyle.Dot;
            }
            else if (m_Style.BorderStyle == BorderStyle.Double) 
            {
                pen.Width = 2;
            }

            // The header band's thickness comes from the header font's line height, so a larger
            // header font widens both the strip and the collapsed panel.
            int headerFontHeight = this.Style.HeaderStyle.Font.Height;

            // Left docking: the panel grows rightward, so its header strip and right-hand border
            // sit on the right edge next to the content it slides over.
            if (Dock == DockStyle.Left)
            {
                if (!m_Expanded)
                {
                    // The strip spans the last headerFontHeight + 1 columns. After EndInit sets
                    // Width to a font height of 13, for example, it starts at x = 13 - 13 - 1 = -1
                    // and is 14 wide, covering the whole collapsed panel.
                    AreaPainter.PaintRectangle(e.Graphics, Width - headerFontHeight - 1, 0, headerFontHeight + 1, Height, ObriRex.EntrySet.Shape.Classic, FillStyle.Flat, this.Style.HeaderStyle.BackColor, Color.White, BorderStyle.None, Color.Black);
                    if (Style.BorderStyle != BorderStyle.None) 
                    {
                        int borderAdjustment = 0;
                        if (Style.BorderStyle == BorderStyle.Double) 
                        {
                            borderAdjustment = 1;
                        }
                        // Draws the right, top and bottom edges. With Width 180, a single border
                        // lands at x = 180 - 1 + 0 = 179, and a double border at x = 180 - 2 + 1 =
                        // 179 with a 2-pixel pen.
                        e.Graphics.DrawLine(pen, Width - pen.Width + borderAdjustment, 0, Width - pen.Width + borderAdjustment, Height);
                        e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                        e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                    }
                    // Moves the origin to the top of the strip and rotates 90 degrees, so the
                    // title is drawn reading downward along the narrow strip, offset past the
                    // arrow by its height.
                    e.Graphics.TranslateTransform(Width - 2, 5);
                    e.Graphics.RotateTransform(90);
                    Brush brush = new SolidBrush(this.Style.HeaderStyle.ForeColor);
                    e.Graphics.DrawString(Text, Style.HeaderStyle.Font, brush, m_ArrowImage.Height - 2, -1);
                    brush.Dispose();
                    brush = null;
                    // Undoing the rotation and then the translation, in reverse order, restores
                    // the original transform; without it the arrow below would be drawn in rotated
                    // coordinates.
                    e.Graphics.RotateTransform(-90);
                    e.Graphics.TranslateTransform(-Width + 2, -5);
                    // Centers the arrow vertically within the font height at the top of the strip;
                    // for a 13-pixel font and a 9-pixel arrow, y = (int)(6.5 - 4.5) = 2.
                    e.Graphics.DrawImage(m_ArrowImage, Width - 3 - m_ArrowImage.Width + 2, (int)(headerFontHeight/2.0 - m_ArrowImage.Height/2.0), m_ArrowImage.Width, m_ArrowImage.Height);

                    // In the designer, EndInit returns early, so children are hidden here only
                    // when the designer width equals the current collapsed size.
                    if (this.DesignMode)
                    {
                        if (this.Width == m_MinSize)
                        {
                            foreach (Control c in this.Controls)
                            {
                                if (c.Visible) c.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    // When expanded, the header becomes a horizontal band across the top, with the
                    // title at the left and the pin image at the right.
                    AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width, headerFontHeight, ObriRex.EntrySet.Shape.Classic, FillStyle.Flat, this.Style.HeaderStyle.BackColor, Color.White, BorderStyle.None, Color.Black);
                    if (Style.BorderStyle != BorderStyle.None)
                    {
                        int borderAdjustment = 0;
                        if (Style.BorderStyle == BorderStyle.Double)
                        {
                            borderAdjustment = 1;
                        }
                        e.Graphics.DrawLine(pen, Width - pen.Width + borderAdjustment, 0, Width - pen.Width + borderAdjustment, Height);
                        e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                        e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                    }
                    Brush brush = new SolidBrush(this.Style.HeaderStyle.ForeColor);
                    e.Graphics.DrawString(Text, Style.HeaderStyle.Font, brush, 0, 1);
                    brush.Dispose();
                    brush = null;
                    // Insets the pin image from the right edge by the border thickness: 0 for
                    // None, 2 for Double and 1 otherwise. With Width 180, a 16-pixel pin and a
                    // single border, x = 180 - 16 - 1 - 1 = 162.
                    int adjustment = 1;
                    if (Style.BorderStyle == BorderStyle.None) 
                    {
                        adjustment = 0;
                    }
                    else if (Style.BorderStyle == BorderStyle.Double) 
                    {
                        adjustment = 2;
                    }

                    if (!m_Pinned)
                    {
                        e.Graphics.DrawImage(m_Pin1Image, Width - m_Pin1Image.Width - 1 - adjustment, (int)(headerFontHeight / 2.0 - m_Pin1Image.Height / 2.0), m_Pin1Image.Width, m_Pin1Image.Height);
                    }
                    else
                    {
                        e.Graphics.DrawImage(m_Pin2Image, Width - m_Pin2Image.Width - 1 - adjustment, (int)(headerFontHeight / 2.0 - m_Pin2Image.Height / 2.0), m_Pin2Image.Width, m_Pin2Image.Height);
                    }
                    // The hit area is built from Pin1's size without the border inset, and Pin1
                    // and Pin2 are drawn at the same size, so clicks on either image toggle
                    // pinning.
                    m_PinRectangle = new Rectangle(Width - m_Pin1Image.Width - 1, 1, m_Pin1Image.Width, m_Pin1Image.Height);
                }
                
            }
            else if (Dock == DockStyle.Right)
            {
                // Right docking mirrors Left: the collapsed strip and the vertical border line sit
                // on the left edge, at x = 0 or x = 1 for a double border.
                if (!m_Expanded)
                {
                    AreaPainter.PaintRectangle(e.Graphics, 0, 0, headerFontHeight + 1, Height, ObriRex.EntrySet.Shape.Classic, FillStyle.Flat, this.Style.HeaderStyle.BackColor, Color.White, BorderStyle.None, Color.Black);
                    if (Style.BorderStyle != BorderStyle.None)
                    {
                        int borderAdjustment = 0;
                        if (Style.BorderStyle == BorderStyle.Double)
                        {
                            borderAdjustment = 1;
                        }
                        e.Graphics.DrawLine(pen, borderAdjustment, 0, borderAdjustment, Height);
                        e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                        e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                    }
                    // Same rotate-and-restore sequence as the Left branch, anchored at the strip's
                    // right side near headerFontHeight - 1 so the rotated text falls inside the
                    // strip starting at x = 0.
                    e.Graphics.TranslateTransform(headerFontHeight - 1, 5);
                    e.Graphics.RotateTransform(90);
                    Brush brush = new SolidBrush(this.Style.HeaderStyle.ForeColor);
                    e.Graphics.DrawString(Text, Style.HeaderStyle.Font, brush, m_ArrowImage.Height - 2, -2);
                    brush.Dispose();
                    brush = null;
                    e.Graphics.RotateTransform(-90);
                    e.Graphics.TranslateTransform(-headerFontHeight + 1, -5);
                    // The arrow sits 1 pixel in from the left edge, vertically centered on the
                    // header font height.
                    e.Graphics.DrawImage(m_ArrowImage, 1, (int)(headerFontHeight / 2.0 - m_ArrowImage.Height / 2.0), m_ArrowImage.Width, m_ArrowImage.Height);

                    if (this.DesignMode)
                    {
                        if (this.Width == m_MinSize)
                        {
                            foreach (Control c in this.Controls)
                            {
                                if (c.Visible) c.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width, headerFontHeight, ObriRex.EntrySet.Shape.Classic, FillStyle.Flat, this.Style.HeaderStyle.BackColor, Color.White, BorderStyle.None, Color.Black);
                    if (Style.BorderStyle != BorderStyle.None)
                    {
                        int borderAdjustment = 0;
                        if (Style.BorderStyle == BorderStyle.Double)
                        {
                            borderAdjustment = 1;
                        }
                        e.Graphics.DrawLine(pen, borderAdjustment, 0, borderAdjustment, Height);
                        e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                        e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                    }
                    Brush brush = new SolidBrush(this.Style.HeaderStyle.ForeColor);
                    e.Graphics.DrawString(Text, Style.HeaderStyle.Font, brush, 1, 1);
                    brush.Dispose();
                    brush = null;
                    if (!m_Pinned)
                    {
                        // Unlike the Left branch, the pin here is inset by a fixed 1 pixel
                        // whatever the border style.
                        e.Graphics.DrawImage(m_Pin1Image, Width - m_Pin1Image.Width - 1, (int)(headerFontHeight / 2.0 - m_Pin1Image.Height / 2.0), m_Pin1Image.Width, m_Pin1Image.Height);
                    }
                    else
                    {
                        e.Graphics.DrawImage(m_Pin2Image, Width - m_Pin2Image.Width - 1, (int)(headerFontHeight / 2.0 - m_Pin2Image.Height / 2.0), m_Pin2Image.Width, m_Pin2Image.Height);
                    }
                    // This hit area is one pixel wider than Pin1, extending to the right edge of
                    // the control.
                    m_PinRectangle = new Rectangle(Width - m_Pin1Image.Width - 1, 1, m_Pin1Image.Width + 1, m_Pin1Image.Height);
                }
            }
            else if (Dock == DockStyle.Top)
            {
                // Top docking: the panel hangs from the top, so the header band and the arrow or
                // pin sit along its bottom edge, and the panel grows downward by Height.
                int borderAdjustment = 0;
                if (Style.BorderStyle == BorderStyle.Double)
                {
                    borderAdjustment = 1;
                }
                // The band adds one pixel above and below the font height, plus one for a double
                // border; a 13-pixel font with a double border gives 13 + 1 + 1 + 1 = 16.
                int headerHeight = this.Style.HeaderStyle.Font.Height + 1 + borderAdjustment + 1;

                // The band is anchored at Height - headerHeight, so it stays at the bottom edge as
                // the height changes between MinSize and MaxSize.
                AreaPainter.PaintRectangle(e.Graphics, 0, Height - headerHeight, Width, headerHeight, ObriRex.EntrySet.Shape.Classic, FillStyle.Flat, Style.HeaderStyle.BackColor, Color.White, BorderStyle.None, Color.Black);
                if (Style.BorderStyle != BorderStyle.None) 
                {
                    // Draws the left, bottom and right edges; the top edge, which meets the form
                    // edge, gets no line.
                    e.Graphics.DrawLine(pen, 0, 0, 0, Height);
                    e.Graphics.DrawLine(pen, 0, Height - 1 - borderAdjustment, Width, Height - 1 - borderAdjustment);
                    e.Graphics.DrawLine(pen, Width - 1 - borderAdjustment, Height - 1, Width - 1 - borderAdjustment, 0);
                }
                Brush brush = new SolidBrush(Style.HeaderStyle.ForeColor);
                // The title sits just above the bottom border, moved up by one extra pixel for a
                // double border.
                e.Graphics.DrawString(Text, Style.HeaderStyle.Font, brush, 1, Height - Style.HeaderStyle.Font.Height - 1 - borderAdjustment);
                brush.Dispose();
                brush = null;

                int adjustment = 1;
                if (Style.BorderStyle == BorderStyle.None) 
                {
                    adjustment = 0;
                }
                else if (Style.BorderStyle == BorderStyle.Double) 
                {
                    adjustment = 2;
                }

                // The arrow marks a collapsed panel and the pin an expanded one, both in the
                // bottom-right corner. Unlike the Left/Right branches, the image is chosen here by
                // the Expanded property rather than by which layout is drawn.
                if (!this.Expanded)
                {
                    e.Graphics.DrawImage(m_ArrowImage, Width - m_ArrowImage.Width - adjustment, Height - 1 - m_ArrowImage.Height, m_ArrowImage.Width, m_ArrowImage.Height);
                }
                else
                {
                    if (!m_Pinned)
                    {
                        e.Graphics.DrawImage(m_Pin1Image, Width - m_Pin1Image.Width - adjustment, Height - 1 - m_Pin1Image.Height, m_Pin1Image.Width, m_Pin1Image.Height);
                    }
                    else
                    {
                        e.Graphics.DrawImage(m_Pin2Image, Width - m_Pin2Image.Width - adjustment, Height - 1 - m_Pin2Image.Height, m_Pin2Image.Width, m_Pin2Image.Height);
                    }
                }
                // Recomputed on every paint, including when collapsed, so the pin area also covers
                // the arrow's corner while the panel is collapsed.
                m_PinRectangle = new Rectangle(Width - m_Pin1Image.Width - 1, Height - 1 - m_Pin2Image.Height, m_Pin1Image.Width, m_Pin1Image.Height);

                // Design-time counterpart of the Left/Right check, comparing Height because
                // vertical docking collapses by height.
                if (this.DesignMode)
                {
                    if (this.Height == m_MinSize)
                    {
                        foreach (Control c in this.Controls)
                        {
                            if (c.Visible) c.Visible = false;
                        }
                    }
                }
            }
            else if (Dock == DockStyle.Bottom)
            {
                // Bottom docking mirrors Top: the header band sits at the top edge, the border
                // lines run left, top and right, and the panel grows upward.
                int borderAdjustment = 0;
                if (Style.BorderStyle == BorderStyle.Double)
                {
                    borderAdjustment = 1;
                }
                int headerHeight = this.Style.HeaderStyle.Font.Height + 1 + borderAdjustment + 1;

                // The band is anchored at y = 0, since the top edge is the one that moves when the
                // panel resizes.
                AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width, headerHeight, ObriRex.EntrySet.Shape.Classic, FillStyle.Flat, Style.HeaderStyle.BackColor, Color.White, BorderStyle.None, Color.Black);
                if (Style.BorderStyle != BorderStyle.None)
                {
                    e.Graphics.DrawLine(pen, 0, 0, 0, Height);
                    e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                    e.Graphics.DrawLine(pen, Width - 1 - borderAdjustment, Height - 1, Width - 1 - borderAdjustment, 0);
                }
                Brush brush = new SolidBrush(Style.HeaderStyle.ForeColor);
                e.Graphics.DrawString(Text, Style.HeaderStyle.Font, brush, 1, 1);
                brush.Dispose();
                brush = null;

                int adjustment = 1;
                if (Style.BorderStyle == BorderStyle.None)
                {
                    adjustment = 0;
                }
                else if (Style.BorderStyle == BorderStyle.Double)
                {
                    adjustment = 2;
                }

                if (!this.Expanded)
                {
                    // The arrow or pin sits 1 pixel below the top edge, inset from the right by
                    // the border adjustment.
                    e.Graphics.DrawImage(m_ArrowImage, Width - m_ArrowImage.Width - adjustment, 1, m_ArrowImage.Width, m_ArrowImage.Height);
                }
                else
                {
                    if (!m_Pinned)
                    {
                        e.Graphics.DrawImage(m_Pin1Image, Width - m_Pin1Image.Width - adjustment, 1, m_Pin1Image.Width, m_Pin1Image.Height);
                    }
                    else
                    {
                        e.Graphics.DrawImage(m_Pin2Image, Width - m_Pin2Image.Width - adjustment, 1, m_Pin2Image.Width, m_Pin2Image.Height);
                    }
                }
                // The hit area uses the fixed 1-pixel inset, not the border adjustment used to
                // draw the image.
                m_PinRectangle = new Rectangle(Width - m_Pin1Image.Width - 1, 1, m_Pin1Image.Width, m_Pin1Image.Height);

                if (this.DesignMode)
                {
                    if (this.Height == m_MinSize)
                    {
                        foreach (Control c in this.Controls)
                        {
                            if (c.Visible) c.Visible = false;
                        }
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the panel is about to be expanded.
        /// </summary>
        [Category("Action")]
        public event CancelEventHandler Expanding;

        /// <summary>
        /// Raises the <see cref="E:Expanding"/> event.
        /// </summary>
        protected virtual void OnExpanding(System.ComponentModel.CancelEventArgs e)
        {
            // Cancel starts false, and any subscribed handler can set it to true to stop the
            // expansion before the panel resizes.
            if (Expanding != null)
            {
                Expanding(this, e);
            }
        }

        /// <summary>
        /// Occurs when the panel is about to be pinned or unpinned.
        /// </summary>
        [Category("Action")]
        public event CancelEventHandler Pinning;

        /// <summary>
        /// Raises the <see cref="E:Pinning"/> event.
        /// </summary>
        protected virtual void OnPinning(System.ComponentModel.CancelEventArgs e)
        {
            if (Pinning != null)
            {
                Pinning(this, e);
            }
        }

        /// <summary>
        /// Occurs when the panel has been pinned or unpinned.
        /// </summary>
        [Category("Action")]
        public event EventHandler Pin;

        /// <summary>
        /// Raises the <see cref="E:Pin"/> event.
        /// </summary>
        protected virtual void OnPin(EventArgs e)
        {
            if (Pin != null)
            {
                Pin(this, e);
            }
        }

        /// <summary>
        /// Occurs when the panel has been expanded.
        /// </summary>
        [Category("Action")]
        public event EventHandler Expand;

        /// <summary>
        /// Raises the <see cref="E:Expand"/> event.
        /// </summary>
        protected virtual void OnExpand(EventArgs e)
        {
            if (Expand != null)
            {
                Expand(this, e);
            }
        }

        /// <summary>
        /// Occurs when the panel is about to be collapsed.
        /// </summary>
        [Category("Action")]
        public event CancelEventHandler Collapsing;

        /// <summary>
        /// Raises the <see cref="E:Collapsing"/> event.
        /// </summary>
        protected virtual void OnCollapsing(System.ComponentModel.CancelEventArgs e)
        {
            if (Collapsing != null)
            {
                Collapsing(this, e);
            }
        }

        /// <summary>
        /// Occurs when the panel has been collapsed.
        /// </summary>
        [Category("Action")]
        public event EventHandler Collapse;

        /// <summary>
        /// Raises the <see cref="E:Collapse"/> event.
        /// </summary>
        protected virtual void OnCollapse(EventArgs e)
        {
            if (Collapse != null)
            {
                Collapse(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="TextChanged"/> event.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The title is painted in OnPaint, so a new Text needs a repaint to show.
            Invalidate();
        }

        #endregion

        #region Mouse Events

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.MouseEnter"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Undocked, filling or pinned panels do not slide; a pinned panel stays at whatever
            // size it had.
            if (Dock == DockStyle.None || Dock == DockStyle.Fill || m_Pinned)
            {
                return;
            }

            // Expanding handlers see a Cancel of false; if any handler sets it, nothing changes
            // and no Expand event follows.
            System.ComponentModel.CancelEventArgs expandingArgs = new CancelEventArgs(false);
            OnExpanding(expandingArgs);
            if (expandingArgs.Cancel)
            {
                return;
            }

            // Raises the panel in the parent's z-order before it grows.
            BringToFront();
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                // Grows to MaxSize along the docking axis: width for Left/Right and height for
                // Top/Bottom.
                Width = m_MaxSize;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                Height = m_MaxSize;
            }
            // Every child is shown on expansion, including any that were hidden before the panel
            // collapsed.
            foreach (Control c in Controls)
            {
                c.Visible = true;
            }
            // The flag is set before Expand is raised, so handlers already see Expanded as true.
            m_Expanded = true;
            OnExpand(EventArgs.Empty);
            Invalidate();
        }

        internal void UpdateMaxSize()
        {
            // Records the panel's current thickness as the size to restore on expansion, skipping
            // the update when that thickness equals MinSize so a collapsed size is never stored as
            // the expanded one.
            if (Dock == DockStyle.None || Dock == DockStyle.Fill)
            {
                return;
            }

            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                if (this.Width != m_MinSize)
                {
                    m_MaxSize = this.Width;
                }
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                if (this.Height != m_MinSize)
                {
                    m_MaxSize = this.Height;
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.MouseLeave"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Pinned panels stay open when the mouse leaves.
            if (Dock == DockStyle.None || Dock == DockStyle.Fill || m_Pinned) 
            {
                return;
            }

            // MouseLeave also fires when the cursor moves onto a child control, so the cursor is
            // tested against the panel's bounds in screen coordinates; the panel stays open if the
            // cursor is still over it.
            Point p = this.Parent.PointToScreen(this.Location);
            Point mp = Cursor.Position;
            Rectangle gr = new Rectangle(p, this.Size);
            if (gr.Contains(mp))
            {
                return;
            }

            // If a Collapsing handler cancels, the panel stays expanded.
            CancelEventArgs collapsingArgs = new CancelEventArgs(false);
            OnCollapsing(collapsingArgs);
            if (collapsingArgs.Cancel) 
            {
                return;
            }

            // Children are hidden before shrinking, the reverse of the expansion order.
            foreach (Control c in Controls)
            {
                c.Visible = false;
            }
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                Width = m_MinSize;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                Height = m_MinSize;
            }
            m_Expanded = false;
            OnCollapse(EventArgs.Empty);
            Invalidate();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.MouseUp"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"></see> that contains the event data.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The click must land in the area OnPaint last recorded; both the area and e.X/e.Y are
            // in client coordinates.
            if (!m_PinRectangle.Contains(e.X, e.Y))
            {
                return;
            }

            CancelEventArgs pinningArgs = new CancelEventArgs(false);
            OnPinning(pinningArgs);
            if (pinningArgs.Cancel)
            {
                return;
            }

            // Each accepted click flips the pin state. Unpinning leaves the panel at its current
            // size until the next MouseLeave collapses it.
            m_Pinned = !m_Pinned;
            OnPin(EventArgs.Empty);
            Invalidate();
        }

        #endregion

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.DockChanged"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            // OnPaint picks its layout from Dock, so a docking change needs a full repaint.
            Invalidate();
        }

        #region ISupportInitialize Members

        /// <summary>
        /// Signals the object that initialization is starting.
        /// </summary>
        public void BeginInit()
        {
            // This method is required by ISupportInitialize but not used.
        }

        /// <summary>
        /// Signals the object that initialization is complete.
        /// </summary>
        public void EndInit()
        {
            // In the designer the panel keeps its full size so its children can be edited.
            if (DesignMode)
            {
                return;
            }
            if (Dock == DockStyle.None || Dock == DockStyle.Fill)
            {
                return;
            }

            // At run time the collapsed thickness becomes the header font height, matching the
            // strip OnPaint draws.
            m_MinSize = this.Style.HeaderStyle.Font.Height;

            // Collapses the panel as the form loads, so it starts as a strip and opens only on
            // hover; no Collapsing or Collapse event is raised for this.
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                Width = m_MinSize;
                foreach (Control c in Controls)
                {
                    c.Visible = false;
                }
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                Height = m_MinSize;
                foreach (Control c in Controls)
                {
                    c.Visible = false;
                }
            }
            m_Expanded = false;
            this.Invalidate();
        }

        #endregion

        private void m_Style_Invalidate(object sender, EventArgs e)
        {
            Invalidate();
            // Updates MinSize for later collapses; a panel that is already collapsed keeps its old
            // thickness until it next collapses.
            m_MinSize = this.Style.HeaderStyle.Font.Height;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets whether the panel is expanded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Expanded
        {
            get
            {
                return m_Expanded;
            }
            set
            {
                // Unlike the mouse handlers, this setter raises no events, ignores Pinned and
                // calls no explicit Invalidate; the resize repaints through ResizeRedraw.
                m_Expanded = value;
                if (!m_Expanded)
                {
                    // Collapsing hides children before shrinking to MinSize; with Dock None or
                    // Fill only the visibility changes.
                    foreach (Control control in Controls)
                    {
                        control.Visible = false;
                    }
                    if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                    {
                        Width = m_MinSize;
                    }
                    else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                    {
                        Height = m_MinSize;
                    }
                }
                else
                {
                    // Expanding grows to MaxSize first and then shows the children, mirroring
                    // OnMouseEnter.
                    if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                    {
                        Width = m_MaxSize;
                    }
                    else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                    {
                        Height = m_MaxSize;
                    }
                    foreach (Control control in Controls)
                    {
                        control.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the panel is maintained opened when no longer focused.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Pinned
        {
            get
            {
                return m_Pinned;
            }
            set
            {
                // Setting the pin state directly raises neither Pinning nor Pin.
                m_Pinned = value;
                Invalidate();
            }
        }

        

        /// <summary>
        /// Gets the minimum size of the panel, when it it collapsed.
        /// </summary>
        /// <value>The minimum size of the panel.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MinSize
        {
            get
            {
                // Read-only; it changes only through EndInit or a style Invalidate.
                return m_MinSize;
            }
        }

        /// <summary>
        /// Gets or sets the maximum size of the panel.
        /// </summary>
        /// <value>The maximum size of the panel.</value>
        [Browsable(false)]
        public int MaxSize
        {
            get 
            { 
                return m_MaxSize; 
            }
            set 
            { 
                // Stored without validation and applied on the next expansion; the current size is
                // not changed.
                m_MaxSize = value; 
            }
        }

        /// <summary>
        /// Gets or sets the style.
        /// </summary>
        [Category("Appearance")]
        public SlidePanelStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                // The handler is detached from the old style so that its later changes no longer
                // repaint this panel; removing a fresh delegate instance works because delegates
                // compare by target and method. A null value is accepted.
                if (m_Style!=null)
                {
                    m_Style.Invalidate -= new EventHandler(m_Style_Invalidate);
                }
                m_Style = value;
                if (m_Style != null)
                {
                    m_Style.Invalidate += new EventHandler(m_Style_Invalidate);
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // Hidden from the property grid and from serialization; OnPaint draws the background
            // from Style colors, not from this value.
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
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            // Hidden from the property grid and from serialization; OnPaint fills the whole area
            // itself, so a background image would not stay visible.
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
        /// Gets or sets the background image layout used for the control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout
        {
            // Hidden from both the property grid and IntelliSense, matching the hidden
            // BackgroundImage it applies to.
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
        /// Gets or sets the foreground color of the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            // Hidden from the property grid and from serialization; the title color comes from
            // Style.HeaderStyle.ForeColor.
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
        /// Gets or sets the font of the text displayed by the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            // Hidden from the property grid and from serialization; the title and header sizes use
            // Style.HeaderStyle.Font instead.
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
    }
}
