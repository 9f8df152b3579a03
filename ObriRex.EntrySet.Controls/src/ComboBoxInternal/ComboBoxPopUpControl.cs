using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.ComboBoxInternal
{
	/// <summary>
	/// Raised for every message the watched form's window receives.
	/// </summary>
	internal delegate void NativeMessageHandler(object sender, NativeMessageArgs e);

	/// <summary>
	/// Watches the window of a form and reports each message it gets, so a drop-down can close
	/// when the form is clicked or typed into.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class ComboBoxPopUpControlNative : NativeWindow
	{
		public event NativeMessageHandler Message;

		public ComboBoxPopUpControlNative(Form form)
		{
			if (form.IsHandleCreated)
				AssignHandle(form.Handle);
			form.HandleCreated += new EventHandler(OnFormHandleCreated);
			form.HandleDestroyed += new EventHandler(OnFormHandleDestroyed);
		}

		private void OnFormHandleCreated(object sender, EventArgs e)
		{
			AssignHandle(((Form)sender).Handle);
		}

		private void OnFormHandleDestroyed(object sender, EventArgs e)
		{
			ReleaseHandle();
		}

		protected override void WndProc(ref Message m)
		{
			if (Message != null)
			{
				NativeMessageArgs args = new NativeMessageArgs();
				args.Message = m;
				Message(this, args);
				if (args.Cancel)
					return;
			}
			base.WndProc(ref m);
		}
	}

	/// <summary>
	/// The drop-down part of the combo box: a bordered panel placed under the box in the box's
	/// parent, holding the list. ShowPopUp shows it on top; once StartEventHandlers has run, a
	/// click elsewhere on the form, moving, resizing or leaving the form closes it (HidePopUp),
	/// which raises PopupClose.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class ComboBoxPopUpControl : UserControl
	{
		private Shape m_Shape = Shape.RectangleShape;
		private Color m_BorderColor = Color.Black;
		private bool m_Active;
		private Form m_Form;

		public event EventHandler PopupClose;

		public ComboBoxPopUpControl()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.White;
			Visible = false;
		}

		/// <summary>
		/// True while the drop-down is shown.
		/// </summary>
		public bool IsActive
		{
			get { return m_Active; }
		}

		public Shape Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; Invalidate(); }
		}

		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; Invalidate(); }
		}

		public void ShowPopUp()
		{
			m_Active = true;
			Visible = true;
			BringToFront();
		}

		/// <summary>
		/// From here on a click elsewhere on the form, or the form moving, resizing or losing the
		/// focus, closes the drop-down.
		/// </summary>
		public void StartEventHandlers()
		{
			StopEventHandlers();
			m_Form = FindForm();
			if (m_Form == null)
				return;
			m_Form.MouseDown += new MouseEventHandler(OnFormMouseDown);
			m_Form.Move += new EventHandler(OnFormChanged);
			m_Form.Resize += new EventHandler(OnFormChanged);
			m_Form.Deactivate += new EventHandler(OnFormChanged);
			if (Parent != null && Parent != m_Form)
				Parent.MouseDown += new MouseEventHandler(OnFormMouseDown);
		}

		public void HidePopUp()
		{
			StopEventHandlers();
			if (!m_Active)
				return;
			m_Active = false;
			Visible = false;
			if (PopupClose != null)
				PopupClose(this, EventArgs.Empty);
		}

		private void StopEventHandlers()
		{
			if (m_Form == null)
				return;
			m_Form.MouseDown -= new MouseEventHandler(OnFormMouseDown);
			m_Form.Move -= new EventHandler(OnFormChanged);
			m_Form.Resize -= new EventHandler(OnFormChanged);
			m_Form.Deactivate -= new EventHandler(OnFormChanged);
			if (Parent != null)
				Parent.MouseDown -= new MouseEventHandler(OnFormMouseDown);
			m_Form = null;
		}

		private void OnFormMouseDown(object sender, MouseEventArgs e)
		{
			HidePopUp();
		}

		private void OnFormChanged(object sender, EventArgs e)
		{
			HidePopUp();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(m_BorderColor))
			{
				if (m_Shape == Shape.ChamferedShape)
				{
					using (GraphicsPath path = new GraphicsPath())
					{
						int w = Width - 1, h = Height - 1;
						path.AddLine(2, 0, w - 2, 0);
						path.AddLine(w, 2, w, h - 2);
						path.AddLine(w - 2, h, 2, h);
						path.AddLine(0, h - 2, 0, 2);
						path.CloseFigure();
						e.Graphics.DrawPath(pen, path);
					}
				}
				else
					e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}
	}
}
