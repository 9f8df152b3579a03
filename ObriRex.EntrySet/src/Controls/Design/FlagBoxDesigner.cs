/*
 * Declares an internal designer class that has no members of its own.
 */
#region Using

using System.ComponentModel.Design;
using System.Windows.Forms.Design;

#endregion Using

namespace ObriRex.EntrySet.Controls.Design
{
    internal class FlagBoxDesigner
    {
    }
}
