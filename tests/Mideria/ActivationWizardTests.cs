/*
 * Tests the trial and activation wizard against a registry key that belongs to one test instance
 * only. Each test gets a fresh product name, may write a first-run date under that key, and then
 * checks the static queries or drives the wizard's controls through Show and PerformClick. Dispose
 * deletes the whole key, so no first run or serial carries over into another test.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Mideria.ProductActivation;
using Tests.Common;
using Xunit;

namespace Tests.Mideria
{
    /// <summary>
    /// The activation wizard as a program starts it, each test under a product of its own in the
    /// registry (Mono keeps it under the user's home).
    /// </summary>
    public class ActivationWizardTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID; the "N"
        /// format gives 32 hex digits with no hyphens, which keeps the key name plain.
        /// </summary>
        readonly string m_Product = "Tests" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            // Passing false means no exception is thrown when the key was never created, as can
            // happen when no call wrote anything.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Mideria\" + m_Product, false);
        }

        void StoreFirstRun(DateTime firstRun)
        {
            // Overwrites value "d" with the date in the current culture's default text format,
            // which stands in for a first run on that day.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Mideria\" + m_Product))
                key.SetValue("d", firstRun.ToString());
        }

        static Control Find(Form form, string name)
        {
            // Searches nested controls too; indexing the empty result throws
            // IndexOutOfRangeException, which fails the test if a control name is wrong.
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void DaysRemainingCountsFromTheStoredFirstRun()
        {
            // With nothing stored, the first call reports the full 14 days and, as the next
            // assertion checks, writes value "d" itself.
            Assert.Equal(14, ActivationWizard.DaysRemaining(m_Product));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Mideria\" + m_Product))
                Assert.NotNull(key.GetValue("d"));

            StoreFirstRun(DateTime.Now.AddDays(-10));
            // Ten days gone leaves 14 - 10 = 4.
            Assert.Equal(4, ActivationWizard.DaysRemaining(m_Product));
            StoreFirstRun(DateTime.Now.AddDays(-20));
            // Twenty days gone would give 14 - 20 = -6; the result stops at 0.
            Assert.Equal(0, ActivationWizard.DaysRemaining(m_Product));
            // A first run after today (the clock set back) leaves one day.
            StoreFirstRun(DateTime.Now.AddDays(30));
            Assert.Equal(1, ActivationWizard.DaysRemaining(m_Product));
        }

        [Fact]
        public void CheckSerialRefusesAnotherProductCodeAndNoStoredSerial()
        {
            Assert.False(ActivationWizard.CheckSerial("XYF12345678901234567890CDEFGH0000", m_Product, "ABF"));
            Assert.False(ActivationWizard.CheckSerial("", m_Product, "ABF"));
            Assert.False(ActivationWizard.CheckSerial(m_Product, "ABF"));
        }

        [Fact]
        public void RefusedSerialStoresNothing()
        {
            LicenceDialogs.CloseWhenShown();
            int closed = LicenceDialogs.Closed;
            using (ActivationWizard wizard = new ActivationWizard(m_Product, "ABF", ""))
            {
                wizard.Show();
                Find(wizard, "TheSerialNumber").Text = "ABF12345678901234567890CDEFGH0000";
                ((Button)Find(wizard, "ActivateProduct")).PerformClick();
                // Waits up to 250 x 20 ms, about five seconds, for a dialog to be closed. DoEvents
                // pumps messages so the refusal shown by the click can appear and be closed.
                for (int i = 0; i < 250 && LicenceDialogs.Closed == closed; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                // The refusal was shown, and the options are offered again.
                Assert.True(LicenceDialogs.Closed > closed);
                Assert.True(string.IsNullOrEmpty(ActivationWizard.GetSerial(m_Product)));
                Assert.True(Find(wizard, "option2").Enabled);
            }
        }

        [Fact]
        public void ContinueToTryOnlyWhileTheTrialLasts()
        {
            StoreFirstRun(DateTime.Now.AddDays(-20));
            using (ActivationWizard wizard = new ActivationWizard(m_Product, "ABF", ""))
            {
                wizard.Show();
                // Twenty days gone means no trial is left, so the button is already disabled after
                // Show.
                Assert.False(Find(wizard, "ContinueToTry").Enabled);
            }

            StoreFirstRun(DateTime.Now);
            using (ActivationWizard wizard = new ActivationWizard(m_Product, "ABF", ""))
            {
                wizard.Show();
                ((Button)Find(wizard, "ContinueToTry")).PerformClick();
                // During the trial the click only hides the wizard; the using block still disposes
                // it.
                Assert.False(wizard.Visible);
            }
        }
    }
}
