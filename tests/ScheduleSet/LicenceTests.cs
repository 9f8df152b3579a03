using ObriRex.ScheduleSet.Calendars;
using ObriRex.ScheduleSet.Common;
using Tests.Common;
using Xunit;

namespace Tests.ScheduleSet
{
    public class LicenceTests
    {
        [Fact]
        public void CheckRunsOnceAndRebuiltAssemblyEndsTheEvaluation()
        {
            LicenceDialogs.CloseWhenShown();
            int before = LicenceDialogs.Closed;
            using (new LightCalendar())
            using (new LightCalendar())
            {
            }
            // The first ScheduleSet control of the process (here or in an earlier test) opened
            // the one evaluation dialog; the second opened none.
            Assert.True(LicenceDialogs.Closed - before <= 1);

            int after = LicenceDialogs.Closed;
            using (new TimePicker())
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
