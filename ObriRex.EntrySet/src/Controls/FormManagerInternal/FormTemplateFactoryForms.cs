/*
 * Builds four template layouts for a forms designer, two wizards and two logins, and returns each
 * as a single root control. Every method creates its components through the designer host and
 * names each one by passing a seed name, the host and the reference service to
 * FormTemplateFactory.GenerateNewName. It then sets each component's bounds, styles, text and tab
 * order. Controls are added to their parents in an order that decides both z-order and which
 * docked child claims space first, and most anchors are applied after parenting. The methods share
 * no state, and many Location and Size values are chosen to equal what docking will produce.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using PCComponents = ObriRex.EntrySet.Controls;
using Common = ObriRex.EntrySet.Controls.Common;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// Both attributes keep the class away from designer tooling: ToolboxItem(false) leaves it off
    /// the toolbox and DesignTimeVisible(false) marks it as not visible at design time. The class
    /// has no fields and only static methods, so each call builds its controls from scratch and
    /// nothing carries over between calls.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class FormTemplateFactoryForms
    {
         /// <summary>
         /// Builds the first wizard layout: a 542x364 panel with a title strip, a description
         /// strip, a textured content area and a bottom button strip, and returns that panel. Every
         /// child is created through the designer host so the designer tracks it and it can be
         /// serialized into the form's code.
         /// </summary>
         public static Control CreateWizardControls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            
            // Each component takes its name from GenerateNewName, seeded with the name it is meant
            // to have. Name is then assigned separately below.
            Label label4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblDescription", designerHost, referenceService)) as Label;
            // If CreateComponent returns an object that is not a Label, the as cast above yields
            // null and this first assignment throws NullReferenceException; every component
            // created in this file is cast and used in the same way. Setting both BackColor and
            // Style.BackColor to transparent lets the diagonal texture of containerPanel1 show
            // behind the text.
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(184, 12);
            label4.Name = "lblDescription";
            // The 346 px width runs from x 184 to 530, leaving 12 px before the 542 px right edge
            // of containerPanel1. The Top|Left|Right anchor set at the end keeps that 12 px margin
            // as the area widens. lblInstruction uses the same x and width, so both text blocks
            // line up in one column right of the picture frame.
            label4.Size = new System.Drawing.Size(346, 32);
            label4.Style.BackColor = System.Drawing.Color.Transparent;
            label4.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            label4.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            label4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label4.Style.ForeColor = System.Drawing.Color.White;
            label4.TabIndex = 8;
            // TabStop false makes the Tab key pass over this label, so its TabIndex of 8 only
            // fixes its place in the ordering and never gives it focus. The other text labels and
            // the dividers in this method follow the same pattern.
            label4.TabStop = false;
            label4.Text = "This is a template for Wizard Form. Enter instructions here for your application\'s wizard.";


            // This divider is docked to the bottom, so its Location is recalculated once it is
            // parented. The Location given here only matches what docking produces.
            Divider divider1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider2", designerHost, referenceService)) as Divider;
            divider1.Dock = System.Windows.Forms.DockStyle.Bottom;
            // Inside the 292 px high containerPanel1, a 2 px strip docked to the bottom occupies y
            // 290 to 292, which is where 290 comes from. The variable divider1 carries the Name
            // divider2, and the other divider is the reverse, so match the two by Name and not by
            // variable.
            divider1.Location = new System.Drawing.Point(0, 290);
            divider1.Name = "divider2";
            divider1.Size = new System.Drawing.Size(542, 2);
            divider1.Style.FadeColor = System.Drawing.Color.Transparent;
            divider1.Style.Fading = PCComponents.DividerFading.CenterFade;
            divider1.Style.LineColor = System.Drawing.Color.LightCyan;
            divider1.TabIndex = 1;
            divider1.TabStop = false;

            
            Divider divider2 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService)) as Divider;
            divider2.Dock = System.Windows.Forms.DockStyle.Top;
            // Docking to the top puts this line at y 0 to 2 of the content area. Docked siblings
            // do not push undocked ones, so lblDescription and lblPicture at y 12 keep their own
            // coordinates and stay 10 px clear of the line.
            divider2.Location = new System.Drawing.Point(0, 0);
            divider2.Name = "divider1";
            divider2.Size = new System.Drawing.Size(542, 2);
            divider2.Style.FadeColor = System.Drawing.Color.Transparent;
            divider2.Style.Fading = PCComponents.DividerFading.CenterFade;
            divider2.Style.LineColor = System.Drawing.Color.LightCyan;
            divider2.TabIndex = 0;
            divider2.TabStop = false;



            // This rounded box only marks where an image goes. It is a Label rather than a
            // PictureBox, so the template carries no image resource.
            Label label5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPicture", designerHost, referenceService)) as Label;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(78)))), ((int)(((byte)(161)))));
            label5.Location = new System.Drawing.Point(8, 12);
            label5.Name = "lblPicture";
            // The frame spans x 8 to 172 and y 12 to 282. With lblDescription starting at x 184,
            // that leaves a 12 px gutter between the columns, and the frame's bottom stays 8 px
            // above the bottom divider at y 290. Its Top|Bottom|Left anchor, set at the end, lets
            // it grow in height only, with the width fixed at 164.
            label5.Size = new System.Drawing.Size(164, 270);
            label5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            label5.Style.BorderColor = System.Drawing.Color.LightCyan;
            label5.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            label5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label5.Style.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(78)))), ((int)(((byte)(161)))));
            label5.Style.Shape = ObriRex.EntrySet.Shape.Rounded;
            label5.TabIndex = 6;
            label5.TabStop = false;
            label5.Text = "Place your image here";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Title strip. It and headerTop2 both dock to the top of mainWizardPanel, so their
            // stacking depends on the order they are added there, not on their Location values.
            Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop1", designerHost, referenceService)) as Header;
            // headerTop1 sets no Style.BackColor and no FillStyle, so it is drawn with the
            // Header's default style. headerTop2 and headerBottom below both use a flat fill with
            // one explicit colour. Only the control-level BackColor is made transparent here.
            header1.BackColor = System.Drawing.Color.Transparent;
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "headerTop1";
            header1.Size = new System.Drawing.Size(542, 20);
            // All four border widths of this header are set to 0. The fade and line colours given
            // to the left, right and top borders are still written into the generated code, but in
            // this layout they sit beside zero widths.
            header1.Style.BorderBottom.Width = 0;
            header1.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1.Style.BorderLeft.Width = 0;
            header1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header1.Style.BorderRight.Width = 0;
            header1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header1.Style.BorderTop.Width = 0;
            // This font and the matching fonts on the other headers are all built with the same
            // size, style, unit and character-set arguments. Changing one and not the others makes
            // the headers look different.
            header1.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            header1.TabIndex = 10;
            // Changing the 20 px height of this strip moves where headerTop2 and containerPanel1
            // end up after docking. headerTop2's Location (y 20), containerPanel1's Location (y
            // 36) and its Size (292) would then need new values to keep matching.
            header1.Text = "Step 1: This is First Step";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // The three navigation buttons leave an 8 px gap between each other: Back at 290, Next
            // at 374 (290 + 76 + 8) and Cancel at 458. Cancel's right edge is 534, which is 8 px
            // inside the 542 width. Keep this spacing when resizing a button.
            Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnNext", designerHost, referenceService)) as Button;
            // Next and Back return DialogResult.None, so clicking them does not close a modal
            // form. Only Cancel does.
            button1.DialogResult = System.Windows.Forms.DialogResult.None;
            button1.Location = new System.Drawing.Point(374, 334);
            button1.Name = "btnNext";
            button1.Size = new System.Drawing.Size(76, 24);
            button1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // Next has TabIndex 0 among mainWizardPanel's children. The four buttons use 0 to 3,
            // all below containerPanel1's 12, so tabbing visits the buttons before it reaches the
            // edit box and the options inside the content area.
            button1.TabIndex = 0;
            button1.Text = "Next >";

            Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnCancel", designerHost, referenceService)) as Button;
            // DialogResult.Cancel makes a click on this button set the owning form's DialogResult
            // to Cancel, which ends the form's modal loop when the form is shown with ShowDialog.
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(458, 334);
            button2.Name = "btnCancel";
            button2.Size = new System.Drawing.Size(76, 24);
            button2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button2.TabIndex = 2;
            button2.Text = "Cancel";

            // Bottom strip that the four buttons sit on. It is 36 high and docked to the bottom,
            // so it covers y 328 to 364. The buttons are placed at y 334 and are 24 high, which
            // centres them in the strip: 6 px above and 6 px below.
            Header header2 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBottom", designerHost, referenceService)) as Header;
            header2.BackColor = System.Drawing.Color.Transparent;
            // headerBottom has no Text, so it serves only as a coloured band. The buttons are its
            // siblings in mainWizardPanel, not its children, so moving or hiding this header
            // leaves the buttons where they are.
            header2.Dock = System.Windows.Forms.DockStyle.Bottom;
            header2.Image = null;
            header2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header2.Location = new System.Drawing.Point(0, 328);
            header2.Name = "headerBottom";
            header2.Size = new System.Drawing.Size(542, 36);
            header2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            header2.Style.BorderBottom.Width = 0;
            header2.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header2.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header2.Style.BorderLeft.Width = 0;
            header2.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header2.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header2.Style.BorderRight.Width = 0;
            header2.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header2.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header2.Style.BorderTop.Width = 0;
            header2.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            // The bold title font is set even though this strip has no Text. It only affects
            // drawing once some text is assigned.
            header2.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            header2.TabIndex = 11;
            header2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Back has TabIndex 1, between Next (0) and Cancel (2), so tabbing goes Next, Back,
            // Cancel, Help whatever the on-screen order.
            Button button3 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnBack", designerHost, referenceService)) as Button;
            button3.DialogResult = System.Windows.Forms.DialogResult.None;
            button3.Location = new System.Drawing.Point(290, 334);
            button3.Name = "btnBack";
            button3.Size = new System.Drawing.Size(76, 24);
            button3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button3.TabIndex = 1;
            button3.Text = "< Back";

            Button button4 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnHelp", designerHost, referenceService)) as Button;
            button4.DialogResult = System.Windows.Forms.DialogResult.None;
            // Help at x 8 sits 8 px from the left edge, mirroring the 8 px between Cancel's right
            // edge at 534 and the panel edge at 542. It shares y 334 and the 76x24 size with the
            // other three buttons.
            button4.Location = new System.Drawing.Point(8, 334);
            button4.Name = "btnHelp";
            button4.Size = new System.Drawing.Size(76, 24);
            button4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // TabIndex 3 makes Help the last of the four buttons in tab order, after Cancel at 2.
            button4.TabIndex = 3;
            button4.Text = "Help";
            
            // Description strip. It is placed at y 20 so it sits directly under the 20 px title
            // strip. Together the two strips take 36 px, which is the y where containerPanel1
            // starts.
            Header header3 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop2", designerHost, referenceService)) as Header;
            header3.BackColor = System.Drawing.Color.Transparent;
            // headerTop2 and headerTop1 are both docked Top. headerTop2 sits earlier in
            // mainWizardPanel's collection, so headerTop1 is laid out first at y 0 and headerTop2
            // is stacked under it at y 20, which matches the Location set here.
            header3.Dock = System.Windows.Forms.DockStyle.Top;
            header3.Image = null;
            header3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header3.Location = new System.Drawing.Point(0, 20);
            header3.Name = "headerTop2";
            header3.Size = new System.Drawing.Size(542, 16);
            header3.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            header3.Style.BorderBottom.Width = 0;
            header3.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header3.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header3.Style.BorderLeft.Width = 0;
            header3.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header3.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header3.Style.BorderRight.Width = 0;
            header3.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header3.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header3.Style.BorderTop.Width = 0;
            header3.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            // The description strip uses the same family, unit and character-set arguments as the
            // title, but at 8.25 pt regular instead of 12.75 pt bold.
            header3.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            header3.Style.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(214)))), ((int)(((byte)(242)))));
            header3.TabIndex = 14;
            header3.Text = "Here is description text for First Step.";
            header3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblInstruction", designerHost, referenceService)) as Label;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.White;
            // lblInstruction spans y 264 to 280, which is 12 px above the bottom of the 292 px
            // content area. Its Bottom|Left|Right anchor, set at the end, keeps that 12 px
            // distance and the side margins when the content area grows.
            label1.Location = new System.Drawing.Point(184, 264);
            label1.Name = "lblInstruction";
            label1.Size = new System.Drawing.Size(346, 16);
            label1.Style.BackColor = System.Drawing.Color.Transparent;
            label1.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            label1.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            label1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label1.Style.ForeColor = System.Drawing.Color.White;
            label1.TabIndex = 9;
            label1.TabStop = false;
            label1.Text = "Click Next to continue.";

            // This label is attached to editbox1 through StickyLabel below. It is placed 16 px
            // above the edit box (52 and 68) and overlaps it by 2 px horizontally on each side.
            Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(202, 52);
            label2.Name = "label1";
            label2.Size = new System.Drawing.Size(268, 38);
            label2.Style.BackColor = System.Drawing.Color.Transparent;
            label2.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            label2.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            label2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label2.Style.ForeColor = System.Drawing.Color.White;
            // TabIndex values are compared only between children of the same parent, so this
            // label's 11 inside containerPanel1 does not clash with headerBottom's 11 in
            // mainWizardPanel.
            label2.TabIndex = 11;
            label2.TabStop = false;
            label2.Text = "label1";

            // Empty HintText and Text give the edit box no preset content in the template.
            EditBox editbox1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService)) as EditBox;
            editbox1.HintText = "";
            editbox1.Location = new System.Drawing.Point(204, 68);
            editbox1.Name = "editBox1";
            editbox1.Size = new System.Drawing.Size(264, 20);
            // TopLeft matches where label1 is placed: its top-left corner at (202, 52) is above
            // the edit box's corner at (204, 68) and 2 px to its left.
            editbox1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            // Binding the label to the edit box only works if both end up in the same parent. Both
            // are added to containerPanel1 below.
            editbox1.StickyLabel.LabelControl = label2;
            editbox1.Style.BackColor = System.Drawing.Color.LightCyan;
            // This BorderColor value is the same one used for the check-style borders of the radio
            // buttons and check boxes in this layout, so all input outlines share one colour.
            editbox1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            editbox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // editBox1 has TabIndex 0 and groupBox1 has 14 inside containerPanel1. The labels
            // numbered between them have TabStop false, so tabbing in the content area goes from
            // the edit box straight to the options.
            editbox1.TabIndex = 0;
            editbox1.Text = "";

            // Options are in two columns inside the group box: radio buttons at x 12 and check
            // boxes at x 140. Rows are at y 28, 48 and 68, so there is a 20 px pitch for 16 px
            // high items.
            CheckBox checkbox1 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService)) as CheckBox;
            checkbox1.Location = new System.Drawing.Point(140, 28);
            checkbox1.Name = "checkBox1";
            // Each option is 104x16. The check-box column at x 140 ends at 244, 16 px inside the
            // group box's 260 px width, and the radio column at x 12 ends at 116, leaving 24 px
            // between the columns.
            checkbox1.Size = new System.Drawing.Size(104, 16);
            checkbox1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            checkbox1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkbox1.TabIndex = 3;
            checkbox1.Text = "checkBox1";

            // All three radio buttons share groupbox1 as parent, which makes them one mutually
            // exclusive set. Moving one to another container splits the set.
            RadioButton radiobutton1 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService)) as RadioButton;
            // No radio button or check box in this layout sets Checked. The second wizard, by
            // contrast, presets its first radio button and first check box.
            radiobutton1.Location = new System.Drawing.Point(12, 28);
            radiobutton1.Name = "radioButton1";
            radiobutton1.Size = new System.Drawing.Size(104, 16);
            radiobutton1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            radiobutton1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            // Radio buttons take TabIndex 0 to 2 and check boxes take 3 to 5, so within groupBox1
            // tab order runs down the radio column first and then down the check-box column.
            radiobutton1.TabIndex = 0;
            radiobutton1.Text = "radioButton1";

            RadioButton radiobutton2 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService)) as RadioButton;
            // Rows step by 20 px: 28, 48 and 68. The last row ends at 84, leaving 12 px to the
            // bottom of the 96 px group box.
            radiobutton2.Location = new System.Drawing.Point(12, 48);
            radiobutton2.Name = "radioButton2";
            radiobutton2.Size = new System.Drawing.Size(104, 16);
            radiobutton2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            radiobutton2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radiobutton2.TabIndex = 1;
            radiobutton2.Text = "radioButton2";

            RadioButton radiobutton3 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService)) as RadioButton;
            radiobutton3.Location = new System.Drawing.Point(12, 68);
            radiobutton3.Name = "radioButton3";
            radiobutton3.Size = new System.Drawing.Size(104, 16);
            radiobutton3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            radiobutton3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            radiobutton3.TabIndex = 2;
            radiobutton3.Text = "radioButton3";
            
            CheckBox checkbox2 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService)) as CheckBox;
            checkbox2.Location = new System.Drawing.Point(140, 48);
            checkbox2.Name = "checkBox2";
            checkbox2.Size = new System.Drawing.Size(104, 16);
            checkbox2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            checkbox2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkbox2.TabIndex = 4;
            checkbox2.Text = "checkBox2";

            // This component's Name is set to "checkBox3" below, whatever name GenerateNewName
            // returned for it.
            CheckBox checkbox3 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService)) as CheckBox;
            checkbox3.Location = new System.Drawing.Point(140, 68);
            checkbox3.Name = "checkBox3";
            checkbox3.Size = new System.Drawing.Size(104, 16);
            checkbox3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            checkbox3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
            checkbox3.TabIndex = 5;
            checkbox3.Text = "checkBox3";

            // Order inside the group box only affects z-order and has no effect on layout. Tab
            // order comes from the TabIndex values 0 to 5.
            GroupBox groupbox1 = designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService)) as GroupBox;
            groupbox1.Controls.Add(checkbox3);
            groupbox1.Controls.Add(checkbox2);
            groupbox1.Controls.Add(radiobutton3);
            groupbox1.Controls.Add(radiobutton2);
            groupbox1.Controls.Add(radiobutton1);
            groupbox1.Controls.Add(checkbox1);
            // The group box spans x 204 to 464 and y 100 to 196. Its left edge lines up with
            // editBox1 at 204, and its top is 12 px below the edit box's bottom edge at 88 (68 +
            // 20).
            groupbox1.Location = new System.Drawing.Point(204, 100);
            groupbox1.Name = "groupBox1";
            groupbox1.Size = new System.Drawing.Size(260, 96);
            groupbox1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(90)))), ((int)(((byte)(192)))));
            groupbox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            groupbox1.Style.HeaderStyle.BackColor = System.Drawing.Color.RoyalBlue;
            groupbox1.Style.HeaderStyle.BorderColor = System.Drawing.Color.Empty;
            groupbox1.Style.HeaderStyle.ForeColor = System.Drawing.Color.White;
            groupbox1.TabIndex = 14;
            groupbox1.Text = "groupBox1";

            // The content area fills whatever is left after the docked strips. The Location (0,
            // 36) and Size (542 x 292) match that result: 364 − 20 − 16 − 36 = 292.
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
            // The four edge flags are combined with bitwise OR, so containerPanel1 has a border on
            // every side. The second login's button strip uses only Top.
            containerPanel1.Border = PCComponents.ContainerPanelBorder.Left | PCComponents.ContainerPanelBorder.Right | PCComponents.ContainerPanelBorder.Top | PCComponents.ContainerPanelBorder.Bottom;
            // editBox1 is added first, so it is frontmost in containerPanel1's z-order. Its sticky
            // label (variable label2) spans y 52 to 90 and so overlaps the edit box's y 68 to 88.
            // Because the label is behind, the edit box is drawn over the overlapping part.
            containerPanel1.Controls.Add(editbox1);
            containerPanel1.Controls.Add(label2);
            containerPanel1.Controls.Add(groupbox1);
            containerPanel1.Controls.Add(label1);
            containerPanel1.Controls.Add(label4);
            // The two dividers dock to the bottom and top edges of the content area, drawing thin
            // lines along those edges.
            containerPanel1.Controls.Add(divider1);
            containerPanel1.Controls.Add(divider2);
            // lblPicture is added last, so it sits at the back of the z-order. It has no Dock
            // value, so its place in the collection has no effect on layout.
            containerPanel1.Controls.Add(label5);
            containerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // With DockStyle.Fill, the layout engine replaces this Location and Size with the
            // space left between the docked strips once the panel is parented. The values here
            // equal that result.
            containerPanel1.Location = new System.Drawing.Point(0, 36);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(542, 292);
            // The content area is the only control in this method given the DiagonalForward fill.
            // The labels placed on it are transparent, so the texture stays visible around their
            // text.
            containerPanel1.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            containerPanel1.Style.FadeColor = System.Drawing.Color.RoyalBlue;
            containerPanel1.Style.FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
            // TabIndex 12 is the content area's place among mainWizardPanel's children. It comes
            // after the buttons' 0 to 3 and before headerTop2's 14.
            containerPanel1.TabIndex = 12;
            containerPanel1.Text = "containerPanel1";

            // The outer panel is placed at (10, 10) so it starts inside the design surface with a
            // small margin.
            Panel mainWizardPanel = designerHost.CreateComponent(typeof(Panel), FormTemplateFactory.GenerateNewName("mainWizardPanel", designerHost, referenceService)) as Panel;
            // mainWizardPanel has no Dock or Anchor, so it keeps the fixed 542x364 size. Every
            // docked and anchored child below is laid out relative to this size.
            mainWizardPanel.Location = new System.Drawing.Point(10, 10);
            mainWizardPanel.Size = new System.Drawing.Size(542, 364);
            // In WinForms docking, the controls added last are docked first. With this order:
            mainWizardPanel.Controls.Add(containerPanel1);
            mainWizardPanel.Controls.Add(header3);
            mainWizardPanel.Controls.Add(button4);
            mainWizardPanel.Controls.Add(button3);
            mainWizardPanel.Controls.Add(button1);
            mainWizardPanel.Controls.Add(button2);
            mainWizardPanel.Controls.Add(header1);
            mainWizardPanel.Controls.Add(header2);

            // ANCHORING
            label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // Anchors are set after every control has its final parent and bounds, so the stored
            // margins are measured against the parent's final layout.
            label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // Next, Cancel and Back stay at the bottom-right, keeping their spacing when the form
            // is resized. Help stays at the bottom-left.
            button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // Help is anchored Bottom|Left while the other three buttons are Bottom|Right, so
            // widening the panel opens up the gap between Help and Back. At 542 px that gap is 206
            // px (290 − 84).
            button4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // The instruction line stays at the bottom of the content area and widens with it.
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            
            // Only the outer panel is returned. Every other component created here is reached
            // through its Controls tree or through the designer host's container.
            return mainWizardPanel;
        }

         /// <summary>
         /// Builds the second wizard layout, in a grey and amber colour scheme. It is 540 wide
         /// instead of 542 and the bottom strip starts at 326 instead of 328, so all vertical
         /// positions are 2 px higher than in the first wizard. It has no dividers. Dock values are
         /// assigned at the end instead of while the controls are created.
         /// </summary>
         public static Control CreateWizard2Controls(IDesignerHost designerHost, IReferenceService referenceService)
         {
             // label1 repeats the bounds of the first wizard's sticky label, 268x38 at (202, 52),
             // but sets only colours, font and text, leaving Style.BackColor, BorderStyle and
             // FillStyle at their defaults. Variable names in this method do not match those of
             // the first wizard, so compare the layouts by Name.
             Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
             label1.BackColor = System.Drawing.Color.Transparent;
             label1.ForeColor = System.Drawing.Color.White;
             label1.Location = new System.Drawing.Point(202, 52);
             label1.Name = "label1";
             label1.Size = new System.Drawing.Size(268, 38);
             label1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             label1.Style.ForeColor = System.Drawing.Color.White;
             label1.TabIndex = 11;
             label1.TabStop = false;
             label1.Text = "label1";

             Header headerTop1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop1", designerHost, referenceService)) as Header;
             // headerTop1 gets no Dock here; Dock is assigned near the end, after every child is
             // parented. Until then, its Location (0, 0) and 540x20 size place it where docking
             // will later put it.
             headerTop1.BackColor = System.Drawing.Color.Transparent;
             headerTop1.Image = null;
             headerTop1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             headerTop1.Location = new System.Drawing.Point(0, 0);
             headerTop1.Name = "headerTop1";
             headerTop1.Size = new System.Drawing.Size(540, 20);
             headerTop1.Style.BackColor = System.Drawing.Color.Gray;
             headerTop1.Style.BorderBottom.Width = 0;
             headerTop1.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop1.Style.BorderLeft.Width = 0;
             headerTop1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
             headerTop1.Style.BorderRight.Width = 0;
             headerTop1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
             headerTop1.Style.BorderTop.Width = 0;
             // FadeColor is used here together with the default fill style. The other wizard sets
             // FillStyle.Flat on its strips instead.
             headerTop1.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
             headerTop1.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
             // The title's text colour is the same RGB value used as Style.BackColor on all four
             // buttons in this layout.
             headerTop1.Style.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(185)))));
             // This layout numbers its outer children from 15 upward: Next 15, Back 16, Cancel 17,
             // Help 18, headerTop1 19, headerBottom 20, containerPanel1 21 and headerTop2 22. The
             // buttons still come before the content area, in the same Next, Back, Cancel, Help
             // sequence as the first wizard.
             headerTop1.TabIndex = 19;
             headerTop1.Text = "Step 1: This is First Step";
             headerTop1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

             EditBox editbox1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService)) as EditBox;
             editbox1.HintText = "";
             editbox1.Location = new System.Drawing.Point(204, 68);
             editbox1.Name = "editBox1";
             editbox1.Size = new System.Drawing.Size(264, 20);
             editbox1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
             // The edit box and its sticky label keep the first wizard's geometry: the label at
             // (202, 52) and the 264 px wide box at (204, 68). The label therefore still overhangs
             // the box by 2 px on each side.
             editbox1.StickyLabel.LabelControl = label1;
             editbox1.Style.BackColor = System.Drawing.Color.LemonChiffon;
             // This BorderColor is the same value used for the check-style borders of every option
             // and for the borders of all four buttons in this layout.
             editbox1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             editbox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             // Only editBox1 and groupBox1 set Theme.Classic here. The buttons use
             // ButtonTheme.Flat, which is a separate enum.
             editbox1.Style.Theme = ObriRex.EntrySet.Theme.Classic;
             editbox1.TabIndex = 0;
             editbox1.Text = "";

             // The variable names run in reverse to the component names. checkbox1 is "checkBox3"
             // at y 68, and radiobutton3 is "radioButton1" at y 28. Use the Name values, not the
             // variable names, to match items to positions.
             CheckBox checkbox1 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService)) as CheckBox;
             checkbox1.Location = new System.Drawing.Point(140, 68);
             checkbox1.Name = "checkBox3";
             checkbox1.Size = new System.Drawing.Size(104, 16);
             checkbox1.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             checkbox1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             checkbox1.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
             checkbox1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
             // checkBox3 keeps TabIndex 5 and row y 68, as in the first wizard, even though it is
             // created first here.
             checkbox1.TabIndex = 5;
             checkbox1.Text = "checkBox3";

             CheckBox checkbox2= designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService)) as CheckBox;
             checkbox2.Location = new System.Drawing.Point(140, 48);
             checkbox2.Name = "checkBox2";
             checkbox2.Size = new System.Drawing.Size(104, 16);
             checkbox2.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             checkbox2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             checkbox2.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
             checkbox2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
             checkbox2.TabIndex = 4;
             checkbox2.Text = "checkBox2";

             RadioButton radiobutton1 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService)) as RadioButton;
             radiobutton1.Location = new System.Drawing.Point(12, 68);
             radiobutton1.Name = "radioButton3";
             radiobutton1.Size = new System.Drawing.Size(104, 16);
             radiobutton1.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             radiobutton1.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             radiobutton1.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
             radiobutton1.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
             radiobutton1.TabIndex = 2;
             radiobutton1.Text = "radioButton3";

             RadioButton radiobutton2 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService)) as RadioButton;
             radiobutton2.Location = new System.Drawing.Point(12, 48);
             radiobutton2.Name = "radioButton2";
             radiobutton2.Size = new System.Drawing.Size(104, 16);
             radiobutton2.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             radiobutton2.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             radiobutton2.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
             radiobutton2.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
             radiobutton2.TabIndex = 1;
             radiobutton2.Text = "radioButton2";

             // This is the only radio button preset as checked, so the set opens with its first
             // row selected.
             RadioButton radiobutton3 = designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService)) as RadioButton;
             radiobutton3.Checked = true;
             radiobutton3.Location = new System.Drawing.Point(12, 28);
             radiobutton3.Name = "radioButton1";
             radiobutton3.Size = new System.Drawing.Size(104, 16);
             radiobutton3.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             radiobutton3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             radiobutton3.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
             radiobutton3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
             radiobutton3.TabIndex = 0;
             radiobutton3.Text = "radioButton1";

             CheckBox checkbox3 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService)) as CheckBox;
             // Checked and CheckState are both set to true/Checked so the two agree. Setting only
             // one would also set the other.
             checkbox3.Checked = true;
             checkbox3.CheckState = System.Windows.Forms.CheckState.Checked;
             // checkBox1 is the top row of the check-box column (y 28), level with radioButton1.
             // These are the two options preset as checked, so both columns open with their first
             // row selected.
             checkbox3.Location = new System.Drawing.Point(140, 28);
             checkbox3.Name = "checkBox1";
             checkbox3.Size = new System.Drawing.Size(104, 16);
             checkbox3.Style.CheckStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             checkbox3.Style.CheckStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             checkbox3.Style.CheckStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
             checkbox3.Style.LabelStyle.ForeColor = System.Drawing.Color.White;
             checkbox3.TabIndex = 3;
             checkbox3.Text = "checkBox1";

             Label label3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblInstruction", designerHost, referenceService)) as Label;
             label3.BackColor = System.Drawing.Color.Transparent;
             label3.ForeColor = System.Drawing.Color.White;
             // lblInstruction spans y 262 to 278, 12 px above the bottom of the 290 px content
             // area. That is the same margin as in the first wizard, even though this area is 2 px
             // shorter.
             label3.Location = new System.Drawing.Point(184, 262);
             label3.Name = "lblInstruction";
             label3.Size = new System.Drawing.Size(344, 16);
             label3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             label3.Style.ForeColor = System.Drawing.Color.White;
             label3.TabIndex = 9;
             label3.TabStop = false;
             label3.Text = "Click Next to continue.";

             Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblDescription", designerHost, referenceService)) as Label;
             label2.BackColor = System.Drawing.Color.Transparent;
             label2.ForeColor = System.Drawing.Color.White;
             label2.Location = new System.Drawing.Point(184, 12);
             label2.Name = "lblDescription";
             // The 344 px width is 2 px narrower than the first wizard's, which puts the right
             // edge at 528 and keeps the same 12 px margin inside the 540 px panel.
             label2.Size = new System.Drawing.Size(344, 32);
             label2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             label2.Style.ForeColor = System.Drawing.Color.White;
             label2.TabIndex = 8;
             label2.TabStop = false;
             label2.Text = "This is a template for Wizard Form. Enter instructions here for your application\'s wizard.";

             Label label4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPicture", designerHost, referenceService)) as Label;
             label4.BackColor = System.Drawing.Color.Transparent;
             label4.ForeColor = System.Drawing.Color.Gray;
             label4.Location = new System.Drawing.Point(8, 12);
             label4.Name = "lblPicture";
             // The frame spans y 12 to 280, leaving 10 px to the bottom of the 290 px content
             // area. This layout has no bottom divider, so that space runs to the panel's own
             // edge.
             label4.Size = new System.Drawing.Size(164, 268);
             label4.Style.BackColor = System.Drawing.Color.Silver;
             label4.Style.BorderColor = System.Drawing.Color.WhiteSmoke;
             label4.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
             label4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             label4.Style.ForeColor = System.Drawing.Color.Gray;
             label4.Style.Shape = ObriRex.EntrySet.Shape.Rounded;
             label4.TabIndex = 6;
             label4.TabStop = false;
             label4.Text = "Place your image here";
             label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

             Header headerTop2 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop2", designerHost, referenceService)) as Header;
             headerTop2.BackColor = System.Drawing.Color.Transparent;
             headerTop2.Image = null;
             headerTop2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             headerTop2.Location = new System.Drawing.Point(0, 20);
             headerTop2.Name = "headerTop2";
             headerTop2.Size = new System.Drawing.Size(540, 16);
             // headerTop2's Style.BackColor is the same value as headerTop1's FadeColor, so the
             // description strip carries on the title strip's fade colour.
             headerTop2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
             // BorderBottom keeps its width and gets a colour, unlike the other borders, which are
             // set to width 0. This leaves a visible line under the description strip.
             headerTop2.Style.BorderBottom.FadeColor = System.Drawing.Color.Gainsboro;
             headerTop2.Style.BorderBottom.LineColor = System.Drawing.Color.Gainsboro;
             headerTop2.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop2.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop2.Style.BorderLeft.Width = 0;
             headerTop2.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop2.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
             headerTop2.Style.BorderRight.Width = 0;
             headerTop2.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerTop2.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
             headerTop2.Style.BorderTop.Width = 0;
             headerTop2.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
             headerTop2.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
             headerTop2.Style.ForeColor = System.Drawing.Color.Gainsboro;
             headerTop2.TabIndex = 22;
             headerTop2.Text = "Here is description text for First Step.";
             headerTop2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

             Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnHelp", designerHost, referenceService)) as Button;
             button1.DialogResult = System.Windows.Forms.DialogResult.None;
             // The buttons sit at y 332 inside the bottom strip, which runs from 326 to 362, so
             // the 24 px buttons have 6 px above and 6 px below, as in the first wizard. Their x
             // positions and spacing are unchanged: Help 8, Back 290, Next 374, Cancel 458.
             button1.Location = new System.Drawing.Point(8, 332);
             button1.Name = "btnHelp";
             button1.Size = new System.Drawing.Size(76, 24);
             button1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(185)))));
             button1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             button1.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             button1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             // ButtonTheme.Flat is set on every button, together with explicit BackColor,
             // BorderColor and FadeColor values that are identical across all four.
             button1.Style.Theme = PCComponents.ButtonTheme.Flat;
             button1.TabIndex = 18;
             button1.Text = "Help";

             Button button4 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnBack", designerHost, referenceService)) as Button;
             button4.DialogResult = System.Windows.Forms.DialogResult.None;
             button4.Location = new System.Drawing.Point(290, 332);
             button4.Name = "btnBack";
             button4.Size = new System.Drawing.Size(76, 24);
             button4.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(185)))));
             button4.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             button4.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             button4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             button4.Style.Theme = PCComponents.ButtonTheme.Flat;
             button4.TabIndex = 16;
             button4.Text = "< Back";

             Button button5 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnCancel", designerHost, referenceService)) as Button;
             // Cancel again returns DialogResult.Cancel, while Help, Back and Next return None, so
             // Cancel is the only button here that closes a modal form by itself.
             button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
             button5.Location = new System.Drawing.Point(458, 332);
             button5.Name = "btnCancel";
             button5.Size = new System.Drawing.Size(76, 24);
             button5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(185)))));
             button5.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             button5.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             button5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             button5.Style.Theme = PCComponents.ButtonTheme.Flat;
             button5.TabIndex = 17;
             button5.Text = "Cancel";

             Button button6 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnNext", designerHost, referenceService)) as Button;
             button6.DialogResult = System.Windows.Forms.DialogResult.None;
             button6.Location = new System.Drawing.Point(374, 332);
             button6.Name = "btnNext";
             button6.Size = new System.Drawing.Size(76, 24);
             button6.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(185)))));
             button6.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(124)))), ((int)(((byte)(60)))));
             button6.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(182)))), ((int)(((byte)(101)))));
             button6.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             button6.Style.Theme = PCComponents.ButtonTheme.Flat;
             button6.TabIndex = 15;
             button6.Text = "Next >";

             // BorderTop keeps its width with LightGray, which draws the line between the content
             // area and the button strip.
             Header headerBottom = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBottom", designerHost, referenceService)) as Header;
             // headerBottom gets no Dock here either. Its Location y of 326 is 362 − 36, the place
             // that docking to the bottom will give it.
             headerBottom.BackColor = System.Drawing.Color.Transparent;
             headerBottom.Image = null;
             headerBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             headerBottom.Location = new System.Drawing.Point(0, 326);
             headerBottom.Name = "headerBottom";
             headerBottom.Size = new System.Drawing.Size(540, 36);
             // Unlike headerTop2, this strip does not set FillStyle, so its BackColor and the
             // FadeColor set below are drawn with the Header's default fill.
             headerBottom.Style.BackColor = System.Drawing.Color.WhiteSmoke;
             headerBottom.Style.BorderBottom.Width = 0;
             headerBottom.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerBottom.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerBottom.Style.BorderLeft.Width = 0;
             headerBottom.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerBottom.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
             headerBottom.Style.BorderRight.Width = 0;
             headerBottom.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
             headerBottom.Style.BorderTop.LineColor = System.Drawing.Color.LightGray;

             headerBottom.Style.FadeColor = System.Drawing.Color.Silver;
             // As in the first wizard, the bold font is set on a strip with no Text and affects
             // drawing only once text is assigned.
             headerBottom.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
             headerBottom.TabIndex = 20;
             headerBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

             GroupBox groupbox1 = designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService)) as GroupBox;
             groupbox1.Controls.Add(checkbox1);
             groupbox1.Controls.Add(checkbox2);
             groupbox1.Controls.Add(radiobutton1);
             groupbox1.Controls.Add(radiobutton2);
             groupbox1.Controls.Add(radiobutton3);
             groupbox1.Controls.Add(checkbox3);
             groupbox1.Location = new System.Drawing.Point(204, 100);
             groupbox1.Name = "groupBox1";
             groupbox1.Size = new System.Drawing.Size(260, 96);
             // The group box uses light grey for its border and header and black header text,
             // instead of the first wizard's blue header with white text.
             groupbox1.Style.BorderColor = System.Drawing.Color.Gainsboro;
             groupbox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
             groupbox1.Style.HeaderStyle.BackColor = System.Drawing.Color.Gainsboro;
             groupbox1.Style.HeaderStyle.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
             groupbox1.Style.HeaderStyle.FadeColor = System.Drawing.Color.Silver;
             groupbox1.Style.HeaderStyle.ForeColor = System.Drawing.Color.Black;
             groupbox1.Style.Theme = ObriRex.EntrySet.Theme.Classic;
             groupbox1.TabIndex = 14;
             groupbox1.Text = "groupBox1";

             // containerPanel1 has no dividers here, so the top and bottom edge lines come from
             // the headers' borders instead.
             ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
             containerPanel1.Border = PCComponents.ContainerPanelBorder.Left | PCComponents.ContainerPanelBorder.Right | PCComponents.ContainerPanelBorder.Top | PCComponents.ContainerPanelBorder.Bottom;
             // editBox1 is added before label1, so it is in front. label1 covers y 52 to 90 and
             // the edit box y 68 to 88, so the edit box is drawn over the overlapping part.
             containerPanel1.Controls.Add(editbox1);
             containerPanel1.Controls.Add(label1);
             containerPanel1.Controls.Add(groupbox1);
             containerPanel1.Controls.Add(label3);
             containerPanel1.Controls.Add(label2);
             containerPanel1.Controls.Add(label4);
             // Location (0, 36) and the 290 px height equal what Fill gives once Dock is assigned
             // at the end: 362 − 20 − 16 − 36 = 290.
             containerPanel1.Location = new System.Drawing.Point(0, 36);
             containerPanel1.Name = "containerPanel1";
             containerPanel1.Size = new System.Drawing.Size(540, 290);
             containerPanel1.Style.BackColor = System.Drawing.Color.DarkGray;
             containerPanel1.Style.FadeColor = System.Drawing.Color.Gray;
             // Like the first wizard's content area, this one uses the DiagonalForward fill, here
             // with grey colours, and has transparent labels on top.
             containerPanel1.Style.FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
             containerPanel1.TabIndex = 21;
             containerPanel1.Text = "containerPanel1";

             // Children are added with headerTop1 last so it docks first and takes the top.
             // headerBottom then takes the bottom, and headerTop2 goes under headerTop1.
             // containerPanel1 is added before those three, so it is docked last and fills the
             // middle.
             Panel mainWizardPanel = designerHost.CreateComponent(typeof(Panel), FormTemplateFactory.GenerateNewName("mainWizardPanel", designerHost, referenceService)) as Panel;
             // mainWizardPanel is 540x362, 2 px narrower and 2 px shorter than the first wizard's
             // 542x364.
             mainWizardPanel.Location = new System.Drawing.Point(10, 10);
             mainWizardPanel.Size = new System.Drawing.Size(540, 362);
             // The four buttons are added first, which gives them the lowest indices and so the
             // front of the z-order, ahead of headerBottom at index 6. The strip is therefore
             // painted behind them.
             mainWizardPanel.Controls.Add(button6);
             mainWizardPanel.Controls.Add(button1);
             mainWizardPanel.Controls.Add(button5);
             mainWizardPanel.Controls.Add(button4);
             mainWizardPanel.Controls.Add(containerPanel1);
             mainWizardPanel.Controls.Add(headerTop2);
             mainWizardPanel.Controls.Add(headerBottom);
             mainWizardPanel.Controls.Add(headerTop1);

             // ANCHORING
             button6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
             // These anchors are set while mainWizardPanel and containerPanel1 already have their
             // final sizes. containerPanel1 is 540x290 before Fill is applied, and Fill gives
             // 540x290 again, so assigning Dock below does not resize it and the anchored labels
             // do not shift.
             button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
             button4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
             button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
             label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
             label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
             label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
             // Dock is applied after the controls are parented. The Location values set earlier
             // are replaced at this point: 20 + 16 = 36 for the content top, and 362 − 36 = 326
             // for the bottom strip.
             headerTop1.Dock = DockStyle.Top;
             headerTop2.Dock = DockStyle.Top;
             headerBottom.Dock = DockStyle.Bottom;
             // containerPanel1 is assigned Fill last, but the space it fills is decided by its
             // place in the Controls collection, not by the order of these four assignments.
             containerPanel1.Dock = DockStyle.Fill;

             // Only mainWizardPanel is returned. As in the first wizard, it is placed at (10, 10)
             // with no Dock or Anchor of its own.
             return mainWizardPanel;
         }


        /// <summary>
        /// Builds the first login layout: a 374x268 panel with a title strip, a textured content
        /// area holding the image, instruction text and two fields, and a bottom strip holding
        /// Login and Cancel. Returns the outer panel.
        /// </summary>
        public static Control CreateLoginControls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // The Password label spans y 122 to 146 and its edit box y 124 to 144, so the 20 px
            // field sits 2 px inside the 24 px label at top and bottom. The label runs from x 137
            // to 338, under the field at 196 to 336. The field is in front because it is added to
            // containerPanel1 first.
            Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPassword", designerHost, referenceService)) as Label;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(137, 122);
            label1.Name = "lblPassword";
            label1.Size = new System.Drawing.Size(201, 24);
            label1.Style.BackColor = System.Drawing.Color.Transparent;
            label1.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            label1.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            label1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label1.Style.ForeColor = System.Drawing.Color.White;
            // lblPassword and lblUsername both carry TabIndex 7. With TabStop false on each, the
            // Tab key passes over both.
            label1.TabIndex = 7;
            label1.TabStop = false;
            label1.Text = "Password:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblUsername", designerHost, referenceService)) as Label;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.White;
            // The Username label spans y 90 to 114 around its field at y 92 to 112, the same 2 px
            // inset as the password row. Both labels end at x 338, 2 px right of the fields' right
            // edge at 336.
            label2.Location = new System.Drawing.Point(134, 90);
            label2.Name = "lblUsername";
            label2.Size = new System.Drawing.Size(204, 24);
            label2.Style.BackColor = System.Drawing.Color.Transparent;
            label2.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            label2.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            label2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label2.Style.ForeColor = System.Drawing.Color.White;
            label2.TabIndex = 7;
            label2.TabStop = false;
            label2.Text = "Username:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnLogin", designerHost, referenceService)) as Button;
            // Anchor is set here, before the button is parented, unlike the wizards. The anchor
            // margins are taken once the button is added to mainLoginPanel.
            button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // Login returns DialogResult.OK, so it closes a modal form with a positive result.
            // Cancel returns Cancel.
            button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            // The buttons sit at y 238 in the 36 px bottom strip, which runs from 232 to 268. That
            // centres the 24 px buttons with 6 px above and below. Login's right edge is 282 and
            // Cancel starts at 290, an 8 px gap.
            button1.Location = new System.Drawing.Point(206, 238);
            button1.Name = "btnLogin";
            button1.Size = new System.Drawing.Size(76, 24);
            button1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // Login has TabIndex 0 and Cancel 1 among mainLoginPanel's children, both below
            // containerPanel1's 7, so tabbing reaches the buttons before the fields inside the
            // content area.
            button1.TabIndex = 0;
            button1.Text = "Login";

            Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("btnCancel", designerHost, referenceService)) as Button;
            button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Cancel spans x 290 to 366, ending 8 px before the panel's 374 px right edge.
            button2.Location = new System.Drawing.Point(290, 238);
            button2.Name = "btnCancel";
            button2.Size = new System.Drawing.Size(76, 24);
            button2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button2.TabIndex = 1;
            button2.Text = "Cancel";

            EditBox editbox1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtPassword", designerHost, referenceService)) as EditBox;
            editbox1.HintText = "";
            // The password field spans x 196 to 336 and y 124 to 144, 12 px below the username
            // field at 92 to 112, so the two rows are 32 px apart.
            editbox1.Location = new System.Drawing.Point(196, 124);
            editbox1.Name = "txtPassword";
            // The password character and the Wingdings font go together: the character is shown in
            // that font. Changing either one changes what is drawn for each typed character.
            editbox1.PasswordChar = 'l';
            editbox1.Size = new System.Drawing.Size(140, 20);
            // Each edit box is tied to the label placed beside it: the password field to
            // lblPassword here and the username field to lblUsername below. Both labels are added
            // to containerPanel1 together with their fields.
            editbox1.StickyLabel.LabelControl = label1;
            editbox1.Style.BackColor = System.Drawing.Color.LightCyan;
            editbox1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            // This font takes explicit unit and character-set arguments, like the other
            // symbol-font edit box in the second login layout.
            editbox1.Style.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            // Tab order goes username (0), then password (1), which matches their order from top
            // to bottom.
            editbox1.TabIndex = 1;

            EditBox editbox2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtUsername", designerHost, referenceService)) as EditBox;
            editbox2.HintText = "";
            editbox2.Location = new System.Drawing.Point(196, 92);
            editbox2.Name = "txtUsername";
            editbox2.Size = new System.Drawing.Size(140, 20);
            editbox2.StickyLabel.LabelControl = label2;
            editbox2.Style.BackColor = System.Drawing.Color.LightCyan;
            editbox2.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(85)))), ((int)(((byte)(180)))));
            // The username field uses the regular font. Only the password field uses the Wingdings
            // font set above.
            editbox2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editbox2.TabIndex = 0;

            Label label3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblDescription", designerHost, referenceService)) as Label;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.White;
            // The description spans x 128 to 364 and y 24 to 76. That leaves 10 px to the right
            // edge of the 374 px content area and 14 px above the username label at y 90.
            label3.Location = new System.Drawing.Point(128, 24);
            label3.Name = "lblDescription";
            label3.Size = new System.Drawing.Size(236, 52);
            label3.Style.BackColor = System.Drawing.Color.Transparent;
            label3.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
            label3.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            label3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label3.Style.ForeColor = System.Drawing.Color.White;
            label3.TabIndex = 8;
            label3.TabStop = false;
            label3.Text = "This is a template for login form. Enter your application login instructions here.";


            // A vertical divider at x 112 separates the image column from the text column. It has
            // no Dock, so its 198 px height is fixed until the anchor below stretches it.
            Divider divider1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider3", designerHost, referenceService)) as Divider;
            divider1.Location = new System.Drawing.Point(112, 4);
            divider1.Name = "divider3";
            divider1.Orientation = PCComponents.DividerOrientation.Vertical;
            // The vertical divider runs from y 4 to 202. The top docked divider takes y 0 to 2 and
            // the bottom one y 202 to 204, so this line starts 2 px below the top line and ends
            // where the bottom line begins.
            divider1.Size = new System.Drawing.Size(4, 198);
            divider1.Style.FadeColor = System.Drawing.Color.Transparent;
            divider1.Style.LineColor = System.Drawing.Color.LightCyan;
            divider1.Style.Fading = PCComponents.DividerFading.CenterFade;
            divider1.Style.Size = 1;
            divider1.TabIndex = 2;
            divider1.TabStop = false;
            
            Divider divider2 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider2", designerHost, referenceService)) as Divider;
            divider2.Dock = System.Windows.Forms.DockStyle.Bottom;
            // Inside the 204 px high content area, a 2 px bottom-docked divider occupies y 202 to
            // 204, which gives the Location of 202.
            divider2.Location = new System.Drawing.Point(0, 202);
            divider2.Name = "divider2";
            divider2.Size = new System.Drawing.Size(374, 2);
            divider2.Style.Fading = PCComponents.DividerFading.CenterFade;
            divider2.Style.FadeColor = System.Drawing.Color.Transparent;
            divider2.Style.LineColor = System.Drawing.Color.LightCyan;
            divider2.TabIndex = 1;
            divider2.TabStop = false;

            
            Divider divider3 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService)) as Divider;
            divider3.Dock = System.Windows.Forms.DockStyle.Top;
            divider3.Location = new System.Drawing.Point(0, 0);
            divider3.Name = "divider1";
            divider3.Size = new System.Drawing.Size(374, 2);
            divider3.Style.Fading = PCComponents.DividerFading.CenterFade;
            divider3.Style.FadeColor = System.Drawing.Color.Transparent;
            divider3.Style.LineColor = System.Drawing.Color.LightCyan;
            divider3.TabIndex = 0;
            divider3.TabStop = false;


            // The rounded 64x64 box is the frame behind pictureBox1. pictureBox1 is 48x48 and
            // placed at (32, 36), which is 8 px in from this box's corner at (24, 28), so the
            // picture is centred in it.
            Label lblPicture = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPicture", designerHost, referenceService)) as Label;
            lblPicture.BackColor = System.Drawing.Color.Transparent;
            lblPicture.ForeColor = System.Drawing.Color.Black;
            // lblPicture sets no Text, so the frame shows only its fill and border, with the
            // picture drawn in front of it.
            lblPicture.Location = new System.Drawing.Point(24, 28);
            lblPicture.Name = "lblPicture";
            lblPicture.Size = new System.Drawing.Size(64, 64);
            lblPicture.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            lblPicture.Style.BorderColor = System.Drawing.Color.LightCyan;
            lblPicture.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            lblPicture.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lblPicture.Style.Shape = ObriRex.EntrySet.Shape.Rounded;
            lblPicture.TabIndex = 6;
            lblPicture.TabStop = false;

            Header headerBottom = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBottom", designerHost, referenceService)) as Header;

            headerBottom.BackColor = System.Drawing.Color.Transparent;
            // Docked to the bottom of the 268 px panel, the 36 px strip covers y 232 to 268, which
            // is the Location given here.
            headerBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            headerBottom.Image = null;
            headerBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerBottom.Location = new System.Drawing.Point(0, 232);
            headerBottom.Name = "headerBottom";
            headerBottom.Size = new System.Drawing.Size(374, 36);
            headerBottom.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            headerBottom.Style.BorderBottom.Width = 0;
            headerBottom.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBottom.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBottom.Style.BorderLeft.Width = 0;
            headerBottom.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBottom.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            headerBottom.Style.BorderRight.Width = 0;
            headerBottom.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBottom.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            headerBottom.Style.BorderTop.Width = 0;
            headerBottom.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            headerBottom.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            // headerBottom's TabIndex 6 and lblPicture's 6 belong to different parents, so the two
            // values never compete in tab order.
            headerBottom.TabIndex = 6;
            headerBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Header headerTop = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerTop", designerHost, referenceService)) as Header;
            headerTop.BackColor = System.Drawing.Color.Transparent;
            headerTop.Dock = System.Windows.Forms.DockStyle.Top;
            headerTop.Image = null;
            headerTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerTop.Location = new System.Drawing.Point(0, 0);
            headerTop.Name = "headerTop";
            // The login title strip is 28 px high, taller than the wizards' 20 px strips, so
            // containerPanel1 starts at y 28.
            headerTop.Size = new System.Drawing.Size(374, 28);
            headerTop.Style.BorderBottom.Width = 0;
            headerTop.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerTop.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerTop.Style.BorderLeft.Width = 0;
            headerTop.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerTop.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            headerTop.Style.BorderRight.Width = 0;
            headerTop.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerTop.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            headerTop.Style.BorderTop.Width = 0;
            // Like the first wizard's title, this header leaves Style.BackColor and FillStyle
            // unset and gives only the bold font, the text and the alignment.
            headerTop.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerTop.TabIndex = 5;
            headerTop.Text = "Login to My Application";
            headerTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            PictureBox pictureBox1 = designerHost.CreateComponent(typeof(PictureBox), FormTemplateFactory.GenerateNewName("pictureBox1", designerHost, referenceService)) as PictureBox;
            
            // The picture box's BackColor equals lblPicture's Style.BackColor, so any transparent
            // pixels in the image show the same colour as the frame around it.
            pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            // Image.FromStream expects the stream to stay open as long as the image is in use. The
            // stream returned here is not disposed in this method.
            pictureBox1.Image = System.Drawing.Image.FromStream((Common.Helper.GetResourceStream("Users3.png")));
            pictureBox1.Location = new System.Drawing.Point(32, 36);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(48, 48);
            // StretchImage scales the resource to exactly 48x48, so the image size does not affect
            // the layout.
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // The picture box and the frame use TabIndex 3 and 6, with TabStop false on both, so
            // neither takes focus.
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;

            // The seed passed to GenerateNewName is containerPanel, while Name is set to
            // containerPanel1 further down, whatever name was generated.
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel", designerHost, referenceService)) as ContainerPanel;
            // A new style object is built, filled in below, and assigned as a whole, instead of
            // editing containerPanel1.Style in place as the other methods do.
            PCComponents.ContainerPanelStyle style = new PCComponents.ContainerPanelStyle();
            
            containerPanel1.Border = PCComponents.ContainerPanelBorder.Left | PCComponents.ContainerPanelBorder.Right | PCComponents.ContainerPanelBorder.Top | PCComponents.ContainerPanelBorder.Bottom;
            // pictureBox1 is added first so it sits above lblPicture, which is added last, in the
            // z-order. Otherwise the frame would cover the image.
            containerPanel1.Controls.Add(pictureBox1);
            // The two edit boxes are each added before their labels, which puts each field in
            // front of the label that extends under it.
            containerPanel1.Controls.Add(editbox1);
            containerPanel1.Controls.Add(label1);
            containerPanel1.Controls.Add(editbox2);
            containerPanel1.Controls.Add(label2);
            containerPanel1.Controls.Add(label3);
            // Of the three dividers, divider3 (Name divider1) is added after divider2, so it is
            // docked first and takes the top edge. divider2 then takes the bottom edge. The
            // vertical divider1 has no Dock and keeps its own coordinates.
            containerPanel1.Controls.Add(divider1);
            containerPanel1.Controls.Add(divider2);
            containerPanel1.Controls.Add(divider3);
            containerPanel1.Controls.Add(lblPicture);
            containerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // With Fill, the layout engine places the content area between headerTop (0 to 28) and
            // headerBottom (232 to 268). The Location y of 28 is that result.
            containerPanel1.Location = new System.Drawing.Point(0, 28);
            containerPanel1.Name = "containerPanel1";
            // The size matches the result of docking: 268 − 28 top − 36 bottom = 204.
            containerPanel1.Size = new System.Drawing.Size(374, 204);
            style.BackColor = System.Drawing.Color.CornflowerBlue;
            style.FadeColor = System.Drawing.Color.RoyalBlue;
            style.FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
            // Assigning the style replaces whatever style the component was created with. Any
            // setting not copied into the new object is reset to that object's defaults.
            containerPanel1.Style = style;
            containerPanel1.TabIndex = 7;
            containerPanel1.Text = "containerPanel1";

            Panel mainLoginPanel = designerHost.CreateComponent(typeof(Panel), FormTemplateFactory.GenerateNewName("mainLoginPanel", designerHost, referenceService)) as Panel;
            mainLoginPanel.Location = new System.Drawing.Point(10, 10);
            mainLoginPanel.Size = new System.Drawing.Size(374, 268);
            // headerTop is added last, so it docks first at the top. headerBottom docks to the
            // bottom, and containerPanel1, added before both, fills the space between them.
            mainLoginPanel.Controls.Add(button1);
            mainLoginPanel.Controls.Add(button2);
            mainLoginPanel.Controls.Add(containerPanel1);
            // headerBottom is added after both buttons, which puts it behind them in z-order, so
            // the strip covering y 232 to 268 is drawn under Login and Cancel.
            mainLoginPanel.Controls.Add(headerBottom);
            mainLoginPanel.Controls.Add(headerTop);


            // Anchoring
            editbox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // The two fields widen with the form and keep their distance from the bottom edge.
            // This is anchored differently from the second login, which keeps the fields tied to
            // the top.
            editbox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // The description stretches in both directions, so its text can wrap into the extra
            // space.
            label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // The vertical divider keeps its x position and grows with the height of the content
            // area.
            divider1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;

            // Anchors above go only to the fields, the description and the vertical divider; the
            // labels get none in this method. As with the wizards, only the outer panel is
            // returned, placed at (10, 10) with no Dock or Anchor.
            return mainLoginPanel;
        }

        /// <summary>
        /// Builds the second login layout: a white 348x214 panel whose bottom 48 px strip holds the
        /// buttons. Unlike the other three methods, it returns the content panel itself with no
        /// outer Panel, and that panel has no Dock value.
        /// </summary>
        public static Control CreateLogin2Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Most labels here set only colour and text and leave Style at its defaults. The label
            // at the top of the panel is the only one with its own font.
            Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblUsername", designerHost, referenceService)) as Label;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.Black;
            // The Username label spans y 86 to 110 and x 78 to 306, around its field at y 88 to
            // 108 and x 140 to 304, with 2 px to spare at top, bottom and right.
            label1.Location = new System.Drawing.Point(78, 86);
            label1.Name = "lblUsername";
            label1.Size = new System.Drawing.Size(228, 24);
            label1.TabIndex = 9;
            label1.TabStop = false;
            label1.Text = "Username:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("lblPassword", designerHost, referenceService)) as Label;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.Black;
            // The Password label spans y 118 to 142 and x 81 to 306, around its field at y 120 to
            // 140. The two rows are 32 px apart, as in the first login.
            label2.Location = new System.Drawing.Point(81, 118);
            label2.Name = "lblPassword";
            label2.Size = new System.Drawing.Size(225, 24);
            // lblPassword's TabIndex 8 and lblUsername's 9 both have TabStop false, so neither
            // label sits between the fields in tab order.
            label2.TabIndex = 8;
            label2.TabStop = false;
            label2.Text = "Password:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            EditBox editbox1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtPassword", designerHost, referenceService)) as EditBox;
            editbox1.HintText = "";
            editbox1.Location = new System.Drawing.Point(140, 120);
            editbox1.Name = "txtPassword";
            // The password field uses the same character and symbol font pairing as the first
            // login layout.
            editbox1.PasswordChar = 'l';
            editbox1.Size = new System.Drawing.Size(164, 20);
            // The password field is bound to lblPassword and the username field below to
            // lblUsername. All four are children of containerPanel1.
            editbox1.StickyLabel.LabelControl = label2;
            // The white field backgrounds match containerPanel1's white Style.BackColor.
            editbox1.Style.BackColor = System.Drawing.Color.White;
            editbox1.Style.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            // TabIndex 7 for the password and 6 for the username keep username first, even though
            // both values are higher than in the other layouts.
            editbox1.TabIndex = 7;

            EditBox editbox2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("txtUsername", designerHost, referenceService)) as EditBox;
            editbox2.HintText = "";
            editbox2.Location = new System.Drawing.Point(140, 88);
            editbox2.Name = "txtUsername";
            editbox2.Size = new System.Drawing.Size(164, 20);
            editbox2.StickyLabel.LabelControl = label1;
            editbox2.Style.BackColor = System.Drawing.Color.White;
            // Only the username field sets FillStyle.Flat. The password field leaves FillStyle at
            // its default.
            editbox2.Style.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            editbox2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editbox2.TabIndex = 6;

            Label label3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as Label;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.Black;
            // The description spans x 76 to 344 and y 36 to 68, 4 px inside the 348 px width and
            // 18 px above the username label at y 86.
            label3.Location = new System.Drawing.Point(76, 36);
            label3.Name = "label2";
            label3.Size = new System.Drawing.Size(268, 32);
            label3.TabIndex = 5;
            label3.TabStop = false;
            label3.Text = "This is a template for login form. Enter your application login instructions here.";

            Label label4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.ForeColor = System.Drawing.Color.DodgerBlue;
            // The title starts at x 76, 12 px right of the picture, which ends at 64 (16 + 48). It
            // ends at x 336, 12 px from the right edge.
            label4.Location = new System.Drawing.Point(76, 8);
            label4.Name = "label1";
            label4.Size = new System.Drawing.Size(260, 24);
            // This is the only label in the method with a Style.Font. The others draw with the
            // default style font.
            label4.Style.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label4.Style.ForeColor = System.Drawing.Color.DodgerBlue;
            label4.TabIndex = 4;
            label4.TabStop = false;
            label4.Text = "Login to My Application";

            PictureBox pictureBox1 = designerHost.CreateComponent(typeof(PictureBox), FormTemplateFactory.GenerateNewName("pictureBox1", designerHost, referenceService)) as PictureBox;

            // Image.FromStream throws ArgumentException when the stream holds no valid image. That
            // ends the method before anything is returned, and the components already created are
            // not removed from the designer host here.
            pictureBox1.Image = System.Drawing.Image.FromStream((Common.Helper.GetResourceStream("Users3.png")));
            pictureBox1.Location = new System.Drawing.Point(16, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(48, 48);
            // AutoSize makes the picture box take the image's own dimensions, so the 48x48 given
            // here holds only if the resource is that size.
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;

            // This layout names its buttons buttonCancel and buttonYes rather than btnCancel and
            // btnLogin, so code that looks controls up by Name must use these names.
            Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Cancel spans x 260 to 336, 12 px from the 348 px right edge, and Login spans 176 to
            // 252, 8 px before Cancel. At y 12, the 24 px buttons have 12 px above and 12 px below
            // inside the 48 px strip.
            button2.Location = new System.Drawing.Point(260, 12);
            button2.Name = "buttonCancel";
            button2.Size = new System.Drawing.Size(76, 24);
            // Login's TabIndex 14 comes before Cancel's 16 inside the button strip, so Login is
            // reached first.
            button2.TabIndex = 16;
            button2.Text = "Cancel";

            Button buttonYes = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonYes", designerHost, referenceService)) as Button;
            // This button returns DialogResult.Yes rather than OK, while its caption reads Login.
            // Code that checks the dialog's result must test for Yes.
            buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            buttonYes.Location = new System.Drawing.Point(176, 12);
            buttonYes.Name = "buttonYes";
            buttonYes.Size = new System.Drawing.Size(76, 24);
            buttonYes.TabIndex = 14;
            buttonYes.Text = "Login";

            // The button strip is a ContainerPanel docked to the bottom of containerPanel1. It has
            // only a top border, which draws the line separating it from the fields.
            ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelButtons", designerHost, referenceService)) as ContainerPanel;
            containerPanel2.Border = PCComponents.ContainerPanelBorder.Top;
            containerPanel2.Controls.Add(button2);
            containerPanel2.Controls.Add(buttonYes);
            containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            // The Location follows from docking: 214 − 48 = 166.
            containerPanel2.Location = new System.Drawing.Point(0, 166);
            containerPanel2.Name = "containerPanelButtons";
            containerPanel2.Size = new System.Drawing.Size(348, 48);
            containerPanel2.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            // containerPanelButtons has TabIndex 0, below the username (6) and password (7)
            // fields, so among containerPanel1's children tabbing reaches the buttons before the
            // fields.
            containerPanel2.TabIndex = 0;
            containerPanel2.Text = "containerPanelButtons";


            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
            // containerPanel1 is the root here and has no Dock, so its 348x214 size stays fixed
            // until the caller changes it. The button strip docks within it.
            containerPanel1.Border = PCComponents.ContainerPanelBorder.Left | PCComponents.ContainerPanelBorder.Right | PCComponents.ContainerPanelBorder.Top | PCComponents.ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(editbox1);
            containerPanel1.Controls.Add(label2);
            containerPanel1.Controls.Add(editbox2);
            containerPanel1.Controls.Add(label1);
            containerPanel1.Controls.Add(label3);
            containerPanel1.Controls.Add(label4);
            containerPanel1.Controls.Add(pictureBox1);
            // containerPanel2 is added last, so it docks first and takes the bottom. The other
            // children are not docked, so their order matters only for z-order.
            containerPanel1.Controls.Add(containerPanel2);
            // Location (0, 0) differs from the (10, 10) offset used by the other three layouts.
            containerPanel1.Location = new System.Drawing.Point(0, 0);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(348, 214);
            containerPanel1.Style.BackColor = System.Drawing.Color.White;
            containerPanel1.TabIndex = 3;
            containerPanel1.Text = "containerPanel1";

            // Anchoring
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Both buttons are anchored Top|Right inside the bottom-docked strip, whose height
            // stays 48. Widening keeps them 12 px from the right edge, and their y of 12 does not
            // change.
            buttonYes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The title keeps its top edge and stretches sideways, holding its 12 px right margin
            // as the panel widens.
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The description text stretches in every direction and takes any extra height when
            // the panel grows.
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Both fields stay tied to the top and widen with the panel, keeping their sticky
            // labels in place on the left.
            editbox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editbox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // The content panel itself is returned, so the caller receives a ContainerPanel with
            // no surrounding Panel and no offset from its parent's corner.
            return containerPanel1;
        }
    }
}
