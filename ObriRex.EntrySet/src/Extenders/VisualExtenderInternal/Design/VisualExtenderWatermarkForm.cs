/*
 * Builds a fixed-size watermark dialog entirely in code: a text box, a Font button, and OK and
 * Cancel buttons. The Font button opens a FontDialog that starts on the current font and keeps the
 * new font only when that dialog returns OK. The caller then reads both values through the two
 * properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
	/// <summary>
	/// Asks for the watermark text of a background and its font; the background designer form
	/// reads Watermark and WatermarkFont after OK.
	/// </summary>
	internal class VisualExtenderWatermarkForm : Form
	{
		private TextBox txtWatermark;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Starts as 24-point Microsoft Sans Serif, so WatermarkFont returns this font if the Font
		/// button is never used.
		/// </summary>
		private Font m_WatermarkFont = new Font("Microsoft Sans Serif", 24F);

		public VisualExtenderWatermarkForm()
		{
			this.Text = "Watermark";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(300, 96);

			txtWatermark = new TextBox();
			txtWatermark.Bounds = new Rectangle(8, 8, 284, 20);

			btnFont = new System.Windows.Forms.Button();
			btnFont.Text = "Font...";
			btnFont.Bounds = new Rectangle(8, 36, 75, 23);
			btnFont.Click += new EventHandler(OnFontClick);

			btnOK = new System.Windows.Forms.Button();
			btnOK.Text = "OK";
			// Setting DialogResult lets this button close the modal form with OK without a Click
			// handler.
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Bounds = new Rectangle(136, 66, 75, 23);

			btnCancel = new System.Windows.Forms.Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Bounds = new Rectangle(217, 66, 75, 23);

			this.Controls.AddRange(new Control[] { txtWatermark, btnFont, btnOK, btnCancel });
			// Enter presses OK and Esc presses Cancel.
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		private void OnFontClick(object sender, EventArgs e)
		{
			using (FontDialog dialog = new FontDialog())
			{
				dialog.Font = m_WatermarkFont;
				// On Cancel the earlier font stays.
				if (dialog.ShowDialog(this) == DialogResult.OK)
					m_WatermarkFont = dialog.Font;
			}
		}

		/// <summary>
		/// Gets the watermark text.
		/// </summary>
		public string Watermark
		{
			get { return txtWatermark.Text; }
		}

		/// <summary>
		/// Gets the font chosen for the watermark.
		/// </summary>
		public Font WatermarkFont
		{
			get { return m_WatermarkFont; }
		}
	}
}
