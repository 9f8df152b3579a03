/*
 * Builds a product entry form out of designer-hosted components and returns its outer panel, with
 * every other control nested inside it. All components are created through the designer host
 * first, each named by FormTemplateFactory.GenerateNewName, and only then configured. That order
 * matters because later steps link controls to each other: editors point at their labels through
 * StickyLabel objects, and the two panels receive their children through Controls.Add. Layout is
 * fixed in pixels on a 560 by 406 panel, with a header docked to the top and a button strip docked
 * to the bottom. The method keeps no state of its own, so each call yields a fresh set of
 * components and style objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	internal partial class FormTemplateFactorySmallBusiness
	{
		/// <summary>
		/// Takes the host that creates each component in its container, and the reference service
		/// that is passed on to GenerateNewName. Returns containerPanelProductForm, the outer
		/// panel; every other control hangs under it, either directly or through the footer panel
		/// containerPanel2. The returned panel has no parent, so the caller must add it wherever it
		/// belongs. Neither argument is checked: a null designerHost fails with a
		/// NullReferenceException on the first CreateComponent call.
		/// </summary>
		public static System.Windows.Forms.Control CreateBusinessProductForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// CreateComponent returns IComponent, so each result is cast to the type that was
			// requested; the cast holds as long as the host builds the type it is asked for. The
			// string given to GenerateNewName is only a base name. That method also receives the
			// host and the reference service, so it alone decides the name the component is
			// created under.
			Label labelPrice=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelPrice",designerHost,referenceService));
			Label labelSerialNumber=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelSerialNumber",designerHost,referenceService));
			Label labelManufacturer=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelManufacturer",designerHost,referenceService));
			Label labelName=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelName",designerHost,referenceService));
			Label labelDescription=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelDescription",designerHost,referenceService));
			Label labelDateEntered=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelDateEntered",designerHost,referenceService));
			Label labelImage=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelImage",designerHost,referenceService));
			Label labelCategory=(Label)designerHost.CreateComponent(typeof(Label),FormTemplateFactory.GenerateNewName("labelCategory",designerHost,referenceService));
			// ComboBox, Label, CheckBox and Button are used below with Style, Description,
			// LeftMark and StickyLabel members that the System.Windows.Forms classes of the same
			// names lack. These names therefore bind to types in an enclosing namespace, which C#
			// searches before the using directives at the top of the file. Prefixing them with
			// System.Windows.Forms would create different classes and break the property
			// assignments below.
			ComboBox comboBoxManufacturer=(ComboBox)designerHost.CreateComponent(typeof(ComboBox),FormTemplateFactory.GenerateNewName("comboBoxManufacturer",designerHost,referenceService));
			DatePicker datePicker1=(DatePicker)designerHost.CreateComponent(typeof(DatePicker),FormTemplateFactory.GenerateNewName("datePicker1",designerHost,referenceService));
			EditBox editBoxDescription=(EditBox)designerHost.CreateComponent(typeof(EditBox),FormTemplateFactory.GenerateNewName("editBoxDescription",designerHost,referenceService));
			EditBox editBoxName=(EditBox)designerHost.CreateComponent(typeof(EditBox),FormTemplateFactory.GenerateNewName("editBoxName",designerHost,referenceService));
			EditBox editBoxSerialNumber=(EditBox)designerHost.CreateComponent(typeof(EditBox),FormTemplateFactory.GenerateNewName("editBoxSerialNumber",designerHost,referenceService));
			EditBox editBoxPrice=(EditBox)designerHost.CreateComponent(typeof(EditBox),FormTemplateFactory.GenerateNewName("editBoxPrice",designerHost,referenceService));
			CheckBox checkBox5=(CheckBox)designerHost.CreateComponent(typeof(CheckBox),FormTemplateFactory.GenerateNewName("checkBox5",designerHost,referenceService));
			CheckBox checkBox4=(CheckBox)designerHost.CreateComponent(typeof(CheckBox),FormTemplateFactory.GenerateNewName("checkBox4",designerHost,referenceService));
			CheckBox checkBox3=(CheckBox)designerHost.CreateComponent(typeof(CheckBox),FormTemplateFactory.GenerateNewName("checkBox3",designerHost,referenceService));
			CheckBox checkBox2=(CheckBox)designerHost.CreateComponent(typeof(CheckBox),FormTemplateFactory.GenerateNewName("checkBox2",designerHost,referenceService));
			CheckBox checkBox1=(CheckBox)designerHost.CreateComponent(typeof(CheckBox),FormTemplateFactory.GenerateNewName("checkBox1",designerHost,referenceService));
			Header header1=(Header)designerHost.CreateComponent(typeof(Header),FormTemplateFactory.GenerateNewName("header1",designerHost,referenceService));
			// containerPanelProductForm becomes the returned root; containerPanel2 becomes the
			// footer strip inside it that holds Save and Cancel.
			ContainerPanel containerPanelProductForm=(ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel),FormTemplateFactory.GenerateNewName("containerPanelProductForm",designerHost,referenceService));
			ContainerPanel containerPanel2=(ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel),FormTemplateFactory.GenerateNewName("containerPanel2",designerHost,referenceService));
			// Creation order here does not decide layout or tab order. Both come from the explicit
			// Location and TabIndex values set further down, so reordering these creation lines
			// leaves the form's appearance and keyboard order unchanged.
			Button buttonCancel=(Button)designerHost.CreateComponent(typeof(Button),FormTemplateFactory.GenerateNewName("buttonCancel",designerHost,referenceService));
			Button buttonSave=(Button)designerHost.CreateComponent(typeof(Button),FormTemplateFactory.GenerateNewName("buttonSave",designerHost,referenceService));
			Button buttonInsertPicture=(Button)designerHost.CreateComponent(typeof(Button),FormTemplateFactory.GenerateNewName("buttonInsertPicture",designerHost,referenceService));
			Button buttonDeletePicture=(Button)designerHost.CreateComponent(typeof(Button),FormTemplateFactory.GenerateNewName("buttonDeletePicture",designerHost,referenceService));
			
			// 
			// labelPrice
			// 
			labelPrice.BackColor = System.Drawing.Color.Transparent;
			labelPrice.ForeColor = System.Drawing.Color.DimGray;
			labelPrice.Location = new System.Drawing.Point(53, 128);
			labelPrice.Name = "labelPrice";
			labelPrice.Size = new System.Drawing.Size(299, 20);
			// Every control gets its own newly built style object in this method, and no style
			// instance is handed to two controls. Changing one control's style here affects only
			// that control.
			LabelStyle labelPrice_Style=new LabelStyle();
			labelPrice_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelPrice_Style.ForeColor = System.Drawing.Color.DimGray;
			labelPrice.Style = labelPrice_Style;
			// Labels set TabStop false, so their TabIndex values do not put them in the keyboard
			// path; only the editors, check boxes and buttons take focus in TabIndex order.
			labelPrice.TabIndex = 10;
			labelPrice.TabStop = false;
			labelPrice.Text = "Price:";
			labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSerialNumber
			// 
			labelSerialNumber.BackColor = System.Drawing.Color.Transparent;
			labelSerialNumber.ForeColor = System.Drawing.Color.DimGray;
			// 11 + 341 = 352, the shared right edge. This row sits at y 100, 28 below the
			// manufacturer row at 72: a 20-pixel row plus an 8-pixel gap.
			labelSerialNumber.Location = new System.Drawing.Point(11, 100);
			labelSerialNumber.Name = "labelSerialNumber";
			labelSerialNumber.Size = new System.Drawing.Size(341, 20);
			LabelStyle labelSerialNumber_Style=new LabelStyle();
			labelSerialNumber_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelSerialNumber_Style.ForeColor = System.Drawing.Color.DimGray;
			labelSerialNumber.Style = labelSerialNumber_Style;
			labelSerialNumber.TabIndex = 9;
			labelSerialNumber.TabStop = false;
			labelSerialNumber.Text = "Serial Number:";
			labelSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelManufacturer
			// 
			labelManufacturer.BackColor = System.Drawing.Color.Transparent;
			labelManufacturer.ForeColor = System.Drawing.Color.DimGray;
			labelManufacturer.Location = new System.Drawing.Point(14, 72);
			labelManufacturer.Name = "labelManufacturer";
			labelManufacturer.Size = new System.Drawing.Size(338, 20);
			LabelStyle labelManufacturer_Style=new LabelStyle();
			labelManufacturer_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelManufacturer_Style.ForeColor = System.Drawing.Color.DimGray;
			labelManufacturer.Style = labelManufacturer_Style;
			labelManufacturer.TabIndex = 8;
			labelManufacturer.TabStop = false;
			labelManufacturer.Text = "Manufacturer:";
			labelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelName
			// 
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			// The first field row starts at y 44, which is 12 pixels below the 32-pixel header.
			// The following rows step by 28: 72, 100, 128, 156 and 184.
			labelName.Location = new System.Drawing.Point(49, 44);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(303, 20);
			LabelStyle labelName_Style=new LabelStyle();
			labelName_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelName_Style.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = labelName_Style;
			labelName.TabIndex = 7;
			labelName.TabStop = false;
			labelName.Text = "Name:";
			labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDescription
			// 
			labelDescription.BackColor = System.Drawing.Color.Transparent;
			labelDescription.ForeColor = System.Drawing.Color.Black;
			// This label is 56 high instead of 20, matching the multiline description editor at
			// the same y of 184, so its MiddleLeft caption is centred on the taller box.
			labelDescription.Location = new System.Drawing.Point(24, 184);
			labelDescription.Name = "labelDescription";
			labelDescription.Size = new System.Drawing.Size(328, 56);
			LabelStyle labelDescription_Style=new LabelStyle();
			labelDescription_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDescription_Style.ForeColor = System.Drawing.Color.DimGray;
			labelDescription.Style = labelDescription_Style;
			labelDescription.TabIndex = 16;
			labelDescription.TabStop = false;
			labelDescription.Text = "Description:";
			labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDateEntered
			// 
			labelDateEntered.BackColor = System.Drawing.Color.Transparent;
			labelDateEntered.ForeColor = System.Drawing.Color.Black;
			// The date row at y 156 pairs with datePicker1 at the same y, and 14 + 338 reaches the
			// same 352 right edge as the other rows.
			labelDateEntered.Location = new System.Drawing.Point(14, 156);
			labelDateEntered.Name = "labelDateEntered";
			labelDateEntered.Size = new System.Drawing.Size(338, 20);
			LabelStyle labelDateEntered_Style=new LabelStyle();
			labelDateEntered_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDateEntered_Style.ForeColor = System.Drawing.Color.DimGray;
			labelDateEntered.Style = labelDateEntered_Style;
			labelDateEntered.TabIndex = 14;
			labelDateEntered.TabStop = false;
			labelDateEntered.Text = "Date Entered:";
			labelDateEntered.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// containerPanelProductForm
			// 
			containerPanelProductForm.Border=ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top;
			// With the standard Windows Forms control collection, earlier children sit above later
			// ones in z-order. Each field label overlaps its editor from x 88 to 352, and the
			// editors are added before the labels, so the editors stay on top of the overlapping
			// label area. Adding the labels first would put them above the editors they overlap.
			containerPanelProductForm.Controls.Add(editBoxPrice);
			containerPanelProductForm.Controls.Add(editBoxSerialNumber);
			containerPanelProductForm.Controls.Add(editBoxName);
			containerPanelProductForm.Controls.Add(datePicker1);
			containerPanelProductForm.Controls.Add(comboBoxManufacturer);
			containerPanelProductForm.Controls.Add(editBoxDescription);
			containerPanelProductForm.Controls.Add(labelImage);
			containerPanelProductForm.Controls.Add(checkBox5);
			containerPanelProductForm.Controls.Add(checkBox4);
			containerPanelProductForm.Controls.Add(checkBox3);
			containerPanelProductForm.Controls.Add(checkBox2);
			containerPanelProductForm.Controls.Add(checkBox1);
			containerPanelProductForm.Controls.Add(labelPrice);
			containerPanelProductForm.Controls.Add(labelSerialNumber);
			containerPanelProductForm.Controls.Add(labelManufacturer);
			containerPanelProductForm.Controls.Add(labelName);
			// header1 and containerPanel2 are the only docked children, one to the top and one to
			// the bottom, so their docking never competes for the same edge.
			containerPanelProductForm.Controls.Add(header1);
			containerPanelProductForm.Controls.Add(containerPanel2);
			containerPanelProductForm.Controls.Add(labelDateEntered);
			containerPanelProductForm.Controls.Add(labelDescription);
			containerPanelProductForm.Controls.Add(labelCategory);
			containerPanelProductForm.Controls.Add(buttonInsertPicture);
			containerPanelProductForm.Controls.Add(buttonDeletePicture);
			// 560 by 406 is the panel size that every fixed coordinate below is laid out against.
			// The footer's y of 366 is 406 minus its height of 40, and the right-hand controls end
			// at x 548, leaving a 12-pixel margin inside the 560 width.
			containerPanelProductForm.Location = new System.Drawing.Point(0, 0);
			containerPanelProductForm.Name = "containerPanelProductForm";
			containerPanelProductForm.Size = new System.Drawing.Size(560, 406);
			ContainerPanelStyle containerPanelProductForm_Style=new ContainerPanelStyle();
			containerPanelProductForm.Style = containerPanelProductForm_Style;
			containerPanelProductForm.TabIndex = 0;
			// 
			// comboBoxManufacturer
			// 
			comboBoxManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			comboBoxManufacturer.Description = null;
			// Left and right marks are set to new Mark objects whose MarkStyle carries no assigned
			// properties, so every value they use is that type's default.
			Mark comboBoxManufacturer_LeftMark=new Mark();
			MarkStyle comboBoxManufacturer_LeftMark_Style=new MarkStyle();
			comboBoxManufacturer_LeftMark.Style = comboBoxManufacturer_LeftMark_Style;
			comboBoxManufacturer.LeftMark = comboBoxManufacturer_LeftMark;
			comboBoxManufacturer.Location = new System.Drawing.Point(88, 72);
			comboBoxManufacturer.Name = "comboBoxManufacturer";
			Mark comboBoxManufacturer_RightMark=new Mark();
			MarkStyle comboBoxManufacturer_RightMark_Style=new MarkStyle();
			comboBoxManufacturer_RightMark.Style = comboBoxManufacturer_RightMark_Style;
			comboBoxManufacturer.RightMark = comboBoxManufacturer_RightMark;
			comboBoxManufacturer.Size = new System.Drawing.Size(264, 20);
			// The StickyLabel object ties this editor to labelManufacturer through LabelControl.
			// This works only because labelManufacturer was already created in the block at the
			// top, even though its own property block comes earlier in the file.
			StickyLabel comboBoxManufacturer_StickyLabel=new StickyLabel();
			comboBoxManufacturer_StickyLabel.LabelControl = labelManufacturer;
			comboBoxManufacturer.StickyLabel = comboBoxManufacturer_StickyLabel;
			// ComboBoxStyle here is a class with BackColor and border properties. The
			// System.Windows.Forms enum of the same name has none of these, so this again binds to
			// a type from an enclosing namespace.
			ComboBoxStyle comboBoxManufacturer_Style=new ComboBoxStyle();
			comboBoxManufacturer_Style.BackColor = System.Drawing.Color.White;
			comboBoxManufacturer_Style.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxManufacturer_Style.FadeColor = System.Drawing.Color.AliceBlue;
			// FillStyle.HorizontalFading is paired with FadeColor AliceBlue against a White
			// BackColor, the same fill and colours every editor on this form uses.
			comboBoxManufacturer_Style.FillStyle = FillStyle.HorizontalFading;
			// The drop-down list gets its own ComboBoxStyleList holding a default
			// ComboBoxStyleListItem, so list items take no colours from the box style above.
			ComboBoxStyleList comboBoxManufacturer_StyleList=new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxManufacturer_StyleList_ItemStyle=new ComboBoxStyleListItem();
			comboBoxManufacturer_StyleList.ItemStyle = comboBoxManufacturer_StyleList_ItemStyle;
			comboBoxManufacturer_Style.ListStyle = comboBoxManufacturer_StyleList;
			comboBoxManufacturer.Style = comboBoxManufacturer_Style;
			comboBoxManufacturer.TabIndex = 1;
			// 
			// datePicker1
			// 
			datePicker1.Description = null;
			Mark datePicker1_LeftMark=new Mark();
			MarkStyle datePicker1_LeftMark_Style=new MarkStyle();
			datePicker1_LeftMark.Style = datePicker1_LeftMark_Style;
			datePicker1.LeftMark = datePicker1_LeftMark;
			datePicker1.Location = new System.Drawing.Point(88, 156);
			datePicker1.Name = "datePicker1";
			Mark datePicker1_RightMark=new Mark();
			MarkStyle datePicker1_RightMark_Style=new MarkStyle();
			datePicker1_RightMark.Style = datePicker1_RightMark_Style;
			datePicker1.RightMark = datePicker1_RightMark;
			datePicker1.Size = new System.Drawing.Size(264, 20);
			StickyLabel datePicker1_StickyLabel=new StickyLabel();
			datePicker1_StickyLabel.LabelControl = labelDateEntered;
			datePicker1.StickyLabel = datePicker1_StickyLabel;
			DatePickerStyle datePicker1_Style=new DatePickerStyle();
			datePicker1_Style.BackColor = System.Drawing.Color.White;
			datePicker1_Style.BorderColor = System.Drawing.Color.SteelBlue;
			// The pop-up calendar has its own nested style with the system window colour and the
			// same 8.25-point font used by the other controls.
			DatePickerCalendarStyle datePicker1_Style_CalendarStyle=new DatePickerCalendarStyle();
			datePicker1_Style_CalendarStyle.BackColor = System.Drawing.SystemColors.Window;
			datePicker1_Style_CalendarStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePicker1_Style.CalendarStyle = datePicker1_Style_CalendarStyle;
			datePicker1_Style.FadeColor = System.Drawing.Color.AliceBlue;
			datePicker1_Style.FillStyle = FillStyle.HorizontalFading;
			datePicker1.Style = datePicker1_Style;
			datePicker1.TabIndex = 4;
			// A DateTime built from zero ticks equals DateTime.MinValue, so the picker starts at
			// the earliest value the type can hold rather than at the current date.
			datePicker1.Value = new DateTime(0L);
			// 
			// editBoxDescription
			// 
			editBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			editBoxDescription.Description = null;
			editBoxDescription.HintText = "";
			Mark editBoxDescription_LeftMark=new Mark();
			MarkStyle editBoxDescription_LeftMark_Style=new MarkStyle();
			editBoxDescription_LeftMark.Style = editBoxDescription_LeftMark_Style;
			editBoxDescription.LeftMark = editBoxDescription_LeftMark;
			editBoxDescription.Location = new System.Drawing.Point(88, 184);
			// Multiline with vertical scroll bars lets the description run past the 56-pixel
			// height; the box grows only in width through its anchor.
			editBoxDescription.Multiline = true;
			editBoxDescription.Name = "editBoxDescription";
			Mark editBoxDescription_RightMark=new Mark();
			MarkStyle editBoxDescription_RightMark_Style=new MarkStyle();
			editBoxDescription_RightMark.Style = editBoxDescription_RightMark_Style;
			editBoxDescription.RightMark = editBoxDescription_RightMark;
			editBoxDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			editBoxDescription.Size = new System.Drawing.Size(264, 56);
			StickyLabel editBoxDescription_StickyLabel=new StickyLabel();
			editBoxDescription_StickyLabel.LabelControl = labelDescription;
			editBoxDescription.StickyLabel = editBoxDescription_StickyLabel;
			EditBoxStyle editBoxDescription_Style=new EditBoxStyle();
			editBoxDescription_Style.BackColor = System.Drawing.Color.White;
			editBoxDescription_Style.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxDescription_Style.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxDescription_Style.FillStyle = FillStyle.HorizontalFading;
			editBoxDescription_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDescription.Style = editBoxDescription_Style;
			editBoxDescription.TabIndex = 5;
			// 
			// editBoxName
			// 
			editBoxName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			editBoxName.Description = null;
			editBoxName.HintText = "";
			Mark editBoxName_LeftMark=new Mark();
			MarkStyle editBoxName_LeftMark_Style=new MarkStyle();
			editBoxName_LeftMark.Style = editBoxName_LeftMark_Style;
			editBoxName.LeftMark = editBoxName_LeftMark;
			editBoxName.Location = new System.Drawing.Point(88, 44);
			editBoxName.Name = "editBoxName";
			Mark editBoxName_RightMark=new Mark();
			MarkStyle editBoxName_RightMark_Style=new MarkStyle();
			editBoxName_RightMark.Style = editBoxName_RightMark_Style;
			editBoxName.RightMark = editBoxName_RightMark;
			editBoxName.Size = new System.Drawing.Size(264, 20);
			StickyLabel editBoxName_StickyLabel=new StickyLabel();
			editBoxName_StickyLabel.LabelControl = labelName;
			editBoxName.StickyLabel = editBoxName_StickyLabel;
			EditBoxStyle editBoxName_Style=new EditBoxStyle();
			editBoxName_Style.BackColor = System.Drawing.Color.White;
			editBoxName_Style.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxName_Style.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxName_Style.FillStyle = FillStyle.HorizontalFading;
			editBoxName_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxName.Style = editBoxName_Style;
			// The field tab order follows the rows from top to bottom. Name is 0, manufacturer 1,
			// serial number 2, price 3, date 4 and description 5. The check boxes continue from 6
			// to 10 and the picture buttons take 11 and 12.
			editBoxName.TabIndex = 0;
			// 
			// editBoxSerialNumber
			// 
			editBoxSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			editBoxSerialNumber.Description = null;
			editBoxSerialNumber.HintText = "";
			Mark editBoxSerialNumber_LeftMark=new Mark();
			MarkStyle editBoxSerialNumber_LeftMark_Style=new MarkStyle();
			editBoxSerialNumber_LeftMark.Style = editBoxSerialNumber_LeftMark_Style;
			editBoxSerialNumber.LeftMark = editBoxSerialNumber_LeftMark;
			editBoxSerialNumber.Location = new System.Drawing.Point(88, 100);
			editBoxSerialNumber.Name = "editBoxSerialNumber";
			Mark editBoxSerialNumber_RightMark=new Mark();
			MarkStyle editBoxSerialNumber_RightMark_Style=new MarkStyle();
			editBoxSerialNumber_RightMark.Style = editBoxSerialNumber_RightMark_Style;
			editBoxSerialNumber.RightMark = editBoxSerialNumber_RightMark;
			editBoxSerialNumber.Size = new System.Drawing.Size(264, 20);
			StickyLabel editBoxSerialNumber_StickyLabel=new StickyLabel();
			editBoxSerialNumber_StickyLabel.LabelControl = labelSerialNumber;
			editBoxSerialNumber.StickyLabel = editBoxSerialNumber_StickyLabel;
			EditBoxStyle editBoxSerialNumber_Style=new EditBoxStyle();
			editBoxSerialNumber_Style.BackColor = System.Drawing.Color.White;
			editBoxSerialNumber_Style.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxSerialNumber_Style.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxSerialNumber_Style.FillStyle = FillStyle.HorizontalFading;
			editBoxSerialNumber_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxSerialNumber.Style = editBoxSerialNumber_Style;
			// Serial number takes TabIndex 2, so focus goes here after the manufacturer combo box
			// at 1 and before price at 3.
			editBoxSerialNumber.TabIndex = 2;
			// 
			// editBoxPrice
			// 
			editBoxPrice.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			editBoxPrice.Description = null;
			editBoxPrice.HintText = "";
			Mark editBoxPrice_LeftMark=new Mark();
			MarkStyle editBoxPrice_LeftMark_Style=new MarkStyle();
			editBoxPrice_LeftMark.Style = editBoxPrice_LeftMark_Style;
			editBoxPrice.LeftMark = editBoxPrice_LeftMark;
			// The price row at y 128 is the fourth field row: 44 plus 3 steps of 28.
			editBoxPrice.Location = new System.Drawing.Point(88, 128);
			editBoxPrice.Name = "editBoxPrice";
			Mark editBoxPrice_RightMark=new Mark();
			MarkStyle editBoxPrice_RightMark_Style=new MarkStyle();
			editBoxPrice_RightMark.Style = editBoxPrice_RightMark_Style;
			editBoxPrice.RightMark = editBoxPrice_RightMark;
			editBoxPrice.Size = new System.Drawing.Size(264, 20);
			StickyLabel editBoxPrice_StickyLabel=new StickyLabel();
			editBoxPrice_StickyLabel.LabelControl = labelPrice;
			editBoxPrice.StickyLabel = editBoxPrice_StickyLabel;
			EditBoxStyle editBoxPrice_Style=new EditBoxStyle();
			editBoxPrice_Style.BackColor = System.Drawing.Color.White;
			editBoxPrice_Style.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxPrice_Style.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxPrice_Style.FillStyle = FillStyle.HorizontalFading;
			editBoxPrice_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPrice.Style = editBoxPrice_Style;
			editBoxPrice.TabIndex = 3;
			// 
			// labelImage
			// 
			labelImage.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			labelImage.BackColor = System.Drawing.Color.Transparent;
			labelImage.Cursor = System.Windows.Forms.Cursors.Default;
			labelImage.ForeColor = System.Drawing.Color.DarkGray;
			// The image box starts at x 364, 12 pixels right of the editors' edge at 352, and 364
			// + 184 = 548 reaches the right margin. Its top at 44 and height of 196 end at 240,
			// level with the bottom of the description editor (184 + 56).
			labelImage.Location = new System.Drawing.Point(364, 44);
			labelImage.Name = "labelImage";
			labelImage.Size = new System.Drawing.Size(184, 196);
			LabelStyle labelImage_Style=new LabelStyle();
			labelImage_Style.BackColor = System.Drawing.Color.WhiteSmoke;
			labelImage_Style.BorderColor = System.Drawing.Color.Silver;
			// BorderStyle.Solid is not a member of the Windows Forms BorderStyle enum, so this
			// BorderStyle also binds to the enclosing-namespace type rather than the imported one.
			labelImage_Style.BorderStyle = BorderStyle.Solid;
			labelImage_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelImage_Style.ForeColor = System.Drawing.Color.DarkGray;
			labelImage_Style.Shape = Shape.Vista;
			labelImage.Style = labelImage_Style;
			labelImage.TabIndex = 24;
			labelImage.TabStop = false;
			labelImage.Text = "Image";
			labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBox5
			// 
			checkBox5.Description = null;
			checkBox5.Location = new System.Drawing.Point(92, 316);
			checkBox5.Name = "checkBox5";
			checkBox5.Size = new System.Drawing.Size(152, 16);
			CheckBoxStyle checkBox5_Style=new CheckBoxStyle();
			CheckSignStyle checkBox5_Style_CheckStyle=new CheckSignStyle();
			checkBox5_Style.CheckStyle = checkBox5_Style_CheckStyle;
			CheckBoxLabelStyle checkBox5_Style_LabelStyle=new CheckBoxLabelStyle();
			checkBox5_Style.LabelStyle = checkBox5_Style_LabelStyle;
			checkBox5.Style = checkBox5_Style;
			// checkBox5 is the bottom box and takes TabIndex 10, so tab order runs from checkBox1
			// at 6 down to checkBox5, even though the boxes are created and added in the reverse
			// order.
			checkBox5.TabIndex = 10;
			checkBox5.Text = "Other";
			// 
			// checkBox4
			// 
			checkBox4.Description = null;
			checkBox4.Location = new System.Drawing.Point(92, 300);
			checkBox4.Name = "checkBox4";
			checkBox4.Size = new System.Drawing.Size(152, 16);
			CheckBoxStyle checkBox4_Style=new CheckBoxStyle();
			CheckSignStyle checkBox4_Style_CheckStyle=new CheckSignStyle();
			checkBox4_Style.CheckStyle = checkBox4_Style_CheckStyle;
			CheckBoxLabelStyle checkBox4_Style_LabelStyle=new CheckBoxLabelStyle();
			checkBox4_Style.LabelStyle = checkBox4_Style_LabelStyle;
			checkBox4.Style = checkBox4_Style;
			checkBox4.TabIndex = 9;
			checkBox4.Text = "Commercial";
			// 
			// checkBox3
			// 
			checkBox3.Description = null;
			checkBox3.Location = new System.Drawing.Point(92, 284);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new System.Drawing.Size(152, 16);
			CheckBoxStyle checkBox3_Style=new CheckBoxStyle();
			CheckSignStyle checkBox3_Style_CheckStyle=new CheckSignStyle();
			checkBox3_Style.CheckStyle = checkBox3_Style_CheckStyle;
			CheckBoxLabelStyle checkBox3_Style_LabelStyle=new CheckBoxLabelStyle();
			checkBox3_Style.LabelStyle = checkBox3_Style_LabelStyle;
			checkBox3.Style = checkBox3_Style;
			checkBox3.TabIndex = 8;
			checkBox3.Text = "Industrial";
			// 
			// checkBox2
			// 
			checkBox2.Description = null;
			checkBox2.Location = new System.Drawing.Point(92, 268);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new System.Drawing.Size(152, 16);
			CheckBoxStyle checkBox2_Style=new CheckBoxStyle();
			CheckSignStyle checkBox2_Style_CheckStyle=new CheckSignStyle();
			checkBox2_Style.CheckStyle = checkBox2_Style_CheckStyle;
			CheckBoxLabelStyle checkBox2_Style_LabelStyle=new CheckBoxLabelStyle();
			checkBox2_Style.LabelStyle = checkBox2_Style_LabelStyle;
			checkBox2.Style = checkBox2_Style;
			checkBox2.TabIndex = 7;
			checkBox2.Text = "Office";
			// 
			// checkBox1
			// 
			checkBox1.Description = null;
			checkBox1.Location = new System.Drawing.Point(92, 252);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new System.Drawing.Size(152, 16);
			CheckBoxStyle checkBox1_Style=new CheckBoxStyle();
			CheckSignStyle checkBox1_Style_CheckStyle=new CheckSignStyle();
			checkBox1_Style.CheckStyle = checkBox1_Style_CheckStyle;
			CheckBoxLabelStyle checkBox1_Style_LabelStyle=new CheckBoxLabelStyle();
			checkBox1_Style.LabelStyle = checkBox1_Style_LabelStyle;
			checkBox1.Style = checkBox1_Style;
			checkBox1.TabIndex = 6;
			checkBox1.Text = "Home";
			// 
			// header1
			// 
			header1.BackColor = System.Drawing.Color.Transparent;
			// Docking to the top makes the header span the full panel width; the explicit 560 by
			// 32 size matches that, and the 32-pixel height sets where the first field row can
			// begin.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(560, 32);
			HeaderStyle header1_Style=new HeaderStyle();
			HeaderBorderStyle header1_Style_BorderBottom=new HeaderBorderStyle();
			// Only the bottom border has width (3); the left, right and top borders are set to
			// width 0, so their colours have no visible line to draw on.
			header1_Style_BorderBottom.Width = 3;
			header1_Style.BorderBottom = header1_Style_BorderBottom;
			HeaderBorderStyle header1_Style_BorderLeft=new HeaderBorderStyle();
			header1_Style_BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1_Style_BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1_Style_BorderLeft.Width = 0;
			header1_Style.BorderLeft = header1_Style_BorderLeft;
			HeaderBorderStyle header1_Style_BorderRight=new HeaderBorderStyle();
			header1_Style_BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1_Style_BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1_Style_BorderRight.Width = 0;
			header1_Style.BorderRight = header1_Style_BorderRight;
			HeaderBorderStyle header1_Style_BorderTop=new HeaderBorderStyle();
			header1_Style_BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1_Style_BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1_Style_BorderTop.Width = 0;
			header1_Style.BorderTop = header1_Style_BorderTop;
			// The header text uses a 12.75-point bold Verdana, larger than the 8.25-point font
			// used everywhere else on the form.
			header1_Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.Style = header1_Style;
			header1.TabIndex = 2;
			header1.Text = "Product Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// containerPanel2
			// 
			containerPanel2.Border=ContainerPanelBorder.Top;
			// Save and Cancel are children of the footer, not of the outer panel, so their
			// TabIndex values 0 and 1 order them only within the footer. The footer itself sits at
			// TabIndex 13 in the outer panel.
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			// Docking to the bottom pins the footer to the panel's lower edge. The explicit
			// location of y 366 equals 406 - 40, so it agrees with where docking puts it at the
			// initial size.
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			containerPanel2.Location = new System.Drawing.Point(0, 366);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(560, 40);
			ContainerPanelStyle containerPanel2_Style=new ContainerPanelStyle();
			containerPanel2_Style.BackColor = System.Drawing.Color.Gainsboro;
			containerPanel2_Style.BorderColor = System.Drawing.Color.Silver;
			containerPanel2_Style.BorderStyle = BorderStyle.Solid;
			containerPanel2.Style = containerPanel2_Style;
			containerPanel2.TabIndex = 13;
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			buttonCancel.Description = null;
			// Cancel carries DialogResult.Cancel and Save carries DialogResult.OK, while the
			// picture buttons carry None. No Click handlers are attached anywhere in this method,
			// so a button does nothing more than what its type does with these properties.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(464, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			ButtonStyle buttonCancel_Style=new ButtonStyle();
			buttonCancel_Style.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonCancel_Style.BorderColor = System.Drawing.Color.Gray;
			buttonCancel_Style.FadeColor = System.Drawing.Color.DarkGray;
			buttonCancel_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonCancel_Style.Theme = ButtonTheme.RoundedSmall;
			buttonCancel.Style = buttonCancel_Style;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			// 
			// buttonSave
			// 
			buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Save sits left of Cancel, and its TabIndex of 0 within the footer gives it focus
			// before Cancel.
			buttonSave.Location = new System.Drawing.Point(372, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			ButtonStyle buttonSave_Style=new ButtonStyle();
			buttonSave_Style.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonSave_Style.BorderColor = System.Drawing.Color.Gray;
			buttonSave_Style.FadeColor = System.Drawing.Color.DarkGray;
			buttonSave_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonSave_Style.Theme = ButtonTheme.RoundedSmall;
			buttonSave.Style = buttonSave_Style;
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";
			// 
			// labelCategory
			// 
			labelCategory.AutoSize = true;
			labelCategory.BackColor = System.Drawing.Color.Transparent;
			labelCategory.ForeColor = System.Drawing.Color.Black;
			labelCategory.Location = new System.Drawing.Point(36, 248);
			labelCategory.Name = "labelCategory";
			labelCategory.Size = new System.Drawing.Size(57, 19);
			LabelStyle labelCategory_Style=new LabelStyle();
			labelCategory_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCategory_Style.ForeColor = System.Drawing.Color.DimGray;
			labelCategory.Style = labelCategory_Style;
			labelCategory.TabIndex = 22;
			labelCategory.TabStop = false;
			labelCategory.Text = "Category:";
			// MiddleRight alignment pushes the caption toward the label's right edge at 36 + 57 =
			// 93, next to the check box column at x 92.
			labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonInsertPicture
			// 
			buttonInsertPicture.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			buttonInsertPicture.Description = null;
			// DialogResult.None marks these as ordinary action buttons; as with every button here,
			// no click behaviour is connected in this method.
			buttonInsertPicture.DialogResult = System.Windows.Forms.DialogResult.None;
			buttonInsertPicture.Location = new System.Drawing.Point(364, 248);
			buttonInsertPicture.Name = "buttonInsertPicture";
			buttonInsertPicture.Size = new System.Drawing.Size(88, 24);
			ButtonStyle buttonInsertPicture_Style=new ButtonStyle();
			buttonInsertPicture_Style.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonInsertPicture_Style.BorderColor = System.Drawing.Color.DarkGray;
			buttonInsertPicture_Style.FadeColor = System.Drawing.Color.Silver;
			buttonInsertPicture_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonInsertPicture_Style.Theme = ButtonTheme.RoundedSmall;
			buttonInsertPicture.Style = buttonInsertPicture_Style;
			buttonInsertPicture.TabIndex = 11;
			buttonInsertPicture.Text = "Insert Picture";
			// 
			// buttonDeletePicture
			// 
			buttonDeletePicture.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			buttonDeletePicture.Description = null;
			buttonDeletePicture.DialogResult = System.Windows.Forms.DialogResult.None;
			// 460 + 88 = 548, the same right edge as the image box and the Cancel button, so the
			// right-hand column lines up from header to footer.
			buttonDeletePicture.Location = new System.Drawing.Point(460, 248);
			buttonDeletePicture.Name = "buttonDeletePicture";
			buttonDeletePicture.Size = new System.Drawing.Size(88, 24);
			ButtonStyle buttonDeletePicture_Style=new ButtonStyle();
			buttonDeletePicture_Style.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonDeletePicture_Style.BorderColor = System.Drawing.Color.DarkGray;
			buttonDeletePicture_Style.FadeColor = System.Drawing.Color.Silver;
			buttonDeletePicture_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonDeletePicture_Style.Theme = ButtonTheme.RoundedSmall;
			buttonDeletePicture.Style = buttonDeletePicture_Style;
			buttonDeletePicture.TabIndex = 12;
			buttonDeletePicture.Text = "Delete Picture";
			// Only the outer panel is returned. Every other control is reached through its
			// Controls tree, with Save and Cancel one level deeper under containerPanel2. All
			// components remain sited in the designer host's container whether or not the caller
			// uses the panel.
			return containerPanelProductForm;
			
		}
	}
}
