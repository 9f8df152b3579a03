namespace JaldaVia.UI.TabViews {
    using System;
    
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class StorageAccount : global::JaldaVia.UI.Base.BaseTabViewControl {
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public StorageAccount() {
            __ENCAddToList(this);
            this.InitializeComponent();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static void __ENCAddToList(object value) {
            int i;
            global::System.WeakReference wref;
            lock (global::JaldaVia.UI.TabViews.StorageAccount.__ENCList) {
                if ((global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.Count == global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.Capacity)) {
                    int liveCount = 0;
                    int lastIndex = (global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.Count - 1);
                    i = 0;
                    for (; i <= lastIndex; i++) {
                        wref = global::JaldaVia.UI.TabViews.StorageAccount.__ENCList[i];
                        if (wref.IsAlive) {
                            if ((i != liveCount)) {
                                global::JaldaVia.UI.TabViews.StorageAccount.__ENCList[liveCount] = global::JaldaVia.UI.TabViews.StorageAccount.__ENCList[i];
                            }
                            liveCount = (liveCount + 1);
                        }
                    }
                    global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.RemoveRange(liveCount, (global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.Count - liveCount));
                    global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.Capacity = global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.Count;
                }
                global::JaldaVia.UI.TabViews.StorageAccount.__ENCList.Add(new global::System.WeakReference(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value)));
            }
        }
        
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("DirectoryBrowserControl1")]
        private global::JaldaVia.UI.Controls.AmazonS3Explorer _DirectoryBrowserControl1;
        private static global::System.Collections.Generic.List<global::System.WeakReference> __ENCList = new global::System.Collections.Generic.List<global::System.WeakReference>();
        
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (this.components != null)) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        // NOTE: The following procedure is required by the Windows Form Designer
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.DirectoryBrowserControl1 = new JaldaVia.UI.Controls.AmazonS3Explorer();
            this.SuspendLayout();
            // 
            // DirectoryBrowserControl1
            // 
            this.DirectoryBrowserControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.DirectoryBrowserControl1.Location = new global::System.Drawing.Point(0, 0);
            this.DirectoryBrowserControl1.Name = "DirectoryBrowserControl1";
            this.DirectoryBrowserControl1.Size = new global::System.Drawing.Size(727, 467);
            this.DirectoryBrowserControl1.TabIndex = 0;
            // 
            // StorageAccount
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DirectoryBrowserControl1);
            this.Name = "StorageAccount";
            this.Size = new global::System.Drawing.Size(727, 467);
            this.ResumeLayout(false);
        }
        
        internal virtual global::JaldaVia.UI.Controls.AmazonS3Explorer DirectoryBrowserControl1 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._DirectoryBrowserControl1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._DirectoryBrowserControl1 = value;
            }
        }
    }
}
