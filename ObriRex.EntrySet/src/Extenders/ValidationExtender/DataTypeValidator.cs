#region Using directives

// - We need this directive in order to use symbols (classes, interfaces, ...) within the
//   System namespace defined in the mscorlib assembly.
using System;

// - We need this directive in order to use symbols (classes, interfaces, ...) within the
//   System.ComponentModel namespace defined in the System assembly.
using System.ComponentModel;

// - We need this directive in order to use symbols (classes, interfaces, ...) within the
//   System.Globalization namespace defined in the mscorlib assembly.
using System.Globalization;

#endregion

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	#region DataTypeValidator

	/// <summary>
	/// Description of DataTypeValidator.
	/// </summary>
	[Serializable]
	[TypeConverterAttribute (typeof (DataTypeValidatorConverter))]
	[System.ComponentModel.ToolboxItem (false)]
	[System.ComponentModel.DesignTimeVisible (false)]
	public class DataTypeValidator : ValidatorBase
	{
		#region Private Fields

		/// <summary>
		/// Determines whether the field gets validated when calling Validate function.
		/// </summary>
		private Boolean m_Enabled;

		/// <summary>
		/// Data type to validate.
		/// </summary>
		private DataType m_ExtenderDataType;

		#endregion

		#region DataTypeChange Event

		/// <summary>
		/// Event to notify when the data type changes
		/// </summary>
		internal event EventHandler DataTypeChange;

		#endregion		

		#region Constructor

		/// <summary>
		/// The extender data type validator constructor.
		/// </summary>
		public DataTypeValidator ()
		{
			// By default the data type is set to string (no validation).
			this.m_ExtenderDataType = DataType.String;
		}

		#endregion
		
		#region Overridden functions

		/// <summary>
		/// Validates the corresponding control for installed data type validator.
		/// </summary>
		/// <returns>true if the control is validated, false if it is not validated</returns>
		public override Boolean Validate ()
		{
			// Creates new 'CancelEventArgs' argument.
			System.ComponentModel.CancelEventArgs cEvent = new System.ComponentModel.CancelEventArgs (false);

			// Validates if the OnDataTypeValidating is cancelled.
			this.Extender.InvokeOnControlValidating (this.Control, cEvent);
			// If the event is cancelled return true.
			if (cEvent.Cancel == true)
			{
				// A handler that sets Cancel skips validation, and the result counts as passed.
				// This return and the empty-text check below both exit before the error and
				// validated notifications, so neither is raised in those cases.
				return true;
			}

			// Empty controls have no meaning.
			if (this.GetControlValueText () == String.Empty)
				return true;

			// Declare a Boolean variable that represents the function result.
			Boolean vResult = true;

			// Determines the current DataTypeType and apply corresponding validation function.
			if (this.m_ExtenderDataType == DataType.Date)
			{
				// Each branch only sets vResult. After the branch, a failure raises the error
				// notification first, and the validated notification follows for both outcomes.
				vResult = this.ValidateDate ();
			}
			else if (this.m_ExtenderDataType == DataType.DateTime)
			{
				// Date, date-time and time checks share one rule. An empty pattern uses
				// DateTime.Parse with the current culture; any other pattern uses ParseExact with
				// the invariant culture, so the text must match the pattern exactly. The parsed
				// value is discarded and only success matters, and the bare catch turns any
				// exception into false.
				vResult = this.ValidateDateTime ();
			}
			else if (this.m_ExtenderDataType == DataType.Double)
			{
				vResult = this.ValidateDouble ();
			}
			else if (this.m_ExtenderDataType == DataType.Integer)
			{
				// int.Parse uses the current culture and the Int32 range, so "2147483648" throws
				// OverflowException and fails. RegionalSettings is not consulted here.
				vResult = this.ValidateInteger ();
			}
			else if (this.m_ExtenderDataType == DataType.Single)
			{
				// float.Parse also ignores DecimalSeparator and uses the current culture. On .NET
				// Framework a value beyond the Single range, such as "1e39", throws and therefore
				// fails.
				vResult = this.ValidateSingle ();
			}
			else if (this.m_ExtenderDataType == DataType.Time)
			{
				vResult = this.ValidateTime ();
			}
			else
			{
				// String, and any DataType not matched above, ends here and always passes.
				vResult = this.ValidateString ();
			}

			// Determine whether the validation fails.
			if (vResult == false)
			{
				// Invokes the OnDataTypeValidateError function to notify the error event.
				this.Extender.InvokeOnControlValidateError (this.Control, new ControlValidateErrorEventArgs (this));
			}

			// Invokes the OnDataTypeValidated function to notify the validated event.
			this.Extender.InvokeOnControlValidated (this.Control, EventArgs.Empty);

			// Returns the funtion result.
			return vResult;

		}

		/// <summary>
		/// Gets the default string representation of the object.
		/// </summary>
		/// <returns>The value as string</returns>
		public override String ToString ()
		{
			// Returns a empty string because doesn't need to be serialized into the
			// initialize component method of the form or parent container.
			return "";
		}

		#endregion
				
		#region Validation Functions

		/// <summary>
		/// Validates the date type.
		/// </summary>
		/// <returns>true if the value is date, false if it is not</returns>
		protected virtual Boolean ValidateDate ()
		{
			// Try/Catch block to determine whether the controls' text is data.
			try
			{
            	// Throw an exception if cannot parse the string because is not in the correct format.
              if (this.Extender.RegionalSettings.DatePattern == String.Empty)
                  DateTime.Parse(this.GetControlValueText());
                else
                    DateTime.ParseExact(this.GetControlValueText(), this.Extender.RegionalSettings.DatePattern, CultureInfo.InvariantCulture);
			}
			catch
			{
				// Sets the function result to false because the control's text cannot be parsed.
				return false;
			}
			// Return the function result.
			return true;
		}

		/// <summary>
		/// Validates the datetime type.
		/// </summary>
		/// <returns>true if the value is datetime, false if it is not</returns>
		protected virtual Boolean ValidateDateTime ()
        {
            // Try/Catch block to determine whether the controls' text is data time.
            try
            {
                // Throw an exception if cannot parse the string because is not in the correct format.
                if (this.Extender.RegionalSettings.DateTimePattern == String.Empty)
                    DateTime.Parse(this.GetControlValueText());
                else
                    DateTime.ParseExact(this.GetControlValueText(), this.Extender.RegionalSettings.DateTimePattern, CultureInfo.InvariantCulture);
            }
            catch
            {
                // Sets the function result to false because the control's text cannot be parsed.
                return false;
            }
            // Return the function result.
            return true;
        }

		/// <summary>
		/// Validates the double type.
		/// </summary>
		/// <returns>true if the value is double, false if it is not</returns>
		protected virtual Boolean ValidateDouble ()
        {
            // Try/Catch block to determine whether the controls' text is double.
            try
            {
                // An empty separator parses with the current culture. Otherwise a fresh
                // NumberFormatInfo starts from invariant values with only the decimal separator
                // replaced. NumberStyles.Float allows a sign, surrounding spaces, a decimal point
                // and an exponent, but no thousands separators. With separator "," the text
                // "1,5e3" parses as 1500.
                if (this.Extender.RegionalSettings.DecimalSeparator == String.Empty)
                    double.Parse(this.GetControlValueText());
                else
                {
                    // Initialize a new StringFormatInfo object.
                    NumberFormatInfo NFI = new NumberFormatInfo();

                    // Indicates the decimal separator.
                    NFI.NumberDecimalSeparator = this.Extender.RegionalSettings.DecimalSeparator;

                    // Throw an exception if cannot parse the string because is not in the correct format.
                    double.Parse(this.GetControlValueText(), NumberStyles.Float, NFI);
                }
            }
            catch
            {
                // Sets the function result to false because the control's text cannot be parsed.
                return false;
            }
            // Return the function result.
            return true;
        }

		/// <summary>
		/// Validates the integer type.
		/// </summary>
		/// <returns>true if the value is integer, false if it is not</returns>
        protected virtual Boolean ValidateInteger()
        {
            // Try/Catch block to determine whether the controls' text is int32.
            try
            {
                // Throw an exception if cannot parse the string because is not in the correct format.
                int.Parse(this.GetControlValueText());
            }
            catch
            {
                // Sets the function result to false because the control's text cannot be parsed.
                return false;
            }
            // Return the function result.
            return true;
        }

		/// <summary>
		/// Validates the single type.
		/// </summary>
		/// <returns>true if the value is single, false if it is not</returns>
        protected virtual Boolean ValidateSingle()
        {
            // Try/Catch block to determine whether the controls' text is float.
            try
            {
                // Throw an exception if cannot parse the string because is not in the correct format.
                float.Parse(this.GetControlValueText());
            }
            catch
            {
                // Sets the function result to false because the control's text cannot be parsed.
                return false;
            }
            // Return the function result.
            return true;
        }

		/// <summary>
		/// Validates the string type.
		/// </summary>
		/// <returns>true if the value is string, false if it is not</returns>
        protected virtual Boolean ValidateString()
        {
            //strings are always true
            return true;
        }

		/// <summary>
		/// Validates the time type.
		/// </summary>
		/// <returns>true if the value is time, false if it is not</returns>
        protected virtual Boolean ValidateTime()
        {
            // Try/Catch block to determine whether the controls' text is date time.
            try
            {
                // Throw an exception if cannot parse the string because is not in the correct format.
                if (this.Extender.RegionalSettings.TimePattern == String.Empty)
                    DateTime.Parse(this.GetControlValueText());
                else
                    DateTime.ParseExact(this.GetControlValueText(), this.Extender.RegionalSettings.TimePattern, CultureInfo.InvariantCulture);
            }
            catch
            {
                // Sets the function result to false because the control's text cannot be parsed.
                return false;
            }
            // Return the function result.
            return true;
        }

		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets or Sets the data type to validate.
		/// </summary>
		[DefaultValue (DataType.String)]
		[Description ("Gets/Sets The data type to validate.")]
		public DataType DataType
		{
			get
			{
				return this.m_ExtenderDataType;
			}
			set
			{
				this.m_ExtenderDataType = value;
                // Raised on every assignment, even when the value is unchanged; with no
                // subscribers nothing happens.
                if (this.DataTypeChange != null)
                {
                    // invokes the event to notify the data type changes
                    // this is used to update some styles in the extender control.
                    this.DataTypeChange(this, EventArgs.Empty);
                }
			}
		}

		/// <summary>
		/// Gets or Sets whether the validation is enabled or not.
		/// </summary>
        [Description("Gets/Sets whether the validation is enabled.")]
        [DefaultValue(false)]
		public Boolean Enabled 
		{
			get 
			{
				return this.m_Enabled;
			}
			set 
			{
				this.m_Enabled = value;
			}
		}

		#endregion
	}

	#endregion
	
	#region RegionalSettings

	/// <summary>
	/// Specifies the regional settings used for validation class
	/// </summary>
	[Serializable]
	[ToolboxItem (false)]
	[TypeConverterAttribute (typeof (RegionalSettingsConverter))]
	[DesignTimeVisible (false)]
	public class RegionalSettings
	{
		#region Dates and Decimal separators

		/// <summary>Private storage value</summary>
		private string m_TimePattern = "HH:mm"; // default value - do not localize !!!
		/// <summary>Private storage value</summary>
		private string m_DateTimePattern = "d.M.yyyy HH:mm";   // default value - do not localize !!!
		/// <summary>Private storage value</summary>
		private string m_DatePattern = "d.M.yyyy"; // default value - do not localize !!!
		/// <summary>Private storage value</summary>
		private string m_DecimalSeparator = ".";

		/// <summary>
		/// The regional settings constructor
		/// </summary>
		public RegionalSettings()
		{
		}

		/// <summary>
		/// Getting the empty string because doesn't need to serialize to initialize component
		/// </summary>
		/// <returns>String emply for serialisation</returns>
		public override string ToString()
		{
			return "";
		}
		
		/// <summary>
		/// DateTime pattern. This parameter is used when for datetime parsing operations
		/// </summary>
        [Editor (typeof (ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design.ValidationExtenderDateTimePatternUIEditor), typeof (System.Drawing.Design.UITypeEditor))]
        [Localizable(true)]
        [Description("Pattern for the date time parsing operations")]
		public string DateTimePattern
		{
			get{	return this.m_DateTimePattern;}
			// Any string is accepted here. An empty value switches date-time checks to
			// culture-dependent parsing; null makes ParseExact throw, so every non-empty value
			// then fails.
			set{	this.m_DateTimePattern = value;}
		}

		/// <summary>
		/// Date pattern. This parameter is used when for date parsing operations
		/// </summary>
        [Description("Pattern for the date parsing operations")]
        [Localizable(true)]
        [Editor(typeof(ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design.ValidationExtenderDatePatternUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string DatePattern
		{
			get{	return this.m_DatePattern;  }
			// Same rule as DateTimePattern: empty means culture-dependent parsing, and null makes
			// every non-empty value fail.
			set {	this.m_DatePattern = value; }
		}

		/// <summary>
		/// Time pattern. This parameter is used when for time parsing operations
		/// </summary>
        [Editor(typeof(ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design.ValidationExtenderTimePatternUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(true)]
        [Description("Pattern for the time parsing operations")]
		public string TimePattern
		{
			get{	return this.m_TimePattern;  }
			 // Same empty and null rule as the other patterns. With the default "HH:mm",
			 // ParseExact accepts "09:05"; the date part of the parsed value is never used.
			 set{	this.m_TimePattern = value; }
		}
	
		/// <summary>
		/// Custom decimal separator. This parameter is used when for double parsing operations
		/// </summary>
        [Editor(typeof(ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design.ValidationExtenderDecimalSeparatorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Decimal separator for double parsing operations")]
        [Localizable(true)]
        public string DecimalSeparator
        {
			get{	return this.m_DecimalSeparator;  }
			// An empty value selects current-culture parsing. A null value makes the
			// NumberDecimalSeparator assignment in ValidateDouble throw, which is caught there, so
			// every non-empty number then fails.
			set{	this.m_DecimalSeparator = value; }
		}
        #endregion
	}

	#endregion
	
	#region ErrorMode

	/// <summary>
	/// Specifies the error mode used for validation class
	/// </summary>
	[Serializable]
	[System.ComponentModel.ToolboxItem (false)]
	[System.ComponentModel.DesignTimeVisible (false)]
	[TypeConverterAttribute (typeof (ErrorModeConverter))]
	public class ErrorMode
	{
		#region Private Field Members

		/// <summary>
		/// Error mode of the control
		/// </summary>
		private ErrorModeType m_Mode = ErrorModeType.ErrorProvider;

		/// <summary>
		/// Style of this error mode
		/// </summary>
		private ErrorModeStyle m_Style = new ErrorModeStyle ();

		#endregion
		
		#region Constructor		

		/// <summary>
		/// The error mode constructor.
		/// </summary>
		public ErrorMode ()
		{
		}

		#endregion
	
		#region Overridden Functions		

		/// <summary>
		/// Gets the default string representation of the object.
		/// </summary>
		/// <returns>The value as string</returns>
		public override string ToString()
		{
			// Returns a empty string because doesn't need to be serialized into the
			// initialize component method of the form or parent container.
			return "";
		}

		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets or Sets error mode of the control
		/// </summary>
        [Description("Gets/Sets error mode of the control.")]
        [DefaultValue(ErrorModeType.ErrorProvider)]
		public ErrorModeType Mode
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
		/// Gets or sets error mode style of the control.
		/// </summary>
        [Description("Gets/Sets error mode style of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ErrorModeStyle Style
		{
			// Content serialization makes the designer write code that sets members of the
			// existing Style instead of assigning a new instance. The field is created at
			// construction, so that instance exists unless null is assigned through the setter.
			get
			{
				return this.m_Style;
			}
            set
			{
				this.m_Style = value;
			}
		}
		
		#endregion
	}
	
	#endregion
}
