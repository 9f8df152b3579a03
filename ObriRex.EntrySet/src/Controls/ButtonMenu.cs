/*
 * Draws a popup list of text items for a CommandButton and runs it as a top-most tool window with
 * no frame; items can carry images or be dotted separators. AddMenuItem and RecalcLayout size the
 * window. DrawBackground and DrawAllCommands paint it, and each drawing pass also refills the two
 * Hashtables that mouse handling uses to map items to their rectangles. Show places the window,
 * draws it and then runs its own message loop until Hide sets _exitLoop. The window is layered
 * with per-pixel alpha shadows where the system supports that. A click on the highlighted item
 * raises ItemClick, while clicks elsewhere or Escape close the menu and raise Closing; where the
 * user32 calls throw EntryPointNotFoundException, a borderless Form hosts the drawing instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Internal;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Wraps a native window handle rather than a Control, so painting, hit testing and activation
	/// are all handled in WndProc and in the loop in Show.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class ButtonMenu : NativeWindow
	{

		#region ButtonMenu Properties

		/// <summary>
		/// Supplies every color and fill used in drawing; setting it redraws nothing, so the change
		/// shows on the next draw.
		/// </summary>
		public CommandButtonMenuStyle CommandButtonMenuStyle
		{
			get
			{
				return m_CommandButtonMenuStyle;
			}

			set
			{
				m_CommandButtonMenuStyle = value;
			}
		}

		/// <summary>
		/// Lower bound on the width only: RecalcLayout raises it to fit the widest item and never
		/// lowers it.
		/// </summary>
		[Description("Font of the context menu")]
		[Category("ActionMenu")]
		public Int32 Width
		{
			get
			{
				return m_nWidth;
			}

			set
			{
				m_nWidth = value;
			}
		}

		/// <summary>
		/// Returns a new Font on every read, so each caller owns the instance it gets, as
		/// RecalcLayout shows by disposing it with using.
		/// </summary>
		[Description("Font of the context menu")]
		[Category("ActionMenu")]
		public Font Font
		{
			get
			{
				return new Font("Microsoft Sans Serif", 8.25F);
			}
		}

		[Description("Title of the context menu")]
		[Category("ActionMenu")]
		public String Title
		{
			get
			{
				return m_sTitle;
			}

			set
			{
				m_sTitle = value;
			}
		}

		#endregion

		#region ButtonMenu Members

		private String m_sTitle = "Context Menu";
		private Int32 m_nWidth = 150;
		private List<ButtonMenuItem> m_aItems = new List<ButtonMenuItem>();
		/// <summary>
		/// Both maps are rebuilt by every DrawAllCommands pass and hold only text rows, so hit
		/// testing always matches the last drawn frame.
		/// </summary>
		private Hashtable m_mapItem2Rect = new Hashtable();
		private Hashtable m_mapRect2Item = new Hashtable();
		/// <summary>
		/// Size in pixels of the shadow corner pieces; the statics below cache one corner bitmap
		/// shared by all menus and rebuilt only when its size changes.
		/// </summary>
		private static Int32 m_nShadowLength = 4;
		private static Bitmap m_oShadowCache = null;
		private static Int32 m_nShadowCacheWidth = 0;
		private static Int32 m_nShadowCacheHeight = 0;
		/// <summary>
		/// Layout table indexed as [DrawingType, PaintItem]; only row Normal is read, where columns
		/// SW and SH both hold 4, the shadow strip width and height subtracted from the window size
		/// to get the menu body.
		/// </summary>
		private static readonly Int32[,] m_aPosition =
															  new Int32[,] {{  2,  1, 0, 1, 2, 3, 3, 5, 4, 4, 2, 6, 5, 5, 1,10, 4, 4, 2, 2, 0, 0},
																			{  1,  0, 1, 2, 2, 1, 3, 4, 3, 3, 2, 8, 5, 5, 5,10, 0, 0, 2, 2, 2, 5}};
		/// <summary>
		/// Row of m_aPosition used for painting.
		/// </summary>
		private enum DrawingType
		{
			Normal = 0,
		}
		/// <summary>
		/// Column names for m_aPosition; only SW and SH are read in this class.
		/// </summary>
		private enum PaintItem
		{
			BT = 0,   // border top
			BL = 1,   // border left
			BB = 2,   // border bottom
			BR = 3,   // border right
			IGT = 4,  // inner glass top
			IGL = 5,  // inner glass left
			IGB = 6,  // inner glass bottom
			IGR = 7,  // inner glass right
			TGL = 8,  // top glass left
			TGR = 9,  // top glass right
			SMGL = 10, // sub menu glass left
			SMW = 11, // sub menu width
			SBGR = 12,// sub button glass right
			SPH = 13, // sub button picture height
			SPW = 14, // sub button picture width
			SG = 15,  // sub gap
			SW = 16,  // shadow width
			SH = 17,  // shadow height
			EWG = 18, // expanded window gap
			EHG = 19, // expanded height gap
			ERG = 20, // expanded right gap
			ER = 21,  // expanded rows
		}

		/// <summary>
		/// When true, clicking an item raises ItemClick without hiding the menu.
		/// </summary>
		internal Boolean DesignMode;
		#endregion

		#region ButtonMenu Constructor
		public ButtonMenu(
			CommandButton button,
			CommandButtonMenuStyle commandButtonMenuStyle
			)
		{
			m_oButton = button;
			m_CommandButtonMenuStyle = commandButtonMenuStyle;
			// -1 drops the 150 default so RecalcLayout sizes the width purely from the widest
			// measured item; with no items it stays -1 until UpdateLayeredWindow widens the bitmap
			// to 50.
			m_nWidth = -1;
			// Show copies this into m_bLayered on each call, so layering is used only where the OS
			// reports the feature.
			m_bSupportsLayered = System.Windows.Forms.OSFeature.Feature.GetVersionPresent(System.Windows.Forms.OSFeature.LayeredWindows) != null;
			// Used only for the flat shadows drawn when the window is not layered.
			m_oBackColor = Color.White;
		}
		#endregion

		#region Public Members
		/// <summary>
		/// An item whose text is exactly "-" becomes a 3-pixel separator that cannot be
		/// highlighted; any other text gives a 20-pixel row. Layout and drawing are redone at once
		/// so an open menu updates.
		/// </summary>
		public ButtonMenuItem AddMenuItem(
			String item
			)
		{

			ButtonMenuItem i = new ButtonMenuItem();
			i.Text = item;

			m_aItems.Add(i);
			RecalcLayout();
			Invalidate();
			return i;
		}

		public ButtonMenuItem AddMenuItem(
			String item,
			Image image
			)
		{
			ButtonMenuItem i = new ButtonMenuItem();
			i.Text = item;
			i.Image = image;

			m_aItems.Add(i);
			RecalcLayout();
			Invalidate();
			return i;
		}

		public void RemoveMenuItem(
			ButtonMenuItem oItem
			)
		{
			m_aItems.Remove(oItem);
			RecalcLayout();
			Invalidate();
		}

		/// <summary>
		/// Unlike the add and remove methods, this neither recomputes the size nor redraws; the
		/// next RecalcLayout or Show does.
		/// </summary>
		public void ClearMenuItems()
		{
			m_aItems.Clear();
		}

		internal delegate void ItemClickEventHandler(
			ButtonMenuItem oItem
			);

		private ItemClickEventHandler ItemClickEvent;

		/// <summary>
		/// Subscription uses a compare-and-swap loop: the combined delegate is stored only if the
		/// field still holds the value it was built from, otherwise it retries with the newer
		/// value, so concurrent adds and removes are not lost.
		/// </summary>
		internal event ItemClickEventHandler ItemClick
		{
			add
			{
				ItemClickEventHandler current = ItemClickEvent;
				ItemClickEventHandler previous;
				do
				{
					previous = current;
					ItemClickEventHandler combined = (ItemClickEventHandler)Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange<ItemClickEventHandler>(ref ItemClickEvent, combined, previous);
				}
				while (current != previous);

			}

			remove
			{
				ItemClickEventHandler current = ItemClickEvent;
				ItemClickEventHandler previous;
				do
				{
					previous = current;
					ItemClickEventHandler combined = (ItemClickEventHandler)Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange<ItemClickEventHandler>(ref ItemClickEvent, combined, previous);
				}
				while (current != previous);
			}
		}


		/// <summary>
		/// Runs the handlers on the calling thread; with no subscribers nothing happens.
		/// </summary>
		protected virtual void OnItemClick(
			ButtonMenuItem oItem
			)
		{
			if (ItemClickEvent != null)
			{
				ItemClickEvent(oItem);
			}
		}

		private EventHandler ClosingEvent;

		/// <summary>
		/// Same compare-and-swap subscription as ItemClick.
		/// </summary>
		public event EventHandler Closing
		{
			add
			{
				EventHandler current = ClosingEvent;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ClosingEvent, combined, previous);
				}
				while (current != previous);

			}

			remove
			{
				EventHandler current = ClosingEvent;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler combined = (EventHandler)Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ClosingEvent, combined, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// Blocks the caller until the menu closes; nX and nY are the screen position of the
		/// window's top-left corner, shadow included.
		/// </summary>
		public void Show(
			Int32 nX,
			Int32 nY
			)
		{
			m_bLayered = m_bSupportsLayered;
			CreateParams cp = new CreateParams();
			cp.Caption = "ObriRex.ActionMenu";

			RecalcLayout();
			Int32 screenHeight = SystemInformation.VirtualScreen.Height;
			Int32 screenWidth = SystemInformation.VirtualScreen.Width;

			// Moves the window left or up so it ends inside the virtual screen. Example: a
			// 150-pixel-wide menu asked for at x 1850 on a 1920-wide screen is placed at x 1770.
			// Positions past the left or top edge are not adjusted.
			if (nX + m_oCurrentSize.Width > screenWidth)
			{
				nX = screenWidth - m_oCurrentSize.Width;
			}
			if (nY + m_oCurrentSize.Height > screenHeight)
			{
				nY = screenHeight - m_oCurrentSize.Height;
			}

			m_oScreenPos = new Point(nX, nY);

			Size size = m_oCurrentSize;
			Point point = m_oScreenPos;

			cp.X = nX;
			cp.Y = nY;
			cp.Height = size.Height;
			cp.Width = size.Width;
			cp.Parent = IntPtr.Zero;
			cp.Style = unchecked((Int32)(WindowStyles.WS_POPUP));
			cp.ExStyle = (Int32)(WindowExStyles.WS_EX_TOOLWINDOW | WindowExStyles.WS_EX_TOPMOST);
			if (m_bLayered)
			{
				cp.ExStyle += (Int32)WindowExStyles.WS_EX_LAYERED;
			}

			// The handle is created once and reused by later calls to Show.
			if (Handle == IntPtr.Zero)
				CreateHandle(cp);
			m_oCurrentSize = size;
			m_oCurrentPoint = point;

			if (m_bLayered)
			{
				UpdateLayeredWindow();
			}

			try
			{
				// SW_SHOWNOACTIVATE shows the menu without taking focus from the owning window.
				User32.ShowWindow(Handle, ShowWindowStyles.SW_SHOWNOACTIVATE);
			}
			catch (EntryPointNotFoundException)
			{
				// Mono lacks ShowWindow and the message calls of the loop below: a borderless form
				// shows the drawn menu and takes its mouse and keys until Hide ends this loop.
				m_Host = new Form();
				m_Host.FormBorderStyle = FormBorderStyle.None;
				m_Host.ShowInTaskbar = false;
				m_Host.StartPosition = FormStartPosition.Manual;
				m_Host.TopMost = true;
				// Mouse moves are turned back into screen coordinates because OnWM_MOUSEMOVE
				// subtracts the menu position, while button-up keeps client coordinates, which
				// match the rectangles DrawAllCommands records.
				m_Host.MouseMove += delegate(object sender, MouseEventArgs e) { OnWM_MOUSEMOVE(m_oCurrentPoint.X + e.X, m_oCurrentPoint.Y + e.Y); };
				m_Host.MouseUp += delegate(object sender, MouseEventArgs e) { OnWM_LBUTTONUP(e.X, e.Y); };
				m_Host.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Hide(); };
				// Losing activation closes the menu unless it is already closing.
				m_Host.Deactivate += delegate { if (!_exitLoop) Hide(); };
				_exitLoop = false;
				m_Host.Bounds = new Rectangle(m_oCurrentPoint, m_oCurrentSize);
				// Draws again now that m_Host exists, because the earlier call in Show ran before
				// the host was created.
				UpdateLayeredWindow();
				m_Host.Show();
				// Polls every 10 ms, letting the host and the rest of the application handle
				// messages, until Hide sets _exitLoop.
				while (!_exitLoop)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				// The background image is the copy made by UpdateLayeredWindow and is released
				// together with the host.
				Image shownImage = m_Host.BackgroundImage;
				m_Host.Dispose();
				m_Host = null;
				if (shownImage != null)
					shownImage.Dispose();
				return;
			}

			// Each message is first inspected with PeekMessage without being removed and decided
			// on. Only then is it taken off the queue with GetMessage, either dispatched normally
			// or swallowed when the menu has used it.
			MSG message = new MSG();
			_exitLoop = false;

			while (!_exitLoop)
			{
				// WaitMessage blocks until new input arrives, so the loop does not spin while
				// idle.
				if (User32.WaitMessage())
				{
					while (!_exitLoop && User32.PeekMessage(ref message, (IntPtr)0, 0, 0, PM.NOREMOVE))
					{
						// The body size leaves out the shadow strips, so a pointer over the shadow
						// counts as outside the menu.
						Int32 width = m_oCurrentSize.Width - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SW];
						Int32 height = m_oCurrentSize.Height - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SH];
						Boolean bReload = false;
						// Moves over the body update the highlight and are swallowed; moves
						// elsewhere clear the highlight and go on to their own window.
						if (message.message == (Int32)WM.MOUSEMOVE)
						{
							POINT mousePos = this.MousePositionToScreen(message);
							if (mousePos.x >= m_oCurrentPoint.X && mousePos.x <= m_oCurrentPoint.X + width &&
								mousePos.y >= m_oCurrentPoint.Y && mousePos.y <= m_oCurrentPoint.Y + height)
							{
								bReload = true;
								this.OnWM_MOUSEMOVE(mousePos.x, mousePos.y);
							}
							else
							{
								this.OnWM_MOUSEMOVE(mousePos.x, mousePos.y);
								if (m_oSelectedItem != null)
								{
									m_oSelectedItem.Selected = false;
									m_oSelectedItem = null;
									this.RecalcLayout();
									this.Invalidate();
								}
								if (m_bExpandCollapseStrafeSelect)
								{
									m_bExpandCollapseStrafeSelect = false;
									this.RecalcLayout();
									this.Invalidate();
								}

								if (User32.GetMessage(ref message, (IntPtr)0, 0, 0))
								{
									User32.TranslateMessage(ref message);
									User32.DispatchMessage(ref message);
								}
								continue;
							}
						}
						// A press inside the body goes to OnWM_LBUTTONDOWN and is then dispatched
						// like any other message, since bReload stays false.
						if (message.message == (Int32)WM.LBUTTONDOWN)
						{
							POINT mousePos = this.MousePositionToScreen(message);
							if (mousePos.x >= m_oCurrentPoint.X && mousePos.x <= m_oCurrentPoint.X + width &&
								mousePos.y >= m_oCurrentPoint.Y && mousePos.y <= m_oCurrentPoint.Y + height)
							{
								POINT mousePos2 = MousePositionToClient(mousePos);
								OnWM_LBUTTONDOWN(mousePos2.x, mousePos2.y);
							}
						}
						// A release on the highlighted item raises ItemClick and is taken off the
						// queue; a release elsewhere in the body is swallowed and the menu stays
						// open. A release outside closes the menu and is still dispatched to its
						// target.
						if (message.message == (Int32)WM.LBUTTONUP)
						{
							POINT mousePos = this.MousePositionToScreen(message);
							if (mousePos.x >= m_oCurrentPoint.X && mousePos.x <= m_oCurrentPoint.X + width &&
								mousePos.y >= m_oCurrentPoint.Y && mousePos.y <= m_oCurrentPoint.Y + height)
							{
								bReload = true;
								POINT mousePos2 = MousePositionToClient(mousePos);
								if (OnWM_LBUTTONUP(mousePos2.x, mousePos2.y))
								{
									MSG messageTmp = new MSG();
									User32.GetMessage(ref messageTmp, (IntPtr)0, 0, 0);
									// OnWM_LBUTTONUP already called Hide except in DesignMode, so
									// this hides the menu only in that case.
									if (!_exitLoop)
									{
										Hide();
									}
									return;
								}
							}
							else
							{
								Hide();
								_exitLoop = true;
								if (User32.GetMessage(ref message, (IntPtr)0, 0, 0))
								{
									User32.TranslateMessage(ref message);
									User32.DispatchMessage(ref message);
								}
								return;
							}
						}
						// Any other button press, client or non-client, closes the menu and is
						// dispatched so it still reaches the window it was aimed at.
						if (message.message == (Int32)WM.MBUTTONDOWN ||
							message.message == (Int32)WM.RBUTTONDOWN ||
							message.message == (Int32)WM.XBUTTONDOWN ||
							message.message == (Int32)WM.NCLBUTTONDOWN ||
							message.message == (Int32)WM.NCMBUTTONDOWN ||
							message.message == (Int32)WM.NCRBUTTONDOWN ||
							message.message == (Int32)WM.NCXBUTTONDOWN)
						{
							Hide();
							_exitLoop = true;
							if (User32.GetMessage(ref message, (IntPtr)0, 0, 0))
							{
								User32.TranslateMessage(ref message);
								User32.DispatchMessage(ref message);
							}
							return;
						}
						if (message.message == (Int32)WM.KEYDOWN)
						{
							Int32 nWparam = (Int32)message.wParam;
							// Escape closes the menu; the key message is left queued for the
							// caller's own loop.
							if (nWparam == (Int32)VK.ESCAPE)
							{
								Hide();
								return;
							}
						}
						// Messages the menu handled are removed without dispatch so no other
						// window sees them.
						if (bReload)
						{
							MSG messageTmp = new MSG();
							User32.GetMessage(ref messageTmp, (IntPtr)0, 0, 0);
							bReload = false;
						}
						else if (User32.GetMessage(ref message, (IntPtr)0, 0, 0))
						{
							User32.TranslateMessage(ref message);
							User32.DispatchMessage(ref message);
						}
					}
				}
			}
		}

		#endregion

		#region Internal Members

		/// <summary>
		/// The maps are cleared before drawing because DrawAllCommands re-adds every row with
		/// Hashtable.Add, which throws on an existing key.
		/// </summary>
		protected void UpdateLayeredWindow()
		{

			m_mapItem2Rect.Clear();
			m_mapRect2Item.Clear();

			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, byte.MaxValue);
		}

		protected void UpdateLayeredWindow(
			byte alpha
			)
		{
			m_mapItem2Rect.Clear();
			m_mapRect2Item.Clear();
			UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, alpha);
		}

		/// <summary>
		/// Renders the whole menu into a 32-bit ARGB bitmap and gives it to the layered window with
		/// per-pixel alpha, so the shadow blends with what lies beneath; alpha also scales the
		/// whole image, and 255 leaves it unchanged.
		/// </summary>
		protected void UpdateLayeredWindow(
			Point point,
			Size size,
			byte alpha
			)
		{
			// Keeps the bitmap at least 50 pixels wide; m_oCurrentSize is not changed, so hit
			// testing still uses the unclamped size.
			if (size.Width < 50)
			{
				size.Width = 50;
			}

			// Create a compatible bitmap;
			using (Bitmap tmpBitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
			using (Graphics gr = Graphics.FromImage(tmpBitmap))
			{

				Rectangle rect = new Rectangle(0, 0, size.Width, size.Height);

				DrawBackground(gr, rect);
				DrawAllCommands(gr);
				DrawDesignHandles(gr);
				IntPtr screenDC;
				try
				{
					screenDC = User32.GetDC(IntPtr.Zero);
				}
				catch (EntryPointNotFoundException)
				{
					// Mono lacks the layered window calls: the host form of Show shows the drawing, a
					// copy, as tmpBitmap is disposed on return; the copy it replaces is disposed.
					if (m_Host != null)
					{
						Image oldImage = m_Host.BackgroundImage;
						m_Host.BackgroundImage = new Bitmap(tmpBitmap);
						if (oldImage != null)
							oldImage.Dispose();
					}
					return;
				}

				IntPtr dc = Gdi32.CreateCompatibleDC(screenDC);
				// Color.FromArgb(0) is transparent black, the background given to GetHbitmap for
				// the conversion.
				IntPtr hBitmap = tmpBitmap.GetHbitmap(Color.FromArgb(0));
				IntPtr oldBitmap = Gdi32.SelectObject(dc, hBitmap);

				SIZE windowSize;
				windowSize.cx = size.Width;
				windowSize.cy = size.Height;
				POINT destination;
				destination.x = point.X;
				destination.y = point.Y;
				POINT source;
				source.x = 0;
				source.y = 0;
				BLENDFUNCTION blend = new BLENDFUNCTION();
				blend.BlendOp = BL.OP_OVER;
				blend.BlendFlags = 0;
				blend.SourceConstantAlpha = alpha;
				blend.AlphaFormat = BL.OP_ALPHA;
				// With ULW_ALPHA and AlphaFormat OP_ALPHA, the bitmap's own alpha channel sets
				// each pixel's transparency.
				User32.UpdateLayeredWindow(Handle, screenDC, ref destination, ref windowSize, dc, ref source, 0, ref blend, Layered.ULW_ALPHA);

				// The original bitmap is selected back into the DC before the created one is
				// deleted, and the DCs are released after.
				Gdi32.SelectObject(dc, oldBitmap);
				User32.ReleaseDC(IntPtr.Zero, screenDC);
				Gdi32.DeleteObject(hBitmap);
				Gdi32.DeleteDC(dc);
			}
		}

		/// <summary>
		/// Height is 8 plus each row height, so Open, -, Close give 8 + 20 + 3 + 20 = 51. Width
		/// grows to the widest text plus 14, plus font height plus 4 for an item with an image, and
		/// never shrinks. The size includes the shadow strips.
		/// </summary>
		protected internal void RecalcLayout()
		{

			Int32 nHeight = 8;

			foreach (ButtonMenuItem oItem in m_aItems)
			{
				nHeight += CalcItemHeight(oItem);
			}

			foreach (ButtonMenuItem oItem in m_aItems)
			{
				SizeF oMeasureString;
				Int32 nFontHeight;
				using (Graphics oMeasureGraphics = System.Drawing.Graphics.FromHwnd(Handle))
				using (Font oFont = this.Font)
				{
					oMeasureString = oMeasureGraphics.MeasureString(oItem.Text, oFont);
					nFontHeight = oFont.Height;
				}

				if (oItem.Image != null)
				{
					oMeasureString.Width += nFontHeight + 4;
				}

				if (m_nWidth < oMeasureString.Width + 14)
				{
					m_nWidth = (int)oMeasureString.Width + 14;
				}
			}


			m_oCurrentSize = new Size(m_nWidth, nHeight);
		}

		/// <summary>
		/// These heights must match the y steps in DrawAllCommands, 3 for a separator and 20
		/// otherwise, or window height and hit rectangles disagree.
		/// </summary>
		protected Int32 CalcItemHeight(
			ButtonMenuItem oItem
			)
		{
			Int32 nHeight = 0;

			if (oItem.Text == "-")
			{
				nHeight += 3;
			}
			else
			{
				nHeight += 20;
			}

			return nHeight;
		}

		/// <summary>
		/// Redraws at once by rebuilding the layered image; there is no deferred repaint.
		/// </summary>
		protected void Invalidate()
		{
			this.UpdateLayeredWindow();
		}

		protected void DrawDesignHandles(
			Graphics oGraphics
			)
		{
			if (m_oButton.IsInDesignMode)
			{
			}
		}

		/// <summary>
		/// Rows start at y 2, because nY begins at -15 and each row is drawn at nY + 17, and
		/// advance by the same 3 or 20 pixels as CalcItemHeight. Example: for Open, -, Close the
		/// Open row covers y 2 to 21, the dotted line is at y 23 and the Close row covers y 25 to
		/// 44.
		/// </summary>
		protected void DrawAllCommands(
			Graphics oGraphics
			)
		{
			Int32 nY = 0;

			Rectangle oRect = new Rectangle(0, 0, m_oCurrentSize.Width - 1 - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SW],
													  m_oCurrentSize.Height - 1 - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SH]);

			nY = -15;

			foreach (ButtonMenuItem oItem in this.m_aItems)
			{
				// The highlight is a solid rectangle in the selected border color with a gradient
				// fill one pixel inside it.
				if (oItem.Selected)
				{
					Brush oBrush = new SolidBrush(this.m_CommandButtonMenuStyle.ItemStyle.SelectedBorderColor);
					oGraphics.FillRectangle(oBrush, 2, nY + 17, oRect.Width - 3, 20);
					oBrush.Dispose();
					oBrush = null;
					AreaPainter.PaintRectangle(oGraphics, 3, nY + 18, oRect.Width - 5, 18, Shape.Classic, this.m_CommandButtonMenuStyle.ItemStyle.SelectedFillStyle, this.m_CommandButtonMenuStyle.ItemStyle.SelectedBackColor, this.m_CommandButtonMenuStyle.ItemStyle.SelectedFadeColor, BorderStyle.None, Color.Black);
				}
				if (oItem.Text == "-")
				{
					Pen oPen = new Pen(m_CommandButtonMenuStyle.BorderColor);
					oPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					oGraphics.DrawLine(oPen, 5, nY + 18, oRect.Width - 5, nY + 18);
					oPen.Dispose();

					nY += 3;
				}
				else
				{
					Brush oTextBrush = new SolidBrush(m_CommandButtonMenuStyle.ItemStyle.ForeColor);
					if (oItem.Selected)
					{
						oTextBrush.Dispose();
						oTextBrush = new SolidBrush(m_CommandButtonMenuStyle.ItemStyle.SelectedForeColor);
					}


					// An image is drawn as a square the height of the font at x 5, and the text
					// shifts right by that height plus 2, matching the width RecalcLayout
					// reserves.
					if (oItem.Image != null)
					{
						oGraphics.DrawImage(oItem.Image, 5, nY + 19, this.Font.Height, this.Font.Height);
						oGraphics.DrawString(oItem.Text, this.Font, oTextBrush, 5 + Font.Height + 2, nY + 20);
					}
					else
					{
						oGraphics.DrawString(oItem.Text, this.Font, oTextBrush, 5, nY + 20);
					}

					oTextBrush.Dispose();

					Rectangle oItemRect = new Rectangle(2, nY + 17, oRect.Width - 4, 20);

					m_mapItem2Rect.Add(oItem, oItemRect);
					m_mapRect2Item.Add(oItemRect, oItem);

					nY += 20;
				}
			}
		}

		/// <summary>
		/// The body leaves out the SW and SH shadow strips plus one pixel for the border. The
		/// shadow runs along the bottom from SW pixels in and down the right side from SH pixels
		/// down, leaving the top-right and bottom-left corners clear.
		/// </summary>
		protected void DrawBackground(
			System.Drawing.Graphics g,
			System.Drawing.Rectangle rectWin
			)
		{
			Rectangle rect = new Rectangle(0, 0,
				rectWin.Width  - 1 - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SW],
				rectWin.Height - 1 - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SH]);

			AreaPainter.PaintRectangle(g, rect.X, rect.Y, rect.Width, rect.Height, Shape.Classic, m_CommandButtonMenuStyle.FillStyle, m_CommandButtonMenuStyle.BackColor, m_CommandButtonMenuStyle.FadeColor, BorderStyle.None, Color.Black);

			using (Pen pen = new Pen(m_CommandButtonMenuStyle.BorderColor))
			{
				g.DrawRectangle(pen, rect);
			}

			Int32 rightX = rect.Right + 1;
			Int32 topY = rect.Top + m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SH];
			Int32 bottormY = rect.Bottom + 1;
			Int32 leftX = rect.Left + m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SW];

			DrawShadowHorizontal(g, leftX, bottormY, rightX, m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SH]);
			DrawShadowVertical(g, rightX, topY, m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SW], bottormY - topY - 1);
		}

		/// <summary>
		/// On a layered window, the first m_nShadowLength rows form a corner fading diagonally from
		/// alpha 64 to clear, drawn only when height allows it. The rest fades across its width
		/// from alpha 48 to clear. Without layering the strip is a solid darker shade of
		/// m_oBackColor.
		/// </summary>
		protected void DrawShadowVertical(
			Graphics g,
			Int32 left,
			Int32 top,
			Int32 width,
			Int32 height
			)
		{
			if (m_bLayered)
			{
				Color dark = Color.FromArgb(64, 0, 0, 0);
				Color middle = Color.FromArgb(48, 0, 0, 0);
				Color bright = Color.FromArgb(0, 0, 0, 0);

				if (height >= m_nShadowLength)
				{

					using (LinearGradientBrush oBrush = new LinearGradientBrush(new Point(left - m_nShadowLength, top + m_nShadowLength),
																				new Point(left + m_nShadowLength, top),
																				dark, bright))
					{
						g.FillRectangle(oBrush, left, top, m_nShadowLength, m_nShadowLength);
						top += m_nShadowLength;
						height -= m_nShadowLength;
					}
				}
				using (LinearGradientBrush oBrush = new LinearGradientBrush(new Point(left, 0),
																			new Point(left + width, 0),
																			middle, bright))
				{
					g.FillRectangle(oBrush, left, top, width, height + 1);
				}
			}
			else
			{
				using (SolidBrush oBrush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
				{
					g.FillRectangle(oBrush, left, top, width, height + 1);
				}
			}

		}

		/// <summary>
		/// On a layered window, the last m_nShadowLength pixels use the cached corner bitmap and
		/// the rest fades downward from alpha 48 to clear; without layering the strip is solid.
		/// </summary>
		protected void DrawShadowHorizontal(
			Graphics g,
			Int32 left,
			Int32 top,
			Int32 width,
			Int32 height
			)
		{
			if (m_bLayered)
			{
				Color dark = Color.FromArgb(48, 0, 0, 0);
				Color bright = Color.FromArgb(0, 0, 0, 0);

				if (width >= m_nShadowLength)
				{
					try
					{
						// A failure while drawing the corner is ignored and the rest of the strip
						// is still drawn.
						g.DrawImageUnscaled(GetShadowCache(m_nShadowLength, height), left + width - m_nShadowLength, top);
					}
					catch { }

					width -= m_nShadowLength;
				}

				// Both gradient points share one x value, so the gradient runs only vertically and
				// the 9999 has no effect on the colors.
				using (LinearGradientBrush oBrush = new LinearGradientBrush(new Point(9999, top),
																			new Point(9999, top + height),
																			dark, bright))
				{
					g.FillRectangle(oBrush, left, top, width, height);
				}
			}
			else
			{
				using (SolidBrush oBrush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
				{
					g.FillRectangle(oBrush, left, top, width, height);
				}
			}

		}

		#endregion

		#region Internal Variables
		/// <summary>
		/// Setting _exitLoop first ends the loop in Show on its next check; Closing is raised on
		/// every call, whether or not the menu was showing.
		/// </summary>
		public void Hide()
		{
			_exitLoop = true;
			try
			{
				User32.ShowWindow(Handle, ShowWindowStyles.SW_HIDE);
			}
			catch (EntryPointNotFoundException)
			{
				if (m_Host != null)
					m_Host.Hide();
			}
			if (ClosingEvent != null)
			{
				ClosingEvent(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Read only for its design-mode flag in DrawDesignHandles.
		/// </summary>
		private CommandButton m_oButton;
		private Boolean _exitLoop;
		private Form m_Host;
		private Boolean m_bLayered;
		private Color m_oBackColor;
		/// <summary>
		/// Set by RecalcLayout and includes the shadow strips.
		/// </summary>
		private Size m_oCurrentSize;
		private Point m_oScreenPos;
		/// <summary>
		/// Screen position of the window's top-left, set by Show and used to turn screen
		/// coordinates into menu coordinates.
		/// </summary>
		private Point m_oCurrentPoint;
		/// <summary>
		/// Last pointer position in menu coordinates; OnWM_MOUSEMOVE skips the row search while it
		/// is unchanged.
		/// </summary>
		private Point m_oLastMousePos;
		protected Boolean m_bMouseOver = false;
		private Boolean m_bSupportsLayered;
		/// <summary>
		/// Client position that OnWM_LBUTTONUP tests against the highlighted row, set from the
		/// press in WndProc or from the release in the Show loop.
		/// </summary>
		private Point m_oLastMouseDown;
		/// <summary>
		/// The one highlighted item, kept in step with its Selected flag.
		/// </summary>
		private ButtonMenuItem m_oSelectedItem;
		private Boolean m_bExpandCollapseStrafeSelect;
		private CommandButtonMenuStyle m_CommandButtonMenuStyle;

		#endregion

		#region Utility Methods

		/// <summary>
		/// Used with screen positions that the Show loop has already found inside the body.
		/// </summary>
		protected POINT MousePositionToClient(
			POINT point
			)
		{
			POINT result;
			result.x = point.x;
			result.y = point.y;
			User32.ScreenToClient(Handle, ref result);
			return result;
		}

		protected POINT MousePositionToScreen(
			POINT point
			)
		{
			POINT result;
			result.x = point.x;
			result.y = point.y;
			User32.ClientToScreen(Handle, ref result);
			return result;
		}

		/// <summary>
		/// lParam packs x in the low word and y in the high word as signed 16-bit values, so
		/// positions left of or above the primary monitor are negative. Example: lParam 0xFFF60014
		/// gives x 20, y -10. Client positions are relative to msg.hwnd, which need not be this
		/// menu.
		/// </summary>
		protected POINT MousePositionToScreen(
			MSG msg
			)
		{
			POINT p;
			//Extract position from lParam
			p.x = (Int16)(msg.lParam.ToInt32() & 0xFFFF);
			p.y = (Int16)((msg.lParam.ToInt32() & ~0xFFFF) >> 16);

			//Non-Client message positions are already in screen coordinates
			if (msg.message != (uint)WM.NCLBUTTONUP &&
				msg.message != (uint)WM.NCMBUTTONUP &&
				msg.message != (uint)WM.NCRBUTTONUP &&
				msg.message != (uint)WM.NCXBUTTONUP &&
				msg.message != (uint)WM.NCLBUTTONDOWN &&
				msg.message != (uint)WM.NCMBUTTONDOWN &&
				msg.message != (uint)WM.NCRBUTTONDOWN &&
				msg.message != (uint)WM.NCXBUTTONDOWN)
			{
				User32.ClientToScreen(msg.hwnd, ref p);
			}
			return p;      // screen coordinates inside the POINT structure
		}

		/// <summary>
		/// Same decoding as the MSG overload, for a WinForms Message.
		/// </summary>
		protected POINT MousePositionToScreen(
			Message msg
			)
		{
			POINT p;
			//Extract position from lParam
			p.x = (Int16)(msg.LParam.ToInt32() & 0xFFFF);
			p.y = (Int16)((msg.LParam.ToInt32() & ~0xFFFF) >> 16);

			//Non-Client message positions are already in screen coordinates
			if (msg.Msg != (Int32)WM.NCLBUTTONUP &&
				msg.Msg != (Int32)WM.NCMBUTTONUP &&
				msg.Msg != (Int32)WM.NCRBUTTONUP &&
				msg.Msg != (Int32)WM.NCXBUTTONUP &&
				msg.Msg != (Int32)WM.NCLBUTTONDOWN &&
				msg.Msg != (Int32)WM.NCMBUTTONDOWN &&
				msg.Msg != (Int32)WM.NCRBUTTONDOWN &&
				msg.Msg != (Int32)WM.NCXBUTTONDOWN)
			{
				User32.ClientToScreen(msg.HWnd, ref p);
			}
			return p;      // screen coordinates inside the POINT structure
		}

		#endregion

		#region Drawing Helper Methods

		/// <summary>
		/// Builds a black bitmap whose alpha falls toward the right and bottom: 64 × (height −
		/// y)/(height + 1) × (width − x)/(width + 1) in integer steps. Example at 4 × 4: (0,0) gets
		/// 40, (3,0) gets 10, (0,3) gets 9. The bitmap is static and shared, so callers must not
		/// dispose it, and asking for a new size disposes the old one.
		/// </summary>
		protected unsafe static Bitmap GetShadowCache(
			Int32 width, Int32 height
			)
		{
			if (m_nShadowCacheWidth == width && m_nShadowCacheHeight == height && m_oShadowCache != null)
			{
				return m_oShadowCache;
			}

			if (m_oShadowCache != null)
			{
				m_oShadowCache.Dispose();
			}

			m_oShadowCache = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			System.Drawing.Imaging.BitmapData data = m_oShadowCache.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			UInt32* point = (UInt32*)data.Scan0;
			for (Int32 y = 0; y < height; y++)
			{
				// Stride is in bytes while point indexes 4-byte pixels, hence the division by 4.
				Int32 offset = data.Stride * y / 4;
				Int32 dark = 64 * (height - y) / (height + 1);
				for (Int32 x = 0; x < width; x++)
				{
					Int32 alpha = dark * (width - x) / (width + 1);
					point[offset + x] = (UInt32)(alpha << 24);
				}
			}
			m_oShadowCache.UnlockBits(data);

			m_nShadowCacheWidth = width;
			m_nShadowCacheHeight = height;

			return m_oShadowCache;
		}

		#endregion

		#region Color Computation

		/// <summary>
		/// Blends front over back per channel, ignoring both inputs' own alpha: front × alpha/255 +
		/// back × (255 − alpha)/255, truncated to a byte. Example: 255 over 0 at alpha 128 gives
		/// 128.
		/// </summary>
		protected Color CalculateColor(
			Color front,
			Color back,
			Int32 alpha
			)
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

			return Color.FromArgb(255, (Int32)newRed, (Int32)newGreen, (Int32)newBlue);
		}

		#endregion

		#region Windows Events

		protected override void WndProc(
			ref System.Windows.Forms.Message m
			)
		{
			switch (m.Msg)
			{
				case (Int32)WM.PAINT:
					OnWM_PAINT(ref m);
					break;

				case (Int32)WM.LBUTTONDOWN:
					// Stores the press position in client coordinates, x from the low word and y
					// from the high word, so the next button-up is tested at the point of the
					// press.
					m_oLastMouseDown = new Point(m.LParam.ToInt32());
					POINT mousePos = new POINT();
					mousePos.x = m_oLastMouseDown.X;
					mousePos.y = m_oLastMouseDown.Y;
					mousePos = MousePositionToScreen(mousePos);
					break;

				case (Int32)WM.LBUTTONUP:
					OnWM_LBUTTONUP();
					break;

				case (Int32)WM.MOUSEACTIVATE:
					// Returns NOACTIVATE so clicking the menu leaves the owner window active.
					OnWM_MOUSEACTIVATE(ref m);
					break;

				case (Int32)WM.SETCURSOR:
					OnWM_SETCURSOR();
					break;

				// Switching to another application closes the menu before default handling.
				case (Int32)WM.ACTIVATEAPP:
					this.Hide();
					base.WndProc(ref m);
					break;

				// Hit tests over the shadow strips return HTTRANSPARENT so those clicks go to the
				// window beneath; other points get default handling.
				case (Int32)WM.NCHITTEST:
					if (!OnWM_NCHITTEST(ref m))
					{
						base.WndProc(ref m);
					}
					break;

				default:
					base.WndProc(ref m);
					break;
			}
		}

		/// <summary>
		/// Called by the Show loop with client coordinates of the release.
		/// </summary>
		protected Boolean OnWM_LBUTTONUP(
			Int32 nX,
			Int32 nY
			)
		{
			m_oLastMouseDown = new Point(nX, nY);
			return OnWM_LBUTTONUP();
		}

		/// <summary>
		/// Raises ItemClick only when the highlighted item's rectangle contains m_oLastMouseDown,
		/// hiding first unless DesignMode. Any exception is caught and gives false, including one
		/// from a handler or from unboxing the null returned for a highlighted item with no
		/// recorded rectangle.
		/// </summary>
		protected Boolean OnWM_LBUTTONUP()
		{
			try
			{
				if (this.m_oSelectedItem != null)
				{
					if (((Rectangle)(m_mapItem2Rect[m_oSelectedItem])).Contains(m_oLastMouseDown))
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
			catch (System.Exception)
			{
			}
			return false;
		}

		protected Boolean OnWM_LBUTTONDOWN(
			Int32 xPos,
			Int32 yPos
			)
		{
			try
			{
				return true;
			}
			catch (System.Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Takes screen coordinates and subtracts the menu position. Example: menu at (100, 200)
		/// and pointer at (130, 210) give (30, 10), inside the first row. Over a separator, gap or
		/// border the highlight stays where it is, and re-entering the highlighted row returns
		/// before m_oLastMousePos is updated.
		/// </summary>
		protected void OnWM_MOUSEMOVE(
			Int32 xPos,
			Int32 yPos
			)
		{
			xPos -= m_oCurrentPoint.X;
			yPos -= m_oCurrentPoint.Y;

			Point mousePos = new Point(xPos, yPos);
			ButtonMenuItem oSelectedItem;

			m_bMouseOver = true;

			if (m_oLastMousePos != mousePos)
			{
				foreach (Rectangle oRect in m_mapRect2Item.Keys)
				{
					if (oRect.Contains(mousePos))
					{
						oSelectedItem = m_mapRect2Item[oRect] as ButtonMenuItem;
						if (oSelectedItem.Selected)
						{
							return;
						}
						if (m_oSelectedItem != null)
						{
							m_oSelectedItem.Selected = false;
						}
						oSelectedItem.Selected = true;
						m_oSelectedItem = oSelectedItem;
						RecalcLayout();
						Invalidate();
						m_oLastMousePos = mousePos;
						return;
					}
				}
			}
			m_oLastMousePos = mousePos;
		}

		protected void OnWM_MOUSELEAVE()
		{
			m_bMouseOver = false;
			// (-1, -1) makes the next move always count as new.
			m_oLastMousePos = new Point(-1, -1);
			RecalcLayout();
			Invalidate();
		}

		protected void OnWM_MOUSEACTIVATE(
			ref System.Windows.Forms.Message m
			)
		{
			m.Result = (System.IntPtr)MA.NOACTIVATE;
		}

		protected void OnWM_SETCURSOR()
		{
		}

		/// <summary>
		/// Paints a non-layered window by composing the frame in a bitmap the size of the window
		/// and copying it to the paint DC in one call; the maps are cleared first because
		/// Hashtable.Add throws on an existing key.
		/// </summary>
		protected void OnWM_PAINT(
			ref System.Windows.Forms.Message m
			)
		{
			PAINTSTRUCT ps;
			ps = new PAINTSTRUCT();
			IntPtr hDC = User32.BeginPaint(m.HWnd, ref ps);
			RECT rect;
			rect = new RECT();
			User32.GetWindowRect(Handle, ref rect);
			Rectangle rectWin = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

			using (Graphics dc = Graphics.FromHdc(hDC))
			{
				Bitmap tmpBitmap = new Bitmap(rectWin.Width, rectWin.Height);
				using (Graphics gr = Graphics.FromImage(tmpBitmap))
				{
					DrawBackground(gr, rectWin);
					m_mapItem2Rect.Clear();
					m_mapRect2Item.Clear();
					this.DrawAllCommands(gr);
				}
				dc.DrawImageUnscaled(tmpBitmap, 0, 0);
			}


			User32.EndPaint(m.HWnd, ref ps);
		}
		#endregion

		#region Windows message Handling
		protected Boolean OnWM_NCHITTEST(
			ref System.Windows.Forms.Message m
			)
		{
			POINT p;
			p.x = (Int16)((Int32)m.LParam & 0xFFFF);
			p.y = (Int16)(((Int32)m.LParam & ~0xFFFF) >> 16);

			POINT t;
			// t becomes the body's bottom-right corner in screen coordinates, so any point right
			// of or below it lies on the shadow.
			t.x = m_oCurrentSize.Width - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SW];
			t.y = m_oCurrentSize.Height - m_aPosition[(Int32)DrawingType.Normal, (Int32)PaintItem.SH];

			User32.ClientToScreen(Handle, ref t);
			if (p.x > t.x || p.y > t.y)
			{
				m.Result = (System.IntPtr)HT.TRANSPARENT;
				return true;
			}

			return false;
		}
		#endregion
	}
}
