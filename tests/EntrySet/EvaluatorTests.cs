/*
 * Checks that the expression evaluator computes arithmetic with operator precedence, reads values
 * set in its Variables dictionary and writes the result with the given format string, and that it
 * throws for input it will not compile. A second test runs under a German culture to show that
 * variable values are not written with that culture's decimal comma.
 */
using ObriRex.EntrySet.Common.CalcEngine;
using Xunit;

namespace Tests.EntrySet
{
    public class EvaluatorTests
    {
        [Fact]
        public void ExpressionEvaluatorComputesWithVariablesAndFormat()
        {
            ExpressionEvaluator evaluator = new ExpressionEvaluator();
            // 3*4 is taken first, giving 12 + 2 = 14.
            Assert.Equal("14", evaluator.Calculate("2+3*4", "0"));

            evaluator.Variables["price"] = 2.5;
            evaluator.Variables["qty"] = 4;
            // 2.5 * 4 = 10, written with two decimals by "0.00".
            Assert.Equal("10.00", evaluator.Calculate("price*qty", "0.00"));

            // An expression that does not compile is reported, not computed.
            Assert.Throws<System.Exception>(() => evaluator.Calculate("2+", "0"));

            // Only arithmetic is compiled: other code in the expression is refused, not run.
            Assert.Throws<System.Exception>(() => evaluator.Calculate("System.Environment.ProcessorCount", "0"));
            // Math calls pass: Math.Sqrt(4) = 2.
            Assert.Equal("2.00", evaluator.Calculate("Math.Sqrt(qty)", "0.00"));
        }

        [Fact]
        public void ExpressionEvaluatorVariablesDoNotDependOnTheCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                ExpressionEvaluator evaluator = new ExpressionEvaluator();
                evaluator.Variables["price"] = 2.5;
                Assert.Equal("5.00", evaluator.Calculate("price*2", "0.00"));
            }
            finally
            {
                // Restores the culture so later tests on this thread are not affected.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
