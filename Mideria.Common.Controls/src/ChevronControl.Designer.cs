namespace Mideria.Common.Controls
{
    partial class ChevronControl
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

        private void InitializeComponent()
        {
            this.ButtonText = new System.Windows.Forms.Label();
            this.ChevronButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // ButtonText
            //
            this.ButtonText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonText.Location = new System.Drawing.Point(25, 5);
            this.ButtonText.Name = "ButtonText";
            this.ButtonText.Size = new System.Drawing.Size(210, 20);
            this.ButtonText.TabIndex = 1;
            this.ButtonText.Text = "Click here";
            this.ButtonText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ChevronButton
            //
            this.ChevronButton.FlatAppearance.BorderSize = 0;
            this.ChevronButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.ChevronButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.ChevronButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChevronButton.Image = Mideria.Common.Controls.Properties.Resources.ChevronUp;
            this.ChevronButton.Location = new System.Drawing.Point(3, 4);
            this.ChevronButton.Name = "ChevronButton";
            this.ChevronButton.Size = new System.Drawing.Size(20, 20);
            this.ChevronButton.TabIndex = 0;
            this.ChevronButton.UseVisualStyleBackColor = true;
            this.ChevronButton.Click += new System.EventHandler(this.ChevronButton_Click);
            //
            // ChevronControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonText);
            this.Controls.Add(this.ChevronButton);
            this.Name = "ChevronControl";
            this.Size = new System.Drawing.Size(238, 29);
            this.Load += new System.EventHandler(this.ChevronControl_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button ChevronButton;
        private System.Windows.Forms.Label ButtonText;
    }
}
