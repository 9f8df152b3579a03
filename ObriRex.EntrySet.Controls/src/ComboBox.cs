/*
 * Builds a combo box from an embedded transparent text box and a drop-down button, with a popup
 * list, optional left and right marks, a screen tip and a sticky label that is kept placed around
 * the box. Items come either from the Items array or from a DataSource, which SetData turns into
 * list items while recording each item's value in a map; GetItems chooses between the two.
 * PerformDropDown refills the popup list from GetItems each time it opens, and SelectCurrent turns
 * a list selection back into SelectedIndex, Text and the SelectedIndexChanged event. Layout is
 * derived from the style font by RecalcLayout, and the Invalidate events of the style, both marks
 * and the sticky label are routed to OnInvalidateStyle. BeginInit and EndInit bracket loading, and
 * the sticky label is only repositioned once m_Initialized is set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data;

using ObriRex.EntrySet.Controls.ComboBoxInternal;
using ObriRex.EntrySet.Controls.EditBoxInternal;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{	
	#region RichComboBox
	    
	/// <summary>
	/// Combo box control with an editable text part, a drop down list, marks and a sticky label.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DefaultEvent("SelectedIndexChanged")]
    [System.ComponentModel.DefaultProperty("Style")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(EncryptedLicenseProvider))]
    [System.ComponentModel.DesignerAttribute(typeof(ObriRex.EntrySet.Controls.Design.ComboBoxDesigner))]
	[System.Reflection.DefaultMemberAttribute("")]
	[ToolboxBitmap(typeof(ComboBox), "ComboBox.bmp")]
    public class ComboBox : System.Windows.Forms.Control, ISupportInitialize, IFormManagerControl, IControlDescription, IStickyLabelControl, IControlHighlight
    {
        #region Fields
        /// <summary>
        /// Drop-down button that RecalcLayout places at the right end; its MouseDown opens or
        /// closes the popup, and it never takes a tab stop.
        /// </summary>
        private ComboBoxButton m_Button;
        /// <summary>
        /// Editing part of the control; its mouse, key, focus, click and drag events are forwarded
        /// as this control's own events, and Text, Cursor, caret, mask, alignment and read-only
        /// settings pass straight through to it.
        /// </summary>
        private TextBoxTransparent m_TextBox;
        /// <summary>
        /// Popup host for m_List; PerformDropDown adds it to this control's parent and sizes it
        /// from GetDropDownWidth and GetDropDownHeight.
        /// </summary>
        private ComboBoxPopUpControl m_DropDownControl = new ComboBoxPopUpControl();
        /// <summary>
        /// List shown in the popup. It is refilled from GetItems by PerformDropDown and EndInit,
        /// and by the selection setters when it is empty, so its order matches GetItems unless
        /// Sorted has sorted it.
        /// </summary>
        private RichListBox m_List = new RichListBox();       
        /// <summary>
        /// A new tooltip window is created on each mark enter; while the previous one is still
        /// visible no new one is shown.
        /// </summary>
        private TooltipWnd m_TooltipWndLeft;
        private TooltipWnd m_TooltipWndRight;
        private ComboBoxStyle m_Style = new ComboBoxStyle();
        private bool m_RecalcLayout = false;
        private bool m_RightMarkMouseOver;
        /// <summary>
        /// Point in client coordinates that the Left-aligned mark tooltips convert to screen
        /// coordinates to place themselves vertically.
        /// </summary>
        private Point m_MousePos;
        /// <summary>
        /// Plain items used when DataSource is null; each is shown through its ToString. The
        /// DataSource setter clears this list.
        /// </summary>
        private ArrayList m_Items = null;
        private bool m_Sorted = false;
        /// <summary>
        /// Whether m_List has been sorted since it was last refilled; paths that refill the list
        /// reset it so the sort is done again.
        /// </summary>
        private bool m_ItemsSorted = false;
        private DropDownMode m_DropDownMode = DropDownMode.DropDown;
        /// <summary>
        /// -1 means the popup takes the control's own width; the setter clamps anything lower to
        /// -1.
        /// </summary>
        private int m_DropDownWidth = -1;
        /// <summary>
        /// Rows the popup is tall enough to show; GetDropDownHeight multiplies it by the item font
        /// height plus 7.
        /// </summary>
        private int m_DropDownVisibleItems = 5;
        /// <summary>
        /// Index into GetItems order, not into m_List's displayed order, which differs when Sorted
        /// is on.
        /// </summary>
        private int m_SelectedIndex = -1;
        private object m_DataSource = null;
        /// <summary>
        /// Items built by SetData for the current DataSource; GetItems returns this collection
        /// whenever DataSource is set.
        /// </summary>
        private RichListBoxItemCollection m_DataSourceCollection = null;
        private string m_DisplayMember = string.Empty;
        private string m_ValueMember = string.Empty;
        /// <summary>
        /// Maps each data-source list item object to its ValueMember value. Keys are the item
        /// instances themselves, so lookups only succeed with the objects held in
        /// m_DataSourceCollection.
        /// </summary>
        private Hashtable m_MapItem2Value = new Hashtable();
        /// <summary>
        /// Display strings in source order, parallel to m_DataSourceCollection; each new item is
        /// built from the string just appended here.
        /// </summary>
        private ArrayList m_DataSourceItems = new ArrayList();
        private StickyLabel m_StickyLabel;
        private Mark m_LeftMark = new Mark();
        private Mark m_RightMark = new Mark();
        private bool m_LeftMarkMouseOver = false;
        /// <summary>
        /// Set by DisableControls; the text box is then hidden and OnPaintBackground draws its text
        /// directly.
        /// </summary>
        private bool m_DesignDisabled = false;
        private FormManagerStyle m_FormManagerStyle;
        /// <summary>
        /// Re-entrancy guard between UpdateLabelControl and LabelControl_LocationChanged: moving
        /// the label would otherwise move the box, which would move the label again.
        /// </summary>
        private bool m_CanUpdateLabelControl = true;
        /// <summary>
        /// Handlers are stored once so the same delegate instances can be removed and re-added on
        /// the label control without piling up duplicates.
        /// </summary>
        private EventHandler m_EventSizeChanged;
        private EventHandler m_EventLocationChanged;
        private EventHandler m_EventParentChanged;
        private EventHandler m_EventTextChanged;
        /// <summary>
        /// False during BeginInit/EndInit; UpdateLabelControl does nothing until it is true.
        /// </summary>
        private bool m_Initialized = false;
        private string m_Description;
        private ScreenTip m_ScreenTip = new ScreenTip();
        private ScreenTipCtrlImpl m_ToolTip = null;
        /// <summary>
        /// True from text box mouse enter until the tip shows or the mouse leaves; OnTooltipProc
        /// shows the tip only while it is still set.
        /// </summary>
        private bool m_MouseHover = false;
        /// <summary>
        /// Plain Control used only as the key into TimingManager.Instance.Data for the screen-tip
        /// timer.
        /// </summary>
        Control m_Tooltip = new Control();
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize a new instance of the ComboBox class.
        /// </summary>
        public ComboBox()
        {
            // Created before any subscription so that every later -= on the label control removes
            // exactly these instances.
            m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
            m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
            m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
            m_EventTextChanged = new EventHandler(LabelControl_TextChanged);
            RuntimeEngine.Run(this.GetType(), this);       
     
			m_Items = new ArrayList();
            InitializeComponent();
            // Only MouseDown opens the popup; the MouseUp handler does nothing.
            m_Button.MouseDown += new MouseEventHandler(DropDown_MouseDown);
            m_Button.MouseUp += new MouseEventHandler(DropDown_MouseUp);
            // The button is skipped by Tab so focus moves straight to the text box.
            m_Button.TabStop = false;
            	
            // ResizeRedraw repaints the whole control on every resize, and double buffering paints
            // off screen before showing.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
           
            // The style, both marks and the sticky label all report changes through
            // OnInvalidateStyle, which re-lays out, recolors and repositions the label in one
            // place.
            m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
            m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
            m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);
            // Here the label only gets its Invalidate hook; LabelControlSet is hooked by the
            // StickyLabel setter and by EndInit.
            m_StickyLabel = new StickyLabel();
            m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
           
            // The height given here is replaced by RecalcLayout, which sets it to the text box
            // height plus 7.
            this.Size = new Size(121, 20);
            // The I-beam applies over the text area while the button keeps the arrow.
            this.Cursor = Cursors.IBeam;
            m_Button.Cursor = Cursors.Arrow;
            
            m_DropDownControl.PopupClose += new EventHandler(OnDropDownControl_PopupClose);
            // Goes through the Text override, so both the base text and the text box are cleared.
            this.Text = string.Empty;
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Creates the button and text box, hooks each text box event to a handler that re-raises
        /// it on this control, and adds both as children. Locations and sizes set here are
        /// provisional; RecalcLayout replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Button = new ObriRex.EntrySet.Controls.ComboBoxInternal.ComboBoxButton();
            this.m_TextBox = new ObriRex.EntrySet.Controls.EditBoxInternal.TextBoxTransparent();
            this.SuspendLayout();
            // 
            // m_Button
            // 
            this.m_Button.Location = new System.Drawing.Point(64, 4);
            this.m_Button.Name = "m_Button";
            this.m_Button.TabIndex = 1;
            this.m_Button.Text = "";
            // 
            // m_TextBox
            // 
            this.m_TextBox.BackColor = System.Drawing.Color.Transparent;
            this.m_TextBox.Location = new System.Drawing.Point(2, 2);
            this.m_TextBox.TabIndex = 0;
            this.m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_TextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTextBoxMouseDown);
            this.m_TextBox.MouseEnter += new EventHandler(this.OnTextBoxMouseEnter);
            this.m_TextBox.MouseHover += new EventHandler(this.OnTextBoxMouseHover);
            this.m_TextBox.MouseLeave += new EventHandler(this.OnTextBoxMouseLeave);
            this.m_TextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTextBoxMouseMove);
            this.m_TextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTextBoxMouseUp);
            this.m_TextBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnTextBoxMouseWheel);
            this.m_TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextBoxKeyDown);
            this.m_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
            this.m_TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBoxKeyUp);
            this.m_TextBox.GotFocus += new EventHandler(this.OnTextBoxGotFocus);
            this.m_TextBox.LostFocus += new EventHandler(this.OnTextBoxLostFocus);
            this.m_TextBox.Click += new EventHandler(this.OnTextBoxClick);
            this.m_TextBox.DoubleClick += new EventHandler(this.OnTextBoxDoubleClick);
            this.m_TextBox.DragDrop += new DragEventHandler(this.OnTextBoxDragDrop);
            this.m_TextBox.DragEnter += new DragEventHandler(this.OnTextBoxDragEnter);
            this.m_TextBox.DragLeave += new EventHandler(this.OnTextBoxDragLeave);
            this.m_TextBox.DragOver += new DragEventHandler(this.OnTextBoxDragOver);
            this.m_TextBox.Enter += new EventHandler(this.OnTextBoxEnter);
            this.m_TextBox.Leave += new EventHandler(this.OnTextBoxLeave);
            this.m_TextBox.FontChanged += new EventHandler(this.OnTextBoxFontChanged);
            this.m_TextBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);
            // 
            // RichComboBox
            // 
            this.Controls.Add(this.m_Button);
            this.Controls.Add(this.m_TextBox);
            this.Name = "RichComboBox";
            this.Size = new System.Drawing.Size(144, 32);
            this.ResumeLayout(false);
        }
        #endregion
 
        /// <summary>
        /// Switches to a static display: the button is disabled and the text box hidden, so the
        /// text is seen only through OnPaintBackground, which draws m_TextBox.Text itself while
        /// m_DesignDisabled is set.
        /// </summary>
        internal void DisableControls()
        {
            m_DesignDisabled = true;
            m_Button.Enabled = false;
            m_TextBox.Visible = false;
            m_TextBox.ForeColor = Style.ForeColor;
        }

        #region SetData
        /// <summary>
        /// Rebuilds everything derived from DataSource. The display list, collection and value map
        /// are cleared first, so a null DataSource leaves GetItems reading m_Items. A DataTable is
        /// read directly, a DataSet through its first table, and any other IList or IListSource
        /// element by element through reflection.
        /// </summary>
        private void SetData()
        {
            m_DataSourceItems.Clear();
            m_DataSourceCollection = null;
            m_MapItem2Value.Clear();

            if (m_DataSource == null)
                return;            

            if(m_DataSource != null && !(m_DataSource is IList) && !(m_DataSource is IListSource))
                return;

            // DataTable and DataSet both implement IListSource, so they must be tested before the
            // IListSource branch, which would otherwise read them through GetList.
            if (m_DataSource is DataTable)
            {
                DataTable table = m_DataSource as DataTable;
                SetData(table);
            }
            else if (m_DataSource is DataSet)
            {
                DataSet ds = m_DataSource as DataSet;
                if (ds.Tables.Count == 0)
                    return;

                DataTable table = ((DataSet)m_DataSource).Tables[0];
                SetData(table);
            }
            else if (m_DataSource is IList)
            {
                IList list = m_DataSource as IList;
                SetData(list);
            }
            else if (m_DataSource is IListSource)
            {
                IListSource ds = m_DataSource as IListSource;
                IList list = ds.GetList();
                SetData(list);
            }
            
            // Appends the new items to m_List; the DataSource setter clears m_List just before
            // calling here.
            foreach (RichListBoxItem item in GetItems())
            {
                m_List.Items.Add(item);
            }

        }

        /// <summary>
        /// For each row the display text is the DisplayMember column as a string, or the row's
        /// ToString when DisplayMember is empty or the cell is null; the value is the column named
        /// ValueMember. Example: DisplayMember "Name", ValueMember "Id" and a row with Id 7 and
        /// Name "Ann" give an item "Ann" mapped to 7.
        /// </summary>
        private void SetData(DataTable table)
        {
            m_DataSourceCollection = new RichListBoxItemCollection();
            foreach (DataRow row in table.Rows)
            {             
                if (row != null)
                {
                    if (m_DisplayMember == null || m_DisplayMember == string.Empty)
                    {
                        m_DataSourceItems.Add(row.ToString());
                    }
                    else
                    {
                        object o = row[m_DisplayMember];
                        if (o == null)
                        {
                            m_DataSourceItems.Add(row.ToString());
                        }
                        else
                        {
                            m_DataSourceItems.Add(o.ToString());
                        }
                    }
                    // The item wraps the string just appended; this object, not its text, becomes
                    // the key in m_MapItem2Value.
                    RichListBoxItem item = new RichListBoxItem(m_DataSourceItems[m_DataSourceItems.Count - 1] as string);
                    // Each row creates a new item object, so two rows with the same display text
                    // still get separate map entries.
                    m_MapItem2Value.Add(item, row[m_ValueMember]);
                    m_DataSourceCollection.Add(item);
                }
            }
        }

        /// <summary>
        /// Reads an IList the same way as a table, but DisplayMember and ValueMember name public
        /// properties, looked up on each element's own runtime type. Null elements are skipped; a
        /// null display property value falls back to the element's ToString.
        /// </summary>
        private void SetData(IList list)
        {
            m_DataSourceCollection = new RichListBoxItemCollection();
            foreach (object item in list)
            {             
                if (item != null)
                {
                    if (m_ValueMember == null)
                        throw new ArgumentException("ComboBox.ValueMember property must be set");

                    if (m_DisplayMember == null || m_DisplayMember == string.Empty)
                    {
                        m_DataSourceItems.Add(item.ToString());
                    }
                    else
                    {
                        // Resolved per element, so list elements of different types are each read
                        // through their own property of that name.
                        PropertyInfo propInfo = item.GetType().GetProperty(m_DisplayMember);
                        object str = propInfo.GetValue(item, null);
                        if (str == null)
                        {
                            m_DataSourceItems.Add(item.ToString());
                        }
                        else
                        {
                            m_DataSourceItems.Add(str.ToString());
                        }
                    }
                    RichListBoxItem richItem = new RichListBoxItem(m_DataSourceItems[m_DataSourceItems.Count - 1] as string);

                    PropertyInfo propInfo2 = item.GetType().GetProperty(m_ValueMember);
                    m_MapItem2Value.Add(richItem, propInfo2.GetValue(item, null));
                    m_DataSourceCollection.Add(richItem);
                }
            }
        }

        /// <summary>
        /// With a DataSource, returns the collection SetData built, whose item objects are the keys
        /// of m_MapItem2Value. Otherwise a fresh collection wrapping each m_Items entry's ToString
        /// is created on every call.
        /// </summary>
        private RichListBoxItemCollection GetItems()
        {
            if (m_DataSource != null)
            {
                return m_DataSourceCollection;
            }

            RichListBoxItemCollection DataUIItems = new RichListBoxItemCollection();

            foreach (object item in m_Items)
            {
                DataUIItems.Add(new RichListBoxItem(item.ToString()));
            }
            return DataUIItems;
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Shared refresh for changes of Style, the marks and the sticky label: re-lays out, copies
        /// colors into the text box from FormManagerStyle when one is set or else from Style,
        /// repaints the children, resyncs Font with Style.Font and repositions the label.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            RecalcLayout();
            if (this.FormManagerStyle == null)
            {
                if (m_TextBox.BackColor != m_Style.BackColor ||
                    m_TextBox.ForeColor != m_Style.ForeColor)
                {
                    m_TextBox.BackColor = m_Style.BackColor;
                    m_TextBox.ForeColor = m_Style.ForeColor;
                    m_TextBox.Transparency = 0;
                }
            }
            else
            {
                if (m_TextBox.BackColor != this.FormManagerStyle.BackColor ||
                    m_TextBox.ForeColor != this.FormManagerStyle.ForeColor)
                {
                    m_TextBox.BackColor = this.FormManagerStyle.BackColor;
                    m_TextBox.ForeColor = this.FormManagerStyle.ForeColor;
                    m_TextBox.Transparency = 0;
                }
            }
            Invalidate(true);
            m_Button.Invalidate();
            this.Font = Style.Font;
            UpdateLabelControl();
        }

        /// <summary>
        /// The button is invalidated with every invalidation of the control so it repaints together
        /// with it.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated (e);
            m_Button.Invalidate();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove (e);
            m_Button.Invalidate();
        }

        /// <summary>
        /// RecalcLayout restores the derived height and child positions; the label follows the new
        /// size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize (e);
            RecalcLayout();
            m_Button.Invalidate();
            // Keeps the button above the text box in the z-order after each resize.
            m_Button.BringToFront();
            UpdateLabelControl();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged (e);
            Invalidate();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged (e);
            m_Button.BringToFront();
            UpdateLabelControl();
        }

        /// <summary>
        /// The first paint after creation draws nothing: it sets m_RecalcLayout, lays out and
        /// requests another paint, so the border and marks are drawn against the final size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);

            // While RuntimeEngine.EvalEnd is true, nothing is painted here or in the other paint
            // methods.
            if (RuntimeEngine.EvalEnd)
                return;
         
            if (!m_RecalcLayout)                
            {
                m_RecalcLayout = true;
                RecalcLayout();
                Invalidate();
                return;
            }          
            OnPaintBorder(e);
            OnPaintMarkers(e);
        }

        /// <summary>
        /// Fills the whole client area. A disabled control gets a flat light gray fill and nothing
        /// else; otherwise FormManagerStyle colors are used unless highlighting is on, in which
        /// case Style colors are used.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            base.OnPaintBackground(pevent);

            if (!this.Enabled)
            {
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, 
                    this.Width, this.Height, Shape.RectangleShape, 
                    FillStyle.Solid, 
                    Color.LightGray, Color.LightGray,
                    BorderStyle.None, Color.Gray);
                return;
            }

            //paint background - entire control
            if (this.FormManagerStyle != null && !m_ControlHighlight)
            {
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0,
                    this.Width, this.Height, Shape.RectangleShape,
                    this.FormManagerStyle.FillStyle, this.FormManagerStyle.BackColor,
                    this.FormManagerStyle.FadeColor,
                    BorderStyle.None, Color.Transparent);
            }
            else
            {
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0,
                    this.Width, this.Height, Shape.RectangleShape,
                    Style.FillStyle, Style.BackColor,
                    Style.FadeColor,
                    BorderStyle.None, Color.Transparent);
            }
            // The text box is hidden in this mode, so its text is drawn here, aligned as TextAlign
            // says within the area left of the button. Example: Width 121, button 17 and a
            // 40-pixel-wide text give x 59 for Right and (99 / 2) - 20 = 29 for Center.
            if(m_DesignDisabled)
            {
                Brush b = new SolidBrush(m_Style.ForeColor);
                // FormManagerStyle's text color applies unless highlighting is on, matching the
                // background choice above.
                if(this.FormManagerStyle != null && !m_ControlHighlight)
                    b = new SolidBrush(this.FormManagerStyle.ForeColor);

                if (TextAlign == HorizontalAlignment.Right)
                {
                    SizeF textSize = pevent.Graphics.MeasureString(m_TextBox.Text, m_TextBox.Font);				
                    pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, b, this.Width - m_Button.Width - 5 - (int)textSize.Width, m_TextBox.Top);
                }
                else if (TextAlign == HorizontalAlignment.Center)
                {
                    SizeF textSize = pevent.Graphics.MeasureString(m_TextBox.Text, m_TextBox.Font);				
                    pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, b, (this.Width - m_Button.Width - 5) / 2 - (int) (textSize.Width / 2), m_TextBox.Top);
                }
                else if (TextAlign == HorizontalAlignment.Left)
                {			
                    pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, b, 1, m_TextBox.Top);
                }
                 
                b.Dispose();
                b = null;
            }
        }

        /// <summary>
        /// A font change triggers a full relayout because every child size derives from the text
        /// box height.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged (e);
            this.OnResize(e);
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Draws the mark indicators with anti-aliasing and restores the previous smoothing mode
        /// afterwards. TopLeft and BottomLeft draw a small corner triangle of shrinking lines; Left
        /// draws a two-pixel vertical bar. The right mark mirrors these just left of the button.
        /// </summary>
        protected virtual void OnPaintMarkers(PaintEventArgs e)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            SmoothingMode oldMode = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int offset = 0;
            if(LeftMark.Visible)
            {
                Pen p = new Pen(this.LeftMark.Style.Color);
                if(LeftMark.Style.Alignment == MarkAlignment.TopLeft)
                {
                    e.Graphics.DrawLine(p, 2 + offset, 2, 6 + offset, 2);
                    e.Graphics.DrawLine(p, 2 + offset, 3, 5 + offset, 3);
                    e.Graphics.DrawLine(p, 2 + offset, 4, 4 + offset, 4);
                    e.Graphics.DrawLine(p, 2 + offset, 5, 3 + offset, 5);
                    e.Graphics.DrawLine(p, 2 + offset, 5, 2 + offset, 6);
                }
                else if(LeftMark.Style.Alignment == MarkAlignment.BottomLeft)
                {
                    e.Graphics.DrawLine(p, 2 + offset, Height - 3, 6 + offset, Height - 3);
                    e.Graphics.DrawLine(p, 2 + offset, Height - 4, 5 + offset, Height - 4);
                    e.Graphics.DrawLine(p, 2 + offset, Height - 5, 4 + offset, Height - 5);
                    e.Graphics.DrawLine(p, 2 + offset, Height - 6, 3 + offset, Height - 6);
                    e.Graphics.DrawLine(p, 2 + offset, Height - 5, 2 + offset, Height - 7);
                }
                else if(LeftMark.Style.Alignment == MarkAlignment.Left)
                {
                    e.Graphics.DrawLine(p, 2 + offset, 2, 2 + offset, Height - 3);
                    e.Graphics.DrawLine(p, 3 + offset, 2, 3 + offset, Height - 3);
                }
                p.Dispose();
                p = null;
            }
            if(RightMark.Visible)
            {
                // Shifts the right mark left of the button. Example: Width 121 and button width 17
                // give offset 19, so the right mark's lines start at x = 121 - 3 - 19 = 99.
                offset = m_Button.Width + 2;
                Pen p = new Pen(this.RightMark.Style.Color);
                if(RightMark.Style.Alignment == MarkAlignment.TopLeft)
                {
                    e.Graphics.DrawLine(p, Width - 3 - offset, 2, Width - 7 - offset, 2);
                    e.Graphics.DrawLine(p, Width - 3 - offset, 3, Width - 6 - offset, 3);
                    e.Graphics.DrawLine(p, Width - 3 - offset, 4, Width - 5 - offset, 4);
                    e.Graphics.DrawLine(p, Width - 3 - offset, 5, Width - 4 - offset, 5);
                    e.Graphics.DrawLine(p, Width - 3 - offset, 5, Width - 3 - offset, 6);
                }
                else if(RightMark.Style.Alignment == MarkAlignment.BottomLeft)
                {
                    e.Graphics.DrawLine(p, Width - 3 - offset, Height - 3, Width - 7 - offset, Height - 3);
                    e.Graphics.DrawLine(p, Width - 3 - offset, Height - 4, Width - 6 - offset, Height - 4);
                    e.Graphics.DrawLine(p, Width - 3 - offset, Height - 5, Width - 5 - offset, Height - 5);
                    e.Graphics.DrawLine(p, Width - 3 - offset, Height - 6, Width - 4 - offset, Height - 6);
                    e.Graphics.DrawLine(p, Width - 3 - offset, Height - 6, Width - 3 - offset, Height - 7);
                }
                else if(RightMark.Style.Alignment == MarkAlignment.Left)
                {
                    e.Graphics.DrawLine(p, Width - 3 - offset, 2, Width - 3 - offset, Height - 3);
                    e.Graphics.DrawLine(p, Width - 4 - offset, 2, Width - 4 - offset, Height - 3);
                }
                p.Dispose();
                p = null;
            }
            e.Graphics.SmoothingMode = oldMode;
        }

        /// <summary>
        /// Draws the border in Style.BorderColor, replaced by FormManagerStyle's color unless
        /// highlighting is on, and by gray when disabled. Office2000 draws a plain rectangle,
        /// OfficeXP a path with two-pixel chamfered corners; Dashed uses a dotted pen, and other
        /// border styles draw nothing.
        /// </summary>
        protected virtual void OnPaintBorder(PaintEventArgs e)
        {
            if (RuntimeEngine.EvalEnd)
                return;

            int x = 0;
            int y = 0;
            int width = this.Width;
            int height = this.Height;
            Color color = m_Style.BorderColor;
            if(this.FormManagerStyle != null && !m_ControlHighlight)
                color = this.FormManagerStyle.BorderColor;
            
            if(!this.Enabled)
                color = Color.Gray;
            if (m_Style.Theme == Theme.Office2000)
            {
                if (m_Style.BorderStyle == BorderStyle.FixedSingle)
                {
                    Pen p = new Pen(color);
                    // Width and height are reduced by one because DrawRectangle covers one extra
                    // pixel to the right and bottom.
                    e.Graphics.DrawRectangle(p, x, y, width - 1, height - 1);
                    p.Dispose();
                }
                else if (m_Style.BorderStyle == BorderStyle.Dashed)
                {
                    Pen p = new Pen(color);
                    p.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, x, y, width - 1, height - 1);
                    p.Dispose();
                }
            }
            else if (m_Style.Theme == Theme.OfficeXP)
            {
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddLine(x + 2, y, x + width - 2, y);
                path.AddLine(x + width - 1, y + 2, x + width - 1, y + height - 3);
                path.AddLine(x + width - 3, y + height - 1, x + 2, y + height - 1);
                path.AddLine(x, y + height - 3, x, y + 2);
                path.CloseFigure();
                if (m_Style.BorderStyle == BorderStyle.FixedSingle)
                {
                    Pen p = new Pen(color);
                    e.Graphics.DrawPath(p, path);
                    p.Dispose();
                }
                else if (m_Style.BorderStyle == BorderStyle.Dashed)
                {
                    Pen p = new Pen(color);
                    p.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawPath(p, path);
                    p.Dispose();
                }
            }
        }

        /// <summary>
        /// Lays out again once the control exists, as the text box height may have changed with the
        /// font.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            RecalcLayout();
        }

        /// <summary>
        /// Derives every size from the text box height h: the control becomes h + 7 tall, the text
        /// box sits at (3, 3) with width Width - h - 8, and the button is an (h + 1) square at x =
        /// Width - h - 4. Example: h 13 and Width 121 give height 20, text box width 100 and the
        /// button at x 104, ending at 118.
        /// </summary>
        private void RecalcLayout()
        {
            // Font is applied first because the text box height, from which everything below is
            // derived, follows the font.
            this.Font = Style.Font;
            this.Height = m_TextBox.Height + 7;

            m_TextBox.Location = new Point(3, 3);
            m_TextBox.Width = this.Width - m_TextBox.Height - 8;
            m_Button.Location = new Point(this.Width - m_TextBox.Height - 4, 3);
            m_Button.Width = m_TextBox.Height + 1;
            m_Button.Height = m_TextBox.Height + 1;

            // Office2000 clips the control to a plain rectangle; OfficeXP clips it to a shape with
            // chamfered corners and trims corner pixels from the button's region.
            if(Style.Theme == Theme.Office2000)
            {
                Region r = new Region(new Rectangle(0, 0, this.Width, this.Height));
                this.Region = r;
            }
            else if(Style.Theme == Theme.OfficeXP)
            {
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                int x = 0;
                int y = 0;
                int height = this.Height;
                int width = this.Width;
                path.AddLine(x + 2, y, x + width - 2, y);
                path.AddLine(x + width, y + 2, x + width, y + height - 3);
                path.AddLine(x + width - 3, y + height, x + 2, y + height);
                path.AddLine(x, y + height - 3, x, y + 2);
                path.CloseFigure();
                this.Region = new Region(path);
                
                Rectangle r = new Rectangle(0, 0, m_Button.Width, m_Button.Height);
                Region rg = new Region(r);
                rg.Exclude(new Rectangle(m_Button.Width, 0, 1, 1));
                rg.Exclude(new Rectangle(m_Button.Width - 1, 0, 1, 1));
                rg.Exclude(new Rectangle(m_Button.Width, 1, 1, 1));
                rg.Exclude(new Rectangle(m_Button.Width, m_Button.Height, 0, 1));
                rg.Exclude(new Rectangle(m_Button.Width - 1, m_Button.Height - 1, 1, 1));
                rg.Exclude(new Rectangle(m_Button.Width, m_Button.Height - 2, 1, 1));
                m_Button.Region = rg;
            }
        }

        /// <summary>
        /// Hit-tests the list at x 10 and the given y; the result is a position in m_List's
        /// displayed order, or -1 when no row is there.
        /// </summary>
        protected virtual int GetIndexFromMouse(int Y)
        {    
            RichListBoxItem item = m_List.GetItemAtPoint(new Point(10, Y));
            if (item == null)
            {               
                return -1;
            }

            return m_List.Items.IndexOf(item);
        }

        public void SelectAll()
        {
            m_TextBox.SelectAll();
        }

        /// <summary>
        /// Marks the list as needing a sort; with Sorted off it does nothing. The sort itself
        /// happens on the next refill path that checks m_ItemsSorted.
        /// </summary>
        public void Sort()
        {
            if(!m_Sorted)
                return;
            m_ItemsSorted = false;
        }

        /// <summary>
        /// Empties the popup list; the SelectedIndex, SelectedValue and SelectedItem setters refill
        /// an empty list from GetItems, and PerformDropDown refills it on every open.
        /// </summary>
        public void UpdateItems()
        {
            m_List.Items.Clear();
        }

        /// <summary>
        /// Commits m_List's selection: finds its index in GetItems order, closes the popup, copies
        /// the item text into Text and raises SelectedIndexChanged only when the index changed. Any
        /// exception is written to the trace and swallowed.
        /// </summary>
        protected virtual void SelectCurrent()
        {
            try
            {
                if (m_List.SelectedItem == null)
                    return;

                string item = m_List.SelectedItem.Text;
                        
                int indexFound = -1;
                // A sorted list no longer matches the order of Items. The index is therefore
                // recovered by searching the unsorted items for the same text, and with duplicate
                // texts the first match wins.
                if (this.Sorted) //sorted list securing the index
                {
                    RichListBoxItemCollection allItems = GetItems();
                    for (int j = 0; j < allItems.Count; j++)
                    {
                        if (allItems[j].Text == item)
                        {
                            indexFound = j;
                            break;
                        }
                    }
                }
                else
                    indexFound = m_List.SelectedIndex;

                
                // The popup closes before the index check, so even a selection that matches no
                // item closes it.
                m_DropDownControl.HidePopUp();
                if (indexFound == -1)
                    return;

                int oldIndex = m_SelectedIndex;
                m_SelectedIndex = indexFound;
                // Text is rewritten even when the index is unchanged, so edited text is replaced
                // by the item text. Example: index 2 picked again gives new Text but no event.
                this.Text = item;
                                     
                if(indexFound == oldIndex) //no change - no notification
                    return;

                if(SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }			
        }

        private void List_MouseDown(object o, MouseEventArgs e)
        {
            SelectCurrent();
        }

        /// <summary>
        /// Opens the popup when p, in this control's coordinates, lies at or right of the button's
        /// left edge; returns whether it did. The null mouse arguments are never read by
        /// DropDown_MouseDown.
        /// </summary>
        internal bool ShowDropDown(Point p)
        {
            if(m_Button.Location.X <= p.X)
            {
                this.DropDown_MouseDown(m_Button, null);
                return true;
            }
            else
                return false;
        }

        private void DropDown_MouseUp(object sender, MouseEventArgs e)
        {            
        }

        private void DropDown_MouseDown(object sender, MouseEventArgs e)
        {
            PerformDropDown();
        }

        /// <summary>
        /// Toggles the popup: an open popup is hidden; otherwise the list is reparented, restyled,
        /// resized, refilled from GetItems, sorted when Sorted is on, matched against Text, and
        /// shown.
        /// </summary>
        private void PerformDropDown()
        {           
            if(m_DropDownControl.IsActive)
            {
                m_DropDownControl.HidePopUp(); 
                m_DropDownControl.Visible = false;
                return;
            }

            m_List.Parent = m_DropDownControl;
            m_List.AllowRichItems = false;           
            
            // List colors and fonts are copied from Style.ListStyle on every open, so style
            // changes made since the last open take effect.
            m_List.Style.BackColor = this.Style.ListStyle.BackColor;
            m_List.Style.FadeColor = this.Style.ListStyle.FadeColor;
            m_List.Style.FillStyle = this.Style.ListStyle.FillStyle;

            m_List.Style.ItemStyle.ForeColor = this.Style.ListStyle.ItemStyle.ForeColor;
            m_List.Style.ItemStyle.HotTrackBackColor = Color.Transparent;
            m_List.Style.ItemStyle.SelectionBackColor = this.Style.ListStyle.ItemStyle.SelectionBackColor;
            m_List.Style.ItemStyle.SelectionBorderColor = this.Style.ListStyle.ItemStyle.SelectionBorderColor;
            m_List.Style.ItemStyle.SelectionBorderStyle = this.Style.ListStyle.ItemStyle.SelectionBorderStyle;
            m_List.Style.ItemStyle.SelectionFadeColor = this.Style.ListStyle.ItemStyle.SelectionFadeColor;
            m_List.Style.ItemStyle.SelectionFillStyle = this.Style.ListStyle.ItemStyle.SelectionFillStyle;
            m_List.Style.ItemStyle.SelectionForeColor = this.Style.ListStyle.ItemStyle.SelectionForeColor;
            m_List.Style.ItemStyle.SelectionShape = this.Style.ListStyle.ItemStyle.SelectionShape;
            m_List.Style.ItemStyle.Font = this.Style.ListStyle.ItemStyle.Font;

            m_List.Style.BorderStyle = BorderStyle.None;

            m_List.Left = 1;
            m_List.Top = 1;
            m_List.Height = m_DropDownControl.Height - 2;
            m_List.Width = m_DropDownControl.Width - 2;
            m_List.Anchor = 
                (System.Windows.Forms.AnchorStyles.Bottom | 
                 System.Windows.Forms.AnchorStyles.Left | 
                 System.Windows.Forms.AnchorStyles.Right | 
                 System.Windows.Forms.AnchorStyles.Top);
            m_List.Visible = true;

            // Removing before adding keeps a single subscription per handler however many times
            // the popup opens.
            m_List.MouseMove -= new MouseEventHandler(List_MouseMove);
            m_List.MouseDown -= new MouseEventHandler(List_MouseDown);
            m_List.MouseMove += new MouseEventHandler(List_MouseMove);
            m_List.MouseDown += new MouseEventHandler(List_MouseDown);
                        
            // The popup lives in the parent's coordinate space, placed one pixel below this
            // control.
            this.Parent.Controls.Add(m_DropDownControl);            

            m_DropDownControl.Location = new Point(this.Left, this.Bottom + 1);
            m_DropDownControl.Size = new Size(GetDropDownWidth(), GetDropDownHeight());

            // A popup narrower than the control is aligned to its right edge; a wider one starts
            // at the left edge and extends right. Example: Right 221 and DropDownWidth 80 put it
            // at x 141.
            if(GetDropDownWidth() < this.Width)
                m_DropDownControl.Location = new Point(this.Right - GetDropDownWidth(), this.Bottom + 1);
            m_DropDownControl.Shape = Style.Theme == Theme.OfficeXP ? Shape.ChamferedShape : Shape.RectangleShape;

            m_DropDownControl.BorderColor = Style.BorderColor;

            // DropDown is raised before the list is refilled, so a handler that changes Items or
            // DataSource has its changes shown in this opening.
            if(DropDown != null)
                DropDown(this, EventArgs.Empty);

            m_List.Items.Clear();

            foreach (RichListBoxItem item in GetItems())
            {
                m_List.Items.Add(item);               
            }

            // The refill just replaced the list order, so the sort flag is reset and the list
            // re-sorted when Sorted is on.
            m_ItemsSorted = false;

            if (Sorted && !m_ItemsSorted)
            {
                m_List.Sort();
                m_ItemsSorted = true;
            }
            
            // Highlights the row whose text matches the current Text when the popup opens.
            m_List.SelectByText(this.Text);
            m_DropDownControl.ShowPopUp();
            
            m_DropDownControl.StartEventHandlers();
        }

        /// <summary>
        /// Hovering selects the row under the pointer, or -1 outside any row; the next MouseDown
        /// commits it through SelectCurrent. Exceptions from the selection are ignored.
        /// </summary>
        private void List_MouseMove(object o, MouseEventArgs e)
        {
            try
            {
                m_List.SelectedIndex = GetIndexFromMouse(e.Y);
            }
            catch {}
        }

        private void OnDropDownControl_PopupClose(object sender, EventArgs e)
        {
            
        }
        #endregion
        
        #region ComboBox Events
        /// <summary>
        /// Occurs when the drop down is shown.
        /// </summary>
        public event EventHandler DropDown;

        /// <summary>
        /// Occurs when the SelectedIndex property has changed.
        /// </summary>
        public event EventHandler SelectedIndexChanged;
        #endregion

        /// <summary>
        /// Resets both mark-hover states, raising their leave events first. The base MouseLeave is
        /// suppressed while the cursor is still within the control's screen bounds, as happens when
        /// the pointer moves onto the text box or button.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if(m_LeftMarkMouseOver)
                OnLeftMarkMouseLeave(EventArgs.Empty);
            m_LeftMarkMouseOver = false;
            if(m_RightMarkMouseOver)
                OnRightMarkMouseLeave(EventArgs.Empty);
            m_RightMarkMouseOver = false;  
          
            Point p = 
                Cursor.Position;
            Rectangle r = new Rectangle(this.Parent.PointToScreen(Location), Size);
            if(r.Contains(p))
                return;

            base.OnMouseLeave (e);
        }

        #region Left Mark Events & Handlers
        /// <summary>
        /// Occurs when the mouse is pointed on one of the markers of the control.
        /// </summary>
        [System.ComponentModel.Category("Left Mark")]
        public event CancelEventHandler LeftMarkMouseEnter;

        /// <summary>
        /// Shows the left mark tooltip: nothing happens without tooltip text or while a previous
        /// one is visible, and LeftMarkMouseEnter handlers can cancel it. TopLeft puts it above the
        /// control at the font height plus 8, Left relative to m_MousePos, and BottomLeft two
        /// pixels below the control.
        /// </summary>
        protected virtual void OnLeftMarkMouseEnter(CancelEventArgs e)
        {
            if(m_LeftMark.Tooltip == string.Empty || m_LeftMark.Tooltip == null)
                return;

            if(m_TooltipWndLeft != null && m_TooltipWndLeft.Visible)
                return;

            if(LeftMarkMouseEnter != null)
                LeftMarkMouseEnter(this, e);

            if(e.Cancel)
                return;
            m_TooltipWndLeft = new TooltipWnd();
            
            if(m_LeftMark.Style.Alignment == MarkAlignment.TopLeft)
            {
                Point p = Parent.PointToScreen(Location);
                m_TooltipWndLeft.Show(
                    p.X, 
                    p.Y - this.Style.Font.Height - 8,
                    m_LeftMark.Style.TooltipForeColor,
                    m_LeftMark.Style.TooltipBackColor,
                    m_LeftMark.Style.TooltipBackColor,
                    m_LeftMark.Style.TooltipBorderColor,
                    this.Style.Font,
                    m_LeftMark.Tooltip,
                    5000);
            }
            else if(m_LeftMark.Style.Alignment == MarkAlignment.Left)
            {
                Point p1 = PointToScreen(m_MousePos);                    
                Point p = Parent.PointToScreen(Location);
                m_TooltipWndLeft.Show(
                    p.X, 
                    p1.Y - this.Style.Font.Height - 12,
                    m_LeftMark.Style.TooltipForeColor,
                    m_LeftMark.Style.TooltipBackColor,
                    m_LeftMark.Style.TooltipBackColor,
                    m_LeftMark.Style.TooltipBorderColor,
                    this.Style.Font,
                    m_LeftMark.Tooltip,
                    5000);
            }
            else if(m_LeftMark.Style.Alignment == MarkAlignment.BottomLeft)
            {
                Point p = Parent.PointToScreen(Location);
                m_TooltipWndLeft.Show(
                    p.X, 
                    p.Y + Height + 2,
                    m_LeftMark.Style.TooltipForeColor,
                    m_LeftMark.Style.TooltipBackColor,
                    m_LeftMark.Style.TooltipBackColor,
                    m_LeftMark.Style.TooltipBorderColor,
                    this.Style.Font,
                    m_LeftMark.Tooltip,
                    5000);
            }
        }

        /// <summary>
        /// Occurs when the mouse pointer moves over a control's left marker.
        /// </summary>        
        [System.ComponentModel.Category("Left Mark")]
        public event MouseEventHandler LeftMarkMouseMove;

        /// <summary>
        /// Raises LeftMarkMouseMove to subscribers.
        /// </summary>
        protected virtual void OnLeftMarkMouseMove(MouseEventArgs e)
        {            
            if(LeftMarkMouseMove != null)
                LeftMarkMouseMove(this, e);
        }

        /// <summary>
        /// Occurs when the mouse pointer leaves a control's left marker.
        /// </summary>
        [System.ComponentModel.Category("Left Mark")]
        public event EventHandler LeftMarkMouseLeave;

        /// <summary>
        /// Raised from OnMouseLeave when the pointer had been over the left mark.
        /// </summary>
        protected virtual void OnLeftMarkMouseLeave(EventArgs e)
        {           
            if(LeftMarkMouseLeave != null)
                LeftMarkMouseLeave(this, e);
        }
        #endregion

        #region Right Mark Events & Handlers

        /// <summary>
        /// Occurs when the mouse is pointed on one of the markers of the control.
        /// </summary>
        [System.ComponentModel.Category("Right Mark")]
        public event CancelEventHandler RightMarkMouseEnter;

        /// <summary>
        /// Same checks and placement as the left mark, but the tooltip's x is the control's right
        /// edge.
        /// </summary>
        protected virtual void OnRightMarkMouseEnter(CancelEventArgs e)
        {
            if(m_RightMark.Tooltip == string.Empty || m_RightMark.Tooltip == null)
                return;

            if(m_TooltipWndRight != null && m_TooltipWndRight.Visible)
                return;

            if(RightMarkMouseEnter != null)
                RightMarkMouseEnter(this, e);

            if(e.Cancel)
                return;

            m_TooltipWndRight = new TooltipWnd();
            if(m_RightMark.Style.Alignment == MarkAlignment.TopLeft)
            {
                Point p = Parent.PointToScreen(Location);
                m_TooltipWndRight.Show(
                    p.X + Width, 
                    p.Y - this.Style.Font.Height - 8,
                    m_RightMark.Style.TooltipForeColor,
                    m_RightMark.Style.TooltipBackColor,
                    m_RightMark.Style.TooltipBackColor,
                    m_RightMark.Style.TooltipBorderColor,
                    this.Style.Font,
                    m_RightMark.Tooltip,
                    5000);
            }
            // This test is not chained to the TopLeft test above, so it is evaluated even after
            // the TopLeft branch ran.
            if(m_RightMark.Style.Alignment == MarkAlignment.Left)
            {
                Point p1 = PointToScreen(m_MousePos);                    
                Point p = Parent.PointToScreen(Location);
                m_TooltipWndRight.Show(
                    p.X + Width, 
                    p1.Y - this.Style.Font.Height - 12,
                    m_RightMark.Style.TooltipForeColor,
                    m_RightMark.Style.TooltipBackColor,
                    m_RightMark.Style.TooltipBackColor,
                    m_RightMark.Style.TooltipBorderColor,
                    this.Style.Font,
                    m_RightMark.Tooltip,
                    5000);
            }
            else if(m_RightMark.Style.Alignment == MarkAlignment.BottomLeft)
            {
                Point p = Parent.PointToScreen(Location);
                m_TooltipWndRight.Show(
                    p.X + Width, 
                    p.Y + Height + 2,
                    m_RightMark.Style.TooltipForeColor,
                    m_RightMark.Style.TooltipBackColor,
                    m_RightMark.Style.TooltipBackColor,
                    m_RightMark.Style.TooltipBorderColor,
                    this.Style.Font,
                    m_RightMark.Tooltip,
                    5000);
            }
        }

        /// <summary>
        /// Occurs when the mouse pointer moves over a control's right marker.
        /// </summary>        
        [System.ComponentModel.Category("Right Mark")]
        public event MouseEventHandler RightMarkMouseMove;

        /// <summary>
        /// Raises RightMarkMouseMove to subscribers.
        /// </summary>
        protected virtual void OnRightMarkMouseMove(MouseEventArgs e)
        {            
            if(RightMarkMouseMove != null)
                RightMarkMouseMove(this, e);
        }

        /// <summary>
        /// Occurs when the mouse pointer leaves a control's right marker.
        /// </summary>
        [System.ComponentModel.Category("Right Mark")]
        public event EventHandler RightMarkMouseLeave;

        /// <summary>
        /// Raised from OnMouseLeave when the pointer had been over the right mark.
        /// </summary>
        protected virtual void OnRightMarkMouseLeave(EventArgs e)
        {           
            if(RightMarkMouseLeave != null)
                RightMarkMouseLeave(this, e);
        }
        #endregion        
        
        #region TextBox Handlers
        /// <summary>
        /// Text box handlers re-raise events as this control's own. Those calling this.OnX run any
        /// override in this class or a subclass; those calling base.OnX go straight to Control's
        /// implementation and skip them.
        /// </summary>
        private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        #region ScreenTip and AutoComplete

        /// <summary>
        /// Runs from the timing callback: shows the tip when the hover is still pending and the
        /// tip is active, through Invoke so that the window is created on the UI thread.
        /// </summary>
        private void OnTooltipProc(TimingData sender, TimingEventArgs a)
        {
            // Clearing the flag first makes each hover show the tip at most once.
            if (!m_MouseHover) return;
            m_MouseHover = false;
            if (!m_ScreenTip.Active) return;

            // A new tip object replaces m_ToolTip, which OnTextBoxMouseLeave hides.
            m_ToolTip = new ScreenTipCtrlImpl(m_ScreenTip, this);
            this.Invoke(new MethodInvoker(delegate { m_ToolTip.ShowUp(false, 3000); }));
        }

        [Category("Appearance")]
        [Description("Gets or sets the screen tip.")]
        public ScreenTip ScreenTip
        {
            // The instance is replaced as a whole; OnTextBoxMouseEnter and OnTooltipProc read its
            // Active flag.
            get { return m_ScreenTip; }
            set { m_ScreenTip = value; }
        }

        [Category("Behavior")]
        [Description("Gets or sets how automatic completion works for the text box.")]
        [DefaultValue(AutoCompleteMode.None)]
        public AutoCompleteMode AutoCompleteMode
        {
            // Automatic completion is the text box's own; this property only passes it through.
            get { return m_TextBox.AutoCompleteMode; }
            set { m_TextBox.AutoCompleteMode = value; }
        }

        [Category("Behavior")]
        [Description("Gets or sets the source of the strings used for automatic completion.")]
        [DefaultValue(AutoCompleteSource.None)]
        public AutoCompleteSource AutoCompleteSource
        {
            get { return m_TextBox.AutoCompleteSource; }
            set { m_TextBox.AutoCompleteSource = value; }
        }

        #endregion

        /// <summary>
        /// Raises MouseEnter, then arms the screen-tip timer with OnTooltipProc as callback, only
        /// when the tip is active and no hover is already pending. The lock on the shared
        /// TimingData serializes this with the timer side.
        /// </summary>
        private void OnTextBoxMouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(EventArgs.Empty);
            if (!m_ScreenTip.Active || m_MouseHover) return;
            m_MouseHover = true;
            TimingData data = TimingManager.Instance.Data[m_Tooltip];
            lock (data)
            {
                data.InitTiming(new TimingEventHandler(OnTooltipProc), 1300, 1299);
            }
        }

        /// <summary>
        /// Re-syncs the text box cursor with the control's own cursor before raising MouseHover.
        /// </summary>
        private void OnTextBoxMouseHover(object sender, EventArgs e)
        {
            m_TextBox.Cursor = base.Cursor;
            this.OnMouseHover(e);
        }

        /// <summary>
        /// Cancels any pending hover, finishes the timer and hides a tip that is showing, under the
        /// same lock used when arming it.
        /// </summary>
        private void OnTextBoxMouseLeave(object sender, EventArgs e)
        {
            m_MouseHover = false;
            TimingData data = TimingManager.Instance.Data[m_Tooltip];
            lock (data)
            {
                data.FinishTiming(2001);
                if (m_ToolTip != null && m_ToolTip.ShownUp) m_ToolTip.HideUp();
            }
        }

        private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
        {
            // base.OnMouseMove skips this class's handling, so mark hover code is not run for
            // moves over the text box.
            base.OnMouseMove (e);
        }

        private void OnTextBoxMouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp (e);
        }

        private void OnTextBoxMouseWheel(object sender, MouseEventArgs e)
        {
            this.OnMouseWheel(e);
        }

        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown (e);
        }

        /// <summary>
        /// Shift+Tab is handled here: focus goes to the previous tab-stop control on the form,
        /// wrapping around and including nested controls, and the key is consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(keyData == (Keys.Shift | Keys.Tab))
            {
                this.FindForm().SelectNextControl(this, false, true, true, true);
                return true;
            }
            return base.ProcessCmdKey (ref msg, keyData);
        }

        private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress (e);
        }

        private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp (e);
        }

        /// <summary>
        /// Focus given to this control is passed on to the text box without calling the base, so
        /// GotFocus is raised once, from OnTextBoxGotFocus.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            m_TextBox.Focus();
        }

        private void OnTextBoxGotFocus(object sender, EventArgs e)
        {
            base.OnGotFocus (e);
        }
        private void OnTextBoxLostFocus(object sender, EventArgs e)
        {
            base.OnLostFocus(e);
        }
        private void OnTextBoxDoubleClick(object sender, EventArgs e)
        {
            base.OnDoubleClick (e);
        }

        private void OnTextBoxClick(object sender, EventArgs e)
        {
            this.OnClick (e);
        }

        private void OnTextBoxDragDrop(object sender, DragEventArgs e)
        {
            this.OnDragDrop (e);
        }

        private void OnTextBoxDragEnter(object sender, DragEventArgs e)
        {
            this.OnDragEnter (e);
        }

        private void OnTextBoxDragLeave(object sender, EventArgs e)
        {
            this.OnDragLeave (e);
        }

        private void OnTextBoxDragOver(object sender, DragEventArgs e)
        {
            this.OnDragOver (e);
        }

        private void OnTextBoxEnter(object sender, EventArgs e)
        {
            base.OnEnter (e);
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            base.OnLeave (e);
        }

        private void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            base.OnTextChanged (e);
        }

        /// <summary>
        /// Pins the text box font to Style.Font. The inequality test stops the loop, since
        /// assigning the font raises FontChanged again.
        /// </summary>
        private void OnTextBoxFontChanged(object sender, EventArgs e)
        {
            if(m_TextBox.Font != this.Style.Font)
                m_TextBox.Font = this.Style.Font;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Get or sets the control label.
        /// </summary>    
        [Description("Gets or sets the control label.")]    
        [System.ComponentModel.Category("Appearance")]
        public StickyLabel StickyLabel
        {
            get
            {
                return m_StickyLabel;
            }
            // Moves the Invalidate and LabelControlSet subscriptions from the old label to the new
            // one; null is accepted on either side.
            set
            {
                if(m_StickyLabel != null)
                {
                    m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
                    m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
                }
                m_StickyLabel = value;
                if(m_StickyLabel != null)
                {
                    m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
                    m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);
                }
            }
        }
        #endregion

        /// <summary>
        /// Undoes the subscriptions made by the StickyLabel setter, EndInit and OnLabelControlSet,
        /// on both the label and its label control.
        /// </summary>
        public void ClearStickyHandlers()
        {
            if(m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
                m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
                if(m_StickyLabel.LabelControl != null)
                {
                    StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                }
            }
        }

        /// <summary>
        /// A label control belongs to one holder at a time: StickyLabelManager returns the previous
        /// holder, whose LabelControl is cleared by type before this control registers itself. The
        /// four label control handlers are then removed and re-added so each is subscribed once.
        /// </summary>
        private void OnLabelControlSet(object sender, EventArgs e)
        {
            
            Control holder = 
                StickyLabelManager.Instance.GetHolder(
                    ((StickyLabel)sender).LabelControl);
            if(holder != null)
            {
                if(holder is EditBox)
                    ((EditBox)holder).StickyLabel.LabelControl = null;
                else if(holder is ComboBox)
                    ((ComboBox)holder).StickyLabel.LabelControl = null;
                 else if(holder is RichEditBox)
                     ((RichEditBox)holder).StickyLabel.LabelControl = null;
                 else if(holder is RichComboBox)
                     ((RichComboBox)holder).StickyLabel.LabelControl = null;
                else if(holder is DatePicker)
                    ((DatePicker)holder).StickyLabel.LabelControl = null;
            }
            
            StickyLabelManager.Instance.AddLabel(((StickyLabel)sender).LabelControl, this);	   
            this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
            this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
        }

        /// <summary>
        /// Moves and sizes the label control so it surrounds this box, with its text on the side
        /// given by Alignment. It does nothing while the guard is off, before initialization or
        /// without a label control. The guard stays off during the work so the label's own
        /// LocationChanged cannot move the box back; any exception detaches the label control, and
        /// finally re-enables the guard.
        /// </summary>
        public void UpdateLabelControl()
        {        
            if(!m_CanUpdateLabelControl)
                return;

            try
            {
                if(StickyLabel == null || StickyLabel.LabelControl == null || !m_Initialized)
                    return;
            
                m_CanUpdateLabelControl = false; 
                StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged; 
 
                int width = 0;
                int height = 0;
                int borderOffset = 0;
                
                // With a border the label reaches two pixels past the box on each side it wraps.
                if(StickyLabel.Border)            
                    borderOffset = 2;
            
                // For a Label, the text width is the measured display width plus 2 and the height
                // is the text height plus 1, measured in a box 20 pixels larger than
                // MeasureString's size. MiddleCenter is shown as MiddleLeft.
                if(StickyLabel.LabelControl is Label)
                {
                    Label label = (Label)StickyLabel.LabelControl;            
                    label.AutoSize = false;
                    label.SetTextAlign(StickyLabel.Alignment);
                    if(StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                        label.SetTextAlign(ContentAlignment.MiddleLeft);
                    Graphics g = Graphics.FromHwnd(label.Handle);
                    SizeF textSize = g.MeasureString(label.Text, label.Style.Font);               

                    Region r;
                    Point p = 
                        RuntimeEngine.MeasureDisplayString(
                        g, label.Text, label.Style.Font, 
                        (int)textSize.Width + 20, 
                        (int)textSize.Height + 20, out r);
                    width = p.X + 2;               
                    height = (int)textSize.Height + 1;
                    g.Dispose();        
                }
                else if(StickyLabel.LabelControl is RichLabel)
                {
                    RichLabel label = (RichLabel)StickyLabel.LabelControl;                
                    if(StickyLabel.Alignment == ContentAlignment.BottomCenter)
                    {
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.BottomLeft)
                    {
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Near);
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Far);
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.MiddleCenter || 
                            StickyLabel.Alignment == ContentAlignment.MiddleLeft)
                    {                        
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Middle);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Near);
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Middle);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Far);
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.TopCenter)
                    {
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.TopLeft)
                    {
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Near);
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        label.Style.SetParagraphAlignment(ParagraphAlignment.Far);
                    }

                    Graphics g = Graphics.FromHwnd(label.Handle);
                    SizeF textSize = g.MeasureString(label.TextUnformatted, label.Style.Font);
                    Region r;
                    width = 
                        RuntimeEngine.MeasureDisplayString(
                        g, label.TextUnformatted, label.Style.Font, 
                        (int)textSize.Width + 20, 
                        (int)textSize.Height + 20, out r).X + 2;
                    height = (int)textSize.Height + 1;                
                    g.Dispose();
                }
            
                // AutoSize sizes the label from the measured text. Example MiddleLeft: box Left
                // 100, Width 121, Height 20, text width 40 and a border give label Left 58, Width
                // 165 and Height 24, so it ends two pixels past the box's right edge at 223.
                if(this.StickyLabel.AutoSize)
                {
                    if(StickyLabel.Alignment == ContentAlignment.MiddleLeft || 
                        StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        StickyLabel.LabelControl.Left = 
                            Left - width - 2;
                        StickyLabel.LabelControl.Top = 
                            Top - borderOffset;                
                        StickyLabel.LabelControl.Width = 
                            Width + width + 2 * borderOffset;

                        StickyLabel.LabelControl.Height = Height + 2 * borderOffset;
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        StickyLabel.LabelControl.Left = 
                            Left - borderOffset;
                        StickyLabel.LabelControl.Top = 
                            Top - borderOffset;                     
                        StickyLabel.LabelControl.Width = 
                            Right - this.StickyLabel.LabelControl.Left + 2 + borderOffset + width;
                        StickyLabel.LabelControl.Height = Height + 2 * borderOffset;
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.TopLeft || 
                        StickyLabel.Alignment == ContentAlignment.TopCenter || 
                        StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        StickyLabel.LabelControl.Left = 
                            Left - borderOffset;
                        // The label starts above the box by the text height plus four pixels.
                        // Example: box Top 50 and text height 13 give label Top 33.
                        StickyLabel.LabelControl.Top = 
                            Top - 2 - height - 2;                   
                        StickyLabel.LabelControl.Width = Width + 2 * borderOffset;
                        StickyLabel.LabelControl.Height = 
                            Height + 3 + 2 * borderOffset + height;
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.BottomRight || 
                        StickyLabel.Alignment == ContentAlignment.BottomLeft || 
                        StickyLabel.Alignment == ContentAlignment.BottomCenter)
                    {
                        StickyLabel.LabelControl.Left = 
                            Left - borderOffset;
                        StickyLabel.LabelControl.Top = 
                            Top - borderOffset;
                        StickyLabel.LabelControl.Width = 
                            Width + 2 * borderOffset;                    
                        StickyLabel.LabelControl.Height = 
                            Height + 2 * borderOffset + height;
                    }                    
                }
                else
                {                
                    if(StickyLabel.Alignment == ContentAlignment.MiddleLeft || 
                        StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        StickyLabel.LabelControl.Width = 
                            StickyLabel.Size + Width + 2 * borderOffset;
                        StickyLabel.LabelControl.Left = 
                            Left - borderOffset - StickyLabel.Size;
                        StickyLabel.LabelControl.Top = 
                            Top - borderOffset;
                        StickyLabel.LabelControl.Height = Height + 2 * borderOffset;
                        if(StickyLabel.LabelControl is Label)
                        {
                            if(((Label)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOffice2000Shape ||
                                ((Label)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOfficeXPShape)
                                StickyLabel.LabelControl.Height += 1;
                        }
                        else if(StickyLabel.LabelControl is RichLabel)
                        {
                            if(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOffice2000Shape ||
                                ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOfficeXPShape)
                                StickyLabel.LabelControl.Height += 1;
                        }
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        StickyLabel.LabelControl.Left = 
                            Left - borderOffset;
                        StickyLabel.LabelControl.Top = 
                            Top - borderOffset;
                        StickyLabel.LabelControl.Width = 
                            Width + StickyLabel.Size + 2 * borderOffset;
                        StickyLabel.LabelControl.Height = Height + 2 * borderOffset;
                        if(StickyLabel.LabelControl is Label)
                        {
                            if(((Label)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOffice2000Shape ||
                                ((Label)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOfficeXPShape)
                                StickyLabel.LabelControl.Height += 1;
                        }
                        else if(StickyLabel.LabelControl is RichLabel)
                        {
                            if(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOffice2000Shape ||
                                ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.ChamferedOfficeXPShape)
                                StickyLabel.LabelControl.Height += 1;
                        }
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.TopLeft || 
                        StickyLabel.Alignment == ContentAlignment.TopCenter || 
                        StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        StickyLabel.LabelControl.Left = 
                            Left - borderOffset;
                        StickyLabel.LabelControl.Height = 
                            StickyLabel.Size + Height + 2 * borderOffset;
                        StickyLabel.LabelControl.Top = 
                            Top - borderOffset - StickyLabel.Size;                    
                        StickyLabel.LabelControl.Width = 
                            Width + 2 * borderOffset;
                        if(StickyLabel.LabelControl is Label)
                        {
                            if(((Label)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOffice2000Shape ||
                                ((Label)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOfficeXPShape)
                                StickyLabel.LabelControl.Width -= 1;
                        }
                        else if(StickyLabel.LabelControl is RichLabel)
                        {
                            if(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOffice2000Shape ||
                                ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOfficeXPShape)
                                StickyLabel.LabelControl.Height -= 1;
                        }
                    }
                    else if(StickyLabel.Alignment == ContentAlignment.BottomRight || 
                        StickyLabel.Alignment == ContentAlignment.BottomLeft || 
                        StickyLabel.Alignment == ContentAlignment.BottomCenter)
                    {
                        StickyLabel.LabelControl.Left = 
                            Left - borderOffset;
                        StickyLabel.LabelControl.Height = 
                            StickyLabel.Size + Height + 2 * borderOffset;
                        StickyLabel.LabelControl.Top = 
                            Top - borderOffset + 1;
                        StickyLabel.LabelControl.Width = Width + 2 * borderOffset;
                        if(StickyLabel.LabelControl is Label)
                        {
                            if(((Label)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOffice2000Shape ||
                                ((Label)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOfficeXPShape)
                                StickyLabel.LabelControl.Width -= 1;
                        }
                        else if(StickyLabel.LabelControl is RichLabel)
                        {
                            if(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOffice2000Shape ||
                                ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RectangleOfficeXPShape)
                                StickyLabel.LabelControl.Height -= 1;
                        }
                    }
                }
                // The label is moved to this control's parent, and the box is brought to the front
                // so it is drawn over the label that surrounds it.
                if(this.Parent != null)
                    StickyLabel.LabelControl.Parent = this.Parent;            
                BringToFront();
            
                // TextChanged was not removed at the top, so all four handlers are removed here
                // and re-added once each.
                StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;	  
                StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;	  
                StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
                StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
                StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
                StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
                m_CanUpdateLabelControl = true;   
            }
            catch   
            {
                // On failure the label control is detached from this control.
                if(this.StickyLabel != null)
                    this.StickyLabel.LabelControl = null;                  
            }
            finally
            {
                m_CanUpdateLabelControl = true;                
            }
        }

        private void LabelControl_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A text change alters the measured width, so the label is laid out again.
        /// </summary>
        private void LabelControl_TextChanged(object sender, EventArgs e)
        {
            UpdateLabelControl();
        }       

        /// <summary>
        /// When the label control moves to another parent the box follows it and then realigns; a
        /// null parent is ignored.
        /// </summary>
        private void LabelControl_ParentChanged(object sender, EventArgs e)
        {
            if(((Control)sender).Parent == null)
                return;
            this.Parent = ((Control)sender).Parent;
            LabelControl_LocationChanged(sender, e);
        }

        /// <summary>
        /// The inverse of UpdateLabelControl: when the label control moves, the box is placed
        /// inside it. Example MiddleLeft: label at x 58 with width 165, border offset 2 and box
        /// width 121 give Left = 58 + 165 - 2 - 121 = 100. The guard keeps the box's own move from
        /// repositioning the label.
        /// </summary>
        private void LabelControl_LocationChanged(object sender, EventArgs e)
        {
            Point p = ((Control)sender).Location;
            Size s = ((Control)sender).Size;
            if(StickyLabel.LabelControl == null)
                return;
            if(!m_CanUpdateLabelControl)
                return;
            m_CanUpdateLabelControl = false; 

            int borderOffset = 0;
            
            if(StickyLabel.Border)
                borderOffset = 2;

            if(StickyLabel.Alignment == ContentAlignment.MiddleLeft || 
                StickyLabel.Alignment == ContentAlignment.MiddleCenter)
            {
                Left = 
                    p.X + s.Width - borderOffset - this.Width;
                Top = 
                    p.Y + borderOffset;
            }
            else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
            {
                Left = 
                    p.X + borderOffset;
                Top = 
                    p.Y + borderOffset;
            }
            else if(StickyLabel.Alignment == ContentAlignment.TopLeft || 
                StickyLabel.Alignment == ContentAlignment.TopCenter || 
                StickyLabel.Alignment == ContentAlignment.TopRight)
            {
                Left = 
                    p.X + borderOffset;
                Top = 
                    p.Y + s.Height - 2 * borderOffset - Height + 1;
            }
            else if(StickyLabel.Alignment == ContentAlignment.BottomRight || 
                StickyLabel.Alignment == ContentAlignment.BottomLeft || 
                StickyLabel.Alignment == ContentAlignment.BottomCenter)
            {
                Left = 
                    p.X + borderOffset;
                Top = 
                    p.Y + borderOffset;
            }
            BringToFront();     
            m_CanUpdateLabelControl = true;
      
       }


        #region Data-Style Properties
        /// <summary>
        /// Get or sets the style of the control.
        /// </summary>    
        [Description("Gets or sets the style of the control.")]    
        [System.ComponentModel.Category("Appearance")]
        public ComboBoxStyle Style
        {
            get
            {
                return m_Style;
            }
            // Re-subscribes so later changes of the new style reach OnInvalidateStyle and the old
            // one's no longer do.
            set
            {
                if(m_Style != null)
                    m_Style.Invalidate -= new EventHandler(OnInvalidateStyle);
                m_Style = value;
                if(m_Style != null)
                    m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
            }
        }
		
		/// <summary>
		/// Check if drop down is active
		/// </summary>        
		[Browsable(false)]
		internal virtual bool Active
		{
			// True while the popup is open.
			get
			{
				return 
					m_DropDownControl.IsActive;
			}
		}

        /// <summary>
        /// Gets the ListItems of the RinchComboBox.
        /// </summary>        
        [Category("Data")]
        [Description("Gets or sets items of the ComboBox.")]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design", 
             typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ArrayList Items
        {
            // Returns the live list; changes show when m_List is next refilled from GetItems. The
            // setter throws, so the designer fills the list through Content serialization.
            get
            {
                return m_Items;
            }
            set
            {
                throw new NotSupportedException("Method Set on Items is not supported.");
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the user can give the
        /// focus to this control using the TAB key. 
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.")]
        public bool TabStop
        {
            // Maps to the text box's tab stop, since the button never takes one.
            get
            {
                return m_TextBox.TabStop;
            }
            set
            {
                m_TextBox.TabStop = value;
            }
        }
		
		/// <summary>
		/// Gets or sets the current text in the combo box.
		/// </summary>
		[Description("Gets or sets the text of the control.")]    
		[System.ComponentModel.Category("Appearance")]
        public override string Text
        {
            // Read from the text box so typed text is returned; the setter also sets the base text
            // so this control's TextChanged fires.
            get
            {
                return m_TextBox.Text;
            }
            set
            {
                base.Text = value;
                m_TextBox.Text = value;
            }
        }

        /// <summary>
        /// Get or sets the left mark object for the control.
        /// </summary>    
        [Description("Gets or sets the left mark object for the control.")]    
        [System.ComponentModel.Category("Appearance")]
        public Mark LeftMark
        {
            get
            {
                return m_LeftMark;
            }
            set
            {
                if(m_LeftMark != null)
                    m_LeftMark.Invalidate -= new EventHandler(OnInvalidateStyle);
                m_LeftMark = value;
                if(m_LeftMark != null)
                    m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
            }
        }

        /// <summary>
        /// Get or sets the right mark object for the control.
        /// </summary>    
        [Description("Gets or sets the right mark object for the control.")]    
        [System.ComponentModel.Category("Appearance")]
        public Mark RightMark
        {
            get
            {
                return m_RightMark;
            }
            set
            {
                if(m_RightMark != null)
                    m_RightMark.Invalidate -= new EventHandler(OnInvalidateStyle);
                m_RightMark = value;
                if(m_RightMark != null)
                    m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);
            }
        }
		
		/// <summary>
		/// Gets or sets the background color of the control.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor
		{
			get
			{                
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Appearance comes from Style, so BackColor, BackgroundImage, ForeColor and Font are
		/// hidden and never written by the designer; Font is overwritten from Style.Font by
		/// RecalcLayout anyway.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the cursor that is displayed when the mouse pointer is over the control.
		/// </summary>
		[Description("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]    
		[System.ComponentModel.Category("Appearance")]
        public new Cursor Cursor
        {
            // The getter reads the text box cursor; the setter sets both, and
            // ShouldSerializeCursor writes it only when it differs from the IBeam set in the
            // constructor.
            get
            {
                return m_TextBox.Cursor;
            }
            set
            {
                base.Cursor = value;
                m_TextBox.Cursor = value;
                m_TextBox.Invalidate();
            }
        }

		private bool ShouldSerializeCursor()
		{
			return Cursor != Cursors.IBeam;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		private bool ShouldSerializeBackgroundImage()
		{
			return false;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		private bool ShouldSerializeForeColor()
		{
			return false;
		}

		/// <summary>
		/// Gets a value indicating whether the control has input focus.
		/// </summary>
		[Browsable(false)]
		public override bool Focused
		{
			get
			{
				// Focus sits in the child text box, so ContainsFocus is reported.
				return this.ContainsFocus;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether control's elements are aligned to support locales using right-to-left fonts.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(RightToLeft.No)]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		private bool ShouldSerializeFont()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets a value specifying the style of the combo box.
		/// </summary>
		[Description("Gets or sets a value specifying the style of the combo box.")]    
		[System.ComponentModel.Category("Appearance")]
		[DefaultValue(DropDownMode.DropDown)]
		public DropDownMode DropDownMode
		{
			get
			{
				return m_DropDownMode;
			}
			// DropDownList makes the text box read-only so the value can only come from the list;
			// any other mode makes it editable, overwriting a ReadOnly set earlier.
			set
			{
				m_DropDownMode = value;
				if(m_DropDownMode == DropDownMode.DropDownList)
					m_TextBox.ReadOnly = true;
				else
					m_TextBox.ReadOnly = false;
			}
		}

		/// <summary>
		/// Gets or sets the width of the drop down panel
		/// Default is -1 specifying to fit it with control
		/// </summary>
		[Description("Gets or sets the width of the drop down panel Default is -1 specifying to fit it with control.")]    
		[DefaultValue(-1)]
		[System.ComponentModel.Category("Appearance")]
		public int DropDownWidth
		{
			get
			{
				return m_DropDownWidth;
			}
			set
			{
				// Values below -1 are clamped to -1, which means the control's width; 0 and above
				// are used as given. Example: -5 becomes -1.
				m_DropDownWidth = value;
				if(m_DropDownWidth < -1)
					m_DropDownWidth = -1;
			}
		}

		private int GetDropDownWidth()
		{
			if(m_DropDownWidth == -1)
				return Width;
			else
				return m_DropDownWidth;
		}
		
		/// <summary>
		/// Gets or sets the number of single line visible items.
		/// If there are multiple line items, the number defines
		/// number of lines visible.
		/// </summary>
		[Description("Gets or sets the number of single line visible items. If there are multiple line items, the number defines number of lines visible.")]
		[DefaultValue(5)]
		[System.ComponentModel.Category("Appearance")]
		public int DropDownVisibleItems
		{
			get
			{
				return m_DropDownVisibleItems;
			}
			set
			{
				m_DropDownVisibleItems = value;
			}
		}

		/// <summary>
		/// Each row is the list item font height plus 7, plus two pixels of frame. Example: font
		/// height 13 and 5 visible items give (13 + 7) * 5 + 2 = 102.
		/// </summary>
		private int GetDropDownHeight()
		{
			return 
				(this.Style.ListStyle.ItemStyle.Font.Height + 7) 
				* (this.DropDownVisibleItems) + 2;
		}

		/// <summary>
		/// Gets or sets the index specifying the currently selected item.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets the index specifying the currently selected item.")]
		[DefaultValue(-1)]
		[Browsable(false)]
		public int SelectedIndex
		{
			get
			{
				return m_SelectedIndex;
			}
			// Fills m_List first when it is empty so an index set before any drop-down has rows to
			// select. The value indexes m_List, which is in sorted order when Sorted is on;
			// SelectCurrent then stores the matching position in GetItems order.
			set
			{
				RichListBoxItemCollection cItems = this.GetItems();
				if(m_List.Items.Count == 0)       
				{
					foreach (RichListBoxItem item in cItems)
						m_List.Items.Add(item);
				}
				m_List.SelectedIndex = value;
				SelectCurrent();
			}
		}		

		/// <summary>
		/// Gets or sets currently selected value when the DataSource is used
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(null)]
		public object SelectedValue
		{
			// Finds the list's selected item within GetItems and returns its mapped value; null
			// when nothing is selected or the item is not a data-source item. The lookup relies on
			// the same item objects being used as map keys.
			get
			{						
				int index = m_List.SelectedItem == null ? -1 : GetItems().IndexOf(m_List.SelectedItem);
				if(index < 0 || index > GetItems().Count - 1)
					return null;

				RichListBoxItem item = GetItems()[index];

				return m_MapItem2Value[item];
			}
			set
			{
				// Ignored when the value is null or there is no DataSource. The first item whose
				// mapped value Equals the given value is selected and committed; without a match
				// the selection is left as is. Example: 7 selects the item "Ann" from the table
				// example.
				if(value == null)
					return;

				if(this.DataSource == null)
					return;

				RichListBoxItemCollection cItems = GetItems();
				if(m_List.Items.Count == 0)       
				{
					foreach (RichListBoxItem item in cItems)
						m_List.Items.Add(item);
				}
				foreach (RichListBoxItem item in cItems)
				{
					object o = m_MapItem2Value[item];					
					if(value.Equals(o))
					{
						int index = cItems.IndexOf(item);
						if(index < 0 || index > GetItems().Count - 1)
							return;
						m_List.SelectedItem = item;							
						SelectCurrent();
						return;
					}
				}
			}
		}		

		/// <summary>
		/// Item at m_SelectedIndex in GetItems order, or null when out of range.
		/// </summary>
		internal RichListBoxItem SelectedRichItem
		{
			get
			{
				int index = m_SelectedIndex;
				if(index < 0 || index > GetItems().Count - 1)
					return null;
				return this.GetItems()[index];
			}
		}

		/// <summary>
		/// Gets or sets currently selected item
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedItem
		{
			// Returns the selected item's text, not the original object from Items or the data
			// source.
			get
			{
				int index = m_SelectedIndex;
				if(index < 0 || index > GetItems().Count - 1)
					return null;
				return this.GetItems()[index].Text;
			}
			set
			{
				// With a DataSource the item is matched by its text against value.ToString().
				// Otherwise value is located in m_Items by Equals, the list is sorted when needed,
				// and the index is translated into the list's display position by text, the first
				// duplicate text winning.
				if(value == null)
					return;
				if(DataSource != null)
				{
                    foreach (RichListBoxItem item in this.GetItems())
					{
						if(item.Text == value.ToString())
						{
							int index = this.GetItems().IndexOf(item);
							if(index < 0 || index > GetItems().Count - 1)
								break;
							m_List.SelectedItem = item;							
							SelectCurrent();
							break;
						}
					}
					return;
				}
				int srchindex = m_Items.IndexOf(value);
				if(srchindex < 0 || srchindex > m_Items.Count - 1)
					return;
				if(m_List.Items.Count == 0)       
				{
                    foreach (RichListBoxItem item in this.GetItems())
						m_List.Items.Add(item);
				}
				if(m_Sorted && !m_ItemsSorted)
				{
					m_List.Sort();
					m_ItemsSorted = true;
				}				
				int listIndex = srchindex;
				if(m_Sorted)
				{
					string srchText = m_Items[srchindex].ToString();
					for(int j = 0; j < m_List.Items.Count; j++)
					{
						if(m_List.Items[j].Text == srchText)
						{
							listIndex = j;
							break;
						}
					}
				}
				m_List.SelectedIndex = listIndex;
				SelectCurrent();
			}
		}

		/// <summary>
		/// Gets or sets whether the control has items sorted.
		/// </summary>
		[Description("Gets or sets whether the control has items sorted.")]    
		[System.ComponentModel.Category("Behavior")]
		[DefaultValue(false)]
		public bool Sorted
		{
			get
			{
				return m_Sorted;
			}
			// Passed to m_List so its own sorting follows the same setting.
			set
			{
				m_Sorted = value;
				m_List.Sorted = value;
				Invalidate();
			}
		}

        /// <summary>
        /// Gets or sets the width of the caret in editor.
        /// </summary>
        [Description("Gets or sets the width of the caret in editor.")]    
        [System.ComponentModel.Category("Appearance")]
        [DefaultValue(1)]
        public int CaretWidth
        {
            get
            {
                return m_TextBox.CaretWidth;
            }
            set
            {
                m_TextBox.CaretWidth = value;
                m_TextBox.Invalidate();
            }
        }
        
        /// <summary>
        /// Gets or sets the color of the caret in editor.
        /// </summary>
        [Description("Gets or sets the color of the caret in editor.")]    
        [System.ComponentModel.Category("Appearance")]        
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color CaretColor
        {
            get
            {
                return m_TextBox.CaretColor;
            }
            set
            {                
                m_TextBox.CaretColor = value;
                m_TextBox.Invalidate();
            }
        }        

        private bool ShouldSerializeCaretColor()
        {
            return m_TextBox.CaretColor != Color.Black;
        }
        
		/// <summary>
		/// Gets or sets how text is aligned in a control.
		/// </summary>
		[Description("Gets or sets how text is aligned in a control.")]    
		[System.ComponentModel.Category("Appearance")]
		[DefaultValue(HorizontalAlignment.Left)]
		public HorizontalAlignment TextAlign
		{
			get
			{
				return m_TextBox.TextAlign;
			}
			set
			{
				m_TextBox.TextAlign = value;
				// The text box font is reset to Style.Font along with the alignment.
				m_TextBox.Font = this.Style.Font;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets whether the control modifies the case of characters as they are typed.
		/// </summary>
		[Description("Gets or sets whether the control modifies the case of characters as they are typed.")]    
		[System.ComponentModel.Category("Behavior")]
        [DefaultValue(CharacterCasing.Normal)]
		public CharacterCasing CharacterCasing
		{
			get
			{
				return m_TextBox.CharacterCasing;
			}
			set
			{
				m_TextBox.CharacterCasing = value;
				m_TextBox.Invalidate();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of characters the user can type or paste into the text box control.
		/// </summary>
		[Description("Gets or sets the maximum number of characters the user can type or paste into the text box control.")]    
		[System.ComponentModel.Category("Behavior")]
        [DefaultValue(32767)]
		public int MaxLength
		{
			get
			{
				return m_TextBox.MaxLength; 
			}
			set
			{
				m_TextBox.MaxLength = value;
				m_TextBox.Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether text in the text box is read-only.
		/// </summary>
		[Description("Gets or sets a value indicating whether text in the text box is read-only.")]    
		[System.ComponentModel.Category("Behavior")]
        [DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return m_TextBox.ReadOnly;
			}
			set
			{
				m_TextBox.ReadOnly = value;
				m_TextBox.Invalidate();
			}
		}		
		
		/// <summary>
		/// Gets or sets the Input Char default is '_'
		/// </summary>
		[Description("Gets or sets the Input Char default is '_'")]
		[System.ComponentModel.Category("Masked Edit")]		
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue('_')]
		public char MaskInputChar
		{
			get
			{
				return m_TextBox.InputChar;			
			}
			set
			{
				m_TextBox.InputChar = value;
				m_TextBox.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the Mask. InputMask
		/// Char definition:
		/// 0-digit required, 9-digit optional,
		/// L-lower case letter (a-z) required, l-lower case letter optional,
		/// U-upper case letter (A-Z) required, u-upper case letter optional,
		/// A-any case letter required, a-any case letter optional,
		/// D-letter or digit required, d-letter or digit optional,
		/// C-any char including punctuation, \-escape char Used for literal mask
		/// chars ex: \\0 for literal 0 in mask
		/// </summary>
		[Description("Gets or sets the Mask. InputMask Char definition:0-digit required, 9-digit optional, L-lower case letter (a-z) required, l-lower case letter optional, U-upper case letter (A-Z) required, u-upper case letter optional, A-any case letter required, a-any case letter optional, D-letter or digit required, d-letter or digit optional, C-any char including punctuation, \\-escape char Used for literal mask chars ex: \\0 for literal 0 in mask")]
		[DefaultValue("")]
		[System.ComponentModel.Category("Masked Edit")]		
		[RefreshProperties(RefreshProperties.All)]
		public string Mask
		{
			get
			{
				return m_TextBox.InputMask;				
			}
			set
			{
				m_TextBox.InputMask = value;
				m_TextBox.Invalidate();
			}
		}

		/// <summary>
		/// Gets whether the masked text is valid
		/// </summary>
		[Browsable(false)]
		[System.ComponentModel.Category("Masked Edit")]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsValid
		{
			get
			{
				return m_TextBox.IsValid;
			}
		}
		
		/// <summary>
		/// Gets the masked text value
		/// </summary>
		[Browsable(false)]
		[System.ComponentModel.Category("Masked Edit")]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Value
		{
			get
			{
				return m_TextBox.Value;
			}
		}		

		/// <summary>
		/// Gets or sets the object from which to draw the items.
		/// </summary>
		[Category("Data")]
		[Description("DataSource associated with the control.")]
		[DefaultValue(null)]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public object DataSource
		{
			get
			{
				return this.m_DataSource;
			}
			// Only IList and IListSource are accepted; anything else throws. Assigning the same
			// reference only repaints. A new source clears Items and the popup list and rebuilds
			// through SetData, so DisplayMember and ValueMember must be set before DataSource.
			set
			{
				if(value != null && !(value is IList) && 
					!(value is IListSource))
				{
					throw new Exception("Not supported data type for data binding. Use valid IList or IListSource object only.");
				}				
				if(m_DataSource != value)
				{
					m_DataSource = value;
					
					m_Items.Clear();
					m_List.Items.Clear();
					SetData();
				}
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets a string that specifies the property
		/// of the data source whose contents you want to display.
		/// </summary>
		[Category("Data")]
		[DefaultValue("")]
		[Description("Gets or sets a string that specifies the property of the data source whose contents you want to display.")]
		[TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", 
			   typeof(System.Drawing.Design.UITypeEditor))]
		public string DisplayMember
		{
			get
			{
				return m_DisplayMember;
			}
			set
			{
				// Null is stored as an empty string, which SetData treats as "use ToString".
				// Changing it does not rebuild existing items.
				if(value == null)
					value = "";
				m_DisplayMember = value;				
			}
		}

		/// <summary>
		/// Gets or sets a string that specifies the property
		/// of the data source from which to draw the value.
		/// </summary>
		[Category("Data")]
		[DefaultValue("")]
		[Description("Gets or sets a string that specifies the property of the data source from which to draw the value.")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", 
			   typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueMember
		{
			get
			{
				return m_ValueMember;
			}
			set
			{
				// Null is stored as an empty string; like DisplayMember, a change takes effect
				// only when DataSource is next set.
				if(value == null)
					value = "";
				m_ValueMember = value;
			}
		}

		#endregion

        /// <summary>
        /// The bottom of the text, where the designer puts the baseline snap line.
        /// </summary>
        internal int BaseLine
        {
            get { return m_TextBox.Bottom; }
        }

        /// <summary>
        /// Marks the box as loaded, as the designer does while it paints.
        /// </summary>
        internal void Initialized()
        {
            m_Initialized = true;
        }

        #region ISupportInitialize Members

        /// <summary>
        /// Signals the object that initialization is starting.
        /// </summary>
        public void BeginInit()
        {
            // Clears the flag so UpdateLabelControl does nothing while properties are being
            // loaded.
            m_Initialized = false;
        }

        /// <summary>
        /// Signals the object that initialization is complete.
        /// </summary>
        public void EndInit()
        {
            // Finishes loading: copies colors to the text box, re-hooks the label and its control,
            // registers the label control with StickyLabelManager, refills and sorts the list,
            // highlights the current text and only then marks the control initialized. Hooks are
            // removed before adding because the StickyLabel setter may already have added them
            // during loading.
            m_TextBox.BackColor = this.Style.BackColor;
            m_TextBox.ForeColor = this.Style.ForeColor;

            if(m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
                m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);

                m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
                m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);

                if(m_StickyLabel.LabelControl != null)
                {
                    StickyLabelManager.Instance.AddLabel(m_StickyLabel.LabelControl, this);	   

                    this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                    this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
                }
            }
            Invalidate();
            m_List.Items.Clear();
            foreach (RichListBoxItem item in this.GetItems())
                m_List.Items.Add(item);
            if(m_Sorted && !m_ItemsSorted)
            {
                m_List.Sort();
                m_ItemsSorted = true;
            }
            m_List.SelectByText(this.Text);

            m_Initialized = true;
        }

        #endregion

        
        /// <summary>
        /// Gets or sets the name of the FormManager style.
        /// </summary>    
        [Description("Gets or sets the name of the FormManager style.")]    
        [System.ComponentModel.Category("Appearance")]
        [Editor(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        public FormManagerStyle FormManagerStyle
        {
            get
            {
                return m_FormManagerStyle;
            }
            // Unregisters from the old style's FormManager and registers with the new one's, so
            // exactly one manager tracks this control.
            set
            {
                if(m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.RemoveControl(this);
                m_FormManagerStyle = value;
                if(m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.AddControl(this);
                this.Invalidate();
            }
        }

        private void ResetFormManagerStyle()
        {
            FormManagerStyle = null;
        }

        /// <summary>
        /// Each preset starts from SetDefaultStyle and then overrides only border and back colors.
        /// </summary>
        public void SetMoneyBlueStyle()
        {
            SetDefaultStyle();
            Style.BorderColor = Color.CornflowerBlue;
        }

        public void SetLightSkyStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.LightCyan;
            Style.BorderColor = Color.CornflowerBlue;
        }

        public void SetRedAlertStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.MistyRose;
            Style.BorderColor = Color.Red;
        }

        public void SetOrangeBoxStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.NavajoWhite;
            Style.BorderColor = Color.DarkOrange;
        }
		
		/// <summary>
		/// Replaces the style with a new default one while keeping the current text color.
		/// </summary>
		public void SetDefaultStyle()
		{
			Color c = this.Style.ForeColor;
			Style = new ComboBoxStyle();
			Style.ForeColor = c;
		}

        /// <summary>
        /// Copies settings, marks, label and style from another combo box, takes its parent and
        /// size, and moves this control down by its own height plus 10 from its current location.
        /// Example: Height 20 at y 50 moves it to y 80. DataSource, ValueMember and Items are not
        /// copied.
        /// </summary>
        internal void ApplyBox(ComboBox combo)
        {
            this.CaretColor = combo.CaretColor;
            this.CaretWidth = combo.CaretWidth;
            this.DisplayMember = combo.DisplayMember;
            this.DropDownVisibleItems = combo.DropDownVisibleItems;
            this.DropDownMode = combo.DropDownMode;
            this.DropDownWidth = combo.DropDownWidth;
            this.CharacterCasing = combo.CharacterCasing;
            this.Mask = combo.Mask;
            this.MaskInputChar = combo.MaskInputChar;
            this.MaxLength = combo.MaxLength;
            this.ReadOnly = combo.ReadOnly;
            this.Sorted = combo.Sorted;
            this.StickyLabel.ApplyStyle(combo.StickyLabel);
            this.Text = combo.Text;
            this.TextAlign = combo.TextAlign;
            this.LeftMark.ApplyStyle(combo.LeftMark);
            this.RightMark.ApplyStyle(combo.RightMark);            
            this.Style.ApplyStyle(combo.Style);
            this.Parent = combo.Parent;
            this.Size = combo.Size;
            Point p =  this.Location;
            p.Offset(0, Height + 10);
            this.Location = p;
        }

        #region IControlDescription Members

        /// <summary>
        /// Gets or sets the desctiption of the control.
        /// It is then used in the ControlHighlight component when DescriptionControl is set. 
        /// </summary>
        [Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]    
        [System.ComponentModel.Category("Appearance")]
        public string Description
        {
            get
            {
                // Text read from this control by the highlight feature through
                // IControlDescription.
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        #endregion

        /// <summary>
        /// When true, painting uses Style colors instead of FormManagerStyle's.
        /// </summary>
        private bool m_ControlHighlight;
        /// <summary>
        /// Gets or sets whether the control highlight effect is enabled.
        /// </summary>    
        public bool ControlHighlight
        {
            get
            {
                return m_ControlHighlight;
            }
            set
            {
                m_ControlHighlight = value;
            }
        }
    }	
	#endregion
}
