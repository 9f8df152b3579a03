namespace JaldaVia.UI.Controls
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class BackupJob : global::JaldaVia.UI.Base.BaseUserControl
    {
        private global::System.ComponentModel.IContainer components;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Icon")]
        private global::System.Windows.Forms.PictureBox _Icon;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("LabelTitle")]
        private global::System.Windows.Forms.Label _LabelTitle;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("LabelStatus")]
        private global::System.Windows.Forms.Label _LabelStatus;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PanelLine")]
        private global::System.Windows.Forms.Panel _PanelLine;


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
            LabelTitle = new global::System.Windows.Forms.Label();
            LabelStatus = new global::System.Windows.Forms.Label();
            PanelLine = new global::System.Windows.Forms.Panel();
            Icon = new global::System.Windows.Forms.PictureBox();
            ((global::System.ComponentModel.ISupportInitialize)Icon).BeginInit();
            SuspendLayout();
            // 
            // LabelTitle
            // 
            LabelTitle.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right));
            LabelTitle.AutoEllipsis = true;
            LabelTitle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            LabelTitle.Location = new global::System.Drawing.Point(41, 6);
            LabelTitle.Name = "LabelTitle";
            LabelTitle.Size = new global::System.Drawing.Size(399, 23);
            LabelTitle.TabIndex = 1;
            LabelTitle.Text = "My Documents Backup - predefined";
            // 
            // LabelStatus
            // 
            LabelStatus.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right));
            LabelStatus.AutoEllipsis = true;
            LabelStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            LabelStatus.Location = new global::System.Drawing.Point(42, 33);
            LabelStatus.Name = "LabelStatus";
            LabelStatus.Size = new global::System.Drawing.Size(398, 16);
            LabelStatus.TabIndex = 2;
            LabelStatus.Text = "Job has never been run.";
            // 
            // PanelLine
            // 
            PanelLine.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            PanelLine.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            PanelLine.Location = new global::System.Drawing.Point(0, 69);
            PanelLine.Name = "PanelLine";
            PanelLine.Size = new global::System.Drawing.Size(443, 1);
            PanelLine.TabIndex = 3;
            // 
            // Icon
            // 
            Icon.Image = (global::System.Drawing.Image)global::JaldaVia.My.Resources.Resources.Refresh;
            Icon.Location = new global::System.Drawing.Point(8, 12);
            Icon.Name = "Icon";
            Icon.Size = new global::System.Drawing.Size(32, 32);
            Icon.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            Icon.TabIndex = 0;
            Icon.TabStop = false;
            // 
            // BackupJob
            // 
            BackColor = global::System.Drawing.Color.Transparent;
            Controls.Add(PanelLine);
            Controls.Add(LabelStatus);
            Controls.Add(LabelTitle);
            Controls.Add(Icon);
            Name = "BackupJob";
            Size = new global::System.Drawing.Size(443, 70);
            ((global::System.ComponentModel.ISupportInitialize)Icon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }


        internal virtual global::System.Windows.Forms.PictureBox Icon
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _Icon;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _Icon = value;
        }


        internal virtual global::System.Windows.Forms.Label LabelTitle
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _LabelTitle;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _LabelTitle = value;
        }


        internal virtual global::System.Windows.Forms.Label LabelStatus
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _LabelStatus;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _LabelStatus = value;
        }


        internal virtual global::System.Windows.Forms.Panel PanelLine
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get => _PanelLine;
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _PanelLine = value;
        }
    }
}
