/*
 * Component designers for the navigator controls share NavigatorDesignerBase, which finds the
 * navigator's group collection by property name through TypeDescriptor and creates groups through
 * the designer host, inside component-change notifications. Each subclass picks the property name,
 * the group type to create and where the selected object is shown, and AccessNavigatorDesigner
 * also turns the navigator's design-time menu entries into nested adds. Selecting a new group
 * through the selection service feeds back into SetDesignSelectedObject and a repaint of the
 * navigator. A collection editor fixes the type of entry the property grid's editor creates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators.Design
{
	/// <summary>
	/// Common part of the navigators' designers: a verb that adds a group to the navigator's
	/// group collection, the navigator's groups kept with it when it is copied or deleted, and
	/// the group under the mouse selected when it is clicked.
	/// </summary>
	internal abstract class NavigatorDesignerBase : UsefulControlDesigner
	{
		private DesignerVerbCollection m_Verbs;

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			// Built once per designer; the verb's text is read from the virtual AddVerbText at
			// this point, and the verb runs OnAddNavigatorGroup.
			m_Verbs = new DesignerVerbCollection();
			m_Verbs.Add(new DesignerVerb(AddVerbText, new EventHandler(OnAddVerb)));
			// Kept for the designer's lifetime; Dispose unsubscribes with a new delegate, which
			// matches this one because delegates compare by target and method.
			SelectionService.SelectionChanged += new EventHandler(SelectionService_SelectionChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && SelectionService != null)
				SelectionService.SelectionChanged -= new EventHandler(SelectionService_SelectionChanged);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Name of the navigator property holding its groups.
		/// </summary>
		protected virtual string GroupsProperty
		{
			get { return "Groups"; }
		}

		protected virtual string AddVerbText
		{
			get { return "Add Group"; }
		}

		/// <summary>
		/// Type of the group the add verb creates.
		/// </summary>
		protected abstract Type GroupType { get; }

		/// <summary>
		/// Where the designer shows which group is selected.
		/// </summary>
		protected abstract void SetDesignSelectedObject(object selected);

		public override DesignerVerbCollection Verbs
		{
			get { return m_Verbs; }
		}

		protected override bool RemoveAssociatedComponentsWhenRemoved
		{
			get { return true; }
		}

		public override ICollection AssociatedComponents
		{
			get
			{
				// Starts from the base class's list and appends every group, with nested groups
				// after their parent.
				ArrayList list = new ArrayList(base.AssociatedComponents);
				NavigatorGroupBaseCollection groups = Groups;
				if (groups != null)
					foreach (NavigatorGroupBase g in groups)
						AddWithChildren(list, g);
				return list;
			}
		}

		/// <summary>
		/// Depth-first walk: the group is added before its children, and only NavigatorGroup,
		/// NavigatorGroupSubitem and NavigatorGroupItem are searched for children, through their
		/// Items collections.
		/// </summary>
		private static void AddWithChildren(ArrayList list, NavigatorGroupBase group)
		{
			list.Add(group);
			NavigatorGroupBaseCollection children = null;
			if (group is NavigatorGroup)
				children = ((NavigatorGroup)group).Items;
			else if (group is NavigatorGroupSubitem)
				children = ((NavigatorGroupSubitem)group).Items;
			else if (group is NavigatorGroupItem)
				children = ((NavigatorGroupItem)group).Items;
			if (children != null)
				foreach (NavigatorGroupBase child in children)
					AddWithChildren(list, child);
		}

		protected NavigatorGroupBaseCollection Groups
		{
			get
			{
				// Looked up by name so SimpleNavigatorDesigner can use Items; a missing property,
				// or one of another type, gives null.
				PropertyDescriptor pd = TypeDescriptor.GetProperties(Control)[GroupsProperty];
				return pd == null ? null : pd.GetValue(Control) as NavigatorGroupBaseCollection;
			}
		}

		/// <summary>
		/// Creates a group of the given type through the designer host, so it is sited and
		/// serialized, and adds it to the collection owner's property holds.
		/// </summary>
		protected NavigatorGroupBase AddGroup(Type type, object owner, string property)
		{
			// The property must exist and hold a NavigatorGroupBaseCollection; otherwise the
			// lookup or the cast throws before any component is created.
			PropertyDescriptor pd = TypeDescriptor.GetProperties(owner)[property];
			NavigatorGroupBaseCollection collection = (NavigatorGroupBaseCollection)pd.GetValue(owner);
			NavigatorGroupBase group = (NavigatorGroupBase)Host.CreateComponent(type);
			// A sited group takes its generated site name as Text; an unsited one keeps its own
			// Text.
			group.Text = group.Site != null ? group.Site.Name : group.Text;
			// Changing and Changed bracket the Add so the designer can record undo and serialize
			// the owner's property again.
			ComponentChangeService.OnComponentChanging(owner, pd);
			collection.Add(group);
			ComponentChangeService.OnComponentChanged(owner, pd, null, null);
			// Selecting the new group raises SelectionChanged, which passes it to
			// SetDesignSelectedObject and repaints the navigator.
			SelectionService.SetSelectedComponents(new object[] { group });
			return group;
		}

		internal void OnAddNavigatorGroup()
		{
			// Adds at the navigator's top level; nested adds call AddGroup with another owner and
			// property.
			AddGroup(GroupType, Control, GroupsProperty);
		}

		private void OnAddVerb(object sender, EventArgs e)
		{
			OnAddNavigatorGroup();
		}

		private void SelectionService_SelectionChanged(object sender, EventArgs e)
		{
			SetDesignSelectedObject(SelectionService.PrimarySelection);
			// Invalidates the child controls as well, so they repaint with the new selection.
			Control.Invalidate(true);
		}

		/// <summary>
		/// A click on a group's row selects the group.
		/// </summary>
		protected override void OnMouseDown(IntPtr senderHandle, MouseEventArgs e)
		{
			base.OnMouseDown(senderHandle, e);
			// Walks from the window that got the click up to the navigator; the innermost
			// AbstractNavigatorGroup decides, and a click on the navigator itself selects nothing
			// here.
			for (Control c = Control.FromHandle(senderHandle); c != null && c != Control; c = c.Parent)
			{
				if (c is AbstractNavigatorGroup)
				{
					SelectionService.SetSelectedComponents(new object[] { ((AbstractNavigatorGroup)c).AssociatedNavigatorGroup });
					return;
				}
			}
		}
	}

	internal class SimpleNavigatorDesigner : NavigatorDesignerBase
	{
		/// <summary>
		/// SimpleNavigator keeps its entries in Items, and both the add verb and
		/// AssociatedComponents read that property.
		/// </summary>
		protected override string GroupsProperty
		{
			get { return "Items"; }
		}

		protected override string AddVerbText
		{
			get { return "Add Item"; }
		}

		protected override Type GroupType
		{
			get { return typeof(NavigatorGroupSubitem); }
		}

		protected override void SetDesignSelectedObject(object selected)
		{
			((SimpleNavigator)Control).DesignSelectedObject = selected;
		}
	}

	internal class OutlookNavigatorDesigner : NavigatorDesignerBase
	{
		protected override Type GroupType
		{
			get { return typeof(NavigatorControlGroup); }
		}

		/// <summary>
		/// This navigator shows no design-time selection, so a selection change only repaints it.
		/// </summary>
		protected override void SetDesignSelectedObject(object selected)
		{
		}
	}

	internal class AccessNavigatorDesigner : NavigatorDesignerBase
	{
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			AccessNavigator navigator = (AccessNavigator)Control;
			// Tells the navigator it is hosted in the designer; its design-time menu entries then
			// arrive through MenuItemClickDesign.
			navigator.IsDesignMode = true;
			navigator.MenuItemClickDesign += new EventHandler(Navigator_MenuItemClickDesign);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				((AccessNavigator)Control).MenuItemClickDesign -= new EventHandler(Navigator_MenuItemClickDesign);
			base.Dispose(disposing);
		}

		protected override Type GroupType
		{
			get { return typeof(NavigatorGroup); }
		}

		protected override void SetDesignSelectedObject(object selected)
		{
			((AccessNavigator)Control).DesignSelectedObject = selected;
		}

		/// <summary>
		/// The designer entries of the navigator's title menu; the sender is the entry's text.
		/// </summary>
		private void Navigator_MenuItemClickDesign(object sender, EventArgs e)
		{
			AccessNavigator navigator = (AccessNavigator)Control;
			// Unknown texts, and targets of the wrong type, add nothing.
			switch (sender as string)
			{
				case "Add Navigator Group":
					OnAddNavigatorGroup();
					break;
				case "Add Navigator Item":
					// An item goes into the Items of the group selected in the navigator's title,
					// only when that group is a NavigatorGroup.
					if (navigator.TitleSelectedNavigatorGroup is NavigatorGroup)
						AddGroup(typeof(NavigatorGroupItem), navigator.TitleSelectedNavigatorGroup, "Items");
					break;
				case "Add Navigator Subitem":
					// A subitem goes into the Items of the selected item, only when that item is a
					// NavigatorGroupItem.
					if (navigator.SelectedItem is NavigatorGroupItem)
						AddGroup(typeof(NavigatorGroupSubitem), navigator.SelectedItem, "Items");
					break;
			}
		}
	}

	internal class AccessNavigatorPanelDesigner : NavigatorDesignerBase
	{
		private DesignerActionListCollection m_ActionLists;

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			((AccessNavigatorPanel)Control).IsDesignMode = true;
		}

		protected override Type GroupType
		{
			get { return typeof(NavigatorGroup); }
		}

		protected override void SetDesignSelectedObject(object selected)
		{
			((AccessNavigatorPanel)Control).DesignSelectedObject = selected;
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Created on first request and reused after that.
				if (m_ActionLists == null)
				{
					m_ActionLists = new DesignerActionListCollection();
					m_ActionLists.Add(new AccessNavigatorPanelActionList(this));
				}
				return m_ActionLists;
			}
		}
	}

	internal class AccessNavigatorMDIDesigner : NavigatorDesignerBase
	{
		protected override Type GroupType
		{
			get { return typeof(NavigatorGroup); }
		}

		/// <summary>
		/// No design-time selection is shown on this navigator, so a selection change only repaints
		/// it.
		/// </summary>
		protected override void SetDesignSelectedObject(object selected)
		{
		}
	}

	/// <summary>
	/// Edits a navigator's groups; new entries are navigator groups.
	/// </summary>
	internal class ListGroupInfoCollectionEditor : CollectionEditor
	{
		public ListGroupInfoCollectionEditor(Type t)
			: base(t)
		{
		}

		/// <summary>
		/// Every entry added in the editor is a NavigatorGroup, whatever the collection's own item
		/// type.
		/// </summary>
		protected override Type CreateCollectionItemType()
		{
			return typeof(NavigatorGroup);
		}
	}
}
