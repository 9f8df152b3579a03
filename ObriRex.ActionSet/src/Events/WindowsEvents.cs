/*
 * Raises application-wide mouse-button and deactivation events from one shared instance, created
 * on first access to Instance. The constructor installs a message filter and a hidden native
 * window, both holding a back-reference, so every subscriber shares those two listeners for the
 * whole application.
 */
using System;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Events
{
	internal class WindowsEvents
	{
		/// <summary>
		/// Set once by the Instance getter and then reused, so the constructor's filter and window
		/// are created only once.
		/// </summary>
		static WindowsEvents s_instance;

		public static WindowsEvents Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new WindowsEvents();					
				}
				return s_instance;
			}
		}
		private WindowsEvents()
		{			
			System.Windows.Forms.Application.AddMessageFilter(new MsgFilter(this));			
			m_listener = new DeactListener(this);			
		}
		protected void OnMouseButtonMessage(Message msg)
		{
			if (MouseButtonMessage != null)
				MouseButtonMessage(msg);
		}
		protected void OnAppDeactivated()
		{
			if (AppDeactivated != null)
				AppDeactivated(this, EventArgs.Empty);
		}
		public event MessageHandler MouseButtonMessage;
		public event EventHandler AppDeactivated;
		class MsgFilter : IMessageFilter
		{
			WindowsEvents we;
			public MsgFilter(WindowsEvents we)
			{
				this.we = we;
			}
			#region IMessageFilter Members

			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg == 0x201 || m.Msg == 0x204 /*btn down*/|| m.Msg == 0xa1 || m.Msg == 0xa4 /*nccbtn down*/)
					we.OnMouseButtonMessage(m);
				// Returning false lets the message continue to its target control; the filter only
				// observes and never consumes.
				return false;
			}

			#endregion
		}
		class DeactListener : NativeWindow
		{

			WindowsEvents we;
			public DeactListener(WindowsEvents we)
			{
				this.we = we;
				CreateParams cp = new CreateParams();
				// Mono's X11 driver throws on a window without a caption.
				cp.Caption = "";
				this.CreateHandle(cp);
			}
			protected override void WndProc(ref Message m)
			{
				// AppDeactivated fires only for message 0x1c with a zero WParam; other values pass
				// straight to the base handler.
				if (m.Msg == 0x1c)
				{
					if (m.WParam.ToInt32() == 0)
						we.OnAppDeactivated();
				}
				base.WndProc(ref m);
			}
		}
		DeactListener m_listener;
		
	}
}
