/*
 * A drop-down control whose popup content is one internal ListBox. The constructor runs
 * RuntimeEngine, builds that list box, hooks its selection event and switches it to a classic,
 * borderless look; OnDropDownShowing then hands the same instance to the base class on every open.
 * Nearly every public property forwards to the list box, so it is the single store for items,
 * binding, formatting and selection, and most setters then call Invalidate on this control.
 * Outside design mode, when RuntimeEngine.EvalEnd is true, painting shows a red trial-expired
 * overlay instead of the normal content. Dispose releases the list box once, guarded by
 * m_Disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents a ListBoxDropDown control.
    /// </summary>
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [ToolboxBitmap(typeof(ListBoxDropDown), "Toolbox_EntrySet.bmp")]
    [Designer(typeof(ListBoxDropDownDesigner))]
    [ToolboxItem(true)]
    [Serializable()]
    public class ListBoxDropDown : DropDownControl
    {
        /*
         * Inherits from a DropDownControl. If DropDown state is true, Drop-Down-Control i.e. a ListBox 
         * is displayed.
         * 
         * */
        #region Private Instance Fields

        private bool m_Disposed;

        /// <summary>
        /// Created in the constructor and set to null by Dispose(true); after that, every property
        /// that reaches through it throws NullReferenceException.
        /// </summary>
        private ListBox m_ListBox;

        private object m_DataSource;

        private string m_DisplayMember = string.Empty;

        private string m_ValueMember = string.Empty;

        private string m_DataMember = string.Empty;


        #endregion

        #region Constructors

        /// <summary>
        /// A constructor.
        /// </summary>
        public ListBoxDropDown()
        {
            // Runs with the runtime type and this instance before the list box exists;
            // RuntimeEngine.EvalEnd, read during painting, decides whether the trial overlay is
            // drawn.
            RuntimeEngine.Run(this.GetType(), this);

            // One instance serves every drop-down opening, so items and selection persist between
            // openings.
            m_ListBox = new ListBox();

            // The list box's selection changes are routed to m_ListBox_SelectedIndexChanged.
            m_ListBox.SelectedIndexChanged += new ListBox.SelectedIndexChangedEventHandler(m_ListBox_SelectedIndexChanged);

            // Replaces the Vista theme that ListBoxBackgroundStyle starts with.
            m_ListBox.Style.BackgroundStyle.Shape = Theme.Classic;

            // Replaces the Solid border that ListBoxBackgroundStyle starts with.
            m_ListBox.Style.BackgroundStyle.BorderStyle = BorderStyle.None;

            // Sets the initial size to 128 by 23 pixels.
            this.Size = new System.Drawing.Size(128, 23);

        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Releases all resources used by this ListBoxDropDown.
        /// </summary>
        /// <param name="disposing">true to release resource, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated calls harmless; only the first call releases anything and
            // reaches the base class.
            if (!m_Disposed)
            {
                // Set before any release, so a nested call made while disposing returns at once.
                m_Disposed = true;

                // The list box is touched only on the disposing path; the finalizer passes false
                // and leaves managed objects alone.
                if (disposing)
                {
                    if (m_ListBox != null)
                    {
                        m_ListBox.Dispose();

                        m_ListBox = null;
                    }
                }
                // Called inside the guard, so the base class is disposed exactly once.
                base.Dispose(disposing);
            }

        }

        /// <summary>
        /// Disposes the resource and cleans the memory.
        /// </summary>
        public new void Dispose()
        {
            // Hides the inherited Dispose; a call through a base-class reference uses the
            // inherited method, which in the standard component pattern also reaches the
            // Dispose(bool) override.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Finalizer
        ~ListBoxDropDown()
        {
            // Passes false, so only the guard and the base class run; the list box is left
            // untouched.
            Dispose(false);
        }
        #endregion

        #region Protected Overridden Methods

        protected override void OnPaintForeground(Graphics graphics)
        {

            // After disposal nothing is drawn.
            if (m_Disposed)
                return;

            // Design mode always paints normally, whatever the evaluation state.
            if (!DesignMode && RuntimeEngine.EvalEnd)
            {

                // A red frame and the two corner-to-corner diagonals cross out the whole control.
                graphics.DrawRectangle(Pens.Red, 0, 0, Width - 1, Height - 1);

                graphics.DrawLine(Pens.Red, 0, 0, Width, Height);

                graphics.DrawLine(Pens.Red, 0, Height - 1, Width, 0);

                // The text box is inset 6 pixels on each side and placed at a quarter of the
                // height minus 10; at 128 by 23 this gives X 6, Y 5 - 10 = -5 (integer division)
                // and W 116.
                int X = 6;

                int Y = (Height / 4) - 10;

                int W = Width - 12;

                int H = Height;

                StringFormat Format = new StringFormat();

                Format.Alignment = StringAlignment.Center;

                graphics.DrawString("Trial expired.", new Font(FontFamily.GenericSansSerif, 8.25F), Brushes.Red, new RectangleF(X, Y, W, H), Format);

                Format.Dispose();

                // Returning here skips the base painting, so the normal content never covers the
                // overlay.
                return;

            }

            // The normal path, reached when the trial overlay is not needed.
            base.OnPaintForeground(graphics);

        }


        protected override void OnDropDownShowing(object sender, DropDownShowingEventArgs e)
        {
            // The base runs first, and the next line then overwrites any Control it set, so the
            // popup always shows this list box.
            base.OnDropDownShowing(sender, e);
            e.Control = m_ListBox;
        }


        #endregion

        #region Private Events

        private void m_ListBox_SelectedIndexChanged(object sender, ListBox.SelectedIndexEventArgs e)
        {


        }

        #endregion

        #region Public Properties

        #region AllowDataItem
        /// <summary>
        /// Gets or sets whether DataItem is allowed.
        /// </summary>
        [Description("Gets or sets a value indicating whether DataItem is allowed.")]
        [Category("Behavior")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AllowDataItem
        {
            // Reads straight from the list box; no copy is kept here.
            get { return m_ListBox.AllowDataItem; }

            // Forwards to the list box and then repaints this control, the pattern most setters
            // below follow.
            set { m_ListBox.AllowDataItem = value; Invalidate(); }
        }

        void ResetAllowDataItem()
        {
            // Restores false to match DefaultValue(false).
            m_ListBox.AllowDataItem = false;
            Invalidate();
        }
        #endregion

        #region TextAlign
        /// <summary>
        /// Gets or sets the alignment of the text in ListBoxItem.
        /// </summary>
        [Description("Gets or sets the text align of the list.")]
        [Category("Appearance")]
        [DefaultValue(ListBoxTextAlign.Left)]
        public ListBoxTextAlign ListBoxTextAlign
        {
            get { return m_ListBox.TextAlign; }

            // Exposed as ListBoxTextAlign, but stored in the list box's TextAlign property.
            set { m_ListBox.TextAlign = value; Invalidate(); }
        }

        void ResetListBoxTextAlign()
        {
            // Restores Left to match DefaultValue.
            m_ListBox.TextAlign = ListBoxTextAlign.Left;
        }
        #endregion

        #region ShowFocus
        /// <summary>
        /// Gets or sets whether focus should be shown.
        /// </summary>
        [Description("Gets or sets whether focus is being shown.")]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool ShowFocus
        {
            get { return m_ListBox.ShowFocus; }

            // Forwards to the list box's ShowFocus and repaints.
            set { m_ListBox.ShowFocus = value; Invalidate(); }
        }

        void ResetShowFocus()
        {
            m_ListBox.ShowFocus = true;
            Invalidate();
        }
        #endregion

        #region Shadow
        /// <summary>
        /// Gets or sets the shadow.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(Shadow.None)]
        [Description("Gets or sets the shadow.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Shadow Shadow
        {
            // The shadow setting lives on the list box, not on this control.
            get { return m_ListBox.Shadow; }

            set { m_ListBox.Shadow = value; Invalidate(); }
        }

        void ResetShadow()
        {
            m_ListBox.Shadow = Shadow.None;
            Invalidate();
        }
        #endregion

        #region ThemeStyle
        /// <summary>
        /// Gets or sets the theme style of the control.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the theme style of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListBoxThemeStyle ThemeStyle
        {
            // With Content serialization, the designer writes the members of this object rather
            // than replacing the object itself.
            get { return m_ListBox.ThemeStyle; }

            set { m_ListBox.ThemeStyle = value; Invalidate(); }
        }
        #endregion

        #region ShowAlternateItems
        /// <summary>
        /// Gets or sets whether the alternate items are shown.
        /// </summary>
        [Description("Gets or sets whether alternate items is being shown.")]
        [Category("Appearance")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool ShowAlternateItems
        {
            get { return m_ListBox.ShowAlternateItems; }

            // Forwards to the list box and repaints.
            set { m_ListBox.ShowAlternateItems = value; Invalidate(); }
        }

        void ResetShowAlternateItems()
        {
            m_ListBox.ShowAlternateItems = false;
            Invalidate();
        }
        #endregion

        #region Format
        /// <summary>
        /// Gets a value used to specify how to format a column that is not one of the columns bound to any data source.
        /// </summary>
        [Description("Gets or sets the format for the items for a binding.")]
        [Category("Data")]
        [DefaultValue("")]
        public string Format
        {
            get { return m_ListBox.Format; }

            // The format string is applied by the list box to its items.
            set { m_ListBox.Format = value; Invalidate(); }
        }

        void ResetFormat()
        {
            m_ListBox.Format = "";
            Invalidate();
        }
        #endregion

        #region ItemGap
        /// <summary>
        /// Gets or sets the additional gap between items in the list.
        /// </summary>
        [Description("Gets or sets the additional gap between items of the list.")]
        [Category("Appearance")]
        [DefaultValue(0)]
        public int ItemGap
        {
            get { return m_ListBox.ItemGap; }

            // Extra spacing in pixels between items, stored on the list box.
            set { m_ListBox.ItemGap = value; Invalidate(); }
        }

        void ResetItemGap()
        {
            m_ListBox.ItemGap = 0;
        }
        #endregion

        #region SelectedValue
        /// <summary>
        /// Gets or sets the value of the member property specified by the ValueMember property.
        /// </summary>
        [Description("Gets or sets the value of the member property specified by the ValueMember property.")]
        [Browsable(false)]
        public object SelectedValue
        {
            // Resolved by the list box using its ValueMember.
            get { return m_ListBox.SelectedValue; }

            set { m_ListBox.SelectedValue = value; }
        }

        /// <summary>
        /// Returning false keeps the designer from writing the selection into code, so it remains
        /// runtime state only.
        /// </summary>
        bool ShouldSerializeSelectedValue()
        {
            return false;
        }

        #endregion

        #region SelectedItem
        /// <summary>
        /// Gets or sets the SelectedItem.
        /// </summary>
        [Description("Gets or sets the currently selected item in the List.")]
        [Browsable(false)]
        public object SelectedItem
        {
            get { return m_ListBox.SelectedItem; }

            set { m_ListBox.SelectedItem = value; }
        }

        bool ShouldSerializeSelectedItem()
        {
            return false;
        }


        #endregion

        #region SelectedIndex
        /// <summary>
        /// Gets or sets the SelectedIndex.
        /// </summary>
        [Description("Gets or sets the zero-based index of the currently selected item in a List.")]
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return m_ListBox.SelectedIndex; }

            // Unlike SelectedValue and SelectedItem, this setter also repaints this control.
            set { m_ListBox.SelectedIndex = value; Invalidate(); }
        }

        bool ShouldSerializeSelectedIndex()
        {
            return false;
        }
        #endregion

        #region Sorted
        /// <summary>
        /// Gets or sets whether the control is sorted.
        /// </summary>
        [Description("Gets or sets whether the control has items sorted.")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool Sorted
        {
            get { return m_ListBox.Sorted; }

            // Sorting is done by the list box; this control only repaints.
            set { m_ListBox.Sorted = value; Invalidate(); }
        }

        void ResetSorted()
        {
            m_ListBox.Sorted = false;
        }
        #endregion

        #region ListBoxStyle
        /// <summary>
        /// Gets or sets the multi lists stye used.
        /// </summary>
        [Description("Gets or sets the multi lists associated style.")]
        [Category("Appearance")]
        public ListBoxStyle ListBoxStyle
        {
            get { return m_ListBox.Style; }

            // Assigning a new style replaces the list box's Style object, so the Classic theme and
            // borderless setting made in the constructor are lost unless the new style sets them
            // again.
            set { m_ListBox.Style = value; }
        }
        #endregion

        #region Items
        /// <summary>
        /// Gets the items of the list.
        /// </summary>
        [Editor(typeof(ListBoxItemCollectionEditor), typeof(UITypeEditor))]
        [Category("Data")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Gets or sets the items of the List.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListBoxItemCollection Items
        {
            // With Content serialization, the designer writes each item into this collection,
            // which belongs to the list box.
            get { return m_ListBox.Items; }

            set { m_ListBox.Items = value; }
        }
        #endregion

        #region ListBox
        /// <summary>
        /// Gets or sets the ListBox used for the control.
        /// </summary>
        [Browsable(false)]
        public ListBox ListBox
        {
            // Read-only access to the inner list box; it returns null after Dispose.
            get { return m_ListBox; }

        }
        #endregion

        #region DataSource
        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        [Description("Gets or sets the data source.")]
        [Category("Data")]
        [DefaultValue(null)]
        [TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        public object DataSource
        {
            get { return m_ListBox.DataSource; }

            // Binding is stored and resolved by the list box, together with DisplayMember,
            // ValueMember and DataMember below.
            set { m_ListBox.DataSource = value; Invalidate(); }
        }
        #endregion

        #region DisplayMember
        /// <summary>
        /// Gets or sets the display member.
        /// </summary>
        [Description("Gets or sets the display member.")]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [DefaultValue("")]
        public string DisplayMember
        {
            get { return m_ListBox.DisplayMember; }

            // Names the data-source field whose value is shown for each item.
            set { m_ListBox.DisplayMember = value; Invalidate(); }
        }
        #endregion

        #region ValueMember
        /// <summary>
        /// Gets or sets the value member.
        /// </summary>
        [Description("Gets or sets the value member.")]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [DefaultValue("")]
        public string ValueMember
        {
            get { return m_ListBox.ValueMember; }

            // Names the data-source field that SelectedValue returns.
            set { m_ListBox.ValueMember = value; Invalidate(); }
        }
        #endregion

        #region DataMember
        /// <summary>
        /// Gets or sets the data member.
        /// </summary>
        [Description("Gets or sets the data member.")]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [DefaultValue("")]
        public string DataMember
        {
            get { return m_ListBox.DataMember; }

            // Selects the list within DataSource to bind; the DataMemberListEditor offers its
            // choices.
            set { m_ListBox.DataMember = value; Invalidate(); }
        }
        #endregion


        #endregion
    }
}
