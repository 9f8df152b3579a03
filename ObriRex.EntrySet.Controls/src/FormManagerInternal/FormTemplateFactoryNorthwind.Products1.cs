/*
 * Builds a complete Products data-entry layout on a design surface and hands back its outer panel.
 * Every control is made through IDesignerHost.CreateComponent, so each becomes a component of the
 * designer's container, under a name from FormTemplateFactory.GenerateNewName. The nine labels
 * come first because each field below links back to one of them through a StickyLabel. The panel,
 * fields, buttons, header and check box are then configured one at a time. The closing block adds
 * all 22 children to the panel, which is returned unparented for the caller to place.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	///Factory used to create EntrySet templates.
	/// </summary>
	[DesignTimeVisibleAttribute(false), ToolboxItemAttribute(false)]
	internal class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Called by dynamic form generator to create child controls
		/// </summary>
		public static Control CreateProducts1Controls ( IDesignerHost designerHost, IReferenceService referenceService )
		{

			// create child control label: labelProductId
      Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductID",designerHost, referenceService)) as Label;
			// Every control is built the same way: CreateComponent with the type and a generated
			// name, then plain property assignments. The Name property is then set to the literal
			// base string that was handed to GenerateNewName.
			label1.BackColor = System.Drawing.Color.Transparent;
			// DarkOrange marks the Product ID row: the same colour is the border of the read-only
			// editBoxProductID, while every other label uses DimGray.
			label1.ForeColor = System.Drawing.Color.DarkOrange;
			// Each label spans from its own X to the right edge of its paired field, with text
			// aligned MiddleRight. Here 38 + 132 = 170, which equals editBoxProductID's 100 + 70.
			// The label is 21 high against the field's 20, and both start at Y 36.
			label1.Location = new System.Drawing.Point(38, 36);
			label1.Name = "labelProductID";
			label1.Size = new System.Drawing.Size(132, 21);
      // Each label gets its own new LabelStyle rather than sharing one. The style repeats the
      // control's ForeColor and fixes the font at Microsoft Sans Serif 8.25 with a rectangular
      // shape.
      LabelStyle style1 = new LabelStyle();
      ((LabelStyle)(style1)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style1)).ForeColor = System.Drawing.Color.DarkOrange;
      ((LabelStyle)(style1)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label1.Style = style1;
			// Label tab indexes run from 10 to 19 and are set with TabStop false. label1's 10 and
			// label2's 11 equal the TabIndex values later given to button2 and button1.
			label1.TabIndex = 10;
			label1.TabStop = false;
			label1.Text = "Product ID:";
			label1.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelProductName
      Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductName",designerHost, referenceService)) as Label;
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.ForeColor = System.Drawing.Color.DimGray;
			// label2 ends at 21 + 298 = 319, matching the right edge of editBoxProductName (100 +
			// 219) on row Y 60.
			label2.Location = new System.Drawing.Point(21, 60);
			label2.Name = "labelProductName";
			label2.Size = new System.Drawing.Size(298, 21);
      LabelStyle style2 = new LabelStyle();
      ((LabelStyle)(style2)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style2)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style2)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label2.Style = style2;
			label2.TabIndex = 11;
			label2.TabStop = false;
			label2.Text = "Product Name:";
			label2.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelSupplier
      Label label3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplier",designerHost, referenceService)) as Label;
			label3.BackColor = System.Drawing.Color.Transparent;
			label3.ForeColor = System.Drawing.Color.DimGray;
			// label3 ends at 51 + 268 = 319, the right edge of comboBoxSupplier (100 + 219) on row
			// Y 84.
			label3.Location = new System.Drawing.Point(51, 84);
			label3.Name = "labelSupplier";
			label3.Size = new System.Drawing.Size(268, 21);
      LabelStyle style3 = new LabelStyle();
      ((LabelStyle)(style3)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style3)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style3)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label3.Style = style3;
			label3.TabIndex = 18;
			label3.TabStop = false;
			label3.Text = "Supplier:";
			label3.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelCategory
      Label label4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory",designerHost, referenceService)) as Label;
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.ForeColor = System.Drawing.Color.DimGray;
			// label4 ends at 47 + 221 = 268, the right edge of comboBoxCategory (100 + 168) on row
			// Y 108.
			label4.Location = new System.Drawing.Point(47, 108);
			label4.Name = "labelCategory";
			label4.Size = new System.Drawing.Size(221, 21);
      LabelStyle style4 = new LabelStyle();
      ((LabelStyle)(style4)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style4)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style4)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label4.Style = style4;
			label4.TabIndex = 19;
			label4.TabStop = false;
			label4.Text = "Category:";
			label4.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelUnitPrice
      Label label5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitPrice",designerHost, referenceService)) as Label;
			label5.BackColor = System.Drawing.Color.Transparent;
			label5.ForeColor = System.Drawing.Color.DimGray;
			// label5 sits on row Y 156 and ends at 43 + 127 = 170, matching editBoxUnitPrice at
			// 100 + 70.
			label5.Location = new System.Drawing.Point(43, 156);
			label5.Name = "labelUnitPrice";
			label5.Size = new System.Drawing.Size(127, 21);
      LabelStyle style5 = new LabelStyle();
      ((LabelStyle)(style5)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style5)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style5)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label5.Style = style5;
			label5.TabIndex = 14;
			label5.TabStop = false;
			label5.Text = "Unit Price:";
			label5.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelUnitsInStock
      Label label6 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsInStock",designerHost, referenceService)) as Label;
			label6.BackColor = System.Drawing.Color.Transparent;
			label6.ForeColor = System.Drawing.Color.DimGray;
			// label6 ends at 22 + 148 = 170 on row Y 180, the row of editBoxUnitsInStock.
			label6.Location = new System.Drawing.Point(22, 180);
			label6.Name = "labelUnitsInStock";
			label6.Size = new System.Drawing.Size(148, 21);
      LabelStyle style6 = new LabelStyle();
      ((LabelStyle)(style6)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style6)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style6)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label6.Style = style6;
			label6.TabIndex = 15;
			label6.TabStop = false;
			label6.Text = "Units In Stock:";
			label6.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelQuantityPerUnit
      Label label7 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelQuantityPerUnit",designerHost, referenceService)) as Label;
			label7.BackColor = System.Drawing.Color.Transparent;
			label7.ForeColor = System.Drawing.Color.DimGray;
			// label7 is created after label5 and label6 but sits above them at Y 132. It ends at 9
			// + 259 = 268, the right edge of editBoxQuantityPerUnit (100 + 168).
			label7.Location = new System.Drawing.Point(9, 132);
			label7.Name = "labelQuantityPerUnit";
			label7.Size = new System.Drawing.Size(259, 21);
      LabelStyle style7 = new LabelStyle();
      ((LabelStyle)(style7)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style7)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style7)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label7.Style = style7;
			label7.TabIndex = 13;
			label7.TabStop = false;
			label7.Text = "Quantity Per Unit:";
			label7.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelUnitsOnOrder
      Label label8 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsOnOrder",designerHost, referenceService)) as Label;
			label8.BackColor = System.Drawing.Color.Transparent;
			label8.ForeColor = System.Drawing.Color.DimGray;
			// label8 belongs to row Y 204 and ends at 19 + 151 = 170. Its field is the one named
			// editBox6.
			label8.Location = new System.Drawing.Point(19, 204);
			label8.Name = "labelUnitsOnOrder";
			label8.Size = new System.Drawing.Size(151, 21);
      LabelStyle style8 = new LabelStyle();
      ((LabelStyle)(style8)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style8)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style8)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label8.Style = style8;
			label8.TabIndex = 16;
			label8.TabStop = false;
			label8.Text = "Units On Order:";
			label8.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control label: labelReorderLevel
      Label label9 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReorderLevel",designerHost, referenceService)) as Label;
			label9.BackColor = System.Drawing.Color.Transparent;
			label9.ForeColor = System.Drawing.Color.DimGray;
			// label9 is the last row, Y 228, ending at 22 + 148 = 170 like the other short-field
			// labels.
			label9.Location = new System.Drawing.Point(22, 228);
			label9.Name = "labelReorderLevel";
			label9.Size = new System.Drawing.Size(148, 21);
      LabelStyle style9 = new LabelStyle();
      ((LabelStyle)(style9)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      ((LabelStyle)(style9)).ForeColor = System.Drawing.Color.DimGray;
      ((LabelStyle)(style9)).Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
      label9.Style = style9;
			label9.TabIndex = 17;
			label9.TabStop = false;
			label9.Text = "Reorder Level:";
			label9.TextAlign =  System.Drawing.ContentAlignment.MiddleRight;
			// create child control container panel
      ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1",designerHost, referenceService)) as ContainerPanel;
      // All four ContainerPanelBorder flags are combined, so the panel is bordered on every side.
      containerPanel1.Border = ((ContainerPanelBorder)(((ContainerPanelBorder.Left | ContainerPanelBorder.Right|ContainerPanelBorder.Top) | ContainerPanelBorder.Bottom)));
			// At 332 by 260, the panel holds the lowest label (228 + 21 = 249) and button1 (224 +
			// 24 = 248) inside its height. The header docked at its top is given the same width of
			// 332.
			containerPanel1.Location = new System.Drawing.Point(12, 12);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new System.Drawing.Size(332, 260);
      // style10 is created and assigned with no properties changed.
      ContainerPanelStyle style10 = new ContainerPanelStyle();
      containerPanel1.Style = style10;
			containerPanel1.TabIndex = 1;
			// create child control edit box: editBoxReorderLevel
      EditBox editBoxReorderLevel = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxReorderLevel",designerHost, referenceService)) as EditBox;
			// Description is null and HintText is the empty string for every edit box here. Combo
			// boxes and buttons set only Description.
			editBoxReorderLevel.Description = null;
			editBoxReorderLevel.HintText = "";
      // The left and right marks each get their own Mark and their own MarkStyle, and Style is the
      // only property set on them. Every field below repeats this pair with fresh objects.
      Mark leftMark1 = new Mark();
      MarkStyle leftMarkStyle1 = new MarkStyle();
      ((Mark)(leftMark1)).Style = leftMarkStyle1;
      editBoxReorderLevel.LeftMark = leftMark1;
			// All fields share the left column X 100, and each takes the Y of its label, here 228
			// for label9.
			editBoxReorderLevel.Location = new System.Drawing.Point(100, 228);
			editBoxReorderLevel.Name = "editBoxReorderLevel";
      Mark rightMark1 = new Mark();
      MarkStyle rightMarkStyle1 = new MarkStyle();
      ((Mark)(rightMark1)).Style = rightMarkStyle1;
      editBoxReorderLevel.RightMark = rightMark1;
			editBoxReorderLevel.Size = new System.Drawing.Size(70, 20);
      // The StickyLabel refers to label9, which must already exist at this point. That is why all
      // labels are built before any field, and reordering the blocks would not compile.
      StickyLabel stickyLabel1 = new StickyLabel();
      ((StickyLabel)(stickyLabel1)).LabelControl = label9;
      editBoxReorderLevel.StickyLabel = stickyLabel1;
      EditBoxStyle style11 = new EditBoxStyle();
      ((EditBoxStyle)(style11)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      editBoxReorderLevel.Style = style11;
			// Field tab indexes follow the rows from top to bottom: Product ID 0, Product Name 1,
			// Supplier 2, Category 3, Quantity Per Unit 4, Unit Price 5, Units In Stock 6,
			// editBox6 7, Reorder Level 8.
			editBoxReorderLevel.TabIndex = 8;
			// Right alignment is set on four fields only: Reorder Level, editBox6, Units In Stock
			// and Unit Price. Quantity Per Unit, Product Name and Product ID keep the default
			// alignment.
			editBoxReorderLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// create child control edit box: editBox6
      EditBox editBox6 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox6",designerHost, referenceService)) as EditBox;
			// editBox6 is the field paired with label8 on row Y 204. Its base name is used as it
			// stands both for GenerateNewName and for Name.
			editBox6.Description = null;
			editBox6.HintText = "";
      Mark leftMark2 = new Mark();
      MarkStyle leftMarkStyle2 = new MarkStyle();
      ((Mark)(leftMark2)).Style = leftMarkStyle2;
      editBox6.LeftMark = leftMark2;
			editBox6.Location = new System.Drawing.Point(100, 204);
			editBox6.Name = "editBox6";
      Mark rightMark2 = new Mark();
      MarkStyle rightMarkStyle2 = new MarkStyle();
      ((Mark)(rightMark2)).Style = rightMarkStyle2;
      editBox6.RightMark = rightMark2;
			// The short fields are 70 wide, so they end at X 170, where their labels also end.
			editBox6.Size = new System.Drawing.Size(70, 20);
      StickyLabel stickyLabel2 = new StickyLabel();
      ((StickyLabel)(stickyLabel2)).LabelControl = label8;
      editBox6.StickyLabel = stickyLabel2;
      EditBoxStyle style12 = new EditBoxStyle();
      ((EditBoxStyle)(style12)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      editBox6.Style = style12;
			// TabIndex 7 places this field between Units In Stock (6) and Reorder Level (8),
			// matching its Y of 204.
			editBox6.TabIndex = 7;
			editBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// create child control edit box: editBoxUnitsInStock
      EditBox editBoxUnitsInStock = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitsInStock",designerHost, referenceService)) as EditBox;
			editBoxUnitsInStock.Description = null;
			editBoxUnitsInStock.HintText = "";
      Mark leftMark3 = new Mark();
      MarkStyle leftMarkStyle3 = new MarkStyle();
      ((Mark)(leftMark3)).Style = leftMarkStyle3;
      editBoxUnitsInStock.LeftMark = leftMark3;
			// Row Y 180 pairs this field with label6 through the StickyLabel below.
			editBoxUnitsInStock.Location = new System.Drawing.Point(100, 180);
			editBoxUnitsInStock.Name = "editBoxUnitsInStock";
      Mark rightMark3 = new Mark();
      MarkStyle rightMarkStyle3 = new MarkStyle();
      ((Mark)(rightMark3)).Style = rightMarkStyle3;
      editBoxUnitsInStock.RightMark = rightMark3;
			editBoxUnitsInStock.Size = new System.Drawing.Size(70, 20);
      StickyLabel stickyLabel3 = new StickyLabel();
      ((StickyLabel)(stickyLabel3)).LabelControl = label6;
      editBoxUnitsInStock.StickyLabel = stickyLabel3;
      EditBoxStyle style13 = new EditBoxStyle();
      ((EditBoxStyle)(style13)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      editBoxUnitsInStock.Style = style13;
			editBoxUnitsInStock.TabIndex = 6;
			editBoxUnitsInStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// create child control edit box: editBoxUnitPrice
      EditBox editBoxUnitPrice = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitPrice",designerHost, referenceService)) as EditBox;
			editBoxUnitPrice.Description = null;
			editBoxUnitPrice.HintText = "";
      Mark leftMark4 = new Mark();
      MarkStyle leftMarkStyle4 = new MarkStyle();
      ((Mark)(leftMark4)).Style = leftMarkStyle4;
      editBoxUnitPrice.LeftMark = leftMark4;
			// Row Y 156 pairs this field with label5.
			editBoxUnitPrice.Location = new System.Drawing.Point(100, 156);
			editBoxUnitPrice.Name = "editBoxUnitPrice";
      Mark rightMark4 = new Mark();
      MarkStyle rightMarkStyle4 = new MarkStyle();
      ((Mark)(rightMark4)).Style = rightMarkStyle4;
      editBoxUnitPrice.RightMark = rightMark4;
			editBoxUnitPrice.Size = new System.Drawing.Size(70, 20);
      StickyLabel stickyLabel4 = new StickyLabel();
      ((StickyLabel)(stickyLabel4)).LabelControl = label5;
      editBoxUnitPrice.StickyLabel = stickyLabel4;
      EditBoxStyle style14 = new EditBoxStyle();
      ((EditBoxStyle)(style14)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      editBoxUnitPrice.Style = style14;
			editBoxUnitPrice.TabIndex = 5;
			editBoxUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// create child control edit box: editBoxQuantityPerUnit
      EditBox editBoxQuantityPerUnit = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxQuantityPerUnit",designerHost, referenceService)) as EditBox;
			editBoxQuantityPerUnit.Description = null;
			editBoxQuantityPerUnit.HintText = "";
      Mark leftMark5 = new Mark();
      MarkStyle leftMarkStyle5 = new MarkStyle();
      ((Mark)(leftMark5)).Style = leftMarkStyle5;
      editBoxQuantityPerUnit.LeftMark = leftMark5;
			editBoxQuantityPerUnit.Location = new System.Drawing.Point(100, 132);
			editBoxQuantityPerUnit.Name = "editBoxQuantityPerUnit";
      Mark rightMark5 = new Mark();
      MarkStyle rightMarkStyle5 = new MarkStyle();
      ((Mark)(rightMark5)).Style = rightMarkStyle5;
      editBoxQuantityPerUnit.RightMark = rightMark5;
			// A width of 168 puts the right edge at 268, shared with comboBoxCategory and with
			// label7's right edge.
			editBoxQuantityPerUnit.Size = new System.Drawing.Size(168, 20);
      StickyLabel stickyLabel5 = new StickyLabel();
      ((StickyLabel)(stickyLabel5)).LabelControl = label7;
      editBoxQuantityPerUnit.StickyLabel = stickyLabel5;
      EditBoxStyle style15 = new EditBoxStyle();
      ((EditBoxStyle)(style15)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      editBoxQuantityPerUnit.Style = style15;
			// This field leaves TextAlign unset, unlike the four numeric-looking fields that set
			// Right.
			editBoxQuantityPerUnit.TabIndex = 4;
			// create child control comboBoxCategory
      ComboBox comboBoxCategory = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory",designerHost, referenceService)) as ComboBox;
			// Combo boxes set no HintText, only Description, marks, location, size, sticky label
			// and style.
			comboBoxCategory.Description = null;
      Mark leftMark6 = new Mark();
      MarkStyle leftMarkStyle6 = new MarkStyle();
      ((Mark)(leftMark6)).Style = leftMarkStyle6;
      comboBoxCategory.LeftMark = leftMark6;
			comboBoxCategory.Location = new System.Drawing.Point(100, 108);
			comboBoxCategory.Name = "comboBoxCategory";
      Mark rightMark6 = new Mark();
      MarkStyle rightMarkStyle6 = new MarkStyle();
      ((Mark)(rightMark6)).Style = rightMarkStyle6;
      comboBoxCategory.RightMark = rightMark6;
			// The category combo is 168 wide, ending at 268 like Quantity Per Unit below it.
			comboBoxCategory.Size = new System.Drawing.Size(168, 20);
      StickyLabel stickyLabel6 = new StickyLabel();
      ((StickyLabel)(stickyLabel6)).LabelControl = label4;
      comboBoxCategory.StickyLabel = stickyLabel6;
      // ComboBoxStyle, Label, Button, ComboBox and CheckBox resolve to the types in
      // ObriRex.EntrySet.Controls. That namespace encloses this one and is searched before the
      // using directives. System.Windows.Forms.ComboBoxStyle is an enum and has no ListStyle.
      ComboBoxStyle style16 = new ComboBoxStyle();
      // The style tree is built from the inside out: an item style goes into a list style, the
      // list style goes into the combo style, and only then is the combo style assigned. None of
      // the three sets a font, unlike the edit box styles.
      ComboBoxStyleList comboBoxCategoryList = new ComboBoxStyleList();
      ComboBoxStyleListItem comboBoxCategoryListItem = new ComboBoxStyleListItem();
      comboBoxCategoryList.ItemStyle = comboBoxCategoryListItem;
      style16.ListStyle = comboBoxCategoryList;
      comboBoxCategory.Style = style16;
			// TabIndex 3 follows comboBoxSupplier's 2, keeping Supplier before Category in tab
			// order.
			comboBoxCategory.TabIndex = 3;
			// create child control comboBoxSupplier
      ComboBox comboBoxSupplier = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxSupplier",designerHost, referenceService)) as ComboBox;
			comboBoxSupplier.Description = null;
      Mark leftMark7 = new Mark();
      MarkStyle leftMarkStyle7 = new MarkStyle();
      ((Mark)(leftMark7)).Style = leftMarkStyle7;
      comboBoxSupplier.LeftMark = leftMark7;
			comboBoxSupplier.Location = new System.Drawing.Point(100, 84);
			comboBoxSupplier.Name = "comboBoxSupplier";
      Mark rightMark7 = new Mark();
      MarkStyle rightMarkStyle7 = new MarkStyle();
      ((Mark)(rightMark7)).Style = rightMarkStyle7;
      comboBoxSupplier.RightMark = rightMark7;
			// The supplier combo is 219 wide, the same as editBoxProductName, so both end at 319.
			comboBoxSupplier.Size = new System.Drawing.Size(219, 20);
      StickyLabel stickyLabel7 = new StickyLabel();
      ((StickyLabel)(stickyLabel7)).LabelControl = label3;
      comboBoxSupplier.StickyLabel = stickyLabel7;
      // comboBoxSupplier gets its own ComboBoxStyle, list and item objects, built in the same
      // order as the category combo's.
      ComboBoxStyle style17 = new ComboBoxStyle();
      ComboBoxStyleList comboBoxSupplierList = new ComboBoxStyleList();
      ComboBoxStyleListItem comboBoxSupplierListItem = new ComboBoxStyleListItem();
      comboBoxSupplierList.ItemStyle = comboBoxSupplierListItem;
      style17.ListStyle = comboBoxSupplierList;
      comboBoxSupplier.Style = style17;
			// TabIndex 2 places Supplier after Product Name (1) and before Category (3).
			comboBoxSupplier.TabIndex = 2;
			// create child control edit box: editBoxProductName
      EditBox editBoxProductName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductName",designerHost, referenceService)) as EditBox;
			editBoxProductName.Description = null;
			editBoxProductName.HintText = "";
      Mark leftMark8 = new Mark();
      MarkStyle leftMarkStyle8 = new MarkStyle();
      ((Mark)(leftMark8)).Style = leftMarkStyle8;
      editBoxProductName.LeftMark = leftMark8;
			editBoxProductName.Location = new System.Drawing.Point(100, 60);
			editBoxProductName.Name = "editBoxProductName";
      Mark rightMark8 = new Mark();
      MarkStyle rightMarkStyle8 = new MarkStyle();
      ((Mark)(rightMark8)).Style = rightMarkStyle8;
      editBoxProductName.RightMark = rightMark8;
			// Product Name is one of the two widest fields at 219, reaching X 319 on row Y 60.
			editBoxProductName.Size = new System.Drawing.Size(219, 20);
      StickyLabel stickyLabel8 = new StickyLabel();
      ((StickyLabel)(stickyLabel8)).LabelControl = label2;
      editBoxProductName.StickyLabel = stickyLabel8;
      EditBoxStyle style18 = new EditBoxStyle();
      ((EditBoxStyle)(style18)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      editBoxProductName.Style = style18;
			// TabIndex 1 makes this the second field in tab order, after the read-only Product ID.
			editBoxProductName.TabIndex = 1;
			// create child control edit box: editBoxProductID
      EditBox editBoxProductID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductID",designerHost, referenceService)) as EditBox;
			editBoxProductID.Description = null;
			editBoxProductID.HintText = "";
      Mark leftMark9 = new Mark();
      MarkStyle leftMarkStyle9 = new MarkStyle();
      ((Mark)(leftMark9)).Style = leftMarkStyle9;
      editBoxProductID.LeftMark = leftMark9;
			editBoxProductID.Location = new System.Drawing.Point(100, 36);
			editBoxProductID.Name = "editBoxProductID";
      // ReadOnly is set only on this field; every other edit box keeps its default.
      editBoxProductID.ReadOnly = true;
      Mark rightMark9 = new Mark();
      MarkStyle rightMarkStyle9 = new MarkStyle();
      ((Mark)(rightMark9)).Style = rightMarkStyle9;
      editBoxProductID.RightMark = rightMark9;
			// Product ID is a short 70-wide field on the top row, Y 36, sharing that row with
			// checkBoxDiscontinued at X 232.
			editBoxProductID.Size = new System.Drawing.Size(70, 20);
      StickyLabel stickyLabel9 = new StickyLabel();
      ((StickyLabel)(stickyLabel9)).LabelControl = label1;
      editBoxProductID.StickyLabel = stickyLabel9;
      // This style alone sets BackColor NavajoWhite and BorderColor DarkOrange. Together with
      // label1's DarkOrange text, this sets the read-only Product ID row apart.
      EditBoxStyle style19 = new EditBoxStyle();
      ((EditBoxStyle)(style19)).BackColor = System.Drawing.Color.NavajoWhite;
      ((EditBoxStyle)(style19)).BorderColor = System.Drawing.Color.DarkOrange;
      ((EditBoxStyle)(style19)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      editBoxProductID.Style = style19;
			// TabIndex 0 makes the read-only Product ID the first stop in tab order.
			editBoxProductID.TabIndex = 0;
			// create child control button1
      Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1",designerHost, referenceService)) as Button;
			button1.Description = null;
			// Both buttons leave DialogResult at None.
			button1.DialogResult = System.Windows.Forms.DialogResult.None;
			// button1 spans X 200 to 320 and Y 224 to 248. It sits 32 pixels below button2 at Y
			// 192, and both share the right edge 320 with checkBoxDiscontinued.
			button1.Location = new System.Drawing.Point(200, 224);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(120, 24);
      // Both buttons get separate ButtonStyle objects with the same Turquoise fill, Gray border
      // and 8.25 font.
      ButtonStyle style20 = new ButtonStyle();
      ((ButtonStyle)(style20)).BackColor = System.Drawing.Color.Turquoise;
      ((ButtonStyle)(style20)).BorderColor = System.Drawing.Color.Gray;
      ((ButtonStyle)(style20)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      button1.Style = style20;
			// TabIndex 11 follows button2's 10, so the upper button is reached first even though
			// button1 is created earlier.
			button1.TabIndex = 11;
			button1.Text = "Product list as HTML";
			// create child control header1
      Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1",designerHost, referenceService)) as Header;
			header1.BackColor = System.Drawing.Color.Transparent;
			// Dock Top pins the header to the panel's top edge. The Location (0, 0) and width 332
			// given here match the panel's own width.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(332, 24);
      // The header style is assembled from four separate HeaderBorderStyle objects before being
      // assigned.
      HeaderStyle style21 = new HeaderStyle();
      ((HeaderStyle)(style21)).BackColor = System.Drawing.Color.LightSeaGreen;
      HeaderBorderStyle headerBorderStyle1 = new HeaderBorderStyle();
      ((HeaderBorderStyle)(headerBorderStyle1)).Width = 3;
      ((HeaderStyle)(style21)).BorderBottom = headerBorderStyle1;
      HeaderBorderStyle headerBorderStyle2 = new HeaderBorderStyle();
      ((HeaderBorderStyle)(headerBorderStyle2)).FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
      ((HeaderBorderStyle)(headerBorderStyle2)).LineColor =System.Drawing.Color.FromArgb(160, 191, 245);
      ((HeaderBorderStyle)(headerBorderStyle2)).Width = 0;
      ((HeaderStyle)(style21)).BorderLeft = headerBorderStyle2;
      HeaderBorderStyle headerBorderStyle3 = new HeaderBorderStyle();
      ((HeaderBorderStyle)(headerBorderStyle3)).FadeColor =System.Drawing.Color.FromArgb(160, 191, 245);
      ((HeaderBorderStyle)(headerBorderStyle3)).LineColor =System.Drawing.Color.FromArgb(158, 190, 245);
      ((HeaderBorderStyle)(headerBorderStyle3)).Width = 0;
      ((HeaderStyle)(style21)).BorderRight = headerBorderStyle3;
      HeaderBorderStyle headerBorderStyle4 = new HeaderBorderStyle();
      ((HeaderBorderStyle)(headerBorderStyle4)).FadeColor =System.Drawing.Color.FromArgb(160, 191, 245);
      ((HeaderBorderStyle)(headerBorderStyle4)).LineColor =System.Drawing.Color.FromArgb(158, 190, 245);
      ((HeaderBorderStyle)(headerBorderStyle4)).Width = 0;
      ((HeaderStyle)(style21)).BorderTop = headerBorderStyle4;
      ((HeaderStyle)(style21)).FadeColor = System.Drawing.Color.Teal;
      ((HeaderStyle)(style21)).Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
      header1.Style = style21;
			// TabIndex 22 lies above every field, button and label index used here.
			header1.TabIndex = 22;
			header1.Text = "Products";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// create child control check box: checkBoxDiscontinued
      CheckBox checkBoxDiscontinued = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxDiscontinued",designerHost, referenceService)) as CheckBox;
			// CheckAlign MiddleRight places the box on the right of its text. At X 232 with width
			// 88, the control ends at 320, in line with the buttons on the Product ID row.
			checkBoxDiscontinued.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			checkBoxDiscontinued.Description = null;
			checkBoxDiscontinued.Location = new System.Drawing.Point(232, 36);
			checkBoxDiscontinued.Name = "checkBoxDiscontinued";
			checkBoxDiscontinued.Size = new System.Drawing.Size(88, 20);
      CheckBoxStyle style22 = new CheckBoxStyle();
      // The check mark's look is set on a CheckSignStyle nested in the CheckBoxStyle: Turquoise
      // fill, LightSeaGreen border and a DarkOrange sign.
      CheckSignStyle checkboxCheckStyle1 = new CheckSignStyle();
      ((CheckSignStyle)(checkboxCheckStyle1)).BackColor = System.Drawing.Color.Turquoise;
      ((CheckSignStyle)(checkboxCheckStyle1)).BorderColor = System.Drawing.Color.LightSeaGreen;
      ((CheckSignStyle)(checkboxCheckStyle1)).ForeColor = System.Drawing.Color.DarkOrange;
      ((CheckBoxStyle)(style22)).CheckStyle = checkboxCheckStyle1;

      // The check box caption is DimGray, the colour used for the plain field labels.
      CheckBoxLabelStyle checkboxLabelStyle1 = new CheckBoxLabelStyle();
      ((CheckBoxLabelStyle)(checkboxLabelStyle1)).ForeColor = System.Drawing.Color.DimGray;
      ((CheckBoxStyle)(style22)).LabelStyle = checkboxLabelStyle1;
			checkBoxDiscontinued.Style = style22;
			// TabIndex 9 follows the last field (8) and comes before button2 (10), even though the
			// check box sits on the top row.
			checkBoxDiscontinued.TabIndex = 9;
			checkBoxDiscontinued.Text = "Discontinued:";
			// create child control button2
			Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2",designerHost, referenceService)) as Button;
			button2.Description = null;
			button2.DialogResult = System.Windows.Forms.DialogResult.None;
			// button2 spans Y 192 to 216, which leaves 8 pixels above button1 at 224.
			button2.Location = new System.Drawing.Point(200, 192);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(120, 24);
      ButtonStyle style23 = new ButtonStyle();
      ((ButtonStyle)(style23)).BackColor = System.Drawing.Color.Turquoise;
      ((ButtonStyle)(style23)).BorderColor = System.Drawing.Color.Gray;
      ((ButtonStyle)(style23)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      button2.Style = style23;
			// TabIndex 10 puts this button before button1 in tab order.
			button2.TabIndex = 10;
			button2.Text = "Preview product list";
			// add child controls to the container panel
			containerPanel1.Controls.Add(editBoxQuantityPerUnit);
			containerPanel1.Controls.Add(editBoxUnitPrice);
			containerPanel1.Controls.Add(editBoxProductName);
			containerPanel1.Controls.Add(comboBoxSupplier);
			containerPanel1.Controls.Add(comboBoxCategory);
			containerPanel1.Controls.Add(editBoxUnitsInStock);
			containerPanel1.Controls.Add(editBoxReorderLevel);
			containerPanel1.Controls.Add(editBox6);
			containerPanel1.Controls.Add(editBoxProductID);
			containerPanel1.Controls.Add(button1);
			containerPanel1.Controls.Add(label9);
			containerPanel1.Controls.Add(label8);
			containerPanel1.Controls.Add(label7);
			containerPanel1.Controls.Add(label6);
			containerPanel1.Controls.Add(label5);
			containerPanel1.Controls.Add(label4);
			containerPanel1.Controls.Add(label3);
			containerPanel1.Controls.Add(label2);
			containerPanel1.Controls.Add(label1);
			containerPanel1.Controls.Add(header1);
			containerPanel1.Controls.Add(checkBoxDiscontinued);
			containerPanel1.Controls.Add(button2);
			// The panel is returned without a parent. The caller receives the whole layout as this
			// one container, already sited in the designer's container.
			return containerPanel1;
		}

	} // class FormTemplateFactoryNorthwind
} // namespace ObriRex.EntrySet.Controls.FormManagerInternal
