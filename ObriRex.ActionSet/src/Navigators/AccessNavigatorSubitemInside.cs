/*
 * Nested inside pane for an item's subitems: every entry becomes a plain
 * AccessNavigatorItemControl indented by its depth, and each entry can in turn get another nested
 * pane of this same type.
 */
using System.Windows.Forms;

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Collections;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators;
using ObriRex.ActionSet.Events;

namespace ObriRex.ActionSet.Navigators
{
	/// <summary>
	/// A pane to be used in an AccessNavigatorBar
	/// </summary>
	internal class AccessNavigatorSubitemInside : AccessNavigatorItemInside
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public AccessNavigatorSubitemInside(NavigatorGroup associatedGroup, NavigatorGroupBaseCollection navigatorGroups)
			: base(associatedGroup, navigatorGroups)
		{
		}

		#endregion

		#region 'STANDARD' methods to implement

		internal override void AddGroup(AbstractNavigatorGroup nb)
		{
			base.AddGroup(nb);
			nb.AssociatedNavigatorGroup.Navigator = this.ParentControl;
		}

		internal override AbstractNavigatorGroup CreateGroup(NavigatorGroupBase bi)
		{
			bi.Navigator = this.ParentControl;
			// Level is the number of ancestors minus one: an item whose parent has a parent with
			// no parent of its own gets level 1.
			int level = -1;
			NavigatorGroupBase nbi = bi.Parent;
			while (nbi != null)
			{
				nbi = nbi.Parent;
				level++;
			}
			return new AccessNavigatorItemControl(bi, level)
				{ScreenTip = bi.ScreenTip, Dock = DockStyle.Top};
		}

		protected override AccessNavigatorItemInside CreateItemInside(AbstractNavigatorGroup nb)
		{
			// Casts to NavigatorGroupSubitem, so every entry in a nested pane must be of that type
			// or the cast throws.
			NavigatorGroupSubitem nItem
				= (NavigatorGroupSubitem) nb.AssociatedNavigatorGroup;
			nItem.ScreenTip = nb.ScreenTip;
			
			return new AccessNavigatorSubitemInside(
				nb.AssociatedNavigatorGroup.Parent as NavigatorGroup, nItem.Items)
				{ParentControl = ParentControl};
		}

		#endregion
	}
}
