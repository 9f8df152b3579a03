/*
 * Builds an employee entry form inside a Windows Forms designer and returns the single panel that
 * holds it. The one method works in three passes. First it creates plain style objects:
 * caption-label, edit-box, combo-box, header, header-border and sticky-label settings. Then it
 * asks the designer host to create every control under a name produced by
 * FormTemplateFactory.GenerateNewName. Finally it positions, styles and tab-orders each control
 * and nests them all in containerPanelEmployee. Each sticky label gets its caption label before it
 * is handed to its editor, and the caller reaches every other control and style only through the
 * panel's Controls collection and the Style properties.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.EntrySet.Controls.FormManagerInternal;

namespace ObriRex.EntrySet.Controls.FormManagerInternal 
{
    #region FormTemplateFactoryNorthwind

    internal partial class FormTemplateFactoryNorthwind
    {
        #region Display Control Templates

        /// <summary>
        /// Create a "Employees" display control
        /// </summary>
        public static Control CreateEmployees3Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Get Our Label Styles 
            LabelStyle labelNotesStyle = new LabelStyle();
            LabelStyle labelCityStyle = new LabelStyle();
            LabelStyle labelExtensionStyle = new LabelStyle();
            LabelStyle labelMobilePhoneStyle = new LabelStyle();
            LabelStyle labelReportsToStyle = new LabelStyle();
            LabelStyle labelTitleStyle = new LabelStyle();
            LabelStyle labelEmployeeIDStyle = new LabelStyle();
            LabelStyle labelRegionStyle = new LabelStyle();
            LabelStyle labelBirthDateStyle = new LabelStyle();
            LabelStyle labelPostalCodeStyle = new LabelStyle();
            LabelStyle labelHomePhoneStyle = new LabelStyle();
            LabelStyle labelCountryStyle = new LabelStyle();
            LabelStyle labelAddressStyle = new LabelStyle();
            LabelStyle labelFirstNameStyle = new LabelStyle();
            LabelStyle labelLastNameStyle = new LabelStyle();

            // These three styles serve the photo placeholder label2 and the two section headings.
            // labelPhotoStyle gets no property until the label2 block near the end of the method,
            // so it stays at its defaults until then.
            LabelStyle labelPhotoStyle = new LabelStyle();
            LabelStyle styleLabelSection1 = new LabelStyle();
            LabelStyle styleLabelSection2 = new LabelStyle();

            // Created in the Our CPStyle block, but its only setting, the pale blue BackColor, is
            // applied right before it is attached to containerPanelEmployee.
            ContainerPanelStyle cpStyle;

            // Get Our StickyLabelStyles
            StickyLabel sl1;
            // Each editor or combo box gets its own sticky label: sl1 comboBoxRegion, sl2
            // comboBoxCountry, sl3 editBoxNotes, sl4 editBoxBirthDate, sl5 editBoxPostalCode, sl6
            // editBoxHomePhone, sl7 editBoxCity, sl8 editBoxAddress, sl9 comboBoxReportsTo, sl10
            // editBoxMobilePhone, sl11 editBoxExtension, sl12 editBoxFirstName, sl13
            // editBoxLastName, sl14 editBoxTitle, sl15 editBoxEmployeeID.
            StickyLabel sl2;
            StickyLabel sl3;
            StickyLabel sl4;
            StickyLabel sl5;
            StickyLabel sl6;
            StickyLabel sl7;
            StickyLabel sl8;
            StickyLabel sl9;
            StickyLabel sl10;
            StickyLabel sl11;
            StickyLabel sl12;
            StickyLabel sl13;
            StickyLabel sl14;
            StickyLabel sl15;

            // Get our ComboBox Styles
            ComboBoxStyle cb1Style;
            // ComboBoxStyle is created with new and given BackColor here, so it resolves to a
            // class from the enclosing ObriRex namespaces, which C# name lookup checks before the
            // using directives, and not to the System.Windows.Forms enum of the same name.
            // cb1Style ends up on comboBoxRegion, cb2Style on comboBoxCountry and cb3Style on
            // comboBoxReportsTo.
            ComboBoxStyle cb2Style;
            ComboBoxStyle cb3Style;

            // Get Our CBStyleListItems
            ComboBoxStyleListItem cbli1_1;
            // The three list item styles get no properties in this method; each is only wrapped by
            // its matching ComboBoxStyleList further down.
            ComboBoxStyleListItem cbli2_1;
            ComboBoxStyleListItem cbli3_1;

            // Get our ComboBox ListStyles
            ComboBoxStyleList cbls1;
            // cbls1 to cbls3 pair one-to-one with cb1Style to cb3Style. That gives each combo box
            // a chain of style, then list style, then item style that no other combo box shares.
            ComboBoxStyleList cbls2;
            ComboBoxStyleList cbls3;

            // Get Our EditBox Styles
            EditBoxStyle eb1Style;
            // Mapping of edit-box styles to editors: eb1 Notes, eb2 BirthDate, eb3 PostalCode, eb4
            // HomePhone, eb5 City, eb6 Address, eb7 MobilePhone, eb8 Extension, eb9 FirstName,
            // eb10 LastName, eb11 Title, eb12 EmployeeID.
            EditBoxStyle eb2Style;
            EditBoxStyle eb3Style;
            EditBoxStyle eb4Style;
            EditBoxStyle eb5Style;
            EditBoxStyle eb6Style;
            EditBoxStyle eb7Style;
            EditBoxStyle eb8Style;
            EditBoxStyle eb9Style;
            EditBoxStyle eb10Style;
            EditBoxStyle eb11Style;
            EditBoxStyle eb12Style;

            // Get Our Header Styles 
            HeaderStyle headerStyle;
            // The side each border style paints is fixed by the Header Style block and not by
            // these variable names: hbsBS goes to BorderBottom, hbsTS to BorderLeft, hbsRS to
            // BorderRight and hbsLS to BorderTop.
            HeaderBorderStyle hbsBS;
            HeaderBorderStyle hbsTS;
            HeaderBorderStyle hbsRS;
            HeaderBorderStyle hbsLS;

            // Our CPStyle
            cpStyle = new ContainerPanelStyle();

            // Get our Label Styles
            labelNotesStyle = new LabelStyle();
            // These instances receive all property settings from the labelNotesStyle block onward
            // and are the ones attached to the fifteen caption labels.
            labelCityStyle = new LabelStyle();
            labelExtensionStyle = new LabelStyle();
            labelMobilePhoneStyle = new LabelStyle();
            labelReportsToStyle = new LabelStyle();
            labelTitleStyle = new LabelStyle();
            labelEmployeeIDStyle = new LabelStyle();
            labelRegionStyle = new LabelStyle();
            labelBirthDateStyle = new LabelStyle();
            labelPostalCodeStyle = new LabelStyle();
            labelHomePhoneStyle = new LabelStyle();
            labelCountryStyle = new LabelStyle();
            labelAddressStyle = new LabelStyle();
            labelFirstNameStyle = new LabelStyle();
            labelLastNameStyle = new LabelStyle();

            // Sticky Label Styles
            sl1 = new StickyLabel();
            // With AutoSize off, the fixed Size matches the horizontal gap between a caption
            // label's left edge and its editor. labelRegion sits at x 8 and comboBoxRegion at x
            // 80, so the gap is 80 - 8 = 72. If either control moves, change this value with it.
            sl1.AutoSize = false;
            sl1.Size = 72;

            // For the right column of Personal Info the gap is 76: labelCountry starts at x 212
            // and comboBoxCountry at x 288, and 288 - 212 = 76.
            sl2 = new StickyLabel();
            sl2.AutoSize = false;
            sl2.Size = 76;

            // sl3 is the only sticky label left at its default AutoSize and Size. The editBoxNotes
            // block sets its Alignment to TopLeft instead, because labelNotes sits above
            // editBoxNotes (label top 350, editor top 368) rather than beside it.
            sl3 = new StickyLabel();

            // Birth date follows the same right-column spacing: labelBirthDate at x 212,
            // editBoxBirthDate at x 288, gap 76.
            sl4 = new StickyLabel();
            sl4.AutoSize = false;
            sl4.Size = 76;

            // Postal code is in the left column of Personal Info: labelPostalCode at x 8,
            // editBoxPostalCode at x 80, gap 72.
            sl5 = new StickyLabel();
            sl5.AutoSize = false;
            sl5.Size = 72;

            // Home phone uses the right-column gap of 76: 288 - 212.
            sl6 = new StickyLabel();
            sl6.AutoSize = false;
            sl6.Size = 76;

            // City uses the left-column gap of 72: editBoxCity at x 80 minus labelCity at x 8.
            sl7 = new StickyLabel();
            sl7.AutoSize = false;
            sl7.Size = 72;

            // Address has the same 72 gap. Both labelAddress and editBoxAddress sit at y 240 and
            // are 32 high, so the caption occupies the first 72 pixels of a two-line row.
            sl8 = new StickyLabel();
            sl8.AutoSize = false;
            sl8.Size = 72;

            // sl9 to sl15 all use 80 because the Company Info editors start at x 88 while their
            // labels start at x 8. That column is 8 pixels wider than the Personal Info left
            // column, where editors start at x 80.
            sl9 = new StickyLabel();
            sl9.AutoSize = false;
            sl9.Size = 80;

            sl10 = new StickyLabel();
            sl10.AutoSize = false;
            sl10.Size = 80;

            sl11 = new StickyLabel();
            sl11.AutoSize = false;
            sl11.Size = 80;

            sl12 = new StickyLabel();
            sl12.AutoSize = false;
            sl12.Size = 80;

            sl13 = new StickyLabel();
            sl13.AutoSize = false;
            sl13.Size = 80;

            sl14 = new StickyLabel();
            sl14.AutoSize = false;
            sl14.Size = 80;

            sl15 = new StickyLabel();
            sl15.AutoSize = false;
            sl15.Size = 80;

            // Edit Box Styles
            eb1Style = new EditBoxStyle();
            // eb1Style through eb11Style share one look: LightCyan fill, DodgerBlue border,
            // Microsoft Sans Serif at 8.25 and the Classic theme. Each editor's own block later
            // assigns the Font again with an equal new Font object before attaching the style.
            eb1Style.BackColor = System.Drawing.Color.LightCyan;
            eb1Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb1Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb1Style.Theme = Theme.Classic;

            eb2Style = new EditBoxStyle();
            eb2Style.BackColor = System.Drawing.Color.LightCyan;
            eb2Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb2Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb2Style.Theme = Theme.Classic;

            eb3Style = new EditBoxStyle();
            eb3Style.BackColor = System.Drawing.Color.LightCyan;
            eb3Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb3Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb3Style.Theme = Theme.Classic;

            eb4Style = new EditBoxStyle();
            eb4Style.BackColor = System.Drawing.Color.LightCyan;
            eb4Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb4Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb4Style.Theme = Theme.Classic;

            eb5Style = new EditBoxStyle();
            eb5Style.BackColor = System.Drawing.Color.LightCyan;
            eb5Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb5Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb5Style.Theme = Theme.Classic;

            eb6Style = new EditBoxStyle();
            eb6Style.BackColor = System.Drawing.Color.LightCyan;
            eb6Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb6Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb6Style.Theme = Theme.Classic;

            eb7Style = new EditBoxStyle();
            eb7Style.BackColor = System.Drawing.Color.LightCyan;
            eb7Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb7Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb7Style.Theme = Theme.Classic;

            eb8Style = new EditBoxStyle();
            eb8Style.BackColor = System.Drawing.Color.LightCyan;
            eb8Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb8Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb8Style.Theme = Theme.Classic;

            eb9Style = new EditBoxStyle();
            eb9Style.BackColor = System.Drawing.Color.LightCyan;
            eb9Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb9Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb9Style.Theme = Theme.Classic;

            eb10Style = new EditBoxStyle();
            eb10Style.BackColor = System.Drawing.Color.LightCyan;
            eb10Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb10Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb10Style.Theme = Theme.Classic;

            eb11Style = new EditBoxStyle();
            eb11Style.BackColor = System.Drawing.Color.LightCyan;
            eb11Style.BorderColor = System.Drawing.Color.DodgerBlue;
            eb11Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb11Style.Theme = Theme.Classic;

            eb12Style = new EditBoxStyle();
            // eb12Style differs from the other eleven. Its NavajoWhite fill and border of
            // FromArgb(210, 130, 77) use the same RGB as labelEmployeeIDStyle's background, so the
            // read-only employee ID field and its caption share an orange tone distinct from the
            // editable fields.
            eb12Style.BackColor = System.Drawing.Color.NavajoWhite;
            eb12Style.BorderColor = System.Drawing.Color.FromArgb(210, 130, 77);
            eb12Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            eb12Style.Theme = Theme.Classic;

            // Combo Box Styles: 
            cb1Style = new ComboBoxStyle();
            // Only fill and border are set here. Each combo box's own block assigns ListStyle and
            // Theme just before the style is attached, so a combo style is incomplete until that
            // point.
            cb1Style.BackColor = System.Drawing.Color.LightCyan;
            cb1Style.BorderColor = System.Drawing.Color.DodgerBlue;

            cb2Style = new ComboBoxStyle();
            cb2Style.BackColor = System.Drawing.Color.LightCyan;
            cb2Style.BorderColor = System.Drawing.Color.DodgerBlue;

            cb3Style = new ComboBoxStyle();
            cb3Style.BackColor = System.Drawing.Color.LightCyan;
            cb3Style.BorderColor = System.Drawing.Color.DodgerBlue;

            // ComboBoxStyleListItems: 
            cbli1_1 = new ComboBoxStyleListItem();

            cbli2_1 = new ComboBoxStyleListItem();

            cbli3_1 = new ComboBoxStyleListItem();

            // ComboBoxStyleLists: 
            cbls1 = new ComboBoxStyleList();
            // Each list receives its own item style object, so the three combo boxes share no
            // style instances at any level of the chain.
            cbls1.ItemStyle = cbli1_1;

            cbls2 = new ComboBoxStyleList();
            cbls2.ItemStyle = cbli2_1;

            cbls3 = new ComboBoxStyleList();
            cbls3.ItemStyle = cbli3_1;

            // Header Border Styles 
            hbsBS = new HeaderBorderStyle();
            // hbsBS uses the same color for fade and line, the darkest blue of the header. hbsRS
            // reuses that color as its line over a lighter fade.
            hbsBS.FadeColor = System.Drawing.Color.FromArgb(21, 104, 182);
            hbsBS.LineColor = System.Drawing.Color.FromArgb(21, 104, 182);

            hbsTS = new HeaderBorderStyle();
            // These values are assigned to hbsTS again, unchanged, in the header1 block before
            // header1.Style is set.
            hbsTS.FadeColor = System.Drawing.Color.LightBlue;
            hbsTS.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);

            hbsRS = new HeaderBorderStyle();
            hbsRS.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            hbsRS.LineColor = System.Drawing.Color.FromArgb(21, 104, 182);

            hbsLS = new HeaderBorderStyle();
            hbsLS.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            hbsLS.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);


            // Header Style
            headerStyle = new HeaderStyle();
            // The header is filled with DodgerBlue and fades toward FromArgb(24, 118, 206). Its
            // four borders are the style objects built just above.
            headerStyle.BackColor = System.Drawing.Color.DodgerBlue;
            headerStyle.BorderBottom = hbsBS;
            headerStyle.BorderLeft = hbsTS;
            headerStyle.BorderRight = hbsRS;
            headerStyle.BorderTop = hbsLS;
            headerStyle.FadeColor = System.Drawing.Color.FromArgb(24, 118, 206);
            // Size 9.75 is measured in points because of GraphicsUnit.Point. The final byte is the
            // GDI character-set argument of this System.Drawing.Font constructor.
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));

            // Fourteen of the fifteen caption styles repeat this pattern: chamfered shape, white
            // text and a FromArgb(65, 163, 255) fill. The only exception is labelEmployeeIDStyle.
            labelNotesStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelNotesStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelNotesStyle.ForeColor = System.Drawing.Color.White;
            labelNotesStyle.Shape = Shape.Chamfered;

            labelCityStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelCityStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelCityStyle.ForeColor = System.Drawing.Color.White;
            labelCityStyle.Shape = Shape.Chamfered;


            labelExtensionStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelExtensionStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelExtensionStyle.ForeColor = System.Drawing.Color.White;
            labelExtensionStyle.Shape = Shape.Chamfered;


            labelMobilePhoneStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelMobilePhoneStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelMobilePhoneStyle.ForeColor = System.Drawing.Color.White;
            labelMobilePhoneStyle.Shape = Shape.Chamfered;


            labelReportsToStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelReportsToStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelReportsToStyle.ForeColor = System.Drawing.Color.White;
            labelReportsToStyle.Shape = Shape.Chamfered;


            labelTitleStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelTitleStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelTitleStyle.ForeColor = System.Drawing.Color.White;
            labelTitleStyle.Shape = Shape.Chamfered;


            // The employee ID caption uses FromArgb(210, 130, 77) instead of the common blue, the
            // same color as eb12Style's border on the read-only editBoxEmployeeID.
            labelEmployeeIDStyle.BackColor = System.Drawing.Color.FromArgb(210, 130, 77);
            labelEmployeeIDStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelEmployeeIDStyle.ForeColor = System.Drawing.Color.White;
            labelEmployeeIDStyle.Shape = Shape.Chamfered;


            labelRegionStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelRegionStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelRegionStyle.ForeColor = System.Drawing.Color.White;
            labelRegionStyle.Shape = Shape.Chamfered;


            labelBirthDateStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelBirthDateStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelBirthDateStyle.ForeColor = System.Drawing.Color.White;
            labelBirthDateStyle.Shape = Shape.Chamfered;


            labelPostalCodeStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelPostalCodeStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelPostalCodeStyle.ForeColor = System.Drawing.Color.White;
            labelPostalCodeStyle.Shape = Shape.Chamfered;


            labelHomePhoneStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelHomePhoneStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelHomePhoneStyle.ForeColor = System.Drawing.Color.White;
            labelHomePhoneStyle.Shape = Shape.Chamfered;


            labelCountryStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelCountryStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelCountryStyle.ForeColor = System.Drawing.Color.White;
            labelCountryStyle.Shape = Shape.Chamfered;


            labelAddressStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelAddressStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelAddressStyle.ForeColor = System.Drawing.Color.White;
            labelAddressStyle.Shape = Shape.Chamfered;


            labelFirstNameStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelFirstNameStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelFirstNameStyle.ForeColor = System.Drawing.Color.White;
            labelFirstNameStyle.Shape = Shape.Chamfered;

            labelLastNameStyle.BackColor = System.Drawing.Color.FromArgb(65, 163, 255);
            labelLastNameStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelLastNameStyle.ForeColor = System.Drawing.Color.White;
            labelLastNameStyle.Shape = Shape.Chamfered;

            // Section headings fade horizontally from DodgerBlue to Transparent and are not
            // chamfered, which sets them apart from the field captions.
            styleLabelSection1.BackColor = System.Drawing.Color.DodgerBlue;
            styleLabelSection1.FadeColor = System.Drawing.Color.Transparent;
            styleLabelSection1.FillStyle = FillStyle.HorizontalFading;
            styleLabelSection1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            styleLabelSection1.ForeColor = System.Drawing.Color.White;

            // Same settings as styleLabelSection1, but a separate instance, so labelSection1 and
            // labelSection2 can be restyled independently.
            styleLabelSection2.BackColor = System.Drawing.Color.DodgerBlue;
            styleLabelSection2.FadeColor = System.Drawing.Color.Transparent;
            styleLabelSection2.FillStyle = FillStyle.HorizontalFading;
            styleLabelSection2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            styleLabelSection2.ForeColor = System.Drawing.Color.White;

            // Create Our Components
            Label labelNotes = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelNotes", designerHost, referenceService)) as Label;
            Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
            Label labelExtension = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelExtension", designerHost, referenceService)) as Label;
            Label labelMobilePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelMobilePhone", designerHost, referenceService)) as Label;
            Label labelReportsTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReportsTo", designerHost, referenceService)) as Label;
            Label labelTitle = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as Label;
            Label labelEmployeeID = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmployeeID", designerHost, referenceService)) as Label;
            Label labelRegion = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as Label;
            Label labelBirthDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBirthDate", designerHost, referenceService)) as Label;
            Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
            Label labelHomePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelHomePhone", designerHost, referenceService)) as Label;
            Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
            Label labelAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as Label;
            Label labelFirstName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFirstName", designerHost, referenceService)) as Label;
            Label labelLastName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLastName", designerHost, referenceService)) as Label;
            // The panel is created in the middle of the list, but it is the only object the method
            // returns; every other component created here is reached through its Controls
            // collection.
            ContainerPanel containerPanelEmployee = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEmployee", designerHost, referenceService)) as ContainerPanel;
            ComboBox comboBoxRegion = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxRegion", designerHost, referenceService)) as ComboBox;
            ComboBox comboBoxCountry = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
            EditBox editBoxNotes = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as EditBox;
            EditBox editBoxBirthDate = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBirthDate", designerHost, referenceService)) as EditBox;
            EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
            EditBox editBoxHomePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxHomePhone", designerHost, referenceService)) as EditBox;
            EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
            EditBox editBoxAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as EditBox;
            ComboBox comboBoxReportsTo = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxReportsTo", designerHost, referenceService)) as ComboBox;
            EditBox editBoxMobilePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxMobilePhone", designerHost, referenceService)) as EditBox;
            EditBox editBoxExtension = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxExtension", designerHost, referenceService)) as EditBox;
            EditBox editBoxFirstName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFirstName", designerHost, referenceService)) as EditBox;
            EditBox editBoxLastName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxLastName", designerHost, referenceService)) as EditBox;
            EditBox editBoxTitle = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as EditBox;
            EditBox editBoxEmployeeID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmployeeID", designerHost, referenceService)) as EditBox;
            // header1, label2 and the two section labels carry no data field. label2 only shows a
            // Photo placeholder box, and the section labels title the two groups of fields.
            Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
            Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as Label;
            Label labelSection2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService)) as Label;
            Label labelSection1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;

            //
            // labelNotes
            //
            labelNotes.BackColor = System.Drawing.Color.Transparent;
            labelNotes.ForeColor = System.Drawing.Color.White;
            // labelNotes spans x 8 to 420 and y 350 to 411. editBoxNotes spans x 8 to 420 and y
            // 368 to 412, so the editor covers all of the label except the 18 pixels above it
            // where the caption text shows.
            labelNotes.Location = new System.Drawing.Point(8, 350);
            labelNotes.Name = "labelNotes";
            labelNotes.Size = new System.Drawing.Size(412, 61);
            labelNotes.Style = labelNotesStyle;
            // Tab indices of captions such as 43 here do not affect navigation, because TabStop is
            // false for every caption.
            labelNotes.TabIndex = 43;
            labelNotes.TabStop = false;
            labelNotes.Text = "Notes:";

            //
            // labelCity
            //
            labelCity.BackColor = System.Drawing.Color.Transparent;
            labelCity.ForeColor = System.Drawing.Color.White;
            // labelCity spans x 8 to 204 (8 + 196) and editBoxCity spans x 80 to 204. The label
            // therefore runs under the editor and leaves a 72-pixel caption strip, matching
            // sl7.Size.
            labelCity.Location = new System.Drawing.Point(8, 276);
            labelCity.Name = "labelCity";
            labelCity.Size = new System.Drawing.Size(196, 20);
            labelCity.Style = labelCityStyle;
            labelCity.TabIndex = 19;
            labelCity.TabStop = false;
            labelCity.Text = "City:";
            labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelExtension
            //
            labelExtension.BackColor = System.Drawing.Color.Transparent;
            labelExtension.ForeColor = System.Drawing.Color.White;
            // Company Info rows sit 24 pixels apart, from y 44 to y 188. Each row is 20 high, so
            // the last one ends at 208, just above labelSection2 at y 216.
            labelExtension.Location = new System.Drawing.Point(8, 188);
            labelExtension.Name = "labelExtension";
            labelExtension.Size = new System.Drawing.Size(252, 20);
            labelExtension.Style = labelExtensionStyle;
            labelExtension.TabIndex = 18;
            labelExtension.TabStop = false;
            labelExtension.Text = "Extension:";
            labelExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelMobilePhone
            //
            labelMobilePhone.BackColor = System.Drawing.Color.Transparent;
            labelMobilePhone.ForeColor = System.Drawing.Color.White;
            // Mobile Phone is the sixth Company Info row: 44 + 5 * 24 = 164.
            labelMobilePhone.Location = new System.Drawing.Point(8, 164);
            labelMobilePhone.Name = "labelMobilePhone";
            labelMobilePhone.Size = new System.Drawing.Size(252, 20);
            labelMobilePhone.Style = labelMobilePhoneStyle;
            labelMobilePhone.TabIndex = 33;
            labelMobilePhone.TabStop = false;
            labelMobilePhone.Text = "Mobile Phone:";
            labelMobilePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelReportsTo
            //
            labelReportsTo.BackColor = System.Drawing.Color.Transparent;
            labelReportsTo.ForeColor = System.Drawing.Color.White;
            // Row y 140 is shared with comboBoxReportsTo, the only combo box in the Company Info
            // column.
            labelReportsTo.Location = new System.Drawing.Point(8, 140);
            labelReportsTo.Name = "labelReportsTo";
            labelReportsTo.Size = new System.Drawing.Size(252, 20);
            labelReportsTo.Style = labelReportsToStyle;
            labelReportsTo.TabIndex = 22;
            labelReportsTo.TabStop = false;
            labelReportsTo.Text = "Reports To:";
            labelReportsTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelTitle
            //
            labelTitle.BackColor = System.Drawing.Color.Transparent;
            labelTitle.ForeColor = System.Drawing.Color.White;
            labelTitle.Location = new System.Drawing.Point(8, 116);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(252, 20);
            labelTitle.Style = labelTitleStyle;
            labelTitle.TabIndex = 24;
            labelTitle.TabStop = false;
            labelTitle.Text = "Title:";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelEmployeeID
            //
            labelEmployeeID.BackColor = System.Drawing.Color.Transparent;
            labelEmployeeID.ForeColor = System.Drawing.Color.White;
            // The first Company Info row starts at y 44, four pixels below labelSection1, which
            // covers y 20 to 36.
            labelEmployeeID.Location = new System.Drawing.Point(8, 44);
            labelEmployeeID.Name = "labelEmployeeID";
            labelEmployeeID.Size = new System.Drawing.Size(252, 20);
            labelEmployeeID.Style = labelEmployeeIDStyle;
            labelEmployeeID.TabIndex = 4;
            labelEmployeeID.TabStop = false;
            labelEmployeeID.Text = "Employee ID:";
            labelEmployeeID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelRegion
            //
            labelRegion.BackColor = System.Drawing.Color.Transparent;
            labelRegion.ForeColor = System.Drawing.Color.White;
            // Region is the last short row of the Personal Info left column, at y 324 after City
            // (276) and Postal Code (300). Notes starts below it at y 350.
            labelRegion.Location = new System.Drawing.Point(8, 324);
            labelRegion.Name = "labelRegion";
            labelRegion.Size = new System.Drawing.Size(196, 20);
            labelRegion.Style = labelRegionStyle;
            labelRegion.TabIndex = 21;
            labelRegion.TabStop = false;
            labelRegion.Text = "Region:";
            labelRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelBirthDate
            //
            labelBirthDate.BackColor = System.Drawing.Color.Transparent;
            labelBirthDate.ForeColor = System.Drawing.Color.White;
            // Birth date opens the right column at x 212. Its 208 width ends at x 420, the same
            // right edge as editBoxBirthDate (288 + 132).
            labelBirthDate.Location = new System.Drawing.Point(212, 300);
            labelBirthDate.Name = "labelBirthDate";
            labelBirthDate.Size = new System.Drawing.Size(208, 20);
            labelBirthDate.Style = labelBirthDateStyle;
            labelBirthDate.TabIndex = 41;
            labelBirthDate.TabStop = false;
            labelBirthDate.Text = "Birth Date:";
            labelBirthDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelPostalCode
            //
            labelPostalCode.BackColor = System.Drawing.Color.Transparent;
            labelPostalCode.ForeColor = System.Drawing.Color.White;
            // labelPostalCode spans x 8 to 204, the same width as labelCity and labelRegion, so
            // the three left-column captions line up under each other.
            labelPostalCode.Location = new System.Drawing.Point(8, 300);
            labelPostalCode.Name = "labelPostalCode";
            labelPostalCode.Size = new System.Drawing.Size(196, 20);
            labelPostalCode.Style = labelPostalCodeStyle;
            labelPostalCode.TabIndex = 20;
            labelPostalCode.TabStop = false;
            labelPostalCode.Text = "Postal Code: ";
            labelPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelHomePhone
            //
            labelHomePhone.BackColor = System.Drawing.Color.Transparent;
            labelHomePhone.ForeColor = System.Drawing.Color.White;
            // The Personal Info right column places Home Phone, Birth Date and Country at x 212
            // beside City, Postal Code and Region on the same y values 276, 300 and 324.
            labelHomePhone.Location = new System.Drawing.Point(212, 276);
            labelHomePhone.Name = "labelHomePhone";
            labelHomePhone.Size = new System.Drawing.Size(208, 20);
            labelHomePhone.Style = labelHomePhoneStyle;
            labelHomePhone.TabIndex = 40;
            labelHomePhone.TabStop = false;
            labelHomePhone.Text = "Home Phone:";
            labelHomePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelCountry
            //
            labelCountry.BackColor = System.Drawing.Color.Transparent;
            labelCountry.ForeColor = System.Drawing.Color.White;
            labelCountry.Location = new System.Drawing.Point(212, 324);
            labelCountry.Name = "labelCountry";
            labelCountry.Size = new System.Drawing.Size(208, 20);
            labelCountry.Style = labelCountryStyle;
            labelCountry.TabIndex = 42;
            labelCountry.TabStop = false;
            labelCountry.Text = "Country:";
            labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelAddress
            //
            labelAddress.BackColor = System.Drawing.Color.Transparent;
            labelAddress.ForeColor = System.Drawing.Color.White;
            // labelAddress is 32 high to match the two-line editBoxAddress, and its 412 width
            // reaches x 420 like the editor (80 + 340).
            labelAddress.Location = new System.Drawing.Point(8, 240);
            labelAddress.Name = "labelAddress";
            labelAddress.Size = new System.Drawing.Size(412, 32);
            labelAddress.Style = labelAddressStyle;
            labelAddress.TabIndex = 17;
            labelAddress.TabStop = false;
            labelAddress.Text = "Address:";
            labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelFirstName
            //
            labelFirstName.BackColor = System.Drawing.Color.Transparent;
            labelFirstName.ForeColor = System.Drawing.Color.White;
            // First Name is the second Company Info row: 44 + 24 = 68.
            labelFirstName.Location = new System.Drawing.Point(8, 68);
            labelFirstName.Name = "labelFirstName";
            labelFirstName.Size = new System.Drawing.Size(252, 20);
            labelFirstName.Style = labelFirstNameStyle;
            labelFirstName.TabIndex = 14;
            labelFirstName.TabStop = false;
            labelFirstName.Text = "First Name:";
            labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelLastName
            //
            labelLastName.BackColor = System.Drawing.Color.Transparent;
            labelLastName.ForeColor = System.Drawing.Color.White;
            // Last Name is the third row: 44 + 2 * 24 = 92.
            labelLastName.Location = new System.Drawing.Point(8, 92);
            labelLastName.Name = "labelLastName";
            labelLastName.Size = new System.Drawing.Size(252, 20);
            labelLastName.Style = labelLastNameStyle;
            labelLastName.TabIndex = 16;
            labelLastName.TabStop = false;
            labelLastName.Text = "Last Name:";
            labelLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // containerPanelEmployee
            //
            containerPanelEmployee.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // In Windows Forms, a control added earlier to a Controls collection sits higher in
            // the z-order. Adding all editors and combo boxes before the caption labels keeps each
            // editor drawn over the label rectangle it overlaps, such as editBoxCity over
            // labelCity. Moving a label above its editor in this list could hide the editor behind
            // the label.
            containerPanelEmployee.Controls.Add(editBoxAddress);
            containerPanelEmployee.Controls.Add(comboBoxRegion);
            containerPanelEmployee.Controls.Add(editBoxBirthDate);
            containerPanelEmployee.Controls.Add(editBoxPostalCode);
            containerPanelEmployee.Controls.Add(editBoxHomePhone);
            containerPanelEmployee.Controls.Add(editBoxCity);
            containerPanelEmployee.Controls.Add(comboBoxCountry);
            containerPanelEmployee.Controls.Add(editBoxEmployeeID);
            containerPanelEmployee.Controls.Add(editBoxExtension);
            containerPanelEmployee.Controls.Add(editBoxFirstName);
            containerPanelEmployee.Controls.Add(editBoxLastName);
            containerPanelEmployee.Controls.Add(editBoxTitle);
            containerPanelEmployee.Controls.Add(editBoxMobilePhone);
            containerPanelEmployee.Controls.Add(comboBoxReportsTo);
            containerPanelEmployee.Controls.Add(editBoxNotes);
            // header1 is the only docked child, so it claims the top 20 pixels of the panel. That
            // is why labelSection1 is placed at y 20.
            containerPanelEmployee.Controls.Add(header1);
            containerPanelEmployee.Controls.Add(labelLastName);
            containerPanelEmployee.Controls.Add(labelFirstName);
            containerPanelEmployee.Controls.Add(labelAddress);
            containerPanelEmployee.Controls.Add(labelCountry);
            containerPanelEmployee.Controls.Add(labelHomePhone);
            containerPanelEmployee.Controls.Add(labelPostalCode);
            containerPanelEmployee.Controls.Add(labelBirthDate);
            containerPanelEmployee.Controls.Add(labelRegion);
            containerPanelEmployee.Controls.Add(labelEmployeeID);
            containerPanelEmployee.Controls.Add(labelTitle);
            containerPanelEmployee.Controls.Add(labelReportsTo);
            containerPanelEmployee.Controls.Add(labelMobilePhone);
            containerPanelEmployee.Controls.Add(labelExtension);
            containerPanelEmployee.Controls.Add(labelCity);
            containerPanelEmployee.Controls.Add(labelNotes);
            containerPanelEmployee.Controls.Add(label2);
            containerPanelEmployee.Controls.Add(labelSection2);
            containerPanelEmployee.Controls.Add(labelSection1);
            // The panel's 432 by 424 size leaves margin around the content: fields end at x 420
            // and editBoxNotes ends at y 412.
            containerPanelEmployee.Location = new System.Drawing.Point(12, 16);
            containerPanelEmployee.Name = "containerPanelEmployee";
            containerPanelEmployee.Size = new System.Drawing.Size(432, 424);
            // cpStyle gets its pale blue BackColor here, just before the assignment that attaches
            // it to the panel.
            cpStyle.BackColor = System.Drawing.Color.FromArgb(186, 226, 255);
            containerPanelEmployee.Style = cpStyle;
            containerPanelEmployee.TabIndex = 4;

            //
            // comboBoxRegion
            //
            comboBoxRegion.Description = null;

            // Every editor and combo box gets its own left and right Mark, each with a fresh
            // MarkStyle, so no mark or mark style is shared between controls.
            Mark markRegionLeft = new Mark();
            markRegionLeft.Style = new MarkStyle();
            comboBoxRegion.LeftMark = markRegionLeft;
            // comboBoxRegion spans x 80 to 204 at y 324, inside the labelRegion rectangle, which
            // spans x 8 to 204.
            comboBoxRegion.Location = new System.Drawing.Point(80, 324);
            comboBoxRegion.Name = "comboBoxRegion";
            Mark markRegionRight = new Mark();
            markRegionRight.Style = new MarkStyle();
            comboBoxRegion.RightMark = markRegionRight;
            comboBoxRegion.Size = new System.Drawing.Size(124, 20);
            // In every block, LabelControl is set on the sticky label before the sticky label is
            // assigned to its editor, so the editor always receives a sticky label already linked
            // to its caption.
            sl1.LabelControl = labelRegion;
            comboBoxRegion.StickyLabel = sl1;

            // This completes the chain cb1Style, then cbls1, then cbli1_1 before the style reaches
            // comboBoxRegion.
            cb1Style.ListStyle = cbls1;
            cb1Style.Theme = Theme.Classic;
            comboBoxRegion.Style = cb1Style;
            // Across the fifteen input controls the tab order runs 0 to 14. It covers the Company
            // Info rows top-down (EmployeeID, FirstName, LastName, Title, ReportsTo, MobilePhone,
            // Extension), then Address, then the Personal Info left column (City, PostalCode,
            // Region), then the right column (HomePhone, BirthDate, Country), and finally Notes.
            comboBoxRegion.TabIndex = 10;

            //
            // comboBoxCountry
            //
            comboBoxCountry.Description = null;

            Mark markCountryLeft = new Mark();
            markCountryLeft.Style = new MarkStyle();
            comboBoxCountry.LeftMark = markCountryLeft;
            // comboBoxCountry spans x 288 to 420, the same right edge as the other right-column
            // editors.
            comboBoxCountry.Location = new System.Drawing.Point(288, 324);
            comboBoxCountry.Name = "comboBoxCountry";
            Mark markCountryRight = new Mark();
            markCountryRight.Style = new MarkStyle();
            comboBoxCountry.RightMark = markCountryRight;
            comboBoxCountry.Size = new System.Drawing.Size(132, 20);
            sl2.LabelControl = labelCountry;
            comboBoxCountry.StickyLabel = sl2;

            // cb2Style gets its own list style, cbls2, completing the second independent combo
            // style chain.
            cb2Style.ListStyle = cbls2;
            cb2Style.Theme = Theme.Classic;
            comboBoxCountry.Style = cb2Style;
            comboBoxCountry.TabIndex = 13;

            //
            // editBoxNotes
            //
            editBoxNotes.Description = null;
            editBoxNotes.HintText = "";

            Mark markNotesLeft = new Mark();
            markNotesLeft.Style = new MarkStyle();
            editBoxNotes.LeftMark = markNotesLeft;
            // editBoxNotes fills the full content width from x 8 to 420, and at 44 pixels high it
            // is the tallest editor. Multiline with a vertical scroll bar lets longer text scroll
            // inside that height.
            editBoxNotes.Location = new System.Drawing.Point(8, 368);
            editBoxNotes.Multiline = true;
            editBoxNotes.Name = "editBoxNotes";
            Mark markNotesRight = new Mark();
            markNotesRight.Style = new MarkStyle();
            editBoxNotes.RightMark = markNotesRight;
            editBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            editBoxNotes.Size = new System.Drawing.Size(412, 44);
            // TopLeft alignment matches the notes layout, where the caption sits above the editor
            // rather than to its left.
            sl3.Alignment = System.Drawing.ContentAlignment.TopLeft;
            sl3.LabelControl = labelNotes;
            editBoxNotes.StickyLabel = sl3;

            // This replaces the Font set on eb1Style at creation with a new Font of the same
            // family and size, so the resulting appearance is the same.
            eb1Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxNotes.Style = eb1Style;
            editBoxNotes.TabIndex = 14;

            //
            // editBoxBirthDate
            //
            editBoxBirthDate.Description = null;
            editBoxBirthDate.HintText = "";

            Mark markBirthDateLeft = new Mark();
            markBirthDateLeft.Style = new MarkStyle();
            editBoxBirthDate.LeftMark = markBirthDateLeft;
            // editBoxBirthDate sits at the same x 288 as comboBoxCountry and editBoxHomePhone,
            // keeping the right column aligned.
            editBoxBirthDate.Location = new System.Drawing.Point(288, 300);
            editBoxBirthDate.Name = "editBoxBirthDate";
            Mark markBirthDateRight = new Mark();
            markBirthDateRight.Style = new MarkStyle();
            editBoxBirthDate.RightMark = markBirthDateRight;
            editBoxBirthDate.Size = new System.Drawing.Size(132, 20);
            sl4.LabelControl = labelBirthDate;
            editBoxBirthDate.StickyLabel = sl4;

            eb2Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxBirthDate.Style = eb2Style;
            editBoxBirthDate.TabIndex = 12;

            //
            // editBoxPostalCode
            //
            editBoxPostalCode.Description = null;
            editBoxPostalCode.HintText = "";

            Mark markPostalCodeLeft = new Mark();
            markPostalCodeLeft.Style = new MarkStyle();
            editBoxPostalCode.LeftMark = markPostalCodeLeft;
            // editBoxPostalCode is 124 wide, like editBoxCity and comboBoxRegion, so the
            // left-column editors all end at x 204.
            editBoxPostalCode.Location = new System.Drawing.Point(80, 300);
            editBoxPostalCode.Name = "editBoxPostalCode";
            Mark markPostalCodeRight = new Mark();
            markPostalCodeRight.Style = new MarkStyle();
            editBoxPostalCode.RightMark = markPostalCodeRight;
            editBoxPostalCode.Size = new System.Drawing.Size(124, 20);
            sl5.LabelControl = labelPostalCode;
            editBoxPostalCode.StickyLabel = sl5;

            eb3Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxPostalCode.Style = eb3Style;
            editBoxPostalCode.TabIndex = 9;

            //
            // editBoxHomePhone
            //
            editBoxHomePhone.Description = null;
            editBoxHomePhone.HintText = "";

            Mark markHomePhoneLeft = new Mark();
            markHomePhoneLeft.Style = new MarkStyle();
            editBoxHomePhone.LeftMark = markHomePhoneLeft;
            // Home Phone shares row y 276 with City and is tabbed after Region, because the tab
            // order finishes the left column first.
            editBoxHomePhone.Location = new System.Drawing.Point(288, 276);
            editBoxHomePhone.Name = "editBoxHomePhone";
            Mark markHomePhoneRight = new Mark();
            markHomePhoneRight.Style = new MarkStyle();
            editBoxHomePhone.RightMark = markHomePhoneRight;
            editBoxHomePhone.Size = new System.Drawing.Size(132, 20);
            sl6.LabelControl = labelHomePhone;
            editBoxHomePhone.StickyLabel = sl6;

            eb4Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxHomePhone.Style = eb4Style;
            editBoxHomePhone.TabIndex = 11;

            //
            // editBoxCity
            //
            editBoxCity.Description = null;
            editBoxCity.HintText = "";

            Mark markCityLeft = new Mark();
            markCityLeft.Style = new MarkStyle();
            editBoxCity.LeftMark = markCityLeft;
            // editBoxCity, index 8, is the first control tabbed to after editBoxAddress, index 7.
            editBoxCity.Location = new System.Drawing.Point(80, 276);
            editBoxCity.Name = "editBoxCity";
            Mark markCityRight = new Mark();
            markCityRight.Style = new MarkStyle();
            editBoxCity.RightMark = markCityRight;
            editBoxCity.Size = new System.Drawing.Size(124, 20);
            sl7.LabelControl = labelCity;
            editBoxCity.StickyLabel = sl7;

            eb5Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxCity.Style = eb5Style;
            editBoxCity.TabIndex = 8;

            //
            // editBoxAddress
            //
            editBoxAddress.Description = null;
            editBoxAddress.HintText = "";

            Mark markAddressLeft = new Mark();
            markAddressLeft.Style = new MarkStyle();
            editBoxAddress.LeftMark = markAddressLeft;
            // editBoxAddress is the only multiline field besides Notes. It is 32 high, the
            // two-line height shared with labelAddress.
            editBoxAddress.Location = new System.Drawing.Point(80, 240);
            editBoxAddress.Multiline = true;
            editBoxAddress.Name = "editBoxAddress";
            Mark markAddressRight = new Mark();
            markAddressRight.Style = new MarkStyle();
            editBoxAddress.RightMark = markAddressRight;
            editBoxAddress.Size = new System.Drawing.Size(340, 32);
            sl8.LabelControl = labelAddress;
            editBoxAddress.StickyLabel = sl8;

            eb6Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxAddress.Style = eb6Style;
            editBoxAddress.TabIndex = 7;

            //
            // comboBoxReportsTo
            //
            comboBoxReportsTo.Description = null;

            Mark markReportsToLeft = new Mark();
            markReportsToLeft.Style = new MarkStyle();
            comboBoxReportsTo.LeftMark = markReportsToLeft;
            // Company Info editors start at x 88, eight pixels further right than the Personal
            // Info left column. This is why sl9 through sl15 use 80 instead of 72.
            comboBoxReportsTo.Location = new System.Drawing.Point(88, 140);
            comboBoxReportsTo.Name = "comboBoxReportsTo";
            Mark markReportsToRight = new Mark();
            markReportsToRight.Style = new MarkStyle();
            comboBoxReportsTo.RightMark = markReportsToRight;
            comboBoxReportsTo.Size = new System.Drawing.Size(172, 20);
            sl9.LabelControl = labelReportsTo;
            comboBoxReportsTo.StickyLabel = sl9;

            // cb3Style completes the third independent combo chain, ending in cbli3_1.
            cb3Style.ListStyle = cbls3;
            cb3Style.Theme = Theme.Classic;
            comboBoxReportsTo.Style = cb3Style;
            comboBoxReportsTo.TabIndex = 4;

            //
            // editBoxMobilePhone
            //
            editBoxMobilePhone.Description = null;
            editBoxMobilePhone.HintText = "";

            Mark markMobilePhoneLeft = new Mark();
            markMobilePhoneLeft.Style = new MarkStyle();
            editBoxMobilePhone.LeftMark = markMobilePhoneLeft;
            // All Company Info editors are 172 wide from x 88, ending at x 260. That leaves a
            // 12-pixel gap before the photo placeholder at x 272.
            editBoxMobilePhone.Location = new System.Drawing.Point(88, 164);
            editBoxMobilePhone.Name = "editBoxMobilePhone";
            Mark markMobilePhoneRight = new Mark();
            markMobilePhoneRight.Style = new MarkStyle();
            editBoxMobilePhone.RightMark = markMobilePhoneRight;
            editBoxMobilePhone.Size = new System.Drawing.Size(172, 20);
            sl10.LabelControl = labelMobilePhone;
            editBoxMobilePhone.StickyLabel = sl10;

            eb7Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxMobilePhone.Style = eb7Style;
            editBoxMobilePhone.TabIndex = 5;

            //
            // editBoxExtension
            //
            editBoxExtension.Description = null;
            editBoxExtension.HintText = "";

            Mark markExtensionLeft = new Mark();
            markExtensionLeft.Style = new MarkStyle();
            editBoxExtension.LeftMark = markExtensionLeft;
            // editBoxExtension is the last Company Info field in tab order. Index 7 moves focus to
            // editBoxAddress in the Personal Info section.
            editBoxExtension.Location = new System.Drawing.Point(88, 188);
            editBoxExtension.Name = "editBoxExtension";
            Mark markExtensionRight = new Mark();
            markExtensionRight.Style = new MarkStyle();
            editBoxExtension.RightMark = markExtensionRight;
            editBoxExtension.Size = new System.Drawing.Size(172, 20);
            sl11.LabelControl = labelExtension;
            editBoxExtension.StickyLabel = sl11;

            eb8Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxExtension.Style = eb8Style;
            editBoxExtension.TabIndex = 6;

            //
            // editBoxFirstName
            //
            editBoxFirstName.Description = null;
            editBoxFirstName.HintText = "";

            Mark markFirstNameLeft = new Mark();
            markFirstNameLeft.Style = new MarkStyle();
            editBoxFirstName.LeftMark = markFirstNameLeft;
            // First Name follows the read-only employee ID in tab order.
            editBoxFirstName.Location = new System.Drawing.Point(88, 68);
            editBoxFirstName.Name = "editBoxFirstName";
            Mark markFirstNameRight = new Mark();
            markFirstNameRight.Style = new MarkStyle();
            editBoxFirstName.RightMark = markFirstNameRight;
            editBoxFirstName.Size = new System.Drawing.Size(172, 20);
            sl12.LabelControl = labelFirstName;
            editBoxFirstName.StickyLabel = sl12;

            eb9Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxFirstName.Style = eb9Style;
            editBoxFirstName.TabIndex = 1;

            //
            // editBoxLastName
            //
            editBoxLastName.Description = null;
            editBoxLastName.HintText = "";

            Mark markLastNameLeft = new Mark();
            markLastNameLeft.Style = new MarkStyle();
            editBoxLastName.LeftMark = markLastNameLeft;
            // editBoxLastName, at y 92, lines up with labelLastName on the third Company Info row.
            editBoxLastName.Location = new System.Drawing.Point(88, 92);
            editBoxLastName.MaxLength = 0;
            editBoxLastName.Name = "editBoxLastName";
            Mark markLastNameRight = new Mark();
            markLastNameRight.Style = new MarkStyle();
            editBoxLastName.RightMark = markLastNameRight;
            editBoxLastName.Size = new System.Drawing.Size(172, 20);
            sl13.LabelControl = labelLastName;
            editBoxLastName.StickyLabel = sl13;

            eb10Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxLastName.Style = eb10Style;
            editBoxLastName.TabIndex = 2;

            //
            // editBoxTitle
            //
            editBoxTitle.Description = null;
            editBoxTitle.HintText = "";

            Mark markTitleLeft = new Mark();
            markTitleLeft.Style = new MarkStyle();
            editBoxTitle.LeftMark = markTitleLeft;
            // editBoxTitle, at y 116, sits in the fourth Company Info row.
            editBoxTitle.Location = new System.Drawing.Point(88, 116);
            editBoxTitle.Name = "editBoxTitle";
            Mark markTitleRight = new Mark();
            markTitleRight.Style = new MarkStyle();
            editBoxTitle.RightMark = markTitleRight;
            editBoxTitle.Size = new System.Drawing.Size(172, 20);
            sl14.LabelControl = labelTitle;
            editBoxTitle.StickyLabel = sl14;

            eb11Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxTitle.Style = eb11Style;
            editBoxTitle.TabIndex = 3;

            //
            // editBoxEmployeeID
            //
            editBoxEmployeeID.Description = null;
            editBoxEmployeeID.HintText = "";

            Mark markEmployeeIDLeft = new Mark();
            markEmployeeIDLeft.Style = new MarkStyle();
            editBoxEmployeeID.LeftMark = markEmployeeIDLeft;
            // The employee ID editor occupies the top Company Info row, x 88 to 260 at y 44.
            editBoxEmployeeID.Location = new System.Drawing.Point(88, 44);
            editBoxEmployeeID.Name = "editBoxEmployeeID";
            // editBoxEmployeeID is the only editor set read-only, and it is also the only one
            // given the orange-bordered eb12Style.
            editBoxEmployeeID.ReadOnly = true;
            Mark markEmployeeIDRight = new Mark();
            markEmployeeIDRight.Style = new MarkStyle();
            editBoxEmployeeID.RightMark = markEmployeeIDRight;
            editBoxEmployeeID.Size = new System.Drawing.Size(172, 20);
            sl15.LabelControl = labelEmployeeID;
            editBoxEmployeeID.StickyLabel = sl15;

            eb12Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            editBoxEmployeeID.Style = eb12Style;
            // Despite being read-only, this editor holds the lowest tab index of the form's input
            // controls.
            editBoxEmployeeID.TabIndex = 0;

            //
            // header1
            //
            header1.BackColor = System.Drawing.Color.Transparent;

            // These lines repeat the values given to hbsTS, hbsLS and headerStyle in the
            // header-style section above. Only the Font is replaced, by an equal new Font object,
            // so header1 ends up with the same look either way.
            hbsTS.FadeColor = System.Drawing.Color.LightBlue;
            hbsTS.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);
            headerStyle.BorderLeft = hbsTS;

            hbsLS.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            hbsLS.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);
            headerStyle.BorderTop = hbsLS;
            headerStyle.FadeColor = System.Drawing.Color.FromArgb(24, 118, 206);
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            // With DockStyle.Top, the parent's layout sets header1's position and width to the top
            // edge of the panel. The Location and the 432 width below match that result.
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(432, 20);
            header1.Style = headerStyle;
            header1.TabIndex = 45;
            // This caption text is drawn with headerStyle's bold Tahoma font over the blue fill.
            header1.Text = "Employees";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // label2
            //
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.DodgerBlue;
            label2.Location = new System.Drawing.Point(272, 44);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(148, 164);

            // BorderStyle.Solid is not a member of the System.Windows.Forms.BorderStyle enum. This
            // BorderStyle therefore resolves to a type in one of the enclosing ObriRex namespaces,
            // which name lookup searches before the using directives.
            labelPhotoStyle.BackColor = System.Drawing.Color.FromArgb(195, 233, 255);
            labelPhotoStyle.BorderColor = System.Drawing.Color.DodgerBlue;
            labelPhotoStyle.BorderStyle = BorderStyle.Solid;
            labelPhotoStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            labelPhotoStyle.ForeColor = System.Drawing.Color.DodgerBlue;
            // A rounded shape with a solid DodgerBlue border sets the photo box apart from the
            // chamfered captions.
            labelPhotoStyle.Shape = Shape.Rounded;
            label2.Style = labelPhotoStyle;
            label2.TabIndex = 32;
            label2.TabStop = false;
            label2.Text = "Photo";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // labelSection2
            //
            labelSection2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelSection2.BackColor = System.Drawing.Color.Transparent;
            labelSection2.ForeColor = System.Drawing.Color.White;
            // y 216 places the Personal Info heading between the end of the Company Info rows at
            // 208 and the address row at 240.
            labelSection2.Location = new System.Drawing.Point(0, 216);
            labelSection2.Name = "labelSection2";
            labelSection2.Size = new System.Drawing.Size(432, 16);
            labelSection2.Style = styleLabelSection2;
            labelSection2.TabIndex = 30;
            labelSection2.TabStop = false;
            labelSection2.Text = "Personal Info";
            labelSection2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelSection1
            //
            labelSection1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelSection1.BackColor = System.Drawing.Color.Transparent;
            labelSection1.ForeColor = System.Drawing.Color.White;
            // y 20 puts this heading directly under header1, which is docked at the top and 20
            // pixels tall.
            labelSection1.Location = new System.Drawing.Point(0, 20);
            labelSection1.Name = "labelSection1";
            labelSection1.Size = new System.Drawing.Size(432, 16);
            labelSection1.Style = styleLabelSection1;
            // TabIndex 0 matches editBoxEmployeeID's, but TabStop false keeps this heading out of
            // tab navigation, so the two never compete.
            labelSection1.TabIndex = 0;
            labelSection1.TabStop = false;
            labelSection1.Text = "Company Info";
            labelSection1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Only the panel is returned. All other controls reach the caller as its children,
            // added in the containerPanelEmployee block.
            return containerPanelEmployee;
        }
        #endregion
    }
    #endregion


}
