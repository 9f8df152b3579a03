/*
 * Builds a customer entry layout inside a forms designer: a 444 by 256 outer ContainerPanel
 * holding a header, a nested panel with ID and company fields, two columns of labelled edit boxes
 * and a bottom divider. Every component is created through the designer host under a name from
 * FormTemplateFactory.GenerateNewName, then given its geometry and style. Each edit box is tied to
 * its caption through StickyLabel.LabelControl, so all labels are created before the boxes that
 * reference them. Containers are filled only after all their children exist. Dock and Anchor are
 * applied last, and only the outer panel is returned.
 */
namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	using System.ComponentModel.Design;
	using System.ComponentModel;
	using ObriRex.EntrySet;
	using ObriRex.EntrySet.Controls;
	using System.Drawing;
	/// <summary>
	/// This class generates controls containing a few controls
	/// based on the Northwind Customer form.
	/// </summary>
	internal partial class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Returns the outer panel with every other component nested inside it; nothing is attached
		/// to a form here, so the caller has to add the result to a parent. Both services go
		/// straight to GenerateNewName for every component and are not kept. Each CreateComponent
		/// result is cast to the requested ObriRex type, so the host has to be able to create these
		/// controls.
		/// </summary>
		public static System.Windows.Forms.Control CreateCustomers2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Creating through the designer host rather than with new places each component in the
			// design container, so it appears in the designer and is serialized with the form. The
			// base name "labelAddress" is passed to GenerateNewName together with both services,
			// and the component is created under the name that call returns.
			Label labelAddress = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService));
			labelAddress.BackColor = System.Drawing.Color.Transparent;
			labelAddress.ForeColor = System.Drawing.Color.White;
			// Each caption label ends at the right edge of its field: here 39 + 393 = 432, the
			// same as editBoxAddress at 88 + 344. Its 33 height matches the 32-tall multi-line
			// address box on the same row, y 124.
			labelAddress.Location = new System.Drawing.Point(39, 124);
			labelAddress.Name = "labelAddress";
			labelAddress.Size = new System.Drawing.Size(393, 33);
			// Shared label look: the control's own BackColor stays Transparent while the Style
			// carries the RGB 189, 162, 128 fill, white text and 8.25-point Microsoft Sans Serif.
			// The same triple also colors the edit box borders and the header fill further down,
			// so a change of colour scheme has to be made at every occurrence.
			labelAddress.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelAddress.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelAddress.Style.ForeColor = System.Drawing.Color.White;
			labelAddress.Style.Shape = Shape.MiddleLine;
			labelAddress.TabIndex = 25;
			// Labels only caption fields, so each one is taken out of the tab order and Tab never
			// stops on it, whatever TabIndex it carries.
			labelAddress.TabStop = false;
			labelAddress.Text = "Address:";
			labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Right-column labels also end at x 432: 269 + 163 = 432, matching editBoxTitle at 300
			// + 132. Row y 96 is shared with the Contact Name pair in the left column.
			Label labelTitle = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService));
			labelTitle.BackColor = System.Drawing.Color.Transparent;
			labelTitle.ForeColor = System.Drawing.Color.White;
			labelTitle.Location = new System.Drawing.Point(269, 96);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new System.Drawing.Size(163, 21);
			labelTitle.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelTitle.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelTitle.Style.ForeColor = System.Drawing.Color.White;
			labelTitle.Style.Shape = Shape.MiddleLine;
			labelTitle.TabIndex = 22;
			labelTitle.TabStop = false;
			labelTitle.Text = "Title:";
			labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Fax sits on the last field row, y 220, opposite Phone; 272 + 160 = 432 again lines
			// its right edge up with editBoxFax.
			Label labelFax = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFax", designerHost, referenceService));
			labelFax.BackColor = System.Drawing.Color.Transparent;
			labelFax.ForeColor = System.Drawing.Color.White;
			labelFax.Location = new System.Drawing.Point(272, 220);
			labelFax.Name = "labelFax";
			labelFax.Size = new System.Drawing.Size(160, 21);
			labelFax.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelFax.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelFax.Style.ForeColor = System.Drawing.Color.White;
			labelFax.Style.Shape = Shape.MiddleLine;
			labelFax.TabIndex = 36;
			labelFax.TabStop = false;
			labelFax.Text = "Fax:";
			labelFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Left-column labels end at x 222, where the 134-wide boxes starting at 88 end; for
			// City, 60 + 162 = 222. From here the rows run at y 164, 192 and 220, 28 apart, after
			// the 40-pixel step below the taller address row.
			Label labelCity = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService));
			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.White;
			labelCity.Location = new System.Drawing.Point(60, 164);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(162, 21);
			labelCity.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelCity.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCity.Style.ForeColor = System.Drawing.Color.White;
			labelCity.Style.Shape = Shape.MiddleLine;
			labelCity.TabIndex = 26;
			labelCity.TabStop = false;
			labelCity.Text = "City:";
			labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Label labelPhone = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPhone", designerHost, referenceService));
			labelPhone.BackColor = System.Drawing.Color.Transparent;
			labelPhone.ForeColor = System.Drawing.Color.White;
			labelPhone.Location = new System.Drawing.Point(46, 220);
			labelPhone.Name = "labelPhone";
			labelPhone.Size = new System.Drawing.Size(176, 21);
			labelPhone.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelPhone.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelPhone.Style.ForeColor = System.Drawing.Color.White;
			labelPhone.Style.Shape = Shape.MiddleLine;
			labelPhone.TabIndex = 34;
			labelPhone.TabStop = false;
			labelPhone.Text = "Phone:";
			labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Country shares row 192 with Postal Code and pairs with the combo box rather than an
			// edit box; 253 + 179 = 432.
			Label labelCountry = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService));
			labelCountry.BackColor = System.Drawing.Color.Transparent;
			labelCountry.ForeColor = System.Drawing.Color.White;
			labelCountry.Location = new System.Drawing.Point(253, 192);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new System.Drawing.Size(179, 21);
			labelCountry.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelCountry.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCountry.Style.ForeColor = System.Drawing.Color.White;
			labelCountry.Style.Shape = Shape.MiddleLine;
			labelCountry.TabIndex = 30;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country:";
			labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Label labelRegion = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService));
			labelRegion.BackColor = System.Drawing.Color.Transparent;
			labelRegion.ForeColor = System.Drawing.Color.White;
			labelRegion.Location = new System.Drawing.Point(255, 164);
			labelRegion.Name = "labelRegion";
			labelRegion.Size = new System.Drawing.Size(177, 21);
			labelRegion.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelRegion.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelRegion.Style.ForeColor = System.Drawing.Color.White;
			labelRegion.Style.Shape = Shape.MiddleLine;
			labelRegion.TabIndex = 29;
			labelRegion.TabStop = false;
			labelRegion.Text = "Region:";
			labelRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Contact Name starts furthest left, at x 9, so its 213 width still ends at 9 + 213 =
			// 222 like the rest of the left column.
			Label labelContactName = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelContactName", designerHost, referenceService));
			labelContactName.BackColor = System.Drawing.Color.Transparent;
			labelContactName.ForeColor = System.Drawing.Color.White;
			labelContactName.Location = new System.Drawing.Point(9, 96);
			labelContactName.Name = "labelContactName";
			labelContactName.Size = new System.Drawing.Size(213, 21);
			labelContactName.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelContactName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelContactName.Style.ForeColor = System.Drawing.Color.White;
			labelContactName.Style.Shape = Shape.MiddleLine;
			labelContactName.TabIndex = 2;
			labelContactName.TabStop = false;
			labelContactName.Text = "Contact Name:";
			labelContactName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Label labelPostalCode = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService));
			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode.ForeColor = System.Drawing.Color.White;
			labelPostalCode.Location = new System.Drawing.Point(20, 192);
			labelPostalCode.Name = "labelPostalCode";
			labelPostalCode.Size = new System.Drawing.Size(202, 21);
			labelPostalCode.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			labelPostalCode.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelPostalCode.Style.ForeColor = System.Drawing.Color.White;
			labelPostalCode.Style.Shape = Shape.MiddleLine;
			labelPostalCode.TabIndex = 27;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code:";
			labelPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The two top labels differ from the others: they are 37 tall, use the RGB 223, 123,
			// 98 fill and set no TextAlign, so they keep the label's default alignment. They are
			// added to containerPanel2, so their y of 6 is measured inside that panel, not inside
			// the outer one.
			Label labelCustomerID = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCustomerID", designerHost, referenceService));
			labelCustomerID.BackColor = System.Drawing.Color.Transparent;
			labelCustomerID.ForeColor = System.Drawing.Color.White;
			labelCustomerID.Location = new System.Drawing.Point(12, 6);
			labelCustomerID.Name = "labelCustomerID";
			labelCustomerID.Size = new System.Drawing.Size(161, 37);
			labelCustomerID.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(123)))), ((int)(((byte)(98)))));
			labelCustomerID.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCustomerID.Style.ForeColor = System.Drawing.Color.White;
			labelCustomerID.Style.Shape = Shape.MiddleLine;
			labelCustomerID.TabIndex = 3;
			labelCustomerID.TabStop = false;
			labelCustomerID.Text = "Customer ID:";
			// Company Name spans 182 to 182 + 251 = 433, next to Customer ID's 12 to 173,
			// splitting the top panel into two fields.
			Label labelCompanyName = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompanyName", designerHost, referenceService));
			labelCompanyName.BackColor = System.Drawing.Color.Transparent;
			labelCompanyName.ForeColor = System.Drawing.Color.White;
			labelCompanyName.Location = new System.Drawing.Point(182, 6);
			labelCompanyName.Name = "labelCompanyName";
			labelCompanyName.Size = new System.Drawing.Size(251, 37);
			labelCompanyName.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(123)))), ((int)(((byte)(98)))));
			labelCompanyName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCompanyName.Style.ForeColor = System.Drawing.Color.White;
			labelCompanyName.Style.Shape = Shape.MiddleLine;
			labelCompanyName.TabIndex = 5;
			labelCompanyName.TabStop = false;
			labelCompanyName.Text = "Company Name:";
			// Right-column boxes start at x 300, are 132 wide and use a StickyLabel.Size of 60;
			// left-column ones start at 88, are 134 wide and use 80. Every field is 20 tall except
			// the address box.
			EditBox editBoxTitle = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService));
			editBoxTitle.Description = null;
			editBoxTitle.HintText = "";
			editBoxTitle.Location = new System.Drawing.Point(300, 96);
			editBoxTitle.Name = "editBoxTitle";
			editBoxTitle.Size = new System.Drawing.Size(132, 20);
			// The bound label is the instance created above, and it is added to the same container
			// as this box further down (containerPanel1 here).
			editBoxTitle.StickyLabel.LabelControl = labelTitle;
			editBoxTitle.StickyLabel.Size = 60;
			editBoxTitle.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			editBoxTitle.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxTitle.Style.Theme = Theme.Default;
			// Field TabIndex values inside containerPanel1 run 0 to 8 in the order Contact Name,
			// Title, Address, City, Postal Code, Phone, Region, Country, Fax. Tab therefore
			// crosses the first two rows, then goes down the left column, then down the right one.
			editBoxTitle.TabIndex = 1;
			// Only the string "editBoxPhone" reaches the designer, as base name and Name; the
			// local name textBoxPhone is not recorded anywhere.
			EditBox textBoxPhone = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone", designerHost, referenceService));
			textBoxPhone.Description = null;
			textBoxPhone.HintText = "";
			textBoxPhone.Location = new System.Drawing.Point(88, 220);
			textBoxPhone.Name = "editBoxPhone";
			textBoxPhone.Size = new System.Drawing.Size(134, 20);
			textBoxPhone.StickyLabel.LabelControl = labelPhone;
			textBoxPhone.StickyLabel.Size = 80;
			textBoxPhone.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			textBoxPhone.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			textBoxPhone.Style.Theme = Theme.Default;
			textBoxPhone.TabIndex = 5;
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
			editBoxFax.Style.Theme = Theme.Default;
			editBoxFax.TabIndex = 8;
			// Address is the single field spanning both columns, from x 88 to 88 + 344 = 432,
			// which is why the row after it starts 40 pixels lower instead of 28.
			EditBox editBoxAddress = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService));
			editBoxAddress.Description = null;
			editBoxAddress.HintText = "";
			editBoxAddress.Location = new System.Drawing.Point(88, 124);
			// Multiline is set only on this box; the 32 height gives it room for more than one
			// text line, unlike the 20-tall single-line fields.
			editBoxAddress.Multiline = true;
			editBoxAddress.Name = "editBoxAddress";
			editBoxAddress.Size = new System.Drawing.Size(344, 32);
			editBoxAddress.StickyLabel.LabelControl = labelAddress;
			editBoxAddress.StickyLabel.Size = 80;
			editBoxAddress.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			editBoxAddress.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxAddress.Style.Theme = Theme.Default;
			editBoxAddress.TabIndex = 2;
			// Contact Name holds TabIndex 0, so it is the first field focused by Tab within the
			// outer panel.
			EditBox editBoxContactName = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxContactName",
				 designerHost, referenceService));
			editBoxContactName.Description = null;
			editBoxContactName.HintText = "";
			editBoxContactName.Location = new System.Drawing.Point(88, 96);
			editBoxContactName.Name = "editBoxContactName";
			editBoxContactName.Size = new System.Drawing.Size(134, 20);
			editBoxContactName.StickyLabel.LabelControl = labelContactName;
			editBoxContactName.StickyLabel.Size = 80;
			editBoxContactName.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			editBoxContactName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxContactName.Style.Theme = Theme.Default;
			editBoxContactName.TabIndex = 0;
			// Country uses the ObriRex ComboBox under the base name "comboBox1" as it stands.
			// Unlike the edit boxes it sets no HintText and no Style.Font, so those keep the
			// control's defaults.
			ComboBox comboBoxCountry = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService));
			comboBoxCountry.Description = null;
			comboBoxCountry.Location = new System.Drawing.Point(300, 192);
			comboBoxCountry.Name = "comboBox1";
			comboBoxCountry.Size = new System.Drawing.Size(132, 20);
			comboBoxCountry.StickyLabel.LabelControl = labelCountry;
			comboBoxCountry.StickyLabel.Size = 60;
			comboBoxCountry.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			comboBoxCountry.Style.Theme = Theme.Default;
			comboBoxCountry.TabIndex = 7;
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
			editBoxCity.Style.Theme = Theme.Default;
			editBoxCity.TabIndex = 3;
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
			editBoxPostalCode.Style.Theme = Theme.Default;
			editBoxPostalCode.TabIndex = 4;
			// The Region box is created and named under "editBox1" as written, not under a
			// field-specific name, while its label and sticky binding still refer to Region.
			EditBox editBoxRegion = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService));
			editBoxRegion.Description = null;
			editBoxRegion.HintText = "";
			editBoxRegion.Location = new System.Drawing.Point(300, 164);
			editBoxRegion.Name = "editBox1";
			editBoxRegion.Size = new System.Drawing.Size(132, 20);
			editBoxRegion.StickyLabel.LabelControl = labelRegion;
			editBoxRegion.StickyLabel.Size = 60;
			editBoxRegion.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			editBoxRegion.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxRegion.Style.Theme = Theme.Default;
			editBoxRegion.TabIndex = 6;
			// divider1 is placed at y 251 with height 5, so it already ends at 256, the outer
			// panel's height, and spans the full 444 width before Dock Bottom is applied at the
			// end.
			Divider divider1 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService));
			divider1.Location = new System.Drawing.Point(0, 251);
			divider1.Name = "divider1";
			divider1.Size = new System.Drawing.Size(444, 5);
			divider1.Style.FadeColor = System.Drawing.Color.RoyalBlue;
			divider1.Style.Fading = DividerFading.None;
			// Its line colour RGB 134, 114, 90 is the same one used for the header's bottom
			// border, and its Style.Size of 5 matches the control height and that border's width.
			divider1.Style.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(114)))), ((int)(((byte)(90)))));
			divider1.Style.Size = 5;
			divider1.TabIndex = 38;
			divider1.TabStop = false;
			// The two top edit boxes go into containerPanel2 and share its styling: LemonChiffon
			// fill with a 223, 123, 98 border matching their labels.
			EditBox editBoxCompanyName = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompanyName",
				 designerHost, referenceService));
			editBoxCompanyName.Description = null;
			editBoxCompanyName.HintText = "";
			editBoxCompanyName.Location = new System.Drawing.Point(182, 24);
			editBoxCompanyName.Name = "editBoxCompanyName";
			editBoxCompanyName.Size = new System.Drawing.Size(250, 20);
			// These two set StickyLabel.Alignment to TopLeft and leave StickyLabel.Size unset.
			// Geometrically the label runs from y 6 to 43 and the field from 24 to 44, over almost
			// the same x range (182 to 433 against 182 to 432), so the label extends above its
			// field.
			editBoxCompanyName.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCompanyName.StickyLabel.LabelControl = labelCompanyName;
			editBoxCompanyName.Style.BackColor = System.Drawing.Color.LemonChiffon;
			editBoxCompanyName.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(123)))), ((int)(((byte)(98)))));
			editBoxCompanyName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCompanyName.Style.Theme = Theme.Default;
			editBoxCompanyName.TabIndex = 1;
			// Customer ID takes TabIndex 0 and Company Name 1; because both live in
			// containerPanel2, that order applies inside that panel only.
			EditBox editBoxCustomerID = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCustomerID", designerHost, referenceService));
			editBoxCustomerID.Description = null;
			editBoxCustomerID.HintText = "";
			editBoxCustomerID.Location = new System.Drawing.Point(12, 24);
			editBoxCustomerID.Name = "editBoxCustomerID";
			editBoxCustomerID.Size = new System.Drawing.Size(160, 20);
			editBoxCustomerID.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCustomerID.StickyLabel.LabelControl = labelCustomerID;
			editBoxCustomerID.Style.BackColor = System.Drawing.Color.LemonChiffon;
			editBoxCustomerID.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(123)))), ((int)(((byte)(98)))));
			editBoxCustomerID.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCustomerID.Style.Theme = Theme.Default;
			editBoxCustomerID.TabIndex = 0;
			// header1 is 444 by 32 at the panel's top-left corner; containerPanel2 is placed at y
			// 32 so it starts directly under the header.
			Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
			header1.BackColor = System.Drawing.Color.Transparent;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(444, 32);
			header1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(162)))), ((int)(((byte)(128)))));
			// Only the bottom border has a non-zero width, 5; left, right and top borders receive
			// colours but width 0.
			header1.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
			header1.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(114)))), ((int)(((byte)(90)))));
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
			header1.Style.FillStyle = FillStyle.None;
			// The title uses 12.75-point bold Verdana, larger than the 8.25-point font given to
			// every label and field.
			header1.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold);
			header1.TabIndex = 1;
			header1.Text = "Customers";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// containerPanel2 is created after its four children so they can be added directly,
			// and all four sides get a border.
			ContainerPanel containerPanel2 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService));
			containerPanel2.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Top | ContainerPanelBorder.Right | ContainerPanelBorder.Bottom;
			containerPanel2.Controls.Add(editBoxCompanyName);
			containerPanel2.Controls.Add(editBoxCustomerID);
			containerPanel2.Controls.Add(labelCompanyName);
			containerPanel2.Controls.Add(labelCustomerID);
			// At y 32 and 52 tall it covers 32 to 84 inside the outer panel, so the first field
			// row at y 96 starts below it.
			containerPanel2.Location = new System.Drawing.Point(0, 32);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(444, 52);
			containerPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(189)))), ((int)(((byte)(148)))));
			containerPanel2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			containerPanel2.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(208)))), ((int)(((byte)(248)))));
			containerPanel2.TabIndex = 4;
			// The outer panel is created after every other component because it adds all remaining
			// controls, including containerPanel2, header1 and divider1, by reference.
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Top | ContainerPanelBorder.Right | ContainerPanelBorder.Bottom;
			// Each control in this method is added to exactly one container, and its Location
			// counts from that container. The order of these Add calls fixes the collection order,
			// which WinForms uses as z-order, with the first-added control in front.
			containerPanel1.Controls.Add(editBoxFax);
			containerPanel1.Controls.Add(comboBoxCountry);
			containerPanel1.Controls.Add(editBoxRegion);
			containerPanel1.Controls.Add(editBoxAddress);
			containerPanel1.Controls.Add(editBoxTitle);
			containerPanel1.Controls.Add(textBoxPhone);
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
			containerPanel1.Controls.Add(containerPanel2);
			containerPanel1.Controls.Add(header1);
			containerPanel1.Controls.Add(labelCountry);
			// The location 12, 16 is measured in whatever parent the caller adds the returned
			// panel to.
			containerPanel1.Location = new System.Drawing.Point(12, 16);
			containerPanel1.Name = "containerPanel1";
			// 444 by 256 is the size the children were laid out for: 444 is the width of header1,
			// divider1 and containerPanel2, and divider1 ends at 251 + 5 = 256.
			containerPanel1.Size = new System.Drawing.Size(444, 256);
			containerPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(204)))), ((int)(((byte)(185)))));
			containerPanel1.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(181)))), ((int)(((byte)(159)))));
			containerPanel1.TabIndex = 1;
			// Anchor and Dock are set only after containerPanel1 holds its children and has its
			// final size. Anchoring containerPanel2 to top, left and right keeps its edges at 0
			// and 444 aligned with the outer panel's sides, so its width follows the outer panel
			// if that is resized.
			containerPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left    | System.Windows.Forms.AnchorStyles.Right;
			// Docking divider1 to the bottom and header1 to the top pins them to those edges
			// across the full width. Their existing positions, y 251 and y 0, already match the
			// docked places, so the initial layout does not shift.
			divider1.Dock = System.Windows.Forms.DockStyle.Bottom;
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			// Only containerPanel1 is returned; every other component reaches the caller as one of
			// its descendants, while all of them remain registered with the designer host.
			return containerPanel1;
		}
	}
}
