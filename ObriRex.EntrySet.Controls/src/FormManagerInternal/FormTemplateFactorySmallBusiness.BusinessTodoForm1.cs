/*
 * Builds a ready-made to-do entry form inside a Windows Forms designer. It asks the designer host
 * to create each component, then sets positions, styles, tab order and parent-child links by hand.
 * One static method does all of it: it creates every label, input, header, panel and button first,
 * configures each one in a fixed block, and finally returns the outer panel. Each input is tied to
 * its caption label through a StickyLabel object. The outer panel holds every other control
 * directly except Save and Cancel, which sit one level deeper in a bar docked at the bottom. The
 * method reads and writes no fields, and each call creates a new set of components through the
 * host.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.FormManagerInternal;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// High level form template creation routines.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class FormTemplateFactorySmallBusiness
	{

		#region CreateBusinessTodoForm1Controls

		/// <summary>
		/// Creates every component with designerHost.CreateComponent, which adds it to the host's
		/// design container under the name returned by FormTemplateFactory.GenerateNewName for the
		/// given base name. Both services must be non-null. Each result is cast with as, so a
		/// component of an unexpected type becomes null and the first property assignment on it
		/// throws NullReferenceException. Nothing here gives the returned panel a parent; it comes
		/// back detached, holding the whole control tree.
		/// </summary>
		public static System.Windows.Forms.Control CreateBusinessTodoForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//---> Create the objects and controls
			Label labelNote = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelNote", designerHost, referenceService)) as Label;
			// Every component is created before any is configured because later blocks
			// cross-reference them: StickyLabel objects point at labels, and the two panels add
			// children whose own property blocks come afterwards. Since these are locals, moving a
			// creation line below its first use would not compile.
			Label labelCategory = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as Label;
			// No using directive brings in System.Windows.Forms, so the short names Label,
			// ComboBox and Button cannot mean the standard Windows Forms controls; they bind to
			// types from the ObriRex namespaces.
			Label labelStatus = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelStatus", designerHost, referenceService)) as Label;
			Label labelPriority = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPriority", designerHost, referenceService)) as Label;
			Label labelItem = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelItem", designerHost, referenceService)) as Label;
			Label labelCreationDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCreationDate", designerHost, referenceService)) as Label;
			Label labelDueDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDueDate", designerHost, referenceService)) as Label;
			Label labelDateCompleted = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDateCompleted", designerHost, referenceService)) as Label;
			ObriRex.EntrySet.Controls.DatePicker datePickerDueDate = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.DatePicker), FormTemplateFactory.GenerateNewName("datePickerDueDate", designerHost, referenceService)) as DatePicker;
			ObriRex.EntrySet.Controls.DatePicker datePickerDateCompleted = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.DatePicker), FormTemplateFactory.GenerateNewName("datePickerDateCompleted", designerHost, referenceService)) as DatePicker;
			ObriRex.EntrySet.Controls.DatePicker datePickerCreationDate = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.DatePicker), FormTemplateFactory.GenerateNewName("datePickerCreationDate", designerHost, referenceService)) as DatePicker;
			ObriRex.EntrySet.Controls.EditBox editBoxNote = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxNote", designerHost, referenceService)) as EditBox;
			ObriRex.EntrySet.Controls.EditBox editBoxItem = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxItem", designerHost, referenceService)) as EditBox;
			ObriRex.EntrySet.Controls.ComboBox comboBoxStatus = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxStatus", designerHost, referenceService)) as ComboBox;
			ObriRex.EntrySet.Controls.ComboBox comboBoxPriority = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxPriority", designerHost, referenceService)) as ComboBox;
			ObriRex.EntrySet.Controls.ComboBox comboBoxCategory = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService)) as ComboBox;
			ObriRex.EntrySet.Controls.Header header1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			// containerPanelAssetForm becomes the root that the method returns, while
			// containerPanel2 is nested inside it as the bar that holds the two buttons.
			ObriRex.EntrySet.Controls.ContainerPanel containerPanelAssetForm = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelAssetForm", designerHost, referenceService)) as ContainerPanel;
			ObriRex.EntrySet.Controls.ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			ObriRex.EntrySet.Controls.Button buttonCancel = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			ObriRex.EntrySet.Controls.Button buttonSave = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;

			//---> Begin object definition : labelNote

			labelNote.BackColor = System.Drawing.Color.Transparent;
			labelNote.ForeColor = System.Drawing.Color.Black;
			// The label starts at x=26 and is 434 wide, so it ends at 460, the same right edge as
			// editBoxNote (60 + 400). The label lies beneath its input, and with MiddleLeft text
			// only the strip from 26 to 60 stays uncovered for the caption.
			labelNote.Location = new System.Drawing.Point(26, 140);
			// Name is set to this fixed literal, independently of the name GenerateNewName
			// produced when the component was created.
			labelNote.Name = "labelNote";
			labelNote.Size = new System.Drawing.Size(434, 64);
			// Each label gets its own LabelStyle instance built here, so changing this object
			// later affects only labelNote.
			LabelStyle labelNote_Style = new LabelStyle();
			labelNote_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelNote_Style.ForeColor = System.Drawing.Color.DimGray;
			labelNote.Style = labelNote_Style;
			// TabStop is false, so Tab never lands on the label; its TabIndex of 40 sits above the
			// 0 to 8 range used by the focusable inputs and the button bar.
			labelNote.TabIndex = 40;
			labelNote.TabStop = false;
			labelNote.Text = "Note:";
			labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelNote

			//---> Begin object definition : labelCategory

			labelCategory.BackColor = System.Drawing.Color.Transparent;
			labelCategory.ForeColor = System.Drawing.Color.Black;
			// The Category label spans x=7 to 248 (7 + 241), ending exactly where comboBoxCategory
			// ends (60 + 188), so its caption shows in the 7 to 60 gap left of the combo box.
			labelCategory.Location = new System.Drawing.Point(7, 68);
			labelCategory.Name = "labelCategory";
			labelCategory.Size = new System.Drawing.Size(241, 20);
			LabelStyle labelCategory_Style = new LabelStyle();
			labelCategory_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCategory_Style.ForeColor = System.Drawing.Color.DimGray;
			labelCategory.Style = labelCategory_Style;
			labelCategory.TabIndex = 48;
			labelCategory.TabStop = false;
			labelCategory.Text = "Category:";
			labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelCategory

			//---> Begin object definition : labelStatus

			labelStatus.BackColor = System.Drawing.Color.Transparent;
			labelStatus.ForeColor = System.Drawing.Color.Black;
			// The input rows sit at y=44, 68, 92 and 116, 24 pixels apart; each control is 20
			// high, which leaves a 4-pixel gap between rows, and the Note row starts one step
			// further down at 140.
			labelStatus.Location = new System.Drawing.Point(19, 116);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(229, 20);
			LabelStyle labelStatus_Style = new LabelStyle();
			labelStatus_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStatus_Style.ForeColor = System.Drawing.Color.DimGray;
			labelStatus.Style = labelStatus_Style;
			labelStatus.TabIndex = 46;
			labelStatus.TabStop = false;
			labelStatus.Text = "Status:";
			labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelStatus

			//---> Begin object definition : labelPriority

			labelPriority.BackColor = System.Drawing.Color.Transparent;
			labelPriority.ForeColor = System.Drawing.Color.Black;
			labelPriority.Location = new System.Drawing.Point(18, 92);
			labelPriority.Name = "labelPriority";
			labelPriority.Size = new System.Drawing.Size(230, 20);
			LabelStyle labelPriority_Style = new LabelStyle();
			labelPriority_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelPriority_Style.ForeColor = System.Drawing.Color.DimGray;
			labelPriority.Style = labelPriority_Style;
			labelPriority.TabIndex = 47;
			labelPriority.TabStop = false;
			labelPriority.Text = "Priority:";
			labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelPriority

			//---> Begin object definition : labelItem

			labelItem.BackColor = System.Drawing.Color.Transparent;
			labelItem.ForeColor = System.Drawing.Color.DimGray;
			// labelItem ends at 460 (29 + 431), matching editBoxItem's right edge (60 + 400), in
			// the same pattern as the other left-column labels.
			labelItem.Location = new System.Drawing.Point(29, 44);
			labelItem.Name = "labelItem";
			labelItem.Size = new System.Drawing.Size(431, 20);
			LabelStyle labelItem_Style = new LabelStyle();
			labelItem_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelItem_Style.ForeColor = System.Drawing.Color.DimGray;
			labelItem.Style = labelItem_Style;
			labelItem.TabIndex = 7;
			labelItem.TabStop = false;
			labelItem.Text = "Item:";
			labelItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelItem

			//---> Begin object definition : labelCreationDate

			labelCreationDate.BackColor = System.Drawing.Color.Transparent;
			labelCreationDate.ForeColor = System.Drawing.Color.Black;
			// The right-column labels all end at x=460: 296 + 164 here, 315 + 145 for Due Date and
			// 285 + 175 for Date Completed. The date pickers end at the same edge, starting at 372
			// and 88 wide, so each caption has to fit in the space left of x=372, here 76 pixels.
			labelCreationDate.Location = new System.Drawing.Point(296, 68);
			labelCreationDate.Name = "labelCreationDate";
			labelCreationDate.Size = new System.Drawing.Size(164, 20);
			LabelStyle labelCreationDate_Style = new LabelStyle();
			labelCreationDate_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCreationDate_Style.ForeColor = System.Drawing.Color.DimGray;
			labelCreationDate.Style = labelCreationDate_Style;
			labelCreationDate.TabIndex = 42;
			labelCreationDate.TabStop = false;
			labelCreationDate.Text = "Creation Date:";
			labelCreationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelCreationDate

			//---> Begin object definition : labelDueDate

			labelDueDate.BackColor = System.Drawing.Color.Transparent;
			labelDueDate.ForeColor = System.Drawing.Color.DimGray;
			labelDueDate.Location = new System.Drawing.Point(315, 92);
			labelDueDate.Name = "labelDueDate";
			labelDueDate.Size = new System.Drawing.Size(145, 20);
			LabelStyle labelDueDate_Style = new LabelStyle();
			labelDueDate_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDueDate_Style.ForeColor = System.Drawing.Color.DimGray;
			labelDueDate.Style = labelDueDate_Style;
			labelDueDate.TabIndex = 10;
			labelDueDate.TabStop = false;
			labelDueDate.Text = "Due Date:";
			labelDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelDueDate

			//---> Begin object definition : labelDateCompleted

			labelDateCompleted.BackColor = System.Drawing.Color.Transparent;
			labelDateCompleted.ForeColor = System.Drawing.Color.DimGray;
			labelDateCompleted.Location = new System.Drawing.Point(285, 116);
			labelDateCompleted.Name = "labelDateCompleted";
			labelDateCompleted.Size = new System.Drawing.Size(175, 20);
			LabelStyle labelDateCompleted_Style = new LabelStyle();
			labelDateCompleted_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDateCompleted_Style.ForeColor = System.Drawing.Color.DimGray;
			labelDateCompleted.Style = labelDateCompleted_Style;
			labelDateCompleted.TabIndex = 9;
			labelDateCompleted.TabStop = false;
			labelDateCompleted.Text = "Date Completed:";
			labelDateCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : labelDateCompleted

			//---> Begin object definition : containerPanelAssetForm

			containerPanelAssetForm.Border = (ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom);
			// Windows Forms stacks children so that the first one in the Controls collection is on
			// top. The inputs are added before the labels, so each input covers the part of its
			// label that lies beneath it. Reordering these calls so that a label comes before its
			// input would place the label above the input.
			containerPanelAssetForm.Controls.Add(editBoxNote);
			containerPanelAssetForm.Controls.Add(datePickerDateCompleted);
			containerPanelAssetForm.Controls.Add(datePickerDueDate);
			containerPanelAssetForm.Controls.Add(datePickerCreationDate);
			containerPanelAssetForm.Controls.Add(editBoxItem);
			containerPanelAssetForm.Controls.Add(comboBoxStatus);
			containerPanelAssetForm.Controls.Add(comboBoxPriority);
			containerPanelAssetForm.Controls.Add(comboBoxCategory);
			containerPanelAssetForm.Controls.Add(labelCategory);
			containerPanelAssetForm.Controls.Add(labelPriority);
			containerPanelAssetForm.Controls.Add(labelStatus);
			containerPanelAssetForm.Controls.Add(labelDueDate);
			containerPanelAssetForm.Controls.Add(labelDateCompleted);
			containerPanelAssetForm.Controls.Add(labelItem);
			// header1 is docked Top and containerPanel2 is docked Bottom, so together they take
			// the top 32 and bottom 40 pixels and leave y=32 to 214 for the input rows.
			containerPanelAssetForm.Controls.Add(header1);
			containerPanelAssetForm.Controls.Add(containerPanel2);
			containerPanelAssetForm.Controls.Add(labelNote);
			containerPanelAssetForm.Controls.Add(labelCreationDate);
			// The size 472 x 254 is the basis for the other coordinates: the button bar's y=214
			// equals 254 - 40, and inputs ending at x=460 leave a 12-pixel right margin.
			containerPanelAssetForm.Location = new System.Drawing.Point(0, 0);
			containerPanelAssetForm.Name = "containerPanelAssetForm";
			containerPanelAssetForm.Size = new System.Drawing.Size(472, 254);
			// The panel style is created with its defaults and assigned without changes.
			ContainerPanelStyle containerPanelAssetForm_Style = new ContainerPanelStyle();
			containerPanelAssetForm.Style = containerPanelAssetForm_Style;
			containerPanelAssetForm.TabIndex = 4;

			//---> End object definition : containerPanelAssetForm

			//---> Begin object definition : datePickerDueDate

			MarkStyle datePickerDueDate_Mark = new MarkStyle();
			// Top|Right anchoring keeps the picker 12 pixels from the panel's right edge when the
			// panel is resized, while its width stays 88.
			datePickerDueDate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			datePickerDueDate.Description = null;
			Mark datePickerDueDate_LeftMark = new Mark();
			datePickerDueDate_LeftMark.Style = datePickerDueDate_Mark;
			datePickerDueDate.LeftMark = datePickerDueDate_LeftMark;
			datePickerDueDate.Location = new System.Drawing.Point(372, 92);
			datePickerDueDate.Name = "datePickerDueDate";
			MarkStyle datePickerDueDate_Mark2 = new MarkStyle();
			Mark datePickerDueDate_RightMark = new Mark();
			datePickerDueDate_RightMark.Style = datePickerDueDate_Mark2;
			datePickerDueDate.RightMark = datePickerDueDate_RightMark;
			datePickerDueDate.Size = new System.Drawing.Size(88, 20);
			// Each input is paired with its caption through its own StickyLabel: Due Date with
			// labelDueDate here, and likewise Date Completed, Creation Date, Note, Item, Status,
			// Priority and Category below. Each label is referenced by exactly one input.
			ObriRex.EntrySet.Controls.FormManager.StickyLabel datePickerDueDate_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			datePickerDueDate_StickyLabel.LabelControl = labelDueDate;
			datePickerDueDate.StickyLabel = datePickerDueDate_StickyLabel;
			DatePickerStyle datePickerDueDate_Style = new DatePickerStyle();
			datePickerDueDate_Style.BackColor = System.Drawing.Color.White;
			datePickerDueDate_Style.BorderColor = System.Drawing.Color.SteelBlue;
			// The calendar style is a separate nested object; it is filled in and attached to the
			// picker style before the picker style is assigned to the control.
			DatePickerCalendarStyle datePickerDueDate_CalendarStyle = new DatePickerCalendarStyle();
			datePickerDueDate_CalendarStyle.BackColor = System.Drawing.SystemColors.Window;
			datePickerDueDate_CalendarStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePickerDueDate_Style.CalendarStyle = datePickerDueDate_CalendarStyle;
			datePickerDueDate_Style.FadeColor = System.Drawing.Color.AliceBlue;
			// Every input in this form uses the same White back color, SteelBlue border, AliceBlue
			// fade and Gradient fill, so a change of look has to be repeated in all eight input
			// style blocks.
			datePickerDueDate_Style.FillStyle = FillStyle.Gradient;
			datePickerDueDate.Style = datePickerDueDate_Style;
			datePickerDueDate.TabIndex = 5;
			// new DateTime(0L) is zero ticks, the same value as DateTime.MinValue, and all three
			// pickers start with it.
			datePickerDueDate.Value = new System.DateTime(((long)(0)));

			//---> End object definition : datePickerDueDate

			//---> Begin object definition : datePickerDateCompleted

			MarkStyle datePickerDateCompleted_Mark = new MarkStyle();
			datePickerDateCompleted.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			datePickerDateCompleted.Description = null;
			Mark datePickerDateCompleted_LeftMark = new Mark();
			datePickerDateCompleted_LeftMark.Style = datePickerDateCompleted_Mark;
			datePickerDateCompleted.LeftMark = datePickerDateCompleted_LeftMark;
			datePickerDateCompleted.Location = new System.Drawing.Point(372, 116);
			datePickerDateCompleted.Name = "datePickerDateCompleted";
			MarkStyle datePickerDateCompleted_Mark2 = new MarkStyle();
			Mark datePickerDateCompleted_RightMark = new Mark();
			datePickerDateCompleted_RightMark.Style = datePickerDateCompleted_Mark2;
			datePickerDateCompleted.RightMark = datePickerDateCompleted_RightMark;
			datePickerDateCompleted.Size = new System.Drawing.Size(88, 20);
			ObriRex.EntrySet.Controls.FormManager.StickyLabel datePickerDateCompleted_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			datePickerDateCompleted_StickyLabel.LabelControl = labelDateCompleted;
			datePickerDateCompleted.StickyLabel = datePickerDateCompleted_StickyLabel;
			DatePickerStyle datePickerDateCompleted_Style = new DatePickerStyle();
			datePickerDateCompleted_Style.BackColor = System.Drawing.Color.White;
			datePickerDateCompleted_Style.BorderColor = System.Drawing.Color.SteelBlue;
			DatePickerCalendarStyle datePickerDateCompleted_CalendarStyle = new DatePickerCalendarStyle();
			datePickerDateCompleted_CalendarStyle.BackColor = System.Drawing.SystemColors.Window;
			datePickerDateCompleted_CalendarStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePickerDateCompleted_Style.CalendarStyle = datePickerDateCompleted_CalendarStyle;
			datePickerDateCompleted_Style.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerDateCompleted_Style.FillStyle = FillStyle.Gradient;
			datePickerDateCompleted.Style = datePickerDateCompleted_Style;
			// TabIndex 6 puts Date Completed after Due Date (5), following the right column from
			// top to bottom.
			datePickerDateCompleted.TabIndex = 6;
			datePickerDateCompleted.Value = new System.DateTime(((long)(0)));

			//---> End object definition : datePickerDateCompleted

			//---> Begin object definition : datePickerCreationDate

			MarkStyle datePickerCreationDate_Mark = new MarkStyle();
			datePickerCreationDate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			datePickerCreationDate.Description = null;
			Mark datePickerCreationDate_LeftMark = new Mark();
			datePickerCreationDate_LeftMark.Style = datePickerCreationDate_Mark;
			datePickerCreationDate.LeftMark = datePickerCreationDate_LeftMark;
			datePickerCreationDate.Location = new System.Drawing.Point(372, 68);
			datePickerCreationDate.Name = "datePickerCreationDate";
			MarkStyle datePickerCreationDate_Mark2 = new MarkStyle();
			Mark datePickerCreationDate_RightMark = new Mark();
			datePickerCreationDate_RightMark.Style = datePickerCreationDate_Mark2;
			datePickerCreationDate.RightMark = datePickerCreationDate_RightMark;
			datePickerCreationDate.Size = new System.Drawing.Size(88, 20);
			ObriRex.EntrySet.Controls.FormManager.StickyLabel datePickerCreationDate_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			datePickerCreationDate_StickyLabel.LabelControl = labelCreationDate;
			datePickerCreationDate.StickyLabel = datePickerCreationDate_StickyLabel;
			DatePickerStyle datePickerCreationDate_Style = new DatePickerStyle();
			datePickerCreationDate_Style.BackColor = System.Drawing.Color.White;
			datePickerCreationDate_Style.BorderColor = System.Drawing.Color.SteelBlue;
			DatePickerCalendarStyle datePickerCreationDate_CalendarStyle = new DatePickerCalendarStyle();
			datePickerCreationDate_CalendarStyle.BackColor = System.Drawing.SystemColors.Window;
			datePickerCreationDate_CalendarStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePickerCreationDate_Style.CalendarStyle = datePickerCreationDate_CalendarStyle;
			datePickerCreationDate_Style.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerCreationDate_Style.FillStyle = FillStyle.Gradient;
			datePickerCreationDate.Style = datePickerCreationDate_Style;
			// Tab order runs editBoxItem (0), comboBoxCategory (1), comboBoxPriority (2) and
			// comboBoxStatus (3), then the right column: creation date (4), due date (5) and date
			// completed (6). It ends with editBoxNote (7) and the button bar (8).
			datePickerCreationDate.TabIndex = 4;
			datePickerCreationDate.Value = new System.DateTime(((long)(0)));

			//---> End object definition : datePickerCreationDate

			//---> Begin object definition : editBoxNote

			MarkStyle editBoxNote_Mark = new MarkStyle();
			// editBoxNote is the only control anchored to all four sides, so it alone grows in
			// both directions when the panel is resized. Its bottom edge at 204 (140 + 64) sits 10
			// pixels above the button bar, which starts at 214.
			editBoxNote.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			editBoxNote.Description = null;
			editBoxNote.HintText = "";
			Mark editBoxNote_LeftMark = new Mark();
			editBoxNote_LeftMark.Style = editBoxNote_Mark;
			editBoxNote.LeftMark = editBoxNote_LeftMark;
			editBoxNote.Location = new System.Drawing.Point(60, 140);
			editBoxNote.Multiline = true;
			editBoxNote.Name = "editBoxNote";
			MarkStyle editBoxNote_Mark2 = new MarkStyle();
			Mark editBoxNote_RightMark = new Mark();
			editBoxNote_RightMark.Style = editBoxNote_Mark2;
			editBoxNote.RightMark = editBoxNote_RightMark;
			editBoxNote.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			editBoxNote.Size = new System.Drawing.Size(400, 64);
			// labelNote is 64 high like editBoxNote, so its MiddleLeft caption is centered
			// vertically on the whole note box rather than on its first line.
			ObriRex.EntrySet.Controls.FormManager.StickyLabel editBoxNote_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			editBoxNote_StickyLabel.LabelControl = labelNote;
			editBoxNote.StickyLabel = editBoxNote_StickyLabel;
			EditBoxStyle editBoxNote_Style = new EditBoxStyle();
			editBoxNote_Style.BackColor = System.Drawing.Color.White;
			editBoxNote_Style.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxNote_Style.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxNote_Style.FillStyle = FillStyle.Gradient;
			editBoxNote_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxNote.Style = editBoxNote_Style;
			editBoxNote.TabIndex = 7;

			//---> End object definition : editBoxNote

			//---> Begin object definition : editBoxItem

			MarkStyle editBoxItem_Mark = new MarkStyle();
			// Top|Left|Right anchoring stretches editBoxItem horizontally with the panel while its
			// top stays fixed at 44.
			editBoxItem.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			editBoxItem.Description = null;
			editBoxItem.HintText = "";
			Mark editBoxItem_LeftMark = new Mark();
			editBoxItem_LeftMark.Style = editBoxItem_Mark;
			editBoxItem.LeftMark = editBoxItem_LeftMark;
			editBoxItem.Location = new System.Drawing.Point(60, 44);
			editBoxItem.Name = "editBoxItem";
			MarkStyle editBoxItem_Mark2 = new MarkStyle();
			Mark editBoxItem_RightMark = new Mark();
			editBoxItem_RightMark.Style = editBoxItem_Mark2;
			editBoxItem.RightMark = editBoxItem_RightMark;
			editBoxItem.Size = new System.Drawing.Size(400, 20);
			ObriRex.EntrySet.Controls.FormManager.StickyLabel editBoxItem_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			editBoxItem_StickyLabel.LabelControl = labelItem;
			editBoxItem.StickyLabel = editBoxItem_StickyLabel;
			EditBoxStyle editBoxItem_Style = new EditBoxStyle();
			editBoxItem_Style.BackColor = System.Drawing.Color.White;
			editBoxItem_Style.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxItem_Style.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxItem_Style.FillStyle = FillStyle.Gradient;
			editBoxItem_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxItem.Style = editBoxItem_Style;
			// TabIndex 0 makes the Item box the first focus stop inside the form panel.
			editBoxItem.TabIndex = 0;

			//---> End object definition : editBoxItem

			//---> Begin object definition : comboBoxStatus

			MarkStyle comboBoxStatus_Mark = new MarkStyle();
			// The three combo boxes share this Top|Left|Right anchoring, so they widen with the
			// panel from their fixed left edge at x=60.
			comboBoxStatus.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			comboBoxStatus.Description = null;
			Mark comboBoxStatus_LeftMark = new Mark();
			comboBoxStatus_LeftMark.Style = comboBoxStatus_Mark;
			comboBoxStatus.LeftMark = comboBoxStatus_LeftMark;
			comboBoxStatus.Location = new System.Drawing.Point(60, 116);
			comboBoxStatus.Name = "comboBoxStatus";
			MarkStyle comboBoxStatus_Mark2 = new MarkStyle();
			Mark comboBoxStatus_RightMark = new Mark();
			comboBoxStatus_RightMark.Style = comboBoxStatus_Mark2;
			comboBoxStatus.RightMark = comboBoxStatus_RightMark;
			comboBoxStatus.Size = new System.Drawing.Size(188, 20);
			ObriRex.EntrySet.Controls.FormManager.StickyLabel comboBoxStatus_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			comboBoxStatus_StickyLabel.LabelControl = labelStatus;
			comboBoxStatus.StickyLabel = comboBoxStatus_StickyLabel;
			ComboBoxStyle comboBoxStatus_Style = new ComboBoxStyle();
			comboBoxStatus_Style.BackColor = System.Drawing.Color.White;
			comboBoxStatus_Style.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStatus_Style.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStatus_Style.FillStyle = FillStyle.Gradient;
			// The list and item styles keep their defaults and are nested: the item style goes
			// into the list style, which goes into the combo style, before that style is assigned
			// to the control.
			ComboBoxStyleList comboBoxStatus_ListStyle = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStatus_ListStyle_ItemStyle = new ComboBoxStyleListItem();
			comboBoxStatus_ListStyle.ItemStyle = comboBoxStatus_ListStyle_ItemStyle;
			comboBoxStatus_Style.ListStyle = comboBoxStatus_ListStyle;
			comboBoxStatus.Style = comboBoxStatus_Style;
			// Status gets 3 after Priority (2) and Category (1), so Tab follows the rows from top
			// to bottom even though the Controls.Add calls list these three in reverse order.
			comboBoxStatus.TabIndex = 3;

			//---> End object definition : comboBoxStatus

			//---> Begin object definition : comboBoxPriority

			MarkStyle comboBoxPriority_Mark = new MarkStyle();
			comboBoxPriority.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			comboBoxPriority.Description = null;
			Mark comboBoxPriority_LeftMark = new Mark();
			comboBoxPriority_LeftMark.Style = comboBoxPriority_Mark;
			comboBoxPriority.LeftMark = comboBoxPriority_LeftMark;
			comboBoxPriority.Location = new System.Drawing.Point(60, 92);
			comboBoxPriority.Name = "comboBoxPriority";
			MarkStyle comboBoxPriority_Mark2 = new MarkStyle();
			Mark comboBoxPriority_RightMark = new Mark();
			comboBoxPriority_RightMark.Style = comboBoxPriority_Mark2;
			comboBoxPriority.RightMark = comboBoxPriority_RightMark;
			comboBoxPriority.Size = new System.Drawing.Size(188, 20);
			ObriRex.EntrySet.Controls.FormManager.StickyLabel comboBoxPriority_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			comboBoxPriority_StickyLabel.LabelControl = labelPriority;
			comboBoxPriority.StickyLabel = comboBoxPriority_StickyLabel;
			ComboBoxStyle comboBoxPriority_Style = new ComboBoxStyle();
			comboBoxPriority_Style.BackColor = System.Drawing.Color.White;
			comboBoxPriority_Style.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxPriority_Style.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxPriority_Style.FillStyle = FillStyle.Gradient;
			ComboBoxStyleList comboBoxPriority_ListStyle = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxPriority_ListStyle_ItemStyle = new ComboBoxStyleListItem();
			comboBoxPriority_ListStyle.ItemStyle = comboBoxPriority_ListStyle_ItemStyle;
			comboBoxPriority_Style.ListStyle = comboBoxPriority_ListStyle;
			comboBoxPriority.Style = comboBoxPriority_Style;
			comboBoxPriority.TabIndex = 2;

			//---> End object definition : comboBoxPriority

			//---> Begin object definition : comboBoxCategory

			MarkStyle comboBoxCategory_Mark = new MarkStyle();
			comboBoxCategory.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			comboBoxCategory.Description = null;
			Mark comboBoxCategory_LeftMark = new Mark();
			comboBoxCategory_LeftMark.Style = comboBoxCategory_Mark;
			comboBoxCategory.LeftMark = comboBoxCategory_LeftMark;
			comboBoxCategory.Location = new System.Drawing.Point(60, 68);
			comboBoxCategory.Name = "comboBoxCategory";
			MarkStyle comboBoxCategory_Mark2 = new MarkStyle();
			Mark comboBoxCategory_RightMark = new Mark();
			comboBoxCategory_RightMark.Style = comboBoxCategory_Mark2;
			comboBoxCategory.RightMark = comboBoxCategory_RightMark;
			comboBoxCategory.Size = new System.Drawing.Size(188, 20);
			ObriRex.EntrySet.Controls.FormManager.StickyLabel comboBoxCategory_StickyLabel = new ObriRex.EntrySet.Controls.FormManager.StickyLabel();
			comboBoxCategory_StickyLabel.LabelControl = labelCategory;
			comboBoxCategory.StickyLabel = comboBoxCategory_StickyLabel;
			ComboBoxStyle comboBoxCategory_Style = new ComboBoxStyle();
			comboBoxCategory_Style.BackColor = System.Drawing.Color.White;
			comboBoxCategory_Style.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxCategory_Style.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxCategory_Style.FillStyle = FillStyle.Gradient;
			ComboBoxStyleList comboBoxCategory_ListStyle = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxCategory_ListStyle_ItemStyle = new ComboBoxStyleListItem();
			comboBoxCategory_ListStyle.ItemStyle = comboBoxCategory_ListStyle_ItemStyle;
			comboBoxCategory_Style.ListStyle = comboBoxCategory_ListStyle;
			comboBoxCategory.Style = comboBoxCategory_Style;
			comboBoxCategory.TabIndex = 1;

			//---> End object definition : comboBoxCategory

			//---> Begin object definition : header1

			header1.BackColor = System.Drawing.Color.Transparent;
			// Dock Top makes the header span the panel's full width; Location (0,0) and width 472
			// match where docking places it, so only the height of 32 is chosen here.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(472, 32);
			HeaderBorderStyle header1_HeaderStyle_BorderBottom = new HeaderBorderStyle();
			// Of the four header borders, only the bottom is given a non-zero width (3); left,
			// right and top are set to width 0 while still carrying colors.
			header1_HeaderStyle_BorderBottom.Width = 3;
			HeaderStyle header1_HeaderStyle = new HeaderStyle();
			header1_HeaderStyle.BorderBottom = header1_HeaderStyle_BorderBottom;
			HeaderBorderStyle header1_HeaderStyle_BorderLeft = new HeaderBorderStyle();
			header1_HeaderStyle_BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(160)), ((int)(191)), ((int)(245)));
			header1_HeaderStyle_BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(160)), ((int)(191)), ((int)(245)));
			header1_HeaderStyle_BorderLeft.Width = 0;
			header1_HeaderStyle.BorderLeft = header1_HeaderStyle_BorderLeft;
			HeaderBorderStyle header1_HeaderStyle_BorderRight = new HeaderBorderStyle();
			header1_HeaderStyle_BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(160)), ((int)(191)), ((int)(245)));
			header1_HeaderStyle_BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(158)), ((int)(190)), ((int)(245)));
			header1_HeaderStyle_BorderRight.Width = 0;
			header1_HeaderStyle.BorderRight = header1_HeaderStyle_BorderRight;
			HeaderBorderStyle header1_HeaderStyle_BorderTop = new HeaderBorderStyle();
			header1_HeaderStyle_BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(160)), ((int)(191)), ((int)(245)));
			header1_HeaderStyle_BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(158)), ((int)(190)), ((int)(245)));
			header1_HeaderStyle_BorderTop.Width = 0;
			header1_HeaderStyle.BorderTop = header1_HeaderStyle_BorderTop;
			// The title uses a larger bold Verdana font at 12.75 points, unlike the 8.25-point
			// Microsoft Sans Serif set on every other styled control in this method.
			header1_HeaderStyle.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			header1.Style = header1_HeaderStyle;
			header1.TabIndex = 2;
			header1.Text = "To Do Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//---> End object definition : header1

			//---> Begin object definition : containerPanel2

			containerPanel2.Border = (ObriRex.EntrySet.Controls.ContainerPanelBorder.Top);
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			// Location y=214 equals the outer panel's height of 254 minus this bar's height of 40,
			// matching where Bottom docking places it.
			containerPanel2.Location = new System.Drawing.Point(0, 214);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(472, 40);
			ContainerPanelStyle containerPanel2_Style = new ContainerPanelStyle();
			containerPanel2_Style.BackColor = System.Drawing.Color.Gainsboro;
			containerPanel2_Style.BorderColor = System.Drawing.Color.Silver;
			containerPanel2_Style.BorderStyle = BorderStyle.Solid;
			containerPanel2.Style = containerPanel2_Style;
			// TabIndex 8 places the bar after editBoxNote (7). Inside the bar, buttonSave (0)
			// comes before buttonCancel (1), so Tab reaches Save first.
			containerPanel2.TabIndex = 8;

			//---> End object definition : containerPanel2

			//---> Begin object definition : buttonCancel

			buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			buttonCancel.Description = null;
			// Cancel carries DialogResult.Cancel and Save carries DialogResult.OK. No click
			// handlers are attached in this method, so these values are the only outcome the
			// buttons define here.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Cancel spans x=376 to 460 and Save spans 284 to 368, leaving an 8-pixel gap between
			// them and the same 12-pixel right margin as the inputs. At y=8 and 24 high, each
			// button also has 8 pixels above and below inside the 40-high bar.
			buttonCancel.Location = new System.Drawing.Point(376, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			ButtonStyle buttonCancel_Style = new ButtonStyle();
			// Both buttons use the same WhiteSmoke, Gray, DarkGray and RoundedSmall values, but
			// each gets its own ButtonStyle instance, so restyling one does not change the other.
			buttonCancel_Style.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonCancel_Style.BorderColor = System.Drawing.Color.Gray;
			buttonCancel_Style.FadeColor = System.Drawing.Color.DarkGray;
			buttonCancel_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonCancel_Style.Theme = ButtonTheme.RoundedSmall;
			buttonCancel.Style = buttonCancel_Style;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";

			//---> End object definition : buttonCancel

			//---> Begin object definition : buttonSave

			buttonSave.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonSave.Location = new System.Drawing.Point(284, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			ButtonStyle buttonSave_Style = new ButtonStyle();
			buttonSave_Style.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonSave_Style.BorderColor = System.Drawing.Color.Gray;
			buttonSave_Style.FadeColor = System.Drawing.Color.DarkGray;
			buttonSave_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonSave_Style.Theme = ButtonTheme.RoundedSmall;
			buttonSave.Style = buttonSave_Style;
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";

			//---> End object definition : buttonSave

			// Return the parent control thats contains all new controls.
			return containerPanelAssetForm;

		}

		#endregion

	}
}
