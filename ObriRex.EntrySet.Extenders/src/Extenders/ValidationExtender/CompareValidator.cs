/*
 * Compares a control's value with either a fixed string or another control's value, after parsing
 * both as the chosen DataType, and reports the outcome through the owning extender's validating,
 * error and validated events. Validate picks the source by Mode. ValidateValue or ValidateControl
 * then hands both strings to a per-type helper that honours the extender's RegionalSettings
 * patterns. ApplyOperator turns the sign of that comparison into a pass or fail for Operator. A
 * parse failure on either side fails the check instead of throwing. The converter lets the forms
 * designer write a validator as a parameterless constructor call followed by property assignments.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Resources;
using System.ComponentModel;
using System.Reflection;
using System.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    /// <summary>
    /// Represents converter that converts CompareValidator instances between different data types.
    /// </summary>
    [Serializable()]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class CompareValidatorConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Reports InstanceDescriptor as a supported target so code serialization can ask ConvertTo
        /// for a constructor description; every other target is left to ExpandableObjectConverter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {            
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("null argument");
            }
            if (destinationType == typeof(InstanceDescriptor)) 
            {
                // The descriptor ignores the state of value and names the parameterless
                // constructor. Passing false as isComplete tells the serializer the object still
                // needs its properties written after construction.
                ConstructorInfo constructor = typeof(CompareValidator).GetConstructor (Type.EmptyTypes);
                if (constructor != null) 
                {
                    return new InstanceDescriptor (constructor, new object[0], false);
                }
            }
            return base.ConvertTo (context, culture, value, destinationType);
        }
    }
    /// <summary>
    /// Specifies setting for comparsion validation of data control data.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(CompareValidatorConverter))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class CompareValidator: ValidatorBase
    {
        private bool m_Enabled;
        /// <summary>
        /// Supplies the reference value that the validated control is measured against when Mode is
        /// Control; not read in Value mode.
        /// </summary>
        private Control m_CompareControl;
        /// <summary>
        /// Name of the CompareControl property whose text is read as the reference value.
        /// </summary>
        private string m_CompareControlValueProperty;
        /// <summary>
        /// Reference string for Value mode, parsed by the same rules as the validated control's
        /// text.
        /// </summary>
        private string m_Value;
        private CompareValidatorOperator m_Operator;
        private CompareValidatorMode m_Mode;
        /// <summary>
        /// Selects the parser used on both sides; String skips parsing altogether.
        /// </summary>
        private DataType m_ExtenderDataType;

        /// <summary>
        /// These defaults match the DefaultValue attributes on the matching properties, so the
        /// designer treats a fresh validator as unchanged.
        /// </summary>
        public CompareValidator():base()
        {
            m_CompareControlValueProperty = "Text";
            m_Operator = CompareValidatorOperator.Equals;
            m_Mode = CompareValidatorMode.Value;
            m_ExtenderDataType = DataType.String;
        }
        /// <summary>
        /// Handlers see Validating first and may cancel it; a cancel skips the check, returns true
        /// and raises neither ValidateError nor Validated. Otherwise ValidateError is raised only
        /// on failure, and always before Validated, which follows whether the check passed or
        /// failed.
        /// </summary>
        public override bool Validate()
        {
            CancelEventArgs e = new CancelEventArgs(false);
            Extender.InvokeOnControlValidating(Control, e);
            if (e.Cancel)
                return true;
            bool isValid = true;
            // Any Mode other than Control falls through to value comparison.
            if (m_Mode == CompareValidatorMode.Control)
                isValid = ValidateControl();
            else
                isValid = ValidateValue();
            if (!isValid)
                Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
            Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
            return isValid;
        }
        /// <summary>
        /// Returns empty so the expandable entry in a property grid shows no text beside it.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
        /// <summary>
        /// A null Value makes every parsed type fail. With String, Equals then fails unless the
        /// control text is also null, and the other operators order null before any text.
        /// </summary>
        protected virtual bool ValidateValue()
        {
            // val1 is the reference and val2 the validated control's text; every helper receives
            // them in this order.
            string val1 = m_Value;
            string val2 = GetControlValueText();
            // A DataType outside the seven handled here throws instead of passing or failing.
            if (m_ExtenderDataType == DataType.Date)
                return ValidateControlDate(val1, val2);
            else if (m_ExtenderDataType == DataType.DateTime)
                return ValidateControlDateTime(val1, val2);
            else if (m_ExtenderDataType == DataType.Double)
                return ValidateControlDouble(val1, val2);
            else if (m_ExtenderDataType == DataType.Integer)
                return ValidateControlInteger(val1, val2);
            else if (m_ExtenderDataType == DataType.Single)
                return ValidateControlSingle(val1, val2);
            else if (m_ExtenderDataType == DataType.String)
                return ValidateControlString(val1, val2);
            else if (m_ExtenderDataType == DataType.Time)
                return ValidateControlTime(val1, val2);
            else
                throw new InvalidOperationException();        
        }
        protected virtual bool ValidateControl()
        {
            // Same dispatch as ValidateValue, but the reference text comes from the named property
            // of CompareControl.
            string val1 = GetControlValueText(m_CompareControl,m_CompareControlValueProperty);
            string val2 = GetControlValueText();
            if (m_ExtenderDataType == DataType.Date)
                return ValidateControlDate(val1, val2);
            else if (m_ExtenderDataType == DataType.DateTime)
                return ValidateControlDateTime(val1, val2);
            else if (m_ExtenderDataType == DataType.Double)
                return ValidateControlDouble(val1, val2);
            else if (m_ExtenderDataType == DataType.Integer)
                return ValidateControlInteger(val1, val2);
            else if (m_ExtenderDataType == DataType.Single)
                return ValidateControlSingle(val1, val2);
            else if (m_ExtenderDataType == DataType.String)
                return ValidateControlString(val1, val2);
            else if (m_ExtenderDataType == DataType.Time)
                return ValidateControlTime(val1, val2);
            else
                throw new InvalidOperationException();        
        }
        /// <summary>
        /// Only TimeOfDay takes part, so the date portion of either string is ignored. With an
        /// empty TimePattern, DateTime.Parse uses the current culture. Otherwise ParseExact
        /// requires exactly that pattern under invariant culture. Any exception, including the one
        /// from a null string, makes the check fail.
        /// </summary>
        private bool ValidateControlTime(string value, string compareValue)
        {
            DateTime Value;
            try
            {
                if (Extender.RegionalSettings.TimePattern == string.Empty)
                    Value = DateTime.Parse(value);
                else
                    Value = DateTime.ParseExact(value, Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
            }
            catch
            {
                return false;
            }
            DateTime CompareValue;
            try
            {
                if (Extender.RegionalSettings.TimePattern == string.Empty)
                    CompareValue= DateTime.Parse(compareValue);
                else
                    CompareValue = DateTime.ParseExact(compareValue, Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
            }
            catch
            {
                return false;
            }
            return ApplyOperator(CompareValue.TimeOfDay.CompareTo(Value.TimeOfDay));
        }
        private bool ValidateControlString(string value, string compareValue)
        { 
            // Equals is ordinal and case-sensitive: "abc" and "ABC" differ, and null differs from
            // "". The other operators compare with the current culture.
            if (m_Operator == CompareValidatorOperator.Equals)
                return value==compareValue;
            return ApplyOperator(string.Compare(compareValue, value));
        }
        /// <summary>
        /// float.Parse uses the current culture's separators; unlike the Double path,
        /// RegionalSettings.DecimalSeparator is not applied here.
        /// </summary>
        private bool ValidateControlSingle(string value, string compareValue)
        {
            float Value;
            try
            {
                Value = float.Parse(value);
            }
            catch
            {
                return false;
            }
            float CompareValue;
            try
            {
                CompareValue = float.Parse(compareValue);
            }
            catch 
            {
                return false;
            }
            // Exact float comparison, so values that round differently during parsing compare
            // unequal.
            return ApplyOperator(CompareValue.CompareTo(Value));
        }
        /// <summary>
        /// int.Parse accepts only whole numbers in the current culture, so "12.0" or a number
        /// outside the int range fails validation instead of throwing.
        /// </summary>
        private bool ValidateControlInteger(string value, string compareValue)
        {
            int Value;
            try
            {
                Value = int.Parse(value);
            }
            catch
            {
                return false;
            }
            int CompareValue;
            try
            {
                CompareValue = int.Parse(compareValue);
            }
            catch 
            {
                return false;
            }
            // Example: reference "10", control "12", HigherThan gives 12.CompareTo(10) = 1, which
            // is above zero, so the check passes.
            return ApplyOperator(CompareValue.CompareTo(Value));
        }
        /// <summary>
        /// An empty DecimalSeparator parses with the current culture. Otherwise a new
        /// NumberFormatInfo, which starts from culture-independent settings, gets only its decimal
        /// separator replaced. NumberStyles.Float allows a sign, an exponent and surrounding white
        /// space, but no group separators. For example, with separator ",", "3,5" gives 3.5 while
        /// "1.000,5" fails.
        /// </summary>
        private bool ValidateControlDouble(string value, string compareValue)
        {
            double Value;
            try
            {
                if (Extender.RegionalSettings.DecimalSeparator == string.Empty)
                    Value = double.Parse(value);
                else
                {
                    NumberFormatInfo format = new NumberFormatInfo();
                    format.NumberDecimalSeparator = Extender.RegionalSettings.DecimalSeparator;
                    Value = double.Parse(value, NumberStyles.Float, format);
                } 
            }
            catch 
            {
                return false;
            }
            double CompareValue;
            try
            {
                if (Extender.RegionalSettings.DecimalSeparator == string.Empty)
                    CompareValue = double.Parse(compareValue);
                else
                {
                    NumberFormatInfo format = new NumberFormatInfo();
                    format.NumberDecimalSeparator = Extender.RegionalSettings.DecimalSeparator;
                    CompareValue = double.Parse(compareValue, NumberStyles.Float, format);
                }
            }
            catch 
            {
                return false; 
            }
            return ApplyOperator(CompareValue.CompareTo(Value));
        }
        /// <summary>
        /// Uses DateTimePattern; the empty-pattern and failure rules match ValidateControlTime.
        /// </summary>
        private bool ValidateControlDateTime(string value, string compareValue)
        {
            DateTime Value;
            try
            {
                if (Extender.RegionalSettings.DateTimePattern == string.Empty)
                    Value = DateTime.Parse(value);
                else
                    Value = DateTime.ParseExact(value, Extender.RegionalSettings.DateTimePattern, CultureInfo.InvariantCulture);
            }
            catch 
            {
                return false;
            }
            DateTime CompareValue;
            try
            {
                if (Extender.RegionalSettings.DateTimePattern == string.Empty)
                    CompareValue = DateTime.Parse(compareValue);
                else
                    CompareValue = DateTime.ParseExact(compareValue, Extender.RegionalSettings.DateTimePattern, CultureInfo.InvariantCulture);
            }
            catch 
            {
                return false; 
            }
            // The full DateTime is compared, so both the date and the time count.
            return ApplyOperator(CompareValue.CompareTo(Value));
        }
        /// <summary>
        /// Uses DatePattern and compares only the Date part, so any time of day parsed from either
        /// string is dropped.
        /// </summary>
        private bool ValidateControlDate(string value, string compareValue)
        {
            DateTime Value;
            try
            {
                if (Extender.RegionalSettings.DatePattern == string.Empty)
                    Value = DateTime.Parse(value);
                else
                    Value = DateTime.ParseExact(value, Extender.RegionalSettings.DatePattern, CultureInfo.InvariantCulture);
            }
            catch
            {
                return false;
            }
            DateTime CompareValue;
            try
            {
                if (Extender.RegionalSettings.DatePattern == string.Empty)
                    CompareValue = DateTime.Parse(compareValue);
                else
                    CompareValue = DateTime.ParseExact(compareValue, Extender.RegionalSettings.DatePattern, CultureInfo.InvariantCulture);
            }
            catch
            {
                return false;
            }
            return ApplyOperator(CompareValue.Date.CompareTo(Value.Date));
        }
        /// <summary>
        /// Applies Operator to the result of comparing the control's value (left) with the value it
        /// is compared against (right).
        /// </summary>
        private bool ApplyOperator(int result)
        {
            // result carries the sign of comparing the control's value with the reference. For
            // example, control 5 against reference 8 gives a negative result, so LessThan passes
            // and HigherThan fails. Any operator value not listed reaches the final branch, which
            // passes when the two values differ.
            if (m_Operator == CompareValidatorOperator.Equals)
                return result == 0;
            else if (m_Operator == CompareValidatorOperator.HigherThan)
                return result > 0;
            else if (m_Operator == CompareValidatorOperator.HigherThanOrEquals)
                return result >= 0;
            else if (m_Operator == CompareValidatorOperator.LessThan)
                return result < 0;
            else if (m_Operator == CompareValidatorOperator.LessThanOrEquals)
                return result <= 0;
            else
                return result != 0;
        }

        /// <summary>
        /// Each event fires on every assignment to Enabled or DataType respectively, even when the
        /// new value equals the old one.
        /// </summary>
        internal event EventHandler EnabledChanged;
        internal event EventHandler DataTypeChange;
        /// <summary>
        /// Specifies whether or not the validator is enabled.
        /// </summary>
        [DefaultValue(false)]
        [Description("Specifies whether or not the validator is enabled.")]
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                if (EnabledChanged != null)
                    EnabledChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets/Sets Control whose value to compare.
        /// </summary>
        [DefaultValue(null)]
        [Description("Gets/Sets Control whose value to compare.")]
        public Control CompareControl
        {
            get
            {
                return m_CompareControl;
            }
            set
            {
                m_CompareControl = value;
            }
        }
        /// <summary>
        /// Designer serialization hook: CompareControl is written only when one is set.
        /// </summary>
        private bool ShouldSerializeCompareControl()
        {
            return (m_CompareControl != null);
        }
        /// <summary>
        /// Gets/Sets Name of the property of the control to compare.
        /// </summary>
        [DefaultValue("Text")]
        [Description("Gets/Sets Name of the property of the control to compare.")]
        public string CompareControlValueProperty
        {
            get
            {
                return m_CompareControlValueProperty;
            }
            set
            {
                m_CompareControlValueProperty = value;
            }
        }
        /// <summary>
        /// Gets/Sets Compare operator. 
        /// </summary>
        [DefaultValue(CompareValidatorOperator.Equals)]
        [Description("Gets/Sets Compare operator.")]
        public CompareValidatorOperator Operator
        {
            get
            {
                return m_Operator;
            }
            set
            {
                m_Operator = value;
            }
        }
        /// <summary>
        /// Gets/Sets Type of CompareValidator.
        /// </summary>
        [DefaultValue(CompareValidatorMode.Value)]
        [Description("Gets/Sets Type of CompareValidator.")]
        public CompareValidatorMode Mode
        {
            get
            {
                return m_Mode;
            }
            set
            {
                m_Mode = value;
            }
        }
        /// <summary>
        /// Gets/Sets Value to compare for value comparision.
        /// </summary>
        [Description("Gets/Sets Value to compare for value comparision.")]
        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        /// <summary>
        /// Value has no DefaultValue attribute, so this alone decides serialization: any non-null
        /// string, including an empty one, is written.
        /// </summary>
        private bool ShouldSerializeValue()
        {
            return m_Value != null;
        }
        /// <summary>
        /// Gets/Sets Data type of the comparision operation.
        /// </summary>
        [Description("Gets/Sets Data type of the comparision operation.")]
        [DefaultValue(DataType.String)]
        public DataType DataType
        {
            get
            {
                return m_ExtenderDataType;
            }
            set
            {
                m_ExtenderDataType = value;
                if (DataTypeChange != null)
                    DataTypeChange(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Pairs with DefaultValue(DataType.String), so only a non-String type is written.
        /// </summary>
        private bool ShouldSerializeDataType()
        {
            return m_ExtenderDataType != DataType.String;
        }
    }
}
