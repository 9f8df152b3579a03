/*
 * Fills the backup schedule view, when it loads, with five numbered BackupJob tiles inside a
 * scrollable panel.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using JaldaVia.UI.Base;
using JaldaVia.UI.Controls;

namespace JaldaVia.UI.TabViews
{
    public partial class BackupSchedule
    {
        [DebuggerNonUserCode()]
        public BackupSchedule() : base()
        {
            // Hooking Load here means the tiles are built when the view loads, after
            // InitializeComponent has created ScrollablePanelBackup.
            Load += BackupSchedule_Load;
            InitializeComponent();
        }

        private void BackupSchedule_Load(object sender, EventArgs e)
        {
            {
                // One BackupJob tile per scheduled job.
                var job = default(JaldaVia.UI.Controls.BackupJob);
                int i = 1;

                // Counts 1 to 5 inclusive, so the titles run from "Backup Job 1" to "Backup Job
                // 5".
                for (i = 1; i <= 5; i += 1)
                {
                    // A new control each pass gives every entry its own instance and title.
                    job = new JaldaVia.UI.Controls.BackupJob();
                    job.LabelTitle.Text = "Backup Job " + i;
                    ScrollablePanelBackup.ControlItems.Add(job);
                }
            }
        }
    }
}
