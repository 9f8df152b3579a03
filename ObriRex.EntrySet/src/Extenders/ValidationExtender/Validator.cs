using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// The rules of one control: one validator of each kind (compare, condition, data type,
	/// expression, length, list, range, required), the error text used when a failing rule has
	/// none, and the rules that are switched on. A data type change of the data type or compare
	/// rule is passed on through DataTypeChange.
	/// </summary>
	[Serializable]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Validator
	{
		private CompareValidator m_Compare = new CompareValidator();
		private ConditionValidator m_Condition = new ConditionValidator();
		private DataTypeValidator m_DataType = new DataTypeValidator();
		private ExpressionValidator m_Expression = new ExpressionValidator();
		private LengthValidator m_Length = new LengthValidator();
		private ListValidator m_List = new ListValidator();
		private RangeValidator m_Range = new RangeValidator();
		private RequiredValidator m_Required = new RequiredValidator();
		private string m_DefaultErrorText = string.Empty;

		/// <summary>
		/// Raised with the data type or compare rule as sender when its data type changes.
		/// </summary>
		internal event EventHandler DataTypeChange;

		public Validator()
		{
			m_DataType.DataTypeChange += new EventHandler(OnDataTypeChange);
			m_Compare.DataTypeChange += new EventHandler(OnDataTypeChange);
		}

		public override string ToString()
		{
			return string.Empty;
		}

		private void OnDataTypeChange(object sender, EventArgs e)
		{
			if (DataTypeChange != null)
				DataTypeChange(sender, e);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CompareValidator Compare { get { return m_Compare; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ConditionValidator Condition { get { return m_Condition; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataTypeValidator DataType { get { return m_DataType; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ExpressionValidator Expression { get { return m_Expression; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LengthValidator Length { get { return m_Length; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ListValidator List { get { return m_List; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RangeValidator Range { get { return m_Range; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RequiredValidator Required { get { return m_Required; } }

		/// <summary>
		/// The error text of a failing rule whose own text is empty.
		/// </summary>
		[DefaultValue("")]
		public string DefaultErrorText
		{
			get { return m_DefaultErrorText; }
			set { m_DefaultErrorText = value; }
		}

		/// <summary>
		/// The rules that are switched on, in the order they run (required counts when
		/// IsRequired is set).
		/// </summary>
		[Browsable(false)]
		public ArrayList EnabledValidators
		{
			get
			{
				ArrayList results = new ArrayList();
				if (m_Compare.Enabled) results.Add(m_Compare);
				if (m_DataType.Enabled) results.Add(m_DataType);
				if (m_Expression.Enabled) results.Add(m_Expression);
				if (m_Length.Enabled) results.Add(m_Length);
				if (m_List.Enabled) results.Add(m_List);
				if (m_Range.Enabled) results.Add(m_Range);
				if (m_Required.IsRequired) results.Add(m_Required);
				if (m_Condition.Enabled) results.Add(m_Condition);
				return results;
			}
		}
	}

	/// <summary>
	/// The error provider of the error mode: the system ErrorProvider (Provider) that shows the
	/// errors, with the icon, its alignment and padding set beside each failing control.
	/// </summary>
	[Serializable]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ErrorProvider
	{
		[NonSerialized]
		private System.Windows.Forms.ErrorProvider m_Provider = new System.Windows.Forms.ErrorProvider();
		private Icon m_ErrorIcon;
		private ErrorIconAlignment m_ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
		private int m_ErrorIconPadding;

		public override string ToString()
		{
			return string.Empty;
		}

		[Browsable(false)]
		public System.Windows.Forms.ErrorProvider Provider
		{
			get { return m_Provider; }
		}

		/// <summary>
		/// The icon shown beside a failing control; null keeps the provider's own icon.
		/// </summary>
		[DefaultValue(null)]
		public Icon ErrorIcon
		{
			get { return m_ErrorIcon; }
			set { m_ErrorIcon = value; }
		}

		[DefaultValue(ErrorIconAlignment.MiddleRight)]
		public ErrorIconAlignment ErrorIconAlignment
		{
			get { return m_ErrorIconAlignment; }
			set { m_ErrorIconAlignment = value; }
		}

		[DefaultValue(0)]
		public int ErrorIconPadding
		{
			get { return m_ErrorIconPadding; }
			set { m_ErrorIconPadding = value; }
		}
	}
}
