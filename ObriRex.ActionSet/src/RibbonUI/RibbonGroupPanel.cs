/*
 * Arranges a tab group's controls horizontally inside a frame with a caption band along the
 * bottom. GroupBackground paints the frame and the band and reports their inset through Border.
 * The dialog launcher is a child control excluded from the layout through IsLaidOut.
 * PlaceDialogLauncher pins it to the band's right end, and it is called again on each resize and
 * on each change to ShowDialogLauncher. The group's text is painted in the band, in the width the
 * launcher leaves free, and a click on the launcher is raised as DialogLauncherClick.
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
using Padding = ObriRex.ActionSet.Common.Padding;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A group of a ribbon tab: its controls side by side above a caption band that shows the
	/// group's text and, at its right, the dialog launcher button.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonGroupPanel), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonGroupDesigner))]
	public class RibbonGroupPanel : RibbonLayoutPanel
	{
		/// <summary>
		/// Height of the caption band at the bottom.
		/// </summary>
		private const int CaptionHeight = 18;

		private DialogLauncherButton m_DialogLauncher;
		private bool m_ShowDialogLauncher = true;

		/// <summary>
		/// Occurs when the dialog launcher button is clicked.
		/// </summary>
		[Category("Action")]
		public event EventHandler DialogLauncherClick;

		public RibbonGroupPanel()
		{
			LayoutType = RibbonLayoutType.Horizontal;
			m_DialogLauncher = new DialogLauncherButton();
			m_DialogLauncher.Click += new EventHandler(DialogLauncher_Click);
			Controls.Add(m_DialogLauncher);
			// Placed at once, since the layout never moves the launcher.
			PlaceDialogLauncher();
		}

		/// <summary>
		/// The small button at the right of the caption band.
		/// </summary>
		[ToolboxItem(false)]
		[DesignTimeVisible(false)]
		private class DialogLauncherButton : RibbonButton
		{
			public DialogLauncherButton()
			{
				Size = new Size(15, 14);
			}

			protected override Rectangle GetImageRect()
			{
				// The image is centered whole in the 15 by 14 button; without an image nothing is
				// drawn.
				return Image == null ? Rectangle.Empty : CommonProcs.CenterRectInRect(ClientRectangle, Image.Size);
			}

			protected override void OnReloadAppearance()
			{
				base.OnReloadAppearance();
				// Each time the appearance reloads, the image is fetched again from the visual
				// manager.
				Image = VisualManager.Instance.GetImage(ImageTarget.RibbonBarDialogLauncher);
			}
		}

		/// <summary>
		/// Frame of the group and its caption band, lighter while the mouse is over the group.
		/// </summary>
		private class GroupBackground : Background
		{
			private Color m_frameDark;
			private Color m_frameLightDef;
			private Color m_frameLightHov;
			private StateDependentFill m_title;

			public GroupBackground()
			{
				m_frameDark = VisualManager.Instance.GetColor(ColorTarget.RibbonBarFrameDark);
				m_frameLightDef = VisualManager.Instance.GetColor(ColorTarget.RibbonBarFrameLightDef);
				m_frameLightHov = VisualManager.Instance.GetColor(ColorTarget.RibbonBarFrameLightHov);
				m_title = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.RibbonBarTitle);
			}

			public override void Paint(Graphics gr, Rectangle rect, ControlState state)
			{
				// Any mouse state bit counts as hovered, which switches both the band fill and the
				// inner frame color.
				bool hovered = (state & ControlState.MouseStatesMask) != 0;
				// The band covers the bottom 18 pixels, inset by 1 on each side.
				Rectangle band = new Rectangle(rect.Left + 1, rect.Bottom - CaptionHeight, rect.Width - 2, CaptionHeight - 1);
				DrawUtils.DrawFillObject(gr, m_title[hovered ? ControlState.Hovered : ControlState.Default], band);
				RoundRectUtils.GetInstance().DrawRoundRect(gr, hovered ? m_frameLightHov : m_frameLightDef, 1,
					new Rectangle(rect.Left + 1, rect.Top + 1, rect.Width - 3, rect.Height - 3), 2);
				// The dark outer frame is drawn after the light inner frame, one pixel further out
				// and with a larger corner radius.
				RoundRectUtils.GetInstance().DrawRoundRect(gr, m_frameDark, 1,
					new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 1), 3);
			}

			public override Padding Border
			{
				// Left 3, top 3, right 4 and bottom 18: the frame and the whole caption band lie
				// inside this inset.
				get { return new Padding(3, 3, 4, CaptionHeight); }
			}
		}

		internal override Background RetrieveBackground()
		{
			return new GroupBackground();
		}

		internal override bool IsLaidOut(Control c)
		{
			// The launcher stands in the caption band, apart from the laid out controls.
			return c != m_DialogLauncher;
		}

		private void PlaceDialogLauncher()
		{
			// With the default 136 by 99 size, the launcher goes to x 118 and y 83, 2 pixels below
			// the top of the band.
			m_DialogLauncher.Location = new Point(Width - m_DialogLauncher.Width - 3, Height - CaptionHeight + 2);
			m_DialogLauncher.Visible = m_ShowDialogLauncher;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// A resize can arrive before the constructor has created the launcher; the null check
			// covers that case.
			if (m_DialogLauncher != null)
				PlaceDialogLauncher();
		}

		private void DialogLauncher_Click(object sender, EventArgs e)
		{
			OnDialogLauncherClick(EventArgs.Empty);
		}

		protected virtual void OnDialogLauncherClick(EventArgs e)
		{
			if (DialogLauncherClick != null)
				DialogLauncherClick(this, e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);
			if (RuntimeEngine.EvalEnd)
				return;
			// When the launcher is shown, the text loses its width plus 3 pixels. Example at the
			// default width of 136: 136 minus 4 minus 18 leaves 114 pixels for the text.
			int launcherWidth = m_ShowDialogLauncher ? m_DialogLauncher.Width + 3 : 0;
			Rectangle caption = new Rectangle(2, Height - CaptionHeight, Width - 4 - launcherWidth, CaptionHeight - 1);
			StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, caption,
				new CharacterFormat(VisualManager.Instance.Font, VisualManager.Instance.GetColor(ColorTarget.RibbonBarTitleText)),
				ParagraphFormat.Centered);
		}

		[Category("Behavior"), DefaultValue(true)]
		[Description("Gets or sets whether the dialog launcher button is shown.")]
		public bool ShowDialogLauncher
		{
			get { return m_ShowDialogLauncher; }
			set
			{
				m_ShowDialogLauncher = value;
				PlaceDialogLauncher();
				Invalidate();
			}
		}

		[Category("Behavior")]
		[Description("Gets or sets the screen tip of the dialog launcher button.")]
		public ActionScreenTip DialogLauncherScreenTip
		{
			// Forwarded to the launcher button, so the tip belongs to that button rather than to
			// the group.
			get { return m_DialogLauncher.ScreenTip; }
			set { m_DialogLauncher.ScreenTip = value; }
		}

		protected override Size DefaultSize
		{
			get { return new Size(136, 99); }
		}
	}
}
