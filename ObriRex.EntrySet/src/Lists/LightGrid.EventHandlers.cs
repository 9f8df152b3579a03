/*
 * The LightGrid control declares its public event delegates and events here, along with the
 * protected virtual On... methods that raise them; each method checks the event for subscribers
 * before calling it. Several raisers also feed grid state. The Cancel value from RowSelecting,
 * RowChecking and RowEditing is stored in m_CancelSelect, m_CancelCheck and m_CancelEdit.
 * OnRowEditing sets EditingRow and OnRowEdited clears it. OnRowEdited writes the edited cell back
 * to the bound list through the CurrencyManager, and OnRowSelected moves the binding position to
 * the selected row. The internal InvokeOn... methods let code elsewhere in the assembly raise the
 * binding events through the overridable On... methods.
 */
namespace ObriRex.EntrySet.Lists
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Reflection;
    using System.ComponentModel;
    using ObriRex.EntrySet.Common;
    using ObriRex.EntrySet.Lists.Design;

	/// <summary>Represents grid control</summary>
	[ToolboxBitmap(typeof(LightGrid), "Toolbox_EntrySet.bmp")]
	[ToolboxItem(true)]
	[Serializable(), 
	DefaultEvent("RowSelected"), 
	DefaultProperty("Style"),
    LicenseProviderAttribute(typeof(LicenseKit.EncryptedLicenseProvider)),
    Designer(typeof(LightGridDesigner))
	]
	[DefaultMember("")]
	public partial class LightGrid : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
	{
        #region Events

        #region VerticalScroll

        /// <summary>
        /// Raises HorizontalScrollEvent when it has subscribers. The sender argument is passed
        /// through as given, not replaced with this grid, and the same holds for every raiser
        /// below.
        /// </summary>
        protected virtual void OnHorizontalScroll(object sender, HorizontalScrollEventArgs e)
        {
            if (HorizontalScrollEvent != null)
                HorizontalScrollEvent(sender, e);
        }

        public delegate void VerticalScrollEventHandler(object sender,
            VerticalScrollEventArgs e);
        
        public event VerticalScrollEventHandler VerticalScroll;

        protected virtual void OnVerticalScroll(object sender, VerticalScrollEventArgs e)
        {
            if (VerticalScroll != null)
                VerticalScroll(sender, e);
        }

        #endregion

        #region ColumnClick

        public delegate void ColumnClickEventHandler(object sender,
            ColumnClickEventArgs e);

        public event ColumnClickEventHandler ColumnClick;

        protected virtual void OnColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (ColumnClick != null)
                ColumnClick(sender, e);
        }

        #endregion

        #region RowMouseEnter

        public delegate void RowMouseEnterEventHandler(object sender, 
            RowMouseEnterEventArgs e);
        
        public event RowMouseEnterEventHandler RowMouseEnter;

        protected virtual void OnRowMouseEnter(object sender, RowMouseEnterEventArgs e)
        {
            if (RowMouseEnter != null)
                RowMouseEnter(sender, e);
        }

        #endregion

        #region RowMouseLeave

        public delegate void RowMouseLeaveEventHandler(object sender,
            RowMouseLeaveEventArgs e);

        public event RowMouseLeaveEventHandler RowMouseLeave;

        protected virtual void OnRowMouseLeave(object sender, RowMouseLeaveEventArgs e)
        {
            if (RowMouseLeave != null)
                RowMouseLeave(sender, e);
        }

        #endregion

        #region CellMouseEnter

        public delegate void CellMouseEnterEventHandler(object sender,
            CellMouseEnterEventArgs e);

        public event CellMouseEnterEventHandler CellMouseEnter;

        protected virtual void OnCellMouseEnter(object sender, CellMouseEnterEventArgs e)
        {
            if (CellMouseEnter != null)
                CellMouseEnter(sender, e);
        }

        #endregion

        #region CellMouseLeave

        public delegate void CellMouseLeaveEventHandler(object sender,
            CellMouseLeaveEventArgs e);

        public event CellMouseLeaveEventHandler CellMouseLeave;

        protected virtual void OnCellMouseLeave(object sender, CellMouseLeaveEventArgs e)
        {
            if (CellMouseLeave != null)
                CellMouseLeave(sender, e);
        }

        #endregion

        #region RowsChange

        /// <summary>
        /// One delegate type serves both RowsChange and ColumnsChange, so a single handler method
        /// can subscribe to either event.
        /// </summary>
        public delegate void ChangeEventHandler(object sender,
            ChangeEventArgs e);
        
        public event ChangeEventHandler RowsChange;

        protected virtual void OnRowsChange(object sender, ChangeEventArgs e)
        {
            if (RowsChange != null)
                RowsChange(sender, e);
        }

        #endregion

        #region ColumnsChange

        public event ChangeEventHandler ColumnsChange;

        protected virtual void OnColumnsChange(object sender, ChangeEventArgs e)
        {
            if (ColumnsChange != null)
                ColumnsChange(sender, e);
        }

        #endregion

        #region RowEdited

        public delegate void RowEditedEventHandler(object sender, 
            RowEditedEventArgs e);
        
        public event RowEditedEventHandler RowEdited;

        /// <summary>
        /// Subscribers run first, then the binding write-back. The write-back goes ahead only if
        /// all of these hold: BindingSynchronization is on, a CurrencyManager exists, no write-back
        /// is already running, the row index is not -1, and the bound list implements IBindingList.
        /// </summary>
        protected virtual void OnRowEdited(object sender, RowEditedEventArgs e)
        {
            if (RowEdited != null)
                RowEdited(sender, e);

            // EditingRow is cleared before any binding check, so the grid leaves edit state even
            // when nothing is written back.
            EditingRow = null;

			if (this.BindingSynchronization == false)
				return;

			if (this.CurrencyManager == null)
				return;

			// Re-entry guard. AddNew, SetValue and EndCurrentEdit may raise list notifications
			// that lead back into this method; while the flag is set, such nested calls return
			// here.
			if (this.m_BindingContextEditingRow == true)
				return;

			if (e.Cell.Row.Index == -1)
				return;

			if (CurrencyManager.List is System.ComponentModel.IBindingList == false)
				return;

			// The flag is set just before the try, so the finally always resets it. Without that
			// reset, one thrown exception would leave write-back disabled for good.
			m_BindingContextEditingRow = true;
			try
			{
			object CurrentObject;
			// A row index at or past the list count marks a row the list doesn't hold yet. For
			// example, with 5 items and row index 5, AddNew appends an item and makes it current,
			// and that new item receives the value.
			if (CurrencyManager.List.Count <= e.Cell.Row.Index)
			{
					CurrencyManager.AddNew();
					CurrentObject = CurrencyManager.Current;
			}
			else
			{
				// An existing item is read straight from the list by index, and the manager's
				// Position is left unchanged.
				CurrentObject = CurrencyManager.List[e.Cell.Row.Index];
			}

			// Only columns with a ColumnBinding are written. For other columns nothing is set and
			// EndCurrentEdit is not called.
			if (Columns[e.Cell.Index].ColumnBinding != null)
			{
				// The text after the first '.' is used as the property name. "Orders.Amount"
				// becomes "Amount"; with no dot, IndexOf returns -1, Substring(0) keeps the whole
				// name, and Find (case-sensitive here) returns null if no property matches.
				string ValueMember = Columns[e.Cell.Index].ColumnBinding.ValueMember;
					System.ComponentModel.PropertyDescriptor Property =
                        CurrencyManager.GetItemProperties().Find(
                            ValueMember.Substring(ValueMember.IndexOf('.') + 1), false);

                        try
                        {
                            // If the item or the property is missing, the set is skipped, but
                            // EndCurrentEdit still runs below.
                            if (CurrentObject != null && Property != null)
                            {
                                // Holds the first failure, so that exception, and not one from the
                                // DBNull attempt, is the one reported.
                                System.Exception e1 = null;

                                try
                                {
                                    Property.SetValue(CurrentObject, e.Cell.Value);
                                }
                                catch (Exception e2)
                                {
                                    e1 = e2;
                                }

                                // If the first set failed and the cell is null, DBNull is tried,
                                // so a null cell can clear a database-typed field. Otherwise, or
                                // if that also fails, the first exception is rethrown.
                                try
                                {
                                        if (e1 != null && e.Cell.Value == null)
                                    {
                                        Property.SetValue(CurrentObject, DBNull.Value);
                                    }
                                    else if (e1 != null)
                                        throw e1;
                                }
                                catch
                                {
                                    // This catch also traps the throw of e1 just above and
                                    // rethrows the same exception, so ErrorProcessing receives the
                                    // original error in every failing case.
                                    throw e1;
                                }
                            }

                            CurrencyManager.EndCurrentEdit();
                        }
                        catch (Exception e3)
                        {
                            // Any failure, from a set or from EndCurrentEdit, goes to
                            // ErrorProcessing instead of reaching the caller. CancelCurrentEdit
                            // then drops the pending edit on the manager's current item.
                            ErrorProcessing(e3);

                            CurrencyManager.CancelCurrentEdit();
                        }
			}
			}
			finally
			{
				m_BindingContextEditingRow = false;
			}
        }

        #endregion

        #region RowEditing

        public delegate void RowEditingEventHandler(object sender,
            RowEditingEventArgs e);

        public event RowEditingEventHandler RowEditing;

        /// <summary>
        /// A null cell returns at once: EditingRow is not set and no handler runs. Handlers may set
        /// Cancel and the error colors. Afterwards Cancel becomes the cell's validity (valid when
        /// not cancelled), the colors are copied onto the cell, and Cancel is stored in
        /// m_CancelEdit.
        /// </summary>
        protected virtual void OnRowEditing(object sender, RowEditingEventArgs e)
        {
             try
             {
                 if (e.Cell == null)
                     return;

                // EditingRow is set before the handlers run, so they can read it.
                EditingRow = e.Row;

                if (RowEditing != null)
                    RowEditing(sender, e);

                e.Cell.SetValid(!e.Cancel);

                e.Cell.ErrorBackColor = e.ErrorBackColor;
                e.Cell.ErrorForeColor = e.ErrorForeColor;

                m_CancelEdit = e.Cancel;
            }
             catch (Exception e1)
             {
                 // If a handler throws, the steps after it are skipped. The cell's validity,
                 // colors and m_CancelEdit then keep their earlier values.
                 ErrorProcessing(e1);
             }
        }

        #endregion

        #region RowSelected

        public delegate void SelectedEventHandler(object sender,
            RowSelectedEventArgs e);

        public event SelectedEventHandler RowSelected;

        /// <summary>
        /// Handlers run first. Then, with BindingSynchronization on and a DataSource set, the
        /// CurrencyManager's Position is moved to the selected row's index so controls bound to the
        /// same source follow the grid. Exceptions from handlers or binding go to ErrorProcessing.
        /// </summary>
        protected virtual void OnRowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                if (RowSelected != null)
                    RowSelected(sender, e);

                if (this.BindingSynchronization == false)
                    return;

                // Setting Position raises the manager's position change, which may reselect a row
                // and call back in here. While the flag is set, such nested calls stop at this
                // point.
                if (m_BindingContextPositionChanging == true)
                    return;

                m_BindingContextPositionChanging = true;
                try
                {
                if (this.DataSource != null)
                {
                    // The manager is looked up by both DataSource and DataMember, the same pair
                    // the binding uses. If the result is not a CurrencyManager, the cast throws
                    // and the outer catch reports it.
                    CurrencyManager cm = (CurrencyManager)BindingContext[DataSource, DataMember];
                    if (cm != null)
                        cm.Position = e.Row.Index;
                }
                }
                finally
                {
                    m_BindingContextPositionChanging = false;
                }
            }
            catch (Exception e1)
            {
                ErrorProcessing(e1);
            }
        }

        #endregion

        #region RowSelecting

        public delegate void RowSelectingEventHandler(object sender,
            RowSelectingEventArgs e);

        public event RowSelectingEventHandler RowSelecting;

        /// <summary>
        /// The Cancel value left after all handlers is copied to m_CancelSelect. With no
        /// subscribers, it keeps whatever value e.Cancel arrived with.
        /// </summary>
        protected virtual void OnRowSelecting(object sender, RowSelectingEventArgs e)
        {
            if (RowSelecting != null)
                RowSelecting(sender, e);
            
            m_CancelSelect = e.Cancel;
        }

        #endregion

        #region RowChecked

        public delegate void RowCheckedEventHandler(object sender,
            RowCheckedEventArgs e);

        public event RowCheckedEventHandler RowChecked;

        /// <summary>
        /// Unlike RowChecking, this event stores no flag. It is a notification only.
        /// </summary>
        protected virtual void OnRowChecked(object sender, RowCheckedEventArgs e)
        {
            if (RowChecked != null)
                RowChecked(sender, e);

        }

        #endregion

        #region RowChecking

        public delegate void RowCheckingEventHandler(object sender,
            RowCheckingEventArgs e);

        public event RowCheckingEventHandler RowChecking;

        protected virtual void OnRowChecking(object sender, RowCheckingEventArgs e)
        {
            if (RowChecking != null)
                RowChecking(sender, e);

            // Same rule as RowSelecting: the last Cancel value, or the initial one if no one
            // subscribes, becomes m_CancelCheck.
            m_CancelCheck = e.Cancel;
        }

        #endregion

        #region CellSelected

        public delegate void CellSelectedEventHandler(object sender,
            CellSelectedEventArgs e);

        public event CellSelectedEventHandler CellSelected;

        protected virtual void OnCellSelected(object sender, CellSelectedEventArgs e)
        {
            if (CellSelected != null)
                CellSelected(sender, e);
        }

        #endregion

        #region CellSelecting

        public delegate void CellSelectingEventHandler(object sender,
            CellSelectingEventArgs e);

        public event CellSelectingEventHandler CellSelecting;

        /// <summary>
        /// Unlike RowSelecting, the Cancel value of this event is not copied into any grid field.
        /// </summary>
        protected virtual void OnCellSelecting(object sender, CellSelectingEventArgs e)
        {
            if (CellSelecting != null)
                CellSelecting(sender, e);
        }

        #endregion

        #region ColumnBinding

        public delegate void ColumnBindingEventHandler(object sender,
            ColumnBindingEventArgs args);

        public event ColumnBindingEventHandler ColumnBinding;

        /// <summary>
        /// These internal entry points call the protected virtual raiser rather than the event
        /// itself, so a subclass override of OnColumnBinding still runs when the assembly raises
        /// the event. The ColumnBound, ColumnListBox and Row binding events below follow the same
        /// pattern.
        /// </summary>
        internal void InvokeOnColumnBinding(object sender,
            ColumnBindingEventArgs args)
        {
            OnColumnBinding(sender, args);
        }

        protected virtual void OnColumnBinding(object sender,
            ColumnBindingEventArgs args)
        {
            if (ColumnBinding != null)
                ColumnBinding(sender, args);
        }

        #endregion

        #region ColumnBound

        public delegate void ColumnBoundEventHandler(object sender, 
            ColumnBoundEventArgs args);

        public event ColumnBoundEventHandler ColumnBound;

        internal void InvokeOnColumnBound(object sender, ColumnBoundEventArgs args)
        {
            OnColumnBound(sender, args);
        }

        protected virtual void OnColumnBound(object sender, ColumnBoundEventArgs args)
        {
            if (ColumnBound != null)
                ColumnBound(sender, args);
        }

        #endregion

        #region ColumnListBoxBinding

        public delegate void ColumnListBoxBindingEventHandler(object sender, 
            ColumnListBoxBindingEventArgs args);

        public event ColumnListBoxBindingEventHandler ColumnListBoxBinding;

        internal void InvokeOnColumnListBoxBinding(object sender,
            ColumnListBoxBindingEventArgs args)
        {
            OnColumnListBoxBinding(sender, args);
        }

        protected virtual void OnColumnListBoxBinding(object sender,
            ColumnListBoxBindingEventArgs args)
        {
            if (ColumnListBoxBinding != null)
                ColumnListBoxBinding(sender, args);
        }

        #endregion

        #region ColumnListBoxBound

        public delegate void ColumnListBoxBoundEventHandler(object sender,
            ColumnListBoxBoundEventArgs args);

        public event ColumnListBoxBoundEventHandler ColumnListBoxBound;

        internal void InvokeOnColumnListBoxBound(object sender,
            ColumnListBoxBoundEventArgs args)
        {
            OnColumnListBoxBound(sender, args);
        }

        protected virtual void OnColumnListBoxBound(object sender,
            ColumnListBoxBoundEventArgs args)
        {
            if (ColumnListBoxBound != null)
                ColumnListBoxBound(sender, args);
        }

        #endregion

        #region RowBinding

        public delegate void RowBindingEventHandler(object sender, 
            RowBindingEventArgs args);

        public event RowBindingEventHandler RowBinding;

        /// <summary>
        /// Follows the same route as the column binding events: the internal call, then the
        /// overridable OnRowBinding, then the subscribers.
        /// </summary>
        internal void InvokeOnRowBinding(object sender, RowBindingEventArgs args)
        {
            OnRowBinding(sender, args);
        }

        protected virtual void OnRowBinding(object sender, RowBindingEventArgs args)
        {
            if (RowBinding != null)
                RowBinding(sender, args);
        }

        #endregion

        #region RowBound

        public delegate void RowBoundEventHandler(object sender, 
            RowBoundEventArgs args);

        public event RowBoundEventHandler RowBound;

        internal void InvokeOnRowBound(object sender, RowBoundEventArgs args)
        {
            OnRowBound(sender, args);
        }

        protected virtual void OnRowBound(object sender, RowBoundEventArgs args)
        {
            if (RowBound != null)
                RowBound(sender, args);
        }

        #endregion

        #endregion
	}
}
