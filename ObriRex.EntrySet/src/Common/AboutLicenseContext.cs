/*
 * Provides a license context whose usage mode is always design time, whatever the real hosting
 * environment.
 */
using System.ComponentModel;

using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Common
{
	class AboutLicenseContext : LicenseContext
	{
		public AboutLicenseContext()
		{
		}

		#region LicenseContext Members

		public override LicenseUsageMode UsageMode
		{
			get { return LicenseUsageMode.Designtime; }
		}

		#endregion
	}
}
