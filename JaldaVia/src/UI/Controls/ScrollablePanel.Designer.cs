namespace JaldaVia.UI.Controls {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class ScrollablePanel : System.Windows.Forms.UserControl {
        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if ((disposing && (this.components != null))) {
                    this.components.Dispose();
                }
                
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.AccessedThroughProperty("RibbonScrollablePanel1")]
        private ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel _RibbonScrollablePanel1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RibbonLayoutPanel1")]
        private ObriRex.ActionSet.RibbonUI.RibbonLayoutPanel _RibbonLayoutPanel1;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.RibbonScrollablePanel1 = new ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel();
            this.RibbonLayoutPanel1 = new ObriRex.ActionSet.RibbonUI.RibbonLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonScrollablePanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonLayoutPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonScrollablePanel1
            // 
            this.RibbonScrollablePanel1.BackColor = System.Drawing.Color.Transparent;
            this.RibbonScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RibbonScrollablePanel1.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.None;
            this.RibbonScrollablePanel1.InnerControl = this.RibbonLayoutPanel1;
            this.RibbonScrollablePanel1.Location = new System.Drawing.Point(0, 0);
            this.RibbonScrollablePanel1.Name = "RibbonScrollablePanel1";
            this.RibbonScrollablePanel1.Size = new System.Drawing.Size(320, 320);
            this.RibbonScrollablePanel1.TabIndex = 0;
            this.RibbonScrollablePanel1.Text = "RibbonScrollablePanel1";
            // 
            // RibbonLayoutPanel1
            // 
            this.RibbonLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.RibbonLayoutPanel1.Name = "RibbonLayoutPanel1";
            this.RibbonLayoutPanel1.Size = new System.Drawing.Size(320, 320);
            this.RibbonLayoutPanel1.TabIndex = 0;
            this.RibbonLayoutPanel1.Text = "RibbonLayoutPanel1";
            // 
            // ScrollablePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RibbonScrollablePanel1);
            this.Name = "ScrollablePanel";
            this.Size = new System.Drawing.Size(320, 320);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonScrollablePanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonLayoutPanel1)).EndInit();
            this.ResumeLayout(false);
        }
        private ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel RibbonScrollablePanel1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._RibbonScrollablePanel1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RibbonScrollablePanel1 = value;
            }
        }
        private ObriRex.ActionSet.RibbonUI.RibbonLayoutPanel RibbonLayoutPanel1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._RibbonLayoutPanel1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RibbonLayoutPanel1 = value;
            }
        }
    }
}
