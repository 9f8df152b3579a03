/*
 * Builds a ready-made business contact entry form out of designer components and returns its outer
 * panel for placement on a design surface. Every visible control comes from
 * designerHost.CreateComponent, named through FormTemplateFactory.GenerateNewName with the host
 * and reference service, while the style, mark and sticky-label helper objects are plain new
 * instances that this method never hands to the host. After creating everything it sets each
 * control's position, size, style and tab order, then nests the controls into a root panel, a
 * bottom button bar and a two-page address tab control. Nothing here checks designerHost, so a
 * null host throws on the first CreateComponent call; referenceService is only passed along.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// use this class for creating the default form for the database. These are only used to help a beginner
	/// use the library. these are form definitions, user can use these if he/she wants
	/// </summary>
	internal partial class FormTemplateFactorySmallBusiness
	{
		/// <summary>
		/// creates a business contact form with controls
		/// </summary>
		/// <param name="designerHost">the current designer host. needed for creating the components</param>
		/// <param name="referenceService">the current reference service. needed for creating the components</param>
		/// <returns>returns a container panel with common controls to create the contact form</returns>
		public static Control CreateBusinessContactForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// One LabelStyle for each of the seventeen caption labels. All of them later get the
			// same 8.25-point font and DimGray fore color, but every label is handed its own
			// instance rather than a shared one, so a change to the caption look has to be
			// repeated on all seventeen.
			LabelStyle labelStyle57 = new LabelStyle();
			LabelStyle labelStyle52 = new LabelStyle();
			LabelStyle labelStyle51 = new LabelStyle();
			LabelStyle labelStyle55 = new LabelStyle();
			LabelStyle labelStyle53 = new LabelStyle();
			LabelStyle labelStyle54 = new LabelStyle();
			LabelStyle labelStyle58 = new LabelStyle();
			LabelStyle labelStyle59 = new LabelStyle();
			LabelStyle labelStyle60 = new LabelStyle();
			LabelStyle labelStyle61 = new LabelStyle();
			LabelStyle labelStyle62 = new LabelStyle();
			LabelStyle labelStyle63 = new LabelStyle();
			LabelStyle labelStyle64 = new LabelStyle();
			LabelStyle labelStyle65 = new LabelStyle();
			LabelStyle labelStyle66 = new LabelStyle();
			LabelStyle labelStyle67 = new LabelStyle();
			LabelStyle labelStyle68 = new LabelStyle();
			// Handed to the root panel below with no property set, so the root panel keeps
			// whatever ContainerPanelStyle provides by default.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();

			// Each input field gets a group of helpers: a left and a right Mark, each with its own
			// MarkStyle, a StickyLabel and the field's own style. No MarkStyle property is set
			// anywhere in this method; only the Mark.Style links are made, so every mark keeps the
			// MarkStyle defaults. This group belongs to editBoxNotes.
			Mark markLeft2 = new Mark();
			MarkStyle markLeftStyle2 = new MarkStyle();
			Mark markRight2 = new Mark();
			MarkStyle markRightStyle2 = new MarkStyle();
			StickyLabel stickyLabel2 = new StickyLabel();
			EditBoxStyle editBoxStyle2 = new EditBoxStyle();

			// Helper group for editBoxPhone1, whose sticky label is later tied to the shared
			// Phones: caption.
			Mark markLeft3 = new Mark();
			MarkStyle markLeftStyle3 = new MarkStyle();
			Mark markRight3 = new Mark();
			MarkStyle markRightStyle3 = new MarkStyle();
			StickyLabel stickyLabel3 = new StickyLabel();
			EditBoxStyle editBoxStyle3 = new EditBoxStyle();

			// Helper group for editBoxCompany.
			Mark markLeft4 = new Mark();
			MarkStyle markLeftStyle4 = new MarkStyle();
			Mark markRight4 = new Mark();
			MarkStyle markRightStyle4 = new MarkStyle();
			StickyLabel stickyLabel4 = new StickyLabel();
			EditBoxStyle editBoxStyle4 = new EditBoxStyle();

			// Helper group for editBoxEmail.
			Mark markLeft5 = new Mark();
			MarkStyle markLeftStyle5 = new MarkStyle();
			Mark markRight5 = new Mark();
			MarkStyle markRightStyle5 = new MarkStyle();
			StickyLabel stickyLabel5 = new StickyLabel();
			EditBoxStyle editBoxStyle5 = new EditBoxStyle();

			// Helper group for editBoxTitle.
			Mark markLeft6 = new Mark();
			MarkStyle markLeftStyle6 = new MarkStyle();
			Mark markRight6 = new Mark();
			MarkStyle markRightStyle6 = new MarkStyle();
			StickyLabel stickyLabel6 = new StickyLabel();
			EditBoxStyle editBoxStyle6 = new EditBoxStyle();

			// Helper group for editBoxFirstName.
			Mark markLeft7 = new Mark();
			MarkStyle markLeftStyle7 = new MarkStyle();
			Mark markRight7 = new Mark();
			MarkStyle markRightStyle7 = new MarkStyle();
			StickyLabel stickyLabel7 = new StickyLabel();
			EditBoxStyle editBoxStyle7 = new EditBoxStyle();

			// Helper group for the last-name combo box. Instead of an EditBoxStyle it uses a
			// ComboBoxStyle that owns a list style, which in turn owns a list item style; the
			// three are linked bottom-up before the finished style is attached to the control.
			Mark markLeft8 = new Mark();
			MarkStyle markLeftStyle8 = new MarkStyle();
			Mark markRight8 = new Mark();
			MarkStyle markRightStyle8 = new MarkStyle();
			StickyLabel stickyLabel8 = new StickyLabel();
			ComboBoxStyle comboBoxStyle1 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList1 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem1 = new ComboBoxStyleListItem();

			// Helper group for editBoxPhone2. Its StickyLabel is attached further down without any
			// LabelControl being set in this method, while the single Phones: caption is tied to
			// editBoxPhone1 only.
			Mark markLeft9 = new Mark();
			MarkStyle markLeftStyle9 = new MarkStyle();
			Mark markRight9 = new Mark();
			MarkStyle markRightStyle9 = new MarkStyle();
			StickyLabel stickyLabel9 = new StickyLabel();
			EditBoxStyle editBoxStyle9 = new EditBoxStyle();

			// labelStyle22 dresses the image placeholder. headerStyle2 collects the four
			// HeaderBorderStyle objects, one per side, and containerPanelStyle2 colours the bottom
			// button bar.
			LabelStyle labelStyle22 = new LabelStyle();
			HeaderStyle headerStyle2 = new HeaderStyle();
			HeaderBorderStyle headerBorderStyleBottom = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyleLeft = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyleRight = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyleTop = new HeaderBorderStyle();
			ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
			// The numbering does not follow screen order: buttonStyle2 goes to Cancel,
			// buttonStyle1 to Save, buttonStyle3 to Insert Picture and buttonStyle4 to Delete
			// Picture.
			ButtonStyle buttonStyle2 = new ButtonStyle();
			ButtonStyle buttonStyle1 = new ButtonStyle();
			ButtonStyle buttonStyle3 = new ButtonStyle();
			ButtonStyle buttonStyle4 = new ButtonStyle();
			// tabControlStyle1 and tabButtonStyle2 style the tab control itself. tabPageStyle3,
			// although of type TabControlStyle, is the style of the Main Address page, and unlike
			// the second page's style it never receives a TabButtonStyle.
			TabControlStyle tabControlStyle1 = new TabControlStyle();
			TabButtonStyle tabButtonStyle2 = new TabButtonStyle();
			TabControlStyle tabPageStyle3 = new TabControlStyle();

			// Helper group for comboBoxState1 on the Main Address page. Its ComboBoxStyle is the
			// one named listBoxStyleComboBox2, so the number in the style name does not match the
			// control's number.
			Mark comboBoxState1LeftMark = new Mark();
			MarkStyle comboBoxState1LeftMarkStyle = new MarkStyle();
			Mark comboBoxState1RightMark = new Mark();
			MarkStyle comboBoxState1RightMarkStyle = new MarkStyle();
			StickyLabel comboBoxState1StickyLabel = new StickyLabel();
			ComboBoxStyle listBoxStyleComboBox2 = new ComboBoxStyle();
			ComboBoxStyleList listBoxStyleComboBox2List = new ComboBoxStyleList();
			ComboBoxStyleListItem listBoxStyleComboBox2ListItem = new ComboBoxStyleListItem();

			// Helper group for comboBoxCountry1, styled by listBoxStyleComboBox1.
			Mark comboBoxCountry1LeftMark = new Mark();
			MarkStyle comboBoxCountry1LeftMarkStyle = new MarkStyle();
			Mark comboBoxCountry1RightMark = new Mark();
			MarkStyle comboBoxCountry1RightMarkStyle = new MarkStyle();
			StickyLabel comboBoxCountry1StickyLabel = new StickyLabel();
			ComboBoxStyle listBoxStyleComboBox1 = new ComboBoxStyle();
			ComboBoxStyleList listBoxStyleComboBox1List = new ComboBoxStyleList();
			ComboBoxStyleListItem listBoxStyleComboBox1ListItem = new ComboBoxStyleListItem();

			// Helper groups 14, 15 and 16 belong to editBoxPostalCode1, editBoxCity1 and
			// editBoxStreet1 on the Main Address page, in that order.
			Mark markLeft14 = new Mark();
			MarkStyle markLeftStyle14 = new MarkStyle();
			Mark markRight14 = new Mark();
			MarkStyle markRightStyle14 = new MarkStyle();
			StickyLabel stickyLabel14 = new StickyLabel();
			EditBoxStyle editBoxStyle14 = new EditBoxStyle();

			Mark markLeft15 = new Mark();
			MarkStyle markLeftStyle15 = new MarkStyle();
			Mark markRight15 = new Mark();
			MarkStyle markRightStyle15 = new MarkStyle();
			StickyLabel stickyLabel15 = new StickyLabel();
			EditBoxStyle editBoxStyle15 = new EditBoxStyle();

			Mark markLeft16 = new Mark();
			MarkStyle markLeftStyle16 = new MarkStyle();
			Mark markRight16 = new Mark();
			MarkStyle markRightStyle16 = new MarkStyle();
			StickyLabel stickyLabel16 = new StickyLabel();
			EditBoxStyle editBoxStyle16 = new EditBoxStyle();

			// Style pair for the Second Address page. Here the TabButtonStyle is linked into the
			// page style before the page receives it.
			TabControlStyle tabPageStyle5 = new TabControlStyle();
			TabButtonStyle tabButtonStyle5 = new TabButtonStyle();

			// Helper groups 17, 18 and 19 belong to editBoxStreet2, editBoxPostalCode2 and
			// editBoxCity2 on the Second Address page, in that order.
			Mark markLeft17 = new Mark();
			MarkStyle markLeftStyle17 = new MarkStyle();
			Mark markRight17 = new Mark();
			MarkStyle markRightStyle17 = new MarkStyle();
			StickyLabel stickyLabel17 = new StickyLabel();
			EditBoxStyle editBoxStyle17 = new EditBoxStyle();

			Mark markLeft18 = new Mark();
			MarkStyle markLeftStyle18 = new MarkStyle();
			Mark markRight18 = new Mark();
			MarkStyle markRightStyle18 = new MarkStyle();
			StickyLabel stickyLabel18 = new StickyLabel();
			EditBoxStyle editBoxStyle18 = new EditBoxStyle();

			Mark markLeft19 = new Mark();
			MarkStyle markLeftStyle19 = new MarkStyle();
			Mark markRight19 = new Mark();
			MarkStyle markRightStyle19 = new MarkStyle();
			StickyLabel stickyLabel19 = new StickyLabel();
			EditBoxStyle editBoxStyle19 = new EditBoxStyle();

			// Helper group for comboBoxState2, styled by listBoxStyleComboBox3.
			Mark markLeft20 = new Mark();
			MarkStyle markLeftStyle20 = new MarkStyle();
			Mark markRight20 = new Mark();
			MarkStyle markRightStyle20 = new MarkStyle();
			StickyLabel stickyLabel20 = new StickyLabel();
			ComboBoxStyle listBoxStyleComboBox3 = new ComboBoxStyle();
			ComboBoxStyleList listBoxStyleComboBox3List = new ComboBoxStyleList();
			ComboBoxStyleListItem listBoxStyleComboBox3ListItem = new ComboBoxStyleListItem();

			// Helper group for comboBoxCountry2, styled by listBoxStyleComboBox4.
			Mark markLeft21 = new Mark();
			MarkStyle markLeftStyle21 = new MarkStyle();
			Mark markRight21 = new Mark();
			MarkStyle markRightStyle21 = new MarkStyle();
			StickyLabel stickyLabel21 = new StickyLabel();
			ComboBoxStyle listBoxStyleComboBox4 = new ComboBoxStyle();
			ComboBoxStyleList listBoxStyleComboBox4List = new ComboBoxStyleList();
			ComboBoxStyleListItem listBoxStyleComboBox4ListItem = new ComboBoxStyleListItem();

			// IDesignerHost.CreateComponent creates the component and sites it in the host's
			// container, so it can appear on the design surface; controls made with new would not
			// be. The as cast yields null if the host returns a different type, and the first
			// property assignment on that variable would then throw NullReferenceException.
			Label labelLastName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelLastName", designerHost, referenceService)) as Label;

			Label labelEmail = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelEmail", designerHost, referenceService)) as Label;

			// Label, EditBox, ComboBox, Button, TabControl and TabPage in this method expose
			// Style, LeftMark, StickyLabel or Pages. They therefore resolve to the library's own
			// types through the enclosing namespaces, which C# searches before the using
			// directives, not to the System.Windows.Forms classes of the same names.
			Label labelPhone1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelPhone1", designerHost, referenceService)) as Label;

			Label labelDescription = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelDescription", designerHost, referenceService)) as Label;

			Label labelFirstName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelFirstName", designerHost, referenceService)) as Label;

			Label labelCompany = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelCompany", designerHost, referenceService)) as Label;

			Label labelTitle = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelTitle", designerHost, referenceService)) as Label;

			Label labelPostalCode1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelPostalCode1", designerHost, referenceService)) as Label;

			Label labelCity1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelCity1", designerHost, referenceService)) as Label;

			Label labelStreet1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelStreet1", designerHost, referenceService)) as Label;

			Label labelState1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelState1", designerHost, referenceService)) as Label;

			Label labelCountry1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelCountry1", designerHost, referenceService)) as Label;

			Label labelPostalCode2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelPostalCode2", designerHost, referenceService)) as Label;

			Label labelCity2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelCity2", designerHost, referenceService)) as Label;

			Label labelStreet2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelStreet2", designerHost, referenceService)) as Label;

			Label labelCountry2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelCountry2", designerHost, referenceService)) as Label;

			Label labelState2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName(
				"labelState2", designerHost, referenceService)) as Label;

			// The root panel is requested under the base name containerPanelContactForm, but its
			// Name property is later set to containerPanelAssetForm. The local variable, not
			// either name, is what the method returns.
			ContainerPanel containerPanelAssetForm = designerHost.CreateComponent(typeof(ContainerPanel),
				FormTemplateFactory.GenerateNewName("containerPanelContactForm", designerHost, referenceService))
				as ContainerPanel;

			// The Name assignments further down are fixed strings, so they do not reuse whatever
			// GenerateNewName returned for these components.
			EditBox editBoxNotes = designerHost.CreateComponent(typeof(EditBox),
				FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as EditBox;

			EditBox editBoxPhone1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName(
				"editBoxPhone1", designerHost, referenceService)) as EditBox;

			EditBox editBoxCompany = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName(
				"editBoxCompany", designerHost, referenceService)) as EditBox;

			EditBox editBoxEmail = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName(
				"editBoxEmail", designerHost, referenceService)) as EditBox;

			EditBox editBoxTitle = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName(
				"editBoxTitle", designerHost, referenceService)) as EditBox;

			EditBox editBoxFirstName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName(
				"editBoxFirstName", designerHost, referenceService)) as EditBox;

			// The variable is comboBoxName, but both the requested base name and the Name set
			// later are comboBoxLastName. It fills the last-name row beside labelLastName.
			ComboBox comboBoxName = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName(
				"comboBoxLastName", designerHost, referenceService)) as ComboBox;

			EditBox editBoxPhone2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName(
				"editBoxPhone2", designerHost, referenceService)) as EditBox;

			// A plain Label serves as the 176 by 176 picture area; this method assigns it no
			// image, only a placeholder caption and a background.
			Label labelImage = designerHost.CreateComponent(typeof(Label),
				FormTemplateFactory.GenerateNewName("labelImage", designerHost, referenceService)) as Label;

			Header header1 = designerHost.CreateComponent(typeof(Header),
				FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;

			// Becomes the bottom button bar holding Save and Cancel.
			ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel),
				FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;

			Button buttonCancel = designerHost.CreateComponent(typeof(Button),
				FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;

			Button buttonSave = designerHost.CreateComponent(typeof(Button),
				FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;

			// The two picture buttons sit directly on the root panel under the image area, not in
			// the bottom bar.
			Button buttonInsertPicture = designerHost.CreateComponent(typeof(Button),
				FormTemplateFactory.GenerateNewName("buttonInsertPicture", designerHost, referenceService)) as Button;

			Button buttonDeletePicture = designerHost.CreateComponent(typeof(Button),
				FormTemplateFactory.GenerateNewName("buttonDeletePicture", designerHost, referenceService)) as Button;

			TabControl tabControl1 = designerHost.CreateComponent(typeof(TabControl),
				FormTemplateFactory.GenerateNewName("tabControl1", designerHost, referenceService)) as TabControl;

			// The array type used with Pages.AddRange below confirms that TabPage here is
			// ObriRex.EntrySet.Controls.TabPage.
			TabPage TabPageMainAddress = designerHost.CreateComponent(typeof(TabPage),
				FormTemplateFactory.GenerateNewName("TabPageMainAddress", designerHost, referenceService)) as TabPage;


			// The address controls from here down are parented to one of the two tab pages, not to
			// the root panel.
			ComboBox comboBoxState1 = designerHost.CreateComponent(typeof(ComboBox),
				FormTemplateFactory.GenerateNewName("comboBoxState1", designerHost, referenceService)) as ComboBox;

			ComboBox comboBoxCountry1 = designerHost.CreateComponent(typeof(ComboBox),
				FormTemplateFactory.GenerateNewName("comboBoxCountry1", designerHost, referenceService)) as ComboBox;

			EditBox editBoxPostalCode1 = designerHost.CreateComponent(typeof(EditBox),
				FormTemplateFactory.GenerateNewName("editBoxPostalCode1", designerHost, referenceService)) as EditBox;

			EditBox editBoxCity1 = designerHost.CreateComponent(typeof(EditBox),
				FormTemplateFactory.GenerateNewName("editBoxCity1", designerHost, referenceService)) as EditBox;

			EditBox editBoxStreet1 = designerHost.CreateComponent(typeof(EditBox),
				FormTemplateFactory.GenerateNewName("editBoxStreet1", designerHost, referenceService)) as EditBox;


			// The second page repeats the first page's layout with its own controls and helper
			// objects.
			TabPage TabPageSecondAddress = designerHost.CreateComponent(typeof(TabPage),
				FormTemplateFactory.GenerateNewName("TabPageSecondAddress", designerHost, referenceService)) as TabPage;

			EditBox editBoxStreet2 = designerHost.CreateComponent(typeof(EditBox),
				FormTemplateFactory.GenerateNewName("editBoxStreet2", designerHost, referenceService)) as EditBox;

			EditBox editBoxPostalCode2 = designerHost.CreateComponent(typeof(EditBox),
				FormTemplateFactory.GenerateNewName("editBoxPostalCode2", designerHost, referenceService)) as EditBox;

			EditBox editBoxCity2 = designerHost.CreateComponent(typeof(EditBox),
				FormTemplateFactory.GenerateNewName("editBoxCity2", designerHost, referenceService)) as EditBox;

			ComboBox comboBoxState2 = designerHost.CreateComponent(typeof(ComboBox),
				FormTemplateFactory.GenerateNewName("comboBoxState2", designerHost, referenceService)) as ComboBox;

			ComboBox comboBoxCountry2 = designerHost.CreateComponent(typeof(ComboBox),
				FormTemplateFactory.GenerateNewName("comboBoxCountry2", designerHost, referenceService)) as ComboBox;


			//
			// tabControl1
			//
			tabControl1.Controls.Add(TabPageMainAddress);
			// Both pages go into the Controls collection here and into Pages just below, in the
			// same order with Main Address first. Any page added later should go into both
			// collections to match.
			tabControl1.Controls.Add(TabPageSecondAddress);
			// x 12 gives the same left margin as the right one: 12 + 524 = 536, leaving 12 of the
			// root's 548 pixels. y 268 is 16 below row 252, where both the notes box (188 + 64)
			// and the picture buttons (228 + 24) end.
			tabControl1.Location = new System.Drawing.Point(12, 268);
			tabControl1.Name = "tabControl1";
			tabControl1.Pages.AddRange(new ObriRex.EntrySet.Controls.TabPage[] {
																						   TabPageMainAddress,
																						   TabPageSecondAddress});
			// Height 112 puts the bottom edge at 268 + 112 = 380, ten pixels above the button bar,
			// which starts at 390.
			tabControl1.Size = new System.Drawing.Size(524, 112);
			// The tab button style is linked into the control style before that style reaches the
			// tab control.
			tabControlStyle1.TabButtonStyle = tabButtonStyle2;
			tabControl1.Style = tabControlStyle1;
			// Among the root panel's children, tab order rises through the fields (0 to 7), then
			// this tab control (28), then Insert Picture (30) and Delete Picture (31). The
			// captions don't take part because their TabStop is false.
			tabControl1.TabIndex = 28;
			//
			// TabPageMainAddress
			//
			TabPageMainAddress.Controls.Add(comboBoxState1);
			// Every input on the page is added before every caption. Under the Windows Forms rule
			// that earlier-added children are drawn in front, each field covers the part of its
			// wider caption that lies beneath it.
			TabPageMainAddress.Controls.Add(comboBoxCountry1);
			TabPageMainAddress.Controls.Add(editBoxPostalCode1);
			TabPageMainAddress.Controls.Add(editBoxCity1);
			TabPageMainAddress.Controls.Add(editBoxStreet1);
			TabPageMainAddress.Controls.Add(labelCountry1);
			TabPageMainAddress.Controls.Add(labelState1);
			TabPageMainAddress.Controls.Add(labelStreet1);
			TabPageMainAddress.Controls.Add(labelCity1);
			TabPageMainAddress.Controls.Add(labelPostalCode1);
			// (1, 22) places the page one pixel in from the tab control's left edge and below a
			// 22-pixel strip, presumably for the tab buttons. Only the second page sets a matching
			// Size: 524 - 2 = 522 wide and 112 - 22 - 1 = 89 high.
			TabPageMainAddress.Location = new System.Drawing.Point(1, 22);
			TabPageMainAddress.Name = "TabPageMainAddress";
			// tabPageStyle3 carries no TabButtonStyle, whereas the second page's style receives
			// tabButtonStyle5.
			TabPageMainAddress.Style = tabPageStyle3;
			// Both pages use TabIndex 0. They compete only with each other inside the tab control,
			// not with the root panel's fields.
			TabPageMainAddress.TabIndex = 0;
			// The Text is the caption shown on the page's tab.
			TabPageMainAddress.Text = "Main Address";
			//
			// TabPageSecondAddress
			//
			TabPageSecondAddress.Controls.Add(comboBoxCountry2);
			TabPageSecondAddress.Controls.Add(editBoxPostalCode2);
			TabPageSecondAddress.Controls.Add(editBoxCity2);
			TabPageSecondAddress.Controls.Add(editBoxStreet2);
			TabPageSecondAddress.Controls.Add(comboBoxState2);
			TabPageSecondAddress.Controls.Add(labelState2);
			TabPageSecondAddress.Controls.Add(labelCountry2);
			TabPageSecondAddress.Controls.Add(labelStreet2);
			TabPageSecondAddress.Controls.Add(labelCity2);
			TabPageSecondAddress.Controls.Add(labelPostalCode2);
			TabPageSecondAddress.Location = new System.Drawing.Point(1, 22);
			TabPageSecondAddress.Name = "TabPageSecondAddress";
			TabPageSecondAddress.Size = new System.Drawing.Size(522, 89);
			tabPageStyle5.TabButtonStyle = tabButtonStyle5;
			TabPageSecondAddress.Style = tabPageStyle5;
			TabPageSecondAddress.TabIndex = 0;
			TabPageSecondAddress.Text = "Second Address";
			//
			// labelLastName
			//
			labelLastName.BackColor = System.Drawing.Color.Transparent;
			// This caption sets DimGray both on the control and in its style. Several other
			// captions set Black on the control while their style still says DimGray, and which of
			// the two is drawn is decided by the Label class.
			labelLastName.ForeColor = System.Drawing.Color.DimGray;
			// The caption is wider than the text needs and ends where its field ends: 10 + 338 =
			// 348, just like the combo box at 72 + 276 = 348. Because the text is MiddleLeft
			// aligned it starts at x 10, left of the field at x 72.
			labelLastName.Location = new System.Drawing.Point(10, 68);
			labelLastName.Name = "labelLastName";
			labelLastName.Size = new System.Drawing.Size(338, 20);
			labelStyle57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle57.ForeColor = System.Drawing.Color.DimGray;
			labelLastName.Style = labelStyle57;
			// TabStop false keeps the caption out of keyboard navigation, so its TabIndex has no
			// effect on tab order.
			labelLastName.TabIndex = 8;
			labelLastName.TabStop = false;
			labelLastName.Text = "Last Name:";
			labelLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelEmail
			//
			labelEmail.BackColor = System.Drawing.Color.Transparent;
			labelEmail.ForeColor = System.Drawing.Color.Black;
			// Left-column captions start at different x values (6, 10, 14, 24, 32, 33, 40), but
			// their widths are chosen so that all of them except Phones: end at x 348, the right
			// edge of the 276-wide fields starting at 72.
			labelEmail.Location = new System.Drawing.Point(33, 164);
			labelEmail.Name = "labelEmail";
			labelEmail.Size = new System.Drawing.Size(315, 20);
			labelStyle52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle52.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Style = labelStyle52;
			labelEmail.TabIndex = 37;
			labelEmail.TabStop = false;
			labelEmail.Text = "Email:";
			labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelPhone1
			//
			labelPhone1.BackColor = System.Drawing.Color.Transparent;
			labelPhone1.ForeColor = System.Drawing.Color.Black;
			// Phones: spans 24 + 180 = 204, matching editBoxPhone1 (72 + 132 = 204) rather than
			// the whole row, because the second phone box fills 208 to 348.
			labelPhone1.Location = new System.Drawing.Point(24, 140);
			labelPhone1.Name = "labelPhone1";
			labelPhone1.Size = new System.Drawing.Size(180, 20);
			labelStyle51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle51.ForeColor = System.Drawing.Color.DimGray;
			labelPhone1.Style = labelStyle51;
			labelPhone1.TabIndex = 35;
			labelPhone1.TabStop = false;
			labelPhone1.Text = "Phones:";
			labelPhone1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelDescription
			//
			labelDescription.BackColor = System.Drawing.Color.Transparent;
			labelDescription.ForeColor = System.Drawing.Color.Black;
			// The caption is 64 high to match the multiline notes box at 188 to 252, and
			// MiddleLeft alignment centres Notes: vertically in that span, around y 220.
			labelDescription.Location = new System.Drawing.Point(32, 188);
			labelDescription.Name = "labelDescription";
			labelDescription.Size = new System.Drawing.Size(316, 64);
			labelStyle55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle55.ForeColor = System.Drawing.Color.DimGray;
			labelDescription.Style = labelStyle55;
			labelDescription.TabIndex = 16;
			labelDescription.TabStop = false;
			labelDescription.Text = "Notes:";
			labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelFirstName
			//
			labelFirstName.BackColor = System.Drawing.Color.Transparent;
			labelFirstName.ForeColor = System.Drawing.Color.DimGray;
			// Rows on the left run on a 24-pixel pitch, each 20 high: first name 44, last name 68,
			// title 92, company 116, phones 140, email 164, notes 188. The first row starts 12
			// pixels below the 32-pixel header.
			labelFirstName.Location = new System.Drawing.Point(6, 44);
			labelFirstName.Name = "labelFirstName";
			labelFirstName.Size = new System.Drawing.Size(342, 20);
			labelStyle53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle53.ForeColor = System.Drawing.Color.DimGray;
			labelFirstName.Style = labelStyle53;
			labelFirstName.TabIndex = 7;
			labelFirstName.TabStop = false;
			labelFirstName.Text = "First Name:";
			labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelCompany
			//
			labelCompany.BackColor = System.Drawing.Color.Transparent;
			labelCompany.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Location = new System.Drawing.Point(14, 116);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new System.Drawing.Size(334, 20);
			labelStyle54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle54.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Style = labelStyle54;
			labelCompany.TabIndex = 9;
			labelCompany.TabStop = false;
			labelCompany.Text = "Company:";
			labelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelTitle
			//
			labelTitle.BackColor = System.Drawing.Color.Transparent;
			labelTitle.ForeColor = System.Drawing.Color.DimGray;
			labelTitle.Location = new System.Drawing.Point(40, 92);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new System.Drawing.Size(308, 20);
			labelStyle58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle58.ForeColor = System.Drawing.Color.DimGray;
			labelTitle.Style = labelStyle58;
			labelTitle.TabIndex = 10;
			labelTitle.TabStop = false;
			labelTitle.Text = "Title:";
			labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelPostalCode1
			//
			labelPostalCode1.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode1.ForeColor = System.Drawing.Color.Black;
			// On the address pages the same rule holds: the postal code caption ends at 9 + 159 =
			// 168, where editBoxPostalCode1 ends (80 + 88 = 168).
			labelPostalCode1.Location = new System.Drawing.Point(9, 60);
			labelPostalCode1.Name = "labelPostalCode1";
			labelPostalCode1.Size = new System.Drawing.Size(159, 20);
			labelStyle59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle59.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode1.Style = labelStyle59;
			labelPostalCode1.TabIndex = 45;
			labelPostalCode1.TabStop = false;
			labelPostalCode1.Text = "Postal Code:";
			labelPostalCode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelCity1
			//
			labelCity1.BackColor = System.Drawing.Color.Transparent;
			labelCity1.ForeColor = System.Drawing.Color.Black;
			// 50 + 206 = 256 matches editBoxCity1 at 80 + 176 = 256. The street caption below
			// likewise ends at 40 + 216 = 256.
			labelCity1.Location = new System.Drawing.Point(50, 36);
			labelCity1.Name = "labelCity1";
			labelCity1.Size = new System.Drawing.Size(206, 20);
			labelStyle60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle60.ForeColor = System.Drawing.Color.DimGray;
			labelCity1.Style = labelStyle60;
			labelCity1.TabIndex = 34;
			labelCity1.TabStop = false;
			labelCity1.Text = "City:";
			labelCity1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelStreet1
			//
			labelStreet1.BackColor = System.Drawing.Color.Transparent;
			labelStreet1.ForeColor = System.Drawing.Color.Black;
			labelStreet1.Location = new System.Drawing.Point(40, 12);
			labelStreet1.Name = "labelStreet1";
			labelStreet1.Size = new System.Drawing.Size(216, 20);
			labelStyle61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle61.ForeColor = System.Drawing.Color.DimGray;
			labelStreet1.Style = labelStyle61;
			labelStreet1.TabIndex = 31;
			labelStreet1.TabStop = false;
			labelStreet1.Text = "Street:";
			labelStreet1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelState1
			//
			labelState1.BackColor = System.Drawing.Color.Transparent;
			labelState1.ForeColor = System.Drawing.Color.Black;
			// Right-column captions end at 302 + 212 = 514 and 288 + 226 = 514, the right edge of
			// the combo boxes at 338 + 176 = 514.
			labelState1.Location = new System.Drawing.Point(302, 36);
			labelState1.Name = "labelState1";
			labelState1.Size = new System.Drawing.Size(212, 20);
			labelStyle62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle62.ForeColor = System.Drawing.Color.DimGray;
			labelState1.Style = labelStyle62;
			labelState1.TabIndex = 38;
			labelState1.TabStop = false;
			labelState1.Text = "State:";
			labelState1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelCountry1
			//
			labelCountry1.BackColor = System.Drawing.Color.Transparent;
			labelCountry1.ForeColor = System.Drawing.Color.Black;
			labelCountry1.Location = new System.Drawing.Point(288, 12);
			labelCountry1.Name = "labelCountry1";
			labelCountry1.Size = new System.Drawing.Size(226, 20);
			labelStyle63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle63.ForeColor = System.Drawing.Color.DimGray;
			labelCountry1.Style = labelStyle63;
			labelCountry1.TabIndex = 39;
			labelCountry1.TabStop = false;
			labelCountry1.Text = "Country:";
			labelCountry1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelPostalCode2
			//
			labelPostalCode2.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode2.ForeColor = System.Drawing.Color.Black;
			// The second page reuses the first page's coordinates exactly, because each page lays
			// out its children from its own origin.
			labelPostalCode2.Location = new System.Drawing.Point(9, 60);
			labelPostalCode2.Name = "labelPostalCode2";
			labelPostalCode2.Size = new System.Drawing.Size(159, 20);
			labelStyle64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle64.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode2.Style = labelStyle64;
			labelPostalCode2.TabIndex = 52;
			labelPostalCode2.TabStop = false;
			labelPostalCode2.Text = "Postal Code:";
			labelPostalCode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelCity2
			//
			labelCity2.BackColor = System.Drawing.Color.Transparent;
			labelCity2.ForeColor = System.Drawing.Color.Black;
			labelCity2.Location = new System.Drawing.Point(50, 36);
			labelCity2.Name = "labelCity2";
			labelCity2.Size = new System.Drawing.Size(206, 20);
			labelStyle65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle65.ForeColor = System.Drawing.Color.DimGray;
			labelCity2.Style = labelStyle65;
			labelCity2.TabIndex = 50;
			labelCity2.TabStop = false;
			labelCity2.Text = "City:";
			labelCity2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelStreet2
			//
			labelStreet2.BackColor = System.Drawing.Color.Transparent;
			labelStreet2.ForeColor = System.Drawing.Color.Black;
			labelStreet2.Location = new System.Drawing.Point(40, 12);
			labelStreet2.Name = "labelStreet2";
			labelStreet2.Size = new System.Drawing.Size(216, 20);
			labelStyle66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle66.ForeColor = System.Drawing.Color.DimGray;
			labelStreet2.Style = labelStyle66;
			labelStreet2.TabIndex = 48;
			labelStreet2.TabStop = false;
			labelStreet2.Text = "Street:";
			labelStreet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelCountry2
			//
			labelCountry2.BackColor = System.Drawing.Color.Transparent;
			labelCountry2.ForeColor = System.Drawing.Color.Black;
			labelCountry2.Location = new System.Drawing.Point(288, 12);
			labelCountry2.Name = "labelCountry2";
			labelCountry2.Size = new System.Drawing.Size(226, 20);
			labelStyle67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle67.ForeColor = System.Drawing.Color.DimGray;
			labelCountry2.Style = labelStyle67;
			labelCountry2.TabIndex = 46;
			labelCountry2.TabStop = false;
			labelCountry2.Text = "Country: ";
			labelCountry2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelState2
			//
			labelState2.BackColor = System.Drawing.Color.Transparent;
			labelState2.ForeColor = System.Drawing.Color.Black;
			labelState2.Location = new System.Drawing.Point(302, 36);
			labelState2.Name = "labelState2";
			labelState2.Size = new System.Drawing.Size(212, 20);
			labelStyle68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle68.ForeColor = System.Drawing.Color.DimGray;
			labelState2.Style = labelStyle68;
			labelState2.TabIndex = 44;
			labelState2.TabStop = false;
			labelState2.Text = "State:";
			labelState2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanelAssetForm
			//
			containerPanelAssetForm.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
			// All eight inputs are added before any caption, so they are drawn in front of the
			// overlapping captions. header1 and containerPanel2 are docked children of this panel,
			// so their placement follows the panel's own size.
			containerPanelAssetForm.Controls.Add(editBoxEmail);
			containerPanelAssetForm.Controls.Add(editBoxPhone1);
			containerPanelAssetForm.Controls.Add(editBoxNotes);
			containerPanelAssetForm.Controls.Add(editBoxFirstName);
			containerPanelAssetForm.Controls.Add(comboBoxName);
			containerPanelAssetForm.Controls.Add(editBoxCompany);
			containerPanelAssetForm.Controls.Add(editBoxTitle);
			containerPanelAssetForm.Controls.Add(editBoxPhone2);
			containerPanelAssetForm.Controls.Add(labelImage);
			containerPanelAssetForm.Controls.Add(labelTitle);
			containerPanelAssetForm.Controls.Add(labelCompany);
			containerPanelAssetForm.Controls.Add(labelLastName);
			containerPanelAssetForm.Controls.Add(labelFirstName);
			containerPanelAssetForm.Controls.Add(header1);
			containerPanelAssetForm.Controls.Add(containerPanel2);
			containerPanelAssetForm.Controls.Add(labelDescription);
			containerPanelAssetForm.Controls.Add(buttonInsertPicture);
			containerPanelAssetForm.Controls.Add(buttonDeletePicture);
			containerPanelAssetForm.Controls.Add(tabControl1);
			containerPanelAssetForm.Controls.Add(labelPhone1);
			containerPanelAssetForm.Controls.Add(labelEmail);
			// At (0, 0) with size 548 by 430, the docked children work out as follows: the header
			// takes y 0 to 32, and the 40-high button bar takes y 390 to 430.
			containerPanelAssetForm.Location = new System.Drawing.Point(0, 0);
			containerPanelAssetForm.Name = "containerPanelAssetForm";
			containerPanelAssetForm.Size = new System.Drawing.Size(548, 430);
			containerPanelAssetForm.Style = containerPanelStyle1;
			containerPanelAssetForm.TabIndex = 2;
			//
			// editBoxNotes
			//
			editBoxNotes.Description = null;
			editBoxNotes.HintText = "";
			// Each Mark receives its MarkStyle before the Mark is attached to the field, and the
			// same order is repeated for every field.
			markLeft2.Style = markLeftStyle2;
			editBoxNotes.LeftMark = markLeft2;
			editBoxNotes.Location = new System.Drawing.Point(72, 188);
			// Multiline together with vertical scroll bars lets the 64-pixel box hold more text
			// than fits, about three rows' worth of the 24-pixel pitch.
			editBoxNotes.Multiline = true;
			editBoxNotes.Name = "editBoxNotes";
			markRight2.Style = markRightStyle2;
			editBoxNotes.RightMark = markRight2;
			editBoxNotes.RightToLeft = RightToLeft.No;
			editBoxNotes.ScrollBars = ScrollBars.Vertical;
			editBoxNotes.Size = new System.Drawing.Size(276, 64);
			// The StickyLabel object is the link between a field and its caption control: here
			// labelDescription is paired with editBoxNotes.
			stickyLabel2.LabelControl = labelDescription;
			editBoxNotes.StickyLabel = stickyLabel2;
			// Every EditBoxStyle in this method gets the same four values: white background,
			// SteelBlue border, AliceBlue fade and an 8.25-point font. Each field still owns a
			// separate instance.
			editBoxStyle2.BackColor = System.Drawing.Color.White;
			editBoxStyle2.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle2.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxNotes.Style = editBoxStyle2;
			// Notes is last in the left-column tab order, which runs 0 to 7 from first name down
			// to notes, following the rows from top to bottom.
			editBoxNotes.TabIndex = 7;
			//
			// editBoxPhone1
			//
			editBoxPhone1.Description = null;
			editBoxPhone1.HintText = "";
			markLeft3.Style = markLeftStyle3;
			editBoxPhone1.LeftMark = markLeft3;
			editBoxPhone1.Location = new System.Drawing.Point(72, 140);
			editBoxPhone1.Name = "editBoxPhone1";
			markRight3.Style = markRightStyle3;
			editBoxPhone1.RightMark = markRight3;
			editBoxPhone1.RightToLeft = RightToLeft.No;
			// The phones row is split: this box covers 72 to 204, a 4-pixel gap follows, and
			// editBoxPhone2 covers 208 to 348.
			editBoxPhone1.Size = new System.Drawing.Size(132, 20);
			stickyLabel3.LabelControl = labelPhone1;
			editBoxPhone1.StickyLabel = stickyLabel3;
			editBoxStyle3.BackColor = System.Drawing.Color.White;
			editBoxStyle3.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle3.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPhone1.Style = editBoxStyle3;
			editBoxPhone1.TabIndex = 4;
			//
			// editBoxCompany
			//
			editBoxCompany.Description = null;
			editBoxCompany.HintText = "";
			markLeft4.Style = markLeftStyle4;
			editBoxCompany.LeftMark = markLeft4;
			editBoxCompany.Location = new System.Drawing.Point(72, 116);
			editBoxCompany.Name = "editBoxCompany";
			markRight4.Style = markRightStyle4;
			editBoxCompany.RightMark = markRight4;
			editBoxCompany.Size = new System.Drawing.Size(276, 20);
			stickyLabel4.LabelControl = labelCompany;
			editBoxCompany.StickyLabel = stickyLabel4;
			editBoxStyle4.BackColor = System.Drawing.Color.White;
			editBoxStyle4.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle4.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCompany.Style = editBoxStyle4;
			editBoxCompany.TabIndex = 3;
			//
			// editBoxEmail
			//
			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			markLeft5.Style = markLeftStyle5;
			editBoxEmail.LeftMark = markLeft5;
			editBoxEmail.Location = new System.Drawing.Point(72, 164);
			editBoxEmail.Name = "editBoxEmail";
			markRight5.Style = markRightStyle5;
			editBoxEmail.RightMark = markRight5;
			editBoxEmail.RightToLeft = RightToLeft.No;
			editBoxEmail.Size = new System.Drawing.Size(276, 20);
			stickyLabel5.LabelControl = labelEmail;
			editBoxEmail.StickyLabel = stickyLabel5;
			editBoxStyle5.BackColor = System.Drawing.Color.White;
			editBoxStyle5.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle5.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxEmail.Style = editBoxStyle5;
			editBoxEmail.TabIndex = 6;
			//
			// editBoxTitle
			//
			editBoxTitle.Description = null;
			editBoxTitle.HintText = "";
			markLeft6.Style = markLeftStyle6;
			editBoxTitle.LeftMark = markLeft6;
			editBoxTitle.Location = new System.Drawing.Point(72, 92);
			editBoxTitle.Name = "editBoxTitle";
			markRight6.Style = markRightStyle6;
			editBoxTitle.RightMark = markRight6;
			editBoxTitle.Size = new System.Drawing.Size(276, 20);
			stickyLabel6.LabelControl = labelTitle;
			editBoxTitle.StickyLabel = stickyLabel6;
			editBoxStyle6.BackColor = System.Drawing.Color.White;
			editBoxStyle6.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle6.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxTitle.Style = editBoxStyle6;
			editBoxTitle.TabIndex = 2;
			//
			// editBoxFirstName
			//
			editBoxFirstName.Description = null;
			editBoxFirstName.HintText = "";
			markLeft7.Style = markLeftStyle7;
			editBoxFirstName.LeftMark = markLeft7;
			editBoxFirstName.Location = new System.Drawing.Point(72, 44);
			editBoxFirstName.Name = "editBoxFirstName";
			markRight7.Style = markRightStyle7;
			editBoxFirstName.RightMark = markRight7;
			editBoxFirstName.Size = new System.Drawing.Size(276, 20);
			stickyLabel7.LabelControl = labelFirstName;
			editBoxFirstName.StickyLabel = stickyLabel7;
			editBoxStyle7.BackColor = System.Drawing.Color.White;
			editBoxStyle7.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle7.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxFirstName.Style = editBoxStyle7;
			// TabIndex 0 makes first name the first field reached by tab on the root panel.
			editBoxFirstName.TabIndex = 0;
			//
			// comboBoxName
			//
			comboBoxName.Description = null;
			markLeft8.Style = markLeftStyle8;
			comboBoxName.LeftMark = markLeft8;
			comboBoxName.Location = new System.Drawing.Point(72, 68);
			// The Name matches the base name passed at creation, unlike the variable name
			// comboBoxName.
			comboBoxName.Name = "comboBoxLastName";
			markRight8.Style = markRightStyle8;
			comboBoxName.RightMark = markRight8;
			comboBoxName.Size = new System.Drawing.Size(276, 20);
			stickyLabel8.LabelControl = labelLastName;
			comboBoxName.StickyLabel = stickyLabel8;
			// Combo box styles set colours and the nested list style but no Font, unlike the edit
			// box styles. The four address combo boxes follow the same pattern.
			comboBoxStyle1.BackColor = System.Drawing.Color.White;
			comboBoxStyle1.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxStyle1.FadeColor = System.Drawing.Color.AliceBlue;
			// The list item style goes into the list style first, and then the list style goes
			// into the combo box style.
			comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
			comboBoxStyle1.ListStyle = comboBoxStyleList1;
			comboBoxName.Style = comboBoxStyle1;
			comboBoxName.TabIndex = 1;
			//
			// editBoxPhone2
			//
			editBoxPhone2.Description = null;
			editBoxPhone2.HintText = "";
			markLeft9.Style = markLeftStyle9;
			editBoxPhone2.LeftMark = markLeft9;
			editBoxPhone2.Location = new System.Drawing.Point(208, 140);
			editBoxPhone2.Name = "editBoxPhone2";
			markRight9.Style = markRightStyle9;
			editBoxPhone2.RightMark = markRight9;
			editBoxPhone2.RightToLeft = RightToLeft.No;
			editBoxPhone2.Size = new System.Drawing.Size(140, 20);
			// The sticky label here has no LabelControl assigned in this method.
			editBoxPhone2.StickyLabel = stickyLabel9;
			editBoxStyle9.BackColor = System.Drawing.Color.White;
			editBoxStyle9.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle9.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPhone2.Style = editBoxStyle9;
			editBoxPhone2.TabIndex = 5;
			//
			// labelImage
			//
			labelImage.BackColor = System.Drawing.Color.Transparent;
			labelImage.Cursor = System.Windows.Forms.Cursors.Default;
			labelImage.ForeColor = System.Drawing.Color.DarkGray;
			// The image area spans x 360 to 536 and y 44 to 220. Its top lines up with the
			// first-name row and its right edge with the 12-pixel right margin.
			labelImage.Location = new System.Drawing.Point(360, 44);
			labelImage.Name = "labelImage";
			labelImage.Size = new System.Drawing.Size(176, 176);
			// The style supplies the placeholder's WhiteSmoke fill and Silver border. The text
			// Image is centred in it through MiddleCenter.
			labelStyle22.BackColor = System.Drawing.Color.WhiteSmoke;
			labelStyle22.BorderColor = System.Drawing.Color.Silver;
			labelStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle22.ForeColor = System.Drawing.Color.DarkGray;
			labelImage.Style = labelStyle22;
			labelImage.TabIndex = 32;
			labelImage.TabStop = false;
			labelImage.Text = "Image";
			labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// header1
			//
			header1.BackColor = System.Drawing.Color.Transparent;
			// Docking to the top makes the header span the root panel's full 548-pixel width; the
			// Location and Size values written here match that docked result.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(548, 32);
			// Only the bottom border has a non-zero width (3). Left, right and top are set to
			// width 0 even though they are given colours.
			headerBorderStyleBottom.Width = 3;
			headerStyle2.BorderBottom = headerBorderStyleBottom;
			headerBorderStyleLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleLeft.Width = 0;
			headerStyle2.BorderLeft = headerBorderStyleLeft;
			headerBorderStyleRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
			headerBorderStyleRight.Width = 0;
			headerStyle2.BorderRight = headerBorderStyleRight;
			headerBorderStyleTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			headerBorderStyleTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
			headerBorderStyleTop.Width = 0;
			headerStyle2.BorderTop = headerBorderStyleTop;
			// The font is 12.75-point bold Verdana measured in points, with the last argument
			// passed through as the GDI character-set byte.
			headerStyle2.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			header1.Style = headerStyle2;
			header1.TabIndex = 2;
			header1.Text = "Contact Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel2
			//
			containerPanel2.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			// 390 = 430 - 40, the same spot that bottom docking gives inside the 430-high root
			// panel.
			containerPanel2.Location = new System.Drawing.Point(0, 390);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(548, 40);
			containerPanelStyle2.BackColor = System.Drawing.Color.Gainsboro;
			containerPanelStyle2.BorderColor = System.Drawing.Color.Silver;
			containerPanel2.Style = containerPanelStyle2;
			containerPanel2.TabIndex = 33;
			//
			// buttonCancel
			//
			buttonCancel.Description = null;
			// Cancel carries DialogResult.Cancel and Save carries DialogResult.OK, while both
			// picture buttons carry None.
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Cancel spans 452 to 536, ending at the 12-pixel right margin, and Save spans 360 to
			// 444, leaving an 8-pixel gap. The picture buttons reuse these same two x positions.
			buttonCancel.Location = new System.Drawing.Point(452, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			buttonStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyle2.BorderColor = System.Drawing.Color.Gray;
			buttonStyle2.FadeColor = System.Drawing.Color.DarkGray;
			buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonStyle2.Theme = ButtonTheme.RoundedSmall;
			buttonCancel.Style = buttonStyle2;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			//
			// buttonSave
			//
			buttonSave.Description = null;
			buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonSave.Location = new System.Drawing.Point(360, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			buttonStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyle1.BorderColor = System.Drawing.Color.Gray;
			buttonStyle1.FadeColor = System.Drawing.Color.DarkGray;
			buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonStyle1.Theme = ButtonTheme.RoundedSmall;
			buttonSave.Style = buttonStyle1;
			// Inside the bar, Save (0) is reached before Cancel (1), although Cancel is added to
			// the bar first.
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";
			//
			// buttonInsertPicture
			//
			buttonInsertPicture.Description = null;
			buttonInsertPicture.DialogResult = System.Windows.Forms.DialogResult.None;
			// y 228 sits 8 pixels below the image area's bottom at 220, and the button's bottom at
			// 252 lines up with the notes box.
			buttonInsertPicture.Location = new System.Drawing.Point(360, 228);
			buttonInsertPicture.Name = "buttonInsertPicture";
			buttonInsertPicture.Size = new System.Drawing.Size(84, 24);
			buttonStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyle3.BorderColor = System.Drawing.Color.DarkGray;
			buttonStyle3.FadeColor = System.Drawing.Color.Silver;
			buttonStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonStyle3.Theme = ButtonTheme.RoundedSmall;
			buttonInsertPicture.Style = buttonStyle3;
			// 30 and 31 place the picture buttons after the tab control (28) in the root panel's
			// tab order.
			buttonInsertPicture.TabIndex = 30;
			buttonInsertPicture.Text = "Insert Picture";
			//
			// buttonDeletePicture
			//
			buttonDeletePicture.Description = null;
			buttonDeletePicture.DialogResult = System.Windows.Forms.DialogResult.None;
			buttonDeletePicture.Location = new System.Drawing.Point(452, 228);
			buttonDeletePicture.Name = "buttonDeletePicture";
			buttonDeletePicture.Size = new System.Drawing.Size(84, 24);
			buttonStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonStyle4.BorderColor = System.Drawing.Color.DarkGray;
			buttonStyle4.FadeColor = System.Drawing.Color.Silver;
			buttonStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonStyle4.Theme = ButtonTheme.RoundedSmall;
			buttonDeletePicture.Style = buttonStyle4;
			buttonDeletePicture.TabIndex = 31;
			buttonDeletePicture.Text = "Delete Picture";
			//
			// comboBoxState1
			//
			comboBoxState1.Description = null;
			comboBoxState1LeftMark.Style = comboBoxState1LeftMarkStyle;
			comboBoxState1.LeftMark = comboBoxState1LeftMark;
			// The state combo sits in the right column on the city row (y 36). The country combo
			// below sits on the street row (y 12).
			comboBoxState1.Location = new System.Drawing.Point(338, 36);
			comboBoxState1.Name = "comboBoxState1";
			comboBoxState1RightMark.Style = comboBoxState1RightMarkStyle;
			comboBoxState1.RightMark = comboBoxState1RightMark;
			comboBoxState1.Size = new System.Drawing.Size(176, 20);
			comboBoxState1StickyLabel.LabelControl = labelState1;
			comboBoxState1.StickyLabel = comboBoxState1StickyLabel;
			listBoxStyleComboBox2.BackColor = System.Drawing.Color.White;
			listBoxStyleComboBox2.BorderColor = System.Drawing.Color.SteelBlue;
			listBoxStyleComboBox2.FadeColor = System.Drawing.Color.AliceBlue;
			listBoxStyleComboBox2List.ItemStyle = listBoxStyleComboBox2ListItem;
			listBoxStyleComboBox2.ListStyle = listBoxStyleComboBox2List;
			comboBoxState1.Style = listBoxStyleComboBox2;
			// Page tab order goes down the left column first (street 0, city 1, postal code 2) and
			// then down the right column (country 3, state 4).
			comboBoxState1.TabIndex = 4;
			//
			// comboBoxCountry1
			//
			comboBoxCountry1.Description = null;
			comboBoxCountry1LeftMark.Style = comboBoxCountry1LeftMarkStyle;
			comboBoxCountry1.LeftMark = comboBoxCountry1LeftMark;
			comboBoxCountry1.Location = new System.Drawing.Point(338, 12);
			comboBoxCountry1.Name = "comboBoxCountry1";
			comboBoxCountry1RightMark.Style = comboBoxCountry1RightMarkStyle;
			comboBoxCountry1.RightMark = comboBoxCountry1RightMark;
			comboBoxCountry1.Size = new System.Drawing.Size(176, 20);
			comboBoxCountry1StickyLabel.LabelControl = labelCountry1;
			comboBoxCountry1.StickyLabel = comboBoxCountry1StickyLabel;
			// listBoxStyleComboBox1 belongs to comboBoxCountry1, matching the mapping given where
			// the helper objects are created.
			listBoxStyleComboBox1.BackColor = System.Drawing.Color.White;
			listBoxStyleComboBox1.BorderColor = System.Drawing.Color.SteelBlue;
			listBoxStyleComboBox1.FadeColor = System.Drawing.Color.AliceBlue;
			listBoxStyleComboBox1List.ItemStyle = listBoxStyleComboBox1ListItem;
			listBoxStyleComboBox1.ListStyle = listBoxStyleComboBox1List;
			comboBoxCountry1.Style = listBoxStyleComboBox1;
			comboBoxCountry1.TabIndex = 3;
			//
			// editBoxPostalCode1
			//
			editBoxPostalCode1.Description = null;
			editBoxPostalCode1.HintText = "";
			markLeft14.Style = markLeftStyle14;
			editBoxPostalCode1.LeftMark = markLeft14;
			// The postal code box is only 88 wide (80 to 168), which leaves the third row's right
			// column empty.
			editBoxPostalCode1.Location = new System.Drawing.Point(80, 60);
			editBoxPostalCode1.Name = "editBoxPostalCode1";
			markRight14.Style = markRightStyle14;
			editBoxPostalCode1.RightMark = markRight14;
			editBoxPostalCode1.RightToLeft = RightToLeft.No;
			editBoxPostalCode1.Size = new System.Drawing.Size(88, 20);
			stickyLabel14.LabelControl = labelPostalCode1;
			editBoxPostalCode1.StickyLabel = stickyLabel14;
			editBoxStyle14.BackColor = System.Drawing.Color.White;
			editBoxStyle14.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle14.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPostalCode1.Style = editBoxStyle14;
			editBoxPostalCode1.TabIndex = 2;
			//
			// editBoxCity1
			//
			editBoxCity1.Description = null;
			editBoxCity1.HintText = "";
			markLeft15.Style = markLeftStyle15;
			editBoxCity1.LeftMark = markLeft15;
			editBoxCity1.Location = new System.Drawing.Point(80, 36);
			editBoxCity1.Name = "editBoxCity1";
			markRight15.Style = markRightStyle15;
			editBoxCity1.RightMark = markRight15;
			editBoxCity1.RightToLeft = RightToLeft.No;
			editBoxCity1.Size = new System.Drawing.Size(176, 20);
			stickyLabel15.LabelControl = labelCity1;
			editBoxCity1.StickyLabel = stickyLabel15;
			editBoxStyle15.BackColor = System.Drawing.Color.White;
			editBoxStyle15.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle15.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCity1.Style = editBoxStyle15;
			editBoxCity1.TabIndex = 1;
			//
			// editBoxStreet1
			//
			editBoxStreet1.Description = null;
			editBoxStreet1.HintText = "";
			markLeft16.Style = markLeftStyle16;
			editBoxStreet1.LeftMark = markLeft16;
			editBoxStreet1.Location = new System.Drawing.Point(80, 12);
			editBoxStreet1.Name = "editBoxStreet1";
			markRight16.Style = markRightStyle16;
			editBoxStreet1.RightMark = markRight16;
			editBoxStreet1.RightToLeft = RightToLeft.No;
			editBoxStreet1.Size = new System.Drawing.Size(176, 20);
			stickyLabel16.LabelControl = labelStreet1;
			editBoxStreet1.StickyLabel = stickyLabel16;
			editBoxStyle16.BackColor = System.Drawing.Color.White;
			editBoxStyle16.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle16.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxStreet1.Style = editBoxStyle16;
			editBoxStreet1.TabIndex = 0;
			//
			// editBoxStreet2
			//
			editBoxStreet2.Description = null;
			editBoxStreet2.HintText = "";
			markLeft17.Style = markLeftStyle17;
			editBoxStreet2.LeftMark = markLeft17;
			editBoxStreet2.Location = new System.Drawing.Point(80, 12);
			editBoxStreet2.Name = "editBoxStreet2";
			markRight17.Style = markRightStyle17;
			editBoxStreet2.RightMark = markRight17;
			editBoxStreet2.RightToLeft = RightToLeft.No;
			editBoxStreet2.Size = new System.Drawing.Size(176, 20);
			stickyLabel17.LabelControl = labelStreet2;
			editBoxStreet2.StickyLabel = stickyLabel17;
			editBoxStyle17.BackColor = System.Drawing.Color.White;
			editBoxStyle17.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle17.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxStreet2.Style = editBoxStyle17;
			// The second page's tab indexes repeat the first page's (street 0, city 1, postal 2,
			// country 3, state 4), so keyboard order is the same on both pages.
			editBoxStreet2.TabIndex = 0;
			//
			// editBoxPostalCode2
			//
			editBoxPostalCode2.Description = null;
			editBoxPostalCode2.HintText = "";
			markLeft18.Style = markLeftStyle18;
			editBoxPostalCode2.LeftMark = markLeft18;
			editBoxPostalCode2.Location = new System.Drawing.Point(80, 60);
			editBoxPostalCode2.Name = "editBoxPostalCode2";
			markRight18.Style = markRightStyle18;
			editBoxPostalCode2.RightMark = markRight18;
			editBoxPostalCode2.RightToLeft = RightToLeft.No;
			editBoxPostalCode2.Size = new System.Drawing.Size(88, 20);
			stickyLabel18.LabelControl = labelPostalCode2;
			editBoxPostalCode2.StickyLabel = stickyLabel18;
			editBoxStyle18.BackColor = System.Drawing.Color.White;
			editBoxStyle18.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle18.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPostalCode2.Style = editBoxStyle18;
			editBoxPostalCode2.TabIndex = 2;
			//
			// editBoxCity2
			//
			editBoxCity2.Description = null;
			editBoxCity2.HintText = "";
			markLeft19.Style = markLeftStyle19;
			editBoxCity2.LeftMark = markLeft19;
			editBoxCity2.Location = new System.Drawing.Point(80, 36);
			editBoxCity2.Name = "editBoxCity2";
			markRight19.Style = markRightStyle19;
			editBoxCity2.RightMark = markRight19;
			editBoxCity2.RightToLeft = RightToLeft.No;
			editBoxCity2.Size = new System.Drawing.Size(176, 20);
			stickyLabel19.LabelControl = labelCity2;
			editBoxCity2.StickyLabel = stickyLabel19;
			editBoxStyle19.BackColor = System.Drawing.Color.White;
			editBoxStyle19.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxStyle19.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCity2.Style = editBoxStyle19;
			editBoxCity2.TabIndex = 1;
			//
			// comboBoxState2
			//
			comboBoxState2.Description = null;
			markLeft20.Style = markLeftStyle20;
			comboBoxState2.LeftMark = markLeft20;
			comboBoxState2.Location = new System.Drawing.Point(338, 36);
			comboBoxState2.Name = "comboBoxState2";
			markRight20.Style = markRightStyle20;
			comboBoxState2.RightMark = markRight20;
			comboBoxState2.Size = new System.Drawing.Size(176, 20);
			stickyLabel20.LabelControl = labelState2;
			comboBoxState2.StickyLabel = stickyLabel20;
			listBoxStyleComboBox3.BackColor = System.Drawing.Color.White;
			listBoxStyleComboBox3.BorderColor = System.Drawing.Color.SteelBlue;
			listBoxStyleComboBox3.FadeColor = System.Drawing.Color.AliceBlue;
			listBoxStyleComboBox3List.ItemStyle = listBoxStyleComboBox3ListItem;
			listBoxStyleComboBox3.ListStyle = listBoxStyleComboBox3List;
			comboBoxState2.Style = listBoxStyleComboBox3;
			// Same index as comboBoxState1, keeping state last on this page too.
			comboBoxState2.TabIndex = 4;
			//
			// comboBoxCountry2
			//
			comboBoxCountry2.Description = null;
			markLeft21.Style = markLeftStyle21;
			comboBoxCountry2.LeftMark = markLeft21;
			comboBoxCountry2.Location = new System.Drawing.Point(338, 12);
			comboBoxCountry2.Name = "comboBoxCountry2";
			markRight21.Style = markRightStyle21;
			comboBoxCountry2.RightMark = markRight21;
			comboBoxCountry2.Size = new System.Drawing.Size(176, 20);
			stickyLabel21.LabelControl = labelCountry2;
			comboBoxCountry2.StickyLabel = stickyLabel21;
			listBoxStyleComboBox4.BackColor = System.Drawing.Color.White;
			listBoxStyleComboBox4.BorderColor = System.Drawing.Color.SteelBlue;
			listBoxStyleComboBox4.FadeColor = System.Drawing.Color.AliceBlue;
			listBoxStyleComboBox4List.ItemStyle = listBoxStyleComboBox4ListItem;
			listBoxStyleComboBox4.ListStyle = listBoxStyleComboBox4List;
			comboBoxCountry2.Style = listBoxStyleComboBox4;
			// Country comes before state on this page as well, since 3 is lower than 4.
			comboBoxCountry2.TabIndex = 3;

			// Only the root panel is returned. Every component created through the host above has
			// by now been parented somewhere in its tree, whether directly, through the bottom
			// bar, or through the tab control and its pages.
			return containerPanelAssetForm;
		}
	}
}
