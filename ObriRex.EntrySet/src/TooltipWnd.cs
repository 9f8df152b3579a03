using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Tooltip implementation
	/// </summary>
	internal class TooltipWnd : NativeWindow
	{
		// Shadow specification
		private static int				m_nShadowLength		= 4;
		private static Bitmap			m_oShadowCache		= null;						
		private static int				m_nShadowCacheWidth	= 0;
		private static int				m_nShadowCacheHeight= 0;

		private bool					m_bLayered;					// Layered state

		// Color specification
		private Color					m_oBackColor;
		private Color					m_oFadeColor;
		private Color					m_oControlLL;
		private Color					m_oBorderColor		= Color.FromArgb(170, 142, 125); 
		private Size					m_oCurrentSize;	
		private Point					m_oScreenPos;
		private Point					m_oCurrentPoint;
		private Brush					m_oLLBrush;
		protected bool					m_bMouseOver;
		private bool					m_bSupportsLayered;

		private Color					m_ForeColor;
		private Font					m_Font;
		private string					m_Tooltip;
		private bool					m_bExitLoop;
		private bool					m_Visible;
		private int						m_Interval = 1000;	// default ShowAlwaysTime
		private Form					m_Host;

		private enum PaintItem
		{
            BT,         // BottomRight & TopRight & BottomLeft & TopLeft
            BL,         // BottomLeft & TopLeft
            BB,         // BottomRight & BottomLeft
            BR,         // BottomRight & TopRight
            IGT,        // AdditionalGapTop
            IGL,        // AdditionalGapLeft
            IGB,        // AdditionalGapBottom
            IGR,        // AdditionalGapRight
            TGL,        // TailedGapLeft
            TGR,        // TailedGapRight
            SMGL,       // SmallGapLeft
            SMW,        // SmallWidth
            SBGR,       // SmallBottomGapRight
            SPH,        // SmallPicHeight
            SPW,        // SmallPicWidth
            SG,         // ShadowGap
            SW,         // ShadowSpec Width
            SH,         // ShadowSpec Height
            EWG,        // Effect Wedge Gap
            EHG,        // Effect Height Gap
            ERG,        // Effect Radius Gab
            ER,         // Effect Radius
        }
        private static readonly int[,] m_aPosition =
            { {
            2, 1, 0, 1, 2, 3, 3, 5, 4, 4, 2, 6, 5, 5, 1, 10, 4, 4, 2, 2, 0, 0
            }, {
            1, 0, 1, 2, 2, 1, 3, 4, 3, 3, 2, 8, 5, 5, 5, 10, 0, 0, 2, 2, 2, 5
            } };

		/// <summary>
		/// Constructor
		/// </summary>
		public TooltipWnd()
		{
			// Layered windows need OS support; without it the window is created without
			// WS_EX_LAYERED and no fade or alpha shadow is drawn.
			m_bSupportsLayered = OSFeature.Feature.GetVersionPresent( OSFeature.LayeredWindows ) != null;
		}
		/// <summary>
		/// Display the tooltip.
		/// </summary>
		/// <param name="nX"></param>
		/// <param name="nY"></param>
		/// <param name="foreColor"></param>
		/// <param name="backColor"></param>
		/// <param name="borderColor"></param>
		/// <param name="font"></param>
		/// <param name="tooltip"></param>
		/// <param name="interval"></param>
		public void Show( int nX, int nY, Color foreColor, Color backColor, Color borderColor, 
			Font font, string tooltip, int interval )
		{
			// The back colour is passed twice, so the gradient has no visible fade.
			Show( nX, nY, foreColor, backColor, backColor, borderColor, font, tooltip, interval, true, true );
		}

		/// <summary>
		/// Display the tooltip.
		/// </summary>
		/// <param name="nX"></param>
		/// <param name="nY"></param>
		/// <param name="foreColor"></param>
		/// <param name="backColor"></param>
		/// <param name="fadeColor"></param>
		/// <param name="borderColor"></param>
		/// <param name="font"></param>
		/// <param name="tooltip"></param>
		/// <param name="interval"></param>
		public void Show( int nX, int nY, Color foreColor, Color backColor, Color fadeColor, Color borderColor, Font font, string tooltip, int interval )
		{
			Show(nX, nY, foreColor, backColor, fadeColor, borderColor, font, tooltip, interval, true, true);
		}

		/// <summary>
		/// Display the tooltip.
		/// </summary>
		/// <param name="nX"></param>
		/// <param name="nY"></param>
		/// <param name="foreColor"></param>
		/// <param name="backColor"></param>
		/// <param name="fadeColor"></param>
		/// <param name="borderColor"></param>
		/// <param name="font"></param>
		/// <param name="tooltip"></param>
		/// <param name="interval"></param>
		public void Show( int nX, int nY, 
			Color foreColor, Color backColor, Color fadeColor, Color borderColor, Font font, string tooltip,
			int interval, bool animate, bool wrap)
		{
			m_Font				= font;
			m_ForeColor			= foreColor;
			m_oBorderColor		= borderColor;
			m_oBackColor		= backColor;
			m_oFadeColor		= fadeColor;
			m_Interval			= interval;
			m_Tooltip			= tooltip;

			// Layered mode is fixed per call from the OS check made once in the constructor.
			m_bLayered			= m_bSupportsLayered;

			// Create the window
			CreateParams cp = new CreateParams();
			cp.Caption = "ObriRex.TooltipWnd";

			// Recalculate our window layout
			RecalcLayout(wrap);

			// Setup the client rectangle and tell Windows to size us.
			int w = SystemInformation.VirtualScreen.Height;
			int h = SystemInformation.VirtualScreen.Width;
			// Clamping only pulls the window back from the right and bottom edges; a negative
			// start stays negative.
			if (nX + m_oCurrentSize.Width > h)
			{
				nX = h - m_oCurrentSize.Width;
			}
			if (nY + m_oCurrentSize.Height > w)
			{
				nY = w - m_oCurrentSize.Height;
			}
			m_oScreenPos			= new Point( nX, nY );
			Size size				= m_oCurrentSize;
			Point screenPos			= m_oScreenPos;										

			cp.X					= nX;
			cp.Y					= nY;
			cp.Height				= size.Height;
			cp.Width				= size.Width;
			cp.Parent				= IntPtr.Zero;
			cp.Style				=  unchecked( (int)WindowStyles.WS_POPUP );
			cp.ExStyle				= (int)( WindowStyles.WS_EX_TOPMOST | WindowStyles.WS_EX_TOOLWINDOW );
			if (m_bLayered)
			{
				cp.ExStyle			+= (int)WindowStyles.WS_EX_LAYERED;
			}

			// Create window
			if( this.Handle == IntPtr.Zero )
				this.CreateHandle( cp );
			m_oCurrentSize = size;
			m_oCurrentPoint = screenPos;			// Start shown

			if ( m_bLayered )
			{
				try
				{
					// The fade runs on a background thread so this thread can reach the message pump
					// below while the alpha steps are pushed.
					if ( animate )
					{
						User32.ShowWindow(Handle, (int)ShowWindowCommands.SW_SHOWNOACTIVATE);			// show the whole window all at once
						Thread thr = new Thread( new ThreadStart( UpdateLayeredWindow ) );
						thr.IsBackground = true;
						thr.Start();
					}
					else 
					{
						UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, 255, wrap);
						User32.ShowWindow(Handle, (int)ShowWindowCommands.SW_SHOWNOACTIVATE);			// show the whole window all at once
						StartClosingTimer();
						// Sleep for 100 ms after showing the window at full alpha.
						Thread.Sleep( 100 );
					}
				}
				catch ( EntryPointNotFoundException )
				{
					// Mono lacks ShowWindow and the layered window calls: a borderless form shows
					// the drawn tooltip instead of this window until the closing timer ends the loop.
					m_Host = new Form();
					m_Host.FormBorderStyle = FormBorderStyle.None;
					m_Host.ShowInTaskbar = false;
					m_Host.StartPosition = FormStartPosition.Manual;
					m_Host.TopMost = true;
					m_Host.Bounds = new Rectangle( m_oCurrentPoint, m_oCurrentSize );
					m_Host.Paint += delegate( object sender, PaintEventArgs e ) { Draw( e.Graphics, new Rectangle( Point.Empty, m_oCurrentSize ), wrap ); };
					m_Host.Show();
					StartClosingTimer();
				}
			}
			else
			{
				User32.ShowWindow(Handle, (int)ShowWindowCommands.SW_SHOWNOACTIVATE);
				using ( Graphics g = Graphics.FromHwnd( Handle ) )
					Draw( g, new Rectangle( Point.Empty, m_oCurrentSize ), wrap );
				StartClosingTimer();
			}

			// Our message pump
			m_bExitLoop = false;
			while( !m_bExitLoop )
			{
				m_Visible = true;
				Application.DoEvents();
			}
			m_Visible = false;
			if ( m_Host != null )
			{
				m_Host.Dispose();
				m_Host = null;
			}
		}

		/// <summary>
		/// Animate the layered window
		/// </summary>
		protected void UpdateLayeredWindow()
		{
			// Alpha climbs in steps of 3 (0, 3 ... 252), so 254 is never hit and the final call
			// below draws full opacity.
			for ( int i = 0; i < 255; i += 3 )
			{
				if (i == 254)
				{
					i = 255;
				}
				UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, (byte)i, true);
			}
			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, 255, true);
			// The closing timer starts only after the fade ends, so the visible time is the fade
			// plus the interval.
			StartClosingTimer();
		}


		/// <summary>
		/// Update the layered window 
		/// </summary>
		protected void UpdateLayeredWindow(byte alpha, bool wrap)
		{
			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, alpha, wrap);
		}
		/// <summary>
		/// Update the layered window 
		/// </summary>
		protected void UpdateLayeredWindow( Point point, Size size, byte alpha, bool wrap )
		{
			// Get our layered window to draw in
			using ( Bitmap bmp = new Bitmap( size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb ) )
			using ( Graphics g = Graphics.FromImage( bmp) )
			{			// Draw into the bitmap
				Rectangle rect			= new Rectangle( 0, 0, size.Width, size.Height );
				Draw( g, rect, wrap );

				// Get destination window refreshed
				IntPtr screenDc			= User32.GetDC(IntPtr.Zero);
				IntPtr memDc			= Gdi32.CreateCompatibleDC(screenDc);
				// The HBITMAP keeps per-pixel alpha, which ULW_ALPHA with AC_SRC_ALPHA below uses
				// for the soft shadow edges.
				IntPtr hBitmap			= bmp.GetHbitmap( Color.FromArgb(0) );
				IntPtr oldBitmap		= Gdi32.SelectObject( memDc, hBitmap );

				// Get parameters ready for API
				SIZE sizeWin			= new SIZE();
				sizeWin.cx				= size.Width;
				sizeWin.cy				= size.Height;				
				POINT pointPtrDest		= new POINT();
				pointPtrDest.x			= point.X;
				pointPtrDest.y			= point.Y;
				POINT pointPtrSrc		= new POINT();
				pointPtrSrc.x			= 0;
				pointPtrSrc.y			= 0;	
			
				// Copy our layered window to the desktop
				BLENDFUNCTION blend				= new BLENDFUNCTION();
				blend.BlendOp					= (byte)GdiCommands.AC_SRC_OVER;
				blend.BlendFlags				= (byte)0;
				blend.SourceConstantAlpha		= alpha;
				blend.AlphaFormat				= (byte)GdiCommands.AC_SRC_ALPHA;

				User32.UpdateLayeredWindow
					(
					Handle,
					screenDc,
					ref pointPtrDest,
					ref sizeWin,
					memDc,
					ref pointPtrSrc,
					0,
					ref blend,
					(int) GdiCommands.ULW_ALPHA
					);

				// Clean up
				Gdi32.SelectObject( memDc, oldBitmap );
				User32.ReleaseDC(IntPtr.Zero, screenDc );
				Gdi32.DeleteObject( hBitmap );
				Gdi32.DeleteDC(memDc);
			}
		}
		/// <summary>
		/// Draw the tooltip
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rectWin"></param>
		protected void Draw(Graphics g, Rectangle rectWin, bool wrap)
		{
			SmoothingMode oOldSmooth		= g.SmoothingMode;
			g.SmoothingMode					= SmoothingMode.AntiAlias;
			// Draw the shadow
			Rectangle borderRect			= new Rectangle(0, 0, rectWin.Width - 1 - m_aPosition[0, (int)PaintItem.SW], 
				(rectWin.Height - 1 - m_aPosition[0, (int)PaintItem.SH]));
            Rectangle lableRect             = new Rectangle(0, 0, rectWin.Width - m_aPosition[0, (int)PaintItem.SW] + 1,
                        (rectWin.Height - m_aPosition[0, (int)PaintItem.SH]));
            Region rgn                      = RoundRectUtils.GetInstance().GetRoundRectRegion(lableRect, 1);
			g.FillRegion(m_oLLBrush, rgn);

            rgn.Dispose();
            // Draw border
			using ( Pen pen = new Pen(m_oBorderColor) )
			{
                g.DrawLine(pen, borderRect.Left + 1, borderRect.Top, borderRect.Width - 1, borderRect.Top);
                g.DrawLine(pen, borderRect.Left, borderRect.Top + 1, borderRect.Left, borderRect.Bottom - 1);
                g.DrawLine(pen, borderRect.Left + 1, borderRect.Bottom, borderRect.Width, borderRect.Bottom);
                g.DrawLine(pen, borderRect.Right, borderRect.Top + 1, borderRect.Right, borderRect.Height - 1); 
			}

            // This must use the same 350 px wrap width as RecalcLayout or the text will not fit
            // the window that was sized for it.
            SizeF szf   =  g.MeasureString(m_Tooltip, m_Font);

            if (wrap && (int)szf.Width > 350)
                szf     = g.MeasureString(m_Tooltip, m_Font, 350);

            using (Brush brush = new SolidBrush(m_ForeColor))
            {
                g.DrawString(m_Tooltip, m_Font, brush, new Rectangle(borderRect.Left + 2, borderRect.Top + 2, (int)szf.Width + 5, (int)szf.Height + 7));
                brush.Dispose();
            }

            // The shadow strips start right of and below the border; the corner offsets leave the
            // top-right and bottom-left of the shadow empty.
            int nRight                  = borderRect.Right + 1;
            int nTop                    = borderRect.Top + m_aPosition[0, (int)PaintItem.SH];
            int nBottom                 = borderRect.Bottom + 1;
            int nLeft                   = borderRect.Left + m_aPosition[0, (int)PaintItem.SW];

            // The old smoothing mode is restored before the shadow is drawn, so its edges are not
            // anti-aliased.
            g.SmoothingMode = oOldSmooth;
            DrawShadowHorizontal(g, nLeft, nBottom, nRight, m_aPosition[0, (int)PaintItem.SH]);
            DrawShadowVertical(g, nRight, nTop, m_aPosition[0, (int)PaintItem.SW], nBottom - nTop - 1);
		}

		/// <summary>
		/// Create the background shadow.
		/// </summary>
		protected void DrawShadowVertical(Graphics g, int left, int top, int width, int height)
		{
			if (m_bLayered)
			{
				// Only in layered mode are we actually capable
				// of creating our more fancy alpha blended shadow
				Color darkColor = Color.FromArgb(64, 0, 0, 0);
				Color darkColor2 = Color.FromArgb(48, 0, 0, 0);
				Color lightColor = Color.FromArgb(0, 0, 0, 0);

				// The diagonal corner piece is drawn only if the strip is at least one shadow
				// length tall; otherwise only the plain strip below is drawn.
				if (height >= m_nShadowLength)
				{
					// The left top corner
					// Top and left can not be 0
					using ( LinearGradientBrush brush = 
						new LinearGradientBrush(
						new Point(left - m_nShadowLength, top + m_nShadowLength),
						new Point(left + m_nShadowLength, top),
						darkColor,
						lightColor) )
					{
                        g.FillRectangle(brush, left, top, m_nShadowLength, m_nShadowLength);
						// Have to clean up
						top += m_nShadowLength;
						height -= m_nShadowLength;
					}
				}
				// And one othe remaining area
				using ( LinearGradientBrush brush = 
					new LinearGradientBrush(
					new Point(left, 0),
					new Point(left + width, 0),
					darkColor2,
					lightColor) )
				{
                    // The extra pixel of height meets the bottom strip at the corner.
                    g.FillRectangle(brush, left, top, width, height + 1);	// Extra to get right edge below
				}
			}
			else
			{
                using ( SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)) )
				{
                    g.FillRectangle(brush, left, top, width, height + 1);
				}
			}
		}
		protected void DrawShadowHorizontal(Graphics g, int left, int top, int width, int height)
		{
			if (m_bLayered)
			{
				// Only in layered mode are we actually capable
				// of creating our more fancy alpha blended shadow
				Color darkColor = Color.FromArgb(48, 0, 0, 0);
				Color lightColor = Color.FromArgb(0, 0, 0, 0);

				// The bottom-right corner comes from the cached bitmap; if it is drawn, the
				// gradient strip is shortened so the two do not overlap.
				if (width >= m_nShadowLength)
				{
					// The right bottom corner
					try
					{
						// Any error drawing the cached corner is swallowed and only that corner is
						// left out.
						g.DrawImageUnscaled(GetShadowCache(m_nShadowLength, height), left + width - m_nShadowLength, top );
					}
					catch {}
					width -= m_nShadowLength;
				}
				// And one other vertical area
				using ( LinearGradientBrush brush = 
					new LinearGradientBrush(
					new Point(0, top),
					new Point(0, top + height),
					darkColor,
					lightColor) )
				{
                    g.FillRectangle(brush, left, top, width, height);
				}
			}
			else
			{
                using ( SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)) )
				{
                    g.FillRectangle(brush, left, top, width, height);
				}
			}
		}

		// Create a timer which will close the tooltip when necessary
		private void StartClosingTimer()
		{
			// Each call makes a new one-shot timer that fires on a thread-pool thread, so Hide
			// runs off the UI thread.
			System.Timers.Timer timer		= new System.Timers.Timer( m_Interval );
			timer.Elapsed					+= new System.Timers.ElapsedEventHandler( OnClosingTimer);
			timer.Enabled					= true;
		}
		// Timer has elapsed, so close the tooltip
		private void OnClosingTimer( object sender, System.Timers.ElapsedEventArgs args)
		{
			System.Timers.Timer timer		= sender as System.Timers.Timer;
			if ( timer == null )
				return;

			// Disable the timer and dispose outself, we don't need it now
			timer.Enabled					= false;
			timer.Dispose();
			Hide();
		}
		/// <summary>
		/// Sets the control width and height to correctly fit around the text
		/// </summary>
		protected void RecalcLayout(bool wrap)
		{
			// Work out the blended control color
			m_oControlLL					= CalculateColor( SystemColors.Window, m_oBackColor, 220 );

			// The handle does not exist yet on the first call, so the measuring Graphics comes
			// from a null window, which is the screen.
			Graphics g = Graphics.FromHwnd( Handle );
			// Set the control dimensions
			SizeF sizef						= g.MeasureString( m_Tooltip, m_Font );

            if (wrap)
            {
                if ((int)sizef.Width > 350)
                    sizef                   = g.MeasureString(m_Tooltip, m_Font, 350);
                
                // The 14 px width pad and three IGB gaps (3 × 3 = 9 px) of height leave room for
                // the text margins and shadow.
                m_oCurrentSize              = new Size((int)sizef.Width  + 14,
                                                        (int)sizef.Height + m_aPosition[0, (int)PaintItem.IGB] * 3 );
            }
            else
                m_oCurrentSize				= new Size((int)sizef.Width + 14, 
                                                        (int)sizef.Height + m_aPosition[0, (int)PaintItem.IGB] * 3 );
						
			// Move the backcolor into a brush ready for later painting
			Rectangle rect					= new Rectangle( 0, 0, m_oCurrentSize.Width + m_aPosition[0, (int)PaintItem.IGT] - 1, 
                                                        m_oCurrentSize.Height + 1);
			if ( m_oLLBrush != null )
			{
				try
				{
					m_oLLBrush.Dispose();
				}
				catch {}
			}
			// Factors 0, 0.23, 1 at positions 0, 0.5, 1 keep the top half close to the back colour
			// and move to the fade colour mostly in the lower half.
			m_oLLBrush						= new LinearGradientBrush( rect, m_oBackColor, m_oFadeColor, LinearGradientMode.Vertical );

            Blend           blend           = new Blend();
            blend.Positions                 = new float[3] { 0.0F, 0.5F, 1.0F };
            blend.Factors                   = new float[3] { 0.0F, 0.23F, 1.0F };

            ((LinearGradientBrush)m_oLLBrush).Blend = blend;
		}

		public void Hide()
		{
			try
			{
				User32.ShowWindow(Handle, (int)ShowWindowCommands.SW_HIDE);
			}
			catch ( EntryPointNotFoundException )
			{
				// Mono: the host form closes when Show's loop ends.
			}
			try
			{
				DestroyHandle();
			}
			catch ( InvalidCastException )
			{
				// Mono destroys only the windows of controls: this one is let go.
				ReleaseHandle();
			}
			// Setting the flag ends the message pump in Show, which then returns.
			m_bExitLoop					= true;
			m_Visible					= false;
		}
		/// <summary>
		/// Converts a Screen position to a client position
		/// </summary>
		protected POINT MousePositionToClient(POINT point)
		{
			POINT pointRet;
			pointRet.x	= point.x;
			pointRet.y	= point.y;
			User32.ScreenToClient( Handle, ref pointRet );
			return pointRet;
		}



		/// <summary>
		/// Translate point from window coordinates into screen coordinates
		/// </summary>
		protected POINT MousePositionToScreen(POINT point)
		{		
			POINT pointRet;
			pointRet.x	= point.x;
			pointRet.y	= point.y;
			User32.ClientToScreen(Handle, ref pointRet);
			return pointRet;
		}
		/// <summary>
		/// Translate point from window coordinates into screen coordinates
		/// </summary>
		protected POINT MousePositionToScreen(MSG msg)
		{
			POINT point;
			// The mouse coordinates are read as signed 16-bit values, so points left of or above
			// the origin stay negative.
			point.x	= (short)((int)msg.lParam & 0xffff);
			point.y = (short)(((int)msg.lParam >> 16) & 0xffff);
			// Mouse and button-down messages listed here are not mapped to the screen; every other
			// message is.
			if (msg.message != (int)KeyboardMessages.WM_RBUTTONDOWN && 
				msg.message != (int)KeyboardMessages.WM_NCRBUTTONDOWN &&
				msg.message != (int)KeyboardMessages.WM_MBUTTONDOWN &&
				msg.message != (int)KeyboardMessages.WM_NCMBUTTONDOWN &&
				msg.message != (int)KeyboardMessages.WM_LBUTTONDOWN &&
				msg.message != (int)KeyboardMessages.WM_NCLBUTTONDOWN &&
				msg.message != (int)KeyboardMessages.WM_NCMOUSEMOVE &&
				msg.message != (int)KeyboardMessages.WM_MOUSEMOVE)
			{
				User32.ClientToScreen(msg.hwnd, ref point);
			}
			return point;
		}
		/// <summary>
		/// Translate point from window coordinates into screen coordinates
		/// </summary>
		protected POINT MousePositionToScreen(Message msg)
		{
			POINT point;
			point.x	= (short)((int)msg.LParam & 0xffff);
			point.y = (short)(((int)msg.LParam >> 16) & 0xffff);
			if (msg.Msg != (int)KeyboardMessages.WM_RBUTTONDOWN && 
				msg.Msg != (int)KeyboardMessages.WM_NCRBUTTONDOWN &&
				msg.Msg != (int)KeyboardMessages.WM_MBUTTONDOWN &&
				msg.Msg != (int)KeyboardMessages.WM_NCMBUTTONDOWN &&
				msg.Msg != (int)KeyboardMessages.WM_LBUTTONDOWN &&
				msg.Msg != (int)KeyboardMessages.WM_NCLBUTTONDOWN &&
				msg.Msg != (int)KeyboardMessages.WM_NCMOUSEMOVE &&
				msg.Msg != (int)KeyboardMessages.WM_MOUSEMOVE)
			{
				User32.ClientToScreen(msg.HWnd, ref point);
			}
			return point;
		}

		/// <summary>
		/// Returns a bitmap of at least the given width and height representing the
		/// correctly alpha-blended shadow to be painted.
		/// </summary>
		protected static Bitmap GetShadowCache( int width, int height )
		{
			// One bitmap is shared by all instances and rebuilt only when the size asked for
			// changes.
			if (m_nShadowCacheWidth == width &&
				m_nShadowCacheHeight == height &&
				m_oShadowCache != null)
				return m_oShadowCache;

			// Create a new bitmap
			if (m_oShadowCache != null)
				m_oShadowCache.Dispose();
			Bitmap bmp					= new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb );
			System.Drawing.Imaging.BitmapData bmpData= bmp.LockBits(new Rectangle(0, 0, width, height),
				System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb );
			unsafe
			{
				uint* pbits				=(uint*)(void*) bmpData.Scan0;
				for ( int i = 0; i < height; i++)
				{
					int stride			= bmpData.Stride * i / 4;
					// Alpha starts near 64 and falls linearly in both directions; with 4 × 4 the
					// first pixel is 64·4/5 = 51, then 51·4/5 = 40.
					int w				= 64 * ( height - i ) / ( height + 1);	// Falls off with height
					for ( int j = 0; j < width; j++ )
					{
						int h			= w * ( width - j ) / ( width + 1 );	// Falls off with width
						// Don't do PARGB value, don't know why, but works this way
						pbits[stride+j]	= (uint)( h << 24 );
					}
				}
			}
			bmp.UnlockBits(bmpData);
			m_oShadowCache				= bmp;
			m_nShadowCacheWidth			= width;
			m_nShadowCacheHeight		= height;
			return (Bitmap)m_oShadowCache;
		}

		/// <summary>
		/// Helper function to calculate a blend of an alpha value against a background
		/// </summary>
		protected Color CalculateColor(Color front, Color back, int alpha)
		{
			// Input alpha is dropped; only RGB is mixed. With alpha 220, each channel is 220/255
			// front plus 35/255 back, truncated.
			Color frontColor			= Color.FromArgb( 255, front );
			Color backColor				= Color.FromArgb( 255, back );
	
			float frontRed				= frontColor.R;
			float frontGreen			= frontColor.G;
			float frontBlue				= frontColor.B;
			float backRed				= backColor.R;
			float backGreen				= backColor.G;
			float backBlue				= backColor.B;

			float fRed					= (float)frontRed * alpha / 255 + backRed * ((float)(255-alpha) / 255);
			float fGreen				= (float)frontGreen * alpha / 255 + backGreen * ((float)(255-alpha) / 255);
			float fBlue					= (float)frontBlue * alpha / 255 + backBlue * ((float)(255-alpha) / 255);

			byte newRed					= (byte)fRed;
			byte newGreen				= (byte)fGreen;
			byte newBlue				= (byte)fBlue;

			return Color.FromArgb(255, newRed, newGreen, newBlue);
		}
		public bool Visible
		{
			get 
			{
				return m_Visible;
			}
		}
		protected override void WndProc(ref Message m) 
		{
			int msg						= m.Msg;
			switch( msg )
			{
				case (int)KeyboardMessages.WM_ERASEBKGND:
					base.WndProc( ref m );
					return;
				default:
					break;
			}
			base.WndProc( ref m );
			return;
		}
	}
}
