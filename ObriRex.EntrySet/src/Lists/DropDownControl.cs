/*
 * A Windows Forms button whose face is custom-shaped and custom-painted, with a small child button
 * at its right edge that opens a popup holding a control supplied by a DropDownShowing handler.
 * OnResize and EndInit rebuild the clipping Region for Style.Shape and reposition the child
 * button, while OnPaint fills the background through AreaPainter and draws the text clear of that
 * button. OnDropDownShow toggles the popup: it hides an open one, or builds a fresh PopupContainer
 * sized from DropDownAreaSize, places it below or above the control within the virtual screen and
 * wires its events. A selection in the hosted control closes the popup, lets SelectionChanging
 * cancel, then copies the selection text into Text and raises SelectionChanged. Resizing the popup
 * writes its size back into DropDownAreaSize, so the next opening reuses it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Defines a control with a drop down button..
    /// </summary>
    [Serializable()]
    [Designer(typeof(ObriRex.EntrySet.Lists.Design.DropDownControlDesigner))]
    [DefaultProperty("Style")]
    [ToolboxItem(false)]
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [DefaultEvent("SelectionChanged")]
    public class DropDownControl : Button, ISupportInitialize, IPopupContainerResizable, IPopupContainerStatusLine, IPopupContainerHeader
    {
        #region member variables
        /// <summary>
        /// Makes Dispose run its work once and makes OnPaint return early once the control is
        /// disposed.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// Child button at the right edge; a mouse press on it opens or closes the popup through
        /// OnDropDownShow.
        /// </summary>
        private DropDownControlButton m_Button;
        /// <summary>
        /// Control hosted in the popup for the latest opening; taken from
        /// DropDownShowingEventArgs.Control and disposed with this control.
        /// </summary>
        private Control m_DropDownControl;
        /// <summary>
        /// Stays null until the first opening, then stays non-null; each opening replaces it with a
        /// new container and disposes the old one.
        /// </summary>
        private PopupContainer m_PopUpContainer;
        private bool m_IsInDesignMode = false;
        /// <summary>
        /// Toggle flag read by OnDropDownShow; set after the popup is shown and cleared by every
        /// hide path.
        /// </summary>
        private bool m_IsDropDownVisible = false;
        /// <summary>
        /// When non-null, popup resizes are reported to it through UpdateCode.
        /// </summary>
        internal ObriRex.EntrySet.Lists.Design.DropDownControlDesigner designer;
        /// <summary>
        /// Backing field of Style, which supplies the shape, colours and font used by every paint
        /// method.
        /// </summary>
        private DropDownControlStyle m_ButtonStyle;
        Point m_MouseDown = Point.Empty;
        /// <summary>
        /// When either this or m_Resize is true, the hosted control is made 12 pixels shorter,
        /// leaving a strip at the bottom of the popup.
        /// </summary>
        bool m_StatusVisible = true;
        bool m_Resize = true;
        string m_StatusText = string.Empty;
        /// <summary>
        /// Default popup size; ShouldSerializeDropDownAreaSize compares against these same numbers,
        /// so change both together.
        /// </summary>
        Size m_DropDownAreaSize = new Size(320, 200);
        bool m_HeaderCloseVisible = true;
        string m_HeaderText;
        /// <summary>
        /// When true, the hosted control starts at y = 17 instead of 1 and loses 16 pixels of
        /// height.
        /// </summary>
        bool m_HeaderVisible;

        #endregion

        #region constructor
        /// <summary>
        /// Constructs a new DropDown control.
        /// </summary>
        public DropDownControl()
        {
            // Called with the concrete runtime type and this instance before any child control is
            // built.
            ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
            m_Button = new DropDownControlButton();
            m_Button.MouseDown += new MouseEventHandler(DropDown_MouseDown);
            m_Button.MouseUp += new MouseEventHandler(DropDown_MouseUp);
            m_Button.MouseLeave += new EventHandler(m_Button_MouseLeave);
            m_Button.TabStop = false;
            m_Button.Cursor = Cursors.Arrow;
            // Provisional position only; OnSetShape moves the button to Width - 16 on every
            // resize.
            m_Button.Location = new Point(this.Width - 2, 4);
            m_Button.Name = "m_Button";
            m_Button.TabIndex = 1;
            m_Button.Text = "";

            // The button is a child control, so presses on it go to its own handlers rather than
            // to this button's OnMouseDown.
            this.Controls.Add((Control)m_Button);

            // OnPaintForeground picks the text position from TextAlign, so this sets the default
            // layout.
            this.TextAlign = ContentAlignment.MiddleLeft;

            // The style must exist before Width and Height are set below, because resizing can
            // raise OnResize, whose OnSetShape reads Style.
            m_ButtonStyle = new DropDownControlStyle();
            m_ButtonStyle.Button = this;
            this.Width = 120;
            this.Height = 20;

            //
            // set the control style
            //
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // UserPaint with AllPaintingInWmPaint lets OnPaint draw the whole face, DoubleBuffer
            // reduces flicker, and ResizeRedraw repaints on resize because both text position and
            // region depend on size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }
        #endregion 

        #region dispose
        /// <summary>
        /// Managed children are released only when disposing is true; the hosted control is
        /// disposed before the popup container that holds it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                m_Disposed = true;
                if (disposing)
                {
                    if (m_DropDownControl != null)
                    {
                        m_DropDownControl.Dispose();
                        m_DropDownControl = null;
                    }
                    if (m_PopUpContainer != null)
                    {
                        m_PopUpContainer.Dispose();
                        m_PopUpContainer = null;
                    }
                }
                designer = null;
                m_ButtonStyle = null;
                // Runs inside the guard, so a second Dispose call does nothing at all.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Hides the inherited Dispose, so it runs only when called through a DropDownControl
        /// reference; other callers still reach the virtual Dispose(bool) through the base class.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region button events
        void DropDown_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Every press goes through OnDropDownShow, which closes an open popup and opens a closed
        /// one; the child button's DropDown flag is reset when the popup raises Hidden.
        /// </summary>
        void DropDown_MouseDown(object sender, MouseEventArgs e)
        {
            m_Button.DropDown = true;
            OnDropDownShow();
        }
        void m_Button_MouseLeave(object sender, EventArgs e)
        {
        }

        #endregion

        #region Paint
        /// <summary>
        /// The region and the child button's bounds depend on the size, so both are rebuilt after
        /// each resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            OnSetShape();
        }

        /// <summary>
        /// Base painting runs first, then the background and text are drawn over it; nothing more
        /// is drawn once disposed or while RuntimeEngine.EvalEnd is true.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (m_Disposed)
                return;

            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;

            // Restores the style's link back to this button, since the Style setter and
            // SetDefaultStyle can install a style object that was never linked.
            m_ButtonStyle.Button = this;
            OnPaintBackground(pevent);
            OnPaintForeground(pevent.Graphics);
        }
        /// <summary>
        /// Builds a new Region for Style.Shape and disposes the old one before assigning it; for
        /// shape values without a branch here the current Region stays. The child button is always
        /// moved to Width - 16, 2 and sized 14 by Height - 4, e.g. at 120 by 20 it sits at (104, 2)
        /// with size 14 by 16.
        /// </summary>
        internal protected void OnSetShape()
        {
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;
            if (this.Style.Shape == Shape.Chamfered)
            {
                //
                // returns a chamfered shaped
                //
                GraphicsPath paintPath = new System.Drawing.Drawing2D.GraphicsPath();
                paintPath.StartFigure();
                // Outline with diagonal cuts at each corner: 4 pixels at the top, 3 pixels tall at
                // the bottom.
                paintPath.AddLine(0, 4, 4, 0);
                paintPath.AddLine(this.Width - 4, 0, this.Width, 4);
                paintPath.AddLine(this.Width - 1, this.Height - 3, this.Width - 4, this.Height);
                paintPath.AddLine(4, this.Height, 0, this.Height - 3);
                paintPath.CloseFigure();
                Region r = new Region(paintPath);
                // Removes one more pixel at the left end of the bottom-left cut.
                r.Exclude(new Rectangle(0, this.Height - 3, 1, 1));
                
                    if (this.Region != null)
                    {
                        this.Region.Dispose();
                    }
                    this.Region = r;
            }
            else if (this.Style.Shape == Shape.Standard)
            {
                //
                // returns a standard region
                //
                Region r = new System.Drawing.Region(new Rectangle(0, 0, this.Width, this.Height));

                // Standard shape is the plain client rectangle, which still replaces any earlier
                // shaped region.
                if (this.Region != null)
                    this.Region.Dispose();

                this.Region = r;
            }
            else if (this.Style.Shape == Shape.Rounded)
            {
                //
                // returns a region with rounded corners
                //
                Region r = new Region(new Rectangle(0, 0, this.Width, this.Height));
                //
                // top left
                //
                r.Exclude(new Rectangle(0, 0, 4, 1));
                // Each corner removes a small staircase of pixels, rows of 4, 2 and 1 pixels,
                // giving a corner about 4 pixels round.
                r.Exclude(new Rectangle(0, 1, 2, 1));
                r.Exclude(new Rectangle(0, 0, 1, 4));
                //
                // top right
                //
                r.Exclude(new Rectangle(this.Width - 4, 0, 5, 1));
                r.Exclude(new Rectangle(this.Width - 2, 1, 4, 1));
                r.Exclude(new Rectangle(this.Width - 1, 0, 1, 4));
                //
                // bottom left
                //
                r.Exclude(new Rectangle(0, this.Height - 4, 1, 4));
                r.Exclude(new Rectangle(1, this.Height - 2, 1, 2));
                r.Exclude(new Rectangle(0, this.Height - 1, 4, 1));
                //
                // bottom right
                r.Exclude(new Rectangle(this.Width - 1, this.Height - 4, 1, 4));
                r.Exclude(new Rectangle(this.Width - 2, this.Height - 2, 1, 2));
                r.Exclude(new Rectangle(this.Width - 4, this.Height - 1, 4, 1));

                if (this.Region != null)
                    this.Region.Dispose();
                this.Region = r;
            }
            else if (this.Style.Shape == Shape.Vista)
            {
                // Octagon-like outline with 2-pixel cuts at the top corners and 3-pixel cuts at
                // the bottom corners.
                GraphicsPath rectPath = new GraphicsPath();
                rectPath.StartFigure();
                int left = 0;
                int top = 0;
                int height = this.Height;
                int width = this.Width;
                rectPath.AddLine(left + 2, top, left + width - 2, top);
                rectPath.AddLine(left + width, top + 2, left + width, top + height - 3);
                rectPath.AddLine(left + width - 3, top + height, left + 2, top + height);
                rectPath.AddLine(left, top + height - 3, left, top + 2);
                rectPath.CloseFigure();
                if (this.Region != null)
                    this.Region.Dispose();

                this.Region = new Region(rectPath);
            }
            this.m_Button.Location = new Point(this.Width - 16, 2);
            this.m_Button.Width = 14;
            this.m_Button.Height = this.Height - 4;
        }

        /// <summary>
        /// A fully transparent solid style with a transparent BackColor falls back to base
        /// painting, so the parent shows through; any other case clears to white first so areas
        /// AreaPainter leaves uncovered show white.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;
            if (this.Style.BackColor == Color.Transparent && this.BackColor == Color.Transparent &&
                this.Style.FillStyle == FillStyle.Solid)
            {
                base.OnPaintBackground(pevent);
                return;
            }
            //
            // first clear the background to white...
            //
            pevent.Graphics.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height);
            PaintBackground(pevent.Graphics);
        }
        /// <summary>
        /// Virtual so derived classes can replace the fill; it covers the whole client area using
        /// the shape, fill, colours and border from Style.
        /// </summary>
        protected virtual void PaintBackground(Graphics graphics)
        {
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;
            AreaPainter.PaintRectangle(graphics,
               0,
               0,
               this.Width,
               this.Height,
               this.Style.Shape,
               this.Style.FillStyle,
               this.Style.BackColor,
               this.Style.FadeColor,
               this.Style.BorderStyle,
               this.Style.BorderColor);
        }

        /// <summary>
        /// Places the text from TextAlign with a 4-pixel margin, shifting centered text 9 pixels
        /// left and right-aligned text 17 (12 for TopRight) left to keep clear of the child button.
        /// Example: width 120, text 40 wide, MiddleCenter gives x = 60 - 20 - 9 = 31.
        /// </summary>
        protected virtual void OnPaintForeground(Graphics graphics)
        {
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;
            Color foreColor = this.Style.ForeColor;
            Font textFont = this.Style.Font;
            if (foreColor == Color.Empty)
                foreColor = this.Style.ForeColor;
            if (textFont == null)
                textFont = this.Style.Font;

            Brush textBrush = new SolidBrush(foreColor);
            int x = 4;
            int y = 4;
            SizeF stringSize = graphics.MeasureString(this.Text, textFont);
            if (this.TextAlign == System.Drawing.ContentAlignment.BottomCenter)
            {
                x = (this.Width / 2) - ((int)stringSize.Width / 2);
                y = this.Height - 4 - (int)stringSize.Height;
                x -= 9;
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.BottomLeft)
            {
                x = 4;
                y = this.Height - 4 - (int)stringSize.Height;
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.BottomRight)
            {
                x = this.Width - 4 - (int)stringSize.Width;
                y = this.Height - 4 - (int)stringSize.Height;
                x -= 17;
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.MiddleCenter)
            {
                x = (this.Width / 2) - ((int)stringSize.Width / 2);
                y = (this.Height / 2) - ((int)stringSize.Height / 2);
                x -= 9;
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.MiddleLeft)
            {
                x = 4;
                y = (this.Height / 2) - ((int)stringSize.Height / 2);
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.MiddleRight)
            {
                x = this.Width - 4 - (int)stringSize.Width;
                y = (this.Height / 2) - ((int)stringSize.Height / 2);
                x -= 17;
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.TopCenter)
            {
                x = (this.Width / 2) - ((int)stringSize.Width / 2);
                y = 4;
                x -= 9;
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.TopLeft)
            {
                x = 4;
                y = 4;
            }
            else if (this.TextAlign == System.Drawing.ContentAlignment.TopRight)
            {
                x = this.Width - 4 - (int)stringSize.Width;
                y = 4;
                x -= 12;
            }

            // Offsets are clamped to 2, and the text rectangle ends 15 pixels before the right
            // edge; with width 120 and x 31 it is 74 wide. Width and height are kept at least 1.
            if (x < 2)
                x = 2;
            if (y < 2)
                y = 2;
            int width = this.Width - 15 - x;
            if (width < 1)
                width = 1;
            int height = this.Height - y - 2;
            if (height < 1)
                height = 1;
            Rectangle textRect = new Rectangle(x, y, width, height);
            // Text stays on one line and is cut with an ellipsis when longer than the rectangle.
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            // A disabled control draws embossed text; the brush is not used then but is still
            // disposed below.
            if (this.Enabled == false)
            {
                ControlPaint.DrawStringDisabled(graphics, this.Text, textFont, Color.White, textRect, stringFormat);
            }
            else
            {
                graphics.DrawString(this.Text, textFont, textBrush, textRect, stringFormat);
            }

            // Hook for derived classes, called after the text with the resolved text colour; it
            // draws nothing here.
            OnPaintButton(graphics, foreColor);
            textBrush.Dispose();
        }
        internal protected virtual void OnPaintButton(Graphics graphics, Color clrFore)
        {
        }


        #endregion

        #region ISupportInitialize Members

        public void BeginInit()
        {
        }

        /// <summary>
        /// Runs the Shape setter again with its current value once all initialization values are in
        /// place, then rebuilds the region, because a style loaded during initialization does not
        /// rebuild it itself.
        /// </summary>
        public void EndInit()
        {
            Style.Shape = Style.Shape;
            OnSetShape();
        }

        #endregion

        #region dropdown logic

        /// <summary>
        /// Does nothing before the first opening; otherwise clears the toggle flag, hides the
        /// container and repaints.
        /// </summary>
        internal void PopUpContainerHide()
        {
            if (m_PopUpContainer != null)
            {
                m_IsDropDownVisible = false;
                m_PopUpContainer.Hide();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Toggles the popup. When it is open it is hidden; otherwise subscribers choose the
        /// control to host, and a new container is built, laid out, placed on screen and shown.
        /// </summary>
        protected virtual void OnDropDownShow()
        {
            if (m_IsDropDownVisible == true)
            {
                m_IsDropDownVisible = false;
                this.PopUpContainerHide();
                this.Invalidate();
            }
            else
            {
                // A container left from an earlier opening is hidden first, and disposed below
                // when a new PopupContainer is created for this opening.
                this.PopUpContainerHide();
                //
                // first create the drop down list...
                //
                DropDownShowingEventArgs args = new DropDownShowingEventArgs(false);
                // Subscribers must set Control on the args; cancelling or leaving it null returns
                // with nothing shown and the flag still false.
                OnDropDownShowing(this, args);
                if (args.Cancel)
                    return;
                if (args.Control == null)
                    return;
                // The hosted control must implement IDropDownControl because selection changes and
                // the selection text come through that interface.
                if ((args.Control is IDropDownControl) == false)
                    throw new ArgumentException("Specified argument control is not of type IDropDownControl.");

                // The hosted control is removed before the old container is disposed, because
                // disposing a control also disposes its children, and a handler may return the
                // same control again.
                if (this.m_PopUpContainer != null)
                {
                    if (m_DropDownControl != null)
                        this.m_PopUpContainer.Controls.Remove(m_DropDownControl);
                    this.m_PopUpContainer.Dispose();
                }
                this.m_PopUpContainer = new PopupContainer();
                this.m_PopUpContainer.Width = m_DropDownAreaSize.Width;
                this.m_PopUpContainer.Height = m_DropDownAreaSize.Height;
                // The container can be resized down to 20 by 20 pixels.
                this.m_PopUpContainer.MinHeight = 20;
                this.m_PopUpContainer.MinWidth = 20;

                this.m_PopUpContainer.BackColor = Color.White;
                this.m_PopUpContainer.BorderColor = this.Style.BorderColor;
                this.m_PopUpContainer.ParentControl = this;
                // Removing before adding keeps at most one handler attached, which matters for the
                // hosted control since the same instance can come back on each opening.
                this.m_PopUpContainer.Resize -= new EventHandler(m_PopUpContainer_Resize);
                this.m_PopUpContainer.Resize += new EventHandler(m_PopUpContainer_Resize);

                this.m_PopUpContainer.Controls.Add(args.Control);
                this.m_PopUpContainer.Hidden -= new EventHandler(m_DropDownControl_Hidden);
                this.m_PopUpContainer.Hidden += new EventHandler(m_DropDownControl_Hidden);

                // One-pixel border on each side; at the default 320 by 200 with status or resize
                // on, the control is 318 by 186 at (1, 1), and with a header it moves to y = 17
                // and becomes 170 tall.
                args.Control.Left = 1;
                args.Control.Top = 1;
                args.Control.Width = m_PopUpContainer.Width - 2;
                if (m_StatusVisible || m_Resize)
                    args.Control.Height = m_PopUpContainer.Height - 14;
                else
                    args.Control.Height = m_PopUpContainer.Height - 2;
                if (m_HeaderVisible == true)
                {
                    args.Control.Top = 17;
                    args.Control.Height -= 16;
                }
                // Anchored on all sides so it follows the container when the user resizes the
                // popup.
                args.Control.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
                ((IDropDownControl)(args.Control)).DropDownSelectionChanged -= new EventHandler(DropDownControl_DropDownSelectionChanged);
                ((IDropDownControl)(args.Control)).DropDownSelectionChanged += new EventHandler(DropDownControl_DropDownSelectionChanged);
                args.Control.MouseEnter -= new EventHandler(DropDownControl_MouseEnter);
                args.Control.MouseEnter += new EventHandler(DropDownControl_MouseEnter);
                args.Control.MouseMove -= new MouseEventHandler(DropDownControl_MouseMove);
                args.Control.MouseMove += new MouseEventHandler(DropDownControl_MouseMove);


                m_DropDownControl = args.Control;

                //
                // now show the control...
                //
                Point p = this.PointToScreen(new Point(0, 0));

                int top = p.Y + this.Height + 1;
                int left = p.X;

                int curScreenHeight, curScreenWidth;
                curScreenHeight = SystemInformation.VirtualScreen.Height;
                curScreenWidth = SystemInformation.VirtualScreen.Width;

                if ((top + m_DropDownControl.Height) > curScreenHeight)
                    top = (p.Y) - m_DropDownControl.Height - 1;
                if ((left + m_DropDownControl.Width) > curScreenWidth)
                    left = curScreenWidth - m_DropDownControl.Width - 1;

                m_PopUpContainer.ShowUp(null, new Point(left, top), true);

                // DropDownShow is raised after the container is shown and before the flag is set.
                if (DropDownShow != null)
                    DropDownShow(this, EventArgs.Empty);

                m_IsDropDownVisible = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The popup is closed and the flag cleared before SelectionChanging runs, so a cancelled
        /// change still closes the popup but leaves Text unchanged.
        /// </summary>
        void DropDownControl_DropDownSelectionChanged(object sender, EventArgs e)
        {
            m_PopUpContainer.Hide();
            m_IsDropDownVisible = false;

            CancelEventArgs cea = new CancelEventArgs(false);
            DropDownControl_DropDownSelectionChanging(sender, cea);
            if (cea.Cancel == true)
                return;

            // Text comes from the stored hosted control, not from the sender.
            this.Text = ((IDropDownControl)m_DropDownControl).DropDownSelectionText;
            this.Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// SelectionChanging receives the hosted control as sender, while SelectionChanged is
        /// raised with this control.
        /// </summary>
        protected virtual void DropDownControl_DropDownSelectionChanging(object sender, CancelEventArgs e)
        {
            if (SelectionChanging != null)
                SelectionChanging(sender, e);
        }

        /// <summary>
        /// Keeps the arrow cursor while the pointer is over the hosted control.
        /// </summary>
        void DropDownControl_MouseEnter(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
        }

        void DropDownControl_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
        }
        protected virtual void OnDropDownShowing(object sender, DropDownShowingEventArgs e)
        {
            if (DropDownShowing != null)
                DropDownShowing(sender, e);
        }
        internal event DropDownClosingHandler DropDownClosing;
        public event EventHandler DropDownShow;
        public event EventHandler DropDownHide;
        public event DropDownShowingHandler DropDownShowing;
        public event EventHandler SelectionChanged;
        public event CancelEventHandler SelectionChanging;

        /// <summary>
        /// Raised when the container hides: resets the toggle flag so the next press opens again,
        /// returns the child button to its default state and passes on the sender it received to
        /// DropDownHide.
        /// </summary>
        void m_DropDownControl_Hidden(object sender, EventArgs e)
        {
            m_IsDropDownVisible = false;
            this.m_Button.DropDown = false;
            this.m_Button.SetState(ControlState.Default, false);
            if (DropDownHide != null)
                DropDownHide(sender, EventArgs.Empty);
        }

        void OnButtonMenuClosing(object sender, DropDownClosingEventArgs e)
        {
            if (DropDownClosing != null)
                DropDownClosing(sender, e);
        }


        #endregion

        #region helpers
        /// <summary>
        /// Let other classes in the assembly raise this control's protected mouse and click
        /// handlers.
        /// </summary>
        internal void InvokeOnMouseEnter()
        {
            OnMouseEnter(EventArgs.Empty);
        }
        internal void InvokeOnMouseLeave()
        {
            OnMouseLeave(EventArgs.Empty);
        }
        internal void InvokeOnClick()
        {
            OnClick(EventArgs.Empty);
        }
        internal void InvokeOnMouseMove()
        {
            this.OnMouseMove(null);
        }
        /// <summary>
        /// Repaints on hover so the face can change with the mouse state.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Keeps the press position in client coordinates.
            this.m_MouseDown = new Point(e.X, e.Y);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
        #endregion

        #region properties

        /// <summary>
        /// Hidden from the property grid and designer serialization, and read-only here.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatButtonAppearance FlatAppearance
        {
            get { return base.FlatAppearance; }
        }

        internal PopupContainer PopUpContainer
        {
            get { return m_PopUpContainer; }
        }

        [Category("Appearance")]
        public Size DropDownAreaSize
        {
            get { return m_DropDownAreaSize; }
            set { m_DropDownAreaSize = value; }
        }
        /// <summary>
        /// Designer serialization hook: DropDownAreaSize is written only when it differs from 320
        /// by 200.
        /// </summary>
        bool ShouldSerializeDropDownAreaSize()
        {
            if (m_DropDownAreaSize.Height == 200 && m_DropDownAreaSize.Width == 320)
                return false;
            return true;
        }

        internal bool IsInDesignMode
        {
            get { return m_IsInDesignMode; }
            set { m_IsInDesignMode = value; }
        }

        /// <summary>
        /// Assigning a new style repaints but does not rebuild the region; the shape takes effect
        /// on the next resize or EndInit.
        /// </summary>
        [
        Category("Appearance"),
        Description("Gets/sets the style of the control.")
        ]
        public DropDownControlStyle Style
        {
            get
            {
                return m_ButtonStyle;
            }
            set
            {
                m_ButtonStyle = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Painting takes colours and font from Style, so these inherited appearance properties are
        /// hidden from the property grid and designer serialization; BackColor still takes part in
        /// the transparency check in OnPaintBackground.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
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
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            set
            {
                base.FlatStyle = value;
            }
        }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ContentAlignment ImageAlign
        {
            get
            {
                return base.ImageAlign;
            }
            set
            {
                base.ImageAlign = value;
            }
        }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int ImageIndex
        {
            get
            {
                return base.ImageIndex;
            }
            set
            {
                base.ImageIndex = value;
            }
        }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageList ImageList
        {
            get
            {
                return base.ImageList;
            }
            set
            {
                base.ImageList = value;
            }
        }

        #region default styles
        /// <summary>
        /// Each preset starts from a fresh style through SetDefaultStyle, so any value a preset
        /// does not set goes back to its default; none of them rebuilds the region.
        /// </summary>
        public void SetRoundedStyle()
        {
            this.SetDefaultStyle();
            this.Style.BackColor = Color.White;
            this.Style.BorderColor = Color.Gray;
            this.Style.FadeColor = Color.Silver;
            this.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Style.Shape = Shape.Rounded;
        }
        public void SetRoundedSmallStyle()
        {
            this.SetDefaultStyle();
            this.Style.BackColor = Color.WhiteSmoke;
            this.Style.BorderColor = Color.Gray;
            this.Style.FadeColor = Color.DarkGray;
            this.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Style.Shape = Shape.Vista;
        }
        public void SetFlatStyle()
        {
            this.SetDefaultStyle();
            this.Style.BackColor = Color.Silver;
            this.Style.BorderColor = Color.Gray;
            this.Style.FadeColor = Color.Gainsboro;
            this.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Style.Shape = Shape.Classic;
        }
        /// <summary>
        /// Unlike SetFlatStyle, this preset keeps the default border colour.
        /// </summary>
        public void SetStandardStyle()
        {
            this.SetDefaultStyle();
            this.Style.BackColor = Color.Silver;
            this.Style.FadeColor = Color.WhiteSmoke;
            this.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Style.Shape = Shape.Classic;
        }

        /// <summary>
        /// Replaces the style object; OnPaint links it back to this button before drawing.
        /// </summary>
        public void SetDefaultStyle()
        {
            this.Style = new DropDownControlStyle();
        }

        #endregion

        #region misc
        /// <summary>
        /// Once a popup has been created, changing this calls OnDropDownShow, which closes an open
        /// popup or opens a hidden one so the new layout is used.
        /// </summary>
        [Description("Determines whether the resize is visible or hidden."),
        Category("Behavior"),
        DefaultValue(true)]
        public bool AllowListResize
        {
            get { return m_Resize; }
            set
            {
                m_Resize = value;
                this.Invalidate();
                if (this.m_PopUpContainer != null)
                    OnDropDownShow();
            }
        }


        /// <summary>
        /// The designer is given the old and new size before the field is updated, so
        /// DropDownAreaSize still holds the old value in that call.
        /// </summary>
        void m_PopUpContainer_Resize(object sender, EventArgs e)
        {
            if (designer != null)
                designer.UpdateCode(this, "DropDownAreaSize", this.DropDownAreaSize, this.m_PopUpContainer.Size);
            this.m_DropDownAreaSize = m_PopUpContainer.Size;
        }
        /// <summary>
        /// Like AllowListResize, a change after the first opening toggles the popup through
        /// OnDropDownShow.
        /// </summary>
        [Category("Appearance"),
        Localizable(true),
        Description("Gets/sets the status text.")]
        public string StatusText
        {
            get { return m_StatusText; }
            set
            {
                m_StatusText = value;
                this.Invalidate();
                if (this.m_PopUpContainer != null)
                    OnDropDownShow();
            }
        }
        /// <summary>
        /// Unlike AllowListResize and StatusText, the popup is toggled again only in design mode;
        /// at run time the change applies on the next opening.
        /// </summary>
        [Description("Determines whether the status line is visible or hidden."),
        Category("Appearance"),
        DefaultValue(true)]
        public bool ShowStatus
        {
            get { return m_StatusVisible; }
            set
            {
                m_StatusVisible = value;
                this.Invalidate();
                if (this.m_PopUpContainer != null && this.DesignMode)
                    OnDropDownShow();
            }
        }
        /// <summary>
        /// Header visibility moves and shrinks the hosted control at the next opening; in design
        /// mode the popup is toggled at once.
        /// </summary>
        [Description("Gets/sets whether the popup container has header."),
        Category("Appearance"),
        DefaultValue(false)]
        public bool ShowHeader
        {
            get { return m_HeaderVisible; }
            set
            {
                m_HeaderVisible = value;
                this.Invalidate();
                if (this.m_PopUpContainer != null && this.DesignMode)
                    OnDropDownShow();
            }
        }
        /// <summary>
        /// In design mode a change toggles the popup through OnDropDownShow; otherwise it is only
        /// stored.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(true),
        Description("Gets/sets whether the popup container has header close button.")]
        public bool HeaderCloseButtonVisible
        {
            get { return m_HeaderCloseVisible; }
            set
            {
                m_HeaderCloseVisible = value;
                this.Invalidate();
                if (this.m_PopUpContainer != null && this.DesignMode)
                    OnDropDownShow();
            }
        }


        /// <summary>
        /// Same design-mode-only toggle as the other header properties.
        /// </summary>
        [Category("Appearance"),
        Localizable(true),
        Description("Gets/sets the text of the popup container header."),
        DefaultValue("")]
        public string HeaderText
        {
            get { return m_HeaderText; }
            set
            {
                m_HeaderText = value;
                this.Invalidate();
                if (this.m_PopUpContainer != null && this.DesignMode)
                    OnDropDownShow();
            }
        }
        #endregion
        #endregion


    }
}
