/*
 * Builds a product-entry form template inside a Windows Forms designer and returns its outer
 * panel. The one static method asks the designer host to create each control, so every control
 * joins the design surface under a generated name. It then creates style, mark and sticky-label
 * objects with new and fills in the controls region by region: captions, inputs, five category
 * checkboxes, an image box with insert and delete buttons, a top-docked header and a bottom-docked
 * bar holding Save and Cancel. Every control ends up under containerPanelProductForm, either
 * directly or through containerPanel2, and that panel is what the caller receives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization.Formatters.Binary;

using ObriRex.EntrySet.Common;

using Calendar = ObriRex.EntrySet.Controls.Calendar;
using ComboBoxItem = ObriRex.EntrySet.Controls.ComboBoxItem;
using Header = ObriRex.EntrySet.Controls.Header;
using HeaderPart = ObriRex.EntrySet.Controls.HeaderPart;
using HeaderPartTextDisplayMode = ObriRex.EntrySet.Controls.HeaderPartTextDisplayMode;
using MonthRange = ObriRex.EntrySet.Controls.MonthRange;
using PageButton = ObriRex.EntrySet.Controls.PageButton;
using StickyLabel = ObriRex.EntrySet.Controls.StickyLabel;
using ToolBarButton = ObriRex.EntrySet.Controls.ToolBarButton;
using ToolBarCheckBox = ObriRex.EntrySet.Controls.ToolBarCheckBox;
using ToolBarComboBox = ObriRex.EntrySet.Controls.ToolBarComboBox;
using ToolBarDateTimePicker = ObriRex.EntrySet.Controls.ToolBarDateTimePicker;
using ToolBarLabel = ObriRex.EntrySet.Controls.ToolBarLabel;
using ToolBarNumericUpDown = ObriRex.EntrySet.Controls.ToolBarNumericUpDown;
using ToolBarSeparator = ObriRex.EntrySet.Controls.ToolBarSeparator;
using ToolBarTextBox = ObriRex.EntrySet.Controls.ToolBarTextBox;
using ToolBarTrackBar = ObriRex.EntrySet.Controls.ToolBarTrackBar;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Factory class of predefined controls that are being used by the template forms.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class FormTemplateFactorySmallBusiness
	{
		/// <summary>
		/// Uses the designer host to create every control, so the designer tracks each one. The
		/// reference service is only passed on to FormTemplateFactory.GenerateNewName with each
		/// base name. The method has no branches and runs the same fixed sequence on every call. It
		/// returns the outer 560 by 406 ContainerPanel that holds the whole form. Nothing here
		/// places that panel on a form, so the caller decides where the returned control goes.
		/// </summary>
		public static Control CreateBusinessProductForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			#region Control Instantiation and Style Variable Definitions

			// IDesignerHost.CreateComponent creates the component and adds it to the designer's
			// container under the name it is given, here the value GenerateNewName returns for the
			// base string. The as cast yields null if the created object is not of the requested
			// type, and the first property assignment on that variable would then throw a
			// NullReferenceException.
			Label                  labelPrice               = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPrice", designerHost, referenceService)) as Label;
			Label                  labelSerialNumber        = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSerialNumber", designerHost, referenceService)) as Label;
			Label                  labelManufacturer        = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelManufacturer", designerHost, referenceService)) as Label;
			Label                  labelName                = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			Label                  labelDescription         = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService)) as Label;
			Label                  labelDateEntered         = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDateEntered", designerHost, referenceService)) as Label;
			Label                  labelImage               = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelImage", designerHost, referenceService)) as Label;
			Label                  labelCategory            = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as Label;
			// ComboBox, CheckBox, Button and Label are written unqualified. Because the code sits
			// inside ObriRex.EntrySet.Controls, types of that namespace are found before the
			// System.Windows.Forms import. The Style, LeftMark, RightMark, StickyLabel and
			// Description assignments below depend on that resolution.
			ComboBox               comboBoxManufacturer     = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxManufacturer", designerHost, referenceService)) as ComboBox;
			DatePicker             datePicker1              = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePicker1", designerHost, referenceService)) as DatePicker;
			EditBox                editBoxDescription       = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDescription", designerHost, referenceService)) as EditBox;
			EditBox                editBoxName              = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			EditBox                editBoxSerialNumber      = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSerialNumber", designerHost, referenceService)) as EditBox;
			EditBox                editBoxPrice             = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPrice", designerHost, referenceService)) as EditBox;
			// The checkboxes are declared from checkBox5 down to checkBox1, but the regions below
			// place checkBox1 at the top (y=252) and checkBox5 at the bottom (y=316). Their tab
			// order follows that placement, not this declaration order.
			CheckBox               checkBox5                = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService)) as CheckBox;
			CheckBox               checkBox4                = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService)) as CheckBox;
			CheckBox               checkBox3                = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService)) as CheckBox;
			CheckBox               checkBox2                = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService)) as CheckBox;
			CheckBox               checkBox1                = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService)) as CheckBox;
			Header				   header1				    = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			// containerPanelProductForm is the root handed back to the caller. containerPanel2
			// becomes its bottom-docked child bar and holds only the Save and Cancel buttons.
			ContainerPanel         containerPanelProductForm    = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelProductForm", designerHost, referenceService)) as ContainerPanel;
			ContainerPanel         containerPanel2              = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			// Four buttons: Cancel and Save go into the bottom bar, and Insert Picture and Delete
			// Picture sit directly under the image box in the root panel.
			Button                 buttonCancel             = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			Button                 buttonSave               = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;
			Button                 buttonInsertPicture      = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonInsertPicture", designerHost, referenceService)) as Button;
			Button                 buttonDeletePicture      = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonDeletePicture", designerHost, referenceService)) as Button;

			
			// The style and helper objects are built with new rather than through the designer
			// host, so they are not added to the designer container as components. Each one is
			// referenced from exactly one control or one parent style below, and no instance is
			// assigned in two places.
			LabelStyle				labelStyle1				= new ObriRex.EntrySet.Controls.LabelStyle();
			LabelStyle				labelStyle2				= new ObriRex.EntrySet.Controls.LabelStyle();
			LabelStyle				labelStyle3				= new ObriRex.EntrySet.Controls.LabelStyle();
			LabelStyle				labelStyle4				= new ObriRex.EntrySet.Controls.LabelStyle();
			LabelStyle				labelStyle5				= new ObriRex.EntrySet.Controls.LabelStyle();
			LabelStyle              labelStyle6              = new ObriRex.EntrySet.Controls.LabelStyle();
			ContainerPanelStyle		containerPanelStyle1 	= new ObriRex.EntrySet.Controls.ContainerPanelStyle();
			// Each captioned input gets a left and a right Mark, and every Mark gets its own
			// MarkStyle. None of these MarkStyle objects has a property set in this method, so
			// they keep whatever values their constructor gives them.
			Mark monthCalendarStyledMark2 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark2 = new ObriRex.EntrySet.Controls.MarkStyle();
			Mark monthCalendarStyledMark3 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark3 = new ObriRex.EntrySet.Controls.MarkStyle();
			// A StickyLabel ties an input to its caption through LabelControl. One is created for
			// each of the six captioned inputs (stickyLabel2 to stickyLabel7). labelImage and
			// labelCategory get none.
			StickyLabel stickyLabel2 = new ObriRex.EntrySet.Controls.StickyLabel();
			ComboBoxStyle comboBoxStyle1 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList1 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			// The combo box style is nested three levels deep: comboBoxStyle1 holds
			// comboBoxStyleList1, and that holds listItemStyle1. Only the wiring between these
			// levels is set, and the list and item styles keep their defaults.
			ComboBoxStyleListItem listItemStyle1 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			Mark monthCalendarStyledMark4 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark4 = new ObriRex.EntrySet.Controls.MarkStyle();
			Mark monthCalendarStyledMark5 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark5 = new ObriRex.EntrySet.Controls.MarkStyle();
			StickyLabel stickyLabel3 = new ObriRex.EntrySet.Controls.StickyLabel();
			// The date picker style carries a nested calendar style for its drop-down, filled in
			// below with the system window colour and the shared 8.25 pt font.
			DatePickerStyle dateTimePickerStyle1 = new ObriRex.EntrySet.Controls.DatePickerStyle();
			DatePickerCalendarStyle monthCalendarStyle1 = new ObriRex.EntrySet.Controls.DatePickerCalendarStyle();
			Mark editBoxStyledMark7 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark6 = new ObriRex.EntrySet.Controls.MarkStyle();
			Mark editBoxStyledMark8 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark7 = new ObriRex.EntrySet.Controls.MarkStyle();
			StickyLabel stickyLabel4 = new ObriRex.EntrySet.Controls.StickyLabel();
			EditBoxStyle textBoxStyle1 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			Mark editBoxStyledMark9 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark8 = new ObriRex.EntrySet.Controls.MarkStyle();
			Mark editBoxStyledMark10 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark9 = new ObriRex.EntrySet.Controls.MarkStyle();
			StickyLabel stickyLabel5 = new ObriRex.EntrySet.Controls.StickyLabel();
			EditBoxStyle textBoxStyle2 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			Mark editBoxStyledMark11 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark10 = new ObriRex.EntrySet.Controls.MarkStyle();
			Mark editBoxStyledMark12 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark11 = new ObriRex.EntrySet.Controls.MarkStyle();
			StickyLabel stickyLabel6 = new ObriRex.EntrySet.Controls.StickyLabel();
			EditBoxStyle textBoxStyle3 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			Mark editBoxStyledMark13 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark12 = new ObriRex.EntrySet.Controls.MarkStyle();
			Mark editBoxStyledMark14 = new ObriRex.EntrySet.Controls.Mark();
			MarkStyle flatStyledMark13 = new ObriRex.EntrySet.Controls.MarkStyle();
			StickyLabel stickyLabel7 = new ObriRex.EntrySet.Controls.StickyLabel();
			EditBoxStyle textBoxStyle4 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			LabelStyle labelStyle7 = new ObriRex.EntrySet.Controls.LabelStyle();
			// Five checkbox styles, each paired with its own check-sign style and checkbox label
			// style. Only the nesting is assigned below, and every colour and font is left at its
			// default.
			CheckBoxStyle iconOnCheckBoxStyle1 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new ObriRex.EntrySet.Controls.CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			CheckBoxStyle iconOnCheckBoxStyle2 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new ObriRex.EntrySet.Controls.CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			CheckBoxStyle iconOnCheckBoxStyle3 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
			CheckSignStyle checkSignStyle3 = new ObriRex.EntrySet.Controls.CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle3 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			CheckBoxStyle iconOnCheckBoxStyle4 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
			CheckSignStyle checkSignStyle4 = new ObriRex.EntrySet.Controls.CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle4 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			CheckBoxStyle iconOnCheckBoxStyle5 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
			CheckSignStyle checkSignStyle5 = new ObriRex.EntrySet.Controls.CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle5 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			// One header style with four separate border styles, one for each edge of header1.
			HeaderStyle                  headerStyle1             = new ObriRex.EntrySet.Controls.HeaderStyle();
			HeaderBorderStyle headerBorderStyle1 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle2 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle3 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle4 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ContainerPanelStyle      containerPanelStyle2 = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
			// Four button styles, one per button. The bottom pair and the picture pair differ only
			// in border and fade colours. labelStyle8 is declared among them but belongs to
			// labelCategory.
			ButtonStyle flatStyledButton1 = new ObriRex.EntrySet.Controls.ButtonStyle();
			ButtonStyle flatStyledButton2 = new ObriRex.EntrySet.Controls.ButtonStyle();
			// labelStyle8 is the style for labelCategory, the right-aligned caption beside the
			// checkbox column.
			LabelStyle labelStyle8 = new ObriRex.EntrySet.Controls.LabelStyle();
			ButtonStyle flatStyledButton3 = new ObriRex.EntrySet.Controls.ButtonStyle();
			ButtonStyle flatStyledButton4 = new ObriRex.EntrySet.Controls.ButtonStyle();
			
			
			#endregion


			#region labelPrice

			// 
			// labelPrice
			// 
			labelPrice.BackColor = System.Drawing.Color.Transparent;
			// Caption labels follow one pattern: transparent background, DimGray text, a 20-pixel
			// height and TabStop false so keyboard navigation skips them. Each caption's right
			// edge lands at x=352, the same as the input column (88 + 264). For example labelPrice
			// spans 53 + 299 = 352, and its left-aligned text starts at x=53.
			labelPrice.ForeColor = System.Drawing.Color.DimGray;
			// The caption's box runs under its input across the row. The inputs were added to the
			// panel's Controls first, so they sit above the captions in z-order and cover the
			// overlap.
			labelPrice.Location = new System.Drawing.Point(53, 128);
			labelPrice.Name = "labelPrice";
			labelPrice.Size = new System.Drawing.Size(299, 20);
			// Font and colour are set on a separate LabelStyle per caption as well as on the
			// control's own ForeColor. Both say DimGray for this caption.
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.ForeColor = System.Drawing.Color.DimGray;
			labelPrice.Style = labelStyle1;
			// Captions have TabStop false, so their TabIndex values play no part in keyboard
			// order. The focusable controls use their own sequence from 0 to 13.
			labelPrice.TabIndex = 10;
			labelPrice.TabStop = false;
			labelPrice.Text = "Price:";
			labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion


			#region labelSerialNumber

			// 
			// labelSerialNumber
			// 
			labelSerialNumber.BackColor = System.Drawing.Color.Transparent;
			labelSerialNumber.ForeColor = System.Drawing.Color.DimGray;
			// Input rows are 28 pixels apart: Name at y=44, Manufacturer at 72, Serial Number at
			// 100, Price at 128 and Date Entered at 156. Each caption shares its y with the input
			// it labels.
			labelSerialNumber.Location = new System.Drawing.Point(11, 100);
			labelSerialNumber.Name = "labelSerialNumber";
			labelSerialNumber.Size = new System.Drawing.Size(341, 20);
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle2.ForeColor = System.Drawing.Color.DimGray;
			labelSerialNumber.Style = labelStyle2;
			labelSerialNumber.TabIndex = 9;
			labelSerialNumber.TabStop = false;
			labelSerialNumber.Text = "Serial Number:";
			labelSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion


			#region labelManufacturer

			// 
			// labelManufacturer
			// 
			labelManufacturer.BackColor = System.Drawing.Color.Transparent;
			labelManufacturer.ForeColor = System.Drawing.Color.DimGray;
			// labelManufacturer's box runs from x=14 to 352 (14 + 338), so its text starts left of
			// the combo box at x=88.
			labelManufacturer.Location = new System.Drawing.Point(14, 72);
			labelManufacturer.Name = "labelManufacturer";
			labelManufacturer.Size = new System.Drawing.Size(338, 20);
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle3.ForeColor = System.Drawing.Color.DimGray;
			labelManufacturer.Style = labelStyle3;
			labelManufacturer.TabIndex = 8;
			labelManufacturer.TabStop = false;
			labelManufacturer.Text = "Manufacturer:";
			labelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion


			#region labelName

			// 
			// labelName
			// 
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			// labelName spans 49 + 303 = 352, and its short text starts closest to the input
			// column of the captions.
			labelName.Location = new System.Drawing.Point(49, 44);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(303, 20);
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle4.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = labelStyle4;
			labelName.TabIndex = 7;
			labelName.TabStop = false;
			labelName.Text = "Name:";
			labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion


			#region labelDescription

			// 
			// labelDescription
			// 
			labelDescription.BackColor = System.Drawing.Color.Transparent;
			labelDescription.ForeColor = System.Drawing.Color.Black;
			// At y=184 this caption lines up with the multiline description box. It is 56 pixels
			// tall to match that box, so MiddleLeft puts its text halfway down, about y=212.
			labelDescription.Location = new System.Drawing.Point(24, 184);
			labelDescription.Name = "labelDescription";
			// A height of 56 equals two 28-pixel row steps, matching editBoxDescription below.
			labelDescription.Size = new System.Drawing.Size(328, 56);
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle5.ForeColor = System.Drawing.Color.DimGray;
			labelDescription.Style = labelStyle5;
			labelDescription.TabIndex = 16;
			labelDescription.TabStop = false;
			labelDescription.Text = "Description:";
			labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion

			#region labelDateEntered

			// 
			// labelDateEntered
			// 
			labelDateEntered.BackColor = System.Drawing.Color.Transparent;
			labelDateEntered.ForeColor = System.Drawing.Color.Black;
			// Date Entered is the last of the 28-pixel rows (128 + 28 = 156). The description
			// block starts another 28 below at 184.
			labelDateEntered.Location = new System.Drawing.Point(14, 156);
			labelDateEntered.Name = "labelDateEntered";
			labelDateEntered.Size = new System.Drawing.Size(338, 20);
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle6.ForeColor = System.Drawing.Color.DimGray;
			labelDateEntered.Style = labelStyle6;
			labelDateEntered.TabIndex = 14;
			labelDateEntered.TabStop = false;
			labelDateEntered.Text = "Date Entered:";
			labelDateEntered.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion

			#region containerPanelProductForm

			// 
			// containerPanelProductForm
			// 
			containerPanelProductForm.Border = ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right)
							| ObriRex.EntrySet.Controls.ContainerPanelBorder.Top)
							| ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
			// In Windows Forms, children added earlier sit higher in the z-order. Adding the
			// inputs first keeps them above the wider caption labels that overlap them.
			containerPanelProductForm.Controls.Add(editBoxPrice);
			containerPanelProductForm.Controls.Add(editBoxSerialNumber);
			containerPanelProductForm.Controls.Add(editBoxName);
			containerPanelProductForm.Controls.Add(datePicker1);
			containerPanelProductForm.Controls.Add(comboBoxManufacturer);
			containerPanelProductForm.Controls.Add(editBoxDescription);
			// labelImage, the five checkboxes, the captions, the header, the bottom bar and the
			// picture buttons all become direct children of this panel. Only Save and Cancel are
			// nested one level deeper.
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
			// header1 and containerPanel2 dock to the top and bottom edges. All other children use
			// absolute positions between y=32, below the 32-pixel header, and y=366, where the
			// bottom bar starts.
			containerPanelProductForm.Controls.Add(header1);
			containerPanelProductForm.Controls.Add(containerPanel2);
			containerPanelProductForm.Controls.Add(labelDateEntered);
			containerPanelProductForm.Controls.Add(labelDescription);
			containerPanelProductForm.Controls.Add(labelCategory);
			containerPanelProductForm.Controls.Add(buttonInsertPicture);
			containerPanelProductForm.Controls.Add(buttonDeletePicture);
			// As the root returned to the caller, the panel starts at the origin of whatever
			// parent it is later placed in.
			containerPanelProductForm.Location = new System.Drawing.Point(0, 0);
			containerPanelProductForm.Name = "containerPanelProductForm";
			// The 560 by 406 size fits the 32-pixel header, content down to y=332 (the last
			// checkbox) and the 40-pixel bottom bar at 406 − 40 = 366.
			containerPanelProductForm.Size = new System.Drawing.Size(560, 406);
			// containerPanelStyle1 is assigned with no properties set in this method, unlike
			// containerPanelStyle2 on the bottom bar.
			containerPanelProductForm.Style = containerPanelStyle1;
			containerPanelProductForm.TabIndex = 0;

			#endregion

			#region comboBoxManufacturer

			// 
			// comboBoxManufacturer
			// 
			comboBoxManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			comboBoxManufacturer.Description = null;
			monthCalendarStyledMark2.Style = flatStyledMark2;
			comboBoxManufacturer.LeftMark = monthCalendarStyledMark2;
			// The combo box is anchored top, left and right, so it stretches with the panel's
			// width, while the image box and picture buttons are anchored top-right and move by
			// the same amount. Widening the panel by 100 moves the combo's right edge from 352 to
			// 452 and the image box's left edge from 364 to 464, so the 12-pixel gap stays.
			comboBoxManufacturer.Location = new System.Drawing.Point(88, 72);
			comboBoxManufacturer.Name = "comboBoxManufacturer";
			monthCalendarStyledMark3.Style = flatStyledMark3;
			comboBoxManufacturer.RightMark = monthCalendarStyledMark3;
			comboBoxManufacturer.Size = new System.Drawing.Size(264, 20);
			// Linking labelManufacturer through the sticky label pairs the caption with this
			// input. The same three-step wiring repeats for each of the six captioned inputs.
			stickyLabel2.LabelControl = labelManufacturer;
			comboBoxManufacturer.StickyLabel = stickyLabel2;
			// Every input gets the same scheme: white back, SteelBlue border, AliceBlue fade and
			// Sunken fill. Each gets it through its own style object, so a change to all inputs
			// means editing every style block.
			comboBoxStyle1.BackColor = System.Drawing.Color.White;
			comboBoxStyle1.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle1.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyle1.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Sunken;
			// The item style is hung on the list style, and the list style on the combo style,
			// before the combo style itself is assigned to the control.
			comboBoxStyleList1.ItemStyle = listItemStyle1;
			comboBoxStyle1.ListStyle = comboBoxStyleList1;
			comboBoxManufacturer.Style = comboBoxStyle1;
			// Keyboard order through the inputs follows the rows top to bottom: Name 0,
			// Manufacturer 1, Serial Number 2, Price 3, Date Entered 4 and Description 5.
			comboBoxManufacturer.TabIndex = 1;

			#endregion

			#region datePicker1

			// 
			// datePicker1
			// 
			datePicker1.Description = null;
			// The left and right marks follow the same per-input pattern as the combo box, each
			// with its own empty MarkStyle.
			monthCalendarStyledMark4.Style = flatStyledMark4;
			datePicker1.LeftMark = monthCalendarStyledMark4;
			// The date picker sits in the Date Entered row at y=156. Unlike the edit boxes and the
			// combo box, it gets no Anchor assignment here.
			datePicker1.Location = new System.Drawing.Point(88, 156);
			datePicker1.Name = "datePicker1";
			monthCalendarStyledMark5.Style = flatStyledMark5;
			datePicker1.RightMark = monthCalendarStyledMark5;
			datePicker1.Size = new System.Drawing.Size(264, 20);
			// This links labelDateEntered as the picker's caption.
			stickyLabel3.LabelControl = labelDateEntered;
			datePicker1.StickyLabel = stickyLabel3;
			dateTimePickerStyle1.BackColor = System.Drawing.Color.White;
			dateTimePickerStyle1.BorderColor = System.Drawing.Color.SteelBlue;
			monthCalendarStyle1.BackColor = System.Drawing.SystemColors.Window;
			monthCalendarStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// The calendar style is nested inside the picker style. Its back colour is
			// SystemColors.Window, so it follows the system theme, while the other colours here
			// are fixed.
			dateTimePickerStyle1.CalendarStyle = monthCalendarStyle1;
			dateTimePickerStyle1.FadeColor = System.Drawing.Color.AliceBlue;
			dateTimePickerStyle1.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Sunken;
			datePicker1.Style = dateTimePickerStyle1;
			datePicker1.TabIndex = 4;
			// new DateTime(0) is zero ticks, which equals DateTime.MinValue. That is the picker's
			// starting value.
			datePicker1.Value = new System.DateTime(((long)(0)));

			#endregion

			#region editBoxDescription

			// 
			// editBoxDescription
			// 
			editBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			editBoxDescription.Description = null;
			editBoxDescription.HintText = "";
			editBoxStyledMark7.Style = flatStyledMark6;
			editBoxDescription.LeftMark = editBoxStyledMark7;
			// The description box starts one row step below Date Entered (156 + 28 = 184), in the
			// same x=88 column as the other inputs.
			editBoxDescription.Location = new System.Drawing.Point(88, 184);
			// It is multiline with a vertical scroll bar and 56 pixels tall, so it covers y=184 to
			// 240. That bottom edge matches the image box (44 + 196 = 240).
			editBoxDescription.Multiline = true;
			editBoxDescription.Name = "editBoxDescription";
			editBoxStyledMark8.Style = flatStyledMark7;
			editBoxDescription.RightMark = editBoxStyledMark8;
			editBoxDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// It is the only input with scroll bars, since it is the only one set to Multiline.
			editBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			editBoxDescription.Size = new System.Drawing.Size(264, 56);
			stickyLabel4.LabelControl = labelDescription;
			editBoxDescription.StickyLabel = stickyLabel4;
			textBoxStyle1.BackColor = System.Drawing.Color.White;
			textBoxStyle1.BorderColor = System.Drawing.Color.SteelBlue;
			textBoxStyle1.FadeColor = System.Drawing.Color.AliceBlue;
			textBoxStyle1.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Sunken;
			textBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDescription.Style = textBoxStyle1;
			editBoxDescription.TabIndex = 5;

			#endregion

			#region editBoxName

			// 
			// editBoxName
			// 
			editBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			editBoxName.Description = null;
			editBoxName.HintText = "";
			editBoxStyledMark9.Style = flatStyledMark8;
			editBoxName.LeftMark = editBoxStyledMark9;
			// The Name row sits at y=44, 12 pixels below the 32-pixel top-docked header.
			editBoxName.Location = new System.Drawing.Point(88, 44);
			editBoxName.Name = "editBoxName";
			editBoxStyledMark10.Style = flatStyledMark9;
			editBoxName.RightMark = editBoxStyledMark10;
			editBoxName.Size = new System.Drawing.Size(264, 20);
			// labelName becomes this box's caption through stickyLabel5.
			stickyLabel5.LabelControl = labelName;
			editBoxName.StickyLabel = stickyLabel5;
			textBoxStyle2.BackColor = System.Drawing.Color.White;
			textBoxStyle2.BorderColor = System.Drawing.Color.SteelBlue;
			textBoxStyle2.FadeColor = System.Drawing.Color.AliceBlue;
			textBoxStyle2.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Sunken;
			textBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxName.Style = textBoxStyle2;
			// TabIndex 0 is the lowest value among the panel's focusable children, so Name comes
			// first in keyboard order.
			editBoxName.TabIndex = 0;

			#endregion

			#region editBoxSerialNumber

			// 
			// editBoxSerialNumber
			// 
			editBoxSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			editBoxSerialNumber.Description = null;
			editBoxSerialNumber.HintText = "";
			editBoxStyledMark11.Style = flatStyledMark10;
			editBoxSerialNumber.LeftMark = editBoxStyledMark11;
			// The Serial Number row is at y=100, the third 28-pixel step from y=44.
			editBoxSerialNumber.Location = new System.Drawing.Point(88, 100);
			editBoxSerialNumber.Name = "editBoxSerialNumber";
			editBoxStyledMark12.Style = flatStyledMark11;
			editBoxSerialNumber.RightMark = editBoxStyledMark12;
			editBoxSerialNumber.Size = new System.Drawing.Size(264, 20);
			stickyLabel6.LabelControl = labelSerialNumber;
			editBoxSerialNumber.StickyLabel = stickyLabel6;
			textBoxStyle3.BackColor = System.Drawing.Color.White;
			textBoxStyle3.BorderColor = System.Drawing.Color.SteelBlue;
			textBoxStyle3.FadeColor = System.Drawing.Color.AliceBlue;
			textBoxStyle3.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Sunken;
			textBoxStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxSerialNumber.Style = textBoxStyle3;
			// The Serial Number box takes TabIndex 2, after the Manufacturer combo box at 1.
			editBoxSerialNumber.TabIndex = 2;

			#endregion

			#region editBoxPrice

			// 
			// editBoxPrice
			// 
			editBoxPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			editBoxPrice.Description = null;
			editBoxPrice.HintText = "";
			editBoxStyledMark13.Style = flatStyledMark12;
			editBoxPrice.LeftMark = editBoxStyledMark13;
			// The Price row is at y=128, with the same 264-pixel width and right edge at 352 as
			// the other single-line inputs.
			editBoxPrice.Location = new System.Drawing.Point(88, 128);
			editBoxPrice.Name = "editBoxPrice";
			editBoxStyledMark14.Style = flatStyledMark13;
			editBoxPrice.RightMark = editBoxStyledMark14;
			editBoxPrice.Size = new System.Drawing.Size(264, 20);
			stickyLabel7.LabelControl = labelPrice;
			editBoxPrice.StickyLabel = stickyLabel7;
			textBoxStyle4.BackColor = System.Drawing.Color.White;
			textBoxStyle4.BorderColor = System.Drawing.Color.SteelBlue;
			textBoxStyle4.FadeColor = System.Drawing.Color.AliceBlue;
			textBoxStyle4.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Sunken;
			textBoxStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPrice.Style = textBoxStyle4;
			// TabIndex 3 puts Price after Serial Number and before the date picker at 4.
			editBoxPrice.TabIndex = 3;

			#endregion

			#region checkBox5

			// 
			// checkBox5
			// 
			checkBox5.Description = null;
			// The five checkboxes stack with no gap: each is 16 pixels tall and sits 16 pixels
			// below the previous one. They run from checkBox1 at y=252 to checkBox5 at y=316,
			// ending at y=332. They start at x=92 with no Anchor assigned.
			checkBox5.Location = new System.Drawing.Point(92, 316);
			checkBox5.Name = "checkBox5";
			checkBox5.Size = new System.Drawing.Size(152, 16);
			// Only the nesting of the check-sign and label styles is set. Their appearance comes
			// from whatever defaults those style types have.
			iconOnCheckBoxStyle1.CheckStyle = checkSignStyle1;
			iconOnCheckBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			checkBox5.Style = iconOnCheckBoxStyle1;
			// Checkbox tab order continues after the description box: checkBox1 (Home) is 6,
			// rising to checkBox5 (Other) at 10.
			checkBox5.TabIndex = 10;
			checkBox5.Text = "Other";

			#endregion

			#region checkBox4

			// 
			// checkBox4
			// 
			checkBox4.Description = null;
			checkBox4.Location = new System.Drawing.Point(92, 300);
			checkBox4.Name = "checkBox4";
			checkBox4.Size = new System.Drawing.Size(152, 16);
			iconOnCheckBoxStyle2.CheckStyle = checkSignStyle2;
			iconOnCheckBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			checkBox4.Style = iconOnCheckBoxStyle2;
			checkBox4.TabIndex = 9;
			checkBox4.Text = "Commercial";

			#endregion

			#region checkBox3

			// 
			// checkBox3
			// 
			checkBox3.Description = null;
			checkBox3.Location = new System.Drawing.Point(92, 284);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new System.Drawing.Size(152, 16);
			iconOnCheckBoxStyle3.CheckStyle = checkSignStyle3;
			iconOnCheckBoxStyle3.LabelStyle = checkBoxLabelStyle3;
			checkBox3.Style = iconOnCheckBoxStyle3;
			checkBox3.TabIndex = 8;
			checkBox3.Text = "Industrial";

			#endregion

			#region checkBox2

			// 
			// checkBox2
			// 
			checkBox2.Description = null;
			checkBox2.Location = new System.Drawing.Point(92, 268);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new System.Drawing.Size(152, 16);
			iconOnCheckBoxStyle4.CheckStyle = checkSignStyle4;
			iconOnCheckBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBox2.Style = iconOnCheckBoxStyle4;
			checkBox2.TabIndex = 7;
			checkBox2.Text = "Office";

			#endregion

			#region checkBox1

			// 
			// checkBox1
			// 
			checkBox1.Description = null;
			checkBox1.Location = new System.Drawing.Point(92, 252);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new System.Drawing.Size(152, 16);
			iconOnCheckBoxStyle5.CheckStyle = checkSignStyle5;
			iconOnCheckBoxStyle5.LabelStyle = checkBoxLabelStyle5;
			checkBox1.Style = iconOnCheckBoxStyle5;
			checkBox1.TabIndex = 6;
			checkBox1.Text = "Home";

			#endregion

			#region header1

			// 
			// header1
			// 
			header1.BackColor = System.Drawing.Color.Transparent;
			// Docked to the top, the header spans the panel's full width whatever its stored 560
			// width says. Its 32-pixel height is where the content rows begin below.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Docking decides the header's final position, so this origin location stays
			// consistent with where it ends up.
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(560, 32);
			// Only the bottom border has a width (3). The left, right and top borders are given
			// colours but a width of 0.
			headerBorderStyle1.Width = 3;
			headerStyle1.BorderBottom = headerBorderStyle1;
			// Colour components are given as bytes cast to int, the form that the
			// Color.FromArgb(int, int, int) overload accepts.
			headerBorderStyle2.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerBorderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerBorderStyle2.Width = 0;
			headerStyle1.BorderLeft = headerBorderStyle2;
			headerBorderStyle3.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerBorderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			headerBorderStyle3.Width = 0;
			headerStyle1.BorderRight = headerBorderStyle3;
			headerBorderStyle4.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerBorderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			headerBorderStyle4.Width = 0;
			headerStyle1.BorderTop = headerBorderStyle4;
			// The header font is Verdana 12.75 pt bold, measured in points. The last argument is
			// the GDI character set byte, passed as given.
			headerStyle1.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			header1.Style = headerStyle1;
			// The header's TabIndex sits among the children's indexes but only matters if the
			// Header control takes focus.
			header1.TabIndex = 2;
			header1.Text = "Product Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion

			#region containerPanel2

			// 
			// containerPanel2
			// 
			containerPanel2.Border = ((ObriRex.EntrySet.Controls.ContainerPanelBorder)(ObriRex.EntrySet.Controls.ContainerPanelBorder.Top));
			// The bar holds only Cancel and Save. Their positions below are relative to this bar,
			// not to the root panel.
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			// Docked to the bottom, the bar sits at (0, 366), which is 406 − 40 in the 560 by 406
			// parent. Docking keeps it on the bottom edge when the parent resizes.
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			containerPanel2.Location = new System.Drawing.Point(0, 366);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(560, 40);
			// The bar's grey look comes entirely from containerPanelStyle2: Gainsboro back and a
			// solid Silver border. Border limits that line to the top edge.
			containerPanelStyle2.BackColor = System.Drawing.Color.Gainsboro;
			containerPanelStyle2.BorderColor = System.Drawing.Color.Silver;
			containerPanelStyle2.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid;
			containerPanel2.Style = containerPanelStyle2;
			containerPanel2.TabIndex = 13;

			#endregion

			#region buttonCancel

			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonCancel.Description = null;
			// The bottom pair are the only buttons here with a DialogResult other than None:
			// Cancel carries Cancel and Save carries OK.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Cancel is anchored top-right inside the 40-pixel bar. Its x of 464 plus width 84
			// puts its right edge at 548, leaving a 12-pixel margin to 560. Save sits 8 pixels to
			// its left, with 372 + 84 = 456.
			buttonCancel.Location = new System.Drawing.Point(464, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			flatStyledButton1.BackColor = System.Drawing.Color.WhiteSmoke;
			flatStyledButton1.BorderColor = System.Drawing.Color.Gray;
			flatStyledButton1.FadeColor = System.Drawing.Color.DarkGray;
			flatStyledButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			flatStyledButton1.Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall;
			buttonCancel.Style = flatStyledButton1;
			// Within containerPanel2, Save has TabIndex 0 and Cancel 1, so Save comes first in
			// keyboard order inside the bar.
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";

			#endregion

			#region buttonSave

			// 
			// buttonSave
			// 
			buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonSave.Location = new System.Drawing.Point(372, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			flatStyledButton2.BackColor = System.Drawing.Color.WhiteSmoke;
			flatStyledButton2.BorderColor = System.Drawing.Color.Gray;
			flatStyledButton2.FadeColor = System.Drawing.Color.DarkGray;
			flatStyledButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			flatStyledButton2.Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall;
			buttonSave.Style = flatStyledButton2;
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";
			#endregion

			#region labelCategory

			// 
			// labelCategory
			// 
			labelCategory.AutoSize = true;
			labelCategory.BackColor = System.Drawing.Color.Transparent;
			labelCategory.ForeColor = System.Drawing.Color.Black;
			// The Category caption's box ends at x=93 (36 + 57), at the checkbox column's left
			// edge of x=92. It starts at y=248, 4 pixels above checkBox1.
			labelCategory.Location = new System.Drawing.Point(36, 248);
			labelCategory.Name = "labelCategory";
			labelCategory.Size = new System.Drawing.Size(57, 19);
			labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle8.ForeColor = System.Drawing.Color.DimGray;
			// labelCategory has its own LabelStyle with the same DimGray font settings as the
			// other captions. It is the only caption with no sticky-label link.
			labelCategory.Style = labelStyle8;
			labelCategory.TabIndex = 22;
			labelCategory.TabStop = false;
			labelCategory.Text = "Category:";
			// MiddleRight pushes the text against the box's right edge, next to the checkboxes,
			// while the other captions align left.
			labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			#endregion

			#region buttonInsertPicture

			// 
			// buttonInsertPicture
			// 
			buttonInsertPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonInsertPicture.Description = null;
			// None means this button carries no dialog outcome, unlike Save and Cancel.
			buttonInsertPicture.DialogResult = System.Windows.Forms.DialogResult.None;
			// The picture buttons sit under the image box: Insert runs from x=364 to 452, then
			// Delete from 460 to 548. Together they span the image box's width (364 to 548) with
			// an 8-pixel gap. At y=248 they start 8 pixels below the image box's bottom edge at
			// 240.
			buttonInsertPicture.Location = new System.Drawing.Point(364, 248);
			buttonInsertPicture.Name = "buttonInsertPicture";
			buttonInsertPicture.Size = new System.Drawing.Size(88, 24);
			flatStyledButton3.BackColor = System.Drawing.Color.WhiteSmoke;
			flatStyledButton3.BorderColor = System.Drawing.Color.DarkGray;
			// The picture buttons use a DarkGray border and Silver fade, while the bottom pair use
			// Gray and DarkGray. Theme and font are the same for all four.
			flatStyledButton3.FadeColor = System.Drawing.Color.Silver;
			flatStyledButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			flatStyledButton3.Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall;
			buttonInsertPicture.Style = flatStyledButton3;
			// The picture buttons follow the checkboxes in tab order: Insert is 11 and Delete is
			// 12, and the bottom bar itself is 13.
			buttonInsertPicture.TabIndex = 11;
			buttonInsertPicture.Text = "Insert Picture";

			#endregion

			#region buttonDeletePicture

			// 
			// buttonDeletePicture
			// 
			buttonDeletePicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonDeletePicture.Description = null;
			buttonDeletePicture.DialogResult = System.Windows.Forms.DialogResult.None;
			// Delete Picture ends at 460 + 88 = 548, which matches the image box's right edge and
			// the 12-pixel right margin kept by Cancel.
			buttonDeletePicture.Location = new System.Drawing.Point(460, 248);
			buttonDeletePicture.Name = "buttonDeletePicture";
			buttonDeletePicture.Size = new System.Drawing.Size(88, 24);
			flatStyledButton4.BackColor = System.Drawing.Color.WhiteSmoke;
			flatStyledButton4.BorderColor = System.Drawing.Color.DarkGray;
			flatStyledButton4.FadeColor = System.Drawing.Color.Silver;
			flatStyledButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			flatStyledButton4.Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall;
			buttonDeletePicture.Style = flatStyledButton4;
			// TabIndex 12 makes Delete the last focusable control in the root panel before the
			// bottom bar.
			buttonDeletePicture.TabIndex = 12;
			buttonDeletePicture.Text = "Delete Picture";

			#endregion

			#region labelImage

			// 
			// labelImage
			// 
			labelImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			labelImage.BackColor = System.Drawing.Color.Transparent;
			labelImage.Cursor = System.Windows.Forms.Cursors.Default;
			labelImage.ForeColor = System.Drawing.Color.DarkGray;
			// A bordered label serves as the image area: 184 by 196 at (364, 44). Its top is level
			// with the Name row and its bottom at 240 is level with the description box. It is
			// anchored top-right so it tracks the right edge as the inputs stretch.
			labelImage.Location = new System.Drawing.Point(364, 44);
			labelImage.Name = "labelImage";
			labelImage.Size = new System.Drawing.Size(184, 196);
			labelStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
			labelStyle7.BorderColor = System.Drawing.Color.Silver;
			// A solid Silver border and WhiteSmoke back, both set through labelStyle7, mark out
			// the image area. It is the only label style here with a border.
			labelStyle7.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid;
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle7.ForeColor = System.Drawing.Color.DarkGray;
			labelStyle7.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelImage.Style = labelStyle7;
			// TabStop is false, so the image area is skipped in keyboard navigation like the
			// captions.
			labelImage.TabIndex = 24;
			labelImage.TabStop = false;
			labelImage.Text = "Image";
			labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			#endregion

			// Returning the outer panel hands the caller the whole tree. Every control created
			// above can be reached from it, either as a direct child or through containerPanel2.
			return containerPanelProductForm;
		}	
	}
}
