/*
 * Describes one grid column: its name, width, two content alignments and its own column style and
 * cell style objects. Every new column allocates fresh style instances, so editing one column's
 * style does not change another's. The exception is when the same object is assigned to both
 * columns through the setters, which store the reference as given.
 */
using System;
using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    class PrintReportGridColumn
    {
        /// <summary>
        /// Both flags start false; this class only stores them.
        /// </summary>
        private bool m_UseLocalStyle;

        private bool m_UseLocalCellStyle;

        private string m_Name = string.Empty;

        /// <summary>
        /// Default width is 100 in pixel units; UnitType also allows Percentage.
        /// </summary>
        private Unit m_Width = new Unit(100, UnitType.Pixel);

        private PrintReportGridColumnStyle m_Style = new PrintReportGridColumnStyle();

        private PrintReportGridCellStyle m_CellStyle = new PrintReportGridCellStyle();

        /// <summary>
        /// The text and cell text alignments are independent values, both starting at MiddleLeft.
        /// </summary>
        private ContentAlignment m_TextAlignment = ContentAlignment.MiddleLeft;

        private ContentAlignment m_CellTextAlignment = ContentAlignment.MiddleLeft;

        public PrintReportGridColumn()
        {
        }

        public PrintReportGridCellStyle CellStyle
        {
            get
            {
                return this.m_CellStyle;
            }
            set
            {
                this.m_CellStyle = value;
            }
        }

        public ContentAlignment CellTextAlignment
        {
            get
            {
                return this.m_CellTextAlignment;
            }
            set
            {
                this.m_CellTextAlignment = value;
            }
        }

        public ContentAlignment TextAlignment
        {
            get
            {
                return this.m_TextAlignment;
            }
            set
            {
                this.m_TextAlignment = value;
            }
        }

        public bool UseLocalStyle
        {
            get
            {
                return this.m_UseLocalStyle;
            }
            set
            {
                this.m_UseLocalStyle = value;
            }
        }

        public bool UseLocalCellStyle
        {
            get
            {
                return this.m_UseLocalCellStyle;
            }
            set
            {
                this.m_UseLocalCellStyle = value;
            }
        }

        public PrintReportGridColumnStyle Style
        {
            get
            {
                return this.m_Style;
            }
            set
            {
                this.m_Style = value;
            }
        }

        public Unit Width
        {
            get
            {
                return this.m_Width;
            }
            set
            {
                this.m_Width = value;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }
    }
}
