/*
 * A component that holds the colors and fill style a FormManager paints with. Every property
 * setter stores its value and, once SetFormManager has attached an owner, invalidates that owner
 * so the change repaints; before an owner is attached, changes are only stored. The designer fills
 * in Name and ReferenceService, and ToString uses ReferenceService in design mode.
 * FormManagerStyleConverter lets the code serializer rebuild a style through the parameterless
 * constructor and then write its properties as separate assignments.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    [
     Serializable(),
     DesignTimeVisible(false),
     ToolboxItem(false),
     TypeConverter(typeof(ObriRex.EntrySet.Controls.FormManagerStyleConverter)),
     Designer(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleDesigner))
    ]
    public class FormManagerStyle : System.ComponentModel.Component
    {
        #region Private Members
        private Color m_BackColor;
        private Color m_ForeColor;
        private Color m_FadeColor;
        private Color m_BorderColor;
        private FillStyle m_FillStyle;
        private FormManager m_FormManager = null;
        internal IReferenceService ReferenceService;
        #endregion

        #region constructors
        /// <summary>
        /// The defaults are light blue fading vertically to white, black text and a blue border;
        /// only the fill style is matched by a DefaultValue attribute.
        /// </summary>
        public FormManagerStyle()
        {
            m_BackColor = Color.LightBlue;
            m_FadeColor = Color.White;
            m_ForeColor = Color.Black;
            m_BorderColor = Color.Blue;
            m_FillStyle = FillStyle.VerticalFading;
        }
        /// <summary>
        /// Stores the values as given and sets no owner; until SetFormManager is called, property
        /// changes cause no repaint.
        /// </summary>
        public FormManagerStyle(Color backColor, Color foreColor, Color fadeColor, Color borderColor, FillStyle fillStyle)
        {
            m_BackColor = backColor;
            m_ForeColor = foreColor;
            m_FadeColor = fadeColor;
            m_BorderColor = borderColor;
            m_FillStyle = fillStyle;
        }
        #endregion

        public override string ToString()
        {
            // In design mode the text is the owner's ToString and this component's reference name
            // joined by a dot. At run time it falls back to Component.ToString.
            if (DesignMode)
            {
                return m_FormManager.ToString() + "." + ReferenceService.GetName(this);
            }
            else
                return base.ToString();
        }
        /// <summary>
        /// Hidden from the property grid; the designer keeps it in step with the name the reference
        /// service reports, including renames.
        /// </summary>
        string m_Name;
        [Browsable(false)]
        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
            }
        }
        #region Properties
        /// <summary>
        /// Gets or sets the back color of the control.
        /// </summary>
        [
        Description("Gets or sets the back color of the control."),
        Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                // The owner is null until SetFormManager runs, and the same guard appears in every
                // setter.
                if (m_FormManager != null)
                    m_FormManager.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the fore color of the control.
        /// </summary>
        [
        Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
        Description("Gets or sets the fore color of the control.")
        ]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
                if (m_FormManager != null)
                    m_FormManager.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the fade color of the control.
        /// </summary>
        [
        Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
        Description("Gets or sets the fade color of the control.")
        ]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set
            {
                m_FadeColor = value;
                if (m_FormManager != null)
                    m_FormManager.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the border color of the control.
        /// </summary>
        [
        Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
        Description("Gets or sets the border color of the control.")
        ]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                if (m_FormManager != null)
                    m_FormManager.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the fill style of the control.
        /// </summary>
        [
        DefaultValue(ObriRex.EntrySet.FillStyle.VerticalFading),
        Description("Gets or sets the fill style of the control."),
        Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public FillStyle FillStyle
        {
            // The DefaultValue above lets the designer treat VerticalFading, the constructor
            // default, as unchanged; none of the color properties declare one.
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value;
                if (m_FormManager != null)
                    m_FormManager.Invalidate();
            }
        }
        /// <summary>
        /// This property is read-only; the owner is set only through the internal SetFormManager.
        /// </summary>
        [Browsable(false)]
        public FormManager FormManager
        {
            get
            { return m_FormManager; }
        }
        #endregion

        /// <summary>
        /// Passing null detaches the owner, so the setters stop invalidating anything.
        /// </summary>
        internal void SetFormManager(FormManager formManager)
        {
            m_FormManager = formManager;
        }
    }


    #region FormManagerStyleConverter
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    sealed class FormManagerStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Reporting support for InstanceDescriptor makes the code serializer call ConvertTo to
            // learn how to construct the style.
            if (destinationType == typeof(InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The check compares full type names, so an instance of a subclass fails it and falls
            // through to the base converter.
            if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Controls.FormManagerStyle")
            {
                // The empty type list selects the parameterless constructor. Passing false for
                // isComplete tells the serializer the descriptor does not hold the object's state,
                // so it still writes the properties one by one.
                return new InstanceDescriptor(typeof(FormManagerStyle).GetConstructor(new Type[] { }), null /*no parameters*/, false /*constructor*/ );
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    #endregion
}
