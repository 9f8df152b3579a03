/*
 * Builds a ready-made customer-entry layout inside a form designer and returns its outermost
 * panel. Every component is created through designerHost.CreateComponent, using a name that
 * FormTemplateFactory.GenerateNewName derives from a base name, the host and the reference
 * service. Eleven labels are made first, then ten edit boxes and one combo box. Each input is
 * bound to a label already created through StickyLabel.LabelControl, so the labels must exist
 * before the inputs. The two bordered panels and the header are assembled last, once all their
 * children exist. The inner panel is then nested into the outer one.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal partial class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Gives back only containerPanel1. Every other component is reached through that panel's
		/// Controls collection or, for containerPanel2's children, through the nested panel. The
		/// caller places the returned panel on a form or another container. Both service parameters
		/// are only passed on to GenerateNewName here, while designerHost also creates every
		/// component.
		/// </summary>
		public static System.Windows.Forms.Control CreateCustomers1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// The as cast yields null if the host returns some other type, and the first property
			// assignment below would then throw a NullReferenceException. The same pattern repeats
			// for every component in this method.
			Label label1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService)) as Label;
			// A transparent background lets the panel's own back or fade color show through the
			// caption area.
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.ForeColor = System.Drawing.Color.DarkOrange;
			label1.Location = new System.Drawing.Point(180, 2);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(252, 37);
			// The foreground color is set on both the control and its Style object to the same
			// value. This pattern repeats for every label below.
			label1.Style.ForeColor = System.Drawing.Color.DarkOrange;
			// Shape.Chamfered is applied to every label in this template.
			label1.Style.Shape = Shape.Chamfered;
			label1.TabIndex = 38;
			// Labels are taken out of the tab order, so keyboard focus moves only between the
			// inputs.
			label1.TabStop = false;
			label1.Text = "Company Name:";

			// Each grey field caption is placed so its right edge lines up with its input's right
			// edge. Here 265 + 167 = 432, which matches editBoxTitle at 296 + 136 = 432. The
			// caption therefore spans the area to the left of the box and also lies behind it.
			Label labelTitle = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as Label;
			labelTitle.BackColor = System.Drawing.Color.Transparent;
			labelTitle.ForeColor = System.Drawing.Color.DimGray;
			labelTitle.Location = new System.Drawing.Point(265, 84);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new System.Drawing.Size(167, 20);
			labelTitle.Style.ForeColor = System.Drawing.Color.DimGray;
			labelTitle.Style.Shape = Shape.Chamfered;
			labelTitle.TabIndex = 22;
			labelTitle.TabStop = false;
			labelTitle.Text = "Title:";
			// MiddleLeft keeps the caption text at the left end of the label. On the right, the
			// edit box covers the label.
			labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelContactName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelContactName", designerHost, referenceService)) as Label;
			labelContactName.BackColor = System.Drawing.Color.Transparent;
			labelContactName.ForeColor = System.Drawing.Color.DimGray;
			labelContactName.Location = new System.Drawing.Point(9, 84);
			labelContactName.Name = "labelContactName";
			labelContactName.Size = new System.Drawing.Size(223, 20);
			labelContactName.Style.ForeColor = System.Drawing.Color.DimGray;
			labelContactName.Style.Shape = Shape.Chamfered;
			// The TabIndex values given to labels have no keyboard effect, because TabStop is
			// false on each of them.
			labelContactName.TabIndex = 2;
			labelContactName.TabStop = false;
			labelContactName.Text = "Contact Name:";
			labelContactName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelRegion = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as Label;
			labelRegion.BackColor = System.Drawing.Color.Transparent;
			labelRegion.ForeColor = System.Drawing.Color.DimGray;
			labelRegion.Location = new System.Drawing.Point(251, 144);
			labelRegion.Name = "labelRegion";
			labelRegion.Size = new System.Drawing.Size(181, 20);
			labelRegion.Style.ForeColor = System.Drawing.Color.DimGray;
			labelRegion.Style.Shape = Shape.Chamfered;
			labelRegion.TabIndex = 29;
			labelRegion.TabStop = false;
			labelRegion.Text = "Region:";
			labelRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelPhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPhone", designerHost, referenceService)) as Label;
			labelPhone.BackColor = System.Drawing.Color.Transparent;
			labelPhone.ForeColor = System.Drawing.Color.DimGray;
			labelPhone.Location = new System.Drawing.Point(46, 192);
			labelPhone.Name = "labelPhone";
			labelPhone.Size = new System.Drawing.Size(186, 20);
			labelPhone.Style.ForeColor = System.Drawing.Color.DimGray;
			labelPhone.Style.Shape = Shape.Chamfered;
			labelPhone.TabIndex = 34;
			labelPhone.TabStop = false;
			labelPhone.Text = "Phone:";
			labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Location = new System.Drawing.Point(60, 144);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(172, 20);
			labelCity.Style.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Style.Shape = Shape.Chamfered;
			labelCity.TabIndex = 26;
			labelCity.TabStop = false;
			labelCity.Text = "City:";
			labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Location = new System.Drawing.Point(20, 168);
			labelPostalCode.Name = "labelPostalCode";
			labelPostalCode.Size = new System.Drawing.Size(212, 20);
			labelPostalCode.Style.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Style.Shape = Shape.Chamfered;
			labelPostalCode.TabIndex = 27;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code:";
			labelPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelCustomerID = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCustomerID", designerHost, referenceService)) as Label;
			labelCustomerID.BackColor = System.Drawing.Color.Transparent;
			labelCustomerID.ForeColor = System.Drawing.Color.DarkOrange;
			// The orange Customer ID and Company Name captions are 37 pixels tall and start at y =
			// 2. They reach down behind their edit boxes, which start at y = 20.
			labelCustomerID.Location = new System.Drawing.Point(12, 2);
			labelCustomerID.Name = "labelCustomerID";
			labelCustomerID.Size = new System.Drawing.Size(160, 37);
			labelCustomerID.Style.ForeColor = System.Drawing.Color.DarkOrange;
			labelCustomerID.Style.Shape = Shape.Chamfered;
			labelCustomerID.TabIndex = 3;
			labelCustomerID.TabStop = false;
			labelCustomerID.Text = "Customer ID:";

			Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
			labelCountry.BackColor = System.Drawing.Color.Transparent;
			labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Location = new System.Drawing.Point(249, 168);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new System.Drawing.Size(183, 20);
			labelCountry.Style.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Style.Shape = Shape.Chamfered;
			labelCountry.TabIndex = 30;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country:";
			labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as Label;
			labelAddress.BackColor = System.Drawing.Color.Transparent;
			labelAddress.ForeColor = System.Drawing.Color.DimGray;
			labelAddress.Location = new System.Drawing.Point(39, 108);
			labelAddress.Name = "labelAddress";
			// The Address caption is 32 pixels tall to match the multiline address box at the same
			// y of 108.
			labelAddress.Size = new System.Drawing.Size(393, 32);
			labelAddress.Style.ForeColor = System.Drawing.Color.DimGray;
			labelAddress.Style.Shape = Shape.Chamfered;
			labelAddress.TabIndex = 25;
			labelAddress.TabStop = false;
			labelAddress.Text = "Address:";
			labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			Label labelFax = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFax", designerHost, referenceService)) as Label;
			labelFax.BackColor = System.Drawing.Color.Transparent;
			labelFax.ForeColor = System.Drawing.Color.DimGray;
			labelFax.Location = new System.Drawing.Point(268, 192);
			labelFax.Name = "labelFax";
			labelFax.Size = new System.Drawing.Size(164, 20);
			labelFax.Style.ForeColor = System.Drawing.Color.DimGray;
			labelFax.Style.Shape = Shape.Chamfered;
			labelFax.TabIndex = 36;
			labelFax.TabStop = false;
			labelFax.Text = "Fax:";
			labelFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// The two key fields in the top band share a look: NavajoWhite background, DarkOrange
			// border, the same 8.25-point font, and a sticky label aligned TopLeft. The grey
			// fields in the lower panel set none of these.
			EditBox editBoxCompanyName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompanyName", designerHost, referenceService)) as EditBox;
			editBoxCompanyName.Description = null;
			editBoxCompanyName.HintText = "";
			editBoxCompanyName.Location = new System.Drawing.Point(180, 20);
			editBoxCompanyName.Name = "editBoxCompanyName";
			editBoxCompanyName.Size = new System.Drawing.Size(252, 20);
			// TopLeft alignment puts the caption text above the input, in the upper part of the
			// 37-pixel label.
			editBoxCompanyName.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			// This binds label1 as the input's caption, so label1 must already exist at this
			// point.
			editBoxCompanyName.StickyLabel.LabelControl = label1;
			editBoxCompanyName.Style.BackColor = System.Drawing.Color.NavajoWhite;
			editBoxCompanyName.Style.BorderColor = System.Drawing.Color.DarkOrange;
			// A new Font object is created on each call to this method.
			editBoxCompanyName.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCompanyName.TabIndex = 1;

			EditBox editBoxAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as EditBox;
			editBoxAddress.Description = null;
			editBoxAddress.HintText = "";
			editBoxAddress.Location = new System.Drawing.Point(88, 108);
			// Multiline lets the 32-pixel-high box show the address over more than one line.
			editBoxAddress.Multiline = true;
			editBoxAddress.Name = "editBoxAddress";
			editBoxAddress.Size = new System.Drawing.Size(344, 32);
			editBoxAddress.StickyLabel.LabelControl = labelAddress;
			editBoxAddress.StickyLabel.Size = 80;
			editBoxAddress.TabIndex = 2;

			// Country uses a combo box instead of an edit box. It is otherwise laid out like the
			// other right-column fields: x 296, width 136, sticky size 60.
			ComboBox comboBox1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService)) as ComboBox;
			comboBox1.Description = null;
			comboBox1.Location = new System.Drawing.Point(296, 168);
			comboBox1.Name = "comboBox1";
			comboBox1.Size = new System.Drawing.Size(136, 20);
			// This binds the combo box to labelCountry. Because 249 + 183 = 432 = 296 + 136, the
			// label's right edge matches the combo box's right edge.
			comboBox1.StickyLabel.LabelControl = labelCountry;
			comboBox1.StickyLabel.Size = 60;
			comboBox1.TabIndex = 7;

			EditBox editBoxPhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPhone", designerHost, referenceService)) as EditBox;
			editBoxPhone.Description = null;
			editBoxPhone.HintText = "";
			editBoxPhone.Location = new System.Drawing.Point(88, 192);
			editBoxPhone.Name = "editBoxPhone";
			editBoxPhone.Size = new System.Drawing.Size(144, 20);
			editBoxPhone.StickyLabel.LabelControl = labelPhone;
			editBoxPhone.StickyLabel.Size = 80;
			editBoxPhone.TabIndex = 5;

			EditBox editBoxTitle = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as EditBox;
			editBoxTitle.Description = null;
			editBoxTitle.HintText = "";
			editBoxTitle.Location = new System.Drawing.Point(296, 84);
			editBoxTitle.Name = "editBoxTitle";
			editBoxTitle.Size = new System.Drawing.Size(136, 20);
			editBoxTitle.StickyLabel.LabelControl = labelTitle;
			editBoxTitle.StickyLabel.Size = 60;
			editBoxTitle.TabIndex = 1;

			EditBox editBox1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox1", designerHost, referenceService)) as EditBox;
			editBox1.Description = null;
			editBox1.HintText = "";
			editBox1.Location = new System.Drawing.Point(296, 144);
			editBox1.Name = "editBox1";
			editBox1.Size = new System.Drawing.Size(136, 20);
			editBox1.StickyLabel.LabelControl = labelRegion;
			editBox1.StickyLabel.Size = 60;
			editBox1.TabIndex = 6;

			EditBox editBoxFax = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFax", designerHost, referenceService)) as EditBox;
			editBoxFax.Description = null;
			editBoxFax.HintText = "";
			editBoxFax.Location = new System.Drawing.Point(296, 192);
			editBoxFax.Name = "editBoxFax";
			editBoxFax.Size = new System.Drawing.Size(136, 20);
			editBoxFax.StickyLabel.LabelControl = labelFax;
			editBoxFax.StickyLabel.Size = 60;
			editBoxFax.TabIndex = 8;

			EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			editBoxCity.Location = new System.Drawing.Point(88, 144);
			editBoxCity.Name = "editBoxCity";
			editBoxCity.Size = new System.Drawing.Size(144, 20);
			editBoxCity.StickyLabel.LabelControl = labelCity;
			editBoxCity.StickyLabel.Size = 80;
			editBoxCity.TabIndex = 3;

			EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
			editBoxPostalCode.Description = null;
			editBoxPostalCode.HintText = "";
			editBoxPostalCode.Location = new System.Drawing.Point(88, 168);
			editBoxPostalCode.Name = "editBoxPostalCode";
			editBoxPostalCode.Size = new System.Drawing.Size(144, 20);
			editBoxPostalCode.StickyLabel.LabelControl = labelPostalCode;
			editBoxPostalCode.StickyLabel.Size = 80;
			editBoxPostalCode.TabIndex = 4;

			EditBox editBoxCustomerID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCustomerID", designerHost, referenceService)) as EditBox;
			editBoxCustomerID.Description = null;
			editBoxCustomerID.HintText = "";
			editBoxCustomerID.Location = new System.Drawing.Point(12, 20);
			editBoxCustomerID.Name = "editBoxCustomerID";
			editBoxCustomerID.Size = new System.Drawing.Size(160, 20);
			editBoxCustomerID.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
			editBoxCustomerID.StickyLabel.LabelControl = labelCustomerID;
			editBoxCustomerID.Style.BackColor = System.Drawing.Color.NavajoWhite;
			editBoxCustomerID.Style.BorderColor = System.Drawing.Color.DarkOrange;
			editBoxCustomerID.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// Within containerPanel2, TabIndex 0 and 1 make Tab move from Customer ID to Company
			// Name. TabIndex is counted separately inside each parent container.
			editBoxCustomerID.TabIndex = 0;

			EditBox editBoxContactName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxContactName", designerHost, referenceService)) as EditBox;
			editBoxContactName.Description = null;
			editBoxContactName.HintText = "";
			editBoxContactName.Location = new System.Drawing.Point(88, 84);
			editBoxContactName.Name = "editBoxContactName";
			editBoxContactName.Size = new System.Drawing.Size(144, 20);
			editBoxContactName.StickyLabel.LabelControl = labelContactName;
			editBoxContactName.StickyLabel.Size = 80;
			// Inside containerPanel1, the inputs' TabIndex values give this Tab order: Contact
			// Name 0, Title 1, Address 2, City 3, Postal Code 4, Phone 5, Region (editBox1) 6,
			// Country (comboBox1) 7, Fax 8. Tab therefore moves left then right on the first row
			// before going down.
			editBoxContactName.TabIndex = 0;

			ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			// The four flags are OR-ed together so a border is drawn on every side of the panel.
			containerPanel2.Border = ((ContainerPanelBorder)(((ContainerPanelBorder.Left | ContainerPanelBorder.Right)
						| ContainerPanelBorder.Top)
						| ContainerPanelBorder.Bottom));
			// In WinForms, controls added earlier sit higher in the z-order. Adding the edit boxes
			// before their labels keeps each box drawn over the caption label that lies behind it.
			containerPanel2.Controls.Add(editBoxCompanyName);
			containerPanel2.Controls.Add(editBoxCustomerID);
			containerPanel2.Controls.Add(labelCustomerID);
			containerPanel2.Controls.Add(label1);
			containerPanel2.Location = new System.Drawing.Point(0, 24);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(444, 52);
			// FromArgb with three arguments gives an opaque color, with alpha set to 255.
			containerPanel2.Style.BackColor = System.Drawing.Color.FromArgb(198, 239, 220);
			containerPanel2.TabIndex = 40;

			// The header is created before containerPanel1, because it is added to that panel's
			// Controls below.
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			header1.BackColor = System.Drawing.Color.Transparent;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(444, 24);
			header1.Style.BackColor = System.Drawing.Color.LightSeaGreen;
			// Only the bottom border width is set here. The other borders get only line and fade
			// colors.
			header1.Style.BorderBottom.Width = 3;
			header1.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
			// The nested int and byte casts only wrap literal channel values, so each call is a
			// plain three-channel RGB color.
			header1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(170)))), ((int)(((byte)(232)))));
			header1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			header1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(104)))), ((int)(((byte)(182)))));
			header1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
			header1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(170)))), ((int)(((byte)(232)))));
			header1.Style.FadeColor = System.Drawing.Color.Teal;
			header1.Style.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			// This TabIndex 1 falls in the same parent as editBoxTitle, which also uses 1.
			header1.TabIndex = 1;
			header1.Text = "Customers";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// The outer panel is created last, after every control it will hold, including
			// containerPanel2.
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			containerPanel1.Border = ((ContainerPanelBorder)(((ContainerPanelBorder.Left | ContainerPanelBorder.Right)
						| ContainerPanelBorder.Top)
						| ContainerPanelBorder.Bottom));
			// All inputs are added before all labels, the same order used in containerPanel2. This
			// keeps every input above the caption that overlaps it.
			containerPanel1.Controls.Add(editBoxAddress);
			containerPanel1.Controls.Add(editBoxPhone);
			containerPanel1.Controls.Add(comboBox1);
			containerPanel1.Controls.Add(editBox1);
			containerPanel1.Controls.Add(editBoxContactName);
			containerPanel1.Controls.Add(editBoxTitle);
			containerPanel1.Controls.Add(editBoxCity);
			containerPanel1.Controls.Add(editBoxFax);
			containerPanel1.Controls.Add(editBoxPostalCode);
			// Adding a control here makes containerPanel1 its parent. That parent scopes the
			// TabIndex values listed above.
			containerPanel1.Controls.Add(labelAddress);
			containerPanel1.Controls.Add(labelPhone);
			containerPanel1.Controls.Add(labelPostalCode);
			containerPanel1.Controls.Add(labelCity);
			containerPanel1.Controls.Add(labelContactName);
			containerPanel1.Controls.Add(labelFax);
			containerPanel1.Controls.Add(labelRegion);
			containerPanel1.Controls.Add(labelTitle);
			containerPanel1.Controls.Add(header1);
			containerPanel1.Controls.Add(labelCountry);
			// containerPanel2 is nested inside the outer panel. Its Location (0, 24) puts it
			// directly under the 24-pixel header, and its 444 width matches the outer panel's
			// width.
			containerPanel1.Controls.Add(containerPanel2);
			// The outer panel sits 12 pixels in from the top and left of whatever container the
			// caller places it in. Its 444 by 224 size must hold the header (24), the key band
			// (52), and the field rows, which end at 192 + 20 = 212.
			containerPanel1.Location = new System.Drawing.Point(12, 12);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new System.Drawing.Size(444, 224);
			containerPanel1.Style.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(181)))), ((int)(((byte)(159)))));
			// TabIndex 0 makes this panel first in its eventual parent's Tab order. Its nested
			// panel uses 40.
			containerPanel1.TabIndex = 0;
			// Dock and Anchor are set only after the controls are inside their parent panels.
			// Docking then pins the header to the top of containerPanel1 across its full width,
			// whatever its Location was.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			// Anchoring to Top, Left and Right keeps containerPanel2 under the header. It also
			// stretches the panel horizontally when containerPanel1 is resized.
			containerPanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));

			// The returned panel already holds the whole tree, so placing it on a form brings
			// every created component along with it.
			return containerPanel1;
		}
	}
}
