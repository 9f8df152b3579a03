/*
 * Builds three contact-entry layouts for a Windows Forms design surface. Each is returned as one
 * ContainerPanel holding captioned edit boxes, two combo boxes, a section heading with a divider
 * and a description box. The IDesignerHost creates every visible control, under a name from
 * FormTemplateFactory.GenerateNewName; style, mark and sticky-label objects are made with new and
 * attached afterwards. The methods share no state, and each call registers a fresh set of
 * components with the host. Positions and tab order are the same in all three layouts; they differ
 * in edit-box borders, caption colors and shapes, or colored edge marks with tooltips.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// These two attributes tell design-time tooling not to offer the class as a toolbox item and
	/// not to show it on the design surface. The class holds only static factory methods and keeps
	/// no fields, so there is nothing to construct or share between calls.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class FormTemplateFactoryUseCase
	{
		public static Control CreateUseCase1Controls(IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
		{
			// Labels
			Label labelState = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			// Each control comes from the host rather than new, so the designer tracks it as a
			// component. The base string goes to FormTemplateFactory.GenerateNewName together with
			// the host and reference service, and the string it returns becomes the component's
			// name. The 'as' cast gives null, not an exception, when the created object is not a
			// Label. The first property assignment on that variable would then throw.
			Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			Label labelAddress1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			Label labelAddress2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			Label labelTelephone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			Label labelWebPage = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			Label labelName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			Label labelEmail = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			Label labelCompany = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			// labelSection1 is the twelfth label and the heading over the whole panel. Unlike the
			// eleven field captions, no sticky label links it to a box.
			Label labelSection1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;

			// ContainerPanel
			ContainerPanel containerPanelContact = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;

			// ComboBox
			ComboBox comboBoxCountryRegion = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox2", designerHost, referenceService)) as ComboBox;
			// The country box is requested under the base name comboBox2 and the state box under
			// comboBox1. Later blocks set their Name properties to these same literal strings, so
			// renaming one here means changing the matching Name assignment as well.
			ComboBox comboBoxState = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService)) as ComboBox;

			// EditBox
			EditBox editBoxTelephone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			// The nine edit boxes below, together with the two combo boxes, make up the eleven
			// input fields. Each of the eleven is later linked to exactly one caption.
			EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			EditBox editBoxEmail = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			EditBox editBoxWebPage = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			EditBox editBoxName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			EditBox editBoxAddress2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			EditBox editBoxCopmany = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			// The variable editBoxCopmany keeps that spelling in all three methods. The base name
			// here and the later Name assignment both use editBoxCompany, so search by the
			// variable when editing its block.
			EditBox editBoxAddress1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;

			// Divider
			Divider dividerSection1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as Divider;
			
			// RichLabel
			RichLabel richLabel1 = designerHost.CreateComponent(typeof(RichLabel), FormTemplateFactory.GenerateNewName("richLabel1", designerHost, referenceService)) as RichLabel;

			// Labels
			LabelStyle labelStyle1 = new LabelStyle();
			// The style objects are made with new, not through the host, and each is attached to
			// exactly one caption below. Their numbers follow the order of the configuration
			// blocks, not the creation order above. In this method labelStyle1 goes to Telephone,
			// 2 to Country, 3 to Name and 11 to Email. The mapping is different in the other two
			// methods.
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
			
			// ContainerPanel
			ContainerPanelStyle containerPanelStyleContact = new ContainerPanelStyle();

			// ComboBox with marks and sticky labels
			Mark comboBoxCountryRegionLeftMark = new Mark();
			// Every combo and edit box gets its own pair of Mark objects, each with its own
			// MarkStyle. In this method no mark property other than Style is set, so every mark
			// keeps the Mark and MarkStyle defaults. The third method is the one that colors marks
			// and makes them visible.
			MarkStyle comboBoxCountryRegionLeftMarkStyle = new MarkStyle();
			Mark comboBoxCountryRegionRightMark = new Mark();
			MarkStyle comboBoxCountryRegionRightMarkStyle = new MarkStyle();
			StickyLabel comboBoxCountryRegionStickyLabel = new StickyLabel();
			ComboBoxStyle comboBoxCountryRegionStyle = new ComboBoxStyle();
			// The combo style is nested three deep. A ComboBoxStyleListItem becomes the ItemStyle
			// of a ComboBoxStyleList, which becomes the ListStyle of a ComboBoxStyle, which
			// becomes the box's Style. None of the three levels gets any other property set in
			// this code, so their defaults decide the combo box's look.
			ComboBoxStyleList comboBoxCountryRegionStyleList = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxCountryRegionStyleListItem = new ComboBoxStyleListItem();
			// The state box gets the same eight helper objects as the country box above. Because
			// each box has its own set, no style, mark or sticky label is shared between two
			// controls.
			Mark comboBoxStateLeftMark = new Mark();
			MarkStyle comboBoxStateLeftMarkStyle = new MarkStyle();
			Mark comboBoxStateRightMark = new Mark();
			MarkStyle comboBoxStateRightMarkStyle = new MarkStyle();
			StickyLabel comboBoxStateStickyLabel = new StickyLabel();
			ComboBoxStyle comboBoxStateStyle = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStateStyleList = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStateStyleListItem = new ComboBoxStyleListItem();

			// EditBoxes with marks and sticky labels
			Mark editBoxTelephoneLeftMark = new Mark();
			// Each edit box gets six helper objects: a left and a right mark, a MarkStyle for
			// each, a StickyLabel that ties the box to its caption, and an EditBoxStyle. Nine edit
			// boxes make 54 such objects, each used by a single control.
			MarkStyle editBoxTelephoneLeftMarkStyle = new MarkStyle();
			Mark editBoxTelephoneRightMark = new Mark();
			MarkStyle editBoxTelephoneRightMarkStyle = new MarkStyle();
			StickyLabel editBoxTelephoneStickyLabel = new StickyLabel();
			EditBoxStyle editBoxTelephoneStyle = new EditBoxStyle();
			
			// These groups are declared in a different order from the edit-box creations above.
			// Each group is tied to its box only by the assignments further down, which refer to
			// both by variable name.
			Mark editBoxEmailLeftMark = new Mark();
			MarkStyle editBoxEmailLeftMarkStyle = new MarkStyle();
			Mark editBoxEmailRightMark = new Mark();
			MarkStyle editBoxEmailRightMarkStyle = new MarkStyle();
			StickyLabel editBoxEmailStickyLabel = new StickyLabel();
			EditBoxStyle editBoxEmailStyle = new EditBoxStyle();

			Mark editBoxCompanyLeftMark = new Mark();
			MarkStyle editBoxCompanyLeftMarkStyle = new MarkStyle();
			Mark editBoxCompanyRightMark = new Mark();
			MarkStyle editBoxCompanyRightMarkStyle = new MarkStyle();
			StickyLabel editBoxCompanyStickyLabel = new StickyLabel();
			EditBoxStyle editBoxCompanyStyle = new EditBoxStyle();

			Mark editBoxCityLeftMark = new Mark();
			MarkStyle editBoxCityLeftMarkStyle = new MarkStyle();
			Mark editBoxCityRightMark = new Mark();
			MarkStyle editBoxCityRightMarkStyle = new MarkStyle();
			StickyLabel editBoxCityStickyLabel = new StickyLabel();
			EditBoxStyle editBoxCityStyle = new EditBoxStyle();

			Mark editBoxWebPageLeftMark = new Mark();
			MarkStyle editBoxWebPageLeftMarkStyle = new MarkStyle();
			Mark editBoxWebPageRightMark = new Mark();
			MarkStyle editBoxWebPageRightMarkStyle = new MarkStyle();
			StickyLabel editBoxWebPageStickyLabel = new StickyLabel();
			EditBoxStyle editBoxWebPageStyle = new EditBoxStyle();

			Mark editBoxNameLeftMark = new Mark();
			MarkStyle editBoxNameLeftMarkStyle = new MarkStyle();
			Mark editBoxNameRightMark = new Mark();
			MarkStyle editBoxNameRightMarkStyle = new MarkStyle();
			StickyLabel editBoxNameStickyLabel = new StickyLabel();
			EditBoxStyle editBoxNameStyle = new EditBoxStyle();

			Mark editBoxAddress2LeftMark = new Mark();
			MarkStyle editBoxAddress2LeftMarkStyle = new MarkStyle();
			Mark editBoxAddress2RightMark = new Mark();
			MarkStyle editBoxAddress2RightMarkStyle = new MarkStyle();
			StickyLabel editBoxAddress2StickyLabel = new StickyLabel();
			EditBoxStyle editBoxAddress2Style = new EditBoxStyle();

			Mark editBoxPostalCodeLeftMark = new Mark();
			MarkStyle editBoxPostalCodeLeftMarkStyle = new MarkStyle();
			Mark editBoxPostalCodeRightMark = new Mark();
			MarkStyle editBoxPostalCodeRightMarkStyle = new MarkStyle();
			StickyLabel editBoxPostalCodeStickyLabel = new StickyLabel();
			EditBoxStyle editBoxPostalCodeStyle = new EditBoxStyle();

			Mark editBoxAddress1LeftMark = new Mark();
			MarkStyle editBoxAddress1LeftMarkStyle = new MarkStyle();
			Mark editBoxAddress1RightMark = new Mark();
			MarkStyle editBoxAddress1RightMarkStyle = new MarkStyle();
			StickyLabel editBoxAddress1StickyLabel = new StickyLabel();
			EditBoxStyle editBoxAddress1Style = new EditBoxStyle();
			
			// RichLabel
			RichLabelStyle richLabelStyle1 = new RichLabelStyle();

			// Divider
			DividerStyle dividerStyleSection1 = new DividerStyle();

			// Labels
			LabelStyle labelStyleSection1 = new LabelStyle();

			// 
			// labelTelephone
			// 
			labelTelephone.BackColor = System.Drawing.Color.Transparent;
			// Every field caption uses the same pattern: transparent background, DimGray or Gray
			// text, a fixed size, its own LabelStyle and TabStop off. This label spans x 10 to 218
			// and y 194 to 235. It encloses the telephone box at x 12 to 216 and y 212 to 232,
			// leaving 2 px on each side, 3 px below and 18 px above for the caption text.
			labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Location = new System.Drawing.Point(10, 194);
			// Name is set to the literal base string used at creation. If GenerateNewName returned
			// a different string, this assignment replaces it. The same holds for every Name
			// assignment in the three methods.
			labelTelephone.Name = "labelTelephone";
			labelTelephone.Size = new System.Drawing.Size(208, 41);
			// The same ForeColor goes on the control and on its style, so both carry DimGray. Each
			// style also gets its own newly built 8.25 point Microsoft Sans Serif Font, so no Font
			// instance is shared between controls in any of the methods.
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Style = labelStyle1;
			// TabStop false keeps keyboard focus off the caption. Its TabIndex of 16 only orders
			// it among its siblings and does not place it in the sequence that runs through the
			// input boxes.
			labelTelephone.TabIndex = 16;
			labelTelephone.TabStop = false;
			labelTelephone.Text = "Telephone Number:";

			// 
			// labelCountry
			// 
			labelCountry.BackColor = System.Drawing.Color.Transparent;
			labelCountry.ForeColor = System.Drawing.Color.DimGray;
			// Right-column captions start at x 230 and are 212 wide, four pixels wider than the
			// left column's 208. Right-column boxes are likewise 208 wide against 204 on the left.
			// Both columns keep the 2 px margin around each box.
			labelCountry.Location = new System.Drawing.Point(230, 194);
			labelCountry.Name = "labelCountry";
			// The Country and State captions are 39 high instead of 41, so they end at y 233 and
			// 189. That is one pixel below the bottoms of their combo boxes, at 232 and 188.
			labelCountry.Size = new System.Drawing.Size(212, 39);
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle2.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Style = labelStyle2;
			labelCountry.TabIndex = 22;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country/Region:";

			// 
			// labelName
			// 
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			// Caption rows start at y 18 and step by 44: 18, 62, 106, 150 and 194. Each box sits
			// 18 px below the top of its caption (36, 80, 124, 168, 212), so moving a row means
			// shifting caption and box by the same amount.
			labelName.Location = new System.Drawing.Point(10, 18);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(208, 41);
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle3.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = labelStyle3;
			labelName.TabIndex = 4;
			labelName.TabStop = false;
			labelName.Text = "Name:";

			// 
			// labelAddress2
			// 
			labelAddress2.BackColor = System.Drawing.Color.Transparent;
			labelAddress2.ForeColor = System.Drawing.Color.Gray;
			labelAddress2.Location = new System.Drawing.Point(230, 62);
			labelAddress2.Name = "labelAddress2";
			labelAddress2.Size = new System.Drawing.Size(212, 41);
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle4.ForeColor = System.Drawing.Color.Gray;
			labelAddress2.Style = labelStyle4;
			labelAddress2.TabIndex = 18;
			labelAddress2.TabStop = false;
			labelAddress2.Text = "Address Line 2:";

			// 
			// labelCity
			// 
			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Location = new System.Drawing.Point(230, 106);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(212, 41);
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle5.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Style = labelStyle5;
			labelCity.TabIndex = 19;
			labelCity.TabStop = false;
			labelCity.Text = "City:";

			// 
			// labelPostalCode
			// 
			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode.ForeColor = System.Drawing.Color.DimGray;
			// The postal code caption shares the fourth row with State. State spans x 230 to 362
			// and this caption 366 to 442, leaving a 4 px gap. 442 is also the right edge of the
			// full-width right-column captions (230 + 212).
			labelPostalCode.Location = new System.Drawing.Point(366, 150);
			labelPostalCode.Name = "labelPostalCode";
			labelPostalCode.Size = new System.Drawing.Size(76, 41);
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle6.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Style = labelStyle6;
			labelPostalCode.TabIndex = 20;
			labelPostalCode.TabStop = false;
			// This is the only caption text with a trailing space, and all three methods keep it
			// the same way.
			labelPostalCode.Text = "Postal Code: ";

			// 
			// labelState
			// 
			labelState.BackColor = System.Drawing.Color.Transparent;
			labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Location = new System.Drawing.Point(230, 150);
			labelState.Name = "labelState";
			// State is 132 wide, ending at 362, so it leaves room for the postal caption in the
			// same row. Its combo box is four pixels narrower, at 128.
			labelState.Size = new System.Drawing.Size(132, 39);
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle7.ForeColor = System.Drawing.Color.DimGray;
			labelState.Style = labelStyle7;
			labelState.TabIndex = 21;
			labelState.TabStop = false;
			labelState.Text = "State/Province:";

			// 
			// labelCompany
			// 
			labelCompany.BackColor = System.Drawing.Color.Transparent;
			labelCompany.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Location = new System.Drawing.Point(10, 62);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new System.Drawing.Size(208, 41);
			labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle8.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Style = labelStyle8;
			labelCompany.TabIndex = 14;
			labelCompany.TabStop = false;
			labelCompany.Text = "Company:";

			// 
			// labelWebPage
			// 
			labelWebPage.BackColor = System.Drawing.Color.Transparent;
			labelWebPage.ForeColor = System.Drawing.Color.Gray;
			labelWebPage.Location = new System.Drawing.Point(10, 106);
			labelWebPage.Name = "labelWebPage";
			labelWebPage.Size = new System.Drawing.Size(208, 41);
			labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle9.ForeColor = System.Drawing.Color.Gray;
			labelWebPage.Style = labelStyle9;
			labelWebPage.TabIndex = 24;
			labelWebPage.TabStop = false;
			labelWebPage.Text = "Web Page Address:";

			// 
			// labelAddress1
			// 
			labelAddress1.BackColor = System.Drawing.Color.Transparent;
			labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Location = new System.Drawing.Point(230, 18);
			labelAddress1.Name = "labelAddress1";
			labelAddress1.Size = new System.Drawing.Size(212, 41);
			labelStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle10.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Style = labelStyle10;
			labelAddress1.TabIndex = 17;
			labelAddress1.TabStop = false;
			labelAddress1.Text = "Address Line 1:";

			// 
			// labelEmail
			// 
			labelEmail.BackColor = System.Drawing.Color.Transparent;
			labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Location = new System.Drawing.Point(10, 150);
			labelEmail.Name = "labelEmail";
			labelEmail.Size = new System.Drawing.Size(208, 41);
			labelStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle11.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Style = labelStyle11;
			labelEmail.TabIndex = 15;
			labelEmail.TabStop = false;
			labelEmail.Text = "E-mail Address:";

			//
			// containerPanelContact
			// 
			containerPanelContact.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Controls are added boxes first and captions last. In Windows Forms the first control
			// in a Controls collection is at the top of the z-order, so every box sits above the
			// larger caption rectangle that surrounds it. Adding a caption before its box could
			// let the caption cover the box.
			containerPanelContact.Controls.Add(comboBoxState);
			containerPanelContact.Controls.Add(editBoxPostalCode);
			containerPanelContact.Controls.Add(editBoxAddress1);
			containerPanelContact.Controls.Add(editBoxAddress2);
			containerPanelContact.Controls.Add(editBoxCity);
			containerPanelContact.Controls.Add(comboBoxCountryRegion);
			containerPanelContact.Controls.Add(editBoxTelephone);
			containerPanelContact.Controls.Add(editBoxWebPage);
			containerPanelContact.Controls.Add(editBoxName);
			containerPanelContact.Controls.Add(editBoxEmail);
			containerPanelContact.Controls.Add(editBoxCopmany);
			// richLabel1 is added between the boxes and the captions, so it also sits above every
			// caption. It overlaps none of them: the captions end at y 235 and it starts at 248.
			containerPanelContact.Controls.Add(richLabel1);
			containerPanelContact.Controls.Add(labelCompany);
			containerPanelContact.Controls.Add(labelEmail);
			containerPanelContact.Controls.Add(labelName);
			containerPanelContact.Controls.Add(labelWebPage);
			containerPanelContact.Controls.Add(labelTelephone);
			containerPanelContact.Controls.Add(labelCountry);
			containerPanelContact.Controls.Add(labelCity);
			containerPanelContact.Controls.Add(labelAddress2);
			containerPanelContact.Controls.Add(labelAddress1);
			containerPanelContact.Controls.Add(labelPostalCode);
			containerPanelContact.Controls.Add(dividerSection1);
			containerPanelContact.Controls.Add(labelSection1);
			containerPanelContact.Controls.Add(labelState);
			// The panel sits at (12, 16) in whatever parent the caller adds it to. Its 452 x 340
			// size leaves a 12 px margin on two sides. On the right, the right-column boxes, the
			// divider and the description box all end at x 440. At the bottom, the description box
			// ends at y 328.
			containerPanelContact.Location = new System.Drawing.Point(12, 16);
			containerPanelContact.Name = "containerPanelContact";
			containerPanelContact.Size = new System.Drawing.Size(452, 340);
			// The panel gets all four edges from the Border flags combined with bitwise OR at the
			// top of this block. Its style object has no properties set, so everything else comes
			// from ContainerPanelStyle defaults.
			containerPanelContact.Style = containerPanelStyleContact;
			// TabIndex 3 orders the panel among the children of its future parent. The box indices
			// 0 to 10 are counted separately, inside the panel.
			containerPanelContact.TabIndex = 3;

			// 
			// comboBoxState
			// 
			comboBoxState.Description = null;
			// Each mark gets its MarkStyle before the mark is attached, and the sticky label is
			// filled in before it is attached, so every helper is fully set up when the box
			// receives it. Combo sticky labels get Alignment, Border and LabelControl but no Size,
			// unlike the edit-box ones.
			comboBoxStateLeftMark.Style = comboBoxStateLeftMarkStyle;
			comboBoxState.LeftMark = comboBoxStateLeftMark;
			comboBoxState.Location = new System.Drawing.Point(232, 168);
			comboBoxState.Name = "comboBox1";
			comboBoxStateRightMark.Style = comboBoxStateRightMarkStyle;
			comboBoxState.RightMark = comboBoxStateRightMark;
			// The state box runs from x 232 to 360, leaving 8 px before the postal code box at
			// 368. That box is 72 wide and ends at 440 like the other right-column boxes.
			comboBoxState.Size = new System.Drawing.Size(128, 20);
			comboBoxStateStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxStateStickyLabel.Border = true;
			// LabelControl ties the State caption to this box. Each of the eleven sticky labels
			// points at a different caption, and no caption is used twice.
			comboBoxStateStickyLabel.LabelControl = labelState;
			comboBoxState.StickyLabel = comboBoxStateStickyLabel;
			comboBoxStateStyleList.ItemStyle = comboBoxStateStyleListItem;
			comboBoxStateStyle.ListStyle = comboBoxStateStyleList;
			comboBoxState.Style = comboBoxStateStyle;
			comboBoxState.TabIndex = 8;

			// 
			// editBoxPostalCode
			// 
			editBoxPostalCode.Description = null;
			editBoxPostalCode.HintText = "";
			editBoxPostalCodeLeftMark.Style = editBoxPostalCodeLeftMarkStyle;
			editBoxPostalCode.LeftMark = editBoxPostalCodeLeftMark;
			editBoxPostalCode.Location = new System.Drawing.Point(368, 168);
			editBoxPostalCode.Name = "editBoxPostalCode";
			editBoxPostalCodeRightMark.Style = editBoxPostalCodeRightMarkStyle;
			editBoxPostalCode.RightMark = editBoxPostalCodeRightMark;
			editBoxPostalCode.Size = new System.Drawing.Size(72, 20);
			editBoxPostalCodeStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxPostalCodeStickyLabel.Border = true;
			editBoxPostalCodeStickyLabel.LabelControl = labelPostalCode;
			// The sticky label's Size matches the caption width: 76 here for the postal code
			// caption. In this method it is 208 for left-column and 212 for right-column edit-box
			// captions.
			editBoxPostalCodeStickyLabel.Size = 76;
			editBoxPostalCode.StickyLabel = editBoxPostalCodeStickyLabel;
			// In this method the edit-box styles get only a Font, except on the four boxes whose
			// border is varied. Postal Code keeps the default border, which sets off the dotted,
			// double and red ones.
			editBoxPostalCodeStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPostalCode.Style = editBoxPostalCodeStyle;
			editBoxPostalCode.TabIndex = 9;

			// 
			// editBoxAddress1
			// 
			editBoxAddress1.Description = null;
			editBoxAddress1.HintText = "";
			editBoxAddress1LeftMark.Style = editBoxAddress1LeftMarkStyle;
			editBoxAddress1.LeftMark = editBoxAddress1LeftMark;
			editBoxAddress1.Location = new System.Drawing.Point(232, 36);
			editBoxAddress1.Name = "editBoxAddress1";
			editBoxAddress1RightMark.Style = editBoxAddress1RightMarkStyle;
			editBoxAddress1.RightMark = editBoxAddress1RightMark;
			editBoxAddress1.Size = new System.Drawing.Size(208, 20);
			editBoxAddress1StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxAddress1StickyLabel.Border = true;
			editBoxAddress1StickyLabel.LabelControl = labelAddress1;
			editBoxAddress1StickyLabel.Size = 212;
			editBoxAddress1.StickyLabel = editBoxAddress1StickyLabel;
			editBoxAddress1Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress1.Style = editBoxAddress1Style;
			editBoxAddress1.TabIndex = 5;

			// 
			// editBoxAddress2
			// 
			editBoxAddress2.Description = null;
			editBoxAddress2.HintText = "";
			editBoxAddress2LeftMark.Style = editBoxAddress2LeftMarkStyle;
			editBoxAddress2.LeftMark = editBoxAddress2LeftMark;
			editBoxAddress2.Location = new System.Drawing.Point(232, 80);
			editBoxAddress2.Name = "editBoxAddress2";
			editBoxAddress2RightMark.Style = editBoxAddress2RightMarkStyle;
			editBoxAddress2.RightMark = editBoxAddress2RightMark;
			editBoxAddress2.Size = new System.Drawing.Size(208, 20);
			editBoxAddress2StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxAddress2StickyLabel.Border = true;
			editBoxAddress2StickyLabel.LabelControl = labelAddress2;
			editBoxAddress2StickyLabel.Size = 212;
			editBoxAddress2.StickyLabel = editBoxAddress2StickyLabel;
			// Dot is one of the border kinds named in the description text. This box and Web Page
			// are the two set to Dot here, and both have Gray captions.
			editBoxAddress2Style.BorderStyle = BorderStyle.Dot;
			editBoxAddress2Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress2.Style = editBoxAddress2Style;
			editBoxAddress2.TabIndex = 6;

			// 
			// editBoxCity
			// 
			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			editBoxCityLeftMark.Style = editBoxCityLeftMarkStyle;
			editBoxCity.LeftMark = editBoxCityLeftMark;
			editBoxCity.Location = new System.Drawing.Point(232, 124);
			editBoxCity.Name = "editBoxCity";
			editBoxCityRightMark.Style = editBoxCityRightMarkStyle;
			editBoxCity.RightMark = editBoxCityRightMark;
			editBoxCity.Size = new System.Drawing.Size(208, 20);
			editBoxCityStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCityStickyLabel.Border = true;
			editBoxCityStickyLabel.LabelControl = labelCity;
			editBoxCityStickyLabel.Size = 212;
			editBoxCity.StickyLabel = editBoxCityStickyLabel;
			editBoxCityStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCity.Style = editBoxCityStyle;
			editBoxCity.TabIndex = 7;
			
			// 
			// comboBoxCountryRegion
			// 
			comboBoxCountryRegion.Description = null;
			comboBoxCountryRegionLeftMark.Style = comboBoxCountryRegionLeftMarkStyle;
			comboBoxCountryRegion.LeftMark = comboBoxCountryRegionLeftMark;
			comboBoxCountryRegion.Location = new System.Drawing.Point(232, 212);
			comboBoxCountryRegion.Name = "comboBox2";
			comboBoxCountryRegionRightMark.Style = comboBoxCountryRegionRightMarkStyle;
			comboBoxCountryRegion.RightMark = comboBoxCountryRegionRightMark;
			comboBoxCountryRegion.Size = new System.Drawing.Size(208, 20);
			comboBoxCountryRegionStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxCountryRegionStickyLabel.Border = true;
			comboBoxCountryRegionStickyLabel.LabelControl = labelCountry;
			comboBoxCountryRegion.StickyLabel = comboBoxCountryRegionStickyLabel;
			comboBoxCountryRegionStyleList.ItemStyle = comboBoxCountryRegionStyleListItem;
			comboBoxCountryRegionStyle.ListStyle = comboBoxCountryRegionStyleList;
			comboBoxCountryRegion.Style = comboBoxCountryRegionStyle;
			comboBoxCountryRegion.TabIndex = 10;

			// 
			// editBoxTelephone
			// 
			editBoxTelephone.Description = null;
			editBoxTelephone.HintText = "";
			editBoxTelephoneLeftMark.Style = editBoxTelephoneLeftMarkStyle;
			editBoxTelephone.LeftMark = editBoxTelephoneLeftMark;
			editBoxTelephone.Location = new System.Drawing.Point(12, 212);
			// The mask and the initial Text below have the same layout. The Text is the mask with
			// each 9 and 0 replaced by an underscore, so "(999) 000-0000" starts out as "(___)
			// ___-____".
			editBoxTelephone.Mask = "(999) 000-0000";
			// 14 counts the whole masked string: one parenthesis, three characters, a parenthesis,
			// a space, three characters, a hyphen and four characters, 1 + 3 + 1 + 1 + 3 + 1 + 4 =
			// 14. It matches the length of both the mask and the starting Text.
			editBoxTelephone.MaxLength = 14;
			editBoxTelephone.Name = "editBoxTelephone";
			editBoxTelephoneRightMark.Style = editBoxTelephoneRightMarkStyle;
			editBoxTelephone.RightMark = editBoxTelephoneRightMark;
			editBoxTelephone.Size = new System.Drawing.Size(204, 20);
			editBoxTelephoneStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephoneStickyLabel.Border = true;
			editBoxTelephoneStickyLabel.LabelControl = labelTelephone;
			editBoxTelephoneStickyLabel.Size = 208;
			editBoxTelephone.StickyLabel = editBoxTelephoneStickyLabel;
			// Telephone is the only box here with a red BorderColor, matching the description's
			// use of a red border for wrongly entered data. Its BorderStyle is left unset, so only
			// the color differs from a plain box.
			editBoxTelephoneStyle.BorderColor = System.Drawing.Color.Red;
			editBoxTelephoneStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxTelephone.Style = editBoxTelephoneStyle;
			editBoxTelephone.TabIndex = 4;
			// The same Mask, MaxLength and Text trio appears in all three methods, so a change to
			// the telephone format has to be made three times.
			editBoxTelephone.Text = "(___) ___-____";

			// 
			// editBoxWebPage
			// 
			editBoxWebPage.Description = null;
			editBoxWebPage.HintText = "";
			editBoxWebPageLeftMark.Style = editBoxWebPageLeftMarkStyle;
			editBoxWebPage.LeftMark = editBoxWebPageLeftMark;
			editBoxWebPage.Location = new System.Drawing.Point(12, 124);
			editBoxWebPage.Name = "editBoxWebPage";
			editBoxWebPageRightMark.Style = editBoxWebPageRightMarkStyle;
			editBoxWebPage.RightMark = editBoxWebPageRightMark;
			editBoxWebPage.Size = new System.Drawing.Size(204, 20);
			editBoxWebPageStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxWebPageStickyLabel.Border = true;
			editBoxWebPageStickyLabel.LabelControl = labelWebPage;
			editBoxWebPageStickyLabel.Size = 208;
			editBoxWebPage.StickyLabel = editBoxWebPageStickyLabel;
			editBoxWebPageStyle.BorderStyle = BorderStyle.Dot;
			editBoxWebPageStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxWebPage.Style = editBoxWebPageStyle;
			editBoxWebPage.TabIndex = 2;

			// 
			// editBoxName
			// 
			editBoxName.Description = null;
			editBoxName.HintText = "";
			editBoxNameLeftMark.Style = editBoxNameLeftMarkStyle;
			editBoxName.LeftMark = editBoxNameLeftMark;
			editBoxName.Location = new System.Drawing.Point(12, 36);
			editBoxName.Name = "editBoxName";
			editBoxNameRightMark.Style = editBoxNameRightMarkStyle;
			editBoxName.RightMark = editBoxNameRightMark;
			editBoxName.Size = new System.Drawing.Size(204, 20);
			editBoxNameStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxNameStickyLabel.Border = true;
			editBoxNameStickyLabel.LabelControl = labelName;
			editBoxNameStickyLabel.Size = 208;
			editBoxName.StickyLabel = editBoxNameStickyLabel;
			// Name is the only box given a Double border, drawn in Black. The description text
			// presents the double border as the way to flag important information.
			editBoxNameStyle.BorderColor = System.Drawing.Color.Black;
			editBoxNameStyle.BorderStyle = BorderStyle.Double;
			editBoxNameStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxName.Style = editBoxNameStyle;
			// TabIndex 0 makes Name the first box in the panel's tab order.
			editBoxName.TabIndex = 0;

			// 
			// editBoxEmail
			// 
			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			editBoxEmailLeftMark.Style = editBoxEmailLeftMarkStyle;
			editBoxEmail.LeftMark = editBoxEmailLeftMark;
			editBoxEmail.Location = new System.Drawing.Point(12, 168);
			// Email sets MaxLength to 0 and Telephone sets it to 14; the other boxes leave it at
			// the EditBox default. EditBox decides how a limit of 0 is treated.
			editBoxEmail.MaxLength = 0;
			editBoxEmail.Name = "editBoxEmail";
			editBoxEmailRightMark.Style = editBoxEmailRightMarkStyle;
			editBoxEmail.RightMark = editBoxEmailRightMark;
			editBoxEmail.Size = new System.Drawing.Size(204, 20);
			editBoxEmailStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxEmailStickyLabel.Border = true;
			editBoxEmailStickyLabel.LabelControl = labelEmail;
			editBoxEmailStickyLabel.Size = 208;
			editBoxEmail.StickyLabel = editBoxEmailStickyLabel;
			editBoxEmailStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxEmail.Style = editBoxEmailStyle;
			editBoxEmail.TabIndex = 3;

			// 
			// editBoxCompany
			// 
			editBoxCopmany.Description = null;
			editBoxCopmany.HintText = "";
			editBoxCompanyLeftMark.Style = editBoxCompanyLeftMarkStyle;
			editBoxCopmany.LeftMark = editBoxCompanyLeftMark;
			editBoxCopmany.Location = new System.Drawing.Point(12, 80);
			editBoxCopmany.Name = "editBoxCompany";
			editBoxCompanyRightMark.Style = editBoxCompanyRightMarkStyle;
			editBoxCopmany.RightMark = editBoxCompanyRightMark;
			editBoxCopmany.Size = new System.Drawing.Size(204, 20);
			editBoxCompanyStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCompanyStickyLabel.Border = true;
			editBoxCompanyStickyLabel.LabelControl = labelCompany;
			editBoxCompanyStickyLabel.Size = 208;
			editBoxCopmany.StickyLabel = editBoxCompanyStickyLabel;
			editBoxCompanyStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCopmany.Style = editBoxCompanyStyle;
			editBoxCopmany.TabIndex = 1;

			// 
			// richLabel1
			// 
			richLabel1.Location = new System.Drawing.Point(12, 248);
			// The description box spans the full content width, x 12 to 440, below the last row.
			// It is 80 high here against 68 in the other two methods, which is why this panel is
			// 340 high instead of 328.
			richLabel1.Name = "richLabel1";
			richLabel1.Size = new System.Drawing.Size(428, 80);
			richLabelStyle1.BackColor = System.Drawing.Color.PaleGoldenrod;
			richLabelStyle1.BorderColor = System.Drawing.Color.DarkKhaki;
			richLabelStyle1.BorderStyle = BorderStyle.Solid;
			richLabelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// All three description boxes share this look: PaleGoldenrod fill, a solid DarkKhaki
			// border and a Rounded shape, each set on its own RichLabelStyle.
			richLabelStyle1.Shape = Shape.Rounded;
			richLabel1.Style = richLabelStyle1;
			richLabel1.TabIndex = 26;
			// The text is joined from literals at compile time, and \r\n ends the heading line.
			// The '#' sequences are not processed here; they are part of the string RichLabel
			// receives. Keep every sequence exactly as written when editing the wording.
			richLabel1.Text = "#B+Description:#B-\r\n" +
				"ObriRex #CC04000EditBoxes#C000000 supports several types of colored borders. " +
				"You can choose from - #CC04000None,#C000000 #CC04000Solid,#C000000 #CC04000Dot#C000000 and #CC04000Double#C000000 borders. " +
				"Different types of borders can be used to highlight some of the EditBoxes on the form. " +
				"Double border is perfect to notify about important information, red border to highlight wrongly entered data and dotted border for optional values.";

			// 
			// dividerSection1
			// 
			dividerSection1.Location = new System.Drawing.Point(56, 8);
			// The divider starts at x 56, 3 px right of the heading's right edge at 53 (4 + 49).
			// Its 384 width ends at 440, the same right edge as the right-column boxes and the
			// description box. Its style object has no properties set.
			dividerSection1.Name = "dividerSection1";
			dividerSection1.Size = new System.Drawing.Size(384, 8);
			dividerSection1.Style = dividerStyleSection1;
			dividerSection1.TabIndex = 1;
			// TabStop false keeps focus off the divider even though it has a TabIndex.
			dividerSection1.TabStop = false;

			// 
			// labelSection1
			// 
			labelSection1.AutoSize = true;
			// The heading is the only bold label. Its style Font adds FontStyle.Bold with
			// GraphicsUnit.Point, and both the control and its style carry RoyalBlue.
			labelSection1.BackColor = System.Drawing.Color.Transparent;
			labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Location = new System.Drawing.Point(4, 4);
			labelSection1.Name = "labelSection1";
			labelSection1.Size = new System.Drawing.Size(49, 19);
			labelStyleSection1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
			labelStyleSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Style = labelStyleSection1;
			// TabIndex 0 matches the Name box's index, but TabStop false keeps focus from stopping
			// on the heading.
			labelSection1.TabIndex = 0;
			labelSection1.TabStop = false;
			labelSection1.Text = "Contact";

			// Only the panel is returned, and the caller has to add it to a parent control for it
			// to appear. All children are reachable through its Controls collection, and every
			// component created above stays registered with the host.
			return containerPanelContact;
		}

		/// <summary>
		/// Builds the layout that shows caption styling. Postal Code gets a red Vista-shaped
		/// caption with white text, Email a red dotted border with Vista shape, and Company a
		/// filled background with black text. Every edit-box style here carries only a Font.
		/// Geometry and tab order match the first method except for a shorter description box and
		/// panel. The combo boxes are created under the base names comboBoxState and
		/// comboBoxCountry.
		/// </summary>
		public static Control CreateUseCase2Controls(IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
		{
			// Labels
			Label labelState = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			// The label creations repeat the first method's base names, so GenerateNewName
			// receives identical strings. Calling both methods on one host therefore asks for each
			// name twice.
			Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			Label labelAddress1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			Label labelAddress2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			Label labelTelephone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			Label labelWebPage = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			Label labelName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			Label labelEmail = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			Label labelCompany = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			// The heading label again gets its own base name and later its own bold RoyalBlue
			// style.
			Label labelSection1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;

			// ContainerPanel
			ContainerPanel containerPanelContact = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;

			// ComboBox
			ComboBox comboBoxState = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
			// State is created before Country here, the reverse of the first method, and both use
			// descriptive base names. The later Name assignments repeat these strings.
			ComboBox comboBoxCountryRegion = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;

			// EditBox
			EditBox editBoxTelephone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			EditBox editBoxEmail = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			EditBox editBoxWebPage = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			EditBox editBoxName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			EditBox editBoxAddress2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			EditBox editBoxCopmany = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			EditBox editBoxAddress1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;

			// Divider
			Divider dividerSection1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as Divider;
			
			// RichLabel
			RichLabel richLabel1 = designerHost.CreateComponent(typeof(RichLabel), FormTemplateFactory.GenerateNewName("richLabel1", designerHost, referenceService)) as RichLabel;

			// Labels
			LabelStyle labelStyle1 = new LabelStyle();
			// The style numbers again follow the configuration blocks. labelStyle1 is State, 2 is
			// Postal Code, 10 is Email and 11 is Company, so the varied styles are 2, 10 and 11.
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

			// ContainerPanel
			ContainerPanelStyle containerPanelStyleContact = new ContainerPanelStyle();

			// ComboBox with marks and sticky labels
			Mark comboBoxStateLeftMark = new Mark();
			// Each combo box gets the same eight-object set as in the first method, declared here
			// with state first.
			MarkStyle comboBoxStateLeftMarkStyle = new MarkStyle();
			Mark comboBoxStateRightMark = new Mark();
			MarkStyle comboBoxStateRightMarkStyle = new MarkStyle();
			StickyLabel comboBoxStateStickyLabel = new StickyLabel();
			ComboBoxStyle comboBoxStateStyle = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStateStyleList = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStateStyleListItem = new ComboBoxStyleListItem();
			Mark comboBoxCountryRegionLeftMark = new Mark();
			MarkStyle comboBoxCountryRegionLeftMarkStyle = new MarkStyle();
			Mark comboBoxCountryRegionRightMark = new Mark();
			MarkStyle comboBoxCountryRegionRightMarkStyle = new MarkStyle();
			StickyLabel comboBoxCountryRegionStickyLabel = new StickyLabel();
			ComboBoxStyle comboBoxCountryRegionStyle = new ComboBoxStyle();
			ComboBoxStyleList comboBoxCountryRegionStyleList = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxCountryRegionStyleListItem = new ComboBoxStyleListItem();

			// EditBoxes with marks and sticky labels
			Mark editBoxTelephoneLeftMark = new Mark();
			// The nine edit-box groups mirror the first method's, six objects per box. No mark in
			// this method gets any property other than Style.
			MarkStyle editBoxTelephoneLeftMarkStyle = new MarkStyle();
			Mark editBoxTelephoneRightMark = new Mark();
			MarkStyle editBoxTelephoneRightMarkStyle = new MarkStyle();
			StickyLabel editBoxTelephoneStickyLabel = new StickyLabel();
			EditBoxStyle editBoxTelephoneStyle = new EditBoxStyle();

			Mark editBoxPostalCodeLeftMark = new Mark();
			MarkStyle editBoxPostalCodeLeftMarkStyle = new MarkStyle();
			Mark editBoxPostalCodeRightMark = new Mark();
			MarkStyle editBoxPostalCodeRightMarkStyle = new MarkStyle();
			StickyLabel editBoxPostalCodeStickyLabel = new StickyLabel();
			EditBoxStyle editBoxPostalCodeStyle = new EditBoxStyle();
			
			Mark editBoxEmailLeftMark = new Mark();
			MarkStyle editBoxEmailLeftMarkStyle = new MarkStyle();
			Mark editBoxEmailRightMark = new Mark();
			MarkStyle editBoxEmailRightMarkStyle = new MarkStyle();
			StickyLabel editBoxEmailStickyLabel = new StickyLabel();
			EditBoxStyle editBoxEmailStyle = new EditBoxStyle();

			Mark editBoxCityLeftMark = new Mark();
			MarkStyle editBoxCityLeftMarkStyle = new MarkStyle();
			Mark editBoxCityRightMark = new Mark();
			MarkStyle editBoxCityRightMarkStyle = new MarkStyle();
			StickyLabel editBoxCityStickyLabel = new StickyLabel();
			EditBoxStyle editBoxCityStyle = new EditBoxStyle();

			Mark editBoxWebPageLeftMark = new Mark();
			MarkStyle editBoxWebPageLeftMarkStyle = new MarkStyle();
			Mark editBoxWebPageRightMark = new Mark();
			MarkStyle editBoxWebPageRightMarkStyle = new MarkStyle();
			StickyLabel editBoxWebPageStickyLabel = new StickyLabel();
			EditBoxStyle editBoxWebPageStyle = new EditBoxStyle();

			Mark editBoxNameLeftMark = new Mark();
			MarkStyle editBoxNameLeftMarkStyle = new MarkStyle();
			Mark editBoxNameRightMark = new Mark();
			MarkStyle editBoxNameRightMarkStyle = new MarkStyle();
			StickyLabel editBoxNameStickyLabel = new StickyLabel();
			EditBoxStyle editBoxNameStyle = new EditBoxStyle();

			Mark editBoxAddress2LeftMark = new Mark();
			MarkStyle editBoxAddress2LeftMarkStyle = new MarkStyle();
			Mark editBoxAddress2RightMark = new Mark();
			MarkStyle editBoxAddress2RightMarkStyle = new MarkStyle();
			StickyLabel editBoxAddress2StickyLabel = new StickyLabel();
			EditBoxStyle editBoxAddress2Style = new EditBoxStyle();

			Mark editBoxCompanyLeftMark = new Mark();
			MarkStyle editBoxCompanyLeftMarkStyle = new MarkStyle();
			Mark editBoxCompanyRightMark = new Mark();
			MarkStyle editBoxCompanyRightMarkStyle = new MarkStyle();
			StickyLabel editBoxCompanyStickyLabel = new StickyLabel();
			EditBoxStyle editBoxCompanyStyle = new EditBoxStyle();

			Mark editBoxAddress1LeftMark = new Mark();
			MarkStyle editBoxAddress1LeftMarkStyle = new MarkStyle();
			Mark editBoxAddress1RightMark = new Mark();
			MarkStyle editBoxAddress1RightMarkStyle = new MarkStyle();
			StickyLabel editBoxAddress1StickyLabel = new StickyLabel();
			EditBoxStyle editBoxAddress1Style = new EditBoxStyle();
			
			// RichLabel
			RichLabelStyle richLabelStyle1 = new RichLabelStyle();

			// Divider
			DividerStyle dividerStyleSection1 = new DividerStyle();

			// Labels
			LabelStyle labelStyleSection1 = new LabelStyle();

			// 
			// labelState
			// 
			labelState.BackColor = System.Drawing.Color.Transparent;
			labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Location = new System.Drawing.Point(230, 150);
			labelState.Name = "labelState";
			labelState.Size = new System.Drawing.Size(132, 39);
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.ForeColor = System.Drawing.Color.DimGray;
			labelState.Style = labelStyle1;
			// The State caption has TabIndex 25 here rather than 21. With TabStop false the number
			// only affects ordering among siblings, not focus.
			labelState.TabIndex = 25;
			labelState.TabStop = false;
			labelState.Text = "State/Province:";

			// 
			// labelPostalCode
			// 
			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			// The postal caption puts White on both the control and its style. Red goes only on
			// the style's BackColor, while the control's own BackColor stays Transparent.
			labelPostalCode.ForeColor = System.Drawing.Color.White;
			labelPostalCode.Location = new System.Drawing.Point(366, 150);
			labelPostalCode.Name = "labelPostalCode";
			// This caption is 77 wide, one more than in the other methods, while the postal sticky
			// label's Size below stays 76.
			labelPostalCode.Size = new System.Drawing.Size(77, 41);
			labelStyle2.BackColor = System.Drawing.Color.Red;
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle2.ForeColor = System.Drawing.Color.White;
			// Shape.Vista is applied to two captions in this method, Postal Code and Email, and to
			// none in the others.
			labelStyle2.Shape = Shape.Vista;
			labelPostalCode.Style = labelStyle2;
			labelPostalCode.TabIndex = 20;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code: ";

			// 
			// labelName
			// 
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Location = new System.Drawing.Point(10, 18);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(208, 41);
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle3.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = labelStyle3;
			labelName.TabIndex = 4;
			labelName.TabStop = false;
			labelName.Text = "Name:";

			// 
			// labelAddress1
			// 
			labelAddress1.BackColor = System.Drawing.Color.Transparent;
			labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Location = new System.Drawing.Point(230, 18);
			labelAddress1.Name = "labelAddress1";
			labelAddress1.Size = new System.Drawing.Size(212, 41);
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle4.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Style = labelStyle4;
			labelAddress1.TabIndex = 17;
			labelAddress1.TabStop = false;
			labelAddress1.Text = "Address Line 1:";

			// 
			// labelAddress2
			// 
			labelAddress2.BackColor = System.Drawing.Color.Transparent;
			labelAddress2.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Location = new System.Drawing.Point(230, 62);
			labelAddress2.Name = "labelAddress2";
			labelAddress2.Size = new System.Drawing.Size(212, 41);
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle5.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Style = labelStyle5;
			labelAddress2.TabIndex = 18;
			labelAddress2.TabStop = false;
			labelAddress2.Text = "Address Line 2:";

			// 
			// labelCity
			// 
			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Location = new System.Drawing.Point(230, 106);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(212, 41);
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle6.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Style = labelStyle6;
			labelCity.TabIndex = 19;
			labelCity.TabStop = false;
			labelCity.Text = "City:";

			// 
			// labelCountry
			// 
			labelCountry.BackColor = System.Drawing.Color.Transparent;
			labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Location = new System.Drawing.Point(230, 194);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new System.Drawing.Size(212, 39);
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle7.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Style = labelStyle7;
			labelCountry.TabIndex = 22;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country/Region:";

			// 
			// labelTelephone
			// 
			labelTelephone.BackColor = System.Drawing.Color.Transparent;
			labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Location = new System.Drawing.Point(10, 194);
			labelTelephone.Name = "labelTelephone";
			labelTelephone.Size = new System.Drawing.Size(208, 41);
			labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle8.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Style = labelStyle8;
			labelTelephone.TabIndex = 16;
			labelTelephone.TabStop = false;
			labelTelephone.Text = "Telephone Number:";

			// 
			// labelWebPage
			// 
			labelWebPage.BackColor = System.Drawing.Color.Transparent;
			labelWebPage.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Location = new System.Drawing.Point(10, 106);
			labelWebPage.Name = "labelWebPage";
			labelWebPage.Size = new System.Drawing.Size(208, 41);
			labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle9.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Style = labelStyle9;
			labelWebPage.TabIndex = 24;
			labelWebPage.TabStop = false;
			labelWebPage.Text = "Web Page Address:";

			// 
			// labelEmail
			// 
			labelEmail.BackColor = System.Drawing.Color.Transparent;
			labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Location = new System.Drawing.Point(10, 150);
			labelEmail.Name = "labelEmail";
			// The Email caption is 209 wide here, one pixel more than the left-column 208 used
			// elsewhere; its sticky label's Size stays 208.
			labelEmail.Size = new System.Drawing.Size(209, 41);
			// A red color plus a Dot style on the caption's border, with DimGray text and a Vista
			// shape, highlights the caption with a border and no fill color.
			labelStyle10.BorderColor = System.Drawing.Color.Red;
			labelStyle10.BorderStyle = BorderStyle.Dot;
			labelStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle10.ForeColor = System.Drawing.Color.DimGray;
			labelStyle10.Shape = Shape.Vista;
			labelEmail.Style = labelStyle10;
			labelEmail.TabIndex = 15;
			labelEmail.TabStop = false;
			labelEmail.Text = "E-mail Address:";

			// 
			// labelCompany
			// 
			labelCompany.BackColor = System.Drawing.Color.Transparent;
			// Company's control ForeColor is Black, but its style sets no ForeColor, unlike every
			// other caption style in the three methods.
			labelCompany.ForeColor = System.Drawing.Color.Black;
			labelCompany.Location = new System.Drawing.Point(10, 62);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new System.Drawing.Size(208, 41);
			// Color.FromArgb with three integers builds an opaque color with red 255, green 192
			// and blue 128. The System.Byte casts narrow each literal to a byte, which is widened
			// back to int for the call.
			labelStyle11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			labelStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCompany.Style = labelStyle11;
			labelCompany.TabIndex = 14;
			labelCompany.TabStop = false;
			labelCompany.Text = "Company:";

			// 
			// containerPanelContact
			// 
			containerPanelContact.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The add order is the same as in the first method, boxes first so they stay above
			// their captions in z-order. The panel's children match the first method's in type and
			// count.
			containerPanelContact.Controls.Add(comboBoxState);
			containerPanelContact.Controls.Add(editBoxPostalCode);
			containerPanelContact.Controls.Add(editBoxAddress1);
			containerPanelContact.Controls.Add(editBoxAddress2);
			containerPanelContact.Controls.Add(editBoxCity);
			containerPanelContact.Controls.Add(comboBoxCountryRegion);
			containerPanelContact.Controls.Add(editBoxTelephone);
			containerPanelContact.Controls.Add(editBoxWebPage);
			containerPanelContact.Controls.Add(editBoxName);
			containerPanelContact.Controls.Add(editBoxEmail);
			containerPanelContact.Controls.Add(editBoxCopmany);
			containerPanelContact.Controls.Add(richLabel1);
			containerPanelContact.Controls.Add(labelCompany);
			containerPanelContact.Controls.Add(labelEmail);
			containerPanelContact.Controls.Add(labelName);
			containerPanelContact.Controls.Add(labelWebPage);
			containerPanelContact.Controls.Add(labelTelephone);
			containerPanelContact.Controls.Add(labelCountry);
			containerPanelContact.Controls.Add(labelCity);
			containerPanelContact.Controls.Add(labelAddress2);
			containerPanelContact.Controls.Add(labelAddress1);
			containerPanelContact.Controls.Add(labelPostalCode);
			containerPanelContact.Controls.Add(dividerSection1);
			containerPanelContact.Controls.Add(labelSection1);
			containerPanelContact.Controls.Add(labelState);
			containerPanelContact.Location = new System.Drawing.Point(12, 16);
			containerPanelContact.Name = "containerPanelContact";
			// The height of 328 is the description box's bottom at 316 (248 + 68) plus the same 12
			// px margin the first method uses.
			containerPanelContact.Size = new System.Drawing.Size(452, 328);
			containerPanelContact.Style = containerPanelStyleContact;
			containerPanelContact.TabIndex = 3;

			//
			// editBoxTelephone
			// 
			editBoxTelephone.Description = null;
			// The editBoxTelephone block comes first in this method; each block assigns only its
			// own box and helper objects.
			editBoxTelephone.HintText = "";
			editBoxTelephoneLeftMark.Style = editBoxTelephoneLeftMarkStyle;
			editBoxTelephone.LeftMark = editBoxTelephoneLeftMark;
			editBoxTelephone.Location = new System.Drawing.Point(12, 212);
			editBoxTelephone.Mask = "(999) 000-0000";
			editBoxTelephone.MaxLength = 14;
			editBoxTelephone.Name = "editBoxTelephone";
			editBoxTelephoneRightMark.Style = editBoxTelephoneRightMarkStyle;
			editBoxTelephone.RightMark = editBoxTelephoneRightMark;
			editBoxTelephone.Size = new System.Drawing.Size(204, 20);
			editBoxTelephoneStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephoneStickyLabel.Border = true;
			editBoxTelephoneStickyLabel.LabelControl = labelTelephone;
			editBoxTelephoneStickyLabel.Size = 208;
			editBoxTelephone.StickyLabel = editBoxTelephoneStickyLabel;
			// Telephone keeps the mask and starting text but gets no BorderColor here, so the red
			// border appears only in the first method.
			editBoxTelephoneStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxTelephone.Style = editBoxTelephoneStyle;
			editBoxTelephone.TabIndex = 4;
			editBoxTelephone.Text = "(___) ___-____";

			// 
			// comboBoxCountryRegion
			// 
			comboBoxCountryRegion.Description = null;
			comboBoxCountryRegionLeftMark.Style = comboBoxCountryRegionLeftMarkStyle;
			comboBoxCountryRegion.LeftMark = comboBoxCountryRegionLeftMark;
			comboBoxCountryRegion.Location = new System.Drawing.Point(232, 212);
			// The Name literal matches the base name comboBoxCountry used at creation.
			comboBoxCountryRegion.Name = "comboBoxCountry";
			comboBoxCountryRegionRightMark.Style = comboBoxCountryRegionRightMarkStyle;
			comboBoxCountryRegion.RightMark = comboBoxCountryRegionRightMark;
			comboBoxCountryRegion.Size = new System.Drawing.Size(208, 20);
			comboBoxCountryRegionStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxCountryRegionStickyLabel.Border = true;
			comboBoxCountryRegionStickyLabel.LabelControl = labelCountry;
			comboBoxCountryRegion.StickyLabel = comboBoxCountryRegionStickyLabel;
			comboBoxCountryRegionStyleList.ItemStyle = comboBoxCountryRegionStyleListItem;
			comboBoxCountryRegionStyle.ListStyle = comboBoxCountryRegionStyleList;
			comboBoxCountryRegion.Style = comboBoxCountryRegionStyle;
			comboBoxCountryRegion.TabIndex = 10;

			// 
			// editBoxPostalCode
			// 
			editBoxPostalCode.Description = null;
			editBoxPostalCode.HintText = "";
			editBoxPostalCodeLeftMark.Style = editBoxPostalCodeLeftMarkStyle;
			editBoxPostalCode.LeftMark = editBoxPostalCodeLeftMark;
			editBoxPostalCode.Location = new System.Drawing.Point(368, 168);
			editBoxPostalCode.Name = "editBoxPostalCode";
			editBoxPostalCodeRightMark.Style = editBoxPostalCodeRightMarkStyle;
			editBoxPostalCode.RightMark = editBoxPostalCodeRightMark;
			editBoxPostalCode.Size = new System.Drawing.Size(72, 20);
			editBoxPostalCodeStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxPostalCodeStickyLabel.Border = true;
			editBoxPostalCodeStickyLabel.LabelControl = labelPostalCode;
			// The postal sticky label keeps Size 76 although its caption is 77 wide in this
			// method.
			editBoxPostalCodeStickyLabel.Size = 76;
			editBoxPostalCode.StickyLabel = editBoxPostalCodeStickyLabel;
			editBoxPostalCodeStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPostalCode.Style = editBoxPostalCodeStyle;
			editBoxPostalCode.TabIndex = 9;

			// 
			// editBoxCopmany
			// 
			editBoxCopmany.Description = null;
			editBoxCopmany.HintText = "";
			editBoxCompanyLeftMark.Style = editBoxCompanyLeftMarkStyle;
			editBoxCopmany.LeftMark = editBoxCompanyLeftMark;
			editBoxCopmany.Location = new System.Drawing.Point(12, 80);
			editBoxCopmany.Name = "editBoxCompany";
			editBoxCompanyRightMark.Style = editBoxCompanyRightMarkStyle;
			editBoxCopmany.RightMark = editBoxCompanyRightMark;
			editBoxCopmany.Size = new System.Drawing.Size(204, 20);
			editBoxCompanyStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCompanyStickyLabel.Border = true;
			editBoxCompanyStickyLabel.LabelControl = labelCompany;
			editBoxCompanyStickyLabel.Size = 208;
			editBoxCopmany.StickyLabel = editBoxCompanyStickyLabel;
			editBoxCompanyStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCopmany.Style = editBoxCompanyStyle;
			editBoxCopmany.TabIndex = 1;

			// 
			// editBoxName
			// 
			editBoxName.Description = null;
			editBoxName.HintText = "";
			editBoxNameLeftMark.Style = editBoxNameLeftMarkStyle;
			editBoxName.LeftMark = editBoxNameLeftMark;
			editBoxName.Location = new System.Drawing.Point(12, 36);
			editBoxName.Name = "editBoxName";
			editBoxNameRightMark.Style = editBoxNameRightMarkStyle;
			editBoxName.RightMark = editBoxNameRightMark;
			editBoxName.Size = new System.Drawing.Size(204, 20);
			editBoxNameStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxNameStickyLabel.Border = true;
			editBoxNameStickyLabel.LabelControl = labelName;
			editBoxNameStickyLabel.Size = 208;
			editBoxName.StickyLabel = editBoxNameStickyLabel;
			// Name's style holds only a Font here; the black double border belongs to the first
			// method alone.
			editBoxNameStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxName.Style = editBoxNameStyle;
			editBoxName.TabIndex = 0;

			// 
			// editBoxWebPage
			// 
			editBoxWebPage.Description = null;
			editBoxWebPage.HintText = "";
			editBoxWebPageLeftMark.Style = editBoxWebPageLeftMarkStyle;
			editBoxWebPage.LeftMark = editBoxWebPageLeftMark;
			editBoxWebPage.Location = new System.Drawing.Point(12, 124);
			editBoxWebPage.Name = "editBoxWebPage";
			editBoxWebPageRightMark.Style = editBoxWebPageRightMarkStyle;
			editBoxWebPage.RightMark = editBoxWebPageRightMark;
			editBoxWebPage.Size = new System.Drawing.Size(204, 20);
			editBoxWebPageStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxWebPageStickyLabel.Border = true;
			editBoxWebPageStickyLabel.LabelControl = labelWebPage;
			editBoxWebPageStickyLabel.Size = 208;
			editBoxWebPage.StickyLabel = editBoxWebPageStickyLabel;
			editBoxWebPageStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxWebPage.Style = editBoxWebPageStyle;
			editBoxWebPage.TabIndex = 2;

			// 
			// editBoxAddress1
			// 
			editBoxAddress1.Description = null;
			editBoxAddress1.HintText = "";
			editBoxAddress1LeftMark.Style = editBoxAddress1LeftMarkStyle;
			editBoxAddress1.LeftMark = editBoxAddress1LeftMark;
			editBoxAddress1.Location = new System.Drawing.Point(232, 36);
			editBoxAddress1.Name = "editBoxAddress1";
			editBoxAddress1RightMark.Style = editBoxAddress1RightMarkStyle;
			editBoxAddress1.RightMark = editBoxAddress1RightMark;
			editBoxAddress1.Size = new System.Drawing.Size(208, 20);
			editBoxAddress1StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxAddress1StickyLabel.Border = true;
			editBoxAddress1StickyLabel.LabelControl = labelAddress1;
			editBoxAddress1StickyLabel.Size = 212;
			editBoxAddress1.StickyLabel = editBoxAddress1StickyLabel;
			editBoxAddress1Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress1.Style = editBoxAddress1Style;
			editBoxAddress1.TabIndex = 5;

			// 
			// editBoxCity
			// 
			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			editBoxCityLeftMark.Style = editBoxCityLeftMarkStyle;
			editBoxCity.LeftMark = editBoxCityLeftMark;
			editBoxCity.Location = new System.Drawing.Point(232, 124);
			editBoxCity.Name = "editBoxCity";
			editBoxCityRightMark.Style = editBoxCityRightMarkStyle;
			editBoxCity.RightMark = editBoxCityRightMark;
			editBoxCity.Size = new System.Drawing.Size(208, 20);
			editBoxCityStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCityStickyLabel.Border = true;
			editBoxCityStickyLabel.LabelControl = labelCity;
			editBoxCityStickyLabel.Size = 212;
			editBoxCity.StickyLabel = editBoxCityStickyLabel;
			editBoxCityStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCity.Style = editBoxCityStyle;
			editBoxCity.TabIndex = 7;

			// 
			// editBoxAddress2
			// 
			editBoxAddress2.Description = null;
			editBoxAddress2.HintText = "";
			editBoxAddress2LeftMark.Style = editBoxAddress2LeftMarkStyle;
			editBoxAddress2.LeftMark = editBoxAddress2LeftMark;
			editBoxAddress2.Location = new System.Drawing.Point(232, 80);
			editBoxAddress2.Name = "editBoxAddress2";
			editBoxAddress2RightMark.Style = editBoxAddress2RightMarkStyle;
			editBoxAddress2.RightMark = editBoxAddress2RightMark;
			editBoxAddress2.Size = new System.Drawing.Size(208, 20);
			editBoxAddress2StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxAddress2StickyLabel.Border = true;
			editBoxAddress2StickyLabel.LabelControl = labelAddress2;
			editBoxAddress2StickyLabel.Size = 212;
			editBoxAddress2.StickyLabel = editBoxAddress2StickyLabel;
			editBoxAddress2Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress2.Style = editBoxAddress2Style;
			editBoxAddress2.TabIndex = 6;

			// 
			// editBoxEmail
			// 
			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			editBoxEmailLeftMark.Style = editBoxEmailLeftMarkStyle;
			editBoxEmail.LeftMark = editBoxEmailLeftMark;
			editBoxEmail.Location = new System.Drawing.Point(12, 168);
			editBoxEmail.MaxLength = 0;
			editBoxEmail.Name = "editBoxEmail";
			editBoxEmailRightMark.Style = editBoxEmailRightMarkStyle;
			editBoxEmail.RightMark = editBoxEmailRightMark;
			editBoxEmail.Size = new System.Drawing.Size(204, 20);
			editBoxEmailStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxEmailStickyLabel.Border = true;
			editBoxEmailStickyLabel.LabelControl = labelEmail;
			editBoxEmailStickyLabel.Size = 208;
			editBoxEmail.StickyLabel = editBoxEmailStickyLabel;
			editBoxEmailStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxEmail.Style = editBoxEmailStyle;
			editBoxEmail.TabIndex = 3;

			// 
			// comboBoxState
			// 
			comboBoxState.Description = null;
			comboBoxStateLeftMark.Style = comboBoxStateLeftMarkStyle;
			comboBoxState.LeftMark = comboBoxStateLeftMark;
			comboBoxState.Location = new System.Drawing.Point(232, 168);
			comboBoxState.Name = "comboBoxState";
			comboBoxStateRightMark.Style = comboBoxStateRightMarkStyle;
			comboBoxState.RightMark = comboBoxStateRightMark;
			comboBoxState.Size = new System.Drawing.Size(128, 20);
			comboBoxStateStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxStateStickyLabel.Border = true;
			comboBoxStateStickyLabel.LabelControl = labelState;
			comboBoxState.StickyLabel = comboBoxStateStickyLabel;
			comboBoxStateStyleList.ItemStyle = comboBoxStateStyleListItem;
			comboBoxStateStyle.ListStyle = comboBoxStateStyleList;
			comboBoxState.Style = comboBoxStateStyle;
			comboBoxState.TabIndex = 8;

			// 
			// richLabel1
			// 
			richLabel1.Location = new System.Drawing.Point(12, 248);
			richLabel1.Name = "richLabel1";
			// At 68 high the box ends at y 316, twelve pixels above the panel's 328 bottom.
			richLabel1.Size = new System.Drawing.Size(428, 68);
			richLabelStyle1.BackColor = System.Drawing.Color.PaleGoldenrod;
			richLabelStyle1.BorderColor = System.Drawing.Color.DarkKhaki;
			richLabelStyle1.BorderStyle = BorderStyle.Solid;
			richLabelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			richLabelStyle1.Shape = Shape.Rounded;
			richLabel1.Style = richLabelStyle1;
			// The description box's TabIndex is 27 here and 26 and 28 in the other methods. None
			// of these values changes the box order 0 to 10.
			richLabel1.TabIndex = 27;
			// The string follows the first method's conventions, with only the wording changed to
			// describe the caption styling this method applies.
			richLabel1.Text = "#B+Description:#B-\r\n" +
				"ObriRex #CC04000Labels#C000000 can be used to highlight specific entities of the form. " +
				"Set up label colors using #CC04000BackColor#C000000 property or use #CC04000FadeColor#C000000 and #CC04000Shape#C000000 in combination. " +
				"Border can be used to highlight as well. There is also possibility to use border style in combination with color too.";

			// 
			// dividerSection1
			// 
			dividerSection1.Location = new System.Drawing.Point(56, 8);
			dividerSection1.Name = "dividerSection1";
			dividerSection1.Size = new System.Drawing.Size(384, 8);
			dividerSection1.Style = dividerStyleSection1;
			dividerSection1.TabIndex = 1;
			dividerSection1.TabStop = false;

			// 
			// labelSection1
			// 
			labelSection1.AutoSize = true;
			labelSection1.BackColor = System.Drawing.Color.Transparent;
			labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Location = new System.Drawing.Point(4, 4);
			labelSection1.Name = "labelSection1";
			labelSection1.Size = new System.Drawing.Size(49, 19);
			labelStyleSection1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
			labelStyleSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Style = labelStyleSection1;
			labelSection1.TabIndex = 0;
			labelSection1.TabStop = false;
			labelSection1.Text = "Contact";

			return containerPanelContact;
		}

		public static Control CreateUseCase3Controls(IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
		{
			// Labels
			Label labelState = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			// The label base names are the same as in the other two methods, so the host sees
			// identical requests for each caption.
			Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			Label labelAddress1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			Label labelAddress2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			Label labelTelephone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			Label labelWebPage = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			Label labelName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			Label labelEmail = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			Label labelCompany = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			Label labelSection1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;

			// ContainerPanel
			ContainerPanel containerPanelContact = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;

			// ComboBox
			ComboBox comboBoxCountryRegion = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
			// Country is created before State, as in the first method, but under the descriptive
			// base names of the second.
			ComboBox comboBoxState = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;

			// EditBox
			EditBox editBoxTelephone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			EditBox editBoxEmail = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			EditBox editBoxWebPage = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			EditBox editBoxName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			EditBox editBoxAddress2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			EditBox editBoxCopmany = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			EditBox editBoxAddress1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;

			// Divider
			Divider dividerSection1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as Divider;
			
			// RichLabel
			RichLabel richLabel1 = designerHost.CreateComponent(typeof(RichLabel), FormTemplateFactory.GenerateNewName("richLabel1", designerHost, referenceService)) as RichLabel;

			// Labels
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

			// ContainerPanel
			ContainerPanelStyle containerPanelStyleContact = new ContainerPanelStyle();

			// ComboBox with marks and sticky labels
			Mark comboBoxCountryRegionLeftMark = new Mark();
			// The MarkStyle objects are where this method differs. Of the twenty-two marks, four
			// get a color, a tooltip and Visible true below.
			MarkStyle comboBoxCountryRegionLeftMarkStyle = new MarkStyle();
			Mark comboBoxCountryRegionRightMark = new Mark();
			MarkStyle comboBoxCountryRegionRightMarkStyle = new MarkStyle();
			StickyLabel comboBoxCountryRegionStickyLabel = new StickyLabel();
			ComboBoxStyle comboBoxCountryRegionStyle = new ComboBoxStyle();
			ComboBoxStyleList comboBoxCountryRegionStyleList = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxCountryRegionStyleListItem = new ComboBoxStyleListItem();
			Mark comboBoxStateLeftMark = new Mark();
			MarkStyle comboBoxStateLeftMarkStyle = new MarkStyle();
			Mark comboBoxStateRightMark = new Mark();
			MarkStyle comboBoxStateRightMarkStyle = new MarkStyle();
			StickyLabel comboBoxStateStickyLabel = new StickyLabel();
			ComboBoxStyle comboBoxStateStyle = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStateStyleList = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStateStyleListItem = new ComboBoxStyleListItem();

			// EditBoxes with marks and sticky labels
			Mark editBoxTelephoneLeftMark = new Mark();
			MarkStyle editBoxTelephoneLeftMarkStyle = new MarkStyle();
			Mark editBoxTelephoneRightMark = new Mark();
			MarkStyle editBoxTelephoneRightMarkStyle = new MarkStyle();
			StickyLabel editBoxTelephoneStickyLabel = new StickyLabel();
			EditBoxStyle editBoxTelephoneStyle = new EditBoxStyle();

			Mark editBoxPostalCodeLeftMark = new Mark();
			MarkStyle editBoxPostalCodeLeftMarkStyle = new MarkStyle();
			Mark editBoxPostalCodeRightMark = new Mark();
			MarkStyle editBoxPostalCodeRightMarkStyle = new MarkStyle();
			StickyLabel editBoxPostalCodeStickyLabel = new StickyLabel();
			EditBoxStyle editBoxPostalCodeStyle = new EditBoxStyle();
			
			Mark editBoxEmailLeftMark = new Mark();
			MarkStyle editBoxEmailLeftMarkStyle = new MarkStyle();
			Mark editBoxEmailRightMark = new Mark();
			MarkStyle editBoxEmailRightMarkStyle = new MarkStyle();
			StickyLabel editBoxEmailStickyLabel = new StickyLabel();
			EditBoxStyle editBoxEmailStyle = new EditBoxStyle();

			Mark editBoxCityLeftMark = new Mark();
			MarkStyle editBoxCityLeftMarkStyle = new MarkStyle();
			Mark editBoxCityRightMark = new Mark();
			MarkStyle editBoxCityRightMarkStyle = new MarkStyle();
			StickyLabel editBoxCityStickyLabel = new StickyLabel();
			EditBoxStyle editBoxCityStyle = new EditBoxStyle();

			Mark editBoxWebPageLeftMark = new Mark();
			MarkStyle editBoxWebPageLeftMarkStyle = new MarkStyle();
			Mark editBoxWebPageRightMark = new Mark();
			MarkStyle editBoxWebPageRightMarkStyle = new MarkStyle();
			StickyLabel editBoxWebPageStickyLabel = new StickyLabel();
			EditBoxStyle editBoxWebPageStyle = new EditBoxStyle();

			Mark editBoxNameLeftMark = new Mark();
			MarkStyle editBoxNameLeftMarkStyle = new MarkStyle();
			Mark editBoxNameRightMark = new Mark();
			MarkStyle editBoxNameRightMarkStyle = new MarkStyle();
			StickyLabel editBoxNameStickyLabel = new StickyLabel();
			EditBoxStyle editBoxNameStyle = new EditBoxStyle();

			Mark editBoxAddress2LeftMark = new Mark();
			MarkStyle editBoxAddress2LeftMarkStyle = new MarkStyle();
			Mark editBoxAddress2RightMark = new Mark();
			MarkStyle editBoxAddress2RightMarkStyle = new MarkStyle();
			StickyLabel editBoxAddress2StickyLabel = new StickyLabel();
			EditBoxStyle editBoxAddress2Style = new EditBoxStyle();

			Mark editBoxCompanyLeftMark = new Mark();
			MarkStyle editBoxCompanyLeftMarkStyle = new MarkStyle();
			Mark editBoxCompanyRightMark = new Mark();
			MarkStyle editBoxCompanyRightMarkStyle = new MarkStyle();
			StickyLabel editBoxCompanyStickyLabel = new StickyLabel();
			EditBoxStyle editBoxCompanyStyle = new EditBoxStyle();

			Mark editBoxAddress1LeftMark = new Mark();
			MarkStyle editBoxAddress1LeftMarkStyle = new MarkStyle();
			Mark editBoxAddress1RightMark = new Mark();
			MarkStyle editBoxAddress1RightMarkStyle = new MarkStyle();
			StickyLabel editBoxAddress1StickyLabel = new StickyLabel();
			EditBoxStyle editBoxAddress1Style = new EditBoxStyle();
			
			// RichLabel
			RichLabelStyle richLabelStyle1 = new RichLabelStyle();

			// Divider
			DividerStyle dividerStyleSection1 = new DividerStyle();

			// Labels
			LabelStyle labelStyleSection1 = new LabelStyle();

			// 
			// labelCountry
			// 
			labelCountry.BackColor = System.Drawing.Color.Transparent;
			// The caption blocks match the first method's positions, sizes and tab indices. Every
			// caption here is DimGray, and the style numbers are different.
			labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Location = new System.Drawing.Point(230, 194);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new System.Drawing.Size(212, 39);
			labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle1.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Style = labelStyle1;
			labelCountry.TabIndex = 22;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country/Region:";

			// 
			// labelState
			// 
			labelState.BackColor = System.Drawing.Color.Transparent;
			labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Location = new System.Drawing.Point(230, 150);
			labelState.Name = "labelState";
			labelState.Size = new System.Drawing.Size(132, 39);
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle2.ForeColor = System.Drawing.Color.DimGray;
			labelState.Style = labelStyle2;
			labelState.TabIndex = 21;
			labelState.TabStop = false;
			labelState.Text = "State/Province:";

			// 
			// labelAddress2
			// 
			labelAddress2.BackColor = System.Drawing.Color.Transparent;
			labelAddress2.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Location = new System.Drawing.Point(230, 62);
			labelAddress2.Name = "labelAddress2";
			labelAddress2.Size = new System.Drawing.Size(212, 41);
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle3.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Style = labelStyle3;
			labelAddress2.TabIndex = 18;
			labelAddress2.TabStop = false;
			labelAddress2.Text = "Address Line 2:";

			// 
			// labelCity
			// 
			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Location = new System.Drawing.Point(230, 106);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(212, 41);
			labelStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle4.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Style = labelStyle4;
			labelCity.TabIndex = 19;
			labelCity.TabStop = false;
			labelCity.Text = "City:";

			// 
			// labelTelephone
			// 
			labelTelephone.BackColor = System.Drawing.Color.Transparent;
			labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Location = new System.Drawing.Point(10, 194);
			labelTelephone.Name = "labelTelephone";
			labelTelephone.Size = new System.Drawing.Size(208, 41);
			labelStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle5.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Style = labelStyle5;
			labelTelephone.TabIndex = 16;
			labelTelephone.TabStop = false;
			labelTelephone.Text = "Telephone Number:";

			// 
			// labelWebPage
			// 
			labelWebPage.BackColor = System.Drawing.Color.Transparent;
			labelWebPage.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Location = new System.Drawing.Point(10, 106);
			labelWebPage.Name = "labelWebPage";
			labelWebPage.Size = new System.Drawing.Size(208, 41);
			labelStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle6.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Style = labelStyle6;
			labelWebPage.TabIndex = 24;
			labelWebPage.TabStop = false;
			labelWebPage.Text = "Web Page Address:";

			// 
			// labelName
			// 
			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Location = new System.Drawing.Point(10, 18);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(208, 41);
			labelStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle7.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = labelStyle7;
			labelName.TabIndex = 4;
			labelName.TabStop = false;
			labelName.Text = "Name:";

			// 
			// labelAddress1
			// 
			labelAddress1.BackColor = System.Drawing.Color.Transparent;
			labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Location = new System.Drawing.Point(230, 18);
			labelAddress1.Name = "labelAddress1";
			labelAddress1.Size = new System.Drawing.Size(212, 41);
			labelStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle8.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Style = labelStyle8;
			labelAddress1.TabIndex = 17;
			labelAddress1.TabStop = false;
			labelAddress1.Text = "Address Line 1:";

			// 
			// labelPostalCode
			// 
			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Location = new System.Drawing.Point(366, 150);
			labelPostalCode.Name = "labelPostalCode";
			labelPostalCode.Size = new System.Drawing.Size(76, 41);
			labelStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle9.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Style = labelStyle9;
			labelPostalCode.TabIndex = 20;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code: ";

			// 
			// labelCompany
			// 
			labelCompany.BackColor = System.Drawing.Color.Transparent;
			labelCompany.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Location = new System.Drawing.Point(10, 62);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new System.Drawing.Size(208, 41);
			labelStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle10.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Style = labelStyle10;
			labelCompany.TabIndex = 14;
			labelCompany.TabStop = false;
			labelCompany.Text = "Company:";

			// 
			// labelEmail
			// 
			labelEmail.BackColor = System.Drawing.Color.Transparent;
			labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Location = new System.Drawing.Point(10, 150);
			labelEmail.Name = "labelEmail";
			labelEmail.Size = new System.Drawing.Size(208, 41);
			labelStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelStyle11.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Style = labelStyle11;
			labelEmail.TabIndex = 15;
			labelEmail.TabStop = false;
			labelEmail.Text = "E-mail Address:";

			// 
			// containerPanelContact
			// 
			containerPanelContact.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The add order is again boxes first, then the description box, then the captions,
			// keeping each box above its caption.
			containerPanelContact.Controls.Add(comboBoxState);
			containerPanelContact.Controls.Add(editBoxPostalCode);
			containerPanelContact.Controls.Add(editBoxAddress1);
			containerPanelContact.Controls.Add(editBoxAddress2);
			containerPanelContact.Controls.Add(editBoxCity);
			containerPanelContact.Controls.Add(comboBoxCountryRegion);
			containerPanelContact.Controls.Add(editBoxTelephone);
			containerPanelContact.Controls.Add(editBoxWebPage);
			containerPanelContact.Controls.Add(editBoxName);
			containerPanelContact.Controls.Add(editBoxEmail);
			containerPanelContact.Controls.Add(editBoxCopmany);
			containerPanelContact.Controls.Add(richLabel1);
			containerPanelContact.Controls.Add(labelCompany);
			containerPanelContact.Controls.Add(labelEmail);
			containerPanelContact.Controls.Add(labelName);
			containerPanelContact.Controls.Add(labelWebPage);
			containerPanelContact.Controls.Add(labelTelephone);
			containerPanelContact.Controls.Add(labelCountry);
			containerPanelContact.Controls.Add(labelCity);
			containerPanelContact.Controls.Add(labelAddress2);
			containerPanelContact.Controls.Add(labelAddress1);
			containerPanelContact.Controls.Add(labelPostalCode);
			containerPanelContact.Controls.Add(dividerSection1);
			containerPanelContact.Controls.Add(labelSection1);
			containerPanelContact.Controls.Add(labelState);
			containerPanelContact.Location = new System.Drawing.Point(12, 16);
			containerPanelContact.Name = "containerPanelContact";
			// The height is 328, the description box's bottom at 316 plus a 12 px margin.
			containerPanelContact.Size = new System.Drawing.Size(452, 328);
			containerPanelContact.Style = containerPanelStyleContact;
			containerPanelContact.TabIndex = 3;

			// 
			// richLabel1
			// 
			richLabel1.Location = new System.Drawing.Point(12, 248);
			richLabel1.Name = "richLabel1";
			// The same 68 height as the second method, ending 12 px above the panel bottom.
			richLabel1.Size = new System.Drawing.Size(428, 68);
			richLabelStyle1.BackColor = System.Drawing.Color.PaleGoldenrod;
			richLabelStyle1.BorderColor = System.Drawing.Color.DarkKhaki;
			richLabelStyle1.BorderStyle = BorderStyle.Solid;
			richLabelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			richLabelStyle1.Shape = Shape.Rounded;
			richLabel1.Style = richLabelStyle1;
			// TabIndex 28 sits outside the box range 0 to 10.
			richLabel1.TabIndex = 28;
			// The description lists the mark shapes this method demonstrates. In the code,
			// LowerCorner is used on two marks, Strip on one, and one mark leaves its alignment
			// unset.
			richLabel1.Text = "#B+Description:#B-\r\n" +
				"Some controls like #CC04000EditBox#C000000 or #CC04000ComboBox#C000000 can show #CC04000marks#C000000, on the left or right border. " +
				"Marks are set using #CC04000LeftMark#C000000 or #CC04000RightMark#C000000 properties. In addition to color, the location and shape - UpperCorner, LoweCorner and Strip can be set. " +
				"Marks can have tooltips being shown when mouse is dragged over it.";
			
			// 
			// comboBoxCountryRegion
			// 
			comboBoxCountryRegion.Description = null;
			// The country combo box's marks keep only their styles, so its look matches the other
			// two methods.
			comboBoxCountryRegionLeftMark.Style = comboBoxCountryRegionLeftMarkStyle;
			comboBoxCountryRegion.LeftMark = comboBoxCountryRegionLeftMark;
			comboBoxCountryRegion.Location = new System.Drawing.Point(232, 212);
			comboBoxCountryRegion.Name = "comboBoxCountry";
			comboBoxCountryRegionRightMark.Style = comboBoxCountryRegionRightMarkStyle;
			comboBoxCountryRegion.RightMark = comboBoxCountryRegionRightMark;
			comboBoxCountryRegion.Size = new System.Drawing.Size(208, 20);
			comboBoxCountryRegionStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxCountryRegionStickyLabel.Border = true;
			comboBoxCountryRegionStickyLabel.LabelControl = labelCountry;
			comboBoxCountryRegion.StickyLabel = comboBoxCountryRegionStickyLabel;
			comboBoxCountryRegionStyleList.ItemStyle = comboBoxCountryRegionStyleListItem;
			comboBoxCountryRegionStyle.ListStyle = comboBoxCountryRegionStyleList;
			comboBoxCountryRegion.Style = comboBoxCountryRegionStyle;
			comboBoxCountryRegion.TabIndex = 10;

			// 
			// editBoxTelephone
			// 
			editBoxTelephone.Description = null;
			editBoxTelephone.HintText = "";
			editBoxTelephoneLeftMark.Style = editBoxTelephoneLeftMarkStyle;
			editBoxTelephone.LeftMark = editBoxTelephoneLeftMark;
			editBoxTelephone.Location = new System.Drawing.Point(12, 212);
			editBoxTelephone.Mask = "(999) 000-0000";
			editBoxTelephone.MaxLength = 14;
			editBoxTelephone.Name = "editBoxTelephone";
			editBoxTelephoneRightMark.Style = editBoxTelephoneRightMarkStyle;
			editBoxTelephone.RightMark = editBoxTelephoneRightMark;
			editBoxTelephone.Size = new System.Drawing.Size(204, 20);
			editBoxTelephoneStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephoneStickyLabel.Border = true;
			editBoxTelephoneStickyLabel.LabelControl = labelTelephone;
			editBoxTelephoneStickyLabel.Size = 208;
			editBoxTelephone.StickyLabel = editBoxTelephoneStickyLabel;
			editBoxTelephoneStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxTelephone.Style = editBoxTelephoneStyle;
			editBoxTelephone.TabIndex = 4;
			// The same telephone format as the other methods, with no extra border or mark.
			editBoxTelephone.Text = "(___) ___-____";

			// 
			// comboBoxState
			// 
			comboBoxState.Description = null;
			comboBoxStateLeftMark.Style = comboBoxStateLeftMarkStyle;
			comboBoxState.LeftMark = comboBoxStateLeftMark;
			comboBoxState.Location = new System.Drawing.Point(232, 168);
			comboBoxState.Name = "comboBoxState";
			comboBoxStateRightMark.Style = comboBoxStateRightMarkStyle;
			comboBoxState.RightMark = comboBoxStateRightMark;
			comboBoxState.Size = new System.Drawing.Size(128, 20);
			comboBoxStateStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxStateStickyLabel.Border = true;
			comboBoxStateStickyLabel.LabelControl = labelState;
			comboBoxState.StickyLabel = comboBoxStateStickyLabel;
			comboBoxStateStyleList.ItemStyle = comboBoxStateStyleListItem;
			comboBoxStateStyle.ListStyle = comboBoxStateStyleList;
			comboBoxState.Style = comboBoxStateStyle;
			comboBoxState.TabIndex = 8;

			// 
			// editBoxPostalCode
			// 
			editBoxPostalCode.Description = null;
			editBoxPostalCode.HintText = "";
			editBoxPostalCodeLeftMark.Style = editBoxPostalCodeLeftMarkStyle;
			editBoxPostalCode.LeftMark = editBoxPostalCodeLeftMark;
			editBoxPostalCode.Location = new System.Drawing.Point(368, 168);
			editBoxPostalCode.Name = "editBoxPostalCode";
			// Postal Code's right mark gets LowerCorner alignment and Red on its MarkStyle before
			// that style is attached to the mark and the mark to the box. Visible is set to true
			// explicitly; no mark in the first two methods gets that setting.
			editBoxPostalCodeRightMarkStyle.Alignment = MarkAlignment.LowerCorner;
			editBoxPostalCodeRightMarkStyle.Color = System.Drawing.Color.Red;
			editBoxPostalCodeRightMark.Style = editBoxPostalCodeRightMarkStyle;
			// The tooltip text is a property of the Mark itself, not of its style, and this mark's
			// tooltip is the one for the red mark.
			editBoxPostalCodeRightMark.Tooltip = "Tooltip for red right mark.";
			editBoxPostalCodeRightMark.Visible = true;
			editBoxPostalCode.RightMark = editBoxPostalCodeRightMark;
			editBoxPostalCode.Size = new System.Drawing.Size(72, 20);
			editBoxPostalCodeStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxPostalCodeStickyLabel.Border = true;
			editBoxPostalCodeStickyLabel.LabelControl = labelPostalCode;
			editBoxPostalCodeStickyLabel.Size = 76;
			editBoxPostalCode.StickyLabel = editBoxPostalCodeStickyLabel;
			editBoxPostalCodeStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPostalCode.Style = editBoxPostalCodeStyle;
			editBoxPostalCode.TabIndex = 9;

			// 
			// editBoxEmail
			// 
			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			// Email is the only box whose left mark is set up: Strip alignment in RoyalBlue, with
			// its own tooltip and Visible true. Its right mark stays plain.
			editBoxEmailLeftMarkStyle.Alignment = MarkAlignment.Strip;
			editBoxEmailLeftMarkStyle.Color = System.Drawing.Color.RoyalBlue;
			editBoxEmailLeftMark.Style = editBoxEmailLeftMarkStyle;
			editBoxEmailLeftMark.Tooltip = "Tooltip for blue left mark.";
			editBoxEmailLeftMark.Visible = true;
			editBoxEmail.LeftMark = editBoxEmailLeftMark;
			editBoxEmail.Location = new System.Drawing.Point(12, 168);
			editBoxEmail.MaxLength = 0;
			editBoxEmail.Name = "editBoxEmail";
			editBoxEmailRightMark.Style = editBoxEmailRightMarkStyle;
			editBoxEmail.RightMark = editBoxEmailRightMark;
			editBoxEmail.Size = new System.Drawing.Size(204, 20);
			editBoxEmailStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxEmailStickyLabel.Border = true;
			editBoxEmailStickyLabel.LabelControl = labelEmail;
			editBoxEmailStickyLabel.Size = 208;
			editBoxEmail.StickyLabel = editBoxEmailStickyLabel;
			editBoxEmailStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxEmail.Style = editBoxEmailStyle;
			editBoxEmail.TabIndex = 3;

			// 
			// editBoxCity
			// 
			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			editBoxCityLeftMark.Style = editBoxCityLeftMarkStyle;
			editBoxCity.LeftMark = editBoxCityLeftMark;
			editBoxCity.Location = new System.Drawing.Point(232, 124);
			editBoxCity.Name = "editBoxCity";
			editBoxCityRightMark.Style = editBoxCityRightMarkStyle;
			editBoxCity.RightMark = editBoxCityRightMark;
			editBoxCity.Size = new System.Drawing.Size(208, 20);
			editBoxCityStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCityStickyLabel.Border = true;
			editBoxCityStickyLabel.LabelControl = labelCity;
			editBoxCityStickyLabel.Size = 212;
			editBoxCity.StickyLabel = editBoxCityStickyLabel;
			editBoxCityStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCity.Style = editBoxCityStyle;
			editBoxCity.TabIndex = 7;

			// 
			// editBoxWebPage
			// 
			editBoxWebPage.Description = null;
			editBoxWebPage.HintText = "";
			editBoxWebPageLeftMark.Style = editBoxWebPageLeftMarkStyle;
			editBoxWebPage.LeftMark = editBoxWebPageLeftMark;
			editBoxWebPage.Location = new System.Drawing.Point(12, 124);
			editBoxWebPage.Name = "editBoxWebPage";
			editBoxWebPageRightMark.Style = editBoxWebPageRightMarkStyle;
			editBoxWebPage.RightMark = editBoxWebPageRightMark;
			editBoxWebPage.Size = new System.Drawing.Size(204, 20);
			editBoxWebPageStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxWebPageStickyLabel.Border = true;
			editBoxWebPageStickyLabel.LabelControl = labelWebPage;
			editBoxWebPageStickyLabel.Size = 208;
			editBoxWebPage.StickyLabel = editBoxWebPageStickyLabel;
			editBoxWebPageStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxWebPage.Style = editBoxWebPageStyle;
			editBoxWebPage.TabIndex = 2;

			// 
			// editBoxName
			// 
			editBoxName.Description = null;
			editBoxName.HintText = "";
			editBoxNameLeftMark.Style = editBoxNameLeftMarkStyle;
			editBoxName.LeftMark = editBoxNameLeftMark;
			editBoxName.Location = new System.Drawing.Point(12, 36);
			editBoxName.Name = "editBoxName";
			// Name's right mark gets only Color Green and no Alignment, so it uses MarkStyle's
			// default alignment. It is the one varied mark without an explicit alignment.
			editBoxNameRightMarkStyle.Color = System.Drawing.Color.Green;
			editBoxNameRightMark.Style = editBoxNameRightMarkStyle;
			editBoxNameRightMark.Tooltip = "Tooltip for green right mark.";
			editBoxNameRightMark.Visible = true;
			editBoxName.RightMark = editBoxNameRightMark;
			editBoxName.Size = new System.Drawing.Size(204, 20);
			editBoxNameStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxNameStickyLabel.Border = true;
			editBoxNameStickyLabel.LabelControl = labelName;
			editBoxNameStickyLabel.Size = 208;
			editBoxName.StickyLabel = editBoxNameStickyLabel;
			editBoxNameStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxName.Style = editBoxNameStyle;
			editBoxName.TabIndex = 0;

			// 
			// editBoxAddress2
			// 
			editBoxAddress2.Description = null;
			editBoxAddress2.HintText = "";
			editBoxAddress2LeftMark.Style = editBoxAddress2LeftMarkStyle;
			editBoxAddress2.LeftMark = editBoxAddress2LeftMark;
			editBoxAddress2.Location = new System.Drawing.Point(232, 80);
			editBoxAddress2.Name = "editBoxAddress2";
			editBoxAddress2RightMark.Style = editBoxAddress2RightMarkStyle;
			editBoxAddress2.RightMark = editBoxAddress2RightMark;
			editBoxAddress2.Size = new System.Drawing.Size(208, 20);
			editBoxAddress2StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxAddress2StickyLabel.Border = true;
			editBoxAddress2StickyLabel.LabelControl = labelAddress2;
			editBoxAddress2StickyLabel.Size = 212;
			editBoxAddress2.StickyLabel = editBoxAddress2StickyLabel;
			editBoxAddress2Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress2.Style = editBoxAddress2Style;
			editBoxAddress2.TabIndex = 6;

			// 
			// editBoxCopmany
			// 
			editBoxCopmany.Description = null;
			editBoxCopmany.HintText = "";
			editBoxCompanyLeftMark.Style = editBoxCompanyLeftMarkStyle;
			editBoxCopmany.LeftMark = editBoxCompanyLeftMark;
			editBoxCopmany.Location = new System.Drawing.Point(12, 80);
			editBoxCopmany.Name = "editBoxCompany";
			editBoxCompanyRightMark.Style = editBoxCompanyRightMarkStyle;
			editBoxCopmany.RightMark = editBoxCompanyRightMark;
			editBoxCopmany.Size = new System.Drawing.Size(204, 20);
			editBoxCompanyStickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCompanyStickyLabel.Border = true;
			editBoxCompanyStickyLabel.LabelControl = labelCompany;
			editBoxCompanyStickyLabel.Size = 208;
			editBoxCopmany.StickyLabel = editBoxCompanyStickyLabel;
			editBoxCompanyStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCopmany.Style = editBoxCompanyStyle;
			editBoxCopmany.TabIndex = 1;

			// 
			// editBoxAddress1
			// 
			editBoxAddress1.Description = null;
			editBoxAddress1.HintText = "";
			editBoxAddress1LeftMark.Style = editBoxAddress1LeftMarkStyle;
			editBoxAddress1.LeftMark = editBoxAddress1LeftMark;
			editBoxAddress1.Location = new System.Drawing.Point(232, 36);
			editBoxAddress1.Name = "editBoxAddress1";
			editBoxAddress1RightMarkStyle.Alignment = MarkAlignment.LowerCorner;
			editBoxAddress1RightMarkStyle.Color = System.Drawing.Color.DarkOrange;
			editBoxAddress1RightMark.Style = editBoxAddress1RightMarkStyle;
			editBoxAddress1RightMark.Tooltip = "Tooltip for orange right mark.";
			editBoxAddress1RightMark.Visible = true;
			editBoxAddress1.RightMark = editBoxAddress1RightMark;
			editBoxAddress1.Size = new System.Drawing.Size(208, 20);
			editBoxAddress1StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxAddress1StickyLabel.Border = true;
			editBoxAddress1StickyLabel.LabelControl = labelAddress1;
			editBoxAddress1StickyLabel.Size = 212;
			editBoxAddress1.StickyLabel = editBoxAddress1StickyLabel;
			editBoxAddress1Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress1.Style = editBoxAddress1Style;
			editBoxAddress1.TabIndex = 5;
			
			// 
			// dividerSection1
			// 
			dividerSection1.Location = new System.Drawing.Point(56, 8);
			dividerSection1.Name = "dividerSection1";
			// The divider uses the same position and width as in the other methods, ending at x
			// 440.
			dividerSection1.Size = new System.Drawing.Size(384, 8);
			dividerSection1.Style = dividerStyleSection1;
			dividerSection1.TabIndex = 1;
			dividerSection1.TabStop = false;

			// 
			// labelSection1
			// 
			labelSection1.AutoSize = true;
			labelSection1.BackColor = System.Drawing.Color.Transparent;
			labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Location = new System.Drawing.Point(4, 4);
			labelSection1.Name = "labelSection1";
			labelSection1.Size = new System.Drawing.Size(49, 19);
			// The same bold RoyalBlue heading font as the other two methods, built as a new Font
			// for this style.
			labelStyleSection1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
			labelStyleSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Style = labelStyleSection1;
			labelSection1.TabIndex = 0;
			labelSection1.TabStop = false;
			labelSection1.Text = "Contact";

			// As in the other methods, only the panel is returned, and its children and all
			// created components remain registered with the host.
			return containerPanelContact;
		}

	}
}
