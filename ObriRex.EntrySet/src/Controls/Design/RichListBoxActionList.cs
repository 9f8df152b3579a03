/*
 * Smart-tag panel for a RichListBox designer. The owner designer is kept for opening the items
 * editor, while the two properties read the control directly and write through its property
 * descriptors.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using ObriRex.EntrySet.Common.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Smart-tag list for RichListBox: edits the items and sets whether they are sorted and may
	/// hold formatted text.
	/// </summary>
	class RichListBoxActionList : DesignerActionList
	{
		ControlDesigner _owner;

		public RichListBoxActionList(ControlDesigner owner)
			: base(owner.Component)
		{
			_owner = owner;
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(new DesignerActionHeaderItem("Items", "Items"));
			// The items find this list's members by name, so renaming InvokeItemsDialog, Sorted or
			// AllowRichItems breaks the panel. The final true also offers the edit command as a
			// designer verb.
			items.Add(new DesignerActionMethodItem(this, "InvokeItemsDialog", "Edit items...", "Items", true));
			items.Add(new DesignerActionPropertyItem("Sorted", "Sorted", "Items"));
			items.Add(new DesignerActionPropertyItem("AllowRichItems", "Allow formatted items", "Items"));
			return items;
		}

		public void InvokeItemsDialog()
		{
			EditorServiceContext.EditValue(_owner, Component, "Items");
		}

		public bool Sorted
		{
			get { return ((RichListBox)Component).Sorted; }
			// Setting through the property descriptor instead of on the control lets the designer
			// register the change, so it is serialized and can be undone. The getters cast
			// Component to RichListBox.
			set { TypeDescriptor.GetProperties(Component)["Sorted"].SetValue(Component, value); }
		}

		public bool AllowRichItems
		{
			get { return ((RichListBox)Component).AllowRichItems; }
			set { TypeDescriptor.GetProperties(Component)["AllowRichItems"].SetValue(Component, value); }
		}
	}
}
