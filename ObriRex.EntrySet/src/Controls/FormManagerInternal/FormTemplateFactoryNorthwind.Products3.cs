/*
 * Builds a "Products" entry panel inside a designer: every component is created through the
 * IDesignerHost under a name produced by FormTemplateFactory.GenerateNewName, then given its
 * position, size, style and text. The nine labels are each tied to one field through a
 * StickyLabel. The fields are two combo boxes and seven edit boxes, and a header, a check box and
 * two buttons complete the set. All of them become children of a single ContainerPanel, which is
 * returned as the root of the template.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	internal partial class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Returns containerPanelEx1 with all other controls already inside it; the caller only has
		/// to place that one panel. Each CreateComponent result is cast with as, so a result of
		/// another type becomes null and the first property set on it throws.
		/// </summary>
		public static Control CreateProducts3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// create the following windows forms
			// components
			Label					labelEx1;
			// The numeric suffixes do not follow screen order: labelEx9 (Product ID) is at the top
			// at y 28, and labelEx1 (Reorder Level) is at the bottom at y 220.
			Label					labelEx2;
			Label					labelEx3;
			Label					labelEx4;
			Label					labelEx5;
			Label					labelEx6;
			Label					labelEx7;
			Label					labelEx8;
			Label					labelEx9;
			// The only container in the template; every other local ends up in its Controls
			// collection.
			ContainerPanel			containerPanelEx1;
			// editBoxEx1 to editBoxEx7 plus the two combo boxes are the nine input fields, one per
			// label.
			EditBox					editBoxEx1;
			EditBox					editBoxEx2;
			EditBox					editBoxEx3;
			EditBox					editBoxEx4;
			EditBox					editBoxEx5;
			ComboBox				comboBoxEx1;
			ComboBox				comboBoxEx2;
			EditBox					editBoxEx6;
			EditBox					editBoxEx7;
			// The two buttons, the header and the check box carry no StickyLabel and stand on
			// their own.
			Button					buttonEx1;
			Header					headerEx1;
			CheckBox				checkBoxEx1;
			Button					button2;


			// start component declaration
			labelEx9 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductID", designerHost, referenceService)) as Label;
			// Creation order differs from declaration order and from layout order; only the parent
			// link and TabIndex values set later decide structure and tab order.
			labelEx8 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelProductName", designerHost, referenceService)) as Label;
			labelEx7 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplier", designerHost, referenceService)) as Label;
			labelEx6 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as Label;
			labelEx4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitPrice", designerHost, referenceService)) as Label;
			labelEx3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsInStock", designerHost, referenceService)) as Label;
			labelEx5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelQuantityPerUnit", designerHost, referenceService)) as Label;
			labelEx2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelUnitsOnOrder", designerHost, referenceService)) as Label;
			labelEx1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReorderLevel", designerHost, referenceService)) as Label;
			// The panel is created among its future children; nothing is parented until the
			// Controls.Add calls further down.
			containerPanelEx1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// The base names here match the Name strings assigned in each control's block below,
			// for example "editBoxReorderLevel".
			editBoxEx7 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxReorderLevel", designerHost, referenceService)) as EditBox;
			editBoxEx6 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox6", designerHost, referenceService)) as EditBox;
			editBoxEx4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitsInStock", designerHost, referenceService)) as EditBox;
			editBoxEx5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxUnitPrice", designerHost, referenceService)) as EditBox;
			editBoxEx3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxQuantityPerUnit", designerHost, referenceService)) as EditBox;
			comboBoxEx1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService)) as ComboBox;
			comboBoxEx2 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxSupplier", designerHost, referenceService)) as ComboBox;
			editBoxEx1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductName", designerHost, referenceService)) as EditBox;
			editBoxEx2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxProductID", designerHost, referenceService)) as EditBox;
			buttonEx1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService)) as Button;
			headerEx1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			checkBoxEx1 = designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxDiscontinued", designerHost, referenceService)) as CheckBox;
			button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService)) as Button;

			//
			// labelEx1
			//
			labelEx1.BackColor = System.Drawing.Color.Transparent;
			// Every label below uses the same pattern: transparent back color, white text, a
			// chamfered LabelStyle, TabStop off, text aligned middle-left.
			labelEx1.ForeColor = System.Drawing.Color.White;
			// Label rows step down by 24 from y 28 to y 220, and each label sits on the same row
			// as its field.
			labelEx1.Location = new System.Drawing.Point(26, 220);
			labelEx1.Name = "labelReorderLevel";
			// The label's right edge equals its field's right edge: 26 + 148 = 174 = 104 + 70 for
			// editBoxReorderLevel. The label's text is therefore visible only left of x 104, where
			// the field begins.
			labelEx1.Size = new System.Drawing.Size(148, 20);
			// A fresh LabelStyle is built for every label; the values match across labels except
			// the back color of labelStyle9.
			LabelStyle labelStyle1 = new LabelStyle();
			labelStyle1.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle1.ForeColor = System.Drawing.Color.White;
			labelStyle1.Shape = Shape.Chamfered;
			labelEx1.Style = labelStyle1;
			// Label TabIndex values run 10 to 19 but have no effect on keyboard focus, because
			// TabStop is false for every label.
			labelEx1.TabIndex = 17;
			labelEx1.TabStop = false;
			labelEx1.Text = "Reorder Level:";
			labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx2
			//
			labelEx2.BackColor = System.Drawing.Color.Transparent;
			labelEx2.ForeColor = System.Drawing.Color.White;
			// Starts 3 pixels further left than the other 148-wide labels so its right edge still
			// lands at 174: 23 + 151 = 174.
			labelEx2.Location = new System.Drawing.Point(23, 196);
			labelEx2.Name = "labelUnitsOnOrder";
			labelEx2.Size = new System.Drawing.Size(151, 20);
			LabelStyle labelStyle2 = new LabelStyle();
			labelStyle2.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle2.ForeColor = System.Drawing.Color.White;
			labelStyle2.Shape = Shape.Chamfered;
			labelEx2.Style = labelStyle2;
			labelEx2.TabIndex = 16;
			labelEx2.TabStop = false;
			labelEx2.Text = "Units On Order:";
			labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx3
			//
			labelEx3.BackColor = System.Drawing.Color.Transparent;
			labelEx3.ForeColor = System.Drawing.Color.White;
			labelEx3.Location = new System.Drawing.Point(26, 172);
			labelEx3.Name = "labelUnitsInStock";
			labelEx3.Size = new System.Drawing.Size(148, 20);
			LabelStyle labelStyle3 = new LabelStyle();
			labelStyle3.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle3.ForeColor = System.Drawing.Color.White;
			labelStyle3.Shape = Shape.Chamfered;
			labelEx3.Style = labelStyle3;
			labelEx3.TabIndex = 15;
			labelEx3.TabStop = false;
			labelEx3.Text = "Units In Stock:";
			labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx4
			//
			labelEx4.BackColor = System.Drawing.Color.Transparent;
			labelEx4.ForeColor = System.Drawing.Color.White;
			// Right edge 47 + 127 = 174, the right edge of editBoxUnitPrice.
			labelEx4.Location = new System.Drawing.Point(47, 148);
			labelEx4.Name = "labelUnitPrice";
			labelEx4.Size = new System.Drawing.Size(127, 20);
			LabelStyle labelStyle4 = new LabelStyle();
			labelStyle4.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle4.ForeColor = System.Drawing.Color.White;
			labelStyle4.Shape = Shape.Chamfered;
			labelEx4.Style = labelStyle4;
			labelEx4.TabIndex = 14;
			labelEx4.TabStop = false;
			labelEx4.Text = "Unit Price:";
			labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx5
			//
			labelEx5.BackColor = System.Drawing.Color.Transparent;
			labelEx5.ForeColor = System.Drawing.Color.White;
			// Right edge 13 + 259 = 272, matching editBoxQuantityPerUnit at 104 + 168.
			labelEx5.Location = new System.Drawing.Point(13, 124);
			labelEx5.Name = "labelQuantityPerUnit";
			labelEx5.Size = new System.Drawing.Size(259, 20);
			LabelStyle labelStyle5 = new LabelStyle();
			labelStyle5.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle5.ForeColor = System.Drawing.Color.White;
			labelStyle5.Shape = Shape.Chamfered;
			labelEx5.Style = labelStyle5;
			labelEx5.TabIndex = 13;
			labelEx5.TabStop = false;
			labelEx5.Text = "Quantity Per Unit:";
			labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx6
			//
			labelEx6.BackColor = System.Drawing.Color.Transparent;
			labelEx6.ForeColor = System.Drawing.Color.White;
			// Right edge 51 + 221 = 272, matching comboBoxCategory at 104 + 168.
			labelEx6.Location = new System.Drawing.Point(51, 100);
			labelEx6.Name = "labelCategory";
			labelEx6.Size = new System.Drawing.Size(221, 20);
			LabelStyle labelStyle6 = new LabelStyle();
			labelStyle6.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle6.ForeColor = System.Drawing.Color.White;
			labelStyle6.Shape = Shape.Chamfered;
			labelEx6.Style = labelStyle6;
			// TabIndex 19 here and 18 on labelSupplier below are out of vertical order, which does
			// not matter for labels that never take focus.
			labelEx6.TabIndex = 19;
			labelEx6.TabStop = false;
			labelEx6.Text = "Category:";
			labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx7
			//
			labelEx7.BackColor = System.Drawing.Color.Transparent;
			labelEx7.ForeColor = System.Drawing.Color.White;
			// Right edge 55 + 268 = 323, matching comboBoxSupplier at 104 + 219.
			labelEx7.Location = new System.Drawing.Point(55, 76);
			labelEx7.Name = "labelSupplier";
			labelEx7.Size = new System.Drawing.Size(268, 20);
			LabelStyle labelStyle7 = new LabelStyle();
			labelStyle7.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle7.ForeColor = System.Drawing.Color.White;
			labelStyle7.Shape = Shape.Chamfered;
			labelEx7.Style = labelStyle7;
			labelEx7.TabIndex = 18;
			labelEx7.TabStop = false;
			labelEx7.Text = "Supplier:";
			labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx8
			//
			labelEx8.BackColor = System.Drawing.Color.Transparent;
			labelEx8.ForeColor = System.Drawing.Color.White;
			// Right edge 25 + 298 = 323, matching editBoxProductName at 104 + 219.
			labelEx8.Location = new System.Drawing.Point(25, 52);
			labelEx8.Name = "labelProductName";
			labelEx8.Size = new System.Drawing.Size(298, 20);
			LabelStyle labelStyle8 = new LabelStyle();
			labelStyle8.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
			labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle8.ForeColor = System.Drawing.Color.White;
			labelStyle8.Shape = Shape.Chamfered;
			labelEx8.Style = labelStyle8;
			labelEx8.TabIndex = 11;
			labelEx8.TabStop = false;
			labelEx8.Text = "Product Name:";
			labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// labelEx9
			//
			labelEx9.BackColor = System.Drawing.Color.Transparent;
			labelEx9.ForeColor = System.Drawing.Color.White;
			labelEx9.Location = new System.Drawing.Point(42, 28);
			labelEx9.Name = "labelProductID";
			labelEx9.Size = new System.Drawing.Size(132, 20);
			LabelStyle labelStyle9 = new LabelStyle();
			// Product ID is the only label with this orange back color. The same RGB value is the
			// border color of editBoxProductID, so that pair stands out from the blue rows.
			labelStyle9.BackColor = System.Drawing.Color.FromArgb(210, 130, 77);
			labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle9.ForeColor = System.Drawing.Color.White;
			labelStyle9.Shape = Shape.Chamfered;
			labelEx9.Style = labelStyle9;
			labelEx9.TabIndex = 10;
			labelEx9.TabStop = false;
			labelEx9.Text = "Product ID:";
			labelEx9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			//
			// containerPanelEx1
			//
			containerPanelEx1.Border = ContainerPanelBorder.Left |
				ContainerPanelBorder.Right |
				ContainerPanelBorder.Top |
				ContainerPanelBorder.Bottom;
			// The first control added sits on top of the z-order. The fields and combos are added
			// before the labels that overlap them, so the fields draw over the labels. Adding
			// labels first would hide the field area behind them.
			containerPanelEx1.Controls.Add(comboBoxEx2);
			containerPanelEx1.Controls.Add(editBoxEx5);
			containerPanelEx1.Controls.Add(editBoxEx6);
			containerPanelEx1.Controls.Add(editBoxEx4);
			containerPanelEx1.Controls.Add(comboBoxEx1);
			containerPanelEx1.Controls.Add(editBoxEx1);
			containerPanelEx1.Controls.Add(editBoxEx7);
			containerPanelEx1.Controls.Add(editBoxEx3);
			containerPanelEx1.Controls.Add(editBoxEx2);
			// The header is the only docked child, and it docks to the top of the panel.
			containerPanelEx1.Controls.Add(headerEx1);
			containerPanelEx1.Controls.Add(buttonEx1);
			containerPanelEx1.Controls.Add(labelEx1);
			containerPanelEx1.Controls.Add(labelEx2);
			containerPanelEx1.Controls.Add(labelEx5);
			containerPanelEx1.Controls.Add(labelEx3);
			containerPanelEx1.Controls.Add(labelEx4);
			containerPanelEx1.Controls.Add(labelEx6);
			containerPanelEx1.Controls.Add(labelEx7);
			containerPanelEx1.Controls.Add(labelEx8);
			containerPanelEx1.Controls.Add(labelEx9);
			containerPanelEx1.Controls.Add(checkBoxEx1);
			containerPanelEx1.Controls.Add(button2);
			// At 336 × 252 the panel holds the lowest row: the field at y 220 ends at 240 and
			// buttonEx1 ends at 212 + 24 = 236.
			containerPanelEx1.Location = new System.Drawing.Point(8, 12);
			containerPanelEx1.Name = "containerPanel1";
			containerPanelEx1.Size = new System.Drawing.Size(336, 252);
			// Only the back color of the panel style is set; the border flags were applied above.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			containerPanelStyle1.BackColor = System.Drawing.Color.FromArgb(186, 226, 255);
			containerPanelEx1.Style = containerPanelStyle1;
			containerPanelEx1.TabIndex = 1;
		
			//
			// editBoxEx2
			//
			editBoxEx2.Description = null;
			// Each edit box gets an empty HintText and a null Description. It also gets new left
			// and right Mark objects, each with a default MarkStyle.
			editBoxEx2.HintText = "";
			Mark mark1 = new Mark();
			MarkStyle markStyle1 = new MarkStyle();
			mark1.Style = markStyle1;
			editBoxEx2.LeftMark = mark1;
			editBoxEx2.Location = new System.Drawing.Point(104, 28);
			editBoxEx2.Name = "editBoxProductID";
			// Product ID is the only read-only field in the template.
			editBoxEx2.ReadOnly = true;
			Mark mark2 = new Mark();
			MarkStyle markStyle2 = new MarkStyle();
			mark2.Style = markStyle2;
			editBoxEx2.RightMark = mark2;
			editBoxEx2.Size = new System.Drawing.Size(70, 20);
			// The StickyLabel ties labelProductID to this field. Each of the nine fields receives
			// its own StickyLabel pointing at the label on its row.
			StickyLabel stickyLabel1 = new StickyLabel();
			stickyLabel1.LabelControl = labelEx9;
			editBoxEx2.StickyLabel = stickyLabel1;
			EditBoxStyle editBoxStyle1 = new EditBoxStyle();
			// NavajoWhite with an orange border distinguishes the read-only field; all other
			// fields use LightCyan with DodgerBlue.
			editBoxStyle1.BackColor = System.Drawing.Color.NavajoWhite;
			editBoxStyle1.BorderColor = System.Drawing.Color.FromArgb(210, 130, 77);
			editBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxStyle1.Theme = Theme.Classic;
			editBoxEx2.Style = editBoxStyle1;
			// Field tab order: ProductID 1, ProductName 2, QuantityPerUnit 3, UnitPrice 4,
			// UnitsInStock 5, editBox6 6, ReorderLevel 7, Supplier 8, Category 9. Supplier (y 76)
			// and Category (y 100) are therefore reached last, after the bottom row.
			editBoxEx2.TabIndex = 1;
			
		
			//
			// editBoxEx1
			//
			editBoxEx1.Description = null;
			editBoxEx1.HintText = "";
			Mark mark3 = new Mark();
			MarkStyle markStyle3 = new MarkStyle();
			mark3.Style = markStyle3;
			editBoxEx1.LeftMark = mark3;
			// Every field starts at x 104, so all fields line up in one column whatever their
			// width.
			editBoxEx1.Location = new System.Drawing.Point(104, 52);
			editBoxEx1.Name = "editBoxProductName";
			Mark mark4 = new Mark();
			MarkStyle markStyle4 = new MarkStyle();
			mark4.Style = markStyle4;
			editBoxEx1.RightMark = mark4;
			editBoxEx1.Size = new System.Drawing.Size(219, 20);
			StickyLabel stickyLabel2 = new StickyLabel();
			stickyLabel2.LabelControl = labelEx8;
			editBoxEx1.StickyLabel = stickyLabel2;
			EditBoxStyle editBoxStyle2 = new EditBoxStyle();
			editBoxStyle2.BackColor = System.Drawing.Color.LightCyan;
			editBoxStyle2.BorderColor = System.Drawing.Color.DodgerBlue;
			editBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxStyle2.Theme = Theme.Classic;
			editBoxEx1.Style = editBoxStyle2;
			editBoxEx1.TabIndex = 2;
			
		
			//
			// comboBoxEx2
			//
			comboBoxEx2.Description = null;
			// Combo boxes have no HintText to set. They otherwise follow the edit box pattern:
			// left and right Marks, StickyLabel, colored style, Classic theme.
			Mark mark5 = new Mark();
			MarkStyle markStyle5 = new MarkStyle();
			mark5.Style = markStyle5;
			comboBoxEx2.LeftMark = mark5;
			comboBoxEx2.Location = new System.Drawing.Point(104, 76);
			comboBoxEx2.Name = "comboBoxSupplier";
			Mark mark6 = new Mark();
			MarkStyle markStyle6 = new MarkStyle();
			mark6.Style = markStyle6;
			comboBoxEx2.RightMark = mark6;
			comboBoxEx2.Size = new System.Drawing.Size(219, 20);
			StickyLabel stickyLabel3 = new StickyLabel();
			stickyLabel3.LabelControl = labelEx7;
			comboBoxEx2.StickyLabel = stickyLabel3;
			ComboBoxStyle comboBoxStyle1 = new ComboBoxStyle();
			comboBoxStyle1.BackColor = System.Drawing.Color.LightCyan;
			comboBoxStyle1.BorderColor = System.Drawing.Color.DodgerBlue;
			// The list style and its item style are new objects with no values set; they are
			// attached so the combo style carries a complete list section.
			ComboBoxStyleList comboBoxStyleList1 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem1 = new ComboBoxStyleListItem();
			comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
			comboBoxStyle1.ListStyle = comboBoxStyleList1;
			comboBoxStyle1.Theme = Theme.Classic;
			comboBoxEx2.Style = comboBoxStyle1;
			// TabIndex 8 puts Supplier after Reorder Level in the tab order even though it is the
			// third row on screen.
			comboBoxEx2.TabIndex = 8;
			
		
			//
			// comboBoxEx1
			//
			comboBoxEx1.Description = null;
			Mark mark7 = new Mark();
			MarkStyle markStyle7 = new MarkStyle();
			mark7.Style = markStyle7;
			comboBoxEx1.LeftMark = mark7;
			comboBoxEx1.Location = new System.Drawing.Point(104, 100);
			comboBoxEx1.Name = "comboBoxCategory";
			Mark mark8 = new Mark();
			MarkStyle markStyle8 = new MarkStyle();
			mark8.Style = markStyle8;
			comboBoxEx1.RightMark = mark8;
			// 168 wide, so this combo's right edge at 272 lines up with editBoxQuantityPerUnit
			// rather than with Supplier above.
			comboBoxEx1.Size = new System.Drawing.Size(168, 20);
			StickyLabel stickyLabel4 = new StickyLabel();
			stickyLabel4.LabelControl = labelEx6;
			comboBoxEx1.StickyLabel = stickyLabel4;
			ComboBoxStyle comboBoxStyle2 = new ComboBoxStyle();
			comboBoxStyle2.BackColor = System.Drawing.Color.LightCyan;
			comboBoxStyle2.BorderColor = System.Drawing.Color.DodgerBlue;
			ComboBoxStyleList comboBoxStyleList2 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem2 = new ComboBoxStyleListItem();
			comboBoxStyleList2.ItemStyle = comboBoxStyleListItem2;
			comboBoxStyle2.ListStyle = comboBoxStyleList2;
			comboBoxStyle2.Theme = Theme.Classic;
			comboBoxEx1.Style = comboBoxStyle2;
			comboBoxEx1.TabIndex = 9;
			
		
			//
			// editBoxEx5
			//
			editBoxEx5.Description = null;
			editBoxEx5.HintText = "";
			Mark mark9 = new Mark();
			MarkStyle markStyle9 = new MarkStyle();
			mark9.Style = markStyle9;
			editBoxEx5.LeftMark = mark9;
			editBoxEx5.Location = new System.Drawing.Point(104, 148);
			editBoxEx5.Name = "editBoxUnitPrice";
			Mark mark10 = new Mark();
			MarkStyle markStyle10 = new MarkStyle();
			mark10.Style = markStyle10;
			editBoxEx5.RightMark = mark10;
			editBoxEx5.Size = new System.Drawing.Size(70, 20);
			StickyLabel stickyLabel5 = new StickyLabel();
			stickyLabel5.LabelControl = labelEx4;
			editBoxEx5.StickyLabel = stickyLabel5;
			EditBoxStyle editBoxStyle3 = new EditBoxStyle();
			editBoxStyle3.BackColor = System.Drawing.Color.LightCyan;
			editBoxStyle3.BorderColor = System.Drawing.Color.DodgerBlue;
			editBoxStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxStyle3.Theme = Theme.Classic;
			editBoxEx5.Style = editBoxStyle3;
			editBoxEx5.TabIndex = 4;
			// Right alignment is set on the four 70-wide fields from Unit Price down to Reorder
			// Level. Product ID and the wider text fields keep the default alignment.
			editBoxEx5.TextAlign = HorizontalAlignment.Right;
			
		
			//
			// editBoxEx4
			//
			editBoxEx4.Description = null;
			editBoxEx4.HintText = "";
			Mark mark11 = new Mark();
			MarkStyle markStyle11 = new MarkStyle();
			mark11.Style = markStyle11;
			editBoxEx4.LeftMark = mark11;
			editBoxEx4.Location = new System.Drawing.Point(104, 172);
			editBoxEx4.Name = "editBoxUnitsInStock";
			Mark mark12 = new Mark();
			MarkStyle markStyle12 = new MarkStyle();
			mark12.Style = markStyle12;
			editBoxEx4.RightMark = mark12;
			editBoxEx4.Size = new System.Drawing.Size(70, 20);
			StickyLabel stickyLabel6 = new StickyLabel();
			stickyLabel6.LabelControl = labelEx3;
			editBoxEx4.StickyLabel = stickyLabel6;
			EditBoxStyle editBoxStyle4 = new EditBoxStyle();
			editBoxStyle4.BackColor = System.Drawing.Color.LightCyan;
			editBoxStyle4.BorderColor = System.Drawing.Color.DodgerBlue;
			editBoxStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxStyle4.Theme = Theme.Classic;
			editBoxEx4.Style = editBoxStyle4;
			editBoxEx4.TabIndex = 5;
			editBoxEx4.TextAlign = HorizontalAlignment.Right;
			
		
			//
			// editBoxEx3
			//
			editBoxEx3.Description = null;
			editBoxEx3.HintText = "";
			Mark mark13 = new Mark();
			MarkStyle markStyle13 = new MarkStyle();
			mark13.Style = markStyle13;
			editBoxEx3.LeftMark = mark13;
			editBoxEx3.Location = new System.Drawing.Point(104, 124);
			editBoxEx3.Name = "editBoxQuantityPerUnit";
			Mark mark14 = new Mark();
			MarkStyle markStyle14 = new MarkStyle();
			mark14.Style = markStyle14;
			editBoxEx3.RightMark = mark14;
			// 168 wide, ending at 272, the same width as comboBoxCategory one row above.
			editBoxEx3.Size = new System.Drawing.Size(168, 20);
			StickyLabel stickyLabel7 = new StickyLabel();
			stickyLabel7.LabelControl = labelEx5;
			editBoxEx3.StickyLabel = stickyLabel7;
			EditBoxStyle editBoxStyle5 = new EditBoxStyle();
			editBoxStyle5.BackColor = System.Drawing.Color.LightCyan;
			editBoxStyle5.BorderColor = System.Drawing.Color.DodgerBlue;
			editBoxStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxStyle5.Theme = Theme.Classic;
			editBoxEx3.Style = editBoxStyle5;
			editBoxEx3.TabIndex = 3;
			
		
			//
			// editBoxEx6
			//
			editBoxEx6.Description = null;
			editBoxEx6.HintText = "";
			Mark mark15 = new Mark();
			MarkStyle markStyle15 = new MarkStyle();
			mark15.Style = markStyle15;
			editBoxEx6.LeftMark = mark15;
			editBoxEx6.Location = new System.Drawing.Point(104, 196);
			// The field is named "editBox6" as given. Its StickyLabel below points at
			// labelUnitsOnOrder.
			editBoxEx6.Name = "editBox6";
			Mark mark16 = new Mark();
			MarkStyle markStyle16 = new MarkStyle();
			mark16.Style = markStyle16;
			editBoxEx6.RightMark = mark16;
			editBoxEx6.Size = new System.Drawing.Size(70, 20);
			StickyLabel stickyLabel8 = new StickyLabel();
			// labelEx2 is the Units On Order label at y 196, the same row as this field.
			stickyLabel8.LabelControl = labelEx2;
			editBoxEx6.StickyLabel = stickyLabel8;
			EditBoxStyle editBoxStyle6 = new EditBoxStyle();
			editBoxStyle6.BackColor = System.Drawing.Color.LightCyan;
			editBoxStyle6.BorderColor = System.Drawing.Color.DodgerBlue;
			editBoxStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxStyle6.Theme = Theme.Classic;
			editBoxEx6.Style = editBoxStyle6;
			editBoxEx6.TabIndex = 6;
			editBoxEx6.TextAlign = HorizontalAlignment.Right;
			
		
			//
			// editBoxEx7
			//
			editBoxEx7.Description = null;
			editBoxEx7.HintText = "";
			Mark mark17 = new Mark();
			MarkStyle markStyle17 = new MarkStyle();
			mark17.Style = markStyle17;
			editBoxEx7.LeftMark = mark17;
			editBoxEx7.Location = new System.Drawing.Point(104, 220);
			editBoxEx7.Name = "editBoxReorderLevel";
			Mark mark18 = new Mark();
			MarkStyle markStyle18 = new MarkStyle();
			mark18.Style = markStyle18;
			editBoxEx7.RightMark = mark18;
			editBoxEx7.Size = new System.Drawing.Size(70, 20);
			StickyLabel stickyLabel9 = new StickyLabel();
			stickyLabel9.LabelControl = labelEx1;
			editBoxEx7.StickyLabel = stickyLabel9;
			EditBoxStyle editBoxStyle7 = new EditBoxStyle();
			editBoxStyle7.BackColor = System.Drawing.Color.LightCyan;
			editBoxStyle7.BorderColor = System.Drawing.Color.DodgerBlue;
			editBoxStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxStyle7.Theme = Theme.Classic;
			editBoxEx7.Style = editBoxStyle7;
			editBoxEx7.TabIndex = 7;
			editBoxEx7.TextAlign = HorizontalAlignment.Right;
			
		
			//
			// headerEx1
			//
			headerEx1.BackColor = System.Drawing.Color.Transparent;
			// Docked to the top, the header spans the panel's full 336-pixel width and keeps that
			// when the panel is resized; the Location and Size given are then its docked bounds.
			headerEx1.Dock = System.Windows.Forms.DockStyle.Top;
			headerEx1.Image = null;
			headerEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			headerEx1.Location = new System.Drawing.Point(0, 0);
			headerEx1.Name = "header1";
			headerEx1.Size = new System.Drawing.Size(336, 20);
			// Each border side gets its own HeaderBorderStyle with a line color and a fade color.
			// The bottom and right sides share the darker line color 21,104,182, while the top and
			// left use 74,170,232.
			HeaderStyle headerStyle1 = new HeaderStyle();
			headerStyle1.BackColor = System.Drawing.Color.DodgerBlue;
			HeaderBorderStyle headerBorderStyle1 = new HeaderBorderStyle();
			headerBorderStyle1.FadeColor = System.Drawing.Color.FromArgb(21, 104, 182);
			headerBorderStyle1.LineColor = System.Drawing.Color.FromArgb(21, 104, 182);
			headerStyle1.BorderBottom = headerBorderStyle1;
			HeaderBorderStyle headerBorderStyle2 = new HeaderBorderStyle();
			headerBorderStyle2.FadeColor = System.Drawing.Color.LightBlue;
			headerBorderStyle2.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);
			headerStyle1.BorderLeft = headerBorderStyle2;
			HeaderBorderStyle headerBorderStyle3 = new HeaderBorderStyle();
			headerBorderStyle3.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyle3.LineColor = System.Drawing.Color.FromArgb(21, 104, 182);
			headerStyle1.BorderRight = headerBorderStyle3;
			HeaderBorderStyle headerBorderStyle4 = new HeaderBorderStyle();
			headerBorderStyle4.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyle4.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);
			headerStyle1.BorderTop = headerBorderStyle4;
			headerStyle1.FadeColor = System.Drawing.Color.FromArgb(24, 118, 206);
			// The last argument, Byte.Parse("238"), is the Font constructor's GDI character set
			// byte, parsed from text at run time.
			headerStyle1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Byte.Parse("238"));
			headerEx1.Style = headerStyle1;
			// TabIndex 29 places the header after every field and button in tab order.
			headerEx1.TabIndex = 29;
			headerEx1.Text = "Products";
			headerEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
		
			//
			// buttonEx1
			//
			buttonEx1.Description = null;
			// DialogResult.None means a click does not set a dialog result on the owning form. No
			// click handlers are wired here, so the buttons do nothing until code elsewhere
			// attaches them.
			buttonEx1.DialogResult = DialogResult.None;
			// buttonEx1 (y 212) sits under button2 (y 184). Both are 24 high, leaving a 4-pixel
			// gap, and both end at x 204 + 120 = 324.
			buttonEx1.Location = new System.Drawing.Point(204, 212);
			buttonEx1.Name = "button1";
			buttonEx1.Size = new System.Drawing.Size(120, 24);
			ButtonStyle buttonStyle1 = new ButtonStyle();
			buttonStyle1.BackColor = System.Drawing.Color.White;
			buttonStyle1.BorderColor = System.Drawing.Color.Gray;
			buttonStyle1.FadeColor = System.Drawing.Color.Silver;
			buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			// The Rounded button theme and the white-to-silver colors are repeated exactly in
			// buttonStyle2 below.
			buttonStyle1.Theme = ButtonTheme.Rounded;
			buttonEx1.Style = buttonStyle1;
			buttonEx1.TabIndex = 26;
			buttonEx1.Text = "Product list as HTML";
			
		
			//
			// checkBoxEx1
			//
			checkBoxEx1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			checkBoxEx1.Description = null;
			checkBoxEx1.Location = new System.Drawing.Point(236, 28);
			checkBoxEx1.Name = "checkBoxDiscontinued";
			checkBoxEx1.Size = new System.Drawing.Size(88, 20);
			// The check sign style colors only the box and mark; the text color comes from the
			// separate CheckBoxLabelStyle set next.
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			checkSignStyle1.BackColor = System.Drawing.Color.DeepSkyBlue;
			checkSignStyle1.BorderColor = System.Drawing.Color.DodgerBlue;
			checkSignStyle1.ForeColor = System.Drawing.Color.OrangeRed;
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			checkBoxLabelStyle1.ForeColor = System.Drawing.Color.DodgerBlue;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			checkBoxEx1.Style = checkBoxStyle1;
			// TabIndex 21 puts the check box after all nine fields even though it shares the top
			// row with Product ID.
			checkBoxEx1.TabIndex = 21;
			checkBoxEx1.Text = "Discontinued:";
			
		
			//
			// button2
			//
			button2.Description = null;
			button2.DialogResult = DialogResult.None;
			// Placed above buttonEx1 and given TabIndex 27, after buttonEx1's 26, so tab order
			// visits the lower button first.
			button2.Location = new System.Drawing.Point(204, 184);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(120, 24);
			ButtonStyle buttonStyle2 = new ButtonStyle();
			buttonStyle2.BackColor = System.Drawing.Color.White;
			buttonStyle2.BorderColor = System.Drawing.Color.Gray;
			buttonStyle2.FadeColor = System.Drawing.Color.Silver;
			buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			buttonStyle2.Theme = ButtonTheme.Rounded;
			button2.Style = buttonStyle2;
			button2.TabIndex = 27;
			button2.Text = "Preview product list";
			
			// Only the panel is returned. The other components are reachable through its Controls
			// collection and were all created through designerHost.
			return containerPanelEx1;
		}
		
	}
}
