using System;

namespace ObriRex.ActionSet.RibbonUI
{
    /// <summary>
    /// Specifies if a RecentFile list item was clicked
    /// </summary>
    public class RibbonRecentFileClickEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">The file name associated with the clicked item</param>
        /// <param name="index">the index of the clicked RecentFile item</param>
        public RibbonRecentFileClickEventArgs(string fileName, int index)
        {
            // Both values are stored exactly as given. A null file name or a negative index is not
            // checked here.
            FileName = fileName;
            Index = index;
        }

        /// <summary>
        /// The file name associated with the clicked item
        /// </summary>
        public readonly string FileName;

        /// <summary>
        /// The index of the clicked RecentFile item
        /// </summary>
        public readonly int Index;
    }
}
