using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A list that pops up on its own, without a drop-down button: ShowUp asks the derived class
	/// (through OnPopupShowing) for the control to show, hosts it in a PopupContainer at the given
	/// screen point, and closes when the control reports a selection.
	/// </summary>
	[ToolboxItem(false)]
	public class PopupControl : Component
	{
		private PopupContainer m_PopupContainer;
		private Control m_Control;
		private Size m_PopupSize = new Size(320, 200);
		private bool m_ShowHeader;
		private string m_HeaderText = string.Empty;

		/// <summary>
		/// Occurs before the popup shows; a handler may supply or cancel the control.
		/// </summary>
		public event PopupShowingHandler PopupShowing;
		/// <summary>
		/// Occurs before the popup closes; setting Cancel keeps it open.
		/// </summary>
		public event PopupClosingHandler PopupClosing;
		/// <summary>
		/// Occurs when the shown control reports a new selection.
		/// </summary>
		public event EventHandler SelectionChanged;

		protected virtual void OnPopupShowing(object sender, PopupShowingEventArgs e)
		{
			if (PopupShowing != null)
				PopupShowing(sender, e);
		}

		protected virtual void OnPopupClosing(object sender, PopupClosingEventArgs e)
		{
			if (PopupClosing != null)
				PopupClosing(sender, e);
		}

		/// <summary>
		/// Shows the popup with its top left corner at the given screen point.
		/// </summary>
		public void ShowUp(Point location, bool animate)
		{
			Hide();
			PopupShowingEventArgs args = new PopupShowingEventArgs(false);
			OnPopupShowing(this, args);
			if (args.Cancel || args.Control == null)
				return;
			if ((args.Control is IDropDownControl) == false)
				throw new ArgumentException("Specified argument control is not of type IDropDownControl.");

			m_PopupContainer = new PopupContainer();
			m_PopupContainer.Size = m_PopupSize;
			m_PopupContainer.MinHeight = 20;
			m_PopupContainer.MinWidth = 20;
			m_PopupContainer.BackColor = Color.White;
			m_PopupContainer.Paint += new PaintEventHandler(OnPopupContainerPaint);
			m_PopupContainer.Hidden += new EventHandler(OnPopupContainerHidden);

			// As in DropDownControl: a one-pixel inset, and 16 pixels more at the top for the header.
			m_Control = args.Control;
			m_Control.Bounds = new Rectangle(1, 1, m_PopupContainer.Width - 2, m_PopupContainer.Height - 2);
			if (m_ShowHeader)
			{
				m_Control.Top = 17;
				m_Control.Height -= 16;
			}
			m_Control.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
			m_PopupContainer.Controls.Add(m_Control);
			((IDropDownControl)m_Control).DropDownSelectionChanged -= new EventHandler(OnDropDownSelectionChanged);
			((IDropDownControl)m_Control).DropDownSelectionChanged += new EventHandler(OnDropDownSelectionChanged);

			m_PopupContainer.ShowUp(null, location, animate);
		}

		/// <summary>
		/// Closes the popup unless a PopupClosing handler cancels.
		/// </summary>
		public void Hide()
		{
			if (m_PopupContainer == null)
				return;
			PopupClosingEventArgs args = new PopupClosingEventArgs(false, m_Control);
			OnPopupClosing(this, args);
			if (args.Cancel)
				return;
			// The shown control belongs to the derived class and is used again on the next
			// ShowUp, so it is taken out before the container goes.
			m_PopupContainer.Controls.Remove(m_Control);
			((IDropDownControl)m_Control).DropDownSelectionChanged -= new EventHandler(OnDropDownSelectionChanged);
			PopupContainer container = m_PopupContainer;
			m_PopupContainer = null;
			container.Hide();
			container.Dispose();
		}

		private void OnDropDownSelectionChanged(object sender, EventArgs e)
		{
			Hide();
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		private void OnPopupContainerHidden(object sender, EventArgs e)
		{
			// Closed from outside (a click elsewhere): the control is released the same way.
			if (m_PopupContainer == sender)
				Hide();
		}

		private void OnPopupContainerPaint(object sender, PaintEventArgs e)
		{
			if (!m_ShowHeader)
				return;
			Rectangle header = new Rectangle(1, 1, m_PopupContainer.Width - 2, 16);
			e.Graphics.FillRectangle(SystemBrushes.Control, header);
			TextRenderer.DrawText(e.Graphics, m_HeaderText, SystemFonts.DefaultFont, header, SystemColors.ControlText,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_PopupContainer != null)
			{
				m_PopupContainer.Controls.Remove(m_Control);
				m_PopupContainer.Dispose();
				m_PopupContainer = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gets whether the popup is shown.
		/// </summary>
		[Browsable(false)]
		public bool IsShown
		{
			get { return m_PopupContainer != null; }
		}

		/// <summary>
		/// Gets or sets the size of the popup.
		/// </summary>
		[Category("Layout"), Description("Gets or sets the size of the popup.")]
		public Size PopupSize
		{
			get { return m_PopupSize; }
			set { m_PopupSize = value; }
		}

		/// <summary>
		/// Gets or sets whether a header line shows HeaderText above the list.
		/// </summary>
		[Category("Appearance"), DefaultValue(false), Description("Gets or sets whether the header is shown.")]
		public bool ShowHeader
		{
			get { return m_ShowHeader; }
			set { m_ShowHeader = value; }
		}

		/// <summary>
		/// Gets or sets the text of the header.
		/// </summary>
		[Category("Appearance"), DefaultValue(""), Description("Gets or sets the text of the header.")]
		public string HeaderText
		{
			get { return m_HeaderText; }
			set { m_HeaderText = value == null ? string.Empty : value; }
		}
	}
}
