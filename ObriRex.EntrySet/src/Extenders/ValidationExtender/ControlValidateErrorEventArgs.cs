/*
 * Event data naming the ValidatorBase involved in a control validation error. Empty is one shared
 * instance whose Validator is null.
 */
using System;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	[Serializable]
	public class ControlValidateErrorEventArgs : EventArgs
	{
		private ValidatorBase m_Validator;


		public ControlValidateErrorEventArgs(ValidatorBase validator)
		{
			m_Validator = validator;
		}

		public ValidatorBase Validator
		{
			get
			{
				return m_Validator;
			}
		}

		public static ControlValidateErrorEventArgs Empty
		{
			get
			{
				return m_Empty;
			}
		}
		private static ControlValidateErrorEventArgs m_Empty = 
			new ControlValidateErrorEventArgs(null);
	}
}
