/*
 * Checks that the text value of the attached control has a length inside an inclusive range, and
 * reports the outcome through the extender's validating, error and validated events.
 */
using ObriRex.EntrySet;
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// Summary description for LengthValidator.
	/// </summary>
	[System.Serializable, System.ComponentModel.TypeConverter(typeof(LengthValidatorConverter)), System.ComponentModel.DesignTimeVisible(false), System.ComponentModel.ToolboxItem(false)]
	public class LengthValidator : ValidatorBase
	{
		private bool m_Enabled;
		private int m_MaxLength = 65535;
		private int m_MinLength;

		public LengthValidator() :base()
		{
		}

		public override bool Validate()
		{
			// If a validating handler sets Cancel, the check is skipped, true is returned, and
			// neither the error nor the validated event is raised.
			System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);
			Extender.InvokeOnControlValidating(Control, e);
			if (e.Cancel)
				return true;
			bool result = true;
			if (Control == null || Control.Text == null)
			{
				result = false;
			}
			else
			{
				string s = this.GetControlValueText();
				// Both bounds are inclusive. With MinLength 3 and MaxLength 10, lengths 3 to 10
				// pass while 2 and 11 fail. If MinLength exceeds MaxLength, no length passes.
				if (s.Length < m_MinLength || s.Length > m_MaxLength)
				{
					result = false;
				}
			}
			if (!result)
			{
				Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
			}
			// Raised on both pass and fail, after any error event.
			Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
			return result;
		}

		public override string ToString()
		{
			return string.Empty;
		}

		#region Properties
		[DefaultValue(false), Description("Gets/Sets whether the validator is enabled.")]
		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		[Description("Gets/Sets Maximum length of the data entered."), DefaultValue(65535)]
		public int MaxLength
		{
			get { return m_MaxLength; }
			set { m_MaxLength = value; }
		}

		[Description("Gets/Sets Minimal length of the data entered."), DefaultValue(0)]
		public int MinLength
		{
			get { return m_MinLength; }
			set { m_MinLength = value; }
		}
		#endregion
	}
}
