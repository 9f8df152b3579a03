/*
 * Wraps a MultiList inside a popup so that it can be dropped onto a form from the toolbox and
 * configured like a single control. The constructor creates the list. Every public property
 * afterwards reads or writes the matching setting on that list and keeps no copy of its own, so
 * the popup and the list can never disagree. When the popup is about to open, OnPopupShowing hands
 * the same list instance to the event arguments as the control to show. The private Reset and
 * ShouldSerialize methods follow the Windows Forms designer naming convention: the property grid
 * finds them by name to restore defaults and to decide what goes into generated code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.Security.Permissions;
using System.Collections.Generic;

namespace ObriRex.EntrySet.Lists
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(MultiListPopup), "Toolbox_EntrySet.bmp")]
    [Serializable]
    public class MultiListPopup : PopupControl
    {
        #region Private Fields

        /// <summary>
        /// Creates the hosted list right away, because every forwarding property below dereferences
        /// m_MultiList without a null check. The designer may set properties immediately after
        /// construction.
        /// </summary>
        public MultiListPopup()
        {
            m_MultiList = new MultiList();
            // Subscribes to the list's selection changes. The subscription lives as long as the
            // list, which this popup owns and disposes.
            m_MultiList.SelectedIndexChanged += HandleListIndexChanged;            
        }

        /// <summary>
        /// Guard flag that turns every Dispose call after the first into a no-op, whichever path
        /// (explicit call or finalizer) arrives first.
        /// </summary>
        bool m_Disposed = false;

        /// <summary>
        /// Standard dispose pattern. The owned list is disposed only when disposing is true,
        /// because on the finalizer path other managed objects may already have been finalized.
        /// Once this has run with disposing true, m_MultiList is null, so any property getter or
        /// setter below would throw a NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                // Set before any cleanup work, so a re-entrant call made while disposing the list
                // or the base class returns at once.
                m_Disposed = true;
                if (disposing && m_MultiList != null)
                {
                    m_MultiList.Dispose();
                    // Clearing the reference lets the list be collected and makes a second pass
                    // through this branch impossible even without the flag.
                    m_MultiList = null;
                }
                // The base class always gets its chance to clean up, on both the explicit and the
                // finalizer path, but only once.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Hides the inherited parameterless Dispose with new. A call made through a reference
        /// typed as a base class binds to the inherited method, not this one.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            // After an explicit dispose, the finalizer would only repeat a no-op, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer path: passes false, so the owned list is left alone and only the base cleanup
        /// runs.
        /// </summary>
        ~MultiListPopup()
        {
            Dispose(false);
        }
                
        /// <summary>
        /// The single list instance behind every property of this popup. It is created in the
        /// constructor and set to null only by Dispose(true).
        /// </summary>
        MultiList m_MultiList;

        string m_DisplayMemberDescription = String.Empty;

        string m_ValueMember = String.Empty;
        #endregion Private Fields

        #region Overriden Methods

        /// <summary>
        /// The base handler runs first. The hosted list is then assigned to e.Control afterwards,
        /// so it is the control the popup receives regardless of what the base handler placed
        /// there.
        /// </summary>
        protected override void OnPopupShowing(object sender, PopupShowingEventArgs e)
        {
            base.OnPopupShowing(sender, e);

            e.Control = m_MultiList;
        }

        #endregion Overriden Methods

        #region EventHandler

        void HandleListIndexChanged(object Sender, MultiList.SelectedIndexEventArgs e)
        {
        }

        #endregion EventHandlers

        #region Properties

        #region Behavior

        /// <summary>
        /// Forwards to the list. ResetAllowDataItem restores false, matching the DefaultValue
        /// attribute, so the designer's Reset menu and its serialization check agree.
        /// </summary>
        [
        Category("Behavior"),
        DefaultValue(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Gets or sets a value indicating whether DataItem is allowed.")
        ]
        public bool AllowDataItem
        {
            get
            {
                return m_MultiList.AllowDataItem;
            }
            set
            {
                m_MultiList.AllowDataItem = value;
            }
        }

        private void ResetAllowDataItem()
        {
            m_MultiList.AllowDataItem = false;
        }        

        /// <summary>
        /// ImageList to be used in listview.
        /// </summary>
        [        
        RefreshProperties(RefreshProperties.Repaint),
        Browsable(true),
        Category("Behavior"),
        Description("ImageList to be used in listview.")
        ]
        public ImageList ImageList
        {
            // Assigns the same ImageList object to the list. RefreshProperties.Repaint makes the
            // property grid redraw after a change.
            get
            {
                return m_MultiList.ImageList;
            }
            set
            {                
                m_MultiList.ImageList = value;
            }
        }
        
        #endregion BehaviorForm

        #region Appearance

        /// <summary>
        /// Shown in the grid. The default of true is restored by ResetShowFocus.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(true),
        Browsable(true),
        Description("Gets or sets whether focus is being shown.")
         ]
        public bool ShowFocus
        {
            get
            {
                return m_MultiList.ShowFocus;
            }

            set
            {
                m_MultiList.ShowFocus = value;
            }
        }

        private void ResetShowFocus()
        {
            m_MultiList.ShowFocus = true;
        }

        /// <summary>
        /// Shares its storage with the MultiListTextAlign property further down: both read and
        /// write m_MultiList.TextAlign, so changing one changes the other.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(MultiListTextAlign.Left),
        Description("Gets or sets the text align of the list.")
        ]
        public MultiListTextAlign TextAlign
        {
            get
            {
                return m_MultiList.TextAlign;
            }
            set
            {
                m_MultiList.TextAlign = value;
            }
        }

        private void ResetTextAlign()
        {
            m_MultiList.TextAlign = MultiListTextAlign.Left;
        }

        /// <summary>
        /// Reset and DefaultValue both use Shadow.None.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(Shadow.None),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Gets or sets the shadow.")
        ]
        public Shadow Shadow
        {
            get
            {
                return m_MultiList.Shadow;
            }
            set
            {
                m_MultiList.Shadow = value;
            }
        }

        private void ResetShadow()
        {
            // The qualified EntrySet.Shadow names the enum type explicitly, because inside this
            // class a bare Shadow is also the name of the property.
            m_MultiList.Shadow = EntrySet.Shadow.None;
        }

        /// <summary>
        /// The default is Classic in both the attribute and ResetItemTheme.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(MultiListItemTheme.Classic),
        Description("Gets or sets the theme of the item.")
        ]
        public MultiListItemTheme ItemTheme
        {
            get
            {                
                return m_MultiList.ItemTheme;
            }
            set
            {
                m_MultiList.ItemTheme = value;
            }
        }

        private void ResetItemTheme()
        {
            m_MultiList.ItemTheme = MultiListItemTheme.Classic;
        }

        /// <summary>
        /// Defaults to true. Like the other Show flags, it only forwards to the list and does not
        /// redraw the popup itself.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(true),
        Browsable(true),
        Description("Gets or sets whether description Text is being shown.")
        ]
        public bool ShowDescription
        {
            get
            {
                return m_MultiList.ShowDescription;
            }

            set
            {
                m_MultiList.ShowDescription = value;
            }
        }

        private void ResetShowDescription()
        {
            m_MultiList.ShowDescription = true;
        }

        /// <summary>
        /// The default is Left in both the attribute and ResetImageAlign.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(MultiListImageAlign.Left),
        Description("Gets or sets the alignment of the Image.")
        ]
        public MultiListImageAlign ImageAlign
        {
            get
            {                
                return m_MultiList.ImageAlign;
            }
            set
            {                    
                m_MultiList.ImageAlign = value;
            }
        }

        private void ResetImageAlign()
        {
            m_MultiList.ImageAlign = MultiListImageAlign.Left;
        }

        #endregion Appearance

        #region Data

        /// <summary>
        /// The format string is passed through unchanged. The empty string is the default that both
        /// the attribute and ResetFormatText use.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(""),
        Description("Gets or sets the format for the text items for a binding.")
        ]
        public string FormatText
        {
            get
            {
                return m_MultiList.FormatText;
            }
            set
            {
                m_MultiList.FormatText = value;
            }
        }

        private void ResetFormatText()
        {
            m_MultiList.FormatText = "";
        }

        /// <summary>
        /// Same pattern as FormatText, applied to the description text of bound items.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(""),
        Description("Gets or sets the format for the description items for a binding.")
        ]
        public string FormatDescription
        {
            get
            {
                return m_MultiList.FormatDescription;
            }
            set
            {
                m_MultiList.FormatDescription = value;
            }
        }

        private void ResetFormatDescription()
        {
            m_MultiList.FormatDescription = "";
        }
        #endregion Data

        #region Appearance

        /// <summary>
        /// Defaults to false, which ResetShowAlternateItems restores.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(false),
        Browsable(true),
        Description("Gets or sets whether alternate items is being shown.")
        ]
        public bool ShowAlternateItems
        {
            get
            {
                return m_MultiList.ShowAlternateItems;
            }

            set
            {
                m_MultiList.ShowAlternateItems = value;
            }
        }

        private void ResetShowAlternateItems()
        {
            m_MultiList.ShowAlternateItems = false;
        }

        /// <summary>
        /// Controls whether the list displays ActionItem. It defaults to false.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(false),
        Browsable(true),
        Description("Gets or sets whether action item is being shown.")
        ]
        public bool ShowActionItem
        {
            get
            {
                return m_MultiList.ShowActionItem;
            }

            set
            {
                m_MultiList.ShowActionItem = value;
            }
        }

        private void ResetShowActionItem()
        {
            m_MultiList.ShowActionItem = false;
        }

        /// <summary>
        /// Has no DefaultValue attribute and no Reset method, so the designer treats any assigned
        /// item as a value to serialize.
        /// </summary>
        [
        Category("Data"),
        Browsable(true),
        Description("Gets or sets action item.")
        ]
        public MultiListItem ActionItem
        {
            get
            {
                return m_MultiList.ActionItem;
            }
            set
            {
                m_MultiList.ActionItem = value;
            }
        }

        #endregion Appearance

        #region Behavior

        /// <summary>
        /// Listed under Appearance in the property grid even though it sits in this Behavior
        /// region, because the Category attribute decides the grid grouping.
        /// </summary>
        [
            Category("Appearance"),
            DefaultValue(MultiListCheckAlign.Left),
            Description("Gets or sets the alignment of the Checkbox.")
        ]
        public MultiListCheckAlign CheckAlign
        {
            get
            {
                return m_MultiList.CheckAlign;
            }
            set
            {
                m_MultiList.CheckAlign = value;
            }
        }

        private void ResetCheckAlign()
        {
            m_MultiList.CheckAlign = MultiListCheckAlign.Left;
        }

        /// <summary>
        /// The default is LeftTop in both the attribute and ResetFlagAlign.
        /// </summary>
        [
            Category("Appearance"),
            DefaultValue(MultiListFlagAlign.LeftTop),
            Description("Gets or sets the alignment of the Flag.")
        ]
        public MultiListFlagAlign FlagAlign
        {
            get
            {
                return m_MultiList.FlagAlign;
            }
            set
            {
                m_MultiList.FlagAlign = value;
            }
        }

        private void ResetFlagAlign()
        {
            m_MultiList.FlagAlign = MultiListFlagAlign.LeftTop;
        }

        /// <summary>
        /// Serialized with Content visibility: the designer writes the style object's own
        /// properties instead of assigning a new instance. It has no DefaultValue or Reset.
        /// </summary>
        [
        Category("Appearance"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Description("Gets or sets the theme style of the control.")
        ]
        public MultiListThemeStyle ThemeStyle
        {
            get
            {
                return m_MultiList.ThemeStyle;
            }
            set
            {
                m_MultiList.ThemeStyle = value;
            }
        }

        /// <summary>
        /// The default is CheckBox in both the attribute and ResetCheckingMode.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(MultiListCheckingMode.CheckBox),
        Description("Gets or sets the check mode of the list.")
        ]        
        public MultiListCheckingMode CheckingMode
        {
            get
            {
                return m_MultiList.CheckingMode;
            }
            set
            {
                m_MultiList.CheckingMode = value;
            }
        }

        private void ResetCheckingMode()
        {
            m_MultiList.CheckingMode = MultiListCheckingMode.CheckBox;
        }

        /// <summary>
        /// A second name for TextAlign, backed by the same list setting. A designer file may
        /// therefore contain assignments to both. Whichever is applied last wins, though both
        /// defaults are Left.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(MultiListTextAlign.Left),
        Description("Gets or sets the text align of the list.")
        ]
        public MultiListTextAlign MultiListTextAlign
        {
            get
            {
                return m_MultiList.TextAlign;
            }
            set
            {
                m_MultiList.TextAlign = value;
            }            
        }

        private void ResetMultiListTextAlign()
        {
            m_MultiList.TextAlign = MultiListTextAlign.Left;
        }

        /// <summary>
        /// Defaults to true. ResetShowFlag restores it.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(true),
        Description("Gets or sets whether the flag is being shown.")
        ]
        public bool ShowFlag
        {
            get
            {
                return m_MultiList.ShowFlag;
            }

            set
            {
                m_MultiList.ShowFlag = value;
            }
        }

        private void ResetShowFlag()
        {
            m_MultiList.ShowFlag = true;
        }

        /// <summary>
        /// Defaults to true. ResetShowCheck restores it.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(true),
        Description("Determines whether the checkbox is visible or hidden.")
        ]
        public bool ShowCheck
        {
            get
            {
                return m_MultiList.ShowCheck;
            }

            set
            {
                m_MultiList.ShowCheck = value;
            }
        }

        private void ResetShowCheck()
        {
            m_MultiList.ShowCheck = true;
        }        

        /// <summary>
        /// Extra spacing between items, passed to the list as is. For example, setting 4 stores 4
        /// on the list, and Reset puts back the default of 1.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(1),
        Description("Gets or sets the additional gap between items of the list.")
        ]
        public int ItemGap
        {
            get
            {
                return m_MultiList.ItemGap;
            }
            set
            {
                m_MultiList.ItemGap = value;
            }
        }

        private void ResetItemGap()
        {
            m_MultiList.ItemGap = 1;
        }
        #endregion Behavior

        #region Private Behavior

        /// <summary>
        /// Runtime-only: hidden from the property grid. Reads and writes go straight to the list,
        /// which resolves the value through its ValueMember setting.
        /// </summary>
        [
        Browsable(false),
        Description("Gets or sets the value of the member property specified by the ValueMember property.")
        ]
        public object SelectedValue
        {
            get
            {
                return m_MultiList.SelectedValue;
            }
            set
            {
                m_MultiList.SelectedValue = value;
            }
        }

        /// <summary>
        /// Hidden from the grid. ShouldSerializeSelectedItem always returns false, so a selection
        /// made at design time is never written into generated code.
        /// </summary>
        [
        Browsable(false),
        Description("Gets or sets the currently selected item in the List.")
        ]
        public MultiListItem SelectedItem
        {
            get
            {
                return this.m_MultiList.SelectedItem;
            }
            set
            {
                this.m_MultiList.SelectedItem = value;
            }
        }

        /// <summary>
        /// Found by the designer by name. Returning false keeps SelectedItem out of the serialized
        /// form.
        /// </summary>
        private bool ShouldSerializeSelectedItem()
        {
            return false;
        }

        /// <summary>
        /// Runtime-only selection of the action item. Like SelectedItem,
        /// ShouldSerializeSelectedActionItem keeps it out of designer output.
        /// </summary>
        [
        Browsable(false),
        Description("Gets or sets the currently selected action item.")
        ]
        public MultiListItem SelectedActionItem
        {
            get
            {
                return this.m_MultiList.SelectedActionItem;
            }
            set
            {
                this.m_MultiList.SelectedActionItem = value;
            }
        }

        private bool ShouldSerializeSelectedActionItem()
        {
            return false;
        }

        /// <summary>
        /// Zero-based index, forwarded directly. Range checking, if any, happens in the list, not
        /// here.
        /// </summary>
        [
        Browsable(false),
        Description("Gets or sets the zero-based index of the currently selected item in a List.")
        ]
        public int SelectedIndex
        {
            get
            {
                return this.m_MultiList.SelectedIndex;
            }
            set
            {
                this.m_MultiList.SelectedIndex = value;
            }
        }
        
        /// <summary>
        /// Always false, so the designer never persists the selected index.
        /// </summary>
        private bool ShouldSerializeSelectedIndex()
        {
            return false;
        }

        #endregion Private Behavior

        #region Misc

        /// <summary>
        /// Defaults to false. ResetSorted restores it.
        /// </summary>
        [
        Category("Behavior"),
        DefaultValue(false),
        Description("Gets or sets whether the control has items sorted.")
        ]
        public bool Sorted
        {
            get
            {
                return m_MultiList.Sorted;
            }

            set
            {
                m_MultiList.Sorted = value;
            }
        }
        
        private void ResetSorted()
        {
            m_MultiList.Sorted = false;
        }

        /// <summary>
        /// Exposed under a different name than the list's own Style property. It has no
        /// DefaultValue or Reset.
        /// </summary>
        [
        Category("Appearance"),
        Description("Gets or sets the multi lists associated style.")
        ]        
        public MultiListStyle MultiListStyle
        {
            get
            {
                return m_MultiList.Style;
            }
            set
            {
                m_MultiList.Style = value;
            }
        }
        
        /// <summary>
        /// Content visibility makes the designer serialize the individual items of the collection
        /// rather than assigning a new collection object.
        /// </summary>
        [
        Category("Data"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Description("Gets or sets the items of the drop down control.")
        ]
        public MultiListItemCollection Items
        {
            get
            {
                return this.m_MultiList.Items;
            }
            set
            {
                this.m_MultiList.Items = value;
            }
        }

        /// <summary>
        /// Gives callers direct access to the hosted list, for settings this class does not
        /// forward. It is hidden from the grid, and it returns null after Dispose(true).
        /// </summary>
        [
        Browsable(false)
        ]
        public MultiList MultiList
        {
            get
            {
                return m_MultiList;
            }
        }

        #endregion Misc

        #region Databinding

        /// <summary>
        /// The converter lets the designer offer the form's available data sources in a dropdown.
        /// The value itself is stored only on the list.
        /// </summary>
        [
        Category("Data"),
        DefaultValue((string)null),
        Description("Gets or sets the data source."),
        TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")
        ]
        public object DataSource
        {
            get
            {
                return this.m_MultiList.DataSource;
            }
            set
            {
                this.m_MultiList.DataSource = value;
            }
        }

        /// <summary>
        /// DataMemberFieldEditor lets the designer pick a field name from the bound data source.
        /// The chosen name is forwarded as a plain string.
        /// </summary>
        [        
        Category("Data"),
        DefaultValue(""),
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"),
        Description("Gets or sets the display member text.")
        ]        
        public string DisplayMemberText
        {
            get
            {
                return this.m_MultiList.DisplayMemberText;
            }
            set
            {
                this.m_MultiList.DisplayMemberText = value;
            }
        }

        /// <summary>
        /// Same editor and forwarding as DisplayMemberText, for the description line of each item.
        /// </summary>
        [        
        Category("Data"),
        DefaultValue(""),
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"),
        Description("Gets or sets the display member description.")
        ]        
        public string DisplayMemberDescription
        {
            get
            {
                return this.m_MultiList.DisplayMemberDescription;
            }
            set
            {
                this.m_MultiList.DisplayMemberDescription = value;
            }
        }

        /// <summary>
        /// Forwarded to the list, which uses it for SelectedValue.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(""),
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"),
        Description("Gets or sets the value member.")
        ]
        public string ValueMember
        {
            get
            {
                return this.m_MultiList.ValueMember;
            }
            set
            {
                this.m_MultiList.ValueMember = value;
            }
        }

        /// <summary>
        /// Names the data field that supplies each item's flag. It defaults to the empty string.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(""),
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"),
        Description("Gets or sets the flag member.")
        ]
        public string FlagMember
        {
            get
            {
                return this.m_MultiList.FlagMember;
            }
            set
            {
                this.m_MultiList.FlagMember = value;
            }
        }

        /// <summary>
        /// Names the data field that supplies each item's checked state. It defaults to the empty
        /// string.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(""),
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"),
        Description("Gets or sets the check member.")
        ]
        public string CheckMember
        {
            get
            {
                return this.m_MultiList.CheckMember;
            }
            set
            {
                this.m_MultiList.CheckMember = value;
            }
        }                        

        /// <summary>
        /// Uses DataMemberListEditor instead of the field editor, so the designer offers the list
        /// members of the data source.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(""),
        Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"),
        Description("Gets or sets the data member.")
        ]
        public string DataMember
        {
            get
            {
                return this.m_MultiList.DataMember;
            }
            set
            {
                this.m_MultiList.DataMember = value;
            }
        }

        #endregion Databinding

        #region Multi Select

        /// <summary>
        /// Read-only and hidden from both the grid and serialization. The array is whatever the
        /// list returns, with no copy made here.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ]
        public MultiListItem[] CheckedItems
        {
            get
            {
                return this.m_MultiList.CheckedItems;
            }
        }

        #endregion

        #endregion Properties
    }
}
