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
            // The second argument is the format of the result.
            Assert.Equal("14", evaluator.Calculate("2+3*4", "0"));

            evaluator.Variables["price"] = 2.5;
            evaluator.Variables["qty"] = 4;
            // 2.5 × 4 = 10, written with the two decimals of "0.00".
            Assert.Equal("10.00", evaluator.Calculate("price*qty", "0.00"));

            // An expression that does not compile is reported, not computed.
            Assert.Throws<System.Exception>(() => evaluator.Calculate("2+", "0"));
        }
    }
}
