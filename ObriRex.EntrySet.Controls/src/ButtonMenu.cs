/*
 * Renders a popup menu for a CommandButton as a native layered window: each frame is drawn into a
 * 32-bit ARGB bitmap and pushed to the screen with the Win32 UpdateLayeredWindow call. Items are
 * kept in an ordered list, and adding or removing one calls RecalcLayout and then Invalidate.
 * Invalidate clears the two hit-test maps and redraws the background, the drop shadow and the
 * items at the current point and size. Every draw pass rebuilds the item-to-rectangle and
 * rectangle-to-item maps, which the mouse handlers then use. A mouse move selects the item under
 * the pointer and redraws, and a left-button release over the selected item hides the window,
 * raising Closing and then ItemClick. Colors and fill styles come from the CommandButtonMenuStyle,
 * which must be non-null before anything is drawn.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Internal;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false),
	DesignTimeVisible(false)]
	internal partial class ButtonMenu : NativeWindow
	{
		#region Construction
		/// <summary>
		/// Stores the owning button and the style. The width is reset to -1 here, overriding the
		/// field's initial 150. Layered-window support is recorded from OSFeature, which yields
		/// null when the feature is absent; the shadow painters test m_bLayered, not this flag.
		/// </summary>
		public ButtonMenu(CommandButton button, CommandButtonMenuStyle commandButtonMenuStyle)
		{
			m_oButton = button;
			m_CommandButtonMenuStyle = commandButtonMenuStyle;
			
			m_nWidth = -1;

			m_bSupportsLayered = OSFeature.Feature.GetVersionPresent(OSFeature.LayeredWindows) != null;

			m_oBackColor = Color.White;
		}
		#endregion

		#region Public Properties
		public CommandButtonMenuStyle CommandButtonMenuStyle
		{
			get {return m_CommandButtonMenuStyle;}
			set {m_CommandButtonMenuStyle = value;}
		}

		[Category("ActionMenu"),
			Description("Font of the context menu")]
		public int Width
		{
			get {return m_nWidth;}
			set {m_nWidth = value;}
		}

		[Category("ActionMenu"),
			Description("Font of the context menu")]
		public Font Font
		{
			// Each read returns a new Font instance; nothing caches it.
			get {return new Font("Microsoft Sans Serif", 8.25f);}
		}

		[Category("ActionMenu"),
		Description("Title of the context menu")]
		public string Title
		{
			get {return m_sTitle;}
			set {m_sTitle = value;}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Adds a menuitem to the ContextMenu.
		/// </summary>
		public ButtonMenuItem AddMenuItem(string item)
		{
			ButtonMenuItem oItem = new ButtonMenuItem();
			oItem.Text = item;
			m_aItems.Add(oItem);
			// Invalidate redraws the whole window and rebuilds both hit-test maps, so a new item
			// that is not a separator gets its hit rectangle here.
			RecalcLayout();
			Invalidate();
			return oItem;
		}

		/// <summary>
		/// Adds a menuitem to the ContextMenu.
		/// </summary>
		public ButtonMenuItem AddMenuItem(string item, Image image)
		{
			ButtonMenuItem oItem = new ButtonMenuItem();
			oItem.Text = item;
			oItem.Image = image;
			m_aItems.Add(oItem);
			RecalcLayout();
			Invalidate();
			return oItem;
		}

		/// <summary>
		/// Removed a menuitem from the ContextMenu.
		/// </summary>
		public void RemoveMenuItem(ButtonMenuItem oItem)
		{
			// ArrayList.Remove ignores an item that is not in the list; the window is redrawn
			// either way.
			m_aItems.Remove(oItem);
			RecalcLayout();
			Invalidate();
		}

		/// <summary>
		/// Removes all menuitems from the ContextMenu.
		/// </summary>
		public void ClearMenuItems()
		{
			// Only the list is emptied. No RecalcLayout or redraw follows, so the hit maps and the
			// visible image keep the old items until the next redraw.
			m_aItems.Clear();
		}

		#endregion

		#region Events

		// Delegate for Item Click events.
		internal delegate void ItemClickEventHandler(ButtonMenuItem oItem);

		// Event handler for Item Click.
		// Occurs when users click on an (or shortcut) item.
		
		internal event ItemClickEventHandler ItemClick; 

		/// <summary>
		/// Raises ItemClick with the clicked item; handlers get no sender, only the item.
		/// </summary>
		protected virtual void OnItemClick(ButtonMenuItem oItem)
		{
			if (ItemClick != null)
			{
				ItemClick(oItem);
			}
		}

		public event EventHandler Closing;
		#endregion

		#region Private Fields
		private bool _exitLoop = false;
		#endregion

		#region Protected Properties
		protected bool m_bMouseOver = false;
		#endregion

		/// <summary>
		/// Both maps must be emptied before a draw pass because DrawAllCommands fills them with
		/// Hashtable.Add, which throws on a key already present. The three-argument overload does
		/// not clear them itself.
		/// </summary>
		protected void UpdateLayeredWindow()
		{
			m_mapItem2Rect.Clear();
			m_mapRect2Item.Clear();
			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, 255);
		}

		/// <summary>
		/// Same as the parameterless form, but with a whole-window alpha (0 transparent, 255
		/// opaque) applied on top of the per-pixel alpha.
		/// </summary>
		protected void UpdateLayeredWindow(byte alpha)
		{
			m_mapItem2Rect.Clear();
			m_mapRect2Item.Clear();
			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, alpha);
		}
		
		protected void UpdateLayeredWindow(Point point, Size size, byte alpha)
		{
			// Widths under 50 are raised to 50 for the bitmap and the window, while
			// DrawAllCommands still sizes items from m_oCurrentSize.
			if (size.Width < 50)
				size.Width = 50;

			using (Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				Rectangle rectWin = new Rectangle(0, 0, size.Width, size.Height);
				DrawBackground(g, rectWin);

				DrawAllCommands(g);

				DrawDesignHandles(g);


				nint screenDC = User32.GetDC(IntPtr.Zero);
				nint memDC = Gdi32.CreateCompatibleDC(screenDC);
				nint hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
				nint hOldBitmap = Gdi32.SelectObject(memDC, hBitmap);

				SIZE sizeWnd;
				sizeWnd.cx = size.Width;
				sizeWnd.cy = size.Height;

				POINT ptSrc;
				ptSrc.x = point.X;
				ptSrc.y = point.Y;

				POINT ptZero;
				ptZero.x = 0;
				ptZero.y = 0;

				BLENDFUNCTION blend = new BLENDFUNCTION();
				blend.BlendOp = 0x00; // AC_SRC_OVER
				blend.BlendFlags = 0x00;
				blend.SourceConstantAlpha = alpha;
				blend.AlphaFormat = 0x01; // AC_SRC_ALPHA

				// point becomes the window's screen position and size its new size, while ptZero
				// is the source origin inside memDC. Flag 0x2 (ULW_ALPHA) makes the blend
				// function, and so the bitmap's per-pixel alpha, take effect.
				User32.UpdateLayeredWindow(Handle, screenDC, ref ptSrc, ref sizeWnd, memDC, ref ptZero, 0, ref blend, 0x00000002);

				// The old bitmap is selected back before DeleteObject because GDI does not delete
				// a bitmap that is still selected into a DC.
				Gdi32.SelectObject(memDC, hOldBitmap);
				User32.ReleaseDC(IntPtr.Zero, screenDC);
				Gdi32.DeleteObject(hBitmap);
				Gdi32.DeleteDC(memDC);
			}
		}

		/// <summary>
		/// These heights match the y steps in DrawAllCommands: 3 pixels for an item whose text is
		/// exactly "-", and 20 for any other.
		/// </summary>
		protected int CalcItemHeight(ButtonMenuItem oItem)
		{
			int nItemHeight = 0;
			
			if (oItem.Text == "-")
				nItemHeight += 3;
			else
				nItemHeight += 20;

			return nItemHeight;
		}

		protected void Invalidate()
		{
			UpdateLayeredWindow();
		}

		protected void DrawDesignHandles(Graphics oGraphics)
		{
			if (!m_oButton.IsInDesignMode)
				return;
		}

		protected void DrawAllCommands(Graphics oGraphics)
		{
			int y = 0;

			// Width and height exclude the shadow band on the right and bottom. Row 0 of
			// m_aPosition gives 4 at both SW and SH, so a 150x100 window yields 145x95.
			Rectangle rectWin = new Rectangle(0, 0, m_oCurrentSize.Width - 1 - m_aPosition[0, (int)PaintItem.SW], m_oCurrentSize.Height - 1 - m_aPosition[0, (int)PaintItem.SH]);

			// Starting at -15 puts the first item's rectangle at y + 17 = 2. Example: item,
			// separator, item gives hit rectangles starting at 2 and 25, with the dotted line at
			// 23 between them.
			y = -15;
			foreach (ButtonMenuItem oItem in m_aItems)
			{
				if (oItem.Selected)
				{
					// A selected item gets a 20-pixel band in SelectedBorderColor, then an inner
					// 18-pixel area in the selected fill style, leaving a one-pixel border around
					// it.
					Brush fillBrush = new SolidBrush(m_CommandButtonMenuStyle.ItemStyle.SelectedBorderColor);
					oGraphics.FillRectangle(fillBrush, 2, y + 17, rectWin.Width - 3, 20);
					fillBrush.Dispose();
					fillBrush = null;

					AreaPainter.PaintRectangle(oGraphics, 3, y + 18, rectWin.Width - 5, 18, Shape.Rectangle, m_CommandButtonMenuStyle.ItemStyle.SelectedFillStyle, m_CommandButtonMenuStyle.ItemStyle.SelectedBackColor, m_CommandButtonMenuStyle.ItemStyle.SelectedFadeColor, BorderStyle.None, Color.Black);
				}

				// Separators draw a dotted line and advance 3 pixels but get no hit rectangle, so
				// hovering can never select them.
				if (oItem.Text == "-")
				{
					Pen oPen = new Pen(m_CommandButtonMenuStyle.BorderColor);
					oPen.DashStyle = DashStyle.Dot;
					oGraphics.DrawLine(oPen, 5, y + 18, rectWin.Width - 5, y + 18);
					oPen.Dispose();
					y+= 3;
				}
				else
				{
					Brush oBrush = new SolidBrush(m_CommandButtonMenuStyle.ItemStyle.ForeColor);

					if (oItem.Selected)
						oBrush = new SolidBrush(m_CommandButtonMenuStyle.ItemStyle.SelectedForeColor);

					if (oItem.Image != null)
					{
						// The image is a square of the font's height, and the text is shifted
						// right by that height plus 2.
						oGraphics.DrawImage(oItem.Image, 5, y + 19, Font.Height, Font.Height);
						oGraphics.DrawString(oItem.Text, Font, oBrush, 5 + Font.Height + 2, y + 20);
					}
					else
					{
						oGraphics.DrawString(oItem.Text, Font, oBrush, 5, y + 20);
					}

					oBrush.Dispose();

					// The same rectangle goes into both maps. Add sees no duplicate keys as long
					// as each item appears once in the list and both maps were cleared first.
					Rectangle rection = new Rectangle(2, y + 17, rectWin.Width - 4, 20);
					m_mapItem2Rect.Add(oItem, rection);
					m_mapRect2Item.Add(rection, oItem);

					y += 20;
				}
			}
		}

		protected void DrawBackground(Graphics g, Rectangle rectWin)
		{
			// The painted area leaves the shadow band free. Example for 150x100 with both offsets
			// 4: rect is 0,0,145,95. The bottom shadow spans x 4..149 from y 96, and the right
			// shadow spans y 4..95 from x 146, so both start offset from the top-left corner.
			Rectangle rect = new Rectangle(0, 0, rectWin.Width - 1 - m_aPosition[0, (int)PaintItem.SW], rectWin.Height - 1 - m_aPosition[0, (int)PaintItem.SH]);

			AreaPainter.PaintRectangle(g, rect.X, rect.Y, rect.Width, rect.Height, Shape.Rectangle, m_CommandButtonMenuStyle.FillStyle, m_CommandButtonMenuStyle.BackColor, m_CommandButtonMenuStyle.FadeColor, BorderStyle.None, Color.Black);

			using (Pen oPen = new Pen(m_CommandButtonMenuStyle.BorderColor))
			{
				g.DrawRectangle(oPen, rect);
			}

			// Right edge of window
			int nRight = rect.Right + 1;
			int nTop = rect.Top + m_aPosition[0, (int)PaintItem.SH];

			// Bottom shadows
			int nBottom = rect.Bottom + 1;
			int nLeft = rect.Left + m_aPosition[0, (int)PaintItem.SW];

			DrawShadowHorizontal(g, nLeft, nBottom, nRight, m_aPosition[0, (int)PaintItem.SH]);
			DrawShadowVertical(g, nRight, nTop, m_aPosition[0, (int)PaintItem.SW], nBottom - nTop - 1);
		}

		protected void DrawShadowVertical(Graphics g, int left, int top, int width, int height)
		{
			// When layered and the band is at least m_nShadowLength tall, its top square fades
			// diagonally from alpha 64 to 0 so the shadow's upper end tapers. The rest then fades
			// from 48 to 0 across the width. Otherwise a solid darkened back color fills the band.
			if (m_bLayered)
			{
				// On XP with alpha blended Shadows
				Color colorStart = Color.FromArgb(64, 0, 0, 0);
				Color colorMiddle = Color.FromArgb(48, 0, 0, 0);
				Color colorEnd = Color.FromArgb(0, 0, 0, 0);

				if (height >= m_nShadowLength)
				{
					using (LinearGradientBrush brush = new LinearGradientBrush(new Point(left - m_nShadowLength, top + m_nShadowLength), new Point(left + m_nShadowLength, top), colorStart, colorEnd))
					{
						g.FillRectangle(brush, left, top, m_nShadowLength, m_nShadowLength);
					}
					top += m_nShadowLength;
					height -= m_nShadowLength;
				}

				using (LinearGradientBrush brush = new LinearGradientBrush(new Point(left, 0), new Point(left + width, 0), colorMiddle, colorEnd))
				{
					// height + 1 reaches the row just above the bottom shadow band.
					g.FillRectangle(brush, left, top, width, height + 1);
				}
			}
			else
			{
				// On w2000 lets do something else.
				using (SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
				{
					g.FillRectangle(brush, left, top, width, height + 1);
				}
			}
		}

		protected void DrawShadowHorizontal(Graphics g, int left, int top, int width, int height)
		{
			// When layered, the rightmost m_nShadowLength pixels come from the cached corner
			// bitmap, which fades both across and down. The remaining width fades from alpha 48 to
			// 0, top to bottom.
			if (m_bLayered)
			{
				// On XP with alpha blended Shadows
				Color colorStart = Color.FromArgb(48, 0, 0, 0);
				Color colorEnd = Color.FromArgb(0, 0, 0, 0);

				// Optimized for cached shadow segment
				if (width >= m_nShadowLength)
				{
					try
					{
						// Try/Catch for situation when screen resolution is 8Bit.
						g.DrawImageUnscaled(GetShadowCache(m_nShadowLength, height), (left + width) - m_nShadowLength, top);
					}
					catch{}
					width -= m_nShadowLength;
				}

				// HACK:
				// Use large number for x to force top value usage
				using (LinearGradientBrush brush = new LinearGradientBrush(new Point(9999, top), new Point(9999, top + height), colorStart, colorEnd))
				{
					// Both gradient points share one x, so the fade runs vertically from top to
					// top + height.
					g.FillRectangle(brush, left, top, width, height);
				}
			}
			else
			{
				// On w2000 lets do something else.
				using (SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
				{
					g.FillRectangle(brush, left, top, width, height);
				}
			}
		}

		public void Hide()
		{
			// The window is hidden (ShowWindow with 0) before Closing is raised.
			_exitLoop = true;

			User32.ShowWindow(Handle, 0);

			if (Closing != null)
				Closing(this, EventArgs.Empty);
		}
		
		protected POINT MousePositionToClient(POINT point)
		{
			POINT npoint = new POINT();

			npoint.x = (int)point.x;
			npoint.y = (int)point.y;

			User32.ScreenToClient(Handle, ref npoint);

			return npoint;
		}

		protected POINT MousePositionToScreen(POINT point)
		{
			POINT npoint = new POINT();

			npoint.x = (int)point.x;
			npoint.y = (int)point.y;

			User32.ClientToScreen(Handle, ref npoint);
			
			return npoint;
		}

		protected POINT MousePositionToScreen(MSG msg)
		{
			POINT point = new POINT();

			// Both words of lParam are cast to short so negative coordinates stay negative: lParam
			// 0xFFF60014 gives x 20 and y -10.
			point.x = (short)(msg.lParam.ToInt32() & 0xFFFF);
			point.y = (short)((msg.lParam.ToInt32() & ~0xFFFF) >> 16);

			// For the eight listed message ids, lParam is returned unchanged. For any other
			// message it is taken as relative to msg.hwnd and converted to screen coordinates.
			if ((msg.message != 162 &&
				msg.message != 168) &&
				msg.message != 165 &&
				msg.message != 172 &&
				msg.message != 161 &&
				msg.message != 167 &&
				msg.message != 164 &&
				msg.message != 171)
				User32.ClientToScreen(msg.hwnd, ref point);

			return point;
		}

		/// <summary>
		/// Same decoding for a WinForms Message, converted relative to its HWnd.
		/// </summary>
		protected POINT MousePositionToScreen(Message msg)
		{
			POINT point = new POINT();

			point.x = (short)(msg.LParam.ToInt32() & 0xFFFF);
			point.y = (short)((msg.LParam.ToInt32() & ~0xFFFF) >> 16);

			if ((msg.Msg != 162 &&
				msg.Msg != 168) &&
				msg.Msg != 165 &&
				msg.Msg != 172 &&
				msg.Msg != 161 &&
				msg.Msg != 167 &&
				msg.Msg != 164 &&
				msg.Msg != 171)
				User32.ClientToScreen(msg.HWnd, ref point);

			return point;
		}

		/// <summary>
		/// The bitmap lives in static fields shared by every menu and is reused while the requested
		/// size is unchanged. A different size disposes the old one, so callers must neither
		/// dispose nor keep the returned image.
		/// </summary>
		protected static Bitmap GetShadowCache(int width, int height)
		{
			if (m_nShadowCacheWidth == width && m_nShadowCacheHeight == height && m_oShadowCache != null)
				return m_oShadowCache;
			
			if (m_oShadowCache != null)
				m_oShadowCache.Dispose();

			Bitmap image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

			unsafe
			{
				int* pPixel = (int*)data.Scan0;

				// Stride is in bytes, so dividing by 4 gives the row start in 32-bit pixels.
				for (int y = 0; y < height; y++)
				{
					// We need better accuracy in source array (we have a lot of partial areas)
					int cachePixel = data.Stride * y / 4;

					// Calculate line-y alpha
					int yAlpha = (64 * (height - y)) / (height + 1);

					for (int x = 0; x < width; x++)
					{
						// Calcualte horizontal alpha
						int xAlpha = ((yAlpha * (width - x)) / (width + 1));
						// Alpha falls off linearly downward and rightward, and only the alpha byte
						// is set, giving black. For 4x4, row 0 has yAlpha 256/5 = 51, giving 40 at
						// x 0 and 10 at x 3.
						pPixel[cachePixel + x] = xAlpha << 24;
					}
				}
			}

			image.UnlockBits(data);
			m_oShadowCache = image;
			m_nShadowCacheWidth = width;
			m_nShadowCacheHeight = height;

			return m_oShadowCache;
		}

		/// <summary>
		/// Blends front over back with alpha 0..255, ignoring both colors' own alpha and truncating
		/// each channel. White over black at 128 gives (128,128,128).
		/// </summary>
		protected Color CalculateColor(Color front, Color back, int alpha)
		{
			// Solid color, calc it
			Color frontColor = Color.FromArgb(255, front);
			Color backColor = Color.FromArgb(255, back);

			float fSrcR = frontColor.R;
			float fSrcG = frontColor.G;
			float fSrcB = frontColor.B;

			float fDstR = backColor.R;
			float fDstG = backColor.G;
			float fDstB = backColor.B;

			float fR = fSrcR * alpha / 255f + fDstR * ((255 - alpha) / 255f);
			float fG = fSrcG * alpha / 255f + fDstG * ((255 - alpha) / 255f);
			float fB = fSrcB * alpha / 255f + fDstB * ((255 - alpha) / 255f);

			byte r = (byte)fR;
			byte g = (byte)fG;
			byte b = (byte)fB;

			return Color.FromArgb(255, r, g, b);
		}
		#region WndProc Handlers

		// WM_LBUTTONUP
		protected bool OnWM_LBUTTONUP()
		{
			// A release counts only if the selected item's rectangle contains m_oLastMouseDown.
			// Outside design mode the menu hides, raising Closing, before ItemClick fires; true
			// means handled. If the item has no rectangle in the map, the unboxing throws and the
			// catch returns false.
			try
			{
				if (m_oSelectedItem != null)
				{
					if (((Rectangle)m_mapItem2Rect[m_oSelectedItem]).Contains(m_oLastMouseDown))
					{
						if (!DesignMode)
						{
							Hide();
						}
						OnItemClick(m_oSelectedItem);

						return true;
					}
				}

			}
			catch(Exception ex) {}

			return false;
		}

		// WM_LBUTTONDOWN
		protected bool OnWM_LBUTTONDOWN(int xPos, int yPos)
		{
			// Always reports the press as handled; the coordinates are not used.
			try
			{
				return true;
			}
			catch(Exception ex) {}

			return false;
		}

		// WM_MOUSEMOVE
		protected void OnWM_MOUSEMOVE(int xPos, int yPos)
		{
			// Offsetting by the window origin makes the point comparable with the window-relative
			// hit rectangles.
			xPos -= m_oCurrentPoint.X;
			yPos -= m_oCurrentPoint.Y;			
			
			Point point = new Point(xPos, yPos);

			m_bMouseOver = true;

			// Only a changed position is tested. A point over a separator or outside every item
			// leaves the selection unchanged.
			if (m_oLastMousePos != point)
			{
				foreach (Rectangle rect in m_mapRect2Item.Keys)
				{
					if (rect.Contains(point))
					{
						ButtonMenuItem oItem = m_mapRect2Item[rect] as ButtonMenuItem;

						// Hovering the item that is already selected returns without storing the
						// position.
						if (oItem.Selected)
							return;

						if (m_oSelectedItem != null)
							m_oSelectedItem.Selected = false;

						oItem.Selected = true;

						m_oSelectedItem = oItem;

						RecalcLayout();

						// The redraw clears and refills m_mapRect2Item while its Keys are being
						// enumerated, so the loop must return right after it.
						Invalidate();
						m_oLastMousePos = point;
						return;
					}
				}
			}
			m_oLastMousePos = point;
		}

		// WM_MOUSEACTIVATE
		protected void OnWM_MOUSEACTIVATE(ref Message m)
		{
			// MA_NOACTIVATE stops a click from activating the menu, so the window that had focus
			// keeps it.
			m.Result = (nint)MA_NOACTIVATE;
		}

		// WM_SETCURSOR
		protected void OnWM_SETCURSOR()
		{
		}

		// WM_PAINT
		protected void OnWM_PAINT(ref Message m)
		{
			// BeginPaint and EndPaint pair on this single path. The frame is drawn off-screen at
			// the window rectangle's size and copied in one blit. The maps are cleared just before
			// DrawAllCommands for the same Hashtable.Add reason as in UpdateLayeredWindow.
			PAINTSTRUCT ps = new PAINTSTRUCT();

			nint hDC = User32.BeginPaint(m.HWnd, ref ps);

			RECT wndRect = new RECT();

			User32.GetWindowRect(Handle, ref wndRect);

			Rectangle rectWin = new Rectangle(0, 0, wndRect.right - wndRect.left, wndRect.bottom - wndRect.top);

			using (Graphics g = Graphics.FromHdc(hDC))
			{
				Bitmap oBitmap = new Bitmap(rectWin.Width, rectWin.Height);
				using (Graphics os = Graphics.FromImage(oBitmap))
				{
					this.DrawBackground(os, rectWin);
					m_mapItem2Rect.Clear();
					m_mapRect2Item.Clear();
					this.DrawAllCommands(os);
				}
				g.DrawImageUnscaled(oBitmap, 0, 0);
			}

			User32.EndPaint(m.HWnd, ref ps);
		}

		// WM_NCHITTEST
		protected bool OnWM_NCHITTEST(ref Message m)
		{
			// The hit-test point is in screen coordinates, and ptArea is the window size minus the
			// shadow offsets, converted to screen. Points right of or below it, over the shadow
			// band, get result -1 and true. Other points return false with the result untouched.
			POINT ptClick = new POINT();
			ptClick.x = (short)(m.LParam.ToInt32() & 0xFFFF);
			ptClick.y = (short)((m.LParam.ToInt32() & ~0xFFFF) >> 16);

			POINT ptArea = new POINT();
			ptArea.x = m_oCurrentSize.Width - m_aPosition[0, (int)PaintItem.SW];
			ptArea.y = m_oCurrentSize.Height - m_aPosition[0, (int)PaintItem.SH];
			User32.ClientToScreen(Handle, ref ptArea);

			if (ptClick.x > ptArea.x || ptClick.y > ptArea.y)
			{
				m.Result = (nint)(-1);
				return true;
			}

			return false;
		}

		#endregion
		#region Constants

		private const int MA_NOACTIVATE = 3;

		// Values for painting - Offsets are in these meanings:
		// Without highlight - 0 caption, 1 static border, 2 hilight border
		// With highlight - 3 caption, 4 static border, 5 hilight border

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
			}

		/// <summary>
		/// Width of the cached corner bitmap and side of the tapered square at the top of the right
		/// shadow.
		/// </summary>
		private static int m_nShadowLength = 4;
		private static Bitmap m_oShadowCache = null;
		private static int m_nShadowCacheWidth = 0;
		private static int m_nShadowCacheHeight = 0;

		/// <summary>
		/// Two rows of 22 offsets indexed by PaintItem. The code here reads row 0 at SW and SH,
		/// both 4, as the shadow band's width and height.
		/// </summary>
		private static readonly int [,] m_aPosition = new int[,] 
			{ 
				{2, 1, 0, 1, 2, 3, 3, 5, 4, 4, 2, 6, 5, 5, 1, 10, 4, 4, 2, 2, 0, 0},
				{1, 0, 1, 2, 2, 1, 3, 4, 3, 3, 2, 8, 5, 5, 5, 10, 0, 0, 2, 2, 2, 5}
			};
		#endregion
		#region Private Fields
		private ArrayList m_aItems = new ArrayList();
		/// <summary>
		/// Two views of the same item/rectangle pairs, rebuilt on every draw pass. Hover finds
		/// items by rectangle; release finds the rectangle by item.
		/// </summary>
		private Hashtable m_mapItem2Rect = new Hashtable();
		private Hashtable m_mapRect2Item = new Hashtable();

		private CommandButton m_oButton = null;

		private string m_sTitle = "Context Menu";
		internal bool DesignMode = false;
		private bool m_bLayered;
		private Color m_oBackColor;
		private Size m_oCurrentSize;
		private int m_nWidth = 150;
		private bool m_bSupportsLayered = false;
		private Point m_oScreenPos;
		private Point m_oCurrentPoint = new Point();
		private Point m_oLastMousePos = new Point();
		private Point m_oLastMouseDown = new Point();
		/// <summary>
		/// Item highlighted by hover; a left-button release is tested against its rectangle.
		/// </summary>
		private ButtonMenuItem m_oSelectedItem = null;
		private bool m_bExpandCollapseStrafeSelect = false;
		private CommandButtonMenuStyle m_CommandButtonMenuStyle = null;
		#endregion
	}
}
