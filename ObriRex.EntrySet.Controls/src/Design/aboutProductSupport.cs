/*
 * Builds a fixed page with a bold title label over a read-only, borderless text box telling users
 * how to reach product support. Everything is set up in the constructor, and each style object
 * gets its values before it is handed to its control.
 */
namespace ObriRex.EntrySet.Controls.Design
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The product support page of the about form: a title and a read-only text, laid out like aboutFAQ.
	/// </summary>
	[System.ComponentModel.DesignTimeVisibleAttribute(false), System.ComponentModel.ToolboxItemAttribute(false)]
	internal class aboutProductSupport : UserControl
	{
		private RichEditBox richEditBox1;
		private ObriRex.EntrySet.Controls.Label label4;

		public aboutProductSupport()
		{
			LabelStyle titleStyle = new LabelStyle();
			RichEditBoxStyle textStyle = new RichEditBoxStyle();
			this.richEditBox1 = new RichEditBox();
			this.label4 = new ObriRex.EntrySet.Controls.Label();
			// Layout stays suspended while the two children are positioned and added, and
			// ResumeLayout(false) ends that without running a layout pass at once.
			this.SuspendLayout();

			// Placed at y 26, two pixels below the label's bottom edge (8 + 16 = 24); its 540 ×
			// 268 size leaves a 4-pixel right and 6-pixel bottom margin in the 552 × 300 page.
			this.richEditBox1.Location = new System.Drawing.Point(8, 26);
			this.richEditBox1.ReadOnly = true;
			this.richEditBox1.Size = new System.Drawing.Size(540, 268);
			textStyle.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
			textStyle.FillStyle = ObriRex.EntrySet.FillStyle.Solid;
			textStyle.ForeColor = System.Drawing.Color.Gray;
			this.richEditBox1.Style = textStyle;
			this.richEditBox1.TextFormatted = "#B+Product support#B-\r\nQuestions and problem reports are answered by the product support team; please state the product version and the runtime licence key you use.";

			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Size = new System.Drawing.Size(496, 16);
			titleStyle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			titleStyle.ForeColor = System.Drawing.Color.FromArgb(210, 42, 96);
			this.label4.Style = titleStyle;
			this.label4.Text = "EntrySet Controls Product Support";

			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.richEditBox1);
			this.Controls.Add(this.label4);
			this.Size = new System.Drawing.Size(552, 300);
			this.ResumeLayout(false);
		}
	}
}
