using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Resources;
using ObriRex.EntrySet.Extenders.Design;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Extenders.PopupExtender
{
    /// <summary>
    /// Defines the possible values for the location of the toolbar showing the checkbox enabling/disabling the popup effect.
    /// </summary>
    public enum PopupExtenderFadeToolbarLocation
    {
        /// <summary>
        /// Results in the toolbar showing on the top left of the modal form.
        /// </summary>
        Top = 0,
        /// <summary>
        /// Results in the toolbar showing on the bottom left of the modal form.
        /// </summary>
        Bottom = 1,
        /// <summary>
        /// Results in the toolbar showing on the left of the modal form.
        /// </summary>
        Left = 2,
        /// <summary>
        /// Results in the toolbar showing on the right of the modal form.
        /// </summary>
        Right = 3
    }
}
