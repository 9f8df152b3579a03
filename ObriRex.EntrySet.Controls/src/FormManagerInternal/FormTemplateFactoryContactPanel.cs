/*
 * Builds five alternative contact-details panels for a form designer. Each panel is a bordered
 * container with name, company, web page, e-mail and telephone inputs in a left column, and two
 * address lines, city, state, postal code and country inputs in a right column. Every method asks
 * the supplied designer host to create each component under a name from
 * FormTemplateFactory.GenerateNewName. It then sets layout and styling, links each input to its
 * caption label, and adds all children to a ContainerPanel that it returns. The methods keep no
 * shared state, so every call creates a fresh, independent set of components. The variants differ
 * in colours, in how the top caption is drawn, and, for the fifth, in row spacing and panel
 * height.
 */
using System.Drawing;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// Holds only the five public static builder methods and has no fields, so the builders keep
    /// nothing between calls. The two attributes tell design-time tooling to leave the class out of
    /// the toolbox and out of the designer's visible component list. Each builder returns one
    /// finished panel that the caller must attach to its own parent.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class FormTemplateFactoryContactPanel
    {
        #region CreateContactPanel1Controls Methods

        /// <summary>
        /// Builds the plain variant: DimGray captions, inputs with only a font set, and a bold
        /// RoyalBlue "Contact" caption followed by a horizontal divider instead of a header bar.
        /// Captions are created first because each input later stores its caption in
        /// StickyLabel.LabelControl, and a C# local cannot be used before its declaration. The
        /// returned panel is 452 by 232 pixels and is typed as Control for the caller.
        /// </summary>
        public static System.Windows.Forms.Control CreateContactPanel1Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {

            // CreateComponent constructs the Label and adds it to the designer host's container
            // under the generated name, so the label belongs to the design surface rather than
            // being a free-standing object. The as cast yields null if the host hands back some
            // other type; the first property assignment below would then throw
            // NullReferenceException before any later component is created.
            Label labelTelephone1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
            // Captions sit on a 40-pixel row grid. Left-column captions start at x 10 and occupy y
            // 24, 64, 104, 144 and 184, so Telephone at 184 is the bottom row, directly below
            // E-mail at 144.
            labelTelephone1.Location = new System.Drawing.Point(10, 184);
            labelTelephone1.Name = "labelTelephone";
            // Every caption is 38 pixels tall, while its input is only 20 high and starts 16
            // pixels lower. With this caption at y 184, the input spans 200 to 220 and lies inside
            // the caption's 184-to-222 band. The Controls.Add order further down therefore has to
            // keep each input above its caption.
            labelTelephone1.Size = new System.Drawing.Size(208, 38);
            // Each caption and edit box receives its own new 8.25-point Font object rather than
            // one shared instance; the same construction is repeated for every label and edit box
            // in this class.
            labelTelephone1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelTelephone1.Style.ForeColor = System.Drawing.Color.DimGray;
            // Most caption tab indices (14 to 24) lie above every input index (0 to 10). TabStop
            // false on the next line takes the caption out of Tab navigation altogether, so
            // keyboard focus moves only through the inputs.
            labelTelephone1.TabIndex = 16;
            labelTelephone1.TabStop = false;
            labelTelephone1.Text = "Telephone Number:";
            // E-mail caption, one row above Telephone in the left column. It differs from the
            // telephone caption only in position (y 144 instead of 184), tab index and text.
            Label labelEmail1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
            labelEmail1.Location = new System.Drawing.Point(10, 144);
            labelEmail1.Name = "labelEmail";
            labelEmail1.Size = new System.Drawing.Size(208, 38);
            labelEmail1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelEmail1.Style.ForeColor = System.Drawing.Color.DimGray;
            labelEmail1.TabIndex = 15;
            labelEmail1.TabStop = false;
            labelEmail1.Text = "E-mail Address:";
            // Name caption heads the left column at y 24. Its input at y 40 has tab index 0, which
            // makes it the first field the keyboard reaches inside the panel.
            Label labelName1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
            labelName1.Location = new System.Drawing.Point(10, 24);
            labelName1.Name = "labelName";
            labelName1.Size = new System.Drawing.Size(208, 38);
            labelName1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelName1.Style.ForeColor = System.Drawing.Color.DimGray;
            // Tab index 4 is also used by the telephone edit box. Because TabStop is false on this
            // caption, Tab skips it, and the shared number leaves the input order unchanged.
            labelName1.TabIndex = 4;
            labelName1.TabStop = false;
            labelName1.Text = "Name:";
            // Right-column captions start at x 230 and are 212 wide, so they end at x 442. That
            // leaves 10 pixels to the 452-pixel panel edge, the same 10 pixels the left column
            // leaves by starting at x 10.
            Label labelCity1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
            labelCity1.Location = new System.Drawing.Point(230, 104);
            labelCity1.Name = "labelCity";
            labelCity1.Size = new System.Drawing.Size(212, 38);
            labelCity1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCity1.Style.ForeColor = System.Drawing.Color.DimGray;
            labelCity1.TabIndex = 19;
            labelCity1.TabStop = false;
            labelCity1.Text = "City:";
            Label labelAddress11 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
            labelAddress11.Location = new System.Drawing.Point(230, 24);
            labelAddress11.Name = "labelAddress1";
            labelAddress11.Size = new System.Drawing.Size(212, 38);
            labelAddress11.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress11.Style.ForeColor = System.Drawing.Color.DimGray;
            labelAddress11.TabIndex = 17;
            labelAddress11.TabStop = false;
            labelAddress11.Text = "Address Line 1:";
            // Country caption fills the bottom right row at y 184, level with Telephone. Its
            // 212-pixel width spans the whole right column, because this row is not split.
            Label labelCountry1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
            labelCountry1.Location = new System.Drawing.Point(230, 184);
            labelCountry1.Name = "labelCountry";
            labelCountry1.Size = new System.Drawing.Size(212, 38);
            labelCountry1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCountry1.Style.ForeColor = System.Drawing.Color.DimGray;
            labelCountry1.TabIndex = 22;
            labelCountry1.TabStop = false;
            labelCountry1.Text = "Country/Region:";
            Label labelAddress21 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
            labelAddress21.Location = new System.Drawing.Point(230, 64);
            labelAddress21.Name = "labelAddress2";
            labelAddress21.Size = new System.Drawing.Size(212, 38);
            labelAddress21.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress21.Style.ForeColor = System.Drawing.Color.DimGray;
            labelAddress21.TabIndex = 18;
            labelAddress21.TabStop = false;
            labelAddress21.Text = "Address Line 2:";
            Label labelPostalCode1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
            // The fourth right-hand row is split in two. State/Province covers x 230 to 362 (132
            // wide) and Postal Code covers x 366 to 442 (76 wide), leaving a 4-pixel gap while
            // keeping the same right edge at 442 as the full-width captions above and below.
            labelPostalCode1.Location = new System.Drawing.Point(366, 144);
            labelPostalCode1.Name = "labelPostalCode";
            labelPostalCode1.Size = new System.Drawing.Size(76, 38);
            labelPostalCode1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPostalCode1.Style.ForeColor = System.Drawing.Color.DimGray;
            labelPostalCode1.TabIndex = 20;
            labelPostalCode1.TabStop = false;
            labelPostalCode1.Text = "Postal Code: ";
            // State caption uses the left part of the split row at y 144. Its width of 132 rather
            // than 212 leaves room for the postal code caption beside it.
            Label labelState1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
            labelState1.Location = new System.Drawing.Point(230, 144);
            labelState1.Name = "labelState";
            labelState1.Size = new System.Drawing.Size(132, 38);
            labelState1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelState1.Style.ForeColor = System.Drawing.Color.DimGray;
            labelState1.TabIndex = 21;
            labelState1.TabStop = false;
            labelState1.Text = "State/Province:";
            // Web Page caption at y 104 is the middle of the five left-column rows, level with
            // City on the right.
            Label labelWebPage1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
            labelWebPage1.Location = new System.Drawing.Point(10, 104);
            labelWebPage1.Name = "labelWebPage";
            labelWebPage1.Size = new System.Drawing.Size(208, 38);
            labelWebPage1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelWebPage1.Style.ForeColor = System.Drawing.Color.DimGray;
            labelWebPage1.TabIndex = 24;
            labelWebPage1.TabStop = false;
            labelWebPage1.Text = "Web Page Address:";
            // Company caption at y 64. Top to bottom, the left column reads Name, Company, Web
            // Page, E-mail, Telephone, which matches the input tab indices 0 to 4.
            Label labelCompany1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
            labelCompany1.Location = new System.Drawing.Point(10, 64);
            labelCompany1.Name = "labelCompany";
            labelCompany1.Size = new System.Drawing.Size(208, 38);
            labelCompany1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCompany1.Style.ForeColor = System.Drawing.Color.DimGray;
            labelCompany1.TabIndex = 14;
            labelCompany1.TabStop = false;
            labelCompany1.Text = "Company:";
            // Combo boxes are created after all captions so that each can name its caption in
            // StickyLabel. Unlike the edit boxes, no combo box in this class is given a
            // Style.Font, so they keep the font the ComboBox starts with.
            ComboBox comboBoxState1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
            // Inputs sit 2 pixels right of and 16 pixels below their caption. The State caption at
            // (230, 144) gives this combo (232, 160), and its width of 128 ends at x 360, 2 pixels
            // inside the caption's right edge at 362.
            comboBoxState1.Location = new System.Drawing.Point(232, 160);
            comboBoxState1.Name = "comboBoxState";
            comboBoxState1.Size = new System.Drawing.Size(128, 20);
            // Every input in this class uses TopLeft for its StickyLabel alignment. That fits the
            // layout, where each caption's top-left corner lies above and left of its input's.
            comboBoxState1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            // This link works only because labelState1 was declared earlier in the method. Moving
            // the caption's creation below this line would stop the method from compiling.
            comboBoxState1.StickyLabel.LabelControl = labelState1;
            comboBoxState1.TabIndex = 8;
            // Combo box Text is set to the empty string here and on every other combo box in the
            // class.
            comboBoxState1.Text = "";
            // Postal code edit box, the narrow partner of the State combo on the split row. Like
            // every edit box in the class, its HintText is set to the empty string right after
            // creation.
            EditBox editBoxPostalCode1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
            editBoxPostalCode1.HintText = "";
            editBoxPostalCode1.Location = new System.Drawing.Point(368, 160);
            editBoxPostalCode1.Name = "editBoxPostalCode";
            // At x 368 and 72 wide, the box ends at x 440, the same right edge as the full-width
            // right-column inputs. It sits 2 pixels inside the 76-wide caption that spans 366 to
            // 442.
            editBoxPostalCode1.Size = new System.Drawing.Size(72, 20);
            editBoxPostalCode1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxPostalCode1.StickyLabel.LabelControl = labelPostalCode1;
            editBoxPostalCode1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxPostalCode1.TabIndex = 9;
            editBoxPostalCode1.Text = "";
            EditBox editBoxAddress11 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
            editBoxAddress11.HintText = "";
            editBoxAddress11.Location = new System.Drawing.Point(232, 40);
            editBoxAddress11.Name = "editBoxAddress1";
            editBoxAddress11.Size = new System.Drawing.Size(208, 20);
            editBoxAddress11.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress11.StickyLabel.LabelControl = labelAddress11;
            editBoxAddress11.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress11.TabIndex = 5;
            editBoxAddress11.Text = "";
            EditBox editBoxAddress21 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
            editBoxAddress21.HintText = "";
            editBoxAddress21.Location = new System.Drawing.Point(232, 80);
            editBoxAddress21.Name = "editBoxAddress2";
            editBoxAddress21.Size = new System.Drawing.Size(208, 20);
            editBoxAddress21.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress21.StickyLabel.LabelControl = labelAddress21;
            editBoxAddress21.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress21.TabIndex = 6;
            editBoxAddress21.Text = "";
            EditBox editBoxCity1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
            editBoxCity1.HintText = "";
            editBoxCity1.Location = new System.Drawing.Point(232, 120);
            editBoxCity1.Name = "editBoxCity";
            editBoxCity1.Size = new System.Drawing.Size(208, 20);
            editBoxCity1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCity1.StickyLabel.LabelControl = labelCity1;
            editBoxCity1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCity1.TabIndex = 7;
            editBoxCity1.Text = "";
            // Country combo at (232, 200) is the last input in tab order, index 10. It ends at x
            // 440 like the address, city and postal code inputs.
            ComboBox comboBoxCountry1 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
            comboBoxCountry1.Location = new System.Drawing.Point(232, 200);
            comboBoxCountry1.Name = "comboBoxCountry";
            comboBoxCountry1.Size = new System.Drawing.Size(208, 20);
            comboBoxCountry1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxCountry1.StickyLabel.LabelControl = labelCountry1;
            comboBoxCountry1.TabIndex = 10;
            comboBoxCountry1.Text = "";
            // Telephone edit box: the only inputs in this class with a Mask are the five telephone
            // boxes, one per variant.
            EditBox editBoxTelephone1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
            editBoxTelephone1.HintText = "";
            // Left-column inputs start at x 12 and are 204 wide, so they end at 216. Each one sits
            // 2 pixels inside its 208-wide caption, which spans 10 to 218.
            editBoxTelephone1.Location = new System.Drawing.Point(12, 200);
            // The mask is 14 characters: a bracketed group of three (5 characters), a space, a
            // group of three, a hyphen and a group of four.
            editBoxTelephone1.Mask = "(999) 000-0000";
            // MaxLength 14 equals the mask length, so the formatted value, including its brackets,
            // space and hyphen, fits exactly.
            editBoxTelephone1.MaxLength = 14;
            editBoxTelephone1.Name = "editBoxTelephone";
            editBoxTelephone1.Size = new System.Drawing.Size(204, 20);
            editBoxTelephone1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxTelephone1.StickyLabel.LabelControl = labelTelephone1;
            editBoxTelephone1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTelephone1.TabIndex = 4;
            // The starting Text follows the mask layout, with an underscore in each of its ten
            // character positions and the same punctuation. It is also 14 characters long, within
            // MaxLength.
            editBoxTelephone1.Text = "(___) ___-____";
            EditBox editBoxWebPage1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
            editBoxWebPage1.HintText = "";
            editBoxWebPage1.Location = new System.Drawing.Point(12, 120);
            editBoxWebPage1.Name = "editBoxWebPage";
            editBoxWebPage1.Size = new System.Drawing.Size(204, 20);
            editBoxWebPage1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxWebPage1.StickyLabel.LabelControl = labelWebPage1;
            editBoxWebPage1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxWebPage1.TabIndex = 2;
            editBoxWebPage1.Text = "";
            // Name edit box, the top input of the left column at (12, 40), directly under the Name
            // caption at (10, 24).
            EditBox editBoxName1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
            editBoxName1.HintText = "";
            editBoxName1.Location = new System.Drawing.Point(12, 40);
            editBoxName1.Name = "editBoxName";
            editBoxName1.Size = new System.Drawing.Size(204, 20);
            editBoxName1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxName1.StickyLabel.LabelControl = labelName1;
            editBoxName1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // Tab index 0 makes this the first input reached by keyboard inside the panel; the
            // left column then continues down to Telephone at 4.
            editBoxName1.TabIndex = 0;
            editBoxName1.Text = "";
            // E-mail edit box. The e-mail boxes are the only inputs in this class that set
            // MaxLength to 0; what a 0 limit means is decided inside EditBox.
            EditBox editBoxEmail1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
            editBoxEmail1.HintText = "";
            editBoxEmail1.Location = new System.Drawing.Point(12, 160);
            editBoxEmail1.MaxLength = 0;
            editBoxEmail1.Name = "editBoxEmail";
            editBoxEmail1.Size = new System.Drawing.Size(204, 20);
            editBoxEmail1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxEmail1.StickyLabel.LabelControl = labelEmail1;
            editBoxEmail1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // No Text assignment follows for the e-mail box, unlike every other edit box in the
            // class, so it keeps whatever text EditBox starts with.
            editBoxEmail1.TabIndex = 3;
            // Company edit box at (12, 80), tab index 1, between Name and Web Page in the left
            // column.
            EditBox editBoxCompany1 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
            editBoxCompany1.HintText = "";
            editBoxCompany1.Location = new System.Drawing.Point(12, 80);
            editBoxCompany1.Name = "editBoxCompany";
            editBoxCompany1.Size = new System.Drawing.Size(204, 20);
            editBoxCompany1.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCompany1.StickyLabel.LabelControl = labelCompany1;
            editBoxCompany1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCompany1.TabIndex = 1;
            editBoxCompany1.Text = "";
            // The divider and the bold caption created next take the place of the Header used by
            // the other four variants, as this panel's top caption.
            Divider dividerSection11 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as Divider;
            // The divider spans x 56 to 440. It starts 3 pixels right of the section caption (x 4,
            // width 49, ending at 53) and ends level with the right edge of the inputs.
            dividerSection11.Location = new System.Drawing.Point(56, 8);
            dividerSection11.Name = "dividerSection1";
            // An 8-pixel height places the divider at y 8 to 16, within the section caption's band
            // from y 4 to 23. The divider then lies above the first caption row at 24.
            dividerSection11.Size = new System.Drawing.Size(384, 8);
            dividerSection11.TabIndex = 1;
            dividerSection11.TabStop = false;
            Label labelSection12 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;
            // AutoSize is turned on only for this caption in the class; the 49 by 19 Size below is
            // the size recorded with it.
            labelSection12.AutoSize = true;
            // This caption sets BackColor, ForeColor and Style.ForeColor, while the field captions
            // of this variant set only Style.ForeColor.
            labelSection12.BackColor = System.Drawing.Color.Transparent;
            labelSection12.ForeColor = System.Drawing.Color.RoyalBlue;
            labelSection12.Location = new System.Drawing.Point(4, 4);
            labelSection12.Name = "labelSection1";
            labelSection12.Size = new System.Drawing.Size(49, 19);
            // A bold 8.25-point font distinguishes the section caption from the regular 8.25-point
            // field captions.
            labelSection12.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            labelSection12.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            // Tab index 0 with TabStop false, like the divider's 1 and false, keeps both headings
            // out of keyboard navigation. Their low numbers do not compete with the inputs.
            labelSection12.TabIndex = 0;
            labelSection12.TabStop = false;
            labelSection12.Text = "Contact";
            // The panel is created after all 24 children, so every Controls.Add call below refers
            // to a component that already exists.
            ContainerPanel containerPanelContact1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
            // The four ContainerPanelBorder flags are OR-ed together, enabling left, right, top
            // and bottom borders. Every variant in this class uses this same four-sided
            // combination.
            containerPanelContact1.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) | ContainerPanelBorder.Top) | ContainerPanelBorder.Bottom)));
            // Children go in as input, then its caption. Controls.Add appends to the collection,
            // and a lower index sits higher in the z-order, so each input stays above the taller
            // caption around it. Pairs never overlap each other: rows are 40 apart and captions
            // are 38 tall.
            containerPanelContact1.Controls.Add(editBoxCompany1);
            containerPanelContact1.Controls.Add(labelCompany1);
            containerPanelContact1.Controls.Add(editBoxEmail1);
            containerPanelContact1.Controls.Add(labelEmail1);
            containerPanelContact1.Controls.Add(editBoxName1);
            containerPanelContact1.Controls.Add(labelName1);
            containerPanelContact1.Controls.Add(editBoxWebPage1);
            containerPanelContact1.Controls.Add(labelWebPage1);
            containerPanelContact1.Controls.Add(editBoxTelephone1);
            containerPanelContact1.Controls.Add(labelTelephone1);
            containerPanelContact1.Controls.Add(comboBoxCountry1);
            containerPanelContact1.Controls.Add(labelCountry1);
            containerPanelContact1.Controls.Add(editBoxCity1);
            containerPanelContact1.Controls.Add(labelCity1);
            containerPanelContact1.Controls.Add(editBoxAddress21);
            containerPanelContact1.Controls.Add(labelAddress21);
            containerPanelContact1.Controls.Add(editBoxAddress11);
            containerPanelContact1.Controls.Add(labelAddress11);
            containerPanelContact1.Controls.Add(editBoxPostalCode1);
            containerPanelContact1.Controls.Add(labelPostalCode1);
            containerPanelContact1.Controls.Add(comboBoxState1);
            containerPanelContact1.Controls.Add(labelState1);
            // Divider and section caption are added last, which puts them lowest in the z-order.
            // Neither overlaps a field, since both end above the first caption row at y 24.
            containerPanelContact1.Controls.Add(dividerSection11);
            containerPanelContact1.Controls.Add(labelSection12);
            // Every variant places its panel at (16, 16) in whatever parent the caller adds it to;
            // this method does not add it anywhere.
            containerPanelContact1.Location = new System.Drawing.Point(16, 16);
            containerPanelContact1.Name = "containerPanelContact";
            // 232 high fits the lowest caption (184 + 38 = 222) with 10 pixels to spare. 452 wide
            // fits the right column's edge at 442 with the same 10-pixel margin.
            containerPanelContact1.Size = new System.Drawing.Size(452, 232);
            // Panel tab indices rise by one per variant, from 2 here to 6 in the fifth.
            containerPanelContact1.TabIndex = 2;
            // Every variant sets the panel Text to this same literal, independent of the component
            // name generated for it.
            containerPanelContact1.Text = "containerPanel1";
            // Only the panel is returned. The caller reaches its 24 children through the Controls
            // collection, and all 25 components are already in the designer host's container from
            // their CreateComponent calls.
            return containerPanelContact1;

        }

        #endregion

        #region CreateContactPanel2Controls Methods

        /// <summary>
        /// Builds the header-bar variant: RoyalBlue captions on transparent backgrounds, inputs
        /// with CornflowerBlue borders and a common theme value, and a shaded Header across the top
        /// instead of a divider and caption. Field positions, sizes and tab order repeat the first
        /// variant exactly. The header is anchored only after the panel is complete.
        /// </summary>
        public static System.Windows.Forms.Control CreateContactPanel2Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {

            Label labelTelephone2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
            // Captions here set BackColor to Transparent, so they carry no opaque fill of their
            // own over the panel's Style.BackColor set near the end of the method.
            labelTelephone2.BackColor = System.Drawing.Color.Transparent;
            labelTelephone2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelTelephone2.Location = new System.Drawing.Point(10, 184);
            labelTelephone2.Name = "labelTelephone";
            labelTelephone2.Size = new System.Drawing.Size(208, 38);
            labelTelephone2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // RoyalBlue goes to both ForeColor and Style.ForeColor, so the caption colour is the
            // same whichever of the two the Label paints with.
            labelTelephone2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelTelephone2.TabIndex = 16;
            labelTelephone2.TabStop = false;
            labelTelephone2.Text = "Telephone Number:";
            Label labelEmail2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
            labelEmail2.BackColor = System.Drawing.Color.Transparent;
            labelEmail2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelEmail2.Location = new System.Drawing.Point(10, 144);
            labelEmail2.Name = "labelEmail";
            labelEmail2.Size = new System.Drawing.Size(208, 38);
            labelEmail2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelEmail2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelEmail2.TabIndex = 15;
            labelEmail2.TabStop = false;
            labelEmail2.Text = "E-mail Address:";
            // Name caption again at (10, 24) with tab index 4 and TabStop false; only the colours
            // differ from the first variant.
            Label labelName2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
            labelName2.BackColor = System.Drawing.Color.Transparent;
            labelName2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelName2.Location = new System.Drawing.Point(10, 24);
            labelName2.Name = "labelName";
            labelName2.Size = new System.Drawing.Size(208, 38);
            labelName2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelName2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelName2.TabIndex = 4;
            labelName2.TabStop = false;
            labelName2.Text = "Name:";
            Label labelCity2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
            labelCity2.BackColor = System.Drawing.Color.Transparent;
            labelCity2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelCity2.Location = new System.Drawing.Point(230, 104);
            labelCity2.Name = "labelCity";
            labelCity2.Size = new System.Drawing.Size(212, 38);
            labelCity2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCity2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelCity2.TabIndex = 19;
            labelCity2.TabStop = false;
            labelCity2.Text = "City:";
            Label labelAddress12 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
            labelAddress12.BackColor = System.Drawing.Color.Transparent;
            labelAddress12.ForeColor = System.Drawing.Color.RoyalBlue;
            labelAddress12.Location = new System.Drawing.Point(230, 24);
            labelAddress12.Name = "labelAddress1";
            labelAddress12.Size = new System.Drawing.Size(212, 38);
            labelAddress12.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress12.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelAddress12.TabIndex = 17;
            labelAddress12.TabStop = false;
            labelAddress12.Text = "Address Line 1:";
            Label labelCountry2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
            labelCountry2.BackColor = System.Drawing.Color.Transparent;
            labelCountry2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelCountry2.Location = new System.Drawing.Point(230, 184);
            labelCountry2.Name = "labelCountry";
            labelCountry2.Size = new System.Drawing.Size(212, 38);
            labelCountry2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCountry2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelCountry2.TabIndex = 22;
            labelCountry2.TabStop = false;
            labelCountry2.Text = "Country/Region:";
            Label labelAddress22 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
            labelAddress22.BackColor = System.Drawing.Color.Transparent;
            labelAddress22.ForeColor = System.Drawing.Color.RoyalBlue;
            labelAddress22.Location = new System.Drawing.Point(230, 64);
            labelAddress22.Name = "labelAddress2";
            labelAddress22.Size = new System.Drawing.Size(212, 38);
            labelAddress22.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress22.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelAddress22.TabIndex = 18;
            labelAddress22.TabStop = false;
            labelAddress22.Text = "Address Line 2:";
            // Postal code caption on the split row at (366, 144), 76 wide, ending at 442 beside
            // the State caption's 230-to-362 span.
            Label labelPostalCode2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
            labelPostalCode2.BackColor = System.Drawing.Color.Transparent;
            labelPostalCode2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelPostalCode2.Location = new System.Drawing.Point(366, 144);
            labelPostalCode2.Name = "labelPostalCode";
            labelPostalCode2.Size = new System.Drawing.Size(76, 38);
            labelPostalCode2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPostalCode2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelPostalCode2.TabIndex = 20;
            labelPostalCode2.TabStop = false;
            labelPostalCode2.Text = "Postal Code: ";
            Label labelState2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
            labelState2.BackColor = System.Drawing.Color.Transparent;
            labelState2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelState2.Location = new System.Drawing.Point(230, 144);
            labelState2.Name = "labelState";
            labelState2.Size = new System.Drawing.Size(132, 38);
            labelState2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelState2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelState2.TabIndex = 21;
            labelState2.TabStop = false;
            labelState2.Text = "State/Province:";
            Label labelWebPage2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
            labelWebPage2.BackColor = System.Drawing.Color.Transparent;
            labelWebPage2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelWebPage2.Location = new System.Drawing.Point(10, 104);
            labelWebPage2.Name = "labelWebPage";
            labelWebPage2.Size = new System.Drawing.Size(208, 38);
            labelWebPage2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelWebPage2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelWebPage2.TabIndex = 24;
            labelWebPage2.TabStop = false;
            labelWebPage2.Text = "Web Page Address:";
            Label labelCompany2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
            labelCompany2.BackColor = System.Drawing.Color.Transparent;
            labelCompany2.ForeColor = System.Drawing.Color.RoyalBlue;
            labelCompany2.Location = new System.Drawing.Point(10, 64);
            labelCompany2.Name = "labelCompany";
            labelCompany2.Size = new System.Drawing.Size(208, 38);
            labelCompany2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCompany2.Style.ForeColor = System.Drawing.Color.RoyalBlue;
            labelCompany2.TabIndex = 14;
            labelCompany2.TabStop = false;
            labelCompany2.Text = "Company:";
            // Combo boxes in this variant get a border colour and a theme value. As everywhere in
            // the class, they get no font.
            ComboBox comboBoxState2 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
            comboBoxState2.Location = new System.Drawing.Point(232, 160);
            comboBoxState2.Name = "comboBoxState";
            comboBoxState2.Size = new System.Drawing.Size(128, 20);
            comboBoxState2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxState2.StickyLabel.LabelControl = labelState2;
            // CornflowerBlue matches the panel's Style.BorderColor set at the end of the method,
            // so input outlines and panel frame share one colour.
            comboBoxState2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            // The same theme value is set on all eleven inputs of this variant, both combo boxes
            // and all nine edit boxes.
            comboBoxState2.Style.Theme = Theme.Office2007Blue;
            comboBoxState2.TabIndex = 8;
            comboBoxState2.Text = "";
            EditBox editBoxPostalCode2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
            editBoxPostalCode2.HintText = "";
            editBoxPostalCode2.Location = new System.Drawing.Point(368, 160);
            editBoxPostalCode2.Name = "editBoxPostalCode";
            editBoxPostalCode2.Size = new System.Drawing.Size(72, 20);
            editBoxPostalCode2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxPostalCode2.StickyLabel.LabelControl = labelPostalCode2;
            editBoxPostalCode2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxPostalCode2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxPostalCode2.Style.Theme = Theme.Office2007Blue;
            editBoxPostalCode2.TabIndex = 9;
            editBoxPostalCode2.Text = "";
            // Country combo at (232, 200), tab index 10, styled the same way as the State combo.
            ComboBox comboBoxCountry2 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
            comboBoxCountry2.Location = new System.Drawing.Point(232, 200);
            comboBoxCountry2.Name = "comboBoxCountry";
            comboBoxCountry2.Size = new System.Drawing.Size(208, 20);
            comboBoxCountry2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxCountry2.StickyLabel.LabelControl = labelCountry2;
            comboBoxCountry2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            comboBoxCountry2.Style.Theme = Theme.Office2007Blue;
            comboBoxCountry2.TabIndex = 10;
            comboBoxCountry2.Text = "";
            EditBox editBoxAddress22 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
            editBoxAddress22.HintText = "";
            editBoxAddress22.Location = new System.Drawing.Point(232, 80);
            editBoxAddress22.Name = "editBoxAddress2";
            editBoxAddress22.Size = new System.Drawing.Size(208, 20);
            editBoxAddress22.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress22.StickyLabel.LabelControl = labelAddress22;
            editBoxAddress22.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxAddress22.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress22.Style.Theme = Theme.Office2007Blue;
            editBoxAddress22.TabIndex = 6;
            editBoxAddress22.Text = "";
            // City input, 208 wide at x 232, tab index 7; its border and theme match the other
            // inputs of this variant.
            EditBox editBoxCity2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
            editBoxCity2.HintText = "";
            editBoxCity2.Location = new System.Drawing.Point(232, 120);
            editBoxCity2.Name = "editBoxCity";
            editBoxCity2.Size = new System.Drawing.Size(208, 20);
            editBoxCity2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCity2.StickyLabel.LabelControl = labelCity2;
            editBoxCity2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxCity2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCity2.Style.Theme = Theme.Office2007Blue;
            editBoxCity2.TabIndex = 7;
            editBoxCity2.Text = "";
            EditBox editBoxAddress12 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
            editBoxAddress12.HintText = "";
            editBoxAddress12.Location = new System.Drawing.Point(232, 40);
            editBoxAddress12.Name = "editBoxAddress1";
            editBoxAddress12.Size = new System.Drawing.Size(208, 20);
            editBoxAddress12.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress12.StickyLabel.LabelControl = labelAddress12;
            editBoxAddress12.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxAddress12.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress12.Style.Theme = Theme.Office2007Blue;
            editBoxAddress12.TabIndex = 5;
            editBoxAddress12.Text = "";
            // Telephone keeps the first variant's mask, 14-character limit and underscore
            // template; only the border colour and theme are added.
            EditBox editBoxTelephone2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
            editBoxTelephone2.HintText = "";
            editBoxTelephone2.Location = new System.Drawing.Point(12, 200);
            editBoxTelephone2.Mask = "(999) 000-0000";
            editBoxTelephone2.MaxLength = 14;
            editBoxTelephone2.Name = "editBoxTelephone";
            editBoxTelephone2.Size = new System.Drawing.Size(204, 20);
            editBoxTelephone2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxTelephone2.StickyLabel.LabelControl = labelTelephone2;
            editBoxTelephone2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxTelephone2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTelephone2.Style.Theme = Theme.Office2007Blue;
            editBoxTelephone2.TabIndex = 4;
            editBoxTelephone2.Text = "(___) ___-____";
            // E-mail box again gets MaxLength 0 and no Text assignment; border and theme follow
            // this variant's pattern.
            EditBox editBoxEmail2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
            editBoxEmail2.HintText = "";
            editBoxEmail2.Location = new System.Drawing.Point(12, 160);
            editBoxEmail2.MaxLength = 0;
            editBoxEmail2.Name = "editBoxEmail";
            editBoxEmail2.Size = new System.Drawing.Size(204, 20);
            editBoxEmail2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxEmail2.StickyLabel.LabelControl = labelEmail2;
            editBoxEmail2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxEmail2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxEmail2.Style.Theme = Theme.Office2007Blue;
            editBoxEmail2.TabIndex = 3;
            // Name input, tab index 0, created later in this method than in the first. Creation
            // order does not change its position or tab order, which come from the properties set
            // here.
            EditBox editBoxName2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
            editBoxName2.HintText = "";
            editBoxName2.Location = new System.Drawing.Point(12, 40);
            editBoxName2.Name = "editBoxName";
            editBoxName2.Size = new System.Drawing.Size(204, 20);
            editBoxName2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxName2.StickyLabel.LabelControl = labelName2;
            editBoxName2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxName2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxName2.Style.Theme = Theme.Office2007Blue;
            editBoxName2.TabIndex = 0;
            editBoxName2.Text = "";
            // Company input, tab index 1, at (12, 80) under its caption at 64.
            EditBox editBoxCompany2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
            editBoxCompany2.HintText = "";
            editBoxCompany2.Location = new System.Drawing.Point(12, 80);
            editBoxCompany2.Name = "editBoxCompany";
            editBoxCompany2.Size = new System.Drawing.Size(204, 20);
            editBoxCompany2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCompany2.StickyLabel.LabelControl = labelCompany2;
            editBoxCompany2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxCompany2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCompany2.Style.Theme = Theme.Office2007Blue;
            editBoxCompany2.TabIndex = 1;
            editBoxCompany2.Text = "";
            // Web Page input, tab index 2, at (12, 120), the last input created before the header.
            EditBox editBoxWebPage2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
            editBoxWebPage2.HintText = "";
            editBoxWebPage2.Location = new System.Drawing.Point(12, 120);
            editBoxWebPage2.Name = "editBoxWebPage";
            editBoxWebPage2.Size = new System.Drawing.Size(204, 20);
            editBoxWebPage2.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxWebPage2.StickyLabel.LabelControl = labelWebPage2;
            editBoxWebPage2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxWebPage2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxWebPage2.Style.Theme = Theme.Office2007Blue;
            editBoxWebPage2.TabIndex = 2;
            editBoxWebPage2.Text = "";
            // The Header replaces the first variant's divider and caption. It is created after all
            // fields and added to the panel last, which puts it at the bottom of the z-order.
            Header headerContact2 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
            headerContact2.BackColor = System.Drawing.Color.Transparent;
            // No image is assigned. ImageAlign and the TextAlign set below are both MiddleLeft.
            headerContact2.Image = null;
            headerContact2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // At (1, 1) and 451 wide, the bar runs from x 1 to 452. It begins one pixel in from
            // the panel's top-left corner and reaches its right edge. Its 19-pixel height ends at
            // y 20, above the first caption row at 24.
            headerContact2.Location = new System.Drawing.Point(1, 1);
            headerContact2.Name = "headerContact";
            headerContact2.Size = new System.Drawing.Size(451, 19);
            // FromArgb with three integers builds an opaque colour from red, green and blue, each
            // from 0 to 255. This colour and the FadeColor a few lines down are the header's two
            // fill colours.
            headerContact2.Style.BackColor = System.Drawing.Color.FromArgb(151, 191, 235);
            // Each of the four border sides gets a line colour, a fade colour and a width of 1
            // pixel. Bottom and right use CornflowerBlue lines; top and left use white lines.
            headerContact2.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(21, 104, 182);
            headerContact2.Style.BorderBottom.LineColor = System.Drawing.Color.CornflowerBlue;
            headerContact2.Style.BorderBottom.Width = 1;
            headerContact2.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
            headerContact2.Style.BorderLeft.LineColor = System.Drawing.Color.White;
            headerContact2.Style.BorderLeft.Width = 1;
            headerContact2.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact2.Style.BorderRight.LineColor = System.Drawing.Color.CornflowerBlue;
            headerContact2.Style.BorderRight.Width = 1;
            headerContact2.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact2.Style.BorderTop.LineColor = System.Drawing.Color.White;
            headerContact2.Style.BorderTop.Width = 1;
            headerContact2.Style.FadeColor = System.Drawing.Color.FromArgb(174, 204, 239);
            // Arial 9-point bold, measured in points. The final byte argument is the GDI character
            // set given to the Font constructor, and the headers of variants three to five pass
            // the same value.
            headerContact2.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            // Of the four headers in the class, only this one sets Style.ForeColor.
            headerContact2.Style.ForeColor = System.Drawing.Color.FromArgb(43, 71, 151);
            // Header tab index 25 is the highest in this panel. TabStop is not turned off for it,
            // unlike the captions.
            headerContact2.TabIndex = 25;
            headerContact2.Text = "Contact";
            headerContact2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Panel created after all 23 children so that every Controls.Add below has its
            // argument ready.
            ContainerPanel containerPanelContact2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
            containerPanelContact2.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) | ContainerPanelBorder.Top) | ContainerPanelBorder.Bottom)));
            // Children again go in as input-then-caption pairs, here starting with Web Page.
            // Within each pair, the input stays above its caption in the z-order. No two pairs
            // overlap, so the pair order itself does not affect drawing.
            containerPanelContact2.Controls.Add(editBoxWebPage2);
            containerPanelContact2.Controls.Add(labelWebPage2);
            containerPanelContact2.Controls.Add(editBoxCompany2);
            containerPanelContact2.Controls.Add(labelCompany2);
            containerPanelContact2.Controls.Add(editBoxName2);
            containerPanelContact2.Controls.Add(labelName2);
            containerPanelContact2.Controls.Add(editBoxEmail2);
            containerPanelContact2.Controls.Add(labelEmail2);
            containerPanelContact2.Controls.Add(editBoxTelephone2);
            containerPanelContact2.Controls.Add(labelTelephone2);
            containerPanelContact2.Controls.Add(editBoxAddress12);
            containerPanelContact2.Controls.Add(labelAddress12);
            containerPanelContact2.Controls.Add(editBoxCity2);
            containerPanelContact2.Controls.Add(labelCity2);
            containerPanelContact2.Controls.Add(editBoxAddress22);
            containerPanelContact2.Controls.Add(labelAddress22);
            containerPanelContact2.Controls.Add(comboBoxCountry2);
            containerPanelContact2.Controls.Add(labelCountry2);
            containerPanelContact2.Controls.Add(editBoxPostalCode2);
            containerPanelContact2.Controls.Add(labelPostalCode2);
            containerPanelContact2.Controls.Add(comboBoxState2);
            containerPanelContact2.Controls.Add(labelState2);
            // The header goes in last. It overlaps no field, since it ends at y 20 and the first
            // caption row starts at 24.
            containerPanelContact2.Controls.Add(headerContact2);
            containerPanelContact2.Location = new System.Drawing.Point(16, 16);
            containerPanelContact2.Name = "containerPanelContact";
            containerPanelContact2.Size = new System.Drawing.Size(452, 232);
            // The panel's fill colour is FromArgb(232, 240, 246). The border is drawn Solid in
            // CornflowerBlue, matching the input outlines.
            containerPanelContact2.Style.BackColor = System.Drawing.Color.FromArgb(232, 240, 246);
            containerPanelContact2.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            containerPanelContact2.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid;
            // Tab index 3 follows the first variant's 2.
            containerPanelContact2.TabIndex = 3;
            containerPanelContact2.Text = "containerPanel1";
            // Anchoring to Top, Left and Right keeps the header's distances to those three edges,
            // so it widens and narrows with the panel. It is set after the header has been added
            // and the panel sized 452 by 232, so those distances come from the final layout.
            headerContact2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // Returns the panel with its 23 children: 11 inputs, 11 captions and the header.
            return containerPanelContact2;

        }

        #endregion

        #region CreateContactPanel3Controls Methods

        /// <summary>
        /// Builds the gradient variant: SteelBlue captions with SteelBlue style border and fade
        /// values, LightCyan inputs with CornflowerBlue borders, a DodgerBlue header, and a panel
        /// filled from LightBlue toward LightSkyBlue with FillStyle.Vertical. Positions, sizes and
        /// tab order match the first two variants. Inputs carry no theme value here.
        /// </summary>
        public static System.Windows.Forms.Control CreateContactPanel3Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {

            Label labelAddress13 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
            labelAddress13.BackColor = System.Drawing.Color.Transparent;
            labelAddress13.ForeColor = System.Drawing.Color.SteelBlue;
            labelAddress13.Location = new System.Drawing.Point(230, 24);
            labelAddress13.Name = "labelAddress1";
            labelAddress13.Size = new System.Drawing.Size(212, 38);
            // BorderColor and FadeColor on the caption style are both SteelBlue for every caption
            // in this variant.
            labelAddress13.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelAddress13.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelAddress13.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress13.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelAddress13.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelAddress13.TabIndex = 17;
            labelAddress13.TabStop = false;
            labelAddress13.Text = "Address Line 1:";
            // Web Page caption at (10, 104), the middle left row, with the same SteelBlue colours
            // as its siblings.
            Label labelWebPage3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
            labelWebPage3.BackColor = System.Drawing.Color.Transparent;
            labelWebPage3.ForeColor = System.Drawing.Color.SteelBlue;
            labelWebPage3.Location = new System.Drawing.Point(10, 104);
            labelWebPage3.Name = "labelWebPage";
            labelWebPage3.Size = new System.Drawing.Size(208, 38);
            labelWebPage3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelWebPage3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelWebPage3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelWebPage3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelWebPage3.TabIndex = 24;
            labelWebPage3.TabStop = false;
            labelWebPage3.Text = "Web Page Address:";
            Label labelCompany3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
            labelCompany3.BackColor = System.Drawing.Color.Transparent;
            labelCompany3.ForeColor = System.Drawing.Color.SteelBlue;
            labelCompany3.Location = new System.Drawing.Point(10, 64);
            labelCompany3.Name = "labelCompany";
            labelCompany3.Size = new System.Drawing.Size(208, 38);
            labelCompany3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelCompany3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelCompany3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCompany3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelCompany3.TabIndex = 14;
            labelCompany3.TabStop = false;
            labelCompany3.Text = "Company:";
            // State caption, 132 wide at x 230, leaving room for the postal code caption at 366 on
            // the same row.
            Label labelState3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
            labelState3.BackColor = System.Drawing.Color.Transparent;
            labelState3.ForeColor = System.Drawing.Color.SteelBlue;
            labelState3.Location = new System.Drawing.Point(230, 144);
            labelState3.Name = "labelState";
            labelState3.Size = new System.Drawing.Size(132, 38);
            labelState3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelState3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelState3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelState3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelState3.TabIndex = 21;
            labelState3.TabStop = false;
            labelState3.Text = "State/Province:";
            // Name caption at (10, 24). Its tab index 4 equals the telephone input's, as in the
            // other variants.
            Label labelName3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
            labelName3.BackColor = System.Drawing.Color.Transparent;
            labelName3.ForeColor = System.Drawing.Color.SteelBlue;
            labelName3.Location = new System.Drawing.Point(10, 24);
            labelName3.Name = "labelName";
            labelName3.Size = new System.Drawing.Size(208, 38);
            labelName3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelName3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelName3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelName3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelName3.TabIndex = 4;
            labelName3.TabStop = false;
            labelName3.Text = "Name:";
            Label labelCity3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
            labelCity3.BackColor = System.Drawing.Color.Transparent;
            labelCity3.ForeColor = System.Drawing.Color.SteelBlue;
            labelCity3.Location = new System.Drawing.Point(230, 104);
            labelCity3.Name = "labelCity";
            labelCity3.Size = new System.Drawing.Size(212, 38);
            labelCity3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelCity3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelCity3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCity3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelCity3.TabIndex = 19;
            labelCity3.TabStop = false;
            labelCity3.Text = "City:";
            Label labelPostalCode3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
            labelPostalCode3.BackColor = System.Drawing.Color.Transparent;
            labelPostalCode3.ForeColor = System.Drawing.Color.SteelBlue;
            labelPostalCode3.Location = new System.Drawing.Point(366, 144);
            labelPostalCode3.Name = "labelPostalCode";
            labelPostalCode3.Size = new System.Drawing.Size(76, 38);
            labelPostalCode3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelPostalCode3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelPostalCode3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPostalCode3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelPostalCode3.TabIndex = 20;
            labelPostalCode3.TabStop = false;
            labelPostalCode3.Text = "Postal Code: ";
            // E-mail caption at (10, 144), one row above Telephone at 184.
            Label labelEmail3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
            labelEmail3.BackColor = System.Drawing.Color.Transparent;
            labelEmail3.ForeColor = System.Drawing.Color.SteelBlue;
            labelEmail3.Location = new System.Drawing.Point(10, 144);
            labelEmail3.Name = "labelEmail";
            labelEmail3.Size = new System.Drawing.Size(208, 38);
            labelEmail3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelEmail3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelEmail3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelEmail3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelEmail3.TabIndex = 15;
            labelEmail3.TabStop = false;
            labelEmail3.Text = "E-mail Address:";
            Label labelAddress23 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
            labelAddress23.BackColor = System.Drawing.Color.Transparent;
            labelAddress23.ForeColor = System.Drawing.Color.SteelBlue;
            labelAddress23.Location = new System.Drawing.Point(230, 64);
            labelAddress23.Name = "labelAddress2";
            labelAddress23.Size = new System.Drawing.Size(212, 38);
            labelAddress23.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelAddress23.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelAddress23.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress23.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelAddress23.TabIndex = 18;
            labelAddress23.TabStop = false;
            labelAddress23.Text = "Address Line 2:";
            // Telephone caption at the bottom left, y 184. Its 38-pixel height ends at 222, 10
            // pixels above the panel's 232-pixel bottom.
            Label labelTelephone3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
            labelTelephone3.BackColor = System.Drawing.Color.Transparent;
            labelTelephone3.ForeColor = System.Drawing.Color.SteelBlue;
            labelTelephone3.Location = new System.Drawing.Point(10, 184);
            labelTelephone3.Name = "labelTelephone";
            labelTelephone3.Size = new System.Drawing.Size(208, 38);
            labelTelephone3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelTelephone3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelTelephone3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelTelephone3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelTelephone3.TabIndex = 16;
            labelTelephone3.TabStop = false;
            labelTelephone3.Text = "Telephone Number:";
            Label labelCountry3 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
            labelCountry3.BackColor = System.Drawing.Color.Transparent;
            labelCountry3.ForeColor = System.Drawing.Color.SteelBlue;
            labelCountry3.Location = new System.Drawing.Point(230, 184);
            labelCountry3.Name = "labelCountry";
            labelCountry3.Size = new System.Drawing.Size(212, 38);
            labelCountry3.Style.BorderColor = System.Drawing.Color.SteelBlue;
            labelCountry3.Style.FadeColor = System.Drawing.Color.SteelBlue;
            labelCountry3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCountry3.Style.ForeColor = System.Drawing.Color.SteelBlue;
            labelCountry3.TabIndex = 22;
            labelCountry3.TabStop = false;
            labelCountry3.Text = "Country/Region:";
            // Inputs in this variant fill with LightCyan and are outlined in CornflowerBlue, the
            // same colour as the panel border set near the end.
            ComboBox comboBoxState3 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
            comboBoxState3.Location = new System.Drawing.Point(232, 160);
            comboBoxState3.Name = "comboBoxState";
            comboBoxState3.Size = new System.Drawing.Size(128, 20);
            comboBoxState3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxState3.StickyLabel.LabelControl = labelState3;
            comboBoxState3.Style.BackColor = System.Drawing.Color.LightCyan;
            comboBoxState3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            comboBoxState3.TabIndex = 8;
            comboBoxState3.Text = "";
            EditBox editBoxPostalCode3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
            editBoxPostalCode3.HintText = "";
            editBoxPostalCode3.Location = new System.Drawing.Point(368, 160);
            editBoxPostalCode3.Name = "editBoxPostalCode";
            editBoxPostalCode3.Size = new System.Drawing.Size(72, 20);
            editBoxPostalCode3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxPostalCode3.StickyLabel.LabelControl = labelPostalCode3;
            editBoxPostalCode3.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxPostalCode3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxPostalCode3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxPostalCode3.TabIndex = 9;
            editBoxPostalCode3.Text = "";
            // Country combo at (232, 200), 208 wide, with the same LightCyan and CornflowerBlue
            // style pair as every input here.
            ComboBox comboBoxCountry3 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
            comboBoxCountry3.Location = new System.Drawing.Point(232, 200);
            comboBoxCountry3.Name = "comboBoxCountry";
            comboBoxCountry3.Size = new System.Drawing.Size(208, 20);
            comboBoxCountry3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxCountry3.StickyLabel.LabelControl = labelCountry3;
            comboBoxCountry3.Style.BackColor = System.Drawing.Color.LightCyan;
            comboBoxCountry3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            comboBoxCountry3.TabIndex = 10;
            comboBoxCountry3.Text = "";
            EditBox editBoxCity3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
            editBoxCity3.HintText = "";
            editBoxCity3.Location = new System.Drawing.Point(232, 120);
            editBoxCity3.Name = "editBoxCity";
            editBoxCity3.Size = new System.Drawing.Size(208, 20);
            editBoxCity3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCity3.StickyLabel.LabelControl = labelCity3;
            editBoxCity3.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxCity3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxCity3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCity3.TabIndex = 7;
            editBoxCity3.Text = "";
            EditBox editBoxAddress13 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
            editBoxAddress13.HintText = "";
            editBoxAddress13.Location = new System.Drawing.Point(232, 40);
            editBoxAddress13.Name = "editBoxAddress1";
            editBoxAddress13.Size = new System.Drawing.Size(208, 20);
            editBoxAddress13.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress13.StickyLabel.LabelControl = labelAddress13;
            editBoxAddress13.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxAddress13.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxAddress13.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress13.TabIndex = 5;
            editBoxAddress13.Text = "";
            EditBox editBoxAddress23 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
            editBoxAddress23.HintText = "";
            editBoxAddress23.Location = new System.Drawing.Point(232, 80);
            editBoxAddress23.Name = "editBoxAddress2";
            editBoxAddress23.Size = new System.Drawing.Size(208, 20);
            editBoxAddress23.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress23.StickyLabel.LabelControl = labelAddress23;
            editBoxAddress23.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxAddress23.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxAddress23.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress23.TabIndex = 6;
            editBoxAddress23.Text = "";
            // Company input at (12, 80), tab index 1.
            EditBox editBoxCompany3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
            editBoxCompany3.HintText = "";
            editBoxCompany3.Location = new System.Drawing.Point(12, 80);
            editBoxCompany3.Name = "editBoxCompany";
            editBoxCompany3.Size = new System.Drawing.Size(204, 20);
            editBoxCompany3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCompany3.StickyLabel.LabelControl = labelCompany3;
            editBoxCompany3.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxCompany3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxCompany3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCompany3.TabIndex = 1;
            editBoxCompany3.Text = "";
            // Web Page input at (12, 120), tab index 2.
            EditBox editBoxWebPage3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
            editBoxWebPage3.HintText = "";
            editBoxWebPage3.Location = new System.Drawing.Point(12, 120);
            editBoxWebPage3.Name = "editBoxWebPage";
            editBoxWebPage3.Size = new System.Drawing.Size(204, 20);
            editBoxWebPage3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxWebPage3.StickyLabel.LabelControl = labelWebPage3;
            editBoxWebPage3.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxWebPage3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxWebPage3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxWebPage3.TabIndex = 2;
            editBoxWebPage3.Text = "";
            // E-mail input: MaxLength 0 and no Text assignment, as in every variant.
            EditBox editBoxEmail3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
            editBoxEmail3.HintText = "";
            editBoxEmail3.Location = new System.Drawing.Point(12, 160);
            editBoxEmail3.MaxLength = 0;
            editBoxEmail3.Name = "editBoxEmail";
            editBoxEmail3.Size = new System.Drawing.Size(204, 20);
            editBoxEmail3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxEmail3.StickyLabel.LabelControl = labelEmail3;
            editBoxEmail3.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxEmail3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxEmail3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxEmail3.TabIndex = 3;
            EditBox editBoxTelephone3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
            editBoxTelephone3.HintText = "";
            editBoxTelephone3.Location = new System.Drawing.Point(12, 200);
            // Same 14-character mask and underscore template as the other telephone boxes; only
            // the colours differ.
            editBoxTelephone3.Mask = "(999) 000-0000";
            editBoxTelephone3.MaxLength = 14;
            editBoxTelephone3.Name = "editBoxTelephone";
            editBoxTelephone3.Size = new System.Drawing.Size(204, 20);
            editBoxTelephone3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxTelephone3.StickyLabel.LabelControl = labelTelephone3;
            editBoxTelephone3.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxTelephone3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxTelephone3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTelephone3.TabIndex = 4;
            editBoxTelephone3.Text = "(___) ___-____";
            // Name input, tab index 0, the last field created before the header.
            EditBox editBoxName3 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
            editBoxName3.HintText = "";
            editBoxName3.Location = new System.Drawing.Point(12, 40);
            editBoxName3.Name = "editBoxName";
            editBoxName3.Size = new System.Drawing.Size(204, 20);
            editBoxName3.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxName3.StickyLabel.LabelControl = labelName3;
            editBoxName3.Style.BackColor = System.Drawing.Color.LightCyan;
            editBoxName3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            editBoxName3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxName3.TabIndex = 0;
            editBoxName3.Text = "";
            // DodgerBlue header that, like variant two's, is anchored only after the panel is
            // finished.
            Header headerContact3 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
            headerContact3.BackColor = System.Drawing.Color.Transparent;
            headerContact3.Image = null;
            headerContact3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerContact3.Location = new System.Drawing.Point(1, 1);
            headerContact3.Name = "headerContact";
            // At 450 wide from x 1, the header ends at 451, one pixel short of the 452-pixel panel
            // width, whereas variant two's 451-wide header reached 452.
            headerContact3.Size = new System.Drawing.Size(450, 19);
            // The fill runs from DodgerBlue to the FadeColor FromArgb(24, 118, 206). No border
            // widths are set, so each side keeps the Header's own starting width.
            headerContact3.Style.BackColor = System.Drawing.Color.DodgerBlue;
            headerContact3.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(21, 104, 182);
            headerContact3.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(21, 104, 182);
            headerContact3.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
            headerContact3.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);
            headerContact3.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact3.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(21, 104, 182);
            headerContact3.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact3.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(74, 170, 232);
            headerContact3.Style.FadeColor = System.Drawing.Color.FromArgb(24, 118, 206);
            // Same Arial 9-point bold font as variant two, built as a separate Font object.
            headerContact3.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerContact3.TabIndex = 25;
            headerContact3.Text = "Contact";
            headerContact3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Panel created once all 23 children exist.
            ContainerPanel containerPanelContact3 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
            containerPanelContact3.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) | ContainerPanelBorder.Top) | ContainerPanelBorder.Bottom)));
            // Pairs start with Name and end with State, input before caption as before, and the
            // header is added last.
            containerPanelContact3.Controls.Add(editBoxName3);
            containerPanelContact3.Controls.Add(labelName3);
            containerPanelContact3.Controls.Add(editBoxTelephone3);
            containerPanelContact3.Controls.Add(labelTelephone3);
            containerPanelContact3.Controls.Add(editBoxEmail3);
            containerPanelContact3.Controls.Add(labelEmail3);
            containerPanelContact3.Controls.Add(editBoxWebPage3);
            containerPanelContact3.Controls.Add(labelWebPage3);
            containerPanelContact3.Controls.Add(editBoxCompany3);
            containerPanelContact3.Controls.Add(labelCompany3);
            containerPanelContact3.Controls.Add(editBoxAddress23);
            containerPanelContact3.Controls.Add(labelAddress23);
            containerPanelContact3.Controls.Add(editBoxAddress13);
            containerPanelContact3.Controls.Add(labelAddress13);
            containerPanelContact3.Controls.Add(editBoxCity3);
            containerPanelContact3.Controls.Add(labelCity3);
            containerPanelContact3.Controls.Add(comboBoxCountry3);
            containerPanelContact3.Controls.Add(labelCountry3);
            containerPanelContact3.Controls.Add(editBoxPostalCode3);
            containerPanelContact3.Controls.Add(labelPostalCode3);
            containerPanelContact3.Controls.Add(comboBoxState3);
            containerPanelContact3.Controls.Add(labelState3);
            containerPanelContact3.Controls.Add(headerContact3);
            containerPanelContact3.Location = new System.Drawing.Point(16, 16);
            containerPanelContact3.Name = "containerPanelContact";
            containerPanelContact3.Size = new System.Drawing.Size(452, 232);
            // LightBlue and LightSkyBlue are the two panel fill colours, and FillStyle.Vertical
            // below selects how they are spread. The border is Solid CornflowerBlue.
            containerPanelContact3.Style.BackColor = System.Drawing.Color.LightBlue;
            containerPanelContact3.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            containerPanelContact3.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid;
            containerPanelContact3.Style.FadeColor = System.Drawing.Color.LightSkyBlue;
            containerPanelContact3.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Vertical;
            // Tab index 4 continues the per-variant sequence 2, 3, 4.
            containerPanelContact3.TabIndex = 4;
            containerPanelContact3.Text = "containerPanel1";
            // Anchored like variant two's header, after the panel has its final 452 by 232 size,
            // so the header follows changes to the panel's width.
            headerContact3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // Returns the gradient panel with its 23 children.
            return containerPanelContact3;

        }

        #endregion

        #region CreateContactPanel4Controls Methods

        /// <summary>
        /// Builds the docked-header variant: black captions with DodgerBlue style border and fade
        /// values, themed inputs without border or background colours, and a Verdana header docked
        /// to the top with every border width 0. The panel is filled between two blues with
        /// FillStyle.Horizontal. Field layout and tab order match the earlier variants.
        /// </summary>
        public static System.Windows.Forms.Control CreateContactPanel4Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {

            Label labelAddress14 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
            labelAddress14.BackColor = System.Drawing.Color.Transparent;
            // Captions here set ForeColor to Black but no Style.ForeColor, unlike the other
            // variants, which all set Style.ForeColor on their field captions.
            labelAddress14.ForeColor = System.Drawing.Color.Black;
            labelAddress14.Location = new System.Drawing.Point(230, 24);
            labelAddress14.Name = "labelAddress1";
            labelAddress14.Size = new System.Drawing.Size(212, 38);
            // DodgerBlue border and fade values on the caption style are shared by every caption
            // of this variant.
            labelAddress14.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelAddress14.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelAddress14.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress14.TabIndex = 17;
            labelAddress14.TabStop = false;
            labelAddress14.Text = "Address Line 1:";
            // City caption at (230, 104), 212 wide, ending at 442.
            Label labelCity4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
            labelCity4.BackColor = System.Drawing.Color.Transparent;
            labelCity4.ForeColor = System.Drawing.Color.Black;
            labelCity4.Location = new System.Drawing.Point(230, 104);
            labelCity4.Name = "labelCity";
            labelCity4.Size = new System.Drawing.Size(212, 38);
            labelCity4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelCity4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelCity4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCity4.TabIndex = 19;
            labelCity4.TabStop = false;
            labelCity4.Text = "City:";
            Label labelCountry4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
            labelCountry4.BackColor = System.Drawing.Color.Transparent;
            labelCountry4.ForeColor = System.Drawing.Color.Black;
            labelCountry4.Location = new System.Drawing.Point(230, 184);
            labelCountry4.Name = "labelCountry";
            labelCountry4.Size = new System.Drawing.Size(212, 38);
            labelCountry4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelCountry4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelCountry4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCountry4.TabIndex = 22;
            labelCountry4.TabStop = false;
            labelCountry4.Text = "Country/Region:";
            Label labelState4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
            labelState4.BackColor = System.Drawing.Color.Transparent;
            labelState4.ForeColor = System.Drawing.Color.Black;
            labelState4.Location = new System.Drawing.Point(230, 144);
            labelState4.Name = "labelState";
            labelState4.Size = new System.Drawing.Size(132, 38);
            labelState4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelState4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelState4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelState4.TabIndex = 21;
            labelState4.TabStop = false;
            labelState4.Text = "State/Province:";
            // Name caption at (10, 24), tab index 4, TabStop false.
            Label labelName4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
            labelName4.BackColor = System.Drawing.Color.Transparent;
            labelName4.ForeColor = System.Drawing.Color.Black;
            labelName4.Location = new System.Drawing.Point(10, 24);
            labelName4.Name = "labelName";
            labelName4.Size = new System.Drawing.Size(208, 38);
            labelName4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelName4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelName4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelName4.TabIndex = 4;
            labelName4.TabStop = false;
            labelName4.Text = "Name:";
            // Telephone caption at (10, 184), the bottom left row.
            Label labelTelephone4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
            labelTelephone4.BackColor = System.Drawing.Color.Transparent;
            labelTelephone4.ForeColor = System.Drawing.Color.Black;
            labelTelephone4.Location = new System.Drawing.Point(10, 184);
            labelTelephone4.Name = "labelTelephone";
            labelTelephone4.Size = new System.Drawing.Size(208, 38);
            labelTelephone4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelTelephone4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelTelephone4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelTelephone4.TabIndex = 16;
            labelTelephone4.TabStop = false;
            labelTelephone4.Text = "Telephone Number:";
            Label labelAddress24 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
            labelAddress24.BackColor = System.Drawing.Color.Transparent;
            labelAddress24.ForeColor = System.Drawing.Color.Black;
            labelAddress24.Location = new System.Drawing.Point(230, 64);
            labelAddress24.Name = "labelAddress2";
            labelAddress24.Size = new System.Drawing.Size(212, 38);
            labelAddress24.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelAddress24.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelAddress24.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress24.TabIndex = 18;
            labelAddress24.TabStop = false;
            labelAddress24.Text = "Address Line 2:";
            // Postal code caption at (366, 144), the narrow right part of the split row.
            Label labelPostalCode4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
            labelPostalCode4.BackColor = System.Drawing.Color.Transparent;
            labelPostalCode4.ForeColor = System.Drawing.Color.Black;
            labelPostalCode4.Location = new System.Drawing.Point(366, 144);
            labelPostalCode4.Name = "labelPostalCode";
            labelPostalCode4.Size = new System.Drawing.Size(76, 38);
            labelPostalCode4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelPostalCode4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelPostalCode4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPostalCode4.TabIndex = 20;
            labelPostalCode4.TabStop = false;
            labelPostalCode4.Text = "Postal Code: ";
            // Web Page caption at (10, 104).
            Label labelWebPage4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
            labelWebPage4.BackColor = System.Drawing.Color.Transparent;
            labelWebPage4.ForeColor = System.Drawing.Color.Black;
            labelWebPage4.Location = new System.Drawing.Point(10, 104);
            labelWebPage4.Name = "labelWebPage";
            labelWebPage4.Size = new System.Drawing.Size(208, 38);
            labelWebPage4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelWebPage4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelWebPage4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelWebPage4.TabIndex = 24;
            labelWebPage4.TabStop = false;
            labelWebPage4.Text = "Web Page Address:";
            // Company caption at (10, 64).
            Label labelCompany4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
            labelCompany4.BackColor = System.Drawing.Color.Transparent;
            labelCompany4.ForeColor = System.Drawing.Color.Black;
            labelCompany4.Location = new System.Drawing.Point(10, 64);
            labelCompany4.Name = "labelCompany";
            labelCompany4.Size = new System.Drawing.Size(208, 38);
            labelCompany4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelCompany4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelCompany4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCompany4.TabIndex = 14;
            labelCompany4.TabStop = false;
            labelCompany4.Text = "Company:";
            // E-mail caption, the last caption created before the inputs begin.
            Label labelEmail4 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
            labelEmail4.BackColor = System.Drawing.Color.Transparent;
            labelEmail4.ForeColor = System.Drawing.Color.Black;
            labelEmail4.Location = new System.Drawing.Point(10, 144);
            labelEmail4.Name = "labelEmail";
            labelEmail4.Size = new System.Drawing.Size(208, 38);
            labelEmail4.Style.BorderColor = System.Drawing.Color.DodgerBlue;
            labelEmail4.Style.FadeColor = System.Drawing.Color.DodgerBlue;
            labelEmail4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelEmail4.TabIndex = 15;
            labelEmail4.TabStop = false;
            labelEmail4.Text = "E-mail Address:";
            // Inputs here set a font and a theme but no border or background colour, so only the
            // theme value sets them apart from the first variant's inputs.
            EditBox editBoxEmail4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
            editBoxEmail4.HintText = "";
            editBoxEmail4.Location = new System.Drawing.Point(12, 160);
            editBoxEmail4.MaxLength = 0;
            editBoxEmail4.Name = "editBoxEmail";
            editBoxEmail4.Size = new System.Drawing.Size(204, 20);
            editBoxEmail4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxEmail4.StickyLabel.LabelControl = labelEmail4;
            editBoxEmail4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxEmail4.Style.Theme = Theme.Office2007Blue;
            editBoxEmail4.TabIndex = 3;
            // Company input, tab index 1, at (12, 80).
            EditBox editBoxCompany4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
            editBoxCompany4.HintText = "";
            editBoxCompany4.Location = new System.Drawing.Point(12, 80);
            editBoxCompany4.Name = "editBoxCompany";
            editBoxCompany4.Size = new System.Drawing.Size(204, 20);
            editBoxCompany4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCompany4.StickyLabel.LabelControl = labelCompany4;
            editBoxCompany4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCompany4.Style.Theme = Theme.Office2007Blue;
            editBoxCompany4.TabIndex = 1;
            editBoxCompany4.Text = "";
            // Web Page input, tab index 2, at (12, 120).
            EditBox editBoxWebPage4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
            editBoxWebPage4.HintText = "";
            editBoxWebPage4.Location = new System.Drawing.Point(12, 120);
            editBoxWebPage4.Name = "editBoxWebPage";
            editBoxWebPage4.Size = new System.Drawing.Size(204, 20);
            editBoxWebPage4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxWebPage4.StickyLabel.LabelControl = labelWebPage4;
            editBoxWebPage4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxWebPage4.Style.Theme = Theme.Office2007Blue;
            editBoxWebPage4.TabIndex = 2;
            editBoxWebPage4.Text = "";
            // Postal code input at (368, 160), 72 wide, ending at 440.
            EditBox editBoxPostalCode4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
            editBoxPostalCode4.HintText = "";
            editBoxPostalCode4.Location = new System.Drawing.Point(368, 160);
            editBoxPostalCode4.Name = "editBoxPostalCode";
            editBoxPostalCode4.Size = new System.Drawing.Size(72, 20);
            editBoxPostalCode4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxPostalCode4.StickyLabel.LabelControl = labelPostalCode4;
            editBoxPostalCode4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxPostalCode4.Style.Theme = Theme.Office2007Blue;
            editBoxPostalCode4.TabIndex = 9;
            editBoxPostalCode4.Text = "";
            EditBox editBoxAddress24 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
            editBoxAddress24.HintText = "";
            editBoxAddress24.Location = new System.Drawing.Point(232, 80);
            editBoxAddress24.Name = "editBoxAddress2";
            editBoxAddress24.Size = new System.Drawing.Size(208, 20);
            editBoxAddress24.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress24.StickyLabel.LabelControl = labelAddress24;
            editBoxAddress24.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress24.Style.Theme = Theme.Office2007Blue;
            editBoxAddress24.TabIndex = 6;
            editBoxAddress24.Text = "";
            EditBox editBoxTelephone4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
            editBoxTelephone4.HintText = "";
            editBoxTelephone4.Location = new System.Drawing.Point(12, 200);
            // Same telephone mask, 14-character limit and template as in every variant.
            editBoxTelephone4.Mask = "(999) 000-0000";
            editBoxTelephone4.MaxLength = 14;
            editBoxTelephone4.Name = "editBoxTelephone";
            editBoxTelephone4.Size = new System.Drawing.Size(204, 20);
            editBoxTelephone4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxTelephone4.StickyLabel.LabelControl = labelTelephone4;
            editBoxTelephone4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTelephone4.Style.Theme = Theme.Office2007Blue;
            editBoxTelephone4.TabIndex = 4;
            editBoxTelephone4.Text = "(___) ___-____";
            // Name input, tab index 0.
            EditBox editBoxName4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
            editBoxName4.HintText = "";
            editBoxName4.Location = new System.Drawing.Point(12, 40);
            editBoxName4.Name = "editBoxName";
            editBoxName4.Size = new System.Drawing.Size(204, 20);
            editBoxName4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxName4.StickyLabel.LabelControl = labelName4;
            editBoxName4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxName4.Style.Theme = Theme.Office2007Blue;
            editBoxName4.TabIndex = 0;
            editBoxName4.Text = "";
            // Combo boxes in this variant get only the theme value, with no colour and, as
            // everywhere in this class, no font.
            ComboBox comboBoxState4 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
            comboBoxState4.Location = new System.Drawing.Point(232, 160);
            comboBoxState4.Name = "comboBoxState";
            comboBoxState4.Size = new System.Drawing.Size(128, 20);
            comboBoxState4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxState4.StickyLabel.LabelControl = labelState4;
            comboBoxState4.Style.Theme = Theme.Office2007Blue;
            comboBoxState4.TabIndex = 8;
            comboBoxState4.Text = "";
            // Country combo, tab index 10, the last tab stop in the panel.
            ComboBox comboBoxCountry4 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
            comboBoxCountry4.Location = new System.Drawing.Point(232, 200);
            comboBoxCountry4.Name = "comboBoxCountry";
            comboBoxCountry4.Size = new System.Drawing.Size(208, 20);
            comboBoxCountry4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxCountry4.StickyLabel.LabelControl = labelCountry4;
            comboBoxCountry4.Style.Theme = Theme.Office2007Blue;
            comboBoxCountry4.TabIndex = 10;
            comboBoxCountry4.Text = "";
            // City input, tab index 7.
            EditBox editBoxCity4 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
            editBoxCity4.HintText = "";
            editBoxCity4.Location = new System.Drawing.Point(232, 120);
            editBoxCity4.Name = "editBoxCity";
            editBoxCity4.Size = new System.Drawing.Size(208, 20);
            editBoxCity4.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCity4.StickyLabel.LabelControl = labelCity4;
            editBoxCity4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCity4.Style.Theme = Theme.Office2007Blue;
            editBoxCity4.TabIndex = 7;
            editBoxCity4.Text = "";
            EditBox editBoxAddress14 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
            editBoxAddress14.HintText = "";
            editBoxAddress14.Location = new System.Drawing.Point(232, 40);
            editBoxAddress14.Name = "editBoxAddress1";
            editBoxAddress14.Size = new System.Drawing.Size(208, 20);
            editBoxAddress14.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress14.StickyLabel.LabelControl = labelAddress14;
            editBoxAddress14.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress14.Style.Theme = Theme.Office2007Blue;
            editBoxAddress14.TabIndex = 5;
            editBoxAddress14.Text = "";
            Header headerContact4 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
            headerContact4.BackColor = System.Drawing.Color.Transparent;
            // Dock Top has the panel's layout keep the header against the top edge and stretch it
            // across the full width. That is why this header needs no Anchor assignment like those
            // of variants two and three.
            headerContact4.Dock = System.Windows.Forms.DockStyle.Top;
            headerContact4.Image = null;
            headerContact4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // With Dock Top, the layout decides position and width. The 20-pixel height is the
            // dimension set here that docking keeps, ending at y 20 above the first caption row at
            // 24.
            headerContact4.Location = new System.Drawing.Point(0, 0);
            headerContact4.Name = "headerContact";
            headerContact4.Size = new System.Drawing.Size(452, 20);
            // All four border widths are 0, although line and fade colours are still set for the
            // right and top sides.
            headerContact4.Style.BorderBottom.Width = 0;
            headerContact4.Style.BorderLeft.Width = 0;
            headerContact4.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact4.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerContact4.Style.BorderRight.Width = 0;
            headerContact4.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact4.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerContact4.Style.BorderTop.Width = 0;
            // Verdana 9.75-point bold, larger than the 9-point Arial of variants two and three,
            // with the same character-set byte.
            headerContact4.Style.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerContact4.TabIndex = 25;
            headerContact4.Text = "Contact";
            headerContact4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Panel created after the 23 children it will hold.
            ContainerPanel containerPanelContact4 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
            containerPanelContact4.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) | ContainerPanelBorder.Top) | ContainerPanelBorder.Bottom)));
            // Only the header is docked, so the add order matters here just for drawing within
            // each input-and-caption pair. The header is still added last.
            containerPanelContact4.Controls.Add(editBoxAddress14);
            containerPanelContact4.Controls.Add(labelAddress14);
            containerPanelContact4.Controls.Add(editBoxCity4);
            containerPanelContact4.Controls.Add(labelCity4);
            containerPanelContact4.Controls.Add(comboBoxCountry4);
            containerPanelContact4.Controls.Add(labelCountry4);
            containerPanelContact4.Controls.Add(comboBoxState4);
            containerPanelContact4.Controls.Add(labelState4);
            containerPanelContact4.Controls.Add(editBoxName4);
            containerPanelContact4.Controls.Add(labelName4);
            containerPanelContact4.Controls.Add(editBoxTelephone4);
            containerPanelContact4.Controls.Add(labelTelephone4);
            containerPanelContact4.Controls.Add(editBoxAddress24);
            containerPanelContact4.Controls.Add(labelAddress24);
            containerPanelContact4.Controls.Add(editBoxPostalCode4);
            containerPanelContact4.Controls.Add(labelPostalCode4);
            containerPanelContact4.Controls.Add(editBoxWebPage4);
            containerPanelContact4.Controls.Add(labelWebPage4);
            containerPanelContact4.Controls.Add(editBoxCompany4);
            containerPanelContact4.Controls.Add(labelCompany4);
            containerPanelContact4.Controls.Add(editBoxEmail4);
            containerPanelContact4.Controls.Add(labelEmail4);
            containerPanelContact4.Controls.Add(headerContact4);
            containerPanelContact4.Location = new System.Drawing.Point(16, 16);
            containerPanelContact4.Name = "containerPanelContact";
            containerPanelContact4.Size = new System.Drawing.Size(452, 232);
            // The fill runs between FromArgb(147, 183, 245) and FromArgb(183, 208, 248), spread
            // horizontally, where variant three spread its fill vertically.
            containerPanelContact4.Style.BackColor = System.Drawing.Color.FromArgb(147, 183, 245);
            containerPanelContact4.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            containerPanelContact4.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid;
            containerPanelContact4.Style.FadeColor = System.Drawing.Color.FromArgb(183, 208, 248);
            containerPanelContact4.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Horizontal;
            containerPanelContact4.TabIndex = 5;
            containerPanelContact4.Text = "containerPanel1";
            // Returns the docked-header panel with its 23 children.
            return containerPanelContact4;

        }

        #endregion

        #region CreateContactPanel5Controls Methods

        /// <summary>
        /// Builds the spaced variant: white captions on rounded, flat CornflowerBlue backgrounds,
        /// RoyalBlue-bordered inputs, and a 24-pixel header in 12.75-point Verdana whose only
        /// nonzero border is a 2-pixel bottom line. Rows are spaced 44 pixels apart instead of 40,
        /// which is why this panel is 256 high rather than 232. Column positions, widths and tab
        /// order are unchanged.
        /// </summary>
        public static System.Windows.Forms.Control CreateContactPanel5Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {

            // Every caption in this variant gets the Rounded shape, a Flat fill style and a
            // CornflowerBlue style background. The captions carry a fill of their own, while their
            // control BackColor stays Transparent.
            Label labelAddress15 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress1", designerHost, referenceService)) as Label;
            labelAddress15.BackColor = System.Drawing.Color.Transparent;
            labelAddress15.ForeColor = System.Drawing.Color.White;
            // Rows start at y 32 instead of 24, below the taller header that ends at y 25, and
            // then step by 44: 32, 76, 120, 164, 208.
            labelAddress15.Location = new System.Drawing.Point(230, 32);
            labelAddress15.Name = "labelAddress1";
            labelAddress15.Size = new System.Drawing.Size(212, 38);
            labelAddress15.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelAddress15.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelAddress15.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // White goes to both ForeColor and Style.ForeColor, contrasting with the
            // CornflowerBlue style background.
            labelAddress15.Style.ForeColor = System.Drawing.Color.White;
            labelAddress15.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelAddress15.TabIndex = 17;
            labelAddress15.TabStop = false;
            labelAddress15.Text = "Address Line 1:";
            // City caption on the third row, at y 120 on the 44-pixel grid, instead of 104.
            Label labelCity5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
            labelCity5.BackColor = System.Drawing.Color.Transparent;
            labelCity5.ForeColor = System.Drawing.Color.White;
            labelCity5.Location = new System.Drawing.Point(230, 120);
            labelCity5.Name = "labelCity";
            labelCity5.Size = new System.Drawing.Size(212, 38);
            labelCity5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelCity5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelCity5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCity5.Style.ForeColor = System.Drawing.Color.White;
            labelCity5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelCity5.TabIndex = 19;
            labelCity5.TabStop = false;
            labelCity5.Text = "City:";
            // Country caption at (230, 208), the bottom right row.
            Label labelCountry5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
            labelCountry5.BackColor = System.Drawing.Color.Transparent;
            labelCountry5.ForeColor = System.Drawing.Color.White;
            labelCountry5.Location = new System.Drawing.Point(230, 208);
            labelCountry5.Name = "labelCountry";
            labelCountry5.Size = new System.Drawing.Size(212, 38);
            labelCountry5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelCountry5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelCountry5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCountry5.Style.ForeColor = System.Drawing.Color.White;
            labelCountry5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelCountry5.TabIndex = 22;
            labelCountry5.TabStop = false;
            labelCountry5.Text = "Country/Region:";
            // State caption at (230, 164), the split row, still 132 wide beside the postal code
            // caption.
            Label labelState5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelState", designerHost, referenceService)) as Label;
            labelState5.BackColor = System.Drawing.Color.Transparent;
            labelState5.ForeColor = System.Drawing.Color.White;
            labelState5.Location = new System.Drawing.Point(230, 164);
            labelState5.Name = "labelState";
            labelState5.Size = new System.Drawing.Size(132, 38);
            labelState5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelState5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelState5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelState5.Style.ForeColor = System.Drawing.Color.White;
            labelState5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelState5.TabIndex = 21;
            labelState5.TabStop = false;
            labelState5.Text = "State/Province:";
            Label labelName5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelName", designerHost, referenceService)) as Label;
            labelName5.BackColor = System.Drawing.Color.Transparent;
            labelName5.ForeColor = System.Drawing.Color.White;
            labelName5.Location = new System.Drawing.Point(10, 32);
            labelName5.Name = "labelName";
            labelName5.Size = new System.Drawing.Size(208, 38);
            labelName5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelName5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelName5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelName5.Style.ForeColor = System.Drawing.Color.White;
            labelName5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelName5.TabIndex = 4;
            labelName5.TabStop = false;
            labelName5.Text = "Name:";
            Label labelTelephone5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTelephone", designerHost, referenceService)) as Label;
            labelTelephone5.BackColor = System.Drawing.Color.Transparent;
            labelTelephone5.ForeColor = System.Drawing.Color.White;
            // The Telephone caption at 208 is the bottom left row. 208 + 38 = 246 leaves 10 pixels
            // to the 256-pixel panel bottom.
            labelTelephone5.Location = new System.Drawing.Point(10, 208);
            labelTelephone5.Name = "labelTelephone";
            labelTelephone5.Size = new System.Drawing.Size(208, 38);
            labelTelephone5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelTelephone5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelTelephone5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelTelephone5.Style.ForeColor = System.Drawing.Color.White;
            labelTelephone5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelTelephone5.TabIndex = 16;
            labelTelephone5.TabStop = false;
            labelTelephone5.Text = "Telephone Number:";
            Label labelAddress25 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress2", designerHost, referenceService)) as Label;
            labelAddress25.BackColor = System.Drawing.Color.Transparent;
            labelAddress25.ForeColor = System.Drawing.Color.White;
            labelAddress25.Location = new System.Drawing.Point(230, 76);
            labelAddress25.Name = "labelAddress2";
            labelAddress25.Size = new System.Drawing.Size(212, 38);
            labelAddress25.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelAddress25.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelAddress25.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelAddress25.Style.ForeColor = System.Drawing.Color.White;
            labelAddress25.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelAddress25.TabIndex = 18;
            labelAddress25.TabStop = false;
            labelAddress25.Text = "Address Line 2:";
            // Postal code caption at (366, 164), level with State.
            Label labelPostalCode5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
            labelPostalCode5.BackColor = System.Drawing.Color.Transparent;
            labelPostalCode5.ForeColor = System.Drawing.Color.White;
            labelPostalCode5.Location = new System.Drawing.Point(366, 164);
            labelPostalCode5.Name = "labelPostalCode";
            labelPostalCode5.Size = new System.Drawing.Size(76, 38);
            labelPostalCode5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelPostalCode5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelPostalCode5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelPostalCode5.Style.ForeColor = System.Drawing.Color.White;
            labelPostalCode5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelPostalCode5.TabIndex = 20;
            labelPostalCode5.TabStop = false;
            labelPostalCode5.Text = "Postal Code: ";
            // Web Page caption at (10, 120), level with City.
            Label labelWebPage5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelWebPage", designerHost, referenceService)) as Label;
            labelWebPage5.BackColor = System.Drawing.Color.Transparent;
            labelWebPage5.ForeColor = System.Drawing.Color.White;
            labelWebPage5.Location = new System.Drawing.Point(10, 120);
            labelWebPage5.Name = "labelWebPage";
            labelWebPage5.Size = new System.Drawing.Size(208, 38);
            labelWebPage5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelWebPage5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelWebPage5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelWebPage5.Style.ForeColor = System.Drawing.Color.White;
            labelWebPage5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelWebPage5.TabIndex = 24;
            labelWebPage5.TabStop = false;
            labelWebPage5.Text = "Web Page Address:";
            Label labelCompany5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService)) as Label;
            labelCompany5.BackColor = System.Drawing.Color.Transparent;
            labelCompany5.ForeColor = System.Drawing.Color.White;
            labelCompany5.Location = new System.Drawing.Point(10, 76);
            labelCompany5.Name = "labelCompany";
            labelCompany5.Size = new System.Drawing.Size(208, 38);
            labelCompany5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelCompany5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelCompany5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelCompany5.Style.ForeColor = System.Drawing.Color.White;
            labelCompany5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelCompany5.TabIndex = 14;
            labelCompany5.TabStop = false;
            labelCompany5.Text = "Company:";
            // E-mail caption at (10, 164), level with State and Postal Code.
            Label labelEmail5 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmail", designerHost, referenceService)) as Label;
            labelEmail5.BackColor = System.Drawing.Color.Transparent;
            labelEmail5.ForeColor = System.Drawing.Color.White;
            labelEmail5.Location = new System.Drawing.Point(10, 164);
            labelEmail5.Name = "labelEmail";
            labelEmail5.Size = new System.Drawing.Size(208, 38);
            labelEmail5.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            labelEmail5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Flat;
            labelEmail5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelEmail5.Style.ForeColor = System.Drawing.Color.White;
            labelEmail5.Style.Shape = ObriRex.EntrySet.Controls.Shape.Rounded;
            labelEmail5.TabIndex = 15;
            labelEmail5.TabStop = false;
            labelEmail5.Text = "E-mail Address:";
            // In this variant the header is created before the inputs, yet it is still added to
            // the panel last.
            Header headerContact5 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerContact", designerHost, referenceService)) as Header;
            headerContact5.BackColor = System.Drawing.Color.Transparent;
            headerContact5.Image = null;
            headerContact5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerContact5.Location = new System.Drawing.Point(1, 1);
            headerContact5.Name = "headerContact";
            // 450 by 24, spanning y 1 to 25, which makes it taller than the 19- and 20-pixel
            // headers of the other variants.
            headerContact5.Size = new System.Drawing.Size(450, 24);
            headerContact5.Style.BorderBottom.FadeColor = System.Drawing.Color.LightCyan;
            // The bottom border is the only side with a nonzero width: 2 pixels, with SideFade
            // fading, a PaleTurquoise line and a LightCyan fade colour. Left, right and top widths
            // are all 0.
            headerContact5.Style.BorderBottom.Fading = ObriRex.EntrySet.Controls.HeaderBorderFading.SideFade;
            headerContact5.Style.BorderBottom.LineColor = System.Drawing.Color.PaleTurquoise;
            headerContact5.Style.BorderBottom.Width = 2;
            headerContact5.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact5.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact5.Style.BorderLeft.Width = 0;
            headerContact5.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact5.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerContact5.Style.BorderRight.Width = 0;
            headerContact5.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            headerContact5.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            headerContact5.Style.BorderTop.Width = 0;
            // Verdana 12.75-point bold, the largest header font in the class, with the same
            // character-set byte as the other headers.
            headerContact5.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerContact5.TabIndex = 25;
            headerContact5.Text = "Contact";
            headerContact5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Inputs keep the 16-pixel offset below their caption on the new grid. The caption at
            // 32 gives this input 48, and the bottom caption at 208 gives 224.
            EditBox editBoxAddress15 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress1", designerHost, referenceService)) as EditBox;
            editBoxAddress15.HintText = "";
            editBoxAddress15.Location = new System.Drawing.Point(232, 48);
            editBoxAddress15.Name = "editBoxAddress1";
            editBoxAddress15.Size = new System.Drawing.Size(208, 20);
            editBoxAddress15.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress15.StickyLabel.LabelControl = labelAddress15;
            // A RoyalBlue border matches the panel's Style.BorderColor set below, just as
            // CornflowerBlue did in variants two and three.
            editBoxAddress15.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxAddress15.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress15.TabIndex = 5;
            editBoxAddress15.Text = "";
            // Name input at (12, 48), tab index 0.
            EditBox editBoxName5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxName", designerHost, referenceService)) as EditBox;
            editBoxName5.HintText = "";
            editBoxName5.Location = new System.Drawing.Point(12, 48);
            editBoxName5.Name = "editBoxName";
            editBoxName5.Size = new System.Drawing.Size(204, 20);
            editBoxName5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxName5.StickyLabel.LabelControl = labelName5;
            editBoxName5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxName5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxName5.TabIndex = 0;
            editBoxName5.Text = "";
            ComboBox comboBoxCountry5 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
            // The country combo at y 224 ends at 244, inside its caption's 208-to-246 band.
            comboBoxCountry5.Location = new System.Drawing.Point(232, 224);
            comboBoxCountry5.Name = "comboBoxCountry";
            comboBoxCountry5.Size = new System.Drawing.Size(208, 20);
            comboBoxCountry5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxCountry5.StickyLabel.LabelControl = labelCountry5;
            comboBoxCountry5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            comboBoxCountry5.TabIndex = 10;
            comboBoxCountry5.Text = "";
            EditBox editBoxTelephone5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTelephone", designerHost, referenceService)) as EditBox;
            editBoxTelephone5.HintText = "";
            editBoxTelephone5.Location = new System.Drawing.Point(12, 224);
            // The same 14-character telephone mask and template, placed at y 224 on the wider
            // grid.
            editBoxTelephone5.Mask = "(999) 000-0000";
            editBoxTelephone5.MaxLength = 14;
            editBoxTelephone5.Name = "editBoxTelephone";
            editBoxTelephone5.Size = new System.Drawing.Size(204, 20);
            editBoxTelephone5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxTelephone5.StickyLabel.LabelControl = labelTelephone5;
            editBoxTelephone5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxTelephone5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxTelephone5.TabIndex = 4;
            editBoxTelephone5.Text = "(___) ___-____";
            // Only position and tab index set this e-mail box apart from the other variants';
            // MaxLength 0 and the missing Text assignment remain.
            EditBox editBoxEmail5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmail", designerHost, referenceService)) as EditBox;
            editBoxEmail5.HintText = "";
            editBoxEmail5.Location = new System.Drawing.Point(12, 180);
            editBoxEmail5.MaxLength = 0;
            editBoxEmail5.Name = "editBoxEmail";
            editBoxEmail5.Size = new System.Drawing.Size(204, 20);
            editBoxEmail5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxEmail5.StickyLabel.LabelControl = labelEmail5;
            editBoxEmail5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxEmail5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxEmail5.TabIndex = 3;
            // State combo at (232, 180), 16 below its caption at 164, 128 wide, ending at 360.
            ComboBox comboBoxState5 = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxState", designerHost, referenceService)) as ComboBox;
            comboBoxState5.Location = new System.Drawing.Point(232, 180);
            comboBoxState5.Name = "comboBoxState";
            comboBoxState5.Size = new System.Drawing.Size(128, 20);
            comboBoxState5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            comboBoxState5.StickyLabel.LabelControl = labelState5;
            comboBoxState5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            comboBoxState5.TabIndex = 8;
            comboBoxState5.Text = "";
            // Postal code input at (368, 180), level with the State combo.
            EditBox editBoxPostalCode5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
            editBoxPostalCode5.HintText = "";
            editBoxPostalCode5.Location = new System.Drawing.Point(368, 180);
            editBoxPostalCode5.Name = "editBoxPostalCode";
            editBoxPostalCode5.Size = new System.Drawing.Size(72, 20);
            editBoxPostalCode5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxPostalCode5.StickyLabel.LabelControl = labelPostalCode5;
            editBoxPostalCode5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxPostalCode5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxPostalCode5.TabIndex = 9;
            editBoxPostalCode5.Text = "";
            // City input at (232, 136), 16 below its caption at 120.
            EditBox editBoxCity5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
            editBoxCity5.HintText = "";
            editBoxCity5.Location = new System.Drawing.Point(232, 136);
            editBoxCity5.Name = "editBoxCity";
            editBoxCity5.Size = new System.Drawing.Size(208, 20);
            editBoxCity5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCity5.StickyLabel.LabelControl = labelCity5;
            editBoxCity5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxCity5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCity5.TabIndex = 7;
            editBoxCity5.Text = "";
            // Web Page input at (12, 136), tab index 2.
            EditBox editBoxWebPage5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxWebPage", designerHost, referenceService)) as EditBox;
            editBoxWebPage5.HintText = "";
            editBoxWebPage5.Location = new System.Drawing.Point(12, 136);
            editBoxWebPage5.Name = "editBoxWebPage";
            editBoxWebPage5.Size = new System.Drawing.Size(204, 20);
            editBoxWebPage5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxWebPage5.StickyLabel.LabelControl = labelWebPage5;
            editBoxWebPage5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxWebPage5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxWebPage5.TabIndex = 2;
            editBoxWebPage5.Text = "";
            EditBox editBoxAddress25 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress2", designerHost, referenceService)) as EditBox;
            editBoxAddress25.HintText = "";
            editBoxAddress25.Location = new System.Drawing.Point(232, 92);
            editBoxAddress25.Name = "editBoxAddress2";
            editBoxAddress25.Size = new System.Drawing.Size(208, 20);
            editBoxAddress25.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxAddress25.StickyLabel.LabelControl = labelAddress25;
            editBoxAddress25.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxAddress25.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxAddress25.TabIndex = 6;
            editBoxAddress25.Text = "";
            // Company input at (12, 92), tab index 1, the last field created.
            EditBox editBoxCompany5 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCompany", designerHost, referenceService)) as EditBox;
            editBoxCompany5.HintText = "";
            editBoxCompany5.Location = new System.Drawing.Point(12, 92);
            editBoxCompany5.Name = "editBoxCompany";
            editBoxCompany5.Size = new System.Drawing.Size(204, 20);
            editBoxCompany5.StickyLabel.Alignment = System.Drawing.ContentAlignment.TopLeft;
            editBoxCompany5.StickyLabel.LabelControl = labelCompany5;
            editBoxCompany5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            editBoxCompany5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editBoxCompany5.TabIndex = 1;
            editBoxCompany5.Text = "";
            // Panel created after its 23 children.
            ContainerPanel containerPanelContact5 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelContact", designerHost, referenceService)) as ContainerPanel;
            containerPanelContact5.Border = ((ContainerPanelBorder)((((ContainerPanelBorder.Left | ContainerPanelBorder.Right) | ContainerPanelBorder.Top) | ContainerPanelBorder.Bottom)));
            containerPanelContact5.Controls.Add(editBoxCompany5);
            containerPanelContact5.Controls.Add(labelCompany5);
            containerPanelContact5.Controls.Add(editBoxAddress25);
            containerPanelContact5.Controls.Add(labelAddress25);
            containerPanelContact5.Controls.Add(editBoxWebPage5);
            containerPanelContact5.Controls.Add(labelWebPage5);
            containerPanelContact5.Controls.Add(editBoxCity5);
            containerPanelContact5.Controls.Add(labelCity5);
            containerPanelContact5.Controls.Add(editBoxPostalCode5);
            containerPanelContact5.Controls.Add(labelPostalCode5);
            containerPanelContact5.Controls.Add(comboBoxState5);
            containerPanelContact5.Controls.Add(labelState5);
            containerPanelContact5.Controls.Add(editBoxEmail5);
            containerPanelContact5.Controls.Add(labelEmail5);
            containerPanelContact5.Controls.Add(editBoxTelephone5);
            containerPanelContact5.Controls.Add(labelTelephone5);
            containerPanelContact5.Controls.Add(comboBoxCountry5);
            containerPanelContact5.Controls.Add(labelCountry5);
            containerPanelContact5.Controls.Add(editBoxName5);
            containerPanelContact5.Controls.Add(labelName5);
            containerPanelContact5.Controls.Add(editBoxAddress15);
            containerPanelContact5.Controls.Add(labelAddress15);
            containerPanelContact5.Controls.Add(headerContact5);
            containerPanelContact5.Location = new System.Drawing.Point(16, 16);
            containerPanelContact5.Name = "containerPanelContact";
            // 256 = 208 + 38 + 10. The bottom captions end at 246, and the panel keeps the same
            // 10-pixel bottom margin that the 232-high panels keep below 222.
            containerPanelContact5.Size = new System.Drawing.Size(452, 256);
            containerPanelContact5.Style.BackColor = System.Drawing.Color.FromArgb(185, 206, 255);
            containerPanelContact5.Style.BorderColor = System.Drawing.Color.RoyalBlue;
            containerPanelContact5.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Solid;
            containerPanelContact5.Style.FadeColor = System.Drawing.Color.FromArgb(151, 179, 237);
            // The fill runs between FromArgb(185, 206, 255) and FromArgb(151, 179, 237), spread
            // horizontally like variant four, inside a Solid RoyalBlue border.
            containerPanelContact5.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Horizontal;
            containerPanelContact5.TabIndex = 6;
            containerPanelContact5.Text = "containerPanel1";
            // Returns the spaced panel, typed as Control like the others, with its 23 children: 11
            // inputs, 11 captions and the header.
            return containerPanelContact5;

        }

        #endregion


    }
}
