using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI;
using Tests.Common;
using Xunit;

namespace Tests.ActionSet
{
    public class LicenceTests
    {
        [Fact]
        public void CheckRunsOnceAndRebuiltAssemblyEndsTheEvaluation()
        {
            LicenceDialogs.CloseWhenShown();
            int before = LicenceDialogs.Closed;
            using (new RibbonButton())
            using (new RibbonButton())
            {
            }
            // The first ActionSet control of the process (here or in an earlier test) opened the
            // one evaluation dialog; later controls open none.
            Assert.True(LicenceDialogs.Closed - before <= 1);

            int after = LicenceDialogs.Closed;
            using (new Ribbon())
            {
            }
            Assert.Equal(after, LicenceDialogs.Closed);

            // No key is installed, and the unsigned rebuild fails the public key token
            // comparison, so the controls run on the expired path.
            Assert.True(RuntimeEngine.IsEval);
            Assert.True(RuntimeEngine.EvalEnd);
        }
    }
}
