/*
 * A popup control that owns a ColorList and supplies it as the popup's content each time the popup
 * is shown. Nearly every public property reads and writes the inner list directly, so the popup
 * keeps no copies and the list holds all state. The ResetXxx and ShouldSerializeXxx methods follow
 * the designer's naming conventions, so the property grid can restore defaults and leave run-time
 * selection out of generated code. Dispose releases the inner list once and sets it to null, so
 * the forwarding members must not be used after disposal.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ColorListPopup), "Toolbox_EntrySet.bmp"), Serializable()] public class ColorListPopup : PopupControl
    {
        #region Variables

        /// <summary>
        /// Created together with the popup and owned by it: Dispose(true) disposes this list and
        /// clears the field.
        /// </summary>
        private ColorList m_ColorList = new ColorList();

        #endregion Variables

        #region Construction

        public ColorListPopup()
        {
            m_ColorList.SelectedIndexChanged += new ColorList.SelectedIndexChangedEventHandler(OnListSelectedIndexChanged);
            // The list's background is set to the Classic shape with no border in the constructor,
            // which runs before any designer-set properties are applied.
            m_ColorList.Style.BackgroundStyle.Shape = Theme.Classic;
            m_ColorList.Style.BackgroundStyle.BorderStyle = BorderStyle.None;
        }

        #endregion Construction

        #region IDisposable

        /// <summary>
        /// Guards Dispose(bool) so the inner list and the base class are released once, even when
        /// Dispose is called more than once.
        /// </summary>
        bool m_Disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                m_Disposed = true;

                // Only an explicit Dispose releases the inner list; when disposing is false the
                // list is left alone, but the base class still gets the call.
                if (disposing)
                {
                    if (m_ColorList != null)
                    {
                        m_ColorList.Dispose();
                        m_ColorList = null;
                    }
                }
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// Hides the base Dispose, so a call made through a ColorListPopup reference goes through
        /// Dispose(true) and suppresses finalization.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable

        /// <summary>
        /// The base handling runs first and then the inner list replaces whatever e.Control held;
        /// the same list instance is reused on every showing, so it keeps its items and selection.
        /// </summary>
        protected override void OnPopupShowing(object sender, PopupShowingEventArgs e)
        {
            base.OnPopupShowing(sender, e);
            e.Control = m_ColorList;
        }

        private void OnListSelectedIndexChanged(object sender, ColorList.SelectedIndexEventArgs e)
        {
        }

        [Category("Behavior"), Description("Gets or sets a value indicating whether DataItem is allowed."), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AllowDataItem
        {
            get { return m_ColorList.AllowDataItem; }
            set { m_ColorList.AllowDataItem = value; }
        }
        /// <summary>
        /// The designer finds ResetXxx methods by name, so the Reset command in the property grid
        /// restores the value that matches each DefaultValue attribute; here that value is false.
        /// </summary>
        private void ResetAllowDataItem()
        {
            m_ColorList.AllowDataItem = false;
        }

        [Category("Appearance"), Description("Gets or sets the text align of the list."), DefaultValue(ColorListTextAlign.Left)]
        internal ColorListTextAlign TextAlign
        {
            get { return m_ColorList.TextAlign; }
            set { m_ColorList.TextAlign = value; }
        }
        private void ResetTextAlign()
        {
            m_ColorList.TextAlign = ColorListTextAlign.Left;
        }

        [Category("Appearance"), Description("Gets or sets whether focus is being shown."), DefaultValue(true), Browsable(true)]
        public bool ShowFocus
        {
            get { return m_ColorList.ShowFocus; }
            set { m_ColorList.ShowFocus = value; }
        }
        private void ResetShowFocus()
        {
            m_ColorList.ShowFocus = true;
        }

        [Category("Appearance"), Description("Gets or sets the whether Text has the same color as ColorBox."), DefaultValue(false)]
        public bool ColoredText
        {
            get { return m_ColorList.ColoredText; }
            set { m_ColorList.ColoredText = value; }
        }
        private void ResetColoredText()
        {
            m_ColorList.ColoredText = false;
        }

        /// <summary>
        /// Gets or sets the shadow.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the shadow."), DefaultValue(Shadow.None)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Shadow Shadow
        {
            get { return m_ColorList.Shadow; }
            set { m_ColorList.Shadow = value; }
        }
        /// <summary>
        /// Restores Shadow.None, matching the DefaultValue attribute, so a reset shadow is not
        /// written by the designer.
        /// </summary>
        private void ResetShadow()
        {
            m_ColorList.Shadow = Shadow.None;
        }

        [Description("Gets or sets the value of the member property specified by the ValueMember property."), Browsable(false)]
        public object SelectedValue
        {
            get { return m_ColorList.SelectedValue; }
            set { m_ColorList.SelectedValue = value; }
        }

        [Description("Gets or sets the currently selected item in the List."), Browsable(false)]
        public ColorListItem SelectedItem
        {
            get { return m_ColorList.SelectedItem; }
            set { m_ColorList.SelectedItem = value; }
        }
        /// <summary>
        /// Returning false keeps the designer from writing the selected item into generated code,
        /// so selection is set only at run time.
        /// </summary>
        bool ShouldSerializeSelectedItem()
        {
            return false;
        }

        [Description("Gets or sets the zero-based index of the currently selected item in a List."), Browsable(false)]
        public int SelectedIndex
        {
            get { return m_ColorList.SelectedIndex; }
            set { m_ColorList.SelectedIndex = value; }
        }
        /// <summary>
        /// As with SelectedItem, the index is never serialized, so a form loads without a selection
        /// stored by the designer.
        /// </summary>
        bool ShouldSerializeSelectedIndex()
        {
            return false;
        }

        [Category("Appearance"), Description("Gets or sets the theme style of the control."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ColorListThemeStyle ThemeStyle
        {
            get { return m_ColorList.ThemeStyle; }
            set { m_ColorList.ThemeStyle = value; }
        }

        [Category("Data"), Description("Gets or sets the format for the text items for a binding."), DefaultValue("")]
        public string FormatText
        {
            get { return m_ColorList.FormatText; }
            set { m_ColorList.FormatText = value; }
        }
        private void ResetFormatText()
        {
            // An empty format string is the default, and resetting restores it so the property is
            // no longer serialized.
            m_ColorList.FormatText = "";
        }

        [Category("Data"), Description("Gets or sets the format for the description items for a binding."), DefaultValue("")]
        public string FormatDescription
        {
            get { return m_ColorList.FormatDescription; }
            set { m_ColorList.FormatDescription = value; }
        }
        private void ResetFormatDescription()
        {
            m_ColorList.FormatDescription = "";
        }

        [Category("Appearance"), Description("Gets or sets whether alternate items is being shown."), DefaultValue(false), Browsable(true)]
        public bool ShowAlternateItems
        {
            get { return m_ColorList.ShowAlternateItems; }
            set { m_ColorList.ShowAlternateItems = value; }
        }
        private void ResetShowAlternateItems()
        {
            m_ColorList.ShowAlternateItems = false;
        }

        [Category("Appearance"), Description("Gets or sets whether description Text is being shown."), DefaultValue(true), Browsable(true)]
        public bool ShowDescription
        {
            get { return m_ColorList.ShowDescription; }
            set { m_ColorList.ShowDescription = value; }
        }
        private void ResetShowDescription()
        {
            m_ColorList.ShowDescription = true;
        }

        [Category("Appearance"), Description("Gets or sets the color lists associated style.")]
        public ColorListStyle ColorListStyle
        {
            get { return m_ColorList.Style; }
            set { m_ColorList.Style = value; }
        }

        [Category("Data"), Description("Gets or sets the items of the popup control."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ColorListItemCollection Items
        {
            get { return m_ColorList.Items; }
            set { m_ColorList.Items = value; }
        }

        [Browsable(false)]
        public ColorList ColorList
        {
            get { return m_ColorList; }
        }

        [Category("Behavior"), Description("Gets or sets whether the control has items sorted."), DefaultValue(false)]
        public bool Sorted
        {
            get { return m_ColorList.Sorted; }
            set { m_ColorList.Sorted = value; }
        }
        private void ResetSorted()
        {
            m_ColorList.Sorted = false;
        }

        [Category("Appearance"), Description("Gets or sets the additional gap between items of the list."), DefaultValue(1)]
        public int ItemGap
        {
            get { return m_ColorList.ItemGap; }
            set { m_ColorList.ItemGap = value; }
        }
        /// <summary>
        /// Restores a gap of 1, the same value as the DefaultValue attribute.
        /// </summary>
        private void ResetItemGap()
        {
            m_ColorList.ItemGap = 1;
        }

        /// <summary>
        /// The converter and editors on the data properties are named by assembly-qualified string,
        /// so their types are resolved only when the designer asks for them.
        /// </summary>
        [Category("Data"), Description("Gets or sets the data source."), TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design"), DefaultValue(null)]
        public object DataSource
        {
            get { return m_ColorList.DataSource; }
            set { m_ColorList.DataSource = value; }
        }

        [Category("Data"), Description("Gets or sets the display member text."), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue("")]
        public string DisplayMemberText
        {
            get { return m_ColorList.DisplayMemberText; }
            set { m_ColorList.DisplayMemberText = value; }
        }

        [Category("Data"), Description("Gets or sets the display member description."), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue("")]
        public string DisplayMemberDescription
        {
            get { return m_ColorList.DisplayMemberDescription; }
            set { m_ColorList.DisplayMemberDescription = value; }
        }

        [Category("Data"), Description("Gets or sets the color of the display member."), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue("")]
        public string DisplayMemberColor
        {
            get { return m_ColorList.DisplayMemberColor; }
            set { m_ColorList.DisplayMemberColor = value; }
        }

        [Category("Data"), Description("Gets or sets the value member."), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue("")]
        public string ValueMember
        {
            get { return m_ColorList.ValueMember; }
            set { m_ColorList.ValueMember = value; }
        }

        [Category("Data"), Description("Gets or sets the data member."), Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue("")]
        public string DataMember
        {
            get { return m_ColorList.DataMember; }
            set { m_ColorList.DataMember = value; }
        }
    }
}
