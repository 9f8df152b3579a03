using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// Data holding class for keeping track of validation data. Behaves like an extended property on the control.
	/// </summary>
	[Serializable]
	internal class ValidationExtenderInfo
	{
		#region Private Variables

		private string m_ItemName;											//Data Item Name
		private string m_ItemId;											//Data Item Id
		private string m_ValueProperty;										//Which property should be validated
		private Control m_Control;											//Control object
		private Validator m_Validator;										//Validator object

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Parameterised constructor
		/// </summary>
		/// <param name="ctrl">Control</param>
		public ValidationExtenderInfo (Control ctrl)
		{
			// The control is fixed at construction; the Control property has no setter.
			m_Control=ctrl;	
			// The value property defaults to Text.
			m_ValueProperty="Text";
			m_ItemName=string.Empty;
			m_ItemId=string.Empty;
			// Every info object starts with its own validator, so EnabledValidators can read its
			// members without a null check unless Validator is later set to null.
			m_Validator=new Validator();
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// An empty string keeps the property grid entry blank.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the Control
		/// </summary>
		[Description("Gets/Sets Control associated with the validation data.")]
		public Control Control
		{
			get
			{
				return m_Control;
			}
		}
		
		/// <summary>
		/// Gets/Sets the Name of the item
		/// </summary>
		[Description("Gets/Sets Validation data item name.")]
		public string ItemName
		{
			get
			{
				return m_ItemName;
			}
			set
			{
				m_ItemName=value;
			}
		}
		
		/// <summary>
		/// Gets/Sets the Id of the item
		/// </summary>
		[Description("Gets/Sets Validation data item Id.")]
		public string ItemId
		{
			get
			{
				return m_ItemId;
			}
			set
			{
				m_ItemId=value;
			}
		}
		
		/// <summary>
		/// Gets/Sets the Validator object
		/// </summary>
		[Description("Gets/Sets Validation data settings.")]
		public Validator Validator
		{
			get
			{
				return m_Validator;
			}
			set
			{
				m_Validator=value;
			}
		}
		
		/// <summary>
		/// Gets/Sets the ValueProperty
		/// </summary>
		[Description("Gets/Sets Validation data value property.")]
		public string ValueProperty
		{
			get
			{
				return m_ValueProperty;
			}
			set
			{
				m_ValueProperty=value;
			}
		}

		/// <summary>
		/// Gets the Validators which are currently enabled
		/// </summary>
		internal ArrayList EnabledValidators
		{
			// A new list is built on each read, so changes to it do not affect the settings.
			get
			{
				ArrayList al=new ArrayList();

				//Check for enabled properties
				if(Validator.Compare.Enabled)
					al.Add(Validator.Compare);
				if(Validator.DataType.Enabled)
					al.Add(Validator.DataType);
				if(Validator.Expression.Enabled)
					al.Add(Validator.Expression);
				if(Validator.Length.Enabled)
					al.Add(Validator.Length);
				if(Validator.List.Enabled)
					al.Add(Validator.List);
				if(Validator.Range.Enabled)
					al.Add(Validator.Range);
				// The required check is selected by IsRequired rather than an Enabled flag like
				// the others.
				if(Validator.Required.IsRequired)
					al.Add(Validator.Required);
				if(Validator.Condition.Enabled)
					al.Add(Validator.Condition);

				// The list is in a fixed order, with the condition check last, and is empty when
				// nothing is switched on.
				return al;
			}
		}
		#endregion
	}
}
