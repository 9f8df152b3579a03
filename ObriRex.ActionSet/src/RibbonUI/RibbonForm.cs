/*
 * Draws a ribbon-style window frame and handles the window actions a borderless form would
 * otherwise lack. RefreshFormLayout places the window buttons right to left along the title bar
 * and fits the client container between the title bar and the button bar; the property setters
 * call it again, but it does nothing between BeginInit and EndInit. GetHitTest sorts a point into
 * resize edges or the title bar. The mouse handlers then share m_DragKind, m_DragStart and
 * m_DragStartBounds: a press records them, each move derives the new location or size from the
 * start values, and the release ends the drag. Painting goes background, title bar, icon, text,
 * button bar, grip and outer frame, so each later layer covers the earlier ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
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
	/// The frame of a ribbon-styled dialog, placed on a borderless form: a title bar with the
	/// icon, the text and the window buttons, the client container under it and, optionally, a
	/// button bar with the resizing grip along the bottom.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonForm), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonFormDesigner))]
	public class RibbonForm : ContainerWithBackground, ISupportInitialize
	{
		/// <summary>
		/// Results of GetHitTest: the edges the form can be resized by (the bottom right corner
		/// is SizeE | SizeS) and the title bar.
		/// </summary>
		[Flags]
		public enum HTResult
		{
			/// <summary>
			/// The values are bits, so a point in the bottom right corner carries both SizeE and
			/// SizeS (value 3), and OnMouseMove tests each edge with a mask.
			/// </summary>
			None = 0,
			SizeE = 1,
			SizeS = 2,
			/// <summary>
			/// GetHitTest gives Caption only when no resize bit is set, so it never appears
			/// combined with the edge bits.
			/// </summary>
			Caption = 8
		}

		/// <summary>
		/// The heights are in pixels; TitleHeight is also the top of the client container.
		/// </summary>
		private const int TitleHeight = 28;
		private const int ButtonBarHeight = 30;
		/// <summary>
		/// Width of the strip along the right edge and along the bottom edge that starts a resize.
		/// </summary>
		private const int SizingBorder = 4;

		private Image m_Icon;
		private Control m_ClientContainer;
		private RibbonBackground m_FormBackground = RibbonBackground.None;
		private bool m_ShowButtonBar = true;
		private bool m_ShowMinimizeButton = true;
		private bool m_ShowMaximizeButton = true;
		private bool m_ShowResizeHandler = true;
		/// <summary>
		/// Set between BeginInit and EndInit; while it is set, RefreshFormLayout returns without
		/// moving anything.
		/// </summary>
		private bool m_Initializing;
		private TitleButton m_MinimizeButton;
		private TitleButton m_MaximizeButton;
		private TitleButton m_CloseButton;

		/// <summary>
		/// None while no drag is in progress; otherwise the hit-test result of the left press that
		/// started the drag.
		/// </summary>
		private HTResult m_DragKind = HTResult.None;
		/// <summary>
		/// In screen coordinates, so moving the form during a drag does not shift the point that
		/// the deltas are measured from.
		/// </summary>
		private Point m_DragStart;
		/// <summary>
		/// Bounds of the form, or of this control at design time, taken at the press; every move
		/// adds the whole delta to these values rather than to the current ones.
		/// </summary>
		private Rectangle m_DragStartBounds;

		/// <summary>
		/// Occurs when FormBackground has been set.
		/// </summary>
		public event EventHandler FormBackgroundSet;

		public RibbonForm()
		{
			// Runs before any title button exists; RefreshFormLayout returns while m_CloseButton
			// is null, so a layout raised this early does nothing.
			RuntimeEngine.Run(typeof(RibbonForm), this);
			m_MinimizeButton = new TitleButton(ImageTarget.MinimizeBtn);
			m_MinimizeButton.Click += new EventHandler(MinimizeButton_Click);
			m_MaximizeButton = new TitleButton(ImageTarget.MaximizeBtn);
			m_MaximizeButton.Click += new EventHandler(MaximizeButton_Click);
			m_CloseButton = new TitleButton(ImageTarget.CloseBtn);
			m_CloseButton.Click += new EventHandler(CloseButton_Click);
			// The buttons stay unplaced here; OnLayout or a property setter places them through
			// RefreshFormLayout.
			Controls.Add(m_MinimizeButton);
			Controls.Add(m_MaximizeButton);
			Controls.Add(m_CloseButton);
		}

		/// <summary>
		/// One of the window buttons at the right of the title bar.
		/// </summary>
		[ToolboxItem(false)]
		[DesignTimeVisible(false)]
		private class TitleButton : ControlWithBackground
		{
			private ImageTarget m_Image;

			public TitleButton(ImageTarget image)
			{
				m_Image = image;
				// RefreshFormLayout uses this width to step each button left from the one before
				// it.
				Size = new Size(26, 20);
			}

			public ImageTarget ImageTarget
			{
				get { return m_Image; }
				set
				{
					// Invalidate repaints the button with the new image; MaximizeButton_Click
					// relies on this when it swaps in the restore image.
					m_Image = value;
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
				Image img = VisualManager.Instance.GetImage(m_Image);
				if (img != null)
					e.Graphics.DrawImage(img, CommonProcs.CenterRectInRect(ClientRectangle, img.Size));
			}
		}

		internal override Background RetrieveBackground()
		{
			// The form's own fill is painted in OnPaintFace from FormBackground, not by this
			// background.
			return new FillObjectBackground(null, null, null);
		}

		/// <summary>
		/// The look does not follow the mouse.
		/// </summary>
		internal override void SetState(ControlState s, bool animated)
		{
		}

		#region Layout

		private Rectangle CaptionRect
		{
			get { return new Rectangle(0, 0, Width, TitleHeight); }
		}

		private Rectangle ButtonBarRect
		{
			get { return m_ShowButtonBar ? new Rectangle(1, Height - ButtonBarHeight - 1, Width - 2, ButtonBarHeight) : Rectangle.Empty; }
		}

		/// <summary>
		/// Example for a 400 by 300 form with every part shown: the close button goes to x 371,
		/// maximize to 345 and minimize to 319, all at y 2. The client container spans from y 28 to
		/// the button bar top at 269, so it is 241 high.
		/// </summary>
		private void RefreshFormLayout()
		{
			if (m_Initializing || m_CloseButton == null)
				return;
			int x = Width - 3 - m_CloseButton.Width;
			m_CloseButton.Location = new Point(x, 2);
			// A hidden button does not consume space, so the buttons to its left move right to
			// close the gap.
			if (m_ShowMaximizeButton)
			{
				x -= m_MaximizeButton.Width;
				m_MaximizeButton.Location = new Point(x, 2);
			}
			if (m_ShowMinimizeButton)
			{
				x -= m_MinimizeButton.Width;
				m_MinimizeButton.Location = new Point(x, 2);
			}
			if (m_ClientContainer != null)
			{
				// Without the button bar, the container stops 3 pixels above the bottom edge.
				int bottom = m_ShowButtonBar ? ButtonBarRect.Top : Height - 3;
				// The height is clamped at 0 so that a form shorter than the title bar and the
				// button bar does not get a negative height.
				m_ClientContainer.SetBounds(1, TitleHeight, Width - 3, Math.Max(0, bottom - TitleHeight));
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			RefreshFormLayout();
		}

		#endregion

		#region Painting

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);
			if (RuntimeEngine.EvalEnd)
				return;
			Graphics g = e.Graphics;
			// Fills the whole client area first; every later layer is drawn over it.
			DrawUtils.DrawFillObject(g, RibbonPanel.GetFill(m_FormBackground), ClientRectangle);
			Form form = FindForm();
			// With no form found, the title bar is drawn as active.
			bool active = form == null || form == Form.ActiveForm;
			Rectangle caption = CaptionRect;
			DrawUtils.DrawFillObject(g, VisualManager.Instance.GetFill(active ? FillTarget.FormTitleBg : FillTarget.FormTitleInaBg), caption);
			using (Pen edge = new Pen(VisualManager.Instance.GetColor(ColorTarget.FormTitleBottomEdge1)))
				g.DrawLine(edge, 0, caption.Bottom - 1, Width, caption.Bottom - 1);
			int textLeft = 6;
			if (m_Icon != null)
			{
				// The icon is always scaled to 16 by 16 and centered vertically in the 28-pixel
				// title bar, at y 6; the text then starts 20 pixels further right.
				g.DrawImage(m_Icon, new Rectangle(6, (TitleHeight - 16) / 2, 16, 16));
				textLeft += 20;
			}
			// The text ends at the leftmost visible window button, so it never runs under the
			// buttons.
			int textRight = m_ShowMinimizeButton ? m_MinimizeButton.Left : m_ShowMaximizeButton ? m_MaximizeButton.Left : m_CloseButton.Left;
			StringDrawUtils.Instance.DrawStringInRectangle(g, Text, new Rectangle(textLeft, 0, textRight - textLeft, TitleHeight),
				new CharacterFormat(VisualManager.Instance.Font, VisualManager.Instance.GetColor(ColorTarget.FormTitleText)),
				ParagraphFormat.CenterLeft);
			if (m_ShowButtonBar)
				DrawUtils.DrawFillObject(g, VisualManager.Instance.GetFill(FillTarget.RibbonFormButtonBar), ButtonBarRect);
			if (m_ShowResizeHandler)
			{
				object grip = VisualManager.Instance.GetFill(FillTarget.RibbonFormResizeHandler);
				Image img = grip as Image;
				// If the fill is not an Image, a 12 by 12 area is used; the grip sits 2 pixels in
				// from the bottom right corner.
				Size size = img != null ? img.Size : new Size(12, 12);
				DrawUtils.DrawFillObject(g, grip, new Rectangle(Width - size.Width - 2, Height - size.Height - 2, size.Width, size.Height));
			}
			// The frame is drawn last so that it lies over the edges of the title bar and the
			// button bar.
			using (Pen frame = new Pen(VisualManager.Instance.BorderColor))
				g.DrawRectangle(frame, 0, 0, Width - 1, Height - 1);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		#endregion

		#region Window handling

		private void MinimizeButton_Click(object sender, EventArgs e)
		{
			Form form = FindForm();
			if (form != null)
				form.WindowState = FormWindowState.Minimized;
		}

		private void MaximizeButton_Click(object sender, EventArgs e)
		{
			Form form = FindForm();
			if (form == null)
				return;
			// Toggles between maximized and normal; a minimized form also becomes maximized.
			form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
			// The image follows the new state, so the button shows restore while the form is
			// maximized.
			m_MaximizeButton.ImageTarget = form.WindowState == FormWindowState.Maximized ? ImageTarget.RestoreBtn : ImageTarget.MaximizeBtn;
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Form form = FindForm();
			if (form != null)
				form.Close();
		}

		/// <summary>
		/// What lies at the point (in client coordinates): a resizing edge or the title bar.
		/// </summary>
		public HTResult GetHitTest(Point pt)
		{
			HTResult ht = HTResult.None;
			// Resize edges are reported only while the grip is shown, or at design time.
			if (m_ShowResizeHandler || DesignMode)
			{
				// Example with a width of 400: x values 396 through 399 fall on the right edge.
				if (pt.X >= Width - SizingBorder)
					ht |= HTResult.SizeE;
				if (pt.Y >= Height - SizingBorder)
					ht |= HTResult.SizeS;
			}
			// The edges take precedence, so a point at the right end of the title bar resizes
			// rather than moves.
			if (ht == HTResult.None && CaptionRect.Contains(pt))
				ht = HTResult.Caption;
			return ht;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Form form = FindForm();
			// Only a left press inside a form starts a drag.
			if (e.Button != MouseButtons.Left || form == null)
				return;
			m_DragKind = GetHitTest(e.Location);
			// At design time a press on the title bar does not move anything; only the edges
			// resize.
			if (m_DragKind == HTResult.Caption && DesignMode)
				m_DragKind = HTResult.None;
			m_DragStart = Control.MousePosition;
			// At design time the control's own bounds are resized; at run time the form's bounds
			// are.
			m_DragStartBounds = DesignMode ? Bounds : form.Bounds;
			// Capture keeps mouse moves arriving here while the cursor is outside the control
			// during a drag.
			if (m_DragKind != HTResult.None)
				Capture = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Without a drag, moving the mouse only sets the cursor that matches the edge under
			// it.
			if (m_DragKind == HTResult.None)
			{
				HTResult ht = GetHitTest(e.Location);
				if (ht == (HTResult.SizeE | HTResult.SizeS))
					Cursor = Cursors.SizeNWSE;
				else if (ht == HTResult.SizeE)
					Cursor = Cursors.SizeWE;
				else if (ht == HTResult.SizeS)
					Cursor = Cursors.SizeNS;
				else
					Cursor = Cursors.Default;
				return;
			}
			Form form = FindForm();
			Point now = Control.MousePosition;
			// The delta is measured in screen coordinates from the press, not from the previous
			// move.
			Size delta = new Size(now.X - m_DragStart.X, now.Y - m_DragStart.Y);
			Rectangle b = m_DragStartBounds;
			if (m_DragKind == HTResult.Caption)
			{
				// A maximized or minimized form is not moved by dragging the title bar.
				if (form.WindowState == FormWindowState.Normal)
					form.Location = b.Location + delta;
				return;
			}
			Control target = DesignMode ? (Control)this : form;
			// Only the flagged edges change size. Example: a start width of 400 and a pointer 30
			// pixels further right give a width of 430, while the height stays at its start value
			// unless SizeS is set.
			int width = (m_DragKind & HTResult.SizeE) != 0 ? b.Width + delta.Width : b.Width;
			int height = (m_DragKind & HTResult.SizeS) != 0 ? b.Height + delta.Height : b.Height;
			target.Size = new Size(width, height);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Any release ends the drag, including a release that did not start one.
			m_DragKind = HTResult.None;
			Capture = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The image shown at the left of the title bar.
		/// </summary>
		[Category("Appearance"), DefaultValue(null)]
		[Editor(typeof(RibbonImageEditor), typeof(UITypeEditor))]
		public Image Icon
		{
			get { return m_Icon; }
			set
			{
				m_Icon = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The control filling the form under the title bar.
		/// </summary>
		[Category("Behavior")]
		public Control ClientContainer
		{
			get { return m_ClientContainer; }
			set
			{
				m_ClientContainer = value;
				// The control is added only once, so setting it again does not add it twice.
				if (m_ClientContainer != null && !Controls.Contains(m_ClientContainer))
					Controls.Add(m_ClientContainer);
				RefreshFormLayout();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the background of the form.")]
		public RibbonBackground FormBackground
		{
			get { return m_FormBackground; }
			set
			{
				// FormBackgroundSet is raised after the repaint has been requested, on every set,
				// even when the value is unchanged.
				m_FormBackground = value;
				Invalidate();
				if (FormBackgroundSet != null)
					FormBackgroundSet(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), DefaultValue(true)]
		public bool ShowButtonBar
		{
			get { return m_ShowButtonBar; }
			set
			{
				m_ShowButtonBar = value;
				RefreshFormLayout();
				Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true)]
		public bool ShowMinimizeButton
		{
			get { return m_ShowMinimizeButton; }
			set
			{
				m_ShowMinimizeButton = value;
				// Hides the button as well as freeing its space in the layout, and moves the title
				// text boundary used in OnPaintFace.
				m_MinimizeButton.Visible = value;
				RefreshFormLayout();
				Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true)]
		public bool ShowMaximizeButton
		{
			get { return m_ShowMaximizeButton; }
			set
			{
				m_ShowMaximizeButton = value;
				m_MaximizeButton.Visible = value;
				RefreshFormLayout();
				Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true)]
		public bool ShowResizeHandler
		{
			get { return m_ShowResizeHandler; }
			set
			{
				// The same flag also turns resizing by the edges on or off in GetHitTest.
				m_ShowResizeHandler = value;
				Invalidate();
			}
		}

		#endregion

		#region ISupportInitialize Members

		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			// Does the single layout that calls made during initialization skipped.
			m_Initializing = false;
			RefreshFormLayout();
			Invalidate();
		}

		#endregion

		protected override Size DefaultSize
		{
			get { return new Size(400, 300); }
		}
	}
}
