using System;
using System.Windows.Forms;

namespace Fusion
{
    /// <summary>
    /// Interface for a view of a document (one per view) eg. design view, text view
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Raised as the view gains or loses visibility among a document's views.
        /// </summary>
        event EventHandler OnShow;
        event EventHandler OnHide;
    }
}
