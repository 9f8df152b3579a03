/*
 * Tooltip content control that shows a bold header, an optional image and a wrapped description
 * inside a popup container. Content and styling come from constructor arguments or from a
 * ScreenTip copied in a constructor or ShowUp overload. Each ShowUp measures the layout, places
 * this control in a new RibbonTooltipPopup next to the real parent or at the cursor, and registers
 * a timing callback that hides the popup on its final call; HideUp hides it at once. RecalcLayout
 * must run before painting, since OnPaint draws with the sizes it stores.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Implements special OfficeToolTip implementation used by Office applications.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal class ScreenTipCtrlImpl : Control
    {
        #region Inner Class RibbonTooltipPopup

        /// <summary>
        /// Implements popup container for the ribbon tooltips.
        /// </summary>
        private class RibbonTooltipPopup : ObriRex.EntrySet.Common.OfficePopupContainer
        {
            #region Fields

            private ScreenTipCtrlImpl m_RibbonTooltip;

            #endregion

            #region Constructors

            /// <summary>
            /// Initialize new instance of RibbonTooltipPopup class.
            /// </summary>
            /// <param name="ribbonTooltip"></param>
            public RibbonTooltipPopup(ScreenTipCtrlImpl ribbonTooltip)
            {
                m_RibbonTooltip = ribbonTooltip;
                // The border colour is copied once here; since ShowUp builds a new popup each
                // time, the popup takes the colour set just before that call.
                m_BorderColor = ribbonTooltip.m_BorderColor;
            }

            #endregion
        }

        #endregion

        #region Fields

        private string m_Header;
        private Image m_Image;
        /// <summary>
        /// Defaults used when no ScreenTip supplies colours; the ScreenTip constructor and the
        /// ShowUp overloads that take a ScreenTip replace them.
        /// </summary>
        private Color m_BackColor = System.Drawing.Color.WhiteSmoke,
            m_BorderColor = Color.DarkGray,
            m_FadeColor = Color.White,
            m_ForeColor = System.Drawing.Color.Black;
        private FillStyle m_FillStyle = FillStyle.VerticalFading;
        private Rectangle m_AvailableRect, m_AreaRect;
        private Control m_RealParent;
        private RibbonTooltipPopup m_TooltipPopup;
        private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
        /// <summary>
        /// Measured header and description sizes, filled by RecalcLayout and read by OnPaint; until
        /// RecalcLayout runs they are zero.
        /// </summary>
        private SizeF m_TextSize, m_DescSize;
        private Size m_ImageSize;

        #endregion

        #region Constructors

        public ScreenTipCtrlImpl()
            : base()
        {
            // Width sets the wrapping width used by RecalcLayout and becomes the width of the
            // popup.
            this.Width = 160;
        }

        public ScreenTipCtrlImpl(Control realParent)
            : this()
        {
            this.m_RealParent = realParent;
        }

        public ScreenTipCtrlImpl(string text, string header, Image image, Control realParent, int width)
            : this()
        {
            this.m_Header = header;
            this.m_Image = image;
            this.m_RealParent = realParent;
            this.Text = text;
            this.Width = width;
        }

        public ScreenTipCtrlImpl(ScreenTip screenTip, Control realParent)
            : this()
        {
            this.m_Header = screenTip.Text;
            this.m_Image = screenTip.Image;
            this.m_RealParent = realParent;
            
            this.m_BackColor = screenTip.BackColor;
            this.m_BorderColor = screenTip.BorderColor;
            this.m_FadeColor = screenTip.FadeColor;
            this.m_FillStyle = screenTip.FillStyle;
            this.m_Font = screenTip.Font;
            this.m_ForeColor = screenTip.ForeColor;
            
            this.Text = screenTip.Description;
            this.Width = screenTip.Width;
        }

        public ScreenTipCtrlImpl(ScreenTip screenTip)
            : this(screenTip, null)
        {
        }


        #endregion

        #region Behaviour

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Background and border come from the m_ fields, not from the BackColor, ForeColor and
            // Font properties, which this class hides from the designer.
            AreaPainter.PaintRectangle(e.Graphics, this.ClientRectangle, Shape.Classic, m_FillStyle, m_BackColor, m_FadeColor, BorderStyle.None, m_BorderColor);

            // The image sits below the header at x=4, y=header height+8; the description starts to
            // its right at x=8+image width.
            if (m_Image != null)
                e.Graphics.DrawImage(m_Image, 4, m_TextSize.Height + 8);

            Brush br = new SolidBrush(m_ForeColor);

            Font font = new Font(m_Font, FontStyle.Bold);

            e.Graphics.DrawString(m_Header, font, br, new RectangleF(4 , 4, m_TextSize.Width, m_TextSize.Height + 4));
            font.Dispose();
            font = null;

            // The description box takes its size from the last RecalcLayout, so the text has to be
            // laid out again after it changes.
            e.Graphics.DrawString(this.Text, m_Font, br, new RectangleF(8 + m_ImageSize.Width, 
                m_TextSize.Height + 12, 
                m_DescSize.Width,
                m_DescSize.Height));

            br.Dispose();
            br = null;
        }

        /// <summary>
        /// The header is measured bold at Width−6 and the description at Width−12−image width. The
        /// body height h is description height+1, or image height+1 when the image is taller.
        /// Example: Width 160, no image, header 13.8 high, description 27.6 high gives h=27+1=28
        /// and a result of 160×(13+15+28+4)=160×60; with a 32-pixel image instead, h=33 and the
        /// height is 65.
        /// </summary>
        public Size RecalcLayout()
        {
            // Graphics.FromHwnd needs the window handle, so reading Handle creates one if the
            // control has none yet.
            Graphics graphics = Graphics.FromHwnd(this.Handle);
            m_ImageSize = new Size(0,0);

            if (m_Image != null)
                m_ImageSize = m_Image.Size;

            Font font = new Font(m_Font, FontStyle.Bold);

            m_TextSize = graphics.MeasureString(m_Header, font, this.Width - 6);
            m_DescSize = graphics.MeasureString(this.Text, m_Font, Width - 12 - m_ImageSize.Width);
            font.Dispose();

            int h = (int)m_DescSize.Height + 1;

            if (m_ImageSize.Height > h)
                h = m_ImageSize.Height + 1;

            Size result = new Size(this.Width,
                (int)m_TextSize.Height + 15 + h + 4);
            return result;
        }

        public void ShowUp(ScreenTip screenTip, bool animate, int delay)
        {
            // Copies content and styling from the tip but keeps the current real parent and Width.
            m_Header = screenTip.Text;
            m_Image = screenTip.Image;

            m_BackColor = screenTip.BackColor;
            m_BorderColor = screenTip.BorderColor;
            m_FadeColor = screenTip.FadeColor;
            m_FillStyle = screenTip.FillStyle;
            m_Font = screenTip.Font;
            m_ForeColor = screenTip.ForeColor;

            Text = screenTip.Description;

            this.ShowUp(animate, delay);
        }

        public void ShowUp(ScreenTip screenTip, Control parent, bool animate, int delay)
        {
            m_Header = screenTip.Text;
            m_Image = screenTip.Image;
            // Same as the previous overload, but also replaces the parent the popup is placed
            // against.
            m_RealParent = parent;

            m_BackColor = screenTip.BackColor;
            m_BorderColor = screenTip.BorderColor;
            m_FadeColor = screenTip.FadeColor;
            m_FillStyle = screenTip.FillStyle;
            m_Font = screenTip.Font;
            m_ForeColor = screenTip.ForeColor;

            Text = screenTip.Description;

            this.ShowUp(animate, delay);
        }

        public void ShowUp(int delay)
        {
            ShowUp(true, delay);
        }

        public void ShowUp()
        {
            // Defaults to an animated show with a delay of 5000 passed to the timing manager as
            // the time before hiding.
            ShowUp(true, 5000);
        }

        public void ShowUp(ScreenTip tip)
        {
            ShowUp(tip, true, 5000);
        }

        /// <summary>
        /// While a popup is showing, further calls do nothing. Otherwise a fresh popup is built,
        /// sized from RecalcLayout, and this control is docked to fill it. With a real parent the
        /// popup is placed against it at point (1, parent height + 2); without one it opens at the
        /// cursor. The timing manager then calls OnTooltipProc after the delay.
        /// </summary>
        public void ShowUp(bool animate, int delay)
        {
            // Show already in progress
            if (m_TooltipPopup != null && m_TooltipPopup.Shown)
                return;
            // Create chrome
            m_TooltipPopup = new RibbonTooltipPopup(this);
            // Layout must run before the popup is sized, and RecalcLayout also fills the sizes
            // OnPaint uses.
            m_TooltipPopup.Size = this.RecalcLayout();

            // Fill client
            Dock = DockStyle.Fill;

            m_TooltipPopup.Controls.Add(this);

            // Show in tooltip mode where owner do not have
            if (m_RealParent != null)
                m_TooltipPopup.ShowUp(m_RealParent, 
                    new Point(1, m_RealParent.Height + 2), animate);
            else
                m_TooltipPopup.ShowUp(m_RealParent, Cursor.Position, animate);

            // Hide after specified time
            ObriRex.EntrySet.Common.TimingData pd = ObriRex.EntrySet.Common.TimingManager.Instance.Data[m_TooltipPopup];

            // The timing data for this popup is locked while InitTiming registers OnTooltipProc
            // with the delay.
            lock (pd)
                pd.InitTiming(new ObriRex.EntrySet.Common.TimingEventHandler(OnTooltipProc), delay, 1, true);
        }

        /// <summary>
        /// False after HideUp or after the timer hides the popup, since both clear the popup
        /// reference.
        /// </summary>
        public bool ShownUp
        {
            get
            {
                if (m_TooltipPopup == null)
                    return false;

                return m_TooltipPopup.Shown;
            }
        }

        public void HideUp()
        {
            if (m_TooltipPopup == null)
                return;

            m_TooltipPopup.Hide();
            // Clearing the reference lets the next ShowUp build a new popup.
            m_TooltipPopup = null;
        }

        private void OnTooltipProc(ObriRex.EntrySet.Common.TimingData sender, ObriRex.EntrySet.Common.TimingEventArgs e)
        {
            if (m_TooltipPopup == null)
                return;

            // Only the final timing callback hides the popup; earlier ones are ignored.
            if (e.Final)
            {
                // Invoke runs Hide on the thread that owns the popup's handle, whichever thread
                // raises the timing callback.
                m_TooltipPopup.Invoke(new VoidDelegate(m_TooltipPopup.Hide));
                m_TooltipPopup = null;
            }
        }

        #endregion

        #region Properties

        public string Header
        {
            get
            {
                return m_Header;
            }
            set
            {
                m_Header = value;
            }
        }

        public Image Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
            }
        }
        #endregion

        #region Overridden

        /// <summary>
        /// These overrides only hide the properties from the designer and pass straight through to
        /// the base control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        [Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        #region Delegates

        /// <summary>
        /// Signature used to pass the popup's Hide method to Invoke.
        /// </summary>
        public delegate void VoidDelegate();

        #endregion
    }
}
