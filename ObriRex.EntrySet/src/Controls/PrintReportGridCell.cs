using System;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents the print cell of the grid
    /// </summary>
    [Serializable()]
    class PrintReportGridCell
    {
        /// <summary>
        /// True, if the cell will have it's own cell style
        /// </summary>
        bool m_UseLocalStyle = false;
        /// <summary>
        /// Text to print
        /// </summary>
        string m_Text = String.Empty;
        /// <summary>
        /// Cell style
        /// </summary>
        PrintReportGridCellStyle m_Style = new PrintReportGridCellStyle();

        /// <summary>
        /// True, if the cell will have it's own cell style
        /// </summary>
        public bool UseLocalStyle
        {
            // When true, this cell's Style wins over both the column cell style and the grid cell
            // style.
            get { return m_UseLocalStyle; }
            set { m_UseLocalStyle = value; }
        }

        /// <summary>
        /// Cell style
        /// </summary>
        public PrintReportGridCellStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        /// <summary>
        /// Text to print
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }
}
