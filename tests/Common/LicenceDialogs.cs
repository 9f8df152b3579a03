using System.Collections.Generic;
using System.Windows.Forms;

// The tests run one at a time: WinForms controls and their licence check share process-wide state.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Common
{
    /// <summary>
    /// Closes, as a user would, the modal dialogs that the ObriRex licence check opens on the
    /// first control it licenses (the evaluation key form, the expiry message), so that a test
    /// goes on behind the check. Call it on the test's thread before creating the first control.
    /// </summary>
    public static class LicenceDialogs
    {
        [System.ThreadStatic]
        static Timer m_Timer;

        public static int Closed { get; private set; }

        public static void CloseWhenShown()
        {
            if (m_Timer != null)
                return;
            m_Timer = new Timer();
            m_Timer.Interval = 50;
            m_Timer.Tick += delegate
            {
                List<Form> modal = new List<Form>();
                foreach (Form f in Application.OpenForms)
                    if (f.Modal)
                        modal.Add(f);
                foreach (Form f in modal)
                {
                    f.Close();
                    Closed++;
                }
            };
            m_Timer.Start();
        }
    }
}
