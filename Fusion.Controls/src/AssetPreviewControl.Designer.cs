namespace Fusion.Controls
{
    partial class AssetPreviewControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.AssetPreview = new System.Windows.Forms.PictureBox();
            this.AssetSize = new AntiAliasLabel();
            this.AssetDescription = new AntiAliasLabel();
            this.AssetName = new AntiAliasLabel();
            ((System.ComponentModel.ISupportInitialize)(this.AssetPreview)).BeginInit();
            this.SuspendLayout();
            // AssetPreview
            this.AssetPreview.Image = Properties.Resources.NoPreviewImage;
            this.AssetPreview.Location = new System.Drawing.Point(3, 3);
            this.AssetPreview.Name = "AssetPreview";
            this.AssetPreview.Size = new System.Drawing.Size(64, 64);
            this.AssetPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.AssetPreview.TabIndex = 0;
            this.AssetPreview.TabStop = false;
            this.AssetPreview.Click += new System.EventHandler(this.AssetPreview_Click);
            // AssetSize
            this.AssetSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AssetSize.BackColor = System.Drawing.Color.Transparent;
            this.AssetSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AssetSize.ForeColor = System.Drawing.Color.White;
            this.AssetSize.Location = new System.Drawing.Point(73, 43);
            this.AssetSize.Name = "AssetSize";
            this.AssetSize.Size = new System.Drawing.Size(241, 18);
            this.AssetSize.Style = AntiAliasLabel.AntiAliasLabelStyle.Normal;
            this.AssetSize.TabIndex = 1;
            this.AssetSize.Text = "<Asset Size>";
            this.AssetSize.Click += new System.EventHandler(this.AssetSize_Click);
            // AssetDescription
            this.AssetDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AssetDescription.BackColor = System.Drawing.Color.Transparent;
            this.AssetDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AssetDescription.ForeColor = System.Drawing.Color.White;
            this.AssetDescription.Location = new System.Drawing.Point(73, 23);
            this.AssetDescription.Name = "AssetDescription";
            this.AssetDescription.Size = new System.Drawing.Size(241, 18);
            this.AssetDescription.Style = AntiAliasLabel.AntiAliasLabelStyle.Normal;
            this.AssetDescription.TabIndex = 1;
            this.AssetDescription.Text = "<Asset Description>";
            this.AssetDescription.Click += new System.EventHandler(this.AssetDescription_Click);
            // AssetName
            this.AssetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AssetName.BackColor = System.Drawing.Color.Transparent;
            this.AssetName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AssetName.ForeColor = System.Drawing.Color.White;
            this.AssetName.Location = new System.Drawing.Point(73, 3);
            this.AssetName.Name = "AssetName";
            this.AssetName.Size = new System.Drawing.Size(241, 18);
            this.AssetName.Style = AntiAliasLabel.AntiAliasLabelStyle.Normal;
            this.AssetName.TabIndex = 1;
            this.AssetName.Text = "<Asset Name>";
            this.AssetName.Click += new System.EventHandler(this.AssetName_Click);
            // AssetPreviewControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(132)))), ((int)(((byte)(132)))));
            this.Controls.Add(this.AssetSize);
            this.Controls.Add(this.AssetDescription);
            this.Controls.Add(this.AssetName);
            this.Controls.Add(this.AssetPreview);
            this.Name = "AssetPreviewControl";
            this.Size = new System.Drawing.Size(317, 70);
            this.Load += new System.EventHandler(this.AssetPreviewControl_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AssetPreviewControl_MouseDown);
            this.SizeChanged += new System.EventHandler(this.AssetPreviewControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.AssetPreview)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox AssetPreview;
        private AntiAliasLabel AssetName;
        private AntiAliasLabel AssetDescription;
        private AntiAliasLabel AssetSize;
    }
}
