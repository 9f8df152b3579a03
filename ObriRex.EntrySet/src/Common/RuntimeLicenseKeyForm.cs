/*
 * Shows a fixed dialog with the public runtime license key, both bare and inside the assignment
 * statement the user pastes into their application. The constructor builds the controls, then gets
 * the license key from the provider and derives the public runtime key from it. The background is
 * a diagonal light-gray-to-white gradient, and the image button closes the form.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Lists;
using LicenseKit;

namespace ObriRex.EntrySet.Common
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class RuntimeLicenseKeyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtRuntimeKey;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtKeyInfo;
        private RibbonImageButton ribbonImageButton1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Fills both text boxes with the public runtime key for the current license.
		/// </summary>
		public RuntimeLicenseKeyForm()
		{
			InitializeComponent();

            // Any exception is swallowed. If it occurs before the text boxes are set, txtKeyInfo
            // keeps its placeholder text from InitializeComponent and txtRuntimeKey stays empty.
            try
            {
                RuntimeEngine.SetParameters();
            
                EncryptedLicenseProvider licProvider = new EncryptedLicenseProvider();
                string key = licProvider.GetLicenseKey();

                // Shows the full statement the user pastes into the application, with the key
                // quoted.
                txtKeyInfo.Text = "ObriRex.EntrySet.Licensing.RunTimeLicenseKey = \"" + licProvider.GetPublicRuntimeKey(key) + "\"";
                txtRuntimeKey.Text = licProvider.GetPublicRuntimeKey(key);
            }
            catch { }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The gradient runs from light gray at the top-left to white at the bottom-right. It uses
		/// the form's outer Width and Height rather than its client size, and anything past the
		/// client area is clipped.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);

			// Painted after the base background so the gradient covers it completely.
			LinearGradientBrush _brush = new System.Drawing.Drawing2D.LinearGradientBrush(
				new System.Drawing.Rectangle(0, 0, Width, Height), System.Drawing.Color.LightGray, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
			pevent.Graphics.FillRectangle(_brush, 0, 0, Width, Height);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuntimeLicenseKeyForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRuntimeKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtKeyInfo = new System.Windows.Forms.TextBox();
            this.ribbonImageButton1 = new ObriRex.EntrySet.Lists.RibbonImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(4, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(586, 72);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(4, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Run-time key:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRuntimeKey
            // 
            this.txtRuntimeKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRuntimeKey.BackColor = System.Drawing.Color.White;
            this.txtRuntimeKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRuntimeKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRuntimeKey.Location = new System.Drawing.Point(84, 74);
            this.txtRuntimeKey.Name = "txtRuntimeKey";
            this.txtRuntimeKey.ReadOnly = true;
            this.txtRuntimeKey.Size = new System.Drawing.Size(506, 18);
            this.txtRuntimeKey.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(4, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(586, 41);
            this.label4.TabIndex = 4;
            this.label4.Text = "To the application\'s main entry point function (C#) or constructor of main Form (" +
                "VB.NET) enter as the first function call:";
            // 
            // txtKeyInfo
            // 
            this.txtKeyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtKeyInfo.BackColor = System.Drawing.Color.White;
            this.txtKeyInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKeyInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKeyInfo.Location = new System.Drawing.Point(4, 140);
            this.txtKeyInfo.Multiline = true;
            this.txtKeyInfo.Name = "txtKeyInfo";
            this.txtKeyInfo.ReadOnly = true;
            this.txtKeyInfo.Size = new System.Drawing.Size(586, 48);
            this.txtKeyInfo.TabIndex = 3;
            this.txtKeyInfo.Text = "ObriRex.EntrySet.Licensing.RunTimeLicenseKey = \"__RUNTIMEKEY__\"";
            // 
            // ribbonImageButton1
            // 
            this.ribbonImageButton1.Checked = false;
            this.ribbonImageButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonImageButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ribbonImageButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton1.Image")));
            this.ribbonImageButton1.ImageHovered = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton1.ImageHovered")));
            this.ribbonImageButton1.ImagePushed = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton1.ImagePushed")));
            this.ribbonImageButton1.Location = new System.Drawing.Point(260, 199);
            this.ribbonImageButton1.Name = "ribbonImageButton1";
            this.ribbonImageButton1.Size = new System.Drawing.Size(80, 22);
            this.ribbonImageButton1.TabIndex = 21;
            this.ribbonImageButton1.Toggle = false;
            this.ribbonImageButton1.Click += new System.EventHandler(this.ribbonImageButton1_Click);
            // 
            // RuntimeLicenseKeyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 228);
            this.Controls.Add(this.ribbonImageButton1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRuntimeKey);
            this.Controls.Add(this.txtKeyInfo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuntimeLicenseKeyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObriRex EntrySet Runtime License Key";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageButton1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// The button also carries DialogResult OK, which the form gets when it is shown modally.
        /// </summary>
        private void ribbonImageButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }		
	}
}
