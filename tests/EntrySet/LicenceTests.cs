using System;
using LicenseKit;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class LicenceTests
    {
        [Fact]
        public void CheckRunsOnceAndRebuiltAssemblyEndsTheEvaluation()
        {
            LicenceDialogs.CloseWhenShown();
            int before = LicenceDialogs.Closed;
            using (new Label())
            using (new Label())
            {
            }
            // The first EntrySet control of the process (here or in an earlier test) opened the
            // one evaluation dialog; the second opened none.
            Assert.True(LicenceDialogs.Closed - before <= 1);

            int after = LicenceDialogs.Closed;
            using (new Button())
            {
            }
            Assert.Equal(after, LicenceDialogs.Closed);

            // No key is installed, and the unsigned rebuild fails the public key token
            // comparison, so the controls run on the expired path.
            Assert.True(RuntimeEngine.IsEval);
            Assert.Null(RuntimeEngine.LicenseKey);
            Assert.True(RuntimeEngine.EvalEnd);
        }

        [Fact]
        public void EvaluationDaysCountFromTheKeptFirstUseDate()
        {
            LicenceDialogs.CloseWhenShown();
            using (new Label())
            {
            }
            // The check used the product's evaluation key, whose first use date is kept on disk:
            // 14 evaluation days from that date, 30 for the end date.
            EvaluationMonitor monitor = new EvaluationMonitor("ESS-2009-R2-1010");
            int used = (int)(DateTime.Now.Date - monitor.FirstUseDate.Date).TotalDays;
            Assert.Equal(14 - used, RuntimeEngine.EvalDays);
            Assert.Equal(RuntimeEngine.EvalDays, RuntimeEngine.TrialDaysLeft);
            Assert.Equal(monitor.FirstUseDate.AddDays(30), RuntimeEngine.EvalEndDate);
        }
    }
}
