using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars;
using ObriRex.ScheduleSet.Design;
using System.Drawing.Design;
#if DOT_NET_2 && WIN32
using System.Drawing.Imaging;
#endif
#if !COMPACTFRAMEWORK20
using System.Drawing.Drawing2D;
#endif

namespace ObriRex.ScheduleSet.Calendars {
    /// <summary>
    /// Represents one day cell inside of calendar.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
    [System.ComponentModel.Designer(typeof(Design.CalendarDayDesigner))]
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [Serializable()]
    sealed class CalendarDay : System.Windows.Forms.Control {
        IDayContentPainter              m_ContentPainter;
        CalendarDayStyle                m_Style;
        DateTime                        m_Date;
        Shape                           m_Shape;
        CalendarDayDateItemCollection   m_DateItems;
        Rectangle                       m_ContentRectangle;

        //--------------------------------------------------------------------------------
        public CalendarDay() {
            ObriRex.ScheduleSet.Common.RuntimeEngine.Run(this.GetType(), this);
            //========================
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            m_DateItems = new CalendarDayDateItemCollection();
            m_DateItems.ItemInvalidate += new CalendarDateItemEventHandler(m_DateItems_ItemInvalidate);
            Date = DateTime.Today;
            Style = new CalendarDayStyle();
            Size = new Size(30, 32);
        }
        //--------------------------------------------------------------------------------
        protected override void OnResize(EventArgs e) {
            base.OnResize (e);
            RecalcLayout();
        }
        //--------------------------------------------------------------------------------
        void m_Style_InvalidateStyle(object sender, EventArgs e) {
            Invalidate();
        }
        //--------------------------------------------------------------------------------
        void m_Style_RefreshLayout(object sender, EventArgs e) {
            RecalcLayout();
        }
        //--------------------------------------------------------------------------------
        void m_DateItems_ItemInvalidate(object sender, CalendarDateItemEventArgs e) {
            Invalidate();
        }

        private void RecalcLayout() {
			using (Graphics g = Graphics.FromHwnd(this.Handle)) {
                RecalcLayout(g);
            }
        }
        //--------------------------------------------------------------------------------
        private void RecalcLayout(Graphics g) {
            if (m_ContentPainter != null) {
                int borderSize = 1;
                if (m_Style.BorderStyle == BorderStyle.None)
                    borderSize = 0;
                else if (m_Style.BorderStyle == BorderStyle.Double)
                    borderSize = 2;
                //
                Rectangle r = new Rectangle(0, 0, Width, Height);
                m_ContentRectangle = r;
                m_ContentRectangle.Inflate(-borderSize, -borderSize);
                //
                m_ContentPainter.RecalcLayout();
            }
            Invalidate();
        }
        //--------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint (e);
            if (ObriRex.ScheduleSet.Common.RuntimeEngine.EvalEnd) {
                e.Graphics.DrawRectangle(Pens.Red, ClientRectangle);
                e.Graphics.DrawLine(Pens.Red, 0, 0, Width, Height);
                e.Graphics.DrawLine(Pens.Red, 0, Height, Width, 0);
                return;
            }
            //
            Rectangle rc = new Rectangle(0, 0, Width, Height);
            //
            CalendarSpecialDayStyle dis = new CalendarDateItemStyle();
            dis.ApplyStyle(m_Style);
            //
            if (m_ContentPainter == null || m_ContentPainter.DrawDate) {
                StringFormat fmt = new StringFormat();
                fmt.Alignment = StringAlignment.Far;
                fmt.LineAlignment = StringAlignment.Center;
                CalendarPainter.OnPaintSpecialDay(m_Date.Day.ToString(), m_Style.Font, m_Shape, dis, m_Style, rc, fmt, e.Graphics, false, true, true, true, new ThemeStyle());
            }
            //
            if (m_ContentPainter != null) {
                CalendarDateItemCollection dayItems = new CalendarDateItemCollection();
                dayItems.AddRange(m_DateItems);

                m_ContentPainter.OnPaint(new DayContentPaintEventArgs(e.Graphics, e.ClipRectangle, m_Date, m_ContentRectangle, m_Shape, dis, dayItems));
                ObriRex.ScheduleSet.Calendars.Common.Common.AreaPainter.PaintRectangle(e.Graphics, rc, Shape, FillStyle.Flat, Color.Transparent, Color.Transparent, m_Style.BorderStyle, m_Style.BorderColor);
            }
        }
        //--------------------------------------------------------------------------------
        public CalendarDayStyle Style {
            get { return m_Style; }
            set {
                if (m_Style != null) {
                    m_Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
                    m_Style.RefreshLayout -= new EventHandler(m_Style_RefreshLayout);
                }
                //
                m_Style = value;
                //
                if (m_Style != null) {
                    m_Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
                    m_Style.RefreshLayout += new EventHandler(m_Style_RefreshLayout);
                }
                //
                RecalcLayout();
            }
        }
        //--------------------------------------------------------------------------------
        public DateTime Date {
            get { return m_Date; }
            set { 
                m_Date = value; 
                RecalcLayout();
            }
        }
        //--------------------------------------------------------------------------------
        public Shape Shape {
            get { return m_Shape; }
            set { 
                m_Shape = value; 
                Invalidate();
            }
        }

        public IDayContentPainter ContentPainter {
            get { return m_ContentPainter; }
            set {
                if (m_ContentPainter != null) {
                    m_ContentPainter.Invalidate -= new EventHandler(m_Style_InvalidateStyle);
                    m_ContentPainter.Resize -= new EventHandler(m_Style_RefreshLayout);
                }
                //
                m_ContentPainter = value;
                //
                if (m_ContentPainter != null) {
                    m_ContentPainter.Invalidate += new EventHandler(m_Style_InvalidateStyle);
                    m_ContentPainter.Resize += new EventHandler(m_Style_RefreshLayout);
                }
                //
                RecalcLayout();
            }
        }
        //--------------------------------------------------------------------------------
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Collection of date items")]
        public CalendarDayDateItemCollection DateItems {
            get { return m_DateItems; }
        }
        //--------------------------------------------------------------------------------
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Image BackgroundImage {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Font Font {
            get { return base.Font; }
            set { base.Font = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override RightToLeft RightToLeft {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }
    }
}
