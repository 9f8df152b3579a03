/*
 * Represents one grid cell: it holds text, a value, an image, progress bar settings and several
 * lazily created style objects, and repaints its owning grid when a visible property changes. Each
 * style object (style, progress bar, highlight, flag, mark) is created on first read through its
 * own setter. That setter detaches the old object's invalidate event and hooks the new one, so
 * later edits to the object repaint the grid. The column is either set directly or found from the
 * cell's position in its row. In design mode, assigning Value converts it by the column's data
 * type and writes formatted Text. A companion converter lets the forms designer serialize a cell
 * as a call to its parameterless constructor followed by its properties.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A cell in a LightGrid
	/// </summary>
	[TypeConverter(typeof(LightGridCellConverter))]
	[DesignTimeVisible(true)]
	[Serializable()]
	public class LightGridCell
	{
		/// <summary>
		/// Progress bar range and position. The Min and Max setters keep Min strictly below Max;
		/// the position itself is never clamped to that range.
		/// </summary>
		int m_ProgressBarValue = 0;
		int m_ProgressBarMin = 0;
		int m_ProgressBarMax = 100;
		string m_Text = "";
		object m_Value = null;
		Image m_Image = null;
		int m_ImageIndex = -1;
		HorizontalAlignment m_ImageAlignment = HorizontalAlignment.Left;
		bool m_Selected = false;
		object m_Tag = null;
		Control m_Control = null;
		/// <summary>
		/// Owning grid. While it is null, setters only store their value and skip the repaint.
		/// </summary>
		LightGrid m_Parent = null;
		LightGridCellStyle m_Style = null;
		bool m_UseLocalStyle = false;
		LightGridRow m_Row = null;
		LightGridColumn m_Column = null;
		Rectangle m_LastCellRect = new Rectangle(0, 0, 0, 0);
		bool m_Valid = true;
		Color m_ErrorBackColor = Color.Red;
		Color m_ErrorForeColor = Color.White;
		Mark m_Mark = null;
		LightGridFlag m_Flag = null;
		LightGridHighlight m_Highlight = null;
		/// <summary>
		/// Filled only by SetColumn; it stays Guid.Empty when the column is found lazily through
		/// the Column getter.
		/// </summary>
		Guid m_ColumnGUID = Guid.Empty;
		LightGridProgressBarStyle m_ProgressBarStyle = null;
		bool m_IsAlternating = false;
		int m_RowSpanBegin = -1;
		int m_RowSpanEnd = -1;
		string m_HintText = string.Empty;
		int m_MaxWidth = 100;

		/// <summary>
		/// Creates a instance of LightGridCell
		/// </summary>
		public LightGridCell()
		{
		}

		/// <summary>
		/// Detaches the cell from its grid. The style objects are cleared through their setters, so
		/// each invalidate handler is unhooked and each clear still repaints the grid, because
		/// Parent is only released at the end.
		/// </summary>
		internal void Close()
		{
			this.Style = null;
			this.ProgressBar = null;
			this.Mark = null;
			this.Flag = null;
			this.Highlight = null;
			this.m_Column = null;
			this.m_Row = null;

			// Parent must be non-null here, since its disposed flag is read. The embedded control
			// and image are disposed only while the grid itself is not yet disposed.
			if (this.Parent.m_Disposed == false)
			{
				if (m_Control != null)
				{
					m_Control.Dispose();
					m_Control = null;
				}

				if (m_Image != null)
				{
					m_Image.Dispose();
					m_Image = null;
				}
			}

			
			// Cleared last so the setters above could still reach the grid.
			this.Parent = null;
		}

		/// <summary>
		/// Asks the grid to open its editor control for this cell's row and column index. It does
		/// nothing unless the cell has a grid, a row and a resolvable column.
		/// </summary>
		public void Editing()
		{
			if (this.Parent == null || this.Row == null || this.Column == null)
			{
				return;
			}

			this.Parent.ActivateEmbeddedControl(this.Row, this.Column.Index);
		}

		/// <summary>
		/// Gets the progress bar value in percent
		/// </summary>
		/// <returns></returns>
		public int GetProgressbarValue()
		{
			// Returns the position as a truncated percentage of the range. Example: min 20, max
			// 120, value 70 gives 50/100 → 50. Values outside the range give results below 0 or
			// above 100, e.g. 150 of 0..100 → 150.
			var max = (double)(this.ProgressBarMax - this.ProgressBarMin);
			var value = (double)(this.ProgressBarValue - this.ProgressBarMin);

			// Guards against dividing by zero for a zero range. Both terms are raised by one, so a
			// value equal to min then reports 100.
			if (max == 0)
			{
				max++;
				value++;
			}

			return (int)((value / max) * 100);
		}

		/// <summary>
		/// Shared handler for the invalidate events of all style objects; it repaints the grid only
		/// while the cell is attached.
		/// </summary>
		private void InvalidateStyle(object sender, EventArgs e)
		{
			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		/// <summary>
		/// Occurs when the value for one of its properties changes.
		/// </summary>
		public event LightGrid.ChangeEventHandler ChangedEvent;

		internal bool IsAlternating
		{
			get
			{
				return m_IsAlternating;
			}

			set
			{
				m_IsAlternating = value;
			}
		}

		/// <summary>
		/// Gets or sets the image of the cell
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the image associated with the item.")]
		[DefaultValue(null)]
        public Image Image
		{
			get { return m_Image; }
			// Always repaints, even when the same image is assigned again. The previous image is
			// not disposed here.
			set
			{
				m_Image = value;

				if (this.Parent != null)
				{
					this.Parent.Invalidate();
				}
			}
		}
		
		/// <summary>
		/// Private Reset methods follow the component model naming convention, which the property
		/// grid uses for its Reset command. Unlike the setter, this one skips any equality check.
		/// </summary>
		private void ResetImage()
		{
			m_Image = null;

			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the progress bar style of the cell.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the progress bar style of the cell.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public LightGridProgressBarStyle ProgressBar
		{
			get
			{
				// Created through the setter, not the field, so the new object's invalidate
				// handler gets hooked.
				if (this.m_ProgressBarStyle == null)
				{
					this.ProgressBar = new LightGridProgressBarStyle();
				}

				return this.m_ProgressBarStyle;
			}
			set
			{
				// The old object is unhooked first, so edits to a replaced style no longer repaint
				// this grid.
				if (this.m_ProgressBarStyle != null)
				{
					this.m_ProgressBarStyle.OnInvalidate -= new EventHandler(InvalidateStyle);
				}

				this.m_ProgressBarStyle = value;

				if (this.m_ProgressBarStyle != null)
				{
					this.m_ProgressBarStyle.OnInvalidate += new EventHandler(InvalidateStyle);
				}

				// Repaint the grid.
				if (this.Parent != null)
				{
					this.Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the highlight of the cell.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the highlight of the cell.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public LightGridHighlight Highlight
		{
			get
			{
				if (this.m_Highlight == null)
				{
					this.Highlight = new LightGridHighlight();
				}

				return this.m_Highlight;
			}
			set
			{
				if (this.m_Highlight != null)
				{
					this.m_Highlight.OnInvalidate -= new EventHandler(InvalidateStyle);
				}

				this.m_Highlight = value;

				if (this.m_Highlight != null)
				{
					this.m_Highlight.OnInvalidate += new EventHandler(InvalidateStyle);
				}

				// Repaint the grid.
				if (this.Parent != null)
				{
					this.Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the flag of the cell.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the flat of the cell.")]
		public LightGridFlag Flag
		{
			get
			{
				if (this.m_Flag == null)
				{
					this.Flag = new LightGridFlag();
				}

				return this.m_Flag;
			}
			set
			{
				if (this.m_Flag != null)
				{
					this.m_Flag.OnInvalidate -= new EventHandler(InvalidateStyle);
				}

				this.m_Flag = value;

				if (this.m_Flag != null)
				{
					this.m_Flag.OnInvalidate += new EventHandler(InvalidateStyle);
				}

				// Repaint the grid.
				if (this.Parent != null)
				{
					this.Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the progress bar.
		/// </summary>
		[Category("ProgressBar")]
		[Description("Gets or sets the value of the progress bar.")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int ProgressBarValue
		{
			get { return m_ProgressBarValue; }
			set
			{
				// Assigning the current value again causes no repaint.
				if (this.m_ProgressBarValue != value)
				{
					this.m_ProgressBarValue = value;

					if (this.Parent != null)
					{
						this.Parent.Invalidate();
					}
				}
			}
		}

		private void ResetProgressBarValue()
		{
			this.m_ProgressBarValue = 0;

			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the minimal value of the progress bar.
		/// </summary>
		[Category("ProgressBar")]
		[Description("Gets or sets the minimal value of the progress bar.")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int ProgressBarMin
		{
			get { return m_ProgressBarMin; }
			set
			{
				if (this.m_ProgressBarMin != value)
				{
					// Min must stay below Max. Example: moving the range from 0..100 to 200..300
					// requires setting Max first, because setting Min to 200 while Max is 100
					// throws.
					if (value >= this.m_ProgressBarMax)
					{
						throw new ArgumentException(String.Format("The ProgressBarMin '{0}' value must be less then ProgressBarMax '{1}'.", value, this.ProgressBarMax));
					}

					this.m_ProgressBarMin = value;

					if (this.Parent != null)
					{
						this.Parent.Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Goes through the setter, so it throws when Max is 0 or below.
		/// </summary>
		private void ResetProgressBarMin()
		{
			this.ProgressBarMin = 0;
		}

		/// <summary>
		/// Gets or sets the maximal value of the progress bar.
		/// </summary>
		[Category("ProgressBar")]
		[Description("Gets or sets the maximal value of the progress bar.")]
		[DefaultValue(100)]
		[Browsable(true)]
		public int ProgressBarMax
		{
			get { return m_ProgressBarMax; }
			set
			{
				if (this.m_ProgressBarMax != value)
				{
					if (this.m_ProgressBarMin >= value)
					{
						throw new ArgumentException(String.Format("The ProgressBarMax '{0}' value must be higher then ProgressBarMin '{1}'.", value, this.ProgressBarMin));
					}

					this.m_ProgressBarMax = value;

					if (this.Parent != null)
					{
						this.Parent.Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Goes through the setter, so it throws when Min is 100 or more.
		/// </summary>
		private void ResetProgressBarMax()
		{
			this.ProgressBarMax = 100;
		}

		/// <summary>
		/// Gets or sets the mark of the cell
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the mark of the cell.")]
		public Mark Mark
		{
			get
			{
				if (this.m_Mark == null)
				{
					this.Mark = new Mark();
				}

				return this.m_Mark;
			}
			set
			{
				if (this.m_Mark != null)
				{
					// Mark exposes its event as Invalidate rather than OnInvalidate, but it is
					// wired the same way as the other style objects.
					this.m_Mark.Invalidate -= new EventHandler(InvalidateStyle);
				}

				this.m_Mark = value;

				if (this.m_Mark != null)
				{
					this.m_Mark.Invalidate += new EventHandler(InvalidateStyle);
				}

				// Repaint the grid.
				if (this.Parent != null)
				{
					this.Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets the row this cell belongs to
		/// </summary>
		[Category("Data")]
		[Browsable(false)]
		public LightGridRow Row
		{
			get { return this.m_Row; }
		}

		internal void SetRow(LightGridRow row)
		{
			// The row reference is set only from inside the assembly; Row itself is read-only.
			this.m_Row = row;
		}

		internal int RowSpanBegin
		{
			get { return this.m_RowSpanBegin; }
			set { this.m_RowSpanBegin = value; }
		}

		internal int RowSpanEnd
		{
			get { return this.m_RowSpanEnd; }
			set { this.m_RowSpanEnd = value; }
		}

		/// <summary>
		/// Gets the column of this cell
		/// </summary>
		[Category("Data")]
		[Browsable(false)]
		public LightGridColumn Column
		{
			get
			{
				// The column is looked up by the cell's index in its row's cell list and then
				// cached. Example: the third cell (index 2) in a grid with two columns returns
				// null, and nothing is cached, so the lookup repeats on the next read.
				if (this.m_Column == null)
				{
					if (this.m_Parent != null && this.m_Parent.Columns != null && this.m_Row != null && this.m_Row.Cells != null && this.m_Parent.Columns.Count <= this.m_Row.Cells.IndexOf(this))
					{
						return null;
					}

					if (this.m_Parent != null && this.m_Row != null)
					{
						this.m_Column = this.m_Parent.Columns[m_Row.Cells.IndexOf(this)];
					}
				}

				return this.m_Column;
			}
		}

		/// <summary>
		/// The column must be non-null, because its GUID is recorded alongside it.
		/// </summary>
		internal void SetColumn(LightGridColumn column)
		{
			this.m_Column = column;
			this.m_ColumnGUID = column.GUID;
		}

		internal Guid ColumnGUID
		{
			get
			{
				return this.m_ColumnGUID;
			}
		}

		/// <summary>
		/// The index of this cell 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			// Position of the cell's column among the grid's columns. It needs Parent to be set.
			get { return this.Parent.Columns.IndexOf(this.Column); }
		}

		/// <summary>
		/// Gets or sets if the local style is used
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets whether the local style is being used.")]
		[DefaultValue(false)]
		public bool UseLocalStyle
		{
			get { return m_UseLocalStyle; }
			// No equality check: every assignment repaints the grid.
			set
			{
				m_UseLocalStyle = value;

				if (Parent != null)
				{
					Parent.Invalidate();
				}
			}
		}
		
		private void ResetUseLocalStyle()
		{
			m_UseLocalStyle = false;

			if (this.Parent != null)
			{
				Parent.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the style of the cell
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the style of the cell.")]
		public LightGridCellStyle Style
		{
			get
			{
				if (m_Style == null)
				{
					// Created through the setter so the invalidate handler gets hooked.
					this.Style = new LightGridCellStyle();
				}

				return m_Style;
			}
			set
			{
				if (m_Style != null)
				{
					m_Style.OnInvalidate -= new EventHandler(InvalidateStyle);
				}

				m_Style = value;

				if (m_Style != null)
				{
					m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
				}

				// Repaint the grid.
				if (this.Parent != null)
				{
					this.Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Get the last rectangle of the cell
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Rectangle LastCellRect
		{
			get { return m_LastCellRect; }
			set { m_LastCellRect = value; }
		}

		/// <summary>
		/// Gets or sets the Light Grid
		/// </summary>
		[Browsable(false)]
		[Description("Parent")]
		public LightGrid Parent
		{
			get
			{
				return this.m_Parent;
			}
			set
			{
				this.m_Parent = value;
			}
		}

		/// <summary>
		/// Gets or sets the embedded control
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Control")]
		[Description("Embedded control.")]
		public Control Control
		{
			get { return this.m_Control; }
			// A newly assigned control is hidden at once. The control it replaces is neither
			// disposed nor shown here.
			set { if (this.m_Control != value) { this.m_Control = value; if (this.m_Control != null) { this.m_Control.Visible = false; } } }
		}

		/// <summary>
		/// Gets or sets the ImageIndex symbol from the ImageList
		/// </summary>
		[Category("Appearance")]
		[TypeConverter(typeof(ObriRex.EntrySet.Lists.Design.LightGridImageIndexConverter))]
		[Editor(typeof(ObriRex.EntrySet.Lists.Design.LightGridImageIndexEditor), typeof(UITypeEditor))]
		[Description("When ImageList in LightGrid is set, you can choose the image from the List here.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return m_ImageIndex; }
			set
			{
				// ChangedEvent is raised before the repaint, and only when the index really
				// changes. -1 means no image from the list.
				if (m_ImageIndex != value)
				{
					m_ImageIndex = value;
					if (ChangedEvent != null)
					{
						ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.CellChange, null, null, this));
					}

					if (this.Parent != null)
					{
						this.Parent.Invalidate();
					}
				}
			}
		}
		
		private void ResetImageIndex()
		{
			m_ImageIndex = -1;

			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the image alignment
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Image info for the sub item.")]
		[DefaultValue(HorizontalAlignment.Left)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public HorizontalAlignment ImageAlignment
		{
			get { return m_ImageAlignment; }
			set
			{
				if (m_ImageAlignment != value)
				{
					m_ImageAlignment = value;
					if (ChangedEvent != null)
					{
						ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.CellChange, null, null, this));
					}

					if (this.Parent != null)
					{
						this.Parent.Invalidate();
					}
				}
			}
		}  
        
		private void ResetImageAlignment()
		{
			m_ImageAlignment = HorizontalAlignment.Left;

			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the custom value for the object
		/// </summary>
		[Category("Data")]
		[Description("Extra user information")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Tag
		{
			get { return m_Tag; }
			// Stores the object with no repaint or change event.
			set
			{
				m_Tag = value;
			}
		}

		/// <summary>
		/// Gets or sets the object value of the sub item.
		/// </summary>
		[Category("Data")]
		[TypeConverter(typeof(System.ComponentModel.StringConverter))]
		[Description("Gets or sets the value for the object.")]
		[DefaultValue(null)]
		public object Value
		{
			get { return m_Value; }
			set
			{
				// Same value, nothing to do . . .
				if (m_Value != null && value != null && m_Value.Equals(value))
					return;

				if (m_Value == null && value == null)
					return;

				// Without a resolvable column the assignment is dropped and the old value is kept.
				if (this.Column == null)
				{
					return;
				}

				this.Column.IsFilterChanged = true;

				// If in design mode, convert the value by the column's data type
				if (this.Parent.IsDesignMode == true)
				{
					// String columns keep the value as it is and leave Text unchanged.
					if (this.Column.DataType == LightGridColumnDataType.String)
					{
						m_Value = value;
					}
					else if (this.Column.DataType == LightGridColumnDataType.Number)
					{
						try
						{
							object cValue = value;
							double number = 0.0;
							int integer = 0;
							Int64 long1 = 0;
							float floater = 0.0F;
							Decimal deci = 0;
							byte byt = 0;
							sbyte sbyt = 0;
							uint ui = 0;
                            UInt64 uin = 0;
							Int16 int16 = 0;
							UInt16 uint16 = 0;

							// The exact runtime type picks the branch. The value is round-tripped
							// through ToString and TryParse of the same type, then Text is
							// formatted with the column's Format in the invariant culture.
							// Example: int 1234 with format "N0" gives Text "1,234" and Value
							// 1234.
							if (cValue.GetType() == typeof(double))
							{
								// double
								double.TryParse(cValue.ToString(), out number);

								// Text is assigned through its setter before m_Value, so its
								// change handlers still see the old value. An event is raised here
								// and again at the end.
								Text = number.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = number;
							}
							else if (cValue.GetType() == typeof(int))
							{
								// integer
                                Int32.TryParse(cValue.ToString(), out integer);

								Text = integer.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = integer;
							}
							else if (cValue.GetType() == typeof(Int64))
							{
								// long
								Int64.TryParse(cValue.ToString(), out long1);

								Text = long1.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = long1;
							}
							else if (cValue.GetType() == typeof(decimal))
							{
								// decimal
								decimal.TryParse(cValue.ToString(), out deci);

								Text = deci.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = deci;
							}
							else if (cValue.GetType() == typeof(float))
							{
								// float
								float.TryParse(cValue.ToString(), out floater);

                                Text = floater.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = floater;
							}
                            else if (cValue.GetType() == typeof(byte))
							{
								// byte
								byte.TryParse(cValue.ToString(), out byt);

								Text = byt.ToString(Column.Format, CultureInfo.InvariantCulture);

                                m_Value = byt;
							}
							else if (cValue.GetType() == typeof(sbyte))
							{
								// short byte
								sbyte.TryParse(cValue.ToString(), out sbyt);

								Text = sbyt.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = sbyt;
							}
							else if (cValue.GetType() == typeof(uint))
							{
								// unsigned int
								uint.TryParse(cValue.ToString(), out ui);

								Text = ui.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = ui;
							}
							else if (cValue.GetType() == typeof(ulong))
							{
								// unsigned long
								UInt64.TryParse(cValue.ToString(), out uin);

								Text = uin.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = uin;
							}
                            else if (cValue.GetType() == typeof(short))
							{
								// short
								Int16.TryParse(cValue.ToString(), out int16);

								Text = int16.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = int16;
							}
							else if (cValue.GetType() == typeof(ushort))
							{
								// unsigned short
								UInt16.TryParse(cValue.ToString(), out uint16);

								Text = uint16.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = uint16;
							}
							else
							{
								// Any other type is parsed as double
								double.TryParse(cValue.ToString(), out number);

								Text = number.ToString(Column.Format, CultureInfo.InvariantCulture);

								m_Value = number;
							}
						}
						catch
						{
							// A failure such as an invalid format string stores the raw value.
							// Text keeps whatever it held before.
							m_Value = value;
						}
					}
					else if (this.Column.DataType == LightGridColumnDataType.Date)
					{
						try
						{
							string displayFormatData = "";
							object valueData;

							// The helper produces both the display text and the stored value. The
							// text goes straight into the field, so no extra change event comes
							// from Text.
							LightGridHelper.GetDateTimeByObject(value, this.Column.Format, out displayFormatData, out valueData);

							m_Value = valueData;
							this.m_Text = displayFormatData;
						}
						catch
						{
							m_Value = value;
						}
					}
					else if (this.Column.DataType == LightGridColumnDataType.Boolean)
					{
						try
						{
							// bool.Parse accepts only "True" or "False", without regard to case.
							// Anything else throws and the raw value is kept.
							bool val = bool.Parse(value.ToString());

							Text = val.ToString();

							m_Value = val;
						}
						catch
						{
							m_Value = value;
						}
					}
				}
				else
				{
					m_Value = value;
				}

				// Raised after the value is stored, whether or not it was converted.
				if (ChangedEvent != null)
				{
					ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.CellChange, null, null, this));
				}

				// Repainting is skipped while the grid disallows updates, though the event above
				// still fires.
				if (this.Parent != null && this.Parent.AllowUpdate)
				{
					this.Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Bypasses the setter, so no change event is raised and the column filter is not marked
		/// changed.
		/// </summary>
		private void ResetValue()
		{
			this.m_Value = null;
			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}
				
		/// <summary>
		/// Gets or sets the hint text
		/// </summary>
		[Category("Data")]
		[Description("Gets or sets the hint text.")]
		[Browsable(true)]
		[Localizable(true)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string HintText
		{
			get { return this.m_HintText; }
			set
			{
				// Only a real change repaints the grid; no change event is raised for hint text.
				if (this.m_HintText != value)
				{
					this.m_HintText = value;

					if (this.Parent != null)
					{
						this.Parent.Invalidate();
					}
				}
			}
		}

		private void ResetHintText()
		{
			this.m_HintText = "";

			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the Text of sub-item.
		/// </summary>
		[Category("Data")]
		[Description("Gets or sets the text.")]
		[Browsable(true)]
		[Localizable(true)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string Text
		{
			get { return this.m_Text; }
			set
			{
				// For a real change the order is: change event, repaint if the grid allows
				// updates, then mark the column filter changed.
				if (this.m_Text != value)
				{
					this.m_Text = value;

					if (ChangedEvent != null)
					{
						ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.CellChange, null, null, this));
					}

					if (this.Parent != null && this.Parent.AllowUpdate)
					{
						this.Parent.Invalidate();
					}

					if (this.Column != null)
					{
						this.Column.IsFilterChanged = true;
					}
				}
			}
		}

		/// <summary>
		/// Bypasses the setter: no change event and no filter flag.
		/// </summary>
		private void ResetText()
		{
			this.m_Text = "";
			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets if the sub-item is selected.
		/// </summary>
		[Category("Appearance")]
		[Description("Indicates when the item is selected")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		public bool Selected
		{
			get { return this.m_Selected; }
			set
			{
				// Selecting also selects the row and makes this the grid's selected cell.
				// Deselecting deselects the row and clears the grid's selected cell. Row must be
				// non-null. The event reports a row change, not a cell change.
				if (this.m_Selected != value)
				{
					this.m_Selected = value;

					if (m_Selected)
					{
						this.Row.Selected = true;
						if (this.Parent != null)
						{
							Parent.SetSelectedCell(this);
						}
					}
					else
					{
						this.Row.Selected = false;
						if (this.Parent != null)
						{
							this.Parent.SetSelectedCell(null);
						}
					}

					if (this.ChangedEvent != null)
					{
						this.ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.RowChange, null, null, this));
					}
				}
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool Valid
		{
			get { return m_Valid; }
		}

		/// <summary>
		/// Validity is set only from inside the assembly; Valid exposes it read-only.
		/// </summary>
		internal void SetValid(bool valid)
		{
			m_Valid = valid;
		}
				
		/// <summary>
		/// Colors kept with the cell for the invalid state; they default to white text on red.
		/// </summary>
		internal Color ErrorBackColor
		{
			get { return this.m_ErrorBackColor; }
			set { this.m_ErrorBackColor = value; }
		}

		internal int MaxWidth
		{
			get
			{
				return this.m_MaxWidth;
			}
			set
			{
				this.m_MaxWidth = value;
			}
		}

		internal Color ErrorForeColor
		{
			get { return this.m_ErrorForeColor; }
			set { this.m_ErrorForeColor = value; }
		}
	}

	/// <summary>
	/// Lets designer code serialization describe a cell as a parameterless constructor call instead
	/// of a fixed value.
	/// </summary>
	internal sealed class LightGridCellConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Matches the exact type by its full name, so derived cell types fall through to the
			// base conversion. Passing false for completeness tells the serializer to write the
			// cell's properties after the constructor call.
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridCell")
			{
				return new InstanceDescriptor(typeof(LightGridCell).GetConstructor(Type.EmptyTypes), null, false);
			}
			else
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
	}
}
