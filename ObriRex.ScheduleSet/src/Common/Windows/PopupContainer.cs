using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars.Common.Windows
{
	/// <summary>
	/// Represents a helper object. It allow to create a window with parent unrelative to window to use Windows
	/// API function to show it out of application.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class PopupContainer:Control
		{
		private System.ComponentModel.Container components = null;
		private PNForm		m_showUpForm=null;
		private Control		m_realParent;

		private int m_minWidth=26;
		private int m_minHeight=26;

		/// <summary>
		/// Reports that the control has been hidden.
		/// </summary>
		public event EventHandler Hidden;

		/// <summary>
		/// Gents the HWND of the created window.
		/// </summary>
		public IntPtr FormHandle{get{return ShowUpForm.Handle;}}

		/// <summary>
		/// Initializes a new instance of the PopupContainer class.
		/// </summary>
		public PopupContainer()
			{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
			{
			try
				{
				if( disposing )
					{
					if(m_showUpForm!=null)
						{
						m_showUpForm.Hidden-=new EventHandler(ShowUpForm_Hidden);
						m_showUpForm.Hide();
						m_showUpForm.Destroy();
						m_showUpForm=null;
						}
					m_realParent=null;
					if(components != null)
						{
						components.Dispose();
						}
					} 
				base.Dispose( disposing );
				}
			catch		// prevent crash of Windows Forms Designer
				{}
			}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.Name = "ShowUpPanel";
			}
		#endregion

		/// <summary>
		/// Shows up the container in a given place using Windows API.
		/// </summary>
		/// <param name="realParent">Declare what is the real parent of the control. The real parent is needed to 
		/// stop to show the control when the parent is deactivated.</param>
		/// <param name="topLeft">Coordinates of the left upper corner of the container (screen or local, depend on realParent parameter.</param>
		/// <param name="animate">Declare if the window must be animated.</param>
		public virtual void ShowUp(Control realParent,Point topLeft,bool animate)
			{
			Debug.Assert(!IsDisposed,"ShowUpPanel is disposed!");

			// The minimum size is enforced before positioning so the native window is never sized
			// smaller than MinWidth by MinHeight.
			if(MinWidth>Width)
				Width=MinWidth;
			if(MinHeight>Height)
				Height=MinHeight;

			// Hiding first resets the host's hidden flag path and detaches the old filter and
			// deactivate handler, so handlers are not attached twice.
			if(ShowUpForm.Shown)
				ShowUpForm.Hide();
			m_realParent=realParent;
			Point p;
			// With a real parent, topLeft is in that parent's client coordinates; with null it is
			// taken as screen coordinates already.
			if(RealParent!=null)
				p=RealParent.PointToScreen(topLeft);
			else
				p=topLeft;
			// Size is the control's own size, so the native window matches the hosted control
			// exactly.
			ShowUpForm.SetPosition(new Rectangle(p,Size));
			ShowUpForm.ShowNA(animate);
			}

		/// <summary>
		/// Moves the window to a new place.
		/// </summary>
		/// <param name="screenPnt">New place for top left corner of the window in screen coordinates.</param>
		public void Move(Point screenPnt)
			{
			Debug.Assert(!IsDisposed,"ShowUpPanel is disposed!");
			ShowUpForm.SetPosition(new Rectangle(screenPnt,Size));
			}

		/// <summary>
		/// Hides the control using Win API.
		/// </summary>
		public virtual void Hide()
			{
			Debug.Assert(!IsDisposed,"ShowUpPanel is disposed!");
			ShowUpForm.Hide();
			}

		/// <summary>
		/// Reports that the control has been attached to the parent.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnParentChanged(EventArgs e)
			{
			base.OnParentChanged (e);
			// The container lives inside the native host window, not a WinForms parent; it only
			// stays in a parent whose Tag points back to it, otherwise it is removed at once.
			if(!DesignMode && Parent!=null && Parent.Tag!=this)
				Parent.Controls.Remove(this);
			}

		/// <summary>
		/// Catches the information about window hiding.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ShowUpForm_Hidden(object sender, EventArgs e)
			{
			// The host can raise Hidden during or after disposal; the event is not forwarded once
			// the container is disposed.
			if(IsDisposed)
				return;
			// The real parent is only meaningful while shown, so it is cleared on every hide.
			m_realParent=null;
			if(Hidden!=null)
				Hidden(this, new EventArgs());
			}

		/// <summary>
		/// Reports that the control has been resized.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
			{
			// Same minimum size rule as ShowUp, applied before the base handler so listeners see
			// the clamped size.
			if(MinWidth>Width)
				Width=MinWidth;
			if(MinHeight>Height)
				Height=MinHeight;

			base.OnResize (e);
			// While hidden the native window is resized on the next ShowUp, so only a shown window
			// is resized here.
			if(!ShowUpForm.Shown)
				return;
			ShowUpForm.SetSize(Size);
			Refresh();
			}

		/// <summary>
		/// Reports that the control has been painted.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
			{
			base.OnPaint (e);
			// draw the black border
			e.Graphics.DrawRectangle(Pens.Black,0,0,Width-1, Height-1);
			}

		/// <summary>
		/// Gets or sets the minimum width of the control.
		/// </summary>
		public int MinWidth
			{
			get{return m_minWidth;}
			set{m_minWidth=value;}
			}

		/// <summary>
		/// Gets or sets the minimum height of the control.
		/// </summary>
		public int MinHeight
			{
			get{return m_minHeight;}
			set{m_minHeight=value;}
			}
		
		/// <summary>
		/// Gets the object used to manage the Win API window handle (actually control host).
		/// </summary>
		protected internal PNForm ShowUpForm
			{
			get
				{
				// The native host is created lazily on first use, including from FormHandle and
				// Shown, and the control is reparented into it at that moment.
				if(m_showUpForm==null)
					{
					m_showUpForm=new PNForm();
					m_showUpForm.Create();
					m_showUpForm.AttachChild(this);
					m_showUpForm.Hidden+=new EventHandler(ShowUpForm_Hidden);
					}
				return m_showUpForm;
				}
			}

		/// <summary>
		/// Gets the real parent of the control.
		/// </summary>
		internal Control RealParent
			{
			get{return m_realParent;}
			}

		/// <summary>
		/// Gets the value that indicates if the window is shown.
		/// </summary>
		public bool Shown
			{get{
				if(IsDisposed)
					throw new ObjectDisposedException("PopupContainer");
				return ShowUpForm.Shown;
				}
			}

		/// <summary>
		/// Window handle (actually control host).
		/// </summary>
		protected internal class PNForm: NativeWindow
			{
			private PopupContainer m_inside;	// hosted control
			// Mono lacks SetParent, ShowWindow, AnimateWindow and GetAncestor (and only stubs
			// SetWindowPos): there a borderless form hosts the popup instead of this window.
			private Form m_host;
			private HidingMsgFilter m_msgFilter;// object which reports about activation of another window

			private bool m_shown;				// value that indicates if the window is shown
			private bool m_wasHidden;

			/// <summary>
			/// Reports that the window has been hidden.
			/// </summary>
			public event EventHandler Hidden;

			public PNForm()
				{
				m_msgFilter=new HidingMsgFilter(this);

				m_shown=false;
				m_wasHidden=false;
				}

			/// <summary>
			/// Creates the object.
			/// </summary>
			public void Create()
				{
				CreateParams cp=new CreateParams();

				// Drop shadow class style is only requested on Windows versions after 5.0; earlier
				// versions get the same styles without it.
				if(Environment.OSVersion.Version.Major>5
					|| Environment.OSVersion.Version.Major==5 && Environment.OSVersion.Version.Minor>0)
					cp.ClassStyle=Win32.CS_DROPSHADOW | Win32.CS_SAVEBITS | Win32.CS_DBLCLKS;
				else
					cp.ClassStyle=Win32.CS_SAVEBITS | Win32.CS_DBLCLKS;
				cp.ClassName=null;
				// Mono's X11 back end needs a caption string; Windows treats null as empty.
				cp.Caption=string.Empty;

				// WS_POPUP with a tool-window, topmost, no-activate extended style and without
				// WS_EX_APPWINDOW keeps the window off the taskbar, above other windows and from
				// taking focus.
				cp.Style|=unchecked((int)Win32.WS_POPUP);

				cp.ExStyle|=Win32.WS_EX_TOOLWINDOW;
				cp.ExStyle|=Win32.WS_EX_TOPMOST;
				cp.ExStyle|=Win32.WS_EX_NOACTIVATE;
				cp.ExStyle&=~Win32.WS_EX_APPWINDOW;

				// The initial 300 by 300 at 0,0 is only a creation size; SetPosition replaces it
				// before the window is shown.
				cp.Width=300;
				cp.Height=300;
				cp.X=0;
				cp.Y=0;

				CreateHandle(cp);
				}

			/// <summary>
			/// Handles Win API messages.
			/// </summary>
			/// <param name="m"></param>
			protected override void WndProc(ref Message m)
				{
				switch(m.Msg)
					{
					// Answering MA_NOACTIVATE lets clicks reach the popup without activating it,
					// so the owner form keeps focus.
					case Win32.WM_MOUSEACTIVATE:
						m.Result = (IntPtr)Win32.MA_NOACTIVATE;
						return;
					}
				base.WndProc (ref m);
				}

			/// <summary>
			/// Attach the control to host.
			/// </summary>
			/// <param name="c"></param>
			public void AttachChild(PopupContainer c)
				{
				try
					{
					// Reparenting by handle makes the control a child of the native popup; a
					// failure here is ignored and the control is still placed at 0,0.
					Win32.SetParent(c.Handle, Handle);
					}
				catch(EntryPointNotFoundException)
					{
					m_host=new Form();
					m_host.FormBorderStyle=FormBorderStyle.None;
					m_host.ShowInTaskbar=false;
					m_host.StartPosition=FormStartPosition.Manual;
					m_host.TopMost=true;
					// The container stays only in a parent whose Tag points back to it.
					m_host.Tag=c;
					m_host.Controls.Add(c);
					}
				catch{}
				c.Top=0;
				c.Left=0;
				m_inside=c;
				}

			/// <summary>
			/// Sets position of the host to Win API.
			/// </summary>
			/// <param name="rect"></param>
			public void SetPosition(Rectangle rect)
				{
				// SWP_NOZORDER keeps the topmost position given at creation; SWP_NOACTIVATE keeps
				// focus in the owner.
				Win32.SetWindowPos(
					Handle,IntPtr.Zero,
					rect.Left,rect.Top,rect.Width,rect.Height,
					Win32.SWP_NOACTIVATE | Win32.SWP_NOZORDER);
				if(m_host!=null)
					m_host.Bounds=rect;
				}

			/// <summary>
			/// Sets size of the window to Win API.
			/// </summary>
			/// <param name="sz"></param>
			public void SetSize(Size sz)
				{
				Win32.SetWindowPos(Handle,IntPtr.Zero,0,0,sz.Width,sz.Height,
					Win32.SWP_ASYNCWINDOWPOS | Win32.SWP_DEFERERASE | Win32.SWP_NOCOPYBITS | Win32.SWP_NOACTIVATE | Win32.SWP_NOMOVE | Win32.SWP_NOZORDER);
				if(m_host!=null)
					m_host.Size=sz;
				}

			/// <summary>
			/// Shows the window ignoring the focus.
			/// </summary>
			/// <param name="animate"></param>
			public void ShowNA(bool animate)
				{
				lock(this)
					{
					// Shown is set before the window appears and before handlers attach, so a
					// click caught during the animation still sees the window as shown.
					m_shown=true;
					try
						{
						if(animate)
							Win32.AnimateWindow(Handle,200, Win32.AnimateWindowFlags.AW_BLEND);
						else
							Win32.ShowWindow(Handle, Win32.WindowShowStyle.ShowNoActivate);
						}
					catch(EntryPointNotFoundException)
						{
						m_host.Show();
						}
					AttachHandlers();
					// Cleared last so Hide, which returns early while this flag is set, works
					// again after this show.
					m_wasHidden=false;
					}
				}

			/// <summary>
			/// Hides the window.
			/// </summary>
			public void Hide()
				{
				lock(this)
					{
					// Guards against hiding twice, for example from both the message filter and an
					// explicit Hide, so OnHide fires once per show.
					if(m_wasHidden)
						return;
					m_wasHidden=true;
					try
						{
						Win32.ShowWindow(Handle, Win32.WindowShowStyle.Hide);
						}
					catch(EntryPointNotFoundException)
						{
						m_host.Hide();
						}
					m_shown=false;
					DetachHandlers();
					}
				// The Hidden event is raised outside the lock so subscribers cannot run while the
				// lock is held.
				OnHide();
				}

			/// <summary>
			/// Attach handlers involved to hide the window.
			/// </summary>
			private void AttachHandlers()
				{
				m_msgFilter=new HidingMsgFilter(this);
				Application.AddMessageFilter(m_msgFilter);
				if(Inside.RealParent!=null && Inside.RealParent is Form)
					((Form)Inside.RealParent).Deactivate+=new EventHandler(ParentForm_Deactivate);
				}

			/// <summary>
			/// Detach handlers involved to hide the window.
			/// </summary>
			private void DetachHandlers()
				{
				// The filter is removed on the thread that added it, since filter lists are kept
				// per thread; the filter's target is cleared right away so it stops hiding.
				Application.RemoveMessageFilter(m_msgFilter);
				m_msgFilter.Dispose();
				// The deactivate handler is removed from the same real parent it was added to, so
				// RealParent must not change between show and hide.
				if(Inside.RealParent!=null && Inside.RealParent is Form)
					((Form)Inside.RealParent).Deactivate-=new EventHandler(ParentForm_Deactivate);
				}

			/// <summary>
			/// Destroys the object.
			/// </summary>
			public void Destroy()
				{
				// Clears references only; the native handle itself is not destroyed here.
				m_msgFilter=null;
				m_inside=null;
				}

			/// <summary>
			/// Informs that the window was hidden.
			/// </summary>
			protected void OnHide()
				{
				if(Hidden!=null)
					Hidden(this, new EventArgs());
				}

			private void ParentForm_Deactivate(object sender, EventArgs e)
				{
				}

			/// <summary>
			/// Provides special filter which reports that window is to be hidden.
			/// </summary>
			private class	HidingMsgFilter:IMessageFilter,IDisposable
				{
				private PNForm m_formToHide;

				public HidingMsgFilter(PNForm formToHide)
					{
					m_formToHide=formToHide;
					}

				public bool PreFilterMessage (ref Message m)
					{
					switch(m.Msg)
						{
						// Any mouse button press whose root window is not this popup closes it;
						// the message is never consumed, so the click still reaches its target.
						case Win32.WM_LBUTTONDOWN:
						case Win32.WM_RBUTTONDOWN:
						case Win32.WM_NCLBUTTONDOWN:
						case Win32.WM_NCRBUTTONDOWN:
							if(m_formToHide==null)
								break;
							IntPtr formInThread;
							IntPtr popup=m_formToHide.Handle;
							try
								{
								formInThread=Win32.GetAncestor(m.HWnd, Win32.GA_ROOT);
								}
							catch(EntryPointNotFoundException)
								{
								Control target=Control.FromChildHandle(m.HWnd);
								Control root=target==null ? null : target.TopLevelControl;
								formInThread=root==null ? IntPtr.Zero : root.Handle;
								popup=m_formToHide.m_host.Handle;
								}
							if(formInThread!=popup)
								m_formToHide.Hide();
							break;
						}
					return false;
					}

				/// <summary>
				/// Dispose the object.
				/// </summary>
				public void Dispose()
					{
					m_formToHide=null;
					}
				}

			/// <summary>
			/// Value that indicates if the window is shown.
			/// </summary>
			public bool Shown
				{get{return m_shown;}}

			/// <summary>
			/// Gets the control hosted by the window.
			/// </summary>
			public PopupContainer Inside
				{
				get{return m_inside;}
				}
			}
		}
	}
