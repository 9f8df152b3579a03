#region Using

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Controls;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using LicenseKit;

#endregion

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A RibbonHScrollBar control
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true),
	ToolboxBitmap(typeof(RibbonHScrollBar), "Toolbox_ActionSetRibbon.bmp")]
	public class RibbonHScrollBar : RibbonScrollBar
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonHScrollBar"/> class
		/// </summary>
		public RibbonHScrollBar()
		{
		}
		#endregion


		/// <summary>
		/// Always true: picks left/right images, horizontal fills, the bottom gradient edge and a
		/// 15-pixel default height.
		/// </summary>
		protected override bool IsHorizontal
		{
			get
			{
				return true;
			}
		}
	}
}
