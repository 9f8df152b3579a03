namespace Mideria.ProductActivation
{
    partial class ActivationWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationWizard));
            this.FontLabel = new System.Windows.Forms.Label();
            this.WizardPanel = new System.Windows.Forms.Panel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.option3 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ContinueToTry = new DevExpress.XtraEditors.SimpleButton();
            this.option2 = new System.Windows.Forms.GroupBox();
            this.BusyAnimation = new System.Windows.Forms.PictureBox();
            this.TheSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.ActivateProduct = new DevExpress.XtraEditors.SimpleButton();
            this.option1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Purchase = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DaysLeftOnTrial = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.WizardLeftSide = new System.Windows.Forms.PictureBox();
            this.WizardPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.option3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.option2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BusyAnimation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TheSerialNumber.Properties)).BeginInit();
            this.option1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WizardLeftSide)).BeginInit();
            this.SuspendLayout();
            // 
            // FontLabel
            // 
            this.FontLabel.AutoSize = true;
            this.FontLabel.Location = new System.Drawing.Point(61, 19);
            this.FontLabel.Name = "FontLabel";
            this.FontLabel.Size = new System.Drawing.Size(245, 13);
            this.FontLabel.TabIndex = 0;
            this.FontLabel.Text = "Please enter your serial number in the box below:";
            // 
            // WizardPanel
            // 
            this.WizardPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WizardPanel.BackColor = System.Drawing.Color.White;
            this.WizardPanel.Controls.Add(this.groupControl1);
            this.WizardPanel.Location = new System.Drawing.Point(180, 9);
            this.WizardPanel.Name = "WizardPanel";
            this.WizardPanel.Size = new System.Drawing.Size(466, 364);
            this.WizardPanel.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.option3);
            this.groupControl1.Controls.Add(this.option2);
            this.groupControl1.Controls.Add(this.option1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.DaysLeftOnTrial);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(466, 364);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Welcome to the Activation Wizard";
            // 
            // option3
            // 
            this.option3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.option3.Controls.Add(this.pictureBox2);
            this.option3.Controls.Add(this.ContinueToTry);
            this.option3.Location = new System.Drawing.Point(8, 286);
            this.option3.Name = "option3";
            this.option3.Size = new System.Drawing.Size(448, 60);
            this.option3.TabIndex = 5;
            this.option3.TabStop = false;
            this.option3.Text = "3. Continue with trial version:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Mideria.ProductActivation.Properties.Resources.continuetotry;
            this.pictureBox2.Location = new System.Drawing.Point(7, 9);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // ContinueToTry
            // 
            this.ContinueToTry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ContinueToTry.Location = new System.Drawing.Point(61, 19);
            this.ContinueToTry.Name = "ContinueToTry";
            this.ContinueToTry.Size = new System.Drawing.Size(372, 23);
            this.ContinueToTry.TabIndex = 0;
            this.ContinueToTry.Text = "&Continue to Try...";
            this.ContinueToTry.Click += new System.EventHandler(this.ContinueToTry_Click);
            // 
            // option2
            // 
            this.option2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.option2.Controls.Add(this.BusyAnimation);
            this.option2.Controls.Add(this.FontLabel);
            this.option2.Controls.Add(this.TheSerialNumber);
            this.option2.Controls.Add(this.ActivateProduct);
            this.option2.Location = new System.Drawing.Point(8, 191);
            this.option2.Name = "option2";
            this.option2.Size = new System.Drawing.Size(448, 90);
            this.option2.TabIndex = 4;
            this.option2.TabStop = false;
            this.option2.Text = "2. Enter your serial number:";
            // 
            // BusyAnimation
            // 
            this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources.enterserial;
            this.BusyAnimation.Location = new System.Drawing.Point(6, 20);
            this.BusyAnimation.Name = "BusyAnimation";
            this.BusyAnimation.Size = new System.Drawing.Size(48, 48);
            this.BusyAnimation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BusyAnimation.TabIndex = 3;
            this.BusyAnimation.TabStop = false;
            // 
            // TheSerialNumber
            // 
            this.TheSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TheSerialNumber.Location = new System.Drawing.Point(61, 35);
            this.TheSerialNumber.Name = "TheSerialNumber";
            this.TheSerialNumber.Properties.LookAndFeel.SkinName = "Blue";
            this.TheSerialNumber.Properties.MaxLength = 64;
            this.TheSerialNumber.Size = new System.Drawing.Size(372, 20);
            this.TheSerialNumber.TabIndex = 1;
            // 
            // ActivateProduct
            // 
            this.ActivateProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ActivateProduct.Location = new System.Drawing.Point(61, 58);
            this.ActivateProduct.Name = "ActivateProduct";
            this.ActivateProduct.Size = new System.Drawing.Size(372, 23);
            this.ActivateProduct.TabIndex = 2;
            this.ActivateProduct.Text = "&Activate...";
            this.ActivateProduct.Click += new System.EventHandler(this.ActivateProduct_Click);
            // 
            // option1
            // 
            this.option1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.option1.Controls.Add(this.pictureBox1);
            this.option1.Controls.Add(this.Purchase);
            this.option1.Controls.Add(this.labelControl3);
            this.option1.Location = new System.Drawing.Point(8, 120);
            this.option1.Name = "option1";
            this.option1.Size = new System.Drawing.Size(448, 65);
            this.option1.TabIndex = 3;
            this.option1.TabStop = false;
            this.option1.Text = "1. Purchase a Serial Number:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Mideria.ProductActivation.Properties.Resources.purchase;
            this.pictureBox1.Location = new System.Drawing.Point(7, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // Purchase
            // 
            this.Purchase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Purchase.Location = new System.Drawing.Point(61, 34);
            this.Purchase.Name = "Purchase";
            this.Purchase.Size = new System.Drawing.Size(372, 23);
            this.Purchase.TabIndex = 0;
            this.Purchase.Text = "&Purchase...";
            this.Purchase.Click += new System.EventHandler(this.Purchase_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(61, 19);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(372, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Click the Purchase button to visit a secure website to purchase this program.";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(8, 102);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(342, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Choose from the following options:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(8, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(448, 39);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // DaysLeftOnTrial
            // 
            this.DaysLeftOnTrial.BackColor = System.Drawing.Color.MintCream;
            this.DaysLeftOnTrial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DaysLeftOnTrial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DaysLeftOnTrial.ForeColor = System.Drawing.Color.MidnightBlue;
            this.DaysLeftOnTrial.Location = new System.Drawing.Point(8, 73);
            this.DaysLeftOnTrial.Name = "DaysLeftOnTrial";
            this.DaysLeftOnTrial.Size = new System.Drawing.Size(448, 18);
            this.DaysLeftOnTrial.TabIndex = 1;
            this.DaysLeftOnTrial.Text = "You have 0 days remaining to try out this program.";
            this.DaysLeftOnTrial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // WizardLeftSide
            // 
            this.WizardLeftSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.WizardLeftSide.Image = global::Mideria.ProductActivation.Properties.Resources.leftbanner;
            this.WizardLeftSide.Location = new System.Drawing.Point(7, 9);
            this.WizardLeftSide.Name = "WizardLeftSide";
            this.WizardLeftSide.Size = new System.Drawing.Size(164, 364);
            this.WizardLeftSide.TabIndex = 8;
            this.WizardLeftSide.TabStop = false;
            // 
            // ActivationWizard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Mideria.ProductActivation.Properties.Resources.background;
            this.ClientSize = new System.Drawing.Size(655, 380);
            this.ControlBox = false;
            this.Controls.Add(this.WizardLeftSide);
            this.Controls.Add(this.WizardPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mideria Activation Wizard...";
            this.Load += new System.EventHandler(this.ActivationWizard_Load);
            this.WizardPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.option3.ResumeLayout(false);
            this.option3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.option2.ResumeLayout(false);
            this.option2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BusyAnimation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TheSerialNumber.Properties)).EndInit();
            this.option1.ResumeLayout(false);
            this.option1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WizardLeftSide)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox WizardLeftSide;
        private System.Windows.Forms.Label FontLabel;
        private System.Windows.Forms.Panel WizardPanel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Label DaysLeftOnTrial;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SimpleButton Purchase;
        private DevExpress.XtraEditors.SimpleButton ActivateProduct;
        private DevExpress.XtraEditors.SimpleButton ContinueToTry;
        private DevExpress.XtraEditors.TextEdit TheSerialNumber;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.GroupBox option3;
        private System.Windows.Forms.GroupBox option2;
        private System.Windows.Forms.GroupBox option1;
        private System.Windows.Forms.PictureBox BusyAnimation;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
