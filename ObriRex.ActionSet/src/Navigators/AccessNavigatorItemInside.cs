/*
 * Inside pane listing the items of one navigator group as top-docked controls. CreateGroup picks
 * the control type from each item's runtime type. The base AddGroup then asks CreateItemInside for
 * a nested AccessNavigatorSubitemInside holding that item's Items. The pane paints its background
 * in the associated group's BackColor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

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
	[
		Designer(typeof(DesignerControl))
	]
	internal class AccessNavigatorItemInside : AccessNavigatorInsideBase
	{
		private NavigatorGroup m_AssociatedGroup;

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public AccessNavigatorItemInside(
			NavigatorGroup associatedGroup, NavigatorGroupBaseCollection navigatorGroups)
			: base(navigatorGroups)
		{
			this.m_AssociatedGroup = associatedGroup;
			// Runs while the base constructor's Expanded flag is still false, so the height is
			// unchanged here.
			this.RefreshSize();

			this.SetStyle(ControlStyles.UserPaint, true);

			// Adds DoubleBuffer on top of the styles the base constructor set.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			this.UpdateStyles();
		}

		#endregion

		#region 'STANDARD' methods to implement

		internal override void AddGroup(AbstractNavigatorGroup nb)
		{
			base.AddGroup(nb);
			nb.AssociatedNavigatorGroup.Navigator = this.ParentControl;
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground (pevent);
			if (this.AssociatedGroup != null) 
			{
				// With a null group only the base background is drawn; the brush is disposed after
				// each fill.
				Brush brs = new SolidBrush(this.AssociatedGroup.BackColor);
				pevent.Graphics.FillRectangle(brs, this.ClientRectangle);
				brs.Dispose();
				brs = null;
			}
		}

		internal override AbstractNavigatorGroup CreateGroup(NavigatorGroupBase bi)
		{
			bi.Navigator = this.ParentControl;
			// The first matching type test wins. Separators get no ScreenTip, unknown types fall
			// back to a plain AccessNavigatorItemControl, and every control is created at level 0.
			if (bi is NavigatorGroupItemSeparator)
			{
				return new AccessNavigatorItemControlSeparator(bi, 0)
					{Dock = DockStyle.Top};
			}
			else if (bi is NavigatorGroupItemCommand)
			{
				return new AccessNavigatorItemControlCommandBox(bi, 0)
					{Dock = DockStyle.Top, ScreenTip = (bi).ScreenTip};
			}
			else if (bi is NavigatorGroupItemCheck)
			{
				return new AccessNavigatorItemControlCheckBox(bi, 0)
					{Dock = DockStyle.Top, ScreenTip = (bi).ScreenTip};
			}
			else if (bi is NavigatorGroupItemRadio)
			{
				return new AccessNavigatorItemControlRadioButton(bi, 0)
					{Dock = DockStyle.Top, ScreenTip = (bi).ScreenTip};
			}
			else if (bi is NavigatorGroupItemContainer)
			{
				return new AccessNavigatorItemControlContainer(bi, 0)
					{Dock = DockStyle.Top, ScreenTip = (bi).ScreenTip};
			}
			else
			{
				return new AccessNavigatorItemControl(bi, 0)
					{ScreenTip = bi.ScreenTip, Dock = DockStyle.Top};
			}
		}

		protected override AccessNavigatorItemInside CreateItemInside(AbstractNavigatorGroup nb)
		{
			NavigatorGroupItem nItem 
				= (NavigatorGroupItem) nb.AssociatedNavigatorGroup;
			// The control's ScreenTip is copied back onto the item; a group not of type
			// NavigatorGroupItem makes the cast throw. The nested pane gets the item's parent only
			// if that is a NavigatorGroup, otherwise null.
			nItem.ScreenTip = nb.ScreenTip;
			
			return new AccessNavigatorSubitemInside(
				nb.AssociatedNavigatorGroup.Parent as NavigatorGroup, nItem.Items)
				{ParentControl = this.ParentControl};
		}

		#endregion

		public NavigatorGroup AssociatedGroup
		{
			get
			{
				return this.m_AssociatedGroup;
			}
		}

		public new bool Expanded
		{
			get
			{
				// This getter hides the base property, so callers typed as this class always read
				// true. Base-class code such as RefreshSize still reads the stored flag that the
				// setter writes.
				return true;
			}
			set
			{
				base.Expanded = value;
			}
		}
	}
}
