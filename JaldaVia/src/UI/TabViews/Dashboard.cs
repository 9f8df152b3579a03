using System;
using System.Diagnostics;
using JaldaVia.My.Resources;
using JaldaVia.Storage.Base;
using JaldaVia.Storage.FileSystem;
using JaldaVia.UI.Controls;

namespace JaldaVia.UI.TabViews
{
    /// <summary>
    /// The first view: the backup service's state, then a tile for each storage account and each
    /// backup job.
    /// </summary>
    public partial class Dashboard
    {
        /// <summary>
        /// Whether the backup service runs; the designer shows it running.
        /// </summary>
        private bool ServiceRunning;

        [DebuggerNonUserCode()]
        public Dashboard() : base()
        {
            Load += Dashboard_Load;
            // Starts true to match the designer, which shows the running icon, status text and
            // Stop button.
            ServiceRunning = true;
            InitializeComponent();
        }

        private void Dashboard_Load(object sender, EventArgs e)
        {
            // One tile per storage account, with the space its files take.
            foreach (IStorageAccount account in JaldaVia.Storage.AmazonS3.Account.GetAccounts())
            {
                StorageOverview storage = new StorageOverview();
                // The total is a long summed over every file's Length, so an account with no files
                // shows 0 through FileSize.GetSize.
                long space = 0;
                foreach (IStorageFile file in JaldaVia.Storage.AmazonS3.S3Directory.GetFiles(account.Name))
                    space += file.Length;
                storage.LabelTitle.Text = account.Name;
                storage.LabelSpace.Text = FileSize.GetSize(space);
                ScrollablePanelDashboard.ControlItems.Add(storage);
            }

            // Always adds five job tiles, titled Backup Job 1 through Backup Job 5.
            for (int i = 1; i <= 5; i += 1)
            {
                BackupJob job = new BackupJob();
                job.LabelTitle.Text = "Backup Job " + i;
                ScrollablePanelDashboard.ControlItems.Add(job);
            }
        }

        public void StartService()
        {
            // The flag is set before redrawing because ShowServiceState reads it.
            ServiceRunning = true;
            ShowServiceState();
        }

        public void StopService()
        {
            ServiceRunning = false;
            ShowServiceState();
        }

        /// <summary>
        /// Keeps the icon, status text and button in step; the button always offers the opposite of
        /// the current state.
        /// </summary>
        private void ShowServiceState()
        {
            if (ServiceRunning)
            {
                PictureBoxServiceState.Image = Resources.ServiceUp;
                LabelServiceStatus.Text = "Backup service is running";
                ButtonService.Image = Resources.StopService;
                ButtonService.Text = "Stop Service";
            }
            else
            {
                PictureBoxServiceState.Image = Resources.ServiceDown;
                LabelServiceStatus.Text = "Backup service is stopped, scheduled backup jobs will not run";
                ButtonService.Image = Resources.StartService;
                ButtonService.Text = "Start Service";
            }
        }

        private void ButtonService_Click(object sender, EventArgs e)
        {
            if (ServiceRunning)
                StopService();
            else
                StartService();
        }
    }
}
