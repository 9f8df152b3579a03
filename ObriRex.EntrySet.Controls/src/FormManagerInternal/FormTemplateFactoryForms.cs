/*
 * Builds ready-made form layouts for a designer. Each public static method creates every control
 * through the designer host, so each one is a sited component, then sets its geometry and style,
 * nests the controls into panels and returns the outermost control to the caller. The methods
 * share no state, and each call builds an independent tree; component names come from
 * FormTemplateFactory.GenerateNewName, given a base name, the host and the reference service.
 * Inside a method, order matters in three ways: children are configured before they are added to a
 * parent, the order of Controls.Add decides z-order and docking, and anchors are set last, once
 * every control has its parent. Two methods build wizard pages and two build login pages. The root
 * is a plain Panel except in the second login layout, which returns a ContainerPanel.
 */
namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    using System.ComponentModel.Design;
    using Control = System.Windows.Forms.Control;
    using DockStyle = System.Windows.Forms.DockStyle;
    using DialogResult = System.Windows.Forms.DialogResult;
    using AnchorStyles = System.Windows.Forms.AnchorStyles;
    using System.ComponentModel;
    using ObriRex.EntrySet.Controls;
    using System.Drawing;

    /// <include file='InnerXMLDocs.xml' path='docs/doc[@for="FormTemplateFactoryForms"]/*' />
    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class FormTemplateFactoryForms
    {
        /// <include file='InnerXMLDocs.xml' path='docs/doc[@for="FormTemplateFactoryForms.CreateWizardControls1"]/*' />
        public static Control CreateWizardControls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Builds a wizard page 542 by 364 pixels: two header bands at the top, a content
            // ContainerPanel filling the middle, and a bottom band that carries Help, Back, Next
            // and Cancel. Every control comes from designerHost.CreateComponent cast with as, so a
            // host that returned another type would leave a null reference and the next property
            // set would throw. lblDescription sits to the right of the picture column: x 184 is
            // the picture's x of 8, plus its width of 164, plus a 12-pixel gap.
            Label lblDescription = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblDescription", designerHost, referenceService)) as Label;
            lblDescription.BackColor = System.Drawing.Color.Transparent;
            lblDescription.ForeColor = System.Drawing.Color.White;
            lblDescription.Location = new System.Drawing.Point(184, 12);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(346, 32);
            // The same transparent back color and white fore color are written both to the control
            // properties and to its Style, so the two stay in step whichever one the control
            // reads.
            lblDescription.Style.BackColor = System.Drawing.Color.Transparent;
            lblDescription.Style.BorderStyle = BorderStyle.None;
            lblDescription.Style.FillStyle = FillStyle.Transparent;
            // Every body font in this method is 8.25-point Microsoft Sans Serif; only the header
            // bands use Verdana.
            lblDescription.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblDescription.Style.ForeColor = System.Drawing.Color.White;
            // TabStop false keeps this label out of keyboard focus, so TabIndex 8 only fixes its
            // position in the container's ordering.
            lblDescription.TabIndex = 8;
            lblDescription.TabStop = false;
            lblDescription.Text = "This is a template for Wizard Form. Enter instructions here for your application\'s wizard.";

            // divider2 docks to the bottom of containerPanel1. The panel height of 292 minus the
            // divider's own height of 2 gives the y of 290 stored here, which docking would
            // produce anyway.
            Divider divider2 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider2", designerHost, referenceService)) as Divider;
            divider2.Dock = DockStyle.Bottom;
            divider2.Location = new System.Drawing.Point(0, 290);
            divider2.Name = "divider2";
            divider2.Size = new System.Drawing.Size(542, 2);
            divider2.Style.FadeColor = System.Drawing.Color.Transparent;
            // Both dividers share the same fade mode and colors, so the top and bottom edges of
            // the content area match.
            divider2.Style.Fading = DividerFading.CenterFade;
            divider2.Style.LineColor = System.Drawing.Color.LightCyan;
            divider2.TabIndex = 1;
            divider2.TabStop = false;

            // divider1 docks to the top of the same panel at y 0. Together with divider2 it frames
            // the content between y 2 and y 290.
            Divider divider1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService)) as Divider;
            divider1.Dock = DockStyle.Top;
            divider1.Location = new System.Drawing.Point(0, 0);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(542, 2);
            divider1.Style.FadeColor = System.Drawing.Color.Transparent;
            divider1.Style.Fading = DividerFading.CenterFade;
            divider1.Style.LineColor = System.Drawing.Color.LightCyan;
            divider1.TabIndex = 0;
            divider1.TabStop = false;

            // lblPicture is a placeholder box, not an image: a bordered label 164 wide whose text
            // tells the user where a picture belongs. Its height of 270 from y 12 ends at 282,
            // leaving a 10-pixel gap above the bottom of the 292-high content panel. The Top and
            // Bottom anchor set later keeps that gap on resize.
            Label lblPicture = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPicture", designerHost, referenceService)) as Label;
            lblPicture.BackColor = System.Drawing.Color.Transparent;
            lblPicture.ForeColor = System.Drawing.Color.FromArgb(46, 78, 161);
            lblPicture.Location = new System.Drawing.Point(8, 12);
            lblPicture.Name = "lblPicture";
            lblPicture.Size = new System.Drawing.Size(164, 270);
            // The frame's Style back color is a brighter blue than the content panel's
            // CornflowerBlue, and its solid border uses LightCyan, the same color as the dividers.
            lblPicture.Style.BackColor = System.Drawing.Color.FromArgb(73, 120, 255);
            lblPicture.Style.BorderColor = System.Drawing.Color.LightCyan;
            lblPicture.Style.BorderStyle = BorderStyle.Solid;
            lblPicture.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblPicture.Style.ForeColor = System.Drawing.Color.FromArgb(46, 78, 161);
            lblPicture.Style.Shape = ObriRex.EntrySet.Controls.Shape.System;
            lblPicture.TabIndex = 6;
            lblPicture.TabStop = false;
            lblPicture.Text = "Place your image here";
            lblPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


            // headerTop1 is the title band. Docked Top with a height of 20, it occupies y 0 to 20
            // of the main panel, and headerTop2 starts directly below it at y 20.
            Header headerTop1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop1", designerHost, referenceService)) as Header;
            headerTop1.BackColor = System.Drawing.Color.Transparent;
            headerTop1.Dock = DockStyle.Top;
            headerTop1.Image = null;
            headerTop1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerTop1.Location = new System.Drawing.Point(0, 0);
            headerTop1.Name = "headerTop1";
            headerTop1.Size = new System.Drawing.Size(542, 20);
            headerTop1.Style.BorderBottom.Width = 0;
            headerTop1.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderLeft.Width = 0;
            headerTop1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop1.Style.BorderRight.Width = 0;
            headerTop1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop1.Style.BorderTop.Width = 0;
            // The last Font argument is the GDI character-set byte; every Verdana header font in
            // this class uses the same value.
            headerTop1.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerTop1.TabIndex = 10;
            headerTop1.Text = "Step 1: This is First Step";
            headerTop1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // btnNext keeps DialogResult.None, as do Back and Help; of the four buttons, only
            // Cancel carries a result value.
            Button btnNext = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnNext", designerHost, referenceService)) as Button;
            btnNext.DialogResult = DialogResult.None;
            // The buttons are 76 by 24 and laid out from the right with 8-pixel gaps. Cancel at
            // 458 ends at 534, 8 short of the 542 width; Next at 374 ends at 450, 8 before Cancel;
            // Back at 290 ends at 366, 8 before Next. A y of 334 places them 6 pixels into the
            // 36-high bottom band that starts at 328.
            btnNext.Location = new System.Drawing.Point(374, 334);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(76, 24);
            btnNext.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // TabIndex 0 makes Next the first button reached by Tab within mainWizardPanel,
            // followed by Back at 1, Cancel at 2 and Help at 3. The content panel at 12 and the
            // header bands come after them.
            btnNext.TabIndex = 0;
            btnNext.Text = "Next >";

            Button btnCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnCancel", designerHost, referenceService)) as Button;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(458, 334);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(76, 24);
            btnCancel.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";

            // headerBottom is the band behind the buttons. Docked Bottom with a height of 36, it
            // covers y 328 to 364 of the 364-high main panel. It has no Text and only provides the
            // strip the buttons overlap.
            Header headerBottom = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBottom", designerHost, referenceService)) as Header;
            headerBottom.BackColor = System.Drawing.Color.Transparent;
            headerBottom.Dock = DockStyle.Bottom;
            headerBottom.Image = null;
            headerBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerBottom.Location = new System.Drawing.Point(0, 328);
            headerBottom.Name = "headerBottom";
            headerBottom.Size = new System.Drawing.Size(542, 36);
            headerBottom.Style.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            headerBottom.Style.BorderBottom.Width = 0;
            headerBottom.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderLeft.Width = 0;
            headerBottom.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerBottom.Style.BorderRight.Width = 0;
            headerBottom.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerBottom.Style.BorderTop.Width = 0;
            headerBottom.Style.FillStyle = FillStyle.Transparent;
            headerBottom.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerBottom.TabIndex = 11;
            headerBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // btnBack is placed to the left of Next but has TabIndex 1, so Tab order runs Next,
            // Back, Cancel rather than left to right.
            Button btnBack = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnBack", designerHost, referenceService)) as Button;
            btnBack.DialogResult = DialogResult.None;
            btnBack.Location = new System.Drawing.Point(290, 334);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(76, 24);
            btnBack.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnBack.TabIndex = 1;
            btnBack.Text = "< Back";

            // btnHelp stands alone at the left edge; its x of 8 matches the 8-pixel right margin
            // of Cancel. It is later anchored Bottom and Left so it stays in that corner.
            Button btnHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnHelp", designerHost, referenceService)) as Button;
            btnHelp.DialogResult = DialogResult.None;
            btnHelp.Location = new System.Drawing.Point(8, 334);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(76, 24);
            btnHelp.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnHelp.TabIndex = 3;
            btnHelp.Text = "Help";

            // headerTop2 is the step subtitle band, 16 pixels high, docked below headerTop1 so it
            // spans y 20 to 36. containerPanel1 therefore begins at y 36.
            Header headerTop2 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop2", designerHost, referenceService)) as Header;
            headerTop2.BackColor = System.Drawing.Color.Transparent;
            headerTop2.Dock = DockStyle.Top;
            headerTop2.Image = null;
            headerTop2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerTop2.Location = new System.Drawing.Point(0, 20);
            headerTop2.Name = "headerTop2";
            headerTop2.Size = new System.Drawing.Size(542, 16);
            headerTop2.Style.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            headerTop2.Style.BorderBottom.Width = 0;
            headerTop2.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderLeft.Width = 0;
            headerTop2.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop2.Style.BorderRight.Width = 0;
            headerTop2.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop2.Style.BorderTop.Width = 0;
            headerTop2.Style.FillStyle = FillStyle.Transparent;
            // A smaller, regular-weight Verdana sets the subtitle apart from the bold 12.75-point
            // title in headerTop1.
            headerTop2.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerTop2.Style.ForeColor = System.Drawing.Color.FromArgb(192, 214, 242);
            headerTop2.TabIndex = 14;
            headerTop2.Text = "Here is description text for First Step.";
            headerTop2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // lblInstruction sits at the foot of the content area: y 264 plus a height of 16 ends
            // at 280, 12 pixels above the 292 panel bottom. Its later Bottom anchor keeps that
            // 12-pixel distance.
            Label lblInstruction = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblInstruction", designerHost, referenceService)) as Label;
            lblInstruction.BackColor = System.Drawing.Color.Transparent;
            lblInstruction.ForeColor = System.Drawing.Color.White;
            lblInstruction.Location = new System.Drawing.Point(184, 264);
            lblInstruction.Name = "lblInstruction";
            lblInstruction.Size = new System.Drawing.Size(346, 16);
            lblInstruction.Style.BackColor = System.Drawing.Color.Transparent;
            lblInstruction.Style.BorderStyle = BorderStyle.None;
            lblInstruction.Style.FillStyle = FillStyle.Transparent;
            lblInstruction.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblInstruction.Style.ForeColor = System.Drawing.Color.White;
            lblInstruction.TabIndex = 9;
            lblInstruction.TabStop = false;
            lblInstruction.Text = "Click Next to continue.";

            // label1 is the caption for editBox1. It is created first because editBox1 refers to
            // it through StickyLabel.LabelControl.
            Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.White;
            // label1 spans y 52 to 90 and so overlaps the edit box at y 68 to 88, leaving 16
            // pixels of label above the box.
            label1.Location = new System.Drawing.Point(202, 52);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(268, 38);
            label1.Style.BackColor = System.Drawing.Color.Transparent;
            label1.Style.BorderStyle = BorderStyle.None;
            label1.Style.FillStyle = FillStyle.Transparent;
            label1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label1.Style.ForeColor = System.Drawing.Color.White;
            label1.TabIndex = 11;
            label1.TabStop = false;
            label1.Text = "label1";

            // HintText and Text are set to empty strings so the edit box starts blank.
            EditBox editBox1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService)) as EditBox;
            editBox1.HintText = "";
            editBox1.Location = new System.Drawing.Point(204, 68);
            editBox1.Name = "editBox1";
            editBox1.Size = new System.Drawing.Size(264, 20);
            editBox1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            // LabelControl ties label1 to this edit box, using the TopLeft alignment set just
            // above; label1 must already exist for this assignment.
            editBox1.StickyLabel.LabelControl = label1;
            editBox1.Style.BackColor = System.Drawing.Color.LightCyan;
            editBox1.Style.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            editBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // TabIndex 0 makes the edit box the first control in containerPanel1's tab order;
            // groupBox1 follows at 14.
            editBox1.TabIndex = 0;
            editBox1.Text = "";

            // The group holds two columns on a 20-pixel pitch: radio buttons at x 12 and check
            // boxes at x 140, each at y 28, 48 and 68. The last row ends at 68 + 16 = 84, inside
            // the group's height of 96.
            CheckBox checkBox1 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService)) as CheckBox;
            checkBox1.Location = new System.Drawing.Point(140, 28);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(104, 16);
            checkBox1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            checkBox1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            // Tab indices run down the radio column from 0 to 2, then down the check column from 3
            // to 5.
            checkBox1.TabIndex = 3;
            checkBox1.Text = "checkBox1";

            RadioButton radioButton1 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService)) as RadioButton;
            radioButton1.Location = new System.Drawing.Point(12, 28);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(104, 16);
            radioButton1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            radioButton1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radioButton1.TabIndex = 0;
            radioButton1.Text = "radioButton1";

            RadioButton radioButton2 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService)) as RadioButton;
            radioButton2.Location = new System.Drawing.Point(12, 48);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(104, 16);
            radioButton2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            radioButton2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radioButton2.TabIndex = 1;
            radioButton2.Text = "radioButton2";

            RadioButton radioButton3 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService)) as RadioButton;
            radioButton3.Location = new System.Drawing.Point(12, 68);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(104, 16);
            radioButton3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            radioButton3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radioButton3.TabIndex = 2;
            radioButton3.Text = "radioButton3";

            CheckBox checkBox2 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService)) as CheckBox;
            checkBox2.Location = new System.Drawing.Point(140, 48);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(104, 16);
            checkBox2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            checkBox2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkBox2.TabIndex = 4;
            checkBox2.Text = "checkBox2";

            CheckBox checkBox3 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService)) as CheckBox;
            checkBox3.Location = new System.Drawing.Point(140, 68);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(104, 16);
            checkBox3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            checkBox3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkBox3.TabIndex = 5;
            checkBox3.Text = "checkBox3";

            // groupBox1 is created after its six children because Controls.Add needs the finished
            // instances. The add order only sets z-order here, since none of the children dock.
            GroupBox groupBox1 = designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService)) as GroupBox;
            groupBox1.Controls.Add(checkBox3);
            groupBox1.Controls.Add(checkBox2);
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(radioButton1);
            groupBox1.Controls.Add(checkBox1);
            // At x 204 and y 100 the group sits below editBox1, whose bottom is at 68 + 20 = 88.
            // Its width of 260 stays within the 264-wide edit box column.
            groupBox1.Location = new System.Drawing.Point(204, 100);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(260, 96);
            groupBox1.Style.BorderColor = System.Drawing.Color.FromArgb(54, 90, 192);
            groupBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            groupBox1.Style.HeaderStyle.BackColor = System.Drawing.Color.RoyalBlue;
            groupBox1.Style.HeaderStyle.BorderColor = System.Drawing.Color.Empty;
            groupBox1.Style.HeaderStyle.ForeColor = System.Drawing.Color.White;
            groupBox1.TabIndex = 14;
            groupBox1.Text = "groupBox1";

            // containerPanel1 is the content area. Dock Fill makes it take what the three header
            // bands leave, 542 by 292 at y 36, and the Location and Size written here already
            // match that.
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
            // The four ContainerPanelBorder flags are combined with OR, which sets a border on
            // every side; the nested casts do not change the value.
            containerPanel1.Border = ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right)
                | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top)
                | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
            // divider1 and divider2 are the only docked children of this panel; all the others
            // keep absolute positions. editBox1 is added before label1, which puts the edit box in
            // front where the two overlap.
            containerPanel1.Controls.Add(editBox1);
            containerPanel1.Controls.Add(label1);
            containerPanel1.Controls.Add(groupBox1);
            containerPanel1.Controls.Add(lblInstruction);
            containerPanel1.Controls.Add(lblDescription);
            containerPanel1.Controls.Add(divider2);
            containerPanel1.Controls.Add(divider1);
            containerPanel1.Controls.Add(lblPicture);
            containerPanel1.Dock = DockStyle.Fill;
            containerPanel1.Location = new System.Drawing.Point(0, 36);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(542, 292);
            // The content panel's Style uses CornflowerBlue as back color, RoyalBlue as fade color
            // and a BackwardDiagonal fill; the first login layout reuses these three values.
            containerPanel1.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            containerPanel1.Style.FadeColor = System.Drawing.Color.RoyalBlue;
            containerPanel1.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.BackwardDiagonal;
            containerPanel1.TabIndex = 12;
            containerPanel1.Text = "containerPanel1";

            // mainWizardPanel is a plain System.Windows.Forms Panel and is the root returned to
            // the caller. Its Location of 10,10 applies within whatever container the caller adds
            // it to.
            System.Windows.Forms.Panel mainWizardPanel = designerHost.CreateComponent(typeof(System.Windows.Forms.Panel), FormTemplateFactory.GenerateNewName("mainWizardPanel", designerHost, referenceService)) as System.Windows.Forms.Panel;
            mainWizardPanel.Location = new System.Drawing.Point(10, 10);
            mainWizardPanel.Size = new System.Drawing.Size(542, 364);
            // Docking is applied in reverse of the add order, so the control added last is laid
            // out first. headerBottom, added last, takes the bottom 36 pixels; headerTop1 takes
            // the top 20; headerTop2 takes the next 16; and containerPanel1, added first, fills
            // the remaining 292. The buttons do not dock, and because they are added before
            // headerBottom they sit in front of it in z-order. Reordering these calls changes
            // which band claims which edge.
            mainWizardPanel.Controls.Add(containerPanel1);
            mainWizardPanel.Controls.Add(headerTop2);
            mainWizardPanel.Controls.Add(btnHelp);
            mainWizardPanel.Controls.Add(btnBack);
            mainWizardPanel.Controls.Add(btnNext);
            mainWizardPanel.Controls.Add(btnCancel);
            mainWizardPanel.Controls.Add(headerTop1);
            mainWizardPanel.Controls.Add(headerBottom);

            // Tweek anchors
            lblDescription.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            // Anchors are assigned after every control has its parent and final bounds, so each
            // anchored edge keeps its current distance from that parent. lblDescription, just
            // above, keeps left, top and right, so it widens. lblPicture keeps left, top and
            // bottom, so it grows taller with the content panel.
            lblPicture.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
            // The three right-hand buttons keep their distances to the bottom and right edges. For
            // Next, that is 542 - 450 = 92 on the right and 364 - 358 = 6 at the bottom.
            btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Help keeps the bottom-left corner instead, so on a wider form the gap between Help
            // and Back grows.
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // lblInstruction keeps left, bottom and right: it stays 12 pixels above the content
            // panel's bottom and widens with it.
            lblInstruction.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;

            // The caller receives only the root; the child components are reachable through its
            // Controls tree and through the designer host that created them.
            return mainWizardPanel;
        }

          /// <include file='InnerXMLDocs.xml' path='docs/doc[@for="FormTemplateFactoryForms.CreateWizard2Controls"]/*' />
        public static Control CreateWizard2Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Builds the same wizard layout as CreateWizardControls in a gray and gold color
            // scheme, at 540 by 362 instead of 542 by 364. It uses flat-themed buttons, a
            // preselected radio button and check box, and no dividers in the content area. Dock
            // values are not set as the controls are created; all four docked bands get theirs in
            // the anchor block at the end, once the tree is complete.
            Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(202, 52);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(268, 38);
            // Label styles here set only font and fore color; other Style values stay at whatever
            // the Label class starts with.
            label1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label1.Style.ForeColor = System.Drawing.Color.White;
            label1.TabIndex = 11;
            label1.TabStop = false;
            label1.Text = "label1";

            // headerTop1 stays undocked until the end of the method, so until then its Location of
            // 0,0 and width of 540 hold its place.
            Header headerTop1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop1", designerHost, referenceService)) as Header;
            headerTop1.BackColor = System.Drawing.Color.Transparent;
            headerTop1.Image = null;
            headerTop1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerTop1.Location = new System.Drawing.Point(0, 0);
            headerTop1.Name = "headerTop1";
            // Every band in this method uses a width of 540, two less than the blue wizard, and
            // the main panel is 362 high.
            headerTop1.Size = new System.Drawing.Size(540, 20);
            headerTop1.Style.BackColor = System.Drawing.Color.Gray;
            headerTop1.Style.BorderBottom.Width = 0;
            headerTop1.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderLeft.Width = 0;
            headerTop1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop1.Style.BorderRight.Width = 0;
            headerTop1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop1.Style.BorderTop.Width = 0;
            headerTop1.Style.FadeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            headerTop1.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerTop1.Style.ForeColor = System.Drawing.Color.FromArgb(255, 237, 185);
            headerTop1.TabIndex = 19;
            headerTop1.Text = "Step 1: This is First Step";
            headerTop1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // editBox1 again points its StickyLabel at label1, which is created first for that
            // reason.
            EditBox editBox1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService)) as EditBox;
            editBox1.HintText = "";
            editBox1.Location = new System.Drawing.Point(204, 68);
            editBox1.Name = "editBox1";
            editBox1.Size = new System.Drawing.Size(264, 20);
            editBox1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBox1.StickyLabel.LabelControl = label1;
            editBox1.Style.BackColor = System.Drawing.Color.LemonChiffon;
            editBox1.Style.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            editBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // Theme is set explicitly to Standard only on the edit box and the group box.
            editBox1.Style.Theme = ObriRex.EntrySet.Controls.Theme.Standard;
            editBox1.TabIndex = 0;
            editBox1.Text = "";

            // The children of groupBox1 are created here in the opposite order from the blue
            // wizard, starting with checkBox3. The groupBox1 add order below is identical, though,
            // so positions, tab indices and z-order all match.
            CheckBox checkBox3 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService)) as CheckBox;
            checkBox3.Location = new System.Drawing.Point(140, 68);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(104, 16);
            checkBox3.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(213, 182, 101);
            checkBox3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            checkBox3.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(186, 47, 47);
            checkBox3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkBox3.TabIndex = 5;
            checkBox3.Text = "checkBox3";

            CheckBox checkBox2 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService)) as CheckBox;
            checkBox2.Location = new System.Drawing.Point(140, 48);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(104, 16);
            checkBox2.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(213, 182, 101);
            checkBox2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            checkBox2.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(186, 47, 47);
            checkBox2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkBox2.TabIndex = 4;
            checkBox2.Text = "checkBox2";

            RadioButton radioButton3 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService)) as RadioButton;
            radioButton3.Location = new System.Drawing.Point(12, 68);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(104, 16);
            radioButton3.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(213, 182, 101);
            radioButton3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            radioButton3.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(186, 47, 47);
            radioButton3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radioButton3.TabIndex = 2;
            radioButton3.Text = "radioButton3";

            RadioButton radioButton2 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService)) as RadioButton;
            radioButton2.Location = new System.Drawing.Point(12, 48);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(104, 16);
            radioButton2.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(213, 182, 101);
            radioButton2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            radioButton2.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(186, 47, 47);
            radioButton2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radioButton2.TabIndex = 1;
            radioButton2.Text = "radioButton2";

            RadioButton radioButton1 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService)) as RadioButton;
            // radioButton1 starts checked, so the template shows a selected option; it is the only
            // radio button given a Checked value.
            radioButton1.Checked = true;
            radioButton1.Location = new System.Drawing.Point(12, 28);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(104, 16);
            radioButton1.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(213, 182, 101);
            radioButton1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            radioButton1.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(186, 47, 47);
            radioButton1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radioButton1.TabIndex = 0;
            radioButton1.Text = "radioButton1";

            CheckBox checkBox1 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService)) as CheckBox;
            // Both Checked and CheckState are set, and CheckState.Checked agrees with Checked
            // being true.
            checkBox1.Checked = true;
            checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBox1.Location = new System.Drawing.Point(140, 28);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(104, 16);
            checkBox1.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(213, 182, 101);
            checkBox1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            checkBox1.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(186, 47, 47);
            checkBox1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkBox1.TabIndex = 3;
            checkBox1.Text = "checkBox1";

            Label lblInstruction = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblInstruction", designerHost, referenceService)) as Label;
            lblInstruction.BackColor = System.Drawing.Color.Transparent;
            lblInstruction.ForeColor = System.Drawing.Color.White;
            // lblInstruction moves up to y 262 and narrows to 344 to fit the 290-high, 540-wide
            // content panel. 262 + 16 = 278 leaves 12 pixels at the bottom, and 184 + 344 = 528
            // leaves 12 on the right, as in the blue wizard.
            lblInstruction.Location = new System.Drawing.Point(184, 262);
            lblInstruction.Name = "lblInstruction";
            lblInstruction.Size = new System.Drawing.Size(344, 16);
            lblInstruction.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblInstruction.Style.ForeColor = System.Drawing.Color.White;
            lblInstruction.TabIndex = 9;
            lblInstruction.TabStop = false;
            lblInstruction.Text = "Click Next to continue.";

            Label lblDescription = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblDescription", designerHost, referenceService)) as Label;
            lblDescription.BackColor = System.Drawing.Color.Transparent;
            lblDescription.ForeColor = System.Drawing.Color.White;
            lblDescription.Location = new System.Drawing.Point(184, 12);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(344, 32);
            lblDescription.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblDescription.Style.ForeColor = System.Drawing.Color.White;
            lblDescription.TabIndex = 8;
            lblDescription.TabStop = false;
            lblDescription.Text = "This is a template for Wizard Form. Enter instructions here for your application\'s wizard.";

            Label lblPicture = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPicture", designerHost, referenceService)) as Label;
            lblPicture.BackColor = System.Drawing.Color.Transparent;
            lblPicture.ForeColor = System.Drawing.Color.Gray;
            lblPicture.Location = new System.Drawing.Point(8, 12);
            lblPicture.Name = "lblPicture";
            // Its height of 268 from y 12 ends at 280, again 10 pixels above the 290-high panel's
            // bottom.
            lblPicture.Size = new System.Drawing.Size(164, 268);
            lblPicture.Style.BackColor = System.Drawing.Color.Silver;
            lblPicture.Style.BorderColor = System.Drawing.Color.WhiteSmoke;
            lblPicture.Style.BorderStyle = BorderStyle.Solid;
            lblPicture.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblPicture.Style.ForeColor = System.Drawing.Color.Gray;
            lblPicture.Style.Shape = ObriRex.EntrySet.Controls.Shape.System;
            lblPicture.TabIndex = 6;
            lblPicture.TabStop = false;
            lblPicture.Text = "Place your image here";
            lblPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // headerTop2 is the only band here whose bottom border width is not zeroed; its bottom
            // border colors are Gainsboro.
            Header headerTop2 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop2", designerHost, referenceService)) as Header;
            headerTop2.BackColor = System.Drawing.Color.Transparent;
            headerTop2.Image = null;
            headerTop2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerTop2.Location = new System.Drawing.Point(0, 20);
            headerTop2.Name = "headerTop2";
            headerTop2.Size = new System.Drawing.Size(540, 16);
            headerTop2.Style.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            headerTop2.Style.BorderBottom.FadeColor = System.Drawing.Color.Gainsboro;
            headerTop2.Style.BorderBottom.LineColor = System.Drawing.Color.Gainsboro;
            headerTop2.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderLeft.Width = 0;
            headerTop2.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop2.Style.BorderRight.Width = 0;
            headerTop2.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop2.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop2.Style.BorderTop.Width = 0;
            headerTop2.Style.FillStyle = FillStyle.Transparent;
            headerTop2.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerTop2.Style.ForeColor = System.Drawing.Color.Gainsboro;
            headerTop2.TabIndex = 22;
            headerTop2.Text = "Here is description text for First Step.";
            headerTop2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // All four buttons get the same flat gold style; only their position, text, tab index
            // and DialogResult differ.
            Button btnHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnHelp", designerHost, referenceService)) as Button;
            btnHelp.DialogResult = DialogResult.None;
            // The buttons sit at y 332, 6 pixels into the bottom band that starts at 326. They use
            // the same x positions as the blue wizard, so Cancel ends at 534, 6 short of the 540
            // width rather than 8.
            btnHelp.Location = new System.Drawing.Point(8, 332);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(76, 24);
            btnHelp.Style.BackColor = System.Drawing.Color.FromArgb(255, 237, 185);
            btnHelp.Style.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            btnHelp.Style.FadeColor = System.Drawing.Color.FromArgb(213, 182, 101);
            btnHelp.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnHelp.Style.Theme = ButtonTheme.Flat;
            // Tab indices 15 to 18 run Next, Back, Cancel, Help, the same order as the blue
            // wizard; containerPanel1 at 21 comes after them.
            btnHelp.TabIndex = 18;
            btnHelp.Text = "Help";

            Button btnBack = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnBack", designerHost, referenceService)) as Button;
            btnBack.DialogResult = DialogResult.None;
            btnBack.Location = new System.Drawing.Point(290, 332);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(76, 24);
            btnBack.Style.BackColor = System.Drawing.Color.FromArgb(255, 237, 185);
            btnBack.Style.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            btnBack.Style.FadeColor = System.Drawing.Color.FromArgb(213, 182, 101);
            btnBack.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnBack.Style.Theme = ButtonTheme.Flat;
            btnBack.TabIndex = 16;
            btnBack.Text = "< Back";

            Button btnCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnCancel", designerHost, referenceService)) as Button;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(458, 332);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(76, 24);
            btnCancel.Style.BackColor = System.Drawing.Color.FromArgb(255, 237, 185);
            btnCancel.Style.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            btnCancel.Style.FadeColor = System.Drawing.Color.FromArgb(213, 182, 101);
            btnCancel.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnCancel.Style.Theme = ButtonTheme.Flat;
            btnCancel.TabIndex = 17;
            btnCancel.Text = "Cancel";

            Button btnNext = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnNext", designerHost, referenceService)) as Button;
            btnNext.DialogResult = DialogResult.None;
            btnNext.Location = new System.Drawing.Point(374, 332);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(76, 24);
            btnNext.Style.BackColor = System.Drawing.Color.FromArgb(255, 237, 185);
            btnNext.Style.BorderColor = System.Drawing.Color.FromArgb(165, 124, 60);
            btnNext.Style.FadeColor = System.Drawing.Color.FromArgb(213, 182, 101);
            btnNext.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnNext.Style.Theme = ButtonTheme.Flat;
            btnNext.TabIndex = 15;
            btnNext.Text = "Next >";

            // headerBottom keeps its top border width with a LightGray line color while the other
            // three widths are zeroed. It covers y 326 to 362.
            Header headerBottom = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBottom", designerHost, referenceService)) as Header;
            headerBottom.BackColor = System.Drawing.Color.Transparent;
            headerBottom.Image = null;
            headerBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerBottom.Location = new System.Drawing.Point(0, 326);
            headerBottom.Name = "headerBottom";
            headerBottom.Size = new System.Drawing.Size(540, 36);
            headerBottom.Style.BackColor = System.Drawing.Color.WhiteSmoke;
            headerBottom.Style.BorderBottom.Width = 0;
            headerBottom.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderLeft.Width = 0;
            headerBottom.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerBottom.Style.BorderRight.Width = 0;
            headerBottom.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderTop.LineColor = System.Drawing.Color.LightGray;
            headerBottom.Style.FadeColor = System.Drawing.Color.Silver;
            headerBottom.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerBottom.TabIndex = 20;
            headerBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            GroupBox groupBox1 = designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService)) as GroupBox;
            groupBox1.Controls.Add(checkBox3);
            groupBox1.Controls.Add(checkBox2);
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(radioButton1);
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Location = new System.Drawing.Point(204, 100);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(260, 96);
            groupBox1.Style.BorderColor = System.Drawing.Color.Gainsboro;
            groupBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            groupBox1.Style.HeaderStyle.BackColor = System.Drawing.Color.Gainsboro;
            groupBox1.Style.HeaderStyle.BorderStyle = BorderStyle.None;
            groupBox1.Style.HeaderStyle.FadeColor = System.Drawing.Color.Silver;
            groupBox1.Style.HeaderStyle.ForeColor = System.Drawing.Color.Black;
            groupBox1.Style.Theme = ObriRex.EntrySet.Controls.Theme.Standard;
            groupBox1.TabIndex = 14;
            groupBox1.Text = "groupBox1";

            // With no dividers, the content panel holds six children. It measures 540 by 290 at y
            // 36, the space the bands leave: 362 - 20 - 16 - 36 = 290.
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right |
                ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(editBox1);
            containerPanel1.Controls.Add(label1);
            containerPanel1.Controls.Add(groupBox1);
            containerPanel1.Controls.Add(lblInstruction);
            containerPanel1.Controls.Add(lblDescription);
            containerPanel1.Controls.Add(lblPicture);
            containerPanel1.Location = new System.Drawing.Point(0, 36);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(540, 290);
            // The content panel uses DarkGray with a Gray fade and the same BackwardDiagonal fill
            // as the blue wizard.
            containerPanel1.Style.BackColor = System.Drawing.Color.DarkGray;
            containerPanel1.Style.FadeColor = System.Drawing.Color.Gray;
            containerPanel1.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.BackwardDiagonal;
            containerPanel1.TabIndex = 21;
            containerPanel1.Text = "containerPanel1";

            // The add order differs from the blue wizard: buttons first, then containerPanel1,
            // headerTop2, headerBottom and headerTop1. Docking runs from the last added, so
            // headerTop1 takes the top, headerBottom the bottom, headerTop2 the top below
            // headerTop1, and containerPanel1 fills the rest, the same arrangement as before. The
            // buttons, added first, lie in front of every band.
            System.Windows.Forms.Panel mainWizardPanel = designerHost.CreateComponent(typeof(System.Windows.Forms.Panel), FormTemplateFactory.GenerateNewName("mainWizardPanel", designerHost, referenceService)) as System.Windows.Forms.Panel;
            mainWizardPanel.Location = new System.Drawing.Point(10, 10);
            mainWizardPanel.Size = new System.Drawing.Size(540, 362);
            mainWizardPanel.Controls.Add(btnNext);
            mainWizardPanel.Controls.Add(btnHelp);
            mainWizardPanel.Controls.Add(btnCancel);
            mainWizardPanel.Controls.Add(btnBack);
            mainWizardPanel.Controls.Add(containerPanel1);
            mainWizardPanel.Controls.Add(headerTop2);
            mainWizardPanel.Controls.Add(headerBottom);
            mainWizardPanel.Controls.Add(headerTop1);

            // Tweek anchors
            btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Anchors follow the same scheme as the blue wizard. The right-hand buttons keep
            // bottom and right, Help keeps bottom and left, the picture grows vertically and the
            // two text labels widen.
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblPicture.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
            lblDescription.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            lblInstruction.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            // Dock is assigned only now, after all controls are parented. The layout follows the
            // add order above, not the order of these four lines, because docking is resolved in
            // z-order when the panel lays out. Fill on containerPanel1 then takes the 540 by 290
            // remainder.
            headerTop1.Dock = DockStyle.Top;
            headerTop2.Dock = DockStyle.Top;
            headerBottom.Dock = DockStyle.Bottom;
            containerPanel1.Dock = DockStyle.Fill;

            // Returns the plain Panel root, as the blue wizard does.
            return mainWizardPanel;
        }

        /// <include file='InnerXMLDocs.xml' path='docs/doc[@for="FormTemplateFactoryForms.CreateLoginControls"]/*' />
        public static Control CreateLoginControls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Builds a login page 374 by 268: a title band on top, a content ContainerPanel with
            // an image, a description and username and password fields, and a bottom band carrying
            // Login and Cancel. Labels are created before their edit boxes because each EditBox
            // links to its label through StickyLabel.LabelControl.
            Label lblPassword = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPassword", designerHost, referenceService)) as Label;
            lblPassword.BackColor = System.Drawing.Color.Transparent;
            lblPassword.ForeColor = System.Drawing.Color.White;
            // lblPassword spans y 122 to 146, overhanging txtPassword at 124 to 144 by 2 pixels on
            // each side. lblUsername does the same around txtUsername: 90 to 114 against 92 to
            // 112.
            lblPassword.Location = new System.Drawing.Point(137, 122);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(201, 24);
            lblPassword.Style.BackColor = System.Drawing.Color.Transparent;
            lblPassword.Style.BorderStyle = BorderStyle.None;
            lblPassword.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Transparent;
            lblPassword.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblPassword.Style.ForeColor = System.Drawing.Color.White;
            // lblPassword and lblUsername both use TabIndex 7; with TabStop false, Tab skips both.
            lblPassword.TabIndex = 7;
            lblPassword.TabStop = false;
            lblPassword.Text = "Password:";
            lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Label lblUsername = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblUsername", designerHost, referenceService)) as Label;
            lblUsername.BackColor = System.Drawing.Color.Transparent;
            lblUsername.ForeColor = System.Drawing.Color.White;
            lblUsername.Location = new System.Drawing.Point(134, 90);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(204, 24);
            lblUsername.Style.BackColor = System.Drawing.Color.Transparent;
            lblUsername.Style.BorderStyle = BorderStyle.None;
            lblUsername.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Transparent;
            lblUsername.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblUsername.Style.ForeColor = System.Drawing.Color.White;
            lblUsername.TabIndex = 7;
            lblUsername.TabStop = false;
            lblUsername.Text = "Username:";
            lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // btnLogin carries DialogResult.OK and btnCancel carries DialogResult.Cancel.
            Button btnLogin = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnLogin", designerHost, referenceService)) as Button;
            // These two buttons are anchored at creation, before they have a parent, unlike the
            // controls anchored in the block at the end of the method.
            btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnLogin.DialogResult = DialogResult.OK;
            // Cancel at x 290 ends at 366, 8 short of the 374 width, and Login at 206 ends at 282,
            // 8 before Cancel. A y of 238 is 6 pixels into the bottom band that starts at 232.
            btnLogin.Location = new System.Drawing.Point(206, 238);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new System.Drawing.Size(76, 24);
            btnLogin.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnLogin.TabIndex = 0;
            btnLogin.Text = "Login";

            Button btnCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnCancel", designerHost, referenceService)) as Button;
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(290, 238);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(76, 24);
            btnCancel.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";

            EditBox txtPassword = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtPassword", designerHost, referenceService)) as EditBox;
            txtPassword.HintText = "";
            txtPassword.Location = new System.Drawing.Point(196, 124);
            txtPassword.Name = "txtPassword";
            // The password field masks input with PasswordChar and draws it in a symbol font. That
            // font's last argument is a different GDI character-set byte from the one the other
            // fonts in this class use.
            txtPassword.PasswordChar = 'l';
            txtPassword.Size = new System.Drawing.Size(140, 20);
            txtPassword.StickyLabel.LabelControl = lblPassword;
            txtPassword.Style.BackColor = System.Drawing.Color.LightCyan;
            txtPassword.Style.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            txtPassword.Style.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            // txtPassword follows txtUsername in tab order, 1 after 0, so focus moves from the
            // username field to the password field.
            txtPassword.TabIndex = 1;

            EditBox txtUsername = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtUsername", designerHost, referenceService)) as EditBox;
            txtUsername.HintText = "";
            txtUsername.Location = new System.Drawing.Point(196, 92);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new System.Drawing.Size(140, 20);
            txtUsername.StickyLabel.LabelControl = lblUsername;
            txtUsername.Style.BackColor = System.Drawing.Color.LightCyan;
            txtUsername.Style.BorderColor = System.Drawing.Color.FromArgb(52, 85, 180);
            txtUsername.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txtUsername.TabIndex = 0;

            Label lblDescription = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblDescription", designerHost, referenceService)) as Label;
            lblDescription.BackColor = System.Drawing.Color.Transparent;
            lblDescription.ForeColor = System.Drawing.Color.White;
            // lblDescription starts at x 128, to the right of the vertical divider3 at x 112 to
            // 116, so that line separates the text column from the picture column.
            lblDescription.Location = new System.Drawing.Point(128, 24);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(236, 52);
            lblDescription.Style.BackColor = System.Drawing.Color.Transparent;
            lblDescription.Style.BorderStyle = BorderStyle.None;
            lblDescription.Style.FillStyle = FillStyle.Transparent;
            lblDescription.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblDescription.Style.ForeColor = System.Drawing.Color.White;
            lblDescription.TabIndex = 8;
            lblDescription.TabStop = false;
            lblDescription.Text = "This is a template for login form. Enter your application login instructions here.";

            // divider3 is the vertical separator. Starting at y 4 with a height of 198, it ends at
            // 202, the top of divider2, and its later Top and Bottom anchor keeps that fit when
            // the panel grows taller.
            Divider divider3 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider3", designerHost, referenceService)) as Divider;
            divider3.Location = new System.Drawing.Point(112, 4);
            divider3.Name = "divider3";
            divider3.Orientation = ObriRex.EntrySet.Controls.DividerOrientation.Vertical;
            divider3.Size = new System.Drawing.Size(4, 198);
            divider3.Style.FadeColor = System.Drawing.Color.Transparent;
            divider3.Style.LineColor = System.Drawing.Color.LightCyan;
            divider3.Style.Fading = ObriRex.EntrySet.Controls.DividerFading.CenterFade;
            divider3.Style.Size = 1;
            divider3.TabIndex = 2;
            divider3.TabStop = false;

            // divider2 docks to the bottom of the 204-high content panel at y 202; divider1 docks
            // to its top at y 0.
            Divider divider2 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider2", designerHost, referenceService)) as Divider;
            divider2.Dock = DockStyle.Bottom;
            divider2.Location = new System.Drawing.Point(0, 202);
            divider2.Name = "divider2";
            divider2.Size = new System.Drawing.Size(374, 2);
            divider2.Style.Fading = ObriRex.EntrySet.Controls.DividerFading.CenterFade;
            divider2.Style.FadeColor = System.Drawing.Color.Transparent;
            divider2.Style.LineColor = System.Drawing.Color.LightCyan;
            divider2.TabIndex = 1;
            divider2.TabStop = false;

            Divider divider1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService)) as Divider;
            divider1.Dock = DockStyle.Top;
            divider1.Location = new System.Drawing.Point(0, 0);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(374, 2);
            divider1.Style.Fading = ObriRex.EntrySet.Controls.DividerFading.CenterFade;
            divider1.Style.FadeColor = System.Drawing.Color.Transparent;
            divider1.Style.LineColor = System.Drawing.Color.LightCyan;
            divider1.TabIndex = 0;
            divider1.TabStop = false;

            // lblPicture is a 64-pixel bordered frame with no text. pictureBox1, at 32,36 and 48
            // pixels square, sits 8 pixels inside it on every side: 24 + 8 = 32, 28 + 8 = 36 and
            // 48 + 16 = 64.
            Label lblPicture = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPicture", designerHost, referenceService)) as Label;
            lblPicture.BackColor = System.Drawing.Color.Transparent;
            lblPicture.ForeColor = System.Drawing.Color.Black;
            lblPicture.Location = new System.Drawing.Point(24, 28);
            lblPicture.Name = "lblPicture";
            lblPicture.Size = new System.Drawing.Size(64, 64);
            lblPicture.Style.BackColor = System.Drawing.Color.FromArgb(73, 120, 255);
            lblPicture.Style.BorderColor = System.Drawing.Color.LightCyan;
            lblPicture.Style.BorderStyle = BorderStyle.Solid;
            lblPicture.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblPicture.Style.Shape = ObriRex.EntrySet.Controls.Shape.System;
            lblPicture.TabIndex = 6;
            lblPicture.TabStop = false;

            // headerBottom, docked Bottom with a height of 36, covers y 232 to 268 of the 268-high
            // main panel and carries no text; the two buttons overlap it.
            Header headerBottom = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBottom", designerHost, referenceService)) as Header;
            headerBottom.BackColor = System.Drawing.Color.Transparent;
            headerBottom.Dock = DockStyle.Bottom;
            headerBottom.Image = null;
            headerBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerBottom.Location = new System.Drawing.Point(0, 232);
            headerBottom.Name = "headerBottom";
            headerBottom.Size = new System.Drawing.Size(374, 36);
            headerBottom.Style.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            headerBottom.Style.BorderBottom.Width = 0;
            headerBottom.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderLeft.Width = 0;
            headerBottom.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerBottom.Style.BorderRight.Width = 0;
            headerBottom.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerBottom.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerBottom.Style.BorderTop.Width = 0;
            headerBottom.Style.FillStyle = FillStyle.Transparent;
            headerBottom.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerBottom.TabIndex = 6;
            headerBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // headerTop, docked Top with a height of 28, covers y 0 to 28. It is taller than the
            // wizard title band because no subtitle band follows it.
            Header headerTop = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop", designerHost, referenceService)) as Header;
            headerTop.BackColor = System.Drawing.Color.Transparent;
            headerTop.Dock = DockStyle.Top;
            headerTop.Image = null;
            headerTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerTop.Location = new System.Drawing.Point(0, 0);
            headerTop.Name = "headerTop";
            headerTop.Size = new System.Drawing.Size(374, 28);
            headerTop.Style.BorderBottom.Width = 0;
            headerTop.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop.Style.BorderLeft.Width = 0;
            headerTop.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop.Style.BorderRight.Width = 0;
            headerTop.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerTop.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerTop.Style.BorderTop.Width = 0;
            headerTop.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerTop.TabIndex = 5;
            headerTop.Text = "Login to My Application";
            headerTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // pictureBox1 and the root Panel are the standard WinForms controls in this method.
            // Its back color matches lblPicture's Style back color, so the area around the image
            // blends with the frame.
            System.Windows.Forms.PictureBox pictureBox1 = designerHost.CreateComponent(typeof(System.Windows.Forms.PictureBox), FormTemplateFactory.GenerateNewName("pictureBox1", designerHost, referenceService)) as System.Windows.Forms.PictureBox;
            pictureBox1.BackColor = System.Drawing.Color.FromArgb(73, 120, 255);
            // Image.FromStream builds the bitmap from the stream returned by
            // RuntimeEngine.GetResourceStream. GDI+ needs that stream to stay open for the life of
            // the Image, and it is not disposed here. StretchImage then scales the picture to the
            // 48 by 48 box.
            pictureBox1.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("Users3.png"));
            pictureBox1.Location = new System.Drawing.Point(32, 36);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(48, 48);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;

            // The content panel's style is built as a separate ContainerPanelStyle and assigned
            // whole further down, rather than by setting members of containerPanel.Style as the
            // other methods do. Its three values match the blue wizard's content panel.
            ContainerPanel containerPanel = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel", designerHost, referenceService)) as ContainerPanel;
            ContainerPanelStyle containerStyle = new ContainerPanelStyle();
            containerPanel.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // pictureBox1 is added first and lblPicture last, so the picture lies in front of the
            // frame it sits inside. divider1 and divider2 are the only docked children; divider3
            // and the rest keep their positions.
            containerPanel.Controls.Add(pictureBox1);
            containerPanel.Controls.Add(txtPassword);
            containerPanel.Controls.Add(lblPassword);
            containerPanel.Controls.Add(txtUsername);
            containerPanel.Controls.Add(lblUsername);
            containerPanel.Controls.Add(lblDescription);
            containerPanel.Controls.Add(divider3);
            containerPanel.Controls.Add(divider2);
            containerPanel.Controls.Add(divider1);
            containerPanel.Controls.Add(lblPicture);
            // Fill docking gives this panel the 374 by 204 area between headerTop and
            // headerBottom, starting at y 28.
            containerPanel.Dock = DockStyle.Fill;
            containerPanel.Location = new System.Drawing.Point(0, 28);
            containerPanel.Name = "containerPanel1";
            containerPanel.Size = new System.Drawing.Size(374, 204);
            containerStyle.BackColor = System.Drawing.Color.CornflowerBlue;
            containerStyle.FadeColor = System.Drawing.Color.RoyalBlue;
            containerStyle.FillStyle = FillStyle.BackwardDiagonal;
            containerPanel.Style = containerStyle;
            containerPanel.TabIndex = 7;
            containerPanel.Text = "containerPanel1";

            // mainLoginPanel is the plain Panel returned as root; its height of 268 is 28 + 204 +
            // 36 for the three bands.
            System.Windows.Forms.Panel mainLoginPanel = designerHost.CreateComponent(typeof(System.Windows.Forms.Panel), FormTemplateFactory.GenerateNewName("mainLoginPanel", designerHost, referenceService)) as System.Windows.Forms.Panel;
            mainLoginPanel.Location = new System.Drawing.Point(10, 10);
            mainLoginPanel.Size = new System.Drawing.Size(374, 268);
            // Docking runs from the last added control: headerTop takes the top 28 pixels,
            // headerBottom the bottom 36, and containerPanel fills the 204 between them. The
            // buttons are added first, which puts them in front of headerBottom where they
            // overlap.
            mainLoginPanel.Controls.Add(btnLogin);
            mainLoginPanel.Controls.Add(btnCancel);
            mainLoginPanel.Controls.Add(containerPanel);
            mainLoginPanel.Controls.Add(headerBottom);
            mainLoginPanel.Controls.Add(headerTop);

            // Tweek anchors
            txtPassword.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            // Like txtPassword just above, txtUsername is anchored only now that it has its
            // parent, keeping left, bottom and right. It widens with the content panel and keeps
            // its distance from the bottom: 204 - 112 = 92 below, and 374 - 336 = 38 to the right.
            txtUsername.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            // lblDescription anchors on all four sides, so it grows in both width and height with
            // the content panel, keeping a right gap of 374 - 364 = 10.
            lblDescription.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            // divider3 keeps top, bottom and left, so the vertical line lengthens with the panel
            // while staying at x 112.
            divider3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            // Returns the root Panel; the caller places it at its Location of 10,10.
            return mainLoginPanel;
        }

        /// <include file='InnerXMLDocs.xml' path='docs/doc[@for="FormTemplateFactoryForms.CreateLogin2Controls"]/*' />
        public static Control CreateLogin2Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Builds a lighter login layout: a white ContainerPanel 348 by 214 with an image, a
            // bold title, a description and the two fields, plus a bottom strip that holds Login
            // and Cancel. It returns the ContainerPanel itself rather than a wrapping Panel, sets
            // Dock only on the inner strip, and leaves most label styles at their defaults,
            // setting the control fore colors instead.
            Label lblUsername = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblUsername", designerHost, referenceService)) as Label;
            lblUsername.BackColor = System.Drawing.Color.Transparent;
            lblUsername.ForeColor = System.Drawing.Color.Black;
            // lblUsername spans y 86 to 110, overhanging txtUsername at 88 to 108 by 2 pixels on
            // each side. lblPassword does the same around txtPassword: 118 to 142 against 120 to
            // 140.
            lblUsername.Location = new System.Drawing.Point(78, 86);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(228, 24);
            lblUsername.TabIndex = 9;
            lblUsername.TabStop = false;
            lblUsername.Text = "Username:";
            lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Label lblPassword = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPassword", designerHost, referenceService)) as Label;
            lblPassword.BackColor = System.Drawing.Color.Transparent;
            lblPassword.ForeColor = System.Drawing.Color.Black;
            lblPassword.Location = new System.Drawing.Point(81, 118);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(225, 24);
            lblPassword.TabIndex = 8;
            lblPassword.TabStop = false;
            lblPassword.Text = "Password:";
            lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            EditBox txtPassword = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtPassword", designerHost, referenceService)) as EditBox;
            txtPassword.HintText = "";
            txtPassword.Location = new System.Drawing.Point(140, 120);
            txtPassword.Name = "txtPassword";
            // txtPassword masks input with PasswordChar in a symbol font, as in
            // CreateLoginControls; here the back color is white and no border color is set.
            txtPassword.PasswordChar = 'l';
            txtPassword.Size = new System.Drawing.Size(164, 20);
            txtPassword.StickyLabel.LabelControl = lblPassword;
            txtPassword.Style.BackColor = System.Drawing.Color.White;
            txtPassword.Style.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            // Tab order in containerPanel1 runs containerPanelButtons at 0, then txtUsername at 6
            // and txtPassword at 7. The labels, title and image all have TabStop false.
            txtPassword.TabIndex = 7;

            EditBox txtUsername = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtUsername", designerHost, referenceService)) as EditBox;
            txtUsername.HintText = "";
            txtUsername.Location = new System.Drawing.Point(140, 88);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new System.Drawing.Size(164, 20);
            txtUsername.StickyLabel.LabelControl = lblUsername;
            txtUsername.Style.BackColor = System.Drawing.Color.White;
            txtUsername.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Transparent;
            txtUsername.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txtUsername.TabIndex = 6;

            // label2 holds the instructions under the title. It is later anchored on all four
            // sides, so it takes up extra width and height when the panel grows.
            Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as Label;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(76, 36);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(268, 32);
            label2.TabIndex = 5;
            label2.TabStop = false;
            label2.Text = "This is a template for login form. Enter your application login instructions here.";

            // label1 is the bold Tahoma title in DodgerBlue, set on both the control and its
            // Style.
            Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.DodgerBlue;
            label1.Location = new System.Drawing.Point(76, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(260, 24);
            label1.Style.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label1.Style.ForeColor = System.Drawing.Color.DodgerBlue;
            label1.TabIndex = 4;
            label1.TabStop = false;
            label1.Text = "Login to My Application";

            System.Windows.Forms.PictureBox pictureBox1 = designerHost.CreateComponent(typeof(System.Windows.Forms.PictureBox), FormTemplateFactory.GenerateNewName("pictureBox1", designerHost, referenceService)) as System.Windows.Forms.PictureBox;
            // The same Users3.png resource is loaded as in CreateLoginControls. AutoSize mode
            // resizes the PictureBox to the image, so the 48 by 48 Size set above gives way to the
            // image's own dimensions.
            pictureBox1.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("Users3.png"));
            pictureBox1.Location = new System.Drawing.Point(16, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(48, 48);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;

            // The buttons live in containerPanelButtons, so their coordinates are relative to that
            // 48-high strip: y 12 plus a height of 24 leaves 12 below. Cancel at 260 ends at 336,
            // 12 from the 348 width; Login at 176 ends at 252, 8 before Cancel.
            Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(260, 12);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(76, 24);
            buttonCancel.TabIndex = 16;
            buttonCancel.Text = "Cancel";

            Button buttonYes = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonYes", designerHost, referenceService)) as Button;
            // The Login button here carries DialogResult.Yes, whereas the first login layout uses
            // OK, so code that reads the result must test for the value set here.
            buttonYes.DialogResult = DialogResult.Yes;
            buttonYes.Location = new System.Drawing.Point(176, 12);
            buttonYes.Name = "buttonYes";
            buttonYes.Size = new System.Drawing.Size(76, 24);
            // buttonYes has TabIndex 14 and buttonCancel 16, so Tab reaches Login before Cancel
            // inside the strip.
            buttonYes.TabIndex = 14;
            buttonYes.Text = "Login";

            // containerPanelButtons docks to the bottom of containerPanel1: 214 - 48 = 166, the y
            // stored here. Only the Top border flag is set, giving a single edge between the form
            // body and the buttons.
            ContainerPanel containerPanelButtons = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelButtons", designerHost, referenceService)) as ContainerPanel;
            containerPanelButtons.Border = ContainerPanelBorder.Top;
            containerPanelButtons.Controls.Add(buttonCancel);
            containerPanelButtons.Controls.Add(buttonYes);
            containerPanelButtons.Dock = DockStyle.Bottom;
            containerPanelButtons.Location = new System.Drawing.Point(0, 166);
            containerPanelButtons.Name = "containerPanelButtons";
            // Its width of 348 equals the parent width, the same value that bottom docking gives
            // it.
            containerPanelButtons.Size = new System.Drawing.Size(348, 48);
            containerPanelButtons.Style.BorderStyle = BorderStyle.Solid;
            containerPanelButtons.TabIndex = 0;
            containerPanelButtons.Text = "containerPanelButtons";

            // containerPanel1 is the root returned to the caller. It has no Dock and keeps the
            // Location and Size set here, with a border flag on every side.
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right |
                ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // containerPanelButtons is the only docked child. All the others keep absolute
            // positions within the 166 pixels above it; the lowest, txtPassword, ends at 140.
            containerPanel1.Controls.Add(txtPassword);
            containerPanel1.Controls.Add(lblPassword);
            containerPanel1.Controls.Add(txtUsername);
            containerPanel1.Controls.Add(lblUsername);
            containerPanel1.Controls.Add(label2);
            containerPanel1.Controls.Add(label1);
            containerPanel1.Controls.Add(pictureBox1);
            containerPanel1.Controls.Add(containerPanelButtons);
            containerPanel1.Location = new System.Drawing.Point(0, 0);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(348, 214);
            // White is the only Style value set on this panel.
            containerPanel1.Style.BackColor = System.Drawing.Color.White;
            containerPanel1.TabIndex = 3;
            containerPanel1.Text = "containerPanel1";

            // Tweek anchors
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Both buttons keep top and right inside the strip, so they follow its right edge when
            // it widens, while bottom docking keeps the strip's height fixed at 48.
            buttonYes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // label1 and both edit boxes keep left, top and right, widening with the panel at
            // their current heights; label2 also keeps bottom and so grows taller as well.
            label1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            label2.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            txtUsername.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            txtPassword.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            // Returns the ContainerPanel itself, so unlike the other three methods the caller gets
            // a library panel rather than a plain Panel as the root.
            return containerPanel1;
        }
    }

}
