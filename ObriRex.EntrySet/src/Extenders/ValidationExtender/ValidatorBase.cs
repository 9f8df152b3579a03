using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    /// <summary>
    /// Base class for all validators
    /// </summary>
    [Serializable]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public abstract class ValidatorBase
    {
        #region Members

        /// <summary>
        /// The error text that will be used for the validation in the extended error provider
        /// </summary>
        private string m_ErrorText = string.Empty;

        /// <summary>
        /// The control that will be validated
        /// </summary>
        private Control m_Control;

        /// <summary>
        /// The control's property that will be validated
        /// </summary>
        private string m_ValueProperty;

        /// <summary>
        /// The main extender, that uses the ValidatorBase
        /// </summary>
        private ValidationExtender m_Extender;

        /// <summary>
        /// Reference to the validator,
        /// that the ValidatorBase object 
        /// is a part of.
        /// </summary>
        private Validator m_ValidatorParent;

        #endregion

        #region Methods


        /// <summary>
        /// Validates the Control
        /// </summary>
        /// <returns>True is validation is success, False otherwise</returns>
        public abstract bool Validate();


        /// <summary>
        /// Initializes ValidatorBase object with a control and value to be validated
        /// </summary>
        /// <param name="ctrl">The control that will be validated</param>
        /// <param name="valueProperty">The control's property that will be validated</param>
        public virtual void Initialize(Control ctrl, string valueProperty)
        {
            m_Control = ctrl;
            m_ValueProperty = valueProperty;
        }

        /// <summary>
        /// Returns the text of a specified property of a control
        /// </summary>
        /// <param name="ctrl">A control</param>
        /// <param name="valueProperty">The property of the control from which the text will be retrieved</param>
        public static string GetControlValueText(Control ctrl, string valueProperty)
        {
            // A null control is an error here, rather than counting as an empty value.
            if (ctrl == null) throw new InvalidOperationException("Validated control cannot be null.");
            // A null or empty property name falls back to "Text".
            if (valueProperty == null || valueProperty == string.Empty) valueProperty = "Text";
            // Text is read directly, which skips reflection for the most common case.
            if (valueProperty == "Text") return ctrl.Text;
            // GetProperty looks only for public instance or static members, and matches names with
            // case sensitivity. If more than one property matches, for example one hidden with
            // new, it throws AmbiguousMatchException.
            PropertyInfo pi = ctrl.GetType().GetProperty(valueProperty);
            if (pi == null) throw new InvalidOperationException("Specified validating property [" + valueProperty + "] was not found in the specified control:" + ctrl.Name + " of type:" + ctrl.GetType().FullName + " to validate.");
            object o = pi.GetValue(ctrl, null);
            // A null property value is treated as empty text, so validators never receive null.
            if (o == null) return string.Empty;
            return o.ToString();
        }

        /// <summary>
        /// Returns the text of the specified property of the control that will be validated
        /// </summary>
        public string GetControlValueText()
        {
            // Throws InvalidOperationException when Control has not been set through Initialize or
            // the Control property.
            return GetControlValueText(Control, ValueProperty);
        }
     
        #endregion
    
        #region Properties

        /// <summary>
        /// Gets/Sets Control associated with the validation.
        /// </summary>
        [Description("Gets/Sets Control associated with the validation.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Control
        {
            get { return m_Control; }
            set { m_Control = value; }
        }

        /// <summary>
        /// Gets/Sets Value property of the control being validated.
        /// </summary>
        [Description("Gets/Sets Value property of the control being validated.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("Text")]
        public string ValueProperty
        {
            get { return m_ValueProperty; }
            set { m_ValueProperty = value; }
        }


        /// <summary>
        /// Gets/Sets the ValidationExtender used
        /// </summary>
        protected internal ValidationExtender Extender
        {
            get { return m_Extender; }
            set { m_Extender = value; }
        }

        /// <summary>
        /// Gets/Sets The error text for the validation.
        /// </summary>
        [Description("Gets/Sets The error text for the validation.")]
        [Localizable(true)]
        public string ErrorText
        {
            get { return m_ErrorText; }
            set { m_ErrorText = value; }
        }
        /// <summary>
        /// Serialization Method.
        /// </summary>
        private bool ShouldSerializeErrorText()
        {
            // Only non-empty error text is written by the designer, which keeps the generated code
            // free of default values.
            return ((m_ErrorText != null) && (m_ErrorText != string.Empty));
        }

        /// <summary>
        /// Gets/Sets the Validator that holds the ValidatorBase object.
        /// </summary>
        protected internal Validator ValidatorParent
        {
            get { return m_ValidatorParent; }
            set { m_ValidatorParent = value; }
        }

        #endregion
    }
}
