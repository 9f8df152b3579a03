/*
 * Builds a ready-made issue-entry layout on a design surface and returns its root panel.
 * CreateBusinessIssueForm1Controls first asks the designer host to create all 25 components, each
 * under a name from FormTemplateFactory.GenerateNewName. Only after that does it set their
 * properties, so any component can refer to any other. Ten inputs sit in two columns, and each is
 * paired with its caption label through a StickyLabel. A header is docked at the top and a footer
 * panel holding Save and Cancel is docked at the bottom. Every component except the root goes into
 * exactly one Controls collection, so the returned outer panel carries the whole tree.
 */
using ObriRex.EntrySet.Controls.FormManagerInternal;
using System.Drawing;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// This class contains the methods for generating form templates for each business object type.
    /// </summary>
    internal partial class FormTemplateFactorySmallBusiness
    {

        /// <summary>
        /// Needs a live IDesignerHost, because every component is made by
        /// designerHost.CreateComponent rather than by new, so each one is created through the
        /// host. referenceService is never used directly here; it is only passed on to
        /// GenerateNewName with each base name. The result is the outer ContainerPanel, 560 by 298
        /// pixels, and nothing in this method attaches it to a form or another parent.
        /// </summary>
        public static System.Windows.Forms.Control CreateBusinessIssueForm1Controls(IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
        {

            #region ComponentDeclaration

            // Each CreateComponent call receives a type and a generated name, and its IComponent
            // result is cast to the same type given to typeof, so each cast matches the created
            // object. The outer panel is created first but configured after the labels, and it is
            // the value returned at the end.
            ContainerPanel containerPanelAssetForm = ((ContainerPanel) designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelInfoForm", designerHost, referenceService)));
            // The footer strip. It later receives both buttons and is docked to the bottom of the
            // root panel.
            ContainerPanel containerPanel2 = ((ContainerPanel) designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)));
            // Label is not the System.Windows.Forms type here. That namespace is not imported, and
            // every WinForms type in this file is written out in full, so Label, Button, ComboBox
            // and their style classes come from the enclosing namespaces. The ten labels are
            // captions only, one per input.
            Label labelEmail = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)));
            Label labelSummary = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSummary", designerHost, referenceService)));
            Label labelProject = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProject", designerHost, referenceService)));
            Label labelSubject = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSubject", designerHost, referenceService)));
            Label labelDescription = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService)));
            Label labelName = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)));
            Label labelOwner = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelOwner", designerHost, referenceService)));
            Label labelResolution = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelResolution", designerHost, referenceService)));
            Label labelPriority = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPriority", designerHost, referenceService)));
            Label labelStatus = ((Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelStatus", designerHost, referenceService)));
            // Seven text inputs. Only editBoxDescription is made multiline further down; the rest
            // stay single-line and 20 pixels high.
            EditBox editBoxSummary = ((EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSummary", designerHost, referenceService)));
            EditBox editBoxDescription = ((EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDescription", designerHost, referenceService)));
            EditBox editBoxEmail = ((EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)));
            EditBox editBoxOwner = ((EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxOwner", designerHost, referenceService)));
            EditBox editBoxSubject = ((EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSubject", designerHost, referenceService)));
            EditBox editBoxName = ((EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)));
            EditBox editBoxProject = ((EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProject", designerHost, referenceService)));
            // The three drop-downs that, with editBoxOwner, form the right-hand column.
            ComboBox comboBoxStatus = ((ComboBox) designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxStatus", designerHost, referenceService)));
            ComboBox comboBoxPriority = ((ComboBox) designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxPriority", designerHost, referenceService)));
            ComboBox comboBoxResolution = ((ComboBox) designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxResolution", designerHost, referenceService)));
            // The title strip docked across the top of the root.
            Header header1 = ((Header) designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)));
            // Both buttons are created here with the rest but are added to containerPanel2, not to
            // the root.
            Button buttonCancel = ((Button) designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)));
            Button buttonSave = ((Button) designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)));
            #endregion

            #region ComponentPropertySetting

            
            // 
            // labelEmail
            // 
            labelEmail.BackColor = System.Drawing.Color.Transparent;
            // Each label sets ForeColor on the control and also a ForeColor in its LabelStyle.
            // Here the two differ (Black on the control, DimGray in the style); for labelProject,
            // labelSubject and labelName both are DimGray.
            labelEmail.ForeColor = System.Drawing.Color.Black;
            // Every left-column label ends at x = 328, the right edge of the edit boxes. Here 36 +
            // 292 = 328, while the edit box spans 72 + 256 = 328. So each label starts left of its
            // box and overlaps it horizontally, and its text is drawn MiddleLeft from the label's
            // own x.
            labelEmail.Location = new System.Drawing.Point(36, 216);
            labelEmail.Name = "labelEmail";
            labelEmail.Size = new System.Drawing.Size(292, 20);
            // Each label gets its own new LabelStyle, with the same 8.25 point Microsoft Sans
            // Serif font and DimGray colour repeated, so changing one label's style object leaves
            // the others untouched.
            LabelStyle labelEmail_Style = new LabelStyle();
            labelEmail_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelEmail_Style.ForeColor = System.Drawing.Color.DimGray;
            labelEmail.Style = labelEmail_Style;
            
            // TabStop is set to false on the next line, so tab never stops on a label. These
            // TabIndex values (37, 42, 10 and so on) therefore play no part in the input order.
            labelEmail.TabIndex = 37;
            labelEmail.TabStop = false;
            labelEmail.Text = "Email:";
            labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSummary
            // 
            labelSummary.BackColor = System.Drawing.Color.Transparent;
            labelSummary.ForeColor = System.Drawing.Color.Black;
            // Summary row at y = 68, the second of the rows spaced 24 pixels apart (44, 68, 92,
            // 116). 18 + 310 = 328 keeps the shared right edge.
            labelSummary.Location = new System.Drawing.Point(18, 68);
            labelSummary.Name = "labelSummary";
            labelSummary.Size = new System.Drawing.Size(310, 20);
            LabelStyle labelSummary_Style = new LabelStyle();
            labelSummary_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelSummary_Style.ForeColor = System.Drawing.Color.DimGray;
            labelSummary.Style = labelSummary_Style;
            
            labelSummary.TabIndex = 42;
            labelSummary.TabStop = false;
            labelSummary.Text = "Summary:";
            labelSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelProject
            // 
            labelProject.BackColor = System.Drawing.Color.Transparent;
            labelProject.ForeColor = System.Drawing.Color.DimGray;
            // Project row at y = 92; 28 + 300 = 328.
            labelProject.Location = new System.Drawing.Point(28, 92);
            labelProject.Name = "labelProject";
            labelProject.Size = new System.Drawing.Size(300, 20);
            LabelStyle labelProject_Style = new LabelStyle();
            labelProject_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelProject_Style.ForeColor = System.Drawing.Color.DimGray;
            labelProject.Style = labelProject_Style;
            labelProject.TabIndex = 10;
            labelProject.TabStop = false;
            labelProject.Text = "Project:";
            labelProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSubject
            // 
            labelSubject.BackColor = System.Drawing.Color.Transparent;
            labelSubject.ForeColor = System.Drawing.Color.DimGray;
            // The Subject row is the top row at y = 44, which is 12 pixels below the bottom of the
            // 32-pixel header. 25 + 303 = 328.
            labelSubject.Location = new System.Drawing.Point(25, 44);
            labelSubject.Name = "labelSubject";
            labelSubject.Size = new System.Drawing.Size(303, 20);
            LabelStyle labelSubject_Style = new LabelStyle();
            labelSubject_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelSubject_Style.ForeColor = System.Drawing.Color.DimGray;
            labelSubject.Style = labelSubject_Style;
            
            labelSubject.TabIndex = 7;
            labelSubject.TabStop = false;
            labelSubject.Text = "Subject:";
            labelSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDescription
            // 
            labelDescription.BackColor = System.Drawing.Color.Transparent;
            labelDescription.ForeColor = System.Drawing.Color.Black;
            // This label is 8 + 320 = 328 wide. It is also 72 high, matching the multiline
            // editBoxDescription at the same y, so MiddleLeft puts the caption at the vertical
            // middle of that taller box (116 + 36 = 152).
            labelDescription.Location = new System.Drawing.Point(8, 116);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new System.Drawing.Size(320, 72);
            LabelStyle labelDescription_Style = new LabelStyle();
            labelDescription_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelDescription_Style.ForeColor = System.Drawing.Color.DimGray;
            labelDescription.Style = labelDescription_Style;
            
            labelDescription.TabIndex = 40;
            labelDescription.TabStop = false;
            labelDescription.Text = "Description:";
            labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            labelName.BackColor = System.Drawing.Color.Transparent;
            labelName.ForeColor = System.Drawing.Color.DimGray;
            // Name row at y = 192. The Description box ends at 116 + 72 = 188, which leaves the
            // same 4-pixel gap found between the 20-high rows (44 + 20 = 64, next row at 68).
            labelName.Location = new System.Drawing.Point(33, 192);
            labelName.Name = "labelName";
            labelName.Size = new System.Drawing.Size(295, 20);
            LabelStyle labelName_Style = new LabelStyle();
            labelName_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelName_Style.ForeColor = System.Drawing.Color.DimGray;
            labelName.Style = labelName_Style;
            
            labelName.TabIndex = 9;
            labelName.TabStop = false;
            labelName.Text = "Name:";
            labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOwner
            // 
            labelOwner.BackColor = System.Drawing.Color.Transparent;
            labelOwner.ForeColor = System.Drawing.Color.Black;
            // Every right-column label ends at x = 548, the right edge of the right-column inputs
            // (404 + 144 = 548); here 362 + 186 = 548. That leaves 12 pixels to the root's 560
            // width, the same margin the Cancel button keeps in the footer.
            labelOwner.Location = new System.Drawing.Point(362, 92);
            labelOwner.Name = "labelOwner";
            labelOwner.Size = new System.Drawing.Size(186, 20);
            LabelStyle labelOwner_Style = new LabelStyle();
            labelOwner_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelOwner_Style.ForeColor = System.Drawing.Color.DimGray;
            labelOwner.Style = labelOwner_Style;
            
            labelOwner.TabIndex = 35;
            labelOwner.TabStop = false;
            labelOwner.Text = "Owner:";
            labelOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelResolution
            // 
            labelResolution.BackColor = System.Drawing.Color.Transparent;
            labelResolution.ForeColor = System.Drawing.Color.Black;
            // labelResolution starts farther left than the other right-column labels, 343 + 205 =
            // 548, and still ends at the shared edge. Its row y = 116 matches the top of the
            // Description box.
            labelResolution.Location = new System.Drawing.Point(343, 116);
            labelResolution.Name = "labelResolution";
            labelResolution.Size = new System.Drawing.Size(205, 20);
            LabelStyle labelResolution_Style = new LabelStyle();
            labelResolution_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelResolution_Style.ForeColor = System.Drawing.Color.DimGray;
            labelResolution.Style = labelResolution_Style;
            
            labelResolution.TabIndex = 48;
            labelResolution.TabStop = false;
            labelResolution.Text = "Resolution:";
            labelResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPriority
            // 
            labelPriority.BackColor = System.Drawing.Color.Transparent;
            labelPriority.ForeColor = System.Drawing.Color.Black;
            // Priority row at y = 68, beside Summary; 362 + 186 = 548.
            labelPriority.Location = new System.Drawing.Point(362, 68);
            labelPriority.Name = "labelPriority";
            labelPriority.Size = new System.Drawing.Size(186, 20);
            LabelStyle labelPriority_Style = new LabelStyle();
            labelPriority_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPriority_Style.ForeColor = System.Drawing.Color.DimGray;
            labelPriority.Style = labelPriority_Style;
            
            labelPriority.TabIndex = 47;
            labelPriority.TabStop = false;
            labelPriority.Text = "Priority:";
            labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            labelStatus.BackColor = System.Drawing.Color.Transparent;
            labelStatus.ForeColor = System.Drawing.Color.Black;
            // Status row at y = 44, beside Subject; 363 + 185 = 548.
            labelStatus.Location = new System.Drawing.Point(363, 44);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(185, 20);
            LabelStyle labelStatus_Style = new LabelStyle();
            labelStatus_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStatus_Style.ForeColor = System.Drawing.Color.DimGray;
            labelStatus.Style = labelStatus_Style;
            
            labelStatus.TabIndex = 46;
            labelStatus.TabStop = false;
            labelStatus.Text = "Status:";
            labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // containerPanelAssetForm
            // 
            containerPanelAssetForm.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // The root receives every input, every label, the header and the footer panel. The two
            // buttons are left out because they belong to containerPanel2. Counting the adds, 22
            // children here plus 2 in the footer cover each of the 25 created components except
            // the root itself, each added exactly once.
            containerPanelAssetForm.Controls.Add(editBoxEmail);
            containerPanelAssetForm.Controls.Add(editBoxSummary);
            containerPanelAssetForm.Controls.Add(editBoxName);
            containerPanelAssetForm.Controls.Add(editBoxSubject);
            containerPanelAssetForm.Controls.Add(editBoxProject);
            containerPanelAssetForm.Controls.Add(editBoxDescription);
            containerPanelAssetForm.Controls.Add(comboBoxResolution);
            containerPanelAssetForm.Controls.Add(editBoxOwner);
            containerPanelAssetForm.Controls.Add(comboBoxPriority);
            containerPanelAssetForm.Controls.Add(comboBoxStatus);
            containerPanelAssetForm.Controls.Add(labelResolution);
            containerPanelAssetForm.Controls.Add(labelPriority);
            containerPanelAssetForm.Controls.Add(labelStatus);
            containerPanelAssetForm.Controls.Add(labelProject);
            containerPanelAssetForm.Controls.Add(labelName);
            containerPanelAssetForm.Controls.Add(labelSubject);
            // header1 and containerPanel2 are docked further down, so their final bounds follow
            // the root's edges. All other children here keep the fixed Location values set for
            // them.
            containerPanelAssetForm.Controls.Add(header1);
            containerPanelAssetForm.Controls.Add(containerPanel2);
            containerPanelAssetForm.Controls.Add(labelOwner);
            containerPanelAssetForm.Controls.Add(labelEmail);
            containerPanelAssetForm.Controls.Add(labelDescription);
            containerPanelAssetForm.Controls.Add(labelSummary);
            // Root at the origin, 560 by 298. The header takes y 0 to 32 and the footer 258 to
            // 298. The lowest input row (Email, 216 + 20 = 236) ends 22 pixels above the footer.
            containerPanelAssetForm.Location = new System.Drawing.Point(0, 0);
            containerPanelAssetForm.Name = "containerPanelAssetForm";
            containerPanelAssetForm.Size = new System.Drawing.Size(560, 298);
            // A new ContainerPanelStyle with no properties set, so the root's look here comes only
            // from that style's defaults and the border flags above.
            ContainerPanelStyle containerPanelAssetForm_Style = new ContainerPanelStyle();

            containerPanelAssetForm.Style = containerPanelAssetForm_Style;
            containerPanelAssetForm.TabIndex = 3;
            // 
            // editBoxSummary
            // 
            editBoxSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // Every edit box sets Description to null and HintText to an empty string explicitly;
            // the combo boxes set only Description.
            editBoxSummary.Description = null;
            editBoxSummary.HintText = "";
            // Each edit box gets its own pair of Mark objects, each with its own new MarkStyle
            // left at defaults. No Mark or MarkStyle instance is shared between controls or
            // between the two sides.
            Mark editBoxSummary_LeftMark = new Mark();
            MarkStyle editBoxSummary_LeftMark_Style = new MarkStyle();

            editBoxSummary_LeftMark.Style = editBoxSummary_LeftMark_Style;
            editBoxSummary.LeftMark = editBoxSummary_LeftMark;
            // x = 72 is shared by every left-column input, and y = 68 places this box in the same
            // row as labelSummary.
            editBoxSummary.Location = new System.Drawing.Point(72, 68);
            editBoxSummary.Name = "editBoxSummary";
            Mark editBoxSummary_RightMark = new Mark();
            MarkStyle editBoxSummary_RightMark_Style = new MarkStyle();

            editBoxSummary_RightMark.Style = editBoxSummary_RightMark_Style;
            editBoxSummary.RightMark = editBoxSummary_RightMark;
            editBoxSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxSummary.Size = new System.Drawing.Size(256, 20);
            // StickyLabel ties this box to labelSummary. Each of the ten inputs gets its own
            // StickyLabel pointing at a different label, one to one, which works because every
            // label already exists from the declaration block.
            StickyLabel editBoxSummary_StickyLabel = new StickyLabel();

            editBoxSummary_StickyLabel.LabelControl = labelSummary;
            editBoxSummary.StickyLabel = editBoxSummary_StickyLabel;
            // The same values (white back, SteelBlue border, AliceBlue horizontal fade, 8.25 point
            // font) are repeated in a new EditBoxStyle for every edit box.
            EditBoxStyle editBoxSummary_Style = new EditBoxStyle();
            editBoxSummary_Style.BackColor = System.Drawing.Color.White;
            editBoxSummary_Style.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxSummary_Style.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxSummary_Style.FillStyle = FillStyle.HorizontalFading;
            editBoxSummary_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSummary.Style = editBoxSummary_Style;
            // Input tab order runs down the left column, then down the right: Subject 0, Summary
            // 1, Project 2, Description 3, Name 4, Email 5, Status 6, Priority 7, Owner 8,
            // Resolution 9.
            editBoxSummary.TabIndex = 1;
            // 
            // editBoxDescription
            // 
            editBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            editBoxDescription.Description = null;
            editBoxDescription.HintText = "";
            Mark editBoxDescription_LeftMark = new Mark();
            MarkStyle editBoxDescription_LeftMark_Style = new MarkStyle();

            editBoxDescription_LeftMark.Style = editBoxDescription_LeftMark_Style;
            editBoxDescription.LeftMark = editBoxDescription_LeftMark;
            editBoxDescription.Location = new System.Drawing.Point(72, 116);
            // Only this box is multiline. With a 72-pixel height it spans exactly three 24-pixel
            // row steps (116 to 188), and vertical scroll bars handle text longer than that.
            editBoxDescription.Multiline = true;
            editBoxDescription.Name = "editBoxDescription";
            Mark editBoxDescription_RightMark = new Mark();
            MarkStyle editBoxDescription_RightMark_Style = new MarkStyle();

            editBoxDescription_RightMark.Style = editBoxDescription_RightMark_Style;
            editBoxDescription.RightMark = editBoxDescription_RightMark;
            editBoxDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            editBoxDescription.Size = new System.Drawing.Size(256, 72);
            StickyLabel editBoxDescription_StickyLabel = new StickyLabel();

            editBoxDescription_StickyLabel.LabelControl = labelDescription;
            editBoxDescription.StickyLabel = editBoxDescription_StickyLabel;
            EditBoxStyle editBoxDescription_Style = new EditBoxStyle();
            editBoxDescription_Style.BackColor = System.Drawing.Color.White;
            editBoxDescription_Style.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxDescription_Style.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxDescription_Style.FillStyle = FillStyle.HorizontalFading;
            editBoxDescription_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxDescription.Style = editBoxDescription_Style;
            // TabIndex 3 follows Project (2) because Description sits directly below it at y =
            // 116.
            editBoxDescription.TabIndex = 3;
            // 
            // editBoxEmail
            // 
            editBoxEmail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            editBoxEmail.Description = null;
            editBoxEmail.HintText = "";


            Mark editBoxEmail_LeftMark = new Mark();
            MarkStyle editBoxEmail_LeftMark_Style = new MarkStyle();

            editBoxEmail_LeftMark.Style = editBoxEmail_LeftMark_Style;
            editBoxEmail.LeftMark = editBoxEmail_LeftMark;
            // Email is the lowest row at y = 216, 24 below Name at 192, and its TabIndex 5 ends
            // the left column.
            editBoxEmail.Location = new System.Drawing.Point(72, 216);
            editBoxEmail.Name = "editBoxEmail";
            Mark editBoxEmail_RightMark = new Mark();
            MarkStyle editBoxEmail_RightMark_Style = new MarkStyle();

            editBoxEmail_RightMark.Style = editBoxEmail_RightMark_Style;
            editBoxEmail.RightMark = editBoxEmail_RightMark;
            editBoxEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxEmail.Size = new System.Drawing.Size(256, 20);
            StickyLabel editBoxEmail_StickyLabel = new StickyLabel();

            editBoxEmail_StickyLabel.LabelControl = labelEmail;
            editBoxEmail.StickyLabel = editBoxEmail_StickyLabel;
            EditBoxStyle editBoxEmail_Style = new EditBoxStyle();
            editBoxEmail_Style.BackColor = System.Drawing.Color.White;
            editBoxEmail_Style.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxEmail_Style.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxEmail_Style.FillStyle = FillStyle.HorizontalFading;
            editBoxEmail_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxEmail.Style = editBoxEmail_Style;
            editBoxEmail.TabIndex = 5;
            // 
            // editBoxOwner
            // 
            editBoxOwner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            editBoxOwner.Description = null;
            editBoxOwner.HintText = "";
            Mark editBoxOwner_LeftMark = new Mark();
            MarkStyle editBoxOwner_LeftMark_Style = new MarkStyle();

            editBoxOwner_LeftMark.Style = editBoxOwner_LeftMark_Style;
            editBoxOwner.LeftMark = editBoxOwner_LeftMark;
            // Right column at x = 404, row y = 92, between Priority (68) and Resolution (116).
            editBoxOwner.Location = new System.Drawing.Point(404, 92);
            editBoxOwner.Name = "editBoxOwner";
            Mark editBoxOwner_RightMark = new Mark();
            MarkStyle editBoxOwner_RightMark_Style = new MarkStyle();

            editBoxOwner_RightMark.Style = editBoxOwner_RightMark_Style;
            editBoxOwner.RightMark = editBoxOwner_RightMark;
            editBoxOwner.RightToLeft = System.Windows.Forms.RightToLeft.No;


            editBoxOwner.Size = new System.Drawing.Size(144, 20);
            StickyLabel editBoxOwner_StickyLabel = new StickyLabel();
            editBoxOwner_StickyLabel.LabelControl = labelOwner;
            editBoxOwner.StickyLabel = editBoxOwner_StickyLabel;
            EditBoxStyle editBoxOwner_Style = new EditBoxStyle();
            editBoxOwner_Style.BackColor = System.Drawing.Color.White;
            editBoxOwner_Style.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxOwner_Style.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxOwner_Style.FillStyle = FillStyle.HorizontalFading;
            editBoxOwner_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxOwner.Style = editBoxOwner_Style;
            // TabIndex 8 places Owner between Priority (7) and Resolution (9), following its
            // vertical position rather than its control type.
            editBoxOwner.TabIndex = 8;
            // 
            // editBoxSubject
            // 
            editBoxSubject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            editBoxSubject.Description = null;
            editBoxSubject.HintText = "";
            Mark editBoxSubject_LeftMark = new Mark();
            MarkStyle editBoxSubject_LeftMark_Style = new MarkStyle();

            editBoxSubject_LeftMark.Style = editBoxSubject_LeftMark_Style;
            editBoxSubject.LeftMark = editBoxSubject_LeftMark;
            // Top-left input at (72, 44), and TabIndex 0 further down makes it the first field
            // reached by tab.
            editBoxSubject.Location = new System.Drawing.Point(72, 44);
            editBoxSubject.Name = "editBoxSubject";
            Mark editBoxSubject_RightMark = new Mark();
            MarkStyle editBoxSubject_RightMark_Style = new MarkStyle();

            editBoxSubject_RightMark.Style = editBoxSubject_RightMark_Style;
            editBoxSubject.RightMark = editBoxSubject_RightMark;

            editBoxSubject.Size = new System.Drawing.Size(256, 20);
            StickyLabel editBoxSubject_StickyLabel = new StickyLabel();

            editBoxSubject_StickyLabel.LabelControl = labelSubject;
            editBoxSubject.StickyLabel = editBoxSubject_StickyLabel;
            EditBoxStyle editBoxSubject_Style = new EditBoxStyle();
            editBoxSubject_Style.BackColor = System.Drawing.Color.White;
            editBoxSubject_Style.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxSubject_Style.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxSubject_Style.FillStyle = FillStyle.HorizontalFading;
            editBoxSubject_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSubject.Style = editBoxSubject_Style;
            editBoxSubject.TabIndex = 0;
            // 
            // editBoxName
            // 
            editBoxName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            editBoxName.Description = null;
            editBoxName.HintText = "";
            Mark editBoxName_LeftMark = new Mark();
            MarkStyle editBoxName_LeftMark_Style = new MarkStyle();

            editBoxName_LeftMark.Style = editBoxName_LeftMark_Style;
            editBoxName.LeftMark = editBoxName_LeftMark;
            // Name row at y = 192, just below the multiline Description box.
            editBoxName.Location = new System.Drawing.Point(72, 192);
            editBoxName.Name = "editBoxName";
            Mark editBoxName_RightMark = new Mark();
            MarkStyle editBoxName_RightMark_Style = new MarkStyle();

            editBoxName_RightMark.Style = editBoxName_RightMark_Style;
            editBoxName.RightMark = editBoxName_RightMark;

            editBoxName.Size = new System.Drawing.Size(256, 20);
            StickyLabel editBoxName_StickyLabel = new StickyLabel();

            editBoxName_StickyLabel.LabelControl = labelName;
            editBoxName.StickyLabel = editBoxName_StickyLabel;
            EditBoxStyle editBoxName_Style = new EditBoxStyle();
            editBoxName_Style.BackColor = System.Drawing.Color.White;
            editBoxName_Style.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxName_Style.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxName_Style.FillStyle = FillStyle.HorizontalFading;
            editBoxName_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxName.Style = editBoxName_Style;
            editBoxName.TabIndex = 4;
            // 
            // editBoxProject
            // 
            editBoxProject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            editBoxProject.Description = null;
            editBoxProject.HintText = "";
            Mark editBoxProject_LeftMark = new Mark();
            MarkStyle editBoxProject_LeftMark_Style = new MarkStyle();

            editBoxProject_LeftMark.Style = editBoxProject_LeftMark_Style;
            editBoxProject.LeftMark = editBoxProject_LeftMark;
            // Project row at y = 92, beside Owner.
            editBoxProject.Location = new System.Drawing.Point(72, 92);
            editBoxProject.Name = "editBoxProject";
            Mark editBoxProject_RightMark = new Mark();
            MarkStyle editBoxProject_RightMark_Style = new MarkStyle();

            editBoxProject_RightMark.Style = editBoxProject_RightMark_Style;
            editBoxProject.RightMark = editBoxProject_RightMark;

            editBoxProject.Size = new System.Drawing.Size(256, 20);
            StickyLabel editBoxProject_StickyLabel = new StickyLabel();

            editBoxProject_StickyLabel.LabelControl = labelProject;
            editBoxProject.StickyLabel = editBoxProject_StickyLabel;
            EditBoxStyle editBoxProject_Style = new EditBoxStyle();
            editBoxProject_Style.BackColor = System.Drawing.Color.White;
            editBoxProject_Style.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxProject_Style.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxProject_Style.FillStyle = FillStyle.HorizontalFading;
            editBoxProject_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxProject.Style = editBoxProject_Style;
            editBoxProject.TabIndex = 2;
            // 
            // comboBoxStatus
            // 
            comboBoxStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            comboBoxStatus.Description = null;

            Mark comboBoxStatus_LeftMark = new Mark();
            MarkStyle comboBoxStatus_LeftMark_Style = new MarkStyle();

            comboBoxStatus_LeftMark.Style = comboBoxStatus_LeftMark_Style;
            comboBoxStatus.LeftMark = comboBoxStatus_LeftMark;
            // Status heads the right column at y = 44, level with Subject.
            comboBoxStatus.Location = new System.Drawing.Point(404, 44);
            comboBoxStatus.Name = "comboBoxStatus";
            Mark comboBoxStatus_RightMark = new Mark();
            MarkStyle comboBoxStatus_RightMark_Style = new MarkStyle();

            comboBoxStatus_RightMark.Style = comboBoxStatus_RightMark_Style;
            comboBoxStatus.RightMark = comboBoxStatus_RightMark;

            comboBoxStatus.Size = new System.Drawing.Size(144, 20);
            StickyLabel comboBoxStatus_StickyLabel = new StickyLabel();

            comboBoxStatus_StickyLabel.LabelControl = labelStatus;
            comboBoxStatus.StickyLabel = comboBoxStatus_StickyLabel;
            // This ComboBoxStyle is constructed and given colours, so it is a style class from the
            // enclosing namespaces, not the System.Windows.Forms enum of the same name.
            ComboBoxStyle comboBoxStatus_Style = new ComboBoxStyle();
            comboBoxStatus_Style.BackColor = System.Drawing.Color.White;
            comboBoxStatus_Style.BorderColor = System.Drawing.Color.SteelBlue;
           

            comboBoxStatus_Style.FadeColor = System.Drawing.Color.AliceBlue;
            comboBoxStatus_Style.FillStyle = FillStyle.HorizontalFading;

            // The drop-down list gets its own ComboBoxStyleList, whose ItemStyle is a new default
            // ComboBoxStyleListItem. It is attached to ListStyle, and only then is the whole style
            // assigned to the control.
            ComboBoxStyleList comboBoxStatus_Style_ComboBoxStyleList = new ComboBoxStyleList();

            comboBoxStatus_Style_ComboBoxStyleList.ItemStyle = new ComboBoxStyleListItem();


            comboBoxStatus_Style.ListStyle = comboBoxStatus_Style_ComboBoxStyleList;
            comboBoxStatus.Style = comboBoxStatus_Style;
            // TabIndex 6 makes Status the first stop after the left column ends at Email (5).
            comboBoxStatus.TabIndex = 6;
            // 
            // comboBoxPriority
            // 
            comboBoxPriority.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            comboBoxPriority.Description = null;

            Mark comboBoxPriority_LeftMark = new Mark();
            MarkStyle comboBoxPriority_LeftMark_Style = new MarkStyle();

            comboBoxPriority_LeftMark.Style = comboBoxPriority_LeftMark_Style;
            comboBoxPriority.LeftMark = comboBoxPriority_LeftMark;
            // Priority at y = 68, level with Summary.
            comboBoxPriority.Location = new System.Drawing.Point(404, 68);
            comboBoxPriority.Name = "comboBoxPriority";
            Mark comboBoxPriority_RightMark = new Mark();
            MarkStyle comboBoxPriority_RightMark_Style = new MarkStyle();

            comboBoxPriority_RightMark.Style = comboBoxPriority_RightMark_Style;
            comboBoxPriority.RightMark = comboBoxPriority_RightMark;

            comboBoxPriority.Size = new System.Drawing.Size(144, 20);
            StickyLabel comboBoxPriority_StickyLabel = new StickyLabel();

            comboBoxPriority_StickyLabel.LabelControl = labelPriority;
            comboBoxPriority.StickyLabel = comboBoxPriority_StickyLabel;
            ComboBoxStyle comboBoxPriority_Style = new ComboBoxStyle();
            comboBoxPriority_Style.BackColor = System.Drawing.Color.White;
            comboBoxPriority_Style.BorderColor = System.Drawing.Color.SteelBlue;
            

            comboBoxPriority_Style.FadeColor = System.Drawing.Color.AliceBlue;
            comboBoxPriority_Style.FillStyle = FillStyle.HorizontalFading;
            ComboBoxStyleList comboBoxPriority_Style_ComboBoxStyleList = new ComboBoxStyleList();

            comboBoxPriority_Style_ComboBoxStyleList.ItemStyle = new ComboBoxStyleListItem();


            comboBoxPriority_Style.ListStyle = comboBoxPriority_Style_ComboBoxStyleList;
            comboBoxPriority.Style = comboBoxPriority_Style;
            comboBoxPriority.TabIndex = 7;
            // 
            // comboBoxResolution
            // 
            comboBoxResolution.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            comboBoxResolution.Description = null;

            Mark comboBoxResolution_LeftMark = new Mark();
            MarkStyle comboBoxResolution_LeftMark_Style = new MarkStyle();

            comboBoxResolution_LeftMark.Style = comboBoxResolution_LeftMark_Style;
            comboBoxResolution.LeftMark = comboBoxResolution_LeftMark;
            // Resolution at y = 116, level with the top of the Description box, and last in tab
            // order (9).
            comboBoxResolution.Location = new System.Drawing.Point(404, 116);
            comboBoxResolution.Name = "comboBoxResolution";
            Mark comboBoxResolution_RightMark = new Mark();
            MarkStyle comboBoxResolution_RightMark_Style = new MarkStyle();

            comboBoxResolution_RightMark.Style = comboBoxResolution_RightMark_Style;
            comboBoxResolution.RightMark = comboBoxResolution_RightMark;

            comboBoxResolution.Size = new System.Drawing.Size(144, 20);
            StickyLabel comboBoxResolution_StickyLabel = new StickyLabel();

            comboBoxResolution_StickyLabel.LabelControl = labelResolution;
            comboBoxResolution.StickyLabel = comboBoxResolution_StickyLabel;
            ComboBoxStyle comboBoxResolution_Style = new ComboBoxStyle();
            comboBoxResolution_Style.BackColor = System.Drawing.Color.White;
            comboBoxResolution_Style.BorderColor = System.Drawing.Color.SteelBlue;
           

            comboBoxResolution_Style.FadeColor = System.Drawing.Color.AliceBlue;
            comboBoxResolution_Style.FillStyle = FillStyle.HorizontalFading;
            ComboBoxStyleList comboBoxResolution_Style_ComboBoxStyleList = new ComboBoxStyleList();

            comboBoxResolution_Style_ComboBoxStyleList.ItemStyle = new ComboBoxStyleListItem();


            comboBoxResolution_Style.ListStyle = comboBoxResolution_Style_ComboBoxStyleList;
            comboBoxResolution.Style = comboBoxResolution_Style;
            comboBoxResolution.TabIndex = 9;
            // 
            // header1
            // 
            header1.BackColor = System.Drawing.Color.Transparent;
            // Docked to the top, so the Location (0, 0) and 560 width agree with where docking
            // places it; its 32-pixel height sets where the input rows begin.
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;


            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(560, 32);
            HeaderStyle header1_Style = new HeaderStyle();

            // Only the bottom border gets a non-zero width (3). The left, right and top borders
            // are given colours but Width 0.
            HeaderBorderStyle header1_Style_HeaderBorderBottomStyle = new HeaderBorderStyle();

            header1_Style_HeaderBorderBottomStyle.Width = 3;
            header1_Style.BorderBottom = header1_Style_HeaderBorderBottomStyle;
            HeaderBorderStyle header1_Style_HeaderBorderLeftStyle = new HeaderBorderStyle();
            // Colours are built from red, green and blue byte values. The left border uses 160,
            // 191, 245 for both fade and line, while right and top use 158, 190, 245 for the line
            // only.
            header1_Style_HeaderBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1_Style_HeaderBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1_Style_HeaderBorderLeftStyle.Width = 0;
            header1_Style.BorderLeft = header1_Style_HeaderBorderLeftStyle;
            HeaderBorderStyle header1_Style_HeaderBorderRightStyle = new HeaderBorderStyle();
            header1_Style_HeaderBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1_Style_HeaderBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header1_Style_HeaderBorderRightStyle.Width = 0;
            header1_Style.BorderRight = header1_Style_HeaderBorderRightStyle;
            HeaderBorderStyle header1_Style_HeaderBorderTopStyle = new HeaderBorderStyle();
            header1_Style_HeaderBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1_Style_HeaderBorderTopStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            header1_Style_HeaderBorderTopStyle.Width = 0;
            header1_Style.BorderTop = header1_Style_HeaderBorderTopStyle;

            // A bold 12.75 point Verdana title font; the last argument is a character-set byte
            // passed straight to the Font constructor.
            header1_Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            header1.Style = header1_Style;
            header1.TabIndex = 2;
            header1.Text = "Issue Form";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // containerPanel2
            // 
            containerPanel2.Border = ContainerPanelBorder.Top;
            containerPanel2.Controls.Add(buttonCancel);
            containerPanel2.Controls.Add(buttonSave);
            // Docked to the bottom. The stated Location (0, 258) equals 298 minus 40, which is
            // where docking places a 40-high strip in a 298-high root.
            containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            containerPanel2.Location = new System.Drawing.Point(0, 258);
            containerPanel2.Name = "containerPanel2";
            containerPanel2.Size = new System.Drawing.Size(560, 40);
            ContainerPanelStyle containerPanel2_Style = new ContainerPanelStyle();

            containerPanel2_Style.BackColor = System.Drawing.Color.Gainsboro;
            containerPanel2_Style.BorderColor = System.Drawing.Color.Silver;
            containerPanel2_Style.BorderStyle = BorderStyle.Solid;
            containerPanel2.Style = containerPanel2_Style;
            // TabIndex 11 is higher than every input's (0 to 9), so tab reaches the buttons after
            // the last field.
            containerPanel2.TabIndex = 11;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.Description = null;

            // Cancel carries DialogResult.Cancel and Save carries OK. No click handlers are
            // attached here, so what a press does depends on how the host reads these values.
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Cancel is rightmost: 464 + 84 = 548, leaving 12 pixels to the 560 edge. y = 8 with
            // height 24 centres it in the 40-high footer (8 + 24 + 8 = 40).
            buttonCancel.Location = new System.Drawing.Point(464, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(84, 24);
            ButtonStyle buttonCancel_Style = new ButtonStyle();

            buttonCancel_Style.BackColor = System.Drawing.Color.WhiteSmoke;
            buttonCancel_Style.BorderColor = System.Drawing.Color.Gray;
            buttonCancel_Style.FadeColor = System.Drawing.Color.DarkGray;
            buttonCancel_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);


            // Both buttons use the same RoundedSmall theme and WhiteSmoke-to-DarkGray colours,
            // each in its own ButtonStyle.
            buttonCancel_Style.Theme = ButtonTheme.RoundedSmall;
            buttonCancel.Style = buttonCancel_Style;
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            // 
            // buttonSave
            // 
            buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonSave.Description = null;

            buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            // Save sits 8 pixels left of Cancel: 372 + 84 = 456, and 456 + 8 = 464.
            buttonSave.Location = new System.Drawing.Point(372, 8);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(84, 24);
            ButtonStyle buttonSave_Style = new ButtonStyle();

            buttonSave_Style.BackColor = System.Drawing.Color.WhiteSmoke;
            buttonSave_Style.BorderColor = System.Drawing.Color.Gray;
            buttonSave_Style.FadeColor = System.Drawing.Color.DarkGray;
            buttonSave_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);

            
            buttonSave_Style.Theme = ButtonTheme.RoundedSmall;
            buttonSave.Style = buttonSave_Style;
            // Save comes first in the footer's tab order (0) and Cancel second (1). These indexes
            // count among containerPanel2's children, not among the root's.
            buttonSave.TabIndex = 0;
            buttonSave.Text = "Save";

            #endregion

            // The caller receives only the root. All inner controls are reachable through its
            // Controls collection and the footer's.
            return containerPanelAssetForm;
        }

        
    }
}
