/*
 * Gathers the distinct values of one column, either from a DataView into caller-owned hashtables
 * with an upper limit on how many are collected, or as a new one-column DataTable built from a
 * table's default view. The view-based overload sorts the view by the field first, so the values
 * are recorded in sorted order.
 */
using System;
using System.Data;
using System.Collections;


namespace ObriRex.EntrySet.Lists
{
    internal class DataSetHelper
	{
		public DataSetHelper()
		{
        }

        private bool ColumnEqual(object a, object b)
        {
            if (a == System.DBNull.Value && b == System.DBNull.Value)
                return (true);
            if (a == System.DBNull.Value || b == System.DBNull.Value)
                return (false);
            return (a == b);
        }
        
        /// <summary>
        /// Compares values by their string form. orderTable maps 0, 1, 2… to each new value in
        /// sorted order, counting from zero whatever destinationTable already holds, so orderTable
        /// must not already contain those integer keys or Add throws. Example: with a maximum of 2
        /// and values A, B, C, the third distinct value makes Count 3, which is over 2, so it
        /// returns false with three entries already stored.
        /// </summary>
        internal bool SelectDistinct(
            DataView view,
            string fieldName,
            ref Hashtable destinationTable,
            ref Hashtable orderTable,
            int filterCheckboxCollectionMaximum)
        {
            string fieldValue = string.Empty;

            string oldSort = view.Sort;
            view.Sort = fieldName;

            int x = 0;
            foreach (DataRowView row in view)
            {
                fieldValue = row[fieldName].ToString();
                if (!destinationTable.ContainsKey(fieldValue))
                {
                    destinationTable.Add(fieldValue, null);
                    orderTable.Add(x, fieldValue);
                    x++;

                    if (destinationTable.Count > filterCheckboxCollectionMaximum)
                    {
                        view.Sort = oldSort;
                        return false;
                    }
                }
            }

            return true;
        }
        
        internal bool SelectDistinct(DataTable sourceTable, string fieldName, out DataTable destinationTable)
        {
            DataView dv = sourceTable.DefaultView;
            // ToTable with distinct set to true keeps one row for each distinct value, after the
            // default view's current filter and sort. This overload always returns true.
            destinationTable = dv.ToTable(true, new string[] { fieldName });

            return (true);
        }
	}
}
