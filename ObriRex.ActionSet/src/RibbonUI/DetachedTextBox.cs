namespace ObriRex.ActionSet.RibbonUI 
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using ObriRex.ActionSet.Common;
	
	/// <summary>
	/// A TextBox control that, once clicked, detaches itself giving room for an editor 
	/// window. This editor is firmly anchored at the Location of the DetachedTextBox. 
	/// The differences afterwards are:
	/// - begin editing explicitly or implicitly (on GetFocus/Click)
	/// - escape ends editing, discarding the results
	/// - double clicking within an edit field does not pop up a separate text edit window
	/// - when editing the text, it keeps growing beyond the boundaries of the DetachedTextBox, 
	///   because the editor is on top of the application
	/// 
	/// During edit start, the control creates a full-fledged new form TopLevel with no border,
	/// a TextBox on top, sets it to the Location of the DetachedTextBox and grabs the input focus. 
	/// Upon termination of the edit event, the control gets the Text and closes the TopLevel window.
	/// </summary>
	[ToolboxItem(false)]
	internal class DetachedTextBox : TextBox
	{
		#region Private nested class

		class HidingMsgFilter : IMessageFilter
		{
			const uint GA_ROOT = 2;
			const int WM_LBUTTONDOWN = 0x0201;
			const int WM_RBUTTONDOWN = 0x0204;
			const int WM_NCLBUTTONDOWN = 0x00A1;
			const int WM_NCRBUTTONDOWN = 0x00A4;

			readonly DetachedTextBox    m_parent;

			public HidingMsgFilter(DetachedTextBox parent)
			{
				m_parent = parent;
			}

			public bool PreFilterMessage(ref Message m)
			{
				// The editor form is static, so one filter can see the editor of any
				// DetachedTextBox; with no editor there is nothing to close.
				if (m_editorRoot == null)
					return false;

				// A button press anywhere outside the editor's top-level window is treated as
				// clicking away and accepts the current text. The message is never consumed.
				if (Win32.GetAncestor(m.HWnd, GA_ROOT) != m_editorRoot.Handle)
				{
					switch (m.Msg)
					{
						case WM_LBUTTONDOWN:  
						case WM_RBUTTONDOWN:           
						case WM_NCLBUTTONDOWN:      
						case WM_NCRBUTTONDOWN:           
							m_parent.FinishEditing(true);
							break;
					}
				}
				return false;
			}
		}

		#endregion
		#region Private statics

		/// <summary>
		/// Shared by all instances, so only one detached editor exists at a time.
		/// </summary>
		static Form							m_editorRoot;
		static TextBox						m_editor;
		static DetachedTextBox				m_editorOwner;

		#endregion

		#region private members

		HidingMsgFilter						m_messageFilter;
		bool								m_autoStartEditing;
		bool								m_editing;

		bool								m_autoResize;
		bool								m_autoEnlarge;
		int									m_minWidth;
		IntPtr								m_previousActiveWindowHandle;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs the DetachedTextBox.
		/// </summary>
		public DetachedTextBox()
		{
			m_autoStartEditing = false;
			m_editing = false;
			m_autoResize = false;
			m_autoEnlarge = false;
			m_minWidth = 0;
			// The box starts read-only, so typing goes to the detached editor instead of here.
			ReadOnly = true;
			BackColor = SystemColors.Window;
		}

		#endregion

		#region public methods

		/// <summary>
		/// Initiates the text editing. A new top level form is created on top of the current window and 
		/// grants it the user focus. 
		/// </summary>
		public  void StartEditing()
		{
			lock (this)
			{
				m_previousActiveWindowHandle = Win32.GetActiveWindow();

				// Closing an editor that is already open first discards its text before this box
				// takes over the shared editor.
				if (m_editorOwner != null)
					m_editorOwner.FinishEditing(false);

				if (m_editor == null || m_editor.IsDisposed)
					m_editor = new TextBox();

				m_editor.AutoSize = AutoSize;
				m_editor.Location = new Point(0, 0);
				m_editor.Size = Size;
				m_editor.Text = Text;

				m_editor.BorderStyle = BorderStyle;

				// attach handlers
				m_editor.LostFocus += new EventHandler(Editor_LostFocus);
				m_editor.KeyDown += new KeyEventHandler(Editor_KeyDown);
				m_editor.TextChanged += new EventHandler(Editor_TextChanged);

				// and show the editor
				if (m_editorRoot == null || m_editorRoot.IsDisposed)
					m_editorRoot = new Form();

				m_editorRoot.TopMost = true;
				m_editorRoot.FormBorderStyle = FormBorderStyle.None;
				m_editorRoot.ShowInTaskbar = false;
				m_editorRoot.StartPosition = FormStartPosition.Manual;
				// The location is relative to the parent, so Parent must be set before editing
				// starts.
				m_editorRoot.Location = Parent.PointToScreen(Location);
				m_editorRoot.Size = Size;
				// The region is clipped to the editor bounds so no part of the borderless form
				// shows around the text box.
				m_editorRoot.Region = new Region(m_editor.Bounds);

				if (!m_editorRoot.Controls.Contains(m_editor))
					m_editorRoot.Controls.Add(m_editor);

				// The filter must be installed before the form is shown so an outside click at
				// once ends editing.
				m_messageFilter = new HidingMsgFilter(this);
				Application.AddMessageFilter(m_messageFilter);
				m_editorRoot.Show();
				m_editing = true;
				m_editorOwner = this;
			}
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Ends the text editing. The editor window is closed and destroyed. 
		/// If accept is true. The text from the editor window is copied to the base Text property and the base OnTextChanged
		/// virtual function is called.
		/// </summary>
		/// <param name="accept">true if the text should be accepted into the DetachedTextBox</param>
		protected void FinishEditing(bool accept)
		{
			lock (this)
			{
				// Guards against re-entry: the close below can move focus away and raise
				// LostFocus, which calls this again.
				if (!m_editing)
					return;

				m_editing = false;
				Application.RemoveMessageFilter(m_messageFilter);

				if (accept)
					Text = m_editor.Text;
				m_editorRoot.Close();
				
				// Gives the focus back to the window that was active before editing started.
				Win32.SetForegroundWindow(m_previousActiveWindowHandle);
			}
		}

		/// <summary>
		/// Updates the width of the DetachedTextBox and the related m_editor windows.
		/// </summary>
		/// <param name="newWidth">the new width to be assigned</param>
		protected void UpdateWidth(int newWidth)
		{
			Width = newWidth;

			if (m_editor != null)
				m_editor.Width = newWidth;

			if (m_editorRoot != null)
			{
				m_editorRoot.Width = newWidth;
				// The region must be rebuilt after a width change, or the form would stay clipped
				// to the old width.
				m_editorRoot.Region = new Region(m_editor.Bounds);
			}

		}

		/// <summary>
		/// Processes the GotFocus event.
		/// </summary>
		/// <param name="e">arguments of the event</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			
			if(AutoStartEditing)
				StartEditing();
		}

		/// <summary>
		/// Processes the MouseUp event.
		/// </summary>
		/// <param name="mevent">arguments of the event</param>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			if(AutoStartEditing)
				StartEditing();
		}

		#endregion

		#region Private methods

		private void Editor_LostFocus(object sender, EventArgs e)
		{
			FinishEditing(true);
		}

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				FinishEditing(false);

			if (e.KeyCode == Keys.Return)
				FinishEditing(true);
		}

		private void Editor_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;

			if(AutoResize || AutoEnlarge)
			{
				string text = textBox.Text;
				// The measured width is rounded up so the last character is not cut off, for
				// example 41.2 becomes 42.
				int width = (int)Math.Ceiling(
					StringDrawUtils.Instance.DummyGraphics.MeasureString(text, textBox.Font).Width) ;

				int newWidth = width;
				// MinWidth is a floor. With MinWidth 50 and text measuring 32 px, the width
				// becomes 50.
				if(newWidth < MinWidth)
					newWidth = MinWidth;

				if(AutoResize)
				{
					UpdateWidth(newWidth);
				}
				else if(AutoEnlarge)
				{
					// AutoEnlarge only grows the box; it never shrinks when text is removed.
					if(newWidth > Width)
						UpdateWidth(newWidth);
				}
			}
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets or sets whether the editing should start automatically
		/// when the text box gets the focus
		/// </summary>
		public bool AutoStartEditing
		{
			get
			{
				return m_autoStartEditing;
			}
			set
			{
				m_autoStartEditing = value;
			}
		}

		/// <summary>
		/// Gets whether the DetachedTextBox is currently in edit mode
		/// </summary>
		public bool Editing
		{
			get
			{
				lock (this)
				{
					return m_editing;
				}
			}
		}
	
		/// <summary>
		///  Gets or sets whether the control automatically enlarges or shrinks
		///	 to fit the text. 
		/// </summary>
		public bool AutoResize
		{
			get
			{
				return m_autoResize;
			}
			set
			{
				m_autoResize = value;

				if(m_autoResize)
					Editor_TextChanged(this, new EventArgs());
			}
		}
	
		/// <summary>
		/// Gets or sets whether the control automatically enlarges 
		/// to fit the text. 
		/// </summary>
		public bool AutoEnlarge
		{
			get
			{
				return m_autoEnlarge;
			}
			set
			{
				m_autoEnlarge = value;
			}
		}

		/// <summary>
		/// Gets and sets the minimum width of the control when AutoResize is true
		/// </summary>
		public int MinWidth
		{
			get
			{
				return m_minWidth;
			}
			set
			{
				m_minWidth = value;

				if(Width < m_minWidth)
					UpdateWidth(m_minWidth);
			}
		}
		#endregion
	}
}
