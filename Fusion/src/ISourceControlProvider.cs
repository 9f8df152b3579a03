using System;

namespace Fusion
{
    /// <summary>
    /// An interface for a source control provider and the items it controls
    /// </summary>
    public interface ISourceControlProvider
    {
        event EventHandler OnCheckOutBegin;
        event EventHandler OnCheckOutEnd;

        /// <summary>
        /// Identifies the kind of provider, letting a saved project find the right one again.
        /// </summary>
        string SCCID
        { get;
        }

        string Location
        { get; set;
        }

        string UserName
        { get; set;
        }

        /// <summary>
        /// Held in memory as plain text, so it should not be logged or serialised with project
        /// data.
        /// </summary>
        string Password
        { get; set;
        }

        /// <summary>
        /// Open the current project
        /// </summary>
        bool Open();

        /// <summary>
        /// Close the current project
        /// </summary>
        bool Close();

        /// <summary>
        /// check out the specified item
        /// </summary>
        bool CheckOut(ISourceControlItem itm,string comment);

        /// <summary>
        /// check in the specified item
        /// </summary>
        bool CheckIn(ISourceControlItem itm,string comment);

        /// <summary>
        /// returns true if the specified item is currently checked out
        /// </summary>
        bool IsCheckedOut(ISourceControlItem itm);
    }
}
