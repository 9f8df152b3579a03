using Microsoft.VisualBasic;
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
    public partial class BackupSchedule : BaseTabViewControl
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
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
            this.ScrollablePanelBackup = new ScrollablePanel();
            this.SuspendLayout();
            // 
            // ScrollablePanelBackup
            // 
            this.ScrollablePanelBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollablePanelBackup.Location = new System.Drawing.Point(0, 0);
            this.ScrollablePanelBackup.Name = "ScrollablePanelBackup";
            this.ScrollablePanelBackup.Size = new System.Drawing.Size(727, 467);
            this.ScrollablePanelBackup.TabIndex = 0;
            // 
            // BackupSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ScrollablePanelBackup);
            this.Name = "BackupSchedule";
            this.Size = new System.Drawing.Size(727, 467);
            this.ResumeLayout(false);
        }

        [AccessedThroughProperty("ScrollablePanelBackup")]
        private ScrollablePanel _ScrollablePanelBackup;

        internal virtual ScrollablePanel ScrollablePanelBackup
        {
            [DebuggerNonUserCode()]
            get
            {
                return _ScrollablePanelBackup;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _ScrollablePanelBackup = value;
            }
        }
    }
}
