/*
 * Holds the appearance settings of a picture list item: text and back colors, font, item border
 * and fill, and the image border's color, style and shape. Each setter and each Reset method
 * stores its value and raises OnInvalidate, so the owner can repaint. The private ShouldSerialize
 * and Reset methods follow the naming pattern the Windows Forms designer finds by reflection. That
 * pattern decides what is written to designer code and what the property grid's Reset does.
 * Properties with a DefaultValue attribute rely on that value instead of a ShouldSerialize method.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Lists
{
    [Serializable]
    [TypeConverter(typeof(PictureListItemStyleConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class PictureListItemStyle
    {
        /// <summary>
        /// The initialized values here match what the ShouldSerialize and Reset methods treat as
        /// defaults. Changing one without the other makes the designer write or drop the wrong
        /// values.
        /// </summary>
        private Color m_ForeColor = Color.Black;
        private Font m_Font;
        private Color m_BorderColor = Color.Transparent;
        private BorderStyle m_BorderStyle;
        private FillStyle m_FillStyle;
        private Color m_FadeColor = Color.Transparent;
        private Color m_BackColor = Color.Transparent;

        private Color m_ImageBorderColor = Color.Gray;
        private BorderStyle m_ImageBorderStyle = BorderStyle.Solid;
        private ObriRex.EntrySet.Shape m_ImageBorderShape = Shape.Vista;

        public PictureListItemStyle()
        {
            // The default font is the generic sans-serif family at 8.25 points, which
            // ShouldSerializeFont compares against.
            this.m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
        }

        /// <summary>
        /// Returns an empty string, so wherever the style is shown as text, such as a collapsed
        /// property grid row, nothing appears.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Raised after any property change or reset; Invalidate does nothing when nobody has
        /// subscribed.
        /// </summary>
        internal event EventHandler OnInvalidate;
        void Invalidate()
        {
            if (OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the color of the image border.")]
        public Color ImageBorderColor
        {
            get
            {
                return this.m_ImageBorderColor;
            }
            set
            {
                this.m_ImageBorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Writes the image border color to designer code only when it differs from gray, the same
        /// value the field starts with and that Reset restores.
        /// </summary>
        private bool ShouldSerializeImageBorderColor()
        {
            return (this.m_ImageBorderColor != Color.Gray);
        }

        private void ResetImageBorderColor()
        {
            this.m_ImageBorderColor = Color.Gray;
            this.Invalidate();
        }

        /// <summary>
        /// With DefaultValue, the designer writes this property only when it differs from Solid;
        /// ResetImageBorderStyle restores the same value.
        /// </summary>
        [DefaultValue(BorderStyle.Solid), Description("Gets or sets the image border style.")]
        public BorderStyle ImageBorderStyle
        {
            get
            {
                return this.m_ImageBorderStyle;
            }
            set
            {
                this.m_ImageBorderStyle = value;
                this.Invalidate();
            }
        }

        private void ResetImageBorderStyle()
        {
            this.m_ImageBorderStyle = BorderStyle.Solid;
            this.Invalidate();
        }

        [DefaultValue(Shape.Vista), Description("Gets or sets the image border shape.")]
        public Shape ImageBorderShape
        {
            get
            {
                return this.m_ImageBorderShape;
            }
            set
            {
                this.m_ImageBorderShape = value;
                this.Invalidate();
            }
        }

        private void ResetImageBorderShape()
        {
            this.m_ImageBorderShape = Shape.Vista;
            this.Invalidate();
        }

        /// <summary>
        /// Font has no DefaultValue; ShouldSerializeFont decides instead. A null font is allowed
        /// and is never written.
        /// </summary>
        [Description("Gets or sets the font of the item.")]
        public Font Font
        {
            get
            {
                return this.m_Font;
            }
            set
            {
                this.m_Font = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeFont()
        {
            if (this.m_Font == null)
            {
                return false;
            }
            // A font counts as changed if its family name, size or style differs from the
            // constructor's regular generic sans-serif 8.25-point font. Other settings, such as
            // the unit, are not compared.
            if (((this.m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name) || (this.m_Font.Size != 8.25F)) || (this.m_Font.Style != FontStyle.Regular))
            {
                return true;
            }
            return false;
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the item border color.")]
        public Color BorderColor
        {
            get
            {
                return this.m_BorderColor;
            }
            set
            {
                this.m_BorderColor = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeBorderColor()
        {
            return (this.m_BorderColor != Color.Transparent);
        }

        private void ResetBorderColor()
        {
            this.m_BorderColor = Color.Transparent;
            this.Invalidate();
        }

        /// <summary>
        /// Reset sets None, the same value as the DefaultValue attribute.
        /// </summary>
        [Description("Gets or sets the item border style."), DefaultValue(ObriRex.EntrySet.BorderStyle.None)]
        public ObriRex.EntrySet.BorderStyle BorderStyle
        {
            get
            {
                return this.m_BorderStyle;
            }
            set
            {
                this.m_BorderStyle = value;
                this.Invalidate();
            }
        }

        private void ResetBorderStyle()
        {
            this.m_BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            this.Invalidate();
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the item fore color.")]
        public Color ForeColor
        {
            get
            {
                return this.m_ForeColor;
            }
            set
            {
                this.m_ForeColor = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeForeColor()
        {
            return (this.m_ForeColor != Color.Black);
        }

        private void ResetForeColor()
        {
            this.m_ForeColor = Color.Black;
            this.Invalidate();
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the item back color.")]
        public Color BackColor
        {
            get
            {
                return this.m_BackColor;
            }
            set
            {
                this.m_BackColor = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeBackColor()
        {
            return (this.m_BackColor !=  Color.Transparent);
        }

        private void ResetBackColor()
        {
            this.m_BackColor = Color.Transparent;
            this.Invalidate();
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the item fade color.")]
        public Color FadeColor
        {
            get
            {
                return this.m_FadeColor;
            }
            set
            {
                this.m_FadeColor = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeFadeColor()
        {
            return (this.m_FadeColor != Color.Transparent);
        }

        private void ResetFadeColor()
        {
            this.m_FadeColor = Color.Transparent;
            this.Invalidate();
        }

        /// <summary>
        /// The property uses a custom editor in the property grid; Flat is both the DefaultValue
        /// and the value Reset restores.
        /// </summary>
        [DefaultValue(ObriRex.EntrySet.FillStyle.Flat), Description("Gets or sets the item fill style."), Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
        public FillStyle FillStyle
        {
            get
            {
                return this.m_FillStyle;
            }
            set
            {
                this.m_FillStyle = value;
                this.Invalidate();
            }
        }

        private void ResetFillStyle()
        {
            this.m_FillStyle = FillStyle.Flat;
            this.Invalidate();
        }
    }
}
