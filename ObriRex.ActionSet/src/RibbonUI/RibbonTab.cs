using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A page of the ribbon: its group panels side by side, scrolled with the arrow buttons at
	/// its edges when they do not all fit. Its text is shown on the tab's button.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Designer(typeof(RibbonTabDesigner))]
	public class RibbonTab : RibbonLayoutPanel
	{
		/// <summary>
		/// Space around and between the group panels.
		/// </summary>
		private const int GroupSpacing = 3;

		/// <summary>
		/// How far one click on a scroll button moves the groups.
		/// </summary>
		private const int ScrollStep = 60;

		internal RibbonPageScrollButton m_leftScroll;
		internal RibbonPageScrollButton m_rightScroll;
		private int m_scrollOffset;
		private bool m_InLayout;
		private RibbonControl m_Ribbon;
		private RibbonTabCntx m_TabCntx;

		public RibbonTab()
		{
			LayoutType = RibbonLayoutType.Horizontal;
			m_leftScroll = new RibbonPageScrollButton(true);
			m_leftScroll.Dock = DockStyle.Left;
			m_leftScroll.Visible = false;
			m_leftScroll.Click += new EventHandler(LeftScroll_Click);
			m_rightScroll = new RibbonPageScrollButton(false);
			m_rightScroll.Dock = DockStyle.Right;
			m_rightScroll.Visible = false;
			m_rightScroll.Click += new EventHandler(RightScroll_Click);
			Controls.Add(m_leftScroll);
			Controls.Add(m_rightScroll);
		}

		internal override Background RetrieveBackground()
		{
			return new FillObjectBackground(FillTarget.RibbonPageBackground, null, null);
		}

		/// <summary>
		/// Every state paints the page fill.
		/// </summary>
		internal override void SetState(ControlState s, bool animated)
		{
		}

		internal override bool IsLaidOut(Control c)
		{
			return c != m_leftScroll && c != m_rightScroll;
		}

		/// <summary>
		/// Places the group panels side by side from the left, shifted by the scroll offset, and
		/// shows the scroll buttons when they do not all fit.
		/// </summary>
		protected override void RefreshLayout()
		{
			if (m_InLayout || m_leftScroll == null)
				return;
			m_InLayout = true;
			try
			{
				ArrayList groups = new ArrayList();
				int total = GroupSpacing;
				foreach (Control c in Controls)
				{
					if (!IsLaidOut(c))
						continue;
					groups.Add(c);
					total += c.Width + GroupSpacing;
				}
				int visible = ClientRectangle.Width;
				if (total <= visible)
					m_scrollOffset = 0;
				else
					m_scrollOffset = CommonProcs.Constraint(m_scrollOffset, 0, total - visible);
				int x = GroupSpacing - m_scrollOffset;
				foreach (Control c in groups)
				{
					c.Location = new Point(x, GroupSpacing);
					x += c.Width + GroupSpacing;
				}
				m_leftScroll.Visible = m_scrollOffset > 0;
				m_rightScroll.Visible = total - m_scrollOffset > visible;
				m_leftScroll.BringToFront();
				m_rightScroll.BringToFront();
			}
			finally
			{
				m_InLayout = false;
			}
		}

		private void LeftScroll_Click(object sender, EventArgs e)
		{
			m_scrollOffset -= ScrollStep;
			RefreshLayout();
		}

		private void RightScroll_Click(object sender, EventArgs e)
		{
			m_scrollOffset += ScrollStep;
			RefreshLayout();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (m_Ribbon != null)
				m_Ribbon.RefreshButtons();
		}

		/// <summary>
		/// The ribbon the tab belongs to; set when the tab is added to the ribbon's tabs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RibbonControl Ribbon
		{
			get { return m_Ribbon; }
		}

		internal void SetRibbon(RibbonControl ribbon)
		{
			m_Ribbon = ribbon;
		}

		/// <summary>
		/// The contextual group the tab belongs to; its colour tints the tab's button.
		/// </summary>
		[Category("Appearance"), DefaultValue(null)]
		[Description("Gets or sets the contextual tab group the tab belongs to.")]
		public RibbonTabCntx TabCntx
		{
			get { return m_TabCntx; }
			set
			{
				m_TabCntx = value;
				if (m_Ribbon != null)
					m_Ribbon.RefreshButtons();
			}
		}
	}
}
