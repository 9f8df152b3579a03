using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;


namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents the collection of items inside a task panel group
	/// </summary>
	[Serializable(), ToolboxItem(false), ListBindable(false), DesignTimeVisible(false)]
	public class TaskPanelItemCollection : CollectionBase, IList
	{
		#region Indexer

		/// <summary>
		/// Gets the item at the specified index.
		/// </summary>
		/// <value></value>
		public TaskPanelItem this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if a non-TaskPanelItem was added through
				// the untyped IList interface.
				return (TaskPanelItem)List[index];
			}
		}
		#endregion

		
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public TaskPanelItemCollection()
		{
		}
		#endregion


		#region Public methods

		/// <summary>
		/// Adds a range of TaskPanelItems to the collection.
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(TaskPanelItem[] items)
		{
			// A null array throws before anything is added; all items are added first and only one
			// CollectionUpdated fires for the whole range.
			foreach(TaskPanelItem item in items)
			{
				List.Add(item);
			}
			OnCollectionUpdated(new EventArgs());
		}

		/// <summary>
		/// Add an existing TaskPanelItem to the collection.
		/// </summary>
		/// <param name="item"></param>
		public void Add(TaskPanelItem item)
		{
			// Duplicates and null are not rejected; every change method raises CollectionUpdated
			// after the list is modified.
			List.Add(item);
			OnCollectionUpdated(new EventArgs());
		}

		/// <summary>
		/// Insert a TaskPanelItem at the specified index in the collection.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		public void Insert(int index, TaskPanelItem item)
		{
			List.Insert(index, item);
			OnCollectionUpdated(new EventArgs());
		}

		/// <summary>
		/// Copies the TaskPanelItems to the specified array.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(TaskPanelItem[] array, int index)
		{
			((ICollection)List).CopyTo(array, index);
		}
        
		/// <summary>
		/// Returns the index of the the specified TaskPanelItem.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int IndexOf(TaskPanelItem item)
		{
			// Returns -1 when the item is absent.
			return List.IndexOf(item);
		}

		/// <summary>
		/// Remove the specified TaskPanelItem.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(TaskPanelItem value)
		{
			// Removing an absent item changes nothing but still raises CollectionUpdated.
			List.Remove(value);
			OnCollectionUpdated(new EventArgs());
		}

		/// <summary>
		/// Determines whether the collection contains the specified TaskPanelItem.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(TaskPanelItem value)
		{
			return List.Contains(value);
		}

		#endregion


		#region Events

		/// <summary>
		/// Occurs when the collection is updated.
		/// </summary>
		public event CollectionUpdatedEventHandler CollectionUpdated;

		#endregion


		#region Private methods

		/// <summary>
		/// Called when the collection has been updated
		/// </summary>
		protected virtual void OnCollectionUpdated(EventArgs e)
		{
			if (CollectionUpdated != null)
			{
				CollectionUpdated(this, e);
			}
		}

        #endregion
    }


	/// <summary>
	/// Provides a user interface (UI) for editing the task items collection.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class TaskPanelItemCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		#region Constructor

		/// <summary>
		/// Creates a new ItemCollectionEditor instance.
		/// </summary>
		/// <param name="type">The type of collection that will be edited.</param>
		public TaskPanelItemCollectionEditor(Type type)
			: base(type)
		{
		}
		#endregion


		#region Private methods

		/// <summary>
		/// Indicates whether the UI type editor provides a painted representation of an object's value for objects represented by the specified descriptor context.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			// Invalidate parent control
			if (context != null && context.Instance is TaskPanel)
			{
				((TaskPanel)context.Instance).Invalidate();
			}

			// Invalidating the panel here refreshes it after collection edits in the designer; the
			// base answer on painting is left unchanged.
			return base.GetPaintValueSupported (context);
		}
		#endregion
	}
}
