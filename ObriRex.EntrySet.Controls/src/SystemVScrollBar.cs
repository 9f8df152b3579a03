/*
 * Vertical scroll bar: it reports IsHorizontal as false to SystemScrollBar, and its constructor
 * hands its runtime type and itself to RuntimeEngine.Run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Creates a SystemVScrollBar.
	/// </summary>
	[ToolboxItem(true), DefaultProperty(""), DefaultEvent("Scroll")]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	[Serializable()]
	[System.Reflection.DefaultMemberAttribute("")]
	public class SystemVScrollBar : SystemScrollBar
	{
		public SystemVScrollBar()
		{
			// GetType gives the most derived type, so a subclass passes its own type here rather
			// than SystemVScrollBar.
			ObriRex.EntrySet.Controls.Design.RuntimeEngine.Run(this.GetType(), this);
		}

		protected override bool IsHorizontal
		{
			get
			{
				return false;
			}
		}
	}
}
