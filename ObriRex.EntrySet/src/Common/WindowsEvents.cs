using System;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Application wide hook for mouse, keyboard and deactivation messages.
	/// </summary>
	internal class WindowsEvents
	{
		private WindowsEvents.DeactListener m_listener;

		public event MessageHandler MouseMoveMessage;
		public event MessageHandler MouseButtonMessage;
		public event MessageHandler KeyDownMessage;
		public event EventHandler AppDeactivated;

		private static WindowsEvents s_instance = null;

		private WindowsEvents()
		{
			// The filter sees messages taken from the message loop before they are dispatched.
			Application.AddMessageFilter(new WindowsEvents.MsgFilter(this));

			m_listener = new WindowsEvents.DeactListener(this);
		}

		/// <Summary>
		/// Fires the OnMouseButtonMessage event
		/// </Summary>
		protected void OnMouseButtonMessage(Message msg)
		{
			if (MouseButtonMessage != null)
			{
				MouseButtonMessage(msg);   
			}    
		}    

		/// <Summary>
		/// Fires the OnKeyDownMessage event
		/// </Summary>
		protected void OnKeyDownMessage(Message msg)
		{
			if (KeyDownMessage != null)
			{
				KeyDownMessage(msg);   
			}    
		}    

		/// <Summary>
		/// Fires the OnMouseMoveMessage event
		/// </Summary>
		protected void OnMouseMoveMessage(Message msg)
		{
			if (MouseMoveMessage != null)
			{
				MouseMoveMessage(msg);   
			}    
		}    

		

		/// <summary>
		/// Fires the AppDeactivated event
		/// </summary>
		protected void OnAppDeactivated() 
		{
			if (AppDeactivated != null) 
			{
				AppDeactivated(this,EventArgs.Empty);
			}
		}

		public static WindowsEvents Instance
		{
			get
			{
				if( s_instance == null )
					s_instance = new WindowsEvents();

				return s_instance;
			}
		}

		private class MsgFilter : IMessageFilter 
		{
			WindowsEvents we;
			public MsgFilter(WindowsEvents we)
			{
				this.we = we;
			}

			public bool PreFilterMessage(ref Message m) 
			{
				// Covers presses in the client area as well as on the caption and borders.
				if( m.Msg == (int)Win32.Msgs.WM_LBUTTONDOWN    ||
					m.Msg == (int)Win32.Msgs.WM_RBUTTONDOWN    ||
					m.Msg == (int)Win32.Msgs.WM_NCLBUTTONDOWN  ||
					m.Msg == (int)Win32.Msgs.WM_NCRBUTTONDOWN
					)
				{
					we.OnMouseButtonMessage(m);
				}

				if(m.Msg == (int)Win32.Msgs.WM_MOUSEMOVE)
				{
					we.OnMouseMoveMessage(m);
				}
				
				if(m.Msg == (int)Win32.Msgs.WM_KEYDOWN)
				{
					we.OnKeyDownMessage(m);
				}

				// Returning false lets every message continue to its control, so listeners only
				// observe.
				return false;
			}
		}

		/// <Summary>
		/// NativeWindow filter to catch the deactivate message.  We need to create a class to listen
		/// for the message so we can call OnAppdeactivated.
		/// </Summary>
		private class DeactListener : NativeWindow 
		{
			WindowsEvents we;
			public DeactListener(WindowsEvents we)
			{
				this.we = we;
				// WM_ACTIVATEAPP is sent straight to windows rather than posted, so the message
				// filter never sees it. This hidden window exists to receive it.
				CreateParams cp = new CreateParams(); 
				// Mono's X11 backend cannot create a window with a null caption.
				cp.Caption = string.Empty;

				// Create the actual window 
				this.CreateHandle(cp); 
			}

			protected override void WndProc(ref Message m) 
			{
				if (m.Msg == (int)Win32.Msgs.WM_ACTIVATEAPP) 
				{
					// A zero wParam means the application is losing activation; nonzero means it
					// is gaining it.
					if (m.WParam.ToInt32() == 0) 
					{
						we.OnAppDeactivated();
					}
				} 
				base.WndProc (ref m);
			} 
		}
	}
}
