/*
 * Builds a to-do entry form as a tree of designer-created controls and returns the root panel,
 * which the caller must place somewhere itself. All 21 components are created first, through the
 * designer host, because the later setup steps refer to one another: editors point at their
 * labels, and panels add their children. Each control then gets its bounds, anchoring, tab order
 * and style. Most controls are parented to the root panel. The two buttons go into a bottom bar
 * panel, and that bar is itself a child of the root.
 */
using System;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    internal partial class FormTemplateFactorySmallBusiness
	{
    #region CreateBusinessTodoForm1Controls method

    /// <summary>
    /// Creates the to-do form's controls on the given designer host and returns the outer
    /// ContainerPanel with every other control already nested inside it. Both services are passed
    /// only to FormTemplateFactory.GenerateNewName, together with a base name, to choose each
    /// component's name. IDesignerHost.CreateComponent adds each new component to the host's
    /// container, so the host owns them, not the returned panel.
    /// </summary>
    public static System.Windows.Forms.Control CreateBusinessTodoForm1Controls(System.ComponentModel.Design.IDesignerHost designerHost,
                                                                                System.ComponentModel.Design.IReferenceService referenceService)
    {
      // Each result is cast with as, so a component of another type becomes null here, and the
      // first property set on it throws NullReferenceException. Creating every component before
      // configuring any is required, because StickyLabel and Controls.Add below reference controls
      // that must already exist.
      Label labelNote = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelNote", designerHost, referenceService)) as Label;
      Label labelCategory = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as Label;
      Label labelStatus = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelStatus", designerHost, referenceService)) as Label;
      Label labelPriority = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPriority", designerHost, referenceService)) as Label;
      Label labelItem = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelItem", designerHost, referenceService)) as Label;
      Label labelCreationDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCreationDate", designerHost, referenceService)) as Label;
      Label labelDueDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDueDate", designerHost, referenceService)) as Label;
      Label labelDateCompleted = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDateCompleted", designerHost, referenceService)) as Label;
      DatePicker datePickerDueDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerDueDate", designerHost, referenceService)) as DatePicker;
      DatePicker datePickerDateCompleted = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerDateCompleted", designerHost, referenceService)) as DatePicker;
      DatePicker datePickerCreationDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerCreationDate", designerHost, referenceService)) as DatePicker;
      EditBox editBoxNote = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxNote", designerHost, referenceService)) as EditBox;
      EditBox editBoxItem = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxItem", designerHost, referenceService)) as EditBox;
      ComboBox comboBoxStatus = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxStatus", designerHost, referenceService)) as ComboBox;
      ComboBox comboBoxPriority = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxPriority", designerHost, referenceService)) as ComboBox;
      ComboBox comboBoxCategory = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService)) as ComboBox;
      Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
      ContainerPanel containerPanelAssetForm = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelAssetForm", designerHost, referenceService)) as ContainerPanel;
      ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
      Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
      Button buttonSave = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;
      //
      // labelNote
      //
      labelNote.BackColor = System.Drawing.Color.Transparent;
      labelNote.ForeColor = System.Drawing.Color.Black;
      // The note label starts at the same top (140) and has the same height (64) as editBoxNote.
      // With MiddleLeft alignment, "Note:" is centred vertically at 140 + 32 = 172. Its right
      // edge, 26 + 434 = 460, matches the note box's right edge.
      labelNote.Location = new System.Drawing.Point(26, 140);
      labelNote.Name = "labelNote";
      labelNote.Size = new System.Drawing.Size(434, 64);
      // Each label gets its own LabelStyle and Font instance, so changing one label's style object
      // does not affect the others.
      labelNote.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      // With TabStop false the label never takes focus, so its TabIndex of 40 has no effect on
      // keyboard order; the same holds for the other labels' indices.
      labelNote.TabIndex = 40;
      labelNote.TabStop = false;
      labelNote.Text = "Note:";
      labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // labelCategory
      //
      labelCategory.BackColor = System.Drawing.Color.Transparent;
      labelCategory.ForeColor = System.Drawing.Color.Black;
      // The category label spans x 7 to 248 and lies under comboBoxCategory, which spans x 60 to
      // 248. Only its left part, before x 60, stays visible. That part is where the left-aligned
      // caption sits.
      labelCategory.Location = new System.Drawing.Point(7, 68);
      labelCategory.Name = "labelCategory";
      labelCategory.Size = new System.Drawing.Size(241, 20);
      labelCategory.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      labelCategory.TabIndex = 48;
      labelCategory.TabStop = false;
      labelCategory.Text = "Category:";
      labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // labelStatus
      //
      labelStatus.BackColor = System.Drawing.Color.Transparent;
      labelStatus.ForeColor = System.Drawing.Color.Black;
      // The left-column labels all end at x 248, as the combo boxes do: 19 + 229, 18 + 230 and 7 +
      // 241.
      labelStatus.Location = new System.Drawing.Point(19, 116);
      labelStatus.Name = "labelStatus";
      labelStatus.Size = new System.Drawing.Size(229, 20);
      labelStatus.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      labelStatus.TabIndex = 46;
      labelStatus.TabStop = false;
      labelStatus.Text = "Status:";
      labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // labelPriority
      //
      labelPriority.BackColor = System.Drawing.Color.Transparent;
      labelPriority.ForeColor = System.Drawing.Color.Black;
      labelPriority.Location = new System.Drawing.Point(18, 92);
      labelPriority.Name = "labelPriority";
      labelPriority.Size = new System.Drawing.Size(230, 20);
      labelPriority.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      labelPriority.TabIndex = 47;
      labelPriority.TabStop = false;
      labelPriority.Text = "Priority:";
      labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // labelItem
      //
      labelItem.BackColor = System.Drawing.Color.Transparent;
      labelItem.ForeColor = System.Drawing.Color.DimGray;
      // The item label spans x 29 to 460, under editBoxItem (60 to 460), leaving the caption
      // visible in the 29 to 60 margin.
      labelItem.Location = new System.Drawing.Point(29, 44);
      labelItem.Name = "labelItem";
      labelItem.Size = new System.Drawing.Size(431, 20);
      labelItem.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      labelItem.TabIndex = 7;
      labelItem.TabStop = false;
      labelItem.Text = "Item:";
      labelItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // labelCreationDate
      //
      labelCreationDate.BackColor = System.Drawing.Color.Transparent;
      labelCreationDate.ForeColor = System.Drawing.Color.Black;
      // The right-column labels end at x 460, under the date pickers at 372 to 460. Their captions
      // show between the left column's edge (248) and 372. For example, this one starts at 296,
      // giving "Creation Date:" 76 pixels before its picker.
      labelCreationDate.Location = new System.Drawing.Point(296, 68);
      labelCreationDate.Name = "labelCreationDate";
      labelCreationDate.Size = new System.Drawing.Size(164, 20);
      labelCreationDate.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      labelCreationDate.TabIndex = 42;
      labelCreationDate.TabStop = false;
      labelCreationDate.Text = "Creation Date:";
      labelCreationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // labelDueDate
      //
      labelDueDate.BackColor = System.Drawing.Color.Transparent;
      labelDueDate.ForeColor = System.Drawing.Color.DimGray;
      labelDueDate.Location = new System.Drawing.Point(315, 92);
      labelDueDate.Name = "labelDueDate";
      labelDueDate.Size = new System.Drawing.Size(145, 20);
      labelDueDate.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      labelDueDate.TabIndex = 10;
      labelDueDate.TabStop = false;
      labelDueDate.Text = "Due Date:";
      labelDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // labelDateCompleted
      //
      labelDateCompleted.BackColor = System.Drawing.Color.Transparent;
      labelDateCompleted.ForeColor = System.Drawing.Color.DimGray;
      labelDateCompleted.Location = new System.Drawing.Point(285, 116);
      labelDateCompleted.Name = "labelDateCompleted";
      labelDateCompleted.Size = new System.Drawing.Size(175, 20);
      labelDateCompleted.Style =
        new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
        ForeColor = System.Drawing.Color.DimGray };
      labelDateCompleted.TabIndex = 9;
      labelDateCompleted.TabStop = false;
      labelDateCompleted.Text = "Date Completed:";
      labelDateCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // containerPanelAssetForm
      //
      containerPanelAssetForm.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left |
        ObriRex.EntrySet.Controls.ContainerPanelBorder.Right |
        ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
      // In the Windows Forms control collection, children added earlier sit in front in z-order.
      // Adding the editors before the labels keeps each editor drawn over the wide label that runs
      // beneath it.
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
      // The header and the button bar are docked, top and bottom, so their bounds follow the
      // panel's size rather than the locations given to them.
      containerPanelAssetForm.Controls.Add(header1);
      containerPanelAssetForm.Controls.Add(containerPanel2);
      containerPanelAssetForm.Controls.Add(labelNote);
      containerPanelAssetForm.Controls.Add(labelCreationDate);
      // The root is 472 by 254 at the origin. Its content rows sit at y 44, 68, 92, 116 and 140,
      // which is 24 apart, between the 32-pixel header and the bar starting at y 214.
      containerPanelAssetForm.Location = new System.Drawing.Point(0, 0);
      containerPanelAssetForm.Name = "containerPanelAssetForm";
      containerPanelAssetForm.Size = new System.Drawing.Size(472, 254);
      // A fresh default ContainerPanelStyle, unlike the bottom bar's explicit colours.
      containerPanelAssetForm.Style = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
      containerPanelAssetForm.TabIndex = 4;
      //
      // datePickerDueDate
      //
      datePickerDueDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      datePickerDueDate.Description = null;
      // Every editor gets its own pair of Mark objects with a default MarkStyle; no Mark or
      // MarkStyle instance is shared between controls.
      datePickerDueDate.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      // x 372 + width 88 = 460, the right edge shared by every control in the right column.
      datePickerDueDate.Location = new System.Drawing.Point(372, 92);
      datePickerDueDate.Name = "datePickerDueDate";
      datePickerDueDate.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      datePickerDueDate.Size = new System.Drawing.Size(88, 20);
      // Pairs this picker with labelDueDate through StickyLabel.LabelControl, which is why the
      // labels must exist before this step.
      datePickerDueDate.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelDueDate };
      datePickerDueDate.Style =
        new ObriRex.EntrySet.Controls.DatePickerStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        CalendarStyle = new ObriRex.EntrySet.Controls.DatePickerCalendarStyle { BackColor = System.Drawing.SystemColors.Window,
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) },
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading };
      // Keyboard order runs from editBoxItem (0) down the left column (1 to 3), then down the
      // right column (4 to 6), then editBoxNote (7), and finally the button bar (8).
      datePickerDueDate.TabIndex = 5;
      // A DateTime built from zero ticks equals DateTime.MinValue; all three pickers start with
      // that value.
      datePickerDueDate.Value = new System.DateTime(((long)(0)));
      //
      // datePickerDateCompleted
      //
      datePickerDateCompleted.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      datePickerDateCompleted.Description = null;
      datePickerDateCompleted.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      // Second row of the right column, at y 116, level with comboBoxStatus.
      datePickerDateCompleted.Location = new System.Drawing.Point(372, 116);
      datePickerDateCompleted.Name = "datePickerDateCompleted";
      datePickerDateCompleted.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      datePickerDateCompleted.Size = new System.Drawing.Size(88, 20);
      datePickerDateCompleted.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelDateCompleted };
      datePickerDateCompleted.Style =
        new ObriRex.EntrySet.Controls.DatePickerStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        CalendarStyle = new ObriRex.EntrySet.Controls.DatePickerCalendarStyle { BackColor = System.Drawing.SystemColors.Window,
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) },
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading };
      // Last of the three pickers in tab order, after the creation date (4) and due date (5).
      datePickerDateCompleted.TabIndex = 6;
      datePickerDateCompleted.Value = new System.DateTime(((long)(0)));
      //
      // datePickerCreationDate
      //
      datePickerCreationDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      datePickerCreationDate.Description = null;
      datePickerCreationDate.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      // Top of the right column, at y 68, level with comboBoxCategory.
      datePickerCreationDate.Location = new System.Drawing.Point(372, 68);
      datePickerCreationDate.Name = "datePickerCreationDate";
      datePickerCreationDate.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      datePickerCreationDate.Size = new System.Drawing.Size(88, 20);
      datePickerCreationDate.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelCreationDate };
      datePickerCreationDate.Style =
        new ObriRex.EntrySet.Controls.DatePickerStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        CalendarStyle = new ObriRex.EntrySet.Controls.DatePickerCalendarStyle { BackColor = System.Drawing.SystemColors.Window,
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) },
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading };
      // First picker in tab order, matching its place at the top of the right column.
      datePickerCreationDate.TabIndex = 4;
      datePickerCreationDate.Value = new System.DateTime(((long)(0)));
      //
      // editBoxNote
      //
      editBoxNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | 
        System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      editBoxNote.Description = null;
      editBoxNote.HintText = "";
      editBoxNote.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      editBoxNote.Location = new System.Drawing.Point(60, 140);
      // Multiline with a vertical scroll bar, so notes longer than the 64-pixel height scroll
      // instead of being cut off.
      editBoxNote.Multiline = true;
      editBoxNote.Name = "editBoxNote";
      editBoxNote.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      editBoxNote.RightToLeft = System.Windows.Forms.RightToLeft.No;
      editBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      editBoxNote.Size = new System.Drawing.Size(400, 64);
      editBoxNote.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelNote };
      editBoxNote.Style =
        new ObriRex.EntrySet.Controls.EditBoxStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading,
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
      editBoxNote.TabIndex = 7;
      //
      // editBoxItem
      //
      editBoxItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
         System.Windows.Forms.AnchorStyles.Right;
      editBoxItem.Description = null;
      editBoxItem.HintText = "";
      editBoxItem.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      editBoxItem.Location = new System.Drawing.Point(60, 44);
      editBoxItem.Name = "editBoxItem";
      editBoxItem.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      editBoxItem.Size = new System.Drawing.Size(400, 20);
      editBoxItem.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelItem };
      editBoxItem.Style =
        new ObriRex.EntrySet.Controls.EditBoxStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading,
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
      // TabIndex 0 gives the item box first focus among the root panel's children.
      editBoxItem.TabIndex = 0;
      //
      // comboBoxStatus
      //
      comboBoxStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      comboBoxStatus.Description = null;
      comboBoxStatus.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      comboBoxStatus.Location = new System.Drawing.Point(60, 116);
      comboBoxStatus.Name = "comboBoxStatus";
      comboBoxStatus.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      comboBoxStatus.Size = new System.Drawing.Size(188, 20);
      comboBoxStatus.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelStatus };
      // The list and list-item styles are new default objects nested inside this combo's style,
      // separate for each combo box.
      comboBoxStatus.Style =
        new ObriRex.EntrySet.Controls.ComboBoxStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading,
        ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList {
          ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem() } };
      comboBoxStatus.TabIndex = 3;
      //
      // comboBoxPriority
      //
      comboBoxPriority.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      comboBoxPriority.Description = null;
      comboBoxPriority.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      comboBoxPriority.Location = new System.Drawing.Point(60, 92);
      comboBoxPriority.Name = "comboBoxPriority";
      comboBoxPriority.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      comboBoxPriority.Size = new System.Drawing.Size(188, 20);
      comboBoxPriority.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelPriority };
      comboBoxPriority.Style =
        new ObriRex.EntrySet.Controls.ComboBoxStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading,
        ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList {
          ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem() } };
      comboBoxPriority.TabIndex = 2;
      //
      // comboBoxCategory
      //
      comboBoxCategory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
        System.Windows.Forms.AnchorStyles.Right;
      comboBoxCategory.Description = null;
      comboBoxCategory.LeftMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      comboBoxCategory.Location = new System.Drawing.Point(60, 68);
      comboBoxCategory.Name = "comboBoxCategory";
      comboBoxCategory.RightMark =
        new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
      comboBoxCategory.Size = new System.Drawing.Size(188, 20);
      comboBoxCategory.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { LabelControl = labelCategory };
      comboBoxCategory.Style =
        new ObriRex.EntrySet.Controls.ComboBoxStyle { BackColor = System.Drawing.Color.White, BorderColor = System.Drawing.Color.SteelBlue,
        FadeColor = System.Drawing.Color.AliceBlue, FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading,
        ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList {
          ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem() } };
      comboBoxCategory.TabIndex = 1;
      //
      // header1
      //
      header1.BackColor = System.Drawing.Color.Transparent;
      // Docked to the top, the header spans the panel's full width; its 472 by 32 size matches the
      // root at the default width.
      header1.Dock = System.Windows.Forms.DockStyle.Top;
      header1.Image = null;
      header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      header1.Location = new System.Drawing.Point(0, 0);
      header1.Name = "header1";
      header1.Size = new System.Drawing.Size(472, 32);
      // Only the bottom border has a width (3); the left, right and top borders set colours but
      // have width 0.
      header1.Style =
        new ObriRex.EntrySet.Controls.HeaderStyle {
          BorderBottom = new ObriRex.EntrySet.Controls.HeaderBorderStyle { Width = 3 },
          BorderLeft = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(((byte)(160)), ((byte)(191)), ((byte)(245))), LineColor = System.Drawing.Color.FromArgb(((byte)(160)), ((byte)(191)), ((byte)(245))), Width = 0 },
          BorderRight = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(((byte)(160)), ((byte)(191)), ((byte)(245))), LineColor = System.Drawing.Color.FromArgb(((byte)(158)), ((byte)(190)), ((byte)(245))), Width = 0 },
          BorderTop = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(((byte)(160)), ((byte)(191)), ((byte)(245))), LineColor = System.Drawing.Color.FromArgb(((byte)(158)), ((byte)(190)), ((byte)(245))), Width = 0 },
          Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238))) };
      header1.TabIndex = 2;
      // The caption shown in the header strip above the form's fields.
      header1.Text = "To Do Form";
      header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // containerPanel2
      //
      containerPanel2.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
      containerPanel2.Controls.Add(buttonCancel);
      containerPanel2.Controls.Add(buttonSave);
      // Docked to the bottom, the bar keeps its 40-pixel height at the panel's base. The given
      // location, y 214, equals 254 - 40 at the default size.
      containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      containerPanel2.Location = new System.Drawing.Point(0, 214);
      containerPanel2.Name = "containerPanel2";
      containerPanel2.Size = new System.Drawing.Size(472, 40);
      containerPanel2.Style =
        new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Gainsboro, BorderColor = System.Drawing.Color.Silver,
        BorderStyle = ObriRex.EntrySet.BorderStyle.Solid };
      // TabIndex 8 puts the whole bar, and so both buttons, after every entry field in keyboard
      // order.
      containerPanel2.TabIndex = 8;
      //
      // buttonCancel
      //
      buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      buttonCancel.Description = null;
      // Cancel carries DialogResult.Cancel and Save carries DialogResult.OK, so the two buttons
      // are told apart by that value rather than by their text.
      buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      // Cancel spans x 376 to 460, ending at the same right edge as the fields above. Save sits 8
      // pixels to its left.
      buttonCancel.Location = new System.Drawing.Point(376, 8);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new System.Drawing.Size(84, 24);
      buttonCancel.Style =
        new ObriRex.EntrySet.Controls.ButtonStyle { BackColor = System.Drawing.Color.WhiteSmoke, BorderColor = System.Drawing.Color.Gray, FadeColor = System.Drawing.Color.DarkGray,
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall };
      buttonCancel.TabIndex = 1;
      buttonCancel.Text = "Cancel";
      //
      // buttonSave
      //
      buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      buttonSave.Description = null;
      buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
      // x 284 + 84 = 368, and 368 + 8 = 376, where Cancel begins; both buttons are 24 high at y 8,
      // centred in the 40-pixel bar.
      buttonSave.Location = new System.Drawing.Point(284, 8);
      buttonSave.Name = "buttonSave";
      buttonSave.Size = new System.Drawing.Size(84, 24);
      buttonSave.Style =
        new ObriRex.EntrySet.Controls.ButtonStyle { BackColor = System.Drawing.Color.WhiteSmoke, BorderColor = System.Drawing.Color.Gray, FadeColor = System.Drawing.Color.DarkGray,
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall };
      // Within the bar, Save is reached before Cancel.
      buttonSave.TabIndex = 0;
      buttonSave.Text = "Save";

      // Only the root panel is returned; every other control is reached through its Controls
      // collection, or through containerPanel2's.
      return containerPanelAssetForm;
    }

    #endregion CreateBusinessTodoForm1Controls method
  }
}
