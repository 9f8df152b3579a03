/*
 * Builds a sample customer-entry layout on a design surface and returns its outer panel. Each
 * label, edit box, combo box, divider and header is created through the designer host, so it
 * becomes a component of the design, and is then placed and styled with fixed pixel values. Labels
 * are created first because each edit box links to one through StickyLabel.LabelControl, and every
 * child must exist before the panels add it. The two ID fields go into an inner panel, which is
 * nested with everything else in an outer panel. Docking and anchoring are applied last, and the
 * outer panel is returned with no parent for the caller to place. Changing one field usually means
 * editing its label, its box, the panel's Add list and the tab indices together.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    internal partial class FormTemplateFactoryNorthwind
    {

        #region Create Customers2 Controls
        /// <summary>
        /// Creates customers2 sample. Returns root container for this sample.
        /// </summary>
        public static Control CreateCustomers2Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // labelAddress 
            //
            Label labelAddress = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService));
            // The control's own BackColor is transparent while the fill colour, font colour and
            // rounded shape are set on Style instead. Every label in this method follows this
            // pattern, and the two panel-top labels differ only in colour, height and alignment.
            labelAddress.BackColor = System.Drawing.Color.Transparent;
            labelAddress.ForeColor = System.Drawing.Color.White;
            // labelAddress spans x 39 to 432 (39 + 393) and y 124 to 157, so it covers the area of
            // editBoxAddress (x 88 to 432, y 124 to 156). Its right edge matches the box's right
            // edge, and the box is in front because it is added to containerPanel1 earlier.
            labelAddress.Location = new System.Drawing.Point(39, 124);
            labelAddress.Name = "labelAddress";
            labelAddress.Size = new System.Drawing.Size(393, 33);
            // The ARGB value (189, 162, 128) is repeated in the label fills, the edit box borders
            // and the header fill. The byte and int casts only yield the plain integers, so
            // changing the colour scheme means editing every copy.
            labelAddress.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            // Each control gets its own new Font instance rather than sharing one object, so
            // changing the font means editing every line that creates one.
            labelAddress.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress.Style.ForeColor = System.Drawing.Color.White;
            labelAddress.Style.Shape = Shape.Rounded;
            // Labels have TabStop false, so their TabIndex values (25, 22, 36 and so on) take no
            // part in keyboard navigation. Only the edit boxes and the combo box make up the tab
            // sequence.
            labelAddress.TabIndex = 25;
            labelAddress.TabStop = false;
            labelAddress.Text = "Address:";
            // The box covers this label from x 88 rightward, so left alignment keeps the caption
            // in the uncovered strip from x 39 to 88.
            labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelTitle
            //
            Label labelTitle = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService));
            labelTitle.BackColor = System.Drawing.Color.Transparent;
            labelTitle.ForeColor = System.Drawing.Color.White;
            // labelTitle spans x 269 to 432 (269 + 163), ending exactly where editBoxTitle ends
            // (300 + 132). All right-column pairs (Title, Region, Country, Fax) end at 432, and
            // all left-column pairs end at 222.
            labelTitle.Location = new System.Drawing.Point(269, 96);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(163, 21);
            labelTitle.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelTitle.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelTitle.Style.ForeColor = System.Drawing.Color.White;
            labelTitle.Style.Shape = Shape.Rounded;
            labelTitle.TabIndex = 22;
            labelTitle.TabStop = false;
            labelTitle.Text = "Title:";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelFax
            //
            Label labelFax = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFax", designerHost, referenceService));
            labelFax.BackColor = System.Drawing.Color.Transparent;
            labelFax.ForeColor = System.Drawing.Color.White;
            // Fax sits on row y 220, the same row as Phone. The label spans 272 + 160 = 432,
            // matching editBoxFax at 300 + 132.
            labelFax.Location = new System.Drawing.Point(272, 220);
            labelFax.Name = "labelFax";
            labelFax.Size = new System.Drawing.Size(160, 21);
            labelFax.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelFax.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelFax.Style.ForeColor = System.Drawing.Color.White;
            labelFax.Style.Shape = Shape.Rounded;
            labelFax.TabIndex = 36;
            labelFax.TabStop = false;
            labelFax.Text = "Fax:";
            labelFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelCity
            //
            Label labelCity = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService));
            labelCity.BackColor = System.Drawing.Color.Transparent;
            labelCity.ForeColor = System.Drawing.Color.White;
            // Rows are at y 96, 124, 164, 192 and 220, and each row pairs a left and a right field
            // except Address, which spans both columns. City shares row 164 with Region.
            labelCity.Location = new System.Drawing.Point(60, 164);
            labelCity.Name = "labelCity";
            labelCity.Size = new System.Drawing.Size(162, 21);
            labelCity.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelCity.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCity.Style.ForeColor = System.Drawing.Color.White;
            labelCity.Style.Shape = Shape.Rounded;
            labelCity.TabIndex = 26;
            labelCity.TabStop = false;
            labelCity.Text = "City:";
            labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelPhone
            //
            Label labelPhone = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPhone", designerHost, referenceService));
            labelPhone.BackColor = System.Drawing.Color.Transparent;
            labelPhone.ForeColor = System.Drawing.Color.White;
            // 46 + 176 = 222, the right edge of editBoxPhone (88 + 134), leaving a 42-pixel strip
            // for the caption.
            labelPhone.Location = new System.Drawing.Point(46, 220);
            labelPhone.Name = "labelPhone";
            labelPhone.Size = new System.Drawing.Size(176, 21);
            labelPhone.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelPhone.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPhone.Style.ForeColor = System.Drawing.Color.White;
            labelPhone.Style.Shape = Shape.Rounded;
            labelPhone.TabIndex = 34;
            labelPhone.TabStop = false;
            labelPhone.Text = "Phone:";
            labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelCountry
            //
            Label labelCountry = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService));
            labelCountry.BackColor = System.Drawing.Color.Transparent;
            labelCountry.ForeColor = System.Drawing.Color.White;
            // 253 + 179 = 432, matching comboBox1 (300 + 132) on row 192.
            labelCountry.Location = new System.Drawing.Point(253, 192);
            labelCountry.Name = "labelCountry";
            labelCountry.Size = new System.Drawing.Size(179, 21);
            labelCountry.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelCountry.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCountry.Style.ForeColor = System.Drawing.Color.White;
            labelCountry.Style.Shape = Shape.Rounded;
            labelCountry.TabIndex = 30;
            labelCountry.TabStop = false;
            labelCountry.Text = "Country:";
            labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelRegion
            //
            Label labelRegion = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService));
            labelRegion.BackColor = System.Drawing.Color.Transparent;
            labelRegion.ForeColor = System.Drawing.Color.White;
            // 255 + 177 = 432, matching editBox1, the Region field, at 300 + 132.
            labelRegion.Location = new System.Drawing.Point(255, 164);
            labelRegion.Name = "labelRegion";
            labelRegion.Size = new System.Drawing.Size(177, 21);
            labelRegion.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelRegion.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelRegion.Style.ForeColor = System.Drawing.Color.White;
            labelRegion.Style.Shape = Shape.Rounded;
            labelRegion.TabIndex = 29;
            labelRegion.TabStop = false;
            labelRegion.Text = "Region:";
            labelRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelContactName
            //
            Label labelContactName = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelContactName", designerHost, referenceService));
            labelContactName.BackColor = System.Drawing.Color.Transparent;
            labelContactName.ForeColor = System.Drawing.Color.White;
            // At x 9 this is the leftmost label, so it leaves a 79-pixel caption strip before
            // editBoxContactName starts at 88. It ends at 9 + 213 = 222.
            labelContactName.Location = new System.Drawing.Point(9, 96);
            labelContactName.Name = "labelContactName";
            labelContactName.Size = new System.Drawing.Size(213, 21);
            labelContactName.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelContactName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelContactName.Style.ForeColor = System.Drawing.Color.White;
            labelContactName.Style.Shape = Shape.Rounded;
            labelContactName.TabIndex = 2;
            labelContactName.TabStop = false;
            labelContactName.Text = "Contact Name:";
            labelContactName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelPostalCode
            //
            Label labelPostalCode = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService));
            labelPostalCode.BackColor = System.Drawing.Color.Transparent;
            labelPostalCode.ForeColor = System.Drawing.Color.White;
            // 20 + 202 = 222, matching editBoxPostalCode at 88 + 134.
            labelPostalCode.Location = new System.Drawing.Point(20, 192);
            labelPostalCode.Name = "labelPostalCode";
            labelPostalCode.Size = new System.Drawing.Size(202, 21);
            labelPostalCode.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            labelPostalCode.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPostalCode.Style.ForeColor = System.Drawing.Color.White;
            labelPostalCode.Style.Shape = Shape.Rounded;
            labelPostalCode.TabIndex = 27;
            labelPostalCode.TabStop = false;
            labelPostalCode.Text = "Postal Code:";
            labelPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelCustomerID
            //
            Label labelCustomerID = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCustomerID", designerHost, referenceService));
            labelCustomerID.BackColor = System.Drawing.Color.Transparent;
            labelCustomerID.ForeColor = System.Drawing.Color.White;
            // This label goes into containerPanel2, so its coordinates are relative to that panel.
            // It spans y 6 to 43 and overlaps editBoxCustomerID (y 24 to 44), leaving 18 pixels
            // above the box for the caption.
            labelCustomerID.Location = new System.Drawing.Point(12, 6);
            labelCustomerID.Name = "labelCustomerID";
            labelCustomerID.Size = new System.Drawing.Size(161, 37);
            // The two key fields in the top panel use a second ARGB value (223, 123, 98) for the
            // label fill. The same value serves as the border colour of their edit boxes.
            labelCustomerID.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(123)))), ((int)(((byte)(98)))));
            labelCustomerID.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCustomerID.Style.ForeColor = System.Drawing.Color.White;
            labelCustomerID.Style.Shape = Shape.Rounded;
            labelCustomerID.TabIndex = 3;
            labelCustomerID.TabStop = false;
            // No TextAlign is set on the two top-panel labels, so they keep the control's default,
            // unlike the MiddleLeft used by the others.
            labelCustomerID.Text = "Customer ID:";
            //
            // labelCompanyName
            //
            Label labelCompanyName = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompanyName", designerHost, referenceService));
            labelCompanyName.BackColor = System.Drawing.Color.Transparent;
            labelCompanyName.ForeColor = System.Drawing.Color.White;
            // The label spans 182 to 433 (182 + 251), one pixel past the right edge of
            // editBoxCompanyName at 432. The same one-pixel difference holds for the Customer ID
            // pair (173 against 172).
            labelCompanyName.Location = new System.Drawing.Point(182, 6);
            labelCompanyName.Name = "labelCompanyName";
            labelCompanyName.Size = new System.Drawing.Size(251, 37);
            labelCompanyName.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(123)))), ((int)(((byte)(98)))));
            labelCompanyName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCompanyName.Style.ForeColor = System.Drawing.Color.White;
            labelCompanyName.Style.Shape = Shape.Rounded;
            labelCompanyName.TabIndex = 5;
            labelCompanyName.TabStop = false;
            labelCompanyName.Text = "Company Name:";
            //
            // editBoxTitle
            //
            EditBox editBoxTitle = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService));
            editBoxTitle.Description = null;
            editBoxTitle.HintText = "";
            editBoxTitle.Location = new System.Drawing.Point(300, 96);
            editBoxTitle.Name = "editBoxTitle";
            editBoxTitle.Size = new System.Drawing.Size(132, 20);
            // Assigning a label created above is why all labels are built before any edit box.
            // Moving an edit box block above its label would reference a local that is not yet
            // declared.
            editBoxTitle.StickyLabel.LabelControl = labelTitle;
            // Right-column fields use StickyLabel.Size 60 and left-column fields use 80. The two
            // top-panel fields set no size and use TopLeft alignment instead.
            editBoxTitle.StickyLabel.Size = 60;
            editBoxTitle.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBoxTitle.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTitle.Style.Theme = Theme.Classic;
            // Tab order inside containerPanel1 runs Contact Name 0, Title 1, Address 2, City 3,
            // Postal Code 4, Phone 5, Region 6, Country 7, Fax 8. Navigation therefore crosses the
            // first row, goes down the left column, then down the right column.
            editBoxTitle.TabIndex = 1;
            //
            // editBoxPhone
            //
            EditBox editBoxPhone = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone", designerHost, referenceService));
            editBoxPhone.Description = null;
            editBoxPhone.HintText = "";
            editBoxPhone.Location = new System.Drawing.Point(88, 220);
            editBoxPhone.Name = "editBoxPhone";
            editBoxPhone.Size = new System.Drawing.Size(134, 20);
            editBoxPhone.StickyLabel.LabelControl = labelPhone;
            // Phone is in the left column, so it gets the left-column StickyLabel size of 80.
            editBoxPhone.StickyLabel.Size = 80;
            editBoxPhone.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBoxPhone.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxPhone.Style.Theme = Theme.Classic;
            editBoxPhone.TabIndex = 5;
            //
            // editBoxFax
            //
            EditBox editBoxFax = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFax", designerHost, referenceService));
            editBoxFax.Description = null;
            editBoxFax.HintText = "";
            editBoxFax.Location = new System.Drawing.Point(300, 220);
            editBoxFax.Name = "editBoxFax";
            editBoxFax.Size = new System.Drawing.Size(132, 20);
            editBoxFax.StickyLabel.LabelControl = labelFax;
            editBoxFax.StickyLabel.Size = 60;
            editBoxFax.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBoxFax.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxFax.Style.Theme = Theme.Classic;
            editBoxFax.TabIndex = 8;
            //
            // editBoxAddress
            //
            EditBox editBoxAddress = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService));
            editBoxAddress.Description = null;
            editBoxAddress.HintText = "";
            editBoxAddress.Location = new System.Drawing.Point(88, 124);
            // Multiline is set only on this box, which is also the only box taller than 20 pixels
            // (32), matching its 33-pixel label.
            editBoxAddress.Multiline = true;
            editBoxAddress.Name = "editBoxAddress";
            // 88 + 344 = 432, so the address box reaches across both columns to the right-column
            // edge.
            editBoxAddress.Size = new System.Drawing.Size(344, 32);
            editBoxAddress.StickyLabel.LabelControl = labelAddress;
            editBoxAddress.StickyLabel.Size = 80;
            editBoxAddress.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBoxAddress.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress.Style.Theme = Theme.Classic;
            editBoxAddress.TabIndex = 2;
            //
            // editBoxContactName
            //
            EditBox editBoxContactName = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxContactName", designerHost, referenceService));
            editBoxContactName.Description = null;
            editBoxContactName.HintText = "";
            editBoxContactName.Location = new System.Drawing.Point(88, 96);
            editBoxContactName.Name = "editBoxContactName";
            editBoxContactName.Size = new System.Drawing.Size(134, 20);
            editBoxContactName.StickyLabel.LabelControl = labelContactName;
            editBoxContactName.StickyLabel.Size = 80;
            editBoxContactName.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBoxContactName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxContactName.Style.Theme = Theme.Classic;
            editBoxContactName.TabIndex = 0;
            //
            // comboBox1
            //
            ComboBox comboBox1 = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService));
            // The combo box gets no Style.Font, unlike every edit box, so it keeps whatever font
            // its style defaults to.
            comboBox1.Description = null;
            comboBox1.Location = new System.Drawing.Point(300, 192);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(132, 20);
            // The field is named comboBox1 but is paired with labelCountry; keep this link when
            // renaming either one.
            comboBox1.StickyLabel.LabelControl = labelCountry;
            comboBox1.StickyLabel.Size = 60;
            comboBox1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            comboBox1.Style.Theme = Theme.Classic;
            comboBox1.TabIndex = 7;
            //
            // editBoxCity
            //
            EditBox editBoxCity = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService));
            editBoxCity.Description = null;
            editBoxCity.HintText = "";
            editBoxCity.Location = new System.Drawing.Point(88, 164);
            editBoxCity.Name = "editBoxCity";
            editBoxCity.Size = new System.Drawing.Size(134, 20);
            editBoxCity.StickyLabel.LabelControl = labelCity;
            editBoxCity.StickyLabel.Size = 80;
            editBoxCity.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBoxCity.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCity.Style.Theme = Theme.Classic;
            editBoxCity.TabIndex = 3;
            //
            // editBoxPostalCode
            //
            EditBox editBoxPostalCode = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService));
            editBoxPostalCode.Description = null;
            editBoxPostalCode.HintText = "";
            editBoxPostalCode.Location = new System.Drawing.Point(88, 192);
            editBoxPostalCode.Name = "editBoxPostalCode";
            editBoxPostalCode.Size = new System.Drawing.Size(134, 20);
            editBoxPostalCode.StickyLabel.LabelControl = labelPostalCode;
            editBoxPostalCode.StickyLabel.Size = 80;
            editBoxPostalCode.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBoxPostalCode.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxPostalCode.Style.Theme = Theme.Classic;
            editBoxPostalCode.TabIndex = 4;
            //
            // editBox1
            //
            EditBox editBox1 = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService));
            editBox1.Description = null;
            editBox1.HintText = "";
            editBox1.Location = new System.Drawing.Point(300, 164);
            editBox1.Name = "editBox1";
            editBox1.Size = new System.Drawing.Size(132, 20);
            // editBox1 is the field paired with labelRegion, at row 164 in the right column.
            editBox1.StickyLabel.LabelControl = labelRegion;
            editBox1.StickyLabel.Size = 60;
            editBox1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            editBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBox1.Style.Theme = Theme.Classic;
            editBox1.TabIndex = 6;
            //
            // divider1
            //
            Divider divider1 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService));
            // y 251 plus height 5 ends at 256, the full height of containerPanel1. The bottom Dock
            // set at the end keeps it on that edge.
            divider1.Location = new System.Drawing.Point(0, 251);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(444, 5);
            divider1.Style.FadeColor = System.Drawing.Color.RoyalBlue;
            divider1.Style.Fading = DividerFading.None;
            divider1.Style.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(114)))), ((int)(((byte)(90)))));
            // Style.Size 5 equals the control height of 5 set above.
            divider1.Style.Size = 5;
            divider1.TabIndex = 38;
            divider1.TabStop = false;
            //
            // editBoxCompanyName
            //
            EditBox editBoxCompanyName = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompanyName", designerHost, referenceService));
            editBoxCompanyName.Description = null;
            editBoxCompanyName.HintText = "";
            editBoxCompanyName.Location = new System.Drawing.Point(182, 24);
            editBoxCompanyName.Name = "editBoxCompanyName";
            editBoxCompanyName.Size = new System.Drawing.Size(250, 20);
            // TopLeft alignment is used only by the two top-panel fields, whose labels extend
            // above the box rather than to its left.
            editBoxCompanyName.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCompanyName.StickyLabel.LabelControl = labelCompanyName;
            editBoxCompanyName.Style.BackColor = System.Drawing.Color.LemonChiffon;
            // FromArgb(223, 123, 98) without casts gives the same colour as the cast form used for
            // editBoxCustomerID's border.
            editBoxCompanyName.Style.BorderColor = System.Drawing.Color.FromArgb(223, 123, 98);
            editBoxCompanyName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCompanyName.Style.Theme = Theme.Classic;
            editBoxCompanyName.TabIndex = 1;
            //
            // editBoxCustomerID
            //
            EditBox editBoxCustomerID = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCustomerID", designerHost, referenceService));
            editBoxCustomerID.Description = null;
            editBoxCustomerID.HintText = "";
            editBoxCustomerID.Location = new System.Drawing.Point(12, 24);
            editBoxCustomerID.Name = "editBoxCustomerID";
            editBoxCustomerID.Size = new System.Drawing.Size(160, 20);
            editBoxCustomerID.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCustomerID.StickyLabel.LabelControl = labelCustomerID;
            // LemonChiffon backgrounds appear only on the two top-panel fields; every other edit
            // box keeps its theme's background.
            editBoxCustomerID.Style.BackColor = System.Drawing.Color.LemonChiffon;
            editBoxCustomerID.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(123)))), ((int)(((byte)(98)))));
            editBoxCustomerID.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCustomerID.Style.Theme = Theme.Classic;
            editBoxCustomerID.TabIndex = 0;
            //
            // header1
            //
            Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
            header1.BackColor = System.Drawing.Color.Transparent;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The header occupies (0, 0) with height 32, and containerPanel2 is placed at y 32,
            // directly below it.
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(444, 32);
            header1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
            header1.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
            header1.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(114)))), ((int)(((byte)(90)))));
            // Only the bottom border has a non-zero width (5). Left, right and top are given
            // widths of 0 while still receiving colours.
            header1.Style.BorderBottom.Width = 5;
            header1.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
            header1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(170)))), ((int)(((byte)(232)))));
            header1.Style.BorderLeft.Width = 0;
            header1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
            header1.Style.BorderRight.Width = 0;
            header1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            header1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(170)))), ((int)(((byte)(232)))));
            header1.Style.BorderTop.Width = 0;
            header1.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(118)))), ((int)(((byte)(206)))));
            header1.Style.FillStyle = FillStyle.Flat;
            // The header uses Verdana 12.75 bold, the only font here that differs from Microsoft
            // Sans Serif 8.25.
            header1.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold);
            header1.TabIndex = 1;
            header1.Text = "Customers";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // containerPanel2
            //
            ContainerPanel containerPanel2 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService));
            // The casts combine all four ContainerPanelBorder flags, so the border value covers
            // left, right, top and bottom.
            containerPanel2.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right)
                        | ContainerPanelBorder.Top)
                        | ContainerPanelBorder.Bottom)));
            // The boxes are added before their labels. In the WinForms controls collection a lower
            // index is in front, so each box draws over the label it overlaps.
            containerPanel2.Controls.Add(editBoxCompanyName);
            containerPanel2.Controls.Add(editBoxCustomerID);
            containerPanel2.Controls.Add(labelCompanyName);
            containerPanel2.Controls.Add(labelCustomerID);
            // This position is relative to containerPanel1. The panel spans y 32 to 84, between
            // the header and the first field row at 96.
            containerPanel2.Location = new System.Drawing.Point(0, 32);
            containerPanel2.Name = "containerPanel2";
            // Width 444 equals containerPanel1's width, so the gaps to both side edges are 0 when
            // the anchor is applied below.
            containerPanel2.Size = new System.Drawing.Size(444, 52);
            containerPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(189)))), ((int)(((byte)(148)))));
            containerPanel2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            containerPanel2.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(208)))), ((int)(((byte)(248)))));
            containerPanel2.TabIndex = 4;

            //
            // containerPanel1
            //
            ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            containerPanel1.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right)
                        | ContainerPanelBorder.Top)
                        | ContainerPanelBorder.Bottom)));
            // Edit boxes and the combo box are added first, then the divider, the labels, the
            // inner panel, the header, and labelCountry last. Because a lower index is in front,
            // every box lies over the label it overlaps, including comboBox1 over labelCountry.
            containerPanel1.Controls.Add(editBoxFax);
            containerPanel1.Controls.Add(comboBox1);
            containerPanel1.Controls.Add(editBox1);
            containerPanel1.Controls.Add(editBoxAddress);
            containerPanel1.Controls.Add(editBoxTitle);
            containerPanel1.Controls.Add(editBoxPhone);
            containerPanel1.Controls.Add(editBoxPostalCode);
            containerPanel1.Controls.Add(editBoxCity);
            containerPanel1.Controls.Add(editBoxContactName);
            containerPanel1.Controls.Add(divider1);
            containerPanel1.Controls.Add(labelAddress);
            containerPanel1.Controls.Add(labelPhone);
            containerPanel1.Controls.Add(labelPostalCode);
            containerPanel1.Controls.Add(labelCity);
            containerPanel1.Controls.Add(labelContactName);
            containerPanel1.Controls.Add(labelFax);
            containerPanel1.Controls.Add(labelRegion);
            containerPanel1.Controls.Add(labelTitle);
            // Nesting containerPanel2 here makes its TabIndex 4 count among containerPanel1's
            // children, while its own boxes use 0 and 1 inside it. It shares 4 with
            // editBoxPostalCode, and header1 shares 1 with editBoxTitle; WinForms orders equal
            // TabIndex values by position in the Controls collection.
            containerPanel1.Controls.Add(containerPanel2);
            containerPanel1.Controls.Add(header1);
            containerPanel1.Controls.Add(labelCountry);
            // This location is relative to whatever parent the caller adds the panel to. This
            // method adds it to none.
            containerPanel1.Location = new System.Drawing.Point(12, 16);
            containerPanel1.Name = "containerPanel1";
            // Height 256 breaks down as header 0 to 32, inner panel 32 to 84, field rows 96 to
            // 240, and divider 251 to 256. Width 444 matches the header, divider and inner panel.
            containerPanel1.Size = new System.Drawing.Size(444, 256);
            containerPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(204)))), ((int)(((byte)(185)))));
            containerPanel1.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(181)))), ((int)(((byte)(159)))));
            containerPanel1.TabIndex = 1;
            // The anchor is applied after the panel sits in containerPanel1 and that panel has its
            // final size. It therefore keeps its zero gaps to both side edges and stretches
            // horizontally when the outer panel is resized.
            containerPanel2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            // Docking comes last, and each dock edge matches the geometry already set: the divider
            // ends at 251 + 5 = 256 and the header starts at (0, 0) with width 444. The layout
            // does not shift when docking is applied.
            divider1.Dock = System.Windows.Forms.DockStyle.Bottom;
            header1.Dock = System.Windows.Forms.DockStyle.Top;

            // Only the outer panel is returned. Every other component created here stays reachable
            // through its Controls tree and the designer host's container, since the method keeps
            // no other reference.
            return containerPanel1;
        }

        #endregion
    }
}
