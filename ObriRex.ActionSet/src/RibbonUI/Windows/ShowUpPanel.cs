using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

// The popup window is a borderless top-most form that does not take the focus, so no window API
// is called.
namespace ObriRex.ActionSet.RibbonUI.Windows
{
	/// <summary>
	/// A panel shown in a window of its own over the other windows (drop-downs, menus, screen
	/// tips). It hides itself when the user presses a mouse button outside it.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class ShowUpPanel : Control
	{
		private PopupForm m_showUpForm;
		private Control m_realParent;
		private int m_minWidth = 26;
		private int m_minHeight = 26;

		/// <summary>
		/// Occurs when the panel's window has been hidden.
		/// </summary>
		public event EventHandler Hidden;

		public ShowUpPanel()
		{
			Name = "ShowUpPanel";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_showUpForm != null)
			{
				// The panel leaves its window before the window is disposed.
				PopupForm form = m_showUpForm;
				m_showUpForm = null;
				form.HideUp();
				form.Tag = null;
				form.Controls.Remove(this);
				form.Dispose();
			}
			m_realParent = null;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shows the panel with its top left corner at topLeft, given in realParent's client
		/// coordinates (in screen coordinates when realParent is null).
		/// </summary>
		public virtual void ShowUp(Control realParent, Point topLeft, bool animate)
		{
			Debug.Assert(!IsDisposed, "ShowUpPanel is disposed!");
			if (MinWidth > Width)
				Width = MinWidth;
			if (MinHeight > Height)
				Height = MinHeight;
			if (ShowUpForm.Shown)
				ShowUpForm.HideUp();
			m_realParent = realParent;
			Point p = RealParent != null ? RealParent.PointToScreen(topLeft) : topLeft;
			ShowUpForm.Bounds = new Rectangle(p, Size);
			ShowUpForm.ShowUp();
		}

		/// <summary>
		/// Moves the panel's window to the given screen point.
		/// </summary>
		public void Move(Point screenPnt)
		{
			ShowUpForm.Location = screenPnt;
		}

		public new virtual void Hide()
		{
			Debug.Assert(!IsDisposed, "ShowUpPanel is disposed!");
			ShowUpForm.HideUp();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// The panel lives only in its own window.
			if (!DesignMode && Parent != null && Parent.Tag != this)
				Parent.Controls.Remove(this);
		}

		protected override void OnResize(EventArgs e)
		{
			if (MinWidth > Width)
				Width = MinWidth;
			if (MinHeight > Height)
				Height = MinHeight;
			base.OnResize(e);
			if (m_showUpForm != null && m_showUpForm.Shown)
				m_showUpForm.Size = Size;
		}

		private void ShowUpForm_Hidden(object sender, EventArgs e)
		{
			if (IsDisposed)
				return;
			m_realParent = null;
			if (Hidden != null)
				Hidden(this, EventArgs.Empty);
		}

		public int MinWidth
		{
			get { return m_minWidth; }
			set { m_minWidth = value; }
		}

		public int MinHeight
		{
			get { return m_minHeight; }
			set { m_minHeight = value; }
		}

		/// <summary>
		/// The window the panel is shown in; created on first use.
		/// </summary>
		internal PopupForm ShowUpForm
		{
			get
			{
				if (m_showUpForm == null)
				{
					m_showUpForm = new PopupForm();
					m_showUpForm.Tag = this;
					m_showUpForm.Controls.Add(this);
					Location = Point.Empty;
					m_showUpForm.Hidden += new EventHandler(ShowUpForm_Hidden);
				}
				return m_showUpForm;
			}
		}

		internal Control RealParent
		{
			get { return m_realParent; }
		}

		public bool Shown
		{
			get
			{
				if (IsDisposed)
					throw new ObjectDisposedException("ShowUpPanel");
				return m_showUpForm != null && m_showUpForm.Shown;
			}
		}

		/// <summary>
		/// Borderless top-most window without a task bar entry that does not take the focus
		/// when shown.
		/// </summary>
		internal class PopupForm : Form
		{
			private const int WS_EX_TOOLWINDOW = 0x00000080;
			private const int WS_EX_TOPMOST = 0x00000008;
			private const int WS_EX_NOACTIVATE = 0x08000000;

			private HidingMsgFilter m_msgFilter;
			private bool m_shown;

			public event EventHandler Hidden;

			public PopupForm()
			{
				FormBorderStyle = FormBorderStyle.None;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				TopMost = true;
				m_msgFilter = new HidingMsgFilter(this);
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			protected override CreateParams CreateParams
			{
				get
				{
					CreateParams cp = base.CreateParams;
					cp.ExStyle |= WS_EX_TOOLWINDOW | WS_EX_TOPMOST | WS_EX_NOACTIVATE;
					return cp;
				}
			}

			public bool Shown
			{
				get { return m_shown; }
			}

			public void ShowUp()
			{
				m_shown = true;
				Show();
				Application.AddMessageFilter(m_msgFilter);
			}

			public void HideUp()
			{
				if (!m_shown)
					return;
				m_shown = false;
				Application.RemoveMessageFilter(m_msgFilter);
				Hide();
				if (Hidden != null)
					Hidden(this, EventArgs.Empty);
			}

			/// <summary>
			/// Hides the window when a mouse button goes down in any other window of the
			/// application; the message still reaches its target.
			/// </summary>
			private class HidingMsgFilter : IMessageFilter
			{
				private PopupForm m_formToHide;

				public HidingMsgFilter(PopupForm formToHide)
				{
					m_formToHide = formToHide;
				}

				public bool PreFilterMessage(ref Message m)
				{
					switch (m.Msg)
					{
						case 0x0201: // WM_LBUTTONDOWN
						case 0x0204: // WM_RBUTTONDOWN
						case 0x00A1: // WM_NCLBUTTONDOWN
						case 0x00A4: // WM_NCRBUTTONDOWN
							Control target = Control.FromChildHandle(m.HWnd);
							if (target == null || target.FindForm() != m_formToHide)
								m_formToHide.BeginInvoke(new MethodInvoker(m_formToHide.HideUp));
							break;
					}
					return false;
				}
			}
		}
	}
}
