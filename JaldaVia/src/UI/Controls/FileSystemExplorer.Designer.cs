namespace JaldaVia.UI.Controls {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class FileSystemExplorer {
        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.AccessedThroughProperty("SplitContainerDir")]
        private JaldaVia.UI.Base.BaseSplitContainer _SplitContainerDir;
        [System.Runtime.CompilerServices.AccessedThroughProperty("PanelDir")]
        private System.Windows.Forms.Panel _PanelDir;
        [System.Runtime.CompilerServices.AccessedThroughProperty("trv_Directory")]
        private System.Windows.Forms.TreeView _trv_Directory;
        [System.Runtime.CompilerServices.AccessedThroughProperty("PanelFile")]
        private System.Windows.Forms.Panel _PanelFile;
        [System.Runtime.CompilerServices.AccessedThroughProperty("lstv_Files")]
        private System.Windows.Forms.ListView _lstv_Files;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader1")]
        private System.Windows.Forms.ColumnHeader _ColumnHeader1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader2")]
        private System.Windows.Forms.ColumnHeader _ColumnHeader2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader3")]
        private System.Windows.Forms.ColumnHeader _ColumnHeader3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader4")]
        private System.Windows.Forms.ColumnHeader _ColumnHeader4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader5")]
        private System.Windows.Forms.ColumnHeader _ColumnHeader5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ImageListDir")]
        private System.Windows.Forms.ImageList _ImageListDir;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ImageListFile")]
        private System.Windows.Forms.ImageList _ImageListFile;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem ListViewItem1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSystemExplorer));
            ListViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
                        "Hello.txt",
                        "34KB",
                        "Date",
                        "Time",
                        "filepath"}, 0);
            this.SplitContainerDir = new JaldaVia.UI.Base.BaseSplitContainer();
            this.PanelDir = new System.Windows.Forms.Panel();
            this.trv_Directory = new System.Windows.Forms.TreeView();
            this.ImageListDir = new System.Windows.Forms.ImageList(this.components);
            this.PanelFile = new System.Windows.Forms.Panel();
            this.lstv_Files = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.ImageListFile = new System.Windows.Forms.ImageList(this.components);
            this.SplitContainerDir.Panel1.SuspendLayout();
            this.SplitContainerDir.Panel2.SuspendLayout();
            this.SplitContainerDir.SuspendLayout();
            this.PanelDir.SuspendLayout();
            this.PanelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainerDir
            // 
            this.SplitContainerDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerDir.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerDir.Name = "SplitContainerDir";
            // 
            // SplitContainerDir.Panel1
            // 
            this.SplitContainerDir.Panel1.Controls.Add(this.PanelDir);
            this.SplitContainerDir.Panel1MinSize = 200;
            // 
            // SplitContainerDir.Panel2
            // 
            this.SplitContainerDir.Panel2.Controls.Add(this.PanelFile);
            this.SplitContainerDir.Panel2MinSize = 100;
            this.SplitContainerDir.Size = new System.Drawing.Size(791, 473);
            this.SplitContainerDir.SplitterDistance = 245;
            this.SplitContainerDir.SplitterWidth = 5;
            this.SplitContainerDir.TabIndex = 11;
            // 
            // PanelDir
            // 
            this.PanelDir.Controls.Add(this.trv_Directory);
            this.PanelDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDir.Location = new System.Drawing.Point(0, 0);
            this.PanelDir.Name = "PanelDir";
            this.PanelDir.Size = new System.Drawing.Size(245, 473);
            this.PanelDir.TabIndex = 9;
            // 
            // trv_Directory
            // 
            this.trv_Directory.BackColor = System.Drawing.SystemColors.Window;
            this.trv_Directory.CheckBoxes = true;
            this.trv_Directory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trv_Directory.HideSelection = false;
            this.trv_Directory.ImageIndex = 0;
            this.trv_Directory.ImageList = this.ImageListDir;
            this.trv_Directory.LineColor = System.Drawing.Color.SlateGray;
            this.trv_Directory.Location = new System.Drawing.Point(0, 0);
            this.trv_Directory.Name = "trv_Directory";
            this.trv_Directory.SelectedImageIndex = 0;
            this.trv_Directory.Size = new System.Drawing.Size(245, 473);
            this.trv_Directory.TabIndex = 6;
            // 
            // ImageListDir
            // 
            this.ImageListDir.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListDir.ImageStream")));
            this.ImageListDir.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListDir.Images.SetKeyName(0, "");
            this.ImageListDir.Images.SetKeyName(1, "");
            this.ImageListDir.Images.SetKeyName(2, "");
            // 
            // PanelFile
            // 
            this.PanelFile.Controls.Add(this.lstv_Files);
            this.PanelFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFile.Location = new System.Drawing.Point(0, 0);
            this.PanelFile.Name = "PanelFile";
            this.PanelFile.Size = new System.Drawing.Size(541, 473);
            this.PanelFile.TabIndex = 10;
            // 
            // lstv_Files
            // 
            this.lstv_Files.CheckBoxes = true;
            this.lstv_Files.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2,
            this.ColumnHeader3,
            this.ColumnHeader4,
            this.ColumnHeader5});
            this.lstv_Files.Dock = System.Windows.Forms.DockStyle.Fill;
            ListViewItem1.StateImageIndex = 0;
            this.lstv_Files.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ListViewItem1});
            this.lstv_Files.LabelWrap = false;
            this.lstv_Files.Location = new System.Drawing.Point(0, 0);
            this.lstv_Files.Name = "lstv_Files";
            this.lstv_Files.Size = new System.Drawing.Size(541, 473);
            this.lstv_Files.SmallImageList = this.ImageListFile;
            this.lstv_Files.TabIndex = 7;
            this.lstv_Files.UseCompatibleStateImageBehavior = false;
            this.lstv_Files.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "File Name";
            this.ColumnHeader1.Width = 156;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Size";
            this.ColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ColumnHeader2.Width = 56;
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "Create Date";
            this.ColumnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ColumnHeader3.Width = 74;
            // 
            // ColumnHeader4
            // 
            this.ColumnHeader4.Text = "Create Time";
            this.ColumnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ColumnHeader4.Width = 73;
            // 
            // ColumnHeader5
            // 
            this.ColumnHeader5.Text = "Full Path";
            // 
            // ImageListFile
            // 
            this.ImageListFile.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListFile.ImageStream")));
            this.ImageListFile.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListFile.Images.SetKeyName(0, "");
            // 
            // FileSystemExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainerDir);
            this.Name = "FileSystemExplorer";
            this.Size = new System.Drawing.Size(791, 473);
            this.SplitContainerDir.Panel1.ResumeLayout(false);
            this.SplitContainerDir.Panel2.ResumeLayout(false);
            this.SplitContainerDir.ResumeLayout(false);
            this.PanelDir.ResumeLayout(false);
            this.PanelFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        internal virtual JaldaVia.UI.Base.BaseSplitContainer SplitContainerDir {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._SplitContainerDir;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SplitContainerDir = value;
            }
        }
        internal virtual System.Windows.Forms.Panel PanelDir {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._PanelDir;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._PanelDir = value;
            }
        }
        internal virtual System.Windows.Forms.TreeView trv_Directory {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._trv_Directory;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.TreeViewEventHandler afterCheckHandler = new System.Windows.Forms.TreeViewEventHandler(this.trv_Directory_AfterCheck);
                System.Windows.Forms.TreeViewEventHandler afterSelectHandler = new System.Windows.Forms.TreeViewEventHandler(this.trv_Directory_AfterSelect);
                if ((this._trv_Directory != null)) {
                    this._trv_Directory.AfterCheck -= afterCheckHandler;
                    this._trv_Directory.AfterSelect -= afterSelectHandler;
                }
                this._trv_Directory = value;
                if ((this._trv_Directory != null)) {
                    this._trv_Directory.AfterCheck += afterCheckHandler;
                    this._trv_Directory.AfterSelect += afterSelectHandler;
                }
            }
        }
        internal virtual System.Windows.Forms.Panel PanelFile {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._PanelFile;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._PanelFile = value;
            }
        }
        internal virtual System.Windows.Forms.ListView lstv_Files {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._lstv_Files;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.ItemCheckedEventHandler itemCheckedHandler = new System.Windows.Forms.ItemCheckedEventHandler(this.lstv_Files_ItemChecked);
                if ((this._lstv_Files != null)) {
                    this._lstv_Files.ItemChecked -= itemCheckedHandler;
                }
                this._lstv_Files = value;
                if ((this._lstv_Files != null)) {
                    this._lstv_Files.ItemChecked += itemCheckedHandler;
                }
            }
        }
        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ColumnHeader1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ColumnHeader1 = value;
            }
        }
        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ColumnHeader2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ColumnHeader2 = value;
            }
        }
        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ColumnHeader3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ColumnHeader3 = value;
            }
        }
        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader4 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ColumnHeader4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ColumnHeader4 = value;
            }
        }
        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader5 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ColumnHeader5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ColumnHeader5 = value;
            }
        }
        internal virtual System.Windows.Forms.ImageList ImageListDir {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ImageListDir;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ImageListDir = value;
            }
        }
        internal virtual System.Windows.Forms.ImageList ImageListFile {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ImageListFile;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ImageListFile = value;
            }
        }
    }
}
