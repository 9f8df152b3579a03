namespace Fusion.Controls
{
    partial class DirectoryControl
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
            this.components = new System.ComponentModel.Container();
            this.tvwMain = new System.Windows.Forms.TreeView();
            this.ilsMain = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // tvwMain
            this.tvwMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMain.HideSelection = false;
            this.tvwMain.ImageIndex = 0;
            this.tvwMain.ImageList = this.ilsMain;
            this.tvwMain.ItemHeight = 18;
            this.tvwMain.Location = new System.Drawing.Point(0, 0);
            this.tvwMain.Name = "tvwMain";
            this.tvwMain.SelectedImageIndex = 0;
            this.tvwMain.Size = new System.Drawing.Size(150, 150);
            this.tvwMain.TabIndex = 0;
            this.tvwMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvwMain_MouseClick);
            this.tvwMain.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwMain_BeforeExpand);
            this.tvwMain.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMain_NodeMouseClick);
            // ilsMain
            this.ilsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsMain.TransparentColor = System.Drawing.Color.Transparent;
            // DirectoryControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvwMain);
            this.Name = "DirectoryControl";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tvwMain;
        private System.Windows.Forms.ImageList ilsMain;
    }
}
