namespace Mideria.Common.Controls
{
    partial class AntiAliasLabel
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
            this.SuspendLayout();
            //
            // AntiAliasLabel
            //
            this.Size = new System.Drawing.Size(260, 93);
            this.ResumeLayout(false);
        }
    }
}
