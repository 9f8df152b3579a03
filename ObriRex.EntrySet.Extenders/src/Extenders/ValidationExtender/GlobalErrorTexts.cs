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
	/// GlobalErrorTexts class.
	/// This can be used for specifying the global error texts for the extender.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[TypeConverter(typeof(GlobalErrorTextsConverter))]	
	public class GlobalErrorTexts
	{
		private string m_Compare;
		private string m_Condition;
		private string m_DataType;
		private string m_Expression;
		private string m_Length;
		private string m_List;
		private string m_Range;
		private string m_Required;

		/// <summary>
		/// Contructor for the global error texts for the extender.
		/// </summary>
		public GlobalErrorTexts()
		{
			// Each default must equal its property's DefaultValue attribute exactly. Otherwise the
			// designer writes unchanged values into code, and Reset restores a different text.
			m_Compare = "Compare validation error";
			m_Condition = "Condition validation error";
			m_DataType = "DataType validation error";
			m_Expression = "Expression validation error";
			m_Length = "Length validation error";
			m_List = "List validation error";
			m_Range = "Range validation error";
			m_Required = "Required validation error";
		}

		/// <summary>
		/// Returns empty so the property grid shows no summary text beside the expandable entry.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		
		/// <summary>
		/// Gets/Sets error text for Compare validation.
		/// </summary>
		[Description("Gets/Sets error text for Compare validation.")]
		[DefaultValue("Compare validation error")]
		public string Compare
		{
			// A null value is stored as given; no fallback to the default text is applied here.
			get { return m_Compare; }
			set { m_Compare = value; }
		}

		/// <summary>
		/// Gets/Sets error text for Coondition validation.
		/// </summary>
		[DefaultValue("Condition validation error")]
		[Description("Gets/Sets error text for Coondition validation.")]
		public string Condition
		{
			get { return m_Condition; }
			set { m_Condition = value; }
		}

		/// <summary>
		/// Gets/Sets error text for DataType validation.
		/// </summary>
		[DefaultValue("DataType validation error")]
		[Description("Gets/Sets error text for DataType validation.")]
		public string DataType
		{
			get { return m_DataType; }
			set { m_DataType = value; }
		}

		/// <summary>
		/// Gets/Sets error text for Expression validation.
		/// </summary>
		[DefaultValue("Expression validation error")]
		[Description("Gets/Sets error text for Expression validation.")]
		public string Expression
		{
			get { return m_Expression; }
			set { m_Expression = value; }
		}

		/// <summary>
		/// Gets/Sets error text for Length validation.
		/// </summary>
		[DefaultValue("Length validation error")]
		[Description("Gets/Sets error text for Length validation.")]
		public string Length
		{
			get { return m_Length; }
			set { m_Length = value; }
		}

		/// <summary>
		/// Gets/Sets error text for List validation.
		/// </summary>
		[Description("Gets/Sets error text for List validation.")]
		[DefaultValue("List validation error")]
		public string List
		{
			get { return m_List; }
			set { m_List= value; }
		}

		/// <summary>
		/// Gets/Sets error text for Range validation.
		/// </summary>
		[Description("Gets/Sets error text for Range validation.")]
		[DefaultValue("Range validation error")]
		public string Range
		{
			get { return m_Range; }
			set { m_Range= value; }
		}

		/// <summary>
		/// Gets/Sets error text for Required validation.
		/// </summary>
		[DefaultValue("Required validation error")]
		[Description("Gets/Sets error text for Required validation.")]
		public string Required
		{
			get { return m_Required; }
			set { m_Required = value; }
		}
	}
	
	/// <summary>
	/// Serializer class for GlobalErrorTexts
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class GlobalErrorTextsConverter: ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException("null argument");
			}
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// The designer emits a call to the parameterless constructor, so the default texts
				// are set first. Each changed text is then serialized as a separate property
				// assignment.
				ConstructorInfo constructor = typeof(GlobalErrorTexts).GetConstructor(System.Type.EmptyTypes);
				if (constructor != null)
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, null, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
