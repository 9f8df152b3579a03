namespace JaldaVia.UI.Controls
{
    public partial class BackupJob
    {
        #region Constructor

        /// <summary>
        /// The designer supplies the layout and the default title and status text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public BackupJob()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        #endregion
    }
}
