/*
 * A design-time collection editor for the row collection that warns and blocks committing rows
 * when the owning list has no columns. When edits are committed, it reattaches every row and its
 * cells to the owning list and binds the nth cell to the nth column before passing the array to
 * the base editor. EditValue must run first, because it sets the flag that SetItems checks.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	internal class OutlookListRowCollectionEditor : CollectionEditor
	{
		private bool m_CanEdit = true;
		public OutlookListRowCollectionEditor(System.Type type) : base(type)
		{

		}

		protected override object SetItems(object editValue, object[] value) 
		{ 
			// Set when EditValue found no columns; this editor instance then rejects edits until
			// EditValue is opened again with columns present.
			if (m_CanEdit == false)
				return null;
			OutlookList ctrl = ((OutlookListRowCollection)editValue).Parent;
			if (ctrl.Columns.Count == 0)
				return null;
			foreach (OutlookListRow item in value)
			{
				item.Cells.Parent = ctrl;
				item.Parent = ctrl;
				int nIndex = 0;
				foreach (OutlookListCell cell in item.Cells)
				{
					cell.Parent = ctrl;
					// Cells are matched to columns by position: cell 0 to column 0, cell 1 to
					// column 1, and so on.
					cell.SetColumn(ctrl.Columns[nIndex]);
					// Each commit gives every cell a fresh Mark.
					cell.Mark = new Mark();
					cell.SetRow(item);
					nIndex++;
				}
			}
			return base.SetItems(editValue, value); 
		} 
		
		protected override bool CanRemoveInstance(object value) 
		{ 
			return base.CanRemoveInstance(value); 
		} 
		
		protected override object CreateInstance(Type itemType) 
		{
			return base.CreateInstance(itemType);
		}
		
		protected override void DestroyInstance(object instance) 
		{
			base.DestroyInstance(instance);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			m_CanEdit = true;
			if (context.Instance is OutlookList)
			{
				if (((OutlookList)context.Instance).Columns.Count == 0)
				{
					MessageBox.Show("You must at first create some Columns.");
					m_CanEdit = false;
				}
				else
					return base.EditValue(context, provider, value);
			}
			// The editor also opens after the warning, but SetItems then returns null for that
			// session.
			return base.EditValue(context, provider, value);
		}
	}		
}
