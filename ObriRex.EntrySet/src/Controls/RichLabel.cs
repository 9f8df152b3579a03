/*
 * Paints formatted text on a shaped, filled background and clips the control's window region to
 * that shape. Appearance comes from a RichLabelStyle; when a FormManagerStyle is assigned, the
 * fill and colors come from it instead. The control never takes focus. Style and text changes
 * repaint the label and, when StickyLabelManager reports a holder control for it, call that
 * holder's UpdateLabelControl. Each paint draws the text into an image, records the text's bottom
 * in BaseLine, and rebuilds the Region.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Common;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    [ToolboxBitmap(typeof(ObriRex.EntrySet.Controls.RichLabel), "EntrySet_Controls.bmp")]
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    [DefaultProperty("Style")]
    [DefaultBindingProperty("Text")]
    [DefaultEvent("Click")]
    [Designer(typeof(ObriRex.EntrySet.Controls.Design.RichLabelDesigner))]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    public class RichLabel : Control, IFormManagerControl
    {
        /// <summary>
        /// Bottom of the text drawn in the last paint, in control coordinates. The text image is
        /// drawn at y 1, so an image 14 high gives 15. The value stays 0 until the first paint.
        /// </summary>
        internal int BaseLine { get { return m_BaseLine; } }
        RichLabelStyle m_Style = new RichLabelStyle();

        public RichLabel()
        {
            RuntimeEngine.Run(GetType(), this);

            // Double buffering with all painting in WM_PAINT avoids flicker, ResizeRedraw repaints
            // on every resize, and Selectable false keeps the label from taking focus.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);

            BackColor = Color.Transparent;
            ForeColor = Color.Black;

            // Any change reported by the style repaints the label through OnInvalidateStyle; the
            // Style setter moves this subscription when the style object is replaced.
            m_Style.Invalidate += OnInvalidateStyle;
        }

        void OnInvalidateStyle(object sender, EventArgs e)
        {
            Invalidate();

            // The holder is looked up on each change. Each known holder type is cast so its own
            // UpdateLabelControl can be called, and a holder of any other type is left alone.
            Control holder = ObriRex.EntrySet.Controls.StickyLabelManager.Instance.GetHolder(this);
            if (holder == null)
            {
                return;
            }
            else if (holder is EditBox)
            {
                ((EditBox)holder).UpdateLabelControl();
            }
            else if (holder is ComboBox)
            {
                ((ComboBox)holder).UpdateLabelControl();
            }
            else if (holder is RichEditBox)
            {
                ((RichEditBox)holder).UpdateLabelControl();
            }
            else if (holder is RichComboBox)
            {
                ((RichComboBox)holder).UpdateLabelControl();
            }
            else if (holder is DatePicker)
            {
                ((DatePicker)holder).UpdateLabelControl();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();

            // Same holder notification as OnInvalidateStyle, over EditBox, ComboBox, RichEditBox
            // and RichComboBox.
            Control holder = ObriRex.EntrySet.Controls.StickyLabelManager.Instance.GetHolder(this);
            if (holder == null)
            {
                return;
            }
            else if (holder is EditBox)
            {
                ((EditBox)holder).UpdateLabelControl();
            }
            else if (holder is ComboBox)
            {
                ((ComboBox)holder).UpdateLabelControl();
            }
            else if (holder is RichEditBox)
            {
                ((RichEditBox)holder).UpdateLabelControl();
            }
            else if (holder is RichComboBox)
            {
                ((RichComboBox)holder).UpdateLabelControl();
            }
        }

        int m_BaseLine;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (RuntimeEngine.EvalEnd == true)
            {
                return;
            }

            // Text color comes from FormManagerStyle when one is assigned, otherwise from Style.
            Brush txtBrush = new SolidBrush(Style.ForeColor);
            if (FormManagerStyle != null)
            {
                txtBrush = new SolidBrush(FormManagerStyle.ForeColor);
            }

            // Adjusts the painted rectangle size. Borderless Chamfered and Rounded shapes paint
            // one pixel wider and taller (Width 100 paints 101), and a bordered Vista shape paints
            // one pixel smaller (99).
            int borderWidthFormat = 0;
            if (Style.Shape == Shape.Chamfered && Style.BorderStyle == BorderStyle.None)
            {
                borderWidthFormat = -1;
            }
            else if (Style.Shape == Shape.Rounded && Style.BorderStyle == BorderStyle.None)
            {
                borderWidthFormat = -1;
            }
            else if (Style.Shape == Shape.Vista && Style.BorderStyle != BorderStyle.None)
            {
                borderWidthFormat = +1;
            }

            // With a FormManagerStyle the fill and colors come from it and no border is painted;
            // the shape still comes from Style.
            if (FormManagerStyle != null)
            {
                AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width - borderWidthFormat, Height - borderWidthFormat, Style.Shape, FormManagerStyle.FillStyle, FormManagerStyle.BackColor, FormManagerStyle.FadeColor, BorderStyle.None, FormManagerStyle.BorderColor);
            }
            else
            {
                AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width - borderWidthFormat, Height - borderWidthFormat, Style.Shape, Style.FillStyle, Style.BackColor, Style.FadeColor, Style.BorderStyle, Style.BorderColor);
            }

            CharacterFormat charFormat = new CharacterFormat(Style.Font, txtBrush, Style.Angle, Style.HotkeyPrefix, Style.FormatedText);
            ParagraphFormat paraFormat = new ParagraphFormat(Style.ParagraphAlignment, Style.ParagraphVerticalAlignment, Style.WrapText, Style.ShowIncompleteLines, Style.Trimming, Brushes.Transparent);

            // The text is laid out in an image two pixels narrower and one shorter than the
            // control, and drawn at (1, 1) inside a one-pixel margin.
            Image img = StringDrawUtils.GetInstance().DrawStringInRectangle(Text, new SizeF(Width - 2, Height - 1), charFormat, paraFormat);
            e.Graphics.DrawImage(img, 1, 1);

            m_BaseLine = 1 + img.Height;
            img.Dispose();

            txtBrush.Dispose();
            txtBrush = null;

            // The Region is rebuilt on every paint, so it follows size and shape changes.
            OnSetRegion();
        }

        /// <summary>
        /// Clips the window to Style.Shape, disposing the previous Region before assigning the new
        /// one. Shapes not matched by the first three branches, such as Rounded, use the notched
        /// rectangle in the last branch.
        /// </summary>
        internal virtual void OnSetRegion()
        {
            if (RuntimeEngine.EvalEnd == true)
            {
                return;
            }

            if (Style.Shape == Shape.Chamfered)
            {
                // Octagon with corners cut by 4 pixels at the top and by 3 at the bottom; one more
                // pixel on the left edge near the bottom is excluded.
                GraphicsPath gp = new GraphicsPath();
                gp.StartFigure();
                gp.AddLine(0, 4, 4, 0);
                gp.AddLine(Width - 4, 0, Width, 4);
                gp.AddLine(Width - 1, Height - 3, Width - 4, Height);
                gp.AddLine(4, Height, 0, Height - 3);
                gp.CloseFigure();
                Region r = new Region(gp);
                r.Exclude(new Rectangle(0, Height - 3, 1, 1));
                if (this.Region != null)
                {
                    Region.Dispose();
                }
                Region = r;
            }
            else if (Style.Shape == Shape.Flat)
            {
                Region r = new Region(new Rectangle(0, 0, Width, Height));
                if (this.Region != null)
                {
                    Region.Dispose();
                }
                Region = r;
            }
            else if (Style.Shape == Shape.Vista)
            {
                // Outline with 2-pixel diagonal cuts at the top corners and cuts of up to 3 pixels
                // at the bottom corners.
                GraphicsPath gp = new GraphicsPath();
                gp.StartFigure();

                int x = 0;
                int y = 0;
                int height = Height;
                int width = Width;
                gp.AddLine(x + 2, y, x + width - 2, y);
                gp.AddLine(x + width, y + 2, x + width, y + height - 3);
                gp.AddLine(x + width - 3, y + height, x + 2, y + height);
                gp.AddLine(x, y + height - 3, x, y + 2);
                gp.CloseFigure();

                if (this.Region != null)
                {
                    Region.Dispose();
                }
                Region = new Region(gp);
            }
            else
            {
                // Removes a stair-step of pixels at each corner to approximate rounding. At the
                // top left, row 0 loses four pixels, row 1 loses two, and column 0 loses its first
                // four.
                Region r = new Region(new Rectangle(0, 0, Width, Height));
                r.Exclude(new Rectangle(0, 0, 4, 1));
                r.Exclude(new Rectangle(0, 1, 2, 1));
                r.Exclude(new Rectangle(0, 0, 1, 4));
                r.Exclude(new Rectangle(Width - 4, 0, 5, 1));
                r.Exclude(new Rectangle(Width - 2, 1, 4, 1));
                r.Exclude(new Rectangle(Width - 1, 0, 1, 4));
                r.Exclude(new Rectangle(0, Height - 4, 1, 4));
                r.Exclude(new Rectangle(1, Height - 2, 1, 2));
                r.Exclude(new Rectangle(0, Height - 1, 4, 1));
                r.Exclude(new Rectangle(Width - 1, Height - 4, 1, 4));
                r.Exclude(new Rectangle(Width - 2, Height - 2, 1, 2));
                r.Exclude(new Rectangle(Width - 4, Height - 1, 4, 1));

                if (this.Region != null)
                {
                    Region.Dispose();
                }
                Region = r;
            }
        }

        #region IFormManagerControl Implementation

        /// <summary>
        /// Gets or sets the name of the FormManager style.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the name of the FormManager style.")]
        [DefaultValue((string)null)]
        [Editor(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor), typeof(UITypeEditor))]
        public FormManagerStyle FormManagerStyle
        {
            get
            {
                return m_FormManagerStyle;
            }
            set
            {
                // Unregisters from the old style's FormManager before switching and registers with
                // the new one, so a manager lists only the labels currently using its styles.
                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                {
                    m_FormManagerStyle.FormManager.RemoveControl(this);
                }

                m_FormManagerStyle = value;

                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                {
                    m_FormManagerStyle.FormManager.AddControl(this);
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Found by name through the designer's Reset convention, so Reset in the property grid
        /// clears the style.
        /// </summary>
        private void ResetFormManagerStyle()
        {
            this.FormManagerStyle = null;
        }

        private FormManagerStyle m_FormManagerStyle;
        #endregion

        #region Designer Support
        /// <summary>
        /// Overridden only to attach the formatted string editor in the designer; the value is
        /// stored by the base control.
        /// </summary>
        [Editor(typeof(ObriRex.EntrySet.Controls.Design.FormattedStringUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the text associated with this control.")]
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

        [Browsable(false)]
        [Description("Gets the unfromatted text.")]
        public string TextUnformatted
        {
            get
            {
                // Derived on each read from base.Text through StringDrawUtils, which removes the
                // formatting.
                return StringDrawUtils.GetInstance().GetTextFromFormattedString(base.Text);
            }
        }

        [Category("Appearance")]
        [Description("Gets or sets the style of the control.")]
        public RichLabelStyle Style
        {
            // The Invalidate handler moves from the old style to the new one, so the old object no
            // longer repaints this label; null is accepted.
            set
            {
                if (m_Style != null)
                {
                    m_Style.Invalidate -= OnInvalidateStyle;
                }

                m_Style = value;

                if (m_Style != null)
                {
                    m_Style.Invalidate += OnInvalidateStyle;
                }
            }

            get
            {
                return m_Style;
            }
        }

        /// <summary>
        /// These base appearance properties are hidden from the property grid, and all but
        /// BackgroundImageLayout are kept out of serialization; OnPaint takes colors and font from
        /// Style rather than from them.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage { get { return base.BackgroundImage; } set { base.BackgroundImage = value; } }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout { get { return base.BackgroundImageLayout; } set { base.BackgroundImageLayout = value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets or sets a value indicating whether control's elements are aligned to support locales using right-to-left fonts.")]
        public override RightToLeft RightToLeft { get { return base.RightToLeft; } set { base.RightToLeft = value; } }

        /// <summary>
        /// Always false, in line with the Selectable style cleared in the constructor.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool CanSelect { get { return false; } }

        [Browsable(false)]
        [Description("Gets or sets the font of the text displayed by the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font { get { return base.Font; } set { base.Font = value; } }

        public void SetDefaultStyle()
        {
            // Assigning through the setter moves the Invalidate subscription to the fresh style.
            this.Style = new RichLabelStyle();
        }

        public void SetGrayStyle()
        {
            // Each preset starts from a fresh default style and then overrides colors, so any
            // setting not named here returns to its default.
            SetDefaultStyle();

            Style.BackColor = Color.Silver;
            Style.BorderColor = Color.DimGray;
            Style.FadeColor = Color.DimGray;
            Style.ForeColor = Color.White;

        }

        public void SetRoyalBlueStyle()
        {
            SetDefaultStyle();

            Style.BackColor = Color.RoyalBlue;
            Style.BorderColor = Color.FromArgb(0, 45, 150);
            Style.FadeColor = Color.FromArgb(0, 45, 150);
            Style.ForeColor = Color.White;

        }

        public void SetOutlookBlueStyle()
        {
            SetDefaultStyle();

            Style.BackColor = Color.CornflowerBlue;
            Style.ForeColor = Color.White;

        }

        public void SetMoneyBlueStyle()
        {
            SetDefaultStyle();

            Style.BackColor = Color.FromArgb(108, 163, 255);
            Style.BorderColor = Color.CornflowerBlue;
            Style.FadeColor = Color.CornflowerBlue;
            Style.ForeColor = Color.White;

        }

        public void SetLightSkyStyle()
        {
            SetDefaultStyle();

            Style.BackColor = Color.FromArgb(64, 171, 255);
            Style.BorderColor = Color.SteelBlue;
            Style.FadeColor = Color.SteelBlue;
            Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            Style.ForeColor = Color.White;

        }

        #endregion
    }

}
