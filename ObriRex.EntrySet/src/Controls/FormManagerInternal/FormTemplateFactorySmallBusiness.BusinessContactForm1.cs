/*
 * Builds a contact-entry form template out of components created through a Windows Forms designer
 * host, and returns the outermost panel. One static method asks the IDesignerHost for every
 * component, naming each through FormTemplateFactory.GenerateNewName. It then nests them: the
 * outer panel holds a docked header, the personal fields, an image area with two buttons, a
 * two-page address tab control and a docked strip with Save and Cancel. After nesting, it sets
 * position, size, tab order, text and style on each control. Small private helpers build a new
 * style, mark or sticky-label object on each call; the sticky labels bind each input to a label
 * created earlier in the same method.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    internal partial class FormTemplateFactorySmallBusiness
    {
        /// <summary>
        /// Every component comes from designerHost.CreateComponent rather than from new, so it is
        /// created inside the host's container and appears on the design surface with the rest of
        /// the form. Each `as` cast gives null if the host returns some other type, and the first
        /// property assignment on that variable would then throw NullReferenceException. The method
        /// keeps no state: each call builds a separate control tree, named afresh through
        /// GenerateNewName. The caller receives only the outer panel and must place it on a form
        /// itself.
        /// </summary>
        public static Control CreateBusinessContactForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Labels are created first, so they already exist when the inputs bind to them through
            // CreateStickyLabel further down. Local variable names and the base names passed to
            // GenerateNewName do not always match. For example, labelComment is requested as
            // "labelDescription" and labelZipCode as "labelPostalCode1", so a search by name has
            // to use the string.
            Label labelLastName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLastName", designerHost, referenceService)) as Label;
            Label labelEmail = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
            Label labelPhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPhone1", designerHost, referenceService)) as Label;
            Label labelComment = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService)) as Label;
            Label labelFirstName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFirstName", designerHost, referenceService)) as Label;
            Label labelCompany = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
            Label labelTitle = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as Label;
            Label labelZipCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode1", designerHost, referenceService)) as Label;
            Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity1", designerHost, referenceService)) as Label;
            Label labelStreet = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelStreet1", designerHost, referenceService)) as Label;
            Label labelState = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState1", designerHost, referenceService)) as Label;
            Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry1", designerHost, referenceService)) as Label;
            // The second set of address labels mirrors the first with the suffix 2, and later gets
            // the same positions on the second tab page.
            Label labelZipCode2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode2", designerHost, referenceService)) as Label;
            Label labelCity2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity2", designerHost, referenceService)) as Label;
            Label labelStreet2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelStreet2", designerHost, referenceService)) as Label;
            Label labelCountry2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry2", designerHost, referenceService)) as Label;
            Label labelState2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState2", designerHost, referenceService)) as Label;
            // The outer panel is created in the same pass as its children; it is the one object
            // the method returns.
            ContainerPanel containerPanelContactForm = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContactForm", designerHost, referenceService)) as ContainerPanel;
            // The variable editBoxLastName is requested under the base name "editBoxNotes" and
            // later becomes the multiline box beside the Notes label. The last-name input is
            // comboBoxLastName.
            EditBox editBoxLastName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as EditBox;
            EditBox editBoxPhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone1", designerHost, referenceService)) as EditBox;
            EditBox editBoxCompany = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
            EditBox editBoxEmail = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
            EditBox editBoxTitle = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as EditBox;
            EditBox editBoxFirstName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFirstName", designerHost, referenceService)) as EditBox;
            ComboBox comboBoxLastName = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxLastName", designerHost, referenceService)) as ComboBox;
            EditBox editBoxPhone2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone2", designerHost, referenceService)) as EditBox;
            // These components belong directly to the outer panel: an image placeholder label, a
            // docked header, the bottom strip that will hold Save and Cancel, and the two picture
            // buttons.
            Label labelImage = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelImage", designerHost, referenceService)) as Label;
            Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
            ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
            Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
            Button buttonSave = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;
            Button buttonInsertPicture = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonInsertPicture", designerHost, referenceService)) as Button;
            Button buttonDeletePicture = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonDeletePicture", designerHost, referenceService)) as Button;

            // Creation order does not set the layout. Positions come from each Location, and
            // stacking comes from the order of the Controls.Add calls further down.
            TabControl tabControl1 = designerHost.CreateComponent(typeof(TabControl), FormTemplateFactory.GenerateNewName("tabControl1", designerHost, referenceService)) as TabControl;
            TabPage TabPageMainAddress = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageMainAddress", designerHost, referenceService)) as TabPage;
            ComboBox comboBoxState1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState1", designerHost, referenceService)) as ComboBox;
            ComboBox comboBoxCountry1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry1", designerHost, referenceService)) as ComboBox;
            EditBox editBoxPostalCode1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode1", designerHost, referenceService)) as EditBox;
            EditBox editBoxCity1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity1", designerHost, referenceService)) as EditBox;
            EditBox editBoxStreet1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxStreet1", designerHost, referenceService)) as EditBox;

            TabPage TabPageSecondAddress = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageSecondAddress", designerHost, referenceService)) as TabPage;
            EditBox editBoxStreet2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxStreet2", designerHost, referenceService)) as EditBox;
            EditBox editBoxPostalCode2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode2", designerHost, referenceService)) as EditBox;
            EditBox editBoxCity2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity2", designerHost, referenceService)) as EditBox;
            ComboBox comboBoxState2 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState2", designerHost, referenceService)) as ComboBox;
            ComboBox comboBoxCountry2 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry2", designerHost, referenceService)) as ComboBox;

            // Both pages go into the Controls collection and into Pages, in the same order, with
            // Main Address first.
            tabControl1.Controls.Add(TabPageMainAddress);
            tabControl1.Controls.Add(TabPageSecondAddress);
            // The tab control spans x 12 to 536 (12 + 524) and y 268 to 380 (268 + 112). That
            // places it below the Notes box and picture buttons, which both end at y 252, and 10
            // pixels above the bottom strip, which starts at y 390.
            tabControl1.Location = new System.Drawing.Point(12, 268);
            tabControl1.Name = "tabControl1";
            tabControl1.Pages.AddRange(new TabPage[] {
            TabPageMainAddress,
            TabPageSecondAddress});
            tabControl1.Size = new System.Drawing.Size(524, 112);
            // New TabControlStyle and TabButtonStyle objects are assigned here, so this control
            // shares no style instance with the pages or any other control.
            TabControlStyle tabControlStyle = new TabControlStyle();
            tabControlStyle.TabButtonStyle = new TabButtonStyle();
            tabControl1.Style = tabControlStyle;
            tabControl1.TabIndex = 28;

            // Inputs are added to the page before their labels. In Windows Forms, controls earlier
            // in a Controls collection sit higher in the z-order. Each address label's rectangle
            // reaches under its input (labelStreet runs from x 40 to 256, editBoxStreet1 from 80
            // to 256), so the input is drawn on top.
            TabPageMainAddress.Controls.Add(comboBoxState1);
            TabPageMainAddress.Controls.Add(comboBoxCountry1);
            TabPageMainAddress.Controls.Add(editBoxPostalCode1);
            TabPageMainAddress.Controls.Add(editBoxCity1);
            TabPageMainAddress.Controls.Add(editBoxStreet1);
            TabPageMainAddress.Controls.Add(labelCountry);
            TabPageMainAddress.Controls.Add(labelState);
            TabPageMainAddress.Controls.Add(labelStreet);
            TabPageMainAddress.Controls.Add(labelCity);
            TabPageMainAddress.Controls.Add(labelZipCode);
            // Both pages sit at (1, 22) inside the tab control, which leaves a 22-pixel band at
            // the top of the tab control above the page area.
            TabPageMainAddress.Location = new System.Drawing.Point(1, 22);
            TabPageMainAddress.Name = "TabPageMainAddress";
            // The main page gets a bare TabControlStyle, while the second page's style also
            // carries a TabButtonStyle.
            TabPageMainAddress.Style = new TabControlStyle();
            TabPageMainAddress.TabIndex = 0;
            TabPageMainAddress.Text = "Main Address";

            TabPageSecondAddress.Controls.Add(comboBoxCountry2);
            TabPageSecondAddress.Controls.Add(editBoxPostalCode2);
            TabPageSecondAddress.Controls.Add(editBoxCity2);
            TabPageSecondAddress.Controls.Add(editBoxStreet2);
            TabPageSecondAddress.Controls.Add(comboBoxState2);
            TabPageSecondAddress.Controls.Add(labelState2);
            TabPageSecondAddress.Controls.Add(labelCountry2);
            TabPageSecondAddress.Controls.Add(labelStreet2);
            TabPageSecondAddress.Controls.Add(labelCity2);
            TabPageSecondAddress.Controls.Add(labelZipCode2);
            TabPageSecondAddress.Location = new System.Drawing.Point(1, 22);
            TabPageSecondAddress.Name = "TabPageSecondAddress";
            // The size 522 x 89 fills the 524 x 112 tab control from the (1, 22) offset. Across,
            // 524 - 2 = 522; down, 112 - 22 - 1 = 89. This leaves a one-pixel edge on the left,
            // right and bottom.
            TabPageSecondAddress.Size = new System.Drawing.Size(522, 89);
            TabControlStyle tabPageSecondAddressStyle = new TabControlStyle();
            tabPageSecondAddressStyle.TabButtonStyle = new TabButtonStyle();
            TabPageSecondAddress.Style = tabPageSecondAddressStyle;
            TabPageSecondAddress.TabIndex = 0;
            TabPageSecondAddress.Text = "Second Address";

            // Every label follows one pattern: a transparent background, a ForeColor set directly,
            // a new style from CreateLabelStyle (which also carries DimGray text), TabStop off so
            // the label is left out of the Tab key sequence, and middle-left text alignment.
            labelLastName.BackColor = System.Drawing.Color.Transparent;
            labelLastName.ForeColor = System.Drawing.Color.DimGray;
            // Each label in the personal block ends at x 348, the right edge of the input beside
            // it (72 + 276 = 348); here 10 + 338 = 348. Text is aligned to the left, so the
            // label's left x decides where the caption starts, and the rest of the rectangle runs
            // on beneath the input.
            labelLastName.Location = new System.Drawing.Point(10, 68);
            labelLastName.Name = "labelLastName";
            labelLastName.Size = new System.Drawing.Size(338, 20);
            labelLastName.Style = CreateLabelStyle();
            labelLastName.TabIndex = 8;
            labelLastName.TabStop = false;
            labelLastName.Text = "Last Name:";
            labelLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelEmail.BackColor = System.Drawing.Color.Transparent;
            labelEmail.ForeColor = System.Drawing.Color.Black;
            labelEmail.Location = new System.Drawing.Point(33, 164);
            labelEmail.Name = "labelEmail";
            labelEmail.Size = new System.Drawing.Size(315, 20);
            labelEmail.Style = CreateLabelStyle();
            labelEmail.TabIndex = 37;
            labelEmail.TabStop = false;
            labelEmail.Text = "Email:";
            labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelPhone.BackColor = System.Drawing.Color.Transparent;
            labelPhone.ForeColor = System.Drawing.Color.Black;
            // The Phones label ends at 24 + 180 = 204, which is the right edge of editBoxPhone (72
            // + 132). It does not reach editBoxPhone2, which starts at 208.
            labelPhone.Location = new System.Drawing.Point(24, 140);
            labelPhone.Name = "labelPhone1";
            labelPhone.Size = new System.Drawing.Size(180, 20);
            labelPhone.Style = CreateLabelStyle();
            labelPhone.TabIndex = 35;
            labelPhone.TabStop = false;
            labelPhone.Text = "Phones:";
            labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelComment.BackColor = System.Drawing.Color.Transparent;
            labelComment.ForeColor = System.Drawing.Color.Black;
            // The Notes label is 64 pixels tall, matching the multiline box at the same y of 188,
            // and it ends at 32 + 316 = 348 like the other full-width rows.
            labelComment.Location = new System.Drawing.Point(32, 188);
            labelComment.Name = "labelDescription";
            labelComment.Size = new System.Drawing.Size(316, 64);
            labelComment.Style = CreateLabelStyle();
            labelComment.TabIndex = 16;
            labelComment.TabStop = false;
            labelComment.Text = "Notes:";
            labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelFirstName.BackColor = System.Drawing.Color.Transparent;
            // The first name, last name, company and title labels are given DimGray directly. The
            // phone, email, notes and address labels are given Black.
            labelFirstName.ForeColor = System.Drawing.Color.DimGray;
            labelFirstName.Location = new System.Drawing.Point(6, 44);
            labelFirstName.Name = "labelFirstName";
            labelFirstName.Size = new System.Drawing.Size(342, 20);
            labelFirstName.Style = CreateLabelStyle();
            labelFirstName.TabIndex = 7;
            labelFirstName.TabStop = false;
            labelFirstName.Text = "First Name:";
            labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelCompany.BackColor = System.Drawing.Color.Transparent;
            labelCompany.ForeColor = System.Drawing.Color.DimGray;
            labelCompany.Location = new System.Drawing.Point(14, 116);
            labelCompany.Name = "labelCompany";
            labelCompany.Size = new System.Drawing.Size(334, 20);
            labelCompany.Style = CreateLabelStyle();
            labelCompany.TabIndex = 9;
            labelCompany.TabStop = false;
            labelCompany.Text = "Company:";
            labelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelTitle.BackColor = System.Drawing.Color.Transparent;
            labelTitle.ForeColor = System.Drawing.Color.DimGray;
            labelTitle.Location = new System.Drawing.Point(40, 92);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(308, 20);
            labelTitle.Style = CreateLabelStyle();
            labelTitle.TabIndex = 10;
            labelTitle.TabStop = false;
            labelTitle.Text = "Title:";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelZipCode.BackColor = System.Drawing.Color.Transparent;
            labelZipCode.ForeColor = System.Drawing.Color.Black;
            // Address label rectangles also end at their input's right edge. For the postal code,
            // 9 + 159 = 168 = 80 + 88; for the city, 50 + 206 = 256 = 80 + 176.
            labelZipCode.Location = new System.Drawing.Point(9, 60);
            labelZipCode.Name = "labelPostalCode1";
            labelZipCode.Size = new System.Drawing.Size(159, 20);
            labelZipCode.Style = CreateLabelStyle();
            labelZipCode.TabIndex = 45;
            labelZipCode.TabStop = false;
            labelZipCode.Text = "Postal Code:";
            labelZipCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelCity.BackColor = System.Drawing.Color.Transparent;
            labelCity.ForeColor = System.Drawing.Color.Black;
            labelCity.Location = new System.Drawing.Point(50, 36);
            labelCity.Name = "labelCity1";
            labelCity.Size = new System.Drawing.Size(206, 20);
            labelCity.Style = CreateLabelStyle();
            labelCity.TabIndex = 34;
            labelCity.TabStop = false;
            labelCity.Text = "City:";
            labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelStreet.BackColor = System.Drawing.Color.Transparent;
            labelStreet.ForeColor = System.Drawing.Color.Black;
            labelStreet.Location = new System.Drawing.Point(40, 12);
            labelStreet.Name = "labelStreet1";
            labelStreet.Size = new System.Drawing.Size(216, 20);
            labelStreet.Style = CreateLabelStyle();
            labelStreet.TabIndex = 31;
            labelStreet.TabStop = false;
            labelStreet.Text = "Street:";
            labelStreet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelState.BackColor = System.Drawing.Color.Transparent;
            labelState.ForeColor = System.Drawing.Color.Black;
            // The right-hand column ends at 514. State gives 302 + 212 and Country gives 288 +
            // 226, both equal to 338 + 176 for the combo boxes beside them.
            labelState.Location = new System.Drawing.Point(302, 36);
            labelState.Name = "labelState1";
            labelState.Size = new System.Drawing.Size(212, 20);
            labelState.Style = CreateLabelStyle();
            labelState.TabIndex = 38;
            labelState.TabStop = false;
            labelState.Text = "State:";
            labelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelCountry.BackColor = System.Drawing.Color.Transparent;
            labelCountry.ForeColor = System.Drawing.Color.Black;
            labelCountry.Location = new System.Drawing.Point(288, 12);
            labelCountry.Name = "labelCountry1";
            labelCountry.Size = new System.Drawing.Size(226, 20);
            labelCountry.Style = CreateLabelStyle();
            labelCountry.TabIndex = 39;
            labelCountry.TabStop = false;
            labelCountry.Text = "Country:";
            labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelZipCode2.BackColor = System.Drawing.Color.Transparent;
            labelZipCode2.ForeColor = System.Drawing.Color.Black;
            // The second-page labels reuse the first page's positions and sizes exactly, so the
            // two tabs line up the same. Only the names, TabIndex values and texts are set
            // separately.
            labelZipCode2.Location = new System.Drawing.Point(9, 60);
            labelZipCode2.Name = "labelPostalCode2";
            labelZipCode2.Size = new System.Drawing.Size(159, 20);
            labelZipCode2.Style = CreateLabelStyle();
            labelZipCode2.TabIndex = 52;
            labelZipCode2.TabStop = false;
            labelZipCode2.Text = "Postal Code:";
            labelZipCode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelCity2.BackColor = System.Drawing.Color.Transparent;
            labelCity2.ForeColor = System.Drawing.Color.Black;
            labelCity2.Location = new System.Drawing.Point(50, 36);
            labelCity2.Name = "labelCity2";
            labelCity2.Size = new System.Drawing.Size(206, 20);
            labelCity2.Style = CreateLabelStyle();
            labelCity2.TabIndex = 50;
            labelCity2.TabStop = false;
            labelCity2.Text = "City:";
            labelCity2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelStreet2.BackColor = System.Drawing.Color.Transparent;
            labelStreet2.ForeColor = System.Drawing.Color.Black;
            labelStreet2.Location = new System.Drawing.Point(40, 12);
            labelStreet2.Name = "labelStreet2";
            labelStreet2.Size = new System.Drawing.Size(216, 20);
            labelStreet2.Style = CreateLabelStyle();
            labelStreet2.TabIndex = 48;
            labelStreet2.TabStop = false;
            labelStreet2.Text = "Street:";
            labelStreet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelCountry2.BackColor = System.Drawing.Color.Transparent;
            labelCountry2.ForeColor = System.Drawing.Color.Black;
            labelCountry2.Location = new System.Drawing.Point(288, 12);
            labelCountry2.Name = "labelCountry2";
            labelCountry2.Size = new System.Drawing.Size(226, 20);
            labelCountry2.Style = CreateLabelStyle();
            labelCountry2.TabIndex = 46;
            labelCountry2.TabStop = false;
            labelCountry2.Text = "Country: ";
            labelCountry2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labelState2.BackColor = System.Drawing.Color.Transparent;
            labelState2.ForeColor = System.Drawing.Color.Black;
            labelState2.Location = new System.Drawing.Point(302, 36);
            labelState2.Name = "labelState2";
            labelState2.Size = new System.Drawing.Size(212, 20);
            labelState2.Style = CreateLabelStyle();
            labelState2.TabIndex = 44;
            labelState2.TabStop = false;
            labelState2.Text = "State:";
            labelState2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // The Border flags are combined with bitwise OR, so all four sides are selected for
            // the outer panel.
            containerPanelContactForm.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // The add order sets stacking. Inputs go in first, so they sit above the labels whose
            // rectangles run beneath them. header1 and containerPanel2 are docked; Windows Forms
            // lays out docked controls starting from the back of the z-order, but because they
            // dock to opposite edges, their relative order does not change where they end up.
            containerPanelContactForm.Controls.Add(editBoxEmail);
            containerPanelContactForm.Controls.Add(editBoxPhone);
            containerPanelContactForm.Controls.Add(editBoxLastName);
            containerPanelContactForm.Controls.Add(editBoxFirstName);
            containerPanelContactForm.Controls.Add(comboBoxLastName);
            containerPanelContactForm.Controls.Add(editBoxCompany);
            containerPanelContactForm.Controls.Add(editBoxTitle);
            containerPanelContactForm.Controls.Add(editBoxPhone2);
            containerPanelContactForm.Controls.Add(labelImage);
            containerPanelContactForm.Controls.Add(labelTitle);
            containerPanelContactForm.Controls.Add(labelCompany);
            containerPanelContactForm.Controls.Add(labelLastName);
            containerPanelContactForm.Controls.Add(labelFirstName);
            containerPanelContactForm.Controls.Add(header1);
            containerPanelContactForm.Controls.Add(containerPanel2);
            containerPanelContactForm.Controls.Add(labelComment);
            containerPanelContactForm.Controls.Add(buttonInsertPicture);
            containerPanelContactForm.Controls.Add(buttonDeletePicture);
            containerPanelContactForm.Controls.Add(tabControl1);
            containerPanelContactForm.Controls.Add(labelPhone);
            containerPanelContactForm.Controls.Add(labelEmail);
            // The panel is 548 x 430 at the origin. The header takes the top 32 pixels and the
            // bottom strip the last 40, so the body runs from y 32 to 390.
            containerPanelContactForm.Location = new System.Drawing.Point(0, 0);
            // The Name assigned here is a fixed string, set after the component was already
            // created under the name from GenerateNewName.
            containerPanelContactForm.Name = "containerPanelAssetForm";
            containerPanelContactForm.Size = new System.Drawing.Size(548, 430);
            // A default ContainerPanelStyle is assigned with no colours set, unlike the Gainsboro
            // style built for the bottom strip.
            containerPanelContactForm.Style = new ContainerPanelStyle();
            containerPanelContactForm.TabIndex = 2;

            editBoxLastName.Description = null;
            editBoxLastName.HintText = "";
            // Each input gets its own pair of marks from CreateMark, one for each side, so no two
            // inputs share a Mark object.
            editBoxLastName.LeftMark = CreateMark();
            editBoxLastName.Location = new System.Drawing.Point(72, 188);
            // With Multiline set and a vertical scroll bar, the 64-pixel-tall notes box can hold
            // more lines than it shows, scrolling rather than growing.
            editBoxLastName.Multiline = true;
            editBoxLastName.Name = "editBoxNotes";
            editBoxLastName.RightMark = CreateMark();
            editBoxLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxLastName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            editBoxLastName.Size = new System.Drawing.Size(276, 64);
            // The sticky label binds this box to labelComment, the Notes label at the same
            // position and height.
            editBoxLastName.StickyLabel = CreateStickyLabel(labelComment);
            editBoxLastName.Style = CreateEditBoxStyle();
            editBoxLastName.TabIndex = 7;

            editBoxPhone.Description = null;
            editBoxPhone.HintText = "";
            editBoxPhone.LeftMark = CreateMark();
            // The two phone boxes share the row at y 140. editBoxPhone runs from 72 to 204 and
            // editBoxPhone2 from 208 to 348, so together they span the same width as the
            // single-field rows.
            editBoxPhone.Location = new System.Drawing.Point(72, 140);
            editBoxPhone.Name = "editBoxPhone1";
            editBoxPhone.RightMark = CreateMark();
            editBoxPhone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxPhone.Size = new System.Drawing.Size(132, 20);
            editBoxPhone.StickyLabel = CreateStickyLabel(labelPhone);
            editBoxPhone.Style = CreateEditBoxStyle();
            editBoxPhone.TabIndex = 4;

            editBoxCompany.Description = null;
            editBoxCompany.HintText = "";
            editBoxCompany.LeftMark = CreateMark();
            editBoxCompany.Location = new System.Drawing.Point(72, 116);
            editBoxCompany.Name = "editBoxCompany";
            editBoxCompany.RightMark = CreateMark();
            editBoxCompany.Size = new System.Drawing.Size(276, 20);
            editBoxCompany.StickyLabel = CreateStickyLabel(labelCompany);
            editBoxCompany.Style = CreateEditBoxStyle();
            editBoxCompany.TabIndex = 3;

            editBoxEmail.Description = null;
            editBoxEmail.HintText = "";
            editBoxEmail.LeftMark = CreateMark();
            editBoxEmail.Location = new System.Drawing.Point(72, 164);
            editBoxEmail.Name = "editBoxEmail";
            editBoxEmail.RightMark = CreateMark();
            editBoxEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxEmail.Size = new System.Drawing.Size(276, 20);
            editBoxEmail.StickyLabel = CreateStickyLabel(labelEmail);
            editBoxEmail.Style = CreateEditBoxStyle();
            editBoxEmail.TabIndex = 6;

            editBoxTitle.Description = null;
            editBoxTitle.HintText = "";
            editBoxTitle.LeftMark = CreateMark();
            editBoxTitle.Location = new System.Drawing.Point(72, 92);
            editBoxTitle.Name = "editBoxTitle";
            editBoxTitle.RightMark = CreateMark();
            editBoxTitle.Size = new System.Drawing.Size(276, 20);
            editBoxTitle.StickyLabel = CreateStickyLabel(labelTitle);
            editBoxTitle.Style = CreateEditBoxStyle();
            editBoxTitle.TabIndex = 2;

            editBoxFirstName.Description = null;
            editBoxFirstName.HintText = "";
            editBoxFirstName.LeftMark = CreateMark();
            editBoxFirstName.Location = new System.Drawing.Point(72, 44);
            editBoxFirstName.Name = "editBoxFirstName";
            editBoxFirstName.RightMark = CreateMark();
            editBoxFirstName.Size = new System.Drawing.Size(276, 20);
            editBoxFirstName.StickyLabel = CreateStickyLabel(labelFirstName);
            editBoxFirstName.Style = CreateEditBoxStyle();
            // TabIndex sets the Tab key order inside the outer panel: first name 0, last name 1,
            // title 2, company 3, phones 4 and 5, email 6, notes 7. This follows the rows from top
            // to bottom at y 44, 68, 92, 116, 140, 164 and 188.
            editBoxFirstName.TabIndex = 0;

            // The last-name input is a combo box, so it gets the combo style from
            // CreateComboBoxStyle and has no HintText set, unlike the edit boxes around it.
            comboBoxLastName.Description = null;
            comboBoxLastName.LeftMark = CreateMark();
            comboBoxLastName.Location = new System.Drawing.Point(72, 68);
            comboBoxLastName.Name = "comboBoxLastName";
            comboBoxLastName.RightMark = CreateMark();
            comboBoxLastName.Size = new System.Drawing.Size(276, 20);
            comboBoxLastName.StickyLabel = CreateStickyLabel(labelLastName);
            comboBoxLastName.Style = CreateComboBoxStyle();
            comboBoxLastName.TabIndex = 1;

            editBoxPhone2.Description = null;
            editBoxPhone2.HintText = "";
            editBoxPhone2.LeftMark = CreateMark();
            editBoxPhone2.Location = new System.Drawing.Point(208, 140);
            editBoxPhone2.Name = "editBoxPhone2";
            editBoxPhone2.RightMark = CreateMark();
            editBoxPhone2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxPhone2.Size = new System.Drawing.Size(140, 20);
            // This box gets a StickyLabel whose LabelControl is left unset; the Phones label is
            // bound to editBoxPhone only.
            editBoxPhone2.StickyLabel = new StickyLabel();
            editBoxPhone2.Style = CreateEditBoxStyle();
            editBoxPhone2.TabIndex = 5;

            // The image placeholder is a label, not a picture control. Its style is built inline,
            // with a WhiteSmoke background and a Silver border that CreateLabelStyle does not set.
            labelImage.BackColor = System.Drawing.Color.Transparent;
            labelImage.Cursor = System.Windows.Forms.Cursors.Default;
            labelImage.ForeColor = System.Drawing.Color.DarkGray;
            // It is a 176 x 176 square from (360, 44) to (536, 220), level with the first-name
            // row. Its right edge of 536 is shared by the picture buttons (452 + 84) and the tab
            // control (12 + 524), leaving a 12-pixel margin to the panel's 548 width.
            labelImage.Location = new System.Drawing.Point(360, 44);
            labelImage.Name = "labelImage";
            labelImage.Size = new System.Drawing.Size(176, 176);
            LabelStyle labelImageStyle = new LabelStyle();
            labelImageStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            labelImageStyle.BorderColor = System.Drawing.Color.Silver;
            labelImageStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
            labelImageStyle.ForeColor = System.Drawing.Color.DarkGray;
            labelImage.Style = labelImageStyle;
            labelImage.TabIndex = 32;
            labelImage.TabStop = false;
            labelImage.Text = "Image";
            labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            header1.BackColor = System.Drawing.Color.Transparent;
            // With Dock set to Top, the header spans the panel's width, so the explicit Location
            // (0, 0) and width 548 agree with what docking gives. The height of 32 is the value
            // docking keeps.
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(548, 32);
            HeaderStyle headerStyle = new HeaderStyle();
            // The bottom border is built inline with Width 3. The left, right and top borders come
            // from CreateHeaderBorderStyle with Width 0.
            HeaderBorderStyle headerBorderBottom = new HeaderBorderStyle();
            headerBorderBottom.Width = 3;
            headerStyle.BorderBottom = headerBorderBottom;
            // The left border uses one FromArgb value for both fade and line colour, while the
            // right and top borders use a slightly different line colour.
            headerStyle.BorderLeft = CreateHeaderBorderStyle(System.Drawing.Color.FromArgb(160, 191, 245), System.Drawing.Color.FromArgb(160, 191, 245));
            headerStyle.BorderRight = CreateHeaderBorderStyle(System.Drawing.Color.FromArgb(160, 191, 245), System.Drawing.Color.FromArgb(158, 190, 245));
            headerStyle.BorderTop = CreateHeaderBorderStyle(System.Drawing.Color.FromArgb(160, 191, 245), System.Drawing.Color.FromArgb(158, 190, 245));
            // GraphicsUnit.Point makes 12.75 a point size; the last argument is the GDI character
            // set passed to the Font constructor.
            headerStyle.Font = new Font("Verdana", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            header1.Style = headerStyle;
            header1.TabIndex = 2;
            header1.Text = "Contact Form";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Only the Top flag is set, leaving the strip's other sides without a border.
            containerPanel2.Border = ContainerPanelBorder.Top;
            containerPanel2.Controls.Add(buttonCancel);
            containerPanel2.Controls.Add(buttonSave);
            // Docking to the bottom pins the strip to the panel's lower edge. Location (0, 390) is
            // 430 - 40, the same place docking gives.
            containerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            containerPanel2.Location = new System.Drawing.Point(0, 390);
            containerPanel2.Name = "containerPanel2";
            containerPanel2.Size = new System.Drawing.Size(548, 40);
            // The strip's own style gives it a Gainsboro background and a Silver border, setting
            // it off from the default-styled body above.
            ContainerPanelStyle containerPanel2Style = new ContainerPanelStyle();
            containerPanel2Style.BackColor = System.Drawing.Color.Gainsboro;
            containerPanel2Style.BorderColor = System.Drawing.Color.Silver;
            containerPanel2.Style = containerPanel2Style;
            containerPanel2.TabIndex = 33;

            buttonCancel.Description = null;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Save sits at x 360 and Cancel at 452, 8 pixels apart (360 + 84 + 8 = 452). Both are
            // 8 pixels from the top of the 40-pixel strip, which centres the 24-pixel buttons (8 +
            // 24 + 8 = 40). Within the strip, Save comes first in Tab order.
            buttonCancel.Location = new System.Drawing.Point(452, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(84, 24);
            // The dialog buttons use a Gray border with a DarkGray fade; the picture buttons below
            // use a lighter DarkGray border with a Silver fade.
            buttonCancel.Style = CreateButtonStyle(System.Drawing.Color.Gray, System.Drawing.Color.DarkGray);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";

            buttonSave.Description = null;
            buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonSave.Location = new System.Drawing.Point(360, 8);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(84, 24);
            buttonSave.Style = CreateButtonStyle(System.Drawing.Color.Gray, System.Drawing.Color.DarkGray);
            buttonSave.TabIndex = 0;
            buttonSave.Text = "Save";

            buttonInsertPicture.Description = null;
            buttonInsertPicture.DialogResult = System.Windows.Forms.DialogResult.None;
            // The picture buttons sit under the image square at y 228, 8 pixels below its bottom
            // edge of 220. They reuse the same x positions as Save and Cancel.
            buttonInsertPicture.Location = new System.Drawing.Point(360, 228);
            buttonInsertPicture.Name = "buttonInsertPicture";
            buttonInsertPicture.Size = new System.Drawing.Size(84, 24);
            buttonInsertPicture.Style = CreateButtonStyle(System.Drawing.Color.DarkGray, System.Drawing.Color.Silver);
            buttonInsertPicture.TabIndex = 30;
            buttonInsertPicture.Text = "Insert Picture";

            buttonDeletePicture.Description = null;
            buttonDeletePicture.DialogResult = System.Windows.Forms.DialogResult.None;
            buttonDeletePicture.Location = new System.Drawing.Point(452, 228);
            buttonDeletePicture.Name = "buttonDeletePicture";
            buttonDeletePicture.Size = new System.Drawing.Size(84, 24);
            buttonDeletePicture.Style = CreateButtonStyle(System.Drawing.Color.DarkGray, System.Drawing.Color.Silver);
            buttonDeletePicture.TabIndex = 31;
            buttonDeletePicture.Text = "Delete Picture";

            // On each page the inputs form two columns. Street, city and postal code are on the
            // left from x 80; country and state are on the right at x 338. The rows are at y 12,
            // 36 and 60.
            comboBoxState1.Description = null;
            comboBoxState1.LeftMark = CreateMark();
            comboBoxState1.Location = new System.Drawing.Point(338, 36);
            comboBoxState1.Name = "comboBoxState1";
            comboBoxState1.RightMark = CreateMark();
            comboBoxState1.Size = new System.Drawing.Size(176, 20);
            comboBoxState1.StickyLabel = CreateStickyLabel(labelState);
            comboBoxState1.Style = CreateComboBoxStyle();
            // Tab order on each page is street 0, city 1, postal code 2, country 3, state 4. Tab
            // therefore walks the left column from top to bottom before the right column, where
            // country sits above state.
            comboBoxState1.TabIndex = 4;

            comboBoxCountry1.Description = null;
            comboBoxCountry1.LeftMark = CreateMark();
            comboBoxCountry1.Location = new System.Drawing.Point(338, 12);
            comboBoxCountry1.Name = "comboBoxCountry1";
            comboBoxCountry1.RightMark = CreateMark();
            comboBoxCountry1.Size = new System.Drawing.Size(176, 20);
            comboBoxCountry1.StickyLabel = CreateStickyLabel(labelCountry);
            comboBoxCountry1.Style = CreateComboBoxStyle();
            comboBoxCountry1.TabIndex = 3;

            editBoxPostalCode1.Description = null;
            editBoxPostalCode1.HintText = "";
            editBoxPostalCode1.LeftMark = CreateMark();
            editBoxPostalCode1.Location = new System.Drawing.Point(80, 60);
            editBoxPostalCode1.Name = "editBoxPostalCode1";
            editBoxPostalCode1.RightMark = CreateMark();
            editBoxPostalCode1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxPostalCode1.Size = new System.Drawing.Size(88, 20);
            editBoxPostalCode1.StickyLabel = CreateStickyLabel(labelZipCode);
            editBoxPostalCode1.Style = CreateEditBoxStyle();
            editBoxPostalCode1.TabIndex = 2;

            editBoxCity1.Description = null;
            editBoxCity1.HintText = "";
            editBoxCity1.LeftMark = CreateMark();
            editBoxCity1.Location = new System.Drawing.Point(80, 36);
            editBoxCity1.Name = "editBoxCity1";
            editBoxCity1.RightMark = CreateMark();
            editBoxCity1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxCity1.Size = new System.Drawing.Size(176, 20);
            editBoxCity1.StickyLabel = CreateStickyLabel(labelCity);
            editBoxCity1.Style = CreateEditBoxStyle();
            editBoxCity1.TabIndex = 1;

            editBoxStreet1.Description = null;
            editBoxStreet1.HintText = "";
            editBoxStreet1.LeftMark = CreateMark();
            editBoxStreet1.Location = new System.Drawing.Point(80, 12);
            editBoxStreet1.Name = "editBoxStreet1";
            editBoxStreet1.RightMark = CreateMark();
            editBoxStreet1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxStreet1.Size = new System.Drawing.Size(176, 20);
            editBoxStreet1.StickyLabel = CreateStickyLabel(labelStreet);
            editBoxStreet1.Style = CreateEditBoxStyle();
            editBoxStreet1.TabIndex = 0;

            // The second-page inputs copy the first page's geometry and tab order, each binding to
            // the label with the matching 2 suffix.
            editBoxStreet2.Description = null;
            editBoxStreet2.HintText = "";
            editBoxStreet2.LeftMark = CreateMark();
            editBoxStreet2.Location = new System.Drawing.Point(80, 12);
            editBoxStreet2.Name = "editBoxStreet2";
            editBoxStreet2.RightMark = CreateMark();
            editBoxStreet2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxStreet2.Size = new System.Drawing.Size(176, 20);
            editBoxStreet2.StickyLabel = CreateStickyLabel(labelStreet2);
            editBoxStreet2.Style = CreateEditBoxStyle();
            editBoxStreet2.TabIndex = 0;

            editBoxPostalCode2.Description = null;
            editBoxPostalCode2.HintText = "";
            editBoxPostalCode2.LeftMark = CreateMark();
            editBoxPostalCode2.Location = new System.Drawing.Point(80, 60);
            editBoxPostalCode2.Name = "editBoxPostalCode2";
            editBoxPostalCode2.RightMark = CreateMark();
            editBoxPostalCode2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxPostalCode2.Size = new System.Drawing.Size(88, 20);
            editBoxPostalCode2.StickyLabel = CreateStickyLabel(labelZipCode2);
            editBoxPostalCode2.Style = CreateEditBoxStyle();
            editBoxPostalCode2.TabIndex = 2;

            editBoxCity2.Description = null;
            editBoxCity2.HintText = "";
            editBoxCity2.LeftMark = CreateMark();
            editBoxCity2.Location = new System.Drawing.Point(80, 36);
            editBoxCity2.Name = "editBoxCity2";
            editBoxCity2.RightMark = CreateMark();
            editBoxCity2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            editBoxCity2.Size = new System.Drawing.Size(176, 20);
            editBoxCity2.StickyLabel = CreateStickyLabel(labelCity2);
            editBoxCity2.Style = CreateEditBoxStyle();
            editBoxCity2.TabIndex = 1;

            comboBoxState2.Description = null;
            comboBoxState2.LeftMark = CreateMark();
            comboBoxState2.Location = new System.Drawing.Point(338, 36);
            comboBoxState2.Name = "comboBoxState2";
            comboBoxState2.RightMark = CreateMark();
            comboBoxState2.Size = new System.Drawing.Size(176, 20);
            comboBoxState2.StickyLabel = CreateStickyLabel(labelState2);
            comboBoxState2.Style = CreateComboBoxStyle();
            comboBoxState2.TabIndex = 4;

            comboBoxCountry2.Description = null;
            comboBoxCountry2.LeftMark = CreateMark();
            comboBoxCountry2.Location = new System.Drawing.Point(338, 12);
            comboBoxCountry2.Name = "comboBoxCountry2";
            comboBoxCountry2.RightMark = CreateMark();
            comboBoxCountry2.Size = new System.Drawing.Size(176, 20);
            comboBoxCountry2.StickyLabel = CreateStickyLabel(labelCountry2);
            comboBoxCountry2.Style = CreateComboBoxStyle();
            comboBoxCountry2.TabIndex = 3;

            // Only the outer panel is returned. Every other control is reached through its
            // Controls tree, and all of them were created through designerHost.
            return containerPanelContactForm;
        }

        /// <summary>
        /// Returns a new LabelStyle on each call, with an 8.25-point Microsoft Sans Serif font and
        /// DimGray text. Labels therefore never share a style object, and changing one label's
        /// style leaves the others unchanged.
        /// </summary>
        private static LabelStyle CreateLabelStyle()
        {
            LabelStyle style = new LabelStyle();
            style.Font = new Font("Microsoft Sans Serif", 8.25f);
            style.ForeColor = System.Drawing.Color.DimGray;
            return style;
        }

        /// <summary>
        /// Builds a Mark holding a new MarkStyle. Each input calls it twice, once for LeftMark and
        /// once for RightMark.
        /// </summary>
        private static Mark CreateMark()
        {
            Mark mark = new Mark();
            mark.Style = new MarkStyle();
            return mark;
        }

        /// <summary>
        /// Links an input to a label by storing the label in LabelControl; the label is passed in
        /// and kept as given.
        /// </summary>
        private static StickyLabel CreateStickyLabel(Label labelControl)
        {
            StickyLabel stickyLabel = new StickyLabel();
            stickyLabel.LabelControl = labelControl;
            return stickyLabel;
        }

        /// <summary>
        /// All edit boxes share one look: white background, SteelBlue border, AliceBlue fade and an
        /// 8.25-point font. Each call still builds its own EditBoxStyle and Font.
        /// </summary>
        private static EditBoxStyle CreateEditBoxStyle()
        {
            EditBoxStyle style = new EditBoxStyle();
            style.BackColor = System.Drawing.Color.White;
            style.BorderColor = System.Drawing.Color.SteelBlue;
            style.FadeColor = System.Drawing.Color.AliceBlue;
            style.Font = new Font("Microsoft Sans Serif", 8.25f);
            return style;
        }

        /// <summary>
        /// Combo boxes get the same colours as edit boxes, but no font is set here. The list part
        /// gets its own ComboBoxStyleList with a new item style.
        /// </summary>
        private static ComboBoxStyle CreateComboBoxStyle()
        {
            ComboBoxStyle style = new ComboBoxStyle();
            style.BackColor = System.Drawing.Color.White;
            style.BorderColor = System.Drawing.Color.SteelBlue;
            style.FadeColor = System.Drawing.Color.AliceBlue;
            ComboBoxStyleList listStyle = new ComboBoxStyleList();
            listStyle.ItemStyle = new ComboBoxStyleListItem();
            style.ListStyle = listStyle;
            return style;
        }

        /// <summary>
        /// Only the border and fade colours come from the caller; the WhiteSmoke background, the
        /// font and the RoundedSmall theme are the same for every button.
        /// </summary>
        private static ButtonStyle CreateButtonStyle(System.Drawing.Color borderColor, System.Drawing.Color fadeColor)
        {
            ButtonStyle style = new ButtonStyle();
            style.BackColor = System.Drawing.Color.WhiteSmoke;
            style.BorderColor = borderColor;
            style.FadeColor = fadeColor;
            style.Font = new Font("Microsoft Sans Serif", 8.25f);
            style.Theme = ButtonTheme.RoundedSmall;
            return style;
        }

        /// <summary>
        /// Width is fixed at 0 for every border built here, so the header's 3-pixel bottom border
        /// is made without this helper. Callers pass the fade colour first and the line colour
        /// second.
        /// </summary>
        private static HeaderBorderStyle CreateHeaderBorderStyle(System.Drawing.Color fadeColor, System.Drawing.Color lineColor)
        {
            HeaderBorderStyle style = new HeaderBorderStyle();
            style.FadeColor = fadeColor;
            style.LineColor = lineColor;
            style.Width = 0;
            return style;
        }
    }
}
