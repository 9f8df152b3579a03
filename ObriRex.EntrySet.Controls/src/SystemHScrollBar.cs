/*
 * Horizontal scroll bar: it reports IsHorizontal as true to SystemScrollBar, and its constructor
 * hands its runtime type and itself to RuntimeEngine.Run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Creates a SystemHScrollBar.
	/// </summary>
	[ToolboxItem(true), DefaultProperty(""), DefaultEvent("Scroll")]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	[Serializable()]
	[System.Reflection.DefaultMemberAttribute("")]
	public class SystemHScrollBar : SystemScrollBar
	{
		public SystemHScrollBar()
		{
			// GetType gives the most derived type, so a subclass passes its own type here rather
			// than SystemHScrollBar.
			ObriRex.EntrySet.Controls.Design.RuntimeEngine.Run(this.GetType(), this);
		}

		protected override bool IsHorizontal
		{
			get
			{
				return true;
			}
		}
	}
}
