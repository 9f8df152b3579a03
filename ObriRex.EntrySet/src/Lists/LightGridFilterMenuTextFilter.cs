/*
 * Shows a popup list of eight text-filter operations for one grid column and hands the clicked one
 * back to the parent filter menu. InitializeControl reads localized labels from the grandparent
 * grid and builds the items, pre-filling each item's FilterText from the column's
 * FilterMenuTextFilterItems table. It then shows the PopupContainer at this control's position.
 * Painting records each item's Top and Left, and InterpretCoords hit-tests against those values on
 * mouse move and mouse down. The Column setter has to run before InitializeControl, and
 * DestroyTextFilterMenu tears the popup down, including from Dispose.
 */
#region Using Statements

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Common;

#endregion

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The control's own Width and Height size the popup, and its Width also sets how wide each row
	/// is for highlighting and hit testing.
	/// </summary>
	internal class LightGridFilterMenuTextFilter : Control
	{
		#region Private Variables

		private Container components = null;
		private PopupContainer m_PopupContainer;
		private Font m_Font;
		/// <summary>
		/// Item under the pointer, drawn highlighted during painting; null while the pointer is
		/// over no row.
		/// </summary>
		private LightGridFilterMenuItem m_HotTrackItem;
		/// <summary>
		/// Items in display order; painting and hit testing walk this collection in the same order,
		/// so row k belongs to the k-th item.
		/// </summary>
		private LightGridFilterMenuItemCollection m_MenuItemCollection = new LightGridFilterMenuItemCollection();
		private LightGridColumn m_column;
		/// <summary>
		/// Row pitch shared by painting and hit testing; the highlight is drawn 20 pixels high
		/// inside each 22-pixel row.
		/// </summary>
		private int m_itemHeight = 22;
		private LightGridLocalizationFilterMenu m_Localization;

		#endregion

		#region Constructor

		internal LightGridFilterMenuTextFilter()
		{
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		#endregion

		#region Protected Overriden Methods

		/// <summary>
		/// DestroyTextFilterMenu runs before the disposing check, so the popup is hidden and
		/// released on both dispose paths.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			DestroyTextFilterMenu();
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Public Mehtods

		public void InitializeControl()
		{
			// Requires this control's parent to be a LightGridFilterMenu whose own parent is a
			// LightGrid; otherwise the casts throw, so call this only after the control is placed
			// in the menu.
			m_Localization = ((LightGrid)(((LightGridFilterMenu)this.Parent).Parent)).Localization.FilterMenu;

			// Item text uses an 8-point font of the control's font family.
			m_Font = new Font(this.Font.FontFamily, 8);

			m_PopupContainer = new PopupContainer();
			m_PopupContainer.Size = new Size(this.Width, this.Height);
			m_PopupContainer.BackColor = Color.FromArgb(250, 250, 250);
            m_PopupContainer.ParentControl = this;

			m_PopupContainer.Paint += new PaintEventHandler(m_PopupContainer_Paint);
			m_PopupContainer.MouseMove += new MouseEventHandler(m_PopupContainer_MouseMove);
			m_PopupContainer.MouseDown += new MouseEventHandler(m_PopupContainer_MouseDown);

			// Keyed by LightGridFilterMenuItemType with LightGridFilterMenuItem values; m_column
			// must already be set through Column or this line throws.
			Hashtable h = m_column.FilterMenuTextFilterItems;

			LightGridFilterMenuItem menuItem = null;

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.Equals;
			menuItem.Type				= LightGridFilterMenuItemType.Equals;
			if(h.Contains(LightGridFilterMenuItemType.Equals))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.Equals]).FilterText;

			// Only operations whose carried-over FilterText differs from the empty string get the
			// filtered icon, which marks them as already holding filter text.
			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				// The transparent colour is the same one Paint uses for the icon strip, so the
				// icon blends into that strip.
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.DoesNotEqual;
			menuItem.Type				= LightGridFilterMenuItemType.DoesNotEqual;
			if(h.Contains(LightGridFilterMenuItemType.DoesNotEqual))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.DoesNotEqual]).FilterText;

			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.BeginsWith;
			menuItem.Type				= LightGridFilterMenuItemType.BeginsWith;
			if(h.Contains(LightGridFilterMenuItemType.BeginsWith))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.BeginsWith]).FilterText;

			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.DoesNotBeginWith;
			menuItem.Type				= LightGridFilterMenuItemType.DoesNotBeginWith;
			if(h.Contains(LightGridFilterMenuItemType.DoesNotBeginWith))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.DoesNotBeginWith]).FilterText;

			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.Contains;
			menuItem.Type				= LightGridFilterMenuItemType.Contains;
			if(h.Contains(LightGridFilterMenuItemType.Contains))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.Contains]).FilterText;

			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.DoesNotContain;
			menuItem.Type				= LightGridFilterMenuItemType.DoesNotContain;
			if(h.Contains(LightGridFilterMenuItemType.DoesNotContain))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.DoesNotContain]).FilterText;

			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.EndsWith;
			menuItem.Type				= LightGridFilterMenuItemType.EndsWith;
			if(h.Contains(LightGridFilterMenuItemType.EndsWith))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.EndsWith]).FilterText;

			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			menuItem = new LightGridFilterMenuItem();
			menuItem.Text				= m_Localization.DoesNotEndWith;
			menuItem.Type				= LightGridFilterMenuItemType.DoesNotEndWith;
			if(h.Contains(LightGridFilterMenuItemType.DoesNotEndWith))
				menuItem.FilterText = ((LightGridFilterMenuItem)h[LightGridFilterMenuItemType.DoesNotEndWith]).FilterText;

			if(menuItem.FilterText != string.Empty)
			{
				menuItem.Image				= new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(menuItem);

			m_PopupContainer.ShowUp(this.Parent, new Point(this.Left, this.Top), true);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns the first item whose stored row box, Left to Left+Width and Top to Top+22 with
		/// both ends inclusive, contains the point, or null. For y=30, item 0 spans 1..23 and
		/// misses, while item 1 spans 23..45 and matches. A y of exactly 23 matches item 0 first
		/// because the boundary is shared.
		/// </summary>
		private LightGridFilterMenuItem InterpretCoords(int x, int y)
		{
			int top = 1;
			foreach(LightGridFilterMenuItem menuItem in m_MenuItemCollection)
			{
				if(menuItem.Left <= x && menuItem.Left + this.Width >= x && menuItem.Top <= y && menuItem.Top + m_itemHeight >= y)
					return menuItem;

				top += m_itemHeight;
			}
			return null;
		}

		#endregion

		#region Events

		/// <summary>
		/// Fills a 24-pixel icon strip, draws a silver separator at x=25, and then draws the rows
		/// with the same pen.
		/// </summary>
		private void m_PopupContainer_Paint(object sender, PaintEventArgs e)
		{
			SolidBrush b = new SolidBrush(Color.FromArgb(233, 238, 238));
			e.Graphics.FillRectangle(b, 0, 0, 24, m_PopupContainer.Height);
			b.Dispose();

			Pen p = new Pen(Color.Silver, 1);
			e.Graphics.DrawLine(p, 25, 0, 25, m_PopupContainer.Height);

			PaintFilterMenuItem(e.Graphics, p);
			p.Dispose();
			p = null;
		}

		/// <summary>
		/// Both controls are invalidated on every move, so the highlight follows the pointer and
		/// clears when it leaves all rows.
		/// </summary>
		private void m_PopupContainer_MouseMove(object sender, MouseEventArgs e)
		{
			m_HotTrackItem = InterpretCoords(e.X, e.Y);
			this.Invalidate();
			m_PopupContainer.Invalidate();
		}

		/// <summary>
		/// Clicks that land outside every row are ignored. Otherwise the chosen item is stored on
		/// the parent menu before that menu's cancel button click is triggered.
		/// </summary>
		private void m_PopupContainer_MouseDown(object sender, MouseEventArgs e)
		{
			LightGridFilterMenuItem menuItem = InterpretCoords(e.X, e.Y);
			if(menuItem == null)
				return;
			((LightGridFilterMenu)this.Parent).MenuTextFilterItem = menuItem;

			((LightGridFilterMenu)this.Parent).FilterMenuButtonCancel.PerformClick();
		}

		#endregion

		#region PopupContainer Private Overload

		/// <summary>
		/// Rows start at y=1 and step by m_itemHeight, so item k sits at 1+22k; the third item,
		/// BeginsWith, sits at 45. Within a row, the icon goes at (6, top+3) at 15x15 and the text
		/// at (29, top+5).
		/// </summary>
		private void PaintFilterMenuItem(Graphics g, Pen p)
		{
			int top = 1;
			int left = 0;
			foreach(LightGridFilterMenuItem menuItem in m_MenuItemCollection)
			{
				if(menuItem == m_HotTrackItem)
				{
					AreaPainter.PaintRectangle
					(
						g, 
						left + 1, top, 
						this.Width - 2, 20, 
						Shape.Vista, FillStyle.VistaFading, 
						Color.FromArgb(255, 215, 112), 
						Color.White, BorderStyle.Solid, 
						Color.FromArgb(219, 206, 153)
					);
				}

				if(menuItem.Image != null)
				{
					g.DrawImage(menuItem.Image, left + 6, top + 3, 15, 15);
				}

				// These writes are what InterpretCoords reads, so hit testing reflects the
				// positions from the most recent paint.
				menuItem.Top		= top;
				menuItem.Left		= left;

				Rectangle r = new Rectangle(left + 29, top + 5, this.Width, 20);
				SolidBrush b = new SolidBrush(Color.Black);

				StringFormat f = new StringFormat();
				f.Alignment = StringAlignment.Near;
				f.FormatFlags = StringFormatFlags.NoWrap;
				f.LineAlignment = StringAlignment.Near;

				g.DrawString(menuItem.Text, m_Font, b, r, f);

				b.Dispose();
				f.Dispose();

				if(menuItem.Divider)
				{
					// The divider runs along the last pixel row of the item, from x=32 to the
					// control's width.
					g.DrawLine(p, left + 32, top + m_itemHeight - 1, this.Width, top + m_itemHeight - 1);
				}

				top += m_itemHeight;
			}
		}

		/// <summary>
		/// Because of the null check and reset, a second call does nothing, which lets both Dispose
		/// and outside callers invoke it.
		/// </summary>
		public void DestroyTextFilterMenu()
		{
			if(m_PopupContainer != null)
			{
				m_PopupContainer.Hide();
				m_PopupContainer.Dispose();
				m_PopupContainer = null;
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Write-only; it supplies the table of earlier filter texts that InitializeControl reads.
		/// </summary>
		public LightGridColumn Column
		{
			set{ m_column = value;}
		}
		#endregion
	}
}
