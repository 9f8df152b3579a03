/*
 * Builds a Customers data-entry layout at design time and returns its outermost panel. Every
 * label, edit box, combo box, header and panel is created through the designer host under a
 * generated name, then placed and styled. The labels are built first because each edit box and the
 * combo box name one of them as its sticky label. The top row (customer ID and company name) goes
 * into an inner panel. That panel, the header, and the remaining fields and labels all go into the
 * outer panel that the caller receives.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Common;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Controls.FormManagerInternal 
{
    internal partial class FormTemplateFactoryNorthwind
    {
		/// <summary>
		/// Each control is made with designerHost.CreateComponent, passing a name from
		/// FormTemplateFactory.GenerateNewName, which gets a base name plus the host and reference
		/// service. A designer container must not hold two components under one name, so names come
		/// from that helper rather than being fixed strings.
		/// </summary>
		public static Control CreateCustomers3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// All locals are assigned exactly once below; labels first, then inputs, then the
			// header and the two panels that hold them.
			Label label13;
			Label label1;
			Label label2;
			Label label3;
			Label label4;
			Label label5;
			Label label6;
			Label label7;
			Label label8;
			Label label10;
			Label label11;
			EditBox editBox1;
			ComboBox comboBox1;
			EditBox editBox4;
			EditBox editBox5;
			EditBox editBox6;
			EditBox editBox7;
			EditBox editBox8;
			EditBox editBox9;
			EditBox editBox10;
			EditBox editBox11;
			EditBox editBox12;
			Header header1;
			ContainerPanel containerPanel1;
			ContainerPanel containerPanel2;

			// label13
			label13 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService));
			// The control's own BackColor is transparent, while the chamfered shape is painted
			// with the separate Style.BackColor, Style.ForeColor and Style.Shape values that
			// follow.
			label13.BackColor = Color.Transparent;
			label13.ForeColor = Color.White;
			// Right-hand column labels start at x=232, left-hand ones at x=8. Rows sit at y=84,
			// 108, 144, 168 and 192. The gap from 108 to 144 is 36 rather than 24 because the
			// address row is 32 tall: 108+32=140, plus a 4-pixel gap, gives 144.
			label13.Location = new Point(232, 168);
			// Name is given the literal base name that was passed to GenerateNewName, not that
			// method's return value.
			label13.Name = "labelCountry";
			label13.Size = new Size(192, 20);
            label13.Style.BackColor = Color.FromArgb(65, 163, 255);
            label13.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label13.Style.ForeColor = Color.White;
            label13.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			// Labels have TabStop off, so keyboard focus skips them; their TabIndex only orders
			// them among siblings in the same panel.
			label13.TabIndex = 30;
			label13.TabStop = false;
			label13.Text = "Country:";
			label13.TextAlign = ContentAlignment.MiddleLeft;

			// label1
			label1 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService));
			label1.BackColor = Color.Transparent;
			label1.ForeColor = Color.White;
			// The 192-wide label spans x=232 to 424, the same right edge as the Title edit box
			// (292+132=424). The edit box covers the label's right part and leaves a 60-pixel
			// strip, 292-232, showing the caption.
			label1.Location = new Point(232, 84);
			label1.Name = "labelTitle";
			label1.Size = new Size(192, 20);
            label1.Style.BackColor = Color.FromArgb(65, 163, 255);
            label1.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label1.Style.ForeColor = Color.White;
            label1.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label1.TabIndex = 22;
			label1.TabStop = false;
			label1.Text = "Title:";
			label1.TextAlign = ContentAlignment.MiddleLeft;

			// label2
			label2 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService));
			label2.BackColor = Color.Transparent;
			label2.ForeColor = Color.White;
			label2.Location = new Point(232, 144);
			label2.Name = "labelRegion";
			label2.Size = new Size(192, 20);
            label2.Style.BackColor = Color.FromArgb(65, 163, 255);
            label2.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label2.Style.ForeColor = Color.White;
            label2.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label2.TabIndex = 29;
			label2.TabStop = false;
			label2.Text = "Region:";
			label2.TextAlign = ContentAlignment.MiddleLeft;

			// label3
			label3 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFax", designerHost, referenceService));
			label3.BackColor = Color.Transparent;
			label3.ForeColor = Color.White;
			label3.Location = new Point(232, 192);
			label3.Name = "labelFax";
			label3.Size = new Size(192, 20);
            label3.Style.BackColor = Color.FromArgb(65, 163, 255);
            label3.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label3.Style.ForeColor = Color.White;
            label3.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label3.TabIndex = 36;
			label3.TabStop = false;
			label3.Text = "Fax:";
			label3.TextAlign = ContentAlignment.MiddleLeft;

			// label4
			label4 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelContactName", designerHost, referenceService));
			label4.BackColor = Color.Transparent;
			label4.ForeColor = Color.White;
			// Left-column labels are 214 wide, from x=8 to 222. Their edit boxes start at x=88 and
			// are 134 wide, so they also end at 222, leaving 80 pixels (88-8) of the label
			// visible.
			label4.Location = new Point(8, 84);
			label4.Name = "labelContactName";
			label4.Size = new Size(214, 20);
            label4.Style.BackColor = Color.FromArgb(65, 163, 255);
            label4.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label4.Style.ForeColor = Color.White;
            label4.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label4.TabIndex = 2;
			label4.TabStop = false;
			label4.Text = "Contact Name:";
			label4.TextAlign = ContentAlignment.MiddleLeft;

			// label5
			label5 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService));
			label5.BackColor = Color.Transparent;
			label5.ForeColor = Color.White;
			label5.Location = new Point(8, 144);
			label5.Name = "labelCity";
			label5.Size = new Size(214, 20);
            label5.Style.BackColor = Color.FromArgb(65, 163, 255);
            label5.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label5.Style.ForeColor = Color.White;
            label5.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label5.TabIndex = 26;
			label5.TabStop = false;
			label5.Text = "City:";
			label5.TextAlign = ContentAlignment.MiddleLeft;

			// label6
			label6 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService));
			label6.BackColor = Color.Transparent;
			label6.ForeColor = Color.White;
			label6.Location = new Point(8, 168);
			label6.Name = "labelPostalCode";
			label6.Size = new Size(214, 20);
            label6.Style.BackColor = Color.FromArgb(65, 163, 255);
            label6.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label6.Style.ForeColor = Color.White;
            label6.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label6.TabIndex = 27;
			label6.TabStop = false;
			label6.Text = "Postal Code:";
			label6.TextAlign = ContentAlignment.MiddleLeft;

			// label7
			label7 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPhone", designerHost, referenceService));
			label7.BackColor = Color.Transparent;
			label7.ForeColor = Color.White;
			label7.Location = new Point(8, 192);
			label7.Name = "labelPhone";
			label7.Size = new Size(214, 20);
            label7.Style.BackColor = Color.FromArgb(65, 163, 255);
            label7.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label7.Style.ForeColor = Color.White;
            label7.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label7.TabIndex = 34;
			label7.TabStop = false;
			label7.Text = "Phone:";
			label7.TextAlign = ContentAlignment.MiddleLeft;

			// label8
			label8 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService));
			label8.BackColor = Color.Transparent;
			label8.ForeColor = Color.White;
			label8.Location = new Point(8, 108);
			label8.Name = "labelAddress";
			// The address label spans the full inner width, 8 to 424, and is 32 tall to match the
			// multiline address box laid over it.
			label8.Size = new Size(416, 32);
            label8.Style.BackColor = Color.FromArgb(65, 163, 255);
            label8.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label8.Style.ForeColor = Color.White;
            label8.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label8.TabIndex = 25;
			label8.TabStop = false;
			label8.Text = "Address:";
			label8.TextAlign = ContentAlignment.MiddleLeft;

			// label10
			label10 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCustomerID", designerHost, referenceService));
			label10.BackColor = Color.Transparent;
			label10.ForeColor = Color.White;
			// The key-row labels are 37 tall, from y=10 to 47. Their edit boxes start at y=28, so
			// the caption shows in the top 18 pixels and the box covers the rest.
			label10.Location = new Point(8, 10);
			label10.Name = "labelCustomerID";
			label10.Size = new Size(160, 37);
            // The key row uses an orange scheme (210,130,77) with PapayaWhip edit boxes. The
            // address and contact block below uses the blue (65,163,255) with LightCyan boxes.
            label10.Style.BackColor = Color.FromArgb(210, 130, 77);
            label10.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label10.Style.ForeColor = Color.White;
            label10.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label10.TabIndex = 3;
			label10.TabStop = false;
			label10.Text = "Customer ID:";

			// label11
			label11 = (Label) designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompanyName", designerHost, referenceService));
			label11.BackColor = Color.Transparent;
			label11.ForeColor = Color.White;
			label11.Location = new Point(176, 10);
			label11.Name = "labelCompanyName";
			label11.Size = new Size(248, 37);
            label11.Style.BackColor = Color.FromArgb(210, 130, 77);
            label11.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            label11.Style.ForeColor = Color.White;
            label11.Style.Shape = ObriRex.EntrySet.Shape.Chamfered;
			label11.TabIndex = 5;
			label11.TabStop = false;
			label11.Text = "Company Name:";

			// editBox1
			editBox1 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFax", designerHost, referenceService));
			editBox1.Description = null;
			editBox1.HintText = "";
			// The Fax box at (292,192) lines up with label3 on the same row. Its right edge,
			// 292+132=424, matches the label's.
			editBox1.Location = new Point(292, 192);
			editBox1.Name = "editBoxFax";
			editBox1.Size = new Size(132, 20);
			editBox1.StickyLabel.AutoSize = false;
			editBox1.StickyLabel.LabelControl = label3;
			// With AutoSize off, the sticky label width is fixed at 60, which equals the visible
			// strip the box leaves on its label (292-232). Right-column inputs use 60 and
			// left-column inputs use 80, matching their offsets from their labels.
			editBox1.StickyLabel.Size = 60;
            editBox1.Style.BackColor = Color.LightCyan;
            editBox1.Style.BorderColor = Color.FromArgb(65, 163, 255);
            editBox1.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox1.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			// Tab order among the fields runs Contact Name 0, Title 1, Address 2, City 3, Postal
			// Code 4, Phone 5, Region 6, Country 7, Fax 8. Focus therefore crosses the top row,
			// takes the address, goes down the left column, then down the right.
			editBox1.TabIndex = 8;

			// comboBox1
			comboBox1 = (ComboBox) designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService));
			// The combo box takes the Country row. Unlike the edit boxes, it sets no HintText and
			// no Style.Font here.
			comboBox1.Description = null;
			comboBox1.Location = new Point(292, 168);
			comboBox1.Name = "comboBox1";
			comboBox1.Size = new Size(132, 20);
			comboBox1.StickyLabel.AutoSize = false;
			comboBox1.StickyLabel.LabelControl = label13;
			comboBox1.StickyLabel.Size = 60;
            comboBox1.Style.BackColor = Color.LightCyan;
            comboBox1.Style.BorderColor = Color.FromArgb(65, 163, 255);
            comboBox1.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			comboBox1.TabIndex = 7;

			// editBox4
			editBox4 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService));
			editBox4.Description = null;
			editBox4.HintText = "";
			editBox4.Location = new Point(292, 144);
			editBox4.Name = "editBox1";
			editBox4.Size = new Size(132, 20);
			editBox4.StickyLabel.AutoSize = false;
			editBox4.StickyLabel.LabelControl = label2;
			editBox4.StickyLabel.Size = 60;
            editBox4.Style.BackColor = Color.LightCyan;
            editBox4.Style.BorderColor = Color.FromArgb(65, 163, 255);
            editBox4.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox4.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox4.TabIndex = 6;

			// editBox5
			editBox5 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService));
			editBox5.Description = null;
			editBox5.HintText = "";
			editBox5.Location = new Point(292, 84);
			editBox5.Name = "editBoxTitle";
			editBox5.Size = new Size(132, 20);
			editBox5.StickyLabel.AutoSize = false;
			editBox5.StickyLabel.LabelControl = label1;
			editBox5.StickyLabel.Size = 60;
            editBox5.Style.BackColor = Color.LightCyan;
            editBox5.Style.BorderColor = Color.FromArgb(65, 163, 255);
            editBox5.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox5.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox5.TabIndex = 1;

			// editBox6
			editBox6 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService));
			editBox6.Description = null;
			editBox6.HintText = "";
			editBox6.Location = new Point(88, 108);
			// Multiline lets the address box use its 32-pixel height for more than one line. It is
			// the only input set this way.
			editBox6.Multiline = true;
			editBox6.Name = "editBoxAddress";
			editBox6.Size = new Size(336, 32);
			editBox6.StickyLabel.AutoSize = false;
			editBox6.StickyLabel.LabelControl = label8;
			// Left-column inputs use an 80-pixel sticky label, matching 88-8 between each box's x
			// and its label's x.
			editBox6.StickyLabel.Size = 80;
            editBox6.Style.BackColor = Color.LightCyan;
            editBox6.Style.BorderColor = Color.FromArgb(65, 163, 255);
            editBox6.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox6.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox6.TabIndex = 2;

			// editBox7
			editBox7 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxContactName", designerHost, referenceService));
			editBox7.Description = null;
			editBox7.HintText = "";
			editBox7.Location = new Point(88, 84);
			editBox7.Name = "editBoxContactName";
			editBox7.Size = new Size(134, 20);
			editBox7.StickyLabel.AutoSize = false;
			editBox7.StickyLabel.LabelControl = label4;
			editBox7.StickyLabel.Size = 80;
            editBox7.Style.BackColor = Color.LightCyan;
			editBox7.Style.BorderColor = Color.DodgerBlue;
            editBox7.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox7.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox7.TabIndex = 0;

			// editBox8
			editBox8 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService));
			editBox8.Description = null;
			editBox8.HintText = "";
			editBox8.Location = new Point(88, 168);
			editBox8.Name = "editBoxPostalCode";
			editBox8.Size = new Size(134, 20);
			editBox8.StickyLabel.AutoSize = false;
			editBox8.StickyLabel.LabelControl = label6;
			editBox8.StickyLabel.Size = 80;
            editBox8.Style.BackColor = Color.LightCyan;
            editBox8.Style.BorderColor = Color.FromArgb(65, 163, 255);
            editBox8.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox8.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox8.TabIndex = 4;

			// editBox9
			editBox9 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService));
			editBox9.Description = null;
			editBox9.HintText = "";
			editBox9.Location = new Point(88, 144);
			editBox9.Name = "editBoxCity";
			editBox9.Size = new Size(134, 20);
			editBox9.StickyLabel.AutoSize = false;
			editBox9.StickyLabel.LabelControl = label5;
			editBox9.StickyLabel.Size = 80;
            editBox9.Style.BackColor = Color.LightCyan;
            editBox9.Style.BorderColor = Color.FromArgb(65, 163, 255);
            editBox9.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox9.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox9.TabIndex = 3;

			// editBox10
			editBox10 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone", designerHost, referenceService));
			editBox10.Description = null;
			editBox10.HintText = "";
			editBox10.Location = new Point(88, 192);
			editBox10.Name = "editBoxPhone";
			editBox10.Size = new Size(134, 20);
			editBox10.StickyLabel.AutoSize = false;
			editBox10.StickyLabel.LabelControl = label7;
			editBox10.StickyLabel.Size = 80;
            editBox10.Style.BackColor = Color.LightCyan;
            editBox10.Style.BorderColor = Color.FromArgb(65, 163, 255);
            editBox10.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox10.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox10.TabIndex = 5;

			// editBox11
			editBox11 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompanyName", designerHost, referenceService));
			editBox11.Description = null;
			editBox11.HintText = "";
			// The company name box lies under the upper part of label11. Both start at x=176 and
			// are 248 wide, ending at 424 like the rows below.
			editBox11.Location = new Point(176, 28);
			editBox11.Name = "editBoxCompanyName";
			editBox11.Size = new Size(248, 20);
			// The key-row inputs set the sticky label alignment to TopLeft instead of a fixed
			// size, matching labels that sit above the box rather than to its left.
			editBox11.StickyLabel.Alignment = ContentAlignment.TopLeft;
			editBox11.StickyLabel.LabelControl = label11;
            editBox11.Style.BackColor = Color.PapayaWhip;
            editBox11.Style.BorderColor = Color.FromArgb(210, 130, 77);
            editBox11.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox11.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			editBox11.TabIndex = 1;

			// editBox12
			editBox12 = (EditBox) designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCustomerID", designerHost, referenceService));
			editBox12.Description = null;
			editBox12.HintText = "";
			editBox12.Location = new Point(8, 28);
			editBox12.Name = "editBoxCustomerID";
			editBox12.Size = new Size(160, 20);
			editBox12.StickyLabel.Alignment = ContentAlignment.TopLeft;
			editBox12.StickyLabel.LabelControl = label10;
            editBox12.Style.BackColor = Color.PapayaWhip;
            editBox12.Style.BorderColor = Color.FromArgb(210, 130, 77);
            editBox12.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
            editBox12.Style.Theme = ObriRex.EntrySet.Theme.Classic;
			// Customer ID gets TabIndex 0 and company name 1 inside the inner panel, so tabbing
			// into that panel lands on the ID first.
			editBox12.TabIndex = 0;

			// header1
			header1 = (Header) designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
			header1.BackColor = Color.Transparent;
			header1.Image = null;
			header1.ImageAlign = ContentAlignment.MiddleLeft;
			// The header is 432 wide and 20 tall at the origin, the same width as both panels.
			// Docking it to the top further down keeps it at that position.
			header1.Location = new Point(0, 0);
			header1.Name = "header1";
			header1.Size = new Size(432, 20);
            header1.Style.BackColor = Color.DodgerBlue;
            // Each of the header's four borders gets its own line and fade colour; the bottom and
            // right edges use the darker (21,104,182).
            header1.Style.BorderBottom.FadeColor = Color.FromArgb(21, 104, 182);
            header1.Style.BorderBottom.LineColor = Color.FromArgb(21, 104, 182);
            header1.Style.BorderLeft.FadeColor = Color.LightBlue;
            header1.Style.BorderLeft.LineColor = Color.FromArgb(74, 170, 232);
            header1.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            header1.Style.BorderRight.LineColor = Color.FromArgb(21, 104, 182);
            header1.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            header1.Style.BorderTop.LineColor = Color.FromArgb(74, 170, 232);
            header1.Style.FadeColor = Color.FromArgb(24, 118, 206);
            header1.Style.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
			header1.TabIndex = 1;
			// Header text is the visible form title; only this and the styling differ from other
			// header controls made the same way.
			header1.Text = "Customers";
			header1.TextAlign = ContentAlignment.MiddleLeft;

			// containerPanel2
			containerPanel2 = (ContainerPanel) designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService));
			// All four border flags are combined, so the inner panel draws a border on every side.
			containerPanel2.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Controls added first sit at the front of the z-order. Adding the two edit boxes
			// before label10 and label11 keeps the boxes drawn over the lower part of their taller
			// labels.
			containerPanel2.Controls.Add(editBox12);
			containerPanel2.Controls.Add(editBox11);
			containerPanel2.Controls.Add(label11);
			containerPanel2.Controls.Add(label10);
			// The inner panel starts at y=20, right below the 20-pixel header, and is 56 tall,
			// ending at 76. That leaves 8 pixels before the first field row at y=84.
			containerPanel2.Location = new Point(0, 20);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new Size(432, 56);
            containerPanel2.Style.BackColor = Color.Moccasin;
			containerPanel2.Style.BorderColor = Color.CornflowerBlue;
            containerPanel2.Style.FadeColor = Color.FromArgb(183, 208, 248);
			containerPanel2.TabIndex = 4;

			// containerPanel1
			containerPanel1 = (ContainerPanel) designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The combo box and every edit box are added before any label, for the same z-order
			// reason as the inner panel. Each input draws over the label it partly covers.
			containerPanel1.Controls.Add(comboBox1);
			containerPanel1.Controls.Add(editBox5);
			containerPanel1.Controls.Add(editBox4);
			containerPanel1.Controls.Add(editBox1);
			containerPanel1.Controls.Add(editBox7);
			containerPanel1.Controls.Add(editBox9);
			containerPanel1.Controls.Add(editBox8);
			containerPanel1.Controls.Add(editBox10);
			containerPanel1.Controls.Add(editBox6);
			containerPanel1.Controls.Add(label8);
			containerPanel1.Controls.Add(label7);
			containerPanel1.Controls.Add(label6);
			containerPanel1.Controls.Add(label5);
			containerPanel1.Controls.Add(label4);
			containerPanel1.Controls.Add(label3);
			containerPanel1.Controls.Add(label2);
			containerPanel1.Controls.Add(label1);
			// The inner panel becomes a child of the outer panel here, so its y=20 position is
			// measured inside the outer panel.
			containerPanel1.Controls.Add(containerPanel2);
			containerPanel1.Controls.Add(header1);
			// label13 is added last, placing it at the back of the z-order behind comboBox1, which
			// was added first and overlaps it.
			containerPanel1.Controls.Add(label13);
			// The outer panel sits at (8,12) in whatever receives it and is 224 tall. The lowest
			// row ends at 192+20=212, leaving 12 pixels below it.
			containerPanel1.Location = new Point(8, 12);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(432, 224);
            containerPanel1.Style.BackColor = Color.FromArgb(186, 226, 255);
            containerPanel1.Style.FadeColor = Color.FromArgb(198, 181, 159);
			containerPanel1.TabIndex = 1;
			// The inner panel is already at x=0 and as wide as its 432-pixel parent, so anchoring
			// left and right keeps both edge gaps at zero. It then stretches and shrinks with the
			// outer panel.
			containerPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Top docking pins the header across the outer panel's full width at y=0, matching the
			// inner panel placed directly beneath it.
			header1.Dock = DockStyle.Top;
			// Only the outer panel is returned. The header, the inner panel and every field and
			// label are reached through its Controls collection, and all of them were created
			// through the designer host.
			return containerPanel1;
		}
    }
}
