namespace Fusion.Controls
{
    partial class TabContainerHeaderControl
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
            this.Tab1 = new TabContainerHeaderItemControl();
            this.tabContainerHeaderItemControl1 = new TabContainerHeaderItemControl();
            this.tabContainerHeaderItemControl2 = new TabContainerHeaderItemControl();
            this.SuspendLayout();
            // Tab1
            this.Tab1.Location = new System.Drawing.Point(3, 3);
            this.Tab1.Name = "Tab1";
            this.Tab1.Selected = true;
            this.Tab1.Size = new System.Drawing.Size(80, 14);
            this.Tab1.TabIndex = 0;
            // tabContainerHeaderItemControl1
            this.tabContainerHeaderItemControl1.Location = new System.Drawing.Point(86, 3);
            this.tabContainerHeaderItemControl1.Name = "tabContainerHeaderItemControl1";
            this.tabContainerHeaderItemControl1.Selected = false;
            this.tabContainerHeaderItemControl1.Size = new System.Drawing.Size(80, 14);
            this.tabContainerHeaderItemControl1.TabIndex = 0;
            // tabContainerHeaderItemControl2
            this.tabContainerHeaderItemControl2.Location = new System.Drawing.Point(169, 3);
            this.tabContainerHeaderItemControl2.Name = "tabContainerHeaderItemControl2";
            this.tabContainerHeaderItemControl2.Selected = false;
            this.tabContainerHeaderItemControl2.Size = new System.Drawing.Size(80, 14);
            this.tabContainerHeaderItemControl2.TabIndex = 0;
            // TabContainerHeaderControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.Tab1);
            this.Controls.Add(this.tabContainerHeaderItemControl1);
            this.Controls.Add(this.tabContainerHeaderItemControl2);
            this.Name = "TabContainerHeaderControl";
            this.Size = new System.Drawing.Size(426, 22);
            this.Load += new System.EventHandler(this.TabContainerHeaderControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private TabContainerHeaderItemControl Tab1;
        private TabContainerHeaderItemControl tabContainerHeaderItemControl1;
        private TabContainerHeaderItemControl tabContainerHeaderItemControl2;
    }
}
