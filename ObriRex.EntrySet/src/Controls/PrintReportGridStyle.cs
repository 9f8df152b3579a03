namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// PrintReportGridStyle class
    /// </summary>
    class PrintReportGridStyle
    {
        /// <summary>
        /// Column style
        /// </summary>
        PrintReportGridColumnStyle m_ColumnStyle = new PrintReportGridColumnStyle();
        /// <summary>
        /// Cell style
        /// </summary>
        PrintReportGridCellStyle m_CellStyle = new PrintReportGridCellStyle();

        /// <summary>
        /// Column style
        /// </summary>
        public PrintReportGridColumnStyle ColumnStyle
        {
            get { return m_ColumnStyle; }
            set { m_ColumnStyle = value; }
        }

        /// <summary>
        /// Cell style
        /// </summary>
        public PrintReportGridCellStyle CellStyle
        {
            get { return m_CellStyle; }
            set { m_CellStyle = value; }
        }
    }
}
