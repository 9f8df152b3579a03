/*
 * Shows a borderless, topmost window that stays out of the taskbar and holds one label filling it.
 * Its back color equals its TransparencyKey, so only the label's text is meant to show. Setting
 * LabelText resizes the window to fit the measured text.
 */
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.Design
{
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	internal class FormManagerDragInfoForm : System.Windows.Forms.Form
	{
	    private System.ComponentModel.Container components = null;
		private ObriRex.EntrySet.Label label1;

		public FormManagerDragInfoForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ObriRex.EntrySet.LabelStyle labelStyle1 = new ObriRex.EntrySet.LabelStyle();
			this.label1 = new ObriRex.EntrySet.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 25);
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.Shape = ObriRex.EntrySet.Shape.Rectangle;
			this.label1.Style = labelStyle1;
			this.label1.TabIndex = 0;
			this.label1.TabStop = false;
			this.label1.Text = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FormManagerDragInfoForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.ClientSize = new System.Drawing.Size(75, 25);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormManagerDragInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FormManagerDragInfoForm";
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.Color.FromArgb(255, 192, 192);
			this.ResumeLayout(false);
		}
		#endregion

		public string LabelText
		{
			get
			{
				return label1.Text;
			}
			set
			{
				label1.Text = value;
				System.Drawing.Graphics grph = System.Drawing.Graphics.FromHwnd(label1.Handle);
				System.Drawing.SizeF stringSize = grph.MeasureString(label1.Text, label1.Style.Font);

				this.Height = 25;
				// Width is the text width measured in the label's style font plus 8 pixels, so a
				// measured 61.4 becomes 61 + 8 = 69. Height stays fixed at 25.
				this.Width = (int)stringSize.Width + 8;
	
			}
		}


	}
}
