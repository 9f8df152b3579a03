using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
  /// <summary>
  /// Task panel group items collection
  /// </summary>
  [Serializable,
    ListBindable(false), 
    ToolboxItem(false),
    DesignTimeVisible(false)]
  public class TaskPanelItemCollection : CollectionBase, IList, ICollection, IEnumerable
  {
    /// <summary>
    /// Raised after the list has changed, so handlers see the new contents.
    /// </summary>
    public event CollectionUpdatedEventHandler CollectionUpdated;

    /// <summary>
    /// Gets TaskPanelItem at the specified index
    /// </summary>
    public TaskPanelItem this[int index]
    {
      get { return (TaskPanelItem)List[index]; }
    }

    /// <summary>
    /// Adds array of TaskPanelItem objects to a collection
    /// </summary>
    /// <param name="items"></param>
    public void AddRange(TaskPanelItem[] items)
    {
      // The event is raised a single time after all items are added, even for an empty array. A
      // null array throws before any item is added.
      foreach (TaskPanelItem item in items)
      {
        List.Add(item);
      }

      OnCollectionUpdated(new EventArgs());
    }

    /// <summary>
    /// Adds TaskPanelItem object to a collection
    /// </summary>
    /// <param name="item"></param>
    public void Add(TaskPanelItem item)
    {
      List.Add(item);      
      OnCollectionUpdated(new EventArgs());
    }

    /// <summary>
    /// Inserts the TaskPanelItem at the specified index
    /// </summary>
    /// <param name="index"></param>
    /// <param name="item"></param>
    public void Insert(int index, TaskPanelItem item)
    {
      List.Insert(index, item);
      OnCollectionUpdated(new EventArgs());
    }

    /// <summary>
    /// Copies the elements of the Group items collection to an Array, 
    /// starting at a particular Array index.
    /// </summary>
    /// <param name="array">The one-dimensional Array that is the destination of the elements copied from collection.
    /// The Array must have zero-based indexing.</param>
    /// <param name="index">The zero-based index in array at which copying begins.</param>
    public void CopyTo(TaskPanelItem[] array, int index)
    {
      List.CopyTo(array, index);
    }

    /// <summary>
    /// Returns the zero-based index of the first occurrence of item 
    /// within the entire collection, if found; otherwise, -1.
    /// </summary>
    /// <param name="item">The item to locate in the collection</param>
    public int IndexOf(TaskPanelItem item)
    {
      return List.IndexOf(item);
    }

    /// <summary>
    /// Removes the first occurrence of a specific object from the 
    /// collection. 
    /// </summary>
    /// <param name="value">The object to remove from the collection.</param>
    public void Remove(TaskPanelItem value)
    {
      List.Remove(value);
      OnCollectionUpdated(new EventArgs());
    }

    /// <summary>
    /// Determines whether a particular item is contained in the collection
    /// </summary>
    /// <param name="value">The item to locate in the collection</param>
    /// <returns>True, if found, false - otherwise</returns>
    public bool Contains(TaskPanelItem value)
    {
      return List.Contains(value);
    }

    #region Protected methods

    /// <summary>
    /// Occurs when collection is changed after some TaskPanelItem is deleted from a collection.
    /// </summary>
    /// <param name="index"></param>
    /// <param name="value"></param>
    protected override void OnRemoveComplete(int index, object value)
    {
      // This also covers removals made through base members such as RemoveAt, which do not pass
      // through the typed Remove.
      base.OnRemoveComplete(index, value);
      OnCollectionUpdated(new EventArgs());
    }

    /// <summary>
    /// Overrides must call this base method, or subscribers to CollectionUpdated are not notified.
    /// </summary>
    protected virtual void OnCollectionUpdated(EventArgs e)
    {
      if (CollectionUpdated != null)
        CollectionUpdated(this, e);
    }
    #endregion
  }
}
