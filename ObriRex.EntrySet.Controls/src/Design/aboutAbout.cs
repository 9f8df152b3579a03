/*
 * An About panel that shows product information, the installed and latest version, news or a
 * special offer, and trial or license status. The constructor only builds the layout. Init must
 * then be called to fill in the version, news and license labels. The two link handlers open a
 * browser: one goes to the URL stored by Init in linkProductNews.Tag, the other to a fixed product
 * page.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using Microsoft.Win32;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Both attributes keep this internal panel out of the toolbox and the designer.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class aboutAbout : UserControl
	{
		private System.Windows.Forms.PictureBox pictureBox2;
		private ObriRex.EntrySet.Controls.Label label1;
		private ObriRex.EntrySet.Controls.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label21;
		private ObriRex.EntrySet.Controls.Divider divider1;
		private ObriRex.EntrySet.Controls.Label label13;
		private ObriRex.EntrySet.Controls.Label labelUsername;
		private ObriRex.EntrySet.Controls.Label labelCompany;
		private System.Windows.Forms.LinkLabel linkVersionChecker;
		private ObriRex.EntrySet.Controls.Label labelInstalledVersion;
		private ObriRex.EntrySet.Controls.Label labelCurrentVersion;
		private ObriRex.EntrySet.Controls.Label labelVersionCheckerResult;
		private ObriRex.EntrySet.Controls.RichLabel richLabelProductNews;
		private System.Windows.Forms.LinkLabel linkProductNews;
		private ObriRex.EntrySet.Controls.Label labelProductNewsTitle;
		private ObriRex.EntrySet.Controls.Label labelProductVersion;
		private System.Windows.Forms.LinkLabel linkLabelTrialExpired;
		private Label labelRegisteredTo;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public aboutAbout()
		{
			InitializeComponent();
			// Replaces the designer's "Not available" text. It stays until Init receives a
			// non-empty current version.
			labelCurrentVersion.Text = "Connecting...";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (aboutAbout));
			ObriRex.EntrySet.Controls.LabelStyle labelStyle1 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle2 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle3 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle4 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle5 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle6 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.DividerStyle dividerStyle1 = new ObriRex.EntrySet.Controls.DividerStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle7 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle8 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle9 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle10 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle11 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.RichLabelStyle richLabelStyle1 = new ObriRex.EntrySet.Controls.RichLabelStyle();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label1 = new ObriRex.EntrySet.Controls.Label();
			this.labelProductVersion = new ObriRex.EntrySet.Controls.Label();
			this.labelRegisteredTo = new ObriRex.EntrySet.Controls.Label();
			this.labelUsername = new ObriRex.EntrySet.Controls.Label();
			this.labelCompany = new ObriRex.EntrySet.Controls.Label();
			this.label6 = new ObriRex.EntrySet.Controls.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.linkVersionChecker = new System.Windows.Forms.LinkLabel();
			this.divider1 = new ObriRex.EntrySet.Controls.Divider();
			this.labelInstalledVersion = new ObriRex.EntrySet.Controls.Label();
			this.labelCurrentVersion = new ObriRex.EntrySet.Controls.Label();
			this.labelProductNewsTitle = new ObriRex.EntrySet.Controls.Label();
			this.label13 = new ObriRex.EntrySet.Controls.Label();
			this.labelVersionCheckerResult = new ObriRex.EntrySet.Controls.Label();
			this.richLabelProductNews = new ObriRex.EntrySet.Controls.RichLabel();
			this.linkProductNews = new System.Windows.Forms.LinkLabel();
			this.linkLabelTrialExpired = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelProductVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelRegisteredTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelUsername)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCompany)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelInstalledVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCurrentVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelProductNewsTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelVersionCheckerResult)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.White;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(12, 12);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(178, 135);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 11;
			this.pictureBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label1.Location = new System.Drawing.Point(196, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(269, 25);
			labelStyle1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label1.Style = labelStyle1;
			this.label1.TabIndex = 22;
			this.label1.TabStop = false;
			this.label1.Text = "LandeVik EntrySet Controls";
			// 
			// labelProductVersion
			// 
			this.labelProductVersion.AutoSize = true;
			this.labelProductVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelProductVersion.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.labelProductVersion.Location = new System.Drawing.Point(196, 28);
			this.labelProductVersion.Name = "labelProductVersion";
			this.labelProductVersion.Size = new System.Drawing.Size(164, 20);
			labelStyle2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.labelProductVersion.Style = labelStyle2;
			this.labelProductVersion.TabIndex = 23;
			this.labelProductVersion.TabStop = false;
			this.labelProductVersion.Text = "for .NET WinForms V1.1.828";
			// 
			// labelRegisteredTo
			// 
			this.labelRegisteredTo.BackColor = System.Drawing.Color.Transparent;
			this.labelRegisteredTo.ForeColor = System.Drawing.Color.Gray;
			this.labelRegisteredTo.Location = new System.Drawing.Point(196, 92);
			this.labelRegisteredTo.Name = "labelRegisteredTo";
			this.labelRegisteredTo.Size = new System.Drawing.Size(152, 20);
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle3.ForeColor = System.Drawing.Color.Gray;
			this.labelRegisteredTo.Style = labelStyle3;
			this.labelRegisteredTo.TabIndex = 24;
			this.labelRegisteredTo.TabStop = false;
			this.labelRegisteredTo.Text = "This product is registered to:";
			this.labelRegisteredTo.Visible = false;
			// 
			// labelUsername
			// 
			this.labelUsername.BackColor = System.Drawing.Color.Transparent;
			this.labelUsername.ForeColor = System.Drawing.Color.Black;
			this.labelUsername.Location = new System.Drawing.Point(196, 112);
			this.labelUsername.Name = "labelUsername";
			this.labelUsername.Size = new System.Drawing.Size(312, 16);
			labelStyle4.BorderColor = System.Drawing.Color.LightGray;
			labelStyle4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle4.Shape = ObriRex.EntrySet.Shape.Rectangle;
			this.labelUsername.Style = labelStyle4;
			this.labelUsername.TabIndex = 25;
			this.labelUsername.TabStop = false;
			this.labelUsername.Text = "Trial Version Expired!";
			// 
			// labelCompany
			// 
			this.labelCompany.BackColor = System.Drawing.Color.Transparent;
			this.labelCompany.ForeColor = System.Drawing.Color.Black;
			this.labelCompany.Location = new System.Drawing.Point(196, 128);
			this.labelCompany.Name = "labelCompany";
			this.labelCompany.Size = new System.Drawing.Size(312, 16);
			labelStyle5.BorderColor = System.Drawing.Color.LightGray;
			labelStyle5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle5.Shape = ObriRex.EntrySet.Shape.Rectangle;
			this.labelCompany.Style = labelStyle5;
			this.labelCompany.TabIndex = 26;
			this.labelCompany.TabStop = false;
			this.labelCompany.Text = "ObriRex";
			this.labelCompany.Visible = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.ForeColor = System.Drawing.Color.Gray;
			this.label6.Location = new System.Drawing.Point(196, 44);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(324, 32);
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle6.ForeColor = System.Drawing.Color.Gray;
			this.label6.Style = labelStyle6;
			this.label6.TabIndex = 27;
			this.label6.TabStop = false;
			this.label6.Text = "EntrySet Controls is suite of elegant user interface components used to create dat" +
				"a entry forms.";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label9.ForeColor = System.Drawing.Color.Gray;
			this.label9.Location = new System.Drawing.Point(165, 184);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(96, 16);
			this.label9.TabIndex = 42;
			this.label9.Text = "Current version";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label21.ForeColor = System.Drawing.Color.Gray;
			this.label21.Location = new System.Drawing.Point(11, 184);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(96, 16);
			this.label21.TabIndex = 47;
			this.label21.Text = "Installed version";
			// 
			// linkVersionChecker
			// 
			this.linkVersionChecker.Cursor = System.Windows.Forms.Cursors.Default;
			this.linkVersionChecker.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.linkVersionChecker.Location = new System.Drawing.Point(8, 276);
			this.linkVersionChecker.Name = "linkVersionChecker";
			this.linkVersionChecker.Size = new System.Drawing.Size(293, 16);
			this.linkVersionChecker.TabIndex = 51;
			this.linkVersionChecker.TabStop = true;
			this.linkVersionChecker.Text = "Click here to visit product page";
			this.linkVersionChecker.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkVersionChecker_LinkClicked);
			// 
			// divider1
			// 
			this.divider1.Location = new System.Drawing.Point(12, 152);
			this.divider1.Name = "divider1";
			this.divider1.Size = new System.Drawing.Size(529, 8);
			dividerStyle1.Fading = ObriRex.EntrySet.Controls.DividerFading.None;
			dividerStyle1.LineColor = System.Drawing.Color.Silver;
			this.divider1.Style = dividerStyle1;
			this.divider1.TabIndex = 52;
			this.divider1.TabStop = false;
			// 
			// labelInstalledVersion
			// 
			this.labelInstalledVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelInstalledVersion.ForeColor = System.Drawing.Color.SeaGreen;
			this.labelInstalledVersion.Location = new System.Drawing.Point(11, 200);
			this.labelInstalledVersion.Name = "labelInstalledVersion";
			this.labelInstalledVersion.Size = new System.Drawing.Size(140, 20);
			labelStyle7.BackColor = System.Drawing.Color.Honeydew;
			labelStyle7.BorderColor = System.Drawing.Color.DarkSeaGreen;
			labelStyle7.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle7.ForeColor = System.Drawing.Color.SeaGreen;
			labelStyle7.Shape = ObriRex.EntrySet.Shape.Rectangle;
			this.labelInstalledVersion.Style = labelStyle7;
			this.labelInstalledVersion.TabIndex = 53;
			this.labelInstalledVersion.TabStop = false;
			this.labelInstalledVersion.Text = "1.1.828 :: 28.8.2006";
			this.labelInstalledVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCurrentVersion
			// 
			this.labelCurrentVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelCurrentVersion.ForeColor = System.Drawing.Color.Black;
			this.labelCurrentVersion.Location = new System.Drawing.Point(165, 200);
			this.labelCurrentVersion.Name = "labelCurrentVersion";
			this.labelCurrentVersion.Size = new System.Drawing.Size(136, 20);
			labelStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
			labelStyle8.BorderColor = System.Drawing.Color.Silver;
			labelStyle8.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle8.Shape = ObriRex.EntrySet.Shape.Rectangle;
			this.labelCurrentVersion.Style = labelStyle8;
			this.labelCurrentVersion.TabIndex = 54;
			this.labelCurrentVersion.TabStop = false;
			this.labelCurrentVersion.Text = "Not available";
			this.labelCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelProductNewsTitle
			// 
			this.labelProductNewsTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelProductNewsTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.labelProductNewsTitle.Location = new System.Drawing.Point(320, 164);
			this.labelProductNewsTitle.Name = "labelProductNewsTitle";
			this.labelProductNewsTitle.Size = new System.Drawing.Size(228, 132);
			labelStyle9.BorderColor = System.Drawing.Color.SandyBrown;
			labelStyle9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			labelStyle9.Shape = ObriRex.EntrySet.Shape.Semicircled;
			this.labelProductNewsTitle.Style = labelStyle9;
			this.labelProductNewsTitle.TabIndex = 56;
			this.labelProductNewsTitle.TabStop = false;
			this.labelProductNewsTitle.Text = "Product News";
			this.labelProductNewsTitle.Visible = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label13.Location = new System.Drawing.Point(8, 164);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(144, 20);
			labelStyle10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label13.Style = labelStyle10;
			this.label13.TabIndex = 58;
			this.label13.TabStop = false;
			this.label13.Text = "Product Version Checker";
			// 
			// labelVersionCheckerResult
			// 
			this.labelVersionCheckerResult.BackColor = System.Drawing.Color.Transparent;
			this.labelVersionCheckerResult.ForeColor = System.Drawing.Color.Gray;
			this.labelVersionCheckerResult.Location = new System.Drawing.Point(8, 224);
			this.labelVersionCheckerResult.Name = "labelVersionCheckerResult";
			this.labelVersionCheckerResult.Size = new System.Drawing.Size(301, 40);
			labelStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle11.ForeColor = System.Drawing.Color.Gray;
			this.labelVersionCheckerResult.Style = labelStyle11;
			this.labelVersionCheckerResult.TabIndex = 59;
			this.labelVersionCheckerResult.TabStop = false;
			// 
			// richLabelProductNews
			// 
			this.richLabelProductNews.Location = new System.Drawing.Point(322, 183);
			this.richLabelProductNews.Name = "richLabelProductNews";
			this.richLabelProductNews.Size = new System.Drawing.Size(224, 88);
			richLabelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			richLabelStyle1.ForeColor = System.Drawing.Color.Gray;
			this.richLabelProductNews.Style = richLabelStyle1;
			this.richLabelProductNews.TabIndex = 60;
			this.richLabelProductNews.Visible = false;
			// 
			// linkProductNews
			// 
			this.linkProductNews.BackColor = System.Drawing.Color.Transparent;
			this.linkProductNews.Cursor = System.Windows.Forms.Cursors.Default;
			this.linkProductNews.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.linkProductNews.Location = new System.Drawing.Point(323, 276);
			this.linkProductNews.Name = "linkProductNews";
			this.linkProductNews.Size = new System.Drawing.Size(180, 16);
			this.linkProductNews.TabIndex = 61;
			this.linkProductNews.TabStop = true;
			this.linkProductNews.Text = "Click here to learn more";
			this.linkProductNews.Visible = false;
			this.linkProductNews.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProductNews_LinkClicked);
			// 
			// linkLabelTrialExpired
			// 
			this.linkLabelTrialExpired.Cursor = System.Windows.Forms.Cursors.Default;
			this.linkLabelTrialExpired.ForeColor = System.Drawing.Color.Gray;
			this.linkLabelTrialExpired.LinkArea = new System.Windows.Forms.LinkArea(0, 31);
			this.linkLabelTrialExpired.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.linkLabelTrialExpired.Location = new System.Drawing.Point(350, 114);
			this.linkLabelTrialExpired.Name = "linkLabelTrialExpired";
			this.linkLabelTrialExpired.Size = new System.Drawing.Size(195, 29);
			this.linkLabelTrialExpired.TabIndex = 62;
			this.linkLabelTrialExpired.TabStop = true;
			this.linkLabelTrialExpired.Text = "Click here to buy full product.  You get license key for activation immediately!";
			// 
			// aboutAbout
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.linkProductNews);
			this.Controls.Add(this.linkLabelTrialExpired);
			this.Controls.Add(this.richLabelProductNews);
			this.Controls.Add(this.labelVersionCheckerResult);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.labelProductNewsTitle);
			this.Controls.Add(this.labelCurrentVersion);
			this.Controls.Add(this.labelInstalledVersion);
			this.Controls.Add(this.divider1);
			this.Controls.Add(this.linkVersionChecker);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.labelCompany);
			this.Controls.Add(this.labelUsername);
			this.Controls.Add(this.labelRegisteredTo);
			this.Controls.Add(this.labelProductVersion);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox2);
			this.Name = "aboutAbout";
			this.Size = new System.Drawing.Size(552, 300);
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelProductVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelRegisteredTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelUsername)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCompany)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelInstalledVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCurrentVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelProductNewsTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelVersionCheckerResult)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region internal void Init(string currentVersion, string releaseDate, string productNews, string productNewsUrl, string specialOfferLong, string specialOfferUrl)
		/// <summary>
		/// Fills the panel from the caller's version-check results and from RuntimeEngine license
		/// state. Empty or null strings leave the matching section in its default state.
		/// </summary>
		internal void Init(string currentVersion, string releaseDate, string productNews, string productNewsUrl, string specialOfferLong, string specialOfferUrl)
		{
			// Hides the whole news group first. It reappears only if news or an offer is supplied
			// below.
			richLabelProductNews.Visible = linkProductNews.Visible = labelProductNewsTitle.Visible = false;

			Assembly currASM = System.Reflection.Assembly.GetExecutingAssembly();
			FileVersionInfo currentASMInfo = FileVersionInfo.GetVersionInfo(currASM.Location);
			FileInfo currFileInfo = new FileInfo(currASM.Location);
			labelInstalledVersion.Text = currentASMInfo.FileVersion.Substring(0, currentASMInfo.FileVersion.Length - 2) + " :: " + currFileInfo.CreationTime.ToString("dd.MM.yyyy");

			if (currentVersion != string.Empty && currentVersion != null)
			{
				labelCurrentVersion.Text = currentVersion + " :: " + releaseDate;
			}

			richLabelProductNews.Text = productNews;
			// The Tag holds the URL that linkProductNews_LinkClicked opens.
			linkProductNews.Tag = productNewsUrl;
			if (productNews != string.Empty && productNews != null)
				richLabelProductNews.Visible = linkProductNews.Visible = labelProductNewsTitle.Visible = true;

			// An offer takes priority over news. It replaces the title, text and link URL, and it
			// restyles the shared Style objects in place.
			if (specialOfferLong != string.Empty && specialOfferLong != null) 
			{
				richLabelProductNews.Visible= linkProductNews.Visible = labelProductNewsTitle.Visible = true;
				labelProductNewsTitle.Text = "Special Offer";
				labelProductNewsTitle.Style.ForeColor = Color.Red;
				labelProductNewsTitle.Style.BorderColor = Color.SandyBrown;
				labelProductNewsTitle.Style.BackColor = Color.Moccasin;
				labelProductNewsTitle.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
				richLabelProductNews.Style.BackColor = Color.Moccasin;
				richLabelProductNews.Style.ForeColor = Color.Red;
				richLabelProductNews.Visible = true;
				richLabelProductNews.Text = specialOfferLong;
				linkProductNews.Tag = specialOfferUrl;
				linkProductNews.BackColor = Color.Moccasin;
				// The title label (228x132) encloses the rich label's area, so this keeps the
				// offer text drawn above it.
				richLabelProductNews.BringToFront();
			}
			
			// A trial with zero days left counts as expired. Any non-trial state falls to the
			// licensed branch.
			if (RuntimeEngine.IsEval && RuntimeEngine.TrialDaysLeft > 0)
			{
				labelRegisteredTo.Visible = true;
				this.labelUsername.Text = "Trial Version";
				labelCompany.Visible = true;
				labelCompany.Text = RuntimeEngine.TrialDaysLeft.ToString() + " days left";
				linkLabelTrialExpired.Visible = false;
			}
			else if (RuntimeEngine.IsEval && RuntimeEngine.TrialDaysLeft <= 0)
			{
				labelRegisteredTo.Visible = true;
				this.labelUsername.Text = "Trial Version Expired!";
				labelCompany.Visible = true;
				labelCompany.Text = "ObriRex";
				linkLabelTrialExpired.Visible = true;
			}
			else if (!RuntimeEngine.IsEval)
			{
				this.labelUsername.Text = "Licensed Version";
				labelUsername.Visible = true;
				// The runtime key is a fallback that remains shown if the registry read below
				// fails.
				labelCompany.Text = RuntimeEngine.GetPublicRuntimeKey();
				labelCompany.Visible = true;
				linkLabelTrialExpired.Visible = false;
				labelRegisteredTo.Visible = true;
				try 
				{
					// If the key is missing, OpenSubKey returns null and the next call throws. The
					// empty catch then keeps "Licensed Version" and the runtime key. A missing
					// value yields null text.
					RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ObriRex\\Components\\EntrySetControls");
					labelUsername.Text = rk.GetValue("UserName") as String;
					labelCompany.Text = rk.GetValue("CompanyName") as String;
				}
				catch {}
			}
		}
		#endregion

		#region private void linkProductNews_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		private void linkProductNews_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens whichever URL Init last stored, news or offer, in iexplore.exe.
			Process.Start("iexplore.exe", linkProductNews.Tag as string);
		}

		#endregion
	
		#region private void linkVersionChecker_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		private void linkVersionChecker_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Always opens the fixed product page, whatever Init received.
			Process.Start("iexplore.exe", "http://www.product-vendor.example/links/product.aspx?id=ESC&ref=Doc");
		}
		#endregion
	}
}
