/*
 * Holds one static flag, IsDesignActive, which starts false; both constructors are empty and the
 * class has no other members.
 */
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Printing;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators;
using ObriRex.ActionSet.Navigators.Collections;

namespace ObriRex.ActionSet.Navigators.Design
{
	/// <summary>
	/// A designer helper.
	/// </summary>
	/// <exclude/>
	internal class DesignerHelper
	{
		/// <summary>
		/// A plain public static field, so any code in the assembly can read or change it.
		/// </summary>
		public static bool IsDesignActive = false;

		#region ctor

		/// <summary>
		/// Initializes the <see cref="DesignerHelper"/> class.
		/// </summary>
		static DesignerHelper()
		{
		}

		public DesignerHelper()
		{
		}

		#endregion
	}
}
