namespace Fusion.Controls
{
    partial class ShieldTitleControl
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
            this.SuspendLayout();
            // ShieldTitleControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ShieldTitleControl";
            this.Size = new System.Drawing.Size(418, 62);
            this.Load += new System.EventHandler(this.ShieldTitleControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShieldTitleControl_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
