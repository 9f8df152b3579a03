/*
 * Stores a static runtime license key; each assignment first passes the visual extender's license
 * parameters to the license provider.
 */
namespace ObriRex.EntrySet.Extenders {
	public sealed class Licensing {

		private static string m_Key = string.Empty;

		public static string RunTimeLicenseKey {
			get {return m_Key;}
			set {
				LicenseKit.EncryptedLicenseProvider.SetParameters(ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_LicenseParams);
				m_Key = value;
			}
		}
	}
}
