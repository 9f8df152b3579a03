using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// This class handles data binding for the <see cref="LightGrid"/>: it fills the rows from the
	/// grid's DataSource and DataMember, each cell from the members its column's binding names,
	/// and makes columns for the properties of the data.
	/// </summary>
	internal class LightGridBindingManager
	{
		private LightGrid m_LightGrid;
		private bool m_CreateColumns;

		/// <summary>
		/// Initializes a new instance of the <see cref="LightGridBindingManager"/> class.
		/// </summary>
		/// <param name="lightGrid">The grid to bind.</param>
		/// <param name="createColumns">Whether BindData makes columns for the data when the grid
		/// has none; a single row bound again passes false.</param>
		public LightGridBindingManager(LightGrid lightGrid, bool createColumns)
		{
			m_LightGrid = lightGrid;
			m_CreateColumns = createColumns;
		}

		/// <summary>
		/// Gets the grid.
		/// </summary>
		public LightGrid LightGrid
		{
			get { return m_LightGrid; }
		}

		/// <summary>
		/// Binds the data to the grid: the rows are made again from the bound list, in its order.
		/// </summary>
		public void BindData()
		{
			// Without a data source there is nothing to bind, and the rows are left unchanged.
			if (m_LightGrid.DataSource == null)
				return;

			CurrencyManager cm = GetCurrencyManager();
			if (cm == null)
				return;

			m_LightGrid.CurrencyManager = cm;

			if (m_CreateColumns && m_LightGrid.Columns.Count == 0)
				m_LightGrid.CreateDataColumns();

			// The rows of an earlier binding go without deleting their items from the list.
			bool save = m_LightGrid.m_BindingContextDeletingRow;
			m_LightGrid.m_BindingContextDeletingRow = true;
			m_LightGrid.Rows.Clear(false);
			m_LightGrid.m_BindingContextDeletingRow = save;
			m_LightGrid.SetSelectedRow(null);
			m_LightGrid.FocusedRow = null;

			if (m_LightGrid.Columns.Count == 0)
				return;

			if (m_LightGrid.Mode == LightGridMode.Virtual && cm.List is DataView)
			{
				// In virtual mode the filter table takes every item at once, and the rows are made
				// only when they are read.
				m_LightGrid.FilterDataTable.FillDataTable(((DataView)cm.List).ToTable(), m_LightGrid);
			}
			else
			{
				for (int i = 0; i < cm.Count; i++)
				{
					AddRow(cm.List[i]);
				}
			}

			m_LightGrid.IsFilterChanged = true;
			m_LightGrid.IsColumnSizeChanged = true;
		}

		/// <summary>
		/// Returns the currency manager of the grid's DataSource and DataMember; a DataSet with no
		/// DataMember binds its first table. Null when the member is not found.
		/// </summary>
		internal CurrencyManager GetCurrencyManager()
		{
			if (m_LightGrid.BindingContext == null)
			{
				// A binding context is created on demand so the grid can be bound before it is
				// placed on a form.
				m_LightGrid.BindingContext = new BindingContext();
			}

			try
			{
				DataSet ds = m_LightGrid.DataSource as DataSet;
				if ((m_LightGrid.DataMember == null || m_LightGrid.DataMember == string.Empty) && ds != null && ds.Tables.Count > 0)
				{
					return (CurrencyManager)m_LightGrid.BindingContext[ds.Tables[0]];
				}
				return (CurrencyManager)m_LightGrid.BindingContext[m_LightGrid.DataSource, m_LightGrid.DataMember];
			}
			catch (ArgumentException)
			{
				// DataMember is probably invalid; nothing to bind
				return null;
			}
		}

		/// <summary>
		/// Makes one row for a data item and adds it; a RowBinding handler may cancel it.
		/// </summary>
		private void AddRow(object dataObject)
		{
			LightGridRow row = m_LightGrid.CreateNewRow();

			LightGrid.RowBindingEventArgs e = new LightGrid.RowBindingEventArgs(row, dataObject);
			m_LightGrid.InvokeOnRowBinding(m_LightGrid, e);
			if (e.Cancel)
				return;

			row = e.Row;
			FillRow(row, dataObject);
			m_LightGrid.Rows.Add(row);

			m_LightGrid.InvokeOnRowBound(m_LightGrid, new LightGrid.RowBoundEventArgs(row));
		}

		/// <summary>
		/// Fills a row again from a data item. A row already in the grid also updates its line of
		/// the filter table, so filters, sorting and totals see the new values.
		/// </summary>
		internal void UpdateRow(LightGridRow row, object dataObject, bool newRow)
		{
			LightGrid.RowBindingEventArgs e = new LightGrid.RowBindingEventArgs(row, dataObject);
			m_LightGrid.InvokeOnRowBinding(m_LightGrid, e);
			if (e.Cancel)
				return;

			FillRow(row, dataObject);

			if (!newRow && m_LightGrid.FilterDataTable.Rows.Find(row.GUID) != null)
			{
				m_LightGrid.AddNewFilterDataTableRow(row, -1, false);
			}

			m_LightGrid.InvokeOnRowBound(m_LightGrid, new LightGrid.RowBoundEventArgs(row));
		}

		/// <summary>
		/// Sets text and value of every cell whose column binds a member of the item. The value
		/// member gives the value and the display member the text; either one stands for both when
		/// the other is empty. A member written with a path, such as "Orders.Amount", is also
		/// looked up by the part after the first dot.
		/// </summary>
		private void FillRow(LightGridRow row, object dataObject)
		{
			row.DataItem = dataObject;
			PropertyDescriptorCollection propColl = TypeDescriptor.GetProperties(dataObject);

			foreach (LightGridColumn column in m_LightGrid.Columns)
			{
				LightGridColumnBinding binding = column.ColumnBinding;
				if (binding == null)
					continue;

				PropertyDescriptor displayProperty = FindProperty(propColl, binding.DisplayMember);
				PropertyDescriptor valueProperty = FindProperty(propColl, binding.ValueMember);
				PropertyDescriptor progressProperty = FindProperty(propColl, binding.ProgressBarValueMember);

				if (displayProperty == null)
					displayProperty = valueProperty;
				if (valueProperty == null)
					valueProperty = displayProperty;

				LightGridCell cell = row.Cells[column.Index];

				if (valueProperty != null)
				{
					object value = valueProperty.GetValue(dataObject);
					cell.Value = (value == DBNull.Value) ? null : value;
				}

				if (displayProperty != null)
				{
					cell.Text = GetCellText(column, displayProperty.GetValue(dataObject));
				}

				if (progressProperty != null)
				{
					object progress = progressProperty.GetValue(dataObject);
					int progressValue;
					if (progress != null && progress != DBNull.Value && int.TryParse(Convert.ToString(progress, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out progressValue))
						cell.ProgressBarValue = progressValue;
				}
			}
		}

		private static PropertyDescriptor FindProperty(PropertyDescriptorCollection propColl, string member)
		{
			if (member == null || member == string.Empty)
				return null;

			PropertyDescriptor property = propColl.Find(member, false);
			if (property == null && member.IndexOf('.') >= 0)
				property = propColl.Find(member.Substring(member.IndexOf('.') + 1), false);
			return property;
		}

		/// <summary>
		/// The text a cell shows for a value: numbers and dates in the column's Format, null and
		/// DBNull as empty text.
		/// </summary>
		internal static string GetCellText(LightGridColumn column, object value)
		{
			if (value == null || value == DBNull.Value)
				return string.Empty;

			if (column.DataType == LightGridColumnDataType.Date)
			{
				string text;
				object dateValue;
				if (LightGridHelper.GetDateTimeByObject(value, column.Format, out text, out dateValue))
					return text;
				return value.ToString();
			}

			if (column.Format != string.Empty && value is IFormattable)
			{
				if (column.Format.Contains("{0"))
					return string.Format(column.Format, value);
				return ((IFormattable)value).ToString(column.Format, CultureInfo.CurrentCulture);
			}

			return value.ToString();
		}

		/// <summary>
		/// Makes a column for every property of the bound items; a ColumnBinding handler may
		/// cancel one or change it. In the designer the columns are made as components of the
		/// form.
		/// </summary>
		internal void CreateColumns()
		{
			CurrencyManager cm = GetCurrencyManager();
			if (cm == null)
				return;

			foreach (PropertyDescriptor property in cm.GetItemProperties())
			{
				// Lists of child rows are not shown as columns.
				if (typeof(IList).IsAssignableFrom(property.PropertyType) || typeof(IListSource).IsAssignableFrom(property.PropertyType))
					continue;

				LightGridColumn column = null;
				if (m_LightGrid.Designer != null)
					column = m_LightGrid.Designer.CreateNewColumn();
				if (column == null)
					column = new LightGridColumn();

				column.Text = property.DisplayName;
				column.ColumnBinding.DisplayMember = property.Name;
				column.ColumnBinding.ValueMember = property.Name;
				column.BindedDataType = property.PropertyType;
				column.DataType = GetDataType(property.PropertyType);
				if (column.DataType == LightGridColumnDataType.Boolean)
					column.EditControlType = LightGridEditControlType.CheckBox;
				else if (column.DataType == LightGridColumnDataType.Date)
					column.EditControlType = LightGridEditControlType.DateTimePicker;
				column.ReadOnly = property.IsReadOnly;

				LightGrid.ColumnBindingEventArgs e = new LightGrid.ColumnBindingEventArgs(column, property);
				m_LightGrid.InvokeOnColumnBinding(m_LightGrid, e);
				if (e.Cancel)
					continue;

				m_LightGrid.Columns.Add(e.Column);
				m_LightGrid.InvokeOnColumnBound(m_LightGrid, new LightGrid.ColumnBoundEventArgs(e.Column));
			}
		}

		/// <summary>
		/// Maps a property type to the data type of a column; other types are shown as strings.
		/// </summary>
		internal static LightGridColumnDataType GetDataType(Type type)
		{
			Type underlying = Nullable.GetUnderlyingType(type);
			if (underlying != null)
				type = underlying;

			if (type == typeof(DateTime))
				return LightGridColumnDataType.Date;
			if (type == typeof(bool))
				return LightGridColumnDataType.Boolean;
			if (type == typeof(double) || type == typeof(int) || type == typeof(long) || type == typeof(decimal) ||
				type == typeof(float) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(uint) ||
				type == typeof(ulong) || type == typeof(short) || type == typeof(ushort))
				return LightGridColumnDataType.Number;
			return LightGridColumnDataType.String;
		}
	}
}
