/*
 * Event data that a handler can cancel, paired with a settable Control. Cancel starts false unless
 * it is given, and Control stays null when no control is passed.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace ObriRex.EntrySet.Lists
{
	public class PopupShowingEventArgs : CancelEventArgs
	{
		private Control m_Control;
		public PopupShowingEventArgs(Control control) : base(false) { m_Control = control; }
		public PopupShowingEventArgs(bool cancel, Control control) : base(cancel) { m_Control = control; }
		public PopupShowingEventArgs(bool cancel) : base(cancel) { }
		public Control Control { get { return m_Control; } set { m_Control = value; } }
	}
}
