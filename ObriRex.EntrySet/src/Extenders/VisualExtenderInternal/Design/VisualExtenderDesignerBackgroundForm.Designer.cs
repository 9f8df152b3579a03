using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using ObriRex.EntrySet.Extenders.VisualExtender;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class VisualExtenderDesignerBackgroundForm : VisualExtenderDesignerForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal VisualExtenderDesigner Designer;
        

        public VisualExtenderDesignerBackgroundForm()
        {
            InitializeComponent();
            m_OriginalHeight = this.Height;

            // alignment
            alignImage.AlignmentChanged += new EventHandler(OnAlignmentChanged);
            alignWatermark.AlignmentChanged += new EventHandler(OnAlignmentChanged);

            this.RecalcLayout();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualExtenderDesignerBackgroundForm));
            ObriRex.EntrySet.Extenders.LabelStyle labelStyle1 = new ObriRex.EntrySet.Extenders.LabelStyle();
            ObriRex.EntrySet.Extenders.LabelStyle labelStyle2 = new ObriRex.EntrySet.Extenders.LabelStyle();
            this.label10 = new System.Windows.Forms.Label();
            this.chkVisible = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox();
            this.btnClose = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbnBorderNone = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.rbnBorderDot = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.rbnBorderSolid = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.rbnBorderDouble = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbnFillForward = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.rbnFillHorizontal = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.rbnFillBackward = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.rbnFillFlat = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.rbnFillVertical = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
            this.chkExpand = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox();
            this.btnUndo = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
            this.label13 = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnFadeColor = new System.Windows.Forms.Button();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.lblDefault = new ObriRex.EntrySet.Extenders.Label();
            this.lblDisabled = new ObriRex.EntrySet.Extenders.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnWatermarkColor = new System.Windows.Forms.Button();
            this.btnWatermark = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
            this.btnFont = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlWatermark = new System.Windows.Forms.Panel();
            this.alignWatermark = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.VisualExtenderAlignmentCtrl();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.alignImage = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.VisualExtenderAlignmentCtrl();
            this.btnDelete = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
            this.btnImage = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIndentX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIndentY = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.chkCollapseOnLeave = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox();
            this.visualExtenderStyleSourceCtrl1 = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.VisualExtenderStyleSourceCtrl();
            this.label18 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlWatermark.SuspendLayout();
            this.pnlImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label10.Location = new System.Drawing.Point(22, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 56;
            this.label10.Text = "Visible";
            this.label10.Click += new System.EventHandler(this.OnCtrlVisibleClick);
            // 
            // chkVisible
            // 
            this.chkVisible.BackColor = System.Drawing.Color.Transparent;
            this.chkVisible.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVisible.BackgroundImage")));
            this.chkVisible.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkVisible.ImageChecked")));
            this.chkVisible.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkVisible.ImageUnchecked")));
            this.chkVisible.Location = new System.Drawing.Point(7, 23);
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.Size = new System.Drawing.Size(13, 13);
            this.chkVisible.TabIndex = 55;
            this.chkVisible.Text = "imageCheckbox1";
            this.chkVisible.CheckedChanged += new System.EventHandler(this.OnVisibleCheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageChecked")));
            this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
            this.btnClose.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageUnchecked")));
            this.btnClose.Location = new System.Drawing.Point(194, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintText = false;
            this.btnClose.Pressed = false;
            this.btnClose.Size = new System.Drawing.Size(13, 12);
            this.btnClose.TabIndex = 57;
            this.btnClose.Text = "imageButton1";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.rbnBorderNone);
            this.panel2.Controls.Add(this.rbnBorderDot);
            this.panel2.Controls.Add(this.rbnBorderSolid);
            this.panel2.Controls.Add(this.rbnBorderDouble);
            this.panel2.Location = new System.Drawing.Point(108, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(97, 16);
            this.panel2.TabIndex = 58;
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
            this.rbnBorderNone.CheckedChanged += new System.EventHandler(this.OnBorderStyleCheckedChanged);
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
            this.rbnBorderDot.CheckedChanged += new System.EventHandler(this.OnBorderStyleCheckedChanged);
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
            this.rbnBorderSolid.CheckedChanged += new System.EventHandler(this.OnBorderStyleCheckedChanged);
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
            this.rbnBorderDouble.CheckedChanged += new System.EventHandler(this.OnBorderStyleCheckedChanged);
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
            this.panel1.Location = new System.Drawing.Point(108, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(97, 16);
            this.panel1.TabIndex = 59;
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
            this.rbnFillForward.CheckedChanged += new System.EventHandler(this.OnFillStyleCheckedChanged);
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
            this.toolTip1.SetToolTip(this.rbnFillHorizontal, "FillStyle=HorizontalFading");
            this.rbnFillHorizontal.CheckedChanged += new System.EventHandler(this.OnFillStyleCheckedChanged);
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
            this.rbnFillBackward.CheckedChanged += new System.EventHandler(this.OnFillStyleCheckedChanged);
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
            this.rbnFillFlat.CheckedChanged += new System.EventHandler(this.OnFillStyleCheckedChanged);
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
            this.toolTip1.SetToolTip(this.rbnFillVertical, "FillStyle=VerticalFading");
            this.rbnFillVertical.CheckedChanged += new System.EventHandler(this.OnFillStyleCheckedChanged);
            // 
            // chkExpand
            // 
            this.chkExpand.BackColor = System.Drawing.Color.Transparent;
            this.chkExpand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkExpand.BackgroundImage")));
            this.chkExpand.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkExpand.ImageChecked")));
            this.chkExpand.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkExpand.ImageUnchecked")));
            this.chkExpand.Location = new System.Drawing.Point(7, 93);
            this.chkExpand.Name = "chkExpand";
            this.chkExpand.Size = new System.Drawing.Size(13, 12);
            this.chkExpand.TabIndex = 60;
            this.chkExpand.Text = "imageCheckbox1";
            this.chkExpand.CheckedChanged += new System.EventHandler(this.chkExpand_CheckedChanged);
            // 
            // btnUndo
            // 
            this.btnUndo.BackColor = System.Drawing.Color.Transparent;
            this.btnUndo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUndo.BackgroundImage")));
            this.btnUndo.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageChecked")));
            this.btnUndo.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageHover")));
            this.btnUndo.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageUnchecked")));
            this.btnUndo.Location = new System.Drawing.Point(166, 90);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.PaintText = true;
            this.btnUndo.Pressed = false;
            this.btnUndo.Size = new System.Drawing.Size(39, 18);
            this.btnUndo.TabIndex = 61;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label13.Location = new System.Drawing.Point(21, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 64;
            this.label13.Text = "BackColor";
            // 
            // btnBackColor
            // 
            this.btnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackColor.Location = new System.Drawing.Point(8, 43);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(11, 11);
            this.btnBackColor.TabIndex = 63;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            this.btnBackColor.BackColorChanged += new System.EventHandler(this.OnBackColorChanged);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label15.Location = new System.Drawing.Point(21, 73);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 13);
            this.label15.TabIndex = 68;
            this.label15.Text = "FadeColor";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label14.Location = new System.Drawing.Point(21, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 13);
            this.label14.TabIndex = 67;
            this.label14.Text = "BorderColor";
            // 
            // btnFadeColor
            // 
            this.btnFadeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFadeColor.Location = new System.Drawing.Point(8, 74);
            this.btnFadeColor.Name = "btnFadeColor";
            this.btnFadeColor.Size = new System.Drawing.Size(11, 11);
            this.btnFadeColor.TabIndex = 66;
            this.btnFadeColor.Click += new System.EventHandler(this.btnBackColor_Click);
            this.btnFadeColor.BackColorChanged += new System.EventHandler(this.OnFadeColorChanged);
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorderColor.Location = new System.Drawing.Point(8, 58);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(11, 11);
            this.btnBorderColor.TabIndex = 65;
            this.btnBorderColor.Click += new System.EventHandler(this.btnBackColor_Click);
            this.btnBorderColor.BackColorChanged += new System.EventHandler(this.OnBorderColorChanged);
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.BackColor = System.Drawing.Color.Transparent;
            this.lblDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblDefault.Location = new System.Drawing.Point(7, 115);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(99, 14);
            labelStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(167)))), ((int)(((byte)(79)))));
            labelStyle1.BorderColor = System.Drawing.Color.DarkBlue;
            labelStyle1.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            labelStyle1.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(125)))), ((int)(((byte)(0)))));
            labelStyle1.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
            labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            labelStyle1.Shape = ObriRex.EntrySet.Shape.Classic;
            labelStyle1.UnderlineColor = System.Drawing.Color.Red;
            labelStyle1.UnderlineStyle = ObriRex.EntrySet.UnderlineStyle.Tilde;
            this.lblDefault.Style = labelStyle1;
            this.lblDefault.TabIndex = 69;
            this.lblDefault.TabStop = false;
            this.lblDefault.Tag = "Default";
            this.lblDefault.Text = "Watermark";
            this.lblDefault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDefault.Underline = false;
            this.lblDefault.Click += new System.EventHandler(this.lblDefault_Click);
            // 
            // lblDisabled
            // 
            this.lblDisabled.AutoSize = false;
            this.lblDisabled.BackColor = System.Drawing.Color.Transparent;
            this.lblDisabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblDisabled.Location = new System.Drawing.Point(107, 115);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(98, 14);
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
            this.lblDisabled.Style = labelStyle2;
            this.lblDisabled.TabIndex = 70;
            this.lblDisabled.TabStop = false;
            this.lblDisabled.Tag = "Disabled";
            this.lblDisabled.Text = "Image";
            this.lblDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDisabled.Underline = false;
            this.lblDisabled.Click += new System.EventHandler(this.lblDisabled_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label1.Location = new System.Drawing.Point(16, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 72;
            this.label1.Text = "WatermarkColor";
            // 
            // btnWatermarkColor
            // 
            this.btnWatermarkColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWatermarkColor.Location = new System.Drawing.Point(3, 5);
            this.btnWatermarkColor.Name = "btnWatermarkColor";
            this.btnWatermarkColor.Size = new System.Drawing.Size(11, 11);
            this.btnWatermarkColor.TabIndex = 71;
            this.btnWatermarkColor.Click += new System.EventHandler(this.btnBackColor_Click);
            this.btnWatermarkColor.BackColorChanged += new System.EventHandler(this.OnWatermarkColorChanged);
            // 
            // btnWatermark
            // 
            this.btnWatermark.BackColor = System.Drawing.Color.Transparent;
            this.btnWatermark.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWatermark.BackgroundImage")));
            this.btnWatermark.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnWatermark.ImageChecked")));
            this.btnWatermark.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnWatermark.ImageHover")));
            this.btnWatermark.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnWatermark.ImageUnchecked")));
            this.btnWatermark.Location = new System.Drawing.Point(44, 21);
            this.btnWatermark.Name = "btnWatermark";
            this.btnWatermark.PaintText = true;
            this.btnWatermark.Pressed = false;
            this.btnWatermark.Size = new System.Drawing.Size(68, 17);
            this.btnWatermark.TabIndex = 74;
            this.btnWatermark.Text = "Watermark";
            this.btnWatermark.Click += new System.EventHandler(this.btnWatermark_Click);
            // 
            // btnFont
            // 
            this.btnFont.BackColor = System.Drawing.Color.Transparent;
            this.btnFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFont.BackgroundImage")));
            this.btnFont.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnFont.ImageChecked")));
            this.btnFont.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnFont.ImageHover")));
            this.btnFont.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnFont.ImageUnchecked")));
            this.btnFont.Location = new System.Drawing.Point(3, 21);
            this.btnFont.Name = "btnFont";
            this.btnFont.PaintText = true;
            this.btnFont.Pressed = false;
            this.btnFont.Size = new System.Drawing.Size(38, 17);
            this.btnFont.TabIndex = 73;
            this.btnFont.Text = "Font";
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(3, 180);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(206, 14);
            this.lblCaption.TabIndex = 75;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlWatermark
            // 
            this.pnlWatermark.BackColor = System.Drawing.Color.Transparent;
            this.pnlWatermark.Controls.Add(this.label1);
            this.pnlWatermark.Controls.Add(this.btnWatermarkColor);
            this.pnlWatermark.Controls.Add(this.btnWatermark);
            this.pnlWatermark.Controls.Add(this.btnFont);
            this.pnlWatermark.Controls.Add(this.alignWatermark);
            this.pnlWatermark.Location = new System.Drawing.Point(6, 130);
            this.pnlWatermark.Name = "pnlWatermark";
            this.pnlWatermark.Size = new System.Drawing.Size(195, 42);
            this.pnlWatermark.TabIndex = 76;
            // 
            // alignWatermark
            // 
            this.alignWatermark.Alignment = System.Drawing.ContentAlignment.TopLeft;
            this.alignWatermark.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alignWatermark.BackgroundImage")));
            this.alignWatermark.Location = new System.Drawing.Point(154, 7);
            this.alignWatermark.Name = "alignWatermark";
            this.alignWatermark.Size = new System.Drawing.Size(34, 28);
            this.alignWatermark.TabIndex = 78;

            // 
            // pnlImage
            // 
            this.pnlImage.BackColor = System.Drawing.Color.Transparent;
            this.pnlImage.Controls.Add(this.alignImage);
            this.pnlImage.Controls.Add(this.btnDelete);
            this.pnlImage.Controls.Add(this.btnImage);
            this.pnlImage.Controls.Add(this.label3);
            this.pnlImage.Controls.Add(this.txtIndentX);
            this.pnlImage.Controls.Add(this.label2);
            this.pnlImage.Controls.Add(this.txtIndentY);
            this.pnlImage.Location = new System.Drawing.Point(6, 130);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(196, 43);
            this.pnlImage.TabIndex = 77;
            this.pnlImage.Visible = false;
            // 
            // alignImage
            // 
            this.alignImage.Alignment = System.Drawing.ContentAlignment.TopLeft;
            this.alignImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alignImage.BackgroundImage")));
            this.alignImage.Location = new System.Drawing.Point(154, 7);
            this.alignImage.Name = "alignImage";
            this.alignImage.Size = new System.Drawing.Size(34, 28);
            this.alignImage.TabIndex = 79;

            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageChecked")));
            this.btnDelete.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageHover")));
            this.btnDelete.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageUnchecked")));
            this.btnDelete.Location = new System.Drawing.Point(107, 21);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintText = true;
            this.btnDelete.Pressed = false;
            this.btnDelete.Size = new System.Drawing.Size(40, 17);
            this.btnDelete.TabIndex = 75;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnImage
            // 
            this.btnImage.BackColor = System.Drawing.Color.Transparent;
            this.btnImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImage.BackgroundImage")));
            this.btnImage.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnImage.ImageChecked")));
            this.btnImage.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnImage.ImageHover")));
            this.btnImage.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnImage.ImageUnchecked")));
            this.btnImage.Location = new System.Drawing.Point(107, 2);
            this.btnImage.Name = "btnImage";
            this.btnImage.PaintText = true;
            this.btnImage.Pressed = false;
            this.btnImage.Size = new System.Drawing.Size(40, 17);
            this.btnImage.TabIndex = 74;
            this.btnImage.Text = "Image";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label3.Location = new System.Drawing.Point(3, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Indent Y";
            // 
            // txtIndentX
            // 
            this.txtIndentX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIndentX.Location = new System.Drawing.Point(53, 4);
            this.txtIndentX.Name = "txtIndentX";
            this.txtIndentX.Size = new System.Drawing.Size(44, 13);
            this.txtIndentX.TabIndex = 1;
            this.txtIndentX.Text = "";
            this.txtIndentX.TextChanged += new EventHandler(OnCtrlTextChanged);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Indent X";
            // 
            // txtIndentY
            // 
            this.txtIndentY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIndentY.Location = new System.Drawing.Point(53, 23);
            this.txtIndentY.Name = "txtIndentY";
            this.txtIndentY.Size = new System.Drawing.Size(44, 13);
            this.txtIndentY.TabIndex = 1;
            this.txtIndentY.Text = "";
            this.txtIndentY.TextChanged += new EventHandler(OnCtrlTextChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(4, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 14);
            this.label4.TabIndex = 94;
            this.label4.Text = "Background Visual Editor";
            this.label4.MouseEnter += new EventHandler(this.lblCaption_MouseEnter);
            this.label4.MouseUp += new MouseEventHandler(this.lblCaption_MouseUp);
            this.label4.MouseMove += new MouseEventHandler(this.lblCaption_MouseMove);
            this.label4.MouseDown += new MouseEventHandler(this.lblCaption_MouseDown);
            // 
            // chkCollapseOnLeave
            // 
            this.chkCollapseOnLeave.BackColor = System.Drawing.Color.Transparent;
            this.chkCollapseOnLeave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.BackgroundImage")));
            this.chkCollapseOnLeave.Checked = true;
            this.chkCollapseOnLeave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCollapseOnLeave.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageChecked")));
            this.chkCollapseOnLeave.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageUnchecked")));
            this.chkCollapseOnLeave.Location = new System.Drawing.Point(179, 3);
            this.chkCollapseOnLeave.Name = "chkCollapseOnLeave";
            this.chkCollapseOnLeave.Size = new System.Drawing.Size(13, 12);
            this.chkCollapseOnLeave.TabIndex = 96;

            // 
            // visualExtenderStyleSourceCtrl1
            // 
            this.visualExtenderStyleSourceCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.visualExtenderStyleSourceCtrl1.BackColor = System.Drawing.Color.Transparent;
            this.visualExtenderStyleSourceCtrl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visualExtenderStyleSourceCtrl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.visualExtenderStyleSourceCtrl1.Location = new System.Drawing.Point(190, 178);
            this.visualExtenderStyleSourceCtrl1.Name = "visualExtenderStyleSourceCtrl1";
            this.visualExtenderStyleSourceCtrl1.Size = new System.Drawing.Size(15, 16);
            this.visualExtenderStyleSourceCtrl1.StyleSource = ObriRex.EntrySet.Extenders.VisualExtender.StyleSource.Parent;
            this.visualExtenderStyleSourceCtrl1.TabIndex = 97;
            this.visualExtenderStyleSourceCtrl1.Text = "visualExtenderStyleSourceCtrl1";
            this.visualExtenderStyleSourceCtrl1.TextColor = System.Drawing.Color.Empty;
            this.visualExtenderStyleSourceCtrl1.Click += new EventHandler(this.OnStyleSourceChange);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.label18.Location = new System.Drawing.Point(21, 92);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 100;
            this.label18.Text = "Styles";
            // 
            // VisualExtenderDesignerBackgroundForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(211, 196);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.visualExtenderStyleSourceCtrl1);
            this.Controls.Add(this.chkCollapseOnLeave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pnlWatermark);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.lblDisabled);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnFadeColor);
            this.Controls.Add(this.btnBorderColor);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.chkExpand);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chkVisible);
            this.Controls.Add(this.pnlImage);
            this.Name = "VisualExtenderDesignerBackgroundForm";
            this.Text = "VisualExtenderDesignerBackgroundForm";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlWatermark.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.visualExtenderStyleSourceCtrl1 != null)
            {
                if (this.Height < 40)
                {
                    this.visualExtenderStyleSourceCtrl1.Visible = false;
                }
                else
                    this.visualExtenderStyleSourceCtrl1.Visible = true;
            }
        }


        private System.Windows.Forms.Label label18;
        public void UpdateControl()
        {
            try
            {
                m_InternalUse = true;
                this.visualExtenderStyleSourceCtrl1.Visible = true;
                this.visualExtenderStyleSourceCtrl1.BringToFront();

                if (m_Extender != null)
                {
                    this.visualExtenderStyleSourceCtrl1.Visible = false;
                    ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = m_Extender.Backgrounds.Style;

                    // Visible
                    m_chkVisible = this.chkVisible.Checked = m_Extender.Backgrounds.Visible;

                    // FadeColor
                    m_btnFadeColor = this.btnFadeColor.BackColor = style.FadeColor;
                    // BackColor
                    m_btnBackColor = this.btnBackColor.BackColor = style.BackColor;
                    // BorderColor
                    m_btnBorderColor = this.btnBorderColor.BackColor = style.BorderColor;
                    // WatermarkColor
                    m_btnWatermarkColor = this.btnWatermarkColor.BackColor = style.WatermarkStyle.Color;
                    m_txtIndentX = this.txtIndentX.Text = style.ImageStyle.Indent.X.ToString();
                    m_txtIndentY = this.txtIndentY.Text = style.ImageStyle.Indent.Y.ToString();
                    m_alignImage = this.alignImage.Alignment = style.ImageStyle.Alignment;
                    m_alignWatermark = this.alignWatermark.Alignment = style.WatermarkStyle.Alignment;

                    this.m_rbnFillFlat = false;
                    this.m_rbnFillHorizontal = false;
                    this.m_rbnFillVertical = false;
                    this.m_rbnFillBackward = false;
                    this.m_rbnFillForward = false;
                    this.m_rbnBorderNone = false;
                    this.m_rbnBorderDot = false;
                    this.m_rbnBorderSolid = false;
                    this.m_rbnBorderDouble = false;

                    // Fill style
                    if (style.FillStyle == FillStyle.Flat)
                        this.m_rbnFillFlat = this.rbnFillFlat.Checked = true;
                    else if (style.FillStyle == FillStyle.HorizontalFading)
                        this.m_rbnFillHorizontal = this.rbnFillHorizontal.Checked = true;
                    else if (style.FillStyle == FillStyle.VerticalFading)
                        this.m_rbnFillVertical = this.rbnFillVertical.Checked = true;
                    else if (style.FillStyle == FillStyle.DiagonalBackward)
                        this.m_rbnFillBackward = this.rbnFillBackward.Checked = true;
                    else if (style.FillStyle == FillStyle.DiagonalForward)
                        this.m_rbnFillForward = this.rbnFillForward.Checked = true;

                    // Border style
                    if (style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None)
                        this.m_rbnBorderNone = this.rbnBorderNone.Checked = true;
                    else if (style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Dot)
                        this.m_rbnBorderDot = this.rbnBorderDot.Checked = true;
                    else if (style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Double)
                        this.m_rbnBorderDouble = this.rbnBorderDouble.Checked = true;
                    else
                        this.m_rbnBorderSolid = this.rbnBorderSolid.Checked = true;
                }

                if (m_SelectedControl != null)
                {
                    ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                    if (background == null)
                        return;

                    this.visualExtenderStyleSourceCtrl1.StyleSource = Extender.GetStyleSource(m_SelectedControl);
                    ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = background.Style;

                    // Visible
                    m_chkVisible = this.chkVisible.Checked = background.Visible;

                    // FadeColor
                    m_btnFadeColor = this.btnFadeColor.BackColor = style.FadeColor;
                    // BackColor
                    m_btnBackColor = this.btnBackColor.BackColor = style.BackColor;
                    // BorderColor
                    m_btnBorderColor = this.btnBorderColor.BackColor = style.BorderColor;
                    // WatermarkColor
                    m_btnWatermarkColor = this.btnWatermarkColor.BackColor = style.WatermarkStyle.Color;
                    m_txtIndentX = this.txtIndentX.Text = style.ImageStyle.Indent.X.ToString();
                    m_txtIndentY = this.txtIndentY.Text = style.ImageStyle.Indent.Y.ToString();
                    m_alignImage = this.alignImage.Alignment = style.ImageStyle.Alignment;
                    m_alignWatermark = this.alignWatermark.Alignment = style.WatermarkStyle.Alignment;

                    this.m_rbnFillFlat = false;
                    this.m_rbnFillHorizontal = false;
                    this.m_rbnFillVertical = false;
                    this.m_rbnFillBackward = false;
                    this.m_rbnFillForward = false;
                    this.m_rbnBorderNone = false;
                    this.m_rbnBorderDot = false;
                    this.m_rbnBorderSolid = false;
                    this.m_rbnBorderDouble = false;

                    // Fill Style
                    if (style.FillStyle == FillStyle.Flat)
                        this.m_rbnFillFlat = this.rbnFillFlat.Checked = true;
                    else if (style.FillStyle == FillStyle.HorizontalFading)
                        this.m_rbnFillHorizontal = this.rbnFillHorizontal.Checked = true;
                    else if (style.FillStyle == FillStyle.VerticalFading)
                        this.m_rbnFillVertical = this.rbnFillVertical.Checked = true;
                    else if (style.FillStyle == FillStyle.DiagonalBackward)
                        this.m_rbnFillBackward = this.rbnFillBackward.Checked = true;
                    else if (style.FillStyle == FillStyle.DiagonalForward)
                        this.m_rbnFillForward = this.rbnFillForward.Checked = true;

                    // Border style
                    if (style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None)
                        this.m_rbnBorderNone = this.rbnBorderNone.Checked = true;
                    else if (style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Dot)
                        this.m_rbnBorderDot = this.rbnBorderDot.Checked = true;
                    else if (style.BorderStyle == ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Double)
                        this.m_rbnBorderDouble = this.rbnBorderDouble.Checked = true;
                    else
                        this.m_rbnBorderSolid = this.rbnBorderSolid.Checked = true;
                }
                this.m_InternalUse = false;
            }
            catch { }

            this.toolTip1.SetToolTip(this.visualExtenderStyleSourceCtrl1, "StyleSource=" + visualExtenderStyleSourceCtrl1.StyleSource.ToString());
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            base.OnClosing(e);
            this.Hide();
        }

        protected override void OnMinimizeDesignerWnd()
        {
            base.OnMinimizeDesignerWnd();

            if (this.chkCollapseOnLeave.Checked == false && this.m_MouseEntered == true)
            {
                // Do not minimize the window if mouse is still over it.
                Point pt = Cursor.Position;
                if (pt.X > this.Left && pt.X < (this.Left + this.Width) &&
                    pt.Y > this.Top && pt.Y < (this.Top + this.Height))
                    return;

                this.Height = 18;
                this.lblCaption.Visible = false;
                this.RecalcLayout();
                this.m_MouseEntered = false;
            }
        }

        bool m_MouseEntered = false;
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.OnMinimizeDesignerWnd();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (this.Height != m_OriginalHeight)
            {
                this.Height = m_OriginalHeight;
                this.lblCaption.Visible = true;
                this.RecalcLayout();
            }
            m_MouseEntered = true;            
        }

        private void lblCaption_MouseEnter(object sender, EventArgs e)
        {
            if (this.Height != m_OriginalHeight)
            {
                this.Height = m_OriginalHeight;
                this.lblCaption.Visible = true;
                this.RecalcLayout();
            }
        }

        Point m_LastMouse;
        bool m_Move = false;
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
           
            Point old = m_LastMouse;
            Point cur = Cursor.Position;
            m_LastMouse = Cursor.Position;

            if (m_Move)
            {
                this.SuspendLayout();
                this.Left += cur.X - old.X;
                this.Top += cur.Y - old.Y;
                this.ResumeLayout(true);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
                this.UpdateControl();

            this.Height = m_OriginalHeight;
            this.lblCaption.Visible = true;
            this.RecalcLayout();
        }     

        #region private void RecalcLayout()
        private void RecalcLayout()
        {

            Rectangle panel = new Rectangle(0, 0, this.Width, this.Height);
            Region r = new Region(panel);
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
        #endregion

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void lblCaption_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.m_MouseEntered = false;
            this.Hide();
        }

        private void lblDefault_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                    return;

            this.pnlImage.Visible = false;
            this.pnlWatermark.Visible = true;

            // set consistent look
            ObriRex.EntrySet.Extenders.Label s = sender as ObriRex.EntrySet.Extenders.Label;
            if (s == null)
                return;

            this.lblDefault.Style.BackColor = lblDisabled.Style.BackColor = Color.FromArgb(102, 145, 215);
            this.lblDefault.Style.FadeColor = lblDisabled.Style.FadeColor = Color.FromArgb(34, 68, 149);
            s.Style.BackColor = Color.FromArgb(255, 167, 79);
            s.Style.FadeColor = Color.FromArgb(251, 125, 0);
        }

        private void lblDisabled_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            this.pnlWatermark.Visible = false;
            this.pnlImage.Visible = true;

            // set consistent look
            ObriRex.EntrySet.Extenders.Label s = sender as ObriRex.EntrySet.Extenders.Label;
            if (s == null)
                return;

            this.lblDefault.Style.BackColor = lblDisabled.Style.BackColor = Color.FromArgb(102, 145, 215);
            this.lblDefault.Style.FadeColor = lblDisabled.Style.FadeColor = Color.FromArgb(34, 68, 149);
            s.Style.BackColor = Color.FromArgb(255, 167, 79);
            s.Style.FadeColor = Color.FromArgb(251, 125, 0);
        }

        private void chkExpand_CheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (this.chkExpand.Checked)
                this.m_OriginalHeight = 136;
            else
                this.m_OriginalHeight = 196;

            this.lblDefault.Visible = this.lblDisabled.Visible = !this.chkExpand.Checked;
            this.Height = m_OriginalHeight;
            this.RecalcLayout();
            this.Refresh();
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Design.ColorUIEditorForm f = new ObriRex.EntrySet.Design.ColorUIEditorForm();
            this.ModalDialog = true;
            f.Color = ((Control)sender).BackColor;
            if (f.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }
            ((Control)sender).BackColor = f.Color;
            this.ModalDialog = false;

            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "image files (*.bmp;*.png;*.jpg;*.jpeg;*.jpe;*.gif)|*.bmp;*.png;*.jpg;*.jpeg;*.jpe;*.gif|All files (*.*)|*.*";
            this.ModalDialog = true;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }
            Image img = null;
            try
            {
                img = Image.FromFile(dlg.FileName);
            }
            catch
            {
                this.ModalDialog = false;
                return;
            }

            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                {
                    this.ModalDialog = false;
                    return;
                }

                background.Image = img;
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        background.Image = img;
                    }
                }
            }

            this.Designer.UpdateCode();
            this.ModalDialog = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null)
                return;
            if (!(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
            if (background == null)
                return;

            background.Image = null;
            foreach (object c in m_Selection)
            {
                ScrollableControl ScrollableControl = c as ScrollableControl;
                if (ScrollableControl != null)
                {
                    background = Extender.GetBackground(ScrollableControl);
                    if (background == null)
                        return;

                    background.Image = null;
                }
            }

            this.Designer.UpdateCode();
        }

        private void btnWatermark_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null)
                return;
            if (!(m_SelectedControl is ScrollableControl))
                return;

            this.ModalDialog = true;
            VisualExtenderWatermarkForm f = new VisualExtenderWatermarkForm();
            f.StartPosition = FormStartPosition.CenterScreen;
            if (f.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }

            ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
            if (background == null)
            {
                this.ModalDialog = false;
                return;
            }

            background.Watermark = f.Watermark;
            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = background.Style;
            style.WatermarkStyle.Font = new Font(f.WatermarkFont.FontFamily, style.WatermarkStyle.Font.Size);

            foreach (object c in m_Selection)
            {
                ScrollableControl ScrollableControl = c as ScrollableControl;
                if (ScrollableControl != null)
                {
                    background = Extender.GetBackground(ScrollableControl);
                    if (background == null)
                        return;

                    background.Watermark = f.Watermark;
                    style = background.Style;
                    style.WatermarkStyle.Font = new Font(f.WatermarkFont.FontFamily, style.WatermarkStyle.Font.Size);
                }
            }

            this.Designer.UpdateCode();
            this.ModalDialog = false;
        }

        private void OnAlignmentChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            VisualExtenderAlignmentCtrl ctrl = sender as VisualExtenderAlignmentCtrl;
            if (ctrl == null)
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            if (ctrl == this.alignImage)
                style.ImageStyle.Alignment = ctrl.Alignment;
            else
                style.WatermarkStyle.Alignment = ctrl.Alignment;

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        if (ctrl == this.alignImage)
                            style.ImageStyle.Alignment = ctrl.Alignment;
                        else
                            style.WatermarkStyle.Alignment = ctrl.Alignment;
                    }
                }
            }

            this.Designer.UpdateCode();
            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            FontDialog dlg = new FontDialog();
            dlg.Font = style.WatermarkStyle.Font;
            this.ModalDialog = true;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                this.ModalDialog = false;
                return;
            }

            style.WatermarkStyle.Font = dlg.Font;
            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        style.WatermarkStyle.Font = dlg.Font;
                    }
                }
            }

            this.Designer.UpdateCode();
            this.ModalDialog = false;

            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnBorderStyleCheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle bs = (ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle)Enum.Parse(typeof(ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle), ((ImageRadioButton)sender).Tag as string);
            style.BorderStyle = bs;

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        style.BorderStyle = bs;
                    }
                }
            }

            this.Designer.UpdateCode();

            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnFillStyleCheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            FillStyle fs = (FillStyle)Enum.Parse(typeof(FillStyle), ((ImageRadioButton)sender).Tag as string);
            style.FillStyle = fs;

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        style.FillStyle = fs;
                    }
                }
            }

            this.Designer.UpdateCode();

            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnVisibleCheckedChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            if (m_Extender != null)
                m_Extender.Backgrounds.Visible = ((ImageCheckbox)sender).Checked;

            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                background.Visible = ((ImageCheckbox)sender).Checked;
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        background.Visible = ((ImageCheckbox)sender).Checked;
                    }
                }
            }

            this.Designer.UpdateCode();
        }

        private void OnBackColorChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            style.BackColor = this.btnBackColor.BackColor;

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        style.BackColor = this.btnBackColor.BackColor;
                    }
                }
            }

            this.Designer.UpdateCode();
            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnBorderColorChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            style.BorderColor = this.btnBorderColor.BackColor;

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        style.BorderColor = this.btnBorderColor.BackColor;
                    }
                }
            }

            this.Designer.UpdateCode();
            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnFadeColorChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            style.FadeColor = this.btnFadeColor.BackColor;

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        style.FadeColor = this.btnFadeColor.BackColor;
                    }
                }
            }

            this.Designer.UpdateCode();
            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnWatermarkColorChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            style.WatermarkStyle.Color = this.btnWatermarkColor.BackColor;

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        style.WatermarkStyle.Color = this.btnWatermarkColor.BackColor;
                    }
                }
            }

            this.Designer.UpdateCode();

            if (this.Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
            {
                if (m_NotifyWindow == null || (m_NotifyWindow != null && m_NotifyWindow.Visible == false))
                {
                    m_NotifyWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                    m_NotifyWindow.TextClicked -= new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.TextClicked += new System.EventHandler(this.OnNotifyWindowTextClicked);
                    m_NotifyWindow.Notify();
                }
            }
        }

        private void OnCtrlTextChanged(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
                style = m_Extender.Backgrounds.Style;
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                style = background.Style;
            }

            if (sender == this.txtIndentX)
            {
                try
                {
                    style.ImageStyle.Indent.X = int.Parse(this.txtIndentX.Text);
                }
                catch { }
            }

            if (sender == this.txtIndentY)
            {
                try
                {
                    style.ImageStyle.Indent.Y = int.Parse(this.txtIndentY.Text);
                }
                catch { }
            }

            if (m_SelectedControl != null)
            {
                foreach (object c in m_Selection)
                {
                    ScrollableControl ScrollableControl = c as ScrollableControl;
                    if (ScrollableControl != null)
                    {
                        ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(ScrollableControl);
                        if (background == null)
                            return;

                        style = background.Style;
                        if (sender == this.txtIndentX)
                        {
                            try
                            {
                                style.ImageStyle.Indent.X = int.Parse(this.txtIndentX.Text);
                            }
                            catch { }
                        }

                        if (sender == this.txtIndentY)
                        {
                            try
                            {
                                style.ImageStyle.Indent.Y = int.Parse(this.txtIndentY.Text);
                            }
                            catch { }
                        }
                    }
                }
            }

            this.Designer.UpdateCode();
        }

        private void OnStyleSourceChange(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null)
                return;

            foreach (object c in m_Selection)
            {
                ScrollableControl ScrollableControl = c as ScrollableControl;
                if (ScrollableControl != null)
                {
                    this.Extender.SetStyleSource(ScrollableControl, this.visualExtenderStyleSourceCtrl1.StyleSource);
                }
            }


            this.Designer.UpdateCode();
            this.toolTip1.SetToolTip(this.visualExtenderStyleSourceCtrl1, "StyleSource=" + visualExtenderStyleSourceCtrl1.StyleSource.ToString());
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            if (m_SelectedControl == null && m_Extender == null)
                return;
            if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                return;

            ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle style = null;
            if (m_Extender != null)
            {
                style = m_Extender.Backgrounds.Style;
                m_Extender.Backgrounds.Visible = m_chkVisible;
            }
            if (m_SelectedControl != null)
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Background background = Extender.GetBackground(m_SelectedControl);
                if (background == null)
                    return;

                background.Visible = m_chkVisible;
                style = background.Style;
            }

            style.FadeColor = m_btnFadeColor;
            style.BackColor = m_btnBackColor;
            style.BorderColor = m_btnBorderColor;
            style.WatermarkStyle.Color = m_btnWatermarkColor;
            style.ImageStyle.Indent.X = int.Parse(m_txtIndentX);
            style.ImageStyle.Indent.Y = int.Parse(m_txtIndentY);
            style.ImageStyle.Alignment = m_alignImage;
            style.WatermarkStyle.Alignment = m_alignWatermark;
            if (m_rbnFillFlat)
                style.FillStyle = FillStyle.Flat;
            else if (m_rbnFillHorizontal)
                style.FillStyle = FillStyle.HorizontalFading;
            else if (m_rbnFillVertical)
                style.FillStyle = FillStyle.VerticalFading;
            else if (m_rbnFillBackward)
                style.FillStyle = FillStyle.DiagonalBackward;
            else if (m_rbnFillForward)
                style.FillStyle = FillStyle.DiagonalForward;

            if (m_rbnBorderNone)
                style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None;
            else if (m_rbnBorderDot)
                style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Dot;
            else if (m_rbnBorderSolid)
                style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Solid;
            else if (m_rbnBorderDouble)
                style.BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.Double;

            this.Designer.UpdateCode();
            this.UpdateControl();
        }

        private void OnCtrlVisibleClick(object sender, EventArgs e)
        {
            if (m_InternalUse)
                return;

            this.chkVisible.Checked = !this.chkVisible.Checked;
        }

        private void OnNotifyWindowTextClicked(object sender, EventArgs e)
        {
            MessageBox.Show("Style source property defines, where the style is located for a control. \nTo set it to Local source click the rounded control in the bottom-right corner\n of the Background Editor until the \"L\" icon is shown.",
                "Style Source Property", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender Extender
        {
            get
            {
                if (m_SelectedControl == null)
                    return m_Extender;

                Control parent = m_SelectedControl.Parent;
                if (m_SelectedControl is Form || m_SelectedControl is UserControl)
                    parent = m_SelectedControl;

                ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender extender = null;
                for (; parent != null; parent = parent.Parent)
                {
                    foreach (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender pooled in VisualExtenderDesigner.ExtendersPool)
                    {
                        if (pooled.HostingForm == parent)
                        {
                            extender = pooled;
                            break;
                        }
                    }
                    if (extender != null)
                        break;
                }
                return extender;
            }
        }

        public System.Windows.Forms.Control SelectedControl
        {
            get { return m_SelectedControl; }
            set
            {
                if (value == m_SelectedControl)
                    return;

                m_Extender = null;
                m_SelectedControl = value;
                this.UpdateControl();

                if (m_SelectedControl != null)
                    this.lblCaption.Text = value.Name;
                else
                    this.lblCaption.Text = "No control selected";

                if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl))
                    this.lblCaption.Text = "Not a container";
            }
        }

        public System.Collections.ICollection Selection
        {
            get { return m_Selection; }
            set { m_Selection = value; }
        }

        public ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender SelectedExtender
        {
            get { return m_Extender; }
            set
            {
                if (value == m_Extender)
                    return;

                m_Extender = value;
                this.UpdateControl();

                if (m_Extender != null)
                    this.lblCaption.Text = "Visual Extender";
                else
                    this.lblCaption.Text = "No control selected";
            }
        }


        System.Windows.Forms.Label label3;
        Button btnWatermarkColor;
        private System.Windows.Forms.Label label1;
        private ObriRex.EntrySet.Extenders.Label lblDisabled;
        private ObriRex.EntrySet.Extenders.Label lblDefault;
        private VisualExtenderAlignmentCtrl alignWatermark;
        private Button btnBorderColor;
        private Button btnFadeColor;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Button btnBackColor;
        private System.Windows.Forms.Label label13;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton btnUndo;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox chkExpand;
        private Panel panel1;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnFillForward;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnFillHorizontal;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnFillBackward;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnFillFlat;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnFillVertical;
        private Panel panel2;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnBorderNone;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnBorderDot;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnBorderSolid;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton rbnBorderDouble;
        private System.Windows.Forms.Label label10;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox chkVisible;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton btnClose;
        private System.Windows.Forms.Label lblCaption;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton btnImage;
        private TextBox txtIndentY;
        private System.Windows.Forms.Label label2;
        private TextBox txtIndentX;
        ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton btnWatermark;
        ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton btnFont;
        private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton btnDelete;
        private VisualExtenderAlignmentCtrl alignImage;
        private Panel pnlImage;
        private ToolTip toolTip1;
        private System.Windows.Forms.Label label4;
        private ImageCheckbox chkCollapseOnLeave;
        private VisualExtenderStyleSourceCtrl visualExtenderStyleSourceCtrl1;
        private Panel pnlWatermark;
        System.Windows.Forms.Control m_SelectedControl = null;        
        System.Collections.ICollection m_Selection = null;
        ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender m_Extender = null;
        ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow m_NotifyWindow;
        bool m_InternalUse;

        // values remembered for undo
        bool m_chkVisible;
        Color m_btnFadeColor;
        Color m_btnBackColor;
        Color m_btnBorderColor;
        Color m_btnWatermarkColor;
        string m_txtIndentX;
        string m_txtIndentY;
        ContentAlignment m_alignImage;
        ContentAlignment m_alignWatermark;
        bool m_rbnFillFlat;
        bool m_rbnFillHorizontal;
        bool m_rbnFillVertical;
        bool m_rbnFillBackward;
        bool m_rbnFillForward;
        bool m_rbnBorderNone;
        bool m_rbnBorderDot;
        bool m_rbnBorderSolid;
        bool m_rbnBorderDouble;
    }
}
