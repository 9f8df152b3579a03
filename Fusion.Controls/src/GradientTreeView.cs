/*
 * A TreeView subclass that validates a licence when constructed and exposes two colour properties,
 * each of which repaints the control when set. Background painting is handed straight to the base
 * TreeView. Designer components live in one container that is created in InitializeComponent and
 * disposed with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Fusion.Controls;
using System.Drawing;

namespace Fusion.Controls
{
	[LicenseProvider(typeof(SerialLicenceProvider))]
    public class GradientTreeView : TreeView
    {
		License _License;

		private System.ComponentModel.IContainer components;

		public GradientTreeView()
            : base()
        {
            InitializeComponent();
			
			// Runs after InitializeComponent, so the container already exists;
			// LicenseManager.Validate throws a LicenseException when no licence is granted, which
			// aborts construction.
			_License = LicenseManager.Validate(typeof(GradientTreeView), this);
		}

        private Color _StartColor = Color.White;

        public Color StartColor
        {
            get { return _StartColor; }
            // Invalidate marks the whole control for repainting after the new colour is stored.
            set { _StartColor = value; Invalidate(); }
        }


        private Color _EndColor = Color.White;

        public Color EndColor
        {
            get { return _EndColor; }
            set { _EndColor = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        #region Dispose

        protected override void Dispose( bool disposing )
		{
			// Only explicit disposal releases the designer components; on the finalizer path
			// managed objects are left alone.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
