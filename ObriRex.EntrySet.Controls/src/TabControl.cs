/*
 * Draws a row of tab headers along the top edge and hosts the selected page as a child control
 * filling the area below. OnPaint measures and paints each header and records its rectangle in
 * m_MapRect2Tab. Every click is later hit-tested against that map, so clicks always act on the
 * layout from the most recent paint. When the headers are wider than the control, paint adds
 * either a menu button or left/right buttons, and m_ScrollX shifts all headers left so a chosen
 * one comes into view. In Buttons mode, a mouse press starts a background thread that repeats the
 * click on the UI thread until the button is released or the mouse leaves.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents a tab control.
	/// </summary>
	[
		Serializable(),
		ToolboxItem(true),
		System.Reflection.DefaultMember(""),
		System.ComponentModel.DefaultEvent("SelectedIndexChanged"),
		ToolboxBitmap(typeof(TabControl), "TabControl.bmp"),
		LicenseProvider(typeof(EncryptedLicenseProvider)),
		System.ComponentModel.DefaultProperty("Style"),
		Designer(typeof(TabControlDesigner))
	]
	public partial class TabControl : System.Windows.Forms.Control, ISupportInitialize
	{
		#region Private Variables

		/// <summary>
		/// A collection of tab pages
		/// </summary>
		private TabPageCollection m_Pages;

		/// <summary>
		/// The index of the currently selected tab pane
		/// </summary>
		int m_SelectedTabIndex = -1;

		/// <summary>
		/// Map tab pane rectangle with its client tab
		/// </summary>
		Hashtable m_MapRect2Tab = new Hashtable();

		/// <summary>
		/// Style of this control
		/// </summary>
		private TabControlStyle m_Style = new TabControlStyle();

		/// <summary>
		/// The Tab button mode
		/// </summary>
		TabButtonMode m_TabButtonMode = TabButtonMode.Popup;

		/// <summary>
		/// The scroll x value for overflowing tab pages
		/// </summary>
		int m_ScrollX = 0;

		/// <summary>
		/// The last x-value that is drawn
		/// </summary>
		int m_LastStartX = -1;

		/// <summary>
		/// The tab menu scroll rectangle.
		/// </summary>
		Rectangle m_TabScrollMenuRect = Rectangle.Empty;

		/// <summary>
		/// The tab scroll button rect left.
		/// </summary>
		Rectangle m_TabScrollBtnRectLeft = Rectangle.Empty;

		/// <summary>
		/// The tab scroll button rect right.
		/// </summary>
		Rectangle m_TabScrollBtnRectRight = Rectangle.Empty;

		/// <summary>
		/// The action menu
		/// </summary>
		ButtonMenu m_ActionMenu = new ButtonMenu(new CommandButton(), new CommandButtonMenuStyle());

		/// <summary>
		/// The repeat thread.
		/// </summary>
		System.Threading.Thread m_ThreadMouseRepeat = null;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates the page collection with a back-reference to this control. It hooks style
		/// changes to OnInvalidate and menu item clicks to page selection, then sets a default size
		/// of 200 by 100.
		/// </summary>
		public TabControl()
		{
			RuntimeEngine.Run(this.GetType(), this);

			// ResizeRedraw is needed because header layout and overflow depend on Width.
			// SupportsTransparentBackColor must be set before BackColor becomes Transparent below,
			// since WinForms rejects a transparent back color without it.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			m_Pages = new TabPageCollection();
			// The collection keeps this reference so that it can reach its owning control.
			m_Pages.TabControl = this;
			this.BackColor = Color.Transparent;

			// Any change raised by the style repaints this control and the selected page.
			m_Style.Invalidate += new System.EventHandler(this.OnInvalidate);

			m_ActionMenu.ItemClick += new ButtonMenu.ItemClickEventHandler(OnTabPagesMenuItemClick);

			this.Size = new Size(200, 100);
		}
		#endregion

		#region OnPaint
		/// <summary>
		/// Validates the selection and places the selected page, then rebuilds the header map while
		/// painting headers for the current theme. Last it draws the overflow buttons or clears
		/// their rectangles.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Exceptions from the base paint are swallowed so header painting still runs.
			try
			{
				base.OnPaint(e);
			}
			catch{}

			// When EvalEnd is set, nothing beyond the base paint is drawn.
			if(RuntimeEngine.EvalEnd)
				return;

			// At design time an empty control shows a dashed frame and a hint instead of headers.
			// This is the only place that uses the control's own Font.
			if(DesignMode && m_Pages.Count == 0)
			{
				Pen pen = new Pen(Color.Gray);
				pen.DashStyle = DashStyle.Dash;
				e.Graphics.DrawRectangle(pen, 0,0,Width-1, Height-1);
				pen.Dispose();
				pen = null;
				string text = "Use right-click and command 'Add TabPage' to add tab page.";
				e.Graphics.DrawString(text, Font, Brushes.Black, new RectangleF(1,1,Width-2, Height-2));
				return;
			}
			
			/* Out of range? */
			if(m_SelectedTabIndex >= m_Pages.Count)
				m_SelectedTabIndex = -1;

			TabPage page;
			// A hidden selected page is replaced by the first visible one. The result is assigned
			// through the SelectedIndex setter so the page is attached, brought to front and laid
			// out.
			if(m_SelectedTabIndex != -1 && m_SelectedTabIndex < m_Pages.Count-1)
			{
				// Check for visible status
				page = m_Pages[m_SelectedTabIndex];
				if(!page.Visible)
				{
					m_SelectedTabIndex = FindFirstVisiblePage();
					SelectedIndex = m_SelectedTabIndex;
				}
			}

			// FindFirstVisiblePage returns 0 when no page is visible, so a hidden first page can
			// still be chosen here. Controls.Clear detaches every child first, so only this page
			// is hosted.
			if(m_SelectedTabIndex == -1 && m_Pages.Count > 0)
			{
				/* Find a visiable page to select */
				m_SelectedTabIndex = FindFirstVisiblePage();
				Controls.Clear();
				page = m_Pages[m_SelectedTabIndex];
				this.Controls.Add(page);				
			}

			// The page sits below a 22-pixel header strip inside a 1-pixel border. For example, a
			// 200 by 100 control gives a 198 by 77 page at (1, 22). The anchors keep it following
			// later resizes.
			if(m_SelectedTabIndex != -1 && m_SelectedTabIndex < m_Pages.Count)
			{
				page = m_Pages[m_SelectedTabIndex];
				page.Width = Width - 2;
				page.Height = Height - 23;
				page.Top = 22;
				page.Left = 1;
				page.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			}

			// The map is rebuilt on every paint, so hit-testing never uses rectangles from an
			// earlier layout.
			m_MapRect2Tab.Clear();

			/* Calculate pane lengths */
			int x = 0;
			int selIndexStartX = 0;
			int selIndexEndX = 0;
			int index = 0;
			bool showTabMenu = false;

			// The smoothing mode is saved here and restored after the headers are drawn.
			SmoothingMode oldSmoothMode = e.Graphics.SmoothingMode;
			if(Style.BorderStyle != BorderStyle.Dotted)
				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			// Non-XP themes lay the headers out left to right in a single pass, with a 1-pixel gap
			// after each one.
			if(m_Style.Theme != TabControlTheme.XP)
			{
				/* 
				 * Calculate length of all tabs 
				 */
				foreach(TabPage pg in m_Pages)
				{
					// Index counts hidden pages too, so it equals the page's position in the
					// collection. The overflow menu sorts by it.
					pg.Index = index;
					index++;

					pg.TabControl = this;
			
					Graphics g = e.Graphics;
					TabControlStyle	style = m_Style;
					if(pg.UseLocalStyle)
						style = pg.Style;

					// Hidden pages take no header space, except at design time.
					if(pg.Visible || DesignMode)
					{
						// Header width is the text width plus 6, plus 24 with an image. For
						// example, text measuring 50.7 gives 56, or 80 with an image. The selected
						// header is drawn from y 0 and 26 high, while others start at y 3 and are
						// 23 high, so the selected one stands taller.
						if(m_Pages.Count > m_SelectedTabIndex && m_Pages[m_SelectedTabIndex] == pg)
						{
							pg.IsSelected = true;
							LabelStyle ls = new LabelStyle();
							SizeF sz = g.MeasureString(pg.Text, style.Font);
							int sp = (int)sz.Width + 6;
							if(pg.Image != null)
								sp += 24;

							int thickness = 25;

							ls.BorderColor = style.SelectedBorderColor;
							ls.BorderStyle = style.SelectedBorderStyle;
							ls.BackColor = style.SelectedHeaderBackColor;
							ls.FadeColor = style.SelectedHeaderFadeColor;
							ls.ForeColor = style.SelectedHeaderForeColor;
							ls.Font = style.Font;
							if(m_Style.Theme == TabControlTheme.Rectangle)
							{
								ls.Shape = ObriRex.EntrySet.Shape.Rectangle;
							}
							else if(m_Style.Theme == TabControlTheme.Rounded)
							{
								ls.Shape = ObriRex.EntrySet.Shape.RoundCorners;
							}
							else if(m_Style.Theme == TabControlTheme.Chamfered)
							{
								ls.Shape = ObriRex.EntrySet.Shape.Trapezoid;
							}
							ls.FillStyle = style.SelectedHeaderFillStyle;

							LabelPainter.PaintLabel(x-m_ScrollX,0,sp,thickness+1, pg.Text, ContentAlignment.MiddleRight , ls,true,true,g, pg.Enabled, 0);
						
							if(pg.Image != null)
								g.DrawImage(pg.Image, x-m_ScrollX + 3, 2, 22, 22); 

							// The hit rectangle matches the painted selected header, shifted by
							// the scroll offset like the painting.
							Rectangle rect = new Rectangle(x-m_ScrollX,0,sp,thickness+1);
							m_MapRect2Tab.Add(rect, pg);

							// These hold the unscrolled span of the selected header. The border
							// below leaves a gap there so the header joins the page area.
							selIndexStartX = x;
							x += sp + 1;
							selIndexEndX = x-1;
						}
						else
						{
							pg.IsSelected = false;
							LabelStyle ls = new LabelStyle();
							SizeF sz = g.MeasureString(pg.Text, style.Font);
							int sp = (int)sz.Width + 6;
							if(pg.Image != null)
								sp += 24;

							int thickness = 25;
							ls.BorderColor = style.BorderColor;
							ls.BorderStyle = style.BorderStyle;
							ls.BackColor = style.HeaderBackColor;
							ls.FadeColor = style.HeaderFadeColor;
							ls.ForeColor = style.HeaderForeColor;
							ls.Font = style.Font;
							if(m_Style.Theme == TabControlTheme.Rectangle)
							{
								ls.Shape = ObriRex.EntrySet.Shape.Rectangle;
							}
							else if(m_Style.Theme == TabControlTheme.Rounded)
							{
								ls.Shape = ObriRex.EntrySet.Shape.RoundCorners;
							}
							else if(m_Style.Theme == TabControlTheme.Chamfered)
							{
								ls.Shape = ObriRex.EntrySet.Shape.Trapezoid;
							}
							ls.FillStyle = style.HeaderFillStyle;
							LabelPainter.PaintLabel(x-m_ScrollX,3,sp, thickness-2, pg.Text, ContentAlignment.MiddleRight , ls,true,true,g, pg.Enabled, 0);
						
							if(pg.Image != null)
								g.DrawImage(pg.Image, x-m_ScrollX + 3, 5, 18, 18); 
						
							// The hit rectangle starts at y 0 although the header is painted from
							// y 3, so clicks just above an unselected header also select it.
							Rectangle rect = new Rectangle(x-m_ScrollX,0,sp, thickness-2);
							m_MapRect2Tab.Add(rect, pg);
						
							x += sp + 1;
						}
					}
				}

				/* Tab selected - Draw Selected Border */
				if(m_SelectedTabIndex != -1 && m_SelectedTabIndex < m_Pages.Count)
				{
					// Draws the frame around the page area and breaks the top line at y 21 under
					// the selected header. The pen color comes from the page's local style when it
					// uses one. Dotting, None and ThreeDimensional are decided by the control's
					// style.
					TabPage pg = m_Pages[m_SelectedTabIndex];
					TabControlStyle style = m_Style;
					if(pg.UseLocalStyle)
						style = pg.Style;
						
					Pen pen = new Pen(style.SelectedBorderColor);
					if(m_Style.SelectedBorderStyle == BorderStyle.Dotted)
						pen.DashStyle = DashStyle.Dot;
					if(m_Style.SelectedBorderStyle != BorderStyle.None)
					{
						e.Graphics.DrawLine(pen, 0, 21, 0, Height-1);
						e.Graphics.DrawLine(pen, 0, 21, selIndexStartX - m_ScrollX, 21);	
						e.Graphics.DrawLine(pen, Width-1, 21, Width-1, Height-1);
						e.Graphics.DrawLine(pen, Width-1, Height-1, 0, Height-1);
						e.Graphics.DrawLine(pen, selIndexEndX - m_ScrollX , 21, Width-1, 21);
					}
					// ThreeDimensional adds a second frame 1 pixel inside the first.
					if(m_Style.SelectedBorderStyle == BorderStyle.ThreeDimensional)
					{
						e.Graphics.DrawLine(pen, 1, 21, 1, Height-2);
						e.Graphics.DrawLine(pen, 1, 21, selIndexStartX - m_ScrollX, 21);	
						e.Graphics.DrawLine(pen, Width-2, 21, Width-3, Height-2);
						e.Graphics.DrawLine(pen, Width-2, Height-2, 1, Height-2);
						e.Graphics.DrawLine(pen, selIndexEndX - m_ScrollX , 21, Width-2, 21);
					}
					pen.Dispose();
					pen = null;
				}

				// The total header width decides overflow. Headers wider than the control bring up
				// the menu or scroll buttons.
				m_LastStartX = x;
				if(x > Width)
					showTabMenu = true;
			}
			
			// The XP theme overlaps neighbouring headers by 24 pixels. The first pass sums each
			// width (text plus 44, plus 24 with an image) to find where the row ends. Unlike the
			// other themes, this theme lays out hidden pages as well.
			if(m_Style.Theme == TabControlTheme.XP)
			{
				/* 
				 * Calculate length of all tabs 
				 */
				foreach(TabPage pg in m_Pages)
				{
					pg.TabControl = this;
			
					TabControlStyle	style = m_Style;
					if(pg.UseLocalStyle)
						style = pg.Style;

					SizeF sz = e.Graphics.MeasureString(pg.Text, style.Font);
					int sp = (int)sz.Width + 44;
					if(pg.Image != null)
						sp += 24;

					x += sp;
				}

				m_LastStartX = x;

				int activeTabSpan = 0;
				int activeTabWidth = 0;
				// The threshold allows for the overlaps. With three headers 100 wide, x is 300 and
				// the row really spans 252 pixels. It overflows when 300 is greater than Width
				// plus 48, that is, when Width is below 252.
				if(x > Width + (Pages.Count-1) * 24)
					showTabMenu = true;

				// Painting runs from the last page to the first so each lower-indexed header is
				// drawn over its right neighbour's overlapped part. x walks back to each header's
				// unshifted start, and i times 24 pulls it left by the accumulated overlap.
				for(int i = m_Pages.Count-1; i > -1; i--)
				{
					TabPage pg = m_Pages[i];
					pg.Index = i;

					TabControlStyle	style = m_Style;
					if(pg.UseLocalStyle)
						style = pg.Style;

					SizeF sz = e.Graphics.MeasureString(pg.Text, style.Font);
					int sp = (int)sz.Width + 44;
					if(pg.Image != null)
						sp += 24;
					
					x -= sp;
					if(i == 0)
					{
						TabPageHeaderPainterXP.PaintTabPageHeaderXP(e.Graphics, -m_ScrollX, 22, sp, pg.Text, style, false);
						
						if(pg.Image != null)
							e.Graphics.DrawImage(pg.Image, -m_ScrollX + sp - 25, 2, 22, 22); 
						
						if(i == this.SelectedIndex)
						{
							// activeTabSpan is the selected header's left edge before scrolling.
							// It is kept so the selected header can be drawn again on top after
							// the loop.
							activeTabSpan = x - i * 24;
							activeTabWidth = sp;
						}
					
						// The first header has no left neighbour, so its whole width is clickable.
						Rectangle rect = new Rectangle(-m_ScrollX, 0, sp, 26);
						m_MapRect2Tab.Add(rect, pg);
					}
					else
					{
						TabPageHeaderPainterXP.PaintTabPageHeaderXP(e.Graphics, x-i*24-m_ScrollX, 22, sp, pg.Text, style, false);
						
						if(pg.Image != null)
							e.Graphics.DrawImage(pg.Image, x-i*24-m_ScrollX + sp - 25, 2, 22, 22); 
						
						if(i == this.SelectedIndex)
						{
							activeTabSpan = x - i * 24;
							activeTabWidth = sp;
						}
					
						// The hit rectangle skips the left 24 pixels that the previous header
						// covers, so clicks there go to the lower-indexed page. For example, page
						// 1 with width 100 after page 0 with width 100 paints from 76 and hits
						// from 100 to 176.
						Rectangle rect = new Rectangle(x-i*24+24-m_ScrollX, 0, sp-24, 26);
						m_MapRect2Tab.Add(rect, pg);
					}
				}
					
				/* Draw selected item */
				if(this.SelectedIndex != -1)
				{
					// The selected header is painted last with its selected look so it sits above
					// its neighbours. The frame then leaves a gap at y 21 beneath it.
					TabPage pg = m_Pages[this.SelectedIndex];
					TabControlStyle style = m_Style;
					if(pg.UseLocalStyle)
						style = pg.Style;

					TabPageHeaderPainterXP.PaintTabPageHeaderXP(e.Graphics, activeTabSpan-m_ScrollX, 22, activeTabWidth, pg.Text, style, true);
					if(pg.Image != null)
						e.Graphics.DrawImage(pg.Image, activeTabSpan-m_ScrollX + activeTabWidth - 25, 2, 22, 22); 
						
					Pen pen = new Pen(style.SelectedBorderColor);
					e.Graphics.DrawLine(pen, 0, 21, activeTabSpan + 1 - m_ScrollX, 21);	
					e.Graphics.DrawLine(pen, activeTabSpan + activeTabWidth - m_ScrollX, 21, Width-1, 21);
					e.Graphics.DrawLine(pen, Width-1, 21, Width-1, Height-1);
					e.Graphics.DrawLine(pen, Width-1, Height-1, 0, Height-1);
					e.Graphics.DrawLine(pen, 0, Height-1, 0, 21);
				}
			}	

			e.Graphics.SmoothingMode = oldSmoothMode;

			// Without overflow the button rectangles are emptied, so a click where a button used
			// to be is not taken as a button press.
			if(showTabMenu)
			{
				if(m_TabButtonMode == TabButtonMode.Popup)
					PaintTabButtonPopup(e);
				else if(m_TabButtonMode == TabButtonMode.Buttons)
					PaintTabButtonButtons(e);
			}
			else
			{
				m_TabScrollMenuRect = Rectangle.Empty;
				m_TabScrollBtnRectLeft = Rectangle.Empty;
				m_TabScrollBtnRectRight = Rectangle.Empty;
			}
		}
		#endregion

		#region FindFirstVisiblePage
		/// <summary>
		/// Returns the position of the first visible page. It returns 0 when none is visible or the
		/// collection is empty, so callers must check Count before indexing.
		/// </summary>
		int FindFirstVisiblePage()
		{
			foreach(TabPage p in m_Pages)
				if(p.Visible)
					return m_Pages.IndexOf(p);

			return 0;
		}
		#endregion

		#region SelectedIndexChanged
		/// <summary>
		/// Occurs when the value of SelectedIndex changes.
		/// </summary>
		public event System.EventHandler SelectedIndexChanged;

		/// <summary>
		/// Raises the event with this control and empty arguments, whatever sender and arguments
		/// were passed in. The SelectedIndex setter does not call it; a header click that changes
		/// page does.
		/// </summary>
		protected virtual void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(SelectedIndexChanged != null)
				SelectedIndexChanged(this, EventArgs.Empty);
		}
		#endregion

		#region OnInvalidate
		/// <summary>
		/// The selected page is invalidated too, because the style change may affect how it is
		/// drawn.
		/// </summary>
		internal void OnInvalidate(object sender, System.EventArgs e)
		{
			Invalidate();
			if(m_Pages.Count > 0 && m_SelectedTabIndex != -1)
				m_Pages[m_SelectedTabIndex].Invalidate();
		}
		#endregion

		#region OnMouseUp
		/// <summary>
		/// The click is handled on release, and only then is the repeat thread stopped. The first
		/// step of a held scroll button therefore comes from this release, not from the thread.
		/// </summary>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp (e);

			Point pt = new Point(e.X, e.Y);
			ProccesMouseClick(pt);

			ProcessMouseUp();
		}
		#endregion

		/// <summary>
		/// In Buttons mode a press starts the auto-repeat thread.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown (e);
			ProcessMouseDown();
		}

		#region OnMouseLeave
		/// <summary>
		/// Leaving the control stops auto-repeat even while the button is still held.
		/// </summary>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave (e);
			ProcessMouseLeave();
		}
		#endregion

		#region OnTabPagesMenuItemClick
		/// <summary>
		/// Selects the page stored in the menu item's Tag, through the setter, which ignores
		/// disabled pages. Refresh paints synchronously with scroll 0, so the map holds unscrolled
		/// rectangles. If the header then ends past the right edge, it is scrolled to end 16 pixels
		/// inside: a header spanning 250 to 330 in a 300-wide control gives m_ScrollX 46.
		/// </summary>
		private void OnTabPagesMenuItemClick(ButtonMenuItem oItem)
		{
			m_ActionMenu.Hide();
			SelectedIndex = Pages.IndexOf((TabPage)oItem.Tag);
			m_ScrollX = 0;
			Refresh();
			foreach(Rectangle rect in m_MapRect2Tab.Keys)
			{
				TabPage p = m_MapRect2Tab[rect] as TabPage;
				if(p == (TabPage)oItem.Tag)
				{
					if(rect.Left + rect.Width > Width)
					{
						m_ScrollX = rect.Left + rect.Width - Width + 16;
						Invalidate(true);
						break;
					}
					else if(rect.Left < 0)
					{
						m_ScrollX = 0;
						Invalidate(true);
						break;
					}
				}
			}
		}
		#endregion

		#region ProcessMouseDown
		/// <summary>
		/// Any earlier repeat thread is aborted first so at most one repeats clicks. The thread is
		/// a background thread, so it does not keep the process alive.
		/// </summary>
		internal void ProcessMouseDown()
		{
			if(m_ThreadMouseRepeat != null)
			{
				try
				{
					m_ThreadMouseRepeat.Abort();
				}
				catch{}
			}

			if(this.TabButtonMode == TabButtonMode.Buttons)
			{
				m_ThreadMouseRepeat = new System.Threading.Thread(new System.Threading.ThreadStart(InvokeProcessMouseClick));
				m_ThreadMouseRepeat.IsBackground = true;
				m_ThreadMouseRepeat.Start();
			}
		}
		#endregion

		#region InvokeProcessMouseClick
		/// <summary>
		/// Waits 500 ms before the first repeat, then repeats every 150 ms until the thread is
		/// aborted. Each pass reads the cursor in client coordinates and runs the click through
		/// Invoke, because control members must be used on the UI thread.
		/// </summary>
		void InvokeProcessMouseClick()
		{
			System.Threading.Thread.Sleep(500);
			while(true)
			{
				System.Threading.Thread.Sleep(150);
				Point p = PointToClient(Cursor.Position);

				ProccesMouseClickCallback del = new ProccesMouseClickCallback(this.ProccesMouseClickVoid);
				object[] args = new object[1];
				args[0] = p;
				Invoke(del, args);
			}
		}
		#endregion

		#region ProcessMouseUp
		/// <summary>
		/// Each thread call is wrapped separately. An exception from one, for example when the
		/// thread is not in the state that call expects, does not skip the rest.
		/// </summary>
		internal void ProcessMouseUp()
		{
			if(m_ThreadMouseRepeat != null)
			{
				try
				{
					m_ThreadMouseRepeat.Suspend();
				}
				catch{}
				try
				{
					m_ThreadMouseRepeat.Abort();
				}
				catch{}
				try
				{
					m_ThreadMouseRepeat.Resume();
				}
				catch{}
			}
		}
		#endregion

		#region ProcessMouseLeave
		/// <summary>
		/// Ends the repeat thread if one exists; its reference is kept and aborted again on the
		/// next press or release.
		/// </summary>
		internal void ProcessMouseLeave()
		{
			if(m_ThreadMouseRepeat != null)
			{
				try
				{
					m_ThreadMouseRepeat.Abort();
				}
				catch{}
			}
		}
		#endregion

		#region PaintTabButtons
		/// <summary>
		/// Draws the menu button at the right end of the tab row, whose menu lists the pages that
		/// do not fit, and keeps its rectangle for ProccesMouseClick.
		/// </summary>
		private void PaintTabButtonPopup(PaintEventArgs e)
		{
			// Only the menu button is hit-testable in this mode, so the scroll-button rectangles
			// are cleared.
			m_TabScrollBtnRectLeft = Rectangle.Empty;
			m_TabScrollBtnRectRight = Rectangle.Empty;
			// A 16 by 18 button 2 pixels in from the right edge. This width is why selected
			// headers are scrolled to end 16 pixels inside.
			m_TabScrollMenuRect = new Rectangle(Width - 18, 4, 16, 18);
			PaintTabButton(e.Graphics, m_TabScrollMenuRect);
			// Centers a down-pointing triangle 8 wide and 4 high. For a 300-wide control the
			// center is (290, 13).
			int cx = m_TabScrollMenuRect.Left + m_TabScrollMenuRect.Width / 2;
			int cy = m_TabScrollMenuRect.Top + m_TabScrollMenuRect.Height / 2;
			using (Brush b = new SolidBrush(Style.TabButtonStyle.ForeColor))
				e.Graphics.FillPolygon(b, new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
		}

		/// <summary>
		/// Draws the left and right buttons at the right end of the tab row, which select the
		/// previous and the next page, and keeps their rectangles for ProccesMouseClick.
		/// </summary>
		private void PaintTabButtonButtons(PaintEventArgs e)
		{
			// Two 16-pixel buttons side by side occupy the last 34 pixels. That is why clicks in
			// this mode scroll by 30 extra pixels instead of 16.
			m_TabScrollMenuRect = Rectangle.Empty;
			m_TabScrollBtnRectLeft = new Rectangle(Width - 34, 4, 16, 18);
			m_TabScrollBtnRectRight = new Rectangle(Width - 18, 4, 16, 18);
			PaintTabButton(e.Graphics, m_TabScrollBtnRectLeft);
			PaintTabButton(e.Graphics, m_TabScrollBtnRectRight);
			using (Brush b = new SolidBrush(Style.TabButtonStyle.ForeColor))
			{
				int cy = m_TabScrollBtnRectLeft.Top + m_TabScrollBtnRectLeft.Height / 2;
				int lx = m_TabScrollBtnRectLeft.Left + m_TabScrollBtnRectLeft.Width / 2;
				int rx = m_TabScrollBtnRectRight.Left + m_TabScrollBtnRectRight.Width / 2;
				// The left button gets a left-pointing triangle, and the right button a
				// right-pointing one.
				e.Graphics.FillPolygon(b, new Point[] { new Point(lx + 2, cy - 4), new Point(lx + 2, cy + 4), new Point(lx - 2, cy) });
				e.Graphics.FillPolygon(b, new Point[] { new Point(rx - 2, cy - 4), new Point(rx - 2, cy + 4), new Point(rx + 2, cy) });
			}
		}

		/// <summary>
		/// Shared background and border for the overflow buttons. The fill comes from
		/// TabButtonStyle, but the border uses the control style's BorderColor.
		/// </summary>
		private void PaintTabButton(Graphics g, Rectangle rect)
		{
			AreaPainter.PaintRectangle(g, rect.X, rect.Y, rect.Width, rect.Height, ObriRex.EntrySet.Shape.Classic,
				Style.TabButtonStyle.FillStyle, Style.TabButtonStyle.BackColor, Style.TabButtonStyle.FadeColor,
				ObriRex.EntrySet.BorderStyle.Solid, Style.BorderColor);
		}
		#endregion

		#region ProccesMouseClickVoid
		/// <summary>
		/// Delegate type for Invoke, matching the void wrapper below.
		/// </summary>
		delegate void ProccesMouseClickCallback(Point p);

		/// <summary>
		/// Wraps the click handler so the repeat thread can call it through the void-returning
		/// delegate.
		/// </summary>
		void ProccesMouseClickVoid(System.Drawing.Point p)
		{
			ProccesMouseClick(p);
		}
		#endregion

		#region ProccesMouseClick
		/// <summary>
		/// Returns true when the point was consumed. Scroll buttons are tried first (Buttons mode
		/// only), then the menu button, then headers. All tests use rectangles from the last paint,
		/// so a click before the first paint hits nothing.
		/// </summary>
		internal bool ProccesMouseClick(System.Drawing.Point p)
		{			
			if(this.TabButtonMode == TabButtonMode.Buttons)
			{
				bool buttonClicked = false;
				// repeat behaviour when left or right button is down
				if(m_TabScrollBtnRectLeft.Contains(p))
				{
					// On the first page the left button consumes the click without changing
					// anything.
					buttonClicked = true;
					if(this.SelectedIndex == 0)
						return true;
					// The setter ignores disabled pages, so stepping onto a disabled neighbour
					// leaves the selection where it was.
					this.SelectedIndex = this.SelectedIndex - 1;
					this.Invalidate(true);
				}
				if(m_TabScrollBtnRectRight.Contains(p))
				{
					buttonClicked = true;
					// On the last page the right button consumes the click without changing
					// anything.
					if(this.SelectedIndex >= this.Pages.Count-1)
						return true;

					this.SelectedIndex = this.SelectedIndex + 1;
					this.Invalidate(true);
				}

				if(buttonClicked)
				{
					// Scrolls the newly selected header into view using the rectangles from the
					// last paint. A header past the right edge is made to end 16 pixels inside,
					// and one left of 0 resets the scroll.
					foreach(Rectangle rect in m_MapRect2Tab.Keys)
					{
						TabPage p2 = m_MapRect2Tab[rect] as TabPage;
						if(p2 == this.Pages[this.SelectedIndex])
						{
							if(rect.Left + rect.Width > Width)
							{
								m_ScrollX = rect.Left + rect.Width - Width + 16;
								Invalidate(true);
								break;
							}
							else if(rect.Left < 0)
							{
								m_ScrollX = 0;
								Invalidate(true);
								break;
							}
						}
					}

					return buttonClicked;
				}
			}

			// The menu lists every page whose header is cut off at either edge. SortedList keyed
			// by Index puts them in page order.
			if(m_TabScrollMenuRect.Contains(p))
			{
				SortedList sl = new SortedList();
				foreach(Rectangle rect in m_MapRect2Tab.Keys)
				{
					TabPage p2 = m_MapRect2Tab[rect] as TabPage;
					if(rect.Left + rect.Width > Width)
					{
						sl.Add(p2.Index, p2);
					}
					else if(rect.Left < 0)
					{
						sl.Add(p2.Index, p2);
					}
				}

				m_ActionMenu.Title = "Invisible pages";
				m_ActionMenu.ClearMenuItems();
				for(int i=0; i<sl.Count; i++)
				{
					TabPage pg = sl.GetByIndex(i) as TabPage;
					ButtonMenuItem mItem = m_ActionMenu.AddMenuItem(pg.Text);
					mItem.Tag = pg;
				}
				// Menu colors are copied from the control's style on each open, so style changes
				// show the next time.
				m_ActionMenu.CommandButtonMenuStyle.BackColor = this.Style.HeaderBackColor;
				m_ActionMenu.CommandButtonMenuStyle.FadeColor = this.Style.HeaderFadeColor;
				m_ActionMenu.CommandButtonMenuStyle.ItemStyle.SelectedBackColor = this.Style.SelectedHeaderBackColor;
				m_ActionMenu.CommandButtonMenuStyle.ItemStyle.SelectedFadeColor = this.Style.SelectedHeaderFadeColor;
				m_ActionMenu.CommandButtonMenuStyle.ItemStyle.SelectedBorderColor = this.Style.SelectedBorderColor;
				// The menu opens just below the button, in screen coordinates.
				m_ActionMenu.Show(this.PointToScreen(m_TabScrollMenuRect.Location).X, this.PointToScreen(m_TabScrollMenuRect.Location).Y + m_TabScrollMenuRect.Height);
				return true;
			}

			bool ret = false;

			/* Check if clicked in any pane */
			foreach(Rectangle rect in m_MapRect2Tab.Keys)
			{
				if(rect.Contains(p))
				{
					TabPage reference = m_MapRect2Tab[rect] as TabPage;

					if(reference != null)
					{
						// A click on a disabled header is consumed without selecting it.
						if(!reference.Enabled)
							return true;

						bool selectionChanged = false;
						if(m_SelectedTabIndex != m_Pages.IndexOf(reference))
							selectionChanged = true;

						/*
						 * We're about to change page
						 */
						System.ComponentModel.CancelEventArgs args = new CancelEventArgs(false);

						// Handlers of Selecting can cancel, and then the current page stays
						// selected.
						reference.InvokeSelecting(reference, args);
						if(args.Cancel)
							return true;

						Pages[m_SelectedTabIndex].SendToBack();
						// Repeats the SelectedIndex setter's attach and layout steps directly, so
						// that the Selected and SelectedIndexChanged events can follow.
						m_SelectedTabIndex = m_Pages.IndexOf(reference);
						if(!this.Controls.Contains(reference))
						{
							this.Controls.Add(reference);
							
						}

						reference.BringToFront();
						reference.Visible = true;
						reference.Width = Width - 2;
						reference.Height = Height - 23;
						reference.Top = 22;
						reference.Left = 1;
						reference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;

						// Clicking the already selected header still re-lays out and repaints it,
						// but raises no events.
						if(selectionChanged)
						{
							/* Selection has changed! we're about to change the page */
							reference.InvokeSelected(reference, EventArgs.Empty);

							/* Invoke control based selection changed event */
							OnSelectedIndexChanged(this, EventArgs.Empty);					
						}

						// Resetting the scroll and repainting synchronously gives unscrolled
						// header rectangles for the scroll step that follows.
						m_ScrollX = 0;
						Refresh();
						ret = true;
						break;
					}
				}
			}			
		
			// Scrolls the selected header into view. For a header ending at 330 in a 300-wide
			// control, m_ScrollX becomes 60 in Buttons mode and 46 in Popup mode.
			if(ret)
			{
				foreach(Rectangle rect in m_MapRect2Tab.Keys)
				{
					TabPage pg = m_MapRect2Tab[rect] as TabPage;
					if(pg == m_Pages[m_SelectedTabIndex])
					{
						if(rect.Left + rect.Width > Width)
						{
							if(this.TabButtonMode == TabButtonMode.Buttons)
								m_ScrollX = rect.Left + rect.Width - Width + 30;
							else
								m_ScrollX = rect.Left + rect.Width - Width + 16;
							Invalidate(true);
						}
						else if(rect.Left < 0)
						{
							m_ScrollX = 0;
							Invalidate(true);
						}
					}
				}
			}
			return ret;
		}
		#endregion

		#region GetPageAtPoint
		/// <summary>
		/// Hit-tests a point against the last painted headers without selecting anything, and
		/// returns null when no header contains it.
		/// </summary>
		internal TabPage GetPageAtPoint(Point p)
		{
			/* Check if clicked in any pane */
			foreach(Rectangle rect in m_MapRect2Tab.Keys)
			{
				if(rect.Contains(p))
				{
					TabPage reference = m_MapRect2Tab[rect] as TabPage;
					if(reference != null)
						return reference;
				}
			}			
			return null;
		}
		#endregion

		#region		Properties

		#region		Pages
		/// <summary>
		/// Gets a collection of pages.
		/// </summary>
		[
			System.ComponentModel.Category("Appearance"),
			System.ComponentModel.Description("Gets the collection of tab pages in this tab control."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public TabPageCollection Pages
		{
			get
			{
				// The getter reassigns the back-reference on every access.
				m_Pages.TabControl = this;
				return m_Pages;
			}
		}
		#endregion

		#region		SelectedIndex
		/// <summary>
		/// Gets or sets the index of the currently selected tab page.
		/// </summary>
		[
			System.ComponentModel.Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public int SelectedIndex
		{
			get
			{
				return m_SelectedTabIndex;
			}
			// Values at or past Count and disabled pages are ignored without notice. No
			// SelectedIndexChanged event is raised here.
			set
			{
				if(value >= m_Pages.Count)
					return;

				if(!m_Pages[value].Enabled)
					return;

				if(m_SelectedTabIndex != -1)
				{
					// The pages are copied to a list first so the z-order changes do not happen
					// while enumerating Controls.
					ArrayList controlsToRemove = new ArrayList();
					foreach(Control c in this.Controls)
						if(c is TabPage)
							controlsToRemove.Add(c);

					/* Send all controls to back in correct order */
					foreach(TabPage c in controlsToRemove)
						c.SendToBack();

					/* We can clear this */
					controlsToRemove.Clear();
				}

				m_SelectedTabIndex = value;
				TabPage page = m_Pages[m_SelectedTabIndex];
				// The page is attached only if it is not already a child, then brought to front
				// and given the same layout as in OnPaint.
				if(!this.Controls.Contains(page))
				{
					this.Controls.Add(page);
				}

				page.BringToFront();
				page.Visible = true;
				page.Width = Width - 2;
				page.Height = Height - 23;
				page.Top = 22;
				page.Left = 1;
				page.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;

				Invalidate();
			}
		}
		#endregion

		#region		Style
		/// <summary>
		/// Gets or sets the control's style.
		/// </summary>
		[
		System.ComponentModel.Description("Gets or sets the control's style."),
		System.ComponentModel.Category("Appearance")
		]
		public TabControlStyle Style
		{
			get
			{
				return m_Style;
			}
			// Moves the Invalidate subscription from the old style to the new one, so the old
			// style no longer repaints this control. It then repaints once.
			set
			{
				if(m_Style != null)
					m_Style.Invalidate -= new EventHandler(OnInvalidate);
				m_Style = value;
				if(m_Style != null)
					m_Style.Invalidate += new EventHandler(OnInvalidate);
				OnInvalidate(this, EventArgs.Empty);
			}
		}
		#endregion

		#region TabButtonMode
		/// <summary>
		/// Gets or sets the button mode for overflowing tab pages.
		/// </summary>
		[
		System.ComponentModel.DefaultValue(TabButtonMode.Popup),
		System.ComponentModel.Description("Gets or sets the button mode for overflowing tab pages."),
		System.ComponentModel.Category("Appearance"),
		]
		public TabButtonMode TabButtonMode
		{
			get
			{
				return m_TabButtonMode;
			}
			set
			{
				// Repaints so the overflow buttons switch to the new mode.
				m_TabButtonMode = value;
				OnInvalidate(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Private Properties
		/// <summary>
		/// These inherited properties are hidden from the property grid, designer serialization and
		/// IntelliSense, and simply pass through to the base control.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		System.ComponentModel.Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new Color BackColor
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

		[
		EditorBrowsable(EditorBrowsableState.Never),
		System.ComponentModel.Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new System.Drawing.Image BackgroundImage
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

		/// <summary>
		/// Header text is drawn with the style's Font, not this one.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		System.ComponentModel.Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new System.Drawing.Font Font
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

		[
		EditorBrowsable(EditorBrowsableState.Never),
		System.ComponentModel.Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new System.Drawing.Color ForeColor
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

		[
		EditorBrowsable(EditorBrowsableState.Never),
		System.ComponentModel.Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new System.Windows.Forms.RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		/// <summary>
		/// The control's own Text is never painted; headers show each page's Text.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		System.ComponentModel.Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		System.ComponentModel.Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new System.Windows.Forms.ImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}
		#endregion

		#endregion

		#region		ISupportInitialize Members
		/// <summary>
		/// Nothing needs to be deferred while initialization is in progress.
		/// </summary>
		public void BeginInit()
		{
			/* No implementation */
		}

		/// <summary>
		/// After designer initialization, each page already in the collection but not yet a child
		/// is added to Controls and given its back-reference.
		/// </summary>
		public void EndInit()
		{
			/* Add unadded controls */
			foreach(TabPage p in Pages)
			{
				if(!this.Controls.Contains(p))
				{
					this.Controls.Add(p);
					p.TabControl = this;
				}
			}
		}
		#endregion
	}
}
