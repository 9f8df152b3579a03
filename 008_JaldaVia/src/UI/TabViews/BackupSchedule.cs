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
            Load += BackupSchedule_Load;
            InitializeComponent();
        }

        private void BackupSchedule_Load(object sender, EventArgs e)
        {
            {
                // Fully qualified because this tab view class is also named BackupSchedule; the
                // short name would resolve to the tab view itself.
                var withBlock = default(JaldaVia.UI.Controls.BackupSchedule);
                int i = 1;

                for (i = 1; i <= 5; i += 1)
                {
                    // A new control each pass gives every entry its own instance and title.
                    withBlock = new JaldaVia.UI.Controls.BackupSchedule();
                    withBlock.LabelTitle.Text = "Backup Job " + i;
                    ScrollablePanelBackup.ControlItems.Add(withBlock);
                }
            }
        }
    }
}
