/*
 * Builds ready-made contact-information blocks for a form designer. Each of the five static
 * methods creates its labels, edit boxes, combo boxes and heading through the designer host,
 * places them all on one ContainerPanel and returns that panel as a Control for the caller to add
 * to a form. The five share one grid: a left column for name, company, web page, e-mail and
 * telephone, and a right column for two address lines, city, state beside postal code, and
 * country. Every field sits inside a taller caption label, which its StickyLabel.LabelControl
 * points at. The methods differ in colors, fill styles and heading, and keep no state between
 * calls.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Methods for constructing EditBoxes, panels, ect to be added to a form controls collection.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class FormTemplateFactoryContactPanel
	{
		#region CreateContactPanel1Controls()
		/// <summary>
		/// Create panel(ContainerPanel) with controls to collect contract information.
		/// </summary>
		/// <param name="designerHost">A reference to the designer host.</param>
		/// <param name="referenceService">A reference to the reference service.</param>
		/// <returns></returns>
		public static System.Windows.Forms.Control CreateContactPanel1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Every child is created through IDesignerHost.CreateComponent rather than with new,
			// so each one is sited in the designer's container under the name
			// FormTemplateFactory.GenerateNewName returns for the given base name. The container
			// rejects a name already in use, which is why a fresh name is requested for every
			// component, including on repeated calls of this method. All eleven captions are
			// created before any field because each field stores its caption in
			// StickyLabel.LabelControl and needs that object to exist. The as cast assumes the
			// host returns the requested type, since nothing checks the result for null.
			Label labelTelephone1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			// Captions are taller and wider than the fields they label. This one covers x 10 to
			// 218 and y 184 to 222, while the telephone box covers x 12 to 216 and y 200 to 220.
			// The label therefore frames the box with two pixels to the left, right and below, and
			// a 16-pixel band above holds the caption text. Moving or resizing either member of a
			// pair without the other breaks that framing, and the same offsets are used for every
			// pair in all five templates.
			labelTelephone1panelCP1.Location = new System.Drawing.Point(10, 184);
			labelTelephone1panelCP1.Name = "labelTelephone";
			labelTelephone1panelCP1.Size = new System.Drawing.Size(208, 38);
			// Each control gets its own new 8.25-point Font object instead of sharing one
			// instance, so replacing the font on one control's Style never affects another. The
			// float cast leaves the 8.25F literal unchanged.
			labelTelephone1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			// In this first template only Style.ForeColor carries the gray caption color, and the
			// control's own ForeColor is left at its default. The section heading further down
			// sets both, as do the captions of the second and third templates.
			labelTelephone1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			// A caption's TabIndex does not take part in keyboard navigation because TabStop is
			// turned off on the next line. The caption values 4 and 14 to 24 can therefore
			// coincide with field indices without clashing, as 4 does here with editBoxTelephone.
			labelTelephone1panelCP1.TabIndex = 16;
			labelTelephone1panelCP1.TabStop = false;
			labelTelephone1panelCP1.Text = "Telephone Number:";
			Label labelEmail1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			// Rows in this template are 40 pixels apart, with captions starting at y 24, 64, 104,
			// 144 and 184. This e-mail caption is the fourth row of the left column, its field
			// sits 16 pixels below its top, and neighbouring frames in a column are two pixels
			// apart (62 to 64, for example).
			labelEmail1panelCP1.Location = new System.Drawing.Point(10, 144);
			labelEmail1panelCP1.Name = "labelEmail";
			labelEmail1panelCP1.Size = new System.Drawing.Size(208, 38);
			labelEmail1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelEmail1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelEmail1panelCP1.TabIndex = 15;
			labelEmail1panelCP1.TabStop = false;
			labelEmail1panelCP1.Text = "E-mail Address:";
			Label labelName1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			// The Name caption opens the left column at y 24, one pixel below the section heading,
			// which covers y 4 to 23. That leaves the heading and the divider at y 8 to 16 clear
			// of every field frame.
			labelName1panelCP1.Location = new System.Drawing.Point(10, 24);
			labelName1panelCP1.Name = "labelName";
			labelName1panelCP1.Size = new System.Drawing.Size(208, 38);
			labelName1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelName1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelName1panelCP1.TabIndex = 4;
			labelName1panelCP1.TabStop = false;
			labelName1panelCP1.Text = "Name:";
			Label labelCity1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			// The right column starts at x 230, twelve pixels after the left captions end at 218.
			// Its captions are 212 wide against 208 on the left because its fields are 208 wide
			// against 204, so both columns keep the same two-pixel inset around their fields.
			labelCity1panelCP1.Location = new System.Drawing.Point(230, 104);
			labelCity1panelCP1.Name = "labelCity";
			labelCity1panelCP1.Size = new System.Drawing.Size(212, 38);
			labelCity1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCity1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelCity1panelCP1.TabIndex = 19;
			labelCity1panelCP1.TabStop = false;
			labelCity1panelCP1.Text = "City:";
			Label labelAddress1_1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			labelAddress1_1panelCP1.Location = new System.Drawing.Point(230, 24);
			labelAddress1_1panelCP1.Name = "labelAddress1";
			labelAddress1_1panelCP1.Size = new System.Drawing.Size(212, 38);
			labelAddress1_1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress1_1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1_1panelCP1.TabIndex = 17;
			labelAddress1_1panelCP1.TabStop = false;
			labelAddress1_1panelCP1.Text = "Address Line 1:";
			Label labelCountry1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			labelCountry1panelCP1.Location = new System.Drawing.Point(230, 184);
			labelCountry1panelCP1.Name = "labelCountry";
			labelCountry1panelCP1.Size = new System.Drawing.Size(212, 38);
			labelCountry1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCountry1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelCountry1panelCP1.TabIndex = 22;
			labelCountry1panelCP1.TabStop = false;
			labelCountry1panelCP1.Text = "Country/Region:";
			Label labelAddress2_1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			labelAddress2_1panelCP1.Location = new System.Drawing.Point(230, 64);
			labelAddress2_1panelCP1.Name = "labelAddress2";
			labelAddress2_1panelCP1.Size = new System.Drawing.Size(212, 38);
			labelAddress2_1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress2_1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2_1panelCP1.TabIndex = 18;
			labelAddress2_1panelCP1.TabStop = false;
			labelAddress2_1panelCP1.Text = "Address Line 2:";
			Label labelPostalCode1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			// The fourth right-hand row is split in two. The state caption covers x 230 to 362 and
			// this postal-code caption x 366 to 442, leaving a four-pixel gap between them. Their
			// fields, 128 wide at x 232 and 72 wide at x 368, keep the two-pixel inset, and the
			// postal box ends at 440 in line with the full-width fields above it.
			labelPostalCode1panelCP1.Location = new System.Drawing.Point(366, 144);
			labelPostalCode1panelCP1.Name = "labelPostalCode";
			labelPostalCode1panelCP1.Size = new System.Drawing.Size(76, 38);
			labelPostalCode1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelPostalCode1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode1panelCP1.TabIndex = 20;
			labelPostalCode1panelCP1.TabStop = false;
			labelPostalCode1panelCP1.Text = "Postal Code: ";
			Label labelState1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			labelState1panelCP1.Location = new System.Drawing.Point(230, 144);
			labelState1panelCP1.Name = "labelState";
			// At 132 pixels the state caption is the narrowest in the right column. Its right edge
			// at 230 + 132 = 362 sits two pixels beyond the state combo's edge at 232 + 128 = 360.
			labelState1panelCP1.Size = new System.Drawing.Size(132, 38);
			labelState1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelState1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelState1panelCP1.TabIndex = 21;
			labelState1panelCP1.TabStop = false;
			labelState1panelCP1.Text = "State/Province:";
			Label labelWebPage1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			// The web page caption is the third left-hand row at y 104. Its field at y 120 is
			// third in tab order, after name and company, even though the caption itself has
			// TabIndex 24, the highest among the captions.
			labelWebPage1panelCP1.Location = new System.Drawing.Point(10, 104);
			labelWebPage1panelCP1.Name = "labelWebPage";
			labelWebPage1panelCP1.Size = new System.Drawing.Size(208, 38);
			labelWebPage1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelWebPage1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage1panelCP1.TabIndex = 24;
			labelWebPage1panelCP1.TabStop = false;
			labelWebPage1panelCP1.Text = "Web Page Address:";
			Label labelCompany1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			labelCompany1panelCP1.Location = new System.Drawing.Point(10, 64);
			labelCompany1panelCP1.Name = "labelCompany";
			labelCompany1panelCP1.Size = new System.Drawing.Size(208, 38);
			labelCompany1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCompany1panelCP1.Style.ForeColor = System.Drawing.Color.DimGray;
			labelCompany1panelCP1.TabIndex = 14;
			labelCompany1panelCP1.TabStop = false;
			labelCompany1panelCP1.Text = "Company:";
			// The state combo at (232, 160) with height 20 ends at y 180, two pixels above the
			// bottom of its caption at 144 + 38 = 182. That is the same vertical inset the edit
			// boxes keep in every row.
			ComboBox comboBoxstate1panelCP1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
			comboBoxstate1panelCP1.Location = new System.Drawing.Point(232, 160);
			comboBoxstate1panelCP1.Name = "comboBoxState";
			comboBoxstate1panelCP1.Size = new System.Drawing.Size(128, 20);
			// Every field in the five templates sets these two StickyLabel members the same way:
			// alignment TopLeft and the caption created for it above. Adding a field means
			// creating its caption first and wiring it with the same pair of assignments.
			comboBoxstate1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxstate1panelCP1.StickyLabel.LabelControl = labelState1panelCP1;
			comboBoxstate1panelCP1.TabIndex = 8;
			// Text is set to an empty string explicitly, so the new combo starts blank whatever
			// default text the component might otherwise carry.
			comboBoxstate1panelCP1.Text = "";
			EditBox editBoxpostalcode1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			// HintText is set to an empty string on every edit box in all five templates, so no
			// field starts with a hint.
			editBoxpostalcode1panelCP1.HintText = "";
			editBoxpostalcode1panelCP1.Location = new System.Drawing.Point(368, 160);
			editBoxpostalcode1panelCP1.Name = "editBoxPostalCode";
			editBoxpostalcode1panelCP1.Size = new System.Drawing.Size(72, 20);
			editBoxpostalcode1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxpostalcode1panelCP1.StickyLabel.LabelControl = labelPostalCode1panelCP1;
			editBoxpostalcode1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxpostalcode1panelCP1.TabIndex = 9;
			editBoxpostalcode1panelCP1.Text = "";
			EditBox editBoxaddress1_1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
			editBoxaddress1_1panelCP1.HintText = "";
			// The first right-hand field at (232, 40) lies inside its caption's frame from (230,
			// 24) to (442, 62). At TabIndex 5 it is reached right after the telephone box at the
			// bottom of the left column.
			editBoxaddress1_1panelCP1.Location = new System.Drawing.Point(232, 40);
			editBoxaddress1_1panelCP1.Name = "editBoxAddress1";
			editBoxaddress1_1panelCP1.Size = new System.Drawing.Size(208, 20);
			editBoxaddress1_1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress1_1panelCP1.StickyLabel.LabelControl = labelAddress1_1panelCP1;
			editBoxaddress1_1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress1_1panelCP1.TabIndex = 5;
			editBoxaddress1_1panelCP1.Text = "";
			EditBox editBoxaddress2_1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			editBoxaddress2_1panelCP1.HintText = "";
			editBoxaddress2_1panelCP1.Location = new System.Drawing.Point(232, 80);
			editBoxaddress2_1panelCP1.Name = "editBoxAddress2";
			editBoxaddress2_1panelCP1.Size = new System.Drawing.Size(208, 20);
			editBoxaddress2_1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress2_1panelCP1.StickyLabel.LabelControl = labelAddress2_1panelCP1;
			editBoxaddress2_1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress2_1panelCP1.TabIndex = 6;
			editBoxaddress2_1panelCP1.Text = "";
			EditBox editBoxcity1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			editBoxcity1panelCP1.HintText = "";
			editBoxcity1panelCP1.Location = new System.Drawing.Point(232, 120);
			editBoxcity1panelCP1.Name = "editBoxCity";
			editBoxcity1panelCP1.Size = new System.Drawing.Size(208, 20);
			editBoxcity1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcity1panelCP1.StickyLabel.LabelControl = labelCity1panelCP1;
			editBoxcity1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcity1panelCP1.TabIndex = 7;
			editBoxcity1panelCP1.Text = "";
			ComboBox comboBoxcountry1panelCP1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
			// The country combo is the bottom-right field, ending at y 220 inside its caption
			// frame, which ends at 222. With TabIndex 10 it is the last field in tab order.
			comboBoxcountry1panelCP1.Location = new System.Drawing.Point(232, 200);
			comboBoxcountry1panelCP1.Name = "comboBoxCountry";
			comboBoxcountry1panelCP1.Size = new System.Drawing.Size(208, 20);
			comboBoxcountry1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxcountry1panelCP1.StickyLabel.LabelControl = labelCountry1panelCP1;
			comboBoxcountry1panelCP1.TabIndex = 10;
			comboBoxcountry1panelCP1.Text = "";
			EditBox editBoxTelephone1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			editBoxTelephone1panelCP1.HintText = "";
			editBoxTelephone1panelCP1.Location = new System.Drawing.Point(12, 200);
			// The mask, MaxLength and starting Text of the telephone box are all 14 characters
			// long. The mask counts 1 + 3 + 1 + 1 + 3 + 1 + 4 = 14 for the opening bracket, three
			// characters, the closing bracket, a space, three characters, a dash and four
			// characters.
			editBoxTelephone1panelCP1.Mask = "(999) 000-0000";
			editBoxTelephone1panelCP1.MaxLength = 14;
			editBoxTelephone1panelCP1.Name = "editBoxTelephone";
			editBoxTelephone1panelCP1.Size = new System.Drawing.Size(204, 20);
			editBoxTelephone1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephone1panelCP1.StickyLabel.LabelControl = labelTelephone1panelCP1;
			editBoxTelephone1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxTelephone1panelCP1.TabIndex = 4;
			// The starting text repeats the mask position for position, with an underscore
			// wherever the mask has a 9 or a 0, so the box shows the expected format before
			// anything is typed. The same three settings appear unchanged in the telephone box of
			// every template.
			editBoxTelephone1panelCP1.Text = "(___) ___-____";
			EditBox editBoxwebPage1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			editBoxwebPage1panelCP1.HintText = "";
			editBoxwebPage1panelCP1.Location = new System.Drawing.Point(12, 120);
			editBoxwebPage1panelCP1.Name = "editBoxWebPage";
			editBoxwebPage1panelCP1.Size = new System.Drawing.Size(204, 20);
			editBoxwebPage1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxwebPage1panelCP1.StickyLabel.LabelControl = labelWebPage1panelCP1;
			editBoxwebPage1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxwebPage1panelCP1.TabIndex = 2;
			editBoxwebPage1panelCP1.Text = "";
			EditBox editBoxname1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			editBoxname1panelCP1.HintText = "";
			// The name box is both the top-left field and first in tab order with TabIndex 0, so
			// focus entering the panel by keyboard lands here before reaching the company box
			// below.
			editBoxname1panelCP1.Location = new System.Drawing.Point(12, 40);
			editBoxname1panelCP1.Name = "editBoxName";
			editBoxname1panelCP1.Size = new System.Drawing.Size(204, 20);
			editBoxname1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxname1panelCP1.StickyLabel.LabelControl = labelName1panelCP1;
			editBoxname1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxname1panelCP1.TabIndex = 0;
			editBoxname1panelCP1.Text = "";
			EditBox editBoxemail1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			editBoxemail1panelCP1.HintText = "";
			editBoxemail1panelCP1.Location = new System.Drawing.Point(12, 160);
			// In every template the e-mail box is the only edit box given MaxLength 0 and the only
			// one whose Text is never assigned. Its text therefore stays at whatever EditBox
			// starts with, while all other edit boxes are cleared explicitly.
			editBoxemail1panelCP1.MaxLength = 0;
			editBoxemail1panelCP1.Name = "editBoxEmail";
			editBoxemail1panelCP1.Size = new System.Drawing.Size(204, 20);
			editBoxemail1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxemail1panelCP1.StickyLabel.LabelControl = labelEmail1panelCP1;
			editBoxemail1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxemail1panelCP1.TabIndex = 3;
			EditBox editBoxcompany1panelCP1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			editBoxcompany1panelCP1.HintText = "";
			// The company box is the second left-hand row at y 80, directly under the name box.
			// Its TabIndex 1 places it straight after the name box.
			editBoxcompany1panelCP1.Location = new System.Drawing.Point(12, 80);
			editBoxcompany1panelCP1.Name = "editBoxCompany";
			editBoxcompany1panelCP1.Size = new System.Drawing.Size(204, 20);
			editBoxcompany1panelCP1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcompany1panelCP1.StickyLabel.LabelControl = labelCompany1panelCP1;
			editBoxcompany1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcompany1panelCP1.TabIndex = 1;
			editBoxcompany1panelCP1.Text = "";
			// The divider runs from x 56 to 440 at y 8 and is 8 pixels tall. It starts three
			// pixels after the Contact heading, which ends at 4 + 49 = 53, and ends at 440, the
			// right edge of the right-hand fields.
			Divider dividerSection1panelCP1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as Divider;
			dividerSection1panelCP1.Location = new System.Drawing.Point(56, 8);
			dividerSection1panelCP1.Name = "dividerSection1";
			dividerSection1panelCP1.Size = new System.Drawing.Size(384, 8);
			// The divider and the section heading keep TabIndex 1 and 0 but are taken out of
			// keyboard navigation by TabStop false. Their numbers therefore do not compete with
			// the name box's 0 or the company box's 1.
			dividerSection1panelCP1.TabIndex = 1;
			dividerSection1panelCP1.TabStop = false;
			Label labelSection1panelCP1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;
			// AutoSize is turned on, so the 49 by 19 size set below may be replaced by the size
			// the label computes for its text. A longer heading or larger font could then reach
			// past x 56, where the divider starts at a fixed position.
			labelSection1panelCP1.AutoSize = true;
			labelSection1panelCP1.BackColor = System.Drawing.Color.Transparent;
			// The heading sets RoyalBlue on both ForeColor and Style.ForeColor and uses a bold
			// 8.25-point font. This sets it apart from the gray, regular-weight field captions,
			// and its BackColor is Transparent.
			labelSection1panelCP1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1panelCP1.Location = new System.Drawing.Point(4, 4);
			labelSection1panelCP1.Name = "labelSection1";
			labelSection1panelCP1.Size = new System.Drawing.Size(49, 19);
			labelSection1panelCP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold);
			labelSection1panelCP1.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1panelCP1.TabIndex = 0;
			labelSection1panelCP1.TabStop = false;
			labelSection1panelCP1.Text = "Contact";
			// The panel is created after all its children so that every one of them exists when it
			// is added below. The Border value combines all four ContainerPanelBorder flags with
			// bitwise OR, so it names every edge of the panel.
			ContainerPanel containerPanelContact1panelCP1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
			containerPanelContact1panelCP1.Border = ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top;
			// Controls.Add appends to the collection, and a later position puts a control further
			// back in the z-order. Each field is added just before its caption, so it stays in
			// front of the larger label that encloses it. Adding the caption first would place the
			// frame above the field it surrounds.
			containerPanelContact1panelCP1.Controls.Add(editBoxcompany1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelCompany1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxemail1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelEmail1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxname1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelName1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxwebPage1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelWebPage1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxTelephone1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelTelephone1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(comboBoxcountry1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelCountry1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxcity1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelCity1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxaddress2_1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelAddress2_1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxaddress1_1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelAddress1_1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(editBoxpostalcode1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelPostalCode1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(comboBoxstate1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelState1panelCP1);
			// The divider and the section heading are added last and so lie behind every field and
			// caption. They overlap none of them, since all captions start at y 24 or lower on the
			// panel.
			containerPanelContact1panelCP1.Controls.Add(dividerSection1panelCP1);
			containerPanelContact1panelCP1.Controls.Add(labelSection1panelCP1);
			// The panel is placed at (16, 16) in its future parent and is 452 by 232. The
			// right-hand captions end at 442, leaving ten pixels to the right edge, and the bottom
			// row ends at 184 + 38 = 222, also ten pixels short of 232.
			containerPanelContact1panelCP1.Location = new System.Drawing.Point(16, 16);
			containerPanelContact1panelCP1.Name = "containerPanelContact";
			containerPanelContact1panelCP1.Size = new System.Drawing.Size(452, 232);
			// TabIndex 2 is this panel's position in its parent's tab order. The five templates
			// use 2 through 6, one value each.
			containerPanelContact1panelCP1.TabIndex = 2;
			// Every template sets the panel's Text to the same literal, independent of the name
			// the designer host was given when the panel was created.
			containerPanelContact1panelCP1.Text = "containerPanel1";

			// The caller receives the panel typed only as Control. Its children are already inside
			// it, so adding this single control to a form brings the whole block along.
			return containerPanelContact1panelCP1;
		}

		#endregion

		#region CreateContactPanel2Controls()
		/// <summary>
		/// Create ContainerPanel, with label, controls to collect contract information, and Header. 
		/// </summary>
		/// <param name="designerHost">A reference to the designer host.</param>
		/// <param name="referenceService">A reference to the reference service.</param>
		/// <returns></returns>
		public static System.Windows.Forms.Control CreateContactPanel2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// The second template uses the same grid as the first, with the section heading and
			// divider replaced by a Header strip across the top and a blue color scheme. Every
			// caption sets its BackColor to Transparent and RoyalBlue on both ForeColor and
			// Style.ForeColor, so the panel's own Style background, assigned near the end of the
			// method, is what fills the frame around each field.
			Label labelTelephone1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			labelTelephone1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelTelephone1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			// Geometry is identical to the first template. This caption at (10, 184), sized 208 by
			// 38, frames the telephone box at (12, 200), sized 204 by 20, and rows stay 40 pixels
			// apart starting at y 24, which leaves the first row clear of the 19-pixel header.
			labelTelephone1panelCP2.Location = new System.Drawing.Point(10, 184);
			labelTelephone1panelCP2.Name = "labelTelephone";
			labelTelephone1panelCP2.Size = new System.Drawing.Size(208, 38);
			labelTelephone1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelTelephone1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelTelephone1panelCP2.TabIndex = 16;
			labelTelephone1panelCP2.TabStop = false;
			labelTelephone1panelCP2.Text = "Telephone Number:";
			Label labelEmail1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			labelEmail1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelEmail1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelEmail1panelCP2.Location = new System.Drawing.Point(10, 144);
			labelEmail1panelCP2.Name = "labelEmail";
			labelEmail1panelCP2.Size = new System.Drawing.Size(208, 38);
			labelEmail1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelEmail1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelEmail1panelCP2.TabIndex = 15;
			labelEmail1panelCP2.TabStop = false;
			labelEmail1panelCP2.Text = "E-mail Address:";
			Label labelName1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			labelName1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelName1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelName1panelCP2.Location = new System.Drawing.Point(10, 24);
			labelName1panelCP2.Name = "labelName";
			labelName1panelCP2.Size = new System.Drawing.Size(208, 38);
			labelName1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelName1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelName1panelCP2.TabIndex = 4;
			labelName1panelCP2.TabStop = false;
			labelName1panelCP2.Text = "Name:";
			Label labelCity1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			labelCity1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelCity1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelCity1panelCP2.Location = new System.Drawing.Point(230, 104);
			labelCity1panelCP2.Name = "labelCity";
			labelCity1panelCP2.Size = new System.Drawing.Size(212, 38);
			labelCity1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCity1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelCity1panelCP2.TabIndex = 19;
			labelCity1panelCP2.TabStop = false;
			labelCity1panelCP2.Text = "City:";
			Label labelAddress1_1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			labelAddress1_1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelAddress1_1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelAddress1_1panelCP2.Location = new System.Drawing.Point(230, 24);
			labelAddress1_1panelCP2.Name = "labelAddress1";
			labelAddress1_1panelCP2.Size = new System.Drawing.Size(212, 38);
			labelAddress1_1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress1_1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelAddress1_1panelCP2.TabIndex = 17;
			labelAddress1_1panelCP2.TabStop = false;
			labelAddress1_1panelCP2.Text = "Address Line 1:";
			Label labelCountry1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			labelCountry1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelCountry1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelCountry1panelCP2.Location = new System.Drawing.Point(230, 184);
			labelCountry1panelCP2.Name = "labelCountry";
			labelCountry1panelCP2.Size = new System.Drawing.Size(212, 38);
			labelCountry1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCountry1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelCountry1panelCP2.TabIndex = 22;
			labelCountry1panelCP2.TabStop = false;
			labelCountry1panelCP2.Text = "Country/Region:";
			Label labelAddress2_1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			labelAddress2_1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelAddress2_1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelAddress2_1panelCP2.Location = new System.Drawing.Point(230, 64);
			labelAddress2_1panelCP2.Name = "labelAddress2";
			labelAddress2_1panelCP2.Size = new System.Drawing.Size(212, 38);
			labelAddress2_1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress2_1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelAddress2_1panelCP2.TabIndex = 18;
			labelAddress2_1panelCP2.TabStop = false;
			labelAddress2_1panelCP2.Text = "Address Line 2:";
			Label labelPostalCode1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			labelPostalCode1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelPostalCode1panelCP2.Location = new System.Drawing.Point(366, 144);
			labelPostalCode1panelCP2.Name = "labelPostalCode";
			labelPostalCode1panelCP2.Size = new System.Drawing.Size(76, 38);
			labelPostalCode1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelPostalCode1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelPostalCode1panelCP2.TabIndex = 20;
			labelPostalCode1panelCP2.TabStop = false;
			labelPostalCode1panelCP2.Text = "Postal Code: ";
			Label labelState1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			labelState1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelState1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelState1panelCP2.Location = new System.Drawing.Point(230, 144);
			labelState1panelCP2.Name = "labelState";
			labelState1panelCP2.Size = new System.Drawing.Size(132, 38);
			labelState1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelState1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelState1panelCP2.TabIndex = 21;
			labelState1panelCP2.TabStop = false;
			labelState1panelCP2.Text = "State/Province:";
			Label labelWebPage1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			labelWebPage1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelWebPage1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelWebPage1panelCP2.Location = new System.Drawing.Point(10, 104);
			labelWebPage1panelCP2.Name = "labelWebPage";
			labelWebPage1panelCP2.Size = new System.Drawing.Size(208, 38);
			labelWebPage1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelWebPage1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelWebPage1panelCP2.TabIndex = 24;
			labelWebPage1panelCP2.TabStop = false;
			labelWebPage1panelCP2.Text = "Web Page Address:";
			Label labelCompany1panelCP2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			labelCompany1panelCP2.BackColor = System.Drawing.Color.Transparent;
			labelCompany1panelCP2.ForeColor = System.Drawing.Color.RoyalBlue;
			labelCompany1panelCP2.Location = new System.Drawing.Point(10, 64);
			labelCompany1panelCP2.Name = "labelCompany";
			labelCompany1panelCP2.Size = new System.Drawing.Size(208, 38);
			labelCompany1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCompany1panelCP2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			labelCompany1panelCP2.TabIndex = 14;
			labelCompany1panelCP2.TabStop = false;
			labelCompany1panelCP2.Text = "Company:";
			// Fields in this template add a CornflowerBlue Style.BorderColor and Theme.Classic
			// from the library's own Theme type. In every template the combo boxes get no
			// Style.Font, unlike the edit boxes, so they keep whatever font their Style starts
			// with.
			ComboBox comboBoxstate1panelCP2 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
			comboBoxstate1panelCP2.Location = new System.Drawing.Point(232, 160);
			comboBoxstate1panelCP2.Name = "comboBoxState";
			comboBoxstate1panelCP2.Size = new System.Drawing.Size(128, 20);
			comboBoxstate1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxstate1panelCP2.StickyLabel.LabelControl = labelState1panelCP2;
			comboBoxstate1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			comboBoxstate1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			comboBoxstate1panelCP2.TabIndex = 8;
			comboBoxstate1panelCP2.Text = "";
			// The postal box keeps its 72-pixel width at x 368, so it still ends at 440, in line
			// with the full-width right-hand fields above it.
			EditBox editBoxpostalcode1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			editBoxpostalcode1panelCP2.HintText = "";
			editBoxpostalcode1panelCP2.Location = new System.Drawing.Point(368, 160);
			editBoxpostalcode1panelCP2.Name = "editBoxPostalCode";
			editBoxpostalcode1panelCP2.Size = new System.Drawing.Size(72, 20);
			editBoxpostalcode1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxpostalcode1panelCP2.StickyLabel.LabelControl = labelPostalCode1panelCP2;
			editBoxpostalcode1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxpostalcode1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxpostalcode1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxpostalcode1panelCP2.TabIndex = 9;
			editBoxpostalcode1panelCP2.Text = "";
			// Fields here are created in a different sequence than in the first template. Creation
			// order changes neither layout nor tab order, because every Location and TabIndex is
			// set explicitly. It only changes the order in which names are requested from
			// GenerateNewName.
			ComboBox comboBoxcountry1panelCP2 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
			comboBoxcountry1panelCP2.Location = new System.Drawing.Point(232, 200);
			comboBoxcountry1panelCP2.Name = "comboBoxCountry";
			comboBoxcountry1panelCP2.Size = new System.Drawing.Size(208, 20);
			comboBoxcountry1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxcountry1panelCP2.StickyLabel.LabelControl = labelCountry1panelCP2;
			comboBoxcountry1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			comboBoxcountry1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			comboBoxcountry1panelCP2.TabIndex = 10;
			comboBoxcountry1panelCP2.Text = "";
			EditBox editBoxaddress2_1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			editBoxaddress2_1panelCP2.HintText = "";
			editBoxaddress2_1panelCP2.Location = new System.Drawing.Point(232, 80);
			editBoxaddress2_1panelCP2.Name = "editBoxAddress2";
			editBoxaddress2_1panelCP2.Size = new System.Drawing.Size(208, 20);
			editBoxaddress2_1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress2_1panelCP2.StickyLabel.LabelControl = labelAddress2_1panelCP2;
			editBoxaddress2_1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxaddress2_1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress2_1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxaddress2_1panelCP2.TabIndex = 6;
			editBoxaddress2_1panelCP2.Text = "";
			EditBox editBoxcity1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			editBoxcity1panelCP2.HintText = "";
			editBoxcity1panelCP2.Location = new System.Drawing.Point(232, 120);
			editBoxcity1panelCP2.Name = "editBoxCity";
			editBoxcity1panelCP2.Size = new System.Drawing.Size(208, 20);
			editBoxcity1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcity1panelCP2.StickyLabel.LabelControl = labelCity1panelCP2;
			editBoxcity1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxcity1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcity1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxcity1panelCP2.TabIndex = 7;
			editBoxcity1panelCP2.Text = "";
			EditBox editBoxaddress1_1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
			editBoxaddress1_1panelCP2.HintText = "";
			editBoxaddress1_1panelCP2.Location = new System.Drawing.Point(232, 40);
			editBoxaddress1_1panelCP2.Name = "editBoxAddress1";
			editBoxaddress1_1panelCP2.Size = new System.Drawing.Size(208, 20);
			editBoxaddress1_1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress1_1panelCP2.StickyLabel.LabelControl = labelAddress1_1panelCP2;
			editBoxaddress1_1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxaddress1_1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress1_1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxaddress1_1panelCP2.TabIndex = 5;
			editBoxaddress1_1panelCP2.Text = "";
			EditBox editBoxTelephone1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			editBoxTelephone1panelCP2.HintText = "";
			editBoxTelephone1panelCP2.Location = new System.Drawing.Point(12, 200);
			// The telephone box carries the same 14-character mask, MaxLength and underscore
			// placeholder as in the first template, with the blue border and Classic theme added
			// like the other fields.
			editBoxTelephone1panelCP2.Mask = "(999) 000-0000";
			editBoxTelephone1panelCP2.MaxLength = 14;
			editBoxTelephone1panelCP2.Name = "editBoxTelephone";
			editBoxTelephone1panelCP2.Size = new System.Drawing.Size(204, 20);
			editBoxTelephone1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephone1panelCP2.StickyLabel.LabelControl = labelTelephone1panelCP2;
			editBoxTelephone1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxTelephone1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxTelephone1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxTelephone1panelCP2.TabIndex = 4;
			editBoxTelephone1panelCP2.Text = "(___) ___-____";
			EditBox editBoxemail1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			editBoxemail1panelCP2.HintText = "";
			editBoxemail1panelCP2.Location = new System.Drawing.Point(12, 160);
			// As in every template, the e-mail box gets MaxLength 0 and no Text assignment, but it
			// shares this template's border color and theme.
			editBoxemail1panelCP2.MaxLength = 0;
			editBoxemail1panelCP2.Name = "editBoxEmail";
			editBoxemail1panelCP2.Size = new System.Drawing.Size(204, 20);
			editBoxemail1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxemail1panelCP2.StickyLabel.LabelControl = labelEmail1panelCP2;
			editBoxemail1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxemail1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxemail1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxemail1panelCP2.TabIndex = 3;
			EditBox editBoxname1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			editBoxname1panelCP2.HintText = "";
			editBoxname1panelCP2.Location = new System.Drawing.Point(12, 40);
			editBoxname1panelCP2.Name = "editBoxName";
			editBoxname1panelCP2.Size = new System.Drawing.Size(204, 20);
			editBoxname1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxname1panelCP2.StickyLabel.LabelControl = labelName1panelCP2;
			editBoxname1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxname1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxname1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxname1panelCP2.TabIndex = 0;
			editBoxname1panelCP2.Text = "";
			EditBox editBoxcompany1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			editBoxcompany1panelCP2.HintText = "";
			editBoxcompany1panelCP2.Location = new System.Drawing.Point(12, 80);
			editBoxcompany1panelCP2.Name = "editBoxCompany";
			editBoxcompany1panelCP2.Size = new System.Drawing.Size(204, 20);
			editBoxcompany1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcompany1panelCP2.StickyLabel.LabelControl = labelCompany1panelCP2;
			editBoxcompany1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxcompany1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcompany1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxcompany1panelCP2.TabIndex = 1;
			editBoxcompany1panelCP2.Text = "";
			EditBox editBoxwebPage1panelCP2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			editBoxwebPage1panelCP2.HintText = "";
			editBoxwebPage1panelCP2.Location = new System.Drawing.Point(12, 120);
			editBoxwebPage1panelCP2.Name = "editBoxWebPage";
			editBoxwebPage1panelCP2.Size = new System.Drawing.Size(204, 20);
			editBoxwebPage1panelCP2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxwebPage1panelCP2.StickyLabel.LabelControl = labelWebPage1panelCP2;
			editBoxwebPage1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxwebPage1panelCP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxwebPage1panelCP2.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxwebPage1panelCP2.TabIndex = 2;
			editBoxwebPage1panelCP2.Text = "";
			// The Header replaces the first template's section heading and divider. It starts at
			// (1, 1) and is 451 by 19, so it covers x 1 to 452 and y 1 to 20. That reaches the
			// panel's right edge and ends four pixels above the first caption row at y 24. Its
			// Image is cleared and its image and text are aligned middle-left.
			Header headerContact1panelHP2 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
			headerContact1panelHP2.BackColor = System.Drawing.Color.Transparent;
			headerContact1panelHP2.Image = null;
			headerContact1panelHP2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			headerContact1panelHP2.Location = new System.Drawing.Point(1, 1);
			headerContact1panelHP2.Name = "headerContact";
			headerContact1panelHP2.Size = new System.Drawing.Size(451, 19);
			// The header background combines Style.BackColor with a separate Style.FadeColor, and
			// each of its four borders gets a line color, a fade color and a width of 1. Each
			// FromArgb call builds an opaque color from three channel values, and the
			// byte-then-int casts leave those values unchanged.
			headerContact1panelHP2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(191)))), ((int)(((byte)(235)))));
			headerContact1panelHP2.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
			headerContact1panelHP2.Style.BorderBottom.LineColor = System.Drawing.Color.CornflowerBlue;
			headerContact1panelHP2.Style.BorderBottom.Width = 1;
			headerContact1panelHP2.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
			headerContact1panelHP2.Style.BorderLeft.LineColor = System.Drawing.Color.White;
			headerContact1panelHP2.Style.BorderLeft.Width = 1;
			headerContact1panelHP2.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panelHP2.Style.BorderRight.LineColor = System.Drawing.Color.CornflowerBlue;
			headerContact1panelHP2.Style.BorderRight.Width = 1;
			headerContact1panelHP2.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panelHP2.Style.BorderTop.LineColor = System.Drawing.Color.White;
			headerContact1panelHP2.Style.BorderTop.Width = 1;
			headerContact1panelHP2.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(204)))), ((int)(((byte)(239)))));
			// The header uses a bold 9-point Arial font with an explicit point unit and a GDI
			// character-set argument, unlike the 8.25-point Microsoft Sans Serif of the captions
			// and fields. Style.ForeColor then sets its text color.
			headerContact1panelHP2.Style.Font = new System.Drawing.Font("Arial", (float)(9.0F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			headerContact1panelHP2.Style.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(71)))), ((int)(((byte)(151)))));
			// TabIndex 25 is one past the highest index used by any other child of the panel, the
			// web page caption's 24.
			headerContact1panelHP2.TabIndex = 25;
			headerContact1panelHP2.Text = "Contact";
			headerContact1panelHP2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// This panel, unlike the first template's, is given its own look through Style further
			// down: a background color, a border color matching the fields' CornflowerBlue and a
			// solid border style.
			ContainerPanel containerPanelContact1panelCP2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
			containerPanelContact1panelCP2.Border = ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top;
			// The left-column fields go in first and the right column after, each field again just
			// ahead of its caption so that it is drawn in front of the label enclosing it.
			containerPanelContact1panelCP2.Controls.Add(editBoxwebPage1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelWebPage1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxcompany1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelCompany1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxname1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelName1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxemail1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelEmail1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxTelephone1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelTelephone1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxaddress1_1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelAddress1_1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxcity1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelCity1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxaddress2_1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelAddress2_1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(comboBoxcountry1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelCountry1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(editBoxpostalcode1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelPostalCode1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(comboBoxstate1panelCP2);
			containerPanelContact1panelCP2.Controls.Add(labelState1panelCP2);
			// The header is added last and so sits at the back of the z-order. Because it ends at
			// y 20 and the first captions start at y 24, it overlaps none of the fields or
			// captions.
			containerPanelContact1panelCP2.Controls.Add(headerContact1panelHP2);
			containerPanelContact1panelCP2.Location = new System.Drawing.Point(16, 16);
			containerPanelContact1panelCP2.Name = "containerPanelContact";
			containerPanelContact1panelCP2.Size = new System.Drawing.Size(452, 232);
			containerPanelContact1panelCP2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
			containerPanelContact1panelCP2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			// This BorderStyle has a Solid member, which the Windows Forms BorderStyle enumeration
			// lacks. The name therefore resolves to the library's own type from an enclosing
			// namespace, not to the Windows Forms type imported by the using directive.
			containerPanelContact1panelCP2.Style.BorderStyle = BorderStyle.Solid;
			// TabIndex 3 gives this template its own slot among the values 2 to 6 used by the five
			// panels.
			containerPanelContact1panelCP2.TabIndex = 3;
			containerPanelContact1panelCP2.Text = "containerPanel1";

			// Right is added to the header's anchor only after the panel has its final 452-pixel
			// width. The header's distance to the right edge, zero here since 1 + 451 = 452, is
			// therefore measured against that width. Had Right been anchored before the Size
			// assignment above, the change from the panel's initial size would also have stretched
			// or shrunk the header.
			headerContact1panelHP2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			// The panel is returned with the header already anchored, so later changes to the
			// panel's width carry the header's right edge along with it.
			return containerPanelContact1panelCP2;
		}
		#endregion

		#region CreateContactPanel3Controls()
		/// <summary>
		/// Create ContainerPanel, with label, EditBoxs to collect contract information, and color blue Header. 
		/// </summary>
		/// <param name="designerHost">A reference to the designer host.</param>
		/// <param name="referenceService">A reference to the reference service.</param>
		/// <returns></returns>
		public static System.Windows.Forms.Control CreateContactPanel3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			Label labelAddress1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			labelAddress1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelAddress1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelAddress1panel3CP3.Location = new System.Drawing.Point(230, 24);
			labelAddress1panel3CP3.Name = "labelAddress1";
			labelAddress1panel3CP3.Size = new System.Drawing.Size(212, 38);
			// Style.BorderColor and Style.FadeColor are assigned on every caption in this
			// template, whereas the first and second templates' captions set neither.
			labelAddress1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelAddress1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelAddress1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelAddress1panel3CP3.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelAddress1panel3CP3.TabIndex = 17;
			labelAddress1panel3CP3.TabStop = false;
			labelAddress1panel3CP3.Text = "Address Line 1:";
			Label labelWebPage1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			labelWebPage1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelWebPage1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelWebPage1panel3CP3.Location = new System.Drawing.Point(10, 104);
			labelWebPage1panel3CP3.Name = "labelWebPage";
			labelWebPage1panel3CP3.Size = new System.Drawing.Size(208, 38);
			labelWebPage1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelWebPage1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelWebPage1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelWebPage1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelWebPage1panel3CP3.TabIndex = 24;
			labelWebPage1panel3CP3.TabStop = false;
			labelWebPage1panel3CP3.Text = "Web Page Address:";
			Label labelCompany1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			labelCompany1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelCompany1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelCompany1panel3CP3.Location = new System.Drawing.Point(10, 64);
			labelCompany1panel3CP3.Name = "labelCompany";
			labelCompany1panel3CP3.Size = new System.Drawing.Size(208, 38);
			labelCompany1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelCompany1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelCompany1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCompany1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelCompany1panel3CP3.TabIndex = 14;
			labelCompany1panel3CP3.TabStop = false;
			labelCompany1panel3CP3.Text = "Company:";
			Label labelState1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			labelState1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelState1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelState1panel3CP3.Location = new System.Drawing.Point(230, 144);
			labelState1panel3CP3.Name = "labelState";
			labelState1panel3CP3.Size = new System.Drawing.Size(132, 38);
			labelState1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelState1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelState1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelState1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelState1panel3CP3.TabIndex = 21;
			labelState1panel3CP3.TabStop = false;
			labelState1panel3CP3.Text = "State/Province:";
			Label labelName1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			labelName1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelName1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			// The Name caption keeps its top-left place at (10, 24) and its 208 by 38 size, so it
			// still frames the name box at (12, 40) with the two-pixel inset used throughout.
			labelName1panel3CP3.Location = new System.Drawing.Point(10, 24);
			labelName1panel3CP3.Name = "labelName";
			labelName1panel3CP3.Size = new System.Drawing.Size(208, 38);
			labelName1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelName1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelName1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelName1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelName1panel3CP3.TabIndex = 4;
			labelName1panel3CP3.TabStop = false;
			labelName1panel3CP3.Text = "Name:";
			Label labelCity1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			labelCity1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelCity1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelCity1panel3CP3.Location = new System.Drawing.Point(230, 104);
			labelCity1panel3CP3.Name = "labelCity";
			labelCity1panel3CP3.Size = new System.Drawing.Size(212, 38);
			labelCity1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelCity1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelCity1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCity1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelCity1panel3CP3.TabIndex = 19;
			labelCity1panel3CP3.TabStop = false;
			labelCity1panel3CP3.Text = "City:";
			Label labelPostalCode1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			labelPostalCode1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelPostalCode1panel3CP3.Location = new System.Drawing.Point(366, 144);
			labelPostalCode1panel3CP3.Name = "labelPostalCode";
			labelPostalCode1panel3CP3.Size = new System.Drawing.Size(76, 38);
			labelPostalCode1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelPostalCode1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelPostalCode1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelPostalCode1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelPostalCode1panel3CP3.TabIndex = 20;
			labelPostalCode1panel3CP3.TabStop = false;
			labelPostalCode1panel3CP3.Text = "Postal Code: ";
			Label labelEmail1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			labelEmail1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelEmail1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelEmail1panel3CP3.Location = new System.Drawing.Point(10, 144);
			labelEmail1panel3CP3.Name = "labelEmail";
			labelEmail1panel3CP3.Size = new System.Drawing.Size(208, 38);
			labelEmail1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelEmail1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelEmail1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelEmail1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelEmail1panel3CP3.TabIndex = 15;
			labelEmail1panel3CP3.TabStop = false;
			labelEmail1panel3CP3.Text = "E-mail Address:";
			Label labelAddress2_1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			labelAddress2_1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelAddress2_1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelAddress2_1panel3CP3.Location = new System.Drawing.Point(230, 64);
			labelAddress2_1panel3CP3.Name = "labelAddress2";
			labelAddress2_1panel3CP3.Size = new System.Drawing.Size(212, 38);
			labelAddress2_1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelAddress2_1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelAddress2_1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress2_1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelAddress2_1panel3CP3.TabIndex = 18;
			labelAddress2_1panel3CP3.TabStop = false;
			labelAddress2_1panel3CP3.Text = "Address Line 2:";
			Label labelTelephone1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			labelTelephone1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelTelephone1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelTelephone1panel3CP3.Location = new System.Drawing.Point(10, 184);
			labelTelephone1panel3CP3.Name = "labelTelephone";
			labelTelephone1panel3CP3.Size = new System.Drawing.Size(208, 38);
			labelTelephone1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelTelephone1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelTelephone1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelTelephone1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelTelephone1panel3CP3.TabIndex = 16;
			labelTelephone1panel3CP3.TabStop = false;
			labelTelephone1panel3CP3.Text = "Telephone Number:";
			Label labelCountry1panel3CP3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			labelCountry1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			labelCountry1panel3CP3.ForeColor = System.Drawing.Color.SteelBlue;
			labelCountry1panel3CP3.Location = new System.Drawing.Point(230, 184);
			labelCountry1panel3CP3.Name = "labelCountry";
			labelCountry1panel3CP3.Size = new System.Drawing.Size(212, 38);
			labelCountry1panel3CP3.Style.BorderColor = System.Drawing.Color.SteelBlue;
			labelCountry1panel3CP3.Style.FadeColor = System.Drawing.Color.SteelBlue;
			labelCountry1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCountry1panel3CP3.Style.ForeColor = System.Drawing.Color.SteelBlue;
			labelCountry1panel3CP3.TabIndex = 22;
			labelCountry1panel3CP3.TabStop = false;
			labelCountry1panel3CP3.Text = "Country/Region:";
			// Fields in this template fill with LightCyan through Style.BackColor and use a
			// CornflowerBlue border, without the Classic theme the second template applied. The
			// combo boxes again have no Style.Font of their own.
			ComboBox comboBoxstate1panel3CP3 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
			comboBoxstate1panel3CP3.Location = new System.Drawing.Point(232, 160);
			comboBoxstate1panel3CP3.Name = "comboBoxState";
			comboBoxstate1panel3CP3.Size = new System.Drawing.Size(128, 20);
			comboBoxstate1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxstate1panel3CP3.StickyLabel.LabelControl = labelState1panel3CP3;
			comboBoxstate1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			comboBoxstate1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			comboBoxstate1panel3CP3.TabIndex = 8;
			comboBoxstate1panel3CP3.Text = "";
			EditBox editBoxpostalcode1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			editBoxpostalcode1panel3CP3.HintText = "";
			editBoxpostalcode1panel3CP3.Location = new System.Drawing.Point(368, 160);
			editBoxpostalcode1panel3CP3.Name = "editBoxPostalCode";
			editBoxpostalcode1panel3CP3.Size = new System.Drawing.Size(72, 20);
			editBoxpostalcode1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxpostalcode1panel3CP3.StickyLabel.LabelControl = labelPostalCode1panel3CP3;
			editBoxpostalcode1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxpostalcode1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxpostalcode1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxpostalcode1panel3CP3.TabIndex = 9;
			editBoxpostalcode1panel3CP3.Text = "";
			ComboBox comboBoxcountry1panel3CP3 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
			comboBoxcountry1panel3CP3.Location = new System.Drawing.Point(232, 200);
			comboBoxcountry1panel3CP3.Name = "comboBoxCountry";
			comboBoxcountry1panel3CP3.Size = new System.Drawing.Size(208, 20);
			comboBoxcountry1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxcountry1panel3CP3.StickyLabel.LabelControl = labelCountry1panel3CP3;
			comboBoxcountry1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			comboBoxcountry1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			comboBoxcountry1panel3CP3.TabIndex = 10;
			comboBoxcountry1panel3CP3.Text = "";
			EditBox editBoxcity1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			editBoxcity1panel3CP3.HintText = "";
			editBoxcity1panel3CP3.Location = new System.Drawing.Point(232, 120);
			editBoxcity1panel3CP3.Name = "editBoxCity";
			editBoxcity1panel3CP3.Size = new System.Drawing.Size(208, 20);
			editBoxcity1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcity1panel3CP3.StickyLabel.LabelControl = labelCity1panel3CP3;
			editBoxcity1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxcity1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxcity1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcity1panel3CP3.TabIndex = 7;
			editBoxcity1panel3CP3.Text = "";
			EditBox editBoxaddress1_1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
			editBoxaddress1_1panel3CP3.HintText = "";
			editBoxaddress1_1panel3CP3.Location = new System.Drawing.Point(232, 40);
			editBoxaddress1_1panel3CP3.Name = "editBoxAddress1";
			editBoxaddress1_1panel3CP3.Size = new System.Drawing.Size(208, 20);
			editBoxaddress1_1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			// This box is bound to labelAddress1panel3CP3, the caption given the Vista shape. That
			// caption frames it from (230, 24) to (442, 62) around the box's (232, 40) to (440,
			// 60).
			editBoxaddress1_1panel3CP3.StickyLabel.LabelControl = labelAddress1panel3CP3;
			editBoxaddress1_1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxaddress1_1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxaddress1_1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress1_1panel3CP3.TabIndex = 5;
			editBoxaddress1_1panel3CP3.Text = "";
			EditBox editBoxaddress2_1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			editBoxaddress2_1panel3CP3.HintText = "";
			editBoxaddress2_1panel3CP3.Location = new System.Drawing.Point(232, 80);
			editBoxaddress2_1panel3CP3.Name = "editBoxAddress2";
			editBoxaddress2_1panel3CP3.Size = new System.Drawing.Size(208, 20);
			editBoxaddress2_1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress2_1panel3CP3.StickyLabel.LabelControl = labelAddress2_1panel3CP3;
			editBoxaddress2_1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxaddress2_1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxaddress2_1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress2_1panel3CP3.TabIndex = 6;
			editBoxaddress2_1panel3CP3.Text = "";
			EditBox editBoxcompany1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			editBoxcompany1panel3CP3.HintText = "";
			editBoxcompany1panel3CP3.Location = new System.Drawing.Point(12, 80);
			editBoxcompany1panel3CP3.Name = "editBoxCompany";
			editBoxcompany1panel3CP3.Size = new System.Drawing.Size(204, 20);
			editBoxcompany1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcompany1panel3CP3.StickyLabel.LabelControl = labelCompany1panel3CP3;
			editBoxcompany1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxcompany1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxcompany1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcompany1panel3CP3.TabIndex = 1;
			editBoxcompany1panel3CP3.Text = "";
			EditBox editBoxWebPage1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			editBoxWebPage1panel3CP3.HintText = "";
			editBoxWebPage1panel3CP3.Location = new System.Drawing.Point(12, 120);
			editBoxWebPage1panel3CP3.Name = "editBoxWebPage";
			editBoxWebPage1panel3CP3.Size = new System.Drawing.Size(204, 20);
			editBoxWebPage1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxWebPage1panel3CP3.StickyLabel.LabelControl = labelWebPage1panel3CP3;
			editBoxWebPage1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxWebPage1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxWebPage1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxWebPage1panel3CP3.TabIndex = 2;
			editBoxWebPage1panel3CP3.Text = "";
			EditBox editBoxemail1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			editBoxemail1panel3CP3.HintText = "";
			editBoxemail1panel3CP3.Location = new System.Drawing.Point(12, 160);
			editBoxemail1panel3CP3.MaxLength = 0;
			editBoxemail1panel3CP3.Name = "editBoxEmail";
			editBoxemail1panel3CP3.Size = new System.Drawing.Size(204, 20);
			editBoxemail1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxemail1panel3CP3.StickyLabel.LabelControl = labelEmail1panel3CP3;
			editBoxemail1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxemail1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxemail1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxemail1panel3CP3.TabIndex = 3;
			EditBox editBoxTelephone1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			editBoxTelephone1panel3CP3.HintText = "";
			editBoxTelephone1panel3CP3.Location = new System.Drawing.Point(12, 200);
			// The telephone box again pairs the 14-character mask with MaxLength 14 and the
			// matching placeholder text, now on the LightCyan fill used by this template's fields.
			editBoxTelephone1panel3CP3.Mask = "(999) 000-0000";
			editBoxTelephone1panel3CP3.MaxLength = 14;
			editBoxTelephone1panel3CP3.Name = "editBoxTelephone";
			editBoxTelephone1panel3CP3.Size = new System.Drawing.Size(204, 20);
			editBoxTelephone1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephone1panel3CP3.StickyLabel.LabelControl = labelTelephone1panel3CP3;
			editBoxTelephone1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxTelephone1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxTelephone1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxTelephone1panel3CP3.TabIndex = 4;
			editBoxTelephone1panel3CP3.Text = "(___) ___-____";
			EditBox editBoxname1panel3CP3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			editBoxname1panel3CP3.HintText = "";
			editBoxname1panel3CP3.Location = new System.Drawing.Point(12, 40);
			editBoxname1panel3CP3.Name = "editBoxName";
			editBoxname1panel3CP3.Size = new System.Drawing.Size(204, 20);
			editBoxname1panel3CP3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxname1panel3CP3.StickyLabel.LabelControl = labelName1panel3CP3;
			editBoxname1panel3CP3.Style.BackColor = System.Drawing.Color.LightCyan;
			editBoxname1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			editBoxname1panel3CP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxname1panel3CP3.TabIndex = 0;
			editBoxname1panel3CP3.Text = "";
			// This header is 450 wide at x 1, so it spans x 1 to 451 and leaves one pixel free on
			// each side of the 452-wide panel, one pixel narrower than the second template's
			// header. Its control BackColor is Transparent, while Style.BackColor and
			// Style.FadeColor below give it a fill.
			Header headerContact1panel3CP3 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
			headerContact1panel3CP3.BackColor = System.Drawing.Color.Transparent;
			headerContact1panel3CP3.Image = null;
			headerContact1panel3CP3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			headerContact1panel3CP3.Location = new System.Drawing.Point(1, 1);
			headerContact1panel3CP3.Name = "headerContact";
			headerContact1panel3CP3.Size = new System.Drawing.Size(450, 19);
			headerContact1panel3CP3.Style.BackColor = System.Drawing.Color.DodgerBlue;
			// Each border here receives only a line color and a fade color. Unlike the second
			// template, no Width is assigned, so the borders keep the Header's starting widths.
			headerContact1panel3CP3.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
			headerContact1panel3CP3.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
			headerContact1panel3CP3.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
			headerContact1panel3CP3.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(170)))), ((int)(((byte)(232)))));
			headerContact1panel3CP3.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel3CP3.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
			headerContact1panel3CP3.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel3CP3.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(170)))), ((int)(((byte)(232)))));
			headerContact1panel3CP3.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(118)))), ((int)(((byte)(206)))));
			// The font matches the second template's bold 9-point Arial header, but no
			// Style.ForeColor is set, so the text color stays at the Header's starting value.
			headerContact1panel3CP3.Style.Font = new System.Drawing.Font("Arial", (float)(9.0F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			headerContact1panel3CP3.TabIndex = 25;
			headerContact1panel3CP3.Text = "Contact";
			headerContact1panel3CP3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ContainerPanel containerPanelContact1panel3CP3 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
			containerPanelContact1panel3CP3.Border = ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top;
			// Name and telephone are added first in this template. The sequence differs from the
			// other templates but still places each field directly ahead of its caption and the
			// header last.
			containerPanelContact1panel3CP3.Controls.Add(editBoxname1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelName1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxTelephone1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelTelephone1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxemail1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelEmail1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxWebPage1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelWebPage1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxcompany1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelCompany1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxaddress2_1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelAddress2_1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxaddress1_1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelAddress1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxcity1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelCity1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(comboBoxcountry1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelCountry1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(editBoxpostalcode1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelPostalCode1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(comboBoxstate1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(labelState1panel3CP3);
			containerPanelContact1panel3CP3.Controls.Add(headerContact1panel3CP3);
			containerPanelContact1panel3CP3.Location = new System.Drawing.Point(16, 16);
			containerPanelContact1panel3CP3.Name = "containerPanelContact";
			containerPanelContact1panel3CP3.Size = new System.Drawing.Size(452, 232);
			// The panel background is a DiagonalForward fill between Style.BackColor LightBlue and
			// Style.FadeColor LightSkyBlue, with a solid CornflowerBlue border matching the
			// fields.
			containerPanelContact1panel3CP3.Style.BackColor = System.Drawing.Color.LightBlue;
			containerPanelContact1panel3CP3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			containerPanelContact1panel3CP3.Style.BorderStyle = BorderStyle.Solid;
			containerPanelContact1panel3CP3.Style.FadeColor = System.Drawing.Color.LightSkyBlue;
			containerPanelContact1panel3CP3.Style.FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
			// TabIndex 4 is this template's slot among the panel indices 2 to 6.
			containerPanelContact1panel3CP3.TabIndex = 4;
			containerPanelContact1panel3CP3.Text = "containerPanel1";

			// Anchor the headerContact control to left right and top
			headerContact1panel3CP3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			// The anchor just above is set only once the panel's size is final, for the same
			// reason as in the second template, so the returned header spans x 1 to 451 and keeps
			// its one-pixel right margin when the panel's width later changes.
			return containerPanelContact1panel3CP3;
		}
		#endregion

		#region CreateContactPanel4Controls()
		/// <summary>
		/// Create ContainerPanel, with label, EditBoxs to collect contract information, and Header sticking to the top. 
		/// </summary>
		/// <param name="designerHost">A reference to the designer host.</param>
		/// <param name="referenceService">A reference to the reference service.</param>
		/// <returns></returns>
		public static System.Windows.Forms.Control CreateContactPanel4Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// The fourth template uses the same grid with black captions that carry DodgerBlue
			// Style.BorderColor and Style.FadeColor, Classic-themed fields, and a header docked to
			// the top of the panel instead of anchored. Captions here set the control's ForeColor
			// only, not Style.ForeColor, the reverse of the first template.
			Label labelAddress1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			labelAddress1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelAddress1panel3CP4.ForeColor = System.Drawing.Color.Black;
			// Caption positions and sizes are unchanged from the earlier templates, so this frame
			// runs from (230, 24) to (442, 62) around the address box at (232, 40).
			labelAddress1panel3CP4.Location = new System.Drawing.Point(230, 24);
			labelAddress1panel3CP4.Name = "labelAddress1";
			labelAddress1panel3CP4.Size = new System.Drawing.Size(212, 38);
			labelAddress1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelAddress1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelAddress1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress1panel3CP4.TabIndex = 17;
			labelAddress1panel3CP4.TabStop = false;
			labelAddress1panel3CP4.Text = "Address Line 1:";
			Label labelCity1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			labelCity1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelCity1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelCity1panel3CP4.Location = new System.Drawing.Point(230, 104);
			labelCity1panel3CP4.Name = "labelCity";
			labelCity1panel3CP4.Size = new System.Drawing.Size(212, 38);
			labelCity1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelCity1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelCity1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCity1panel3CP4.TabIndex = 19;
			labelCity1panel3CP4.TabStop = false;
			labelCity1panel3CP4.Text = "City:";
			Label labelCountry1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			labelCountry1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelCountry1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelCountry1panel3CP4.Location = new System.Drawing.Point(230, 184);
			labelCountry1panel3CP4.Name = "labelCountry";
			labelCountry1panel3CP4.Size = new System.Drawing.Size(212, 38);
			labelCountry1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelCountry1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelCountry1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCountry1panel3CP4.TabIndex = 22;
			labelCountry1panel3CP4.TabStop = false;
			labelCountry1panel3CP4.Text = "Country/Region:";
			Label labelState1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			labelState1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelState1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelState1panel3CP4.Location = new System.Drawing.Point(230, 144);
			labelState1panel3CP4.Name = "labelState";
			labelState1panel3CP4.Size = new System.Drawing.Size(132, 38);
			labelState1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelState1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelState1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelState1panel3CP4.TabIndex = 21;
			labelState1panel3CP4.TabStop = false;
			labelState1panel3CP4.Text = "State/Province:";
			Label labelName1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			labelName1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelName1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelName1panel3CP4.Location = new System.Drawing.Point(10, 24);
			labelName1panel3CP4.Name = "labelName";
			labelName1panel3CP4.Size = new System.Drawing.Size(208, 38);
			labelName1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelName1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelName1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelName1panel3CP4.TabIndex = 4;
			labelName1panel3CP4.TabStop = false;
			labelName1panel3CP4.Text = "Name:";
			Label labelTelephone1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			labelTelephone1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelTelephone1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelTelephone1panel3CP4.Location = new System.Drawing.Point(10, 184);
			labelTelephone1panel3CP4.Name = "labelTelephone";
			labelTelephone1panel3CP4.Size = new System.Drawing.Size(208, 38);
			labelTelephone1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelTelephone1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelTelephone1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelTelephone1panel3CP4.TabIndex = 16;
			labelTelephone1panel3CP4.TabStop = false;
			labelTelephone1panel3CP4.Text = "Telephone Number:";
			Label labelAddress2_1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			labelAddress2_1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelAddress2_1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelAddress2_1panel3CP4.Location = new System.Drawing.Point(230, 64);
			labelAddress2_1panel3CP4.Name = "labelAddress2";
			labelAddress2_1panel3CP4.Size = new System.Drawing.Size(212, 38);
			labelAddress2_1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelAddress2_1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelAddress2_1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress2_1panel3CP4.TabIndex = 18;
			labelAddress2_1panel3CP4.TabStop = false;
			labelAddress2_1panel3CP4.Text = "Address Line 2:";
			Label labelPostalCode1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			labelPostalCode1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelPostalCode1panel3CP4.Location = new System.Drawing.Point(366, 144);
			labelPostalCode1panel3CP4.Name = "labelPostalCode";
			labelPostalCode1panel3CP4.Size = new System.Drawing.Size(76, 38);
			labelPostalCode1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelPostalCode1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelPostalCode1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelPostalCode1panel3CP4.TabIndex = 20;
			labelPostalCode1panel3CP4.TabStop = false;
			labelPostalCode1panel3CP4.Text = "Postal Code: ";
			Label labelWebPagepanel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			labelWebPagepanel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelWebPagepanel3CP4.ForeColor = System.Drawing.Color.Black;
			labelWebPagepanel3CP4.Location = new System.Drawing.Point(10, 104);
			labelWebPagepanel3CP4.Name = "labelWebPage";
			labelWebPagepanel3CP4.Size = new System.Drawing.Size(208, 38);
			labelWebPagepanel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelWebPagepanel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelWebPagepanel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelWebPagepanel3CP4.TabIndex = 24;
			labelWebPagepanel3CP4.TabStop = false;
			labelWebPagepanel3CP4.Text = "Web Page Address:";
			Label labelCompany1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			labelCompany1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelCompany1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelCompany1panel3CP4.Location = new System.Drawing.Point(10, 64);
			labelCompany1panel3CP4.Name = "labelCompany";
			labelCompany1panel3CP4.Size = new System.Drawing.Size(208, 38);
			labelCompany1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelCompany1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelCompany1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCompany1panel3CP4.TabIndex = 14;
			labelCompany1panel3CP4.TabStop = false;
			labelCompany1panel3CP4.Text = "Company:";
			Label labelEmail1panel3CP4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			labelEmail1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			labelEmail1panel3CP4.ForeColor = System.Drawing.Color.Black;
			labelEmail1panel3CP4.Location = new System.Drawing.Point(10, 144);
			labelEmail1panel3CP4.Name = "labelEmail";
			labelEmail1panel3CP4.Size = new System.Drawing.Size(208, 38);
			labelEmail1panel3CP4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
			labelEmail1panel3CP4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
			labelEmail1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelEmail1panel3CP4.TabIndex = 15;
			labelEmail1panel3CP4.TabStop = false;
			labelEmail1panel3CP4.Text = "E-mail Address:";
			// Fields in this template set Style.Theme to Classic but assign no border or fill
			// color, so apart from the theme they keep their starting Style colors. The e-mail box
			// once more has MaxLength 0 and no Text assignment.
			EditBox editBoxemail1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			editBoxemail1panel3CP4.HintText = "";
			editBoxemail1panel3CP4.Location = new System.Drawing.Point(12, 160);
			editBoxemail1panel3CP4.MaxLength = 0;
			editBoxemail1panel3CP4.Name = "editBoxEmail";
			editBoxemail1panel3CP4.Size = new System.Drawing.Size(204, 20);
			editBoxemail1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxemail1panel3CP4.StickyLabel.LabelControl = labelEmail1panel3CP4;
			editBoxemail1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxemail1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxemail1panel3CP4.TabIndex = 3;
			EditBox editBoxcompany1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			editBoxcompany1panel3CP4.HintText = "";
			editBoxcompany1panel3CP4.Location = new System.Drawing.Point(12, 80);
			editBoxcompany1panel3CP4.Name = "editBoxCompany";
			editBoxcompany1panel3CP4.Size = new System.Drawing.Size(204, 20);
			editBoxcompany1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcompany1panel3CP4.StickyLabel.LabelControl = labelCompany1panel3CP4;
			editBoxcompany1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcompany1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxcompany1panel3CP4.TabIndex = 1;
			editBoxcompany1panel3CP4.Text = "";
			EditBox editBoxwebPage1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			editBoxwebPage1panel3CP4.HintText = "";
			editBoxwebPage1panel3CP4.Location = new System.Drawing.Point(12, 120);
			editBoxwebPage1panel3CP4.Name = "editBoxWebPage";
			editBoxwebPage1panel3CP4.Size = new System.Drawing.Size(204, 20);
			editBoxwebPage1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxwebPage1panel3CP4.StickyLabel.LabelControl = labelWebPagepanel3CP4;
			editBoxwebPage1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxwebPage1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxwebPage1panel3CP4.TabIndex = 2;
			editBoxwebPage1panel3CP4.Text = "";
			EditBox editBoxpostalcode1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			editBoxpostalcode1panel3CP4.HintText = "";
			editBoxpostalcode1panel3CP4.Location = new System.Drawing.Point(368, 160);
			editBoxpostalcode1panel3CP4.Name = "editBoxPostalCode";
			editBoxpostalcode1panel3CP4.Size = new System.Drawing.Size(72, 20);
			editBoxpostalcode1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxpostalcode1panel3CP4.StickyLabel.LabelControl = labelPostalCode1panel3CP4;
			editBoxpostalcode1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxpostalcode1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxpostalcode1panel3CP4.TabIndex = 9;
			editBoxpostalcode1panel3CP4.Text = "";
			EditBox editBoxaddress2_1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			editBoxaddress2_1panel3CP4.HintText = "";
			editBoxaddress2_1panel3CP4.Location = new System.Drawing.Point(232, 80);
			editBoxaddress2_1panel3CP4.Name = "editBoxAddress2";
			editBoxaddress2_1panel3CP4.Size = new System.Drawing.Size(208, 20);
			editBoxaddress2_1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress2_1panel3CP4.StickyLabel.LabelControl = labelAddress2_1panel3CP4;
			editBoxaddress2_1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress2_1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxaddress2_1panel3CP4.TabIndex = 6;
			editBoxaddress2_1panel3CP4.Text = "";
			EditBox editBoxTelephone1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			editBoxTelephone1panel3CP4.HintText = "";
			editBoxTelephone1panel3CP4.Location = new System.Drawing.Point(12, 200);
			// The telephone box repeats the 14-character mask, MaxLength and placeholder of every
			// other template, so all five produce the same input format.
			editBoxTelephone1panel3CP4.Mask = "(999) 000-0000";
			editBoxTelephone1panel3CP4.MaxLength = 14;
			editBoxTelephone1panel3CP4.Name = "editBoxTelephone";
			editBoxTelephone1panel3CP4.Size = new System.Drawing.Size(204, 20);
			editBoxTelephone1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephone1panel3CP4.StickyLabel.LabelControl = labelTelephone1panel3CP4;
			editBoxTelephone1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxTelephone1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxTelephone1panel3CP4.TabIndex = 4;
			editBoxTelephone1panel3CP4.Text = "(___) ___-____";
			EditBox editBoxname1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			editBoxname1panel3CP4.HintText = "";
			editBoxname1panel3CP4.Location = new System.Drawing.Point(12, 40);
			editBoxname1panel3CP4.Name = "editBoxName";
			editBoxname1panel3CP4.Size = new System.Drawing.Size(204, 20);
			editBoxname1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxname1panel3CP4.StickyLabel.LabelControl = labelName1panel3CP4;
			editBoxname1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxname1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxname1panel3CP4.TabIndex = 0;
			editBoxname1panel3CP4.Text = "";
			// As in every template, the combo boxes set no Style.Font. Here they receive only the
			// Classic theme along with their StickyLabel wiring.
			ComboBox comboBoxstate1panel3CP4 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
			comboBoxstate1panel3CP4.Location = new System.Drawing.Point(232, 160);
			comboBoxstate1panel3CP4.Name = "comboBoxState";
			comboBoxstate1panel3CP4.Size = new System.Drawing.Size(128, 20);
			comboBoxstate1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxstate1panel3CP4.StickyLabel.LabelControl = labelState1panel3CP4;
			comboBoxstate1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			comboBoxstate1panel3CP4.TabIndex = 8;
			comboBoxstate1panel3CP4.Text = "";
			ComboBox comboBoxcountry1panel3CP4 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
			comboBoxcountry1panel3CP4.Location = new System.Drawing.Point(232, 200);
			comboBoxcountry1panel3CP4.Name = "comboBoxCountry";
			comboBoxcountry1panel3CP4.Size = new System.Drawing.Size(208, 20);
			comboBoxcountry1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxcountry1panel3CP4.StickyLabel.LabelControl = labelCountry1panel3CP4;
			comboBoxcountry1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			comboBoxcountry1panel3CP4.TabIndex = 10;
			comboBoxcountry1panel3CP4.Text = "";
			EditBox editBoxcity1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			editBoxcity1panel3CP4.HintText = "";
			editBoxcity1panel3CP4.Location = new System.Drawing.Point(232, 120);
			editBoxcity1panel3CP4.Name = "editBoxCity";
			editBoxcity1panel3CP4.Size = new System.Drawing.Size(208, 20);
			editBoxcity1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcity1panel3CP4.StickyLabel.LabelControl = labelCity1panel3CP4;
			editBoxcity1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcity1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxcity1panel3CP4.TabIndex = 7;
			editBoxcity1panel3CP4.Text = "";
			EditBox editBoxaddress1_1panel3CP4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
			editBoxaddress1_1panel3CP4.HintText = "";
			editBoxaddress1_1panel3CP4.Location = new System.Drawing.Point(232, 40);
			editBoxaddress1_1panel3CP4.Name = "editBoxAddress1";
			editBoxaddress1_1panel3CP4.Size = new System.Drawing.Size(208, 20);
			editBoxaddress1_1panel3CP4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress1_1panel3CP4.StickyLabel.LabelControl = labelAddress1panel3CP4;
			editBoxaddress1_1panel3CP4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress1_1panel3CP4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBoxaddress1_1panel3CP4.TabIndex = 5;
			editBoxaddress1_1panel3CP4.Text = "";
			Header headerContact1panel3CP4 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
			headerContact1panel3CP4.BackColor = System.Drawing.Color.Transparent;
			// Dock Top makes the header take the panel's full width along its top edge. The
			// Location (0, 0) and width 452 given here match what docking produces, so no Anchor
			// step is needed after the panel is sized. At 20 pixels high it still ends four pixels
			// above the first caption row.
			headerContact1panel3CP4.Dock = System.Windows.Forms.DockStyle.Top;
			headerContact1panel3CP4.Image = null;
			headerContact1panel3CP4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			headerContact1panel3CP4.Location = new System.Drawing.Point(0, 0);
			headerContact1panel3CP4.Name = "headerContact";
			headerContact1panel3CP4.Size = new System.Drawing.Size(452, 20);
			// All four border widths are 0 on this header. It also sets no Style.BackColor,
			// leaving its fill at the Header's starting Style.
			headerContact1panel3CP4.Style.BorderBottom.Width = 0;
			headerContact1panel3CP4.Style.BorderLeft.Width = 0;
			headerContact1panel3CP4.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel3CP4.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			headerContact1panel3CP4.Style.BorderRight.Width = 0;
			headerContact1panel3CP4.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel3CP4.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			headerContact1panel3CP4.Style.BorderTop.Width = 0;
			// The bold 9.75-point Verdana font is larger than the 9-point Arial of the second and
			// third templates' headers and uses the same unit and character-set arguments.
			headerContact1panel3CP4.Style.Font = new System.Drawing.Font("Verdana", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			headerContact1panel3CP4.TabIndex = 25;
			headerContact1panel3CP4.Text = "Contact";
			headerContact1panel3CP4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ContainerPanel containerPanelContact1panel3CP4 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
			containerPanelContact1panel3CP4.Border = ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top;
			// The right column goes in first here, then the left, with the same rule as elsewhere:
			// each field comes just ahead of its enclosing caption, and the header comes last.
			containerPanelContact1panel3CP4.Controls.Add(editBoxaddress1_1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelAddress1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxcity1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelCity1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(comboBoxcountry1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelCountry1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(comboBoxstate1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelState1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxname1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelName1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxTelephone1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelTelephone1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxaddress2_1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelAddress2_1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxpostalcode1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelPostalCode1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxwebPage1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelWebPagepanel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxcompany1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelCompany1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(editBoxemail1panel3CP4);
			containerPanelContact1panel3CP4.Controls.Add(labelEmail1panel3CP4);
			// The docked header goes in last and so sits at the back of the z-order. It is the
			// only docked child, so its position among the children does not change how docking
			// lays it out.
			containerPanelContact1panel3CP4.Controls.Add(headerContact1panel3CP4);
			containerPanelContact1panel3CP4.Location = new System.Drawing.Point(16, 16);
			containerPanelContact1panel3CP4.Name = "containerPanelContact";
			containerPanelContact1panel3CP4.Size = new System.Drawing.Size(452, 232);
			// The panel background is a HorizontalFading fill from Style.BackColor to
			// Style.FadeColor, both built from three channel values, with a solid CornflowerBlue
			// border.
			containerPanelContact1panel3CP4.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(183)))), ((int)(((byte)(245)))));
			containerPanelContact1panel3CP4.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			containerPanelContact1panel3CP4.Style.BorderStyle = BorderStyle.Solid;
			containerPanelContact1panel3CP4.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(208)))), ((int)(((byte)(248)))));
			containerPanelContact1panel3CP4.Style.FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading;
			// TabIndex 5 is this template's slot among the panel indices 2 to 6.
			containerPanelContact1panel3CP4.TabIndex = 5;
			containerPanelContact1panel3CP4.Text = "containerPanel1";
			// No anchor adjustment precedes this return, because the docked header already follows
			// the panel's width.
			return containerPanelContact1panel3CP4;
		}
		#endregion

		#region CreateContactPanel5Controls()
		/// <summary>
		/// Create panel(ContainerPanel) with Header at the top, and controls to collect contract information.
		/// </summary>
		/// <param name="designerHost">A reference to the designer host.</param>
		/// <param name="referenceService">A reference to the reference service.</param>
		/// <returns></returns>
		public static System.Windows.Forms.Control CreateContactPanel5Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// The fifth template spaces rows 44 pixels apart instead of 40 and uses a taller
			// 24-pixel header that ends at y 25. Captions therefore start at y 32, 76, 120, 164
			// and 208, their fields again 16 pixels lower at 48, 92, 136, 180 and 224. Every
			// caption has white text on a CornflowerBlue VerticalFading fill and sets Style.Shape
			// to Shape.Vista.
			Label labelAddress1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
			labelAddress1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelAddress1panel5CP5.ForeColor = System.Drawing.Color.White;
			// With 38-pixel captions and a 44-pixel step, neighbouring frames in a column are six
			// pixels apart instead of two. This one covers y 32 to 70 and the next starts at 76.
			labelAddress1panel5CP5.Location = new System.Drawing.Point(230, 32);
			labelAddress1panel5CP5.Name = "labelAddress1";
			labelAddress1panel5CP5.Size = new System.Drawing.Size(212, 38);
			// The fill comes from Style.BackColor with VerticalFading while the control's own
			// BackColor stays Transparent. The white text is set on both ForeColor and
			// Style.ForeColor.
			labelAddress1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelAddress1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelAddress1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelAddress1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelAddress1panel5CP5.TabIndex = 17;
			labelAddress1panel5CP5.TabStop = false;
			labelAddress1panel5CP5.Text = "Address Line 1:";
			Label labelCity1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			labelCity1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelCity1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelCity1panel5CP5.Location = new System.Drawing.Point(230, 120);
			labelCity1panel5CP5.Name = "labelCity";
			labelCity1panel5CP5.Size = new System.Drawing.Size(212, 38);
			labelCity1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelCity1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelCity1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCity1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelCity1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelCity1panel5CP5.TabIndex = 19;
			labelCity1panel5CP5.TabStop = false;
			labelCity1panel5CP5.Text = "City:";
			Label labelCountry1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			labelCountry1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelCountry1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelCountry1panel5CP5.Location = new System.Drawing.Point(230, 208);
			labelCountry1panel5CP5.Name = "labelCountry";
			labelCountry1panel5CP5.Size = new System.Drawing.Size(212, 38);
			labelCountry1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelCountry1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelCountry1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCountry1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelCountry1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelCountry1panel5CP5.TabIndex = 22;
			labelCountry1panel5CP5.TabStop = false;
			labelCountry1panel5CP5.Text = "Country/Region:";
			Label labelState1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
			labelState1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelState1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelState1panel5CP5.Location = new System.Drawing.Point(230, 164);
			labelState1panel5CP5.Name = "labelState";
			labelState1panel5CP5.Size = new System.Drawing.Size(132, 38);
			labelState1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelState1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelState1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelState1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelState1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelState1panel5CP5.TabIndex = 21;
			labelState1panel5CP5.TabStop = false;
			labelState1panel5CP5.Text = "State/Province:";
			Label labelName1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
			labelName1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelName1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelName1panel5CP5.Location = new System.Drawing.Point(10, 32);
			labelName1panel5CP5.Name = "labelName";
			labelName1panel5CP5.Size = new System.Drawing.Size(208, 38);
			labelName1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelName1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelName1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelName1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelName1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelName1panel5CP5.TabIndex = 4;
			labelName1panel5CP5.TabStop = false;
			labelName1panel5CP5.Text = "Name:";
			Label labelTelephone1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
			labelTelephone1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelTelephone1panel5CP5.ForeColor = System.Drawing.Color.White;
			// The bottom row's captions end at 208 + 38 = 246, ten pixels above the panel's
			// 256-pixel height. That is the same bottom margin the 232-high panels of the other
			// templates keep.
			labelTelephone1panel5CP5.Location = new System.Drawing.Point(10, 208);
			labelTelephone1panel5CP5.Name = "labelTelephone";
			labelTelephone1panel5CP5.Size = new System.Drawing.Size(208, 38);
			labelTelephone1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelTelephone1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelTelephone1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelTelephone1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelTelephone1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelTelephone1panel5CP5.TabIndex = 16;
			labelTelephone1panel5CP5.TabStop = false;
			labelTelephone1panel5CP5.Text = "Telephone Number:";
			Label labelAddress2_1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
			labelAddress2_1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelAddress2_1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelAddress2_1panel5CP5.Location = new System.Drawing.Point(230, 76);
			labelAddress2_1panel5CP5.Name = "labelAddress2";
			labelAddress2_1panel5CP5.Size = new System.Drawing.Size(212, 38);
			labelAddress2_1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelAddress2_1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelAddress2_1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelAddress2_1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelAddress2_1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelAddress2_1panel5CP5.TabIndex = 18;
			labelAddress2_1panel5CP5.TabStop = false;
			labelAddress2_1panel5CP5.Text = "Address Line 2:";
			Label labelPostalCode1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			labelPostalCode1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode1panel5CP5.ForeColor = System.Drawing.Color.White;
			// The split state and postal row keeps the horizontal layout of the other templates, x
			// 230 to 362 and x 366 to 442, moved down to y 164 by the wider row spacing.
			labelPostalCode1panel5CP5.Location = new System.Drawing.Point(366, 164);
			labelPostalCode1panel5CP5.Name = "labelPostalCode";
			labelPostalCode1panel5CP5.Size = new System.Drawing.Size(76, 38);
			labelPostalCode1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelPostalCode1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelPostalCode1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelPostalCode1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelPostalCode1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelPostalCode1panel5CP5.TabIndex = 20;
			labelPostalCode1panel5CP5.TabStop = false;
			labelPostalCode1panel5CP5.Text = "Postal Code: ";
			Label labelWebPage1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
			labelWebPage1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelWebPage1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelWebPage1panel5CP5.Location = new System.Drawing.Point(10, 120);
			labelWebPage1panel5CP5.Name = "labelWebPage";
			labelWebPage1panel5CP5.Size = new System.Drawing.Size(208, 38);
			labelWebPage1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelWebPage1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelWebPage1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelWebPage1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelWebPage1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelWebPage1panel5CP5.TabIndex = 24;
			labelWebPage1panel5CP5.TabStop = false;
			labelWebPage1panel5CP5.Text = "Web Page Address:";
			Label labelCompany1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
			labelCompany1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelCompany1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelCompany1panel5CP5.Location = new System.Drawing.Point(10, 76);
			labelCompany1panel5CP5.Name = "labelCompany";
			labelCompany1panel5CP5.Size = new System.Drawing.Size(208, 38);
			labelCompany1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelCompany1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelCompany1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelCompany1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelCompany1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelCompany1panel5CP5.TabIndex = 14;
			labelCompany1panel5CP5.TabStop = false;
			labelCompany1panel5CP5.Text = "Company:";
			Label labelEmail1panel5CP5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
			labelEmail1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			labelEmail1panel5CP5.ForeColor = System.Drawing.Color.White;
			labelEmail1panel5CP5.Location = new System.Drawing.Point(10, 164);
			labelEmail1panel5CP5.Name = "labelEmail";
			labelEmail1panel5CP5.Size = new System.Drawing.Size(208, 38);
			labelEmail1panel5CP5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
			labelEmail1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			labelEmail1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			labelEmail1panel5CP5.Style.ForeColor = System.Drawing.Color.White;
			labelEmail1panel5CP5.Style.Shape = ObriRex.EntrySet.Shape.Vista;
			labelEmail1panel5CP5.TabIndex = 15;
			labelEmail1panel5CP5.TabStop = false;
			labelEmail1panel5CP5.Text = "E-mail Address:";
			// This template creates its header before the fields, at (1, 1) with size 450 by 24,
			// so it spans x 1 to 451 and y 1 to 25, seven pixels above the first caption row. It
			// is the only header in these templates given neither Anchor nor Dock, so it keeps its
			// 450-pixel width if the panel is resized.
			Header headerContact1panel5CP5 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
			headerContact1panel5CP5.BackColor = System.Drawing.Color.Transparent;
			headerContact1panel5CP5.Image = null;
			headerContact1panel5CP5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			headerContact1panel5CP5.Location = new System.Drawing.Point(1, 1);
			headerContact1panel5CP5.Name = "headerContact";
			headerContact1panel5CP5.Size = new System.Drawing.Size(450, 24);
			headerContact1panel5CP5.Style.BorderBottom.FadeColor = System.Drawing.Color.LightCyan;
			// Only the bottom border has a non-zero width: 2 pixels, with a PaleTurquoise line, a
			// LightCyan fade and HeaderBorderFading.SideFade. The left, right and top widths are
			// set to 0 below.
			headerContact1panel5CP5.Style.BorderBottom.Fading = ObriRex.EntrySet.Controls.HeaderBorderFading.SideFade;
			headerContact1panel5CP5.Style.BorderBottom.LineColor = System.Drawing.Color.PaleTurquoise;
			headerContact1panel5CP5.Style.BorderBottom.Width = 2;
			headerContact1panel5CP5.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel5CP5.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel5CP5.Style.BorderLeft.Width = 0;
			headerContact1panel5CP5.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel5CP5.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			headerContact1panel5CP5.Style.BorderRight.Width = 0;
			headerContact1panel5CP5.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			headerContact1panel5CP5.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			headerContact1panel5CP5.Style.BorderTop.Width = 0;
			// The bold 12.75-point Verdana font is the largest header font among the templates, on
			// the tallest header, at 24 pixels.
			headerContact1panel5CP5.Style.Font = new System.Drawing.Font("Verdana", (float)(12.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			headerContact1panel5CP5.TabIndex = 25;
			headerContact1panel5CP5.Text = "Contact";
			headerContact1panel5CP5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Fields in this template use a RoyalBlue Style.BorderColor with no theme or fill
			// color. This address box at (232, 48) lies inside its caption's frame from (230, 32)
			// to (442, 70), with the usual 16-pixel caption band above it.
			EditBox editBoxaddress1_1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
			editBoxaddress1_1panel5CP5.HintText = "";
			editBoxaddress1_1panel5CP5.Location = new System.Drawing.Point(232, 48);
			editBoxaddress1_1panel5CP5.Name = "editBoxAddress1";
			editBoxaddress1_1panel5CP5.Size = new System.Drawing.Size(208, 20);
			editBoxaddress1_1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress1_1panel5CP5.StickyLabel.LabelControl = labelAddress1panel5CP5;
			editBoxaddress1_1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxaddress1_1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress1_1panel5CP5.TabIndex = 5;
			editBoxaddress1_1panel5CP5.Text = "";
			EditBox editBoxname1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
			editBoxname1panel5CP5.HintText = "";
			editBoxname1panel5CP5.Location = new System.Drawing.Point(12, 48);
			editBoxname1panel5CP5.Name = "editBoxName";
			editBoxname1panel5CP5.Size = new System.Drawing.Size(204, 20);
			editBoxname1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxname1panel5CP5.StickyLabel.LabelControl = labelName1panel5CP5;
			editBoxname1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxname1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxname1panel5CP5.TabIndex = 0;
			editBoxname1panel5CP5.Text = "";
			ComboBox comboBoxcountry1panel5CP5 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
			// The country combo at y 224 ends at 244, two pixels above the bottom of its caption
			// at 246. With TabIndex 10 it remains the last field in tab order.
			comboBoxcountry1panel5CP5.Location = new System.Drawing.Point(232, 224);
			comboBoxcountry1panel5CP5.Name = "comboBoxCountry";
			comboBoxcountry1panel5CP5.Size = new System.Drawing.Size(208, 20);
			comboBoxcountry1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxcountry1panel5CP5.StickyLabel.LabelControl = labelCountry1panel5CP5;
			comboBoxcountry1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			comboBoxcountry1panel5CP5.TabIndex = 10;
			comboBoxcountry1panel5CP5.Text = "";
			EditBox editBoxTelephone1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
			editBoxTelephone1panel5CP5.HintText = "";
			editBoxTelephone1panel5CP5.Location = new System.Drawing.Point(12, 224);
			// The telephone box keeps the 14-character mask, MaxLength and placeholder. It moves
			// to y 224 only because of this template's wider row spacing.
			editBoxTelephone1panel5CP5.Mask = "(999) 000-0000";
			editBoxTelephone1panel5CP5.MaxLength = 14;
			editBoxTelephone1panel5CP5.Name = "editBoxTelephone";
			editBoxTelephone1panel5CP5.Size = new System.Drawing.Size(204, 20);
			editBoxTelephone1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxTelephone1panel5CP5.StickyLabel.LabelControl = labelTelephone1panel5CP5;
			editBoxTelephone1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxTelephone1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxTelephone1panel5CP5.TabIndex = 4;
			editBoxTelephone1panel5CP5.Text = "(___) ___-____";
			EditBox editBoxemail1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
			editBoxemail1panel5CP5.HintText = "";
			editBoxemail1panel5CP5.Location = new System.Drawing.Point(12, 180);
			// The e-mail box keeps the MaxLength 0 and the missing Text assignment it has in every
			// template, at its row position y 180.
			editBoxemail1panel5CP5.MaxLength = 0;
			editBoxemail1panel5CP5.Name = "editBoxEmail";
			editBoxemail1panel5CP5.Size = new System.Drawing.Size(204, 20);
			editBoxemail1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxemail1panel5CP5.StickyLabel.LabelControl = labelEmail1panel5CP5;
			editBoxemail1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxemail1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxemail1panel5CP5.TabIndex = 3;
			ComboBox comboBoxstate1panel5CP5 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
			comboBoxstate1panel5CP5.Location = new System.Drawing.Point(232, 180);
			comboBoxstate1panel5CP5.Name = "comboBoxState";
			comboBoxstate1panel5CP5.Size = new System.Drawing.Size(128, 20);
			comboBoxstate1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			comboBoxstate1panel5CP5.StickyLabel.LabelControl = labelState1panel5CP5;
			comboBoxstate1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			comboBoxstate1panel5CP5.TabIndex = 8;
			comboBoxstate1panel5CP5.Text = "";
			EditBox editBoxpostalcode1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			editBoxpostalcode1panel5CP5.HintText = "";
			editBoxpostalcode1panel5CP5.Location = new System.Drawing.Point(368, 180);
			editBoxpostalcode1panel5CP5.Name = "editBoxPostalCode";
			editBoxpostalcode1panel5CP5.Size = new System.Drawing.Size(72, 20);
			editBoxpostalcode1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxpostalcode1panel5CP5.StickyLabel.LabelControl = labelPostalCode1panel5CP5;
			editBoxpostalcode1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxpostalcode1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxpostalcode1panel5CP5.TabIndex = 9;
			editBoxpostalcode1panel5CP5.Text = "";
			EditBox editBoxcity1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			editBoxcity1panel5CP5.HintText = "";
			editBoxcity1panel5CP5.Location = new System.Drawing.Point(232, 136);
			editBoxcity1panel5CP5.Name = "editBoxCity";
			editBoxcity1panel5CP5.Size = new System.Drawing.Size(208, 20);
			editBoxcity1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcity1panel5CP5.StickyLabel.LabelControl = labelCity1panel5CP5;
			editBoxcity1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxcity1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcity1panel5CP5.TabIndex = 7;
			editBoxcity1panel5CP5.Text = "";
			EditBox editBoxwebPage1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
			editBoxwebPage1panel5CP5.HintText = "";
			editBoxwebPage1panel5CP5.Location = new System.Drawing.Point(12, 136);
			editBoxwebPage1panel5CP5.Name = "editBoxWebPage";
			editBoxwebPage1panel5CP5.Size = new System.Drawing.Size(204, 20);
			editBoxwebPage1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxwebPage1panel5CP5.StickyLabel.LabelControl = labelWebPage1panel5CP5;
			editBoxwebPage1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxwebPage1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxwebPage1panel5CP5.TabIndex = 2;
			editBoxwebPage1panel5CP5.Text = "";
			EditBox editBoxaddress2_1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
			editBoxaddress2_1panel5CP5.HintText = "";
			editBoxaddress2_1panel5CP5.Location = new System.Drawing.Point(232, 92);
			editBoxaddress2_1panel5CP5.Name = "editBoxAddress2";
			editBoxaddress2_1panel5CP5.Size = new System.Drawing.Size(208, 20);
			editBoxaddress2_1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxaddress2_1panel5CP5.StickyLabel.LabelControl = labelAddress2_1panel5CP5;
			editBoxaddress2_1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxaddress2_1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxaddress2_1panel5CP5.TabIndex = 6;
			editBoxaddress2_1panel5CP5.Text = "";
			EditBox editBoxcompany1panel5CP5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
			editBoxcompany1panel5CP5.HintText = "";
			editBoxcompany1panel5CP5.Location = new System.Drawing.Point(12, 92);
			editBoxcompany1panel5CP5.Name = "editBoxCompany";
			editBoxcompany1panel5CP5.Size = new System.Drawing.Size(204, 20);
			editBoxcompany1panel5CP5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxcompany1panel5CP5.StickyLabel.LabelControl = labelCompany1panel5CP5;
			editBoxcompany1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			editBoxcompany1panel5CP5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F));
			editBoxcompany1panel5CP5.TabIndex = 1;
			editBoxcompany1panel5CP5.Text = "";
			ContainerPanel containerPanelContact1panel5CP5 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
			containerPanelContact1panel5CP5.Border = ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top;
			containerPanelContact1panel5CP5.Controls.Add(editBoxcompany1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelCompany1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxaddress2_1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelAddress2_1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxwebPage1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelWebPage1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxcity1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelCity1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxpostalcode1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelPostalCode1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(comboBoxstate1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelState1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxemail1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelEmail1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxTelephone1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelTelephone1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(comboBoxcountry1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelCountry1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxname1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelName1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(editBoxaddress1_1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(labelAddress1panel5CP5);
			containerPanelContact1panel5CP5.Controls.Add(headerContact1panel5CP5);
			containerPanelContact1panel5CP5.Location = new System.Drawing.Point(16, 16);
			containerPanelContact1panel5CP5.Name = "containerPanelContact";
			// The height of 256 is 24 more than the other templates' 232. The first row starts 8
			// pixels lower (32 against 24), and each of the four steps between the five rows is 4
			// pixels longer, so 8 + 4 × 4 = 24. This moves the bottom of the last row from 222 to
			// 246.
			containerPanelContact1panel5CP5.Size = new System.Drawing.Size(452, 256);
			// The panel background is a HorizontalFading fill between two colors built from three
			// channel values, with a solid RoyalBlue border matching the fields' border color.
			containerPanelContact1panel5CP5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(206)))), ((int)(((byte)(255)))));
			containerPanelContact1panel5CP5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
			containerPanelContact1panel5CP5.Style.BorderStyle = BorderStyle.Solid;
			containerPanelContact1panel5CP5.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(179)))), ((int)(((byte)(237)))));
			containerPanelContact1panel5CP5.Style.FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading;
			// TabIndex 6 is the last of the panel indices 2 to 6 used by the five templates.
			containerPanelContact1panel5CP5.TabIndex = 6;
			containerPanelContact1panel5CP5.Text = "containerPanel1";

			// Like the other four, this panel comes back positioned at (16, 16), so two templates
			// added to one form without moving either would cover the same area, this one reaching
			// down to y 16 + 256 = 272.
			return containerPanelContact1panel5CP5;
		}
		#endregion
	}
}
