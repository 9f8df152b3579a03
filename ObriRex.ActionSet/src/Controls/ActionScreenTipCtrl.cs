/*
 * Renders a screen tip (a bold header, an optional image and wrapped description text over a
 * ribbon-style background) and shows it in a popup under an anchor control. ShowUp measures the
 * content through RecalcLayout to size a new popup, docks this control inside it and opens it
 * below the anchor. It then registers a timer callback with TimingManager, keyed by the popup. The
 * popup closes either through HideUp or through OnTooltipProc when the timer fires; both clear
 * m_TooltipPopup, which ShowUp and ShownUp test. OnPaint reads the sizes that RecalcLayout caches,
 * so layout must run before painting.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Events;
using ObriRex.ActionSet.RibbonUI.Windows;

#endregion

namespace ObriRex.ActionSet.Controls
{
    /// <summary>
    /// Element on RibbonTab that invoke popup window with ScreenTip
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    class ActionScreenTipCtrl : System.Windows.Forms.Control
    {
        internal delegate void VoidDelegate();

        private string m_Header;
        private Image m_Image;
        /// <summary>
        /// Control the popup is placed under. ShowUp reads its Bottom, so it must be set through a
        /// constructor taking realParent before showing.
        /// </summary>
        private Control m_RealParent;
        /// <summary>
        /// The open popup, or null once it has been hidden by either path.
        /// </summary>
        private RibbonTooltipPopup m_TooltipPopup;
        /// <summary>
        /// Measured header block size. OnPaint uses its height to place the image and description
        /// below the header.
        /// </summary>
        private SizeF m_TextSize;
        /// <summary>
        /// Measured description size, wrapped to the width left beside the image.
        /// </summary>
        private SizeF m_DescSize;
        /// <summary>
        /// Image size, or 0x0 when there is no image, so the description then starts at x=8.
        /// </summary>
        private Size m_ImageSize;

        public ActionScreenTipCtrl()
        {
        } //ActionScreenTipCtrl

        public ActionScreenTipCtrl(Control realParent)
            : this()
        {
            m_RealParent = realParent;
        } //ActionScreenTipCtrl

        /// <summary>
        /// Width sets the wrap width that RecalcLayout measures against; the height comes from
        /// RecalcLayout.
        /// </summary>
        public ActionScreenTipCtrl(string text, string header, Image image, Control realParent, int width)
            : this()
        {
            m_Header = header;
            m_Image = image;
            m_RealParent = realParent;

            Text = text;
            Width = width;
        } //ActionScreenTipCtrl

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            RibbonUI.Elements.ScreenTipBackground bkg = new ObriRex.ActionSet.RibbonUI.Elements.ScreenTipBackground();
            bkg.Paint(e.Graphics, new Rectangle(0, 0, Width + 5, Height), Common.ControlState.Default);

            if (m_Image != null)
            {
                // The image sits 8 pixels below the measured header, level with the top of the
                // description.
                e.Graphics.DrawImage(m_Image, 4, m_TextSize.Height + 8);
            } //if

            // The header font is disposed right after drawing, since it is created on every paint.
            Font hdrFont = new Font(Common.VisualManager.Instance.ScreenTipFont, FontStyle.Bold);
            e.Graphics.DrawString(m_Header, hdrFont, Brushes.Black, new RectangleF(4, 4, Width - 6, m_TextSize.Height + 4));
            hdrFont.Dispose();

            // The description starts 8 pixels right of the image: a 4-pixel margin, the image,
            // then a 4-pixel gap.
            e.Graphics.DrawString(Text, Common.VisualManager.Instance.ScreenTipFont, Brushes.Black, new RectangleF(8 + m_ImageSize.Width, m_TextSize.Height + 8, m_DescSize.Width, m_DescSize.Height + 8));
        } //onpaint

        /// <summary>
        /// Measures the bold header wrapped to Width-4 and the description wrapped to Width-12
        /// minus the image width, then caches the sizes for OnPaint. The body height is the larger
        /// of the description and image heights, plus 1. Example: header 14, description 30 and a
        /// 32-pixel image give a body of 33 and a height of 14+15+33+8 = 70.
        /// </summary>
        public Size RecalcLayout()
        {
            // Reading Handle creates the window handle if needed, so measuring works before the
            // control is shown.
            Graphics gr = Graphics.FromHwnd(Handle);
            m_ImageSize = new Size(0, 0);
            if (m_Image != null)
            {
                m_ImageSize = m_Image.Size;
            } //if

            Font font = new Font(Common.VisualManager.Instance.ScreenTipFont, FontStyle.Bold);
            m_TextSize = gr.MeasureString(m_Header, font, Width - 4);
            font.Dispose();

            m_DescSize = gr.MeasureString(Text, Common.VisualManager.Instance.ScreenTipFont, Width - 12 - m_ImageSize.Width);

            int height = (int)m_DescSize.Height + 1;
            if (m_ImageSize.Height > height)
            {
                height = m_ImageSize.Height + 1;
            } //if

            return new Size(Width, (int)m_TextSize.Height + 15 + height + 8);
        } //RecalcLayout

        /// <summary>
        /// Popup window that hosts this control while the tip is open; it keeps a reference to the
        /// control it was built for.
        /// </summary>
        private class RibbonTooltipPopup : OfficePopupContainer
        {
            private ActionScreenTipCtrl m_ScreenTipCtrl;

            public RibbonTooltipPopup(ActionScreenTipCtrl screenTipCtrl)
            {

                m_ScreenTipCtrl = screenTipCtrl;
            } //RibbonTooltipPopup 
        } //RibbonTooltipPopup

        /// <summary>
        /// Returns without effect while the previous popup is still shown; otherwise a new popup is
        /// built each time.
        /// </summary>
        public void ShowUp(bool animate, int delay)
        {
            if (m_TooltipPopup != null)
            {
                if (m_TooltipPopup.Shown)
                {
                    return;
                }
            } //if

            m_TooltipPopup = new RibbonTooltipPopup(this);
            // Sizing happens before Dock = Fill, because after docking this control follows the
            // popup's size.
            m_TooltipPopup.Size = RecalcLayout();
            Dock = DockStyle.Fill;
            m_TooltipPopup.Controls.Add(this);
            // Opens the popup at x=1, 2 pixels below the anchor's bottom edge.
            m_TooltipPopup.ShowUp(m_RealParent, new Point(1, m_RealParent.Bottom + 2), animate);

            TimingData tooltipTiming = TimingManager.Instance.Data[m_TooltipPopup];
            lock (tooltipTiming)
            {
                // Registers OnTooltipProc on the timing entry kept for this popup, passing delay
                // and delay - 1, with the entry locked during setup.
                tooltipTiming.InitTiming(new TimingEventHandler(OnTooltipProc), delay, delay - 1);
            } //lock
        } //ShowUp

        /// <summary>
        /// False when no popup exists, including after either hide path has cleared it.
        /// </summary>
        public bool ShownUp
        {
            get
            {
                if (m_TooltipPopup == null)
                {
                    return false;
                }
                else
                {
                    return m_TooltipPopup.Shown;
                }
            }
        } //ShownUp

        /// <summary>
        /// Hides the popup at once and drops it; returns without effect when nothing is shown.
        /// </summary>
        public void HideUp()
        {
            if (m_TooltipPopup == null)
            {
                return;
            }

            m_TooltipPopup.Hide();
            m_TooltipPopup = null;
        } //HideUp

        /// <summary>
        /// Timer callback that closes the popup. Hide runs through Invoke on the popup's thread,
        /// and the field is cleared so ShowUp builds a fresh popup next time.
        /// </summary>
        private void OnTooltipProc(TimingData sender, TimingEventArgs e)
        {

            if (m_TooltipPopup == null)
            {
                return;
            }
            m_TooltipPopup.Invoke(new SimpleDelegate(m_TooltipPopup.Hide));
            m_TooltipPopup = null;
        }
        /// <summary>
        /// Changing the header does not re-measure it; the cached sizes update only on the next
        /// RecalcLayout.
        /// </summary>
        [Localizable(true)]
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
        #region Hide some properties to appear cleaner in designer

        /// <summary>
        /// Hidden from the designer because painting uses VisualManager's ScreenTipFont rather than
        /// this property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Painting uses ScreenTipBackground and black brushes, so BackColor and ForeColor do not
        /// change the drawn tip.
        /// </summary>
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
}
