/*
 * Builds a ready-made product entry layout inside a form designer. Every label, input, button,
 * header, check box and divider is created as a designer component by the host passed in, and the
 * panel's child list is filled before each child's geometry and style are set. Each input sits on
 * a row beside a wider rounded label strip, and the strip and the input share the same right edge.
 * A StickyLabel ties each input to its label. The order of the Controls.Add calls fixes z-order,
 * and that order is what keeps each input drawn over its strip. Nothing is kept between calls:
 * each call creates a fresh set of 24 components and returns only the outer bordered panel.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	internal partial class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Creates all components in the given designer host and returns the outer panel, leaving
		/// the caller to place it. The referenceService argument is used only as an input to
		/// FormTemplateFactory.GenerateNewName, together with designerHost and a base name, once
		/// for each of the 24 components.
		/// </summary>
		public static Control CreateProducts2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Components are made through designerHost.CreateComponent rather than with new, so
			// the host creates and tracks each one. The nine labels are created first, and their
			// text, positions and styles are set further down.
			Label labelProductID = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductID", designerHost, referenceService)) as Label;
			Label labelProductName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductName", designerHost, referenceService)) as Label;
			Label labelSupplier = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplier", designerHost, referenceService)) as Label;
			Label labelCategory = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as Label;
			Label labelUnitPrice = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitPrice", designerHost, referenceService)) as Label;
			Label labelUnitsInStock = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsInStock", designerHost, referenceService)) as Label;
			Label labelQuantityPerUnit = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelQuantityPerUnit", designerHost, referenceService)) as Label;
			Label labelUnitsOnOrder = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsOnOrder", designerHost, referenceService)) as Label;
			Label labelReorderLevel = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReorderLevel", designerHost, referenceService)) as Label;
			
			// This is the single container. Every other component created in this method is later
			// added to its Controls, and it is the value the method returns.
			ContainerPanel containerPanel = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			
			// Seven edit boxes and two combo boxes form the input column. Their creation order has
			// no effect on tabbing, which follows the TabIndex values assigned below.
			EditBox editBoxReorderLevel = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxReorderLevel", designerHost, referenceService)) as EditBox;
			// editBox6 keeps this generic base name, but it is later placed on the Units On Order
			// row and given that row's label.
			EditBox editBox6 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox6", designerHost, referenceService)) as EditBox;
			EditBox editBoxUnitsInStock = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitsInStock", designerHost, referenceService)) as EditBox;
			EditBox editBoxUnitPrice = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitPrice", designerHost, referenceService)) as EditBox;
			EditBox editBoxQuantityPerUnit = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxQuantityPerUnit", designerHost, referenceService)) as EditBox;
			ComboBox comboBoxCategory = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService)) as ComboBox;
			ComboBox comboBoxSupplier = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxSupplier", designerHost, referenceService)) as ComboBox;
			EditBox editBoxProductName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductName", designerHost, referenceService)) as EditBox;
			EditBox editBoxProductID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductID", designerHost, referenceService)) as EditBox;
			Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService)) as Button;
			
			// The header and the divider are positioned by Dock values set below, not by the row
			// coordinates the inputs use.
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			CheckBox checkBoxDiscontinued = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxDiscontinued", designerHost, referenceService)) as CheckBox;
			Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService)) as Button;
			Divider divider1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService)) as Divider;
			
			// labelProductID
			// 
			labelProductID.BackColor = System.Drawing.Color.Transparent;
			// Every label has a transparent control background and gets a LabelStyle that carries
			// its own fill color, font, white text and rounded shape.
			labelProductID.ForeColor = System.Drawing.Color.White;
			// Product ID row: the label spans x 42 to 174 (42 + 132), which is the right edge of
			// editBoxProductID (104 + 70). The box therefore covers the right part of the strip,
			// and the visible label runs from 42 to 104.
			labelProductID.Location = new System.Drawing.Point(42, 44);
			labelProductID.Name = "labelProductID";
			labelProductID.Size = new System.Drawing.Size(132, 21);
			LabelStyle _labelstyle_labelProductID = new LabelStyle();
			// Only this row's label uses the (223, 123, 98) fill, while the other eight use (189,
			// 162, 128). The same (223, 123, 98) value comes back as editBoxProductID's border
			// color.
			_labelstyle_labelProductID.BackColor = System.Drawing.Color.FromArgb(223, 123, 98);
			// The exponent form is 8.25. Every label, edit box and button font in this method uses
			// that size; only the header differs.
			_labelstyle_labelProductID.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelProductID.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelProductID.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelProductID.Style = _labelstyle_labelProductID;
			// Labels take TabIndex values between 10 and 19 with TabStop false, so tabbing skips
			// them. The editable inputs use 1 to 9.
			labelProductID.TabIndex = 10;
			labelProductID.TabStop = false;
			labelProductID.Text = "Product ID:";
			labelProductID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelProductName
			// 
			labelProductName.BackColor = System.Drawing.Color.Transparent;
			labelProductName.ForeColor = System.Drawing.Color.White;
			// Product Name row at y 72, 28 pixels below the first. Rows step down by 28 each, and
			// 25 + 298 = 323 matches the right edge of editBoxProductName (104 + 219).
			labelProductName.Location = new System.Drawing.Point(25, 72);
			labelProductName.Name = "labelProductName";
			labelProductName.Size = new System.Drawing.Size(298, 21);
			LabelStyle _labelstyle_labelProductName = new LabelStyle();
			_labelstyle_labelProductName.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelProductName.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelProductName.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelProductName.Style = _labelstyle_labelProductName;
			labelProductName.TabIndex = 11;
			labelProductName.TabStop = false;
			labelProductName.Text = "Product Name:";
			labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSupplier
			// 
			labelSupplier.BackColor = System.Drawing.Color.Transparent;
			labelSupplier.ForeColor = System.Drawing.Color.White;
			// Supplier row at y 100: 55 + 268 = 323, the right edge of comboBoxSupplier (104 +
			// 219).
			labelSupplier.Location = new System.Drawing.Point(55, 100);
			labelSupplier.Name = "labelSupplier";
			labelSupplier.Size = new System.Drawing.Size(268, 21);
			LabelStyle _labelstyle_labelSupplier = new LabelStyle();
			_labelstyle_labelSupplier.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelSupplier.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelSupplier.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelSupplier.Style = _labelstyle_labelSupplier;
			// The Supplier and Category labels get TabIndex 18 and 19 even though they are the
			// third and fourth rows, so the label numbers do not follow row order.
			labelSupplier.TabIndex = 18;
			labelSupplier.TabStop = false;
			labelSupplier.Text = "Supplier:";
			labelSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCategory
			// 
			labelCategory.BackColor = System.Drawing.Color.Transparent;
			labelCategory.ForeColor = System.Drawing.Color.White;
			// Category row at y 128: 51 + 221 = 272, matching comboBoxCategory's right edge (104 +
			// 168).
			labelCategory.Location = new System.Drawing.Point(51, 128);
			labelCategory.Name = "labelCategory";
			labelCategory.Size = new System.Drawing.Size(221, 21);
			LabelStyle _labelstyle_labelCategory = new LabelStyle();
			_labelstyle_labelCategory.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelCategory.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelCategory.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelCategory.Style = _labelstyle_labelCategory;
			labelCategory.TabIndex = 19;
			labelCategory.TabStop = false;
			labelCategory.Text = "Category:";
			labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelUnitPrice
			// 
			labelUnitPrice.BackColor = System.Drawing.Color.Transparent;
			labelUnitPrice.ForeColor = System.Drawing.Color.White;
			// Unit Price is the sixth row (y 184) although its label is configured fifth. 47 + 127
			// = 174 lines up with the 70-pixel box at x 104.
			labelUnitPrice.Location = new System.Drawing.Point(47, 184);
			labelUnitPrice.Name = "labelUnitPrice";
			labelUnitPrice.Size = new System.Drawing.Size(127, 21);
			LabelStyle _labelstyle_labelUnitPrice = new LabelStyle();
			_labelstyle_labelUnitPrice.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelUnitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelUnitPrice.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelUnitPrice.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelUnitPrice.Style = _labelstyle_labelUnitPrice;
			labelUnitPrice.TabIndex = 14;
			labelUnitPrice.TabStop = false;
			labelUnitPrice.Text = "Unit Price:";
			labelUnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelUnitsInStock
			// 
			labelUnitsInStock.BackColor = System.Drawing.Color.Transparent;
			labelUnitsInStock.ForeColor = System.Drawing.Color.White;
			// Units In Stock row at y 212: 26 + 148 = 174. That is the right edge shared by all
			// five 70-pixel boxes in the column.
			labelUnitsInStock.Location = new System.Drawing.Point(26, 212);
			labelUnitsInStock.Name = "labelUnitsInStock";
			labelUnitsInStock.Size = new System.Drawing.Size(148, 21);
			LabelStyle _labelstyle_labelUnitsInStock = new LabelStyle();
			_labelstyle_labelUnitsInStock.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelUnitsInStock.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelUnitsInStock.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelUnitsInStock.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelUnitsInStock.Style = _labelstyle_labelUnitsInStock;
			labelUnitsInStock.TabIndex = 15;
			labelUnitsInStock.TabStop = false;
			labelUnitsInStock.Text = "Units In Stock:";
			labelUnitsInStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelQuantityPerUnit
			// 
			labelQuantityPerUnit.BackColor = System.Drawing.Color.Transparent;
			labelQuantityPerUnit.ForeColor = System.Drawing.Color.White;
			// Quantity Per Unit is the fifth row, at y 156, between Category and Unit Price. Its
			// label starts furthest left, at x 13, and 13 + 259 = 272 matches
			// editBoxQuantityPerUnit (104 + 168).
			labelQuantityPerUnit.Location = new System.Drawing.Point(13, 156);
			labelQuantityPerUnit.Name = "labelQuantityPerUnit";
			labelQuantityPerUnit.Size = new System.Drawing.Size(259, 21);
			LabelStyle _labelstyle_labelQuantityPerUnit = new LabelStyle();
			_labelstyle_labelQuantityPerUnit.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelQuantityPerUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelQuantityPerUnit.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelQuantityPerUnit.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelQuantityPerUnit.Style = _labelstyle_labelQuantityPerUnit;
			labelQuantityPerUnit.TabIndex = 13;
			labelQuantityPerUnit.TabStop = false;
			labelQuantityPerUnit.Text = "Quantity Per Unit:";
			labelQuantityPerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelUnitsOnOrder
			// 
			labelUnitsOnOrder.BackColor = System.Drawing.Color.Transparent;
			labelUnitsOnOrder.ForeColor = System.Drawing.Color.White;
			// Units On Order row at y 240: 23 + 151 = 174. This is the label later attached to
			// editBox6.
			labelUnitsOnOrder.Location = new System.Drawing.Point(23, 240);
			labelUnitsOnOrder.Name = "labelUnitsOnOrder";
			labelUnitsOnOrder.Size = new System.Drawing.Size(151, 21);
			LabelStyle _labelstyle_labelUnitsOnOrder = new LabelStyle();
			_labelstyle_labelUnitsOnOrder.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelUnitsOnOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelUnitsOnOrder.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelUnitsOnOrder.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelUnitsOnOrder.Style = _labelstyle_labelUnitsOnOrder;
			labelUnitsOnOrder.TabIndex = 16;
			labelUnitsOnOrder.TabStop = false;
			labelUnitsOnOrder.Text = "Units On Order:";
			labelUnitsOnOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelReorderLevel
			// 
			labelReorderLevel.BackColor = System.Drawing.Color.Transparent;
			labelReorderLevel.ForeColor = System.Drawing.Color.White;
			// Last row at y 268. Its bottom edge, 268 + 21 = 289, stays above the divider that
			// starts at y 299.
			labelReorderLevel.Location = new System.Drawing.Point(26, 268);
			labelReorderLevel.Name = "labelReorderLevel";
			labelReorderLevel.Size = new System.Drawing.Size(148, 21);
			LabelStyle _labelstyle_labelReorderLevel = new LabelStyle();
			_labelstyle_labelReorderLevel.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_labelstyle_labelReorderLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_labelstyle_labelReorderLevel.ForeColor = System.Drawing.Color.White;
			_labelstyle_labelReorderLevel.Shape = ObriRex.EntrySet.Shape.Rounded;
			labelReorderLevel.Style = _labelstyle_labelReorderLevel;
			labelReorderLevel.TabIndex = 17;
			labelReorderLevel.TabStop = false;
			labelReorderLevel.Text = "Reorder Level:";
			labelReorderLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// containerPanel1
			// 
			containerPanel.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Add order sets z-order: a control added earlier is drawn above a control added later
			// where they overlap. All nine inputs and button1 come before the labels, so each
			// input is drawn over the right part of the wider label strip behind it. Moving a
			// label ahead of its input would hide the input.
			containerPanel.Controls.Add(comboBoxCategory);
			containerPanel.Controls.Add(editBoxReorderLevel);
			containerPanel.Controls.Add(editBoxProductName);
			containerPanel.Controls.Add(editBoxUnitsInStock);
			containerPanel.Controls.Add(editBox6);
			containerPanel.Controls.Add(editBoxUnitPrice);
			containerPanel.Controls.Add(comboBoxSupplier);
			containerPanel.Controls.Add(editBoxProductID);
			containerPanel.Controls.Add(editBoxQuantityPerUnit);
			containerPanel.Controls.Add(button1);
			// Labels are added after every input and in the reverse of their configuration order.
			// Their order among themselves has no visible effect, because rows 28 apart with
			// 21-pixel labels never overlap one another.
			containerPanel.Controls.Add(labelReorderLevel);
			containerPanel.Controls.Add(labelUnitsOnOrder);
			containerPanel.Controls.Add(labelQuantityPerUnit);
			containerPanel.Controls.Add(labelUnitsInStock);
			containerPanel.Controls.Add(labelUnitPrice);
			containerPanel.Controls.Add(labelCategory);
			containerPanel.Controls.Add(labelSupplier);
			containerPanel.Controls.Add(labelProductName);
			containerPanel.Controls.Add(labelProductID);
			// The two docked controls come after the labels. The divider is 5 pixels at the bottom
			// and the header 32 pixels at the top, so they never meet and their relative order has
			// no visible effect.
			containerPanel.Controls.Add(divider1);
			containerPanel.Controls.Add(header1);
			// The check box and button2 are added last and sit at the bottom of the z-order.
			// Neither overlaps any other child: the check box spans x 240 to 328 on the first row,
			// and button2 spans x 204 to 324, y 232 to 256.
			containerPanel.Controls.Add(checkBoxDiscontinued);
			containerPanel.Controls.Add(button2);
			// The panel sits 12 pixels in from its parent's top-left corner. Its 340 x 304 size is
			// what the docked children span: the header is 340 x 32, and the divider starts at y
			// 299 with height 5, since 299 + 5 = 304.
			containerPanel.Location = new System.Drawing.Point(12, 12);
			containerPanel.Name = "containerPanel1";
			containerPanel.Size = new System.Drawing.Size(340, 304);
			ContainerPanelStyle _containerpanelstyle_containerPanel1 = new ContainerPanelStyle();
			// The panel fill (219, 204, 185) appears nowhere else. The label strips, borders and
			// header fill use (189, 162, 128), and the lines use (134, 114, 90).
			_containerpanelstyle_containerPanel1.BackColor = System.Drawing.Color.FromArgb(219, 204, 185);
			containerPanel.Style = _containerpanelstyle_containerPanel1;
			containerPanel.TabIndex = 1;
			// 
			// editBoxProductID
			// 
			editBoxProductID.Description = null;
			editBoxProductID.HintText = "";
			// Every input gets a new left Mark and a new right Mark, each with its own new
			// MarkStyle. No Mark or MarkStyle instance is assigned to more than one control in
			// this method.
			Mark _leftmark_editBoxProductID = new Mark();
			MarkStyle _markstyle_editBoxProductID0 = new MarkStyle();
			_leftmark_editBoxProductID.Style = _markstyle_editBoxProductID0;
			editBoxProductID.LeftMark = _leftmark_editBoxProductID;
			// Same y as labelProductID (44) and one pixel shorter (20 against 21), so the box sits
			// on the label's top edge.
			editBoxProductID.Location = new System.Drawing.Point(104, 44);
			editBoxProductID.Name = "editBoxProductID";
			// Only the Product ID box is read-only. It is also the only input whose style sets a
			// fill color and a flat fill style.
			editBoxProductID.ReadOnly = true;
			Mark _rightmark_editBoxProductID = new Mark();
			MarkStyle _markstyle_editBoxProductID1 = new MarkStyle();
			_rightmark_editBoxProductID.Style = _markstyle_editBoxProductID1;
			editBoxProductID.RightMark = _rightmark_editBoxProductID;
			editBoxProductID.Size = new System.Drawing.Size(70, 20);
			// LabelControl names labelProductID, which is a separate child of the panel. Apart
			// from their matching coordinates, this StickyLabel is the only link set here between
			// the box and its label.
			StickyLabel _stickylabel_editBoxProductID = new StickyLabel();
			_stickylabel_editBoxProductID.LabelControl = labelProductID;
			editBoxProductID.StickyLabel = _stickylabel_editBoxProductID;
			EditBoxStyle _editboxstyle_editBoxProductID = new EditBoxStyle();
			_editboxstyle_editBoxProductID.BackColor = System.Drawing.Color.LemonChiffon;
			// The border repeats the ID label's (223, 123, 98) accent, while every other edit box
			// uses the (189, 162, 128) border.
			_editboxstyle_editBoxProductID.BorderColor = System.Drawing.Color.FromArgb(223, 123, 98);
			_editboxstyle_editBoxProductID.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
			_editboxstyle_editBoxProductID.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_editboxstyle_editBoxProductID.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxProductID.Style = _editboxstyle_editBoxProductID;
			// Input tab order: ID 1, Name 2, Quantity Per Unit 3, Unit Price 4, Units In Stock 5,
			// editBox6 6, Reorder Level 7, then Supplier 8 and Category 9. Tabbing therefore
			// reaches the Supplier and Category rows only after the last edit box.
			editBoxProductID.TabIndex = 1;
			// 
			// editBoxProductName
			// 
			editBoxProductName.Description = null;
			editBoxProductName.HintText = "";
			Mark _leftmark_editBoxProductName = new Mark();
			MarkStyle _markstyle_editBoxProductName = new MarkStyle();
			_leftmark_editBoxProductName.Style = _markstyle_editBoxProductName;
			editBoxProductName.LeftMark = _leftmark_editBoxProductName;
			// Every input starts at x 104, which gives the column one fixed left edge.
			editBoxProductName.Location = new System.Drawing.Point(104, 72);
			editBoxProductName.Name = "editBoxProductName";
			Mark _rightmark_editBoxProductName = new Mark();
			MarkStyle _markstyle_editBoxProductName0 = new MarkStyle();
			_rightmark_editBoxProductName.Style = _markstyle_editBoxProductName0;
			editBoxProductName.RightMark = _rightmark_editBoxProductName;
			editBoxProductName.Size = new System.Drawing.Size(219, 20);
			StickyLabel _stickylabel_editBoxProductName = new StickyLabel();
			_stickylabel_editBoxProductName.LabelControl = labelProductName;
			editBoxProductName.StickyLabel = _stickylabel_editBoxProductName;
			EditBoxStyle _editboxstyle_editBoxProductName = new EditBoxStyle();
			// Unlike the ID box, only the border color, font and theme are set here, with no fill
			// color or fill style.
			_editboxstyle_editBoxProductName.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_editboxstyle_editBoxProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_editboxstyle_editBoxProductName.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxProductName.Style = _editboxstyle_editBoxProductName;
			editBoxProductName.TabIndex = 2;
			// 
			// comboBoxSupplier
			// 
			comboBoxSupplier.Description = null;
			Mark _leftmark_comboBoxSupplier = new Mark();
			MarkStyle _markstyle_comboBoxSupplier = new MarkStyle();
			_leftmark_comboBoxSupplier.Style = _markstyle_comboBoxSupplier;
			comboBoxSupplier.LeftMark = _leftmark_comboBoxSupplier;
			// Combo boxes share the x 104 input column and are sized to end where their label
			// strips end: 219 wide for Supplier and 168 for Category.
			comboBoxSupplier.Location = new System.Drawing.Point(104, 100);
			comboBoxSupplier.Name = "comboBoxSupplier";
			Mark _rightmark_comboBoxSupplier = new Mark();
			MarkStyle _markstyle_comboBoxSupplier0 = new MarkStyle();
			_rightmark_comboBoxSupplier.Style = _markstyle_comboBoxSupplier0;
			comboBoxSupplier.RightMark = _rightmark_comboBoxSupplier;
			comboBoxSupplier.Size = new System.Drawing.Size(219, 20);
			StickyLabel _stickylabel_comboBoxSupplier = new StickyLabel();
			_stickylabel_comboBoxSupplier.LabelControl = labelSupplier;
			comboBoxSupplier.StickyLabel = _stickylabel_comboBoxSupplier;
			// A ComboBoxStyle holds a list style, which holds an item style. Both nested objects
			// are created and attached with no properties of their own, and only the outer style
			// gets a border color and theme. No font is set on either combo box.
			ComboBoxStyle _comboboxstyle_comboBoxSupplier = new ComboBoxStyle();
			_comboboxstyle_comboBoxSupplier.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			ComboBoxStyleList _comboboxstylelist_comboBoxSupplier = new ComboBoxStyleList();
			ComboBoxStyleListItem _combostylelistitem_comboBoxSupplier = new ComboBoxStyleListItem();
			_comboboxstylelist_comboBoxSupplier.ItemStyle = _combostylelistitem_comboBoxSupplier;
			_comboboxstyle_comboBoxSupplier.ListStyle = _comboboxstylelist_comboBoxSupplier;
			_comboboxstyle_comboBoxSupplier.Theme = ObriRex.EntrySet.Theme.Classic;
			comboBoxSupplier.Style = _comboboxstyle_comboBoxSupplier;
			comboBoxSupplier.TabIndex = 8;
			// 
			// comboBoxCategory
			// 
			comboBoxCategory.Description = null;
			Mark _leftmark_comboBoxCategory = new Mark();
			MarkStyle _markstyle_comboBoxCategory = new MarkStyle();
			_leftmark_comboBoxCategory.Style = _markstyle_comboBoxCategory;
			comboBoxCategory.LeftMark = _leftmark_comboBoxCategory;
			comboBoxCategory.Location = new System.Drawing.Point(104, 128);
			comboBoxCategory.Name = "comboBoxCategory";
			Mark _rightmark_comboBoxCategory = new Mark();
			MarkStyle _markstyle_comboBoxCategory0 = new MarkStyle();
			_rightmark_comboBoxCategory.Style = _markstyle_comboBoxCategory0;
			comboBoxCategory.RightMark = _rightmark_comboBoxCategory;
			comboBoxCategory.Size = new System.Drawing.Size(168, 20);
			StickyLabel _stickylabel_comboBoxCategory = new StickyLabel();
			_stickylabel_comboBoxCategory.LabelControl = labelCategory;
			comboBoxCategory.StickyLabel = _stickylabel_comboBoxCategory;
			ComboBoxStyle _comboboxstyle_comboBoxCategory = new ComboBoxStyle();
			_comboboxstyle_comboBoxCategory.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			ComboBoxStyleList _comboboxstylelist_comboBoxCategory = new ComboBoxStyleList();
			ComboBoxStyleListItem _combostylelistitem_comboBoxCategory = new ComboBoxStyleListItem();
			_comboboxstylelist_comboBoxCategory.ItemStyle = _combostylelistitem_comboBoxCategory;
			_comboboxstyle_comboBoxCategory.ListStyle = _comboboxstylelist_comboBoxCategory;
			_comboboxstyle_comboBoxCategory.Theme = ObriRex.EntrySet.Theme.Classic;
			comboBoxCategory.Style = _comboboxstyle_comboBoxCategory;
			comboBoxCategory.TabIndex = 9;
			// 
			// editBoxUnitPrice
			// 
			editBoxUnitPrice.Description = null;
			editBoxUnitPrice.HintText = "";
			Mark _leftmark_editBoxUnitPrice = new Mark();
			MarkStyle _markstyle_editBoxUnitPrice = new MarkStyle();
			_leftmark_editBoxUnitPrice.Style = _markstyle_editBoxUnitPrice;
			editBoxUnitPrice.LeftMark = _leftmark_editBoxUnitPrice;
			editBoxUnitPrice.Location = new System.Drawing.Point(104, 184);
			editBoxUnitPrice.Name = "editBoxUnitPrice";
			Mark _rightmark_editBoxUnitPrice = new Mark();
			MarkStyle _markstyle_editBoxUnitPrice0 = new MarkStyle();
			_rightmark_editBoxUnitPrice.Style = _markstyle_editBoxUnitPrice0;
			editBoxUnitPrice.RightMark = _rightmark_editBoxUnitPrice;
			editBoxUnitPrice.Size = new System.Drawing.Size(70, 20);
			StickyLabel _stickylabel_editBoxUnitPrice = new StickyLabel();
			_stickylabel_editBoxUnitPrice.LabelControl = labelUnitPrice;
			editBoxUnitPrice.StickyLabel = _stickylabel_editBoxUnitPrice;
			EditBoxStyle _editboxstyle_editBoxUnitPrice = new EditBoxStyle();
			_editboxstyle_editBoxUnitPrice.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_editboxstyle_editBoxUnitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_editboxstyle_editBoxUnitPrice.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxUnitPrice.Style = _editboxstyle_editBoxUnitPrice;
			editBoxUnitPrice.TabIndex = 4;
			// Unit Price, Units In Stock, editBox6 and Reorder Level are the four boxes with
			// right-aligned text. Product ID, Product Name and Quantity Per Unit keep their
			// default alignment.
			editBoxUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// editBoxUnitsInStock
			// 
			editBoxUnitsInStock.Description = null;
			editBoxUnitsInStock.HintText = "";
			Mark _leftmark_editBoxUnitsInStock = new Mark();
			MarkStyle _markstyle_editBoxUnitsInStock = new MarkStyle();
			_leftmark_editBoxUnitsInStock.Style = _markstyle_editBoxUnitsInStock;
			editBoxUnitsInStock.LeftMark = _leftmark_editBoxUnitsInStock;
			editBoxUnitsInStock.Location = new System.Drawing.Point(104, 212);
			editBoxUnitsInStock.Name = "editBoxUnitsInStock";
			Mark _rightmark_editBoxUnitsInStock = new Mark();
			MarkStyle _markstyle_editBoxUnitsInStock0 = new MarkStyle();
			_rightmark_editBoxUnitsInStock.Style = _markstyle_editBoxUnitsInStock0;
			editBoxUnitsInStock.RightMark = _rightmark_editBoxUnitsInStock;
			// This is the 70 x 20 size used by each of the five narrow boxes, each ending at x
			// 174.
			editBoxUnitsInStock.Size = new System.Drawing.Size(70, 20);
			StickyLabel _stickylabel_editBoxUnitsInStock = new StickyLabel();
			_stickylabel_editBoxUnitsInStock.LabelControl = labelUnitsInStock;
			editBoxUnitsInStock.StickyLabel = _stickylabel_editBoxUnitsInStock;
			EditBoxStyle _editboxstyle_editBoxUnitsInStock = new EditBoxStyle();
			_editboxstyle_editBoxUnitsInStock.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_editboxstyle_editBoxUnitsInStock.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_editboxstyle_editBoxUnitsInStock.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxUnitsInStock.Style = _editboxstyle_editBoxUnitsInStock;
			editBoxUnitsInStock.TabIndex = 5;
			editBoxUnitsInStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// editBoxQuantityPerUnit
			// 
			editBoxQuantityPerUnit.Description = null;
			editBoxQuantityPerUnit.HintText = "";
			Mark _leftmark_editBoxQuantityPerUnit = new Mark();
			MarkStyle _markstyle_editBoxQuantityPerUnit = new MarkStyle();
			_leftmark_editBoxQuantityPerUnit.Style = _markstyle_editBoxQuantityPerUnit;
			editBoxQuantityPerUnit.LeftMark = _leftmark_editBoxQuantityPerUnit;
			// Placed at y 156, the fifth row, although it is configured after Units In Stock.
			editBoxQuantityPerUnit.Location = new System.Drawing.Point(104, 156);
			editBoxQuantityPerUnit.Name = "editBoxQuantityPerUnit";
			Mark _rightmark_editBoxQuantityPerUnit = new Mark();
			MarkStyle _markstyle_editBoxQuantityPerUnit0 = new MarkStyle();
			_rightmark_editBoxQuantityPerUnit.Style = _markstyle_editBoxQuantityPerUnit0;
			editBoxQuantityPerUnit.RightMark = _rightmark_editBoxQuantityPerUnit;
			// Width 168, so 104 + 168 = 272 matches both the Quantity Per Unit label and the
			// Category combo above it.
			editBoxQuantityPerUnit.Size = new System.Drawing.Size(168, 20);
			StickyLabel _stickylabel_editBoxQuantityPerUnit = new StickyLabel();
			_stickylabel_editBoxQuantityPerUnit.LabelControl = labelQuantityPerUnit;
			editBoxQuantityPerUnit.StickyLabel = _stickylabel_editBoxQuantityPerUnit;
			EditBoxStyle _editboxstyle_editBoxQuantityPerUnit = new EditBoxStyle();
			_editboxstyle_editBoxQuantityPerUnit.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_editboxstyle_editBoxQuantityPerUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_editboxstyle_editBoxQuantityPerUnit.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxQuantityPerUnit.Style = _editboxstyle_editBoxQuantityPerUnit;
			editBoxQuantityPerUnit.TabIndex = 3;
			// 
			// editBox6
			// 
			editBox6.Description = null;
			editBox6.HintText = "";
			Mark _leftmark_editBox6 = new Mark();
			MarkStyle _markstyle_editBox6 = new MarkStyle();
			_leftmark_editBox6.Style = _markstyle_editBox6;
			editBox6.LeftMark = _leftmark_editBox6;
			// editBox6 takes the Units On Order row at y 240, and the StickyLabel set below points
			// to labelUnitsOnOrder.
			editBox6.Location = new System.Drawing.Point(104, 240);
			editBox6.Name = "editBox6";
			Mark _rightmark_editBox6 = new Mark();
			MarkStyle _markstyle_editBox6_0 = new MarkStyle();
			_rightmark_editBox6.Style = _markstyle_editBox6_0;
			editBox6.RightMark = _rightmark_editBox6;
			editBox6.Size = new System.Drawing.Size(70, 20);
			StickyLabel _stickylabel_editBox6 = new StickyLabel();
			_stickylabel_editBox6.LabelControl = labelUnitsOnOrder;
			editBox6.StickyLabel = _stickylabel_editBox6;
			EditBoxStyle _editboxstyle_editBox6 = new EditBoxStyle();
			_editboxstyle_editBox6.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_editboxstyle_editBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_editboxstyle_editBox6.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox6.Style = _editboxstyle_editBox6;
			editBox6.TabIndex = 6;
			editBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// editBoxReorderLevel
			// 
			editBoxReorderLevel.Description = null;
			editBoxReorderLevel.HintText = "";
			Mark _leftmark_editBoxReorderLevel = new Mark();
			MarkStyle _markstyle_editBoxReorderLevel = new MarkStyle();
			_leftmark_editBoxReorderLevel.Style = _markstyle_editBoxReorderLevel;
			editBoxReorderLevel.LeftMark = _leftmark_editBoxReorderLevel;
			// Bottom row at y 268. button1 starts at x 204 on roughly the same band, well right of
			// this box's right edge at 174.
			editBoxReorderLevel.Location = new System.Drawing.Point(104, 268);
			editBoxReorderLevel.Name = "editBoxReorderLevel";
			Mark _rightmark_editBoxReorderLevel = new Mark();
			MarkStyle _markstyle_editBoxReorderLevel0 = new MarkStyle();
			_rightmark_editBoxReorderLevel.Style = _markstyle_editBoxReorderLevel0;
			editBoxReorderLevel.RightMark = _rightmark_editBoxReorderLevel;
			editBoxReorderLevel.Size = new System.Drawing.Size(70, 20);
			StickyLabel _stickylabel_editBoxReorderLevel = new StickyLabel();
			_stickylabel_editBoxReorderLevel.LabelControl = labelReorderLevel;
			editBoxReorderLevel.StickyLabel = _stickylabel_editBoxReorderLevel;
			EditBoxStyle _editboxstyle_editBoxReorderLevel = new EditBoxStyle();
			_editboxstyle_editBoxReorderLevel.BorderColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_editboxstyle_editBoxReorderLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_editboxstyle_editBoxReorderLevel.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxReorderLevel.Style = _editboxstyle_editBoxReorderLevel;
			editBoxReorderLevel.TabIndex = 7;
			editBoxReorderLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// button1
			// 
			button1.Description = null;
			button1.DialogResult = System.Windows.Forms.DialogResult.None;
			// button1 spans x 204 to 324 and y 264 to 288, in the free space right of the two
			// lowest narrow rows.
			button1.Location = new System.Drawing.Point(204, 264);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(120, 24);
			ButtonStyle _buttonstyle_button1 = new ButtonStyle();
			_buttonstyle_button1.BackColor = System.Drawing.Color.White;
			_buttonstyle_button1.BorderColor = System.Drawing.Color.Gray;
			_buttonstyle_button1.FadeColor = System.Drawing.Color.Silver;
			_buttonstyle_button1.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_buttonstyle_button1.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
			button1.Style = _buttonstyle_button1;
			// The buttons take TabIndex 26 and 27, the highest values in the layout. button1 comes
			// first in tab order even though it sits below button2.
			button1.TabIndex = 26;
			button1.Text = "Product list as HTML";
			// 
			// divider1
			// 
			divider1.Dock = System.Windows.Forms.DockStyle.Bottom;
			divider1.Location = new System.Drawing.Point(0, 299);
			divider1.Name = "divider1";
			divider1.Size = new System.Drawing.Size(340, 5);
			DividerStyle _dividerstyle_divider1 = new DividerStyle();
			_dividerstyle_divider1.FadeColor = System.Drawing.Color.RoyalBlue;
			_dividerstyle_divider1.Fading = ObriRex.EntrySet.Controls.DividerFading.None;
			// (134, 114, 90) is the same line color as header1's bottom border and the check box's
			// border.
			_dividerstyle_divider1.LineColor = System.Drawing.Color.FromArgb(134, 114, 90);
			// Size 5 equals the control's 5-pixel height and the Width of 5 given to the header's
			// bottom border.
			_dividerstyle_divider1.Size = 5;
			divider1.Style = _dividerstyle_divider1;
			divider1.TabIndex = 24;
			divider1.TabStop = false;
			// 
			// header1
			// 
			header1.BackColor = System.Drawing.Color.Transparent;
			// Docked to the top at full panel width with height 32. The first row of fields starts
			// at y 44, 12 pixels below the header.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(340, 32);
			HeaderStyle _headerstyle_header1 = new HeaderStyle();
			_headerstyle_header1.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			// Only the bottom border gets a nonzero Width (5). The left, right and top borders are
			// created with colors but with Width 0.
			HeaderBorderStyle _headerborderstyle_header1 = new HeaderBorderStyle();
			_headerborderstyle_header1.LineColor = System.Drawing.Color.FromArgb(134, 114, 90);
			_headerborderstyle_header1.Width = 5;
			_headerstyle_header1.BorderBottom = _headerborderstyle_header1;
			HeaderBorderStyle _headerborderstyle_header1_0 = new HeaderBorderStyle();
			_headerborderstyle_header1_0.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			_headerborderstyle_header1_0.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
			_headerborderstyle_header1_0.Width = 0;
			_headerstyle_header1.BorderLeft = _headerborderstyle_header1_0;
			HeaderBorderStyle _headerborderstyle_header1_1 = new HeaderBorderStyle();
			_headerborderstyle_header1_1.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			_headerborderstyle_header1_1.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
			_headerborderstyle_header1_1.Width = 0;
			_headerstyle_header1.BorderRight = _headerborderstyle_header1_1;
			HeaderBorderStyle _headerborderstyle_header1_2 = new HeaderBorderStyle();
			_headerborderstyle_header1_2.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			_headerborderstyle_header1_2.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
			_headerborderstyle_header1_2.Width = 0;
			_headerstyle_header1.BorderTop = _headerborderstyle_header1_2;
			_headerstyle_header1.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
			// Header font is Verdana, 12.75 point, bold, with an explicit GraphicsUnit.Point and a
			// character-set byte. It is the only font in this method that is not 8.25.
			_headerstyle_header1.Font = new System.Drawing.Font("Verdana", (float)1.27500000E+001, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			header1.Style = _headerstyle_header1;
			header1.TabIndex = 22;
			header1.Text = "Products";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxDiscontinued
			// 
			checkBoxDiscontinued.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			checkBoxDiscontinued.Description = null;
			checkBoxDiscontinued.Location = new System.Drawing.Point(240, 44);
			checkBoxDiscontinued.Name = "checkBoxDiscontinued";
			checkBoxDiscontinued.Size = new System.Drawing.Size(88, 20);
			CheckBoxStyle _checkboxstyle_checkBoxDiscontinued = new CheckBoxStyle();
			CheckSignStyle _checksignstyle_checkBoxDiscontinued = new CheckSignStyle();
			// The check sign reuses the row label fill and the dark line color, with a Firebrick
			// foreground. Its text uses the dark line color rather than the white used on the row
			// labels.
			_checksignstyle_checkBoxDiscontinued.BackColor = System.Drawing.Color.FromArgb(189, 162, 128);
			_checksignstyle_checkBoxDiscontinued.BorderColor = System.Drawing.Color.FromArgb(134, 114, 90);
			_checksignstyle_checkBoxDiscontinued.ForeColor = System.Drawing.Color.Firebrick;
			_checkboxstyle_checkBoxDiscontinued.CheckStyle = _checksignstyle_checkBoxDiscontinued;
			CheckBoxLabelStyle _checkboxlabelstyle_checkBoxDiscontinued = new CheckBoxLabelStyle();
			_checkboxlabelstyle_checkBoxDiscontinued.ForeColor = System.Drawing.Color.FromArgb(134, 114, 90);
			_checkboxstyle_checkBoxDiscontinued.LabelStyle = _checkboxlabelstyle_checkBoxDiscontinued;
			checkBoxDiscontinued.Style = _checkboxstyle_checkBoxDiscontinued;
			// TabIndex 21 falls after the labels' values and the header's 22 neighbour range, but
			// before both buttons.
			checkBoxDiscontinued.TabIndex = 21;
			checkBoxDiscontinued.Text = "Discontinued:";
			// 
			// button2
			// 
			button2.Description = null;
			button2.DialogResult = System.Windows.Forms.DialogResult.None;
			// button2 sits directly above button1: 232 + 24 = 256, which leaves an 8-pixel gap to
			// button1 at y 264. Both are 120 wide at x 204.
			button2.Location = new System.Drawing.Point(204, 232);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(120, 24);
			ButtonStyle _buttonstyle_button2 = new ButtonStyle();
			_buttonstyle_button2.BackColor = System.Drawing.Color.White;
			_buttonstyle_button2.BorderColor = System.Drawing.Color.Gray;
			_buttonstyle_button2.FadeColor = System.Drawing.Color.Silver;
			_buttonstyle_button2.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25000000E+000);
			_buttonstyle_button2.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
			button2.Style = _buttonstyle_button2;
			button2.TabIndex = 27;
			button2.Text = "Preview product list";

			// Only the panel is returned. The other 23 components reach the caller as its
			// children, since all of them were added to containerPanel.Controls above.
			return containerPanel;
		}
	}
}
