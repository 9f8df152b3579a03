namespace JaldaVia.UI.Controls
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class AmazonS3Explorer : global::System.Windows.Forms.UserControl
    {
        private global::System.ComponentModel.IContainer components;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("SplitContainerDir")]
        private global::JaldaVia.UI.Base.BaseSplitContainer _SplitContainerDir;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PanelDir")]
        private global::System.Windows.Forms.Panel _PanelDir;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("trv_Directory")]
        private global::System.Windows.Forms.TreeView _trv_Directory;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PanelFile")]
        private global::System.Windows.Forms.Panel _PanelFile;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lstv_Files")]
        private global::System.Windows.Forms.ListView _lstv_Files;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader1")]
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader1;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader2")]
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader2;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader3")]
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader3;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader4")]
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader4;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ColumnHeader5")]
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader5;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ImageListDir")]
        private global::System.Windows.Forms.ImageList _ImageListDir;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ImageListFile")]
        private global::System.Windows.Forms.ImageList _ImageListFile;


        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::JaldaVia.UI.Controls.AmazonS3Explorer));
            var listViewItem1 = new global::System.Windows.Forms.ListViewItem(new[] { "Hello.txt", "34KB", "Date", "Time", "filepath" }, 0);
            ImageListDir = new global::System.Windows.Forms.ImageList(components);
            ImageListFile = new global::System.Windows.Forms.ImageList(components);
            SplitContainerDir = new global::JaldaVia.UI.Base.BaseSplitContainer();
            PanelDir = new global::System.Windows.Forms.Panel();
            trv_Directory = new global::System.Windows.Forms.TreeView();
            PanelFile = new global::System.Windows.Forms.Panel();
            lstv_Files = new global::System.Windows.Forms.ListView();
            ColumnHeader1 = new global::System.Windows.Forms.ColumnHeader();
            ColumnHeader2 = new global::System.Windows.Forms.ColumnHeader();
            ColumnHeader3 = new global::System.Windows.Forms.ColumnHeader();
            ColumnHeader4 = new global::System.Windows.Forms.ColumnHeader();
            ColumnHeader5 = new global::System.Windows.Forms.ColumnHeader();
            SplitContainerDir.Panel1.SuspendLayout();
            SplitContainerDir.Panel2.SuspendLayout();
            SplitContainerDir.SuspendLayout();
            PanelDir.SuspendLayout();
            PanelFile.SuspendLayout();
            SuspendLayout();
            // 
            // ImageListDir
            // 
            ImageListDir.ImageStream = (global::System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageListDir.ImageStream");
            ImageListDir.TransparentColor = global::System.Drawing.Color.Transparent;
            ImageListDir.Images.SetKeyName(0, "JaldaVia16.png");
            ImageListDir.Images.SetKeyName(1, "");
            // 
            // ImageListFile
            // 
            ImageListFile.ImageStream = (global::System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageListFile.ImageStream");
            ImageListFile.TransparentColor = global::System.Drawing.Color.Transparent;
            ImageListFile.Images.SetKeyName(0, "");
            // 
            // SplitContainerDir
            // 
            SplitContainerDir.Dock = global::System.Windows.Forms.DockStyle.Fill;
            SplitContainerDir.Location = new global::System.Drawing.Point(0, 0);
            SplitContainerDir.Name = "SplitContainerDir";
            // 
            // SplitContainerDir.Panel1
            // 
            SplitContainerDir.Panel1.Controls.Add(PanelDir);
            SplitContainerDir.Panel1MinSize = 200;
            // 
            // SplitContainerDir.Panel2
            // 
            SplitContainerDir.Panel2.Controls.Add(PanelFile);
            SplitContainerDir.Panel2MinSize = 100;
            SplitContainerDir.Size = new global::System.Drawing.Size(791, 473);
            SplitContainerDir.SplitterDistance = 245;
            SplitContainerDir.SplitterWidth = 5;
            SplitContainerDir.TabIndex = 11;
            // 
            // PanelDir
            // 
            PanelDir.Controls.Add(trv_Directory);
            PanelDir.Dock = global::System.Windows.Forms.DockStyle.Fill;
            PanelDir.Location = new global::System.Drawing.Point(0, 0);
            PanelDir.Name = "PanelDir";
            PanelDir.Size = new global::System.Drawing.Size(245, 473);
            PanelDir.TabIndex = 9;
            // 
            // trv_Directory
            // 
            trv_Directory.BackColor = global::System.Drawing.SystemColors.Window;
            trv_Directory.CheckBoxes = true;
            trv_Directory.Dock = global::System.Windows.Forms.DockStyle.Fill;
            trv_Directory.HideSelection = false;
            trv_Directory.ImageIndex = 0;
            trv_Directory.ImageList = ImageListDir;
            trv_Directory.LineColor = global::System.Drawing.Color.SlateGray;
            trv_Directory.Location = new global::System.Drawing.Point(0, 0);
            trv_Directory.Name = "trv_Directory";
            trv_Directory.SelectedImageIndex = 0;
            trv_Directory.Size = new global::System.Drawing.Size(245, 473);
            trv_Directory.TabIndex = 6;
            // 
            // PanelFile
            // 
            PanelFile.Controls.Add(lstv_Files);
            PanelFile.Dock = global::System.Windows.Forms.DockStyle.Fill;
            PanelFile.Location = new global::System.Drawing.Point(0, 0);
            PanelFile.Name = "PanelFile";
            PanelFile.Size = new global::System.Drawing.Size(541, 473);
            PanelFile.TabIndex = 10;
            // 
            // lstv_Files
            // 
            lstv_Files.CheckBoxes = true;
            lstv_Files.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { ColumnHeader1, ColumnHeader2, ColumnHeader3, ColumnHeader4, ColumnHeader5 });
            lstv_Files.Dock = global::System.Windows.Forms.DockStyle.Fill;
            listViewItem1.StateImageIndex = 0;
            lstv_Files.Items.AddRange(new global::System.Windows.Forms.ListViewItem[] { listViewItem1 });
            lstv_Files.LabelWrap = false;
            lstv_Files.Location = new global::System.Drawing.Point(0, 0);
            lstv_Files.Name = "lstv_Files";
            lstv_Files.Size = new global::System.Drawing.Size(541, 473);
            lstv_Files.SmallImageList = ImageListFile;
            lstv_Files.TabIndex = 7;
            lstv_Files.UseCompatibleStateImageBehavior = false;
            lstv_Files.View = global::System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            ColumnHeader1.Text = "File Name";
            ColumnHeader1.Width = 156;
            // 
            // ColumnHeader2
            // 
            ColumnHeader2.Text = "Size";
            ColumnHeader2.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            ColumnHeader2.Width = 56;
            // 
            // ColumnHeader3
            // 
            ColumnHeader3.Text = "Create Date";
            ColumnHeader3.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            ColumnHeader3.Width = 74;
            // 
            // ColumnHeader4
            // 
            ColumnHeader4.Text = "Create Time";
            ColumnHeader4.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            ColumnHeader4.Width = 73;
            // 
            // ColumnHeader5
            // 
            ColumnHeader5.Text = "Full Path";
            // 
            // AmazonS3Explorer
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(SplitContainerDir);
            Name = "AmazonS3Explorer";
            Size = new global::System.Drawing.Size(791, 473);
            SplitContainerDir.Panel1.ResumeLayout(false);
            SplitContainerDir.Panel2.ResumeLayout(false);
            SplitContainerDir.ResumeLayout(false);
            PanelDir.ResumeLayout(false);
            PanelFile.ResumeLayout(false);
            ResumeLayout(false);
        }


        internal virtual global::JaldaVia.UI.Base.BaseSplitContainer SplitContainerDir
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _SplitContainerDir;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _SplitContainerDir = value;
        }


        internal virtual global::System.Windows.Forms.Panel PanelDir
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _PanelDir;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _PanelDir = value;
        }


        internal virtual global::System.Windows.Forms.TreeView trv_Directory
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _trv_Directory;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var trv_DirectoryAfterCheckEventHandler = new global::System.Windows.Forms.TreeViewEventHandler(trv_Directory_AfterCheck);
                var trv_DirectoryAfterSelectEventHandler = new global::System.Windows.Forms.TreeViewEventHandler(trv_Directory_AfterSelect);
                if (_trv_Directory != null)
                {
                    _trv_Directory.AfterCheck -= trv_DirectoryAfterCheckEventHandler;
                    _trv_Directory.AfterSelect -= trv_DirectoryAfterSelectEventHandler;
                }

                _trv_Directory = value;
                if (_trv_Directory != null)
                {
                    _trv_Directory.AfterCheck += trv_DirectoryAfterCheckEventHandler;
                    _trv_Directory.AfterSelect += trv_DirectoryAfterSelectEventHandler;
                }
            }
        }


        internal virtual global::System.Windows.Forms.Panel PanelFile
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _PanelFile;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _PanelFile = value;
        }


        internal virtual global::System.Windows.Forms.ListView lstv_Files
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _lstv_Files;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var lstv_FilesItemCheckedEventHandler = new global::System.Windows.Forms.ItemCheckedEventHandler(lstv_Files_ItemChecked);
                if (_lstv_Files != null)
                    _lstv_Files.ItemChecked -= lstv_FilesItemCheckedEventHandler;
                _lstv_Files = value;
                if (_lstv_Files != null)
                    _lstv_Files.ItemChecked += lstv_FilesItemCheckedEventHandler;
            }
        }


        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _ColumnHeader1;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _ColumnHeader1 = value;
        }


        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _ColumnHeader2;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _ColumnHeader2 = value;
        }


        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _ColumnHeader3;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _ColumnHeader3 = value;
        }


        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _ColumnHeader4;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _ColumnHeader4 = value;
        }


        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader5
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _ColumnHeader5;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _ColumnHeader5 = value;
        }


        internal virtual global::System.Windows.Forms.ImageList ImageListDir
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _ImageListDir;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _ImageListDir = value;
        }


        internal virtual global::System.Windows.Forms.ImageList ImageListFile
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _ImageListFile;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _ImageListFile = value;
        }
    }
}
