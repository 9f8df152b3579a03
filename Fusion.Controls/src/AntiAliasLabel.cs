using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;


namespace Fusion.Controls
{
    /// <summary>
    /// LicenseManager.Validate in the constructor asks this provider for a licence; if none is
    /// granted it throws LicenseException and construction fails.
    /// </summary>
    [global::System.ComponentModel.LicenseProvider(typeof(SerialLicenceProvider))]
	public class AntiAliasLabel : System.Windows.Forms.Label
	{
		public enum AntiAliasLabelStyle
		{
			Normal,
			Heading
		}

        private System.ComponentModel.License _License;
		private AntiAliasLabelStyle		_Style		= AntiAliasLabelStyle.Normal;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public AntiAliasLabel()
		{
			InitializeComponent();
            // Register the licensed instance of the component
			_License = System.ComponentModel.LicenseManager.Validate( typeof( AntiAliasLabel ), this );
		}


		/// <summary>
		/// Style
		/// </summary>
		public AntiAliasLabelStyle Style
		{
			set 
			{
				_Style				= value;
				
				// Each style replaces Font and ForeColor, so values set earlier are lost. A value
				// matching neither case keeps the current font and colour.
				switch( _Style )
				{
					case AntiAliasLabelStyle.Heading	: 
						this.Font		= new Font( "Arial", 14 );
						this.ForeColor	= Color.DarkBlue;
						break;
					
					case AntiAliasLabelStyle.Normal		: 
						this.Font		= new Font( "Arial", 9 );
						this.ForeColor	= Color.Black;
						break;
				}

				this.Invalidate();
			}

			get
			{
				return _Style;
			}
		}

	
		/// <summary>
		/// OnPaint
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Base painting is skipped. Text is drawn anti-aliased at a fixed 4,4 offset, so
			// TextAlign and Padding have no effect.
			e.Graphics.TextRenderingHint	= System.Drawing.Text.TextRenderingHint.AntiAlias;
			e.Graphics.DrawString( this.Text, this.Font, new SolidBrush( this.ForeColor ), 4, 4 );
		}
	
		#region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AntiAliasLabel
			// 
			this.Size = new System.Drawing.Size(260, 93);
			this.ResumeLayout(false);

		}
		#endregion		
	}
}
