/*
 * A scrolling panel of store text, FAQ answers, a buy button, two links and a price grid of three
 * licence rows by two price columns. The constructor builds all of it through InitializeComponent.
 * Callers then pass price and offer strings to Init, which rewrites the grid cells and may restyle
 * them. The button and both links start iexplore.exe with a fixed address. The control keeps no
 * state apart from the label texts and styles.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// These attributes keep the control out of the Toolbox and the designer's component list, so
	/// it is created in code.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class aboutBuyOnline : UserControl
	{
		/// <summary>
		/// panel1 fills the control, scrolls, and holds every other control, including panel2.
		/// </summary>
		private Panel panel1;
		private ObriRex.EntrySet.Controls.Label label2;
		private ObriRex.EntrySet.Controls.Label label6;
		private ObriRex.EntrySet.Controls.Label label3;
		private ObriRex.EntrySet.Controls.Label label4;
		private ObriRex.EntrySet.Controls.Label label5;
		private ObriRex.EntrySet.Controls.Label label7;
		private ObriRex.EntrySet.Controls.Label label8;
		private ObriRex.EntrySet.Controls.Label label9;
		private ObriRex.EntrySet.Controls.Label label10;
		private ObriRex.EntrySet.Controls.Label label11;
		private ObriRex.EntrySet.Controls.Label label12;
		private ObriRex.EntrySet.Controls.Label label13;
		private ObriRex.EntrySet.Controls.Label label14;
		private ObriRex.EntrySet.Controls.Label label19;
		/// <summary>
		/// panel2 holds the grid: a header row of label19, labelPriceATitle and labelPriceBTitle
		/// above the rows label12, label13 and label14.
		/// </summary>
		private Panel panel2;
		private ObriRex.EntrySet.Controls.Label label22;
		private ObriRex.EntrySet.Controls.Button buttonBuy;
		private System.Windows.Forms.LinkLabel linkSpecialOffer;
		private ObriRex.EntrySet.Controls.Label labelYourPrices;
		private ObriRex.EntrySet.Controls.Label labelPriceB3;
		/// <summary>
		/// The A labels form the Price column and the B labels the Upgrade column; digit 1 to 3
		/// matches rows label12 to label14 at y 19, 38 and 57.
		/// </summary>
		private ObriRex.EntrySet.Controls.Label labelPriceA1;
		private ObriRex.EntrySet.Controls.Label labelPriceB1;
		private ObriRex.EntrySet.Controls.Label labelPriceA3;
		private ObriRex.EntrySet.Controls.Label labelPriceA2;
		private ObriRex.EntrySet.Controls.Label labelPriceBTitle;
		private ObriRex.EntrySet.Controls.Label labelPriceATitle;
		private ObriRex.EntrySet.Controls.Label labelPriceB2;
		private ObriRex.EntrySet.Controls.Label label15;
		private System.Windows.Forms.LinkLabel linkLabelCWP;
		private ObriRex.EntrySet.Controls.Label label16;
		private ObriRex.EntrySet.Controls.Label label17;
		private System.Windows.Forms.LinkLabel linkLabelDownload;
		private ObriRex.EntrySet.Controls.Label label18;
		private System.ComponentModel.Container components = null;

		public aboutBuyOnline()
		{
			// Init writes to labels created here, so it works only after construction.
			InitializeComponent(); 
		}

		/// <summary>
		/// Fills the price grid; an empty argument leaves the designer text in place ("299 USD",
		/// "-"). Null is not equal to String.Empty, so a null argument is assigned as the text.
		/// Order matters: each special-offer value overwrites the upgrade price in the same row,
		/// and each so*upg value overwrites both.
		/// </summary>
		internal void Init(string p1, string p2, string p3, string u1, string u2, string u3, string so1, string so2, string so3, string so1upg, string so2upg, string so3upg, string soDescLong)
		{
			if(p1 != String.Empty)
			{
				this.labelPriceA1.Text = p1;
			}
			if(p2 != String.Empty)
			{
				this.labelPriceA2.Text = p2;
			}
			if(p3 != String.Empty)
			{
				this.labelPriceA3.Text = p3;
			}
			if(u1 != String.Empty)
			{
				this.labelPriceB1.Text = u1;
			}
			if(u2 != String.Empty)
			{
				this.labelPriceB2.Text = u2;
			}
			if(u3 != String.Empty)
			{
				this.labelPriceB3.Text = u3;
			}

			// An offer for a row turns its second-column price red, retitles that column and
			// strikes out the first-column price of the same row.
			if(so1 != String.Empty)
			{
				this.labelPriceB1.Text = so1;
				this.labelPriceB1.Style.ForeColor = Color.Red;
					// Any single offer retitles the whole column, including rows that still show
					// plain upgrade prices.
					this.labelPriceBTitle.Text = "Spec. Offer";
					this.labelPriceA1.Style.Font = new Font(this.labelPriceA1.Style.Font, FontStyle.Strikeout);
			}
			if(so2 != String.Empty)
			{
				this.labelPriceB2.Text = so2;
				this.labelPriceB2.Style.ForeColor = Color.Red;
					this.labelPriceBTitle.Text = "Spec. Offer";
					// The struck-out font for this row is built from labelPriceA1's font, not this
					// row's own.
					this.labelPriceA2.Style.Font = new Font(this.labelPriceA1.Style.Font, FontStyle.Strikeout);
			}
			if(so3 != String.Empty)
			{
				this.labelPriceB3.Text = so3;
				this.labelPriceB3.Style.ForeColor = Color.Red;
					this.labelPriceBTitle.Text = "Spec. Offer";
					this.labelPriceA3.Style.Font = new Font(this.labelPriceA1.Style.Font, FontStyle.Strikeout);
			}
			// These replace the offer text but keep the red colour and strikeout set above, so
			// they only take visible effect as offer prices when so1 to so3 were also given.
			if(so1upg != String.Empty)
			{
				this.labelPriceB1.Text = so1upg;
			}
			if(so2upg != String.Empty)
			{
				this.labelPriceB2.Text = so2upg;
			}
			if(so3upg != String.Empty)
			{
				this.labelPriceB3.Text = so3upg;
			}
		}
		
		/// <summary>
		/// components stays null unless the designer adds non-control components, hence the check.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Each label is given its own LabelStyle instance, so when Init changes one label's
		/// ForeColor or Font, no other label changes. SuspendLayout and BeginInit come before the
		/// property settings, and the matching EndInit and ResumeLayout(false) calls come after
		/// them. This lets all settings apply before any layout pass runs.
		/// </summary>
		private void InitializeComponent()
		{
			ObriRex.EntrySet.Controls.LabelStyle labelStyle1 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle2 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle3 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle4 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle5 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle6 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle7 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle8 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle9 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle10 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle11 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle12 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle13 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle14 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyle1 = new ObriRex.EntrySet.Controls.ButtonStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle15 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle16 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle17 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle18 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle19 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle20 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle21 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle22 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle23 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle24 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyle25 = new ObriRex.EntrySet.Controls.LabelStyle();
			this.panel1 = new Panel();
			this.label18 = new ObriRex.EntrySet.Controls.Label();
			this.linkLabelCWP = new System.Windows.Forms.LinkLabel();
			this.label15 = new ObriRex.EntrySet.Controls.Label();
			this.linkSpecialOffer = new System.Windows.Forms.LinkLabel();
			this.panel2 = new Panel();
			this.labelPriceB3 = new ObriRex.EntrySet.Controls.Label();
			this.labelPriceA1 = new ObriRex.EntrySet.Controls.Label();
			this.labelPriceB1 = new ObriRex.EntrySet.Controls.Label();
			this.labelPriceA3 = new ObriRex.EntrySet.Controls.Label();
			this.labelPriceA2 = new ObriRex.EntrySet.Controls.Label();
			this.label12 = new ObriRex.EntrySet.Controls.Label();
			this.label13 = new ObriRex.EntrySet.Controls.Label();
			this.labelPriceBTitle = new ObriRex.EntrySet.Controls.Label();
			this.label14 = new ObriRex.EntrySet.Controls.Label();
			this.labelPriceATitle = new ObriRex.EntrySet.Controls.Label();
			this.label19 = new ObriRex.EntrySet.Controls.Label();
			this.labelPriceB2 = new ObriRex.EntrySet.Controls.Label();
			this.buttonBuy = new ObriRex.EntrySet.Controls.Button();
			this.label10 = new ObriRex.EntrySet.Controls.Label();
			this.label11 = new ObriRex.EntrySet.Controls.Label();
			this.label8 = new ObriRex.EntrySet.Controls.Label();
			this.label9 = new ObriRex.EntrySet.Controls.Label();
			this.label5 = new ObriRex.EntrySet.Controls.Label();
			this.label4 = new ObriRex.EntrySet.Controls.Label();
			this.label3 = new ObriRex.EntrySet.Controls.Label();
			this.label2 = new ObriRex.EntrySet.Controls.Label();
			this.label6 = new ObriRex.EntrySet.Controls.Label();
			this.label7 = new ObriRex.EntrySet.Controls.Label();
			this.label22 = new ObriRex.EntrySet.Controls.Label();
			this.labelYourPrices = new ObriRex.EntrySet.Controls.Label();
			this.label16 = new ObriRex.EntrySet.Controls.Label();
			this.label17 = new ObriRex.EntrySet.Controls.Label();
			this.linkLabelDownload = new System.Windows.Forms.LinkLabel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceB3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceA1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceB1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceA3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceBTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceATitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceB2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonBuy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelYourPrices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoScrollMargin = new System.Drawing.Size(0, 15);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.linkLabelCWP);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.linkSpecialOffer);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.buttonBuy);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label22);
			this.panel1.Controls.Add(this.labelYourPrices);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.label17);
			this.panel1.Controls.Add(this.linkLabelDownload);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(552, 664);
			this.panel1.TabIndex = 25;
			// 
			// label18
			// 
			this.label18.BackColor = Color.Transparent;
			this.label18.ForeColor = Color.Gray;
			this.label18.Location = new System.Drawing.Point(8, 90);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(504, 28);
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.ForeColor = Color.Gray;
			this.label18.Style = labelStyle1;
			this.label18.TabIndex = 62;
			this.label18.TabStop = false;
			this.label18.Text = "Licence key is distributed via email just after the purchase.";
			// 
			// linkLabelCWP
			// 
			this.linkLabelCWP.ForeColor = Color.Gray;
			this.linkLabelCWP.LinkArea = new System.Windows.Forms.LinkArea(116, 34);
			this.linkLabelCWP.LinkColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.linkLabelCWP.Location = new System.Drawing.Point(10, 601);
			this.linkLabelCWP.Name = "linkLabelCWP";
			this.linkLabelCWP.Size = new System.Drawing.Size(508, 39);
			this.linkLabelCWP.TabIndex = 59;
			this.linkLabelCWP.TabStop = true;
			this.linkLabelCWP.Text = @"Source code is not part of the installation program. Source code will be provided after the product registration at ObriRex Customer Web Portal. Upon your purchase of license with source code, you receive a license key which you will be prompted for upon your registration.";
			this.linkLabelCWP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCWP_LinkClicked);
			// 
			// label15
			// 
			this.label15.BackColor = Color.Transparent;
			this.label15.ForeColor = Color.Gray;
			this.label15.Location = new System.Drawing.Point(8, 587);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(492, 16);
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle2.ForeColor = Color.Gray;
			this.label15.Style = labelStyle2;
			this.label15.TabIndex = 58;
			this.label15.TabStop = false;
			this.label15.Text = "Where is Source Code?";
			this.label15.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// linkSpecialOffer
			// 
			this.linkSpecialOffer.Cursor = Cursors.Default;
			this.linkSpecialOffer.LinkColor = Color.Red;
			this.linkSpecialOffer.Location = new System.Drawing.Point(12, 214);
			this.linkSpecialOffer.Name = "linkSpecialOffer";
			this.linkSpecialOffer.Size = new System.Drawing.Size(312, 40);
			this.linkSpecialOffer.TabIndex = 57;
			this.linkSpecialOffer.Visible = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.labelPriceB3);
			this.panel2.Controls.Add(this.labelPriceA1);
			this.panel2.Controls.Add(this.labelPriceB1);
			this.panel2.Controls.Add(this.labelPriceA3);
			this.panel2.Controls.Add(this.labelPriceA2);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.label13);
			this.panel2.Controls.Add(this.labelPriceBTitle);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Controls.Add(this.labelPriceATitle);
			this.panel2.Controls.Add(this.label19);
			this.panel2.Controls.Add(this.labelPriceB2);
			this.panel2.Location = new System.Drawing.Point(12, 134);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(508, 80);
			this.panel2.TabIndex = 54;
			// 
			// labelPriceB3
			// 
			this.labelPriceB3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceB3.BackColor = Color.Transparent;
			this.labelPriceB3.ForeColor = Color.Gray;
			this.labelPriceB3.Location = new System.Drawing.Point(440, 57);
			this.labelPriceB3.Name = "labelPriceB3";
			this.labelPriceB3.Size = new System.Drawing.Size(68, 20);
			labelStyle3.BackColor = Color.White;
			labelStyle3.BorderColor = Color.Silver;
			labelStyle3.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle3.ForeColor = Color.Gray;
			this.labelPriceB3.Style = labelStyle3;
			this.labelPriceB3.TabIndex = 52;
			this.labelPriceB3.TabStop = false;
			this.labelPriceB3.Text = "-";
			this.labelPriceB3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelPriceA1
			// 
			this.labelPriceA1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceA1.BackColor = Color.Transparent;
			this.labelPriceA1.ForeColor = Color.Gray;
			this.labelPriceA1.Location = new System.Drawing.Point(373, 19);
			this.labelPriceA1.Name = "labelPriceA1";
			this.labelPriceA1.Size = new System.Drawing.Size(68, 20);
			labelStyle4.BackColor = Color.White;
			labelStyle4.BorderColor = Color.LightGray;
			labelStyle4.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle4.ForeColor = Color.Gray;
			this.labelPriceA1.Style = labelStyle4;
			this.labelPriceA1.TabIndex = 45;
			this.labelPriceA1.TabStop = false;
			this.labelPriceA1.Text = "299 USD";
			this.labelPriceA1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelPriceB1
			// 
			this.labelPriceB1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceB1.BackColor = Color.Transparent;
			this.labelPriceB1.ForeColor = Color.Gray;
			this.labelPriceB1.Location = new System.Drawing.Point(440, 19);
			this.labelPriceB1.Name = "labelPriceB1";
			this.labelPriceB1.Size = new System.Drawing.Size(68, 20);
			labelStyle5.BackColor = Color.White;
			labelStyle5.BorderColor = Color.Silver;
			labelStyle5.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle5.ForeColor = Color.Gray;
			this.labelPriceB1.Style = labelStyle5;
			this.labelPriceB1.TabIndex = 50;
			this.labelPriceB1.TabStop = false;
			this.labelPriceB1.Text = "-";
			this.labelPriceB1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelPriceA3
			// 
			this.labelPriceA3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceA3.BackColor = Color.Transparent;
			this.labelPriceA3.ForeColor = Color.Gray;
			this.labelPriceA3.Location = new System.Drawing.Point(373, 57);
			this.labelPriceA3.Name = "labelPriceA3";
			this.labelPriceA3.Size = new System.Drawing.Size(68, 20);
			labelStyle6.BackColor = Color.White;
			labelStyle6.BorderColor = Color.Silver;
			labelStyle6.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle6.ForeColor = Color.Gray;
			this.labelPriceA3.Style = labelStyle6;
			this.labelPriceA3.TabIndex = 47;
			this.labelPriceA3.TabStop = false;
			this.labelPriceA3.Text = "899 USD";
			this.labelPriceA3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelPriceA2
			// 
			this.labelPriceA2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceA2.BackColor = Color.Transparent;
			this.labelPriceA2.ForeColor = Color.Gray;
			this.labelPriceA2.Location = new System.Drawing.Point(373, 38);
			this.labelPriceA2.Name = "labelPriceA2";
			this.labelPriceA2.Size = new System.Drawing.Size(68, 20);
			labelStyle7.BackColor = Color.White;
			labelStyle7.BorderColor = Color.Silver;
			labelStyle7.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle7.ForeColor = Color.Gray;
			this.labelPriceA2.Style = labelStyle7;
			this.labelPriceA2.TabIndex = 46;
			this.labelPriceA2.TabStop = false;
			this.labelPriceA2.Text = "599 USD";
			this.labelPriceA2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.label12.BackColor = Color.Transparent;
			this.label12.ForeColor = Color.Gray;
			this.label12.Location = new System.Drawing.Point(0, 19);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(374, 20);
			labelStyle8.BackColor = Color.White;
			labelStyle8.BorderColor = Color.Silver;
			labelStyle8.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle8.ForeColor = Color.Gray;
			this.label12.Style = labelStyle8;
			this.label12.TabIndex = 42;
			this.label12.TabStop = false;
			this.label12.Text = "One Developer License";
			this.label12.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.label13.BackColor = Color.Transparent;
			this.label13.ForeColor = Color.Gray;
			this.label13.Location = new System.Drawing.Point(0, 38);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(374, 20);
			labelStyle9.BackColor = Color.White;
			labelStyle9.BorderColor = Color.Silver;
			labelStyle9.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle9.ForeColor = Color.Gray;
			this.label13.Style = labelStyle9;
			this.label13.TabIndex = 43;
			this.label13.TabStop = false;
			this.label13.Text = "Four Developer Team License with Full C# Source Code";
			this.label13.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelPriceBTitle
			// 
			this.labelPriceBTitle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceBTitle.BackColor = Color.Transparent;
			this.labelPriceBTitle.ForeColor = Color.White;
			this.labelPriceBTitle.Location = new System.Drawing.Point(440, 0);
			this.labelPriceBTitle.Name = "labelPriceBTitle";
			this.labelPriceBTitle.Size = new System.Drawing.Size(68, 20);
			labelStyle10.BackColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			labelStyle10.BorderColor = Color.Silver;
			labelStyle10.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle10.ForeColor = Color.White;
			this.labelPriceBTitle.Style = labelStyle10;
			this.labelPriceBTitle.TabIndex = 53;
			this.labelPriceBTitle.TabStop = false;
			this.labelPriceBTitle.Text = "Upgrade";
			this.labelPriceBTitle.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.label14.BackColor = Color.Transparent;
			this.label14.ForeColor = Color.Gray;
			this.label14.Location = new System.Drawing.Point(0, 57);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(374, 20);
			labelStyle11.BackColor = Color.White;
			labelStyle11.BorderColor = Color.Silver;
			labelStyle11.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle11.ForeColor = Color.Gray;
			this.label14.Style = labelStyle11;
			this.label14.TabIndex = 44;
			this.label14.TabStop = false;
			this.label14.Text = "One Site Wide License with Full C# Source Code";
			this.label14.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelPriceATitle
			// 
			this.labelPriceATitle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceATitle.BackColor = Color.Transparent;
			this.labelPriceATitle.ForeColor = Color.White;
			this.labelPriceATitle.Location = new System.Drawing.Point(373, 0);
			this.labelPriceATitle.Name = "labelPriceATitle";
			this.labelPriceATitle.Size = new System.Drawing.Size(68, 20);
			labelStyle12.BackColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			labelStyle12.BorderColor = Color.Silver;
			labelStyle12.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle12.ForeColor = Color.White;
			this.labelPriceATitle.Style = labelStyle12;
			this.labelPriceATitle.TabIndex = 49;
			this.labelPriceATitle.TabStop = false;
			this.labelPriceATitle.Text = "Price";
			this.labelPriceATitle.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.label19.BackColor = Color.Transparent;
			this.label19.ForeColor = Color.White;
			this.label19.Location = new System.Drawing.Point(0, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(374, 20);
			labelStyle13.BackColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			labelStyle13.BorderColor = Color.Silver;
			labelStyle13.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle13.ForeColor = Color.White;
			this.label19.Style = labelStyle13;
			this.label19.TabIndex = 48;
			this.label19.TabStop = false;
			this.label19.Text = "EntrySet Controls for .NET WinForms V1.0.609";
			this.label19.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelPriceB2
			// 
			this.labelPriceB2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPriceB2.BackColor = Color.Transparent;
			this.labelPriceB2.ForeColor = Color.Gray;
			this.labelPriceB2.Location = new System.Drawing.Point(440, 38);
			this.labelPriceB2.Name = "labelPriceB2";
			this.labelPriceB2.Size = new System.Drawing.Size(68, 20);
			labelStyle14.BackColor = Color.White;
			labelStyle14.BorderColor = Color.Silver;
			labelStyle14.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			labelStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle14.ForeColor = Color.Gray;
			this.labelPriceB2.Style = labelStyle14;
			this.labelPriceB2.TabIndex = 51;
			this.labelPriceB2.TabStop = false;
			this.labelPriceB2.Text = "-";
			this.labelPriceB2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// buttonBuy
			// 
			this.buttonBuy.Cursor = Cursors.Hand;
			this.buttonBuy.Description = null;
			this.buttonBuy.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonBuy.Location = new System.Drawing.Point(336, 218);
			this.buttonBuy.Name = "buttonBuy";
			this.buttonBuy.Size = new System.Drawing.Size(184, 20);
			buttonStyle1.BackColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			buttonStyle1.BorderColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			buttonStyle1.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
			buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonStyle1.ForeColor = Color.White;
			buttonStyle1.Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall;
			this.buttonBuy.Style = buttonStyle1;
			this.buttonBuy.TabIndex = 40;
			this.buttonBuy.Text = "Click here to buy product online";
			this.buttonBuy.Click += new System.EventHandler(this.buttonBuy_Click);
			// 
			// label10
			// 
			this.label10.BackColor = Color.Transparent;
			this.label10.ForeColor = Color.Gray;
			this.label10.Location = new System.Drawing.Point(8, 443);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(492, 16);
			labelStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle15.ForeColor = Color.Gray;
			this.label10.Style = labelStyle15;
			this.label10.TabIndex = 35;
			this.label10.TabStop = false;
			this.label10.Text = "What happens when I buy your product and you release a new version?";
			this.label10.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.BackColor = Color.Transparent;
			this.label11.ForeColor = Color.Gray;
			this.label11.Location = new System.Drawing.Point(8, 455);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(516, 40);
			labelStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle16.ForeColor = Color.Gray;
			labelStyle16.Shape = ObriRex.EntrySet.Shape.Rectangle;
			this.label11.Style = labelStyle16;
			this.label11.TabIndex = 36;
			this.label11.TabStop = false;
			this.label11.Text = "ObriRex customers are automatically entitled to one month of early release" +
				" upgrade, so we should release a new version within a month of your purchase, y" +
				"ou are automatically entitled to the new license as well for no additional fee.";
			// 
			// label8
			// 
			this.label8.BackColor = Color.Transparent;
			this.label8.ForeColor = Color.Gray;
			this.label8.Location = new System.Drawing.Point(8, 407);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(215, 16);
			labelStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle17.ForeColor = Color.Gray;
			this.label8.Style = labelStyle17;
			this.label8.TabIndex = 33;
			this.label8.TabStop = false;
			this.label8.Text = "Can I order without a credit card?";
			this.label8.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.BackColor = Color.Transparent;
			this.label9.ForeColor = Color.Gray;
			this.label9.Location = new System.Drawing.Point(8, 419);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(208, 16);
			labelStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle18.ForeColor = Color.Gray;
			this.label9.Style = labelStyle18;
			this.label9.TabIndex = 34;
			this.label9.TabStop = false;
			this.label9.Text = "You can place an order by email or fax and pay by wire transfer.";
			// 
			// label5
			// 
			this.label5.BackColor = Color.Transparent;
			this.label5.ForeColor = Color.Gray;
			this.label5.Location = new System.Drawing.Point(8, 347);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(215, 16);
			labelStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle19.ForeColor = Color.Gray;
			this.label5.Style = labelStyle19;
			this.label5.TabIndex = 31;
			this.label5.TabStop = false;
			this.label5.Text = "What payment methods do you accept?";
			this.label5.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = Color.Transparent;
			this.label4.ForeColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label4.Location = new System.Drawing.Point(8, 267);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(348, 16);
			labelStyle20.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle20.ForeColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label4.Style = labelStyle20;
			this.label4.TabIndex = 30;
			this.label4.TabStop = false;
			this.label4.Text = "Frequently Asked Questions About Ordering";
			this.label4.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = Color.Transparent;
			this.label3.ForeColor = Color.Gray;
			this.label3.Location = new System.Drawing.Point(8, 299);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(504, 40);
			labelStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle21.ForeColor = Color.Gray;
			this.label3.Style = labelStyle21;
			this.label3.TabIndex = 29;
			this.label3.TabStop = false;
			this.label3.Text = @"Using your credit card to purchase products from the ObriRex Online Store is a secure process. Your personal information and credit card details are encrypted before they leave your computer and therefore cannot be read as they are sent to us via the Internet.";
			// 
			// label2
			// 
			this.label2.BackColor = Color.Transparent;
			this.label2.ForeColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(217, 16);
			labelStyle22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle22.ForeColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label2.Style = labelStyle22;
			this.label2.TabIndex = 26;
			this.label2.TabStop = false;
			this.label2.Text = "ObriRex Online Store ";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.BackColor = Color.Transparent;
			this.label6.ForeColor = Color.Gray;
			this.label6.Location = new System.Drawing.Point(8, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(504, 33);
			labelStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle23.ForeColor = Color.Gray;
			this.label6.Style = labelStyle23;
			this.label6.TabIndex = 28;
			this.label6.TabStop = false;
			this.label6.Text = "ObriRex products are delivered by means of Electonic Software Distribution" +
				". There will be no actual shipment of a physical product!";
			// 
			// label7
			// 
			this.label7.BackColor = Color.Transparent;
			this.label7.ForeColor = Color.Gray;
			this.label7.Location = new System.Drawing.Point(8, 359);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(516, 44);
			labelStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle24.ForeColor = Color.Gray;
			this.label7.Style = labelStyle24;
			this.label7.TabIndex = 32;
			this.label7.TabStop = false;
			this.label7.Text = "We accept Visa, MasterCard/EuroCard, American Express, Diner\'s Club and Switch, S" +
				"olo and Delta charge cards. You can safely enter your entire credit card number" +
				" via our secure server, which encrypts all submitted information.";
			// 
			// label22
			// 
			this.label22.BackColor = Color.Transparent;
			this.label22.ForeColor = Color.Gray;
			this.label22.Location = new System.Drawing.Point(8, 287);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(215, 16);
			labelStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle25.ForeColor = Color.Gray;
			this.label22.Style = labelStyle25;
			this.label22.TabIndex = 31;
			this.label22.TabStop = false;
			this.label22.Text = "How secure is the order process?";
			this.label22.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelYourPrices
			// 
			this.labelYourPrices.BackColor = Color.Transparent;
			this.labelYourPrices.ForeColor = Color.Gray;
			this.labelYourPrices.Location = new System.Drawing.Point(181, 118);
			this.labelYourPrices.Name = "labelYourPrices";
			this.labelYourPrices.Size = new System.Drawing.Size(345, 16);
			ObriRex.EntrySet.Controls.LabelStyle labelStyle26 = new ObriRex.EntrySet.Controls.LabelStyle();
			labelStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle26.ForeColor = Color.Gray;
			this.labelYourPrices.Style = labelStyle26;
			this.labelYourPrices.TabIndex = 34;
			this.labelYourPrices.TabStop = false;
			this.labelYourPrices.Text = "Prices valid for your existing license are highlighted in red color.";
			this.labelYourPrices.TextAlign = ContentAlignment.MiddleRight;
			this.labelYourPrices.Visible = false;
			// 
			// label16
			// 
			this.label16.BackColor = Color.Transparent;
			this.label16.ForeColor = Color.Gray;
			this.label16.Location = new System.Drawing.Point(8, 503);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(492, 16);
			ObriRex.EntrySet.Controls.LabelStyle labelStyle27 = new ObriRex.EntrySet.Controls.LabelStyle();
			labelStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			labelStyle27.ForeColor = Color.Gray;
			this.label16.Style = labelStyle27;
			this.label16.TabIndex = 60;
			this.label16.TabStop = false;
			this.label16.Text = "What about upgrades and bug fixes? Do I need to pay for this?";
			this.label16.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.BackColor = Color.Transparent;
			this.label17.ForeColor = Color.Gray;
			this.label17.Location = new System.Drawing.Point(8, 515);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(512, 68);
			ObriRex.EntrySet.Controls.LabelStyle labelStyle28 = new ObriRex.EntrySet.Controls.LabelStyle();
			labelStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle28.ForeColor = Color.Gray;
			labelStyle28.Shape = ObriRex.EntrySet.Shape.Rectangle;
			this.label17.Style = labelStyle28;
			this.label17.TabIndex = 61;
			this.label17.TabStop = false;
			this.label17.Text = @"Bug fixes and product upgrades with the same major version are free of charge. If you purchase for example Navigator 2.1 and we release 2.2 version, you can use it without the need to reregister or without the need to purchase a new license. Upgrades for versions with different major version (for example from version 2.1 to 3.0 in the future) are paid and there is always special offer for your upgrade available.";
			// 
			// linkLabelDownload
			// 
			this.linkLabelDownload.ForeColor = Color.Gray;
			this.linkLabelDownload.LinkArea = new System.Windows.Forms.LinkArea(47, 28);
			this.linkLabelDownload.LinkColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.linkLabelDownload.Location = new System.Drawing.Point(10, 57);
			this.linkLabelDownload.Name = "linkLabelDownload";
			this.linkLabelDownload.Size = new System.Drawing.Size(504, 30);
			this.linkLabelDownload.TabIndex = 59;
			this.linkLabelDownload.TabStop = true;
			this.linkLabelDownload.Text = "You can download the software at any time from ObriRex download page. Aft" +
				"er installing the software on your system, you will need a license key to activ" +
				"ate the software.";
			this.linkLabelDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDownload_LinkClicked);
			// 
			// aboutBuyOnline
			// 
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(0, 16);
			this.BackColor = Color.WhiteSmoke;
			this.Controls.Add(this.panel1);
			this.Name = "aboutBuyOnline";
			this.Size = new System.Drawing.Size(552, 664);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.labelPriceB3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceA1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceB1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceA3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceBTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceATitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPriceB2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonBuy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelYourPrices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			this.ResumeLayout(false);

		}

		#region BUTTON Buy Product Click
		/// <summary>
		/// The same address is opened on every click, whatever Init has written into the grid.
		/// </summary>
		private void buttonBuy_Click(object sender, System.EventArgs e)
		{
			// Names iexplore.exe directly, so the page opens in Internet Explorer whatever the
			// default browser is; Process.Start throws if that executable cannot be found.
			System.Diagnostics.Process.Start("iexplore.exe", "http://www.componentvendor.example/links/buy.aspx?id=ESC&ref=Doc&license=OL");
		}
		#endregion

		#region LINK About CWP
		/// <summary>
		/// This handler never reads e.Link, so any click inside the label's LinkArea opens the same
		/// page. That area is (116, 34): it starts at character 116 and covers 34 characters. If
		/// the label's Text is edited, the LinkArea must move with it to cover the right words.
		/// </summary>
		private void linkLabelCWP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("iexplore.exe", "http://www.componentvendor.example/links/cwp.aspx?id=ESC&ref=Doc");
		}
		#endregion

		#region LINK Product Download
		/// <summary>
		/// The LinkArea here is (47, 28), so the same rule applies: changing the label's Text means
		/// updating the area.
		/// </summary>
		private void linkLabelDownload_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("iexplore.exe", "http://www.componentvendor.example/links/download.aspx?id=ESC&ref=Doc");
		}
		#endregion
	}
}
