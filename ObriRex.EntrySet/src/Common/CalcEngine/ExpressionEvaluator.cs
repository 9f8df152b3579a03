/*
 * Evaluates an arithmetic expression string by pasting it into generated C# source, compiling that
 * source in memory with the CodeDOM C# provider and returning the text from ToString of an
 * instance of the compiled class. Each entry in the variable store becomes a double field of that
 * class, initialised with its current value, so the expression can name it; when the store is
 * empty, a single field ans set to 0 is declared instead. Before compiling, the expression is
 * split into tokens, and an exception is thrown unless each token is a number, an operator, a
 * parenthesis, a comma, ans, a Math member or a stored variable name. A separate static helper
 * only reports whether some source compiles.
 */
namespace ObriRex.EntrySet.Common.CalcEngine
{
    using System;
    using Microsoft.CSharp;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Compiles and evaluates the expression.
    /// </summary>
    public class ExpressionEvaluator
    {
        /// <summary>
        /// Holds the variables. Its keys become field names and its values become field
        /// initialisers, and both are read anew on every Calculate call.
        /// </summary>
        Variable m_Variables;

        public ExpressionEvaluator()
        {
            m_Variables = new Variable(); 
        }

        /// <summary>
        /// Tries to calculate the given expression.
        /// </summary>
        public string Calculate(string expression, string format)
        {
            CSharpCodeProvider codeProvider = new CSharpCodeProvider();
            ICodeCompiler compiler = codeProvider.CreateCompiler();

            CompilerParameters compilerParams = new CompilerParameters();

            compilerParams.GenerateInMemory = true;
            compilerParams.GenerateExecutable = false;
            compilerParams.IncludeDebugInformation = false;
            
            compilerParams.ReferencedAssemblies.Add("System.dll");
            string host = Process.GetCurrentProcess().MainModule.FileName;
            // Under Mono the main module is the runtime itself, not an assembly: the entry
            // assembly (or, in a domain without one, this library) is referenced instead.
            if (Type.GetType("Mono.Runtime") != null)
                host = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(ExpressionEvaluator).Assembly).Location;
            compilerParams.ReferencedAssemblies.Add(host);

            // Generate code to execute the user-entered expression.
            object evaluatedExpression = null;

            // The expression goes in unchanged inside a double cast. The format has its
            // backslashes and quotes escaped so it stays one string literal. For example, the
            // expression "2*ans" with the format "0.00" yields ((double)(2*ans)).ToString("0.00",
            // CultureInfo.InvariantCulture), which returns "0.00" while ans is 0.
            string exprCode = @"using System;
                                using System.Globalization;
 
                                          class ExpressionEvaluatorClassBuilder {

                                                                private double %MATH_VARIABLES%;

                                                                public ExpressionEvaluatorClassBuilder()
                                                                {
                                                                }

                                                                public override string ToString()
                                                                {
                                                                            return ((double)(" + expression + @")).ToString(""" + format.Replace(@"\", @"\\").Replace("\"", "\\\"") +
                                @""", CultureInfo.InvariantCulture);
                                                                }
           }";

            // variables

            string vars="ans=0";

            string[] m_vars = m_Variables.GetKeys();

            // Once the default is dropped, ans still passes the token check but is declared only
            // if it is one of the keys.
            if (m_vars.Length > 0)
                vars = "";

            // The expression is compiled as code: it may hold only numbers, operators, parentheses,
            // the variables and the members of Math, and each variable is written as a name and a number.
            foreach (Match token in Regex.Matches(expression, @"(Math\.\w+|[\d.]+(?:[eE][+-]?\d+)?|[\s+\-*/%(),]|ans\b)|[^\W\d]\w*|."))
            {
                // Group 1 captures the allowed tokens. Identifiers and any other single character
                // fall to the later alternatives and pass only when they equal a stored key, so
                // "x+Math.Sqrt(2)" passes only if x is a key.
                if (!token.Groups[1].Success && Array.IndexOf(m_vars, token.Value) < 0)
                    throw new Exception("The expression holds more than numbers, operators, variables and members of Math.");
            }

            for (int i = 0; i < m_vars.Length; i++)
            {
                // Names are written into the field declaration without quoting, so each one must
                // be a plain identifier.
                if (!Regex.IsMatch(m_vars[i], @"^[^\W\d]\w*$"))
                    throw new Exception("A variable name is not an identifier.");

                // "R" with the invariant culture gives a round-trip double text with a period as
                // the separator. For example, x=2.5 and y=3 become "x=2.5,y=3".
                vars += m_vars[i] + "=" + Convert.ToDouble(m_Variables[m_vars[i]]).ToString("R", CultureInfo.InvariantCulture);

                if (i < m_vars.Length - 1)
                    vars = vars + ",";
            }

            // The list becomes one declaration, such as "private double x=2.5,y=3;".
            exprCode = exprCode.Replace("%MATH_VARIABLES%", vars);

            CompilerResults results = compiler.CompileAssemblyFromSource(compilerParams, exprCode);

            // Errors also lists the compiler warnings (an unused variable field gives one).
            if (results.Errors.HasErrors)
            {
                throw new Exception("Failed to compile evaluation expression class.");
            }

            if (!results.Errors.HasErrors && results.CompiledAssembly != null)
            {
                // The generated class has no namespace, so its plain name finds it.
                Type expressionEvaluatorClassBuilder = results.CompiledAssembly.GetType("ExpressionEvaluatorClassBuilder");

                try
                {
                    // Creating the instance only runs the field initialisers. The expression
                    // itself is evaluated by the ToString call at the return.
                    if (expressionEvaluatorClassBuilder != null)
                        evaluatedExpression = Activator.CreateInstance(expressionEvaluatorClassBuilder);
                }
                catch (Exception e)
                {
                    // Handle possible reflection error.
                    throw e;
                }

                // Return result.
                return evaluatedExpression.ToString();
            }
            else
            {
                // Report possible compilation error.
                throw new Exception("Failed to compile evaluation expression class.");
            }
        }

        /// <summary>
        /// Compiles the source
        /// </summary>
        public static bool IsCompiled(string source)
        {
            CSharpCodeProvider codeProvider = new CSharpCodeProvider();
            ICodeCompiler compiler = codeProvider.CreateCompiler();
            
            CompilerParameters compilerParams = new CompilerParameters();

            compilerParams.GenerateInMemory = true;
            compilerParams.GenerateExecutable = false;
            
            compilerParams.ReferencedAssemblies.Add("System.dll");

            CompilerResults results = compiler.CompileAssemblyFromSource(compilerParams, source);

            // The first entry in Errors, warnings included, is traced and makes the method return
            // false.
            foreach (CompilerError err in results.Errors)
            {
                Trace.WriteLine(err.ErrorText);

                return false;
            }

            if (results.Errors.Count == 0 && results.CompiledAssembly != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the defined variables
        /// </summary>
        public Variable Variables
        {
            // Callers fill this store before calling Calculate, and changes apply from the next
            // call.
            get { return m_Variables; }
        }
    }
}
