/*
 * Opens embedded manifest resources by name from the assembly that defines HelpMeButtonCtrl.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls.Common
{
	internal class Helper
	{
		public static Stream GetResourceStream(string resourceName)
		{
			Assembly assembly = Assembly.GetAssembly(typeof(Design.HelpMeButtonCtrl));
			// The namespace prefix is prepended, so "x.png" looks up
			// "ObriRex.EntrySet.Controls.x.png". The call returns null when no such resource
			// exists.
			return assembly.GetManifestResourceStream("ObriRex.EntrySet.Controls." + resourceName);
		}
	}
}
