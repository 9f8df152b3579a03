/*
 * Shows an activation page that offers a license-key box and either a trial notice or, in licensed
 * mode, the run-time key with C# and Visual Basic samples. The constructor picks the panels from
 * RuntimeEngine.IsEval and, in licensed mode, rebuilds the installed key from the stored license
 * type and fills the "$RUNTIMEKEY$" placeholders. The activate button sends the typed key to
 * InstallLicenseKey, which installs it through the provider from GetLicenseProvider, records the
 * license type in the registry and switches to the run-time key view. The two radio buttons choose
 * which sample is shown and which text the copy button puts on the clipboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32 ; 
using ObriRex.EntrySet;

using ObriRex.EntrySet.Controls;
using LicenseKit;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design
{
/// <summary>
/// These attributes keep the page out of the Toolbox and hide it from the designer's component
/// list, so it is only created in code.
/// </summary>
[DesignTimeVisible(false)]
[ToolboxItem(false)]
	internal class aboutActivation : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the result of the latest install attempt, and is null after a rejected key.
		/// </summary>
		private EncryptedLicense _license;
		Label	label4;
		Label	label1;
		Label	label2;
		Label	label3;
		private EditBox editBox2;
		private Button button1;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private System.Windows.Forms.Panel panel1;
		private RichLabel richLabel1;
		private RichLabel richLabel2;
		private Label label5;
		private Button button2;
		Label	label6;
		private Label label7;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Panel panelRuntimeKey;
		private System.Windows.Forms.Panel panelTrialVersion;
		private EditBox txtLicenseKeys;
		private EditBox editBox3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel pnlActivate;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public aboutActivation()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Evaluation mode shows the trial notice and activation box and skips the registry
			// lookup.
			if (RuntimeEngine.IsEval)
			{
				panelRuntimeKey.Visible=false;
				panelTrialVersion.Visible=true;
				pnlActivate.Visible=true;
				return;
			}
			// This stays empty if the registry key or value is missing or unreadable, and then the
			// key box is left blank.
			string code=string.Empty;
			try
			{
				RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ObriRex\Components\EntrySetControls",true);
			
				code=rk.GetValue("LicenseType").ToString();
				// These map the stored registry text back to the nine-character prefix that
				// InstallLicenseKey strips. "Site license" plus key K is shown as "ESC10-SL-K", so
				// the displayed key can be entered again unchanged.
				if (code=="Single license")
					code="ESC10-OL-";
				if (code=="Up to 4 license")
					code="ESC10-FL-";
				if (code=="Site license")
					code="ESC10-SL-";
			}
			catch(Exception)
			{
			}
			// In licensed mode the run-time key panel replaces the trial notice.
			panelRuntimeKey.Visible=true;
			panelTrialVersion.Visible=false;
			pnlActivate.Visible=true;
			string runtimeKey=RuntimeEngine.GetPublicRuntimeKey();
			// If only one of the stored type and the loaded key is present, the box stays empty
			// and shows its hint text.
			if ((code!=string.Empty)&&(RuntimeEngine.LicenseKey!=null))
				txtLicenseKeys.Text=code+RuntimeEngine.LicenseKey;

			// Replace only changes text while the placeholder is still present. Once substituted,
			// later calls leave the sample unchanged.
			editBox2.Text=editBox2.Text.Replace("$RUNTIMEKEY$", runtimeKey);
			editBox3.Text=editBox3.Text.Replace("$RUNTIMEKEY$", runtimeKey);
			richLabel1.Text=richLabel1.Text.Replace("$RUNTIMEKEY$", runtimeKey);
			richLabel2.Text=richLabel2.Text.Replace("$RUNTIMEKEY$", runtimeKey)+" ";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region  Designer Code 

		/// <summary>
		/// Builds the nested layout: panel1 fills the control and scrolls, while pnlActivate and
		/// panel2 are docked at its top. panel2 holds the trial and run-time key panels, which
		/// start hidden until the constructor or an install picks one.
		/// </summary>
		private void InitializeComponent() {
			Mark mark1 = new Mark();
			MarkStyle markStyle1 = new MarkStyle();
			Mark mark2 = new Mark();
			MarkStyle markStyle2 = new MarkStyle();
			StickyLabel stickyLabel1 = new StickyLabel();
			EditBoxStyle editBoxStyle1 = new EditBoxStyle();
			LabelStyle labelStyle1 = new LabelStyle();
			LabelStyle labelStyle2 = new LabelStyle();
			LabelStyle labelStyle3 = new LabelStyle();
			LabelStyle labelStyle4 = new LabelStyle();
			Mark mark3 = new Mark();
			MarkStyle markStyle3 = new MarkStyle();
			Mark mark4 = new Mark();
			MarkStyle markStyle4 = new MarkStyle();
			StickyLabel stickyLabel2 = new StickyLabel();
			EditBoxStyle editBoxStyle2 = new EditBoxStyle();
			ButtonStyle buttonStyle1 = new ButtonStyle();
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle2 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new CheckBoxLabelStyle();
			Mark mark5 = new Mark();
			MarkStyle markStyle5 = new MarkStyle();
			Mark mark6 = new Mark();
			MarkStyle markStyle6 = new MarkStyle();
			StickyLabel stickyLabel3 = new StickyLabel();
			EditBoxStyle editBoxStyle3 = new EditBoxStyle();
			ButtonStyle buttonStyle2 = new ButtonStyle();
			LabelStyle labelStyle5 = new LabelStyle();
			RichLabelStyle richLabelStyle1 = new RichLabelStyle();
			LabelStyle labelStyle6 = new LabelStyle();
			LabelStyle labelStyle7 = new LabelStyle();
			this.txtLicenseKeys = new EditBox();
			this.label4 = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.editBox2 = new EditBox();
			this.button1 = new Button();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.editBox3 = new EditBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelRuntimeKey = new System.Windows.Forms.Panel();
			this.button2 = new Button();
			this.label5 = new Label();
			this.richLabel1 = new RichLabel();
			this.richLabel2 = new RichLabel();
			this.panelTrialVersion = new System.Windows.Forms.Panel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label7 = new Label();
			this.label6 = new Label();
			this.pnlActivate = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.txtLicenseKeys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButton2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editBox3)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelRuntimeKey.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			this.panelTrialVersion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			this.pnlActivate.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtLicenseKeys
			// 
			this.txtLicenseKeys.Description = null;
			this.txtLicenseKeys.HintText = "Enter license key here";
			mark1.Style = markStyle1;
			this.txtLicenseKeys.LeftMark = mark1;
			this.txtLicenseKeys.Location = new System.Drawing.Point(4, 44);
			this.txtLicenseKeys.Name = "txtLicenseKeys";
			mark2.Style = markStyle2;
			this.txtLicenseKeys.RightMark = mark2;
			this.txtLicenseKeys.Size = new System.Drawing.Size(328, 20);
			this.txtLicenseKeys.StickyLabel = stickyLabel1;
			editBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtLicenseKeys.Style = editBoxStyle1;
			this.txtLicenseKeys.TabIndex = 34;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.Gray;
			this.label4.Location = new System.Drawing.Point(0, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(516, 25);
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.ForeColor = System.Drawing.Color.Gray;
			this.label4.Style = labelStyle1;
			this.label4.TabIndex = 35;
			this.label4.TabStop = false;
			this.label4.Text = "To install license enter license key and press button beside.";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label1.Location = new System.Drawing.Point(0, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			labelStyle2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label1.Style = labelStyle2;
			this.label1.TabIndex = 33;
			this.label1.TabStop = false;
			this.label1.Text = "Product Activation";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(164, 16);
			labelStyle3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label2.Style = labelStyle3;
			this.label2.TabIndex = 36;
			this.label2.TabStop = false;
			this.label2.Text = "Run-time license key";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.Gray;
			this.label3.Location = new System.Drawing.Point(0, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(516, 68);
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle4.ForeColor = System.Drawing.Color.Gray;
			this.label3.Style = labelStyle4;
			this.label3.TabIndex = 37;
			this.label3.TabStop = false;
			this.label3.Text = @"Run-time license key is special public key that works during run-time only. We provide it here for your records and for the option to manually license component at run-time using the License object. Should you receive Nag screen notifications at run-time even when you enter your license key when prompted, you can override the licensing compiler and force the engine to get the run-time license to work. Each component has its own Licensing object. The syntax to add run-time license is:";

			// 
			// editBox2
			// 
			this.editBox2.Description = null;
			this.editBox2.HintText = "";
			mark3.Style = markStyle3;
			this.editBox2.LeftMark = mark3;
			this.editBox2.Location = new System.Drawing.Point(0, 120);
			this.editBox2.Multiline = true;
			this.editBox2.Name = "editBox2";
			this.editBox2.ReadOnly = true;
			mark4.Style = markStyle4;
			this.editBox2.RightMark = mark4;
			this.editBox2.Size = new System.Drawing.Size(508, 32);
			this.editBox2.StickyLabel = stickyLabel2;
			editBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.editBox2.Style = editBoxStyle2;
			this.editBox2.TabIndex = 39;
			this.editBox2.Text = @"ObriRex.EntrySet.Controls.Licensing.RunTimeLicenseKey = ""$RUNTIMEKEY$"";";

			// 
			// button1
			// 
			this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button1.Description = null;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button1.Location = new System.Drawing.Point(340, 44);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(172, 20);
			buttonStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			buttonStyle1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			buttonStyle1.FillStyle = FillStyle.Flat;
			buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonStyle1.ForeColor = System.Drawing.Color.White;
			buttonStyle1.Theme = ButtonTheme.RoundedSmall;
			this.button1.Style = buttonStyle1;
			this.button1.TabIndex = 41;
			this.button1.Text = "Click here to activate product";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Description = null;
			this.radioButton1.Location = new System.Drawing.Point(0, 100);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(40, 16);
			checkSignStyle1.BackColor = System.Drawing.Color.LightGray;
			checkSignStyle1.BorderColor = System.Drawing.Color.Gray;
			checkSignStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			checkBoxLabelStyle1.ForeColor = System.Drawing.Color.Gray;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			checkBoxStyle1.Theme = CheckBoxTheme.XP;
			this.radioButton1.Style = checkBoxStyle1;
			this.radioButton1.TabIndex = 42;
			this.radioButton1.Text = "C#";
			this.radioButton1.VisibleControl = this.editBox2;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Description = null;
			this.radioButton2.Location = new System.Drawing.Point(48, 100);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(88, 16);
			checkSignStyle2.BackColor = System.Drawing.Color.LightGray;
			checkSignStyle2.BorderColor = System.Drawing.Color.Gray;
			checkSignStyle2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			checkBoxStyle2.CheckStyle = checkSignStyle2;
			checkBoxLabelStyle2.ForeColor = System.Drawing.Color.Gray;
			checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			checkBoxStyle2.Theme = CheckBoxTheme.XP;
			this.radioButton2.Style = checkBoxStyle2;
			this.radioButton2.TabIndex = 44;
			this.radioButton2.Text = "Visual Basic";
			this.radioButton2.VisibleControl = this.editBox3;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// editBox3
			// 
			this.editBox3.Description = null;
			this.editBox3.HintText = "";
			mark5.Style = markStyle5;
			this.editBox3.LeftMark = mark5;
			this.editBox3.Location = new System.Drawing.Point(0, 120);
			this.editBox3.Multiline = true;
			this.editBox3.Name = "editBox3";
			this.editBox3.ReadOnly = true;
			mark6.Style = markStyle6;
			this.editBox3.RightMark = mark6;
			this.editBox3.Size = new System.Drawing.Size(508, 32);
			this.editBox3.StickyLabel = stickyLabel3;
			editBoxStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.editBox3.Style = editBoxStyle3;
			this.editBox3.TabIndex = 49;
			this.editBox3.Text = @"ObriRex.EntrySet.Controls.Licensing.RunTimeLicenseKey = ""$RUNTIMEKEY$""";

			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoScrollMargin = new System.Drawing.Size(0, 15);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.pnlActivate);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(544, 460);
			this.panel1.TabIndex = 45;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panelRuntimeKey);
			this.panel2.Controls.Add(this.panelTrialVersion);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 72);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(530, 460);
			this.panel2.TabIndex = 50;
			// 
			// panelRuntimeKey
			// 
			this.panelRuntimeKey.Controls.Add(this.editBox3);
			this.panelRuntimeKey.Controls.Add(this.label2);
			this.panelRuntimeKey.Controls.Add(this.label3);
			this.panelRuntimeKey.Controls.Add(this.button2);
			this.panelRuntimeKey.Controls.Add(this.radioButton2);
			this.panelRuntimeKey.Controls.Add(this.label5);
			this.panelRuntimeKey.Controls.Add(this.richLabel1);
			this.panelRuntimeKey.Controls.Add(this.richLabel2);
			this.panelRuntimeKey.Controls.Add(this.radioButton1);
			this.panelRuntimeKey.Controls.Add(this.editBox2);
			this.panelRuntimeKey.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRuntimeKey.Location = new System.Drawing.Point(0, 92);
			this.panelRuntimeKey.Name = "panelRuntimeKey";
			this.panelRuntimeKey.Size = new System.Drawing.Size(530, 368);
			this.panelRuntimeKey.TabIndex = 51;
			this.panelRuntimeKey.Visible = false;
			// 
			// button2
			// 
			this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button2.Description = null;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button2.Location = new System.Drawing.Point(336, 96);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(172, 20);
			buttonStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			buttonStyle2.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			buttonStyle2.FillStyle = FillStyle.Flat;
			buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonStyle2.ForeColor = System.Drawing.Color.White;
			buttonStyle2.Theme = ButtonTheme.RoundedSmall;
			this.button2.Style = buttonStyle2;
			this.button2.TabIndex = 48;
			this.button2.Text = "Copy run-time key to clipboard";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.ForeColor = System.Drawing.Color.Gray;
			this.label5.Location = new System.Drawing.Point(0, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 20);
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle5.ForeColor = System.Drawing.Color.Gray;
			this.label5.Style = labelStyle5;
			this.label5.TabIndex = 46;
			this.label5.TabStop = false;
			this.label5.Text = "Sample";
			// 
			// richLabel1
			// 
			this.richLabel1.Location = new System.Drawing.Point(0, 180);
			this.richLabel1.Name = "richLabel1";
			this.richLabel1.Size = new System.Drawing.Size(508, 188);
			richLabelStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			richLabelStyle1.BorderColor = System.Drawing.Color.Silver;
			richLabelStyle1.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			richLabelStyle1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			richLabelStyle1.Shape = Shape.Rectangle;
			this.richLabel1.Style = richLabelStyle1;
			this.richLabel1.TabIndex = 45;
			this.richLabel1.Text = "#C0000FF\t\tpublic#C000000 Form1()\r\n\t\t{\r\n   \t\t\t\t\t\t#CDC143CObriRex.EntrySe" +
				"t.Controls.Licensing.RunTimeLicenseKey = \"$RUNTIMEKEY$\";#C000000\r\n\r\n#C2E8B57   //" +
				"\r\n   \t\t\t// Required for Windows Form Designer support\r\n   \t\t\t//#C000000\r\n  " +
				" \t\t\tInitializeComponent();\r\n\r\n#C2E8B57   \t\t\t//\r\n   \t\t\t// TODO: Add any const" +
				"ructor code after InitializeComponent call\r\n   \t\t\t//#C000000\r\n\t\t}\r\n";
			// 
			// richLabel2
			// 
			this.richLabel2.Location = new System.Drawing.Point(0, 180);
			this.richLabel2.Name = "richLabel2";
			this.richLabel2.Size = new System.Drawing.Size(508, 188);
			this.richLabel2.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.richLabel2.Style.BorderColor = System.Drawing.Color.Silver;
			this.richLabel2.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.FixedSingle;
			this.richLabel2.Style.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.richLabel2.Visible = false;
			this.richLabel2.Style.Shape = Shape.Rectangle;
			this.richLabel2.Text = "#C0000FFPublic#C000000 Sub New()\r\n        MyBase.New()\r\n\r\n\t\t#CDC143CPureCompone" +
				"nts.EntrySet.Controls.Licensing.RunTimeLicenseKey = \"$RUNTIMEKEY$\"#C000000\r\n\r\n   " +
				"     #C2E8B57\'This call is required by the Windows Form Designer.\r\n\t\t#C000000\r\n      " +
				"  InitializeComponent()\r\n\r\n        #C2E8B57\'Add any initialization after the Init" +
				"ializeComponent() call#C000000\r\n\r\n    End Sub";
			// 
			// panelTrialVersion
			// 
			this.panelTrialVersion.Controls.Add(this.linkLabel1);
			this.panelTrialVersion.Controls.Add(this.label7);
			this.panelTrialVersion.Controls.Add(this.label6);
			this.panelTrialVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTrialVersion.Location = new System.Drawing.Point(0, 0);
			this.panelTrialVersion.Name = "panelTrialVersion";
			this.panelTrialVersion.Size = new System.Drawing.Size(530, 92);
			this.panelTrialVersion.TabIndex = 52;
			this.panelTrialVersion.Visible = false;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.linkLabel1.LinkArea = new System.Windows.Forms.LinkArea(0, 31);
			this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.linkLabel1.Location = new System.Drawing.Point(2, 72);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(390, 16);
			this.linkLabel1.TabIndex = 52;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Click here to buy full product.  You get license key for activation immediately!" +
				"";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(124, 16);
			labelStyle6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label7.Style = labelStyle6;
			this.label7.TabIndex = 51;
			this.label7.TabStop = false;
			this.label7.Text = "Trial Version";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.ForeColor = System.Drawing.Color.Gray;
			this.label6.Location = new System.Drawing.Point(0, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(510, 52);
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle7.ForeColor = System.Drawing.Color.Gray;
			this.label6.Style = labelStyle7;
			this.label6.TabIndex = 50;
			this.label6.TabStop = false;
			this.label6.Text = "Your trial version of the component is fully functional and does not have any fun" +
				"ctional limitations. Limitation is in time frame you can fully use the product a" +
				"nd with an information window that will ask you to enter the license key during" +
				" rebuild of your project. Also a nag screen is being shown at run-time version o" +
				"f the application using unlicensed ObriRex products.";
			// 
			// pnlActivate
			// 
			this.pnlActivate.Controls.Add(this.txtLicenseKeys);
			this.pnlActivate.Controls.Add(this.button1);
			this.pnlActivate.Controls.Add(this.label4);
			this.pnlActivate.Controls.Add(this.label1);
			this.pnlActivate.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlActivate.Location = new System.Drawing.Point(0, 0);
			this.pnlActivate.Name = "pnlActivate";
			this.pnlActivate.Size = new System.Drawing.Size(530, 72);
			this.pnlActivate.TabIndex = 51;
			// 
			// aboutActivation
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel1);
			this.DockPadding.Left = 8;
			this.DockPadding.Top = 8;
			this.Name = "aboutActivation";
			this.Size = new System.Drawing.Size(552, 468);
			((System.ComponentModel.ISupportInitialize)(this.txtLicenseKeys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButton2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editBox3)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelRuntimeKey.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			this.panelTrialVersion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			this.pnlActivate.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Only success is confirmed here, because InstallLicenseKey shows its own error
			// messages.
			if (InstallLicenseKey(txtLicenseKeys.Text))
				System.Windows.Forms.MessageBox.Show("License key installed.","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private bool InstallLicenseKey(string key)
		{
			try
			{
				RuntimeEngine.SetParameters();				
				// The first nine characters are the license-type prefix (for example "ESC10-SL-"),
				// and only the rest goes to the provider. A key shorter than nine characters
				// throws here, and the outer catch reports it as invalid.
				string code=key.Substring(0,9);
				key=key.Substring(9);
				// The "as" cast also turns a license of any other type into null, which is then
				// handled as a rejected key.
				_license=GetLicenseProvider().InstallLicense(typeof(EditBox), key) as EncryptedLicense;
				// The engine receives the result even when it is null.
				RuntimeEngine.SetLicense(_license);
				// A null license means the provider rejected the key, and the return value reports
				// the same.
				if (_license==null)
					System.Windows.Forms.MessageBox.Show("Specified license key is not a valid license key.","License key error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{

 					// Registry failures are swallowed, so the install result depends only on the
 					// provider. An unrecognised prefix writes nothing.
 					RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ObriRex\Components\EntrySetControls",true);
					if (code=="ESC10-OL-")
						rk.SetValue("LicenseType","Single license");
					if (code=="ESC10-FL-")
						rk.SetValue("LicenseType","Up to 4 license");
					if (code=="ESC10-SL-")
						rk.SetValue("LicenseType","Site license");
				}
				catch
				{
				}
				// The view switches once the provider call returns, whether or not a license came
				// back.
				panelRuntimeKey.Visible=true;
				panelTrialVersion.Visible=false;
				pnlActivate.Visible=true;
				string runtimeKey=RuntimeEngine.GetPublicRuntimeKey();
				editBox2.Text=editBox2.Text.Replace("$RUNTIMEKEY$", runtimeKey);
				editBox3.Text=editBox3.Text.Replace("$RUNTIMEKEY$",runtimeKey);
				richLabel1.Text=richLabel1.Text.Replace("$RUNTIMEKEY$",runtimeKey);
				richLabel2.Text=richLabel2.Text.Replace("$RUNTIMEKEY$",runtimeKey);
				// True only when the provider accepted the key, whatever the registry write did.
				return _license!=null;
			}
			catch(System.Exception)
			{
				// This catches short keys and any exception from the provider or the engine before
				// the registry step.
				System.Windows.Forms.MessageBox.Show("Specified license key is not a valid license key.","License key error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return false;
		}
		
		/// <summary>
		/// This is virtual so a derived page can supply a different license provider.
		/// </summary>
		protected virtual EncryptedLicenseProvider GetLicenseProvider() 
		{
			// Each call creates a new provider.
			return new EncryptedLicenseProvider();
		}

		/// <summary>
		/// Copies the one-line assignment from the read-only box, not the longer sample.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			// The copied text follows the selected language, because only one radio button is
			// checked at a time.
			if (radioButton1.Checked)
				System.Windows.Forms.Clipboard.SetDataObject(editBox2.Text);
			else
				System.Windows.Forms.Clipboard.SetDataObject(editBox3.Text);
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the purchase page in Internet Explorer.
			System.Diagnostics.Process.Start("iexplore.exe","http://www.obrirex.example/links/buy.aspx?id=ESC&ref=Doc&license=OL");
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// The check skips the event raised when this button is unchecked, so only the newly
			// checked button changes the sample.
			if (radioButton1.Checked)
			{
				// Both samples share one location and size, so exactly one is shown and brought to
				// the front.
				richLabel2.Visible=false;
				richLabel1.Visible=true;
				richLabel1.BringToFront();
			}
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton2.Checked)
			{
				// This mirrors radioButton1_CheckedChanged and shows the Visual Basic sample.
				richLabel1.Visible=false;
				richLabel2.Visible=true;
				richLabel2.BringToFront();
			}
		}
	}
}
