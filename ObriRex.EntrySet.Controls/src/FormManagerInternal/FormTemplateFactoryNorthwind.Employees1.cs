/*
 * Builds a ready-made "Employees" entry form inside a Windows Forms designer and returns it as one
 * container panel. The single static method first allocates every style, mark and sticky-label
 * object it will need. It then asks the designer host to create each control under a name from
 * FormTemplateFactory.GenerateNewName, so the designer tracks the controls as components. Next it
 * sets each control's position, size, style and tab order, and parents all of them except one
 * stray label to the panel. The controls sit in a two-column grid: a "Company Info" block with a
 * photo box beside it, then a "Personal Info" block below.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Both attributes keep this helper class out of the toolbox and hidden at design time; it only
	/// hosts the static factory method below.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Returns the container panel with all Employees fields already parented to it.
		/// designerHost is dereferenced on the first CreateComponent call, so it must be non-null.
		/// referenceService is only forwarded to GenerateNewName. The method changes no state of
		/// its own; everything it builds is reachable from the returned panel.
		/// </summary>
		public static Control CreateEmployees1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Each LabelStyle here goes to exactly one label below (style1 to labelNotes, through
			// style15 to labelLastName), so no two labels share a style instance.
			LabelStyle style1 = new LabelStyle();
			LabelStyle style2 = new LabelStyle();
			LabelStyle style3 = new LabelStyle();
			LabelStyle style4 = new LabelStyle();
			LabelStyle style5 = new LabelStyle();
			LabelStyle style6 = new LabelStyle();
			LabelStyle style7 = new LabelStyle();
			LabelStyle style8 = new LabelStyle();
			LabelStyle style9 = new LabelStyle();
			LabelStyle style10 = new LabelStyle();
			LabelStyle style11 = new LabelStyle();
			LabelStyle style12 = new LabelStyle();
			LabelStyle style13 = new LabelStyle();
			LabelStyle style14 = new LabelStyle();
			LabelStyle style15 = new LabelStyle();
			// style16 is assigned to the container panel with no properties changed.
			ContainerPanelStyle style16 = new ContainerPanelStyle();
			// Every input control gets its own pair of Mark objects, one for LeftMark and one for
			// RightMark. Each mark has its own MarkStyle. That makes thirty marks for the fifteen
			// inputs.
			Mark mark1 = new Mark();
			MarkStyle markStyle1 = new MarkStyle();
			Mark mark2 = new Mark();
			MarkStyle markStyle2 = new MarkStyle();
			// Each input also gets one StickyLabel, which ties it to its caption label through
			// LabelControl.
			StickyLabel stickyLabel1 = new StickyLabel();
			// This class lives inside ObriRex.EntrySet.Controls, so the enclosing namespace's
			// types win over the using directives. That is why ComboBoxStyle here is the library
			// class with a ListStyle property and not the Windows Forms ComboBoxStyle enum. The
			// same goes for Label and ComboBox.
			ComboBoxStyle comboBoxStyle1 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList1 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem1 = new ComboBoxStyleListItem();
			Mark mark3 = new Mark();
			MarkStyle markStyle3 = new MarkStyle();
			Mark mark4 = new Mark();
			MarkStyle markStyle4 = new MarkStyle();
			StickyLabel stickyLabel2 = new StickyLabel();
			EditBoxStyle editBoxStyle1 = new EditBoxStyle();
			Mark mark5 = new Mark();
			MarkStyle markStyle5 = new MarkStyle();
			Mark mark6 = new Mark();
			MarkStyle markStyle6 = new MarkStyle();
			StickyLabel stickyLabel3 = new StickyLabel();
			EditBoxStyle editBoxStyle2 = new EditBoxStyle();
			Mark mark7 = new Mark();
			MarkStyle markStyle7 = new MarkStyle();
			Mark mark8 = new Mark();
			MarkStyle markStyle8 = new MarkStyle();
			StickyLabel stickyLabel4 = new StickyLabel();
			EditBoxStyle editBoxStyle3 = new EditBoxStyle();
			Mark mark9 = new Mark();
			MarkStyle markStyle9 = new MarkStyle();
			Mark mark10 = new Mark();
			MarkStyle markStyle10 = new MarkStyle();
			StickyLabel stickyLabel5 = new StickyLabel();
			ComboBoxStyle comboBoxStyle2 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList2 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem2 = new ComboBoxStyleListItem();
			Mark mark11 = new Mark();
			MarkStyle markStyle11 = new MarkStyle();
			Mark mark12 = new Mark();
			MarkStyle markStyle12 = new MarkStyle();
			StickyLabel stickyLabel6 = new StickyLabel();
			EditBoxStyle editBoxStyle4 = new EditBoxStyle();
			Mark mark13 = new Mark();
			MarkStyle markStyle13 = new MarkStyle();
			Mark mark14 = new Mark();
			MarkStyle markStyle14 = new MarkStyle();
			StickyLabel stickyLabel7 = new StickyLabel();
			EditBoxStyle editBoxStyle5 = new EditBoxStyle();
			Mark mark15 = new Mark();
			MarkStyle markStyle15 = new MarkStyle();
			Mark mark16 = new Mark();
			MarkStyle markStyle16 = new MarkStyle();
			StickyLabel stickyLabel8 = new StickyLabel();
			EditBoxStyle editBoxStyle6 = new EditBoxStyle();
			Mark mark17 = new Mark();
			MarkStyle markStyle17 = new MarkStyle();
			Mark mark18 = new Mark();
			MarkStyle markStyle18 = new MarkStyle();
			StickyLabel stickyLabel9 = new StickyLabel();
			EditBoxStyle editBoxStyle7 = new EditBoxStyle();
			Mark mark19 = new Mark();
			MarkStyle markStyle19 = new MarkStyle();
			Mark mark20 = new Mark();
			MarkStyle markStyle20 = new MarkStyle();
			StickyLabel stickyLabel10 = new StickyLabel();
			EditBoxStyle editBoxStyle8 = new EditBoxStyle();
			Mark mark21 = new Mark();
			MarkStyle markStyle21 = new MarkStyle();
			Mark mark22 = new Mark();
			MarkStyle markStyle22 = new MarkStyle();
			StickyLabel stickyLabel11 = new StickyLabel();
			ComboBoxStyle comboBoxStyle3 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList3 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem3 = new ComboBoxStyleListItem();
			Mark mark23 = new Mark();
			MarkStyle markStyle23 = new MarkStyle();
			Mark mark24 = new Mark();
			MarkStyle markStyle24 = new MarkStyle();
			StickyLabel stickyLabel12 = new StickyLabel();
			EditBoxStyle editBoxStyle9 = new EditBoxStyle();
			Mark mark25 = new Mark();
			MarkStyle markStyle25 = new MarkStyle();
			Mark mark26 = new Mark();
			MarkStyle markStyle26 = new MarkStyle();
			StickyLabel stickyLabel13 = new StickyLabel();
			EditBoxStyle editBoxStyle10 = new EditBoxStyle();
			Mark mark27 = new Mark();
			MarkStyle markStyle27 = new MarkStyle();
			Mark mark28 = new Mark();
			MarkStyle markStyle28 = new MarkStyle();
			StickyLabel stickyLabel14 = new StickyLabel();
			EditBoxStyle editBoxStyle11 = new EditBoxStyle();
			Mark mark29 = new Mark();
			MarkStyle markStyle29 = new MarkStyle();
			Mark mark30 = new Mark();
			MarkStyle markStyle30 = new MarkStyle();
			StickyLabel stickyLabel15 = new StickyLabel();
			EditBoxStyle editBoxStyle12 = new EditBoxStyle();
			// labelStyle16 gives the photo placeholder its border and background. dividerStyle1
			// and dividerStyle2 style the two section dividers. labelStyle17 and labelStyle18 make
			// the section captions bold.
			LabelStyle labelStyle16 = new LabelStyle();
			DividerStyle dividerStyle1 = new DividerStyle();
			LabelStyle labelStyle17 = new LabelStyle();
			// The header gets one HeaderStyle plus a separate HeaderBorderStyle for each of its
			// four edges.
			HeaderStyle headerStyle1 = new HeaderStyle();
			HeaderBorderStyle headerBorderStyle1 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle2 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle3 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle4 = new HeaderBorderStyle();
			DividerStyle dividerStyle2 = new DividerStyle();
			LabelStyle labelStyle18 = new LabelStyle();
			LabelStyle labelStyle19 = new LabelStyle();

			// Components are created through the designer host so the designer adds them to its
			// container and can serialize them. The name passed in comes from GenerateNewName,
			// with the given base name as a seed. The as cast yields null if the host returns some
			// other type, and the first property set below would then throw.
			Label labelNotes = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelNotes", designerHost, referenceService)) as Label;

			Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;

			Label labelExtension = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelExtension", designerHost, referenceService)) as Label;

			Label labelMobilePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelMobilePhone", designerHost, referenceService)) as Label;

			Label labelReportsTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReportsTo", designerHost, referenceService)) as Label;

			Label labelTitle = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as Label;

			Label labelEmployeeID = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmployeeID", designerHost, referenceService)) as Label;

			Label labelRegion = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as Label;

			Label labelBirthDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBirthDate", designerHost, referenceService)) as Label;

			Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;

			Label labelHomePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelHomePhone", designerHost, referenceService)) as Label;

			Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;

			Label labelAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as Label;

			Label labelFirstName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFirstName", designerHost, referenceService)) as Label;

			Label labelLastName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLastName", designerHost, referenceService)) as Label;

			// This panel is the method's return value and the parent of every field created next.
			ContainerPanel containerPanelEmployee = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEmployee", designerHost, referenceService)) as ContainerPanel;

			// Creation order does not decide layout or tab order. Location and TabIndex below
			// decide those, and the panel's Controls.Add sequence decides stacking.
			ComboBox comboBoxCountry = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;

			EditBox editBoxHomePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxHomePhone", designerHost, referenceService)) as EditBox;

			EditBox editBoxBirthDate = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBirthDate", designerHost, referenceService)) as EditBox;

			EditBox editBoxNotes = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as EditBox;

			ComboBox comboBoxRegion = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxRegion", designerHost, referenceService)) as ComboBox;

			EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;

			EditBox editBoxAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as EditBox;

			EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;

			EditBox editBoxExtension = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxExtension", designerHost, referenceService)) as EditBox;

			EditBox editBoxMobilePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxMobilePhone", designerHost, referenceService)) as EditBox;

			ComboBox comboBoxReportsTo = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxReportsTo", designerHost, referenceService)) as ComboBox;

			EditBox editBoxTitle = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as EditBox;

			EditBox editBoxLastName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxLastName", designerHost, referenceService)) as EditBox;

			EditBox editBoxFirstName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFirstName", designerHost, referenceService)) as EditBox;

			EditBox editBoxEmployeeID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmployeeID", designerHost, referenceService)) as EditBox;

			// label2 becomes the photo placeholder box to the right of the upper fields.
			Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as Label;

			// Each section pairs a bold caption label with a divider line that runs from just past
			// the caption to x 428.
			Divider divider2 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider2", designerHost, referenceService)) as Divider;

			Label labelSection2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService)) as Label;

			// header1 is the coloured title bar docked across the panel's top edge.
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;

			Divider dividerSection1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as Divider;

			Label labelSection1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;

			Label label4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label4", designerHost, referenceService)) as Label;



			// Caption labels set ForeColor both on the control and in their LabelStyle. Every
			// label here sets TabStop to false, so Tab never lands on a caption.
			labelNotes.BackColor = Color.Transparent;
			labelNotes.ForeColor = Color.DimGray;
			// The Notes caption sits at the top-left of the notes area. Its box, 15..426 by
			// 362..423, covers almost the same rectangle as editBoxNotes, 15..426 by 380..424.
			labelNotes.Location = new Point(15, 362);
			labelNotes.Name = "labelNotes";
			labelNotes.Size = new Size(411, 61);
			style1.Font = new Font("Microsoft Sans Serif", 8.25F);
			style1.ForeColor = Color.DimGray;
			labelNotes.Style = style1;
			labelNotes.TabIndex = 43;
			// labelNotes sets no TextAlign, unlike the other captions, which use MiddleLeft.
			labelNotes.TabStop = false;
			labelNotes.Text = "Notes:";


			// Each caption's right edge lines up with its input's right edge. City spans 56 + 152
			// = 208, the same as editBoxCity at 84 + 124 = 208, so the caption lies partly under
			// the box.
			labelCity.BackColor = Color.Transparent;
			labelCity.ForeColor = Color.DimGray;
			labelCity.Location = new Point(56, 292);
			labelCity.Name = "labelCity";
			labelCity.Size = new Size(152, 20);
			style2.Font = new Font("Microsoft Sans Serif", 8.25F);
			style2.ForeColor = Color.DimGray;
			labelCity.Style = style2;
			labelCity.TabIndex = 19;
			labelCity.TabStop = false;
			labelCity.Text = "City:";
			labelCity.TextAlign = ContentAlignment.MiddleLeft;


			// Extension spans 27 + 237 = 264, matching the upper-left inputs at 84 + 180 = 264.
			labelExtension.BackColor = Color.Transparent;
			labelExtension.ForeColor = Color.DimGray;
			labelExtension.Location = new Point(27, 200);
			labelExtension.Name = "labelExtension";
			labelExtension.Size = new Size(237, 20);
			style3.Font = new Font("Microsoft Sans Serif", 8.25F);
			style3.ForeColor = Color.DimGray;
			labelExtension.Style = style3;
			labelExtension.TabIndex = 18;
			labelExtension.TabStop = false;
			labelExtension.Text = "Extension:";
			labelExtension.TextAlign = ContentAlignment.MiddleLeft;


			// Upper-left rows step down 24 pixels each, from Employee ID at y 56 to Extension at y
			// 200. That leaves 4 pixels between 20-pixel-high rows.
			labelMobilePhone.BackColor = Color.Transparent;
			labelMobilePhone.ForeColor = Color.Black;
			labelMobilePhone.Location = new Point(8, 176);
			labelMobilePhone.Name = "labelMobilePhone";
			labelMobilePhone.Size = new Size(256, 20);
			style4.Font = new Font("Microsoft Sans Serif", 8.25F);
			style4.ForeColor = Color.DimGray;
			labelMobilePhone.Style = style4;
			labelMobilePhone.TabIndex = 33;
			labelMobilePhone.TabStop = false;
			labelMobilePhone.Text = "Mobile Phone:";
			labelMobilePhone.TextAlign = ContentAlignment.MiddleLeft;


			labelReportsTo.BackColor = Color.Transparent;
			labelReportsTo.ForeColor = Color.DimGray;
			labelReportsTo.Location = new Point(20, 152);
			labelReportsTo.Name = "labelReportsTo";
			labelReportsTo.Size = new Size(244, 20);
			style5.Font = new Font("Microsoft Sans Serif", 8.25F);
			style5.ForeColor = Color.DimGray;
			labelReportsTo.Style = style5;
			labelReportsTo.TabIndex = 22;
			labelReportsTo.TabStop = false;
			labelReportsTo.Text = "Reports To:";
			labelReportsTo.TextAlign = ContentAlignment.MiddleLeft;


			labelTitle.BackColor = Color.Transparent;
			labelTitle.ForeColor = Color.DimGray;
			labelTitle.Location = new Point(53, 128);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new Size(211, 20);
			style6.Font = new Font("Microsoft Sans Serif", 8.25F);
			style6.ForeColor = Color.DimGray;
			labelTitle.Style = style6;
			labelTitle.TabIndex = 24;
			labelTitle.TabStop = false;
			labelTitle.Text = "Title:";
			labelTitle.TextAlign = ContentAlignment.MiddleLeft;


			// Employee ID is set apart in DarkOrange, matching the orange border on its read-only
			// edit box.
			labelEmployeeID.BackColor = Color.Transparent;
			labelEmployeeID.ForeColor = Color.DarkOrange;
			labelEmployeeID.Location = new Point(13, 56);
			labelEmployeeID.Name = "labelEmployeeID";
			labelEmployeeID.Size = new Size(251, 20);
			style7.Font = new Font("Microsoft Sans Serif", 8.25F);
			style7.ForeColor = Color.DarkOrange;
			labelEmployeeID.Style = style7;
			labelEmployeeID.TabIndex = 4;
			labelEmployeeID.TabStop = false;
			labelEmployeeID.Text = "Employee ID:";
			labelEmployeeID.TextAlign = ContentAlignment.MiddleLeft;


			// Region and Country share row y 340. Region's caption ends at 208 (39 + 169), in the
			// left column.
			labelRegion.BackColor = Color.Transparent;
			labelRegion.ForeColor = Color.DimGray;
			labelRegion.Location = new Point(39, 340);
			labelRegion.Name = "labelRegion";
			labelRegion.Size = new Size(169, 20);
			style8.Font = new Font("Microsoft Sans Serif", 8.25F);
			style8.ForeColor = Color.DimGray;
			labelRegion.Style = style8;
			labelRegion.TabIndex = 21;
			labelRegion.TabStop = false;
			labelRegion.Text = "Region:";
			labelRegion.TextAlign = ContentAlignment.MiddleLeft;


			// Birth Date belongs to the right column, whose captions end at 234 + 191 = 425. That
			// matches the right inputs at 292 + 133 = 425.
			labelBirthDate.BackColor = Color.Transparent;
			labelBirthDate.ForeColor = Color.DimGray;
			labelBirthDate.Location = new Point(234, 316);
			labelBirthDate.Name = "labelBirthDate";
			labelBirthDate.Size = new Size(191, 20);
			style9.Font = new Font("Microsoft Sans Serif", 8.25F);
			style9.ForeColor = Color.DimGray;
			labelBirthDate.Style = style9;
			labelBirthDate.TabIndex = 41;
			labelBirthDate.TabStop = false;
			labelBirthDate.Text = "Birth Date:";
			labelBirthDate.TextAlign = ContentAlignment.MiddleLeft;


			// Postal Code shares row y 316 with Birth Date. It is the left-column entry.
			labelPostalCode.BackColor = Color.Transparent;
			labelPostalCode.ForeColor = Color.DimGray;
			labelPostalCode.Location = new Point(16, 316);
			labelPostalCode.Name = "labelPostalCode";
			labelPostalCode.Size = new Size(192, 20);
			style10.Font = new Font("Microsoft Sans Serif", 8.25F);
			style10.ForeColor = Color.DimGray;
			labelPostalCode.Style = style10;
			labelPostalCode.TabIndex = 20;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code: ";
			labelPostalCode.TextAlign = ContentAlignment.MiddleLeft;


			// Home Phone shares row y 292 with City, and sits in the right column.
			labelHomePhone.BackColor = Color.Transparent;
			labelHomePhone.ForeColor = Color.DimGray;
			labelHomePhone.Location = new Point(219, 292);
			labelHomePhone.Name = "labelHomePhone";
			labelHomePhone.Size = new Size(206, 20);
			style11.Font = new Font("Microsoft Sans Serif", 8.25F);
			style11.ForeColor = Color.DimGray;
			labelHomePhone.Style = style11;
			labelHomePhone.TabIndex = 40;
			labelHomePhone.TabStop = false;
			labelHomePhone.Text = "Home Phone:";
			labelHomePhone.TextAlign = ContentAlignment.MiddleLeft;


			// Country's caption ends at 245 + 180 = 425, the right edge of comboBoxCountry.
			labelCountry.BackColor = Color.Transparent;
			labelCountry.ForeColor = Color.DimGray;
			labelCountry.Location = new Point(245, 340);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new Size(180, 20);
			style12.Font = new Font("Microsoft Sans Serif", 8.25F);
			style12.ForeColor = Color.DimGray;
			labelCountry.Style = style12;
			labelCountry.TabIndex = 42;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country:";
			labelCountry.TextAlign = ContentAlignment.MiddleLeft;


			// Address spans both columns. Its caption is 32 high, matching the two-line address
			// box, and ends at 35 + 390 = 425.
			labelAddress.BackColor = Color.Transparent;
			labelAddress.ForeColor = Color.DimGray;
			labelAddress.Location = new Point(35, 256);
			labelAddress.Name = "labelAddress";
			labelAddress.Size = new Size(390, 32);
			style13.Font = new Font("Microsoft Sans Serif", 8.25F);
			style13.ForeColor = Color.DimGray;
			labelAddress.Style = style13;
			labelAddress.TabIndex = 17;
			labelAddress.TabStop = false;
			labelAddress.Text = "Address:";
			labelAddress.TextAlign = ContentAlignment.MiddleLeft;


			// First and Last Name follow Employee ID at y 80 and y 104 in the upper-left column.
			labelFirstName.BackColor = Color.Transparent;
			labelFirstName.ForeColor = Color.DimGray;
			labelFirstName.Location = new Point(23, 80);
			labelFirstName.Name = "labelFirstName";
			labelFirstName.Size = new Size(241, 20);
			style14.Font = new Font("Microsoft Sans Serif", 8.25F);
			style14.ForeColor = Color.DimGray;
			labelFirstName.Style = style14;
			labelFirstName.TabIndex = 14;
			labelFirstName.TabStop = false;
			labelFirstName.Text = "First Name:";
			labelFirstName.TextAlign = ContentAlignment.MiddleLeft;


			labelLastName.BackColor = Color.Transparent;
			labelLastName.ForeColor = Color.DimGray;
			labelLastName.Location = new Point(22, 104);
			labelLastName.Name = "labelLastName";
			labelLastName.Size = new Size(242, 20);
			style15.Font = new Font("Microsoft Sans Serif", 8.25F);
			style15.ForeColor = Color.DimGray;
			labelLastName.Style = style15;
			labelLastName.TabIndex = 16;
			labelLastName.TabStop = false;
			labelLastName.Text = "Last Name:";
			labelLastName.TextAlign = ContentAlignment.MiddleLeft;


			// All four border flags are combined, so the panel draws a border on every side.
			containerPanelEmployee.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The inputs are added before the captions. In the standard control collection,
			// earlier children sit in front of later ones, so each input overlaps the caption
			// behind it and is not hidden by it.
			containerPanelEmployee.Controls.Add(editBoxEmployeeID);
			containerPanelEmployee.Controls.Add(editBoxTitle);
			containerPanelEmployee.Controls.Add(editBoxFirstName);
			containerPanelEmployee.Controls.Add(comboBoxReportsTo);
			containerPanelEmployee.Controls.Add(editBoxExtension);
			containerPanelEmployee.Controls.Add(editBoxLastName);
			containerPanelEmployee.Controls.Add(editBoxMobilePhone);
			containerPanelEmployee.Controls.Add(comboBoxCountry);
			containerPanelEmployee.Controls.Add(editBoxAddress);
			containerPanelEmployee.Controls.Add(editBoxBirthDate);
			containerPanelEmployee.Controls.Add(editBoxPostalCode);
			containerPanelEmployee.Controls.Add(editBoxCity);
			containerPanelEmployee.Controls.Add(comboBoxRegion);
			containerPanelEmployee.Controls.Add(editBoxHomePhone);
			containerPanelEmployee.Controls.Add(editBoxNotes);
			// Captions come after the inputs in the collection, placing them behind the
			// overlapping inputs.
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
			// The photo box, dividers, section captions and header are added last. label4 is never
			// added, so it is not part of the returned panel.
			containerPanelEmployee.Controls.Add(label2);
			containerPanelEmployee.Controls.Add(divider2);
			containerPanelEmployee.Controls.Add(labelSection2);
			containerPanelEmployee.Controls.Add(header1);
			containerPanelEmployee.Controls.Add(dividerSection1);
			containerPanelEmployee.Controls.Add(labelSection1);
			// The panel is 444 by 440 at (12, 12). All child coordinates below are relative to its
			// top-left corner.
			containerPanelEmployee.Location = new Point(12, 12);
			containerPanelEmployee.Name = "containerPanelEmployee";
			containerPanelEmployee.Size = new Size(444, 440);
			containerPanelEmployee.Style = style16;
			// The panel's own TabIndex is 3. Within it, the fifteen inputs use TabIndex 0 through
			// 14 with no gaps or duplicates.
			containerPanelEmployee.TabIndex = 3;


			// Combo boxes set Description, marks, sticky label and style, but no HintText, unlike
			// the edit boxes.
			comboBoxCountry.Description = null;
			mark1.Style = markStyle1;
			comboBoxCountry.LeftMark = mark1;
			comboBoxCountry.Location = new Point(292, 340);
			comboBoxCountry.Name = "comboBoxCountry";
			mark2.Style = markStyle2;
			comboBoxCountry.RightMark = mark2;
			comboBoxCountry.Size = new Size(133, 20);
			// The sticky label binds labelCountry to this combo box. Size 74 is shared by the
			// three right-column inputs: Country, Home Phone and Birth Date.
			stickyLabel1.LabelControl = labelCountry;
			stickyLabel1.Size = 74;
			comboBoxCountry.StickyLabel = stickyLabel1;
			// The combo style is a three-level chain. ComboBoxStyle holds a ComboBoxStyleList,
			// which holds a ComboBoxStyleListItem, each a fresh default instance.
			comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
			comboBoxStyle1.ListStyle = comboBoxStyleList1;
			comboBoxCountry.Style = comboBoxStyle1;
			// Tab reaches Country at 13, after Birth Date (12) and before Notes (14).
			comboBoxCountry.TabIndex = 13;


			// Home Phone is the first right-column stop in tab order, at 11, after Region (10) in
			// the left column.
			editBoxHomePhone.Description = null;
			editBoxHomePhone.HintText = "";
			mark3.Style = markStyle3;
			editBoxHomePhone.LeftMark = mark3;
			editBoxHomePhone.Location = new Point(292, 292);
			editBoxHomePhone.Name = "editBoxHomePhone";
			mark4.Style = markStyle4;
			editBoxHomePhone.RightMark = mark4;
			editBoxHomePhone.Size = new Size(133, 20);
			stickyLabel2.LabelControl = labelHomePhone;
			stickyLabel2.Size = 74;
			editBoxHomePhone.StickyLabel = stickyLabel2;
			// Every edit box style sets the same 8.25-point Microsoft Sans Serif font the captions
			// use. The combo box styles set no font.
			editBoxStyle1.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxHomePhone.Style = editBoxStyle1;
			editBoxHomePhone.TabIndex = 11;


			// Birth Date is a plain edit box with no date-specific settings here.
			editBoxBirthDate.Description = null;
			editBoxBirthDate.HintText = "";
			mark5.Style = markStyle5;
			editBoxBirthDate.LeftMark = mark5;
			editBoxBirthDate.Location = new Point(292, 316);
			editBoxBirthDate.Name = "editBoxBirthDate";
			mark6.Style = markStyle6;
			editBoxBirthDate.RightMark = mark6;
			editBoxBirthDate.Size = new Size(133, 20);
			stickyLabel3.LabelControl = labelBirthDate;
			stickyLabel3.Size = 74;
			editBoxBirthDate.StickyLabel = stickyLabel3;
			editBoxStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxBirthDate.Style = editBoxStyle2;
			editBoxBirthDate.TabIndex = 12;


			// Notes spans the panel's inner width, 15 to 426, under both columns.
			editBoxNotes.Description = null;
			editBoxNotes.HintText = "";
			mark7.Style = markStyle7;
			editBoxNotes.LeftMark = mark7;
			editBoxNotes.Location = new Point(15, 380);
			// Multiline plus vertical scroll bars lets the 44-pixel-high notes box hold more text
			// than it shows.
			editBoxNotes.Multiline = true;
			editBoxNotes.Name = "editBoxNotes";
			mark8.Style = markStyle8;
			editBoxNotes.RightMark = mark8;
			editBoxNotes.ScrollBars = ScrollBars.Vertical;
			editBoxNotes.Size = new Size(411, 44);
			// Notes is the only sticky label set to TopLeft alignment, with Size 20. Its caption
			// sits above the box rather than to its left, matching the caption's top at y 362 and
			// the box's top at y 380.
			stickyLabel4.Alignment = ContentAlignment.TopLeft;
			stickyLabel4.LabelControl = labelNotes;
			stickyLabel4.Size = 20;
			editBoxNotes.StickyLabel = stickyLabel4;
			editBoxStyle3.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxNotes.Style = editBoxStyle3;
			editBoxNotes.TabIndex = 14;


			// Region is the last left-column stop in tab order, at 10.
			comboBoxRegion.Description = null;
			mark9.Style = markStyle9;
			comboBoxRegion.LeftMark = mark9;
			comboBoxRegion.Location = new Point(84, 340);
			comboBoxRegion.Name = "comboBoxRegion";
			mark10.Style = markStyle10;
			comboBoxRegion.RightMark = mark10;
			comboBoxRegion.Size = new Size(124, 20);
			stickyLabel5.LabelControl = labelRegion;
			// The lower-left inputs (Region, Postal Code, City, Address) use sticky label size 70.
			// The upper-left ones use 77.
			stickyLabel5.Size = 70;
			comboBoxRegion.StickyLabel = stickyLabel5;
			comboBoxStyleList2.ItemStyle = comboBoxStyleListItem2;
			comboBoxStyle2.ListStyle = comboBoxStyleList2;
			comboBoxRegion.Style = comboBoxStyle2;
			comboBoxRegion.TabIndex = 10;


			// Postal Code is tab stop 9, between City (8) and Region (10), so Tab walks the left
			// column downward.
			editBoxPostalCode.Description = null;
			editBoxPostalCode.HintText = "";
			mark11.Style = markStyle11;
			editBoxPostalCode.LeftMark = mark11;
			editBoxPostalCode.Location = new Point(84, 316);
			editBoxPostalCode.Name = "editBoxPostalCode";
			mark12.Style = markStyle12;
			editBoxPostalCode.RightMark = mark12;
			editBoxPostalCode.Size = new Size(124, 20);
			stickyLabel6.LabelControl = labelPostalCode;
			stickyLabel6.Size = 70;
			editBoxPostalCode.StickyLabel = stickyLabel6;
			editBoxStyle4.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxPostalCode.Style = editBoxStyle4;
			editBoxPostalCode.TabIndex = 9;


			// Address starts the Personal Info tab sequence at 7, right after Extension at 6.
			editBoxAddress.Description = null;
			editBoxAddress.HintText = "";
			mark13.Style = markStyle13;
			editBoxAddress.LeftMark = mark13;
			editBoxAddress.Location = new Point(84, 256);
			// Multiline without scroll bars. The 32-pixel height fits about two lines of the
			// 8.25-point font.
			editBoxAddress.Multiline = true;
			editBoxAddress.Name = "editBoxAddress";
			mark14.Style = markStyle14;
			editBoxAddress.RightMark = mark14;
			// At 341 wide from x 84, the box ends at 425, the right edge shared by the
			// right-column inputs.
			editBoxAddress.Size = new Size(341, 32);
			stickyLabel7.LabelControl = labelAddress;
			stickyLabel7.Size = 70;
			editBoxAddress.StickyLabel = stickyLabel7;
			editBoxStyle5.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress.Style = editBoxStyle5;
			editBoxAddress.TabIndex = 7;


			// City is tab stop 8, the row under Address.
			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			mark15.Style = markStyle15;
			editBoxCity.LeftMark = mark15;
			editBoxCity.Location = new Point(84, 292);
			editBoxCity.Name = "editBoxCity";
			mark16.Style = markStyle16;
			editBoxCity.RightMark = mark16;
			editBoxCity.Size = new Size(124, 20);
			stickyLabel8.LabelControl = labelCity;
			stickyLabel8.Size = 70;
			editBoxCity.StickyLabel = stickyLabel8;
			editBoxStyle6.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxCity.Style = editBoxStyle6;
			editBoxCity.TabIndex = 8;


			// Extension closes the Company Info tab sequence at 6.
			editBoxExtension.Description = null;
			editBoxExtension.HintText = "";
			mark17.Style = markStyle17;
			editBoxExtension.LeftMark = mark17;
			editBoxExtension.Location = new Point(84, 200);
			editBoxExtension.Name = "editBoxExtension";
			mark18.Style = markStyle18;
			editBoxExtension.RightMark = mark18;
			editBoxExtension.Size = new Size(180, 20);
			stickyLabel9.LabelControl = labelExtension;
			// The upper-left inputs (Extension, Mobile Phone, Reports To, Title, Last Name, First
			// Name, Employee ID) all use sticky label size 77.
			stickyLabel9.Size = 77;
			editBoxExtension.StickyLabel = stickyLabel9;
			editBoxStyle7.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxExtension.Style = editBoxStyle7;
			editBoxExtension.TabIndex = 6;


			// Mobile Phone is tab stop 5, between Reports To (4) and Extension (6).
			editBoxMobilePhone.Description = null;
			editBoxMobilePhone.HintText = "";
			mark19.Style = markStyle19;
			editBoxMobilePhone.LeftMark = mark19;
			editBoxMobilePhone.Location = new Point(84, 176);
			editBoxMobilePhone.Name = "editBoxMobilePhone";
			mark20.Style = markStyle20;
			editBoxMobilePhone.RightMark = mark20;
			editBoxMobilePhone.Size = new Size(180, 20);
			stickyLabel10.LabelControl = labelMobilePhone;
			stickyLabel10.Size = 77;
			editBoxMobilePhone.StickyLabel = stickyLabel10;
			editBoxStyle8.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxMobilePhone.Style = editBoxStyle8;
			editBoxMobilePhone.TabIndex = 5;


			// Reports To is the last of the three combo boxes. Its style chain is built the same
			// way as Country's and Region's.
			comboBoxReportsTo.Description = null;
			mark21.Style = markStyle21;
			comboBoxReportsTo.LeftMark = mark21;
			comboBoxReportsTo.Location = new Point(84, 152);
			comboBoxReportsTo.Name = "comboBoxReportsTo";
			mark22.Style = markStyle22;
			comboBoxReportsTo.RightMark = mark22;
			comboBoxReportsTo.Size = new Size(180, 20);
			stickyLabel11.LabelControl = labelReportsTo;
			stickyLabel11.Size = 77;
			comboBoxReportsTo.StickyLabel = stickyLabel11;
			comboBoxStyleList3.ItemStyle = comboBoxStyleListItem3;
			comboBoxStyle3.ListStyle = comboBoxStyleList3;
			comboBoxReportsTo.Style = comboBoxStyle3;
			comboBoxReportsTo.TabIndex = 4;


			// Title is tab stop 3, after Last Name (2).
			editBoxTitle.Description = null;
			editBoxTitle.HintText = "";
			mark23.Style = markStyle23;
			editBoxTitle.LeftMark = mark23;
			editBoxTitle.Location = new Point(84, 128);
			editBoxTitle.Name = "editBoxTitle";
			mark24.Style = markStyle24;
			editBoxTitle.RightMark = mark24;
			editBoxTitle.Size = new Size(180, 20);
			stickyLabel12.LabelControl = labelTitle;
			stickyLabel12.Size = 77;
			editBoxTitle.StickyLabel = stickyLabel12;
			editBoxStyle9.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxTitle.Style = editBoxStyle9;
			editBoxTitle.TabIndex = 3;


			// Last Name is the only input here that sets MaxLength, with the value 0.
			editBoxLastName.Description = null;
			editBoxLastName.HintText = "";
			mark25.Style = markStyle25;
			editBoxLastName.LeftMark = mark25;
			editBoxLastName.Location = new Point(84, 104);
			editBoxLastName.MaxLength = 0;
			editBoxLastName.Name = "editBoxLastName";
			mark26.Style = markStyle26;
			editBoxLastName.RightMark = mark26;
			editBoxLastName.Size = new Size(180, 20);
			stickyLabel13.LabelControl = labelLastName;
			stickyLabel13.Size = 77;
			editBoxLastName.StickyLabel = stickyLabel13;
			editBoxStyle10.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxLastName.Style = editBoxStyle10;
			editBoxLastName.TabIndex = 2;


			// First Name is tab stop 1, right after the read-only Employee ID.
			editBoxFirstName.Description = null;
			editBoxFirstName.HintText = "";
			mark27.Style = markStyle27;
			editBoxFirstName.LeftMark = mark27;
			editBoxFirstName.Location = new Point(84, 80);
			editBoxFirstName.Name = "editBoxFirstName";
			mark28.Style = markStyle28;
			editBoxFirstName.RightMark = mark28;
			editBoxFirstName.Size = new Size(180, 20);
			stickyLabel14.LabelControl = labelFirstName;
			stickyLabel14.Size = 77;
			editBoxFirstName.StickyLabel = stickyLabel14;
			editBoxStyle11.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxFirstName.Style = editBoxStyle11;
			editBoxFirstName.TabIndex = 1;


			// Employee ID is tab stop 0, so it is first in tab order.
			editBoxEmployeeID.Description = null;
			editBoxEmployeeID.HintText = "";
			mark29.Style = markStyle29;
			editBoxEmployeeID.LeftMark = mark29;
			editBoxEmployeeID.Location = new Point(84, 56);
			editBoxEmployeeID.Name = "editBoxEmployeeID";
			// Read-only, so the field shows its value but the user cannot edit it.
			editBoxEmployeeID.ReadOnly = true;
			mark30.Style = markStyle30;
			editBoxEmployeeID.RightMark = mark30;
			editBoxEmployeeID.Size = new Size(180, 20);
			stickyLabel15.LabelControl = labelEmployeeID;
			stickyLabel15.Size = 77;
			editBoxEmployeeID.StickyLabel = stickyLabel15;
			// Only this edit box style sets BackColor and BorderColor. NavajoWhite with a
			// DarkOrange border matches the orange caption.
			editBoxStyle12.BackColor = Color.NavajoWhite;
			editBoxStyle12.BorderColor = Color.DarkOrange;
			editBoxStyle12.Font = new Font("Microsoft Sans Serif", 8.25F);
			editBoxEmployeeID.Style = editBoxStyle12;
			editBoxEmployeeID.TabIndex = 0;


			// label2 is a bordered placeholder reading "Photo", centred in its box.
			label2.BackColor = Color.Transparent;
			label2.ForeColor = Color.DarkGray;
			label2.Location = new Point(272, 56);
			label2.Name = "label2";
			// At (272, 56) with size 156 by 164, the box spans y 56 to 220. That is the same
			// vertical range as the upper-left rows, from Employee ID's top at 56 to Extension's
			// bottom at 200 + 20. Its right edge is 272 + 156 = 428.
			label2.Size = new Size(156, 164);
			labelStyle16.BackColor = Color.WhiteSmoke;
			labelStyle16.BorderColor = Color.Silver;
			// A FixedSingle border with Shape.Rectangle draws the frame. The WhiteSmoke fill
			// separates the placeholder from the panel background.
			labelStyle16.BorderStyle = BorderStyle.FixedSingle;
			labelStyle16.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelStyle16.ForeColor = Color.DarkGray;
			labelStyle16.Shape = Shape.Rectangle;
			label2.Style = labelStyle16;
			label2.TabIndex = 32;
			label2.TabStop = false;
			label2.Text = "Photo";
			label2.TextAlign = ContentAlignment.MiddleCenter;


			// The Personal Info divider starts at x 92, just past its caption's right edge at 12 +
			// 78 = 90. It ends at 92 + 336 = 428, flush with the photo box.
			divider2.Location = new Point(92, 240);
			divider2.Name = "divider2";
			divider2.Size = new Size(336, 8);
			// Fading is None, so the line is drawn in LineColor DarkOrange. The same settings are
			// repeated in dividerStyle2.
			dividerStyle1.FadeColor = Color.FromArgb(186, 222, 221);
			dividerStyle1.Fading = DividerFading.None;
			dividerStyle1.LineColor = Color.DarkOrange;
			divider2.Style = dividerStyle1;
			divider2.TabIndex = 31;
			divider2.TabStop = false;


			// The section captions use AutoSize. Their Size values are only starting values that
			// the control may recompute from the text.
			labelSection2.AutoSize = true;
			labelSection2.BackColor = Color.Transparent;
			labelSection2.ForeColor = Color.Teal;
			// At y 232 this caption sits 12 pixels below the photo box and Extension row, which
			// end at y 220, and 24 pixels above Address at y 256.
			labelSection2.Location = new Point(12, 232);
			labelSection2.Name = "labelSection2";
			labelSection2.Size = new Size(78, 19);
			labelStyle17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			labelStyle17.ForeColor = Color.Teal;
			labelSection2.Style = labelStyle17;
			labelSection2.TabIndex = 30;
			labelSection2.TabStop = false;
			labelSection2.Text = "Personal Info";


			// Docking to Top makes the header track the panel width. Its 444-pixel width and (0,
			// 0) location match the panel's own width and origin.
			header1.BackColor = Color.Transparent;
			header1.Dock = DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = ContentAlignment.MiddleLeft;
			header1.Location = new Point(0, 0);
			header1.Name = "header1";
			header1.Size = new Size(444, 24);
			headerStyle1.BackColor = Color.LightSeaGreen;
			// Only the bottom border gets a visible width, 3. The left, right and top borders are
			// set to width 0.
			headerBorderStyle1.Width = 3;
			headerStyle1.BorderBottom = headerBorderStyle1;
			headerBorderStyle2.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle2.LineColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle2.Width = 0;
			headerStyle1.BorderLeft = headerBorderStyle2;
			headerBorderStyle3.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle3.LineColor = Color.FromArgb(158, 190, 245);
			headerBorderStyle3.Width = 0;
			headerStyle1.BorderRight = headerBorderStyle3;
			headerBorderStyle4.FadeColor = Color.FromArgb(160, 191, 245);
			headerBorderStyle4.LineColor = Color.FromArgb(158, 190, 245);
			headerBorderStyle4.Width = 0;
			headerStyle1.BorderTop = headerBorderStyle4;
			// The header fill uses LightSeaGreen as BackColor with Teal as FadeColor. The section
			// captions use Teal too.
			headerStyle1.FadeColor = Color.Teal;
			// This Font overload takes the size in points plus a GDI character-set byte. It
			// differs from the Microsoft Sans Serif 8.25 used everywhere else.
			headerStyle1.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			header1.Style = headerStyle1;
			header1.TabIndex = 26;
			header1.Text = "Employees";
			header1.TextAlign = ContentAlignment.MiddleLeft;


			// The style is assigned before the divider's location is set, the reverse of
			// divider2's order. No assignment here depends on the other.
			dividerStyle2.FadeColor = Color.FromArgb(186, 222, 221);
			dividerStyle2.Fading = DividerFading.None;
			dividerStyle2.LineColor = Color.DarkOrange;
			dividerSection1.Style = dividerStyle2;
			// The Company Info divider starts at x 96, past its caption's right edge at 12 + 81 =
			// 93. It ends at 96 + 332 = 428, matching divider2's right edge.
			dividerSection1.Location = new Point(96, 40);
			dividerSection1.Name = "dividerSection1";
			dividerSection1.Size = new Size(332, 8);
			dividerSection1.TabIndex = 1;
			dividerSection1.TabStop = false;


			// The Company Info caption sits at y 32, just below the 24-pixel header.
			labelSection1.AutoSize = true;
			labelSection1.BackColor = Color.Transparent;
			labelSection1.ForeColor = Color.Teal;
			labelSection1.Location = new Point(12, 32);
			labelSection1.Name = "labelSection1";
			labelSection1.Size = new Size(81, 19);
			labelStyle18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			labelStyle18.ForeColor = Color.Teal;
			labelSection1.Style = labelStyle18;
			// TabIndex 0 repeats the Employee ID box's value. Because TabStop is false, the
			// caption is skipped and Employee ID stays the first stop.
			labelSection1.TabIndex = 0;
			labelSection1.TabStop = false;
			labelSection1.Text = "Company Info";


			label4.BackColor = Color.Transparent;
			label4.ForeColor = Color.Black;
			label4.Location = new Point(0, 0);
			label4.Name = "label4";
			labelStyle19.Font = new Font("Microsoft Sans Serif", 8.25F);
			label4.Style = labelStyle19;
			label4.TabIndex = 0;
			label4.TabStop = false;


			// Only the panel is returned. The inputs, captions and styles stay reachable through
			// its Controls collection and each control's Style, marks and sticky label.
			return containerPanelEmployee;
		}
	}
}
