/*
 * Builds a ready-made customer entry layout inside a forms designer. Every label, edit box, combo
 * box, header and panel is created through the designer host and given fixed geometry and colours,
 * then nested into one outer panel that is returned. Labels are built first, because each edit box
 * and the combo box links to one of them through StickyLabel.LabelControl. The two panels come
 * last, since they take in the controls already built, and the small top panel becomes a child of
 * the outer one. Anchor and Dock are applied only after this tree is complete.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

#endregion

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	#region FormTemplateFactoryNorthwind

	/// <summary>
	/// These two attributes keep this static helper class out of the toolbox and hide it from
	/// designer surfaces.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Needs a live designer host, since every control comes from designerHost.CreateComponent,
		/// which also adds it to the host's container so it shows in the designer; a null host
		/// fails on the first call. The reference service is used only when building names. Returns
		/// containerPanel1 holding the whole tree, and nothing here adds that panel to a form, so
		/// the caller must parent it.
		/// </summary>
		public static Control CreateCustomers3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			#region Init Labels
			// Each control is built in its own brace block around a temp variable and then copied
			// out, so temp names like tempLab can repeat without clashing. The name handed to
			// CreateComponent comes from GenerateNewName with a base string, while Name is then
			// set to that same base string.
			Label labelCountry;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				// Right column label: x 232 plus width 192 ends at 424, the same right edge as its
				// edit box (292 + 132), so this label rectangle lies behind the whole box.
				tempLab.Location = new System.Drawing.Point(232, 168);
				tempLab.Name = "labelCountry";
				tempLab.Size = new System.Drawing.Size(192, 20);
				// Lower-area labels all share this style back colour, and the lower edit boxes
				// reuse the same triple as their border colour.
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				// Labels carry TabIndex values but have TabStop false, so keyboard focus skips
				// them and only the edit boxes and combo box take part in tab order.
				tempLab.TabIndex = 30;
				tempLab.TabStop = false;
				tempLab.Text = "Country:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelCountry = tempLab;
			}

			Label labelTitle;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService ));;
				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				// Lower rows step by 24 px at 84, 108, 144, 168 and 192, leaving 4 px between 20
				// px rows; Address at 108 is 32 high, so it takes the gap up to 140. Title shares
				// row 84 with Contact Name.
				tempLab.Location = new System.Drawing.Point(232, 84);
				tempLab.Name = "labelTitle";
				tempLab.Size = new System.Drawing.Size(192, 20);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 22;
				tempLab.TabStop = false;
				tempLab.Text = "Title:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelTitle = tempLab;
			}

			Label labelRegion;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				tempLab.Location = new System.Drawing.Point(232, 144);
				tempLab.Name = "labelRegion";
				tempLab.Size = new System.Drawing.Size(192, 20);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 29;
				tempLab.TabStop = false;
				tempLab.Text = "Region:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelRegion = tempLab;
			}

			Label labelFax;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFax", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				tempLab.Location = new System.Drawing.Point(232, 192);
				tempLab.Name = "labelFax";
				tempLab.Size = new System.Drawing.Size(192, 20);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 36;
				tempLab.TabStop = false;
				tempLab.Text = "Fax:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelFax = tempLab;
			}

			Label labelContactName;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelContactName", designerHost, referenceService ));;
				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				// Left column labels start at x 8 and are 214 wide, ending at 222, where their
				// edit boxes (x 88, width 134) also end.
				tempLab.Location = new System.Drawing.Point(8, 84);
				tempLab.Name = "labelContactName";
				tempLab.Size = new System.Drawing.Size(214, 20);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 2;
				tempLab.TabStop = false;
				tempLab.Text = "Contact Name:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelContactName = tempLab;
			}

			Label labelCity;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService ));;
				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				tempLab.Location = new System.Drawing.Point(8, 144);
				tempLab.Name = "labelCity";
				tempLab.Size = new System.Drawing.Size(214, 20);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 26;
				tempLab.TabStop = false;
				tempLab.Text = "City:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelCity = tempLab;
			}

			Label labelPostalCode;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				tempLab.Location = new System.Drawing.Point(8, 168);
				tempLab.Name = "labelPostalCode";
				tempLab.Size = new System.Drawing.Size(214, 20);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 27;
				tempLab.TabStop = false;
				tempLab.Text = "Postal Code:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelPostalCode = tempLab;
			}

			Label labelPhone;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPhone", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				tempLab.Location = new System.Drawing.Point(8, 192);
				tempLab.Name = "labelPhone";
				tempLab.Size = new System.Drawing.Size(214, 20);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 34;
				tempLab.TabStop = false;
				tempLab.Text = "Phone:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				labelPhone = tempLab;
			}

			Label labelAddress;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				tempLab.Location = new System.Drawing.Point(8, 108);
				tempLab.Name = "labelAddress";
				// Address spans both columns: 8 + 416 = 424, matching editBoxAddress at 88 + 336,
				// and it is 32 high to fit the multiline box.
				tempLab.Size = new System.Drawing.Size(416, 32);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 25;
				tempLab.TabStop = false;
				tempLab.Text = "Address:";
				tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft
;
				labelAddress = tempLab;
			}

			Label labelCustomerID;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCustomerID", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				// Top-area labels start at y 10 and are 37 high, so each reaches 47 and lies
				// behind its 20 px box placed at y 28. These two set no TextAlign and keep the
				// control's default.
				tempLab.Location = new System.Drawing.Point(8, 10);
				tempLab.Name = "labelCustomerID";
				tempLab.Size = new System.Drawing.Size(160, 37);
				// The top area uses this second colour, and the top edit boxes repeat it as their
				// border colour.
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(130)), ((System.Byte)(77)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 3;
				tempLab.TabStop = false;
				tempLab.Text = "Customer ID:";

				labelCustomerID = tempLab;
			}
			Label labelCompanyName;
			{
				Label tempLab = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompanyName", designerHost, referenceService ));;

				tempLab.BackColor = System.Drawing.Color.Transparent;
				tempLab.ForeColor = System.Drawing.Color.White;
				// 176 = 8 + 160 + 8, so the company column starts 8 px after the Customer ID
				// column, and 176 + 248 = 424 keeps the common right edge.
				tempLab.Location = new System.Drawing.Point(176, 10);
				tempLab.Name = "labelCompanyName";
				tempLab.Size = new System.Drawing.Size(248, 37);
				tempLab.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(130)), ((System.Byte)(77)));
				tempLab.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempLab.Style.ForeColor = System.Drawing.Color.White;
				tempLab.Style.Shape = Shape.RoundedLeft;
				tempLab.TabIndex = 5;
				tempLab.TabStop = false;
				tempLab.Text = "Company Name:";

				labelCompanyName = tempLab;
			}
			#endregion

			#region Init EditBoxes
			// Edit boxes come after all labels because each stores a label variable in
			// StickyLabel.LabelControl. Moving a box above its label would read an unassigned
			// local, which C# rejects at compile time.
			EditBox editBoxFax;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFax", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(292, 192);
				tempEdi.Name = "editBoxFax";
				tempEdi.Size = new System.Drawing.Size(132, 20);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelFax;
				// With AutoSize off, the sticky label gets a fixed size of 60, the same as the
				// distance from the label's x 232 to this box's x 292.
				tempEdi.StickyLabel.Size = 60;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				// Border colour repeats the lower labels' style back colour.
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				// Tab order inside containerPanel1 runs Contact Name 0, Title 1, Address 2, City
				// 3, Postal Code 4, Phone 5, Region 6, the country combo 7 and Fax 8, which is not
				// the order in which they are created.
				tempEdi.TabIndex = 8;
				editBoxFax = tempEdi;
			}

			ComboBox comboBox1;
			{
				// The combo box fills the Country row and links to labelCountry, but unlike the
				// edit boxes it gets no HintText and no Style.Font.
				ComboBox tempCom = (ComboBox) designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService ));;

				tempCom.Description = null;
				tempCom.Location = new System.Drawing.Point(292, 168);
				tempCom.Name = "comboBox1";
				tempCom.Size = new System.Drawing.Size(132, 20);
				tempCom.StickyLabel.AutoSize = false;
				tempCom.StickyLabel.LabelControl = labelCountry;
				tempCom.StickyLabel.Size = 60;
				tempCom.Style.BackColor = System.Drawing.Color.LightCyan;
				tempCom.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempCom.Style.Theme = Theme.Lime;
				tempCom.TabIndex = 7;
				comboBox1 = tempCom;
			}

			EditBox editBoxRegion;
			{
				// This box is registered under the base name editBox1 and given Name editBox1,
				// while its local variable and linked label are for Region.
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(292, 144);
				tempEdi.Name = "editBox1";
				tempEdi.Size = new System.Drawing.Size(132, 20);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelRegion;
				tempEdi.StickyLabel.Size = 60;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 6;
				editBoxRegion = tempEdi;
			}

			EditBox editBoxTitle;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(292, 84);
				tempEdi.Name = "editBoxTitle";
				tempEdi.Size = new System.Drawing.Size(132, 20);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelTitle;
				tempEdi.StickyLabel.Size = 60;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 1;
				editBoxTitle = tempEdi;
			}

			EditBox editBoxAddress;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(88, 108);
				// Multiline lets the 32 px high box hold more than one line, matching the taller
				// Address label.
				tempEdi.Multiline = true;
				tempEdi.Name = "editBoxAddress";
				tempEdi.Size = new System.Drawing.Size(336, 32);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelAddress;
				// Left column boxes use a sticky label size of 80, the distance from label x 8 to
				// box x 88.
				tempEdi.StickyLabel.Size = 80;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 2;
				editBoxAddress = tempEdi;
			}

			EditBox editBoxContactName;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxContactName", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(88, 84);
				tempEdi.Name = "editBoxContactName";
				tempEdi.Size = new System.Drawing.Size(134, 20);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelContactName;
				tempEdi.StickyLabel.Size = 80;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				tempEdi.Style.BorderColor = System.Drawing.Color.DodgerBlue;
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 0;
				editBoxContactName = tempEdi;
			}

			EditBox editBoxPostalCode;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(88, 168);
				tempEdi.Name = "editBoxPostalCode";
				tempEdi.Size = new System.Drawing.Size(134, 20);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelPostalCode;
				tempEdi.StickyLabel.Size = 80;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 4;
				editBoxPostalCode = tempEdi;
			}

			EditBox editBoxCity;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(88, 144);
				tempEdi.Name = "editBoxCity";
				tempEdi.Size = new System.Drawing.Size(134, 20);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelCity;
				tempEdi.StickyLabel.Size = 80;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 3;
				editBoxCity = tempEdi;
			}

			EditBox editBoxPhone;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(88, 192);
				tempEdi.Name = "editBoxPhone";
				tempEdi.Size = new System.Drawing.Size(134, 20);
				tempEdi.StickyLabel.AutoSize = false;
				tempEdi.StickyLabel.LabelControl = labelPhone;
				tempEdi.StickyLabel.Size = 80;
				tempEdi.Style.BackColor = System.Drawing.Color.LightCyan;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(163)), ((System.Byte)(255)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 5;
				editBoxPhone = tempEdi;
			}

			EditBox editBoxCompanyName;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompanyName", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(176, 28);
				tempEdi.Name = "editBoxCompanyName";
				tempEdi.Size = new System.Drawing.Size(248, 20);
				// Top-area boxes leave StickyLabel.AutoSize and Size unset and align the sticky
				// label TopLeft, which fits the labels placed above and behind them.
				tempEdi.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
				tempEdi.StickyLabel.LabelControl = labelCompanyName;
				// A different back and border colour set marks the two top fields apart from the
				// lower ones.
				tempEdi.Style.BackColor = System.Drawing.Color.PapayaWhip;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(130)), ((System.Byte)(77)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				// TabIndex 0 and 1 in the top area are counted among containerPanel2's children,
				// not alongside the lower boxes, since Windows Forms keeps tab order per parent.
				tempEdi.TabIndex = 1;
				editBoxCompanyName = tempEdi;
			}

			EditBox editBoxCustomerID;
			{
				EditBox tempEdi = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCustomerID", designerHost, referenceService ));;

				tempEdi.Description = null;
				tempEdi.HintText = "";
				tempEdi.Location = new System.Drawing.Point(8, 28);
				tempEdi.Name = "editBoxCustomerID";
				tempEdi.Size = new System.Drawing.Size(160, 20);
				tempEdi.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
				tempEdi.StickyLabel.LabelControl = labelCustomerID;
				tempEdi.Style.BackColor = System.Drawing.Color.PapayaWhip;
				tempEdi.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(130)), ((System.Byte)(77)));
				tempEdi.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				tempEdi.Style.Theme = Theme.Lime;
				tempEdi.TabIndex = 0;
				editBoxCustomerID = tempEdi;
			}
			#endregion

			#region Other Controls
			Header header1;
			{
				Header tempHead = (Header) designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService ));;

				tempHead.BackColor = System.Drawing.Color.Transparent;
				tempHead.Image = null;
				tempHead.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
				tempHead.Location = new System.Drawing.Point(0, 0);
				tempHead.Name = "header1";
				// The header is 432 wide, the full width of both panels, and 20 high, which is why
				// containerPanel2 starts at y 20.
				tempHead.Size = new System.Drawing.Size(432, 20);
				tempHead.Style.BackColor = System.Drawing.Color.DodgerBlue;
				tempHead.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
				tempHead.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
				tempHead.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
				tempHead.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
				tempHead.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
				tempHead.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
				tempHead.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
				tempHead.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
				tempHead.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(118)), ((System.Byte)(206)));
				tempHead.Style.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				tempHead.TabIndex = 1;
				tempHead.Text = "Customers";
				tempHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

				header1 = tempHead;
			}

			ContainerPanel containerPanel2;
			{
				// containerPanel2 must exist before containerPanel1, because the outer panel adds
				// it as a child.
				ContainerPanel tempCon = (ContainerPanel) designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService ));;

				// Borders are requested on all four sides by OR-ing the ContainerPanelBorder
				// flags.
				tempCon.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
				// Controls added earlier sit in front in Windows Forms z-order. Adding the boxes
				// before the labels keeps each box above the label rectangle that lies behind it.
				tempCon.Controls.Add(editBoxCustomerID);
				tempCon.Controls.Add(editBoxCompanyName);
				tempCon.Controls.Add(labelCompanyName);
				tempCon.Controls.Add(labelCustomerID);
				// At (0, 20) with height 56 this panel ends at y 76, 8 px above the first lower
				// row at 84, and its width of 432 matches its parent.
				tempCon.Location = new System.Drawing.Point(0, 20);
				tempCon.Name = "containerPanel2";
				tempCon.Size = new System.Drawing.Size(432, 56);
				tempCon.Style.BackColor = System.Drawing.Color.Moccasin;
				tempCon.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
				tempCon.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(183)), ((System.Byte)(208)), ((System.Byte)(248)));
				tempCon.TabIndex = 4;

				containerPanel2 = tempCon;
			}
			#endregion

			// containerPanel1
			ContainerPanel containerPanel1;
			{
				// The outer panel is the single root of the layout and the only control returned.
				ContainerPanel tempCon = (ContainerPanel) designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService ));;

				tempCon.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
				// The same rule as in the top panel applies: inputs go first so they stay in front
				// of the labels. Adding containerPanel2 and header1 here makes them children of
				// this panel.
				tempCon.Controls.Add(comboBox1);
				tempCon.Controls.Add(editBoxTitle);
				tempCon.Controls.Add(editBoxRegion);
				tempCon.Controls.Add(editBoxFax);
				tempCon.Controls.Add(editBoxContactName);
				tempCon.Controls.Add(editBoxCity);
				tempCon.Controls.Add(editBoxPostalCode);
				tempCon.Controls.Add(editBoxPhone);
				tempCon.Controls.Add(editBoxAddress);
				tempCon.Controls.Add(labelAddress);
				tempCon.Controls.Add(labelPhone);
				tempCon.Controls.Add(labelPostalCode);
				tempCon.Controls.Add(labelCity);
				tempCon.Controls.Add(labelContactName);
				tempCon.Controls.Add(labelFax);
				tempCon.Controls.Add(labelRegion);
				tempCon.Controls.Add(labelTitle);
				tempCon.Controls.Add(containerPanel2);
				tempCon.Controls.Add(header1);
				tempCon.Controls.Add(labelCountry);
				// Position 8, 12 is relative to whatever control the caller adds this panel to.
				// Height 224 leaves 12 px under the last row, which ends at 192 + 20 = 212.
				tempCon.Location = new System.Drawing.Point(8, 12);
				tempCon.Name = "containerPanel1";
				tempCon.Size = new System.Drawing.Size(432, 224);
				tempCon.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(226)), ((System.Byte)(255)));
				tempCon.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(181)), ((System.Byte)(159)));
				tempCon.TabIndex = 1;

				containerPanel1 = tempCon;
			}

			// Set all the resize styles
			containerPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Dock and Anchor are set after all parenting, so they act relative to
			// containerPanel1. The header stays along its top, and the top panel stretches in
			// width with it while keeping its distance from the top.
			header1.Dock = DockStyle.Top;

			// Every other control is reachable through this panel's Controls collection and is
			// already in the designer's container, so returning the root is enough.
			return containerPanel1;
		}
	}
	#endregion
}
