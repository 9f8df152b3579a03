/*
 * A ribbon window frame for a borderless form. The constructor creates the application button,
 * quick access toolbar, status bar and three window buttons, RefreshRibbonLayout places them, and
 * the paint override draws the title bar, title text, client background and border. The ribbon
 * follows the form it sits on, repainting when that form activates or deactivates, and acts on it
 * through the window buttons. Left-button drags on the title bar move the form and drags on the
 * right or bottom edge resize it; in the designer the edges resize the ribbon itself and the tab
 * area height can be dragged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LicenseKit;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;
using Cursors = System.Windows.Forms.Cursors;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The frame of a ribbon application window, placed on a borderless form: the title bar with
	/// the application button, the quick access toolbar and the window buttons, the tabs, the
	/// client container below them and the status bar at the bottom. The window is moved by its
	/// title bar and resized by its right and bottom edges.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(Ribbon), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonDesigner))]
	public class Ribbon : RibbonControl
	{
		/// <summary>
		/// Height of the title bar; tab buttons start directly below it and CaptionRect spans it.
		/// </summary>
		private const int TitleHeight = 30;
		/// <summary>
		/// Pixels between the bottom of the tab page and the top of the client container.
		/// </summary>
		private const int ClientGap = 3;

		/// <summary>
		/// The form found at the last parent change, or null; its Activated and Deactivate events
		/// stay subscribed while it is held.
		/// </summary>
		internal Form m_CurrentForm;
		private RibbonApplicationButton m_ApplicationButton;
		private RibbonQuickAccessToolbar m_QuickAccessToolbar;
		private RibbonStatusBar m_StatusBar;
		private Control m_ClientContainer;
		private SystemButton m_MinimizeButton;
		private SystemButton m_MaximizeButton;
		private SystemButton m_CloseButton;
		private RibbonBackground m_FormBackground = RibbonBackground.None;
		private bool m_DropShadow = true;

		/// <summary>
		/// Drag in progress, taken from the hit test on left mouse down and reset on mouse up; None
		/// means mouse moves only update the cursor.
		/// </summary>
		private HTResult m_DragKind = HTResult.None;
		/// <summary>
		/// Screen mouse position and target bounds at mouse down; each move is measured from these
		/// fixed values, not from the previous move.
		/// </summary>
		private Point m_DragStart;
		private Rectangle m_DragStartBounds;

		[Category("Action")]
		public event RibbonMenuItemEventHandler RibbonApplicationMenuItemClick;

		[Category("Action")]
		public event EventHandler RibbonApplicationMenuOptionsButtonClick;

		[Category("Action")]
		public event EventHandler RibbonApplicationMenuExitButtonClick;

		[Category("Action")]
		public event RibbonRecentFileClickEventHandler RecentFileClick;

		[Category("Action")]
		public event RibbonStatusBarButtonEventHandler StatusBarButtonClick;

		[Category("Action")]
		public event RibbonQuickAccessBarButtonEventHandler QuickAccessBarButtonClick;

		public Ribbon()
		{
			RuntimeEngine.Run(typeof(Ribbon), this);

			m_ApplicationButton = new RibbonApplicationButton(this);
			m_QuickAccessToolbar = new RibbonQuickAccessToolbar(this);
			m_StatusBar = new RibbonStatusBar(this);
			m_MinimizeButton = new SystemButton(ImageTarget.MinimizeBtn);
			m_MinimizeButton.Click += new EventHandler(MinimizeButton_Click);
			m_MaximizeButton = new SystemButton(ImageTarget.MaximizeBtn);
			m_MaximizeButton.Click += new EventHandler(MaximizeButton_Click);
			m_CloseButton = new SystemButton(ImageTarget.CloseBtn);
			m_CloseButton.Click += new EventHandler(CloseButton_Click);

			// Places are set later in RefreshRibbonLayout.
			Controls.Add(m_ApplicationButton);
			Controls.Add(m_QuickAccessToolbar);
			Controls.Add(m_StatusBar);
			Controls.Add(m_MinimizeButton);
			Controls.Add(m_MaximizeButton);
			Controls.Add(m_CloseButton);
		}

		/// <summary>
		/// One of the window buttons at the right of the title bar.
		/// </summary>
		[ToolboxItem(false)]
		[DesignTimeVisible(false)]
		private class SystemButton : ControlWithBackground
		{
			private ImageTarget m_Image;

			public SystemButton(ImageTarget image)
			{
				m_Image = image;
				// RefreshRibbonLayout lines the three buttons up from the right edge using this
				// width.
				Size = new Size(26, 20);
			}

			public ImageTarget ImageTarget
			{
				get { return m_Image; }
				set
				{
					m_Image = value;
					// Repaints so that switching between the maximize and restore images shows at
					// once.
					Invalidate();
				}
			}

			internal override Background RetrieveBackground()
			{
				return new StateDependentBackground(StateDependentFillTarget.SystemButtonFill);
			}

			protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
			{
				base.OnPaintFace(e, faceIndex);
				if (RuntimeEngine.EvalEnd)
					return;
				// Centered over the state-dependent background; nothing is drawn when
				// VisualManager returns no image.
				Image img = VisualManager.Instance.GetImage(m_Image);
				if (img != null)
					e.Graphics.DrawImage(img, CommonProcs.CenterRectInRect(ClientRectangle, img.Size));
			}
		}

		#region Layout

		protected override int TabButtonsTop
		{
			get { return TitleHeight; }
		}

		protected override int TabButtonsLeft
		{
			// Tabs begin 6 pixels right of the application button.
			get { return m_ApplicationButton.Right + 6; }
		}

		private Rectangle CaptionRect
		{
			get { return new Rectangle(0, 0, Width, TitleHeight); }
		}

		protected override void RefreshRibbonLayout()
		{
			// Nothing is laid out while m_StatusBar is still null, as before the constructor has
			// created it.
			if (m_StatusBar == null)
				return;
			// Placed before the base layout, which positions the tabs from TabButtonsLeft, derived
			// from this button's Right.
			m_ApplicationButton.Location = new Point(3, 2);
			base.RefreshRibbonLayout();
			m_QuickAccessToolbar.Location = new Point(m_ApplicationButton.Right + 4, 4);
			// Window buttons run leftward from 3 pixels inside the right edge: at width 640 the
			// close button is at 611, maximize at 585 and minimize at 559.
			m_CloseButton.Location = new Point(Width - m_CloseButton.Width - 3, 2);
			m_MaximizeButton.Location = new Point(m_CloseButton.Left - m_MaximizeButton.Width, 2);
			m_MinimizeButton.Location = new Point(m_MaximizeButton.Left - m_MinimizeButton.Width, 2);
			m_StatusBar.SetBounds(0, Height - m_StatusBar.Height, Width, m_StatusBar.Height);
			if (m_ClientContainer != null)
			{
				// The container spans from 3 pixels below the tab page to the status bar top, 1
				// pixel in from the left; its height is clamped at 0 when the window is too short.
				int top = TabPageRect.Bottom + ClientGap;
				m_ClientContainer.SetBounds(1, top, Width - 3, Math.Max(0, m_StatusBar.Top - top));
			}
		}

		#endregion

		#region Painting

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);
			if (RuntimeEngine.EvalEnd)
				return;
			Graphics g = e.Graphics;
			Rectangle caption = CaptionRect;
			// Drawn as active when no form is held or the held form is the active one.
			bool active = m_CurrentForm == null || m_CurrentForm == Form.ActiveForm;
			DrawUtils.DrawFillObject(g, VisualManager.Instance.GetFill(active ? FillTarget.FormTitleBg : FillTarget.FormTitleInaBg), caption);
			using (Pen edge1 = new Pen(VisualManager.Instance.GetColor(ColorTarget.FormTitleBottomEdge1)))
			using (Pen edge2 = new Pen(VisualManager.Instance.GetColor(ColorTarget.FormTitleBottomEdge2)))
			{
				// Two one-pixel lines in different colors form the title bar's bottom edge.
				g.DrawLine(edge1, 0, caption.Bottom - 2, Width, caption.Bottom - 2);
				g.DrawLine(edge2, 0, caption.Bottom - 1, Width, caption.Bottom - 1);
			}
			// Title text is centered in the gap between the quick access toolbar and the minimize
			// button.
			int textLeft = m_QuickAccessToolbar.Right + 4;
			Rectangle textRect = new Rectangle(textLeft, 0, m_MinimizeButton.Left - textLeft, TitleHeight);
			StringDrawUtils.Instance.DrawStringInRectangle(g, Text, textRect,
				new CharacterFormat(VisualManager.Instance.Font, VisualManager.Instance.GetColor(ColorTarget.FormTitleText)),
				ParagraphFormat.Centered);

			int clientTop = TabPageRect.Bottom;
			// The form background fills from the tab page bottom to the status bar, behind the
			// client container.
			DrawUtils.DrawFillObject(g, RibbonPanel.GetFill(m_FormBackground), new Rectangle(0, clientTop, Width, m_StatusBar.Top - clientTop));

			using (Pen frame = new Pen(VisualManager.Instance.BorderColor))
				g.DrawRectangle(frame, 0, 0, Width - 1, Height - 1);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// The title bar shows Text, so a change repaints.
			Invalidate();
		}

		#endregion

		#region Window handling

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			Form form = FindForm();
			// An unchanged form returns here, so handlers are never added twice.
			if (form == m_CurrentForm)
				return;
			if (m_CurrentForm != null)
			{
				// Removal works with a new delegate because delegates compare by target and
				// method.
				m_CurrentForm.Activated -= new EventHandler(Form_ActiveChanged);
				m_CurrentForm.Deactivate -= new EventHandler(Form_ActiveChanged);
			}
			m_CurrentForm = form;
			if (m_CurrentForm != null)
			{
				m_CurrentForm.Activated += new EventHandler(Form_ActiveChanged);
				m_CurrentForm.Deactivate += new EventHandler(Form_ActiveChanged);
			}
		}

		private void Form_ActiveChanged(object sender, EventArgs e)
		{
			Invalidate();
			// The toolbar is repainted as well as the title bar.
			m_QuickAccessToolbar.Invalidate();
		}

		private void MinimizeButton_Click(object sender, EventArgs e)
		{
			if (m_CurrentForm != null)
				m_CurrentForm.WindowState = FormWindowState.Minimized;
		}

		private void MaximizeButton_Click(object sender, EventArgs e)
		{
			ToggleMaximized();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			if (m_CurrentForm != null)
				m_CurrentForm.Close();
		}

		private void ToggleMaximized()
		{
			if (m_CurrentForm == null)
				return;
			// Anything but Maximized becomes Maximized, so a minimized form is maximized; the
			// button then shows restore while maximized and maximize otherwise.
			m_CurrentForm.WindowState = m_CurrentForm.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
			m_MaximizeButton.ImageTarget = m_CurrentForm.WindowState == FormWindowState.Maximized ? ImageTarget.RestoreBtn : ImageTarget.MaximizeBtn;
		}

		public override HTResult GetHitTest(Point pt)
		{
			HTResult ht = base.GetHitTest(pt);
			// Title bar points the base hit test does not claim count as caption, which starts a
			// window move.
			if (ht == HTResult.None && CaptionRect.Contains(pt))
				ht = HTResult.Caption;
			return ht;
		}

		/// <summary>
		/// The control whose size and place a drag changes: the form, or in the designer the
		/// ribbon itself.
		/// </summary>
		private Control DragTarget
		{
			get { return DesignMode || m_CurrentForm == null ? (Control)this : m_CurrentForm; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			m_DragKind = GetHitTest(e.Location);
			// Caption drags are ignored in the designer, and tab height drags are allowed only
			// there.
			if (m_DragKind == HTResult.Caption && DesignMode)
				m_DragKind = HTResult.None;
			if (m_DragKind == HTResult.RibbonTabSize && !DesignMode)
				m_DragKind = HTResult.None;
			// Screen coordinates, since moving the form shifts client coordinates under the mouse.
			m_DragStart = Control.MousePosition;
			// For a tab height drag only the height matters, holding the starting
			// RibbonTabsHeight.
			m_DragStartBounds = m_DragKind == HTResult.RibbonTabSize ? new Rectangle(0, 0, 0, RibbonTabsHeight) : DragTarget.Bounds;
			// Capture keeps mouse moves arriving after the pointer leaves the control.
			if (m_DragKind != HTResult.None)
				Capture = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_DragKind == HTResult.None)
			{
				HTResult ht = GetHitTest(e.Location);
				// A hit combining SizeE and SizeS is the corner and gets the diagonal cursor; the
				// tab height cursor appears only in the designer, matching where mouse down
				// accepts that drag.
				if (ht == (HTResult.SizeE | HTResult.SizeS))
					Cursor = Cursors.SizeNWSE;
				else if (ht == HTResult.SizeE)
					Cursor = Cursors.SizeWE;
				else if (ht == HTResult.SizeS || (ht == HTResult.RibbonTabSize && DesignMode))
					Cursor = Cursors.SizeNS;
				else
					Cursor = Cursors.Default;
				return;
			}
			Point now = Control.MousePosition;
			Size delta = new Size(now.X - m_DragStart.X, now.Y - m_DragStart.Y);
			Rectangle b = m_DragStartBounds;
			switch (m_DragKind)
			{
				case HTResult.Caption:
					// A maximized or minimized form is not moved.
					if (m_CurrentForm.WindowState == FormWindowState.Normal)
						m_CurrentForm.Location = b.Location + delta;
					break;
				case HTResult.RibbonTabSize:
					// Never below TabButtonHeight: from 100, dragging up 150 pixels gives
					// TabButtonHeight rather than -50.
					RibbonTabsHeight = Math.Max(TabButtonHeight, b.Height + delta.Height);
					break;
				default:
					// Each axis changes only when its flag is in the drag kind, and both are held
					// at least at the ribbon's MinimumSize: from 640×480 a corner drag by (+20,
					// -30) gives 660×450, a right edge drag by the same keeps 480.
					int width = (m_DragKind & HTResult.SizeE) != 0 ? b.Width + delta.Width : b.Width;
					int height = (m_DragKind & HTResult.SizeS) != 0 ? b.Height + delta.Height : b.Height;
					DragTarget.Size = new Size(Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height));
					break;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_DragKind = HTResult.None;
			Capture = false;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			// The position is read from the mouse because these event args carry none; double
			// clicks are ignored in the designer.
			if (!DesignMode && CaptionRect.Contains(PointToClient(Control.MousePosition)))
				ToggleMaximized();
		}

		#endregion

		#region Events

		/// <summary>
		/// Each of these raises its event only when a handler is attached.
		/// </summary>
		protected internal virtual void OnRibbonApplicationMenuItemClick(RibbonMenuItemEventArgs e)
		{
			if (RibbonApplicationMenuItemClick != null)
				RibbonApplicationMenuItemClick(this, e);
		}

		protected internal virtual void OnRibbonApplicationMenuOptionsButtonClick(EventArgs e)
		{
			if (RibbonApplicationMenuOptionsButtonClick != null)
				RibbonApplicationMenuOptionsButtonClick(this, e);
		}

		protected internal virtual void OnRibbonApplicationMenuExitButtonClick(EventArgs e)
		{
			if (RibbonApplicationMenuExitButtonClick != null)
				RibbonApplicationMenuExitButtonClick(this, e);
		}

		protected internal virtual void OnRecentFileClick(RibbonRecentFileClickEventArgs e)
		{
			if (RecentFileClick != null)
				RecentFileClick(this, e);
		}

		protected internal virtual void OnStatusBarButtonClick(RibbonStatusBarButtonEventArgs e)
		{
			if (StatusBarButtonClick != null)
				StatusBarButtonClick(this, e);
		}

		protected internal virtual void OnQuickAccessBarButtonClick(RibbonQuickAccessBarButtonEventArgs e)
		{
			if (QuickAccessBarButtonClick != null)
				QuickAccessBarButtonClick(this, e);
		}

		#endregion

		#region Properties

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonApplicationButton ApplicationButton
		{
			get { return m_ApplicationButton; }
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonQuickAccessToolbar QuickAccessToolbar
		{
			get { return m_QuickAccessToolbar; }
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonStatusBar StatusBar
		{
			get { return m_StatusBar; }
		}

		/// <summary>
		/// The control filling the area between the tabs and the status bar.
		/// </summary>
		[Category("Behavior")]
		public Control ClientContainer
		{
			get { return m_ClientContainer; }
			set
			{
				// Setting null only drops the reference, and layout then skips the container; a
				// control set earlier stays among Controls.
				m_ClientContainer = value;
				if (m_ClientContainer != null && !Controls.Contains(m_ClientContainer))
					Controls.Add(m_ClientContainer);
				PerformLayout();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the background of the area around the client container.")]
		public RibbonBackground FormBackground
		{
			get { return m_FormBackground; }
			set
			{
				m_FormBackground = value;
				// Repaints because the area around the client container is drawn from this value.
				Invalidate();
			}
		}

		/// <summary>
		/// Whether the window is meant to cast a shadow.
		/// </summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool DropShadow
		{
			get { return m_DropShadow; }
			set { m_DropShadow = value; }
		}

		#endregion

		public override void EndInit()
		{
			base.EndInit();
			// Lays out once initialization ends, when all properties have been set.
			PerformLayout();
		}

		protected override Size DefaultSize
		{
			// 640 by 480 pixels unless set otherwise.
			get { return new Size(640, 480); }
		}
	}
}
