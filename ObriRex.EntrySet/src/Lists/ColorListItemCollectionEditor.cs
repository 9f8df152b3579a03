using System;

namespace ObriRex.EntrySet.Lists
{
	internal class ColorListItemCollectionEditor: System.ComponentModel.Design.CollectionEditor
	{
		public ColorListItemCollectionEditor(Type type) : base(type)
		{

		}

		/// <summary>
		/// Sets the specified array of items as the items of the specified collection.
		/// </summary>
		/// <param name="editValue">A collection to edit.</param>
		/// <param name="value">An array of objects to set as the specified collection.</param>
		/// <returns>The newly created collection object.</returns>
		protected override object SetItems(object editValue, object[] value)
		{
			// Assumes the edited collection has a Parent; the parent list is refreshed before the
			// base copies the edited items back.
			ColorList pl=((ColorListItemCollection)editValue).Parent;
			foreach (object o in value)
			{
				ColorListItem pli = (ColorListItem)o;
				// Items created in the designer dialog have no parent yet, so each one is attached
				// to the owning list here.
				pli.Parent=pl;
			}
			pl.Refresh();
			return base.SetItems(editValue, value);
		}

		/// <summary>
		/// Indicates whether the specified instance may be removed.
		/// </summary>
		/// <param name="value">The object to check.</param>
		protected override bool CanRemoveInstance(object value)
		{
			return base.CanRemoveInstance(value);
		}

		/// <summary>
		/// Creates a new instance of the specified collection item type.
		/// </summary>
		/// <param name="itemType">The type of item for which to create a new instance.</param>
		/// <returns>A new instance of the specified object.</returns>
		protected override object CreateInstance(Type itemType)
		{
			return base.CreateInstance(itemType);
		}

		/// <summary>
		/// Destroys the specified instance of the object.
		/// </summary>
		/// <param name="instance">The object to destroy.</param>
		protected override void DestroyInstance(object instance)
		{
			base.DestroyInstance(instance);
		}
		/// <summary>
		/// Edits the specified value using the editor style provided by GetEditStyle.
		/// </summary>
		/// <param name="provider">An IServiceProvider that this editor can use to obtain services.</param>
		/// <param name="value">The value to edit.</param>
		/// <returns>The new value of the object.</returns>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			return base.EditValue(context, provider, value);
		}


	}
}
