using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// ValidatorBase class. All validators should inherit from this class.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public abstract class ValidatorBase
	{
		/// <summary>
		/// Starts empty rather than null. ShouldSerializeErrorText treats both null and empty as
		/// "not set".
		/// </summary>
		private string m_ErrorText = string.Empty;
		
		private System.Windows.Forms.Control m_Control;
		private string m_ValueProperty;
		
		private ValidationExtender m_Extender;
		private Validator m_ValidatorParent;
		
		/// <summary>
		/// Virtual function for initializing the validator, with a control and a value property. The inheritor classes
		/// should implement this function and and call this base to intialize the control validator is linking to.
		/// </summary>
		/// <param name="ctrl">Control that this validator will validate.</param>
		/// <param name="valueProperty">Property of the control that should be used for validation.</param>
		public virtual void Initialize(Control ctrl, string valueProperty)
		{
			// Only stores the control and property name. Derived classes must call this base, or
			// Control stays null and GetControlValueText throws.
			m_Control = ctrl;
			m_ValueProperty = valueProperty;
		}
		
		/// <summary>
		/// Abstract method that all validators should implement to validate the control
		/// </summary>
		/// <returns>Bool indicating if the control was valid</returns>
		public abstract bool Validate();
		
		/// <summary>
		/// Static method to return the Validated Control Value Property as string
		/// </summary>
		/// <param name="ctrl">Control whose value is returned.</param>
		/// <param name="valueProperty">Property of the control to read; Text is used when it is not set.</param>
		public static string GetControlValueText(Control ctrl, string valueProperty)
		{
			//Throw exception if the control is null.
			if(ctrl == null)
			{
				throw new System.InvalidOperationException("Validated control cannot be null.");
			}
			
			//Set the validating value property if its not set.
			if(valueProperty == null || valueProperty == string.Empty)
			{
				// A null or empty property name falls back to Text, matching the
				// DefaultValue("Text") declared on ValueProperty.
				valueProperty = "Text";
			}
			
			//If the validating value property is Text, just return the control text.
			if(valueProperty == "Text")
			{
				return ctrl.Text;
			}
			else
			{
				//Get the validating property, and throw exception if it is not found.
				PropertyInfo prop = ctrl.GetType().GetProperty(valueProperty);
				if(prop == null)
				{
					throw new System.InvalidOperationException("Specified validating property [" + valueProperty + "] was not found in the specified control:" + ctrl.Name + " of type:" + ctrl.GetType().FullName + " to validate.");
				}
				object val = prop.GetValue(ctrl, null);

				// A null property value reads as an empty string, so a check for a required value
				// fails instead of throwing. For example, a SelectedItem of null gives "".
				if(val == null)
				{
					return string.Empty;
				}
				return val.ToString();
			}
		}

		/// <summary>
		/// Function to retrieve the text to be validated.
		/// </summary>
		public string GetControlValueText()
		{
			// Uses this validator's own Control and ValueProperty, so it throws until a control
			// has been assigned.
			return GetControlValueText(Control, ValueProperty);
		}
		
		/// <summary>
		/// Gets/Sets Control associated with the validation.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets/Sets Control associated with the validation.")]
		public System.Windows.Forms.Control Control
		{
			get { return m_Control; }
			set { m_Control = value; }
		}

		/// <summary>
		/// Gets/Sets Value property of the control being validated.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("Text")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets/Sets Value property of the control being validated.")]
		public string ValueProperty
		{
			get { return m_ValueProperty; }
			set { m_ValueProperty = value; }
		}

		/// <summary>
		/// Property for getting a reference to the ValidationExtender.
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
		public string ErrorText
		{
			get { return m_ErrorText; }
			set { m_ErrorText = value; }
		}
		
		/// <summary>
		/// Function to examine if the ErrorText property should be serialized.
		/// </summary>
		private bool ShouldSerializeErrorText()
		{
			// The designer finds this method by its name. An empty error text is left out of the
			// generated code.
			return(m_ErrorText != null && m_ErrorText != string.Empty);
		}
		
		/// <summary>
		/// Property for getting a reference to the ValidatorParent.
		/// </summary>
		protected internal Validator ValidatorParent
		{
			get { return m_ValidatorParent; }
			set { m_ValidatorParent = value; }
		}
	}
}
