/*
 * Checks that a control's text lies within inclusive lower and upper bounds, interpreted by a
 * selectable data type, and lets the designer serialize the validator through its parameterless
 * constructor. Validate raises the extender's validating event first and skips empty text. It then
 * hands the text to one type-specific method, which parses the value and both bounds and compares
 * them. Bounds are stored as strings and parsed on every check: an empty bound means the type's
 * minimum or maximum, and a bound that fails to parse makes the check fail. Date, date-time, time
 * and double parsing follow the extender's regional settings when those are non-empty, while
 * integer and single parsing always use the current culture.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    [ToolboxItem(false), DesignTimeVisible(false), Serializable, TypeConverter(typeof(RangeValidatorConverter))]
    public class RangeValidator : ValidatorBase
    {
        /// <summary>
        /// Not read by Validate. ValidationExtenderInfo.EnabledValidators reads it through Enabled
        /// to decide whether this validator is listed at all.
        /// </summary>
        private bool m_Enabled;
        /// <summary>
        /// Selects the parse and compare method. Any value without its own branch in Validate falls
        /// through to ValidateString.
        /// </summary>
        private DataType m_ExtenderDataType;
        /// <summary>
        /// Bound texts, empty by default, which means no limit on that side.
        /// </summary>
        private string m_Lower;
        private string m_Upper;

        public RangeValidator()
        {
            m_ExtenderDataType = DataType.String;
            m_Lower = string.Empty;
            m_Upper = string.Empty;
        }

        public override bool Validate()
        {
            // If a handler sets Cancel, the check counts as passed, and neither the error event
            // nor the validated event is raised.
            CancelEventArgs e = new CancelEventArgs(false);
            Extender.InvokeOnControlValidating(Control, e);
            if (e.Cancel)
            {
                return true;
            }

            // Empty text passes whatever the bounds are, and also skips the validated event.
            // EnabledValidators lists a separate Required entry for demanding a value.
            if (GetControlValueText() == string.Empty)
            {
                return true;
            }

            bool valid = true;
            if (m_ExtenderDataType == DataType.Date)
            {
                valid = ValidateDate();
            }
            else if (m_ExtenderDataType == DataType.DateTime)
            {
                valid = ValidateDateTime();
            }
            else if (m_ExtenderDataType == DataType.Double)
            {
                valid = ValidateDouble();
            }
            else if (m_ExtenderDataType == DataType.Integer)
            {
                valid = ValidateInteger();
            }
            else if (m_ExtenderDataType == DataType.Single)
            {
                valid = ValidateSingle();
            }
            else if (m_ExtenderDataType == DataType.Time)
            {
                valid = ValidateTime();
            }
            else
            {
                valid = ValidateString();
            }
            // The error event carries this validator, so a handler can see which rule failed.
            if (!valid)
            {
                //invokes events
                Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
            }
            // Raised for every value that reaches a type check, pass or fail, after any error
            // event.
            Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
            return valid;
        }

        /// <summary>
        /// TypeConverter's string conversion falls back to ToString, so the validator shows as
        /// empty text where it is displayed as an expandable property.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// With no date pattern set, DateTime.Parse uses the current culture; otherwise ParseExact
        /// uses the pattern and the invariant culture, and the bounds are parsed the same way. Only
        /// the date parts are compared, so a value on the upper bound's day passes at any time of
        /// day. An empty bound widens to DateTime.MinValue or MaxValue.
        /// </summary>
        protected virtual bool ValidateDate()
        {
            DateTime c;
            try
            {
                if (Extender.RegionalSettings.DatePattern == string.Empty)
                {
                    c = DateTime.Parse(this.GetControlValueText());
                }
                else
                {
                    c = DateTime.ParseExact(this.GetControlValueText(), Extender.RegionalSettings.DatePattern,CultureInfo.InvariantCulture);
                }
            }
            catch
            {
                return false;
            }
            DateTime range;
            if (m_Lower == string.Empty)
            {
                range = DateTime.MinValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.DatePattern == string.Empty)
                    {
                        range = DateTime.Parse(m_Lower);
                    }
                    else
                    {
                        range = DateTime.ParseExact(m_Lower, Extender.RegionalSettings.DatePattern, CultureInfo.InvariantCulture);
                    }
                }
                catch
                {
                    return false;
                }
            }
            DateTime time2;
            if (m_Upper == string.Empty)
            {
                time2 = DateTime.MaxValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.DatePattern == string.Empty)
                    {
                        time2 = DateTime.Parse(m_Upper);
                    }
                    else
                    {
                        time2 = DateTime.ParseExact(m_Upper, Extender.RegionalSettings.DatePattern, CultureInfo.InvariantCulture);
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (c.Date >= range.Date)
            {
                if (c.Date <= time2.Date)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Works like ValidateDate but with the date-time pattern and a full comparison. A value on
        /// the upper bound's day but later than its time therefore fails.
        /// </summary>
        protected virtual bool ValidateDateTime()
        {
            DateTime c;
            try
            {
                if (Extender.RegionalSettings.DateTimePattern == string.Empty)
                {
                    c = DateTime.Parse(this.GetControlValueText());
                }
                else
                {
                    c = DateTime.ParseExact(this.GetControlValueText(), Extender.RegionalSettings.DateTimePattern,
                                            CultureInfo.InvariantCulture);
                }
            }
            catch
            {
                return false;
            }
            DateTime range;
            if (m_Lower == string.Empty)
            {
                range = DateTime.MinValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.DateTimePattern == string.Empty)
                    {
                        range = DateTime.Parse(m_Lower);
                    }
                    else
                    {
                        range = DateTime.ParseExact(m_Lower, Extender.RegionalSettings.DateTimePattern,
                                                    CultureInfo.InvariantCulture);
                    }
                }
                catch
                {
                    return false;
                }
            }
            DateTime time2;
            if (m_Upper == string.Empty)
            {
                time2 = DateTime.MaxValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.DateTimePattern == string.Empty)
                    {
                        time2 = DateTime.Parse(m_Upper);
                    }
                    else
                    {
                        time2 = DateTime.ParseExact(m_Upper, Extender.RegionalSettings.DateTimePattern,
                                                    CultureInfo.InvariantCulture);
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (c >= range)
            {
                if (c <= time2)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// With an empty separator setting, double.Parse uses the current culture. Otherwise a new
        /// NumberFormatInfo, invariant apart from the replaced decimal separator, is used with
        /// NumberStyles.Float, which accepts a sign, a decimal point and an exponent but no group
        /// separators. With separator ",", "3,5" parses to 3.5, while "1.000,5" fails and the check
        /// returns false.
        /// </summary>
        protected virtual bool ValidateDouble()
        {
            
            double value;
            try
            {
                if (Extender.RegionalSettings.DecimalSeparator == string.Empty)
                {
                    value = double.Parse(this.GetControlValueText());
                }
                else
                {
                    NumberFormatInfo fi = new NumberFormatInfo();
                    fi.NumberDecimalSeparator = Extender.RegionalSettings.DecimalSeparator;
                    value = double.Parse(this.GetControlValueText(), 
                                            NumberStyles.Float,fi);
                }
            }
            catch
            {
                return false;
            }
            double range;
            if (m_Lower == string.Empty)
            {
                range = double.MinValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.DecimalSeparator == string.Empty)
                    {
                        range = double.Parse(m_Lower);
                    }
                    else
                    {
                        NumberFormatInfo fi = new NumberFormatInfo();
                        fi.NumberDecimalSeparator = Extender.RegionalSettings.DecimalSeparator;
                        range = double.Parse(m_Lower,NumberStyles.Float,fi);
                    }
                }
                catch
                {
                    return false;
                }
            }
            double upper;
            if (m_Upper == string.Empty)
            {
                upper = double.MaxValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.DecimalSeparator == string.Empty)
                    {
                        upper = double.Parse(m_Upper);
                    }
                    else
                    {
                        NumberFormatInfo fi = new NumberFormatInfo();
                        fi.NumberDecimalSeparator = Extender.RegionalSettings.DecimalSeparator;
                        upper = double.Parse(m_Upper, NumberStyles.Float, fi);
                    }
                }
                catch
                {
                    return false;
                }
            }
            // Both bounds are inclusive: with lower "1" and upper "10", the text "10" passes and
            // "10.5" fails.
            if (value >= range)
            {
                if (value <= upper)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Uses int.Parse with the current culture and ignores regional settings. Text with a
        /// decimal point, such as "3.0", fails to parse. Text beyond the int range throws
        /// OverflowException, which the catch turns into false.
        /// </summary>
        protected virtual bool ValidateInteger()
        {
            int num;
            try
            {
                num = int.Parse(this.GetControlValueText());
            }
            catch
            {
                return false;
            }
            // The initial zero is always replaced: an empty bound becomes int.MinValue, and any
            // other text is either parsed or ends the check.
            int lower = 0;
            if (m_Lower == string.Empty)
            {
                lower = int.MinValue;
            }
            else
            {
                try
                {
                    lower = int.Parse(m_Lower);
                }
                catch
                {
                    return false;
                }
            }
            int upper = 0;
            if (m_Upper == string.Empty)
            {
                upper = int.MaxValue;
            }
            else
            {
                try
                {
                    upper = int.Parse(m_Upper);
                }
                catch
                {
                    return false;
                }
            }
            if (num >= lower)
            {
                if (num <= upper)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Mirrors ValidateInteger for float. Parsing uses the current culture and ignores the
        /// DecimalSeparator setting that ValidateDouble honours.
        /// </summary>
        protected virtual bool ValidateSingle()
        {
            float num;
            try
            {
                num = float.Parse(this.GetControlValueText());
            }
            catch
            {
                return false;
            }
            float range;
            if (m_Lower == string.Empty)
            {
                range = float.MinValue;
            }
            else
            {
                try
                {
                    range = float.Parse(m_Lower);
                }
                catch
                {
                    return false;
                }
            }
            float upper;
            if (m_Upper == string.Empty)
            {
                upper = float.MaxValue;
            }
            else
            {
                try
                {
                    upper = float.Parse(m_Upper);
                }
                catch
                {
                    return false;
                }
            }
            if (num >= range)
            {
                if (num <= upper)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// String data has no range to check, so it always passes. Being virtual, it can be
        /// overridden to compare texts.
        /// </summary>
        protected virtual bool ValidateString()
        {
            return true;
        }
        /// <summary>
        /// Compares only TimeOfDay, so the date parts of the value and the bounds are ignored. An
        /// empty lower bound gives 00:00 and an empty upper bound gives the last tick before
        /// midnight. The range does not wrap: with lower 22:00 and upper 02:00, no time is both at
        /// least 22:00 and at most 02:00, so every value fails.
        /// </summary>
        protected virtual bool ValidateTime()
        {
            DateTime c;
            try
            {
                if (Extender.RegionalSettings.TimePattern == string.Empty)
                {
                    c = DateTime.Parse(this.GetControlValueText());
                }
                else
                {
                    c = DateTime.ParseExact(this.GetControlValueText(), Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
                }
            }
            catch
            {
                return false;
            }
            DateTime range;
            if (m_Lower == string.Empty)
            {
                range = DateTime.MinValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.TimePattern == string.Empty)
                    {
                        range = DateTime.Parse(m_Lower);
                    }
                    else
                    {
                        range = DateTime.ParseExact(m_Lower, Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
                    }
                }
                catch
                {
                    return false;
                }
            }
            DateTime time2;
            if (m_Upper == string.Empty)
            {
                time2 = DateTime.MaxValue;
            }
            else
            {
                try
                {
                    if (Extender.RegionalSettings.TimePattern == string.Empty)
                    {
                        time2 = DateTime.Parse(m_Upper);
                    }
                    else
                    {
                        time2 = DateTime.ParseExact(m_Upper, Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
                    }
                }
                catch
                {
                    return false;
                }

            }
            if (c.TimeOfDay >= range.TimeOfDay)
            {
                if (c.TimeOfDay <= time2.TimeOfDay)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        // Properties
        [DefaultValue(DataType.String), Description("Gets/Sets DataType of the validation.")]
        public DataType DataType
        {
            get
            {
                return m_ExtenderDataType;
            }
            // Every set raises DataTypeChange, even when the value is unchanged.
            set
            {
                m_ExtenderDataType = value;
                if(DataTypeChange != null)
                    DataTypeChange(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stored as entered. The text is only parsed at validation time, under whichever DataType
        /// is then current, so bad text shows up as a failed check rather than an error here.
        /// </summary>
        [Description("Gets/Sets Lower bound of the validation.")]
        [Localizable(true)]
        [DefaultValue("")]
        public string Lower
        {
            get
            {
                return m_Lower;
            }
            set
            {
                m_Lower = value;
            }
        }

        /// <summary>
        /// Parsed at validation time like Lower; empty means no upper limit.
        /// </summary>
        [Localizable(true)]
        [Description("Gets/Sets Upper bound of the validation.")]
        [DefaultValue("")]
        public string Upper
        {
            get
            {
                return m_Upper;
            }
            set
            {
                m_Upper = value;
            }
        }

        [DefaultValue(false)]
        [Description("Gets/Sets whether the validation is enabled.")]
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }

        /// <summary>
        /// Raised by the DataType setter. Being internal, it can only be subscribed to from within
        /// this assembly.
        /// </summary>
        internal event EventHandler DataTypeChange;
    }

    /// <summary>
    /// Lets the designer's code serializer turn a RangeValidator into constructor code.
    /// </summary>
    [Serializable]
    internal sealed class RangeValidatorConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// For a RangeValidator, returns a descriptor for the public parameterless constructor with
        /// isComplete false. The serializer therefore writes a new RangeValidator() and then sets
        /// the remaining properties separately. The type is matched by its exact full name, so a
        /// subclass goes to the base conversion instead.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if ((destinationType == typeof(InstanceDescriptor)) && (value.GetType().FullName == "ObriRex.EntrySet.Extenders.ValidationExtender.RangeValidator"))
            {
                return new InstanceDescriptor(typeof(RangeValidator).GetConstructor(Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
