/*
 * Copies the current rows of a source DataTable into this table, whose rows are DataRowEx and
 * which carries a Guid column named glGUID. FillDataTable clears the grid's internal source and
 * virtual rows. For a DataTableEx source it copies the columns, typed from the grid's columns. It
 * then builds an ordered list of source column names, which GetDataArray uses to read each row. A
 * plain DataTable source gets a new Guid at the front of each row, and each of its row views is
 * added to the grid's source list.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ObriRex.EntrySet.Lists
{
	internal class DataTableEx: DataTable
	{
		protected override Type GetRowType()
		{
			return typeof(DataRowEx);
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new DataRowEx(builder);
		}

		/// <summary>
		/// Source column names in the order of this table's columns; rebuilt only when a grid is
		/// given.
		/// </summary>
		private List<string> _sortedColumnDataTableName = new List<string>();

		public DataTableEx() : base()
		{
			if (!this.Columns.Contains("glGUID"))
			{
				DataColumn colGUID = new DataColumn("glGUID", typeof (Guid));
				this.Columns.Add(colGUID);
			}
		}

		public DataTableEx(DataTable dataTable, LightGrid lightGrid)
		{
			FillDataTable(dataTable, lightGrid);
		}

		public void FillDataTable(DataTable dataTable, LightGrid lightGrid)
		{
			if(lightGrid !=null)
			{
				lightGrid.m_DataSourceInternal.Clear();
				lightGrid.Rows.VirtualRows.Clear();
			}
			if(dataTable is DataTableEx)
			{
				// Only a DataTableEx source has its columns copied; glGUID is skipped here so that
				// it is added once below.
				foreach (DataColumn col in dataTable.Columns)
				{
					if (col.ColumnName != "glGUID")
					{
						this.Columns.Add(new DataColumn(col.ColumnName,
						                                this.GetColumnDataType(col.ColumnName, lightGrid, col.DataType)));
					}
				}	
			}
			
			if (!this.Columns.Contains("glGUID"))
			{
				this.BeginInit();
				DataColumn colGUID = new DataColumn("glGUID", typeof (Guid));
				this.Columns.Add(colGUID);
				this.EndInit();
			}

			if(lightGrid!=null)
			{
				this._sortedColumnDataTableName.Clear();
				foreach (DataColumn col in this.Columns)
				{
					// A DataTableEx source has the same names on both sides; otherwise a grid
					// column maps to its ValueMember, or to its DisplayMember when ValueMember is
					// empty.
					if (dataTable is DataTableEx && col.ColumnName == "glGUID")
					{
						this._sortedColumnDataTableName.Add("glGUID");
					}
					else
					{
						foreach (LightGridColumn column in lightGrid.Columns)
						{
							if (col.ColumnName == column.GUIDToString)
							{
								if(dataTable is DataTableEx)
								{
									this._sortedColumnDataTableName.Add(column.GUIDToString);
								}else
								if (String.IsNullOrEmpty(column.ColumnBinding.ValueMember))
								{
									this._sortedColumnDataTableName.Add(column.ColumnBinding.DisplayMember);
								}
								else
								{
									this._sortedColumnDataTableName.Add(column.ColumnBinding.ValueMember);
								}
								// The first matching grid column wins; a table column with no
								// match adds no name.
								break;
							}
						}
					}
				}
			}


			
			
			BeginLoadData();
			int i;
			DataView dv = new DataView(dataTable);
			// Deleted rows are skipped, and modified rows give their current values.
			dv.RowStateFilter = DataViewRowState.CurrentRows;

			object[] colValues = null;
			object[] tempValues;
			foreach (DataRowView dr in dv)
			{
				tempValues = GetDataArray(dr.Row);
				if (dataTable is DataTableEx)
				{
					try
					{
						this.Rows.Add(tempValues);
					}
					catch (Exception ex)
					{
						throw ex;
					}
				}
				else
				{
					if (colValues == null)
					{
						// One slot more than the source values, for the Guid at index 0: three
						// values give an array of four, filled as Guid, v1, v2, v3.
						colValues = new object[tempValues.GetLength(0) + 1];
					}
					if (lightGrid != null)
					{
						lightGrid.m_DataSourceInternal.Add(dr);
					}
					i = 0;
					colValues[i] = Guid.NewGuid();
					foreach (object o in tempValues)
					{
						i++;
						colValues[i] = o;
					}
					this.Rows.Add(colValues);
				}
			}
			EndLoadData();
		}

		private object[] GetDataArray(DataRow dataRow)
		{
			object[] dataRows = new object[this._sortedColumnDataTableName.Count];
			int i = 0;
			foreach (string colName in this._sortedColumnDataTableName)
			{
				// A name the source table lacks yields DBNull instead of a lookup error.
				if (dataRow.Table.Columns.Contains(colName))
				{
					dataRows[i] = dataRow[colName];
				}
				else
				{
					dataRows[i] = DBNull.Value;
				}
				i++;
			}
			return dataRows;
		}

		private Type GetColumnDataType(string columnName, LightGrid lightGrid, Type dataType)
		{
			foreach (LightGridColumn column in lightGrid.Columns)
			{
				if (column.GUIDToString == columnName)
				{

					// Date, Boolean and Text map directly; an unmatched name or any other data
					// type falls through to string.
					if (column.DataType == LightGridColumnDataType.Date)
					{
						return typeof(DateTime);
					}
					else if (column.DataType == LightGridColumnDataType.Number)
					{
						// The grid's bound type wins over the source type; a type not listed
						// below, such as string, becomes double.
						Type type = column.BindedDataType == null ? dataType : column.BindedDataType;

						if (type == typeof(double)) return typeof(double);
						if (type == typeof(int)) return typeof(int);
						if (type == typeof(long)) return typeof(long);
						if (type == typeof(decimal)) return typeof(decimal);
						if (type == typeof(float)) return typeof(float);
						if (type == typeof(byte)) return typeof(byte);
						if (type == typeof(sbyte)) return typeof(sbyte);
						if (type == typeof(uint)) return typeof(uint);
						if (type == typeof(ulong)) return typeof(ulong);
						if (type == typeof(short)) return typeof(short);
						if (type == typeof(ushort)) return typeof(ushort);
						return typeof(double);
					}
					else if (column.DataType == LightGridColumnDataType.Boolean)
					{
						return typeof(Boolean);
					}
					else if (column.DataType == LightGridColumnDataType.Text)
					{
						return typeof(String);
					}
				}
			}
			return typeof(String);
		}
	}
}
