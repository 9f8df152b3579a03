using System;

namespace Fusion
{
    public enum SourceControlItemState
    {
        /// <summary>
        /// CheckedInGotLatest means the local copy matches the server; plain CheckedIn means it may
        /// be stale.
        /// </summary>
        CheckedInGotLatest,
        CheckedIn,
        /// <summary>
        /// Checked out with a local working copy held at FileLocation.
        /// </summary>
        CheckedOutAndLocally,
        CheckedOut
    };

    public interface ISourceControlItem
    {
        event EventHandler OnCheckOutDocumentBegin;
        event EventHandler OnCheckOutDocumentEnd;

        ISourceControlProvider Provider
        { get; set; }

        /// <summary>
        /// Location is the item's path in the repository; FileLocation is its path on local disk.
        /// </summary>
        string Location
        { get; set;
        }

        /// <summary>
        /// location of the file on the disk for the checked out copy of this item
        /// </summary>
        string FileLocation
        { get; set; }

        /// <summary>
        /// Read-only: the state changes only through CheckOut, CheckIn and GetLatest.
        /// </summary>
        SourceControlItemState State
        { get; }

        /// <summary>
        /// Check out the item at the specified disk location or download from the source control
        /// server if the disk location is null
        /// </summary>
        bool CheckOut(string comment);

        /// <summary>
        /// check in an item based on the file location (automatically updates all linked source control
        /// system)
        /// </summary>
        bool CheckIn(string comment);

        /// <summary>
        /// Refreshes the local copy from the server without checking the item out.
        /// </summary>
        bool GetLatest();
    } 
}
