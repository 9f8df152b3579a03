/*
 * Holds the colours, line settings and font for a grid column as plain get/set properties with
 * defaults. Unlike PrintReportGridCellStyle it starts with solid black lines on both sides and has
 * no alternating colours. The two styles therefore differ in their defaults even where their
 * property names match.
 */
using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
    [System.Serializable]
    class PrintReportGridColumnStyle
    {
        private Color m_ForeColor = Color.Black;

        private Color m_BackColor = Color.White;

        private Color m_LineHorizontalColor = Color.Black;

        /// <summary>
        /// Set to Solid here, whereas the cell style's line styles are left at their default of
        /// None.
        /// </summary>
        private PrintReportLineStyle m_LineHorizontalStyle = PrintReportLineStyle.Solid;

        /// <summary>
        /// Lines on both sides by default, for horizontal and vertical modes alike.
        /// </summary>
        private PrintReportGridLineHorizontalMode m_LineHorizontalMode = PrintReportGridLineHorizontalMode.Both;

        private Color m_LineVerticalColor = Color.Black;

        private PrintReportLineStyle m_LineVerticalStyle = PrintReportLineStyle.Solid;

        private PrintReportGridLineVerticalMode m_LineVerticalMode = PrintReportGridLineVerticalMode.Both;

        /// <summary>
        /// Each instance creates its own 8-point generic serif font; the setter only swaps the
        /// reference.
        /// </summary>
        private Font _printFont = new Font(FontFamily.GenericSerif, 8);

        public PrintReportGridColumnStyle()
        {
        }

        public PrintReportGridLineHorizontalMode LineHorizontalMode
        {
            get
            {
                return this.m_LineHorizontalMode;
            }
            set
            {
                this.m_LineHorizontalMode = value;
            }
        }

        public PrintReportGridLineVerticalMode LineVerticalMode
        {
            get
            {
                return this.m_LineVerticalMode;
            }
            set
            {
                this.m_LineVerticalMode = value;
            }
        }

        public Color LineHorizontalColor
        {
            get
            {
                return this.m_LineHorizontalColor;
            }
            set
            {
                this.m_LineHorizontalColor = value;
            }
        }

        public PrintReportLineStyle LineHorizontalStyle
        {
            get
            {
                return this.m_LineHorizontalStyle;
            }
            set
            {
                this.m_LineHorizontalStyle = value;
            }
        }

        public Color LineVerticalColor
        {
            get
            {
                return this.m_LineVerticalColor;
            }
            set
            {
                this.m_LineVerticalColor = value;
            }
        }

        public PrintReportLineStyle LineVerticalStyle
        {
            get
            {
                return this.m_LineVerticalStyle;
            }
            set
            {
                this.m_LineVerticalStyle = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return this.m_ForeColor;
            }
            set
            {
                this.m_ForeColor = value;
            }
        }

        public Color BackColor
        {
            get
            {
                return this.m_BackColor;
            }
            set
            {
                this.m_BackColor = value;
            }
        }

        public Font PrintFont
        {
            get { return _printFont; }
            set { _printFont = value; }
        }
    }
}
