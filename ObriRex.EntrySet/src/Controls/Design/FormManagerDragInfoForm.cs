/*
 * Shows a small borderless, topmost window that stays out of the taskbar and holds one rounded
 * label filling it. The form's back color equals its TransparencyKey, so only the label is
 * visible. Setting LabelText resizes the window to fit the text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// The drag information display window for EntrySetDesigner
	/// </summary>
	/// <exclude/>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class FormManagerDragInfoForm : Form
	{
		private Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormManagerDragInfoForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			label1 = new Label();
			SuspendLayout();
			
			// label1
			// 
			label1.BackColor = Color.Transparent;
			label1.Dock = DockStyle.Fill;
			label1.ForeColor = Color.Black;
			label1.Location = new System.Drawing.Point(0, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(75, 25);
			LabelStyle labelStyle1 = new LabelStyle();
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle1.Shape = Shape.Rounded;
			label1.Style = labelStyle1;
			label1.TabIndex = 0;
			label1.TabStop = false;
			label1.Text = "label1";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// FormManagerDragInfoForm
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			ClientSize = new System.Drawing.Size(75, 25);
			Controls.Add(label1);
			FormBorderStyle = FormBorderStyle.None;
			Name = "FormManagerDragInfoForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "FormManagerDragInfoForm";
			TopMost = true;
			TransparencyKey = System.Drawing.Color.FromArgb(255, 192, 192);
			ResumeLayout(false);
		}

		public string LabelText
		{
			get{return label1.Text;}
			set
			{
				label1.Text = value;
				Graphics g = Graphics.FromHwnd(label1.Handle);

				// measure the text to find out the size 
				// of the window
				System.Drawing.SizeF size; 
				size = g.MeasureString(label1.Text, label1.Style.Font); 
				
				Height = 25;
				// Width is the measured text width truncated, plus 8; for example 60.7 gives 68.
				// Height is always reset to 25.
				Width = (int)size.Width + 8;
			}
		}
	}
}
