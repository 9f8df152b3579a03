/*
 * Holds the caption settings that a visual extender attaches to one control: text, description,
 * alignment, size, underline, visibility and a nested CaptionStyle. Every public property setter
 * except UseStateStyles raises InvalidateStyle. Changes inside the nested style are forwarded
 * through the same event with the style as sender, so one subscription sees all appearance
 * changes. Turning VisibleCaption or VisibleShape on also raises CaptionSet or ShapeSet after the
 * invalidation. The ShouldSerialize methods decide what the designer writes out, and the style
 * check asks the extender, so Extender must be assigned before serialization.
 */
namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    [Serializable, DesignTimeVisible(false), ToolboxItem(false), TypeConverter(typeof(CaptionConverter))]    
    public class Caption : IDisposable
    {
        #region Data
        bool m_AutoSize;
        int m_Size;
        ContentAlignment m_Alignment = ContentAlignment.MiddleLeft;
        CaptionStyle m_Style;

        string m_Text;
        string m_Description;
        bool m_Underline;

        bool m_VisibleCaption;
        bool m_VisibleShape;

        VisualExtender m_Extender;
        Control m_Control;

        /// <summary>
        /// Assigned from outside this class; here only ToString reads it.
        /// </summary>
        internal bool DesignMode;
        #endregion

        #region Properties
        internal VisualExtender Extender
        {
            get { return m_Extender; }
            set { m_Extender = value; }
        }

        internal Control Control
        {
            get { return m_Control; }
            set { m_Control = value; }
        }

        /// <summary>
        /// Defaults to true, and only a false value is serialized.
        /// </summary>
        bool m_UseStateStyles = true;
        #endregion

        #region Constructor and destructor
        public Caption()
        {
            // AutoSize true and Size 70 are the values the ShouldSerialize methods treat as
            // defaults, so a fresh caption writes neither.
            m_AutoSize = true;
            m_Size = 70;
            m_Style = new CaptionStyle();
            // Forwards changes made inside the initial style. The Style setter moves this
            // subscription when the style is replaced.
            m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            m_Text = "Caption";
            m_Description = "";
            m_Underline = false;
            m_VisibleCaption = false;
            m_VisibleShape = false;
        }

        ~Caption()
        {
            // A second Dispose call is harmless, because the first one sets m_Style to null and
            // the style branch is skipped.
            Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Events
        internal event EventHandler InvalidateStyle;

        /// <summary>
        /// Passes the original sender on, so subscribers can tell a change inside the nested style
        /// (sender is the CaptionStyle) from one made on the caption itself (sender is this
        /// caption).
        /// </summary>
        void OnInvalidateStyle(object sender, System.EventArgs e)
        {
            if (null != InvalidateStyle)
            {
                InvalidateStyle(sender, EventArgs.Empty);
            }
        }

        internal event EventHandler CaptionSet;

        void OnCaptionSet(object sender, EventArgs e)
        {
            if (null != CaptionSet)
            {
                CaptionSet(sender, EventArgs.Empty);
            }
        }

        internal event EventHandler ShapeSet;

        void OnShapeSet(object sender, EventArgs e)
        {
            if (null != ShapeSet)
            {
                ShapeSet(sender, EventArgs.Empty);
            }
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            // Outside design mode the base type name is returned; in design mode the text is
            // empty.
            if (!DesignMode)
                return base.ToString();
            
            return String.Empty;
        }
        #endregion

        #region Properties
        [Description("Gets/Sets whether styles for different states (Focus, Hover, Disabled) of the associated control are used.")]
        public bool UseStateStyles
        {
            get
            {
                return m_UseStateStyles;
            }

            set
            {
                m_UseStateStyles = value;
            }
        }

        bool ShouldSerializeUseStateStyles()
        {
            return !m_UseStateStyles;
        }

        [Description("Gets/sets alignment of the caption"), DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment Alignment
        {
            get { return m_Alignment; }
            set 
            { 
                m_Alignment = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Alignment, Text, Description, Underline and VisibleCaption are always serialized, even
        /// at their constructor values.
        /// </summary>
        bool ShouldSerializeAlignment()
        {
            return true;
        }

        [Description("Gets/sets sizing mode of the caption")]
        public bool AutoSize
        {
            get { return m_AutoSize; }
            set 
            { 
                m_AutoSize = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeAutoSize()
        {
            return !m_AutoSize;
        }

        [Description("Gets/sets size of the caption")]
        public int Size
        {
            get { return m_Size; }
            set 
            {
                m_Size = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeSize()
        {
            // Only sizes other than the constructor default of 70 are written: 70 is omitted and
            // 80 is kept.
            return !(m_Size == 70);
        }

        [Description("Gets/sets style of the caption")]
        public CaptionStyle Style
        {
            get { return m_Style; }
            set 
            {
                // The old style is unhooked first so that, once replaced, it no longer raises
                // invalidations for this caption.
                if (null != m_Style)
                {
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                }

                m_Style = value;
                // Raised before the new style is hooked. A null value leaves no style subscription
                // at all.
                OnInvalidateStyle(this, EventArgs.Empty);

                if (null != m_Style)
                {
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
                }
            }
        }

        bool ShouldSerializeStyle()
        {
            // Dereferences Extender, so this throws if the caption has not been attached to an
            // extender.
            return Extender.GetStyleSource(m_Control) == StyleSource.Local;
        }

        [Description("Gets/sets text of the caption"), Localizable(true)]
        public string Text
        {
            get { return m_Text; }
            set 
            { 
                m_Text = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeText()
        {
            return true;
        }

        [Description("Gets/sets description of the control"), Localizable(true)]
        public string Description
        {
            get { return m_Description; }
            set 
            { 
                m_Description = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeDescription()
        {
            return true;
        }

        [Description("Gets/sets underline of the caption")]
        public bool Underline
        {
            get { return m_Underline; }
            set 
            { 
                m_Underline = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeUnderline()
        {
            return true;
        }

        [Description("Gets/sets visibility of the caption")]
        public bool VisibleCaption
        {
            get { return m_VisibleCaption; }
            set 
            { 
                m_VisibleCaption = value;
                OnInvalidateStyle(this, EventArgs.Empty);

                // Only the switch to visible raises CaptionSet; setting false raises the
                // invalidation alone.
                if (m_VisibleCaption)
                {
                    OnCaptionSet(this, EventArgs.Empty);
                }
            }
        }

        bool ShouldSerializeVisibleCaption()
        {
            return true;
        }

        [Description("Gets/sets visibility of the caption shape")]
        public bool VisibleShape
        {
            get { return m_VisibleShape; }
            set 
            { 
                m_VisibleShape = value;
                OnInvalidateStyle(this, EventArgs.Empty);

                // As with VisibleCaption, ShapeSet is raised only when the value becomes true.
                if (m_VisibleShape)
                {
                    OnShapeSet(this, EventArgs.Empty);
                }
            }
        }

        bool ShouldSerializeShape()
        {
            return true;
        }        
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (null != m_Style)
            {
                // Unhooked before disposal, so any invalidation raised while the style is disposed
                // does not reach this caption. Afterwards the Style property returns null.
                m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                m_Style.Dispose();
                m_Style = null;
            }

            // Drops the control reference but leaves Extender as it is.
            m_Control = null;
        }

        #endregion
    }    
}
