/*
 * Builds a complete purchase order entry form on a design surface and returns its outermost panel,
 * which carries every other control as a child. The single method works in four phases: it creates
 * plain style, mark and sticky-label helper objects with new, asks the designer host to create
 * each visible control, sets each control's position, size, caption, style and tab index, and
 * finally nests the controls into an outer panel and a button bar. All layout uses fixed pixel
 * coordinates on a 556 by 558 panel, with a header docked at the top and the button bar docked at
 * the bottom. No state is kept between calls, so every call produces a new, independent set of
 * components.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	internal partial class FormTemplateFactorySmallBusiness
	{
		#region Business Controls


		#region Purchase Order Form1



		/// <summary>
		/// Create CreateBusinessPurchaseOrderForm1Controls
		/// </summary>
		/// <param name="designerHost">Host</param>
		/// <param name="referenceService">ReferenceService</param>
		public static Control CreateBusinessPurchaseOrderForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			
			// The first phase builds helper objects with new rather than through the designer
			// host. These 32 LabelStyle objects follow the order in which the caption labels are
			// configured further down: labelStyle1 goes to labelTotal, labelStyle2 to
			// labelShipVia, and so on up to labelStyle32 for labelShipDate. Each label gets its
			// own style object and no two controls share one. A style therefore reaches the design
			// surface only through the Style property it is later assigned to, never through the
			// host.
			LabelStyle labelStyle1 = new LabelStyle();
			LabelStyle labelStyle2 = new LabelStyle();
			LabelStyle labelStyle3 = new LabelStyle();
			LabelStyle labelStyle4 = new LabelStyle();
			LabelStyle labelStyle5 = new LabelStyle();
			LabelStyle labelStyle6 = new LabelStyle();
			LabelStyle labelStyle7 = new LabelStyle();
			LabelStyle labelStyle8 = new LabelStyle();
			LabelStyle labelStyle9 = new LabelStyle();
			LabelStyle labelStyle10 = new LabelStyle();
			LabelStyle labelStyle11 = new LabelStyle();
			LabelStyle labelStyle12 = new LabelStyle();
			LabelStyle labelStyle13 = new LabelStyle();
			LabelStyle labelStyle14 = new LabelStyle();
			LabelStyle labelStyle15 = new LabelStyle();
			LabelStyle labelStyle16 = new LabelStyle();
			LabelStyle labelStyle17 = new LabelStyle();
			LabelStyle labelStyle18 = new LabelStyle();
			LabelStyle labelStyle19 = new LabelStyle();
			LabelStyle labelStyle20 = new LabelStyle();
			LabelStyle labelStyle21 = new LabelStyle();
			LabelStyle labelStyle22 = new LabelStyle();
			LabelStyle labelStyle23 = new LabelStyle();
			LabelStyle labelStyle24 = new LabelStyle();
			LabelStyle labelStyle25 = new LabelStyle();
			LabelStyle labelStyle26 = new LabelStyle();
			LabelStyle labelStyle27 = new LabelStyle();
			LabelStyle labelStyle28 = new LabelStyle();
			LabelStyle labelStyle29 = new LabelStyle();
			LabelStyle labelStyle30 = new LabelStyle();
			LabelStyle labelStyle31 = new LabelStyle();
			LabelStyle labelStyle32 = new LabelStyle();
			// This panel style is assigned to the outer form panel with no properties set, so that
			// panel keeps whatever defaults ContainerPanelStyle has. The button bar below gets its
			// own containerPanelStyle2, which sets colors and a border.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			// Each input control takes a fixed group of helpers: a Mark and MarkStyle for its left
			// side, another pair for its right side, a StickyLabel, and a style of the matching
			// kind. Each Mark is given its MarkStyle during configuration, and no MarkStyle
			// property is set anywhere, so every mark uses default styling. The numbering follows
			// the configuration order. mark1, mark2 and stickyLabel1 go to comboBoxShipVia, and
			// mark3, mark4 and stickyLabel2 go to comboBoxSupplierState.
			Mark mark1 = new Mark();
			MarkStyle markStyle1 = new MarkStyle();
			Mark mark2 = new Mark();
			MarkStyle markStyle2 = new MarkStyle();
			StickyLabel stickyLabel1 = new StickyLabel();
			// A combo box style is a chain of three objects: ComboBoxStyle holds a
			// ComboBoxStyleList in ListStyle, and that list holds a ComboBoxStyleListItem in
			// ItemStyle. The four sets numbered 1 to 4 are used in order by comboBoxShipVia,
			// comboBoxSupplierState, comboBoxBillToState and comboBoxShipToState.
			ComboBoxStyle comboBoxStyle1 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList1 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem1 = new ComboBoxStyleListItem();
			// This is the second combo box group, used by comboBoxSupplierState. The same group
			// layout repeats for each of the four combo boxes. Adding a combo box means declaring
			// another full group, because no helper is reused between controls.
			Mark mark3 = new Mark();
			MarkStyle markStyle3 = new MarkStyle();
			Mark mark4 = new Mark();
			MarkStyle markStyle4 = new MarkStyle();
			StickyLabel stickyLabel2 = new StickyLabel();
			ComboBoxStyle comboBoxStyle2 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList2 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem2 = new ComboBoxStyleListItem();
			Mark mark5 = new Mark();
			MarkStyle markStyle5 = new MarkStyle();
			Mark mark6 = new Mark();
			MarkStyle markStyle6 = new MarkStyle();
			StickyLabel stickyLabel3 = new StickyLabel();
			ComboBoxStyle comboBoxStyle3 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList3 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem3 = new ComboBoxStyleListItem();
			Mark mark7 = new Mark();
			MarkStyle markStyle7 = new MarkStyle();
			Mark mark8 = new Mark();
			MarkStyle markStyle8 = new MarkStyle();
			StickyLabel stickyLabel4 = new StickyLabel();
			ComboBoxStyle comboBoxStyle4 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList4 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem4 = new ComboBoxStyleListItem();
			Mark mark9 = new Mark();
			MarkStyle markStyle9 = new MarkStyle();
			Mark mark10 = new Mark();
			MarkStyle markStyle10 = new MarkStyle();
			StickyLabel stickyLabel5 = new StickyLabel();
			// Date pickers take a DatePickerStyle that holds a DatePickerCalendarStyle in
			// CalendarStyle. The group made of mark9, mark10, stickyLabel5 and the first date
			// styles goes to datePickerRequestDate. The next group, with mark11, mark12 and
			// stickyLabel6, goes to datePickerShipDate.
			DatePickerStyle datePickerStyle1 = new DatePickerStyle();
			DatePickerCalendarStyle datePickerCalendarStyle1 = new DatePickerCalendarStyle();
			Mark mark11 = new Mark();
			MarkStyle markStyle11 = new MarkStyle();
			Mark mark12 = new Mark();
			MarkStyle markStyle12 = new MarkStyle();
			StickyLabel stickyLabel6 = new StickyLabel();
			DatePickerStyle datePickerStyle2 = new DatePickerStyle();
			DatePickerCalendarStyle datePickerCalendarStyle2 = new DatePickerCalendarStyle();
			Mark mark13 = new Mark();
			MarkStyle markStyle13 = new MarkStyle();
			Mark mark14 = new Mark();
			MarkStyle markStyle14 = new MarkStyle();
			StickyLabel stickyLabel7 = new StickyLabel();
			// The edit box groups begin here and follow the order in which the edit boxes are
			// configured: Total, Shipping, Tax, Discount, Subtotal, Weight, SalesTaxRate,
			// DiscountRate, Terms, FOB, then the supplier, ship-to and bill-to fields. The n-th
			// edit box uses marks 11+2n and 12+2n, stickyLabel 6+n and editBoxStyle n. For
			// example, editBoxBillToAddress is the 26th, so it takes mark63, mark64, stickyLabel32
			// and editBoxStyle26.
			EditBoxStyle editBoxStyle1 = new EditBoxStyle();
			Mark mark15 = new Mark();
			MarkStyle markStyle15 = new MarkStyle();
			Mark mark16 = new Mark();
			MarkStyle markStyle16 = new MarkStyle();
			StickyLabel stickyLabel8 = new StickyLabel();
			EditBoxStyle editBoxStyle2 = new EditBoxStyle();
			Mark mark17 = new Mark();
			MarkStyle markStyle17 = new MarkStyle();
			Mark mark18 = new Mark();
			MarkStyle markStyle18 = new MarkStyle();
			StickyLabel stickyLabel9 = new StickyLabel();
			EditBoxStyle editBoxStyle3 = new EditBoxStyle();
			Mark mark19 = new Mark();
			MarkStyle markStyle19 = new MarkStyle();
			Mark mark20 = new Mark();
			MarkStyle markStyle20 = new MarkStyle();
			StickyLabel stickyLabel10 = new StickyLabel();
			EditBoxStyle editBoxStyle4 = new EditBoxStyle();
			Mark mark21 = new Mark();
			MarkStyle markStyle21 = new MarkStyle();
			Mark mark22 = new Mark();
			MarkStyle markStyle22 = new MarkStyle();
			StickyLabel stickyLabel11 = new StickyLabel();
			EditBoxStyle editBoxStyle5 = new EditBoxStyle();
			Mark mark23 = new Mark();
			MarkStyle markStyle23 = new MarkStyle();
			Mark mark24 = new Mark();
			MarkStyle markStyle24 = new MarkStyle();
			StickyLabel stickyLabel12 = new StickyLabel();
			EditBoxStyle editBoxStyle6 = new EditBoxStyle();
			Mark mark25 = new Mark();
			MarkStyle markStyle25 = new MarkStyle();
			Mark mark26 = new Mark();
			MarkStyle markStyle26 = new MarkStyle();
			StickyLabel stickyLabel13 = new StickyLabel();
			// This group, numbered 7, belongs to editBoxSalesTaxRate, the seventh edit box
			// configured. By the n-th rule it uses mark25 and mark26, stickyLabel13 and
			// editBoxStyle7, which matches the assignments in its configuration block.
			EditBoxStyle editBoxStyle7 = new EditBoxStyle();
			Mark mark27 = new Mark();
			MarkStyle markStyle27 = new MarkStyle();
			Mark mark28 = new Mark();
			MarkStyle markStyle28 = new MarkStyle();
			StickyLabel stickyLabel14 = new StickyLabel();
			EditBoxStyle editBoxStyle8 = new EditBoxStyle();
			Mark mark29 = new Mark();
			MarkStyle markStyle29 = new MarkStyle();
			Mark mark30 = new Mark();
			MarkStyle markStyle30 = new MarkStyle();
			StickyLabel stickyLabel15 = new StickyLabel();
			EditBoxStyle editBoxStyle9 = new EditBoxStyle();
			Mark mark31 = new Mark();
			MarkStyle markStyle31 = new MarkStyle();
			Mark mark32 = new Mark();
			MarkStyle markStyle32 = new MarkStyle();
			StickyLabel stickyLabel16 = new StickyLabel();
			EditBoxStyle editBoxStyle10 = new EditBoxStyle();
			Mark mark33 = new Mark();
			MarkStyle markStyle33 = new MarkStyle();
			Mark mark34 = new Mark();
			MarkStyle markStyle34 = new MarkStyle();
			StickyLabel stickyLabel17 = new StickyLabel();
			EditBoxStyle editBoxStyle11 = new EditBoxStyle();
			Mark mark35 = new Mark();
			MarkStyle markStyle35 = new MarkStyle();
			Mark mark36 = new Mark();
			MarkStyle markStyle36 = new MarkStyle();
			StickyLabel stickyLabel18 = new StickyLabel();
			EditBoxStyle editBoxStyle12 = new EditBoxStyle();
			Mark mark37 = new Mark();
			MarkStyle markStyle37 = new MarkStyle();
			Mark mark38 = new Mark();
			MarkStyle markStyle38 = new MarkStyle();
			StickyLabel stickyLabel19 = new StickyLabel();
			EditBoxStyle editBoxStyle13 = new EditBoxStyle();
			Mark mark39 = new Mark();
			MarkStyle markStyle39 = new MarkStyle();
			Mark mark40 = new Mark();
			MarkStyle markStyle40 = new MarkStyle();
			StickyLabel stickyLabel20 = new StickyLabel();
			EditBoxStyle editBoxStyle14 = new EditBoxStyle();
			Mark mark41 = new Mark();
			MarkStyle markStyle41 = new MarkStyle();
			Mark mark42 = new Mark();
			MarkStyle markStyle42 = new MarkStyle();
			StickyLabel stickyLabel21 = new StickyLabel();
			EditBoxStyle editBoxStyle15 = new EditBoxStyle();
			Mark mark43 = new Mark();
			MarkStyle markStyle43 = new MarkStyle();
			Mark mark44 = new Mark();
			MarkStyle markStyle44 = new MarkStyle();
			StickyLabel stickyLabel22 = new StickyLabel();
			EditBoxStyle editBoxStyle16 = new EditBoxStyle();
			Mark mark45 = new Mark();
			MarkStyle markStyle45 = new MarkStyle();
			Mark mark46 = new Mark();
			MarkStyle markStyle46 = new MarkStyle();
			StickyLabel stickyLabel23 = new StickyLabel();
			// This group, numbered 17, belongs to editBoxShipToZip, the seventeenth edit box
			// configured. It uses mark45 and mark46, stickyLabel23 and editBoxStyle17.
			EditBoxStyle editBoxStyle17 = new EditBoxStyle();
			Mark mark47 = new Mark();
			MarkStyle markStyle47 = new MarkStyle();
			Mark mark48 = new Mark();
			MarkStyle markStyle48 = new MarkStyle();
			StickyLabel stickyLabel24 = new StickyLabel();
			EditBoxStyle editBoxStyle18 = new EditBoxStyle();
			Mark mark49 = new Mark();
			MarkStyle markStyle49 = new MarkStyle();
			Mark mark50 = new Mark();
			MarkStyle markStyle50 = new MarkStyle();
			StickyLabel stickyLabel25 = new StickyLabel();
			EditBoxStyle editBoxStyle19 = new EditBoxStyle();
			Mark mark51 = new Mark();
			MarkStyle markStyle51 = new MarkStyle();
			Mark mark52 = new Mark();
			MarkStyle markStyle52 = new MarkStyle();
			StickyLabel stickyLabel26 = new StickyLabel();
			EditBoxStyle editBoxStyle20 = new EditBoxStyle();
			Mark mark53 = new Mark();
			MarkStyle markStyle53 = new MarkStyle();
			Mark mark54 = new Mark();
			MarkStyle markStyle54 = new MarkStyle();
			StickyLabel stickyLabel27 = new StickyLabel();
			EditBoxStyle editBoxStyle21 = new EditBoxStyle();
			Mark mark55 = new Mark();
			MarkStyle markStyle55 = new MarkStyle();
			Mark mark56 = new Mark();
			MarkStyle markStyle56 = new MarkStyle();
			StickyLabel stickyLabel28 = new StickyLabel();
			EditBoxStyle editBoxStyle22 = new EditBoxStyle();
			Mark mark57 = new Mark();
			MarkStyle markStyle57 = new MarkStyle();
			Mark mark58 = new Mark();
			MarkStyle markStyle58 = new MarkStyle();
			StickyLabel stickyLabel29 = new StickyLabel();
			EditBoxStyle editBoxStyle23 = new EditBoxStyle();
			Mark mark59 = new Mark();
			MarkStyle markStyle59 = new MarkStyle();
			Mark mark60 = new Mark();
			MarkStyle markStyle60 = new MarkStyle();
			StickyLabel stickyLabel30 = new StickyLabel();
			EditBoxStyle editBoxStyle24 = new EditBoxStyle();
			Mark mark61 = new Mark();
			MarkStyle markStyle61 = new MarkStyle();
			Mark mark62 = new Mark();
			MarkStyle markStyle62 = new MarkStyle();
			StickyLabel stickyLabel31 = new StickyLabel();
			EditBoxStyle editBoxStyle25 = new EditBoxStyle();
			Mark mark63 = new Mark();
			MarkStyle markStyle63 = new MarkStyle();
			Mark mark64 = new Mark();
			MarkStyle markStyle64 = new MarkStyle();
			StickyLabel stickyLabel32 = new StickyLabel();
			EditBoxStyle editBoxStyle26 = new EditBoxStyle();
			Mark mark65 = new Mark();
			MarkStyle markStyle65 = new MarkStyle();
			Mark mark66 = new Mark();
			MarkStyle markStyle66 = new MarkStyle();
			StickyLabel stickyLabel33 = new StickyLabel();
			EditBoxStyle editBoxStyle27 = new EditBoxStyle();
			// This is the 33rd label style, kept apart from the 32 caption styles. It serves only
			// the order items placeholder, which needs a background color, a border color and a
			// solid border that the caption styles leave unset.
			LabelStyle labelStyle33 = new LabelStyle();
			// The header style holds four HeaderBorderStyle objects, one per side. The numbering
			// is fixed: headerBorderStyle1 is the bottom, 2 the left, 3 the right and 4 the top,
			// as the header configuration shows.
			HeaderStyle headerStyle1 = new HeaderStyle();
			HeaderBorderStyle headerBorderStyle1 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle2 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle3 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle4 = new HeaderBorderStyle();
			ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
			// buttonStyle1 goes to buttonCancel and buttonStyle2 to buttonSave. Their property
			// values are identical, but each button still gets its own instance, in line with the
			// rest of the method.
			ButtonStyle buttonStyle1 = new ButtonStyle();
			ButtonStyle buttonStyle2 = new ButtonStyle();

			// The second phase creates every visible control through
			// IDesignerHost.CreateComponent. That call creates the component and adds it to the
			// design container under the given name. Each name comes from
			// FormTemplateFactory.GenerateNewName, which receives a base name, the host and the
			// reference service. A null designerHost fails right here with a
			// NullReferenceException. If the host ever returned an object of another type, the as
			// cast would yield null and the failure would appear later, at the first property
			// assignment.
			Label labelTotal = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTotal", designerHost, referenceService)) as Label;
			Label labelShipVia = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipVia", designerHost, referenceService)) as Label;
			Label labelBillToAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToAddress", designerHost, referenceService)) as Label;
			Label labelSubtotal = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSubtotal", designerHost, referenceService)) as Label;
			Label labelShipToCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToCity", designerHost, referenceService)) as Label;
			Label labelFOB = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFOB", designerHost, referenceService)) as Label;
			Label labelSalesTaxRate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSalesTaxRate", designerHost, referenceService)) as Label;
			Label labelShipToCompany = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToCompany", designerHost, referenceService)) as Label;
			Label labelShipping = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipping", designerHost, referenceService)) as Label;
			Label labelDiscountRate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDiscountRate", designerHost, referenceService)) as Label;
			Label labelBillToCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToCity", designerHost, referenceService)) as Label;
			Label labelShipToZip = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToZip", designerHost, referenceService)) as Label;
			Label labelBillToCompany = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToCompany", designerHost, referenceService)) as Label;
			Label labelDiscount = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDiscount", designerHost, referenceService)) as Label;
			Label labelBillToState = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToState", designerHost, referenceService)) as Label;
			Label labelTax = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTax", designerHost, referenceService)) as Label;
			Label labelShipTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipTo", designerHost, referenceService)) as Label;
			Label labelShipToState = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToState", designerHost, referenceService)) as Label;
			Label labelTerms = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTerms", designerHost, referenceService)) as Label;
			Label labelBillToZip = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToZip", designerHost, referenceService)) as Label;
			Label labelBillTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillTo", designerHost, referenceService)) as Label;
			Label labelWeight = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWeight", designerHost, referenceService)) as Label;
			Label labelShipToAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToAddress", designerHost, referenceService)) as Label;
			Label labelSupplierZip = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierZip", designerHost, referenceService)) as Label;
			Label labelSupplierAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierAddress", designerHost, referenceService)) as Label;
			Label labelSupplierState = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierState", designerHost, referenceService)) as Label;
			Label labelSupplier = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplier", designerHost, referenceService)) as Label;
			Label labelSupplierCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierCity", designerHost, referenceService)) as Label;
			Label labelOrderID = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelOrderID", designerHost, referenceService)) as Label;
			Label labelRequestBy = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRequestBy", designerHost, referenceService)) as Label;
			Label labelRequestDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRequestDate", designerHost, referenceService)) as Label;
			Label labelShipDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipDate", designerHost, referenceService)) as Label;
			// The outer panel is created partway through the labels. Creation order does not
			// decide stacking or tab order. Stacking follows the Controls.Add order in the panel
			// configuration, and tab order follows the explicit TabIndex values.
			ContainerPanel containerPanelPurchaseOrderForm = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelPurchaseOrderForm", designerHost, referenceService)) as ContainerPanel;
			// The combo box and date picker types here, like Label and Button, must be this
			// library's controls rather than the Windows Forms ones. The code sets Style,
			// Description, LeftMark, RightMark and StickyLabel on them, and the Windows Forms
			// types have none of those properties. Likewise BorderStyle.Solid and the
			// ComboBoxStyle objects built with new cannot be the Windows Forms enums of those
			// names.
			ComboBox comboBoxShipVia = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxShipVia", designerHost, referenceService)) as ComboBox;
			ComboBox comboBoxSupplierState = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxSupplierState", designerHost, referenceService)) as ComboBox;
			ComboBox comboBoxBillToState = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxBillToState", designerHost, referenceService)) as ComboBox;
			ComboBox comboBoxShipToState = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxShipToState", designerHost, referenceService)) as ComboBox;
			DatePicker datePickerRequestDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerRequestDate", designerHost, referenceService)) as DatePicker;
			DatePicker datePickerShipDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerShipDate", designerHost, referenceService)) as DatePicker;
			// There are 26 edit boxes. Eight hold numbers and show a 0.00 hint: Total, Shipping,
			// Tax, Discount, Subtotal, Weight, SalesTaxRate and DiscountRate. The other 18 hold
			// text for order, supplier, bill-to and ship-to details.
			EditBox editBoxTotal = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTotal", designerHost, referenceService)) as EditBox;
			EditBox editBoxShipping = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipping", designerHost, referenceService)) as EditBox;
			EditBox editBoxTax = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTax", designerHost, referenceService)) as EditBox;
			EditBox editBoxDiscount = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDiscount", designerHost, referenceService)) as EditBox;
			EditBox editBoxSubtotal = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSubtotal", designerHost, referenceService)) as EditBox;
			EditBox editBoxWeight = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWeight", designerHost, referenceService)) as EditBox;
			EditBox editBoxSalesTaxRate = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSalesTaxRate", designerHost, referenceService)) as EditBox;
			EditBox editBoxDiscountRate = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDiscountRate", designerHost, referenceService)) as EditBox;
			EditBox editBoxTerms = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTerms", designerHost, referenceService)) as EditBox;
			EditBox editBoxFOB = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFOB", designerHost, referenceService)) as EditBox;
			EditBox editBoxSupplierCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplierCity", designerHost, referenceService)) as EditBox;
			EditBox editBoxSupplierZip = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplierZip", designerHost, referenceService)) as EditBox;
			EditBox editBoxSupplierAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplierAddress", designerHost, referenceService)) as EditBox;
			EditBox editBoxSupplier = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplier", designerHost, referenceService)) as EditBox;
			EditBox editBoxShipTo = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipTo", designerHost, referenceService)) as EditBox;
			EditBox editBoxShipToCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToCity", designerHost, referenceService)) as EditBox;
			EditBox editBoxShipToZip = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToZip", designerHost, referenceService)) as EditBox;
			EditBox editBoxShipToAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToAddress", designerHost, referenceService)) as EditBox;
			EditBox editBoxShipToCompany = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToCompany", designerHost, referenceService)) as EditBox;
			EditBox editBoxBillToCompany = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillToCompany", designerHost, referenceService)) as EditBox;
			EditBox editBoxBillTo = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillTo", designerHost, referenceService)) as EditBox;
			EditBox editBoxOrderID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxOrderID", designerHost, referenceService)) as EditBox;
			EditBox editBoxRequestBy = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxRequestBy", designerHost, referenceService)) as EditBox;
			EditBox editBoxBillZip = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillZip", designerHost, referenceService)) as EditBox;
			EditBox editBoxBillToCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillToCity", designerHost, referenceService)) as EditBox;
			EditBox editBoxBillToAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillToAddress", designerHost, referenceService)) as EditBox;
			// The last components are non-input ones: a placeholder label for the order items
			// area, the header, the bottom panel and its two buttons. Only buttonCancel and
			// buttonSave are placed in containerPanel2. Every other control created above goes
			// straight into containerPanelPurchaseOrderForm.
			Label labelOrderItemsTable = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelOrderItemsTable", designerHost, referenceService)) as Label;
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			Button buttonSave = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;


			//
			//
			// labelTotal
			//
			labelTotal.BackColor = System.Drawing.Color.Transparent;
			// The third phase configures each caption label. Each label ends at the same right
			// edge as the field it captions and overlaps it, so only the strip to the left of the
			// field shows the text. For example, labelTotal runs from 425 to 425+119=544,
			// editBoxTotal runs from 460 to 460+84=544, and the text gets the 35 pixels between
			// 425 and 460. Moving a field without moving its label breaks this alignment.
			labelTotal.ForeColor = System.Drawing.Color.Black;
			labelTotal.Location = new System.Drawing.Point(425, 488);
			labelTotal.Name = "labelTotal";
			labelTotal.Size = new System.Drawing.Size(119, 20);
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle1.ForeColor = System.Drawing.Color.DimGray;
			labelTotal.Style = labelStyle1;
			// TabStop is false on every caption label, so the Tab key skips them. Their TabIndex
			// values therefore have no effect on keyboard navigation, which runs through the
			// inputs numbered from 0 to 31.
			labelTotal.TabIndex = 102;
			labelTotal.TabStop = false;
			labelTotal.Text = "Total:";
			labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipVia
			//
			labelShipVia.BackColor = System.Drawing.Color.Transparent;
			labelShipVia.ForeColor = System.Drawing.Color.Black;
			// labelShipVia spans 18 to 180 and comboBoxShipVia spans 68 to 180, leaving a 50-pixel
			// strip for its text. It sits on the third bottom row at y 440, below Terms at 392 and
			// FOB at 416.
			labelShipVia.Location = new System.Drawing.Point(18, 440);
			labelShipVia.Name = "labelShipVia";
			labelShipVia.Size = new System.Drawing.Size(162, 20);
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle2.ForeColor = System.Drawing.Color.DimGray;
			labelShipVia.Style = labelStyle2;
			labelShipVia.TabIndex = 82;
			labelShipVia.TabStop = false;
			labelShipVia.Text = "Ship Via:";
			labelShipVia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelBillToAddress
			//
			labelBillToAddress.BackColor = System.Drawing.Color.Transparent;
			labelBillToAddress.ForeColor = System.Drawing.Color.Black;
			// The bill-to block is a column of rows at y 148, 172, 196, 220 and 244, each 20
			// pixels high with a 4-pixel gap. The ship-to block uses the same rows shifted 264
			// pixels right. labelBillToAddress starts at 35 and labelShipToAddress at 299, and
			// 299-35=264. Likewise editBoxBillToAddress is at 84 and editBoxShipToAddress at 348.
			labelBillToAddress.Location = new System.Drawing.Point(35, 196);
			labelBillToAddress.Name = "labelBillToAddress";
			labelBillToAddress.Size = new System.Drawing.Size(245, 20);
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle3.ForeColor = System.Drawing.Color.DimGray;
			labelBillToAddress.Style = labelStyle3;
			labelBillToAddress.TabIndex = 54;
			labelBillToAddress.TabStop = false;
			labelBillToAddress.Text = "Address:";
			labelBillToAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelSubtotal
			//
			labelSubtotal.BackColor = System.Drawing.Color.Transparent;
			labelSubtotal.ForeColor = System.Drawing.Color.Black;
			// labelSubtotal spans 410 to 544 over editBoxSubtotal at 460, leaving 50 pixels for
			// its text. The right-hand totals column has five rows at y 392, 416, 440, 464 and
			// 488: Subtotal, Discount, Tax, Shipping and Total.
			labelSubtotal.Location = new System.Drawing.Point(410, 392);
			labelSubtotal.Name = "labelSubtotal";
			labelSubtotal.Size = new System.Drawing.Size(134, 20);
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle4.ForeColor = System.Drawing.Color.DimGray;
			labelSubtotal.Style = labelStyle4;
			labelSubtotal.TabIndex = 94;
			labelSubtotal.TabStop = false;
			labelSubtotal.Text = "Subtotal:";
			labelSubtotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipToCity
			//
			labelShipToCity.BackColor = System.Drawing.Color.Transparent;
			labelShipToCity.ForeColor = System.Drawing.Color.Black;
			// labelShipToCity starts at 320 and its field at 348, so only 28 pixels remain for the
			// City text. labelBillToCity keeps the same 28-pixel gap at 56 against 84.
			labelShipToCity.Location = new System.Drawing.Point(320, 220);
			labelShipToCity.Name = "labelShipToCity";
			labelShipToCity.Size = new System.Drawing.Size(224, 20);
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle5.ForeColor = System.Drawing.Color.DimGray;
			labelShipToCity.Style = labelStyle5;
			labelShipToCity.TabIndex = 67;
			labelShipToCity.TabStop = false;
			labelShipToCity.Text = "City:";
			labelShipToCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelFOB
			//
			labelFOB.BackColor = System.Drawing.Color.Transparent;
			labelFOB.ForeColor = System.Drawing.Color.Black;
			// labelFOB spans 27 to 180 over editBoxFOB at 68, leaving 41 pixels. The left bottom
			// column runs from 68 to 180 for Terms, FOB and Ship Via alike.
			labelFOB.Location = new System.Drawing.Point(27, 416);
			labelFOB.Name = "labelFOB";
			labelFOB.Size = new System.Drawing.Size(153, 20);
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle6.ForeColor = System.Drawing.Color.DimGray;
			labelFOB.Style = labelStyle6;
			labelFOB.TabIndex = 84;
			labelFOB.TabStop = false;
			labelFOB.Text = "F.O.B.:";
			labelFOB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelSalesTaxRate
			//
			labelSalesTaxRate.BackColor = System.Drawing.Color.Transparent;
			labelSalesTaxRate.ForeColor = System.Drawing.Color.Black;
			// The middle bottom column ends at x 360, and its fields start at 288.
			// labelSalesTaxRate starts at 204, so its longer caption gets 84 pixels, while
			// labelWeight at 243 gets 45.
			labelSalesTaxRate.Location = new System.Drawing.Point(204, 416);
			labelSalesTaxRate.Name = "labelSalesTaxRate";
			labelSalesTaxRate.Size = new System.Drawing.Size(156, 20);
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle7.ForeColor = System.Drawing.Color.DimGray;
			labelSalesTaxRate.Style = labelStyle7;
			labelSalesTaxRate.TabIndex = 90;
			labelSalesTaxRate.TabStop = false;
			labelSalesTaxRate.Text = "Sales Tax Rate:";
			labelSalesTaxRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipToCompany
			//
			labelShipToCompany.BackColor = System.Drawing.Color.Transparent;
			labelShipToCompany.ForeColor = System.Drawing.Color.Black;
			// labelShipToCompany starts at 293, which is labelBillToCompany's 29 plus the
			// 264-pixel column shift. Both labels span 251 pixels, ending at 544 and 280.
			labelShipToCompany.Location = new System.Drawing.Point(293, 172);
			labelShipToCompany.Name = "labelShipToCompany";
			labelShipToCompany.Size = new System.Drawing.Size(251, 20);
			labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle8.ForeColor = System.Drawing.Color.DimGray;
			labelShipToCompany.Style = labelStyle8;
			labelShipToCompany.TabIndex = 59;
			labelShipToCompany.TabStop = false;
			labelShipToCompany.Text = "Company:";
			labelShipToCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipping
			//
			labelShipping.BackColor = System.Drawing.Color.Transparent;
			labelShipping.ForeColor = System.Drawing.Color.Black;
			// labelShipping starts at 408 against a field at 460. Each label in the totals column
			// starts at its own x, so each caption gets a different width, from 29 pixels for Tax
			// to 53 for Discount.
			labelShipping.Location = new System.Drawing.Point(408, 464);
			labelShipping.Name = "labelShipping";
			labelShipping.Size = new System.Drawing.Size(136, 20);
			labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle9.ForeColor = System.Drawing.Color.DimGray;
			labelShipping.Style = labelStyle9;
			labelShipping.TabIndex = 100;
			labelShipping.TabStop = false;
			labelShipping.Text = "Shipping:";
			labelShipping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelDiscountRate
			//
			labelDiscountRate.BackColor = System.Drawing.Color.Transparent;
			labelDiscountRate.ForeColor = System.Drawing.Color.Black;
			// labelDiscountRate spans 209 to 360 over editBoxDiscountRate at 288, on the y 392 row
			// with Terms and Subtotal.
			labelDiscountRate.Location = new System.Drawing.Point(209, 392);
			labelDiscountRate.Name = "labelDiscountRate";
			labelDiscountRate.Size = new System.Drawing.Size(151, 20);
			labelStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle10.ForeColor = System.Drawing.Color.DimGray;
			labelDiscountRate.Style = labelStyle10;
			labelDiscountRate.TabIndex = 88;
			labelDiscountRate.TabStop = false;
			labelDiscountRate.Text = "Discount Rate:";
			labelDiscountRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelBillToCity
			//
			labelBillToCity.BackColor = System.Drawing.Color.Transparent;
			labelBillToCity.ForeColor = System.Drawing.Color.Black;
			// labelBillToCity is at 56, which is labelShipToCity's 320 less the 264-pixel shift.
			// The City row is at y 220 in both address blocks.
			labelBillToCity.Location = new System.Drawing.Point(56, 220);
			labelBillToCity.Name = "labelBillToCity";
			labelBillToCity.Size = new System.Drawing.Size(224, 20);
			labelStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle11.ForeColor = System.Drawing.Color.DimGray;
			labelBillToCity.Style = labelStyle11;
			labelBillToCity.TabIndex = 55;
			labelBillToCity.TabStop = false;
			labelBillToCity.Text = "City:";
			labelBillToCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipToZip
			//
			labelShipToZip.BackColor = System.Drawing.Color.Transparent;
			labelShipToZip.ForeColor = System.Drawing.Color.Black;
			// The zip row puts state and zip side by side at y 244. labelShipToZip spans 442 to
			// 544 over editBoxShipToZip at 468, and the state combo to its left ends at 436, so
			// the zip caption starts 6 pixels after the state field.
			labelShipToZip.Location = new System.Drawing.Point(442, 244);
			labelShipToZip.Name = "labelShipToZip";
			labelShipToZip.Size = new System.Drawing.Size(102, 20);
			labelStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle12.ForeColor = System.Drawing.Color.DimGray;
			labelShipToZip.Style = labelStyle12;
			labelShipToZip.TabIndex = 65;
			labelShipToZip.TabStop = false;
			labelShipToZip.Text = "Zip:";
			labelShipToZip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelBillToCompany
			//
			labelBillToCompany.BackColor = System.Drawing.Color.Transparent;
			labelBillToCompany.ForeColor = System.Drawing.Color.Black;
			// labelBillToCompany spans 29 to 280 over editBoxBillToCompany at 84 on row y 172.
			labelBillToCompany.Location = new System.Drawing.Point(29, 172);
			labelBillToCompany.Name = "labelBillToCompany";
			labelBillToCompany.Size = new System.Drawing.Size(251, 20);
			labelStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle13.ForeColor = System.Drawing.Color.DimGray;
			labelBillToCompany.Style = labelStyle13;
			labelBillToCompany.TabIndex = 37;
			labelBillToCompany.TabStop = false;
			labelBillToCompany.Text = "Company:";
			labelBillToCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelDiscount
			//
			labelDiscount.BackColor = System.Drawing.Color.Transparent;
			labelDiscount.ForeColor = System.Drawing.Color.Black;
			// labelDiscount at 407 gets 53 pixels before editBoxDiscount at 460. It shares row y
			// 416 with FOB and Sales Tax Rate.
			labelDiscount.Location = new System.Drawing.Point(407, 416);
			labelDiscount.Name = "labelDiscount";
			labelDiscount.Size = new System.Drawing.Size(137, 20);
			labelStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle14.ForeColor = System.Drawing.Color.DimGray;
			labelDiscount.Style = labelStyle14;
			labelDiscount.TabIndex = 96;
			labelDiscount.TabStop = false;
			labelDiscount.Text = "Discount:";
			labelDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelBillToState
			//
			labelBillToState.BackColor = System.Drawing.Color.Transparent;
			labelBillToState.ForeColor = System.Drawing.Color.Black;
			// The state captions end at the right edge of the state combo, not at the block edge.
			// labelBillToState spans 48 to 172, which matches comboBoxBillToState from 84 to
			// 84+88=172. The zip pair then fills 178 to 280.
			labelBillToState.Location = new System.Drawing.Point(48, 244);
			labelBillToState.Name = "labelBillToState";
			labelBillToState.Size = new System.Drawing.Size(124, 20);
			labelStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle15.ForeColor = System.Drawing.Color.DimGray;
			labelBillToState.Style = labelStyle15;
			labelBillToState.TabIndex = 56;
			labelBillToState.TabStop = false;
			labelBillToState.Text = "State:";
			labelBillToState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelTax
			//
			labelTax.BackColor = System.Drawing.Color.Transparent;
			labelTax.ForeColor = System.Drawing.Color.Black;
			// labelTax starts at 431, giving only 29 pixels before the field at 460, the narrowest
			// strip in the totals column.
			labelTax.Location = new System.Drawing.Point(431, 440);
			labelTax.Name = "labelTax";
			labelTax.Size = new System.Drawing.Size(113, 20);
			labelStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle16.ForeColor = System.Drawing.Color.DimGray;
			labelTax.Style = labelStyle16;
			labelTax.TabIndex = 98;
			labelTax.TabStop = false;
			labelTax.Text = "Tax:";
			labelTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipTo
			//
			labelShipTo.BackColor = System.Drawing.Color.Transparent;
			labelShipTo.ForeColor = System.Drawing.Color.Black;
			// labelShipTo spans 300 to 544 on row y 148. It does not follow the 264-pixel shift
			// exactly, since labelBillTo starts at 44 and 44+264=308.
			labelShipTo.Location = new System.Drawing.Point(300, 148);
			labelShipTo.Name = "labelShipTo";
			labelShipTo.Size = new System.Drawing.Size(244, 20);
			labelStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle17.ForeColor = System.Drawing.Color.DimGray;
			labelShipTo.Style = labelStyle17;
			labelShipTo.TabIndex = 69;
			labelShipTo.TabStop = false;
			labelShipTo.Text = "Ship To:";
			labelShipTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipToState
			//
			labelShipToState.BackColor = System.Drawing.Color.Transparent;
			labelShipToState.ForeColor = System.Drawing.Color.Black;
			labelShipToState.Location = new System.Drawing.Point(312, 244);
			labelShipToState.Name = "labelShipToState";
			labelShipToState.Size = new System.Drawing.Size(124, 20);
			labelStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle18.ForeColor = System.Drawing.Color.DimGray;
			labelShipToState.Style = labelStyle18;
			labelShipToState.TabIndex = 63;
			labelShipToState.TabStop = false;
			labelShipToState.Text = "State:";
			labelShipToState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelTerms
			//
			labelTerms.BackColor = System.Drawing.Color.Transparent;
			labelTerms.ForeColor = System.Drawing.Color.Black;
			// labelTerms spans 28 to 180 on row y 392, the first row below the order items
			// placeholder, which ends at 276+108=384.
			labelTerms.Location = new System.Drawing.Point(28, 392);
			labelTerms.Name = "labelTerms";
			labelTerms.Size = new System.Drawing.Size(152, 20);
			labelStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle19.ForeColor = System.Drawing.Color.DimGray;
			labelTerms.Style = labelStyle19;
			labelTerms.TabIndex = 86;
			labelTerms.TabStop = false;
			labelTerms.Text = "Terms:";
			labelTerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelBillToZip
			//
			labelBillToZip.BackColor = System.Drawing.Color.Transparent;
			labelBillToZip.ForeColor = System.Drawing.Color.Black;
			// labelBillToZip spans 178 to 280 over editBoxBillZip at 204. The caption is linked to
			// that box through stickyLabel30, even though the box's name uses BillZip rather than
			// BillToZip.
			labelBillToZip.Location = new System.Drawing.Point(178, 244);
			labelBillToZip.Name = "labelBillToZip";
			labelBillToZip.Size = new System.Drawing.Size(102, 20);
			labelStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle20.ForeColor = System.Drawing.Color.DimGray;
			labelBillToZip.Style = labelStyle20;
			labelBillToZip.TabIndex = 57;
			labelBillToZip.TabStop = false;
			labelBillToZip.Text = "Zip:";
			labelBillToZip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelBillTo
			//
			labelBillTo.BackColor = System.Drawing.Color.Transparent;
			labelBillTo.ForeColor = System.Drawing.Color.Black;
			// labelBillTo spans 44 to 280 on row y 148 and captions editBoxBillTo, the first
			// bill-to field in tab order at index 9.
			labelBillTo.Location = new System.Drawing.Point(44, 148);
			labelBillTo.Name = "labelBillTo";
			labelBillTo.Size = new System.Drawing.Size(236, 20);
			labelStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle21.ForeColor = System.Drawing.Color.DimGray;
			labelBillTo.Style = labelStyle21;
			labelBillTo.TabIndex = 35;
			labelBillTo.TabStop = false;
			labelBillTo.Text = "Bill To:";
			labelBillTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelWeight
			//
			labelWeight.BackColor = System.Drawing.Color.Transparent;
			labelWeight.ForeColor = System.Drawing.Color.Black;
			// labelWeight spans 243 to 360 over editBoxWeight at 288 on row y 440.
			labelWeight.Location = new System.Drawing.Point(243, 440);
			labelWeight.Name = "labelWeight";
			labelWeight.Size = new System.Drawing.Size(117, 20);
			labelStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle22.ForeColor = System.Drawing.Color.DimGray;
			labelWeight.Style = labelStyle22;
			labelWeight.TabIndex = 92;
			labelWeight.TabStop = false;
			labelWeight.Text = "Weight:";
			labelWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipToAddress
			//
			labelShipToAddress.BackColor = System.Drawing.Color.Transparent;
			labelShipToAddress.ForeColor = System.Drawing.Color.Black;
			// labelShipToAddress at 299 is labelBillToAddress's 35 plus 264, so both Address
			// captions get the same 49-pixel strip.
			labelShipToAddress.Location = new System.Drawing.Point(299, 196);
			labelShipToAddress.Name = "labelShipToAddress";
			labelShipToAddress.Size = new System.Drawing.Size(245, 20);
			labelStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle23.ForeColor = System.Drawing.Color.DimGray;
			labelShipToAddress.Style = labelStyle23;
			labelShipToAddress.TabIndex = 61;
			labelShipToAddress.TabStop = false;
			labelShipToAddress.Text = "Address:";
			labelShipToAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelSupplierZip
			//
			labelSupplierZip.BackColor = System.Drawing.Color.Transparent;
			labelSupplierZip.ForeColor = System.Drawing.Color.Black;
			// The supplier block fills the upper right area with rows at y 44, 68, 92 and 116, the
			// same rows as the order details on the left. Its zip pair at y 116 repeats the
			// ship-to zip layout: label 442 to 544, field 468 to 544.
			labelSupplierZip.Location = new System.Drawing.Point(442, 116);
			labelSupplierZip.Name = "labelSupplierZip";
			labelSupplierZip.Size = new System.Drawing.Size(102, 20);
			labelStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle24.ForeColor = System.Drawing.Color.DimGray;
			labelSupplierZip.Style = labelStyle24;
			labelSupplierZip.TabIndex = 77;
			labelSupplierZip.TabStop = false;
			labelSupplierZip.Text = "Zip:";
			labelSupplierZip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelSupplierAddress
			//
			labelSupplierAddress.BackColor = System.Drawing.Color.Transparent;
			labelSupplierAddress.ForeColor = System.Drawing.Color.Black;
			// labelSupplierAddress spans 299 to 544 on row y 68, lined up with labelShipToAddress
			// in the lower block.
			labelSupplierAddress.Location = new System.Drawing.Point(299, 68);
			labelSupplierAddress.Name = "labelSupplierAddress";
			labelSupplierAddress.Size = new System.Drawing.Size(245, 20);
			labelStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle25.ForeColor = System.Drawing.Color.DimGray;
			labelSupplierAddress.Style = labelStyle25;
			labelSupplierAddress.TabIndex = 73;
			labelSupplierAddress.TabStop = false;
			labelSupplierAddress.Text = "Address:";
			labelSupplierAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelSupplierState
			//
			labelSupplierState.BackColor = System.Drawing.Color.Transparent;
			labelSupplierState.ForeColor = System.Drawing.Color.Black;
			// labelSupplierState spans 312 to 436 over comboBoxSupplierState from 348 to 436, the
			// same x range as the ship-to state pair.
			labelSupplierState.Location = new System.Drawing.Point(312, 116);
			labelSupplierState.Name = "labelSupplierState";
			labelSupplierState.Size = new System.Drawing.Size(124, 20);
			labelStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle26.ForeColor = System.Drawing.Color.DimGray;
			labelSupplierState.Style = labelStyle26;
			labelSupplierState.TabIndex = 75;
			labelSupplierState.TabStop = false;
			labelSupplierState.Text = "State:";
			labelSupplierState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelSupplier
			//
			labelSupplier.BackColor = System.Drawing.Color.Transparent;
			labelSupplier.ForeColor = System.Drawing.Color.Black;
			// labelSupplier spans 299 to 544 on the top data row, y 44. That row starts 12 pixels
			// below the 32-pixel header.
			labelSupplier.Location = new System.Drawing.Point(299, 44);
			labelSupplier.Name = "labelSupplier";
			labelSupplier.Size = new System.Drawing.Size(245, 20);
			labelStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle27.ForeColor = System.Drawing.Color.DimGray;
			labelSupplier.Style = labelStyle27;
			labelSupplier.TabIndex = 71;
			labelSupplier.TabStop = false;
			labelSupplier.Text = "Supplier:";
			labelSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelSupplierCity
			//
			labelSupplierCity.BackColor = System.Drawing.Color.Transparent;
			labelSupplierCity.ForeColor = System.Drawing.Color.Black;
			// labelSupplierCity spans 320 to 544 over editBoxSupplierCity at 348, the same
			// 28-pixel caption strip as the other City labels.
			labelSupplierCity.Location = new System.Drawing.Point(320, 92);
			labelSupplierCity.Name = "labelSupplierCity";
			labelSupplierCity.Size = new System.Drawing.Size(224, 20);
			labelStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle28.ForeColor = System.Drawing.Color.DimGray;
			labelSupplierCity.Style = labelStyle28;
			labelSupplierCity.TabIndex = 79;
			labelSupplierCity.TabStop = false;
			labelSupplierCity.Text = "City:";
			labelSupplierCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelOrderID
			//
			labelOrderID.BackColor = System.Drawing.Color.Transparent;
			labelOrderID.ForeColor = System.Drawing.Color.DimGray;
			// labelOrderID spans 42 to 280 on row y 44 and captions editBoxOrderID, which has
			// TabIndex 0 and so is the first field reached by Tab.
			labelOrderID.Location = new System.Drawing.Point(42, 44);
			labelOrderID.Name = "labelOrderID";
			labelOrderID.Size = new System.Drawing.Size(238, 20);
			labelStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle29.ForeColor = System.Drawing.Color.DimGray;
			labelOrderID.Style = labelStyle29;
			labelOrderID.TabIndex = 7;
			labelOrderID.TabStop = false;
			labelOrderID.Text = "P.O. #:";
			labelOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelRequestBy
			//
			labelRequestBy.BackColor = System.Drawing.Color.Transparent;
			labelRequestBy.ForeColor = System.Drawing.Color.DimGray;
			// labelRequestBy spans 18 to 280 on row y 116 over editBoxRequestBy at 84, leaving a
			// 66-pixel strip.
			labelRequestBy.Location = new System.Drawing.Point(18, 116);
			labelRequestBy.Name = "labelRequestBy";
			labelRequestBy.Size = new System.Drawing.Size(262, 20);
			labelStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle30.ForeColor = System.Drawing.Color.DimGray;
			labelRequestBy.Style = labelStyle30;
			labelRequestBy.TabIndex = 9;
			labelRequestBy.TabStop = false;
			labelRequestBy.Text = "Request By:";
			labelRequestBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelRequestDate
			//
			labelRequestDate.BackColor = System.Drawing.Color.Transparent;
			labelRequestDate.ForeColor = System.Drawing.Color.Black;
			// labelRequestDate starts at 7, the widest caption strip on the form: 77 pixels before
			// datePickerRequestDate at 84.
			labelRequestDate.Location = new System.Drawing.Point(7, 68);
			labelRequestDate.Name = "labelRequestDate";
			labelRequestDate.Size = new System.Drawing.Size(273, 20);
			labelStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle31.ForeColor = System.Drawing.Color.DimGray;
			labelRequestDate.Style = labelStyle31;
			labelRequestDate.TabIndex = 42;
			labelRequestDate.TabStop = false;
			labelRequestDate.Text = "Request Date:";
			labelRequestDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//
			// labelShipDate
			//
			labelShipDate.BackColor = System.Drawing.Color.Transparent;
			labelShipDate.ForeColor = System.Drawing.Color.DimGray;
			// labelShipDate spans 26 to 280 on row y 92 and captions datePickerShipDate.
			labelShipDate.Location = new System.Drawing.Point(26, 92);
			labelShipDate.Name = "labelShipDate";
			labelShipDate.Size = new System.Drawing.Size(254, 20);
			labelStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle32.ForeColor = System.Drawing.Color.DimGray;
			labelShipDate.Style = labelStyle32;
			labelShipDate.TabIndex = 10;
			labelShipDate.TabStop = false;
			labelShipDate.Text = "Ship Date:";
			labelShipDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanelPurchaseOrderForm
			//
			containerPanelPurchaseOrderForm.Border = (ObriRex.EntrySet.Controls.ContainerPanelBorder)(((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right)
						| ObriRex.EntrySet.Controls.ContainerPanelBorder.Top)
						| ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
			// Add order sets stacking. In Windows Forms, the child at index 0 of Controls is at
			// the front, and each Add appends. Every input is added before any caption label, so
			// each input sits in front of the label that overlaps it. If a label were added before
			// its field, the label would sit above the field's area.
			containerPanelPurchaseOrderForm.Controls.Add(editBoxFOB);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxDiscountRate);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxTotal);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxDiscount);
			containerPanelPurchaseOrderForm.Controls.Add(comboBoxShipVia);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxTax);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxTerms);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxSalesTaxRate);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxSubtotal);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxShipping);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxWeight);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxSupplier);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxSupplierZip);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxShipToCompany);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxShipToZip);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxShipTo);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxSupplierAddress);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxSupplierCity);
			containerPanelPurchaseOrderForm.Controls.Add(comboBoxSupplierState);
			containerPanelPurchaseOrderForm.Controls.Add(comboBoxShipToState);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxShipToAddress);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxShipToCity);
			containerPanelPurchaseOrderForm.Controls.Add(datePickerRequestDate);
			containerPanelPurchaseOrderForm.Controls.Add(comboBoxBillToState);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxBillToCity);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxRequestBy);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxBillTo);
			containerPanelPurchaseOrderForm.Controls.Add(datePickerShipDate);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxBillToAddress);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxBillZip);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxOrderID);
			containerPanelPurchaseOrderForm.Controls.Add(editBoxBillToCompany);
			// The placeholder label is added first among the labels. It does not overlap any
			// input: it occupies y 276 to 384, between the address blocks, which end at 264, and
			// the bottom rows, which start at 392.
			containerPanelPurchaseOrderForm.Controls.Add(labelOrderItemsTable);
			containerPanelPurchaseOrderForm.Controls.Add(labelBillToAddress);
			containerPanelPurchaseOrderForm.Controls.Add(labelBillToCity);
			containerPanelPurchaseOrderForm.Controls.Add(labelBillToZip);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipDate);
			containerPanelPurchaseOrderForm.Controls.Add(labelRequestBy);
			containerPanelPurchaseOrderForm.Controls.Add(labelOrderID);
			// The header and the button bar are children of the same panel as the fields. The
			// header is docked to the top and the bar to the bottom, so the panel's size, not
			// their Location values, decides where they end up.
			containerPanelPurchaseOrderForm.Controls.Add(header1);
			containerPanelPurchaseOrderForm.Controls.Add(containerPanel2);
			containerPanelPurchaseOrderForm.Controls.Add(labelBillTo);
			containerPanelPurchaseOrderForm.Controls.Add(labelBillToCompany);
			containerPanelPurchaseOrderForm.Controls.Add(labelRequestDate);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipToCompany);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipToAddress);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipToState);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipToZip);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipToCity);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipTo);
			containerPanelPurchaseOrderForm.Controls.Add(labelSupplier);
			containerPanelPurchaseOrderForm.Controls.Add(labelSupplierAddress);
			containerPanelPurchaseOrderForm.Controls.Add(labelSupplierState);
			containerPanelPurchaseOrderForm.Controls.Add(labelSupplierZip);
			containerPanelPurchaseOrderForm.Controls.Add(labelSupplierCity);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipVia);
			containerPanelPurchaseOrderForm.Controls.Add(labelFOB);
			containerPanelPurchaseOrderForm.Controls.Add(labelTerms);
			containerPanelPurchaseOrderForm.Controls.Add(labelBillToState);
			containerPanelPurchaseOrderForm.Controls.Add(labelDiscountRate);
			containerPanelPurchaseOrderForm.Controls.Add(labelSalesTaxRate);
			containerPanelPurchaseOrderForm.Controls.Add(labelWeight);
			containerPanelPurchaseOrderForm.Controls.Add(labelSubtotal);
			containerPanelPurchaseOrderForm.Controls.Add(labelDiscount);
			containerPanelPurchaseOrderForm.Controls.Add(labelTax);
			containerPanelPurchaseOrderForm.Controls.Add(labelShipping);
			containerPanelPurchaseOrderForm.Controls.Add(labelTotal);
			// The outer panel is 556 by 558. The header takes y 0 to 32, the fields run from y 44
			// to 488+20=508, and the button bar takes the last 40 pixels from 518. Changing the
			// height without moving the field rows changes only the space between the last row and
			// the bar.
			containerPanelPurchaseOrderForm.Location = new System.Drawing.Point(0, 0);
			containerPanelPurchaseOrderForm.Name = "containerPanelAssetForm";
			containerPanelPurchaseOrderForm.Size = new System.Drawing.Size(556, 558);
			containerPanelPurchaseOrderForm.Style = containerPanelStyle1;
			containerPanelPurchaseOrderForm.TabIndex = 4;
			//
			// comboBoxShipVia
			//
			comboBoxShipVia.Description = null;
			// Every input follows the same setup order: Description is set to null, the left mark
			// gets its style and is attached, the location and name are set, the right mark is
			// attached, the size is set, the sticky label is pointed at its caption, the style is
			// filled and assigned, and the tab index is set.
			mark1.Style = markStyle1;
			comboBoxShipVia.LeftMark = mark1;
			comboBoxShipVia.Location = new System.Drawing.Point(68, 440);
			comboBoxShipVia.Name = "comboBoxShipVia";
			mark2.Style = markStyle2;
			comboBoxShipVia.RightMark = mark2;
			comboBoxShipVia.Size = new System.Drawing.Size(112, 20);
			// The StickyLabel links an input to its caption label through LabelControl. Each input
			// has its own StickyLabel, and each points to a different caption label, so the pairs
			// are one to one.
			stickyLabel1.LabelControl = labelShipVia;
			comboBoxShipVia.StickyLabel = stickyLabel1;
			// All inputs use the same visible values: White background, SteelBlue border,
			// AliceBlue fade color and HorizontalFading fill. These values are repeated in each
			// style object, so changing the form's look means editing every style block.
			comboBoxStyle1.BackColor = System.Drawing.Color.White;
			comboBoxStyle1.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle1.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyle1.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			// The list item style is set on the list, and the list on the combo style, before the
			// combo style is assigned to the control. The control therefore receives a fully built
			// chain, whatever its Style setter does with the object.
			comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
			comboBoxStyle1.ListStyle = comboBoxStyleList1;
			comboBoxShipVia.Style = comboBoxStyle1;
			// TabIndex 23 puts Ship Via third in the left bottom column after Terms 21 and FOB 22.
			// Tab then moves to the middle column at DiscountRate 24.
			comboBoxShipVia.TabIndex = 23;

			//
			// comboBoxSupplierState
			//
			comboBoxSupplierState.Description = null;
			mark3.Style = markStyle3;
			comboBoxSupplierState.LeftMark = mark3;
			// comboBoxSupplierState spans 348 to 436 on row y 116. Its TabIndex 7 sits between
			// SupplierCity 6 and SupplierZip 8, so Tab crosses the state and zip row from left to
			// right.
			comboBoxSupplierState.Location = new System.Drawing.Point(348, 116);
			comboBoxSupplierState.Name = "comboBoxSupplierState";
			mark4.Style = markStyle4;
			comboBoxSupplierState.RightMark = mark4;
			comboBoxSupplierState.Size = new System.Drawing.Size(88, 20);
			stickyLabel2.LabelControl = labelSupplierState;
			comboBoxSupplierState.StickyLabel = stickyLabel2;
			comboBoxStyle2.BackColor = System.Drawing.Color.White;
			comboBoxStyle2.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle2.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyle2.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			comboBoxStyleList2.ItemStyle = comboBoxStyleListItem2;
			comboBoxStyle2.ListStyle = comboBoxStyleList2;
			comboBoxSupplierState.Style = comboBoxStyle2;
			comboBoxSupplierState.TabIndex = 7;
			//
			// comboBoxBillToState
			//
			comboBoxBillToState.Description = null;
			mark5.Style = markStyle5;
			comboBoxBillToState.LeftMark = mark5;
			// comboBoxBillToState is 88 pixels wide, from 84 to 172. TabIndex 13 places it after
			// BillToCity 12 and before editBoxBillZip 14.
			comboBoxBillToState.Location = new System.Drawing.Point(84, 244);
			comboBoxBillToState.Name = "comboBoxBillToState";
			mark6.Style = markStyle6;
			comboBoxBillToState.RightMark = mark6;
			comboBoxBillToState.Size = new System.Drawing.Size(88, 20);
			stickyLabel3.LabelControl = labelBillToState;
			comboBoxBillToState.StickyLabel = stickyLabel3;
			comboBoxStyle3.BackColor = System.Drawing.Color.White;
			comboBoxStyle3.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle3.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyle3.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			comboBoxStyleList3.ItemStyle = comboBoxStyleListItem3;
			comboBoxStyle3.ListStyle = comboBoxStyleList3;
			comboBoxBillToState.Style = comboBoxStyle3;
			comboBoxBillToState.TabIndex = 13;
			//
			// comboBoxShipToState
			//
			comboBoxShipToState.Description = null;
			mark7.Style = markStyle7;
			comboBoxShipToState.LeftMark = mark7;
			// comboBoxShipToState mirrors the bill-to state field 264 pixels to the right. Its
			// TabIndex 19 follows ShipToCity 18, with ShipToZip at 20.
			comboBoxShipToState.Location = new System.Drawing.Point(348, 244);
			comboBoxShipToState.Name = "comboBoxShipToState";
			mark8.Style = markStyle8;
			comboBoxShipToState.RightMark = mark8;
			comboBoxShipToState.Size = new System.Drawing.Size(88, 20);
			stickyLabel4.LabelControl = labelShipToState;
			comboBoxShipToState.StickyLabel = stickyLabel4;
			comboBoxStyle4.BackColor = System.Drawing.Color.White;
			comboBoxStyle4.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle4.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxStyle4.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			comboBoxStyleList4.ItemStyle = comboBoxStyleListItem4;
			comboBoxStyle4.ListStyle = comboBoxStyleList4;
			comboBoxShipToState.Style = comboBoxStyle4;
			comboBoxShipToState.TabIndex = 19;
			//
			// datePickerRequestDate
			//
			datePickerRequestDate.Description = null;
			mark9.Style = markStyle9;
			datePickerRequestDate.LeftMark = mark9;
			// datePickerRequestDate spans 84 to 280 on row y 68. Its TabIndex 1 makes it the
			// second stop after the order number.
			datePickerRequestDate.Location = new System.Drawing.Point(84, 68);
			datePickerRequestDate.Name = "datePickerRequestDate";
			mark10.Style = markStyle10;
			datePickerRequestDate.RightMark = mark10;
			datePickerRequestDate.Size = new System.Drawing.Size(196, 20);
			stickyLabel5.LabelControl = labelRequestDate;
			datePickerRequestDate.StickyLabel = stickyLabel5;
			datePickerStyle1.BackColor = System.Drawing.Color.White;
			datePickerStyle1.BorderColor = System.Drawing.Color.SteelBlue;
			// The date picker's calendar style sets its own background and font, separate from the
			// outer date picker style. Its background is SystemColors.Window, a color taken from
			// the system rather than a fixed one.
			datePickerCalendarStyle1.BackColor = System.Drawing.SystemColors.Window;
			datePickerCalendarStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			datePickerStyle1.CalendarStyle = datePickerCalendarStyle1;
			datePickerStyle1.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerStyle1.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			datePickerRequestDate.Style = datePickerStyle1;
			datePickerRequestDate.TabIndex = 1;
			// new DateTime(0L) is zero ticks, the same value as DateTime.MinValue. Both date
			// pickers start with that value.
			datePickerRequestDate.Value = new System.DateTime(((long)(0)));
			//
			// datePickerShipDate
			//
			datePickerShipDate.Description = null;
			mark11.Style = markStyle11;
			datePickerShipDate.LeftMark = mark11;
			// datePickerShipDate spans 84 to 280 on row y 92, below the request date. Its TabIndex
			// 2 follows it in the tab order.
			datePickerShipDate.Location = new System.Drawing.Point(84, 92);
			datePickerShipDate.Name = "datePickerShipDate";
			mark12.Style = markStyle12;
			datePickerShipDate.RightMark = mark12;
			datePickerShipDate.Size = new System.Drawing.Size(196, 20);
			stickyLabel6.LabelControl = labelShipDate;
			datePickerShipDate.StickyLabel = stickyLabel6;
			datePickerStyle2.BackColor = System.Drawing.Color.White;
			datePickerStyle2.BorderColor = System.Drawing.Color.SteelBlue;
			datePickerCalendarStyle2.BackColor = System.Drawing.SystemColors.Window;
			datePickerCalendarStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			datePickerStyle2.CalendarStyle = datePickerCalendarStyle2;
			datePickerStyle2.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerStyle2.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			datePickerShipDate.Style = datePickerStyle2;
			datePickerShipDate.TabIndex = 2;
			datePickerShipDate.Value = new System.DateTime(((long)(0)));
			//
			// editBoxTotal
			//
			editBoxTotal.Description = null;
			// The 0.00 hint is set only on the eight numeric edit boxes. Only the five money boxes
			// (Subtotal, Discount, Tax, Shipping and Total) also get right-aligned text. Weight,
			// SalesTaxRate and DiscountRate keep the default alignment.
			editBoxTotal.HintText = "0.00";
			mark13.Style = markStyle13;
			editBoxTotal.LeftMark = mark13;
			editBoxTotal.Location = new System.Drawing.Point(460, 488);
			editBoxTotal.Name = "editBoxTotal";
			mark14.Style = markStyle14;
			editBoxTotal.RightMark = mark14;
			// RightToLeft is set to No on every edit box except editBoxOrderID and
			// editBoxRequestBy, which leave the property unassigned.
			editBoxTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxTotal.Size = new System.Drawing.Size(84, 20);
			stickyLabel7.LabelControl = labelTotal;
			editBoxTotal.StickyLabel = stickyLabel7;
			editBoxStyle1.BackColor = System.Drawing.Color.White;
			editBoxStyle1.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle1.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle1.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxTotal.Style = editBoxStyle1;
			// TabIndex 31 is the last input stop in the main panel. containerPanel2, at 32,
			// follows it, so Tab moves from Total into the button bar.
			editBoxTotal.TabIndex = 31;
			editBoxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// editBoxShipping
			//
			editBoxShipping.Description = null;
			editBoxShipping.HintText = "0.00";
			mark15.Style = markStyle15;
			editBoxShipping.LeftMark = mark15;
			// The totals are configured from Total upward, but their tab indices rise downward:
			// Subtotal 27 at y 392, Discount 28, Tax 29, Shipping 30 and Total 31 at y 488. Tab
			// therefore walks the column from top to bottom.
			editBoxShipping.Location = new System.Drawing.Point(460, 464);
			editBoxShipping.Name = "editBoxShipping";
			mark16.Style = markStyle16;
			editBoxShipping.RightMark = mark16;
			editBoxShipping.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxShipping.Size = new System.Drawing.Size(84, 20);
			stickyLabel8.LabelControl = labelShipping;
			editBoxShipping.StickyLabel = stickyLabel8;
			editBoxStyle2.BackColor = System.Drawing.Color.White;
			editBoxStyle2.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle2.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle2.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxShipping.Style = editBoxStyle2;
			editBoxShipping.TabIndex = 30;
			editBoxShipping.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// editBoxTax
			//
			editBoxTax.Description = null;
			editBoxTax.HintText = "0.00";
			mark17.Style = markStyle17;
			editBoxTax.LeftMark = mark17;
			// editBoxTax spans 460 to 544 at y 440. Like the other money boxes it is 84 pixels
			// wide, the same width as the buttons.
			editBoxTax.Location = new System.Drawing.Point(460, 440);
			editBoxTax.Name = "editBoxTax";
			mark18.Style = markStyle18;
			editBoxTax.RightMark = mark18;
			editBoxTax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxTax.Size = new System.Drawing.Size(84, 20);
			stickyLabel9.LabelControl = labelTax;
			editBoxTax.StickyLabel = stickyLabel9;
			editBoxStyle3.BackColor = System.Drawing.Color.White;
			editBoxStyle3.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle3.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle3.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxTax.Style = editBoxStyle3;
			editBoxTax.TabIndex = 29;
			editBoxTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// editBoxDiscount
			//
			editBoxDiscount.Description = null;
			editBoxDiscount.HintText = "0.00";
			mark19.Style = markStyle19;
			editBoxDiscount.LeftMark = mark19;
			// editBoxDiscount takes TabIndex 28 on row y 416, between Subtotal and Tax.
			editBoxDiscount.Location = new System.Drawing.Point(460, 416);
			editBoxDiscount.Name = "editBoxDiscount";
			mark20.Style = markStyle20;
			editBoxDiscount.RightMark = mark20;
			editBoxDiscount.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDiscount.Size = new System.Drawing.Size(84, 20);
			stickyLabel10.LabelControl = labelDiscount;
			editBoxDiscount.StickyLabel = stickyLabel10;
			editBoxStyle4.BackColor = System.Drawing.Color.White;
			editBoxStyle4.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle4.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle4.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxDiscount.Style = editBoxStyle4;
			editBoxDiscount.TabIndex = 28;
			editBoxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// editBoxSubtotal
			//
			editBoxSubtotal.Description = null;
			editBoxSubtotal.HintText = "0.00";
			mark21.Style = markStyle21;
			editBoxSubtotal.LeftMark = mark21;
			// editBoxSubtotal is the first stop in the totals column, at TabIndex 27 on row y 392,
			// reached after Weight 26 in the middle column.
			editBoxSubtotal.Location = new System.Drawing.Point(460, 392);
			editBoxSubtotal.Name = "editBoxSubtotal";
			mark22.Style = markStyle22;
			editBoxSubtotal.RightMark = mark22;
			editBoxSubtotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxSubtotal.Size = new System.Drawing.Size(84, 20);
			stickyLabel11.LabelControl = labelSubtotal;
			editBoxSubtotal.StickyLabel = stickyLabel11;
			editBoxStyle5.BackColor = System.Drawing.Color.White;
			editBoxStyle5.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle5.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle5.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSubtotal.Style = editBoxStyle5;
			editBoxSubtotal.TabIndex = 27;
			editBoxSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// editBoxWeight
			//
			editBoxWeight.Description = null;
			editBoxWeight.HintText = "0.00";
			mark23.Style = markStyle23;
			editBoxWeight.LeftMark = mark23;
			// The middle bottom column is 72 pixels wide, from 288 to 360. Tab moves down it from
			// DiscountRate 24 to SalesTaxRate 25 to Weight 26 before reaching the totals column.
			editBoxWeight.Location = new System.Drawing.Point(288, 440);
			editBoxWeight.Name = "editBoxWeight";
			mark24.Style = markStyle24;
			editBoxWeight.RightMark = mark24;
			editBoxWeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxWeight.Size = new System.Drawing.Size(72, 20);
			stickyLabel12.LabelControl = labelWeight;
			editBoxWeight.StickyLabel = stickyLabel12;
			editBoxStyle6.BackColor = System.Drawing.Color.White;
			editBoxStyle6.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle6.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle6.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxWeight.Style = editBoxStyle6;
			editBoxWeight.TabIndex = 26;
			//
			// editBoxSalesTaxRate
			//
			editBoxSalesTaxRate.Description = null;
			editBoxSalesTaxRate.HintText = "0.00";
			mark25.Style = markStyle25;
			editBoxSalesTaxRate.LeftMark = mark25;
			// editBoxSalesTaxRate sits at y 416 with TabIndex 25, between the discount rate above
			// and the weight below.
			editBoxSalesTaxRate.Location = new System.Drawing.Point(288, 416);
			editBoxSalesTaxRate.Name = "editBoxSalesTaxRate";
			mark26.Style = markStyle26;
			editBoxSalesTaxRate.RightMark = mark26;
			editBoxSalesTaxRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxSalesTaxRate.Size = new System.Drawing.Size(72, 20);
			stickyLabel13.LabelControl = labelSalesTaxRate;
			editBoxSalesTaxRate.StickyLabel = stickyLabel13;
			editBoxStyle7.BackColor = System.Drawing.Color.White;
			editBoxStyle7.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle7.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle7.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSalesTaxRate.Style = editBoxStyle7;
			editBoxSalesTaxRate.TabIndex = 25;
			//
			// editBoxDiscountRate
			//
			editBoxDiscountRate.Description = null;
			editBoxDiscountRate.HintText = "0.00";
			mark27.Style = markStyle27;
			editBoxDiscountRate.LeftMark = mark27;
			// editBoxDiscountRate opens the middle column at TabIndex 24 on row y 392.
			editBoxDiscountRate.Location = new System.Drawing.Point(288, 392);
			editBoxDiscountRate.Name = "editBoxDiscountRate";
			mark28.Style = markStyle28;
			editBoxDiscountRate.RightMark = mark28;
			editBoxDiscountRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDiscountRate.Size = new System.Drawing.Size(72, 20);
			stickyLabel14.LabelControl = labelDiscountRate;
			editBoxDiscountRate.StickyLabel = stickyLabel14;
			editBoxStyle8.BackColor = System.Drawing.Color.White;
			editBoxStyle8.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle8.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle8.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxDiscountRate.Style = editBoxStyle8;
			editBoxDiscountRate.TabIndex = 24;
			//
			// editBoxTerms
			//
			editBoxTerms.Description = null;
			editBoxTerms.HintText = "";
			mark29.Style = markStyle29;
			editBoxTerms.LeftMark = mark29;
			// editBoxTerms begins the bottom section of tab order at index 21, after ShipToZip 20
			// ends the ship-to block.
			editBoxTerms.Location = new System.Drawing.Point(68, 392);
			editBoxTerms.Name = "editBoxTerms";
			mark30.Style = markStyle30;
			editBoxTerms.RightMark = mark30;
			editBoxTerms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxTerms.Size = new System.Drawing.Size(112, 20);
			stickyLabel15.LabelControl = labelTerms;
			editBoxTerms.StickyLabel = stickyLabel15;
			editBoxStyle9.BackColor = System.Drawing.Color.White;
			editBoxStyle9.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle9.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle9.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxTerms.Style = editBoxStyle9;
			editBoxTerms.TabIndex = 21;
			//
			// editBoxFOB
			//
			editBoxFOB.Description = null;
			editBoxFOB.HintText = "";
			mark31.Style = markStyle31;
			editBoxFOB.LeftMark = mark31;
			// editBoxFOB spans 68 to 180 on row y 416 with TabIndex 22.
			editBoxFOB.Location = new System.Drawing.Point(68, 416);
			editBoxFOB.Name = "editBoxFOB";
			mark32.Style = markStyle32;
			editBoxFOB.RightMark = mark32;
			editBoxFOB.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxFOB.Size = new System.Drawing.Size(112, 20);
			stickyLabel16.LabelControl = labelFOB;
			editBoxFOB.StickyLabel = stickyLabel16;
			editBoxStyle10.BackColor = System.Drawing.Color.White;
			editBoxStyle10.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle10.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle10.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxFOB.Style = editBoxStyle10;
			editBoxFOB.TabIndex = 22;
			//
			// editBoxSupplierCity
			//
			editBoxSupplierCity.Description = null;
			editBoxSupplierCity.HintText = "";
			mark33.Style = markStyle33;
			editBoxSupplierCity.LeftMark = mark33;
			// The supplier fields take tab indices 4 to 8 in reading order: Supplier 4, Address 5,
			// City 6, the state combo 7 and Zip 8. These follow RequestBy 3 in the left column.
			editBoxSupplierCity.Location = new System.Drawing.Point(348, 92);
			editBoxSupplierCity.Name = "editBoxSupplierCity";
			mark34.Style = markStyle34;
			editBoxSupplierCity.RightMark = mark34;
			editBoxSupplierCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxSupplierCity.Size = new System.Drawing.Size(196, 20);
			stickyLabel17.LabelControl = labelSupplierCity;
			editBoxSupplierCity.StickyLabel = stickyLabel17;
			editBoxStyle11.BackColor = System.Drawing.Color.White;
			editBoxStyle11.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle11.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle11.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSupplierCity.Style = editBoxStyle11;
			editBoxSupplierCity.TabIndex = 6;
			//
			// editBoxSupplierZip
			//
			editBoxSupplierZip.Description = null;
			editBoxSupplierZip.HintText = "";
			mark35.Style = markStyle35;
			editBoxSupplierZip.LeftMark = mark35;
			// editBoxSupplierZip is 76 pixels wide, from 468 to 544. All three zip boxes share
			// that width.
			editBoxSupplierZip.Location = new System.Drawing.Point(468, 116);
			editBoxSupplierZip.Name = "editBoxSupplierZip";
			mark36.Style = markStyle36;
			editBoxSupplierZip.RightMark = mark36;
			editBoxSupplierZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxSupplierZip.Size = new System.Drawing.Size(76, 20);
			stickyLabel18.LabelControl = labelSupplierZip;
			editBoxSupplierZip.StickyLabel = stickyLabel18;
			editBoxStyle12.BackColor = System.Drawing.Color.White;
			editBoxStyle12.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle12.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle12.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSupplierZip.Style = editBoxStyle12;
			editBoxSupplierZip.TabIndex = 8;
			//
			// editBoxSupplierAddress
			//
			editBoxSupplierAddress.Description = null;
			editBoxSupplierAddress.HintText = "";
			mark37.Style = markStyle37;
			editBoxSupplierAddress.LeftMark = mark37;
			// editBoxSupplierAddress spans 348 to 544 on row y 68, the standard 196-pixel width of
			// the full-width text fields.
			editBoxSupplierAddress.Location = new System.Drawing.Point(348, 68);
			editBoxSupplierAddress.Name = "editBoxSupplierAddress";
			mark38.Style = markStyle38;
			editBoxSupplierAddress.RightMark = mark38;
			editBoxSupplierAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxSupplierAddress.Size = new System.Drawing.Size(196, 20);
			stickyLabel19.LabelControl = labelSupplierAddress;
			editBoxSupplierAddress.StickyLabel = stickyLabel19;
			editBoxStyle13.BackColor = System.Drawing.Color.White;
			editBoxStyle13.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle13.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle13.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSupplierAddress.Style = editBoxStyle13;
			editBoxSupplierAddress.TabIndex = 5;
			//
			// editBoxSupplier
			//
			editBoxSupplier.Description = null;
			editBoxSupplier.HintText = "";
			mark39.Style = markStyle39;
			editBoxSupplier.LeftMark = mark39;
			// editBoxSupplier starts the supplier block at TabIndex 4. It is the first field in
			// the right column, reached after the four order detail fields on the left.
			editBoxSupplier.Location = new System.Drawing.Point(348, 44);
			editBoxSupplier.Name = "editBoxSupplier";
			mark40.Style = markStyle40;
			editBoxSupplier.RightMark = mark40;
			editBoxSupplier.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxSupplier.Size = new System.Drawing.Size(196, 20);
			stickyLabel20.LabelControl = labelSupplier;
			editBoxSupplier.StickyLabel = stickyLabel20;
			editBoxStyle14.BackColor = System.Drawing.Color.White;
			editBoxStyle14.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle14.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle14.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxSupplier.Style = editBoxStyle14;
			editBoxSupplier.TabIndex = 4;
			//
			// editBoxShipTo
			//
			editBoxShipTo.Description = null;
			editBoxShipTo.HintText = "";
			mark41.Style = markStyle41;
			editBoxShipTo.LeftMark = mark41;
			// The ship-to fields take tab indices 15 to 20 down their block: ShipTo 15, Company
			// 16, Address 17, City 18, the state combo 19 and Zip 20.
			editBoxShipTo.Location = new System.Drawing.Point(348, 148);
			editBoxShipTo.Name = "editBoxShipTo";
			mark42.Style = markStyle42;
			editBoxShipTo.RightMark = mark42;
			editBoxShipTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxShipTo.Size = new System.Drawing.Size(196, 20);
			stickyLabel21.LabelControl = labelShipTo;
			editBoxShipTo.StickyLabel = stickyLabel21;
			editBoxStyle15.BackColor = System.Drawing.Color.White;
			editBoxStyle15.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle15.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle15.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxShipTo.Style = editBoxStyle15;
			editBoxShipTo.TabIndex = 15;
			//
			// editBoxShipToCity
			//
			editBoxShipToCity.Description = null;
			editBoxShipToCity.HintText = "";
			mark43.Style = markStyle43;
			editBoxShipToCity.LeftMark = mark43;
			// editBoxShipToCity spans 348 to 544 on row y 220 and links to labelShipToCity through
			// stickyLabel22.
			editBoxShipToCity.Location = new System.Drawing.Point(348, 220);
			editBoxShipToCity.Name = "editBoxShipToCity";
			mark44.Style = markStyle44;
			editBoxShipToCity.RightMark = mark44;
			editBoxShipToCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxShipToCity.Size = new System.Drawing.Size(196, 20);
			stickyLabel22.LabelControl = labelShipToCity;
			editBoxShipToCity.StickyLabel = stickyLabel22;
			editBoxStyle16.BackColor = System.Drawing.Color.White;
			editBoxStyle16.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle16.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle16.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxShipToCity.Style = editBoxStyle16;
			editBoxShipToCity.TabIndex = 18;
			//
			// editBoxShipToZip
			//
			editBoxShipToZip.Description = null;
			editBoxShipToZip.HintText = "";
			mark45.Style = markStyle45;
			editBoxShipToZip.LeftMark = mark45;
			// editBoxShipToZip at 468 ends the ship-to block at TabIndex 20. The next stop is
			// Terms at 21.
			editBoxShipToZip.Location = new System.Drawing.Point(468, 244);
			editBoxShipToZip.Name = "editBoxShipToZip";
			mark46.Style = markStyle46;
			editBoxShipToZip.RightMark = mark46;
			editBoxShipToZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxShipToZip.Size = new System.Drawing.Size(76, 20);
			stickyLabel23.LabelControl = labelShipToZip;
			editBoxShipToZip.StickyLabel = stickyLabel23;
			editBoxStyle17.BackColor = System.Drawing.Color.White;
			editBoxStyle17.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle17.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle17.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxShipToZip.Style = editBoxStyle17;
			editBoxShipToZip.TabIndex = 20;
			//
			// editBoxShipToAddress
			//
			editBoxShipToAddress.Description = null;
			editBoxShipToAddress.HintText = "";
			mark47.Style = markStyle47;
			editBoxShipToAddress.LeftMark = mark47;
			// editBoxShipToAddress spans 348 to 544 on row y 196 with TabIndex 17.
			editBoxShipToAddress.Location = new System.Drawing.Point(348, 196);
			editBoxShipToAddress.Name = "editBoxShipToAddress";
			mark48.Style = markStyle48;
			editBoxShipToAddress.RightMark = mark48;
			editBoxShipToAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxShipToAddress.Size = new System.Drawing.Size(196, 20);
			stickyLabel24.LabelControl = labelShipToAddress;
			editBoxShipToAddress.StickyLabel = stickyLabel24;
			editBoxStyle18.BackColor = System.Drawing.Color.White;
			editBoxStyle18.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle18.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle18.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxShipToAddress.Style = editBoxStyle18;
			editBoxShipToAddress.TabIndex = 17;
			//
			// editBoxShipToCompany
			//
			editBoxShipToCompany.Description = null;
			editBoxShipToCompany.HintText = "";
			mark49.Style = markStyle49;
			editBoxShipToCompany.LeftMark = mark49;
			// editBoxShipToCompany is at y 172, one row under editBoxShipTo, with TabIndex 16.
			editBoxShipToCompany.Location = new System.Drawing.Point(348, 172);
			editBoxShipToCompany.Name = "editBoxShipToCompany";
			mark50.Style = markStyle50;
			editBoxShipToCompany.RightMark = mark50;
			editBoxShipToCompany.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxShipToCompany.Size = new System.Drawing.Size(196, 20);
			stickyLabel25.LabelControl = labelShipToCompany;
			editBoxShipToCompany.StickyLabel = stickyLabel25;
			editBoxStyle19.BackColor = System.Drawing.Color.White;
			editBoxStyle19.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle19.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle19.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxShipToCompany.Style = editBoxStyle19;
			editBoxShipToCompany.TabIndex = 16;
			//
			// editBoxBillToCompany
			//
			editBoxBillToCompany.Description = null;
			editBoxBillToCompany.HintText = "";
			mark51.Style = markStyle51;
			editBoxBillToCompany.LeftMark = mark51;
			// The bill-to fields take tab indices 9 to 14: BillTo 9, Company 10, Address 11, City
			// 12, the state combo 13 and Zip 14. The whole bill-to block is visited before the
			// ship-to block.
			editBoxBillToCompany.Location = new System.Drawing.Point(84, 172);
			editBoxBillToCompany.Name = "editBoxBillToCompany";
			mark52.Style = markStyle52;
			editBoxBillToCompany.RightMark = mark52;
			editBoxBillToCompany.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxBillToCompany.Size = new System.Drawing.Size(196, 20);
			stickyLabel26.LabelControl = labelBillToCompany;
			editBoxBillToCompany.StickyLabel = stickyLabel26;
			editBoxStyle20.BackColor = System.Drawing.Color.White;
			editBoxStyle20.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle20.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle20.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxBillToCompany.Style = editBoxStyle20;
			editBoxBillToCompany.TabIndex = 10;
			//
			// editBoxBillTo
			//
			editBoxBillTo.Description = null;
			editBoxBillTo.HintText = "";
			mark53.Style = markStyle53;
			editBoxBillTo.LeftMark = mark53;
			// editBoxBillTo spans 84 to 280 on row y 148. It is the first field below the order
			// details and supplier rows.
			editBoxBillTo.Location = new System.Drawing.Point(84, 148);
			editBoxBillTo.Name = "editBoxBillTo";
			mark54.Style = markStyle54;
			editBoxBillTo.RightMark = mark54;
			editBoxBillTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxBillTo.Size = new System.Drawing.Size(196, 20);
			stickyLabel27.LabelControl = labelBillTo;
			editBoxBillTo.StickyLabel = stickyLabel27;
			editBoxStyle21.BackColor = System.Drawing.Color.White;
			editBoxStyle21.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle21.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle21.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxBillTo.Style = editBoxStyle21;
			editBoxBillTo.TabIndex = 9;
			//
			// editBoxOrderID
			//
			editBoxOrderID.Description = null;
			editBoxOrderID.HintText = "";
			mark55.Style = markStyle55;
			editBoxOrderID.LeftMark = mark55;
			// editBoxOrderID has TabIndex 0, so it is the first field reached by Tab in the main
			// panel. It spans 84 to 280 on the top data row.
			editBoxOrderID.Location = new System.Drawing.Point(84, 44);
			editBoxOrderID.Name = "editBoxOrderID";
			mark56.Style = markStyle56;
			editBoxOrderID.RightMark = mark56;
			editBoxOrderID.Size = new System.Drawing.Size(196, 20);
			stickyLabel28.LabelControl = labelOrderID;
			editBoxOrderID.StickyLabel = stickyLabel28;
			editBoxStyle22.BackColor = System.Drawing.Color.White;
			editBoxStyle22.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle22.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle22.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxOrderID.Style = editBoxStyle22;
			editBoxOrderID.TabIndex = 0;
			//
			// editBoxRequestBy
			//
			editBoxRequestBy.Description = null;
			editBoxRequestBy.HintText = "";
			mark57.Style = markStyle57;
			editBoxRequestBy.LeftMark = mark57;
			// editBoxRequestBy closes the order detail column at TabIndex 3. Tab then jumps to the
			// supplier column at 4.
			editBoxRequestBy.Location = new System.Drawing.Point(84, 116);
			editBoxRequestBy.Name = "editBoxRequestBy";
			mark58.Style = markStyle58;
			editBoxRequestBy.RightMark = mark58;
			editBoxRequestBy.Size = new System.Drawing.Size(196, 20);
			stickyLabel29.LabelControl = labelRequestBy;
			editBoxRequestBy.StickyLabel = stickyLabel29;
			editBoxStyle23.BackColor = System.Drawing.Color.White;
			editBoxStyle23.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle23.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle23.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxRequestBy.Style = editBoxStyle23;
			editBoxRequestBy.TabIndex = 3;
			//
			// editBoxBillZip
			//
			editBoxBillZip.Description = null;
			editBoxBillZip.HintText = "";
			mark59.Style = markStyle59;
			editBoxBillZip.LeftMark = mark59;
			// editBoxBillZip spans 204 to 280 on row y 244. It is linked to labelBillToZip through
			// stickyLabel30.
			editBoxBillZip.Location = new System.Drawing.Point(204, 244);
			editBoxBillZip.Name = "editBoxBillZip";
			mark60.Style = markStyle60;
			editBoxBillZip.RightMark = mark60;
			editBoxBillZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxBillZip.Size = new System.Drawing.Size(76, 20);
			stickyLabel30.LabelControl = labelBillToZip;
			editBoxBillZip.StickyLabel = stickyLabel30;
			editBoxStyle24.BackColor = System.Drawing.Color.White;
			editBoxStyle24.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle24.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle24.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxBillZip.Style = editBoxStyle24;
			editBoxBillZip.TabIndex = 14;
			//
			// editBoxBillToCity
			//
			editBoxBillToCity.Description = null;
			editBoxBillToCity.HintText = "";
			mark61.Style = markStyle61;
			editBoxBillToCity.LeftMark = mark61;
			// editBoxBillToCity spans 84 to 280 on row y 220 with TabIndex 12.
			editBoxBillToCity.Location = new System.Drawing.Point(84, 220);
			editBoxBillToCity.Name = "editBoxBillToCity";
			mark62.Style = markStyle62;
			editBoxBillToCity.RightMark = mark62;
			editBoxBillToCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxBillToCity.Size = new System.Drawing.Size(196, 20);
			stickyLabel31.LabelControl = labelBillToCity;
			editBoxBillToCity.StickyLabel = stickyLabel31;
			editBoxStyle25.BackColor = System.Drawing.Color.White;
			editBoxStyle25.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle25.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle25.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxBillToCity.Style = editBoxStyle25;
			editBoxBillToCity.TabIndex = 12;
			//
			// editBoxBillToAddress
			//
			editBoxBillToAddress.Description = null;
			editBoxBillToAddress.HintText = "";
			mark63.Style = markStyle63;
			editBoxBillToAddress.LeftMark = mark63;
			// editBoxBillToAddress is the 26th and last edit box configured. It uses mark63,
			// mark64, stickyLabel32 and editBoxStyle26, as the numbering rule predicts.
			editBoxBillToAddress.Location = new System.Drawing.Point(84, 196);
			editBoxBillToAddress.Name = "editBoxBillToAddress";
			mark64.Style = markStyle64;
			editBoxBillToAddress.RightMark = mark64;
			editBoxBillToAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxBillToAddress.Size = new System.Drawing.Size(196, 20);
			stickyLabel32.LabelControl = labelBillToAddress;
			editBoxBillToAddress.StickyLabel = stickyLabel32;
			editBoxStyle26.BackColor = System.Drawing.Color.White;
			editBoxStyle26.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle26.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle26.FillStyle = (ObriRex.EntrySet.FillStyle.HorizontalFading);
			editBoxStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			editBoxBillToAddress.Style = editBoxStyle26;
			editBoxBillToAddress.TabIndex = 11;
			//
			// labelOrderItemsTable
			//
			labelOrderItemsTable.BackColor = System.Drawing.Color.Transparent;
			labelOrderItemsTable.ForeColor = System.Drawing.Color.DarkGray;
			// The placeholder spans x 12 to 544 and y 276 to 384. That keeps the same 12-pixel
			// right margin as the fields and fills the gap between the address blocks and the
			// bottom rows. Unlike the captions, it has its own background and a solid Silver
			// border from labelStyle33, and it centers its text.
			labelOrderItemsTable.Location = new System.Drawing.Point(12, 276);
			labelOrderItemsTable.Name = "labelOrderItemsTable";
			labelOrderItemsTable.Size = new System.Drawing.Size(532, 108);
			labelStyle33.BackColor = System.Drawing.Color.WhiteSmoke;
			labelStyle33.BorderColor = System.Drawing.Color.Silver;
			labelStyle33.BorderStyle = BorderStyle.Solid;
			labelStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			labelStyle33.ForeColor = System.Drawing.Color.DarkGray;
			labelOrderItemsTable.Style = labelStyle33;
			labelOrderItemsTable.TabIndex = 80;
			labelOrderItemsTable.TabStop = false;
			labelOrderItemsTable.Text = "Place for Order Items Table";
			labelOrderItemsTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// header1
			//
			header1.BackColor = System.Drawing.Color.Transparent;
			// The header is docked to the top, so its width follows the panel. Its Location and
			// Size values, (0, 0) and 556 by 32, match what docking gives on a 556-pixel panel.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(556, 32);
			// Only the bottom border has a nonzero width, 3. The left, right and top border styles
			// get colors but width 0.
			headerBorderStyle1.Width = 3;
			headerStyle1.BorderBottom = headerBorderStyle1;
			headerBorderStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle2.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle2.Width = 0;
			headerStyle1.BorderLeft = headerBorderStyle2;
			headerBorderStyle3.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle3.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBorderStyle3.Width = 0;
			headerStyle1.BorderRight = headerBorderStyle3;
			headerBorderStyle4.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle4.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBorderStyle4.Width = 0;
			headerStyle1.BorderTop = headerBorderStyle4;
			// The header font is Verdana, 12.75 points, bold. The constructor also takes a
			// character set byte, which is passed through as given.
			headerStyle1.Font = new System.Drawing.Font("Verdana", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.Style = headerStyle1;
			header1.TabIndex = 2;
			header1.Text = "Purchase Order Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel2
			//
			containerPanel2.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// Cancel is added before Save, which puts Cancel at the front of the bar's stacking
			// order. Tab order is set separately, and Save comes first there with TabIndex 0.
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			// The bar is docked to the bottom, and its Location of 518 equals 558 minus its
			// 40-pixel height. Docking keeps it at the bottom if the outer panel's height changes.
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			containerPanel2.Location = new System.Drawing.Point(0, 518);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(556, 40);
			containerPanelStyle2.BackColor = System.Drawing.Color.Gainsboro;
			containerPanelStyle2.BorderColor = System.Drawing.Color.Silver;
			containerPanelStyle2.BorderStyle = BorderStyle.Solid;
			containerPanel2.Style = containerPanelStyle2;
			containerPanel2.TabIndex = 32;
			//
			// buttonCancel
			//
			buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonCancel.Description = null;
			// Cancel has DialogResult set to Cancel and Save has it set to OK, using the standard
			// Windows Forms DialogResult values.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(460, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			buttonStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyle1.BorderColor = System.Drawing.Color.Gray;
			buttonStyle1.FadeColor = System.Drawing.Color.DarkGray;
			buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			buttonStyle1.Theme = (ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall);
			buttonCancel.Style = buttonStyle1;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			//
			// buttonSave
			//
			buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Save spans 368 to 452, leaving an 8-pixel gap before Cancel at 460. Both buttons sit
			// 8 pixels below the bar's top edge, which centers their 24-pixel height in the
			// 40-pixel bar.
			buttonSave.Location = new System.Drawing.Point(368, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			buttonStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyle2.BorderColor = System.Drawing.Color.Gray;
			buttonStyle2.FadeColor = System.Drawing.Color.DarkGray;
			buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			buttonStyle2.Theme = (ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall);
			buttonSave.Style = buttonStyle2;
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";

			// Only the outer panel is returned. The header, the button bar and every field are
			// reachable through its Controls collection, and the designer host's container also
			// holds them under their generated names.
			return containerPanelPurchaseOrderForm;
		}


		#endregion




		#endregion
	}
}
