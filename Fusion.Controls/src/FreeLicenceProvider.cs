/*
 * A licence provider that grants every request. Design-time contexts get a DesignTimeLicense and
 * all others get a RuntimeLicense, both keyed by the licensed type's GUID string. It returns a
 * licence rather than null, so LicenseManager.Validate against it does not fail for a non-null
 * type.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;

namespace Fusion.Controls
{
    internal class FreeLicenceProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) 
        {
            if (context.UsageMode == LicenseUsageMode.Designtime) 
            {
                return new DesignTimeLicense(type);
            } 
            else
            {
                return new RuntimeLicense(type);
            }
        }

        internal class RuntimeLicense : License 
        {
            private Type _Type;
            public RuntimeLicense(Type t) 
            {
                // A null type is rejected here so that LicenseKey can always read its GUID.
                if (t == null)
                {
                    throw new NullReferenceException("The licensed type reference may not be null.");
                }

                _Type = t;
            }

            public override string LicenseKey
            {
                // Gives the same key as the design-time licence for the same type.
                get { return _Type.GUID.ToString(); }
            }

            /// <summary>
            /// Holds no resources, so disposing has nothing to release.
            /// </summary>
            public override void Dispose()
            {
                // no op
            }
        }

        internal class DesignTimeLicense : License 
        {
            private Type _Type;
            public DesignTimeLicense(Type t) 
            {
                if (t == null)
                {
                    throw new NullReferenceException("The licensed type reference may not be null.");
                }

                _Type = t;
            }

            public override string LicenseKey
            {
                get { return _Type.GUID.ToString(); }
            }

            public override void Dispose()
            {
                // no op
            }
        }
    }
}
