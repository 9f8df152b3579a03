/*
 * Builds the whole dialog in its constructor; Description can be set before showing, and the
 * button or Enter closes it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The window of RibbonMessageBox: an icon, the message and an OK button on the ribbon's
	/// background.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class RibbonMessageBoxForm : Form
	{
		/// <summary>
		/// Internal, so code elsewhere in the assembly can change the message or swap the icon
		/// image directly.
		/// </summary>
		internal Label DescriptionLabel;
		internal PictureBox IconImageBox;
		private Button m_OkButton;

		public RibbonMessageBoxForm()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(300, 110);
			BackColor = VisualManager.Instance.UsualBackgroundColor;

			IconImageBox = new PictureBox();
			IconImageBox.SetBounds(12, 20, 32, 32);
			IconImageBox.SizeMode = PictureBoxSizeMode.CenterImage;
			IconImageBox.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.Info);
			DescriptionLabel = new Label();
			DescriptionLabel.SetBounds(56, 12, 232, 50);
			// Anchored on all sides, the label grows with the dialog; its right edge at 56 + 232 =
			// 288 leaves the same 12 px margin as the button.
			DescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			DescriptionLabel.Font = VisualManager.Instance.Font;
			m_OkButton = new Button();
			m_OkButton.Text = "OK";
			m_OkButton.DialogResult = DialogResult.OK;
			// In the 300 x 110 client area this leaves 12 px to the right (300 - 288) and below
			// (110 - 98).
			m_OkButton.SetBounds(213, 75, 75, 23);
			m_OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			Controls.Add(IconImageBox);
			Controls.Add(DescriptionLabel);
			Controls.Add(m_OkButton);
			AcceptButton = m_OkButton;
		}

		/// <summary>
		/// The message shown.
		/// </summary>
		public string Description
		{
			get { return DescriptionLabel.Text; }
			set { DescriptionLabel.Text = value; }
		}
	}
}
