// Stand-in for the licensing kit's EncryptedLicenseProvider, which cannot be had here.
// It grants no licence to any key, ever: every check fails and every install is refused,
// so the ObriRex controls always run on their evaluation path.
using System;
using System.ComponentModel;

namespace LicenseKit
{
    public class EncryptedLicenseProvider : LicenseProvider
    {
        static string m_Parameters;

        /// <summary>
        /// Sets the product's licence parameters (its public key and signatures) for the checks that follow.
        /// </summary>
        public static void SetParameters(string licenseParameters)
        {
            m_Parameters = licenseParameters;
        }

        /// <summary>
        /// True when both arrays hold the same bytes in the same order.
        /// </summary>
        public static bool ArrayEqual(byte[] a, byte[] b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }

        /// <summary>
        /// No licence is ever valid: LicenseManager.IsValid answers false for every type.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (allowExceptions)
                throw new LicenseException(type, instance, "No valid licence is installed for " + type.Name + ".");
            return null;
        }

        /// <summary>
        /// The key of the installed licence; none is ever installed.
        /// </summary>
        public string GetLicenseKey()
        {
            return null;
        }

        /// <summary>
        /// The runtime key that goes with an installed licence key; with none installed it is empty.
        /// </summary>
        public string GetPublicRuntimeKey(string licenseKey)
        {
            return string.Empty;
        }

        /// <summary>
        /// Refuses the key: no licence is installed and null is returned.
        /// </summary>
        public License InstallLicense(string licenseKey)
        {
            return null;
        }

        /// <summary>
        /// Refuses the key for the given type: null is returned.
        /// </summary>
        public License InstallLicense(Type type, string licenseKey)
        {
            return null;
        }
    }
}
