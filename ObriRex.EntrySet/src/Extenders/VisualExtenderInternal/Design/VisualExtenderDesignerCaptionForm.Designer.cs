namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.ComponentModel;
    using ObriRex.EntrySet.Extenders.VisualExtender;
    using Label = ObriRex.EntrySet.Extenders.Label;

    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal class VisualExtenderDesignerCaptionForm : VisualExtenderDesignerForm
    {
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtSize;
        internal VisualExtenderDesigner Designer;
        private ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender m_Extender;
        private ImageCheckbox chkVisibleCaption;
        private ImageCheckbox chkVisibleShape;
        private ImageCheckbox chkAutoSize;
        private ImageCheckbox chkUnderline;
        private ToolTip toolTip1;
        private ImageRadioButton rbnFillFlat;
        private ImageRadioButton rbnFillVertical;
        private ImageRadioButton rbnFillHorizontal;
        private ImageRadioButton rbnFillForward;
        private ImageRadioButton rbnFillBackward;
        private ImageRadioButton rbnBorderNone;
        private ImageRadioButton rbnBorderDot;
        private ImageRadioButton rbnBorderSolid;
        private ImageRadioButton rbnBorderDouble;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private ImageButton imageButton1;
        private System.Windows.Forms.Panel panel3;
        private ImageRadioButton rbnShapeClassic;
        private ImageRadioButton rbnShapeRounded;
        private ImageRadioButton rbnShapeChamfered;
        private Label lblDefault;
        private Label lblDisabled;
        private Label lblFocus;
        private Label lblHover;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.Button btnFadeColor;
        private System.Windows.Forms.Button btnForeColor;
        private System.Windows.Forms.Button btnUnderlineColor;
        private ImageCheckbox chkStyles;
        private Control m_SelectedControl;
        private System.Collections.ICollection m_Selection;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblCaption;
        private ImageButton btnUndo;
        private ImageButton btnFont;
        private ImageButton btnCopyFrom;
        private VisualExtenderAlignmentCtrl alignCaption;
        private System.Windows.Forms.ContextMenu mnuCopyFrom;
        private System.Windows.Forms.MenuItem miDefault;
        private System.Windows.Forms.MenuItem miDisabled;
        private System.Windows.Forms.MenuItem miFocus;
        private System.Windows.Forms.MenuItem miHover;
        private ImageCheckbox chkCollapseOnLeave;
        private VisualExtenderStyleSourceCtrl visualExtenderStyleSourceCtrl1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private ImageCheckbox chkUseStateStyles;
        private System.ComponentModel.IContainer components;
        private ISelectionService m_SelectionService;
        private string m_SelectedTab = "Default";

        private ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow m_NotifyWindow;
        private bool m_MouseEntered;
        private System.Threading.Thread m_Thread;
        private bool m_InternalUse;
        private string m_txtDescription;
        private string m_txtSize;
        private string m_txtText;
        private bool m_chkAutoSize;
        private bool m_chkUnderline;
        private bool m_chkVisibleCaption;
        private bool m_chkVisibleShape;
        private bool m_chkUseStateStyles;
        private Color m_btnBackColor;
        private Color m_btnBorderColor;
        private Color m_btnFadeColor;
        private Color m_btnForeColor;
        private Color m_btnUnderlineColor;
        private bool m_rbnFillFlat;
        private bool m_rbnFillHorizontal;
        private bool m_rbnFillVertical;
        private bool m_rbnFillBackward;
        private bool m_rbnFillForward;
        private bool m_rbnBorderNone;
        private bool m_rbnBorderDot;
        private bool m_rbnBorderSolid;
        private bool m_rbnBorderDouble;
        private bool m_rbnShapeClassic;
        private bool m_rbnShapeRounded;
        private bool m_rbnShapeChamfered;
        private ContentAlignment m_alignCaption;
        private Point m_LastMouse;
        private bool m_Move;

        public VisualExtenderDesignerCaptionForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            RecalcLayout();
            m_OriginalHeight = this.Height;
            lblTabStyleSelected_Click(lblDefault, EventArgs.Empty);
            m_Thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.OnSelectionServiceChanged));
            m_Thread.IsBackground = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Private Members

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VisualExtenderDesignerCaptionForm));
            LabelStyle _lblDefault_Style = new LabelStyle();
            LabelStyle _lblDisabled_Style = new LabelStyle();
            LabelStyle _lblFocus_Style = new LabelStyle();
            LabelStyle _lblHover_Style = new LabelStyle();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.chkVisibleCaption = new ImageCheckbox();
            this.chkVisibleShape = new ImageCheckbox();
            this.chkAutoSize = new ImageCheckbox();
            this.chkUnderline = new ImageCheckbox();
            this.rbnFillFlat = new ImageRadioButton();
            this.rbnFillVertical = new ImageRadioButton();
            this.rbnFillHorizontal = new ImageRadioButton();
            this.rbnFillForward = new ImageRadioButton();
            this.rbnFillBackward = new ImageRadioButton();
            this.toolTip1 = new ToolTip(this.components);
            this.rbnBorderNone = new ImageRadioButton();
            this.rbnBorderDot = new ImageRadioButton();
            this.rbnBorderSolid = new ImageRadioButton();
            this.rbnBorderDouble = new ImageRadioButton();
            this.rbnShapeClassic = new ImageRadioButton();
            this.rbnShapeRounded = new ImageRadioButton();
            this.rbnShapeChamfered = new ImageRadioButton();
            this.lblDefault = new Label();
            this.lblDisabled = new Label();
            this.lblFocus = new Label();
            this.lblHover = new Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageButton1 = new ImageButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUndo = new ImageButton();
            this.btnFont = new ImageButton();
            this.btnCopyFrom = new ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.btnFadeColor = new System.Windows.Forms.Button();
            this.btnForeColor = new System.Windows.Forms.Button();
            this.btnUnderlineColor = new System.Windows.Forms.Button();
            this.chkStyles = new ImageCheckbox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.alignCaption = new VisualExtenderAlignmentCtrl();
            this.mnuCopyFrom = new System.Windows.Forms.ContextMenu();
            this.miDefault = new System.Windows.Forms.MenuItem();
            this.miDisabled = new System.Windows.Forms.MenuItem();
            this.miFocus = new System.Windows.Forms.MenuItem();
            this.miHover = new System.Windows.Forms.MenuItem();
            this.label12 = new System.Windows.Forms.Label();
            this.chkCollapseOnLeave = new ImageCheckbox();
            this.visualExtenderStyleSourceCtrl1 = new VisualExtenderStyleSourceCtrl();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.chkUseStateStyles = new ImageCheckbox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Location = new System.Drawing.Point(38, 62);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(141 - 25, 13);
            this.txtText.TabIndex = 0;
            this.txtText.Text = "";
            this.txtText.TextChanged += new System.EventHandler(txtText_Validated);
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Location = new System.Drawing.Point(38, 83);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(180, 13);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.Text = "";
            this.txtDescription.TextChanged += new System.EventHandler(txtDescription_Validated);
            // 
            // txtSize
            // 
            this.txtSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSize.Location = new System.Drawing.Point(212 - 25, 62);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(31, 13);
            this.txtSize.TabIndex = 2;
            this.txtSize.Text = "";
            this.txtSize.TextChanged += new System.EventHandler(txtSize_Validated);
            // 
            // chkVisibleCaption
            // 
            this.chkVisibleCaption.BackColor = System.Drawing.Color.Transparent;
            this.chkVisibleCaption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVisibleCaption.BackgroundImage")));
            this.chkVisibleCaption.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleCaption.ImageChecked")));
            this.chkVisibleCaption.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleCaption.ImageUnchecked")));
            this.chkVisibleCaption.Location = new System.Drawing.Point(7, 26 - 3);
            this.chkVisibleCaption.Name = "chkVisibleCaption";
            this.chkVisibleCaption.Size = new System.Drawing.Size(13, 13);
            this.chkVisibleCaption.TabIndex = 3;
            this.chkVisibleCaption.Text = "imageCheckbox1";
            this.chkVisibleCaption.CheckedChanged += new System.EventHandler(chkVisibleCaption_CheckedChanged);
            // 
            // chkVisibleShape
            // 
            this.chkVisibleShape.BackColor = System.Drawing.Color.Transparent;
            this.chkVisibleShape.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVisibleShape.BackgroundImage")));
            this.chkVisibleShape.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleShape.ImageChecked")));
            this.chkVisibleShape.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleShape.ImageUnchecked")));
            this.chkVisibleShape.Location = new System.Drawing.Point(7, 42 - 3);
            this.chkVisibleShape.Name = "chkVisibleShape";
            this.chkVisibleShape.Size = new System.Drawing.Size(13, 13);
            this.chkVisibleShape.TabIndex = 4;
            this.chkVisibleShape.Text = "imageCheckbox1";
            this.chkVisibleShape.CheckedChanged += new System.EventHandler(chkVisibleShape_CheckedChanged);
            // 
            // chkAutoSize
            // 
            this.chkAutoSize.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAutoSize.BackgroundImage")));
            this.chkAutoSize.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkAutoSize.ImageChecked")));
            this.chkAutoSize.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkAutoSize.ImageUnchecked")));
            this.chkAutoSize.Location = new System.Drawing.Point(108 + 24 - 25, 26 - 3);
            this.chkAutoSize.Name = "chkAutoSize";
            this.chkAutoSize.Size = new System.Drawing.Size(13, 13);
            this.chkAutoSize.TabIndex = 5;
            this.chkAutoSize.Text = "imageCheckbox1";
            this.chkAutoSize.CheckedChanged += new System.EventHandler(chkAutoSize_CheckedChanged);
            // 
            // chkUnderline
            // 
            this.chkUnderline.BackColor = System.Drawing.Color.Transparent;
            this.chkUnderline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUnderline.BackgroundImage")));
            this.chkUnderline.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkUnderline.ImageChecked")));
            this.chkUnderline.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkUnderline.ImageUnchecked")));
            this.chkUnderline.Location = new System.Drawing.Point(108 + 24 - 25, 42 - 3);
            this.chkUnderline.Name = "chkUnderline";
            this.chkUnderline.Size = new System.Drawing.Size(13, 13);
            this.chkUnderline.TabIndex = 6;
            this.chkUnderline.Text = "imageCheckbox1";
            this.chkUnderline.CheckedChanged += new System.EventHandler(chkUnderline_CheckedChanged);
            // 
            // rbnFillFlat
            // 
            this.rbnFillFlat.BackColor = System.Drawing.Color.Transparent;
            this.rbnFillFlat.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnFillFlat.ImageChecked")));
            this.rbnFillFlat.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnFillFlat.ImageHover")));
            this.rbnFillFlat.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnFillFlat.ImageUnchecked")));
            this.rbnFillFlat.Location = new System.Drawing.Point(1, 1);
            this.rbnFillFlat.Name = "rbnFillFlat";
            this.rbnFillFlat.Size = new System.Drawing.Size(19, 14);
            this.rbnFillFlat.TabIndex = 7;
            this.rbnFillFlat.Tag = "Flat";
            this.rbnFillFlat.Text = "imageRadioButton1";
            this.toolTip1.SetToolTip(this.rbnFillFlat, "FillStyle=Flat");
            this.rbnFillFlat.CheckedChanged += new System.EventHandler(this.OnFadingCheckedChanged);
            // 
            // rbnFillVertical
            // 
            this.rbnFillVertical.BackColor = System.Drawing.Color.Transparent;
            this.rbnFillVertical.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnFillVertical.ImageChecked")));
            this.rbnFillVertical.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnFillVertical.ImageHover")));
            this.rbnFillVertical.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnFillVertical.ImageUnchecked")));
            this.rbnFillVertical.Location = new System.Drawing.Point(20, 1);
            this.rbnFillVertical.Name = "rbnFillVertical";
            this.rbnFillVertical.Size = new System.Drawing.Size(19, 14);
            this.rbnFillVertical.TabIndex = 8;
            this.rbnFillVertical.Tag = "VerticalFading";
            this.rbnFillVertical.Text = "imageRadioButton2";
            this.toolTip1.SetToolTip(this.rbnFillVertical, "FillStyle=Vertical");
            this.rbnFillVertical.CheckedChanged += new System.EventHandler(this.OnFadingCheckedChanged);
            // 
            // rbnFillHorizontal
            // 
            this.rbnFillHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.rbnFillHorizontal.Checked = true;
            this.rbnFillHorizontal.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnFillHorizontal.ImageChecked")));
            this.rbnFillHorizontal.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnFillHorizontal.ImageHover")));
            this.rbnFillHorizontal.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnFillHorizontal.ImageUnchecked")));
            this.rbnFillHorizontal.Location = new System.Drawing.Point(39, 1);
            this.rbnFillHorizontal.Name = "rbnFillHorizontal";
            this.rbnFillHorizontal.Size = new System.Drawing.Size(19, 14);
            this.rbnFillHorizontal.TabIndex = 9;
            this.rbnFillHorizontal.TabStop = true;
            this.rbnFillHorizontal.Tag = "HorizontalFading";
            this.rbnFillHorizontal.Text = "imageRadioButton3";
            this.toolTip1.SetToolTip(this.rbnFillHorizontal, "FillStyle=Horizontal");
            this.rbnFillHorizontal.CheckedChanged += new System.EventHandler(this.OnFadingCheckedChanged);
            // 
            // rbnFillForward
            // 
            this.rbnFillForward.BackColor = System.Drawing.Color.Transparent;
            this.rbnFillForward.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnFillForward.ImageChecked")));
            this.rbnFillForward.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnFillForward.ImageHover")));
            this.rbnFillForward.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnFillForward.ImageUnchecked")));
            this.rbnFillForward.Location = new System.Drawing.Point(58, 1);
            this.rbnFillForward.Name = "rbnFillForward";
            this.rbnFillForward.Size = new System.Drawing.Size(19, 14);
            this.rbnFillForward.TabIndex = 10;
            this.rbnFillForward.Tag = "DiagonalForward";
            this.rbnFillForward.Text = "imageRadioButton4";
            this.toolTip1.SetToolTip(this.rbnFillForward, "FillStyle=DiagonalForward");
            this.rbnFillForward.CheckedChanged += new System.EventHandler(this.OnFadingCheckedChanged);
            // 
            // rbnFillBackward
            // 
            this.rbnFillBackward.BackColor = System.Drawing.Color.Transparent;
            this.rbnFillBackward.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnFillBackward.ImageChecked")));
            this.rbnFillBackward.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnFillBackward.ImageHover")));
            this.rbnFillBackward.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnFillBackward.ImageUnchecked")));
            this.rbnFillBackward.Location = new System.Drawing.Point(77, 1);
            this.rbnFillBackward.Name = "rbnFillBackward";
            this.rbnFillBackward.Size = new System.Drawing.Size(19, 14);
            this.rbnFillBackward.TabIndex = 11;
            this.rbnFillBackward.Tag = "DiagonalBackward";
            this.rbnFillBackward.Text = "imageRadioButton5";
            this.toolTip1.SetToolTip(this.rbnFillBackward, "FillStyle=DiagonalBackward");
            this.rbnFillBackward.CheckedChanged += new System.EventHandler(this.OnFadingCheckedChanged);
            // 
            // rbnBorderNone
            // 
            this.rbnBorderNone.BackColor = System.Drawing.Color.Transparent;
            this.rbnBorderNone.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderNone.ImageChecked")));
            this.rbnBorderNone.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnBorderNone.ImageHover")));
            this.rbnBorderNone.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderNone.ImageUnchecked")));
            this.rbnBorderNone.Location = new System.Drawing.Point(1, 1);
            this.rbnBorderNone.Name = "rbnBorderNone";
            this.rbnBorderNone.Size = new System.Drawing.Size(24, 14);
            this.rbnBorderNone.TabIndex = 12;
            this.rbnBorderNone.Tag = "None";
            this.rbnBorderNone.Text = "imageRadioButton1";
            this.toolTip1.SetToolTip(this.rbnBorderNone, "BorderStyle=None");
            this.rbnBorderNone.CheckedChanged += new System.EventHandler(this.OnBorderCheckedChanged);
            // 
            // rbnBorderDot
            // 
            this.rbnBorderDot.BackColor = System.Drawing.Color.Transparent;
            this.rbnBorderDot.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderDot.ImageChecked")));
            this.rbnBorderDot.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnBorderDot.ImageHover")));
            this.rbnBorderDot.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderDot.ImageUnchecked")));
            this.rbnBorderDot.Location = new System.Drawing.Point(25, 1);
            this.rbnBorderDot.Name = "rbnBorderDot";
            this.rbnBorderDot.Size = new System.Drawing.Size(24, 14);
            this.rbnBorderDot.TabIndex = 13;
            this.rbnBorderDot.Tag = "Dot";
            this.rbnBorderDot.Text = "imageRadioButton1";
            this.toolTip1.SetToolTip(this.rbnBorderDot, "BorderStyle=Dot");
            this.rbnBorderDot.CheckedChanged += new System.EventHandler(this.OnBorderCheckedChanged);
            // 
            // rbnBorderSolid
            // 
            this.rbnBorderSolid.BackColor = System.Drawing.Color.Transparent;
            this.rbnBorderSolid.Checked = true;
            this.rbnBorderSolid.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderSolid.ImageChecked")));
            this.rbnBorderSolid.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnBorderSolid.ImageHover")));
            this.rbnBorderSolid.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderSolid.ImageUnchecked")));
            this.rbnBorderSolid.Location = new System.Drawing.Point(49, 1);
            this.rbnBorderSolid.Name = "rbnBorderSolid";
            this.rbnBorderSolid.Size = new System.Drawing.Size(24, 14);
            this.rbnBorderSolid.TabIndex = 14;
            this.rbnBorderSolid.TabStop = true;
            this.rbnBorderSolid.Tag = "Solid";
            this.rbnBorderSolid.Text = "imageRadioButton2";
            this.toolTip1.SetToolTip(this.rbnBorderSolid, "BorderStyle=Solid");
            this.rbnBorderSolid.CheckedChanged += new System.EventHandler(this.OnBorderCheckedChanged);
            // 
            // rbnBorderDouble
            // 
            this.rbnBorderDouble.BackColor = System.Drawing.Color.Transparent;
            this.rbnBorderDouble.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderDouble.ImageChecked")));
            this.rbnBorderDouble.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnBorderDouble.ImageHover")));
            this.rbnBorderDouble.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnBorderDouble.ImageUnchecked")));
            this.rbnBorderDouble.Location = new System.Drawing.Point(72, 1);
            this.rbnBorderDouble.Name = "rbnBorderDouble";
            this.rbnBorderDouble.Size = new System.Drawing.Size(24, 14);
            this.rbnBorderDouble.TabIndex = 15;
            this.rbnBorderDouble.Tag = "Double";
            this.rbnBorderDouble.Text = "imageRadioButton3";
            this.toolTip1.SetToolTip(this.rbnBorderDouble, "BorderStyle=Double");
            this.rbnBorderDouble.CheckedChanged += new System.EventHandler(this.OnBorderCheckedChanged);
            // 
            // rbnShapeClassic
            // 
            this.rbnShapeClassic.BackColor = System.Drawing.Color.Transparent;
            this.rbnShapeClassic.Checked = true;
            this.rbnShapeClassic.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnShapeClassic.ImageChecked")));
            this.rbnShapeClassic.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnShapeClassic.ImageHover")));
            this.rbnShapeClassic.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnShapeClassic.ImageUnchecked")));
            this.rbnShapeClassic.Location = new System.Drawing.Point(1, 1);
            this.rbnShapeClassic.Name = "rbnShapeClassic";
            this.rbnShapeClassic.Size = new System.Drawing.Size(31, 14);
            this.rbnShapeClassic.TabIndex = 16;
            this.rbnShapeClassic.TabStop = true;
            this.rbnShapeClassic.Tag = "Classic";
            this.rbnShapeClassic.Text = "imageRadioButton1";
            this.toolTip1.SetToolTip(this.rbnShapeClassic, "Shape=Classic");
            this.rbnShapeClassic.CheckedChanged += new System.EventHandler(this.OnShapeCheckedChanged);
            // 
            // rbnShapeRounded
            // 
            this.rbnShapeRounded.BackColor = System.Drawing.Color.Transparent;
            this.rbnShapeRounded.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnShapeRounded.ImageChecked")));
            this.rbnShapeRounded.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnShapeRounded.ImageHover")));
            this.rbnShapeRounded.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnShapeRounded.ImageUnchecked")));
            this.rbnShapeRounded.Location = new System.Drawing.Point(33, 1);
            this.rbnShapeRounded.Name = "rbnShapeRounded";
            this.rbnShapeRounded.Size = new System.Drawing.Size(31, 14);
            this.rbnShapeRounded.TabIndex = 17;
            this.rbnShapeRounded.Tag = "Rounded";
            this.rbnShapeRounded.Text = "imageRadioButton2";
            this.toolTip1.SetToolTip(this.rbnShapeRounded, "Shape=Rounded");
            this.rbnShapeRounded.CheckedChanged += new System.EventHandler(this.OnShapeCheckedChanged);
            // 
            // rbnShapeChamfered
            // 
            this.rbnShapeChamfered.BackColor = System.Drawing.Color.Transparent;
            this.rbnShapeChamfered.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnShapeChamfered.ImageChecked")));
            this.rbnShapeChamfered.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnShapeChamfered.ImageHover")));
            this.rbnShapeChamfered.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnShapeChamfered.ImageUnchecked")));
            this.rbnShapeChamfered.Location = new System.Drawing.Point(64, 1);
            this.rbnShapeChamfered.Name = "rbnShapeChamfered";
            this.rbnShapeChamfered.Size = new System.Drawing.Size(31, 14);
            this.rbnShapeChamfered.TabIndex = 18;
            this.rbnShapeChamfered.Tag = "Chamfered";
            this.rbnShapeChamfered.Text = "imageRadioButton3";
            this.toolTip1.SetToolTip(this.rbnShapeChamfered, "Shape=Chamfered");
            this.rbnShapeChamfered.CheckedChanged += new System.EventHandler(this.OnShapeCheckedChanged);
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.BackColor = System.Drawing.Color.Transparent;
            this.lblDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDefault.ForeColor = Color.FromArgb(255, 255, 255);
            this.lblDefault.Location = new System.Drawing.Point(8, 135 - 4);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(52, 18);
            _lblDefault_Style.BackColor = Color.FromArgb(102, 145, 215);
            _lblDefault_Style.BorderColor = Color.DarkBlue;
            _lblDefault_Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            _lblDefault_Style.FadeColor = Color.FromArgb(34, 68, 149);
            _lblDefault_Style.FillStyle = FillStyle.VerticalFading;
            _lblDefault_Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            _lblDefault_Style.ForeColor = Color.FromArgb(255, 255, 255);
            _lblDefault_Style.Shape = Shape.Classic;
            _lblDefault_Style.UnderlineColor = Color.Red;
            _lblDefault_Style.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
            this.lblDefault.Style = _lblDefault_Style;
            this.lblDefault.TabIndex = 20;
            this.lblDefault.TabStop = false;
            this.lblDefault.Tag = "Default";
            this.lblDefault.Text = "Default";
            this.lblDefault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblDefault, "Default style settings");
            this.lblDefault.Underline = false;
            this.lblDefault.Click += new System.EventHandler(this.lblTabStyleSelected_Click);
            // 
            // lblDisabled
            // 
            this.lblDisabled.AutoSize = false;
            this.lblDisabled.BackColor = System.Drawing.Color.Transparent;
            this.lblDisabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDisabled.ForeColor = Color.FromArgb(255, 255, 255);
            this.lblDisabled.Location = new System.Drawing.Point(61, 135 - 4);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(52, 18);
            _lblDisabled_Style.BackColor = Color.FromArgb(102, 145, 215);
            _lblDisabled_Style.BorderColor = Color.DarkBlue;
            _lblDisabled_Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            _lblDisabled_Style.FadeColor = Color.FromArgb(34, 68, 149);
            _lblDisabled_Style.FillStyle = FillStyle.VerticalFading;
            _lblDisabled_Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            _lblDisabled_Style.ForeColor = Color.FromArgb(255, 255, 255);
            _lblDisabled_Style.Shape = Shape.Classic;
            _lblDisabled_Style.UnderlineColor = Color.Red;
            _lblDisabled_Style.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
            this.lblDisabled.Style = _lblDisabled_Style;
            this.lblDisabled.TabIndex = 21;
            this.lblDisabled.TabStop = false;
            this.lblDisabled.Tag = "Disabled";
            this.lblDisabled.Text = "Disabled";
            this.lblDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblDisabled, "Disabled style settings");
            this.lblDisabled.Underline = false;
            this.lblDisabled.Click += new System.EventHandler(this.lblTabStyleSelected_Click);
            // 
            // lblFocus
            // 
            this.lblFocus.AutoSize = false;
            this.lblFocus.BackColor = System.Drawing.Color.Transparent;
            this.lblFocus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFocus.ForeColor = Color.FromArgb(255, 255, 255);
            this.lblFocus.Location = new System.Drawing.Point(114, 135 - 4);
            this.lblFocus.Name = "lblFocus";
            this.lblFocus.Size = new System.Drawing.Size(52, 18);
            _lblFocus_Style.BackColor = Color.FromArgb(102, 145, 215);
            _lblFocus_Style.BorderColor = Color.DarkBlue;
            _lblFocus_Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            _lblFocus_Style.FadeColor = Color.FromArgb(34, 68, 149);
            _lblFocus_Style.FillStyle = FillStyle.VerticalFading;
            _lblFocus_Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            _lblFocus_Style.ForeColor = Color.FromArgb(255, 255, 255);
            _lblFocus_Style.Shape = Shape.Classic;
            _lblFocus_Style.UnderlineColor = Color.Red;
            _lblFocus_Style.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
            this.lblFocus.Style = _lblFocus_Style;
            this.lblFocus.TabIndex = 22;
            this.lblFocus.TabStop = false;
            this.lblFocus.Tag = "Focus";
            this.lblFocus.Text = "Focus";
            this.lblFocus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblFocus, "Focus style settings");
            this.lblFocus.Underline = false;
            this.lblFocus.Click += new System.EventHandler(this.lblTabStyleSelected_Click);
            // 
            // lblHover
            // 
            this.lblHover.AutoSize = false;
            this.lblHover.BackColor = System.Drawing.Color.Transparent;
            this.lblHover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHover.ForeColor = Color.FromArgb(255, 255, 255);
            this.lblHover.Location = new System.Drawing.Point(167, 135 - 4);
            this.lblHover.Name = "lblHover";
            this.lblHover.Size = new System.Drawing.Size(52, 18);
            _lblHover_Style.BackColor = Color.FromArgb(102, 145, 215);
            _lblHover_Style.BorderColor = Color.DarkBlue;
            _lblHover_Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            _lblHover_Style.FadeColor = Color.FromArgb(34, 68, 149);
            _lblHover_Style.FillStyle = FillStyle.VerticalFading;
            _lblHover_Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            _lblHover_Style.ForeColor = Color.FromArgb(255, 255, 255);
            _lblHover_Style.Shape = Shape.Classic;
            _lblHover_Style.UnderlineColor = Color.Red;
            _lblHover_Style.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
            this.lblHover.Style = _lblHover_Style;
            this.lblHover.TabIndex = 23;
            this.lblHover.TabStop = false;
            this.lblHover.Tag = "Hover";
            this.lblHover.Text = "Hover";
            this.lblHover.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblHover, "Hover style settings");
            this.lblHover.Underline = false;
            this.lblHover.Click += new System.EventHandler(this.lblTabStyleSelected_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.rbnFillForward);
            this.panel1.Controls.Add(this.rbnFillHorizontal);
            this.panel1.Controls.Add(this.rbnFillBackward);
            this.panel1.Controls.Add(this.rbnFillFlat);
            this.panel1.Controls.Add(this.rbnFillVertical);
            this.panel1.Location = new System.Drawing.Point(116, 160);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(97, 16);
            this.panel1.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.rbnBorderNone);
            this.panel2.Controls.Add(this.rbnBorderDot);
            this.panel2.Controls.Add(this.rbnBorderSolid);
            this.panel2.Controls.Add(this.rbnBorderDouble);
            this.panel2.Location = new System.Drawing.Point(116, 178);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(97, 16);
            this.panel2.TabIndex = 17;
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = System.Drawing.Color.Transparent;
            this.imageButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.BackgroundImage")));
            this.imageButton1.ImageChecked = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageChecked")));
            this.imageButton1.ImageHover = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageHover")));
            this.imageButton1.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("imageButton1.ImageUnchecked")));
            this.imageButton1.Location = new System.Drawing.Point(215, 3);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.PaintText = false;
            this.imageButton1.Pressed = false;
            this.imageButton1.Size = new System.Drawing.Size(13, 12);
            this.imageButton1.TabIndex = 18;
            this.imageButton1.Text = "imageButton1";
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Controls.Add(this.rbnShapeChamfered);
            this.panel3.Controls.Add(this.rbnShapeRounded);
            this.panel3.Controls.Add(this.rbnShapeClassic);
            this.panel3.Location = new System.Drawing.Point(116, 196);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(97, 16);
            this.panel3.TabIndex = 24;
            // 
            // btnUndo
            // 
            this.btnUndo.BackColor = System.Drawing.Color.Transparent;
            this.btnUndo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUndo.BackgroundImage")));
            this.btnUndo.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageChecked")));
            this.btnUndo.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageHover")));
            this.btnUndo.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageUnchecked")));
            this.btnUndo.Location = new System.Drawing.Point(104 + 75, 104);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.PaintText = true;
            this.btnUndo.Pressed = false;
            this.btnUndo.Size = new System.Drawing.Size(39, 18);
            this.btnUndo.TabIndex = 35;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnFont
            // 
            this.btnFont.BackColor = System.Drawing.Color.Transparent;
            this.btnFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFont.BackgroundImage")));
            this.btnFont.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnFont.ImageChecked")));
            this.btnFont.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnFont.ImageHover")));
            this.btnFont.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnFont.ImageUnchecked")));
            this.btnFont.Location = new System.Drawing.Point(104 + 80, 221);
            this.btnFont.Name = "btnFont";
            this.btnFont.PaintText = true;
            this.btnFont.Pressed = false;
            this.btnFont.Size = new System.Drawing.Size(36, 18);
            this.btnFont.TabIndex = 37;
            this.btnFont.Text = "Font";
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnCopyFrom
            // 
            this.btnCopyFrom.BackColor = System.Drawing.Color.Transparent;
            this.btnCopyFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopyFrom.BackgroundImage")));
            this.btnCopyFrom.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnCopyFrom.ImageChecked")));
            this.btnCopyFrom.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnCopyFrom.ImageHover")));
            this.btnCopyFrom.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnCopyFrom.ImageUnchecked")));
            this.btnCopyFrom.Location = new System.Drawing.Point(13 + 97, 221);
            this.btnCopyFrom.Name = "btnCopyFrom";
            this.btnCopyFrom.PaintText = true;
            this.btnCopyFrom.Pressed = false;
            this.btnCopyFrom.Size = new System.Drawing.Size(70, 18);
            this.btnCopyFrom.TabIndex = 38;
            this.btnCopyFrom.Text = "Copy from...";
            this.btnCopyFrom.Click += new System.EventHandler(this.btnCopyFrom_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(24, 26 - 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 14);
            this.label1.TabIndex = 39;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(99 + 23, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 14);
            this.label2.TabIndex = 40;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(23, 42 - 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 14);
            this.label3.TabIndex = 41;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(99 + 24, 42 - 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 14);
            this.label4.TabIndex = 42;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // btnBackColor
            // 
            this.btnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackColor.Location = new System.Drawing.Point(11, 164);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(11, 11);
            this.btnBackColor.TabIndex = 43;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorderColor.Location = new System.Drawing.Point(11, 180);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(11, 11);
            this.btnBorderColor.TabIndex = 44;
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // btnFadeColor
            // 
            this.btnFadeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFadeColor.Location = new System.Drawing.Point(11, 196);
            this.btnFadeColor.Name = "btnFadeColor";
            this.btnFadeColor.Size = new System.Drawing.Size(11, 11);
            this.btnFadeColor.TabIndex = 45;
            this.btnFadeColor.Click += new System.EventHandler(this.btnFadeColor_Click);
            // 
            // btnForeColor
            // 
            this.btnForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForeColor.Location = new System.Drawing.Point(11, 212);
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.Size = new System.Drawing.Size(11, 11);
            this.btnForeColor.TabIndex = 46;
            this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
            // 
            // btnUnderlineColor
            // 
            this.btnUnderlineColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnderlineColor.Location = new System.Drawing.Point(11, 228);
            this.btnUnderlineColor.Name = "btnUnderlineColor";
            this.btnUnderlineColor.Size = new System.Drawing.Size(11, 11);
            this.btnUnderlineColor.TabIndex = 47;
            this.btnUnderlineColor.Click += new System.EventHandler(this.btnUnderlineColor_Click);
            // 
            // chkStyles
            // 
            this.chkStyles.BackColor = System.Drawing.Color.Transparent;
            this.chkStyles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkStyles.BackgroundImage")));
            this.chkStyles.Checked = true;
            this.chkStyles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStyles.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkStyles.ImageChecked")));
            this.chkStyles.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkStyles.ImageUnchecked")));
            this.chkStyles.Location = new System.Drawing.Point(8, 109 - 1);
            this.chkStyles.Name = "chkStyles";
            this.chkStyles.Size = new System.Drawing.Size(13, 12);
            this.chkStyles.TabIndex = 48;
            this.chkStyles.Text = "imageCheckbox1";
            this.chkStyles.CheckedChanged += new System.EventHandler(this.chkStyles_CheckedChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = Color.FromArgb(40, 80, 145);
            this.label5.Location = new System.Drawing.Point(4, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Text";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = Color.FromArgb(40, 80, 145);
            this.label6.Location = new System.Drawing.Point(4, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "Desc.";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = Color.FromArgb(40, 80, 145);
            this.label7.Location = new System.Drawing.Point(158, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 51;
            this.label7.Text = "Size";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = Color.FromArgb(40, 80, 145);
            this.label8.Location = new System.Drawing.Point(99 + 23, 26 - 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 52;
            this.label8.Text = "AutoSize";
            this.label8.Click += new System.EventHandler(this.OnCtrlAutisizeChecked);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = Color.FromArgb(40, 80, 145);
            this.label9.Location = new System.Drawing.Point(99 + 23, 42 - 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 53;
            this.label9.Text = "Underline";
            this.label9.Click += new System.EventHandler(this.OnCtrlUnderlineChecked);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = Color.FromArgb(40, 80, 145);
            this.label10.Location = new System.Drawing.Point(22, 26 - 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "VisibleCaption";
            this.label10.Click += new System.EventHandler(this.OnCtrlVisibleCaptionChecked);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = Color.FromArgb(40, 80, 145);
            this.label11.Location = new System.Drawing.Point(22, 42 - 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "VisibleShape";
            this.label11.Click += new System.EventHandler(this.OnCtrlVisibleShapeChecked);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = Color.FromArgb(40, 80, 145);
            this.label13.Location = new System.Drawing.Point(25, 163);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 57;
            this.label13.Text = "BackColor";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = Color.FromArgb(40, 80, 145);
            this.label14.Location = new System.Drawing.Point(24, 179);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 13);
            this.label14.TabIndex = 58;
            this.label14.Text = "BorderColor";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = Color.FromArgb(40, 80, 145);
            this.label15.Location = new System.Drawing.Point(24, 195);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 13);
            this.label15.TabIndex = 59;
            this.label15.Text = "FadeColor";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = Color.FromArgb(40, 80, 145);
            this.label16.Location = new System.Drawing.Point(24, 211);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 13);
            this.label16.TabIndex = 60;
            this.label16.Text = "ForeColor";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = Color.FromArgb(40, 80, 145);
            this.label17.Location = new System.Drawing.Point(24, 227);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 13);
            this.label17.TabIndex = 61;
            this.label17.Text = "UnderlineColor";
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = (AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(3, 247);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(204, 14);
            this.lblCaption.TabIndex = 62;
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // alignCaption
            // 
            this.alignCaption.Alignment = System.Drawing.ContentAlignment.TopLeft;
            this.alignCaption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alignCaption.BackgroundImage")));
            this.alignCaption.Location = new System.Drawing.Point(184, 26 - 3);
            this.alignCaption.Name = "alignCaption";
            this.alignCaption.Size = new System.Drawing.Size(34, 28);
            this.alignCaption.TabIndex = 79;
            this.alignCaption.AlignmentChanged += new System.EventHandler(alignCaption_AlignmentChanged);
            // 
            // mnuCopyFrom
            // 
            this.mnuCopyFrom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miDefault,
            this.miDisabled,
            this.miFocus,
            this.miHover});
            // 
            // miDefault
            // 
            this.miDefault.Index = 0;
            this.miDefault.Text = "Default Style";
            this.miDefault.Click += new EventHandler(OnCopyStyleDefault);
            // 
            // miDisabled
            // 
            this.miDisabled.Index = 1;
            this.miDisabled.Text = "Disabled Style";
            this.miDisabled.Click += new EventHandler(OnCopyStyleDisabled);
            // 
            // miFocus
            // 
            this.miFocus.Index = 2;
            this.miFocus.Text = "Focus Style";
            this.miFocus.Click += new EventHandler(this.OnCopyStyleFocus);
            // 
            // miHover
            // 
            this.miHover.Index = 3;
            this.miHover.Text = "Hover Style";
            this.miHover.Click += new EventHandler(this.OnCopyStyleHover);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(5, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(189, 14);
            this.label12.TabIndex = 94;
            this.label12.Text = "Caption Visual Editor";
            this.label12.MouseEnter += new System.EventHandler(this.lblCaption_MouseEnter);
            this.label12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseUp);
            this.label12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            this.label12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            // 
            // chkCollapseOnLeave
            // 
            this.chkCollapseOnLeave.BackColor = System.Drawing.Color.Transparent;
            this.chkCollapseOnLeave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.BackgroundImage")));
            this.chkCollapseOnLeave.Checked = true;
            this.chkCollapseOnLeave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCollapseOnLeave.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageChecked")));
            this.chkCollapseOnLeave.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageUnchecked")));
            this.chkCollapseOnLeave.Location = new System.Drawing.Point(200, 3);
            this.chkCollapseOnLeave.Name = "chkCollapseOnLeave";
            this.chkCollapseOnLeave.Size = new System.Drawing.Size(13, 12);
            this.chkCollapseOnLeave.TabIndex = 95;
            // 
            // visualExtenderStyleSourceCtrl1
            // 
            this.visualExtenderStyleSourceCtrl1.Anchor = (AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.visualExtenderStyleSourceCtrl1.BackColor = System.Drawing.Color.Transparent;
            this.visualExtenderStyleSourceCtrl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visualExtenderStyleSourceCtrl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.visualExtenderStyleSourceCtrl1.Location = new System.Drawing.Point(213, 268 + 3 - 25);
            this.visualExtenderStyleSourceCtrl1.Name = "visualExtenderStyleSourceCtrl1";
            this.visualExtenderStyleSourceCtrl1.Size = new System.Drawing.Size(15, 16);
            this.visualExtenderStyleSourceCtrl1.StyleSource = StyleSource.Parent;
            this.visualExtenderStyleSourceCtrl1.TabIndex = 98;
            this.visualExtenderStyleSourceCtrl1.Text = "visualExtenderStyleSourceCtrl1";
            this.visualExtenderStyleSourceCtrl1.TextColor = System.Drawing.Color.Empty;
            this.toolTip1.SetToolTip(this.visualExtenderStyleSourceCtrl1, "StyleSource=Parent");
            this.visualExtenderStyleSourceCtrl1.Click += new EventHandler(this.OnStyleSourceChange);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = Color.FromArgb(40, 80, 145);
            this.label18.Location = new System.Drawing.Point(22, 107);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 99;
            this.label18.Text = "Styles";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = Color.FromArgb(40, 80, 145);
            this.label19.Location = new System.Drawing.Point(22 + 53, 107);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(94, 13);
            this.label19.TabIndex = 101;
            this.label19.Text = "UseStateStyles";
            this.label19.Click += new EventHandler(this.OnCtrlUseStateStylesChecked);
            // 
            // chkUseStateStyles
            // 
            this.chkUseStateStyles.BackColor = System.Drawing.Color.Transparent;
            this.chkUseStateStyles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUseStateStyles.BackgroundImage")));
            this.chkUseStateStyles.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkUseStateStyles.ImageChecked")));
            this.chkUseStateStyles.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkUseStateStyles.ImageUnchecked")));
            this.chkUseStateStyles.Location = new System.Drawing.Point(60 + 0, 107);
            this.chkUseStateStyles.Name = "chkUseStateStyles";
            this.chkUseStateStyles.Size = new System.Drawing.Size(13, 13);
            this.chkUseStateStyles.TabIndex = 100;
            this.chkUseStateStyles.Text = "imageCheckbox1";
            this.chkUseStateStyles.CheckedChanged += new System.EventHandler(this.chkUseStateStyles_CheckedChanged);
            // 
            // VisualExtenderDesignerCaptionForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 264);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.chkUseStateStyles);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.visualExtenderStyleSourceCtrl1);
            this.Controls.Add(this.chkCollapseOnLeave);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.alignCaption);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkStyles);
            this.Controls.Add(this.btnUnderlineColor);
            this.Controls.Add(this.btnForeColor);
            this.Controls.Add(this.btnFadeColor);
            this.Controls.Add(this.btnBorderColor);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCopyFrom);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkUnderline);
            this.Controls.Add(this.chkAutoSize);
            this.Controls.Add(this.chkVisibleShape);
            this.Controls.Add(this.chkVisibleCaption);
            this.Controls.Add(this.lblHover);
            this.Controls.Add(this.lblFocus);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.lblDisabled);
            this.Controls.Add(this.label12);
            this.Name = "VisualExtenderDesignerCaptionForm";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            m_MouseEntered = false;
            this.Hide();
        }

        private void lblTabStyleSelected_Click(object sender, EventArgs e)
        {
            if ((m_SelectedControl == null) && (m_Extender == null))
                return;
            Label lbl = sender as Label;
            if (lbl == null)
                return;
            m_SelectedTab = lbl.Tag as string;
            lblDefault.Style.BackColor = lblDisabled.Style.BackColor = lblHover.Style.BackColor = lblFocus.Style.BackColor = Color.FromArgb(102, 145, 215);
            lblDefault.Style.FadeColor = lblDisabled.Style.FadeColor = lblHover.Style.FadeColor = lblFocus.Style.FadeColor = Color.FromArgb(34, 68, 149);
            lbl.Style.BackColor = Color.FromArgb(255, 167, 79);
            lbl.Style.FadeColor = Color.FromArgb(251, 125, 0);
            UpdateControl();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            chkVisibleCaption.Checked = !chkVisibleCaption.Checked;
        }

        private void label2_Click(object sender, EventArgs e)
        {
            chkAutoSize.Checked = !chkAutoSize.Checked;
        }

        private void label3_Click(object sender, EventArgs e)
        {
            chkVisibleShape.Checked = !chkVisibleShape.Checked;
        }

        private void label4_Click(object sender, EventArgs e)
        {
            chkUnderline.Checked = !chkUnderline.Checked;
        }

        private void OnCtrlUseStateStylesChecked(object sender, EventArgs e)
        {
            chkUseStateStyles.Checked = !chkUseStateStyles.Checked;
        }

        private void btnUnderlineColor_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;
            ObriRex.EntrySet.Design.ColorUIEditorForm frm = new ObriRex.EntrySet.Design.ColorUIEditorForm();
            frm.Color = (sender as Control).BackColor;
            this.ModalDialog = true;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }
            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            (sender as Control).BackColor = frm.Color;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.UnderlineColor = frm.Color;
                    }
                }
            }
            style1.UnderlineColor = frm.Color;
            Designer.UpdateCode();
            this.ModalDialog = false;
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnForeColor_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;
            ObriRex.EntrySet.Design.ColorUIEditorForm frm = new ObriRex.EntrySet.Design.ColorUIEditorForm();
            frm.Color = (sender as Control).BackColor;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false; return;
            }
            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            (sender as Control).BackColor = frm.Color;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.ForeColor = frm.Color;
                    }
                }
            }
            style1.ForeColor = btnForeColor.BackColor;
            Designer.UpdateCode();
            this.ModalDialog = false;
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnFadeColor_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;
            ObriRex.EntrySet.Design.ColorUIEditorForm frm = new ObriRex.EntrySet.Design.ColorUIEditorForm();
            frm.Color = (sender as Control).BackColor;
            this.ModalDialog = true;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }
            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            (sender as Control).BackColor = frm.Color;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.FadeColor = frm.Color;
                    }
                }
            }
            style1.FadeColor = btnFadeColor.BackColor;
            Designer.UpdateCode();
            this.ModalDialog = false;
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;
            ObriRex.EntrySet.Design.ColorUIEditorForm frm = new ObriRex.EntrySet.Design.ColorUIEditorForm();
            frm.Color = (sender as Control).BackColor;
            this.ModalDialog = true;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }
            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            style1.BorderColor = frm.Color;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.BorderColor = frm.Color;
                    }
                }
            }
            (sender as Control).BackColor = frm.Color;
            Designer.UpdateCode();
            this.ModalDialog = false;
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;
            ObriRex.EntrySet.Design.ColorUIEditorForm frm = new ObriRex.EntrySet.Design.ColorUIEditorForm();
            frm.Color = (sender as Control).BackColor;
            this.ModalDialog = true;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }
            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            (sender as Control).BackColor = frm.Color;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.BackColor = frm.Color;
                    }
                }
            }
            style1.BackColor = btnBackColor.BackColor;
            Designer.UpdateCode();
            this.ModalDialog = false;
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void chkStyles_CheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;
            if (chkStyles.Checked)
                this.Height = 264;
            else
                this.Height = 148;
            lblDefault.Visible = lblDisabled.Visible = lblFocus.Visible = lblHover.Visible = chkStyles.Checked;
            m_OriginalHeight = this.Height;
            RecalcLayout();
            this.Refresh();
        }

        private void chkUseStateStyles_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl != null)
            {
                System.Windows.Forms.Control caption = m_SelectedControl;
                Caption capt = Extender.GetCaption(caption);
                if (capt == null)
                    return;
                capt.UseStateStyles = chkUseStateStyles.Checked;
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        capt = Extender.GetCaption(ctrl);
                        capt.UseStateStyles = chkUseStateStyles.Checked;
                    }
                }
            }
            Designer.UpdateCode();
        }

        private void chkVisibleCaption_CheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_Extender != null)
                this.m_Extender.Captions.VisibleCaption = chkVisibleCaption.Checked;
            if (m_SelectedControl != null)
            {
                Control ctrl = m_SelectedControl;
                Caption caption = Extender.GetCaption(ctrl);
                if (caption == null)
                    return;
                caption.VisibleCaption = chkVisibleCaption.Checked;
                foreach (object selected in m_Selection)
                {
                    ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        caption.VisibleCaption = chkVisibleCaption.Checked;
                    }
                }
            }
            Designer.UpdateCode();
        }

        private void chkAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;

            Control ctrl = m_SelectedControl;
            Caption caption = Extender.GetCaption(ctrl);
            if (caption == null)
                return;
            caption.AutoSize = chkAutoSize.Checked;
            foreach (object selected in m_Selection)
            {
                ctrl = selected as Control;
                if (ctrl != null)
                {
                    caption = Extender.GetCaption(ctrl);
                    caption.AutoSize = chkAutoSize.Checked;
                }
            }
            Designer.UpdateCode();
        }

        private void chkVisibleShape_CheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_Extender != null)
                this.m_Extender.Captions.VisibleShape = chkVisibleShape.Checked;
            if (m_SelectedControl != null)
            {
                Control ctrl = m_SelectedControl;
                Caption caption = Extender.GetCaption(ctrl);
                if (caption == null)
                    return;
                caption.VisibleShape = chkVisibleShape.Checked;
                foreach (object selected in m_Selection)
                {
                    ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        caption.VisibleShape = chkVisibleShape.Checked;
                    }
                }
            }
            Designer.UpdateCode();
        }

        private void chkUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;

            Control ctrl = m_SelectedControl;
            Caption caption = Extender.GetCaption(ctrl);
            if (caption == null)
                return;
            caption.Underline = chkUnderline.Checked;
            foreach (object selected in m_Selection)
            {
                ctrl = selected as Control;
                if (ctrl != null)
                {
                    caption = Extender.GetCaption(ctrl);
                    caption.Underline = chkUnderline.Checked;
                }
            }
            Designer.UpdateCode();
        }

        private void txtText_Validated(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;

            Control ctrl = m_SelectedControl;
            Caption caption = Extender.GetCaption(ctrl);
            if (caption == null)
                return;
            caption.Text = txtText.Text;
            foreach (object selected in m_Selection)
            {
                ctrl = selected as Control;
                if (ctrl != null)
                {
                    caption = Extender.GetCaption(ctrl);
                    caption.Text = txtText.Text;
                }
            }
            Designer.UpdateCode();
        }

        private void txtSize_Validated(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;

            Control ctrl = m_SelectedControl;
            Caption caption = Extender.GetCaption(ctrl);
            if (caption == null)
                return;
            try
            {
                caption.Size = int.Parse(txtSize.Text);
            }
            catch { }
            foreach (object selected in m_Selection)
            {
                ctrl = selected as Control;
                if (ctrl != null)
                {
                    caption = Extender.GetCaption(ctrl);
                    try
                    {
                        caption.Size = int.Parse(txtSize.Text);
                    }
                    catch { }
                }
            }
            Designer.UpdateCode();
        }

        private void txtDescription_Validated(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;

            Control ctrl = m_SelectedControl;
            Caption caption = Extender.GetCaption(ctrl);
            if (caption == null)
                return;
            caption.Description = txtDescription.Text;
            foreach (object selected in m_Selection)
            {
                ctrl = selected as Control;
                if (ctrl != null)
                {
                    caption = Extender.GetCaption(ctrl);
                    caption.Description = txtDescription.Text;
                }
            }
            Designer.UpdateCode();
        }

        private void alignCaption_AlignmentChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;

            Control ctrl = m_SelectedControl;
            Caption caption = Extender.GetCaption(ctrl);
            if (caption == null)
                return;
            caption.Alignment = alignCaption.Alignment;
            foreach (object selected in m_Selection)
            {
                ctrl = selected as Control;
                if (ctrl != null)
                {
                    caption = Extender.GetCaption(ctrl);
                    caption.Alignment = alignCaption.Alignment;
                }
            }
            Designer.UpdateCode();
        }

        private void btnCopyFrom_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;
            this.mnuCopyFrom.MenuItems.Clear();
            this.mnuCopyFrom.MenuItems.Add(miDefault);
            this.mnuCopyFrom.MenuItems.Add(miDisabled);
            this.mnuCopyFrom.MenuItems.Add(miFocus);
            this.mnuCopyFrom.MenuItems.Add(miHover);
            if (m_SelectedTab == "Default")
                this.mnuCopyFrom.MenuItems.Remove(miDefault);
            if (m_SelectedTab == "Disabled")
                this.mnuCopyFrom.MenuItems.Remove(miDisabled);
            else if (m_SelectedTab == "Hover")
                this.mnuCopyFrom.MenuItems.Remove(miHover);
            else if (m_SelectedTab == "Focus")
                this.mnuCopyFrom.MenuItems.Remove(miFocus);
            this.mnuCopyFrom.Show(this.btnCopyFrom.Parent, new Point(btnCopyFrom.Left, btnCopyFrom.Top + btnCopyFrom.Height + 1));
        }

        private void OnCopyStyleDefault(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;

            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            style1.BackColor = style.DefaultStyle.BackColor;
            style1.BorderColor = style.DefaultStyle.BorderColor;
            style1.BorderStyle = style.DefaultStyle.BorderStyle;
            style1.FadeColor = style.DefaultStyle.FadeColor;
            style1.FillStyle = style.DefaultStyle.FillStyle;
            style1.Font = new Font(style.DefaultStyle.Font, style.DefaultStyle.Font.Style);
            style1.ForeColor = style.DefaultStyle.ForeColor;
            style1.Shape = style.DefaultStyle.Shape;
            style1.UnderlineColor = style.DefaultStyle.UnderlineColor;
            style1.UnderlineStyle = style.DefaultStyle.UnderlineStyle;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.BackColor = style.DefaultStyle.BackColor;
                        style1.BorderColor = style.DefaultStyle.BorderColor;
                        style1.BorderStyle = style.DefaultStyle.BorderStyle;
                        style1.FadeColor = style.DefaultStyle.FadeColor;
                        style1.FillStyle = style.DefaultStyle.FillStyle;
                        style1.Font = new Font(style.DefaultStyle.Font, style.DefaultStyle.Font.Style);
                        style1.ForeColor = style.DefaultStyle.ForeColor;
                        style1.Shape = style.DefaultStyle.Shape;
                        style1.UnderlineColor = style.DefaultStyle.UnderlineColor;
                        style1.UnderlineStyle = style.DefaultStyle.UnderlineStyle;
                    }
                }
            }
            Designer.UpdateCode();
            UpdateControl();
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnCopyStyleDisabled(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;

            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            style1.BackColor = style.DisabledStyle.BackColor;
            style1.BorderColor = style.DisabledStyle.BorderColor;
            style1.BorderStyle = style.DisabledStyle.BorderStyle;
            style1.FadeColor = style.DisabledStyle.FadeColor;
            style1.FillStyle = style.DisabledStyle.FillStyle;
            style1.Font = new Font(style.DisabledStyle.Font, style.DisabledStyle.Font.Style);
            style1.ForeColor = style.DisabledStyle.ForeColor;
            style1.Shape = style.DisabledStyle.Shape;
            style1.UnderlineColor = style.DisabledStyle.UnderlineColor;
            style1.UnderlineStyle = style.DisabledStyle.UnderlineStyle;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.BackColor = style.DisabledStyle.BackColor;
                        style1.BorderColor = style.DisabledStyle.BorderColor;
                        style1.BorderStyle = style.DisabledStyle.BorderStyle;
                        style1.FadeColor = style.DisabledStyle.FadeColor;
                        style1.FillStyle = style.DisabledStyle.FillStyle;
                        style1.Font = new Font(style.DisabledStyle.Font, style.DisabledStyle.Font.Style);
                        style1.ForeColor = style.DisabledStyle.ForeColor;
                        style1.Shape = style.DisabledStyle.Shape;
                        style1.UnderlineColor = style.DisabledStyle.UnderlineColor;
                        style1.UnderlineStyle = style.DisabledStyle.UnderlineStyle;
                    }
                }
            }
            Designer.UpdateCode();
            UpdateControl();
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnCopyStyleFocus(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;

            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            style1.BackColor = style.FocusStyle.BackColor;
            style1.BorderColor = style.FocusStyle.BorderColor;
            style1.BorderStyle = style.FocusStyle.BorderStyle;
            style1.FadeColor = style.FocusStyle.FadeColor;
            style1.FillStyle = style.FocusStyle.FillStyle;
            style1.Font = new Font(style.FocusStyle.Font, style.FocusStyle.Font.Style);
            style1.ForeColor = style.FocusStyle.ForeColor;
            style1.Shape = style.FocusStyle.Shape;
            style1.UnderlineColor = style.FocusStyle.UnderlineColor;
            style1.UnderlineStyle = style.FocusStyle.UnderlineStyle;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.BackColor = style.FocusStyle.BackColor;
                        style1.BorderColor = style.FocusStyle.BorderColor;
                        style1.BorderStyle = style.FocusStyle.BorderStyle;
                        style1.FadeColor = style.FocusStyle.FadeColor;
                        style1.FillStyle = style.FocusStyle.FillStyle;
                        style1.Font = new Font(style.FocusStyle.Font, style.FocusStyle.Font.Style);
                        style1.ForeColor = style.FocusStyle.ForeColor;
                        style1.Shape = style.FocusStyle.Shape;
                        style1.UnderlineColor = style.FocusStyle.UnderlineColor;
                        style1.UnderlineStyle = style.FocusStyle.UnderlineStyle;
                    }
                }
            }
            Designer.UpdateCode();
            UpdateControl();
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnCopyStyleHover(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;

            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            style1.BackColor = style.HoverStyle.BackColor;
            style1.BorderColor = style.HoverStyle.BorderColor;
            style1.BorderStyle = style.HoverStyle.BorderStyle;
            style1.FadeColor = style.HoverStyle.FadeColor;
            style1.FillStyle = style.HoverStyle.FillStyle;
            style1.Font = new Font(style.HoverStyle.Font, style.HoverStyle.Font.Style);
            style1.ForeColor = style.HoverStyle.ForeColor;
            style1.Shape = style.HoverStyle.Shape;
            style1.UnderlineColor = style.HoverStyle.UnderlineColor;
            style1.UnderlineStyle = style.HoverStyle.UnderlineStyle;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.BackColor = style.HoverStyle.BackColor;
                        style1.BorderColor = style.HoverStyle.BorderColor;
                        style1.BorderStyle = style.HoverStyle.BorderStyle;
                        style1.FadeColor = style.HoverStyle.FadeColor;
                        style1.FillStyle = style.HoverStyle.FillStyle;
                        style1.Font = new Font(style.HoverStyle.Font, style.HoverStyle.Font.Style);
                        style1.ForeColor = style.HoverStyle.ForeColor;
                        style1.Shape = style.HoverStyle.Shape;
                        style1.UnderlineColor = style.HoverStyle.UnderlineColor;
                        style1.UnderlineStyle = style.HoverStyle.UnderlineStyle;
                    }
                }
            }
            Designer.UpdateCode();
            UpdateControl();
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;
            CaptionControlStyle style1 = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                style1 = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                style1 = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                style1 = style.FocusStyle;
            FontDialog dlg = new FontDialog();
            dlg.Font = style1.Font;
            this.ModalDialog = true;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }
            style1.Font = dlg.Font;
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        style1 = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            style1 = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            style1 = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            style1 = style.FocusStyle;
                        style1.Font = dlg.Font;
                    }
                }
            }
            Designer.UpdateCode();
            this.ModalDialog = false;
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnFadingCheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_Extender != null)
            {
                CaptionStyle style = m_Extender.Captions.Style;
                CaptionControlStyle _style = style.DefaultStyle;
                if (m_SelectedTab == "Disabled")
                    _style = style.DisabledStyle;
                else if (m_SelectedTab == "Hover")
                    _style = style.HoverStyle;
                else if (m_SelectedTab == "Focus")
                    _style = style.FocusStyle;
                _style.FillStyle = (FillStyle)Enum.Parse(typeof(FillStyle), (sender as Control).Tag as string);
            }
            if (m_SelectedControl != null)
            {
                Caption caption = Extender.GetCaption(m_SelectedControl);
                CaptionStyle style = caption.Style;
                CaptionControlStyle _style = style.DefaultStyle;
                if (m_SelectedTab == "Disabled")
                    _style = style.DisabledStyle;
                else if (m_SelectedTab == "Hover")
                    _style = style.HoverStyle;
                else if (m_SelectedTab == "Focus")
                    _style = style.FocusStyle;
                _style.FillStyle = (FillStyle)Enum.Parse(typeof(FillStyle), (sender as Control).Tag as string);
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        _style = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            _style = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            _style = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            _style = style.FocusStyle;
                        _style.FillStyle = (FillStyle)Enum.Parse(typeof(FillStyle), (sender as Control).Tag as string);
                    }
                }
            }
            Designer.UpdateCode();
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnBorderCheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_Extender != null)
            {
                CaptionStyle style = m_Extender.Captions.Style;
                CaptionControlStyle _style = style.DefaultStyle;
                if (m_SelectedTab == "Disabled")
                    _style = style.DisabledStyle;
                else if (m_SelectedTab == "Hover")
                    _style = style.HoverStyle;
                else if (m_SelectedTab == "Focus")
                    _style = style.FocusStyle;
                _style.BorderStyle = (ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle)Enum.Parse(typeof(ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle), (sender as Control).Tag as string);
            }
            if (m_SelectedControl != null)
            {
                Caption caption = Extender.GetCaption(m_SelectedControl);
                CaptionStyle style = caption.Style;
                CaptionControlStyle _style = style.DefaultStyle;
                if (m_SelectedTab == "Disabled")
                    _style = style.DisabledStyle;
                else if (m_SelectedTab == "Hover")
                    _style = style.HoverStyle;
                else if (m_SelectedTab == "Focus")
                    _style = style.FocusStyle;
                _style.BorderStyle = (ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle)Enum.Parse(typeof(ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle), (sender as Control).Tag as string);
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        _style = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            _style = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            _style = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            _style = style.FocusStyle;
                        _style.BorderStyle = (ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle)Enum.Parse(typeof(ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle), (sender as Control).Tag as string);
                    }
                }
            }
            Designer.UpdateCode();
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnShapeCheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            Caption caption = null;
            CaptionStyle style = null;
            if (m_SelectedControl != null)
            {
                caption = Extender.GetCaption(m_SelectedControl);
                style = caption.Style;
            }
            else if (m_Extender != null)
                style = m_Extender.Captions.Style;
            else
                return;
            CaptionControlStyle _style = style.DefaultStyle;
            if (m_SelectedTab == "Disabled")
                _style = style.DisabledStyle;
            else if (m_SelectedTab == "Hover")
                _style = style.HoverStyle;
            else if (m_SelectedTab == "Focus")
                _style = style.FocusStyle;
            _style.Shape = (Shape)Enum.Parse(typeof(Shape), (sender as Control).Tag as string);
            if (m_SelectedControl != null)
            {
                foreach (object selected in m_Selection)
                {
                    Control ctrl = selected as Control;
                    if (ctrl != null)
                    {
                        caption = Extender.GetCaption(ctrl);
                        style = caption.Style;
                        _style = style.DefaultStyle;
                        if (m_SelectedTab == "Disabled")
                            _style = style.DisabledStyle;
                        else if (m_SelectedTab == "Hover")
                            _style = style.HoverStyle;
                        else if (m_SelectedTab == "Focus")
                            _style = style.FocusStyle;
                        _style.Shape = (Shape)Enum.Parse(typeof(Shape), (sender as Control).Tag as string);
                    }
                }
            }
            Designer.UpdateCode();
            if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if ((m_NotifyWindow == null) || (!m_NotifyWindow.Visible))
                {
                    m_NotifyWindow = new NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= OnNotifyWindowTextClicked;
                    m_NotifyWindow.TextClicked += OnNotifyWindowTextClicked;
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_Extender != null)
            {
                this.m_Extender.Captions.VisibleCaption = m_chkVisibleCaption;
                this.m_Extender.Captions.VisibleShape = m_chkVisibleShape;
                CaptionStyle style = m_Extender.Captions.Style;
                CaptionControlStyle _style = style.DefaultStyle;
                if (m_SelectedTab == "Disabled")
                    _style = style.DisabledStyle;
                else if (m_SelectedTab == "Hover")
                    _style = style.HoverStyle;
                else if (m_SelectedTab == "Focus")
                    _style = style.FocusStyle;

                _style.BackColor = m_btnBackColor;
                _style.BorderColor = m_btnBorderColor;
                _style.FadeColor = m_btnFadeColor;
                _style.ForeColor = m_btnForeColor;
                _style.UnderlineColor = m_btnUnderlineColor;

                if (m_rbnFillFlat)
                    _style.FillStyle = FillStyle.Flat;
                else if (m_rbnFillHorizontal)
                    _style.FillStyle = FillStyle.HorizontalFading;
                else if (m_rbnFillVertical)
                    _style.FillStyle = FillStyle.VerticalFading;
                else if (m_rbnFillBackward)
                    _style.FillStyle = FillStyle.DiagonalBackward;
                else if (m_rbnFillForward)
                    _style.FillStyle = FillStyle.DiagonalForward;

                if (m_rbnBorderNone)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None;
                else if (m_rbnBorderDot)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Dot;
                else if (m_rbnBorderSolid)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Solid;
                else if (m_rbnBorderDouble)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Double;

                if (m_rbnShapeClassic)
                    _style.Shape = Shape.Classic;
                else if (m_rbnShapeRounded)
                    _style.Shape = Shape.Rounded;
                else if (m_rbnShapeChamfered)
                    _style.Shape = Shape.Chamfered;
            }

            if (m_SelectedControl != null)
            {
                Caption caption = Extender.GetCaption(m_SelectedControl);
                caption.Description = m_txtDescription;
                caption.Size = int.Parse(m_txtSize);
                caption.Text = m_txtText;
                caption.AutoSize = m_chkAutoSize;
                caption.Underline = m_chkUnderline;
                caption.VisibleCaption = m_chkVisibleCaption;
                caption.VisibleShape = m_chkVisibleShape;
                caption.UseStateStyles = m_chkUseStateStyles;
                CaptionStyle style = caption.Style;
                CaptionControlStyle _style = style.DefaultStyle;
                if (m_SelectedTab == "Disabled")
                    _style = style.DisabledStyle;
                else if (m_SelectedTab == "Hover")
                    _style = style.HoverStyle;
                else if (m_SelectedTab == "Focus")
                    _style = style.FocusStyle;

                _style.BackColor = m_btnBackColor;
                _style.BorderColor = m_btnBorderColor;
                _style.FadeColor = m_btnFadeColor;
                _style.ForeColor = m_btnForeColor;
                _style.UnderlineColor = m_btnUnderlineColor;

                if (m_rbnFillFlat)
                    _style.FillStyle = FillStyle.Flat;
                else if (m_rbnFillHorizontal)
                    _style.FillStyle = FillStyle.HorizontalFading;
                else if (m_rbnFillVertical)
                    _style.FillStyle = FillStyle.VerticalFading;
                else if (m_rbnFillBackward)
                    _style.FillStyle = FillStyle.DiagonalBackward;
                else if (m_rbnFillForward)
                    _style.FillStyle = FillStyle.DiagonalForward;

                if (m_rbnBorderNone)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None;
                else if (m_rbnBorderDot)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Dot;
                else if (m_rbnBorderSolid)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Solid;
                else if (m_rbnBorderDouble)
                    _style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Double;

                if (m_rbnShapeClassic)
                    _style.Shape = Shape.Classic;
                else if (m_rbnShapeRounded)
                    _style.Shape = Shape.Rounded;
                else if (m_rbnShapeChamfered)
                    _style.Shape = Shape.Chamfered;

                caption.Alignment = m_alignCaption;
            }
            Designer.UpdateCode();
            UpdateControl();
        }
        #endregion

        #region Public Properties
        public ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender Extender
        {
            get
            {
                if (m_SelectedControl == null)
                    return m_Extender;
                Control parent = m_SelectedControl.Parent;
                if ((m_SelectedControl is Form) || (m_SelectedControl is UserControl))
                    parent = m_SelectedControl;
                ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender extender = null;
                while (parent != null)
                {
                    foreach (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender e in VisualExtenderDesigner.ExtendersPool)
                    {
                        if (e.HostingForm == parent)
                        {
                            extender = e;
                            break;
                        }
                    }
                    if (extender != null)
                        break;
                    parent = parent.Parent;
                }
                return extender;
            }
        }

        public ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender SelectedExtender
        {
            get { return m_Extender; }
            set
            {
                if (value == m_Extender)
                    return;
                try
                {
                    m_Thread.Suspend();
                }
                catch { }
                m_Extender = value;
                UpdateControl();
                if (m_Extender != null)
                    lblCaption.Text = "Visual Extender";
                else
                    lblCaption.Text = "No control selected";
                lblTabStyleSelected_Click(lblDefault, EventArgs.Empty);
                try
                {
                    m_Thread.Resume();
                }
                catch { }
            }
        }

        public Control SelectedControl
        {
            get { return m_SelectedControl; }
            set
            {
                if (value == m_SelectedControl)
                    return;
                try
                {
                    m_Thread.Suspend();
                }
                catch { }
                m_Extender = null;
                m_SelectedControl = value;
                UpdateControl();
                if (m_SelectedControl != null)
                    lblCaption.Text = value.Name;
                else
                    lblCaption.Text = "No control selected";
                lblTabStyleSelected_Click(lblDefault, EventArgs.Empty);
                try
                {
                    m_Thread.Resume();
                }
                catch { }
            }
        }

        public System.Collections.ICollection Selection
        {
            get { return m_Selection; }
            set { m_Selection = value; }
        }

        public ISelectionService SelectionService
        {
            get { return m_SelectionService; }
            set { m_SelectionService = value; }
        }
        #endregion

        #region Public Memebers
        public void UpdateControl()
        {
            try
            {
                m_InternalUse = true;
                visualExtenderStyleSourceCtrl1.Visible = true;
                this.txtDescription.Enabled = true;
                this.txtSize.Enabled = true;
                this.txtText.Enabled = true;
                label8.Visible = true;
                label9.Visible = true;
                this.chkAutoSize.Visible = true;
                this.chkUnderline.Visible = true;
                this.alignCaption.Visible = true;
                this.chkUseStateStyles.Visible = true;
                if (m_Extender != null)
                {
                    visualExtenderStyleSourceCtrl1.Visible = false;
                    txtDescription.Enabled = false;
                    txtSize.Enabled = false;
                    txtText.Enabled = false;
                    label8.Visible = false;
                    label9.Visible = false;
                    this.chkAutoSize.Visible = false;
                    this.chkUnderline.Visible = false;
                    this.alignCaption.Visible = false;
                    this.chkUseStateStyles.Visible = false;
                    m_chkVisibleCaption = chkVisibleCaption.Checked = m_Extender.Captions.VisibleCaption;
                    m_chkVisibleShape = chkVisibleShape.Checked = m_Extender.Captions.VisibleShape;

                    CaptionStyle style = m_Extender.Captions.Style;
                    CaptionControlStyle _style = style.DefaultStyle;
                    if (m_SelectedTab == "Disabled")
                        _style = style.DisabledStyle;
                    else if (m_SelectedTab == "Hover")
                        _style = style.HoverStyle;
                    else if (m_SelectedTab == "Focus")
                        _style = style.FocusStyle;

                    m_btnBackColor = btnBackColor.BackColor = _style.BackColor;
                    m_btnBorderColor = btnBorderColor.BackColor = _style.BorderColor;
                    m_btnFadeColor = btnFadeColor.BackColor = _style.FadeColor;
                    m_btnForeColor = btnForeColor.BackColor = _style.ForeColor;
                    m_btnUnderlineColor = btnUnderlineColor.BackColor = _style.UnderlineColor;

                    m_rbnFillFlat = false;
                    m_rbnFillHorizontal = false;
                    m_rbnFillVertical = false;
                    m_rbnFillBackward = false;
                    m_rbnFillForward = false;
                    m_rbnBorderNone = false;
                    m_rbnBorderDot = false;
                    m_rbnBorderSolid = false;
                    m_rbnBorderDouble = false;
                    m_rbnShapeClassic = false;
                    m_rbnShapeRounded = false;
                    m_rbnShapeChamfered = false;

                    if (_style.FillStyle == FillStyle.Flat)
                        m_rbnFillFlat = rbnFillFlat.Checked = true;
                    else if (_style.FillStyle == FillStyle.HorizontalFading)
                        m_rbnFillHorizontal = rbnFillHorizontal.Checked = true;
                    else if (_style.FillStyle == FillStyle.VerticalFading)
                        m_rbnFillVertical = rbnFillVertical.Checked = true;
                    else if (_style.FillStyle == FillStyle.DiagonalBackward)
                        m_rbnFillBackward = rbnFillBackward.Checked = true;
                    else if (_style.FillStyle == FillStyle.DiagonalForward)
                        m_rbnFillForward = rbnFillForward.Checked = true;

                    if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None)
                        m_rbnBorderNone = rbnBorderNone.Checked = true;
                    else if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Dot)
                        m_rbnBorderDot = rbnBorderDot.Checked = true;
                    else if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Solid)
                        m_rbnBorderSolid = rbnBorderSolid.Checked = true;
                    else if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Double)
                        m_rbnBorderDouble = rbnBorderDouble.Checked = true;

                    if (_style.Shape == ObriRex.EntrySet.Shape.Classic)
                        m_rbnShapeClassic = rbnShapeClassic.Checked = true;
                    else if (_style.Shape == ObriRex.EntrySet.Shape.Rounded)
                        m_rbnShapeRounded = rbnShapeRounded.Checked = true;
                    else if (_style.Shape == ObriRex.EntrySet.Shape.Chamfered)
                        m_rbnShapeChamfered = rbnShapeChamfered.Checked = true;
                }
                if (m_SelectedControl != null)
                {
                    visualExtenderStyleSourceCtrl1.StyleSource = Extender.GetStyleSource(m_SelectedControl);
                    Caption caption = Extender.GetCaption(m_SelectedControl);
                    m_txtDescription = txtDescription.Text = caption.Description;
                    m_txtSize = txtSize.Text = caption.Size.ToString();
                    m_txtText = txtText.Text = caption.Text;
                    m_chkAutoSize = chkAutoSize.Checked = caption.AutoSize;
                    m_chkUnderline = chkUnderline.Checked = caption.Underline;
                    m_chkVisibleCaption = chkVisibleCaption.Checked = caption.VisibleCaption;
                    m_chkVisibleShape = chkVisibleShape.Checked = caption.VisibleShape;
                    m_chkUseStateStyles = chkUseStateStyles.Checked = caption.UseStateStyles;
                    CaptionStyle style = caption.Style;
                    CaptionControlStyle _style = style.DefaultStyle;
                    if (m_SelectedTab == "Disabled")
                        _style = style.DisabledStyle;
                    else if (m_SelectedTab == "Hover")
                        _style = style.HoverStyle;
                    else if (m_SelectedTab == "Focus")
                        _style = style.FocusStyle;
                    m_btnBackColor = btnBackColor.BackColor = _style.BackColor;
                    m_btnBorderColor = btnBorderColor.BackColor = _style.BorderColor;
                    m_btnFadeColor = btnFadeColor.BackColor = _style.FadeColor;
                    m_btnForeColor = btnForeColor.BackColor = _style.ForeColor;
                    m_btnUnderlineColor = btnUnderlineColor.BackColor = _style.UnderlineColor;

                    m_rbnFillFlat = false;
                    m_rbnFillHorizontal = false;
                    m_rbnFillVertical = false;
                    m_rbnFillBackward = false;
                    m_rbnFillForward = false;
                    m_rbnBorderNone = false;
                    m_rbnBorderDot = false;
                    m_rbnBorderSolid = false;
                    m_rbnBorderDouble = false;
                    m_rbnShapeClassic = false;
                    m_rbnShapeRounded = false;
                    m_rbnShapeChamfered = false;

                    if (_style.FillStyle == FillStyle.Flat)
                        m_rbnFillFlat = rbnFillFlat.Checked = true;
                    else if (_style.FillStyle == FillStyle.HorizontalFading)
                        m_rbnFillHorizontal = rbnFillHorizontal.Checked = true;
                    else if (_style.FillStyle == FillStyle.VerticalFading)
                        m_rbnFillVertical = rbnFillVertical.Checked = true;
                    else if (_style.FillStyle == FillStyle.DiagonalBackward)
                        m_rbnFillBackward = rbnFillBackward.Checked = true;
                    else if (_style.FillStyle == FillStyle.DiagonalForward)
                        m_rbnFillForward = rbnFillForward.Checked = true;

                    if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None)
                        m_rbnBorderNone = rbnBorderNone.Checked = true;
                    else if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Dot)
                        m_rbnBorderDot = rbnBorderDot.Checked = true;
                    else if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Solid)
                        m_rbnBorderSolid = rbnBorderSolid.Checked = true;
                    else if (_style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Double)
                        m_rbnBorderDouble = rbnBorderDouble.Checked = true;

                    if (_style.Shape == ObriRex.EntrySet.Shape.Classic)
                        m_rbnShapeClassic = rbnShapeClassic.Checked = true;
                    else if (_style.Shape == ObriRex.EntrySet.Shape.Rounded)
                        m_rbnShapeRounded = rbnShapeRounded.Checked = true;
                    else if (_style.Shape == ObriRex.EntrySet.Shape.Chamfered)
                        m_rbnShapeChamfered = rbnShapeChamfered.Checked = true;

                    m_alignCaption = alignCaption.Alignment = caption.Alignment;
                }
            }
            catch { }
            m_InternalUse = false;
            toolTip1.SetToolTip(visualExtenderStyleSourceCtrl1, "StyleSource=" + visualExtenderStyleSourceCtrl1.StyleSource);
        }

        #endregion

        #region Form Members
        protected override void OnMinimizeDesignerWnd()
        {
            base.OnMinimizeDesignerWnd();
            if (chkCollapseOnLeave.Checked)
                return;
            if (m_MouseEntered)
            {
                if ((Cursor.Position.X > this.Left) && (Cursor.Position.X < this.Left + this.Width) && (Cursor.Position.Y > this.Top) && (Cursor.Position.Y < this.Top + this.Height))
                    return;
                this.Height = 18;
                lblCaption.Visible = false;
                RecalcLayout();
                m_MouseEntered = false;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            OnMinimizeDesignerWnd();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (this.Height != m_OriginalHeight)
            {
                this.Height = m_OriginalHeight;
                lblCaption.Visible = true;
                RecalcLayout();
            }
            m_MouseEntered = true;
        }

        private void lblCaption_MouseEnter(object sender, EventArgs e)
        {
            if (this.Height != m_OriginalHeight)
            {
                this.Height = m_OriginalHeight;
                lblCaption.Visible = true;
                RecalcLayout();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y < 21)
                m_Move = true;
            else
                m_Move = false;
            m_LastMouse = Cursor.Position;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Move = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point lastMouse = m_LastMouse;
            Point currentMouse = Cursor.Position;
            m_LastMouse = Cursor.Position;
            if (m_Move)
            {
                this.SuspendLayout();
                this.Left += currentMouse.X - lastMouse.X;
                this.Top += currentMouse.Y - lastMouse.Y;
                this.ResumeLayout(true);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
                UpdateControl();
            this.Height = m_OriginalHeight;
            lblCaption.Visible = true;
            RecalcLayout();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            base.OnClosing(e);
            this.Hide();
        }

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void lblCaption_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (visualExtenderStyleSourceCtrl1 != null)
            {
                if (this.Height < 40)
                    visualExtenderStyleSourceCtrl1.Visible = false;
                else
                    visualExtenderStyleSourceCtrl1.Visible = true;
            }
        }
        #endregion

        #region Private Members
        private void RecalcLayout()
        {
            Rectangle rect1 = new Rectangle(0, 0, this.Width, this.Height);
            Region region1 = new Region(rect1);
            
            // Pieces on the corners
            region1.Exclude(new Rectangle(0, 0, 4, 1));
            region1.Exclude(new Rectangle(this.Width - 4, 0, 4, 1));
            region1.Exclude(new Rectangle(0, 1, 2, 1));
            region1.Exclude(new Rectangle(this.Width - 2, 1, 2, 1));
            region1.Exclude(new Rectangle(0, 2, 1, 1));
            region1.Exclude(new Rectangle(this.Width - 1, 2, 1, 1));
            region1.Exclude(new Rectangle(0, 3, 1, 1));
            region1.Exclude(new Rectangle(this.Width - 1, 3, 1, 1));

            // Pieces on the corners
            region1.Exclude(new Rectangle(0, this.Height - 1, 4, 1));
            region1.Exclude(new Rectangle(this.Width - 4, this.Height - 1, 4, 1));
            region1.Exclude(new Rectangle(0, this.Height - 2, 2, 1));
            region1.Exclude(new Rectangle(this.Width - 2, this.Height - 2, 2, 1));
            region1.Exclude(new Rectangle(0, this.Height - 3, 1, 1));
            region1.Exclude(new Rectangle(this.Width - 1, this.Height - 3, 1, 1));
            region1.Exclude(new Rectangle(0, this.Height - 4, 1, 1));
            region1.Exclude(new Rectangle(this.Width - 1, this.Height - 4, 1, 1));

            this.Region = region1;
        }

        private void OnStyleSourceChange(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            if (m_SelectedControl == null)
                return;
            foreach (object selected in m_Selection)
            {
                Control ctrl = selected as Control;
                if (ctrl != null)
                {
                    Extender.SetStyleSource(ctrl, visualExtenderStyleSourceCtrl1.StyleSource);
                }
            }
            Designer.UpdateCode();
            toolTip1.SetToolTip(visualExtenderStyleSourceCtrl1, "StyleSource=" + visualExtenderStyleSourceCtrl1.StyleSource);
        }

        private void OnCtrlVisibleCaptionChecked(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            chkVisibleCaption.Checked = !chkVisibleCaption.Checked;
        }

        private void OnCtrlVisibleShapeChecked(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            chkVisibleShape.Checked = !chkVisibleShape.Checked;
        }

        private void OnCtrlAutisizeChecked(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            chkAutoSize.Checked = !chkAutoSize.Checked;
        }

        private void OnCtrlUnderlineChecked(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;
            chkUnderline.Checked = !chkUnderline.Checked;
        }

        public void OnSelectionServiceChanged()
        {
            while (true)
            {
                System.Threading.Thread.Sleep(1000);
                this.UpdateSelectionService();
            }
        }

        private void UpdateSelectionService()
        {
            if (this.m_SelectionService == null)
                return;
            if (m_SelectionService.PrimarySelection is ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender)
            {
                try
                {
                    ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender extender = m_SelectionService.PrimarySelection as ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender;
                    if (this.SelectedExtender != extender)
                    {
                        this.SelectedControl = null;
                        this.SelectedExtender = extender;
                        this.Selection = null;
                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    Control m_SelectedControl = m_SelectionService.PrimarySelection as Control;
                    if (this.SelectedControl != m_SelectedControl)
                    {
                        this.SelectedControl = m_SelectedControl;
                        this.Selection = m_SelectionService.GetSelectedComponents();
                    }
                }
                catch { }
            }
        }
        #endregion

        private void OnNotifyWindowTextClicked(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Style source property defines, where the style is located for a control. \nTo set it to Local source click the rounded control in the bottom-right corner\n of the Caption Editor until the \"L\" icon is shown.", "Style Source Property", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
    }
}
