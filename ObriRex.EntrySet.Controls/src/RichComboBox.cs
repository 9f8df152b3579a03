/*
 * Draws a custom combo box. A RichEditBox child holds the text, a ComboBoxButton child opens a
 * pop-up panel that hosts a RichListBox, and the control itself paints the background, the border
 * and two optional corner marks. Items come from the Items list or, once DataSource is set, from a
 * DataTable, the first table of a DataSet, an IList or an IListSource; SetData turns the source
 * into list items plus an item-to-value map. Opening the pop-up refills the list from GetItems,
 * and choosing an entry goes through SelectCurrent, which stores the index, copies the text and
 * raises SelectedIndexChanged. Style, mark and sticky-label objects raise Invalidate, which reruns
 * layout and repaint, and an attached label control is kept beside the box in both directions
 * through UpdateLabelControl and the LabelControl_* handlers once EndInit has run.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Controls.Design;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Controls.ComboBoxInternal;
using System.Drawing.Design;
using System.Data;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// ObriRex.EntrySet.Controls.RichComboBox represents the Windows
	/// combo box control.
	/// </summary>
	[Serializable]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[DefaultProperty("Style")]
	[DefaultEvent("SelectedIndexChanged")]
	[Designer(typeof(RichComboBoxDesigner))]
	[ToolboxBitmap(typeof(RichComboBox), "RichComboBox.bmp")]
	[DefaultMember("")]
	public class RichComboBox : Control, ISupportInitialize, IFormManagerControl, IControlDescription, IStickyLabelControl, IControlHighlight
	{
		#region Private Members

		/// <summary>
		/// Set by the first OnPaint, so the layout is computed once more on the first paint and
		/// never again from OnPaint afterwards.
		/// </summary>
		bool m_RecalcLayout;

		/// <summary>
		/// Pop-up panel shown under the box; m_List is moved into it each time the drop-down opens.
		/// </summary>
		ComboBoxInternal.ComboBoxPopUpControl m_DropDownControl = new ComboBoxInternal.ComboBoxPopUpControl();
		/// <summary>
		/// Drop-down list; it is cleared and rebuilt from GetItems on every opening, so its order
		/// can differ from GetItems order when Sorted is on.
		/// </summary>
		RichListBox m_List = new RichListBox();

		/// <summary>
		/// Created in InitializeComponent rather than here, so it is null until the constructor has
		/// called that method.
		/// </summary>
		ComboBoxInternal.ComboBoxButton m_Button;
		RichEditBox m_TextBox;

		TooltipWnd m_TooltipWndLeft;		//Tooltip displayed for left mark
		TooltipWnd m_TooltipWndRight;		//Tooltip displayed for right mark
		bool m_RightMarkMouseOver;			//Indicates whether the mouse pointer is over the the right mark

		/// <summary>
		/// Mouse position used to place the tooltip of a CenterLeft mark vertically on the screen.
		/// </summary>
		Point m_MousePos;

		/// <summary>
		/// Shared appearance settings; its Invalidate event is wired to OnInvalidateStyle in the
		/// constructor and again by the Style setter whenever it is replaced.
		/// </summary>
		ComboBoxStyle m_Style = new ComboBoxStyle();

		//Items
		ArrayList m_Items = new ArrayList();
		/// <summary>
		/// Requested sorting, mirrored into m_List.Sorted by the Sorted setter.
		/// </summary>
		bool m_Sorted;
		/// <summary>
		/// Whether m_List has been sorted since the last Sort call; Sort clears it and opening the
		/// drop-down sets it after sorting.
		/// </summary>
		bool m_ItemsSorted;

		DropDownMode m_DropDownMode = DropDownMode.DropDown;
		int m_DropDownVisibleItems = 5;
		/// <summary>
		/// -1 means the pop-up takes the control's own width (see GetDropDownWidth).
		/// </summary>
		int m_DropDownWidth = -1;
		/// <summary>
		/// Index in GetItems order, not in the possibly sorted list order; -1 means nothing is
		/// selected.
		/// </summary>
		int m_SelectedIndex = -1;

		object m_DataSource = null;
		/// <summary>
		/// Items built by SetData from the data source; GetItems returns this one shared collection
		/// as long as DataSource is set.
		/// </summary>
		RichListBoxItemCollection m_DataSourceCollection = null;
		string m_DisplayMember = string.Empty;
		string m_ValueMember = string.Empty;
		/// <summary>
		/// Maps each data-bound item to the value read through ValueMember; only SetData adds
		/// entries, so unbound items have none.
		/// </summary>
		Hashtable m_MapItem2Value = new Hashtable();
		/// <summary>
		/// Display strings in the same order as m_DataSourceCollection; each new item takes its
		/// text from the last string added here.
		/// </summary>
		ArrayList m_DataSourceItems = new ArrayList();

		/// <summary>
		/// Label attached beside the box; its events are wired in the constructor, the StickyLabel
		/// setter and EndInit.
		/// </summary>
		StickyLabel m_StickyLabel;

		FormManagerStyle m_FormManagerStyle;

		Mark m_LeftMark = new Mark();
		Mark m_RightMark = new Mark();
		bool m_LeftMarkMouseOver = false;

		/// <summary>
		/// Set by DisableControls; while true, the hidden text box's text is drawn by
		/// OnPaintBackground instead.
		/// </summary>
		bool m_DesignDisabled = false;

		/// <summary>
		/// Re-entrancy guard: cleared while this control moves its label or the label moves this
		/// control, so the resulting Size and Location events do not start the other routine.
		/// </summary>
		bool m_CanUpdateLabelControl = true;

		/// <summary>
		/// False until EndInit runs and again after BeginInit; UpdateLabelControl does nothing
		/// while it is false.
		/// </summary>
		bool m_Initialized = false;

		#endregion
		#region Events

		/// <summary>
		/// Invoked then the drop down panel appears
		/// </summary>
		public event EventHandler DropDown;

		/// <summary>
		/// Invoked when the selected item changes
		/// </summary>
		public event EventHandler SelectedIndexChanged;

		#region Left Mark

		/// <summary>
		/// Invoked then the mouse enters the left mark
		/// </summary>
		[Category("Left Mark")]
		public event CancelEventHandler LeftMarkMouseEnter;

		/// <summary>
		/// Invoked the mouse moves over the left mark
		/// </summary>
		[Category("Left Mark")]
		public event MouseEventHandler LeftMarkMouseMove;

		/// <summary>
		/// Invoked when the mouse leaves the left mark
		/// </summary>
		[Category("Left Mark")]
		public event EventHandler LeftMarkMouseLeave;

		#endregion
		#region Right Mark

		/// <summary>
		/// Invoked then the mouse enters the right mark
		/// </summary>
		[Category("Right Mark")]
		public event CancelEventHandler RightMarkMouseEnter;

		/// <summary>
		/// Invoked the mouse moves over the right mark
		/// </summary>
		[Category("Right Mark")]
		public event MouseEventHandler RightMarkMouseMove;

		/// <summary>
		/// Invoked when the mouse leaves the right mark
		/// </summary>
		[Category("Right Mark")]
		public event EventHandler RightMarkMouseLeave;

		#endregion
		#endregion
		#region Constructors and finalizers
		/// <summary>
		/// This constructor calls the System.Windows.Forms.Control() constructor.
		/// </summary>
		public RichComboBox()
			: base()
		{
			// Double buffering cuts flicker from the custom painting, and ResizeRedraw repaints
			// the whole surface on every resize because the border, marks and button position
			// depend on the size.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);

			// The label handlers are kept in fields so the very same delegate instances can be
			// detached later by ClearStickyHandlers, OnLabelControlSet and UpdateLabelControl.
			m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
			m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
			m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
			m_EventTextChanged = new EventHandler(LabelControl_TextChanged);

			//Silently calls RuntimeEngine for validation
			RuntimeEngine.Run(GetType(), this);

			// Must run before the next lines, which subscribe to m_Button and so need the instance
			// created there.
			InitializeComponent();

			m_Button.MouseDown += new MouseEventHandler(DropDown_MouseDown);
			m_Button.MouseUp += new MouseEventHandler(DropDown_MouseUp);
			m_Button.TabStop = false;

			// Any change in the style or in either mark reruns layout and repaint through
			// OnInvalidateStyle.
			m_Style.Invalidate += new EventHandler(OnInvalidateStyle);

			m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
			m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);

			// Only Invalidate is wired here; LabelControlSet is wired by the StickyLabel setter
			// and by EndInit.
			m_StickyLabel = new StickyLabel();
			m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);

			//Display defaults initiation
			Size = new Size(121, 20);
			// The control shows an I-beam like a text field while the button keeps an arrow;
			// ShouldSerializeCursor treats IBeam as the default.
			Cursor = Cursors.IBeam;
			m_Button.Cursor = Cursors.Arrow;
			// Goes through the Text override, which clears both base.Text and the text box's
			// formatted text.
			Text = string.Empty;

			//Forces to paint as the control is created first, and the re-created with all styled properties
			//because properties are granted their default values in a wrong order
			m_TextBox.Visible = true;
		}

		#endregion
		#region Styling components

		/// <summary>
		/// Creates the button and the text box, routes every text box mouse, key, focus, drag and
		/// text event to the OnTextBox* handlers, and adds both as children. The positions and the
		/// 144x32 size set here are replaced by the constructor's 121x20 and by RecalcLayout.
		/// </summary>
		private void InitializeComponent()
		{
			m_Button = new ComboBoxInternal.ComboBoxButton();
			m_TextBox = new RichEditBox();

			m_TextBox.ScrollBars = ScrollBars.None;

			SuspendLayout();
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
			this.m_TextBox.Style.BackColor = System.Drawing.Color.Transparent;
			this.m_TextBox.Style.FillStyle = FillStyle.Solid;
			this.m_TextBox.Style.BorderStyle = BorderStyle.None;


			this.m_TextBox.MouseDown += new MouseEventHandler(OnTextBoxMouseDown);
			this.m_TextBox.MouseEnter += new EventHandler(OnTextBoxMouseEnter);
			this.m_TextBox.MouseHover += new EventHandler(OnTextBoxMouseHover);
			this.m_TextBox.MouseLeave += new EventHandler(OnTextBoxMouseLeave);
			this.m_TextBox.MouseMove += new MouseEventHandler(OnTextBoxMouseMove);
			this.m_TextBox.MouseUp += new MouseEventHandler(OnTextBoxMouseUp);
			this.m_TextBox.MouseWheel += new MouseEventHandler(OnTextBoxMouseWheel);
			this.m_TextBox.KeyDown += new KeyEventHandler(OnTextBoxKeyDown);
			this.m_TextBox.KeyPress += new KeyPressEventHandler(OnTextBoxKeyPress);
			this.m_TextBox.KeyUp += new KeyEventHandler(OnTextBoxKeyUp);
			this.m_TextBox.GotFocus += new EventHandler(OnTextBoxGotFocus);
			this.m_TextBox.LostFocus += new EventHandler(OnTextBoxLostFocus);
			this.m_TextBox.Click += new EventHandler(OnTextBoxClick);
			this.m_TextBox.DoubleClick += new EventHandler(OnTextBoxDoubleClick);
			this.m_TextBox.DragDrop += new DragEventHandler(OnTextBoxDragDrop);
			this.m_TextBox.DragEnter += new DragEventHandler(OnTextBoxDragEnter);
			this.m_TextBox.DragLeave += new EventHandler(OnTextBoxDragLeave);
			this.m_TextBox.DragOver += new DragEventHandler(OnTextBoxDragOver);
			this.m_TextBox.Enter += new EventHandler(OnTextBoxEnter);
			this.m_TextBox.Leave += new EventHandler(OnTextBoxLeave);
			this.m_TextBox.FontChanged += new EventHandler(OnTextBoxFontChanged);
			this.m_TextBox.TextChanged += new EventHandler(OnTextBoxTextChanged);


			this.Controls.Add(m_Button);
			this.Controls.Add(m_TextBox);

			this.Name = "RichComboBox";
			this.Size = new Size(144, 32);

			ResumeLayout(false);

			m_TextBox.BringToFront();
		}

		/// <summary>
		/// Disables the button and hides the text box; OnPaintBackground then draws the text
		/// itself.
		/// </summary>
		internal void DisableControls()
		{
			m_DesignDisabled = true;

			m_Button.Enabled = false;
			m_TextBox.Visible = false;
			// The hidden text box takes the style's fore color, the same color OnPaintBackground
			// uses unless a FormManagerStyle applies.
			m_TextBox.Style.ForeColor = Style.ForeColor;
		}

		#endregion
		#region Data binding support

		/// <summary>
		/// Rebuilds the bound items from m_DataSource using the current DisplayMember and
		/// ValueMember. It runs only from the DataSource setter, so changing either member later
		/// has no effect until a different source is assigned.
		/// </summary>
		private void SetData()
		{
			// Old bound data is dropped first, so a null source leaves no stale items or values
			// behind.
			m_DataSourceItems.Clear();
			m_DataSourceCollection = null;
			m_MapItem2Value.Clear();

			if (m_DataSource == null)
				return;

			// A DataTable or DataSet also counts as an IListSource, so it passes this check, and
			// the branches below read its rows directly before the generic IList and IListSource
			// cases are tried.
			if (m_DataSource != null && !(m_DataSource is IList) && !(m_DataSource is IListSource))
				return;

			//Resolve DataTable binding.
			//Fetch columns for particular member names.
			if(m_DataSource is DataTable)
			{
				DataTable table = m_DataSource as DataTable;
				SetData(table);
			}
			else if(m_DataSource is DataSet)//It may contain DataTables only.
			{
				// An empty DataSet binds nothing and leaves m_DataSourceCollection null.
				if(((DataSet)m_DataSource).Tables.Count == 0)
					return;

				// Only the first table of a DataSet is bound; any other tables are ignored.
				DataTable mainTable = ((DataSet)m_DataSource).Tables[0];
				SetData(mainTable);
			}
			//DataStore management
			else if(m_DataSource is IList)
			{
				IList list = m_DataSource as IList;
				SetData(list);
			}
			else if(m_DataSource is IListSource)
			{
				IListSource listSource = m_DataSource as IListSource;
				// An IListSource is bound through the list it hands back from GetList.
				IList list = listSource.GetList();
				SetData(list);
			}
			
			// Fills m_List right away; DropDown_MouseDown clears it and fills it from GetItems
			// again when the pop-up opens.
			foreach (RichListBoxItem data in GetItems())
				m_List.Items.Add(data);
		}

		/// <summary>
		/// For each row, the text comes from the DisplayMember column or from row.ToString() when
		/// no column is named, and the value from the ValueMember column or the whole DataRow.
		/// Named columns are read with the DataRow string indexer, which throws when the table has
		/// no column of that name; a DBNull cell is not null, so it shows as its empty ToString().
		/// </summary>
		private void SetData(DataTable table)
		{
			m_DataSourceCollection = new RichListBoxItemCollection();

			RichListBoxItem item;

			foreach(DataRow row in table.Rows)
			{
				if(row == null)
					continue;

				if(m_DisplayMember == null || m_DisplayMember == string.Empty)
					m_DataSourceItems.Add(row.ToString());
				else
				{
					object member = row[m_DisplayMember];
					if(member == null)
						m_DataSourceItems.Add(row.ToString());
					else
						m_DataSourceItems.Add(member.ToString());
				}
				
				//Init with text
				item = new RichListBoxItem((string)m_DataSourceItems[m_DataSourceItems.Count - 1]);

				//Init with value
				m_MapItem2Value.Add(item, m_ValueMember == null || m_ValueMember == string.Empty ? (object)row : row[m_ValueMember]);

				// Items keep row order, so the index of an item matches the index of its row.
				m_DataSourceCollection.Add(item);
			}
		}

		/// <summary>
		/// Works like the DataTable overload, but reads members as properties through
		/// TypeDescriptor with a case-sensitive name match; a missing or null display property
		/// falls back to the object's ToString().
		/// </summary>
		private void SetData(IList list)
		{
			m_DataSourceCollection = new RichListBoxItemCollection();

			RichListBoxItem item;

			for(int i = 0; i < list.Count; i++)
			{
				object obj = list[i];

				// Null entries are skipped, so item indexes fall behind source indexes after the
				// first null: the list [a, null, b] gives a at 0 and b at 1.
				if(obj == null)
					continue;
	
				if(m_DisplayMember == null || m_DisplayMember == string.Empty)
					m_DataSourceItems.Add(obj.ToString());
				else
				{
					PropertyDescriptor prop = TypeDescriptor.GetProperties(obj).Find(m_DisplayMember, false);
					object propVal = prop == null ? null : prop.GetValue(obj);
					if(propVal == null)
						m_DataSourceItems.Add(obj.ToString());
					else
						m_DataSourceItems.Add(propVal.ToString());
				}

				//Init with text
				item = new RichListBoxItem((string)m_DataSourceItems[m_DataSourceItems.Count - 1]);

				//Init with value
				PropertyDescriptor prop_v = TypeDescriptor.GetProperties(obj).Find(m_ValueMember, false);
				// A missing value property maps the item to null, so SelectedValue returns null
				// for it.
				m_MapItem2Value.Add(item, prop_v == null ? null : prop_v.GetValue(obj));

				m_DataSourceCollection.Add(item);
			}
		}

		/// <summary>
		/// Bound items are returned as the shared collection built by SetData. Unbound items are
		/// rebuilt from m_Items on every call, so they are new objects each time, which is why
		/// selection code matches them by text or index, and none of them has an entry in
		/// m_MapItem2Value.
		/// </summary>
		private RichListBoxItemCollection GetItems()
		{
			//Print collection contained in DataSource object.
			if(m_DataSource != null)
				return m_DataSourceCollection;
			
			//Print own items - as defined in this collection.
			RichListBoxItemCollection items = new RichListBoxItemCollection();
			
			// Each entry shows as its ToString(), so any object type can be put in Items.
			foreach(object item in m_Items)
				items.Add(new RichListBoxItem(item.ToString()));
			
			return items;
		}

		#endregion
		#region Public Members

		/// <summary>
		/// Updates the control for all new changes applied to its style.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			// Layout runs first so the repaint uses the new sizes.
			RecalcLayout();
			Invalidate(true);
			
			m_Button.Invalidate();
			// Keeps the control's Font in step with Style.Font, which RecalcLayout and the text
			// box also use.
			Font = Style.Font;
			
			// A font change can change the control's height, so the attached label is fitted
			// again.
			UpdateLabelControl();
		}

		#endregion
		#region Overrides

		///Inherited from base class
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated (e);
			// The button is a separate child control, so it is invalidated explicitly whenever
			// this control is.
			m_Button.Invalidate();
		}

		/// Inherited from base class
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Child positions and the Region depend on Width, so layout is redone on every resize;
			// the button is then put back in front of the text box.
			RecalcLayout();
			m_Button.BringToFront();
			UpdateLabelControl();
		}
    

		/// Inherited from base class
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		/// Inherited from base class
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged (e);
			// The label follows this control when it moves.
			m_Button.BringToFront();
			UpdateLabelControl();
		}

		/// Inherited from base class
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e); //Raise event

			//Error prevention if trial period expires.
			if(RuntimeEngine.EvalEnd)
				return;
				
			// The first paint runs RecalcLayout once more and asks for one more paint; later
			// paints skip this because the flag stays set.
			if(!m_RecalcLayout)
			{
				m_RecalcLayout = true;
				RecalcLayout();
				Invalidate();
			}

			// The background was already drawn by OnPaintBackground; the border and the marks go
			// on top of it.
			OnPaintBorder(e);
			OnPaintMarkers(e);
		}

		/// Inherited from base class
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);

			//Error prevention if trial period expires.
			if(RuntimeEngine.EvalEnd)
				return;

			// A disabled control is painted flat light gray, ignoring every style; OnPaintBorder
			// also switches to a gray border.
			if(!Enabled)
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
					Shape.Rectangle, FillStyle.Solid, Color.LightGray, Color.LightGray,
					BorderStyle.None, Color.Gray);

				return;
			}

			// A FormManagerStyle, when set, replaces this control's own fill unless
			// ControlHighlight is on, in which case Style is used.
			if(FormManagerStyle != null && !m_ControlHighlight)
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
					Shape.Rectangle, FormManagerStyle.FillStyle, FormManagerStyle.BackColor,
					FormManagerStyle.FadeColor, BorderStyle.None, Color.Transparent);
			}
			else
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
					Shape.Rectangle, Style.FillStyle, Style.BackColor,
					Style.FadeColor, BorderStyle.None, Color.Transparent);
			}

			// While design-disabled the text box is hidden, so its formatted text is rendered into
			// an image the size of the control less the border and drawn at x = 1.
			if(m_DesignDisabled)
			{
				Brush brush = new SolidBrush(m_Style.ForeColor);

				if(FormManagerStyle != null && !m_ControlHighlight)
					brush = new SolidBrush(FormManagerStyle.ForeColor);

				CharacterFormat cf = new CharacterFormat(m_Style.Font, brush,
					0, System.Drawing.Text.HotkeyPrefix.None, true);
				ParagraphFormat pf = new ParagraphFormat(ParagraphAlignment.Near,
					ParagraphVerticalAlignment.Center, false,
					true, StringTrimming.EllipsisCharacter, Brushes.Transparent);

				// The image is made per paint and disposed right after drawing.
				Image im = StringDrawUtils.GetInstance().DrawStringInRectangle(m_TextBox.TextFormatted,
					new SizeF(Width - 2, Height - 1), cf, pf);

				pevent.Graphics.DrawImage(im, 1, 0);
				im.Dispose();

				brush.Dispose();
				brush = null;
			}
		}

		
		/// Inherited from base class
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			// The font sets the control's height and the button size, so a font change runs the
			// same layout as a resize.
			OnResize(e);
		}

		/// <summary>
		/// Paints the marks of the control
		/// </summary>
		protected virtual void OnPaintMarkers(PaintEventArgs e)
		{
			//Error prevention if trial period expires.
			if(RuntimeEngine.EvalEnd)
				return;

			// Antialiasing is turned on only for the marks; the previous mode is restored at the
			// end.
			SmoothingMode oldSmooth = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			//Left mark
			int leftMarkOff = 0;

			if(LeftMark.Visible)
			{
				Pen markPen = new Pen(LeftMark.Style.Color);

				if(LeftMark.Style.Alignment == MarkAlignment.TopLeft)
				{
					//Draw lines of points
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, 2, 6 + leftMarkOff, 2);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, 3, 5 + leftMarkOff, 3);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, 4, 4 + leftMarkOff, 4);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, 5, 3 + leftMarkOff, 5);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, 5, 2 + leftMarkOff, 6);
				}
				else if(LeftMark.Style.Alignment == MarkAlignment.BottomLeft)
				{
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, Height - 3, 6 + leftMarkOff, Height - 3);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, Height - 4, 5 + leftMarkOff, Height - 4);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, Height - 5, 4 + leftMarkOff, Height - 5);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, Height - 6, 3 + leftMarkOff, Height - 6);
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, Height - 5, 2 + leftMarkOff, Height - 7);
				}
				else if(LeftMark.Style.Alignment == MarkAlignment.CenterLeft)
				{
					e.Graphics.DrawLine(markPen, 2 + leftMarkOff, 2, 2 + leftMarkOff, Height - 3);
					e.Graphics.DrawLine(markPen, 3 + leftMarkOff, 2, 3 + leftMarkOff, Height - 3);
				}

				markPen.Dispose();
				markPen = null;
			}

			//Right mark (Dropdown button width always mare than left mark width -> no need for any calculation)
			if(RightMark.Visible)
			{
				// The right mark is drawn to the left of the drop-down button: the offset is the
				// button width plus 2, counted from Width-3. Example: Width 121 with a 14-pixel
				// button gives an offset of 16, so a TopLeft right mark starts at x = 102 and runs
				// left to x = 98.
				leftMarkOff = m_Button.Width + 2;

				Pen markPen = new Pen(RightMark.Style.Color);

				// The same three shapes as the left mark, mirrored horizontally.
				if(RightMark.Style.Alignment == MarkAlignment.TopLeft)
				{
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, 2, Width - 7 - leftMarkOff, 2);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, 3, Width - 6 - leftMarkOff, 3);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, 4, Width - 5 - leftMarkOff, 4);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, 5, Width - 4 - leftMarkOff, 5);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, 5, Width - 3 - leftMarkOff, 6);
				}
				else if(RightMark.Style.Alignment == MarkAlignment.BottomLeft)
				{
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, Height - 3, Width - 7 - leftMarkOff, Height - 3);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, Height - 4, Width - 6 - leftMarkOff, Height - 4);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, Height - 5, Width - 5 - leftMarkOff, Height - 5);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, Height - 6, Width - 4 - leftMarkOff, Height - 6);
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, Height - 6, Width - 3 - leftMarkOff, Height - 7);
				}
				else if(RightMark.Style.Alignment == MarkAlignment.CenterLeft)
				{
					e.Graphics.DrawLine(markPen, Width - 3 - leftMarkOff, 2, Width - 3 - leftMarkOff, Height - 3);
					e.Graphics.DrawLine(markPen, Width - 4 - leftMarkOff, 2, Width - 4 - leftMarkOff, Height - 3);
				}

				markPen.Dispose();
				markPen = null;
			}

			e.Graphics.SmoothingMode = oldSmooth;
		}
    
    
		/// <summary>
		/// Paints the border of the control
		/// </summary>
		protected virtual void OnPaintBorder(PaintEventArgs e)
		{
			//Error prevention if trial period expires.
			if(RuntimeEngine.EvalEnd)
				return;
      
			// The border covers the whole control; DrawRectangle takes Width-1 and Height-1 so the
			// right and bottom edges fall inside the client area.
			int relX = 0;
			int relY = 0;
			int sizeX = Width;
			int sizeY = Height;

			Color color = m_Style.BorderColor;

			// A FormManagerStyle border color applies unless the control is highlighted.
			if(FormManagerStyle != null && !m_ControlHighlight)
				color = FormManagerStyle.BorderColor;

			// Checked last, so a disabled control gets a gray border whatever style is set.
			if(!Enabled)
				color = Color.Gray;

			//Default - rectangle shaped border
			if(m_Style.Theme == Theme.Default)
			{
				// With the Default theme, a BorderStyle other than FixedSingle or FixedDashed
				// draws no border.
				if(m_Style.BorderStyle == BorderStyle.FixedSingle)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawRectangle(pen, relX, relY, sizeX - 1, sizeY - 1);
					
					pen.Dispose();
					return;
				}
				else if(m_Style.BorderStyle == BorderStyle.FixedDashed)
				{
					Pen pen = new Pen(color);
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, relX, relY, sizeX - 1, sizeY - 1);
					
					pen.Dispose();
					return;
				}
			}
			else if(m_Style.Theme == Theme.Box)
			{
				// The Box theme cuts every corner by two pixels with an eight-sided path;
				// RecalcLayout clips the control's Region with a matching path one pixel larger on
				// the right and bottom.
				GraphicsPath path = new GraphicsPath();

				path.StartFigure();
				path.AddLine(relX + 2, relY, relX + sizeX - 2, relY);
				path.AddLine(relX + sizeX - 1, relY + 2, relX + sizeX - 1, relY + sizeY - 3);
				path.AddLine(relX + sizeX - 3, relY + sizeY - 1, relX + 2, relY + sizeY - 1);
				path.AddLine(relX, relY + sizeY - 3, relX, relY + 2);

				path.CloseFigure();

				if(m_Style.BorderStyle == BorderStyle.FixedSingle)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawPath(pen, path);
					
					pen.Dispose();
					return;
				}
				else if(m_Style.BorderStyle == BorderStyle.FixedDashed)
				{
					Pen pen = new Pen(color);
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawPath(pen, path);
					
					pen.Dispose();
					return;
				}
			}
		}

		/// Inherited from base class
		protected override void OnCreateControl()
		{
			// Layout is computed when the handle is created, before the first paint.
			base.OnCreateControl ();
			RecalcLayout();
		}

		/// <summary>
		/// Sizes everything from Style.Font. With a font height of 13, the text box is 18 high, the
		/// control 20 high, the text box Width-17 wide, and the button 14x14 at (Width-17, 3). It
		/// also sets the control's Region, which clips the corners for the Box theme.
		/// </summary>
		private void RecalcLayout()
		{
			//Error prevention if trial period expires.
			if(RuntimeEngine.EvalEnd)
				return;

			// The control's height comes only from the font, so a height set from outside is
			// overwritten here.
			Font = m_TextBox.Font = Style.Font;
			m_TextBox.Height = Font.Height + 5;
			Height = Font.Height + 7;

			m_TextBox.Location = new Point(1, 1);
			m_TextBox.Width = Width - Font.Height - 4;

			m_Button.Location = new Point(Width - Font.Height - 4, 3);
			m_Button.Width = Font.Height + 1;
			m_Button.Height = Font.Height + 1;

			// The Default theme uses the full rectangle as region, undoing any earlier Box
			// clipping.
			if(Style.Theme == Theme.Default)
			{
				Region rgn = new Region(new Rectangle(0, 0, Width, Height));
				Region = rgn;
			}
			else if(Style.Theme == Theme.Box)
			{
				GraphicsPath path = new GraphicsPath();

				path.StartFigure();
				int relX = 0, relY = 0, sizeY = Height, sizeX = Width;
				path.AddLine(relX + 2, relY, relX + sizeX - 2, relY);
				path.AddLine(relX + sizeX, relY + 2, relX + sizeX, relY + sizeY - 3);
				path.AddLine(relX + sizeX - 3, relY + sizeY, relX + 2, relY + sizeY);
				path.AddLine(relX, relY + sizeY - 3, relX, relY + 2);

				path.CloseFigure();

				Region = new Region(path);

				// The button gets a region of its own size with corner pixels along its right edge
				// excluded.
				Rectangle btnRect = new Rectangle(0, 0, m_Button.Width, m_Button.Height);
				Region reg = new Region(btnRect);

				reg.Exclude(new Rectangle(m_Button.Width, 0, 1, 1));
				reg.Exclude(new Rectangle(m_Button.Width - 1, 0, 1, 1));
				reg.Exclude(new Rectangle(m_Button.Width, 1, 1, 1));

				reg.Exclude(new Rectangle(m_Button.Width, m_Button.Height, 0, 1));
				reg.Exclude(new Rectangle(m_Button.Width - 1, m_Button.Height - 1, 1, 1));
				reg.Exclude(new Rectangle(m_Button.Width, m_Button.Height - 2, 1, 1));

				m_Button.Region = reg;
			}
		}

		/// Selects text on combo's text area
		public void SelectAll()
		{
			m_TextBox.SelectAll();
		}

		/// <summary>
		/// Sorts items contained in the combo list.
		/// </summary>
		public void Sort()
		{
			// Does nothing unless Sorted is true; it only marks the list as unsorted, and
			// DropDown_MouseDown sorts it at the next opening.
			if(!m_Sorted)
				return;

			m_ItemsSorted = false;
			
			//sort not refreshed until list is opened!
		}

		/// <summary>
		/// Clears drop down control's list box
		/// </summary>
		public void UpdateItems()
		{
			// Only empties m_List; the next opening of the drop-down, or setting SelectedIndex,
			// fills it again from GetItems.
			m_List.Items.Clear();
		}

		/// <summary>
		/// Returns an item index mapped with given Y coordinates (in mouse pointer position)
		/// </summary>
		protected virtual int GetIndexFromMouse(int Y)
		{
			// Hit-tests at a fixed x of 10, so only the row under Y matters; returns -1 when no
			// item is there.
			RichListBoxItem item = m_List.GetItemAtPoint(new Point(10, Y));
			
			if(item == null)
				return -1;
			
			return m_List.Items.IndexOf(item);
		}

		/// <summary>
		/// Selects the highlighted item into text area of the control.
		/// </summary>
		protected virtual void SelectCurrent()
		{
			// With no highlighted row nothing happens and the pop-up stays open.
			if(m_List.SelectedItem == null)
				return;
			
			string item = m_List.SelectedItem.Text;
			int idx = -1;
			
			if(Sorted)
			{
				// A sorted list no longer follows the items' order, so the index is found by text:
				// the first item, bound or from m_Items, whose text equals the selected text. If
				// several items share that text, the first one wins.
				RichListBoxItemCollection allItems = GetItems();
				for(int i = 0; i < allItems.Count; i++)
				{
					if(allItems[i].Text == item)
					{
						idx = i;
						break;
					}
				}
			}
			else
				idx = m_List.SelectedIndex;

			// The pop-up closes before the checks below, so choosing the already selected entry,
			// or text that matches no item, still closes it.
			m_DropDownControl.HidePopUp();

			if(idx == -1)
				return;

			// Choosing the current index again changes nothing and raises no event.
			if(idx == SelectedIndex)
				return;

			m_SelectedIndex = idx;
			// The text box shows the chosen item's text as formatted text.
			m_TextBox.TextFormatted = item;

			if(SelectedIndexChanged != null)
				SelectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// A click in the list commits the row that List_MouseMove highlighted.
		/// </summary>
		private void List_MouseDown(object o, MouseEventArgs e)
		{
			SelectCurrent();
		}

		///Shows up drop down state on external event
		internal bool ShowDropDown(Point p)
		{
			// p is compared with the button's X in this control's coordinates; any point at or
			// right of the button's left edge opens or closes the drop-down and returns true.
			if(m_Button.Location.X <= p.X)
			{
				// Passes null as the mouse arguments, which DropDown_MouseDown never reads.
				DropDown_MouseDown(m_Button, null);
				return true;
			}
			return false;
		}

		private void DropDown_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Toggles the pop-up: a press while it is open hides it. Opening copies the list colors
		/// from Style.ListStyle, sizes and places the panel, raises DropDown, refills and if needed
		/// sorts m_List, highlights the entry matching Text, and then shows the panel.
		/// </summary>
		private void DropDown_MouseDown(object sender, MouseEventArgs e)
		{	if(m_DropDownControl.IsActive)
		{
			m_DropDownControl.HidePopUp();
			m_DropDownControl.Visible = false;
			return;
		}

		// The list sits inside the pop-up with a 1-pixel margin on each side and anchors to all
		// four edges, so it follows the panel's size.
		m_List.Parent = m_DropDownControl;
			
		m_List.Style.BackColor = Style.ListStyle.BackColor;
		m_List.Style.FadeColor = Style.ListStyle.FadeColor;
		m_List.Style.FillStyle = Style.ListStyle.FillStyle;
		m_List.Style.ItemStyle.ForeColor = Style.ListStyle.ItemStyle.ForeColor;
		// Hot tracking is turned off; the highlight follows the mouse through List_MouseMove
		// instead.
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
		m_List.Height = m_DropDownControl.Height - 2;
		m_List.Width = m_DropDownControl.Width - 2;
		m_List.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
		m_List.Visible = true;

		// Removing before adding keeps exactly one subscription of each handler however often the
		// drop-down opens, because removing a handler that is not attached does nothing.
		m_List.MouseMove -= new MouseEventHandler(List_MouseMove);
		m_List.MouseDown -= new MouseEventHandler(List_MouseDown);
		m_List.MouseMove += new MouseEventHandler(List_MouseMove);
		m_List.MouseDown += new MouseEventHandler(List_MouseDown);

		// The panel is added to the parent's controls, not to this control, whose bounds would
		// clip it; this needs a non-null Parent.
		Parent.Controls.Add(m_DropDownControl);
		// The panel sits 1 pixel below the box, left-aligned, or right-aligned when it is narrower
		// than the box. Example: Left 10, Width 121 and DropDownWidth 80 put it at x = 131 - 80 =
		// 51.
		m_DropDownControl.Location = new Point(Left, Bottom + 1);
		m_DropDownControl.Size = new Size(GetDropDownWidth(), GetDropDownHeight());
		if(GetDropDownWidth() < Width)
			m_DropDownControl.Location = new Point(Right - GetDropDownWidth(), Bottom + 1);
		
		m_DropDownControl.Shape = Style.Theme == Theme.Box ? Shape.Box : Shape.Rectangle;

		m_DropDownControl.BorderColor = Style.BorderColor;

		// DropDown is raised before the list is refilled, so a handler can still change Items or
		// the data source and have the change show in this opening.
		if(DropDown != null)
			DropDown(this, EventArgs.Empty);

		//Fill items
		m_List.Items.Clear();

		foreach (RichListBoxItem data in GetItems())
			m_List.Items.Add(data);
		
		// The sort runs once after each Sort call or on the first opening, as tracked by
		// m_ItemsSorted.
		if(m_Sorted && !m_ItemsSorted)
		{
			m_List.Sort();
			m_ItemsSorted = true;
		}

		// Highlights the row whose text matches the current text, if there is one.
		m_List.SelectByText(Text);

		m_DropDownControl.ShowPopUp();
		m_DropDownControl.StartEventHandlers();
		}

		private void List_MouseMove(object o, MouseEventArgs e)
		{
			// The highlight follows the pointer; any exception thrown while setting the index is
			// ignored.
			try
			{	m_List.SelectedIndex = GetIndexFromMouse(e.Y);
			}catch{}
		}

		/// Inherited from base class
		protected override void OnMouseLeave(EventArgs e)
		{
			// Leave events are raised only for a mark the mouse was over; both flags are then
			// reset so the next entry is seen again.
			base.OnMouseLeave(e);

			if(m_LeftMarkMouseOver)
				OnLeftMarkMouseLeave(EventArgs.Empty);

			m_LeftMarkMouseOver = false;

			if(m_RightMarkMouseOver)
				OnRightMarkMouseLeave(EventArgs.Empty);

			m_RightMarkMouseOver = false;
		}


		/// Raises the LeftMarkMouseEnter event
		protected virtual void OnLeftMarkMouseEnter(CancelEventArgs e)
		{
			//Raise event for user
			if(LeftMarkMouseEnter != null)
				LeftMarkMouseEnter(this, e);

			//About tooltip
			if(m_LeftMark.Tooltip == string.Empty || m_LeftMark.Tooltip == null)
				return;

			// A LeftMarkMouseEnter handler can set Cancel to suppress the tooltip; the event
			// itself is raised even when the mark has no tooltip text.
			if(e.Cancel)
				return;

			// No second tooltip is created while the previous one is still visible.
			if(m_TooltipWndLeft != null && m_TooltipWndLeft.Visible)
				return;

			m_TooltipWndLeft = new TooltipWnd();

			if(m_LeftMark.Style.Alignment == MarkAlignment.TopLeft)
			{
				// Tooltips are placed in screen coordinates at the control's left edge: above the
				// control for TopLeft, just above the mouse for CenterLeft, and 2 pixels below the
				// control for BottomLeft.
				Point scrToScr = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(scrToScr.X, scrToScr.Y - Style.Font.Height - 8,
					m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor,
					m_LeftMark.Style.TooltipBorderColor, Style.Font, m_LeftMark.Tooltip, 5000);
			}
			else if(m_LeftMark.Style.Alignment == MarkAlignment.CenterLeft)
			{
				Point mpPoint = this.PointToScreen(m_MousePos);

				Point scrToScr = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(scrToScr.X, mpPoint.Y - Style.Font.Height - 12,
				m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor,
				m_LeftMark.Style.TooltipBorderColor, Style.Font, m_LeftMark.Tooltip, 5000);
			}
			else if(m_LeftMark.Style.Alignment == MarkAlignment.BottomLeft)
			{
				Point scrToScr = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(scrToScr.X, scrToScr.Y + Height + 2,
					m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor,
					m_LeftMark.Style.TooltipBorderColor, Style.Font, m_LeftMark.Tooltip, 5000);
			}
		}

		/// Raises the LeftMarkMouseMove event
		protected virtual void OnLeftMarkMouseMove(MouseEventArgs e)
		{
			//Raise event for user
			if(LeftMarkMouseMove != null)
				LeftMarkMouseMove(this, e);
		}

		/// Raises the LeftMarkMouseLeave event
		protected virtual void OnLeftMarkMouseLeave(EventArgs e)
		{
			//Raise event for user
			if(LeftMarkMouseLeave != null)
				LeftMarkMouseLeave(this, e);
		}


		/// Raises the RightMarkMouseEnter event
		protected virtual void OnRightMarkMouseEnter(CancelEventArgs e)
		{
			//Raise event for user
			if(RightMarkMouseEnter != null)
				RightMarkMouseEnter(this, e);

			//About tooltip
			if(m_RightMark.Tooltip == string.Empty || m_RightMark.Tooltip == null)
				return;

			// As for the left mark, a handler can cancel the tooltip through the event arguments.
			if(e.Cancel)
				return;

			// No second tooltip while the previous one is still visible.
			if(m_TooltipWndRight != null && m_TooltipWndRight.Visible)
				return;

			m_TooltipWndRight = new TooltipWnd();

			if(m_RightMark.Style.Alignment == MarkAlignment.TopLeft)
			{
				Point scrToScr = this.Parent.PointToScreen(this.Location);
				// Same placement rules as the left mark, but starting at the control's right edge.
				m_TooltipWndRight.Show(scrToScr.X + this.Width, scrToScr.Y - Style.Font.Height - 8,
					m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor,
					m_RightMark.Style.TooltipBorderColor, Style.Font, m_RightMark.Tooltip, 5000);
			}
			else if(m_RightMark.Style.Alignment == MarkAlignment.CenterLeft)
			{
				Point mpPoint = this.PointToScreen(m_MousePos);

				Point scrToScr = this.Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(scrToScr.X + this.Width, mpPoint.Y - Style.Font.Height - 12,
					m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor,
					m_RightMark.Style.TooltipBorderColor, Style.Font, m_RightMark.Tooltip, 5000);
			}
			else if(m_RightMark.Style.Alignment == MarkAlignment.BottomLeft)
			{
				Point scrToScr = this.Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(scrToScr.X + this.Width, scrToScr.Y + Height + 2,
					m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor,
					m_RightMark.Style.TooltipBorderColor, Style.Font, m_RightMark.Tooltip, 5000);
			}
		}

		/// Raises the RightMarkMouseMove event
		protected virtual void OnRightMarkMouseMove(MouseEventArgs e)
		{
			//Raise event for user
			if(RightMarkMouseMove != null)
				RightMarkMouseMove(this, e);
		}

		/// Raises the RightMarkMouseLeave event
		protected virtual void OnRightMarkMouseLeave(EventArgs e)
		{
			//Raise event for user
			if(RightMarkMouseLeave != null)
				RightMarkMouseLeave(this, e);
		}
		#endregion
		#region TextBox routed event handlers

		/// <summary>
		/// The text box covers most of the control, so its events are raised again as this
		/// control's own events; handlers that call base.On... skip this class's overrides.
		/// </summary>
		private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}

		private void OnTextBoxMouseEnter(object sender, EventArgs e)
		{
			// The control repaints when the pointer enters or leaves the text area.
			base.OnMouseEnter (EventArgs.Empty);
			Invalidate();
		}


		private void OnTextBoxMouseHover(object sender, EventArgs e)
		{
			// Copies the control's own cursor into the text box before raising MouseHover.
			m_TextBox.Cursor = base.Cursor;
			OnMouseHover (e);
		}

		private void OnTextBoxMouseLeave(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
		{
			base.OnMouseMove (e);
		}

		private void OnTextBoxMouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		private void OnTextBoxMouseWheel(object sender, MouseEventArgs e)
		{
			OnMouseWheel(e);
		}

		private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		///Handle Shift+Tab explicitly as it does a selection scroll out of the control
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// 0x10009 is Keys.Shift combined with Keys.Tab; focus moves back to the previous tab
			// stop on the form, wrapping around and looking into nested containers, and the key
			// counts as handled.
			if(((int)keyData) == 0x10009)
			{
				// Select the previous control on the form
				this.FindForm().SelectNextControl(this,false,true,true,true);
				return true;
			}
			return base.ProcessCmdKey(ref msg,keyData);
		}

		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		/// <summary>
		/// Handle focus to content of the control
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			// Focus given to the container is passed on to the text box; base.OnGotFocus is not
			// called here, because the text box's own GotFocus raises it through
			// OnTextBoxGotFocus.
			m_TextBox.Visible = true;
			BackColor = Color.Transparent;

			// The text box fill is taken from the current style each time focus arrives.
			m_TextBox.Style.BackColor = Style.BackColor;
			m_TextBox.Style.FadeColor = Style.FadeColor;

			
			m_TextBox.Refresh();
			m_TextBox.Focus();
		}

		private void OnTextBoxGotFocus(object sender, EventArgs e)
		{
			// Calls the base method directly; the override would focus the text box again.
			base.OnGotFocus (e);
		}

		private void OnTextBoxLostFocus(object sender, EventArgs e)
		{
			base.OnLostFocus (e);
		}

		private void OnTextBoxDoubleClick(object sender, EventArgs e)
		{
			base.OnDoubleClick (e);
		}

		private void OnTextBoxClick(object sender, EventArgs e)
		{
			OnClick (e);
		}

		private void OnTextBoxDragDrop(object sender, DragEventArgs e)
		{
			OnDragDrop (e);
		}

		private void OnTextBoxDragEnter(object sender, DragEventArgs e)
		{
			OnDragEnter (e);
		}

		private void OnTextBoxDragLeave(object sender, EventArgs e)
		{
			OnDragLeave (e);
		}

		private void OnTextBoxDragOver(object sender, DragEventArgs e)
		{
			OnDragOver (e);
		}
    
		private void OnTextBoxEnter(object sender, EventArgs e)
		{
			OnEnter (e);
		}

		private void OnTextBoxLeave(object sender, EventArgs e)
		{
			OnLeave (e);
		}

		///		Raised on text change to force text property set - it's not default property raised now
		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			// Calls the base method so TextChanged fires for typed text as well; the override's
			// Invalidate is skipped.
			base.OnTextChanged (e);
		}


		private void OnTextBoxFontChanged(object sender, EventArgs e)
		{	if(m_TextBox.Font != Style.Font)
				m_TextBox.Font = Style.Font;
		}

		#endregion
		#region StickyLabel Style
		/// <summary>
		/// Gets or sets the control label. 
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the control label.")]
		public StickyLabel StickyLabel
		{
			get{ return m_StickyLabel; }
			// Moves both handlers from the old label object to the new one; a null value leaves
			// the control with no label handlers.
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

		/// Stops the StickyLabel from listening to a LabelControl
		public void ClearStickyHandlers()
		{
			// Detaches this control from the sticky label and from its label control, using the
			// cached delegate fields so the exact instances are removed; OnLabelControlSet,
			// UpdateLabelControl and EndInit attach them again.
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

		///On LabelControl change - an LabelChange event emmited from StickyLabel object
		///Can update text area of the LabelControl
		private void OnLabelControlSet(object sender, EventArgs e)
		{
			// A label control may have one holder: if StickyLabelManager already maps it to
			// another control, that holder's link is cleared before this control is registered.
			Control lblHolder = StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl);

			if(lblHolder != null)
			{
				if(lblHolder is EditBox)
					((EditBox)lblHolder).StickyLabel.LabelControl = null;
				else if(lblHolder is ComboBox)
					((ComboBox)lblHolder).StickyLabel.LabelControl = null;
				else if(lblHolder is RichEditBox)
					((RichEditBox)lblHolder).StickyLabel.LabelControl = null;
				else if(lblHolder is RichComboBox)
					((RichComboBox)lblHolder).StickyLabel.LabelControl = null;
				else if(lblHolder is DatePicker)
					((DatePicker)lblHolder).StickyLabel.LabelControl = null;
			}

			StickyLabelManager.Instance.AddLabel(((StickyLabel)sender).LabelControl, this);

			// Remove then add, so each handler stays subscribed once even when this runs again for
			// the same label control.
			StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
			StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
			StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
			StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;

			StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
			StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
			StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
			StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
	
		}

		/// <summary>
		/// Sometimes label control may uncontrolably change its properties as it is outside of the collection.
		/// Use this method to inforce an update on a LabelControl when referenced.
		/// </summary>
		public void UpdateLabelControl()
		{
			// Fits the label control around this box according to StickyLabel.Alignment, AutoSize,
			// Size and Border, then gives it this control's parent and brings this control in
			// front of it.
			if(!m_CanUpdateLabelControl)
				return;

			try
			{
				// Nothing happens before EndInit or without a label control.
				if(StickyLabel == null || StickyLabel.LabelControl == null || !m_Initialized)
					return;

				m_CanUpdateLabelControl = false;

				// Detached while the label is resized, so its Size and Location events cannot move
				// this control back; they are attached again at the end.
				StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
				StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
				StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;

				//This code forces the label control's size to fit the text (in case of Left and Right labels)

				int offset = 0;
				int offsetHeight = 0;
				int add = 0;

				// With a border, the label reaches 2 pixels past the box on each side it
				// surrounds.
				if(StickyLabel.Border)
					add = 2;

				if(StickyLabel.LabelControl is Label)
				{
					Label lblInternal = (Label)StickyLabel.LabelControl;
					
					lblInternal.AutoSize = false;
					lblInternal.SetTextAlign(StickyLabel.Alignment);

					// Centered label text is drawn left-aligned instead.
					if(StickyLabel.Alignment == ContentAlignment.MiddleCenter)
						lblInternal.SetTextAlign(ContentAlignment.MiddleLeft);

					Graphics gr = Graphics.FromHwnd(lblInternal.Handle);


					SizeF measureStr = gr.MeasureString(lblInternal.Text, lblInternal.Style.Font);
					Region reg;

					// offset is the X of the point returned by MeasureDisplayString plus 2, the
					// room the label text needs beside the box; offsetHeight is the measured text
					// height plus 1, used for labels above or below.
					Point newLbl = RuntimeEngine.MeasureDisplayString(gr, lblInternal.Text, lblInternal.Style.Font, (int)measureStr.Width + 20, (int)measureStr.Height + 20, out reg);

					offset = newLbl.X + 2;
					offsetHeight = (int)measureStr.Height + 1;

					gr.Dispose();
					gr = null;
				}
				else if(StickyLabel.LabelControl is RichLabel)
				{
					RichLabel lblInternal = (RichLabel)StickyLabel.LabelControl;
					
					if(StickyLabel.Alignment == ContentAlignment.BottomCenter)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Far);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Center);
					}
					else if(StickyLabel.Alignment == ContentAlignment.BottomLeft)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Far);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Near);
					}
					else if(StickyLabel.Alignment == ContentAlignment.BottomRight)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Far);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Far);
					}
					else if(StickyLabel.Alignment == ContentAlignment.MiddleLeft ||
						StickyLabel.Alignment == ContentAlignment.MiddleCenter)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Near);
					}
					else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Far);
					}
					else if(StickyLabel.Alignment == ContentAlignment.TopCenter)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Near);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Center);
					}
					else if(StickyLabel.Alignment == ContentAlignment.TopLeft)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Near);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Near);
					}
					else if(StickyLabel.Alignment == ContentAlignment.TopRight)
					{
						lblInternal.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Near);
						lblInternal.Style.SetParagraphAlignment(ParagraphAlignment.Far);
					}

					Graphics gr = Graphics.FromHwnd(lblInternal.Handle);

					SizeF measureStr = gr.MeasureString(lblInternal.TextUnformatted, lblInternal.Style.Font);
					Region reg;

					Point newLbl = RuntimeEngine.MeasureDisplayString(gr, lblInternal.TextUnformatted, lblInternal.Style.Font, (int)measureStr.Width + 20, (int)measureStr.Height + 20, out reg);

					offset = newLbl.X + 2;
					offsetHeight = (int)measureStr.Height + 1;

					gr.Dispose();
				}


				if(StickyLabel.AutoSize)
				{
				
					// With AutoSize the label is sized to the measured text. Example for
					// MiddleLeft: Left 100, Width 121, offset 40 and a border (add 2) give label
					// Left = 100 - 40 - 2 = 58 and Width = 121 + 40 + 4 = 165, with 2 pixels extra
					// above and below.
					if(StickyLabel.Alignment == ContentAlignment.MiddleLeft || StickyLabel.Alignment == ContentAlignment.MiddleCenter)
					{
						StickyLabel.LabelControl.Left = this.Left - offset - 2;
						StickyLabel.LabelControl.Top = this.Top - add;
						StickyLabel.LabelControl.Width = this.Width + offset + 2 * add;
						StickyLabel.LabelControl.Height = this.Height + 2 * add;
					}
					else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
					{
						StickyLabel.LabelControl.Left = this.Left - add;
						StickyLabel.LabelControl.Top = this.Top - add;
						// MiddleRight: the label starts at the box and extends offset plus 2 plus
						// the border past its right edge.
						StickyLabel.LabelControl.Width = this.Right - StickyLabel.LabelControl.Left + 2 + add + offset;
						StickyLabel.LabelControl.Height = this.Height + 2 * add;
					}
					else if(StickyLabel.Alignment == ContentAlignment.TopCenter || StickyLabel.Alignment == ContentAlignment.TopLeft || StickyLabel.Alignment == ContentAlignment.TopRight)
					{
						StickyLabel.LabelControl.Left = this.Left - add;
						// Top alignments put the text band above the box: Top moves up by
						// offsetHeight + 4 and the height grows by offsetHeight + 3 plus the
						// border.
						StickyLabel.LabelControl.Top = this.Top - 2 - offsetHeight - 2;
						StickyLabel.LabelControl.Width = this.Width + 2 * add;
						StickyLabel.LabelControl.Height = this.Height + 3 + 2 * add + offsetHeight;
					}
					else if(StickyLabel.Alignment == ContentAlignment.BottomCenter || StickyLabel.Alignment == ContentAlignment.BottomLeft || StickyLabel.Alignment == ContentAlignment.BottomRight)
					{
						StickyLabel.LabelControl.Left = this.Left - add;
						StickyLabel.LabelControl.Top = this.Top - add;
						StickyLabel.LabelControl.Width = this.Width + 2 * add;
						StickyLabel.LabelControl.Height = this.Height + 2 * add + offsetHeight;
					}

				}
				else
				{
					// Without AutoSize, StickyLabel.Size gives the fixed room beside or above the
					// box. Example for MiddleLeft: Size 60, Left 100, Width 121 and no border give
					// label Left 40 and Width 181.
					if(StickyLabel.Alignment == ContentAlignment.MiddleLeft || StickyLabel.Alignment == ContentAlignment.MiddleCenter)
					{
						StickyLabel.LabelControl.Width = StickyLabel.Size + this.Width + 2 * add;
						StickyLabel.LabelControl.Left = this.Left - add - StickyLabel.Size;
						StickyLabel.LabelControl.Top = this.Top - add;
						StickyLabel.LabelControl.Height = this.Height + 2 * add;

						// Box and DashedBox label shapes get one extra pixel of height.
						if(StickyLabel.LabelControl is Label)
						{
							if((((Label)StickyLabel.LabelControl).Style.Shape == Shape.Box) ||
								(((Label)StickyLabel.LabelControl).Style.Shape == Shape.DashedBox))
							StickyLabel.LabelControl.Height += 1;
						}
						else if(StickyLabel.LabelControl is RichLabel)
						{
							if((((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Box) ||
								(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.DashedBox))
							StickyLabel.LabelControl.Height += 1;
						}
					}
					else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
					{
						StickyLabel.LabelControl.Left = this.Left - add;
						StickyLabel.LabelControl.Top = this.Top - add;
						StickyLabel.LabelControl.Width = this.Width + StickyLabel.Size + 2 * add;
						StickyLabel.LabelControl.Height = this.Height + 2 * add;

						if(StickyLabel.LabelControl is Label)
						{
							if((((Label)StickyLabel.LabelControl).Style.Shape == Shape.Box) ||
								(((Label)StickyLabel.LabelControl).Style.Shape == Shape.DashedBox))
								StickyLabel.LabelControl.Height += 1;
						}
						else if(StickyLabel.LabelControl is RichLabel)
						{
							if((((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Box) ||
								(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.DashedBox))
								StickyLabel.LabelControl.Height += 1;
						}
					}
					else if(StickyLabel.Alignment == ContentAlignment.TopCenter || StickyLabel.Alignment == ContentAlignment.TopLeft || StickyLabel.Alignment == ContentAlignment.TopRight)
					{
						StickyLabel.LabelControl.Left = this.Left - add;
						StickyLabel.LabelControl.Height = StickyLabel.Size + this.Height + 2 * add;
						StickyLabel.LabelControl.Top = this.Top - add - StickyLabel.Size;
						StickyLabel.LabelControl.Width = this.Width + 2 * add;

						if(StickyLabel.LabelControl is Label)
						{
							if((((Label)StickyLabel.LabelControl).Style.Shape == Shape.StickyBox) ||
								(((Label)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle))
								StickyLabel.LabelControl.Width -= 1;
						}
						else if(StickyLabel.LabelControl is RichLabel)
						{
							if((((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.StickyBox) ||
								(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle))
								StickyLabel.LabelControl.Height -= 1;
						}
					}
					else if(StickyLabel.Alignment == ContentAlignment.BottomCenter || StickyLabel.Alignment == ContentAlignment.BottomLeft || StickyLabel.Alignment == ContentAlignment.BottomRight)
					{
						StickyLabel.LabelControl.Left = this.Left - add;
						StickyLabel.LabelControl.Height = StickyLabel.Size + this.Height + 2 * add;
						StickyLabel.LabelControl.Top = this.Top - add + 1;
						StickyLabel.LabelControl.Width = this.Width + 2 * add;

	
						if(StickyLabel.LabelControl is Label)
						{
							if((((Label)StickyLabel.LabelControl).Style.Shape == Shape.StickyBox) ||
								(((Label)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle))
									StickyLabel.LabelControl.Width -= 1;
						}
						else if(StickyLabel.LabelControl is RichLabel)
						{
							if((((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.StickyBox) ||
								(((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle))
								StickyLabel.LabelControl.Height -= 1;
						}
	
					}
				}

				// The label moves to this control's parent so both share one coordinate space.
				if(Parent != null)
					StickyLabel.LabelControl.Parent = this.Parent;
			
				// This control is drawn in front of the label it overlaps.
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
				// Any exception while fitting detaches the label control from StickyLabel instead
				// of propagating.
				if(StickyLabel != null)
					StickyLabel.LabelControl = null;
			}
			finally
			{
				// The finally block restores the guard on every path out of the try.
				m_CanUpdateLabelControl = true;
			}
		}

		/// <summary>
		/// Attached with the other handlers but empty, so resizing the label does not move this
		/// control.
		/// </summary>
		private void LabelControl_SizeChanged(object sender, EventArgs e)
		{
		}

		private void LabelControl_TextChanged(object sender, EventArgs e)
		{
			// New text can change the label's measured width, so the label is fitted again.
			UpdateLabelControl();
		}

		private void LabelControl_ParentChanged(object sender, EventArgs e)
		{
			// A label taken out of its parent is ignored; otherwise this control follows it to the
			// new parent and is placed relative to it.
			if(((Control)sender).Parent == null)
				return;
     		
			Parent = ((Control)sender).Parent;
			LabelControl_LocationChanged(sender, e);
		}


		/// <summary>
		/// Reverse of UpdateLabelControl: places this control relative to the label's current
		/// bounds. Example for MiddleLeft: a label at X 58 and 165 wide with a border of 2, and a
		/// control 121 wide, give Left = 58 + 165 - 2 - 121 = 100.
		/// </summary>
		private void LabelControl_LocationChanged(object sender, EventArgs e)
		{
			Point loc = ((Control)sender).Location;
			Size siz = ((Control)sender).Size;

			if(StickyLabel.LabelControl == null)
				return;

			if(!m_CanUpdateLabelControl)
				return;

			// Cleared so that moving this control here does not make OnLocationChanged run
			// UpdateLabelControl and move the label again.
			m_CanUpdateLabelControl = false;

			int add = 0;

			if(StickyLabel.Border)
				add = 2;

			if(StickyLabel.Alignment == ContentAlignment.MiddleLeft || StickyLabel.Alignment == ContentAlignment.MiddleCenter)
			{
				Left = loc.X + siz.Width - add - Width;
				Top = loc.Y + add;
			}
			else if(StickyLabel.Alignment == ContentAlignment.MiddleRight)
			{
				Left = loc.X + add;
				Top = loc.Y + add;
			}
			else if(StickyLabel.Alignment == ContentAlignment.TopCenter || StickyLabel.Alignment == ContentAlignment.TopLeft || StickyLabel.Alignment == ContentAlignment.TopRight)
			{
				Left = loc.X + add;
				Top = loc.Y + siz.Height - 2 * add - Height + 1;
			}
			else if(StickyLabel.Alignment == ContentAlignment.BottomCenter || StickyLabel.Alignment == ContentAlignment.BottomLeft || StickyLabel.Alignment == ContentAlignment.BottomRight)
			{
				Left = loc.X + add;
				Top = loc.Y + add;
			}

			BringToFront();

			m_CanUpdateLabelControl = true;
		}

		#endregion
		#region Style properties and related code

		/// <summary>
		/// Gets or sets the style of the control.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the style of the control.")]
		public ComboBoxStyle Style
		{
			get { return m_Style; }
			// Moves the Invalidate subscription from the old style to the new one; the setter
			// itself does not repaint.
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
		/// Indicates whether the drop down control is shown.
		/// </summary>
		[Browsable(false)]
		internal virtual bool Active
		{
			// True while the pop-up panel is shown.
			get { return m_DropDownControl.IsActive; }
		}

		/// <summary>
		/// Gets an object storing items of the combo box.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		EditorAttribute("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design", typeof(UITypeEditor)),
		Category("Data"), Description("Gets or sets items of the RichComboBox.")]
		public ArrayList Items
		{
			// Unbound items; ignored while DataSource is set, and changes show in the list only
			// when the drop-down next opens.
			get{ return m_Items;}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.
		/// </summary>
		/// <value>true if the control is an item in the tab order; otherwise, false. The default is true.</value>
		[Category("Behavior")]
		[Description("Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.")]
		[DefaultValue(true)]
		public new bool TabStop
		{
			// Stored on the text box, the child that actually takes focus.
			get{ return m_TextBox.TabStop;}
			set{ m_TextBox.TabStop = value;}
		}

		/// <summary>
		/// Gets or sets the text of the control.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Controls.Design.FormattedStringUIEditor), typeof(UITypeEditor))]
		[Category("Appearance")]
		[Description("Gets or sets the text of the control.")]
		public override string Text
		{
			// The text lives in the text box as formatted text; the setter also sets base.Text so
			// the base TextChanged path runs.
			get { return m_TextBox.TextFormatted; }
			set
			{
				base.Text = value;
				m_TextBox.TextFormatted = value;
			}
		}

		/// <summary>
		/// Gets or sets the left mark object for the control.
		/// </summary>
		[Description("Gets or sets the left mark object for the control.")]
		[Category("Appearance")]
		public Mark LeftMark
		{
			get { return m_LeftMark; }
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
		/// Gets or sets the right mark object for the control.
		/// </summary>
		[Description("Gets or sets the right mark object for the control.")]
		[Category("Appearance")]
		public Mark RightMark
		{
			get { return m_RightMark; }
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
		/// This property is not relevant for this class.
		/// </summary>
		/// <value>A System.Drawing.Color that represents the background color of the control.
		/// The default is ControlLight.</value>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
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
		/// Returning false keeps the designer from writing BackColor, which painting takes from the
		/// styles instead.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the cursor that is displayed when the mouse pointer is over the control.
		/// </summary>
		/// <value>A System.Windows.Forms.Cursor that represents the cursor to display
		/// when the mouse pointer is over the control.</value>
		[Description("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]
		[Category("Appearance")]
		public new Cursor Cursor
		{
			// The getter reads the text box cursor, which the setter keeps equal to the control's
			// own.
			get { return m_TextBox.Cursor; }
			set
			{
				base.Cursor = value;
				m_TextBox.Cursor = value;
				m_TextBox.Invalidate();
			}
		}

		/// <summary>
		/// IBeam is the default set in the constructor, so only other cursors are saved by the
		/// designer.
		/// </summary>
		private bool ShouldSerializeCursor() { return Cursor != Cursors.IBeam; }
		/// <summary>
		/// This property is not relevant for this class.
		/// </summary>
		/// <value>An System.Drawing.Image that represents the background image displayed in the control.</value>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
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
		/// <summary>
		/// Never saved by the designer.
		/// </summary>
		private bool ShouldSerializeBackgroundImage() { return false; }

		/// <summary>
		/// This property is not relevant for this class.
		/// </summary>
		/// <value>A System.Drawing.Color that represents the foreground color of the control.</value>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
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
		/// <summary>
		/// Never saved by the designer; text color comes from the styles.
		/// </summary>
		private bool ShouldSerializeForeColor()  { return false; }

		/// <summary>
		/// Gets a value indicating whether the control has input focus.
		/// </summary>
		/// <value>true if the control has focus; otherwise, false.</value>
		[Browsable(false)]
		public override bool Focused
		{
			get
			{
				// Focus sits in the text box child, so the control counts as focused whenever any
				// child has focus.
				return base.ContainsFocus;
			}
		}
		///		Indicates whether the text should be read from right-to-left.
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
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
		/// <summary>
		/// This property is not relevant for this class.
		/// </summary>
		/// <value>A System.Drawing.Font that represents the font of the text displayed by the control.</value>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				// RecalcLayout and OnInvalidateStyle overwrite this with Style.Font, so Style.Font
				// is the setting that counts.
				base.Font = value;
			}
		}

		private bool ShouldSerializeFont()
		{
			// Never saved by the designer, since the font follows Style.Font.
			return false;
		}

		/// <summary>
		/// Gets or sets a value specifying the style of the combo box.
		/// </summary>
		[Description("Gets or sets a value specifying the style of the combo box.")]
		[Category("Appearance")]
		[DefaultValue(DropDownMode.DropDown)]
		public DropDownMode DropDownMode
		{
			get{ return m_DropDownMode;}
			set
			{	
				// DropDownList makes the text read-only, so only list entries can set it; any
				// other mode allows typing.
				m_DropDownMode = value;

				if(m_DropDownMode == DropDownMode.DropDownList)
					m_TextBox.ReadOnly = true;
				else
					m_TextBox.ReadOnly = false;
			}
		}

		/// <summary>
		/// Gets or sets the width of the drop down panel
		/// Default is -1 specifying to fit it with control.
		/// </summary>
		[Description("Gets or sets the width of the drop down panel Default is -1 specifying to fit it with control.")]
		[Category("Appearance")]
		[DefaultValue(-1)]
		public int DropDownWidth
		{
			get{ return m_DropDownWidth; }
			set
			{
				// Values below -1 are clamped to -1; zero and positive values are used as given.
				m_DropDownWidth = value;

				if(m_DropDownWidth < -1)
					m_DropDownWidth = -1;
			}
		}

		///return actual drop down width
		int GetDropDownWidth()
		{
			// -1 follows the control's current width, so the pop-up matches the box after a
			// resize.
			if(m_DropDownWidth == -1)
				return Width;
			
			return m_DropDownWidth;
		}

		/// <summary>
		/// Gets or sets the number of single line visible items.
		/// If there are multiple line items, the number defines number of lines visible.
		/// </summary>
		[Description("Gets or sets the number of single line visible items. If there are multiple line items, the number defines number of lines visible.")]
		[Category("Appearance")]
		[DefaultValue(5)]
		public int DropDownVisibleItems
		{
			get{ return m_DropDownVisibleItems; }
			set{ m_DropDownVisibleItems = value;}
		}

		///return actual drop down height for fitting hit hint: check this item height
		int GetDropDownHeight()
		{	
			// Fits DropDownVisibleItems rows of the item font height plus 7, plus 2 for the
			// border. Example: a font height of 13 and 5 items give 20 * 5 + 2 = 102 pixels.
			return (Style.ListStyle.ItemStyle.Font.Height + 7) * DropDownVisibleItems + 2;
		}

		/// <summary>
		/// Gets or sets the index specifying the currently selected item.
		/// </summary>
		[Browsable(false), DefaultValue(-1),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Description("Gets or sets the index specifying the currently selected item.")]
		public int SelectedIndex
		{
			get{ return m_SelectedIndex;}
			set
			{	
				// Fills m_List if it is empty, so an index can be set before the first drop-down.
				if(m_List.Items.Count == 0)
					foreach (RichListBoxItem data in GetItems())
						m_List.Items.Add(data);
				// value is in GetItems order; with Sorted on, it is turned into the row of the
				// same text in the sorted list, and SelectCurrent turns it back by text. Example:
				// items "b","a" sorted as "a","b": SelectedIndex = 0 highlights list row 1 ("b"),
				// and SelectCurrent stores index 0 again.
				int listIndex = value;
				RichListBoxItemCollection allItems = GetItems();
				if(Sorted && value >= 0 && value < allItems.Count)
				{
					string target = allItems[value].Text;
					foreach(RichListBoxItem listItem in m_List.Items)
						if(listItem.Text == target)
						{
							listIndex = m_List.Items.IndexOf(listItem);
							break;
						}
				}
				m_List.SelectedIndex = listIndex;
				// The stored index, text change and SelectedIndexChanged all come from
				// SelectCurrent, which acts only when the list reports a selected item.
				SelectCurrent();
			}
		}
		
		/// <summary>
		/// Gets the value of the member property specified by the ValueMember property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false), DefaultValue(null)]
		public object SelectedValue
		{
			get
			{
				// For unbound items GetItems returns new objects with no map entries, so the
				// lookup yields null; only data-bound items have values.
				int idx = m_SelectedIndex;
				RichListBoxItemCollection items = GetItems();
				if(idx < 0 || idx > items.Count - 1)
					return null;

				RichListBoxItem item = items[idx];

				return m_MapItem2Value[item];
			}
			set
			{
				// Null values and controls without a data source are ignored; otherwise the first
				// item whose mapped value Equals value is selected.
				if(value == null)
					return;

				if(DataSource == null)
					return;

				RichListBoxItemCollection items = GetItems();

				//And now check if value requested in items
				foreach (RichListBoxItem data in items)
				{
					if(value.Equals(m_MapItem2Value[data]))
					{
						int idx = items.IndexOf(data);

						if(idx < 0 || idx > items.Count - 1)
							return;

						m_List.SelectedIndex = idx;
						SelectCurrent();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Item at SelectedIndex in GetItems order, or null when the index is out of range.
		/// </summary>
		internal RichListBoxItem SelectedRichItem
		{
			get
			{
				int idx = m_SelectedIndex;
				RichListBoxItemCollection items = GetItems();

				if(idx < 0 || idx > items.Count - 1)
					return null;

				RichListBoxItem item = items[idx];

				return item;
			}
		}

		/// <summary>
		/// Gets or sets the current item in the combo box.
		/// </summary>
		[DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public string SelectedItem
		{
			get
			{
				int idx = m_SelectedIndex;
				RichListBoxItemCollection items = GetItems();
				if(idx < 0 || idx > items.Count - 1)
					return null;

				return items[idx].Text;
			}
			set
			{	
				// Null is ignored. When bound, the first item with this text is chosen; when
				// unbound, the position of an equal entry in Items is used, matched with Equals
				// rather than by text.
				if(value == null)
					return;
				
				//Check if we are databinded
				if(DataSource != null)	
				{
					//Check existence of new item in collection
					foreach (RichListBoxItem data in GetItems())
					{
						if(data.Text == value.ToString())
						{
							int idx = GetItems().IndexOf(data);
							
							if(idx < 0 || idx > GetItems().Count - 1)
								break;
							
							m_List.SelectedIndex = idx;
							SelectCurrent();
							break;
						}
					}
				}
				else
				{
					//Check existence of new item in collection
					int idx = m_Items.IndexOf(value);
				
					if(idx < 0 || idx > m_Items.Count - 1)
						return;
				
					// Goes through the SelectedIndex setter, which maps the index into the sorted
					// list.
					SelectedIndex = idx;
				}
			}
		}

		/// <summary>
		/// Gets the property indicating whether the items are sorted.
		/// </summary>
		[Category("Behavior"),
		Description("Gets or sets whether the control has items sorted."),
		DefaultValue(false)]
		public bool Sorted
		{
			get{ return m_Sorted;}
			set
			{	
				// Mirrored into the list; the sort is applied when the drop-down next opens.
				m_Sorted = value;
				m_List.Sorted = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a data source for particular control.
		/// </summary>
		[Description("DataSource associated with the control.")]
		[DefaultValue(null)]
		[Category("Data")]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public object DataSource
		{
			get{ return m_DataSource;}
			set
			{	if(value != null && !(value is IList) && !(value is IListSource))
					throw new Exception("Not supported data type for data binding. Use valid IList or IListSource object only.");

				// Rebinding happens only when a different object is assigned, so assigning the
				// same source again does not pick up new DisplayMember or ValueMember values.
				if(m_DataSource != value)
				{
					m_DataSource = value;
					SetData();
				}

				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a string specifying a property of <see cref="DataSource"/> whose content you want
		/// to display in a combo box.
		/// </summary>
		[Description("Gets or sets a string that specifies the property of the data source whose contents you want to display.")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		[TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
		[DefaultValue("")]
		[Category("Data")]
		public string DisplayMember
		{
			get{ return m_DisplayMember; }
			set
			{
				// Null is stored as an empty string, the not-set value SetData checks for.
				if(value == null)
					value = "";

				m_DisplayMember = value;
			}
		}
		/// <summary>
		/// Gets or sets a string specifying a property of <see cref="DataSource"/> from which to draw the value.
		/// </summary>
		[Description("Gets or sets a string that specifies the property of the data source from which to draw the value.")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		[Category("Data")]
		public string ValueMember
		{
			get{ return m_ValueMember; }
			set
			{
				// Null becomes an empty string, so SetData's not-set check works for it.
				if(value == null)
					value = "";

				m_ValueMember = value;
			}
		}

		#endregion
		#region ISupportInitialize implementation

		/// Indicates start of setup in code
		public void BeginInit()
		{
			// While false, UpdateLabelControl does nothing, so the label is not moved while
			// properties are loading.
			m_Initialized = false;
		}

		/// Indicates eof setup in code
		public void EndInit()
		{
			m_TextBox.BackColor = Style.BackColor;

			if(m_StickyLabel != null)
			{
				// Removing first keeps each handler subscribed once, even when the StickyLabel
				// setter already attached it.
				m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);

				m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);

				if(m_StickyLabel.LabelControl != null)
				{
					// A label control set during initialization is registered with
					// StickyLabelManager and wired here.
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

			// From here on UpdateLabelControl can place the label.
			m_Initialized = true;
		}

		#endregion
		#region FormManager Support

		/// <summary>
		/// Gets or sets the name of the FormManager style.
		/// </summary>
		[Description("Gets or sets the name of the FormManager style.")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Editor(typeof(FormManagerStyleUIEditor), typeof(UITypeEditor))]
		public FormManagerStyle FormManagerStyle
		{
			get{ return m_FormManagerStyle; }
			set
			{
				// The control is removed from the old style's FormManager and added to the new
				// one's, so the manager's list follows the property.
				if(m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
					m_FormManagerStyle.FormManager.RemoveControl(this);

				m_FormManagerStyle = value;

				if(m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
					m_FormManagerStyle.FormManager.AddControl(this);

				Invalidate();
			}
		}

		/// <summary>
		/// Reset method for the FormManagerStyle property; setting null also takes the control out
		/// of its manager.
		/// </summary>
		private void ResetFormManagerStyle()
		{
			FormManagerStyle = null;
		}

		#endregion
		#region Various

		/// <summary>
		/// Default blue style. More info on property Style.
		/// </summary>
		public void SetMoneyBlueStyle()
		{
			// Each preset starts from a fresh default style and changes only colors.
			SetDefaultStyle();
			Style.BorderColor = Color.CornflowerBlue;
		}
		
		/// <summary>
		/// Light sky style. More info on property Style.
		/// </summary>
		public void SetLightSkyStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.LightCyan;
			Style.BorderColor = Color.CornflowerBlue;
		}
		
		/// <summary>
		/// Red alert style. More info on property Style.
		/// </summary>
		public void SetRedAlertStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.MistyRose;
			Style.BorderColor = Color.Red;
		}
		
		/// <summary>
		/// Orange box style. More info on property Style.
		/// </summary>
		public void SetOrangeBoxStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.NavajoWhite;
			Style.BorderColor = Color.DarkOrange;
		}

		/// <summary>
		/// Default style. More info on property Style.
		/// </summary>
		public void SetDefaultStyle()
		{
			// Replaces Style with a new ComboBoxStyle, keeping only the fore color; the Style
			// setter moves the Invalidate subscription to the new object.
			Color tempcolr = Style.ForeColor;
			Style = new ComboBoxStyle();
			Style.ForeColor = tempcolr;
		}

		/// <summary>
		/// Copies display settings, text, sticky label, marks and style from another combo box;
		/// DataSource, ValueMember and Items are not copied.
		/// </summary>
		internal void ApplyBox(RichComboBox combo)
		{	
			DisplayMember = combo.DisplayMember;
			DropDownVisibleItems = combo.DropDownVisibleItems;
			DropDownMode = combo.DropDownMode;
			DropDownWidth = combo.DropDownWidth;
			Sorted = combo.Sorted;

			StickyLabel.ApplyStyle(combo.StickyLabel);
			Text = combo.Text;
			LeftMark.ApplyStyle(combo.LeftMark);
			RightMark.ApplyStyle(combo.RightMark);

			// The style is applied last, after the other settings are copied.
			Style.ApplyStyle(combo.Style);
		}

		#endregion
		#region IControlDescription Members

		/// <summary>
		/// Gets or sets the desctiption of the control. It is then used in the ControlHighlight component
		/// when DescriptionControl is set.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		#endregion
		#region IControlHighlight Members

		/// <summary>
		/// When true, painting uses this control's own Style instead of FormManagerStyle.
		/// </summary>
		private bool m_ControlHighlight;

		/// <summary>
		/// Gets or sets whether the control is marked with the ControlHighlight component.
		/// </summary>
		public bool ControlHighlight
		{
			get { return m_ControlHighlight; }
			set { m_ControlHighlight = value; }
		}

		#endregion

		#region Private Memebers
		/// <summary>
		/// Cached label event handlers created in the constructor, so the same instances can be
		/// attached and detached.
		/// </summary>
		private EventHandler m_EventSizeChanged;
		private EventHandler m_EventLocationChanged;
		private EventHandler m_EventParentChanged;
		private EventHandler m_EventTextChanged;

		string m_Description;

		#endregion
	}
}
