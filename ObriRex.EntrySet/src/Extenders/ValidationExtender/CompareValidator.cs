/*
 * Compares the text of the validated control against either a fixed string or a property of a
 * second control, then reports the result through the owning extender's events. Validate raises
 * the cancelable validating notification first, then lets Mode pick ValidateValue or
 * ValidateControl. That method uses DataType to choose a typed comparison helper, and the helper
 * parses both strings and applies Operator. DatePattern, DateTimePattern, TimePattern and
 * DecimalSeparator from Extender.RegionalSettings change how the helpers parse. A nested type
 * converter lets the Windows Forms designer serialize instances as a parameterless constructor
 * call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// Validator that compares the value of a control with a given value or with the value of another control.
	/// </summary>
	[Serializable, DesignTimeVisible(false), ToolboxItem(false),
		TypeConverter(typeof(CompareValidatorConverter))]
	public class CompareValidator : ValidatorBase
	{
		#region Member Declarations

		/// <summary>
		/// Starts as false, which matches the DefaultValue(false) attribute on Enabled.
		/// </summary>
		private bool m_Enabled;
		/// <summary>
		/// Read only when Mode is Control, where it supplies the reference (right-hand) operand.
		/// </summary>
		private Control m_CompareControl;
		/// <summary>
		/// Names the property of m_CompareControl whose value is read as text, and is passed with
		/// that control to ValidatorBase.GetControlValueText.
		/// </summary>
		private string m_CompareControlValueProperty;
		/// <summary>
		/// Raw reference text for Value mode, parsed again on every validation according to
		/// m_ExtenderDataType.
		/// </summary>
		private string m_Value;
		private CompareValidatorOperator m_Operator;
		private CompareValidatorMode m_Mode;
		private DataType m_ExtenderDataType;
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CompareValidator()
		{
			// These defaults must stay equal to the DefaultValue attributes on the matching
			// properties, or the designer would skip or write values wrongly.
			m_CompareControlValueProperty = "Text";
			m_Operator = CompareValidatorOperator.Equals;
			m_Mode = CompareValidatorMode.Value;
			m_ExtenderDataType = DataType.String;
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// Gets/Sets whether or not the validator is enabled.
		/// </summary>
		[Description("Specifies whether or not the validator is enabled."),
		DefaultValue(false)]
		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				// The event fires on every assignment, even when the new value equals the old one.
				m_Enabled = value;
				if(EnabledChanged != null)
					EnabledChanged(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Gets/Sets Control whose value to compare.
		/// </summary>
		[DefaultValue(null), Description("Gets/Sets Control whose value to compare.")]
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
		/// Designer serialization convention: the CompareControl reference is written to generated
		/// code only when one is set.
		/// </summary>
		private bool ShouldSerializeCompareControl()
		{
			return m_CompareControl != null;
		}

		/// <summary>
		/// Gets/Sets Name of the property of the control to compare.
		/// </summary>
		[DefaultValue("Text"), Description("Gets/Sets Name of the property of the control to compare.")]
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
		[Description("Gets/Sets Compare operator."),
		DefaultValue(CompareValidatorOperator.Equals)]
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
		[Description("Gets/Sets Type of CompareValidator."),
		DefaultValue(CompareValidatorMode.Value)]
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
		/// Value has no DefaultValue attribute, so this method alone decides serialization: null is
		/// treated as unset, while an empty string is still written.
		/// </summary>
		private bool ShouldSerializeValue()
		{
			return m_Value != null;
		}
		
		/// <summary>
		/// Gets/Sets Data type of the comparision operation.
		/// </summary>
		[Description("Gets/Sets Data type of the comparision operation."),
		DefaultValue(DataType.String)]
		public DataType DataType
		{
			get
			{
				return m_ExtenderDataType;
			}
			set
			{
				m_ExtenderDataType = value;
				// Like EnabledChanged, this fires on every assignment, including ones that leave
				// the value unchanged.
				if(DataTypeChange != null)
					DataTypeChange(this, EventArgs.Empty);
			}
		}
		private bool ShouldSerializeDataType()
		{
			// This gives the same result as DefaultValue(DataType.String), so both must change
			// together.
			return m_ExtenderDataType != DataType.String;
		}
		#endregion

		#region Event Implementations
		/// <summary>
		/// Event that is raised whenever Enabled property has changed.
		/// </summary>
		internal event EventHandler EnabledChanged;
		
		/// <summary>
		/// Event that is raised whenever DataType property has changed.
		/// </summary>
		internal event EventHandler DataTypeChange;
		#endregion

		#region Protected Methods
		/// <summary>
		/// Validates the target control.
		/// </summary>
		/// <returns>true if control is valid; otherwise false</returns>
		public override bool Validate()
		{
			// Order of notifications: validating (cancelable), then the comparison, then a
			// validate-error notification only on failure, then validated.
			CancelEventArgs ea = new CancelEventArgs(false);
			Extender.InvokeOnControlValidating(this.Control, ea);
			// A handler that sets Cancel makes the control count as valid, and neither the error
			// nor the validated notification is raised.
			if(ea.Cancel == true)
				return true;

			bool valid = true;
			// Any Mode other than Control falls through to the fixed-value comparison.
			if(m_Mode == CompareValidatorMode.Control)
				valid = this.ValidateControl();
			else
				valid = this.ValidateValue();
			
			if(!valid)
				Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));

			// Raised whether or not the comparison passed, but never after a cancel.
			Extender.InvokeOnControlValidated(this.Control, EventArgs.Empty);
			return valid;
		}
		#endregion
		
		#region Overrides

		/// <summary>
		/// Returns string representation of the object.
		/// </summary>
		/// <returns>Empty string</returns>
		public override string ToString()
		{
			// The designer shows the converter's text for this object through ToString, so the
			// property grid row stays blank while its expandable sub-properties remain visible.
			return string.Empty;
		}
		#endregion
		
		#region Private Functions
		/// <summary>
		/// Validates with Value.
		/// </summary>
		/// <returns>true if valid; otherwise false.</returns>
		protected virtual bool ValidateValue()
		{
			// In both modes the validated control's text becomes the left operand and the
			// reference becomes the right. For example, with Integer, HigherThan, Value "10" and
			// control text "12", the test is 12 > 10, which is valid.
			string compareValue1 = m_Value;
			string compareValue2 = this.GetControlValueText();

			// Each of the seven data types gets its own helper; any other DataType value throws
			// InvalidOperationException instead of returning a result.
			if(m_ExtenderDataType == DataType.Date)
				return this.ValidateControlDate(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.DateTime)
				return this.ValidateControlDateTime(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Double)
				return this.ValidateControlDouble(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Integer)
				return this.ValidateControlInteger(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Single)
				return this.ValidateControlSingle(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.String)
				return this.ValidateControlString(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Time)
				return this.ValidateControlTime(compareValue1, compareValue2);
			else
				throw new InvalidOperationException();
		}
	
		/// <summary>
		/// Validates with Control.
		/// </summary>
		/// <returns>true if valid; otherwise false.</returns>
		protected virtual bool ValidateControl()
		{
			// The reference text comes from the other control's named property, and the validated
			// control's text is compared against it exactly as in Value mode.
			string compareValue1 = ValidatorBase.GetControlValueText(m_CompareControl, m_CompareControlValueProperty);
			string compareValue2 = this.GetControlValueText();

			if(m_ExtenderDataType == DataType.Date)
				return this.ValidateControlDate(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.DateTime)
				return this.ValidateControlDateTime(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Double)
				return this.ValidateControlDouble(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Integer)
				return this.ValidateControlInteger(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Single)
				return this.ValidateControlSingle(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.String)
				return this.ValidateControlString(compareValue1, compareValue2);
			else if(m_ExtenderDataType == DataType.Time)
				return this.ValidateControlTime(compareValue1, compareValue2);
			else
				throw new InvalidOperationException();
		}

		/// <summary>
		/// The parameter names are reversed here compared with the other helpers: value holds the
		/// reference text and compareValue holds the control's text, so time1 is still the
		/// control's value.
		/// </summary>
		private bool ValidateControlTime(string value, string compareValue)
		{
			DateTime time1;

			try
			{
				// An empty TimePattern means culture-aware DateTime.Parse. Otherwise the text must
				// match the pattern exactly, read with invariant culture rules. Any parse
				// exception on either side makes validation fail.
				if(Extender.RegionalSettings.TimePattern == string.Empty)
					time1 = DateTime.Parse(compareValue);
				else
					time1 = DateTime.ParseExact(compareValue, Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
			}
			catch
			{
				return false;
			}
	
			DateTime time2;

			try
			{
				if(Extender.RegionalSettings.TimePattern == string.Empty)
					time2 = DateTime.Parse(value);
				else
					time2 = DateTime.ParseExact(value, Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
			}
			catch
			{
				return false;
			}

			// Only TimeOfDay is compared, so the date part that DateTime.Parse fills in for
			// time-only text has no effect. Any operator other than the five listed is treated as
			// inequality.
			if(m_Operator == CompareValidatorOperator.Equals)
				return (time1.TimeOfDay == time2.TimeOfDay);
			else if(m_Operator == CompareValidatorOperator.HigherThan)
				return (time1.TimeOfDay > time2.TimeOfDay);
			else if(m_Operator == CompareValidatorOperator.HigherThanOrEquals)
				return (time1.TimeOfDay >= time2.TimeOfDay);
			else if(m_Operator == CompareValidatorOperator.LessThan)
				return (time1.TimeOfDay < time2.TimeOfDay);
			else if(m_Operator == CompareValidatorOperator.LessThanOrEquals)
				return (time1.TimeOfDay <= time2.TimeOfDay);
			else
				return (time1.TimeOfDay != time2.TimeOfDay);
		}

		private bool ValidateControlString(string compareValue, string value)
		{
			// Equals is ordinal string equality, but the ordered operators use culture-sensitive
			// String.CompareTo. Any non-null text compares greater than a null reference, so with
			// Value unset, HigherThan passes for every non-null control text.
			if(m_Operator == CompareValidatorOperator.Equals)
				return (value == compareValue);
			else if(m_Operator == CompareValidatorOperator.HigherThan)
				return (value.CompareTo(compareValue) > 0);
			else if(m_Operator == CompareValidatorOperator.HigherThanOrEquals)
				return (value.CompareTo(compareValue) >= 0);
			else if(m_Operator == CompareValidatorOperator.LessThan)
				return (value.CompareTo(compareValue) < 0);
			else if(m_Operator == CompareValidatorOperator.LessThanOrEquals)
				return (value.CompareTo(compareValue) <= 0);
			else
				return (value.CompareTo(compareValue) != 0);
		}

		private bool ValidateControlSingle(string compareValue, string value)
		{
			float single1;

			try
			{
				// Single and Integer parsing ignore RegionalSettings and use the current culture's
				// number format.
				single1 = float.Parse(value);
			}
			catch
			{
				return false;
			}

			float single2;
			
			try
			{
				single2 = float.Parse(compareValue);
			}
			catch
			{
				return false;
			}
			
			// A text of NaN that parses in the current culture fails every ordered operator and
			// Equals, but passes the final inequality branch.
			if(m_Operator == CompareValidatorOperator.Equals)
				return (single1 == single2);
			else if(m_Operator == CompareValidatorOperator.HigherThan)
				return (single1 > single2);
			else if(m_Operator == CompareValidatorOperator.HigherThanOrEquals)
				return (single1 >= single2);
			else if(m_Operator == CompareValidatorOperator.LessThan)
				return (single1 < single2);
			else if(m_Operator == CompareValidatorOperator.LessThanOrEquals)
				return (single1 <= single2);
			else
				return (single1 != single2);
		}

		private bool ValidateControlInteger(string compareValue, string value)
		{
			int value1;

			try
			{
				// Text outside the Int32 range, such as "3000000000", throws OverflowException,
				// which is caught, so validation fails.
				value1 = int.Parse(value);
			}
			catch
			{
				return false;
			}

			int value2;
			
			try
			{
				value2 = int.Parse(compareValue);
			}
			catch
			{
				return false;
			}
			
			if(m_Operator == CompareValidatorOperator.Equals)
				return (value1 == value2);
			else if(m_Operator == CompareValidatorOperator.HigherThan)
				return (value1 > value2);
			else if(m_Operator == CompareValidatorOperator.HigherThanOrEquals)
				return (value1 >= value2);
			else if(m_Operator == CompareValidatorOperator.LessThan)
				return (value1 < value2);
			else if(m_Operator == CompareValidatorOperator.LessThanOrEquals)
				return (value1 <= value2);
			else
				return (value1 != value2);
		}

		private bool ValidateControlDouble(string compareValue, string value)
		{
			double v1, v2;

			try
			{
				// An empty DecimalSeparator means parsing with the current culture. Otherwise a
				// fresh NumberFormatInfo with invariant defaults is used, with only the decimal
				// separator replaced.
				if(Extender.RegionalSettings.DecimalSeparator == string.Empty)
					v1 = double.Parse(value);
				else
				{
					// Always use Invariant Style. If Arabic-SA is set and DecimalSeparator is set to '.', it replaces
					// . to Arabic separator for some reason.
					NumberFormatInfo formatInfo = new NumberFormatInfo();
					// With separator ",", the text "3,5" parses as 3.5. NumberStyles.Float allows
					// a sign, an exponent and surrounding whitespace, but no group separators, so
					// "1,000.5" fails.
					formatInfo.NumberDecimalSeparator = Extender.RegionalSettings.DecimalSeparator;
					v1 = double.Parse(value, NumberStyles.Float, formatInfo);
				}
			}
			catch
			{
				return false;
			}

			try
			{
				if(Extender.RegionalSettings.DecimalSeparator == string.Empty)
					v2 = double.Parse(compareValue);
				else
				{
					// Always use Invariant Style. If Arabic-SA is set and DecimalSeparator is set to '.', it replaces
					// . to Arabic separator for some reason.
					NumberFormatInfo formatInfo = new NumberFormatInfo();
					formatInfo.NumberDecimalSeparator = Extender.RegionalSettings.DecimalSeparator;
					v2 = double.Parse(compareValue, NumberStyles.Float, formatInfo);
				}
			}
			catch
			{
				return false;
			}
			
			// A parse failure on either side has already returned false, so unparsable text fails
			// every operator, including the inequality branch.
			if(m_Operator == CompareValidatorOperator.Equals)
				return (v1 == v2);
			else if(m_Operator == CompareValidatorOperator.HigherThan)
				return (v1 > v2);
			else if(m_Operator == CompareValidatorOperator.HigherThanOrEquals)
				return (v1 >= v2);
			else if(m_Operator == CompareValidatorOperator.LessThan)
				return (v1 < v2);
			else if(m_Operator == CompareValidatorOperator.LessThanOrEquals)
				return (v1 <= v2);
			else
				return (v1 != v2);
		}

		private bool ValidateControlDateTime(string compareValue, string value)
		{
			DateTime dt1;
			try
			{
				// Full date-and-time parse, driven by DateTimePattern in the same way that
				// TimePattern drives the time helper.
				if(Extender.RegionalSettings.DateTimePattern == string.Empty)
					dt1 = DateTime.Parse(value);
				else
					dt1 = DateTime.ParseExact(value, Extender.RegionalSettings.DateTimePattern, CultureInfo.InvariantCulture);
			}
			catch
			{
				return false;
			}

			DateTime dt2;
			
			try
			{
				if(Extender.RegionalSettings.DateTimePattern == string.Empty)
					dt2 = DateTime.Parse(compareValue);
				else
					dt2 = DateTime.ParseExact(compareValue, Extender.RegionalSettings.DateTimePattern, CultureInfo.InvariantCulture);
			}
			catch
			{
				return false;
			}
			
			// Unlike the Date and Time helpers, both the date and the time of day take part in
			// this comparison.
			if(m_Operator == CompareValidatorOperator.Equals)
				return (dt1 == dt2);
			else if(m_Operator == CompareValidatorOperator.HigherThan)
				return (dt1 > dt2);
			else if(m_Operator == CompareValidatorOperator.HigherThanOrEquals)
				return (dt1 >= dt2);
			else if(m_Operator == CompareValidatorOperator.LessThan)
				return (dt1 < dt2);
			else if(m_Operator == CompareValidatorOperator.LessThanOrEquals)
				return (dt1 <= dt2);
			else
				return (dt1 != dt2);
		}

		private bool ValidateControlDate(string compareValue, string value)
		{
			DateTime date1;

			try
			{
				// Controlled by DatePattern. With an exact pattern, any text that includes more
				// than the pattern covers fails to parse.
				if(Extender.RegionalSettings.DatePattern == string.Empty)
					date1 = DateTime.Parse(value);
				else
					date1 = DateTime.ParseExact(value, Extender.RegionalSettings.DatePattern, CultureInfo.InvariantCulture);
			}
			catch
			{
				return false;
			}

			DateTime date2;
			
			try
			{
				if(Extender.RegionalSettings.DatePattern == string.Empty)
					date2 = DateTime.Parse(compareValue);
				else
					date2 = DateTime.ParseExact(compareValue, Extender.RegionalSettings.DatePattern, CultureInfo.InvariantCulture);
			}
			catch
			{
				return false;
			}

			// Only the Date part is compared, so "2020-01-01 23:00" equals "2020-01-01 01:00"
			// under Equals.
			if(m_Operator == CompareValidatorOperator.Equals)
				return (date1.Date == date2.Date);
			else if(m_Operator == CompareValidatorOperator.HigherThan)
				return (date1.Date > date2.Date);
			else if(m_Operator == CompareValidatorOperator.HigherThanOrEquals)
				return (date1.Date >= date2.Date);
			else if(m_Operator == CompareValidatorOperator.LessThan)
				return (date1.Date < date2.Date);
			else if(m_Operator == CompareValidatorOperator.LessThanOrEquals)
				return (date1.Date <= date2.Date);
			else
				return (date1.Date != date2.Date);
		}
		#endregion
	}

	[Serializable, DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class CompareValidatorConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Advertising InstanceDescriptor support lets the code-generating serializer ask this
		/// converter how to construct the object.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
		                                 object value, Type destinationType)
		{
			// The check compares FullName exactly, so a subclass of CompareValidator is passed to
			// the base converter rather than described here.
			if(destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != typeof(CompareValidator).FullName)
				return base.ConvertTo(context, culture, value, destinationType);

			// The descriptor names the parameterless constructor and is marked incomplete (false),
			// so the serializer writes the constructor call and then separate assignments for the
			// properties that the ShouldSerialize methods and DefaultValue attributes say need
			// writing.
			return new InstanceDescriptor(typeof(CompareValidator).GetConstructor(Type.EmptyTypes), null, false);
		}
	}
}
