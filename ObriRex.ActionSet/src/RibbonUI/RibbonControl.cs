using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using LicenseKit;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The tabbed part of the ribbon: a row of tab buttons and, under it, the page of the active
	/// tab. Pressing a tab's button makes that tab active.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonControl), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonControlDesigner))]
	public class RibbonControl : ContainerWithBackground, ISupportInitialize
	{
		/// <summary>
		/// Results of GetHitTest: the edges the ribbon can be resized by (the bottom right corner
		/// is SizeE | SizeS) and the bottom edge of the tab page, which sets RibbonTabsHeight.
		/// </summary>
		[Flags]
		public enum HTResult
		{
			None = 0,
			SizeE = 1,
			SizeS = 2,
			RibbonTabSize = 4,
			Caption = 8
		}

		/// <summary>
		/// Height of the row of tab buttons.
		/// </summary>
		protected const int TabButtonHeight = 24;

		/// <summary>
		/// Width of the band along the edges that resizes.
		/// </summary>
		protected const int SizingBorder = 4;

		private RibbonTabCollection m_Tabs;
		private ArrayList m_Buttons;
		private RibbonTab m_ActiveTab;
		private int m_RibbonTabsHeight = 106;
		private bool m_Initializing;

		/// <summary>
		/// Occurs when another tab has become the active one.
		/// </summary>
		[Category("Action")]
		public event EventHandler ActiveTabChanged;

		public RibbonControl()
		{
			RuntimeEngine.Run(typeof(RibbonControl), this);
			m_Tabs = new RibbonTabCollection(this);
			m_Buttons = new ArrayList();
		}

		internal override Background RetrieveBackground()
		{
			return new FillObjectBackground(FillTarget.RibbonControlBackground, null, null);
		}

		/// <summary>
		/// The look does not follow the mouse.
		/// </summary>
		internal override void SetState(ControlState s, bool animated)
		{
		}

		#region Layout

		/// <summary>
		/// Top of the row of tab buttons.
		/// </summary>
		protected virtual int TabButtonsTop
		{
			get { return 0; }
		}

		/// <summary>
		/// Left end of the row of tab buttons.
		/// </summary>
		protected virtual int TabButtonsLeft
		{
			get { return 3; }
		}

		/// <summary>
		/// The area the active tab's page is shown in.
		/// </summary>
		protected Rectangle TabPageRect
		{
			get { return new Rectangle(1, TabButtonsTop + TabButtonHeight, Width - 3, m_RibbonTabsHeight); }
		}

		/// <summary>
		/// Places the tab buttons side by side, each as wide as its text, and the active tab on
		/// the page area.
		/// </summary>
		protected virtual void RefreshRibbonLayout()
		{
			int x = TabButtonsLeft;
			foreach (RibbonTabButton button in m_Buttons)
			{
				int width = (int)StringDrawUtils.Instance.DummyGraphics.MeasureString(button.Text, VisualManager.Instance.Font).Width + 20;
				button.SetBounds(x, TabButtonsTop, width, TabButtonHeight);
				x += width;
			}
			if (m_ActiveTab != null)
				m_ActiveTab.Bounds = TabPageRect;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			RefreshRibbonLayout();
		}

		#endregion

		#region Tabs

		/// <summary>
		/// Rebuilds the tab buttons from the tabs.
		/// </summary>
		public void RefreshButtons()
		{
			foreach (RibbonTabButton button in m_Buttons)
			{
				Controls.Remove(button);
				button.Dispose();
			}
			m_Buttons.Clear();
			foreach (RibbonTab tab in m_Tabs)
			{
				RibbonTabButton button = new RibbonTabButton();
				button.AssignedTab = tab;
				button.Text = tab.Text;
				button.Active = tab == m_ActiveTab;
				button.IsDesignMode = DesignMode;
				button.MouseDown += new MouseEventHandler(TabButton_MouseDown);
				m_Buttons.Add(button);
				Controls.Add(button);
			}
			RefreshRibbonLayout();
			Invalidate();
		}

		private void TabButton_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				ActiveTab = ((RibbonTabButton)sender).AssignedTab;
		}

		internal void OnTabAdded(RibbonTab tab)
		{
			tab.SetRibbon(this);
			tab.Visible = tab == m_ActiveTab;
			if (!Controls.Contains(tab))
				Controls.Add(tab);
			RefreshButtons();
			if (m_ActiveTab == null && !m_Initializing)
				ActiveTab = tab;
		}

		internal void OnTabRemoved(RibbonTab tab)
		{
			if (tab != null)
			{
				tab.SetRibbon(null);
				Controls.Remove(tab);
			}
			RefreshButtons();
			if (m_ActiveTab != null && !m_Tabs.Contains(m_ActiveTab))
				ActiveTab = m_Tabs.Count > 0 ? m_Tabs[0] : null;
		}

		protected virtual void OnActiveTabChanged(EventArgs e)
		{
			if (ActiveTabChanged != null)
				ActiveTabChanged(this, e);
		}

		/// <summary>
		/// The tabs of the ribbon.
		/// </summary>
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(RibbonTabCollectionEditor), typeof(UITypeEditor))]
		public RibbonTabCollection Tabs
		{
			get { return m_Tabs; }
		}

		/// <summary>
		/// The tab whose page is shown; setting another tab shows its page and raises
		/// ActiveTabChanged.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RibbonTab ActiveTab
		{
			get { return m_ActiveTab; }
			set
			{
				if (m_ActiveTab == value)
					return;
				if (value != null && !m_Tabs.Contains(value))
					throw new ArgumentException("The tab does not belong to this ribbon.");
				if (m_ActiveTab != null)
					m_ActiveTab.Visible = false;
				m_ActiveTab = value;
				if (m_ActiveTab != null)
				{
					m_ActiveTab.Bounds = TabPageRect;
					m_ActiveTab.Visible = true;
				}
				foreach (RibbonTabButton button in m_Buttons)
					button.Active = button.AssignedTab == m_ActiveTab;
				OnActiveTabChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// The tab buttons, in the order of the tabs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal ArrayList Buttons
		{
			get { return m_Buttons; }
		}

		/// <summary>
		/// Height of the tabs' page area.
		/// </summary>
		[Category("Layout"), DefaultValue(106)]
		[Description("Gets or sets the height of the tab pages.")]
		public int RibbonTabsHeight
		{
			get { return m_RibbonTabsHeight; }
			set
			{
				m_RibbonTabsHeight = value;
				PerformLayout();
				Invalidate();
			}
		}

		#endregion

		/// <summary>
		/// What lies at the point (in client coordinates): a resizing edge or the bottom of the
		/// tab page.
		/// </summary>
		public virtual HTResult GetHitTest(Point pt)
		{
			HTResult ht = HTResult.None;
			if (pt.X >= Width - SizingBorder)
				ht |= HTResult.SizeE;
			if (pt.Y >= Height - SizingBorder)
				ht |= HTResult.SizeS;
			if (ht == HTResult.None && Math.Abs(pt.Y - TabPageRect.Bottom) <= 2)
				ht = HTResult.RibbonTabSize;
			return ht;
		}

		#region ISupportInitialize Members

		public void BeginInit()
		{
			m_Initializing = true;
		}

		public virtual void EndInit()
		{
			m_Initializing = false;
			RefreshButtons();
			if (m_ActiveTab == null && m_Tabs.Count > 0)
				ActiveTab = m_Tabs[0];
		}

		#endregion

		protected override Size DefaultSize
		{
			get { return new Size(400, 134); }
		}
	}
}
