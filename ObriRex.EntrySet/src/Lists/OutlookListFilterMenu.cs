/*
 * Builds and runs the drop-down for one column of a parent OutlookList: a popup holding five
 * command rows, a checked list of the column's values, and OK and Cancel buttons. The caller sets
 * Parent, ColumnIndex and the check table through FilterMenuCheckboxItems, then calls
 * InitializeControl, which builds the rows and the list and shows the popup. Painting draws the
 * rows and records each row's Top and Left, which InterpretCoords then uses to map mouse moves and
 * clicks to rows. Clicks sort, clear or open the text filter submenu by calling back into the
 * parent list and its column. The clear commands end with a simulated OK click, and
 * GetCheckedCollection exposes the checked list entries.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Parent is cast to OutlookList throughout, so this control must sit inside an OutlookList
    /// before InitializeControl or any handler runs.
    /// </summary>
    internal class OutlookListFilterMenu : Control, IPopupContainerResizable
    {
        /// <summary>
        /// Created in InitializeControl and torn down by DestroyFilterMenu; the list and both
        /// buttons live inside it rather than in this control.
        /// </summary>
        private PopupContainer m_PopupContainer;
        private Button m_buttonOK = new Button();
        private Button m_buttonCancel = new Button();
        private CheckedListBox m_listBox = new CheckedListBox();
        
        private Font m_Font;
        private bool m_Resize = true;
        /// <summary>
        /// Value-name to check-state table supplied through the FilterMenuCheckboxItems setter;
        /// each value must parse as a bool, and the empty-string key drives the Blanks entry.
        /// </summary>
        private Hashtable m_checkItems;
        private OutlookListFilterMenuItemCollection m_MenuItemCollection = new OutlookListFilterMenuItemCollection();
        private OutlookListFilterMenuTextFilter m_textFilterMenu;

        /// <summary>
        /// Row under the mouse, drawn highlighted by PaintFilterMenuItem; null when the pointer is
        /// over no row.
        /// </summary>
        private OutlookListFilterMenuItem m_HotTrackItem;
        private OutlookListFilterMenuItem m_MenuTextFilterItem;

        /// <summary>
        /// Vertical pitch of a command row, shared by painting, hit-testing and the list's top
        /// offset.
        /// </summary>
        private int m_itemHeight = 22;
        private int m_columnIndex = -1;
        private OutlookListLocalizationFilterMenu m_Localization;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Double-buffered user painting with ResizeRedraw, so the custom-drawn rows are redrawn
        /// whole whenever the size changes.
        /// </summary>
        public OutlookListFilterMenu()
        {
            
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void Dispose(bool disposing)
        {
            // The popup and the text filter submenu are torn down only on an explicit Dispose,
            // where disposing is true.
            if (disposing)
            {
                DestroyFilterMenu();
            }

            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Can be called repeatedly: each reference is set to null after disposal, so a second call
        /// does nothing.
        /// </summary>
        public void DestroyFilterMenu()
        {
            if (m_PopupContainer != null)
            {
                m_PopupContainer.Hide();
                m_PopupContainer.Dispose();
                m_PopupContainer = null;
            }

            DestroyTextFilterMenu();
        }

        private void DestroyTextFilterMenu()
        {
            if (m_textFilterMenu != null)
            {
                m_textFilterMenu.Dispose();
                m_textFilterMenu = null;
            }
        }

        /// <summary>
        /// Preconditions: Parent is an OutlookList, ColumnIndex has been changed from its default
        /// of -1 to the column's index, and the check table has been set; otherwise the casts,
        /// column lookups or key loop fail. Call it once, because it appends rows and list entries
        /// without clearing earlier ones.
        /// </summary>
        public void InitializeControl()
        {
            m_Localization = ((OutlookList)this.Parent).Localization.FilterMenu;

            // A separate 8-point font in the control's font family is used for the row text and
            // both buttons.
            m_Font = new Font(this.Font.FontFamily, 8.0f);

            m_PopupContainer = new PopupContainer();
            // The popup starts at this control's size, which also becomes its minimum size.
            m_PopupContainer.Size = new Size(this.Width, this.Height);
            m_PopupContainer.MinHeight = this.Height;
            m_PopupContainer.MinWidth = this.Width;
            m_PopupContainer.BackColor = Color.FromArgb(250, 250, 250);
            m_PopupContainer.ParentControl = this;

            m_PopupContainer.Paint += new PaintEventHandler(m_PopupContainer_Paint);
            m_PopupContainer.OnPopupResizing += new EventHandler(m_PopupContainer_OnPopupResizing);
            m_PopupContainer.MouseMove += new MouseEventHandler(m_PopupContainer_MouseMove);
            m_PopupContainer.MouseDown += new MouseEventHandler(m_PopupContainer_MouseDown);

            OutlookListFilterMenuItem menuItem = new OutlookListFilterMenuItem();
            menuItem.Text = m_Localization.SortAToZ;
            menuItem.Type = OutlookListFilterMenuItemType.SortAZ;
            // Row images come from embedded bitmap resources; the given colour is made transparent
            // so the painted icon band shows through.
            menuItem.Image = new Bitmap(typeof(OutlookList) , "OutlookList.Images.SortAZ.bmp");
            menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            m_MenuItemCollection.Add(menuItem);

            menuItem = new OutlookListFilterMenuItem();
            menuItem.Text = m_Localization.SortZToA;
            menuItem.Type = OutlookListFilterMenuItemType.SortZA;
            menuItem.Image = new Bitmap(typeof(OutlookList), "OutlookList.Images.SortZA.bmp");
            menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            // Divider draws a separator under this row; SortZA and TextFilter carry one, which
            // splits the rows into groups.
            menuItem.Divider = true;
            m_MenuItemCollection.Add(menuItem);

            menuItem = new OutlookListFilterMenuItem();
            menuItem.Text = m_Localization.ClearSort;
            menuItem.Type = OutlookListFilterMenuItemType.ClearSort;
            menuItem.Image = new Bitmap(typeof(OutlookList), "OutlookList.Images.ClearSort.bmp");
            menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            m_MenuItemCollection.Add(menuItem);

            menuItem = new OutlookListFilterMenuItem();
            menuItem.Text = m_Localization.ClearFilter;
            menuItem.Type = OutlookListFilterMenuItemType.ClearFilter;
            menuItem.Image = new Bitmap(typeof(OutlookList), "OutlookList.Images.ClearFilter.bmp");
            menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            m_MenuItemCollection.Add(menuItem);

            menuItem = new OutlookListFilterMenuItem();
            menuItem.Text = m_Localization.TextFilters;
            menuItem.Type = OutlookListFilterMenuItemType.TextFilter;

            // The Text Filters row shows a marker image only when some text filter of this column
            // has non-empty text.
            if (this.IsTextFilterActive())
            {
                menuItem.Image = new Bitmap(typeof(OutlookList), "OutlookList.Images.Filtered.bmp");
                menuItem.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            }

            menuItem.Divider = true;
            m_MenuItemCollection.Add(menuItem);

            // allChecked stays true only if every non-blank value and the Blanks entry are
            // checked; it sets the Select All entry below.
            bool allChecked = true;
            bool flagCheck = false;

            foreach (string subItemName in m_checkItems.Keys)
            {
                // Blank values are skipped here and represented by the Blanks entry instead.
                if (subItemName != string.Empty)
                {
                    // Values may be bools or their string form; anything else makes bool.Parse
                    // throw.
                    flagCheck = bool.Parse(m_checkItems[subItemName].ToString());
                    m_listBox.Items.Add(subItemName, flagCheck);

                    if (!flagCheck)
                        allChecked = false;
                }
                
            }

            // Sorting once orders the values, then turning Sorted off keeps that order while
            // letting the Insert calls below place Blanks and Select All at the top instead of in
            // sorted position.
            m_listBox.Sorted = true;
            m_listBox.Sorted = false;

            // Blanks is unchecked only when the table holds an empty key set to false; with no
            // empty key it is checked. The final order is Select All at 0, Blanks at 1, then the
            // sorted values.
            if (m_checkItems.Contains(string.Empty) && !bool.Parse(m_checkItems[string.Empty].ToString()))
            {
                m_listBox.Items.Insert(0, m_Localization.Blanks);
                m_listBox.SetItemChecked(0, false);
                allChecked = false;
            }
            else
            {
                m_listBox.Items.Insert(0, m_Localization.Blanks);
                m_listBox.SetItemChecked(0, true);
            }

            m_listBox.Items.Insert(0, m_Localization.SelectAll);
            m_listBox.SetItemChecked(0, allChecked);

            m_listBox.CheckOnClick = true;
            m_listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_listBox.ThreeDCheckBoxes = false;
            m_listBox.IntegralHeight = false;
            m_listBox.SelectedIndexChanged += new EventHandler(m_listBox_SelectedIndexChanged);

            // Places the list just below the command rows: with five rows, 5 * 22 + 4 = 114.
            m_listBox.Top = m_MenuItemCollection.Count * m_itemHeight + 4;

            m_PopupContainer.Controls.Add(m_listBox);

            m_buttonOK.Text = m_Localization.OK;
            m_buttonOK.Font = m_Font;
            m_buttonOK.Height = 22;
            m_buttonOK.FlatStyle = FlatStyle.Flat;
            m_PopupContainer.Controls.Add(m_buttonOK);

            m_buttonCancel.Text = m_Localization.Cancel;
            m_buttonCancel.Font = m_Font;
            m_buttonCancel.Height = 22;
            m_buttonCancel.FlatStyle = FlatStyle.Flat;
            m_PopupContainer.Controls.Add(m_buttonCancel);

            // Runs after the list's Top is set, because the list height is derived from it.
            SetControlPosition();

            // When the popup hides, this control hides with it.
            m_PopupContainer.Hidden += new EventHandler(m_PopupContainer_Hidden);
            // Shows the popup at this control's location, in the parent's coordinates.
            m_PopupContainer.ShowUp(this.Parent, new Point(this.Left, this.Top), true);
        }

        /// <summary>
        /// Returns the first row whose stored bounds contain the point, or null. Bounds are
        /// inclusive, so a y on the boundary between two rows matches the upper row; the Top and
        /// Left it reads are the ones PaintFilterMenuItem writes.
        /// </summary>
        private OutlookListFilterMenuItem InterpretCoords(int x, int y)
        {
            int topY = 1;

            foreach (OutlookListFilterMenuItem item in m_MenuItemCollection)
            {
                if (item.Left <= x && item.Left + this.Width >= x && item.Top <= y && item.Top + m_itemHeight >= y)
                {
                    return item;
                }

                topY += m_itemHeight;
            }

            return null;
        }

        /// <summary>
        /// Lays out the children from the popup size. For a 200 x 300 popup, both buttons sit at y
        /// 265 and are (175 / 2) - 12 = 75 wide, OK at x 33 and Cancel at x 115; the list is 164
        /// wide and 300 - 114 - 40 = 146 high.
        /// </summary>
        private void SetControlPosition()
        {
            // This control mirrors the popup size, so the Width used for row painting and
            // hit-testing follows resizing.
            this.Width = m_PopupContainer.Width;
            this.Height = m_PopupContainer.Height;

            m_buttonOK.Top = m_PopupContainer.Height - 35;
            m_buttonOK.Left = 33;
            m_buttonOK.Width = (m_PopupContainer.Width - 25) / 2 - 12;

            m_buttonCancel.Top = m_PopupContainer.Height - 35;
            m_buttonCancel.Left = m_PopupContainer.Width / 2 + 15;
            m_buttonCancel.Width = (m_PopupContainer.Width - 25) / 2 - 12;

            m_listBox.Left = 30;
            m_listBox.Width = this.Width - 36;
            m_listBox.Height = this.Height - m_listBox.Top - 40;

            this.Invalidate();
        }

        /// <summary>
        /// Drops every text filter of the column by replacing its table, and removes the marker
        /// image from the Text Filters row.
        /// </summary>
        private void ClearFilterText()
        {
            ((OutlookList)this.Parent).Columns[ColumnIndex].FilterMenuTextFilterItems = new Hashtable();

            foreach (OutlookListFilterMenuItem item in m_MenuItemCollection)
            {
                if (item.Type == OutlookListFilterMenuItemType.TextFilter)
                    item.Image = null;
            }
        }

        /// <summary>
        /// The table is keyed by menu item type, with menu items as values; an empty table yields
        /// false.
        /// </summary>
        private bool IsTextFilterActive()
        {
            Hashtable filterMenuTextItems = ((OutlookList)this.Parent).Columns[ColumnIndex].FilterMenuTextFilterItems;

            foreach (OutlookListFilterMenuItemType itemType in filterMenuTextItems.Keys)
            {
                OutlookListFilterMenuItem item = (OutlookListFilterMenuItem)filterMenuTextItems[itemType];

                if (item.FilterText != string.Empty)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// With reset, or when Select All at index 0 is checked, checks every entry; otherwise it
        /// keeps unchecking the first checked entry until none remain, which also clears Select
        /// All.
        /// </summary>
        private void ListBoxItemSelectAll(bool reset)
        {
            if (reset || m_listBox.GetItemChecked(0))
                for (int itemIndex = 0; itemIndex < m_listBox.Items.Count; itemIndex++)
                    m_listBox.SetItemChecked(itemIndex, true);
            else
                while (m_listBox.CheckedItems.Count > 0)
                    m_listBox.SetItemChecked(m_listBox.Items.IndexOf(m_listBox.CheckedItems[0]), false);
        }

        /// <summary>
        /// Fills the 24-pixel icon band on the left and draws its separator line before the rows.
        /// </summary>
        private void m_PopupContainer_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush sb = new SolidBrush(Color.FromArgb(233, 238, 238));
            e.Graphics.FillRectangle(sb, 0, 0, 24, m_PopupContainer.Height - 13);
            sb.Dispose();

            Pen pen = new Pen(Color.Silver, 1.0f);
            e.Graphics.DrawLine(pen, 25, 0, 25, m_PopupContainer.Height - 14);

            PaintFilterMenuItem(e.Graphics, pen);
            pen.Dispose();
        }

        /// <summary>
        /// Only records the row; PaintFilterMenuItem reads it to draw the highlight.
        /// </summary>
        private void m_PopupContainer_MouseMove(object sender, MouseEventArgs e)
        {
            m_HotTrackItem = InterpretCoords(e.X, e.Y);
        }

        /// <summary>
        /// Any click on a row first closes an open text filter submenu; the row's type then picks
        /// the action.
        /// </summary>
        private void m_PopupContainer_MouseDown(object sender, MouseEventArgs e)
        {
            OutlookListFilterMenuItem menuItem = InterpretCoords(e.X, e.Y);

            if (menuItem == null)
                return;

            // True only when no submenu was open, so a click on Text Filters while it is open
            // closes it instead of opening it again.
            bool canCreateTextFilterMenu = false;

            if (m_textFilterMenu != null)
            {
                DestroyTextFilterMenu();
            }
            else
                canCreateTextFilterMenu = true;

            switch (menuItem.Type)
            {
                // Resets the list to all checked and clears both the text and the value filter on
                // the column, then clicks OK programmatically so that OK's handlers run.
                case OutlookListFilterMenuItemType.ClearFilter:

                    ListBoxItemSelectAll(true);
                    this.ClearFilterText();
                    ((OutlookList)this.Parent).Columns[ColumnIndex].FilteredValue = string.Empty;
                    ((OutlookList)this.Parent).Columns[ColumnIndex].FilteredText = string.Empty;
                    ((OutlookList)this.Parent).IsFilterChanged = true;
                    m_buttonOK.PerformClick();

                    break;

                // Like Clear Filter, this finishes through a programmatic OK click.
                case OutlookListFilterMenuItemType.ClearSort:

                    ((OutlookList)this.Parent).ClearSort(ColumnIndex);
                    ((OutlookList)this.Parent).Invalidate();
                    m_buttonOK.PerformClick();

                    break;

                // Sorting does not click OK, so the popup stays as it is after the sort.
                case OutlookListFilterMenuItemType.SortAZ:

                    ((OutlookList)this.Parent).Columns[ColumnIndex].IsSorted = true;
                    ((OutlookList)this.Parent).SortColumnProcessing(ColumnIndex, SortDirection.Ascending);
                    ((OutlookList)this.Parent).Invalidate();

                    break;

                case OutlookListFilterMenuItemType.SortZA:

                    ((OutlookList)this.Parent).Columns[ColumnIndex].IsSorted = true;
                    ((OutlookList)this.Parent).SortColumnProcessing(ColumnIndex, SortDirection.Descending);
                    ((OutlookList)this.Parent).Invalidate();

                    break;

                case OutlookListFilterMenuItemType.TextFilter:

                    if (!canCreateTextFilterMenu)
                        break;

                    // The submenu is a child of this control, placed just right of it at the row's
                    // height, sized 150 x 177, and built only after it receives its column.
                    m_textFilterMenu = new OutlookListFilterMenuTextFilter();
                    m_textFilterMenu.Parent = this;
                    m_textFilterMenu.Top = menuItem.Top;
                    m_textFilterMenu.Left = this.Width;
                    m_textFilterMenu.Width = 150;
                    m_textFilterMenu.Height = 177;
                    m_textFilterMenu.Column = ((OutlookList)(this.Parent)).Columns[ColumnIndex];
                    this.Controls.Add(m_textFilterMenu);
                    m_textFilterMenu.InitializeControl();

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Enforces a minimum of 200 high and 150 wide through SetPosition, then lays out the
        /// children again.
        /// </summary>
        private void m_PopupContainer_OnPopupResizing(object sender, EventArgs e)
        {
            if (((PopupContainer)sender).Height < 200)
                m_PopupContainer.SetPosition(new Size(((PopupContainer)sender).Width, 200));

            if (((PopupContainer)sender).Width < 150)
                m_PopupContainer.SetPosition(new Size(150, ((PopupContainer)sender).Height));

            SetControlPosition();
            this.Invalidate();
        }

        /// <summary>
        /// Every selection change clears the column's text filters. Clicking Select All copies its
        /// state to all entries; otherwise Select All is checked when every other entry is.
        /// Example: entries Select All, Blanks, A and B, with the last three checked and Select All
        /// not, give 3 + 1 == 4, so Select All becomes checked.
        /// </summary>
        private void m_listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearFilterText();

            if (m_listBox.SelectedItem.ToString() == m_Localization.SelectAll)
                ListBoxItemSelectAll(false);

            else if (m_listBox.CheckedItems.Count == m_listBox.Items.Count || (m_listBox.CheckedItems.Count + 1 == m_listBox.Items.Count && !m_listBox.GetItemChecked(0)))
                m_listBox.SetItemChecked(0, true);

            else
                m_listBox.SetItemChecked(0, false);
        }

        /// <summary>
        /// Draws the rows at topY = 1, 23, 45 and so on, 22 apart, and stores each row's Top and
        /// Left for InterpretCoords, so hit-testing follows the last paint.
        /// </summary>
        private void PaintFilterMenuItem(Graphics g, Pen p)
        {
            int topY = 1;
            int leftX = 0;

            foreach (OutlookListFilterMenuItem item in m_MenuItemCollection)
            {
                // The hot row gets a full-width highlight; otherwise a sort row gets a small
                // highlight behind its icon when the column is sorted in that row's direction.
                if (item == m_HotTrackItem)
                    AreaPainter.PaintRectangle(g, leftX + 1, topY, this.Width - 2, 20, Shape.Vista, FillStyle.VistaFading, Color.FromArgb(255, 215, 112), Color.White, BorderStyle.Solid, Color.FromArgb(219, 206, 153));

                else if (item.Type == OutlookListFilterMenuItemType.SortAZ || item.Type == OutlookListFilterMenuItemType.SortZA)
                    if (item.Type == OutlookListFilterMenuItemType.SortAZ && ((OutlookList)this.Parent).Columns[ColumnIndex].IsSorted && ((OutlookList)this.Parent).Columns[ColumnIndex].LastSortState == SortDirection.Ascending ||
                        item.Type == OutlookListFilterMenuItemType.SortZA && ((OutlookList)this.Parent).Columns[ColumnIndex].IsSorted && ((OutlookList)this.Parent).Columns[ColumnIndex].LastSortState == SortDirection.Descending)
                        AreaPainter.PaintRectangle(g, leftX + 1, topY + 1, 24, 18, Shape.Vista, FillStyle.VistaFading, Color.FromArgb(255, 215, 112), Color.White, BorderStyle.Solid, Color.FromArgb(219, 206, 153));

                if (item.Type == OutlookListFilterMenuItemType.TextFilter)
                {
                    // The right arrow on the Text Filters row is loaded and disposed on each
                    // paint.
                    Bitmap bmp = new Bitmap(typeof(OutlookList), "OutlookList.Images.RightArrow2.bmp"); 
                    bmp.MakeTransparent(Color.FromArgb(233, 233, 238));
                    g.DrawImage(bmp, leftX + this.Width - 15, topY + 7, 7, 9);
                    bmp.Dispose();
                }

                if (item.Image != null)
                    g.DrawImage(item.Image, leftX + 6, topY + 3, 15, 15);

                item.Top = topY;
                item.Left = leftX;

                Rectangle rect = new Rectangle(leftX + 29, topY + 5, this.Width, 20);

                SolidBrush sbr = new SolidBrush(Color.Black);
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.FormatFlags = (StringFormatFlags)(StringFormatFlags.NoWrap);
                strFormat.LineAlignment = StringAlignment.Near;
                g.DrawString(item.Text, m_Font, sbr, rect, strFormat);

                // The separator runs along the row's last pixel line, from past the icon band to
                // the right edge.
                if (item.Divider == true)
                    g.DrawLine(p, leftX + 32, topY + m_itemHeight - 1, this.Width, topY + m_itemHeight - 1);

                topY += m_itemHeight;
            }
        }

        /// <summary>
        /// The getter reads the column's current table from the parent, while the setter stores the
        /// table that InitializeControl reads; the two are separate objects unless the caller
        /// passes in the column's own table.
        /// </summary>
        public Hashtable FilterMenuCheckboxItems
        {
            get 
            { 
                return ((OutlookList)(this.Parent)).Columns[m_columnIndex].FilterMenuCheckboxItems; 
            }

            set 
            { 
                m_checkItems = value; 
            }
        }

        public Button FilterMenuButtonOK
        {
            get { return m_buttonOK; }
        }

        public int ColumnIndex
        {
            get
            {
                return m_columnIndex;
            }
            set
            {
                m_columnIndex = value;
            }
        }

        public Button FilterMenuButtonCancel
        {
            get 
            { 
                return m_buttonCancel; 
            }
        }

        public bool AllowListResize
        {
            get
            {
                return m_Resize;
            }
            set
            {
                m_Resize = value;
                Invalidate();
            }
        }

        public OutlookListFilterMenuItem MenuTextFilterItem
        {
            get 
            { 
                return m_MenuTextFilterItem; 
            }

            set 
            { 
                m_MenuTextFilterItem = value; 
                Invalidate(); 
            }
        }

        /// <summary>
        /// Keys are the checked entries themselves, including the Select All and Blanks texts when
        /// they are checked; values are null. Two equal checked entries would make Hashtable.Add
        /// throw.
        /// </summary>
        internal Hashtable GetCheckedCollection()
        {
            Hashtable collection = new Hashtable();

            foreach (object item in m_listBox.CheckedItems)
                collection.Add(item, null);

            return collection;
        }

        private void m_PopupContainer_Hidden(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
