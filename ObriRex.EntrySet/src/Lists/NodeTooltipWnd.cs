/*
 * Shows a popup tooltip at a screen point, draws its text in a framed box with a drop shadow, and
 * hides it again when a timer fires. Show stores the style, text and interval, and RecalcLayout
 * measures the text to size the window and build the brushes. The position is then pulled back
 * onto the screen that holds the point, and a native window is created. Drawing either goes
 * through per-pixel-alpha layered updates, optionally faded in on a background thread, or is
 * painted once onto the window's own device context. The closing timer calls Hide, which destroys
 * the window and sets m_bExitLoop, so Show does not return until the tooltip has closed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Lists
{
    internal class NodeTooltipWnd : NativeWindow
    {
        /// <summary>
        /// Starting border colour; RecalcLayout replaces it with the style's BorderColor before any
        /// drawing.
        /// </summary>
        private Color m_oBorderColor = Color.FromArgb(170, 142, 125);

        /// <summary>
        /// Copied from m_bSupportsLayered on every Show, and it picks both the window style and the
        /// drawing path.
        /// </summary>
        private bool m_bLayered;

        /// <summary>
        /// Set from the style in RecalcLayout; the non-layered shadows use a darkened version of
        /// it.
        /// </summary>
        private Color m_oBackColor;
        /// <summary>
        /// Mix of 220/255 system window colour and 35/255 back colour; m_oLLBrush fills the frame
        /// with it.
        /// </summary>
        private Color m_oControlLL;
        /// <summary>
        /// Text size plus 14 by 9 pixels, as computed by RecalcLayout.
        /// </summary>
        private Size m_oCurrentSize;
        private Point m_oScreenPos;
        /// <summary>
        /// Position and size read by the fade thread, which takes no arguments.
        /// </summary>
        private Point m_oCurrentPoint;
        private SolidBrush m_oLBrush;
        private SolidBrush m_oEBrush;
        private SolidBrush m_oLLBrush;

        protected bool m_bMouseOver;

        /// <summary>
        /// Measured once in the constructor; GetVersionPresent returns null when the layered-window
        /// feature is absent.
        /// </summary>
        private bool m_bSupportsLayered;

        /// <summary>
        /// Milliseconds the tooltip stays fully visible before the closing timer hides it.
        /// </summary>
        private int m_Interval = 1000;
        private NodeTooltipStyle m_Style;

        private string m_Tooltip;

        public NodeTooltipWnd()
        {
            this.m_bSupportsLayered = OSFeature.Feature.GetVersionPresent(OSFeature.LayeredWindows) != null;
        }

        /// <summary>
        /// Same as the full overload with animate and wrap both true.
        /// </summary>
        public void Show(int nX, int nY, NodeTooltipStyle style, string tooltip, int interval)
        {
            this.Show(nX, nY, style, tooltip, interval, true, true);
        }

        /// <summary>
        /// Blocks the caller, pumping messages, until Hide runs from the closing timer.
        /// </summary>
        public void Show(int nX, int nY, NodeTooltipStyle style, string tooltip, int interval, bool animate, bool wrap)
        {
            m_Interval = interval;
            this.m_Style = style;
            this.m_Tooltip = tooltip;

            this.m_bLayered = m_bSupportsLayered;


            CreateParams cp = new CreateParams();
            cp.Caption = "ObriRex.Node.TooltipWnd";
            // Must run before the clamping below, because the clamping needs the measured window
            // size.
            this.RecalcLayout(wrap);
            Screen screen = Screen.FromPoint(new Point(nX, nY));
            // Only the right and bottom edges are clamped. For example, on a screen whose right
            // edge is 1920, a 150 pixel wide tooltip asked for at x 1850 moves to 1770; a point
            // left of or above the screen is left as it is.
            if (nX + m_oCurrentSize.Width > screen.Bounds.Right)
                nX = screen.Bounds.Right - m_oCurrentSize.Width;
            if (nY + m_oCurrentSize.Height > screen.Bounds.Bottom)
                nY = screen.Bounds.Bottom - m_oCurrentSize.Height;
            this.m_oScreenPos = new Point(nX, nY);

            Size size = this.m_oCurrentSize;
            Point point = this.m_oScreenPos;

            cp.X = nX;
            cp.Y = nY;
            cp.Height = size.Height;
            cp.Width = size.Width;
            cp.Parent = IntPtr.Zero;
            // The extra style bit is added only when layered windows are supported, matching the
            // drawing path chosen below.
            cp.Style = unchecked((int)0x80000000);
            cp.ExStyle = 136;
            if (this.m_bLayered)
                cp.ExStyle = cp.ExStyle + 0x00080000;
            
            // A window is created only when none is attached. Hide destroys the window, so every
            // Show after a Hide creates a new one.
            if (this.Handle == IntPtr.Zero)
                this.CreateHandle(cp);

            this.m_oCurrentSize = size;
            this.m_oCurrentPoint = point;
            if (m_bLayered)
            {
                // The window is shown at once and faded in on a background thread, which also
                // starts the closing timer after the last frame.
                if (animate)
                {
                    User32.ShowWindow(Handle, (int)User32.WindowShowStyle.NOACTIVATE);

                    System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(this.UpdateLayeredWindow));
                    t.IsBackground = true;
                    t.Start();
                }
                else
                {
                    // Without animation, one fully opaque frame is pushed before the window is
                    // shown, so it never appears empty.
                    UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, 255, wrap);
                    User32.ShowWindow(Handle, (int)User32.WindowShowStyle.NOACTIVATE);
                    this.StartClosingTimer();
                    System.Threading.Thread.Sleep(100);
                }
            }
            else
            {
                // Painted once straight onto the window; WndProc adds no paint handling, so
                // nothing redraws it afterwards.
                User32.ShowWindow(Handle, (int)User32.WindowShowStyle.NOACTIVATE);
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    Draw(g, new Rectangle(0, 0, m_oCurrentSize.Width, m_oCurrentSize.Height), wrap);
                }
                this.StartClosingTimer();
            }

            // Reset before looping so a flag left from an earlier Hide does not end this loop at
            // once.
            this.m_bExitLoop = false;
            while (!this.m_bExitLoop)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Fade-in that redraws the whole bitmap at alpha 0, 3, 6 … 252 (85 frames), then draws a
        /// final frame at full 255 before the closing timer starts.
        /// </summary>
        protected void UpdateLayeredWindow()
        {
            for (int step = 0; step < 255; step+=3)
            {
                if (step == 254)
                    step = 255;

                UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, (byte)step, true);
            }
            UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, 255, true);

            this.StartClosingTimer();
        }

        protected void UpdateLayeredWindow(byte alpha, bool wrap)
        {
            UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, alpha, wrap);
        }

        /// <summary>
        /// Renders the tooltip into a 32-bit ARGB bitmap, selects it into a memory DC compatible
        /// with the screen, and hands it to UpdateLayeredWindow. The point is the window's screen
        /// position and topPos is the origin inside the bitmap. The old bitmap is selected back
        /// before the new one is deleted, because a GDI object must not be deleted while it is
        /// still selected into a DC.
        /// </summary>
        protected void UpdateLayeredWindow(Point point, Size size, byte alpha, bool wrap)
        {
            Bitmap bmp = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle rect = new Rectangle(0, 0, size.Width, size.Height);
                Draw(g, rect, wrap);

                IntPtr screenDc = User32.GetDC(IntPtr.Zero);
                IntPtr memDc = Gdi32.CreateCompatibleDC(screenDc);
                IntPtr hBitmap = bmp.GetHbitmap(Color.FromArgb(0)); // Don't forget to dispose this to avoid memory leaks!
                IntPtr hOldBitmap = Gdi32.SelectObject(memDc, hBitmap);

                SIZE sizeWin;
                sizeWin.cx = size.Width;
                sizeWin.cy = size.Height;

                POINT pointSource;
                pointSource.x = point.X;
                pointSource.y = point.Y;

                POINT topPos;
                topPos.x = 0;
                topPos.y = 0;

                BLENDFUNCTION blend = new BLENDFUNCTION();

                blend.BlendOp = (byte)Gdi32.BLENDFUNCTIONFlags.AC_SRC_OVER;
                blend.BlendFlags = 0;
                // Scales every pixel's own alpha; 255 leaves the per-pixel alpha unchanged, and
                // lower values fade the whole window.
                blend.SourceConstantAlpha = alpha;
                blend.AlphaFormat = (byte)Gdi32.BLENDFUNCTIONFlags.AC_SRC_ALPHA;

                User32.UpdateLayeredWindow(Handle, screenDc, ref pointSource, ref sizeWin, memDc, ref topPos, 0, ref blend, (int)Gdi32.UPDATELAYEREDWINDOWINFOFlags.Alpha);

                Gdi32.SelectObject(memDc, hOldBitmap);
                User32.ReleaseDC(IntPtr.Zero, screenDc);
                Gdi32.DeleteObject(hBitmap);
                Gdi32.DeleteDC(memDc);
            }
        }

        private static int m_nImageWidth = 16;
        /// <summary>
        /// Side length in pixels of the shadow corner pieces.
        /// </summary>
        private static int m_nShadowLength = 4;

        /// <summary>
        /// Static, so one corner bitmap is shared by every instance and rebuilt only when the
        /// requested size changes.
        /// </summary>
        private static Bitmap m_oShadowCache = null;
        private static int m_nShadowCacheWidth = 0;
        private static int m_nShadowCacheHeight = 0;

        protected void Draw(Graphics g, Rectangle rectWin, bool wrap)
        {
            // The frame leaves room for the shadow; m_aPosition row 0 gives SW = 4 and SH = 4. A
            // 150 by 40 window gives a 145 by 35 frame rectangle, and DrawRectangle then covers x
            // 0 to 145.
            Rectangle rectFrame = new Rectangle(0, 0, rectWin.Width - 1 - m_aPosition[0, (int)PaintItem.SW], rectWin.Height - 1 - m_aPosition[0, (int)PaintItem.SH]);

            g.FillRectangle(m_oLLBrush, rectFrame);
            using (Pen p = new Pen(m_oBorderColor))
            {
                g.DrawRectangle(p, rectFrame);
            }


            // Measured the same way as in RecalcLayout, so the text wraps at the same 200 pixel
            // width that the window was sized for.
            SizeF sizef = g.MeasureString(m_Tooltip, m_Style.Font);
            if (wrap && (int)sizef.Width > 200)
            {
                sizef = g.MeasureString(m_Tooltip, m_Style.Font, 200);
            }

            Brush b = new SolidBrush(m_Style.ForeColor);
            g.DrawString(m_Tooltip, m_Style.Font, b, new Rectangle(rectFrame.Left + 2, rectFrame.Top + 2, (int)sizef.Width + 5, (int)sizef.Height + 7));
            b.Dispose();
            // With the 145 by 35 frame above, the right shadow starts at x 146 and y 4, and the
            // bottom shadow starts at x 4 and y 36. The horizontal call gets 146 as its width, so
            // it ends at x 150, the window's edge.
            int nShadowRight = rectFrame.Right + 1;
            int nShadowTop = rectFrame.Top + m_aPosition[0, (int)PaintItem.SH];
            int nShadowBottom = rectFrame.Bottom + 1;
            int nShadowLeft = rectFrame.Left + m_aPosition[0, (int)PaintItem.SW];
            DrawShadowHorizontal(g, nShadowLeft, nShadowBottom, nShadowRight, m_aPosition[0, (int)PaintItem.SH]);
            DrawShadowVertical(g, nShadowRight, nShadowTop, m_aPosition[0, (int)PaintItem.SW], nShadowBottom - nShadowTop - 1);
        }

        /// <summary>
        /// In layered mode, a square of m_nShadowLength at the top fades diagonally from alpha 64
        /// to transparent, then the rest of the strip fades left to right from alpha 48. Otherwise
        /// the strip is a solid darkened back colour.
        /// </summary>
        protected void DrawShadowVertical(Graphics g, int left, int top, int width, int height)
        {
            if (this.m_bLayered)
            {
                Color startCol = Color.FromArgb(64, 0, 0, 0);
                Color endCol = Color.FromArgb(48, 0, 0, 0);
                Color transCol = Color.FromArgb(0, 0, 0, 0);
                // The corner square is only drawn when the strip is at least m_nShadowLength tall;
                // otherwise the gradient strip covers the full height.
                if (height >= m_nShadowLength)
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(new Point(left - m_nShadowLength, top + m_nShadowLength), new Point(left + m_nShadowLength, top), startCol, transCol))
                    {
                        g.FillRectangle(brush, left, top, m_nShadowLength, m_nShadowLength);
                        top += m_nShadowLength;
                        height -= m_nShadowLength;
                    }
                }
                using (LinearGradientBrush brush = new LinearGradientBrush(new Point(left, 0), new Point(left + width, 0), endCol, transCol))
                {
                    g.FillRectangle(brush, left, top, width, height + 1);
                }
            }
            else
            {
                using(SolidBrush b = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
                {
                    g.FillRectangle(b, left, top, width, height + 1);
                }
            }
        }

        /// <summary>
        /// In layered mode, the cached corner bitmap goes at the right end and the remaining width
        /// fades top to bottom from alpha 48. Otherwise the strip is a solid darkened back colour.
        /// </summary>
        protected void DrawShadowHorizontal(Graphics g, int left, int top, int width, int height)
        {
            if (this.m_bLayered)
            {
                Color endCol = Color.FromArgb(48, 0, 0, 0);
                Color transCol = Color.FromArgb(0, 0, 0, 0);
                if (width >= m_nShadowLength)
                {
                    // Any exception while drawing the corner is swallowed, and the strip is still
                    // shortened by the corner length.
                    try
                    {
                        g.DrawImageUnscaled(GetShadowCache(m_nShadowLength, height), left + width - m_nShadowLength, top);
                    }
                    catch { }

                    width -= m_nShadowLength;
                }
                // Both gradient points share the same x, so the gradient runs vertically and the x
                // value does not affect the colours.
                using (LinearGradientBrush brush = new LinearGradientBrush(new Point(9999, top), new Point(9999, top + height), endCol, transCol))
                {
                    g.FillRectangle(brush, left, top, width, height);
                }
            }
            else
            {
                using (SolidBrush b = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
                {
                    g.FillRectangle(b, left, top, width, height);
                }
            }

        }

        /// <summary>
        /// Set by Hide to end the message loop in Show.
        /// </summary>
        private bool m_bExitLoop;

        /// <summary>
        /// Each call creates a new timer; its first Elapsed call disables and disposes it, so it
        /// fires only once.
        /// </summary>
        private void StartClosingTimer()
        {
            System.Timers.Timer t = new System.Timers.Timer(m_Interval);
            t.Elapsed += new System.Timers.ElapsedEventHandler(OnClosingTimer);
            t.Enabled = true;
        }

        private void OnClosingTimer(object sender, System.Timers.ElapsedEventArgs args)
        {
            System.Timers.Timer t = sender as System.Timers.Timer;
            if (t == null)
                return;
            t.Enabled = false;
            t.Dispose();
            this.Hide();
        }

        /// <summary>
        /// Rebuilds the colours and brushes from the style, then measures the text. With wrap set,
        /// text wider than 200 pixels is measured again with a 200 pixel limit, which makes it
        /// taller instead of wider. Both branches then add 14 to the width and 9 to the height.
        /// </summary>
        protected void RecalcLayout(bool wrap)
        {
            m_oBorderColor = m_Style.BorderColor;

            m_oBackColor = m_Style.BackColor;
            m_oControlLL =  CalculateColor(
                               SystemColors.Window,
                               m_oBackColor, 220);
            m_oLBrush = new SolidBrush(
                               CalculateColor(
                               m_oBackColor,
                               Color.White, 200));
            m_oEBrush = new SolidBrush(
                               CalculateColor(
                               m_oBackColor,
                               Color.White, 150));

            m_oLLBrush = new SolidBrush(m_oControlLL);

            Graphics g = Graphics.FromHwnd(Handle);
            SizeF size = g.MeasureString(m_Tooltip, m_Style.Font);
            if (wrap)
            {
                if ((int)size.Width > 200)
                {
                    size = g.MeasureString(m_Tooltip, m_Style.Font, 200);
                }
                m_oCurrentSize = new Size((int)size.Width + 14, (int)size.Height + 9);
            }
            else
            {
                m_oCurrentSize = new Size((int)size.Width + 14, (int)size.Height + 9);
            }
        }

        public void Hide()
        {
            User32.ShowWindow(Handle, (int)User32.WindowShowStyle.HIDE);
            // This destroys the window so the next Show creates a new one. The flag then ends
            // the loop in Show.
            this.DestroyHandle();
            m_bExitLoop = true;
        }

        /// <summary>
        /// Works on a copy of the point, so the caller's value is unchanged.
        /// </summary>
        protected POINT MousePositionToClient(POINT point)
        {
            POINT pt;
            pt.x = point.x;
            pt.y = point.y;
            User32.ScreenToClient(this.Handle, ref pt);
            return pt;
        }

        protected POINT MousePositionToScreen(POINT point)
        {
            POINT pt;
            pt.x = point.x;
            pt.y = point.y;
            User32.ClientToScreen(this.Handle, ref pt);
            return pt;
        }

        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_NCLBUTTONUP = 0xA2;
        private const int WM_NCRBUTTONDOWN = 0xA4;
        private const int WM_NCRBUTTONUP = 0xA5;
        private const int WM_NCMBUTTONDOWN = 0xA7;
        private const int WM_NCMBUTTONUP = 0xA8;
        private const int WM_NCXBUTTONDOWN = 0xAB;
        private const int WM_NCXBUTTONUP = 0xAC;

        /// <summary>
        /// Low 16 bits of lParam give x and high 16 bits give y, and the short casts keep negative
        /// coordinates. For example, 0x0014FFF6 gives x = -10 and y = 20. Non-client mouse messages
        /// already carry screen coordinates; every other message is treated as client coordinates
        /// of msg.hwnd and converted.
        /// </summary>
        protected POINT MousePositionToScreen(MSG msg)
        {
            POINT pos;

            pos.x = (short)((long)msg.lParam & 0xFFFF);
            pos.y = (short)(((long)msg.lParam & 0xFFFF0000) >> 16);

            if (
                msg.message != WM_NCLBUTTONUP &&
                msg.message != WM_NCMBUTTONUP &&
                msg.message != WM_NCRBUTTONUP &&
                msg.message != WM_NCXBUTTONUP &&
                msg.message != WM_NCLBUTTONDOWN &&
                msg.message != WM_NCMBUTTONDOWN &&
                msg.message != WM_NCRBUTTONDOWN &&
                msg.message != WM_NCXBUTTONDOWN
                )
            {
                User32.ClientToScreen(msg.hwnd, ref pos);
            }
            return pos;
        }

        /// <summary>
        /// Same decoding and conversion as the MSG overload, for a Windows Forms Message.
        /// </summary>
        protected POINT MousePositionToScreen(Message msg)
        {
            POINT pos;

            pos.x = (short)((long)msg.LParam & 0xFFFF);
            pos.y = (short)(((long)msg.LParam & 0xFFFF0000) >> 16);

            if (
                msg.Msg != WM_NCLBUTTONUP &&
                msg.Msg != WM_NCMBUTTONUP &&
                msg.Msg != WM_NCRBUTTONUP &&
                msg.Msg != WM_NCXBUTTONUP &&
                msg.Msg != WM_NCLBUTTONDOWN &&
                msg.Msg != WM_NCMBUTTONDOWN &&
                msg.Msg != WM_NCRBUTTONDOWN &&
                msg.Msg != WM_NCXBUTTONDOWN
                )
            {
                User32.ClientToScreen(msg.HWnd, ref pos);
            }
            return pos;
        }

        /// <summary>
        /// Builds a black bitmap whose alpha falls off toward the bottom and the right. It returns
        /// the shared cached instance, so callers must not dispose it.
        /// </summary>
        protected static unsafe Bitmap GetShadowCache(int width, int height)
        {
            if (m_nShadowCacheWidth == width && m_nShadowCacheHeight == height && m_oShadowCache != null)
                return m_oShadowCache;

            if (m_oShadowCache != null)
                m_oShadowCache.Dispose();

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            uint* pointer = (uint*)bmpData.Scan0;

            for (int y = 0; y < height; ++y)
            {
                // Stride is in bytes and the pointer steps in 4-byte pixels, hence the division by
                // 4.
                int offset = bmpData.Stride * y / 4;
                // For a 4 by 4 bitmap, row 0 gets val 64*4/5 = 51, and pixel x 0 gets 51*4/5 = 40
                // while x 3 gets 51*1/5 = 10; row 3 gets val 12, so its x 0 pixel is 9.
                int val = (64 * (height - y)) / (height + 1);
                for (int x = 0; x < width; ++x)
                {
                    int subVal = (val * (width - x)) / (width + 1);
                    // Only the alpha byte is set; red, green and blue stay 0.
                    pointer[offset + x] = (uint)(subVal << 24);
                }
            }

            bmp.UnlockBits(bmpData);
            m_oShadowCache = bmp;

            m_nShadowCacheWidth = width;
            m_nShadowCacheHeight = height;

            return m_oShadowCache;
        }

        /// <summary>
        /// Mixes front and back with weights alpha/255 and (255-alpha)/255, ignoring both inputs'
        /// own alpha and truncating each channel to a byte. For example, white over black at alpha
        /// 220 gives 220, 220, 220.
        /// </summary>
        protected Color CalculateColor(Color front, Color back, int alpha)
        {
            Color frontColor = Color.FromArgb(255, front);
            Color backColor = Color.FromArgb(255, back);

            float frontRed = frontColor.R;
            float frontGreen = frontColor.G;
            float frontBlue = frontColor.B;
            float backRed = backColor.R;
            float backGreen = backColor.G;
            float backBlue = backColor.B;

            float fRed = frontRed * alpha / 255 + backRed * ((255 - alpha) / 255f);
            float fGreen = frontGreen * alpha / 255 + backGreen * ((255 - alpha) / 255f);
            float fBlue = frontBlue * alpha / 255 + backBlue * ((255 - alpha) / 255f);

            byte newRed = (byte)fRed;
            byte newGreen = (byte)fGreen;
            byte newBlue = (byte)fBlue;

            return Color.FromArgb(255, newRed, newGreen, newBlue);
        }

        /// <summary>
        /// Passes every message to the default handling unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// Columns follow PaintItem order, 22 per row. Draw reads only row 0 at SW and SH.
        /// </summary>
        private static readonly int[,] m_aPosition = new int[,]
        {
            { 2, 1,  0, 1, 2,  3, 3, 5,  4, 4, 2, 6,   5, 5, 1, 10,  4, 4,  2, 2,  0, 0 },
            { 1, 0,  1, 2, 2,  1, 3, 4,  3, 3, 2, 8,   5, 5, 5, 10,  0, 0,  2, 2,  2, 5 }
        };

        /// <summary>
        /// Each value is a column index into m_aPosition.
        /// </summary>
        private enum PaintItem
        {
            BT, // border top
            BL, // border left
            BB, // border bottom
            BR, // border right
            IGT, // image grad top
            IGL, // image grad left
            IGB, // image grad bottom
            IGR, // image grad right
            TGL, // title grad left
            TGR, // title grad right
            SMGL, // small grad left
            SMW, // small grad width
            SBGR, // special big grad right
            SPH, // special grad height
            SPW, // special grad width
            SG, // shadow grad
            SW, // shadow width
            SH, // shadow height
            EWG, // edit shadow width grad
            EHG, // edit shadow height grad
            ERG, // edit shadow right grad
            ER // edit border right
        }

    }
}
