using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The event data classes of the grid and the events that LightGrid.EventHandlers.cs and
	/// LightGrid.Delegates.cs do not declare (horizontal scroll, row deleting and deleted, fx row
	/// custom calculation, error).
	/// </summary>
	public partial class LightGrid
	{
		#region Event data

		/// <summary>
		/// What changed, as the rows, cells and columns report it through their ChangedEvent.
		/// </summary>
		public enum ChangedTypes
		{
			CellChange,
			CellCollectionChange,
			ColumnChange,
			ColumnCollectionChanged,
			RowChange,
			RowCollectionChange,
			SelectionChanged
		}

		/// <summary>
		/// Defines the event data of the RowsChange and ColumnsChange events and of the
		/// ChangedEvent of rows, cells and columns.
		/// </summary>
		[Serializable]
		public class ChangeEventArgs : EventArgs
		{
			private ChangedTypes m_ChangedType;
			private LightGridColumn m_Column;
			private LightGridRow m_Row;
			private LightGridCell m_Cell;

			/// <summary>
			/// Creates a new instance of <c>LightGrid.ChangeEventArgs</c>; any of the column, row
			/// and cell may be null.
			/// </summary>
			public ChangeEventArgs(ChangedTypes changedType, LightGridColumn column, LightGridRow row, LightGridCell cell)
			{
				m_ChangedType = changedType;
				m_Column = column;
				m_Row = row;
				m_Cell = cell;
			}

			/// <summary>
			/// Gets what changed.
			/// </summary>
			public ChangedTypes ChangedType
			{
				get { return m_ChangedType; }
			}

			public LightGridColumn Column
			{
				get { return m_Column; }
				set { m_Column = value; }
			}

			/// <summary>
			/// Gets or sets the row; a row stamps itself here when it forwards a cell change.
			/// </summary>
			public LightGridRow Row
			{
				get { return m_Row; }
				set { m_Row = value; }
			}

			public LightGridCell Cell
			{
				get { return m_Cell; }
				set { m_Cell = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowDeleting event.
		/// </summary>
		[Serializable]
		public class RowDeletingCancelEventArgs : CancelEventArgs
		{
			private LightGridRow m_DeletingRow;
			public RowDeletingCancelEventArgs(LightGridRow deletingRow)
			{
				m_DeletingRow = deletingRow;
			}
			/// <summary>
			/// Gets or sets the row that is about to be deleted; a handler may replace it.
			/// </summary>
			public LightGridRow DeletingRow
			{
				get { return m_DeletingRow; }
				set { m_DeletingRow = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowDeleted event.
		/// </summary>
		[Serializable]
		public class RowDeletedEventArgs : EventArgs
		{
			private int m_DeletedRow = -1;
			public RowDeletedEventArgs()
			{ }
			/// <summary>
			/// Gets the index the deleted row had.
			/// </summary>
			public int DeletedRow
			{
				get { return m_DeletedRow; }
			}
			internal void SetDeletedRow(int index)
			{
				m_DeletedRow = index;
			}
		}

		/// <summary>
		/// Defines the event data for the RowMouseEnter event.
		/// </summary>
		[Serializable]
		public class RowMouseEnterEventArgs : EventArgs
		{
			private LightGridRow m_Row;
			public RowMouseEnterEventArgs(LightGridRow row)
			{
				m_Row = row;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowMouseLeave event.
		/// </summary>
		[Serializable]
		public class RowMouseLeaveEventArgs : EventArgs
		{
			private LightGridRow m_Row;
			public RowMouseLeaveEventArgs(LightGridRow row)
			{
				m_Row = row;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
			}
		}

		/// <summary>
		/// Defines the event data for the CellMouseEnter event.
		/// </summary>
		[Serializable]
		public class CellMouseEnterEventArgs : EventArgs
		{
			private LightGridCell m_Cell;
			public CellMouseEnterEventArgs(LightGridCell cell)
			{
				m_Cell = cell;
			}
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the CellMouseLeave event.
		/// </summary>
		[Serializable]
		public class CellMouseLeaveEventArgs : EventArgs
		{
			private LightGridCell m_Cell;
			public CellMouseLeaveEventArgs(LightGridCell cell)
			{
				m_Cell = cell;
			}
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowEditing event. A handler cancels an edit to mark the
		/// cell invalid; the cell is then drawn in the error colours.
		/// </summary>
		[Serializable]
		public class RowEditingEventArgs : CancelEventArgs
		{
			private LightGridRow m_Row;
			private LightGridCell m_Cell;
			private string m_ErrorText;
			private Color m_ErrorBackColor = Color.Red;
			private Color m_ErrorForeColor = Color.White;

			public RowEditingEventArgs(LightGridRow row, LightGridCell cell, string errorText)
			{
				m_Row = row;
				m_Cell = cell;
				m_ErrorText = errorText;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
			}
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
			/// <summary>
			/// Gets or sets the text the editor gave when it rejected the value; empty otherwise.
			/// </summary>
			public string ErrorText
			{
				get { return m_ErrorText; }
				set { m_ErrorText = value; }
			}
			public Color ErrorBackColor
			{
				get { return m_ErrorBackColor; }
				set { m_ErrorBackColor = value; }
			}
			public Color ErrorForeColor
			{
				get { return m_ErrorForeColor; }
				set { m_ErrorForeColor = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowEdited event.
		/// </summary>
		[Serializable]
		public class RowEditedEventArgs : EventArgs
		{
			private LightGridRow m_Row;
			private LightGridCell m_Cell;
			public RowEditedEventArgs(LightGridRow row, LightGridCell cell)
			{
				m_Row = row;
				m_Cell = cell;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
			}
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowSelected event.
		/// </summary>
		[Serializable]
		public class RowSelectedEventArgs : EventArgs
		{
			private LightGridRow m_Row;
			private LightGridCell m_Cell;
			public RowSelectedEventArgs(LightGridRow row, LightGridCell cell)
			{
				m_Row = row;
				m_Cell = cell;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
			}
			/// <summary>
			/// Gets the cell that was clicked; null when the row was selected as a whole.
			/// </summary>
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowSelecting event.
		/// </summary>
		[Serializable]
		public class RowSelectingEventArgs : CancelEventArgs
		{
			private LightGridRow m_Row;
			private LightGridCell m_Cell;
			public RowSelectingEventArgs(LightGridRow row, LightGridCell cell)
			{
				m_Row = row;
				m_Cell = cell;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
			}
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowChecked event: the editor that changed the check
		/// box or radio button cell.
		/// </summary>
		[Serializable]
		public class RowCheckedEventArgs : EventArgs
		{
			private ILightGridEditControl m_Control;
			public RowCheckedEventArgs(ILightGridEditControl control)
			{
				m_Control = control;
			}
			public ILightGridEditControl Control
			{
				get { return m_Control; }
			}
			public LightGridRow Row
			{
				get { return m_Control.Row; }
			}
			public LightGridCell Cell
			{
				get { return m_Control.Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowChecking event.
		/// </summary>
		[Serializable]
		public class RowCheckingEventArgs : CancelEventArgs
		{
			private ILightGridEditControl m_Control;
			public RowCheckingEventArgs(ILightGridEditControl control)
			{
				m_Control = control;
			}
			public ILightGridEditControl Control
			{
				get { return m_Control; }
			}
			public LightGridRow Row
			{
				get { return m_Control.Row; }
			}
			public LightGridCell Cell
			{
				get { return m_Control.Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the CellSelected event.
		/// </summary>
		[Serializable]
		public class CellSelectedEventArgs : EventArgs
		{
			private LightGridCell m_Cell;
			public CellSelectedEventArgs(LightGridCell cell)
			{
				m_Cell = cell;
			}
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the CellSelecting event.
		/// </summary>
		[Serializable]
		public class CellSelectingEventArgs : EventArgs
		{
			private LightGridCell m_Cell;
			public CellSelectingEventArgs(LightGridCell cell)
			{
				m_Cell = cell;
			}
			public LightGridCell Cell
			{
				get { return m_Cell; }
			}
		}

		/// <summary>
		/// Defines the event data for the ColumnBinding event, raised before a column is made
		/// for a property of the data source; a handler may cancel it or change the column.
		/// </summary>
		[Serializable]
		public class ColumnBindingEventArgs : CancelEventArgs
		{
			private LightGridColumn m_Column;
			private PropertyDescriptor m_Property;
			public ColumnBindingEventArgs(LightGridColumn column, PropertyDescriptor property)
			{
				m_Column = column;
				m_Property = property;
			}
			public LightGridColumn Column
			{
				get { return m_Column; }
				set { m_Column = value; }
			}
			/// <summary>
			/// Gets the property of the data source the column is made for.
			/// </summary>
			public PropertyDescriptor Property
			{
				get { return m_Property; }
			}
		}

		/// <summary>
		/// Defines the event data for the ColumnBound event.
		/// </summary>
		[Serializable]
		public class ColumnBoundEventArgs : EventArgs
		{
			private LightGridColumn m_Column;
			public ColumnBoundEventArgs(LightGridColumn column)
			{
				m_Column = column;
			}
			public LightGridColumn Column
			{
				get { return m_Column; }
			}
		}

		/// <summary>
		/// Defines the event data for the ColumnListBoxBinding event.
		/// </summary>
		[Serializable]
		public class ColumnListBoxBindingEventArgs : CancelEventArgs
		{
			private LightGridColumn m_Column;
			private object m_Item;
			public ColumnListBoxBindingEventArgs(LightGridColumn column, object item)
			{
				m_Column = column;
				m_Item = item;
			}
			public LightGridColumn Column
			{
				get { return m_Column; }
			}
			public object Item
			{
				get { return m_Item; }
				set { m_Item = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ColumnListBoxBound event.
		/// </summary>
		[Serializable]
		public class ColumnListBoxBoundEventArgs : EventArgs
		{
			private LightGridColumn m_Column;
			private object m_Item;
			public ColumnListBoxBoundEventArgs(LightGridColumn column, object item)
			{
				m_Column = column;
				m_Item = item;
			}
			public LightGridColumn Column
			{
				get { return m_Column; }
			}
			public object Item
			{
				get { return m_Item; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowBinding event, raised before a row is filled from a
		/// data item; a handler may cancel it, which leaves the item out.
		/// </summary>
		[Serializable]
		public class RowBindingEventArgs : CancelEventArgs
		{
			private LightGridRow m_Row;
			private object m_DataItem;
			public RowBindingEventArgs(LightGridRow row, object dataItem)
			{
				m_Row = row;
				m_DataItem = dataItem;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
				set { m_Row = value; }
			}
			public object DataItem
			{
				get { return m_DataItem; }
			}
		}

		/// <summary>
		/// Defines the event data for the RowBound event.
		/// </summary>
		[Serializable]
		public class RowBoundEventArgs : EventArgs
		{
			private LightGridRow m_Row;
			public RowBoundEventArgs(LightGridRow row)
			{
				m_Row = row;
			}
			public LightGridRow Row
			{
				get { return m_Row; }
			}
		}

		/// <summary>
		/// Defines the event data for the VerticalScroll event.
		/// </summary>
		[Serializable]
		public class VerticalScrollEventArgs : EventArgs
		{
			private int m_FirstRowIndex;
			public VerticalScrollEventArgs(int firstRowIndex)
			{
				m_FirstRowIndex = firstRowIndex;
			}
			/// <summary>
			/// Gets the view index of the first row shown.
			/// </summary>
			public int FirstRowIndex
			{
				get { return m_FirstRowIndex; }
			}
		}

		/// <summary>
		/// Defines the event data for the HorizontalScrollEvent event.
		/// </summary>
		[Serializable]
		public class HorizontalScrollEventArgs : EventArgs
		{
			private int m_Offset;
			public HorizontalScrollEventArgs(int offset)
			{
				m_Offset = offset;
			}
			/// <summary>
			/// Gets the horizontal offset of the scrolled columns in pixels.
			/// </summary>
			public int Offset
			{
				get { return m_Offset; }
			}
		}

		/// <summary>
		/// Defines the event data for the ColumnClick event.
		/// </summary>
		[Serializable]
		public class ColumnClickEventArgs : EventArgs
		{
			private LightGridColumn m_Column;
			public ColumnClickEventArgs(LightGridColumn column)
			{
				m_Column = column;
			}
			public LightGridColumn Column
			{
				get { return m_Column; }
			}
		}

		/// <summary>
		/// Defines the event data for the FxRowCustomCalculation event. The handler stores its
		/// result in the column's FxRowValue.
		/// </summary>
		[Serializable]
		public class FxRowCustomCalculationEventArgs : EventArgs
		{
			private LightGridColumn m_Column;
			public FxRowCustomCalculationEventArgs(LightGridColumn column)
			{
				m_Column = column;
			}
			public LightGridColumn Column
			{
				get { return m_Column; }
			}
		}

		/// <summary>
		/// Defines the event data for the Error event.
		/// </summary>
		[Serializable]
		public class LightGridErrorEventArgs : EventArgs
		{
			private Exception m_Exception;
			public LightGridErrorEventArgs(Exception exception)
			{
				m_Exception = exception;
			}
			public Exception Exception
			{
				get { return m_Exception; }
			}
		}

		#endregion

		#region HorizontalScroll

		public delegate void HorizontalScrollEventHandler(object sender, HorizontalScrollEventArgs e);

		public event HorizontalScrollEventHandler HorizontalScrollEvent;

		#endregion

		#region RowDeleting / RowDeleted

		public event RowDeletingEventHandler RowDeleting;

		public event RowDeletedEventHandler RowDeleted;

		internal void InvokeOnRowDeleting(object sender, RowDeletingCancelEventArgs e)
		{
			OnRowDeleting(sender, e);
		}

		protected virtual void OnRowDeleting(object sender, RowDeletingCancelEventArgs e)
		{
			if (RowDeleting != null)
				RowDeleting(sender, e);
		}

		internal void InvokeOnRowDeleted(object sender, RowDeletedEventArgs e)
		{
			OnRowDeleted(sender, e);
		}

		/// <summary>
		/// Raises RowDeleted, then removes the item at the deleted row's index from the bound
		/// list when binding synchronization is on. Clearing the grid for a new binding holds
		/// m_BindingContextDeletingRow, so the bound list keeps its items then.
		/// </summary>
		protected virtual void OnRowDeleted(object sender, RowDeletedEventArgs e)
		{
			if (RowDeleted != null)
				RowDeleted(sender, e);

			if (!this.BindingSynchronization || this.CurrencyManager == null || this.m_BindingContextDeletingRow)
				return;

			if (e.DeletedRow < 0 || e.DeletedRow >= this.CurrencyManager.Count)
				return;

			m_BindingContextDeletingRow = true;
			try
			{
				this.CurrencyManager.RemoveAt(e.DeletedRow);
			}
			catch (Exception ex)
			{
				ErrorProcessing(ex);
			}
			m_BindingContextDeletingRow = false;
		}

		#endregion

		#region FxRowCustomCalculation

		public delegate void FxRowCustomCalculationEventHandler(object sender, FxRowCustomCalculationEventArgs e);

		public event FxRowCustomCalculationEventHandler FxRowCustomCalculation;

		protected virtual void OnFxRowCustomCalculation(object sender, FxRowCustomCalculationEventArgs e)
		{
			if (FxRowCustomCalculation != null)
				FxRowCustomCalculation(sender, e);
		}

		#endregion

		#region Error

		public delegate void ErrorEventHandler(object sender, LightGridErrorEventArgs e);

		/// <summary>
		/// Occurs when the grid catches an error; the grid never throws it to its caller.
		/// </summary>
		public event ErrorEventHandler Error;

		protected virtual void OnError(object sender, LightGridErrorEventArgs e)
		{
			if (Error != null)
				Error(sender, e);
		}

		#endregion
	}
}
