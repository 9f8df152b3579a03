/*
 * Builds one employee data-entry layout inside a design surface and returns it as a single
 * bordered container panel. It runs in three phases: every component is first created through the
 * designer host under a generated name, then all children are added to the panel, and finally each
 * control gets its position, size, tab order and its own newly built style object. The panel holds
 * a docked header, two section caption bars, a "Photo" placeholder label and fifteen editors
 * (twelve edit boxes and three combo boxes). Each editor is tied to its caption label through a
 * StickyLabel object. All coordinates are relative to the panel, whose content fits a 432 by 424
 * area.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Creates Forms.
	/// </summary>
	internal partial class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Creates the employee layout on the design surface given by designerHost and returns its
		/// root panel. designerHost both creates the components and is passed with referenceService
		/// to GenerateNewName, which is the only use of referenceService here. A null designerHost
		/// makes the first CreateComponent call throw before anything is built. The method returns
		/// only the panel. Every other component created here ends up in the panel's Controls
		/// collection. The StickyLabel, Mark and style objects are plain objects made with new, not
		/// designer components.
		/// </summary>
		public static System.Windows.Forms.Control CreateEmployees3Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
		{
			// Each component is made through IDesignerHost.CreateComponent, which adds it to the
			// host's container. The name comes from GenerateNewName with a fixed base name such as
			// "labelNotes". The result is cast with as, so a component of another type would leave
			// the variable null and fail at its first property assignment below. All components
			// exist before any property is set, because later steps link them: the panel adds them
			// as children and the sticky labels point at caption labels.
			Label __labelNotes = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelNotes", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelExtension = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelExtension", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelMobilePhone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelMobilePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelReportsTo = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelReportsTo", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelTitle = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelEmployeeID = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelEmployeeID", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelRegion = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelBirthDate = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelBirthDate", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelHomePhone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelHomePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelCountry = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelAddress = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelFirstName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelFirstName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelLastName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelLastName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			// The container panel is created alongside the other components but is the only one
			// returned. Its children are added to it before any of them is positioned.
			ContainerPanel __containerPanelEmployee = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEmployee", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ContainerPanel;
			ComboBox __comboBoxRegion = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxRegion", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
			ComboBox __comboBoxCountry = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
			EditBox __editBoxNotes = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxBirthDate = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxBirthDate", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxHomePhone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxHomePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxAddress = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ComboBox __comboBoxReportsTo = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxReportsTo", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
			EditBox __editBoxMobilePhone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxMobilePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxExtension = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxExtension", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxFirstName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxFirstName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxLastName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxLastName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxTitle = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			EditBox __editBoxEmployeeID = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxEmployeeID", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			// The header, the photo placeholder and the two section caption labels are created
			// last. Their creation order has no effect on layout; only the Controls.Add order
			// below sets their stacking.
			Header __header1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Header;
			Label __label2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelSection2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			Label __labelSection1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			// Every caption label follows the same pattern. The control's own BackColor is
			// Transparent and its ForeColor is White, while a separate LabelStyle carries the
			// visible fill color, font, text color and LeftSlant shape. TabStop is false on all of
			// them, so Tab moves only between the editors.
			__labelNotes.BackColor = Color.Transparent;
			__labelNotes.ForeColor = Color.White;
			// The Notes caption is the tallest label, 61 pixels, so it covers y 350 to 411. The
			// notes editor placed at y 368 with height 44 sits inside that area, leaving an 18
			// pixel caption strip above the editor.
			__labelNotes.Location = new Point(8, 350);
			__labelNotes.Name = "labelNotes";
			__labelNotes.Size = new Size(412, 61);
			// Each label gets its own newly built LabelStyle instead of sharing one instance. The
			// assigned values are identical for every blue caption.
			LabelStyle __styleTempVariable0 = new LabelStyle();
			__styleTempVariable0.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable0.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable0.ForeColor = Color.White;
			__styleTempVariable0.Shape = Shape.LeftSlant;
			__labelNotes.Style = __styleTempVariable0;
			// With TabStop false this TabIndex, and those of the other labels, does not affect the
			// editors' Tab sequence, which runs from 0 to 14.
			__labelNotes.TabIndex = 43;
			__labelNotes.TabStop = false;
			__labelNotes.Text = "Notes:";
			__labelCity.BackColor = Color.Transparent;
			__labelCity.ForeColor = Color.White;
			// Labels in the lower-left block (City, Postal Code, Region) start at x 8 and are 196
			// wide, so they end at x 204. That is where their editors end: 80 + 124 = 204.
			__labelCity.Location = new Point(8, 276);
			__labelCity.Name = "labelCity";
			__labelCity.Size = new Size(196, 20);
			LabelStyle _styleTempVariable0001 = new LabelStyle();
			_styleTempVariable0001.BackColor = Color.FromArgb(65, 163, 255);
			_styleTempVariable0001.Font = new Font("Microsoft Sans Serif", 8.25F);
			_styleTempVariable0001.ForeColor = Color.White;
			_styleTempVariable0001.Shape = Shape.LeftSlant;
			__labelCity.Style = _styleTempVariable0001;
			__labelCity.TabIndex = 19;
			__labelCity.TabStop = false;
			__labelCity.Text = "City:";
			__labelCity.TextAlign = ContentAlignment.MiddleLeft;
			__labelExtension.BackColor = Color.Transparent;
			__labelExtension.ForeColor = Color.White;
			// The upper-left column uses rows 24 pixels apart: 44, 68, 92, 116, 140, 164 and 188.
			// That is a 20 pixel control height plus a 4 pixel gap. This is the last row, so the
			// column ends at 188 + 20 = 208.
			__labelExtension.Location = new Point(8, 188);
			__labelExtension.Name = "labelExtension";
			__labelExtension.Size = new Size(252, 20);
			// Labels in the upper-left column are 252 wide starting at x 8, ending at x 260. That
			// matches their editors, which run from 88 to 88 + 172 = 260.
			LabelStyle __styleTempVariable1 = new LabelStyle();
			__styleTempVariable1.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable1.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable1.ForeColor = Color.White;
			__styleTempVariable1.Shape = Shape.LeftSlant;
			__labelExtension.Style = __styleTempVariable1;
			__labelExtension.TabIndex = 18;
			__labelExtension.TabStop = false;
			__labelExtension.Text = "Extension:";
			__labelExtension.TextAlign = ContentAlignment.MiddleLeft;
			__labelMobilePhone.BackColor = Color.Transparent;
			__labelMobilePhone.ForeColor = Color.White;
			__labelMobilePhone.Location = new Point(8, 164);
			__labelMobilePhone.Name = "labelMobilePhone";
			__labelMobilePhone.Size = new Size(252, 20);
			LabelStyle __styleTempVariable2 = new LabelStyle();
			__styleTempVariable2.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable2.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable2.ForeColor = Color.White;
			__styleTempVariable2.Shape = Shape.LeftSlant;
			__labelMobilePhone.Style = __styleTempVariable2;
			__labelMobilePhone.TabIndex = 33;
			__labelMobilePhone.TabStop = false;
			__labelMobilePhone.Text = "Mobile Phone:";
			__labelMobilePhone.TextAlign = ContentAlignment.MiddleLeft;
			__labelReportsTo.BackColor = Color.Transparent;
			__labelReportsTo.ForeColor = Color.White;
			__labelReportsTo.Location = new Point(8, 140);
			__labelReportsTo.Name = "labelReportsTo";
			__labelReportsTo.Size = new Size(252, 20);
			LabelStyle __styleTempVariable3 = new LabelStyle();
			__styleTempVariable3.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable3.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable3.ForeColor = Color.White;
			__styleTempVariable3.Shape = Shape.LeftSlant;
			__labelReportsTo.Style = __styleTempVariable3;
			__labelReportsTo.TabIndex = 22;
			__labelReportsTo.TabStop = false;
			__labelReportsTo.Text = "Reports To:";
			__labelReportsTo.TextAlign = ContentAlignment.MiddleLeft;
			__labelTitle.BackColor = Color.Transparent;
			__labelTitle.ForeColor = Color.White;
			__labelTitle.Location = new Point(8, 116);
			__labelTitle.Name = "labelTitle";
			__labelTitle.Size = new Size(252, 20);
			LabelStyle __styleTempVariable4 = new LabelStyle();
			__styleTempVariable4.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable4.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable4.ForeColor = Color.White;
			__styleTempVariable4.Shape = Shape.LeftSlant;
			__labelTitle.Style = __styleTempVariable4;
			__labelTitle.TabIndex = 24;
			__labelTitle.TabStop = false;
			__labelTitle.Text = "Title:";
			__labelTitle.TextAlign = ContentAlignment.MiddleLeft;
			__labelEmployeeID.BackColor = Color.Transparent;
			__labelEmployeeID.ForeColor = Color.White;
			__labelEmployeeID.Location = new Point(8, 44);
			__labelEmployeeID.Name = "labelEmployeeID";
			__labelEmployeeID.Size = new Size(252, 20);
			LabelStyle __styleTempVariable5 = new LabelStyle();
			// Only the Employee ID caption uses this FromArgb fill instead of the blue one. The
			// same value is the border color of the read-only Employee ID editor's style, so the
			// caption and its box share one accent color.
			__styleTempVariable5.BackColor = Color.FromArgb(210, 130, 77);
			__styleTempVariable5.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable5.ForeColor = Color.White;
			__styleTempVariable5.Shape = Shape.LeftSlant;
			__labelEmployeeID.Style = __styleTempVariable5;
			__labelEmployeeID.TabIndex = 4;
			__labelEmployeeID.TabStop = false;
			__labelEmployeeID.Text = "Employee ID:";
			__labelEmployeeID.TextAlign = ContentAlignment.MiddleLeft;
			__labelRegion.BackColor = Color.Transparent;
			__labelRegion.ForeColor = Color.White;
			__labelRegion.Location = new Point(8, 324);
			__labelRegion.Name = "labelRegion";
			__labelRegion.Size = new Size(196, 20);
			LabelStyle __styleTempVariable6 = new LabelStyle();
			__styleTempVariable6.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable6.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable6.ForeColor = Color.White;
			__styleTempVariable6.Shape = Shape.LeftSlant;
			__labelRegion.Style = __styleTempVariable6;
			__labelRegion.TabIndex = 21;
			__labelRegion.TabStop = false;
			__labelRegion.Text = "Region:";
			__labelRegion.TextAlign = ContentAlignment.MiddleLeft;
			__labelBirthDate.BackColor = Color.Transparent;
			__labelBirthDate.ForeColor = Color.White;
			// Right-column labels in the lower block start at x 212 and are 208 wide, ending at x
			// 420. That is the right edge shared by every row in the panel.
			__labelBirthDate.Location = new Point(212, 300);
			__labelBirthDate.Name = "labelBirthDate";
			__labelBirthDate.Size = new Size(208, 20);
			LabelStyle __styleTempVariable7 = new LabelStyle();
			__styleTempVariable7.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable7.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable7.ForeColor = Color.White;
			__styleTempVariable7.Shape = Shape.LeftSlant;
			__labelBirthDate.Style = __styleTempVariable7;
			__labelBirthDate.TabIndex = 41;
			__labelBirthDate.TabStop = false;
			__labelBirthDate.Text = "Birth Date:";
			__labelBirthDate.TextAlign = ContentAlignment.MiddleLeft;
			__labelPostalCode.BackColor = Color.Transparent;
			__labelPostalCode.ForeColor = Color.White;
			__labelPostalCode.Location = new Point(8, 300);
			__labelPostalCode.Name = "labelPostalCode";
			__labelPostalCode.Size = new Size(196, 20);
			LabelStyle __styleTempVariable8 = new LabelStyle();
			__styleTempVariable8.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable8.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable8.ForeColor = Color.White;
			__styleTempVariable8.Shape = Shape.LeftSlant;
			__labelPostalCode.Style = __styleTempVariable8;
			__labelPostalCode.TabIndex = 20;
			__labelPostalCode.TabStop = false;
			// The caption text is assigned exactly as written here, including its trailing space,
			// unlike the other captions.
			__labelPostalCode.Text = "Postal Code: ";
			__labelPostalCode.TextAlign = ContentAlignment.MiddleLeft;
			__labelHomePhone.BackColor = Color.Transparent;
			__labelHomePhone.ForeColor = Color.White;
			__labelHomePhone.Location = new Point(212, 276);
			__labelHomePhone.Name = "labelHomePhone";
			__labelHomePhone.Size = new Size(208, 20);
			LabelStyle __styleTempVariable9 = new LabelStyle();
			__styleTempVariable9.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable9.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable9.ForeColor = Color.White;
			__styleTempVariable9.Shape = Shape.LeftSlant;
			__labelHomePhone.Style = __styleTempVariable9;
			__labelHomePhone.TabIndex = 40;
			__labelHomePhone.TabStop = false;
			__labelHomePhone.Text = "Home Phone:";
			__labelHomePhone.TextAlign = ContentAlignment.MiddleLeft;
			__labelCountry.BackColor = Color.Transparent;
			__labelCountry.ForeColor = Color.White;
			__labelCountry.Location = new Point(212, 324);
			__labelCountry.Name = "labelCountry";
			__labelCountry.Size = new Size(208, 20);
			LabelStyle _styleTempVariable0002 = new LabelStyle();
			_styleTempVariable0002.BackColor = Color.FromArgb(65, 163, 255);
			_styleTempVariable0002.Font = new Font("Microsoft Sans Serif", 8.25F);
			_styleTempVariable0002.ForeColor = Color.White;
			_styleTempVariable0002.Shape = Shape.LeftSlant;
			__labelCountry.Style = _styleTempVariable0002;
			__labelCountry.TabIndex = 42;
			__labelCountry.TabStop = false;
			__labelCountry.Text = "Country:";
			__labelCountry.TextAlign = ContentAlignment.MiddleLeft;
			__labelAddress.BackColor = Color.Transparent;
			__labelAddress.ForeColor = Color.White;
			// The Address caption spans the full content width, 8 to 420, and is 32 tall to match
			// the two-line address editor at the same y of 240.
			__labelAddress.Location = new Point(8, 240);
			__labelAddress.Name = "labelAddress";
			__labelAddress.Size = new Size(412, 32);
			LabelStyle _styleTempVariable0003 = new LabelStyle();
			_styleTempVariable0003.BackColor = Color.FromArgb(65, 163, 255);
			_styleTempVariable0003.Font = new Font("Microsoft Sans Serif", 8.25F);
			_styleTempVariable0003.ForeColor = Color.White;
			_styleTempVariable0003.Shape = Shape.LeftSlant;
			__labelAddress.Style = _styleTempVariable0003;
			__labelAddress.TabIndex = 17;
			__labelAddress.TabStop = false;
			__labelAddress.Text = "Address:";
			__labelAddress.TextAlign = ContentAlignment.MiddleLeft;
			__labelFirstName.BackColor = Color.Transparent;
			__labelFirstName.ForeColor = Color.White;
			__labelFirstName.Location = new Point(8, 68);
			__labelFirstName.Name = "labelFirstName";
			__labelFirstName.Size = new Size(252, 20);
			LabelStyle __styleTempVariable10 = new LabelStyle();
			__styleTempVariable10.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable10.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable10.ForeColor = Color.White;
			__styleTempVariable10.Shape = Shape.LeftSlant;
			__labelFirstName.Style = __styleTempVariable10;
			__labelFirstName.TabIndex = 14;
			__labelFirstName.TabStop = false;
			__labelFirstName.Text = "First Name:";
			__labelFirstName.TextAlign = ContentAlignment.MiddleLeft;
			__labelLastName.BackColor = Color.Transparent;
			__labelLastName.ForeColor = Color.White;
			__labelLastName.Location = new Point(8, 92);
			__labelLastName.Name = "labelLastName";
			__labelLastName.Size = new Size(252, 20);
			LabelStyle __styleTempVariable11 = new LabelStyle();
			__styleTempVariable11.BackColor = Color.FromArgb(65, 163, 255);
			__styleTempVariable11.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable11.ForeColor = Color.White;
			__styleTempVariable11.Shape = Shape.LeftSlant;
			__labelLastName.Style = __styleTempVariable11;
			__labelLastName.TabIndex = 16;
			__labelLastName.TabStop = false;
			__labelLastName.Text = "Last Name:";
			__labelLastName.TextAlign = ContentAlignment.MiddleLeft;
			// All four ContainerPanelBorder flags are combined, so the panel is given a border on
			// every side.
			__containerPanelEmployee.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Controls.Add appends in call order, and in Windows Forms the child at index 0 is on
			// top of the z-order. The editors are therefore added before the header and the
			// labels. Each editor lies over the right part of its caption label, for example label
			// 8 to 260 and editor 88 to 260. Adding the labels first would stack them above the
			// editors they overlap.
			__containerPanelEmployee.Controls.Add(__editBoxAddress);
			__containerPanelEmployee.Controls.Add(__comboBoxRegion);
			__containerPanelEmployee.Controls.Add(__editBoxBirthDate);
			__containerPanelEmployee.Controls.Add(__editBoxPostalCode);
			__containerPanelEmployee.Controls.Add(__editBoxHomePhone);
			__containerPanelEmployee.Controls.Add(__editBoxCity);
			__containerPanelEmployee.Controls.Add(__comboBoxCountry);
			__containerPanelEmployee.Controls.Add(__editBoxEmployeeID);
			__containerPanelEmployee.Controls.Add(__editBoxExtension);
			__containerPanelEmployee.Controls.Add(__editBoxFirstName);
			__containerPanelEmployee.Controls.Add(__editBoxLastName);
			__containerPanelEmployee.Controls.Add(__editBoxTitle);
			__containerPanelEmployee.Controls.Add(__editBoxMobilePhone);
			__containerPanelEmployee.Controls.Add(__comboBoxReportsTo);
			__containerPanelEmployee.Controls.Add(__editBoxNotes);
			__containerPanelEmployee.Controls.Add(__header1);
			__containerPanelEmployee.Controls.Add(__labelLastName);
			__containerPanelEmployee.Controls.Add(__labelFirstName);
			__containerPanelEmployee.Controls.Add(__labelAddress);
			__containerPanelEmployee.Controls.Add(__labelCountry);
			__containerPanelEmployee.Controls.Add(__labelHomePhone);
			__containerPanelEmployee.Controls.Add(__labelPostalCode);
			__containerPanelEmployee.Controls.Add(__labelBirthDate);
			__containerPanelEmployee.Controls.Add(__labelRegion);
			__containerPanelEmployee.Controls.Add(__labelEmployeeID);
			__containerPanelEmployee.Controls.Add(__labelTitle);
			__containerPanelEmployee.Controls.Add(__labelReportsTo);
			__containerPanelEmployee.Controls.Add(__labelMobilePhone);
			__containerPanelEmployee.Controls.Add(__labelExtension);
			__containerPanelEmployee.Controls.Add(__labelCity);
			__containerPanelEmployee.Controls.Add(__labelNotes);
			// The photo placeholder and the section bars are added last, so they are lowest in the
			// z-order. None of them overlaps an editor.
			__containerPanelEmployee.Controls.Add(__label2);
			__containerPanelEmployee.Controls.Add(__labelSection2);
			__containerPanelEmployee.Controls.Add(__labelSection1);
			// The panel sits at (12, 16) within whatever parent receives it. Its 432 by 424 size
			// leaves a 12 pixel margin beyond the rightmost content edge at x 420 and beyond the
			// notes editor's bottom at y 412.
			__containerPanelEmployee.Location = new Point(12, 16);
			__containerPanelEmployee.Name = "containerPanelEmployee";
			__containerPanelEmployee.Size = new Size(432, 424);
			// The panel's style sets only a background color. The header and the section bars keep
			// their own fills drawn over it.
			ContainerPanelStyle __styleTempVariable12 = new ContainerPanelStyle();
			__styleTempVariable12.BackColor = Color.FromArgb(186, 226, 255);
			__containerPanelEmployee.Style = __styleTempVariable12;
			// This TabIndex orders the panel among its eventual parent's controls. It is
			// independent of the indexes of the children inside it.
			__containerPanelEmployee.TabIndex = 4;
			// Every editor gets a LeftMark and a RightMark, each a new Mark holding a new empty
			// MarkStyle. This block repeats unchanged for all fifteen editors, with only the
			// variable names differing.
			__comboBoxRegion.Description = null;
			Mark __markLeft8 = new Mark();
			MarkStyle __styleTempVariable13 = new MarkStyle();
			__markLeft8.Style = __styleTempVariable13;
			__comboBoxRegion.LeftMark = __markLeft8;
			// The Region combo sits in the lower-left block: x 80 with width 124 ends at 204, the
			// right edge of its caption label.
			__comboBoxRegion.Location = new Point(80, 324);
			__comboBoxRegion.Name = "comboBoxRegion";
			Mark __markRight8 = new Mark();
			MarkStyle __styleTempVariable14 = new MarkStyle();
			__markRight8.Style = __styleTempVariable14;
			__comboBoxRegion.RightMark = __markRight8;
			__comboBoxRegion.Size = new Size(124, 20);
			// StickyLabel ties the editor to its caption control. AutoSize is turned off and a
			// fixed Size of 72 is given, which equals the 80 - 8 distance between the caption's
			// and the editor's left edges. The other sticky labels follow the same rule: 76 = 288
			// - 212 for the right column and 80 = 88 - 8 for the upper column.
			StickyLabel __stickyLabelRegion = new StickyLabel();
			__stickyLabelRegion.AutoSize = false;
			__stickyLabelRegion.LabelControl = __labelRegion;
			__stickyLabelRegion.Size = 72;
			__comboBoxRegion.StickyLabel = __stickyLabelRegion;
			// A ComboBoxStyle nests a list style, which in turn nests an item style, each newly
			// created and left at its defaults. Unlike the edit box styles, no Font is set on the
			// combo box styles.
			ComboBoxStyle __styleTempVariable15 = new ComboBoxStyle();
			__styleTempVariable15.BackColor = Color.LightCyan;
			__styleTempVariable15.BorderColor = Color.DodgerBlue;
			ComboBoxStyleList __styleTempVariable16 = new ComboBoxStyleList();
			ComboBoxStyleListItem __styleTempVariable17 = new ComboBoxStyleListItem();
			__styleTempVariable16.ItemStyle = __styleTempVariable17;
			__styleTempVariable15.ListStyle = __styleTempVariable16;
			__styleTempVariable15.Theme = Theme.Normal;
			__comboBoxRegion.Style = __styleTempVariable15;
			// Tab order visits the upper column first (0 to 6), then Address (7). It then goes
			// down the lower-left block (City 8, Postal Code 9, Region 10), then down the right
			// block (Home Phone 11, Birth Date 12, Country 13), and ends at Notes (14). So the
			// Region combo comes before any right-column field.
			__comboBoxRegion.TabIndex = 10;
			__comboBoxCountry.Description = null;
			Mark __markLeft9 = new Mark();
			MarkStyle __styleTempVariable18 = new MarkStyle();
			__markLeft9.Style = __styleTempVariable18;
			__comboBoxCountry.LeftMark = __markLeft9;
			// The Country combo starts at x 288 and is 132 wide, ending at the shared right edge
			// of 420. Its caption starts at 212, and the sticky size of 76 below spans that gap.
			__comboBoxCountry.Location = new Point(288, 324);
			__comboBoxCountry.Name = "comboBoxCountry";
			Mark __markRight9 = new Mark();
			MarkStyle __styleTempVariable19 = new MarkStyle();
			__markRight9.Style = __styleTempVariable19;
			__comboBoxCountry.RightMark = __markRight9;
			__comboBoxCountry.Size = new Size(132, 20);
			StickyLabel __stickyLabelCountry = new StickyLabel();
			__stickyLabelCountry.AutoSize = false;
			__stickyLabelCountry.LabelControl = __labelCountry;
			__stickyLabelCountry.Size = 76;
			__comboBoxCountry.StickyLabel = __stickyLabelCountry;
			ComboBoxStyle __styleTempVariable20 = new ComboBoxStyle();
			__styleTempVariable20.BackColor = Color.LightCyan;
			__styleTempVariable20.BorderColor = Color.DodgerBlue;
			ComboBoxStyleList __styleTempVariable21 = new ComboBoxStyleList();
			ComboBoxStyleListItem __styleTempVariable22 = new ComboBoxStyleListItem();
			__styleTempVariable21.ItemStyle = __styleTempVariable22;
			__styleTempVariable20.ListStyle = __styleTempVariable21;
			__styleTempVariable20.Theme = Theme.Normal;
			__comboBoxCountry.Style = __styleTempVariable20;
			__comboBoxCountry.TabIndex = 13;
			// The notes editor is the only field with both Multiline and vertical scroll bars. It
			// runs the full content width, 8 to 420, from y 368 to 412.
			__editBoxNotes.Description = null;
			__editBoxNotes.HintText = "";
			Mark __markLeft10 = new Mark();
			MarkStyle __styleTempVariable23 = new MarkStyle();
			__markLeft10.Style = __styleTempVariable23;
			__editBoxNotes.LeftMark = __markLeft10;
			__editBoxNotes.Location = new Point(8, 368);
			__editBoxNotes.Multiline = true;
			__editBoxNotes.Name = "editBoxNotes";
			Mark __markRight10 = new Mark();
			MarkStyle __styleTempVariable24 = new MarkStyle();
			__markRight10.Style = __styleTempVariable24;
			__editBoxNotes.RightMark = __markRight10;
			__editBoxNotes.ScrollBars = ScrollBars.Vertical;
			__editBoxNotes.Size = new Size(412, 44);
			// This sticky label differs from all the others. It sets Alignment to TopLeft and
			// leaves AutoSize and Size unset, matching a caption placed above the editor instead
			// of to its left.
			StickyLabel __stickyLabelNotes = new StickyLabel();
			__stickyLabelNotes.Alignment = ContentAlignment.TopLeft;
			__stickyLabelNotes.LabelControl = __labelNotes;
			__editBoxNotes.StickyLabel = __stickyLabelNotes;
			EditBoxStyle __styleTempVariable25 = new EditBoxStyle();
			__styleTempVariable25.BackColor = Color.LightCyan;
			__styleTempVariable25.BorderColor = Color.DodgerBlue;
			__styleTempVariable25.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable25.Theme = Theme.Normal;
			__editBoxNotes.Style = __styleTempVariable25;
			// Notes takes the highest editor TabIndex, 14, so it is the last field reached by Tab.
			__editBoxNotes.TabIndex = 14;
			__editBoxBirthDate.Description = null;
			__editBoxBirthDate.HintText = "";
			Mark __markLeft11 = new Mark();
			MarkStyle __styleTempVariable26 = new MarkStyle();
			__markLeft11.Style = __styleTempVariable26;
			__editBoxBirthDate.LeftMark = __markLeft11;
			// Birth Date is in the right block at row y 300, paired with Postal Code on the left.
			// Its width of 132 from x 288 ends at 420.
			__editBoxBirthDate.Location = new Point(288, 300);
			__editBoxBirthDate.Name = "editBoxBirthDate";
			Mark __markRight11 = new Mark();
			MarkStyle __styleTempVariable27 = new MarkStyle();
			__markRight11.Style = __styleTempVariable27;
			__editBoxBirthDate.RightMark = __markRight11;
			__editBoxBirthDate.Size = new Size(132, 20);
			StickyLabel __stickyLabelBirthDate = new StickyLabel();
			__stickyLabelBirthDate.AutoSize = false;
			__stickyLabelBirthDate.LabelControl = __labelBirthDate;
			__stickyLabelBirthDate.Size = 76;
			__editBoxBirthDate.StickyLabel = __stickyLabelBirthDate;
			EditBoxStyle __styleTempVariable28 = new EditBoxStyle();
			__styleTempVariable28.BackColor = Color.LightCyan;
			__styleTempVariable28.BorderColor = Color.DodgerBlue;
			__styleTempVariable28.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable28.Theme = Theme.Normal;
			__editBoxBirthDate.Style = __styleTempVariable28;
			// Birth Date is 12, after Home Phone at 11. The right block is therefore tabbed top to
			// bottom only after the whole left block.
			__editBoxBirthDate.TabIndex = 12;
			__editBoxPostalCode.Description = null;
			__editBoxPostalCode.HintText = "";
			Mark __markLeft12 = new Mark();
			MarkStyle __styleTempVariable29 = new MarkStyle();
			__markLeft12.Style = __styleTempVariable29;
			__editBoxPostalCode.LeftMark = __markLeft12;
			__editBoxPostalCode.Location = new Point(80, 300);
			__editBoxPostalCode.Name = "editBoxPostalCode";
			Mark __markRight12 = new Mark();
			MarkStyle __styleTempVariable30 = new MarkStyle();
			__markRight12.Style = __styleTempVariable30;
			__editBoxPostalCode.RightMark = __markRight12;
			__editBoxPostalCode.Size = new Size(124, 20);
			StickyLabel __stickyLabelPostalCode = new StickyLabel();
			__stickyLabelPostalCode.AutoSize = false;
			__stickyLabelPostalCode.LabelControl = __labelPostalCode;
			__stickyLabelPostalCode.Size = 72;
			__editBoxPostalCode.StickyLabel = __stickyLabelPostalCode;
			EditBoxStyle __styleTempVariable31 = new EditBoxStyle();
			__styleTempVariable31.BackColor = Color.LightCyan;
			__styleTempVariable31.BorderColor = Color.DodgerBlue;
			__styleTempVariable31.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable31.Theme = Theme.Normal;
			__editBoxPostalCode.Style = __styleTempVariable31;
			// Postal Code is 9, between City at 8 and Region at 10. The left block of the lower
			// section is visited in row order.
			__editBoxPostalCode.TabIndex = 9;
			__editBoxHomePhone.Description = null;
			__editBoxHomePhone.HintText = "";
			Mark __markLeft13 = new Mark();
			MarkStyle __styleTempVariable32 = new MarkStyle();
			__markLeft13.Style = __styleTempVariable32;
			__editBoxHomePhone.LeftMark = __markLeft13;
			// Home Phone shares the y 276 row with City. It sits at the right-column x of 288.
			__editBoxHomePhone.Location = new Point(288, 276);
			__editBoxHomePhone.Name = "editBoxHomePhone";
			Mark __markRight13 = new Mark();
			MarkStyle __styleTempVariable33 = new MarkStyle();
			__markRight13.Style = __styleTempVariable33;
			__editBoxHomePhone.RightMark = __markRight13;
			__editBoxHomePhone.Size = new Size(132, 20);
			StickyLabel __stickyLabelHomePhone = new StickyLabel();
			__stickyLabelHomePhone.AutoSize = false;
			__stickyLabelHomePhone.LabelControl = __labelHomePhone;
			__stickyLabelHomePhone.Size = 76;
			__editBoxHomePhone.StickyLabel = __stickyLabelHomePhone;
			EditBoxStyle __styleTempVariable34 = new EditBoxStyle();
			__styleTempVariable34.BackColor = Color.LightCyan;
			__styleTempVariable34.BorderColor = Color.DodgerBlue;
			__styleTempVariable34.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable34.Theme = Theme.Normal;
			__editBoxHomePhone.Style = __styleTempVariable34;
			__editBoxHomePhone.TabIndex = 11;
			__editBoxCity.Description = null;
			__editBoxCity.HintText = "";
			Mark __markLeft14 = new Mark();
			MarkStyle __styleTempVariable35 = new MarkStyle();
			__markLeft14.Style = __styleTempVariable35;
			__editBoxCity.LeftMark = __markLeft14;
			// City opens the lower block at y 276, 4 pixels below the address editor's bottom edge
			// (240 + 32 = 272).
			__editBoxCity.Location = new Point(80, 276);
			__editBoxCity.Name = "editBoxCity";
			Mark __markRight14 = new Mark();
			MarkStyle __styleTempVariable36 = new MarkStyle();
			__markRight14.Style = __styleTempVariable36;
			__editBoxCity.RightMark = __markRight14;
			__editBoxCity.Size = new Size(124, 20);
			StickyLabel __stickyLabelCity = new StickyLabel();
			__stickyLabelCity.AutoSize = false;
			__stickyLabelCity.LabelControl = __labelCity;
			__stickyLabelCity.Size = 72;
			__editBoxCity.StickyLabel = __stickyLabelCity;
			EditBoxStyle __styleTempVariable37 = new EditBoxStyle();
			__styleTempVariable37.BackColor = Color.LightCyan;
			__styleTempVariable37.BorderColor = Color.DodgerBlue;
			__styleTempVariable37.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable37.Theme = Theme.Normal;
			__editBoxCity.Style = __styleTempVariable37;
			__editBoxCity.TabIndex = 8;
			__editBoxAddress.Description = null;
			__editBoxAddress.HintText = "";
			Mark __markLeft15 = new Mark();
			MarkStyle __styleTempVariable38 = new MarkStyle();
			__markLeft15.Style = __styleTempVariable38;
			__editBoxAddress.LeftMark = __markLeft15;
			// Address is multiline and 32 tall, filling the full-width row from 240 to 272. Its
			// width of 340 from x 80 ends at 420, so it aligns with both lower columns.
			__editBoxAddress.Location = new Point(80, 240);
			__editBoxAddress.Multiline = true;
			__editBoxAddress.Name = "editBoxAddress";
			Mark __markRight15 = new Mark();
			MarkStyle __styleTempVariable39 = new MarkStyle();
			__markRight15.Style = __styleTempVariable39;
			__editBoxAddress.RightMark = __markRight15;
			__editBoxAddress.Size = new Size(340, 32);
			StickyLabel __stickyLabelAddress = new StickyLabel();
			__stickyLabelAddress.AutoSize = false;
			__stickyLabelAddress.LabelControl = __labelAddress;
			__stickyLabelAddress.Size = 72;
			__editBoxAddress.StickyLabel = __stickyLabelAddress;
			EditBoxStyle __styleTempVariable40 = new EditBoxStyle();
			__styleTempVariable40.BackColor = Color.LightCyan;
			__styleTempVariable40.BorderColor = Color.DodgerBlue;
			__styleTempVariable40.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable40.Theme = Theme.Normal;
			__editBoxAddress.Style = __styleTempVariable40;
			// Address is 7, directly after the last upper-column field, Extension, at 6.
			__editBoxAddress.TabIndex = 7;
			__comboBoxReportsTo.Description = null;
			Mark __markLeft16 = new Mark();
			MarkStyle __styleTempVariable41 = new MarkStyle();
			__markLeft16.Style = __styleTempVariable41;
			__comboBoxReportsTo.LeftMark = __markLeft16;
			// Reports To is the only combo box in the upper column. It uses the same x of 88,
			// width of 172 and sticky size of 80 as the edit boxes around it.
			__comboBoxReportsTo.Location = new Point(88, 140);
			__comboBoxReportsTo.Name = "comboBoxReportsTo";
			Mark __markRight16 = new Mark();
			MarkStyle __styleTempVariable42 = new MarkStyle();
			__markRight16.Style = __styleTempVariable42;
			__comboBoxReportsTo.RightMark = __markRight16;
			__comboBoxReportsTo.Size = new Size(172, 20);
			StickyLabel __stickyLabelReportsTo = new StickyLabel();
			__stickyLabelReportsTo.AutoSize = false;
			__stickyLabelReportsTo.LabelControl = __labelReportsTo;
			__stickyLabelReportsTo.Size = 80;
			__comboBoxReportsTo.StickyLabel = __stickyLabelReportsTo;
			ComboBoxStyle __styleTempVariable43 = new ComboBoxStyle();
			__styleTempVariable43.BackColor = Color.LightCyan;
			__styleTempVariable43.BorderColor = Color.DodgerBlue;
			ComboBoxStyleList __styleTempVariable44 = new ComboBoxStyleList();
			ComboBoxStyleListItem __styleTempVariable45 = new ComboBoxStyleListItem();
			__styleTempVariable44.ItemStyle = __styleTempVariable45;
			__styleTempVariable43.ListStyle = __styleTempVariable44;
			__styleTempVariable43.Theme = Theme.Normal;
			__comboBoxReportsTo.Style = __styleTempVariable43;
			// This 4 is the editor's position among the panel's children. It does not clash with
			// the panel's own TabIndex of 4, which belongs to the parent's collection.
			__comboBoxReportsTo.TabIndex = 4;
			__editBoxMobilePhone.Description = null;
			__editBoxMobilePhone.HintText = "";
			Mark __markLeft17 = new Mark();
			MarkStyle __styleTempVariable46 = new MarkStyle();
			__markLeft17.Style = __styleTempVariable46;
			__editBoxMobilePhone.LeftMark = __markLeft17;
			__editBoxMobilePhone.Location = new Point(88, 164);
			__editBoxMobilePhone.Name = "editBoxMobilePhone";
			Mark __markRight17 = new Mark();
			MarkStyle __styleTempVariable47 = new MarkStyle();
			__markRight17.Style = __styleTempVariable47;
			__editBoxMobilePhone.RightMark = __markRight17;
			__editBoxMobilePhone.Size = new Size(172, 20);
			StickyLabel __stickyLabelMobilePhone = new StickyLabel();
			__stickyLabelMobilePhone.AutoSize = false;
			__stickyLabelMobilePhone.LabelControl = __labelMobilePhone;
			__stickyLabelMobilePhone.Size = 80;
			__editBoxMobilePhone.StickyLabel = __stickyLabelMobilePhone;
			EditBoxStyle __styleTempVariable48 = new EditBoxStyle();
			__styleTempVariable48.BackColor = Color.LightCyan;
			__styleTempVariable48.BorderColor = Color.DodgerBlue;
			__styleTempVariable48.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable48.Theme = Theme.Normal;
			__editBoxMobilePhone.Style = __styleTempVariable48;
			__editBoxMobilePhone.TabIndex = 5;
			__editBoxExtension.Description = null;
			__editBoxExtension.HintText = "";
			Mark __markLeft18 = new Mark();
			MarkStyle __styleTempVariable49 = new MarkStyle();
			__markLeft18.Style = __styleTempVariable49;
			__editBoxExtension.LeftMark = __markLeft18;
			__editBoxExtension.Location = new Point(88, 188);
			__editBoxExtension.Name = "editBoxExtension";
			Mark __markRight18 = new Mark();
			MarkStyle __styleTempVariable50 = new MarkStyle();
			__markRight18.Style = __styleTempVariable50;
			__editBoxExtension.RightMark = __markRight18;
			// Extension, the last upper-column row, ends at y 208. That is the bottom edge of the
			// photo placeholder beside the column.
			__editBoxExtension.Size = new Size(172, 20);
			StickyLabel __stickyLabelExtension = new StickyLabel();
			__stickyLabelExtension.AutoSize = false;
			__stickyLabelExtension.LabelControl = __labelExtension;
			__stickyLabelExtension.Size = 80;
			__editBoxExtension.StickyLabel = __stickyLabelExtension;
			EditBoxStyle __styleTempVariable51 = new EditBoxStyle();
			__styleTempVariable51.BackColor = Color.LightCyan;
			__styleTempVariable51.BorderColor = Color.DodgerBlue;
			__styleTempVariable51.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable51.Theme = Theme.Normal;
			__editBoxExtension.Style = __styleTempVariable51;
			__editBoxExtension.TabIndex = 6;
			__editBoxFirstName.Description = null;
			__editBoxFirstName.HintText = "";
			Mark __markLeft19 = new Mark();
			MarkStyle __styleTempVariable52 = new MarkStyle();
			__markLeft19.Style = __styleTempVariable52;
			__editBoxFirstName.LeftMark = __markLeft19;
			__editBoxFirstName.Location = new Point(88, 68);
			__editBoxFirstName.Name = "editBoxFirstName";
			Mark __markRight19 = new Mark();
			MarkStyle __styleTempVariable53 = new MarkStyle();
			__markRight19.Style = __styleTempVariable53;
			__editBoxFirstName.RightMark = __markRight19;
			__editBoxFirstName.Size = new Size(172, 20);
			StickyLabel __stickyLabelFirstName = new StickyLabel();
			__stickyLabelFirstName.AutoSize = false;
			__stickyLabelFirstName.LabelControl = __labelFirstName;
			__stickyLabelFirstName.Size = 80;
			__editBoxFirstName.StickyLabel = __stickyLabelFirstName;
			EditBoxStyle __styleTempVariable54 = new EditBoxStyle();
			__styleTempVariable54.BackColor = Color.LightCyan;
			__styleTempVariable54.BorderColor = Color.DodgerBlue;
			__styleTempVariable54.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable54.Theme = Theme.Normal;
			__editBoxFirstName.Style = __styleTempVariable54;
			// First Name is 1, right after the read-only Employee ID at 0.
			__editBoxFirstName.TabIndex = 1;
			__editBoxLastName.Description = null;
			__editBoxLastName.HintText = "";
			Mark __markLeft20 = new Mark();
			MarkStyle __styleTempVariable55 = new MarkStyle();
			__markLeft20.Style = __styleTempVariable55;
			__editBoxLastName.LeftMark = __markLeft20;
			__editBoxLastName.Location = new Point(88, 92);
			// Last Name is the only editor given an explicit MaxLength, set here to 0. The other
			// editors leave MaxLength at its default.
			__editBoxLastName.MaxLength = 0;
			__editBoxLastName.Name = "editBoxLastName";
			Mark __markRight20 = new Mark();
			MarkStyle __styleTempVariable56 = new MarkStyle();
			__markRight20.Style = __styleTempVariable56;
			__editBoxLastName.RightMark = __markRight20;
			__editBoxLastName.Size = new Size(172, 20);
			StickyLabel __stickyLabelLastName = new StickyLabel();
			__stickyLabelLastName.AutoSize = false;
			__stickyLabelLastName.LabelControl = __labelLastName;
			__stickyLabelLastName.Size = 80;
			__editBoxLastName.StickyLabel = __stickyLabelLastName;
			EditBoxStyle __styleTempVariable57 = new EditBoxStyle();
			__styleTempVariable57.BackColor = Color.LightCyan;
			__styleTempVariable57.BorderColor = Color.DodgerBlue;
			__styleTempVariable57.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable57.Theme = Theme.Normal;
			__editBoxLastName.Style = __styleTempVariable57;
			__editBoxLastName.TabIndex = 2;
			__editBoxTitle.Description = null;
			__editBoxTitle.HintText = "";
			Mark __markLeft21 = new Mark();
			MarkStyle __styleTempVariable58 = new MarkStyle();
			__markLeft21.Style = __styleTempVariable58;
			__editBoxTitle.LeftMark = __markLeft21;
			__editBoxTitle.Location = new Point(88, 116);
			__editBoxTitle.Name = "editBoxTitle";
			Mark __markRight21 = new Mark();
			MarkStyle __styleTempVariable59 = new MarkStyle();
			__markRight21.Style = __styleTempVariable59;
			__editBoxTitle.RightMark = __markRight21;
			__editBoxTitle.Size = new Size(172, 20);
			StickyLabel __stickyLabelTitle = new StickyLabel();
			__stickyLabelTitle.AutoSize = false;
			__stickyLabelTitle.LabelControl = __labelTitle;
			__stickyLabelTitle.Size = 80;
			__editBoxTitle.StickyLabel = __stickyLabelTitle;
			EditBoxStyle __styleTempVariable0004 = new EditBoxStyle();
			__styleTempVariable0004.BackColor = Color.LightCyan;
			__styleTempVariable0004.BorderColor = Color.DodgerBlue;
			__styleTempVariable0004.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable0004.Theme = Theme.Normal;
			__editBoxTitle.Style = __styleTempVariable0004;
			__editBoxTitle.TabIndex = 3;
			__editBoxEmployeeID.Description = null;
			__editBoxEmployeeID.HintText = "";
			Mark __markLeft22 = new Mark();
			MarkStyle __styleTempVariable60 = new MarkStyle();
			__markLeft22.Style = __styleTempVariable60;
			__editBoxEmployeeID.LeftMark = __markLeft22;
			__editBoxEmployeeID.Location = new Point(88, 44);
			__editBoxEmployeeID.Name = "editBoxEmployeeID";
			// Employee ID is the only read-only editor. It still holds TabIndex 0, the first
			// position in the editors' Tab sequence.
			__editBoxEmployeeID.ReadOnly = true;
			Mark __markRight22 = new Mark();
			MarkStyle __styleTempVariable61 = new MarkStyle();
			__markRight22.Style = __styleTempVariable61;
			__editBoxEmployeeID.RightMark = __markRight22;
			__editBoxEmployeeID.Size = new Size(172, 20);
			StickyLabel __stickyLabelEmployeeID = new StickyLabel();
			__stickyLabelEmployeeID.AutoSize = false;
			__stickyLabelEmployeeID.LabelControl = __labelEmployeeID;
			__stickyLabelEmployeeID.Size = 80;
			__editBoxEmployeeID.StickyLabel = __stickyLabelEmployeeID;
			// Only this editor uses a NavajoWhite fill and an accent border instead of LightCyan
			// with a DodgerBlue border. The border value matches the fill of its caption label's
			// style.
			EditBoxStyle __styleTempVariable0005 = new EditBoxStyle();
			__styleTempVariable0005.BackColor = Color.NavajoWhite;
			__styleTempVariable0005.BorderColor = Color.FromArgb(210, 130, 77);
			__styleTempVariable0005.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable0005.Theme = Theme.Normal;
			__editBoxEmployeeID.Style = __styleTempVariable0005;
			__editBoxEmployeeID.TabIndex = 0;
			// The header is docked to the top. Its explicit Location of (0, 0) and its width of
			// 432, equal to the panel width, match where docking places it. Its height of 20 is
			// why the first section bar starts at y 20.
			__header1.BackColor = Color.Transparent;
			__header1.Dock = DockStyle.Top;
			__header1.Image = null;
			__header1.ImageAlign = ContentAlignment.MiddleLeft;
			__header1.Location = new Point(0, 0);
			__header1.Name = "header1";
			__header1.Size = new Size(432, 20);
			// The header style builds a separate HeaderBorderStyle for each of the four edges,
			// each with its own line and fade color. A fade color is also set for the header body.
			HeaderStyle __styleTempVariable62 = new HeaderStyle();
			__styleTempVariable62.BackColor = Color.DodgerBlue;
			HeaderBorderStyle __styleTempVariable63 = new HeaderBorderStyle();
			__styleTempVariable63.FadeColor = Color.FromArgb(21, 104, 182);
			__styleTempVariable63.LineColor = Color.FromArgb(21, 104, 182);
			__styleTempVariable62.BorderBottom = __styleTempVariable63;
			HeaderBorderStyle __styleTempVariable64 = new HeaderBorderStyle();
			__styleTempVariable64.FadeColor = Color.LightBlue;
			__styleTempVariable64.LineColor = Color.FromArgb(74, 170, 232);
			__styleTempVariable62.BorderLeft = __styleTempVariable64;
			HeaderBorderStyle __styleTempVariable65 = new HeaderBorderStyle();
			__styleTempVariable65.FadeColor = Color.FromArgb(160, 191, 245);
			__styleTempVariable65.LineColor = Color.FromArgb(21, 104, 182);
			__styleTempVariable62.BorderRight = __styleTempVariable65;
			HeaderBorderStyle __styleTempVariable66 = new HeaderBorderStyle();
			__styleTempVariable66.FadeColor = Color.FromArgb(160, 191, 245);
			__styleTempVariable66.LineColor = Color.FromArgb(74, 170, 232);
			__styleTempVariable62.BorderTop = __styleTempVariable66;
			__styleTempVariable62.FadeColor = Color.FromArgb(24, 118, 206);
			// The header alone uses a bold point-sized font. It is built with the full Font
			// constructor, including the character set argument, while all other controls use the
			// same 8.25 point regular font.
			__styleTempVariable62.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			__header1.Style = __styleTempVariable62;
			__header1.TabIndex = 45;
			__header1.Text = "Employees";
			__header1.TextAlign = ContentAlignment.MiddleLeft;
			// The "Photo" area is an ordinary label with a line border and rectangular shape, not
			// an image control. It spans x 272 to 420 and y 44 to 208, exactly the height of the
			// seven upper-column rows beside it.
			__label2.BackColor = Color.Transparent;
			__label2.ForeColor = Color.DodgerBlue;
			__label2.Location = new Point(272, 44);
			__label2.Name = "label2";
			__label2.Size = new Size(148, 164);
			LabelStyle __styleTempVariable67 = new LabelStyle();
			__styleTempVariable67.BackColor = Color.FromArgb(195, 233, 255);
			__styleTempVariable67.BorderColor = Color.DodgerBlue;
			__styleTempVariable67.BorderStyle = BorderStyle.Line;
			__styleTempVariable67.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable67.ForeColor = Color.DodgerBlue;
			__styleTempVariable67.Shape = Shape.Rectangle;
			__label2.Style = __styleTempVariable67;
			// As with the caption labels, TabStop is false, so this TabIndex does not put the
			// placeholder in the Tab sequence.
			__label2.TabIndex = 32;
			__label2.TabStop = false;
			__label2.Text = "Photo";
			__label2.TextAlign = ContentAlignment.MiddleCenter;
			// The section bars are anchored to the top, left and right. Starting at x 0 and 432
			// wide, they span the panel's full width and stretch with it if the panel widens.
			__labelSection2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			__labelSection2.BackColor = Color.Transparent;
			__labelSection2.ForeColor = Color.White;
			// The "Personal Info" bar sits from y 216 to 232. That leaves 8 pixels below the upper
			// block's bottom at 208 and 8 pixels above the address row at 240.
			__labelSection2.Location = new Point(0, 216);
			__labelSection2.Name = "labelSection2";
			__labelSection2.Size = new Size(432, 16);
			// Both section bars use a blue back color that fades to Transparent with a
			// BackwardDiagonal fill. They set no Shape, unlike the slanted caption labels.
			LabelStyle __styleTempVariable68 = new LabelStyle();
			__styleTempVariable68.BackColor = Color.DodgerBlue;
			__styleTempVariable68.FadeColor = Color.Transparent;
			__styleTempVariable68.FillStyle = FillStyle.BackwardDiagonal;
			__styleTempVariable68.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable68.ForeColor = Color.White;
			__labelSection2.Style = __styleTempVariable68;
			__labelSection2.TabIndex = 30;
			__labelSection2.TabStop = false;
			__labelSection2.Text = "Personal Info";
			__labelSection2.TextAlign = ContentAlignment.MiddleLeft;
			__labelSection1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			__labelSection1.BackColor = Color.Transparent;
			__labelSection1.ForeColor = Color.White;
			// The "Company Info" bar starts at y 20, directly under the 20 pixel header. It ends
			// at 36, 8 pixels above the first field row at 44.
			__labelSection1.Location = new Point(0, 20);
			__labelSection1.Name = "labelSection1";
			__labelSection1.Size = new Size(432, 16);
			LabelStyle __styleTempVariable69 = new LabelStyle();
			__styleTempVariable69.BackColor = Color.DodgerBlue;
			__styleTempVariable69.FadeColor = Color.Transparent;
			__styleTempVariable69.FillStyle = FillStyle.BackwardDiagonal;
			__styleTempVariable69.Font = new Font("Microsoft Sans Serif", 8.25F);
			__styleTempVariable69.ForeColor = Color.White;
			__labelSection1.Style = __styleTempVariable69;
			// This label's TabIndex of 0 equals the Employee ID editor's. With TabStop false it
			// never takes part in Tab navigation, so the duplicate does not change the editor
			// order.
			__labelSection1.TabIndex = 0;
			__labelSection1.TabStop = false;
			__labelSection1.Text = "Company Info";
			__labelSection1.TextAlign = ContentAlignment.MiddleLeft;
			// Only the panel is returned. Its Controls collection holds all 34 children added
			// above, and each caption label is also reachable from its editor through
			// StickyLabel.LabelControl.
			return __containerPanelEmployee;
		}
	}
}
