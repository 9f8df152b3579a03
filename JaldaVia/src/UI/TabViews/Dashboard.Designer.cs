using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JaldaVia.UI.Base;
using JaldaVia.UI.Controls;

namespace JaldaVia.UI.TabViews
{
    [DesignerGenerated()]
    public partial class Dashboard : BaseTabViewControl
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.PanelService = new System.Windows.Forms.Panel();
            this.PictureBoxService = new System.Windows.Forms.PictureBox();
            this.LabelServiceTitle = new System.Windows.Forms.Label();
            this.PictureBoxServiceState = new System.Windows.Forms.PictureBox();
            this.LabelServiceStatus = new System.Windows.Forms.Label();
            this.ButtonService = new System.Windows.Forms.Button();
            this.PanelLine = new System.Windows.Forms.Panel();
            this.ScrollablePanelDashboard = new ScrollablePanel();
            this.PanelService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.PictureBoxService).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBoxServiceState).BeginInit();
            this.SuspendLayout();
            // 
            // PanelService
            // 
            this.PanelService.BackColor = System.Drawing.Color.Transparent;
            this.PanelService.Controls.Add(this.PanelLine);
            this.PanelService.Controls.Add(this.ButtonService);
            this.PanelService.Controls.Add(this.LabelServiceStatus);
            this.PanelService.Controls.Add(this.PictureBoxServiceState);
            this.PanelService.Controls.Add(this.LabelServiceTitle);
            this.PanelService.Controls.Add(this.PictureBoxService);
            this.PanelService.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelService.Location = new System.Drawing.Point(0, 0);
            this.PanelService.Name = "PanelService";
            this.PanelService.Size = new System.Drawing.Size(727, 70);
            this.PanelService.TabIndex = 0;
            // 
            // PictureBoxService
            // 
            this.PictureBoxService.Image = global::JaldaVia.My.Resources.Resources.BackupServiceUp32;
            this.PictureBoxService.Location = new System.Drawing.Point(8, 12);
            this.PictureBoxService.Name = "PictureBoxService";
            this.PictureBoxService.Size = new System.Drawing.Size(32, 32);
            this.PictureBoxService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxService.TabIndex = 0;
            this.PictureBoxService.TabStop = false;
            // 
            // LabelServiceTitle
            // 
            this.LabelServiceTitle.AutoEllipsis = true;
            this.LabelServiceTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelServiceTitle.Location = new System.Drawing.Point(46, 6);
            this.LabelServiceTitle.Name = "LabelServiceTitle";
            this.LabelServiceTitle.Size = new System.Drawing.Size(300, 23);
            this.LabelServiceTitle.TabIndex = 1;
            this.LabelServiceTitle.Text = "Backup Service";
            // 
            // PictureBoxServiceState
            // 
            this.PictureBoxServiceState.Image = global::JaldaVia.My.Resources.Resources.ServiceUp;
            this.PictureBoxServiceState.Location = new System.Drawing.Point(47, 33);
            this.PictureBoxServiceState.Name = "PictureBoxServiceState";
            this.PictureBoxServiceState.Size = new System.Drawing.Size(16, 16);
            this.PictureBoxServiceState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxServiceState.TabIndex = 2;
            this.PictureBoxServiceState.TabStop = false;
            // 
            // LabelServiceStatus
            // 
            this.LabelServiceStatus.AutoEllipsis = true;
            this.LabelServiceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelServiceStatus.Location = new System.Drawing.Point(66, 33);
            this.LabelServiceStatus.Name = "LabelServiceStatus";
            this.LabelServiceStatus.Size = new System.Drawing.Size(400, 16);
            this.LabelServiceStatus.TabIndex = 3;
            this.LabelServiceStatus.Text = "Backup service is running";
            // 
            // ButtonService
            // 
            this.ButtonService.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonService.Image = global::JaldaVia.My.Resources.Resources.StopService;
            this.ButtonService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonService.Location = new System.Drawing.Point(597, 14);
            this.ButtonService.Name = "ButtonService";
            this.ButtonService.Size = new System.Drawing.Size(120, 30);
            this.ButtonService.TabIndex = 4;
            this.ButtonService.Text = "Stop Service";
            this.ButtonService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelLine
            // 
            this.PanelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelLine.Location = new System.Drawing.Point(0, 69);
            this.PanelLine.Name = "PanelLine";
            this.PanelLine.Size = new System.Drawing.Size(727, 1);
            this.PanelLine.TabIndex = 5;
            // 
            // ScrollablePanelDashboard
            // 
            this.ScrollablePanelDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollablePanelDashboard.Location = new System.Drawing.Point(0, 70);
            this.ScrollablePanelDashboard.Name = "ScrollablePanelDashboard";
            this.ScrollablePanelDashboard.Size = new System.Drawing.Size(727, 397);
            this.ScrollablePanelDashboard.TabIndex = 1;
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ScrollablePanelDashboard);
            this.Controls.Add(this.PanelService);
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(727, 467);
            this.PanelService.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.PictureBoxService).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBoxServiceState).EndInit();
            this.ResumeLayout(false);
        }

        [AccessedThroughProperty("PanelService")]
        private Panel _PanelService;
        [AccessedThroughProperty("PictureBoxService")]
        private PictureBox _PictureBoxService;
        [AccessedThroughProperty("LabelServiceTitle")]
        private Label _LabelServiceTitle;
        [AccessedThroughProperty("PictureBoxServiceState")]
        private PictureBox _PictureBoxServiceState;
        [AccessedThroughProperty("LabelServiceStatus")]
        private Label _LabelServiceStatus;
        [AccessedThroughProperty("ButtonService")]
        private Button _ButtonService;
        [AccessedThroughProperty("PanelLine")]
        private Panel _PanelLine;
        [AccessedThroughProperty("ScrollablePanelDashboard")]
        private ScrollablePanel _ScrollablePanelDashboard;

        internal virtual Panel PanelService
        {
            [DebuggerNonUserCode()]
            get { return _PanelService; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _PanelService = value; }
        }

        internal virtual PictureBox PictureBoxService
        {
            [DebuggerNonUserCode()]
            get { return _PictureBoxService; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _PictureBoxService = value; }
        }

        internal virtual Label LabelServiceTitle
        {
            [DebuggerNonUserCode()]
            get { return _LabelServiceTitle; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _LabelServiceTitle = value; }
        }

        internal virtual PictureBox PictureBoxServiceState
        {
            [DebuggerNonUserCode()]
            get { return _PictureBoxServiceState; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _PictureBoxServiceState = value; }
        }

        internal virtual Label LabelServiceStatus
        {
            [DebuggerNonUserCode()]
            get { return _LabelServiceStatus; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _LabelServiceStatus = value; }
        }

        internal virtual Button ButtonService
        {
            [DebuggerNonUserCode()]
            get { return _ButtonService; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                System.EventHandler eventHandler = ButtonService_Click;
                if (_ButtonService != null)
                {
                    _ButtonService.Click -= eventHandler;
                }
                _ButtonService = value;
                if (_ButtonService != null)
                {
                    _ButtonService.Click += eventHandler;
                }
            }
        }

        internal virtual Panel PanelLine
        {
            [DebuggerNonUserCode()]
            get { return _PanelLine; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _PanelLine = value; }
        }

        internal virtual ScrollablePanel ScrollablePanelDashboard
        {
            [DebuggerNonUserCode()]
            get { return _ScrollablePanelDashboard; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _ScrollablePanelDashboard = value; }
        }
    }
}
