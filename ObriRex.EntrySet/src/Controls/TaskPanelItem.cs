/*
 * Models the entries of a task panel as designer-serializable components that hold an image, a
 * title, a description and a user tag, plus a separator variant drawn as a line. Each appearance
 * setter stores its value and then raises an internal event, Invalidate or InvalidateImage, so a
 * control that subscribes can repaint. Click is raised only through the internal InvokeClick,
 * which leaves the owning control to decide when an item counts as clicked. TaskPanelItemSeparator
 * adds line height, colours and fill style, and hides the inherited text and image members from
 * the property grid and IntelliSense.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Resources;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    [Serializable]
    public class TaskPanelItem : System.ComponentModel.Component
    {
        public TaskPanelItem()
            : base()
        {

        }

        /// <summary>
        /// Copies only the image, text and description; Tag and Region keep their defaults. Passing
        /// null throws a NullReferenceException when item.Image is read.
        /// </summary>
        public TaskPanelItem(TaskPanelItem item)
        {
            this.m_Image = item.Image;
            this.m_Text = item.Text;
            this.m_Description = item.Description;
        }

        /// <summary>
        /// Assigns the fields directly rather than through the properties, so no Invalidate or
        /// InvalidateImage event fires while the item is being built.
        /// </summary>
        public TaskPanelItem(Image image, string text, string description)
            : this()
        {
            this.m_Image = image;
            this.m_Text = text;
            this.m_Description = description;
        }

        #region variables and events

        private Image m_Image = null;
        private string m_Text = "Task item";
        private string m_Description = "Task item description";

        private object m_Tag = null;

        /// <summary>
        /// Raised by the Text and Description setters and by ResetImage; subscribers are expected
        /// to repaint the item.
        /// </summary>
        internal event EventHandler Invalidate;
        /// <summary>
        /// Raised only by the Image setter, which lets a listener tell an image change apart from a
        /// text change.
        /// </summary>
        internal event EventHandler InvalidateImage;

        [Category("Behavior")]
        public event EventHandler Click;

        /// <summary>
        /// Does nothing when no handler is attached, because the null check guards the delegate
        /// call.
        /// </summary>
        internal void InvokeClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Assigned from outside through the internal Region property; this class stores it but
        /// never reads it for drawing.
        /// </summary>
        private Region _region;

        #endregion

        #region event handlers

        protected virtual void OnInvalidate()
        {
            if (Invalidate != null)
                Invalidate(this, EventArgs.Empty);
        }

        protected virtual void OnInvalidateImage()
        {
            if (InvalidateImage != null)
                InvalidateImage(this, EventArgs.Empty);
        }

        #endregion

        #region event properties

        [Description("The item image."),
        Category("Appearance")]
        [DefaultValue(null)]
        public Image Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;

                // Raises InvalidateImage rather than Invalidate, so a listener on Invalidate alone
                // will not see image changes.
                OnInvalidateImage();
            }
        }

        /// <summary>
        /// Follows the WinForms ResetPropertyName convention, which the property grid can call for
        /// Reset; unlike the setter it raises Invalidate.
        /// </summary>
        private void ResetImage()
        {
            m_Image = null;

            OnInvalidate();
        }

        

        [Description("The item text."), Category("Appearance")]
        [DefaultValue("Task item"), Localizable(true)]
        public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;

                OnInvalidate();
            }
        }

        [Description("The item description."), Category("Appearance")]
        [DefaultValue("Task item description"), Localizable(true)]
        public string Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                OnInvalidate();
            }
        }

        [Description("Gets or sets the object that contains data associated with the item."), DefaultValue(null)]
        [Category("Data"), TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public object Tag
        {
            get { return m_Tag; }
            // Raises no event, since the tag plays no part in how the item looks.
            set { m_Tag = value; }
        }

        [Browsable(false)]
        internal Region Region
        {
            get { return _region; }
            set { _region = value; }
        }

        #endregion
    }

    [DesignTimeVisible(false), ToolboxItem(false)]
    [Serializable()]
    public class TaskPanelItemSeparator : TaskPanelItem
    {
        public TaskPanelItemSeparator()
            : base()
        {

        }

        /// <summary>
        /// Copies only the line settings and leaves the source's text, image and description
        /// behind. The height needs no re-clamp because the source's Height setter already kept it
        /// at 1 or more.
        /// </summary>
        public TaskPanelItemSeparator(TaskPanelItemSeparator item) : base()
        {
            this.m_Height = item.Height;
            this.m_BackColor = item.BackColor;
            this.m_FadeColor = item.FadeColor;
            this.m_FillStyle = item.FillStyle;
        }

        #region variables

        private int m_Height = 1;
        private Color m_BackColor = Color.SteelBlue;
        private Color m_FadeColor = Color.Transparent;
        private FillStyle m_FillStyle = FillStyle.HorizontalFading;

        #endregion

        #region event properties

        [Category("Appearance"),
        Description("Determines the starting (light) color of the separator line."),
        Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]        
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;

                OnInvalidate();
            }
        }

        /// <summary>
        /// Color has no usable DefaultValue here, so the designer calls this method instead and
        /// writes BackColor only when it differs from Color.SteelBlue. Color equality also compares
        /// names, so an ARGB colour with SteelBlue's value is still serialized.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.SteelBlue;
        }

        [Category("Appearance"),
        Description("Determines the starting color of the separator line."),
        Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]        
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set
            {
                m_FadeColor = value;

                OnInvalidate();
            }
        }

        /// <summary>
        /// Same convention as ShouldSerializeBackColor: FadeColor is written only when it is not
        /// Color.Transparent.
        /// </summary>
        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.Transparent;
        }

        [Description("Determines the fillstyle of the separator line."),
        DefaultValue(FillStyle.HorizontalFading),
        Category("Appearance"), Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]        
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value;

                OnInvalidate();
            }
        }

        [Description("Determines the height of the separator line."),
        Category("Appearance"), DefaultValue(1)]        
        public int Height
        {
            get { return m_Height; }
            set
            {
                m_Height = value;

                // Keeps the height at least one pixel; for example, 0 or -5 is stored as 1 before
                // Invalidate is raised.
                if (m_Height < 1) m_Height = 1;

                OnInvalidate();
            }
        }

        #endregion

        #region override event properties

        /// <summary>
        /// Hidden from the grid and from IntelliSense but still passed through to the base
        /// property, so setting it still raises InvalidateImage.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }
        /// <summary>
        /// Passes straight through to the base Text, so a set still raises Invalidate even though
        /// the separator hides it.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        /// <summary>
        /// Hidden like Text; a set still reaches the base setter and raises Invalidate.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new string Description
        {
            get
            {
                return base.Description;
            }
            set
            {
                base.Description = value;
            }
        }

        #endregion
    }
}
