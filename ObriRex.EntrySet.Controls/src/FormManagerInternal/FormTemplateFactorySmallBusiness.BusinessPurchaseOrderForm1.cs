/*
 * Builds a complete purchase-order entry form inside a Windows Forms designer and returns the
 * outer ContainerPanel that holds every other control. The single static method works in three
 * phases. It first allocates all style, mark and sticky-label helper objects. It then asks the
 * designer host to create each visible control under a name from
 * FormTemplateFactory.GenerateNewName. Finally it sets positions, sizes, styles and tab order, and
 * links each input to its caption through a StickyLabel. Nothing is kept between calls, so each
 * call yields a fresh, independent control tree.
 */
using System;

using System.Windows.Forms;
using ObriRex.EntrySet;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.SqlClient;


namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// ToolboxItem(false) keeps this type out of the designer toolbox, and DesignTimeVisible(false)
	/// keeps it from showing as a component on a design surface. The class is not partial and has
	/// only one static method and no instance members, so there is nothing in it that could be
	/// placed on a form.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class FormTemplateFactorySmallBusiness
	{
        /// <summary>
        /// Takes the active designer host, which creates and registers every control, and the
        /// reference service, which this method passes only to GenerateNewName. Returns the outer
        /// panel typed as Control; callers reach the inner controls only through its Controls
        /// collections, because no other reference leaves the method. A null designerHost fails
        /// with NullReferenceException at the first CreateComponent call, after the helper objects
        /// already exist. Each CreateComponent result is cast straight to the requested type. A
        /// host returning another type would therefore throw InvalidCastException part way through,
        /// and the components created before that point stay in the host.
        /// </summary>
        public static Control CreateBusinessPurchaseOrderForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Style objects are created before any control so the later property phase can fill
            // and assign them in one pass. There are 32 LabelStyle instances, one per caption
            // label. Styles 1 and 3 to 32 are handed out in the order the labels are configured
            // further down; labelStyle2 goes to the last label configured, the Ship Date caption.
            // Each label gets its own instance, so changing one caption's style object later
            // leaves the other captions untouched.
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
            // containerPanelStyle1 is later assigned to the outer panel without any property being
            // set on it. The outer panel therefore runs with a default-constructed
            // ContainerPanelStyle, unlike the footer panel, whose style gets explicit back and
            // border colors and a FixedSingle border.
            ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
            // From here on, every input control gets the same helpers in a fixed sequence: a Mark
            // and MarkStyle for its left side, another pair for its right side, a StickyLabel, and
            // then a style object of the control's own kind. The n-th input configured below uses
            // mark 2n-1 and 2n and stickyLabel n. The 32 inputs therefore use mark1 to mark64 and
            // stickyLabel1 to stickyLabel32. No mark or mark style gets any property except the
            // Style link, so all of them keep their default settings.
            Mark mark1 = new Mark();
            MarkStyle markStyle1 = new MarkStyle();
            Mark mark2 = new Mark();
            MarkStyle markStyle2 = new MarkStyle();
            StickyLabel stickyLabel1 = new StickyLabel();
            // Each ComboBox needs three nested style objects: the ComboBoxStyle assigned to the
            // control, a ComboBoxStyleList set as its ListStyle, and a ComboBoxStyleListItem set
            // as that list's ItemStyle. Only the outer style gets colors further down; the list
            // and item styles keep their defaults. There are four such trios, one each for Ship
            // Via and for the supplier, bill-to and ship-to State boxes, in that order.
            ComboBoxStyle comboBoxStyle1 = new ComboBoxStyle();
            ComboBoxStyleList comboBoxStyleList1 = new ComboBoxStyleList();
            ComboBoxStyleListItem comboBoxStyleListItem1 = new ComboBoxStyleListItem();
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
            // Date pickers use a DatePickerStyle plus a DatePickerCalendarStyle, which is attached
            // as its CalendarStyle. There are two such sets: the first for the request date picker
            // and the second for the ship date picker. Only these two inputs take dates.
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
            // EditBoxStyle has no nested parts, so each edit box needs just this one object after
            // its marks and sticky label. editBoxStyle1 to editBoxStyle26 go to the 26 edit boxes
            // in configuration order, which runs from the Total box to the bill-to address box and
            // does not follow their order on screen.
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
            // labelStyle33 belongs to the large placeholder label between the address block and
            // the totals block. It is the only label style that also gets a back color, a border
            // color and BorderStyle.FixedSingle, and those settings set it apart from the 32
            // caption styles, which get only a font and a fore color.
            LabelStyle labelStyle33 = new LabelStyle();
            // The header style holds four HeaderBorderStyle objects, one per side; their numbering
            // starts at 5 and is used as it stands. Further down, the bottom border gets width 3
            // and the left, right and top borders get width 0 with explicit line and fade colors.
            HeaderStyle headerStyle1 = new HeaderStyle();
            HeaderBorderStyle headerBorderStyle5 = new HeaderBorderStyle();
            HeaderBorderStyle headerBorderStyle6 = new HeaderBorderStyle();
            HeaderBorderStyle headerBorderStyle7 = new HeaderBorderStyle();
            HeaderBorderStyle headerBorderStyle8 = new HeaderBorderStyle();
            // containerPanelStyle2 styles the button bar docked at the bottom of the form.
            // buttonStyle1 goes to the Cancel button and buttonStyle2 to the Save button. Both
            // button styles get the same colors, font and theme, but they remain separate
            // instances.
            ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
            ButtonStyle buttonStyle1 = new ButtonStyle();
            ButtonStyle buttonStyle2 = new ButtonStyle();


            // Generate new names for the label controls using the form manager
            Label labelForamountPaid = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTotal", designerHost, referenceService));
            // Every control is created through designerHost.CreateComponent rather than with new.
            // The host registers each one in its container under the name GenerateNewName returns
            // for the given base string. A caption is best identified by its base string, its
            // caption Text and the input it is attached to further down. For example,
            // labelForliabilityAmount is built from base labelShipVia, shows "Ship Via:" and
            // becomes the sticky label of comboBoxShipVia.
            Label labelForliabilityAmount = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipVia", designerHost, referenceService));
            Label labelForliabilityDate = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToAddress", designerHost, referenceService));
            Label labelForbarcode = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSubtotal", designerHost, referenceService));
            // labelForclosingSide is the ship-to "City:" caption, attached to editBoxShipToCity.
            // labelForlocation, created below, is the matching bill-to "City:" caption for
            // editBoxBillToCity. Both captions show the same text, so only their base names,
            // positions and attached inputs tell them apart.
            Label labelForclosingSide = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToCity", designerHost, referenceService));
            Label labelForcoin = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFOB", designerHost, referenceService));
            Label labelForcommodity = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSalesTaxRate", designerHost, referenceService));
            Label labelForcommodityDescription = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToCompany", designerHost, referenceService));
            Label labelForcreatedBy = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipping", designerHost, referenceService));
            // labelForfirstElection shows "Discount Rate:" and is attached to editBoxDiscountRate.
            // labelForlocationImprovementMaterial shows "Discount:" and is attached to
            // editBoxDiscount. labelForlocationImprovementRoofCoverDescription shows "Tax:" and is
            // attached to editBoxTax. All three belong to the totals area below the placeholder.
            Label labelForfirstElection = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDiscountRate", designerHost, referenceService));
            Label labelForlocation = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToCity", designerHost, referenceService));
            Label labelForlocationImprovement = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToZip", designerHost, referenceService));
            Label labelForlocationImprovementDescription = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToCompany", designerHost, referenceService));
            Label labelForlocationImprovementMaterial = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDiscount", designerHost, referenceService));
            Label labelForlocationImprovementRoofcover = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToState", designerHost, referenceService));
            Label labelForlocationImprovementRoofCoverDescription = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTax", designerHost, referenceService));
            // labelForlocationImprovementYear is the "Ship To:" caption of editBoxShipTo, and
            // labelFormarketValue is the "Bill To:" caption of editBoxBillTo. These two head the
            // right and left address columns and sit on the same row, y 148.
            Label labelForlocationImprovementYear = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipTo", designerHost, referenceService));
            Label labelForlocationRoofcover = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToState", designerHost, referenceService));
            Label labelForlocationRoofcoverDescription = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTerms", designerHost, referenceService));
            Label labelForlosingSide = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToZip", designerHost, referenceService));
            Label labelFormarketValue = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillTo", designerHost, referenceService));
            // labelFormeasurementArea shows "Weight:" for editBoxWeight. labelFornotes shows
            // "Address:" for editBoxShipToAddress. labelForliabilityDate, created earlier, shows
            // "Address:" for editBoxBillToAddress, so the two address captions differ only in base
            // name and position.
            Label labelFormeasurementArea = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWeight", designerHost, referenceService));
            Label labelFornotes = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipToAddress", designerHost, referenceService));
            // labelForparcelNumber, labelForpropertyType, labelForssan, labelForssanOwner and
            // labelForstreetAddress are the supplier captions: Zip, Address, State, Supplier and
            // City. They are attached respectively to editBoxSupplierZip, editBoxSupplierAddress,
            // comboBoxSupplierState, editBoxSupplier and editBoxSupplierCity.
            Label labelForparcelNumber = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierZip", designerHost, referenceService));
            Label labelForpropertyType = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierAddress", designerHost, referenceService));
            Label labelForssan = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierState", designerHost, referenceService));
            Label labelForssanOwner = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplier", designerHost, referenceService));
            Label labelForstreetAddress = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSupplierCity", designerHost, referenceService));
            // labelForsupplementalAreas, labelFortotalMarketValue, labelFortotalRoofSegments and
            // labelForyearBuilt are the four captions of the top-left block: "P.O. #:", "Request
            // By:", "Request Date:" and "Ship Date:". They are attached to editBoxOrderID,
            // editBoxRequestBy, datePickerRequestDate and datePickerShipDate.
            Label labelForsupplementalAreas = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelOrderID", designerHost, referenceService));
            Label labelFortotalMarketValue = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRequestBy", designerHost, referenceService));
            Label labelFortotalRoofSegments = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRequestDate", designerHost, referenceService));
            Label labelForyearBuilt = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelShipDate", designerHost, referenceService));
            // Generate a new name for the containerPanel control using the form manager
            ContainerPanel containerPanelForForm = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelPurchaseOrderForm", designerHost, referenceService));
            // Generate new names for the input controls using the form manager
            ComboBox comboBoxShipVia = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxShipVia", designerHost, referenceService));
            // The four ComboBoxes hold Ship Via and the three State fields. Nothing in this method
            // adds items to any of them or binds them to a data source, so each starts with an
            // empty list.
            ComboBox comboBoxSupplierState = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxSupplierState", designerHost, referenceService));
            ComboBox comboBoxBillToState = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxBillToState", designerHost, referenceService));
            ComboBox comboBoxShipToState = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxShipToState", designerHost, referenceService));
            // The two DatePicker controls hold the request and ship dates. Their Value is set
            // further down to zero ticks rather than left at whatever the control would choose
            // itself.
            DatePicker datePickerRequestDate = (DatePicker)designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerRequestDate", designerHost, referenceService));
            DatePicker datePickerShipDate = (DatePicker)designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerShipDate", designerHost, referenceService));
            // The 26 EditBox controls cover the order number, requester, supplier, bill-to and
            // ship-to text fields, plus the terms and totals area. No event handler is attached to
            // any of them here, so Subtotal, Discount, Tax, Shipping and Total are plain fields
            // that this method neither computes nor links to each other.
            EditBox editBoxTotal = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTotal", designerHost, referenceService));
            EditBox editBoxShipping = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipping", designerHost, referenceService));
            EditBox editBoxTax = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTax", designerHost, referenceService));
            EditBox editBoxDiscount = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDiscount", designerHost, referenceService));
            EditBox editBoxSubtotal = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSubtotal", designerHost, referenceService));
            EditBox editBoxWeight = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWeight", designerHost, referenceService));
            EditBox editBoxSalesTaxRate = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSalesTaxRate", designerHost, referenceService));
            EditBox editBoxDiscountRate = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDiscountRate", designerHost, referenceService));
            EditBox editBoxTerms = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTerms", designerHost, referenceService));
            EditBox editBoxFOB = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFOB", designerHost, referenceService));
            EditBox editBoxSupplierCity = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplierCity", designerHost, referenceService));
            EditBox editBoxSupplierZip = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplierZip", designerHost, referenceService));
            EditBox editBoxSupplierAddress = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplierAddress", designerHost, referenceService));
            EditBox editBoxSupplier = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSupplier", designerHost, referenceService));
            EditBox editBoxShipTo = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipTo", designerHost, referenceService));
            EditBox editBoxShipToCity = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToCity", designerHost, referenceService));
            EditBox editBoxShipToZip = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToZip", designerHost, referenceService));
            EditBox editBoxShipToAddress = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToAddress", designerHost, referenceService));
            EditBox editBoxShipToCompany = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxShipToCompany", designerHost, referenceService));
            EditBox editBoxBillToCompany = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillToCompany", designerHost, referenceService));
            EditBox editBoxBillTo = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillTo", designerHost, referenceService));
            EditBox editBoxOrderID = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxOrderID", designerHost, referenceService));
            EditBox editBoxRequestBy = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxRequestBy", designerHost, referenceService));
            EditBox editBoxBillToZip = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("edieditBoxBillZiptBoxTotal", designerHost, referenceService));
            EditBox editBoxBillToCity = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillToCity", designerHost, referenceService));
            EditBox editBoxBillToAddress = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBillToAddress", designerHost, referenceService));
            Label labelOrderItemsTable = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBillToAddress", designerHost, referenceService));
            // header1 becomes the title strip docked at the top and containerPanel2 the button bar
            // docked at the bottom. Both are direct children of the outer panel. The two buttons
            // created next are children of containerPanel2 only, so they move with the bar rather
            // than with the outer panel.
            Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
            ContainerPanel containerPanel2 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService));
            // Cancel is created before Save. Their place inside the bar comes from their Location
            // and TabIndex values set at the end of the method, not from this creation order.
            Button buttonCancel = (Button)designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService));
            Button buttonSave = (Button)designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService));
            // Set components properties
            labelForamountPaid.BackColor = System.Drawing.Color.Transparent;
            // Each caption label gets the same block of settings: transparent background, black
            // control fore color, a position and size, its own LabelStyle with an 8.25-point
            // Microsoft Sans Serif font and a DimGray fore color, a TabIndex with TabStop false,
            // its caption text and middle-left alignment. The ForeColor is set on both the control
            // and its style; which one shows at paint time is decided by the Label class, not by
            // this method.
            labelForamountPaid.ForeColor = System.Drawing.Color.Black;
            // The Total caption spans x 425 to 544 (425 + 119), and editBoxTotal later spans 460
            // to 544, so the two share their right edge. The caption text, aligned middle-left,
            // shows in the 35 pixels left of the box. All 32 captions follow this rule: each has
            // the same top, the same 20-pixel height and the same right edge as its input, and the
            // input covers the rest of the caption's rectangle.
            labelForamountPaid.Location = new System.Drawing.Point(425, 488);
            labelForamountPaid.Name = "labelTotal";
            labelForamountPaid.Size = new System.Drawing.Size(119, 20);
            labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle1.ForeColor = System.Drawing.Color.DimGray;
            labelForamountPaid.Style = labelStyle1;
            // Most captions get TabIndex values above the inputs' range of 0 to 32, but the number
            // does not matter for navigation. TabStop is false on every caption and on the
            // placeholder label, so tabbing skips all of them whatever their index.
            labelForamountPaid.TabIndex = 102;
            labelForamountPaid.TabStop = false;
            labelForamountPaid.Text = "Total:";
            labelForamountPaid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForliabilityAmount.BackColor = System.Drawing.Color.Transparent;
            labelForliabilityAmount.ForeColor = System.Drawing.Color.Black;
            // Worked example for the left totals column: the Ship Via caption runs from x 18 to
            // 180 (18 + 162), and comboBoxShipVia runs from 68 to 180 (68 + 112). That leaves 50
            // pixels of visible caption before the combo box starts.
            labelForliabilityAmount.Location = new System.Drawing.Point(18, 440);
            labelForliabilityAmount.Name = "labelShipVia";
            labelForliabilityAmount.Size = new System.Drawing.Size(162, 20);
            labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle3.ForeColor = System.Drawing.Color.DimGray;
            labelForliabilityAmount.Style = labelStyle3;
            labelForliabilityAmount.TabIndex = 82;
            labelForliabilityAmount.TabStop = false;
            labelForliabilityAmount.Text = "Ship Via:";
            labelForliabilityAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForliabilityDate.BackColor = System.Drawing.Color.Transparent;
            labelForliabilityDate.ForeColor = System.Drawing.Color.Black;
            // Rows are 20 pixels high and placed 24 apart, leaving 4 pixels between rows. The top
            // block uses y 44, 68, 92 and 116. The address block uses 148, 172, 196, 220 and 244,
            // starting 12 pixels below the top block's last row, which ends at 136. The totals
            // block uses 392, 416, 440, 464 and 488.
            labelForliabilityDate.Location = new System.Drawing.Point(35, 196);
            labelForliabilityDate.Name = "labelBillToAddress";
            labelForliabilityDate.Size = new System.Drawing.Size(245, 20);
            labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle4.ForeColor = System.Drawing.Color.DimGray;
            labelForliabilityDate.Style = labelStyle4;
            labelForliabilityDate.TabIndex = 54;
            labelForliabilityDate.TabStop = false;
            labelForliabilityDate.Text = "Address:";
            labelForliabilityDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForbarcode.BackColor = System.Drawing.Color.Transparent;
            labelForbarcode.ForeColor = System.Drawing.Color.Black;
            labelForbarcode.Location = new System.Drawing.Point(410, 392);
            labelForbarcode.Name = "labelSubtotal";
            labelForbarcode.Size = new System.Drawing.Size(134, 20);
            labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle5.ForeColor = System.Drawing.Color.DimGray;
            labelForbarcode.Style = labelStyle5;
            labelForbarcode.TabIndex = 94;
            labelForbarcode.TabStop = false;
            labelForbarcode.Text = "Subtotal:";
            labelForbarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForclosingSide.BackColor = System.Drawing.Color.Transparent;
            labelForclosingSide.ForeColor = System.Drawing.Color.Black;
            // The ship-to column mirrors the bill-to column 264 pixels further right. The City
            // captions start at x 56 and 320, and their inputs at 84 and 348, so bill-to fields
            // end at x 280 and ship-to fields at 544. Moving either column means shifting both
            // captions and inputs by the same amount.
            labelForclosingSide.Location = new System.Drawing.Point(320, 220);
            labelForclosingSide.Name = "labelShipToCity";
            labelForclosingSide.Size = new System.Drawing.Size(224, 20);
            labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle6.ForeColor = System.Drawing.Color.DimGray;
            labelForclosingSide.Style = labelStyle6;
            labelForclosingSide.TabIndex = 67;
            labelForclosingSide.TabStop = false;
            labelForclosingSide.Text = "City:";
            labelForclosingSide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForcoin.BackColor = System.Drawing.Color.Transparent;
            labelForcoin.ForeColor = System.Drawing.Color.Black;
            labelForcoin.Location = new System.Drawing.Point(27, 416);
            labelForcoin.Name = "labelFOB";
            labelForcoin.Size = new System.Drawing.Size(153, 20);
            labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle7.ForeColor = System.Drawing.Color.DimGray;
            labelForcoin.Style = labelStyle7;
            labelForcoin.TabIndex = 84;
            labelForcoin.TabStop = false;
            labelForcoin.Text = "F.O.B.:";
            labelForcoin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForcommodity.BackColor = System.Drawing.Color.Transparent;
            labelForcommodity.ForeColor = System.Drawing.Color.Black;
            // The totals area has three columns. Terms, F.O.B. and Ship Via end at x 180 with
            // 112-pixel inputs. Discount Rate, Sales Tax Rate and Weight end at x 360 with
            // 72-pixel inputs. Subtotal, Discount, Tax, Shipping and Total end at x 544 with
            // 84-pixel inputs. For example, the Sales Tax Rate caption runs 204 + 156 = 360.
            labelForcommodity.Location = new System.Drawing.Point(204, 416);
            labelForcommodity.Name = "labelSalesTaxRate";
            labelForcommodity.Size = new System.Drawing.Size(156, 20);
            labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle8.ForeColor = System.Drawing.Color.DimGray;
            labelForcommodity.Style = labelStyle8;
            labelForcommodity.TabIndex = 90;
            labelForcommodity.TabStop = false;
            labelForcommodity.Text = "Sales Tax Rate:";
            labelForcommodity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForcommodityDescription.BackColor = System.Drawing.Color.Transparent;
            labelForcommodityDescription.ForeColor = System.Drawing.Color.Black;
            labelForcommodityDescription.Location = new System.Drawing.Point(293, 172);
            labelForcommodityDescription.Name = "labelShipToCompany";
            labelForcommodityDescription.Size = new System.Drawing.Size(251, 20);
            labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle9.ForeColor = System.Drawing.Color.DimGray;
            labelForcommodityDescription.Style = labelStyle9;
            labelForcommodityDescription.TabIndex = 59;
            labelForcommodityDescription.TabStop = false;
            labelForcommodityDescription.Text = "Company:";
            labelForcommodityDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForcreatedBy.BackColor = System.Drawing.Color.Transparent;
            labelForcreatedBy.ForeColor = System.Drawing.Color.Black;
            labelForcreatedBy.Location = new System.Drawing.Point(408, 464);
            labelForcreatedBy.Name = "labelShipping";
            labelForcreatedBy.Size = new System.Drawing.Size(136, 20);
            labelStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle10.ForeColor = System.Drawing.Color.DimGray;
            labelForcreatedBy.Style = labelStyle10;
            labelForcreatedBy.TabIndex = 100;
            labelForcreatedBy.TabStop = false;
            labelForcreatedBy.Text = "Shipping:";
            labelForcreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForfirstElection.BackColor = System.Drawing.Color.Transparent;
            labelForfirstElection.ForeColor = System.Drawing.Color.Black;
            labelForfirstElection.Location = new System.Drawing.Point(209, 392);
            labelForfirstElection.Name = "labelDiscountRate";
            labelForfirstElection.Size = new System.Drawing.Size(151, 20);
            labelStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle11.ForeColor = System.Drawing.Color.DimGray;
            labelForfirstElection.Style = labelStyle11;
            labelForfirstElection.TabIndex = 88;
            labelForfirstElection.TabStop = false;
            labelForfirstElection.Text = "Discount Rate:";
            labelForfirstElection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocation.BackColor = System.Drawing.Color.Transparent;
            labelForlocation.ForeColor = System.Drawing.Color.Black;
            labelForlocation.Location = new System.Drawing.Point(56, 220);
            labelForlocation.Name = "labelBillToCity";
            labelForlocation.Size = new System.Drawing.Size(224, 20);
            labelStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle12.ForeColor = System.Drawing.Color.DimGray;
            labelForlocation.Style = labelStyle12;
            labelForlocation.TabIndex = 55;
            labelForlocation.TabStop = false;
            labelForlocation.Text = "City:";
            labelForlocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationImprovement.BackColor = System.Drawing.Color.Transparent;
            labelForlocationImprovement.ForeColor = System.Drawing.Color.Black;
            // The last address row packs two fields into each column: a State combo box and a Zip
            // box. On the ship-to side the State caption spans 312 to 436 and its combo 348 to
            // 436. The Zip caption then starts at 442, leaving a 6-pixel gap, and its 76-pixel box
            // runs 468 to 544.
            labelForlocationImprovement.Location = new System.Drawing.Point(442, 244);
            labelForlocationImprovement.Name = "labelShipToZip";
            labelForlocationImprovement.Size = new System.Drawing.Size(102, 20);
            labelStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle13.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationImprovement.Style = labelStyle13;
            labelForlocationImprovement.TabIndex = 65;
            labelForlocationImprovement.TabStop = false;
            labelForlocationImprovement.Text = "Zip:";
            labelForlocationImprovement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationImprovementDescription.BackColor = System.Drawing.Color.Transparent;
            labelForlocationImprovementDescription.ForeColor = System.Drawing.Color.Black;
            labelForlocationImprovementDescription.Location = new System.Drawing.Point(29, 172);
            labelForlocationImprovementDescription.Name = "labelBillToCompany";
            labelForlocationImprovementDescription.Size = new System.Drawing.Size(251, 20);
            labelStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle14.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationImprovementDescription.Style = labelStyle14;
            labelForlocationImprovementDescription.TabIndex = 37;
            labelForlocationImprovementDescription.TabStop = false;
            labelForlocationImprovementDescription.Text = "Company:";
            labelForlocationImprovementDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationImprovementMaterial.BackColor = System.Drawing.Color.Transparent;
            labelForlocationImprovementMaterial.ForeColor = System.Drawing.Color.Black;
            labelForlocationImprovementMaterial.Location = new System.Drawing.Point(407, 416);
            labelForlocationImprovementMaterial.Name = "labelDiscount";
            labelForlocationImprovementMaterial.Size = new System.Drawing.Size(137, 20);
            labelStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle15.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationImprovementMaterial.Style = labelStyle15;
            labelForlocationImprovementMaterial.TabIndex = 96;
            labelForlocationImprovementMaterial.TabStop = false;
            labelForlocationImprovementMaterial.Text = "Discount:";
            labelForlocationImprovementMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationImprovementRoofcover.BackColor = System.Drawing.Color.Transparent;
            labelForlocationImprovementRoofcover.ForeColor = System.Drawing.Color.Black;
            // The bill-to State caption spans 48 to 172 and comboBoxBillToState spans 84 to 172.
            // The bill-to Zip caption then runs 178 to 280, with its box from 204 to 280. This is
            // the same 6-pixel gap and the same widths as on the ship-to side, shifted 264 pixels
            // left.
            labelForlocationImprovementRoofcover.Location = new System.Drawing.Point(48, 244);
            labelForlocationImprovementRoofcover.Name = "labelBillToState";
            labelForlocationImprovementRoofcover.Size = new System.Drawing.Size(124, 20);
            labelStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle16.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationImprovementRoofcover.Style = labelStyle16;
            labelForlocationImprovementRoofcover.TabIndex = 56;
            labelForlocationImprovementRoofcover.TabStop = false;
            labelForlocationImprovementRoofcover.Text = "State:";
            labelForlocationImprovementRoofcover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationImprovementRoofCoverDescription.BackColor = System.Drawing.Color.Transparent;
            labelForlocationImprovementRoofCoverDescription.ForeColor = System.Drawing.Color.Black;
            labelForlocationImprovementRoofCoverDescription.Location = new System.Drawing.Point(431, 440);
            labelForlocationImprovementRoofCoverDescription.Name = "labelTax";
            labelForlocationImprovementRoofCoverDescription.Size = new System.Drawing.Size(113, 20);
            labelStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle17.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationImprovementRoofCoverDescription.Style = labelStyle17;
            labelForlocationImprovementRoofCoverDescription.TabIndex = 98;
            labelForlocationImprovementRoofCoverDescription.TabStop = false;
            labelForlocationImprovementRoofCoverDescription.Text = "Tax:";
            labelForlocationImprovementRoofCoverDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationImprovementYear.BackColor = System.Drawing.Color.Transparent;
            labelForlocationImprovementYear.ForeColor = System.Drawing.Color.Black;
            // "Ship To:" sits at y 148 beside "Bill To:". It heads the right address column, whose
            // inputs all start at x 348, the same left edge used by the supplier inputs in the top
            // block.
            labelForlocationImprovementYear.Location = new System.Drawing.Point(300, 148);
            labelForlocationImprovementYear.Name = "labelShipTo";
            labelForlocationImprovementYear.Size = new System.Drawing.Size(244, 20);
            labelStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle18.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationImprovementYear.Style = labelStyle18;
            labelForlocationImprovementYear.TabIndex = 69;
            labelForlocationImprovementYear.TabStop = false;
            labelForlocationImprovementYear.Text = "Ship To:";
            labelForlocationImprovementYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationRoofcover.BackColor = System.Drawing.Color.Transparent;
            labelForlocationRoofcover.ForeColor = System.Drawing.Color.Black;
            labelForlocationRoofcover.Location = new System.Drawing.Point(312, 244);
            labelForlocationRoofcover.Name = "labelShipToState";
            labelForlocationRoofcover.Size = new System.Drawing.Size(124, 20);
            labelStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle19.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationRoofcover.Style = labelStyle19;
            labelForlocationRoofcover.TabIndex = 63;
            labelForlocationRoofcover.TabStop = false;
            labelForlocationRoofcover.Text = "State:";
            labelForlocationRoofcover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlocationRoofcoverDescription.BackColor = System.Drawing.Color.Transparent;
            labelForlocationRoofcoverDescription.ForeColor = System.Drawing.Color.Black;
            labelForlocationRoofcoverDescription.Location = new System.Drawing.Point(28, 392);
            labelForlocationRoofcoverDescription.Name = "labelTerms";
            labelForlocationRoofcoverDescription.Size = new System.Drawing.Size(152, 20);
            labelStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle20.ForeColor = System.Drawing.Color.DimGray;
            labelForlocationRoofcoverDescription.Style = labelStyle20;
            labelForlocationRoofcoverDescription.TabIndex = 86;
            labelForlocationRoofcoverDescription.TabStop = false;
            labelForlocationRoofcoverDescription.Text = "Terms:";
            labelForlocationRoofcoverDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForlosingSide.BackColor = System.Drawing.Color.Transparent;
            labelForlosingSide.ForeColor = System.Drawing.Color.Black;
            labelForlosingSide.Location = new System.Drawing.Point(178, 244);
            labelForlosingSide.Name = "labelBillToZip";
            labelForlosingSide.Size = new System.Drawing.Size(102, 20);
            labelStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle21.ForeColor = System.Drawing.Color.DimGray;
            labelForlosingSide.Style = labelStyle21;
            labelForlosingSide.TabIndex = 57;
            labelForlosingSide.TabStop = false;
            labelForlosingSide.Text = "Zip:";
            labelForlosingSide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelFormarketValue.BackColor = System.Drawing.Color.Transparent;
            labelFormarketValue.ForeColor = System.Drawing.Color.Black;
            labelFormarketValue.Location = new System.Drawing.Point(44, 148);
            labelFormarketValue.Name = "labelBillTo";
            labelFormarketValue.Size = new System.Drawing.Size(236, 20);
            labelStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle22.ForeColor = System.Drawing.Color.DimGray;
            labelFormarketValue.Style = labelStyle22;
            labelFormarketValue.TabIndex = 35;
            labelFormarketValue.TabStop = false;
            labelFormarketValue.Text = "Bill To:";
            labelFormarketValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelFormeasurementArea.BackColor = System.Drawing.Color.Transparent;
            labelFormeasurementArea.ForeColor = System.Drawing.Color.Black;
            labelFormeasurementArea.Location = new System.Drawing.Point(243, 440);
            labelFormeasurementArea.Name = "labelWeight";
            labelFormeasurementArea.Size = new System.Drawing.Size(117, 20);
            labelStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle23.ForeColor = System.Drawing.Color.DimGray;
            labelFormeasurementArea.Style = labelStyle23;
            labelFormeasurementArea.TabIndex = 92;
            labelFormeasurementArea.TabStop = false;
            labelFormeasurementArea.Text = "Weight:";
            labelFormeasurementArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelFornotes.BackColor = System.Drawing.Color.Transparent;
            labelFornotes.ForeColor = System.Drawing.Color.Black;
            labelFornotes.Location = new System.Drawing.Point(299, 196);
            labelFornotes.Name = "labelShipToAddress";
            labelFornotes.Size = new System.Drawing.Size(245, 20);
            labelStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle24.ForeColor = System.Drawing.Color.DimGray;
            labelFornotes.Style = labelStyle24;
            labelFornotes.TabIndex = 61;
            labelFornotes.TabStop = false;
            labelFornotes.Text = "Address:";
            labelFornotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForparcelNumber.BackColor = System.Drawing.Color.Transparent;
            labelForparcelNumber.ForeColor = System.Drawing.Color.Black;
            // The supplier block repeats the address layout in the right half of the top block.
            // Supplier, Address and City take full-width rows at y 44, 68 and 92, and row 116 is
            // split into State (348 to 436) and Zip (468 to 544), with exactly the same x values
            // as the ship-to State and Zip row at y 244.
            labelForparcelNumber.Location = new System.Drawing.Point(442, 116);
            labelForparcelNumber.Name = "labelSupplierZip";
            labelForparcelNumber.Size = new System.Drawing.Size(102, 20);
            labelStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle25.ForeColor = System.Drawing.Color.DimGray;
            labelForparcelNumber.Style = labelStyle25;
            labelForparcelNumber.TabIndex = 77;
            labelForparcelNumber.TabStop = false;
            labelForparcelNumber.Text = "Zip:";
            labelForparcelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForpropertyType.BackColor = System.Drawing.Color.Transparent;
            labelForpropertyType.ForeColor = System.Drawing.Color.Black;
            labelForpropertyType.Location = new System.Drawing.Point(299, 68);
            labelForpropertyType.Name = "labelSupplierAddress";
            labelForpropertyType.Size = new System.Drawing.Size(245, 20);
            labelStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle26.ForeColor = System.Drawing.Color.DimGray;
            labelForpropertyType.Style = labelStyle26;
            labelForpropertyType.TabIndex = 73;
            labelForpropertyType.TabStop = false;
            labelForpropertyType.Text = "Address:";
            labelForpropertyType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForssan.BackColor = System.Drawing.Color.Transparent;
            labelForssan.ForeColor = System.Drawing.Color.Black;
            labelForssan.Location = new System.Drawing.Point(312, 116);
            labelForssan.Name = "labelSupplierState";
            labelForssan.Size = new System.Drawing.Size(124, 20);
            labelStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle27.ForeColor = System.Drawing.Color.DimGray;
            labelForssan.Style = labelStyle27;
            labelForssan.TabIndex = 75;
            labelForssan.TabStop = false;
            labelForssan.Text = "State:";
            labelForssan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForssanOwner.BackColor = System.Drawing.Color.Transparent;
            labelForssanOwner.ForeColor = System.Drawing.Color.Black;
            labelForssanOwner.Location = new System.Drawing.Point(299, 44);
            labelForssanOwner.Name = "labelSupplier";
            labelForssanOwner.Size = new System.Drawing.Size(245, 20);
            labelStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle28.ForeColor = System.Drawing.Color.DimGray;
            labelForssanOwner.Style = labelStyle28;
            labelForssanOwner.TabIndex = 71;
            labelForssanOwner.TabStop = false;
            labelForssanOwner.Text = "Supplier:";
            labelForssanOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForstreetAddress.BackColor = System.Drawing.Color.Transparent;
            labelForstreetAddress.ForeColor = System.Drawing.Color.Black;
            labelForstreetAddress.Location = new System.Drawing.Point(320, 92);
            labelForstreetAddress.Name = "labelSupplierCity";
            labelForstreetAddress.Size = new System.Drawing.Size(224, 20);
            labelStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle29.ForeColor = System.Drawing.Color.DimGray;
            labelForstreetAddress.Style = labelStyle29;
            labelForstreetAddress.TabIndex = 79;
            labelForstreetAddress.TabStop = false;
            labelForstreetAddress.Text = "City:";
            labelForstreetAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForsupplementalAreas.BackColor = System.Drawing.Color.Transparent;
            // Three captions, "P.O. #:", "Request By:" and "Ship Date:", set the control ForeColor
            // to DimGray instead of Black. Every other caption sets Black. Their LabelStyle fore
            // color is DimGray like all the rest.
            labelForsupplementalAreas.ForeColor = System.Drawing.Color.DimGray;
            labelForsupplementalAreas.Location = new System.Drawing.Point(42, 44);
            labelForsupplementalAreas.Name = "labelOrderID";
            labelForsupplementalAreas.Size = new System.Drawing.Size(238, 20);
            labelStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle30.ForeColor = System.Drawing.Color.DimGray;
            labelForsupplementalAreas.Style = labelStyle30;
            // This caption's TabIndex 7 equals that of comboBoxSupplierState, and the Request By
            // and Ship Date captions below use 9 and 10, the same as editBoxBillTo and
            // editBoxBillToCompany. Because TabStop is false on all captions, these shared numbers
            // do not change the order in which inputs receive focus.
            labelForsupplementalAreas.TabIndex = 7;
            labelForsupplementalAreas.TabStop = false;
            labelForsupplementalAreas.Text = "P.O. #:";
            labelForsupplementalAreas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelFortotalMarketValue.BackColor = System.Drawing.Color.Transparent;
            labelFortotalMarketValue.ForeColor = System.Drawing.Color.DimGray;
            labelFortotalMarketValue.Location = new System.Drawing.Point(18, 116);
            labelFortotalMarketValue.Name = "labelRequestBy";
            labelFortotalMarketValue.Size = new System.Drawing.Size(262, 20);
            labelStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle31.ForeColor = System.Drawing.Color.DimGray;
            labelFortotalMarketValue.Style = labelStyle31;
            labelFortotalMarketValue.TabIndex = 9;
            labelFortotalMarketValue.TabStop = false;
            labelFortotalMarketValue.Text = "Request By:";
            labelFortotalMarketValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelFortotalRoofSegments.BackColor = System.Drawing.Color.Transparent;
            labelFortotalRoofSegments.ForeColor = System.Drawing.Color.Black;
            // The Request Date caption starts furthest left, at x 7, and is the widest at 273
            // pixels. It still ends at 280 like its date picker, so 77 pixels of caption show
            // before the picker begins at 84.
            labelFortotalRoofSegments.Location = new System.Drawing.Point(7, 68);
            labelFortotalRoofSegments.Name = "labelRequestDate";
            labelFortotalRoofSegments.Size = new System.Drawing.Size(273, 20);
            labelStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle32.ForeColor = System.Drawing.Color.DimGray;
            labelFortotalRoofSegments.Style = labelStyle32;
            labelFortotalRoofSegments.TabIndex = 42;
            labelFortotalRoofSegments.TabStop = false;
            labelFortotalRoofSegments.Text = "Request Date:";
            labelFortotalRoofSegments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelForyearBuilt.BackColor = System.Drawing.Color.Transparent;
            labelForyearBuilt.ForeColor = System.Drawing.Color.DimGray;
            labelForyearBuilt.Location = new System.Drawing.Point(26, 92);
            labelForyearBuilt.Name = "labelShipDate";
            labelForyearBuilt.Size = new System.Drawing.Size(254, 20);
            // labelStyle2 is the style object not used in sequence above. It gets the same font
            // and DimGray fore color as the other caption styles and is attached to the Ship Date
            // caption, the last caption configured.
            labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle2.ForeColor = System.Drawing.Color.DimGray;
            labelForyearBuilt.Style = labelStyle2;
            labelForyearBuilt.TabIndex = 10;
            labelForyearBuilt.TabStop = false;
            labelForyearBuilt.Text = "Ship Date:";
            labelForyearBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Border combines all four ContainerPanelBorder flags with bitwise OR, so the outer
            // panel asks for an edge on every side. The footer panel, by contrast, sets only Top.
            containerPanelForForm.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // Inputs are added to the outer panel before any caption, and the order matters. In
            // Windows Forms, Controls.Add appends a child, and a lower index sits nearer the front
            // of the z-order. Each input overlaps the right part of its caption's rectangle, so
            // adding the inputs first keeps them painted over the captions. Adding the captions
            // first would let a caption's rectangle cover its input.
            containerPanelForForm.Controls.Add(editBoxFOB);
            containerPanelForForm.Controls.Add(editBoxDiscountRate);
            containerPanelForForm.Controls.Add(editBoxTotal);
            containerPanelForForm.Controls.Add(editBoxDiscount);
            containerPanelForForm.Controls.Add(comboBoxShipVia);
            containerPanelForForm.Controls.Add(editBoxTax);
            containerPanelForForm.Controls.Add(editBoxTerms);
            containerPanelForForm.Controls.Add(editBoxSalesTaxRate);
            containerPanelForForm.Controls.Add(editBoxSubtotal);
            containerPanelForForm.Controls.Add(editBoxShipping);
            containerPanelForForm.Controls.Add(editBoxWeight);
            containerPanelForForm.Controls.Add(editBoxSupplier);
            containerPanelForForm.Controls.Add(editBoxSupplierZip);
            containerPanelForForm.Controls.Add(editBoxShipToCompany);
            containerPanelForForm.Controls.Add(editBoxShipToZip);
            containerPanelForForm.Controls.Add(editBoxShipTo);
            containerPanelForForm.Controls.Add(editBoxSupplierAddress);
            containerPanelForForm.Controls.Add(editBoxSupplierCity);
            containerPanelForForm.Controls.Add(comboBoxSupplierState);
            containerPanelForForm.Controls.Add(comboBoxShipToState);
            containerPanelForForm.Controls.Add(editBoxShipToAddress);
            containerPanelForForm.Controls.Add(editBoxShipToCity);
            containerPanelForForm.Controls.Add(datePickerRequestDate);
            containerPanelForForm.Controls.Add(comboBoxBillToState);
            containerPanelForForm.Controls.Add(editBoxBillToCity);
            containerPanelForForm.Controls.Add(editBoxRequestBy);
            containerPanelForForm.Controls.Add(editBoxBillTo);
            containerPanelForForm.Controls.Add(datePickerShipDate);
            containerPanelForForm.Controls.Add(editBoxBillToAddress);
            containerPanelForForm.Controls.Add(editBoxBillToZip);
            containerPanelForForm.Controls.Add(editBoxOrderID);
            containerPanelForForm.Controls.Add(editBoxBillToCompany);
            // The placeholder label is the first label added, but it overlaps no input: it covers
            // y 276 to 384, below the address block ending at 264 and above the totals rows
            // starting at 392. The 32 captions follow in an order unrelated to their position on
            // screen, which does not matter because captions do not overlap each other.
            containerPanelForForm.Controls.Add(labelOrderItemsTable);
            containerPanelForForm.Controls.Add(labelForliabilityDate);
            containerPanelForForm.Controls.Add(labelForlocation);
            containerPanelForForm.Controls.Add(labelForlosingSide);
            containerPanelForForm.Controls.Add(labelForyearBuilt);
            containerPanelForForm.Controls.Add(labelFortotalMarketValue);
            containerPanelForForm.Controls.Add(labelForsupplementalAreas);
            // The header and the button bar are added among the captions. Neither overlaps another
            // control: the header covers y 0 to 32, above the first row at 44, and the bar covers
            // 518 to 558, below the Total row, which ends at 508. Their place in the collection
            // therefore has no visible effect on stacking.
            containerPanelForForm.Controls.Add(header1);
            containerPanelForForm.Controls.Add(containerPanel2);
            containerPanelForForm.Controls.Add(labelFormarketValue);
            containerPanelForForm.Controls.Add(labelForlocationImprovementDescription);
            containerPanelForForm.Controls.Add(labelFortotalRoofSegments);
            containerPanelForForm.Controls.Add(labelForcommodityDescription);
            containerPanelForForm.Controls.Add(labelFornotes);
            containerPanelForForm.Controls.Add(labelForlocationRoofcover);
            containerPanelForForm.Controls.Add(labelForlocationImprovement);
            containerPanelForForm.Controls.Add(labelForclosingSide);
            containerPanelForForm.Controls.Add(labelForlocationImprovementYear);
            containerPanelForForm.Controls.Add(labelForssanOwner);
            containerPanelForForm.Controls.Add(labelForpropertyType);
            containerPanelForForm.Controls.Add(labelForssan);
            containerPanelForForm.Controls.Add(labelForparcelNumber);
            containerPanelForForm.Controls.Add(labelForstreetAddress);
            containerPanelForForm.Controls.Add(labelForliabilityAmount);
            containerPanelForForm.Controls.Add(labelForcoin);
            containerPanelForForm.Controls.Add(labelForlocationRoofcoverDescription);
            containerPanelForForm.Controls.Add(labelForlocationImprovementRoofcover);
            containerPanelForForm.Controls.Add(labelForfirstElection);
            containerPanelForForm.Controls.Add(labelForcommodity);
            containerPanelForForm.Controls.Add(labelFormeasurementArea);
            containerPanelForForm.Controls.Add(labelForbarcode);
            containerPanelForForm.Controls.Add(labelForlocationImprovementMaterial);
            containerPanelForForm.Controls.Add(labelForlocationImprovementRoofCoverDescription);
            containerPanelForForm.Controls.Add(labelForcreatedBy);
            containerPanelForForm.Controls.Add(labelForamountPaid);
            // The outer panel is placed at 0,0 in whatever parent receives it and measures 556 by
            // 558. The width is the content's right edge of 544 plus a 12-pixel margin, matching
            // the placeholder's 12-pixel left edge. The height is the button bar's top of 518 plus
            // its height of 40.
            containerPanelForForm.Location = new System.Drawing.Point(0, 0);
            containerPanelForForm.Name = "containerPanelAssetForm";
            containerPanelForForm.Size = new System.Drawing.Size(556, 558);
            containerPanelForForm.Style = containerPanelStyle1;
            // TabIndex 4 on the outer panel orders it only among the siblings of whatever parent
            // it is later added to. Inside the panel, the inputs' own indexes 0 to 31 and the
            // button bar's 32 decide the order.
            containerPanelForForm.TabIndex = 4;
            // Set components properties
            comboBoxShipVia.Description = null;
            mark1.Style = markStyle1;
            comboBoxShipVia.LeftMark = mark1;
            comboBoxShipVia.Location = new System.Drawing.Point(68, 440);
            comboBoxShipVia.Name = "comboBoxShipVia";
            mark2.Style = markStyle2;
            comboBoxShipVia.RightMark = mark2;
            comboBoxShipVia.Size = new System.Drawing.Size(112, 20);
            // This is the only link between an input and its caption: the StickyLabel's
            // LabelControl is set to the caption created earlier, and the StickyLabel is then
            // assigned to the input. The two rectangles are still set separately in this method,
            // so any layout change must update the caption's and the input's coordinates together.
            stickyLabel1.LabelControl = labelForliabilityAmount;
            comboBoxShipVia.StickyLabel = stickyLabel1;
            // Every input gets the same look, each on its own style object: white back color,
            // SteelBlue border, AliceBlue fade color and FillStyle.Solid. None of the 32 style
            // objects is shared, so changing the scheme means editing every block.
            comboBoxStyle1.BackColor = System.Drawing.Color.White;
            comboBoxStyle1.BorderColor = System.Drawing.Color.SteelBlue;
            comboBoxStyle1.FadeColor = System.Drawing.Color.AliceBlue;
            comboBoxStyle1.FillStyle = FillStyle.Solid;
            comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
            comboBoxStyle1.ListStyle = comboBoxStyleList1;
            comboBoxShipVia.Style = comboBoxStyle1;
            // Ship Via has TabIndex 23, the last stop in the left totals column after Terms (21)
            // and F.O.B. (22). Tab order runs down that column before moving to the middle column
            // at 24.
            comboBoxShipVia.TabIndex = 23;
            // Set components properties
            comboBoxSupplierState.Description = null;
            mark3.Style = markStyle3;
            comboBoxSupplierState.LeftMark = mark3;
            // comboBoxSupplierState shares the right column's left edge, x 348, with the supplier
            // text boxes above it. It is only 88 wide, so it ends at 436 and leaves room for the
            // Zip field on the same row.
            comboBoxSupplierState.Location = new System.Drawing.Point(348, 116);
            comboBoxSupplierState.Name = "comboBoxSupplierState";
            mark4.Style = markStyle4;
            comboBoxSupplierState.RightMark = mark4;
            comboBoxSupplierState.Size = new System.Drawing.Size(88, 20);
            stickyLabel2.LabelControl = labelForssan;
            comboBoxSupplierState.StickyLabel = stickyLabel2;
            comboBoxStyle2.BackColor = System.Drawing.Color.White;
            comboBoxStyle2.BorderColor = System.Drawing.Color.SteelBlue;
            comboBoxStyle2.FadeColor = System.Drawing.Color.AliceBlue;
            comboBoxStyle2.FillStyle = FillStyle.Solid;
            comboBoxStyleList2.ItemStyle = comboBoxStyleListItem2;
            comboBoxStyle2.ListStyle = comboBoxStyleList2;
            comboBoxSupplierState.Style = comboBoxStyle2;
            // Supplier fields take tab stops 4 to 8, running top to bottom and then left to right:
            // Supplier 4, Address 5, City 6, State 7 and Zip 8.
            comboBoxSupplierState.TabIndex = 7;
            // Set components properties
            comboBoxBillToState.Description = null;
            mark5.Style = markStyle5;
            comboBoxBillToState.LeftMark = mark5;
            comboBoxBillToState.Location = new System.Drawing.Point(84, 244);
            comboBoxBillToState.Name = "comboBoxBillToState";
            mark6.Style = markStyle6;
            comboBoxBillToState.RightMark = mark6;
            comboBoxBillToState.Size = new System.Drawing.Size(88, 20);
            stickyLabel3.LabelControl = labelForlocationImprovementRoofcover;
            comboBoxBillToState.StickyLabel = stickyLabel3;
            comboBoxStyle3.BackColor = System.Drawing.Color.White;
            comboBoxStyle3.BorderColor = System.Drawing.Color.SteelBlue;
            comboBoxStyle3.FadeColor = System.Drawing.Color.AliceBlue;
            comboBoxStyle3.FillStyle = FillStyle.Solid;
            comboBoxStyleList3.ItemStyle = comboBoxStyleListItem3;
            comboBoxStyle3.ListStyle = comboBoxStyleList3;
            comboBoxBillToState.Style = comboBoxStyle3;
            // Bill-to fields take tab stops 9 to 14 and ship-to fields 15 to 20, so the whole left
            // address column is finished before focus moves to the right column. Within each
            // column, State comes before Zip on the shared last row.
            comboBoxBillToState.TabIndex = 13;
            // Set components properties
            comboBoxShipToState.Description = null;
            mark7.Style = markStyle7;
            comboBoxShipToState.LeftMark = mark7;
            comboBoxShipToState.Location = new System.Drawing.Point(348, 244);
            comboBoxShipToState.Name = "comboBoxShipToState";
            mark8.Style = markStyle8;
            comboBoxShipToState.RightMark = mark8;
            comboBoxShipToState.Size = new System.Drawing.Size(88, 20);
            stickyLabel4.LabelControl = labelForlocationRoofcover;
            comboBoxShipToState.StickyLabel = stickyLabel4;
            comboBoxStyle4.BackColor = System.Drawing.Color.White;
            comboBoxStyle4.BorderColor = System.Drawing.Color.SteelBlue;
            comboBoxStyle4.FadeColor = System.Drawing.Color.AliceBlue;
            comboBoxStyle4.FillStyle = FillStyle.Solid;
            comboBoxStyleList4.ItemStyle = comboBoxStyleListItem4;
            comboBoxStyle4.ListStyle = comboBoxStyleList4;
            comboBoxShipToState.Style = comboBoxStyle4;
            comboBoxShipToState.TabIndex = 19;
            // Set components properties
            datePickerRequestDate.Description = null;
            mark9.Style = markStyle9;
            datePickerRequestDate.LeftMark = mark9;
            datePickerRequestDate.Location = new System.Drawing.Point(84, 68);
            datePickerRequestDate.Name = "datePickerRequestDate";
            mark10.Style = markStyle10;
            datePickerRequestDate.RightMark = mark10;
            datePickerRequestDate.Size = new System.Drawing.Size(196, 20);
            stickyLabel5.LabelControl = labelFortotalRoofSegments;
            datePickerRequestDate.StickyLabel = stickyLabel5;
            datePickerStyle1.BackColor = System.Drawing.Color.White;
            datePickerStyle1.BorderColor = System.Drawing.Color.SteelBlue;
            datePickerCalendarStyle1.BackColor = System.Drawing.SystemColors.Window;
            datePickerCalendarStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            datePickerStyle1.CalendarStyle = datePickerCalendarStyle1;
            datePickerStyle1.FadeColor = System.Drawing.Color.AliceBlue;
            datePickerStyle1.FillStyle = FillStyle.Solid;
            datePickerRequestDate.Style = datePickerStyle1;
            datePickerRequestDate.TabIndex = 1;
            // new DateTime(0L) is zero ticks, the same value as DateTime.MinValue, so both pickers
            // start at that minimum rather than at the current date. The (long) cast only selects
            // the ticks constructor.
            datePickerRequestDate.Value = new System.DateTime(((long)(0)));
            // Set components properties
            datePickerShipDate.Description = null;
            mark11.Style = markStyle11;
            datePickerShipDate.LeftMark = mark11;
            datePickerShipDate.Location = new System.Drawing.Point(84, 92);
            datePickerShipDate.Name = "datePickerShipDate";
            mark12.Style = markStyle12;
            datePickerShipDate.RightMark = mark12;
            datePickerShipDate.Size = new System.Drawing.Size(196, 20);
            stickyLabel6.LabelControl = labelForyearBuilt;
            datePickerShipDate.StickyLabel = stickyLabel6;
            datePickerStyle2.BackColor = System.Drawing.Color.White;
            datePickerStyle2.BorderColor = System.Drawing.Color.SteelBlue;
            datePickerCalendarStyle2.BackColor = System.Drawing.SystemColors.Window;
            datePickerCalendarStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            datePickerStyle2.CalendarStyle = datePickerCalendarStyle2;
            datePickerStyle2.FadeColor = System.Drawing.Color.AliceBlue;
            datePickerStyle2.FillStyle = FillStyle.Solid;
            datePickerShipDate.Style = datePickerStyle2;
            // The two date pickers take tab stops 1 and 2, directly after the P.O. number at 0 and
            // before Request By at 3. That matches their rows at y 68 and 92 between those fields.
            datePickerShipDate.TabIndex = 2;
            datePickerShipDate.Value = new System.DateTime(((long)(0)));
            // Set components properties
            editBoxTotal.Description = null;
            editBoxTotal.HintText = "";
            mark13.Style = markStyle13;
            editBoxTotal.LeftMark = mark13;
            editBoxTotal.Location = new System.Drawing.Point(460, 488);
            editBoxTotal.Name = "editBoxTotal";
            mark14.Style = markStyle14;
            editBoxTotal.RightMark = mark14;
            editBoxTotal.RightToLeft = RightToLeft.No;
            editBoxTotal.Size = new System.Drawing.Size(84, 20);
            stickyLabel7.LabelControl = labelForamountPaid;
            editBoxTotal.StickyLabel = stickyLabel7;
            editBoxStyle1.BackColor = System.Drawing.Color.White;
            editBoxStyle1.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle1.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle1.FillStyle = FillStyle.Solid;
            editBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTotal.Style = editBoxStyle1;
            // The right totals column is configured from the bottom up, Total first, but tab order
            // runs from the top down: Subtotal 27, Discount 28, Tax 29, Shipping 30 and Total 31.
            // Total is the last stop before the button bar at 32.
            editBoxTotal.TabIndex = 31;
            // Only the five right-column amount boxes set TextAlign to Right: Subtotal, Discount,
            // Tax, Shipping and Total. The rate, weight, terms and address boxes leave TextAlign
            // at the control's default.
            editBoxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Set components properties
            editBoxShipping.Description = null;
            editBoxShipping.HintText = "";
            mark15.Style = markStyle15;
            editBoxShipping.LeftMark = mark15;
            editBoxShipping.Location = new System.Drawing.Point(460, 464);
            editBoxShipping.Name = "editBoxShipping";
            mark16.Style = markStyle16;
            editBoxShipping.RightMark = mark16;
            editBoxShipping.RightToLeft = RightToLeft.No;
            editBoxShipping.Size = new System.Drawing.Size(84, 20);
            stickyLabel8.LabelControl = labelForcreatedBy;
            editBoxShipping.StickyLabel = stickyLabel8;
            editBoxStyle2.BackColor = System.Drawing.Color.White;
            editBoxStyle2.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle2.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle2.FillStyle = FillStyle.Solid;
            editBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxShipping.Style = editBoxStyle2;
            editBoxShipping.TabIndex = 30;
            editBoxShipping.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Set components properties
            editBoxTax.Description = null;
            editBoxTax.HintText = "";
            mark17.Style = markStyle17;
            editBoxTax.LeftMark = mark17;
            editBoxTax.Location = new System.Drawing.Point(460, 440);
            editBoxTax.Name = "editBoxTax";
            mark18.Style = markStyle18;
            editBoxTax.RightMark = mark18;
            editBoxTax.RightToLeft = RightToLeft.No;
            editBoxTax.Size = new System.Drawing.Size(84, 20);
            stickyLabel9.LabelControl = labelForlocationImprovementRoofCoverDescription;
            editBoxTax.StickyLabel = stickyLabel9;
            editBoxStyle3.BackColor = System.Drawing.Color.White;
            editBoxStyle3.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle3.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle3.FillStyle = FillStyle.Solid;
            editBoxStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTax.Style = editBoxStyle3;
            editBoxTax.TabIndex = 29;
            editBoxTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Set components properties
            editBoxDiscount.Description = null;
            editBoxDiscount.HintText = "";
            mark19.Style = markStyle19;
            editBoxDiscount.LeftMark = mark19;
            editBoxDiscount.Location = new System.Drawing.Point(460, 416);
            editBoxDiscount.Name = "editBoxDiscount";
            mark20.Style = markStyle20;
            editBoxDiscount.RightMark = mark20;
            editBoxDiscount.RightToLeft = RightToLeft.No;
            editBoxDiscount.Size = new System.Drawing.Size(84, 20);
            stickyLabel10.LabelControl = labelForlocationImprovementMaterial;
            editBoxDiscount.StickyLabel = stickyLabel10;
            editBoxStyle4.BackColor = System.Drawing.Color.White;
            editBoxStyle4.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle4.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle4.FillStyle = FillStyle.Solid;
            editBoxStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxDiscount.Style = editBoxStyle4;
            editBoxDiscount.TabIndex = 28;
            editBoxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Set components properties
            editBoxSubtotal.Description = null;
            editBoxSubtotal.HintText = "";
            mark21.Style = markStyle21;
            editBoxSubtotal.LeftMark = mark21;
            editBoxSubtotal.Location = new System.Drawing.Point(460, 392);
            editBoxSubtotal.Name = "editBoxSubtotal";
            mark22.Style = markStyle22;
            editBoxSubtotal.RightMark = mark22;
            editBoxSubtotal.RightToLeft = RightToLeft.No;
            editBoxSubtotal.Size = new System.Drawing.Size(84, 20);
            stickyLabel11.LabelControl = labelForbarcode;
            editBoxSubtotal.StickyLabel = stickyLabel11;
            editBoxStyle5.BackColor = System.Drawing.Color.White;
            editBoxStyle5.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle5.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle5.FillStyle = FillStyle.Solid;
            editBoxStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSubtotal.Style = editBoxStyle5;
            editBoxSubtotal.TabIndex = 27;
            editBoxSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Set components properties
            editBoxWeight.Description = null;
            editBoxWeight.HintText = "";
            mark23.Style = markStyle23;
            editBoxWeight.LeftMark = mark23;
            // The middle totals column starts at x 288, and its boxes are 72 wide, ending at 360.
            // Discount Rate, Sales Tax Rate and Weight stack at y 392, 416 and 440, with no
            // middle-column field on the Shipping or Total rows.
            editBoxWeight.Location = new System.Drawing.Point(288, 440);
            editBoxWeight.Name = "editBoxWeight";
            mark24.Style = markStyle24;
            editBoxWeight.RightMark = mark24;
            editBoxWeight.RightToLeft = RightToLeft.No;
            editBoxWeight.Size = new System.Drawing.Size(72, 20);
            stickyLabel12.LabelControl = labelFormeasurementArea;
            editBoxWeight.StickyLabel = stickyLabel12;
            editBoxStyle6.BackColor = System.Drawing.Color.White;
            editBoxStyle6.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle6.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle6.FillStyle = FillStyle.Solid;
            editBoxStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxWeight.Style = editBoxStyle6;
            // Weight gets tab stop 26, after Discount Rate (24) and Sales Tax Rate (25). Like the
            // other middle-column boxes, it has no explicit TextAlign.
            editBoxWeight.TabIndex = 26;
            // Set components properties
            editBoxSalesTaxRate.Description = null;
            editBoxSalesTaxRate.HintText = "";
            mark25.Style = markStyle25;
            editBoxSalesTaxRate.LeftMark = mark25;
            editBoxSalesTaxRate.Location = new System.Drawing.Point(288, 416);
            editBoxSalesTaxRate.Name = "editBoxSalesTaxRate";
            mark26.Style = markStyle26;
            editBoxSalesTaxRate.RightMark = mark26;
            editBoxSalesTaxRate.RightToLeft = RightToLeft.No;
            editBoxSalesTaxRate.Size = new System.Drawing.Size(72, 20);
            stickyLabel13.LabelControl = labelForcommodity;
            editBoxSalesTaxRate.StickyLabel = stickyLabel13;
            editBoxStyle7.BackColor = System.Drawing.Color.White;
            editBoxStyle7.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle7.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle7.FillStyle = FillStyle.Solid;
            editBoxStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSalesTaxRate.Style = editBoxStyle7;
            editBoxSalesTaxRate.TabIndex = 25;
            // Set components properties
            editBoxDiscountRate.Description = null;
            editBoxDiscountRate.HintText = "";
            mark27.Style = markStyle27;
            editBoxDiscountRate.LeftMark = mark27;
            editBoxDiscountRate.Location = new System.Drawing.Point(288, 392);
            editBoxDiscountRate.Name = "editBoxDiscountRate";
            mark28.Style = markStyle28;
            editBoxDiscountRate.RightMark = mark28;
            editBoxDiscountRate.RightToLeft = RightToLeft.No;
            editBoxDiscountRate.Size = new System.Drawing.Size(72, 20);
            stickyLabel14.LabelControl = labelForfirstElection;
            editBoxDiscountRate.StickyLabel = stickyLabel14;
            editBoxStyle8.BackColor = System.Drawing.Color.White;
            editBoxStyle8.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle8.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle8.FillStyle = FillStyle.Solid;
            editBoxStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxDiscountRate.Style = editBoxStyle8;
            editBoxDiscountRate.TabIndex = 24;
            // Set components properties
            editBoxTerms.Description = null;
            editBoxTerms.HintText = "";
            mark29.Style = markStyle29;
            editBoxTerms.LeftMark = mark29;
            // Terms starts the left totals column at x 68 with a 112-pixel box ending at 180. Its
            // caption runs from 28 to 180, leaving 40 pixels of visible text.
            editBoxTerms.Location = new System.Drawing.Point(68, 392);
            editBoxTerms.Name = "editBoxTerms";
            mark30.Style = markStyle30;
            editBoxTerms.RightMark = mark30;
            editBoxTerms.RightToLeft = RightToLeft.No;
            editBoxTerms.Size = new System.Drawing.Size(112, 20);
            stickyLabel15.LabelControl = labelForlocationRoofcoverDescription;
            editBoxTerms.StickyLabel = stickyLabel15;
            editBoxStyle9.BackColor = System.Drawing.Color.White;
            editBoxStyle9.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle9.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle9.FillStyle = FillStyle.Solid;
            editBoxStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTerms.Style = editBoxStyle9;
            // Terms is the first stop after the address blocks, at 21. Tab order in the totals
            // area goes down the left column, then the middle, then the right, rather than across
            // each row.
            editBoxTerms.TabIndex = 21;
            // Set components properties
            editBoxFOB.Description = null;
            editBoxFOB.HintText = "";
            mark31.Style = markStyle31;
            editBoxFOB.LeftMark = mark31;
            editBoxFOB.Location = new System.Drawing.Point(68, 416);
            editBoxFOB.Name = "editBoxFOB";
            mark32.Style = markStyle32;
            editBoxFOB.RightMark = mark32;
            editBoxFOB.RightToLeft = RightToLeft.No;
            editBoxFOB.Size = new System.Drawing.Size(112, 20);
            stickyLabel16.LabelControl = labelForcoin;
            editBoxFOB.StickyLabel = stickyLabel16;
            editBoxStyle10.BackColor = System.Drawing.Color.White;
            editBoxStyle10.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle10.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle10.FillStyle = FillStyle.Solid;
            editBoxStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxFOB.Style = editBoxStyle10;
            editBoxFOB.TabIndex = 22;
            // Set components properties
            editBoxSupplierCity.Description = null;
            editBoxSupplierCity.HintText = "";
            mark33.Style = markStyle33;
            editBoxSupplierCity.LeftMark = mark33;
            // The supplier City box takes a full 196-pixel row from 348 to 544, like Supplier and
            // Address above it. Only the State and Zip row below is split.
            editBoxSupplierCity.Location = new System.Drawing.Point(348, 92);
            editBoxSupplierCity.Name = "editBoxSupplierCity";
            mark34.Style = markStyle34;
            editBoxSupplierCity.RightMark = mark34;
            editBoxSupplierCity.RightToLeft = RightToLeft.No;
            editBoxSupplierCity.Size = new System.Drawing.Size(196, 20);
            stickyLabel17.LabelControl = labelForstreetAddress;
            editBoxSupplierCity.StickyLabel = stickyLabel17;
            editBoxStyle11.BackColor = System.Drawing.Color.White;
            editBoxStyle11.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle11.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle11.FillStyle = FillStyle.Solid;
            editBoxStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSupplierCity.Style = editBoxStyle11;
            editBoxSupplierCity.TabIndex = 6;
            // Set components properties
            editBoxSupplierZip.Description = null;
            editBoxSupplierZip.HintText = "";
            mark35.Style = markStyle35;
            editBoxSupplierZip.LeftMark = mark35;
            // editBoxSupplierZip starts at 468 and is 76 wide, so it ends at 544. Its caption
            // starts at 442, giving 26 pixels of visible "Zip:" text to the left of the box.
            editBoxSupplierZip.Location = new System.Drawing.Point(468, 116);
            editBoxSupplierZip.Name = "editBoxSupplierZip";
            mark36.Style = markStyle36;
            editBoxSupplierZip.RightMark = mark36;
            editBoxSupplierZip.RightToLeft = RightToLeft.No;
            editBoxSupplierZip.Size = new System.Drawing.Size(76, 20);
            stickyLabel18.LabelControl = labelForparcelNumber;
            editBoxSupplierZip.StickyLabel = stickyLabel18;
            editBoxStyle12.BackColor = System.Drawing.Color.White;
            editBoxStyle12.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle12.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle12.FillStyle = FillStyle.Solid;
            editBoxStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSupplierZip.Style = editBoxStyle12;
            editBoxSupplierZip.TabIndex = 8;
            // Set components properties
            editBoxSupplierAddress.Description = null;
            editBoxSupplierAddress.HintText = "";
            mark37.Style = markStyle37;
            editBoxSupplierAddress.LeftMark = mark37;
            editBoxSupplierAddress.Location = new System.Drawing.Point(348, 68);
            editBoxSupplierAddress.Name = "editBoxSupplierAddress";
            mark38.Style = markStyle38;
            editBoxSupplierAddress.RightMark = mark38;
            editBoxSupplierAddress.RightToLeft = RightToLeft.No;
            editBoxSupplierAddress.Size = new System.Drawing.Size(196, 20);
            stickyLabel19.LabelControl = labelForpropertyType;
            editBoxSupplierAddress.StickyLabel = stickyLabel19;
            editBoxStyle13.BackColor = System.Drawing.Color.White;
            editBoxStyle13.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle13.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle13.FillStyle = FillStyle.Solid;
            editBoxStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSupplierAddress.Style = editBoxStyle13;
            // Supplier Address (5) sits between Supplier (4) and City (6), in the same top-down
            // order as the rows at y 44, 68 and 92.
            editBoxSupplierAddress.TabIndex = 5;
            // Set components properties
            editBoxSupplier.Description = null;
            editBoxSupplier.HintText = "";
            mark39.Style = markStyle39;
            editBoxSupplier.LeftMark = mark39;
            editBoxSupplier.Location = new System.Drawing.Point(348, 44);
            editBoxSupplier.Name = "editBoxSupplier";
            mark40.Style = markStyle40;
            editBoxSupplier.RightMark = mark40;
            editBoxSupplier.RightToLeft = RightToLeft.No;
            editBoxSupplier.Size = new System.Drawing.Size(196, 20);
            stickyLabel20.LabelControl = labelForssanOwner;
            editBoxSupplier.StickyLabel = stickyLabel20;
            editBoxStyle14.BackColor = System.Drawing.Color.White;
            editBoxStyle14.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle14.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle14.FillStyle = FillStyle.Solid;
            editBoxStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxSupplier.Style = editBoxStyle14;
            editBoxSupplier.TabIndex = 4;
            // Set components properties
            editBoxShipTo.Description = null;
            editBoxShipTo.HintText = "";
            mark41.Style = markStyle41;
            editBoxShipTo.LeftMark = mark41;
            // editBoxShipTo is the first row of the right address column, at y 148. Its 196-pixel
            // width matches every full-width field in both address columns.
            editBoxShipTo.Location = new System.Drawing.Point(348, 148);
            editBoxShipTo.Name = "editBoxShipTo";
            mark42.Style = markStyle42;
            editBoxShipTo.RightMark = mark42;
            editBoxShipTo.RightToLeft = RightToLeft.No;
            editBoxShipTo.Size = new System.Drawing.Size(196, 20);
            stickyLabel21.LabelControl = labelForlocationImprovementYear;
            editBoxShipTo.StickyLabel = stickyLabel21;
            editBoxStyle15.BackColor = System.Drawing.Color.White;
            editBoxStyle15.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle15.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle15.FillStyle = FillStyle.Solid;
            editBoxStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxShipTo.Style = editBoxStyle15;
            // Ship To takes tab stop 15, the first in the ship-to sequence 15 to 20. Company 16,
            // Address 17 and City 18 follow top to bottom, then State 19 and Zip 20 on the last
            // row.
            editBoxShipTo.TabIndex = 15;
            // Set components properties
            editBoxShipToCity.Description = null;
            editBoxShipToCity.HintText = "";
            mark43.Style = markStyle43;
            editBoxShipToCity.LeftMark = mark43;
            editBoxShipToCity.Location = new System.Drawing.Point(348, 220);
            editBoxShipToCity.Name = "editBoxShipToCity";
            mark44.Style = markStyle44;
            editBoxShipToCity.RightMark = mark44;
            editBoxShipToCity.RightToLeft = RightToLeft.No;
            editBoxShipToCity.Size = new System.Drawing.Size(196, 20);
            stickyLabel22.LabelControl = labelForclosingSide;
            editBoxShipToCity.StickyLabel = stickyLabel22;
            editBoxStyle16.BackColor = System.Drawing.Color.White;
            editBoxStyle16.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle16.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle16.FillStyle = FillStyle.Solid;
            editBoxStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxShipToCity.Style = editBoxStyle16;
            editBoxShipToCity.TabIndex = 18;
            // Set components properties
            editBoxShipToZip.Description = null;
            editBoxShipToZip.HintText = "";
            mark45.Style = markStyle45;
            editBoxShipToZip.LeftMark = mark45;
            editBoxShipToZip.Location = new System.Drawing.Point(468, 244);
            editBoxShipToZip.Name = "editBoxShipToZip";
            mark46.Style = markStyle46;
            editBoxShipToZip.RightMark = mark46;
            editBoxShipToZip.RightToLeft = RightToLeft.No;
            editBoxShipToZip.Size = new System.Drawing.Size(76, 20);
            stickyLabel23.LabelControl = labelForlocationImprovement;
            editBoxShipToZip.StickyLabel = stickyLabel23;
            editBoxStyle17.BackColor = System.Drawing.Color.White;
            editBoxStyle17.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle17.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle17.FillStyle = FillStyle.Solid;
            editBoxStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxShipToZip.Style = editBoxStyle17;
            // Ship To Zip, at 20, is the last address field in tab order. The next stop is Terms
            // at 21, below the placeholder area.
            editBoxShipToZip.TabIndex = 20;
            // Set components properties
            editBoxShipToAddress.Description = null;
            editBoxShipToAddress.HintText = "";
            mark47.Style = markStyle47;
            editBoxShipToAddress.LeftMark = mark47;
            editBoxShipToAddress.Location = new System.Drawing.Point(348, 196);
            editBoxShipToAddress.Name = "editBoxShipToAddress";
            mark48.Style = markStyle48;
            editBoxShipToAddress.RightMark = mark48;
            editBoxShipToAddress.RightToLeft = RightToLeft.No;
            editBoxShipToAddress.Size = new System.Drawing.Size(196, 20);
            stickyLabel24.LabelControl = labelFornotes;
            editBoxShipToAddress.StickyLabel = stickyLabel24;
            editBoxStyle18.BackColor = System.Drawing.Color.White;
            editBoxStyle18.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle18.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle18.FillStyle = FillStyle.Solid;
            editBoxStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxShipToAddress.Style = editBoxStyle18;
            editBoxShipToAddress.TabIndex = 17;
            // Set components properties
            editBoxShipToCompany.Description = null;
            editBoxShipToCompany.HintText = "";
            mark49.Style = markStyle49;
            editBoxShipToCompany.LeftMark = mark49;
            editBoxShipToCompany.Location = new System.Drawing.Point(348, 172);
            editBoxShipToCompany.Name = "editBoxShipToCompany";
            mark50.Style = markStyle50;
            editBoxShipToCompany.RightMark = mark50;
            editBoxShipToCompany.RightToLeft = RightToLeft.No;
            editBoxShipToCompany.Size = new System.Drawing.Size(196, 20);
            stickyLabel25.LabelControl = labelForcommodityDescription;
            editBoxShipToCompany.StickyLabel = stickyLabel25;
            editBoxStyle19.BackColor = System.Drawing.Color.White;
            editBoxStyle19.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle19.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle19.FillStyle = FillStyle.Solid;
            editBoxStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxShipToCompany.Style = editBoxStyle19;
            editBoxShipToCompany.TabIndex = 16;
            // Set components properties
            editBoxBillToCompany.Description = null;
            editBoxBillToCompany.HintText = "";
            mark51.Style = markStyle51;
            editBoxBillToCompany.LeftMark = mark51;
            // editBoxBillToCompany sits at x 84, the left edge shared by every full-width input in
            // the left half. It ends at 280, the same as the P.O. number and date fields above.
            editBoxBillToCompany.Location = new System.Drawing.Point(84, 172);
            editBoxBillToCompany.Name = "editBoxBillToCompany";
            mark52.Style = markStyle52;
            editBoxBillToCompany.RightMark = mark52;
            editBoxBillToCompany.RightToLeft = RightToLeft.No;
            editBoxBillToCompany.Size = new System.Drawing.Size(196, 20);
            stickyLabel26.LabelControl = labelForlocationImprovementDescription;
            editBoxBillToCompany.StickyLabel = stickyLabel26;
            editBoxStyle20.BackColor = System.Drawing.Color.White;
            editBoxStyle20.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle20.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle20.FillStyle = FillStyle.Solid;
            editBoxStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxBillToCompany.Style = editBoxStyle20;
            // Bill To Company takes tab stop 10, directly after Bill To at 9, following the
            // top-down row order of the left address column.
            editBoxBillToCompany.TabIndex = 10;
            // Set components properties
            editBoxBillTo.Description = null;
            editBoxBillTo.HintText = "";
            mark53.Style = markStyle53;
            editBoxBillTo.LeftMark = mark53;
            editBoxBillTo.Location = new System.Drawing.Point(84, 148);
            editBoxBillTo.Name = "editBoxBillTo";
            mark54.Style = markStyle54;
            editBoxBillTo.RightMark = mark54;
            editBoxBillTo.RightToLeft = RightToLeft.No;
            editBoxBillTo.Size = new System.Drawing.Size(196, 20);
            stickyLabel27.LabelControl = labelFormarketValue;
            editBoxBillTo.StickyLabel = stickyLabel27;
            editBoxStyle21.BackColor = System.Drawing.Color.White;
            editBoxStyle21.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle21.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle21.FillStyle = FillStyle.Solid;
            editBoxStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxBillTo.Style = editBoxStyle21;
            editBoxBillTo.TabIndex = 9;
            // Set components properties
            editBoxOrderID.Description = null;
            editBoxOrderID.HintText = "";
            mark55.Style = markStyle55;
            editBoxOrderID.LeftMark = mark55;
            editBoxOrderID.Location = new System.Drawing.Point(84, 44);
            editBoxOrderID.Name = "editBoxOrderID";
            mark56.Style = markStyle56;
            editBoxOrderID.RightMark = mark56;
            editBoxOrderID.Size = new System.Drawing.Size(196, 20);
            stickyLabel28.LabelControl = labelForsupplementalAreas;
            editBoxOrderID.StickyLabel = stickyLabel28;
            editBoxStyle22.BackColor = System.Drawing.Color.White;
            editBoxStyle22.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle22.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle22.FillStyle = FillStyle.Solid;
            editBoxStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxOrderID.Style = editBoxStyle22;
            // The P.O. number box has TabIndex 0, so it is the first input in the outer panel's
            // tab order.
            editBoxOrderID.TabIndex = 0;
            // Set components properties
            editBoxRequestBy.Description = null;
            editBoxRequestBy.HintText = "";
            mark57.Style = markStyle57;
            editBoxRequestBy.LeftMark = mark57;
            editBoxRequestBy.Location = new System.Drawing.Point(84, 116);
            editBoxRequestBy.Name = "editBoxRequestBy";
            mark58.Style = markStyle58;
            editBoxRequestBy.RightMark = mark58;
            editBoxRequestBy.Size = new System.Drawing.Size(196, 20);
            stickyLabel29.LabelControl = labelFortotalMarketValue;
            editBoxRequestBy.StickyLabel = stickyLabel29;
            editBoxStyle23.BackColor = System.Drawing.Color.White;
            editBoxStyle23.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle23.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle23.FillStyle = FillStyle.Solid;
            editBoxStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxRequestBy.Style = editBoxStyle23;
            // Request By takes tab stop 3, after the two date pickers, which matches its row at y
            // 116 below them.
            editBoxRequestBy.TabIndex = 3;
            // Set components properties
            editBoxBillToZip.Description = null;
            editBoxBillToZip.HintText = "";
            mark59.Style = markStyle59;
            editBoxBillToZip.LeftMark = mark59;
            // The bill-to Zip box starts at 204 and is 76 wide, ending at 280, next to the bill-to
            // State combo box that ends at 172. This repeats the ship-to row shifted 264 pixels
            // left.
            editBoxBillToZip.Location = new System.Drawing.Point(204, 244);
            editBoxBillToZip.Name = "editBoxBillZip";
            mark60.Style = markStyle60;
            editBoxBillToZip.RightMark = mark60;
            editBoxBillToZip.RightToLeft = RightToLeft.No;
            editBoxBillToZip.Size = new System.Drawing.Size(76, 20);
            stickyLabel30.LabelControl = labelForlosingSide;
            editBoxBillToZip.StickyLabel = stickyLabel30;
            editBoxStyle24.BackColor = System.Drawing.Color.White;
            editBoxStyle24.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle24.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle24.FillStyle = FillStyle.Solid;
            editBoxStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxBillToZip.Style = editBoxStyle24;
            // Bill To Zip, at 14, closes the left address column's tab sequence, which starts at
            // Bill To (9).
            editBoxBillToZip.TabIndex = 14;
            // Set components properties
            editBoxBillToCity.Description = null;
            editBoxBillToCity.HintText = "";
            mark61.Style = markStyle61;
            editBoxBillToCity.LeftMark = mark61;
            editBoxBillToCity.Location = new System.Drawing.Point(84, 220);
            editBoxBillToCity.Name = "editBoxBillToCity";
            mark62.Style = markStyle62;
            editBoxBillToCity.RightMark = mark62;
            editBoxBillToCity.RightToLeft = RightToLeft.No;
            editBoxBillToCity.Size = new System.Drawing.Size(196, 20);
            stickyLabel31.LabelControl = labelForlocation;
            editBoxBillToCity.StickyLabel = stickyLabel31;
            editBoxStyle25.BackColor = System.Drawing.Color.White;
            editBoxStyle25.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle25.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle25.FillStyle = FillStyle.Solid;
            editBoxStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxBillToCity.Style = editBoxStyle25;
            // Bill To City (12) follows Bill To Address (11) and precedes the State combo box
            // (13), matching rows 220 and 196 and the shared last row at 244.
            editBoxBillToCity.TabIndex = 12;
            // Set components properties
            editBoxBillToAddress.Description = null;
            editBoxBillToAddress.HintText = "";
            mark63.Style = markStyle63;
            editBoxBillToAddress.LeftMark = mark63;
            editBoxBillToAddress.Location = new System.Drawing.Point(84, 196);
            editBoxBillToAddress.Name = "editBoxBillToAddress";
            mark64.Style = markStyle64;
            editBoxBillToAddress.RightMark = mark64;
            editBoxBillToAddress.RightToLeft = RightToLeft.No;
            editBoxBillToAddress.Size = new System.Drawing.Size(196, 20);
            stickyLabel32.LabelControl = labelForliabilityDate;
            editBoxBillToAddress.StickyLabel = stickyLabel32;
            editBoxStyle26.BackColor = System.Drawing.Color.White;
            editBoxStyle26.BorderColor = System.Drawing.Color.SteelBlue;
            editBoxStyle26.FadeColor = System.Drawing.Color.AliceBlue;
            editBoxStyle26.FillStyle = FillStyle.Solid;
            editBoxStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxBillToAddress.Style = editBoxStyle26;
            // Bill To Address uses editBoxStyle26, the last edit box style and the last input
            // configured. After this, only the placeholder, header and button bar remain.
            editBoxBillToAddress.TabIndex = 11;
            // Set components properties
            labelOrderItemsTable.BackColor = System.Drawing.Color.Transparent;
            labelOrderItemsTable.ForeColor = System.Drawing.Color.DarkGray;
            labelOrderItemsTable.Location = new System.Drawing.Point(12, 276);
            labelOrderItemsTable.Name = "labelOrderItemsTable";
            // At x 12 and 532 wide, the placeholder spans 12 to 544, the same right edge as every
            // right-column input. The 12-pixel gap on its left matches the gap between 544 and the
            // panel's 556 width.
            labelOrderItemsTable.Size = new System.Drawing.Size(532, 108);
            labelStyle33.BackColor = System.Drawing.Color.WhiteSmoke;
            labelStyle33.BorderColor = System.Drawing.Color.Silver;
            labelStyle33.BorderStyle = BorderStyle.FixedSingle;
            labelStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStyle33.ForeColor = System.Drawing.Color.DarkGray;
            labelOrderItemsTable.Style = labelStyle33;
            // TabIndex 80 has no effect on navigation because TabStop is false on the next line.
            // The label only takes up a slot in the sibling numbering.
            labelOrderItemsTable.TabIndex = 80;
            labelOrderItemsTable.TabStop = false;
            labelOrderItemsTable.Text = "Place for Order Items Table";
            labelOrderItemsTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Set components properties
            header1.BackColor = System.Drawing.Color.Transparent;
            header1.Dock = DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(556, 32);
            // Only the bottom border has a non-zero width, 3. The left, right and top borders are
            // set to width 0 with explicit line and fade colors, so the header shows a bottom rule
            // and no other visible edge.
            headerBorderStyle5.Width = 3;
            headerStyle1.BorderBottom = headerBorderStyle5;
            // The three-argument Color.FromArgb builds an opaque color from red, green and blue
            // bytes. The (int)(byte) casts leave these in-range values unchanged. The left border
            // uses identical line and fade values; the right and top borders use a slightly
            // different line value from their fade value.
            headerBorderStyle6.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBorderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBorderStyle6.Width = 0;
            headerStyle1.BorderLeft = headerBorderStyle6;
            headerBorderStyle7.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBorderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            headerBorderStyle7.Width = 0;
            headerStyle1.BorderRight = headerBorderStyle7;
            headerBorderStyle8.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            headerBorderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            headerBorderStyle8.Width = 0;
            headerStyle1.BorderTop = headerBorderStyle8;
            // The header title uses bold Verdana at 12.75 points, measured in GraphicsUnit.Point.
            // The last argument is a GDI character-set byte that the Font constructor takes as
            // given.
            headerStyle1.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            header1.Style = headerStyle1;
            header1.TabIndex = 2;
            // The header text is the form's visible title. It is aligned middle-left, and the
            // Image set to null above leaves no picture beside it.
            header1.Text = "Purchase Order Form";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Set components properties
            containerPanel2.Border = ContainerPanelBorder.Top;
            // The buttons are children of the bar, not of the outer panel, so their coordinates
            // are relative to the bar. Cancel is added first, but the two button rectangles do not
            // overlap, so their z-order makes no visible difference.
            containerPanel2.Controls.Add(buttonCancel);
            containerPanel2.Controls.Add(buttonSave);
            // Docking the bar to the bottom ties it to the panel's lower edge. Its Location of
            // 0,518 equals the panel height minus the bar height (558 - 40), so the explicit value
            // agrees with the docked position.
            containerPanel2.Dock = DockStyle.Bottom;
            containerPanel2.Location = new System.Drawing.Point(0, 518);
            containerPanel2.Name = "containerPanel2";
            containerPanel2.Size = new System.Drawing.Size(556, 40);
            // The bar's style gets a Gainsboro back color, a Silver border color and a FixedSingle
            // border. This is the only ContainerPanelStyle in the method with properties set; the
            // outer panel's style keeps its defaults.
            containerPanelStyle2.BackColor = System.Drawing.Color.Gainsboro;
            containerPanelStyle2.BorderColor = System.Drawing.Color.Silver;
            containerPanelStyle2.BorderStyle = BorderStyle.FixedSingle;
            containerPanel2.Style = containerPanelStyle2;
            // TabIndex 32 is one past the Total box at 31, so keyboard focus reaches the buttons
            // only after every input in the form.
            containerPanel2.TabIndex = 32;
            // Set components properties
            buttonCancel.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            buttonCancel.Description = null;
            // Cancel carries DialogResult.Cancel and Save carries DialogResult.OK. No Click
            // handler is attached to either button here, so any saving must be done by whatever
            // code reads that result.
            buttonCancel.DialogResult = DialogResult.Cancel;
            // Cancel spans x 460 to 544, the same right edge as the content above it. It sits 8
            // pixels from the top of the 40-pixel bar and is 24 high, leaving 8 pixels below it as
            // well (8 + 24 + 8 = 40).
            buttonCancel.Location = new System.Drawing.Point(460, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(84, 24);
            buttonStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            buttonStyle1.BorderColor = System.Drawing.Color.Gray;
            buttonStyle1.FadeColor = System.Drawing.Color.DarkGray;
            buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonStyle1.Theme = ButtonTheme.RoundedSmall;
            buttonCancel.Style = buttonStyle1;
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            // Set components properties
            buttonSave.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            buttonSave.Description = null;
            buttonSave.DialogResult = DialogResult.OK;
            // Save spans 368 to 452, leaving an 8-pixel gap before Cancel at 460. Moving or
            // resizing either button means keeping that gap and the shared 84-by-24 size.
            buttonSave.Location = new System.Drawing.Point(368, 8);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(84, 24);
            buttonStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            buttonStyle2.BorderColor = System.Drawing.Color.Gray;
            buttonStyle2.FadeColor = System.Drawing.Color.DarkGray;
            buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonStyle2.Theme = ButtonTheme.RoundedSmall;
            buttonSave.Style = buttonStyle2;
            // Inside the bar, Save has tab stop 0 and Cancel 1, so Save is reached first even
            // though it is added to the bar after Cancel.
            buttonSave.TabIndex = 0;
            buttonSave.Text = "Save";
            // Only the outer panel is returned. Every other control is reachable through it or
            // through the button bar's Controls collection, and each is registered with the
            // designer host under its generated name.
            return containerPanelForForm;
        }

    }
}
