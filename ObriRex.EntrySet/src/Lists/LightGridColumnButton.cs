/*
 * Models one clickable button belonging to a grid column. It holds an image, a tag, a width and
 * the rectangle it was laid out in. Code in the same assembly can raise its click event. Changing
 * the image or the width asks the parent column to repaint, if one is set. The button owns its
 * image and disposes it when the image is replaced or the button is disposed. A companion
 * converter makes the Windows Forms designer serialize a button as a call to the parameterless
 * constructor followed by separate property assignments.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    [TypeConverter(typeof(LightGridColumnButtonConverter))]
    [Serializable]
    public class LightGridColumnButton : IDisposable
    {
        #region Constructor / Destructor ..................................................

        public LightGridColumnButton() { }

        /// <summary>
        /// The m_Disposed flag lets this body run only once. The image is disposed only on the
        /// explicit path, because during finalization it may already have been finalized itself.
        /// Both paths clear the parent link through Close.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_Image != null)
                    {
                        m_Image.Dispose();
                        m_Image = null;
                    }
                }
                this.Close();
                m_Disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Explicit disposal has already done all cleanup, so the finalizer below is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Fallback for buttons that are never disposed. Passing false leaves the image untouched.
        /// </summary>
        ~LightGridColumnButton()
        {
            this.Dispose(false);
        }


        internal void Close()
        {
            Parent = null;
        }

        #endregion

        #region Private Member Variables ..................................................

        private object m_Tag;
        private Image m_Image;

        /// <summary>
        /// -1 is the unset value, and it matches both the DefaultValue attribute and ResetWidth.
        /// </summary>
        private int m_Width = -1;

        private LightGridColumn m_Parent;
        private Rectangle m_Rectangle = new Rectangle();

        private bool m_Disposed = false;

        #endregion

        #region Events ....................................................................

        /// <summary>
        /// Backing delegate for ColumnButtonClick. The explicit add and remove accessors combine
        /// handlers into it.
        /// </summary>
        private ColumnButtonClickEventHandler m_ColumnButtonClick;

        public delegate void ColumnButtonClickEventHandler(object source, ColumnButtonClickEventArgs e);

        public class ColumnButtonClickEventArgs : EventArgs
        {
            private LightGridColumnButton m_ColumnButton;
            public ColumnButtonClickEventArgs(LightGridColumnButton columnButton)
            {
                m_ColumnButton = columnButton;
            }

            public LightGridColumnButton ColumnButton
            {
                get { return m_ColumnButton; }
            }
        }

        public event ColumnButtonClickEventHandler ColumnButtonClick
        {
            add { m_ColumnButtonClick += value; }
            remove { m_ColumnButtonClick -= value; }
        }

        protected virtual void OnColumnButtonClick(object sender, ColumnButtonClickEventArgs e)
        {
            if (m_ColumnButtonClick != null)
                m_ColumnButtonClick(sender, e);
        }

        /// <summary>
        /// Gives the rest of the assembly a way to raise the click. OnColumnButtonClick stays
        /// protected and virtual, so subclasses can still intercept it.
        /// </summary>
        internal void InvokeOnColumnButtonClick(object sender, ColumnButtonClickEventArgs e)
        {
            this.OnColumnButtonClick(sender, e);
        }

        #endregion

        #region Public Properties .........................................................

        /// <summary>
        /// Gets or sets the image that will be displayed for the item.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description("Gets or sets the image associated with the item.")]
        public Image Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                // Assigning the instance already held does nothing. Otherwise the previous image
                // is disposed, so a caller must not keep using an image after replacing it.
                if (m_Image == value) return;
                if (m_Image != null) { m_Image.Dispose(); m_Image = null; }
                m_Image = value;
                if (Parent != null) { Parent.Invalidate(); }
            }
        }

        /// <summary>
        /// The designer finds this by name (Reset followed by the property name) and uses it for
        /// the property grid's Reset command. ResetTag and ResetWidth follow the same convention.
        /// </summary>
        private void ResetImage()
        {
            m_Image = null;
            if (Parent != null) { Parent.Invalidate(); }
        }

        [Browsable(false)]
        [Description("Gets or sets the pointer to parent.")]
        public LightGridColumn Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        [DefaultValue(null)]
        [Category("Data")]
        [Description("Gets or sets the tag for the object.")]
        [TypeConverter(typeof(StringConverter))]
        public object Tag { get { return m_Tag; } set { m_Tag = value; } }
        private void ResetTag() { this.m_Tag = null; }

        [Browsable(true)]
        [Category("Design")]
        [Description("Gets or sets the Width.")]
        [DefaultValue(-1)]
        public int Width
        {
            get { return m_Width; }
            set
            {
                if (m_Width == value) return;
                m_Width = value;
                if (Parent != null) { Parent.Invalidate(); }
            }
        }

        private void ResetWidth()
        {
            m_Width = -1;
            if (Parent != null) { Parent.Invalidate(); }
        }

        /// <summary>
        /// The button's layout bounds. It is internal, so only assembly code reads or stores it.
        /// </summary>
        internal Rectangle Rectangle
        {
            get { return m_Rectangle; }
            set { m_Rectangle = value; }
        }
        #endregion
    }

    public class LightGridColumnButtonConverter : ExpandableObjectConverter
    {

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Claiming InstanceDescriptor support is what makes designer code serialization call
            // ConvertTo below.
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The exact full-name match sends derived types to the base converter. The descriptor
            // points at the parameterless constructor with no arguments. Passing false marks it
            // incomplete, so the serializer writes the non-default properties as separate
            // assignments.
            if ((destinationType == typeof(InstanceDescriptor)) && (value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridColumnButton"))
            {
                return new InstanceDescriptor(typeof(LightGridColumnButton).GetConstructor(System.Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
