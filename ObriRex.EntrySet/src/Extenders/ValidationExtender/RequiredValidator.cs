/*
 * Checks that the attached control holds a value, raising the extender's validating, error and
 * validated events in the same order in every branch. A CheckBox, ListBox, ListView or ComboBox is
 * judged by its selection when ValueProperty names the matching property. Every other case falls
 * back to the control's value text.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// Summary description for RequiredValidator.
	/// </summary>
	[System.Serializable, System.ComponentModel.DesignTimeVisible(false),  System.ComponentModel.TypeConverter(typeof(RequiredValidatorConverter)), System.ComponentModel.ToolboxItem(false)]
	public class RequiredValidator : ValidatorBase
	{
		private bool m_IsRequired;

		public RequiredValidator() :base()
		{
		}

		public override bool Validate()
		{
			// If a validating handler sets Cancel, the control counts as valid and no error or
			// validated event follows.
			System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);
			Extender.InvokeOnControlValidating(Control, e);
			if (e.Cancel)
				return true;
			bool result = true;
			// ValueProperty must match exactly, including case; a CheckBox with any other
			// ValueProperty falls through to the text check. Both Indeterminate and Unchecked
			// fail.
			if((Control as CheckBox)!= null && this.ValueProperty=="CheckState")
			{
				if(((CheckBox)Control).CheckState != System.Windows.Forms.CheckState.Checked)
				{
					result = false;
				}
				if(!result)
				{
					Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
				}
				Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
				return result;
			}

			if((Control as ListBox)!= null && this.ValueProperty=="SelectedIndex")
			{
				if(((ListBox)Control).SelectedIndex == -1)
				{
					result = false;
				}
				if(!result)
				{
					Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
				}
				Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
				return result;
			}

			// ListView has no SelectedIndex property, so the name only selects this branch, and
			// the test counts selected indices instead.
			if((Control as ListView)!= null && this.ValueProperty=="SelectedIndex")
			{
				if(((ListView)Control).SelectedIndices.Count == 0)
				{
					result = false;
				}
				if(!result)
				{
					Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
				}
				Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
				return result;
			}

			if((Control as ComboBox)!= null && this.ValueProperty=="SelectedIndex")
			{
				if(((ComboBox)Control).SelectedIndex == -1)
				{
					result = false;
				}
				if(!result)
				{
					Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
				}
				Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
				return result;
			}
			// Only null and the empty string fail; whitespace, such as a single space, passes.
			string s = this.GetControlValueText();
			if (s == null || s == string.Empty)
			{
				result = false;
			}
			if (!result)
			{
				Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
			}
			Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
			return result;
		}

		public override string ToString()
		{
			return string.Empty;
		}

		#region Properties
		[DefaultValue(false), Description("Gets/Sets whether the control is required to have a value.")]
		public bool IsRequired
		{
			get { return m_IsRequired; }
			set { m_IsRequired = value; }
		}
		#endregion
	}
}
