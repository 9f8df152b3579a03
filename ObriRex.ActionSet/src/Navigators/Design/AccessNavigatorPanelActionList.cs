/*
 * A designer smart-tag list for AccessNavigatorPanel with two verbs. "Edit Groups..." opens the
 * editor for the Groups property through EditorServiceContext. "Add Group" hands off to the owning
 * designer.
 */
using System.ComponentModel.Design;
using ObriRex.ActionSet.Design;
namespace ObriRex.ActionSet.Navigators.Design
{
	public class AccessNavigatorPanelActionList : DesignerActionList
	{
		readonly AccessNavigatorPanelDesigner _owner;
		private readonly DesignerActionUIService uiService;

		public AccessNavigatorPanelActionList(IDesigner owner)
			:base(owner.Component)
		{
			// _owner is null when the owner is some other designer type.
			_owner = owner as AccessNavigatorPanelDesigner;
			uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			// Each item names a public method of this class by string, so renaming a method needs
			// the matching string changed. The true argument also lists the item as a designer
			// verb.
			return new DesignerActionItemCollection() {
				new DesignerActionMethodItem(this, "InvokeGroupsDialog", "Edit Groups...", true),
				new DesignerActionMethodItem(this, "InvokeAddGroup", "Add Group", true),
			};
		}

		public void InvokeGroupsDialog()
		{
			EditorServiceContext.EditValue(_owner, Component, "Groups");
		}

		public void InvokeAddGroup()
		{
			_owner.OnAddNavigatorGroup();
		}


		public void InvokeAddItem()
		{
		}

		private void RefreshPanelContent()
		{
			if (uiService != null)
			{
				uiService.Refresh(_owner.Component);
			}
		}
	}
}
