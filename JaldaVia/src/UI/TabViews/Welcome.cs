using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.UI.TabViews
{
    /// <summary>
    /// Greeting view: the application's picture and title, with a line on where to begin.
    /// </summary>
    [DesignerGenerated()]
    public class Welcome : JaldaVia.UI.Base.BaseTabViewControl
    {
        [DebuggerNonUserCode()]
        public Welcome()
        {
            // Subscribed before InitializeComponent; the designer's "Welcome" title shows only
            // until Load replaces it.
            Load += Welcome_Load;
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the components throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.PictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.LabelTitle = new System.Windows.Forms.Label();
            this.LabelText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.PictureBoxLogo).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxLogo
            // 
            this.PictureBoxLogo.Image = global::JaldaVia.My.Resources.Resources.JaldaVia48;
            this.PictureBoxLogo.Location = new System.Drawing.Point(16, 16);
            this.PictureBoxLogo.Name = "PictureBoxLogo";
            this.PictureBoxLogo.Size = new System.Drawing.Size(48, 48);
            this.PictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxLogo.TabIndex = 0;
            this.PictureBoxLogo.TabStop = false;
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoEllipsis = true;
            this.LabelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelTitle.Location = new System.Drawing.Point(72, 16);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(500, 25);
            this.LabelTitle.TabIndex = 1;
            this.LabelTitle.Text = "Welcome";
            // 
            // LabelText
            // 
            this.LabelText.AutoEllipsis = true;
            this.LabelText.Location = new System.Drawing.Point(73, 48);
            this.LabelText.Name = "LabelText";
            this.LabelText.Size = new System.Drawing.Size(500, 16);
            this.LabelText.TabIndex = 2;
            this.LabelText.Text = "Create a storage account, then set up a backup plan to start your online backup.";
            // 
            // Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LabelText);
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.PictureBoxLogo);
            this.Name = "Welcome";
            this.Size = new System.Drawing.Size(727, 467);
            ((System.ComponentModel.ISupportInitialize)this.PictureBoxLogo).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Synchronized setters lock on this instance while a control is assigned.
        /// </summary>
        internal virtual PictureBox PictureBoxLogo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label LabelTitle { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label LabelText { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private void Welcome_Load(object sender, System.EventArgs e)
        {
            this.LabelTitle.Text = "Welcome to " + JaldaVia.UI.Base.Common.TitleApplication;
        }
    }
}
