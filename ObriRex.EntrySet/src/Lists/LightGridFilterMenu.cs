/*
 * Builds and runs the drop-down filter menu for one column of a LightGrid parent.
 * InitializeControl creates a PopupContainer and fills it with fixed menu rows (sort A-Z, sort
 * Z-A, clear sort, clear filter, text filters, and a total-row entry when the grid shows that
 * row). When checkbox states were supplied, it also adds a checked list of column values headed by
 * "select all" and "blanks" entries, then OK and Cancel buttons. The popup draws the rows itself,
 * and hit-testing reads the positions recorded during that painting. A click on a row either
 * changes the parent column and then clicks OK, or toggles a text-filter or total-row submenu
 * hosted as a child control. ColumnIndex and FilterMenuCheckboxItems must be set, and Parent must
 * be a LightGrid, before InitializeControl runs; DestroyFilterMenu tears everything down.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Implements the popup interfaces so the PopupContainer can query it; the header members
    /// return fixed values and ignore assignments.
    /// </summary>
    internal class LightGridFilterMenu : System.Windows.Forms.Control, IPopupContainerResizable, IPopupContainerHeader
    {
        /// <summary>
        /// Double-buffered user painting avoids flicker. Selectable lets the control take focus,
        /// which matters because losing focus closes the whole menu through OnLostFocus.
        /// </summary>
        public LightGridFilterMenu()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region Private Fields

        // private fields
        private PopupContainer m_PopupContainer = null;
        /// <summary>
        /// Fixed 8-point font in the control's font family, shared by the buttons and the painted
        /// row text.
        /// </summary>
        private Font m_Font;
        /// <summary>
        /// Value-to-checked-state map supplied through the FilterMenuCheckboxItems setter; when it
        /// is null or empty, no checkbox list is built.
        /// </summary>
        private Hashtable m_checkItems = null;
        private LightGridFilterMenuTextFilter m_textFilterMenu = null;
        private LightGridFilterMenuTotalRow m_totalRowMenu = null;
        /// <summary>
        /// Row under the mouse pointer, drawn highlighted; it is null when the pointer is outside
        /// every row.
        /// </summary>
        private LightGridFilterMenuItem m_HotTrackItem;
        private LightGridFilterMenuItem m_MenuTextFilterItem;
        private System.ComponentModel.Container components;
        private Button m_buttonOK = new Button();
        private Button m_buttonCancel = new Button();
        private bool m_Resize = true;
        private LightGridFilterMenuItemCollection m_MenuItemCollection = new LightGridFilterMenuItemCollection();
        /// <summary>
        /// Row pitch in pixels, used for painting, hit-testing, placing the list box and sizing the
        /// buttons.
        /// </summary>
        private int m_itemHeight = 22;
        /// <summary>
        /// Stays -1 until ColumnIndex is assigned; nearly every method indexes the parent's Columns
        /// with it.
        /// </summary>
        private int m_columnIndex = -1;
        private LightGridLocalizationFilterMenu m_Localization;

        // private controls
        private CheckedListBox m_listBox = new CheckedListBox();
        private Label m_LblTooManyItems = new Label();
        #endregion // Private Fields

        #region Destructor / Constructor

        protected override void Dispose(bool disposing)
        {
            // Popups and submenus are released only on an explicit Dispose, where disposing is true.
            if (disposing)
            {
                // Popup and submenus are released before the base control, while the fields still
                // reference them.
                DestroyFilterMenu();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hide all filter popup menus (if exists)
        /// </summary>
        public void DestroyFilterMenu()
        {
            // The popup is hidden before it is disposed, and the field is nulled so repeated calls
            // do nothing.
            if (m_PopupContainer != null)
            {
                m_PopupContainer.Hide();
                m_PopupContainer.Dispose();
                m_PopupContainer = null;
            }
            // Submenus are torn down even when the popup was already gone.
            DestroyTextFilterMenu();
            DestroyTotalRowMenu();
        }
        private void DestroyTextFilterMenu()
        {
            if (m_textFilterMenu != null)
            {
                m_textFilterMenu.Dispose();
                m_textFilterMenu = null;
            }
        }
        private void DestroyTotalRowMenu() 
        {
            if (m_totalRowMenu != null)
            {
                m_totalRowMenu.Dispose();
                m_totalRowMenu = null;
            }
        }

        #endregion // Destructor / Constructor

        #region Private Methods

        /// <summary>
        /// Steps run in order: read localization, create the popup at the control's current size,
        /// add menu rows (their order is the painted order), build the checkbox list if states
        /// exist, add buttons, lay out, then show. Calling it twice would add the rows and controls
        /// again.
        /// </summary>
        public void InitializeControl()
        {
            m_Localization = ((LightGrid)Parent).Localization.FilterMenu;

            m_Font = new Font(this.Font.FontFamily, 8);

            this.m_PopupContainer = new PopupContainer();
            // The control's current size becomes both the popup's starting size and its minimum
            // size.
            this.m_PopupContainer.Size = new Size(this.Width, this.Height);
            this.m_PopupContainer.MinHeight = this.Height;
            this.m_PopupContainer.MinWidth = this.Width;
            this.m_PopupContainer.BackColor = Color.FromArgb(250, 250, 250);
            this.m_PopupContainer.ParentControl = this;
            this.m_PopupContainer.Paint += new PaintEventHandler(this.m_PopupContainer_Paint);
            this.m_PopupContainer.OnPopupResizing += new System.EventHandler(this.m_PopupContainer_OnPopupResizing);
            this.m_PopupContainer.MouseMove += new MouseEventHandler(this.m_PopupContainer_MouseMove);
            this.m_PopupContainer.MouseDown += new MouseEventHandler(this.m_PopupContainer_MouseDown);

            LightGridFilterMenuItem SortAZ = new LightGridFilterMenuItem();
            SortAZ.Text = m_Localization.SortAToZ;
            SortAZ.Type = LightGridFilterMenuItemType.SortAZ;
            // Bitmaps come from resources embedded with LightGrid; MakeTransparent clears the same
            // color that m_PopupContainer_Paint uses for the icon gutter.
            SortAZ.Image = new Bitmap(typeof(LightGrid), "LightGrid.Images.SortAZ.bmp");
            SortAZ.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            m_MenuItemCollection.Add(SortAZ);

            LightGridFilterMenuItem SortZA = new LightGridFilterMenuItem();
            SortZA.Text = m_Localization.SortZToA;
            SortZA.Type = LightGridFilterMenuItemType.SortZA;
            SortZA.Image = new Bitmap(typeof(LightGrid), "LightGrid.Images.SortZA.bmp");
            SortZA.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            // Divider makes the painter draw a separator line under this row, between the sort
            // rows and the clear rows.
            SortZA.Divider = true;
            m_MenuItemCollection.Add(SortZA);

            LightGridFilterMenuItem ClearSort = new LightGridFilterMenuItem();
            ClearSort.Text = m_Localization.ClearSort;
            ClearSort.Type = LightGridFilterMenuItemType.ClearSort;
            ClearSort.Image = new Bitmap(typeof(LightGrid), "LightGrid.Images.ClearSort.bmp");
            ClearSort.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            m_MenuItemCollection.Add(ClearSort);

            LightGridFilterMenuItem ClearFilter = new LightGridFilterMenuItem();
            ClearFilter.Text = m_Localization.ClearFilter;
            ClearFilter.Type = LightGridFilterMenuItemType.ClearFilter;
            ClearFilter.Image = new Bitmap(typeof(LightGrid), "LightGrid.Images.ClearFilter.bmp");
            ClearFilter.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            m_MenuItemCollection.Add(ClearFilter);

            LightGridFilterMenuItem TextFilters = new LightGridFilterMenuItem();
            TextFilters.Text = m_Localization.TextFilters;
            TextFilters.Type = LightGridFilterMenuItemType.TextFilter;
            // The text-filter row shows the filtered icon only while a stored text filter has
            // non-empty text, so the icon works as an indicator.
            if (IsTextFilterActive())
            {
                TextFilters.Image = new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
                TextFilters.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
            }
            m_MenuItemCollection.Add(TextFilters);

            // Tracks the last menu row so that the divider before the checkbox list goes under it;
            // it becomes the total-row item when that row exists.
            LightGridFilterMenuItem lastItem = TextFilters;
            if (((LightGrid)this.Parent).ShowFxRow)
            {
                LightGridFilterMenuItem TotalRows = new LightGridFilterMenuItem();
                TotalRows.Text = m_Localization.FxRow;
                TotalRows.Type = LightGridFilterMenuItemType.TotalRow;
                // IsTotalRowActive returns ShowFxRow, which is already true inside this branch, so
                // the icon is set whenever the row is added.
                if (IsTotalRowActive())
                {
                    TotalRows.Image = new Bitmap(typeof(LightGrid), "LightGrid.Images.Filtered.bmp");
                    TotalRows.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
                }
                m_MenuItemCollection.Add(TotalRows);
                lastItem = TotalRows;
            }

            bool allChecked = true;
            bool isChecked = false;
            // With no checkbox list, the height is fixed: 190 for six rows with the total row, 160
            // for five rows.
            if (m_checkItems == null || m_checkItems.Count == 0)
            {
                if (((LightGrid)this.Parent).ShowFxRow)
                    this.Height = 190;
                else
                    this.Height = 160;
                this.m_PopupContainer.Height = this.Height;
                this.m_PopupContainer.MinHeight = this.Height;
            }
            else
            {
                lastItem.Divider = true;
                // Display order comes from the column's ordered table, keyed by integers
                // 0..Count-1; checked states are looked up by value text in m_checkItems.
                Hashtable checkboxfilterItems = ((LightGrid)this.Parent).Columns[m_columnIndex].OrderFilterMenuCheckboxItems;
                for (int i = 0; i < checkboxfilterItems.Count; i++)
                {
                    string check = checkboxfilterItems[i].ToString();
                    // Empty values are skipped here because blanks get their own entry below.
                    if (check != string.Empty)
                    {
                        // The value is stored as an object and round-tripped through ToString, so
                        // any value that does not parse as a bool leaves isChecked false and the
                        // entry unchecked; a value missing from m_checkItems makes ToString throw.
                        bool.TryParse(m_checkItems[check].ToString(), out isChecked);
                        m_listBox.Items.Add(check, isChecked);
                        if (!isChecked)
                            allChecked = false;
                    }
                }

                // Blanks is always inserted, but only checked when m_checkItems has an
                // empty-string key whose value parses as true; after this block isChecked holds
                // that blanks state.
                bool containsItem = m_checkItems.Contains(string.Empty);
                isChecked = false;
                if (containsItem)
                    bool.TryParse(m_checkItems[string.Empty].ToString(), out isChecked);
                // Two inserts at index 0 give the final order: Select All, Blanks, then the
                // values. For example, A=true and B=false yields [Select All unchecked, Blanks, A
                // checked, B unchecked].
                m_listBox.Items.Insert(0, m_Localization.Blanks);
                if (containsItem)
                    m_listBox.SetItemChecked(0, isChecked);
                // An unchecked blanks entry clears "select all", while a checked or absent one
                // leaves it alone.
                if (containsItem && !isChecked) allChecked = false;

                m_listBox.Items.Insert(0, m_Localization.SelectAll);
                // Select All starts checked only when every value, and blanks when present, is
                // checked.
                m_listBox.SetItemChecked(0, allChecked);
                // CheckOnClick toggles a box on the first click instead of needing a selection and
                // then a second click.
                m_listBox.CheckOnClick = true;
                m_listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                m_listBox.ThreeDCheckBoxes = false;
                // IntegralHeight is off so that SetControlPosition can set an exact height not
                // rounded to whole rows.
                m_listBox.IntegralHeight = false;
                m_listBox.SelectedIndexChanged += new System.EventHandler(this.m_listBox_SelectedIndexChanged);
                // The list starts 4 px below the last menu row: six rows give 6 * 22 + 4 = 136.
                m_listBox.Top = m_MenuItemCollection.Count * m_itemHeight + 4;
                m_PopupContainer.Controls.Add(m_listBox);
            }

            m_buttonOK.Text = m_Localization.OK;
            m_buttonOK.Font = m_Font;
            m_buttonOK.Height = m_itemHeight;
            m_buttonOK.FlatStyle = FlatStyle.Flat;
            m_PopupContainer.Controls.Add(m_buttonOK);

            m_buttonCancel.Text = m_Localization.Cancel;
            m_buttonCancel.Font = m_Font;
            m_buttonCancel.Height = m_itemHeight;
            m_buttonCancel.FlatStyle = FlatStyle.Flat;
            m_PopupContainer.Controls.Add(m_buttonCancel);

            this.SetControlPosition();

            // When the popup hides for any reason, this control hides too.
            this.m_PopupContainer.Hidden += new System.EventHandler(this.m_PopupContainer_Hidden);
            // Shows the popup at this control's Left/Top in the parent grid's coordinates.
            this.m_PopupContainer.ShowUp(this.Parent, new Point(this.Left, this.Top), true);
        }

        /// <summary>
        /// Linear scan over the rows using the Left/Top that PaintFilterMenuItem stores, so it only
        /// works after a paint. Bounds are inclusive: with tops 1 and 23, y = 23 matches the first
        /// row. It returns null over the checkbox list and buttons.
        /// </summary>
        private LightGridFilterMenuItem InterpretCoords(int x, int y)
        {
            int item = 1;
            foreach (LightGridFilterMenuItem menuItem in m_MenuItemCollection)
            {
                if (menuItem.Left <= x && menuItem.Left + this.Width >= x)
                {
                    if (menuItem.Top <= y && menuItem.Top + m_itemHeight >= y)
                        return menuItem;
                }
                item += m_itemHeight;
            }
            return null;
        }

        /// <summary>
        /// Keeps this control the same size as the popup and lays out its children from the popup's
        /// size. For width 200, each button is (200 - 25) / 2 - 12 = 75 wide; OK sits at x=33 and
        /// Cancel at x=115, both 39 px above the bottom.
        /// </summary>
        private void SetControlPosition()
        {
            this.Width = m_PopupContainer.Width;
            this.Height = m_PopupContainer.Height;
            m_buttonOK.Top = m_PopupContainer.Height - 39;
            m_buttonOK.Left = 33;
            m_buttonOK.Width = (m_PopupContainer.Width - 25) / 2 - 12;
            m_buttonCancel.Top = m_PopupContainer.Height - 39;
            m_buttonCancel.Left = m_PopupContainer.Width / 2 + 15;
            m_buttonCancel.Width = (m_PopupContainer.Width - 25) / 2 - 12;
            // The list box is laid out only when it has entries, meaning the checkbox list was
            // built. It fills the width less 36 px and stops 44 px above the bottom, above the
            // buttons.
            if (m_listBox.Items.Count != 0)
            {
                m_listBox.Left = 30;
                m_listBox.Width = this.Width - 36;
                m_listBox.Height = this.Height - m_listBox.Top - 44;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Replaces the column's stored text filters with an empty table and drops the filtered
        /// icon from the text-filter row; it does not request a repaint itself.
        /// </summary>
        private void ClearFilterText()
        {
            ((LightGrid)this.Parent).Columns[this.ColumnIndex].FilterMenuTextFilterItems = new Hashtable();
            foreach (LightGridFilterMenuItem item in this.m_MenuItemCollection)
            {
                if (item.Type == LightGridFilterMenuItemType.TextFilter)
                {
                    item.Image = null;
                }
            }
        }
        /// <summary>
        /// The table is keyed by item type with menu items as values; any entry with non-empty
        /// FilterText counts as an active text filter.
        /// </summary>
        private bool IsTextFilterActive()
        {
            Hashtable FilterMenuTextFilterItems = ((LightGrid)Parent).Columns[this.ColumnIndex].FilterMenuTextFilterItems;
            foreach (LightGridFilterMenuItemType type in FilterMenuTextFilterItems.Keys)
            {
                LightGridFilterMenuItem menu = (LightGridFilterMenuItem)FilterMenuTextFilterItems[type];
                if (menu.FilterText != string.Empty)
                    return true;
            }
            return false;
        }
        private bool IsTotalRowActive()
        {
            return ((LightGrid)this.Parent).ShowFxRow;
        }

        /// <summary>
        /// With reset true, every entry is checked. Otherwise the current state of entry 0 (Select
        /// All) is copied to every entry.
        /// </summary>
        private void ListBoxItemSelectAll(bool reset)
        {
            if (reset || m_listBox.GetItemChecked(0))
            {
                for (int item = 0; item < m_listBox.Items.Count; item++)
                {
                    m_listBox.SetItemChecked(item, true);
                }
            }
            else
            {
                for (int item = 0; item < m_listBox.Items.Count; item++)
                {
                    m_listBox.SetItemChecked(item, false);
                }
            }
        }

        #endregion // Private Methods

        #region Events

        /// <summary>
        /// Paints the 24 px icon gutter in the transparency color and a silver separator at x=25,
        /// then draws the rows with the same pen, which is used for the dividers.
        /// </summary>
        private void m_PopupContainer_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(Color.FromArgb(233, 238, 238));
            e.Graphics.FillRectangle(brush, 0, 0, 24, this.m_PopupContainer.Height - 13);
            brush.Dispose();

            Pen p = new Pen(Color.Silver, 1f);
            e.Graphics.DrawLine(p, 25, 0, 25, this.m_PopupContainer.Height - 14);
            this.PaintFilterMenuItem(e.Graphics, p);
            p.Dispose(); p = null;
        }

        private void m_PopupContainer_MouseMove(Object sender, MouseEventArgs e)
        {
            // Only records the row under the pointer; the highlight appears on the next paint.
            this.m_HotTrackItem = InterpretCoords(e.X, e.Y);
        }

        private void m_PopupContainer_MouseDown(Object sender, MouseEventArgs e)
        {
            // Clicks outside the menu rows are ignored.
            LightGridFilterMenuItem item = InterpretCoords(e.X, e.Y);
            if (item == null)
                return;

            // Any row click closes an open submenu. A second click on the same submenu row
            // therefore closes it instead of reopening it, while clicking the other submenu row
            // closes one and opens the other.
            bool cancreateTextFilterMenu = false;
            if (m_textFilterMenu != null)
                this.DestroyTextFilterMenu();
            else 
                cancreateTextFilterMenu = true;

            bool cancreateTotalRowMenu = false;
            if (m_totalRowMenu != null)
                this.DestroyTotalRowMenu();
            else
                cancreateTotalRowMenu = true;

            switch (item.Type)
            {
                // Checks every entry, drops text filters, empties the column's filtered value and
                // text, flags the change on the grid, and then raises OK's Click so the handlers
                // attached to the OK button apply the result.
                case LightGridFilterMenuItemType.ClearFilter:
                    this.ListBoxItemSelectAll(true);
                    this.ClearFilterText();
                    ((LightGrid)Parent).Columns[this.ColumnIndex].FilteredValue = string.Empty;
                    ((LightGrid)Parent).Columns[this.ColumnIndex].FilteredText = string.Empty;
                    ((LightGrid)Parent).IsFilterChanged = true;
                    m_buttonOK.PerformClick();
                    break;
                // Each sort or clear action updates the grid and then clicks OK, which runs the
                // same path as the user pressing it.
                case LightGridFilterMenuItemType.ClearSort:
                    ((LightGrid)Parent).ClearSort(this.ColumnIndex);
                    ((LightGrid)Parent).Invalidate();
                    m_buttonOK.PerformClick();
                    break;
                // IsSorted is set before SortColumnProcessing runs, and the painter later reads it
                // together with LastSortState.
                case LightGridFilterMenuItemType.SortAZ:
                    ((LightGrid)Parent).Columns[this.ColumnIndex].IsSorted = true;
                    ((LightGrid)Parent).SortColumnProcessing(this.ColumnIndex, SortDirection.Ascending);
                    ((LightGrid)Parent).Invalidate();
                    m_buttonOK.PerformClick();
                    break;
                case LightGridFilterMenuItemType.SortZA:
                    ((LightGrid)Parent).Columns[this.ColumnIndex].IsSorted = true;
                    ((LightGrid)Parent).SortColumnProcessing(this.ColumnIndex, SortDirection.Descending);
                    ((LightGrid)Parent).Invalidate();
                    m_buttonOK.PerformClick();
                    break;
                case LightGridFilterMenuItemType.TextFilter:
                    if (cancreateTextFilterMenu)
                    {
                        // The submenu is a child of this control, aligned with the clicked row and
                        // starting at this control's right edge. InitializeControl is called last,
                        // after Parent, Column and Controls.Add are done.
                        m_textFilterMenu = new LightGridFilterMenuTextFilter();
                        m_textFilterMenu.Parent = this;
                        m_textFilterMenu.Top = item.Top;
                        m_textFilterMenu.Left = Width;
                        m_textFilterMenu.Width = 150;
                        m_textFilterMenu.Height = 177;
                        m_textFilterMenu.Column = ((LightGrid)Parent).Columns[this.ColumnIndex];
                        this.Controls.Add(m_textFilterMenu);
                        m_textFilterMenu.InitializeControl();
                    }
                    break;
                case LightGridFilterMenuItemType.TotalRow:
                    if (cancreateTotalRowMenu)
                    {
                        // Same setup as the text-filter submenu, but 134 px high.
                        m_totalRowMenu = new LightGridFilterMenuTotalRow();
                        m_totalRowMenu.Parent = this;
                        m_totalRowMenu.Top = item.Top;
                        m_totalRowMenu.Left = Width;
                        m_totalRowMenu.Width = 150;
                        m_totalRowMenu.Height = 134;
                        m_totalRowMenu.Column = ((LightGrid)Parent).Columns[this.ColumnIndex];
                        this.Controls.Add(m_totalRowMenu);
                        m_totalRowMenu.InitializeControl();
                    }
                    break;                
            }
        }

        /// <summary>
        /// Enforces a 200 px minimum height and a 150 px minimum width through SetPosition; both
        /// checks can apply in one event, height first. Layout is then redone from the new size.
        /// </summary>
        private void m_PopupContainer_OnPopupResizing(object sender, EventArgs e)
        {
            if (((PopupContainer)sender).Height < 200)
                this.m_PopupContainer.SetPosition(new Size(((PopupContainer)sender).Width, 200));
            if (((PopupContainer)sender).Width < 150)
                this.m_PopupContainer.SetPosition(new Size(150, ((PopupContainer)sender).Height));
            this.SetControlPosition();
            this.Invalidate();
        }

        private void m_listBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any checkbox interaction drops existing text filters, so checkbox selection replaces
            // a text filter.
            ClearFilterText();
            // Select All is recognized by its localized display text, and entry 0's state is then
            // copied to every entry.
            if (m_listBox.SelectedItem.ToString() == m_Localization.SelectAll)
            {
                ListBoxItemSelectAll(false);
            }
            else
            {
                // Entry 0 becomes checked when all entries are checked, or when all but entry 0
                // are. For example, with [Select All, Blanks, A, B] and Blanks, A and B checked, 3
                // + 1 == 4, so Select All is checked.
                if (m_listBox.CheckedItems.Count == m_listBox.Items.Count || 
                    (m_listBox.CheckedItems.Count + 1 == m_listBox.Items.Count && !m_listBox.GetItemChecked(0)))                    
                {
                    m_listBox.SetItemChecked(0, true);
                }
                else
                {
                    m_listBox.SetItemChecked(0, false);
                }
            }
        }

        #endregion // Events

        #region Painting

        /// <summary>
        /// Rows are drawn from top=1 in 22 px steps (tops 1, 23, 45, 67, 89, 111). The hot row gets
        /// a full-width highlight; otherwise the sort rows get a highlight square behind the icon
        /// when the column is sorted in that direction.
        /// </summary>
        private void PaintFilterMenuItem(Graphics g, Pen p)
        {
            int top = 1;
            int left = 0;
            foreach (LightGridFilterMenuItem item in m_MenuItemCollection)
            {
                if (item == m_HotTrackItem)
                {
                    AreaPainter.PaintRectangle(g, left + 1, top, this.Width - 2, 20, Shape.Vista, FillStyle.VistaFading,
                        Color.FromArgb(255, 215, 112), Color.White, EntrySet.BorderStyle.Solid, Color.FromArgb(219, 206, 153));
                }
                else
                {
                    if (item.Type == LightGridFilterMenuItemType.SortAZ)
                    {
                        if (((LightGrid)Parent).Columns[this.ColumnIndex].IsSorted &&
                            ((LightGrid)Parent).Columns[this.ColumnIndex].LastSortState == SortDirection.Ascending)
                            AreaPainter.PaintRectangle(g, left + 1, top + 1, 24, 18, Shape.Vista, FillStyle.VistaFading,
                                Color.FromArgb(255, 215, 112), Color.White, EntrySet.BorderStyle.Solid, Color.FromArgb(219, 206, 153));

                    }

                    if (item.Type == LightGridFilterMenuItemType.SortZA)
                    {
                        if (((LightGrid)Parent).Columns[this.ColumnIndex].IsSorted &&
                            ((LightGrid)Parent).Columns[this.ColumnIndex].LastSortState == SortDirection.Descending)
                            AreaPainter.PaintRectangle(g, left + 1, top + 1, 24, 18, Shape.Vista, FillStyle.VistaFading,
                                Color.FromArgb(255, 215, 112), Color.White, EntrySet.BorderStyle.Solid, Color.FromArgb(219, 206, 153));

                    }

                }

                // Submenu rows get a right-pointing arrow at the right edge.
                if (item.Type == LightGridFilterMenuItemType.TextFilter)
                {
                    Bitmap arrow = new Bitmap(typeof(LightGrid), "LightGrid.Images.RightArrow2.bmp");
                    arrow.MakeTransparent(Color.FromArgb(233, 233, 238));
                    g.DrawImage(arrow, left + this.Width - 15, top + 7, 7, 9);
                    arrow.Dispose();
                }

                if (item.Type == LightGridFilterMenuItemType.TotalRow)
                {
                    Bitmap arrow = new Bitmap(typeof(LightGrid), "LightGrid.Images.RightArrow2.bmp");
                    arrow.MakeTransparent(Color.FromArgb(233, 233, 238));
                    g.DrawImage(arrow, left + this.Width - 15, top + 7, 7, 9);
                    arrow.Dispose();
                }

                if (item.Image != null)
                    g.DrawImage(item.Image, left + 6, top + 3, 15, 15);

                // Storing the row position here is what InterpretCoords hit-tests against.
                item.Top = top;
                item.Left = left;
                RectangleF rect = new RectangleF(left + 29, top + 5, this.Width, 20);
                SolidBrush brush = new SolidBrush(Color.Black);
                StringFormat sFormat = new StringFormat();
                sFormat.Alignment = StringAlignment.Near;
                sFormat.FormatFlags = StringFormatFlags.NoWrap;
                sFormat.LineAlignment = StringAlignment.Near;
                g.DrawString(item.Text, this.m_Font, brush, rect, sFormat);
                brush.Dispose(); brush = null;
                sFormat.Dispose(); sFormat = null;
                // The divider runs from x=32, past the gutter, along the last pixel line of the
                // row.
                if (item.Divider)
                    g.DrawLine(p, left + 32, top - 1 + this.m_itemHeight, this.Width, top - 1 + this.m_itemHeight);

                top += m_itemHeight;
            }
        }
        #endregion  // Painting

        #region Public Properties

        /// <summary>
        /// Gets or sets a hashtable with all checked items
        /// </summary>
        public Hashtable FilterMenuCheckboxItems
        {
            // Reads from the column through GetFilterMenuCheckboxItems rather than returning the
            // table stored by the setter; the setter only feeds InitializeControl.
            get
            {
                Hashtable temp = new Hashtable();
                ((LightGrid)Parent).Columns[m_columnIndex].GetFilterMenuCheckboxItems(out temp, false);
                return temp;
            }
            set
            {
                m_checkItems = value;
            }
        }

        /// <summary>
        /// Gets the filter menu button ok
        /// </summary>
        public Button FilterMenuButtonOK
        {
            // Exposes OK so that callers can attach Click handlers, which the menu actions trigger
            // with PerformClick.
            get
            {
                return this.m_buttonOK;
            }
        }

        /// <summary>
        /// Gets or sets the column filter menu index
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return m_columnIndex;
            }
            set
            {
                // Must be assigned before InitializeControl, painting, or any member that reads
                // the column.
                m_columnIndex = value;
            }
        }

        /// <summary>
        /// Gets the filter menu button cancel
        /// </summary>
        public Button FilterMenuButtonCancel
        {
            get
            {
                return this.m_buttonCancel;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether resizing popup container is allowed or not
        /// </summary>
        public bool AllowListResize
        {
            get
            {
                return m_Resize;
            }
            set
            {
                // Changing the flag only requests a repaint.
                this.m_Resize = value;
                this.Invalidate();
            }
        }

        public LightGridFilterMenuItem MenuTextFilterItem
        {
            get
            {
                return m_MenuTextFilterItem;
            }
            set
            {
                // Assigning the item requests a repaint.
                m_MenuTextFilterItem = value;
                Invalidate();
            }
        }

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the column filter menu checked items
        /// </summary>
        internal Hashtable GetCheckedCollection()
        {
            // Keys are the display text of the checked entries (including Select All and Blanks
            // when checked), and values are null. Duplicate text would make Add throw.
            Hashtable checkedItems = new Hashtable();
            foreach (string item in this.m_listBox.CheckedItems)
            {
                checkedItems.Add(item, null);
            }
            return checkedItems;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Moving focus away asks the parent grid to destroy the menu.
            base.OnLostFocus(e);
            ((LightGrid)Parent).DestroyFilterMenu();
        }

        #endregion // Public Methods

        private void m_PopupContainer_Hidden(object sender, EventArgs e)
        {
            this.Hide();
        }

        #region IPopupContainerHeader Members

        /// <summary>
        /// Unused feature!!!
        /// Gets or sets a value indicating if popup container header is visible or not
        /// </summary>
        public bool ShowHeader
        {
            get
            {
                // Always false; assignments are ignored.
                return false;
            }
            set
            {
            }
        }

         /// <summary>
        /// Unused feature!!!
        /// Gets or sets a value indicationg if close button is visible on the header
        /// </summary>
        public bool HeaderCloseButtonVisible
        {
            get
            {
                // Always true; assignments are ignored.
                return true;
            }
            set
            {
            }
        }
        public string HeaderText
        {
            get
            {
                // Always empty; assignments are ignored.
                return string.Empty;
            }
            set
            {
            }
        }
        #endregion
        #region public methods
        /// <summary>
        /// Select a TotalRowFunction from the FilterMenu
        /// </summary>
        internal void SelectTotalRowFunction(LightGridTotalRowFunction lightGridTotalRowFunction)
        {
            ((LightGrid)Parent).Columns[this.ColumnIndex].FxRowFunction = lightGridTotalRowFunction;
        }
        #endregion // Public Methods

    }
}
