using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// ListValidator - validates the items which are part of the list
	/// </summary>
	[ToolboxItem(false)]		//The class will not be visible in Toolbox
	[DesignTimeVisible(false)]	//The class will not be visible in designer
	[TypeConverter(typeof(ListValidatorConverter))]
	[Serializable]
	public class ListValidator: ValidatorBase
	{
		#region Overrides

		/// <summary>
		/// Validates the Text property in the underlying control
		/// </summary>
		/// <returns>Boolean</returns>
		public override bool Validate()
		{
			// A handler that sets Cancel skips the list check entirely and the control counts as
			// valid, with neither the error nor the validated event raised.
			CancelEventArgs e=new CancelEventArgs(false);	//Create a Cancel EventArg
			Extender.InvokeOnControlValidating(Control,e);	//Fire ControlValidating event
			if(e.Cancel)
				return true;		//return from the function

			bool valid=true;	//Create a new Flag to mark the control as valid

			// StringCollection.Contains compares with string equality, so matching is
			// case-sensitive and ordinal; an empty list rejects every value.
			valid=ContainsString(GetControlValueText());	//Check if the control value is a part of the list

			// The error event is raised before the validated event, so handlers of the validated
			// event run after any error handling.
			if(!valid)
				Extender.InvokeOnControlValidateError(Control,new ControlValidateErrorEventArgs(this));
							//Fire the Error event

			Extender.InvokeOnControlValidated(Control,EventArgs.Empty);	//Fire the Validated event

			return valid;		//return the flag
		}

		#endregion

		#region Public Functions
		
		/// <summary>
		/// Adds a string to the valid list
		/// </summary>
        /// <param name="listItem">String</param>
		public void AddString(string listItem)
		{
			// Duplicates are kept; RemoveString takes out only the first matching entry.
			m_List.Add(listItem);
		}
		
		/// <summary>
		/// Removes a string from valid list
		/// </summary>
        /// <param name="listItem">String</param>
		public void RemoveString(string listItem)
		{
			// Removing a string that is not in the list does nothing.
			m_List.Remove(listItem);
		}
		
		/// <summary>
		/// Checks if a string is a part of the valid list
		/// </summary>
		/// <param name="value">String</param>
		/// <returns>Boolean</returns>
		public bool ContainsString(string value)
		{
			return m_List.Contains(value);
		}

		/// <summary>
		/// Gets the string value
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Returning an empty string keeps the expandable property row blank in the property
			// grid instead of showing the type name.
			return string.Empty;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets/Sets whether the validation is enabled
		/// </summary>
		[Description("Gets/Sets whether the validation is enabled.")]
		[DefaultValue(false)]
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
		/// Gets/Sets List of items
		/// </summary>
		[Description("Gets/Sets List of items in the validator.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor(typeof(ObriRex.EntrySet.Design.StringCollectionUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public StringCollection List
		{
			get
			{
				return m_List;
			}
			set
			{
				// The setter swaps the whole collection instance, so a null value here makes later
				// add, remove and contains calls throw.
				m_List=value;
			}
		}

		#endregion
		
		#region Private Variables

		bool m_Enabled;				//Flag identifying if the validation is turned on or not
		StringCollection m_List;	//Storage item for the list values

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Default Constructor which creates the content of the list
		/// </summary>
		public ListValidator()
		{
			m_List=new StringCollection();
		}

		#endregion
	}
}
