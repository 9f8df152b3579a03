#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Holds only static builders. Each one creates its controls through the designer host and
	/// returns the outermost panel, which has no parent yet; the caller decides where it goes.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class FormTemplateFactoryOptions
	{
		/// <summary>
		/// Builds two side-by-side group boxes, each 152 wide, in a 408x204 bordered panel. The
		/// first holds five option buttons and the second five check boxes. Both boxes start at y
		/// 4, and the second starts at x 180, which leaves a 16-pixel gap after the first box ends
		/// at 12 + 152 = 164.
		/// </summary>
		public static Control CreateOptions1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Every style object is created once and given to exactly one control. None of them is
			// reused across controls, so the counts here must match the controls configured below.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			// The header style created next is attached to this group box style through
			// HeaderStyle before the group box style is given to groupBox1, so the control
			// receives a style that is already complete.
			GroupBoxStyle groupBoxStyle1 = new GroupBoxStyle();
			GroupBoxHeaderStyle groupBoxHeaderStyle1 = new GroupBoxHeaderStyle();
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle2 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle3 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle3 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle3 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle4 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle4 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle4 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle5 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle5 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle5 = new CheckBoxLabelStyle();
			// The second group box gets its own pair of styles rather than sharing groupBoxStyle1,
			// so changing one box's colours later does not change the other.
			GroupBoxStyle groupBoxStyle2 = new GroupBoxStyle();
			GroupBoxHeaderStyle groupBoxHeaderStyle2 = new GroupBoxHeaderStyle();
			// Styles 6 to 10 go to the check boxes in the order they are configured: checkBox5,
			// checkBox3, checkBox4, checkBox2, checkBox1. Match each style by its assignment
			// rather than by its number.
			CheckBoxStyle checkBoxStyle6 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle6 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle6 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle7 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle7 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle7 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle8 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle8 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle8 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle9 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle9 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle9 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle10 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle10 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle10 = new CheckBoxLabelStyle();
			// Components come from designerHost.CreateComponent, not from new, so they belong to
			// the host's container. Each requested base name first goes through
			// FormTemplateFactory.GenerateNewName together with the reference service.
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			// The cast turns the IComponent returned by CreateComponent into the concrete type. If
			// the host returned a different type, the cast would throw InvalidCastException.
			// Components created before the failure stay in the host, because this method removes
			// none of them.
			GroupBox groupBox1 = (GroupBox)designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService));
			// The option buttons are created from 5 down to 1, so GenerateNewName sees the
			// requests in that order. The later Name assignments use fixed literals, whatever
			// value was generated here.
			RadioButton radioButton5 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton5", designerHost, referenceService));
			RadioButton radioButton4 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton4", designerHost, referenceService));
			RadioButton radioButton3 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService));
			RadioButton radioButton2 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
			RadioButton radioButton1 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));
			// The second group box is created after all five option buttons of the first group.
			// The check boxes follow in the order 5, 3, 4, 2, 1, the same order in which they are
			// added to groupBox2 later.
			GroupBox groupBox2 = (GroupBox)designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox2", designerHost, referenceService));
			CheckBox checkBox5 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
			CheckBox checkBox3 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
			CheckBox checkBox4 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
			CheckBox checkBox2 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
			// referenceService is only passed through to GenerateNewName, so any handling of a
			// null service happens there and not in this method.
			CheckBox checkBox1 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));

			// The flags are combined with bitwise OR, so all four edges of the outer panel get a
			// border. Dropping one flag removes only that edge.
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The group boxes are parented to the outer panel before that panel's own location and
			// size are set. Their coordinates are relative to the panel, so this order does not
			// move them.
			containerPanel1.Controls.Add(groupBox1);
			containerPanel1.Controls.Add(groupBox2);
			// (12, 12) is relative to whatever parent the caller later adds this panel to. Until
			// then the panel has no parent and the value is only stored.
			containerPanel1.Location = new Point(12, 12);
			containerPanel1.Name = "containerPanel1";
			// 408 x 204 leaves space around the boxes: groupBox2 ends at 180 + 152 = 332, leaving
			// 76 pixels on the right, and both boxes end at 4 + 132 = 136, leaving 68 below.
			containerPanel1.Size = new Size(408, 204);
			containerPanel1.Style = containerPanelStyle1;
			// Inside this panel, groupBox2 has TabIndex 11 and groupBox1 has 12. Tab therefore
			// enters the right-hand box before the left-hand one, although the right box is added
			// second.
			containerPanel1.TabIndex = 10;
			// Children are added in bottom-to-top order. Rows sit 20 pixels apart, starting at y
			// 24: 24, 44, 64, 84, 104. The last row ends at 104 + 16 = 120, inside the 132-high
			// box.
			groupBox1.Controls.Add(radioButton5);
			groupBox1.Controls.Add(radioButton4);
			groupBox1.Controls.Add(radioButton3);
			groupBox1.Controls.Add(radioButton2);
			groupBox1.Controls.Add(radioButton1);
			// The box is 4 pixels from the panel's top edge and 12 from its left, matching the
			// panel's own offset inside its future parent.
			groupBox1.Location = new Point(12, 4);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(152, 132);
			// Silver sets the group frame colour, and the font is given through the two-argument
			// constructor. groupBox2 repeats exactly these values on its own style objects.
			groupBoxStyle1.BorderColor = Color.Silver;
			groupBoxStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
			// The caption area is made transparent, with no border and no fill, so only the
			// DodgerBlue caption text stands out against the box.
			groupBoxHeaderStyle1.BackColor = Color.Transparent;
			groupBoxHeaderStyle1.BorderStyle = BorderStyle.None;
			groupBoxHeaderStyle1.FillStyle = FillStyle.None;
			groupBoxHeaderStyle1.ForeColor = Color.DodgerBlue;
			// The header style is stored inside the group box style. Assigning groupBoxStyle1 to
			// groupBox1 in the next step is what brings the header settings to the control.
			groupBoxStyle1.HeaderStyle = groupBoxHeaderStyle1;
			groupBox1.Style = groupBoxStyle1;
			// TabIndex 12 applies among the outer panel's children. The option buttons' indexes 22
			// to 26 apply separately, among the group box's own children.
			groupBox1.TabIndex = 12;
			// The caption is set to the same literal as the Name, so a newly placed template shows
			// the control names as its captions.
			groupBox1.Text = "groupBox1";
			// Anchoring to the right as well as the top and left lets the 140-wide row stretch
			// with the group box.
			radioButton5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// At x 8 with width 140 the row ends at 148, leaving 4 pixels inside the 152-wide box.
			// Under the anchor the row keeps those margins when the box is resized.
			radioButton5.Location = new Point(8, 104);
			radioButton5.Name = "radioButton5";
			radioButton5.Size = new Size(140, 16);
			// The check sign and label styles must be attached before checkBoxStyle1 is assigned
			// to the row, because the row receives the style object as it is at that point in the
			// build sequence.
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			// Every option button and check box in this layout uses the XP theme.
			// CreateOptions3Controls and CreateOptionsPanel1Controls leave Theme unset.
			checkBoxStyle1.Theme = CheckBoxTheme.XP;
			radioButton5.Style = checkBoxStyle1;
			// The option buttons run TabIndex 22 at the top (radioButton1) to 26 at the bottom
			// (radioButton5), so Tab moves down the group in screen order.
			radioButton5.TabIndex = 26;
			radioButton5.Text = "radioButton5";
			radioButton4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton4.Location = new Point(8, 84);
			radioButton4.Name = "radioButton4";
			radioButton4.Size = new Size(140, 16);
			checkBoxStyle2.CheckStyle = checkSignStyle2;
			checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			checkBoxStyle2.Theme = CheckBoxTheme.XP;
			radioButton4.Style = checkBoxStyle2;
			radioButton4.TabIndex = 25;
			radioButton4.Text = "radioButton4";
			radioButton3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton3.Location = new Point(8, 64);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new Size(140, 16);
			checkBoxStyle3.CheckStyle = checkSignStyle3;
			checkBoxStyle3.LabelStyle = checkBoxLabelStyle3;
			checkBoxStyle3.Theme = CheckBoxTheme.XP;
			radioButton3.Style = checkBoxStyle3;
			radioButton3.TabIndex = 24;
			radioButton3.Text = "radioButton3";
			radioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton2.Location = new Point(8, 44);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new Size(140, 16);
			checkBoxStyle4.CheckStyle = checkSignStyle4;
			checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBoxStyle4.Theme = CheckBoxTheme.XP;
			radioButton2.Style = checkBoxStyle4;
			radioButton2.TabIndex = 23;
			radioButton2.Text = "radioButton2";
			radioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// This is the only option button in the group set to Checked, so the template starts
			// with exactly one selected.
			radioButton1.Checked = true;
			// The top row, y 24, clears the group box caption. Each row below adds 20: 24 + 4 × 20
			// = 104 for radioButton5.
			radioButton1.Location = new Point(8, 24);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new Size(140, 16);
			checkBoxStyle5.CheckStyle = checkSignStyle5;
			checkBoxStyle5.LabelStyle = checkBoxLabelStyle5;
			checkBoxStyle5.Theme = CheckBoxTheme.XP;
			radioButton1.Style = checkBoxStyle5;
			// The lowest TabIndex in the group, 22, belongs to the row that starts checked, so Tab
			// reaches the selected option first.
			radioButton1.TabIndex = 22;
			radioButton1.Text = "radioButton1";
			// The check boxes are added in the order 5, 3, 4, 2, 1, and their tab indexes (16, 15,
			// 14, 10, 9) do not follow their names. Keep the two consistent if the row order
			// changes.
			groupBox2.Controls.Add(checkBox5);
			groupBox2.Controls.Add(checkBox3);
			groupBox2.Controls.Add(checkBox4);
			groupBox2.Controls.Add(checkBox2);
			groupBox2.Controls.Add(checkBox1);
			// x 180 and width 152 put the box's right edge at 332, well inside the 408-wide panel.
			groupBox2.Location = new Point(180, 4);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(152, 132);
			groupBoxStyle2.BorderColor = Color.Silver;
			groupBoxStyle2.Font = new Font("Microsoft Sans Serif", 8.25f);
			groupBoxHeaderStyle2.BackColor = Color.Transparent;
			groupBoxHeaderStyle2.BorderStyle = BorderStyle.None;
			groupBoxHeaderStyle2.FillStyle = FillStyle.None;
			groupBoxHeaderStyle2.ForeColor = Color.DodgerBlue;
			groupBoxStyle2.HeaderStyle = groupBoxHeaderStyle2;
			groupBox2.Style = groupBoxStyle2;
			// groupBox2 has a lower TabIndex than groupBox1 (11 against 12), so Tab reaches the
			// check box group first.
			groupBox2.TabIndex = 11;
			groupBox2.Text = "groupBox2";
			// The check boxes are 136 wide against 140 for the option buttons: from x 8 they end
			// at 144, leaving 8 pixels inside the 152-wide box instead of 4.
			checkBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox5.Location = new Point(8, 104);
			checkBox5.Name = "checkBox5";
			// All five check boxes share this 136 x 16 size. Only Location and TabIndex vary from
			// row to row.
			checkBox5.Size = new Size(136, 16);
			checkBoxStyle6.CheckStyle = checkSignStyle6;
			checkBoxStyle6.LabelStyle = checkBoxLabelStyle6;
			checkBoxStyle6.Theme = CheckBoxTheme.XP;
			checkBox5.Style = checkBoxStyle6;
			// Traced by TabIndex, the keyboard visits the rows at y 24 (9), 44 (10), 84 (14), 64
			// (15), then 104 (16). Tab therefore skips the middle row and comes back to it.
			checkBox5.TabIndex = 16;
			checkBox5.Text = "checkBox5";
			checkBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox3.Location = new Point(8, 64);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new Size(136, 16);
			checkBoxStyle7.CheckStyle = checkSignStyle7;
			checkBoxStyle7.LabelStyle = checkBoxLabelStyle7;
			checkBoxStyle7.Theme = CheckBoxTheme.XP;
			checkBox3.Style = checkBoxStyle7;
			checkBox3.TabIndex = 15;
			checkBox3.Text = "checkBox3";
			checkBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox4.Location = new Point(8, 84);
			checkBox4.Name = "checkBox4";
			checkBox4.Size = new Size(136, 16);
			checkBoxStyle8.CheckStyle = checkSignStyle8;
			checkBoxStyle8.LabelStyle = checkBoxLabelStyle8;
			checkBoxStyle8.Theme = CheckBoxTheme.XP;
			checkBox4.Style = checkBoxStyle8;
			checkBox4.TabIndex = 14;
			checkBox4.Text = "checkBox4";
			checkBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox2.Location = new Point(8, 44);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(136, 16);
			checkBoxStyle9.CheckStyle = checkSignStyle9;
			checkBoxStyle9.LabelStyle = checkBoxLabelStyle9;
			checkBoxStyle9.Theme = CheckBoxTheme.XP;
			checkBox2.Style = checkBoxStyle9;
			// checkBox2 has TabIndex 10, which is also groupBox2's neighbouring sibling index in
			// the outer panel. The two values apply to different parents, so they do not collide.
			checkBox2.TabIndex = 10;
			checkBox2.Text = "checkBox2";
			checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox1.Location = new Point(8, 24);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(136, 16);
			checkBoxStyle10.CheckStyle = checkSignStyle10;
			checkBoxStyle10.LabelStyle = checkBoxLabelStyle10;
			checkBoxStyle10.Theme = CheckBoxTheme.XP;
			checkBox1.Style = checkBoxStyle10;
			// TabIndex 9 is the lowest in groupBox2, so Tab enters this group at its top row.
			checkBox1.TabIndex = 9;
			checkBox1.Text = "checkBox1";
			
			// Only containerPanel1 is returned. Every other control is reachable through its
			// Controls tree and through the host container that created it.
			return containerPanel1;
		}

		/// <summary>
		/// Builds two stacked sections, 288x224 each, inside a 296x468 bordered panel. Every option
		/// row carries a description label under it.
		/// </summary>
		public static Control CreateOptions2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// This outer panel style is given no BackColor, unlike the two section styles, which
			// are set to Transparent. The outer panel therefore keeps the style's default
			// background.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			ContainerPanelStyle containerPanelStylesection2 = new ContainerPanelStyle();
			DividerStyle dividerStylesection2 = new DividerStyle();
			LabelStyle labelStylesection2 = new LabelStyle();
			// In this method checkBoxStyle1 to checkBoxStyle5 match checkBox1 to checkBox5 by
			// number. The option buttons use checkBoxStyle7 to checkBoxStyle11, with 11 on
			// radioButton5 and 7 on radioButton1.
			CheckBoxStyle checkBoxStyle4 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle4 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle4 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle2 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle3 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle3 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle3 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			// Despite its name, labelStylesection1 styles the description label for checkBox1 (the
			// variable labelsection1), not a section heading. The heading "Section One" uses
			// labelStylesection11.
			LabelStyle labelStylesection1 = new LabelStyle();
			LabelStyle labelStylecheckBox2 = new LabelStyle();
			LabelStyle labelStylecheckBox3 = new LabelStyle();
			LabelStyle labelStylecheckBox4 = new LabelStyle();
			LabelStyle labelStylecheckBox5 = new LabelStyle();
			// checkBoxStyle5 is created after the description label styles but goes to checkBox5,
			// the last row of section two.
			CheckBoxStyle checkBoxStyle5 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle5 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle5 = new CheckBoxLabelStyle();
			ContainerPanelStyle containerPanelStylesection1 = new ContainerPanelStyle();
			// The five description label styles for section one are created from 5 down to 1. Each
			// one goes to the label with the same suffix.
			LabelStyle labelStylelabelRadioButton5 = new LabelStyle();
			LabelStyle labelStylelabelRadioButton4 = new LabelStyle();
			LabelStyle labelStylelabelRadioButton3 = new LabelStyle();
			LabelStyle labelStylelabelRadioButton2 = new LabelStyle();
			LabelStyle labelStylelabelRadioButton1 = new LabelStyle();
			DividerStyle dividerStylesection1 = new DividerStyle();
			// labelStylesection11 is the heading style for section one. It gets the same
			// five-argument Tahoma font and DodgerBlue colour as labelStylesection2 for section
			// two.
			LabelStyle labelStylesection11 = new LabelStyle();
			// checkBoxStyle11 down to checkBoxStyle7 are created in that order and go to
			// radioButton5 down to radioButton1.
			CheckBoxStyle checkBoxStyle11 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle11 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle11 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle10 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle10 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle10 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle9 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle9 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle9 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle8 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle8 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle8 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle7 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle7 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle7 = new CheckBoxLabelStyle();
			// Two different components are requested with the base name "labelSection1":
			// labelsection1 here and labelsection12 further down. Their final names depend on what
			// GenerateNewName returns for the second request.
			ContainerPanel containerPanel11 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			ContainerPanel containerPanelsection2 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection2", designerHost, referenceService));
			// The section-two divider and heading are created before any of that section's rows,
			// which matches their position at the top of the section.
			Divider dividersection2 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection2", designerHost, referenceService));
			// Rows and description labels of section two come next. They are all created before
			// section one's panel, although section one is placed above section two.
			Label labelsection2 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService));
			CheckBox checkBox4 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
			CheckBox checkBox2 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
			CheckBox checkBox3 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
			CheckBox checkBox1 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
			// This variable holds the description label for checkBox1. Its Name is set to
			// "labelCheckBox1" later, which differs from the base name requested here.
			Label labelsection1 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService));
			Label labelcheckBox2 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckBox2", designerHost, referenceService));
			Label labelcheckBox3 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckBox3", designerHost, referenceService));
			Label labelcheckBox4 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckBox4", designerHost, referenceService));
			Label labelcheckBox5 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckBox5", designerHost, referenceService));
			CheckBox checkBox5 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
			// Section one's panel and all its children are created after the whole of section two.
			// Creation order has no effect on layout, because every position is set explicitly.
			ContainerPanel containerPanelsection1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection1", designerHost, referenceService));
			Label labelRadioButton5 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRadioButton5", designerHost, referenceService));
			Label labelRadioButton4 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRadioButton4", designerHost, referenceService));
			Label labelRadioButton3 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRadioButton3", designerHost, referenceService));
			Label labelRadioButton2 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRadioButton2", designerHost, referenceService));
			Label labelRadioButton1 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRadioButton1", designerHost, referenceService));
			// dividersection1 gets its own DividerStyle, dividerStylesection1, so the two section
			// dividers can be restyled independently.
			Divider dividersection1 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService));
			Label labelsection12 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService));
			RadioButton radioButton5 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton5", designerHost, referenceService));
			RadioButton radioButton4 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton4", designerHost, referenceService));
			RadioButton radioButton3 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService));
			RadioButton radioButton2 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
			RadioButton radioButton1 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));

			// All three panels in this layout draw all four borders, so section one and section
			// two each show a frame inside the outer frame.
			containerPanel11.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Section two is added before section one. Their places come from Location alone: (4,
			// 4) for section one and (4, 236) for section two.
			containerPanel11.Controls.Add(containerPanelsection2);
			containerPanel11.Controls.Add(containerPanelsection1);
			// The outer panel sits at (8, 8) in its future parent, not (12, 12) as in
			// CreateOptions1Controls.
			containerPanel11.Location = new Point(8, 8);
			containerPanel11.Name = "containerPanel1";
			// Width: sections start at x 4 and are 288 wide, ending at 292, 4 short of 296.
			// Height: section two ends at 236 + 224 = 460, leaving 8 below it in 468.
			containerPanel11.Size = new Size(296, 468);
			containerPanel11.Style = containerPanelStyle1;
			// The sections have TabIndex 13 (section one) and 14 (section two), so Tab visits the
			// upper section first even though it was added second.
			containerPanel11.TabIndex = 9;
			containerPanelsection2.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Within a section, option rows start at y 24 and repeat every 40 pixels. Each
			// description label sits 16 pixels below its row, at x 32, so the text is indented
			// past the check mark.
			containerPanelsection2.Controls.Add(dividersection2);
			containerPanelsection2.Controls.Add(labelsection2);
			containerPanelsection2.Controls.Add(checkBox4);
			containerPanelsection2.Controls.Add(checkBox2);
			containerPanelsection2.Controls.Add(checkBox3);
			containerPanelsection2.Controls.Add(checkBox1);
			containerPanelsection2.Controls.Add(labelsection1);
			containerPanelsection2.Controls.Add(labelcheckBox2);
			containerPanelsection2.Controls.Add(labelcheckBox3);
			containerPanelsection2.Controls.Add(labelcheckBox4);
			containerPanelsection2.Controls.Add(labelcheckBox5);
			containerPanelsection2.Controls.Add(checkBox5);
			// The y of 236 places this section directly under section one, which occupies y 4 to
			// 228, with an 8-pixel gap.
			containerPanelsection2.Location = new Point(4, 236);
			containerPanelsection2.Name = "containerPanelSection2";
			containerPanelsection2.Size = new Size(288, 224);
			// Transparent is set on the style before the style is assigned to the section panel,
			// so the outer panel's background shows through.
			containerPanelStylesection2.BackColor = Color.Transparent;
			containerPanelsection2.Style = containerPanelStylesection2;
			// Section two's TabIndex 14 is the same value as checkBox4's, but they have different
			// parents, so the values do not compete.
			containerPanelsection2.TabIndex = 14;
			dividersection2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The divider starts at x 72, just past the 68-wide heading at x 4. At 208 wide it
			// ends at 280, leaving 8 pixels inside the 288-wide section.
			dividersection2.Location = new Point(72, 12);
			dividersection2.Name = "dividerSection2";
			// A divider 4 pixels high from y 12 covers 12 to 16, inside the 4 to 20 band of the
			// 16-high heading.
			dividersection2.Size = new Size(208, 4);
			dividersection2.Style = dividerStylesection2;
			dividersection2.TabIndex = 7;
			// Dividers and labels have TabStop set to false, so Tab passes only through the rows.
			// Their TabIndex values are still stored.
			dividersection2.TabStop = false;
			labelsection2.BackColor = Color.Transparent;
			labelsection2.ForeColor = Color.DodgerBlue;
			labelsection2.Location = new Point(4, 4);
			labelsection2.Name = "labelSection2";
			labelsection2.Size = new Size(68, 16);
			// The heading font uses the five-argument constructor with an explicit point unit and
			// a character-set byte. The description labels use the two-argument form.
			labelStylesection2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
			// The colour is set both on the label itself and on its style. When changing it,
			// change both, since which one the label draws is decided inside Label.
			labelStylesection2.ForeColor = Color.DodgerBlue;
			labelsection2.Style = labelStylesection2;
			labelsection2.TabIndex = 6;
			labelsection2.TabStop = false;
			// The heading text must fit in the 68-pixel label, or it would run under the divider
			// that starts at x 72.
			labelsection2.Text = "Section Two";
			checkBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Description is set to null explicitly. The visible description text comes from the
			// separate label placed beneath the row.
			checkBox4.Description = null;
			// Rows in a section follow y = 24 + 40 × (row - 1). For checkBox4, the fourth row: 24
			// + 3 × 40 = 144.
			checkBox4.Location = new Point(12, 144);
			checkBox4.Name = "checkBox4";
			// 136 wide from x 12, the row ends at 148. The description label under it reaches 276,
			// so the clickable part of the row is narrower than its label.
			checkBox4.Size = new Size(136, 16);
			checkBoxStyle4.CheckStyle = checkSignStyle4;
			checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBoxStyle4.Theme = CheckBoxTheme.XP;
			checkBox4.Style = checkBoxStyle4;
			// Traced by TabIndex, section two's check boxes are visited at y 24 (9), 64 (10), 144
			// (14), 104 (15), then 184 (16): the fourth row comes before the third.
			checkBox4.TabIndex = 14;
			checkBox4.Text = "checkBox4";
			checkBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox2.Description = null;
			checkBox2.Location = new Point(12, 64);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(136, 16);
			checkBoxStyle2.CheckStyle = checkSignStyle2;
			checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			checkBoxStyle2.Theme = CheckBoxTheme.XP;
			checkBox2.Style = checkBoxStyle2;
			checkBox2.TabIndex = 10;
			checkBox2.Text = "checkBox2";
			checkBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox3.Description = null;
			checkBox3.Location = new Point(12, 104);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new Size(136, 16);
			checkBoxStyle3.CheckStyle = checkSignStyle3;
			checkBoxStyle3.LabelStyle = checkBoxLabelStyle3;
			checkBoxStyle3.Theme = CheckBoxTheme.XP;
			checkBox3.Style = checkBoxStyle3;
			checkBox3.TabIndex = 15;
			checkBox3.Text = "checkBox3";
			checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox1.Description = null;
			checkBox1.Location = new Point(12, 24);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(136, 16);
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			checkBoxStyle1.Theme = CheckBoxTheme.XP;
			checkBox1.Style = checkBoxStyle1;
			checkBox1.TabIndex = 9;
			checkBox1.Text = "checkBox1";
			// The labels are 244 wide from x 32, so they end at 276, inside the 288-wide section
			// and aligned with the right edge of the option rows.
			labelsection1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelsection1.BackColor = Color.Transparent;
			labelsection1.ForeColor = Color.Black;
			// y 40 = 24 + 16: the label starts exactly where checkBox1's 16-high row ends, with no
			// gap.
			labelsection1.Location = new Point(32, 40);
			// The variable is labelsection1, but the control is named "labelCheckBox1" here,
			// matching its description text rather than the variable.
			labelsection1.Name = "labelCheckBox1";
			labelsection1.Size = new Size(244, 16);
			labelStylesection1.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelsection1.Style = labelStylesection1;
			// Description labels in section two take TabIndex 32 to 36 in top-to-bottom order.
			// With TabStop false they are not Tab targets.
			labelsection1.TabIndex = 32;
			labelsection1.TabStop = false;
			labelsection1.Text = "This is description text for checkBox1.";
			labelcheckBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelcheckBox2.BackColor = Color.Transparent;
			labelcheckBox2.ForeColor = Color.Black;
			// 80 = 64 + 16, directly below checkBox2. Every description label follows this offset
			// of its row's y plus 16.
			labelcheckBox2.Location = new Point(32, 80);
			labelcheckBox2.Name = "labelCheckBox2";
			labelcheckBox2.Size = new Size(244, 16);
			labelStylecheckBox2.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelcheckBox2.Style = labelStylecheckBox2;
			labelcheckBox2.TabIndex = 33;
			labelcheckBox2.TabStop = false;
			labelcheckBox2.Text = "This is description text for checkBox2.";
			labelcheckBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelcheckBox3.BackColor = Color.Transparent;
			labelcheckBox3.ForeColor = Color.Black;
			labelcheckBox3.Location = new Point(32, 120);
			labelcheckBox3.Name = "labelCheckBox3";
			labelcheckBox3.Size = new Size(244, 16);
			labelStylecheckBox3.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelcheckBox3.Style = labelStylecheckBox3;
			labelcheckBox3.TabIndex = 34;
			labelcheckBox3.TabStop = false;
			labelcheckBox3.Text = "This is description text for checkBox3.";
			labelcheckBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelcheckBox4.BackColor = Color.Transparent;
			labelcheckBox4.ForeColor = Color.Black;
			labelcheckBox4.Location = new Point(32, 160);
			labelcheckBox4.Name = "labelCheckBox4";
			labelcheckBox4.Size = new Size(244, 16);
			labelStylecheckBox4.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelcheckBox4.Style = labelStylecheckBox4;
			labelcheckBox4.TabIndex = 35;
			labelcheckBox4.TabStop = false;
			labelcheckBox4.Text = "This is description text for checkBox4.";
			labelcheckBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelcheckBox5.BackColor = Color.Transparent;
			labelcheckBox5.ForeColor = Color.Black;
			labelcheckBox5.Location = new Point(32, 200);
			labelcheckBox5.Name = "labelCheckBox5";
			labelcheckBox5.Size = new Size(244, 16);
			labelStylecheckBox5.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelcheckBox5.Style = labelStylecheckBox5;
			labelcheckBox5.TabIndex = 36;
			labelcheckBox5.TabStop = false;
			labelcheckBox5.Text = "This is description text for checkBox5.";
			checkBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox5.Description = null;
			// The fifth row: 24 + 4 × 40 = 184. Its label ends at 200 + 16 = 216, 8 pixels inside
			// the 224-high section.
			checkBox5.Location = new Point(12, 184);
			checkBox5.Name = "checkBox5";
			checkBox5.Size = new Size(136, 16);
			checkBoxStyle5.CheckStyle = checkSignStyle5;
			checkBoxStyle5.LabelStyle = checkBoxLabelStyle5;
			checkBoxStyle5.Theme = CheckBoxTheme.XP;
			checkBox5.Style = checkBoxStyle5;
			checkBox5.TabIndex = 16;
			checkBox5.Text = "checkBox5";
			// Section one's border, size and transparent style mirror section two's, so both
			// sections look the same apart from their contents.
			containerPanelsection1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The description labels are added before the divider, the heading and the option
			// buttons, the reverse of the order used in section two. Positions are explicit, so
			// this does not change placement.
			containerPanelsection1.Controls.Add(labelRadioButton5);
			containerPanelsection1.Controls.Add(labelRadioButton4);
			containerPanelsection1.Controls.Add(labelRadioButton3);
			containerPanelsection1.Controls.Add(labelRadioButton2);
			containerPanelsection1.Controls.Add(labelRadioButton1);
			containerPanelsection1.Controls.Add(dividersection1);
			containerPanelsection1.Controls.Add(labelsection12);
			containerPanelsection1.Controls.Add(radioButton5);
			containerPanelsection1.Controls.Add(radioButton4);
			containerPanelsection1.Controls.Add(radioButton3);
			containerPanelsection1.Controls.Add(radioButton2);
			containerPanelsection1.Controls.Add(radioButton1);
			// (4, 4) in the outer panel. Section one occupies y 4 to 228, which is why section two
			// starts at 236.
			containerPanelsection1.Location = new Point(4, 4);
			containerPanelsection1.Name = "containerPanelSection1";
			// Both sections are 288 x 224, which fits five 40-pixel rows after the 24-pixel
			// heading band: 24 + 5 × 40 = 224.
			containerPanelsection1.Size = new Size(288, 224);
			containerPanelStylesection1.BackColor = Color.Transparent;
			containerPanelsection1.Style = containerPanelStylesection1;
			// TabIndex 13 puts section one ahead of section two (14) among the outer panel's
			// children.
			containerPanelsection1.TabIndex = 13;
			labelRadioButton5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelRadioButton5.BackColor = Color.Transparent;
			labelRadioButton5.ForeColor = Color.Black;
			// Labels are paired with rows by position only: the label at y 200 belongs to the row
			// at y 184, which is 16 pixels higher.
			labelRadioButton5.Location = new Point(32, 200);
			labelRadioButton5.Name = "labelRadioButton5";
			labelRadioButton5.Size = new Size(244, 16);
			labelStylelabelRadioButton5.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelRadioButton5.Style = labelStylelabelRadioButton5;
			// Section one's description labels take TabIndex 27 (top) to 31 (bottom), which does
			// not overlap the 32 to 36 range used in section two.
			labelRadioButton5.TabIndex = 31;
			labelRadioButton5.TabStop = false;
			labelRadioButton5.Text = "This is description text for radioButton5.";
			labelRadioButton4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelRadioButton4.BackColor = Color.Transparent;
			labelRadioButton4.ForeColor = Color.Black;
			labelRadioButton4.Location = new Point(32, 160);
			labelRadioButton4.Name = "labelRadioButton4";
			labelRadioButton4.Size = new Size(244, 16);
			labelStylelabelRadioButton4.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelRadioButton4.Style = labelStylelabelRadioButton4;
			labelRadioButton4.TabIndex = 30;
			labelRadioButton4.TabStop = false;
			labelRadioButton4.Text = "This is description text for radioButton4.";
			labelRadioButton3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelRadioButton3.BackColor = Color.Transparent;
			labelRadioButton3.ForeColor = Color.Black;
			labelRadioButton3.Location = new Point(32, 120);
			labelRadioButton3.Name = "labelRadioButton3";
			labelRadioButton3.Size = new Size(244, 16);
			labelStylelabelRadioButton3.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelRadioButton3.Style = labelStylelabelRadioButton3;
			labelRadioButton3.TabIndex = 29;
			labelRadioButton3.TabStop = false;
			labelRadioButton3.Text = "This is description text for radioButton3.";
			labelRadioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelRadioButton2.BackColor = Color.Transparent;
			labelRadioButton2.ForeColor = Color.Black;
			labelRadioButton2.Location = new Point(32, 80);
			labelRadioButton2.Name = "labelRadioButton2";
			labelRadioButton2.Size = new Size(244, 16);
			labelStylelabelRadioButton2.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelRadioButton2.Style = labelStylelabelRadioButton2;
			labelRadioButton2.TabIndex = 28;
			labelRadioButton2.TabStop = false;
			labelRadioButton2.Text = "This is description text for radioButton2.";
			labelRadioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelRadioButton1.BackColor = Color.Transparent;
			labelRadioButton1.ForeColor = Color.Black;
			labelRadioButton1.Location = new Point(32, 40);
			labelRadioButton1.Name = "labelRadioButton1";
			labelRadioButton1.Size = new Size(244, 16);
			labelStylelabelRadioButton1.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelRadioButton1.Style = labelStylelabelRadioButton1;
			labelRadioButton1.TabIndex = 27;
			labelRadioButton1.TabStop = false;
			labelRadioButton1.Text = "This is description text for radioButton1.";
			dividersection1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Same place as the section-two divider, (72, 12), since each section has its own
			// coordinate space.
			dividersection1.Location = new Point(72, 12);
			dividersection1.Name = "dividerSection1";
			dividersection1.Size = new Size(208, 4);
			dividersection1.Style = dividerStylesection1;
			// Divider TabIndex 5 and heading TabIndex 4 are lower than every row in the section.
			// Both have TabStop false, so they do not take focus.
			dividersection1.TabIndex = 5;
			dividersection1.TabStop = false;
			labelsection12.BackColor = Color.Transparent;
			labelsection12.ForeColor = Color.DodgerBlue;
			labelsection12.Location = new Point(4, 4);
			// The requested base name was "labelSection1", as it was for the checkBox1 description
			// label. This Name is the fixed literal "labelSection1".
			labelsection12.Name = "labelSection1";
			labelsection12.Size = new Size(68, 16);
			labelStylesection11.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
			labelStylesection11.ForeColor = Color.DodgerBlue;
			labelsection12.Style = labelStylesection11;
			// Section one's heading uses TabIndex 4 while section two's uses 6. The values differ,
			// but they never compete, because the two headings have different parents.
			labelsection12.TabIndex = 4;
			labelsection12.TabStop = false;
			labelsection12.Text = "Section One";
			radioButton5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton5.Description = null;
			// The option buttons in this layout are 264 wide, against 136 for the check boxes in
			// section two, so their right edge (12 + 264 = 276) lines up with the description
			// labels.
			radioButton5.Location = new Point(12, 184);
			radioButton5.Name = "radioButton5";
			radioButton5.Size = new Size(264, 16);
			checkBoxStyle11.CheckStyle = checkSignStyle11;
			checkBoxStyle11.LabelStyle = checkBoxLabelStyle11;
			checkBoxStyle11.Theme = CheckBoxTheme.XP;
			radioButton5.Style = checkBoxStyle11;
			// The option buttons run from TabIndex 22 (top) to 26 (bottom), so Tab order inside
			// section one matches screen order.
			radioButton5.TabIndex = 26;
			radioButton5.Text = "radioButton5";
			radioButton4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton4.Description = null;
			radioButton4.Location = new Point(12, 144);
			radioButton4.Name = "radioButton4";
			radioButton4.Size = new Size(264, 16);
			checkBoxStyle10.CheckStyle = checkSignStyle10;
			checkBoxStyle10.LabelStyle = checkBoxLabelStyle10;
			checkBoxStyle10.Theme = CheckBoxTheme.XP;
			radioButton4.Style = checkBoxStyle10;
			radioButton4.TabIndex = 25;
			radioButton4.Text = "radioButton4";
			radioButton3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton3.Description = null;
			radioButton3.Location = new Point(12, 104);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new Size(264, 16);
			checkBoxStyle9.CheckStyle = checkSignStyle9;
			checkBoxStyle9.LabelStyle = checkBoxLabelStyle9;
			checkBoxStyle9.Theme = CheckBoxTheme.XP;
			radioButton3.Style = checkBoxStyle9;
			radioButton3.TabIndex = 24;
			radioButton3.Text = "radioButton3";
			radioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton2.Description = null;
			radioButton2.Location = new Point(12, 64);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new Size(264, 16);
			checkBoxStyle8.CheckStyle = checkSignStyle8;
			checkBoxStyle8.LabelStyle = checkBoxLabelStyle8;
			checkBoxStyle8.Theme = CheckBoxTheme.XP;
			radioButton2.Style = checkBoxStyle8;
			radioButton2.TabIndex = 23;
			radioButton2.Text = "radioButton2";
			radioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// This is the only option button in section one that starts checked.
			radioButton1.Checked = true;
			radioButton1.Description = null;
			// The top option row is at y 24, as in section two. The shared 40-pixel pitch keeps
			// the two sections' rows level with each other.
			radioButton1.Location = new Point(12, 24);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new Size(264, 16);
			checkBoxStyle7.CheckStyle = checkSignStyle7;
			checkBoxStyle7.LabelStyle = checkBoxLabelStyle7;
			checkBoxStyle7.Theme = CheckBoxTheme.XP;
			radioButton1.Style = checkBoxStyle7;
			// radioButton1 is both the checked option and the first Tab target in its section.
			radioButton1.TabIndex = 22;
			radioButton1.Text = "radioButton1";
			
			// The returned panel is the variable containerPanel11, the outermost of the three
			// panels built here.
			return containerPanel11;
		}

		/// <summary>
		/// Builds three stacked, transparent sections of check boxes inside a 216x308 bordered
		/// panel. Each section has a heading label at (0,0) and a divider on the same line.
		/// </summary>
		public static Control CreateOptions3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// The numbering here follows creation order, not nesting: containerPanelStyle1 to
			// containerPanelStyle3 go to the three sections, and containerPanelStyle4 goes to the
			// outer panel.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			// checkBoxStyle1 to checkBoxStyle5 go to checkBox5 down to checkBox1. Section two uses
			// styles 7, 8, 9 on checkBox8, checkBox7, checkBox6, and section three uses 10, 11, 12
			// on checkBox9, checkBox10, checkBox11.
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle2 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle3 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle3 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle3 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle4 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle4 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle4 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle5 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle5 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle5 = new CheckBoxLabelStyle();
			// Each section gets its own divider style and heading style, created right after that
			// section's check box styles.
			DividerStyle dividerStyle1 = new DividerStyle();
			LabelStyle labelStyle1 = new LabelStyle();
			// containerPanelStyle2 is set to Transparent and given to section two.
			ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
			CheckBoxStyle checkBoxStyle7 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle7 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle7 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle8 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle8 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle8 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle9 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle9 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle9 = new CheckBoxLabelStyle();
			DividerStyle dividerStyle2 = new DividerStyle();
			LabelStyle labelStyle2 = new LabelStyle();
			ContainerPanelStyle containerPanelStyle3 = new ContainerPanelStyle();
			CheckBoxStyle checkBoxStyle10 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle10 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle10 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle11 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle11 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle11 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle12 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle12 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle12 = new CheckBoxLabelStyle();
			DividerStyle dividerStyle3 = new DividerStyle();
			LabelStyle labelStyle3 = new LabelStyle();
			// containerPanelStyle4 is the outer panel's style and never gets a BackColor, unlike
			// the three section styles.
			ContainerPanelStyle containerPanelStyle4 = new ContainerPanelStyle();
			// The outer panel is created last, but it is still the one returned.
			ContainerPanel containerPanelSection1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection1", designerHost, referenceService));
			// Section one's check boxes are created from 5 down to 1. The same order is used when
			// they are added to the section.
			CheckBox checkBox5 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
			CheckBox checkBox4 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
			CheckBox checkBox3 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
			CheckBox checkBox2 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
			CheckBox checkBox1 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
			Divider dividerSection1 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService));
			Label labelSection1 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService));
			ContainerPanel containerPanelSection2 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection2", designerHost, referenceService));
			CheckBox checkBox8 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox8", designerHost, referenceService));
			CheckBox checkBox7 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox7", designerHost, referenceService));
			CheckBox checkBox6 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox6", designerHost, referenceService));
			Divider dividerSection2 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection2", designerHost, referenceService));
			Label labelSection2 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService));
			ContainerPanel containerPanelSection3 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelSection3", designerHost, referenceService));
			CheckBox checkBox9 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox9", designerHost, referenceService));
			CheckBox checkBox10 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox10", designerHost, referenceService));
			CheckBox checkBox11 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox11", designerHost, referenceService));
			Divider dividerSection3 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("dividerSection3", designerHost, referenceService));
			Label labelSection3 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection3", designerHost, referenceService));
			// The outer panel is requested with the base name "containerPanel1", the same literal
			// the other builders use, so GenerateNewName separates repeated templates.
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));

			// Each section draws all four borders, so the three stacked sections meet edge to edge
			// with visible frames.
			containerPanelSection1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			containerPanelSection1.Controls.Add(checkBox5);
			containerPanelSection1.Controls.Add(checkBox4);
			containerPanelSection1.Controls.Add(checkBox3);
			containerPanelSection1.Controls.Add(checkBox2);
			containerPanelSection1.Controls.Add(checkBox1);
			containerPanelSection1.Controls.Add(dividerSection1);
			containerPanelSection1.Controls.Add(labelSection1);
			// At (4, 4) and 124 high, section one ends at 128, which is exactly where section two
			// begins.
			containerPanelSection1.Location = new Point(4, 4);
			containerPanelSection1.Name = "containerPanelSection1";
			// 124 high fits five 20-pixel rows from y 24: the last row ends at 104 + 16 = 120,
			// leaving 4 pixels.
			containerPanelSection1.Size = new Size(208, 124);
			containerPanelStyle1.BackColor = Color.Transparent;
			containerPanelSection1.Style = containerPanelStyle1;
			// The sections take TabIndex 10, 11 and 12 from top to bottom, so Tab moves through
			// them in screen order.
			containerPanelSection1.TabIndex = 10;
			// Rows in every section follow y = 24 + 20 × (row - 1). checkBox5 is row five: 24 + 4
			// × 20 = 104.
			checkBox5.Location = new Point(12, 104);
			checkBox5.Name = "checkBox5";
			// 188 wide from x 12, the row ends at 200, leaving 8 pixels inside the 208-wide
			// section.
			checkBox5.Size = new Size(188, 16);
			// Unlike the other layouts, this one never sets Theme on its check box styles, so the
			// styles keep whatever the style classes default to.
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			checkBox5.Style = checkBoxStyle1;
			// Within section one, TabIndex runs 5 (checkBox1, top) to 9 (checkBox5, bottom).
			checkBox5.TabIndex = 9;
			checkBox5.Text = "checkBox5";
			checkBox4.Location = new Point(12, 84);
			checkBox4.Name = "checkBox4";
			checkBox4.Size = new Size(188, 16);
			checkBoxStyle2.CheckStyle = checkSignStyle2;
			checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			checkBox4.Style = checkBoxStyle2;
			checkBox4.TabIndex = 8;
			checkBox4.Text = "checkBox4";
			checkBox3.Location = new Point(12, 64);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new Size(188, 16);
			checkBoxStyle3.CheckStyle = checkSignStyle3;
			checkBoxStyle3.LabelStyle = checkBoxLabelStyle3;
			checkBox3.Style = checkBoxStyle3;
			checkBox3.TabIndex = 7;
			checkBox3.Text = "checkBox3";
			checkBox2.Location = new Point(12, 44);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(188, 16);
			checkBoxStyle4.CheckStyle = checkSignStyle4;
			checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBox2.Style = checkBoxStyle4;
			checkBox2.TabIndex = 6;
			checkBox2.Text = "checkBox2";
			checkBox1.Location = new Point(12, 24);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(188, 16);
			checkBoxStyle5.CheckStyle = checkSignStyle5;
			checkBoxStyle5.LabelStyle = checkBoxLabelStyle5;
			checkBox1.Style = checkBoxStyle5;
			checkBox1.TabIndex = 5;
			checkBox1.Text = "checkBox1";
			// The divider sits at y 8, halfway down the 16-high heading. Starting at x 72 with
			// width 128, it ends at 200, matching the right edge of the 188-wide rows (12 + 188).
			dividerSection1.Location = new Point(72, 8);
			dividerSection1.Name = "dividerSection1";
			dividerSection1.Size = new Size(128, 4);
			dividerSection1.Style = dividerStyle1;
			// Divider and heading take TabIndex 3 and 2 in every section. Both have TabStop false.
			dividerSection1.TabIndex = 3;
			dividerSection1.TabStop = false;
			labelSection1.BackColor = Color.Transparent;
			labelSection1.ForeColor = Color.DodgerBlue;
			// The heading sits at the section's corner, (0, 0), not at (4, 4) as in
			// CreateOptions2Controls, so it overlaps the section's top and left borders.
			labelSection1.Location = new Point(0, 0);
			labelSection1.Name = "labelSection1";
			// 68 wide: the divider starting at x 72 leaves a 4-pixel gap after the heading.
			labelSection1.Size = new Size(68, 16);
			labelStyle1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle1.ForeColor = Color.DodgerBlue;
			labelSection1.Style = labelStyle1;
			labelSection1.TabIndex = 2;
			labelSection1.TabStop = false;
			labelSection1.Text = "Section One";
			// Section two uses the same pattern with three rows instead of five.
			containerPanelSection2.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			containerPanelSection2.Controls.Add(checkBox8);
			containerPanelSection2.Controls.Add(checkBox7);
			containerPanelSection2.Controls.Add(checkBox6);
			containerPanelSection2.Controls.Add(dividerSection2);
			containerPanelSection2.Controls.Add(labelSection2);
			// 128 = 4 + 124, so section two touches the bottom of section one with no gap.
			containerPanelSection2.Location = new Point(4, 128);
			containerPanelSection2.Name = "containerPanelSection2";
			// 84 high fits three rows: the last starts at 64 and ends at 80, leaving 4 pixels.
			containerPanelSection2.Size = new Size(208, 84);
			containerPanelStyle2.BackColor = Color.Transparent;
			containerPanelSection2.Style = containerPanelStyle2;
			containerPanelSection2.TabIndex = 11;
			checkBox8.Location = new Point(12, 64);
			checkBox8.Name = "checkBox8";
			checkBox8.Size = new Size(188, 16);
			checkBoxStyle7.CheckStyle = checkSignStyle7;
			checkBoxStyle7.LabelStyle = checkBoxLabelStyle7;
			checkBox8.Style = checkBoxStyle7;
			// TabIndex 5, 6, 7 go to checkBox6, checkBox7 and checkBox8 at y 24, 44 and 64,
			// matching screen order.
			checkBox8.TabIndex = 7;
			checkBox8.Text = "checkBox8";
			checkBox7.Location = new Point(12, 44);
			checkBox7.Name = "checkBox7";
			checkBox7.Size = new Size(188, 16);
			checkBoxStyle8.CheckStyle = checkSignStyle8;
			checkBoxStyle8.LabelStyle = checkBoxLabelStyle8;
			checkBox7.Style = checkBoxStyle8;
			checkBox7.TabIndex = 6;
			checkBox7.Text = "checkBox7";
			checkBox6.Location = new Point(12, 24);
			checkBox6.Name = "checkBox6";
			checkBox6.Size = new Size(188, 16);
			checkBoxStyle9.CheckStyle = checkSignStyle9;
			checkBoxStyle9.LabelStyle = checkBoxLabelStyle9;
			checkBox6.Style = checkBoxStyle9;
			checkBox6.TabIndex = 5;
			checkBox6.Text = "checkBox6";
			// Section two's divider repeats section one's geometry: starting at 72 and 128 wide,
			// it ends at 200.
			dividerSection2.Location = new Point(72, 8);
			dividerSection2.Name = "dividerSection2";
			dividerSection2.Size = new Size(128, 4);
			dividerSection2.Style = dividerStyle2;
			dividerSection2.TabIndex = 3;
			dividerSection2.TabStop = false;
			labelSection2.BackColor = Color.Transparent;
			labelSection2.ForeColor = Color.DodgerBlue;
			labelSection2.Location = new Point(0, 0);
			labelSection2.Name = "labelSection2";
			labelSection2.Size = new Size(68, 16);
			labelStyle2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle2.ForeColor = Color.DodgerBlue;
			labelSection2.Style = labelStyle2;
			labelSection2.TabIndex = 2;
			labelSection2.TabStop = false;
			labelSection2.Text = "Section Two";
			containerPanelSection3.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// These three are added in the reverse of their vertical order. Tab order comes from
			// TabIndex (5, 6, 7 top to bottom), not from the order they are added.
			containerPanelSection3.Controls.Add(checkBox11);
			containerPanelSection3.Controls.Add(checkBox10);
			containerPanelSection3.Controls.Add(checkBox9);
			containerPanelSection3.Controls.Add(dividerSection3);
			containerPanelSection3.Controls.Add(labelSection3);
			// 212 = 128 + 84, directly under section two. Section three ends at 212 + 84 = 296.
			containerPanelSection3.Location = new Point(4, 212);
			containerPanelSection3.Name = "containerPanelSection3";
			containerPanelSection3.Size = new Size(208, 84);
			containerPanelStyle3.BackColor = Color.Transparent;
			containerPanelSection3.Style = containerPanelStyle3;
			// Section three has TabIndex 12, the highest of the three, so it is visited last.
			containerPanelSection3.TabIndex = 12;
			// Section three's rows are configured from top to bottom: checkBox9 at 24, checkBox10
			// at 44, checkBox11 at 64.
			checkBox9.Location = new Point(12, 24);
			checkBox9.Name = "checkBox9";
			checkBox9.Size = new Size(188, 16);
			checkBoxStyle10.CheckStyle = checkSignStyle10;
			checkBoxStyle10.LabelStyle = checkBoxLabelStyle10;
			checkBox9.Style = checkBoxStyle10;
			checkBox9.TabIndex = 5;
			checkBox9.Text = "checkBox9";
			checkBox10.Location = new Point(12, 44);
			checkBox10.Name = "checkBox10";
			checkBox10.Size = new Size(188, 16);
			checkBoxStyle11.CheckStyle = checkSignStyle11;
			checkBoxStyle11.LabelStyle = checkBoxLabelStyle11;
			checkBox10.Style = checkBoxStyle11;
			checkBox10.TabIndex = 6;
			checkBox10.Text = "checkBox10";
			checkBox11.Location = new Point(12, 64);
			checkBox11.Name = "checkBox11";
			checkBox11.Size = new Size(188, 16);
			checkBoxStyle12.CheckStyle = checkSignStyle12;
			checkBoxStyle12.LabelStyle = checkBoxLabelStyle12;
			checkBox11.Style = checkBoxStyle12;
			checkBox11.TabIndex = 7;
			checkBox11.Text = "checkBox11";
			// The heading "Section Three" is 80 wide, not 68, so this divider starts at 80 and is
			// shortened to 120 to keep its right end at 200.
			dividerSection3.Location = new Point(80, 8);
			dividerSection3.Name = "dividerSection3";
			dividerSection3.Size = new Size(120, 4);
			dividerSection3.Style = dividerStyle3;
			dividerSection3.TabIndex = 3;
			dividerSection3.TabStop = false;
			labelSection3.BackColor = Color.Transparent;
			labelSection3.ForeColor = Color.DodgerBlue;
			labelSection3.Location = new Point(0, 0);
			labelSection3.Name = "labelSection3";
			labelSection3.Size = new Size(80, 16);
			labelStyle3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle3.ForeColor = Color.DodgerBlue;
			labelSection3.Style = labelStyle3;
			labelSection3.TabIndex = 2;
			labelSection3.TabStop = false;
			labelSection3.Text = "Section Three";
			// The outer panel is configured only after all three sections are complete, then the
			// sections are added to it.
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Section three is added before section two. Their positions are explicit, so the
			// order of addition does not change where they appear.
			containerPanel1.Controls.Add(containerPanelSection1);
			containerPanel1.Controls.Add(containerPanelSection3);
			containerPanel1.Controls.Add(containerPanelSection2);
			// The outer panel sits at (12, 8) in its future parent.
			containerPanel1.Location = new Point(12, 8);
			containerPanel1.Name = "containerPanel1";
			// 216 wide leaves 4 pixels on each side of the 208-wide sections. 308 high leaves 12
			// pixels below section three, which ends at 296.
			containerPanel1.Size = new Size(216, 308);
			containerPanel1.Style = containerPanelStyle4;
			// TabIndex 13 is stored on the returned panel. Its effect depends on the siblings it
			// gets once the caller parents it.
			containerPanel1.TabIndex = 13;
			// Anchors are assigned after all parenting and sizing is done. Each anchored item
			// stretches horizontally with its section, and the sections stretch with the outer
			// panel.
			checkBox9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			containerPanelSection1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			containerPanelSection3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			dividerSection3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			containerPanelSection2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			dividerSection2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			dividerSection1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// This list anchors every check box, divider and section panel. It leaves out the
			// three heading labels, which keep whatever Anchor they default to.
			checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			
			// The returned panel is containerPanel1, the last component created in this method.
			return containerPanel1;
		}

		/// <summary>
		/// Builds a content-filter sample: a heading with a divider, a prompt, four restriction
		/// levels and a panel of six category check boxes. That panel is tied to the "Custom"
		/// level.
		/// </summary>
		public static Control CreateOptionsPanel1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// containerPanelStyle1 goes to the outer panel and containerPanelStyle2 to the check
			// box panel. Neither gets a BackColor here.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
			// labelStyle1 styles the gray prompt inside the check box panel (label3), labelStyle2
			// the gray prompt above the levels (label2), and labelStyle3 the blue heading
			// (label1).
			LabelStyle labelStyle1 = new LabelStyle();
			// checkBoxStyle1 to checkBoxStyle6 go to checkBox6 down to checkBox1, and
			// checkBoxStyle7 to checkBoxStyle10 to radioButton4 down to radioButton1. None of them
			// has Theme set.
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle2 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle3 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle3 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle3 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle4 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle4 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle4 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle5 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle5 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle5 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle6 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle6 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle6 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle7 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle7 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle7 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle8 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle8 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle8 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle9 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle9 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle9 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle10 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle10 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle10 = new CheckBoxLabelStyle();
			LabelStyle labelStyle2 = new LabelStyle();
			// The divider gets its own DividerStyle, with no properties set on it.
			DividerStyle dividerStyle1 = new DividerStyle();
			LabelStyle labelStyle3 = new LabelStyle();
			// The outer panel is created first here and keeps the base name "containerPanel1",
			// which the other builders also use.
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			// This panel is the target of radioButton4's EnableControl. Renaming or replacing it
			// means updating that link.
			ContainerPanel containerPanelCheckboxes = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelCheckboxes", designerHost, referenceService));
			Label label3 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label3", designerHost, referenceService));
			CheckBox checkBox6 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox6", designerHost, referenceService));
			CheckBox checkBox5 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
			CheckBox checkBox4 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
			CheckBox checkBox3 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
			CheckBox checkBox2 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
			CheckBox checkBox1 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
			RadioButton radioButton4 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton4", designerHost, referenceService));
			RadioButton radioButton3 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton3", designerHost, referenceService));
			RadioButton radioButton2 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
			RadioButton radioButton1 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));
			Label label2 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService));
			Divider divider1 = (Divider)designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService));
			// The heading label is created last, although it sits at the top. Creation order only
			// affects the sequence in which GenerateNewName is called.
			Label label1 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService));

			// The outer panel frames the heading, the levels and the nested check box panel, which
			// draws its own frame as well.
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The check box panel and the option buttons share containerPanel1 as their parent.
			// The check boxes themselves live one level down, in containerPanelCheckboxes.
			containerPanel1.Controls.Add(containerPanelCheckboxes);
			containerPanel1.Controls.Add(radioButton4);
			containerPanel1.Controls.Add(radioButton3);
			containerPanel1.Controls.Add(radioButton2);
			containerPanel1.Controls.Add(radioButton1);
			containerPanel1.Controls.Add(label2);
			containerPanel1.Controls.Add(divider1);
			containerPanel1.Controls.Add(label1);
			// (12, 16) in the future parent, slightly lower than the 12 used for x.
			containerPanel1.Location = new Point(12, 16);
			containerPanel1.Name = "containerPanel1";
			// 236 high leaves 4 pixels under the check box panel, which ends at 136 + 96 = 232.
			// 380 wide leaves 32 to the right of that panel, which ends at 348.
			containerPanel1.Size = new Size(380, 236);
			containerPanel1.Style = containerPanelStyle1;
			// Among the outer panel's children, TabIndex runs heading 0, divider 1, prompt 2,
			// levels 3, 4, 5, 7, then the check box panel 8.
			containerPanel1.TabIndex = 1;
			// The check box panel has a full border, so the group tied to "Custom" is visibly
			// framed.
			containerPanelCheckboxes.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The prompt label is the check box panel's first child and sits at its top-left,
			// above both columns.
			containerPanelCheckboxes.Controls.Add(label3);
			containerPanelCheckboxes.Controls.Add(checkBox6);
			containerPanelCheckboxes.Controls.Add(checkBox5);
			containerPanelCheckboxes.Controls.Add(checkBox4);
			containerPanelCheckboxes.Controls.Add(checkBox3);
			containerPanelCheckboxes.Controls.Add(checkBox2);
			containerPanelCheckboxes.Controls.Add(checkBox1);
			// The y of 136 puts the panel just under the "Custom" row, which ends at 112 + 16 =
			// 128, plus an 8-pixel gap. The x of 20 indents it under the option labels.
			containerPanelCheckboxes.Location = new Point(20, 136);
			containerPanelCheckboxes.Name = "containerPanelCheckboxes";
			// 96 high leaves 12 pixels below the last row, which ends at 68 + 16 = 84.
			containerPanelCheckboxes.Size = new Size(328, 96);
			containerPanelCheckboxes.Style = containerPanelStyle2;
			// TabIndex 8 is one above "Custom" (7), so Tab goes from the "Custom" option straight
			// into the check boxes.
			containerPanelCheckboxes.TabIndex = 8;
			// Gray text on a transparent background, colour set on both the label and its style,
			// as for label2.
			label3.BackColor = Color.Transparent;
			label3.ForeColor = Color.Gray;
			label3.Location = new Point(4, 4);
			label3.Name = "label3";
			// 308 wide from x 4, the prompt ends at 312, inside the 328-wide panel.
			label3.Size = new Size(308, 16);
			labelStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle1.ForeColor = Color.Gray;
			label3.Style = labelStyle1;
			// TabIndex 7 here is inside the check box panel. With TabStop false it is not a Tab
			// target.
			label3.TabIndex = 7;
			label3.TabStop = false;
			label3.Text = "Check the content you want to block:";
			// Every check box and option button in this layout sets Description to null
			// explicitly.
			checkBox6.Description = null;
			// The check boxes form two columns of three: x 12 and x 172, each 144 wide, with rows
			// at y 28, 48 and 68. The right column ends at 316, inside the 328-wide panel.
			checkBox6.Location = new Point(172, 68);
			checkBox6.Name = "checkBox6";
			checkBox6.Size = new Size(144, 16);
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			checkBox6.Style = checkBoxStyle1;
			// Tab order inside the panel runs down the left column, then down the right: checkBox1
			// 0, checkBox2 1, checkBox3 2, then checkBox4 3, checkBox5 4, checkBox6 5.
			checkBox6.TabIndex = 5;
			// The six categories are fixed texts. Only Text differs between the rows; size and
			// style wiring are the same.
			checkBox6.Text = "Weapons";
			checkBox5.Description = null;
			checkBox5.Location = new Point(172, 48);
			checkBox5.Name = "checkBox5";
			checkBox5.Size = new Size(144, 16);
			checkBoxStyle2.CheckStyle = checkSignStyle2;
			checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			checkBox5.Style = checkBoxStyle2;
			checkBox5.TabIndex = 4;
			checkBox5.Text = "Tobacco";
			checkBox4.Description = null;
			checkBox4.Location = new Point(172, 28);
			checkBox4.Name = "checkBox4";
			checkBox4.Size = new Size(144, 16);
			checkBoxStyle3.CheckStyle = checkSignStyle3;
			checkBoxStyle3.LabelStyle = checkBoxLabelStyle3;
			checkBox4.Style = checkBoxStyle3;
			checkBox4.TabIndex = 3;
			checkBox4.Text = "Pornography";
			checkBox3.Description = null;
			checkBox3.Location = new Point(12, 68);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new Size(144, 16);
			checkBoxStyle4.CheckStyle = checkSignStyle4;
			checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBox3.Style = checkBoxStyle4;
			checkBox3.TabIndex = 2;
			checkBox3.Text = "Gambling";
			checkBox2.Description = null;
			checkBox2.Location = new Point(12, 48);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(144, 16);
			checkBoxStyle5.CheckStyle = checkSignStyle5;
			checkBoxStyle5.LabelStyle = checkBoxLabelStyle5;
			checkBox2.Style = checkBoxStyle5;
			checkBox2.TabIndex = 1;
			checkBox2.Text = "Drugs";
			checkBox1.Description = null;
			checkBox1.Location = new Point(12, 28);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(144, 16);
			checkBoxStyle6.CheckStyle = checkSignStyle6;
			checkBoxStyle6.LabelStyle = checkBoxLabelStyle6;
			checkBox1.Style = checkBoxStyle6;
			checkBox1.TabIndex = 0;
			// checkBox1, at the top of the left column, has TabIndex 0, the first stop inside the
			// panel.
			checkBox1.Text = "Alcohol";
			
			// The level rows are anchored left and right, so they widen with the outer panel like
			// the prompt and the divider.
			radioButton4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton4.Description = null;
			// EnableControl links the check box panel to the "Custom" option. It is the only
			// option here with an EnableControl set.
			radioButton4.EnableControl = containerPanelCheckboxes;
			// Levels sit at y 52, 72, 92 and 112, 20 apart. x 32 indents them 16 pixels past the
			// prompt at x 16.
			radioButton4.Location = new Point(32, 112);
			radioButton4.Name = "radioButton4";
			// 332 wide from x 32, the rows end at 364, 16 pixels inside the 380-wide outer panel.
			radioButton4.Size = new Size(332, 16);
			checkBoxStyle7.CheckStyle = checkSignStyle7;
			checkBoxStyle7.LabelStyle = checkBoxLabelStyle7;
			radioButton4.Style = checkBoxStyle7;
			// "Custom" has TabIndex 7, the last level. The check box panel it controls comes right
			// after it at 8.
			radioButton4.TabIndex = 7;
			radioButton4.Text = "Custom";
			
			radioButton3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton3.Description = null;
			// "Low Restriction" is the third level, at y 92 = 52 + 2 × 20.
			radioButton3.Location = new Point(32, 92);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new Size(332, 16);
			checkBoxStyle8.CheckStyle = checkSignStyle8;
			checkBoxStyle8.LabelStyle = checkBoxLabelStyle8;
			radioButton3.Style = checkBoxStyle8;
			// The tab indexes run 3, 4, 5, 7 from top to bottom. Index 6 is not used among these
			// siblings.
			radioButton3.TabIndex = 5;
			radioButton3.Text = "Low Restriction";
			
			radioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton2.Description = null;
			radioButton2.Location = new Point(32, 72);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new Size(332, 16);
			checkBoxStyle9.CheckStyle = checkSignStyle9;
			checkBoxStyle9.LabelStyle = checkBoxLabelStyle9;
			radioButton2.Style = checkBoxStyle9;
			radioButton2.TabIndex = 4;
			radioButton2.Text = "Medium Restriction";
			
			radioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// "High restriction" is the only level set to Checked, so the template opens with that
			// level selected.
			radioButton1.Checked = true;
			radioButton1.Description = null;
			// The first level starts at y 52, 8 pixels below the prompt, which ends at 28 + 16 =
			// 44.
			radioButton1.Location = new Point(32, 52);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new Size(332, 16);
			checkBoxStyle10.CheckStyle = checkSignStyle10;
			checkBoxStyle10.LabelStyle = checkBoxLabelStyle10;
			radioButton1.Style = checkBoxStyle10;
			radioButton1.TabIndex = 3;
			radioButton1.Text = "High restriction - Kids websites only";
			// The prompt is anchored left and right, so its 352-pixel width follows the outer
			// panel's width.
			label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			label2.BackColor = Color.Transparent;
			label2.ForeColor = Color.Gray;
			// y 28 places the prompt 8 pixels below the heading, which ends at 4 + 16 = 20.
			label2.Location = new Point(16, 28);
			label2.Name = "label2";
			// From x 16 with width 352, the prompt ends at 368, 12 pixels inside the panel.
			label2.Size = new Size(352, 16);
			labelStyle2.Font = new Font("Microsoft Sans Serif", 8.25f);
			labelStyle2.ForeColor = Color.Gray;
			label2.Style = labelStyle2;
			// TabIndex 2 sits between the divider (1) and the first level (3). With TabStop false,
			// Tab skips it.
			label2.TabIndex = 2;
			label2.TabStop = false;
			label2.Text = "Choose web restriction level:";
			divider1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Starting the divider at x 108 clears the 96-wide heading that begins at x 4, since 4
			// + 96 = 100.
			divider1.Location = new Point(108, 12);
			divider1.Name = "divider1";
			// 264 wide from x 108, the divider ends at 372, 8 pixels inside the 380-wide panel.
			divider1.Size = new Size(264, 4);
			divider1.Style = dividerStyle1;
			divider1.TabIndex = 1;
			divider1.TabStop = false;
			// The heading is DodgerBlue, like the section headings in the other layouts.
			label1.BackColor = Color.Transparent;
			label1.ForeColor = Color.DodgerBlue;
			label1.Location = new Point(4, 4);
			label1.Name = "label1";
			label1.Size = new Size(96, 16);
			labelStyle3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
			labelStyle3.ForeColor = Color.DodgerBlue;
			label1.Style = labelStyle3;
			// TabIndex 0 is the lowest in the outer panel, but TabStop false keeps the heading out
			// of Tab order.
			label1.TabIndex = 0;
			label1.TabStop = false;
			label1.Text = "Filter web content";
			
			// The caller receives containerPanel1 with the heading, levels and check box panel
			// already nested inside it.
			return containerPanel1;
		}

		/// <summary>
		/// Builds a "General Settings" page: a docked header, five check boxes, and a drop-down row
		/// enabled by checkBox5. Below them is a group box of two option buttons, the second of
		/// which enables a panel with two labelled drop-downs.
		/// </summary>
		public static Control CreateOptionsPanel2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// labelStyle1 to labelStyle3 go to label1 to label3 in matching order. Each label gets
			// its own style object.
			LabelStyle labelStyle1 = new LabelStyle();
			LabelStyle labelStyle2 = new LabelStyle();
			LabelStyle labelStyle3 = new LabelStyle();
			// containerPanelStyle1 is the outer panel's style. containerPanelStyle2 goes to the
			// panel under radioButton2 and containerPanelStyle3 to the panel under checkBox5.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			// This group box style gets a font and a header style but no BorderColor, unlike the
			// group boxes in CreateOptions1Controls and CreateOptionsPanel3Controls.
			GroupBoxStyle groupBoxStyle1 = new GroupBoxStyle();
			GroupBoxHeaderStyle groupBoxHeaderStyle1 = new GroupBoxHeaderStyle();
			ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
			// Marks are plain objects created with new, not by the host. Mark1 and Mark2 become
			// comboBox4's left and right marks, Mark3 and Mark4 comboBox2's, and Mark5 and Mark6
			// comboBox1's. Each has its own MarkStyle.
			Mark Mark1 = new Mark();
			MarkStyle MarkStyle1 = new MarkStyle();
			Mark Mark2 = new Mark();
			MarkStyle MarkStyle2 = new MarkStyle();
			// StickyLabel1 pairs comboBox4 with label3, StickyLabel2 pairs comboBox2 with label2,
			// and StickyLabel3 pairs comboBox1 with label1.
			StickyLabel StickyLabel1 = new StickyLabel();
			// Each drop-down's style is built from the inside out: a list item style set as
			// ItemStyle on a list style, which is set as ListStyle on the ComboBoxStyle that the
			// drop-down finally receives.
			ComboBoxStyle comboBoxStyle1 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList1 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem1 = new ComboBoxStyleListItem();
			Mark Mark3 = new Mark();
			MarkStyle MarkStyle3 = new MarkStyle();
			Mark Mark4 = new Mark();
			MarkStyle MarkStyle4 = new MarkStyle();
			StickyLabel StickyLabel2 = new StickyLabel();
			ComboBoxStyle comboBoxStyle2 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList2 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem2 = new ComboBoxStyleListItem();
			// checkBoxStyle1 goes to radioButton2 and checkBoxStyle2 to radioButton1. The next
			// ones go, in creation order, to checkBox5, checkBox4, checkBox3, checkBox2 and
			// checkBox1.
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle2 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new CheckBoxLabelStyle();
			ContainerPanelStyle containerPanelStyle3 = new ContainerPanelStyle();
			Mark Mark5 = new Mark();
			MarkStyle MarkStyle5 = new MarkStyle();
			Mark Mark6 = new Mark();
			MarkStyle MarkStyle6 = new MarkStyle();
			StickyLabel StickyLabel3 = new StickyLabel();
			ComboBoxStyle comboBoxStyle3 = new ComboBoxStyle();
			ComboBoxStyleList comboBoxStyleList3 = new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxStyleListItem3 = new ComboBoxStyleListItem();
			CheckBoxStyle checkBoxStyle3 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle3 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle3 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyleCheckBox5 = new CheckBoxStyle();
			CheckSignStyle checkSignStyleCheckBox5 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyleCheckBox5 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle4 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle4 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle4 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle5 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle5 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle5 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle6 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle6 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle6 = new CheckBoxLabelStyle();
			// The header style holds four separate border styles, one per side, created here and
			// assigned by side near the end of the method.
			HeaderStyle HeaderStyle1 = new HeaderStyle();
			HeaderBorderStyle headerBorderStyle1 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle2 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle3 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle4 = new HeaderBorderStyle();
			// The rows are created before the panels that hold them. The outer panel is created
			// last, unlike in CreateOptionsPanel1Controls.
			CheckBox checkBox5 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox5", designerHost, referenceService));
			CheckBox checkBox4 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
			CheckBox checkBox3 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
			CheckBox checkBox2 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
			CheckBox checkBox1 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
			RadioButton radioButton2 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton2", designerHost, referenceService));
			RadioButton radioButton1 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("radioButton1", designerHost, referenceService));
			// The panel tied to radioButton2 is created before the panel tied to checkBox5. Both
			// are targets of EnableControl later.
			ContainerPanel containerPanelRadioButton2 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelRadioButton2", designerHost, referenceService));
			ContainerPanel containerPanelCheckBox5 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelCheckBox5", designerHost, referenceService));
			ComboBox comboBox4 = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox4", designerHost, referenceService));
			ComboBox comboBox2 = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox2", designerHost, referenceService));
			ComboBox comboBox1 = (ComboBox)designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBox1", designerHost, referenceService));
			GroupBox groupBox1 = (GroupBox)designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("checkBox6", designerHost, referenceService));
			Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
			Label label3 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label3", designerHost, referenceService));
			Label label2 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService));
			Label label1 = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label1", designerHost, referenceService));
			// The outer panel again requests "containerPanel1", the base name shared with the
			// other builders.
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));

			// The three labels are configured before their panels exist. Each one is later both
			// added to a panel and named as a drop-down's StickyLabel.LabelControl.
			label1.BackColor = Color.Transparent;
			label1.ForeColor = Color.Black;
			// label1 goes into the checkBox5 panel. Its x plus the StickyLabel size of 110 gives 8
			// + 110 = 118, which is where comboBox1 starts.
			label1.Location = new Point(8, 0);
			label1.Name = "label1";
			// The labels are 20 high to match the 20-high drop-down rows, and MiddleLeft centres
			// the text vertically within that height.
			label1.Size = new Size(310, 20);
			labelStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
			label1.Style = labelStyle1;
			// label1 and label2 both have TabIndex 2, but they sit in different panels, so the
			// values do not compete.
			label1.TabIndex = 2;
			label1.TabStop = false;
			label1.Text = "Label for ComboBox";
			// MiddleLeft aligns each label's text to its left edge and to the vertical middle of
			// the 20-pixel row.
			label1.TextAlign = ContentAlignment.MiddleLeft;
			label2.BackColor = Color.Transparent;
			label2.ForeColor = Color.Black;
			// label2 starts at 35: 35 + 110 = 145, comboBox2's x. Its right edge, 35 + 214 = 249,
			// matches comboBox2's, 145 + 104 = 249.
			label2.Location = new Point(35, 0);
			label2.Name = "label2";
			label2.Size = new Size(214, 20);
			labelStyle2.Font = new Font("Microsoft Sans Serif", 8.25f);
			label2.Style = labelStyle2;
			label2.TabIndex = 2;
			label2.TabStop = false;
			label2.Text = "Label for ComboBox";
			label2.TextAlign = ContentAlignment.MiddleLeft;
			label3.BackColor = Color.Transparent;
			label3.ForeColor = Color.Black;
			// label3 is one pixel to the right of label2: 36 + 110 = 146 is comboBox4's x, and 36
			// + 214 = 250 matches comboBox4's right edge.
			label3.Location = new Point(36, 24);
			label3.Name = "label3";
			label3.Size = new Size(214, 20);
			labelStyle3.Font = new Font("Microsoft Sans Serif", 8.25f);
			label3.Style = labelStyle3;
			// TabIndex 5 on a label with TabStop false. It does not affect Tab order among the two
			// drop-downs.
			label3.TabIndex = 5;
			label3.TabStop = false;
			label3.Text = "Label for ComboBox";
			label3.TextAlign = ContentAlignment.MiddleLeft;
			// The outer panel draws all four borders, and the docked header sits inside them along
			// the top.
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// header1 is added last among the children and is docked at the top. Its 32-pixel
			// height is why the first check box starts at y 44.
			containerPanel1.Controls.Add(groupBox1);
			containerPanel1.Controls.Add(containerPanelCheckBox5);
			containerPanel1.Controls.Add(checkBox5);
			containerPanel1.Controls.Add(checkBox4);
			containerPanel1.Controls.Add(checkBox3);
			containerPanel1.Controls.Add(checkBox2);
			containerPanel1.Controls.Add(checkBox1);
			containerPanel1.Controls.Add(header1);
			// The outer panel sits at (12, 12) in its future parent.
			containerPanel1.Location = new Point(12, 12);
			containerPanel1.Name = "containerPanel1";
			// 352 high leaves 16 pixels under the group box, which ends at 200 + 136 = 336.
			containerPanel1.Size = new Size(348, 352);
			containerPanel1.Style = containerPanelStyle1;
			// TabIndex 0 is stored on the returned panel. Its effect depends on the siblings the
			// caller gives it.
			containerPanel1.TabIndex = 0;

			// Unlike the other children, this group box is anchored on all four sides, so it is
			// the one that grows vertically with containerPanel1.
			groupBox1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right);
			groupBox1.Controls.Add(containerPanelRadioButton2);
			groupBox1.Controls.Add(radioButton2);
			groupBox1.Controls.Add(radioButton1);
			// y 200 is 16 pixels below the checkBox5 panel, which ends at 164 + 20 = 184.
			groupBox1.Location = new Point(16, 200);
			groupBox1.Name = "groupBox1";
			// 316 wide from x 16, the box ends at 332, leaving 16 pixels inside the 348-wide
			// panel.
			groupBox1.Size = new Size(316, 136);
			// The group box font uses the two-argument constructor.
			groupBoxStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
			groupBoxHeaderStyle1.BackColor = Color.Transparent;
			groupBoxHeaderStyle1.BorderStyle = BorderStyle.None;
			groupBoxHeaderStyle1.FillStyle = FillStyle.None;
			groupBoxHeaderStyle1.ForeColor = Color.DodgerBlue;
			groupBoxStyle1.HeaderStyle = groupBoxHeaderStyle1;
			groupBox1.Style = groupBoxStyle1;
			// TabIndex 8 is the highest among the outer panel's children (header 1, check boxes 2
			// to 6, sub-panel 7), so the group box is visited last.
			groupBox1.TabIndex = 8;
			groupBox1.Text = "groupBox1";
			// The drop-down panel is anchored left and right inside the group box, so it widens
			// when the box does.
			containerPanelRadioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			containerPanelRadioButton2.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The drop-downs are added before the labels, and the drop-down on the lower row
			// first. Positions are explicit, so this order does not affect layout.
			containerPanelRadioButton2.Controls.Add(comboBox4);
			containerPanelRadioButton2.Controls.Add(comboBox2);
			containerPanelRadioButton2.Controls.Add(label3);
			containerPanelRadioButton2.Controls.Add(label2);
			// At x 24 this panel is indented under the option buttons. Its y of 76 is just below
			// radioButton2, which ends at 48 + 20 = 68.
			containerPanelRadioButton2.Location = new Point(24, 76);
			containerPanelRadioButton2.Name = "containerPanelRadioButton2";
			// 276 wide from x 24, the panel ends at 300, which is also the right edge of the
			// option rows (12 + 288).
			containerPanelRadioButton2.Size = new Size(276, 52);
			containerPanelStyle2.BackColor = Color.Transparent;
			containerPanelRadioButton2.Style = containerPanelStyle2;
			// TabIndex 8 inside the group box follows radioButton1 (1) and radioButton2 (2), so
			// Tab reaches the linked panel after both options.
			containerPanelRadioButton2.TabIndex = 8;
			comboBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBox4.Description = null;
			// Each Mark gets its style before it is assigned to the drop-down, so the drop-down
			// receives a Mark that already has its MarkStyle.
			Mark1.Style = MarkStyle1;
			comboBox4.LeftMark = Mark1;
			// The two drop-downs sit at y 0 and y 24 in a panel that is 52 high, giving two
			// 20-high rows with a 4-pixel gap.
			comboBox4.Location = new Point(146, 24);
			comboBox4.Name = "comboBox4";
			Mark2.Style = MarkStyle2;
			comboBox4.RightMark = Mark2;
			// 104 wide from x 146, the drop-down ends at 250, the same right edge as its label.
			comboBox4.Size = new Size(104, 20);
			// AutoSize is turned off, so the fixed Size of 110 is the width kept for the linked
			// label.
			StickyLabel1.AutoSize = false;
			StickyLabel1.LabelControl = label3;
			// The same 110 is used for all three drop-downs in this layout, which keeps their
			// label columns equal.
			StickyLabel1.Size = 110;
			comboBox4.StickyLabel = StickyLabel1;
			// The list item style must be set on the list style before the list style is set on
			// comboBoxStyle1, which is then given to comboBox4.
			comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
			comboBoxStyle1.ListStyle = comboBoxStyleList1;
			// All three drop-downs use Theme.Default.
			comboBoxStyle1.Theme = Theme.Default;
			comboBox4.Style = comboBoxStyle1;
			// Inside the drop-down panel, comboBox2 (1) comes before comboBox4 (4), so Tab goes
			// top row then bottom row. The labels, 2 and 5, are not Tab stops.
			comboBox4.TabIndex = 4;
			// Text is set to the empty string, so the drop-down starts with no selected text.
			comboBox4.Text = "";
			comboBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBox2.Description = null;
			Mark3.Style = MarkStyle3;
			comboBox2.LeftMark = Mark3;
			// x 145 is one pixel left of comboBox4's 146, matching the one-pixel shift between
			// label2 and label3.
			comboBox2.Location = new Point(145, 0);
			comboBox2.Name = "comboBox2";
			Mark4.Style = MarkStyle4;
			comboBox2.RightMark = Mark4;
			comboBox2.Size = new Size(104, 20);
			StickyLabel2.AutoSize = false;
			StickyLabel2.LabelControl = label2;
			StickyLabel2.Size = 110;
			comboBox2.StickyLabel = StickyLabel2;
			comboBoxStyleList2.ItemStyle = comboBoxStyleListItem2;
			comboBoxStyle2.ListStyle = comboBoxStyleList2;
			comboBoxStyle2.Theme = Theme.Default;
			comboBox2.Style = comboBoxStyle2;
			comboBox2.TabIndex = 1;
			comboBox2.Text = "";
			radioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButton2.Description = null;
			// Choosing radioButton2 is linked, through EnableControl, to the panel holding the two
			// drop-downs under it.
			radioButton2.EnableControl = containerPanelRadioButton2;
			// The option rows are 20 high here, at y 24 and 48, 24 apart.
			radioButton2.Location = new Point(12, 48);
			radioButton2.Name = "radioButton2";
			// 288 wide from x 12, the option ends at 300 inside the 316-wide group box.
			radioButton2.Size = new Size(288, 20);
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			radioButton2.Style = checkBoxStyle1;
			// radioButton2 has TabIndex 2, right after radioButton1's 1.
			radioButton2.TabIndex = 2;
			radioButton2.Text = "radioButton2";
			radioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// radioButton1 is the only option button checked, so the panel linked to radioButton2
			// starts with its option unselected.
			radioButton1.Checked = true;
			radioButton1.Description = null;
			// The first option is at y 24, clear of the group box caption.
			radioButton1.Location = new Point(12, 24);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new Size(288, 20);
			checkBoxStyle2.CheckStyle = checkSignStyle2;
			checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			radioButton1.Style = checkBoxStyle2;
			// TabIndex 1 makes the checked option the first Tab stop in the group box.
			radioButton1.TabIndex = 1;
			radioButton1.Text = "radioButton1";
			// The checkBox5 panel is anchored left and right, so it keeps its right margin when
			// the outer panel widens.
			containerPanelCheckBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			containerPanelCheckBox5.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			containerPanelCheckBox5.Controls.Add(comboBox1);
			containerPanelCheckBox5.Controls.Add(label1);
			// This panel sits at y 164, just under checkBox5, which ends at 140 + 16 = 156. It
			// holds a single 20-high row.
			containerPanelCheckBox5.Location = new Point(16, 164);
			containerPanelCheckBox5.Name = "containerPanelCheckBox5";
			// 324 wide from x 16, the panel ends at 340, 8 pixels inside the 348-wide outer panel.
			containerPanelCheckBox5.Size = new Size(324, 20);
			containerPanelStyle3.BackColor = Color.Transparent;
			containerPanelCheckBox5.Style = containerPanelStyle3;
			// TabIndex 7, right after checkBox5 (6), so Tab goes from the check box to the
			// drop-down it enables.
			containerPanelCheckBox5.TabIndex = 7;
			// comboBox1 is the only child of its panel that can take focus. label1 has TabStop
			// false.
			comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBox1.Description = null;
			Mark5.Style = MarkStyle5;
			comboBox1.LeftMark = Mark5;
			// The drop-down spans x 118 to 318, inside the 324-wide panel.
			comboBox1.Location = new Point(118, 0);
			comboBox1.Name = "comboBox1";
			Mark6.Style = MarkStyle6;
			comboBox1.RightMark = Mark6;
			// At 200 wide, comboBox1 is nearly twice the width of the two drop-downs in the group
			// box (104).
			comboBox1.Size = new Size(200, 20);
			StickyLabel3.AutoSize = false;
			StickyLabel3.LabelControl = label1;
			StickyLabel3.Size = 110;
			comboBox1.StickyLabel = StickyLabel3;
			comboBoxStyleList3.ItemStyle = comboBoxStyleListItem3;
			comboBoxStyle3.ListStyle = comboBoxStyleList3;
			comboBoxStyle3.Theme = Theme.Default;
			comboBox1.Style = comboBoxStyle3;
			// TabIndex 1 inside the checkBox5 panel.
			comboBox1.TabIndex = 1;
			comboBox1.Text = "";
			checkBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox5.Description = null;
			// checkBox5 is linked, through EnableControl, to the panel under it that holds
			// comboBox1 and its label.
			checkBox5.EnableControl = containerPanelCheckBox5;
			// Check box rows here are spaced 24 apart, at 44, 68, 92, 116 and 140, instead of the
			// usual 20.
			checkBox5.Location = new Point(12, 140);
			checkBox5.Name = "checkBox5";
			// 324 wide from x 12, each check box ends at 336, 12 pixels inside the 348-wide panel.
			checkBox5.Size = new Size(324, 16);
			checkBoxStyle3.CheckStyle = checkSignStyle3;
			checkBoxStyle3.LabelStyle = checkBoxLabelStyle3;
			checkBox5.Style = checkBoxStyle3;
			// The check boxes take TabIndex 2 to 6 from top to bottom, right after the header's 1.
			checkBox5.TabIndex = 6;
			checkBox5.Text = "checkBox5";
			checkBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox4.Description = null;
			checkBox4.Location = new Point(12, 116);
			checkBox4.Name = "checkBox4";
			checkBox4.Size = new Size(324, 16);
			// checkBox4 uses the style set whose names carry the suffix CheckBox5, while checkBox5
			// uses checkBoxStyle3. The names do not match the owners, so match styles by the
			// assignments, not by their names.
			checkBoxStyleCheckBox5.CheckStyle = checkSignStyleCheckBox5;
			checkBoxStyleCheckBox5.LabelStyle = checkBoxLabelStyleCheckBox5;
			checkBox4.Style = checkBoxStyleCheckBox5;
			checkBox4.TabIndex = 5;
			checkBox4.Text = "checkBox4";
			checkBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox3.Description = null;
			checkBox3.Location = new Point(12, 92);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new Size(324, 16);
			checkBoxStyle4.CheckStyle = checkSignStyle4;
			checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBox3.Style = checkBoxStyle4;
			checkBox3.TabIndex = 4;
			checkBox3.Text = "checkBox3";
			checkBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox2.Description = null;
			checkBox2.Location = new Point(12, 68);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(324, 16);
			checkBoxStyle5.CheckStyle = checkSignStyle5;
			checkBoxStyle5.LabelStyle = checkBoxLabelStyle5;
			checkBox2.Style = checkBoxStyle5;
			checkBox2.TabIndex = 3;
			checkBox2.Text = "checkBox2";
			checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox1.Description = null;
			checkBox1.Location = new Point(12, 44);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(324, 16);
			checkBoxStyle6.CheckStyle = checkSignStyle6;
			checkBoxStyle6.LabelStyle = checkBoxLabelStyle6;
			checkBox1.Style = checkBoxStyle6;
			checkBox1.TabIndex = 2;
			checkBox1.Text = "checkBox1";
			// The header control's BackColor is Transparent, while its style sets WhiteSmoke
			// below. Which one is drawn is decided inside Header.
			header1.BackColor = Color.Transparent;
			// Docking at the top makes the header span the panel width. The Size width of 348
			// equals the panel width.
			header1.Dock = DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = ContentAlignment.MiddleLeft;
			header1.Location = new Point(0, 0);
			header1.Name = "header1";
			header1.Size = new Size(348, 32);
			// WhiteSmoke is the style's background colour.
			HeaderStyle1.BackColor = Color.WhiteSmoke;
			// DimGray on the 3-pixel bottom border is the only border with a visible line.
			headerBorderStyle1.LineColor = Color.DimGray;
			// Only the bottom border has a non-zero width, 3. The other three borders are given
			// colours but a width of 0.
			headerBorderStyle1.Width = 3;
			HeaderStyle1.BorderBottom = headerBorderStyle1;
			// Color.FromArgb with three byte arguments builds a fully opaque colour from red,
			// green and blue. These colours are set on borders whose width is 0.
			headerBorderStyle2.FadeColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle2.LineColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle2.Width = 0;
			HeaderStyle1.BorderLeft = headerBorderStyle2;
			headerBorderStyle3.FadeColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle3.LineColor = Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBorderStyle3.Width = 0;
			HeaderStyle1.BorderRight = headerBorderStyle3;
			headerBorderStyle4.FadeColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle4.LineColor = Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBorderStyle4.Width = 0;
			HeaderStyle1.BorderTop = headerBorderStyle4;
			// The header style fades toward Silver, while its BackColor is WhiteSmoke.
			HeaderStyle1.FadeColor = Color.Silver;
			// The header font is 12.75-point bold Verdana with an explicit unit and character-set
			// byte.
			HeaderStyle1.Font = new Font("Verdana", 12.75f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
			HeaderStyle1.ForeColor = Color.Black;
			header1.Style = HeaderStyle1;
			// TabIndex 1 is below every check box's index, but a header is not expected to take
			// focus, so this mostly affects stored order.
			header1.TabIndex = 1;
			header1.Text = "General Settings";
			header1.TextAlign = ContentAlignment.MiddleLeft;
			
			// The caller receives containerPanel1, with the header, check boxes, two enabled
			// panels and the group box nested inside.
			return containerPanel1;
		}

		/// <summary>
		/// Builds a "General Settings" page with two group boxes under a docked header. The left
		/// box has check boxes that share one enabled sub-panel of options. The right box has
		/// option buttons, the third of which enables a text field with a browse button.
		/// </summary>
		public static Control CreateOptionsPanel3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// containerPanelStyle1 goes to the outer panel, containerPanelStyle2 to the sub-panel
			// of options, and containerPanelStyle3 to the text field panel.
			ContainerPanelStyle containerPanelStyle1 = new ContainerPanelStyle();
			GroupBoxStyle groupBoxStyle1 = new GroupBoxStyle();
			GroupBoxHeaderStyle groupBoxHeaderStyle1 = new GroupBoxHeaderStyle();
			// checkBoxStyle1 goes to checkBox4; 2, 3, 4 to Option 3, 2, 1; 5, 6, 7 to checkBox1,
			// 2, 3; 8 to checkBoxGroup; and 9, 10, 11 to RadioButton3, 2, 1.
			CheckBoxStyle checkBoxStyle1 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle1 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle1 = new CheckBoxLabelStyle();
			ContainerPanelStyle containerPanelStyle2 = new ContainerPanelStyle();
			CheckBoxStyle checkBoxStyle2 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle2 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle2 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle3 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle3 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle3 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle4 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle4 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle4 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle5 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle5 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle5 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle6 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle6 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle6 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle7 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle7 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle7 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle8 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle8 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle8 = new CheckBoxLabelStyle();
			GroupBoxStyle groupBoxStyle2 = new GroupBoxStyle();
			GroupBoxHeaderStyle groupBoxHeaderStyle2 = new GroupBoxHeaderStyle();
			ContainerPanelStyle containerPanelStyle3 = new ContainerPanelStyle();
			// Mark1 and Mark2 become the edit field's left and right marks. Each gets its own
			// MarkStyle before assignment.
			Mark Mark1 = new Mark();
			MarkStyle MarkStyle1 = new MarkStyle();
			Mark Mark2 = new Mark();
			MarkStyle MarkStyle2 = new MarkStyle();
			// StickyLabel1 is given to EditBox1 without LabelControl, AutoSize or Size being set,
			// so it keeps its default values.
			StickyLabel StickyLabel1 = new StickyLabel();
			// The edit field style sets only a font, and the button style is filled in where
			// Button1 is configured.
			EditBoxStyle editBoxStyle1 = new EditBoxStyle();
			ButtonStyle ButtonStyle1 = new ButtonStyle();
			CheckBoxStyle checkBoxStyle9 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle9 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle9 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle10 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle10 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle10 = new CheckBoxLabelStyle();
			CheckBoxStyle checkBoxStyle11 = new CheckBoxStyle();
			CheckSignStyle checkSignStyle11 = new CheckSignStyle();
			CheckBoxLabelStyle checkBoxLabelStyle11 = new CheckBoxLabelStyle();
			// The header style and its four side borders use the same values as in
			// CreateOptionsPanel2Controls.
			HeaderStyle HeaderStyle1 = new HeaderStyle();
			HeaderBorderStyle headerBorderStyle1 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle2 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle3 = new HeaderBorderStyle();
			HeaderBorderStyle headerBorderStyle4 = new HeaderBorderStyle();
			// The outer panel is created first here, before both group boxes and the header.
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			GroupBox groupBox1 = (GroupBox)designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox1", designerHost, referenceService));
			CheckBox checkBox4 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox4", designerHost, referenceService));
			// Only checkBoxGroup is linked to containerPanelCheckBoxes through EnableControl.
			ContainerPanel containerPanelCheckBoxes = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelCheckBoxes", designerHost, referenceService));
			CheckBox checkBoxOption3 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxOption3", designerHost, referenceService));
			CheckBox checkBoxOption2 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxOption2", designerHost, referenceService));
			CheckBox checkBoxOption1 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxOption1", designerHost, referenceService));
			CheckBox checkBox1 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox1", designerHost, referenceService));
			CheckBox checkBox2 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox2", designerHost, referenceService));
			CheckBox checkBox3 = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBox3", designerHost, referenceService));
			CheckBox checkBoxGroup = (CheckBox)designerHost.CreateComponent(typeof(CheckBox), FormTemplateFactory.GenerateNewName("checkBoxGroup", designerHost, referenceService));
			GroupBox groupBox2 = (GroupBox)designerHost.CreateComponent(typeof(GroupBox), FormTemplateFactory.GenerateNewName("groupBox2", designerHost, referenceService));
			ContainerPanel ContainerPanelEditBox = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEditBox", designerHost, referenceService));
			// EditBox1 is created with the base name "EditBox1", with a capital E, unlike the
			// lower-case names used for most other components.
			EditBox EditBox1 = (EditBox)designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("EditBox1", designerHost, referenceService));
			Button Button1 = (Button)designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("Button1", designerHost, referenceService));
			RadioButton RadioButton3 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("RadioButton3", designerHost, referenceService));
			RadioButton RadioButton1 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("RadioButton1", designerHost, referenceService));
			RadioButton RadioButton2 = (RadioButton)designerHost.CreateComponent(typeof(RadioButton), FormTemplateFactory.GenerateNewName("RadioButton2", designerHost, referenceService));
			Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));

			// The outer panel draws all four borders. Its children are the two group boxes and the
			// header docked at the top.
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The header is added last, after both group boxes, as in CreateOptionsPanel2Controls.
			containerPanel1.Controls.Add(groupBox1);
			containerPanel1.Controls.Add(groupBox2);
			containerPanel1.Controls.Add(header1);
			containerPanel1.Location = new Point(12, 12);
			containerPanel1.Name = "containerPanel1";
			// Width: groupBox1 ends at 12 + 156 = 168, groupBox2 spans 184 to 400, leaving a
			// 16-pixel gap between them and 16 on the right of 416. Height: groupBox1 ends at 40 +
			// 188 = 228, leaving 16.
			containerPanel1.Size = new Size(416, 244);
			containerPanel1.Style = containerPanelStyle1;
			// TabIndex 0 is stored on the returned panel for whatever parent the caller gives it.
			containerPanel1.TabIndex = 0;
			// The plain check boxes and checkBoxGroup are added before the sub-panel. Placement
			// comes from Location alone.
			groupBox1.Controls.Add(checkBox4);
			groupBox1.Controls.Add(checkBox3);
			groupBox1.Controls.Add(checkBox2);
			groupBox1.Controls.Add(checkBox1);
			groupBox1.Controls.Add(checkBoxGroup);
			groupBox1.Controls.Add(containerPanelCheckBoxes);
			// The group boxes start at y 40, below the header that is docked at the top and 32
			// high.
			groupBox1.Location = new Point(12, 40);
			groupBox1.Name = "groupBox1";
			// 188 high fits the five rows plus the 52-high sub-panel between them.
			groupBox1.Size = new Size(156, 188);
			groupBoxStyle1.BorderColor = Color.Silver;
			groupBoxStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
			groupBoxHeaderStyle1.BackColor = Color.Transparent;
			groupBoxHeaderStyle1.BorderStyle = BorderStyle.None;
			groupBoxHeaderStyle1.FillStyle = FillStyle.None;
			groupBoxHeaderStyle1.ForeColor = Color.DodgerBlue;
			groupBoxStyle1.HeaderStyle = groupBoxHeaderStyle1;
			groupBox1.Style = groupBoxStyle1;
			// groupBox2 has TabIndex 9 and groupBox1 has 10, so Tab enters the right-hand box
			// first.
			groupBox1.TabIndex = 10;
			groupBox1.Text = "groupBox1";
			checkBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox4.Description = null;
			// The plain check boxes set EnableControl to null explicitly. Only checkBoxGroup is
			// linked to a panel.
			checkBox4.EnableControl = null;
			// Rows here are at 24, 44 and 64, then the sub-panel fills y 84 to 136, then rows
			// continue at 140 and 160. The box height of 188 leaves room below the last row, which
			// ends at 176.
			checkBox4.Location = new Point(8, 160);
			checkBox4.Name = "checkBox4";
			// 140 wide from x 8, the row ends at 148, leaving 8 pixels inside the 156-wide box.
			checkBox4.Size = new Size(140, 16);
			checkBoxStyle1.CheckStyle = checkSignStyle1;
			checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
			checkBoxStyle1.Theme = CheckBoxTheme.XP;
			checkBox4.Style = checkBoxStyle1;
			// Traced by TabIndex, the left box is visited as checkBoxGroup (6), its sub-panel (7),
			// then checkBox1 (9), checkBox2 (10), checkBox3 (11), checkBox4 (12): the third row
			// comes before the first.
			checkBox4.TabIndex = 12;
			checkBox4.Text = "checkBox4";
			
			// The sub-panel stretches horizontally with groupBox1, like the rows around it.
			containerPanelCheckBoxes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			containerPanelCheckBoxes.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The options are added from 3 down to 1, the reverse of their vertical order.
			containerPanelCheckBoxes.Controls.Add(checkBoxOption3);
			containerPanelCheckBoxes.Controls.Add(checkBoxOption2);
			containerPanelCheckBoxes.Controls.Add(checkBoxOption1);
			// The sub-panel is indented to x 20 under the check boxes. It is 128 wide, so it ends
			// at 148, matching the 140-wide rows that start at x 8.
			containerPanelCheckBoxes.Location = new Point(20, 84);
			containerPanelCheckBoxes.Name = "containerPanelCheckBoxes";
			containerPanelCheckBoxes.Size = new Size(128, 52);
			containerPanelStyle2.BackColor = Color.Transparent;
			containerPanelCheckBoxes.Style = containerPanelStyle2;
			// TabIndex 7 follows checkBoxGroup's 6, so Tab goes from the linked check box into its
			// options.
			containerPanelCheckBoxes.TabIndex = 7;
			checkBoxOption3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBoxOption3.Description = null;
			// The options inside the sub-panel are stacked at 16-pixel pitch (0, 16, 32) with no
			// gap, filling 48 of the 52-pixel height.
			checkBoxOption3.Location = new Point(0, 32);
			checkBoxOption3.Name = "checkBoxOption3";
			// 124 wide from x 0, each option ends 4 pixels inside the 128-wide sub-panel.
			checkBoxOption3.Size = new Size(124, 16);
			checkBoxStyle2.CheckStyle = checkSignStyle2;
			checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
			checkBoxStyle2.Theme = CheckBoxTheme.XP;
			checkBoxOption3.Style = checkBoxStyle2;
			// Inside the sub-panel, TabIndex 1, 2, 3 go to Option 1, 2, 3 from top to bottom.
			checkBoxOption3.TabIndex = 3;
			checkBoxOption3.Text = "Option 3";
			checkBoxOption2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBoxOption2.Description = null;
			checkBoxOption2.Location = new Point(0, 16);
			checkBoxOption2.Name = "checkBoxOption2";
			checkBoxOption2.Size = new Size(124, 16);
			checkBoxStyle3.CheckStyle = checkSignStyle3;
			checkBoxStyle3.LabelStyle = checkBoxLabelStyle3;
			checkBoxStyle3.Theme = CheckBoxTheme.XP;
			checkBoxOption2.Style = checkBoxStyle3;
			checkBoxOption2.TabIndex = 2;
			checkBoxOption2.Text = "Option 2";
			checkBoxOption1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBoxOption1.Description = null;
			checkBoxOption1.Location = new Point(0, 0);
			checkBoxOption1.Name = "checkBoxOption1";
			checkBoxOption1.Size = new Size(124, 16);
			checkBoxStyle4.CheckStyle = checkSignStyle4;
			checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
			checkBoxStyle4.Theme = CheckBoxTheme.XP;
			checkBoxOption1.Style = checkBoxStyle4;
			checkBoxOption1.TabIndex = 1;
			checkBoxOption1.Text = "Option 1";
			
			// checkBox1 is the top row, at y 24, with EnableControl null.
			checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox1.Description = null;
			checkBox1.EnableControl = null;
			checkBox1.Location = new Point(8, 24);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(140, 16);
			checkBoxStyle5.CheckStyle = checkSignStyle5;
			checkBoxStyle5.LabelStyle = checkBoxLabelStyle5;
			checkBoxStyle5.Theme = CheckBoxTheme.XP;
			checkBox1.Style = checkBoxStyle5;
			checkBox1.TabIndex = 9;
			checkBox1.Text = "checkBox1";
			checkBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox2.Description = null;
			checkBox2.EnableControl = null;
			checkBox2.Location = new Point(8, 44);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(140, 16);
			checkBoxStyle6.CheckStyle = checkSignStyle6;
			checkBoxStyle6.LabelStyle = checkBoxLabelStyle6;
			checkBoxStyle6.Theme = CheckBoxTheme.XP;
			checkBox2.Style = checkBoxStyle6;
			checkBox2.TabIndex = 10;
			checkBox2.Text = "checkBox2";
			checkBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBox3.Description = null;
			checkBox3.EnableControl = null;
			checkBox3.Location = new Point(8, 140);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new Size(140, 16);
			checkBoxStyle7.CheckStyle = checkSignStyle7;
			checkBoxStyle7.LabelStyle = checkBoxLabelStyle7;
			checkBoxStyle7.Theme = CheckBoxTheme.XP;
			checkBox3.Style = checkBoxStyle7;
			checkBox3.TabIndex = 11;
			checkBox3.Text = "checkBox3";
			checkBoxGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBoxGroup.Description = null;
			// Linking checkBoxGroup to containerPanelCheckBoxes ties the three options to this one
			// check box.
			checkBoxGroup.EnableControl = containerPanelCheckBoxes;
			// The sub-panel starts at 84 = 64 + 16 + 4, a 4-pixel gap below this row.
			checkBoxGroup.Location = new Point(8, 64);
			checkBoxGroup.Name = "checkBoxGroup";
			checkBoxGroup.Size = new Size(140, 16);
			checkBoxStyle8.CheckStyle = checkSignStyle8;
			checkBoxStyle8.LabelStyle = checkBoxLabelStyle8;
			checkBoxStyle8.Theme = CheckBoxTheme.XP;
			checkBoxGroup.Style = checkBoxStyle8;
			// TabIndex 6 is the lowest in groupBox1, so the linked check box is the first Tab stop
			// in the left box.
			checkBoxGroup.TabIndex = 6;
			checkBoxGroup.Text = "checkBoxGroup";
			// The text field panel is added first, then the options from 3 down to 1.
			groupBox2.Controls.Add(ContainerPanelEditBox);
			groupBox2.Controls.Add(RadioButton3);
			groupBox2.Controls.Add(RadioButton2);
			groupBox2.Controls.Add(RadioButton1);
			// (184, 40): the same top as groupBox1, and 16 pixels right of its edge at 168.
			groupBox2.Location = new Point(184, 40);
			groupBox2.Name = "groupBox2";
			// 120 high leaves 12 pixels under the text field row, which ends at 88 + 20 = 108.
			groupBox2.Size = new Size(216, 120);
			groupBoxStyle2.BorderColor = Color.Silver;
			// This group box font passes an explicit unit and character set, where groupBox1 uses
			// the two-argument Font constructor.
			groupBoxStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
			groupBoxHeaderStyle2.BackColor = Color.Transparent;
			groupBoxHeaderStyle2.BorderStyle = BorderStyle.None;
			groupBoxHeaderStyle2.FillStyle = FillStyle.None;
			groupBoxHeaderStyle2.ForeColor = Color.DodgerBlue;
			groupBoxStyle2.HeaderStyle = groupBoxHeaderStyle2;
			groupBox2.Style = groupBoxStyle2;
			// TabIndex 9 puts groupBox2 before groupBox1 (10) in Tab order.
			groupBox2.TabIndex = 9;
			groupBox2.Text = "groupBox2";
			// The text field panel stretches with groupBox2, and the docked button moves with its
			// right edge.
			ContainerPanelEditBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			ContainerPanelEditBox.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			ContainerPanelEditBox.Controls.Add(EditBox1);
			ContainerPanelEditBox.Controls.Add(Button1);
			// The text field row sits at y 88, below RadioButton3 at 64 + 16 = 80. At x 12 and 192
			// wide it ends at 204, matching the option rows (8 + 196).
			ContainerPanelEditBox.Location = new Point(12, 88);
			ContainerPanelEditBox.Name = "ContainerPanelEditBox";
			ContainerPanelEditBox.Size = new Size(192, 20);
			containerPanelStyle3.BackColor = Color.Transparent;
			ContainerPanelEditBox.Style = containerPanelStyle3;
			// TabIndex 6 follows the three options (1, 2, 3), so Tab reaches the text field only
			// after RadioButton3.
			ContainerPanelEditBox.TabIndex = 6;
			EditBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			EditBox1.Description = null;
			// HintText is set to the empty string.
			EditBox1.HintText = "";
			// The marks get their styles before being assigned to the edit field.
			Mark1.Style = MarkStyle1;
			EditBox1.LeftMark = Mark1;
			EditBox1.Location = new Point(0, 0);
			EditBox1.Name = "EditBox1";
			Mark2.Style = MarkStyle2;
			EditBox1.RightMark = Mark2;
			// The edit field is 168 wide. The button is docked right at 20 wide, so it occupies x
			// 172 to 192, leaving a 4-pixel gap.
			EditBox1.Size = new Size(168, 20);
			// The edit field gets StickyLabel1, but no label control is linked, unlike the
			// drop-downs in CreateOptionsPanel2Controls.
			EditBox1.StickyLabel = StickyLabel1;
			editBoxStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
			EditBox1.Style = editBoxStyle1;
			// Inside the panel, the edit field (4) comes before the browse button (5).
			EditBox1.TabIndex = 4;
			EditBox1.Text = "";
			Button1.Description = null;
			// DialogResult.None means clicking the button does not set a dialog result on its
			// form.
			Button1.DialogResult = DialogResult.None;
			// DockStyle.Right keeps the browse button on the right edge of the anchored panel when
			// that panel is resized.
			Button1.Dock = DockStyle.Right;
			// Location (172, 0) equals 192 - 20, the spot DockStyle.Right gives a 20-wide button
			// in a 192-wide panel.
			Button1.Location = new Point(172, 0);
			Button1.Name = "Button1";
			Button1.Size = new Size(20, 20);
			ButtonStyle1.BackColor = Color.WhiteSmoke;
			ButtonStyle1.BorderColor = Color.Gray;
			ButtonStyle1.FadeColor = Color.DarkGray;
			ButtonStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
			// The button uses the RoundedSmall theme, and its style is filled in before being
			// assigned.
			ButtonStyle1.Theme = ButtonTheme.RoundedSmall;
			Button1.Style = ButtonStyle1;
			Button1.TabIndex = 5;
			// The button text "..." fits the 20 x 20 button.
			Button1.Text = "...";
			RadioButton3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			RadioButton3.Description = null;
			// RadioButton3 is linked, through EnableControl, to the panel holding the text field
			// and the browse button.
			RadioButton3.EnableControl = ContainerPanelEditBox;
			// RadioButton3 is the third row, at 64 = 24 + 2 × 20.
			RadioButton3.Location = new Point(8, 64);
			RadioButton3.Name = "RadioButton3";
			RadioButton3.Size = new Size(196, 16);
			checkBoxStyle9.CheckStyle = checkSignStyle9;
			checkBoxStyle9.LabelStyle = checkBoxLabelStyle9;
			checkBoxStyle9.Theme = CheckBoxTheme.XP;
			RadioButton3.Style = checkBoxStyle9;
			// RadioButton3 has TabIndex 3, the last of the options and just before its linked
			// panel (6).
			RadioButton3.TabIndex = 3;
			RadioButton3.Text = "RadioButton3";
			RadioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// RadioButton1 is the only option set to Checked, so RadioButton3 and its linked text
			// field start unselected.
			RadioButton1.Checked = true;
			RadioButton1.Description = null;
			// The top option row is at y 24, clear of the group box caption.
			RadioButton1.Location = new Point(8, 24);
			RadioButton1.Name = "RadioButton1";
			RadioButton1.Size = new Size(196, 16);
			checkBoxStyle11.CheckStyle = checkSignStyle11;
			checkBoxStyle11.LabelStyle = checkBoxLabelStyle11;
			checkBoxStyle11.Theme = CheckBoxTheme.XP;
			RadioButton1.Style = checkBoxStyle11;
			RadioButton1.TabIndex = 1;
			RadioButton1.Text = "RadioButton1";
			RadioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			RadioButton2.Description = null;
			RadioButton2.Location = new Point(8, 44);
			RadioButton2.Name = "RadioButton2";
			RadioButton2.Size = new Size(196, 16);
			checkBoxStyle10.CheckStyle = checkSignStyle10;
			checkBoxStyle10.LabelStyle = checkBoxLabelStyle10;
			checkBoxStyle10.Theme = CheckBoxTheme.XP;
			RadioButton2.Style = checkBoxStyle10;
			RadioButton2.TabIndex = 2;
			RadioButton2.Text = "RadioButton2";
			// The header is transparent on the control while its style sets WhiteSmoke, as in
			// CreateOptionsPanel2Controls.
			header1.BackColor = Color.Transparent;
			header1.Dock = DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = ContentAlignment.MiddleLeft;
			header1.Location = new Point(0, 0);
			header1.Name = "header1";
			// The header is 32 high, which is why both group boxes start at y 40.
			header1.Size = new Size(416, 32);
			HeaderStyle1.BackColor = Color.WhiteSmoke;
			headerBorderStyle1.LineColor = Color.DimGray;
			// The bottom border is 3 wide and the other three are 0.
			headerBorderStyle1.Width = 3;
			HeaderStyle1.BorderBottom = headerBorderStyle1;
			headerBorderStyle2.FadeColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle2.LineColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle2.Width = 0;
			HeaderStyle1.BorderLeft = headerBorderStyle2;
			headerBorderStyle3.FadeColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle3.LineColor = Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBorderStyle3.Width = 0;
			HeaderStyle1.BorderRight = headerBorderStyle3;
			headerBorderStyle4.FadeColor = Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBorderStyle4.LineColor = Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBorderStyle4.Width = 0;
			HeaderStyle1.BorderTop = headerBorderStyle4;
			HeaderStyle1.FadeColor = Color.Silver;
			HeaderStyle1.Font = new Font("Verdana", 12.75f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
			HeaderStyle1.ForeColor = Color.Black;
			// The style is complete before it is assigned, since all four borders and the font are
			// set first.
			header1.Style = HeaderStyle1;
			header1.TabIndex = 2;
			header1.Text = "General Settings";
			header1.TextAlign = ContentAlignment.MiddleLeft;
			// EndInit is called on the edit field after all of its properties are assigned and
			// before the panel is returned.
			EditBox1.EndInit();

			// The caller receives containerPanel1, with the header, both group boxes and their
			// linked panels nested inside.
			return containerPanel1;
		}
	}
}
