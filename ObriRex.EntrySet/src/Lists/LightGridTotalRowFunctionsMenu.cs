/*
 * Shows a scrollable popup list of the total row functions so the user can pick one for a
 * LightGrid. InitializeControl must be called once this control has a LightGrid parent, a size and
 * a position. It builds one menu item per LightGridTotalRowFunction name, marks the current
 * function with an image and opens a PopupContainer. Painting lays the rows out and records each
 * item's Top and Left, and the mouse handlers hit-test against those recorded positions, so hot
 * tracking and clicks depend on a paint having run. A click reports the chosen function to the
 * grid and then asks the grid to destroy the menu.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using System.Windows.Forms.Design;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	#region LightGridTotalRowFunctionsMenu

	/// <summary>
	/// Popup menu for selecting the total row function.
	/// </summary>
	internal class LightGridTotalRowFunctionsMenu : Control
	{
		/// <summary>
		/// Owns the popup window the menu is actually drawn in; InitializeControl creates it and it
		/// is released only through DestroyPopupContainer.
		/// </summary>
		private PopupContainer m_PopupContainer;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private Font m_Font;

		private LightGridMenuItemCollection m_MenuItemCollection = new LightGridMenuItemCollection();
		private LightGridMenuItem m_HotTrackItem;
		/// <summary>
		/// Each row is 22 pixels tall, at most seven rows are shown at once, and scrolling moves
		/// which item is the first shown row.
		/// </summary>
		private int m_itemHeight = 22;
		private int m_visibleItems = 7;
		private ObriRex.EntrySet.Controls.SystemScrollBar m_ScrollBar;
		/// <summary>
		/// The function to mark as current; set once in the constructor and compared against each
		/// item's Value while the list is built.
		/// </summary>
		private LightGridTotalRowFunction m_SelectedFunction;
		LightGridLocalizationTotalRow m_Localization;

		#region Constructors

		public LightGridTotalRowFunctionsMenu( LightGridTotalRowFunction selectedFunction )
		{
			// Double Buffered to remove flickering
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.ResizeRedraw, true);

			m_SelectedFunction = selectedFunction;
		}

		#endregion Constructors

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Called before the disposing check, so the popup is hidden and released on both the
			// Dispose and finalizer paths.
			DestroyPopupContainer();

			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Dispose

		#region DestroyPopupContainer

		public void DestroyPopupContainer()
		{
			// Setting the field to null afterwards makes a second call do nothing.
			if ( m_PopupContainer != null )
			{
				m_PopupContainer.Hide();
				m_PopupContainer.Dispose();
				m_PopupContainer = null;
			}
		}

		#endregion DestroyPopupContainer

		#region InitializeControl

		public void InitializeControl()
		{
			// Parent must already be a LightGrid, otherwise this cast throws before anything is
			// built.
			m_Localization = ( ( LightGrid )Parent ).Localization.TotalRow;

			// Item text is drawn at 8 points in this control's own font family.
			m_Font = new Font( Font.FontFamily, 8 );

			m_PopupContainer = new PopupContainer();
			// The popup takes this control's current size, so Width and Height must be set before
			// this call.
			m_PopupContainer.Size = new Size( Width, Height );
			m_PopupContainer.BackColor = Color.FromArgb( 250, 250, 250 );
			m_PopupContainer.ParentControl = this;
			m_PopupContainer.Paint += new PaintEventHandler( m_PopupContainer_Paint );
			m_PopupContainer.MouseMove += new MouseEventHandler( m_PopupContainer_MouseMove );
			m_PopupContainer.MouseDown += new MouseEventHandler( m_PopupContainer_MouseDown );

			m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
			m_ScrollBar.Scroll += new ScrollEventHandler( m_ScrollBar_Scroll );
			m_ScrollBar.Anchor = AnchorStyles.None;
			m_ScrollBar.CausesValidation = false;
			m_ScrollBar.Width = 17;
			// The scroll bar sits flush with the right edge and spans the full height; it is moved
			// into the popup further down.
			m_ScrollBar.Location = new Point( Width - m_ScrollBar.Width, 0 );
			m_ScrollBar.Height = Height;
			m_ScrollBar.Name = "PanelScrollBar";
			m_ScrollBar.Parent = this;

			LightGridMenuItem menuItem;
			// Items are created in the order Enum.GetNames returns, and each name's position in
			// that order becomes its index in the collection and in the scroll range.
			foreach ( string name in Enum.GetNames( typeof( LightGridTotalRowFunction ) ) )
			{
				menuItem = new LightGridMenuItem();
				switch( name )
				{
					case "Average":
						menuItem.Text = m_Localization.Average;
						menuItem.Value = LightGridTotalRowFunction.Average;
						break;

					case "Count":
						menuItem.Text = m_Localization.Count;
						menuItem.Value = LightGridTotalRowFunction.Count;
						break;

					case "Max":
						menuItem.Text = m_Localization.Max;
						menuItem.Value = LightGridTotalRowFunction.Max;
						break;

					case "Min":
						menuItem.Text = m_Localization.Min;
						menuItem.Value = LightGridTotalRowFunction.Min;
						break;

					case "None":
						menuItem.Text = m_Localization.None;
						menuItem.Value = LightGridTotalRowFunction.None;
						break;

					case "Sum":
						menuItem.Text = m_Localization.Sum;
						menuItem.Value = LightGridTotalRowFunction.Sum;
						break;

					case "Custom":
						menuItem.Text = m_Localization.Custom;
						menuItem.Value = LightGridTotalRowFunction.Custom;
						break;
				}
				// A name outside the switch leaves Value as the new item had it, and the null
				// check keeps such items out of the cast.
				if ( menuItem.Value != null && m_SelectedFunction == ( LightGridTotalRowFunction )menuItem.Value )
				{
					// Count before the Add is this item's index, so the scroll position starts on
					// the selected function.
					m_ScrollBar.Value = m_MenuItemCollection.Count;

					menuItem.Image = new Bitmap( typeof( LightGrid ), "LightGrid.Images.Filtered.bmp" );

					// The transparent key matches the left strip color painted in
					// m_PopupContainer_Paint, so the marker blends into that strip.
					menuItem.Image.MakeTransparent( Color.FromArgb( 233, 238, 238 ) );
				}
				m_MenuItemCollection.Add( menuItem );
			}
			// Pulls the first shown row back so the last page is full: with nine items and the
			// selection at index 5, Value becomes 9 - 7 = 2 and rows 2 to 8 are shown; with seven
			// items the limit is 0.
			if ( m_ScrollBar.Value > m_MenuItemCollection.Count - m_visibleItems )
			{
				m_ScrollBar.Value = m_MenuItemCollection.Count - m_visibleItems;
			}
			m_ScrollBar.Maximum = m_MenuItemCollection.Count - 1;
			m_ScrollBar.LargeChange = m_visibleItems;
			m_PopupContainer.Controls.Add( m_ScrollBar );

			m_PopupContainer.Hidden += new EventHandler( m_PopupContainer_Hidden );

			// The popup is shown only after all items, the scroll bar and the Hidden handler are
			// in place, so its first paint sees the full list.
			m_PopupContainer.ShowUp( Parent, new Point( Left, Top ), true );
		}

		#endregion InitializeControl

		#region Interpret Coordinates

		/// <summary>
		/// Returns the item under a point in popup coordinates, or null. It walks only the rows of
		/// the current scroll window and tests against the Top and Left stored by the last paint,
		/// using the full control width. Bounds are inclusive, so y = 23 with rows at Top 1 and 23
		/// matches the first row.
		/// </summary>
		private LightGridMenuItem InterpretCoords( int x, int y )
		{
			int top = 1;
			int firstIndex = 0;
			if ( m_ScrollBar.Visible )
			{
				firstIndex = m_ScrollBar.Value;
			}
			for ( int i = firstIndex; i < m_ScrollBar.Value + m_visibleItems; i++ )
			{
				if ( m_MenuItemCollection.Count <= i )
				{
					break;
				}
				LightGridMenuItem menuItem = m_MenuItemCollection[i];
				if ( menuItem.Left <= x && menuItem.Left + Width >= x &&
					menuItem.Top <= y && menuItem.Top + m_itemHeight >= y )
				{
					return menuItem;
				}
				top += m_itemHeight;
			}
			return null;
		}

		#endregion Interpret Coordinates

		#region WndProc

		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);
		}
		
		#endregion WndProc

		#region On Popup Container got hidden

		/// <summary>
		/// When the popup raises Hidden, this control is hidden as well; nothing is disposed here.
		/// </summary>
		private void m_PopupContainer_Hidden( object sender, EventArgs e )
		{
			Hide();
		}

		#endregion On Popup Container got hidden

		#region On popup Container paint

		private void m_PopupContainer_Paint( object sender, PaintEventArgs e )
		{
			// A 24-pixel strip on the left, in the same color as the marker image's transparent
			// key, holds the item images, with the divider drawn at x = 25.
			SolidBrush backBrush = new System.Drawing.SolidBrush( Color.FromArgb( 233, 238, 238 ) );
			e.Graphics.FillRectangle( backBrush, 0, 0, 24, m_PopupContainer.Height );
			backBrush.Dispose();

			Pen dividerPen = new Pen( Color.Silver, 1 );
			e.Graphics.DrawLine( dividerPen, 25, 0, 25, m_PopupContainer.Height );

			// The divider pen is reused for the per-item separator lines and disposed only after
			// all items are drawn.
			PaintMenuItem( e.Graphics, dividerPen );
			dividerPen.Dispose();
			dividerPen = null;
		}

		#endregion On popup Container paint

		#region On popup Container mouse move

		private void m_PopupContainer_MouseMove( object sender, MouseEventArgs e )
		{
			// Moving over empty space sets the hot item to null, which clears the highlight on the
			// repaint.
			m_HotTrackItem = InterpretCoords( e.X, e.Y );
			m_PopupContainer.Invalidate();
		}

		#endregion On popup Container mouse move

		#region On popup Container mouse down

		private void m_PopupContainer_MouseDown( object sender, MouseEventArgs e )
		{
			// Clicks outside any item are ignored and leave the menu open.
			LightGridMenuItem menuItem = InterpretCoords( e.X, e.Y );
			if ( menuItem == null )
			{
				return;
			}
			( ( LightGrid )Parent ).TotalRowFunctionSelected( ( LightGridTotalRowFunction )menuItem.Value );
			( ( LightGrid )Parent ).DestroyTotalRowFunctionsMenu();
		}

		#endregion On popup Container mouse down

		#region On Scroll bar scroll

		private void m_ScrollBar_Scroll( object sender, ScrollEventArgs e )
		{
			// Keeps the scroll position from going below zero before the popup is repainted with
			// the new first row.
			if ( m_ScrollBar.Value < 0 )
			{
				m_ScrollBar.Value = 0;
			}
			else if ( m_ScrollBar.Value >= m_MenuItemCollection.Count + m_visibleItems )
			{
				m_ScrollBar.Value = m_MenuItemCollection.Count + m_visibleItems;
			}
			m_PopupContainer.Invalidate();
		}
		#endregion On Scroll bar scroll

		#region Paint Menu Item

		private void PaintMenuItem( Graphics g, Pen p )
		{
			// The scroll bar is shown only when there are more items than the seven visible rows.
			if ( m_MenuItemCollection.Count > m_visibleItems )
			{
				m_ScrollBar.Visible = true;
			}
			else
			{
				m_ScrollBar.Visible = false;
			}

			int top = 1;
			int left = 0;
			int menuItemWidth = Width - 2;
			int firstIndex = 0;
			if ( m_ScrollBar.Visible )
			{
				menuItemWidth -= m_ScrollBar.Width;
				firstIndex = m_ScrollBar.Value;
			}

			// Row k of the window is drawn at top = 1 + 22k, so with Value 2, item 4 lands at top
			// 45.
			for ( int i = firstIndex; i < m_ScrollBar.Value + m_visibleItems; i++ )
			{
				if ( m_MenuItemCollection.Count <= i )
				{
					return;
				}
				LightGridMenuItem menuItem = m_MenuItemCollection[i];
				// Paint the back color if it's HotTracked
				if ( menuItem == m_HotTrackItem )
				{
					// The highlight is 20 pixels tall inside the 22-pixel row.
					AreaPainter.PaintRectangle
						( g, left + 1, top, Width - 2, 20,
						Shape.Vista, FillStyle.VistaFading, Color.FromArgb( 255, 215, 112 ), Color.White,
						BorderStyle.Solid, Color.FromArgb( 219, 206, 153 ));
				}

				if ( menuItem.Image != null )
				{
					// Images are drawn at 15 by 15 inside the left strip, whatever their own size.
					g.DrawImage( menuItem.Image, left + 6, top + 3, 15, 15 );
				}
				// remember menu item's top position
				menuItem.Top = top;
				// Hit-testing in InterpretCoords uses these positions from the most recent paint.
				menuItem.Left = left;

				// Text starts at x = 29, just right of the divider at 25, and does not wrap.
				Rectangle rect = new Rectangle( left + 29, top + 5, Width, 20 );
				SolidBrush textBrush = new SolidBrush( Color.Black );
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				sf.LineAlignment = StringAlignment.Near;

				g.DrawString( menuItem.Text, m_Font, textBrush, rect, sf );

				// draw divider only where the item asks for it
				if ( menuItem.Divider )
				{
					// The separator runs along the row's last pixel line, from x = 32 to the
					// control's right edge.
					g.DrawLine( p, left + 32, top + m_itemHeight - 1, Width, top + m_itemHeight - 1 );
				}
				top += m_itemHeight;
			}
		}
		#endregion Paint Menu Item
	}

	#endregion LightGridTotalRowFunctionsMenu
}
