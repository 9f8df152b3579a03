using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// Shows its inner control through a window that scrolls with ribbon scroll bars when the
	/// controls on the inner control reach past the visible area.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonScrollablePanel), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonScrollablePanelDesigner))]
	public class RibbonScrollablePanel : Control, ISupportInitialize
	{
		private Control m_InnerControl;
		private RibbonVScrollBar m_VScroll;
		private RibbonHScrollBar m_HScroll;
		private RibbonBackground m_Background = RibbonBackground.None;
		private bool m_Initializing;
		private bool m_Refreshing;

		/// <summary>
		/// Occurs when the view is scrolled.
		/// </summary>
		public event EventHandler Scroll;

		/// <summary>
		/// Occurs when the initialization begun with BeginInit is over.
		/// </summary>
		public event EventHandler OnEndInit;

		public RibbonScrollablePanel()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
				ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

			m_VScroll = new RibbonVScrollBar();
			m_VScroll.Visible = false;
			m_VScroll.SmallChange = 15;
			m_VScroll.Scroll += new ScrollEventHandler(ScrollBar_Scroll);
			m_HScroll = new RibbonHScrollBar();
			m_HScroll.Visible = false;
			m_HScroll.SmallChange = 15;
			m_HScroll.Scroll += new ScrollEventHandler(ScrollBar_Scroll);
			Controls.Add(m_VScroll);
			Controls.Add(m_HScroll);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (RuntimeEngine.EvalEnd)
			{
				e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
				return;
			}
			DrawUtils.DrawFillObject(e.Graphics, RibbonPanel.GetFill(m_Background), ClientRectangle);
		}

		/// <summary>
		/// The control shown and scrolled inside the panel.
		/// </summary>
		[Category("Behavior")]
		[Description("Gets or sets the control shown inside the panel.")]
		public Control InnerControl
		{
			get { return m_InnerControl; }
			set
			{
				if (m_InnerControl == value)
					return;
				if (m_InnerControl != null)
				{
					m_InnerControl.Layout -= new LayoutEventHandler(InnerControl_Layout);
					Controls.Remove(m_InnerControl);
				}
				m_InnerControl = value;
				if (m_InnerControl != null)
				{
					if (!Controls.Contains(m_InnerControl))
						Controls.Add(m_InnerControl);
					m_InnerControl.SendToBack();
					m_InnerControl.Layout += new LayoutEventHandler(InnerControl_Layout);
				}
				RefreshScrollBars();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the background of the control.")]
		public RibbonBackground FormBackground
		{
			get { return m_Background; }
			set
			{
				m_Background = value;
				Invalidate();
			}
		}

		/// <summary>
		/// True when the point (in client coordinates) lies on a shown scroll bar.
		/// </summary>
		internal bool HitsScrollbars(Point pnt)
		{
			return (m_VScroll.Visible && m_VScroll.Bounds.Contains(pnt)) ||
				(m_HScroll.Visible && m_HScroll.Bounds.Contains(pnt));
		}

		/// <summary>
		/// Called when a control on the inner control has moved or been resized.
		/// </summary>
		internal void OnChildControlBoundsChanged()
		{
			RefreshScrollBars();
		}

		/// <summary>
		/// The size the controls on the inner control need: how far their right and bottom
		/// edges reach. Docked controls follow the inner control and need nothing.
		/// </summary>
		private Size GetContentSize()
		{
			Size size = Size.Empty;
			foreach (Control c in m_InnerControl.Controls)
			{
				if (c.Dock != DockStyle.None)
					continue;
				size.Width = Math.Max(size.Width, c.Right);
				size.Height = Math.Max(size.Height, c.Bottom);
			}
			return size;
		}

		/// <summary>
		/// Shows a scroll bar for each direction the content reaches past the visible area and
		/// places the inner control at the scrolled position.
		/// </summary>
		private void RefreshScrollBars()
		{
			if (m_Refreshing || m_Initializing || m_InnerControl == null)
				return;
			m_Refreshing = true;
			try
			{
				Size content = GetContentSize();
				Size view = ClientSize;
				bool vertical = content.Height > view.Height;
				bool horizontal = content.Width > view.Width - (vertical ? m_VScroll.Width : 0);
				if (horizontal && !vertical)
					vertical = content.Height > view.Height - m_HScroll.Height;
				if (vertical)
					view.Width -= m_VScroll.Width;
				if (horizontal)
					view.Height -= m_HScroll.Height;

				m_VScroll.Visible = vertical;
				m_HScroll.Visible = horizontal;
				m_VScroll.SetBounds(ClientSize.Width - m_VScroll.Width, 0, m_VScroll.Width, view.Height);
				m_HScroll.SetBounds(0, ClientSize.Height - m_HScroll.Height, view.Width, m_HScroll.Height);
				if (vertical)
				{
					m_VScroll.Maximum = content.Height;
					m_VScroll.LargeChange = Math.Max(1, view.Height);
					m_VScroll.Value = CommonProcs.Constraint(m_VScroll.Value, 0, Math.Max(0, content.Height - view.Height));
				}
				if (horizontal)
				{
					m_HScroll.Maximum = content.Width;
					m_HScroll.LargeChange = Math.Max(1, view.Width);
					m_HScroll.Value = CommonProcs.Constraint(m_HScroll.Value, 0, Math.Max(0, content.Width - view.Width));
				}
				int x = horizontal ? -m_HScroll.Value : 0;
				int y = vertical ? -m_VScroll.Value : 0;
				m_InnerControl.SetBounds(x, y, Math.Max(view.Width, content.Width), Math.Max(view.Height, content.Height));
			}
			finally
			{
				m_Refreshing = false;
			}
		}

		private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			RefreshScrollBars();
			if (Scroll != null)
				Scroll(this, EventArgs.Empty);
		}

		private void InnerControl_Layout(object sender, LayoutEventArgs e)
		{
			RefreshScrollBars();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RefreshScrollBars();
		}

		#region ISupportInitialize Members

		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			RefreshScrollBars();
			if (OnEndInit != null)
				OnEndInit(this, EventArgs.Empty);
		}

		#endregion
	}
}
