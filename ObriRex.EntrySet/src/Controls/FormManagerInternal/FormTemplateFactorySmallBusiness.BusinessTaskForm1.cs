/*
 * Builds a task-entry form template out of the library's own controls, creating each control
 * through the Windows Forms designer host, and returns the outermost panel with every other
 * control nested inside it. The one static method works in four stages. It creates the plain
 * style, mark and sticky-label objects with new, asks the host for each control, nests the tab
 * pages, fields, header and footer into their containers, and then sets each control's geometry,
 * style and text. Nothing is kept between calls, so each call adds a fresh set of components to
 * the host.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	///<summary>Factory holding definitions of form templates</summary>
	///<remarks>Typically, FormTemplateFactory class will contain definitions of different form templates as static methods.</remarks>
	internal partial class FormTemplateFactorySmallBusiness
	{
		///<summary>Creates Task form controls</summary>
		public static System.Windows.Forms.Control CreateBusinessTaskForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// These style, mark and sticky-label objects are made with new, not through the
			// designer host, and each one is attached to a single control further down. The
			// comboBoxPriority* objects end up on comboBoxStatus, and the priority* objects end up
			// on comboBoxPriority, so follow the assignments rather than the names when editing a
			// field's look.
			LabelStyle stickyLabelMarkDescriptionStyle = new LabelStyle();
			LabelStyle labelTemplateStyle = new LabelStyle();
			LabelStyle labelAssetStyle = new LabelStyle();
			LabelStyle labelSubtextStyle = new LabelStyle();
			ContainerPanelStyle containerPanelAssetFormStyle = new ContainerPanelStyle();
			Mark marksComboBoxPriorityLeftMark = new Mark();
			MarkStyle comboBoxPriorityLeftMarkStyle = new MarkStyle();
			Mark marksComboBoxPriorityRightMark = new Mark();
			MarkStyle comboBoxPriorityRightMarkStyle = new MarkStyle();
			StickyLabel comboBoxPrioritystickyLabel = new StickyLabel();
			ComboBoxStyle comboBoxPriorityStyle = new ComboBoxStyle();
			ComboBoxStyleList comboBoxPriorityStyleItemsStyle = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxPriorityStyleItemListItemStyle = new ComboBoxStyleListItem();
			Mark marksPriorityLeftMark = new Mark();
			MarkStyle priorityLeftMarkStyle = new MarkStyle();
			Mark marksPriorityRightMark = new Mark();
			MarkStyle priorityRightMarkStyle = new MarkStyle();
			StickyLabel priorityStickyLabel = new StickyLabel();
			ComboBoxStyle priorityStyle = new ComboBoxStyle();
			ComboBoxStyleList priorityStyleItemsStyle = new ComboBoxStyleList();
			ComboBoxStyleListItem priorityStyleItemListItemStyle = new ComboBoxStyleListItem();
			Mark marksEditBoxNameLeftMark = new Mark();
			MarkStyle editBoxNameLeftMarkStyle = new MarkStyle();
			Mark marksEditBoxNameRightMark = new Mark();
			MarkStyle editBoxNameRightMarkStyle = new MarkStyle();
			StickyLabel editBoxNamestickyLabel = new StickyLabel();
			EditBoxStyle editBoxNameStyle = new EditBoxStyle();
			Mark marksEditBoxDescriptionLeftMark = new Mark();
			MarkStyle editBoxDescriptionLeftMarkStyle = new MarkStyle();
			Mark marksEditBoxDescriptionRightMark = new Mark();
			MarkStyle editBoxDescriptionRightMarkStyle = new MarkStyle();
			StickyLabel editBoxDescriptionstickyLabel = new StickyLabel();
			EditBoxStyle editBoxDescriptionStyle = new EditBoxStyle();
			TabControlStyle tabControl1Style = new TabControlStyle();
			TabButtonStyle tabControl1StyleTabButtonStyle = new TabButtonStyle();
			TabControlStyle TabPageTasksStyle = new TabControlStyle();
			TabButtonStyle TabPageTasksStyleTabButtonStyle = new TabButtonStyle();
			LabelStyle labelTasksTabelStyle = new LabelStyle();
			TabControlStyle TabPagePersonnelStyle = new TabControlStyle();
			TabButtonStyle TabPagePersonnelStyleTabButtonStyle = new TabButtonStyle();
			LabelStyle labelPersonnelTabelStyle = new LabelStyle();
			HeaderStyle header1Style = new HeaderStyle();
			HeaderBorderStyle header1Stylehb = new HeaderBorderStyle();
			HeaderBorderStyle header1Stylehb1 = new HeaderBorderStyle();
			HeaderBorderStyle header1Stylehb2 = new HeaderBorderStyle();
			HeaderBorderStyle header1Stylehb3 = new HeaderBorderStyle();
			ContainerPanelStyle containerPanel2Style = new ContainerPanelStyle();
			ButtonStyle buttonCancelStyle = new ButtonStyle();
			ButtonStyle buttonSaveStyle = new ButtonStyle();
						
			// Each control comes from designerHost.CreateComponent under a name that
			// FormTemplateFactory.GenerateNewName produces from the base string, the host and the
			// reference service. The `as` cast yields null instead of throwing if the host returns
			// a different type, and any later property access on such a variable would then fail.
			Label labelDescription = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService)) as Label;
			Label labelPriority = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPriority", designerHost, referenceService)) as Label;
			Label labelName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			Label labelStatus = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelStatus", designerHost, referenceService)) as Label;
			ContainerPanel containerPanelAssetForm = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelAssetForm", designerHost, referenceService)) as ContainerPanel;
			ComboBox comboBoxPriority = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxPriority", designerHost, referenceService)) as ComboBox;
			ComboBox comboBoxStatus = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxStatus", designerHost, referenceService)) as ComboBox;
			EditBox editBoxName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			EditBox editBoxDescription = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDescription", designerHost, referenceService)) as EditBox;
			TabControl tabControl1 = designerHost.CreateComponent(typeof(TabControl), FormTemplateFactory.GenerateNewName("tabControl1", designerHost, referenceService)) as TabControl;
			TabPage TabPageTasks = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageTasks", designerHost, referenceService)) as TabPage;
			// The variable is spelled labelTasksTabel, but the base name passed for generation,
			// and the Name set later, is labelTasksTable; search by both spellings. The same holds
			// for labelPersonnelTabel just below.
			Label labelTasksTabel = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTasksTable", designerHost, referenceService)) as Label;
			TabPage TabPagePersonnel = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPagePersonnel", designerHost, referenceService)) as TabPage;
			Label labelPersonnelTabel = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPersonnelTable", designerHost, referenceService)) as Label;
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			Button buttonSave = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;

			//containers adding start

			
			tabControl1.Controls.Add(TabPageTasks);
			
			// Location (12,172) puts the tab strip below the description box, which ends at y 92 +
			// 72 = 164, leaving an 8-pixel gap.
			tabControl1.Location = new System.Drawing.Point(12, 172);
			tabControl1.Name = "tabControl1";
			// Pages gets both pages in display order, Tasks then Personnel. TabPageTasks was also
			// added to Controls just above, while TabPagePersonnel is added only here.
			tabControl1.Pages.AddRange(new ObriRex.EntrySet.Controls.TabPage[] {
            TabPageTasks,
            TabPagePersonnel});
			// With this size the control spans x 12 to 528 and y 172 to 336. That stays inside the
			// 540-wide outer panel and above the footer, which starts at y 350.
			tabControl1.Size = new System.Drawing.Size(516, 164);
			// Each style object is filled before it is handed to its control. The same
			// fill-then-assign pattern is used for every style in this method.
			tabControl1Style.TabButtonStyle = tabControl1StyleTabButtonStyle;
			tabControl1.Style = tabControl1Style;
			// Tab index 50 comes after the four entry fields (0 to 3) and before the footer panel
			// (51) among the outer panel's children.
			tabControl1.TabIndex = 50;
			
			
			// The placeholder label is the page's only child, so the page shows nothing but this
			// label.
			TabPageTasks.Controls.Add(labelTasksTabel);
			
			// Page geometry inside the 516 by 164 tab control: 1 + 514 = 515 and 22 + 141 = 163.
			// This leaves a 22-pixel strip above the page and a 1-pixel margin on the other sides.
			TabPageTasks.Location = new System.Drawing.Point(1, 22);
			TabPageTasks.Name = "TabPageTasks";
			TabPageTasks.Size = new System.Drawing.Size(514, 141);
			TabPageTasksStyle.TabButtonStyle = TabPageTasksStyleTabButtonStyle;
			TabPageTasks.Style = TabPageTasksStyle;
			// Both pages use TabIndex 0, since each is a separate page of the tab control.
			TabPageTasks.TabIndex = 0;
			TabPageTasks.Text = "Tasks";
			
			// The Personnel page mirrors the Tasks page, holding only its own placeholder label
			// with the same geometry.
			TabPagePersonnel.Controls.Add(labelPersonnelTabel);
			
			TabPagePersonnel.Location = new System.Drawing.Point(1, 22);
			TabPagePersonnel.Name = "TabPagePersonnel";
			TabPagePersonnel.Size = new System.Drawing.Size(514, 141);
			TabPagePersonnelStyle.TabButtonStyle = TabPagePersonnelStyleTabButtonStyle;
			TabPagePersonnel.Style = TabPagePersonnelStyle;
			TabPagePersonnel.TabIndex = 0;
			TabPagePersonnel.Text = "Personnel";
			

			//containers adding end

			
			labelDescription.BackColor = System.Drawing.Color.Transparent;
			// Each field label starts at its own x but stretches to the right edge of its field.
			// Here that is 8 + 352 = 360, which matches editBoxDescription at 72 + 288. The label
			// therefore sits underneath the field, and its left-aligned text shows only in the
			// strip before the field begins.
			labelDescription.ForeColor = System.Drawing.Color.Black;
			labelDescription.Location = new System.Drawing.Point(8, 92);
			labelDescription.Name = "labelDescription";
			labelDescription.Size = new System.Drawing.Size(352, 72);
			// A separate LabelStyle instance is used per label, so changing one label's style
			// object does not touch the others.
			stickyLabelMarkDescriptionStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			stickyLabelMarkDescriptionStyle.ForeColor = System.Drawing.Color.DimGray;
			labelDescription.Style = stickyLabelMarkDescriptionStyle;
			labelDescription.TabIndex = 40;
			labelDescription.TabStop = false;
			labelDescription.Text = "Description:";
			labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			labelPriority.BackColor = System.Drawing.Color.Transparent;
			labelPriority.ForeColor = System.Drawing.Color.Black;
			// labelPriority runs from x 30 to 30 + 330 = 360, matching comboBoxPriority's right
			// edge. The 68 row is one 24-pixel step below the 44 row of Name and Status.
			labelPriority.Location = new System.Drawing.Point(30, 68);
			labelPriority.Name = "labelPriority";
			labelPriority.Size = new System.Drawing.Size(330, 20);
			labelTemplateStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelTemplateStyle.ForeColor = System.Drawing.Color.DimGray;
			labelPriority.Style = labelTemplateStyle;
			labelPriority.TabIndex = 47;
			labelPriority.TabStop = false;
			labelPriority.Text = "Priority:";
			labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			// labelName runs from x 33 to 33 + 327 = 360, ending where editBoxName ends.
			labelName.Location = new System.Drawing.Point(33, 44);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(327, 20);
			labelAssetStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelAssetStyle.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = labelAssetStyle;
			labelName.TabIndex = 9;
			labelName.TabStop = false;
			labelName.Text = "Name:";
			labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			labelStatus.BackColor = System.Drawing.Color.Transparent;
			labelStatus.ForeColor = System.Drawing.Color.Black;
			// labelStatus runs from x 377 to 377 + 153 = 530, and comboBoxStatus runs from 418 to
			// 418 + 112 = 530. Both end 10 pixels short of the panel's 540 width.
			labelStatus.Location = new System.Drawing.Point(377, 44);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(153, 20);
			labelSubtextStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelSubtextStyle.ForeColor = System.Drawing.Color.DimGray;
			labelStatus.Style = labelSubtextStyle;
			labelStatus.TabIndex = 46;
			labelStatus.TabStop = false;
			labelStatus.Text = "Status:";
			labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// The outer panel draws a border on all four sides by combining the four
			// ContainerPanelBorder flags.
			containerPanelAssetForm.Border = ContainerPanelBorder.Left | 
				ContainerPanelBorder.Right | 
				ContainerPanelBorder.Top | 
				ContainerPanelBorder.Bottom;
			// In Windows Forms the control added first to a Controls collection is frontmost in
			// z-order. Adding the fields before the labels keeps each field painted over the label
			// that extends beneath it. labelDescription is added last, so it sits behind
			// editBoxDescription.
			containerPanelAssetForm.Controls.Add(editBoxDescription);
			containerPanelAssetForm.Controls.Add(editBoxName);
			containerPanelAssetForm.Controls.Add(comboBoxStatus);
			containerPanelAssetForm.Controls.Add(comboBoxPriority);
			containerPanelAssetForm.Controls.Add(tabControl1);
			containerPanelAssetForm.Controls.Add(labelPriority);
			containerPanelAssetForm.Controls.Add(labelStatus);
			containerPanelAssetForm.Controls.Add(labelName);
			containerPanelAssetForm.Controls.Add(header1);
			containerPanelAssetForm.Controls.Add(containerPanel2);		
			containerPanelAssetForm.Controls.Add(labelDescription);		
			containerPanelAssetForm.Location = new System.Drawing.Point(0, 0);
			containerPanelAssetForm.Name = "containerPanelAssetForm";
			// The 540 by 390 panel holds the 32-high header docked at the top and the 40-high
			// footer docked at the bottom. That leaves y 32 to 350 for the fields and tabs.
			containerPanelAssetForm.Size = new System.Drawing.Size(540, 390);
			containerPanelAssetForm.Style = containerPanelAssetFormStyle;
			containerPanelAssetForm.TabIndex = 4;
			
		
			// Anchored Top|Right only, the Status box keeps its size and moves with the right edge
			// when the panel resizes. The Name, Priority and Description fields, anchored
			// Left|Right, stretch instead.
			comboBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			comboBoxStatus.Description = null;
			// Left and right Mark objects each receive their own empty MarkStyle before being
			// attached to the box.
			marksComboBoxPriorityLeftMark.Style = comboBoxPriorityLeftMarkStyle;
			comboBoxStatus.LeftMark = marksComboBoxPriorityLeftMark;
			comboBoxStatus.Location = new System.Drawing.Point(418, 44);
			comboBoxStatus.Name = "comboBoxStatus";
			marksComboBoxPriorityRightMark.Style = comboBoxPriorityRightMarkStyle;
			comboBoxStatus.RightMark = marksComboBoxPriorityRightMark;
			comboBoxStatus.Size = new System.Drawing.Size(112, 20);
			// The StickyLabel gets its LabelControl, labelStatus, before it is assigned to the
			// box, which ties the box to that label.
			comboBoxPrioritystickyLabel.LabelControl = labelStatus;
			comboBoxStatus.StickyLabel = comboBoxPrioritystickyLabel;
						// The box is painted white with a SteelBlue border and a horizontal fade
						// toward AliceBlue. The nested list and list-item styles are attached
						// through ListStyle.
						comboBoxPriorityStyle.BackColor = System.Drawing.Color.White;
			comboBoxPriorityStyle.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxPriorityStyle.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxPriorityStyle.FillStyle = FillStyle.HorizontalFading;
			comboBoxPriorityStyleItemsStyle.ItemStyle = comboBoxPriorityStyleItemListItemStyle;
			comboBoxPriorityStyle.ListStyle = comboBoxPriorityStyleItemsStyle;
			comboBoxStatus.Style = comboBoxPriorityStyle;
			comboBoxStatus.TabIndex = 3;
			
			
			
			// The Priority box shares the Name and Description boxes' left edge at x 72 and width
			// 288, and stretches horizontally with the panel.
			comboBoxPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			comboBoxPriority.Description = null;
			marksPriorityLeftMark.Style = priorityLeftMarkStyle;
			comboBoxPriority.LeftMark = marksPriorityLeftMark;
			comboBoxPriority.Location = new System.Drawing.Point(72, 68);
			comboBoxPriority.Name = "comboBoxPriority";
			marksPriorityRightMark.Style = priorityRightMarkStyle;
			comboBoxPriority.RightMark = marksPriorityRightMark;
			comboBoxPriority.Size = new System.Drawing.Size(288, 20);
			// The Priority box is tied to labelPriority through its own StickyLabel instance.
			priorityStickyLabel.LabelControl = labelPriority;
			comboBoxPriority.StickyLabel = priorityStickyLabel;
						priorityStyle.BackColor = System.Drawing.Color.White;
			priorityStyle.BorderColor = System.Drawing.Color.SteelBlue;
			priorityStyle.FadeColor = System.Drawing.Color.AliceBlue;
			priorityStyle.FillStyle = FillStyle.HorizontalFading;
			priorityStyleItemsStyle.ItemStyle = priorityStyleItemListItemStyle;
			priorityStyle.ListStyle = priorityStyleItemsStyle;
			comboBoxPriority.Style = priorityStyle;
			// Tab index 1 makes Priority the second stop after Name.
			comboBoxPriority.TabIndex = 1;
			
			
			
			// editBoxName sits on the same 44 row as the Status box, occupying x 72 to 360.
			editBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			editBoxName.Description = null;
			// HintText is set to an empty string and Description to null, rather than left at
			// whatever the control defaults to.
			editBoxName.HintText = "";
			marksEditBoxNameLeftMark.Style = editBoxNameLeftMarkStyle;
			editBoxName.LeftMark = marksEditBoxNameLeftMark;
			editBoxName.Location = new System.Drawing.Point(72, 44);
			editBoxName.Name = "editBoxName";	
			marksEditBoxNameRightMark.Style = editBoxNameRightMarkStyle;
			editBoxName.RightMark = marksEditBoxNameRightMark;
			editBoxName.Size = new System.Drawing.Size(288, 20);
			// The Name box's StickyLabel points at labelName.
			editBoxNamestickyLabel.LabelControl = labelName;
			editBoxName.StickyLabel = editBoxNamestickyLabel;
			editBoxNameStyle.BackColor = System.Drawing.Color.White;
			editBoxNameStyle.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxNameStyle.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxNameStyle.FillStyle = FillStyle.HorizontalFading;
			editBoxNameStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxName.Style = editBoxNameStyle;
			// Tab index 0 makes Name the first field to receive focus. This is shared with
			// header1's index of 2 only in the sense that both are children of the same panel.
			editBoxName.TabIndex = 0;
			
			
			
			editBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			editBoxDescription.Description = null;
			editBoxDescription.HintText = "";	
			marksEditBoxDescriptionLeftMark.Style = editBoxDescriptionLeftMarkStyle;
			editBoxDescription.LeftMark = marksEditBoxDescriptionLeftMark;
			editBoxDescription.Location = new System.Drawing.Point(72, 92);
			// Multiline with a vertical scroll bar lets the 72-high description box hold text
			// taller than its visible area.
			editBoxDescription.Multiline = true;
			editBoxDescription.Name = "editBoxDescription";
			marksEditBoxDescriptionRightMark.Style = editBoxDescriptionRightMarkStyle;
			editBoxDescription.RightMark = marksEditBoxDescriptionRightMark;
			// Right-to-left layout is turned off explicitly for the description box.
			editBoxDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			editBoxDescription.Size = new System.Drawing.Size(288, 72);
			// The description box is tied to labelDescription, whose 72-pixel height matches the
			// box.
			editBoxDescriptionstickyLabel.LabelControl = labelDescription;
			editBoxDescription.StickyLabel = editBoxDescriptionstickyLabel;
			editBoxDescriptionStyle.BackColor = System.Drawing.Color.White;
			editBoxDescriptionStyle.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxDescriptionStyle.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxDescriptionStyle.FillStyle = FillStyle.HorizontalFading;
			editBoxDescriptionStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDescription.Style = editBoxDescriptionStyle;
			// Tab index 2 places Description after Priority and before Status (3).
			editBoxDescription.TabIndex = 2;
			
			
			// Anchored on all four sides, the placeholder stretches with its tab page. At 12 + 492
			// = 504 and 12 + 120 = 132 it keeps margins of 10 and 9 pixels from the page's 514 by
			// 141 area.
			labelTasksTabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			labelTasksTabel.BackColor = System.Drawing.Color.Transparent;
			labelTasksTabel.ForeColor = System.Drawing.Color.DarkGray;
			labelTasksTabel.Location = new System.Drawing.Point(12, 12);
			labelTasksTabel.Name = "labelTasksTable";
			labelTasksTabel.Size = new System.Drawing.Size(492, 120);
			// The rounded, solid-bordered WhiteSmoke style with DarkGray text marks this label as
			// a placeholder area, not a data field.
			labelTasksTabelStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			labelTasksTabelStyle.BorderColor = System.Drawing.Color.DarkGray;
			labelTasksTabelStyle.BorderStyle = BorderStyle.Solid;
			labelTasksTabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelTasksTabelStyle.ForeColor = System.Drawing.Color.DarkGray;
			labelTasksTabelStyle.Shape = Shape.Rounded;
			labelTasksTabel.Style = labelTasksTabelStyle;
			labelTasksTabel.TabIndex = 1;
			labelTasksTabel.TabStop = false;
			// The label's text only marks where a table goes; no table control is created here.
			labelTasksTabel.Text = "Place for Tasks table";
			labelTasksTabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			

			// The Personnel placeholder repeats the Tasks placeholder's anchors, geometry and
			// styling on the second page.
			labelPersonnelTabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			labelPersonnelTabel.BackColor = System.Drawing.Color.Transparent;
			labelPersonnelTabel.ForeColor = System.Drawing.Color.DarkGray;
			labelPersonnelTabel.Location = new System.Drawing.Point(12, 12);
			labelPersonnelTabel.Name = "labelPersonnelTable";
			labelPersonnelTabel.Size = new System.Drawing.Size(492, 120);
			labelPersonnelTabelStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			labelPersonnelTabelStyle.BorderColor = System.Drawing.Color.DarkGray;
			labelPersonnelTabelStyle.BorderStyle = BorderStyle.Solid;
			labelPersonnelTabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelPersonnelTabelStyle.ForeColor = System.Drawing.Color.DarkGray;
			labelPersonnelTabelStyle.Shape = Shape.Rounded;
			labelPersonnelTabel.Style = labelPersonnelTabelStyle;
			labelPersonnelTabel.TabIndex = 2;
			labelPersonnelTabel.TabStop = false;
			labelPersonnelTabel.Text = "Place for Personnel table";
			labelPersonnelTabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			

			// Docked to the top, the header's width follows the panel. Its 540 by 32 size and
			// (0,0) location describe the docked result.
			header1.BackColor = System.Drawing.Color.Transparent;
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(540, 32);
			// Only the bottom border has a width, 3. The left, right and top border objects are
			// given colours but a width of 0.
			header1Stylehb.Width = 3;
			header1Style.BorderBottom = header1Stylehb;		
			header1Stylehb1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), 
				((System.Byte)(245)));
			header1Stylehb1.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), 
				((System.Byte)(245)));
			header1Stylehb1.Width = 0;
			header1Style.BorderLeft = header1Stylehb1;
			header1Stylehb2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), 
				((System.Byte)(245)));
			header1Stylehb2.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), 
				((System.Byte)(245)));
			header1Stylehb2.Width = 0;
			header1Style.BorderRight = header1Stylehb2;	
			header1Stylehb3.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), 
				((System.Byte)(245)));
			header1Stylehb3.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), 
				((System.Byte)(245)));
			header1Stylehb3.Width = 0;
			header1Style.BorderTop = header1Stylehb3;	
			// The header uses a bold 12.75-point Verdana, larger than the 8.25-point Microsoft
			// Sans Serif used for every other text.
			header1Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.Style = header1Style;
			header1.TabIndex = 2;
			// The header's text, not a window caption, shows the form title.
			header1.Text = "Task Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			
			// The footer panel draws only its top border, separating it from the fields above.
			// Docked to the bottom of the 390-high panel, it starts at y 390 - 40 = 350.
			containerPanel2.Border = ContainerPanelBorder.Top;
			// Both buttons are children of the footer, so their locations are measured from the
			// footer's corner, not the outer panel's.
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			containerPanel2.Location = new System.Drawing.Point(0, 350);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(540, 40);
			containerPanel2Style.BackColor = System.Drawing.Color.Gainsboro;
			containerPanel2Style.BorderColor = System.Drawing.Color.Silver;
			containerPanel2Style.BorderStyle = BorderStyle.Solid;
			containerPanel2.Style = containerPanel2Style;
			containerPanel2.TabIndex = 51;
			
			
			
			// Anchored Top|Right, the buttons stay pinned to the footer's right edge when the
			// panel is widened.
			buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonCancel.Description = null;
			// The button carries DialogResult.Cancel, while Save carries DialogResult.OK. These
			// are the values a dialog hosting this panel can read back from the two buttons.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Cancel spans x 444 to 444 + 84 = 528, leaving 12 pixels to the footer's 540 edge.
			// Its y of 8 centres the 24-high button in the 40-high footer.
			buttonCancel.Location = new System.Drawing.Point(444, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			buttonCancelStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonCancelStyle.BorderColor = System.Drawing.Color.Gray;
			buttonCancelStyle.FadeColor = System.Drawing.Color.DarkGray;
			buttonCancelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// Both buttons use the RoundedSmall theme with a WhiteSmoke to DarkGray look.
			buttonCancelStyle.Theme = ButtonTheme.RoundedSmall;
			buttonCancel.Style = buttonCancelStyle;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			
			
			buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Save ends at 352 + 84 = 436, leaving an 8-pixel gap before Cancel at 444.
			buttonSave.Location = new System.Drawing.Point(352, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			buttonSaveStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonSaveStyle.BorderColor = System.Drawing.Color.Gray;
			buttonSaveStyle.FadeColor = System.Drawing.Color.DarkGray;
			buttonSaveStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonSaveStyle.Theme = ButtonTheme.RoundedSmall;
			buttonSave.Style = buttonSaveStyle;
			// Within the footer, Save is reached before Cancel in tab order.
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";
			

			// Only the outer panel is returned. Every other control created above can be reached
			// as one of its descendants, and the style objects are reachable only through the
			// controls they were assigned to.
			return containerPanelAssetForm;
		}

	}
}
