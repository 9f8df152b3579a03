/*
 * Checks that the bound control holds a value. It first raises the validating event through the
 * extender, and a handler that cancels makes the control count as valid with no check. A CheckBox
 * read by CheckState must be Checked. A ListBox or ComboBox read by SelectedIndex must not be -1,
 * and a ListView needs at least one selected item. Any other case reads the value text through the
 * base class and fails on null or empty. A failure raises the error event, and every path that is
 * not cancelled raises the validated event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// RequiredValidator class.
	/// Use this validator to check if the Control does have any value.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[TypeConverter(typeof(RequiredValidatorConverter))]	
	public class RequiredValidator: ValidatorBase
	{
		private bool m_IsRequired;

		/// <summary>
		/// Constructor for the validator.
		/// </summary>
		public RequiredValidator(): base()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}		
		
		/// <summary>
		/// Validate function to check if the Control does have any value.
		/// </summary>
		/// <returns>Boolean specifying whether the validation was successful or not</returns>
		public override bool Validate()
		{
			// Cancel starts false, so the check is skipped only when a handler sets it to true.
			CancelEventArgs ceArgs = new CancelEventArgs(false);
			this.Extender.InvokeOnControlValidating(this.Control, ceArgs);
			if(ceArgs.Cancel == true)
			{
				// A cancelled validation returns without raising the error or validated events.
				return true;
			}
			
			bool retVal = true;
			
			// Both the type and the property name must match. A CheckBox read by Text falls
			// through to the generic text check, and an Indeterminate CheckState fails.
			if(Control is System.Windows.Forms.CheckBox && ValueProperty == "CheckState")
			{
				if(((System.Windows.Forms.CheckBox)Control).CheckState != System.Windows.Forms.CheckState.Checked)
				{
					retVal = false;
				}

				if (!retVal)
				{
					this.Extender.InvokeOnControlValidateError(this.Control, new ControlValidateErrorEventArgs(this));
				}
				this.Extender.InvokeOnControlValidated(this.Control, EventArgs.Empty);
				return retVal;
			}
			
			if(Control is System.Windows.Forms.ListBox && ValueProperty == "SelectedIndex")
			{
				if(((System.Windows.Forms.ListBox)Control).SelectedIndex == -1)
				{
					retVal = false;
				}

				if (!retVal)
				{
					this.Extender.InvokeOnControlValidateError(this.Control, new ControlValidateErrorEventArgs(this));
				}
				this.Extender.InvokeOnControlValidated(this.Control, EventArgs.Empty);
				return retVal;
			}
			
			if(Control is System.Windows.Forms.ListView && ValueProperty == "SelectedIndex")
			{
				// ListView has no SelectedIndex property, so this name is mapped to the count of
				// selected indices.
				if(((System.Windows.Forms.ListView)Control).SelectedIndices.Count == 0)
				{
					retVal = false;
				}

				if (!retVal)
				{
					this.Extender.InvokeOnControlValidateError(this.Control, new ControlValidateErrorEventArgs(this));
				}
				this.Extender.InvokeOnControlValidated(this.Control, EventArgs.Empty);
				return retVal;
			}
			
			if(Control is System.Windows.Forms.ComboBox && ValueProperty == "SelectedIndex")
			{
				if(((System.Windows.Forms.ComboBox)Control).SelectedIndex == -1)
				{
					retVal = false;
				}
				if (!retVal)
				{
					this.Extender.InvokeOnControlValidateError(this.Control, new ControlValidateErrorEventArgs(this));
				}
				this.Extender.InvokeOnControlValidated(this.Control, EventArgs.Empty);
				return retVal;
			}
			
			// When Control is null or the named property is missing, this throws
			// InvalidOperationException. A NumericUpDown read by Value 0 yields "0", which is not
			// empty and passes.
			string sCtrlData = this.GetControlValueText();
			if(sCtrlData == null || sCtrlData == string.Empty)
			{
				retVal = false;
			}
			
			if (!retVal)
			{
				this.Extender.InvokeOnControlValidateError(this.Control, new ControlValidateErrorEventArgs(this));
			}
			// The validated event is raised after any error event, on both failure and success.
			this.Extender.InvokeOnControlValidated(this.Control, EventArgs.Empty);
			return retVal;
		}
		
		/// <summary>
		/// Gets/Sets whether the control is required to have a value.
		/// </summary>
		[Description("Gets/Sets whether the control is required to have a value.")]
		[DefaultValue(false)]
		public bool IsRequired
		{
			get { return m_IsRequired; }
			set { m_IsRequired = value; }
		}
	}
}
