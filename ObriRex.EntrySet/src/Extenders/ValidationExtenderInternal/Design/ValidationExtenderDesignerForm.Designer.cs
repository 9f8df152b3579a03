namespace ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design;
    using ObriRex.EntrySet.Extenders.NotifyWindow;
    using Label = ObriRex.EntrySet.Extenders.Label;

    [Serializable()]
    [DesignTimeVisible(false), ToolboxItem(false)]
	internal class ValidationExtenderDesignerForm: VisualExtenderDesignerForm
	{
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox chkCollapseOnLeave;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton imageButton1;
        private System.Windows.Forms.Label lblCaption;
        private bool m_Internal;
        private ObriRex.EntrySet.Extenders.ValidationExtender.ValidationExtender m_Extender;
        private ValidationExtenderDesigner m_Designer;
        private Control m_SelectedControl;
        private Point m_LastMouse;
        private bool m_Move;
        private System.Windows.Forms.Label label12;
        private TextBox txtItemName;
        private TextBox txtDefaultErrorText;
        private TextBox txtValueProperty;
        private TextBox txtItemId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CompareValidatorEditCtrl compareValidatorEditCtrl1;
        private Label lblLength;
        private Label lblExpression;
        private Label lblCompare;
        private Label lblDataType;
        private DataTypeValidatorEditCtrl dataTypeValidatorEditCtrl1;
        private ExpressionValidatorEditCtrl expressionValidatorEditCtrl1;
        private LengthValidatorEditCtrl lengthValidatorEditCtrl1;
        private Label lblList;
        private ListValidatorEditCtrl listValidatorEditCtrl1;
        private Label lblRange;
        private RangeValidatorEditCtrl rangeValidatorEditCtrl1;
        private Label lblRequired;
        private RequiredValidatorEditCtrl requiredValidatorEditCtrl1;

    private System.ComponentModel.Container components = null;
    private NotifyTipWindow m_NotifyWindow;

		public ValidationExtenderDesignerForm()
		{
			//
			// Required for Windows Form Designer support
			//
        InitializeComponent();
		}
		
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
    private void InitializeComponent()
    {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ValidationExtenderDesignerForm));
        ObriRex.EntrySet.Extenders.LabelStyle labelStyle1 = new ObriRex.EntrySet.Extenders.LabelStyle();
        ObriRex.EntrySet.Extenders.LabelStyle labelStyle2 = new ObriRex.EntrySet.Extenders.LabelStyle();
        ObriRex.EntrySet.Extenders.LabelStyle labelStyle3 = new ObriRex.EntrySet.Extenders.LabelStyle();
        ObriRex.EntrySet.Extenders.LabelStyle labelStyle4 = new ObriRex.EntrySet.Extenders.LabelStyle();
        ObriRex.EntrySet.Extenders.LabelStyle labelStyle5 = new ObriRex.EntrySet.Extenders.LabelStyle();
        ObriRex.EntrySet.Extenders.LabelStyle labelStyle6 = new ObriRex.EntrySet.Extenders.LabelStyle();
        ObriRex.EntrySet.Extenders.LabelStyle labelStyle7 = new ObriRex.EntrySet.Extenders.LabelStyle();
        this.chkCollapseOnLeave = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox();
        this.lblCaption = new System.Windows.Forms.Label();
        this.imageButton1 = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
        this.label12 = new System.Windows.Forms.Label();
        this.txtItemName = new System.Windows.Forms.TextBox();
        this.txtDefaultErrorText = new System.Windows.Forms.TextBox();
        this.txtValueProperty = new System.Windows.Forms.TextBox();
        this.txtItemId = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.compareValidatorEditCtrl1 = new ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design.CompareValidatorEditCtrl();
        this.lblLength = new Label();
        this.lblExpression = new Label();
        this.lblCompare = new Label();
        this.lblDataType = new Label();
        this.lblList = new Label();
        this.lblRange = new Label();
        this.lblRequired = new Label();
        this.dataTypeValidatorEditCtrl1 = new DataTypeValidatorEditCtrl();
        this.expressionValidatorEditCtrl1 = new ExpressionValidatorEditCtrl();
        this.lengthValidatorEditCtrl1 = new LengthValidatorEditCtrl();
        this.listValidatorEditCtrl1 = new ListValidatorEditCtrl();
        this.rangeValidatorEditCtrl1 = new RangeValidatorEditCtrl();
        this.requiredValidatorEditCtrl1 = new RequiredValidatorEditCtrl();
        this.SuspendLayout();
        // 
        // chkCollapseOnLeave
        // 
        this.chkCollapseOnLeave.BackColor = System.Drawing.Color.Transparent;
        this.chkCollapseOnLeave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.BackgroundImage")));
        this.chkCollapseOnLeave.Checked = true;
        this.chkCollapseOnLeave.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkCollapseOnLeave.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageChecked")));
        this.chkCollapseOnLeave.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageUnchecked")));
        this.chkCollapseOnLeave.Location = new System.Drawing.Point(395, 3);
        this.chkCollapseOnLeave.Name = "chkCollapseOnLeave";
        this.chkCollapseOnLeave.Size = new System.Drawing.Size(13, 12);
        this.chkCollapseOnLeave.TabIndex = 99;
        // 
        // lblCaption
        // 
        this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lblCaption.BackColor = System.Drawing.Color.Transparent;
        this.lblCaption.ForeColor = System.Drawing.Color.White;
        this.lblCaption.Location = new System.Drawing.Point(3, 338);
        this.lblCaption.Name = "lblCaption";
        this.lblCaption.Size = new System.Drawing.Size(419, 14);
        this.lblCaption.TabIndex = 97;
        this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // imageButton1
        // 
        this.imageButton1.BackColor = System.Drawing.Color.Transparent;
        this.imageButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.BackgroundImage")));
        this.imageButton1.ImageChecked = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageChecked")));
        this.imageButton1.ImageHover = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageHover")));
        this.imageButton1.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageUnchecked")));
        this.imageButton1.Location = new System.Drawing.Point(410, 3);
        this.imageButton1.Name = "imageButton1";
        this.imageButton1.PaintText = false;
        this.imageButton1.Pressed = false;
        this.imageButton1.Size = new System.Drawing.Size(13, 12);
        this.imageButton1.TabIndex = 96;
        this.imageButton1.Text = "imageButton1";
        this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
        // 
        // label12
        // 
        this.label12.BackColor = System.Drawing.Color.Transparent;
        this.label12.ForeColor = System.Drawing.Color.White;
        this.label12.Location = new System.Drawing.Point(6, 3);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(386, 14);
        this.label12.TabIndex = 98;
        this.label12.Text = "Validator Visual Editor";
        this.label12.MouseEnter += new System.EventHandler(this.label12_MouseEnter);
        this.label12.MouseUp += new MouseEventHandler(this.label12_MouseUp);
        this.label12.MouseMove += new MouseEventHandler(this.label12_MouseMove);
        this.label12.MouseDown += new MouseEventHandler(this.label12_MouseDown);
        // 
        // txtItemName
        // 
        this.txtItemName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtItemName.Location = new System.Drawing.Point(96, 51);
        this.txtItemName.Multiline = true;
        this.txtItemName.Name = "txtItemName";
        this.txtItemName.Size = new System.Drawing.Size(140, 16);
        this.txtItemName.TabIndex = 1;
        this.txtItemName.Text = "";
        this.txtItemName.TextChanged += new System.EventHandler(this.txtItemName_TextChanged);
        // 
        // txtDefaultErrorText
        // 
        this.txtDefaultErrorText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtDefaultErrorText.Location = new System.Drawing.Point(96, 71);
        this.txtDefaultErrorText.Multiline = true;
        this.txtDefaultErrorText.Name = "txtDefaultErrorText";
        this.txtDefaultErrorText.Size = new System.Drawing.Size(320, 48);
        this.txtDefaultErrorText.TabIndex = 3;
        this.txtDefaultErrorText.Text = "";
        this.txtDefaultErrorText.TextChanged += new System.EventHandler(this.txtDefaultErrorText_TextChanged);
        // 
        // txtValueProperty
        // 
        this.txtValueProperty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtValueProperty.Location = new System.Drawing.Point(320, 51);
        this.txtValueProperty.Multiline = true;
        this.txtValueProperty.Name = "txtValueProperty";
        this.txtValueProperty.Size = new System.Drawing.Size(96, 16);
        this.txtValueProperty.TabIndex = 2;
        this.txtValueProperty.Text = "";
        this.txtValueProperty.TextChanged += new System.EventHandler(this.txtValueProperty_TextChanged);
        // 
        // txtItemId
        // 
        this.txtItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtItemId.Location = new System.Drawing.Point(96, 31);
        this.txtItemId.Multiline = true;
        this.txtItemId.Name = "txtItemId";
        this.txtItemId.Size = new System.Drawing.Size(140, 16);
        this.txtItemId.TabIndex = 0;
        this.txtItemId.Text = "";
        this.txtItemId.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
        // 
        // label5
        // 
        this.label5.BackColor = System.Drawing.Color.Transparent;
        this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
        this.label5.Location = new System.Drawing.Point(58, 33);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(37, 13);
        this.label5.TabIndex = 104;
        this.label5.Text = "ItemId";
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
        this.label1.Location = new System.Drawing.Point(39, 51);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(56, 13);
        this.label1.TabIndex = 105;
        this.label1.Text = "ItemName";
        // 
        // label2
        // 
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
        this.label2.Location = new System.Drawing.Point(243, 51);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(76, 13);
        this.label2.TabIndex = 106;
        this.label2.Text = "ValueProperty";
        // 
        // label3
        // 
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
        this.label3.Location = new System.Drawing.Point(8, 89);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(87, 13);
        this.label3.TabIndex = 107;
        this.label3.Text = "DefaultErrorText";
        // 
        // compareValidatorEditCtrl1
        // 
        this.compareValidatorEditCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.compareValidatorEditCtrl1.Location = new System.Drawing.Point(10, 145);
        this.compareValidatorEditCtrl1.Name = "compareValidatorEditCtrl1";
        this.compareValidatorEditCtrl1.Size = new System.Drawing.Size(400, 191);
        this.compareValidatorEditCtrl1.TabIndex = 108;
        // 
        // lblLength
        // 
        this.lblLength.AutoSize = false;
        this.lblLength.BackColor = System.Drawing.Color.Transparent;
        this.lblLength.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.lblLength.Location = new System.Drawing.Point(200, 130);
        this.lblLength.Name = "lblLength";
        this.lblLength.Size = new System.Drawing.Size(51, 18);
        labelStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
        labelStyle1.BorderColor = System.Drawing.Color.DarkBlue;
        labelStyle1.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
        labelStyle1.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(68)))), ((int)(((byte)(149)))));
        labelStyle1.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        labelStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        labelStyle1.Shape = ObriRex.EntrySet.Shape.Classic;
        labelStyle1.UnderlineColor = System.Drawing.Color.Red;
        labelStyle1.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
        this.lblLength.Style = labelStyle1;
        this.lblLength.TabIndex = 112;
        this.lblLength.TabStop = false;
        this.lblLength.Tag = "Length";
        this.lblLength.Text = "Length";
        this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblLength.Underline = false;
        this.lblLength.Click += new System.EventHandler(this.OnEditCtrlSelected);
        // 
        // lblExpression
        // 
        this.lblExpression.AutoSize = false;
        this.lblExpression.BackColor = System.Drawing.Color.Transparent;
        this.lblExpression.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblExpression.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.lblExpression.Location = new System.Drawing.Point(131, 130);
        this.lblExpression.Name = "lblExpression";
        this.lblExpression.Size = new System.Drawing.Size(68, 18);
        labelStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
        labelStyle2.BorderColor = System.Drawing.Color.DarkBlue;
        labelStyle2.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
        labelStyle2.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(68)))), ((int)(((byte)(149)))));
        labelStyle2.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        labelStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        labelStyle2.Shape = ObriRex.EntrySet.Shape.Classic;
        labelStyle2.UnderlineColor = System.Drawing.Color.Red;
        labelStyle2.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
        this.lblExpression.Style = labelStyle2;
        this.lblExpression.TabIndex = 111;
        this.lblExpression.TabStop = false;
        this.lblExpression.Tag = "Expression";
        this.lblExpression.Text = "Expression";
        this.lblExpression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblExpression.Underline = false;
        this.lblExpression.Click += new System.EventHandler(this.OnEditCtrlSelected);
        // 
        // lblCompare
        // 
        this.lblCompare.AutoSize = false;
        this.lblCompare.BackColor = System.Drawing.Color.Transparent;
        this.lblCompare.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblCompare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.lblCompare.Location = new System.Drawing.Point(8, 130);
        this.lblCompare.Name = "lblCompare";
        this.lblCompare.Size = new System.Drawing.Size(61, 18);
        labelStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
        labelStyle3.BorderColor = System.Drawing.Color.DarkBlue;
        labelStyle3.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
        labelStyle3.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(68)))), ((int)(((byte)(149)))));
        labelStyle3.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        labelStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        labelStyle3.Shape = ObriRex.EntrySet.Shape.Classic;
        labelStyle3.UnderlineColor = System.Drawing.Color.Red;
        labelStyle3.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
        this.lblCompare.Style = labelStyle3;
        this.lblCompare.TabIndex = 109;
        this.lblCompare.TabStop = false;
        this.lblCompare.Tag = "Compare";
        this.lblCompare.Text = "Compare";
        this.lblCompare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblCompare.Underline = false;
        this.lblCompare.Click += new System.EventHandler(this.OnEditCtrlSelected);
        // 
        // lblDataType
        // 
        this.lblDataType.AutoSize = false;
        this.lblDataType.BackColor = System.Drawing.Color.Transparent;
        this.lblDataType.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblDataType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.lblDataType.Location = new System.Drawing.Point(70, 130);
        this.lblDataType.Name = "lblDataType";
        this.lblDataType.Size = new System.Drawing.Size(60, 18);
        labelStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
        labelStyle4.BorderColor = System.Drawing.Color.DarkBlue;
        labelStyle4.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
        labelStyle4.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(68)))), ((int)(((byte)(149)))));
        labelStyle4.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        labelStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        labelStyle4.Shape = ObriRex.EntrySet.Shape.Classic;
        labelStyle4.UnderlineColor = System.Drawing.Color.Red;
        labelStyle4.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
        this.lblDataType.Style = labelStyle4;
        this.lblDataType.TabIndex = 110;
        this.lblDataType.TabStop = false;
        this.lblDataType.Tag = "DataType";
        this.lblDataType.Text = "DataType";
        this.lblDataType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblDataType.Underline = false;
        this.lblDataType.Click += new System.EventHandler(this.OnEditCtrlSelected);
        // 
        // lblList
        // 
        this.lblList.AutoSize = false;
        this.lblList.BackColor = System.Drawing.Color.Transparent;
        this.lblList.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.lblList.Location = new System.Drawing.Point(252, 130);
        this.lblList.Name = "lblList";
        this.lblList.Size = new System.Drawing.Size(44, 18);
        labelStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
        labelStyle5.BorderColor = System.Drawing.Color.DarkBlue;
        labelStyle5.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
        labelStyle5.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(68)))), ((int)(((byte)(149)))));
        labelStyle5.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        labelStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        labelStyle5.Shape = ObriRex.EntrySet.Shape.Classic;
        labelStyle5.UnderlineColor = System.Drawing.Color.Red;
        labelStyle5.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
        this.lblList.Style = labelStyle5;
        this.lblList.TabIndex = 113;
        this.lblList.TabStop = false;
        this.lblList.Tag = "List";
        this.lblList.Text = "List";
        this.lblList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblList.Underline = false;
        this.lblList.Click += new System.EventHandler(this.OnEditCtrlSelected);
        // 
        // lblRange
        // 
        this.lblRange.AutoSize = false;
        this.lblRange.BackColor = System.Drawing.Color.Transparent;
        this.lblRange.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.lblRange.Location = new System.Drawing.Point(297, 130);
        this.lblRange.Name = "lblRange";
        this.lblRange.Size = new System.Drawing.Size(54, 18);
        labelStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
        labelStyle6.BorderColor = System.Drawing.Color.DarkBlue;
        labelStyle6.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
        labelStyle6.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(68)))), ((int)(((byte)(149)))));
        labelStyle6.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        labelStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        labelStyle6.Shape = ObriRex.EntrySet.Shape.Classic;
        labelStyle6.UnderlineColor = System.Drawing.Color.Red;
        labelStyle6.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
        this.lblRange.Style = labelStyle6;
        this.lblRange.TabIndex = 114;
        this.lblRange.TabStop = false;
        this.lblRange.Tag = "Range";
        this.lblRange.Text = "Range";
        this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblRange.Underline = false;
        this.lblRange.Click += new System.EventHandler(this.OnEditCtrlSelected);
        // 
        // lblRequired
        // 
        this.lblRequired.AutoSize = false;
        this.lblRequired.BackColor = System.Drawing.Color.Transparent;
        this.lblRequired.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblRequired.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.lblRequired.Location = new System.Drawing.Point(352, 130);
        this.lblRequired.Name = "lblRequired";
        this.lblRequired.Size = new System.Drawing.Size(58, 18);
        labelStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
        labelStyle7.BorderColor = System.Drawing.Color.DarkBlue;
        labelStyle7.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
        labelStyle7.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(68)))), ((int)(((byte)(149)))));
        labelStyle7.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        labelStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        labelStyle7.Shape = ObriRex.EntrySet.Shape.Classic;
        labelStyle7.UnderlineColor = System.Drawing.Color.Red;
        labelStyle7.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
        this.lblRequired.Style = labelStyle7;
        this.lblRequired.TabIndex = 115;
        this.lblRequired.TabStop = false;
        this.lblRequired.Tag = "Required";
        this.lblRequired.Text = "Required";
        this.lblRequired.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblRequired.Underline = false;
        this.lblRequired.Click += new System.EventHandler(this.OnEditCtrlSelected);
        // 
        // dataTypeValidatorEditCtrl1
        // 
        this.dataTypeValidatorEditCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.dataTypeValidatorEditCtrl1.Location = new System.Drawing.Point(10, 145);
        this.dataTypeValidatorEditCtrl1.Name = "dataTypeValidatorEditCtrl1";
        this.dataTypeValidatorEditCtrl1.Size = new System.Drawing.Size(400, 191);
        this.dataTypeValidatorEditCtrl1.TabIndex = 116;
        // 
        // expressionValidatorEditCtrl1
        // 
        this.expressionValidatorEditCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.expressionValidatorEditCtrl1.Location = new System.Drawing.Point(10, 145);
        this.expressionValidatorEditCtrl1.Name = "expressionValidatorEditCtrl1";
        this.expressionValidatorEditCtrl1.Size = new System.Drawing.Size(400, 191);
        this.expressionValidatorEditCtrl1.TabIndex = 117;
        // 
        // lengthValidatorEditCtrl1
        // 
        this.lengthValidatorEditCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.lengthValidatorEditCtrl1.Location = new System.Drawing.Point(10, 145);
        this.lengthValidatorEditCtrl1.Name = "lengthValidatorEditCtrl1";
        this.lengthValidatorEditCtrl1.Size = new System.Drawing.Size(400, 191);
        this.lengthValidatorEditCtrl1.TabIndex = 118;
        // 
        // listValidatorEditCtrl1
        // 
        this.listValidatorEditCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.listValidatorEditCtrl1.Location = new System.Drawing.Point(10, 145);
        this.listValidatorEditCtrl1.Name = "listValidatorEditCtrl1";
        this.listValidatorEditCtrl1.Size = new System.Drawing.Size(407, 191);
        this.listValidatorEditCtrl1.TabIndex = 119;
        // 
        // rangeValidatorEditCtrl1
        // 
        this.rangeValidatorEditCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.rangeValidatorEditCtrl1.Location = new System.Drawing.Point(10, 145);
        this.rangeValidatorEditCtrl1.Name = "rangeValidatorEditCtrl1";
        this.rangeValidatorEditCtrl1.Size = new System.Drawing.Size(400, 191);
        this.rangeValidatorEditCtrl1.TabIndex = 120;
        // 
        // requiredValidatorEditCtrl1
        // 
        this.requiredValidatorEditCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.requiredValidatorEditCtrl1.Location = new System.Drawing.Point(10, 145);
        this.requiredValidatorEditCtrl1.Name = "requiredValidatorEditCtrl1";
        this.requiredValidatorEditCtrl1.Size = new System.Drawing.Size(400, 191);
        this.requiredValidatorEditCtrl1.TabIndex = 121;
        // 
        // ValidationExtenderDesignerForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(428, 356);
        this.Controls.Add(this.lblRequired);
        this.Controls.Add(this.lblRange);
        this.Controls.Add(this.lblList);
        this.Controls.Add(this.lblLength);
        this.Controls.Add(this.lblExpression);
        this.Controls.Add(this.lblCompare);
        this.Controls.Add(this.lblDataType);
        this.Controls.Add(this.txtItemName);
        this.Controls.Add(this.txtDefaultErrorText);
        this.Controls.Add(this.txtValueProperty);
        this.Controls.Add(this.txtItemId);
        this.Controls.Add(this.chkCollapseOnLeave);
        this.Controls.Add(this.lblCaption);
        this.Controls.Add(this.imageButton1);
        this.Controls.Add(this.label12);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.compareValidatorEditCtrl1);
        this.Controls.Add(this.requiredValidatorEditCtrl1);
        this.Controls.Add(this.listValidatorEditCtrl1);
        this.Controls.Add(this.rangeValidatorEditCtrl1);
        this.Controls.Add(this.dataTypeValidatorEditCtrl1);
        this.Controls.Add(this.expressionValidatorEditCtrl1);
        this.Controls.Add(this.lengthValidatorEditCtrl1);
        this.Name = "ValidationExtenderDesignerForm";
        this.Text = "Validation Extender Designer";
        this.ResumeLayout(false);
    }
      
    #region Editor Events
    
    private void txtItemId_TextChanged(object sender, EventArgs e)
    {
			if (m_SelectedControl == null || m_Internal) return;
			Extender.SetItemId(m_SelectedControl, txtItemId.Text);
			this.m_Designer.UpdateCode();
		}

		private void txtItemName_TextChanged(object sender, EventArgs e)
		{
			if (m_SelectedControl == null || m_Internal) return;
			Extender.SetItemName(m_SelectedControl, txtItemName.Text);
			this.m_Designer.UpdateCode();
		}

		private void txtValueProperty_TextChanged(object sender, EventArgs e)
		{
			if (m_SelectedControl == null || m_Internal) return;
      Extender.SetValueProperty(m_SelectedControl, txtValueProperty.Text);
			this.m_Designer.UpdateCode();
		}

		private void txtDefaultErrorText_TextChanged(object sender, EventArgs e)
		{
			if (m_SelectedControl == null || m_Internal) return;

      if(Extender.GetValidator(m_SelectedControl).EnabledValidators.Count == 0)
      {
        if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
        {
          m_NotifyWindow = new NotifyTipWindow("DefaultErrorText property", "DefaultErrorText has been changed, but no validator is Enabled. Must enable at least one validator.");
          m_NotifyWindow.Notify(); 
        }
      }

      Extender.GetValidator(m_SelectedControl).DefaultErrorText = txtDefaultErrorText.Text;
      this.m_Designer.UpdateCode();   
    } 

    void OnEditCtrlSelected(object sender, EventArgs e)
    {
      Label l = sender as Label;

      if (l == null) return;

      this.dataTypeValidatorEditCtrl1.OnDataTypeSelectionChanged(this, EventArgs.Empty); 
      this.compareValidatorEditCtrl1.OnDataTypeSelectionChanged(this, EventArgs.Empty); 

      this.lblCompare.Style.BackColor = this.lblDataType.Style.BackColor = 
        this.lblExpression.Style.BackColor = this.lblLength.Style.BackColor = 
        this.lblList.Style.BackColor = this.lblRange.Style.BackColor = 
        this.lblRequired.Style.BackColor = Color.FromArgb(102,145,215);

      this.lblCompare.Style.FadeColor = this.lblDataType.Style.FadeColor = 
        this.lblExpression.Style.FadeColor = this.lblLength.Style.FadeColor = 
        this.lblList.Style.FadeColor = this.lblRange.Style.FadeColor = 
        this.lblRequired.Style.FadeColor = Color.FromArgb(34,68,149); 

      l.Style.BackColor = Color.FromArgb(255,167,79);
      l.Style.FadeColor = Color.FromArgb(251,125,0); 

      this.compareValidatorEditCtrl1.Visible = this.dataTypeValidatorEditCtrl1.Visible =
        this.expressionValidatorEditCtrl1.Visible = this.lengthValidatorEditCtrl1.Visible =
        this.listValidatorEditCtrl1.Visible = this.rangeValidatorEditCtrl1.Visible =
        this.requiredValidatorEditCtrl1.Visible = false;

      if((string)l.Tag == "Compare") 
        this.compareValidatorEditCtrl1.Visible = true; 
      else if((string)l.Tag == "DataType") 
        this.dataTypeValidatorEditCtrl1.Visible = true; 
      else if((string)l.Tag == "Expression") 
        this.expressionValidatorEditCtrl1.Visible = true; 
      else if((string)l.Tag == "Length") 
        this.lengthValidatorEditCtrl1.Visible = true; 
      else if((string)l.Tag == "List") 
        this.listValidatorEditCtrl1.Visible = true; 
      else if((string)l.Tag == "Range") 
        this.rangeValidatorEditCtrl1.Visible = true; 
      else if((string)l.Tag == "Required") 
        this.requiredValidatorEditCtrl1.Visible = true; 
    }
    #endregion 
    #region Form Events
		private void imageButton1_Click(object sender, EventArgs e)
	  {
      this.dataTypeValidatorEditCtrl1.OnDataTypeSelectionChanged(this, EventArgs.Empty); 
      this.compareValidatorEditCtrl1.OnDataTypeSelectionChanged(this, EventArgs.Empty); 
		  this.Hide();
	  }

	  private void label12_MouseDown(object sender, MouseEventArgs e)
	  {
		  this.OnMouseDown(e);
	  }

	  private void label12_MouseEnter(object sender, EventArgs e)
	  {
		  if (this.Height != this.m_OriginalHeight)
		  {
			  this.Height = this.m_OriginalHeight;
			  this.lblCaption.Visible = true;
			  this.RecalcLayout();
		  }
	  }

	  private void label12_MouseMove(object sender, MouseEventArgs e)
	  {
		  this.OnMouseMove(e);
	  }

	  private void label12_MouseUp(object sender, MouseEventArgs e)
	  {
		  this.OnMouseUp(e);
	  }
    #endregion
    #region Overrides
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      this.compareValidatorEditCtrl1.Visible = this.dataTypeValidatorEditCtrl1.Visible =
        this.expressionValidatorEditCtrl1.Visible = this.lengthValidatorEditCtrl1.Visible =
        this.listValidatorEditCtrl1.Visible = this.rangeValidatorEditCtrl1.Visible =
        this.requiredValidatorEditCtrl1.Visible = false; 

      OnEditCtrlSelected(this.lblCompare, EventArgs.Empty); 
      this.RecalcLayout();
      this.m_OriginalHeight = this.Height;
    }

    private void RecalcLayout()
    {
      Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
      System.Drawing.Region r = new Region(rect);
      r.Exclude(new Rectangle(0, 0, 4, 1));
      r.Exclude(new Rectangle(this.Width - 4, 0, 4, 1));
      r.Exclude(new Rectangle(0, 1, 2, 1));
      r.Exclude(new Rectangle(this.Width - 2, 1, 2, 1));
      r.Exclude(new Rectangle(0, 2, 1, 1));
      r.Exclude(new Rectangle(this.Width - 1, 2, 1, 1));
      r.Exclude(new Rectangle(0, 3, 1, 1));
      r.Exclude(new Rectangle(this.Width - 1, 3, 1, 1));

      r.Exclude(new Rectangle(0, this.Height - 1, 4, 1));
      r.Exclude(new Rectangle(this.Width - 4, this.Height - 1, 4, 1));
      r.Exclude(new Rectangle(0, this.Height - 2, 2, 1));
      r.Exclude(new Rectangle(this.Width - 2, this.Height - 2, 2, 1));
      r.Exclude(new Rectangle(0, this.Height - 3, 1, 1));
      r.Exclude(new Rectangle(this.Width - 1, this.Height - 3, 1, 1));
      r.Exclude(new Rectangle(0, this.Height - 4, 1, 1));
      r.Exclude(new Rectangle(this.Width - 1, this.Height - 4, 1, 1));
      this.Region = r;
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown (e);
      if (e.Y < 21)
        m_Move = true;
      else
        m_Move = false;
      m_LastMouse = Cursor.Position;
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp (e);
      m_Move = false;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove (e);
      Point p = m_LastMouse;
      Point n = Cursor.Position;
      m_LastMouse = Cursor.Position;
      if (m_Move)
      {
        this.SuspendLayout();
        this.Left += n.X - p.X;
        this.Top += n.Y - p.Y;
        this.ResumeLayout(true);
      }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave (e);
      if(!this.chkCollapseOnLeave.Checked)
      {
        if (!(Cursor.Position.X > Left && Cursor.Position.X < Left + Width && Cursor.Position.Y > Top && Cursor.Position.Y < Top + Height))
        {
          this.Height = 18;
          this.lblCaption.Visible = false;
          this.RecalcLayout();
        }
      }
    }
    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter (e);
      if (this.Height != m_OriginalHeight)
      {
        this.Height = m_OriginalHeight;
        this.lblCaption.Visible = true;
        this.RecalcLayout();
      }
    }
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged (e);
      if(this.Visible)
        this.UpdateControl();
      this.Height = m_OriginalHeight;
      this.lblCaption.Visible = true;
      this.RecalcLayout();
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      e.Cancel = true;
      base.OnClosing (e);
      this.Hide(); 
    }
    #endregion

    private void UpdateControl()
    {
    }

    public ObriRex.EntrySet.Extenders.ValidationExtender.ValidationExtender Extender
    {
      get { return m_Extender; }
      set { m_Extender = value; }
    }

    public ValidationExtenderDesigner Designer
    {
      get { return m_Designer; }
      set { m_Designer = value; }
    }

    public Control SelectedControl
    {
      get { return m_SelectedControl; }
      set 
      {
        m_SelectedControl = value; 
        if(m_SelectedControl == null || m_SelectedControl is Form || m_SelectedControl is UserControl)
        {
          this.lblCaption.Text = "No control selected"; 
          return;
        }

        this.m_Internal = true; 
        this.txtDefaultErrorText.Text = this.Extender.GetValidator(m_SelectedControl).DefaultErrorText;
        this.txtItemId.Text = this.Extender.GetItemId(m_SelectedControl);
        this.txtItemName.Text = this.Extender.GetItemName(m_SelectedControl);
        this.txtValueProperty.Text = this.Extender.GetValueProperty(m_SelectedControl); 

        this.compareValidatorEditCtrl1.SelectedControl = m_SelectedControl;
        this.dataTypeValidatorEditCtrl1.SelectedControl = m_SelectedControl; 

        this.lblCaption.Text = m_SelectedControl.Name; 
        this.m_Internal = false; 
      }
    }
	}
}
