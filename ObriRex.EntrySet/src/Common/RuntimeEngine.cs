/*
 * Decides whether a licence is installed and how many evaluation days remain, keeping the outcome
 * in static fields that the properties read. Run validates through LicenseManager only on a call
 * that finds no stored licence and no earlier test. It then branches on runtime versus design
 * usage, showing dialogs and computing days left from the first-use date that EvaluationMonitor
 * records. Valid free licences get a 30-day window and unlicensed use a 14-day one. Every call of
 * Run ends with a public key token check that can clear the licence, whether or not it validated.
 */
using System;
using System.ComponentModel;
using LicenseKit;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Checks the product license and the evaluation period
	/// </summary>
    internal class RuntimeEngine
    {
        #region Eval
        /// <summary>
        /// Set when evaluation days fall below zero or the key token check fails; EvalEnd exposes
        /// it.
        /// </summary>
        static bool m_EvalEnd = false;
        /// <summary>
        /// Once true, Run skips validation and its dialogs for the rest of the process; only the
        /// token check still runs.
        /// </summary>
        static bool m_LicenseTested = false;
        static LF m_LF = null;
        /// <summary>
        /// Days left as last computed by Run; it stays 0 until a days calculation runs and goes
        /// negative after expiry.
        /// </summary>
        static int m_EvalDays = 0;
        #endregion

        #region License System
        /// <summary>
        /// Handed to EncryptedLicenseProvider.SetParameters by SetParameters and again inside Run
        /// before validation.
        /// </summary>
        internal static string m_LicenseParams = "<LicenseParameters><RSAKeyValue><Modulus>q3ufpJ12bvGYxhkg8EtTfdhieXduxoRJ3UDAbrbUIJDno5B5uXLTKijpsEtCQx/lceaY/RWRB1Vl6Os37iSdO8V7XDZLJBio2QFif+IXNivoldAypRg6ERDwqbaJqFt6l30AkWz6a/AmTeaCcc7Yf5S9Pk70xsM+Pnl2o3Fsix0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>ghcHh2929R8syPDvvAGS5FbiHtxPAIzjpuamieHBffS5b2w54+XOxf6gvLnAU+1bZV3QaHoTPXoR5QR4eo7XQttExx91kdddIaIo1pPpc2Gv6JdWf5Hcy/xtF8KMT07I7vH8AuqRdJjfXTldly0/Vwrm/rxuCQuEjVCfBvvOfFc=</DesignSignature><RuntimeSignature>d0jLJtaULq93tu3JNtOWqsbXvYJRTNHmbMzaCDjZaNjdE5NiiOx20gK15AHlhhUPbEYfvPInIm3JRTuaj2mz9+ZUUieOzwOMRxhQuKXHFSZZgy+jn0W1N7XJxfkOYTj6jRMKbEQrPzJc4nRU3hGPxYBIu3102RYy9kiKD9Mr9gQ=</RuntimeSignature></LicenseParameters>";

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
            // Statics are copied into locals first. The failing-validation path writes
            // licenseTested and evalEnd back together after its dialogs, while the valid path
            // writes the fields directly.
            License lic = m_License;
            bool licenseTested = m_LicenseTested;
            bool evalEnd = m_EvalEnd;
            string lp = m_LicenseParams;


            // Names the evaluation record EvaluationMonitor reads. EvalEndDate repeats the same
            // literal, so both must change together or they read different first-use dates.
            string key = "ESS-2009-R2-1010";
            string evalEnded = "ObriRex EntrySet Evaluation has expired. Features are disabled.\n" +
                "If you have already licensed the product, please make sure you use Runtime Key to license the product properly.";
            string evalEnded2 = "ObriRex EntrySet Evaluation has expired, design features will be disabled.\n" +
                "If you have already licensed the product, please make sure you use Runtime Key to license the product properly.";
            string evalInfo = "ObriRex EntrySet Evaluation {0} days left.";
            string product = "ObriRex EntrySet";


            // Validation runs only when nothing is stored and no earlier call tested; later calls
            // keep the stored state until the token check below.
            if (lic == null && !licenseTested)
            {
                licenseTested = true;
                // Parameters are set first so they are in place when IsValid consults the licence
                // provider.
                EncryptedLicenseProvider.SetParameters(lp);
                if (!LicenseManager.IsValid(typeOf, instance, out lic))
                {
                    // At runtime no licence can be installed, so only the evaluation period is
                    // checked.
                    if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)
                    {
                        if (lic == null)
                        {
                            // Days are counted from the first-use date to today, but today is
                            // raised to the last-use date when the clock reads earlier, so setting
                            // it back adds no days. Example: first use on day 0 and today day 9
                            // give 9 days and m_EvalDays 14 - 9 = 5. If the clock is moved back to
                            // day 4 after a last use on day 9, cDate stays day 9 and the result is
                            // still 5.
                            EvaluationMonitor monitor = new EvaluationMonitor(key);
                            DateTime cDate = DateTime.Now.Date;
                            if (cDate < monitor.LastUseDate.Date)
                                cDate = monitor.LastUseDate.Date;
                            TimeSpan ts = new TimeSpan(cDate.Ticks - monitor.FirstUseDate.Date.Ticks);
                            m_EvalDays = 14 - (int)ts.TotalDays;
                            // Day 14 exactly still gives 0 and counts as in evaluation; expiry
                            // starts at -1.
                            if (m_EvalDays < 0)
                            {
                                System.Windows.Forms.MessageBox.Show(evalEnded, "Evaluation period",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                                evalEnd = true;
                            }
                            else
                            {
                                // Within the period the free-key form is shown modally; its result
                                // is not read here.
                                RuntimeGetFreeKeyForm dlg = new RuntimeGetFreeKeyForm();
                                dlg.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        // At design time the install dialog returns the licence entered or null;
                        // DoEvents then processes pending window messages before any message box
                        // appears.
                        LicenseInstallForm dlg = new LicenseInstallForm();
                        lic = dlg.ShowDialog(product, typeOf);
                        System.Windows.Forms.Application.DoEvents();
                        if (lic == null)
                        {
                            EvaluationMonitor monitor = new EvaluationMonitor(key);
                            DateTime cDate = DateTime.Now.Date;
                            if (cDate < monitor.LastUseDate.Date)
                                cDate = monitor.LastUseDate.Date;
                            TimeSpan ts = new TimeSpan(cDate.Ticks - monitor.FirstUseDate.Date.Ticks);
                            m_EvalDays = 14 - (int)ts.TotalDays;
                            // At design time the days left are shown as information; after expiry
                            // evalEnd is set instead.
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

                    m_License = null;
                    m_LicenseTested = licenseTested;
                    m_EvalEnd = evalEnd;

                }
                else
                {
                    // A valid licence that is an EncryptedLicense marked FreeLicense is limited to
                    // 30 days from first use, counted with the same clamping as above. Any other
                    // valid licence is stored as it is.
                    EncryptedLicense el = lic as EncryptedLicense;
                    if (el != null && el.FreeLicense)
                    {
                        EvaluationMonitor monitor = new EvaluationMonitor(key);
                        DateTime cDate = DateTime.Now.Date;
                        if (cDate < monitor.LastUseDate.Date)
                            cDate = monitor.LastUseDate.Date;
                        TimeSpan ts = new TimeSpan(cDate.Ticks - monitor.FirstUseDate.Date.Ticks);
                        m_EvalDays = 30 - (int)ts.TotalDays;
                        // Once the free period is over, the user is told and offered the install
                        // dialog with its get-key button hidden. A licence entered there replaces
                        // the free one; otherwise the licence is cleared and the evaluation ends.
                        if (m_EvalDays < 0)
                        {
                            System.Windows.Forms.MessageBox.Show(evalEnded, "Evaluation period",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);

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
                        m_License = lic;
                        m_LicenseTested = true;
                        m_EvalEnd = false;
                    }
                }
            }


            // This check runs on every call, even after a licence is stored. The executing
            // assembly's public key token is compared with the expected token; when ArrayEqual
            // reports a difference, the licence is dropped and EvalEnd turns true, overriding
            // SetLicense and any earlier success.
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
        /// GetPublicRuntimeKey
        /// </summary>
        /// <param name="type">the type</param>
        /// <returns>A string representing the key</returns>
        public static string GetPublicRuntimeKey(Type type)
        {
            // With no stored licence the result is an empty string, unlike LicenseKey, which gives
            // null.
            if (m_License == null)
                return string.Empty;

            EncryptedLicenseProvider elp = new EncryptedLicenseProvider();

            // The provider derives the public key from the stored licence key; the type argument
            // plays no part in it.
            return elp.GetPublicRuntimeKey(m_License.LicenseKey);
        }

        /// <summary>
        /// GetPublicRuntimeKey, as the about forms call it.
        /// </summary>
        public static string GetPublicRuntimeKey()
        {
            // Delegates with RuntimeEngine's own type; the result is the same for any type passed.
            return GetPublicRuntimeKey(typeof(RuntimeEngine));
        }

        /// <summary>
        /// Keeps a licence installed from the about form; the key token comparison in Run still
        /// drops it for a rebuilt assembly.
        /// </summary>
        public static void SetLicense(License license)
        {
            // Only the licence is replaced; m_EvalEnd and m_LicenseTested keep their values, so
            // EvalEnd can stay true after a licence is set.
            m_License = license;
        }

        /// <summary>
        /// Measures a display string (see DrawUtils.MeasureDisplayString).
        /// </summary>
        public static System.Drawing.Point MeasureDisplayString(System.Drawing.Graphics graphics, string text,
            System.Drawing.Font font, int width, int height, out System.Drawing.Region regionOut)
        {
            return DrawUtils.MeasureDisplayString(graphics, text, font, width, height, out regionOut);
        }

        /// <summary>
        /// A resource of the controls, looked up under "ObriRex.EntrySet.Controls." plus its name.
        /// </summary>
        public static System.IO.Stream GetResourceStream(string resourceName)
        {
            return ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream(resourceName);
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
                // True both when no licence was ever stored and after the token check in Run
                // dropped one.
                return (m_License == null);
            }
        }
        /// <summary>
        /// Key of the installed license
        /// </summary>
        public static string LicenseKey
        {
            get
            {
                // Null, not an empty string, when no licence is stored.
                if (m_License == null)
                    return null;
                return m_License.LicenseKey;
            }
        }
        /// <summary>
        /// End date of the evaluation
        /// </summary>
        public static DateTime EvalEndDate
        {
            get
            {
                EvaluationMonitor monitor = new EvaluationMonitor("ESS-2009-R2-1010");
                // Always 30 days after the recorded first use, matching the free-licence window in
                // Run. Each access reads a new monitor, so the value does not depend on Run having
                // been called.
                return monitor.FirstUseDate.AddDays(30);
            }
        }
        public static int EvalDays
        {
            // Holds whatever Run last computed, including negative values; a licence that is not
            // free leaves it at its previous value, which is 0 if never computed.
            get { return m_EvalDays; }
        }
        /// <summary>
        /// The evaluation days left, as the about form reads them (the same value as EvalDays).
        /// </summary>
        public static int TrialDaysLeft
        {
            get { return m_EvalDays; }
        }
        #endregion

    }
}
