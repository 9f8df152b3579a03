/*
 * Models one cell of an OutlookList row: its text, value, hint, check and selection state, image,
 * hosted control, and the appearance objects (style, progress bar, mark, flag, highlight) drawn
 * with it. Appearance objects raise invalidation events that the cell forwards to its parent
 * list's Invalidate, and each appearance property setter moves that subscription from the old
 * object to the new one. The row is linked through SetRow; the column is either set through
 * SetColumn or looked up lazily from the cell's position in its row. Close unlinks everything and,
 * unless the parent list is already disposed, disposes the hosted control and image.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents a cell of the OutlookList.
    /// </summary>	
    [DesignTimeVisible(true)]
    [TypeConverter(typeof(OutlookListCellConverter))]
    internal class OutlookListCell
    {
        private bool m_Checked = false;
        private OutlookListCellStyle m_Style;
        private bool m_UseLocalStyle=false;
        private OutlookListRow m_Row = null;
        private OutlookListColumn m_Column = null;
        private Mark m_Mark;
        private OutlookListFlag m_Flag;
        private OutlookListHighlight m_Highlight;
        /// <summary>
        /// Stays an empty rectangle until something assigns LastCellRect; the cell never computes
        /// it.
        /// </summary>
        private Rectangle m_LastCellRect;
        private OutlookListFlagItem m_FlagItem;
        private bool m_Valid=true;
        private OutlookListProgressBarStyle m_ProgressBarStyle;
        private bool m_ShowProgressBar;
        private string m_Text = "";
        private object m_Value=null;
        private Image m_Image=null;
        /// <summary>
        /// -1 is the unset index, matching ResetImageIndex and the DefaultValue(-1) on ImageIndex.
        /// </summary>
        private int m_ImageIndex = -1;
        private HorizontalAlignment m_ImageAlignment = HorizontalAlignment.Left;
        private bool m_Selected=false;
        private object m_Tag=null;
        private Control m_Control=null;
        private Color m_ErrorBackColor;
        private Color m_ErrorForeColor;
        /// <summary>
        /// Guid.Empty until SetColumn copies the GUID of the assigned column.
        /// </summary>
        private Guid m_ColumnGUID;
        private OutlookList m_Parent=null;
        /// <summary>
        /// Both span bounds start at -1 and are only stored and returned through RowSpanBegin and
        /// RowSpanEnd.
        /// </summary>
        private int m_RowSpanBegin=-1;
        private int m_RowSpanEnd=-1;
        private string m_HintText = string.Empty;

        /// <summary>
        /// Error colours default to white on red. The style, progress bar, flag and mark each get
        /// InvalidateStyle attached, so a change in any of them repaints the parent list once the
        /// cell has one.
        /// </summary>
        public OutlookListCell()
        {            
            m_ErrorBackColor = Color.Red;
            m_ErrorForeColor = Color.White;
            m_ColumnGUID = Guid.Empty;
            m_LastCellRect = new Rectangle(0, 0, 0, 0);            
            m_Style = new OutlookListCellStyle();
            m_ProgressBarStyle = new OutlookListProgressBarStyle();
            m_Mark = new Mark();
            m_Flag = new OutlookListFlag();
            m_Highlight = new OutlookListHighlight();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
            m_ProgressBarStyle.OnInvalidate += new EventHandler(InvalidateStyle);
            m_Flag.OnInvalidate += new EventHandler(InvalidateStyle);
            m_Mark.Invalidate += new EventHandler(InvalidateStyle);
        }

        /// <summary>
        /// Assigning null through the properties rather than the fields lets each setter detach
        /// InvalidateStyle from the old object first. Parent must still be set on entry, because
        /// its m_Disposed flag is read before the parent link is cleared at the end.
        /// </summary>
        internal void Close()
        {
            this.Style = null;
            this.ProgressBar = null;
            this.Mark = null;
            this.Flag = null;
            this.Highlight = null;
            this.m_Row = null;
            this.m_Column = null;
            // When the parent list is already disposed, the control and image are dropped without
            // being disposed here.
            if (!Parent.m_Disposed) {
                if (m_Control != null) {
                    m_Control.Dispose();
                    m_Control = null;
                }
                if (m_Image != null) {
                    m_Image.Dispose();
                    m_Image = null;
                }
            }
            this.m_Parent = null;
        }        

        /// <summary>
        /// Handler shared by all the appearance objects. It repaints the whole parent list and does
        /// nothing while the cell has no parent.
        /// </summary>
        void InvalidateStyle(object sender, EventArgs e)
        {
            if (this.Parent != null)
                this.Parent.Invalidate();
        }

        /// <summary>
        /// Fires whenever any changes made to the Cell
        /// </summary>
        public event OutlookList.ChangeEventHandler ChangedEvent; 
        
        /// <summary>
        /// Gets or sets the image associated with the item.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the image associated with the item.")]
        [DefaultValue(null)]
        public Image Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                // Only stores the reference and triggers no repaint; Close disposes whichever
                // image is held at that time.
                m_Image = value;
            }
        }

        /// <summary>
        /// The private ResetXxx methods follow the component-model naming pattern the designer
        /// finds by reflection to reset a property to its default.
        /// </summary>
        private void ResetImage()
        {
            m_Image = null;
        }

        /// <summary>
        /// Gets or sets the progress bar style of the cell.
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Gets or sets the progress bar style of the cell.")]
        public OutlookListProgressBarStyle ProgressBar
        {
            get
            {
                return m_ProgressBarStyle;
            }
            // Removing a freshly created delegate still detaches the earlier one, because
            // delegates compare equal by target and method. A null value leaves the cell with no
            // progress bar style and no subscription.
            set
            {
                if (m_ProgressBarStyle != null)
                    m_ProgressBarStyle.OnInvalidate -= new EventHandler(InvalidateStyle);               
                m_ProgressBarStyle = value;
                if (m_ProgressBarStyle != null)
                    m_ProgressBarStyle.OnInvalidate += new EventHandler(InvalidateStyle);               
            }
        }

        /// <summary>
        /// Gets or sets the highlight of the cell.
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Gets or sets the highlight of the cell.")]
        public OutlookListHighlight Highlight
        {
            get
            {
                return m_Highlight;
            }
            // Same swap as ProgressBar: the handler is detached from the old highlight before the
            // new one is stored and attached.
            set
            {
                if (m_Highlight != null)
                    m_Highlight.OnInvalidate -= new EventHandler(InvalidateStyle);               
                m_Highlight = value;
                if (m_Highlight != null)
                    m_Highlight.OnInvalidate += new EventHandler(InvalidateStyle);               
            }
        }

        /// <summary>
        /// Gets or sets the flag of the cell.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the flat of the cell.")]
        public OutlookListFlag Flag
        {
            get
            {
                return m_Flag;
            }
            // A null flag is allowed; the handler is simply not attached.
            set
            {
                if (m_Flag != null)
                    m_Flag.OnInvalidate -= new EventHandler(InvalidateStyle);
                m_Flag = value;
                if (m_Flag != null)
                    m_Flag.OnInvalidate += new EventHandler(InvalidateStyle);
            }
        }               

        /// <summary>
        /// Plain storage with no invalidation.
        /// </summary>
        internal OutlookListFlagItem FlagItem
        {
            get { return m_FlagItem; }
            set { m_FlagItem = value; }
        }

        /// <summary>
        /// Gets the progress bar value of the cell.
        /// </summary>
        internal int ProgressBarValue
        {
            // Turns Value into a percentage between 0 and 100. A null or empty value, or any text
            // containing a non-digit character, gives 0. For example "75" gives 75, "250" is
            // capped to 100, and "-5" or "12.5" match the non-digit pattern and give 0.
            get
            {
                // The pattern matches any single character outside 0-9, so one match is enough to
                // reject the whole string. The Regex is built again on every read.
                Regex m_Digits = new Regex(@"[^0-9]");
                if (this.Value == null || this.Value.ToString() == String.Empty || m_Digits.IsMatch(this.Value.ToString()))
                    return 0;
                else
                {
                    int progressBarValue = int.Parse(this.Value.ToString());
                    if (progressBarValue > 100)
                        return 100;
                    else if (progressBarValue < 0)
                        return 0;
                    else
                        return progressBarValue;
                }
            }
        }

        /// <summary>
        /// Gets or sets the mark of the cell.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the mark of the cell.")]
        public Mark Mark
        {
            get
            {
                return m_Mark;
            }
            set
            {
                if (m_Mark != null)
                    m_Mark.Invalidate -= new EventHandler(InvalidateStyle);
                m_Mark = value;
                if (m_Mark != null)
                    m_Mark.Invalidate += new EventHandler(InvalidateStyle);
            }
        }

        /// <summary>
        /// Gets the row wich includes the Cell
        /// </summary>
        [Category("Data")]
        public OutlookListRow Row
        {
            get
            {
                return m_Row;
            }
        }

        /// <summary>
        /// Row has no public setter, so this is the only way the row link is set.
        /// </summary>
        internal void SetRow(OutlookListRow row)
        {
            m_Row = row;
        }

        internal int RowSpanBegin
        {
            get { return m_RowSpanBegin; }
            set { m_RowSpanBegin = value; }
        }

        internal int RowSpanEnd
        {
            get { return m_RowSpanEnd; }
            set { m_RowSpanEnd = value; }
        }

        /// <summary>
        /// Returns the Column associated with the Cell
        /// </summary>
        [Category("Data")]
        public OutlookListColumn Column
        {
            // Resolves the column from the cell's position in its row and caches it in m_Column.
            // Once cached, later column reordering does not change it unless SetColumn is called.
            get
            {
                // A cell positioned past the last column returns null even if a column was cached;
                // with 3 columns, a cell at row index 3 gives null.
                if (m_Parent != null && m_Row != null && this.m_Parent.Columns.Count <= m_Row.Cells.IndexOf(this))
                    return null;
                if (m_Column == null && m_Parent != null && m_Row != null)
                {
                    m_Column = m_Parent.Columns[m_Row.Cells.IndexOf(this)];                    
                }
                return m_Column;
            }
        }

        /// <summary>
        /// The column must not be null, since its GUID is read immediately; the GUID is kept
        /// alongside the reference.
        /// </summary>
        internal void SetColumn(OutlookListColumn column)
        {
            m_Column = column;
            m_ColumnGUID = column.GUID;
        }

        internal Guid ColumnGUID
        {
            get { return m_ColumnGUID; }
        }

        /// <summary>
        /// Gets the index of the cell in the row.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Index
        {
            // Gives the position of the resolved column in the parent's Columns, not the cell's
            // position in its row. Parent must be set.
            get
            {
                return Parent.Columns.IndexOf(Column);
            }
        }

        /// <summary>
        /// Gets or sets the flag which indicates is the cell using the local style.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets whether the local style is being used.")]
        [DefaultValue(false)]
        public bool UseLocalStyle
        {
            get
            {
                return m_UseLocalStyle;
            }
            set
            {
                m_UseLocalStyle = value;
            }
        }

        private void ResetUseLocalStyle()
        {
            m_UseLocalStyle = false;
        }

        /// <summary>
        /// Gets or sets the flag which indicates is the the progress bar shown.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets whether progress bar is being shown.")]
        [DefaultValue(false)]
        public bool ShowProgressBar
        {
            get
            {
                return m_ShowProgressBar;
            }
            set
            {
                m_ShowProgressBar = value;
            }
        }

        private void ResetShowProgressBar()
        {
            m_ShowProgressBar = false;
        }

        /// <summary>
        /// Gets or sets the style of the cell.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the style of the cell.")]
        public OutlookListCellStyle Style
        {
            get { return m_Style; }
            // Same swap as the other appearance properties, so only the current style's changes
            // reach InvalidateStyle.
            set 
            {
                if(m_Style != null)
                    m_Style.OnInvalidate -= new EventHandler(InvalidateStyle);
                m_Style = value; 
                if (m_Style != null)
                    m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
            }
        }

        /// <summary>
        /// Gets or sets the last cell rectangle.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        internal Rectangle LastCellRect
        {
            // Plain storage.
            get { return m_LastCellRect; }
            set { m_LastCellRect = value; }
        }     

        #region Public properties

        /// <summary>
        /// Gets or sets whether is the checkbox checked or not
        /// </summary>
        [Category("Data")]
        [DefaultValue(false)]
        [Browsable(true)]
        [Description("Gets or sets whether is the checkbox checked or not")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            // The inequality check only guards the assignment; no ChangedEvent is raised and no
            // repaint is requested. The same holds for the other simple setters below.
            set
            {
                if (m_Checked != value)
                    m_Checked = value;                
            }
        }

        private void ResetChecked()
        {
            m_Checked = false;
        }

        /// <summary>
        /// Gets or sets the parent of the cell.
        /// </summary>
        [Browsable(false)]
        [Description("Pointer to the primary Parent on top")]
        public OutlookList Parent
        {
            get
            {
                return m_Parent;
            }
            // Only stores the reference. InvalidateStyle and Close both go through this link, so a
            // cell with no parent never repaints anything.
            set
            {
                m_Parent = value;
            }
        }


        /// <summary>
        /// Gets or sets the control.
        /// </summary>
        [Category("Control")]
        [Description("Gets or sets the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Control Control
        {
            get { return m_Control; }
            // A newly assigned control is hidden immediately. A replaced control is not disposed
            // here; Close disposes only the one held at that time.
            set
            {
                if (m_Control != value)
                {
                    m_Control = value;
                    if (m_Control != null)
                        m_Control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the index of the item image in the ImageList
        /// </summary>
        [Category("Appearance")]
        [Description("When ImageList in OutlookList is set, you can choose the image from the List here."), DefaultValue(-1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Editor("ObriRex.EntrySet.Lists.Design.OutlookListImageIndexEditor, ObriRex.EntrySet", typeof(System.Drawing.Design.UITypeEditor)),
        TypeConverter("ObriRex.EntrySet.Lists.Design.OutlookListImageIndexConverter, ObriRex.EntrySet")]
        public int ImageIndex
        {
            get
            {
                return m_ImageIndex;
            }
            // The value is not checked against the parent's image list.
            set
            {
                if (m_ImageIndex != value)
                    m_ImageIndex = value;
            }
        }

        private void ResetImageIndex()
        {
            m_ImageIndex = -1;
        }

        /// <summary>
        /// Gets or sets the image alignment.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Image info for the sub item."), DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment ImageAlignment
        {
            get
            {
                return m_ImageAlignment;
            }
            set
            {
                if (m_ImageAlignment != value)
                    m_ImageAlignment = value;
            }
        }

        private void ResetImageAlignment()
        {
            m_ImageAlignment = HorizontalAlignment.Left;
        }       

        /// <summary>
        /// Gets or sets extra user information
        /// </summary>
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Extra user information")]
        public Object Tag
        {
            get
            {
                return m_Tag;
            }

            set
            {
                m_Tag = value;
            }
        }  

        /// <summary>
        /// Gets or sets the value for the object.
        /// </summary>
        [Category("Data")]
        [Description("Gets or sets the value for the object.")]
        [DefaultValue(null)]
        [TypeConverter(typeof(StringConverter))]
        public object Value
        {
            // Stored as given; ProgressBarValue reads the value's ToString, so any object whose
            // string is all digits can drive the progress bar.
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;                
            }
        }

        private void ResetValue()
        {
            m_Value = null;
        }

        /// <summary>
        /// Hint text
        /// </summary>
        [Category("Data")]
        [Description("HintText")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), DefaultValue("")]
        public string HintText
        {
            get
            {
                return m_HintText;
            }
            // The designer default is the empty string, matching ResetHintText.
            set
            {
                if (m_HintText != value)
                    m_HintText = value;
            }
        }

        private void ResetHintText()
        {
            m_HintText = "";
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        [Category("Data")]
        [Description("Gets or sets the text.")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string Text
        {
            get
            {
                return m_Text;
            }
            // Text is kept separately from Value; setting one does not change the other.
            set
            {
                if (m_Text != value)                
                    m_Text = value;                
            }
        }

        private void ResetText()
        {
            m_Text = "";
        }

        /// <summary>
        /// Gets or sets the flag which indicates is this cell selected or not.
        /// </summary>
        [Category("Appearance")]
        [Description("Indicates when the item is selected")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return m_Selected;
            }
            // Hidden from the designer and not serialized.
            set
            {
                if (m_Selected != value)
                    m_Selected = value;
            }
        }


        /// <summary>
        /// Gets the flag which indicates is this cell valid or not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal bool Valid
        {
            // Starts true and can only be changed through SetValid.
            get { return m_Valid; }
        }

        internal void SetValid(bool valid)
        {
            m_Valid = valid;
        }

        /// <summary>
        /// Both error colours are plain storage with defaults set in the constructor.
        /// </summary>
        internal Color ErrorBackColor
        {
            get { return m_ErrorBackColor; }
            set { m_ErrorBackColor = value; }
        }

        internal Color ErrorForeColor
        {
            get { return m_ErrorForeColor; }
            set { m_ErrorForeColor = value; }
        }
        #endregion


    }
}
