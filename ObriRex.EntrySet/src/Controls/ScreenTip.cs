using System;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Defines the ScreenTip container that is used by the ScreenTipManager internally.
    /// </summary>
    [Serializable()]
    [DesignTimeVisible( false )]
    [ToolboxItem( false )]
    [TypeConverter(typeof(ScreenTipConverter))]
    public class ScreenTip : IDisposable
    {
        private string m_Text;
        private string m_Description;
        private System.Drawing.Image m_Image;

        private bool m_Active;

        /// <summary>
        /// Default width of 240 matches the DefaultValue attribute on Width.
        /// </summary>
        private int m_Width = 240;

        private Color m_BackColor = Color.WhiteSmoke;
        private Color m_BorderColor = Color.DarkGray;
        private Color m_FadeColor = Color.White;
        private Color m_ForeColor = Color.Black;

        private FillStyle m_FillStyle = FillStyle.VerticalFading;
        private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);

        /// <summary>
        /// Overloaded. Defines the constructor of the ScreenTip class.
        /// </summary>
        public ScreenTip()
        {
            m_Text = "ScreenTip";
            m_Description = "Some ScreenTip description, further informing about the action.";
            m_Active = false;
        }

        /// <summary>
        /// Overloaded. Returns the string identification of the object type.
        /// </summary>
        public override string ToString()
        {
            // Returns an empty string, so the property grid shows no text beside the expandable
            // entry.
            return string.Empty;
        }

        /// <summary>
        /// The width of the ScreenTip.
        /// </summary>
        [DefaultValue(240)]
        [Description("Gets or sets the width of the ScreenTip control.")]
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }        

        /// <summary>
        /// Each ShouldSerialize method returns Active, so an inactive tip writes none of those
        /// properties to designer code and they revert to constructor defaults on reload.
        /// </summary>
        private bool ShouldSerializeWidth()
        {
            return m_Active;
        }

        /// <summary>
        /// Set whether the ScreenTip is applicable for the control or not.
        /// </summary>
        [Description("Gets or sets whether the ScreenTip is applicable for the control or not. It switches the stip on or off.")]
        public bool Active
        {
            get { return m_Active; }
            set
            {
                m_Active = value;
            }
        }

        private bool ShouldSerializeActive()
        {
            return m_Active;
        }

        /// <summary>
        /// The screen tip text.
        /// </summary>
        [Description("Gets or sets the main text of the screen tip.")]
        [Localizable(true)]
        public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
            }
        }

        private bool ShouldSerializeText()
        {
            return m_Active;
        }

        /// <summary>
        /// The screen tip description.
        /// </summary>
        [Description("Gets or sets the description text of the screen tip.")]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        private bool ShouldSerializeDescription()
        {
            return m_Active;
        }

        /// <summary>
        /// The screen tip image.
        /// </summary>
        [Description("Gets or sets the image of the screen tip.")]
        public System.Drawing.Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        private bool ShouldSerializeImage()
        {
            return m_Active;
        }

        /// <summary>
        /// Reset only drops the reference; it does not dispose the image.
        /// </summary>
        private void ResetImage()
        {
            m_Image = null;
        }

        /// <summary>
        /// Gets or sets the screen tip fill style
        /// </summary>
        [Description("Gets or sets the fill style of the control.")]
        [DefaultValue(FillStyle.VerticalFading)]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the screen tip border color
        /// </summary>
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the border color of the control.")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the screen tip fore color
        /// </summary>
        [Description("Gets or sets the fore color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the screen tip background color
        /// </summary>
        [Description("Gets or sets the back color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the screen tip fade color used while rendering
        /// </summary>
        [Description("Gets or sets the fade color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set
            {
                m_FadeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the screen tip font
        /// </summary>
        [Description("Gets or sets the font of the control.")]
        public Font Font
        {
            get { return m_Font; }
            set
            {
                m_Font = value;
            }
        }

        /// <summary>
        /// Disposes all unused resources that are still not collected by the GC. 
        /// </summary>
        public void Dispose()
        {
            // get rid of the image if there is one...
            if (m_Image != null)
            {
                // Only the image is disposed; the font created per instance is left as it is.
                m_Image.Dispose();
                m_Image = null;
            }
        }
    }

    internal sealed class ScreenTipConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // InstanceDescriptor support lets the code serializer emit construction code for a
            // ScreenTip.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)
                && (value.GetType().FullName == "ObriRex.EntrySet.Controls.ScreenTip"))
            {
                // Emits a parameterless constructor call as an incomplete description, so the
                // serializer then writes each serializable property separately.
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(ScreenTip).GetConstructor(Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
