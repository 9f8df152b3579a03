/*
 * Builds a ready-made employee entry form as live designer components and hands back its root
 * panel for the caller to place. A single static method asks the designer host to create every
 * label, edit box, combo box, divider and header first, then sets each one's geometry, style, tab
 * order and label pairing. All created controls are parented into one container panel, which is
 * the only object returned. Field rows sit 28 pixels apart, and each label's right edge lines up
 * with the right edge of the input it belongs to.
 */
namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	using System.Drawing;
	using System.ComponentModel;
	using System.ComponentModel.Design;

	using ObriRex.EntrySet;
	using ObriRex.EntrySet.Common;
	using ObriRex.EntrySet.Controls;

	/// <summary>
	/// The two attributes keep this factory class out of the designer tray and off the toolbox, so
	/// it serves only as code that builds templates and never appears as a droppable component.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Creates the employee template inside the given designer host and returns the root
		/// container panel, not yet parented to any form. Every component comes from
		/// designerHost.CreateComponent, so it belongs to the design container rather than being a
		/// bare object. Names come from FormTemplateFactory.GenerateNewName, which receives both
		/// services. The method has no branches and no null checks: if a call yields no object of
		/// the requested type, the `as` cast gives null and the first property assignment on that
		/// variable throws NullReferenceException.
		/// </summary>
		public static System.Windows.Forms.Control CreateEmployees2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			{ // single scope
				#region definitions
				// All components are created up front in this region because later steps refer to
				// each other: StickyLabel objects point at labels configured elsewhere, and the
				// panel adds every control in one block. Creating them lazily, in configuration
				// order, would leave some references null when first used.
				Label labelNotes = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelNotes", designerHost, referenceService)) as Label;
				Label labelHomePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelHomePhone", designerHost, referenceService)) as Label;
				Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
				Label labelRegion = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as Label;
				Label labelAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as Label;
				Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
				Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
				Label labelBirthDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBirthDate", designerHost, referenceService)) as Label;
				Label labelExtension = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelExtension", designerHost, referenceService)) as Label;
				Label labelLastName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLastName", designerHost, referenceService)) as Label;
				Label labelEmployeeID = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmployeeID", designerHost, referenceService)) as Label;
				Label labelMobilePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelMobilePhone", designerHost, referenceService)) as Label;
				Label labelFirstName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFirstName", designerHost, referenceService)) as Label;
				Label labelTitle = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as Label;
				Label labelReportsTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReportsTo", designerHost, referenceService)) as Label;
				// The panel is created here along with the fields, but it is only configured after
				// every label above it, and it becomes the single return value.
				ContainerPanel containerPanelEmployee = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEmployee", designerHost, referenceService)) as ContainerPanel;
				// labelSection2 and labelSection1 are the two full-width section bars;
				// labelSection2 heads the lower block of fields.
				Label labelSection2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService)) as Label;
				// Edit boxes and combo boxes are declared in no particular screen order; their
				// visual and tab order come only from the Location and TabIndex values set further
				// down.
				EditBox editBoxNotes = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as EditBox;
				EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
				EditBox editBoxExtension = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxExtension", designerHost, referenceService)) as EditBox;
				EditBox editBoxMobilePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxMobilePhone", designerHost, referenceService)) as EditBox;
				// Three fields (Reports To, Region, Country) use ComboBox instead of EditBox, so
				// their style blocks use ComboBoxStyle and they have no HintText assignment.
				ComboBox comboBoxReportsTo = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxReportsTo", designerHost, referenceService)) as ComboBox;
				EditBox editBoxTitle = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as EditBox;
				EditBox editBoxEmployeeID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmployeeID", designerHost, referenceService)) as EditBox;
				ComboBox comboBoxRegion = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxRegion", designerHost, referenceService)) as ComboBox;
				EditBox editBoxBirthDate = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBirthDate", designerHost, referenceService)) as EditBox;
				EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
				EditBox editBoxHomePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxHomePhone", designerHost, referenceService)) as EditBox;
				ComboBox comboBoxCountry = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
				EditBox editBoxAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as EditBox;
				EditBox editBoxFirstName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFirstName", designerHost, referenceService)) as EditBox;
				EditBox editBoxLastName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxLastName", designerHost, referenceService)) as EditBox;
				// divider1 and header1 are the only controls docked to the panel's edges; every
				// other child is positioned by absolute Location.
				Divider divider1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService)) as Divider;
				// label2 is the framed "Photo" box in the top-right area. It has no edit box bound
				// to it.
				Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as Label;
				Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
				Label labelSection1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;
				#endregion
				
				// 
				// labelNotes
				// 
				labelNotes.BackColor = System.Drawing.Color.Transparent;
				// Each label pairs a Transparent BackColor on the control with a solid colour in
				// its Style, so any fill the label shows comes from the style object.
				labelNotes.ForeColor = System.Drawing.Color.White;
				// Unlike the single-line fields, the Notes label sits above its box rather than
				// beside it. It spans y 402 to 463 (402 + 61), and editBoxNotes starts at y 420,
				// so the label's top 18 pixels stay visible as a caption strip and the rest lies
				// behind the box.
				labelNotes.Location = new System.Drawing.Point(16, 402);
				labelNotes.Name = "labelNotes";
				// Width 413 from x 16 puts the label's right edge at 429, one pixel past the box's
				// 428 (16 + 412).
				labelNotes.Size = new System.Drawing.Size(413, 61);
				// Every label gets its own new LabelStyle and Font instance, so editing one
				// label's style in the designer does not change any other label. The shared colour
				// (189, 162, 128) is this template's accent and also serves as the edit boxes'
				// border colour.
				labelNotes.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				// Label TabIndex values are irrelevant to navigation because every label sets
				// TabStop to false; only the inputs take part in the tab order traced at their own
				// TabIndex lines.
				labelNotes.TabIndex = 43;
				labelNotes.TabStop = false;
				labelNotes.Text = "Notes:";
				
				// 
				// labelHomePhone
				// 
				labelHomePhone.BackColor = System.Drawing.Color.Transparent;
				labelHomePhone.ForeColor = System.Drawing.Color.White;
				// Right-column labels start left of their box and stretch to its right edge: 219 +
				// 206 = 425, matching editBoxHomePhone at 292 + 133 = 425. The label's height of
				// 21 overhangs the 20-pixel box by one pixel.
				labelHomePhone.Location = new System.Drawing.Point(219, 320);
				labelHomePhone.Name = "labelHomePhone";
				labelHomePhone.Size = new System.Drawing.Size(206, 21);
				labelHomePhone.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelHomePhone.TabIndex = 40;
				labelHomePhone.TabStop = false;
				labelHomePhone.Text = "Home Phone:";
				labelHomePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelPostalCode
				// 
				labelPostalCode.BackColor = System.Drawing.Color.Transparent;
				labelPostalCode.ForeColor = System.Drawing.Color.White;
				// Lower-left labels end at x 208 (16 + 192), the same right edge as
				// editBoxPostalCode (84 + 124).
				labelPostalCode.Location = new System.Drawing.Point(16, 348);
				labelPostalCode.Name = "labelPostalCode";
				labelPostalCode.Size = new System.Drawing.Size(192, 21);
				labelPostalCode.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelPostalCode.TabIndex = 20;
				labelPostalCode.TabStop = false;
				labelPostalCode.Text = "Postal Code: ";
				labelPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelRegion
				// 
				labelRegion.BackColor = System.Drawing.Color.Transparent;
				labelRegion.ForeColor = System.Drawing.Color.White;
				// Region's row is y 376, the third lower row after 320 and 348 at the usual
				// 28-pixel step. 39 + 169 = 208 again matches the combo box's right edge.
				labelRegion.Location = new System.Drawing.Point(39, 376);
				labelRegion.Name = "labelRegion";
				labelRegion.Size = new System.Drawing.Size(169, 21);
				labelRegion.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelRegion.TabIndex = 21;
				labelRegion.TabStop = false;
				labelRegion.Text = "Region:";
				labelRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelAddress
				// 
				labelAddress.BackColor = System.Drawing.Color.Transparent;
				labelAddress.ForeColor = System.Drawing.Color.White;
				// The Address label is 33 tall to match the two-line address box (32 tall), one
				// pixel taller like the single-line pairs. Its right edge at 425 (35 + 390) spans
				// both lower columns.
				labelAddress.Location = new System.Drawing.Point(35, 280);
				labelAddress.Name = "labelAddress";
				labelAddress.Size = new System.Drawing.Size(390, 33);
				labelAddress.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelAddress.TabIndex = 17;
				labelAddress.TabStop = false;
				labelAddress.Text = "Address:";
				labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelCity
				// 
				labelCity.BackColor = System.Drawing.Color.Transparent;
				labelCity.ForeColor = System.Drawing.Color.White;
				// 56 + 152 = 208, aligned with editBoxCity's right edge; this row at y 320 follows
				// the address row (280 + 32 = 312) after an 8-pixel gap.
				labelCity.Location = new System.Drawing.Point(56, 320);
				labelCity.Name = "labelCity";
				labelCity.Size = new System.Drawing.Size(152, 21);
				labelCity.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelCity.TabIndex = 19;
				labelCity.TabStop = false;
				labelCity.Text = "City:";
				labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelCountry
				// 
				labelCountry.BackColor = System.Drawing.Color.Transparent;
				labelCountry.ForeColor = System.Drawing.Color.White;
				// 245 + 180 = 425, matching comboBoxCountry's right edge at 292 + 133.
				labelCountry.Location = new System.Drawing.Point(245, 376);
				labelCountry.Name = "labelCountry";
				labelCountry.Size = new System.Drawing.Size(180, 21);
				labelCountry.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelCountry.TabIndex = 42;
				labelCountry.TabStop = false;
				labelCountry.Text = "Country:";
				labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelBirthDate
				// 
				labelBirthDate.BackColor = System.Drawing.Color.Transparent;
				labelBirthDate.ForeColor = System.Drawing.Color.White;
				// 234 + 191 = 425, the shared right edge of the right-hand column.
				labelBirthDate.Location = new System.Drawing.Point(234, 348);
				labelBirthDate.Name = "labelBirthDate";
				labelBirthDate.Size = new System.Drawing.Size(191, 21);
				labelBirthDate.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelBirthDate.TabIndex = 41;
				labelBirthDate.TabStop = false;
				labelBirthDate.Text = "Birth Date:";
				labelBirthDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelExtension
				// 
				labelExtension.BackColor = System.Drawing.Color.Transparent;
				labelExtension.ForeColor = System.Drawing.Color.White;
				// Extension is the last upper-block row: 224 is 56 + 6 × 28. Its right edge is 27
				// + 237 = 264, the same as every upper-block input (84 + 180).
				labelExtension.Location = new System.Drawing.Point(27, 224);
				labelExtension.Name = "labelExtension";
				labelExtension.Size = new System.Drawing.Size(237, 21);
				labelExtension.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelExtension.TabIndex = 18;
				labelExtension.TabStop = false;
				labelExtension.Text = "Extension:";
				labelExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelLastName
				// 
				labelLastName.BackColor = System.Drawing.Color.Transparent;
				labelLastName.ForeColor = System.Drawing.Color.White;
				// Upper-block labels all end at x 264; only their left x changes with the caption
				// length, for example 22 + 242 here.
				labelLastName.Location = new System.Drawing.Point(22, 112);
				labelLastName.Name = "labelLastName";
				labelLastName.Size = new System.Drawing.Size(242, 21);
				labelLastName.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelLastName.TabIndex = 16;
				labelLastName.TabStop = false;
				labelLastName.Text = "Last Name:";
				labelLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelEmployeeID
				// 
				labelEmployeeID.BackColor = System.Drawing.Color.Transparent;
				labelEmployeeID.ForeColor = System.Drawing.Color.White;
				// The Employee ID row is the first field row, at y 56, leaving 8 pixels below the
				// section bar that ends at y 48.
				labelEmployeeID.Location = new System.Drawing.Point(13, 56);
				labelEmployeeID.Name = "labelEmployeeID";
				labelEmployeeID.Size = new System.Drawing.Size(251, 21);
				// Only this label uses the colour (223, 123, 98) instead of the accent. The same
				// colour is the border of editBoxEmployeeID, marking the read-only key field apart
				// from the editable ones.
				labelEmployeeID.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(223, 123, 98), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelEmployeeID.TabIndex = 4;
				labelEmployeeID.TabStop = false;
				labelEmployeeID.Text = "Employee ID:";
				labelEmployeeID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelMobilePhone
				// 
				labelMobilePhone.BackColor = System.Drawing.Color.Transparent;
				labelMobilePhone.ForeColor = System.Drawing.Color.White;
				// 8 + 256 = 264, the upper-block right edge; the wider label starts further left
				// to fit the longer caption.
				labelMobilePhone.Location = new System.Drawing.Point(8, 196);
				labelMobilePhone.Name = "labelMobilePhone";
				labelMobilePhone.Size = new System.Drawing.Size(256, 21);
				labelMobilePhone.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelMobilePhone.TabIndex = 33;
				labelMobilePhone.TabStop = false;
				labelMobilePhone.Text = "Mobile Phone:";
				labelMobilePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelFirstName
				// 
				labelFirstName.BackColor = System.Drawing.Color.Transparent;
				labelFirstName.ForeColor = System.Drawing.Color.White;
				// First Name row at y 84, one 28-pixel step below Employee ID.
				labelFirstName.Location = new System.Drawing.Point(23, 84);
				labelFirstName.Name = "labelFirstName";
				labelFirstName.Size = new System.Drawing.Size(241, 21);
				labelFirstName.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelFirstName.TabIndex = 14;
				labelFirstName.TabStop = false;
				labelFirstName.Text = "First Name:";
				labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelTitle
				// 
				labelTitle.BackColor = System.Drawing.Color.Transparent;
				labelTitle.ForeColor = System.Drawing.Color.White;
				// Title row at y 140, the fourth upper row.
				labelTitle.Location = new System.Drawing.Point(53, 140);
				labelTitle.Name = "labelTitle";
				labelTitle.Size = new System.Drawing.Size(211, 21);
				labelTitle.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelTitle.TabIndex = 24;
				labelTitle.TabStop = false;
				labelTitle.Text = "Title:";
				labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelReportsTo
				// 
				labelReportsTo.BackColor = System.Drawing.Color.Transparent;
				labelReportsTo.ForeColor = System.Drawing.Color.White;
				// Reports To row at y 168; its label pairs with a combo box rather than an edit
				// box.
				labelReportsTo.Location = new System.Drawing.Point(20, 168);
				labelReportsTo.Name = "labelReportsTo";
				labelReportsTo.Size = new System.Drawing.Size(244, 21);
				labelReportsTo.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.White, 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				labelReportsTo.TabIndex = 22;
				labelReportsTo.TabStop = false;
				labelReportsTo.Text = "Reports To:";
				labelReportsTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// containerPanelEmployee
				// 
				containerPanelEmployee.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
				// Inputs are added before the labels. In a Windows Forms control collection the
				// earlier index is drawn on top, so each edit box and combo box covers the part of
				// its label that extends underneath it. If the labels were added first, they would
				// paint over the inputs they overlap.
				containerPanelEmployee.Controls.Add(editBoxLastName);
				containerPanelEmployee.Controls.Add(editBoxFirstName);
				containerPanelEmployee.Controls.Add(editBoxEmployeeID);
				containerPanelEmployee.Controls.Add(editBoxTitle);
				containerPanelEmployee.Controls.Add(comboBoxReportsTo);
				containerPanelEmployee.Controls.Add(editBoxMobilePhone);
				containerPanelEmployee.Controls.Add(editBoxExtension);
				containerPanelEmployee.Controls.Add(editBoxNotes);
				containerPanelEmployee.Controls.Add(comboBoxCountry);
				containerPanelEmployee.Controls.Add(editBoxBirthDate);
				containerPanelEmployee.Controls.Add(editBoxHomePhone);
				containerPanelEmployee.Controls.Add(comboBoxRegion);
				containerPanelEmployee.Controls.Add(editBoxPostalCode);
				containerPanelEmployee.Controls.Add(editBoxCity);
				containerPanelEmployee.Controls.Add(editBoxAddress);
				// The section bar and divider follow the inputs. They overlap no input, so their
				// place here only matters relative to the labels added next.
				containerPanelEmployee.Controls.Add(labelSection2);
				containerPanelEmployee.Controls.Add(divider1);
				// Field labels go after every input so they stay behind the inputs they underlap.
				containerPanelEmployee.Controls.Add(labelLastName);
				containerPanelEmployee.Controls.Add(labelFirstName);
				containerPanelEmployee.Controls.Add(labelAddress);
				containerPanelEmployee.Controls.Add(labelCountry);
				containerPanelEmployee.Controls.Add(labelHomePhone);
				containerPanelEmployee.Controls.Add(labelPostalCode);
				containerPanelEmployee.Controls.Add(labelBirthDate);
				containerPanelEmployee.Controls.Add(labelRegion);
				containerPanelEmployee.Controls.Add(labelEmployeeID);
				containerPanelEmployee.Controls.Add(labelTitle);
				containerPanelEmployee.Controls.Add(labelReportsTo);
				containerPanelEmployee.Controls.Add(labelMobilePhone);
				containerPanelEmployee.Controls.Add(labelExtension);
				containerPanelEmployee.Controls.Add(labelCity);
				containerPanelEmployee.Controls.Add(labelNotes);
				// The photo frame, header and top section bar come last, at the back of the
				// z-order; none of them overlaps a field.
				containerPanelEmployee.Controls.Add(label2);
				// Docking is resolved from the back of the z-order forward, so header1 (docked
				// Top) and divider1 (docked Bottom) claim their edges before the panel's remaining
				// area is used.
				containerPanelEmployee.Controls.Add(header1);
				containerPanelEmployee.Controls.Add(labelSection1);
				// The offset (8, 16) is the panel's position in whatever parent the caller adds it
				// to; the method itself attaches it to nothing.
				containerPanelEmployee.Location = new System.Drawing.Point(8, 16);
				containerPanelEmployee.Name = "containerPanelEmployee";
				// The 440 × 480 size sets every child's frame: the section bars and header are 440
				// wide, and the divider's y of 475 equals 480 minus its height of 5.
				containerPanelEmployee.Size = new System.Drawing.Size(440, 480);
				// The panel's background (219, 204, 185) is a lighter tone under the
				// accent-coloured labels and borders.
				containerPanelEmployee.Style = new ObriRex.EntrySet.Controls.ContainerPanelStyle() {
						BackColor = System.Drawing.Color.FromArgb(219, 204, 185)};
				// This TabIndex ranks the panel among its future siblings in the caller's
				// container, separately from the field order inside it.
				containerPanelEmployee.TabIndex = 4;
				
				// 
				// labelSection2
				// 
				labelSection2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right))));
				// The Anchor of Top, Left and Right set just above makes the section bar widen and
				// narrow with the panel while keeping its height.
				labelSection2.BackColor = System.Drawing.Color.Transparent;
				labelSection2.ForeColor = System.Drawing.Color.White;
				// y 256 places the bar between the upper block, whose last row ends at 244 (224 +
				// 20), and the address row at 280.
				labelSection2.Location = new System.Drawing.Point(0, 256);
				labelSection2.Name = "labelSection2";
				labelSection2.Size = new System.Drawing.Size(440, 16);
				// Unlike the field labels, the section bars use a bold font with a horizontal fill
				// and a Transparent FadeColor, and they leave Shape unset.
				labelSection2.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						FadeColor = System.Drawing.Color.Transparent, 
						FillStyle = ObriRex.EntrySet.Controls.FillStyle.Horizontal, 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold), 
						ForeColor = System.Drawing.Color.White};
				labelSection2.TabIndex = 46;
				labelSection2.TabStop = false;
				labelSection2.Text = "Personal Info";
				labelSection2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// editBoxNotes
				// 
				editBoxNotes.Description = null;
				editBoxNotes.HintText = "";
				// Each input gets its own new Mark and MarkStyle for both sides, so no mark object
				// is shared between controls.
				editBoxNotes.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// The Notes box starts 18 pixels below its caption label's top (420 versus 402),
				// leaving room for the caption above the text.
				editBoxNotes.Location = new System.Drawing.Point(16, 420);
				// Notes and Address are the only multiline inputs; the other boxes are 20 pixels
				// tall, single-line rows.
				editBoxNotes.Multiline = true;
				editBoxNotes.Name = "editBoxNotes";
				editBoxNotes.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Only Notes gets a vertical scroll bar; its 44-pixel height holds just a few
				// lines of text.
				editBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
				editBoxNotes.Size = new System.Drawing.Size(412, 44);
				// Notes is the only binding with TopLeft alignment, matching its caption placed
				// above the box rather than to its left.
				editBoxNotes.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						Alignment = System.Drawing.ContentAlignment.TopLeft, 
						LabelControl = labelNotes};
				// Each edit box gets its own EditBoxStyle with the accent border and the System
				// theme; the font size matches the labels'.
				editBoxNotes.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 14 is the highest in the form, so Notes is the last stop after the
				// right-hand column.
				editBoxNotes.TabIndex = 14;
				
				// 
				// editBoxCity
				// 
				editBoxCity.Description = null;
				editBoxCity.HintText = "";
				editBoxCity.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Lower-left inputs start at x 84 like the upper block but are only 124 wide,
				// ending at 208 to leave room for the right-hand column.
				editBoxCity.Location = new System.Drawing.Point(84, 320);
				editBoxCity.Name = "editBoxCity";
				editBoxCity.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxCity.Size = new System.Drawing.Size(124, 20);
				// The StickyLabel Size is 74 for the lower-left block and 80 for the upper block,
				// while the right-hand bindings leave it unset.
				editBoxCity.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelCity, 
						Size = 74};
				editBoxCity.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// Tab order runs Address (7), City (8), Postal Code (9), Region (10) down the
				// lower-left column before it moves right.
				editBoxCity.TabIndex = 8;
				
				// 
				// editBoxExtension
				// 
				editBoxExtension.Description = null;
				editBoxExtension.HintText = "";
				editBoxExtension.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Extension at y 224 is the last upper-block input and ends at x 264 like the
				// others.
				editBoxExtension.Location = new System.Drawing.Point(84, 224);
				editBoxExtension.Name = "editBoxExtension";
				editBoxExtension.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxExtension.Size = new System.Drawing.Size(180, 20);
				editBoxExtension.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelExtension, 
						Size = 80};
				editBoxExtension.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// The upper block runs in tab order from 0 to 6, top to bottom, ending here at
				// Extension.
				editBoxExtension.TabIndex = 6;
				
				// 
				// editBoxMobilePhone
				// 
				editBoxMobilePhone.Description = null;
				editBoxMobilePhone.HintText = "";
				editBoxMobilePhone.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Mobile Phone row at y 196, between Reports To and Extension.
				editBoxMobilePhone.Location = new System.Drawing.Point(84, 196);
				editBoxMobilePhone.Name = "editBoxMobilePhone";
				editBoxMobilePhone.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxMobilePhone.Size = new System.Drawing.Size(180, 20);
				editBoxMobilePhone.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelMobilePhone, 
						Size = 80};
				editBoxMobilePhone.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 5, the sixth stop, following Reports To.
				editBoxMobilePhone.TabIndex = 5;
				
				// 
				// comboBoxReportsTo
				// 
				comboBoxReportsTo.Description = null;
				// Combo boxes set Description and marks like the edit boxes, but nothing for
				// HintText.
				comboBoxReportsTo.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				comboBoxReportsTo.Location = new System.Drawing.Point(84, 168);
				comboBoxReportsTo.Name = "comboBoxReportsTo";
				comboBoxReportsTo.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				comboBoxReportsTo.Size = new System.Drawing.Size(180, 20);
				comboBoxReportsTo.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelReportsTo, 
						Size = 80};
				// ComboBoxStyle sets no Font, unlike every EditBoxStyle here; it sets the border,
				// theme and a new list style with its own item style.
				comboBoxReportsTo.Style = new ObriRex.EntrySet.Controls.ComboBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList() {
								ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem()}, 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 4 puts Reports To right after Title in the upper column.
				comboBoxReportsTo.TabIndex = 4;
				
				// 
				// editBoxTitle
				// 
				editBoxTitle.Description = null;
				editBoxTitle.HintText = "";
				editBoxTitle.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Title row at y 140, fourth in both the visual and the tab order.
				editBoxTitle.Location = new System.Drawing.Point(84, 140);
				editBoxTitle.Name = "editBoxTitle";
				editBoxTitle.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxTitle.Size = new System.Drawing.Size(180, 20);
				editBoxTitle.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelTitle, 
						Size = 80};
				editBoxTitle.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				editBoxTitle.TabIndex = 3;
				
				// 
				// editBoxEmployeeID
				// 
				editBoxEmployeeID.Description = null;
				editBoxEmployeeID.HintText = "";
				editBoxEmployeeID.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// The key field sits first at the top of the upper block.
				editBoxEmployeeID.Location = new System.Drawing.Point(84, 56);
				editBoxEmployeeID.Name = "editBoxEmployeeID";
				// ReadOnly lets the user see and tab to the Employee ID but not edit it, and its
				// style below sets it apart visually.
				editBoxEmployeeID.ReadOnly = true;
				editBoxEmployeeID.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxEmployeeID.Size = new System.Drawing.Size(180, 20);
				editBoxEmployeeID.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelEmployeeID, 
						Size = 80};
				// Only this box sets a BackColor (LemonChiffon), and its border uses the same
				// (223, 123, 98) colour as its label.
				editBoxEmployeeID.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BackColor = System.Drawing.Color.LemonChiffon, 
						BorderColor = System.Drawing.Color.FromArgb(223, 123, 98), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 0 makes Employee ID the first input to take focus by tab within the
				// panel.
				editBoxEmployeeID.TabIndex = 0;
				
				// 
				// comboBoxRegion
				// 
				comboBoxRegion.Description = null;
				comboBoxRegion.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Region shares its row (y 376) with Country, and its right edge (84 + 124 = 208)
				// sits 84 pixels left of Country's x.
				comboBoxRegion.Location = new System.Drawing.Point(84, 376);
				comboBoxRegion.Name = "comboBoxRegion";
				comboBoxRegion.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				comboBoxRegion.Size = new System.Drawing.Size(124, 20);
				comboBoxRegion.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelRegion, 
						Size = 74};
				comboBoxRegion.Style = new ObriRex.EntrySet.Controls.ComboBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList() {
								ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem()}, 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 10 ends the lower-left column; Home Phone follows at 11.
				comboBoxRegion.TabIndex = 10;
				
				// 
				// editBoxBirthDate
				// 
				editBoxBirthDate.Description = null;
				editBoxBirthDate.HintText = "";
				editBoxBirthDate.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Right-column inputs all start at x 292 and are 133 wide, ending at 425 like the
				// Address box.
				editBoxBirthDate.Location = new System.Drawing.Point(292, 348);
				editBoxBirthDate.Name = "editBoxBirthDate";
				editBoxBirthDate.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxBirthDate.Size = new System.Drawing.Size(133, 20);
				// The right-column bindings give only LabelControl, with no Size.
				editBoxBirthDate.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelBirthDate};
				editBoxBirthDate.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// Birth Date is 12th in tab order, between Home Phone and Country.
				editBoxBirthDate.TabIndex = 12;
				
				// 
				// editBoxPostalCode
				// 
				editBoxPostalCode.Description = null;
				editBoxPostalCode.HintText = "";
				editBoxPostalCode.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Postal Code row at y 348, one 28-pixel step below City.
				editBoxPostalCode.Location = new System.Drawing.Point(84, 348);
				editBoxPostalCode.Name = "editBoxPostalCode";
				editBoxPostalCode.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxPostalCode.Size = new System.Drawing.Size(124, 20);
				editBoxPostalCode.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelPostalCode, 
						Size = 74};
				editBoxPostalCode.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 9, the middle of the lower-left column.
				editBoxPostalCode.TabIndex = 9;
				
				// 
				// editBoxHomePhone
				// 
				editBoxHomePhone.Description = null;
				editBoxHomePhone.HintText = "";
				editBoxHomePhone.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Home Phone shares its row with City (y 320) and starts the right-hand column.
				editBoxHomePhone.Location = new System.Drawing.Point(292, 320);
				editBoxHomePhone.Name = "editBoxHomePhone";
				editBoxHomePhone.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxHomePhone.Size = new System.Drawing.Size(133, 20);
				editBoxHomePhone.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelHomePhone};
				editBoxHomePhone.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 11 moves focus into the right-hand column after Region.
				editBoxHomePhone.TabIndex = 11;
				
				// 
				// comboBoxCountry
				// 
				comboBoxCountry.Description = null;
				comboBoxCountry.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Country is the bottom input of the right column, on the same row as Region.
				comboBoxCountry.Location = new System.Drawing.Point(292, 376);
				comboBoxCountry.Name = "comboBoxCountry";
				comboBoxCountry.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				comboBoxCountry.Size = new System.Drawing.Size(133, 20);
				comboBoxCountry.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelCountry};
				comboBoxCountry.Style = new ObriRex.EntrySet.Controls.ComboBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList() {
								ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem()}, 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 13; after it, focus goes to Notes.
				comboBoxCountry.TabIndex = 13;
				
				// 
				// editBoxAddress
				// 
				editBoxAddress.Description = null;
				editBoxAddress.HintText = "";
				editBoxAddress.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// The Address box starts the lower block at y 280, 24 pixels below the Personal
				// Info bar (256 + 16 = 272 plus an 8-pixel gap).
				editBoxAddress.Location = new System.Drawing.Point(84, 280);
				// Multiline without a ScrollBars setting, unlike Notes.
				editBoxAddress.Multiline = true;
				editBoxAddress.Name = "editBoxAddress";
				editBoxAddress.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// The 341 width carries the box from x 84 to 425, across both lower columns, and
				// 32 pixels of height gives it two rows of text.
				editBoxAddress.Size = new System.Drawing.Size(341, 32);
				editBoxAddress.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelAddress, 
						Size = 74};
				editBoxAddress.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 7, the first stop in the lower block.
				editBoxAddress.TabIndex = 7;
				
				// 
				// editBoxFirstName
				// 
				editBoxFirstName.Description = null;
				editBoxFirstName.HintText = "";
				editBoxFirstName.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// First Name row at y 84, second in both the visual and the tab order.
				editBoxFirstName.Location = new System.Drawing.Point(84, 84);
				editBoxFirstName.Name = "editBoxFirstName";
				editBoxFirstName.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxFirstName.Size = new System.Drawing.Size(180, 20);
				editBoxFirstName.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelFirstName, 
						Size = 80};
				editBoxFirstName.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 1, directly after the read-only Employee ID.
				editBoxFirstName.TabIndex = 1;
				
				// 
				// editBoxLastName
				// 
				editBoxLastName.Description = null;
				editBoxLastName.HintText = "";
				editBoxLastName.LeftMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				// Last Name row at y 112, third in the upper block.
				editBoxLastName.Location = new System.Drawing.Point(84, 112);
				editBoxLastName.MaxLength = 0;
				editBoxLastName.Name = "editBoxLastName";
				editBoxLastName.RightMark = new ObriRex.EntrySet.Controls.Mark() {
						Style = new ObriRex.EntrySet.Controls.MarkStyle()};
				editBoxLastName.Size = new System.Drawing.Size(180, 20);
				editBoxLastName.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel() {
						LabelControl = labelLastName, 
						Size = 80};
				editBoxLastName.Style = new ObriRex.EntrySet.Controls.EditBoxStyle() {
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						Theme = ObriRex.EntrySet.Controls.Theme.System};
				// TabIndex 2, between First Name and Title.
				editBoxLastName.TabIndex = 2;
				
				// 
				// divider1
				// 
				divider1.Dock = System.Windows.Forms.DockStyle.Bottom;
				// With Dock set to Bottom, the docking layout places the divider at the panel's
				// bottom edge; 475 is 480 minus the 5-pixel height.
				divider1.Location = new System.Drawing.Point(0, 475);
				divider1.Name = "divider1";
				// The control's height of 5 matches the Size of 5 in its DividerStyle.
				divider1.Size = new System.Drawing.Size(440, 5);
				// The LineColor (134, 114, 90) is the same darker tone used for the header's
				// bottom border, so the form is framed top and bottom in one colour.
				divider1.Style = new ObriRex.EntrySet.Controls.DividerStyle() {
						FadeColor = System.Drawing.Color.RoyalBlue, 
						Fading = ObriRex.EntrySet.Controls.DividerFading.None, 
						LineColor = System.Drawing.Color.FromArgb(134, 114, 90), 
						Size = 5};
				divider1.TabIndex = 45;
				// Like the labels, the divider is not a tab stop.
				divider1.TabStop = false;
				
				// 
				// label2
				// 
				label2.BackColor = System.Drawing.Color.Transparent;
				// ForeColor equals the accent, so the "Photo" caption shows in the border colour
				// on a pale fill.
				label2.ForeColor = System.Drawing.Color.FromArgb(189, 162, 128);
				// The frame fills the top-right area beside the upper-block inputs: from x 276 to
				// 428 (276 + 152) and from y 56 to 244 (56 + 188). That matches the span from the
				// Employee ID row's top to the Extension row's bottom.
				label2.Location = new System.Drawing.Point(276, 56);
				label2.Name = "label2";
				label2.Size = new System.Drawing.Size(152, 188);
				label2.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(236, 219, 199), 
						BorderColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid, 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), 
						ForeColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						Shape = ObriRex.EntrySet.Controls.Shape.Square};
				label2.TabIndex = 32;
				label2.TabStop = false;
				// The text is centred in the frame by the MiddleCenter alignment set next.
				label2.Text = "Photo";
				label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				
				// 
				// header1
				// 
				header1.BackColor = System.Drawing.Color.Transparent;
				// Docked Top, the header takes the panel's top 32 pixels, which is why
				// labelSection1 starts at y 32.
				header1.Dock = System.Windows.Forms.DockStyle.Top;
				header1.Image = null;
				header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// This Location matches where Top docking puts the header.
				header1.Location = new System.Drawing.Point(0, 0);
				header1.Name = "header1";
				// The 440 width equals the panel's; the 32-pixel height sets where the first
				// section bar begins.
				header1.Size = new System.Drawing.Size(440, 32);
				// Of the four border styles, only the bottom has a non-zero width (5), in the same
				// darker colour as the divider; the other three have Width 0.
				header1.Style = new ObriRex.EntrySet.Controls.HeaderStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						BorderBottom = new ObriRex.EntrySet.Controls.HeaderBorderStyle() {
								LineColor = System.Drawing.Color.FromArgb(134, 114, 90), 
								Width = 5}, 
						BorderLeft = new ObriRex.EntrySet.Controls.HeaderBorderStyle() {
								FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), 
								LineColor = System.Drawing.Color.FromArgb(160, 191, 245), 
								Width = 0}, 
						BorderRight = new ObriRex.EntrySet.Controls.HeaderBorderStyle() {
								FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), 
								LineColor = System.Drawing.Color.FromArgb(158, 190, 245), 
								Width = 0}, 
						BorderTop = new ObriRex.EntrySet.Controls.HeaderBorderStyle() {
								FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), 
								LineColor = System.Drawing.Color.FromArgb(158, 190, 245), 
								Width = 0}, 
						FadeColor = System.Drawing.Color.Teal, 
						FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat, 
						Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold)};
				header1.TabIndex = 26;
				// The header text is the form's visible title.
				header1.Text = "Employees";
				header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				
				// 
				// labelSection1
				// 
				labelSection1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right))));
				// The Anchor of Top, Left and Right set just above keeps this bar stretched to the
				// panel width, like labelSection2.
				labelSection1.BackColor = System.Drawing.Color.Transparent;
				labelSection1.ForeColor = System.Drawing.Color.White;
				// y 32 starts the bar right under the 32-pixel header; it ends at 48, eight pixels
				// above the first field row at 56.
				labelSection1.Location = new System.Drawing.Point(0, 32);
				labelSection1.Name = "labelSection1";
				labelSection1.Size = new System.Drawing.Size(440, 16);
				labelSection1.Style = new ObriRex.EntrySet.Controls.LabelStyle() {
						BackColor = System.Drawing.Color.FromArgb(189, 162, 128), 
						FadeColor = System.Drawing.Color.Transparent, 
						FillStyle = ObriRex.EntrySet.Controls.FillStyle.Horizontal, 
						Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold), 
						ForeColor = System.Drawing.Color.White};
				// TabIndex 0 here does not clash with editBoxEmployeeID's 0 in practice, since
				// TabStop is false and the label never takes focus by tab.
				labelSection1.TabIndex = 0;
				labelSection1.TabStop = false;
				labelSection1.Text = "Company Info";
				labelSection1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// Only the panel is returned; every other control reaches the caller as one of its
				// children, added in the Controls block above.
				return containerPanelEmployee;
			}
		}
	}
}
