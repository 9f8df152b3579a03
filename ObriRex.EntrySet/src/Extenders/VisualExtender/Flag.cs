/*
 * Holds the color, shape and attached value of a flag. It raises the internal InvalidateStyle
 * event whenever one of them changes, whether through a setter or through Copy. Designer
 * serialization writes Color only when it differs from red and Data only when it is set, while
 * Shape relies on its DefaultValue attribute.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// The flag a VisualExtender keeps for a control: a color, a shape (the extender's FlagShape)
    /// and a value.
    /// </summary>
    [Serializable]
    [ToolboxItem(false), DesignTimeVisible(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Flag
    {
        private Color m_Color = Color.Red;
        private FlagShape m_Shape = FlagShape.Flag;
        private object m_Data;

        public Flag()
        {
        }

        public Flag(Color color, FlagShape shape)
        {
            m_Color = color;
            m_Shape = shape;
        }

        /// <summary>
        /// Raised with this flag as sender, even when a setter stores the value the field already
        /// held.
        /// </summary>
        internal event EventHandler InvalidateStyle;
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (this.InvalidateStyle != null)
                this.InvalidateStyle(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Copies color and shape; Data is left as it was.
        /// </summary>
        public void Copy(Flag flag)
        {
            // The fields are written directly, so a single InvalidateStyle is raised after both
            // are copied rather than one per property.
            this.m_Color = flag.Color;
            this.m_Shape = flag.Shape;
            OnInvalidateStyle(this, EventArgs.Empty);
        }

        [Description("The flag color.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color Color
        {
            get { return m_Color; }
            set
            {
                m_Color = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Red here must match the field initializer and ResetColor, or the designer would drop or
        /// repeat the color.
        /// </summary>
        private bool ShouldSerializeColor() { return m_Color != Color.Red; }
        private void ResetColor() { m_Color = Color.Red; }

        [DefaultValue(FlagShape.Flag)]
        [Description("The shape of the flag.")]
        public FlagShape Shape
        {
            get { return m_Shape; }
            set
            {
                m_Shape = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// StringConverter lets the grid edit Data as text, so a value typed there is stored as a
        /// string.
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        [Description("The value associated with the flag.")]
        public object Data
        {
            get { return m_Data; }
            set
            {
                m_Data = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Null Data is left out of the designer code.
        /// </summary>
        private bool ShouldSerializeData() { return m_Data != null; }
    }
}
