/*
 * Builds a "Task Form" layout inside a designer session and returns its outermost panel. Every
 * component is first created through the designer host under a name from
 * FormTemplateFactory.GenerateNewName, so all of them exist and belong to the host before any
 * block below configures them. The blocks then set geometry, anchoring and a new style object for
 * each control, and nest the controls. Tab pages go into the tab control, the two buttons into a
 * bottom panel, and everything else into containerPanelAssetForm. Nothing is attached to a form
 * here; the caller receives the root panel and decides where it goes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Holds the template-building methods for one form family. The two attributes keep the class
	/// out of the designer toolbox and hide it from the design surface. It has no state, so every
	/// call builds a complete, independent set of components.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class FormTemplateFactorySmallBusiness
	{
		/// <summary>
		/// Builds the whole control tree and returns containerPanelAssetForm, a 540x390 panel, as a
		/// plain Control. designerHost creates and sites every component. Both designerHost and
		/// referenceService are passed to the name generator. Each call makes fresh components, so
		/// calling it twice on one host adds a second full set.
		/// </summary>
		public static System.Windows.Forms.Control CreateBusinessTaskForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// All eighteen components are created before any is configured, because later blocks
			// refer to controls whose own blocks come after them. For example, the tab control
			// block adds tabPagePersonnel, and the container block adds header1. The `as` casts
			// give null if the host returns a different type, and the first property assignment on
			// that variable would then throw a NullReferenceException.
			Label labelDescription = designerHost.CreateComponent(typeof(Label), FormManagerInternal.FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService)) as Label;
			Label labelPriority = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPriority", designerHost, referenceService)) as Label;
			Label labelName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			Label labelStatus = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelStatus", designerHost, referenceService)) as Label;
			ContainerPanel containerPanelAssetForm = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelAssetForm", designerHost, referenceService)) as ContainerPanel;
			ComboBox comboBoxPriority = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxPriority", designerHost, referenceService)) as ComboBox;
			ComboBox comboBoxStatus = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxStatus", designerHost, referenceService)) as ComboBox;
			EditBox editBoxName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			EditBox editBoxDescription = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDescription", designerHost, referenceService)) as EditBox;
			TabControl tabControl1 = designerHost.CreateComponent(typeof(TabControl), FormTemplateFactory.GenerateNewName("tabControl1", designerHost, referenceService)) as TabControl;
			TabPage tabPageTasks = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageTasks", designerHost, referenceService)) as TabPage;
			Label labelTasksTable = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTasksTable", designerHost, referenceService)) as Label;
			TabPage tabPagePersonnel = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPagePersonnel", designerHost, referenceService)) as TabPage;
			Label labelPersonnelTable = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPersonnelTable", designerHost, referenceService)) as Label;
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			Button buttonSave = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;
			// 
			// tabControl1
			// 
			tabControl1.Controls.Add(tabPageTasks);
			tabControl1.Location = new System.Drawing.Point(12, 172);
			tabControl1.Name = "tabControl1";
			// Both pages go into Pages, while only tabPageTasks is also added to Controls just
			// above. A tab added here appears in the order given, so Tasks is the first tab and
			// Personnel the second.
			tabControl1.Pages.AddRange(new TabPage[] {
									tabPageTasks,
									tabPagePersonnel});
			// At 516x164 and y=172, the tab control fills the band from y=172 to y=336. That band
			// lies below the description row, which ends at 92+72=164, and above the button bar,
			// which starts at 350.
			tabControl1.Size = new System.Drawing.Size(516, 164);
			// Each control gets its own new style object, and no style instance is shared.
			// Changing one control's style later therefore leaves the others unchanged.
			TabControlStyle tabControlStyle7 = new TabControlStyle();
			TabButtonStyle tabButtonStyle7 = new TabButtonStyle();
			tabControlStyle7.TabButtonStyle = tabButtonStyle7;
			tabControl1.Style = tabControlStyle7;
			tabControl1.TabIndex = 50;
			// 
			// tabPageTasks
			// 
			tabPageTasks.Controls.Add(labelTasksTable);
			tabPageTasks.Location = new System.Drawing.Point(1, 22);
			tabPageTasks.Name = "TabPageTasks";
			// The page sits at (1,22) inside the 516x164 tab control, so 1+514+1=516 across and
			// 22+141+1=164 down. The strip above y=22 is where the tab buttons go.
			tabPageTasks.Size = new System.Drawing.Size(514, 141);
			TabControlStyle tabControlStyle8 = new TabControlStyle();
			TabButtonStyle tabButtonStyle8 = new TabButtonStyle();
			tabControlStyle8.TabButtonStyle = tabButtonStyle8;
			tabPageTasks.Style = tabControlStyle8;
			tabPageTasks.TabIndex = 0;
			tabPageTasks.Text = "Tasks";
			// 
			// tabPagePersonnel
			// 
			tabPagePersonnel.Controls.Add(labelPersonnelTable);
			tabPagePersonnel.Location = new System.Drawing.Point(1, 22);
			tabPagePersonnel.Name = "TabPagePersonnel";
			tabPagePersonnel.Size = new System.Drawing.Size(514, 141);
			TabControlStyle tabControlStyle9 = new TabControlStyle();
			TabButtonStyle tabButtonStyle9 = new TabButtonStyle();
			tabControlStyle9.TabButtonStyle = tabButtonStyle9;
			tabPagePersonnel.Style = tabControlStyle9;
			tabPagePersonnel.TabIndex = 0;
			tabPagePersonnel.Text = "Personnel";
			// 
			// labelDescription
			// 
			labelDescription.BackColor = System.Drawing.Color.Transparent;
			labelDescription.ForeColor = System.Drawing.Color.Black;
			// The label starts at x=8 and is 352 wide, so it reaches x=360. That is the same right
			// edge as the description box (72+288=360), which means the label runs underneath its
			// editor. Only its left-aligned text shows in the strip left of x=72.
			labelDescription.Location = new System.Drawing.Point(8, 92);
			labelDescription.Name = "labelDescription";
			// The height of 72 matches editBoxDescription's height, so MiddleLeft centres
			// "Description:" against the full multiline box rather than its first line.
			labelDescription.Size = new System.Drawing.Size(352, 72);
			LabelStyle labelStyle10 = new LabelStyle();
			labelStyle10.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle10.ForeColor = Color.DimGray;
			labelDescription.Style = labelStyle10;
			labelDescription.TabIndex = 40;
			labelDescription.TabStop = false;
			labelDescription.Text = "Description:";
			labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelPriority
			// 
			labelPriority.BackColor = System.Drawing.Color.Transparent;
			labelPriority.ForeColor = System.Drawing.Color.Black;
			// The form rows step down by 24 pixels, each 20 high with a 4-pixel gap: Name at y=44,
			// Priority at y=68, Description at y=92. The first row begins 12 pixels below the
			// 32-pixel header.
			labelPriority.Location = new System.Drawing.Point(30, 68);
			labelPriority.Name = "labelPriority";
			labelPriority.Size = new System.Drawing.Size(330, 20);
			LabelStyle labelStyle11 = new LabelStyle();
			labelStyle11.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle11.ForeColor = Color.DimGray;
			labelPriority.Style = labelStyle11;
			labelPriority.TabIndex = 47;
			labelPriority.TabStop = false;
			labelPriority.Text = "Priority:";
			labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelName
			// 
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			// Like the other left-column labels, this one ends at x=360 (33+327). Its x offset
			// places the shorter "Name:" text next to the editor at x=72.
			labelName.Location = new System.Drawing.Point(33, 44);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(327, 20);
			LabelStyle labelStyle12 = new LabelStyle();
			labelStyle12.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle12.ForeColor = Color.DimGray;
			labelName.Style = labelStyle12;
			labelName.TabIndex = 9;
			labelName.TabStop = false;
			labelName.Text = "Name:";
			labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelStatus
			// 
			labelStatus.BackColor = System.Drawing.Color.Transparent;
			labelStatus.ForeColor = System.Drawing.Color.Black;
			// The status column begins at x=377. The label runs 377+153=530 and shares that right
			// edge with comboBoxStatus (418+112=530), so it also sits beneath its editor.
			labelStatus.Location = new System.Drawing.Point(377, 44);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(153, 20);
			LabelStyle labelStyle13 = new LabelStyle();
			labelStyle13.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle13.ForeColor = Color.DimGray;
			labelStatus.Style = labelStyle13;
			labelStatus.TabIndex = 46;
			labelStatus.TabStop = false;
			labelStatus.Text = "Status:";
			labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// containerPanelAssetForm
			// 
			containerPanelAssetForm.Border = FormManagerInternal.ContainerPanelBorder.Left | FormManagerInternal.ContainerPanelBorder.Right | FormManagerInternal.ContainerPanelBorder.Top | FormManagerInternal.ContainerPanelBorder.Bottom;
			// For a standard Controls collection, earlier additions sit higher in the z-order.
			// Adding the editors before the labels keeps the wide labels, which extend under the
			// editors, from being drawn over them. Reordering these calls could hide the editors
			// behind their labels.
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
			// 540x390 is the sum of the stacked parts: header 0–32, form rows and tab control down
			// to y=336, then the 40-pixel button bar docked at the bottom from y=350.
			containerPanelAssetForm.Size = new System.Drawing.Size(540, 390);
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			containerPanelAssetForm.Style = containerPanelStyle1;
			containerPanelAssetForm.TabIndex = 4;
			// 
			// comboBoxStatus
			// 
			comboBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			// Description is set to null here and on every editor and button in this method.
			comboBoxStatus.Description = null;
			Mark mark13 = new Mark();
			MarkStyle markStyle12 = new MarkStyle();
			mark13.Style = markStyle12;
			comboBoxStatus.LeftMark = mark13;
			// Anchored Top|Right, this combo box keeps its 12-pixel gap to the panel's right edge
			// (540-530) when the panel widens. The Top|Left|Right editors to its left stretch
			// instead.
			comboBoxStatus.Location = new System.Drawing.Point(418, 44);
			comboBoxStatus.Name = "comboBoxStatus";
			Mark mark14 = new Mark();
			MarkStyle markStyle13 = new MarkStyle();
			mark14.Style = markStyle13;
			comboBoxStatus.RightMark = mark14;
			comboBoxStatus.Size = new System.Drawing.Size(112, 20);
			// The StickyLabel object pairs this editor with labelStatus. Each editor in this
			// method gets its own StickyLabel that points at the label for its row.
			StickyLabel stickyLabel10 = new StickyLabel();
			stickyLabel10.LabelControl = labelStatus;
			comboBoxStatus.StickyLabel = stickyLabel10;
			ComboBoxStyle comboBoxStyle10 = new ComboBoxStyle();
			comboBoxStyle10.BackColor = System.Drawing.Color.White;
			comboBoxStyle10.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle10.FadeColor = System.Drawing.Color.AliceBlue;
			// Every editor here uses the same fill: a white back colour, a SteelBlue border, an
			// AliceBlue fade colour and the Fade2 fill style. Only the combo boxes also get a
			// nested list and list-item style.
			comboBoxStyle10.FillStyle = FormManagerInternal.FillStyle.Fade2;
			ComboBoxStyleList comboBoxStyleList10 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem10 = new ComboBoxStyleListItem();
			comboBoxStyleList10.ItemStyle = comboBoxStyleListItem10;
			comboBoxStyle10.ListStyle = comboBoxStyleList10;
			comboBoxStatus.Style = comboBoxStyle10;
			comboBoxStatus.TabIndex = 3;
			// 
			// comboBoxPriority
			// 
			comboBoxPriority.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			comboBoxPriority.Description = null;
			Mark mark15 = new Mark();
			MarkStyle markStyle14 = new MarkStyle();
			mark15.Style = markStyle14;
			comboBoxPriority.LeftMark = mark15;
			comboBoxPriority.Location = new System.Drawing.Point(72, 68);
			comboBoxPriority.Name = "comboBoxPriority";
			Mark mark16 = new Mark();
			MarkStyle markStyle15 = new MarkStyle();
			mark16.Style = markStyle15;
			comboBoxPriority.RightMark = mark16;
			comboBoxPriority.Size = new System.Drawing.Size(288, 20);
			StickyLabel stickyLabel11 = new StickyLabel();
			stickyLabel11.LabelControl = labelPriority;
			comboBoxPriority.StickyLabel = stickyLabel11;
			ComboBoxStyle comboBoxStyle11 = new ComboBoxStyle();
			comboBoxStyle11.BackColor = System.Drawing.Color.White;
			comboBoxStyle11.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle11.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyle11.FillStyle = FormManagerInternal.FillStyle.Fade2;
			ComboBoxStyleList comboBoxStyleList11 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem11 = new ComboBoxStyleListItem();
			comboBoxStyleList11.ItemStyle = comboBoxStyleListItem11;
			comboBoxStyle11.ListStyle = comboBoxStyleList11;
			comboBoxPriority.Style = comboBoxStyle11;
			// Together the tab indexes give the keyboard order Name (0), Priority (1), Description
			// (2), Status (3). Labels have TabStop false and are skipped.
			comboBoxPriority.TabIndex = 1;
			// 
			// editBoxName
			// 
			editBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			editBoxName.Description = null;
			editBoxName.HintText = "";
			Mark mark17 = new Mark();
			MarkStyle markStyle16 = new MarkStyle();
			mark17.Style = markStyle16;
			editBoxName.LeftMark = mark17;
			editBoxName.Location = new System.Drawing.Point(72, 44);
			editBoxName.Name = "editBoxName";
			Mark mark18 = new Mark();
			MarkStyle markStyle17 = new MarkStyle();
			mark18.Style = markStyle17;
			editBoxName.RightMark = mark18;
			editBoxName.Size = new System.Drawing.Size(288, 20);
			StickyLabel stickyLabel12 = new StickyLabel();
			stickyLabel12.LabelControl = labelName;
			editBoxName.StickyLabel = stickyLabel12;
			EditBoxStyle editBoxStyle2 = new EditBoxStyle();
			editBoxStyle2.BackColor = System.Drawing.Color.White;
			editBoxStyle2.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle2.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle2.FillStyle = FormManagerInternal.FillStyle.Fade2;
			editBoxStyle2.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxName.Style = editBoxStyle2;
			// The Name box is first in the tab order. Its x=72 and width 288 match the Priority
			// and Description editors, so the three form one aligned column.
			editBoxName.TabIndex = 0;
			// 
			// editBoxDescription
			// 
			editBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			editBoxDescription.Description = null;
			editBoxDescription.HintText = "";
			Mark mark19 = new Mark();
			MarkStyle markStyle18 = new MarkStyle();
			mark19.Style = markStyle18;
			editBoxDescription.LeftMark = mark19;
			editBoxDescription.Location = new System.Drawing.Point(72, 92);
			// Multiline with vertical scrollbars lets the 72-pixel box hold longer text than fits.
			// RightToLeft is set to No explicitly.
			editBoxDescription.Multiline = true;
			editBoxDescription.Name = "editBoxDescription";
			Mark mark20 = new Mark();
			MarkStyle markStyle19 = new MarkStyle();
			mark20.Style = markStyle19;
			editBoxDescription.RightMark = mark20;
			editBoxDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			editBoxDescription.Size = new System.Drawing.Size(288, 72);
			StickyLabel stickyLabel13 = new StickyLabel();
			stickyLabel13.LabelControl = labelDescription;
			editBoxDescription.StickyLabel = stickyLabel13;
			EditBoxStyle editBoxStyle3 = new EditBoxStyle();
			editBoxStyle3.BackColor = System.Drawing.Color.White;
			editBoxStyle3.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle3.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle3.FillStyle = FormManagerInternal.FillStyle.Fade2;
			editBoxStyle3.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxDescription.Style = editBoxStyle3;
			editBoxDescription.TabIndex = 2;
			// 
			// labelTasksTable
			// 
			labelTasksTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			labelTasksTable.BackColor = System.Drawing.Color.Transparent;
			labelTasksTable.ForeColor = System.Drawing.Color.DarkGray;
			labelTasksTable.Location = new System.Drawing.Point(12, 12);
			labelTasksTable.Name = "labelTasksTable";
			// The margins come from (12,12) and 492x120 on a 514x141 page: 12 on the left,
			// 514-504=10 on the right, and 141-132=9 at the bottom.
			labelTasksTable.Size = new System.Drawing.Size(492, 120);
			LabelStyle labelStyle14 = new LabelStyle();
			labelStyle14.BackColor = Color.WhiteSmoke;
			labelStyle14.BorderColor = Color.DarkGray;
			labelStyle14.BorderStyle = FormManagerInternal.BorderStyle.Single;
			labelStyle14.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle14.ForeColor = Color.DarkGray;
			labelStyle14.Shape = FormManagerInternal.Shape.RoundedTopLeft;
			labelTasksTable.Style = labelStyle14;
			labelTasksTable.TabIndex = 1;
			labelTasksTable.TabStop = false;
			labelTasksTable.Text = "Place for Tasks table";
			labelTasksTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPersonnelTable
			// 
			labelPersonnelTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			labelPersonnelTable.BackColor = System.Drawing.Color.Transparent;
			labelPersonnelTable.ForeColor = System.Drawing.Color.DarkGray;
			// Same geometry and style values as labelTasksTable, with a separate LabelStyle
			// instance, so the two placeholders look identical on their pages.
			labelPersonnelTable.Location = new System.Drawing.Point(12, 12);
			labelPersonnelTable.Name = "labelPersonnelTable";
			labelPersonnelTable.Size = new System.Drawing.Size(492, 120);
			LabelStyle labelStyle15 = new LabelStyle();
			labelStyle15.BackColor = Color.WhiteSmoke;
			labelStyle15.BorderColor = Color.DarkGray;
			labelStyle15.BorderStyle = FormManagerInternal.BorderStyle.Single;
			labelStyle15.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle15.ForeColor = Color.DarkGray;
			labelStyle15.Shape = FormManagerInternal.Shape.RoundedTopLeft;
			labelPersonnelTable.Style = labelStyle15;
			labelPersonnelTable.TabIndex = 2;
			labelPersonnelTable.TabStop = false;
			labelPersonnelTable.Text = "Place for Personnel table";
			labelPersonnelTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// header1
			// 
			header1.BackColor = System.Drawing.Color.Transparent;
			// Docked to the top, the header spans the panel's full width whatever its size. The
			// explicit 540x32 and (0,0) match the docked result at the initial panel size.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(540, 32);
			HeaderBorderStyle headerBorderStyle5 = new HeaderBorderStyle();
			// Only the bottom border has a width (3). The left, right and top border styles set
			// colours but width 0.
			headerBorderStyle5.Width = 3;
			HeaderStyle headerStyle1 = new HeaderStyle();
			headerStyle1.BorderBottom = headerBorderStyle5;
			HeaderBorderStyle headerBorderStyle6 = new HeaderBorderStyle();
			headerBorderStyle6.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle6.LineColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle6.Width = 0;
			headerStyle1.BorderLeft = headerBorderStyle6;
			HeaderBorderStyle headerBorderStyle7 = new HeaderBorderStyle();
			headerBorderStyle7.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle7.LineColor = Color.FromArgb(158, 190, 245);
			headerBorderStyle7.Width = 0;
			headerStyle1.BorderRight = headerBorderStyle7;
			HeaderBorderStyle headerBorderStyle8 = new HeaderBorderStyle();
			headerBorderStyle8.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle8.LineColor = Color.FromArgb(158, 190, 245);
			headerBorderStyle8.Width = 0;
			headerStyle1.BorderTop = headerBorderStyle8;
			headerStyle1.Font = new Font("Verdana", 12.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			header1.Style = headerStyle1;
			header1.TabIndex = 2;
			// "Task Form" is the visible title text, shown left-aligned in the header band.
			header1.Text = "Task Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// containerPanel2
			// 
			containerPanel2.Border = FormManagerInternal.ContainerPanelBorder.Top;
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			// Docked to the bottom, the bar stays attached to the lower edge of the outer panel.
			// Location y=350 is 390-40, the docked position at the initial size.
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			containerPanel2.Location = new System.Drawing.Point(0, 350);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(540, 40);
			ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
			containerPanelStyle2.BackColor = Color.Gainsboro;
			containerPanelStyle2.BorderColor = Color.Silver;
			containerPanelStyle2.BorderStyle = FormManagerInternal.BorderStyle.Single;
			containerPanel2.Style = containerPanelStyle2;
			containerPanel2.TabIndex = 51;
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			buttonCancel.Description = null;
			// This button carries DialogResult.Cancel and buttonSave carries DialogResult.OK, so
			// the two give distinct results to whatever reads that property.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Cancel sits at x=444 with width 84, ending at 528 and leaving 12 pixels to the bar's
			// 540-pixel right edge. Anchoring Top|Right holds that gap when the bar widens.
			buttonCancel.Location = new System.Drawing.Point(444, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			ButtonStyle buttonStyle23 = new ButtonStyle();
			buttonStyle23.BackColor = Color.WhiteSmoke;
			buttonStyle23.BorderColor = Color.Gray;
			buttonStyle23.FadeColor = Color.DarkGray;
			buttonStyle23.Font = new Font("Microsoft Sans Serif", 8.25f);
			buttonStyle23.Theme = FormManagerInternal.ButtonTheme.RoundedSmall;
			buttonCancel.Style = buttonStyle23;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			// 
			// buttonSave
			// 
			buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Save sits 8 pixels left of Cancel: 352+84=436, then an 8-pixel gap to 444. Tab index
			// 0 here and 1 on Cancel put Save first within the bar.
			buttonSave.Location = new System.Drawing.Point(352, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			ButtonStyle buttonStyle24 = new ButtonStyle();
			buttonStyle24.BackColor = Color.WhiteSmoke;
			buttonStyle24.BorderColor = Color.Gray;
			buttonStyle24.FadeColor = Color.DarkGray;
			buttonStyle24.Font = new Font("Microsoft Sans Serif", 8.25f);
			buttonStyle24.Theme = FormManagerInternal.ButtonTheme.RoundedSmall;
			buttonSave.Style = buttonStyle24;
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";

			// The returned root already holds every created component through its nested Controls
			// collections, so the caller does not need any of the locals.
			return containerPanelAssetForm;
		}

	}
}
