/*
 * Shows a borderless toast window in the lower-right corner of the virtual screen that fades in,
 * stays for a while, then fades out, all driven by one WinForms timer. Notify lays out the header,
 * close, menu, title and text rectangles and rounds the corners of the window region. It installs
 * a global low-level mouse hook and, when sticky, a keyboard hook, then starts the timer in the
 * Opening state. OnViewTimer steps a state machine over m_Alpha, while the hook callbacks hit-test
 * the cursor against screen-space copies of the layout rectangles to set hot and pressed flags,
 * drag the window and raise the click events. Text must be set before Notify; where the hook or
 * layered-window calls are missing, the form falls back to its Opacity property and closes without
 * waiting.
 */
namespace ObriRex.EntrySet.Extenders.NotifyWindow
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    [Serializable, ToolboxItem(false), DesignTimeVisible(false)]
    internal sealed class NotifyTipWindow : Form
    {
        /// <summary>
        /// Colours OnPaint uses for the title and the text while they are not pressed; a pressed
        /// item uses m_PressedColor instead.
        /// </summary>
        private Color m_TitleColor = SystemColors.ControlText;
        private Color m_TextColor = SystemColors.ControlText;
        public NotifyTipWindow()
        {
            this.InitializeComponent();
            // Every image is read from a manifest resource through GetResourceStream, so the
            // resource names here must match resources embedded under this namespace.
            this.m_Image = Image.FromStream(GetResourceStream("AlertBox.png"));
            this.m_ImageBtnClose1 = Image.FromStream(GetResourceStream("BtnClose1.png"));
            this.m_ImageBtnClose2 = Image.FromStream(GetResourceStream("BtnClose3.png"));
            this.m_ImageBtnClose3 = Image.FromStream(GetResourceStream("BtnClose2.png"));
            this.m_ImageMenu1 = Image.FromStream(GetResourceStream("BtnMenu1.png"));
            this.m_ImageMenu2 = Image.FromStream(GetResourceStream("BtnMenu3.png"));
            this.m_ImageMenu3 = Image.FromStream(GetResourceStream("BtnMenu2.png"));

            // The form paints every pixel itself through OnPaintBackground and OnPaint,
            // double-buffered, so hover and fade repaints do not flicker.
            SetStyle(ControlStyles.UserMouse, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            // With a manual start position, the Top and Left computed in Notify are used as given
            // rather than overridden by the form.
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.Manual;
            this.m_ClockState = ClockStates.None;
            this.BackColor = Color.SteelBlue;
            this.m_PressedColor = Color.Gray;
            // Sticky makes Notify also install the keyboard hook so the toast can wait for a key
            // press; m_MaxMinutes caps that wait at 5 minutes; 330 x 75 is the size Notify gives
            // the window.
            this.m_Sticky = true;
            this.m_WaitOnMouseOver = false;
            this.m_MaxMinutes = 5;
            this.m_ActualWidth = 330;
            this.m_ActualHeight = 75;
        }

        /// <summary>
        /// A null title means Notify lays out no title rectangle and OnPaint draws no title.
        /// </summary>
        public NotifyTipWindow(string title, string text) : this()
        {
            this.m_Title = title;
            this.Text = text;
        }

        public NotifyTipWindow(string text) : this()
        {
            this.Text = text;
        }
        /// <summary>
        /// The 292 x 273 client size is only a starting value; Notify sets the size to
        /// m_ActualWidth by m_ActualHeight before showing.
        /// </summary>
        private void InitializeComponent()
        {
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x124, 0x111);
            base.Name = "NotifyTipWindow";
            base.TransparencyKey = Color.FromArgb(64, 0, 0x40);
        }

        /// <summary>
        /// Throws when Text is null or empty. It can be called again on the same form, because it
        /// first removes any hooks and timer left by a previous call.
        /// </summary>
        public void Notify()
        {
            if ((this.Text == null) || (this.Text.Length < 1))
            {
                throw new Exception("You must set NotifyWindow.Text before calling Notify()");
            }
            if (this.m_MouseHook != 0)
            {
                UnhookWindowsHookEx(this.m_MouseHook);
                this.m_MouseHook = 0;
            }
            if (this.m_KeyboardHook != 0)
            {
                UnhookWindowsHookEx(this.m_KeyboardHook);
                this.m_KeyboardHook = 0;
            }
            if (this.m_ViewClock != null)
            {
                this.m_ViewClock.Stop();
                this.m_ViewClock.Dispose();
            }
            // The hook delegates live in fields, not locals, so they stay reachable while native
            // code holds a pointer to them; a collected delegate would leave the hook calling
            // freed code.
            this.m_MouseHookProc = new HOOKPROC(this.OnMouseEvent);
            try
            {
                // Low-level hooks with thread id 0 see input for the whole desktop, which is how
                // clicks on this never-activated window are noticed. The keyboard hook is used
                // only to clear m_Waiting.
                this.m_MouseHook = SetWindowsHookEx(14, this.m_MouseHookProc, Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0]), 0);
                if (this.m_Sticky)
                {
                    this.m_KeyboardHookProc = new HOOKPROC(this.OnKeyboardEvent);
                    this.m_KeyboardHook = SetWindowsHookEx(13, this.m_KeyboardHookProc, Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0]), 0);
                }
            }
            catch (EntryPointNotFoundException)
            {
                // Mono has no global hooks: without them the window does not wait and closes on
                // its own.
            }
            // Example: with a virtual screen whose right edge is 1920 and bottom 1080, Top = 1080
            // - 75 - 4 = 1001 and Left = 1920 - 330 - 11 = 1579. m_ActWndPosition keeps that point
            // as the base for header drags and for the fallback bounds.
            base.Width = this.m_ActualWidth;
            base.Height = this.m_ActualHeight;
            Rectangle virtualScreen = SystemInformation.VirtualScreen;
            int bottom = virtualScreen.Bottom;
            int right = virtualScreen.Right;
            base.Top = (bottom - this.m_ActualHeight) - 4;
            base.Left = (right - base.Width) - 11;
            this.m_ActWndPosition = new Point(Left, Top);
            // Fonts and the string format are created only on the first Notify; later calls reuse
            // them.
            if (this.m_HoverFont == null)
            {
                this.m_HoverFont = new Font(this.Font, FontStyle.Underline);
            }
            if (this.m_TitleFont == null)
            {
                this.m_TitleFont = new Font(this.Font, FontStyle.Bold);
            }
            if (this.m_TitleHoverFont == null)
            {
                this.m_TitleHoverFont = new Font(this.m_TitleFont, FontStyle.Bold | FontStyle.Underline);
            }
            if (this.m_StringFormat == null)
            {
                this.m_StringFormat = new StringFormat();
                this.m_StringFormat.Alignment = StringAlignment.Near;
                this.m_StringFormat.LineAlignment = StringAlignment.Near;
                this.m_StringFormat.Trimming = StringTrimming.EllipsisWord;
            }
            // Client layout for 330 x 75: a 12 px header strip across the top serves as the drag
            // handle, the close button is the 13 px square at (309,14), and the menu rectangle
            // sits 16 px to its left at (293,14).
            this.m_RectHeader = new Rectangle(0, 0, base.Width, 12);
            this.m_RectDisplay = new Rectangle(0, 0, base.Width, this.m_ActualHeight);
            this.m_RectClose = new Rectangle(base.Width - 21, 14, 13, 13);
            this.m_RectMenu = this.m_RectClose;
            this.m_RectMenu.Offset(-16, 0);
            // With a title, the title is measured against 330 - 13 - 22 = 295 px at (11,15). The
            // text starts 2 px below it but never above y 32, 5 px under the close button.
            // Example: a 13 px title gives ceil(13 + 15 + 2) = 30, so textTop = max(30, 32) = 32
            // and the text rectangle is 75 - 48 = 27 px tall.
            int textTop = 0;
            if (this.m_Title != null)
            {
                using (Graphics graphics = base.CreateGraphics())
                {
                    SizeF titleSize = graphics.MeasureString(this.m_Title, this.m_TitleFont, (this.m_ActualWidth - this.m_RectClose.Width) - 22, this.m_StringFormat);
                    this.m_RectTitle = new Rectangle(11, 15, (int)Math.Ceiling((double)titleSize.Width), (int)Math.Ceiling((double)titleSize.Height));
                    textTop = (int)Math.Max(Math.Ceiling((double)(titleSize.Height + this.m_RectTitle.Top + 2f)), (double)(this.m_RectClose.Bottom + 5));
                }
            }
            else
            {
                // Without a title the text starts at 28 (close bottom 27 plus 1), giving a 308 x
                // 33 rectangle. The title rectangle is parked at (-1,-1), and every title hit test
                // also checks m_Title.
                textTop = this.m_RectClose.Bottom + 1;
                this.m_RectTitle = new Rectangle(-1, -1, 1, 1);
            }
            this.m_RectText = new Rectangle(11, textTop, this.m_ActualWidth - 22, this.m_ActualHeight - ((int)(textTop * 1.5)));
            // The Glob copies are the same rectangles offset into screen coordinates, because the
            // hooks compare them with Cursor.Position, which is in screen space; OnPaint refreshes
            // them after the window moves.
            this.m_RectGlobText = this.m_RectText;
            this.m_RectGlobText.Offset(base.Left, base.Top);
            this.m_RectGlobTitle = this.m_RectTitle;
            this.m_RectGlobTitle.Offset(base.Left, base.Top);
            this.m_RectGlobHeader = this.m_RectHeader;
            this.m_RectGlobHeader.Offset(base.Left, base.Top);
            this.m_RectGlobDisplay = this.m_RectDisplay;
            this.m_RectGlobDisplay.Offset(base.Left, base.Top);
            this.m_RectGlobClose = this.m_RectClose;
            this.m_RectGlobClose.Offset(base.Left, base.Top);
            this.m_RectGlobMenu = this.m_RectMenu;
            this.m_RectGlobMenu.Offset(base.Left, base.Top);
            // Starting from the full rectangle, removes 4, 2, 1 and 1 pixels from each end of the
            // top four rows and the bottom four rows, which rounds all four corners of the window
            // shape.
            Rectangle rect = new Rectangle(0, 0, this.m_ActualWidth, this.m_ActualHeight);
            Region region = new Region(rect);
            region.Exclude(new Rectangle(0, 0, 4, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 4, 0, 4, 1));
            region.Exclude(new Rectangle(0, 1, 2, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 2, 1, 2, 1));
            region.Exclude(new Rectangle(0, 2, 1, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 1, 2, 1, 1));
            region.Exclude(new Rectangle(0, 3, 1, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 1, 3, 1, 1));
            region.Exclude(new Rectangle(0, this.m_ActualHeight - 1, 4, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 4, this.m_ActualHeight - 1, 4, 1));
            region.Exclude(new Rectangle(0, this.m_ActualHeight - 2, 2, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 2, this.m_ActualHeight - 2, 2, 1));
            region.Exclude(new Rectangle(0, this.m_ActualHeight - 3, 1, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 1, this.m_ActualHeight - 3, 1, 1));
            region.Exclude(new Rectangle(0, this.m_ActualHeight - 4, 1, 1));
            region.Exclude(new Rectangle(this.m_ActualWidth - 1, this.m_ActualHeight - 4, 1, 1));
            // Any region left by an earlier Notify is disposed before the new one replaces it.
            if (base.Region != null)
            {
                this.Region.Dispose();
            }
            base.Region = region;
            try
            {
                // Shows the window with SW_SHOWNOACTIVATE, places it HWND_TOPMOST at the computed
                // corner with SWP_NOACTIVATE so it never takes focus, and starts it at alpha 0 so
                // the Opening state can fade it in.
                SetWindowLong(base.Handle, -20, GetWindowLong(base.Handle, -20) | 0x80000);
                ShowWindow(base.Handle, 4);
                SetWindowPos(base.Handle, -1, (right - this.m_ActualWidth) - 11, (bottom - this.m_ActualHeight) - 4, this.m_ActualWidth, this.m_ActualHeight, 0x10);
                SetLayeredWindowAttributes(base.Handle, 0xffffff, 0, 3);
            }
            catch (EntryPointNotFoundException)
            {
                // Mono lacks the layered window calls: the form's opacity carries the fades.
                base.Opacity = 0;
                base.TopMost = true;
                base.Show();
                // Showing scales the form to Mono's font; the toast keeps its own size and place.
                base.Bounds = new Rectangle(this.m_ActWndPosition, new Size(this.m_ActualWidth, this.m_ActualHeight));
            }
            // The old timer was disposed above. Interval 1 gives the fastest tick for the fade-in,
            // and OnViewTimer slows it to 4000 ms once the toast is fully shown.
            this.m_ViewClock = new Timer();
            this.m_ViewClock.Tick += new EventHandler(this.OnViewTimer);
            this.m_ViewClock.Interval = 1;
            this.m_ViewClock.Start();
            this.m_ClockState = ClockStates.Opening;
        }

        /// <summary>
        /// The screen rectangles are rebuilt on every paint so hit tests follow the window after a
        /// drag. Hot items are drawn underlined, and the title also stays bold; pressed items use
        /// m_PressedColor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.m_RectGlobText = this.m_RectText;
            this.m_RectGlobText.Offset(base.Left, base.Top);
            this.m_RectGlobHeader = this.m_RectHeader;
            this.m_RectGlobHeader.Offset(base.Left, base.Top);
            this.m_RectGlobDisplay = this.m_RectDisplay;
            this.m_RectGlobDisplay.Offset(base.Left, base.Top);
            this.m_RectGlobClose = this.m_RectClose;
            this.m_RectGlobClose.Offset(base.Left, base.Top);
            this.m_RectGlobMenu = this.m_RectMenu;
            this.m_RectGlobMenu.Offset(base.Left, base.Top);
            this.m_RectGlobTitle = this.m_RectTitle;
            this.m_RectGlobTitle.Offset(base.Left, base.Top);
            base.OnPaint(e);
            this.DrawButtons(e.Graphics);
            Font f;
            Color textColor;
            if (this.m_Title != null)
            {
                if (this.m_TitleHot)
                {
                    f = this.m_TitleHoverFont;
                }
                else
                {
                    f = this.m_TitleFont;
                }
                if (this.m_TitlePressed)
                {
                    textColor = this.m_PressedColor;
                }
                else
                {
                    textColor = this.m_TitleColor;
                }
                using (SolidBrush brush = new SolidBrush(textColor))
                {
                    e.Graphics.DrawString(this.m_Title, f, brush, this.m_RectTitle, this.m_StringFormat);
                }
            }
            if (this.m_TextHot)
            {
                f = this.m_HoverFont;
            }
            else
            {
                f = this.Font;
            }
            if (this.m_TextPressed)
            {
                textColor = this.m_PressedColor;
            }
            else
            {
                textColor = this.m_TextColor;
            }
            using (SolidBrush textBrush = new SolidBrush(textColor))
            {
                e.Graphics.DrawString(this.Text, f, textBrush, this.m_RectText, this.m_StringFormat);
            }
        }

        /// <summary>
        /// Fills the client area with red, then stretches the background image over the same area;
        /// the fill shows only where the image lets it through.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.Red, 0, 0, this.Width, this.Height);
            e.Graphics.DrawImage(this.m_Image, 0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// The close button uses the base image by default; the hot image replaces it, and the
        /// pressed image wins over hot because it is checked last.
        /// </summary>
        private void DrawButtons(Graphics fx)
        {
            Image image = this.m_ImageBtnClose1;
            if (this.m_CloseHot)
            {
                image = this.m_ImageBtnClose3;
            }
            if (this.m_ClosePressed)
            {
                image = this.m_ImageBtnClose2;
            }
            fx.DrawImage(image, this.m_RectClose);
        }

        /// <summary>
        /// Handler for Application.ApplicationExit that closes the toast; OnClosing detaches it
        /// again.
        /// </summary>
        private void OnAppExit(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opening raises alpha by 8 per tick: 0, 8, ..., 216, 224. The tick after it reaches 224
        /// sees 224 &gt;= 221 and switches to Showing, so the fade-in takes about 29 ticks and the
        /// byte never wraps.
        /// </summary>
        private void OnViewTimer(object sender, EventArgs e)
        {
            switch (this.m_ClockState)
            {
                case ClockStates.Opening:
                    if (this.m_Alpha >= 0xdd)
                    {
                        this.m_ClockState = ClockStates.Showing;
                        // m_Time marks the start of the shown phase and is the base for the
                        // m_MaxMinutes limit. Waiting is set only when both hooks were installed
                        // and the toast is sticky, so without hooks it never waits.
                        this.m_Time = DateTime.Now;
                        if (((this.m_KeyboardHook != 0) && (this.m_MouseHook != 0)) && this.m_Sticky)
                        {
                            this.m_Waiting = true;
                        }
                        // While showing, the timer ticks every 4000 ms, so a key press or a
                        // timeout is acted on at the next 4-second tick.
                        this.m_ViewClock.Interval = 0xfa0;
                        base.Invalidate();
                    }
                    else
                    {
                        this.m_Alpha = (byte)(this.m_Alpha + 8);
                        try
                        {
                            SetLayeredWindowAttributes(base.Handle, 0xffffff, this.m_Alpha, 3);
                        }
                        catch (EntryPointNotFoundException)
                        {
                            base.Opacity = this.m_Alpha / 255.0;
                        }
                        base.Invalidate();
                    }
                    break;

                case ClockStates.Showing:
                    // Leaves Showing when the toast is not waiting (not sticky, no hooks, or a key
                    // was pressed), or when m_MaxMinutes is positive and more than that many
                    // minutes have passed since m_Time; zero or less means no time limit.
                    if (!this.m_Waiting || ((this.m_MaxMinutes > 0) && (DateTime.Now.CompareTo(this.m_Time.AddMinutes((double)this.m_MaxMinutes)) > 0)))
                    {
                        this.m_ViewClock.Interval = 1;
                        this.m_ClockState = ClockStates.CloseReady;
                    }
                    base.Invalidate();
                    break;

                case ClockStates.Closing:
                    // Fades one step per tick: from 224 that is 224 ticks, and from 255 after a
                    // hover it is 255. Subtracting from 0 wraps the byte to 255, which is treated
                    // as 0, so the window closes instead of jumping back to opaque.
                    this.m_Alpha = (byte)(this.m_Alpha - 1);
                    if ((this.m_Alpha < 0) || (this.m_Alpha == 0xff))
                    {
                        this.m_Alpha = 0;
                    }
                    try
                    {
                        SetLayeredWindowAttributes(base.Handle, 0xffffff, this.m_Alpha, 3);
                    }
                    catch (EntryPointNotFoundException)
                    {
                        base.Opacity = this.m_Alpha / 255.0;
                    }
                    base.Invalidate();
                    // Once the window is fully transparent, the timer is stopped and disposed
                    // before Close, so no further tick reaches the closing form.
                    if ((this.m_Alpha <= 0) || (this.m_Alpha == 0xff))
                    {
                        this.m_ClockState = ClockStates.None;
                        this.m_ViewClock.Stop();
                        this.m_ViewClock.Dispose();
                        this.Close();
                    }
                    base.Invalidate();
                    break;

                case ClockStates.CloseReady:
                    // With m_WaitOnMouseOver false, the toast holds in this state while the cursor
                    // is over it and starts fading once the cursor leaves; when it is true, fading
                    // starts at once.
                    if (this.m_WaitOnMouseOver || !this.m_RectGlobDisplay.Contains(Cursor.Position))
                    {
                        this.m_ViewClock.Interval = 1;
                        this.m_ClockState = ClockStates.Closing;
                    }
                    base.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Raised from OnMouseUp when both press and release land on the same item; a TextClicked
        /// handler replaces the default message box.
        /// </summary>
        public event EventHandler TextClicked;
        public event EventHandler TitleClicked;
        public event EventHandler MenuClicked;

        /// <summary>
        /// Called for every mouse event on the desktop while the hook is installed. nCode HC_ACTION
        /// marks an event to handle, and wParam is the message id; only move, left-down and left-up
        /// are used. The event is always passed to CallNextHookEx so other hooks and windows still
        /// get it.
        /// </summary>
        private int OnMouseEvent(int nCode, int wParam, IntPtr lParam)
        {
            if (nCode == 0)
            {
                int num = wParam;
                switch (num)
                {
                    case 0x200:
                        this.OnMouseMove();
                        base.Invalidate();
                        break;

                    case 0x201:
                        this.OnMouseDown();
                        base.Invalidate();
                        break;

                    case 0x202:
                        this.OnMouseUp();
                        base.Invalidate();
                        break;
                }
            }
            return CallNextHookEx(this.m_MouseHook, nCode, wParam, lParam);
        }

        /// <summary>
        /// A click completes only when the button is released inside the rectangle where it was
        /// pressed; releasing elsewhere just clears the pressed flag. Releasing on close closes the
        /// form, and releasing on the text hides the toast before raising TextClicked or showing
        /// the message box.
        /// </summary>
        private void OnMouseUp()
        {
            this.m_HeaderDrag = false;
            if (this.m_ClosePressed)
            {
                this.Cursor = Cursors.Default;
                this.m_ClosePressed = false;
                this.m_CloseHot = false;
                base.Invalidate();
                if (this.m_RectGlobClose.Contains(Cursor.Position))
                {
                    this.Close();
                }
            }
            // Menu, text and title form one exclusive chain, while the close release above is
            // checked on its own.
            if (this.m_MenuPressed)
            {
                this.Cursor = Cursors.Default;
                this.m_MenuPressed = false;
                this.m_MenuHot = false;
                base.Invalidate();
                if ((this.m_RectGlobMenu.Contains(Cursor.Position) && (this.MenuClicked != null)))
                {
                    this.MenuClicked(this, EventArgs.Empty);
                }
            }
            else if (this.m_TextPressed)
            {
                this.Cursor = Cursors.Default;
                this.m_TextPressed = false;
                this.m_TextHot = false;
                base.Invalidate();
                if (this.m_RectGlobText.Contains(Cursor.Position))
                {
                    this.Hide();
                    if (this.TextClicked != null)
                    {
                        this.TextClicked(this, EventArgs.Empty);
                    }
                    else
                    {
                        MessageBox.Show(this.Text, "Notification", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (this.m_TitlePressed)
            {
                this.Cursor = Cursors.Default;
                this.m_TitlePressed = false;
                this.m_TitleHot = false;
                base.Invalidate();
                if ((this.m_RectGlobTitle.Contains(Cursor.Position) && (this.TitleClicked != null)))
                {
                    this.TitleClicked(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The test order decides which item wins a press: close, header, menu, text, then title.
        /// In the default layout the header strip (y 0 to 11) lies above both the close button and
        /// the title, so they never compete.
        /// </summary>
        private void OnMouseDown()
        {
            if (this.m_RectGlobClose.Contains(Cursor.Position))
            {
                this.m_ClosePressed = true;
                this.m_CloseHot = false;
                base.Invalidate();
            }
            else if (this.m_RectGlobHeader.Contains(Cursor.Position))
            {
                this.m_HeaderDrag = true;
                this.m_LastMousePos = Cursor.Position;
                base.Invalidate();
            }
            else if (this.m_RectGlobMenu.Contains(Cursor.Position))
            {
                this.m_MenuPressed = true;
                this.m_MenuHot = false;
                base.Invalidate();
            }
            else if (this.m_RectGlobText.Contains(Cursor.Position))
            {
                this.m_TextPressed = true;
                base.Invalidate();
            }
            else if ((this.m_Title != null) && this.m_RectGlobTitle.Contains(Cursor.Position))
            {
                this.m_TitlePressed = true;
                base.Invalidate();
            }
        }

        private void OnMouseMove()
        {
            if (!(this.m_HeaderDrag || (this.m_MenuHot || (this.m_CloseHot || (this.m_TitleHot || this.m_TextHot)))))
            {
                this.Cursor = Cursors.Default;
            }
            // Dragging moves the window by the cursor's change since the last move. Example: the
            // cursor going from (100,100) to (103,98) moves the window 3 px right and 2 px up,
            // kept topmost and not activated.
            if (this.m_HeaderDrag)
            {
                Point position = Cursor.Position;
                int x = position.X - this.m_LastMousePos.X;
                int y = Cursor.Position.Y - this.m_LastMousePos.Y;
                this.m_ActWndPosition.Offset(x, y);
                SetWindowPos(base.Handle, -1, this.m_ActWndPosition.X, this.m_ActWndPosition.Y, this.m_ActualWidth, this.m_ActualHeight, 0x10);
                this.m_LastMousePos = Cursor.Position;
            }
            // Any move over the toast makes it fully opaque and puts it back into Showing, which
            // interrupts a fade-out. The timer keeps its current interval, and once the cursor
            // leaves, the toast passes through CloseReady again before fading.
            if (this.m_RectGlobDisplay.Contains(Cursor.Position))
            {
                this.m_Alpha = 0xff;
                this.m_ClockState = ClockStates.Showing;
                SetLayeredWindowAttributes(base.Handle, 0xffffff, this.m_Alpha, 3);
                base.Invalidate();
            }
            // At most one item is hot at a time, and an item is not lit while a different one is
            // pressed. The last branch clears every hot flag once the cursor is over no item and
            // nothing is pressed.
            if ((this.m_Title != null) && (this.m_RectGlobTitle.Contains(Cursor.Position) && !(this.m_TextPressed || this.m_ClosePressed)))
            {
                this.Cursor = Cursors.Hand;
                this.m_TitleHot = true;
                this.m_MenuHot = this.m_TextHot = this.m_CloseHot = false;
                base.Invalidate();
            }
            else if (this.m_RectGlobHeader.Contains(Cursor.Position) && !(this.m_TitlePressed || this.m_ClosePressed))
            {
                this.Cursor = Cursors.SizeAll;
                this.m_TextHot = this.m_MenuHot = this.m_TitleHot = this.m_CloseHot = false;
                base.Invalidate();
            }
            else if (this.m_RectGlobText.Contains(Cursor.Position) && !(this.m_TitlePressed || this.m_ClosePressed))
            {
                this.Cursor = Cursors.Hand;
                this.m_TextHot = true;
                this.m_MenuHot = this.m_TitleHot = this.m_CloseHot = false;
                base.Invalidate();
            }
            else if (this.m_RectGlobClose.Contains(Cursor.Position) && !(this.m_TitlePressed || this.m_TextPressed))
            {
                this.Cursor = Cursors.Hand;
                this.m_CloseHot = true;
                this.m_MenuHot = this.m_TitleHot = this.m_TextHot = false;
                base.Invalidate();
            }
            else if (this.m_RectGlobMenu.Contains(Cursor.Position) && !(this.m_TitlePressed || this.m_TextPressed))
            {
                this.Cursor = Cursors.Hand;
                this.m_MenuHot = true;
                this.m_CloseHot = this.m_TitleHot = this.m_TextHot = false;
                base.Invalidate();
            }
            else if (((this.m_MenuHot || this.m_TextHot) || (this.m_TitleHot || this.m_CloseHot)) && (!this.m_TitlePressed && (!this.m_TextPressed && (!this.m_ClosePressed && !this.m_MenuPressed))))
            {
                this.Cursor = Cursors.Default;
                this.m_MenuHot = this.m_TitleHot = this.m_TextHot = this.m_CloseHot = false;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Any keyboard event clears m_Waiting, letting Showing move on at its next tick; the key
        /// itself is passed on unchanged.
        /// </summary>
        private int OnKeyboardEvent(int nCode, int wParam, IntPtr lParam)
        {
            if ((nCode == 0) && this.m_Waiting)
            {
                this.m_Waiting = false;
            }
            return CallNextHookEx(this.m_KeyboardHook, nCode, wParam, lParam);
        }

        /// <summary>
        /// Prefixes the name with the namespace to form the manifest resource name; returns null
        /// when the assembly has no such resource.
        /// </summary>
        public static Stream GetResourceStream(string resourceName)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(NotifyTipWindow));
            return assembly.GetManifestResourceStream("ObriRex.EntrySet.Extenders.NotifyWindow." + resourceName);
        }

        /// <summary>
        /// Removes both hooks and stops the timer so no hook or tick reaches a closed form, and
        /// detaches the application-exit handler.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (this.m_MouseHook != 0)
            {
                UnhookWindowsHookEx(this.m_MouseHook);
            }
            if (this.m_KeyboardHook != 0)
            {
                UnhookWindowsHookEx(this.m_KeyboardHook);
            }

            this.m_ViewClock.Interval = 1;
            this.m_ClockState = ClockStates.None;
            if (this.m_ViewClock != null)
            {
                this.m_ViewClock.Stop();
                this.m_ViewClock.Dispose();
            }
            Application.ApplicationExit -= new EventHandler(this.OnAppExit);
            base.OnClosing(e);
        }

        [DllImport("user32.dll")]
        private static extern int SetWindowsHookEx(int idHook, HOOKPROC lpfn, IntPtr hMod, uint dwThreadId);
        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(int idHook);
        [DllImport("user32.dll")] private static extern bool ShowWindow(IntPtr hWnd, int flags);
        [DllImport("user32.dll", SetLastError = true)] private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")] private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")] private static extern bool SetLayeredWindowAttributes(IntPtr hwnd, uint crKey, byte bAlpha, uint dwFlags);
        [DllImport("user32.dll")] private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        /// <summary>
        /// Current window alpha, 0 to 255: raised in Opening, lowered in Closing, and set to 255 by
        /// hovering.
        /// </summary>
        private byte m_Alpha;
        private Image m_Image;
        private Image m_ImageBtnClose1;
        private Image m_ImageBtnClose2;
        private Image m_ImageBtnClose3;
        private Image m_ImageMenu1;
        private Image m_ImageMenu2;
        private Image m_ImageMenu3;
        /// <summary>
        /// A null title means no title is laid out or drawn.
        /// </summary>
        private string m_Title;
        private Font m_TitleFont;
        private Font m_HoverFont;
        private Font m_TitleHoverFont;
        private ClockStates m_ClockState;
        private const int WH_KEYBOARD_LL = 13;
        private const int WH_MOUSE_LL = 14;
        private const int HC_ACTION = 0;
        /// <summary>
        /// The window size Notify uses for placement, layout, the region and SetWindowPos.
        /// </summary>
        private int m_ActualHeight;
        private int m_ActualWidth;
        /// <summary>
        /// Longest time, in minutes, a waiting toast stays in Showing; zero or less means no limit.
        /// </summary>
        private int m_MaxMinutes;
        private StringFormat m_StringFormat;
        /// <summary>
        /// Sticky toasts install the keyboard hook and wait for a key press before closing.
        /// </summary>
        private bool m_Sticky;
        /// <summary>
        /// When true, CloseReady goes to Closing without waiting for the cursor to leave.
        /// </summary>
        private bool m_WaitOnMouseOver;
        private Color m_PressedColor;
        /// <summary>
        /// Native hook handles; 0 means no hook is installed.
        /// </summary>
        private int m_MouseHook;
        private int m_KeyboardHook;
        private HOOKPROC m_MouseHookProc;
        private HOOKPROC m_KeyboardHookProc;
        private bool m_ClosePressed;
        private bool m_MenuPressed;
        private bool m_TextPressed;
        private bool m_TitlePressed;
        private bool m_CloseHot;
        private bool m_MenuHot;
        private bool m_TextHot;
        private bool m_TitleHot;
        /// <summary>
        /// True while a sticky toast waits for a key press; cleared by the keyboard hook.
        /// </summary>
        private bool m_Waiting;
        private const int WM_MOUSEMOVE = 0x200;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        /// <summary>
        /// True between a left press on the header strip and the next release, while moves drag the
        /// window.
        /// </summary>
        private bool m_HeaderDrag;
        private const int HWND_TOPMOST = -1;
        private const int SWP_NOACTIVATE = 0x0010;
        private const int SW_SHOWNOACTIVATE = 4;
        /// <summary>
        /// Layout rectangles in client coordinates, used for drawing.
        /// </summary>
        private Rectangle m_RectHeader;
        private Rectangle m_RectClose;
        private Rectangle m_RectMenu;
        private Rectangle m_RectText;
        private Rectangle m_RectTitle;
        private Rectangle m_RectDisplay;
        /// <summary>
        /// The same rectangles in screen coordinates, used for hook hit tests against
        /// Cursor.Position.
        /// </summary>
        private Rectangle m_RectGlobHeader;
        private Rectangle m_RectGlobClose;
        private Rectangle m_RectGlobMenu;
        private Rectangle m_RectGlobText;
        private Rectangle m_RectGlobTitle;
        private Rectangle m_RectGlobDisplay;
        private Timer m_ViewClock;
        /// <summary>
        /// Time the toast became fully shown, used for the m_MaxMinutes limit.
        /// </summary>
        private DateTime m_Time;
        /// <summary>
        /// Cursor position at the previous drag step, the base for the next move's delta.
        /// </summary>
        private Point m_LastMousePos = Point.Empty;
        /// <summary>
        /// Screen position of the window's top-left corner, updated by drags.
        /// </summary>
        private Point m_ActWndPosition = Point.Empty;

        /// <summary>
        /// Four ints at byte offsets 0, 4, 8 and 12 in the left, top, right, bottom layout of a
        /// native rectangle; the constructor copies the edges from a Rectangle.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct RECT
        {
            [FieldOffset(0x0)]
            public int Left;
            [FieldOffset(0x4)]
            public int Top;
            [FieldOffset(0x8)]
            public int Right;
            [FieldOffset(0xc)]
            public int Bottom;

            public RECT(Rectangle bounds)
            {
                this.Left = bounds.Left;
                this.Top = bounds.Top;
                this.Right = bounds.Right;
                this.Bottom = bounds.Bottom;
            }
        }

        /// <summary>
        /// States of the view timer: Notify starts Opening, which leads to Showing, CloseReady,
        /// Closing and finally None, while hovering returns the toast to Showing.
        /// </summary>
        [Serializable]
        private enum ClockStates
        {
            Opening,
            Closing,
            Showing,
            CloseReady,
            Closed,
            None
        }

        /// <summary>
        /// Signature of a low-level hook callback: nCode says whether to act, wParam carries the
        /// message id, and lParam points to the event data.
        /// </summary>
        private delegate int HOOKPROC(int nCode, int wParam, IntPtr lParam);
    }
}
