/*
 * Builds a borderless dialog for entering an Amazon S3 storage account. It has fields for display
 * name, access key, secret key, bucket, prefix and SSL, plus OK, Cancel and a create-account
 * button. The constructor subscribes the Load handler, and InitializeComponent then builds the
 * control tree: the form holds a ribbon frame, which holds a scrollable panel, then a ribbon
 * panel, then a white bordered panel with the fields. On Load the form and frame get their titles
 * from shared Common strings, and the header picture gets its icon. Cancel is the only button
 * wired here, and it closes the form.
 */
using System;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.EntrySet.Controls;

namespace JaldaVia.UI.StorageAccount
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class CreateAmazonS3: JaldaVia.UI.Base.BaseDialogForm
	{

		[System.Diagnostics.DebuggerNonUserCode()]
		public CreateAmazonS3() : base()
		{
			// Subscribing before InitializeComponent is harmless because Load only fires when the
			// form is first shown. By then RibbonFormCreate and PictureBox1 exist for the handler
			// to use.
			Load += new System.EventHandler(CreateAmazonS3_Load);
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose still runs even if disposing the component
			// container throws.
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Each control sits behind a property like this one. The getter returns the field, and the
		/// setter is marked Synchronized, so assignments lock on the form instance.
		/// </summary>
		internal virtual ObriRex.ActionSet.RibbonUI.RibbonForm RibbonFormCreate {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _RibbonFormCreate; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _RibbonFormCreate = value; }
		}
		private ObriRex.ActionSet.RibbonUI.RibbonForm _RibbonFormCreate;

		/// <summary>
		/// The scrollable panel's InnerControl is RibbonPanelCreate. Both are 454 by 487, the
		/// frame's 457 by 518 client area less its caption strip, which starts at y 28.
		/// </summary>
		internal virtual ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel RibbonScrollablePanelCreate {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _RibbonScrollablePanelCreate; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _RibbonScrollablePanelCreate = value; }
		}
		private ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel _RibbonScrollablePanelCreate;

		internal virtual ObriRex.ActionSet.RibbonUI.RibbonPanel RibbonPanelCreate {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _RibbonPanelCreate; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _RibbonPanelCreate = value; }
		}
		private ObriRex.ActionSet.RibbonUI.RibbonPanel _RibbonPanelCreate;

		internal virtual ObriRex.EntrySet.Controls.Button btnCancel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _btnCancel; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(btnClose_Click);
				if ((_btnCancel != null)) {
					_btnCancel.Click -= handler;
				}
				_btnCancel = value;
				if ((_btnCancel != null)) {
					_btnCancel.Click += handler;
				}
			}
		}
		private ObriRex.EntrySet.Controls.Button _btnCancel;

		internal virtual System.Windows.Forms.Panel Panel1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Panel1; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Panel1 = value; }
		}
		private System.Windows.Forms.Panel _Panel1;

		internal virtual System.Windows.Forms.PictureBox PictureBox1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _PictureBox1; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _PictureBox1 = value; }
		}
		private System.Windows.Forms.PictureBox _PictureBox1;

		internal virtual System.Windows.Forms.Label Label2 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label2; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private System.Windows.Forms.Label _Label2;

		/// <summary>
		/// This button is placed inside Panel1 at y 343, above the hint text in Label3. Nothing in
		/// this code attaches a Click handler to it.
		/// </summary>
		internal virtual ObriRex.EntrySet.Controls.Button Button4 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Button4; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Button4 = value; }
		}
		private ObriRex.EntrySet.Controls.Button _Button4;

		internal virtual System.Windows.Forms.Label Label1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label1; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private System.Windows.Forms.Label _Label1;

		/// <summary>
		/// OK sits at x 281, left of Cancel at 362 on the same row. Its DialogResult is None, so
		/// clicking it does not close the dialog on its own.
		/// </summary>
		internal virtual ObriRex.EntrySet.Controls.Button Button1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Button1; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Button1 = value; }
		}
		private ObriRex.EntrySet.Controls.Button _Button1;

		internal virtual System.Windows.Forms.Label Label3 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label3; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		private System.Windows.Forms.Label _Label3;

		internal virtual ObriRex.EntrySet.Controls.Label Label4 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label4; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
		private ObriRex.EntrySet.Controls.Label _Label4;

		/// <summary>
		/// Inputs are tied to their labels only by matching vertical position in column x 132, with
		/// labels at x 24. EditBox1 (y 92) pairs with Display Name in Label6 (y 93). EditBox2 (y
		/// 120) pairs with Access Key in Label7 (y 121). EditBox3 (y 148) pairs with Secret Key in
		/// Label4 (y 149). Moving one without the other breaks the pairing.
		/// </summary>
		internal virtual ObriRex.EntrySet.Controls.EditBox EditBox1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _EditBox1; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _EditBox1 = value; }
		}
		private ObriRex.EntrySet.Controls.EditBox _EditBox1;

		internal virtual ObriRex.EntrySet.Controls.EditBox EditBox3 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _EditBox3; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _EditBox3 = value; }
		}
		private ObriRex.EntrySet.Controls.EditBox _EditBox3;

		internal virtual ObriRex.EntrySet.Controls.Label Label6 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label6; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label6 = value; }
		}
		private ObriRex.EntrySet.Controls.Label _Label6;

		internal virtual ObriRex.EntrySet.Controls.EditBox EditBox2 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _EditBox2; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _EditBox2 = value; }
		}
		private ObriRex.EntrySet.Controls.EditBox _EditBox2;

		internal virtual ObriRex.EntrySet.Controls.Label Label5 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label5; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		private ObriRex.EntrySet.Controls.Label _Label5;

		/// <summary>
		/// ComboBox1 at y 176 pairs with the Bucket label, Label5 at y 177. ComboBox2 at y 202
		/// pairs with Prefix, Label8 at y 203. Autocomplete is switched off on both.
		/// </summary>
		internal virtual ObriRex.EntrySet.Controls.ComboBox ComboBox1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _ComboBox1; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ComboBox1 = value; }
		}
		private ObriRex.EntrySet.Controls.ComboBox _ComboBox1;

		internal virtual ObriRex.EntrySet.Controls.Label Label7 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label7; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label7 = value; }
		}
		private ObriRex.EntrySet.Controls.Label _Label7;

		internal virtual ObriRex.EntrySet.Controls.ComboBox ComboBox2 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _ComboBox2; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ComboBox2 = value; }
		}
		private ObriRex.EntrySet.Controls.ComboBox _ComboBox2;

		internal virtual ObriRex.EntrySet.Controls.Label Label8 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Label8; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label8 = value; }
		}
		private ObriRex.EntrySet.Controls.Label _Label8;

		/// <summary>
		/// The Use SSL box is in the same x 132 column as the inputs, one row below the prefix box.
		/// </summary>
		internal virtual ObriRex.EntrySet.Controls.CheckBox CheckBox1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _CheckBox1; }
			[DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _CheckBox1 = value; }
		}
		private ObriRex.EntrySet.Controls.CheckBox _CheckBox1;

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateAmazonS3));
            ObriRex.EntrySet.Controls.ButtonStyle style8 = new ObriRex.EntrySet.Controls.ButtonStyle();
            ObriRex.EntrySet.Controls.ButtonStyle style6 = new ObriRex.EntrySet.Controls.ButtonStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle style1 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle1 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle1 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle style2 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Mark Mark1 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle7 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark Mark2 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle8 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip screenTip1 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel1 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.ComboBoxStyle style3 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleList1 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
            ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItem1 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
            ObriRex.EntrySet.Controls.ControlProgressStyle progressStyle1 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            ObriRex.EntrySet.Controls.LabelStyle style9 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Mark Mark3 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle9 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark Mark4 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle10 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip screenTip2 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel2 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.ComboBoxStyle style14 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleList2 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
            ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItem2 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
            ObriRex.EntrySet.Controls.ControlProgressStyle progressStyle2 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            ObriRex.EntrySet.MarkStyle MarkStyle1 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.MarkStyle MarkStyle2 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip screenTip3 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel3 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle style4 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Controls.ControlProgressStyle progressStyle3 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            ObriRex.EntrySet.Controls.LabelStyle style5 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.MarkStyle MarkStyle3 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.MarkStyle MarkStyle4 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip screenTip4 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel4 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle style12 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Controls.ControlProgressStyle progressStyle4 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            ObriRex.EntrySet.Controls.LabelStyle style10 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.MarkStyle MarkStyle5 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.MarkStyle MarkStyle6 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip screenTip5 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel5 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle style13 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Controls.ControlProgressStyle progressStyle5 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            ObriRex.EntrySet.Controls.LabelStyle style11 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.ButtonStyle style7 = new ObriRex.EntrySet.Controls.ButtonStyle();
            this.RibbonFormCreate = new ObriRex.ActionSet.RibbonUI.RibbonForm();
            this.RibbonScrollablePanelCreate = new ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel();
            this.RibbonPanelCreate = new ObriRex.ActionSet.RibbonUI.RibbonPanel();
            this.CheckBox1 = new ObriRex.EntrySet.Controls.CheckBox();
            this.Label8 = new ObriRex.EntrySet.Controls.Label();
            this.ComboBox2 = new ObriRex.EntrySet.Controls.ComboBox();
            this.Label7 = new ObriRex.EntrySet.Controls.Label();
            this.ComboBox1 = new ObriRex.EntrySet.Controls.ComboBox();
            this.EditBox3 = new ObriRex.EntrySet.Controls.EditBox();
            this.Label6 = new ObriRex.EntrySet.Controls.Label();
            this.EditBox2 = new ObriRex.EntrySet.Controls.EditBox();
            this.Label5 = new ObriRex.EntrySet.Controls.Label();
            this.EditBox1 = new ObriRex.EntrySet.Controls.EditBox();
            this.Label4 = new ObriRex.EntrySet.Controls.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnCancel = new ObriRex.EntrySet.Controls.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Button4 = new ObriRex.EntrySet.Controls.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Button1 = new ObriRex.EntrySet.Controls.Button();


            ((System.ComponentModel.ISupportInitialize)this.RibbonFormCreate).BeginInit();
            this.RibbonFormCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanelCreate).BeginInit();
            this.RibbonPanelCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.Label8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ComboBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.EditBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.EditBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.EditBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCancel).BeginInit();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Button4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Button1).BeginInit();
            this.SuspendLayout();
			// 
			// RibbonFormCreate
			// 
			this.RibbonFormCreate.ClientContainer = this.RibbonScrollablePanelCreate;
			this.RibbonFormCreate.Controls.Add(this.RibbonScrollablePanelCreate);
			this.RibbonFormCreate.Cursor = System.Windows.Forms.Cursors.Default;
			this.RibbonFormCreate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RibbonFormCreate.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.FormColored;
			this.RibbonFormCreate.Icon = ((System.Drawing.Image)(resources.GetObject("RibbonFormCreate.Icon")));
			this.RibbonFormCreate.Location = new System.Drawing.Point(0, 0);
			this.RibbonFormCreate.Name = "RibbonFormCreate";
			this.RibbonFormCreate.ShowButtonBar = false;
			this.RibbonFormCreate.ShowMaximizeButton = false;
			this.RibbonFormCreate.ShowMinimizeButton = false;
			this.RibbonFormCreate.ShowResizeHandler = false;
			this.RibbonFormCreate.Size = new System.Drawing.Size(457, 518);
			this.RibbonFormCreate.TabIndex = 0;
			// 
			// RibbonScrollablePanelCreate
			// 
			this.RibbonScrollablePanelCreate.BackColor = System.Drawing.Color.Transparent;
			this.RibbonScrollablePanelCreate.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.FormColored;
			this.RibbonScrollablePanelCreate.InnerControl = this.RibbonPanelCreate;
			this.RibbonScrollablePanelCreate.Location = new System.Drawing.Point(1, 28);
			this.RibbonScrollablePanelCreate.Name = "RibbonScrollablePanelCreate";
			this.RibbonScrollablePanelCreate.Size = new System.Drawing.Size(454, 487);
			this.RibbonScrollablePanelCreate.TabIndex = 1;
			// 
			// RibbonPanelCreate
			// 
			this.RibbonPanelCreate.BackColor = System.Drawing.Color.Transparent;
            this.RibbonPanelCreate.Controls.Add(this.Button1);
			this.RibbonPanelCreate.Controls.Add(this.btnCancel);
			this.RibbonPanelCreate.Controls.Add(this.Panel1);
			this.RibbonPanelCreate.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.FormColored;
			this.RibbonPanelCreate.Location = new System.Drawing.Point(0, 0);
			this.RibbonPanelCreate.Name = "RibbonPanelCreate";
			this.RibbonPanelCreate.Size = new System.Drawing.Size(454, 487);
			this.RibbonPanelCreate.TabIndex = 0;
			// 
			// CheckBox1
			// 
			this.CheckBox1.Description = null;
			this.CheckBox1.Location = new System.Drawing.Point(132, 239);
			this.CheckBox1.Name = "CheckBox1";
			this.CheckBox1.Size = new System.Drawing.Size(85, 19);
            style1.CheckStyle = checkSignStyle1;
            style1.LabelStyle = checkBoxLabelStyle1;
            this.CheckBox1.Style = style1;
			this.CheckBox1.TabIndex = 28;
			this.CheckBox1.Text = "Use SSL";
			// 
			// Label8
			// 
			this.Label8.BackColor = System.Drawing.Color.Transparent;
			this.Label8.ForeColor = System.Drawing.Color.Black;
			this.Label8.Location = new System.Drawing.Point(24, 203);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(101, 20);
            style2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.Style = style2;
			this.Label8.TabIndex = 27;
			this.Label8.TabStop = false;
			this.Label8.Text = "Prefix:";
			// 
			// ComboBox2
			// 
			this.ComboBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.ComboBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.ComboBox2.Description = null;
            Mark1.Style = MarkStyle7;
            this.ComboBox2.LeftMark = Mark1;
			this.ComboBox2.Location = new System.Drawing.Point(132, 202);
			this.ComboBox2.Name = "ComboBox2";
			Mark2.Style = MarkStyle8;
			this.ComboBox2.RightMark = Mark2;
            screenTip1.BackColor = System.Drawing.Color.WhiteSmoke;
            screenTip1.BorderColor = System.Drawing.Color.DarkGray;
            screenTip1.FadeColor = System.Drawing.Color.White;
            screenTip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            screenTip1.ForeColor = System.Drawing.Color.Black;
            this.ComboBox2.ScreenTip = screenTip1;
			this.ComboBox2.Size = new System.Drawing.Size(223, 20);
			this.ComboBox2.StickyLabel = StickyLabel1;
            comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
            style3.ListStyle = comboBoxStyleList1;
            progressStyle1.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            progressStyle1.FadeColor = System.Drawing.Color.White;
            style3.ProgressStyle = progressStyle1;
            this.ComboBox2.Style = style3;
			this.ComboBox2.TabIndex = 26;
			// 
			// Label7
			// 
			this.Label7.BackColor = System.Drawing.Color.Transparent;
			this.Label7.ForeColor = System.Drawing.Color.Black;
			this.Label7.Location = new System.Drawing.Point(24, 121);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(101, 20);
            style9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label7.Style = style9;
			this.Label7.TabIndex = 25;
			this.Label7.TabStop = false;
			this.Label7.Text = "Access Key:";
			// 
			// ComboBox1
			// 
			this.ComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.ComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.ComboBox1.Description = null;
            Mark3.Style = MarkStyle9;
            this.ComboBox1.LeftMark = Mark3;
			this.ComboBox1.Location = new System.Drawing.Point(132, 176);
			this.ComboBox1.Name = "ComboBox1";
			Mark4.Style = MarkStyle10;
			this.ComboBox1.RightMark = Mark4;
            screenTip2.BackColor = System.Drawing.Color.WhiteSmoke;
            screenTip2.BorderColor = System.Drawing.Color.DarkGray;
            screenTip2.FadeColor = System.Drawing.Color.White;
            screenTip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            screenTip2.ForeColor = System.Drawing.Color.Black;
            this.ComboBox1.ScreenTip = screenTip2;
			this.ComboBox1.Size = new System.Drawing.Size(223, 20);
			this.ComboBox1.StickyLabel = StickyLabel2;
            comboBoxStyleList2.ItemStyle = comboBoxStyleListItem2;
            style14.ListStyle = comboBoxStyleList2;
            progressStyle2.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            progressStyle2.FadeColor = System.Drawing.Color.White;
            style14.ProgressStyle = progressStyle2;
            this.ComboBox1.Style = style14;
			this.ComboBox1.TabIndex = 24;
			// 
			// EditBox3
			// 
			this.EditBox3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.EditBox3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.EditBox3.Description = null;
			this.EditBox3.HintText = "";
			this.EditBox3.LeftMark.Style = MarkStyle1;
			this.EditBox3.Location = new System.Drawing.Point(132, 148);
			this.EditBox3.Name = "EditBox3";
			this.EditBox3.RightMark.Style = MarkStyle2;
            screenTip3.BackColor = System.Drawing.Color.WhiteSmoke;
            screenTip3.BorderColor = System.Drawing.Color.DarkGray;
            screenTip3.FadeColor = System.Drawing.Color.White;
            screenTip3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            screenTip3.ForeColor = System.Drawing.Color.Black;
            this.EditBox3.ScreenTip = screenTip3;
			this.EditBox3.Size = new System.Drawing.Size(223, 20);
			this.EditBox3.StickyLabel = StickyLabel3;
            style4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            progressStyle3.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            progressStyle3.FadeColor = System.Drawing.Color.White;
            style4.ProgressStyle = progressStyle3;
            this.EditBox3.Style = style4;
			this.EditBox3.TabIndex = 23;
			// 
			// Label6
			// 
			this.Label6.BackColor = System.Drawing.Color.Transparent;
			this.Label6.ForeColor = System.Drawing.Color.Black;
			this.Label6.Location = new System.Drawing.Point(24, 93);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(101, 20);
            style5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.Style = style5;
			this.Label6.TabIndex = 22;
			this.Label6.TabStop = false;
			this.Label6.Text = "Display Name:";
			// 
			// EditBox2
			// 
			this.EditBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.EditBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.EditBox2.Description = null;
			this.EditBox2.HintText = "";
			this.EditBox2.LeftMark.Style = MarkStyle3;
			this.EditBox2.Location = new System.Drawing.Point(132, 120);
			this.EditBox2.Name = "EditBox2";
			this.EditBox2.RightMark.Style = MarkStyle4;
            screenTip4.BackColor = System.Drawing.Color.WhiteSmoke;
            screenTip4.BorderColor = System.Drawing.Color.DarkGray;
            screenTip4.FadeColor = System.Drawing.Color.White;
            screenTip4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            screenTip4.ForeColor = System.Drawing.Color.Black;
            this.EditBox2.ScreenTip = screenTip4;
			this.EditBox2.Size = new System.Drawing.Size(223, 20);
			this.EditBox2.StickyLabel = StickyLabel4;
            style12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            progressStyle4.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            progressStyle4.FadeColor = System.Drawing.Color.White;
            style12.ProgressStyle = progressStyle4;
            this.EditBox2.Style = style12;
			this.EditBox2.TabIndex = 21;
			// 
			// Label5
			// 
			this.Label5.BackColor = System.Drawing.Color.Transparent;
			this.Label5.ForeColor = System.Drawing.Color.Black;
			this.Label5.Location = new System.Drawing.Point(24, 177);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(101, 20);
            style10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.Style = style10;
			this.Label5.TabIndex = 20;
			this.Label5.TabStop = false;
			this.Label5.Text = "Bucket:";
			// 
			// EditBox1
			// 
			this.EditBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.EditBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.EditBox1.Description = null;
			this.EditBox1.HintText = "";
			this.EditBox1.LeftMark.Style = MarkStyle5;
			this.EditBox1.Location = new System.Drawing.Point(132, 92);
			this.EditBox1.Name = "EditBox1";
			this.EditBox1.RightMark.Style = MarkStyle6;
            screenTip5.BackColor = System.Drawing.Color.WhiteSmoke;
            screenTip5.BorderColor = System.Drawing.Color.DarkGray;
            screenTip5.FadeColor = System.Drawing.Color.White;
            screenTip5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            screenTip5.ForeColor = System.Drawing.Color.Black;
            this.EditBox1.ScreenTip = screenTip5;
			this.EditBox1.Size = new System.Drawing.Size(223, 20);
			this.EditBox1.StickyLabel = StickyLabel5;
            style13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            progressStyle5.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            progressStyle5.FadeColor = System.Drawing.Color.White;
            style13.ProgressStyle = progressStyle5;
            this.EditBox1.Style = style13;
			this.EditBox1.TabIndex = 19;
			// 
			// Label4
			// 
			this.Label4.BackColor = System.Drawing.Color.Transparent;
			this.Label4.ForeColor = System.Drawing.Color.Black;
			this.Label4.Location = new System.Drawing.Point(24, 149);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(101, 20);
            style11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.Style = style11;
			this.Label4.TabIndex = 18;
			this.Label4.TabStop = false;
			this.Label4.Text = "Secret Key:";
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.Color.Transparent;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label3.Location = new System.Drawing.Point(10, 369);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(364, 38);
			this.Label3.TabIndex = 17;
			this.Label3.Text = "If you dont have a Amazon S3 Account, first create an S3 account with Amazon";
			// 
			// btnCancel
			// 
			this.btnCancel.Description = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.Location = new System.Drawing.Point(362, 445);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
            style6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Style = style6;
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// Panel1
			// 
			this.Panel1.BackColor = System.Drawing.Color.White;
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.CheckBox1);
			this.Panel1.Controls.Add(this.Label8);
			this.Panel1.Controls.Add(this.ComboBox2);
			this.Panel1.Controls.Add(this.Label7);
			this.Panel1.Controls.Add(this.ComboBox1);
			this.Panel1.Controls.Add(this.EditBox3);
			this.Panel1.Controls.Add(this.Label6);
			this.Panel1.Controls.Add(this.EditBox2);
			this.Panel1.Controls.Add(this.Label5);
			this.Panel1.Controls.Add(this.EditBox1);
			this.Panel1.Controls.Add(this.Label4);
			this.Panel1.Controls.Add(this.Label3);
			this.Panel1.Controls.Add(this.PictureBox1);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.Button4);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Location = new System.Drawing.Point(11, 25);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(426, 414);
			this.Panel1.TabIndex = 17;
			// 
			// PictureBox1
			// 
			this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.PictureBox1.Location = new System.Drawing.Point(13, 12);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(48, 48);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.PictureBox1.TabIndex = 16;
			this.PictureBox1.TabStop = false;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label2.Location = new System.Drawing.Point(66, 18);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(199, 20);
			this.Label2.TabIndex = 15;
			this.Label2.Text = "Amazon S3 Account setup";
			// 
			// Button4
			// 
			this.Button4.Description = null;
			this.Button4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Button4.Location = new System.Drawing.Point(13, 343);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(164, 23);
            style7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button4.Style = style7;
			this.Button4.TabIndex = 14;
			this.Button4.Text = "Create Amazon S3 Account";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.Location = new System.Drawing.Point(67, 41);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(237, 15);
			this.Label1.TabIndex = 10;
			this.Label1.Text = "Setup your Amazon S3 account for backup";
			// 
			// Button1
			// 
			this.Button1.Description = null;
			this.Button1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Button1.Location = new System.Drawing.Point(281, 445);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 23);
            style8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button1.Style = style8;
			this.Button1.TabIndex = 4;
			this.Button1.Text = "OK";
			// 
			// CreateAmazonS3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(457, 518);
			this.Controls.Add(this.RibbonFormCreate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateAmazonS3";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CreateStorageAccount";

			((System.ComponentModel.ISupportInitialize)this.RibbonFormCreate).EndInit();
			this.RibbonFormCreate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanelCreate).EndInit();
			this.RibbonPanelCreate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Label8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ComboBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Label7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ComboBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditBox3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Label6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Label5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Label4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnCancel).EndInit();
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Button4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Button1).EndInit();
			this.ResumeLayout(false);

        }
        #region
        /// <summary>
        /// Designer code leaves both titles and the header image unset, so they only appear once
        /// this handler has run.
        /// </summary>
        void CreateAmazonS3_Load(object sender, System.EventArgs e)
        {
            // The outer form has no border, so its own title bar is not drawn. This replaces the
            // designer's "CreateStorageAccount" text. The ribbon frame, which fills the form and
            // shows its own icon, gets a separate title on the next line.
            this.Text = JaldaVia.UI.Base.Common.TitleBackupWizardDialog;
            this.RibbonFormCreate.Text = JaldaVia.UI.Base.Common.TitleCreateAmazonS3Dialog;
            // The picture box is 48 by 48 and centres its image, so a 48-pixel icon fills it
            // exactly.
            PictureBox1.Image = JaldaVia.My.Resources.Resources.amazon_s3_icon48;
        }
        #endregion

        /// <summary>
        /// This is reached only through the btnCancel property setter. Cancel's DialogResult is
        /// None, so this handler is what closes the form.
        /// </summary>
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            // If the form was shown with ShowDialog, Close leaves its DialogResult as Cancel,
            // because no button sets another value.
            this.Close();
        }
    }

}
