using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace JaldaVia.UI.Options
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]

	public class Proxy : global::JaldaVia.UI.Base.BaseUserControl
	{

		[DebuggerNonUserCode()]
		public Proxy()
		{
			InitializeComponent();
		}

		//Component overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Component Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Component Designer
		//It can be modified using the Component Designer.
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle argCheckBoxLabelStyle_Sender = new global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			global::ObriRex.EntrySet.Controls.CheckBoxStyle argCheckBoxStyle_Style = new global::ObriRex.EntrySet.Controls.CheckBoxStyle();
			global::ObriRex.EntrySet.Controls.CheckSignStyle argCheckSignStyle_Sender = new global::ObriRex.EntrySet.Controls.CheckSignStyle();
			global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle argCheckBoxLabelStyle_Sender1 = new global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			global::ObriRex.EntrySet.Controls.CheckBoxStyle argCheckBoxStyle_Style1 = new global::ObriRex.EntrySet.Controls.CheckBoxStyle();
			global::ObriRex.EntrySet.Controls.CheckSignStyle argCheckSignStyle_Sender1 = new global::ObriRex.EntrySet.Controls.CheckSignStyle();
			global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle argCheckBoxLabelStyle_Sender2 = new global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			global::ObriRex.EntrySet.Controls.CheckBoxStyle argCheckBoxStyle_Style2 = new global::ObriRex.EntrySet.Controls.CheckBoxStyle();
			global::ObriRex.EntrySet.Controls.CheckSignStyle argCheckSignStyle_Sender2 = new global::ObriRex.EntrySet.Controls.CheckSignStyle();
			global::ObriRex.EntrySet.Controls.ControlProgressStyle argControlProgressStyle_Sender = new global::ObriRex.EntrySet.Controls.ControlProgressStyle();
			global::ObriRex.EntrySet.Controls.ControlProgressStyle argControlProgressStyle_Sender1 = new global::ObriRex.EntrySet.Controls.ControlProgressStyle();
			global::ObriRex.EntrySet.Controls.ControlProgressStyle argControlProgressStyle_Sender2 = new global::ObriRex.EntrySet.Controls.ControlProgressStyle();
			global::ObriRex.EntrySet.Controls.ControlProgressStyle argControlProgressStyle_Sender3 = new global::ObriRex.EntrySet.Controls.ControlProgressStyle();
			global::ObriRex.EntrySet.Controls.ControlProgressStyle argControlProgressStyle_Sender4 = new global::ObriRex.EntrySet.Controls.ControlProgressStyle();
			global::ObriRex.EntrySet.Controls.HeaderStyle argHeaderStyle_Style = new global::ObriRex.EntrySet.Controls.HeaderStyle();
			global::ObriRex.EntrySet.Controls.HeaderBorderStyle argHeaderBorderStyle_Style = new global::ObriRex.EntrySet.Controls.HeaderBorderStyle();
			global::ObriRex.EntrySet.Controls.HeaderBorderStyle argHeaderBorderStyle_Style1 = new global::ObriRex.EntrySet.Controls.HeaderBorderStyle();
			global::ObriRex.EntrySet.Controls.HeaderBorderStyle argHeaderBorderStyle_Style2 = new global::ObriRex.EntrySet.Controls.HeaderBorderStyle();
			global::ObriRex.EntrySet.Controls.HeaderBorderStyle argHeaderBorderStyle_Style3 = new global::ObriRex.EntrySet.Controls.HeaderBorderStyle();
			global::ObriRex.EntrySet.Mark argMark_Style = new global::ObriRex.EntrySet.Mark();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.Mark argMark_Style1 = new global::ObriRex.EntrySet.Mark();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style1 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.Controls.ScreenTip argScreenTip_ScreenTip = new global::ObriRex.EntrySet.Controls.ScreenTip();
			global::ObriRex.EntrySet.Controls.SpinEditBoxStyle argSpinEditBoxStyle_Style = new global::ObriRex.EntrySet.Controls.SpinEditBoxStyle();
			global::ObriRex.EntrySet.Controls.StickyLabel argStickyLabel_StickyForm = new global::ObriRex.EntrySet.Controls.StickyLabel();
			global::ObriRex.EntrySet.Controls.LabelStyle argLabelStyle_Sender = new global::ObriRex.EntrySet.Controls.LabelStyle();
			global::ObriRex.EntrySet.Controls.LabelStyle argLabelStyle_Sender1 = new global::ObriRex.EntrySet.Controls.LabelStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style2 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style3 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.Controls.ScreenTip argScreenTip_ScreenTip1 = new global::ObriRex.EntrySet.Controls.ScreenTip();
			global::ObriRex.EntrySet.Controls.StickyLabel argStickyLabel_StickyForm1 = new global::ObriRex.EntrySet.Controls.StickyLabel();
			global::ObriRex.EntrySet.Controls.EditBoxStyle argEditBoxStyle_Style = new global::ObriRex.EntrySet.Controls.EditBoxStyle();
			global::ObriRex.EntrySet.Controls.CheckBoxStyle argCheckBoxStyle_Style3 = new global::ObriRex.EntrySet.Controls.CheckBoxStyle();
			global::ObriRex.EntrySet.Controls.CheckSignStyle argCheckSignStyle_Sender3 = new global::ObriRex.EntrySet.Controls.CheckSignStyle();
			global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle argCheckBoxLabelStyle_Sender3 = new global::ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style4 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style5 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.Controls.ScreenTip argScreenTip_ScreenTip2 = new global::ObriRex.EntrySet.Controls.ScreenTip();
			global::ObriRex.EntrySet.Controls.StickyLabel argStickyLabel_StickyForm2 = new global::ObriRex.EntrySet.Controls.StickyLabel();
			global::ObriRex.EntrySet.Controls.EditBoxStyle argEditBoxStyle_Style1 = new global::ObriRex.EntrySet.Controls.EditBoxStyle();
			global::ObriRex.EntrySet.Controls.LabelStyle argLabelStyle_Sender2 = new global::ObriRex.EntrySet.Controls.LabelStyle();
			global::ObriRex.EntrySet.Controls.LabelStyle argLabelStyle_Sender3 = new global::ObriRex.EntrySet.Controls.LabelStyle();
			global::ObriRex.EntrySet.Controls.LabelStyle argLabelStyle_Sender4 = new global::ObriRex.EntrySet.Controls.LabelStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style6 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style7 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.Controls.ScreenTip argScreenTip_ScreenTip3 = new global::ObriRex.EntrySet.Controls.ScreenTip();
			global::ObriRex.EntrySet.Controls.StickyLabel argStickyLabel_StickyForm3 = new global::ObriRex.EntrySet.Controls.StickyLabel();
			global::ObriRex.EntrySet.Controls.EditBoxStyle argEditBoxStyle_Style2 = new global::ObriRex.EntrySet.Controls.EditBoxStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style8 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.MarkStyle argMarkStyle_Style9 = new global::ObriRex.EntrySet.MarkStyle();
			global::ObriRex.EntrySet.Controls.ScreenTip argScreenTip_ScreenTip4 = new global::ObriRex.EntrySet.Controls.ScreenTip();
			global::ObriRex.EntrySet.Controls.StickyLabel argStickyLabel_StickyForm4 = new global::ObriRex.EntrySet.Controls.StickyLabel();
			global::ObriRex.EntrySet.Controls.EditBoxStyle argEditBoxStyle_Style3 = new global::ObriRex.EntrySet.Controls.EditBoxStyle();
			Header1 = new global::ObriRex.EntrySet.Controls.Header();
			Label1 = new System.Windows.Forms.Label();
			PictureBox1 = new System.Windows.Forms.PictureBox();
			SpinEditBox1 = new global::ObriRex.EntrySet.Controls.SpinEditBox();
			Label2 = new global::ObriRex.EntrySet.Controls.Label();
			Label3 = new global::ObriRex.EntrySet.Controls.Label();
			RadioButton1 = new global::ObriRex.EntrySet.Controls.RadioButton();
			RadioButton2 = new global::ObriRex.EntrySet.Controls.RadioButton();
			RadioButton3 = new global::ObriRex.EntrySet.Controls.RadioButton();
			EditBox1 = new global::ObriRex.EntrySet.Controls.EditBox();
			CheckBox1 = new global::ObriRex.EntrySet.Controls.CheckBox();
			EditBox2 = new global::ObriRex.EntrySet.Controls.EditBox();
			Label4 = new global::ObriRex.EntrySet.Controls.Label();
			Label5 = new global::ObriRex.EntrySet.Controls.Label();
			Label6 = new global::ObriRex.EntrySet.Controls.Label();
			EditBox3 = new global::ObriRex.EntrySet.Controls.EditBox();
			EditBox4 = new global::ObriRex.EntrySet.Controls.EditBox();
			((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)SpinEditBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)Label2).BeginInit();
			((System.ComponentModel.ISupportInitialize)Label3).BeginInit();
			((System.ComponentModel.ISupportInitialize)RadioButton1).BeginInit();
			((System.ComponentModel.ISupportInitialize)RadioButton2).BeginInit();
			((System.ComponentModel.ISupportInitialize)RadioButton3).BeginInit();
			((System.ComponentModel.ISupportInitialize)EditBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)EditBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)Label4).BeginInit();
			((System.ComponentModel.ISupportInitialize)Label5).BeginInit();
			((System.ComponentModel.ISupportInitialize)Label6).BeginInit();
			((System.ComponentModel.ISupportInitialize)EditBox3).BeginInit();
			((System.ComponentModel.ISupportInitialize)EditBox4).BeginInit();
			SuspendLayout();
			//
			//Header1
			//
			Header1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Header1.BackColor = Color.Transparent;
			Header1.Image = null;
			Header1.ImageAlign = ContentAlignment.MiddleLeft;
			Header1.Location = new Point(15, 52);
			Header1.Name = "Header1";
			Header1.Size = new Size(468, 19);
			argHeaderStyle_Style.BackColor = Color.FromArgb(221, 231, 238);
			argHeaderBorderStyle_Style.FadeColor = Color.FromArgb(197, 197, 197);
			argHeaderBorderStyle_Style.LineColor = Color.FromArgb(197, 197, 197);
			argHeaderStyle_Style.BorderBottom = argHeaderBorderStyle_Style;
			argHeaderBorderStyle_Style1.FadeColor = Color.FromArgb(160, 191, 245);
			argHeaderBorderStyle_Style1.LineColor = Color.FromArgb(160, 191, 245);
			argHeaderBorderStyle_Style1.Width = 0;
			argHeaderStyle_Style.BorderLeft = argHeaderBorderStyle_Style1;
			argHeaderBorderStyle_Style2.FadeColor = Color.FromArgb(160, 191, 245);
			argHeaderBorderStyle_Style2.LineColor = Color.FromArgb(158, 190, 245);
			argHeaderBorderStyle_Style2.Width = 0;
			argHeaderStyle_Style.BorderRight = argHeaderBorderStyle_Style2;
			argHeaderBorderStyle_Style3.FadeColor = Color.FromArgb(160, 191, 245);
			argHeaderBorderStyle_Style3.LineColor = Color.FromArgb(159, 191, 245);
			argHeaderBorderStyle_Style3.Width = 0;
			argHeaderStyle_Style.BorderTop = argHeaderBorderStyle_Style3;
			argHeaderStyle_Style.FadeColor = Color.FromArgb(188, 201, 246);
			argHeaderStyle_Style.Font = new Font("Arial", 9.0f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(238));
			argHeaderStyle_Style.FontSubstring = new Font("Verdana", 8.25f);
			argHeaderStyle_Style.ForeColor = Color.FromArgb(0, 21, 110);
			Header1.Style = argHeaderStyle_Style;
			Header1.TabIndex = 0;
			Header1.Text = "Proxy settings or auto-detect";
			Header1.TextAlign = ContentAlignment.MiddleLeft;
			//
			//Label1
			//
			Label1.AutoSize = true;
			Label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label1.Location = new Point(49, 27);
			Label1.Name = "Label1";
			Label1.Size = new Size(124, 16);
			Label1.TabIndex = 5;
			Label1.Text = "Setup proxy settings";
			//
			//PictureBox1
			//
			PictureBox1.Image = global::JaldaVia.My.Resources.Resources.OptionsGeneral;
			PictureBox1.Location = new Point(15, 11);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new Size(32, 32);
			PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			PictureBox1.TabIndex = 6;
			PictureBox1.TabStop = false;
			//
			//SpinEditBox1
			//
			SpinEditBox1.DecimalPlaces = 0;
			SpinEditBox1.Description = null;
			SpinEditBox1.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			argMark_Style.Style = argMarkStyle_Style;
			SpinEditBox1.LeftMark = argMark_Style;
			SpinEditBox1.Location = new Point(106, 190);
			SpinEditBox1.Maximum = new decimal(new int[] {
				65535,
				0,
				0,
				0
			});
			SpinEditBox1.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			SpinEditBox1.Name = "SpinEditBox1";
			SpinEditBox1.Prefix = "";
			argMark_Style1.Style = argMarkStyle_Style1;
			SpinEditBox1.RightMark = argMark_Style1;
			argScreenTip_ScreenTip.BackColor = Color.WhiteSmoke;
			argScreenTip_ScreenTip.BorderColor = Color.DarkGray;
			argScreenTip_ScreenTip.FadeColor = Color.White;
			argScreenTip_ScreenTip.Font = new Font("Microsoft Sans Serif", 8.25f);
			argScreenTip_ScreenTip.ForeColor = Color.Black;
			SpinEditBox1.ScreenTip = argScreenTip_ScreenTip;
			SpinEditBox1.Size = new Size(121, 20);
			SpinEditBox1.StickyLabel = argStickyLabel_StickyForm;
			argControlProgressStyle_Sender.BackColor = Color.FromArgb(187, 220, 187);
			argControlProgressStyle_Sender.FadeColor = Color.White;
			argSpinEditBoxStyle_Style.ProgressStyle = argControlProgressStyle_Sender;
			SpinEditBox1.Style = argSpinEditBoxStyle_Style;
			SpinEditBox1.Suffix = "";
			SpinEditBox1.TabIndex = 7;
			SpinEditBox1.Text = "0";
			SpinEditBox1.ThousandsSeparator = false;
			SpinEditBox1.Value = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			//
			//Label2
			//
			Label2.BackColor = Color.Transparent;
			Label2.ForeColor = Color.Black;
			Label2.Location = new Point(31, 164);
			Label2.Name = "Label2";
			Label2.Size = new Size(69, 23);
			argLabelStyle_Sender.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label2.Style = argLabelStyle_Sender;
			Label2.TabIndex = 8;
			Label2.TabStop = false;
			Label2.Text = "Address:";
			//
			//Label3
			//
			Label3.BackColor = Color.Transparent;
			Label3.ForeColor = Color.Black;
			Label3.Location = new Point(31, 193);
			Label3.Name = "Label3";
			Label3.Size = new Size(69, 23);
			argLabelStyle_Sender1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label3.Style = argLabelStyle_Sender1;
			Label3.TabIndex = 10;
			Label3.TabStop = false;
			Label3.Text = "Port:";
			//
			//RadioButton1
			//
			RadioButton1.Checked = true;
			RadioButton1.Description = null;
			RadioButton1.Location = new Point(15, 89);
			RadioButton1.Name = "RadioButton1";
			RadioButton1.Size = new Size(188, 19);
			argCheckBoxStyle_Style.CheckStyle = argCheckSignStyle_Sender;
			argCheckBoxStyle_Style.LabelStyle = argCheckBoxLabelStyle_Sender;
			RadioButton1.Style = argCheckBoxStyle_Style;
			RadioButton1.TabIndex = 11;
			RadioButton1.Text = "Do not use proxy";
			//
			//RadioButton2
			//
			RadioButton2.Description = null;
			RadioButton2.Location = new Point(15, 114);
			RadioButton2.Name = "RadioButton2";
			RadioButton2.Size = new Size(188, 19);
			argCheckBoxStyle_Style1.CheckStyle = argCheckSignStyle_Sender1;
			argCheckBoxStyle_Style1.LabelStyle = argCheckBoxLabelStyle_Sender1;
			RadioButton2.Style = argCheckBoxStyle_Style1;
			RadioButton2.TabIndex = 12;
			RadioButton2.Text = "Auto-detect proxy settings";
			//
			//RadioButton3
			//
			RadioButton3.Description = null;
			RadioButton3.Location = new Point(15, 139);
			RadioButton3.Name = "RadioButton3";
			RadioButton3.Size = new Size(188, 19);
			argCheckBoxStyle_Style2.CheckStyle = argCheckSignStyle_Sender2;
			argCheckBoxStyle_Style2.LabelStyle = argCheckBoxLabelStyle_Sender2;
			RadioButton3.Style = argCheckBoxStyle_Style2;
			RadioButton3.TabIndex = 13;
			RadioButton3.Text = "Manual proxy configuration";
			//
			//EditBox1
			//
			EditBox1.AutoCompleteMode = AutoCompleteMode.None;
			EditBox1.AutoCompleteSource = AutoCompleteSource.None;
			EditBox1.Description = null;
			EditBox1.HintText = "";
			EditBox1.LeftMark.Style = argMarkStyle_Style2;
			EditBox1.Location = new Point(106, 164);
			EditBox1.Name = "EditBox1";
			EditBox1.RightMark.Style = argMarkStyle_Style3;
			argScreenTip_ScreenTip1.BackColor = Color.WhiteSmoke;
			argScreenTip_ScreenTip1.BorderColor = Color.DarkGray;
			argScreenTip_ScreenTip1.FadeColor = Color.White;
			argScreenTip_ScreenTip1.Font = new Font("Microsoft Sans Serif", 8.25f);
			argScreenTip_ScreenTip1.ForeColor = Color.Black;
			EditBox1.ScreenTip = argScreenTip_ScreenTip1;
			EditBox1.Size = new Size(227, 20);
			EditBox1.StickyLabel = argStickyLabel_StickyForm1;
			argEditBoxStyle_Style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			argControlProgressStyle_Sender1.BackColor = Color.FromArgb(187, 220, 187);
			argControlProgressStyle_Sender1.FadeColor = Color.White;
			argEditBoxStyle_Style.ProgressStyle = argControlProgressStyle_Sender1;
			EditBox1.Style = argEditBoxStyle_Style;
			EditBox1.TabIndex = 14;
			//
			//CheckBox1
			//
			CheckBox1.Description = null;
			CheckBox1.Location = new Point(31, 222);
			CheckBox1.Name = "CheckBox1";
			CheckBox1.Size = new Size(196, 20);
			argCheckBoxStyle_Style3.CheckStyle = argCheckSignStyle_Sender3;
			argCheckBoxStyle_Style3.LabelStyle = argCheckBoxLabelStyle_Sender3;
			CheckBox1.Style = argCheckBoxStyle_Style3;
			CheckBox1.TabIndex = 15;
			CheckBox1.Text = "Use authentication";
			//
			//EditBox2
			//
			EditBox2.AutoCompleteMode = AutoCompleteMode.None;
			EditBox2.AutoCompleteSource = AutoCompleteSource.None;
			EditBox2.Description = null;
			EditBox2.HintText = "";
			EditBox2.LeftMark.Style = argMarkStyle_Style4;
			EditBox2.Location = new Point(106, 248);
			EditBox2.Name = "EditBox2";
			EditBox2.RightMark.Style = argMarkStyle_Style5;
			argScreenTip_ScreenTip2.BackColor = Color.WhiteSmoke;
			argScreenTip_ScreenTip2.BorderColor = Color.DarkGray;
			argScreenTip_ScreenTip2.FadeColor = Color.White;
			argScreenTip_ScreenTip2.Font = new Font("Microsoft Sans Serif", 8.25f);
			argScreenTip_ScreenTip2.ForeColor = Color.Black;
			EditBox2.ScreenTip = argScreenTip_ScreenTip2;
			EditBox2.Size = new Size(227, 20);
			EditBox2.StickyLabel = argStickyLabel_StickyForm2;
			argEditBoxStyle_Style1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			argControlProgressStyle_Sender2.BackColor = Color.FromArgb(187, 220, 187);
			argControlProgressStyle_Sender2.FadeColor = Color.White;
			argEditBoxStyle_Style1.ProgressStyle = argControlProgressStyle_Sender2;
			EditBox2.Style = argEditBoxStyle_Style1;
			EditBox2.TabIndex = 16;
			//
			//Label4
			//
			Label4.BackColor = Color.Transparent;
			Label4.ForeColor = Color.Black;
			Label4.Location = new Point(31, 248);
			Label4.Name = "Label4";
			Label4.Size = new Size(69, 23);
			argLabelStyle_Sender2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label4.Style = argLabelStyle_Sender2;
			Label4.TabIndex = 17;
			Label4.TabStop = false;
			Label4.Text = "Domain:";
			//
			//Label5
			//
			Label5.BackColor = Color.Transparent;
			Label5.ForeColor = Color.Black;
			Label5.Location = new Point(31, 277);
			Label5.Name = "Label5";
			Label5.Size = new Size(69, 23);
			argLabelStyle_Sender3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label5.Style = argLabelStyle_Sender3;
			Label5.TabIndex = 18;
			Label5.TabStop = false;
			Label5.Text = "User:";
			//
			//Label6
			//
			Label6.BackColor = Color.Transparent;
			Label6.ForeColor = Color.Black;
			Label6.Location = new Point(31, 306);
			Label6.Name = "Label6";
			Label6.Size = new Size(69, 23);
			argLabelStyle_Sender4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label6.Style = argLabelStyle_Sender4;
			Label6.TabIndex = 19;
			Label6.TabStop = false;
			Label6.Text = "Password";
			//
			//EditBox3
			//
			EditBox3.AutoCompleteMode = AutoCompleteMode.None;
			EditBox3.AutoCompleteSource = AutoCompleteSource.None;
			EditBox3.Description = null;
			EditBox3.HintText = "";
			EditBox3.LeftMark.Style = argMarkStyle_Style6;
			EditBox3.Location = new Point(106, 276);
			EditBox3.Name = "EditBox3";
			EditBox3.RightMark.Style = argMarkStyle_Style7;
			argScreenTip_ScreenTip3.BackColor = Color.WhiteSmoke;
			argScreenTip_ScreenTip3.BorderColor = Color.DarkGray;
			argScreenTip_ScreenTip3.FadeColor = Color.White;
			argScreenTip_ScreenTip3.Font = new Font("Microsoft Sans Serif", 8.25f);
			argScreenTip_ScreenTip3.ForeColor = Color.Black;
			EditBox3.ScreenTip = argScreenTip_ScreenTip3;
			EditBox3.Size = new Size(227, 20);
			EditBox3.StickyLabel = argStickyLabel_StickyForm3;
			argEditBoxStyle_Style2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			argControlProgressStyle_Sender3.BackColor = Color.FromArgb(187, 220, 187);
			argControlProgressStyle_Sender3.FadeColor = Color.White;
			argEditBoxStyle_Style2.ProgressStyle = argControlProgressStyle_Sender3;
			EditBox3.Style = argEditBoxStyle_Style2;
			EditBox3.TabIndex = 20;
			//
			//EditBox4
			//
			EditBox4.AutoCompleteMode = AutoCompleteMode.None;
			EditBox4.AutoCompleteSource = AutoCompleteSource.None;
			EditBox4.Description = null;
			EditBox4.HintText = "";
			EditBox4.LeftMark.Style = argMarkStyle_Style8;
			EditBox4.Location = new Point(106, 302);
			EditBox4.Name = "EditBox4";
			EditBox4.RightMark.Style = argMarkStyle_Style9;
			argScreenTip_ScreenTip4.BackColor = Color.WhiteSmoke;
			argScreenTip_ScreenTip4.BorderColor = Color.DarkGray;
			argScreenTip_ScreenTip4.FadeColor = Color.White;
			argScreenTip_ScreenTip4.Font = new Font("Microsoft Sans Serif", 8.25f);
			argScreenTip_ScreenTip4.ForeColor = Color.Black;
			EditBox4.ScreenTip = argScreenTip_ScreenTip4;
			EditBox4.Size = new Size(227, 20);
			EditBox4.StickyLabel = argStickyLabel_StickyForm4;
			argEditBoxStyle_Style3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			argControlProgressStyle_Sender4.BackColor = Color.FromArgb(187, 220, 187);
			argControlProgressStyle_Sender4.FadeColor = Color.White;
			argEditBoxStyle_Style3.ProgressStyle = argControlProgressStyle_Sender4;
			EditBox4.Style = argEditBoxStyle_Style3;
			EditBox4.TabIndex = 21;
			//
			//Proxy
			//
			AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(EditBox4);
			Controls.Add(EditBox3);
			Controls.Add(Label6);
			Controls.Add(Label5);
			Controls.Add(Label4);
			Controls.Add(EditBox2);
			Controls.Add(CheckBox1);
			Controls.Add(EditBox1);
			Controls.Add(RadioButton3);
			Controls.Add(RadioButton2);
			Controls.Add(RadioButton1);
			Controls.Add(Label3);
			Controls.Add(Label2);
			Controls.Add(SpinEditBox1);
			Controls.Add(PictureBox1);
			Controls.Add(Label1);
			Controls.Add(Header1);
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			Name = "Proxy";
			Size = new Size(500, 343);
			((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)SpinEditBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)Label2).EndInit();
			((System.ComponentModel.ISupportInitialize)Label3).EndInit();
			((System.ComponentModel.ISupportInitialize)RadioButton1).EndInit();
			((System.ComponentModel.ISupportInitialize)RadioButton2).EndInit();
			((System.ComponentModel.ISupportInitialize)RadioButton3).EndInit();
			((System.ComponentModel.ISupportInitialize)EditBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)EditBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)Label4).EndInit();
			((System.ComponentModel.ISupportInitialize)Label5).EndInit();
			((System.ComponentModel.ISupportInitialize)Label6).EndInit();
			((System.ComponentModel.ISupportInitialize)EditBox3).EndInit();
			((System.ComponentModel.ISupportInitialize)EditBox4).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		internal virtual global::ObriRex.EntrySet.Controls.Header Header1 {
			[DebuggerNonUserCode()]
			get { return _Header1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _Header1 = value; }
		}
		private global::ObriRex.EntrySet.Controls.Header _Header1;
		internal virtual System.Windows.Forms.Label Label1 {
			[DebuggerNonUserCode()]
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _Label1 = value; }
		}
		private System.Windows.Forms.Label _Label1;
		internal virtual System.Windows.Forms.PictureBox PictureBox1 {
			[DebuggerNonUserCode()]
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _PictureBox1 = value; }
		}
		private System.Windows.Forms.PictureBox _PictureBox1;
		internal virtual global::ObriRex.EntrySet.Controls.SpinEditBox SpinEditBox1 {
			[DebuggerNonUserCode()]
			get { return _SpinEditBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _SpinEditBox1 = value; }
		}
		private global::ObriRex.EntrySet.Controls.SpinEditBox _SpinEditBox1;
		internal virtual global::ObriRex.EntrySet.Controls.Label Label2 {
			[DebuggerNonUserCode()]
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _Label2 = value; }
		}
		private global::ObriRex.EntrySet.Controls.Label _Label2;
		internal virtual global::ObriRex.EntrySet.Controls.Label Label3 {
			[DebuggerNonUserCode()]
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _Label3 = value; }
		}
		private global::ObriRex.EntrySet.Controls.Label _Label3;
		internal virtual global::ObriRex.EntrySet.Controls.RadioButton RadioButton1 {
			[DebuggerNonUserCode()]
			get { return _RadioButton1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _RadioButton1 = value; }
		}
		private global::ObriRex.EntrySet.Controls.RadioButton _RadioButton1;
		internal virtual global::ObriRex.EntrySet.Controls.RadioButton RadioButton2 {
			[DebuggerNonUserCode()]
			get { return _RadioButton2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _RadioButton2 = value; }
		}
		private global::ObriRex.EntrySet.Controls.RadioButton _RadioButton2;
		internal virtual global::ObriRex.EntrySet.Controls.RadioButton RadioButton3 {
			[DebuggerNonUserCode()]
			get { return _RadioButton3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _RadioButton3 = value; }
		}
		private global::ObriRex.EntrySet.Controls.RadioButton _RadioButton3;
		internal virtual global::ObriRex.EntrySet.Controls.EditBox EditBox1 {
			[DebuggerNonUserCode()]
			get { return _EditBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _EditBox1 = value; }
		}
		private global::ObriRex.EntrySet.Controls.EditBox _EditBox1;
		internal virtual global::ObriRex.EntrySet.Controls.CheckBox CheckBox1 {
			[DebuggerNonUserCode()]
			get { return _CheckBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _CheckBox1 = value; }
		}
		private global::ObriRex.EntrySet.Controls.CheckBox _CheckBox1;
		internal virtual global::ObriRex.EntrySet.Controls.EditBox EditBox2 {
			[DebuggerNonUserCode()]
			get { return _EditBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _EditBox2 = value; }
		}
		private global::ObriRex.EntrySet.Controls.EditBox _EditBox2;
		internal virtual global::ObriRex.EntrySet.Controls.Label Label4 {
			[DebuggerNonUserCode()]
			get { return _Label4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _Label4 = value; }
		}
		private global::ObriRex.EntrySet.Controls.Label _Label4;
		internal virtual global::ObriRex.EntrySet.Controls.Label Label5 {
			[DebuggerNonUserCode()]
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _Label5 = value; }
		}
		private global::ObriRex.EntrySet.Controls.Label _Label5;
		internal virtual global::ObriRex.EntrySet.Controls.Label Label6 {
			[DebuggerNonUserCode()]
			get { return _Label6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _Label6 = value; }
		}
		private global::ObriRex.EntrySet.Controls.Label _Label6;
		internal virtual global::ObriRex.EntrySet.Controls.EditBox EditBox3 {
			[DebuggerNonUserCode()]
			get { return _EditBox3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _EditBox3 = value; }
		}
		private global::ObriRex.EntrySet.Controls.EditBox _EditBox3;
		internal virtual global::ObriRex.EntrySet.Controls.EditBox EditBox4 {
			[DebuggerNonUserCode()]
			get { return _EditBox4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _EditBox4 = value; }
		}
		private global::ObriRex.EntrySet.Controls.EditBox _EditBox4;
	}
}
