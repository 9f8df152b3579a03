/*
 * Shows a popup list of the owning OutlookList's columns so the user can pick one for the total
 * row. InitializeControl must be called once this control is sized and parented to an OutlookList.
 * It builds one menu item per column, marks the current column with an icon, scrolls it into view
 * and opens a PopupContainer at this control's position. Painting lays out the visible page of
 * rows and stores each row's Top, which InterpretCoords then reads for hover tracking and clicks.
 * A click reports the row's text and column index to the parent and asks it to destroy the menu;
 * hiding the popup hides this control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	internal class OutlookListTotalRowColumnsMenu : Control
	{
		private OutlookListMenuItemCollection m_MenuItemCollection = new OutlookListMenuItemCollection();

		private PopupContainer m_PopupContainer = null;
		private System.ComponentModel.Container components = null;

		private OutlookListColumnCollection m_Items;
		private Font m_Font = null;
		private OutlookListMenuItem m_HotTrackItem = null;

		/// <summary>
		/// Row height in pixels, shared by painting and hit-testing; m_visibleItems is the page
		/// size, so at most 6 rows show at once.
		/// </summary>
		private int m_itemHeight = 22;
		private SystemScrollBar m_ScrollBar = null;
		private int m_visibleItems = 6;

		/// <summary>
		/// Compared against each column's Index property, not its position in the collection.
		/// </summary>
		int m_SelectedColumnIndex = 0;
		OutlookListLocalizationTotalRow m_Localization;

		public OutlookListTotalRowColumnsMenu(OutlookListColumnCollection columns, int selectedColumnIndex)
		{
			SetStyle(ControlStyles.DoubleBuffer,true);
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			SetStyle(ControlStyles.UserPaint,true);
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			SetStyle(ControlStyles.Selectable,true);
			SetStyle(ControlStyles.ResizeRedraw,true);
			m_Items = columns;
			m_SelectedColumnIndex = selectedColumnIndex;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The popup is torn down whether or not disposing is true, because it holds the scroll
			// bar and handlers bound to this control.
			DestroyPopupContainer();
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// After the first call the field is null, so later calls do nothing.
		/// </summary>
		public void DestroyPopupContainer()
		{
			if (m_PopupContainer != null)
			{
				m_PopupContainer.Hide();
				m_PopupContainer.Dispose();
				m_PopupContainer = null;
			}
		}

		public void InitializeControl()
		{
			// Parent must already be an OutlookList, otherwise the cast throws.
			m_Localization = ((OutlookList)Parent).Localization.TotalRow;

			m_Font = new Font(this.Font.FontFamily,8);

			m_PopupContainer = new PopupContainer();
			// The popup copies this control's current size, so Width and Height must be set before
			// this call.
			m_PopupContainer.Size = new System.Drawing.Size(this.Width,this.Height);
			m_PopupContainer.BackColor = Color.FromArgb(250,250,250);
			m_PopupContainer.ParentControl = this;
			m_PopupContainer.Paint += new System.Windows.Forms.PaintEventHandler(m_PopupContainer_Paint);
			m_PopupContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(m_PopupContainer_MouseMove);
			m_PopupContainer.MouseDown +=new MouseEventHandler(m_PopupContainer_MouseDown);

			m_ScrollBar = new SystemVScrollBar();
			m_ScrollBar.Scroll += new ScrollEventHandler(m_ScrollBar_Scroll);
			m_ScrollBar.Anchor = AnchorStyles.None;
			m_ScrollBar.CausesValidation = false;
			m_ScrollBar.Width = 17;
			m_ScrollBar.Location = new Point(this.Width - m_ScrollBar.Width,0);
			m_ScrollBar.Height = this.Height;
			m_ScrollBar.Name = "PanelScrollBar";
			m_ScrollBar.Parent = this;

			OutlookListMenuItem i;
			foreach (OutlookListColumn c in m_Items)
			{
				i = new OutlookListMenuItem();
				i.Text = c.Text;
				i.Value = c.Index;
				if (m_SelectedColumnIndex == c.Index)
				{
					// Count before Add equals the index this item is about to get, so the scroll
					// position starts at the selected row.
					m_ScrollBar.Value = m_MenuItemCollection.Count;
					i.Image = new Bitmap(typeof(OutlookList),"OutlookList.Images.Filtered.bmp");
					i.Image.MakeTransparent(Color.FromArgb(233,238,238));
				}
				m_MenuItemCollection.Add(i);
			}			
			// Clamps so a full page stays visible: with 10 items and 6 visible, selecting item 8
			// starts the view at 4. With fewer items than visible rows the view stays at the top.
			if (m_MenuItemCollection.Count >= m_visibleItems && m_ScrollBar.Value > m_MenuItemCollection.Count - m_visibleItems)
			{
				m_ScrollBar.Value = m_MenuItemCollection.Count - m_visibleItems;
			}
			// Maximum is the last item index and LargeChange one page, so the scroll range spans
			// every row.
			m_ScrollBar.Maximum = m_MenuItemCollection.Count - 1;
			m_ScrollBar.LargeChange = m_visibleItems;
			
			
			m_PopupContainer.Controls.Add(m_ScrollBar);	
			m_PopupContainer.Hidden += new EventHandler(m_PopupContainer_Hidden);
			// Hidden is hooked before ShowUp, so closing the popup by any means also hides this
			// control.
			m_PopupContainer.ShowUp(this.Parent,new Point(this.Left,this.Top),true);
		}

		/// <summary>
		/// Tests only the rows of the current page against the Top and Left stored by the last
		/// paint; returns null for points below the last row or outside every row.
		/// </summary>
		private OutlookListMenuItem InterpretCoords(int x,int y)
		{
			int top = 1;
			int from = 0;

			if ( m_ScrollBar.Visible  )
			{
				from = m_ScrollBar.Value;
			}

			for (int k = from; k < m_ScrollBar.Value + m_visibleItems; k++)
			{
				if ( m_MenuItemCollection.Count <= k )
				{
					break;
				}
				OutlookListMenuItem item = m_MenuItemCollection[k];
				if (item.Left <= x && item.Left + this.Width >= x && item.Top <= y && item.Top + m_itemHeight >= y)
				{
					return item;
				}
				top += m_itemHeight;
			}
			return null;
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);
		}

		private void m_PopupContainer_Hidden(object sender, EventArgs e)
		{
			this.Hide();
		}

		private void m_PopupContainer_Paint(object sender, PaintEventArgs e)
		{			  
			// The left 24 pixels form the icon gutter, closed by a silver line at x = 25; the same
			// pen is reused for dividers.
			SolidBrush bg = new SolidBrush(Color.FromArgb(233,238,238));			
			e.Graphics.FillRectangle(bg,0,0,24,m_PopupContainer.Height);
			bg.Dispose();
			
			Pen p = new Pen(Color.Silver,1);			
			e.Graphics.DrawLine(p,25,0,25,m_PopupContainer.Height);
			
			PaintMenuItem(e.Graphics,p);	
			p.Dispose();
			p = null;			
		}
		
		private void m_PopupContainer_MouseMove(object sender, MouseEventArgs e)
		{
			// A null result clears the highlight on the next repaint.
			m_HotTrackItem = InterpretCoords(e.X,e.Y);
			m_PopupContainer.Invalidate();
		}

		private void m_PopupContainer_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicks outside any row are ignored and leave the menu open.
			OutlookListMenuItem item = InterpretCoords(e.X,e.Y);
			if  (item == null)
			{
				return;
			}
			((OutlookList)Parent).TotalRowColumnSelected(item.Text,(int)item.Value);
			((OutlookList)Parent).DestroyTotalRowColumnsMenu();
		}

		private void m_ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			if (m_ScrollBar.Value < 0 )
			{
				m_ScrollBar.Value = 0;
			} else if (m_ScrollBar.Value >= m_MenuItemCollection.Count + m_visibleItems)
			{
				m_ScrollBar.Value = m_MenuItemCollection.Count + m_visibleItems;
			}
			// Repaints so rows are redrawn starting from the new scroll Value.
			m_PopupContainer.Invalidate();
		}
		
		private void PaintMenuItem(Graphics g, Pen p)
		{
			// With 6 items or fewer every row fits, so the scroll bar is hidden and drawing starts
			// at index 0.
			if (m_MenuItemCollection.Count > m_visibleItems)
			{
				m_ScrollBar.Visible = true;
			} else {
				m_ScrollBar.Visible = false;
			}

			int top = 1;
			int from = 0;
			int width = this.Width - 2;
			if ( m_ScrollBar.Visible  )
			{
				width -= m_ScrollBar.Width;
				from = m_ScrollBar.Value;
			}
			for (int k = from; k < m_ScrollBar.Value + m_visibleItems; k++)
			{
				if ( m_MenuItemCollection.Count <= k )
				{
					break;
				}
				OutlookListMenuItem item = m_MenuItemCollection[k];
				if (item == m_HotTrackItem)
				{
					// The highlight is 20 pixels tall inside the 22-pixel row.
					AreaPainter.PaintRectangle(g,0 + 1,top,this.Width - 2,20,Shape.Vista,FillStyle.VistaFading,Color.FromArgb(255,215,112),Color.White,BorderStyle.Solid,Color.FromArgb(219,206,153));
				}
				if (item.Image != null)
				{
					g.DrawImage(item.Image,0 + 6,top + 3,15,15);
				}

				// InterpretCoords relies on these values; with Value 4, item 4 gets Top 1 and item
				// 5 gets Top 23.
				item.Top = top;
				item.Left = 0;
				
				Rectangle recName = new Rectangle(33 - 4,top + 5,this.Width,20);
				SolidBrush tBrushName = new System.Drawing.SolidBrush(Color.Black);
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				sf.LineAlignment = StringAlignment.Near;				
				g.DrawString(item.Text,m_Font,tBrushName,recName,sf);

				if (item.Divider)
				{
					// The divider sits on the row's last pixel line and starts just right of the
					// gutter line.
					g.DrawLine(p,32,top + m_itemHeight - 1,this.Width,top + m_itemHeight - 1);
				}
				top += m_itemHeight;
			}
		}
	}
}
