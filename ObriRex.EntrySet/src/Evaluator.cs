using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.CodeDom.Compiler;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Holds an expression and its display format.
	/// </summary>
	[Serializable]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverterAttribute(typeof(EvaluatorConverter))]
	public class Evaluator
	{
		#region Variables

		/// <summary>
		/// These initial values must equal the DefaultValue attributes on Expression and Format, or
		/// the designer treats a new instance as changed and serializes both.
		/// </summary>
		private string		m_Expression = string.Empty;
		private string		m_Format = "0.00";

		#endregion
	
		#region Construction

		/// <summary>
		/// Constructor.
		/// </summary>
		public Evaluator(string expression, string format)
		{
			// Both arguments are stored as given; a null is not replaced by the defaults.
			m_Expression = expression;
			m_Format = format;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public Evaluator()
		{
		}

		#endregion

		#region Method
	
		/// <summary>
		/// Overridden. Gets the string representation.
		/// </summary>
		/// <returns>Returns the string representation.</returns>
		public override string ToString()
		{
			// Returns empty text whatever Expression and Format hold.
			return string.Empty;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the expression.
		/// </summary>
		[Description("Gets or sets the expression."), 
		DefaultValue("")]
		public string Expression
		{
			get
			{
				return m_Expression;
			}

			set
			{
				m_Expression = value;
			}
		}

		/// <summary>
		/// Gets or sets the format.
		/// </summary>
		[Description("Gets or sets the format."), 
		Localizable(true),
		DefaultValue("0.00")]
		public string Format
		{
			get
			{
				return m_Format;
			}

			set
			{
				m_Format = value;
			}
		}

		#endregion

  }
}
