/*
 * Builds a ready-made customer data-entry layout in a forms designer. Every label, edit box, combo
 * box, header and panel is created through the designer host, so each one is a designer component
 * rather than a plain object. The single static method creates the captions first. It then creates
 * the input controls that attach those captions as sticky labels, then a header, and finally two
 * bordered panels that take all of them as children. The outer panel is returned as the root, with
 * the inner panel nested inside it holding the customer ID and company name fields.
 */
namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	using System;
	using System.ComponentModel.Design ;
	using System.ComponentModel.Design.Serialization ;
	using System.ComponentModel ;
	using System.Drawing ;

	/// <summary>
	/// These two attributes keep the class out of the toolbox and off the design surface; it holds
	/// only the static template method below.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Each component is created by designerHost, with a name from
		/// FormTemplateFactory.GenerateNewName, which receives a base name plus this same host and
		/// reference service. The result is a 444 by 224 panel at (12, 12) with twenty direct
		/// children: nine captions, nine input fields, the header and an inner panel holding the
		/// last four controls.
		/// </summary>
		public static System.Windows.Forms.Control CreateCustomers1Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
		{
			// Captions are created before the input fields because each field later points
			// StickyLabel.LabelControl at one of these variables. The result of CreateComponent is
			// cast with as, so a component of another type gives null and the next property set
			// throws NullReferenceException.
			Label label1_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
			label1_.BackColor = System.Drawing.Color.Transparent;
			// ForeColor is set both on the control and on its Style, with the same colour; change
			// both together to keep them in step.
			label1_.ForeColor = System.Drawing.Color.DarkOrange;
			label1_.Location = new System.Drawing.Point(180, 2);
			label1_.Name = "label1";
			// This caption has the same x (180) and width (252) as editBoxCompanyName. Its height
			// of 37 from y 2 reaches y 39, overlapping the box, which runs from y 20 to 40.
			label1_.Size = new System.Drawing.Size(252, 37);
			label1_.Style.ForeColor = System.Drawing.Color.DarkOrange;
			label1_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			label1_.TabIndex = 38;
			// With TabStop false, keyboard Tab skips every caption, so their TabIndex values (38,
			// 22, 2 and so on) do not decide where focus goes.
			label1_.TabStop = false;
			label1_.Text = "Company Name:";

			Label labelTitle_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as Label;
			labelTitle_.BackColor = System.Drawing.Color.Transparent;
			labelTitle_.ForeColor = System.Drawing.Color.DimGray;
			// This is a right-column caption: 265 + 167 = 432, the same right edge as editBoxTitle
			// (296 + 136). It shares row y 84 with the left-column contact name.
			labelTitle_.Location = new System.Drawing.Point(265, 84);
			labelTitle_.Name = "labelTitle";
			labelTitle_.Size = new System.Drawing.Size(167, 20);
			labelTitle_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelTitle_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelTitle_.TabIndex = 22;
			labelTitle_.TabStop = false;
			labelTitle_.Text = "Title:";
			labelTitle_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelContactName_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelContactName", designerHost, referenceService)) as Label;
			labelContactName_.BackColor = System.Drawing.Color.Transparent;
			labelContactName_.ForeColor = System.Drawing.Color.DimGray;
			// This is a left-column caption: 9 + 223 = 232, the right edge of every left-column
			// box (88 + 144). The rows sit at y 84, 108, 144, 168 and 192.
			labelContactName_.Location = new System.Drawing.Point(9, 84);
			labelContactName_.Name = "labelContactName";
			labelContactName_.Size = new System.Drawing.Size(223, 20);
			labelContactName_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelContactName_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelContactName_.TabIndex = 2;
			labelContactName_.TabStop = false;
			labelContactName_.Text = "Contact Name:";
			labelContactName_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelRegion_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as Label;
			labelRegion_.BackColor = System.Drawing.Color.Transparent;
			labelRegion_.ForeColor = System.Drawing.Color.DimGray;
			// 251 + 181 = 432, so this caption ends where editBox1 ends. That box is the region
			// field on row y 144.
			labelRegion_.Location = new System.Drawing.Point(251, 144);
			labelRegion_.Name = "labelRegion";
			labelRegion_.Size = new System.Drawing.Size(181, 20);
			labelRegion_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelRegion_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelRegion_.TabIndex = 29;
			labelRegion_.TabStop = false;
			labelRegion_.Text = "Region:";
			labelRegion_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelPhone_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPhone", designerHost, referenceService)) as Label;
			labelPhone_.BackColor = System.Drawing.Color.Transparent;
			labelPhone_.ForeColor = System.Drawing.Color.DimGray;
			// 46 + 186 = 232, matching the left-column box edge on row y 192.
			labelPhone_.Location = new System.Drawing.Point(46, 192);
			labelPhone_.Name = "labelPhone";
			labelPhone_.Size = new System.Drawing.Size(186, 20);
			labelPhone_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelPhone_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelPhone_.TabIndex = 34;
			labelPhone_.TabStop = false;
			labelPhone_.Text = "Phone:";
			labelPhone_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelCity_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			labelCity_.BackColor = System.Drawing.Color.Transparent;
			labelCity_.ForeColor = System.Drawing.Color.DimGray;
			// 60 + 172 = 232, again ending at the left-column box edge, on row y 144.
			labelCity_.Location = new System.Drawing.Point(60, 144);
			labelCity_.Name = "labelCity";
			labelCity_.Size = new System.Drawing.Size(172, 20);
			labelCity_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelCity_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelCity_.TabIndex = 26;
			labelCity_.TabStop = false;
			labelCity_.Text = "City:";
			labelCity_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelPostalCode_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			labelPostalCode_.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode_.ForeColor = System.Drawing.Color.DimGray;
			// 20 + 212 = 232, the same left-column edge, on row y 168.
			labelPostalCode_.Location = new System.Drawing.Point(20, 168);
			labelPostalCode_.Name = "labelPostalCode";
			labelPostalCode_.Size = new System.Drawing.Size(212, 20);
			labelPostalCode_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelPostalCode_.TabIndex = 27;
			labelPostalCode_.TabStop = false;
			labelPostalCode_.Text = "Postal Code:";
			labelPostalCode_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// This is the second orange caption for the inner panel. Its x (12) and width (160)
			// equal those of editBoxCustomerID, and like label1 it gets no TextAlign, unlike the
			// grey captions.
			Label labelCustomerID_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCustomerID", designerHost, referenceService)) as Label;
			labelCustomerID_.BackColor = System.Drawing.Color.Transparent;
			labelCustomerID_.ForeColor = System.Drawing.Color.DarkOrange;
			labelCustomerID_.Location = new System.Drawing.Point(12, 2);
			labelCustomerID_.Name = "labelCustomerID";
			labelCustomerID_.Size = new System.Drawing.Size(160, 37);
			labelCustomerID_.Style.ForeColor = System.Drawing.Color.DarkOrange;
			labelCustomerID_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelCustomerID_.TabIndex = 3;
			labelCustomerID_.TabStop = false;
			labelCustomerID_.Text = "Customer ID:";

			Label labelCountry_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			labelCountry_.BackColor = System.Drawing.Color.Transparent;
			labelCountry_.ForeColor = System.Drawing.Color.DimGray;
			// 249 + 183 = 432; this caption belongs to comboBox1, the country field on row y 168.
			labelCountry_.Location = new System.Drawing.Point(249, 168);
			labelCountry_.Name = "labelCountry";
			labelCountry_.Size = new System.Drawing.Size(183, 20);
			labelCountry_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelCountry_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelCountry_.TabIndex = 30;
			labelCountry_.TabStop = false;
			labelCountry_.Text = "Country:";
			labelCountry_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelAddress_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as Label;
			labelAddress_.BackColor = System.Drawing.Color.Transparent;
			labelAddress_.ForeColor = System.Drawing.Color.DimGray;
			// Its height is 32, not 20, to match the two-row address box. 39 + 393 = 432 spans the
			// whole row up to the right edge.
			labelAddress_.Location = new System.Drawing.Point(39, 108);
			labelAddress_.Name = "labelAddress";
			labelAddress_.Size = new System.Drawing.Size(393, 32);
			labelAddress_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelAddress_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelAddress_.TabIndex = 25;
			labelAddress_.TabStop = false;
			labelAddress_.Text = "Address:";
			labelAddress_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelFax_ = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFax", designerHost, referenceService)) as Label;
			labelFax_.BackColor = System.Drawing.Color.Transparent;
			labelFax_.ForeColor = System.Drawing.Color.DimGray;
			// 268 + 164 = 432, the right edge of editBoxFax on the bottom row, y 192.
			labelFax_.Location = new System.Drawing.Point(268, 192);
			labelFax_.Name = "labelFax";
			labelFax_.Size = new System.Drawing.Size(164, 20);
			labelFax_.Style.ForeColor = System.Drawing.Color.DimGray;
			labelFax_.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rectangle;
			labelFax_.TabIndex = 36;
			labelFax_.TabStop = false;
			labelFax_.Text = "Fax:";
			labelFax_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


			// Every input field gets a null Description and, for edit boxes, an empty HintText.
			// Left-column fields at x 88 all use StickyLabel.Size 80, and right-column fields at x
			// 296 all use 60.
			EditBox editBoxPostalCode_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			editBoxPostalCode_.Description = null;
			editBoxPostalCode_.HintText = "";
			editBoxPostalCode_.Location = new System.Drawing.Point(88, 168);
			editBoxPostalCode_.Name = "editBoxPostalCode";
			editBoxPostalCode_.Size = new System.Drawing.Size(144, 20);
			editBoxPostalCode_.StickyLabel.LabelControl = labelPostalCode_;
			editBoxPostalCode_.StickyLabel.Size = 80;
			// In the outer panel, the field TabIndex values run: contact name 0, title 1, address
			// 2, city 3, postal code 4, phone 5, region 6, country 7, fax 8. Tab therefore goes
			// row by row, left then right.
			editBoxPostalCode_.TabIndex = 4;

			EditBox editBoxPhone_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone", designerHost, referenceService)) as EditBox;
			editBoxPhone_.Description = null;
			editBoxPhone_.HintText = "";
			editBoxPhone_.Location = new System.Drawing.Point(88, 192);
			editBoxPhone_.Name = "editBoxPhone";
			editBoxPhone_.Size = new System.Drawing.Size(144, 20);
			editBoxPhone_.StickyLabel.LabelControl = labelPhone_;
			editBoxPhone_.StickyLabel.Size = 80;
			editBoxPhone_.TabIndex = 5;

			EditBox editBoxCity_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			editBoxCity_.Description = null;
			editBoxCity_.HintText = "";
			editBoxCity_.Location = new System.Drawing.Point(88, 144);
			editBoxCity_.Name = "editBoxCity";
			editBoxCity_.Size = new System.Drawing.Size(144, 20);
			editBoxCity_.StickyLabel.LabelControl = labelCity_;
			editBoxCity_.StickyLabel.Size = 80;
			editBoxCity_.TabIndex = 3;

			// The country field is a ComboBox rather than an EditBox, so it sets no HintText. It
			// is otherwise placed like the other right-column fields.
			ComboBox comboBox1_ = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService)) as ComboBox;
			comboBox1_.Description = null;
			comboBox1_.Location = new System.Drawing.Point(296, 168);
			comboBox1_.Name = "comboBox1";
			comboBox1_.Size = new System.Drawing.Size(136, 20);
			comboBox1_.StickyLabel.LabelControl = labelCountry_;
			comboBox1_.StickyLabel.Size = 60;
			comboBox1_.TabIndex = 7;

			EditBox editBoxFax_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFax", designerHost, referenceService)) as EditBox;
			editBoxFax_.Description = null;
			editBoxFax_.HintText = "";
			editBoxFax_.Location = new System.Drawing.Point(296, 192);
			editBoxFax_.Name = "editBoxFax";
			editBoxFax_.Size = new System.Drawing.Size(136, 20);
			editBoxFax_.StickyLabel.LabelControl = labelFax_;
			editBoxFax_.StickyLabel.Size = 60;
			editBoxFax_.TabIndex = 8;

			// editBox1 is the field captioned by labelRegion_, despite its generic name.
			EditBox editBox1_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService)) as EditBox;
			editBox1_.Description = null;
			editBox1_.HintText = "";
			editBox1_.Location = new System.Drawing.Point(296, 144);
			editBox1_.Name = "editBox1";
			editBox1_.Size = new System.Drawing.Size(136, 20);
			editBox1_.StickyLabel.LabelControl = labelRegion_;
			editBox1_.StickyLabel.Size = 60;
			editBox1_.TabIndex = 6;

			EditBox editBoxTitle_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as EditBox;
			editBoxTitle_.Description = null;
			editBoxTitle_.HintText = "";
			editBoxTitle_.Location = new System.Drawing.Point(296, 84);
			editBoxTitle_.Name = "editBoxTitle";
			editBoxTitle_.Size = new System.Drawing.Size(136, 20);
			editBoxTitle_.StickyLabel.LabelControl = labelTitle_;
			editBoxTitle_.StickyLabel.Size = 60;
			editBoxTitle_.TabIndex = 1;

			EditBox editBoxAddress_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as EditBox;
			editBoxAddress_.Description = null;
			editBoxAddress_.HintText = "";
			editBoxAddress_.Location = new System.Drawing.Point(88, 108);
			// Address is the only field with Multiline set. It is also the only one taller than 20
			// (32) and the only one spanning both columns, from x 88 to 432.
			editBoxAddress_.Multiline = true;
			editBoxAddress_.Name = "editBoxAddress";
			editBoxAddress_.Size = new System.Drawing.Size(344, 32);
			editBoxAddress_.StickyLabel.LabelControl = labelAddress_;
			editBoxAddress_.StickyLabel.Size = 80;
			editBoxAddress_.TabIndex = 2;

			EditBox editBoxContactName_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxContactName", designerHost, referenceService)) as EditBox;
			editBoxContactName_.Description = null;
			editBoxContactName_.HintText = "";
			editBoxContactName_.Location = new System.Drawing.Point(88, 84);
			editBoxContactName_.Name = "editBoxContactName";
			editBoxContactName_.Size = new System.Drawing.Size(144, 20);
			editBoxContactName_.StickyLabel.LabelControl = labelContactName_;
			editBoxContactName_.StickyLabel.Size = 80;
			editBoxContactName_.TabIndex = 0;

			// The header is 444 by 24 at (0, 0), the full width of the outer panel. Its height of
			// 24 is the y at which the inner panel starts.
			Header header1_ = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			header1_.BackColor = System.Drawing.Color.Transparent;
			header1_.Image = null;
			header1_.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1_.Location = new System.Drawing.Point(0, 0);
			header1_.Name = "header1";
			header1_.Size = new System.Drawing.Size(444, 24);
			header1_.Style.BackColor = System.Drawing.Color.LightSeaGreen;
			header1_.Style.BorderBottom.Width = 3;
			header1_.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
			// Each colour component is cast to System.Byte and then widened to int for the
			// three-argument FromArgb overload, which gives a fully opaque RGB colour.
			header1_.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
			header1_.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1_.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
			header1_.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1_.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
			header1_.Style.FadeColor = System.Drawing.Color.Teal;
			// A new Font object is built here for the header title, as it is again for each of the
			// two key fields below.
			header1_.Style.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			header1_.TabIndex = 1;
			header1_.Text = "Customers";
			header1_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			EditBox editBoxCompanyName_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompanyName", designerHost, referenceService)) as EditBox;
			editBoxCompanyName_.Description = null;
			editBoxCompanyName_.HintText = "";
			editBoxCompanyName_.Location = new System.Drawing.Point(180, 20);
			editBoxCompanyName_.Name = "editBoxCompanyName";
			editBoxCompanyName_.Size = new System.Drawing.Size(252, 20);
			// Only the two inner-panel fields set StickyLabel.Alignment to TopLeft. Their captions
			// start at y 2 with the field's own x and width, whereas outer-panel captions extend
			// to the left of their fields.
			editBoxCompanyName_.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCompanyName_.StickyLabel.LabelControl = label1_;
			// The NavajoWhite background, DarkOrange border and explicit 8.25-point font set the
			// two key fields apart from the plain fields in the outer panel.
			editBoxCompanyName_.Style.BackColor = System.Drawing.Color.NavajoWhite;
			editBoxCompanyName_.Style.BorderColor = System.Drawing.Color.DarkOrange;
			editBoxCompanyName_.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCompanyName_.TabIndex = 1;

			EditBox editBoxCustomerID_ = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCustomerID", designerHost, referenceService)) as EditBox;
			editBoxCustomerID_.Description = null;
			editBoxCustomerID_.HintText = "";
			editBoxCustomerID_.Location = new System.Drawing.Point(12, 20);
			editBoxCustomerID_.Name = "editBoxCustomerID";
			editBoxCustomerID_.Size = new System.Drawing.Size(160, 20);
			editBoxCustomerID_.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCustomerID_.StickyLabel.LabelControl = labelCustomerID_;
			editBoxCustomerID_.Style.BackColor = System.Drawing.Color.NavajoWhite;
			editBoxCustomerID_.Style.BorderColor = System.Drawing.Color.DarkOrange;
			editBoxCustomerID_.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// This TabIndex is relative to containerPanel2, so the customer ID (0) comes before
			// the company name (1) within the inner panel.
			editBoxCustomerID_.TabIndex = 0;

			ContainerPanel containerPanel2_ = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			// All four ContainerPanelBorder flags are OR'ed together and cast back to the enum,
			// giving a border on every side.
			containerPanel2_.Border = ((ContainerPanelBorder)(((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) 
				| ContainerPanelBorder.Top) 
				| ContainerPanelBorder.Bottom))));
			// The two key fields and their orange captions are added to the inner panel rather
			// than the outer one. Their coordinates are therefore relative to the inner panel's
			// top-left corner.
			containerPanel2_.Controls.Add(editBoxCompanyName_);
			containerPanel2_.Controls.Add(editBoxCustomerID_);
			containerPanel2_.Controls.Add(labelCustomerID_);
			containerPanel2_.Controls.Add(label1_);
			// At y 24 the inner panel sits directly under the 24-pixel header. With height 52 it
			// ends at y 76, leaving 8 pixels before the first outer row at y 84.
			containerPanel2_.Location = new System.Drawing.Point(0, 24);
			containerPanel2_.Name = "containerPanel2";
			containerPanel2_.Size = new System.Drawing.Size(444, 52);
			containerPanel2_.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(239)), ((System.Byte)(220)));
			// TabIndex 40 is higher than any outer-panel field (0 to 8), so the inner panel comes
			// after them in its parent's tab order.
			containerPanel2_.TabIndex = 40;

			ContainerPanel containerPanel1_ = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			containerPanel1_.Border = ((ContainerPanelBorder)(((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) 
				| ContainerPanelBorder.Top) 
				| ContainerPanelBorder.Bottom))));
			// Every control created above ends up in exactly one of the two panels. The inner
			// panel itself is added as the last child of the outer panel.
			containerPanel1_.Controls.Add(editBoxAddress_);
			containerPanel1_.Controls.Add(editBoxPhone_);
			containerPanel1_.Controls.Add(comboBox1_);
			containerPanel1_.Controls.Add(editBox1_);
			containerPanel1_.Controls.Add(editBoxContactName_);
			containerPanel1_.Controls.Add(editBoxTitle_);
			containerPanel1_.Controls.Add(editBoxCity_);
			containerPanel1_.Controls.Add(editBoxFax_);
			containerPanel1_.Controls.Add(editBoxPostalCode_);
			containerPanel1_.Controls.Add(labelAddress_);
			containerPanel1_.Controls.Add(labelPhone_);
			containerPanel1_.Controls.Add(labelPostalCode_);
			containerPanel1_.Controls.Add(labelCity_);
			containerPanel1_.Controls.Add(labelContactName_);
			containerPanel1_.Controls.Add(labelFax_);
			containerPanel1_.Controls.Add(labelRegion_);
			containerPanel1_.Controls.Add(labelTitle_);
			containerPanel1_.Controls.Add(header1_);
			containerPanel1_.Controls.Add(labelCountry_);
			containerPanel1_.Controls.Add(containerPanel2_);
			// The bottom row ends at y 192 + 20 = 212, leaving 12 pixels of the 224-pixel height
			// below it.
			containerPanel1_.Location = new System.Drawing.Point(12, 12);
			containerPanel1_.Name = "containerPanel1";
			containerPanel1_.Size = new System.Drawing.Size(444, 224);
			// The outer panel sets only a FadeColor on its Style, with no BackColor.
			containerPanel1_.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(181)), ((System.Byte)(159)));
			containerPanel1_.TabIndex = 0;
			
			// Dock and Anchor are applied after both panels hold their children and have their
			// final sizes. Docked to the top, the header keeps spanning the panel's width. The
			// inner panel has 0 pixels to its left and 444 - 0 - 444 = 0 to its right, so with
			// Top, Left and Right anchoring it widens with the outer panel and keeps its 52-pixel
			// height.
			header1_.Dock = System.Windows.Forms.DockStyle.Top;
			containerPanel2_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));

			// Only the outer panel is returned. Every control was already created through the
			// designer host, and the caller is left to place this root on a form.
			return containerPanel1_;
		}
	}
}
