/*
 * Builds a complete issue-entry layout inside a Windows Forms designer and returns its outer panel
 * for the caller to place. The method first makes plain style, mark and sticky-label objects with
 * new. It then asks the designer host to create every visible control, so each one becomes a sited
 * component named from FormTemplateFactory.GenerateNewName. Next it sets each control's geometry,
 * style and tab index, and links every input to its caption label through a sticky label. Finally
 * it nests the controls: fields, labels, header and button strip go into the outer panel, and the
 * two buttons go into the strip. The layout is two columns of label-plus-input rows on a 560 by
 * 298 panel, with a header docked at the top and a button strip docked at the bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Resources;
using System.ComponentModel;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Groups the static template builder below. ToolboxItem(false) and DesignTimeVisible(false)
	/// keep the type out of the Toolbox and out of designer views. The builder uses only locals, so
	/// separate calls share no state and each call produces a fresh set of objects.
	/// </summary>
	[ToolboxItem(false),
		DesignTimeVisible(false)
	]
	internal class FormTemplateFactorySmallBusiness
	{
		/// <summary>
		/// Requires a non-null designerHost, because every control is created through it;
		/// referenceService is only forwarded to GenerateNewName. The result is the outer panel
		/// with the whole control tree attached. The method does not add that panel to any parent,
		/// so placing it on a form is left to the caller.
		/// </summary>
		public static System.Windows.Forms.Control CreateBusinessIssueForm1Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
		{
			// Style, mark and sticky-label helpers are created with new rather than through the
			// designer host, so they are not sited components. They reach the form only by being
			// assigned to a control's Style, LeftMark, RightMark or StickyLabel property further
			// down.
			ObriRex.EntrySet.Controls.LabelStyle labelStyleEmail = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleSummary = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleProject = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleSubject = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleDescription = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleName = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleOwner = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleResolution = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStylePriority = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle labelStyleStatus = new ObriRex.EntrySet.Controls.LabelStyle();
			// Style for the outer panel. No property is set on it before it is assigned, so the
			// panel gets whatever a fresh ContainerPanelStyle holds.
			ObriRex.EntrySet.Controls.ContainerPanelStyle containerPanelStyleInfoForm = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
			// Each input gets its own left mark, right mark, two mark styles, sticky label and
			// input style. None of these objects is shared between fields, so changing one field's
			// style cannot affect another's. The mark styles are assigned without any property
			// being set on them.
			ObriRex.EntrySet.Controls.Mark leftMarkSummary = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleSummary = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkSummary = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleSummary = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelSummary = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyleSummary = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.Mark leftMarkDescription = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleDescription = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkDescription = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleDescription = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelDescription = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyleDescription = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.Mark leftMarkEmail = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleEmail = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkEmail = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleEmail = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelEmail = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyleEmail = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.Mark leftMarkOwner = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleOwner = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkOwner = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleOwner = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelOwner = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyleOwner = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.Mark leftMarkSubject = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleSubject = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkSubject = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleSubject = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelSubject = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyleSubject = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.Mark leftMarkName = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleName = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkName = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleName = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelName = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyleName = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.Mark leftMarkProject = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleProject = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkProject = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleProject = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelProject = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyleProject = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.Mark leftMarkStatus = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleStatus = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkStatus = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleStatus = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelStatus = new ObriRex.EntrySet.Controls.StickyLabel();
			// Combo boxes need three nested style objects. The item style goes into the list
			// style, and the list style goes into the combo style, as wired in the combo sections
			// below.
			ObriRex.EntrySet.Controls.ComboBoxStyle comboBoxStyleStatus = new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleListStatus = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItemStatus = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			ObriRex.EntrySet.Controls.Mark leftMarkPriority = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStylePriority = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkPriority = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStylePriority = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelPriority = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.ComboBoxStyle comboBoxStylePriority = new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleListPriority = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItemPriority = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			ObriRex.EntrySet.Controls.Mark leftMarkResolution = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle leftMarkStyleResolution = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.Mark rightMarkResolution = new ObriRex.EntrySet.Controls.Mark();
			ObriRex.EntrySet.Controls.MarkStyle rightMarkStyleResolution = new ObriRex.EntrySet.Controls.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabelResolution = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.ComboBoxStyle comboBoxStyleResolution = new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleListResolution = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItemResolution = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			// One header style with four separate border styles, one per edge. Only the bottom
			// border is given a nonzero width further down.
			ObriRex.EntrySet.Controls.HeaderStyle headerStyle = new ObriRex.EntrySet.Controls.HeaderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyleBottom = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyleLeft = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyleRight = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyleTop = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			// Styles for the button strip and for each of the two buttons. They are kept separate
			// so the buttons can differ later without touching each other.
			ObriRex.EntrySet.Controls.ContainerPanelStyle containerPanelStyleButtons = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyleCancel = new ObriRex.EntrySet.Controls.ButtonStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyleSave = new ObriRex.EntrySet.Controls.ButtonStyle();
			// From here on, every visible control is made by designerHost.CreateComponent, which
			// creates it and sites it in the design container under the name GenerateNewName
			// returns for the given base name. Each cast matches the requested type, so the typeof
			// argument and the cast must be changed together when editing a line.
			ObriRex.EntrySet.Controls.ContainerPanel containerPanelInfoForm = (ObriRex.EntrySet.Controls.ContainerPanel)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("containerPanelInfoForm", designerHost, referenceService));
			// Inner panel that becomes the bottom button strip. It is created here, but the
			// buttons are attached to it only in its own section below.
			ObriRex.EntrySet.Controls.ContainerPanel containerPanel2 = (ObriRex.EntrySet.Controls.ContainerPanel)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService));
			// Ten caption labels, one per input. Each one later becomes the LabelControl of that
			// input's sticky label.
			ObriRex.EntrySet.Controls.Label labelEmail = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelSummary = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelSummary", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelProject = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelProject", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelSubject = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelSubject", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelDescription = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelName = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelOwner = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelOwner", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelResolution = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelResolution", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelPriority = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelPriority", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Label labelStatus = (ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("labelStatus", designerHost, referenceService));
			// Seven free-text inputs: six single-line boxes and the multiline description box.
			ObriRex.EntrySet.Controls.EditBox editBoxSummary = (ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("editBoxSummary", designerHost, referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxDescription = (ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("editBoxDescription", designerHost, referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxEmail = (ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxOwner = (ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("editBoxOwner", designerHost, referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxSubject = (ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("editBoxSubject", designerHost, referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxName = (ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxProject = (ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("editBoxProject", designerHost, referenceService));
			// Drop-down inputs for status, priority and resolution, all placed in the right-hand
			// column.
			ObriRex.EntrySet.Controls.ComboBox comboBoxStatus = (ObriRex.EntrySet.Controls.ComboBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("comboBoxStatus", designerHost, referenceService));
			ObriRex.EntrySet.Controls.ComboBox comboBoxPriority = (ObriRex.EntrySet.Controls.ComboBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("comboBoxPriority", designerHost, referenceService));
			ObriRex.EntrySet.Controls.ComboBox comboBoxResolution = (ObriRex.EntrySet.Controls.ComboBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("comboBoxResolution", designerHost, referenceService));
			// Title bar docked to the top of the outer panel.
			ObriRex.EntrySet.Controls.Header header1 = (ObriRex.EntrySet.Controls.Header)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
			// Dialog buttons that end up inside containerPanel2 rather than directly in the outer
			// panel.
			ObriRex.EntrySet.Controls.Button buttonCancel = (ObriRex.EntrySet.Controls.Button)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService));
			ObriRex.EntrySet.Controls.Button buttonSave = (ObriRex.EntrySet.Controls.Button)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService));

			//labelEmail
			labelEmail.BackColor = System.Drawing.Color.Transparent;
			// Each left-column label reaches from its own x to the column's right edge, running
			// under the input it captions. Here 36 + 292 = 328, the same right edge as the edit
			// box at 72 + 256 = 328.
			labelEmail.ForeColor = System.Drawing.Color.Black;
			labelEmail.Location = new System.Drawing.Point(36, 216);
			labelEmail.Name = "labelEmail";
			labelEmail.Size = new System.Drawing.Size(292, 20);
			// Every label style gets the same 8.25 pt Microsoft Sans Serif font and a DimGray fore
			// color. The style is filled first and assigned on the following lines, so the label
			// receives it already set up.
			labelStyleEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Style = labelStyleEmail;
			// Label tab indexes do not follow the inputs' order. Because TabStop is false, labels
			// take no keyboard focus, and only the inputs' indexes shape the tab sequence.
			labelEmail.TabIndex = 37;
			labelEmail.TabStop = false;
			labelEmail.Text = "Email:";
			// MiddleLeft centers the caption vertically in the 20-pixel row and starts it at the
			// label's left edge, the part of the label not covered by the input.
			labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelSummary
			labelSummary.BackColor = System.Drawing.Color.Transparent;
			labelSummary.ForeColor = System.Drawing.Color.Black;
			// Second row of the left column at y 68. The sum 18 + 310 = 328 keeps the shared right
			// edge.
			labelSummary.Location = new System.Drawing.Point(18, 68);
			labelSummary.Name = "labelSummary";
			labelSummary.Size = new System.Drawing.Size(310, 20);
			labelStyleSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleSummary.ForeColor = System.Drawing.Color.DimGray;
			labelSummary.Style = labelStyleSummary;
			labelSummary.TabIndex = 42;
			labelSummary.TabStop = false;
			labelSummary.Text = "Summary:";
			labelSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelProject
			labelProject.BackColor = System.Drawing.Color.Transparent;
			labelProject.ForeColor = System.Drawing.Color.DimGray;
			// Third row at y 92; 28 + 300 = 328.
			labelProject.Location = new System.Drawing.Point(28, 92);
			labelProject.Name = "labelProject";
			labelProject.Size = new System.Drawing.Size(300, 20);
			labelStyleProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleProject.ForeColor = System.Drawing.Color.DimGray;
			labelProject.Style = labelStyleProject;
			labelProject.TabIndex = 10;
			labelProject.TabStop = false;
			labelProject.Text = "Project:";
			labelProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelSubject
			labelSubject.BackColor = System.Drawing.Color.Transparent;
			labelSubject.ForeColor = System.Drawing.Color.DimGray;
			// Top row of the left column at y 44, which leaves a 12-pixel gap below the 32-pixel
			// header (44 - 32).
			labelSubject.Location = new System.Drawing.Point(25, 44);
			labelSubject.Name = "labelSubject";
			labelSubject.Size = new System.Drawing.Size(303, 20);
			labelStyleSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleSubject.ForeColor = System.Drawing.Color.DimGray;
			labelSubject.Style = labelStyleSubject;
			labelSubject.TabIndex = 7;
			labelSubject.TabStop = false;
			labelSubject.Text = "Subject:";
			labelSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelDescription
			labelDescription.BackColor = System.Drawing.Color.Transparent;
			labelDescription.ForeColor = System.Drawing.Color.Black;
			// Starts at x 8 and is 72 pixels high, matching the multiline description box that
			// spans y 116 to 188. The sum 8 + 320 = 328 keeps the shared right edge.
			labelDescription.Location = new System.Drawing.Point(8, 116);
			labelDescription.Name = "labelDescription";
			labelDescription.Size = new System.Drawing.Size(320, 72);
			labelStyleDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleDescription.ForeColor = System.Drawing.Color.DimGray;
			labelDescription.Style = labelStyleDescription;
			labelDescription.TabIndex = 40;
			labelDescription.TabStop = false;
			labelDescription.Text = "Description:";
			labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelName
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			// Fifth row at y 192, four pixels below the description box's bottom edge at 188.
			labelName.Location = new System.Drawing.Point(33, 192);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(295, 20);
			labelStyleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = labelStyleName;
			labelName.TabIndex = 9;
			labelName.TabStop = false;
			labelName.Text = "Name:";
			labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelOwner
			labelOwner.BackColor = System.Drawing.Color.Transparent;
			labelOwner.ForeColor = System.Drawing.Color.Black;
			// Right column: labels end at 548 (362 + 186), the same right edge as the right-column
			// inputs (404 + 144 = 548). That leaves a 12-pixel margin to the panel's 560 width.
			labelOwner.Location = new System.Drawing.Point(362, 92);
			labelOwner.Name = "labelOwner";
			labelOwner.Size = new System.Drawing.Size(186, 20);
			labelStyleOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleOwner.ForeColor = System.Drawing.Color.DimGray;
			labelOwner.Style = labelStyleOwner;
			labelOwner.TabIndex = 35;
			labelOwner.TabStop = false;
			labelOwner.Text = "Owner:";
			labelOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelResolution
			labelResolution.BackColor = System.Drawing.Color.Transparent;
			labelResolution.ForeColor = System.Drawing.Color.Black;
			// Starts further left than the other right-column labels, at 343, yet still ends at
			// 548 (343 + 205).
			labelResolution.Location = new System.Drawing.Point(343, 116);
			labelResolution.Name = "labelResolution";
			labelResolution.Size = new System.Drawing.Size(205, 20);
			labelStyleResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleResolution.ForeColor = System.Drawing.Color.DimGray;
			labelResolution.Style = labelStyleResolution;
			labelResolution.TabIndex = 48;
			labelResolution.TabStop = false;
			labelResolution.Text = "Resolution:";
			labelResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelPriority
			labelPriority.BackColor = System.Drawing.Color.Transparent;
			labelPriority.ForeColor = System.Drawing.Color.Black;
			// Second row of the right column, level with the summary row at y 68.
			labelPriority.Location = new System.Drawing.Point(362, 68);
			labelPriority.Name = "labelPriority";
			labelPriority.Size = new System.Drawing.Size(186, 20);
			labelStylePriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStylePriority.ForeColor = System.Drawing.Color.DimGray;
			labelPriority.Style = labelStylePriority;
			labelPriority.TabIndex = 47;
			labelPriority.TabStop = false;
			labelPriority.Text = "Priority:";
			labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//labelStatus
			labelStatus.BackColor = System.Drawing.Color.Transparent;
			labelStatus.ForeColor = System.Drawing.Color.Black;
			// Top row of the right column at y 44, level with the subject row; 363 + 185 = 548.
			labelStatus.Location = new System.Drawing.Point(363, 44);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(185, 20);
			labelStyleStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyleStatus.ForeColor = System.Drawing.Color.DimGray;
			labelStatus.Style = labelStyleStatus;
			labelStatus.TabIndex = 46;
			labelStatus.TabStop = false;
			labelStatus.Text = "Status:";
			labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//containerPanelAssetForm
			containerPanelInfoForm.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
			// In a Windows Forms control collection, controls added earlier sit in front in the
			// z-order. The inputs are added before the labels that extend underneath them, so
			// wherever a label's bounds overlap its input, the input is drawn on top.
			containerPanelInfoForm.Controls.Add(editBoxEmail);
			containerPanelInfoForm.Controls.Add(editBoxSummary);
			containerPanelInfoForm.Controls.Add(editBoxName);
			containerPanelInfoForm.Controls.Add(editBoxSubject);
			containerPanelInfoForm.Controls.Add(editBoxProject);
			containerPanelInfoForm.Controls.Add(editBoxDescription);
			containerPanelInfoForm.Controls.Add(comboBoxResolution);
			containerPanelInfoForm.Controls.Add(editBoxOwner);
			containerPanelInfoForm.Controls.Add(comboBoxPriority);
			containerPanelInfoForm.Controls.Add(comboBoxStatus);
			containerPanelInfoForm.Controls.Add(labelResolution);
			containerPanelInfoForm.Controls.Add(labelPriority);
			containerPanelInfoForm.Controls.Add(labelStatus);
			containerPanelInfoForm.Controls.Add(labelProject);
			containerPanelInfoForm.Controls.Add(labelName);
			containerPanelInfoForm.Controls.Add(labelSubject);
			// The header and button strip are added among the labels. Their Dock values, Top and
			// Bottom, pin them to opposite edges of the outer panel.
			containerPanelInfoForm.Controls.Add(header1);
			containerPanelInfoForm.Controls.Add(containerPanel2);
			containerPanelInfoForm.Controls.Add(labelOwner);
			containerPanelInfoForm.Controls.Add(labelEmail);
			containerPanelInfoForm.Controls.Add(labelDescription);
			containerPanelInfoForm.Controls.Add(labelSummary);
			// Placed at the origin of whatever parent the caller adds it to.
			containerPanelInfoForm.Location = new System.Drawing.Point(0, 0);
			containerPanelInfoForm.Name = "containerPanelAssetForm";
			// The height of 298 covers the 32-pixel header, the rows from y 44 down to the email
			// row ending at 236, and the 40-pixel button strip starting at 258 (258 + 40 = 298).
			containerPanelInfoForm.Size = new System.Drawing.Size(560, 298);
			containerPanelInfoForm.Style = containerPanelStyleInfoForm;
			containerPanelInfoForm.TabIndex = 3;

			//editBoxSummary
			editBoxSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			// Every input sets Description to null, and every edit box sets HintText to an empty
			// string, rather than leaving either to its type's initial value.
			editBoxSummary.Description = null;
			editBoxSummary.HintText = "";
			// The mark gets its style before it is attached to the input. The right mark and the
			// sticky label follow the same order.
			leftMarkSummary.Style = leftMarkStyleSummary;
			editBoxSummary.LeftMark = leftMarkSummary;
			editBoxSummary.Location = new System.Drawing.Point(72, 68);
			editBoxSummary.Name = "editBoxSummary";
			rightMarkSummary.Style = rightMarkStyleSummary;
			editBoxSummary.RightMark = rightMarkSummary;
			// RightToLeft.No fixes left-to-right layout on this box instead of letting the
			// property come from the parent.
			editBoxSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxSummary.Size = new System.Drawing.Size(256, 20);
			// The sticky label is the only link built between this input and its caption label.
			// When a field is renamed or replaced, both the label and this LabelControl assignment
			// must be updated.
			stickyLabelSummary.LabelControl = labelSummary;
			editBoxSummary.StickyLabel = stickyLabelSummary;
			// Edit and combo styles share one scheme: white background, SteelBlue border,
			// AliceBlue fade color and a solid fill.
			editBoxStyleSummary.BackColor = System.Drawing.Color.White;
			editBoxStyleSummary.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyleSummary.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyleSummary.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			editBoxStyleSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSummary.Style = editBoxStyleSummary;
			// Inputs carry the tab order. The left column goes top to bottom first (subject 0,
			// summary 1, project 2, description 3, name 4, email 5), then the right column (status
			// 6, priority 7, owner 8, resolution 9).
			editBoxSummary.TabIndex = 1;

			//editBoxDescription
			editBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			editBoxDescription.Description = null;
			editBoxDescription.HintText = "";
			leftMarkDescription.Style = leftMarkStyleDescription;
			editBoxDescription.LeftMark = leftMarkDescription;
			editBoxDescription.Location = new System.Drawing.Point(72, 116);
			// Multiline with vertical scroll bars lets this box hold text longer than its visible
			// area. It is the only input taller than the 20-pixel rows.
			editBoxDescription.Multiline = true;
			editBoxDescription.Name = "editBoxDescription";
			rightMarkDescription.Style = rightMarkStyleDescription;
			editBoxDescription.RightMark = rightMarkDescription;
			editBoxDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// A height of 72 spans y 116 to 188 and pushes the name row down to 192.
			editBoxDescription.Size = new System.Drawing.Size(256, 72);
			stickyLabelDescription.LabelControl = labelDescription;
			editBoxDescription.StickyLabel = stickyLabelDescription;
			editBoxStyleDescription.BackColor = System.Drawing.Color.White;
			editBoxStyleDescription.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyleDescription.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyleDescription.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			editBoxStyleDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxDescription.Style = editBoxStyleDescription;
			editBoxDescription.TabIndex = 3;

			//editBoxEmail
			editBoxEmail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			leftMarkEmail.Style = leftMarkStyleEmail;
			editBoxEmail.LeftMark = leftMarkEmail;
			// Bottom row at y 216, ending at 236. The 22 pixels down to the button strip at 258
			// stay empty.
			editBoxEmail.Location = new System.Drawing.Point(72, 216);
			editBoxEmail.Name = "editBoxEmail";
			rightMarkEmail.Style = rightMarkStyleEmail;
			editBoxEmail.RightMark = rightMarkEmail;
			editBoxEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxEmail.Size = new System.Drawing.Size(256, 20);
			stickyLabelEmail.LabelControl = labelEmail;
			editBoxEmail.StickyLabel = stickyLabelEmail;
			editBoxStyleEmail.BackColor = System.Drawing.Color.White;
			editBoxStyleEmail.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyleEmail.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyleEmail.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			editBoxStyleEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxEmail.Style = editBoxStyleEmail;
			editBoxEmail.TabIndex = 5;

			//editBoxOwner
			editBoxOwner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			editBoxOwner.Description = null;
			editBoxOwner.HintText = "";
			leftMarkOwner.Style = leftMarkStyleOwner;
			editBoxOwner.LeftMark = leftMarkOwner;
			editBoxOwner.Location = new System.Drawing.Point(404, 92);
			editBoxOwner.Name = "editBoxOwner";
			rightMarkOwner.Style = rightMarkStyleOwner;
			editBoxOwner.RightMark = rightMarkOwner;
			editBoxOwner.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxOwner.Size = new System.Drawing.Size(144, 20);
			stickyLabelOwner.LabelControl = labelOwner;
			editBoxOwner.StickyLabel = stickyLabelOwner;
			editBoxStyleOwner.BackColor = System.Drawing.Color.White;
			editBoxStyleOwner.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyleOwner.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyleOwner.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			editBoxStyleOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxOwner.Style = editBoxStyleOwner;
			// Tab index 8 places owner between priority (7) and resolution (9). Tab order follows
			// screen position, not control type.
			editBoxOwner.TabIndex = 8;

			//editBoxSubject
			editBoxSubject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			editBoxSubject.Description = null;
			editBoxSubject.HintText = "";
			leftMarkSubject.Style = leftMarkStyleSubject;
			editBoxSubject.LeftMark = leftMarkSubject;
			editBoxSubject.Location = new System.Drawing.Point(72, 44);
			editBoxSubject.Name = "editBoxSubject";
			rightMarkSubject.Style = rightMarkStyleSubject;
			editBoxSubject.RightMark = rightMarkSubject;
			editBoxSubject.Size = new System.Drawing.Size(256, 20);
			stickyLabelSubject.LabelControl = labelSubject;
			editBoxSubject.StickyLabel = stickyLabelSubject;
			editBoxStyleSubject.BackColor = System.Drawing.Color.White;
			editBoxStyleSubject.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyleSubject.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyleSubject.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			editBoxStyleSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSubject.Style = editBoxStyleSubject;
			// Tab index 0: the subject box at the top of the left column is the first input
			// reached by Tab.
			editBoxSubject.TabIndex = 0;

			//editBoxName
			editBoxName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			editBoxName.Description = null;
			editBoxName.HintText = "";
			leftMarkName.Style = leftMarkStyleName;
			editBoxName.LeftMark = leftMarkName;
			editBoxName.Location = new System.Drawing.Point(72, 192);
			editBoxName.Name = "editBoxName";
			rightMarkName.Style = rightMarkStyleName;
			editBoxName.RightMark = rightMarkName;
			editBoxName.Size = new System.Drawing.Size(256, 20);
			stickyLabelName.LabelControl = labelName;
			editBoxName.StickyLabel = stickyLabelName;
			editBoxStyleName.BackColor = System.Drawing.Color.White;
			editBoxStyleName.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyleName.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyleName.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			editBoxStyleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxName.Style = editBoxStyleName;
			editBoxName.TabIndex = 4;

			//editBoxProject
			editBoxProject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			editBoxProject.Description = null;
			editBoxProject.HintText = "";
			leftMarkProject.Style = leftMarkStyleProject;
			editBoxProject.LeftMark = leftMarkProject;
			editBoxProject.Location = new System.Drawing.Point(72, 92);
			editBoxProject.Name = "editBoxProject";
			rightMarkProject.Style = rightMarkStyleProject;
			editBoxProject.RightMark = rightMarkProject;
			editBoxProject.Size = new System.Drawing.Size(256, 20);
			stickyLabelProject.LabelControl = labelProject;
			editBoxProject.StickyLabel = stickyLabelProject;
			editBoxStyleProject.BackColor = System.Drawing.Color.White;
			editBoxStyleProject.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyleProject.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyleProject.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			editBoxStyleProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxProject.Style = editBoxStyleProject;
			editBoxProject.TabIndex = 2;

			//comboBoxStatus
			comboBoxStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			comboBoxStatus.Description = null;
			leftMarkStatus.Style = leftMarkStyleStatus;
			comboBoxStatus.LeftMark = leftMarkStatus;
			comboBoxStatus.Location = new System.Drawing.Point(404, 44);
			comboBoxStatus.Name = "comboBoxStatus";
			rightMarkStatus.Style = rightMarkStyleStatus;
			comboBoxStatus.RightMark = rightMarkStatus;
			// Combo boxes use the same 144 by 20 size as the owner box, so the right column lines
			// up on both edges.
			comboBoxStatus.Size = new System.Drawing.Size(144, 20);
			stickyLabelStatus.LabelControl = labelStatus;
			comboBoxStatus.StickyLabel = stickyLabelStatus;
			// Unlike the edit box styles, no Font is set on the combo styles here.
			comboBoxStyleStatus.BackColor = System.Drawing.Color.White;
			comboBoxStyleStatus.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyleStatus.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyleStatus.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			// Nesting order: the item style goes into the list style, the list style into the
			// combo style, and only then the combo style into the control.
			comboBoxStyleListStatus.ItemStyle = comboBoxStyleListItemStatus;
			comboBoxStyleStatus.ListStyle = comboBoxStyleListStatus;
			comboBoxStatus.Style = comboBoxStyleStatus;
			// Status is the first right-column stop, reached right after email (5).
			comboBoxStatus.TabIndex = 6;

			//comboBoxPriority
			comboBoxPriority.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			comboBoxPriority.Description = null;
			leftMarkPriority.Style = leftMarkStylePriority;
			comboBoxPriority.LeftMark = leftMarkPriority;
			comboBoxPriority.Location = new System.Drawing.Point(404, 68);
			comboBoxPriority.Name = "comboBoxPriority";
			rightMarkPriority.Style = rightMarkStylePriority;
			comboBoxPriority.RightMark = rightMarkPriority;
			comboBoxPriority.Size = new System.Drawing.Size(144, 20);
			stickyLabelPriority.LabelControl = labelPriority;
			comboBoxPriority.StickyLabel = stickyLabelPriority;
			comboBoxStylePriority.BackColor = System.Drawing.Color.White;
			comboBoxStylePriority.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStylePriority.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStylePriority.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			comboBoxStyleListPriority.ItemStyle = comboBoxStyleListItemPriority;
			comboBoxStylePriority.ListStyle = comboBoxStyleListPriority;
			comboBoxPriority.Style = comboBoxStylePriority;
			comboBoxPriority.TabIndex = 7;

			//comboBoxResolution
			comboBoxResolution.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			comboBoxResolution.Description = null;
			leftMarkResolution.Style = leftMarkStyleResolution;
			comboBoxResolution.LeftMark = leftMarkResolution;
			// Resolution sits at y 116, level with the top of the description box across the gap.
			comboBoxResolution.Location = new System.Drawing.Point(404, 116);
			comboBoxResolution.Name = "comboBoxResolution";
			rightMarkResolution.Style = rightMarkStyleResolution;
			comboBoxResolution.RightMark = rightMarkResolution;
			comboBoxResolution.Size = new System.Drawing.Size(144, 20);
			stickyLabelResolution.LabelControl = labelResolution;
			comboBoxResolution.StickyLabel = stickyLabelResolution;
			comboBoxStyleResolution.BackColor = System.Drawing.Color.White;
			comboBoxStyleResolution.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyleResolution.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyleResolution.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Solid;
			comboBoxStyleListResolution.ItemStyle = comboBoxStyleListItemResolution;
			comboBoxStyleResolution.ListStyle = comboBoxStyleListResolution;
			comboBoxResolution.Style = comboBoxStyleResolution;
			// Tab index 9 is the last input stop. Among the outer panel's children, the button
			// strip's index of 11 comes after it.
			comboBoxResolution.TabIndex = 9;

			//header1
			header1.BackColor = System.Drawing.Color.Transparent;
			// Dock Top stretches the header across the outer panel. The width of 560 set below
			// matches the panel, and the field rows start beneath its 32-pixel height.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(560, 32);
			// Only the bottom border gets a width (3). The left, right and top borders are set to
			// 0 even though they also receive colors.
			headerBorderStyleBottom.Width = 3;
			headerStyle.BorderBottom = headerBorderStyleBottom;
			headerBorderStyleLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleLeft.Width = 0;
			headerStyle.BorderLeft = headerBorderStyleLeft;
			headerBorderStyleRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
			headerBorderStyleRight.Width = 0;
			headerStyle.BorderRight = headerBorderStyleRight;
			headerBorderStyleTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
			headerBorderStyleTop.Width = 0;
			headerStyle.BorderTop = headerBorderStyleTop;
			// The header text uses a larger 12.75 pt bold Verdana. The last constructor argument
			// is the font's GDI character set.
			headerStyle.Font = new System.Drawing.Font("Verdana", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.Style = headerStyle;
			header1.TabIndex = 2;
			header1.Text = "Issue Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//containerPanel2
			containerPanel2.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// The buttons are children of the strip, not of the outer panel, so their locations
			// below are measured from the strip's top-left corner.
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			// Dock Bottom pins the strip to the lower edge. With the panel 298 pixels high and the
			// strip 40 high, the location y of 258 agrees with that (298 - 40).
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			containerPanel2.Location = new System.Drawing.Point(0, 258);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(560, 40);
			// The strip's own style gives it a Gainsboro background and a solid Silver border.
			containerPanelStyleButtons.BackColor = System.Drawing.Color.Gainsboro;
			containerPanelStyleButtons.BorderColor = System.Drawing.Color.Silver;
			containerPanelStyleButtons.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid;
			containerPanel2.Style = containerPanelStyleButtons;
			containerPanel2.TabIndex = 11;

			//buttonCancel
			buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonCancel.Description = null;
			// Cancel and OK are the results the two buttons carry; Save takes OK below.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Cancel is the rightmost button: 464 + 84 = 548, the same right edge as the field
			// columns. Save at 372 ends at 456, which leaves an 8-pixel gap before Cancel.
			buttonCancel.Location = new System.Drawing.Point(464, 8);
			buttonCancel.Name = "buttonCancel";
			// At 24 pixels high and y 8, the button leaves 8 pixels above and below it in the
			// 40-pixel strip (8 + 24 + 8 = 40).
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			buttonStyleCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyleCancel.BorderColor = System.Drawing.Color.Gray;
			buttonStyleCancel.FadeColor = System.Drawing.Color.DarkGray;
			buttonStyleCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			// Both buttons use the same RoundedSmall theme, colors and font. Only their text,
			// position, dialog result and tab index differ.
			buttonStyleCancel.Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall;
			buttonCancel.Style = buttonStyleCancel;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";

			//buttonSave
			buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonSave.Location = new System.Drawing.Point(372, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			buttonStyleSave.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyleSave.BorderColor = System.Drawing.Color.Gray;
			buttonStyleSave.FadeColor = System.Drawing.Color.DarkGray;
			buttonStyleSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			buttonStyleSave.Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall;
			buttonSave.Style = buttonStyleSave;
			// Save gets tab index 0 within the strip, so it is reached before Cancel even though
			// Cancel was added to the strip first.
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";

			// Returns the outer panel without a parent. Every other control created above is
			// reachable through its Controls tree, and every style object only through the control
			// that holds it.
			return containerPanelInfoForm;
		}

	}
}
