/*
 * Subclasses the standard property grid only to set a designer size, hook an empty Paint handler
 * and require a valid licence at construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public class PropertyGridControl : PropertyGrid
    {
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.License _License;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose, not from a finalizer, and
            // only if the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // PropertyGridControl
            this.Size = new System.Drawing.Size(246, 251);
            this.Paint += new PaintEventHandler(PropertyGridControl_Paint);
            this.ResumeLayout(false);

        }

        #endregion

        public PropertyGridControl()
        {
            InitializeComponent();

            // This runs after InitializeComponent. LicenseManager.Validate throws if no licence is
            // granted, which aborts construction, and the returned licence is kept in a field.
            _License = System.ComponentModel.LicenseManager.Validate(typeof(PropertyGridControl), this);
        }

        private void PropertyGridControl_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
