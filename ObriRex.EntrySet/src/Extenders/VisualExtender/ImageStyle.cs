/*
 * Describes how an image is placed relative to a control through an alignment, an X/Y indent and a
 * transparency value. The defaults are bottom-right, a zero indent and 255. Each setter, and Copy,
 * raises InvalidateStyle so that a listener can react. The ShouldSerialize methods keep default
 * values out of designer output.
 */
namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [Serializable, DesignTimeVisible(false), ToolboxItem(false), TypeConverter(typeof(ImageStyleConverter))]    
    public class ImageStyle : IDisposable
    {
        #region Data
        ContentAlignment m_Alignment;
        Indent m_Indent;
        /// <summary>
        /// Also the value that ShouldSerializeTransparency treats as the default.
        /// </summary>
        int m_Transparency = 255;
        #endregion

        #region Constructor and destructor
        public ImageStyle()
        {
            m_Alignment = ContentAlignment.BottomRight;
            // Copy writes into this Indent instance rather than replacing it.
            m_Indent = new Indent(0, 0);
            m_Transparency = 255;
        }

        ~ImageStyle()
        {
            Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Events
        internal event System.EventHandler InvalidateStyle;

        void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (null != InvalidateStyle)
            {
                InvalidateStyle(sender, e);
            }
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return String.Empty;
        }

        /// <summary>
        /// Copies styles from the image style.
        /// </summary>
        /// <param name="style">Image style to copy style from.</param>
        public void Copy(ImageStyle style)
        {
            // Copies fields directly instead of through the setters, so only one InvalidateStyle
            // is raised for the whole copy. A null style throws NullReferenceException.
            m_Alignment = style.Alignment;
            // X and Y are assigned one at a time into this style's own Indent, so the source
            // style's Indent object is not taken over.
            m_Indent.X = style.Indent.X;
            m_Indent.Y = style.Indent.Y;
            m_Transparency = style.Transparency;
            OnInvalidateStyle(this, EventArgs.Empty);
        }
        #endregion

        #region Properties
        [Description("Gets/Sets image alignment.")]
        public ContentAlignment Alignment
        {
            get { return m_Alignment; }
            set 
            { 
                m_Alignment = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeAlignment()
        {
            // BottomRight matches the constructor default, so only a changed alignment is written.
            if (m_Alignment == ContentAlignment.BottomRight)
                return false;

            return true;
        }        

        [Description("Gets/Sets image indentation.")]
        public Indent Indent
        {
            get { return m_Indent; }
            set 
            { 
                m_Indent = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeIndent()
        {
            // Written when either offset is non-zero: (0, 5) is serialized, (0, 0) is not.
            if (m_Indent.X != 0 || m_Indent.Y != 0)
                return true;

            return false;
        }        

        /// <summary>
        /// Hidden from the property grid by Browsable(false), but still serialized when it differs
        /// from 255.
        /// </summary>
        [Description("Gets/Sets image transparency."), Browsable(false)]
        public int Transparency
        {
            get { return m_Transparency; }
            set 
            { 
                m_Transparency = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        bool ShouldSerializeTransparency()
        {
            if (m_Transparency == 255)
                return false;

            return true;
        }        
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases nothing, so the finalizer's call to it has no effect.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }    
}
