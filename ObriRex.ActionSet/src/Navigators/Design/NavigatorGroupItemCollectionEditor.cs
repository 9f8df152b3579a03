/*
 * Designer collection editor for navigator group items. It reports the plain group item as the
 * collection's item type and offers it in the Add list along with command, check, radio, container
 * and separator variants.
 */
using System;
using System.ComponentModel.Design;

namespace ObriRex.ActionSet.Navigators.Design
{
	internal class NavigatorGroupItemCollectionEditor : CollectionEditor
	{
		public NavigatorGroupItemCollectionEditor(Type t) : base(t)
		{
		}

		protected override Type CreateCollectionItemType()
		{
		   return typeof(Items.NavigatorGroupItem);
		}

		/// <summary>
		/// The order of this array is the order of entries in the editor's Add drop-down.
		/// </summary>
		protected override Type[] CreateNewItemTypes()
		{
			return new Type[] { typeof(Items.NavigatorGroupItem), typeof(Items.NavigatorGroupItemCommand), typeof(Items.NavigatorGroupItemCheck), typeof(Items.NavigatorGroupItemRadio), typeof(Items.NavigatorGroupItemContainer), typeof(Items.NavigatorGroupItemSeparator) }; 
		}
	}
}
