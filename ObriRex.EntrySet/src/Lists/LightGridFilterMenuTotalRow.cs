/*
 * Shows a popup list of total row functions for one grid column and applies the one clicked.
 * InitializeControl needs Column set first and this control placed in a LightGridFilterMenu inside
 * a LightGrid. It builds seven items, marks the column's current function with an image and opens
 * a PopupContainer. The popup's paint handler draws the items and stores each item's Top and Left,
 * and the mouse handlers hit-test against those stored positions, so hot tracking and clicks rely
 * on a paint having run. A click passes the function to the filter menu, flags the grid's filter
 * as changed and clicks the menu's cancel button.
 */
using ObriRex.EntrySet.Common;
namespace ObriRex.EntrySet.Lists
{
	#region [ ///// using /////]
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using ObriRex.EntrySet.Lists.LightGridInternal;
	#endregion

	/// <summary>
	/// Popup menu for choosing the total row function of a column.
	/// </summary>
	internal class LightGridFilterMenuTotalRow: System.Windows.Forms.Control
	{
		/// <summary>
		/// Created in InitializeControl and released by DestroyTotalRowMenu; all drawing and mouse
		/// input for the menu happen on this popup, not on the control itself.
		/// </summary>
		private PopupContainer m_PopupContainer;
		/// <summary>
		/// Filled in display order; an item's place in the list sets its vertical slot when
		/// painting.
		/// </summary>
		private LightGridFilterMenuItemCollection m_MenuItemCollection = new LightGridFilterMenuItemCollection();
		
		private Font m_Font;
		/// <summary>
		/// Height of one menu slot; painting and hit-testing both step by it, while the highlight
		/// drawn is 20 pixels tall.
		/// </summary>
		private int m_itemHeight = 22;
		/// <summary>
		/// Item under the pointer, or null when the pointer is over no item.
		/// </summary>
		private LightGridFilterMenuItem m_HotTrackItem;
		private LightGridColumn m_column;
    private ObriRex.EntrySet.Lists.LightGridLocalizationTotalRow m_Localization;
		private System.ComponentModel.Container components;

		internal LightGridFilterMenuTotalRow()
		{
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.Selectable, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		protected override void Dispose( bool disposing )
		{
			// The popup is torn down on every call, whether or not disposing is true.
			DestroyTotalRowMenu();
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void InitializeControl()
		{
			// The casts assume this control's parent is a LightGridFilterMenu whose parent is a
			// LightGrid; otherwise an InvalidCastException is thrown.
			m_Localization = ((LightGrid) ((LightGridFilterMenu) this.Parent).Parent).Localization.TotalRow;
			// An 8-point font in this control's family, used for all item text.
			m_Font = new Font(this.Font.FontFamily, 8);
			m_PopupContainer = new PopupContainer();
			m_PopupContainer.Size = new Size(this.Width, this.Height);
			m_PopupContainer.BackColor = Color.FromArgb(250, 250, 250);
			m_PopupContainer.ParentControl = this;
			m_PopupContainer.Paint += new PaintEventHandler(m_PopupContainer_Paint);
			m_PopupContainer.MouseMove += new MouseEventHandler(m_PopupContainer_MouseMove);
			m_PopupContainer.MouseDown += new MouseEventHandler(m_PopupContainer_MouseDown);

			// Each of the seven items pairs a localized label with its function. Only the item
			// equal to the column's current FxRowFunction gets the marker image, with that image's
			// background color made transparent. m_column must be set through Column beforehand.
			LightGridFilterMenuItem item = new LightGridFilterMenuItem();
			item.Text = m_Localization.Average;
			item.TotalRowType = LightGridTotalRowFunction.Average;
			if (m_column.FxRowFunction ==  LightGridTotalRowFunction.Average)
			{
				item.Image = new Bitmap (typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);
			
			item = new LightGridFilterMenuItem();
			item.Text = m_Localization.Sum;
			item.TotalRowType = LightGridTotalRowFunction.Sum;
			if (m_column.FxRowFunction ==  LightGridTotalRowFunction.Sum)
			{
				item.Image = new Bitmap (typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);

			item = new LightGridFilterMenuItem();
			item.Text = m_Localization.Count; 
			item.TotalRowType = LightGridTotalRowFunction.Count;
			if (m_column.FxRowFunction ==  LightGridTotalRowFunction.Count)
			{
				item.Image = new Bitmap (typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);
			
			item = new LightGridFilterMenuItem();
			item.Text = m_Localization.Max;
			item.TotalRowType = LightGridTotalRowFunction.Max;
			if (m_column.FxRowFunction ==  LightGridTotalRowFunction.Max)
			{
				item.Image = new Bitmap (typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);
			
			item = new LightGridFilterMenuItem();
			item.Text = m_Localization.Min;
			item.TotalRowType = LightGridTotalRowFunction.Min;
			if (m_column.FxRowFunction ==  LightGridTotalRowFunction.Min)
			{
				item.Image = new Bitmap (typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);

			item = new LightGridFilterMenuItem();
			item.Text = m_Localization.Custom;
		  item.TotalRowType = LightGridTotalRowFunction.Custom;
			if (m_column.FxRowFunction ==  LightGridTotalRowFunction.Custom)
			{
				item.Image = new Bitmap (typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);

			item = new LightGridFilterMenuItem();
			item.Text = m_Localization.None;
      item.TotalRowType = LightGridTotalRowFunction.None;
			if (m_column.FxRowFunction ==  LightGridTotalRowFunction.None)
			{
				item.Image = new Bitmap (typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);
			// Opens the popup at this control's position within its parent.
			m_PopupContainer.ShowUp(this.Parent, new Point(Left, Top), true);
		}

		public LightGridColumn Column
		{
			set{m_column = value;}
		}

		/// <summary>
		/// Returns the first item whose stored rectangle, inclusive on all edges, contains the
		/// point. Example: with items at Top 1, 23 and 45, y=30 misses the first (1..23) and
		/// matches the second, Sum; y=23 lies in both, and the first wins.
		/// </summary>
		private LightGridFilterMenuItem InterpretCoords(int x, int y)
		{
			int top = 1;
			foreach (LightGridFilterMenuItem it in m_MenuItemCollection)
			{
				if (it.Left <= x && it.Left + Width >= x && it.Top <= y && it.Top + m_itemHeight >= y)
				{
					return it;
				}
				top += m_itemHeight;
			}
			return null;
		}
		
		/// <summary>
		/// Draws a 24-pixel gray gutter for the marker images and a silver line at x=25, then the
		/// items; the same pen draws item dividers and is disposed afterwards.
		/// </summary>
		private void m_PopupContainer_Paint(object sender, PaintEventArgs e)
		{
			SolidBrush grayBack = new SolidBrush(Color.FromArgb(233, 238, 238));
			e.Graphics.FillRectangle(grayBack, 0, 0, 24, m_PopupContainer.Height);
      grayBack.Dispose();
			
			Pen divider = new Pen(Color.Silver, 1.0f);
			e.Graphics.DrawLine(divider, 25, 0, 25, m_PopupContainer.Height);

			PaintFilterMenuItem(e.Graphics, divider);
			divider.Dispose();
			divider = null;
		}

		private void m_PopupContainer_MouseMove(object sender, MouseEventArgs e)
		{
			// Both this control and the popup are invalidated so the highlight follows the
			// pointer.
			m_HotTrackItem = InterpretCoords(e.X, e.Y);
			this.Invalidate();
			m_PopupContainer.Invalidate();
		}

		private void m_PopupContainer_MouseDown(object sender, MouseEventArgs e)
		{
			LightGridFilterMenuItem item = InterpretCoords(e.X, e.Y);
			// Clicks outside any item are ignored; otherwise the function is handed to the filter
			// menu before the filter is flagged changed and the cancel button is clicked.
			if (item == null)
				return;
			((LightGridFilterMenu)this.Parent).SelectTotalRowFunction(item.TotalRowType);
			((LightGrid) ((LightGridFilterMenu) this.Parent).Parent).IsFilterChanged = true;
			((LightGridFilterMenu)this.Parent).FilterMenuButtonCancel.PerformClick();
		}

		/// <summary>
		/// Lays items out top to bottom from y=1 in 22-pixel steps at x=0. It draws the highlight
		/// for the hot item, the image in the gutter and the text from x=29. It also records each
		/// item's Top and Left so InterpretCoords can hit-test them.
		/// </summary>
		private void PaintFilterMenuItem(Graphics g, Pen p)
		{
			int top = 1;
			int left = 0;
			foreach (LightGridFilterMenuItem it in m_MenuItemCollection)
			{
				if (it == m_HotTrackItem)
				{
          AreaPainter.PaintRectangle(g, left + 1, top, Width - 2, 20, Shape.Vista, FillStyle.VistaFading, Color.FromArgb(255, 215, 112), Color.White, EntrySet.BorderStyle.Solid, Color.FromArgb(219, 206, 153));
				}
				
				if (it.Image != null)
				{
					g.DrawImage(it.Image, left + 6, top + 3, 15, 15);
				}
				
				it.Top = top;
				it.Left = left;
				
				Rectangle r = new Rectangle(left + 29, top + 5, this.Width, 20);
				SolidBrush textBrush = new SolidBrush (Color.Black);
				StringFormat strFormat = new StringFormat();
				strFormat.Alignment = StringAlignment.Near;
				strFormat.FormatFlags = StringFormatFlags.NoWrap;
				strFormat.LineAlignment = StringAlignment.Near;
				g.DrawString(it.Text, m_Font, textBrush, r, strFormat);
				textBrush.Dispose();
				strFormat.Dispose();

				// Items with Divider set get a line along their bottom edge, starting right of the
				// gutter.
				if (it.Divider)
				{
					g.DrawLine(p, left + 32, top + m_itemHeight-1, Width, top + m_itemHeight-1);
				}
				
				top += m_itemHeight;
			}
		}

		/// <summary>
		/// The field is nulled after disposing, so later calls do nothing.
		/// </summary>
		public void DestroyTotalRowMenu()
		{
			if (this.m_PopupContainer != null)
			{
				this.m_PopupContainer.Hide ();
				this.m_PopupContainer.Dispose ();
				this.m_PopupContainer = null;
			}
		}
	}
}
