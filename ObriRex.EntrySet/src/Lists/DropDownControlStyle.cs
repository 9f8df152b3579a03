/*
 * Holds the appearance settings of a DropDownControl: border, colors, fill, shape, font and border
 * style. Each setter stores the value and, when Button is attached, repaints it. The
 * ShouldSerialize and Reset methods, together with the DefaultValue attributes, tell the designer
 * which values are non-default and how to restore them. The field initializers are the defaults
 * those methods compare against.
 */
#region using

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;

#endregion

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Represents the DropDownControlStyle that define all the style informations about the Grid.
	/// </summary>
	[Serializable, TypeConverter(typeof(DropDownControlStyleConverter)), ToolboxItem(false), DesignTimeVisible(false)]
    public class DropDownControlStyle
    {
		#region members

        /// <summary>
        /// The control repainted after a change. While it is null, the setters only store the
        /// value.
        /// </summary>
        internal DropDownControl        Button;

        /// <summary>
        /// The initial values here must agree with the comparisons in ShouldSerialize, the Reset
        /// values and the DefaultValue attributes below. Otherwise a freshly created style would be
        /// reported as non-default.
        /// </summary>
        internal BorderStyle            m_BorderStyle = BorderStyle.Solid;
        internal Color                  m_BorderColor = Color.DarkGray;
        internal Color                  m_BackColor = Color.WhiteSmoke;
        internal Color                  m_ForeColor = Color.Black;
        internal Color                  m_FadeColor = Color.White;
        internal FillStyle              m_FillStyle = FillStyle.VerticalFading;
        internal Shape                  m_Shape = Shape.Vista;
        internal Font                   m_Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);

        #endregion

		#region construction/destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownControlStyle"/> class.
        /// </summary>
        public DropDownControlStyle()
        {
        }
       
        #endregion

        #region implementation
        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns an empty string, so anything that shows the object's string form shows no
            // text for it.
            return String.Empty;
        }

        #endregion

        #region Appearance

        /// <summary>
        /// Gets or sets the BorderColor of the button.
        /// </summary>
        [Description("Gets or sets the BorderColor of the button.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set 
            { 
                m_BorderColor = value;
                if (Button != null)
                    Button.Invalidate();
            }
        }
        /// <summary>
        /// The ShouldSerialize methods return true only for values that differ from the
        /// initializer, so only changed colors are written by the designer. The Reset methods put
        /// the initializer back and repaint.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return (m_BorderColor != System.Drawing.Color.DarkGray);
        }
        private void ResetBorderColor()
        {
            m_BorderColor = Color.DarkGray;
            Button.Invalidate();
        }


        /// <summary>
        /// Gets or sets the BackColor of the button.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the BackColor of the button.")]
        public Color BackColor
        {
            get { return m_BackColor; }
            set 
            { 
                m_BackColor = value;
                if (Button != null)
                    Button.Invalidate();
            }
        }
        private bool ShouldSerializeBackColor()
        {
            return (m_BackColor != System.Drawing.Color.WhiteSmoke);
        }
        private void ResetBackColor()
        {
            m_BackColor = Color.WhiteSmoke;
            Button.Invalidate();
        }


        /// <summary>
        /// Gets or sets the ForeColor of the button.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the ForeColor of the button.")]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set 
            { 
                m_ForeColor = value;
                if (Button != null)
                    Button.Invalidate();
            }
        }
        private bool ShouldSerializeForeColor()
        {
            return (m_ForeColor != System.Drawing.Color.Black);
        }
        private void ResetForeColor()
        {
            m_ForeColor = Color.Black;
            Button.Invalidate();
        }


		/// <summary>
		/// Gets or sets the FadeColor of the button.
		/// </summary>
        [Description("Gets or sets the FadeColor of the button.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set 
            { 
                m_FadeColor = value;
                if (Button != null)
                    Button.Invalidate();
            }
        }
        private bool ShouldSerializeFadeColor()
        {
            return (m_FadeColor != System.Drawing.Color.White);
        }
        private void ResetFadeColor()
        {
            m_FadeColor = Color.White;
            Button.Invalidate();
        }


		/// <summary>
		/// Gets or sets the FillStyle of the button.
		/// </summary>
		[DefaultValue(FillStyle.VerticalFading)]
        [Description("Gets or sets the FillStyle of the button.")]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))] 
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set 
            { 
                m_FillStyle = value;
                if (Button != null)
                    Button.Invalidate();
            }
        }
        /// <summary>
        /// FillStyle has no ShouldSerialize method. Its DefaultValue attribute decides
        /// serialization, and this method restores it.
        /// </summary>
        private void ResetFillStyle()
        {
            m_FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
            Button.Invalidate();
        }


        /// <summary>
        /// Gets or sets the Font of the button.
        /// </summary>
        [Description("Gets or sets the Font of the button.")]
        public Font Font
        {
            get { return m_Font; }
            set 
            { 
                m_Font = value;
                if (Button != null)
                    Button.Invalidate();
            }
        }
        /// <summary>
        /// A null font is never written. Otherwise the font is written when its family name differs
        /// from the generic sans-serif family's name or its size is not 8.25; a 10-point font, for
        /// example, returns true.
        /// </summary>
        private bool ShouldSerializeFont() 
        {
            if (m_Font == null)
                return false;

            if (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_Font.Size != 8.25f)
                return true;

            return false;
        }

		/// <summary>
        /// Gets or sets the Shape of the button.
		/// </summary>
        [Description("Gets or sets the Shape of the button.")]
        [DefaultValue(ObriRex.EntrySet.Shape.Vista)]
        public Shape Shape
        {
            // OnSetShape runs before Invalidate, so the button has applied the new shape by the
            // time it repaints.
            get { return m_Shape; }
            set 
            { 
                m_Shape = value;
                if (Button != null)
                {
                    Button.OnSetShape();
                    Button.Invalidate();
                }
            }
        }
        private void ResetShape()
        {
            m_Shape = ObriRex.EntrySet.Shape.Vista;
            Button.Invalidate();
        }

        /// <summary>
        /// Gets or sets the border style of the button.
        /// </summary>
        [Description("Gets or sets the border style of the button.")]
        [DefaultValue(BorderStyle.Solid)] 
        public BorderStyle BorderStyle                                 
        {
            get { return m_BorderStyle; }
            set 
            { 
                m_BorderStyle = value;
                if (Button != null)
                    Button.Invalidate();
            }
        }
        /// <summary>
        /// Restores the value named in the DefaultValue attribute and repaints the button.
        /// </summary>
        private void ResetBorderStyle()
        {
            m_BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            Button.Invalidate();
        }


        #endregion        
    }
}
