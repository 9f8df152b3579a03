/*
 * Builds the Products entry form template inside a forms designer and returns one bordered panel
 * holding every control. Each control is created through designerHost.CreateComponent, named by
 * FormTemplateFactory.GenerateNewName, then positioned and given a style. Style, mark and
 * sticky-label objects are plain instances made with new and attached through properties. The
 * layout is a nine-row grid that steps 24 pixels from y 36. Input fields start at x 100, and each
 * caption label ends at the same right edge as its field. The panel is returned without being
 * added to any parent, so placing it on a form is left to the caller.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using ObriRex.EntrySet.Controls.Design;
namespace ObriRex.EntrySet.Controls.FormManagerInternal
{

	internal partial class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Each call creates a fresh set of components in the given host and keeps no state between
		/// calls. The return value is containerPanel1 with 22 children. designerHost is
		/// dereferenced directly, so a null host fails at the first CreateComponent call. Both
		/// services are passed unchanged to GenerateNewName for every component.
		/// </summary>
		public static System.Windows.Forms.Control CreateProducts1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Nine label styles, one for each caption label, and none is shared between labels.
			// They differ only in ForeColor: DarkOrange for the Product ID caption and DimGray for
			// the other eight.
			LabelStyle labelStyle4=new LabelStyle();
			LabelStyle labelStyle5=new LabelStyle();
			LabelStyle labelStyle6=new LabelStyle();
			LabelStyle labelStyle7=new LabelStyle();
			LabelStyle labelStyle8=new LabelStyle();
			LabelStyle labelStyle9=new LabelStyle();
			LabelStyle labelStyle10=new LabelStyle();
			LabelStyle labelStyle11=new LabelStyle();
			LabelStyle labelStyle12=new LabelStyle();
			ObriRex.EntrySet.Controls.ContainerPanelStyle containerPanelStyle3=new ObriRex.EntrySet.Controls.ContainerPanelStyle();
			// Every input field takes two Mark objects, one for LeftMark and one for RightMark.
			// Each Mark gets its own MarkStyle, and Style is the only mark property set in this
			// method.
			ObriRex.EntrySet.Mark mark5=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle5=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark6=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle6=new ObriRex.EntrySet.MarkStyle();
			// One StickyLabel per field. Its LabelControl is pointed at the field's caption label
			// inside that field's block below.
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel9=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle9=new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark7=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle7=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark8=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle8=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel10=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle10=new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark9=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle9=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark10=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle10=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel11=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle11=new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark11=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle11=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark12=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle12=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel12=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle12=new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark13=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle13=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark14=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle14=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel13=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle13=new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark15=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle15=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark16=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle16=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel14=new ObriRex.EntrySet.Controls.StickyLabel();
			// Combo box styles nest three levels: the item style goes into the list style, and the
			// list style into the combo style. None of the three receives a font or colour here.
			ObriRex.EntrySet.Controls.ComboBoxStyle comboBoxStyle4=new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleList4=new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItem4=new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark mark17=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle17=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark18=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle18=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel15=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.ComboBoxStyle comboBoxStyle5=new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleList5=new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItem5=new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark mark19=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle19=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark20=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle20=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel16=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle14=new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark21=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle21=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark22=new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle22=new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel17=new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle15=new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyle6=new ObriRex.EntrySet.Controls.ButtonStyle();
			// One header style plus four border styles, assigned below to BorderBottom,
			// BorderLeft, BorderRight and BorderTop.
			ObriRex.EntrySet.Controls.HeaderStyle headerStyle3=new ObriRex.EntrySet.Controls.HeaderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyle5=new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyle6=new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyle7=new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle headerBorderStyle8=new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			// The check box style is built from a sign style for the box and a label style for its
			// caption.
			ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle3=new ObriRex.EntrySet.Controls.CheckBoxStyle();
			ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle3=new ObriRex.EntrySet.Controls.CheckSignStyle();
			ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle3=new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyle7=new ObriRex.EntrySet.Controls.ButtonStyle();
			// Components come from the host rather than from new, so each one is registered in the
			// host's container. All 22 exist before any is configured. This lets the panel block
			// add children whose own blocks come later. It also lets each field's sticky label
			// refer to a label that is already created and styled.
			ObriRex.EntrySet.Controls.Label labelProductID=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelProductID",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelProductName=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelProductName",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelSupplier=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelSupplier",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelCategory=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelCategory",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelUnitPrice=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelUnitPrice",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelUnitsInStock=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelUnitsInStock",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelQuantityPerUnit=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelQuantityPerUnit",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelUnitsOnOrder=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelUnitsOnOrder",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Label labelReorderLevel=(ObriRex.EntrySet.Controls.Label)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label),FormTemplateFactory.GenerateNewName("labelReorderLevel",designerHost,referenceService));
			// This panel is the only control returned; every other component created here ends up
			// among its children.
			ObriRex.EntrySet.Controls.ContainerPanel containerPanel1=(ObriRex.EntrySet.Controls.ContainerPanel)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel),FormTemplateFactory.GenerateNewName("containerPanel1",designerHost,referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxReorderLevel=(ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox),FormTemplateFactory.GenerateNewName("editBoxReorderLevel",designerHost,referenceService));
			ObriRex.EntrySet.Controls.EditBox editBox6=(ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox),FormTemplateFactory.GenerateNewName("editBox6",designerHost,referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxUnitsInStock=(ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox),FormTemplateFactory.GenerateNewName("editBoxUnitsInStock",designerHost,referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxUnitPrice=(ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox),FormTemplateFactory.GenerateNewName("editBoxUnitPrice",designerHost,referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxQuantityPerUnit=(ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox),FormTemplateFactory.GenerateNewName("editBoxQuantityPerUnit",designerHost,referenceService));
			ObriRex.EntrySet.Controls.ComboBox comboBoxCategory=(ObriRex.EntrySet.Controls.ComboBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox),FormTemplateFactory.GenerateNewName("comboBoxCategory",designerHost,referenceService));
			ObriRex.EntrySet.Controls.ComboBox comboBoxSupplier=(ObriRex.EntrySet.Controls.ComboBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox),FormTemplateFactory.GenerateNewName("comboBoxSupplier",designerHost,referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxProductName=(ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox),FormTemplateFactory.GenerateNewName("editBoxProductName",designerHost,referenceService));
			ObriRex.EntrySet.Controls.EditBox editBoxProductID=(ObriRex.EntrySet.Controls.EditBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox),FormTemplateFactory.GenerateNewName("editBoxProductID",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Button button1=(ObriRex.EntrySet.Controls.Button)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button),FormTemplateFactory.GenerateNewName("button1",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Header header1=(ObriRex.EntrySet.Controls.Header)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header),FormTemplateFactory.GenerateNewName("header1",designerHost,referenceService));
			ObriRex.EntrySet.Controls.CheckBox checkBoxDiscontinued=(ObriRex.EntrySet.Controls.CheckBox)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox),FormTemplateFactory.GenerateNewName("checkBoxDiscontinued",designerHost,referenceService));
			ObriRex.EntrySet.Controls.Button button2=(ObriRex.EntrySet.Controls.Button)designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button),FormTemplateFactory.GenerateNewName("button2",designerHost,referenceService));
			// 
			// labelProductID
			// 
			labelProductID.BackColor=Color.Transparent;
			// The Product ID caption is the one DarkOrange label. It matches the DarkOrange border
			// given to the Product ID field's style further down.
			labelProductID.ForeColor=Color.DarkOrange;
			// The label box spans x 38 to 170 (38+132), the same right edge as editBoxProductID
			// (100+70). The label therefore lies partly under its field. With MiddleLeft alignment
			// its text starts at x 38, left of the field.
			labelProductID.Location=new Point(38,36);
			labelProductID.Name="labelProductID";
			labelProductID.Size=new Size(132,21);
			labelStyle4.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle4.ForeColor=Color.DarkOrange;
			labelStyle4.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelProductID.Style=labelStyle4;
			// All nine labels have TabStop off. Their TabIndex values, between 10 and 19, only
			// order them among the panel's children and take no part in Tab navigation.
			labelProductID.TabIndex=10;
			labelProductID.TabStop=false;
			labelProductID.Text="Product ID:";
			labelProductID.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelProductName
			// 
			labelProductName.BackColor=Color.Transparent;
			labelProductName.ForeColor=Color.DimGray;
			// Spans x 21 to 319 (21+298), ending where the 219-wide Product Name field ends
			// (100+219). Every label here shares its field's right edge in the same way.
			labelProductName.Location=new Point(21,60);
			labelProductName.Name="labelProductName";
			labelProductName.Size=new Size(298,21);
			labelStyle5.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle5.ForeColor=Color.DimGray;
			labelStyle5.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelProductName.Style=labelStyle5;
			labelProductName.TabIndex=11;
			labelProductName.TabStop=false;
			labelProductName.Text="Product Name:";
			labelProductName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelSupplier
			// 
			labelSupplier.BackColor=Color.Transparent;
			labelSupplier.ForeColor=Color.DimGray;
			// Rows step down 24 pixels: Product ID at 36, Product Name 60, Supplier 84, Category
			// 108, Quantity Per Unit 132, Unit Price 156, Units In Stock 180, Units On Order 204,
			// Reorder Level 228. Each label's Y equals its field's Y.
			labelSupplier.Location=new Point(51,84);
			labelSupplier.Name="labelSupplier";
			labelSupplier.Size=new Size(268,21);
			labelStyle6.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle6.ForeColor=Color.DimGray;
			labelStyle6.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelSupplier.Style=labelStyle6;
			labelSupplier.TabIndex=18;
			labelSupplier.TabStop=false;
			labelSupplier.Text="Supplier:";
			labelSupplier.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelCategory
			// 
			labelCategory.BackColor=Color.Transparent;
			labelCategory.ForeColor=Color.DimGray;
			// Ends at x 268 (47+221), matching the 168-wide Category combo (100+168).
			labelCategory.Location=new Point(47,108);
			labelCategory.Name="labelCategory";
			labelCategory.Size=new Size(221,21);
			labelStyle7.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle7.ForeColor=Color.DimGray;
			labelStyle7.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelCategory.Style=labelStyle7;
			labelCategory.TabIndex=19;
			labelCategory.TabStop=false;
			labelCategory.Text="Category:";
			labelCategory.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelUnitPrice
			// 
			labelUnitPrice.BackColor=Color.Transparent;
			labelUnitPrice.ForeColor=Color.DimGray;
			// Unit Price sits in the sixth row at y 156. Its block comes before the Quantity Per
			// Unit label, which sits one row higher at 132, so block order does not follow row
			// order.
			labelUnitPrice.Location=new Point(43,156);
			labelUnitPrice.Name="labelUnitPrice";
			labelUnitPrice.Size=new Size(127,21);
			labelStyle8.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle8.ForeColor=Color.DimGray;
			labelStyle8.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelUnitPrice.Style=labelStyle8;
			labelUnitPrice.TabIndex=14;
			labelUnitPrice.TabStop=false;
			labelUnitPrice.Text="Unit Price:";
			labelUnitPrice.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelUnitsInStock
			// 
			labelUnitsInStock.BackColor=Color.Transparent;
			labelUnitsInStock.ForeColor=Color.DimGray;
			labelUnitsInStock.Location=new Point(22,180);
			labelUnitsInStock.Name="labelUnitsInStock";
			labelUnitsInStock.Size=new Size(148,21);
			labelStyle9.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle9.ForeColor=Color.DimGray;
			labelStyle9.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelUnitsInStock.Style=labelStyle9;
			labelUnitsInStock.TabIndex=15;
			labelUnitsInStock.TabStop=false;
			labelUnitsInStock.Text="Units In Stock:";
			labelUnitsInStock.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelQuantityPerUnit
			// 
			labelQuantityPerUnit.BackColor=Color.Transparent;
			labelQuantityPerUnit.ForeColor=Color.DimGray;
			// At x 9 this is the leftmost label, giving the longest caption 91 pixels before its
			// field begins at x 100.
			labelQuantityPerUnit.Location=new Point(9,132);
			labelQuantityPerUnit.Name="labelQuantityPerUnit";
			labelQuantityPerUnit.Size=new Size(259,21);
			labelStyle10.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle10.ForeColor=Color.DimGray;
			labelStyle10.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelQuantityPerUnit.Style=labelStyle10;
			labelQuantityPerUnit.TabIndex=13;
			labelQuantityPerUnit.TabStop=false;
			labelQuantityPerUnit.Text="Quantity Per Unit:";
			labelQuantityPerUnit.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelUnitsOnOrder
			// 
			labelUnitsOnOrder.BackColor=Color.Transparent;
			labelUnitsOnOrder.ForeColor=Color.DimGray;
			// This caption pairs with editBox6 through stickyLabel10 below, and both sit in the
			// row at y 204.
			labelUnitsOnOrder.Location=new Point(19,204);
			labelUnitsOnOrder.Name="labelUnitsOnOrder";
			labelUnitsOnOrder.Size=new Size(151,21);
			labelStyle11.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle11.ForeColor=Color.DimGray;
			labelStyle11.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelUnitsOnOrder.Style=labelStyle11;
			labelUnitsOnOrder.TabIndex=16;
			labelUnitsOnOrder.TabStop=false;
			labelUnitsOnOrder.Text="Units On Order:";
			labelUnitsOnOrder.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// labelReorderLevel
			// 
			labelReorderLevel.BackColor=Color.Transparent;
			labelReorderLevel.ForeColor=Color.DimGray;
			labelReorderLevel.Location=new Point(22,228);
			labelReorderLevel.Name="labelReorderLevel";
			labelReorderLevel.Size=new Size(148,21);
			labelStyle12.Font=new Font("Microsoft Sans Serif",8.25f);
			labelStyle12.ForeColor=Color.DimGray;
			labelStyle12.Shape=ObriRex.EntrySet.Shape.Rounded;
			labelReorderLevel.Style=labelStyle12;
			labelReorderLevel.TabIndex=17;
			labelReorderLevel.TabStop=false;
			labelReorderLevel.Text="Reorder Level:";
			labelReorderLevel.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// containerPanel1
			// 
			containerPanel1.Border=ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top|ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
			// In Windows Forms, the order of Add sets z-order, and earlier children sit in front.
			// Inputs and buttons are added before the labels. Where a label runs under its field,
			// as labelProductID (x 38 to 170) does under editBoxProductID (x 100 to 170), the
			// field stays on top and receives mouse input.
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
			containerPanel1.Controls.Add(labelReorderLevel);
			containerPanel1.Controls.Add(labelUnitsOnOrder);
			containerPanel1.Controls.Add(labelQuantityPerUnit);
			containerPanel1.Controls.Add(labelUnitsInStock);
			containerPanel1.Controls.Add(labelUnitPrice);
			containerPanel1.Controls.Add(labelCategory);
			containerPanel1.Controls.Add(labelSupplier);
			containerPanel1.Controls.Add(labelProductName);
			containerPanel1.Controls.Add(labelProductID);
			// The header is added after the labels, behind them in z-order. Docked to the top, it
			// covers y 0 to 24 across the panel, and the first row starts below it at y 36.
			containerPanel1.Controls.Add(header1);
			containerPanel1.Controls.Add(checkBoxDiscontinued);
			containerPanel1.Controls.Add(button2);
			// The panel sits at (12,12) and is 332 by 260. The lowest children end at y 248
			// (Reorder Level field 228+20, button1 224+24), which leaves 12 pixels above the
			// bottom edge. The rightmost children, both buttons and the check box, end at x 320,
			// 12 pixels inside the right edge.
			containerPanel1.Location=new Point(12,12);
			containerPanel1.Name="containerPanel1";
			containerPanel1.Size=new Size(332,260);
			containerPanel1.Style=containerPanelStyle3;
			// This TabIndex orders the panel among its own siblings once the caller places it on a
			// form.
			containerPanel1.TabIndex=1;
			// 
			// editBoxReorderLevel
			// 
			editBoxReorderLevel.Description=null;
			editBoxReorderLevel.HintText="";
			mark5.Style=markStyle5;
			editBoxReorderLevel.LeftMark=mark5;
			editBoxReorderLevel.Location=new Point(100,228);
			editBoxReorderLevel.Name="editBoxReorderLevel";
			mark6.Style=markStyle6;
			editBoxReorderLevel.RightMark=mark6;
			editBoxReorderLevel.Size=new Size(70,20);
			// This link pairs the field with labelReorderLevel, which is already positioned and
			// styled above.
			stickyLabel9.LabelControl=labelReorderLevel;
			editBoxReorderLevel.StickyLabel=stickyLabel9;
			editBoxStyle9.Font=new Font("Microsoft Sans Serif",8.25f);
			editBoxReorderLevel.Style=editBoxStyle9;
			// Fields take TabIndex 0 to 8 from the top row down, Product ID 0 through Reorder
			// Level 8. Then come the check box at 9, button2 at 10 and button1 at 11. Tab thus
			// follows the rows, except that the check box in the top row comes after the last
			// field.
			editBoxReorderLevel.TabIndex=8;
			// Right alignment is set on the four 70-pixel fields from Unit Price down (Unit Price,
			// Units In Stock, Units On Order, Reorder Level). Product ID is also 70 wide but keeps
			// its default alignment.
			editBoxReorderLevel.TextAlign=HorizontalAlignment.Right;
			// 
			// editBox6
			// 
			editBox6.Description=null;
			editBox6.HintText="";
			mark7.Style=markStyle7;
			editBox6.LeftMark=mark7;
			editBox6.Location=new Point(100,204);
			editBox6.Name="editBox6";
			mark8.Style=markStyle8;
			editBox6.RightMark=mark8;
			editBox6.Size=new Size(70,20);
			// editBox6 is the Units On Order field. Its sticky label points at labelUnitsOnOrder,
			// and it sits in that row at y 204.
			stickyLabel10.LabelControl=labelUnitsOnOrder;
			editBox6.StickyLabel=stickyLabel10;
			editBoxStyle10.Font=new Font("Microsoft Sans Serif",8.25f);
			editBox6.Style=editBoxStyle10;
			editBox6.TabIndex=7;
			editBox6.TextAlign=HorizontalAlignment.Right;
			// 
			// editBoxUnitsInStock
			// 
			editBoxUnitsInStock.Description=null;
			editBoxUnitsInStock.HintText="";
			mark9.Style=markStyle9;
			editBoxUnitsInStock.LeftMark=mark9;
			editBoxUnitsInStock.Location=new Point(100,180);
			editBoxUnitsInStock.Name="editBoxUnitsInStock";
			mark10.Style=markStyle10;
			editBoxUnitsInStock.RightMark=mark10;
			editBoxUnitsInStock.Size=new Size(70,20);
			stickyLabel11.LabelControl=labelUnitsInStock;
			editBoxUnitsInStock.StickyLabel=stickyLabel11;
			editBoxStyle11.Font=new Font("Microsoft Sans Serif",8.25f);
			editBoxUnitsInStock.Style=editBoxStyle11;
			editBoxUnitsInStock.TabIndex=6;
			editBoxUnitsInStock.TextAlign=HorizontalAlignment.Right;
			// 
			// editBoxUnitPrice
			// 
			editBoxUnitPrice.Description=null;
			editBoxUnitPrice.HintText="";
			mark11.Style=markStyle11;
			editBoxUnitPrice.LeftMark=mark11;
			editBoxUnitPrice.Location=new Point(100,156);
			editBoxUnitPrice.Name="editBoxUnitPrice";
			mark12.Style=markStyle12;
			editBoxUnitPrice.RightMark=mark12;
			editBoxUnitPrice.Size=new Size(70,20);
			stickyLabel12.LabelControl=labelUnitPrice;
			editBoxUnitPrice.StickyLabel=stickyLabel12;
			editBoxStyle12.Font=new Font("Microsoft Sans Serif",8.25f);
			editBoxUnitPrice.Style=editBoxStyle12;
			editBoxUnitPrice.TabIndex=5;
			editBoxUnitPrice.TextAlign=HorizontalAlignment.Right;
			// 
			// editBoxQuantityPerUnit
			// 
			editBoxQuantityPerUnit.Description=null;
			editBoxQuantityPerUnit.HintText="";
			mark13.Style=markStyle13;
			editBoxQuantityPerUnit.LeftMark=mark13;
			editBoxQuantityPerUnit.Location=new Point(100,132);
			editBoxQuantityPerUnit.Name="editBoxQuantityPerUnit";
			mark14.Style=markStyle14;
			editBoxQuantityPerUnit.RightMark=mark14;
			// At 168 wide this field matches comboBoxCategory, so both end at x 268 together with
			// their labels.
			editBoxQuantityPerUnit.Size=new Size(168,20);
			stickyLabel13.LabelControl=labelQuantityPerUnit;
			editBoxQuantityPerUnit.StickyLabel=stickyLabel13;
			editBoxStyle13.Font=new Font("Microsoft Sans Serif",8.25f);
			editBoxQuantityPerUnit.Style=editBoxStyle13;
			editBoxQuantityPerUnit.TabIndex=4;
			// 
			// comboBoxCategory
			// 
			comboBoxCategory.Description=null;
			// Combo boxes follow the field pattern of two marks, a sticky label and a style. They
			// set no HintText and no TextAlign, and their style carries no font.
			mark15.Style=markStyle15;
			comboBoxCategory.LeftMark=mark15;
			comboBoxCategory.Location=new Point(100,108);
			comboBoxCategory.Name="comboBoxCategory";
			mark16.Style=markStyle16;
			comboBoxCategory.RightMark=mark16;
			comboBoxCategory.Size=new Size(168,20);
			stickyLabel14.LabelControl=labelCategory;
			comboBoxCategory.StickyLabel=stickyLabel14;
			// The item style is placed into the list style, and the list style into the combo
			// style, before the combo style is assigned. The combo therefore receives the whole
			// nested set in one assignment.
			comboBoxStyleList4.ItemStyle=comboBoxStyleListItem4;
			comboBoxStyle4.ListStyle=comboBoxStyleList4;
			comboBoxCategory.Style=comboBoxStyle4;
			comboBoxCategory.TabIndex=3;
			// 
			// comboBoxSupplier
			// 
			comboBoxSupplier.Description=null;
			mark17.Style=markStyle17;
			comboBoxSupplier.LeftMark=mark17;
			comboBoxSupplier.Location=new Point(100,84);
			comboBoxSupplier.Name="comboBoxSupplier";
			mark18.Style=markStyle18;
			comboBoxSupplier.RightMark=mark18;
			// The Supplier combo is 219 wide like the Product Name field, and both end at x 319.
			comboBoxSupplier.Size=new Size(219,20);
			stickyLabel15.LabelControl=labelSupplier;
			comboBoxSupplier.StickyLabel=stickyLabel15;
			comboBoxStyleList5.ItemStyle=comboBoxStyleListItem5;
			comboBoxStyle5.ListStyle=comboBoxStyleList5;
			comboBoxSupplier.Style=comboBoxStyle5;
			comboBoxSupplier.TabIndex=2;
			// 
			// editBoxProductName
			// 
			editBoxProductName.Description=null;
			editBoxProductName.HintText="";
			mark19.Style=markStyle19;
			editBoxProductName.LeftMark=mark19;
			editBoxProductName.Location=new Point(100,60);
			editBoxProductName.Name="editBoxProductName";
			mark20.Style=markStyle20;
			editBoxProductName.RightMark=mark20;
			editBoxProductName.Size=new Size(219,20);
			stickyLabel16.LabelControl=labelProductName;
			editBoxProductName.StickyLabel=stickyLabel16;
			editBoxStyle14.Font=new Font("Microsoft Sans Serif",8.25f);
			editBoxProductName.Style=editBoxStyle14;
			editBoxProductName.TabIndex=1;
			// 
			// editBoxProductID
			// 
			editBoxProductID.Description=null;
			editBoxProductID.HintText="";
			mark21.Style=markStyle21;
			editBoxProductID.LeftMark=mark21;
			editBoxProductID.Location=new Point(100,36);
			editBoxProductID.Name="editBoxProductID";
			// Product ID is the only field set ReadOnly. Its style also adds a NavajoWhite fill
			// and a DarkOrange border next to the font, so it looks different from the editable
			// fields.
			editBoxProductID.ReadOnly=true;
			mark22.Style=markStyle22;
			editBoxProductID.RightMark=mark22;
			editBoxProductID.Size=new Size(70,20);
			stickyLabel17.LabelControl=labelProductID;
			editBoxProductID.StickyLabel=stickyLabel17;
			editBoxStyle15.BackColor=Color.NavajoWhite;
			editBoxStyle15.BorderColor=Color.DarkOrange;
			editBoxStyle15.Font=new Font("Microsoft Sans Serif",8.25f);
			editBoxProductID.Style=editBoxStyle15;
			// TabIndex 0 puts the read-only Product ID field first in the panel's Tab order.
			editBoxProductID.TabIndex=0;
			// 
			// button1
			// 
			button1.Description=null;
			// DialogResult None means a click does not close a modal form with a result. No Click
			// handler is attached in this method.
			button1.DialogResult=DialogResult.None;
			// button1 sits at (200,224) in the Reorder Level row. That leaves a 30-pixel gap after
			// the 70-wide fields, which end at x 170.
			button1.Location=new Point(200,224);
			button1.Name="button1";
			button1.Size=new Size(120,24);
			buttonStyle6.BackColor=Color.Turquoise;
			buttonStyle6.BorderColor=Color.Gray;
			buttonStyle6.Font=new Font("Microsoft Sans Serif",8.25f);
			button1.Style=buttonStyle6;
			button1.TabIndex=11;
			button1.Text="Product list as HTML";
			// 
			// header1
			// 
			header1.BackColor=Color.Transparent;
			// Docked to the top, header1 is sized by the dock to the panel's 332 width. The height
			// of 24 sets how much room the dock takes.
			header1.Dock=DockStyle.Top;
			header1.Image=null;
			header1.ImageAlign=ContentAlignment.MiddleLeft;
			header1.Location=new Point(0,0);
			header1.Name="header1";
			header1.Size=new Size(332,24);
			headerStyle3.BackColor=Color.LightSeaGreen;
			// Only the bottom border has a non-zero width (3), and no colours are set on it here.
			// Left, right and top receive fade and line colours but have width 0.
			headerBorderStyle5.Width=3;
			headerStyle3.BorderBottom=headerBorderStyle5;
			// Color.FromArgb with three arguments builds an opaque colour from its red, green and
			// blue components.
			headerBorderStyle6.FadeColor=Color.FromArgb(160,191,245);
			headerBorderStyle6.LineColor=Color.FromArgb(160,191,245);
			headerBorderStyle6.Width=0;
			headerStyle3.BorderLeft=headerBorderStyle6;
			headerBorderStyle7.FadeColor=Color.FromArgb(160,191,245);
			headerBorderStyle7.LineColor=Color.FromArgb(158,190,245);
			headerBorderStyle7.Width=0;
			headerStyle3.BorderRight=headerBorderStyle7;
			headerBorderStyle8.FadeColor=Color.FromArgb(160,191,245);
			headerBorderStyle8.LineColor=Color.FromArgb(158,190,245);
			headerBorderStyle8.Width=0;
			headerStyle3.BorderTop=headerBorderStyle8;
			// The header style pairs a LightSeaGreen BackColor with a Teal FadeColor. Its bold
			// 9.75-point Verdana is the only font set in this method that is not 8.25-point
			// Microsoft Sans Serif.
			headerStyle3.FadeColor=Color.Teal;
			headerStyle3.Font=new Font("Verdana",9.75f,FontStyle.Bold);
			header1.Style=headerStyle3;
			// At 22 the header has the highest TabIndex among the panel's children.
			header1.TabIndex=22;
			header1.Text="Products";
			header1.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// checkBoxDiscontinued
			// 
			checkBoxDiscontinued.CheckAlign=ContentAlignment.MiddleRight;
			checkBoxDiscontinued.Description=null;
			// The check box shares the top row (y 36) with Product ID. It spans x 232 to 320
			// (232+88), so its right edge lines up with both buttons.
			checkBoxDiscontinued.Location=new Point(232,36);
			checkBoxDiscontinued.Name="checkBoxDiscontinued";
			checkBoxDiscontinued.Size=new Size(88,20);
			// The sign style reuses the Turquoise of the button fills and the LightSeaGreen of the
			// header fill. Its DarkOrange fore colour matches the Product ID caption.
			checkSignStyle3.BackColor=Color.Turquoise;
			checkSignStyle3.BorderColor=Color.LightSeaGreen;
			checkSignStyle3.ForeColor=Color.DarkOrange;
			checkBoxStyle3.CheckStyle=checkSignStyle3;
			checkBoxLabelStyle3.ForeColor=Color.DimGray;
			checkBoxStyle3.LabelStyle=checkBoxLabelStyle3;
			checkBoxDiscontinued.Style=checkBoxStyle3;
			checkBoxDiscontinued.TabIndex=9;
			checkBoxDiscontinued.Text="Discontinued:";
			// 
			// button2
			// 
			button2.Description=null;
			button2.DialogResult=DialogResult.None;
			// button2 sits at y 192. It ends at 216, leaving an 8-pixel gap above button1 at 224.
			// It comes before button1 in Tab order (10 against 11).
			button2.Location=new Point(200,192);
			button2.Name="button2";
			button2.Size=new Size(120,24);
			buttonStyle7.BackColor=Color.Turquoise;
			buttonStyle7.BorderColor=Color.Gray;
			buttonStyle7.Font=new Font("Microsoft Sans Serif",8.25f);
			button2.Style=buttonStyle7;
			button2.TabIndex=10;
			button2.Text="Preview product list";
			// Returning the panel hands over all 22 configured children as one control. The style,
			// mark and sticky-label objects are reachable only through the properties of the
			// controls that hold them.
			return containerPanel1;
		}
	}
}
