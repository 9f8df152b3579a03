namespace ObriRex.ScheduleSet
{
    /// <summary>
    /// Holds the runtime licence key in one static field shared by the whole process.
    /// </summary>
    public class Licensing
    {
        private static string m_RuntimeKey;

        /// <summary>
        /// Sets the RunTimeLicenseKey property.
        /// </summary>
        /// <param name="key">Runtime key to pass to assembly.</param>
        internal static void SetRuntimeKey(string key)
        {
            Licensing.RunTimeLicenseKey = key;
        }

        /// <summary>
        /// Gets the RunTimeLicenseKey property.
        /// </summary>
        /// <returns>Current RunTimeLicensing key.</returns>
        internal static string GetRuntimeKey()
        {
            return Licensing.RunTimeLicenseKey;
        }

        /// <summary>
        /// Gets the name of the license file.
        /// </summary>
        /// <returns>License file name.</returns>
        internal static string GetLicensingPath()
        {
            return "ObriRex.ScheduleSet.2011-01.lic";
        }

        public static string RunTimeLicenseKey
        {
            get { return m_RuntimeKey; }
            set { m_RuntimeKey = value; }
        }
    }
}
