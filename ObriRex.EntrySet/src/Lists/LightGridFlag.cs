using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents the <see cref="LightGridColumn"/> or <see cref="LightGridRow"/> flag.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LightGridFlagConverter))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class LightGridFlag
    {
        /// <summary>
        /// Initialize the instance of <see cref="LightGridFlag"/> class.
        /// </summary>
        public LightGridFlag()
        {
        }

        /// <summary>
        /// Initialize the instance of <see cref="LightGridFlag"/> class.
        /// </summary>
        /// <param name="color">Flag color.</param>
        public LightGridFlag(Color color)
        {
            // Constructors write fields directly, so no OnInvalidate is raised while building a
            // flag.
            m_Color = color;
        }

        /// <summary>
        /// Initialize the instance of <see cref="LightGridFlag"/> class.
        /// </summary>
        /// <param name="color">Flag color.</param>
        /// <param name="flagStyle">Flag style<see cref="FlagShape"/>.</param>
        public LightGridFlag(Color color, FlagShape flagStyle)
        {
            m_Color = color;
            m_FlagStyle = flagStyle;
        }

        /// <summary>
        /// Initialize the instance of <see cref="LightGridFlag"/> class.
        /// </summary>
        /// <param name="color">Flag color.</param>
        /// <param name="data">Value associated with the Flag.</param>
        public LightGridFlag(Color color, object data)
        {
            m_Color = color;
            m_Data = data;
        }

        /// <summary>
        /// Initialize the instance of <see cref="LightGridFlag"/> class.
        /// </summary>
        /// <param name="color">Flag color.</param>
        /// <param name="flagStyle">Flag style<see cref="FlagShape"/>.</param>
        /// <param name="data">Value associated with the Flag.</param>
        public LightGridFlag(Color color, FlagShape flagStyle, object data)
        {
            m_Color = color;
            m_Data = data;
            m_FlagStyle = flagStyle;
        }

        /// <summary>
        /// Gets a System.String that represents the current ObriRex.EntrySet.Lists.LightGridFlag.
        /// </summary>
        /// <returns>A System.String that represents the current ObriRex.EntrySet.Lists.LightGridFlag.</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Copies colour, shape, alignment and visibility from flag, which must not be null. Data
        /// is left as it is. Fields are written directly, so no OnInvalidate is raised.
        /// </summary>
        public void Copy(LightGridFlag flag)
        {
            m_Color = flag.Color;
            m_FlagStyle = flag.Shape;
            m_FlagAlignment = flag.FlagAlignment;
            m_Visible = flag.Visible;
        }

        #region Public Properties

        bool m_Visible;
        /// <summary>
        /// Gets or sets the flag visibility.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets the flag visibility.")]
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                m_Visible = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Always true, so Visible is written to designer code even when it is false.
        /// </summary>
        bool ShouldSerializeVisible()
        {
            return true;
        }
        void ResetVisible()
        {
            m_Visible = false;
            Invalidate();
        }

        LightGridFlagAlignment m_FlagAlignment;
        /// <summary>
        /// Gets or sets the flag align.
        /// </summary>
        [Description("Gets or sets the flag align.")]
        [DefaultValue(LightGridFlagAlignment.Left)]
        public LightGridFlagAlignment FlagAlignment
        {
            get
            {
                return m_FlagAlignment;
            }
            set
            {
                m_FlagAlignment = value;
                Invalidate();
            }
        }
        void ResetFlagAlignment()
        {
            m_FlagAlignment = LightGridFlagAlignment.Left;
            Invalidate();
        }

        Color m_Color = Color.Red;
        /// <summary>
        /// Gets or sets the flag color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the flag color.")]
        public Color Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Colour, Data and Shape are serialized only while the flag is visible. A hidden flag
        /// keeps these values at runtime, but they are not written out.
        /// </summary>
        bool ShouldSerializeColor()
        {
            return m_Visible;
        }
        void ResetColor()
        {
            m_Color = Color.Red;
            Invalidate();
        }

        /// <summary>
        /// With StringConverter, values entered in the property grid arrive as strings.
        /// </summary>
        object m_Data;
        /// <summary>
        /// Gets or sets the value associated with the Flag.
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        [Description("Gets or sets the value associated with the Flag.")]
        [DefaultValue(null)]
        public object Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value;
                Invalidate();
            }
        }
        bool ShouldSerializeData()
        {
            return m_Visible;
        }
        void ResetData()
        {
            m_Data = null;
            Invalidate();
        }


        FlagShape m_FlagStyle;
        /// <summary>
        /// Gets or sets the style of the Flag.
        /// </summary>
        [Description("Gets or sets the style of the Flag.")]
        public FlagShape Shape
        {
            get
            {
                return m_FlagStyle;
            }
            set
            {
                m_FlagStyle = value;
                Invalidate();
            }
        }
        bool ShouldSerializeShape()
        {
            return m_Visible;
        }
        void ResetFlagStyle()
        {
            m_FlagStyle = FlagShape.Flag;
            Invalidate();
        }

        #endregion

        /// <summary>
        /// Same lock-free subscription as in LightGridInsertStyle: the compare-and-swap loop
        /// retries until no other thread has changed the handler in between.
        /// </summary>
        EventHandler OnInvalidateHandler;
        internal event EventHandler OnInvalidate
        {
            add
            {
                EventHandler handler;
                EventHandler compare;
                EventHandler temp = OnInvalidateHandler;
                do
                {
                    compare = temp;
                    handler = (EventHandler)Delegate.Combine(compare, value);
                    temp = System.Threading.Interlocked.CompareExchange(ref OnInvalidateHandler, handler, compare);
                }
                while (temp != compare);
            }
            remove
            {
                EventHandler handler;
                EventHandler compare;
                EventHandler temp = OnInvalidateHandler;
                do
                {
                    compare = temp;
                    handler = (EventHandler)Delegate.Remove(compare, value);
                    temp = System.Threading.Interlocked.CompareExchange(ref OnInvalidateHandler, handler, compare);
                }
                while (temp != compare);
            }
        }

        /// <summary>
        /// Raised by every property setter and reset. It has no effect without subscribers.
        /// </summary>
        private void Invalidate()
        {
            if (OnInvalidateHandler != null)
                OnInvalidateHandler(this, EventArgs.Empty);
        }
    }
}
