/*
 * Wraps a PictureList in a drop-down control: the closed control paints the selected item's image
 * and the control's text, and the list itself is handed over as the drop-down content. The
 * constructor creates and styles the inner list and subscribes to its selection change so that the
 * closed face repaints. Most properties pass straight through to the inner list and call
 * Invalidate so the face reflects the change. Dispose releases the inner list once, and painting
 * stops after disposal because the list reference is then null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Lists.Design;
using LicenseKit;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents a PictureList control that displays in a drop-down area. 
    /// </summary>
    [Serializable]
    [Designer(typeof(PictureListDropDownDesigner))]
    [ToolboxBitmap(typeof(PictureListDropDown), "Toolbox_EntrySet.bmp")]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    [ToolboxItem(true)]
    public class PictureListDropDown : DropDownControl
    {
        #region Private Members
        /// <summary>
        /// Owned by this control: created in the constructor, handed to the drop-down on every
        /// showing, and disposed in Dispose(bool).
        /// </summary>
        PictureList m_PictureList;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PictureListDropDown"/> class.
        /// </summary>
        public PictureListDropDown()
        {
            // Called first with the concrete type and this instance; OnPaintForeground later reads
            // RuntimeEngine.EvalEnd from the same class.
            RuntimeEngine.Run(GetType(), this);
            m_PictureList = new PictureList();
            // The inner list is given a classic shape with no border for its background.
            m_PictureList.Style.BackgroundStyle.Shape = Theme.Classic;
            m_PictureList.Style.BackgroundStyle.BorderStyle = BorderStyle.None;

            // Repaints the closed face whenever the list selection changes, so the newly selected
            // image is drawn.
            m_PictureList.SelectedIndexChanged += new EventHandler(OnListSelectedIndexChanged);

            // Initial size of 128 by 23 pixels; at that height the icon square in
            // OnPaintForeground is 15 pixels.
            Size = new Size(128, 23);
        }
        #endregion

        #region Disposing
        #region Private Members
        /// <summary>
        /// Set on the first Dispose call; it guards against repeated disposal and against painting
        /// once the inner list is gone.
        /// </summary>
        bool m_Disposed;
        #endregion

        ///<summary>
        /// Releases all resources used by this class.
        ///</summary>
        ///<param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The flag is set before any work is done, so a second call does nothing, including
            // the call to base.Dispose.
            if (!m_Disposed)
            {
                m_Disposed = true;
                // The inner list is only disposed on an explicit dispose, not on the finalizer
                // path (disposing false).
                if (disposing && m_PictureList != null)
                {
                    m_PictureList.Dispose();
                    m_PictureList = null;
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Releases all resources used by this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Raises the DropDownControl.DropDownShowing event.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">A DropDownShowingEventArgs that contains the event data.</param>
        protected override void OnDropDownShowing(object sender, DropDownShowingEventArgs e)
        {
            base.OnDropDownShowing(sender, e);
            // Assigned after the base handler has run, so the inner list is the control left in e
            // for display.
            e.Control = m_PictureList;
        }

        /// <summary>
        /// Used to paint the foreground.
        /// </summary>
        /// <param name="graphics">Graphics used to paint the image</param>
        protected override void OnPaintForeground(Graphics graphics)
        {
            // After disposal m_PictureList is null, and the code below dereferences it.
            if (m_Disposed)
                return;

            // At run time, when EvalEnd is true, the normal face is replaced by a red border, a
            // red cross and the text "Trial expired.", and nothing else is painted.
            if (!DesignMode && RuntimeEngine.EvalEnd)
            {
                graphics.DrawRectangle(Pens.Red, 0, 0, Width - 1, Height - 1);
                graphics.DrawLine(Pens.Red, 0, 0, Width, Height);
                graphics.DrawLine(Pens.Red, 0, Height - 1, Width, 0);
                int rX = 6;
                // With the default height of 23, rY = 23/4 - 10 = -5, so the text box starts
                // slightly above the control and is Height pixels tall.
                int rY = Height / 4 - 10;
                int rW = Width - 12;
                int rH = Height;

                var trialFormat = new StringFormat();
                trialFormat.Alignment = StringAlignment.Center;

                graphics.DrawString("Trial expired.", new Font(FontFamily.GenericSansSerif, 8.25F), Brushes.Red, new RectangleF(rX, rY, rW, rH), trialFormat);

                trialFormat.Dispose();

                return;
            }

            Color foreColor = Style.ForeColor;
            Font font = Style.Font;

            if (foreColor == Color.Empty)
                foreColor = Style.ForeColor;

            if (font == null)
                font = Style.Font;

            Brush brush = new SolidBrush(foreColor);

            int iconLeft = 4, left = 4, iconTop = 4, top = 4;

            // The icon is a square inset 4 pixels on each side vertically: a height of 23 gives 23
            // - 8 = 15.
            int iconW = Height - iconLeft * 2;

            SizeF textSize = graphics.MeasureString(Text, font);
            // The selected item's image is drawn scaled to the square; without a selection or
            // image, a gray dotted square with a transparent fill is drawn in its place.
            if (m_PictureList.SelectedItem != null && m_PictureList.SelectedItem.Image != null)
            {
                graphics.DrawImage(m_PictureList.SelectedItem.Image, iconLeft, iconTop, iconW, iconW);
            }
            else
            {
                AreaPainter.PaintRectangle(graphics, iconLeft, iconTop, iconW, iconW, Shape.Classic, FillStyle.Flat, Color.Transparent, Color.Transparent, BorderStyle.Dot, Color.Gray);
            }

            // Each of the nine ContentAlignment values sets a starting text position; the later
            // step at "left += 6 + iconW" then moves the text to the right of the icon.
            if (TextAlign == ContentAlignment.BottomCenter)
            {
                left = Width / 2 - (int)textSize.Width / 2;
                top = Height - 4 - (int)textSize.Height;

                // The centre positions are moved left by half the icon so that icon and text
                // together stay centred, and are clamped at 0 so the text never starts inside the
                // icon slot.
                left -= iconW / 2;
                if (left < 0)
                    left = 0;
            }
            else if (TextAlign == ContentAlignment.BottomLeft)
            {
                left = 0;
                top = Height - 4 - (int)textSize.Height;
            }
            else if (TextAlign == ContentAlignment.BottomRight)
            {
                left = Width - 4 - (int)textSize.Width;
                top = Height - 4 - (int)textSize.Height;

                // For right alignment, 18 + iconW is taken off so that the text, once shifted past
                // the icon, still ends short of the right edge.
                left -= 18 + iconW;
                if (left < 0)
                    left = 0;
            }
            else if (TextAlign == ContentAlignment.MiddleCenter)
            {
                // Example with Width 128, Height 23 and text 40x13: left = 64 - 20 = 44, top = 11
                // - 6 = 5, then left = 44 - 7 = 37.
                left = Width / 2 - (int)textSize.Width / 2;
                top = Height / 2 - (int)textSize.Height / 2;

                left -= iconW / 2;
                if (left < 0)
                    left = 0;
            }
            else if (TextAlign == ContentAlignment.MiddleLeft)
            {
                // The left-aligned cases start at 0 because the following shift places them just
                // after the icon.
                left = 0;
                top = Height / 2 - (int)textSize.Height / 2;
            }
            else if (TextAlign == ContentAlignment.MiddleRight)
            {
                left = Width - 4 - (int)textSize.Width;
                top = Height / 2 - (int)textSize.Height / 2;

                left -= 18 + iconW;
                if (left < 0)
                    left = 0;
            }
            else if (TextAlign == ContentAlignment.TopCenter)
            {
                left = Width / 2 - (int)textSize.Width / 2;
                top = 4;

                left -= iconW / 2;
                if (left < 0)
                    left = 0;
            }
            else if (TextAlign == ContentAlignment.TopLeft)
            {
                left = 0;
                top = 4;
            }
            else if (TextAlign == ContentAlignment.TopRight)
            {
                left = Width - 4 - (int)textSize.Width;
                top = 4;

                left -= 18 + iconW;
                if (left < 0)
                    left = 0;
            }

            // Shifts the text past the icon and a 6-pixel gap: in the MiddleCenter example left
            // becomes 37 + 21 = 58, and a left-aligned text starts at 21.
            left += 6 + iconW;

            // The lower bounds of 2 matter when a very small height makes iconW, and so the shift,
            // negative or small.
            if (left < 2)
                left = 2;
            if (top < 2)
                top = 2;

            // Keeps 15 pixels free at the right edge; in the example w = 128 - (15 + 58) = 55. The
            // width and height are clamped to at least 1 so the rectangle is never empty or
            // negative.
            int w = Width - (15 + left);
            if (w < 1)
                w = 1;
            // Example: with top 5 and height 23, h = 23 - 5 - 2 = 16.
            int h = Height - top - 2;
            if (h < 1)
                h = 1;

            Rectangle rect = new Rectangle(left, top, w, h);
            // The text stays on one line and is cut with an ellipsis when it does not fit the
            // rectangle.
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Trimming = StringTrimming.EllipsisCharacter;

            // When disabled, the text is drawn with ControlPaint's disabled look instead of the
            // style's fore color.
            if (!Enabled)
                ControlPaint.DrawStringDisabled(graphics, Text, font, Color.White, rect, format);
            else //solid
                graphics.DrawString(Text, font, brush, rect, format);

            // The button is painted after the text, using the same foreground color.
            OnPaintButton(graphics, foreColor);


            // The brush is created only on the normal paint path, so it is released only there,
            // after its last use.
            brush.Dispose();
        }
        #endregion

        #region Events
        private void OnListSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only repaints the closed face; the drop-down list repaints itself.
            Invalidate();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether DataItem is allowed.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets a value indicating whether DataItem is allowed.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool AllowDataItem
        {
            get
            {
                // Every property below stores its value in the inner list; this control keeps no
                // copy of its own.
                return m_PictureList.AllowDataItem;
            }
            set
            {
                m_PictureList.AllowDataItem = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Found by the designer through the Reset&lt;PropertyName&gt; naming pattern; it restores
        /// the value that matches the DefaultValue attribute.
        /// </summary>
        private void ResetAllowDataItem()
        {
            m_PictureList.AllowDataItem = false;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets whether focus is being shown.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Gets or sets whether focus is being shown.")]
        public bool ShowFocus
        {
            get
            {
                return m_PictureList.ShowFocus;
            }
            set
            {
                m_PictureList.ShowFocus = value;
                Invalidate();
            }
        }

        private void ResetShowFocus()
        {
            m_PictureList.ShowFocus = true;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the shadow.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the shadow.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(Shadow.None)]
        public Shadow Shadow
        {
            get
            {
                return m_PictureList.Shadow;
            }
            set
            {
                m_PictureList.Shadow = value;
                Invalidate();
            }
        }

        private void ResetShadow()
        {
            m_PictureList.Shadow = Shadow.None;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the format for the text items for a binding.
        /// </summary>
        [DefaultValue("")]
        [Category("Data")]
        [Description("Gets or sets the format for the text items for a binding.")]
        public string FormatText
        {
            get
            {
                return m_PictureList.FormatText;
            }
            set
            {
                m_PictureList.FormatText = value;
                Invalidate();
            }
        }

        private void ResetFormatText()
        {
            m_PictureList.FormatText = "";
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the format for the source of the picture. 
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Description("Gets or sets the format for the source of the picture.")]
        public string FormatPictureSource
        {
            get
            {
                return m_PictureList.FormatPictureSource;
            }
            set
            {
                m_PictureList.FormatPictureSource = value;
                Invalidate();
            }
        }

        private void ResetFormatPictureSource()
        {
            m_PictureList.FormatPictureSource = "";
            Invalidate();
        }

        /// <summary>
        /// Gets or sets whether alternate items is being shown.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets whether alternate items is being shown.")]
        [DefaultValue(false)]
        [Browsable(true)]
        internal bool ShowAlternateItems
        {
            // Internal: the property is marked Browsable, but it is not public.
            get
            {
                return m_PictureList.ShowAlternateItems;
            }
            set
            {
                m_PictureList.ShowAlternateItems = value;
                Invalidate();
            }
        }

        private void ResetShowAlternateItems()
        {
            m_PictureList.ShowAlternateItems = false;
            Invalidate();
        }

        /// <summary>
        /// ImageList to be used in listview.
        /// </summary>
        [Description("ImageList to be used in listview.")]
        [Category("Behavior")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ImageList ImageList
        {
            // The setter passes the list on without calling Invalidate, unlike most setters here.
            get
            {
                return m_PictureList.ImageList;
            }
            set
            {
                m_PictureList.ImageList = value;
            }
        }

        /// <summary>
        /// Gets or sets the theme style of the control. 
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the theme style of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PictureListThemeStyle ThemeStyle
        {
            // Serialized as content, so the designer writes out the theme style's own members
            // rather than assigning a new object.
            get
            {
                return m_PictureList.ThemeStyle;
            }
            set
            {
                m_PictureList.ThemeStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the additional gap between items of the list.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the additional gap between items of the list.")]
        [DefaultValue(0)]
        public int ItemGap
        {
            get
            {
                return m_PictureList.ItemGap;
            }
            set
            {
                m_PictureList.ItemGap = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Sets the gap directly on the inner list without calling Invalidate.
        /// </summary>
        private void ResetItemGap()
        {
            m_PictureList.ItemGap = 0;
        }

        /// <summary>
        /// Gets or sets the additional gap between items of the list.
        /// </summary>
        [DefaultValue(0)]
        [Category("Appearance")]
        [Description("Gets or sets the additional gap between items of the list.")]
        public int RowGap
        {
            get
            {
                return m_PictureList.RowGap;
            }
            set
            {
                m_PictureList.RowGap = value;
                Invalidate();
            }
        }

        private void ResetRowGap()
        {
            m_PictureList.RowGap = 0;
        }

        /// <summary>
        /// Gets or sets the value of the member property specified by the ValueMember property. 
        /// </summary>
        [Browsable(false)]
        [Description("Gets or sets the value of the member property specified by the ValueMember property.")]
        public object SelectedValue
        {
            // Reads and writes the inner list's value as selected through its ValueMember binding.
            get
            {
                return m_PictureList.SelectedValue;
            }
            set
            {
                m_PictureList.SelectedValue = value;
            }
        }

        /// <summary>
        /// Gets the highlighted item of the list.
        /// </summary>
        [Browsable(false)]
        public PictureListItem HighlightItem
        {
            get
            {
                // Read-only; it reports whichever item the inner list currently marks as
                // highlighted.
                return m_PictureList.HighlightItem;
            }
        }

        /// <summary>
        /// Gets or sets the currently selected item in the List.
        /// </summary>
        [Browsable(false)]
        [Description("Gets or sets the currently selected item in the List.")]
        public PictureListItem SelectedItem
        {
            get
            {
                return m_PictureList.SelectedItem;
            }
            set
            {
                m_PictureList.SelectedItem = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Returns true if the <see cref="SelectedItem"/> property should be seserialized at design time.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise false.</returns>
        private bool ShouldSerializeSelectedItem()
        {
            // Returns false so the designer never writes the selected item into generated code.
            return false;
        }

        /// <summary>
        /// Gets or sets the zero-based index of the currently selected item in a List.
        /// </summary>
        [Browsable(false)]
        [Description("Gets or sets the zero-based index of the currently selected item in a List.")]
        public int SelectedIndex
        {
            get
            {
                return m_PictureList.SelectedIndex;
            }
            set
            {
                m_PictureList.SelectedIndex = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Returns true if the <see cref="SelectedIndex"/> property should be seserialized at design time.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise false.</returns>
        private bool ShouldSerializeSelectedIndex()
        {
            // Returns false so a selected index is never saved by the designer and is only set at
            // run time.
            return false;
        }


        /// <summary>
        /// Gets or sets whether he control has items sorted.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets whether the control has items sorted.")]
        [DefaultValue(false)]
        public bool Sorted
        {
            get
            {
                return m_PictureList.Sorted;
            }
            set
            {
                m_PictureList.Sorted = value;
                Invalidate();
            }
        }

        private void ResetSorted()
        {
            m_PictureList.Sorted = false;
        }

        /// <summary>
        /// Gets or sets the multi lists associated style. 
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the multi lists associated style.")]
        public PictureListStyle PictureListStyle
        {
            get
            {
                // Returns the inner list's Style object itself, the same one whose background the
                // constructor set, so changes made to it affect the list directly.
                return m_PictureList.Style;
            }
            set
            {
                m_PictureList.Style = value;
            }
        }

        /// <summary>
        /// Gets or sets the items fo the List.
        /// </summary>
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets or sets the items of the List.")]
        [Editor(typeof(PictureListItemCollectionEditor), typeof(UITypeEditor))]
        public PictureListItemCollection Items
        {
            get
            {
                // The designer serializes the item collection's contents through the inner list,
                // so items added at design time go straight into the list.
                return m_PictureList.Items;
            }
            set
            {
                m_PictureList.Items = value;
            }
        }

        /// <summary>
        /// Gets the List control represent by this <see cref="PictureListDropDown"/> control.
        /// </summary>
        [Browsable(false)]
        public PictureList PictureList
        {
            get
            {
                // Gives direct access to the inner list. Changes made through it skip this
                // control's Invalidate calls, so the face repaints only on a selection change or
                // the next paint.
                return m_PictureList;
            }
        }

        /// <summary>
        /// Gets or sets the data source. 
        /// </summary>
        [Category("Data")]
        [Description("Gets or sets the data source.")]
        [TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        [DefaultValue(null)]
        public object DataSource
        {
            get
            {
                // The data-binding properties below are forwarded as is; only the inner list
                // interprets DataSource, DataMember, the display members and ValueMember.
                return m_PictureList.DataSource;
            }
            set
            {
                m_PictureList.DataSource = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the display member text. 
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Description("Gets or sets the display member text.")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string DisplayMemberText
        {
            get
            {
                return m_PictureList.DisplayMemberText;
            }
            set
            {
                m_PictureList.DisplayMemberText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the display member picture source. 
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Description("Gets or sets the display member picture source.")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string DisplayMemberPictureSource
        {
            get
            {
                return m_PictureList.DisplayMemberPictureSource;
            }
            set
            {
                // Names the data field that the inner list uses as each item's picture source.
                m_PictureList.DisplayMemberPictureSource = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the value member.
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Description("Gets or sets the value member.")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string ValueMember
        {
            get
            {
                return m_PictureList.ValueMember;
            }
            set
            {
                // Names the field that SelectedValue reads and writes.
                m_PictureList.ValueMember = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the data member. 
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Description("Gets or sets the data member.")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string DataMember
        {
            get
            {
                return m_PictureList.DataMember;
            }
            set
            {
                // Selects which list within DataSource the inner list binds to.
                m_PictureList.DataMember = value;
                Invalidate();
            }
        }
        #endregion
    }
}
