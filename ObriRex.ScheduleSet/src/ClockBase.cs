/*
 * Two abstract WinForms controls for showing a time of day. TimeComponentBase holds a ClockStyle
 * and listens to its change events: a style invalidation repaints the control, a layout refresh
 * recomputes layout, and an image change goes to the OnImageChange hook. ClockBase builds on that
 * to paint a clock face, choose a hand painter from the style, and convert between screen points
 * and clock angles measured in minutes. Setting Style unhooks the old style, hooks the new one,
 * then runs OnImageChange and RecalcLayout in that order, so the hand painter is rebuilt before
 * layout is recomputed.
 */
using System;
using System.ComponentModel;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using ObriRex.ScheduleSet.Common;
using ObriRex.ScheduleSet.Calendars.Design;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ObriRex.ScheduleSet.Calendars
{
    #region [TimeComponentBase Class]

    /// <summary>
    /// Provides functionality for drawing a time unit.
    /// </summary>
    public abstract class TimeComponentBase : Control
    {
        #region [Members]

        /// <summary>
        /// Style object shared with subclasses; only the Style setter keeps its event subscriptions
        /// in step with this field.
        /// </summary>
        internal ClockStyle m_Style;

        #endregion

        #region [Events]

        /// <summary>
        /// Represents the event handler that is called when the time has been changed.
        /// </summary>
        public event EventHandler TimeChange;

        /// <summary>
        /// Raises TimeChange with empty EventArgs, and does nothing when there are no subscribers;
        /// the Value setters in this file never call it.
        /// </summary>
        internal void OnTimeChange()
        {
            if (TimeChange != null)
                TimeChange(this, new EventArgs());
        }

        #endregion

        internal TimeComponentBase() { }

        #region [Public Methods]

        /// <summary>
        /// Makes the protected OnMouseWheel reachable from other internal code, so wheel input
        /// received elsewhere can be forwarded to this control.
        /// </summary>
        internal void PerformMouseWheel(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        #endregion

        #region [Event Handlers]

        void m_Style_InvalidateStyle(object sender, EventArgs e)
        {
            Invalidate();
        }

        void m_Style_RefreshLayout(object sender, EventArgs e)
        {
            RecalcLayout();
        }

        void m_Style_ImageChange(object sender, EventArgs e)
        {
            OnImageChange();
        }

        #endregion

        #region [Protected Methods]

        /// <summary>
        /// Empty hook; ClockBase overrides it to rebuild the hand painter whenever the style's
        /// images change.
        /// </summary>
        internal virtual void OnImageChange()
        {
        }

        internal void RecalcLayout()
        {
            // Reading Handle creates the window handle if it does not exist yet, so layout can be
            // measured even before the control is shown; the Graphics is disposed by the using
            // block.
            using (Graphics g = Graphics.FromHwnd(this.Handle))
                RecalcLayout(g);
        }

        internal abstract void RecalcLayout(Graphics g);

        protected override void OnResize(EventArgs e)
        {
            // Enforces a 20x20 minimum; assigning Width or Height here raises another resize
            // before this call goes on to base.OnResize and RecalcLayout.
            if (this.Width < 20) this.Width = 20;
            if (this.Height < 20) this.Height = 20;
            base.OnResize(e);
            RecalcLayout();
        }

        #endregion

        #region [Public Properties]

        /// <summary>
        /// Specifies the time represented by the control.
        /// </summary>
        public abstract TimeSpan Value { get; set; }

        /// <summary>
        /// Gets or sets the styles to be applied to the clock.
        /// </summary>
        [Category("Appearance")]
        public virtual ClockStyle Style
        {
            get { return m_Style; }
            set
            {
                // Unhook the old style first so it stops calling into this control; a null old or
                // new style is allowed.
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
                    m_Style.RefreshLayout -= new EventHandler(m_Style_RefreshLayout);
                    m_Style.ImageChange -= new EventHandler(m_Style_ImageChange);
                }
                m_Style = value;

                if (m_Style != null)
                {
                    m_Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
                    m_Style.RefreshLayout += new EventHandler(m_Style_RefreshLayout);
                    m_Style.ImageChange += new EventHandler(m_Style_ImageChange);
                }

                // Runs even when the same or a null style is assigned, so the painter and layout
                // are always refreshed after a set.
                OnImageChange();
                RecalcLayout();
            }
        }

        #endregion

        #region [Hide base class public properties]

        /// <summary>
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            // Pass-through to the base property; the attributes only hide it from the designer and
            // property grid and keep it out of generated designer code.
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        /// <summary>
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        /// <summary>
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// This property is not relevant to this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }

        #endregion

    }

    #endregion [TimeComponentBase Class]


    #region [ClockBase Class]

    /// <summary>
    /// Provides functionality for drawing a clock-looking time unit.
    /// </summary>
    public abstract class ClockBase : TimeComponentBase
    {
        #region [Members]

        /// <summary>
        /// One minute of arc, 2π/60 radians (6 degrees); five of them (30 degrees) separate the
        /// hour marks.
        /// </summary>
        internal const double ONE_MINUTE_ANGLE = 2 * Math.PI / 60;
        internal IClockHandPainter m_HandPainter;
        internal TimeSpan m_Value;
        /// <summary>
        /// Area the clock face is drawn in; OnPaint draws the style image into it and sizes the
        /// marks from its width.
        /// </summary>
        internal Rectangle m_ClockRectangle;
        internal Rectangle m_TimeDisplayRectangle;
        /// <summary>
        /// Origin for every angle and distance calculation below.
        /// </summary>
        internal Point m_CenterPoint;
        internal int m_MinuteHandSize;
        internal int m_HourHandSize;
        /// <summary>
        /// Relative hand size in percent, kept between 10 and 100 by ClockHandSize.
        /// </summary>
        internal int m_ClockHandSize = 90;

        #endregion

        #region [Constructor]

        internal ClockBase()
        {
            RuntimeEngine.Run(GetType(), this); 
						
            // ResizeRedraw repaints the whole face on resize, DoubleBuffer cuts flicker, and the
            // last flag allows a transparent back color.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            // The Style setter hooks the style events and already rebuilds the hand painter
            // through the OnImageChange override; the next line sets the painter once more.
            this.Style = new ClockStyle();
            GetHandPainter();
        }
       
        #endregion

        #region [Public Methods]

        /// <summary>
        /// Applies the specified image theme to the clock.
        /// </summary>
        /// <param name="theme">The theme to apply.</param>
        public void ApplyImageTheme(ClockImageTheme theme)
        {
            // Work is handed to a new ClockStyleManager, which receives both this clock and the
            // chosen theme.
            ClockStyleManager csm = new ClockStyleManager();
            csm.ApplyStyle(this, theme);
        }

        #endregion

        #region [Private Methods]

        /// <summary>
        /// Returns the clockwise angle from 12 o'clock in whole minutes, with screen Y growing
        /// downward; for example a point straight left of the center gives 270 degrees, which is
        /// 45. Points just left of 12 o'clock give 60 rather than 0, and the center itself keeps
        /// angle -1, which rounds to -10.
        /// </summary>
        internal int GetAngleFromPointInMinutes(PointF point)
        {
            float offsetX = point.X - m_CenterPoint.X;
            float offsetY = point.Y - m_CenterPoint.Y;
            double angle = -1;

            // Handles a horizontal offset apart from the others because the atan terms below
            // divide by offsetY.
            if (offsetY == 0)
            {
                if (offsetX < 0) angle = (270 * Math.PI) / 180;
                if (offsetX > 0) angle = (90 * Math.PI) / 180;
            }
            else
                if (offsetY < 0)
                    if (offsetX >= 0)
                        angle = Math.Atan(offsetX / (-offsetY));
                    else
                        angle = Math.Atan(offsetX / (-offsetY)) + 2 * Math.PI;
                else
                    angle = Math.PI + Math.Atan(offsetX / (-offsetY));

            return (int)Math.Round(angle / ONE_MINUTE_ANGLE);
        }

        /// <summary>
        /// Plain Euclidean distance in pixels from m_CenterPoint.
        /// </summary>
        internal double GetDistanceFromCenter(PointF point)
        {
            float offsetX = point.X - m_CenterPoint.X;
            float offsetY = point.Y - m_CenterPoint.Y;

            return Math.Sqrt(offsetX * offsetX + offsetY * offsetY);
        }

        /// <summary>
        /// Rotates a point given as an offset from centerPoint clockwise by angle radians. It finds
        /// the radius and the starting angle (via Asin of offsetX over the radius), adds angle, and
        /// maps back with sine for X and minus cosine for Y. For example, offset (0, -40) with
        /// angle π/2 yields 40 pixels right of the center. Every call in this file passes a point
        /// straight above the center.
        /// </summary>
        internal static PointF RotatePoint(double offsetX, double offsetY, Point centerPoint, double angle)
        {
            PointF result = centerPoint;
            double signedRadius;

            double unsignedRadius = Math.Sqrt(offsetX * offsetX + offsetY * offsetY);
            double radAngle = Math.Asin(offsetX / unsignedRadius);
            signedRadius = unsignedRadius;

            // Casting to int truncates each coordinate toward zero, so results land on whole
            // pixels.
            result.X += (int)(Math.Sin(angle + radAngle) * signedRadius);
            result.Y -= (int)(Math.Cos(angle + radAngle) * signedRadius);

            return result;
        }

        void GetHandPainter()
        {
            // An assigned hand image takes priority over HandShape; when there is no image, Shape2
            // and Shape3 get their own painters and any other shape value falls back to Shape1.
            if (m_Style.HandImage == null)
                switch (m_Style.HandShape)
                {
                    case ClockHandShape.Shape2:
                        m_HandPainter = new ClockHandPainterShape2();
                        break;

                    case ClockHandShape.Shape3:
                        m_HandPainter = new ClockHandPainterShape3();
                        break;

                    default:
                        m_HandPainter = new ClockHandPainterShape1();
                        break;
                }
            else
                m_HandPainter = new BitmapClockHandPainter(m_Style.HandImage);
        }

        #endregion

        #region [Protected Methods]

        /// <summary>
        /// Rebuilds the painter so a new hand image or shape takes effect, then repaints.
        /// </summary>
        internal override void OnImageChange()
        {
            GetHandPainter();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // paint background
            AreaPainter.PaintRectangle(e.Graphics, new Rectangle(Point.Empty, this.Size),
                                       m_Style.Shape, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor,
                                       m_Style.BorderStyle, m_Style.BorderColor);

            // When a face image is set, it replaces the drawn marks and is stretched into
            // m_ClockRectangle.
            if (m_Style.Image != null)
            {
                e.Graphics.DrawImage(m_Style.Image, m_ClockRectangle);
            }
            else
            {
                // Saved so anti-aliasing applies only to the marks and the caller's mode is
                // restored afterwards.
                SmoothingMode smoothingMode = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // draw the minute marks
                Pen markPen = new Pen(m_Style.ForeColor);
                // Draws twelve hour marks, one every five minutes; with a clock rectangle 100
                // pixels wide, each runs from 40 to 45 pixels out from the center.
                for (int minute = 0; minute < 12; minute++)
                {
                    PointF start = RotatePoint(0, -m_ClockRectangle.Width * 0.4, m_CenterPoint, minute * 5 * ONE_MINUTE_ANGLE);
                    PointF end = RotatePoint(0, -m_ClockRectangle.Width * 0.45, m_CenterPoint, minute * 5 * ONE_MINUTE_ANGLE);
                    e.Graphics.DrawLine(markPen, start, end);
                }
                markPen.Dispose();
                e.Graphics.SmoothingMode = smoothingMode;
            }
        }

        #endregion

        #region [Public Properties]

        /// <summary>
        /// Specifies the time represented by the control.
        /// </summary>
        [Category("Behavior"), Description("The time represented by the clock")]
        public override TimeSpan Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Only repaints; assigning Value does not raise TimeChange.
                m_Value = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Specifies the relative size of the clock hands.
        /// </summary>
        [Description("The relative size of the clock hands."), DefaultValue(90), Category("Appearance")]
        public int ClockHandSize
        {
            get { return m_ClockHandSize; }
            set
            {
                // Clamps the size to 10 to 100, so 150 becomes 100 and 5 becomes 10, before the
                // layout is recomputed.
                if (value > 100) value = 100;
                if (value < 10) value = 10;
                m_ClockHandSize = value;
                RecalcLayout();
            }
        }

        #endregion
    }

    #endregion [ClockBase Class]

}
