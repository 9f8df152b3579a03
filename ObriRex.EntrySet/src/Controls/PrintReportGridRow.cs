using System;
using System.Collections.Generic;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// A row in the print report GRID
    /// </summary>
    [Serializable()]
    class PrintReportGridRow
    {
        /// <summary>
        /// List of cells
        /// </summary>
        List<PrintReportGridCell> m_Cells = new List<PrintReportGridCell>();
        /// <summary>
        /// Each row gets a new Guid on creation and Id has no setter; GetInitializedText writes it
        /// out per row.
        /// </summary>
        Guid m_Id = Guid.NewGuid();

        /// <summary>
        /// Height of the row, when printing a document
        /// </summary>
        int m_RowHeight = 16;

        /// <summary>
        /// True, if this row will have it's own row height
        /// </summary>
        bool m_UseLocalRowHeight = false;

        /// <summary>
        /// Height of the row, when printing a document
        /// </summary>
        public int RowHeight
        {
            get { return m_RowHeight; }
            set { m_RowHeight = value; }
        }

        /// <summary>
        /// True, if this row will have it's own row height
        /// </summary>
        public bool UseLocalRowHeight
        {
            // When true, RowHeight overrides the grid's RowHeight for this row in both measuring
            // and drawing.
            get { return m_UseLocalRowHeight; }
            set { m_UseLocalRowHeight = value; }
        }

        /// <summary>
        /// Rows will have a unique id, to use where a cell is identified by it's id rather than it's number
        /// </summary>
        public Guid Id
        {
            get { return m_Id; }
        }

        /// <summary>
        /// Cells
        /// </summary>
        public List<PrintReportGridCell> Cells
        {
            get { return m_Cells; }
            set { m_Cells = value; }
        }
    }
}
