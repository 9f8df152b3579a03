/*
 * Shows a tooltip as a per-pixel-alpha layered window wrapped by a NativeWindow. Draw renders a
 * rounded background, a border, the wrapped text as an image and a drop shadow into a 32bpp
 * bitmap, and UpdateLayeredWindow copies that bitmap to the screen at the given alpha. The
 * parameterless UpdateLayeredWindow fades the window in by raising the alpha step by step, then
 * starts a one-shot timer. When the timer fires, Hide runs, which hides the window and releases
 * its handle. The corner-shadow bitmap is a static cache shared by every instance.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;


namespace ObriRex.EntrySet
{
	public partial class RichTooltipWnd : NativeWindow
	{
	
		#region implementation/private/protected variables

		private bool					m_bLayered						= false;
		protected bool					m_bMouseOver					= false;
		private bool					m_bSupportsLayered				= false;

		/// <summary>
		/// Side of the square shadow corner, in pixels, used by both shadow painters and passed as
		/// the width of the cached corner bitmap.
		/// </summary>
		private static int				m_nShadowLength					= 4;
		/// <summary>
		/// Single-entry cache for the corner bitmap; it is reused only while the requested width
		/// and height match the two fields below.
		/// </summary>
		private static Bitmap			m_oShadowCache					= null;
		private static int				m_nShadowCacheWidth				= 0;
		private static int				m_nShadowCacheHeight			= 0;

		private Color					m_oBackColor;
		private Color					m_oBorderColor					= Color.FromArgb(170, 142, 125);

		private Color					m_oFadeColor;

		private Color					m_oControlLL;
		private Size					m_oCurrentSize;
		private Point					m_oScreenPos;
		private Point					m_oCurrentPoint;

		private Brush					m_oLLBrush;

		private Color					m_ForeColor;
		private Font					m_Font;
		private string					m_Tooltip;
		private bool					m_Visible;
		/// <summary>
		/// Set by Hide and not read in this class.
		/// </summary>
		private bool					m_bExitLoop						= false;
		private int						m_Interval						= 1000;
		private System.Timers.Timer		m_oClosingTimer					= null;
		/// <summary>
		/// Captured when the timer starts, so the close can be posted back to the starting thread.
		/// </summary>
		private System.Threading.SynchronizationContext	m_oClosingContext	= null;

		/// <summary>
		/// Column indices into m_aPosition; the 22 members run from 0 to 21, matching the 22
		/// entries in each row.
		/// </summary>
		private enum PaintItem : int
		{
			BT = 0,
			BL,
			BB,
			BR,
			IGT,
			IGL,
			IGB,
			IGR,
			TGL,
			TGR,
			SMGL,
			SMW,
			SBGR,
			SPH,
			SPW,
			SG,
			SW,
			SH,
			EWG,
			EHG,
			ERG,
			ER
		};

		/// <summary>
		/// Per-item pixel offsets indexed as [row, PaintItem]; Draw reads only row 0, where SW and
		/// SH are both 4, which sets the shadow band width and height.
		/// </summary>
		private static readonly int[, ] m_aPosition = 
		{
			{
				2,	// BT
				1,	// BL
				0,	// BB
				1,	// BR
				2,	// IGT
				3,	// IGL
				3,	// IGB
				5,	// IGR
				4,	// TGL
				4,	// TGR
				2,	// SMGL
				6,	// SMW
				5,	// SBGR
				5,	// SPH
				1,	// SPW
				10,	// SG
				4,	// SW
				4,	// SH
				2,	// EWG
				2,	// EHG
				0,	// ERG
				0	// ER
			},
			{
				1,	// BT
				0,	// BL
				1,	// BB
				2,	// BR
				2,	// IGT
				1,	// IGL
				3,	// IGB
				4,	// IGR
				3,	// TGL
				3,	// TGR
				2,	// SMGL
				8,	// SMW
				5,	// SBGR
				5,	// SPH
				5,	// SPW
				10,	// SG
				0,	// SW
				0,	// SH
				2,	// EWG
				2,	// EHG
				2,	// ERG
				5	// ER
			}
		};

		#endregion

		#region con/destructor
		/// <summary>
		/// A null result from GetVersionPresent means the OS lacks layered-window support.
		/// </summary>
		public RichTooltipWnd()
		{
			// check if we're running on Win2k/XP
			m_bSupportsLayered = OSFeature.Feature.GetVersionPresent(
				OSFeature.LayeredWindows) != null;
			
		}

		#endregion


		public void Show(int nX, int nY, Color foreColor, Color backColor, Color borderColor, Font font, string tooltip, int interval)
		{
			// Passes backColor again as the fade color, so the gradient collapses to one color;
			// the two trailing flags are both true.
			Show(nX, nY, foreColor, backColor, backColor, borderColor, font, tooltip, interval, true, true);
		}

		public void Show(int nX, int nY, Color foreColor, Color backColor, Color fadeColor, Color borderColor, Font font, string tooltip, int interval)
		{
			Show(nX, nY, foreColor, backColor, fadeColor, borderColor, font, tooltip, interval, true, true);
		}

		#region render methods

		protected void UpdateLayeredWindow() 
		{
			// The alpha steps are 0, 27, 54 and so on up to 243, ten repaints in all; the next
			// step, 270, ends the loop.
			for (int i = 0; i < 255; i += 27)
			{
				if (i == 254)
				{
					i = 255;
				}
				UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, (byte) i, true);
			}
			// The final full-opacity repaint makes sure the window ends fully opaque, because the
			// loop stops at 243; the closing timer starts only after the fade is done.
			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, 255, true);
			StartClosingTimer();
		}
		
		protected void UpdateLayeredWindow(byte alpha, bool wrap)
		{
			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, alpha, wrap);
		}

		protected void UpdateLayeredWindow(
			Point	point, 
			Size	size,
			byte	alpha,
			bool	wrap
			) 
		{
			// The bitmap must be 32bpp ARGB so the per-pixel alpha painted by Draw reaches the
			// layered window.
			Bitmap	bitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				Rectangle	rect = new Rectangle(0, 0, size.Width, size.Height);
				Draw(g, rect, wrap);
			}

			// A memory DC compatible with the screen DC holds the HBITMAP that UpdateLayeredWindow
			// reads from.
			IntPtr hDC				= User32.GetDC(IntPtr.Zero);
			IntPtr memDC			= Gdi32.CreateCompatibleDC(hDC);
			// The managed bitmap is disposed as soon as the GDI copy exists, because only hBitmap
			// is used from here on.
			IntPtr hBitmap			= bitmap.GetHbitmap(Color.FromArgb(0));
			bitmap.Dispose();
			IntPtr oldBitmap		= Gdi32.SelectObject(memDC, hBitmap);
			SIZE	s;
			s.cx					= size.Width;
			s.cy					= size.Height;
			POINT	p;
			p.x						= point.X;
			p.y						= point.Y;
			POINT	zero;
			zero.x					= 0;
			zero.y					= 0;

			BLENDFUNCTION blend	= new BLENDFUNCTION();
			blend.BlendOp					= (byte)WINBLENDOP.AC_SRC_OVER;		
			blend.BlendFlags				= (byte)WINBLENDFLAG.None;			
			// AC_SRC_ALPHA together with the constant alpha means each pixel's own alpha is scaled
			// by the fade level.
			blend.SourceConstantAlpha		= alpha;			
			blend.AlphaFormat				= (byte)WINBLENDSOURCE.AC_SRC_ALPHA;

			User32.UpdateLayeredWindow(
				Handle,
				hDC,
				ref p,
				ref s,
				memDC,
				ref zero,
				0,
				ref blend,
				ULWPARAM.ULW_ALPHA);

			// The old bitmap is selected back first so hBitmap is no longer selected into a DC
			// when it is deleted, and each GDI handle created above is freed.
			Gdi32.SelectObject(memDC, oldBitmap);
			User32.ReleaseDC(IntPtr.Zero, hDC);
			Gdi32.DeleteObject(hBitmap);
			Gdi32.DeleteDC(memDC);
		}

		protected void Draw(Graphics g, Rectangle rectWin, bool wrap)
		{
			SmoothingMode	mode			= g.SmoothingMode;
			g.SmoothingMode					= SmoothingMode.AntiAlias;

			// The content rectangle leaves room for the shadow. For a 100x40 window, rect is
			// 95x35, running from 0 to 95 across and 0 to 35 down.
			Rectangle rect = new Rectangle(
				0, 
				0, 
				rectWin.Width - 1 - m_aPosition[0, (int)PaintItem.SW],
				rectWin.Height - 1 - m_aPosition[0, (int)PaintItem.SH]);

			// The filled region is one pixel wider than rect and uses a corner value of 1. For the
			// 100x40 example it is 97x36.
			Region region = RoundRectUtils.GetInstance().GetRoundRectRegion(
				new Rectangle(
					0, 
					0, 
					rectWin.Width - m_aPosition[0, (int) PaintItem.SW] + 1, 
					rectWin.Height - m_aPosition[0, (int) PaintItem.SH]),
				1
				);

			g.FillRegion(m_oLLBrush, region);
			using (Pen pen = new Pen(m_oBorderColor))
			{
				// Each border line stops one pixel short of the corners, so the corners stay open
				// and look rounded.
				g.DrawLine(pen, rect.Left + 1, rect.Top, rect.Width - 1, rect.Top);
				g.DrawLine(pen, rect.Left, rect.Top + 1, rect.Left, rect.Bottom - 1);
				g.DrawLine(pen, rect.Left + 1, rect.Bottom, rect.Width, rect.Bottom);
				g.DrawLine(pen, rect.Right, rect.Top + 1, rect.Right, rect.Height - 1);
			}
			
			SizeF size = g.MeasureString(m_Tooltip, m_Font);
			// Text is limited to 350 pixels only when wrap is set and one unwrapped line would be
			// wider than that; the second measure then returns the wrapped height.
			if (wrap && (int) size.Width > 350)
			{
				size = g.MeasureString(m_Tooltip, m_Font, 350);
			}

			CharacterFormat		chars		= new CharacterFormat(m_Font, m_ForeColor);
			chars.Formatted					= true;

			ParagraphFormat		para		= new ParagraphFormat(
				ParagraphAlignment.Left,
				ParagraphVerticalAlignment.Top,
				true,
				false,
				StringTrimming.EllipsisCharacter,
				Brushes.Transparent);
			// The string is drawn 5 pixels wider than measured and placed 2 pixels inside the
			// border.
			Image				image			= StringDrawUtils.GetInstance().DrawWrappedString(
				m_Tooltip, 
				(int) size.Width + 5, 
				chars,  
				para);
			g.DrawImage(
				image,	 
				rect.Left + 2,  
				rect.Top + 2);
			
			// For the 100x40 example: right is 96, top is 4, bottom is 36 and left is 4.
			int right  = rect.Right  + 1;
			int top    = rect.Top    + m_aPosition[0, (int)PaintItem.SH];
			int bottom = rect.Bottom + 1;
			int left   = rect.Left   + m_aPosition[0, (int)PaintItem.SW];

			// Antialiasing is turned off again before the shadows, so they are painted with the
			// caller's smoothing mode.
			g.SmoothingMode = mode;
			// The horizontal band gets right (96) as its width, so it spans from x=4 to the
			// window's right edge, 4 pixels tall at y=36.
			DrawShadowHorizontal(g, left, bottom, right, m_aPosition[0, (int)PaintItem.SH]);
			// The vertical band starts at x=96, y=4, is 4 wide and gets a height of 31, which the
			// method draws as 32.
			DrawShadowVertical(g, right, top, m_aPosition[0, (int)PaintItem.SW], bottom - top - 1);
		}

		/// <summary>
		/// Layered windows get translucent black gradients; otherwise a solid darkened back color
		/// is used, since alpha would not show.
		/// </summary>
		protected void DrawShadowVertical(Graphics g, int left, int top, int width, int height)
		{
			if (m_bLayered == true)
			{
				Color start = Color.FromArgb(64, 0, 0, 0);
				Color end   = Color.FromArgb(48, 0, 0, 0);
				Color back  = Color.FromArgb(0, 0, 0, 0);

				// The top square is filled only if the band is tall enough. Its diagonal gradient
				// fades the corner into transparency, and the remaining strip then starts below
				// it.
				if (height >= m_nShadowLength)
				{
					using (LinearGradientBrush brush = new LinearGradientBrush(
							   new Point(left - m_nShadowLength, top + m_nShadowLength),
							   new Point(left + m_nShadowLength, top),
							   start, back))
					{
						g.FillRectangle(brush, left, top, m_nShadowLength, m_nShadowLength);
						top    += m_nShadowLength;
						height -= m_nShadowLength;
					}
				}

				// A left-to-right gradient from alpha 48 down to 0 over the band width.
				using (LinearGradientBrush brush = new LinearGradientBrush(
						   new Point(left, 0),
						   new Point(left + width, 0),
						   end, back))
				{
					g.FillRectangle(brush, left, top, width, height + 1);
				}
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
				{
					g.FillRectangle(brush, left, top, width, height + 1);
				}
			}
		}

		/// <summary>
		/// Mirrors DrawShadowVertical for the bottom band. The bottom-right corner comes from the
		/// cached bitmap instead of a gradient.
		/// </summary>
		protected void DrawShadowHorizontal(Graphics g, int left, int top, int width, int height)
		{
			if (m_bLayered == true)
			{
				Color start = Color.FromArgb(48, 0, 0, 0);
				Color back  = Color.FromArgb(0, 0, 0, 0);
				
				if (width >= m_nShadowLength)
				{
					// Any exception from drawing the corner is ignored, and the band is still
					// drawn.
					try 
					{
						g.DrawImageUnscaled(
							GetShadowCache(m_nShadowLength, height),
							left + width - m_nShadowLength,
							top);
					}
					catch 
					{
					}
					// Narrowing the band keeps the gradient from painting over the corner bitmap.
					width -= m_nShadowLength;
				}
				
				// Both points share an x value, so the gradient depends only on y: alpha 48 at the
				// top edge down to 0 at the bottom. The large x value has no effect.
				using (LinearGradientBrush brush = new LinearGradientBrush(
						   new Point(9999, top),
						   new Point(9999, top + height),
						   start, back))
				{
					g.FillRectangle(brush, left, top, width, height);
				}
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
				{
					g.FillRectangle(brush, left, top, width, height);
				}
			}
		}

		#endregion
		
		#region auto-closing timer methods

		private void StartClosingTimer() 
		{
			// Each call stops the timer of the call before and makes a new one-shot timer. It
			// raises Elapsed on a thread-pool thread, which posts the close back to the
			// synchronization context of the thread that started it, where there is one.
			if (m_oClosingTimer != null)
			{
				m_oClosingTimer.Enabled = false;
				m_oClosingTimer.Dispose();
			}
			System.Timers.Timer timer = new System.Timers.Timer(m_Interval);
			m_oClosingTimer = timer;
			m_oClosingContext = System.Threading.SynchronizationContext.Current;
			timer.Elapsed += new ElapsedEventHandler(OnClosingTimer);
			timer.Enabled = true;
		}
		
		/// <summary>
		/// Runs on a thread-pool thread. It stops and disposes the timer that fired, then closes
		/// the window on the captured context, or inline if no context was captured.
		/// </summary>
		private void OnClosingTimer(object sender,
			ElapsedEventArgs args) 
		{
			System.Timers.Timer timer = sender as System.Timers.Timer;
			if(timer == null) 
			{
				return;
			}
			timer.Enabled = false;
			timer.Dispose();
			System.Threading.SynchronizationContext context = m_oClosingContext;
			if (context != null)
			{
				context.Post(delegate(object state) { CloseIfCurrent(timer); }, null);
			}
			else
			{
				CloseIfCurrent(timer);
			}
		}

		private void CloseIfCurrent(System.Timers.Timer timer)
		{
			// A timer replaced by a later StartClosingTimer call must not hide the window the
			// newer timer now controls.
			if (timer != m_oClosingTimer)
			{
				return;
			}
			m_oClosingTimer = null;
			Hide();
		}
		
		#endregion
		
		#region other protected methods
		public void Hide() 
		{
			// Command 0 is SW_HIDE. ReleaseHandle then detaches the NativeWindow from the HWND
			// without destroying it.
			User32.ShowWindow(Handle, 0);
			ReleaseHandle();
			m_bExitLoop = true;
			m_Visible = false;
		}

		public bool Visible
		{
			get
			{
				return m_Visible;
			}
		}

		protected POINT MousePositionToClient(POINT point) 
		{
			POINT p;
			p.x = point.x;
			p.y = point.y;
			
			User32.ScreenToClient(Handle, ref p);
			return p;
		}

		protected POINT MousePositionToScreen(POINT point) 
		{
			POINT p;
			p.x = point.x;
			p.y = point.y;
			
			User32.ClientToScreen(Handle, ref p);
			return p;
		}

		/// <summary>
		/// The mouse position is packed into lParam, x in the low word and y in the high word. The
		/// short casts keep negative coordinates on monitors left of or above the primary one.
		/// </summary>
		protected POINT MousePositionToScreen(MSG msg) 
		{
			POINT p;
			p.x = (short) (((int)msg.lParam) & 0xFFFF);
			p.y = (short) ((((int)msg.lParam) >> 16) & 0xFFFF);
			
			// Non-client mouse messages already carry screen coordinates, so only client-area
			// messages are converted, using the window the message was sent to.
			if (msg.message != (int) Msg.WM_NCLBUTTONUP 
				&& msg.message != (int) Msg.WM_NCMBUTTONUP 
				&& msg.message != (int) Msg.WM_NCRBUTTONUP 
				&& msg.message != (int) Msg.WM_NCXBUTTONUP 
				&& msg.message != (int) Msg.WM_NCLBUTTONDOWN 
				&& msg.message != (int) Msg.WM_NCMBUTTONDOWN 
				&& msg.message != (int) Msg.WM_NCRBUTTONDOWN 
				&& msg.message != (int) Msg.WM_NCXBUTTONDOWN) 
			{
				User32.ClientToScreen(msg.hwnd, ref p);
			}
			return p;
		}
		
		/// <summary>
		/// Same conversion as the MSG overload, for a WinForms Message.
		/// </summary>
		protected POINT MousePositionToScreen(Message msg) 
		{
			POINT p;
			p.x = (short) (((int)msg.LParam) & 0xFFFF);
			p.y = (short) ((((int)msg.LParam) >> 16) & 0xFFFF);
			
			if (msg.Msg != (int) Msg.WM_NCLBUTTONUP 
				&& msg.Msg != (int) Msg.WM_NCMBUTTONUP 
				&& msg.Msg != (int) Msg.WM_NCRBUTTONUP 
				&& msg.Msg != (int) Msg.WM_NCXBUTTONUP 
				&& msg.Msg != (int) Msg.WM_NCLBUTTONDOWN 
				&& msg.Msg != (int) Msg.WM_NCMBUTTONDOWN 
				&& msg.Msg != (int) Msg.WM_NCRBUTTONDOWN 
				&& msg.Msg != (int) Msg.WM_NCXBUTTONDOWN) 
			{
				User32.ClientToScreen(msg.HWnd, ref p);
			}
			return p;
		}


		#endregion

		#region static methods

		/// <summary>
		/// Builds a black bitmap whose alpha fades toward the right and bottom edges. It is rebuilt
		/// only when the requested size changes, and the previous bitmap is disposed first.
		/// </summary>
		protected unsafe static Bitmap GetShadowCache(int width, int height)
		{
			if (m_nShadowCacheWidth  == width &&
				m_nShadowCacheHeight == height &&
				m_oShadowCache       != null)
			{
				return m_oShadowCache;
			}
			
			if (m_oShadowCache != null)
			{
				m_oShadowCache.Dispose();
			}

			Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			System.Drawing.Imaging.BitmapData data = bitmap.LockBits(
				new Rectangle(0, 0, width, height), 
				System.Drawing.Imaging.ImageLockMode.WriteOnly, 
				System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			
			uint* pPixel = (uint*) data.Scan0;
			for (int y = 0; y < height; y++)
			{
				// Stride is in bytes; shifting right by 2 turns it into an index into 32-bit
				// pixels.
				int k = (data.Stride * y) >> 2;
				// For height 4: v is 51 at y=0 and 12 at y=3.
				int v = (64 * (height - y)) / (height + 1);

				for (int x = 0; x < width; x++)
				{
					// For width 4 with v=51: u is 40 at x=0 and 10 at x=3. Writing only u into the
					// top byte gives black pixels whose alpha is u.
					int    u = (v * (width - x)) / (width + 1);

					pPixel[k + x] = (uint) (u << 24);
				}
			}
			bitmap.UnlockBits(data);

			m_oShadowCache		= bitmap;
			m_nShadowCacheWidth	= width;
			m_nShadowCacheHeight= height;
			
			return m_oShadowCache;
		}

		/// <summary>
		/// Blends front over back with an alpha from 0 to 255, ignoring the alpha of both inputs,
		/// and returns an opaque color. For white over black at alpha 128, each channel becomes
		/// 128.
		/// </summary>
		protected Color CalculateColor(Color front,
			Color				back,
			int					alpha)
		{
			Color				frontColor	= Color.FromArgb(255, front);
			Color				backColor	= Color.FromArgb(255, back);
			
			float				frontRed	= frontColor.R;
			float				frontGreen	= frontColor.G;
			float				frontBlue	= frontColor.B;
			float				backRed		= backColor.R;
			float				backGreen	= backColor.G;
			float				backBlue	= backColor.B;
			
			float				fRed		= (frontRed   * alpha) / 255 + backRed   * ((255 - alpha) / 255.0f);
			float				fGreen		= (frontGreen * alpha) / 255 + backGreen * ((255 - alpha) / 255.0f);
			float				fBlue		= (frontBlue  * alpha) / 255 + backBlue  * ((255 - alpha) / 255.0f);
			
			// Casting to byte truncates the fraction rather than rounding.
			byte				red			= (byte) fRed;
			byte				green		= (byte) fGreen;
			byte				blue		= (byte) fBlue;
			
			return Color.FromArgb(255, red, green, blue);
		}
		#endregion

		#region message handling

		/// <summary>
		/// Every message, WM_LBUTTONDOWN included, goes to the base NativeWindow handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			int msg = m.Msg;
            if (msg == (int)Msg.WM_LBUTTONDOWN)
            {
                base.WndProc(ref m);
                return;
            }
			
			base.WndProc(ref m);
		}

		#endregion
	};
}
