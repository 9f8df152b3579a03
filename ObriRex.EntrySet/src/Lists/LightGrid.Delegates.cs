/*
 * Declares the LightGrid delegate types: a private point-to-point conversion delegate and the
 * public handler signatures for the row deleting and row deleted events, each taking the sender
 * and its own event-args type.
 */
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
    private delegate Point PointConversionDelegate(Point p);

    #region [ == RowDelete == ]
    public delegate void RowDeletingEventHandler
              (object sender,
              RowDeletingCancelEventArgs e);

		public delegate void RowDeletedEventHandler
              (object sender,
              RowDeletedEventArgs e);
    #endregion

    #endregion
  }
  #endregion
}
