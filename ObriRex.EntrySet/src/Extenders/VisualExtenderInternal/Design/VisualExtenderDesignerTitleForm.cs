/*
 * Provides a floating design-time editor for the titles of container controls, and for the default
 * title style of a whole extender. The designer hands it a Selection and then a SelectedControl or
 * SelectedExtender, and each setter calls UpdateControl. UpdateControl copies the target's title
 * and TitleStyle values into the widgets and into the m_ snapshot fields, with m_InternalUse
 * raised so that the widget events do not write back. Each widget handler then resolves a style
 * through the Extender property and writes the new value to the primary control and to every
 * ScrollableControl in the selection. It then calls Designer.UpdateCode and may raise a
 * NotifyTipWindow when the control's style source is not Local. The window is dragged by its
 * header, collapses to an 18-pixel strip when the pointer leaves, and is clipped to a region with
 * stepped corners.
 */
#region namespace and using directives
namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.VisualExtender;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Extenders.NotifyWindow;
#endregion

/// <summary>
/// Summary description for VisualExtenderDesignerTitleForm.
/// 
/// </summary>
/// <exclude/>
[Serializable]
[ToolboxItem(false)]
[DesignTimeVisible(false)]
class VisualExtenderDesignerTitleForm : VisualExtenderDesignerForm
{
    #region private fields
    /// <summary>
    /// The tip window most recently raised by an edit handler. It is replaced only when it is null
    /// or no longer visible, so at most one notice from this form is on screen.
    /// </summary>
    NotifyTipWindow m_NotifyWindow = null;
   
    /// <summary>
    /// Set by OnMouseEnter and cleared by a collapse or by btnClose. The collapse logic acts only
    /// while it is true, so a leave without a prior enter does nothing.
    /// </summary>
    bool m_MouseEntered = false;
    #endregion

    /// <summary>
    /// The extender whose Titles.Style and Titles.Visible are edited when no control is selected.
    /// The SelectedControl setter resets it to null.
    /// </summary>
    private ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender m_Extender;
	/// <summary>
	/// The cursor position in screen coordinates at the last press or move. It is the reference
	/// point for the drag delta.
	/// </summary>
	Point m_LastMouse = new Point();
	/// <summary>
	/// True from a press inside the caption strip until the button is released. While it is true,
	/// OnMouseMove moves the form.
	/// </summary>
	bool m_Move = false;

	// internal use
	bool m_InternalUse = false;
    /// <summary>
    /// The fields from here to m_rbnTitleStripFillForward are the undo snapshot. UpdateControl
    /// fills them from the model each time it refreshes the widgets, and btnUndo_Click writes them
    /// back.
    /// </summary>
    bool m_chkShowDescription;
    bool m_chkVisibleSubtitle;
    bool m_chkVisibleTitle;
    bool m_chkVisibleTitleStrip;
    ContentAlignment m_alignTitle;
    TitleStripAlignment m_alignTitleStrip;
    string m_txtSubtitle;
    string m_txtTitle;
    /// <summary>
    /// The indent and strip-size snapshots hold text produced by int.ToString, not numbers.
    /// btnUndo_Click parses them back with int.Parse, so they must not be null when undo runs.
    /// </summary>
    string m_txtIndentX;
    string m_txtIndentY;
    string m_txtTitleStripSize;
    Color m_btnBackColor;
    Color m_btnFadeColor;
    Color m_btnTitleStripBackColor;
    Color m_btnTitleStripFadeColor;
    Color m_btnTitleColor;
    Color m_btnSubtitleColor;
    /// <summary>
    /// One flag per fill style. UpdateControl clears all five and then sets at most one, and undo
    /// applies the first flag it finds set.
    /// </summary>
    bool m_rbnFillFlat;
    bool m_rbnFillHorizontal;
    bool m_rbnFillVertical;
    bool m_rbnFillBackward;
    bool m_rbnFillForward;
    bool m_rbnTitleStripFillFlat;
    bool m_rbnTitleStripFillHorizontal;
    bool m_rbnTitleStripFillVertical;
    bool m_rbnTitleStripFillBackward;
    bool m_rbnTitleStripFillForward;
    /// <summary>
    /// The primary control being edited. Handlers change titles only when it is a
    /// ScrollableControl, and most of them read and write its title first before looping over
    /// m_Selection.
    /// </summary>
    Control m_SelectedControl = null;
    /// <summary>
    /// Every component selected in the designer. Handlers skip the entries that are not containers.
    /// OnStyleSourceChange skips only the entries that are not controls.
    /// </summary>
    System.Collections.ICollection m_Selection;
    private VisualExtenderAlignmentCtrl alignTitle;
    private System.Windows.Forms.TextBox txtSubtitle;
    private System.Windows.Forms.TextBox txtTitle;
    private System.Windows.Forms.Button btnBackColor;
    private System.Windows.Forms.Button btnFadeColor;
    private System.Windows.Forms.Button btnTitleColor;
    private System.Windows.Forms.Button btnSubtitleColor;
    private ImageButton btnTitleFont;
    private ImageButton bntSubtitleFont;
    private ImageButton btnDelete;
    private ImageButton btnImage;
    private System.Windows.Forms.TextBox txtIndentX;
    private System.Windows.Forms.TextBox txtIndentY;
    private ImageButton btnClose;
    private System.Windows.Forms.Label lblCaption;
    private ImageCheckbox chkVisibleTitle;
    private ImageCheckbox chkVisibleSubtitle;
    private ImageCheckbox chkShowDescription;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    /// <summary>
    /// Every edit handler calls Designer.UpdateCode after changing the model, so this field must be
    /// assigned before the user edits anything in the form.
    /// </summary>
    internal ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.VisualExtenderDesigner Designer;
    private ImageButton btnUndo;
    private System.Windows.Forms.Panel panel1;
    private ImageRadioButton rbnFillForward;
    private ImageRadioButton rbnFillHorizontal;
    private ImageRadioButton rbnFillBackward;
    private ImageRadioButton rbnFillFlat;
    private ImageRadioButton rbnFillVertical;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label label12;
    private ImageCheckbox chkCollapseOnLeave;
    private VisualExtenderStyleSourceCtrl visualExtenderStyleSourceCtrl1;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Button btnTitleStripFadeColor;
    private System.Windows.Forms.Button btnTitleStripBackColor;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox txtTitleStripSize;
    private System.Windows.Forms.Label label17;
    private ImageCheckbox chkVisibleTitleStrip;
    private ImageRadioButton rbnTitleStripFillForwardDiagonal;
    private ImageRadioButton rbnTitleStripFillHorizontal;
    private ImageRadioButton rbnTitleStripFillBackwardDiagonal;
    private ImageRadioButton rbnTitleStripFillFlat;
    private ImageRadioButton rbnTitleStripFillVertical;
    private ImageRadioButton rbnTitleStripAlignBottom;
    private ImageRadioButton rbnTitleStripAlignRight;
    private ImageRadioButton rbnTitleStripAlignLeft;
    private ImageRadioButton rbnTitleStripAlignTop;
    /// <summary>
    /// Owns the components created with it, here toolTip1, and is disposed together with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;
   
    /// <summary>
    /// Height must be read after InitializeComponent has applied the designed ClientSize, otherwise
    /// the stored expanded height would be the default form height.
    /// </summary>
    public VisualExtenderDesignerTitleForm()
    {
        // 
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        
        // The designed height is stored as the expanded height. The collapse and expand logic
        // switches between this value and 18.
        m_OriginalHeight = this.Height;
        // Applies the stepped-corner region for the initial size. Every later height change
        // repeats this call.
        RecalcLayout();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Managed components are released only on an explicit Dispose, not during finalization.
        if (disposing )
        {
            if(components != null)
            {
                // Disposing the container also disposes toolTip1, which was created with it.
                components.Dispose();
		    }
        }
        // The base class runs last so that it can release the form's own resources after the child
        // components.
        base.Dispose( disposing );
    }        
    /// <summary>
    /// Builds and wires the widgets. Points that matter elsewhere: each fill and strip radio button
    /// carries an enum member name in its Tag, which the handlers parse. Label12, the header,
    /// forwards its mouse events so that it can drag the form. chkCollapseOnLeave starts checked,
    /// so collapsing is off until the user unchecks it.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VisualExtenderDesignerTitleForm));
        this.chkVisibleTitle = new ImageCheckbox();
        this.chkVisibleSubtitle = new ImageCheckbox();
        this.chkShowDescription = new ImageCheckbox();
        this.alignTitle = new VisualExtenderAlignmentCtrl();
        this.txtTitle = new System.Windows.Forms.TextBox();
        this.txtSubtitle = new System.Windows.Forms.TextBox();
        this.btnBackColor = new System.Windows.Forms.Button();
        this.btnFadeColor = new System.Windows.Forms.Button();
        this.btnTitleColor = new System.Windows.Forms.Button();
        this.btnSubtitleColor = new System.Windows.Forms.Button();
        this.btnTitleFont = new ImageButton();
        this.bntSubtitleFont = new ImageButton();
        this.btnDelete = new ImageButton();
        this.btnImage = new ImageButton();
        this.txtIndentX = new System.Windows.Forms.TextBox();
        this.txtIndentY = new System.Windows.Forms.TextBox();
        this.btnClose = new ImageButton();
        this.lblCaption = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.btnUndo = new ImageButton();
        this.panel1 = new System.Windows.Forms.Panel();
        this.rbnFillForward = new ImageRadioButton();
        this.rbnFillHorizontal = new ImageRadioButton();
        this.rbnFillBackward = new ImageRadioButton();
        this.rbnFillFlat = new ImageRadioButton();
        this.rbnFillVertical = new ImageRadioButton();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.rbnTitleStripFillForwardDiagonal = new ImageRadioButton();
        this.rbnTitleStripFillHorizontal = new ImageRadioButton();
        this.rbnTitleStripFillBackwardDiagonal = new ImageRadioButton();
        this.rbnTitleStripFillFlat = new ImageRadioButton();
        this.rbnTitleStripFillVertical = new ImageRadioButton();
        this.rbnTitleStripAlignBottom = new ImageRadioButton();
        this.rbnTitleStripAlignRight = new ImageRadioButton();
        this.rbnTitleStripAlignLeft = new ImageRadioButton();
        this.rbnTitleStripAlignTop = new ImageRadioButton();
        this.label12 = new System.Windows.Forms.Label();
        this.chkCollapseOnLeave = new ImageCheckbox();
        this.visualExtenderStyleSourceCtrl1 = new VisualExtenderStyleSourceCtrl();
        this.label13 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.btnTitleStripFadeColor = new System.Windows.Forms.Button();
        this.btnTitleStripBackColor = new System.Windows.Forms.Button();
        this.panel2 = new System.Windows.Forms.Panel();
        this.panel3 = new System.Windows.Forms.Panel();
        this.label16 = new System.Windows.Forms.Label();
        this.txtTitleStripSize = new System.Windows.Forms.TextBox();
        this.label17 = new System.Windows.Forms.Label();
        this.chkVisibleTitleStrip = new ImageCheckbox();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panel3.SuspendLayout();
        this.SuspendLayout();
        // 
        // chkVisibleTitle
        // 
        this.chkVisibleTitle.BackColor = System.Drawing.Color.Transparent;
        this.chkVisibleTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVisibleTitle.BackgroundImage")));
        this.chkVisibleTitle.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleTitle.ImageChecked")));
        this.chkVisibleTitle.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleTitle.ImageUnchecked")));
        this.chkVisibleTitle.Location = new System.Drawing.Point(7, 23);
        this.chkVisibleTitle.Name = "chkVisibleTitle";
        this.chkVisibleTitle.Size = new System.Drawing.Size(13, 13);
        this.chkVisibleTitle.TabIndex = 56;
        this.chkVisibleTitle.Text = "imageCheckbox1";
        this.chkVisibleTitle.CheckedChanged += new System.EventHandler(this.chkVisibleTitle_CheckedChanged);
        // 
        // chkVisibleSubtitle
        // 
        this.chkVisibleSubtitle.BackColor = System.Drawing.Color.Transparent;
        this.chkVisibleSubtitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVisibleSubtitle.BackgroundImage")));
        this.chkVisibleSubtitle.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleSubtitle.ImageChecked")));
        this.chkVisibleSubtitle.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleSubtitle.ImageUnchecked")));
        this.chkVisibleSubtitle.Location = new System.Drawing.Point(7, 39);
        this.chkVisibleSubtitle.Name = "chkVisibleSubtitle";
        this.chkVisibleSubtitle.Size = new System.Drawing.Size(13, 13);
        this.chkVisibleSubtitle.TabIndex = 57;
        this.chkVisibleSubtitle.Text = "imageCheckbox1";
        this.chkVisibleSubtitle.CheckedChanged += new System.EventHandler(this.chkVisibleSubtitle_CheckedChanged);
        // 
        // chkShowDescription
        // 
        this.chkShowDescription.BackColor = System.Drawing.Color.Transparent;
        this.chkShowDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkShowDescription.BackgroundImage")));
        this.chkShowDescription.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkShowDescription.ImageChecked")));
        this.chkShowDescription.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkShowDescription.ImageUnchecked")));
        this.chkShowDescription.Location = new System.Drawing.Point(7, 70);
        this.chkShowDescription.Name = "chkShowDescription";
        this.chkShowDescription.Size = new System.Drawing.Size(13, 13);
        this.chkShowDescription.TabIndex = 58;
        this.chkShowDescription.Text = "imageCheckbox1";
        this.chkShowDescription.CheckedChanged += new System.EventHandler(this.chkShowDescription_CheckedChanged);
        // 
        // alignTitle
        // 
        this.alignTitle.Alignment = System.Drawing.ContentAlignment.TopLeft;
        this.alignTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alignTitle.BackgroundImage")));
        this.alignTitle.Location = new System.Drawing.Point(147, 25);
        this.alignTitle.Name = "alignTitle";
        this.alignTitle.Size = new System.Drawing.Size(34, 28);
        this.alignTitle.TabIndex = 79;
        this.alignTitle.AlignmentChanged += new System.EventHandler(this.alignTitle_AlignmentChanged);
        // 
        // txtTitle
        // 
        this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtTitle.Location = new System.Drawing.Point(47, 91);
        this.txtTitle.Name = "txtTitle";
        this.txtTitle.Size = new System.Drawing.Size(134, 13);
        this.txtTitle.TabIndex = 80;
        this.txtTitle.Text = "";
        this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
        // 
        // txtSubtitle
        // 
        this.txtSubtitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtSubtitle.Location = new System.Drawing.Point(47, 109);
        this.txtSubtitle.Name = "txtSubtitle";
        this.txtSubtitle.Size = new System.Drawing.Size(134, 13);
        this.txtSubtitle.TabIndex = 81;
        this.txtSubtitle.Text = "";
        this.txtSubtitle.TextChanged += new System.EventHandler(this.txtSubtitle_TextChanged);
        // 
        // btnBackColor
        // 
        this.btnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnBackColor.Location = new System.Drawing.Point(9, 131);
        this.btnBackColor.Name = "btnBackColor";
        this.btnBackColor.Size = new System.Drawing.Size(11, 11);
        this.btnBackColor.TabIndex = 82;
        this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
        // 
        // btnFadeColor
        // 
        this.btnFadeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnFadeColor.Location = new System.Drawing.Point(9, 147);
        this.btnFadeColor.Name = "btnFadeColor";
        this.btnFadeColor.Size = new System.Drawing.Size(11, 11);
        this.btnFadeColor.TabIndex = 83;
        this.btnFadeColor.Click += new System.EventHandler(this.btnFadeColor_Click);
        // 
        // btnTitleColor
        // 
        this.btnTitleColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnTitleColor.Location = new System.Drawing.Point(9, 163);
        this.btnTitleColor.Name = "btnTitleColor";
        this.btnTitleColor.Size = new System.Drawing.Size(11, 11);
        this.btnTitleColor.TabIndex = 84;
        this.btnTitleColor.Click += new System.EventHandler(this.btnTitleColor_Click);
        // 
        // btnSubtitleColor
        // 
        this.btnSubtitleColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnSubtitleColor.Location = new System.Drawing.Point(9, 179);
        this.btnSubtitleColor.Name = "btnSubtitleColor";
        this.btnSubtitleColor.Size = new System.Drawing.Size(11, 11);
        this.btnSubtitleColor.TabIndex = 85;
        this.btnSubtitleColor.Click += new System.EventHandler(this.btnSubtitleColor_Click);
        // 
        // btnTitleFont
        // 
        this.btnTitleFont.BackColor = System.Drawing.Color.Transparent;
        this.btnTitleFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTitleFont.BackgroundImage")));
        this.btnTitleFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.btnTitleFont.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnTitleFont.ImageChecked")));
        this.btnTitleFont.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnTitleFont.ImageHover")));
        this.btnTitleFont.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnTitleFont.ImageUnchecked")));
        this.btnTitleFont.Location = new System.Drawing.Point(125, 153);
        this.btnTitleFont.Name = "btnTitleFont";
        this.btnTitleFont.PaintText = true;
        this.btnTitleFont.Pressed = false;
        this.btnTitleFont.Size = new System.Drawing.Size(57, 16);
        this.btnTitleFont.TabIndex = 86;
        this.btnTitleFont.Text = "TitleFont";
        this.btnTitleFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnTitleFont.Click += new System.EventHandler(this.btnTitleFont_Click);
        // 
        // bntSubtitleFont
        // 
        this.bntSubtitleFont.BackColor = System.Drawing.Color.Transparent;
        this.bntSubtitleFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bntSubtitleFont.BackgroundImage")));
        this.bntSubtitleFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.bntSubtitleFont.ImageChecked = ((System.Drawing.Image)(resources.GetObject("bntSubtitleFont.ImageChecked")));
        this.bntSubtitleFont.ImageHover = ((System.Drawing.Image)(resources.GetObject("bntSubtitleFont.ImageHover")));
        this.bntSubtitleFont.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("bntSubtitleFont.ImageUnchecked")));
        this.bntSubtitleFont.Location = new System.Drawing.Point(110, 173);
        this.bntSubtitleFont.Name = "bntSubtitleFont";
        this.bntSubtitleFont.PaintText = true;
        this.bntSubtitleFont.Pressed = false;
        this.bntSubtitleFont.Size = new System.Drawing.Size(72, 16);
        this.bntSubtitleFont.TabIndex = 87;
        this.bntSubtitleFont.Text = "SubtitleFont";
        this.bntSubtitleFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.bntSubtitleFont.Click += new System.EventHandler(this.bntSubtitleFont_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.BackColor = System.Drawing.Color.Transparent;
        this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
        this.btnDelete.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageChecked")));
        this.btnDelete.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageHover")));
        this.btnDelete.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageUnchecked")));
        this.btnDelete.Location = new System.Drawing.Point(141, 194);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.PaintText = true;
        this.btnDelete.Pressed = false;
        this.btnDelete.Size = new System.Drawing.Size(41, 17);
        this.btnDelete.TabIndex = 89;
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
        this.btnImage.Location = new System.Drawing.Point(98, 194);
        this.btnImage.Name = "btnImage";
        this.btnImage.PaintText = true;
        this.btnImage.Pressed = false;
        this.btnImage.Size = new System.Drawing.Size(40, 17);
        this.btnImage.TabIndex = 88;
        this.btnImage.Text = "Image";
        this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
        // 
        // txtIndentX
        // 
        this.txtIndentX.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtIndentX.Location = new System.Drawing.Point(55, 198);
        this.txtIndentX.Name = "txtIndentX";
        this.txtIndentX.Size = new System.Drawing.Size(28, 13);
        this.txtIndentX.TabIndex = 90;
        this.txtIndentX.Text = "";
        this.txtIndentX.TextChanged += new System.EventHandler(this.OnIndentChanged);
        // 
        // txtIndentY
        // 
        this.txtIndentY.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtIndentY.Location = new System.Drawing.Point(55, 216);
        this.txtIndentY.Name = "txtIndentY";
        this.txtIndentY.Size = new System.Drawing.Size(28, 13);
        this.txtIndentY.TabIndex = 91;
        this.txtIndentY.Text = "";
        this.txtIndentY.TextChanged += new System.EventHandler(this.OnIndentChanged);
        // 
        // btnClose
        // 
        this.btnClose.BackColor = System.Drawing.Color.Transparent;
        this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
        this.btnClose.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageChecked")));
        this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
        this.btnClose.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageUnchecked")));
        this.btnClose.Location = new System.Drawing.Point(175, 3);
        this.btnClose.Name = "btnClose";
        this.btnClose.PaintText = false;
        this.btnClose.Pressed = false;
        this.btnClose.Size = new System.Drawing.Size(13, 12);
        this.btnClose.TabIndex = 92;
        this.btnClose.Text = "imageButton1";
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // lblCaption
        // 
        this.lblCaption.BackColor = System.Drawing.Color.Transparent;
        this.lblCaption.ForeColor = System.Drawing.Color.White;
        this.lblCaption.Location = new System.Drawing.Point(3, 304);
        this.lblCaption.Name = "lblCaption";
        this.lblCaption.Size = new System.Drawing.Size(169, 14);
        this.lblCaption.TabIndex = 93;
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label1.Location = new System.Drawing.Point(21, 23);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(86, 14);
        this.label1.TabIndex = 94;
        this.label1.Text = "VisibleTitle";
        this.label1.Click += new System.EventHandler(this.OnVisibleTitleChecked);
        // 
        // label2
        // 
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label2.Location = new System.Drawing.Point(21, 39);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(86, 14);
        this.label2.TabIndex = 95;
        this.label2.Text = "VisibleSubtitle";
        this.label2.Click += new System.EventHandler(this.OnCtrlVisibleSubtitleChecked);
        // 
        // label3
        // 
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label3.Location = new System.Drawing.Point(21, 70);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(100, 14);
        this.label3.TabIndex = 96;
        this.label3.Text = "ShowDescription";
        this.label3.Click += new System.EventHandler(this.OnShowDescriptionChecked);
        // 
        // label4
        // 
        this.label4.BackColor = System.Drawing.Color.Transparent;
        this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label4.Location = new System.Drawing.Point(3, 90);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(35, 14);
        this.label4.TabIndex = 97;
        this.label4.Text = "Title";
        // 
        // label5
        // 
        this.label5.BackColor = System.Drawing.Color.Transparent;
        this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label5.Location = new System.Drawing.Point(2, 108);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(42, 14);
        this.label5.TabIndex = 98;
        this.label5.Text = "Subtitle";
        // 
        // label6
        // 
        this.label6.BackColor = System.Drawing.Color.Transparent;
        this.label6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label6.Location = new System.Drawing.Point(22, 130);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(57, 14);
        this.label6.TabIndex = 99;
        this.label6.Text = "BackColor";
        // 
        // label7
        // 
        this.label7.BackColor = System.Drawing.Color.Transparent;
        this.label7.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label7.Location = new System.Drawing.Point(22, 146);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(57, 14);
        this.label7.TabIndex = 100;
        this.label7.Text = "FadeColor";
        // 
        // label8
        // 
        this.label8.BackColor = System.Drawing.Color.Transparent;
        this.label8.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label8.Location = new System.Drawing.Point(22, 162);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(57, 14);
        this.label8.TabIndex = 101;
        this.label8.Text = "TitleColor";
        // 
        // label9
        // 
        this.label9.BackColor = System.Drawing.Color.Transparent;
        this.label9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label9.Location = new System.Drawing.Point(22, 178);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(70, 14);
        this.label9.TabIndex = 102;
        this.label9.Text = "SubtitleColor";
        // 
        // label10
        // 
        this.label10.BackColor = System.Drawing.Color.Transparent;
        this.label10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label10.Location = new System.Drawing.Point(6, 197);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(46, 14);
        this.label10.TabIndex = 103;
        this.label10.Text = "Indent X";
        // 
        // label11
        // 
        this.label11.BackColor = System.Drawing.Color.Transparent;
        this.label11.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label11.Location = new System.Drawing.Point(6, 215);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(46, 14);
        this.label11.TabIndex = 104;
        this.label11.Text = "Indent Y";
        // 
        // btnUndo
        // 
        this.btnUndo.BackColor = System.Drawing.Color.Transparent;
        this.btnUndo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUndo.BackgroundImage")));
        this.btnUndo.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageChecked")));
        this.btnUndo.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageHover")));
        this.btnUndo.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageUnchecked")));
        this.btnUndo.Location = new System.Drawing.Point(144, 214);
        this.btnUndo.Name = "btnUndo";
        this.btnUndo.PaintText = true;
        this.btnUndo.Pressed = false;
        this.btnUndo.Size = new System.Drawing.Size(38, 18);
        this.btnUndo.TabIndex = 105;
        this.btnUndo.Text = "Undo";
        this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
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
        this.panel1.Location = new System.Drawing.Point(85, 131);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(97, 16);
        this.panel1.TabIndex = 106;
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
        this.rbnFillForward.CheckedChanged += new System.EventHandler(this.OnCtrlFillChecked);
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
        this.rbnFillHorizontal.CheckedChanged += new System.EventHandler(this.OnCtrlFillChecked);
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
        this.rbnFillBackward.CheckedChanged += new System.EventHandler(this.OnCtrlFillChecked);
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
        this.rbnFillFlat.CheckedChanged += new System.EventHandler(this.OnCtrlFillChecked);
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
        this.rbnFillVertical.CheckedChanged += new System.EventHandler(this.OnCtrlFillChecked);
        // 
        // rbnTitleStripFillForwardDiagonal
        // 
        this.rbnTitleStripFillForwardDiagonal.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripFillForwardDiagonal.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillForwardDiagonal.ImageChecked")));
        this.rbnTitleStripFillForwardDiagonal.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillForwardDiagonal.ImageHover")));
        this.rbnTitleStripFillForwardDiagonal.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillForwardDiagonal.ImageUnchecked")));
        this.rbnTitleStripFillForwardDiagonal.Location = new System.Drawing.Point(58, 1);
        this.rbnTitleStripFillForwardDiagonal.Name = "rbnTitleStripFillForwardDiagonal";
        this.rbnTitleStripFillForwardDiagonal.Size = new System.Drawing.Size(19, 14);
        this.rbnTitleStripFillForwardDiagonal.TabIndex = 10;
        this.rbnTitleStripFillForwardDiagonal.Tag = "DiagonalForward";
        this.rbnTitleStripFillForwardDiagonal.Text = "imageRadioButton4";
        this.toolTip1.SetToolTip(this.rbnTitleStripFillForwardDiagonal, "FillStyle=DiagonalForward");
        this.rbnTitleStripFillForwardDiagonal.CheckedChanged += new System.EventHandler(this.OnTitleStripFillStyleCheckedChanged);
        // 
        // rbnTitleStripFillHorizontal
        // 
        this.rbnTitleStripFillHorizontal.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripFillHorizontal.Checked = true;
        this.rbnTitleStripFillHorizontal.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillHorizontal.ImageChecked")));
        this.rbnTitleStripFillHorizontal.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillHorizontal.ImageHover")));
        this.rbnTitleStripFillHorizontal.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillHorizontal.ImageUnchecked")));
        this.rbnTitleStripFillHorizontal.Location = new System.Drawing.Point(39, 1);
        this.rbnTitleStripFillHorizontal.Name = "rbnTitleStripFillHorizontal";
        this.rbnTitleStripFillHorizontal.Size = new System.Drawing.Size(19, 14);
        this.rbnTitleStripFillHorizontal.TabIndex = 9;
        this.rbnTitleStripFillHorizontal.TabStop = true;
        this.rbnTitleStripFillHorizontal.Tag = "HorizontalFading";
        this.rbnTitleStripFillHorizontal.Text = "imageRadioButton3";
        this.toolTip1.SetToolTip(this.rbnTitleStripFillHorizontal, "FillStyle=Horizontal");
        this.rbnTitleStripFillHorizontal.CheckedChanged += new System.EventHandler(this.OnTitleStripFillStyleCheckedChanged);
        // 
        // rbnTitleStripFillBackwardDiagonal
        // 
        this.rbnTitleStripFillBackwardDiagonal.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripFillBackwardDiagonal.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillBackwardDiagonal.ImageChecked")));
        this.rbnTitleStripFillBackwardDiagonal.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillBackwardDiagonal.ImageHover")));
        this.rbnTitleStripFillBackwardDiagonal.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillBackwardDiagonal.ImageUnchecked")));
        this.rbnTitleStripFillBackwardDiagonal.Location = new System.Drawing.Point(77, 1);
        this.rbnTitleStripFillBackwardDiagonal.Name = "rbnTitleStripFillBackwardDiagonal";
        this.rbnTitleStripFillBackwardDiagonal.Size = new System.Drawing.Size(19, 14);
        this.rbnTitleStripFillBackwardDiagonal.TabIndex = 11;
        this.rbnTitleStripFillBackwardDiagonal.Tag = "DiagonalBackward";
        this.rbnTitleStripFillBackwardDiagonal.Text = "imageRadioButton5";
        this.toolTip1.SetToolTip(this.rbnTitleStripFillBackwardDiagonal, "FillStyle=DiagonalBackward");
        this.rbnTitleStripFillBackwardDiagonal.CheckedChanged += new System.EventHandler(this.OnTitleStripFillStyleCheckedChanged);
        // 
        // rbnTitleStripFillFlat
        // 
        this.rbnTitleStripFillFlat.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripFillFlat.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillFlat.ImageChecked")));
        this.rbnTitleStripFillFlat.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillFlat.ImageHover")));
        this.rbnTitleStripFillFlat.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillFlat.ImageUnchecked")));
        this.rbnTitleStripFillFlat.Location = new System.Drawing.Point(1, 1);
        this.rbnTitleStripFillFlat.Name = "rbnTitleStripFillFlat";
        this.rbnTitleStripFillFlat.Size = new System.Drawing.Size(19, 14);
        this.rbnTitleStripFillFlat.TabIndex = 7;
        this.rbnTitleStripFillFlat.Tag = "Flat";
        this.rbnTitleStripFillFlat.Text = "imageRadioButton1";
        this.toolTip1.SetToolTip(this.rbnTitleStripFillFlat, "FillStyle=Flat");
        this.rbnTitleStripFillFlat.CheckedChanged += new System.EventHandler(this.OnTitleStripFillStyleCheckedChanged);
        // 
        // rbnTitleStripFillVertical
        // 
        this.rbnTitleStripFillVertical.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripFillVertical.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillVertical.ImageChecked")));
        this.rbnTitleStripFillVertical.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillVertical.ImageHover")));
        this.rbnTitleStripFillVertical.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripFillVertical.ImageUnchecked")));
        this.rbnTitleStripFillVertical.Location = new System.Drawing.Point(20, 1);
        this.rbnTitleStripFillVertical.Name = "rbnTitleStripFillVertical";
        this.rbnTitleStripFillVertical.Size = new System.Drawing.Size(19, 14);
        this.rbnTitleStripFillVertical.TabIndex = 8;
        this.rbnTitleStripFillVertical.Tag = "VerticalFading";
        this.rbnTitleStripFillVertical.Text = "imageRadioButton2";
        this.toolTip1.SetToolTip(this.rbnTitleStripFillVertical, "FillStyle=Vertical");
        this.rbnTitleStripFillVertical.CheckedChanged += new System.EventHandler(this.OnTitleStripFillStyleCheckedChanged);
        // 
        // rbnTitleStripAlignBottom
        // 
        this.rbnTitleStripAlignBottom.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripAlignBottom.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignBottom.ImageChecked")));
        this.rbnTitleStripAlignBottom.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignBottom.ImageHover")));
        this.rbnTitleStripAlignBottom.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignBottom.ImageUnchecked")));
        this.rbnTitleStripAlignBottom.Location = new System.Drawing.Point(72, 1);
        this.rbnTitleStripAlignBottom.Name = "rbnTitleStripAlignBottom";
        this.rbnTitleStripAlignBottom.Size = new System.Drawing.Size(23, 14);
        this.rbnTitleStripAlignBottom.TabIndex = 10;
        this.rbnTitleStripAlignBottom.Tag = "Bottom";
        this.rbnTitleStripAlignBottom.Text = "imageRadioButton4";
        this.toolTip1.SetToolTip(this.rbnTitleStripAlignBottom, "Alignment=Bottom");
        this.rbnTitleStripAlignBottom.CheckedChanged += new System.EventHandler(this.OnTitleStripAlignmentChanged);
        // 
        // rbnTitleStripAlignRight
        // 
        this.rbnTitleStripAlignRight.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripAlignRight.Checked = true;
        this.rbnTitleStripAlignRight.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignRight.ImageChecked")));
        this.rbnTitleStripAlignRight.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignRight.ImageHover")));
        this.rbnTitleStripAlignRight.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignRight.ImageUnchecked")));
        this.rbnTitleStripAlignRight.Location = new System.Drawing.Point(48, 1);
        this.rbnTitleStripAlignRight.Name = "rbnTitleStripAlignRight";
        this.rbnTitleStripAlignRight.Size = new System.Drawing.Size(24, 14);
        this.rbnTitleStripAlignRight.TabIndex = 9;
        this.rbnTitleStripAlignRight.TabStop = true;
        this.rbnTitleStripAlignRight.Tag = "Right";
        this.rbnTitleStripAlignRight.Text = "imageRadioButton3";
        this.toolTip1.SetToolTip(this.rbnTitleStripAlignRight, "Alignment=Right");
        this.rbnTitleStripAlignRight.CheckedChanged += new System.EventHandler(this.OnTitleStripAlignmentChanged);
        // 
        // rbnTitleStripAlignLeft
        // 
        this.rbnTitleStripAlignLeft.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripAlignLeft.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignLeft.ImageChecked")));
        this.rbnTitleStripAlignLeft.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignLeft.ImageHover")));
        this.rbnTitleStripAlignLeft.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignLeft.ImageUnchecked")));
        this.rbnTitleStripAlignLeft.Location = new System.Drawing.Point(1, 1);
        this.rbnTitleStripAlignLeft.Name = "rbnTitleStripAlignLeft";
        this.rbnTitleStripAlignLeft.Size = new System.Drawing.Size(24, 14);
        this.rbnTitleStripAlignLeft.TabIndex = 7;
        this.rbnTitleStripAlignLeft.Tag = "Left";
        this.rbnTitleStripAlignLeft.Text = "imageRadioButton1";
        this.toolTip1.SetToolTip(this.rbnTitleStripAlignLeft, "Alignment=Left");
        this.rbnTitleStripAlignLeft.CheckedChanged += new System.EventHandler(this.OnTitleStripAlignmentChanged);
        // 
        // rbnTitleStripAlignTop
        // 
        this.rbnTitleStripAlignTop.BackColor = System.Drawing.Color.Transparent;
        this.rbnTitleStripAlignTop.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignTop.ImageChecked")));
        this.rbnTitleStripAlignTop.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignTop.ImageHover")));
        this.rbnTitleStripAlignTop.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTitleStripAlignTop.ImageUnchecked")));
        this.rbnTitleStripAlignTop.Location = new System.Drawing.Point(25, 1);
        this.rbnTitleStripAlignTop.Name = "rbnTitleStripAlignTop";
        this.rbnTitleStripAlignTop.Size = new System.Drawing.Size(23, 14);
        this.rbnTitleStripAlignTop.TabIndex = 8;
        this.rbnTitleStripAlignTop.Tag = "Top";
        this.rbnTitleStripAlignTop.Text = "imageRadioButton2";
        this.toolTip1.SetToolTip(this.rbnTitleStripAlignTop, "Alignment=Top");
        this.rbnTitleStripAlignTop.CheckedChanged += new System.EventHandler(this.OnTitleStripAlignmentChanged);
        // 
        // label12
        // 
        this.label12.BackColor = System.Drawing.Color.Transparent;
        this.label12.ForeColor = System.Drawing.Color.White;
        this.label12.Location = new System.Drawing.Point(6, 2);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(152, 14);
        this.label12.TabIndex = 107;
        this.label12.Text = "Title Visual Editor";
        this.label12.MouseEnter += new System.EventHandler(this.lblCaption_MouseEnter);
        this.label12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCtrlMouseUp);
        this.label12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnCtrlMouseMove);
        this.label12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCtrlMouseDown);
        // 
        // chkCollapseOnLeave
        // 
        this.chkCollapseOnLeave.BackColor = System.Drawing.Color.Transparent;
        this.chkCollapseOnLeave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.BackgroundImage")));
        this.chkCollapseOnLeave.Checked = true;
        this.chkCollapseOnLeave.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkCollapseOnLeave.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageChecked")));
        this.chkCollapseOnLeave.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageUnchecked")));
        this.chkCollapseOnLeave.Location = new System.Drawing.Point(160, 3);
        this.chkCollapseOnLeave.Name = "chkCollapseOnLeave";
        this.chkCollapseOnLeave.Size = new System.Drawing.Size(13, 12);
        this.chkCollapseOnLeave.TabIndex = 108;
        // 
        // visualExtenderStyleSourceCtrl1
        // 
        this.visualExtenderStyleSourceCtrl1.BackColor = System.Drawing.Color.Transparent;
        this.visualExtenderStyleSourceCtrl1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.visualExtenderStyleSourceCtrl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
        this.visualExtenderStyleSourceCtrl1.Location = new System.Drawing.Point(173, 303);
        this.visualExtenderStyleSourceCtrl1.Name = "visualExtenderStyleSourceCtrl1";
        this.visualExtenderStyleSourceCtrl1.Size = new System.Drawing.Size(15, 16);
        this.visualExtenderStyleSourceCtrl1.StyleSource = ObriRex.EntrySet.Extenders.VisualExtender.StyleSource.Parent;
        this.visualExtenderStyleSourceCtrl1.TabIndex = 113;
        this.visualExtenderStyleSourceCtrl1.Text = "visualExtenderStyleSourceCtrl1";
        this.visualExtenderStyleSourceCtrl1.TextColor = System.Drawing.Color.Empty;
        this.visualExtenderStyleSourceCtrl1.Click += new System.EventHandler(this.OnStyleSourceChange);
        // 
        // label13
        // 
        this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label13.BackColor = System.Drawing.Color.Transparent;
        this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
        this.label13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label13.Location = new System.Drawing.Point(1, 231);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(64, 14);
        this.label13.TabIndex = 114;
        this.label13.Text = "TitleStrip";
        // 
        // label24
        // 
        this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label24.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label24.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label24.Location = new System.Drawing.Point(65, 240);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(116, 1);
        this.label24.TabIndex = 115;
        // 
        // label14
        // 
        this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label14.BackColor = System.Drawing.Color.Transparent;
        this.label14.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label14.Location = new System.Drawing.Point(22, 265);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(57, 14);
        this.label14.TabIndex = 119;
        this.label14.Text = "FadeColor";
        // 
        // label15
        // 
        this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label15.BackColor = System.Drawing.Color.Transparent;
        this.label15.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label15.Location = new System.Drawing.Point(22, 249);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(57, 14);
        this.label15.TabIndex = 118;
        this.label15.Text = "BackColor";
        // 
        // btnTitleStripFadeColor
        // 
        this.btnTitleStripFadeColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnTitleStripFadeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnTitleStripFadeColor.Location = new System.Drawing.Point(9, 266);
        this.btnTitleStripFadeColor.Name = "btnTitleStripFadeColor";
        this.btnTitleStripFadeColor.Size = new System.Drawing.Size(11, 11);
        this.btnTitleStripFadeColor.TabIndex = 117;
        this.btnTitleStripFadeColor.Click += new System.EventHandler(this.OnTitleStripFadeColorClick);
        // 
        // btnTitleStripBackColor
        // 
        this.btnTitleStripBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnTitleStripBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnTitleStripBackColor.Location = new System.Drawing.Point(9, 250);
        this.btnTitleStripBackColor.Name = "btnTitleStripBackColor";
        this.btnTitleStripBackColor.Size = new System.Drawing.Size(11, 11);
        this.btnTitleStripBackColor.TabIndex = 116;
        this.btnTitleStripBackColor.Click += new System.EventHandler(this.OnTitleStripBackColorClick);
        // 
        // panel2
        // 
        this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.panel2.BackColor = System.Drawing.Color.Transparent;
        this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
        this.panel2.Controls.Add(this.rbnTitleStripFillForwardDiagonal);
        this.panel2.Controls.Add(this.rbnTitleStripFillHorizontal);
        this.panel2.Controls.Add(this.rbnTitleStripFillBackwardDiagonal);
        this.panel2.Controls.Add(this.rbnTitleStripFillFlat);
        this.panel2.Controls.Add(this.rbnTitleStripFillVertical);
        this.panel2.Location = new System.Drawing.Point(84, 248);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(97, 16);
        this.panel2.TabIndex = 107;
        // 
        // panel3
        // 
        this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.panel3.BackColor = System.Drawing.Color.Transparent;
        this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
        this.panel3.Controls.Add(this.rbnTitleStripAlignBottom);
        this.panel3.Controls.Add(this.rbnTitleStripAlignRight);
        this.panel3.Controls.Add(this.rbnTitleStripAlignLeft);
        this.panel3.Controls.Add(this.rbnTitleStripAlignTop);
        this.panel3.Location = new System.Drawing.Point(84, 265);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(97, 16);
        this.panel3.TabIndex = 108;
        // 
        // label16
        // 
        this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label16.BackColor = System.Drawing.Color.Transparent;
        this.label16.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label16.Location = new System.Drawing.Point(8, 283);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(26, 14);
        this.label16.TabIndex = 120;
        this.label16.Text = "Size";
        // 
        // txtTitleStripSize
        // 
        this.txtTitleStripSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.txtTitleStripSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtTitleStripSize.Location = new System.Drawing.Point(40, 284);
        this.txtTitleStripSize.Name = "txtTitleStripSize";
        this.txtTitleStripSize.Size = new System.Drawing.Size(25, 13);
        this.txtTitleStripSize.TabIndex = 121;
        this.txtTitleStripSize.Text = "";
        this.txtTitleStripSize.TextChanged += new System.EventHandler(this.OnTitleStripSizeChanged);
        // 
        // label17
        // 
        this.label17.BackColor = System.Drawing.Color.Transparent;
        this.label17.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
        this.label17.Location = new System.Drawing.Point(21, 55);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(86, 14);
        this.label17.TabIndex = 123;
        this.label17.Text = "VisibleTitleStrip";
        this.label17.Click += new System.EventHandler(this.OnVisibleStripTitleClick);
        // 
        // chkVisibleTitleStrip
        // 
        this.chkVisibleTitleStrip.BackColor = System.Drawing.Color.Transparent;
        this.chkVisibleTitleStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVisibleTitleStrip.BackgroundImage")));
        this.chkVisibleTitleStrip.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleTitleStrip.ImageChecked")));
        this.chkVisibleTitleStrip.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkVisibleTitleStrip.ImageUnchecked")));
        this.chkVisibleTitleStrip.Location = new System.Drawing.Point(7, 55);
        this.chkVisibleTitleStrip.Name = "chkVisibleTitleStrip";
        this.chkVisibleTitleStrip.Size = new System.Drawing.Size(13, 13);
        this.chkVisibleTitleStrip.TabIndex = 122;
        this.chkVisibleTitleStrip.Text = "imageCheckbox1";
        this.chkVisibleTitleStrip.CheckedChanged += new System.EventHandler(this.OnTitleStripVisibleChecked);
        // 
        // VisualExtenderDesignerTitleForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(192, 321);
        this.Controls.Add(this.label17);
        this.Controls.Add(this.chkVisibleTitleStrip);
        this.Controls.Add(this.txtTitleStripSize);
        this.Controls.Add(this.txtIndentY);
        this.Controls.Add(this.txtIndentX);
        this.Controls.Add(this.txtSubtitle);
        this.Controls.Add(this.txtTitle);
        this.Controls.Add(this.label16);
        this.Controls.Add(this.label14);
        this.Controls.Add(this.label15);
        this.Controls.Add(this.btnTitleStripFadeColor);
        this.Controls.Add(this.btnTitleStripBackColor);
        this.Controls.Add(this.label24);
        this.Controls.Add(this.label13);
        this.Controls.Add(this.visualExtenderStyleSourceCtrl1);
        this.Controls.Add(this.chkCollapseOnLeave);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.btnUndo);
        this.Controls.Add(this.label11);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.lblCaption);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.btnImage);
        this.Controls.Add(this.bntSubtitleFont);
        this.Controls.Add(this.btnTitleFont);
        this.Controls.Add(this.btnSubtitleColor);
        this.Controls.Add(this.btnTitleColor);
        this.Controls.Add(this.btnFadeColor);
        this.Controls.Add(this.btnBackColor);
        this.Controls.Add(this.alignTitle);
        this.Controls.Add(this.chkShowDescription);
        this.Controls.Add(this.chkVisibleSubtitle);
        this.Controls.Add(this.chkVisibleTitle);
        this.Controls.Add(this.label12);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel3);
        this.Name = "VisualExtenderDesignerTitleForm";
        this.Text = "VisualExtenderDesignerTitleForm";
        this.panel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Collapses the form to its 18-pixel caption strip when the pointer has left it. This happens
    /// only while chkCollapseOnLeave is unchecked and the mouse had entered the form. OnMouseLeave
    /// also fires when the pointer moves onto a child control, so the bounds test keeps the form
    /// open while the cursor is still inside its rectangle.
    /// </summary>
    protected override void OnMinimizeDesignerWnd()
    {
        // The base behaviour runs first, before the collapse test below.
        base.OnMinimizeDesignerWnd ();
        // The collapse happens only while the checkbox is unchecked. A checked box keeps the form
        // at full height.
        if (!this.chkCollapseOnLeave.Checked)
        {
            // Cursor.Position is in screen coordinates, the same space as Left and Top of a
            // top-level form. The nested tests below therefore check whether the pointer still
            // lies inside the window's rectangle.
            if (m_MouseEntered)
            {
                // The comparisons are strict, so a cursor exactly on the left or top edge counts
                // as outside.
                if (Cursor.Position.X > this.Left)
                {
                    // For example, with Left 100 and Width 192, X values from 101 to 291 pass this
                    // pair of tests.
                    if (Cursor.Position.X < this.Left + this.Width)
                    {
                        if (Cursor.Position.Y > this.Top)
                        {
                            if (Cursor.Position.Y < this.Top + this.Height)
                            {
                                return;
                            }
                        }
                    }
                }
                // Only the caption strip remains at this height. The bottom caption label is
                // hidden, and the region is rebuilt for the new size.
                this.Height = 18;
                lblCaption.Visible = false;
                this.RecalcLayout();
                // Cleared last, so a repeated leave event does nothing until the pointer enters
                // again.
                m_MouseEntered = false;
            }
        }
    }

    protected override void OnMouseLeave(System.EventArgs e)
    {
        base.OnMouseLeave (e);
            
        // Every leave of the form's own client area triggers a collapse attempt. The bounds test
        // inside decides whether it happens.
        this.OnMinimizeDesignerWnd ();
    }

    protected override void OnMouseEnter(System.EventArgs e)
    {
		// The base MouseEnter event is raised before the form expands.
		base.OnMouseEnter (e);

        // Restores the full height saved in the constructor. RecalcLayout has to run again because
        // the clipping region depends on the current size.
        if (this.Height != m_OriginalHeight)
        {
            this.Height = m_OriginalHeight;
            lblCaption.Visible = true;
            this.RecalcLayout();
        }
        // This flag lets the next leave collapse the form. It is set even when the form was
        // already at full height.
        m_MouseEntered = true;
    }

    /// <summary>
    /// The caption label covers the drag strip, and entering it does not raise the form's
    /// MouseEnter. The form is therefore expanded here too, without setting m_MouseEntered.
    /// </summary>
    private void lblCaption_MouseEnter(object sender, System.EventArgs e)
    {
        // InitializeComponent attaches this handler to label12's MouseEnter, the header text, and
        // not to lblCaption. The expansion mirrors OnMouseEnter.
        if (this.Height != m_OriginalHeight)
        {
            this.Height = m_OriginalHeight;
            lblCaption.Visible = true;
            this.RecalcLayout();
        }        
    }

	protected override void OnVisibleChanged(EventArgs e)
	{
		// Showing or hiding the form raises this event, including the Hide called from OnClosing
		// and btnClose_Click.
		base.OnVisibleChanged (e);
	
		// Each show or hide resets the form to its full height. A form that was collapsed earlier
		// reappears expanded.
		this.Height = m_OriginalHeight;
		// The bottom caption is restored together with the height, so it reappears after a
		// collapse.
		lblCaption.Visible = true;
		this.RecalcLayout();
	}

	/// <summary>
	/// Closing is cancelled and the form is hidden instead, so one instance and its state are
	/// reused for the whole designer session.
	/// </summary>
	protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
	{
		// Cancel is set before the base call, so any Closing subscribers already see the close as
		// cancelled.
		e.Cancel = true;		
		base.OnClosing (e);
		// Hiding raises OnVisibleChanged, which resets the height to the expanded value.
		this.Hide ();
	}

	protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
	{
		// Subscribers to MouseDown are notified before the drag state is decided.
		base.OnMouseDown(e);

        // Only a press in the top 21 pixels, the caption strip, starts a drag.
        if (e.Y < 21) m_Move = true;
        else m_Move = false;
        // Screen coordinates are used instead of e.X and e.Y. Forwarded child events carry
        // coordinates relative to the child, and the form itself moves during the drag.
        m_LastMouse = Cursor.Position;
	}

	protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseUp (e);

		// Releasing the button ends a drag no matter where the press began.
		m_Move = false;
	}


	protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseMove (e);
        
        // The old position is captured before m_LastMouse is overwritten, because the delta needs
        // both points.
        Point oldMouse = m_LastMouse;
        Point newMouse = Cursor.Position; 
		// The last position is updated on every move, even when not dragging, so a drag starts
		// from a fresh reference point.
		m_LastMouse = Cursor.Position;

        if (m_Move)
        {
            // Layout is suspended while Left and Top are changed one after the other, and resumed
            // once both are set.
            SuspendLayout();
                          
            // The form moves by the screen-space delta of the cursor. For example, a cursor move
            // from (100,50) to (110,47) shifts the form 10 pixels right and 3 pixels up.
            this.Left += (newMouse.X - oldMouse.X);
            this.Top += (newMouse.Y - oldMouse.Y);

            // Passing true performs the pending layout at once.
            ResumeLayout (true);
        }
	}

	/// <summary>
	/// Forwards the caption label's mouse events to the form's handlers, so dragging by the label
	/// works like dragging the form.
	/// </summary>
	private void OnCtrlMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// The forwarded event carries label-relative coordinates. Label12 is 14 pixels tall, so
		// every press on it has a Y below 21 and starts a drag.
		this.OnMouseDown (e);
	}

	private void OnCtrlMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Movement over the label drives the same drag as movement over the form, because both use
		// Cursor.Position.
		this.OnMouseMove (e);
	}

	private void OnCtrlMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Release on the label ends the drag just as a release on the form does.
		this.OnMouseUp (e);
	}

    private void alignTitle_AlignmentChanged(object sender, System.EventArgs e)
    {
        // This is the shared guard pattern used by most handlers. Skip while UpdateControl is
        // filling the widgets. Do nothing when neither a control nor an extender is selected. For
        // a selected control that is not a ScrollableControl, skip, because titles apply only to
        // containers.
        if (m_InternalUse) return;
        // With neither target set, there is nothing to edit and UpdateCode is not called.
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        // When the extender is the target, its Titles.Style is edited. A selected control replaces
        // it with that control's own title style.
        if (m_Extender != null) style = m_Extender.Titles.Style;

        if (m_SelectedControl != null) 
        {
            // Extender resolves the extender that hosts the selected control by walking its
            // parents. GetTitle then returns that control's title object.
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

		// The guards above ensure that one of the two branches assigned style. A null style is
		// therefore not expected here.
		style.Alignment = alignTitle.Alignment;
        // The primary control is set above, then every ScrollableControl in m_Selection is updated
        // as well. The primary control is normally part of the selection, so it gets the same
        // value twice. Items that are not containers are skipped.
        if (m_SelectedControl != null)
            foreach (object obj in m_Selection)
            {
                // An "as" cast is used so that components which are not containers, such as plain
                // controls, are skipped instead of throwing.
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;

                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.Alignment = alignTitle.Alignment;
            }

        // UpdateCode is called after each change so the designer can regenerate the serialized
        // code from the modified styles.
        Designer.UpdateCode ();
        // When only an extender is edited, m_SelectedControl is null at this point and is still
        // passed to GetStyleSource. The warning window is rebuilt only when none is currently
        // showing, so repeated edits do not stack several tips.
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                // Each notice is a new window object. The old reference is dropped once that
                // window is no longer visible.
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                // The handler is removed before it is added, so it is attached exactly once to
                // this window.
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                // Shows the tip. Clicking its text later runs OnNotifyWindowTextClicked, which
                // opens an explanatory message box.
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// In extender mode this switches Titles.Visible for the whole extender. In control mode it
    /// switches VisibleTitle on each selected container's title.
    /// </summary>
    private void chkVisibleTitle_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        // Titles.Visible is a single flag on the extender, not a style value, so no per-control
        // loop follows.
        if (m_Extender != null) m_Extender.Titles.Visible = chkVisibleTitle.Checked;
            
        if (m_SelectedControl != null)
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            // The primary control is written first and then again inside the loop when it is part
            // of the selection.
            title.VisibleTitle = chkVisibleTitle.Checked;
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                title = Extender.GetTitle (sc);
                title.VisibleTitle = chkVisibleTitle.Checked;
            }
        }

        // No style-source notice follows here. Only title flags change, not a TitleStyle.
        Designer.UpdateCode ();
    }

    /// <summary>
    /// In extender mode the guards pass, but only UpdateCode runs. UpdateControl hides this
    /// checkbox and its label in that mode.
    /// </summary>
    private void chkVisibleSubtitle_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        
        if (m_SelectedControl != null)
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            // VisibleSubtitle is a per-title flag, applied first to the primary control and then
            // to each container in the selection.
            title.VisibleSubtitle = chkVisibleSubtitle.Checked;
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                title = Extender.GetTitle (sc);
                title.VisibleSubtitle = chkVisibleSubtitle.Checked;
            }
        }

        Designer.UpdateCode ();
    }

    /// <summary>
    /// Unlike the style handlers, this one needs a selected control. Extender mode returns at once.
    /// </summary>
    private void chkShowDescription_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_SelectedControl == null) return;
        if (!(m_SelectedControl is ScrollableControl)) return;
        // The order of the checks does not change the outcome, because every check only returns.
        if (m_InternalUse) return;

        ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
            Extender.GetTitle (m_SelectedControl);
        // ShowDescription belongs to the title object, not to its style, so no style-source notice
        // is raised.
        title.ShowDescription = chkShowDescription.Checked;
        foreach (object obj in m_Selection)
        {
            ScrollableControl sc = obj as ScrollableControl;
            if (sc == null) continue;
            title = Extender.GetTitle (sc);
            title.ShowDescription = chkShowDescription.Checked;
        }

        Designer.UpdateCode ();
    }

    /// <summary>
    /// Runs on every keystroke, so each character typed writes the text to all selected titles and
    /// calls UpdateCode. An empty box writes an empty string.
    /// </summary>
    private void txtTitle_TextChanged(object sender, System.EventArgs e)
    {
        // Requires a container control. In extender mode UpdateControl disables this box.
        if (m_SelectedControl == null) return;
        if (!(m_SelectedControl is ScrollableControl)) return;
        if (m_InternalUse) return;

        ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
            Extender.GetTitle (m_SelectedControl);
        // Typing "Ab" first writes "A" and then "Ab" to every selected title.
        title.TitleText = txtTitle.Text;
        foreach (object obj in m_Selection)
        {
            ScrollableControl sc = obj as ScrollableControl;
            if (sc == null) continue;
            title = Extender.GetTitle (sc);
            title.TitleText = txtTitle.Text;
        }

        Designer.UpdateCode ();
    }

    /// <summary>
    /// Mirrors txtTitle_TextChanged for the subtitle text, with the same per-keystroke writes.
    /// </summary>
    private void txtSubtitle_TextChanged(object sender, System.EventArgs e)
    {
        if (m_SelectedControl == null) return;
        if (!(m_SelectedControl is ScrollableControl)) return;
        if (m_InternalUse) return;

        ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
            Extender.GetTitle (m_SelectedControl);
        // The value is taken as typed, with no trimming or length check.
        title.SubtitleText = txtSubtitle.Text;
        foreach (object obj in m_Selection)
        {
            ScrollableControl sc = obj as ScrollableControl;
            if (sc == null) continue;
            title = Extender.GetTitle (sc);
            title.SubtitleText = txtSubtitle.Text;
        }

        Designer.UpdateCode ();
    }

    /// <summary>
    /// The button's BackColor doubles as the displayed current value. UpdateControl sets it from
    /// the style, and this handler updates it after the picker closes.
    /// </summary>
    private void btnBackColor_Click(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        // The extender style is taken first, and a selected control then replaces it with its own
        // title style.
        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        // Opens the colour picker seeded with the button's current colour. ModalDialog is set
        // while the dialog is open and cleared on both the cancel and the OK paths.
        ColorUIEditorForm f = new ColorUIEditorForm();
        // The sender is cast to Button. This handler is wired only to btnBackColor, so the cast
        // holds.
        f.Color = ((Button)sender).BackColor;
        // ModalDialog is raised before ShowDialog and lowered on every exit path below.
        ModalDialog = true;
        // Any result other than OK, such as Cancel, leaves both the button and the model
        // unchanged.
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        ((Button)sender).BackColor = f.Color;
        // Applies the colour to whichever single style was resolved above: the extender's style,
        // or the primary control's style. The selection loop then repeats it for each container in
        // the selection.
        if (m_Extender != null)
        {
            // The button was updated on the previous line, so reading btnBackColor here yields the
            // colour just picked.
            style.BackColor = btnBackColor.BackColor;
        }
        
        if (m_SelectedControl != null) 
        {
            // The resolved style is the primary control's, because the control branch above ran
            // last.
            style.BackColor = btnBackColor.BackColor;
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.BackColor = btnBackColor.BackColor;
            }
        }
        Designer.UpdateCode ();
        // ModalDialog is lowered only after UpdateCode has run.
        ModalDialog = false;

        // GetStyleSource is asked about the primary control. When that is not Local, a notice
        // explains that the local edit may not be the style in effect.
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Same flow as btnBackColor_Click, but it writes FadeColor, the second colour used by the
    /// fading fill styles.
    /// </summary>
    private void btnFadeColor_Click(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        ColorUIEditorForm f = new ColorUIEditorForm();
        f.Color = ((Button)sender).BackColor;
        ModalDialog = true;
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        ((Button)sender).BackColor = f.Color;
        if (m_Extender != null)
        {
            // In extender mode only the extender's Titles.Style receives the colour.
            style.FadeColor = btnFadeColor.BackColor;
        }
        
        if (m_SelectedControl != null) 
        {
            style.FadeColor = btnFadeColor.BackColor;
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.FadeColor = btnFadeColor.BackColor;
            }
        }
        Designer.UpdateCode ();
        ModalDialog = false;
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Same flow as btnBackColor_Click, writing TitleColor.
    /// </summary>
    private void btnTitleColor_Click(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        ColorUIEditorForm f = new ColorUIEditorForm();
        f.Color = ((Button)sender).BackColor;
        ModalDialog = true;
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        ((Button)sender).BackColor = f.Color;
        if (m_Extender != null)
        {
            style.TitleColor = btnTitleColor.BackColor;
        }
        
        if (m_SelectedControl != null) 
        {
            style.TitleColor = btnTitleColor.BackColor;
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.TitleColor = btnTitleColor.BackColor;
            }
        }
        Designer.UpdateCode ();
        ModalDialog = false;
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Same flow as btnBackColor_Click, writing SubtitleColor.
    /// </summary>
    private void btnSubtitleColor_Click(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        ColorUIEditorForm f = new ColorUIEditorForm();
        f.Color = ((Button)sender).BackColor;
        ModalDialog = true;
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        ((Button)sender).BackColor = f.Color;
        if (m_Extender != null)
        {
            style.SubtitleColor = btnSubtitleColor.BackColor;
        }
        
        if (m_SelectedControl != null) 
        {
            style.SubtitleColor = btnSubtitleColor.BackColor;
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.SubtitleColor = btnSubtitleColor.BackColor;
            }
        }
        Designer.UpdateCode ();
        ModalDialog = false;
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Shared by the five fill radio buttons in panel1. The sender's Tag decides the value, so one
    /// handler serves all of them.
    /// </summary>
    private void OnCtrlFillChecked(object sender, System.EventArgs e)
    {
        // During UpdateControl the programmatic Checked assignments reach here, and this return
        // keeps them from writing back.
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;

        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        // Each radio button's Tag holds the FillStyle member name, such as "HorizontalFading", and
        // Enum.Parse maps it back to the enum. Renaming a Tag or an enum member breaks this
        // mapping. CheckedChanged also fires on the button being unchecked, so the style can be
        // set twice in a row, once per button.
        if (m_Extender != null)
            style.FillStyle = (FillStyle)Enum.Parse (typeof (FillStyle), ((Control)sender).Tag as string);
        
        if (m_SelectedControl != null) 
        {
            // For example, a click on rbnFillVertical parses its Tag "VerticalFading" to
            // FillStyle.VerticalFading.
            style.FillStyle = (FillStyle)Enum.Parse (typeof (FillStyle), ((Control)sender).Tag as string);
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.FillStyle = (FillStyle)Enum.Parse (typeof (FillStyle), ((Control)sender).Tag as string);
            }
        }
        Designer.UpdateCode ();

        // The notice follows UpdateCode, as in the colour handlers.
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

 
    /// <summary>
    /// Loads an image file and assigns it to every selected container. An unreadable or invalid
    /// file is caught and produces null, so a failed load clears the image instead of reporting an
    /// error.
    /// </summary>
    private void btnImage_Click(object sender, System.EventArgs e)
    {
        // An image can be set only on a selected container. Extender mode has no image path.
        if (m_SelectedControl == null) return;
        if (!(m_SelectedControl is ScrollableControl)) return;
        if (m_InternalUse) return;

        ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
            Extender.GetTitle (m_SelectedControl);
        OpenFileDialog ofd = new OpenFileDialog ();
        // The first entry limits the dialog to common raster formats. The second allows any file,
        // and such a file may then fail to load.
        ofd.Filter = "image files (*.bmp;*.png;*.jpg;*.jpeg;*.jpe;*.gif)|*.bmp;*.png;*.jpg;*.jpeg;*.jpe;*.gif|All files (*.*)|*.*";
        ModalDialog = true;
        // A cancelled dialog returns before any title is touched.
        if (ofd.ShowDialog() != DialogResult.OK)
        {
            ModalDialog = false;
            return;
        }

        Image img = null;
        try
        {
            // Image.FromFile loads the chosen file. Any exception it throws is caught below.
            img = Image.FromFile (ofd.FileName);
        }
        catch
        {
            // On a load failure the handler returns before any title changes, so the existing
            // images remain.
            ModalDialog = false;
            return;
        }
        // The one Image instance loaded above is assigned to the primary title and to every
        // selected container.
        title.Image = img;

        foreach (object obj in m_Selection)
        {
            ScrollableControl sc = obj as ScrollableControl;
            if (sc == null) continue;
            title = Extender.GetTitle (sc);
            title.Image = img;
        }

        Designer.UpdateCode ();
        ModalDialog = false;
    }

    /// <summary>
    /// Clears the image on the primary control and each selected container. It shows no dialog and
    /// raises no style-source notice.
    /// </summary>
    private void btnDelete_Click(object sender, System.EventArgs e)
    {
        if (m_SelectedControl == null) return;
        if (!(m_SelectedControl is ScrollableControl)) return;
        if (m_InternalUse) return;

        ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
            Extender.GetTitle (m_SelectedControl);
        title.Image = null;
        
        foreach (object obj in m_Selection)
        {
            ScrollableControl sc = obj as ScrollableControl;
            if (sc == null) continue;
            title = Extender.GetTitle (sc);
            title.Image = null;
        }

        Designer.UpdateCode ();
    }

    /// <summary>
    /// Same target resolution as the colour handlers, but the value comes from a FontDialog.
    /// </summary>
    private void btnTitleFont_Click(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        FontDialog f = new FontDialog();
        // The font dialog starts from the resolved style's current font. On OK the new font is
        // written to that style and then to each container in the selection.
        f.Font = style.TitleFont;
        ModalDialog = true;
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        // The resolved style, whether the extender's or the primary control's, receives the font
        // once, and the loop repeats it for each container.
        style.TitleFont = f.Font;
        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.TitleFont = f.Font;
            }
        }
        Designer.UpdateCode ();
        ModalDialog = false;
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Mirrors btnTitleFont_Click for SubtitleFont.
    /// </summary>
    private void bntSubtitleFont_Click(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        FontDialog f = new FontDialog();
        // The dialog starts from the resolved style's subtitle font.
        f.Font = style.SubtitleFont;
        ModalDialog = true;
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        style.SubtitleFont = f.Font;
        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.SubtitleFont = f.Font;
            }
        }
        Designer.UpdateCode ();
        ModalDialog = false;
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Shared by both indent boxes, with the sender deciding whether X or Y changes. Text that does
    /// not parse, including an empty box while typing, is ignored and the previous value is kept.
    /// UpdateCode and the notice still run even then.
    /// </summary>
    private void OnIndentChanged(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        // The sender is compared by reference to pick the axis. Typing "12" into the X box first
        // sets X to 1 and then to 12. A lone "-" fails to parse and leaves X unchanged.
        if (sender == txtIndentX)
        {
            try 
            { 
                // int.Parse accepts negative numbers, so a negative indent is written as typed.
                style.Indent.X = int.Parse (txtIndentX.Text);
            }			
            catch 
            {
            }
        }

        if (sender == txtIndentY)
        {
            try 
            { 
                style.Indent.Y = int.Parse (txtIndentY.Text);
            }
            catch 
            {
            }
        }

        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                // The same axis choice is repeated for every container in the selection.
                if (sender == txtIndentX)
                {
                    try 
                    { 
                        style.Indent.X = int.Parse (txtIndentX.Text);
                    }			
                    catch 
                    {
                    }
                }

                if (sender == txtIndentY)
                {
                    try 
                    { 
                        style.Indent.Y = int.Parse (txtIndentY.Text);
                    }
                    catch 
                    {
                    }
                }
            }
        }
        // This handler calls Invalidate on the extender explicitly, and no other handler here
        // does. The indent change is repainted only through this call.
        Extender.Invalidate ();
        // UpdateCode runs even when the text failed to parse and nothing changed.
        Designer.UpdateCode ();
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// The style source is written to every control in the selection, not only to containers. The
    /// tooltip is then refreshed to show the new source.
    /// </summary>
    private void OnStyleSourceChange(object sender, System.EventArgs e)
    {
        // Extender mode hides the style-source control, and this handler also returns when no
        // control is selected.
        if (m_InternalUse) return;
        if (m_SelectedControl == null) return;
        // Every Control in the selection is updated, including controls that are not containers.
        foreach (object obj in m_Selection)
        {
            Control ctrl = obj as Control;
            if (ctrl == null) continue;
            // The value is read from the round control, whose click changes its StyleSource before
            // this Click handler runs.
            Extender.SetStyleSource (ctrl, visualExtenderStyleSourceCtrl1.StyleSource);
        }

		Designer.UpdateCode ();
        // The enum name forms the tooltip. The designed default Parent, for example, shows
        // "StyleSource=Parent".
        toolTip1.SetToolTip (visualExtenderStyleSourceCtrl1, "StyleSource=" + visualExtenderStyleSourceCtrl1.StyleSource);
    }

    /// <summary>
    /// The strip visibility is set only through the selection loop. Unlike the other per-control
    /// handlers, the primary control is not set separately, so a primary control missing from
    /// m_Selection is left unchanged.
    /// </summary>
    private void OnTitleStripVisibleChecked(object sender, System.EventArgs e)
    {
        // Requires a selected container, like the other per-title handlers.
        if (m_SelectedControl == null)
        {
            return;
        }

        if (!(m_SelectedControl is ScrollableControl))
            return;
        if (m_InternalUse) return;

        foreach (object obj in m_Selection)
        {
            ScrollableControl sc = obj as ScrollableControl;
            if (sc == null) continue;
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (sc);
            // The strip visibility lives on the title, so no style-source notice follows.
            title.VisibleTitleStrip = chkVisibleTitleStrip.Checked;
        }

        Designer.UpdateCode ();
    }

    /// <summary>
    /// Clicking the label toggles the checkbox. The change then reaches the model through
    /// OnTitleStripVisibleChecked, which applies the same guards.
    /// </summary>
    private void OnVisibleStripTitleClick(object sender, System.EventArgs e)
    {
        // The same three guards as OnTitleStripVisibleChecked. A click in any other state leaves
        // the checkbox alone.
        if (m_SelectedControl == null)
        {
            return;
        }

        if (!(m_SelectedControl is ScrollableControl))
            return;
        if (m_InternalUse) return;

        // Toggling Checked raises CheckedChanged, which runs OnTitleStripVisibleChecked to apply
        // the value.
        chkVisibleTitleStrip.Checked = !chkVisibleTitleStrip.Checked;
    }

    /// <summary>
    /// Same flow as the colour handlers, but it writes to the style's TitleStrip sub-object.
    /// </summary>
    private void OnTitleStripBackColorClick(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        ColorUIEditorForm f = new ColorUIEditorForm();
        f.Color = ((Button)sender).BackColor;
        ModalDialog = true;
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        ((Button)sender).BackColor = f.Color;
        // f.Color is written directly. It equals the button colour just set.
        style.TitleStrip.BackColor = f.Color;
        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.TitleStrip.BackColor = f.Color;
            }
        }
        Designer.UpdateCode ();
        ModalDialog = false;
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Mirrors OnTitleStripBackColorClick for the strip's FadeColor.
    /// </summary>
    private void OnTitleStripFadeColorClick(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        ColorUIEditorForm f = new ColorUIEditorForm();
        f.Color = ((Button)sender).BackColor;
        ModalDialog = true;
        if (f.ShowDialog() != DialogResult.OK) 
        {
            ModalDialog = false;
            return;
        }

        ((Button)sender).BackColor = f.Color;
        // The resolved style is written first, and then each container in the selection.
        style.TitleStrip.FadeColor = f.Color;
        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.TitleStrip.FadeColor = f.Color;
            }
        }
        Designer.UpdateCode ();
        ModalDialog = false;
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Shared by the four alignment buttons in panel3. Each Tag, "Left", "Top", "Right" or
    /// "Bottom", names a TitleStripAlignment member.
    /// </summary>
    private void OnTitleStripAlignmentChanged(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        // The sender's Tag is parsed whether or not the sender is the button now checked.
        style.TitleStrip.Alignment = (TitleStripAlignment)Enum.Parse (typeof (TitleStripAlignment), 
            ((Control)sender).Tag as string);
        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.TitleStrip.Alignment = (TitleStripAlignment)Enum.Parse (typeof (TitleStripAlignment), 
                    ((Control)sender).Tag as string);
            }
        }
        Designer.UpdateCode ();
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Shared by the five strip fill buttons in panel2. Their Tags use the same FillStyle names as
    /// the body fill buttons.
    /// </summary>
    private void OnTitleStripFillStyleCheckedChanged(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        // For example, rbnTitleStripFillFlat's Tag "Flat" yields FillStyle.Flat.
        style.TitleStrip.FillStyle = (FillStyle)Enum.Parse (typeof (FillStyle), 
            ((Control)sender).Tag as string);
        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.TitleStrip.FillStyle = (FillStyle)Enum.Parse (typeof (FillStyle), 
                    ((Control)sender).Tag as string);
            }
        }
        Designer.UpdateCode ();
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Runs on each keystroke in the strip size box.
    /// </summary>
    private void OnTitleStripSizeChanged(object sender, System.EventArgs e)
    {
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
        }

        // -1 marks a parse failure, so empty or non-numeric text returns without changing
        // anything. A typed value of -1 is indistinguishable from a failure and is also ignored.
        int size = -1;
        try { size = int.Parse (txtTitleStripSize.Text); } catch {}
        if (size == -1) return;
        // Typing "24" first writes 2 and then 24. A negative number other than -1 is written as
        // typed.
        style.TitleStrip.Size = size;
        if (m_SelectedControl != null) 
        {
            foreach (object obj in m_Selection)
            {
                ScrollableControl sc = obj as ScrollableControl;
                if (sc == null) continue;
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (sc);
                style = title.Style;
                style.TitleStrip.Size = size;
            }
        }
        // UpdateCode is reached only after a successful parse.
        Designer.UpdateCode ();
        if (Extender.GetStyleSource(m_SelectedControl) != StyleSource.Local)
        {
            if (m_NotifyWindow == null || !m_NotifyWindow.Visible)
            {
                m_NotifyWindow = new NotifyTipWindow("StyleSource property", "Local style for a control has been changed, but style source is not Local. [click for more details]");
                m_NotifyWindow.TextClicked -= new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.TextClicked += new System.EventHandler(OnNotifyWindowTextClicked);
                m_NotifyWindow.Notify ();
            }
        }
    }

    /// <summary>
    /// Restores the snapshot taken by the last UpdateControl to the primary selected control, or to
    /// the extender. The other controls in a multi-selection are not restored. It ends by calling
    /// UpdateControl, which takes a fresh snapshot, so a second undo restores the same values
    /// again.
    /// </summary>
    private void btnUndo_Click(object sender, System.EventArgs e)
    {
        // The same guards as the edit handlers, so undo also does nothing while UpdateControl is
        // running.
        if (m_InternalUse) return;
        if (m_SelectedControl == null && m_Extender == null) return;
        if (m_SelectedControl != null && !(m_SelectedControl is ScrollableControl)) return;
        TitleStyle style = null;

        if (m_Extender != null) style = m_Extender.Titles.Style;
        if (m_SelectedControl != null) 
        {
            ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                Extender.GetTitle (m_SelectedControl);
            style = title.Style;
            // The per-title fields are restored only in control mode. Extender mode has no
            // per-title snapshot.
            title.ShowDescription = m_chkShowDescription;
            title.VisibleSubtitle = m_chkVisibleSubtitle;
            title.VisibleTitle = m_chkVisibleTitle;
            title.SubtitleText = m_txtSubtitle;
            title.TitleText = m_txtTitle;
            title.VisibleTitleStrip = m_chkVisibleTitleStrip;
        }

        if (m_Extender != null)
        {
            // In extender mode the visibility snapshot came from Titles.Visible, so it is restored
            // there.
            m_Extender.Titles.Visible = m_chkVisibleTitle;

        }
        // The style fields are restored after the title fields. Either the control's style or the
        // extender's style is in use, whichever branch above set it.
        style.Alignment = m_alignTitle;
        // The indent and strip-size snapshots are strings formatted with int.ToString in
        // UpdateControl, so int.Parse takes them back unchanged. For example, an indent of 4 is
        // stored as "4" and parsed back to 4.
        style.Indent.X = int.Parse (m_txtIndentX);
        // int.Parse throws on null. Undo therefore depends on UpdateControl having filled these
        // strings at least once.
        style.Indent.Y = int.Parse (m_txtIndentY);
        style.BackColor = m_btnBackColor;
        style.FadeColor = m_btnFadeColor;
        style.TitleColor = m_btnTitleColor;
        style.SubtitleColor = m_btnSubtitleColor;

        // Only the flag set during the last refresh matches. When none is set, the fill style is
        // left as it is.
        if (m_rbnFillFlat) style.FillStyle = FillStyle.Flat;
        else if (m_rbnFillHorizontal) style.FillStyle = FillStyle.HorizontalFading;
        else if (m_rbnFillVertical) style.FillStyle = FillStyle.VerticalFading;
        else if (m_rbnFillBackward) style.FillStyle = FillStyle.DiagonalBackward;
        else if (m_rbnFillForward) style.FillStyle = FillStyle.DiagonalForward;

        if (m_rbnTitleStripFillFlat) style.TitleStrip.FillStyle = FillStyle.Flat;
        else if (m_rbnTitleStripFillHorizontal) style.TitleStrip.FillStyle = FillStyle.HorizontalFading;
        else if (m_rbnTitleStripFillVertical) style.TitleStrip.FillStyle = FillStyle.VerticalFading;
        else if (m_rbnTitleStripFillBackward) style.TitleStrip.FillStyle = FillStyle.DiagonalBackward;
        else if (m_rbnTitleStripFillForward) style.TitleStrip.FillStyle = FillStyle.DiagonalForward;

        // The strip alignment snapshot is the enum itself and is assigned back directly.
        style.TitleStrip.Alignment = m_alignTitleStrip;
        style.TitleStrip.BackColor = m_btnTitleStripBackColor;
        style.TitleStrip.FadeColor = m_btnTitleStripFadeColor;
        // The size string came from Size.ToString. For example, "16" parses back to 16.
        style.TitleStrip.Size = int.Parse (m_txtTitleStripSize);
        // UpdateCode records the restored values before the widgets are refreshed.
        Designer.UpdateCode ();
        // The refresh rewrites the widgets and the snapshot from the restored model.
        UpdateControl ();
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
        // Cleared so that a leave event after reopening does not collapse the form before the
        // pointer has entered.
        m_MouseEntered = false;
        // The form is hidden, not closed, matching OnClosing. OnVisibleChanged then resets its
        // height.
        this.Hide ();
    }

    private void OnNotifyWindowTextClicked(object sender, System.EventArgs e)
    {
        // Explains that clicking the style-source control cycles its value until the Local "L"
        // icon appears. It is reached only from a notice's TextClicked.
        MessageBox.Show ("Style source property defines, where the style is located for a control. \nTo set it to Local source click the rounded control in the bottom-right corner\n of the Title Editor until the \"L\" icon is shown.", 
                         "Style Source Property",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Asterisk);
    }

	/// <summary>
	/// Clips the form to a region with stepped corners. It removes 4, 2, 1 and 1 pixels from the
	/// top two rows-wise and from the bottom rows, on both sides, which roughly rounds all four
	/// corners. It must be re-run after every height change, because the region is built from the
	/// current Width and Height.
	/// </summary>
	private void RecalcLayout()
	{
        // The region starts as the full window rectangle, and single-pixel strips are cut from
        // each corner.
        Rectangle r = new Rectangle (0,0,this.Width, this.Height);
		Region rg = new Region (r);
		// If Width is 192, the top-right cuts remove x 188 to 191 on row 0, x 190 to 191 on row 1,
		// and x 191 on rows 2 and 3.
		rg.Exclude (new Rectangle (0,0,4,1));
		rg.Exclude (new Rectangle (this.Width - 4,0,4,1));

		rg.Exclude (new Rectangle (0,1,2,1));
		rg.Exclude (new Rectangle (this.Width - 2,1,2,1));

		rg.Exclude (new Rectangle (0,2,1,1));
		rg.Exclude (new Rectangle (this.Width - 1,2,1,1));

		rg.Exclude (new Rectangle (0,3,1,1));
		rg.Exclude (new Rectangle (this.Width - 1,3,1,1));

		// The bottom cuts mirror the top ones from Height - 1 upward. At the collapsed height of
		// 18 they cover rows 14 to 17.
		rg.Exclude (new Rectangle (0,this.Height - 1,4,1));
		rg.Exclude (new Rectangle (this.Width - 4,this.Height - 1,4,1));

		rg.Exclude (new Rectangle (0,this.Height - 2,2,1));
		rg.Exclude (new Rectangle (this.Width - 2,this.Height - 2,2,1));

		rg.Exclude (new Rectangle (0,this.Height - 3,1,1));
		rg.Exclude (new Rectangle (this.Width - 1,this.Height - 3,1,1));

		rg.Exclude (new Rectangle (0,this.Height - 4,1,1));
		rg.Exclude (new Rectangle (this.Width - 1,this.Height - 4,1,1));

		// Assigning Region clips both drawing and hit-testing to the stepped shape.
		this.Region = rg;
	}

    /// <summary>
    /// Copies the state of the selected control, or of the extender-wide title style, into the
    /// editor widgets. The same values are also stored in the m_ snapshot fields, and btnUndo_Click
    /// restores from those. m_InternalUse is raised for the duration so that the change handlers
    /// fired by these assignments do not write back into the model.
    /// </summary>
    private void UpdateControl()
    {
        // The try block covers the whole refresh. The tooltip line after it runs only when no
        // early return happened.
        try 
        {
            // With nothing selected the method returns early, so the widgets keep whatever they
            // showed last.
            if (m_SelectedControl == null && m_Extender == null) return;
            // Every change handler returns early while this flag is set. That stops each Checked
            // and Text assignment below from pushing values back into the styles and calling
            // UpdateCode.
            m_InternalUse = true;
            // All per-control widgets are shown again first. The extender branch below hides them,
            // and without this reset they would stay hidden after switching from the extender back
            // to a control.
            label2.Visible = true;
            label3.Visible = true;
            label17.Visible = true;
            chkVisibleSubtitle.Visible = true;
            chkVisibleTitleStrip.Visible = true;
            chkShowDescription.Visible = true;
            txtSubtitle.Enabled = true;
            txtTitle.Enabled = true;
            visualExtenderStyleSourceCtrl1.Visible = true;
			// Style is set by the control branch, the extender branch, or both in turn.
			TitleStyle style = null;
            if (m_SelectedControl != null) 
            {
                ObriRex.EntrySet.Extenders.VisualExtender.Title title = 
                    Extender.GetTitle (m_SelectedControl);
                style = title.Style;
                // The round control shows the primary control's current style source.
                visualExtenderStyleSourceCtrl1.StyleSource = Extender.GetStyleSource (m_SelectedControl);
                // A chained assignment stores the model value in both the widget and the snapshot.
                // The snapshot gets title.ShowDescription itself, not a re-read of Checked.
                m_chkShowDescription = chkShowDescription.Checked = title.ShowDescription;
                m_chkVisibleSubtitle = chkVisibleSubtitle.Checked = title.VisibleSubtitle;
                m_chkVisibleTitle = chkVisibleTitle.Checked = title.VisibleTitle;
                m_txtSubtitle = txtSubtitle.Text = title.SubtitleText;
                m_txtTitle = txtTitle.Text = title.TitleText;
                // The strip visibility snapshot is taken here, only in control mode.
                m_chkVisibleTitleStrip = chkVisibleTitleStrip.Checked = title.VisibleTitleStrip;;
            }

            // When both a control and an extender are set, this branch runs last, so the
            // extender-wide style overrides the control's style. The SelectedControl setter clears
            // m_Extender, so in practice only one of them is set at a time.
            if (m_Extender != null) 
            {
                // The extender's shared style replaces any control style chosen above.
                style = m_Extender.Titles.Style;
                // In this mode the title checkbox reflects Titles.Visible, and the snapshot
                // follows it.
                m_chkVisibleTitle = chkVisibleTitle.Checked = m_Extender.Titles.Visible;
                // The subtitle, description and strip-visibility widgets, their labels and the
                // style-source control are hidden. The text boxes are disabled, because these
                // exist only per control.
                label2.Visible = false;
                label3.Visible = false;
                label17.Visible = false;
                chkVisibleSubtitle.Visible = false;
                chkVisibleTitleStrip.Visible = false;
                chkShowDescription.Visible = false;
                txtSubtitle.Enabled = false;
                txtTitle.Enabled = false;
                visualExtenderStyleSourceCtrl1.Visible = false;
            }

            // From here on both modes use the resolved style to fill the shared widgets.
            m_alignTitle = alignTitle.Alignment = style.Alignment;
            m_txtIndentX = txtIndentX.Text = style.Indent.X.ToString ();
            m_txtIndentY = txtIndentY.Text = style.Indent.Y.ToString (); 
            m_btnBackColor = btnBackColor.BackColor = style.BackColor;
            m_btnFadeColor = btnFadeColor.BackColor = style.FadeColor;
            m_btnTitleColor = btnTitleColor.BackColor = style.TitleColor;
            m_btnSubtitleColor = btnSubtitleColor.BackColor = style.SubtitleColor;
            // The snapshot flags are cleared before one of them is set, so that undo later finds
            // at most one fill style marked. A FillStyle value outside these five leaves all flags
            // false, and undo then leaves the fill untouched.
            m_rbnFillFlat = false;
            m_rbnFillHorizontal = false;
            m_rbnFillVertical = false;
            m_rbnFillBackward = false;
            m_rbnFillForward = false;

            // Setting Checked on one radio button in a panel normally unchecks its siblings.
            // m_InternalUse keeps those events from writing to the model.
            if (style.FillStyle == FillStyle.Flat) m_rbnFillFlat = rbnFillFlat.Checked = true;
            else if (style.FillStyle == FillStyle.HorizontalFading) m_rbnFillHorizontal = rbnFillHorizontal.Checked = true;
            else if (style.FillStyle == FillStyle.VerticalFading) m_rbnFillVertical = rbnFillVertical.Checked = true;
            else if (style.FillStyle == FillStyle.DiagonalBackward) m_rbnFillBackward = rbnFillBackward.Checked = true;
            else if (style.FillStyle == FillStyle.DiagonalForward) m_rbnFillForward = rbnFillForward.Checked = true;

            m_rbnTitleStripFillFlat = false;
            m_rbnTitleStripFillHorizontal = false;
            m_rbnTitleStripFillVertical = false;
            m_rbnTitleStripFillBackward = false;
            m_rbnTitleStripFillForward = false;

            // The diagonal strip buttons carry longer names than their snapshot flags, but the
            // mapping is one to one.
            if (style.TitleStrip.FillStyle == FillStyle.Flat) m_rbnTitleStripFillFlat = rbnTitleStripFillFlat.Checked = true;
            else if (style.TitleStrip.FillStyle == FillStyle.HorizontalFading) m_rbnTitleStripFillHorizontal = rbnTitleStripFillHorizontal.Checked = true;
            else if (style.TitleStrip.FillStyle == FillStyle.VerticalFading) m_rbnTitleStripFillVertical = rbnTitleStripFillVertical.Checked = true;
            else if (style.TitleStrip.FillStyle == FillStyle.DiagonalBackward) m_rbnTitleStripFillBackward = rbnTitleStripFillBackwardDiagonal.Checked = true;
            else if (style.TitleStrip.FillStyle == FillStyle.DiagonalForward) m_rbnTitleStripFillForward = rbnTitleStripFillForwardDiagonal.Checked = true;

            // The strip alignment is kept in the snapshot as the enum itself, not as flags. If the
            // value matches none of the four cases, m_alignTitleStrip keeps its value from the
            // previous selection.
            if (style.TitleStrip.Alignment == TitleStripAlignment.Bottom) 
            {
                m_alignTitleStrip = TitleStripAlignment.Bottom;
                rbnTitleStripAlignBottom.Checked = true;
            }
            else if (style.TitleStrip.Alignment == TitleStripAlignment.Top)
            {
                m_alignTitleStrip = TitleStripAlignment.Top;
                rbnTitleStripAlignTop.Checked = true;
            }
            else if (style.TitleStrip.Alignment == TitleStripAlignment.Left)
            {
                m_alignTitleStrip = TitleStripAlignment.Left;
                rbnTitleStripAlignLeft.Checked = true;
            }
            else if (style.TitleStrip.Alignment == TitleStripAlignment.Right)
            {
                m_alignTitleStrip = TitleStripAlignment.Right;
                rbnTitleStripAlignRight.Checked = true;
            }

            // The strip colours are shown on the two colour buttons and stored for undo.
            m_btnTitleStripBackColor = btnTitleStripBackColor.BackColor = style.TitleStrip.BackColor;
            m_btnTitleStripFadeColor = btnTitleStripFadeColor.BackColor = style.TitleStrip.FadeColor;
            // The size text is set while m_InternalUse is still raised, so OnTitleStripSizeChanged
            // ignores it.
            m_txtTitleStripSize = txtTitleStripSize.Text = style.TitleStrip.Size.ToString ();

            // This line is inside the try block. If anything above it throws, the catch swallows
            // the exception and m_InternalUse stays true, which silences every edit handler until
            // a later UpdateControl completes.
            m_InternalUse = false;
        }
        catch
        {
        }
        // Reached after a normal finish or a swallowed exception. It reflects whatever StyleSource
        // the round control now holds.
        toolTip1.SetToolTip (visualExtenderStyleSourceCtrl1, "StyleSource=" + visualExtenderStyleSourceCtrl1.StyleSource);
    }

    /// <summary>
    /// Clicking a label toggles its checkbox. The checkbox's own CheckedChanged handler applies the
    /// change, so no guard is needed here.
    /// </summary>
    private void OnVisibleTitleChecked(object sender, System.EventArgs e)
    {
        // The label acts as a larger click target for the small image checkbox.
        chkVisibleTitle.Checked = !chkVisibleTitle.Checked;
    }

    private void OnCtrlVisibleSubtitleChecked(object sender, System.EventArgs e)
    {
        // Toggling raises chkVisibleSubtitle_CheckedChanged, which applies the change.
        chkVisibleSubtitle.Checked = !chkVisibleSubtitle.Checked;
    }

    private void OnShowDescriptionChecked(object sender, System.EventArgs e)
    {
        // Toggling raises chkShowDescription_CheckedChanged, which applies the change.
        chkShowDescription.Checked = !chkShowDescription.Checked;
    }

    /// <summary>
    /// Resolves the extender that owns the current selection. With no selected control it returns
    /// the extender set directly. Otherwise it walks up the parent chain, starting at the control
    /// itself when that control is a Form or UserControl and at its parent otherwise, and returns
    /// the first pooled extender whose HostingForm matches. It returns null when no ancestor hosts
    /// one, and every handler that calls GetTitle or GetStyleSource depends on that result.
    /// </summary>
    public ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender Extender
    {
        // Each access repeats the walk. Handlers call it once per selected container, so a large
        // selection triggers many walks.
        get
        {
            // In extender mode, or with nothing selected, the stored extender is returned
            // directly. That may be null.
            if (m_SelectedControl == null) return m_Extender;
            Control ctrl = m_SelectedControl.Parent;
            // A Form or UserControl can host an extender itself, so the search starts at the
            // control in that case. For any other control the search starts one level up, at its
            // container.
            if (m_SelectedControl is Form || m_SelectedControl is UserControl) ctrl = m_SelectedControl; 
            // For example, a Panel inside a GroupBox on form F starts the walk at the GroupBox. If
            // no extender has that HostingForm, the walk moves to F, and an extender hosted on F
            // is returned.
            ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender ext = null;
            for ( ; ctrl != null; ctrl = ctrl.Parent) 
            {
                // ExtendersPool is a static collection on VisualExtenderDesigner, shared by all
                // editor windows.
                foreach (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender currentExt in VisualExtenderDesigner.ExtendersPool)
                {
                    // HostingForm is compared by reference with the ancestor under test.
                    if (currentExt.HostingForm == ctrl) 
                    {
                        ext = currentExt;
                        break;
                    }
                }
                // The first match is taken, so the nearest hosting ancestor wins over any farther
                // one.
                if (ext != null) break;
            }
            // Null when no ancestor up to the top is the HostingForm of a pooled extender.
            return ext;
			
        }
    }
    
    /// <summary>
    /// The setter does not clear m_SelectedControl. If a control is still selected, UpdateControl
    /// lets the extender style override it.
    /// </summary>
    public ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender SelectedExtender
    {
        get
        {
            return m_Extender;
        }
        set
        {
            // Assigning the same extender again does nothing, which avoids a refresh that would
            // overwrite the undo snapshot.
            if (value == m_Extender) return;
            // The new target is stored before the refresh, because UpdateControl reads m_Extender.
            m_Extender = value;
            this.UpdateControl ();
            // A null extender shows "No control selected" even if a control is still stored.
            if (m_Extender != null) lblCaption.Text = "Visual Extender";
            else lblCaption.Text = "No control selected";
        }
    }

    /// <summary>
    /// Selecting a control switches the editor to per-control mode.
    /// </summary>
    public Control SelectedControl
    {
        get
        {
            return m_SelectedControl;
        }
        set
        {
            // Reselecting the same control does nothing, so the undo snapshot survives repeated
            // selection events.
            if (value == m_SelectedControl) return;
            // Selecting a control, or null, clears the extender, so from then on the editor
            // targets only the control.
            m_Extender = null;
        
            m_SelectedControl = value;
            // The refresh runs with m_Extender already null. Selecting null therefore returns
            // early in UpdateControl and leaves the widgets as they were.
            this.UpdateControl ();
            // For example, selecting a TextBox named textBox1 first shows "textBox1", and the
            // check below then replaces it with "Not a container".
            if (m_SelectedControl != null) lblCaption.Text = value.Name;
            else lblCaption.Text = "No control selected";
            // This check runs last on purpose. A null value is not a ScrollableControl, so "No
            // control selected" is then overwritten with "Not a container".
            if (!(m_SelectedControl is ScrollableControl)) lblCaption.Text = "Not a container";

        }
    }

    /// <summary>
    /// Holds every component selected in the designer. Handlers iterate it whenever
    /// m_SelectedControl is set, so it must be non-null in that case. It is assigned separately
    /// from SelectedControl and does not trigger a refresh.
    /// </summary>
    public System.Collections.ICollection Selection
    {
        // Returns the collection as assigned, with no copy.
        get
        {
            return m_Selection;
        }
        set
        {
        
            // Assign this before SelectedControl, so that handlers running after the refresh see
            // the matching selection.
            m_Selection = value;
        }
    }
}

}
