/*
 * Internal callback taking a Windows Forms Message, a struct passed by value.
 */
using System.Windows.Forms;

namespace ObriRex.ActionSet.Events {
	internal delegate void MessageHandler(Message msg);
}
