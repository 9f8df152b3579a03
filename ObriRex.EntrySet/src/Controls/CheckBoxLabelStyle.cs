using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents the appearance of a check box label.
    /// </summary>
    [Serializable()]
	[System.ComponentModel.TypeConverter(typeof(CheckBoxLabelStyleConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
    public class CheckBoxLabelStyle : System.IDisposable
    {
		/// <summary>
		/// Weak by design only in the sense that it is cleared by Dispose; while set, every
		/// property setter invalidates this control so the label repaints with the new value.
		/// </summary>
		private Control m_Parent;
        private Color m_BackColor;
        private Color m_FadeColor;
        private Color m_ForeColor;
        private Color m_BorderColor;
        private Font m_Font;
        private FillStyle m_FillStyle;
        private BorderStyle m_BorderStyle;

        /// <summary>
        /// Initializes a new instance of CheckBoxLabelStyle.
        /// </summary>
        public CheckBoxLabelStyle()
            : base()
        {
            //DEFAULTS
            m_BackColor = Color.Transparent;
            // BorderStyle and FillStyle defaults are declared through DefaultValue attributes
            // instead of ShouldSerialize methods, so these two assignments must stay equal to
            // those attributes.
            m_BorderStyle = BorderStyle.None;
            m_BorderColor = Color.Black;
            m_FadeColor = Color.White;
            m_FillStyle = FillStyle.Flat;
            m_Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            m_ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// Releases the resources held by the CheckBoxLabelStyle class.
        /// </summary>
        ~CheckBoxLabelStyle()
        {
            // Dispose only clears the parent reference, so the finalizer releases no unmanaged
            // resources and does not dispose the font.
            this.Dispose();
            System.GC.SuppressFinalize(this);
        }

        #region Functions
        /// <summary>
        /// Applies the value of another CheckBoxLabelStyle to this style.
        /// </summary>
        /// <param name="style">The CheckBoxLabelStyle to apply.</param>
        internal void Apply(CheckBoxLabelStyle style)
        {
            // Fields are assigned directly, not through the properties, so applying a style does
            // not invalidate the parent; the caller must repaint if needed.
            m_BackColor = style.BackColor;
            m_BorderStyle = style.BorderStyle;
            m_BorderColor = style.BorderColor;
            m_FadeColor = style.FadeColor;
            m_FillStyle = style.FillStyle;
            // The font reference is shared with the source style rather than copied, so both
            // styles then point at the same Font object.
            m_Font = style.Font;
            m_ForeColor = style.ForeColor;
        }

        /// <summary>
        /// Sets the Control that this CheckBoxLabelStyle object belongs to.
        /// </summary>
        /// <param name="Parent">Parent to set.</param>
        internal void SetParent(Control Parent)
        {
            // Passing null detaches the style; later property changes then update the value
            // without any repaint.
            m_Parent = Parent;
        }

        /// <summary>
        /// Returns a string representation for this style.
        /// </summary>
        /// <returns>String representation for this style.</returns>
        public override string ToString()
        {
            // An empty string keeps the property grid from showing a summary text next to the
            // expandable style entry.
            return string.Empty;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the back color of the control.
        /// </summary>
		[System.ComponentModel.Description("Gets or sets the back color of the control.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
				if (m_Parent != null)
					m_Parent.Invalidate();
            }
        }

        /// <summary>
        /// Must compare against the same value the constructor assigns, or the designer would write
        /// out or drop the wrong values; BackColor defaults to Transparent.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.Transparent;
        }

        /// <summary>
        /// Gets or sets the border style of the control.
        /// </summary>
		[System.ComponentModel.Description("Gets or sets the border style of the control.")]
		[System.ComponentModel.DefaultValue(BorderStyle.None)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
				if (m_Parent != null)
					m_Parent.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets fade color of the control.
        /// </summary>
		[System.ComponentModel.Description("Gets or sets fade color of the control.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set
            {
                m_FadeColor = value;
				if (m_Parent != null)
					m_Parent.Invalidate();
            }
        }

        private bool ShouldSerializeFadeColor()
        {
            // Matches the constructor default of White; any other fade colour is written by the
            // designer.
            return m_FadeColor != Color.White;
        }

        /// <summary>
        /// Gets or sets the border color of the control.
        /// </summary>
		[System.ComponentModel.Description("Gets or sets the border color of the control.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
				if (m_Parent != null)
					m_Parent.Invalidate();
            }
        }

        private bool ShouldSerializeBorderColor()
        {
            // Matches the constructor default of Black.
            return m_BorderColor != Color.Black;
        }

        /// <summary>
        /// Gets or sets the fill style of the control.
        /// </summary>
		[System.ComponentModel.Description("Gets or sets the fill style of the control.")]
		[System.ComponentModel.DefaultValue(FillStyle.Flat)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value;
				if (m_Parent != null)
					m_Parent.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the font of the control.
        /// </summary>
		[System.ComponentModel.Description("Gets or sets the font of the control.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Font Font
		{
			get { return m_Font; }
			set
			{
				m_Font = value;
				if (m_Parent != null)
					m_Parent.Invalidate();
			}
		}

		private bool ShouldSerializeFont()
		{
			// A null font is never serialized, so a style whose font was set to null reloads with
			// the constructor's default font.
			if (m_Font != null)
			{
				// A font counts as default only when name, size and style all match the
				// constructor's font; a change to any one of them makes the designer write the
				// whole font out.
				if (m_Font.Name != "Microsoft Sans Serif" || m_Font.Size != 8.25f || m_Font.Style != FontStyle.Regular)
					return true;
			}

			return false;
		}

        /// <summary>
        /// Gets or sets the fore color of the control.
        /// </summary>
		[System.ComponentModel.Description("Gets or sets the fore color of the control.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
				if (m_Parent != null)
					m_Parent.Invalidate();
            }
        }

        private bool ShouldSerializeForeColor()
        {
            // Compared against the system colour object, so a plain colour with the same RGB value
            // still counts as non-default and is serialized.
            return m_ForeColor != System.Drawing.SystemColors.ControlText;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
			//Cleanup
			m_Parent = null;
        }

        #endregion
    }
}
