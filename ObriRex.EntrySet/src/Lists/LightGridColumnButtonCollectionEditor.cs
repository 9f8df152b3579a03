/*
 * Collection editor for LightGridColumnButtonCollection. When edited items are committed, it gives
 * every button the collection's parent column and repaints that column before the base editor
 * stores them.
 */
#region [ == Using == ]
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Lists.LightGridInternal;
#endregion

namespace ObriRex.EntrySet.Lists
{
	internal class LightGridColumnButtonCollectionEditor : CollectionEditor
	{
		#region [ == Constructors == ]
		public LightGridColumnButtonCollectionEditor(Type type)
			: base(type)
		{}
		#endregion

		#region [ == Overrides == ]
		protected override object SetItems(object editValue, object[] value)
		{
			// The edited value must be a LightGridColumnButtonCollection, and its Parent column is
			// the one used.
			LightGridColumn parentColumn = ((LightGridColumnButtonCollection) editValue).Parent;

			foreach (LightGridColumnButton lightGridColumnButton in value)
			{
				lightGridColumnButton.Parent = parentColumn;
			}
			parentColumn.Invalidate();
			return base.SetItems (editValue, value);
		}
		#endregion
	}
}
