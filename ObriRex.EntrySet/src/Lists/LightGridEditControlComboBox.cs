using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A grid edit control that draws itself as a combo box and opens a popup MultiList. It works
	/// in two modes: with a cell it edits that cell's Text and Value, and with a null cell it edits
	/// the column's filter. InitializeControl fills the list, a click opens the popup, and choosing
	/// an item sets Text and the value and marks the grid's filter as changed. Validate then writes
	/// them back to the cell or to the column. When the popup hides, its size is stored on the
	/// column, and OnClick reuses that size the next time.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class LightGridEditControlComboBox : System.Windows.Forms.Control, ILightGridEditControl
	{
		/// <summary>
		/// The selected item's Value, kept apart from the displayed Text.
		/// </summary>
		private  object				m_Value				= null;
		private Color				mclrBorder			= Color.Black;
		private	Point				m_MouseDown			= Point.Empty;
		OfficeResizablePopupContainer m_PopupContainer	= null;
		MultiList					m_List				= null;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The row this control is applied to.
		/// </summary>
		protected LightGridRow		m_item			= null;
		/// <summary>
		/// The cell this control is applied to.
		/// </summary>
		protected LightGridCell		m_subItem			= null;
		/// <summary>
		/// The grid
		/// </summary>
		protected LightGrid		m_Parent		= null;
		/// <summary>
		/// The column the cell is in
		/// </summary>
		protected LightGridColumn	m_Column			= null;

		public LightGridEditControlComboBox()
		{
			// The popup and the list are created once and reused on every InitializeControl call,
			// which is why that method clears the list first.
			this.m_PopupContainer			= new OfficeResizablePopupContainer();
			this.m_PopupContainer.Hidden	+= new EventHandler(this.PopupContainer_Hidden);
			this.m_List						= new MultiList();
			this.m_List.SelectedIndexChanged+= new MultiList.SelectedIndexChangedEventHandler(m_List_SelectedIndexChanged);
			this.m_List.LostFocus			+= new EventHandler(m_List_LostFocus);
			this.m_List.ShowCheck			= false;
			this.m_List.ShowFlag			= false;
			this.m_List.ShowDescription		= false;
			this.m_List.Style.BackgroundStyle.BorderStyle	= BorderStyle.None;
			this.m_List.Style.BackgroundStyle.Shape			= Theme.Classic;
			this.m_List.Style.ListStyle.FontText			= new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular);
			this.m_List.Dock				= DockStyle.Fill;
			
			this.m_PopupContainer.Controls.Add(this.m_List);
			this.m_PopupContainer.Size	= new Size(320, 200);
		}

		private void m_List_LostFocus(object sender, EventArgs e)
		{
		}

		private void PopupContainer_Hidden(object sender, EventArgs e)
		{
			// Saving the popup's size on the column lets the next OnClick open the popup at the
			// size it had when it last closed.
			if(this.m_Column != null && this.m_PopupContainer != null)
				this.m_Column.EditControlSize	= this.m_PopupContainer.Size;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// The event handlers are detached before each control is disposed, so neither
				// keeps a reference back to this control.
				if(this.m_PopupContainer != null)
				{
					this.m_PopupContainer.Hidden	-= new EventHandler(this.PopupContainer_Hidden);
					this.m_PopupContainer.Dispose();
					this.m_PopupContainer	= null;
				}
				if(this.m_List != null)
				{
					this.m_List.Parent				= null;
					this.m_List.SelectedIndexChanged-= new MultiList.SelectedIndexChangedEventHandler(m_List_SelectedIndexChanged);
					this.m_List.LostFocus			-= new EventHandler(m_List_LostFocus);
					this.m_List.Dispose();
					this.m_List	= null;
				}
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The cell column.
		/// </summary>
		public LightGridColumn Column
		{
			get
			{
				return m_Column;
			}
			set
			{
				m_Column = value;
			}
		}

		/// <summary>
		/// The cell row.
		/// </summary>
		public LightGridRow Row
		{
			get
			{
				return m_item;
			}
			set
			{
				m_item = value;
			}
		}

		/// <summary>
		/// The cell subitem.
		/// </summary>
		public LightGridCell Cell
		{
			get
			{
				return m_subItem;
			}
			set
			{
				m_subItem = value;
			}
		}

		/// <summary>
		/// The LightGrid parent.
		/// </summary>
		public LightGrid LightGrid
		{
			get
			{
				return m_Parent;
			}
			set
			{
				m_Parent	= value;
			}
		}

		/// <summary>
		/// Gets the display text
		/// </summary>
		public string GetText()
		{
			return Text;
		}

		/// <summary>
		/// Get the value the control contains
		/// </summary>
		/// <returns></returns>
		public object GetValue()
		{
			return m_Value;
		}

		/// <summary>
		/// Gets called once at initialization
		/// </summary>
		/// <param name="row">The cell row</param>
		/// <param name="cell">The cell subitem</param>
		/// <param name="column">The cell column</param>
		/// <param name="grid">The grid</param>
		public bool InitializeControl(LightGridRow row, LightGridCell cell, LightGridColumn column, LightGrid grid)
		{
			m_item		= row;
			m_subItem		= cell;
			m_Parent	= grid;
			m_Column	= column;

			m_List.Items.Clear();

			MultiListItem item = new MultiListItem();

			// A null cell means filter mode. The control starts from the column's current filter
			// text and value, and a "select all" entry, flagged and followed by a divider, is
			// placed first.
			if(cell != null)
			{
				this.Text	= cell.Text;
				this.m_Value= cell.Value;
			}
			else
			{
				this.Text	= column.FilteredText;
				this.m_Value= column.FilteredValue;
				item.Text	= this.m_Parent.Localization.FilterMenu.SelectAll;
				item.Value	= this.m_Parent.Localization.FilterMenu.SelectAll;
				item.Flag.Visible	= true;
				item.Flag.Shape		= FlagShape.Exclamation;
				item.Description	= "";
				item.ShowDivider	= true;
				item.DividerColor	= Color.Silver;
				m_List.Items.Add(item);
			}

			// In filter mode with ShowFilterUpDown set, the entries are the column's distinct
			// texts from GetDistinctText, which is passed FilterUpDownMaximum. They come out in
			// Hashtable key order, which is not sorted. An empty text is shown and stored as the
			// localized Blanks label.
			if(column.ShowFilterUpDown == true && cell == null)
			{
				int colIndex						= m_Parent.Columns.IndexOf(column);
				System.Collections.Hashtable items	= new System.Collections.Hashtable();
				if(m_Parent.Columns.GetDistinctText(colIndex, ref items, column.FilterUpDownMaximum))
				{
					foreach (string dt in items.Keys)
					{
						item	= new MultiListItem();
						if (dt == string.Empty)
						{
							item.Text	= this.m_Parent.Localization.FilterMenu.Blanks;
							item.Value	= this.m_Parent.Localization.FilterMenu.Blanks;
						}
						else
						{
							item.Text	= dt.ToString();
							item.Value	= dt.ToString();
						}
						item.Description= "";
						m_List.Items.Add(item);
					}
				}
			}
			else
			{
				// Otherwise the column's own ListBoxItems objects are added and marked
				// Irremovable, and the current value is selected. In filter mode they follow the
				// "select all" entry.
				foreach (MultiListItem i in column.ListBoxItems)
				{
					i.Irremovable	= true;
					m_List.Items.Add(i);
				}
				m_List.SelectedValue	= this.m_Value;
			}

			return true;
		}

		/// <summary>
		/// Gets called before the row/cell gets validated
		/// </summary>
		/// <returns>true if the input is valid, otherwise false</returns>
		public bool Validate(out string errorValidationText)
		{
			// This always returns true. In cell mode it writes the value and text back to the
			// cell. In filter mode it stores the value's string form, with null becoming an empty
			// string, as the column's filter.
			errorValidationText	= "";
			if(m_subItem != null)
			{
				m_subItem.Value	= m_Value;
				m_subItem.Text	= Text;
			}
			else
			{
				if(m_Value == null)
					m_Column.FilteredValue	= string.Empty;
				else
					m_Column.FilteredValue	= m_Value.ToString();
				m_Column.FilteredText	= this.GetText();
			}

			return true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if( e.KeyCode == System.Windows.Forms.Keys.Escape )
			{
				Text = string.Empty;
			}

			base.OnKeyDown (e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			Text	= Text;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			m_MouseDown		= new Point(e.X, e.Y);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			// With no stored size, the popup is as wide as the column and 180 pixels high.
			// Otherwise it takes the size saved when it last hid. It opens at this control's
			// lower-left corner, and then the selected item is scrolled into view.
			if(this.m_Column.EditControlSize == Size.Empty)
			{
				this.m_PopupContainer.Width		= this.m_List.Width = this.m_Column.InternalWidth;
				this.m_PopupContainer.Height	= 180;
			}
			else
			{
				this.m_List.Width				= this.m_Column.EditControlSize.Width;
				this.m_PopupContainer.Size		= this.m_Column.EditControlSize;
			}

			this.m_PopupContainer.ShowUp(this.m_Parent, new Point(this.Left, this.Bottom), true);
			if(this.m_List.SelectedItem != null)
				this.m_List.EnsureVisible(this.m_List.SelectedItem);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);
			// After the base painting, the whole control is drawn over: a window-colored fill, a
			// black border, the text at x = 1 centered vertically, and a 12-pixel strip at the
			// right with a down arrow. For example, with Height 20, y is 8 and the arrow's points
			// are (Width-11, 8), (Width-3, 8) and (Width-7, 12).
			if(m.Msg != 0xF) //Windows message of the paint event
			{
				return;
			}
			
			Graphics g		= this.CreateGraphics();
			g.FillRectangle(SystemBrushes.Window, new Rectangle(0,0,this.Width, Height));
			g.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
			float x			= this.Width - 13;
			float y			= (this.Height - 4f) /2;
			PointF[] Triangle;
			Triangle		= new PointF[]{new PointF(x + 2, y), new PointF(x + 2 + 8 , y), new PointF(x + 2 + 4, y + 4)};
			Brush TextBrush;
			if(this.Enabled)
				TextBrush	= SystemBrushes.ControlText;
			else
				TextBrush	= SystemBrushes.ControlDark;
			// Disabled controls draw their text and arrow in ControlDark.
			g.DrawString(this.Text, this.Font, TextBrush, 1, (this.Height - g.MeasureString(this.Text, this.Font).Height)/2);
			RectangleF rect	= new RectangleF(x, 1, 12, this.Height - 2);
			g.FillRectangle(Brushes.WhiteSmoke, rect);
			if(this.Enabled)
				g.FillPolygon(SystemBrushes.ControlDarkDark, Triangle);
			else
				g.FillPolygon(SystemBrushes.ControlDark, Triangle);
			g.Dispose();
			g	= null;
		}

		void m_List_SelectedIndexChanged(object sender, MultiList.SelectedIndexEventArgs e)
		{
			if(this.m_List.SelectedItem == null)
				return;

			// An item is treated as "select all" when its text equals the localized label, and
			// then it shows as empty text. The stored value is still the item's Value.
			if(this.m_List.SelectedItem.Text == this.m_Parent.Localization.FilterMenu.SelectAll)
				this.Text		= "";
			else
				this.Text		= this.m_List.SelectedItem.Text;
			this.m_Value	= this.m_List.SelectedItem.Value;
			this.m_PopupContainer.Hide();
			this.Invalidate();
			// Setting IsFilterChanged and invalidating the grid lets the grid see the new filter
			// choice and repaint.
			this.m_Parent.IsFilterChanged	= true;
			this.m_Parent.Invalidate();
		}

		private delegate void DisposeDelegate(bool disposing);
	}
}
