/*
 * Two small WinForms controls that paint themselves. VisualExtenderStyleSourceCtrl draws a filled
 * ellipse labelled with one letter for its StyleSource value, and each click moves that value to
 * the next source in a fixed cycle. ImageCheckbox is a CheckBox that stretches one of two images
 * over its whole area, picked by Checked, with the control clipped to a region that has its corner
 * pixels removed. Every property setter stores the value and then calls Invalidate, so the next
 * paint shows the change without any other call.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;

using ObriRex.EntrySet.Extenders.VisualExtender;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
    /// <summary>
    /// Visual Style Source Indicator Control
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal class VisualExtenderStyleSourceCtrl : System.Windows.Forms.Control
    {
        private StyleSource m_StyleSource;
        private Color m_ForeColor = Color.FromArgb(116, 165, 239);
        private Color m_TextColor = Color.White;

        public VisualExtenderStyleSourceCtrl()
        {
            // Double buffering together with AllPaintingInWmPaint avoids a separate background
            // erase before OnPaint. ResizeRedraw repaints the whole control after a resize, so the
            // ellipse, which is sized from Width and Height, always fills the current bounds.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            System.Drawing.Brush brush = new System.Drawing.SolidBrush(m_ForeColor);
            e.Graphics.FillEllipse(brush, new System.Drawing.Rectangle(0, 0, Width, Height));
            brush.Dispose();

            // "E" is the default, so any StyleSource value other than Local or Parent is shown as
            // E.
            string txt = "E";
            if (m_StyleSource == StyleSource.Local) txt = "L";
            if (m_StyleSource == StyleSource.Parent) txt = "P";

            brush = new System.Drawing.SolidBrush(m_TextColor);
            e.Graphics.DrawString(txt, Font, brush, 2, 1);
            brush.Dispose();
        }

        /// <summary>
        /// A click cycles Extender to Parent, Parent to Local, and Local back to Extender.
        /// base.OnClick, which raises Click, runs only after one of these three steps, so for any
        /// other value nothing changes and no Click is raised.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (StyleSource == StyleSource.Extender)
            {
                StyleSource = StyleSource.Parent;
                base.OnClick(e);
            }
            else
                if (StyleSource == StyleSource.Parent)
                {
                    StyleSource = StyleSource.Local;
                    base.OnClick(e);
                }
                else
                    if (StyleSource == StyleSource.Local)
                    {
                        StyleSource = StyleSource.Extender;
                        base.OnClick(e);
                    }
        }

        public StyleSource StyleSource
        {
            get { return m_StyleSource; }
            set
            {
                m_StyleSource = value;
                Invalidate();
            }
        }

        /// <summary>
        /// This property hides Control.ForeColor instead of overriding it. It only sets the ellipse
        /// fill; the letter uses TextColor.
        /// </summary>
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
                Invalidate();
            }
        }

        public Color TextColor
        {
            get { return m_TextColor; }
            set
            {
                m_TextColor = value;
                Invalidate();
            }
        }
    }

    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class ImageCheckbox : System.Windows.Forms.CheckBox
    {
        private Image m_ImageChecked;
        private Image m_ImageUnchecked;

        public ImageCheckbox()
        {
            // Both images are read from designer resources when the control is constructed:
            // CheckBox2.png is drawn when checked and CheckBox1.png when unchecked.
            m_ImageChecked = Image.FromStream(VisualExtenderDesigner.GetResourceStream("CheckBox2.png"));
            m_ImageUnchecked = Image.FromStream(VisualExtenderDesigner.GetResourceStream("CheckBox1.png"));

            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // This first region is built from the default size at construction time, removing
            // single pixels near the corners to round them off. OnPaint rebuilds the region, so
            // the clipping follows later size changes.
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            Region region = new Region(rect);
            region.Exclude(new Rectangle(0, 0, 1, 1));
            region.Exclude(new Rectangle(Width - 2, 0, 1, 1));
            region.Exclude(new Rectangle(0, Height - 2, 1, 1));
            region.Exclude(new Rectangle(Width - 1, Height - 1, 1, 1));
            this.Region = region;
        }

        /// <summary>
        /// The region is rebuilt on every paint from the current size. For a 16x16 control the
        /// pixels at (0,0), (15,0), (0,15) and (15,15) are excluded.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            Region region = new Region(rect);
            region.Exclude(new Rectangle(0, 0, 1, 1));
            region.Exclude(new Rectangle(Width - 1, 0, 1, 1));
            region.Exclude(new Rectangle(0, Height - 1, 1, 1));
            region.Exclude(new Rectangle(Width - 1, Height - 1, 1, 1));
            this.Region = region;

            base.OnPaint(e);
            // The chosen image is scaled to the full Width by Height, so image size does not need
            // to match control size.
            if (this.Checked)
                e.Graphics.DrawImage(ImageChecked, 0, 0, this.Width, this.Height);
            else
                e.Graphics.DrawImage(ImageUnchecked, 0, 0, this.Width, this.Height);
        }

        public Image ImageChecked
        {
            get { return m_ImageChecked; }
            set
            {
                m_ImageChecked = value;
                this.Invalidate();
            }
        }

        public Image ImageUnchecked
        {
            get { return m_ImageUnchecked; }
            set
            {
                m_ImageUnchecked = value;
                this.Invalidate();
            }
        }
    }
}
