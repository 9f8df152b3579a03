/*
 * Decides whether a licensed component runs licensed, in evaluation, or with its evaluation ended,
 * and exposes that through static properties. Run asks the .NET LicenseManager for a license.
 * Without one it counts evaluation days from the first use date that EvaluationMonitor reports and
 * shows the days left in a message box; at design time it first offers a license install dialog.
 * Every path stores its outcome in static fields, so only the first call checks. A public key
 * token comparison at the end still runs on every call and can clear the license and end the
 * evaluation.
 */
using System;
using System.ComponentModel;
using LicenseKit;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// Checks the product license and the evaluation period
	/// </summary>
    internal class RuntimeEngine
    {
        #region Eval
        /// <summary>
        /// Set once the evaluation period has run out or the token check fails; read through
        /// EvalEnd.
        /// </summary>
        static bool m_EvalEnd = false;
        /// <summary>
        /// Set by every path of the check in Run, so the check runs only once even when no license
        /// was found.
        /// </summary>
        static bool m_LicenseTested = false;
        static LF m_LF = null;
        /// <summary>
        /// Days left at the last count; negative once the period is over, and 0 until Run has
        /// counted.
        /// </summary>
        static int m_EvalDays = 0;
        #endregion

        #region License System
        // ActionSet's licence parameters (its public key and signatures) are empty; the licensing
        // kit grants no licence whatever they hold.
        private static string m_LicenseParams = "<LicenseParameters></LicenseParameters>";

        /// <summary>
        /// The license that Run found; null means evaluation mode, which IsEval reports.
        /// </summary>
        private static System.ComponentModel.License m_License;
        internal static void SetParameters()
        {
            EncryptedLicenseProvider.SetParameters(m_LicenseParams);
        }

        /// <summary>
        /// Runs the sertifikation
        /// </summary>
        /// <param name="typeOf">The type that validate</param>
        /// <param name="instance">The instance that validate</param>
        public static void Run(Type typeOf, object instance)
        {
            #region License code
            // Run works on local copies of the cached state and writes them back in each branch.
            License lic = m_License;
            bool licenseTested = m_LicenseTested;
            bool evalEnd = m_EvalEnd;
            string lp = m_LicenseParams;


            // Passed to each EvaluationMonitor below, so all three day counts read the same first
            // and last use dates.
            string key = "ASS-2011-R1-1010";
            string evalEnded = "ObriRex ActionSet Evaluation has expired. Features are disabled.\n" +
                "If you have already licensed the product, please make sure you use Runtime Key to license the product properly.";
            string evalEnded2 = "ObriRex ActionSet Evaluation has expired, design features will be disabled.\n" +
                "If you have already licensed the product, please make sure you use Runtime Key to license the product properly.";
            string evalInfo = "ObriRex ActionSet Evaluation {0} days left.";
            string product = "ObriRex ActionSet";


            // Runs only on the first call: afterwards either a license is cached or licenseTested
            // has been stored as true.
            if (lic == null && !licenseTested)
            {
                licenseTested = true;
                EncryptedLicenseProvider.SetParameters(lp);
                // On failure, runtime and design time take different paths: runtime counts the
                // evaluation and tells the days left, while design time offers the install dialog
                // first.
                if (!LicenseManager.IsValid(typeOf, instance, out lic))
                {
                    if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)
                    {
                        // At runtime there is no install dialog; a missing license goes straight
                        // to the day count.
                        if (lic == null)
                        {
                            EvaluationMonitor monitor = new EvaluationMonitor(key);
                            // The current date is never taken as earlier than the last use date,
                            // so setting the clock back gives no days back.
                            DateTime cDate = DateTime.Now.Date;
                            if (cDate < monitor.LastUseDate.Date)
                                cDate = monitor.LastUseDate.Date;
                            TimeSpan ts = new TimeSpan(cDate.Ticks - monitor.FirstUseDate.Date.Ticks);
                            // With first use on day 0 and today day 9, ts is 9 days and 5 days
                            // remain; on day 15 the count is -1 and the evaluation ends.
                            m_EvalDays = 14 - (int)ts.TotalDays;
                            // The count has to drop below zero, so day 14 still shows "0 days
                            // left".
                            if (m_EvalDays < 0)
                            {
                                System.Windows.Forms.MessageBox.Show(evalEnded, "Evaluation period",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                                evalEnd = true;
                            }
                            else
                                System.Windows.Forms.MessageBox.Show(String.Format(evalInfo, m_EvalDays), "Evaluation period",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // At design time the user may install a license first; the dialog returns
                        // it, or null.
                        LicenseInstallForm dlg = new LicenseInstallForm();
                        lic = dlg.ShowDialog(product, typeOf);
                        System.Windows.Forms.Application.DoEvents();
                        // Without a license from the dialog, the same 14-day count runs, but the
                        // expiry message mentions design features.
                        if (lic == null)
                        {
                            EvaluationMonitor monitor = new EvaluationMonitor(key);
                            DateTime cDate = DateTime.Now.Date;
                            if (cDate < monitor.LastUseDate.Date)
                                cDate = monitor.LastUseDate.Date;
                            TimeSpan ts = new TimeSpan(cDate.Ticks - monitor.FirstUseDate.Date.Ticks);
                            m_EvalDays = 14 - (int)ts.TotalDays;
                            if (m_EvalDays >= 0)
                                System.Windows.Forms.MessageBox.Show(String.Format(evalInfo, m_EvalDays), "Evaluation period",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(evalEnded2, "Evaluation period",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                                evalEnd = true;
                            }
                        }
                    }

                    // Stores the outcome; with m_LicenseTested now true, later calls skip the
                    // check.
                    m_License = null;
                    m_LicenseTested = licenseTested;
                    m_EvalEnd = evalEnd;

                }
                else
                {
                    // A valid license that counts as free still gets a day count, 30 days instead
                    // of 14.
                    EncryptedLicense el = lic as EncryptedLicense;
                    if (el != null && el.FreeLicense)
                    {
                        EvaluationMonitor monitor = new EvaluationMonitor(key);
                        DateTime cDate = DateTime.Now.Date;
                        if (cDate < monitor.LastUseDate.Date)
                            cDate = monitor.LastUseDate.Date;
                        TimeSpan ts = new TimeSpan(cDate.Ticks - monitor.FirstUseDate.Date.Ticks);
                        // A free license gets 30 days counted from the same first use date.
                        m_EvalDays = 30 - (int)ts.TotalDays;
                        if (m_EvalDays < 0)
                        {
                            System.Windows.Forms.MessageBox.Show(evalEnded, "Evaluation period",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);

                            // Once a free license has run out, the install dialog is offered
                            // again, without its get-key button; a license entered there replaces
                            // the free one.
                            LicenseInstallForm dlg = new LicenseInstallForm();
                            dlg.btnGetKey.Visible = false;
                            lic = dlg.ShowDialog(product, typeOf);
                            if (lic == null)
                            {
                                m_License = null;
                                evalEnd = true;
                                m_LicenseTested = true;
                                m_EvalEnd = true;
                            }
                            else
                            {
                                m_License = lic;
                                m_LicenseTested = true;
                                m_EvalEnd = false;
                            }
                        }
                        else
                        {
                            m_License = lic;
                            m_LicenseTested = true;
                            m_EvalEnd = false;
                        }
                    }
                    else
                    {
                        // Any other valid license is stored, and the evaluation counts as not
                        // ended.
                        m_License = lic;
                        m_LicenseTested = true;
                        m_EvalEnd = false;
                    }
                }
            }


            // Runs on every call, after the cached check: when the executing assembly's public key
            // token differs from this array, the license is dropped and the evaluation is marked
            // ended, whatever the check above decided.
            byte[] desKeyToken = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] currKeyToken = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
            if (!EncryptedLicenseProvider.ArrayEqual(desKeyToken, currKeyToken))
            {
                m_License = null;
                m_EvalEnd = true;
            }
            #endregion
        }
        #endregion

        #region Public Static - Methods
        /// <summary>
        /// Returns the embedded resource "ObriRex.ActionSet." + resourceName, or null when the
        /// assembly holds none under that name.
        /// </summary>
        public static System.IO.Stream GetResourceStream(string resourceName)
        {
            return typeof(RuntimeEngine).Assembly.GetManifestResourceStream("ObriRex.ActionSet." + resourceName);
        }
        #endregion

        #region Public Static - Properties
        /// <summary>
        /// Whether the evaluation has ended
        /// </summary>
        public static bool EvalEnd
        {
            get { return m_EvalEnd; }
        }
        /// <summary>
        /// Whether no license is installed
        /// </summary>
        public static bool IsEval
        {
            get
            {
                // Also true after the token check has cleared a license.
                return (m_License == null);
            }
        }
        public static int EvalDays
        {
            // Counted only on the evaluation and free-license paths; it stays 0 when a non-free
            // license was found.
            get { return m_EvalDays; }
        }
        #endregion

    }
}
