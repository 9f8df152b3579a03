/*
 * Draws a button control whose face combines an optional image and text over a
 * NiceButtonBackground. RealAlign turns BestFit into a concrete alignment, and the image
 * rectangle, text rectangle and text format all switch on it, so the image, text area and text
 * alignment stay in step. OnPaintFace treats each face index as a ControlState and paints over the
 * base face in this order: an optional selection fill, the text (embossed when disabled), the
 * image or a cached disabled copy, and a rounded border on the normal face. Property setters
 * invalidate the control so the next paint picks up the change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Padding = ObriRex.EntrySet.Lists.Padding;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// 表示一个按钮。
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class NiceButton : ControlWithBackground
	{
		public NiceButton()
		{
            // Defaults to BestFit, so the alignment follows the parent layout or the control's
            // shape until ImageAlign is set.
            this.m_imageAlign = ImageAlignment.BestFit;

			// Layout in GetImageRect, GetTextRect and RealAlign depends on Width and Height, so
			// any resize must repaint the whole control.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// 取得默认背景。
		/// </summary>
		/// <returns>表示背景的背景对象。</returns>
		protected override Background RetrieveBackground()
		{
			return new NiceButtonBackground();
		}

		#region ■图标和文本绘制属性■
        /// <summary>
        /// Text alignment follows where the image sits: centered both ways with no image, centered
        /// at the top of the text area when the image is above it, and left aligned and vertically
        /// centered otherwise.
        /// </summary>
        internal virtual ParagraphFormat GetTextParagraphFormat()
        {
            if (this.Image == null)
            {
                return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, true, false, StringTrimming.EllipsisCharacter, null);
            }
            else
            {
                switch (RealAlign)
                {
                    case ImageAlignment.Top:
                        return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Top, true, false,  StringTrimming.EllipsisCharacter, null);
                    case ImageAlignment.Left:
                    default:
                        return new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center, true, false,  StringTrimming.EllipsisCharacter, null);
                }
            }
        }

        /// <summary>
        /// 取得图标显示的矩形。
        /// </summary>
        protected virtual Rectangle GetImageRect()
        {
            // Rectangle.Empty tells GetTextRect to use the whole inner area.
            if (Image == null)
                return Rectangle.Empty;

            Point p;
            // For Top the center is horizontally mid-control, with the image plus vertical padding
            // above it; for Left it is vertically mid-control, with the image plus horizontal
            // padding to its left.
            switch (RealAlign)
            {
                case ImageAlignment.Top:
                    p = new Point(this.Width / 2, (Image.Height + ImagePadding.Vertical) / 2);
                    break;

                case ImageAlignment.Left:
                default:
                    p = new Point((Image.Width + ImagePadding.Horizontal) / 2, Height / 2);
                    break;
            }

            // Example, Left alignment with a 16x16 image, ImagePadding.Horizontal of 8 and Height
            // 30: the center is (12, 15), so the rectangle is at (4, 7) with size 16x16.
            Rectangle rect = new Rectangle(p - new Size(Image.Width / 2, Image.Height / 2), Image.Size);
            // A zero-sized image still yields a rectangle at least one pixel wide and high.
            if (rect.Width <= 0)
                rect.Width = 1;
            if (rect.Height <= 0)
                rect.Height = 1;

            return rect;
        }

        /// <summary>
        /// 取得文本显示的矩形。
        /// </summary>
        protected virtual Rectangle GetTextRect()
        {
            Rectangle imageRect = GetImageRect();
            Rectangle innerRect = InnerRect;
            if (imageRect.IsEmpty)
                return innerRect;

            switch (RealAlign)
            {
                case ImageAlignment.Top:
                    // The text starts below the image plus its bottom padding and keeps the inner
                    // width; imageRect.Bottom 24 and padding 4 put the text top at 28 and cut the
                    // height by 28.
                    return new Rectangle(innerRect.Left, imageRect.Bottom + ImagePadding.Bottom, innerRect.Width, innerRect.Height - imageRect.Bottom - ImagePadding.Bottom);

                case ImageAlignment.Left:
                default:
                    // The same rule applies sideways: the text starts right of the image plus its
                    // right padding, and the width shrinks by that amount.
                    return new Rectangle(imageRect.Right + ImagePadding.Right, innerRect.Top, innerRect.Width - imageRect.Right - ImagePadding.Right, innerRect.Height);
            }
        }
        #endregion

        #region ■绘制■
        /// <summary>
        /// The base paints the background face first, so everything drawn here lies on top of it.
        /// </summary>
        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);

            ControlState s = (ControlState)faceIndex;
            Graphics g = e.Graphics;

            if (FilterBrush != null)
            {
                if (s == ControlState.Selected)
                {
                    //画背景
                    Rectangle rectTemp = InnerRect;

                    // Inset from the inner rectangle by 2 pixels at left and top, and made 5
                    // pixels narrower and 3 shorter.
                    Rectangle rect = new Rectangle(rectTemp.Left + 2, InnerRect.Top + 2, InnerRect.Width - 5, InnerRect.Height - 3);

                    g.FillRectangle(FilterBrush, rect);
                }
            }

            //绘制文本
            if (Enabled == true)
            {
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, Text, (RectangleF)GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, ForeColor), this.GetTextParagraphFormat());
            }
            else
            {
                //白色部分
                Rectangle resultSecPageRectWhite = GetTextRect();
                // Disabled text is drawn twice: a white copy shifted one pixel right and down,
                // then a copy in a color derived from ForeColor at the normal position. The white
                // shows as an edge beneath the second copy.
                resultSecPageRectWhite.Offset(1, 1);
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, Text, (RectangleF)resultSecPageRectWhite, new CharacterFormat(VisualManager.Instance.Font, Color.White), this.GetTextParagraphFormat());

                //灰色部分
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, Text, (RectangleF)GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, (Color)VisualManager.Instance.AlterObject(ForeColor, 0.0f, 0.0f)), this.GetTextParagraphFormat());
            }

            //绘制图象
            if (Image != null)
            {
                // The disabled image is built lazily and cached; the Image setter and ResetImage
                // clear it so it is rebuilt for a new image.
                if (m_DisabledImage == null)
                    m_DisabledImage = (Image)VisualManager.Instance.AlterObject(Image, 0.0f, 0.3f);

                if (Enabled)
                {
                    // With no text, the image is centered on the whole control and raised one
                    // pixel instead of using GetImageRect.
                    if (Text == String.Empty)
                        g.DrawImage(Image, this.Width / 2 - Image.Width / 2, this.Height / 2 - Image.Height / 2 - 1, Image.Width, Image.Height);
                    else
                        g.DrawImage(Image, GetImageRect());
                }
                else
                {
                    if (Text == String.Empty)
                        g.DrawImage(m_DisabledImage, this.Width / 2 - this.m_DisabledImage.Width / 2, this.Height / 2 - this.m_DisabledImage.Height / 2 - 1, m_DisabledImage.Width, m_DisabledImage.Height);
                    else
                        g.DrawImage(m_DisabledImage, this.GetImageRect());
                }
            }

            // The frame border is drawn only on the Normal face when DrawBorder is set; the
            // rectangle is one pixel smaller so its right and bottom edges fall inside the
            // control.
            if (s == ControlState.Normal)
            {
                if (DrawBorder == true)
                {

                    RoundRectUtils.GetInstance().DrawRoundRect(g, VisualManager.Instance.GetColor(ColorTarget.FormFrame), 1, new Rectangle(new Point(0, 0), this.Size - new Size(1, 1)), 1);
                }
            }
        }
        #endregion

        /// <summary>
        /// Text decides both the text layout and whether the image is centered, so any change needs
        /// a repaint.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        private bool m_DrawBorder;
        [Description("Gets or sets whether the border is being painted.")]
        [DefaultValue(false)]
        [Category("Appearance")]
        public bool DrawBorder
        {
            get { return m_DrawBorder; }
            set
            {
                m_DrawBorder = value;
                // Refresh repaints at once, where Invalidate only queues a paint.
                Refresh();
            }
        }

        /// <summary>
        /// This is the client area minus the background border, and text is placed within it.
        /// </summary>
        protected Rectangle InnerRect
        {
            get
            {
                return this.Background.Border.SubtractFromRect(this.ClientRectangle);
            }
        }

        #region 显示和布局属性
        internal Padding ImagePadding
        {
            get
            {
                return new Padding(4);
            }
        }

        /// <summary>
        /// BestFit inside a NiceLayoutPanel becomes Left for a vertical layout and Top otherwise.
        /// Elsewhere it becomes Left only when Width exceeds Height: an 80x24 button gets Left and
        /// a 24x24 one gets Top. Any other value is returned unchanged.
        /// </summary>
        protected ImageAlignment RealAlign
        {
            get
            {
                if (ImageAlign == ImageAlignment.BestFit)
                    if (Parent is NiceLayoutPanel)
                    {
                        if (((NiceLayoutPanel)Parent).LayoutType == NiceLayoutType.Vertical)
                            return ImageAlignment.Left;
                        else
                            return ImageAlignment.Top;
                    }
                    else
                        if (Width > Height)
                            return ImageAlignment.Left;
                        else
                            return ImageAlignment.Top;
                else
                    return ImageAlign;
            }
        }

        private Image m_DisabledImage;
        private Image m_image;
        [Description("Gets or sets the image of the button.")]
        [Category("Appearance")]
        public Image Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
                m_DisabledImage = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Follows the designer's Reset naming pattern for Image and also clears the cached
        /// disabled image.
        /// </summary>
        private void ResetImage()
        {
            m_image = null;
            m_DisabledImage = null;
            Invalidate();
        }

        private ImageAlignment m_imageAlign;
        [Description("Gets or sets the image align of the button.")]
        [Category("Appearance")]
        [DefaultValue(ImageAlignment.BestFit)]
        public ImageAlignment ImageAlign
        {
            get
            {
                return m_imageAlign;
            }
            set
            {
                m_imageAlign = value;
                Invalidate();
            }
        }

        #endregion

        #region 隐藏不必要显示或异常的Control属性

        /// <summary>
        /// These inherited properties are hidden from the property grid and from designer
        /// serialization, and they only forward to the base control.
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
        [EditorBrowsable(EditorBrowsableState.Never)]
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

        /// <summary>
        /// Assigned from outside this class; when it is not null it fills the inset area of the
        /// Selected face.
        /// </summary>
        internal Brush FilterBrush;
	}
}
