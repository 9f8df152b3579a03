/*
 * Shows a small selector image as a borderless, topmost popup at a screen point, and keeps the
 * caller inside Show until the popup is hidden. Show loads the image from the assembly's
 * resources, keeps the popup on the screen, creates and paints the native window, then runs its
 * own message loop. In that loop, mouse moves over the popup are swallowed, a left-button release
 * over it hides it, and all other messages are dispatched normally. Hide sets the flag both loops
 * test, and WndProc calls Hide on WM_ACTIVATEAPP. Where ShowWindow is missing, a Form shows the
 * image and a DoEvents loop replaces the native one.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Lists.TreeViewDesign    {
    class TreeViewSelector : NativeWindow {
        /// <summary>
        /// Set to 13 by 13 by RecalcLayout; Show uses it both to keep the popup on screen and for
        /// the hit test.
        /// </summary>
        Size                        m_oCurrentSize = new Size();
        /// <summary>
        /// Top-left screen corner of the popup after it has been moved onto the screen; the hit
        /// test compares screen coordinates against it.
        /// </summary>
        Point                       m_oCurrentPoint;
        Point                       m_oScreenPos;

        /// <summary>
        /// Set by Hide and tested by both loops in Show, so a call to Hide ends Show.
        /// </summary>
        bool                        m_exitLoop;

        internal bool               Visible;

        internal ISelectionService  SelectionService;

        internal TreeView           TreeView;

        Image                       m_SelectorImage;

        // Mono lacks ShowWindow and the message calls of Show's loop: there a borderless form
        // shows the image instead of this window, and a click on it or its deactivation hides it.
        Form                        m_Host;

        /// <summary>
        /// Returns null when the resource is missing. The image is copied into a new Bitmap because
        /// an Image from Image.FromStream needs its stream open for its whole life, and this stream
        /// is closed here.
        /// </summary>
        static Image LoadImage(string imageName) {
            System.IO.Stream oStream = Type.GetType("ObriRex.EntrySet.Lists.TreeView").Assembly.
                GetManifestResourceStream("ObriRex.EntrySet.Lists.TreeView.Design." + imageName);
            Image realImage = null;
            if (oStream != null) {
                using (Image streamImage = Image.FromStream(oStream))
                    realImage = new Bitmap(streamImage);
                oStream.Close();
            }
            return realImage;
        }

        protected void RecalcLayout() {
            m_oCurrentSize = new Size(13, 13);
        }

        protected void UpdateLayeredWindow() {
            UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, 255);
        }

        protected void UpdateLayeredWindow(byte alpha) {
            UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, alpha);
        }

        /// <summary>
        /// Paints the selector image at the client origin through a Graphics made on the window
        /// handle and disposed right after.
        /// </summary>
        protected void UpdateLayeredWindow(Point point, Size size, byte alpha) {
            Graphics graphics = Graphics.FromHwnd(this.Handle);
            graphics.DrawImage(m_SelectorImage, 0, 0);
            graphics.Dispose();
        }

        protected POINT MousePositionToClient(POINT point) {
            POINT oPoint;
            oPoint.x = point.x;
            oPoint.y = point.y;
            User32.ScreenToClient(Handle, ref oPoint);
            return oPoint;
        }

        protected POINT MousePositionToScreen(POINT point) {
            POINT oPoint;
            oPoint.x = point.x;
            oPoint.y = point.y;
            User32.ClientToScreen(Handle, ref oPoint);
            return oPoint;
        }

        protected POINT MousePositionToScreen(MSG msg) {
            POINT oPoint;
            // lParam holds x in its low word and y in its high word. The Int16 casts keep negative
            // positions on monitors left of or above the primary one: for example, a low word of
            // 0xFFF6 gives x = -10, and lParam 0x00C80064 gives x = 100, y = 200.
            oPoint.x = (Int16)(int)msg.lParam;
            oPoint.y = (Int16)(((int)msg.lParam & -65536) >> 16);
            // Non-client mouse messages already carry screen coordinates, so only client-area
            // messages, which are relative to msg.hwnd, are converted.
            if (
                msg.message != (int)WindowsMessage.WM_NCLBUTTONUP &&
                msg.message != (int)WindowsMessage.WM_NCMBUTTONUP &&
                msg.message != (int)WindowsMessage.WM_NCRBUTTONUP &&
                msg.message != (int)WindowsMessage.WM_NCXBUTTONUP &&
                msg.message != (int)WindowsMessage.WM_NCLBUTTONDOWN &&
                msg.message != (int)WindowsMessage.WM_NCMBUTTONDOWN &&
                msg.message != (int)WindowsMessage.WM_NCRBUTTONDOWN &&
                msg.message != (int)WindowsMessage.WM_NCXBUTTONDOWN) {
                    User32.ClientToScreen(msg.hwnd, ref oPoint);
            }
            return oPoint;
        }

        /// <summary>
        /// Same decoding as the MSG overload, for a WinForms Message.
        /// </summary>
        protected POINT MousePositionToScreen(System.Windows.Forms.Message msg) {
            POINT oPoint;
            oPoint.x = (Int16)(int)msg.LParam;
            oPoint.y = (Int16)(((int)msg.LParam & -65536) >> 16);
            if (
                msg.Msg != (int)WindowsMessage.WM_NCLBUTTONUP &&
                msg.Msg != (int)WindowsMessage.WM_NCMBUTTONUP &&
                msg.Msg != (int)WindowsMessage.WM_NCRBUTTONUP &&
                msg.Msg != (int)WindowsMessage.WM_NCXBUTTONUP &&
                msg.Msg != (int)WindowsMessage.WM_NCLBUTTONDOWN &&
                msg.Msg != (int)WindowsMessage.WM_NCMBUTTONDOWN &&
                msg.Msg != (int)WindowsMessage.WM_NCRBUTTONDOWN &&
                msg.Msg != (int)WindowsMessage.WM_NCXBUTTONDOWN) {
                    User32.ClientToScreen(msg.HWnd, ref oPoint);
            }
            return oPoint;
        }

        /// <summary>
        /// Blocks until Hide sets m_exitLoop, so Hide must be reached from the message handling
        /// here, from the host form or from WndProc.
        /// </summary>
        public void Show(int nX, int nY) {
            Visible = true;
            m_SelectorImage = LoadImage("Selector.gif");
            CreateParams createParams = new CreateParams();
            createParams.Caption = "ObriRex.TreeViewSelector";
            RecalcLayout();
            Screen screen = Screen.FromPoint(new Point(nX, nY));
            // Only the right and bottom edges are checked. With a screen right edge of 1920 and nX
            // = 1915, 1915 + 13 > 1920, so nX becomes 1907.
            if (nX + m_oCurrentSize.Width > screen.Bounds.Right)
                nX = screen.Bounds.Right - m_oCurrentSize.Width;
            if (nY + m_oCurrentSize.Height > screen.Bounds.Bottom)
                nY = screen.Bounds.Bottom - m_oCurrentSize.Height;
            m_oScreenPos = new Point(nX, nY);
            Size size = m_oCurrentSize;
            Point point = m_oScreenPos;
            createParams.X = nX;
            createParams.Y = nY;
            createParams.Height = size.Height;
            createParams.Width = size.Width;
            createParams.Parent = IntPtr.Zero;
            // WS_POPUP: a window with no border or caption.
            createParams.Style = unchecked((int)0x80000000);
            createParams.ExStyle = (int)(WindowStylesEx.WS_EX_TOPMOST | WindowStylesEx.WS_EX_TOOLWINDOW);
            // The handle is made only on the first Show; later calls reuse the window made then.
            if (Handle == IntPtr.Zero)
                CreateHandle(createParams);
            m_oCurrentSize = size;
            m_oCurrentPoint = point;
            try {
                // ShowNoActivate shows the popup without taking the focus.
                User32.ShowWindow(Handle, (int)ShowWindowCommands.ShowNoActivate);
            } catch (EntryPointNotFoundException) {
                // The host form is built once and reused; both handlers call Hide, which ends the
                // DoEvents loop below.
                if (m_Host == null) {
                    m_Host = new Form();
                    m_Host.FormBorderStyle = FormBorderStyle.None;
                    m_Host.ShowInTaskbar = false;
                    m_Host.StartPosition = FormStartPosition.Manual;
                    m_Host.TopMost = true;
                    m_Host.MouseUp += delegate { Hide(); };
                    m_Host.Deactivate += delegate { Hide(); };
                }
                m_Host.BackgroundImage = m_SelectorImage;
                m_Host.Bounds = new Rectangle(point, size);
                m_Host.Show();
            }
            UpdateLayeredWindow();
            MSG msg = new MSG();
            m_exitLoop = false;
            // Runs only with the host form. Once Hide sets the flag, this loop ends and the native
            // loop below is skipped as well.
            while (m_Host != null && !m_exitLoop) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            while (!m_exitLoop) {
                // WaitMessage sleeps until a message is queued. PeekMessage with flags 0 inspects
                // it without removing it, so the code can decide before GetMessage takes it off
                // the queue.
                if (User32.WaitMessage()) {
                    while (!m_exitLoop && User32.PeekMessage(ref msg, 0, 0, 0, 0)) {
                        int width = m_oCurrentSize.Width;
                        int height = m_oCurrentSize.Height;
                        bool processed = false;
                        if (msg.message == (int)WindowsMessage.WM_MOUSEMOVE) {
                            POINT oPoint1 = MousePositionToScreen(msg);
                            // Both edges are inclusive, so 14 pixels per axis match: with X = 100
                            // and width 13, x from 100 through 113 counts as inside.
                            if (oPoint1.x >= m_oCurrentPoint.X && oPoint1.x <= m_oCurrentPoint.X + width &&
                                oPoint1.y >= m_oCurrentPoint.Y && oPoint1.y <= m_oCurrentPoint.Y + height) {
                                    processed = true;
                            } else {
                                // Outside the popup the move is removed and dispatched, and
                                // continue skips the checks below.
                                if (User32.GetMessage(ref msg, 0, 0, 0)) {
                                    User32.TranslateMessage(ref msg);
                                    User32.DispatchMessage(ref msg);
                                }
                                continue;
                            }
                        }
                        // A release inside the popup hides it; the inner loop then stops because
                        // m_exitLoop is true.
                        if (msg.message == (int)WindowsMessage.WM_LBUTTONUP) {
                            POINT oPoint1 = MousePositionToScreen(msg);
                            if (oPoint1.x >= m_oCurrentPoint.X && oPoint1.x <= m_oCurrentPoint.X + width && oPoint1.y >= m_oCurrentPoint.Y && oPoint1.y <= m_oCurrentPoint.Y + height) {
                                processed = true;
                                Hide();
                                MousePositionToClient(oPoint1);
                            }
                        }
                        // A handled message is taken off the queue but not dispatched, so the
                        // window under the popup never receives it.
                        if (processed) {
                            MSG msgRemove = new MSG();
                            User32.GetMessage(ref msgRemove, 0, 0, 0);
                            processed = false;
                        } else {
                            if (User32.GetMessage(ref msg, 0, 0, 0)) {
                                User32.TranslateMessage(ref msg);
                                User32.DispatchMessage(ref msg);
                            }
                        }
                    }
                }
            }
        }

        public void Hide()  {
            // The flag is set before the window is hidden, so Show leaves its loop even if hiding
            // fails.
            m_exitLoop = true;
            Visible = false;
            try {
                User32.ShowWindow(Handle, (int)ShowWindowCommands.Hide);
            } catch (EntryPointNotFoundException) {
                if (m_Host != null)
                    m_Host.Hide();
            }
        }

        /// <summary>
        /// WM_ACTIVATEAPP is sent when activation passes to or from another application; the popup
        /// closes and default handling still runs.
        /// </summary>
        protected override void WndProc(ref Message m) {
            int msg = m.Msg;
            if (msg == (int)WindowsMessage.WM_ACTIVATEAPP) {
                Hide();
                base.WndProc(ref m);
                return;
            }
            base.WndProc(ref m);
        }
    }

}
