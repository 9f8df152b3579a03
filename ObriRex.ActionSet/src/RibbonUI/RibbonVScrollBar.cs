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
	/// A RibbonVScrollBar control
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true),
	ToolboxBitmap(typeof(RibbonVScrollBar), "Toolbox_ActionSetRibbon.bmp")]
	public class RibbonVScrollBar : RibbonScrollBar
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonVScrollBar"/> class
		/// </summary>
		public RibbonVScrollBar()
		{
		}
		#endregion

		/// <summary>
		/// Always false: picks up/down images, vertical fills, the left gradient edge and a
		/// 15-pixel default width.
		/// </summary>
		protected override bool IsHorizontal
		{
			get
			{
				return false;
			}
		}
	}
}
