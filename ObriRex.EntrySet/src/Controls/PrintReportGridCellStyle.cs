/*
 * Holds the colours, grid-line settings and font for grid cells as plain get/set properties with
 * defaults; nothing here validates or reads them. Besides the normal fore and back colours it
 * keeps an alternating pair, light gray back with black text by default. Grid lines default to a
 * light gray colour on both sides, but both line styles start at None, unlike the solid lines of
 * PrintReportGridColumnStyle.
 */
using System;
using System.Drawing;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    class PrintReportGridCellStyle
    {

        /// <summary>
        /// No initializer, so this starts at the enum's zero value, PrintReportLineStyle.None; the
        /// same holds for the vertical style below.
        /// </summary>
        private PrintReportLineStyle m_LineHorizontalStyle;

        private PrintReportLineStyle m_LineVerticalStyle;

        private Color m_ForeColor = Color.Black;

        private Color m_BackColor = Color.White;

        private Color m_AlternatingBackColor = Color.LightGray;

        private Color m_AlternatingForeColor = Color.Black;

        /// <summary>
        /// Light gray (224, 224, 224) for both horizontal and vertical lines, lighter than the
        /// black that PrintReportGridColumnStyle uses.
        /// </summary>
        private Color m_LineHorizontalColor = Color.FromArgb(0xe0, 0xe0, 0xe0);

        /// <summary>
        /// Both is the default mode for horizontal and vertical lines, matching the column style
        /// defaults.
        /// </summary>
        private PrintReportGridLineHorizontalMode m_LineHorizontalMode = PrintReportGridLineHorizontalMode.Both;

        private Color m_LineVerticalColor = Color.FromArgb(0xe0, 0xe0, 0xe0);

        private PrintReportGridLineVerticalMode m_LineVerticalMode = PrintReportGridLineVerticalMode.Both;


        /// <summary>
        /// Each instance creates its own 8-point generic serif font, the same face and size as
        /// PrintReportDocument's default print font; the setter only replaces the reference.
        /// </summary>
        private Font _printFont = new Font(FontFamily.GenericSerif,8);

        public PrintReportGridCellStyle()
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

        /// <summary>
        /// The alternating colours are kept apart from ForeColor and BackColor, so setting one pair
        /// leaves the other unchanged.
        /// </summary>
        public Color AlternatingForeColor
        {
            get
            {
                return this.m_AlternatingForeColor;
            }
            set
            {
                this.m_AlternatingForeColor = value;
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

        public Color AlternatingBackColor
        {
            get
            {
                return this.m_AlternatingBackColor;
            }
            set
            {
                this.m_AlternatingBackColor = value;
            }
        }

        public Font PrintFont
        {
            get { return _printFont; }
            set { _printFont = value; }
        }
    }
}
