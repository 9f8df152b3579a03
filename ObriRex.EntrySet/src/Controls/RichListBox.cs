using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// A list of RichListBoxItem whose texts may carry format tags (see StringDrawUtils), drawn in
	/// the colours of its RichListBoxStyle: selection, hot tracking and alternate rows come from
	/// the style's item style. It scrolls with a vertical scroll bar, the mouse wheel and the arrow
	/// keys. It is the list of the combo boxes' drop-downs.
	/// </summary>
	[
	LicenseProvider(typeof(EncryptedLicenseProvider)),
	Serializable,
	ToolboxItem(true),
	ToolboxBitmap(typeof(ObriRex.EntrySet.Controls.RichListBox), "EntrySet_Controls.bmp"),
	Designer(typeof(ObriRex.EntrySet.Controls.Design.RichListBoxDesigner)),
	DefaultEvent("SelectedIndexChanged"),
	DefaultProperty("Items"),
	]
	public class RichListBox : Control
	{
		private RichListBoxItemCollection m_Items = new RichListBoxItemCollection();
		private RichListBoxStyle m_Style = new RichListBoxStyle();
		private VScrollBar m_ScrollBar = new VScrollBar();
		private int m_SelectedIndex = -1;
		private int m_HotIndex = -1;
		private bool m_Sorted;
		private bool m_AllowRichItems = true;

		/// <summary>
		/// Raised when the selected item changes.
		/// </summary>
		public event EventHandler SelectedIndexChanged;

		public RichListBox()
		{
			RuntimeEngine.Run(this.GetType(), this);

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			m_Items.ListBox = this;
			m_Style.Invalidate += new EventHandler(OnStyleInvalidate);
			m_ScrollBar.Dock = DockStyle.Right;
			m_ScrollBar.Visible = false;
			m_ScrollBar.ValueChanged += new EventHandler(OnScrollValueChanged);
			Controls.Add(m_ScrollBar);
			// The size is set last because a resize calls RefreshFull, which needs the style and
			// the scroll bar wired.
			Size = new Size(120, 96);
		}

		#region Properties
		[Category("Data"), Description("Gets the items of the list.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichListBoxItemCollection Items
		{
			get { return m_Items; }
		}

		[Category("Appearance"), Description("Gets or sets the style of the control.")]
		public RichListBoxStyle Style
		{
			get { return m_Style; }
			set
			{
				if (m_Style != null)
					m_Style.Invalidate -= new EventHandler(OnStyleInvalidate);
				// A null style is replaced by a default one, so m_Style is never null.
				m_Style = value == null ? new RichListBoxStyle() : value;
				m_Style.Invalidate += new EventHandler(OnStyleInvalidate);
				RefreshFull();
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected item; -1 is none. An item that cannot be selected
		/// is not taken.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
			set
			{
				// Out-of-range values clear the selection rather than throw.
				if (value < -1 || value >= m_Items.Count)
					value = -1;
				// A target that cannot be selected leaves the selection as it was and raises no
				// event.
				if (value != -1 && !m_Items[value].CanSelect)
					return;
				if (value == m_SelectedIndex)
					return;
				m_SelectedIndex = value;
				EnsureVisible(value);
				Invalidate();
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RichListBoxItem SelectedItem
		{
			get { return m_SelectedIndex == -1 ? null : m_Items[m_SelectedIndex]; }
			set { SelectedIndex = value == null ? -1 : m_Items.IndexOf(value); }
		}

		/// <summary>
		/// Gets or sets whether the items are kept sorted by their text.
		/// </summary>
		[Category("Behavior"), DefaultValue(false), Description("Gets or sets whether the items are sorted by text.")]
		public bool Sorted
		{
			get { return m_Sorted; }
			set
			{
				// Setting false keeps the current order.
				m_Sorted = value;
				if (value)
					Sort();
			}
		}

		/// <summary>
		/// Gets or sets whether format tags in item texts are drawn as formatting.
		/// </summary>
		[Category("Behavior"), DefaultValue(true), Description("Gets or sets whether items may hold formatted text.")]
		public bool AllowRichItems
		{
			get { return m_AllowRichItems; }
			set { m_AllowRichItems = value; RefreshFull(); }
		}

		internal ScrollBar ScrollBar
		{
			get { return m_ScrollBar.Visible ? m_ScrollBar : null; }
		}

		private int ItemHeight
		{
			// The row height is the font height plus 4; a 13-pixel font gives 17.
			get { return m_Style.ItemStyle.Font.Height + 4; }
		}

		private int ListWidth
		{
			get { return ClientSize.Width - (m_ScrollBar.Visible ? m_ScrollBar.Width : 0); }
		}
		#endregion

		#region Methods
		/// <summary>
		/// The item under a point of the client area, or null.
		/// </summary>
		public RichListBoxItem GetItemAtPoint(Point p)
		{
			if (p.X < 0 || p.X >= ListWidth || p.Y < 0)
				return null;
			// Rows start at y = 1 inside the border. With ItemHeight 17, p.Y 35 and scroll value
			// 5: (35 - 1) / 17 = 2, so the index is 7. Integer division truncates toward zero, so
			// y = 0 also maps to the first visible row.
			int index = (p.Y - 1) / ItemHeight + m_ScrollBar.Value;
			if (index < 0 || index >= m_Items.Count)
				return null;
			return m_Items[index];
		}

		/// <summary>
		/// Selects the first item whose plain text equals the text given; none when no item does.
		/// </summary>
		public void SelectByText(string text)
		{
			for (int i = 0; i < m_Items.Count; i++)
			{
				if (m_Items[i].Text == text)
				{
					SelectedIndex = i;
					return;
				}
			}
			SelectedIndex = -1;
		}

		/// <summary>
		/// Sorts the items by their text; the selected item stays selected.
		/// </summary>
		public void Sort()
		{
			RichListBoxItem selected = SelectedItem;
			System.Collections.ArrayList list = new System.Collections.ArrayList(m_Items.Count);
			foreach (RichListBoxItem item in m_Items)
				list.Add(item);
			list.Sort(new RichListBoxItemComparerText());
			// ListBox is null only while the items are rebuilt, and it is set back before the
			// selection is restored and laid out.
			m_Items.ListBox = null;
			m_Items.Clear();
			foreach (RichListBoxItem item in list)
				m_Items.Add(item);
			m_Items.ListBox = this;
			// The field is set directly, so a sort never raises SelectedIndexChanged: the same
			// item stays selected.
			m_SelectedIndex = selected == null ? -1 : m_Items.IndexOf(selected);
			RefreshFull();
		}

		/// <summary>
		/// Lays the items out again after the items or the style changed and repaints.
		/// </summary>
		internal void RefreshFull()
		{
			// A selection left past the end by removed items falls back to none, without raising
			// the event.
			if (m_SelectedIndex >= m_Items.Count)
				m_SelectedIndex = -1;
			// This is the number of whole rows inside the 1-pixel border, never less than 1. A
			// height of 96 with ItemHeight 17 gives 94 / 17 = 5.
			int visible = Math.Max(1, (ClientSize.Height - 2) / ItemHeight);
			bool scroll = m_Items.Count > visible;
			m_ScrollBar.Visible = scroll;
			if (scroll)
			{
				m_ScrollBar.Minimum = 0;
				m_ScrollBar.LargeChange = visible;
				// With Maximum at Count - 1 and LargeChange at the visible row count, the highest
				// value the bar reaches is Count - visible. For 12 items and 5 rows that is 7, and
				// the next lines clamp Value to it.
				m_ScrollBar.Maximum = m_Items.Count - 1;
				if (m_ScrollBar.Value > m_Items.Count - visible)
					m_ScrollBar.Value = Math.Max(0, m_Items.Count - visible);
			}
			else
				m_ScrollBar.Value = 0;
			for (int i = 0; i < m_Items.Count; i++)
			{
				m_Items[i].Rectangle = new Rectangle(1, 1 + (i - m_ScrollBar.Value) * ItemHeight, ListWidth - 2, ItemHeight);
				m_Items[i].Origin = m_ScrollBar.Value;
			}
			Invalidate();
		}

		private void EnsureVisible(int index)
		{
			if (index < 0 || !m_ScrollBar.Visible)
				return;
			int visible = Math.Max(1, (ClientSize.Height - 2) / ItemHeight);
			if (index < m_ScrollBar.Value)
				m_ScrollBar.Value = index;
			else if (index >= m_ScrollBar.Value + visible)
				m_ScrollBar.Value = Math.Min(m_ScrollBar.Maximum, index - visible + 1);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (RuntimeEngine.EvalEnd)
				return;

			Graphics g = e.Graphics;
			AreaPainter.PaintRectangle(g, 0, 0, Width - 1, Height - 1, Shape.Classic, m_Style.FillStyle,
				m_Style.BackColor, m_Style.FadeColor, m_Style.BorderStyle, m_Style.BorderColor);

			RichListBoxItemStyle itemStyle = m_Style.ItemStyle;
			Region clip = g.Clip;
			// The clip keeps rows off the border and the scroll bar; the old clip is restored
			// after the loop.
			g.SetClip(new Rectangle(1, 1, ListWidth - 2, ClientSize.Height - 2));
			for (int i = m_ScrollBar.Value; i < m_Items.Count; i++)
			{
				RichListBoxItem item = m_Items[i];
				Rectangle rect = new Rectangle(1, 1 + (i - m_ScrollBar.Value) * ItemHeight, ListWidth - 2, ItemHeight);
				// Drawing stops at the first row that begins below the client area.
				if (rect.Top > ClientSize.Height)
					break;
				// The scroll bar only invalidates when its value changes, so each drawn item's
				// Rectangle is brought up to date here; between RefreshFull calls it would
				// otherwise keep the old scroll offset.
				item.Rectangle = rect;

				Color foreColor = item.CanSelect ? itemStyle.ForeColor : SystemColors.GrayText;
				// Selection wins over hot tracking, and hot tracking over the alternate row
				// colour.
				if (i == m_SelectedIndex)
				{
					AreaPainter.PaintRectangle(g, rect.X, rect.Y, rect.Width - 1, rect.Height - 1, itemStyle.SelectionShape,
						itemStyle.SelectionFillStyle, itemStyle.SelectionBackColor, itemStyle.SelectionFadeColor,
						itemStyle.SelectionBorderStyle, itemStyle.SelectionBorderColor);
					foreColor = itemStyle.SelectionForeColor;
				}
				else if (i == m_HotIndex && item.CanSelect && itemStyle.HotTrackBackColor != Color.Transparent)
				{
					using (Brush hot = new SolidBrush(itemStyle.HotTrackBackColor))
						g.FillRectangle(hot, rect);
				}
				else if (m_Style.AlternateItems && i % 2 == 1)
				{
					using (Brush alternate = new SolidBrush(m_Style.AlternateItemBackColor))
						g.FillRectangle(alternate, rect);
				}

				CharacterFormat cf = new CharacterFormat(itemStyle.Font, foreColor, m_AllowRichItems && item.UseFormatting);
				// On the selected row the selection fore colour overrides colour tags in the text.
				cf.IgnoreColorFormatting = i == m_SelectedIndex;
				StringDrawUtils.GetInstance().DrawStringInRectangle(g, item.Text,
					new RectangleF(rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 2), cf, ParagraphFormat.CenterLeft);
			}
			g.Clip = clip;
		}
		#endregion

		#region Events
		private void OnStyleInvalidate(object sender, EventArgs e)
		{
			RefreshFull();
		}

		private void OnScrollValueChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RefreshFull();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			RichListBoxItem item = GetItemAtPoint(new Point(e.X, e.Y));
			int hot = item == null ? -1 : m_Items.IndexOf(item);
			if (hot != m_HotIndex)
			{
				m_HotIndex = hot;
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_HotIndex = -1;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			RichListBoxItem item = GetItemAtPoint(new Point(e.X, e.Y));
			if (item != null)
				SelectedIndex = m_Items.IndexOf(item);
			base.OnMouseDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (m_ScrollBar.Visible)
			{
				int value = m_ScrollBar.Value - Math.Sign(e.Delta) * 3;
				// The wheel moves three rows per notch, whatever the size of the delta. The upper
				// bound is Maximum - LargeChange + 1, the same Count - visible limit RefreshFull
				// keeps.
				m_ScrollBar.Value = Math.Max(0, Math.Min(m_ScrollBar.Maximum - m_ScrollBar.LargeChange + 1, value));
			}
			base.OnMouseWheel(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Without this the navigation keys would move focus instead of reaching OnKeyDown.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Home:
				case Keys.End:
				case Keys.PageUp:
				case Keys.PageDown:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			int page = Math.Max(1, (ClientSize.Height - 2) / ItemHeight);
			int index = m_SelectedIndex;
			switch (e.KeyCode)
			{
				case Keys.Up: index = NextSelectable(index, -1); break;
				case Keys.Down: index = NextSelectable(index, 1); break;
				// Starting from -1 and from Count lets the search check the first and the last
				// item themselves.
				case Keys.Home: index = NextSelectable(-1, 1); break;
				case Keys.End: index = NextSelectable(m_Items.Count, -1); break;
				// The first item checked is page rows above the selection. For index 10 and page
				// 5, the start is 6 and item 5 is tried first.
				case Keys.PageUp: index = NextSelectable(Math.Max(0, index - page + 1), -1); break;
				case Keys.PageDown: index = NextSelectable(Math.Min(m_Items.Count - 1, index + page - 1), 1); break;
			}
			// NextSelectable returns its start when nothing is found. A start of -1 is skipped
			// here.
			if (index != m_SelectedIndex && index >= 0)
				SelectedIndex = index;
			base.OnKeyDown(e);
		}

		/// <summary>
		/// The next item from index in the direction given that can be selected; index itself when
		/// there is none.
		/// </summary>
		private int NextSelectable(int index, int step)
		{
			for (int i = index + step; i >= 0 && i < m_Items.Count; i += step)
				if (m_Items[i].CanSelect)
					return i;
			return index;
		}
		#endregion
	}
}
