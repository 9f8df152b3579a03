/*
 * Validates a control by turning a condition into a Visual Basic boolean expression and running
 * it. Validate first lets the extender's validating handlers cancel. It then replaces each "[id]"
 * placeholder with the value text of the matching control, taken from every control the extender
 * returns, and compiles and invokes the expression in memory. A false result is reported through
 * the extender's error event before the validated event is raised.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.CodeDom.Compiler;
using System.Reflection;
using System.Text.RegularExpressions;

#endregion

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// Validator that checks a condition expression.
	/// </summary>
	[Serializable]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverterAttribute(typeof(ConditionValidatorConverter)) ]
	public class ConditionValidator: ValidatorBase 
	{
		#region Variables

		bool		m_Enabled;
		string		m_ConditionExpression = string.Empty;

		#endregion
		
		#region Construction

		/// <summary>
		/// Constructor.
		/// </summary>
		public ConditionValidator()
		{
		}

		#endregion

		#region Method

		/// <summary>
		/// Validates the parameters.
		/// </summary>
		/// <returns>Returns the validate state.</returns>
		public override bool Validate()
		{
			// An empty condition passes without raising any extender event.
			if(m_ConditionExpression == string.Empty)
				return true;

			// replace parameters
			string expr = m_ConditionExpression;

			// fire event: OnValidating
			System.ComponentModel.CancelEventArgs cancel = new System.ComponentModel.CancelEventArgs();
			// A handler that sets Cancel skips the check: the method returns true and raises
			// neither the error nor the validated event.
			Extender.InvokeOnControlValidating(this.Control, cancel);
			if(cancel.Cancel)
				return true;

			// iterate trough all controls
			Control[] controls = this.Extender.GetControls();
			foreach(Control ctrl in controls)
			{
				// get value of control
				string comapreValue = GetControlValueText(ctrl, this.Extender.GetValueProperty(ctrl));
				// Each value is inserted as a literal suited to where the placeholder sits, e.g.
				// with id age and value 21, "[age] > 18" becomes "21 > 18".
				expr = ReplacePlaceholder(expr, "[" + this.Extender.GetItemId(ctrl) + "]", comapreValue);
			}

			// An exception while evaluating leaves the result true, so the control passes.
			bool res = true;
			try
			{
				res = this.Evaluate(expr);
			}
			catch
			{}
			
			if(!res)
				this.Extender.InvokeOnControlValidateError(this.Control, new ControlValidateErrorEventArgs(this));
			
			// fire event: OnValidated
			this.Extender.InvokeOnControlValidated(this.Control, EventArgs.Empty);

			// return result
			return res;
		}

		/// <summary>
		/// Overridden. Gets the string representation.
		/// </summary>
		/// <returns>Returns the string representation.</returns>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		/// <summary>
		/// Copies the text left to right and swaps every exact, case-sensitive match of the
		/// placeholder for the formatted value. inString flips at each straight or curly double
		/// quote, so a value inside a string literal is formatted differently. Inserted text is not
		/// rescanned, so a value that contains the placeholder is not expanded again.
		/// </summary>
		private static string ReplacePlaceholder(string expr, string placeholder, string value)
		{
			StringBuilder sb = new StringBuilder();
			bool inString = false;
			int i = 0;
			while (i < expr.Length)
			{
				if (string.CompareOrdinal(expr, i, placeholder, 0, placeholder.Length) == 0)
				{
					sb.Append(FormatValueLiteral(value, inString));
					i += placeholder.Length;
					continue;
				}
				char c = expr[i];
				if (c == '"' || c == '\u201C' || c == '\u201D')
					inString = !inString;
				sb.Append(c);
				i++;
			}
			return sb.ToString();
		}

		/// <summary>
		/// A null value counts as empty. Quotes in the value are doubled, as Visual Basic escapes
		/// them, and curly quotes become doubled straight quotes. Inside a literal the escaped text
		/// is returned bare. Outside one, a plain decimal such as -3.5 stays a number, while
		/// anything else, e.g. abc, becomes "abc"; an empty value becomes "" because the pattern
		/// needs a digit.
		/// </summary>
		private static string FormatValueLiteral(string value, bool inString)
		{
			if (value == null)
				value = string.Empty;
			string escaped = value.Replace("\"", "\"\"").Replace("\u201C", "\"\"").Replace("\u201D", "\"\"");
			if (inString)
				return escaped;
			if (Regex.IsMatch(value, @"^-?[0-9]+(\.[0-9]+)?\z"))
				return value;
			return "\"" + escaped + "\"";
		}

		/// <summary>
		/// Wraps the expression in If ... Then Return True Else Return False inside a generated
		/// class and compiles it to a new in-memory assembly on every call. It then creates that
		/// class by name and calls EvaluateExpression through reflection. Compile errors, a missing
		/// instance and any exception all yield false.
		/// </summary>
		private bool Evaluate(string expression)
		{
			ICodeCompiler comp = new Microsoft.VisualBasic.VBCodeProvider ().CreateCompiler ();

			// Setup params to compile mem to memory
			CompilerParameters cp = new CompilerParameters ();

			// Add assemblies for compiling
			cp.ReferencedAssemblies.Add ("system.dll");
			cp.ReferencedAssemblies.Add ("system.data.dll");
			cp.ReferencedAssemblies.Add ("system.xml.dll");
			cp.ReferencedAssemblies.Add ("system.windows.forms.dll");
			
			// have it all done in memory
			cp.GenerateExecutable = false;
			cp.GenerateInMemory   = true;

			StringBuilder sb = new StringBuilder();
			sb.Append ("Imports System \n");
			sb.Append ("Imports System.Data \n");
			sb.Append ("Imports System.Data.SqlClient \n");
			sb.Append ("Imports System.Data.OleDb \n");
			sb.Append ("Imports System.Xml \n");

			sb.Append ("Namespace ObriRex.EntrySet.Extenders.ValidationExtenderInternal \n");
			// The generated class derives from Form, which is why the Windows Forms assembly is
			// referenced and the created instance is cast to Form.
			sb.Append ("  Public Class Evaluator \n \t Inherits System.Windows.Forms.Form \n\n");
			sb.Append ("  Public Function EvaluateExpression() As Boolean \n");
			sb.Append ("If " + expression + " Then \n");
			sb.Append ("Return True \n");
			sb.Append ("Else \n");
			sb.Append ("Return False \n");
			sb.Append ("End If \n");
			sb.Append ("End Function \n End Class \n End Namespace");


			try
			{
				// Complie the source directly
				CompilerResults cr = comp.CompileAssemblyFromSource (cp, sb.ToString());

				// Check for Errors
				if (cr.Errors.HasErrors)
				{
					StringBuilder error = new StringBuilder();
					error.Append("Error Compiling Expression: ");
					foreach (CompilerError err in cr.Errors)
					{
						error.AppendFormat ("{0}\n", err.ErrorText);
					}
					return false;
				}

				// Get the Assembly from the Compiled Resluts
				Assembly a = cr.CompiledAssembly;

				// Instantiate the evaluator

				Form de = a.CreateInstance("ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Evaluator") as Form;
				if (de == null)
				{
					return false;
				}

				// Get and Invoke the EvaluateExpression Method
				MethodInfo mi = de.GetType().GetMethod ("EvaluateExpression");
				bool result = (bool)mi.Invoke (de, null);
				return result;
			}
			catch
			{
			}
			return false;
		}


		#region Properties

		/// <summary>
		/// Gets/Sets whether the validator is enabled
		/// </summary>
		[Description("Gets/Sets whether the validator is enabled"),
			DefaultValue(false)]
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
		/// Gets/Sets condition validation
		/// </summary>
		[Description("Gets/Sets condition validation"), 
			Localizable(true)]
			public string ConditionExpression
		{
			get
			{
				return m_ConditionExpression;
			}
			set
			{
				m_ConditionExpression = value;
			}
		}

		#endregion

  }
}
