/*
 * Builds a ready-made product entry panel inside a forms designer. The panel is a bordered
 * container with a docked header, nine caption labels, seven edit boxes, two combo boxes, a check
 * box and two buttons. Every control is created through the designer host, so each one is sited
 * and named on the design surface. The style, mark and sticky-label objects are plain instances
 * made with new and attached to the controls afterwards. The single method first allocates all
 * helper objects, then creates the components, adds them to the panel, and sets up each control in
 * turn. It returns the panel, which by then holds every other control as a child.
 */
namespace ObriRex.EntrySet.Controls.FormManagerInternal {
 internal partial class FormTemplateFactoryNorthwind {
  /// <summary>
  /// Takes the designer host that will own the new components and the reference service that is
  /// passed along with each base name to GenerateNewName. Only the container panel is returned. The
  /// caller reaches the other controls through the panel's Controls collection, because no other
  /// reference to them leaves the method.
  /// </summary>
  public static System.Windows.Forms.Control CreateProducts3Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService) {
   // Each styled object gets its own style instance, even where the settings are identical. The
   // nine label styles are therefore separate objects rather than one shared style. None of these
   // helper objects go through the designer host.
   LabelStyle labelStyle1 = new LabelStyle();
   LabelStyle labelStyle2 = new LabelStyle();
   LabelStyle labelStyle3 = new LabelStyle();
   LabelStyle labelStyle4 = new LabelStyle();
   LabelStyle labelStyle5 = new LabelStyle();
   LabelStyle labelStyle6 = new LabelStyle();
   LabelStyle labelStyle7 = new LabelStyle();
   LabelStyle labelStyle8 = new LabelStyle();
   LabelStyle labelStyle9 = new LabelStyle();
   ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
   // Each editor gets a pair of marks, one for LeftMark and one for RightMark, and each mark gets
   // its own default MarkStyle. The pattern repeats for all nine editors, with a StickyLabel and
   // an edit-box or combo-box style after each pair.
   ObriRex.EntrySet.Controls.Mark mark1 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle1 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark2 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle2 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel1 = new ObriRex.EntrySet.Controls.StickyLabel();
   EditBoxStyle editBoxStyle1 = new EditBoxStyle();
   ObriRex.EntrySet.Controls.Mark mark3 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle3 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark4 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle4 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel2 = new ObriRex.EntrySet.Controls.StickyLabel();
   EditBoxStyle editBoxStyle2 = new EditBoxStyle();
   ObriRex.EntrySet.Controls.Mark mark5 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle5 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark6 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle6 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel3 = new ObriRex.EntrySet.Controls.StickyLabel();
   ComboBoxStyle comboBoxStyle1 = new ComboBoxStyle();
   // A combo box style needs two more nested objects, a list style and the item style it holds.
   // They are wired together when the combo box is set up.
   ComboBoxStyleList comboBoxStyleList1 = new ComboBoxStyleList();
   ComboBoxStyleListItem comboBoxStyleListItem1 = new ComboBoxStyleListItem();
   ObriRex.EntrySet.Controls.Mark mark7 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle7 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark8 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle8 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel4 = new ObriRex.EntrySet.Controls.StickyLabel();
   ComboBoxStyle comboBoxStyle2 = new ComboBoxStyle();
   ComboBoxStyleList comboBoxStyleList2 = new ComboBoxStyleList();
   ComboBoxStyleListItem comboBoxStyleListItem2 = new ComboBoxStyleListItem();
   ObriRex.EntrySet.Controls.Mark mark9 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle9 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark10 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle10 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel5 = new ObriRex.EntrySet.Controls.StickyLabel();
   EditBoxStyle editBoxStyle3 = new EditBoxStyle();
   ObriRex.EntrySet.Controls.Mark mark11 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle11 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark12 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle12 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel6 = new ObriRex.EntrySet.Controls.StickyLabel();
   EditBoxStyle editBoxStyle4 = new EditBoxStyle();
   ObriRex.EntrySet.Controls.Mark mark13 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle13 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark14 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle14 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel7 = new ObriRex.EntrySet.Controls.StickyLabel();
   EditBoxStyle editBoxStyle5 = new EditBoxStyle();
   ObriRex.EntrySet.Controls.Mark mark15 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle15 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark16 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle16 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel8 = new ObriRex.EntrySet.Controls.StickyLabel();
   EditBoxStyle editBoxStyle6 = new EditBoxStyle();
   ObriRex.EntrySet.Controls.Mark mark17 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle17 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.Mark mark18 = new ObriRex.EntrySet.Controls.Mark();
   ObriRex.EntrySet.Controls.MarkStyle markStyle18 = new ObriRex.EntrySet.Controls.MarkStyle();
   ObriRex.EntrySet.Controls.StickyLabel stickyLabel9 = new ObriRex.EntrySet.Controls.StickyLabel();
   EditBoxStyle editBoxStyle7 = new EditBoxStyle();
   // The header uses one style plus four border styles, one for each side; all four are attached
   // to the header style further down.
   HeaderStyle headerStyle1 = new HeaderStyle();
   HeaderBorderStyle headerBorderStyle1 = new HeaderBorderStyle();
   HeaderBorderStyle headerBorderStyle2 = new HeaderBorderStyle();
   HeaderBorderStyle headerBorderStyle3 = new HeaderBorderStyle();
   HeaderBorderStyle headerBorderStyle4 = new HeaderBorderStyle();
   ButtonStyle buttonStyle1 = new ButtonStyle();
   CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
   // The check box style is split in the same way, into a style for the check sign and a style for
   // its caption.
   CheckSignStyle checkSignStyle1 = new CheckSignStyle();
   CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
   ButtonStyle buttonStyle2 = new ButtonStyle();
   // IDesignerHost.CreateComponent creates each control and adds it to the designer's container
   // under the name that GenerateNewName builds from the given base. The as cast yields null
   // instead of throwing if the created object is not of the requested type.
   ObriRex.EntrySet.Controls.Label labelProductID = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelProductID", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelProductName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelProductName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelSupplier = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSupplier", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelCategory = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelUnitPrice = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelUnitPrice", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelUnitsInStock = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelUnitsInStock", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelQuantityPerUnit = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelQuantityPerUnit", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelUnitsOnOrder = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelUnitsOnOrder", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   ObriRex.EntrySet.Controls.Label labelReorderLevel = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelReorderLevel", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
   // The panel is created after the labels and before the editors. The order of creation has no
   // effect on layout; layout is decided by the Location values set later.
   ObriRex.EntrySet.Controls.ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ContainerPanel;
   ObriRex.EntrySet.Controls.EditBox editBoxReorderLevel = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxReorderLevel", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
   // The base name passed here is editBox6, not the variable's name, and the same literal is later
   // assigned to Name. The two buttons below follow the same pattern with button1 and button2.
   ObriRex.EntrySet.Controls.EditBox editBoxUnitsOnOrder = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBox6", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
   ObriRex.EntrySet.Controls.EditBox editBoxUnitsInStock = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitsInStock", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
   ObriRex.EntrySet.Controls.EditBox editBoxUnitPrice = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitPrice", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
   ObriRex.EntrySet.Controls.EditBox editBoxQuantityPerUnit = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxQuantityPerUnit", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
   ObriRex.EntrySet.Controls.ComboBox comboBoxCategory = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
   ObriRex.EntrySet.Controls.ComboBox comboBoxSupplier = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxSupplier", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
   ObriRex.EntrySet.Controls.EditBox editBoxProductName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxProductName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
   ObriRex.EntrySet.Controls.EditBox editBoxProductID = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxProductID", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
   ObriRex.EntrySet.Controls.Button buttonFormList = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Button;
   ObriRex.EntrySet.Controls.Header header1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Header;
   ObriRex.EntrySet.Controls.CheckBox checkBoxDiscontinued = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBoxDiscontinued", designerHost, referenceService)) as ObriRex.EntrySet.Controls.CheckBox;
   ObriRex.EntrySet.Controls.Button buttonPreviewHtml = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Button;
   // labelReorderLevel
   labelReorderLevel.BackColor = System.Drawing.Color.Transparent;
   labelReorderLevel.ForeColor = System.Drawing.Color.White;
   // Rows are 24 pixels apart, starting at y = 28 just below the 20-pixel docked header. From
   // product ID down to reorder level they sit at 28, 52, 76, 100, 124, 148, 172, 196 and 220.
   labelReorderLevel.Location = new System.Drawing.Point(26, 220);
   // Name is set to the same literal that was passed to GenerateNewName; the generated name itself
   // is not kept in a variable.
   labelReorderLevel.Name = "labelReorderLevel";
   labelReorderLevel.Size = new System.Drawing.Size(148, 20);
   // Eight of the nine label styles use this same blue background, white text and font. Only the
   // product ID label style differs.
   labelStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle1.ForeColor = System.Drawing.Color.White;
   // RoundedRight gives the label background a rounded right end. That end falls under the editor
   // that covers the right part of the label.
   labelStyle1.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelReorderLevel.Style = labelStyle1;
   // Labels carry tab indices between 10 and 19, but TabStop is false, so the tab key passes over
   // them.
   labelReorderLevel.TabIndex = 17;
   labelReorderLevel.TabStop = false;
   labelReorderLevel.Text = "Reorder Level:";
   labelReorderLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelUnitsOnOrder
   labelUnitsOnOrder.BackColor = System.Drawing.Color.Transparent;
   labelUnitsOnOrder.ForeColor = System.Drawing.Color.White;
   // This label starts three pixels further left than its neighbours and is three pixels wider. 23
   // + 151 = 174 keeps the same right edge as the rows above and below it.
   labelUnitsOnOrder.Location = new System.Drawing.Point(23, 196);
   labelUnitsOnOrder.Name = "labelUnitsOnOrder";
   labelUnitsOnOrder.Size = new System.Drawing.Size(151, 20);
   labelStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle2.ForeColor = System.Drawing.Color.White;
   labelStyle2.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelUnitsOnOrder.Style = labelStyle2;
   labelUnitsOnOrder.TabIndex = 16;
   labelUnitsOnOrder.TabStop = false;
   labelUnitsOnOrder.Text = "Units On Order:";
   labelUnitsOnOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelUnitsInStock
   labelUnitsInStock.BackColor = System.Drawing.Color.Transparent;
   labelUnitsInStock.ForeColor = System.Drawing.Color.White;
   labelUnitsInStock.Location = new System.Drawing.Point(26, 172);
   labelUnitsInStock.Name = "labelUnitsInStock";
   labelUnitsInStock.Size = new System.Drawing.Size(148, 20);
   labelStyle3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle3.ForeColor = System.Drawing.Color.White;
   labelStyle3.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelUnitsInStock.Style = labelStyle3;
   labelUnitsInStock.TabIndex = 15;
   labelUnitsInStock.TabStop = false;
   labelUnitsInStock.Text = "Units In Stock:";
   labelUnitsInStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelUnitPrice
   labelUnitPrice.BackColor = System.Drawing.Color.Transparent;
   labelUnitPrice.ForeColor = System.Drawing.Color.White;
   // 47 + 127 = 174, the same right edge as the unit price box. The part left of the editor at x =
   // 104 is 57 pixels wide, which holds the left-aligned caption.
   labelUnitPrice.Location = new System.Drawing.Point(47, 148);
   labelUnitPrice.Name = "labelUnitPrice";
   labelUnitPrice.Size = new System.Drawing.Size(127, 20);
   labelStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle4.ForeColor = System.Drawing.Color.White;
   labelStyle4.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelUnitPrice.Style = labelStyle4;
   labelUnitPrice.TabIndex = 14;
   labelUnitPrice.TabStop = false;
   labelUnitPrice.Text = "Unit Price:";
   labelUnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelQuantityPerUnit
   labelQuantityPerUnit.BackColor = System.Drawing.Color.Transparent;
   labelQuantityPerUnit.ForeColor = System.Drawing.Color.White;
   // 13 + 259 = 272 matches the quantity-per-unit box at 104 + 168. This is the widest caption
   // area in the 272-pixel group.
   labelQuantityPerUnit.Location = new System.Drawing.Point(13, 124);
   labelQuantityPerUnit.Name = "labelQuantityPerUnit";
   labelQuantityPerUnit.Size = new System.Drawing.Size(259, 20);
   labelStyle5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle5.ForeColor = System.Drawing.Color.White;
   labelStyle5.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelQuantityPerUnit.Style = labelStyle5;
   labelQuantityPerUnit.TabIndex = 13;
   labelQuantityPerUnit.TabStop = false;
   labelQuantityPerUnit.Text = "Quantity Per Unit:";
   labelQuantityPerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelCategory
   labelCategory.BackColor = System.Drawing.Color.Transparent;
   labelCategory.ForeColor = System.Drawing.Color.White;
   // 51 + 221 = 272, the right edge of the category combo box, which is also 168 wide starting at
   // 104.
   labelCategory.Location = new System.Drawing.Point(51, 100);
   labelCategory.Name = "labelCategory";
   labelCategory.Size = new System.Drawing.Size(221, 20);
   labelStyle6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle6.ForeColor = System.Drawing.Color.White;
   labelStyle6.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelCategory.Style = labelStyle6;
   labelCategory.TabIndex = 19;
   labelCategory.TabStop = false;
   labelCategory.Text = "Category:";
   labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelSupplier
   labelSupplier.BackColor = System.Drawing.Color.Transparent;
   labelSupplier.ForeColor = System.Drawing.Color.White;
   // 55 + 268 = 323 matches the supplier combo box at 104 + 219, the widest editors on the panel.
   labelSupplier.Location = new System.Drawing.Point(55, 76);
   labelSupplier.Name = "labelSupplier";
   labelSupplier.Size = new System.Drawing.Size(268, 20);
   labelStyle7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle7.ForeColor = System.Drawing.Color.White;
   labelStyle7.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelSupplier.Style = labelStyle7;
   labelSupplier.TabIndex = 18;
   labelSupplier.TabStop = false;
   labelSupplier.Text = "Supplier:";
   labelSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelProductName
   labelProductName.BackColor = System.Drawing.Color.Transparent;
   labelProductName.ForeColor = System.Drawing.Color.White;
   // 25 + 298 = 323, the same right edge as the product name box.
   labelProductName.Location = new System.Drawing.Point(25, 52);
   labelProductName.Name = "labelProductName";
   labelProductName.Size = new System.Drawing.Size(298, 20);
   labelStyle8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
   labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle8.ForeColor = System.Drawing.Color.White;
   labelStyle8.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelProductName.Style = labelStyle8;
   labelProductName.TabIndex = 11;
   labelProductName.TabStop = false;
   labelProductName.Text = "Product Name:";
   labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // labelProductID
   labelProductID.BackColor = System.Drawing.Color.Transparent;
   labelProductID.ForeColor = System.Drawing.Color.White;
   labelProductID.Location = new System.Drawing.Point(42, 28);
   labelProductID.Name = "labelProductID";
   labelProductID.Size = new System.Drawing.Size(132, 20);
   // This is the only label style with a different colour, RGB 210, 130, 77. It is the same value
   // used for the product ID edit box border, so the read-only ID row has its own colour scheme.
   labelStyle9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(130)), ((System.Byte)(77)));
   labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   labelStyle9.ForeColor = System.Drawing.Color.White;
   labelStyle9.Shape = ObriRex.EntrySet.Controls.Shape.RoundedRight;
   labelProductID.Style = labelStyle9;
   labelProductID.TabIndex = 10;
   labelProductID.TabStop = false;
   labelProductID.Text = "Product ID:";
   labelProductID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // containerPanel1
   containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
   // All children are added before any of them is configured, so every later property set acts on
   // a control that is already parented. WinForms puts each newly added control at the back of the
   // z-order. The editors, header and buttons added first are therefore drawn in front of the
   // labels added after them, and each editor covers the right part of its wider label.
   containerPanel1.Controls.Add(comboBoxSupplier);
   containerPanel1.Controls.Add(editBoxUnitPrice);
   containerPanel1.Controls.Add(editBoxUnitsOnOrder);
   containerPanel1.Controls.Add(editBoxUnitsInStock);
   containerPanel1.Controls.Add(comboBoxCategory);
   containerPanel1.Controls.Add(editBoxProductName);
   containerPanel1.Controls.Add(editBoxReorderLevel);
   containerPanel1.Controls.Add(editBoxQuantityPerUnit);
   containerPanel1.Controls.Add(editBoxProductID);
   // The header is added among the editors. It takes its top position from the Dock setting made
   // later, not from this place in the list.
   containerPanel1.Controls.Add(header1);
   containerPanel1.Controls.Add(buttonFormList);
   containerPanel1.Controls.Add(labelReorderLevel);
   containerPanel1.Controls.Add(labelUnitsOnOrder);
   containerPanel1.Controls.Add(labelQuantityPerUnit);
   containerPanel1.Controls.Add(labelUnitsInStock);
   containerPanel1.Controls.Add(labelUnitPrice);
   containerPanel1.Controls.Add(labelCategory);
   containerPanel1.Controls.Add(labelSupplier);
   containerPanel1.Controls.Add(labelProductName);
   containerPanel1.Controls.Add(labelProductID);
   // The check box and the preview button are added last and sit behind everything else. Neither
   // overlaps another control in the layout below.
   containerPanel1.Controls.Add(checkBoxDiscontinued);
   containerPanel1.Controls.Add(buttonPreviewHtml);
   // The panel is 336 by 252. The 20-pixel header fills the top, the last row ends at 220 + 20 =
   // 240, and that leaves a 12-pixel bottom margin. The rightmost editors end at 323 and the
   // buttons and check box at 324, all inside the 336-pixel width.
   containerPanel1.Location = new System.Drawing.Point(8, 12);
   containerPanel1.Name = "containerPanel1";
   containerPanel1.Size = new System.Drawing.Size(336, 252);
   // The light-blue panel background is set through the style object rather than through a
   // BackColor property on the panel.
   containerPanelStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(226)), ((System.Byte)(255)));
   containerPanel1.Style = containerPanelStyle1;
   // This tab index orders the panel among its siblings in whatever parent the caller places it
   // in.
   containerPanel1.TabIndex = 1;
   // editBoxProductID
   editBoxProductID.Description = null;
   editBoxProductID.HintText = "";
   mark1.Style = markStyle1;
   editBoxProductID.LeftMark = mark1;
   // Every editor starts at x = 104, so all captions are left of that line and all input areas
   // start on it.
   editBoxProductID.Location = new System.Drawing.Point(104, 28);
   editBoxProductID.Name = "editBoxProductID";
   // Product ID is the only editor set read-only, so its value can be shown but not typed into.
   editBoxProductID.ReadOnly = true;
   mark2.Style = markStyle2;
   editBoxProductID.RightMark = mark2;
   editBoxProductID.Size = new System.Drawing.Size(70, 20);
   // Each editor gets its own StickyLabel whose LabelControl points at the caption created for the
   // same row. No StickyLabel instance is shared between editors.
   stickyLabel1.LabelControl = labelProductID;
   editBoxProductID.StickyLabel = stickyLabel1;
   // The ID box has its own look, a pale fill with a brown border. The border matches the product
   // ID label style, unlike the LightCyan and DodgerBlue used by every other editor.
   editBoxStyle1.BackColor = System.Drawing.Color.NavajoWhite;
   editBoxStyle1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(130)), ((System.Byte)(77)));
   editBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   editBoxStyle1.Theme = Theme.Flat;
   editBoxProductID.Style = editBoxStyle1;
   // Editor tab indices run ID 1, name 2, quantity per unit 3, unit price 4, units in stock 5,
   // units on order 6, reorder level 7, supplier 8, category 9. Tab therefore moves from product
   // name straight to quantity per unit and reaches supplier and category last, which is not their
   // order on screen.
   editBoxProductID.TabIndex = 1;
   // editBoxProductName
   editBoxProductName.Description = null;
   editBoxProductName.HintText = "";
   mark3.Style = markStyle3;
   editBoxProductName.LeftMark = mark3;
   editBoxProductName.Location = new System.Drawing.Point(104, 52);
   editBoxProductName.Name = "editBoxProductName";
   mark4.Style = markStyle4;
   editBoxProductName.RightMark = mark4;
   // 104 + 219 = 323, the right edge shared with the product name label and with the supplier row.
   editBoxProductName.Size = new System.Drawing.Size(219, 20);
   stickyLabel2.LabelControl = labelProductName;
   editBoxProductName.StickyLabel = stickyLabel2;
   editBoxStyle2.BackColor = System.Drawing.Color.LightCyan;
   editBoxStyle2.BorderColor = System.Drawing.Color.DodgerBlue;
   editBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   editBoxStyle2.Theme = Theme.Flat;
   editBoxProductName.Style = editBoxStyle2;
   editBoxProductName.TabIndex = 2;
   // comboBoxSupplier
   comboBoxSupplier.Description = null;
   mark5.Style = markStyle5;
   comboBoxSupplier.LeftMark = mark5;
   comboBoxSupplier.Location = new System.Drawing.Point(104, 76);
   comboBoxSupplier.Name = "comboBoxSupplier";
   mark6.Style = markStyle6;
   comboBoxSupplier.RightMark = mark6;
   // The supplier combo box has the same 219-pixel width as the product name box, so both wide
   // rows end at 323.
   comboBoxSupplier.Size = new System.Drawing.Size(219, 20);
   stickyLabel3.LabelControl = labelSupplier;
   comboBoxSupplier.StickyLabel = stickyLabel3;
   // The combo box styles set colours and a theme but no Font, unlike all seven edit-box styles,
   // which set the 8.25-point regular font explicitly.
   comboBoxStyle1.BackColor = System.Drawing.Color.LightCyan;
   comboBoxStyle1.BorderColor = System.Drawing.Color.DodgerBlue;
   // The item style is attached to the list style, and the list style to the combo box style. The
   // combo box therefore receives a three-level style tree in one assignment.
   comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
   comboBoxStyle1.ListStyle = comboBoxStyleList1;
   comboBoxStyle1.Theme = Theme.Flat;
   comboBoxSupplier.Style = comboBoxStyle1;
   comboBoxSupplier.TabIndex = 8;
   // comboBoxCategory
   comboBoxCategory.Description = null;
   mark7.Style = markStyle7;
   comboBoxCategory.LeftMark = mark7;
   comboBoxCategory.Location = new System.Drawing.Point(104, 100);
   comboBoxCategory.Name = "comboBoxCategory";
   mark8.Style = markStyle8;
   comboBoxCategory.RightMark = mark8;
   // Category is narrower than supplier, 168 pixels. That puts its right edge at 272, together
   // with quantity per unit.
   comboBoxCategory.Size = new System.Drawing.Size(168, 20);
   stickyLabel4.LabelControl = labelCategory;
   comboBoxCategory.StickyLabel = stickyLabel4;
   comboBoxStyle2.BackColor = System.Drawing.Color.LightCyan;
   comboBoxStyle2.BorderColor = System.Drawing.Color.DodgerBlue;
   comboBoxStyleList2.ItemStyle = comboBoxStyleListItem2;
   comboBoxStyle2.ListStyle = comboBoxStyleList2;
   comboBoxStyle2.Theme = Theme.Flat;
   comboBoxCategory.Style = comboBoxStyle2;
   comboBoxCategory.TabIndex = 9;
   // editBoxUnitPrice
   editBoxUnitPrice.Description = null;
   editBoxUnitPrice.HintText = "";
   mark9.Style = markStyle9;
   editBoxUnitPrice.LeftMark = mark9;
   editBoxUnitPrice.Location = new System.Drawing.Point(104, 148);
   editBoxUnitPrice.Name = "editBoxUnitPrice";
   mark10.Style = markStyle10;
   editBoxUnitPrice.RightMark = mark10;
   editBoxUnitPrice.Size = new System.Drawing.Size(70, 20);
   stickyLabel5.LabelControl = labelUnitPrice;
   editBoxUnitPrice.StickyLabel = stickyLabel5;
   editBoxStyle3.BackColor = System.Drawing.Color.LightCyan;
   editBoxStyle3.BorderColor = System.Drawing.Color.DodgerBlue;
   editBoxStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   editBoxStyle3.Theme = Theme.Flat;
   editBoxUnitPrice.Style = editBoxStyle3;
   editBoxUnitPrice.TabIndex = 4;
   // Right alignment is set on the four 70-pixel boxes from unit price down to reorder level.
   // Product ID, product name and quantity per unit keep the default alignment.
   editBoxUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   // editBoxUnitsInStock
   editBoxUnitsInStock.Description = null;
   editBoxUnitsInStock.HintText = "";
   mark11.Style = markStyle11;
   editBoxUnitsInStock.LeftMark = mark11;
   editBoxUnitsInStock.Location = new System.Drawing.Point(104, 172);
   editBoxUnitsInStock.Name = "editBoxUnitsInStock";
   mark12.Style = markStyle12;
   editBoxUnitsInStock.RightMark = mark12;
   editBoxUnitsInStock.Size = new System.Drawing.Size(70, 20);
   stickyLabel6.LabelControl = labelUnitsInStock;
   editBoxUnitsInStock.StickyLabel = stickyLabel6;
   editBoxStyle4.BackColor = System.Drawing.Color.LightCyan;
   editBoxStyle4.BorderColor = System.Drawing.Color.DodgerBlue;
   editBoxStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   editBoxStyle4.Theme = Theme.Flat;
   editBoxUnitsInStock.Style = editBoxStyle4;
   editBoxUnitsInStock.TabIndex = 5;
   editBoxUnitsInStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   // editBoxQuantityPerUnit
   editBoxQuantityPerUnit.Description = null;
   editBoxQuantityPerUnit.HintText = "";
   mark13.Style = markStyle13;
   editBoxQuantityPerUnit.LeftMark = mark13;
   // Quantity per unit is placed at row y = 124, above unit price, even though it is configured
   // after units in stock. Only these coordinates decide the on-screen order.
   editBoxQuantityPerUnit.Location = new System.Drawing.Point(104, 124);
   editBoxQuantityPerUnit.Name = "editBoxQuantityPerUnit";
   mark14.Style = markStyle14;
   editBoxQuantityPerUnit.RightMark = mark14;
   // At 168 pixels this box ends at 272, matching its label rather than the 70-pixel value boxes
   // below it.
   editBoxQuantityPerUnit.Size = new System.Drawing.Size(168, 20);
   stickyLabel7.LabelControl = labelQuantityPerUnit;
   editBoxQuantityPerUnit.StickyLabel = stickyLabel7;
   editBoxStyle5.BackColor = System.Drawing.Color.LightCyan;
   editBoxStyle5.BorderColor = System.Drawing.Color.DodgerBlue;
   editBoxStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   editBoxStyle5.Theme = Theme.Flat;
   editBoxQuantityPerUnit.Style = editBoxStyle5;
   editBoxQuantityPerUnit.TabIndex = 3;
   // editBoxUnitsOnOrder
   editBoxUnitsOnOrder.Description = null;
   editBoxUnitsOnOrder.HintText = "";
   mark15.Style = markStyle15;
   editBoxUnitsOnOrder.LeftMark = mark15;
   editBoxUnitsOnOrder.Location = new System.Drawing.Point(104, 196);
   // The name given here is editBox6 rather than the variable's name, and it matches the base
   // passed to GenerateNewName when the box was created.
   editBoxUnitsOnOrder.Name = "editBox6";
   mark16.Style = markStyle16;
   editBoxUnitsOnOrder.RightMark = mark16;
   editBoxUnitsOnOrder.Size = new System.Drawing.Size(70, 20);
   stickyLabel8.LabelControl = labelUnitsOnOrder;
   editBoxUnitsOnOrder.StickyLabel = stickyLabel8;
   editBoxStyle6.BackColor = System.Drawing.Color.LightCyan;
   editBoxStyle6.BorderColor = System.Drawing.Color.DodgerBlue;
   editBoxStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   editBoxStyle6.Theme = Theme.Flat;
   editBoxUnitsOnOrder.Style = editBoxStyle6;
   editBoxUnitsOnOrder.TabIndex = 6;
   editBoxUnitsOnOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   // editBoxReorderLevel
   editBoxReorderLevel.Description = null;
   editBoxReorderLevel.HintText = "";
   mark17.Style = markStyle17;
   editBoxReorderLevel.LeftMark = mark17;
   editBoxReorderLevel.Location = new System.Drawing.Point(104, 220);
   editBoxReorderLevel.Name = "editBoxReorderLevel";
   mark18.Style = markStyle18;
   editBoxReorderLevel.RightMark = mark18;
   // The last row ends at 220 + 20 = 240, the lowest editor edge on the panel.
   editBoxReorderLevel.Size = new System.Drawing.Size(70, 20);
   stickyLabel9.LabelControl = labelReorderLevel;
   editBoxReorderLevel.StickyLabel = stickyLabel9;
   editBoxStyle7.BackColor = System.Drawing.Color.LightCyan;
   editBoxStyle7.BorderColor = System.Drawing.Color.DodgerBlue;
   editBoxStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   editBoxStyle7.Theme = Theme.Flat;
   editBoxReorderLevel.Style = editBoxStyle7;
   editBoxReorderLevel.TabIndex = 7;
   editBoxReorderLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   // header1
   header1.BackColor = System.Drawing.Color.Transparent;
   // Docking to the top makes the panel stretch the header across its full width. The explicit
   // location (0, 0) and width 336 already agree with that docked position.
   header1.Dock = System.Windows.Forms.DockStyle.Top;
   // The header is given no image, so ImageAlign below has nothing to place and only the text
   // alignment matters.
   header1.Image = null;
   header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
   header1.Location = new System.Drawing.Point(0, 0);
   header1.Name = "header1";
   header1.Size = new System.Drawing.Size(336, 20);
   headerStyle1.BackColor = System.Drawing.Color.DodgerBlue;
   // Each side has its own border style with a line colour and a fade colour. Bottom and right
   // share the darker line colour, and left and top share the lighter one.
   headerBorderStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
   headerBorderStyle1.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
   headerStyle1.BorderBottom = headerBorderStyle1;
   headerBorderStyle2.FadeColor = System.Drawing.Color.LightBlue;
   headerBorderStyle2.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
   headerStyle1.BorderLeft = headerBorderStyle2;
   headerBorderStyle3.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
   headerBorderStyle3.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
   headerStyle1.BorderRight = headerBorderStyle3;
   headerBorderStyle4.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
   headerBorderStyle4.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
   headerStyle1.BorderTop = headerBorderStyle4;
   // The header fills from the DodgerBlue background towards this darker blue fade colour, in the
   // same way the buttons pair a back colour with a fade colour.
   headerStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(118)), ((System.Byte)(206)));
   // The five-argument Font constructor is used so the unit can be given as points and the byte
   // 238 as the GDI character set. Every other font in the method uses the three-argument
   // constructor.
   headerStyle1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
   header1.Style = headerStyle1;
   header1.TabIndex = 29;
   header1.Text = "Products";
   header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // buttonFormList
   buttonFormList.Description = null;
   // DialogResult is set to None on both buttons, so neither one assigns a dialog result when the
   // DialogResult property is used.
   buttonFormList.DialogResult = System.Windows.Forms.DialogResult.None;
   // This button sits 28 pixels below the preview button at 184. 184 + 24 = 208 leaves a 4-pixel
   // gap, and its own bottom at 236 stays above the 240 edge of the last row.
   buttonFormList.Location = new System.Drawing.Point(204, 212);
   buttonFormList.Name = "button1";
   // At x = 204 with width 120, the right edge lands at 324, the same column as the check box and
   // one pixel past the widest editors.
   buttonFormList.Size = new System.Drawing.Size(120, 24);
   buttonStyle1.BackColor = System.Drawing.Color.White;
   buttonStyle1.BorderColor = System.Drawing.Color.Gray;
   buttonStyle1.FadeColor = System.Drawing.Color.Silver;
   buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   buttonStyle1.Theme = ButtonTheme.Rounded;
   buttonFormList.Style = buttonStyle1;
   buttonFormList.TabIndex = 26;
   buttonFormList.Text = "Product list as HTML";
   // checkBoxDiscontinued
   checkBoxDiscontinued.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
   checkBoxDiscontinued.Description = null;
   checkBoxDiscontinued.Location = new System.Drawing.Point(236, 28);
   checkBoxDiscontinued.Name = "checkBoxDiscontinued";
   checkBoxDiscontinued.Size = new System.Drawing.Size(88, 20);
   // The check sign and the check box caption are styled separately. Each part's style is attached
   // to the check box style, which is then attached to the control.
   checkSignStyle1.BackColor = System.Drawing.Color.DeepSkyBlue;
   checkSignStyle1.BorderColor = System.Drawing.Color.DodgerBlue;
   checkSignStyle1.ForeColor = System.Drawing.Color.OrangeRed;
   checkBoxStyle1.CheckStyle = checkSignStyle1;
   checkBoxLabelStyle1.ForeColor = System.Drawing.Color.DodgerBlue;
   checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
   checkBoxDiscontinued.Style = checkBoxStyle1;
   // Tab index 21 puts the check box after all editors and labels in the panel's tab order,
   // although it sits on the first row.
   checkBoxDiscontinued.TabIndex = 21;
   checkBoxDiscontinued.Text = "Discontinued:";
   // buttonPreviewHtml
   buttonPreviewHtml.Description = null;
   buttonPreviewHtml.DialogResult = System.Windows.Forms.DialogResult.None;
   // The preview button is placed right of the 70-pixel value boxes, which end at 174. It spans y
   // 184 to 208, beside the units-on-order row.
   buttonPreviewHtml.Location = new System.Drawing.Point(204, 184);
   buttonPreviewHtml.Name = "button2";
   buttonPreviewHtml.Size = new System.Drawing.Size(120, 24);
   buttonStyle2.BackColor = System.Drawing.Color.White;
   buttonStyle2.BorderColor = System.Drawing.Color.Gray;
   buttonStyle2.FadeColor = System.Drawing.Color.Silver;
   buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
   buttonStyle2.Theme = ButtonTheme.Rounded;
   buttonPreviewHtml.Style = buttonStyle2;
   // The two buttons take tab indices 26 and 27 and the header 29, so they come after every editor
   // and the check box.
   buttonPreviewHtml.TabIndex = 27;
   buttonPreviewHtml.Text = "Preview product list";
   // Only the panel is returned. The other components stay reachable as its children, and the
   // style, mark and sticky-label objects stay reachable through the properties they were assigned
   // to.
   return containerPanel1;
  } // CreateProducts3Controls
 } // FormTemplateFactoryNorthwind
} // namespace ObriRex.EntrySet.Controls.FormManagerInternal
