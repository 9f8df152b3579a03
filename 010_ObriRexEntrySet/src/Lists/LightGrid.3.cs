using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Lists.LightGridInternal;
using ObriRex.EntrySet.Lists.Design;

namespace ObriRex.EntrySet.Lists
{
  #region [ ビ LightGrid ビ ]
	public partial class LightGrid 
    : Control,
    ISupportInitialize
	{
	  #region [ == Delegates == ]
    /// <summary>
    /// Maps a point between coordinate spaces; declared here so helpers can pass conversions around
    /// as values.
    /// </summary>
    private delegate Point PointConversionDelegate(Point p);

    #region [ == RowBound == ]
    /// <summary>
    /// Raised before a row is bound to its data, while the row can still be adjusted.
    /// </summary>
    public delegate void RowBindingEventHandler(object sender, RowBindingEventArgs e);
    /// <summary>
    /// Raised after a row has been bound.
    /// </summary>
    public delegate void RowBoundEventHandler(object sender, RowBoundEventArgs e);
    #endregion

    #region [ == SelectionChanged == ]
		public delegate void SelectedEventHandler(object sender, RowSelectedEventArgs e);
    #endregion

    #region [ == RowDelete == ]
    /// <summary>
    /// The RowDeletingCancelEventArgs lets a handler cancel the delete before it happens.
    /// </summary>
    public delegate void RowDeletingEventHandler
              (object sender,
              RowDeletingCancelEventArgs e);

		public delegate void RowDeletedEventHandler
              (object sender,
              RowDeletedEventArgs e);
    #endregion

    #region [ == SelectionChanging == ]
		/// <summary>
		/// Raised before the selection moves, so a handler can inspect the row about to be
		/// selected.
		/// </summary>
		public delegate void RowSelectingEventHandler
              (object sender,
              RowSelectingEventArgs e);
    #endregion

    #region [ == RowEdit == ]
    public delegate void RowEditingEventHandler
              (object sender,
              RowEditingEventArgs e);

    public delegate void RowEditedEventHandler
              (object sender,
              RowEditedEventArgs e);
    #endregion

    #region [ == RowCheck ]
    /// <summary>
    /// Checking and checked follow the same before and after pairing as editing and deleting.
    /// </summary>
    public delegate void RowCheckingEventHandler
              (object sender,
              RowCheckingEventArgs e);

    public delegate void RowCheckedEventHandler
              (object sender,
              RowCheckedEventArgs e);
    #endregion

    #region [ == RowMouseEnter == ]
    public delegate void RowMouseEnterEventHandler
              (object sender,
              RowMouseEnterEventArgs e);
    #endregion

    #region [ == RowMouseLeave == ]
    public delegate void RowMouseLeaveEventHandler
              (object sender,
              RowMouseLeaveEventArgs e);
    #endregion

    #region [ == VerticalScroll == ]
    /// <summary>
    /// The first parameter is named source rather than sender, unlike the other handlers here.
    /// </summary>
    public delegate void VerticalScrollEventHandler
              (object source,
              VerticalScrollEventArgs e);
    #endregion
    #endregion
  }
  #endregion
}
