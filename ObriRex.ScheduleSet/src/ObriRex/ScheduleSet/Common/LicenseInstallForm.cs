/*
 * Shows a modal dialog where a license key is typed, passes it to the licensing provider and hands
 * the resulting license back to the caller. ShowDialog resets the message, runs the form and
 * returns whatever InstallLicenseKey left in _license. The OK handler closes at once on a blank
 * key, and otherwise only after InstallLicenseKey reports success. InstallLicenseKey splits a
 * fixed prefix off the key, asks the provider for a license, then records a license type name in
 * the registry from markers in that prefix.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Design;
using System.Drawing;
using System.Diagnostics;
using ObriRex.ActionSet.RibbonUI;
using LicenseKit;

namespace ObriRex.ScheduleSet.Common
{ 
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class LicenseInstallForm : Form
	{
		/// <summary>
		/// Starts true. OnClosing cancels any close while it is false.
		/// </summary>
		private bool m_CanClose = true;
		private RibbonImageButton ribbonImageButton1 = new RibbonImageButton();
		private RibbonImageButton ribbonImageButton2 = new RibbonImageButton();

		public LicenseInstallForm()
			: base()
		{
			InitializeComponent();
		}


		#region Private Variables
		//Protected Controls:
		protected TextBox _keyText;
		
		//Private Variables:
		private EncryptedLicense _license;
		private System.ComponentModel.Container components;
		internal Label lblLicenseText;
		internal Label Label3;
		internal PictureBox PictureBox1;
		internal LinkLabel LinkLabel1;
		internal Label Label2;
		private Label label5;
		private PictureBox pictureBox2;
		internal RibbonImageButton btnGetKey;
		#endregion

		#region Public Properties
		public Type TypeToLicense
		{
			get { return _licenseType; }
			set { _licenseType = value; }
		}
		public EncryptedLicense InstalledLicense
		{
			get { return _license; }
		}


		#endregion


		#region Public methods
		/// <summary>
		/// Returns null when the key is left blank, the dialog is cancelled or no valid key was
		/// installed.
		/// </summary>
		public EncryptedLicense ShowDialog(string productName, Type typeToLicense)
		{
			// The label is reset to the fixed not-licensed text on every call.
			_licenseType = typeToLicense;
			lblLicenseText.Text = "ObriRex ScheduleSet is currently not licensed. To install license, enter key you received on purchasing.";
			// Blocks until the form closes. The dialog result is ignored, and only _license
			// decides what is returned.
			base.ShowDialog();
			
			return _license;
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseInstallForm));
			this.ribbonImageButton1 = new ObriRex.ActionSet.RibbonUI.RibbonImageButton();
			this.ribbonImageButton2 = new ObriRex.ActionSet.RibbonUI.RibbonImageButton();
			this._keyText = new System.Windows.Forms.TextBox();
			this.lblLicenseText = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
			this.Label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.btnGetKey = new ObriRex.ActionSet.RibbonUI.RibbonImageButton();
			((System.ComponentModel.ISupportInitialize)(this.ribbonImageButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonImageButton2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnGetKey)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonImageButton1
			// 
			this.ribbonImageButton1.Checked = false;
			this.ribbonImageButton1.Cursor = System.Windows.Forms.Cursors.Default;
			this.ribbonImageButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ribbonImageButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton1.Image")));
			this.ribbonImageButton1.ImageHovered = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton1.ImageHovered")));
			this.ribbonImageButton1.ImagePushed = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton1.ImagePushed")));
			this.ribbonImageButton1.Location = new System.Drawing.Point(494, 164);
			this.ribbonImageButton1.Name = "ribbonImageButton1";
			this.ribbonImageButton1.Size = new System.Drawing.Size(80, 22);
			this.ribbonImageButton1.TabIndex = 20;
			this.ribbonImageButton1.Toggle = false;
			this.ribbonImageButton1.Click += new System.EventHandler(this.OnOkButtonClick);
			// 
			// ribbonImageButton2
			// 
			this.ribbonImageButton2.Checked = false;
			this.ribbonImageButton2.Cursor = System.Windows.Forms.Cursors.Default;
			this.ribbonImageButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ribbonImageButton2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton2.Image")));
			this.ribbonImageButton2.ImageHovered = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton2.ImageHovered")));
			this.ribbonImageButton2.ImagePushed = ((System.Drawing.Image)(resources.GetObject("ribbonImageButton2.ImagePushed")));
			this.ribbonImageButton2.Location = new System.Drawing.Point(580, 164);
			this.ribbonImageButton2.Name = "ribbonImageButton2";
			this.ribbonImageButton2.Size = new System.Drawing.Size(80, 22);
			this.ribbonImageButton2.TabIndex = 21;
			this.ribbonImageButton2.Toggle = false;
			this.ribbonImageButton2.Click += new System.EventHandler(this.ribbonImageButton2_Click);
			// 
			// _keyText
			// 
			this._keyText.Location = new System.Drawing.Point(60, 118);
			this._keyText.Name = "_keyText";
			this._keyText.Size = new System.Drawing.Size(600, 20);
			this._keyText.TabIndex = 2;
			// 
			// lblLicenseText
			// 
			this.lblLicenseText.BackColor = System.Drawing.Color.Transparent;
			this.lblLicenseText.Location = new System.Drawing.Point(60, 43);
			this.lblLicenseText.Name = "lblLicenseText";
			this.lblLicenseText.Size = new System.Drawing.Size(600, 40);
			this.lblLicenseText.TabIndex = 9;
			this.lblLicenseText.Text = "ObriRex ScheduleSet is currently not licensed. To install license, enter " +
				"key you received on purchasing.";
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.Color.Transparent;
			this.Label3.Location = new System.Drawing.Point(60, 102);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(600, 16);
			this.Label3.TabIndex = 13;
			this.Label3.Text = "License Key (for example: SSS-10-10-...)";
			// 
			// PictureBox1
			// 
			this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
			this.PictureBox1.Location = new System.Drawing.Point(8, 35);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(48, 48);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PictureBox1.TabIndex = 10;
			this.PictureBox1.TabStop = false;
			// 
			// LinkLabel1
			// 
			this.LinkLabel1.BackColor = System.Drawing.Color.Transparent;
			this.LinkLabel1.Location = new System.Drawing.Point(280, 79);
			this.LinkLabel1.Name = "LinkLabel1";
			this.LinkLabel1.Size = new System.Drawing.Size(69, 16);
			this.LinkLabel1.TabIndex = 12;
			this.LinkLabel1.TabStop = true;
			this.LinkLabel1.Text = "Online Store";
			this.LinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPurchase_LinkClicked);
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.Location = new System.Drawing.Point(60, 79);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(257, 20);
			this.Label2.TabIndex = 11;
			this.Label2.Text = "If you haven\'t bought the product yet, visit our";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.label5.Location = new System.Drawing.Point(58, 139);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(300, 14);
			this.label5.TabIndex = 18;
			this.label5.Text = "For trial period leave license key blank.";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(672, 35);
			this.pictureBox2.TabIndex = 19;
			this.pictureBox2.TabStop = false;
			// 
			// btnGetKey
			// 
			this.btnGetKey.Checked = false;
			this.btnGetKey.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnGetKey.Image = ObriRex.ScheduleSet.Calendars.Images.btnGetKey;
			this.btnGetKey.ImageHovered = ObriRex.ScheduleSet.Calendars.Images.btnGetKey_Hover;
			this.btnGetKey.ImagePushed = ObriRex.ScheduleSet.Calendars.Images.btnGetKey_Pressed;
			this.btnGetKey.Location = new System.Drawing.Point(60, 164);
			this.btnGetKey.Name = "btnGetKey";
			this.btnGetKey.Size = new System.Drawing.Size(117, 22);
			this.btnGetKey.TabIndex = 22;
			this.btnGetKey.Toggle = false;
			this.btnGetKey.Visible = false;
			this.btnGetKey.Click += new System.EventHandler(this.btnGetKey_Click);
			// 
			// LicenseInstallForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(672, 195);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.LinkLabel1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.lblLicenseText);
			this.Controls.Add(this._keyText);
			this.Controls.Add(this.ribbonImageButton1);
			this.Controls.Add(this.ribbonImageButton2);
			this.Controls.Add(this.btnGetKey);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseInstallForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Install ObriRex ScheduleSet License";
			((System.ComponentModel.ISupportInitialize)(this.ribbonImageButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonImageButton2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnGetKey)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Overrides
		/// <summary>
		/// Painted after the base so the gradient covers the WhiteSmoke BackColor.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);

			// Width and Height are the outer form size, so the gradient runs diagonally from light
			// gray to white across more than the client area.
			Brush backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.LightGray, Color.White, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);

			pevent.Graphics.FillRectangle(backBrush, 0, 0, this.Width, this.Height);

			// A new brush is made on every paint, so it is released here each time.
			backBrush.Dispose();
		}
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Closing is cancelled while m_CanClose is false.
			e.Cancel = !m_CanClose;
			base.OnClosing(e);
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Virtual functions
		/// <summary>
		/// Subclasses can override this to supply another provider.
		/// </summary>
		protected virtual EncryptedLicenseProvider GetLicenseProvider()
		{
			return new EncryptedLicenseProvider();
		}
		protected virtual bool InstallLicenseKey(string key)
		{
			try
			{
				// Loads the product's license parameters into the provider before installing,
				// which is the same call Run makes before its check.
				RuntimeEngine.SetParameters();
				// The first 13 characters are a product-type prefix and only the rest goes to the
				// provider. A 20-character key gives 13 + 7. Shorter keys throw here and reach the
				// outer catch, which shows the error.
				string ProductType = key.Substring(0, 13);
				key = key.Substring(13);

				// The cast uses as, so a provider result that is not an EncryptedLicense also
				// leaves _license null.
				_license = GetLicenseProvider().InstallLicense(key) as EncryptedLicense;

				//Show invalid key message box only if key is set, otherwise form is closed only.
				if (_license == null)
				{
					MessageBox.Show("Specified license key is not a valid license key.", "License key error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Any registry failure, including a missing subkey, is swallowed so it cannot
				// change the result returned below.
				try
				{
					Microsoft.Win32.RegistryKey rk = null;
					// The prefix is only the first 13 characters, so a marker must lie wholly
					// inside it. For example, a key starting "SSS-1L-" holds "-1L-" and writes
					// "Single license". This write runs even after a rejected key, since nothing
					// above returns early.
					rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ObriRex\\Components\\ScheduleSet_2011.1", true);
					// These are separate ifs, not else-ifs, so if a prefix holds several markers,
					// the last matching one is written.
					if (ProductType.Contains("-1L-"))
						rk.SetValue("LicenseType", "Single license");
					if (ProductType.Contains("-2L-"))
						rk.SetValue("LicenseType", "2 Developers license");
					if (ProductType.Contains("-3L-"))
						rk.SetValue("LicenseType", "3 Developers license");
					if (ProductType.Contains("-4L-"))
						rk.SetValue("LicenseType", "4 Developers license");
					if (ProductType.Contains("-SL-"))
						rk.SetValue("LicenseType", "Site license");
					if (ProductType.Contains("-FR-"))
						rk.SetValue("LicenseType", "Free license");
				}
				catch { }

				// True only when the provider produced a license. The caller closes the dialog
				// only then, so an invalid key leaves it open for another try.
				return _license != null;
			}
			catch
			{
				// Reached when the key is under 13 characters or when parameter setup or the
				// provider throws. The user sees the same message as for a rejected key.
				MessageBox.Show("Specified license key is not a valid license key.", "License key error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return false;
		}
		protected virtual void OnOkButtonClick(object sender, EventArgs e)
		{
			//No license key specified means trial period
			if (_keyText.Text == null || _keyText.Text.Trim().Length == 0)
			{
				Close();
				return;
			}

			// After a failed install the form stays open and the typed key stays in the box for
			// editing.
			if (InstallLicenseKey(_keyText.Text))
			{
				Close();
			}

		}
		#endregion

		#region Control Events
		private void lnkPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// A failure to start the browser is ignored.
			try
			{
				Process.Start("iexplore.exe", "http://www.vendor-store.example/links/buy.aspx?id=USS&ref=Doc&license=OL");
			}
			catch
			{ }
		}
		#endregion
		private void ribbonImageButton2_Click(object sender, EventArgs e)
		{
			// Closes without touching _license, so ShowDialog returns whatever it already held,
			// which is null for a fresh form.
			this.Close();
		}

		private void btnGetKey_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor-store.example/links/get_free_trial_key.aspx");
		}

		/// <summary>
		/// Set from ShowDialog or TypeToLicense and only read back through TypeToLicense.
		/// </summary>
		private Type _licenseType = null;


	}
}
