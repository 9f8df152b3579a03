namespace ObriRex.ActionSet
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
            // Goes through the public property, so setting the property directly has the same
            // effect.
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
            // Returns only a file name, not a full path, so callers decide which folder it is
            // looked up in.
            return "ObriRex.ActionSet.2011-01.lic";
        }

		public static string RunTimeLicenseKey
		{
			get{ return m_RuntimeKey; }
			set{ m_RuntimeKey = value;}
		}	
	
	}
}
