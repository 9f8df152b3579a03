/*
 * Carries a Windows message together with a Cancel flag that handlers can set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.ComboBoxInternal
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    class NativeMessageArgs : EventArgs
    {
        public Message Message;
        public bool Cancel;
    }
}
