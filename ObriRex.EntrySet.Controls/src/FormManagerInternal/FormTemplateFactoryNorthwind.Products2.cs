 #pragma warning disable 618
namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using ObriRex.EntrySet;
	using ObriRex.EntrySet.Controls;
	using ObriRex.EntrySet.Controls.FormManagerInternal;
	
	/// <summary>
	/// These two attributes keep the class off the toolbox and hide it as a design-time component,
	/// so the designer never offers it as something to drop on a form; it only serves as a holder
	/// for the static builder method below.
	/// </summary>
	[DesignTimeVisibleAttribute(false) , ToolboxItem(false)]
	internal class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Create Controls for the Products2 form, Northwind database, Sample Application
		/// </summary>
		/// <param name="designerHost"> Host container currently created at the designer. Ex. EntryForm, ContainerPanel</param>
		/// <param name="referenceService"> Used to get reference to the current base container component.</param>
		/// <returns> The complete container</returns>
		public	static 	Control	CreateProducts2Controls(IDesignerHost designerHost, IReferenceService referenceService) 
		{
			// Each label gets its own LabelStyle instance, nine in all, and none is shared.
			// Changing one label's style below therefore never changes another's. The numeric
			// suffixes do not follow row order; for example labelStyle1 ends up on the Unit Price
			// label and labelStyle8 on Reorder Level.
			LabelStyle	labelStyle = new LabelStyle();
			
			LabelStyle	labelStyle5 = new LabelStyle();
			
			LabelStyle	labelStyle6 = new LabelStyle();
			
			LabelStyle	labelStyle7 = new LabelStyle();
			
			LabelStyle	labelStyle1 = new LabelStyle();
			
			LabelStyle	labelStyle2 = new LabelStyle();
			
			LabelStyle	labelStyle3 = new LabelStyle();
			
			LabelStyle	labelStyle4 = new LabelStyle();
			
			LabelStyle	labelStyle8 = new LabelStyle();
			
			// Used only by containerPanel1 below, where it supplies the panel's background colour.
			ContainerPanelStyle	containerStyle = new ContainerPanelStyle();
			
			// Each field gets a left Mark and a right Mark, and each Mark gets its own MarkStyle.
			// The MarkStyles are only attached below and keep their default settings. The numbers
			// in these names do not match the field they serve: the assignment lines decide the
			// pairing, e.g. edit_box_mark3 and edit_box_mark25 end up on the Reorder Level box.
			Mark	edit_box_mark1 = new Mark();
			MarkStyle	labelMarkStyle1 = new MarkStyle();
			
			Mark	edit_box_mark11 = new Mark();
			MarkStyle	labelMarkStyle11 = new MarkStyle();
			
			// A StickyLabel ties one field to its caption label through LabelControl. Seven are
			// created for edit boxes and two for combo boxes, one per field.
			StickyLabel	stickyLabel1 = new StickyLabel();
			
			EditBoxStyle	editBoxStyle2 = new EditBoxStyle();
			
			Mark	edit_box_mark13 = new Mark();
			MarkStyle	labelMarkStyle13 = new MarkStyle();
			
			Mark	edit_box_mark15 = new Mark();
			MarkStyle	labelMarkStyle15 = new MarkStyle();
			
			StickyLabel	stickyLabel13 = new StickyLabel();
			
			EditBoxStyle	editBoxStyle14 = new EditBoxStyle();
			
			Mark	combo_box_mark3 = new Mark();
			MarkStyle	labelMarkStyle17 = new MarkStyle();
			
			Mark	combo_box_mark17 = new Mark();
			MarkStyle	labelMarkStyle19 = new MarkStyle();
			
			StickyLabel	stickyLabel17 = new StickyLabel();
			
			// A combo box style is a three-level chain. The ComboBoxStyleListItem becomes the
			// list's ItemStyle, and that ComboBoxStyleList becomes the ComboBoxStyle's ListStyle.
			// Every combo box needs its own full chain, as the second set below shows.
			ComboBoxStyle	comboBoxStyle18 = new ComboBoxStyle();
			
			ComboBoxStyleList	comboBoxStyleList18 = new ComboBoxStyleList();
			
			ComboBoxStyleListItem	comboBoxStyleListItem1 = new ComboBoxStyleListItem();
			
			Mark	combo_box_mark4 = new Mark();
			MarkStyle	labelMarkStyle23 = new MarkStyle();
			
			Mark	combo_box_mark25 = new Mark();
			MarkStyle	labelMarkStyle25 = new MarkStyle();
			
			StickyLabel	stickyLabel2 = new StickyLabel();
			
			ComboBoxStyle	comboBoxStyle21 = new ComboBoxStyle();
			
			ComboBoxStyleList	comboBoxStyleList26 = new ComboBoxStyleList();
			
			ComboBoxStyleListItem	comboBoxStyleListItem2 = new ComboBoxStyleListItem();
			
			Mark	edit_box_mark4 = new Mark();
			MarkStyle	labelMarkStyle29 = new MarkStyle();
			
			Mark	edit_box_mark27 = new Mark();
			MarkStyle	labelMarkStyle31 = new MarkStyle();
			
			StickyLabel	stickyLabel3 = new StickyLabel();
			
			EditBoxStyle	editBoxStyle30 = new EditBoxStyle();
			
			Mark	edit_box_mark19 = new Mark();
			MarkStyle	labelMarkStyle35 = new MarkStyle();
			
			Mark	edit_box_mark6 = new Mark();
			MarkStyle	labelMarkStyle37 = new MarkStyle();
			
			StickyLabel	stickyLabel5 = new StickyLabel();
			
			EditBoxStyle	editBoxStyle36 = new EditBoxStyle();
			
			Mark	edit_box_mark21 = new Mark();
			MarkStyle	labelMarkStyle41 = new MarkStyle();
			
			Mark	edit_box_mark5 = new Mark();
			MarkStyle	labelMarkStyle43 = new MarkStyle();
			
			// The _1 suffix only keeps this name apart from stickyLabel5. It is the sticky label
			// of the Quantity Per Unit box.
			StickyLabel	stickyLabel5_1 = new StickyLabel();
			
			EditBoxStyle	editBoxStyle42 = new EditBoxStyle();
			
			Mark	edit_box_mark23 = new Mark();
			MarkStyle	labelMarkStyle47 = new MarkStyle();
			
			Mark	edit_box_mark7 = new Mark();
			MarkStyle	labelMarkStyle49 = new MarkStyle();
			
			StickyLabel	stickyLabel6 = new StickyLabel();
			
			EditBoxStyle	editBoxStyle48 = new EditBoxStyle();
			
			Mark	edit_box_mark3 = new Mark();
			MarkStyle	labelMarkStyle53 = new MarkStyle();
			
			Mark	edit_box_mark25 = new Mark();
			MarkStyle	labelMarkStyle55 = new MarkStyle();
			
			StickyLabel	stickyLabel7 = new StickyLabel();
			
			EditBoxStyle	editBoxStyle54 = new EditBoxStyle();
			
			// buttonStyle7 goes to button1 and buttonStyle6 to button2. The two are set up the
			// same way but remain separate instances.
			ButtonStyle	buttonStyle7 = new ButtonStyle();
			
			DividerStyle	dividerStyle = new DividerStyle();
			
			// headerStyle3 gets four separate HeaderBorderStyle objects, one per side, attached
			// further down as BorderBottom, BorderLeft, BorderRight and BorderTop in that order.
			HeaderStyle	headerStyle3 = new HeaderStyle();
			
			HeaderBorderStyle	headerBorderStyle3 = new HeaderBorderStyle();
			
			HeaderBorderStyle	headerBorderStyle4 = new HeaderBorderStyle();
			
			HeaderBorderStyle	headerBorderStyle5 = new HeaderBorderStyle();
			
			HeaderBorderStyle	headerBorderStyle6 = new HeaderBorderStyle();
			
			// The check box style is composite. CheckSignStyle describes the check mark box and
			// CheckBoxLabelStyle its caption; both are attached to checkBoxStyle4 further down.
			CheckBoxStyle	checkBoxStyle4 = new CheckBoxStyle();
			
			CheckSignStyle	checkSignStyle7 = new CheckSignStyle();
			
			CheckBoxLabelStyle	checkBoxLabelStyle4 = new CheckBoxLabelStyle();
			
			ButtonStyle	buttonStyle6 = new ButtonStyle();
			
			
			// Components are made by the designer host rather than with new, so they are sited in
			// the host's container. The name passed to CreateComponent comes from
			// FormTemplateFactory.GenerateNewName, which receives the preferred base name, the
			// host and the reference service. CreateComponent returns an IComponent, so each cast
			// throws InvalidCastException if the host hands back another type.
			Label							labelProductID = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductID", designerHost, referenceService));
			Label							labelProductName = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductName", designerHost, referenceService));
			Label							labelSupplier = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplier", designerHost, referenceService));
			Label							labelCategory = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService));
			Label							labelUnitPrice = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitPrice", designerHost, referenceService));
			Label							labelUnitsInStock = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsInStock", designerHost, referenceService));
			Label							labelQuantityPerUnit = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelQuantityPerUnit", designerHost, referenceService));
			Label							labelUnitsOnOrder = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsOnOrder", designerHost, referenceService));
			Label							labelReorderLevel = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReorderLevel", designerHost, referenceService));
			// The creation order here has no effect on layout. Stacking is decided by the order of
			// the Controls.Add calls on this panel further down.
			ContainerPanel					containerPanel1 = (ContainerPanel) designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			EditBox							editBoxReorderLevel = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxReorderLevel", designerHost, referenceService));
			EditBox							editBox6 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox6", designerHost, referenceService));
			EditBox							editBoxUnitsInStock = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitsInStock", designerHost, referenceService));
			EditBox							editBoxUnitPrice = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitPrice", designerHost, referenceService));
			EditBox							editBoxQuantityPerUnit = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxQuantityPerUnit", designerHost, referenceService));
			ComboBox						comboBoxCategory = (ComboBox) designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService));
			ComboBox						comboBoxSupplier = (ComboBox) designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxSupplier", designerHost, referenceService));
			EditBox							editBoxProductName = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductName", designerHost, referenceService));
			EditBox							editBoxProductID = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductID", designerHost, referenceService));
			Button							button1 = (Button) designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService));
			Header							header1 = (Header) designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
			CheckBox						checkBoxDiscontinued = (CheckBox) designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxDiscontinued", designerHost, referenceService));
			Button							button2 = (Button) designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService));
			Divider							divider1 = (Divider) designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService));
			
			// Each label is given a Transparent control BackColor, while its LabelStyle carries
			// its own colour and a Right shape. Every label ends at the same x as its field's
			// right edge, so it runs underneath the field. Here 42 + 132 = 174, and the Product ID
			// box spans 104 + 70 = 174. Rows sit 28 pixels apart, from y 44 to 268, and labels are
			// 21 high beside 20-high fields.
			labelProductID.BackColor = Color.Transparent;
			labelProductID.ForeColor = Color.White;
			labelProductID.Location = new Point(42, 44);
			labelProductID.Name = "labelProductID";
			labelProductID.Size = new Size(132, 21);
			// Only this first LabelStyle uses this RGB value; the other eight labels share another
			// one. The same value is reused as editBoxStyle2.BorderColor, so the read-only Product
			// ID row looks different from the editable rows.
			labelStyle.BackColor = Color.FromArgb(223, 123, 98);
			labelStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle.ForeColor = Color.White;
			labelStyle.Shape = Shape.Right;
			labelProductID.Style = labelStyle;
			// All nine labels get TabIndex 10 to 19 with TabStop false, so keyboard focus skips
			// them. The indexes only keep them out of the fields' 1 to 9 range.
			labelProductID.TabIndex = 10;
			labelProductID.TabStop = false;
			labelProductID.Text = "Product ID:";
			labelProductID.TextAlign = ContentAlignment.MiddleLeft;
			labelProductName.BackColor = Color.Transparent;
			labelProductName.ForeColor = Color.White;
			// Same right-edge rule as above: 25 + 298 = 323 matches the Product Name box at 104 +
			// 219 = 323. Supplier works the same way (55 + 268 = 323), while Category and Quantity
			// Per Unit end at 272 to match their 168-wide fields.
			labelProductName.Location = new Point(25, 72);
			labelProductName.Name = "labelProductName";
			labelProductName.Size = new Size(298, 21);
			labelStyle5.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle5.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle5.ForeColor = Color.White;
			labelStyle5.Shape = Shape.Right;
			labelProductName.Style = labelStyle5;
			labelProductName.TabIndex = 11;
			labelProductName.TabStop = false;
			labelProductName.Text = "Product Name:";
			labelProductName.TextAlign = ContentAlignment.MiddleLeft;
			labelSupplier.BackColor = Color.Transparent;
			labelSupplier.ForeColor = Color.White;
			labelSupplier.Location = new Point(55, 100);
			labelSupplier.Name = "labelSupplier";
			labelSupplier.Size = new Size(268, 21);
			labelStyle6.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle6.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle6.ForeColor = Color.White;
			labelStyle6.Shape = Shape.Right;
			labelSupplier.Style = labelStyle6;
			labelSupplier.TabIndex = 18;
			labelSupplier.TabStop = false;
			labelSupplier.Text = "Supplier:";
			labelSupplier.TextAlign = ContentAlignment.MiddleLeft;
			labelCategory.BackColor = Color.Transparent;
			labelCategory.ForeColor = Color.White;
			labelCategory.Location = new Point(51, 128);
			labelCategory.Name = "labelCategory";
			labelCategory.Size = new Size(221, 21);
			labelStyle7.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle7.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle7.ForeColor = Color.White;
			labelStyle7.Shape = Shape.Right;
			labelCategory.Style = labelStyle7;
			labelCategory.TabIndex = 19;
			labelCategory.TabStop = false;
			labelCategory.Text = "Category:";
			labelCategory.TextAlign = ContentAlignment.MiddleLeft;
			labelUnitPrice.BackColor = Color.Transparent;
			labelUnitPrice.ForeColor = Color.White;
			labelUnitPrice.Location = new Point(47, 184);
			labelUnitPrice.Name = "labelUnitPrice";
			labelUnitPrice.Size = new Size(127, 21);
			labelStyle1.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle1.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.ForeColor = Color.White;
			labelStyle1.Shape = Shape.Right;
			labelUnitPrice.Style = labelStyle1;
			labelUnitPrice.TabIndex = 14;
			labelUnitPrice.TabStop = false;
			labelUnitPrice.Text = "Unit Price:";
			labelUnitPrice.TextAlign = ContentAlignment.MiddleLeft;
			labelUnitsInStock.BackColor = Color.Transparent;
			labelUnitsInStock.ForeColor = Color.White;
			labelUnitsInStock.Location = new Point(26, 212);
			labelUnitsInStock.Name = "labelUnitsInStock";
			labelUnitsInStock.Size = new Size(148, 21);
			labelStyle2.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle2.ForeColor = Color.White;
			labelStyle2.Shape = Shape.Right;
			labelUnitsInStock.Style = labelStyle2;
			labelUnitsInStock.TabIndex = 15;
			labelUnitsInStock.TabStop = false;
			labelUnitsInStock.Text = "Units In Stock:";
			labelUnitsInStock.TextAlign = ContentAlignment.MiddleLeft;
			labelQuantityPerUnit.BackColor = Color.Transparent;
			labelQuantityPerUnit.ForeColor = Color.White;
			labelQuantityPerUnit.Location = new Point(13, 156);
			labelQuantityPerUnit.Name = "labelQuantityPerUnit";
			labelQuantityPerUnit.Size = new Size(259, 21);
			labelStyle3.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle3.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle3.ForeColor = Color.White;
			labelStyle3.Shape = Shape.Right;
			labelQuantityPerUnit.Style = labelStyle3;
			labelQuantityPerUnit.TabIndex = 13;
			labelQuantityPerUnit.TabStop = false;
			labelQuantityPerUnit.Text = "Quantity Per Unit:";
			labelQuantityPerUnit.TextAlign = ContentAlignment.MiddleLeft;
			labelUnitsOnOrder.BackColor = Color.Transparent;
			labelUnitsOnOrder.ForeColor = Color.White;
			labelUnitsOnOrder.Location = new Point(23, 240);
			labelUnitsOnOrder.Name = "labelUnitsOnOrder";
			labelUnitsOnOrder.Size = new Size(151, 21);
			labelStyle4.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle4.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle4.ForeColor = Color.White;
			labelStyle4.Shape = Shape.Right;
			labelUnitsOnOrder.Style = labelStyle4;
			labelUnitsOnOrder.TabIndex = 16;
			labelUnitsOnOrder.TabStop = false;
			labelUnitsOnOrder.Text = "Units On Order:";
			labelUnitsOnOrder.TextAlign = ContentAlignment.MiddleLeft;
			labelReorderLevel.BackColor = Color.Transparent;
			labelReorderLevel.ForeColor = Color.White;
			labelReorderLevel.Location = new Point(26, 268);
			labelReorderLevel.Name = "labelReorderLevel";
			labelReorderLevel.Size = new Size(148, 21);
			labelStyle8.BackColor = Color.FromArgb(189, 162, 128);
			labelStyle8.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle8.ForeColor = Color.White;
			labelStyle8.Shape = Shape.Right;
			labelReorderLevel.Style = labelStyle8;
			labelReorderLevel.TabIndex = 17;
			labelReorderLevel.TabStop = false;
			labelReorderLevel.Text = "Reorder Level:";
			labelReorderLevel.TextAlign = ContentAlignment.MiddleLeft;
			// The four flags are OR-ed so the panel draws a border on all four sides.
			containerPanel1.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) 
				| ContainerPanelBorder.Top) 
				| ContainerPanelBorder.Bottom)));
			// In a WinForms ControlCollection, controls added earlier sit higher in z-order.
			// Adding the fields and button1 before the labels keeps each field drawn above the
			// caption that runs beneath it. Moving the label adds ahead of the fields would let
			// captions cover the inputs. Twenty-three controls are added, one for each component
			// created above.
			containerPanel1.Controls.Add(comboBoxCategory);
			containerPanel1.Controls.Add(editBoxReorderLevel);
			containerPanel1.Controls.Add(editBoxProductName);
			containerPanel1.Controls.Add(editBoxUnitsInStock);
			containerPanel1.Controls.Add(editBox6);
			containerPanel1.Controls.Add(editBoxUnitPrice);
			containerPanel1.Controls.Add(comboBoxSupplier);
			containerPanel1.Controls.Add(editBoxProductID);
			containerPanel1.Controls.Add(editBoxQuantityPerUnit);
			containerPanel1.Controls.Add(button1);
			containerPanel1.Controls.Add(labelReorderLevel);
			containerPanel1.Controls.Add(labelUnitsOnOrder);
			containerPanel1.Controls.Add(labelQuantityPerUnit);
			containerPanel1.Controls.Add(labelUnitsInStock);
			containerPanel1.Controls.Add(labelUnitPrice);
			containerPanel1.Controls.Add(labelCategory);
			containerPanel1.Controls.Add(labelSupplier);
			containerPanel1.Controls.Add(labelProductName);
			containerPanel1.Controls.Add(labelProductID);
			containerPanel1.Controls.Add(divider1);
			containerPanel1.Controls.Add(header1);
			containerPanel1.Controls.Add(checkBoxDiscontinued);
			containerPanel1.Controls.Add(button2);
			// The panel is 340 by 304. The docked header uses its full width at the top, and the
			// 5-high divider is docked at the bottom (y 299 = 304 - 5). The panel is returned
			// without a parent, so the caller decides where to place it.
			containerPanel1.Location = new Point(12, 12);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(340, 304);
			containerStyle.BackColor = Color.FromArgb(219, 204, 185);
			containerPanel1.Style = containerStyle;
			containerPanel1.TabIndex = 1;
			editBoxProductID.Description = null;
			editBoxProductID.HintText = "";
			edit_box_mark1.Style = labelMarkStyle1;
			editBoxProductID.LeftMark = edit_box_mark1;
			editBoxProductID.Location = new Point(104, 44);
			editBoxProductID.Name = "editBoxProductID";
			// Product ID is the only read-only field, and it is the only edit box whose style sets
			// FillStyle.Filled and a BackColor.
			editBoxProductID.ReadOnly = true;
			edit_box_mark11.Style = labelMarkStyle11;
			editBoxProductID.RightMark = edit_box_mark11;
			editBoxProductID.Size = new Size(70, 20);
			// This points the sticky label at the same labelProductID instance created above.
			// Pairing a field with another field's label would attach the wrong caption.
			stickyLabel1.LabelControl = labelProductID;
			editBoxProductID.StickyLabel = stickyLabel1;
			editBoxStyle2.BackColor = Color.LemonChiffon;
			editBoxStyle2.BorderColor = Color.FromArgb(223, 123, 98);
			editBoxStyle2.FillStyle = FillStyle.Filled;
			editBoxStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle2.Theme = Theme.Classic;
			editBoxProductID.Style = editBoxStyle2;
			// Fields receive TabIndex 1 to 9. The tab order runs Product ID, Product Name,
			// Quantity Per Unit, Unit Price, Units In Stock, Units On Order and Reorder Level,
			// then Supplier (8) and Category (9). It does not run top to bottom, because Quantity
			// Per Unit sits below Category on screen yet comes third.
			editBoxProductID.TabIndex = 1;
			editBoxProductName.Description = null;
			editBoxProductName.HintText = "";
			edit_box_mark13.Style = labelMarkStyle13;
			editBoxProductName.LeftMark = edit_box_mark13;
			editBoxProductName.Location = new Point(104, 72);
			editBoxProductName.Name = "editBoxProductName";
			edit_box_mark15.Style = labelMarkStyle15;
			editBoxProductName.RightMark = edit_box_mark15;
			editBoxProductName.Size = new Size(219, 20);
			stickyLabel13.LabelControl = labelProductName;
			editBoxProductName.StickyLabel = stickyLabel13;
			editBoxStyle14.BorderColor = Color.FromArgb(189, 162, 128);
			editBoxStyle14.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle14.Theme = Theme.Classic;
			editBoxProductName.Style = editBoxStyle14;
			editBoxProductName.TabIndex = 2;
			// Unlike the edit boxes, the combo boxes get no HintText, and their styles set no
			// Font. Only the border colour, list chain and theme are assigned.
			comboBoxSupplier.Description = null;
			combo_box_mark3.Style = labelMarkStyle17;
			comboBoxSupplier.LeftMark = combo_box_mark3;
			comboBoxSupplier.Location = new Point(104, 100);
			comboBoxSupplier.Name = "comboBoxSupplier";
			combo_box_mark17.Style = labelMarkStyle19;
			comboBoxSupplier.RightMark = combo_box_mark17;
			comboBoxSupplier.Size = new Size(219, 20);
			stickyLabel17.LabelControl = labelSupplier;
			comboBoxSupplier.StickyLabel = stickyLabel17;
			comboBoxStyle18.BorderColor = Color.FromArgb(189, 162, 128);
			comboBoxStyleList18.ItemStyle = comboBoxStyleListItem1;
			comboBoxStyle18.ListStyle = comboBoxStyleList18;
			comboBoxStyle18.Theme = Theme.Classic;
			comboBoxSupplier.Style = comboBoxStyle18;
			comboBoxSupplier.TabIndex = 8;
			comboBoxCategory.Description = null;
			combo_box_mark4.Style = labelMarkStyle23;
			comboBoxCategory.LeftMark = combo_box_mark4;
			comboBoxCategory.Location = new Point(104, 128);
			comboBoxCategory.Name = "comboBoxCategory";
			combo_box_mark25.Style = labelMarkStyle25;
			comboBoxCategory.RightMark = combo_box_mark25;
			comboBoxCategory.Size = new Size(168, 20);
			stickyLabel2.LabelControl = labelCategory;
			comboBoxCategory.StickyLabel = stickyLabel2;
			comboBoxStyle21.BorderColor = Color.FromArgb(189, 162, 128);
			// This is the second, independent chain. comboBoxStyleListItem2 feeds
			// comboBoxStyleList26, which feeds comboBoxStyle21, so the Category list can be
			// restyled without touching Supplier.
			comboBoxStyleList26.ItemStyle = comboBoxStyleListItem2;
			comboBoxStyle21.ListStyle = comboBoxStyleList26;
			comboBoxStyle21.Theme = Theme.Classic;
			comboBoxCategory.Style = comboBoxStyle21;
			comboBoxCategory.TabIndex = 9;
			editBoxUnitPrice.Description = null;
			editBoxUnitPrice.HintText = "";
			edit_box_mark4.Style = labelMarkStyle29;
			editBoxUnitPrice.LeftMark = edit_box_mark4;
			editBoxUnitPrice.Location = new Point(104, 184);
			editBoxUnitPrice.Name = "editBoxUnitPrice";
			edit_box_mark27.Style = labelMarkStyle31;
			editBoxUnitPrice.RightMark = edit_box_mark27;
			editBoxUnitPrice.Size = new Size(70, 20);
			stickyLabel3.LabelControl = labelUnitPrice;
			editBoxUnitPrice.StickyLabel = stickyLabel3;
			editBoxStyle30.BorderColor = Color.FromArgb(189, 162, 128);
			editBoxStyle30.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle30.Theme = Theme.Classic;
			editBoxUnitPrice.Style = editBoxStyle30;
			editBoxUnitPrice.TabIndex = 4;
			// Unit Price, Units In Stock, Units On Order and Reorder Level are right-aligned.
			// Product ID, Product Name and Quantity Per Unit keep the default alignment.
			editBoxUnitPrice.TextAlign = HorizontalAlignment.Right;
			editBoxUnitsInStock.Description = null;
			editBoxUnitsInStock.HintText = "";
			edit_box_mark19.Style = labelMarkStyle35;
			editBoxUnitsInStock.LeftMark = edit_box_mark19;
			editBoxUnitsInStock.Location = new Point(104, 212);
			editBoxUnitsInStock.Name = "editBoxUnitsInStock";
			edit_box_mark6.Style = labelMarkStyle37;
			editBoxUnitsInStock.RightMark = edit_box_mark6;
			editBoxUnitsInStock.Size = new Size(70, 20);
			stickyLabel5.LabelControl = labelUnitsInStock;
			editBoxUnitsInStock.StickyLabel = stickyLabel5;
			editBoxStyle36.BorderColor = Color.FromArgb(189, 162, 128);
			editBoxStyle36.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle36.Theme = Theme.Classic;
			editBoxUnitsInStock.Style = editBoxStyle36;
			editBoxUnitsInStock.TabIndex = 5;
			editBoxUnitsInStock.TextAlign = HorizontalAlignment.Right;
			editBoxQuantityPerUnit.Description = null;
			editBoxQuantityPerUnit.HintText = "";
			edit_box_mark21.Style = labelMarkStyle41;
			editBoxQuantityPerUnit.LeftMark = edit_box_mark21;
			editBoxQuantityPerUnit.Location = new Point(104, 156);
			editBoxQuantityPerUnit.Name = "editBoxQuantityPerUnit";
			edit_box_mark5.Style = labelMarkStyle43;
			editBoxQuantityPerUnit.RightMark = edit_box_mark5;
			editBoxQuantityPerUnit.Size = new Size(168, 20);
			stickyLabel5_1.LabelControl = labelQuantityPerUnit;
			editBoxQuantityPerUnit.StickyLabel = stickyLabel5_1;
			editBoxStyle42.BorderColor = Color.FromArgb(189, 162, 128);
			editBoxStyle42.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle42.Theme = Theme.Classic;
			editBoxQuantityPerUnit.Style = editBoxStyle42;
			editBoxQuantityPerUnit.TabIndex = 3;
			// editBox6 is the Units On Order field. It is paired with labelUnitsOnOrder through
			// stickyLabel6, and its Name stays "editBox6" rather than following the other fields'
			// pattern.
			editBox6.Description = null;
			editBox6.HintText = "";
			edit_box_mark23.Style = labelMarkStyle47;
			editBox6.LeftMark = edit_box_mark23;
			editBox6.Location = new Point(104, 240);
			editBox6.Name = "editBox6";
			edit_box_mark7.Style = labelMarkStyle49;
			editBox6.RightMark = edit_box_mark7;
			editBox6.Size = new Size(70, 20);
			stickyLabel6.LabelControl = labelUnitsOnOrder;
			editBox6.StickyLabel = stickyLabel6;
			editBoxStyle48.BorderColor = Color.FromArgb(189, 162, 128);
			editBoxStyle48.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle48.Theme = Theme.Classic;
			editBox6.Style = editBoxStyle48;
			editBox6.TabIndex = 6;
			editBox6.TextAlign = HorizontalAlignment.Right;
			editBoxReorderLevel.Description = null;
			editBoxReorderLevel.HintText = "";
			edit_box_mark3.Style = labelMarkStyle53;
			editBoxReorderLevel.LeftMark = edit_box_mark3;
			editBoxReorderLevel.Location = new Point(104, 268);
			editBoxReorderLevel.Name = "editBoxReorderLevel";
			edit_box_mark25.Style = labelMarkStyle55;
			editBoxReorderLevel.RightMark = edit_box_mark25;
			editBoxReorderLevel.Size = new Size(70, 20);
			stickyLabel7.LabelControl = labelReorderLevel;
			editBoxReorderLevel.StickyLabel = stickyLabel7;
			editBoxStyle54.BorderColor = Color.FromArgb(189, 162, 128);
			editBoxStyle54.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxStyle54.Theme = Theme.Classic;
			editBoxReorderLevel.Style = editBoxStyle54;
			editBoxReorderLevel.TabIndex = 7;
			editBoxReorderLevel.TextAlign = HorizontalAlignment.Right;
			// button1 sits at (204, 264) and measures 120 by 24, so it ends at x 324 and y 288.
			// That leaves 11 pixels above the divider at 299. Both buttons use DialogResult.None.
			// No click handling is attached here, only layout, style and text.
			button1.Description = null;
			button1.DialogResult = DialogResult.None;
			button1.Location = new Point(204, 264);
			button1.Name = "button1";
			button1.Size = new Size(120, 24);
			buttonStyle7.BackColor = Color.White;
			buttonStyle7.BorderColor = Color.Gray;
			buttonStyle7.FadeColor = Color.Silver;
			buttonStyle7.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonStyle7.Theme = ButtonTheme.Rounded;
			button1.Style = buttonStyle7;
			button1.TabIndex = 26;
			button1.Text = "Product list as HTML";
			// Because Dock is Bottom, the layout engine places the divider regardless of Location.
			// The given (0, 299) and 340 by 5 already match the docked result. Its height of 5
			// equals dividerStyle.Size.
			divider1.Dock = DockStyle.Bottom;
			divider1.Location = new Point(0, 299);
			divider1.Name = "divider1";
			divider1.Size = new Size(340, 5);
			dividerStyle.FadeColor = Color.RoyalBlue;
			dividerStyle.Fading = DividerFading.None;
			dividerStyle.LineColor = Color.FromArgb(134, 114, 90);
			dividerStyle.Size = 5;
			divider1.Style = dividerStyle;
			divider1.TabIndex = 24;
			divider1.TabStop = false;
			header1.BackColor = Color.Transparent;
			// The header docks to the top at 32 high. The first row of fields starts at y 44,
			// which leaves a 12-pixel gap below it.
			header1.Dock = DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = ContentAlignment.MiddleLeft;
			header1.Location = new Point(0, 0);
			header1.Name = "header1";
			header1.Size = new Size(340, 32);
			headerStyle3.BackColor = Color.FromArgb(189, 162, 128);
			headerBorderStyle3.LineColor = Color.FromArgb(134, 114, 90);
			// Only the bottom border gets a nonzero width (5). The left, right and top border
			// styles are set with width 0 alongside their colours.
			headerBorderStyle3.Width = 5;
			headerStyle3.BorderBottom = headerBorderStyle3;
			headerBorderStyle4.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle4.LineColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle4.Width = 0;
			headerStyle3.BorderLeft = headerBorderStyle4;
			headerBorderStyle5.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle5.LineColor = Color.FromArgb(158, 190, 245);
			headerBorderStyle5.Width = 0;
			headerStyle3.BorderRight = headerBorderStyle5;
			headerBorderStyle6.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle6.LineColor = Color.FromArgb(158, 190, 245);
			headerBorderStyle6.Width = 0;
			headerStyle3.BorderTop = headerBorderStyle6;
			headerStyle3.FillStyle = FillStyle.Filled;
			// The header font is built from a family, size, bold style, point unit and a byte
			// character-set argument. It is the only font here that differs from the 8.25-point
			// font used everywhere else.
			headerStyle3.Font = new Font("Verdana", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
			header1.Style = headerStyle3;
			header1.TabIndex = 22;
			header1.Text = "Products";
			header1.TextAlign = ContentAlignment.MiddleLeft;
			// The check box shares the Product ID row at y 44. At x 240 with width 88 it ends at
			// 328, and CheckAlign.MiddleRight puts the box after its text.
			checkBoxDiscontinued.CheckAlign = ContentAlignment.MiddleRight;
			checkBoxDiscontinued.Description = null;
			checkBoxDiscontinued.Location = new Point(240, 44);
			checkBoxDiscontinued.Name = "checkBoxDiscontinued";
			checkBoxDiscontinued.Size = new Size(88, 20);
			checkSignStyle7.BackColor = Color.FromArgb(189, 162, 128);
			checkSignStyle7.BorderColor = Color.FromArgb(134, 114, 90);
			checkSignStyle7.ForeColor = Color.Firebrick;
			checkBoxStyle4.CheckStyle = checkSignStyle7;
			checkBoxLabelStyle4.ForeColor = Color.FromArgb(134, 114, 90);
			checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBoxDiscontinued.Style = checkBoxStyle4;
			checkBoxDiscontinued.TabIndex = 21;
			checkBoxDiscontinued.Text = "Discontinued:";
			button2.Description = null;
			button2.DialogResult = DialogResult.None;
			// button2 sits 32 pixels above button1 (232 against 264) but gets the later TabIndex,
			// 27 against 26, so tabbing reaches the lower button first.
			button2.Location = new Point(204, 232);
			button2.Name = "button2";
			button2.Size = new Size(120, 24);
			buttonStyle6.BackColor = Color.White;
			buttonStyle6.BorderColor = Color.Gray;
			buttonStyle6.FadeColor = Color.Silver;
			buttonStyle6.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonStyle6.Theme = ButtonTheme.Rounded;
			button2.Style = buttonStyle6;
			button2.TabIndex = 27;
			button2.Text = "Preview product list";
			// By this point every component is sited in the host, styled and parented to the
			// panel. Only containerPanel1 is returned, as a Control, and it carries the whole
			// tree.
			return containerPanel1;
		}
	}
}
