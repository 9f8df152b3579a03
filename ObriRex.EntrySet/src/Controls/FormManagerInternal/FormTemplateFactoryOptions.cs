/*
 * Builds ready-made option and settings layouts for a form designer, one static method per preset,
 * each returning a single outer ContainerPanel. Every method first asks the designer host for all
 * of its components, each under a name from FormTemplateFactory.GenerateNewName, then links
 * parents with Controls.Add and sets position, size, style, tab order and text. The methods keep
 * no state between calls, and each call asks the host for a new set of components. Several presets
 * tie a check box or radio button to a nested panel through EnableControl, and the last preset
 * calls EndInit on its edit box before returning.
 */
namespace ObriRex.EntrySet.Controls.FormManagerInternal {
    /// <summary>
    /// Used to create options UI from templates
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
    internal class FormTemplateFactoryOptions {
        /// <summary>
        /// Builds the first preset: one bordered panel holding two side-by-side group boxes, five
        /// radio buttons on the left and five check boxes on the right. Every control is created
        /// through the designer host, so it becomes a component of the design surface. Only the
        /// outer panel is returned, and the caller adds it to the form.
        /// </summary>
        public static System.Windows.Forms.Control CreateOptions1Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService) {
            // Create controls
            ObriRex.EntrySet.Controls.ContainerPanel containerPanel1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            // Every component of this preset is requested from the host before any property is
            // set, so later statements can refer to any of them, for example adding radio buttons
            // to groupBox1 before the group box has a position. The explicit casts throw
            // InvalidCastException if the host hands back another type. If any call in this method
            // throws, the components already created stay registered with the host, because
            // nothing here removes them.
            ObriRex.EntrySet.Controls.GroupBox groupBox1 = (ObriRex.EntrySet.Controls.GroupBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService));
            // The radio buttons are requested from 5 down to 1. Creation order has no effect on
            // the result: row position comes from Location, keyboard order from TabIndex, and
            // stacking order from the Controls.Add calls further down.
            ObriRex.EntrySet.Controls.RadioButton radioButton5 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton4 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton3 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton2 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton1 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.GroupBox groupBox2 = (ObriRex.EntrySet.Controls.GroupBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.GroupBox), FormTemplateFactory.GenerateNewName("groupBox2", designerHost, referenceService));
            // Check boxes are requested in the order 5, 3, 4, 2, 1, which is the same order in
            // which they are later added to groupBox2.
            ObriRex.EntrySet.Controls.CheckBox checkBox5 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox4 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));

            // All four border flags are set, so the panel draws a full frame.
            containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // groupBox1 is added before groupBox2, so it sits at index 0 of the collection and is
            // in front in the z-order. The two boxes do not overlap (x 12 to 164 and x 180 to
            // 332), so this order has no visible effect in the finished layout.
            containerPanel1.Controls.Add(groupBox1);
            containerPanel1.Controls.Add(groupBox2);
            // This method gives the panel no parent. The 12, 12 offset is measured from whatever
            // container the caller adds the returned panel to.
            containerPanel1.Location = new System.Drawing.Point(12, 12);
            containerPanel1.Name = "containerPanel1";
            // With the panel 408 wide and groupBox2 ending at x 332, 76 px of empty panel remain
            // to the right of the second group box. Both group boxes end at y 136, so 68 px remain
            // below them inside the 204-high panel.
            containerPanel1.Size = new System.Drawing.Size(408, 204);
            // A freshly constructed style with no properties set leaves the panel at the style's
            // default look.
            containerPanel1.Style = new ObriRex.EntrySet.Controls.ContainerPanelStyle();  // uses default
            // TabIndex 10 only orders this panel against its future siblings in the caller's
            // container. The group boxes inside it count their own tab indexes within this panel,
            // and their children count within each group box.
            containerPanel1.TabIndex = 10;
            // All five radio buttons share groupBox1 as their parent, which keeps them as one set
            // of choices apart from the check boxes in groupBox2.
            groupBox1.Controls.Add(radioButton5);
            groupBox1.Controls.Add(radioButton4);
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(radioButton2);
            // radioButton1 is added last, so it is at the back of the z-order among the five rows.
            // The rows never overlap, since each 16-high row is followed by a 4 px gap before the
            // next one.
            groupBox1.Controls.Add(radioButton1);
            // Group box 1 is at x 12 and is 152 wide, so it ends at 164. Group box 2 starts at x
            // 180, leaving a 16 px gutter. Both end at y 136 (4 + 132) inside the 204-high panel.
            groupBox1.Location = new System.Drawing.Point(12, 4);
            // Each control's Name is set to a fixed literal here, separate from the base name
            // handed to GenerateNewName when the component was created. Renaming a control in this
            // template means changing both strings so that they keep matching.
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(152, 132);
            // A new GroupBoxStyle, with a new Font and a new header style, is constructed for each
            // group box, so groupBox1 and groupBox2 do not share one style object even though
            // their values are the same. Changing one box's style later does not touch the
            // other's.
            groupBox1.Style = new ObriRex.EntrySet.Controls.GroupBoxStyle { BorderColor = System.Drawing.Color.Silver, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), HeaderStyle = new ObriRex.EntrySet.Controls.GroupBoxHeaderStyle { BackColor = System.Drawing.Color.Transparent, BorderStyle = ObriRex.EntrySet.BorderStyle.None, FillStyle = ObriRex.EntrySet.FillStyle.Flat, ForeColor = System.Drawing.Color.DodgerBlue } };
            // groupBox1 has TabIndex 12 and groupBox2 has 11, so Tab reaches the right-hand check
            // box group before the left-hand radio group, the opposite of their left-to-right
            // placement on screen.
            groupBox1.TabIndex = 12;
            groupBox1.Text = "groupBox1";
            // Top, Left and Right anchoring keeps each row at a fixed distance from the top while
            // its width follows the group box. Anchor Bottom is left out so rows do not stretch
            // vertically.
            radioButton5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Rows are spaced 20 px apart and each is 16 high, which leaves a 4 px gap: y 24, 44,
            // 64, 84, 104. The last row ends at 120, 12 px above the 132-high group box bottom.
            radioButton5.Location = new System.Drawing.Point(8, 104);
            radioButton5.Name = "radioButton5";
            // At x 8 and 140 wide, each radio row ends at x 148, 4 px inside the 152-wide group
            // box. With Right anchoring, that 4 px right margin is the distance kept when the
            // group box is widened.
            radioButton5.Size = new System.Drawing.Size(140, 16);
            // Each radio button gets its own CheckBoxStyle holding a fresh CheckSignStyle and
            // CheckBoxLabelStyle with the XP theme. Radio buttons in this file are styled with the
            // CheckBoxStyle type, the same type the check boxes use.
            radioButton5.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // The bottom row takes 26, the highest of the radio indexes. These values only order
            // the radio buttons against each other, since all five share groupBox1 as their
            // parent.
            radioButton5.TabIndex = 26;
            radioButton5.Text = "radioButton5";
            radioButton4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton4.Location = new System.Drawing.Point(8, 84);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(140, 16);
            radioButton4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            radioButton4.TabIndex = 25;
            radioButton4.Text = "radioButton4";
            radioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton3.Location = new System.Drawing.Point(8, 64);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(140, 16);
            radioButton3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            radioButton3.TabIndex = 24;
            radioButton3.Text = "radioButton3";
            radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton2.Location = new System.Drawing.Point(8, 44);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(140, 16);
            radioButton2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            radioButton2.TabIndex = 23;
            radioButton2.Text = "radioButton2";
            radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // radioButton1 is the only button set Checked, so the panel starts with the first
            // choice selected.
            radioButton1.Checked = true;
            // The first row is 24 px from the group box's top edge, the same starting height used
            // for the first check box in groupBox2.
            radioButton1.Location = new System.Drawing.Point(8, 24);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(140, 16);
            radioButton1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // Radio button TabIndex values run 22 to 26 from top to bottom. Keyboard order follows
            // TabIndex, not the order of the Controls.Add calls.
            radioButton1.TabIndex = 22;
            radioButton1.Text = "radioButton1";
            // Check boxes are added in the order 5, 3, 4, 2, 1. That order only affects z-order;
            // position comes from Location, and tab order from TabIndex.
            groupBox2.Controls.Add(checkBox5);
            groupBox2.Controls.Add(checkBox3);
            groupBox2.Controls.Add(checkBox4);
            groupBox2.Controls.Add(checkBox2);
            groupBox2.Controls.Add(checkBox1);
            groupBox2.Location = new System.Drawing.Point(180, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(152, 132);
            // Same values as groupBox1's style, again built as a separate object with its own Font
            // and header style.
            groupBox2.Style = new ObriRex.EntrySet.Controls.GroupBoxStyle { BorderColor = System.Drawing.Color.Silver, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), HeaderStyle = new ObriRex.EntrySet.Controls.GroupBoxHeaderStyle { BackColor = System.Drawing.Color.Transparent, BorderStyle = ObriRex.EntrySet.BorderStyle.None, FillStyle = ObriRex.EntrySet.FillStyle.Flat, ForeColor = System.Drawing.Color.DodgerBlue } };
            groupBox2.TabIndex = 11;
            groupBox2.Text = "groupBox2";
            // groupBox2 itself has no Anchor set, so it keeps the default Top and Left anchoring
            // and its 152 width when containerPanel1 is resized. The check box anchors only
            // stretch the rows if the group box is resized directly in the designer.
            checkBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Check box rows use the same heights as the radio rows (24, 44, 64, 84, 104), so each
            // check box lines up with the radio button in the other group box.
            checkBox5.Location = new System.Drawing.Point(8, 104);
            checkBox5.Name = "checkBox5";
            // Check boxes are 136 wide, against 140 for the radio buttons in the other group box.
            // Both start at x 8 inside 152-wide boxes.
            checkBox5.Size = new System.Drawing.Size(136, 16);
            checkBox5.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // checkBox5 carries 16, the highest value in groupBox2, so it is the last stop in that
            // group box.
            checkBox5.TabIndex = 16;
            checkBox5.Text = "checkBox5";
            checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox3.Location = new System.Drawing.Point(8, 64);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(136, 16);
            checkBox3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // checkBox3 has 15 and checkBox4 has 14, so Tab visits checkBox4, the row at y 84,
            // before checkBox3, the row at y 64. The full order inside groupBox2 is the rows at y
            // 24, 44, 84, 64 and then 104.
            checkBox3.TabIndex = 15;
            checkBox3.Text = "checkBox3";
            checkBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox4.Location = new System.Drawing.Point(8, 84);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(136, 16);
            checkBox4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox4.TabIndex = 14;
            checkBox4.Text = "checkBox4";
            checkBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox2.Location = new System.Drawing.Point(8, 44);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(136, 16);
            checkBox2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // Check box TabIndex values are not in row order. checkBox2 (10) and checkBox1 (9)
            // come before checkBox4 (14), checkBox3 (15) and checkBox5 (16), so keyboard order
            // follows these numbers.
            checkBox2.TabIndex = 10;
            checkBox2.Text = "checkBox2";
            checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox1.Location = new System.Drawing.Point(8, 24);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(136, 16);
            checkBox1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox1.TabIndex = 9;
            checkBox1.Text = "checkBox1";

            // Only the outer panel is returned. The group boxes and their buttons are reached
            // through its Controls collection.
            return containerPanel1;
        }
        
        /// <summary>
        /// Builds the second preset: two stacked sections, each with a header label and divider,
        /// five options, and a grey description line under each option. Section one holds radio
        /// buttons and section two holds check boxes.
        /// </summary>
        public static System.Windows.Forms.Control CreateOptions2Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService) {
            // Create controls
            ObriRex.EntrySet.Controls.ContainerPanel containerPanel1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            // As in the first preset, every component is requested from the host before any
            // property is set. The outer panel comes first, then the parts of section two, then
            // those of section one, which is also the order in which a failing call would leave
            // components behind in the host.
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelSection2 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Divider dividerSection2 = (ObriRex.EntrySet.Controls.Divider) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("dividerSection2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelSection2 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService));
            // Check boxes are requested in the order 4, 2, 3, 1, with checkBox5 only after the
            // description labels. The same order is used later for the Controls.Add calls into
            // section two.
            ObriRex.EntrySet.Controls.CheckBox checkBox4 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelSection1 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelCheckBox2 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCheckBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelCheckBox3 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCheckBox3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelCheckBox4 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCheckBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelCheckBox5 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCheckBox5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox5 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
            // Section one's panel is requested only after all of section two's parts, although it
            // is placed above section two on screen.
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelSection1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelRadioButton5 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelRadioButton5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelRadioButton4 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelRadioButton4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelRadioButton3 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelRadioButton3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelRadioButton2 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelRadioButton2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelRadioButton1 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelRadioButton1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Divider dividerSection1 = (ObriRex.EntrySet.Controls.Divider) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService));
            // Two labels are requested under the base name "labelSection1": this one and the one
            // at 153. The Name values assigned later differ ("labelSection1" here,
            // "labelCheckBox1" for the other), so the Name string, not the variable name, is what
            // identifies each label.
            ObriRex.EntrySet.Controls.Label labelSection1Label = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService));
            // The radio buttons are requested last, in the order 5 down to 1, and added to section
            // one in that same order.
            ObriRex.EntrySet.Controls.RadioButton radioButton5 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton4 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton3 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton2 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton1 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));
                
            // The outer panel and both section panels set all four border flags, so each section
            // has its own full frame inside the outer one.
            containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // Section panels are 224 high. Section one sits at y 4 and section two at y 236 (4 +
            // 224 + 8), and the outer height of 468 is 236 + 224 + 8.
            containerPanel1.Controls.Add(containerPanelSection2);
            // Section two is added before section one, so it is in front in the z-order. The
            // sections do not overlap (section one ends at y 228 and section two starts at y 236),
            // so the order has no visible effect.
            containerPanel1.Controls.Add(containerPanelSection1);
            // This preset offsets the outer panel by 8, 8 inside the caller's container, against
            // 12, 12 in the first preset.
            containerPanel1.Location = new System.Drawing.Point(8, 8);
            containerPanel1.Name = "containerPanel1";
            // Width 296 is the 288-wide sections plus 4 px on each side (4 + 288 + 4).
            containerPanel1.Size = new System.Drawing.Size(296, 468);
            containerPanel1.Style = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
            containerPanel1.TabIndex = 9;
            containerPanelSection2.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // The divider and header label are added first, in front of the option rows. None of
            // the children in this section overlap, so the Add order here only fixes their index
            // in the Controls collection.
            containerPanelSection2.Controls.Add(dividerSection2);
            containerPanelSection2.Controls.Add(labelSection2);
            containerPanelSection2.Controls.Add(checkBox4);
            containerPanelSection2.Controls.Add(checkBox2);
            containerPanelSection2.Controls.Add(checkBox3);
            containerPanelSection2.Controls.Add(checkBox1);
            containerPanelSection2.Controls.Add(labelSection1);
            containerPanelSection2.Controls.Add(labelCheckBox2);
            containerPanelSection2.Controls.Add(labelCheckBox3);
            containerPanelSection2.Controls.Add(labelCheckBox4);
            containerPanelSection2.Controls.Add(labelCheckBox5);
            containerPanelSection2.Controls.Add(checkBox5);
            // Section two is placed 8 px below section one, which ends at y 228.
            containerPanelSection2.Location = new System.Drawing.Point(4, 236);
            containerPanelSection2.Name = "containerPanelSection2";
            // Section two has the same 288 x 224 size as section one, so both sections use the
            // same row offsets: options at y 24 to 184 and description labels at y 40 to 200.
            containerPanelSection2.Size = new System.Drawing.Size(288, 224);
            // Only BackColor is set in this new style object; every other value stays at the
            // ContainerPanelStyle defaults.
            containerPanelSection2.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            // Section two has TabIndex 14 and section one 13, so Tab leaves section one's radio
            // buttons before entering section two's check boxes, matching their top-to-bottom
            // order.
            containerPanelSection2.TabIndex = 14;
            // The divider stretches with its section's width. The section panels in this preset
            // have no Anchor of their own, so that only happens if a section is resized directly,
            // not when the outer panel is.
            dividerSection2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The header label sits at x 4 and is 68 wide, so it ends at 72, where the divider
            // starts. The divider is 208 wide and ends at 280, which is 8 px inside the 288-wide
            // section.
            dividerSection2.Location = new System.Drawing.Point(72, 12);
            dividerSection2.Name = "dividerSection2";
            // The divider is 4 high and placed at y 12, so it lines up with the middle of the
            // 16-high header label at y 4.
            dividerSection2.Size = new System.Drawing.Size(208, 4);
            // A fresh DividerStyle with no values set, so the divider uses that type's defaults.
            dividerSection2.Style=new ObriRex.EntrySet.Controls.DividerStyle();
            dividerSection2.TabIndex = 7;
            // Dividers and labels have TabStop false, so keyboard focus moves only between the
            // options.
            dividerSection2.TabStop = false;
            // The header's ForeColor is set here and again inside its LabelStyle below, both as
            // DodgerBlue. Changing the header color means editing both places so they stay the
            // same.
            labelSection2.BackColor = System.Drawing.Color.Transparent;
            labelSection2.ForeColor = System.Drawing.Color.DodgerBlue;
            labelSection2.Location = new System.Drawing.Point(4, 4);
            labelSection2.Name = "labelSection2";
            labelSection2.Size = new System.Drawing.Size(68, 16);
            // The Tahoma header font is built with an explicit style, unit and charset byte, while
            // the description labels use the two-argument Font constructor.
            labelSection2.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), ForeColor = System.Drawing.Color.DodgerBlue };
            labelSection2.TabIndex = 6;
            labelSection2.TabStop = false;
            labelSection2.Text = "Section Two";
            checkBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Description is explicitly null. The visible description is a separate label placed
            // under the option instead.
            checkBox4.Description = null;
            // Options here are spaced 40 px apart (24, 64, 104, 144, 184), leaving room for a
            // 16-high description label in between.
            checkBox4.Location = new System.Drawing.Point(12, 144);
            checkBox4.Name = "checkBox4";
            // Check boxes in this section are 136 wide, so they end at x 148, while the
            // description label under each one reaches x 276.
            checkBox4.Size = new System.Drawing.Size(136, 16);
            checkBox4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // Check box tab indexes here are 9, 10, 15, 14 and 16 for rows 1 to 5, so Tab visits
            // checkBox4 in row 4 before checkBox3 in row 3.
            checkBox4.TabIndex = 14;
            checkBox4.Text = "checkBox4";
            checkBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox2.Description = null;
            checkBox2.Location = new System.Drawing.Point(12, 64);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(136, 16);
            checkBox2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox2.TabIndex = 10;
            checkBox2.Text = "checkBox2";
            checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox3.Description = null;
            checkBox3.Location = new System.Drawing.Point(12, 104);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(136, 16);
            checkBox3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox3.TabIndex = 15;
            checkBox3.Text = "checkBox3";
            checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox1.Description = null;
            checkBox1.Location = new System.Drawing.Point(12, 24);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(136, 16);
            checkBox1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox1.TabIndex = 9;
            checkBox1.Text = "checkBox1";
            // Description labels anchor Top, Left and Right like the options, so a widened section
            // stretches each description while its x 32 indent and its height in the section stay
            // fixed.
            labelSection1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Description labels set ForeColor Black directly and give their LabelStyle only a
            // font, unlike the section headers, whose LabelStyle also carries a color.
            labelSection1.BackColor = System.Drawing.Color.Transparent;
            labelSection1.ForeColor = System.Drawing.Color.Black;
            // Each description label starts at x 32, indented from the option at x 12, and at y =
            // option y + 16. For example, checkBox1 is at y 24 and its label at y 40.
            labelSection1.Location = new System.Drawing.Point(32, 40);
            // This label is held in the variable labelSection1, but it is named "labelCheckBox1"
            // and carries the description text for checkBox1.
            labelSection1.Name = "labelCheckBox1";
            // Description labels are 244 wide starting at x 32, so they end at 276, 12 px inside
            // the 288-wide section.
            labelSection1.Size = new System.Drawing.Size(244, 16);
            labelSection1.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            // Description labels get TabIndex values 27 to 36, all above the options. Because
            // TabStop is false, they are skipped when tabbing anyway.
            labelSection1.TabIndex = 32;
            labelSection1.TabStop = false;
            labelSection1.Text = "This is description text for checkBox1.";
            labelCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelCheckBox2.BackColor = System.Drawing.Color.Transparent;
            labelCheckBox2.ForeColor = System.Drawing.Color.Black;
            labelCheckBox2.Location = new System.Drawing.Point(32, 80);
            labelCheckBox2.Name = "labelCheckBox2";
            labelCheckBox2.Size = new System.Drawing.Size(244, 16);
            labelCheckBox2.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelCheckBox2.TabIndex = 33;
            labelCheckBox2.TabStop = false;
            labelCheckBox2.Text = "This is description text for checkBox2.";
            labelCheckBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelCheckBox3.BackColor = System.Drawing.Color.Transparent;
            labelCheckBox3.ForeColor = System.Drawing.Color.Black;
            labelCheckBox3.Location = new System.Drawing.Point(32, 120);
            labelCheckBox3.Name = "labelCheckBox3";
            labelCheckBox3.Size = new System.Drawing.Size(244, 16);
            labelCheckBox3.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelCheckBox3.TabIndex = 34;
            labelCheckBox3.TabStop = false;
            labelCheckBox3.Text = "This is description text for checkBox3.";
            labelCheckBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelCheckBox4.BackColor = System.Drawing.Color.Transparent;
            labelCheckBox4.ForeColor = System.Drawing.Color.Black;
            labelCheckBox4.Location = new System.Drawing.Point(32, 160);
            labelCheckBox4.Name = "labelCheckBox4";
            labelCheckBox4.Size = new System.Drawing.Size(244, 16);
            labelCheckBox4.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelCheckBox4.TabIndex = 35;
            labelCheckBox4.TabStop = false;
            labelCheckBox4.Text = "This is description text for checkBox4.";
            labelCheckBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelCheckBox5.BackColor = System.Drawing.Color.Transparent;
            labelCheckBox5.ForeColor = System.Drawing.Color.Black;
            labelCheckBox5.Location = new System.Drawing.Point(32, 200);
            labelCheckBox5.Name = "labelCheckBox5";
            labelCheckBox5.Size = new System.Drawing.Size(244, 16);
            labelCheckBox5.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelCheckBox5.TabIndex = 36;
            labelCheckBox5.TabStop = false;
            labelCheckBox5.Text = "This is description text for checkBox5.";
            checkBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox5.Description = null;
            checkBox5.Location = new System.Drawing.Point(12, 184);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new System.Drawing.Size(136, 16);
            checkBox5.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox5.TabIndex = 16;
            checkBox5.Text = "checkBox5";
            containerPanelSection1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // Section one adds its description labels first, then the divider and header, then the
            // radio buttons, a different order from section two. No children here overlap, so the
            // order only decides each one's index in Controls.
            containerPanelSection1.Controls.Add(labelRadioButton5);
            containerPanelSection1.Controls.Add(labelRadioButton4);
            containerPanelSection1.Controls.Add(labelRadioButton3);
            containerPanelSection1.Controls.Add(labelRadioButton2);
            containerPanelSection1.Controls.Add(labelRadioButton1);
            containerPanelSection1.Controls.Add(dividerSection1);
            containerPanelSection1.Controls.Add(labelSection1Label);
            containerPanelSection1.Controls.Add(radioButton5);
            containerPanelSection1.Controls.Add(radioButton4);
            containerPanelSection1.Controls.Add(radioButton3);
            containerPanelSection1.Controls.Add(radioButton2);
            containerPanelSection1.Controls.Add(radioButton1);
            containerPanelSection1.Location = new System.Drawing.Point(4, 4);
            containerPanelSection1.Name = "containerPanelSection1";
            containerPanelSection1.Size = new System.Drawing.Size(288, 224);
            containerPanelSection1.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            containerPanelSection1.TabIndex = 13;
            labelRadioButton5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelRadioButton5.BackColor = System.Drawing.Color.Transparent;
            labelRadioButton5.ForeColor = System.Drawing.Color.Black;
            // The last description sits at y 200 and ends at 216, 8 px above the bottom of the
            // 224-high section.
            labelRadioButton5.Location = new System.Drawing.Point(32, 200);
            labelRadioButton5.Name = "labelRadioButton5";
            labelRadioButton5.Size = new System.Drawing.Size(244, 16);
            labelRadioButton5.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            // Radio description labels take 27 to 31 and check box description labels 32 to 36, so
            // the numbering runs on from section one into section two, even though each section
            // orders its own children separately.
            labelRadioButton5.TabIndex = 31;
            labelRadioButton5.TabStop = false;
            labelRadioButton5.Text = "This is description text for radioButton5.";
            labelRadioButton4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelRadioButton4.BackColor = System.Drawing.Color.Transparent;
            labelRadioButton4.ForeColor = System.Drawing.Color.Black;
            labelRadioButton4.Location = new System.Drawing.Point(32, 160);
            labelRadioButton4.Name = "labelRadioButton4";
            labelRadioButton4.Size = new System.Drawing.Size(244, 16);
            labelRadioButton4.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelRadioButton4.TabIndex = 30;
            labelRadioButton4.TabStop = false;
            labelRadioButton4.Text = "This is description text for radioButton4.";
            labelRadioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelRadioButton3.BackColor = System.Drawing.Color.Transparent;
            labelRadioButton3.ForeColor = System.Drawing.Color.Black;
            labelRadioButton3.Location = new System.Drawing.Point(32, 120);
            labelRadioButton3.Name = "labelRadioButton3";
            labelRadioButton3.Size = new System.Drawing.Size(244, 16);
            labelRadioButton3.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelRadioButton3.TabIndex = 29;
            labelRadioButton3.TabStop = false;
            labelRadioButton3.Text = "This is description text for radioButton3.";
            labelRadioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelRadioButton2.BackColor = System.Drawing.Color.Transparent;
            labelRadioButton2.ForeColor = System.Drawing.Color.Black;
            labelRadioButton2.Location = new System.Drawing.Point(32, 80);
            labelRadioButton2.Name = "labelRadioButton2";
            labelRadioButton2.Size = new System.Drawing.Size(244, 16);
            labelRadioButton2.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelRadioButton2.TabIndex = 28;
            labelRadioButton2.TabStop = false;
            labelRadioButton2.Text = "This is description text for radioButton2.";
            labelRadioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelRadioButton1.BackColor = System.Drawing.Color.Transparent;
            labelRadioButton1.ForeColor = System.Drawing.Color.Black;
            labelRadioButton1.Location = new System.Drawing.Point(32, 40);
            labelRadioButton1.Name = "labelRadioButton1";
            labelRadioButton1.Size = new System.Drawing.Size(244, 16);
            labelRadioButton1.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            labelRadioButton1.TabIndex = 27;
            labelRadioButton1.TabStop = false;
            labelRadioButton1.Text = "This is description text for radioButton1.";
            dividerSection1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Section one's divider uses the same 72, 12 position and 208 x 4 size as section
            // two's, so the two header rows line up.
            dividerSection1.Location = new System.Drawing.Point(72, 12);
            dividerSection1.Name = "dividerSection1";
            dividerSection1.Size = new System.Drawing.Size(208, 4);
            dividerSection1.Style=new ObriRex.EntrySet.Controls.DividerStyle();
            dividerSection1.TabIndex = 5;
            dividerSection1.TabStop = false;
            labelSection1Label.BackColor = System.Drawing.Color.Transparent;
            labelSection1Label.ForeColor = System.Drawing.Color.DodgerBlue;
            labelSection1Label.Location = new System.Drawing.Point(4, 4);
            labelSection1Label.Name = "labelSection1";
            labelSection1Label.Size = new System.Drawing.Size(68, 16);
            labelSection1Label.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238))), ForeColor = System.Drawing.Color.DodgerBlue };
            labelSection1Label.TabIndex = 4;
            labelSection1Label.TabStop = false;
            labelSection1Label.Text = "Section One";
            radioButton5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton5.Description = null;
            radioButton5.Location = new System.Drawing.Point(12, 184);
            radioButton5.Name = "radioButton5";
            // Radio buttons in this preset are 264 wide (x 12 to 276), against 136 for the check
            // boxes in section two.
            radioButton5.Size = new System.Drawing.Size(264, 16);
            radioButton5.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // Radio buttons count 22 to 26 from top to bottom, so, unlike the check boxes in
            // section two, their Tab order follows their rows.
            radioButton5.TabIndex = 26;
            radioButton5.Text = "radioButton5";
            radioButton4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton4.Description = null;
            radioButton4.Location = new System.Drawing.Point(12, 144);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(264, 16);
            radioButton4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            radioButton4.TabIndex = 25;
            radioButton4.Text = "radioButton4";
            radioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton3.Description = null;
            radioButton3.Location = new System.Drawing.Point(12, 104);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(264, 16);
            radioButton3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            radioButton3.TabIndex = 24;
            radioButton3.Text = "radioButton3";
            radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton2.Description = null;
            radioButton2.Location = new System.Drawing.Point(12, 64);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(264, 16);
            radioButton2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            radioButton2.TabIndex = 23;
            radioButton2.Text = "radioButton2";
            radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The first radio button starts checked, so section one begins with a selection.
            radioButton1.Checked = true;
            radioButton1.Description = null;
            radioButton1.Location = new System.Drawing.Point(12, 24);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(264, 16);
            radioButton1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            radioButton1.TabIndex = 22;
            radioButton1.Text = "radioButton1";
        
            // The returned panel holds the two sections; options and their description labels are
            // two Controls levels below it.
            return containerPanel1;
        }
        
        /// <summary>
        /// Builds the third preset: three compact stacked sections of check boxes, each with a
        /// header label and a divider. All anchors are assigned at the end of the method.
        /// </summary>
        public static System.Windows.Forms.Control CreateOptions3Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService) {
            // Create controls
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelSection1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection1", designerHost, referenceService));
            // Section one's check boxes are requested from 5 down to 1, right after their panel
            // and before its divider and header. Sections two and three follow the same pattern of
            // panel first, then children, and the outer panel is requested last.
            ObriRex.EntrySet.Controls.CheckBox checkBox5 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox4 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Divider dividerSection1 = (ObriRex.EntrySet.Controls.Divider) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelSection1 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelSection2 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection2", designerHost, referenceService));
            // The variables checkBoxOption1 to checkBoxOption3 are created under the names
            // checkBox6 to checkBox8. Those names continue the numbering from checkBox1 to
            // checkBox5 in section one.
            ObriRex.EntrySet.Controls.CheckBox checkBoxOption3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox8", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBoxOption2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox7", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBoxOption1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox6", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Divider dividerSection2 = (ObriRex.EntrySet.Controls.Divider) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("dividerSection2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelSection2 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelSection3 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection3", designerHost, referenceService));
            // Section three requests its boxes in ascending order, 9, 10, 11, unlike the
            // descending order used in sections one and two.
            ObriRex.EntrySet.Controls.CheckBox checkBox9 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox9", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox10 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox10", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox11 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox11", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Divider dividerSection3 = (ObriRex.EntrySet.Controls.Divider) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("dividerSection3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label labelSection3 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection3", designerHost, referenceService));
            // The outer panel is requested last here, while most other presets in this file
            // request it first. Nothing depends on creation order, because every parent link is
            // made by the Controls.Add calls below.
            ObriRex.EntrySet.Controls.ContainerPanel containerPanel1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
	        
            containerPanelSection1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // The check boxes are added before the divider and header label, so they are in front
            // in the z-order. The header covers (0, 0) to (68, 16) and the first row starts at y
            // 24, so nothing overlaps.
            containerPanelSection1.Controls.Add(checkBox5);
            containerPanelSection1.Controls.Add(checkBox4);
            containerPanelSection1.Controls.Add(checkBox3);
            containerPanelSection1.Controls.Add(checkBox2);
            containerPanelSection1.Controls.Add(checkBox1);
            containerPanelSection1.Controls.Add(dividerSection1);
            containerPanelSection1.Controls.Add(labelSection1);
            containerPanelSection1.Location = new System.Drawing.Point(4, 4);
            containerPanelSection1.Name = "containerPanelSection1";
            // Section one is 124 high (five rows: 24 to 104, plus 16, plus a 4 px margin).
            // Sections two and three are 84 high (three rows). They stack at y 4, 128 (4 + 124)
            // and 212 (128 + 84) with no gap.
            containerPanelSection1.Size = new System.Drawing.Size(208, 124);
            containerPanelSection1.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            // Sections have TabIndex 10, 11 and 12 from top to bottom, so Tab moves through them
            // in screen order even though they are added to the outer panel as 1, 3, 2.
            containerPanelSection1.TabIndex = 10;
            checkBox5.Location = new System.Drawing.Point(12, 104);
            checkBox5.Name = "checkBox5";
            // At x 12 and 188 wide, rows end at x 200, the same right edge as the dividers, 8 px
            // inside the 208-wide section.
            checkBox5.Size = new System.Drawing.Size(188, 16);
            // These check box styles set no Theme, unlike the XP-themed ones in the first two
            // presets, so the style's default theme applies.
            checkBox5.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            // Within each section the check boxes count up from 5 in row order (5 to 9 here, 5 to
            // 7 in the other two), after the header label at 2 and the divider at 3. Index 4 is
            // not used in any section.
            checkBox5.TabIndex = 9;
            checkBox5.Text = "checkBox5";
            checkBox4.Location = new System.Drawing.Point(12, 84);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(188, 16);
            checkBox4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox4.TabIndex = 8;
            checkBox4.Text = "checkBox4";
            checkBox3.Location = new System.Drawing.Point(12, 64);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(188, 16);
            checkBox3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox3.TabIndex = 7;
            checkBox3.Text = "checkBox3";
            checkBox2.Location = new System.Drawing.Point(12, 44);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(188, 16);
            checkBox2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox2.TabIndex = 6;
            checkBox2.Text = "checkBox2";
            checkBox1.Location = new System.Drawing.Point(12, 24);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(188, 16);
            checkBox1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox1.TabIndex = 5;
            checkBox1.Text = "checkBox1";
            // The divider starts at x 72 and is 128 wide, so it ends at 200, 8 px inside the
            // 208-wide section.
            dividerSection1.Location = new System.Drawing.Point(72, 8);
            dividerSection1.Name = "dividerSection1";
            dividerSection1.Size = new System.Drawing.Size(128, 4);
            dividerSection1.Style=new ObriRex.EntrySet.Controls.DividerStyle();
            dividerSection1.TabIndex = 3;
            dividerSection1.TabStop = false;
            labelSection1.BackColor = System.Drawing.Color.Transparent;
            labelSection1.ForeColor = System.Drawing.Color.DodgerBlue;
            // In this preset the header labels sit at (0, 0) instead of (4, 4), and the dividers
            // at y 8 instead of 12, keeping the same vertical centring against a 16-high label.
            labelSection1.Location = new System.Drawing.Point(0, 0);
            labelSection1.Name = "labelSection1";
            labelSection1.Size = new System.Drawing.Size(68, 16);
            labelSection1.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), ForeColor = System.Drawing.Color.DodgerBlue };
            labelSection1.TabIndex = 2;
            labelSection1.TabStop = false;
            labelSection1.Text = "Section One";
            containerPanelSection2.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // Section two adds its rows bottom to top (checkBoxOption3, 2, 1) before its divider
            // and header, the same pattern as section one.
            containerPanelSection2.Controls.Add(checkBoxOption3);
            containerPanelSection2.Controls.Add(checkBoxOption2);
            containerPanelSection2.Controls.Add(checkBoxOption1);
            containerPanelSection2.Controls.Add(dividerSection2);
            containerPanelSection2.Controls.Add(labelSection2);
            containerPanelSection2.Location = new System.Drawing.Point(4, 128);
            containerPanelSection2.Name = "containerPanelSection2";
            // 84 high: three rows at y 24, 44 and 64, the last one ending at 80, plus 4 px.
            containerPanelSection2.Size = new System.Drawing.Size(208, 84);
            containerPanelSection2.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            containerPanelSection2.TabIndex = 11;
            checkBoxOption3.Location = new System.Drawing.Point(12, 64);
            checkBoxOption3.Name = "checkBox8";
            checkBoxOption3.Size = new System.Drawing.Size(188, 16);
            checkBoxOption3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBoxOption3.TabIndex = 7;
            // The visible text repeats the numbered name, not the variable name, so the three rows
            // read checkBox6, checkBox7 and checkBox8 from top to bottom.
            checkBoxOption3.Text = "checkBox8";
            checkBoxOption2.Location = new System.Drawing.Point(12, 44);
            checkBoxOption2.Name = "checkBox7";
            checkBoxOption2.Size = new System.Drawing.Size(188, 16);
            checkBoxOption2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBoxOption2.TabIndex = 6;
            checkBoxOption2.Text = "checkBox7";
            checkBoxOption1.Location = new System.Drawing.Point(12, 24);
            checkBoxOption1.Name = "checkBox6";
            checkBoxOption1.Size = new System.Drawing.Size(188, 16);
            checkBoxOption1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBoxOption1.TabIndex = 5;
            checkBoxOption1.Text = "checkBox6";
            dividerSection2.Location = new System.Drawing.Point(72, 8);
            dividerSection2.Name = "dividerSection2";
            dividerSection2.Size = new System.Drawing.Size(128, 4);
            dividerSection2.Style=new ObriRex.EntrySet.Controls.DividerStyle();
            dividerSection2.TabIndex = 3;
            dividerSection2.TabStop = false;
            labelSection2.BackColor = System.Drawing.Color.Transparent;
            labelSection2.ForeColor = System.Drawing.Color.DodgerBlue;
            labelSection2.Location = new System.Drawing.Point(0, 0);
            labelSection2.Name = "labelSection2";
            labelSection2.Size = new System.Drawing.Size(68, 16);
            labelSection2.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), ForeColor = System.Drawing.Color.DodgerBlue };
            labelSection2.TabIndex = 2;
            labelSection2.TabStop = false;
            labelSection2.Text = "Section Two";
            containerPanelSection3.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // Section three also adds its rows bottom to top, even though they were requested from
            // the host top to bottom.
            containerPanelSection3.Controls.Add(checkBox11);
            containerPanelSection3.Controls.Add(checkBox10);
            containerPanelSection3.Controls.Add(checkBox9);
            containerPanelSection3.Controls.Add(dividerSection3);
            containerPanelSection3.Controls.Add(labelSection3);
            containerPanelSection3.Location = new System.Drawing.Point(4, 212);
            containerPanelSection3.Name = "containerPanelSection3";
            containerPanelSection3.Size = new System.Drawing.Size(208, 84);
            containerPanelSection3.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            containerPanelSection3.TabIndex = 12;
            checkBox11.Location = new System.Drawing.Point(12, 64);
            checkBox11.Name = "checkBox11";
            checkBox11.Size = new System.Drawing.Size(188, 16);
            checkBox11.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox11.TabIndex = 7;
            checkBox11.Text = "checkBox11";
            checkBox10.Location = new System.Drawing.Point(12, 44);
            checkBox10.Name = "checkBox10";
            checkBox10.Size = new System.Drawing.Size(188, 16);
            checkBox10.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox10.TabIndex = 6;
            checkBox10.Text = "checkBox10";
            checkBox9.Location = new System.Drawing.Point(12, 24);
            checkBox9.Name = "checkBox9";
            checkBox9.Size = new System.Drawing.Size(188, 16);
            checkBox9.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox9.TabIndex = 5;
            checkBox9.Text = "checkBox9";
            // "Section Three" is a longer caption, so its label is 80 wide. The divider starts at
            // x 80 and is 120 wide, so it still ends at 200 like the other two.
            dividerSection3.Location = new System.Drawing.Point(80, 8);
            dividerSection3.Name = "dividerSection3";
            dividerSection3.Size = new System.Drawing.Size(120, 4);
            dividerSection3.Style=new ObriRex.EntrySet.Controls.DividerStyle();
            dividerSection3.TabIndex = 3;
            dividerSection3.TabStop = false;
            labelSection3.BackColor = System.Drawing.Color.Transparent;
            labelSection3.ForeColor = System.Drawing.Color.DodgerBlue;
            labelSection3.Location = new System.Drawing.Point(0, 0);
            labelSection3.Name = "labelSection3";
            labelSection3.Size = new System.Drawing.Size(80, 16);
            labelSection3.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), ForeColor = System.Drawing.Color.DodgerBlue };
            labelSection3.TabIndex = 2;
            labelSection3.TabStop = false;
            labelSection3.Text = "Section Three";
            containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(containerPanelSection1);
            // Section panels are added in the order 1, 3, 2. This only sets z-order; the stacked
            // position comes from each section's Location.
            containerPanel1.Controls.Add(containerPanelSection3);
            containerPanel1.Controls.Add(containerPanelSection2);
            // Offset 12, 8 inside whatever container the caller adds the panel to.
            containerPanel1.Location = new System.Drawing.Point(12, 8);
            containerPanel1.Name = "containerPanel1";
            // The outer panel is 216 wide, giving 4 px on each side of the 208-wide sections. Its
            // height of 308 is the last section's bottom (212 + 84 = 296) plus 12.
            containerPanel1.Size = new System.Drawing.Size(216, 308);
            containerPanel1.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle();
            containerPanel1.TabIndex = 13;
            // In this method the anchors are assigned last, after every Location, Size and parent
            // is set. WinForms measures anchor distances from the parent's edges at the time the
            // anchor is applied, so these values come from the final layout. Moving these lines
            // above the size assignments would measure different distances.
            checkBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // None of the statements in this block change a Location or Size, so the distances
            // each anchor records are the same whichever order these assignments run in.
            dividerSection3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The three section panels are anchored to Top, Left and Right. When containerPanel1
            // is widened in the designer they widen with it, and their vertical stacking at y 4,
            // 128 and 212 is kept.
            containerPanelSection1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Within a section, each row keeps 12 px on the left and 8 px on the right (208 -
            // 200), and those are the distances the anchor holds when the section widens.
            checkBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            containerPanelSection3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dividerSection2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxOption1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxOption2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxOption3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            containerPanelSection2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dividerSection1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // With containerPanel1 216 wide and the sections 208 wide at x 4, each section keeps a
            // 4 px right gap. Widening the outer panel by 50 px would widen every section to 258,
            // every row to 238 and section one's divider to 178.
            checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));

            return containerPanel1;
        }
        
        /// <summary>
        /// Builds the web-content filter page: a "Filter web content" header, four restriction
        /// levels as radio buttons, and a nested panel of six content categories tied to the
        /// "Custom" level.
        /// </summary>
        public static System.Windows.Forms.Control CreateOptionsPanel1Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService) {
            // Create controls
            ObriRex.EntrySet.Controls.ContainerPanel containerPanel1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            // Components are requested outer panel first, then the nested category panel and its
            // contents, then the restriction options and the header parts. As in the other
            // presets, this order has no effect on layout.
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelCheckboxes = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelCheckboxes", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label label3 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label3", designerHost, referenceService));
            // Category check boxes are requested from 6 down to 1 and added to their panel in that
            // same order.
            ObriRex.EntrySet.Controls.CheckBox checkBox6 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox6", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox5 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox4 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
            // Restriction options are requested from radioButton4 (Custom) down to radioButton1.
            ObriRex.EntrySet.Controls.RadioButton radioButton4 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton3 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton2 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton1 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label label2 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Divider divider1 = (ObriRex.EntrySet.Controls.Divider) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label label1 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService));
	        
            containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // The category panel is added first and so is in front of every other child. It sits
            // at y 136 to 232, below the last option at 112 to 128, so no sibling overlaps it.
            containerPanel1.Controls.Add(containerPanelCheckboxes);
            containerPanel1.Controls.Add(radioButton4);
            containerPanel1.Controls.Add(radioButton3);
            containerPanel1.Controls.Add(radioButton2);
            containerPanel1.Controls.Add(radioButton1);
            containerPanel1.Controls.Add(label2);
            containerPanel1.Controls.Add(divider1);
            // The header label is added last. It does not overlap the divider, which starts at x
            // 108 after the label ends at x 100.
            containerPanel1.Controls.Add(label1);
            containerPanel1.Location = new System.Drawing.Point(12, 16);
            containerPanel1.Name = "containerPanel1";
            // Width 380: the options run from x 32 to 364 (32 + 332), leaving 16 px on the right.
            containerPanel1.Size = new System.Drawing.Size(380, 236);
            containerPanel1.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle();
            containerPanel1.TabIndex = 1;
            containerPanelCheckboxes.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // The instruction label is added before the six category boxes. It spans y 4 to 20 and
            // the first row starts at y 28, so they do not overlap.
            containerPanelCheckboxes.Controls.Add(label3);
            containerPanelCheckboxes.Controls.Add(checkBox6);
            containerPanelCheckboxes.Controls.Add(checkBox5);
            containerPanelCheckboxes.Controls.Add(checkBox4);
            containerPanelCheckboxes.Controls.Add(checkBox3);
            containerPanelCheckboxes.Controls.Add(checkBox2);
            containerPanelCheckboxes.Controls.Add(checkBox1);
            // The category panel is indented to x 20 and starts at y 136, just below the Custom
            // option (112 + 16 = 128) plus 8. It is 96 high and ends at 232, inside the 236-high
            // outer panel.
            containerPanelCheckboxes.Location = new System.Drawing.Point(20, 136);
            containerPanelCheckboxes.Name = "containerPanelCheckboxes";
            // 328 wide from x 20, the panel ends at x 348 inside the 380-wide outer panel. The
            // right category column ends at 172 + 144 = 316, 12 px inside this panel.
            containerPanelCheckboxes.Size = new System.Drawing.Size(328, 96);
            containerPanelCheckboxes.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle();
            // The category panel has TabIndex 8, right after Custom at 7, so Tab moves from the
            // Custom option into the categories, whose own indexes 0 to 5 count within this panel.
            containerPanelCheckboxes.TabIndex = 8;
            // Gray is set both as the label's ForeColor and inside its LabelStyle, so changing the
            // instruction color means editing both.
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.Gray;
            label3.Location = new System.Drawing.Point(4, 4);
            label3.Name = "label3";
            // 308 wide from x 4, the instruction ends at x 312, inside the 328-wide panel.
            label3.Size = new System.Drawing.Size(308, 16);
            label3.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), ForeColor = System.Drawing.Color.Gray };
            label3.TabIndex = 7;
            label3.TabStop = false;
            label3.Text = "Check the content you want to block:";
            // The category check boxes set no Anchor, and neither does the category panel, so
            // unlike the options outside it they keep their size when the outer panel is resized.
            checkBox6.Description = null;
            // Categories are laid out in two columns. The left column is at x 12 and the right at
            // x 172. At 144 wide, the left column ends at 156, leaving 16 px before the right
            // column.
            checkBox6.Location = new System.Drawing.Point(172, 68);
            checkBox6.Name = "checkBox6";
            checkBox6.Size = new System.Drawing.Size(144, 16);
            checkBox6.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox6.TabIndex = 5;
            checkBox6.Text = "Weapons";
            checkBox5.Description = null;
            checkBox5.Location = new System.Drawing.Point(172, 48);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new System.Drawing.Size(144, 16);
            checkBox5.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox5.TabIndex = 4;
            checkBox5.Text = "Tobacco";
            checkBox4.Description = null;
            checkBox4.Location = new System.Drawing.Point(172, 28);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(144, 16);
            checkBox4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox4.TabIndex = 3;
            checkBox4.Text = "Pornography";
            checkBox3.Description = null;
            // Each column has three rows at y 28, 48 and 68, below the 16-high instruction label
            // at y 4.
            checkBox3.Location = new System.Drawing.Point(12, 68);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(144, 16);
            checkBox3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox3.TabIndex = 2;
            checkBox3.Text = "Gambling";
            checkBox2.Description = null;
            checkBox2.Location = new System.Drawing.Point(12, 48);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(144, 16);
            checkBox2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox2.TabIndex = 1;
            checkBox2.Text = "Drugs";
            checkBox1.Description = null;
            checkBox1.Location = new System.Drawing.Point(12, 28);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(144, 16);
            checkBox1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            // Category TabIndex values run 0 to 5 down the left column and then down the right one
            // (Alcohol, Drugs, Gambling, then Pornography, Tobacco, Weapons).
            checkBox1.TabIndex = 0;
            checkBox1.Text = "Alcohol";
            // The four options anchor Top, Left and Right, so a widened outer panel stretches them
            // while keeping the 16 px right margin past x 364.
            radioButton4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton4.Description = null;
            // Only the "Custom" option is linked to the check-box panel through EnableControl. The
            // three preset restriction levels carry no EnableControl, so the six content check
            // boxes are tied to the Custom choice alone.
            radioButton4.EnableControl = containerPanelCheckboxes;
            // The restriction levels are stacked 20 px apart from y 52, most restrictive first:
            // 52, 72, 92, 112.
            radioButton4.Location = new System.Drawing.Point(32, 112);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(332, 16);
            radioButton4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            // Custom has TabIndex 7 while Low Restriction has 5, so 6 is skipped between them.
            radioButton4.TabIndex = 7;
            radioButton4.Text = "Custom";
            radioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton3.Description = null;
            radioButton3.Location = new System.Drawing.Point(32, 92);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(332, 16);
            radioButton3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            // Options count 3, 4 and 5 from the most to the least restrictive, and Custom follows
            // at 7, so Tab goes down the rows in screen order.
            radioButton3.TabIndex = 5;
            radioButton3.Text = "Low Restriction";
            radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton2.Description = null;
            radioButton2.Location = new System.Drawing.Point(32, 72);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(332, 16);
            radioButton2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            radioButton2.TabIndex = 4;
            radioButton2.Text = "Medium Restriction";
            radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The most restrictive level is checked by default, so the Custom-linked category
            // panel starts with its option unselected.
            radioButton1.Checked = true;
            radioButton1.Description = null;
            radioButton1.Location = new System.Drawing.Point(32, 52);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(332, 16);
            radioButton1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            radioButton1.TabIndex = 3;
            radioButton1.Text = "High restriction - Kids websites only";
            // The prompt label stretches with the panel. It is 352 wide from x 16, ending at x
            // 368, 12 px inside the 380-wide panel.
            label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.Gray;
            // The prompt sits at y 28, 8 px below the header row (4 + 16 = 20). The first option
            // follows at y 52, 8 px below the prompt's bottom at 44.
            label2.Location = new System.Drawing.Point(16, 28);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(352, 16);
            label2.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), ForeColor = System.Drawing.Color.Gray };
            label2.TabIndex = 2;
            label2.TabStop = false;
            label2.Text = "Choose web restriction level:";
            divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The header label is 96 wide from x 4, ending at 100. The divider starts at 108,
            // leaving an 8 px gap, and is 264 wide, ending at 372, 8 px inside the 380-wide panel.
            divider1.Location = new System.Drawing.Point(108, 12);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(264, 4);
            divider1.Style=new ObriRex.EntrySet.Controls.DividerStyle();
            divider1.TabIndex = 1;
            divider1.TabStop = false;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.DodgerBlue;
            label1.Location = new System.Drawing.Point(4, 4);
            label1.Name = "label1";
            // The header is 96 wide, more than the 68 used for the section headers in the option
            // presets, which is why the divider starts further right here.
            label1.Size = new System.Drawing.Size(96, 16);
            label1.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), ForeColor = System.Drawing.Color.DodgerBlue };
            label1.TabIndex = 0;
            label1.TabStop = false;
            label1.Text = "Filter web content";

            return containerPanel1;
        }
        
        /// <summary>
        /// Builds the second settings preset: a "General Settings" header, five check boxes, a
        /// combo row tied to checkBox5, and a group box whose second radio button is tied to two
        /// combo rows.
        /// </summary>
        public static System.Windows.Forms.Control CreateOptionsPanel2Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService) {
            // Create controls
            ObriRex.EntrySet.Controls.CheckBox checkBox5 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
            // This method requests the check boxes and radio buttons first; the panels, combo
            // boxes, group box, header and labels follow.
            ObriRex.EntrySet.Controls.CheckBox checkBox4 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton2 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton radioButton1 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));
            // The two panels that hold the combo rows are requested before the combo boxes they
            // will contain.
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelRadioButton2 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelRadioButton2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelCheckBox5 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelCheckBox5", designerHost, referenceService));
            ObriRex.EntrySet.Controls.ComboBox comboBox4 = (ObriRex.EntrySet.Controls.ComboBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.ComboBox comboBox2 = (ObriRex.EntrySet.Controls.ComboBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.ComboBox comboBox1 = (ObriRex.EntrySet.Controls.ComboBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.GroupBox groupBox1 = (ObriRex.EntrySet.Controls.GroupBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.GroupBox), FormTemplateFactory.GenerateNewName("checkBox6", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Header header1 = (ObriRex.EntrySet.Controls.Header) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label label3 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label label2 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Label label1 = (ObriRex.EntrySet.Controls.Label) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService));
            // The outer panel is requested last here. If any earlier creation call throws, the
            // components already created remain in the host with no parent panel, since no
            // Controls.Add has run yet.
            ObriRex.EntrySet.Controls.ContainerPanel containerPanel1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            // The three labels are configured before the panels that own them. Each is later
            // handed to a combo box through StickyLabel.LabelControl, so the label objects must
            // exist by then. This is guaranteed because they are created at the top of the method.
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.Black;
            // label1 is 310 wide, which runs under comboBox1 at x 118. The StickyLabel on
            // comboBox1 has a fixed Size of 110.
            label1.Location = new System.Drawing.Point(8, 0);
            label1.Name = "label1";
            // 8 + 110 = 118 puts label1's left edge exactly one sticky width before comboBox1, and
            // 8 + 310 = 318 matches the combo box's right edge (118 + 200).
            label1.Size = new System.Drawing.Size(310, 20);
            label1.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            // label1 and label2 both have TabIndex 2, but in different parents, so the values do
            // not clash, and both are kept out of the tab order anyway.
            label1.TabIndex = 2;
            label1.TabStop = false;
            label1.Text = "Label for ComboBox";
            // Labels are 20 high here to match the 20-high combo boxes. MiddleLeft keeps the text
            // vertically centred on the combo row.
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.Black;
            // label2 starts at x 35, exactly 110 px left of comboBox2 at 145, the same 110 given
            // as that combo box's StickyLabel Size. It is 214 wide and ends at 249, the combo
            // box's right edge (145 + 104). label3 follows the same rule one pixel further right:
            // 36 + 110 = 146 and 36 + 214 = 250.
            label2.Location = new System.Drawing.Point(35, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(214, 20);
            label2.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            label2.TabIndex = 2;
            label2.TabStop = false;
            label2.Text = "Label for ComboBox";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.Black;
            // label3 is at x 36 and comboBox4 at x 146, while label2 is at 35 and comboBox2 at
            // 145, so the second combo row sits 1 px right of the first.
            label3.Location = new System.Drawing.Point(36, 24);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(214, 20);
            label3.Style=new ObriRex.EntrySet.Controls.LabelStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            label3.TabIndex = 5;
            label3.TabStop = false;
            label3.Text = "Label for ComboBox";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // The group box goes in first, at the front of the z-order. It starts at y 200, below
            // the combo row panel, which ends at 184 (164 + 20), so nothing overlaps it.
            containerPanel1.Controls.Add(groupBox1);
            containerPanel1.Controls.Add(containerPanelCheckBox5);
            containerPanel1.Controls.Add(checkBox5);
            containerPanel1.Controls.Add(checkBox4);
            containerPanel1.Controls.Add(checkBox3);
            containerPanel1.Controls.Add(checkBox2);
            containerPanel1.Controls.Add(checkBox1);
            // header1 is added last, so it is last in the z-order among these children. It is the
            // only docked child, and the anchored siblings are placed below its 32 px band.
            containerPanel1.Controls.Add(header1);
            containerPanel1.Location = new System.Drawing.Point(12, 12);
            containerPanel1.Name = "containerPanel1";
            // Height 352 is the group box bottom (200 + 136 = 336) plus 16.
            containerPanel1.Size = new System.Drawing.Size(348, 352);
            containerPanel1.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle();
            containerPanel1.TabIndex = 0;
            // This group box is anchored to all four sides, so it grows in both directions with
            // containerPanel1. The other children are anchored only to Top, Left and Right.
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The linked panel is added before the radio buttons. It starts at y 76, below
            // radioButton2 (48 to 68), so the order has no visible effect.
            groupBox1.Controls.Add(containerPanelRadioButton2);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(radioButton1);
            // At x 16 and 316 wide, the group box ends at x 332, 16 px inside the 348-wide panel,
            // and at y 200 it starts 16 px below the combo row panel's bottom at 184.
            groupBox1.Location = new System.Drawing.Point(16, 200);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(316, 136);
            // Unlike the group boxes in the other presets, this style sets no BorderColor, so the
            // GroupBoxStyle default border color applies.
            groupBox1.Style = new ObriRex.EntrySet.Controls.GroupBoxStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), HeaderStyle = new ObriRex.EntrySet.Controls.GroupBoxHeaderStyle { BackColor = System.Drawing.Color.Transparent, BorderStyle = ObriRex.EntrySet.BorderStyle.None, FillStyle = ObriRex.EntrySet.FillStyle.Flat, ForeColor = System.Drawing.Color.DodgerBlue } };
            // TabIndex 8 puts the group box after checkBox5 (6) and the combo row panel tied to it
            // (7).
            groupBox1.TabIndex = 8;
            groupBox1.Text = "groupBox1";
            // This anchor is measured against groupBox1, whose Size was already set above. The
            // panel keeps 16 px on the right: 316 - (24 + 276) = 16.
            containerPanelRadioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // This panel draws all four border sides, the same as the other panels. The flags are
            // listed in a different order here, but a bitwise OR gives the same value whatever the
            // order.
            containerPanelRadioButton2.Border=ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left
                                                |ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
            containerPanelRadioButton2.Controls.Add(comboBox4);
            containerPanelRadioButton2.Controls.Add(comboBox2);
            containerPanelRadioButton2.Controls.Add(label3);
            containerPanelRadioButton2.Controls.Add(label2);
            // The linked panel is indented to x 24 under radioButton2 (y 48 + 20 = 68, plus 8
            // gives 76). It is 52 high for two 20-high combo rows at y 0 and 24.
            containerPanelRadioButton2.Location = new System.Drawing.Point(24, 76);
            containerPanelRadioButton2.Name = "containerPanelRadioButton2";
            containerPanelRadioButton2.Size = new System.Drawing.Size(276, 52);
            containerPanelRadioButton2.Style = new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            // The linked panel's TabIndex 8 is above radioButton2's 2, so Tab reaches the combo
            // rows after both radio buttons.
            containerPanelRadioButton2.TabIndex = 8;
            comboBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            comboBox4.Description = null;
            // Each combo box gets its own left and right Mark objects, each with a fresh
            // MarkStyle, so no mark settings are shared between controls.
            comboBox4.LeftMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            comboBox4.Location = new System.Drawing.Point(146, 24);
            comboBox4.Name = "comboBox4";
            comboBox4.RightMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            // Combo boxes in this panel start at x 145 or 146 and are 104 wide, ending near 250
            // inside the 276-wide panel.
            comboBox4.Size = new System.Drawing.Size(104, 20);
            // StickyLabel binds label3 to this combo box. AutoSize is false and Size is 110, so
            // the label width is a fixed value instead of following the label text.
            comboBox4.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { AutoSize = false, LabelControl = label3, Size = 110 };
            // The combo boxes use the Classic theme through a ComboBoxStyle whose list and item
            // styles are also newly constructed with default values.
            comboBox4.Style = new ObriRex.EntrySet.Controls.ComboBoxStyle { ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList { ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem() }, Theme = ObriRex.EntrySet.Theme.Classic };
            // comboBox4 (4) follows comboBox2 (1) within the linked panel, so Tab visits the upper
            // row first.
            comboBox4.TabIndex = 4;
            // An empty Text leaves the combo box with no selection when the preset is dropped.
            comboBox4.Text = "";
            comboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            comboBox2.Description = null;
            comboBox2.LeftMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            comboBox2.Location = new System.Drawing.Point(145, 0);
            comboBox2.Name = "comboBox2";
            comboBox2.RightMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            comboBox2.Size = new System.Drawing.Size(104, 20);
            comboBox2.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { AutoSize = false, LabelControl = label2, Size = 110 };
            comboBox2.Style = new ObriRex.EntrySet.Controls.ComboBoxStyle { ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList { ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem() }, Theme = ObriRex.EntrySet.Theme.Classic };
            comboBox2.TabIndex = 1;
            comboBox2.Text = "";
            radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radioButton2.Description = null;
            // radioButton2 is linked to the panel that holds comboBox2, comboBox4 and their
            // labels. radioButton1 has no linked control, so the two combo rows belong to the
            // second choice only.
            radioButton2.EnableControl = containerPanelRadioButton2;
            // Radio rows here are 24 px apart (y 24 and 48) and 20 high, against 16-high rows in
            // the other presets.
            radioButton2.Location = new System.Drawing.Point(12, 48);
            radioButton2.Name = "radioButton2";
            // 288 wide from x 12, the row ends at x 300, the same right edge as the linked panel
            // below it (24 + 276).
            radioButton2.Size = new System.Drawing.Size(288, 20);
            radioButton2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            radioButton2.TabIndex = 2;
            radioButton2.Text = "radioButton2";
            radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // With radioButton1 checked, radioButton2, the option tied to the combo rows, starts
            // unselected.
            radioButton1.Checked = true;
            radioButton1.Description = null;
            radioButton1.Location = new System.Drawing.Point(12, 24);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(288, 20);
            radioButton1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            radioButton1.TabIndex = 1;
            radioButton1.Text = "radioButton1";
            // The panel is 324 wide from x 16, ending at x 340, 8 px inside containerPanel1, and
            // the anchor keeps that gap when the outer panel widens.
            containerPanelCheckBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            containerPanelCheckBox5.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            containerPanelCheckBox5.Controls.Add(comboBox1);
            containerPanelCheckBox5.Controls.Add(label1);
            containerPanelCheckBox5.Location = new System.Drawing.Point(16, 164);
            containerPanelCheckBox5.Name = "containerPanelCheckBox5";
            containerPanelCheckBox5.Size = new System.Drawing.Size(324, 20);
            containerPanelCheckBox5.Style = new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            // TabIndex 7 places the combo row right after checkBox5 at 6, the check box it is tied
            // to.
            containerPanelCheckBox5.TabIndex = 7;
            comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            comboBox1.Description = null;
            comboBox1.LeftMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            comboBox1.Location = new System.Drawing.Point(118, 0);
            comboBox1.Name = "comboBox1";
            comboBox1.RightMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            comboBox1.Size = new System.Drawing.Size(200, 20);
            // comboBox1 sits at x 118 inside a 324-wide panel and is 200 wide, so it ends at 318.
            // That leaves 6 px on the right, and label1 fills the space on the left.
            comboBox1.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel { AutoSize = false, LabelControl = label1, Size = 110 };
            comboBox1.Style = new ObriRex.EntrySet.Controls.ComboBoxStyle { ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList { ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem() }, Theme = ObriRex.EntrySet.Theme.Classic };
            comboBox1.TabIndex = 1;
            comboBox1.Text = "";
            checkBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox5.Description = null;
            // checkBox5 is linked to the panel directly below it (y 164), which holds comboBox1
            // and label1. The check box sits at y 140, and 140 + 16 + 8 = 164.
            checkBox5.EnableControl = containerPanelCheckBox5;
            // Check boxes run 24 px apart from y 44 (44, 68, 92, 116, 140), which clears the
            // 32-high header.
            checkBox5.Location = new System.Drawing.Point(12, 140);
            checkBox5.Name = "checkBox5";
            // Check boxes are 324 wide from x 12, ending at x 336, 12 px inside the 348-wide
            // panel.
            checkBox5.Size = new System.Drawing.Size(324, 16);
            checkBox5.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            // Check boxes count 2 to 6 in row order, after the header at 1.
            checkBox5.TabIndex = 6;
            checkBox5.Text = "checkBox5";
            checkBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox4.Description = null;
            checkBox4.Location = new System.Drawing.Point(12, 116);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(324, 16);
            checkBox4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox4.TabIndex = 5;
            checkBox4.Text = "checkBox4";
            checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox3.Description = null;
            checkBox3.Location = new System.Drawing.Point(12, 92);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(324, 16);
            checkBox3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox3.TabIndex = 4;
            checkBox3.Text = "checkBox3";
            checkBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox2.Description = null;
            checkBox2.Location = new System.Drawing.Point(12, 68);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(324, 16);
            checkBox2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox2.TabIndex = 3;
            checkBox2.Text = "checkBox2";
            checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox1.Description = null;
            checkBox1.Location = new System.Drawing.Point(12, 44);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(324, 16);
            checkBox1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle() };
            checkBox1.TabIndex = 2;
            checkBox1.Text = "checkBox1";
            header1.BackColor = System.Drawing.Color.Transparent;
            // The header is docked to the top with a height of 32. The group box and check boxes
            // below it start at y 40 or more, which keeps at least 8 px clear under the header.
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Docking to the top decides the header's position and width once layout runs, so
            // these Location and width values matter only until then; the 32 px height is kept.
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(348, 32);
            // Every border side is set, but the left, right and top sides have Width 0, so only
            // the 3 px DimGray bottom line has a nonzero width.
            header1.Style = new ObriRex.EntrySet.Controls.HeaderStyle { BackColor = System.Drawing.Color.WhiteSmoke, BorderBottom = new ObriRex.EntrySet.Controls.HeaderBorderStyle { LineColor = System.Drawing.Color.DimGray, Width = 3 }, BorderLeft = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), LineColor = System.Drawing.Color.FromArgb(160, 191, 245), Width = 0 }, BorderRight = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), LineColor = System.Drawing.Color.FromArgb(158, 190, 245), Width = 0 }, BorderTop = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), LineColor = System.Drawing.Color.FromArgb(158, 190, 245), Width = 0 }, FadeColor = System.Drawing.Color.Silver, Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238))), ForeColor = System.Drawing.Color.Black };
            header1.TabIndex = 1;
            header1.Text = "General Settings";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            return containerPanel1;
        }
        
        /// <summary>
        /// Builds the third settings preset: a header, a left group box whose checkBoxGroup is tied
        /// to a nested panel of Option 1 to Option 3, and a right group box whose third radio button is
        /// tied to an edit box with a "..." button.
        /// </summary>
        public static System.Windows.Forms.Control CreateOptionsPanel3Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService) {
            // Create controls
            ObriRex.EntrySet.Controls.ContainerPanel containerPanel1 = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            // Components are requested outer panel first, then the left group box and everything
            // inside it, then the right group box and its contents, and the header last.
            ObriRex.EntrySet.Controls.GroupBox groupBox1 = (ObriRex.EntrySet.Controls.GroupBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox4 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
            ObriRex.EntrySet.Controls.ContainerPanel containerPanelCheckBoxes = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelCheckBoxes", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBoxOption3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBoxOption3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBoxOption2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBoxOption2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBoxOption1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBoxOption1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox1 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox2 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBox3 = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.CheckBox checkBoxGroup = (ObriRex.EntrySet.Controls.CheckBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.CheckBox), FormTemplateFactory.GenerateNewName("checkBoxGroup", designerHost, referenceService));
            ObriRex.EntrySet.Controls.GroupBox groupBox2 = (ObriRex.EntrySet.Controls.GroupBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.GroupBox), FormTemplateFactory.GenerateNewName("groupBox2", designerHost, referenceService));
            // The base name passed here starts in lower case, "containerPanelEditBox", while the
            // Name assigned further down is "ContainerPanelEditBox".
            ObriRex.EntrySet.Controls.ContainerPanel ContainerPanelEditBox = (ObriRex.EntrySet.Controls.ContainerPanel) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEditBox", designerHost, referenceService));
            ObriRex.EntrySet.Controls.EditBox EditBox1 = (ObriRex.EntrySet.Controls.EditBox) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("EditBox1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Button Button1 = (ObriRex.EntrySet.Controls.Button) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), FormTemplateFactory.GenerateNewName("Button1", designerHost, referenceService));
            // Radio buttons are requested in the order 3, 1, 2 but added to groupBox2 in the order
            // 3, 2, 1.
            ObriRex.EntrySet.Controls.RadioButton RadioButton3 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("RadioButton3", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton RadioButton1 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("RadioButton1", designerHost, referenceService));
            ObriRex.EntrySet.Controls.RadioButton RadioButton2 = (ObriRex.EntrySet.Controls.RadioButton) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.RadioButton), FormTemplateFactory.GenerateNewName("RadioButton2", designerHost, referenceService));
            ObriRex.EntrySet.Controls.Header header1 = (ObriRex.EntrySet.Controls.Header) designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));

            containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            // The two group boxes are added before the header, so they are in front of it in the
            // z-order. Both start at y 40 and the header covers only y 0 to 32, so they do not
            // overlap.
            containerPanel1.Controls.Add(groupBox1);
            containerPanel1.Controls.Add(groupBox2);
            containerPanel1.Controls.Add(header1);
            containerPanel1.Location = new System.Drawing.Point(12, 12);
            containerPanel1.Name = "containerPanel1";
            // 244 high: groupBox1, the taller group box, ends at 40 + 188 = 228, leaving 16 px
            // below it. groupBox2 ends at 160.
            containerPanel1.Size = new System.Drawing.Size(416, 244);
            containerPanel1.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle();
            containerPanel1.TabIndex = 0;
            // The nested options panel is added last, so it is behind checkBox1 to checkBox4 and
            // checkBoxGroup in the z-order. It spans y 84 to 136 and no row overlaps that band.
            groupBox1.Controls.Add(checkBox4);
            groupBox1.Controls.Add(checkBox3);
            groupBox1.Controls.Add(checkBox2);
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Controls.Add(checkBoxGroup);
            groupBox1.Controls.Add(containerPanelCheckBoxes);
            // The group boxes start at y 40 below the 32-high header. The left one is 156 wide (x
            // 12 to 168), and the right one starts at 184, leaving a 16 px gutter. The right one
            // is 216 wide and ends at 400, inside the 416-wide panel.
            groupBox1.Location = new System.Drawing.Point(12, 40);
            groupBox1.Name = "groupBox1";
            // 188 high: checkBox4, the lowest row, ends at 160 + 16 = 176, leaving 12 px below it.
            groupBox1.Size = new System.Drawing.Size(156, 188);
            groupBox1.Style = new ObriRex.EntrySet.Controls.GroupBoxStyle { BorderColor = System.Drawing.Color.Silver, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), HeaderStyle = new ObriRex.EntrySet.Controls.GroupBoxHeaderStyle { BackColor = System.Drawing.Color.Transparent, BorderStyle = ObriRex.EntrySet.BorderStyle.None, FillStyle = ObriRex.EntrySet.FillStyle.Flat, ForeColor = System.Drawing.Color.DodgerBlue } };
            // groupBox1 has TabIndex 10 and groupBox2 has 9, so Tab enters the right-hand box
            // before the left-hand one; the header has 2.
            groupBox1.TabIndex = 10;
            groupBox1.Text = "groupBox1";
            checkBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox4.Description = null;
            // Only checkBoxGroup names containerPanelCheckBoxes as its EnableControl, so the
            // nested Option 1 to Option 3 panel is owned by checkBoxGroup alone.
            checkBox4.EnableControl = null;
            // checkBox4 and checkBox3 sit at y 160 and 140, below the nested options panel (84 +
            // 52 = 136). checkBox1, checkBox2 and checkBoxGroup stay above it at y 24, 44 and 64.
            checkBox4.Location = new System.Drawing.Point(8, 160);
            checkBox4.Name = "checkBox4";
            // Rows at x 8 and 140 wide end at x 148, 8 px inside the 156-wide group box.
            checkBox4.Size = new System.Drawing.Size(140, 16);
            checkBox4.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // Tab order inside groupBox1 runs checkBoxGroup 6, the nested panel 7, checkBox1 9,
            // checkBox2 10, checkBox3 11 and checkBox4 12. Index 8 is not used, and the nested
            // panel comes right after the check box it is tied to.
            checkBox4.TabIndex = 12;
            checkBox4.Text = "checkBox4";
            containerPanelCheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            containerPanelCheckBoxes.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            containerPanelCheckBoxes.Controls.Add(checkBoxOption3);
            containerPanelCheckBoxes.Controls.Add(checkBoxOption2);
            containerPanelCheckBoxes.Controls.Add(checkBoxOption1);
            // The nested panel is indented to x 20 and placed at y 84, directly under
            // checkBoxGroup (64 + 16 = 80, plus 4).
            containerPanelCheckBoxes.Location = new System.Drawing.Point(20, 84);
            containerPanelCheckBoxes.Name = "containerPanelCheckBoxes";
            // 128 wide from x 20, the nested panel ends at x 148, the same right edge as the rows
            // above and below it.
            containerPanelCheckBoxes.Size = new System.Drawing.Size(128, 52);
            containerPanelCheckBoxes.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            containerPanelCheckBoxes.TabIndex = 7;
            checkBoxOption3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxOption3.Description = null;
            // Inside the nested panel the options touch with no gap, at y 0, 16 and 32, filling 48
            // of its 52 px.
            checkBoxOption3.Location = new System.Drawing.Point(0, 32);
            checkBoxOption3.Name = "checkBoxOption3";
            // Options are 124 wide at x 0, leaving 4 px before the nested panel's right edge.
            checkBoxOption3.Size = new System.Drawing.Size(124, 16);
            checkBoxOption3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // The options count 1 to 3 inside the nested panel, in row order.
            checkBoxOption3.TabIndex = 3;
            checkBoxOption3.Text = "Option 3";
            checkBoxOption2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxOption2.Description = null;
            checkBoxOption2.Location = new System.Drawing.Point(0, 16);
            checkBoxOption2.Name = "checkBoxOption2";
            checkBoxOption2.Size = new System.Drawing.Size(124, 16);
            checkBoxOption2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBoxOption2.TabIndex = 2;
            checkBoxOption2.Text = "Option 2";
            checkBoxOption1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxOption1.Description = null;
            checkBoxOption1.Location = new System.Drawing.Point(0, 0);
            checkBoxOption1.Name = "checkBoxOption1";
            checkBoxOption1.Size = new System.Drawing.Size(124, 16);
            checkBoxOption1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBoxOption1.TabIndex = 1;
            checkBoxOption1.Text = "Option 1";
            checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox3.Description = null;
            checkBox3.EnableControl = null;
            checkBox3.Location = new System.Drawing.Point(8, 140);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(140, 16);
            checkBox3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox3.TabIndex = 11;
            checkBox3.Text = "checkBox3";
            checkBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox2.Description = null;
            checkBox2.EnableControl = null;
            checkBox2.Location = new System.Drawing.Point(8, 44);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(140, 16);
            checkBox2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox2.TabIndex = 10;
            checkBox2.Text = "checkBox2";
            checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBox1.Description = null;
            checkBox1.EnableControl = null;
            checkBox1.Location = new System.Drawing.Point(8, 24);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(140, 16);
            checkBox1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            checkBox1.TabIndex = 9;
            checkBox1.Text = "checkBox1";
            checkBoxGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxGroup.Description = null;
            checkBoxGroup.EnableControl = containerPanelCheckBoxes;
            checkBoxGroup.Location = new System.Drawing.Point(8, 64);
            checkBoxGroup.Name = "checkBoxGroup";
            checkBoxGroup.Size = new System.Drawing.Size(140, 16);
            checkBoxGroup.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            // checkBoxGroup has TabIndex 6, lower than checkBox1 (9) and checkBox2 (10), so it
            // receives keyboard focus before the boxes drawn above it.
            checkBoxGroup.TabIndex = 6;
            checkBoxGroup.Text = "checkBoxGroup";
            // The edit panel is added first and RadioButton1 last. They do not overlap: the edit
            // panel spans y 88 to 108 and the lowest option ends at y 80.
            groupBox2.Controls.Add(ContainerPanelEditBox);
            groupBox2.Controls.Add(RadioButton3);
            groupBox2.Controls.Add(RadioButton2);
            groupBox2.Controls.Add(RadioButton1);
            groupBox2.Location = new System.Drawing.Point(184, 40);
            groupBox2.Name = "groupBox2";
            // 120 high: the edit panel ends at 88 + 20 = 108, leaving 12 px below it.
            groupBox2.Size = new System.Drawing.Size(216, 120);
            // Only this group box passes an explicit charset to its font; groupBox1 uses the
            // two-argument font constructor.
            groupBox2.Style = new ObriRex.EntrySet.Controls.GroupBoxStyle { BorderColor = System.Drawing.Color.Silver, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), HeaderStyle = new ObriRex.EntrySet.Controls.GroupBoxHeaderStyle { BackColor = System.Drawing.Color.Transparent, BorderStyle = ObriRex.EntrySet.BorderStyle.None, FillStyle = ObriRex.EntrySet.FillStyle.Flat, ForeColor = System.Drawing.Color.DodgerBlue } };
            groupBox2.TabIndex = 9;
            groupBox2.Text = "groupBox2";
            // The edit panel keeps a 12 px right gap inside groupBox2 (216 - 12 - 192), and the
            // anchor holds that gap when the group box widens.
            ContainerPanelEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            ContainerPanelEditBox.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom;
            ContainerPanelEditBox.Controls.Add(EditBox1);
            ContainerPanelEditBox.Controls.Add(Button1);
            // The edit panel is placed at y 88, under RadioButton3 (64 + 16 = 80, plus 8), and
            // indented to x 12. It is 192 wide, ending at 204, inside the 216-wide group box.
            ContainerPanelEditBox.Location = new System.Drawing.Point(12, 88);
            ContainerPanelEditBox.Name = "ContainerPanelEditBox";
            ContainerPanelEditBox.Size = new System.Drawing.Size(192, 20);
            ContainerPanelEditBox.Style=new ObriRex.EntrySet.Controls.ContainerPanelStyle { BackColor = System.Drawing.Color.Transparent };
            // The edit panel has TabIndex 6, above all three options (1 to 3), so Tab enters it
            // after the options. Inside it, EditBox1 (4) comes before Button1 (5).
            ContainerPanelEditBox.TabIndex = 6;
            EditBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            EditBox1.Description = null;
            // An empty HintText and Text leave the edit box blank when the preset is dropped.
            EditBox1.HintText = "";
            EditBox1.LeftMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            EditBox1.Location = new System.Drawing.Point(0, 0);
            EditBox1.Name = "EditBox1";
            EditBox1.RightMark = new ObriRex.EntrySet.Mark { Style = new ObriRex.EntrySet.MarkStyle() };
            EditBox1.Size = new System.Drawing.Size(168, 20);
            // A new StickyLabel with no LabelControl is assigned, so this edit box is not paired
            // with a label, unlike the combo boxes in the second settings preset.
            EditBox1.StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel();
            EditBox1.Style=new ObriRex.EntrySet.Controls.EditBoxStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
            EditBox1.TabIndex = 4;
            EditBox1.Text = "";
            Button1.Description = null;
            Button1.DialogResult = System.Windows.Forms.DialogResult.None;
            // Button1 is docked right in a 192-wide panel, so its x of 172 is 192 − 20. EditBox1
            // is 168 wide, which leaves a 4 px gap before the button. Because EditBox1 is anchored
            // Left and Right, it stretches while the docked button stays at the right edge.
            Button1.Dock = System.Windows.Forms.DockStyle.Right;
            Button1.Location = new System.Drawing.Point(172, 0);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(20, 20);
            Button1.Style = new ObriRex.EntrySet.Controls.ButtonStyle { BackColor = System.Drawing.Color.WhiteSmoke, BorderColor = System.Drawing.Color.Gray, FadeColor = System.Drawing.Color.DarkGray, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F), Theme = ObriRex.EntrySet.Controls.ButtonTheme.RoundedSmall };
            Button1.TabIndex = 5;
            // The button shows "..." and uses DialogResult.None, so clicking it does not close a
            // hosting dialog by itself.
            Button1.Text = "...";
            RadioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            RadioButton3.Description = null;
            // Only RadioButton3 is linked to the edit box and "..." button panel. RadioButton1,
            // which is checked by default, and RadioButton2 leave that panel without a link.
            RadioButton3.EnableControl = ContainerPanelEditBox;
            // Options run 20 px apart at y 24, 44 and 64, each 16 high.
            RadioButton3.Location = new System.Drawing.Point(8, 64);
            RadioButton3.Name = "RadioButton3";
            // 196 wide from x 8, each option ends at x 204, the same right edge as the edit panel
            // below.
            RadioButton3.Size = new System.Drawing.Size(196, 16);
            RadioButton3.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            RadioButton3.TabIndex = 3;
            RadioButton3.Text = "RadioButton3";
            RadioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            RadioButton2.Description = null;
            RadioButton2.Location = new System.Drawing.Point(8, 44);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new System.Drawing.Size(196, 16);
            RadioButton2.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            RadioButton2.TabIndex = 2;
            RadioButton2.Text = "RadioButton2";
            RadioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // RadioButton1 is checked by default, so RadioButton3, which is linked to the edit
            // panel, starts unselected.
            RadioButton1.Checked = true;
            RadioButton1.Description = null;
            RadioButton1.Location = new System.Drawing.Point(8, 24);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new System.Drawing.Size(196, 16);
            RadioButton1.Style = new ObriRex.EntrySet.Controls.CheckBoxStyle { CheckStyle = new ObriRex.EntrySet.Controls.CheckSignStyle(), LabelStyle = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle(), Theme = ObriRex.EntrySet.Controls.CheckBoxTheme.XP };
            RadioButton1.TabIndex = 1;
            RadioButton1.Text = "RadioButton1";
            header1.BackColor = System.Drawing.Color.Transparent;
            // The header is docked to the top with a height of 32. Both group boxes start at y 40,
            // which is 32 plus an 8 px gap.
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(416, 32);
            // This header style matches the one in the second settings preset value for value, and
            // the text is the same. Only the header's Size differs, 416 against 348, following
            // each outer panel's width.
            header1.Style = new ObriRex.EntrySet.Controls.HeaderStyle { BackColor = System.Drawing.Color.WhiteSmoke, BorderBottom = new ObriRex.EntrySet.Controls.HeaderBorderStyle { LineColor = System.Drawing.Color.DimGray, Width = 3 }, BorderLeft = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), LineColor = System.Drawing.Color.FromArgb(160, 191, 245), Width = 0 }, BorderRight = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), LineColor = System.Drawing.Color.FromArgb(158, 190, 245), Width = 0 }, BorderTop = new ObriRex.EntrySet.Controls.HeaderBorderStyle { FadeColor = System.Drawing.Color.FromArgb(160, 191, 245), LineColor = System.Drawing.Color.FromArgb(158, 190, 245), Width = 0 }, FadeColor = System.Drawing.Color.Silver, Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238))), ForeColor = System.Drawing.Color.Black };
            header1.TabIndex = 2;
            header1.Text = "General Settings";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // EditBox1 is the only control in these templates that gets an EndInit call. It comes
            // after every other property of the template has been assigned and just before the
            // panel is returned, so anything EndInit does sees the finished layout.
            EditBox1.EndInit();
            return containerPanel1;
        }
    }
}
