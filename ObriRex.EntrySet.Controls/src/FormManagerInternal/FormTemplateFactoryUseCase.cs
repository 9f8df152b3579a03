/*
 * Builds three ready-made contact-entry layouts for a form designer, each as one bordered
 * container panel holding twelve labels, nine edit boxes, two combo boxes, a divider and a rich
 * description label. Each static method asks the supplied IDesignerHost to create the 26 controls,
 * passing a name produced by FormTemplateFactory.GenerateNewName from a base name. It then builds
 * fresh style, mark and sticky-label objects with new, sets positions, styles and tab order,
 * parents every other control to the panel, and returns only the panel. The three methods share
 * one grid and one wiring pattern and differ in the highlighted styling: border kinds on edit
 * boxes, colored and shaped labels, or visible colored marks with tooltips. The class holds no
 * fields, so nothing is kept between calls, and each call yields an independent set of components
 * registered with the host.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// ToolboxItem(false) keeps this type out of the designer toolbox, and DesignTimeVisible(false)
	/// hides it from the design surface. The class has only static members, so it serves as a
	/// holder for the three layout builders rather than something placed on a form.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class FormTemplateFactoryUseCase
	{
		/// <summary>
		/// Creates new controls for Use Case 1.
		/// </summary>
		public static System.Windows.Forms.Control CreateUseCase1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			#region Declare all user defined controls.
			// Every control is created through designerHost.CreateComponent rather than with new,
			// so it belongs to the host's container and is sited there, where the designer can
			// select and persist it. The name passed in comes from GenerateNewName, given the base
			// name and both services. The as cast leaves the variable null if the host returns
			// some other type, and later property sets would then throw. Names are fully qualified
			// because System.Windows.Forms, also imported, has its own Label, ComboBox,
			// ComboBoxStyle and BorderStyle, which would make the short names ambiguous.
			ObriRex.EntrySet.Label labelState = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelAddress1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelAddress2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCountry = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelTelephone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelWebPage = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelEmail = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCompany = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelSection1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			// The panel is created the same way as its future children, so all 26 components live
			// in one host container. The children are attached to it only later, in the panel
			// block, and it is the only control the method returns.
			ObriRex.EntrySet.ContainerPanel containerPanelContact = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ObriRex.EntrySet.ContainerPanel;
			// Use Case 1 names its combo boxes comboBox1 and comboBox2. The layout blocks put
			// comboBox1 in the State/Province slot and comboBox2 in the Country/Region slot; the
			// other two methods use comboBoxState and comboBoxCountry for the same positions.
			ObriRex.EntrySet.ComboBox comboBox2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ComboBox), FormTemplateFactory.GenerateNewName("comboBox2", designerHost, referenceService)) as ObriRex.EntrySet.ComboBox;
			ObriRex.EntrySet.ComboBox comboBox1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService)) as ObriRex.EntrySet.ComboBox;
			ObriRex.EntrySet.EditBox editBoxTelephone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxEmail = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxWebPage = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxAddress2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxCompany = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxAddress1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			// The divider and rich label are decorations. Neither gets a sticky label or marks,
			// and the divider is later given TabStop false like the labels.
			ObriRex.EntrySet.Divider dividerSection1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as ObriRex.EntrySet.Divider;
			ObriRex.EntrySet.RichLabel richLabel1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.RichLabel), FormTemplateFactory.GenerateNewName("richLabel1", designerHost, referenceService)) as ObriRex.EntrySet.RichLabel;
			#endregion Declare all user defined controls.
			#region Define control styles
			// Style objects are made with new, not through the host, so they are plain property
			// values rather than components. In this method each style, mark, mark style, sticky
			// label, list style and list item object is handed to exactly one control, so no two
			// controls share a style object, and editing one of them touches only one control's
			// settings.
			ObriRex.EntrySet.LabelStyle style_labelTelephone = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCountry = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelName = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelAddress2 = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCity = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelPostalCode = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelState = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCompany = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelWebPage = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelAddress1 = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelEmail = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.ContainerPanelStyle style_containerPanelContact = new ObriRex.EntrySet.ContainerPanelStyle();
			// Every editor and combo box gets a pair of Mark objects, left and right, each with
			// its own MarkStyle, plus its own StickyLabel and style. In this use case none of the
			// marks has a color, tooltip or visibility set, so they keep Mark's defaults; Use Case
			// 3 fills some of them in.
			ObriRex.EntrySet.Mark leftMark_comboBox1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_comboBox1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_comboBox1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_comboBox1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_comboBox1 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.ComboBoxStyle style_comboBox1 = new ObriRex.EntrySet.ComboBoxStyle();
			// A combo box style is built in three layers. The list item style goes into a
			// ComboBoxStyleList as ItemStyle, the list goes into the ComboBoxStyle as ListStyle,
			// and that style goes on the combo box. comboStyle1 and comboItem1 serve comboBox1;
			// comboStyle2 and comboItem2 serve comboBox2.
			ObriRex.EntrySet.ComboBoxStyleList comboStyle1 = new ObriRex.EntrySet.ComboBoxStyleList();
			ObriRex.EntrySet.ComboBoxStyleListItem comboItem1 = new ObriRex.EntrySet.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark leftMark_editBoxPostalCode = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxPostalCode_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxPostalCode = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxPostalCode_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxPostalCode = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxPostalCode = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxAddress1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxAddress1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxAddress1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxAddress1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxAddress1 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxAddress1 = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxAddress2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxAddress2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxAddress2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxAddress2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxAddress2 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxAddress2 = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxCity = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxCity_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxCity = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxCity_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxCity = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxCity = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_comboBox2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_comboBox2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_comboBox2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_comboBox2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_comboBox2 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.ComboBoxStyle style_comboBox2 = new ObriRex.EntrySet.ComboBoxStyle();
			ObriRex.EntrySet.ComboBoxStyleList comboStyle2 = new ObriRex.EntrySet.ComboBoxStyleList();
			ObriRex.EntrySet.ComboBoxStyleListItem comboItem2 = new ObriRex.EntrySet.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark leftMark_editBoxTelephone = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxTelephone_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxTelephone = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxTelephone_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxTelephone = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxTelephone = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxWebPage = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxWebPage_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxWebPage = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxWebPage_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxWebPage = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxWebPage = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxName = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxName_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxName = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxName_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxName = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxName = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxEmail = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxEmail_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxEmail = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxEmail_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxEmail = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxEmail = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxCompany = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxCompany_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxCompany = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxCompany_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxCompany = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxCompany = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.RichLabelStyle style_richLabel1 = new ObriRex.EntrySet.RichLabelStyle();
			// The divider style is assigned later with no fields changed, so the divider draws
			// with DividerStyle defaults; the heading's style is the only bold one in the method.
			ObriRex.EntrySet.DividerStyle style_dividerSection1 = new ObriRex.EntrySet.DividerStyle();
			ObriRex.EntrySet.LabelStyle style_labelSection1 = new ObriRex.EntrySet.LabelStyle();
			#endregion Define Control Styles.
			#region labelTelephone Style

			// Labels form a two-column grid of five rows. The left column starts at x 10 with
			// width 208 and the right at x 230 with width 212. Rows start at y 18 and step by 44
			// (18, 62, 106, 150, 194). Telephone is the fifth row on the left, so its label sits
			// at (10, 194). Each label is 39 to 41 pixels tall, taller than the 18-pixel gap to
			// its editor, so every label's area reaches behind the editor placed under it.
			labelTelephone.BackColor = System.Drawing.Color.Transparent;
			// BackColor and ForeColor are set on the control and, below, ForeColor again on its
			// LabelStyle. Every label in this method keeps the two ForeColor values equal, so a
			// color change belongs in both places.
			labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Location = new System.Drawing.Point(10, 194);
			labelTelephone.Name = "labelTelephone";
			labelTelephone.Size = new System.Drawing.Size(208, 41);
			// Every label, edit box and rich label style in this method gets its own new Font of
			// the same face at 8.25 points. Combo box, divider and panel styles are left without
			// one. The section heading is the only font made bold.
			style_labelTelephone.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			// Each style is filled in before it is assigned to Style, and that order is kept for
			// every control in the file.
			labelTelephone.Style = style_labelTelephone;
			labelTelephone.TabIndex = 16;
			// Labels carry a TabIndex but TabStop false, so keyboard focus skips them whatever
			// number they hold. That is why labelName can carry 4, the same as editBoxTelephone,
			// and labelSection1 can carry 0, the same as editBoxName, without changing the
			// editors' order.
			labelTelephone.TabStop = false;
			labelTelephone.Text = "Telephone Number:";

			#endregion labelTelephone Style

            #region labelCountry Style

			labelCountry.BackColor = System.Drawing.Color.Transparent;
			labelCountry.ForeColor = System.Drawing.Color.DimGray;
			// labelCountry is the fifth row of the right column: x 230, the column's origin, and y
			// 194, the same row as the Telephone label. Its height of 39 instead of 41 is shared
			// with labelState.
			labelCountry.Location = new System.Drawing.Point(230, 194);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new System.Drawing.Size(212, 39);
            style_labelCountry.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Style = style_labelCountry;
			labelCountry.TabIndex = 22;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country/Region:";

			#endregion labelCountry Style

            #region labelName Style

			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			// labelName is the top-left cell at (10, 18). Its editor sits 18 pixels lower at y 36
			// and is the first tab stop of the panel.
			labelName.Location = new System.Drawing.Point(10, 18);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(208, 41);
            style_labelName.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = style_labelName;
			labelName.TabIndex = 4;
			labelName.TabStop = false;
			labelName.Text = "Name:";

			#endregion labelName Style

            #region labelAddress2 Style

			labelAddress2.BackColor = System.Drawing.Color.Transparent;
			labelAddress2.ForeColor = System.Drawing.Color.Gray;
			labelAddress2.Location = new System.Drawing.Point(230, 62);
			labelAddress2.Name = "labelAddress2";
			labelAddress2.Size = new System.Drawing.Size(212, 41);
            style_labelAddress2.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelAddress2.ForeColor = System.Drawing.Color.Gray;
			labelAddress2.Style = style_labelAddress2;
			labelAddress2.TabIndex = 18;
			labelAddress2.TabStop = false;
			labelAddress2.Text = "Address Line 2:";

			#endregion labelAddress2 Style

            #region labelCity Style

			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Location = new System.Drawing.Point(230, 106);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(212, 41);
            style_labelCity.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Style = style_labelCity;
			labelCity.TabIndex = 19;
			labelCity.TabStop = false;
			labelCity.Text = "City:";

			#endregion labelCity Style

            #region labelPostalCode Style

			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode.ForeColor = System.Drawing.Color.DimGray;
			// Postal Code shares the fourth right-hand row with State. State spans x 230 to 362
			// (width 132) and Postal Code spans x 366 to 442 (width 76), leaving a 4-pixel gap.
			// Together the pair spans the same 230 to 442 as a full-width right-column label.
			labelPostalCode.Location = new System.Drawing.Point(366, 150);
			labelPostalCode.Name = "labelPostalCode";
			labelPostalCode.Size = new System.Drawing.Size(76, 41);
            style_labelPostalCode.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelPostalCode.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Style = style_labelPostalCode;
			labelPostalCode.TabIndex = 20;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code: ";

			#endregion labelPostalCode Style

            #region labelState Style

			labelState.BackColor = System.Drawing.Color.Transparent;
			labelState.ForeColor = System.Drawing.Color.DimGray;
			// labelState is narrower (132) than the other right-column labels so that Postal Code
			// fits in the same row. Its 39-pixel height matches labelCountry.
			labelState.Location = new System.Drawing.Point(230, 150);
			labelState.Name = "labelState";
			labelState.Size = new System.Drawing.Size(132, 39);
            style_labelState.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Style = style_labelState;
			labelState.TabIndex = 21;
			labelState.TabStop = false;
			labelState.Text = "State/Province:";

			#endregion labelState Style

            #region labelCompany Style

			labelCompany.BackColor = System.Drawing.Color.Transparent;
			labelCompany.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Location = new System.Drawing.Point(10, 62);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new System.Drawing.Size(208, 41);
            style_labelCompany.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCompany.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Style = style_labelCompany;
			labelCompany.TabIndex = 14;
			labelCompany.TabStop = false;
			labelCompany.Text = "Company:";

			#endregion labelCompany Style

            #region labelWebPage Style

			labelWebPage.BackColor = System.Drawing.Color.Transparent;
			labelWebPage.ForeColor = System.Drawing.Color.Gray;
			labelWebPage.Location = new System.Drawing.Point(10, 106);
			labelWebPage.Name = "labelWebPage";
			labelWebPage.Size = new System.Drawing.Size(208, 41);
            style_labelWebPage.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelWebPage.ForeColor = System.Drawing.Color.Gray;
			labelWebPage.Style = style_labelWebPage;
			labelWebPage.TabIndex = 24;
			labelWebPage.TabStop = false;
			labelWebPage.Text = "Web Page Address:";

			#endregion labelWebPage Style

            #region labelAddress1 Style

			labelAddress1.BackColor = System.Drawing.Color.Transparent;
			labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Location = new System.Drawing.Point(230, 18);
			labelAddress1.Name = "labelAddress1";
			labelAddress1.Size = new System.Drawing.Size(212, 41);
            style_labelAddress1.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Style = style_labelAddress1;
			labelAddress1.TabIndex = 17;
			labelAddress1.TabStop = false;
			labelAddress1.Text = "Address Line 1:";

			#endregion labelAddress1 Style

            #region labelEmail Style

			labelEmail.BackColor = System.Drawing.Color.Transparent;
			labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Location = new System.Drawing.Point(10, 150);
			labelEmail.Name = "labelEmail";
			labelEmail.Size = new System.Drawing.Size(208, 41);
            style_labelEmail.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Style = style_labelEmail;
			labelEmail.TabIndex = 15;
			labelEmail.TabStop = false;
			labelEmail.Text = "E-mail Address:";

			#endregion labelEmail Style

            #region containerPanelContact Style

			// The casts and parentheses only combine four ContainerPanelBorder flags with bitwise
			// OR, so the panel draws a border on all four sides; leaving a flag out drops that
			// side.
			containerPanelContact.Border = ((ContainerPanelBorder)(((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) 
                        | ContainerPanelBorder.Top) 
                        | ContainerPanelBorder.Bottom))));
			// Children are added in a fixed order. With the standard Control.Controls collection,
			// a control added earlier sits higher in the z-order, so the two combo boxes and nine
			// edit boxes, added first, draw over the labels added after them. This matters because
			// each label overlaps the editor below it: labelName covers y 18 to 59 and editBoxName
			// y 36 to 56. Adding the labels first would put them on top of their editors.
			containerPanelContact.Controls.Add(comboBox1);
			containerPanelContact.Controls.Add(editBoxPostalCode);
			containerPanelContact.Controls.Add(editBoxAddress1);
			containerPanelContact.Controls.Add(editBoxAddress2);
			containerPanelContact.Controls.Add(editBoxCity);
			containerPanelContact.Controls.Add(comboBox2);
			containerPanelContact.Controls.Add(editBoxTelephone);
			containerPanelContact.Controls.Add(editBoxWebPage);
			containerPanelContact.Controls.Add(editBoxName);
			containerPanelContact.Controls.Add(editBoxEmail);
			containerPanelContact.Controls.Add(editBoxCompany);
			// The rich label goes in after the editors and before the labels. It overlaps none of
			// them, since it starts at y 248 and the lowest editor row ends at 232.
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
			// The divider and the section heading share the top strip. The heading sits at (4, 4)
			// and the divider starts at x 56, just past the heading's 49-pixel width (4 + 49 =
			// 53).
			containerPanelContact.Controls.Add(dividerSection1);
			containerPanelContact.Controls.Add(labelSection1);
			containerPanelContact.Controls.Add(labelState);
			// The panel size follows its contents. The rich label ends at x 12 + 428 = 440 and y
			// 248 + 80 = 328, so a 452 by 340 panel leaves a 12-pixel margin on the right and
			// bottom. Use Cases 2 and 3 shrink the rich label to 68 high and the panel to 328 to
			// keep the same margin. The panel's own TabIndex of 3 applies within whatever parent
			// it is later placed in.
			containerPanelContact.Location = new System.Drawing.Point(12, 16);
			containerPanelContact.Name = "containerPanelContact";
			containerPanelContact.Size = new System.Drawing.Size(452, 340);
			containerPanelContact.Style = style_containerPanelContact;
			containerPanelContact.TabIndex = 3;

			#endregion containerPanelContact Style

            #region comboBox1 Style

			// Combo box setup follows the edit box pattern but without HintText: Description set
			// to null, both marks attached, position and size, sticky label, layered style, then
			// tab index.
			comboBox1.Description = null;
			leftMark_comboBox1.Style = leftMark_comboBox1_Style;
			comboBox1.LeftMark = leftMark_comboBox1;
			// comboBox1 sits under labelState at (232, 168) and is 128 wide. It ends at 360, just
			// inside the label's 362, which leaves room for the postal code editor at 368.
			comboBox1.Location = new System.Drawing.Point(232, 168);
			comboBox1.Name = "comboBox1";
			rightMark_comboBox1.Style = rightMark_comboBox1_Style;
			comboBox1.RightMark = rightMark_comboBox1;
			comboBox1.Size = new System.Drawing.Size(128, 20);
			// The StickyLabel ties the editor to its caption: LabelControl points at labelState,
			// created at the top of the method. Unlike the edit boxes, the combo boxes' sticky
			// labels set no Size, so they keep StickyLabel's default.
			stickyLabel_comboBox1.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_comboBox1.Border = true;
			stickyLabel_comboBox1.LabelControl = labelState;
			comboBox1.StickyLabel = stickyLabel_comboBox1;
			// Wiring runs from the inside out, so assigning style_comboBox1 to the combo box is
			// the step that brings the list and item styles onto the control.
			comboStyle1.ItemStyle = comboItem1;
			style_comboBox1.ListStyle = comboStyle1;
			comboBox1.Style = style_comboBox1;
			comboBox1.TabIndex = 8;

			#endregion comboBox1 Style

            #region editBoxPostalCode Style

			editBoxPostalCode.Description = null;
			// Every edit box in the file sets Description to null and HintText explicitly, and
			// every combo box sets Description, so each starts from the same values whatever its
			// constructor leaves there.
			editBoxPostalCode.HintText = "";
			leftMark_editBoxPostalCode.Style = leftMark_editBoxPostalCode_Style;
			editBoxPostalCode.LeftMark = leftMark_editBoxPostalCode;
			// The postal code editor sits at (368, 168) and is 72 wide. It ends at x 440, matching
			// the right edge of every other right-column editor (232 + 208 = 440).
			editBoxPostalCode.Location = new System.Drawing.Point(368, 168);
			editBoxPostalCode.Name = "editBoxPostalCode";
			rightMark_editBoxPostalCode.Style = rightMark_editBoxPostalCode_Style;
			editBoxPostalCode.RightMark = rightMark_editBoxPostalCode;
			editBoxPostalCode.Size = new System.Drawing.Size(72, 20);
			stickyLabel_editBoxPostalCode.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxPostalCode.Border = true;
			stickyLabel_editBoxPostalCode.LabelControl = labelPostalCode;
			// Each sticky label's Size equals the width of the label it points to. Here it is 76
			// for the 76-wide postal code label; right-column editors use 212 and left-column ones
			// use 208.
			stickyLabel_editBoxPostalCode.Size = 76;
			editBoxPostalCode.StickyLabel = stickyLabel_editBoxPostalCode;

            style_editBoxPostalCode.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxPostalCode.Style = style_editBoxPostalCode;
			editBoxPostalCode.TabIndex = 9;

			#endregion editBoxPostalCode Style

            #region editBoxAddress1 Style

			editBoxAddress1.Description = null;
			editBoxAddress1.HintText = "";
			leftMark_editBoxAddress1.Style = leftMark_editBoxAddress1_Style;
			editBoxAddress1.LeftMark = leftMark_editBoxAddress1;
			// Editors sit 18 pixels below their labels and 2 pixels further in, so labelAddress1
			// at (230, 18) puts editBoxAddress1 at (232, 36). Right-column editors are 208 wide
			// inside 212-wide labels, and left-column editors are 204 wide inside 208-wide labels.
			editBoxAddress1.Location = new System.Drawing.Point(232, 36);
			editBoxAddress1.Name = "editBoxAddress1";
			rightMark_editBoxAddress1.Style = rightMark_editBoxAddress1_Style;
			editBoxAddress1.RightMark = rightMark_editBoxAddress1;
			editBoxAddress1.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxAddress1.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxAddress1.Border = true;
			stickyLabel_editBoxAddress1.LabelControl = labelAddress1;
			stickyLabel_editBoxAddress1.Size = 212;
			editBoxAddress1.StickyLabel = stickyLabel_editBoxAddress1;

            style_editBoxAddress1.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxAddress1.Style = style_editBoxAddress1;
			editBoxAddress1.TabIndex = 5;

			#endregion editBoxAddress1 Style

            #region editBoxAddress2 Style

			editBoxAddress2.Description = null;
			editBoxAddress2.HintText = "";
			leftMark_editBoxAddress2.Style = leftMark_editBoxAddress2_Style;
			editBoxAddress2.LeftMark = leftMark_editBoxAddress2;
			editBoxAddress2.Location = new System.Drawing.Point(232, 80);
			editBoxAddress2.Name = "editBoxAddress2";
			rightMark_editBoxAddress2.Style = rightMark_editBoxAddress2_Style;
			editBoxAddress2.RightMark = rightMark_editBoxAddress2;
			editBoxAddress2.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxAddress2.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxAddress2.Border = true;
			stickyLabel_editBoxAddress2.LabelControl = labelAddress2;
			stickyLabel_editBoxAddress2.Size = 212;
			editBoxAddress2.StickyLabel = stickyLabel_editBoxAddress2;
			style_editBoxAddress2.BorderStyle = ObriRex.EntrySet.BorderStyle.Dot;
            style_editBoxAddress2.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxAddress2.Style = style_editBoxAddress2;
			editBoxAddress2.TabIndex = 6;

			#endregion editBoxAddress2 Style

            #region editBoxCity Style

			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			leftMark_editBoxCity.Style = leftMark_editBoxCity_Style;
			editBoxCity.LeftMark = leftMark_editBoxCity;
			editBoxCity.Location = new System.Drawing.Point(232, 124);
			editBoxCity.Name = "editBoxCity";
			rightMark_editBoxCity.Style = rightMark_editBoxCity_Style;
			editBoxCity.RightMark = rightMark_editBoxCity;
			editBoxCity.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxCity.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxCity.Border = true;
			stickyLabel_editBoxCity.LabelControl = labelCity;
			stickyLabel_editBoxCity.Size = 212;
			editBoxCity.StickyLabel = stickyLabel_editBoxCity;
            style_editBoxCity.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxCity.Style = style_editBoxCity;
			editBoxCity.TabIndex = 7;

			#endregion editBoxCity Style

            #region comboBox2 Style

			comboBox2.Description = null;
			leftMark_comboBox2.Style = leftMark_comboBox2_Style;
			comboBox2.LeftMark = leftMark_comboBox2;
			comboBox2.Location = new System.Drawing.Point(232, 212);
			comboBox2.Name = "comboBox2";
			rightMark_comboBox2.Style = rightMark_comboBox2_Style;
			comboBox2.RightMark = rightMark_comboBox2;
			comboBox2.Size = new System.Drawing.Size(208, 20);
			stickyLabel_comboBox2.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_comboBox2.Border = true;
			stickyLabel_comboBox2.LabelControl = labelCountry;
			comboBox2.StickyLabel = stickyLabel_comboBox2;
			comboStyle2.ItemStyle = comboItem2;
			style_comboBox2.ListStyle = comboStyle2;
			comboBox2.Style = style_comboBox2;
			comboBox2.TabIndex = 10;

			#endregion comboBox2 Style

            #region editBoxTelephone Style

			editBoxTelephone.Description = null;
			editBoxTelephone.HintText = "";
			leftMark_editBoxTelephone.Style = leftMark_editBoxTelephone_Style;
			editBoxTelephone.LeftMark = leftMark_editBoxTelephone;
			editBoxTelephone.Location = new System.Drawing.Point(12, 212);
			// The mask, the length limit and the starting text line up. "(999) 000-0000" is 14
			// characters, MaxLength is 14, and the initial Text "(___) ___-____" is also 14
			// characters, with an underscore in each of the ten digit positions and the
			// punctuation where the mask has it. Changing the mask means updating all three.
			editBoxTelephone.Mask = "(999) 000-0000";
			editBoxTelephone.MaxLength = 14;
			editBoxTelephone.Name = "editBoxTelephone";
			rightMark_editBoxTelephone.Style = rightMark_editBoxTelephone_Style;
			editBoxTelephone.RightMark = rightMark_editBoxTelephone;
			editBoxTelephone.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxTelephone.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxTelephone.Border = true;
			stickyLabel_editBoxTelephone.LabelControl = labelTelephone;
			stickyLabel_editBoxTelephone.Size = 208;
			editBoxTelephone.StickyLabel = stickyLabel_editBoxTelephone;
			// Telephone is the only editor given a red border color in this use case; its border
			// style is left at the EditBoxStyle default.
			style_editBoxTelephone.BorderColor = System.Drawing.Color.Red;
            style_editBoxTelephone.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxTelephone.Style = style_editBoxTelephone;
			editBoxTelephone.TabIndex = 4;
			// Text is assigned after Mask and MaxLength, so the 14-character limit already holds
			// when the 14-character placeholder arrives, and the placeholder fits exactly.
			editBoxTelephone.Text = "(___) ___-____";

			#endregion editBoxTelephone Style

            #region editBoxWebPage Style

			editBoxWebPage.Description = null;
			editBoxWebPage.HintText = "";
			leftMark_editBoxWebPage.Style = leftMark_editBoxWebPage_Style;
			editBoxWebPage.LeftMark = leftMark_editBoxWebPage;
			editBoxWebPage.Location = new System.Drawing.Point(12, 124);
			editBoxWebPage.Name = "editBoxWebPage";
			rightMark_editBoxWebPage.Style = rightMark_editBoxWebPage_Style;
			editBoxWebPage.RightMark = rightMark_editBoxWebPage;
			editBoxWebPage.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxWebPage.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxWebPage.Border = true;
			stickyLabel_editBoxWebPage.LabelControl = labelWebPage;
			stickyLabel_editBoxWebPage.Size = 208;
			editBoxWebPage.StickyLabel = stickyLabel_editBoxWebPage;
			// Web Page is the second dotted editor, pairing with its Gray label above.
			style_editBoxWebPage.BorderStyle = ObriRex.EntrySet.BorderStyle.Dot;
            style_editBoxWebPage.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxWebPage.Style = style_editBoxWebPage;
			editBoxWebPage.TabIndex = 2;

			#endregion editBoxWebPage Style

            #region editBoxName Style

			editBoxName.Description = null;
			editBoxName.HintText = "";
			leftMark_editBoxName.Style = leftMark_editBoxName_Style;
			editBoxName.LeftMark = leftMark_editBoxName;
			editBoxName.Location = new System.Drawing.Point(12, 36);
			editBoxName.Name = "editBoxName";
			rightMark_editBoxName.Style = rightMark_editBoxName_Style;
			editBoxName.RightMark = rightMark_editBoxName;
			editBoxName.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxName.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxName.Border = true;
			stickyLabel_editBoxName.LabelControl = labelName;
			stickyLabel_editBoxName.Size = 208;
			editBoxName.StickyLabel = stickyLabel_editBoxName;
			style_editBoxName.BorderColor = System.Drawing.Color.Black;
			style_editBoxName.BorderStyle = ObriRex.EntrySet.BorderStyle.Double;
            style_editBoxName.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxName.Style = style_editBoxName;
			// TabIndex 0 makes the Name box the first focus stop inside the panel.
			editBoxName.TabIndex = 0;

			#endregion editBoxName Style

            #region editBoxEmail Style

			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			leftMark_editBoxEmail.Style = leftMark_editBoxEmail_Style;
			editBoxEmail.LeftMark = leftMark_editBoxEmail;
			editBoxEmail.Location = new System.Drawing.Point(12, 168);
			// Only the e-mail and telephone editors set MaxLength in this method. E-mail sets it
			// to 0, and what a 0 limit does is decided inside EditBox.
			editBoxEmail.MaxLength = 0;
			editBoxEmail.Name = "editBoxEmail";
			rightMark_editBoxEmail.Style = rightMark_editBoxEmail_Style;
			editBoxEmail.RightMark = rightMark_editBoxEmail;
			editBoxEmail.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxEmail.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxEmail.Border = true;
			stickyLabel_editBoxEmail.LabelControl = labelEmail;
			stickyLabel_editBoxEmail.Size = 208;
			editBoxEmail.StickyLabel = stickyLabel_editBoxEmail;
            style_editBoxEmail.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxEmail.Style = style_editBoxEmail;
			editBoxEmail.TabIndex = 3;

			#endregion editBoxEmail Style

            #region editBoxCompany Style

			editBoxCompany.Description = null;
			editBoxCompany.HintText = "";
			leftMark_editBoxCompany.Style = leftMark_editBoxCompany_Style;
			editBoxCompany.LeftMark = leftMark_editBoxCompany;
			editBoxCompany.Location = new System.Drawing.Point(12, 80);
			editBoxCompany.Name = "editBoxCompany";
			rightMark_editBoxCompany.Style = rightMark_editBoxCompany_Style;
			editBoxCompany.RightMark = rightMark_editBoxCompany;
			editBoxCompany.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxCompany.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxCompany.Border = true;
			stickyLabel_editBoxCompany.LabelControl = labelCompany;
			stickyLabel_editBoxCompany.Size = 208;
			editBoxCompany.StickyLabel = stickyLabel_editBoxCompany;
            style_editBoxCompany.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxCompany.Style = style_editBoxCompany;
			editBoxCompany.TabIndex = 1;

			#endregion editBoxCompany Style

            #region richLabel1 Style

			// The rich label spans the panel's inner width from x 12 to 440. It sits below the
			// last editor row, which ends at y 232, and runs from y 248 to 328.
			richLabel1.Location = new System.Drawing.Point(12, 248);
			richLabel1.Name = "richLabel1";
			richLabel1.Size = new System.Drawing.Size(428, 80);
			// The description box gets its look from this style: a PaleGoldenrod fill, a solid
			// DarkKhaki border and the FadeRight shape. The same settings are repeated in the
			// other two use cases.
			style_richLabel1.BackColor = System.Drawing.Color.PaleGoldenrod;
			style_richLabel1.BorderColor = System.Drawing.Color.DarkKhaki;
			style_richLabel1.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            style_richLabel1.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_richLabel1.Shape = ObriRex.EntrySet.Shape.FadeRight;
			richLabel1.Style = style_richLabel1;
			richLabel1.TabIndex = 26;
			// The text is a markup string handed to RichLabel as written; RichLabel interprets the
			// #-prefixed codes. The + pieces only split the literal across source lines, and they
			// join with no separator, so a code cut across two pieces, as on the third piece,
			// still reads whole. The \r\n starts a new line after the first segment.
			richLabel1.Text = "#B+Description:#B-\r\nObriRex #CC04000EditBoxes#C000000 supports several types" + 
				" of colored borders. You can choose from - #CC04000None,#C000000 #CC04000Solid,#C000000 #CC04" + 
				"000Dot#C000000 and #CC04000Double#C000000 borders. Different types of borders can be used to" + 
				" highlight some of the EditBoxes on the form. Double border is perfect to notify about imp" + 
				"ortant information, red border to highlight wrongly entered data and dotted border for opt" + 
				"ional values.";

			#endregion richLabel1 Style

            #region dividerSection1 Style

			// The divider runs from x 56 to 440 at y 8 and is 8 pixels tall, beside the section
			// heading at (4, 4).
			dividerSection1.Location = new System.Drawing.Point(56, 8);
			dividerSection1.Name = "dividerSection1";
			dividerSection1.Size = new System.Drawing.Size(384, 8);
			dividerSection1.Style = style_dividerSection1;
			// The divider has TabIndex 1, the same number as editBoxCompany, but TabStop false
			// keeps it out of the focus order, so the editors' sequence is unchanged.
			dividerSection1.TabIndex = 1;
			dividerSection1.TabStop = false;

			#endregion dividerSection1 Style

            #region labelSection1 Style

			// AutoSize is set before Size. If the label sizes itself to its text, the 49 by 19
			// size is only a starting value, and the divider's x of 56 assumes the heading stays
			// narrower than about 52 pixels.
			labelSection1.AutoSize = true;
			labelSection1.BackColor = System.Drawing.Color.Transparent;
			labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Location = new System.Drawing.Point(4, 4);
			labelSection1.Name = "labelSection1";
			labelSection1.Size = new System.Drawing.Size(49, 19);
			// The heading is the only bold text here, with RoyalBlue set on both the control and
			// the style.
			style_labelSection1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
			style_labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Style = style_labelSection1;
			labelSection1.TabIndex = 0;
			labelSection1.TabStop = false;
			labelSection1.Text = "Contact";

			#endregion labelSection1 Style

			// Only the panel is returned. Every other control created above is reachable through
			// its Controls collection, and all of them, panel included, are already registered
			// with the designer host, so placing the panel brings the whole layout with it.
			return containerPanelContact;
		}

		/// <summary>
		/// Creates new controls for Use Case 2.
		/// </summary>
		public static System.Windows.Forms.Control CreateUseCase2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			#region Declare all user defined controls.
			// Builds the same 26-control contact layout as Use Case 1, on the same grid and with
			// the same creation pattern, but the styling moves from editors to labels. Every edit
			// box keeps a plain EditBoxStyle apart from its font. Instead, Postal Code gets a
			// red-filled rectangle, E-mail a red dotted rectangle, and Company a colored fill. The
			// combo boxes here are named comboBoxState and comboBoxCountry.
			ObriRex.EntrySet.Label labelState = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelAddress1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelAddress2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCountry = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelTelephone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelWebPage = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelEmail = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCompany = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelSection1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.ContainerPanel containerPanelContact = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ObriRex.EntrySet.ContainerPanel;
			ObriRex.EntrySet.ComboBox comboBoxState = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ObriRex.EntrySet.ComboBox;
			ObriRex.EntrySet.ComboBox comboBoxCountry = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ObriRex.EntrySet.ComboBox;
			ObriRex.EntrySet.EditBox editBoxTelephone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxEmail = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxWebPage = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxAddress2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxCompany = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxAddress1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.Divider dividerSection1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as ObriRex.EntrySet.Divider;
			ObriRex.EntrySet.RichLabel richLabel1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.RichLabel), FormTemplateFactory.GenerateNewName("richLabel1", designerHost, referenceService)) as ObriRex.EntrySet.RichLabel;
			#endregion Declare all user defined controls.
			#region Define control styles
			// Styles are declared in a different order from Use Case 1, which has no effect,
			// because each object is used only by the control whose name it carries.
			ObriRex.EntrySet.LabelStyle style_labelState = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelPostalCode = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelName = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelAddress1 = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelAddress2 = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCity = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCountry = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelTelephone = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelWebPage = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelEmail = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCompany = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.ContainerPanelStyle style_containerPanelContact = new ObriRex.EntrySet.ContainerPanelStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxTelephone = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxTelephone_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxTelephone = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxTelephone_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxTelephone = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxTelephone = new ObriRex.EntrySet.EditBoxStyle();
			// The country combo box uses comboStyle2 and comboItem2, and the state combo box uses
			// comboStyle1 and comboItem1; each pair is wired to one box only.
			ObriRex.EntrySet.Mark leftMark_comboBoxCountry = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_comboBoxCountry_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_comboBoxCountry = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_comboBoxCountry_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_comboBoxCountry = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.ComboBoxStyle style_comboBoxCountry = new ObriRex.EntrySet.ComboBoxStyle();
			ObriRex.EntrySet.ComboBoxStyleList comboStyle2 = new ObriRex.EntrySet.ComboBoxStyleList();
			ObriRex.EntrySet.ComboBoxStyleListItem comboItem2 = new ObriRex.EntrySet.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark leftMark_editBoxPostalCode = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxPostalCode_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxPostalCode = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxPostalCode_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxPostalCode = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxPostalCode = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxCompany = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxCompany_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxCompany = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxCompany_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxCompany = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxCompany = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxName = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxName_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxName = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxName_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxName = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxName = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxWebPage = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxWebPage_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxWebPage = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxWebPage_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxWebPage = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxWebPage = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxAddress1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxAddress1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxAddress1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxAddress1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxAddress1 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxAddress1 = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxCity = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxCity_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxCity = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxCity_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxCity = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxCity = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxEmail = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxEmail_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxEmail = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxEmail_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxEmail = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxEmail = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxAddress2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxAddress2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxAddress2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxAddress2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxAddress2 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxAddress2 = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_comboBoxState = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_comboBoxState_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_comboBoxState = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_comboBoxState_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_comboBoxState = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.ComboBoxStyle style_comboBoxState = new ObriRex.EntrySet.ComboBoxStyle();
			ObriRex.EntrySet.ComboBoxStyleList comboStyle1 = new ObriRex.EntrySet.ComboBoxStyleList();
			ObriRex.EntrySet.ComboBoxStyleListItem comboItem1 = new ObriRex.EntrySet.ComboBoxStyleListItem();
			ObriRex.EntrySet.RichLabelStyle style_richLabel1 = new ObriRex.EntrySet.RichLabelStyle();
			ObriRex.EntrySet.DividerStyle style_dividerSection1 = new ObriRex.EntrySet.DividerStyle();
			ObriRex.EntrySet.LabelStyle style_labelSection1 = new ObriRex.EntrySet.LabelStyle();
			#endregion Define Control Styles.
			#region labelState Style

			// labelState carries TabIndex 25 here instead of 21 in the other two use cases. With
			// TabStop false the number does not enter the focus order.
			labelState.BackColor = System.Drawing.Color.Transparent;
			labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Location = new System.Drawing.Point(230, 150);
			labelState.Name = "labelState";
			labelState.Size = new System.Drawing.Size(132, 39);
            style_labelState.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Style = style_labelState;
			labelState.TabIndex = 25;
			labelState.TabStop = false;
			labelState.Text = "State/Province:";

			#endregion labelState Style

            #region labelPostalCode Style

			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			// Postal Code is the first highlighted label: white text on a red fill drawn in the
			// Rectangle shape. White is set on both the control's ForeColor and the style's, so
			// the two stay equal. The control's BackColor stays Transparent while the fill comes
			// from the style.
			labelPostalCode.ForeColor = System.Drawing.Color.White;
			labelPostalCode.Location = new System.Drawing.Point(366, 150);
			labelPostalCode.Name = "labelPostalCode";
			// The width here is 77, one pixel more than in the other use cases, while the editor's
			// sticky label below still uses 76.
			labelPostalCode.Size = new System.Drawing.Size(77, 41);
			style_labelPostalCode.BackColor = System.Drawing.Color.Red;
            style_labelPostalCode.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelPostalCode.ForeColor = System.Drawing.Color.White;
			style_labelPostalCode.Shape = ObriRex.EntrySet.Shape.Rectangle;
			labelPostalCode.Style = style_labelPostalCode;
			labelPostalCode.TabIndex = 20;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code: ";

			#endregion labelPostalCode Style

            #region labelName Style

			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Location = new System.Drawing.Point(10, 18);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(208, 41);
            style_labelName.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = style_labelName;
			labelName.TabIndex = 4;
			labelName.TabStop = false;
			labelName.Text = "Name:";

			#endregion labelName Style

            #region labelAddress1 Style

			labelAddress1.BackColor = System.Drawing.Color.Transparent;
			labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Location = new System.Drawing.Point(230, 18);
			labelAddress1.Name = "labelAddress1";
			labelAddress1.Size = new System.Drawing.Size(212, 41);
            style_labelAddress1.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Style = style_labelAddress1;
			labelAddress1.TabIndex = 17;
			labelAddress1.TabStop = false;
			labelAddress1.Text = "Address Line 1:";

			#endregion labelAddress1 Style

            #region labelAddress2 Style

			labelAddress2.BackColor = System.Drawing.Color.Transparent;
			labelAddress2.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Location = new System.Drawing.Point(230, 62);
			labelAddress2.Name = "labelAddress2";
			labelAddress2.Size = new System.Drawing.Size(212, 41);
            style_labelAddress2.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelAddress2.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Style = style_labelAddress2;
			labelAddress2.TabIndex = 18;
			labelAddress2.TabStop = false;
			labelAddress2.Text = "Address Line 2:";

			#endregion labelAddress2 Style

            #region labelCity Style

			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Location = new System.Drawing.Point(230, 106);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(212, 41);
            style_labelCity.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Style = style_labelCity;
			labelCity.TabIndex = 19;
			labelCity.TabStop = false;
			labelCity.Text = "City:";

			#endregion labelCity Style

            #region labelCountry Style

			labelCountry.BackColor = System.Drawing.Color.Transparent;
			labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Location = new System.Drawing.Point(230, 194);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new System.Drawing.Size(212, 39);
            style_labelCountry.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Style = style_labelCountry;
			labelCountry.TabIndex = 22;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country/Region:";

			#endregion labelCountry Style

            #region labelTelephone Style

			labelTelephone.BackColor = System.Drawing.Color.Transparent;
			labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Location = new System.Drawing.Point(10, 194);
			labelTelephone.Name = "labelTelephone";
			labelTelephone.Size = new System.Drawing.Size(208, 41);
            style_labelTelephone.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Style = style_labelTelephone;
			labelTelephone.TabIndex = 16;
			labelTelephone.TabStop = false;
			labelTelephone.Text = "Telephone Number:";

			#endregion labelTelephone Style

            #region labelWebPage Style

			labelWebPage.BackColor = System.Drawing.Color.Transparent;
			labelWebPage.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Location = new System.Drawing.Point(10, 106);
			labelWebPage.Name = "labelWebPage";
			labelWebPage.Size = new System.Drawing.Size(208, 41);
            style_labelWebPage.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelWebPage.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Style = style_labelWebPage;
			labelWebPage.TabIndex = 24;
			labelWebPage.TabStop = false;
			labelWebPage.Text = "Web Page Address:";

			#endregion labelWebPage Style

            #region labelEmail Style

			labelEmail.BackColor = System.Drawing.Color.Transparent;
			labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Location = new System.Drawing.Point(10, 150);
			labelEmail.Name = "labelEmail";
			// E-mail's label is 209 wide and outlined with a red dotted border in the Rectangle
			// shape. It has no fill, so only the outline marks it out.
			labelEmail.Size = new System.Drawing.Size(209, 41);
			style_labelEmail.BorderColor = System.Drawing.Color.Red;
			style_labelEmail.BorderStyle = ObriRex.EntrySet.BorderStyle.Dot;
            style_labelEmail.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelEmail.ForeColor = System.Drawing.Color.DimGray;
			style_labelEmail.Shape = ObriRex.EntrySet.Shape.Rectangle;
			labelEmail.Style = style_labelEmail;
			labelEmail.TabIndex = 15;
			labelEmail.TabStop = false;
			labelEmail.Text = "E-mail Address:";

			#endregion labelEmail Style

            #region labelCompany Style

			labelCompany.BackColor = System.Drawing.Color.Transparent;
			// Company is the only label whose style sets no ForeColor, and its control ForeColor
			// is Black rather than DimGray. Its style fill is built from red 255, green 192 and
			// blue 128; the System.Byte casts widen back to the int parameters of FromArgb.
			labelCompany.ForeColor = System.Drawing.Color.Black;
			labelCompany.Location = new System.Drawing.Point(10, 62);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new System.Drawing.Size(208, 41);
			style_labelCompany.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
            style_labelCompany.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelCompany.Style = style_labelCompany;
			labelCompany.TabIndex = 14;
			labelCompany.TabStop = false;
			labelCompany.Text = "Company:";

			#endregion labelCompany Style

            #region containerPanelContact Style

			// The panel gets the same four-sided border and the same add order as in Use Case 1,
			// so editors again draw above the labels that overlap them.
			containerPanelContact.Border = ((ContainerPanelBorder)(((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) 
                        | ContainerPanelBorder.Top) 
                        | ContainerPanelBorder.Bottom))));
			containerPanelContact.Controls.Add(comboBoxState);
			containerPanelContact.Controls.Add(editBoxPostalCode);
			containerPanelContact.Controls.Add(editBoxAddress1);
			containerPanelContact.Controls.Add(editBoxAddress2);
			containerPanelContact.Controls.Add(editBoxCity);
			containerPanelContact.Controls.Add(comboBoxCountry);
			containerPanelContact.Controls.Add(editBoxTelephone);
			containerPanelContact.Controls.Add(editBoxWebPage);
			containerPanelContact.Controls.Add(editBoxName);
			containerPanelContact.Controls.Add(editBoxEmail);
			containerPanelContact.Controls.Add(editBoxCompany);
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
			// The height is 328 rather than 340 because the rich label below is 68 tall and ends
			// at 248 + 68 = 316; 328 keeps the 12-pixel bottom margin.
			containerPanelContact.Size = new System.Drawing.Size(452, 328);
			containerPanelContact.Style = style_containerPanelContact;
			containerPanelContact.TabIndex = 3;

			#endregion containerPanelContact Style

            #region editBoxTelephone Style

			// The telephone editor keeps its mask, limit and placeholder from Use Case 1 but has
			// no red border color. No editor in this use case changes border style or color.
			editBoxTelephone.Description = null;
			editBoxTelephone.HintText = "";
			leftMark_editBoxTelephone.Style = leftMark_editBoxTelephone_Style;
			editBoxTelephone.LeftMark = leftMark_editBoxTelephone;
			editBoxTelephone.Location = new System.Drawing.Point(12, 212);
			editBoxTelephone.Mask = "(999) 000-0000";
			editBoxTelephone.MaxLength = 14;
			editBoxTelephone.Name = "editBoxTelephone";
			rightMark_editBoxTelephone.Style = rightMark_editBoxTelephone_Style;
			editBoxTelephone.RightMark = rightMark_editBoxTelephone;
			editBoxTelephone.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxTelephone.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxTelephone.Border = true;
			stickyLabel_editBoxTelephone.LabelControl = labelTelephone;
			stickyLabel_editBoxTelephone.Size = 208;
			editBoxTelephone.StickyLabel = stickyLabel_editBoxTelephone;
            style_editBoxTelephone.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxTelephone.Style = style_editBoxTelephone;
			editBoxTelephone.TabIndex = 4;
			editBoxTelephone.Text = "(___) ___-____";

			#endregion editBoxTelephone Style

            #region comboBoxCountry Style

			// The country combo box takes the Country/Region row at (232, 212) with the full
			// right-column width of 208, and tab index 10 makes it the last stop.
			comboBoxCountry.Description = null;
			leftMark_comboBoxCountry.Style = leftMark_comboBoxCountry_Style;
			comboBoxCountry.LeftMark = leftMark_comboBoxCountry;
			comboBoxCountry.Location = new System.Drawing.Point(232, 212);
			comboBoxCountry.Name = "comboBoxCountry";
			rightMark_comboBoxCountry.Style = rightMark_comboBoxCountry_Style;
			comboBoxCountry.RightMark = rightMark_comboBoxCountry;
			comboBoxCountry.Size = new System.Drawing.Size(208, 20);
			stickyLabel_comboBoxCountry.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_comboBoxCountry.Border = true;
			stickyLabel_comboBoxCountry.LabelControl = labelCountry;
			comboBoxCountry.StickyLabel = stickyLabel_comboBoxCountry;
			// Style layering as before: comboItem2 goes into comboStyle2, that list into the combo
			// style, and the style onto the control.
			comboStyle2.ItemStyle = comboItem2;
			style_comboBoxCountry.ListStyle = comboStyle2;
			comboBoxCountry.Style = style_comboBoxCountry;
			comboBoxCountry.TabIndex = 10;

			#endregion comboBoxCountry Style

            #region editBoxPostalCode Style

			editBoxPostalCode.Description = null;
			editBoxPostalCode.HintText = "";
			leftMark_editBoxPostalCode.Style = leftMark_editBoxPostalCode_Style;
			editBoxPostalCode.LeftMark = leftMark_editBoxPostalCode;
			editBoxPostalCode.Location = new System.Drawing.Point(368, 168);
			editBoxPostalCode.Name = "editBoxPostalCode";
			rightMark_editBoxPostalCode.Style = rightMark_editBoxPostalCode_Style;
			editBoxPostalCode.RightMark = rightMark_editBoxPostalCode;
			editBoxPostalCode.Size = new System.Drawing.Size(72, 20);
			stickyLabel_editBoxPostalCode.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxPostalCode.Border = true;
			stickyLabel_editBoxPostalCode.LabelControl = labelPostalCode;
			stickyLabel_editBoxPostalCode.Size = 76;
			editBoxPostalCode.StickyLabel = stickyLabel_editBoxPostalCode;
            style_editBoxPostalCode.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxPostalCode.Style = style_editBoxPostalCode;
			editBoxPostalCode.TabIndex = 9;

			#endregion editBoxPostalCode Style

            #region editBoxCompany Style

			// The remaining editors repeat Use Case 1's positions, sizes, sticky labels and tab
			// indexes exactly, only with default borders. The three methods share no layout code,
			// so a grid change made in one has to be copied into the others by hand.
			editBoxCompany.Description = null;
			editBoxCompany.HintText = "";
			leftMark_editBoxCompany.Style = leftMark_editBoxCompany_Style;
			editBoxCompany.LeftMark = leftMark_editBoxCompany;
			editBoxCompany.Location = new System.Drawing.Point(12, 80);
			editBoxCompany.Name = "editBoxCompany";
			rightMark_editBoxCompany.Style = rightMark_editBoxCompany_Style;
			editBoxCompany.RightMark = rightMark_editBoxCompany;
			editBoxCompany.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxCompany.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxCompany.Border = true;
			stickyLabel_editBoxCompany.LabelControl = labelCompany;
			stickyLabel_editBoxCompany.Size = 208;
			editBoxCompany.StickyLabel = stickyLabel_editBoxCompany;
            style_editBoxCompany.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxCompany.Style = style_editBoxCompany;
			editBoxCompany.TabIndex = 1;

			#endregion editBoxCompany Style

            #region editBoxName Style

			editBoxName.Description = null;
			editBoxName.HintText = "";
			leftMark_editBoxName.Style = leftMark_editBoxName_Style;
			editBoxName.LeftMark = leftMark_editBoxName;
			editBoxName.Location = new System.Drawing.Point(12, 36);
			editBoxName.Name = "editBoxName";
			rightMark_editBoxName.Style = rightMark_editBoxName_Style;
			editBoxName.RightMark = rightMark_editBoxName;
			editBoxName.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxName.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxName.Border = true;
			stickyLabel_editBoxName.LabelControl = labelName;
			stickyLabel_editBoxName.Size = 208;
			editBoxName.StickyLabel = stickyLabel_editBoxName;
            style_editBoxName.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxName.Style = style_editBoxName;
			editBoxName.TabIndex = 0;

			#endregion editBoxName Style

            #region editBoxWebPage Style

			editBoxWebPage.Description = null;
			editBoxWebPage.HintText = "";
			leftMark_editBoxWebPage.Style = leftMark_editBoxWebPage_Style;
			editBoxWebPage.LeftMark = leftMark_editBoxWebPage;
			editBoxWebPage.Location = new System.Drawing.Point(12, 124);
			editBoxWebPage.Name = "editBoxWebPage";
			rightMark_editBoxWebPage.Style = rightMark_editBoxWebPage_Style;
			editBoxWebPage.RightMark = rightMark_editBoxWebPage;
			editBoxWebPage.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxWebPage.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxWebPage.Border = true;
			stickyLabel_editBoxWebPage.LabelControl = labelWebPage;
			stickyLabel_editBoxWebPage.Size = 208;
			editBoxWebPage.StickyLabel = stickyLabel_editBoxWebPage;
            style_editBoxWebPage.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxWebPage.Style = style_editBoxWebPage;
			editBoxWebPage.TabIndex = 2;

			#endregion editBoxWebPage Style

            #region editBoxAddress1 Style

			editBoxAddress1.Description = null;
			editBoxAddress1.HintText = "";
			leftMark_editBoxAddress1.Style = leftMark_editBoxAddress1_Style;
			editBoxAddress1.LeftMark = leftMark_editBoxAddress1;
			editBoxAddress1.Location = new System.Drawing.Point(232, 36);
			editBoxAddress1.Name = "editBoxAddress1";
			rightMark_editBoxAddress1.Style = rightMark_editBoxAddress1_Style;
			editBoxAddress1.RightMark = rightMark_editBoxAddress1;
			editBoxAddress1.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxAddress1.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxAddress1.Border = true;
			stickyLabel_editBoxAddress1.LabelControl = labelAddress1;
			stickyLabel_editBoxAddress1.Size = 212;
			editBoxAddress1.StickyLabel = stickyLabel_editBoxAddress1;
            style_editBoxAddress1.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxAddress1.Style = style_editBoxAddress1;
			editBoxAddress1.TabIndex = 5;

			#endregion editBoxAddress1 Style

            #region editBoxCity Style

			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			leftMark_editBoxCity.Style = leftMark_editBoxCity_Style;
			editBoxCity.LeftMark = leftMark_editBoxCity;
			editBoxCity.Location = new System.Drawing.Point(232, 124);
			editBoxCity.Name = "editBoxCity";
			rightMark_editBoxCity.Style = rightMark_editBoxCity_Style;
			editBoxCity.RightMark = rightMark_editBoxCity;
			editBoxCity.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxCity.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxCity.Border = true;
			stickyLabel_editBoxCity.LabelControl = labelCity;
			stickyLabel_editBoxCity.Size = 212;
			editBoxCity.StickyLabel = stickyLabel_editBoxCity;
            style_editBoxCity.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxCity.Style = style_editBoxCity;
			editBoxCity.TabIndex = 7;

			#endregion editBoxCity Style

            #region editBoxEmail Style

			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			leftMark_editBoxEmail.Style = leftMark_editBoxEmail_Style;
			editBoxEmail.LeftMark = leftMark_editBoxEmail;
			editBoxEmail.Location = new System.Drawing.Point(12, 168);
			editBoxEmail.MaxLength = 0;
			editBoxEmail.Name = "editBoxEmail";
			rightMark_editBoxEmail.Style = rightMark_editBoxEmail_Style;
			editBoxEmail.RightMark = rightMark_editBoxEmail;
			editBoxEmail.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxEmail.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxEmail.Border = true;
			stickyLabel_editBoxEmail.LabelControl = labelEmail;
			stickyLabel_editBoxEmail.Size = 208;
			editBoxEmail.StickyLabel = stickyLabel_editBoxEmail;
            style_editBoxEmail.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxEmail.Style = style_editBoxEmail;
			editBoxEmail.TabIndex = 3;

			#endregion editBoxEmail Style

            #region editBoxAddress2 Style

			editBoxAddress2.Description = null;
			editBoxAddress2.HintText = "";
			leftMark_editBoxAddress2.Style = leftMark_editBoxAddress2_Style;
			editBoxAddress2.LeftMark = leftMark_editBoxAddress2;
			editBoxAddress2.Location = new System.Drawing.Point(232, 80);
			editBoxAddress2.Name = "editBoxAddress2";
			rightMark_editBoxAddress2.Style = rightMark_editBoxAddress2_Style;
			editBoxAddress2.RightMark = rightMark_editBoxAddress2;
			editBoxAddress2.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxAddress2.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxAddress2.Border = true;
			stickyLabel_editBoxAddress2.LabelControl = labelAddress2;
			stickyLabel_editBoxAddress2.Size = 212;
			editBoxAddress2.StickyLabel = stickyLabel_editBoxAddress2;
            style_editBoxAddress2.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxAddress2.Style = style_editBoxAddress2;
			editBoxAddress2.TabIndex = 6;

			#endregion editBoxAddress2 Style

            #region comboBoxState Style

			comboBoxState.Description = null;
			leftMark_comboBoxState.Style = leftMark_comboBoxState_Style;
			comboBoxState.LeftMark = leftMark_comboBoxState;
			comboBoxState.Location = new System.Drawing.Point(232, 168);
			comboBoxState.Name = "comboBoxState";
			rightMark_comboBoxState.Style = rightMark_comboBoxState_Style;
			comboBoxState.RightMark = rightMark_comboBoxState;
			comboBoxState.Size = new System.Drawing.Size(128, 20);
			stickyLabel_comboBoxState.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_comboBoxState.Border = true;
			stickyLabel_comboBoxState.LabelControl = labelState;
			comboBoxState.StickyLabel = stickyLabel_comboBoxState;
			comboStyle1.ItemStyle = comboItem1;
			style_comboBoxState.ListStyle = comboStyle1;
			comboBoxState.Style = style_comboBoxState;
			comboBoxState.TabIndex = 8;

			#endregion comboBoxState Style

            #region richLabel1 Style

			// The rich label is 68 high, 12 pixels shorter than in Use Case 1, and the panel
			// height drops by the same 12 pixels.
			richLabel1.Location = new System.Drawing.Point(12, 248);
			richLabel1.Name = "richLabel1";
			richLabel1.Size = new System.Drawing.Size(428, 68);
			style_richLabel1.BackColor = System.Drawing.Color.PaleGoldenrod;
			style_richLabel1.BorderColor = System.Drawing.Color.DarkKhaki;
			style_richLabel1.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            style_richLabel1.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_richLabel1.Shape = ObriRex.EntrySet.Shape.FadeRight;
			richLabel1.Style = style_richLabel1;
			// TabIndex is 27 here, 26 in Use Case 1 and 28 in Use Case 3. The rich label gets no
			// TabStop setting, so unlike the labels its focus behaviour is whatever RichLabel
			// defaults to.
			richLabel1.TabIndex = 27;
			// This uses the same markup conventions as Use Case 1 but in a single literal.
			// RichLabel interprets the codes, so text edits must keep each code intact.
			richLabel1.Text = "#B+Description:#B-\r\nObriRex #CC04000Labels#C000000 can be used to highlight specific entities of the form. Set up label colors using #CC04000BackColor#C000000 property or use #CC04000FadeColor#C000000 and #CC04000Shape#C000000 in combination. Border can be used to highlight as well. There is also possibility to use border style in combination with color too.";

			#endregion richLabel1 Style

            #region dividerSection1 Style

			dividerSection1.Location = new System.Drawing.Point(56, 8);
			dividerSection1.Name = "dividerSection1";
			dividerSection1.Size = new System.Drawing.Size(384, 8);
			dividerSection1.Style = style_dividerSection1;
			dividerSection1.TabIndex = 1;
			dividerSection1.TabStop = false;

			#endregion dividerSection1 Style

            #region labelSection1 Style

			labelSection1.AutoSize = true;
			labelSection1.BackColor = System.Drawing.Color.Transparent;
			labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Location = new System.Drawing.Point(4, 4);
			labelSection1.Name = "labelSection1";
			labelSection1.Size = new System.Drawing.Size(49, 19);
			style_labelSection1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
			style_labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Style = style_labelSection1;
			labelSection1.TabIndex = 0;
			labelSection1.TabStop = false;
			labelSection1.Text = "Contact";

			#endregion labelSection1 Style

			// Returns the panel, which owns all 25 children built above.
			return containerPanelContact;
		}

		public static System.Windows.Forms.Control CreateUseCase3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			#region Declare all user defined controls.
			// Components are created through the host as in the other two methods. comboBoxCountry
			// is created before comboBoxState here, and each is still positioned explicitly
			// further down.
			ObriRex.EntrySet.Label labelState = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelAddress1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelAddress2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCountry = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelTelephone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelWebPage = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelEmail = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelCompany = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.Label labelSection1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as ObriRex.EntrySet.Label;
			ObriRex.EntrySet.ContainerPanel containerPanelContact = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ObriRex.EntrySet.ContainerPanel;
			ObriRex.EntrySet.ComboBox comboBoxCountry = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ObriRex.EntrySet.ComboBox;
			ObriRex.EntrySet.ComboBox comboBoxState = designerHost.CreateComponent(typeof(ObriRex.EntrySet.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ObriRex.EntrySet.ComboBox;
			ObriRex.EntrySet.EditBox editBoxTelephone = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxEmail = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxCity = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxWebPage = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxName = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxAddress2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxCompany = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.EditBox editBoxAddress1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as ObriRex.EntrySet.EditBox;
			ObriRex.EntrySet.Divider dividerSection1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as ObriRex.EntrySet.Divider;
			ObriRex.EntrySet.RichLabel richLabel1 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.RichLabel), FormTemplateFactory.GenerateNewName("richLabel1", designerHost, referenceService)) as ObriRex.EntrySet.RichLabel;
			#endregion Declare all user defined controls.
			#region Define control styles
			// The style objects are as before, but the rich label style is declared early this
			// time. comboStyle1 with comboItem1 go to the country combo box and comboStyle2 with
			// comboItem2 to the state one, the reverse of Use Case 2.
			ObriRex.EntrySet.LabelStyle style_labelCountry = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelState = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelAddress2 = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCity = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelTelephone = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelName = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelAddress1 = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelPostalCode = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelCompany = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelWebPage = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.LabelStyle style_labelEmail = new ObriRex.EntrySet.LabelStyle();
			ObriRex.EntrySet.ContainerPanelStyle style_containerPanelContact = new ObriRex.EntrySet.ContainerPanelStyle();
			ObriRex.EntrySet.RichLabelStyle style_richLabel1 = new ObriRex.EntrySet.RichLabelStyle();
			ObriRex.EntrySet.Mark leftMark_comboBoxCountry = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_comboBoxCountry_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_comboBoxCountry = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_comboBoxCountry_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_comboBoxCountry = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.ComboBoxStyle style_comboBoxCountry = new ObriRex.EntrySet.ComboBoxStyle();
			ObriRex.EntrySet.ComboBoxStyleList comboStyle1 = new ObriRex.EntrySet.ComboBoxStyleList();
			ObriRex.EntrySet.ComboBoxStyleListItem comboItem1 = new ObriRex.EntrySet.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark leftMark_editBoxTelephone = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxTelephone_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxTelephone = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxTelephone_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxTelephone = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxTelephone = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_comboBoxState = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_comboBoxState_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_comboBoxState = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_comboBoxState_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_comboBoxState = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.ComboBoxStyle style_comboBoxState = new ObriRex.EntrySet.ComboBoxStyle();
			ObriRex.EntrySet.ComboBoxStyleList comboStyle2 = new ObriRex.EntrySet.ComboBoxStyleList();
			ObriRex.EntrySet.ComboBoxStyleListItem comboItem2 = new ObriRex.EntrySet.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark leftMark_editBoxPostalCode = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxPostalCode_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxPostalCode = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxPostalCode_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxPostalCode = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxPostalCode = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxAddress1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxAddress1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxAddress1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxAddress1_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxAddress1 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxAddress1 = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxAddress2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxAddress2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxAddress2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxAddress2_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxAddress2 = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxAddress2 = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxCity = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxCity_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxCity = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxCity_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxCity = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxCity = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxWebPage = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxWebPage_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxWebPage = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxWebPage_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxWebPage = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxWebPage = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxEmail = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxEmail_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxEmail = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxEmail_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxEmail = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxEmail = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxName = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxName_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxName = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxName_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxName = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxName = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.Mark leftMark_editBoxCompany = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle leftMark_editBoxCompany_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark rightMark_editBoxCompany = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle rightMark_editBoxCompany_Style = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.StickyLabel stickyLabel_editBoxCompany = new ObriRex.EntrySet.StickyLabel();
			ObriRex.EntrySet.EditBoxStyle style_editBoxCompany = new ObriRex.EntrySet.EditBoxStyle();
			ObriRex.EntrySet.DividerStyle style_dividerSection1 = new ObriRex.EntrySet.DividerStyle();
			ObriRex.EntrySet.LabelStyle style_labelSection1 = new ObriRex.EntrySet.LabelStyle();
			#endregion Define Control Styles.
			#region labelCountry Style

			// All eleven field labels in this use case are plain: transparent background, DimGray
			// text on control and style, and the same positions and sizes as Use Case 1.
			labelCountry.BackColor = System.Drawing.Color.Transparent;
			labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Location = new System.Drawing.Point(230, 194);
			labelCountry.Name = "labelCountry";
			labelCountry.Size = new System.Drawing.Size(212, 39);
            style_labelCountry.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCountry.ForeColor = System.Drawing.Color.DimGray;
			labelCountry.Style = style_labelCountry;
			labelCountry.TabIndex = 22;
			labelCountry.TabStop = false;
			labelCountry.Text = "Country/Region:";

			#endregion labelCountry Style

            #region labelState Style

			labelState.BackColor = System.Drawing.Color.Transparent;
			labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Location = new System.Drawing.Point(230, 150);
			labelState.Name = "labelState";
			labelState.Size = new System.Drawing.Size(132, 39);
            style_labelState.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelState.ForeColor = System.Drawing.Color.DimGray;
			labelState.Style = style_labelState;
			labelState.TabIndex = 21;
			labelState.TabStop = false;
			labelState.Text = "State/Province:";

			#endregion labelState Style

            #region labelAddress2 Style

			labelAddress2.BackColor = System.Drawing.Color.Transparent;
			labelAddress2.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Location = new System.Drawing.Point(230, 62);
			labelAddress2.Name = "labelAddress2";
			labelAddress2.Size = new System.Drawing.Size(212, 41);
            style_labelAddress2.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelAddress2.ForeColor = System.Drawing.Color.DimGray;
			labelAddress2.Style = style_labelAddress2;
			labelAddress2.TabIndex = 18;
			labelAddress2.TabStop = false;
			labelAddress2.Text = "Address Line 2:";

			#endregion labelAddress2 Style

            #region labelCity Style

			labelCity.BackColor = System.Drawing.Color.Transparent;
			labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Location = new System.Drawing.Point(230, 106);
			labelCity.Name = "labelCity";
			labelCity.Size = new System.Drawing.Size(212, 41);
            style_labelCity.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCity.ForeColor = System.Drawing.Color.DimGray;
			labelCity.Style = style_labelCity;
			labelCity.TabIndex = 19;
			labelCity.TabStop = false;
			labelCity.Text = "City:";

			#endregion labelCity Style

            #region labelTelephone Style

			labelTelephone.BackColor = System.Drawing.Color.Transparent;
			labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Location = new System.Drawing.Point(10, 194);
			labelTelephone.Name = "labelTelephone";
			labelTelephone.Size = new System.Drawing.Size(208, 41);
            style_labelTelephone.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelTelephone.ForeColor = System.Drawing.Color.DimGray;
			labelTelephone.Style = style_labelTelephone;
			labelTelephone.TabIndex = 16;
			labelTelephone.TabStop = false;
			labelTelephone.Text = "Telephone Number:";

			#endregion labelTelephone Style

            #region labelName Style

			labelName.BackColor = System.Drawing.Color.Transparent;
			labelName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Location = new System.Drawing.Point(10, 18);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(208, 41);
            style_labelName.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelName.ForeColor = System.Drawing.Color.DimGray;
			labelName.Style = style_labelName;
			labelName.TabIndex = 4;
			labelName.TabStop = false;
			labelName.Text = "Name:";

			#endregion labelName Style

            #region labelAddress1 Style

			labelAddress1.BackColor = System.Drawing.Color.Transparent;
			labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Location = new System.Drawing.Point(230, 18);
			labelAddress1.Name = "labelAddress1";
			labelAddress1.Size = new System.Drawing.Size(212, 41);
            style_labelAddress1.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelAddress1.ForeColor = System.Drawing.Color.DimGray;
			labelAddress1.Style = style_labelAddress1;
			labelAddress1.TabIndex = 17;
			labelAddress1.TabStop = false;
			labelAddress1.Text = "Address Line 1:";

			#endregion labelAddress1 Style

            #region labelPostalCode Style

			labelPostalCode.BackColor = System.Drawing.Color.Transparent;
			labelPostalCode.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Location = new System.Drawing.Point(366, 150);
			labelPostalCode.Name = "labelPostalCode";
			labelPostalCode.Size = new System.Drawing.Size(76, 41);
            style_labelPostalCode.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelPostalCode.ForeColor = System.Drawing.Color.DimGray;
			labelPostalCode.Style = style_labelPostalCode;
			labelPostalCode.TabIndex = 20;
			labelPostalCode.TabStop = false;
			labelPostalCode.Text = "Postal Code: ";

			#endregion labelPostalCode Style

            #region labelCompany Style

			labelCompany.BackColor = System.Drawing.Color.Transparent;
			labelCompany.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Location = new System.Drawing.Point(10, 62);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new System.Drawing.Size(208, 41);
            style_labelCompany.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelCompany.ForeColor = System.Drawing.Color.DimGray;
			labelCompany.Style = style_labelCompany;
			labelCompany.TabIndex = 14;
			labelCompany.TabStop = false;
			labelCompany.Text = "Company:";

			#endregion labelCompany Style

            #region labelWebPage Style

			labelWebPage.BackColor = System.Drawing.Color.Transparent;
			labelWebPage.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Location = new System.Drawing.Point(10, 106);
			labelWebPage.Name = "labelWebPage";
			labelWebPage.Size = new System.Drawing.Size(208, 41);
            style_labelWebPage.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelWebPage.ForeColor = System.Drawing.Color.DimGray;
			labelWebPage.Style = style_labelWebPage;
			labelWebPage.TabIndex = 24;
			labelWebPage.TabStop = false;
			labelWebPage.Text = "Web Page Address:";

			#endregion labelWebPage Style

            #region labelEmail Style

			labelEmail.BackColor = System.Drawing.Color.Transparent;
			labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Location = new System.Drawing.Point(10, 150);
			labelEmail.Name = "labelEmail";
			labelEmail.Size = new System.Drawing.Size(208, 41);
            style_labelEmail.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_labelEmail.ForeColor = System.Drawing.Color.DimGray;
			labelEmail.Style = style_labelEmail;
			labelEmail.TabIndex = 15;
			labelEmail.TabStop = false;
			labelEmail.Text = "E-mail Address:";

			#endregion labelEmail Style

            #region containerPanelContact Style

			// The panel gets the same four-sided border and child order as in the other use cases,
			// sized 452 by 328 to fit the 68-high rich label.
			containerPanelContact.Border = ((ContainerPanelBorder)(((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) 
                        | ContainerPanelBorder.Top) 
                        | ContainerPanelBorder.Bottom))));
			containerPanelContact.Controls.Add(comboBoxState);
			containerPanelContact.Controls.Add(editBoxPostalCode);
			containerPanelContact.Controls.Add(editBoxAddress1);
			containerPanelContact.Controls.Add(editBoxAddress2);
			containerPanelContact.Controls.Add(editBoxCity);
			containerPanelContact.Controls.Add(comboBoxCountry);
			containerPanelContact.Controls.Add(editBoxTelephone);
			containerPanelContact.Controls.Add(editBoxWebPage);
			containerPanelContact.Controls.Add(editBoxName);
			containerPanelContact.Controls.Add(editBoxEmail);
			containerPanelContact.Controls.Add(editBoxCompany);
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
			containerPanelContact.Size = new System.Drawing.Size(452, 328);
			containerPanelContact.Style = style_containerPanelContact;
			containerPanelContact.TabIndex = 3;

			#endregion containerPanelContact Style

            #region richLabel1 Style

			// The rich label block comes before the editors in this method, unlike the other two.
			// The order of these property blocks does not matter, because every control already
			// exists and is parented to the panel by now.
			richLabel1.Location = new System.Drawing.Point(12, 248);
			richLabel1.Name = "richLabel1";
			richLabel1.Size = new System.Drawing.Size(428, 68);
			style_richLabel1.BackColor = System.Drawing.Color.PaleGoldenrod;
			style_richLabel1.BorderColor = System.Drawing.Color.DarkKhaki;
			style_richLabel1.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            style_richLabel1.Font = new Font("Microsoft Sans Serif", 8.25f);
			style_richLabel1.Shape = ObriRex.EntrySet.Shape.FadeRight;
			richLabel1.Style = style_richLabel1;
			richLabel1.TabIndex = 28;
			// This is a plain literal with the same markup codes as the other use cases. RichLabel
			// receives the string exactly as written, so keep each code unbroken when editing it.
			richLabel1.Text = "#B+Description:#B-\r\nSome controls like #CC04000EditBox#C000000 or #CC04000ComboBox#C000000 can show #CC04000marks#C000000, on the left or right border. Marks are set using #CC04000LeftMark#C000000 or #CC04000RightMark#C000000 properties. In addition to color, the location and shape - UpperCorner, LoweCorner and Strip can be set. Marks can have tooltips being shown when mouse is dragged over it.";

			#endregion richLabel1 Style

            #region comboBoxCountry Style

			comboBoxCountry.Description = null;
			leftMark_comboBoxCountry.Style = leftMark_comboBoxCountry_Style;
			comboBoxCountry.LeftMark = leftMark_comboBoxCountry;
			comboBoxCountry.Location = new System.Drawing.Point(232, 212);
			comboBoxCountry.Name = "comboBoxCountry";
			rightMark_comboBoxCountry.Style = rightMark_comboBoxCountry_Style;
			comboBoxCountry.RightMark = rightMark_comboBoxCountry;
			comboBoxCountry.Size = new System.Drawing.Size(208, 20);
			stickyLabel_comboBoxCountry.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_comboBoxCountry.Border = true;
			stickyLabel_comboBoxCountry.LabelControl = labelCountry;
			comboBoxCountry.StickyLabel = stickyLabel_comboBoxCountry;
			// comboStyle1 and comboItem1 serve the country box here. The pair's name has no effect
			// as long as each object is wired to one combo box.
			comboStyle1.ItemStyle = comboItem1;
			style_comboBoxCountry.ListStyle = comboStyle1;
			comboBoxCountry.Style = style_comboBoxCountry;
			comboBoxCountry.TabIndex = 10;

			#endregion comboBoxCountry Style

            #region editBoxTelephone Style

			// The telephone editor is identical to Use Case 2, with the mask, the 14-character
			// limit, the placeholder and the default border; no mark property is changed.
			editBoxTelephone.Description = null;
			editBoxTelephone.HintText = "";
			leftMark_editBoxTelephone.Style = leftMark_editBoxTelephone_Style;
			editBoxTelephone.LeftMark = leftMark_editBoxTelephone;
			editBoxTelephone.Location = new System.Drawing.Point(12, 212);
			editBoxTelephone.Mask = "(999) 000-0000";
			editBoxTelephone.MaxLength = 14;
			editBoxTelephone.Name = "editBoxTelephone";
			rightMark_editBoxTelephone.Style = rightMark_editBoxTelephone_Style;
			editBoxTelephone.RightMark = rightMark_editBoxTelephone;
			editBoxTelephone.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxTelephone.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxTelephone.Border = true;
			stickyLabel_editBoxTelephone.LabelControl = labelTelephone;
			stickyLabel_editBoxTelephone.Size = 208;
			editBoxTelephone.StickyLabel = stickyLabel_editBoxTelephone;
            style_editBoxTelephone.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxTelephone.Style = style_editBoxTelephone;
			editBoxTelephone.TabIndex = 4;
			editBoxTelephone.Text = "(___) ___-____";

			#endregion editBoxTelephone Style

            #region comboBoxState Style

			comboBoxState.Description = null;
			leftMark_comboBoxState.Style = leftMark_comboBoxState_Style;
			comboBoxState.LeftMark = leftMark_comboBoxState;
			comboBoxState.Location = new System.Drawing.Point(232, 168);
			comboBoxState.Name = "comboBoxState";
			rightMark_comboBoxState.Style = rightMark_comboBoxState_Style;
			comboBoxState.RightMark = rightMark_comboBoxState;
			comboBoxState.Size = new System.Drawing.Size(128, 20);
			stickyLabel_comboBoxState.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_comboBoxState.Border = true;
			stickyLabel_comboBoxState.LabelControl = labelState;
			comboBoxState.StickyLabel = stickyLabel_comboBoxState;
			comboStyle2.ItemStyle = comboItem2;
			style_comboBoxState.ListStyle = comboStyle2;
			comboBoxState.Style = style_comboBoxState;
			comboBoxState.TabIndex = 8;

			#endregion comboBoxState Style

            #region editBoxPostalCode Style

			editBoxPostalCode.Description = null;
			editBoxPostalCode.HintText = "";
			leftMark_editBoxPostalCode.Style = leftMark_editBoxPostalCode_Style;
			editBoxPostalCode.LeftMark = leftMark_editBoxPostalCode;
			editBoxPostalCode.Location = new System.Drawing.Point(368, 168);
			editBoxPostalCode.Name = "editBoxPostalCode";
			// The mark style is filled before it goes on the mark, and the mark before it goes on
			// the editor. UpperCorner alignment and Red are set on the style, then the tooltip
			// text and Visible true on the mark itself. Visible is set explicitly only on the four
			// highlighted marks; every other mark keeps the Mark default.
			rightMark_editBoxPostalCode_Style.Alignment = ObriRex.EntrySet.MarkAlignment.UpperCorner;
			rightMark_editBoxPostalCode_Style.Color = System.Drawing.Color.Red;
			rightMark_editBoxPostalCode.Style = rightMark_editBoxPostalCode_Style;
			// The tooltip belongs to the Mark, not to its MarkStyle. Each highlighted mark's text
			// names its color, so the two should change together.
			rightMark_editBoxPostalCode.Tooltip = "Tooltip for red right mark.";
			rightMark_editBoxPostalCode.Visible = true;
			editBoxPostalCode.RightMark = rightMark_editBoxPostalCode;
			// Width 72 and position (368, 168) are unchanged from the other use cases; the visible
			// right mark does not alter the editor's size or location.
			editBoxPostalCode.Size = new System.Drawing.Size(72, 20);
			stickyLabel_editBoxPostalCode.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxPostalCode.Border = true;
			stickyLabel_editBoxPostalCode.LabelControl = labelPostalCode;
			stickyLabel_editBoxPostalCode.Size = 76;
			editBoxPostalCode.StickyLabel = stickyLabel_editBoxPostalCode;
            style_editBoxPostalCode.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxPostalCode.Style = style_editBoxPostalCode;
			editBoxPostalCode.TabIndex = 9;

			#endregion editBoxPostalCode Style

            #region editBoxAddress1 Style

			editBoxAddress1.Description = null;
			editBoxAddress1.HintText = "";
			leftMark_editBoxAddress1.Style = leftMark_editBoxAddress1_Style;
			editBoxAddress1.LeftMark = leftMark_editBoxAddress1;
			editBoxAddress1.Location = new System.Drawing.Point(232, 36);
			editBoxAddress1.Name = "editBoxAddress1";
			rightMark_editBoxAddress1_Style.Alignment = ObriRex.EntrySet.MarkAlignment.UpperCorner;
			rightMark_editBoxAddress1_Style.Color = System.Drawing.Color.DarkOrange;
			rightMark_editBoxAddress1.Style = rightMark_editBoxAddress1_Style;
			rightMark_editBoxAddress1.Tooltip = "Tooltip for orange right mark.";
			rightMark_editBoxAddress1.Visible = true;
			editBoxAddress1.RightMark = rightMark_editBoxAddress1;
			editBoxAddress1.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxAddress1.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxAddress1.Border = true;
			stickyLabel_editBoxAddress1.LabelControl = labelAddress1;
			stickyLabel_editBoxAddress1.Size = 212;
			editBoxAddress1.StickyLabel = stickyLabel_editBoxAddress1;
            style_editBoxAddress1.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxAddress1.Style = style_editBoxAddress1;
			editBoxAddress1.TabIndex = 5;

			#endregion editBoxAddress1 Style

            #region editBoxCity Style

			editBoxCity.Description = null;
			editBoxCity.HintText = "";
			leftMark_editBoxCity.Style = leftMark_editBoxCity_Style;
			editBoxCity.LeftMark = leftMark_editBoxCity;
			editBoxCity.Location = new System.Drawing.Point(232, 124);
			editBoxCity.Name = "editBoxCity";
			rightMark_editBoxCity.Style = rightMark_editBoxCity_Style;
			editBoxCity.RightMark = rightMark_editBoxCity;
			editBoxCity.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxCity.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxCity.Border = true;
			stickyLabel_editBoxCity.LabelControl = labelCity;
			stickyLabel_editBoxCity.Size = 212;
			editBoxCity.StickyLabel = stickyLabel_editBoxCity;
            style_editBoxCity.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxCity.Style = style_editBoxCity;
			editBoxCity.TabIndex = 7;

			#endregion editBoxCity Style

            #region editBoxWebPage Style

			editBoxWebPage.Description = null;
			editBoxWebPage.HintText = "";
			leftMark_editBoxWebPage.Style = leftMark_editBoxWebPage_Style;
			editBoxWebPage.LeftMark = leftMark_editBoxWebPage;
			editBoxWebPage.Location = new System.Drawing.Point(12, 124);
			editBoxWebPage.Name = "editBoxWebPage";
			rightMark_editBoxWebPage.Style = rightMark_editBoxWebPage_Style;
			editBoxWebPage.RightMark = rightMark_editBoxWebPage;
			editBoxWebPage.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxWebPage.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxWebPage.Border = true;
			stickyLabel_editBoxWebPage.LabelControl = labelWebPage;
			stickyLabel_editBoxWebPage.Size = 208;
			editBoxWebPage.StickyLabel = stickyLabel_editBoxWebPage;
            style_editBoxWebPage.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxWebPage.Style = style_editBoxWebPage;
			editBoxWebPage.TabIndex = 2;

			#endregion editBoxWebPage Style

            #region editBoxEmail Style

			editBoxEmail.Description = null;
			editBoxEmail.HintText = "";
			// E-mail's mark is on the left side and uses LowerCorner; it is the only left mark and
			// the only lower-corner mark set in the file. Its right mark stays untouched.
			leftMark_editBoxEmail_Style.Alignment = ObriRex.EntrySet.MarkAlignment.LowerCorner;
			leftMark_editBoxEmail_Style.Color = System.Drawing.Color.RoyalBlue;
			leftMark_editBoxEmail.Style = leftMark_editBoxEmail_Style;
			leftMark_editBoxEmail.Tooltip = "Tooltip for blue left mark.";
			leftMark_editBoxEmail.Visible = true;
			editBoxEmail.LeftMark = leftMark_editBoxEmail;
			editBoxEmail.Location = new System.Drawing.Point(12, 168);
			editBoxEmail.MaxLength = 0;
			editBoxEmail.Name = "editBoxEmail";
			rightMark_editBoxEmail.Style = rightMark_editBoxEmail_Style;
			editBoxEmail.RightMark = rightMark_editBoxEmail;
			editBoxEmail.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxEmail.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxEmail.Border = true;
			stickyLabel_editBoxEmail.LabelControl = labelEmail;
			stickyLabel_editBoxEmail.Size = 208;
			editBoxEmail.StickyLabel = stickyLabel_editBoxEmail;
            style_editBoxEmail.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxEmail.Style = style_editBoxEmail;
			editBoxEmail.TabIndex = 3;

			#endregion editBoxEmail Style

            #region editBoxName Style

			editBoxName.Description = null;
			editBoxName.HintText = "";
			leftMark_editBoxName.Style = leftMark_editBoxName_Style;
			editBoxName.LeftMark = leftMark_editBoxName;
			editBoxName.Location = new System.Drawing.Point(12, 36);
			editBoxName.Name = "editBoxName";
			// Name's right mark sets only Color, Green, with no Alignment, so its placement comes
			// from MarkStyle's default. It is still made visible and given a tooltip like the
			// other three.
			rightMark_editBoxName_Style.Color = System.Drawing.Color.Green;
			rightMark_editBoxName.Style = rightMark_editBoxName_Style;
			rightMark_editBoxName.Tooltip = "Tooltip for green right mark.";
			rightMark_editBoxName.Visible = true;
			editBoxName.RightMark = rightMark_editBoxName;
			editBoxName.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxName.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxName.Border = true;
			stickyLabel_editBoxName.LabelControl = labelName;
			stickyLabel_editBoxName.Size = 208;
			editBoxName.StickyLabel = stickyLabel_editBoxName;
            style_editBoxName.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxName.Style = style_editBoxName;
			editBoxName.TabIndex = 0;

			#endregion editBoxName Style

            #region editBoxAddress2 Style

			editBoxAddress2.Description = null;
			editBoxAddress2.HintText = "";
			leftMark_editBoxAddress2.Style = leftMark_editBoxAddress2_Style;
			editBoxAddress2.LeftMark = leftMark_editBoxAddress2;
			editBoxAddress2.Location = new System.Drawing.Point(232, 80);
			editBoxAddress2.Name = "editBoxAddress2";
			rightMark_editBoxAddress2.Style = rightMark_editBoxAddress2_Style;
			editBoxAddress2.RightMark = rightMark_editBoxAddress2;
			editBoxAddress2.Size = new System.Drawing.Size(208, 20);
			stickyLabel_editBoxAddress2.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxAddress2.Border = true;
			stickyLabel_editBoxAddress2.LabelControl = labelAddress2;
			stickyLabel_editBoxAddress2.Size = 212;
			editBoxAddress2.StickyLabel = stickyLabel_editBoxAddress2;
            style_editBoxAddress2.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxAddress2.Style = style_editBoxAddress2;
			editBoxAddress2.TabIndex = 6;

			#endregion editBoxAddress2 Style

            #region editBoxCompany Style

			editBoxCompany.Description = null;
			editBoxCompany.HintText = "";
			leftMark_editBoxCompany.Style = leftMark_editBoxCompany_Style;
			editBoxCompany.LeftMark = leftMark_editBoxCompany;
			editBoxCompany.Location = new System.Drawing.Point(12, 80);
			editBoxCompany.Name = "editBoxCompany";
			rightMark_editBoxCompany.Style = rightMark_editBoxCompany_Style;
			editBoxCompany.RightMark = rightMark_editBoxCompany;
			editBoxCompany.Size = new System.Drawing.Size(204, 20);
			stickyLabel_editBoxCompany.Alignment = System.Drawing.ContentAlignment.TopLeft;
			stickyLabel_editBoxCompany.Border = true;
			stickyLabel_editBoxCompany.LabelControl = labelCompany;
			stickyLabel_editBoxCompany.Size = 208;
			editBoxCompany.StickyLabel = stickyLabel_editBoxCompany;
            style_editBoxCompany.Font = new Font("Microsoft Sans Serif", 8.25f);
			editBoxCompany.Style = style_editBoxCompany;
			editBoxCompany.TabIndex = 1;

			#endregion editBoxCompany Style

            #region dividerSection1 Style

			// The divider and heading repeat the shared top strip: the divider from x 56 to 440 at
			// y 8, and the heading at (4, 4) in bold RoyalBlue.
			dividerSection1.Location = new System.Drawing.Point(56, 8);
			dividerSection1.Name = "dividerSection1";
			dividerSection1.Size = new System.Drawing.Size(384, 8);
			dividerSection1.Style = style_dividerSection1;
			dividerSection1.TabIndex = 1;
			dividerSection1.TabStop = false;

			#endregion dividerSection1 Style

            #region labelSection1 Style

			labelSection1.AutoSize = true;
			labelSection1.BackColor = System.Drawing.Color.Transparent;
			labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Location = new System.Drawing.Point(4, 4);
			labelSection1.Name = "labelSection1";
			labelSection1.Size = new System.Drawing.Size(49, 19);
			style_labelSection1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
			style_labelSection1.ForeColor = System.Drawing.Color.RoyalBlue;
			labelSection1.Style = style_labelSection1;
			labelSection1.TabIndex = 0;
			labelSection1.TabStop = false;
			labelSection1.Text = "Contact";

			#endregion labelSection1 Style

			// Returns the panel with its 25 children. As in the other methods, nothing is kept in
			// static state, so each call yields a new, independent set of components.
			return containerPanelContact;		
		}
	}
}
