/*
 * Modal dialog that takes a license key, passes its tail to an encrypted-license provider and
 * records a license-type label in the registry. ShowDialog stores the type, resets the prompt and
 * blocks until the form closes. The OK button runs OnOkButtonClick, which closes at once on a
 * blank key, or calls InstallLicenseKey and closes only when that returns true. The license from
 * the last install attempt is held in _license, and ShowDialog returns it after closing. Every
 * close request passes through OnClosing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using LicenseKit;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Kept out of the toolbox and the designer. It is shown from code through
	/// ShowDialog(productName, typeToLicense).
	/// </summary>
	[ToolboxItem( false )]
	[DesignTimeVisible( false )]
	internal class LicenseInstallForm : System.Windows.Forms.Form
	{
		#region Member Variables

		internal System.Windows.Forms.Label lblLicenseText;
		/// <summary>
		/// Protected so that subclasses can read the key; OnOkButtonClick reads it to decide
		/// between the trial path and an install.
		/// </summary>
		protected System.Windows.Forms.TextBox _keyText;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.PictureBox PictureBox1;

		internal System.Windows.Forms.LinkLabel LinkLabel1;

		internal System.Windows.Forms.Label Label2;
	    private Label label5;
	    private PictureBox pictureBox2;
		private System.ComponentModel.Container components;
    
		#endregion

		#region Private Variables

		 
		/// <summary>
		/// Written only by InstallLicenseKey, and overwritten on each attempt; a rejected key
		/// leaves it null.
		/// </summary>
		private EncryptedLicense _license;

		private Type _licenseType;
		internal ObriRex.EntrySet.Lists.RibbonImageButton btnGetKey;
		private bool m_CanClose = true;
        private ObriRex.EntrySet.Lists.RibbonImageButton ribbonImageButton1 = new ObriRex.EntrySet.Lists.RibbonImageButton();
        private ObriRex.EntrySet.Lists.RibbonImageButton ribbonImageButton2 = new ObriRex.EntrySet.Lists.RibbonImageButton();

		#endregion

		#region Constructors and Destructor

		public LicenseInstallForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// ShowDialog overwrites this with its typeToLicense argument each time it is called.
		/// </summary>
		public Type TypeToLicense
		{
			get
			{
				return _licenseType;
			}
			set
			{
				_licenseType = value;
			}
		}

		public EncryptedLicense InstalledLicense
		{
			get
			{
				return _license;
			}
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the form modally and returns the license held when it closes. The result is null
        /// unless an install succeeded.
        /// </summary>
        public EncryptedLicense ShowDialog( string productName, Type typeToLicense)
        {
            _licenseType = typeToLicense;
            // Resets the prompt on each call, so a reused form shows the same text as a new one.
            lblLicenseText.Text = "ObriRex EntrySet is currently not licensed. To install license, enter key you received on purchasing.";
            this.ShowDialog();
            return _license;
        }
        #region Protected/Virtual

        /// <summary>
		/// Returns a new provider to handle installation of license key.
		/// </summary>
		protected virtual EncryptedLicenseProvider GetLicenseProvider()
		{
			// A fresh provider is created for every install attempt; subclasses can override this
			// to supply another provider.
			return new EncryptedLicenseProvider();

		}

		/// <summary>
		/// Installs the key.
		/// </summary>
		protected virtual bool InstallLicenseKey( string key )
		{
			try
			{
				// Runs before the key is split, so it happens even when the key later proves too
				// short.
				RuntimeEngine.SetParameters();
				// The first 13 characters only choose the LicenseType text, and the rest goes to
				// the provider. A key shorter than 13 throws, and the outer catch reports it as
				// invalid.
				string foo = key.Substring(0,13);
				key = key.Substring(13);
				// With as, both a null result and a result that is not an EncryptedLicense leave
				// _license null, and both show the error below.
				_license = GetLicenseProvider().InstallLicense( key ) as EncryptedLicense;
				if(_license == null)
				{
					MessageBox.Show("Specified license key is not a valid license key.", "License key error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Registry failures are swallowed here, such as a missing subkey or no write
				// access to HKLM. The result depends only on the provider.
				try
				{
					RegistryKey componentKey = null;
					componentKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ObriRex\Components\EntrySet_2011.1",true);
						// The checks are not exclusive. If several markers occur in the prefix,
						// the last matching one is the value left written.
						if (foo.Contains("-1L-"))
						{
							componentKey.SetValue("LicenseType", "Single license");
						}	
						if (foo.Contains("-2L-"))
					{
						componentKey.SetValue("LicenseType", "2 Developers license");
					}	
						if (foo.Contains("-3L-"))
					{
						componentKey.SetValue("LicenseType", "3 Developers license");
					}	
						if (foo.Contains("-4L-"))
					{
						componentKey.SetValue("LicenseType", "4 Developers license");
					}	
						if (foo.Contains("-SL-"))
					{
						componentKey.SetValue("LicenseType", "Site license");
					}	
						if (foo.Contains("-FR-"))
					{
						componentKey.SetValue("LicenseType", "Free license");
					}	
				}
				catch{}
				// True exactly when the provider gave back an EncryptedLicense, whatever happened
				// in the registry block.
				return ( _license == null ?  false : true );
			}
			catch
			{
				// Reached when Substring fails on a short key, for example "ABC" of length 3, or
				// when SetParameters or the provider throws.
				MessageBox.Show("Specified license key is not a valid license key.", "License key error", MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
			// Only reached after the outer catch, so any exception counts as a failed install.
			return false;
		}

		/// <summary>
		/// Installs license given in edit box and closes the dialog.
		/// </summary>
		protected virtual void OnOkButtonClick( object sender, EventArgs e )
		{
			// Empty license key or space (?)
			if (_keyText.Text == null || _keyText.Text.Trim().Length == 0 )
			{
				// A blank or whitespace key closes without installing, which is the trial path the
				// hint label describes. The license stays as it was.
				this.Close();
				return;
			}

			// install the given license
			if ( InstallLicenseKey( _keyText.Text ) )
			{
				// if success, close the dialog.
				this.Close();
			}
		}

		#endregion


		private void lnkPurchase_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Failures to start the process are swallowed, so the link click never throws.
				System.Diagnostics.Process.Start("iexplore.exe", "http://www.componentshop.example/links/buy.aspx?id=USS&ref=Doc&license=OL");
			}
			catch
			{
			}
		}
        #endregion

        #region Paints

        /// <summary>
        /// Paints a diagonal gradient from light gray to white over the whole form, on top of the
        /// base background.
        /// </summary>
        protected override void OnPaintBackground ( PaintEventArgs pevent )
		{
			base.OnPaintBackground (pevent);
			// Width and Height are the outer form size, so the gradient is laid out over a
			// rectangle larger than the client area, and the excess is clipped.
			LinearGradientBrush brush = new LinearGradientBrush( new Rectangle( 0, 0, this.Width, this.Height ), Color.LightGray, Color.White, LinearGradientMode.ForwardDiagonal );
			pevent.Graphics.FillRectangle( brush, 0, 0, this.Width, this.Height );
        }

        #endregion

        #region Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LicenseInstallForm ) );
            this._keyText = new System.Windows.Forms.TextBox();
            this.lblLicenseText = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.Label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ribbonImageButton1 = new ObriRex.EntrySet.Lists.RibbonImageButton();
            this.ribbonImageButton2 = new ObriRex.EntrySet.Lists.RibbonImageButton();
            this.btnGetKey = new ObriRex.EntrySet.Lists.RibbonImageButton();
            ( (System.ComponentModel.ISupportInitialize)( this.PictureBox1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox2 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageButton1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageButton2 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.btnGetKey ) ).BeginInit();
            this.SuspendLayout();
            // 
            // _keyText
            // 
            this._keyText.Location = new System.Drawing.Point( 60, 118 );
            this._keyText.Name = "_keyText";
            this._keyText.Size = new System.Drawing.Size( 600, 20 );
            this._keyText.TabIndex = 2;
            // 
            // lblLicenseText
            // 
            this.lblLicenseText.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseText.Location = new System.Drawing.Point( 60, 41 );
            this.lblLicenseText.Name = "lblLicenseText";
            this.lblLicenseText.Size = new System.Drawing.Size( 600, 38 );
            this.lblLicenseText.TabIndex = 9;
            this.lblLicenseText.Text = "ObriRex EntrySet is currently not licensed. To install license, enter key" +
                " you received on purchasing.";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Location = new System.Drawing.Point( 60, 102 );
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size( 600, 16 );
            this.Label3.TabIndex = 13;
            this.Label3.Text = "License Key (for example: ESS-10-10-...)";
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox1.Image = ( (System.Drawing.Image)( resources.GetObject( "PictureBox1.Image" ) ) );
            this.PictureBox1.Location = new System.Drawing.Point( 8, 32 );
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size( 48, 48 );
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 10;
            this.PictureBox1.TabStop = false;
            // 
            // LinkLabel1
            // 
            this.LinkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabel1.Location = new System.Drawing.Point( 280, 79 );
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size( 69, 16 );
            this.LinkLabel1.TabIndex = 12;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "Online Store";
            this.LinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkPurchase_LinkClicked );
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point( 60, 79 );
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size( 257, 20 );
            this.Label2.TabIndex = 11;
            this.Label2.Text = "If you haven\'t bought the product yet, visit our";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.25F );
            this.label5.Location = new System.Drawing.Point( 58, 139 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 300, 14 );
            this.label5.TabIndex = 18;
            this.label5.Text = "For trial period leave license key blank.";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBox2.Image" ) ) );
            this.pictureBox2.Location = new System.Drawing.Point( 0, 0 );
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size( 672, 35 );
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // ribbonImageButton1
            // 
            this.ribbonImageButton1.Checked = false;
            this.ribbonImageButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonImageButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ribbonImageButton1.Image = ( (System.Drawing.Image)( resources.GetObject( "ribbonImageButton1.Image" ) ) );
            this.ribbonImageButton1.ImageHovered = ( (System.Drawing.Image)( resources.GetObject( "ribbonImageButton1.ImageHovered" ) ) );
            this.ribbonImageButton1.ImagePushed = ( (System.Drawing.Image)( resources.GetObject( "ribbonImageButton1.ImagePushed" ) ) );
            this.ribbonImageButton1.Location = new System.Drawing.Point( 494, 164 );
            this.ribbonImageButton1.Name = "ribbonImageButton1";
            this.ribbonImageButton1.Size = new System.Drawing.Size( 80, 22 );
            this.ribbonImageButton1.TabIndex = 20;
            this.ribbonImageButton1.Toggle = false;
            this.ribbonImageButton1.Click += new System.EventHandler( this.OnOkButtonClick );
            // 
            // ribbonImageButton2
            // 
            this.ribbonImageButton2.Checked = false;
            this.ribbonImageButton2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonImageButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ribbonImageButton2.Image = ( (System.Drawing.Image)( resources.GetObject( "ribbonImageButton2.Image" ) ) );
            this.ribbonImageButton2.ImageHovered = ( (System.Drawing.Image)( resources.GetObject( "ribbonImageButton2.ImageHovered" ) ) );
            this.ribbonImageButton2.ImagePushed = ( (System.Drawing.Image)( resources.GetObject( "ribbonImageButton2.ImagePushed" ) ) );
            this.ribbonImageButton2.Location = new System.Drawing.Point( 580, 164 );
            this.ribbonImageButton2.Name = "ribbonImageButton2";
            this.ribbonImageButton2.Size = new System.Drawing.Size( 80, 22 );
            this.ribbonImageButton2.TabIndex = 21;
            this.ribbonImageButton2.Toggle = false;
            this.ribbonImageButton2.Click += new System.EventHandler( this.ribbonImageButton2_Click );
            // 
            // btnGetKey
            // 
            this.btnGetKey.Checked = false;
            this.btnGetKey.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnGetKey.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetKey.Image = blackImages.btnGetKey;
            this.btnGetKey.ImageHovered = blackImages.btnGetKey_Hover;
            this.btnGetKey.ImagePushed = blackImages.btnGetKey_Pressed;
            this.btnGetKey.Location = new System.Drawing.Point( 60, 164 );
            this.btnGetKey.Name = "btnGetKey";
            this.btnGetKey.Size = new System.Drawing.Size( 117, 22 );
            this.btnGetKey.TabIndex = 22;
            this.btnGetKey.Toggle = false;
            this.btnGetKey.Visible = false;
            this.btnGetKey.Click += new System.EventHandler( this.btnGetKey_Click );
            // 
            // LicenseInstallForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size( 672, 195 );
            this.Controls.Add( this.pictureBox2 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.Label3 );
            this.Controls.Add( this.PictureBox1 );
            this.Controls.Add( this.LinkLabel1 );
            this.Controls.Add( this.Label2 );
            this.Controls.Add( this.lblLicenseText );
            this.Controls.Add( this._keyText );
            this.Controls.Add( this.ribbonImageButton1 );
            this.Controls.Add( this.ribbonImageButton2 );
            this.Controls.Add( this.btnGetKey );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseInstallForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Install ObriRex EntrySet License";
            ( (System.ComponentModel.ISupportInitialize)( this.PictureBox1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox2 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageButton1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageButton2 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.btnGetKey ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// With m_CanClose true, as it is initialised, every close goes through unchanged.
        /// </summary>
        protected override void OnClosing ( System.ComponentModel.CancelEventArgs e )
        {
            // Closing is refused while m_CanClose is false, whichever button or path asked for it.
            e.Cancel = !m_CanClose;
            base.OnClosing ( e );
        }

        private void ribbonImageButton2_Click ( object sender, EventArgs e )
        {
            // Goes through OnClosing like every other close, so m_CanClose still applies.
            this.Close ();
        }

        /// <summary>
        /// btnGetKey starts hidden in InitializeComponent, so this handler runs only if the button
        /// is made visible elsewhere.
        /// </summary>
        private void btnGetKey_Click ( object sender, EventArgs e )
        {
            System.Diagnostics.Process.Start ( "http://www.componentshop.example/links/get_free_trial_key.aspx" );
        }

		

	}
}
