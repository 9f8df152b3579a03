/*
 * Wraps a MultiList in a drop-down control. The list is created with the control, handed to the
 * base class as the drop-down content each time the drop-down opens, and disposed with the
 * control. Nearly every public property reads from or writes straight to that inner list, and most
 * setters then invalidate this control so its closed face repaints; the control keeps almost no
 * state of its own. Reset and ShouldSerialize methods, found by name by the designer, restore
 * defaults and decide what is written to InitializeComponent. Outside design mode, painting checks
 * RuntimeEngine.EvalEnd and can replace the normal foreground with a trial-expired notice.
 */
namespace ObriRex.EntrySet.Lists
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using ObriRex.EntrySet.Common;
   using System.Drawing.Design;
   using ObriRex.EntrySet.Lists.Design;
using LicenseKit;

   /// <summary>
   /// The control appears in the toolbox with the bitmap resource named here, and is edited through
   /// MultiListDropDownDesigner.
   /// </summary>
   [ToolboxBitmap(typeof(ObriRex.EntrySet.Lists.MultiListDropDown), "Toolbox_EntrySet.bmp")]
   [Serializable]
   [ToolboxItem(true), Designer(typeof(MultiListDropDownDesigner)), LicenseProvider(typeof(EncryptedLicenseProvider))]
   public class MultiListDropDown : DropDownControl
   {
      /// <summary>
      /// m_MultiList is assigned by its field initializer, which runs before this constructor body.
      /// The list therefore already exists when the handler is attached below, even though the
      /// field is declared further down the class.
      /// </summary>
      public MultiListDropDown()
      {
         // Called first, with the runtime type, so a subclass is passed as itself.
         RuntimeEngine.Run(this.GetType(), this);
         m_MultiList.SelectedIndexChanged += new MultiList.SelectedIndexChangedEventHandler(m_MultiList_SelectedIndexChanged);
         // Default size of a new instance: 128 by 23 pixels.
         this.Size = new Size(128, 23);
      }

      #region Private Fields
      /// <summary>
      /// Set on the first Dispose call, so repeated calls and later paints do nothing.
      /// </summary>
      private bool m_Disposed;
      private string m_DisplayMemberDescription = string.Empty;
      private string m_ValueMember = string.Empty;
      #endregion

      #region Protected Properties
      /// <summary>
      /// Disposes the inner list only on the disposing path, then clears the field. From then on
      /// the forwarding properties have no list to reach, so they must not be used after disposal.
      /// base.Dispose runs only once, inside the guard.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (!m_Disposed)
         {
            m_Disposed = true;

            if (disposing && m_MultiList != null)
            {
               m_MultiList.Dispose();
               m_MultiList = null;
            }
            base.Dispose(disposing);
         }
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Runs the disposing path and suppresses finalization; later calls see m_Disposed and return
      /// at once.
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize(this);
      }

      protected override void OnPaintForeground(Graphics graphics)
      {
         if (m_Disposed)
            return;

         // The notice replaces the base foreground only at run time and only while
         // RuntimeEngine.EvalEnd is true; in the designer the control always paints normally.
         if (!this.DesignMode && RuntimeEngine.EvalEnd)
         {
            // Draws a red frame plus both diagonals across the whole control.
            graphics.DrawRectangle(Pens.Red, 0, 0, this.Width - 1, this.Height - 1);
            graphics.DrawLine(Pens.Red, 0, 0, this.Width, this.Height);
            graphics.DrawLine(Pens.Red, 0, this.Height - 1, this.Width, 0);

            // The text box is inset by 6 pixels on each side. For the default 128 by 23 size: X =
            // 6, W = 116, H = 23, and Y = 23 / 4 - 10 = 5 - 10 = -5 with integer division, so the
            // centred text box starts above the top edge.
            int X = 3 * 2;
            int Y = this.Height / 4 - 10;
            int W = this.Width - 6 * 2;
            int H = this.Height;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            graphics.DrawString("Trial expired.", new Font(FontFamily.GenericSansSerif, 8.25f), Brushes.Red, new RectangleF(X, Y, W, H), format);
            format.Dispose();
         }
         else
         {
            // Normal painting, used when the control is in design mode or EvalEnd is false.
            base.OnPaintForeground(graphics);
         }
      }

      /// <summary>
      /// Calls the base first, then sets e.Control. The same MultiList instance is shown every
      /// time, so it keeps its items, selection and settings between openings.
      /// </summary>
      protected override void OnDropDownShowing(object sender, DropDownShowingEventArgs e)
      {
         base.OnDropDownShowing(sender, e);
         e.Control = m_MultiList;
      }
      #endregion

      #region Private Methods

      /// <summary>
      /// Attached in the constructor; the body is empty, so a selection change in the drop-down
      /// triggers nothing in this control.
      /// </summary>
      private void m_MultiList_SelectedIndexChanged(object sender, MultiList.SelectedIndexEventArgs e)
      {
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// Like most properties below, this stores nothing locally: the value lives on m_MultiList,
      /// and Invalidate repaints the closed control so it reflects the change.
      /// </summary>
      [Description("Gets or sets a value indicating whether DataItem is allowed."), DefaultValue(false), Category("Behavior"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      public bool AllowDataItem
      {
         get
         {
            return m_MultiList.AllowDataItem;
         }
         set
         {
            m_MultiList.AllowDataItem = value;
            this.Invalidate();
         }
      }
      /// <summary>
      /// The designer calls ResetXxx by name for the grid's Reset command. The literal here must
      /// equal the DefaultValue, so that a reset value is also treated as the default and not
      /// written.
      /// </summary>
      private void ResetAllowDataItem()
      {
         m_MultiList.AllowDataItem = false;
         this.Invalidate();
      }


      [Description("Gets or sets whether focus is being shown."), Browsable(true), DefaultValue(true), Category("Appearance")]
      public bool ShowFocus
      {
         get
         {
            return m_MultiList.ShowFocus;
         }
         set
         {
            m_MultiList.ShowFocus = value;
            this.Invalidate();
         }
      }
      private void ResetShowFocus()
      {
         m_MultiList.ShowFocus = true;
         this.Invalidate();
      }


      /// <summary>
      /// The enum value itself is written by the designer. Only the DefaultValue decides whether
      /// it is written.
      /// </summary>
      [DefaultValue(Shadow.None), Category("Appearance"), Description("Gets or sets the shadow."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      public Shadow Shadow
      {
         get
         {
            return m_MultiList.Shadow;
         }
         set
         {
            m_MultiList.Shadow = value;
            this.Invalidate();
         }
      }
      private void ResetShadow()
      {
         m_MultiList.Shadow = Shadow.None;
         this.Invalidate();
      }


      [DefaultValue(MultiListItemTheme.Classic), Category("Appearance"), Description("Gets or sets the theme of the item.")]
      public MultiListItemTheme ItemTheme
      {
         get
         {
            return m_MultiList.ItemTheme;
         }
         set
         {
            m_MultiList.ItemTheme = value;
            this.Invalidate();
         }
      }
      private void ResetItemTheme()
      {
         m_MultiList.ItemTheme = MultiListItemTheme.Classic;
         this.Invalidate();
      }


      [DefaultValue(true), Category("Appearance"), Browsable(true), Description("Gets or sets whether description Text is being shown.")]
      public bool ShowDescription
      {
         get
         {
            return m_MultiList.ShowDescription;
         }
         set
         {
            m_MultiList.ShowDescription = value;
            this.Invalidate();
         }
      }
      private void ResetShowDescription()
      {
         m_MultiList.ShowDescription = true;
         this.Invalidate();
      }


      [DefaultValue(MultiListImageAlign.Left), Category("Appearance"), Description("Gets or sets the alignment of the Image.")]
      public MultiListImageAlign ImageAlign
      {
         get
         {
            return m_MultiList.ImageAlign;
         }
         set
         {
            m_MultiList.ImageAlign = value;
            this.Invalidate();
         }
      }
      private void ResetImageAlign()
      {
         m_MultiList.ImageAlign = MultiListImageAlign.Left;
         this.Invalidate();
      }


      /// <summary>
      /// An empty string is the default here and is not written by the designer.
      /// </summary>
      [DefaultValue(""), Category("Data"), Description("Gets or sets the format for the text items for a binding.")]
      public string FormatText
      {
         get
         {
            return m_MultiList.FormatText;
         }
         set
         {
            m_MultiList.FormatText = value;
            this.Invalidate();
         }
      }
      private void ResetFormatText()
      {
         m_MultiList.FormatText = "";
         this.Invalidate();
      }


      [DefaultValue(""), Category("Data"), Description("Gets or sets the format for the description items for a binding.")]
      public string FormatDescription
      {
         get
         {
            return m_MultiList.FormatDescription;
         }
         set
         {
            m_MultiList.FormatDescription = value;
            this.Invalidate();
         }
      }
      private void ResetFormatDescription()
      {
         m_MultiList.FormatDescription = "";
         this.Invalidate();
      }


      [DefaultValue(false), Category("Appearance"), Browsable(true), Description("Gets or sets whether alternate items is being shown.")]
      public bool ShowAlternateItems
      {
         get
         {
            return m_MultiList.ShowAlternateItems;
         }
         set
         {
            m_MultiList.ShowAlternateItems = value;
            this.Invalidate();
         }
      }
      private void ResetShowAlternateItems()
      {
         m_MultiList.ShowAlternateItems = false;
         this.Invalidate();
      }


      [Browsable(true), DefaultValue(false), Category("Appearance"), Description("Gets or sets whether action item is being shown.")]
      public bool ShowActionItem
      {
         get
         {
            return m_MultiList.ShowActionItem;
         }
         set
         {
            m_MultiList.ShowActionItem = value;
            this.Invalidate();
         }
      }
      private void ResetShowActionItem()
      {
         m_MultiList.ShowActionItem = false;
      }


      [Browsable(true), Category("Behavior"), Description("Gets or sets action item.")]
      public MultiListItem ActionItem
      {
         get
         {
            return m_MultiList.ActionItem;
         }
         set
         {
            m_MultiList.ActionItem = value;
            this.Invalidate();
         }
      }


      /// <summary>
      /// RefreshProperties.Repaint makes the property grid redraw after a change; this setter
      /// itself does not call Invalidate.
      /// </summary>
      [RefreshProperties(RefreshProperties.Repaint), Browsable(true), Category("Behavior"), Description("ImageList to be used in listview.")]
      public ImageList ImageList
      {
         get
         {
            return m_MultiList.ImageList;
         }
         set
         {
            m_MultiList.ImageList = value;
         }
      }


      [DefaultValue(MultiListCheckAlign.Left), Category("Appearance"), Description("Gets or sets the alignment of the Checkbox.")]
      public MultiListCheckAlign CheckAlign
      {
         get
         {
            return m_MultiList.CheckAlign;
         }
         set
         {
            m_MultiList.CheckAlign = value;
            this.Invalidate();
         }
      }
      private void ResetCheckAlign()
      {
         m_MultiList.CheckAlign = MultiListCheckAlign.Left;
      }


      [Category("Appearance"), Description("Gets or sets the alignment of the Flag."), DefaultValue(MultiListFlagAlign.LeftTop)]
      public MultiListFlagAlign FlagAlign
      {
         get
         {
            return m_MultiList.FlagAlign;
         }
         set
         {
            m_MultiList.FlagAlign = value;
            this.Invalidate();
         }
      }
      private void ResetFlagAlign()
      {
         m_MultiList.FlagAlign = MultiListFlagAlign.LeftTop;
      }


      /// <summary>
      /// Content visibility makes the designer write the sub-properties of the list's existing
      /// ThemeStyle instead of assigning a new object.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance"), Description("Gets or sets the theme style of the control.")]
      public MultiListThemeStyle ThemeStyle
      {
         get
         {

            return m_MultiList.ThemeStyle;
         }
         set
         {
            m_MultiList.ThemeStyle = value;
            this.Invalidate();
         }
      }


      [Category("Appearance"), Description("Gets or sets the check mode of the list."), DefaultValue(MultiListCheckingMode.CheckBox)]
      public MultiListCheckingMode CheckingMode
      {
         get
         {
            return m_MultiList.CheckingMode;
         }
         set
         {
            m_MultiList.CheckingMode = value;
            this.Invalidate();
         }
      }
      private void ResetCheckingMode()
      {
         m_MultiList.CheckingMode = MultiListCheckingMode.CheckBox;
      }


      /// <summary>
      /// This property is named after its enum type and forwards to the list's TextAlign.
      /// </summary>
      [Category("Appearance"), Description("Gets or sets the text align of the list."), DefaultValue(MultiListTextAlign.Left)]
      public MultiListTextAlign MultiListTextAlign
      {
         get
         {
            return m_MultiList.TextAlign;
         }
         set
         {
            m_MultiList.TextAlign = value;
            this.Invalidate();
         }
      }
      private void ResetMultiListTextAlign()
      {
         m_MultiList.TextAlign = MultiListTextAlign.Left;
      }


      [Category("Appearance"), Description("Gets or sets whether the flag is being shown."), DefaultValue(true)]
      public bool ShowFlag
      {
         get
         {
            return m_MultiList.ShowFlag;
         }
         set
         {
            m_MultiList.ShowFlag = value;
            this.Invalidate();
         }
      }
      private void ResetShowFlag()
      {
         m_MultiList.ShowFlag = true;
      }


      [DefaultValue(true), Category("Appearance"), Description("Determines whether the checkbox is visible or hidden.")]
      public bool ShowCheck
      {
         get
         {
            return m_MultiList.ShowCheck;
         }
         set
         {
            m_MultiList.ShowCheck = value;
            this.Invalidate();
         }
      }
      private void ResetShowCheck()
      {
         m_MultiList.ShowCheck = true;
      }


      /// <summary>
      /// The default gap is 1. The value reaches the list unchecked, so the list alone determines
      /// what a zero or negative gap means.
      /// </summary>
      [DefaultValue(1), Category("Appearance"), Description("Gets or sets the additional gap between items of the list.")]
      public int ItemGap
      {
         get
         {
            return m_MultiList.ItemGap;
         }
         set
         {
            m_MultiList.ItemGap = value;
            this.Invalidate();
         }
      }
      private void ResetItemGap()
      {
         m_MultiList.ItemGap = 1;
      }


      /// <summary>
      /// Passed straight through without Invalidate, unlike SelectedIndex and SelectedItem.
      /// </summary>
      [Browsable(false), Description("Gets or sets the value of the member property specified by the ValueMember property.")]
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


      [Browsable(false), Description("Gets or sets the currently selected item in the List.")]
      public MultiListItem SelectedItem
      {
         get
         {
            return m_MultiList.SelectedItem;
         }
         set
         {
            m_MultiList.SelectedItem = value;
            this.Invalidate();
         }
      }
      /// <summary>
      /// Returning false keeps the selection out of InitializeComponent, so a selection made at
      /// design time is not restored at run time. SelectedActionItem and SelectedIndex follow the
      /// same rule.
      /// </summary>
      private bool ShouldSerializeSelectedItem()
      {
         return false;
      }


      [Browsable(false), Description("Gets or sets the currently selected action item.")]
      public MultiListItem SelectedActionItem
      {
         get
         {
            return m_MultiList.SelectedActionItem;
         }
         set
         {
            m_MultiList.SelectedActionItem = value;
            this.Invalidate();
         }
      }
      private bool ShouldSerializeSelectedActionItem()
      {
         return false;
      }


      /// <summary>
      /// Zero-based; any int is handed to the list, which determines what out-of-range values such
      /// as -1 do.
      /// </summary>
      [Browsable(false), Description("Gets or sets the zero-based index of the currently selected item in a List.")]
      public int SelectedIndex
      {
         get
         {
            return m_MultiList.SelectedIndex;
         }
         set
         {
            m_MultiList.SelectedIndex = value;
            this.Invalidate();
         }
      }
      private bool ShouldSerializeSelectedIndex()
      {
         return false;
      }


      [Category("Behavior"), DefaultValue(false), Description("Gets or sets whether the control has items sorted.")]
      public bool Sorted
      {
         get
         {
            return m_MultiList.Sorted;
         }
         set
         {
            m_MultiList.Sorted = value;
            this.Invalidate();
         }
      }
      private void ResetSorted()
      {
         m_MultiList.Sorted = false;
      }

      /// <summary>
      /// No DefaultValue, ShouldSerialize or Reset method exists for this property, and its setter
      /// does not invalidate.
      /// </summary>
      [Category("Appearance")]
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
      /// With Content visibility and the collection editor, the designer writes the items held by
      /// the list's collection rather than assigning a new collection.
      /// </summary>
      [Category("Data"), Description("Gets or sets the items of the List."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Editor(typeof(MultiListItemCollectionEditor), typeof(UITypeEditor))]
      public MultiListItemCollection Items
      {
         get
         {
            return m_MultiList.Items;
         }
         set
         {
            m_MultiList.Items = value;
         }
      }

      #endregion

      #region Private Fields
      /// <summary>
      /// The single inner list that every property forwards to. It is created here so it exists
      /// before the constructor body runs, and it is set to null on disposal.
      /// </summary>
      private MultiList m_MultiList = new MultiList();
      #endregion

      #region Public Properties
      /// <summary>
      /// Exposes the inner list itself, for settings not forwarded here; it is hidden from the
      /// property grid.
      /// </summary>
      [Browsable(false)]
      public MultiList MultiList
      {
         get
         {
            return m_MultiList;
         }
      }

      /// <summary>
      /// The string TypeConverter lets the grid offer the data sources on the form; the chosen
      /// object is handed to the list unchanged.
      /// </summary>
      [Category("Data"), DefaultValue(null), TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design"), Description("Gets or sets the data source.")]
      public object DataSource
      {
         get
         {
            return m_MultiList.DataSource;
         }
         set
         {
            m_MultiList.DataSource = value;
            this.Invalidate();
         }
      }

      /// <summary>
      /// DataMemberFieldEditor offers the fields of the bound source. An empty string is the
      /// default and is not written by the designer.
      /// </summary>
      [Category("Data"), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue(""), Description("Gets or sets the display member text.")]
      public string DisplayMemberText
      {
         get
         {
            return m_MultiList.DisplayMemberText;
         }
         set
         {
            m_MultiList.DisplayMemberText = value;
            this.Invalidate();
         }
      }

      [Category("Data"), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue(""), Description("Gets or sets the display member description.")]
      public string DisplayMemberDescription
      {
         get
         {
            return m_MultiList.DisplayMemberDescription;
         }
         set
         {
            m_MultiList.DisplayMemberDescription = value;
            this.Invalidate();
         }
      }

      [Category("Data"), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue(""), Description("Gets or sets the value member.")]
      public string ValueMember
      {
         get
         {
            return m_MultiList.ValueMember;
         }
         set
         {
            m_MultiList.ValueMember = value;
            this.Invalidate();
         }
      }


      [Category("Data"), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue(""), Description("Gets or sets the flag member.")]
      public string FlagMember
      {
         get
         {
            return m_MultiList.FlagMember;
         }
         set
         {
            m_MultiList.FlagMember = value;
            this.Invalidate();
         }
      }

      [Category("Data"), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue(""), Description("Gets or sets the check member.")]
      public string CheckMember
      {
         get
         {
            return m_MultiList.CheckMember;
         }
         set
         {
            m_MultiList.CheckMember = value;
            this.Invalidate();
         }
      }

      /// <summary>
      /// DataMemberListEditor offers the lists within DataSource; the chosen name is forwarded
      /// unchanged.
      /// </summary>
      [Category("Data"), Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue(""), Description("Gets or sets the data member.")]
      public string DataMember
      {
         get
         {
            return m_MultiList.DataMember;
         }
         set
         {
            m_MultiList.DataMember = value;
            this.Invalidate();
         }
      }


      /// <summary>
      /// Read-only and marked Hidden, so the designer never writes it; the array comes straight
      /// from the list.
      /// </summary>
      [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public MultiListItem[] CheckedItems
      {
         get
         {
            return m_MultiList.CheckedItems;
         }
      }
      #endregion
   }
}
