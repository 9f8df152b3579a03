/*
 * Cancelable event data carrying a settable Control. The control-only constructor starts with
 * Cancel false, and the cancel-only constructor leaves Control null.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace ObriRex.EntrySet.Lists
{
	public class PopupClosingEventArgs : CancelEventArgs
	{
		private Control m_Control;
		public PopupClosingEventArgs(Control control) : base(false) { m_Control = control; }
		public PopupClosingEventArgs(bool cancel, Control control) : base(cancel) { m_Control = control; }
		public PopupClosingEventArgs(bool cancel) : base(cancel) { }
		public Control Control { get { return m_Control; } set { m_Control = value; } }
	}
}
