/*
 * Shows a borderless, fixed-size dialog that holds a file-system explorer inside a ribbon frame.
 * The constructor hooks the Load handler and then builds the controls, and at load both the form
 * and the ribbon take one shared title string. The controls nest as ribbon form, scrollable panel,
 * inner panel, explorer. The ribbon form fills the dialog, and the explorer is anchored on all
 * four sides so it resizes with its panel.
 */
namespace JaldaVia.UI.Wizard
{
    /// <summary>
    /// Backup wizard: the same frame as RestoreWizard, holding the file-system explorer in which
    /// the user ticks the folders and files to back up.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class BackupWizard : global::JaldaVia.UI.Base.BaseDialogForm
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public BackupWizard() : base()
        {
            // Hooking Load before InitializeComponent works because Load is raised only when the
            // form is first shown, after construction ends.
            this.Load += this.BackupWizard_Load;
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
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
                // The finally block makes base disposal run even if disposing the components
                // container throws.
                base.Dispose(disposing);
            }
        }

        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BackupWizard));
            this.RibbonForm1 = new global::ObriRex.ActionSet.RibbonUI.RibbonForm();
            this.RibbonScrollablePanel1 = new global::ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel();
            this.RibbonPanel1 = new global::ObriRex.ActionSet.RibbonUI.RibbonPanel();
            this.FileSystemExplorer1 = new global::JaldaVia.UI.Controls.FileSystemExplorer();
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonForm1).BeginInit();
            this.RibbonForm1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanel1).BeginInit();
            this.RibbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonForm1
            // 
            this.RibbonForm1.ClientContainer = this.RibbonScrollablePanel1;
            this.RibbonForm1.Controls.Add(this.RibbonScrollablePanel1);
            this.RibbonForm1.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.RibbonForm1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RibbonForm1.FormBackground = global::ObriRex.ActionSet.RibbonUI.RibbonBackground.Default;
            this.RibbonForm1.Icon = ((global::System.Drawing.Image)(resources.GetObject("RibbonForm1.Icon")));
            this.RibbonForm1.Location = new global::System.Drawing.Point(0, 0);
            this.RibbonForm1.Name = "RibbonForm1";
            this.RibbonForm1.ShowButtonBar = false;
            this.RibbonForm1.ShowMinimizeButton = false;
            this.RibbonForm1.ShowResizeHandler = false;
            this.RibbonForm1.Size = new global::System.Drawing.Size(662, 527);
            this.RibbonForm1.TabIndex = 0;
            // 
            // RibbonScrollablePanel1
            // 
            this.RibbonScrollablePanel1.BackColor = global::System.Drawing.Color.Transparent;
            this.RibbonScrollablePanel1.FormBackground = global::ObriRex.ActionSet.RibbonUI.RibbonBackground.Default;
            this.RibbonScrollablePanel1.InnerControl = this.RibbonPanel1;
            this.RibbonScrollablePanel1.Location = new global::System.Drawing.Point(1, 28);
            this.RibbonScrollablePanel1.Name = "RibbonScrollablePanel1";
            this.RibbonScrollablePanel1.Size = new global::System.Drawing.Size(659, 496);
            this.RibbonScrollablePanel1.TabIndex = 1;
            // 
            // RibbonPanel1
            // 
            this.RibbonPanel1.BackColor = global::System.Drawing.Color.Transparent;
            this.RibbonPanel1.Controls.Add(this.FileSystemExplorer1);
            this.RibbonPanel1.FormBackground = global::ObriRex.ActionSet.RibbonUI.RibbonBackground.Default;
            this.RibbonPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.RibbonPanel1.Name = "RibbonPanel1";
            this.RibbonPanel1.Size = new global::System.Drawing.Size(659, 496);
            this.RibbonPanel1.TabIndex = 0;
            // 
            // FileSystemExplorer1
            // 
            this.FileSystemExplorer1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.FileSystemExplorer1.Location = new global::System.Drawing.Point(8, 8);
            this.FileSystemExplorer1.Name = "FileSystemExplorer1";
            this.FileSystemExplorer1.Size = new global::System.Drawing.Size(643, 480);
            this.FileSystemExplorer1.TabIndex = 1;
            // 
            // BackupWizard
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(662, 527);
            this.Controls.Add(this.RibbonForm1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BackupWizard";
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonForm1).EndInit();
            this.RibbonForm1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanel1).EndInit();
            this.RibbonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The Synchronized setters lock on the form instance, so assignments to these control
        /// properties are serialized.
        /// </summary>
        internal virtual global::ObriRex.ActionSet.RibbonUI.RibbonForm RibbonForm1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }
        internal virtual global::ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel RibbonScrollablePanel1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }
        internal virtual global::ObriRex.ActionSet.RibbonUI.RibbonPanel RibbonPanel1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }
        internal virtual global::JaldaVia.UI.Controls.FileSystemExplorer FileSystemExplorer1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }

        /// <summary>
        /// Gives the form and the ribbon the same shared title.
        /// </summary>
        private void BackupWizard_Load(object sender, global::System.EventArgs e)
        {
            // Both titles are replaced at load, so the designer's "BackupWizard" text is never
            // what the user sees.
            this.Text = global::JaldaVia.UI.Base.Common.TitleBackupWizardDialog;
            this.RibbonForm1.Text = global::JaldaVia.UI.Base.Common.TitleBackupWizardDialog;
        }
    }
}
