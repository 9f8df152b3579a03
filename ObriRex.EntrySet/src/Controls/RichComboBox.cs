/*
 * Combines a RichEditBox for typing and a ComboBoxButton that opens a DropDownPopupContainer
 * holding one reused RichListBox, and paints its own background, border, shadow, corner marks and
 * progress bar around them. Items come either from the Items ArrayList or from a DataSource that
 * SetData flattens into display strings, list items and an item-to-value map; GetItems chooses
 * between the two and is the reference order for SelectedIndex. Choosing an entry by click, Enter,
 * arrow keys or the index setter runs through SelectCurrent, which writes Text and m_SelectedIndex
 * and raises SelectedIndexChanged. Mouse, key, focus and drag events of the inner text box are
 * forwarded so the composite behaves as one control. An attached sticky label is sized around the
 * control and kept in step by paired handlers guarded by m_CanUpdateLabelControl, and they act
 * only after EndInit or Initialized has set m_Initialized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.ComboBoxInternal;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;
using ObriRex.EntrySet.Lists;
using TimingManager = ObriRex.EntrySet.Common.TimingManager;
using TimingEventArgs = ObriRex.EntrySet.Common.TimingEventArgs;
using DrawUtils = ObriRex.EntrySet.Common.DrawUtils;


namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents combo box with text box for entering text and drop down panel providing list of possible values to fill in.
    /// The control provides additional features to combo box to make the result user interface more impressive and user
    /// friendly.
    /// </summary>
    /// <example>
    ///     <para>Following example shows how to do a simple combo box.</para>
    ///     <code>
    ///         RichComboBox myComboBox = new RichComboBox();
    ///         myComboBox.Items.Add("One");
    ///         myComboBox.Items.Add("Two");
    ///         myComboBox.Items.Add("Three");
    ///         myComboBox.Items.Add("Many");
    ///         myComboBox.Location = new Point(10, 20);
    ///         myComboBox.Show();
    ///         this.Controls.Add(myComboBox);
    ///     </code>
    /// </example>
    [DefaultProperty("Style")]
    [ToolboxBitmap(typeof(RichComboBox), "EntrySet_Controls.bmp")]
    [Designer(typeof (RichComboBoxDesigner))]
    [LicenseProvider(typeof (EncryptedLicenseProvider))]
    [LookupBindingProperties("DataSource", "DisplayMember", "ValueMember", "SelectedValue")]
    [DefaultBindingProperty("Text")]
    [DefaultEvent("SelectedIndexChanged")]
    [DefaultMember("")]
    [Serializable]
    public class RichComboBox : Control, ISupportInitialize, IFormManagerControl, IControlDescription,
                                IStickyLabelControl, IControlHighlight
    {
        /// <summary>
        /// Matches the signature of ScreenTipCtrlImpl.ShowUp so OnTooltipProc can pass that method
        /// to Control.Invoke, which runs it on the thread that owns this control's handle.
        /// </summary>
        internal delegate void RibbonTipDelegate(bool animate,
                                                 int delay);

        /// <summary>
        /// Never shown; it serves only as the key into TimingManager.Instance.Data, so the screen
        /// tip hover timer has its own TimingData slot that OnTextBoxMouseEnter starts and
        /// OnMouseLeave finishes.
        /// </summary>
        private Control m_Tooltip = new Control();
        private ComboBoxStyle m_Style = new ComboBoxStyle();
        private ScreenTip m_ScreenTip;
        /// <summary>
        /// Tip window built anew in OnTooltipProc each time a hover completes; OnMouseLeave hides
        /// it if it is still showing.
        /// </summary>
        private ScreenTipCtrlImpl m_ToolTip;
        /// <summary>
        /// Set when the pointer enters or hovers over the text box and cleared when it leaves;
        /// OnTooltipProc consumes it, so a tip appears only if the pointer is still over the text
        /// box when the timer fires.
        /// </summary>
        private bool m_MouseHover;
        /// <summary>
        /// Stops base MouseEnter from being raised twice when the pointer crosses from the
        /// control's own surface onto the inner text box or back.
        /// </summary>
        private bool m_MouseEnter;
        /// <summary>
        /// Set when the pointer leaves the text box or the button; the next OnMouseEnter is
        /// swallowed, because the pointer has only moved from a child onto the parent.
        /// </summary>
        private bool m_TextBoxLeave;
        private ComboBoxInternal.ComboBoxButton m_Button;
        private RichEditBox m_TextBox;
        /// <summary>
        /// False until the first paint; OnPaint then runs RecalcLayout once, so geometry is right
        /// even if no resize happened after the handle was created.
        /// </summary>
        private bool m_RecalcLayout;
        private ArrayList m_Items = new ArrayList();
        /// <summary>
        /// m_Sorted is the requested setting; m_ItemsSorted records whether m_List has been sorted
        /// since the last Sort() call, so the list is sorted at most once per drop-down opening
        /// after a change.
        /// </summary>
        private bool m_Sorted;
        private bool m_ItemsSorted;
        private DropDownMode m_DropDownMode;
        /// <summary>
        /// Number of item rows GetDropDownHeight sizes the popup for when no height has been
        /// remembered yet.
        /// </summary>
        private int m_DropDownVisibleItems = 5;
        /// <summary>
        /// -1 means computed: the control's width for the popup width, and the row formula for the
        /// height. A user resize of the popup overwrites both through
        /// m_DropDownControl_SizeChanged, so the new size is reused on the next opening.
        /// </summary>
        private int m_DropDownWidth = -1;
        private int m_DropDownHeight = -1;
        /// <summary>
        /// Replaced by a fresh container on every opening in DropDown_MouseDown; this first
        /// instance only serves until then.
        /// </summary>
        private DropDownPopupContainer m_DropDownControl = new DropDownPopupContainer();
        /// <summary>
        /// The single list shown in every popup; it is reparented into each new container and
        /// refilled from GetItems before display, so its item order may be sorted and differ from
        /// GetItems order.
        /// </summary>
        private RichListBox m_List = new RichListBox();
        /// <summary>
        /// Index into GetItems order, not into m_List order; SelectCurrent and the SelectedIndex
        /// setter translate between the two by text when Sorted is on.
        /// </summary>
        private int m_SelectedIndex = -1;
        private string m_DropDownText = string.Empty;
        private string m_DisplayMember = string.Empty;
        private string m_ValueMember = string.Empty;
        /// <summary>
        /// Keyed by the exact RichListBoxItem objects SetData creates; values are the ValueMember
        /// field, or the whole row or list object when ValueMember is empty. Lookups work only with
        /// those same instances, which GetItems returns while a DataSource is set.
        /// </summary>
        private Hashtable m_MapItem2Value = new Hashtable();
        /// <summary>
        /// Display strings in the order SetData produced them; each new list item takes its text
        /// from the last entry added here.
        /// </summary>
        private ArrayList m_DataSourceItems = new ArrayList();
        private Mark m_LeftMark = new Mark();
        private Mark m_RightMark = new Mark();

        private object m_DataSource;
        /// <summary>
        /// Items built from the current data source; GetItems returns it whenever m_DataSource is
        /// non-null, and SetData rebuilds it from scratch on every refresh.
        /// </summary>
        private RichListBoxItemCollection m_DataSourceCollection;
        /// <summary>
        /// Hover state for the left mark's 6-pixel hot strip, so OnMouseMove raises the enter and
        /// leave events once per crossing instead of on every move.
        /// </summary>
        private bool m_LeftMarkMouseOver;
        /// <summary>
        /// Tooltip windows for the two marks; a still visible window blocks a second one from being
        /// created on re-entry.
        /// </summary>
        private TooltipWnd m_TooltipWndLeft;
        private TooltipWnd m_TooltipWndRight;
        private bool m_RightMarkMouseOver;
        /// <summary>
        /// Last pointer position in client coordinates, kept for placing the Strip-aligned mark
        /// tooltips at the pointer's height.
        /// </summary>
        private Point m_MousePos;
        /// <summary>
        /// Set by DisableControls; OnPaintBackground then draws the formatted text itself because
        /// the text box is hidden.
        /// </summary>
        private bool m_DesignDisabled;
        private StickyLabel m_StickyLabel;
        private FormManagerStyle m_FormManagerStyle;
        /// <summary>
        /// The four label handlers are stored once so the same delegate instances can be removed
        /// before being added again, which keeps them from being attached twice to the label
        /// control.
        /// </summary>
        private EventHandler m_EventSizeChanged;
        private EventHandler m_EventLocationChanged;
        private EventHandler m_EventParentChanged;
        private EventHandler m_EventTextChanged;
        /// <summary>
        /// Percentage from 0 to 100, clamped by ValueProgress; OnPaintBackground fills that share
        /// of the width from the left.
        /// </summary>
        private int m_ValueProgress;
        /// <summary>
        /// Flags applied by OnTextBoxGotFocus and OnTextBoxLostFocus; the default only selects the
        /// whole text on focus.
        /// </summary>
        private FocusBehavior m_FocusBehavior = FocusBehavior.SelectAll;
        /// <summary>
        /// Cleared when the text box gains focus and set by SelectCurrent; with DeleteAllRestore it
        /// decides on focus loss whether the text picked from the list is kept or the original is
        /// put back.
        /// </summary>
        private bool m_TextEdit;
        /// <summary>
        /// Text captured when the text box gains focus, so DeleteAllRestore can put it back on
        /// focus loss.
        /// </summary>
        private string m_OriginalText = string.Empty;
        /// <summary>
        /// Reentrancy guard shared by UpdateLabelControl and LabelControl_LocationChanged: each
        /// moves the other control, and without it moving one would bounce back through the other's
        /// LocationChanged handler.
        /// </summary>
        private bool m_CanUpdateLabelControl = true;

        /// <summary>
        /// Constructor for the RichComboBox.
        /// </summary>
        public RichComboBox()
        {
            // Repaints the whole control on resize and paints through an off-screen buffer, since
            // borders and marks are drawn relative to Width and Height.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
            // Bound once here so ClearStickyHandlers, OnLabelControlSet, UpdateLabelControl and
            // EndInit can detach exactly the instances they attached.
            m_EventSizeChanged = LabelControl_SizeChanged;
            m_EventLocationChanged = LabelControl_LocationChanged;
            m_EventParentChanged = LabelControl_ParentChanged;
            m_EventTextChanged = LabelControl_TextChanged;
            m_ScreenTip = new ScreenTip();
            RuntimeEngine.Run(GetType(), this);

            // Creates m_Button and m_TextBox; the subscriptions below need both to exist.
            InitializeComponent();
            m_Button.MouseDown += DropDown_MouseDown;
            m_Button.MouseUp += DropDown_MouseUp;
            m_Button.MouseLeave += m_Button_MouseLeave;
            m_Button.TabStop = false;
            // Style, both marks and the sticky label all report changes through OnInvalidateStyle,
            // which relayouts, repaints and repositions the label.
            m_Style.Invalidate += OnInvalidateStyle;
            m_LeftMark.Invalidate += OnInvalidateStyle;
            m_RightMark.Invalidate += OnInvalidateStyle;
            m_StickyLabel = new StickyLabel();
            m_StickyLabel.Invalidate += OnInvalidateStyle;
            // Provisional size; RecalcLayout later replaces Height with Style.Font.Height + 7.
            Size = new Size(121, 20);
            Cursor = Cursors.IBeam;
            m_Button.Cursor = Cursors.Arrow;
            // Goes through the Text override, which sets base.Text and the text box's formatted
            // text together.
            Text = string.Empty;
            m_TextBox.Visible = true;
        }

        /// <summary>
        ///     Disposes the control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child controls and regions are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (m_TextBox != null)
                {
                    m_TextBox.Dispose();
                    m_TextBox = null;
                }
                if (m_Button != null)
                {
                    if (m_Button.Region != null)
                        m_Button.Region.Dispose();

                    m_Button.Dispose();

                    if (
                        Region !=
                        null)
                        Region.Dispose();
                }
                if (Region != null)
                    Region.Dispose();

                m_DropDownControl = null;
            }
            base.Dispose(disposing);
        }

        #region ComponentDesigner generated code

        /// <summary>
        /// Builds the text box and button with placeholder positions that RecalcLayout later
        /// replaces, and hooks every text box event so each can be forwarded as this control's own
        /// event.
        /// </summary>
        private void InitializeComponent()
        {
            m_Button = new ComboBoxButton();
            m_TextBox = new RichEditBox();
            m_TextBox.ScrollBars = ScrollBars.None;
            SuspendLayout();
            // 
            // m_Button
            // 
            m_Button.Location = new Point(64, 4);
            m_Button.Name = "m_Button";
            m_Button.TabIndex = 1;
            m_Button.Text = "";
            // 
            // m_TextBox
            // 
            m_TextBox.BackColor = Color.WhiteSmoke;
            m_TextBox.Location = new Point(2, 3);
            m_TextBox.TabIndex = 0;
            m_TextBox.Style.BackColor = Color.WhiteSmoke;
            m_TextBox.Style.FillStyle = FillStyle.Flat;
            m_TextBox.Style.BorderStyle = BorderStyle.None;
            m_TextBox.MouseDown += OnTextBoxMouseDown;
            m_TextBox.MouseEnter += OnTextBoxMouseEnter;
            m_TextBox.MouseHover += OnTextBoxMouseHover;
            m_TextBox.MouseLeave += OnTextBoxMouseLeave;
            m_TextBox.MouseMove += OnTextBoxMouseMove;
            m_TextBox.MouseUp += OnTextBoxMouseUp;
            m_TextBox.MouseWheel += OnTextBoxMouseWheel;
            m_TextBox.KeyDown += OnTextBoxKeyDown;
            m_TextBox.KeyPress += OnTextBoxKeyPress;
            m_TextBox.KeyUp += OnTextBoxKeyUp;
            m_TextBox.GotFocus += OnTextBoxGotFocus;
            m_TextBox.LostFocus += OnTextBoxLostFocus;
            m_TextBox.Click += OnTextBoxClick;
            m_TextBox.DoubleClick += OnTextBoxDoubleClick;
            m_TextBox.DragDrop += OnTextBoxDragDrop;
            m_TextBox.DragEnter += OnTextBoxDragEnter;
            m_TextBox.DragLeave += OnTextBoxDragLeave;
            m_TextBox.DragOver += OnTextBoxDragOver;
            m_TextBox.Enter += OnTextBoxEnter;
            m_TextBox.Leave += OnTextBoxLeave;
            m_TextBox.FontChanged += OnTextBoxFontChanged;
            m_TextBox.TextChanged += OnTextBoxTextChanged;
            Controls.Add(m_Button);
            Controls.Add(m_TextBox);
            Name = "RichComboBox";
            Size = new Size(144, 32);
            ResumeLayout(false);
            m_TextBox.BringToFront();
        }

        #endregion

        /// <summary>
        /// Timer callback started in OnTextBoxMouseEnter. Clearing m_MouseHover first means one
        /// hover produces at most one tip; nothing shows when the pointer already left
        /// (OnTextBoxMouseLeave cleared the flag) or the ScreenTip is inactive.
        /// </summary>
        private void OnTooltipProc(TimingData sender,
                                   TimingEventArgs a)
        {
            if (!m_MouseHover)
                return;
            m_MouseHover = false;
            if (!m_ScreenTip.Active)
                return;
            m_ToolTip = new ScreenTipCtrlImpl(m_ScreenTip, this);
            RibbonTipDelegate del = m_ToolTip.ShowUp;
            // Runs ShowUp through Invoke with no animation and 3000 as its delay argument.
            Invoke(del,
                   new object[]
                       {
                           false,
                           3000
                       });
        }


        /// <summary>
        /// Raises validated event for out of focus behavior.
        /// </summary>
        /// <param name="e">Argument of the event.</param>
        protected override void OnValidated(EventArgs e)
        {
            // After validation, pushes the current control values of all data bindings to their
            // sources, so a bound Text is committed when focus leaves the control.
            base.OnValidated(e);
            foreach (Binding binding in DataBindings)
                binding.WriteValue();
        }


        /// <summary>
        /// Switches to a display-only mode: the button stops reacting, the text box is hidden and
        /// its fore color follows Style, and OnPaintBackground takes over drawing the text.
        /// </summary>
        internal void DisableControls()
        {
            m_DesignDisabled = true;
            m_Button.Enabled = false;
            m_TextBox.Visible = false;
            m_TextBox.Style.ForeColor = Style.ForeColor;
        }

        /// <summary>
        /// Rebuilds all data-source caches; clearing first means every early return leaves the
        /// control with no items. Specific types are tested before the IList and IListSource
        /// fallbacks because BindingSource is itself an IList and DataTable and DataSet are
        /// IListSource, and each needs its own unwrapping.
        /// </summary>
        private void SetData()
        {
            m_DataSourceItems.Clear();
            m_DataSourceCollection = null;
            m_MapItem2Value.Clear();
            m_List.Items.Clear();
            if (m_DataSource == null)
                return;
            // Anything that is neither a list nor a list source yields an empty list; the
            // DataSource setter throws for such values, but DisplayMember and ValueMember also
            // call this method.
            if (m_DataSource != null && !(m_DataSource is IList) && !(m_DataSource is IListSource))
                return;
            if (m_DataSource is DataTable)
            {
                DataTable dataTable = m_DataSource as DataTable;
                SetData(dataTable);
            }
            else if (m_DataSource is BindingSource)
            {
                BindingSource bindingSource = m_DataSource as BindingSource;
                SetData(bindingSource);
            }
            else if (m_DataSource is DataSet)
            {
                // A DataSet with no tables leaves the control empty; otherwise only its first
                // table is used.
                if (((DataSet) m_DataSource).Tables.Count == 0)
                    return;
                DataTable dataTable = ((DataSet) m_DataSource).Tables[0];
                SetData(dataTable);
            }
            else if (m_DataSource is IList)
            {
                IList iList = m_DataSource as IList;
                SetData(iList);
            }
            else if (m_DataSource is IListSource)
            {
                IListSource listSource = m_DataSource as IListSource;
                // Any other list source is read through the list it exposes and treated like a
                // plain list.
                IList iList = listSource.GetList();
                SetData(iList);
            }
            // Copies the freshly built items into the drop-down list; m_DataSourceCollection is
            // set on every path that reaches here.
            foreach (RichListBoxItem item in GetItems())
                m_List.Items.Add(item);
        }

        /// <summary>
        /// Reads a BindingSource through its underlying table when there is one, so rows are read
        /// by column name; a DataSet source uses the table named by DataMember, and anything else
        /// falls back to the BindingSource's own list.
        /// </summary>
        private void SetData(BindingSource source)
        {
            m_DataSourceCollection = new RichListBoxItemCollection();
            if (source.DataSource is DataTable)
            {
                SetData(source.DataSource as DataTable);
                return;
            }
            if (source.DataSource is DataSet)
            {
                DataSet ds = source.DataSource as DataSet;
                SetData(ds.Tables[source.DataMember]);
                return;
            }
            SetData(source.List);
        }

        /// <summary>
        /// For each row, the display text comes from the DisplayMember column, else from
        /// row.ToString(), and the value from the ValueMember column, else the whole row. Both
        /// members must name existing columns, since DataRow's string indexer throws for unknown
        /// names. Example: DisplayMember "Name", ValueMember "Id", row {Id = 7, Name = "Ann"} gives
        /// an item "Ann" mapped to 7.
        /// </summary>
        private void SetData(DataTable table)
        {
            m_DataSourceCollection = new RichListBoxItemCollection();
            foreach (DataRow row in table.Rows)
            {
                if (row == null)
                    continue;
                if (m_DisplayMember == null || m_DisplayMember == string.Empty)
                    m_DataSourceItems.Add(row.ToString());
                else
                {
                    object o0 = row[m_DisplayMember];
                    // A database null is DBNull.Value rather than null, so such a cell shows as
                    // the empty string that DBNull.ToString returns.
                    if (o0 == null)
                        m_DataSourceItems.Add(row.ToString());
                    else
                        m_DataSourceItems.Add(o0.ToString());
                }
                // Takes its text from the string just appended, keeping m_DataSourceItems, the
                // collection and the map in step.
                RichListBoxItem item = new RichListBoxItem(m_DataSourceItems[m_DataSourceItems.Count - 1] as string);
                if (m_ValueMember == null || m_ValueMember == string.Empty)
                    m_MapItem2Value.Add(item, row);
                else
                    m_MapItem2Value.Add(item, row[m_ValueMember]);
                m_DataSourceCollection.Add(item);
            }
        }

        /// <summary>
        /// Same scheme as the DataTable overload, but members are looked up through TypeDescriptor,
        /// so a missing property falls back to ToString for display and to null for the value
        /// instead of throwing. Null entries are skipped, so positions can shift: a list [a, null,
        /// b] yields items a at 0 and b at 1.
        /// </summary>
        private void SetData(IList list)
        {
            m_DataSourceCollection = new RichListBoxItemCollection();
            foreach (object o in list)
            {
                if (o == null)
                    continue;
                if (m_DisplayMember == null || m_DisplayMember == string.Empty)
                    m_DataSourceItems.Add(o.ToString());
                else
                {
                    // Find with ignoreCase false, so the member name must match the property
                    // name's case exactly.
                    PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(o).Find(m_DisplayMember, false);
                    object o0 = propertyDescriptor == null ? null : propertyDescriptor.GetValue(o);
                    if (o0 == null)
                        m_DataSourceItems.Add(o.ToString());
                    else
                        m_DataSourceItems.Add(o0.ToString());
                }
                RichListBoxItem item = new RichListBoxItem(m_DataSourceItems[m_DataSourceItems.Count - 1] as string);
                if (m_ValueMember == null || m_ValueMember == string.Empty)
                    m_MapItem2Value.Add(item, o);
                else
                {
                    PropertyDescriptor valueDescriptor = TypeDescriptor.GetProperties(o).Find(m_ValueMember, false);
                    m_MapItem2Value.Add(item, valueDescriptor == null ? null : valueDescriptor.GetValue(o));
                }
                m_DataSourceCollection.Add(item);
            }
        }

        /// <summary>
        /// With a data source, returns the cached collection whose instances are the keys of
        /// m_MapItem2Value. Otherwise it builds a new collection from m_Items via ToString on every
        /// call, so those items carry no values and are new objects each time.
        /// </summary>
        private RichListBoxItemCollection GetItems()
        {
            if (m_DataSource != null)
                return m_DataSourceCollection;
            RichListBoxItemCollection collection = new RichListBoxItemCollection();
            foreach (object o0 in m_Items)
                collection.Add(new RichListBoxItem(o0.ToString()));
            return collection;
        }

        /// <summary>
        /// Any style, mark or label change relayouts, repaints the children, forces Font back to
        /// Style.Font and repositions the sticky label.
        /// </summary>
        private void OnInvalidateStyle(object sender,
                                       EventArgs e)
        {
            RecalcLayout();
            Invalidate(true);
            m_Button.Invalidate();
            Font = Style.Font;
            UpdateLabelControl();
        }

        /// <summary>
        /// The button is repainted with the control, because its look can depend on this control's
        /// state.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            m_Button.Invalidate();
        }

        /// <summary>
        /// Resizing runs RecalcLayout, which resets Height from the font, so only the width of a
        /// resize takes effect. The button is raised above the text box and the label follows.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RecalcLayout();
            m_Button.BringToFront();
            UpdateLabelControl();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Repaints because the design-disabled mode draws the text on the background.
            Invalidate();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Moves the sticky label along with the control.
            m_Button.BringToFront();
            UpdateLabelControl();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // While RuntimeEngine.EvalEnd is true, nothing is drawn beyond the base paint. The
            // first paint runs one layout pass and asks for another paint, then border, marks and
            // shadow are drawn in that order, so the shadow lies on top.
            using (PerformanceCounter pc = new PerformanceCounter("RichComboBox"))
            {
                base.OnPaint(e);
                if (RuntimeEngine.EvalEnd)
                    return;
                if (!m_RecalcLayout)
                {
                    m_RecalcLayout = true;
                    RecalcLayout();
                    Invalidate();
                }
                OnPaintBorder(e);
                OnPaintMarkers(e);
                OnPaintShadow(e);
            }
        }

        /// <summary>
        /// Each edge is drawn for its own value, for the corner value that includes it, and for
        /// Full; for example TopLeft draws the top and left edges, BottomRight the right and bottom
        /// edges.
        /// </summary>
        private void OnPaintShadow(PaintEventArgs e)
        {
            if (Style.Shadow == Shadow.None)
                return;
            if (Style.Shadow == Shadow.Top || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowTop(e.Graphics, 1, 1, Width - 2, Color.Black);

            if (Style.Shadow == Shadow.Left || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowLeft(e.Graphics, 1, 1, Height - 2, Color.Black);

            if (Style.Shadow == Shadow.Right || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowRight(e.Graphics, Width - 2, 1, Height - 2, Color.Black);

            if (Style.Shadow == Shadow.Bottom || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowBottom(e.Graphics, 1, Height - 2, Width - 2, Color.Black);
        }

        /// <summary>
        /// Override painting background.
        /// </summary>
        /// <param name="pevent">Paint event.</param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Background is layered: a disabled control gets a flat light gray fill and nothing
            // else; otherwise the FormManagerStyle fill (or Style's when there is none or
            // highlighting is on), then the progress overlay, then the text in design-disabled
            // mode.
            base.OnPaintBackground(pevent);
            if (RuntimeEngine.EvalEnd)
                return;
            if (!Enabled)
            {
                AreaPainter.PaintRectangle(pevent.Graphics,
                                           0,
                                           0,
                                           Width,
                                           Height,
                                           Shape.Classic,
                                           FillStyle.Flat,
                                           Color.LightGray,
                                           Color.LightGray,
                                           BorderStyle.None,
                                           Color.Gray);

                return;
            }
            // m_ControlHighlight switches painting from the form manager's shared style back to
            // the control's own Style.
            if (FormManagerStyle != null && !m_ControlHighlight)
            {
                AreaPainter.PaintRectangle(pevent.Graphics,
                                           0,
                                           0,
                                           Width,
                                           Height,
                                           Shape.Classic,
                                           FormManagerStyle.FillStyle,
                                           FormManagerStyle.BackColor,
                                           FormManagerStyle.FadeColor,
                                           BorderStyle.None,
                                           Color.Transparent);
            }
            else
            {
                AreaPainter.PaintRectangle(pevent.Graphics,
                                           0,
                                           0,
                                           Width,
                                           Height,
                                           Shape.Classic,
                                           Style.FillStyle,
                                           Style.BackColor,
                                           Style.FadeColor,
                                           BorderStyle.None,
                                           Color.Transparent);
            }


            // Fill width is Width/100 × percent, truncated: Width 121 at 40 percent gives 48.4,
            // drawn as 48 pixels.
            if (m_ValueProgress > 0)
                AreaPainter.PaintRectangle(pevent.Graphics,
                                           0,
                                           0,
                                           (int) ((Width/100d)*m_ValueProgress),
                                           Height,
                                           Shape.Classic,
                                           Style.ProgressStyle.FillStyle,
                                           Style.ProgressStyle.BackColor,
                                           Style.ProgressStyle.FadeColor,
                                           BorderStyle.None,
                                           Style.BorderColor);
            // The text box is hidden in this mode, so its formatted text is rendered into an image
            // Width-2 by Height-1 pixels, left aligned, vertically centered and trimmed with an
            // ellipsis, then drawn at (1, 0).
            if (m_DesignDisabled)
            {
                Brush brush = new SolidBrush(m_Style.ForeColor);
                // The FormManagerStyle fore color replaces Style's under the same rule as the
                // fill.
                if (FormManagerStyle != null && !m_ControlHighlight)
                {
                    brush.Dispose();
                    brush = new SolidBrush(FormManagerStyle.ForeColor);
                }
                CharacterFormat cf = new CharacterFormat(m_Style.Font, brush, 0, HotkeyPrefix.None, true);
                ParagraphFormat pf = new ParagraphFormat(ParagraphAlignment.Left,
                                                         ParagraphVerticalAlignment.Center, false, true,
                                                         StringTrimming.EllipsisCharacter, Brushes.Transparent);
                Image img = StringDrawUtils.GetInstance().DrawStringInRectangle(m_TextBox.TextFormatted,
                                                                                new SizeF(Width - 2, Height - 1), cf,
                                                                                pf);
                pevent.Graphics.DrawImage(img, 1, 0);
                img.Dispose();
                brush.Dispose();
                brush = null;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // A font change takes the same relayout and label path as a resize.
            OnResize(e);
        }

        protected virtual void OnPaintMarkers(PaintEventArgs e)
        {
            if (RuntimeEngine.EvalEnd)
                return;
            // Draws with anti-aliasing and restores the caller's smoothing mode at the end. Corner
            // marks are small triangles of five lines just inside the border, a Strip is a
            // two-pixel vertical bar, and any other alignment draws nothing.
            SmoothingMode mode = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Horizontal offset of the mark from its edge; zero on the left.
            int baseSum = 0;
            if (LeftMark.Visible)
            {
                Pen pen = new Pen(LeftMark.Style.Color);
                if (LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
                {
                    e.Graphics.DrawLine(pen, 2 + baseSum, 2, 6 + baseSum, 2);
                    e.Graphics.DrawLine(pen, 2 + baseSum, 3, 5 + baseSum, 3);
                    e.Graphics.DrawLine(pen, 2 + baseSum, 4, 4 + baseSum, 4);
                    e.Graphics.DrawLine(pen, 2 + baseSum, 5, 3 + baseSum, 5);
                    e.Graphics.DrawLine(pen, 2 + baseSum, 5, 2 + baseSum, 6);
                }
                else if (LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
                {
                    e.Graphics.DrawLine(pen, 2 + baseSum, Height - 3, 6 + baseSum, Height - 3);
                    e.Graphics.DrawLine(pen, 2 + baseSum, Height - 4, 5 + baseSum, Height - 4);
                    e.Graphics.DrawLine(pen, 2 + baseSum, Height - 5, 4 + baseSum, Height - 5);
                    e.Graphics.DrawLine(pen, 2 + baseSum, Height - 6, 3 + baseSum, Height - 6);
                    e.Graphics.DrawLine(pen, 2 + baseSum, Height - 5, 2 + baseSum, Height - 7);
                }
                else if (LeftMark.Style.Alignment == MarkAlignment.Strip)
                {
                    e.Graphics.DrawLine(pen, 2 + baseSum, 2, 2 + baseSum, Height - 3);
                    e.Graphics.DrawLine(pen, 3 + baseSum, 2, 3 + baseSum, Height - 3);
                }
                pen.Dispose();
                pen = null;
            }
            if (RightMark.Visible)
            {
                // Shifts the right mark left of the button: Width 121 with a 14-pixel button gives
                // baseSum 16, so an UpperCorner mark starts at x = 121 - 3 - 16 = 102.
                baseSum = m_Button.Width + 2;
                Pen pen = new Pen(RightMark.Style.Color);
                if (RightMark.Style.Alignment == MarkAlignment.UpperCorner)
                {
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, 2, Width - 7 - baseSum, 2);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, 3, Width - 6 - baseSum, 3);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, 4, Width - 5 - baseSum, 4);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, 5, Width - 4 - baseSum, 5);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, 5, Width - 3 - baseSum, 6);
                }
                else if (RightMark.Style.Alignment == MarkAlignment.LowerCorner)
                {
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, Height - 3, Width - 7 - baseSum, Height - 3);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, Height - 4, Width - 6 - baseSum, Height - 4);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, Height - 5, Width - 5 - baseSum, Height - 5);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, Height - 6, Width - 4 - baseSum, Height - 6);
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, Height - 6, Width - 3 - baseSum, Height - 7);
                }
                else if (RightMark.Style.Alignment == MarkAlignment.Strip)
                {
                    e.Graphics.DrawLine(pen, Width - 3 - baseSum, 2, Width - 3 - baseSum, Height - 3);
                    e.Graphics.DrawLine(pen, Width - 4 - baseSum, 2, Width - 4 - baseSum, Height - 3);
                }
                pen.Dispose();
                pen = null;
            }
            e.Graphics.SmoothingMode = mode;
        }

        protected virtual void OnPaintBorder(PaintEventArgs e)
        {
            // Chooses the border color with the later rule winning: Style.BorderColor, then
            // FormManagerStyle's when set and not highlighted, then gray when disabled. Classic
            // draws rectangles, Vista a path with corners cut by two pixels; border styles other
            // than Solid, Double and Dot draw nothing.
            if (RuntimeEngine.EvalEnd)
                return;
            int sx = 0;
            int sy = 0;
            int w = Width;
            int h = Height;

            Color borderColor = m_Style.BorderColor;
            if (FormManagerStyle != null && !m_ControlHighlight)
                borderColor = FormManagerStyle.BorderColor;
            if (!Enabled)
                borderColor = Color.Gray;

            if (m_Style.Theme == Theme.Classic)
            {
                if (m_Style.BorderStyle == BorderStyle.Solid)
                {
                    Pen borderPen = new Pen(borderColor);
                    // Width and height are reduced by one because DrawRectangle covers both edge
                    // pixels, so w - 1 keeps the right and bottom lines inside the control.
                    e.Graphics.DrawRectangle(borderPen, sx, sy, w - 1, h - 1);
                    borderPen.Dispose();
                    return;
                }
                if (m_Style.BorderStyle == BorderStyle.Double)
                {
                    Pen borderPen = new Pen(borderColor);
                    e.Graphics.DrawRectangle(borderPen, sx, sy, w - 1, h - 1);
                    e.Graphics.DrawRectangle(borderPen, sx + 1, sy + 1, w - 3, h - 3);
                    borderPen.Dispose();
                    return;
                }
                if (m_Style.BorderStyle == BorderStyle.Dot)
                {
                    Pen borderPen = new Pen(borderColor);
                    borderPen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(borderPen, sx, sy, w - 1, h - 1);
                    borderPen.Dispose();
                    return;
                }
            }
            else if (m_Style.Theme == Theme.Vista)
            {
                // Octagon whose corners are cut two pixels in, matching the clip region
                // RecalcLayout sets for the Vista theme.
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddLine(sx + 2, sy, sx + w - 2, sy);
                path.AddLine(sx + w - 1, sy + 2, sx + w - 1, sy + h - 3);
                path.AddLine(sx + w - 3, sy + h - 1, sx + 2, sy + h - 1);
                path.AddLine(sx, sy + h - 3, sx, sy + 2);
                path.CloseFigure();
                if (m_Style.BorderStyle == BorderStyle.Solid)
                {
                    Pen borderPen = new Pen(borderColor);
                    e.Graphics.DrawPath(borderPen, path);
                    borderPen.Dispose();
                    return;
                }
                if (m_Style.BorderStyle == BorderStyle.Double)
                {
                    Pen borderPen = new Pen(borderColor);
                    e.Graphics.DrawPath(borderPen, path);
                    // In the Vista theme the inner line of a Double border is a plain rectangle
                    // inside the cut-corner outline.
                    e.Graphics.DrawRectangle(borderPen, sx + 1, sy + 1, w - 3, h - 3);
                    borderPen.Dispose();
                    return;
                }
                if (m_Style.BorderStyle == BorderStyle.Dot)
                {
                    Pen borderPen = new Pen(borderColor);
                    borderPen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawPath(borderPen, path);
                    borderPen.Dispose();
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Lays out once the handle exists, because size and font may have been set before the
            // control was created.
            RecalcLayout();
        }

        private void RecalcLayout()
        {
            // Derives all geometry from Style.Font: the text box is font+3 high at (2, 2) and
            // Width-19 wide, the control font+7 high, and the button 14 wide at Width-16 and
            // Height-4 tall. With font height 13 that gives a 16-pixel text box, a 20-pixel
            // control and a 16-pixel button. The theme then picks the clip region.
            if (RuntimeEngine.EvalEnd)
                return;
            Font = m_TextBox.Font = Style.Font;
            m_TextBox.Height = Font.Height + 3;
            Height = Font.Height + 7;
            m_TextBox.Location = new Point(2, 2);
            m_TextBox.Width = Width - 19;
            m_Button.Location = new Point(Width - 16, 2);
            m_Button.Width = 14;
            m_Button.Height = Height - 4;
            if (Style.Theme == Theme.Classic)
            {
                // Classic uses the full rectangle as region; the previous Region is disposed
                // before being replaced.
                Region region = new Region(new Rectangle(0, 0, Width, Height));
                if (Region != null)
                    Region.Dispose();

                Region = region;
                return;
            }
            if (Style.Theme == Theme.Vista)
            {
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                int sx = 0;
                int sy = 0;
                int h = Height;
                int w = Width;
                // Uses w and h rather than w-1 and h-1 so the region encloses the border line
                // OnPaintBorder draws at w-1 and h-1.
                path.AddLine(sx + 2, sy, sx + w - 2, sy);
                path.AddLine(sx + w, sy + 2, sx + w, sy + h - 3);
                path.AddLine(sx + w - 3, sy + h, sx + 2, sy + h);
                path.AddLine(sx, sy + h - 3, sx, sy + 2);
                path.CloseFigure();
                if (Region != null)
                    Region.Dispose();

                Region = new Region(path);

                // Gives the button its own region, the full button rectangle minus a few single
                // pixels near its right corners, so its shape follows the cut corners of the Vista
                // frame.
                Rectangle rect = new Rectangle(0, 0, m_Button.Width, m_Button.Height);
                Region region = new Region(rect);
                region.Exclude(new Rectangle(m_Button.Width, 0, 1, 1));
                region.Exclude(new Rectangle(m_Button.Width - 1, 0, 1, 1));
                region.Exclude(new Rectangle(m_Button.Width, 1, 1, 1));

                region.Exclude(new Rectangle(m_Button.Width, m_Button.Height, 0, 1));
                region.Exclude(new Rectangle(m_Button.Width - 1, m_Button.Height - 1, 1, 1));
                region.Exclude(new Rectangle(m_Button.Width, m_Button.Height - 2, 1, 1));


                if (m_Button.Region != null)
                    m_Button.Region.Dispose();

                m_Button.Region = region;
            }
        }

        /// <summary>
        /// Gets index from point where the mouse is pointed. Overrode by derived controls.
        /// </summary>
        /// <param name="Y">Y coordinate of the point.</param>
        /// <returns>Index item that got mouse on it.</returns>
        protected virtual int GetIndexFromMouse(int Y)
        {
            // Uses a fixed x of 10, so only the row height matters; returns the index in m_List
            // order, or -1 when no item lies at that height.
            RichListBoxItem item = m_List.GetItemAtPoint(new Point(10, Y));
            if (item == null)
                return -1;
            return m_List.Items.IndexOf(item);
        }

        public void SelectAll()
        {
            // Selects the text in the inner text box.
            m_TextBox.SelectAll();
        }

        /// <summary>
        /// Causes the rich combo box to resort the items.
        /// </summary>
        public void Sort()
        {
            // Only marks the list as needing a sort; the sort itself happens on the next opening
            // of the drop-down, and nothing happens when Sorted is off.
            if (!m_Sorted)
                return;
            m_ItemsSorted = false;
        }

        /// <summary>
        /// Clears the drop down list so that its items are loaded again.
        /// </summary>
        public void UpdateItems()
        {
            // Only empties m_List; the next opening or the SelectedIndex setter refills it from
            // GetItems, which itself does not rebuild data-source items.
            m_List.Items.Clear();
        }

        /// <summary>
        /// Selects item from the list.
        /// </summary>
        protected virtual void SelectCurrent()
        {
            // Marks the text as chosen from the list so DeleteAllRestore keeps it on focus loss,
            // then maps the list selection back to GetItems order. When sorted the list order
            // differs, so the first item with the same text is used: items [c, a, b] show as [a,
            // b, c], and picking "a" at list index 0 yields index 1. Duplicate texts always
            // resolve to the first.
            m_TextEdit = true;
            if (m_List.SelectedItem == null)
                return;
            string newText = m_List.SelectedItem.Text;
            int newIndex = -1;
            if (Sorted)
            {
                RichListBoxItemCollection allItems = GetItems();
                for (int i = 0; i < allItems.Count; i++)
                    if (allItems[i].Text == newText)
                    {
                        newIndex = i;
                        break;
                    }
            }
            else
                newIndex = m_List.SelectedIndex;
            // The popup closes even when no matching index was found.
            m_DropDownControl.Hide();
            if (newIndex == -1)
                return;
            // Text is written even when the index has not changed, so re-picking the current item
            // replaces any typed text; SelectedIndexChanged is raised only for a new index.
            Text = newText;
            if (newIndex == SelectedIndex)
                return;
            m_SelectedIndex = newIndex;

            m_TextBox.TextFormatted = newText;
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// When true, painting uses the control's own Style instead of FormManagerStyle.
        /// </summary>
        private bool m_ControlHighlight;

        private void m_List_KeyDown(object sender,
                                    KeyEventArgs e)
        {
            // Enter in the open list commits the highlighted item.
            if (e.KeyCode == Keys.Return)
                SelectCurrent();
        }

        private void List_MouseDown(object o,
                                    MouseEventArgs e)
        {
            // A press of any mouse button in the list commits the item List_MouseMove has just
            // highlighted under the pointer.
            SelectCurrent();
        }

        internal bool ShowDropDown(Point p)
        {
            // Opens or closes the drop-down when p lies at or right of the button's left edge,
            // comparing only x in this control's client coordinates, and reports whether it did.
            if (m_Button.Location.X <= p.X)
            {
                DropDown_MouseDown(m_Button, null);
                return true;
            }
            return false;
        }

        private void DropDown_MouseUp(object sender,
                                      MouseEventArgs e)
        {
        }

        private void m_Button_MouseLeave(object sender,
                                         EventArgs e)
        {
            // Leaving the button toward the control's own surface counts as a move between parts,
            // so OnMouseEnter ignores it.
            m_TextBoxLeave = true;
        }

        private void DropDown_MouseDown(object sender,
                                        MouseEventArgs e)
        {
            // Toggles: a showing popup is closed. Otherwise a new popup is built, the list's style
            // is copied from Style.ListStyle so style changes show, DropDown is raised, the list
            // is refilled, sorted if needed and preselected, and the popup is placed on screen.
            // Handlers are removed before being added, so repeated openings never double them.
            m_Button.DropDown = true;
            if (m_DropDownControl.Shown)
            {
                m_DropDownControl.Hide();
                m_DropDownControl.Visible = false;
                return;
            }
            m_DropDownControl.Hidden -= m_DropDownControl_Hidden;
            DropDownPopupContainer oldDropDownControl = m_DropDownControl;
            m_DropDownControl = new DropDownPopupContainer();
            m_DropDownControl.Hidden += m_DropDownControl_Hidden;
            // Size is set before SizeChanged is hooked, so the computed default is not stored as a
            // remembered size; only later user resizes persist.
            m_DropDownControl.Size = new Size(GetDropDownWidth(), GetDropDownHeight());
            m_DropDownControl.SizeChanged -= m_DropDownControl_SizeChanged;
            m_DropDownControl.SizeChanged += m_DropDownControl_SizeChanged;
            m_DropDownControl.Text = m_DropDownText;
            // The list is moved into the new container before the old one is disposed, so it is no
            // longer among the disposed container's children.
            m_List.Parent = m_DropDownControl;
            oldDropDownControl.Dispose();
            m_List.KeyDown -= m_List_KeyDown;
            m_List.KeyDown += m_List_KeyDown;
            m_List.Style.BackColor = Style.ListStyle.BackColor;
            m_List.Style.FadeColor = Style.ListStyle.FadeColor;
            m_List.Style.FillStyle = Style.ListStyle.FillStyle;
            m_List.Style.ItemStyle.ForeColor = Style.ListStyle.ItemStyle.ForeColor;
            m_List.Style.ItemStyle.HotTrackBackColor = Color.Transparent;
            m_List.Style.ItemStyle.SelectionBackColor = Style.ListStyle.ItemStyle.SelectionBackColor;
            m_List.Style.ItemStyle.SelectionBorderColor = Style.ListStyle.ItemStyle.SelectionBorderColor;
            m_List.Style.ItemStyle.SelectionBorderStyle = Style.ListStyle.ItemStyle.SelectionBorderStyle;
            m_List.Style.ItemStyle.SelectionFadeColor = Style.ListStyle.ItemStyle.SelectionFadeColor;
            m_List.Style.ItemStyle.SelectionFillStyle = Style.ListStyle.ItemStyle.SelectionFillStyle;
            m_List.Style.ItemStyle.SelectionForeColor = Style.ListStyle.ItemStyle.SelectionForeColor;
            m_List.Style.ItemStyle.SelectionShape = Style.ListStyle.ItemStyle.SelectionShape;
            m_List.Style.BorderStyle = BorderStyle.None;
            m_List.Left = 1;
            m_List.Top = 1;
            // Fills the popup inside a one-pixel margin and leaves 13 pixels free at the bottom;
            // the anchors keep that layout when the popup is resized.
            m_List.Height = m_DropDownControl.Height - 13;
            m_List.Width = m_DropDownControl.Width - 2;
            m_List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_List.Visible = true;
            m_List.MouseMove -= List_MouseMove;
            m_List.MouseDown -= List_MouseDown;
            m_List.MouseMove += List_MouseMove;
            m_List.MouseDown += List_MouseDown;
            // Raised before the items are reloaded, so a handler that changes Items or DataSource
            // has its changes shown in this opening.
            if (DropDown != null)
                DropDown(this, EventArgs.Empty);
            m_List.Items.Clear();
            foreach (RichListBoxItem item in GetItems())
                m_List.Items.Add(item);

            if (m_Sorted && !m_ItemsSorted)
            {
                m_List.Sort();
                m_ItemsSorted = true;
            }

            // Highlights the list entry whose text equals the current Text.
            m_List.SelectByText(Text);
            // Computes screen coordinates from the parent's view of Location, so a parent is
            // required here.
            Point location = Parent.PointToScreen(Location);
            int y = location.Y + Height + 1;
            int x = location.X;
            Rectangle r = SystemInformation.VirtualScreen;
            int vHeight = r.Height;
            int vWidth = SystemInformation.VirtualScreen.Width;
            // Flips the popup above the control when it would pass the bottom of the virtual
            // screen: top 700, height 20 and popup 87 on a 768-pixel screen give y = 721, and 808
            // > 768, so y becomes 700 - 87 - 1 = 612.
            if (y + m_DropDownControl.Height > vHeight)
                y = location.Y - m_DropDownControl.Height - 1;
            // Shifts the popup left so its right edge stays one pixel inside the virtual screen
            // width.
            if (x + m_DropDownControl.Width > vWidth)
                x = vWidth - m_DropDownControl.Width - 1;
            m_DropDownControl.ShowUp(null, new Point(x, y), true);
            m_DropDownControl.Refresh();
        }

        private void m_DropDownControl_SizeChanged(object sender,
                                                    EventArgs e)
        {
            // Remembers a resized popup so GetDropDownWidth and GetDropDownHeight return this size
            // from now on instead of computing it.
            m_DropDownWidth = m_DropDownControl.Width;
            m_DropDownHeight = m_DropDownControl.Height;
        }

        private void List_MouseMove(object o,
                                    MouseEventArgs e)
        {
            // Highlight follows the pointer; any exception from setting the index is ignored, so
            // mouse movement never raises one.
            try
            {
                m_List.SelectedIndex = GetIndexFromMouse(e.Y);
            }
            catch
            {
            }
        }

        internal void ApplyBox(RichComboBox combo)
        {
            // Copies display settings, mode, sizes, sort flag, text and the styles of label, marks
            // and control from another combo; Items, DataSource and ValueMember are not copied.
            DisplayMember = combo.DisplayMember;
            DropDownVisibleItems = combo.DropDownVisibleItems;
            DropDownMode = combo.DropDownMode;
            DropDownWidth = combo.DropDownWidth;
            Sorted = combo.Sorted;
            StickyLabel.ApplyStyle(combo.StickyLabel);
            Text = combo.Text;
            LeftMark.ApplyStyle(combo.LeftMark);
            RightMark.ApplyStyle(combo.RightMark);
            Style.ApplyStyle(combo.Style);
        }

        private void m_DropDownControl_Hidden(object sender, EventArgs e)
        {
            // Resets the button to its normal look whenever the popup closes, whether by selection
            // or by clicking elsewhere.
            m_Button.DropDown = false;
            m_Button.SetState(ControlState.Default, false);
        }

        /// <summary>
        /// Processes keyboard arrows (up and down).
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Without Alt, Down and Up step SelectedIndex by one through its setter, which
            // selects, updates Text and raises the event; Alt+Down opens the drop-down and gives
            // the list the keyboard. Keys typed in the text box reach this method through
            // OnTextBoxKeyDown.
            base.OnKeyDown(e);
            if (!e.Alt)
            {
                if (e.KeyCode == Keys.Down)
                    SelectedIndex++;
                if (e.KeyCode == Keys.Up)
                    SelectedIndex--;
            }
            else
            {
                if (e.KeyCode == Keys.Down)
                {
                    DropDown_MouseDown(
                        this,
                        new MouseEventArgs(MouseButtons.Left,
                                           1,
                                           0,
                                           0,
                                           0));
                    m_List.Focus();
                }
            }
        }


        /// <summary>
        /// Is raised when drop down panel for the RichComboBox list of items is about to open.
        /// </summary>
        public event EventHandler DropDown;

        /// <summary>
        /// Is raised when the selected item changes.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Raises the mouse moved event.
        /// </summary>
        /// <param name="e">Mouse Event argument.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The left and right 6-pixel strips are the marks' hot zones; entering raises the
            // enter event once, every move inside raises the move event, and leaving raises the
            // leave event once, tracked by the two MouseOver flags. Moves over the text box go
            // straight to base.OnMouseMove and never reach this tracking.
            m_MousePos = new Point(e.X, e.Y);
            base.OnMouseMove(e);
            if (!m_LeftMark.Visible && !m_RightMark.Visible)
                return;
            if (m_LeftMark.Visible)
            {
                Rectangle rect = Rectangle.Empty;
                // Left hot strip: the first six columns over the full height.
                rect = new Rectangle(0, 0, 6, Height);
                if (rect.Contains(m_MousePos))
                {
                    if (!m_LeftMarkMouseOver)
                        OnLeftMarkMouseEnter(new CancelEventArgs(false));
                    OnLeftMarkMouseMove(e);
                    m_LeftMarkMouseOver = true;
                }
                else
                {
                    if (m_LeftMarkMouseOver)
                        OnLeftMarkMouseLeave(EventArgs.Empty);
                    m_LeftMarkMouseOver = false;
                }
            }
            if (m_RightMark.Visible)
            {
                Rectangle rect = Rectangle.Empty;
                // Right hot strip: the control's last six columns over the full height.
                rect = new Rectangle(Width - 6,
                                     0, 6,
                                     Height);
                if (rect.Contains(m_MousePos))
                {
                    if (!m_RightMarkMouseOver)
                        OnRightMarkMouseEnter(new CancelEventArgs(false));
                    OnRightMarkMouseMove(e);
                    m_RightMarkMouseOver = true;
                }
                else
                {
                    if (m_RightMarkMouseOver)
                        OnRightMarkMouseLeave(EventArgs.Empty);
                    m_RightMarkMouseOver = false;
                }
            }
        }

        /// <summary>
        /// Raises mouse enter event.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // A pointer returning from the text box or the button only moves between parts, so
            // base MouseEnter is not raised again.
            if (m_TextBoxLeave)
            {
                m_TextBoxLeave = false;
                return;
            }
            m_MouseEnter = true;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Raises mouse leave event.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Mark state is always reset, but if the cursor is still inside the control's screen
            // bounds, as when it has moved onto a child, the method stops there and neither raises
            // MouseLeave nor cancels the tip.
            m_MouseEnter = false;
            m_MouseHover = false;
            if (m_LeftMarkMouseOver)
                OnLeftMarkMouseLeave(EventArgs.Empty);
            m_LeftMarkMouseOver = false;
            if (m_RightMarkMouseOver)
                OnRightMarkMouseLeave(EventArgs.Empty);
            m_RightMarkMouseOver = false;
            Point p = Cursor.Position;
            // Bounds are taken in screen coordinates to compare with Cursor.Position.
            Rectangle rect = new Rectangle(Parent.PointToScreen(Location), Size);
            if (rect.Contains(p))
                return;
            base.OnMouseLeave(e);
            m_MouseHover = false;
            TimingData timingData = TimingManager.Instance.Data[m_Tooltip];
            // Locks the same TimingData that OnTextBoxMouseEnter locks when starting the timer,
            // then finishes the timing and hides a tip that is already showing.
            lock (timingData)
            {
                timingData.FinishTiming(2001);
                if (m_ToolTip != null && m_ToolTip.ShownUp)
                    m_ToolTip.HideUp();
            }
        }


        /// <summary>
        /// Occurs when the mouse pointer enters the left mark region.
        /// </summary>
        [Category("Left Mark")]
        public event CancelEventHandler LeftMarkMouseEnter;

        /// <summary>
        /// Called when the mouse pointer enters the region of the left mark.
        /// </summary>
        protected virtual void OnLeftMarkMouseEnter(CancelEventArgs e)
        {
            // The event is raised first so a handler can set Cancel. No tooltip appears when the
            // mark has no tooltip text, when cancelled, or while an earlier window is still
            // visible. UpperCorner places it Font.Height + 8 above the control, Strip Font.Height
            // + 12 above the pointer, LowerCorner two pixels below the control, all at the
            // control's left screen edge with 5000 as the final argument.
            if (LeftMarkMouseEnter != null)
                LeftMarkMouseEnter(this, e);

            if (m_LeftMark.Tooltip == string.Empty || m_LeftMark.Tooltip == null)
                return;
            if (e.Cancel)
                return;
            if (m_TooltipWndLeft != null)
            {
                if (m_TooltipWndLeft.Visible)
                    return;
            }

            // A new window is created for each display.
            m_TooltipWndLeft = new TooltipWnd();

            if (m_LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
            {
                Point pp = Parent.PointToScreen(Location);
                m_TooltipWndLeft.Show(pp.X, pp.Y - Style.Font.Height - 8, m_LeftMark.Style.TooltipForeColor,
                                      m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor, Style.Font,
                                      m_LeftMark.Tooltip, 5000);
            }
            else if (m_LeftMark.Style.Alignment == MarkAlignment.Strip)
            {
                // Converts the stored client-coordinate pointer to screen coordinates for the
                // Strip placement.
                Point p0 = PointToScreen(m_MousePos);
                Point pp = Parent.PointToScreen(Location);
                m_TooltipWndLeft.Show(pp.X, p0.Y - Style.Font.Height - 12, m_LeftMark.Style.TooltipForeColor,
                                      m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor, Style.Font,
                                      m_LeftMark.Tooltip, 5000);
            }
            else if (m_LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
            {
                Point pp = Parent.PointToScreen(Location);
                m_TooltipWndLeft.Show(pp.X, pp.Y + Height + 2, m_LeftMark.Style.TooltipForeColor,
                                      m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor, Style.Font,
                                      m_LeftMark.Tooltip, 5000);
            }
        }


        /// <summary>
        /// Called when the mouse pointer is moved across the left mark area.
        /// </summary>
        [Category("Left Mark")]
        public event MouseEventHandler LeftMarkMouseMove;

        /// <summary>
        /// Called when the mouse pointer is moved across the left mark area.
        /// </summary>
        protected virtual void OnLeftMarkMouseMove(MouseEventArgs e)
        {
            if (LeftMarkMouseMove != null)
                LeftMarkMouseMove(this, e);
        }

        /// <summary>
        /// Occurs when the mouse pointer leaves the left mark area.
        /// </summary>
        [Category("Left Mark")]
        public event EventHandler LeftMarkMouseLeave;

        /// <summary>
        /// Called when the mouse pointer leaves the left mark area.
        /// </summary>
        protected virtual void OnLeftMarkMouseLeave(EventArgs e)
        {
            if (LeftMarkMouseLeave != null)
                LeftMarkMouseLeave(this, e);
        }

        /// <summary>
        /// Occurs when the mouse pointer enters the right mark region.
        /// </summary>
        [Category("Right Mark")]
        public event CancelEventHandler RightMarkMouseEnter;

        /// <summary>
        /// Called when the mouse pointer enters the region of the right mark.
        /// </summary>
        protected virtual void OnRightMarkMouseEnter(CancelEventArgs e)
        {
            // Mirrors OnLeftMarkMouseEnter, with the tooltip anchored at the control's right
            // screen edge, pp.X + Width.
            if (RightMarkMouseEnter != null)
                RightMarkMouseEnter(this, e);

            if (m_RightMark.Tooltip == string.Empty || m_RightMark.Tooltip == null)
                return;
            if (e.Cancel)
                return;
            if (m_TooltipWndRight != null)
            {
                if (m_TooltipWndRight.Visible)
                    return;
            }

            m_TooltipWndRight = new TooltipWnd();

            if (m_RightMark.Style.Alignment == MarkAlignment.UpperCorner)
            {
                Point pp = Parent.PointToScreen(Location);
                m_TooltipWndRight.Show(pp.X + Width, pp.Y - Style.Font.Height - 8, m_RightMark.Style.TooltipForeColor,
                                       m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor,
                                       Style.Font, m_RightMark.Tooltip, 5000);
            }
            else if (m_RightMark.Style.Alignment == MarkAlignment.Strip)
            {
                Point p0 = PointToScreen(m_MousePos);
                Point pp = Parent.PointToScreen(Location);
                m_TooltipWndRight.Show(pp.X + Width, p0.Y - Style.Font.Height - 12, m_RightMark.Style.TooltipForeColor,
                                       m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor,
                                       Style.Font, m_RightMark.Tooltip, 5000);
            }
            else if (m_RightMark.Style.Alignment == MarkAlignment.LowerCorner)
            {
                Point pp = Parent.PointToScreen(Location);
                m_TooltipWndRight.Show(pp.X + Width, pp.Y + Height + 2, m_RightMark.Style.TooltipForeColor,
                                       m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor,
                                       Style.Font, m_RightMark.Tooltip, 5000);
            }
        }


        /// <summary>
        /// Called when the mouse pointer is moved across the right mark area.
        /// </summary>
        [Category("Right Mark")]
        public event MouseEventHandler RightMarkMouseMove;

        /// <summary>
        /// Called when the mouse pointer is moved across the right mark area.
        /// </summary>
        protected virtual void OnRightMarkMouseMove(MouseEventArgs e)
        {
            if (RightMarkMouseMove != null)
                RightMarkMouseMove(this, e);
        }

        /// <summary>
        /// Occurs when the mouse pointer leaves the right mark area.
        /// </summary>
        [Category("Right Mark")]
        public event EventHandler RightMarkMouseLeave;

        /// <summary>
        /// Called when the mouse pointer leaves the right mark area.
        /// </summary>
        protected virtual void OnRightMarkMouseLeave(EventArgs e)
        {
            if (RightMarkMouseLeave != null)
                RightMarkMouseLeave(this, e);
        }

        private void OnTextBoxMouseDown(object sender,
                                        MouseEventArgs e)
        {
            // Mouse arguments pass through unchanged, so coordinates stay relative to the text
            // box, which sits at (2, 2) inside the control.
            OnMouseDown(e);
        }

        private void OnTextBoxMouseEnter(object sender,
                                         EventArgs e)
        {
            // Raises base MouseEnter only for the first entry, then starts the hover timer with
            // OnTooltipProc as callback when a ScreenTip is active and no hover is pending yet.
            if (m_MouseEnter)
                return;
            m_MouseEnter = true;
            base.OnMouseEnter(EventArgs.Empty);
            Invalidate();
            if (!m_ScreenTip.Active)
                return;
            if (m_MouseHover)
                return;
            m_MouseHover = true;
            TimingData timingData = TimingManager.Instance.Data[m_Tooltip];
            lock (timingData)
                timingData.InitTiming(OnTooltipProc,
                                      1300, 1299);
        }

        private void OnTextBoxMouseHover(object sender,
                                         EventArgs e)
        {
            // Hovering copies the control's base cursor into the text box before the hover event
            // is raised as the control's own.
            m_TextBox.Cursor = base.Cursor;
            m_MouseHover = true;
            OnMouseHover(e);
        }

        private void OnTextBoxMouseLeave(object sender,
                                         EventArgs e)
        {
            // Marks the move toward the parent so OnMouseEnter skips it, and cancels any pending
            // tip.
            m_TextBoxLeave = true;
            m_MouseHover = false;
            Invalidate();
        }

        private void OnTextBoxMouseMove(object sender,
                                        MouseEventArgs e)
        {
            // Calls the base implementation directly, so the mark hot-zone tracking in OnMouseMove
            // is not run for moves over the text box.
            base.OnMouseMove(e);
        }

        private void OnTextBoxMouseUp(object sender,
                                      MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void OnTextBoxMouseWheel(object sender,
                                         MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        private void OnTextBoxKeyDown(object sender,
                                      KeyEventArgs e)
        {
            // Forwards text box keys so arrow navigation and Alt+Down work while typing.
            OnKeyDown(e);
        }

        /// <summary>
        /// Processes sub controls (child controls) key messages.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg,
                                              Keys keyData)
        {
            // Shift+Tab moves focus to the previous tab stop relative to this control, with nested
            // controls and wrap-around, and reports the key as handled; the control must be on a
            // form for FindForm to return one.
            if (keyData == (Keys.Tab | Keys.Shift))
            {
                FindForm().SelectNextControl(this, false, true, true, true);
                return true;
            }
            return base.ProcessCmdKey(ref msg,
                                      keyData);
        }


        private void OnTextBoxKeyPress(object sender,
                                       KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void OnTextBoxKeyUp(object sender,
                                    KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        /// <summary>
        /// Raises the GotFocus event.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Focus given to the composite is passed on to the text box after its colors are
            // synced with Style; the GotFocus event itself is raised from OnTextBoxGotFocus.
            m_TextBox.Visible = true;
            m_TextBox.Style.BackColor = Style.BackColor;
            m_TextBox.Style.FadeColor = Style.FadeColor;
            m_TextBox.Refresh();
            m_TextBox.Focus();
        }

        private void OnTextBoxGotFocus(object sender,
                                       EventArgs e)
        {
            // Clears the chosen-from-list flag and saves the text, then applies the FocusBehavior
            // flags in this order: clear the text, move the caret to start or end, select all.
            // Flags combine, so DeleteAll with SelectAll clears the text and leaves nothing to
            // select.
            m_TextEdit = false;
            m_OriginalText = Text;
            if ((FocusBehavior & FocusBehavior.DeleteAll) == FocusBehavior.DeleteAll)
                Text = string.Empty;
            if ((FocusBehavior & FocusBehavior.DeleteAllRestore) == FocusBehavior.DeleteAllRestore)
                Text = string.Empty;
            if ((FocusBehavior & FocusBehavior.MoveFirst) == FocusBehavior.MoveFirst)
                m_TextBox.SelectionStart = 0;
            if ((FocusBehavior & FocusBehavior.MoveLast) == FocusBehavior.MoveLast)
            {
                int ll = Text.Length;
                if (ll < 0)
                    ll = 0;
                m_TextBox.SelectionStart = ll;
            }
            if ((FocusBehavior & FocusBehavior.SelectAll) == FocusBehavior.SelectAll)
                m_TextBox.SelectAll();

            base.OnGotFocus(e);
        }

        private void OnTextBoxLostFocus(object sender,
                                        EventArgs e)
        {
            // With DeleteAllRestore the original text comes back unless an item was chosen from
            // the list and the text is not empty; text typed without choosing an item is therefore
            // replaced by the original too.
            if ((FocusBehavior & FocusBehavior.DeleteAllRestore) == FocusBehavior.DeleteAllRestore)
            {
                if (!m_TextEdit || Text == string.Empty)
                    Text = m_OriginalText;
            }
            m_TextEdit = false;
            base.OnLostFocus(e);
        }

        private void OnTextBoxDoubleClick(object sender,
                                          EventArgs e)
        {
            // Raises DoubleClick through the base implementation, skipping any OnDoubleClick
            // override.
            base.OnDoubleClick(e);
        }

        private void OnTextBoxClick(object sender,
                                    EventArgs e)
        {
            OnClick(e);
        }

        private void OnTextBoxDragDrop(object sender,
                                       DragEventArgs e)
        {
            OnDragDrop(e);
        }

        private void OnTextBoxDragEnter(object sender,
                                        DragEventArgs e)
        {
            OnDragEnter(e);
        }

        private void OnTextBoxDragLeave(object sender,
                                        EventArgs e)
        {
            OnDragLeave(e);
        }

        private void OnTextBoxDragOver(object sender,
                                       DragEventArgs e)
        {
            OnDragOver(e);
        }

        private void OnTextBoxEnter(object sender,
                                    EventArgs e)
        {
            OnEnter(e);
        }

        private void OnTextBoxLeave(object sender,
                                    EventArgs e)
        {
            OnLeave(e);
        }

        private void OnTextBoxTextChanged(object sender,
                                          EventArgs e)
        {
            // Raises TextChanged through Control's implementation, skipping this class's
            // OnTextChanged override and its Invalidate.
            base.OnTextChanged(e);
        }

        private void OnTextBoxFontChanged(object sender,
                                          EventArgs e)
        {
            // Keeps the text box on Style.Font; the inequality check stops the assignment from
            // looping through the FontChanged it raises.
            if (m_TextBox.Font != Style.Font)
                m_TextBox.Font = Style.Font;
        }

        /// <summary>
        /// Gets or sets combo box focus behavior.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets the focus behavior.")]
        [DefaultValue(FocusBehavior.SelectAll)]
        public FocusBehavior FocusBehavior
        {
            // Bit flags read by OnTextBoxGotFocus and OnTextBoxLostFocus.
            get { return m_FocusBehavior; }
            set { m_FocusBehavior = value; }
        }

        /// <summary>
        /// Gets or sets screen tip of the control.
        /// </summary>
        [Description("Gets or sets the screen tip.")]
        [Category("Appearance")]
        public ScreenTip ScreenTip
        {
            // Content for the hover tip; only an Active ScreenTip starts the hover timer.
            get { return m_ScreenTip; }
            set { m_ScreenTip = value; }
        }

        internal int BaseLine
        {
            // Bottom edge of the text box in control coordinates: with font height 13 it sits at 2
            // + 16 = 18.
            get { return m_TextBox.Bottom; }
        }

        /// <summary>
        /// Gets or sets the control label.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the control label.")]
        public StickyLabel StickyLabel
        {
            // Moves the Invalidate and LabelControlSet subscriptions from the old label object to
            // the new one.
            get { return m_StickyLabel; }
            set
            {
                if (m_StickyLabel != null)
                {
                    m_StickyLabel.Invalidate -= OnInvalidateStyle;
                    m_StickyLabel.LabelControlSet -= OnLabelControlSet;
                }
                m_StickyLabel = value;
                if (m_StickyLabel != null)
                {
                    m_StickyLabel.Invalidate += OnInvalidateStyle;
                    m_StickyLabel.LabelControlSet += OnLabelControlSet;
                }
            }
        }

        /// <summary>
        /// Detaches this control from its sticky label and from the label control's size, location,
        /// parent and text events.
        /// </summary>
        public void ClearStickyHandlers()
        {
            if (m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= OnInvalidateStyle;
                m_StickyLabel.LabelControlSet -= OnLabelControlSet;
                if (StickyLabel.LabelControl != null)
                {
                    StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                }
            }
        }

        private void OnLabelControlSet(object sender,
                                       EventArgs e)
        {
            // A label control belongs to one holder only: the previous holder found through
            // StickyLabelManager has its link cleared for the listed control types, then this
            // control registers itself and reattaches its four handlers, removing them first so
            // they are never doubled. The sender must be a StickyLabel.
            Control cm = StickyLabelManager.Instance.GetHolder(((StickyLabel) sender).LabelControl);
            if (cm != null)
            {
                if (cm is EditBox)
                    ((EditBox) cm).StickyLabel.LabelControl = null;
                else if (cm is ComboBox)
                    ((ComboBox)cm).StickyLabel.LabelControl = null;
                else if (cm is RichEditBox)
                    ((RichEditBox)cm).StickyLabel.LabelControl = null;
                else if (cm is RichComboBox)
                    ((RichComboBox)cm).StickyLabel.LabelControl = null;
                else if (cm is DatePicker)
                    ((DatePicker)cm).StickyLabel.LabelControl = null;
            }
            StickyLabelManager.Instance.AddLabel(((StickyLabel) sender).LabelControl, this);
            StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
            StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
            StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
            StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
            StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
            StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
            StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
            StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
        }


        public void UpdateLabelControl()
        {
            // Sizes the label control so it frames this control, leaving room for the label text
            // on the side given by Alignment. It does nothing while the guard is down, when there
            // is no label control, or before initialization.
            if (!m_CanUpdateLabelControl)
                return;

            try
            {
                if (StickyLabel == null || StickyLabel.LabelControl == null)
                    return;
                if (!m_Initialized)
                    return;
                // Raises the guard and detaches the position handlers while the label is moved, so
                // the label's own change events cannot move this control back; all four are
                // reattached at the end.
                m_CanUpdateLabelControl = false;
                StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                int ss = 0;
                int ssh = 0;
                int border = 0;
                // A bordered label extends two pixels beyond the control on each framed side.
                if (StickyLabel.Border)
                    border = 2;
                if (StickyLabel.LabelControl is Label)
                {
                    Label lbl = (Label) StickyLabel.LabelControl;
                    lbl.AutoSize = false;
                    // A plain Label gets the requested text alignment, except that MiddleCenter is
                    // laid out as MiddleLeft.
                    lbl.SetTextAlign(StickyLabel.Alignment);
                    if (StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                        lbl.SetTextAlign(ContentAlignment.MiddleLeft);
                    var g = Graphics.FromHwnd(lbl.Handle);
                    SizeF f = g.MeasureString(lbl.Text, lbl.Style.Font);
                    Region region;
                    // ss becomes the measured display width plus 2 and ssh the measured height
                    // plus 1; the automatic sizing below uses them.
                    Point tp = DrawUtils.MeasureDisplayString(g, lbl.Text, lbl.Style.Font, (int) f.Width + 20,
                                                              (int) f.Height + 20, out region);
                    ss = tp.X + 2;
                    ssh = (int) f.Height + 1;
                    g.Dispose();
                }
                else if (StickyLabel.LabelControl is RichLabel)
                {
                    RichLabel lbl = (RichLabel) StickyLabel.LabelControl;
                    // A RichLabel gets paragraph alignments that match Alignment, with
                    // MiddleCenter treated as MiddleLeft.
                    if (StickyLabel.Alignment == ContentAlignment.BottomCenter)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.BottomLeft)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.MiddleCenter ||
                             StickyLabel.Alignment == ContentAlignment.MiddleLeft)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.TopCenter)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.TopLeft)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        lbl.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        lbl.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    var g = Graphics.FromHwnd(lbl.Handle);
                    SizeF f = g.MeasureString(lbl.TextUnformatted, lbl.Style.Font);
                    Region region;
                    Point tp = DrawUtils.MeasureDisplayString(g, lbl.TextUnformatted, lbl.Style.Font, (int) f.Width + 20,
                                                              (int) f.Height + 20, out region);
                    ss = tp.X + 2;
                    ssh = (int) f.Height + 1;
                    g.Dispose();
                }
                if (StickyLabel.AutoSize)
                {
                    if (StickyLabel.Alignment == ContentAlignment.MiddleLeft ||
                        StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        // Text to the left: with Left 100, Top 100, Width 121, Height 20, border 2
                        // and ss 40, the label spans x 58 to 223 and y 98 to 122, two pixels
                        // beyond the control on the right.
                        StickyLabel.LabelControl.Left = Left - ss - 2;
                        StickyLabel.LabelControl.Top = Top - border;
                        StickyLabel.LabelControl.Width = Width + ss + 2*border;
                        StickyLabel.LabelControl.Height = Height + 2*border;
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        StickyLabel.LabelControl.Left = Left - border;
                        StickyLabel.LabelControl.Top = Top - border;
                        // Text to the right: the label starts at the control's left and reaches ss
                        // + 2 + border past its right edge.
                        StickyLabel.LabelControl.Width = Right - StickyLabel.LabelControl.Left + 2 + border + ss;
                        StickyLabel.LabelControl.Height = Height + 2*border;
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.TopCenter ||
                             StickyLabel.Alignment == ContentAlignment.TopLeft ||
                             StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        StickyLabel.LabelControl.Left = Left - border;
                        // Text above: the label starts ssh + 4 pixels above the control and is
                        // tall enough to enclose it.
                        StickyLabel.LabelControl.Top = Top - 2 - ssh - 2;
                        StickyLabel.LabelControl.Width = Width + 2*border;
                        StickyLabel.LabelControl.Height = Height + 3 + 2*border + ssh;
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.BottomCenter ||
                             StickyLabel.Alignment == ContentAlignment.BottomLeft ||
                             StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        StickyLabel.LabelControl.Left = Left - border;
                        StickyLabel.LabelControl.Top = Top - border;
                        StickyLabel.LabelControl.Width = Width + 2*border;
                        // Text below: the label starts at the control and extends ssh pixels
                        // further down.
                        StickyLabel.LabelControl.Height = Height + 2*border + ssh;
                    }
                }
                else
                {
                    if (StickyLabel.Alignment == ContentAlignment.MiddleLeft ||
                        StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        // Without AutoSize, StickyLabel.Size is the fixed extra extent: Size 60
                        // with no border on the left of a 121-pixel control at x 100 gives a label
                        // 181 wide starting at x 40.
                        StickyLabel.LabelControl.Width = StickyLabel.Size + Width + 2*border;
                        StickyLabel.LabelControl.Left = Left - border - StickyLabel.Size;
                        StickyLabel.LabelControl.Top = Top - border;
                        StickyLabel.LabelControl.Height = Height + 2*border;
                        if (StickyLabel.LabelControl is Label)
                        {
                            // Vista and Rounded label shapes get one extra pixel of height.
                            if (
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                StickyLabel.LabelControl.Height += 1;
                        }
                        else if (StickyLabel.LabelControl is RichLabel)
                            if (
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                StickyLabel.LabelControl.Height += 1;
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        StickyLabel.LabelControl.Left = Left - border;
                        StickyLabel.LabelControl.Top = Top - border;
                        StickyLabel.LabelControl.Width = Width + StickyLabel.Size + 2*border;
                        StickyLabel.LabelControl.Height = Height + 2*border;
                        if (StickyLabel.LabelControl is Label)
                        {
                            if (
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                StickyLabel.LabelControl.Height += 1;
                        }
                        else if (StickyLabel.LabelControl is RichLabel)
                            if (
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                                StickyLabel.LabelControl.Height += 1;
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.TopCenter ||
                             StickyLabel.Alignment == ContentAlignment.TopLeft ||
                             StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        StickyLabel.LabelControl.Left = Left - border;
                        StickyLabel.LabelControl.Height = StickyLabel.Size + Height + 2*border;
                        StickyLabel.LabelControl.Top = Top - border - StickyLabel.Size;
                        StickyLabel.LabelControl.Width = Width + 2*border;
                        if (StickyLabel.LabelControl is Label)
                        {
                            // Chamfered and Classic shapes take one pixel off the width for a
                            // Label and off the height for a RichLabel.
                            if (
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                                StickyLabel.LabelControl.Width -= 1;
                        }
                        else if (StickyLabel.LabelControl is RichLabel)
                            if (
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                                StickyLabel.LabelControl.Height -= 1;
                    }
                    else if (StickyLabel.Alignment == ContentAlignment.BottomCenter ||
                             StickyLabel.Alignment == ContentAlignment.BottomLeft ||
                             StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        StickyLabel.LabelControl.Left = Left - border;
                        StickyLabel.LabelControl.Height = StickyLabel.Size + Height + 2*border;
                        StickyLabel.LabelControl.Top = Top - border + 1;
                        StickyLabel.LabelControl.Width = Width + 2*border;
                        if (StickyLabel.LabelControl is Label)
                        {
                            if (
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                                ((Label) StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                                StickyLabel.LabelControl.Width -= 1;
                        }
                        else if (StickyLabel.LabelControl is RichLabel)
                            if (
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
                                ((RichLabel) StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                                StickyLabel.LabelControl.Height -= 1;
                    }
                }
                // The label joins this control's parent so both use the same coordinates.
                if (Parent != null)
                    StickyLabel.LabelControl.Parent = Parent;
                // Keeps this control above the label that overlaps it.
                BringToFront();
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
                // Any failure while positioning detaches the label control; the finally block
                // always lowers the guard.
                if (StickyLabel != null)
                    StickyLabel.LabelControl = null;
            }
            finally
            {
                m_CanUpdateLabelControl = true;
            }
        }

        private void LabelControl_SizeChanged(object sender, EventArgs e)
        {
        }

        private void LabelControl_TextChanged(object sender, EventArgs e)
        {
            // New label text changes the measured size, so the label is laid out again.
            UpdateLabelControl();
        }

        private void LabelControl_ParentChanged(object sender, EventArgs e)
        {
            // Follows the label into its new parent, then re-anchors to its position.
            if (((Control) sender).Parent == null)
                return;
            Parent = ((Control) sender).Parent;
            LabelControl_LocationChanged(sender, e);
        }

        private void LabelControl_LocationChanged(object sender,
                                                  EventArgs e)
        {
            // Inverse of UpdateLabelControl: places this control inside the moved label. With the
            // left-text example there, label x 58 and width 165 with border 2 give Left = 58 + 165
            // - 2 - 121 = 100, the original position.
            Point p0 = ((Control) sender).Location;
            Size ss = ((Control) sender).Size;
            if (StickyLabel.LabelControl == null)
                return;
            if (!m_Initialized)
                return;
            if (!m_CanUpdateLabelControl)
                return;
            // Lowers the guard so this control's own LocationChanged does not run
            // UpdateLabelControl and move the label again.
            m_CanUpdateLabelControl = false;
            int border = 0;
            if (StickyLabel.Border)
                border = 2;
            if (StickyLabel.Alignment == ContentAlignment.MiddleLeft ||
                StickyLabel.Alignment == ContentAlignment.MiddleCenter)
            {
                Left = p0.X + ss.Width - border - Width;
                Top = p0.Y + border;
            }
            else if (StickyLabel.Alignment == ContentAlignment.MiddleRight)
            {
                Left = p0.X + border;
                Top = p0.Y + border;
            }
            else if (StickyLabel.Alignment == ContentAlignment.TopCenter ||
                     StickyLabel.Alignment == ContentAlignment.TopLeft ||
                     StickyLabel.Alignment == ContentAlignment.TopRight)
            {
                Left = p0.X + border;
                // For text above, p0.Y + label height - 2·border - Height + 1 reduces to the
                // original Top when the label was sized by the automatic rule.
                Top = p0.Y + ss.Height - 2*border - Height + 1;
            }
            else if (StickyLabel.Alignment == ContentAlignment.BottomCenter ||
                     StickyLabel.Alignment == ContentAlignment.BottomLeft ||
                     StickyLabel.Alignment == ContentAlignment.BottomRight)
            {
                Left = p0.X + border;
                Top = p0.Y + border;
            }
            BringToFront();
            m_CanUpdateLabelControl = true;
        }

        /// <summary>
        ///     Gets or sets combo box style.
        /// </summary>
        [Description("Gets or sets the style of the control.")]
        [Category("Appearance")]
        public ComboBoxStyle Style
        {
            get { return m_Style; }
            set
            {
                // Moves the Invalidate subscription from the old style object to the new one.
                if (m_Style != null)
                    m_Style.Invalidate -= OnInvalidateStyle;
                m_Style = value;
                if (m_Style != null)
                    m_Style.Invalidate += OnInvalidateStyle;
            }
        }

        [Browsable(false)]
        internal virtual bool Active
        {
            // True while the popup is showing.
            get { return m_DropDownControl.Shown; }
        }


        /// <summary>
        ///     Gets or sets items of the combo box.
        /// </summary>
        [Description("Gets or sets items of the RichComboBox.")]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design",
            typeof (UITypeEditor))]
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ArrayList Items
        {
            // Static item list used while DataSource is null; setting a data source clears it.
            // Changes show in the list on the next opening.
            get { return m_Items; }
        }

        /// <summary>
        /// Gets or sets whether the control participate on tab order sequence.
        /// </summary>
        [Description(
            "Gets or sets a value indicating whether the user can give the focus to this control using the TAB key."
            )]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool TabStop
        {
            // Maps tab-stop participation to the inner text box, which is what actually receives
            // focus.
            get { return m_TextBox.TabStop; }
            set { m_TextBox.TabStop = value; }
        }

        /// <summary>
        /// Gets or sets text of the control.
        /// </summary>
        [Description("Gets or sets the text of the control.")]
        [Editor(typeof (FormattedStringUIEditor), typeof (UITypeEditor))]
        [Category("Appearance")]
        public override string Text
        {
            // Reads the text box's formatted text; the setter writes base.Text and the text box
            // together so both stay in step.
            get { return m_TextBox.TextFormatted; }
            set
            {
                base.Text = value;
                m_TextBox.TextFormatted = value;
            }
        }

        /// <summary>
        /// Gets or sets left mark object.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the left mark object for the control.")]
        public Mark LeftMark
        {
            get { return m_LeftMark; }
            set
            {
                if (m_LeftMark != null)
                    m_LeftMark.Invalidate -= OnInvalidateStyle;
                m_LeftMark = value;
                if (m_LeftMark != null)
                    m_LeftMark.Invalidate += OnInvalidateStyle;
            }
        }

        /// <summary>
        /// Gets or sets right mark object.
        /// </summary>
        [Description("Gets or sets the right mark object for the control.")]
        [Category("Appearance")]
        public Mark RightMark
        {
            get { return m_RightMark; }
            set
            {
                if (m_RightMark != null)
                    m_RightMark.Invalidate -= OnInvalidateStyle;
                m_RightMark = value;
                if (m_RightMark != null)
                    m_RightMark.Invalidate += OnInvalidateStyle;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Color BackColor
        {
            // Hidden from the designer and never serialized; colors come from Style.
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        private bool ShouldSerializeBackColor()
        {
            return false;
        }

        /// <summary>
        ///     Gets or sets combo box cursor.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]
        public Cursor Cursor
        {
            get { return m_TextBox.Cursor; }
            set
            {
                // The cursor is set on the control and on the text box, so the whole surface shows
                // it.
                base.Cursor = value;
                m_TextBox.Cursor = value;
                m_TextBox.Invalidate();
            }
        }

        private bool ShouldSerializeCursor()
        {
            // Serialized only when it differs from the IBeam the constructor sets.
            return Cursor != Cursors.IBeam;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        private bool ShouldSerializeBackgroundImage()
        {
            return false;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        private bool ShouldSerializeForeColor()
        {
            return false;
        }

        [Browsable(false)]
        public override bool Focused
        {
            // Reports focus anywhere inside, so it is true while the inner text box has focus.
            get { return ContainsFocus; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DefaultValue(RightToLeft.No)]
        public override RightToLeft RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }


        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Font Font
        {
            // Hidden from the designer; RecalcLayout and OnInvalidateStyle overwrite it from
            // Style.Font.
            get { return base.Font; }
            set { base.Font = value; }
        }

        private bool ShouldSerializeFont()
        {
            return false;
        }

        /// <summary>
        /// Gets or sets combo box drop down mode.
        /// </summary>
        [Description("Gets or sets a value specifying the style of the combo box.")]
        [Category("Appearance")]
        [DefaultValue(DropDownMode.DropDown)]
        public DropDownMode DropDownMode
        {
            get { return m_DropDownMode; }
            set
            {
                // DropDownList makes the text box read-only, so values can only come from the
                // list.
                m_DropDownMode = value;
                if (m_DropDownMode == DropDownMode.DropDownList)
                    m_TextBox.ReadOnly = true;
                else
                    m_TextBox.ReadOnly = false;
            }
        }

        /// <summary>
        ///     Gets or sets drop down width. -1 designed to fit width of the control.
        /// </summary>
        [Description("Gets or sets the width of the drop down panel Default is -1 specifying to fit it with control.")]
        [Category("Appearance")]
        [DefaultValue(-1)]
        public int DropDownWidth
        {
            get { return m_DropDownWidth; }
            set
            {
                // Values below -1 become -1, meaning the popup matches the control's width.
                m_DropDownWidth = value;
                if (m_DropDownWidth < -1)
                    m_DropDownWidth = -1;
            }
        }

        private int GetDropDownWidth()
        {
            // -1 means the control's current width; any other value, including one remembered from
            // a user resize, is used as is.
            if (m_DropDownWidth == -1)
                return Width;
            return m_DropDownWidth;
        }

        /// <summary>
        /// Gets or sets number of single line visible items.
        /// </summary>
        [Description(
            "Gets or sets the number of single line visible items. If there are multiple line items, the number defines number of lines visible."
            )]
        [Category("Appearance")]
        [DefaultValue(5)]
        public int DropDownVisibleItems
        {
            get { return m_DropDownVisibleItems; }
            // Read only when the popup height is computed, not after a user resize.
            set { m_DropDownVisibleItems = value; }
        }

        private int GetDropDownHeight()
        {
            // Each row is the item font height plus 7: font 13 with 5 rows gives (13 + 7) × 5 + 2
            // = 102 pixels.
            if (m_DropDownHeight == -1)
                return (Style.ListStyle.ItemStyle.Font.Height + 7)*DropDownVisibleItems + 2;
            return m_DropDownHeight;
        }

        /// <summary>
        ///     Gets or sets drop down text.
        /// </summary>
        [Description("/// Gets or sets the drop down text.")]
        [Localizable(true)]
        [DefaultValue("")]
        [Category("Appearance")]
        public string DropDownText
        {
            get { return m_DropDownText; }
            // Becomes the popup container's Text on each opening.
            set { m_DropDownText = value; }
        }

        /// <summary>
        ///     Gets or sets selected index.
        /// </summary>
        [Description("Gets or sets the index specifying the currently selected item.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            // Index into GetItems order, -1 when nothing is selected.
            get { return m_SelectedIndex; }
            set
            {
                // Fills the list first when it is empty, so an index can be selected before the
                // drop-down has ever opened.
                if (m_List.Items.Count == 0)
                {
                    RichListBoxItemCollection items = GetItems();
                    foreach (RichListBoxItem item in items)
                        m_List.Items.Add(item);
                }
                int listIndex = value;
                RichListBoxItemCollection allItems = GetItems();
                // When sorted, converts the unsorted index to the list position of the first item
                // with the same text; SelectCurrent later converts it back. Out-of-range values
                // are passed to the list unchanged.
                if (Sorted && value >= 0 && value < allItems.Count)
                {
                    string target = allItems[value].Text;
                    foreach (RichListBoxItem listItem in m_List.Items)
                        if (listItem.Text == target)
                        {
                            listIndex = m_List.Items.IndexOf(listItem);
                            break;
                        }
                }
                m_List.SelectedIndex = listIndex;
                // SelectCurrent closes the popup, writes Text and raises SelectedIndexChanged if
                // the index changed.
                SelectCurrent();
            }
        }

        /// <summary>
        /// Gets the selected value of combo box from bond data source managed value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public object SelectedValue
        {
            get
            {
                // Looks up the selected item in the value map; without a data source the map is
                // empty and Hashtable returns null for a missing key.
                int index = m_SelectedIndex;
                RichListBoxItemCollection items = GetItems();
                if (index < 0 || index > items.Count - 1)
                    return null;
                RichListBoxItem item = items[index];
                return m_MapItem2Value[item];
            }
            set
            {
                // Null and static item lists are ignored; the first item whose value Equals the
                // given one is selected through SelectedIndex, so its event and text update
                // follow.
                if (value == null)
                    return;
                if (DataSource == null)
                    return;
                RichListBoxItemCollection items = GetItems();
                foreach (RichListBoxItem item in items)
                {
                    object val = m_MapItem2Value[item];
                    if (value.Equals(val))
                    {
                        int index = items.IndexOf(item);
                        if (index < 0 || index > items.Count - 1)
                            return;
                        SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        internal RichListBoxItem SelectedRichItem
        {
            get
            {
                // Returns the RichListBoxItem at the selected position in GetItems order, or null
                // when nothing is selected.
                int index = m_SelectedIndex;
                RichListBoxItemCollection items = GetItems();
                if (index < 0 || items == null || index > items.Count - 1)
                    return null;
                return items[index];
            }
        }


        /// <summary>
        ///     Gets or sets selected item.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public string SelectedItem
        {
            get
            {
                // Text of the selected item in GetItems order, or null.
                int index = m_SelectedIndex;
                RichListBoxItemCollection items = GetItems();

                if (index < 0 || index > items.Count - 1)
                    return null;
                return items[index].Text;
            }
            set
            {
                if (value == null)
                    return;
                // With a data source the first item with equal text is selected. Without one,
                // ArrayList.IndexOf compares with Equals, so a string matches only string entries:
                // an entry holding the number 5 is not found by "5".
                if (DataSource != null)
                {
                    foreach (RichListBoxItem item in GetItems())
                    {
                        if (item.Text == value.ToString())
                        {
                            int index = GetItems().IndexOf(item);
                            if (index < 0 || index > GetItems().Count - 1)
                                break;
                            SelectedIndex = index;
                            break;
                        }
                    }
                }
                else
                {
                    int index = m_Items.IndexOf(value);
                    if (index < 0 || index > m_Items.Count - 1)
                        return;
                    SelectedIndex = index;
                }
            }
        }

        /// <summary>
        ///     Gets or sets whether the items are sorted.
        /// </summary>
        [Description("Gets or sets whether the control has items sorted.")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool Sorted
        {
            get { return m_Sorted; }
            set
            {
                // Also sets the list's own Sorted flag; the drop-down sorts itself on its next
                // opening.
                m_Sorted = value;
                m_List.Sorted = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     Gets or sets data source of the control.
        /// </summary>
        /// <exception cref="Exception">Invalid data source type.</exception>
        [DefaultValue(null)]
        [TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        [Description("DataSource associated with the control.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Data")]
        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                // Only IList and IListSource values are accepted. A new source detaches the old
                // BindingSource's events, clears the static Items and the list, attaches the new
                // source's events and rebuilds; assigning the same source again only repaints.
                if (value != null && !(value is IList) && !(value is IListSource))
                    throw new Exception("Not supported data type for data binding. " +
                                        "Use valid IList or IListSource object only.");
                if (value == null && m_DataSource is BindingSource)
                {
                    ((BindingSource) m_DataSource).ListChanged -= ComboBox_ListChanged;
                    ((BindingSource) m_DataSource).BindingComplete -= ComboBox_BindingComplete;
                }
                if (m_DataSource != value)
                {
                    if (m_DataSource is BindingSource)
                    {
                        ((BindingSource) m_DataSource).ListChanged -= ComboBox_ListChanged;
                        ((BindingSource) m_DataSource).BindingComplete -= ComboBox_BindingComplete;
                    }
                    m_DataSource = value;
                    // Switching to a data source discards the static items; setting DataSource
                    // back to null leaves both empty.
                    m_Items.Clear();
                    m_List.Items.Clear();
                    if (m_DataSource is BindingSource)
                    {
                        ((BindingSource) m_DataSource).ListChanged += ComboBox_ListChanged;
                        ((BindingSource) m_DataSource).BindingComplete += ComboBox_BindingComplete;
                    }
                    SetData();
                }
                Invalidate();
            }
        }

        private void ComboBox_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any change in a bound BindingSource rebuilds all cached items and values.
            SetData();
        }

        private void ComboBox_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // A completed binding operation also triggers a full rebuild.
            SetData();
        }

        /// <summary>
        ///     Gets or sets display member from data source to be displayed as combo box items.
        /// </summary>
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
        [Description(
            "Gets or sets a string that specifies the property of the data source whose contents you want to display."
            )]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof (UITypeEditor))]
        [Category("Data")]
        public string DisplayMember
        {
            get { return m_DisplayMember; }
            set
            {
                // Null is stored as "" so SetData's empty checks treat the member as unset; the
                // rebuild runs at once, so the member can be set before or after DataSource.
                if (value == null)
                    value = "";
                m_DisplayMember = value;
                SetData();
            }
        }

        /// <summary>
        /// Gets or sets value member associated with combo box items.
        /// </summary>
        [Description("Gets or sets a string that specifies the property of the data source from which to draw the value."
            )]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof (UITypeEditor))]
        [Category("Data")]
        public string ValueMember
        {
            get { return m_ValueMember; }
            set
            {
                if (value == null)
                    value = "";
                // Values are rebuilt immediately, so SelectedValue reflects the new member right
                // away.
                m_ValueMember = value;
                SetData();
            }
        }


        /// <summary>
        ///     Gets or sets control progress.
        /// </summary>
        [Description("Gets or sets the value progress.")]
        [DefaultValue(0)]
        [Category("Data")]
        public int ValueProgress
        {
            get { return m_ValueProgress; }
            set
            {
                // Clamped into 0–100: 150 becomes 100 and -5 becomes 0.
                m_ValueProgress = value;
                if (m_ValueProgress < 0)
                    m_ValueProgress = 0;
                if (m_ValueProgress > 100)
                    m_ValueProgress = 100;
                Invalidate();
            }
        }

        /// <summary>
        /// Gates label positioning; set by EndInit outside design mode or by Initialized.
        /// </summary>
        private bool m_Initialized;
        private string m_Description;

        public void BeginInit()
        {
            // Suspends label positioning until EndInit.
            m_Initialized = false;
        }

        public void EndInit()
        {
            // Syncs the text box color, reattaches the sticky label handlers without duplicating
            // them, registers the label control with the manager, and outside design mode marks
            // the control initialized and shows the text box before positioning the label.
            m_TextBox.BackColor = Style.BackColor;
            if (m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= OnInvalidateStyle;
                m_StickyLabel.LabelControlSet -= OnLabelControlSet;
                m_StickyLabel.Invalidate += OnInvalidateStyle;
                m_StickyLabel.LabelControlSet += OnLabelControlSet;
                if (m_StickyLabel.LabelControl != null)
                {
                    StickyLabelManager.Instance.AddLabel(m_StickyLabel.LabelControl, this);
                    StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                    StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
                    StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
                    StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
                    StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
                }
            }
            Invalidate();
            // In design mode m_Initialized stays false, so the UpdateLabelControl call below
            // returns without moving the label unless Initialized was called.
            if (!DesignMode)
            {
                m_Initialized = true;
                m_TextBox.Visible = true;
            }
            UpdateLabelControl();
        }

        internal void Initialized()
        {
            // Marks the control initialized without the rest of EndInit, so label positioning can
            // run.
            m_Initialized = true;
        }

        /// <summary>
        ///     Gets or sets the form manager style applied to the control.
        /// </summary>
        [Editor(typeof (FormManagerStyleUIEditor), typeof (UITypeEditor))]
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description("Gets or sets the name of the FormManager style.")]
        public FormManagerStyle FormManagerStyle
        {
            get { return m_FormManagerStyle; }
            set
            {
                // Unregisters from the old style's form manager and registers with the new one, so
                // only the manager of the current style tracks this control.
                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.RemoveControl(this);
                m_FormManagerStyle = value;
                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.AddControl(this);
                Invalidate();
            }
        }

        private void ResetFormManagerStyle()
        {
            // Lets the designer reset the property to null.
            FormManagerStyle = null;
        }

        /// <summary>
        /// Sets control's style to money blue.
        /// </summary>
        public void SetMoneyBlueStyle()
        {
            // Each preset starts from the default style and then overrides only the border and
            // background colors it names.
            SetDefaultStyle();
            Style.BorderColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Sets control's style to light sky.
        /// </summary>
        public void SetLightSkyStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.LightCyan;
            Style.BorderColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Sets control's style to red alert.
        /// </summary>
        public void SetRedAlertStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.MistyRose;
            Style.BorderColor = Color.Red;
        }

        /// <summary>
        /// Sets control's style to orange box.
        /// </summary>
        public void SetOrangeBoxStyle()
        {
            SetDefaultStyle();
            Style.BackColor = Color.NavajoWhite;
            Style.BorderColor = Color.DarkOrange;
        }

        /// <summary>
        /// Sets default style.
        /// </summary>
        public void SetDefaultStyle()
        {
            // Replaces Style with a fresh ComboBoxStyle but keeps the current fore color; the
            // Style setter moves the Invalidate subscription to the new object.
            Color fc = Style.ForeColor;
            Style = new ComboBoxStyle();
            Style.ForeColor = fc;
        }

        /// <summary>
        /// Gets or sets the control description. The text is then rendered in the info
        /// box.
        /// </summary>
        [Localizable(true)]
        [Category("Appearance")]
        [Description(
            "Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set."
            )]
        public string Description
        {
            // Free text for the highlight component; this class only stores it.
            get { return m_Description; }
            set { m_Description = value; }
        }


        [Browsable(false)]
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool ControlHighlight
        {
            // Only stores the flag; painting reads it to choose between Style and
            // FormManagerStyle.
            get { return m_ControlHighlight; }
            set { m_ControlHighlight = value; }
        }
    }
}
