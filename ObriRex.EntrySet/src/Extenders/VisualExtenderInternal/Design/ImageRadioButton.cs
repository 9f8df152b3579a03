/*
 * Draws a radio button as one of three images stretched over the whole control. OnPaint chooses
 * the hover, checked or unchecked image from the Checked state and a hover flag. The mouse enter
 * and leave handlers set that flag, and the image setters, like those handlers, invalidate the
 * control so the choice is redrawn.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Extenders.VisualExtender;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable()]
    internal class ImageRadioButton : RadioButton
    {
        #region Variables
        private Image m_ImageChecked;
        private Image m_ImageUnchecked;
        private Image m_ImageHover;

        private bool m_MouseHover;
        #endregion;

        #region Construction

        public ImageRadioButton()
        {
            // The checked and unchecked images are loaded from named resources through the
            // designer's resource helper, so those resources must exist for the control to be
            // created; no hover image is set by default.
            this.m_ImageChecked = Image.FromStream(VisualExtenderDesigner.GetResourceStream("CheckBox2.png"));
            this.m_ImageUnchecked = Image.FromStream(VisualExtenderDesigner.GetResourceStream("CheckBox1.png"));
            this.m_ImageHover = null;

            // Double buffering keeps the full-size image redraw from flickering, and transparent
            // back color support allows BackColor to be set to a transparent color.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #endregion Construction

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // The base radio button is painted first and then covered by an image stretched to the
            // full width and height.
            base.OnPaint(e);

            // Hover takes effect only for an unchecked button that has a hover image; a checked
            // button always shows ImageChecked, and a hovered button with no hover image falls
            // back to ImageUnchecked.
            if (m_MouseHover && m_ImageHover != null && !this.Checked)
            {
                e.Graphics.DrawImage(this.ImageHover, 0, 0, this.Width, this.Height);
            }
            else if (this.Checked)
            {
                e.Graphics.DrawImage(this.ImageChecked, 0, 0, this.Width, this.Height);
            }
            else 
            {
                e.Graphics.DrawImage(this.ImageUnchecked, 0, 0, this.Width, this.Height);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Changing the flag does not repaint by itself; Invalidate makes OnPaint choose the
            // hover image.
            m_MouseHover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            m_MouseHover = false;
            this.Invalidate();
        }

        public Image ImageChecked
        {
            get { return m_ImageChecked; }
            // ImageChecked and ImageUnchecked must be non-null whenever they are painted, because
            // Graphics.DrawImage throws ArgumentNullException for a null image.
            set { m_ImageChecked = value; this.Invalidate(); }
        }

        public Image ImageHover
        {
            get { return m_ImageHover; }
            set { m_ImageHover = value; this.Invalidate(); }
        }
        public Image ImageUnchecked
        {
            get { return m_ImageUnchecked; }
            set { m_ImageUnchecked = value; this.Invalidate(); }
        }
    }
}
