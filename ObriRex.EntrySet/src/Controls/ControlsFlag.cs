using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Used to hold control flag information
    /// </summary>
    [Serializable]
    [ToolboxItem(false), DesignTimeVisible(false)]
    [TypeConverter(typeof(ObriRex.EntrySet.Controls.FlagConverter))]
    public class ControlsFlag
    {
        /// <summary>
        /// Initializes new instance. Sets default red values
        /// </summary>
        public ControlsFlag()
        {

        }

        /// <summary>
        /// Initializes new instance with specified Colors.
        /// </summary>
        /// <param name="color">Specifies Color of Flag</param>
        public ControlsFlag(Color color)
        {
            m_Color = color;
        }

        /// <summary>
        /// Initializes new instance with specified Color and Flag Shape.
        /// </summary>
        /// <param name="color">Specifies Color of Flag</param>
        /// <param name="flagStyle">Specifies Shape of Flag</param>
        public ControlsFlag(Color color, ControlsFlagShape flagStyle)
        {
            m_Color = color;
            m_FlagStyle = flagStyle;
        }

        /// <summary>
        /// Initializes new instance with specified Color and Data value.
        /// </summary>
        /// <param name="color">Specifies Color of Flag</param>
        /// <param name="data">Specifies the Data that is to be associated with the Flag</param>
        public ControlsFlag(Color color, object data)
        {
            m_Color = color;
            m_Data = data;
        }

        /// <summary>
        /// Initializes new instance with specified Color, Flag Shape, and Data value.
        /// </summary>
        /// <param name="color">Specifies Color of Flag</param>
        /// <param name="flagStyle">Specifies Shape of Flag</param>
        /// <param name="data">Specifies the Data that is to be associated with the Flag</param>
        public ControlsFlag(Color color, ControlsFlagShape flagStyle, object data)
        {
            m_Color = color;
            m_Data = data;
            m_FlagStyle = flagStyle;
        }


        #region "Events"
        /// <summary>
        /// Raised with this instance as sender by every property setter and by Copy, so an owner
        /// can repaint.
        /// </summary>
        internal event EventHandler InvalidateStyle;
        /// <summary>
        /// Ignores its arguments and always passes this instance and EventArgs.Empty.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (this.InvalidateStyle != null)
            {
                this.InvalidateStyle(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Converts this struct to a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns empty whatever the values are, so the flag never shows as text.
            return string.Empty;
        }

        /// <summary>
        /// Copies properties values from specified instance.
        /// </summary>
        /// <param name="flag"></param>
        public void Copy(ControlsFlag flag)
        {
            // Copies only color and shape; Data is left as it was. Raises InvalidateStyle once. A
            // null flag throws.
            this.m_Color = flag.Color;
            this.m_FlagStyle = flag.Shape;
            OnInvalidateStyle(this, EventArgs.Empty);
        }

        #region "Properties"
        /// <summary>
        /// Red is the default. The field initializer, ShouldSerializeColor and ResetColor must all
        /// agree on it.
        /// </summary>
        private Color m_Color = Color.Red;
        /// <summary>
        /// Gets or Sets the flag color.
        /// </summary>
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
        /// The designer persists Color only when it differs from red.
        /// </summary>
        private bool ShouldSerializeColor() { return m_Color != Color.Red; }
        /// <summary>
        /// Unlike the setter, this does not raise InvalidateStyle.
        /// </summary>
        private void ResetColor() { m_Color = Color.Red; }

        private object m_Data;
        /// <summary>
        /// Gets or Sets the data that is to be associated with the Flag.
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        [Description("The value associated with the Flag.")]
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
        /// Data is persisted only when it is not null.
        /// </summary>
        private bool ShouldSerializeData() { return m_Data != null; }

        private ControlsFlagShape m_FlagStyle;
        /// <summary>
        /// Gets or Sets the flag shape.
        /// </summary>
        [DefaultValue(ControlsFlagShape.Flag)]
        [Description("The style of the Flag.")]
        public ControlsFlagShape Shape
        {
            get { return m_FlagStyle; }
            set { 
                m_FlagStyle = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Restores the Flag shape without raising InvalidateStyle.
        /// </summary>
        private void ResetFlagStyle()
        {
            this.m_FlagStyle = ControlsFlagShape.Flag;
        }
        #endregion
    }
}
