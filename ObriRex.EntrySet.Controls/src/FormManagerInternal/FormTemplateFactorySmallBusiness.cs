/*
 * Builds a complete asset entry layout inside a form designer and returns its outermost container
 * for the caller to place. The method works in three phases: it asks the designer host to create
 * every component under a generated name, then fills in each control's position, size, caption and
 * style objects one block at a time, and finally nests the controls by adding them to the outer
 * panel, the button bar, the tab control and its three pages. Each input is paired with its
 * caption label through a StickyLabel, and each pair ends up under the same parent. Nothing is
 * kept between calls, so every call creates a fresh set of components.
 */
using System;
using System.Collections.Generic;
using ObriRex.EntrySet.Controls.Design;
using System.Drawing;
using System.ComponentModel.Design;
using System.CodeDom;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// The attributes keep this type off the toolbox and hidden at design time. It holds a single
    /// static factory method and has no instance state.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class FormTemplateFactorySmallBusiness
    {
        /// <summary>
        /// Builds the asset entry form as a tree of designer components and returns the outer
        /// panel, which nothing here adds to a parent; the caller must place it on the form being
        /// designed. Every control is made through designerHost.CreateComponent, so the host sites
        /// it in its container and tracks it like a control dropped by hand. Constructing one with
        /// new would leave it unsited. designerHost must not be null, because the first statement
        /// uses it. Each result is cast with as, so a component of an unexpected type becomes null
        /// here and only fails at its first property assignment further down.
        /// </summary>
        public static Control CreateAssetForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Label, Button, ComboBox, TabControl and TabPage resolve to types in this namespace
            // or one enclosing it, not to System.Windows.Forms, because C# prefers enclosing
            // namespaces over using directives. That is why these controls have Style, Description
            // and mark properties. Each requested name goes to FormTemplateFactory.GenerateNewName
            // together with the host and reference service, and the component is created under
            // whatever name comes back.
            Label labelCategory = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as Label;
            // Every component is created in this run, before any property is set. That lets the
            // blocks below point one control at another, for example a StickyLabel at its label,
            // whatever order those blocks run in.
            Label labelDateDue = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDateDue", designerHost, referenceService)) as Label;
            Label labelCheckInDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckInDate", designerHost, referenceService)) as Label;
            Label labelCheckOutDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckOutDate", designerHost, referenceService)) as Label;
            Label labelInService = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelInService", designerHost, referenceService)) as Label;
            Label labelPurchased = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPurchased", designerHost, referenceService)) as Label;
            Label labelAssignedTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAssignedTo", designerHost, referenceService)) as Label;
            Label labelLocation = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLocation", designerHost, referenceService)) as Label;
            Label labelDaysUntilDue = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDaysUntilDue", designerHost, referenceService)) as Label;
            Label labelDepreciationLife = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDepreciationLife", designerHost, referenceService)) as Label;
            Label labelRemainingLife = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRemainingLife", designerHost, referenceService)) as Label;
            Label labelCost2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCost2", designerHost, referenceService)) as Label;
            Label labelBookValue = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBookValue", designerHost, referenceService)) as Label;
            Label labelDepreciation = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDepreciation", designerHost, referenceService)) as Label;
            Label labelPurchasedFrom = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPurchasedFrom", designerHost, referenceService)) as Label;
            Label labelCost = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCost", designerHost, referenceService)) as Label;
            Label labelModel = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelModel", designerHost, referenceService)) as Label;
            Label labelSerialNumber = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSerialNumber", designerHost, referenceService)) as Label;
            Label labelItem = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelItem", designerHost, referenceService)) as Label;
            Label labelDescription = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService)) as Label;
            // The outer panel is created in the middle of the label run. Creation order does not
            // decide nesting here, because parents and children are linked only by the
            // Controls.Add calls further down.
            ContainerPanel containerPanelAssetForm = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelAssetForm", designerHost, referenceService)) as ContainerPanel;
            Label labelImage = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelImage", designerHost, referenceService)) as Label;
            Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
            ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
            // Save and Cancel are later added to containerPanel2, and the two picture buttons go
            // straight into the outer panel. None of the four is added to anything outside the
            // returned tree.
            Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
            Button buttonSave = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;
            Button buttonInsertPicture = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonInsertPicture", designerHost, referenceService)) as Button;
            Button buttonDeletePicture = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonDeletePicture", designerHost, referenceService)) as Button;
            // tabControl1 holds no pages until the Controls.Add and Pages.AddRange calls near the
            // end. Its pages are separate components, each created by its own CreateComponent
            // call.
            TabControl tabControl1 = designerHost.CreateComponent(typeof(TabControl), FormTemplateFactory.GenerateNewName("tabControl1", designerHost, referenceService)) as TabControl;
            // The tab page locals start with a capital T, unlike the other locals, and their Name
            // literals further down keep that same spelling.
            TabPage TabPageAcquired = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageAcquired", designerHost, referenceService)) as TabPage;
            // The five outer-panel inputs are created in the order Description, Item, Category,
            // Serial Number, Model. They are added to that panel in the same order, which is not
            // their top-to-bottom order on screen.
            EditBox editBoxDescription = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDescription", designerHost, referenceService)) as EditBox;
            EditBox editBoxItem = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxItem", designerHost, referenceService)) as EditBox;
            // comboBoxCategory is the only combo box. Its block below gives it a ComboBoxStyle
            // with a list style instead of an EditBoxStyle, and it sets no HintText.
            ComboBox comboBoxCategory = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService)) as ComboBox;
            EditBox editBoxSerialNumber = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSerialNumber", designerHost, referenceService)) as EditBox;
            EditBox editBoxModel = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxModel", designerHost, referenceService)) as EditBox;
            // In Service and Purchased are the pickers for the Acquired page. The other two
            // pickers, Check In and Check Out, are created further down and go on the Loaned To
            // page.
            DatePicker datePickerInService = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerInService", designerHost, referenceService)) as DatePicker;
            DatePicker datePickerPurchased = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerPurchased", designerHost, referenceService)) as DatePicker;
            EditBox editBoxCost = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCost", designerHost, referenceService)) as EditBox;
            EditBox editBoxPurchasedFrom = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPurchasedFrom", designerHost, referenceService)) as EditBox;
            TabPage TabPageDepreciated = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageDepreciated", designerHost, referenceService)) as TabPage;
            EditBox editBoxDepreciation = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDepreciation", designerHost, referenceService)) as EditBox;
            EditBox editBoxBookValue = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBookValue", designerHost, referenceService)) as EditBox;
            // editBoxCost2 and labelCost2 are separate components from editBoxCost and labelCost.
            // The Acquired and Depreciated pages each get their own cost pair, and no control in
            // this method is added to two parents.
            EditBox editBoxCost2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCost2", designerHost, referenceService)) as EditBox;
            EditBox editBoxRemainingLife = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxRemainingLife", designerHost, referenceService)) as EditBox;
            EditBox editBoxDepreciationLife = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDepreciationLife", designerHost, referenceService)) as EditBox;
            TabPage TabPageLoanedTo = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageLoanedTo", designerHost, referenceService)) as TabPage;
            DatePicker datePickerCheckInDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerCheckInDate", designerHost, referenceService)) as DatePicker;
            DatePicker datePickerCheckOutDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerCheckOutDate", designerHost, referenceService)) as DatePicker;
            EditBox editBoxDateDue = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDateDue", designerHost, referenceService)) as EditBox;
            EditBox editBoxDaysUntilDue = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDaysUntilDue", designerHost, referenceService)) as EditBox;
            EditBox editBoxLocation = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxLocation", designerHost, referenceService)) as EditBox;
            // This box is created under the base name editBox15, not editBoxAssignedTo, and its
            // Name is set to that same string further down. Code that finds it by name has to use
            // editBox15.
            EditBox editBoxAssignedTo = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox15", designerHost, referenceService)) as EditBox;

            // Each label is a wide strip whose right edge meets the right edge of its input. Here
            // 33 + 287 = 320, the same as comboBoxCategory at 88 + 232. With MiddleLeft alignment
            // the caption sits at the left end of the strip, left of the input, and the input
            // covers the rest because it is higher in the z-order.
            labelCategory.BackColor = Color.Transparent;
            // Category, Item, Serial Number and Model set DimGray on the control itself, and every
            // other caption label sets Black there. All of them also put DimGray into their own
            // LabelStyle.
            labelCategory.ForeColor = Color.DimGray;
            // The outer panel's field rows step down 24 pixels at a time from Item at 44: this row
            // at 68, then Model at 92, Serial Number at 116 and Description at 140.
            labelCategory.Location = new Point(33, 68);
            // Each Name literal repeats the base string that was handed to GenerateNewName for the
            // same control, here labelCategory. Renaming a control means changing both places.
            labelCategory.Name = "labelCategory";
            // The height of 20 matches the input on the same row. MiddleLeft therefore places the
            // caption at the row's vertical centre, y = 68 + 10 = 78.
            labelCategory.Size = new Size(287, 20);
            // A new LabelStyle and a new Font are made for each label and never shared. Changing
            // one label's style object later affects only that label.
            LabelStyle labelStyle1 = new LabelStyle();
            // The two-argument Font constructor takes its size in points. That gives 8.25 point
            // text, the size every label, edit box, button and calendar in this method uses; only
            // the header uses a different font.
            labelStyle1.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle1.ForeColor = Color.DimGray;
            labelCategory.Style = labelStyle1;
            labelCategory.TabIndex = 8;
            // TabStop is false on every label, so their TabIndex values play no part in keyboard
            // navigation.
            labelCategory.TabStop = false;
            labelCategory.Text = "Category:";
            // MiddleLeft keeps the caption at the left end of the wide strip. A right-hand
            // alignment would move the text toward x = 320, into the area the input covers.
            labelCategory.TextAlign = ContentAlignment.MiddleLeft;

            // This label matches the multiline box in top (140) and height (84), so MiddleLeft
            // centres the caption against the box at about y = 140 + 42 = 182. Its right edge is
            // 24 + 296 = 320, the same as the box.
            labelDescription.BackColor = Color.Transparent;
            labelDescription.ForeColor = Color.Black;
            // Description: starts at 24 and Category: at 33, and the two widths differ by the same
            // 9 pixels (296 against 287), so both strips still end at 320.
            labelDescription.Location = new Point(24, 140);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(296, 84);
            LabelStyle labelStyle2 = new LabelStyle();
            labelStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle2.ForeColor = Color.DimGray;
            labelDescription.Style = labelStyle2;
            labelDescription.TabIndex = 16;
            labelDescription.TabStop = false;
            labelDescription.Text = "Description:";
            labelDescription.TextAlign = ContentAlignment.MiddleLeft;

            labelItem.BackColor = Color.Transparent;
            labelItem.ForeColor = Color.DimGray;
            // Item: is the shortest caption, and its strip starts furthest right, at 57. 57 + 263
            // = 320 keeps it flush with editBoxItem, whose right edge is 88 + 232.
            labelItem.Location = new Point(57, 44);
            labelItem.Name = "labelItem";
            labelItem.Size = new Size(263, 20);
            LabelStyle labelStyle3 = new LabelStyle();
            labelStyle3.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle3.ForeColor = Color.DimGray;
            labelItem.Style = labelStyle3;
            labelItem.TabIndex = 7;
            labelItem.TabStop = false;
            labelItem.Text = "Item:";
            labelItem.TextAlign = ContentAlignment.MiddleLeft;

            labelSerialNumber.BackColor = Color.Transparent;
            labelSerialNumber.ForeColor = Color.DimGray;
            // Serial Number: is the longest caption and starts furthest left, at 11. 11 + 309 =
            // 320, again the right edge of the inputs.
            labelSerialNumber.Location = new Point(11, 116);
            labelSerialNumber.Name = "labelSerialNumber";
            labelSerialNumber.Size = new Size(309, 20);
            LabelStyle labelStyle4 = new LabelStyle();
            labelStyle4.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle4.ForeColor = Color.DimGray;
            labelSerialNumber.Style = labelStyle4;
            labelSerialNumber.TabIndex = 9;
            labelSerialNumber.TabStop = false;
            labelSerialNumber.Text = "Serial Number:";
            labelSerialNumber.TextAlign = ContentAlignment.MiddleLeft;

            labelModel.BackColor = Color.Transparent;
            labelModel.ForeColor = Color.DimGray;
            // 48 + 272 = 320, flush with editBoxModel at 88 + 232.
            labelModel.Location = new Point(48, 92);
            labelModel.Name = "labelModel";
            labelModel.Size = new Size(272, 20);
            LabelStyle labelStyle5 = new LabelStyle();
            labelStyle5.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle5.ForeColor = Color.DimGray;
            labelModel.Style = labelStyle5;
            labelModel.TabIndex = 10;
            labelModel.TabStop = false;
            labelModel.Text = "Model:";
            labelModel.TextAlign = ContentAlignment.MiddleLeft;

            labelCost.BackColor = Color.Transparent;
            labelCost.ForeColor = Color.Black;
            // The left column of the Acquired page lines up on x = 192. That is 64 + 128 here, 33
            // + 159 for Purchased, 36 + 156 for In Service, and 96 + 96 for both pickers and the
            // cost box.
            labelCost.Location = new Point(64, 84);
            labelCost.Name = "labelCost";
            labelCost.Size = new Size(128, 20);
            LabelStyle labelStyle6 = new LabelStyle();
            labelStyle6.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle6.ForeColor = Color.DimGray;
            labelCost.Style = labelStyle6;
            labelCost.TabIndex = 38;
            labelCost.TabStop = false;
            labelCost.Text = "Cost:";
            labelCost.TextAlign = ContentAlignment.MiddleLeft;

            labelPurchasedFrom.BackColor = Color.Transparent;
            labelPurchasedFrom.ForeColor = Color.Black;
            labelPurchasedFrom.Location = new Point(8, 60);
            labelPurchasedFrom.Name = "labelPurchasedFrom";
            labelPurchasedFrom.Size = new Size(308, 20);
            LabelStyle labelStyle7 = new LabelStyle();
            labelStyle7.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle7.ForeColor = Color.DimGray;
            labelPurchasedFrom.Style = labelStyle7;
            labelPurchasedFrom.TabIndex = 39;
            labelPurchasedFrom.TabStop = false;
            labelPurchasedFrom.Text = "Purchased From:";
            labelPurchasedFrom.TextAlign = ContentAlignment.MiddleLeft;

            labelDepreciation.BackColor = Color.Transparent;
            labelDepreciation.ForeColor = Color.Black;
            // The right column of the Depreciated page ends at x = 480. That is 313 + 167 here,
            // 318 + 162 for Book Value, 352 + 128 for Cost, and 384 + 96 for each of its three
            // boxes.
            labelDepreciation.Location = new Point(313, 60);
            labelDepreciation.Name = "labelDepreciation";
            labelDepreciation.Size = new Size(167, 20);
            LabelStyle labelStyle8 = new LabelStyle();
            labelStyle8.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle8.ForeColor = Color.DimGray;
            labelDepreciation.Style = labelStyle8;
            labelDepreciation.TabIndex = 40;
            labelDepreciation.TabStop = false;
            labelDepreciation.Text = "Depreciation:";
            labelDepreciation.TextAlign = ContentAlignment.MiddleLeft;

            labelBookValue.BackColor = Color.Transparent;
            labelBookValue.ForeColor = Color.Black;
            // Rows on all three tab pages step down 24 pixels at a time from 12: 12, 36, 60 and
            // 84. Each row is 20 high, so the lowest one ends at 104, 9 pixels inside the 113
            // pixel page.
            labelBookValue.Location = new Point(318, 36);
            labelBookValue.Name = "labelBookValue";
            labelBookValue.Size = new Size(162, 20);
            LabelStyle labelStyle9 = new LabelStyle();
            labelStyle9.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle9.ForeColor = Color.DimGray;
            labelBookValue.Style = labelStyle9;
            labelBookValue.TabIndex = 38;
            labelBookValue.TabStop = false;
            labelBookValue.Text = "Book Value:";
            labelBookValue.TextAlign = ContentAlignment.MiddleLeft;

            labelCost2.BackColor = Color.Transparent;
            labelCost2.ForeColor = Color.Black;
            labelCost2.Location = new Point(352, 12);
            labelCost2.Name = "labelCost2";
            labelCost2.Size = new Size(128, 20);
            LabelStyle labelStyle10 = new LabelStyle();
            labelStyle10.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle10.ForeColor = Color.DimGray;
            labelCost2.Style = labelStyle10;
            labelCost2.TabIndex = 36;
            labelCost2.TabStop = false;
            labelCost2.Text = "Cost:";
            labelCost2.TextAlign = ContentAlignment.MiddleLeft;

            labelRemainingLife.BackColor = Color.Transparent;
            labelRemainingLife.ForeColor = Color.Black;
            labelRemainingLife.Location = new Point(25, 36);
            labelRemainingLife.Name = "labelRemainingLife";
            labelRemainingLife.Size = new Size(175, 20);
            LabelStyle labelStyle11 = new LabelStyle();
            labelStyle11.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle11.ForeColor = Color.DimGray;
            labelRemainingLife.Style = labelStyle11;
            labelRemainingLife.TabIndex = 34;
            labelRemainingLife.TabStop = false;
            // The unit in brackets is only caption text. Nothing in this method limits the box to
            // whole years or sets a number format.
            labelRemainingLife.Text = "Remaining Life (years):";
            labelRemainingLife.TextAlign = ContentAlignment.MiddleLeft;

            labelDepreciationLife.BackColor = Color.Transparent;
            labelDepreciationLife.ForeColor = Color.Black;
            // 15 + 185 = 200, the same right edge as editBoxDepreciationLife at 140 + 60. The
            // Depreciated page's left column therefore ends at 200.
            labelDepreciationLife.Location = new Point(15, 12);
            labelDepreciationLife.Name = "labelDepreciationLife";
            labelDepreciationLife.Size = new Size(185, 20);
            LabelStyle labelStyle12 = new LabelStyle();
            labelStyle12.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle12.ForeColor = Color.DimGray;
            labelDepreciationLife.Style = labelStyle12;
            labelDepreciationLife.TabIndex = 32;
            labelDepreciationLife.TabStop = false;
            labelDepreciationLife.Text = "Depreciation Life (years):";
            labelDepreciationLife.TextAlign = ContentAlignment.MiddleLeft;

            labelDaysUntilDue.BackColor = Color.Transparent;
            labelDaysUntilDue.ForeColor = Color.Black;
            // The right column of the Loaned To page also ends at x = 480. That is 302 + 178 here,
            // 294 + 186 for Check Out Date, 303 + 177 for Check In Date, 327 + 153 for Date Due,
            // and 384 + 96 for each input.
            labelDaysUntilDue.Location = new Point(302, 36);
            labelDaysUntilDue.Name = "labelDaysUntilDue";
            labelDaysUntilDue.Size = new Size(178, 20);
            LabelStyle labelStyle13 = new LabelStyle();
            labelStyle13.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle13.ForeColor = Color.DimGray;
            labelDaysUntilDue.Style = labelStyle13;
            labelDaysUntilDue.TabIndex = 43;
            labelDaysUntilDue.TabStop = false;
            labelDaysUntilDue.Text = "Days Until Due:";
            labelDaysUntilDue.TextAlign = ContentAlignment.MiddleLeft;

            labelLocation.BackColor = Color.Transparent;
            labelLocation.ForeColor = Color.Black;
            labelLocation.Location = new Point(24, 36);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new Size(236, 20);
            LabelStyle labelStyle14 = new LabelStyle();
            labelStyle14.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle14.ForeColor = Color.DimGray;
            labelLocation.Style = labelStyle14;
            labelLocation.TabIndex = 39;
            labelLocation.TabStop = false;
            labelLocation.Text = "Location:";
            labelLocation.TextAlign = ContentAlignment.MiddleLeft;

            labelAssignedTo.BackColor = Color.Transparent;
            labelAssignedTo.ForeColor = Color.Black;
            // 6 + 254 = 260 for Assigned To, the same right edge as labelLocation and as both
            // inputs in this column.
            labelAssignedTo.Location = new Point(6, 12);
            labelAssignedTo.Name = "labelAssignedTo";
            labelAssignedTo.Size = new Size(254, 20);
            LabelStyle labelStyle15 = new LabelStyle();
            labelStyle15.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle15.ForeColor = Color.DimGray;
            labelAssignedTo.Style = labelStyle15;
            labelAssignedTo.TabIndex = 37;
            labelAssignedTo.TabStop = false;
            labelAssignedTo.Text = "Assigned To:";
            labelAssignedTo.TextAlign = ContentAlignment.MiddleLeft;

            labelPurchased.BackColor = Color.Transparent;
            labelPurchased.ForeColor = Color.Black;
            labelPurchased.Location = new Point(33, 12);
            labelPurchased.Name = "labelPurchased";
            labelPurchased.Size = new Size(159, 20);
            LabelStyle labelStyle16 = new LabelStyle();
            labelStyle16.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle16.ForeColor = Color.DimGray;
            labelPurchased.Style = labelStyle16;
            labelPurchased.TabIndex = 31;
            labelPurchased.TabStop = false;
            labelPurchased.Text = "Purchased:";
            labelPurchased.TextAlign = ContentAlignment.MiddleLeft;

            labelInService.BackColor = Color.Transparent;
            labelInService.ForeColor = Color.Black;
            labelInService.Location = new Point(36, 36);
            labelInService.Name = "labelInService";
            labelInService.Size = new Size(156, 20);
            LabelStyle labelStyle17 = new LabelStyle();
            labelStyle17.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle17.ForeColor = Color.DimGray;
            labelInService.Style = labelStyle17;
            labelInService.TabIndex = 34;
            labelInService.TabStop = false;
            labelInService.Text = "In Service:";
            labelInService.TextAlign = ContentAlignment.MiddleLeft;

            labelCheckOutDate.BackColor = Color.Transparent;
            labelCheckOutDate.ForeColor = Color.Black;
            labelCheckOutDate.Location = new Point(294, 12);
            labelCheckOutDate.Name = "labelCheckOutDate";
            labelCheckOutDate.Size = new Size(186, 20);
            LabelStyle labelStyle18 = new LabelStyle();
            labelStyle18.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle18.ForeColor = Color.DimGray;
            labelCheckOutDate.Style = labelStyle18;
            labelCheckOutDate.TabIndex = 41;
            labelCheckOutDate.TabStop = false;
            labelCheckOutDate.Text = "Check Out Date:";
            labelCheckOutDate.TextAlign = ContentAlignment.MiddleLeft;

            labelCheckInDate.BackColor = Color.Transparent;
            labelCheckInDate.ForeColor = Color.Black;
            labelCheckInDate.Location = new Point(303, 60);
            labelCheckInDate.Name = "labelCheckInDate";
            labelCheckInDate.Size = new Size(177, 20);
            LabelStyle labelStyle19 = new LabelStyle();
            labelStyle19.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle19.ForeColor = Color.DimGray;
            labelCheckInDate.Style = labelStyle19;
            labelCheckInDate.TabIndex = 45;
            labelCheckInDate.TabStop = false;
            labelCheckInDate.Text = "Check In Date:";
            labelCheckInDate.TextAlign = ContentAlignment.MiddleLeft;

            labelDateDue.BackColor = Color.Transparent;
            labelDateDue.ForeColor = Color.Black;
            labelDateDue.Location = new Point(327, 84);
            labelDateDue.Name = "labelDateDue";
            labelDateDue.Size = new Size(153, 20);
            LabelStyle labelStyle20 = new LabelStyle();
            labelStyle20.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelStyle20.ForeColor = Color.DimGray;
            labelDateDue.Style = labelStyle20;
            labelDateDue.TabIndex = 47;
            labelDateDue.TabStop = false;
            labelDateDue.Text = "Date Due:";
            labelDateDue.TextAlign = ContentAlignment.MiddleLeft;

            // Outer panel with a border on all four sides. Its 524 x 426 size is the frame the
            // other coordinates fit into: header from 0 to 32, field rows from 44, tab control
            // from 236 to 372, button bar from 386 to 426.
            containerPanelAssetForm.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // Order matters. In a Windows Forms Controls collection the first control added is
            // frontmost, and the label strips reach under the inputs, so the inputs go in before
            // the labels. Adding a label first would put its strip over its input. The three tab
            // pages below follow the same pattern, inputs first and labels after.
            containerPanelAssetForm.Controls.Add(editBoxDescription);
            containerPanelAssetForm.Controls.Add(editBoxItem);
            containerPanelAssetForm.Controls.Add(comboBoxCategory);
            containerPanelAssetForm.Controls.Add(editBoxSerialNumber);
            containerPanelAssetForm.Controls.Add(editBoxModel);
            // labelImage spans x 332 to 508, and no outer-panel input or caption strip reaches
            // past 320. Its place among the labels in this list therefore has no visible effect.
            containerPanelAssetForm.Controls.Add(labelImage);
            containerPanelAssetForm.Controls.Add(labelModel);
            containerPanelAssetForm.Controls.Add(labelSerialNumber);
            containerPanelAssetForm.Controls.Add(labelCategory);
            containerPanelAssetForm.Controls.Add(labelItem);
            // Only one control docks to each edge, header1 to the top and containerPanel2 to the
            // bottom, and none fills. Their place in this list therefore does not change the
            // docked layout.
            containerPanelAssetForm.Controls.Add(header1);
            containerPanelAssetForm.Controls.Add(containerPanel2);
            // labelDescription is the one outer-panel label added after header1 and
            // containerPanel2. Neither of those overlaps it (the header ends at y 32 and the bar
            // starts at 386), so this position changes nothing visible.
            containerPanelAssetForm.Controls.Add(labelDescription);
            // The picture buttons and the tab control overlap no caption strip. The labels all end
            // by y 224 and x 320, so placing these three last in the list has no visible effect.
            containerPanelAssetForm.Controls.Add(buttonInsertPicture);
            containerPanelAssetForm.Controls.Add(buttonDeletePicture);
            containerPanelAssetForm.Controls.Add(tabControl1);
            // Location (0, 0) puts the panel at the top left corner of whatever parent the caller
            // adds it to.
            containerPanelAssetForm.Location = new Point(0, 0);
            containerPanelAssetForm.Name = "containerPanelAssetForm";
            // The inputs, the image label, the picture buttons and the docked header and bar all
            // get their Anchor or Dock, Location and Size only after this line. Windows Forms
            // therefore records their anchor distances against the final 524 x 426 size.
            containerPanelAssetForm.Size = new Size(524, 426);
            // The outer panel's style is a new ContainerPanelStyle left at its initial values.
            // Only the button bar's style below sets colours and a border style.
            ContainerPanelStyle containerPanelAssetFormStyle = new ContainerPanelStyle();
            containerPanelAssetForm.Style = containerPanelAssetFormStyle;
            // TabIndex 1 orders this panel among whatever siblings it gets once the caller places
            // it.
            containerPanelAssetForm.TabIndex = 1;

            // Inputs in the left column anchor Left and Right and end at x = 320, which leaves a
            // 12 pixel gap to the image column at 332. The image column anchors Top and Right.
            // When the panel widens, the inputs stretch by the same amount the image column moves,
            // so the gap stays at 12.
            editBoxDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            // Description is set to null on every input and every button in this method.
            editBoxDescription.Description = null;
            editBoxDescription.HintText = "";
            // Every input gets two new Mark objects, each with its own new MarkStyle, one as
            // LeftMark and one as RightMark. No Mark or MarkStyle is shared between inputs.
            Mark editBoxDescriptionMark = new Mark();
            editBoxDescriptionMark.Style = new MarkStyle();
            Mark editBoxDescriptionRightMark = new Mark();
            editBoxDescriptionRightMark.Style = new MarkStyle();
            editBoxDescription.LeftMark = editBoxDescriptionMark;
            editBoxDescription.Location = new Point(88, 140);
            // Only the description box is multiline, with a vertical scroll bar. It is 84 high
            // where the other inputs are 20.
            editBoxDescription.Multiline = true;
            editBoxDescription.Name = "editBoxDescription";
            editBoxDescription.RightMark = editBoxDescriptionRightMark;
            // RightToLeft.No is set on Description, Purchased From and Cost, on all five
            // Depreciated boxes, and on Days Until Due, Location and Assigned To. Item, Serial
            // Number, Model, the combo box, the four pickers and Date Due leave it unset.
            editBoxDescription.RightToLeft = RightToLeft.No;
            editBoxDescription.ScrollBars = ScrollBars.Vertical;
            // Height 84 makes the box end at 140 + 84 = 224, the same bottom as the picture
            // buttons (200 + 24). The upper part of the form thus ends on one line, 12 pixels
            // above the tab control at 236.
            editBoxDescription.Size = new Size(232, 84);
            // labelDescription is both the target of this StickyLabel and a sibling in the outer
            // panel. Replacing the label means updating the StickyLabel, the Controls.Add call and
            // the label's own block together.
            StickyLabel editBoxDescriptionStickyLabel = new StickyLabel();
            editBoxDescriptionStickyLabel.LabelControl = labelDescription;
            editBoxDescription.StickyLabel = editBoxDescriptionStickyLabel;
            // Every edit box gets its own EditBoxStyle and Font. The editable ones all use a White
            // back colour, a SteelBlue border, an AliceBlue fade and a Solid fill.
            EditBoxStyle editBoxDescriptionStyle = new EditBoxStyle();
            editBoxDescriptionStyle.BackColor = Color.White;
            editBoxDescriptionStyle.BorderColor = Color.SteelBlue;
            editBoxDescriptionStyle.FadeColor = Color.AliceBlue;
            editBoxDescriptionStyle.FillStyle = FillStyle.Solid;
            editBoxDescriptionStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxDescription.Style = editBoxDescriptionStyle;
            // Tab order in this panel runs top to bottom: Item 0 (y 44), Category 1 (68), Model 2
            // (92), Serial Number 3 (116), Description 4 (140). Model is set up after Serial
            // Number in this method but comes first because it is higher on screen.
            editBoxDescription.TabIndex = 4;

            editBoxItem.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            editBoxItem.Description = null;
            editBoxItem.HintText = "";
            Mark editBoxItemMark = new Mark();
            editBoxItemMark.Style = new MarkStyle();
            Mark editBoxItemRightMark = new Mark();
            editBoxItemRightMark.Style = new MarkStyle();
            editBoxItem.LeftMark = editBoxItemMark;
            // 88 and 232 are the left edge and width shared by all five inputs in this column.
            // Together they give the common right edge 88 + 232 = 320, which the caption strips
            // and the gap to the image column are measured from.
            editBoxItem.Location = new Point(88, 44);
            editBoxItem.Name = "editBoxItem";
            editBoxItem.RightMark = editBoxItemRightMark;
            editBoxItem.Size = new Size(232, 20);
            StickyLabel editBoxItemStickyLabel = new StickyLabel();
            editBoxItemStickyLabel.LabelControl = labelItem;
            editBoxItem.StickyLabel = editBoxItemStickyLabel;
            EditBoxStyle editBoxItemStyle = new EditBoxStyle();
            editBoxItemStyle.BackColor = Color.White;
            editBoxItemStyle.BorderColor = Color.SteelBlue;
            editBoxItemStyle.FadeColor = Color.AliceBlue;
            editBoxItemStyle.FillStyle = FillStyle.Solid;
            editBoxItemStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxItem.Style = editBoxItemStyle;
            editBoxItem.TabIndex = 0;

            comboBoxCategory.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            comboBoxCategory.Description = null;
            Mark comboBoxCategoryMark = new Mark();
            comboBoxCategoryMark.Style = new MarkStyle();
            Mark comboBoxCategoryRightMark = new Mark();
            comboBoxCategoryRightMark.Style = new MarkStyle();
            comboBoxCategory.LeftMark = comboBoxCategoryMark;
            comboBoxCategory.Location = new Point(88, 68);
            comboBoxCategory.Name = "comboBoxCategory";
            comboBoxCategory.RightMark = comboBoxCategoryRightMark;
            comboBoxCategory.Size = new Size(232, 20);
            StickyLabel comboBoxCategoryStickyLabel = new StickyLabel();
            comboBoxCategoryStickyLabel.LabelControl = labelCategory;
            comboBoxCategory.StickyLabel = comboBoxCategoryStickyLabel;
            // This ComboBoxStyle cannot be the Windows Forms enum of that name, because it has
            // BackColor and ListStyle properties. Like Label and Button, it resolves to a type in
            // this namespace or an enclosing one.
            ComboBoxStyle comboBoxCategoryStyle = new ComboBoxStyle();
            comboBoxCategoryStyle.BackColor = Color.White;
            comboBoxCategoryStyle.BorderColor = Color.SteelBlue;
            comboBoxCategoryStyle.FadeColor = Color.AliceBlue;
            comboBoxCategoryStyle.FillStyle = FillStyle.Solid;
            // The drop-down list gets its own style object, and that object holds an item style.
            // Apart from being linked together, both are left at their initial values.
            ComboBoxStyleList comboBoxCategoryStyleList = new ComboBoxStyleList();
            ComboBoxStyleListItem comboBoxCategoryStyleListItem = new ComboBoxStyleListItem();
            comboBoxCategoryStyleList.ItemStyle = comboBoxCategoryStyleListItem;
            comboBoxCategoryStyle.ListStyle = comboBoxCategoryStyleList;
            // The combo style sets no Font, unlike every EditBoxStyle in this method.
            comboBoxCategory.Style = comboBoxCategoryStyle;
            comboBoxCategory.TabIndex = 1;

            editBoxSerialNumber.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            editBoxSerialNumber.Description = null;
            editBoxSerialNumber.HintText = "";
            Mark editBoxSerialNumberMark = new Mark();
            editBoxSerialNumberMark.Style = new MarkStyle();
            Mark editBoxSerialNumberRightMark = new Mark();
            editBoxSerialNumberRightMark.Style = new MarkStyle();
            editBoxSerialNumber.LeftMark = editBoxSerialNumberMark;
            editBoxSerialNumber.Location = new Point(88, 116);
            editBoxSerialNumber.Name = "editBoxSerialNumber";
            editBoxSerialNumber.RightMark = editBoxSerialNumberRightMark;
            editBoxSerialNumber.Size = new Size(232, 20);
            StickyLabel editBoxSerialNumberStickyLabel = new StickyLabel();
            editBoxSerialNumberStickyLabel.LabelControl = labelSerialNumber;
            editBoxSerialNumber.StickyLabel = editBoxSerialNumberStickyLabel;
            EditBoxStyle editBoxSerialNumberStyle = new EditBoxStyle();
            editBoxSerialNumberStyle.BackColor = Color.White;
            editBoxSerialNumberStyle.BorderColor = Color.SteelBlue;
            editBoxSerialNumberStyle.FadeColor = Color.AliceBlue;
            editBoxSerialNumberStyle.FillStyle = FillStyle.Solid;
            editBoxSerialNumberStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxSerialNumber.Style = editBoxSerialNumberStyle;
            editBoxSerialNumber.TabIndex = 3;

            editBoxModel.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            editBoxModel.Description = null;
            editBoxModel.HintText = "";
            Mark editBoxModelMark = new Mark();
            editBoxModelMark.Style = new MarkStyle();
            Mark editBoxModelRightMark = new Mark();
            editBoxModelRightMark.Style = new MarkStyle();
            editBoxModel.LeftMark = editBoxModelMark;
            editBoxModel.Location = new Point(88, 92);
            editBoxModel.Name = "editBoxModel";
            editBoxModel.RightMark = editBoxModelRightMark;
            editBoxModel.Size = new Size(232, 20);
            StickyLabel editBoxModelStickyLabel = new StickyLabel();
            editBoxModelStickyLabel.LabelControl = labelModel;
            editBoxModel.StickyLabel = editBoxModelStickyLabel;
            EditBoxStyle editBoxModelStyle = new EditBoxStyle();
            editBoxModelStyle.BackColor = Color.White;
            editBoxModelStyle.BorderColor = Color.SteelBlue;
            editBoxModelStyle.FadeColor = Color.AliceBlue;
            editBoxModelStyle.FillStyle = FillStyle.Solid;
            editBoxModelStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxModel.Style = editBoxModelStyle;
            editBoxModel.TabIndex = 2;

            // Picture area, a label rather than an image control. It spans 332 to 508 across and
            // 44 to 192 down, and the two picture buttons sit 8 pixels below it at y = 200.
            labelImage.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            labelImage.BackColor = Color.Transparent;
            labelImage.Cursor = Cursors.Default;
            labelImage.ForeColor = Color.DarkGray;
            // 332 + 176 = 508, which leaves a right margin of 524 − 508 = 16 pixels in the outer
            // panel.
            labelImage.Location = new Point(332, 44);
            labelImage.Name = "labelImage";
            labelImage.Size = new Size(176, 148);
            LabelStyle labelImageStyle = new LabelStyle();
            labelImageStyle.BackColor = Color.WhiteSmoke;
            labelImageStyle.BorderColor = Color.Silver;
            // Unlike the caption labels, whose styles set only Font and ForeColor, this style sets
            // a fill, a single border and a rounded shape, giving the picture area a visible
            // frame.
            labelImageStyle.BorderStyle = BorderStyle.FixedSingle;
            labelImageStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            labelImageStyle.ForeColor = Color.DarkGray;
            labelImageStyle.Shape = Shape.RoundedRectangle;
            labelImage.Style = labelImageStyle;
            labelImage.TabIndex = 32;
            labelImage.TabStop = false;
            // The word Image is the only content. No picture is assigned to this label anywhere in
            // this method.
            labelImage.Text = "Image";
            labelImage.TextAlign = ContentAlignment.MiddleCenter;

            // Docked to the top, so its Location does not decide where it sits. The 524 width
            // matches the outer panel, and the first field row starts 12 pixels below the 32 pixel
            // height, at y = 44.
            header1.BackColor = Color.Transparent;
            header1.Dock = DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = ContentAlignment.MiddleLeft;
            header1.Location = new Point(0, 0);
            header1.Name = "header1";
            header1.Size = new Size(524, 32);
            HeaderStyle header1Style = new HeaderStyle();
            HeaderBorderStyle header1StyleBorderBottom = new HeaderBorderStyle();
            // Only the bottom border has a nonzero width (3). Left, right and top are given
            // colours but a width of 0.
            header1StyleBorderBottom.Width = 3;
            // Each HeaderBorderStyle is a separate object assigned to one side. The header style
            // has four such slots (bottom, left, right and top), and all four are filled here.
            header1Style.BorderBottom = header1StyleBorderBottom;
            HeaderBorderStyle header1StyleBorderLeft = new HeaderBorderStyle();
            // The three-argument Color.FromArgb gives a fully opaque colour, with alpha 255.
            header1StyleBorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
            header1StyleBorderLeft.LineColor = Color.FromArgb(160, 191, 245);
            header1StyleBorderLeft.Width = 0;
            header1Style.BorderLeft = header1StyleBorderLeft;
            HeaderBorderStyle header1StyleBorderRight = new HeaderBorderStyle();
            header1StyleBorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            header1StyleBorderRight.LineColor = Color.FromArgb(158, 190, 245);
            header1StyleBorderRight.Width = 0;
            header1Style.BorderRight = header1StyleBorderRight;
            HeaderBorderStyle header1StyleBorderTop = new HeaderBorderStyle();
            header1StyleBorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            header1StyleBorderTop.LineColor = Color.FromArgb(158, 190, 245);
            header1StyleBorderTop.Width = 0;
            header1Style.BorderTop = header1StyleBorderTop;
            // The five-argument Font constructor names the unit explicitly as points and also
            // passes a GDI character set value. The header is Verdana 12.75 point bold, against
            // the 8.25 point face used everywhere else.
            header1Style.Font = new Font("Verdana", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
            header1.Style = header1Style;
            header1.TabIndex = 2;
            header1.Text = "Asset Form";
            header1.TextAlign = ContentAlignment.MiddleLeft;

            // Button bar, docked to the bottom with a border only along its top edge as a divider.
            // Its Location of (0, 386) is 426 - 40, where docking puts it at the panel's initial
            // size.
            containerPanel2.Border = ContainerPanelBorder.Top;
            // Cancel is added before Save. The two buttons do not overlap, so this order does not
            // affect what is visible.
            containerPanel2.Controls.Add(buttonCancel);
            containerPanel2.Controls.Add(buttonSave);
            // Docking to the bottom keeps the bar at 40 pixels high and as wide as the outer panel
            // at every size, pinned to that panel's bottom edge.
            containerPanel2.Dock = DockStyle.Bottom;
            containerPanel2.Location = new Point(0, 386);
            containerPanel2.Name = "containerPanel2";
            containerPanel2.Size = new Size(524, 40);
            ContainerPanelStyle containerPanel2Style = new ContainerPanelStyle();
            // The Gainsboro fill and the Silver single border in the style mark the bar off from
            // the outer panel, whose style sets no colours.
            containerPanel2Style.BackColor = Color.Gainsboro;
            containerPanel2Style.BorderColor = Color.Silver;
            containerPanel2Style.BorderStyle = BorderStyle.FixedSingle;
            containerPanel2.Style = containerPanel2Style;
            // 33 is the highest TabIndex among the outer panel's direct children, so the button
            // bar comes last in that panel's tab order.
            containerPanel2.TabIndex = 33;

            // Save and Cancel anchor Top and Right inside the bar, so they stay at its right end
            // when it widens. Cancel ends at 428 + 84 = 512, 12 pixels from the 524 edge. Save
            // ends at 336 + 84 = 420, 8 pixels before Cancel starts.
            buttonCancel.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            buttonCancel.Description = null;
            // Cancel carries DialogResult.Cancel and Save carries DialogResult.OK. The two picture
            // buttons carry None.
            buttonCancel.DialogResult = DialogResult.Cancel;
            // y = 8 with a height of 24 puts the button between 8 and 32 in the 40 pixel bar,
            // leaving 8 pixels above and 8 below.
            buttonCancel.Location = new Point(428, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(84, 24);
            ButtonStyle buttonCancelStyle = new ButtonStyle();
            // Save and Cancel share one style recipe: WhiteSmoke back colour, Gray border and
            // DarkGray fade. The picture buttons use a DarkGray border and a Silver fade instead.
            buttonCancelStyle.BackColor = Color.WhiteSmoke;
            buttonCancelStyle.BorderColor = Color.Gray;
            buttonCancelStyle.FadeColor = Color.DarkGray;
            buttonCancelStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            // RoundedSmall is the theme on all four buttons in this method.
            buttonCancelStyle.Theme = ButtonTheme.RoundedSmall;
            buttonCancel.Style = buttonCancelStyle;
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";

            buttonSave.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            buttonSave.Description = null;
            buttonSave.DialogResult = DialogResult.OK;
            buttonSave.Location = new Point(336, 8);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(84, 24);
            ButtonStyle buttonSaveStyle = new ButtonStyle();
            buttonSaveStyle.BackColor = Color.WhiteSmoke;
            buttonSaveStyle.BorderColor = Color.Gray;
            buttonSaveStyle.FadeColor = Color.DarkGray;
            buttonSaveStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            buttonSaveStyle.Theme = ButtonTheme.RoundedSmall;
            buttonSave.Style = buttonSaveStyle;
            // Within the bar Save is TabIndex 0 and Cancel 1, so Save, the left button, is reached
            // first.
            buttonSave.TabIndex = 0;
            buttonSave.Text = "Save";

            // Insert and Delete Picture sit in one row under the image label and share its Top and
            // Right anchor. Insert runs from 332 to 416, then an 8 pixel gap, and Delete runs from
            // 424 to 508, ending with the label.
            buttonInsertPicture.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            buttonInsertPicture.Description = null;
            buttonInsertPicture.DialogResult = DialogResult.None;
            buttonInsertPicture.Location = new Point(332, 200);
            buttonInsertPicture.Name = "buttonInsertPicture";
            // 84 x 24 is the size of all four buttons.
            buttonInsertPicture.Size = new Size(84, 24);
            ButtonStyle buttonInsertPictureStyle = new ButtonStyle();
            buttonInsertPictureStyle.BackColor = Color.WhiteSmoke;
            buttonInsertPictureStyle.BorderColor = Color.DarkGray;
            buttonInsertPictureStyle.FadeColor = Color.Silver;
            buttonInsertPictureStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            buttonInsertPictureStyle.Theme = ButtonTheme.RoundedSmall;
            buttonInsertPicture.Style = buttonInsertPictureStyle;
            // 30 and 31 put the picture buttons after tabControl1 (28) in the outer panel's tab
            // order, even though they sit above it on screen. Focus goes through the five inputs,
            // then the tab control, then Insert and Delete Picture, then the bar.
            buttonInsertPicture.TabIndex = 30;
            buttonInsertPicture.Text = "Insert Picture";

            buttonDeletePicture.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            buttonDeletePicture.Description = null;
            buttonDeletePicture.DialogResult= DialogResult.None;
            buttonDeletePicture.Location = new Point(424, 200);
            buttonDeletePicture.Name = "buttonDeletePicture";
            buttonDeletePicture.Size = new Size(84, 24);
            ButtonStyle buttonDeletePictureStyle = new ButtonStyle();
            buttonDeletePictureStyle.BackColor = Color.WhiteSmoke;
            buttonDeletePictureStyle.BorderColor = Color.DarkGray;
            buttonDeletePictureStyle.FadeColor = Color.Silver;
            buttonDeletePictureStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            buttonDeletePictureStyle.Theme = ButtonTheme.RoundedSmall;
            buttonDeletePicture.Style = buttonDeletePictureStyle;
            buttonDeletePicture.TabIndex = 31;
            buttonDeletePicture.Text = "Delete Picture";

            // Each page is put both into Controls and into Pages. Pages lists them as Acquired,
            // Depreciated, Loaned To.
            tabControl1.Controls.Add(TabPageAcquired);
            // The Controls.Add calls take the pages as Acquired, Loaned To, Depreciated. Adding or
            // removing a page means changing both these calls and the Pages.AddRange array below.
            tabControl1.Controls.Add(TabPageLoanedTo);
            tabControl1.Controls.Add(TabPageDepreciated);
            // The tab control spans 12 to 508 across, the same right edge as the image column, and
            // 236 to 372 down. That leaves 14 pixels above the button bar at 386.
            tabControl1.Location = new Point(12, 236);
            tabControl1.Name = "tabControl1";
            tabControl1.Pages.AddRange(new TabPage[] {
            TabPageAcquired,
            TabPageDepreciated,
            TabPageLoanedTo});
            tabControl1.Size = new Size(496, 136);
            // The tab control gets a new TabControlStyle holding a new TabButtonStyle. Each page
            // below is given its own new pair of the same two types as its style.
            TabControlStyle tabControl1Style = new TabControlStyle();
            TabButtonStyle tabControl1StyleTabButtonStyle = new TabButtonStyle();
            tabControl1Style.TabButtonStyle = tabControl1StyleTabButtonStyle;
            tabControl1.Style = tabControl1Style;
            tabControl1.TabIndex = 28;

            // Purchased From runs from 96 to 316, wider than the 96 pixel date and cost inputs in
            // the same column. Its label runs from 8 to 316 beneath it.
            editBoxPurchasedFrom.Description = null;
            editBoxPurchasedFrom.HintText = "";
            Mark editBoxPurchasedFromMark = new Mark();
            editBoxPurchasedFromMark.Style = new MarkStyle();
            Mark editBoxPurchasedFromRightMark = new Mark();
            editBoxPurchasedFromRightMark.Style = new MarkStyle();
            editBoxPurchasedFrom.LeftMark = editBoxPurchasedFromMark;
            // Purchased From is the third row of the Acquired page (y = 60), below Purchased at 12
            // and In Service at 36, with Cost under it at 84.
            editBoxPurchasedFrom.Location = new Point(96, 60);
            editBoxPurchasedFrom.Name = "editBoxPurchasedFrom";
            editBoxPurchasedFrom.RightMark = editBoxPurchasedFromRightMark;
            editBoxPurchasedFrom.RightToLeft = RightToLeft.No;
            editBoxPurchasedFrom.Size = new Size(220, 20);
            StickyLabel editBoxPurchasedFromStickyLabel = new StickyLabel();
            editBoxPurchasedFromStickyLabel.LabelControl = labelPurchasedFrom;
            editBoxPurchasedFrom.StickyLabel = editBoxPurchasedFromStickyLabel;
            EditBoxStyle editBoxPurchasedFromStyle = new EditBoxStyle();
            editBoxPurchasedFromStyle.BackColor = Color.White;
            editBoxPurchasedFromStyle.BorderColor = Color.SteelBlue;
            editBoxPurchasedFromStyle.FadeColor = Color.AliceBlue;
            editBoxPurchasedFromStyle.FillStyle = FillStyle.Solid;
            editBoxPurchasedFromStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxPurchasedFrom.Style = editBoxPurchasedFromStyle;
            editBoxPurchasedFrom.TabIndex = 2;

            // No control on the Acquired page sets an Anchor. They keep the default Top and Left
            // anchoring and stay fixed relative to the page's top left corner.
            datePickerInService.Description = null;
            Mark datePickerInServiceMark = new Mark();
            datePickerInServiceMark.Style = new MarkStyle();
            Mark datePickerInServiceRightMark = new Mark();
            datePickerInServiceRightMark.Style = new MarkStyle();
            datePickerInService.LeftMark = datePickerInServiceMark;
            datePickerInService.Location = new Point(96, 36);
            datePickerInService.Name = "datePickerInService";
            datePickerInService.RightMark = datePickerInServiceRightMark;
            // 96 is the width of both pickers and the cost box on this page, and each of them ends
            // at 96 + 96 = 192, like their labels.
            datePickerInService.Size = new Size(96, 20);
            StickyLabel datePickerInServiceStickyLabel = new StickyLabel();
            datePickerInServiceStickyLabel.LabelControl = labelInService;
            datePickerInService.StickyLabel = datePickerInServiceStickyLabel;
            // Each DatePickerStyle carries its own calendar style. The calendar's back colour is
            // SystemColors.Window, which follows the system window colour rather than a fixed
            // value.
            DatePickerStyle datePickerInServiceStyle = new DatePickerStyle();
            datePickerInServiceStyle.BackColor = Color.White;
            datePickerInServiceStyle.BorderColor = Color.SteelBlue;
            DatePickerCalendarStyle datePickerInServiceCalendarStyle = new DatePickerCalendarStyle();
            datePickerInServiceCalendarStyle.BackColor = SystemColors.Window;
            datePickerInServiceCalendarStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            datePickerInServiceStyle.CalendarStyle = datePickerInServiceCalendarStyle;
            datePickerInServiceStyle.FadeColor = Color.AliceBlue;
            datePickerInServiceStyle.FillStyle = FillStyle.Solid;
            datePickerInService.Style = datePickerInServiceStyle;
            datePickerInService.TabIndex = 1;
            // new DateTime(0) is zero ticks, which is DateTime.MinValue. How the picker shows or
            // treats that value is up to DatePicker. All four pickers on this form start from it.
            datePickerInService.Value = new DateTime(0);

            datePickerPurchased.Description = null;
            Mark datePickerPurchasedMark = new Mark();
            datePickerPurchasedMark.Style = new MarkStyle();
            Mark datePickerPurchasedRightMark = new Mark();
            datePickerPurchasedRightMark.Style = new MarkStyle();
            datePickerPurchased.LeftMark = datePickerPurchasedMark;
            // (96, 12) is the top row of the Acquired page, at the same y = 12 as the top rows of
            // the other two pages.
            datePickerPurchased.Location = new Point(96, 12);
            datePickerPurchased.Name = "datePickerPurchased";
            datePickerPurchased.RightMark = datePickerPurchasedRightMark;
            datePickerPurchased.Size = new Size(96, 20);
            StickyLabel datePickerPurchasedStickyLabel = new StickyLabel();
            datePickerPurchasedStickyLabel.LabelControl = labelPurchased;
            datePickerPurchased.StickyLabel = datePickerPurchasedStickyLabel;
            DatePickerStyle datePickerPurchasedStyle = new DatePickerStyle();
            datePickerPurchasedStyle.BackColor = Color.White;
            datePickerPurchasedStyle.BorderColor = Color.SteelBlue;
            DatePickerCalendarStyle datePickerPurchasedCalendarStyle = new DatePickerCalendarStyle();
            datePickerPurchasedCalendarStyle.BackColor = SystemColors.Window;
            datePickerPurchasedCalendarStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            datePickerPurchasedStyle.CalendarStyle = datePickerPurchasedCalendarStyle;
            datePickerPurchasedStyle.FadeColor = Color.AliceBlue;
            datePickerPurchasedStyle.FillStyle = FillStyle.Solid;
            datePickerPurchased.Style = datePickerPurchasedStyle;
            datePickerPurchased.TabIndex = 0;
            datePickerPurchased.Value = new DateTime(0);
            
            editBoxCost.Description = null;
            editBoxCost.HintText = "";
            Mark editBoxCostMark = new Mark();
            editBoxCostMark.Style = new MarkStyle();
            Mark editBoxCostRightMark = new Mark();
            editBoxCostRightMark.Style = new MarkStyle();
            editBoxCost.LeftMark = editBoxCostMark;
            editBoxCost.Location = new Point(96, 84);
            editBoxCost.Name = "editBoxCost";
            editBoxCost.RightMark = editBoxCostRightMark;
            editBoxCost.RightToLeft = RightToLeft.No;
            editBoxCost.Size = new Size(96, 20);
            StickyLabel editBoxCostStickyLabel = new StickyLabel();
            editBoxCostStickyLabel.LabelControl = labelCost;
            editBoxCost.StickyLabel = editBoxCostStickyLabel;
            EditBoxStyle editBoxCostStyle = new EditBoxStyle();
            editBoxCostStyle.BackColor = Color.White;
            editBoxCostStyle.BorderColor = Color.SteelBlue;
            editBoxCostStyle.FadeColor = Color.AliceBlue;
            editBoxCostStyle.FillStyle = FillStyle.Solid;
            editBoxCostStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxCost.Style = editBoxCostStyle;
            // Only the relative order of TabIndex values counts. 37 after Purchased 0, In Service
            // 1 and Purchased From 2 still makes Cost last, which matches its place at the bottom
            // of the page at y = 84.
            editBoxCost.TabIndex = 37;
            // Cost text is right aligned. The other edit boxes on the form keep their default
            // alignment.
            editBoxCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            //
            // TabPageAcquired
            //
            TabPageAcquired.Controls.Add(datePickerInService);
            TabPageAcquired.Controls.Add(datePickerPurchased);
            TabPageAcquired.Controls.Add(editBoxCost);
            TabPageAcquired.Controls.Add(editBoxPurchasedFrom);
            // The labels are added in the order Purchased From, Cost, Purchased, In Service. None
            // of their strips overlap each other, so the order among them has no visible effect.
            TabPageAcquired.Controls.Add(labelPurchasedFrom);
            TabPageAcquired.Controls.Add(labelCost);
            TabPageAcquired.Controls.Add(labelPurchased);
            TabPageAcquired.Controls.Add(labelInService);
            // Each page sits at (1, 22) and is 494 x 113 inside the 496 x 136 tab control. 1 + 494
            // = 495 and 22 + 113 = 135, so one pixel is left at the right and bottom edges and 22
            // pixels at the top.
            TabPageAcquired.Location = new Point(1, 22);
            TabPageAcquired.Name = "TabPageAcquired";
            TabPageAcquired.Size = new Size(494, 113);
            TabControlStyle TabPageAcquiredStyle = new TabControlStyle();
            TabButtonStyle TabPageAcquiredStyleTabButtonStyle = new TabButtonStyle();
            // Each page gets new style objects of its own, so restyling one tab page leaves the
            // other two unchanged.
            TabPageAcquiredStyle.TabButtonStyle = TabPageAcquiredStyleTabButtonStyle;
            TabPageAcquired.Style = TabPageAcquiredStyle;
            TabPageAcquired.TabIndex = 0;
            TabPageAcquired.Text = "Acquired";

            // The right column of this page (Cost, Book Value, Depreciation) anchors Top and Right
            // and ends at x = 480, 14 pixels inside the 494 wide page. The left column sets no
            // anchor.
            editBoxDepreciation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editBoxDepreciation.Description = null;
            editBoxDepreciation.HintText = "";
            Mark editBoxDepreciationMark = new Mark();
            editBoxDepreciationMark.Style = new MarkStyle();
            Mark editBoxDepreciationRightMark = new Mark();
            editBoxDepreciationRightMark.Style = new MarkStyle();
            editBoxDepreciation.LeftMark = editBoxDepreciationMark;
            // (384, 60) is the third row of the right column, below Cost2 at 12 and Book Value at
            // 36.
            editBoxDepreciation.Location = new Point(384, 60);
            editBoxDepreciation.Name = "editBoxDepreciation";
            // On this page Depreciation, Book Value and Remaining Life are read-only, and only
            // Depreciation Life and Cost take input. The read-only boxes leave BackColor and
            // BorderColor unset in their styles, unlike the editable ones.
            editBoxDepreciation.ReadOnly = true;
            editBoxDepreciation.RightMark = editBoxDepreciationRightMark;
            editBoxDepreciation.RightToLeft = RightToLeft.No;
            editBoxDepreciation.Size = new Size(96, 20);
            StickyLabel editBoxDepreciationStickyLabel = new StickyLabel();
            editBoxDepreciationStickyLabel.LabelControl = labelDepreciation;
            editBoxDepreciation.StickyLabel = editBoxDepreciationStickyLabel;
            EditBoxStyle editBoxDepreciationStyle = new EditBoxStyle();
            // Depreciation keeps FillStyle.Solid, while the other read-only boxes, Book Value and
            // Remaining Life on this page and Date Due on Loaned To, use FillStyle.None.
            editBoxDepreciationStyle.FadeColor = Color.AliceBlue;
            editBoxDepreciationStyle.FillStyle = FillStyle.Solid;
            editBoxDepreciationStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxDepreciation.Style = editBoxDepreciationStyle;
            editBoxDepreciation.TabIndex = 4;

            editBoxBookValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editBoxBookValue.Description = null;
            editBoxBookValue.HintText = "";
            Mark editBoxBookValueMark = new Mark();
            editBoxBookValueMark.Style = new MarkStyle();
            Mark editBoxBookValueRightMark = new Mark();
            editBoxBookValueRightMark.Style = new MarkStyle();
            editBoxBookValue.LeftMark = editBoxBookValueMark;
            editBoxBookValue.Location = new Point(384, 36);
            editBoxBookValue.Name = "editBoxBookValue";
            editBoxBookValue.ReadOnly = true;
            editBoxBookValue.RightMark = editBoxBookValueRightMark;
            editBoxBookValue.RightToLeft = RightToLeft.No;
            editBoxBookValue.Size = new Size(96, 20);
            StickyLabel editBoxBookValueStickyLabel = new StickyLabel();
            editBoxBookValueStickyLabel.LabelControl = labelBookValue;
            editBoxBookValue.StickyLabel = editBoxBookValueStickyLabel;
            EditBoxStyle editBoxBookValueStyle = new EditBoxStyle();
            editBoxBookValueStyle.FadeColor = Color.AliceBlue;
            editBoxBookValueStyle.FillStyle = FillStyle.None;
            editBoxBookValueStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxBookValue.Style = editBoxBookValueStyle;
            editBoxBookValue.TabIndex = 3;

            editBoxCost2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editBoxCost2.Description = null;
            editBoxCost2.HintText = "";
            Mark editBoxCost2Mark = new Mark();
            editBoxCost2Mark.Style = new MarkStyle();
            Mark editBoxCost2RightMark = new Mark();
            editBoxCost2RightMark.Style = new MarkStyle();
            editBoxCost2.LeftMark = editBoxCost2Mark;
            // Cost2 heads the right column at y = 12. It is editable, with the same White,
            // SteelBlue and AliceBlue style as the other editable boxes.
            editBoxCost2.Location = new Point(384, 12);
            editBoxCost2.Name = "editBoxCost2";
            editBoxCost2.RightMark = editBoxCost2RightMark;
            editBoxCost2.RightToLeft = RightToLeft.No;
            editBoxCost2.Size = new Size(96, 20);
            StickyLabel editBoxCost2StickyLabel = new StickyLabel();
            editBoxCost2StickyLabel.LabelControl = labelCost2;
            editBoxCost2.StickyLabel = editBoxCost2StickyLabel;
            EditBoxStyle editBoxCost2Style = new EditBoxStyle();
            editBoxCost2Style.BackColor = Color.White;
            editBoxCost2Style.BorderColor = Color.SteelBlue;
            editBoxCost2Style.FadeColor = Color.AliceBlue;
            editBoxCost2Style.FillStyle = FillStyle.Solid;
            editBoxCost2Style.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxCost2.Style = editBoxCost2Style;
            editBoxCost2.TabIndex = 2;

            editBoxRemainingLife.Description = null;
            editBoxRemainingLife.HintText = "";
            Mark editBoxRemainingLifeMark = new Mark();
            editBoxRemainingLifeMark.Style = new MarkStyle();
            Mark editBoxRemainingLifeRightMark = new Mark();
            editBoxRemainingLifeRightMark.Style = new MarkStyle();
            editBoxRemainingLife.LeftMark = editBoxRemainingLifeMark;
            // Remaining Life is 60 wide, running from 140 to 200. Its right edge matches its
            // label's (25 + 175 = 200).
            editBoxRemainingLife.Location = new Point(140, 36);
            editBoxRemainingLife.Name = "editBoxRemainingLife";
            editBoxRemainingLife.ReadOnly = true;
            editBoxRemainingLife.RightMark = editBoxRemainingLifeRightMark;
            editBoxRemainingLife.RightToLeft = RightToLeft.No;
            editBoxRemainingLife.Size = new Size(60, 20);
            StickyLabel editBoxRemainingLifeStickyLabel = new StickyLabel();
            editBoxRemainingLifeStickyLabel.LabelControl = labelRemainingLife;
            editBoxRemainingLife.StickyLabel = editBoxRemainingLifeStickyLabel;
            EditBoxStyle editBoxRemainingLifeStyle = new EditBoxStyle();
            editBoxRemainingLifeStyle.FadeColor = Color.AliceBlue;
            editBoxRemainingLifeStyle.FillStyle = FillStyle.None;
            editBoxRemainingLifeStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxRemainingLife.Style = editBoxRemainingLifeStyle;
            editBoxRemainingLife.TabIndex = 1;

            editBoxDepreciationLife.Description = null;
            editBoxDepreciationLife.HintText = "";
            Mark editBoxDepreciationLifeMark = new Mark();
            editBoxDepreciationLifeMark.Style = new MarkStyle();
            Mark editBoxDepreciationLifeRightMark = new Mark();
            editBoxDepreciationLifeRightMark.Style = new MarkStyle();
            editBoxDepreciationLife.LeftMark = editBoxDepreciationLifeMark;
            editBoxDepreciationLife.Location = new Point(140, 12);
            editBoxDepreciationLife.Name = "editBoxDepreciationLife";
            editBoxDepreciationLife.RightMark = editBoxDepreciationLifeRightMark;
            editBoxDepreciationLife.RightToLeft = RightToLeft.No;
            editBoxDepreciationLife.Size = new Size(60, 20);
            StickyLabel editBoxDepreciationLifeStickyLabel = new StickyLabel();
            editBoxDepreciationLifeStickyLabel.LabelControl = labelDepreciationLife;
            editBoxDepreciationLife.StickyLabel = editBoxDepreciationLifeStickyLabel;
            EditBoxStyle editBoxDepreciationLifeStyle = new EditBoxStyle();
            editBoxDepreciationLifeStyle.BackColor = Color.White;
            editBoxDepreciationLifeStyle.BorderColor = Color.SteelBlue;
            editBoxDepreciationLifeStyle.FadeColor = Color.AliceBlue;
            editBoxDepreciationLifeStyle.FillStyle = FillStyle.Solid;
            editBoxDepreciationLifeStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxDepreciationLife.Style = editBoxDepreciationLifeStyle;
            // Tab order on this page goes down the left column, then down the right: Depreciation
            // Life 0, Remaining Life 1, Cost 2, Book Value 3, Depreciation 4.
            editBoxDepreciationLife.TabIndex = 0;

            //
            // TabPageDepreciated
            //
            TabPageDepreciated.Controls.Add(editBoxDepreciation);
            TabPageDepreciated.Controls.Add(editBoxBookValue);
            TabPageDepreciated.Controls.Add(editBoxCost2);
            TabPageDepreciated.Controls.Add(editBoxRemainingLife);
            TabPageDepreciated.Controls.Add(editBoxDepreciationLife);
            // labelDepreciation from 313, labelBookValue from 318 and labelCost2 from 352 all
            // reach under the boxes that start at 384. labelDepreciationLife and
            // labelRemainingLife reach under the boxes at 140. Adding any of these labels before
            // its box would cover that box.
            TabPageDepreciated.Controls.Add(labelDepreciationLife);
            TabPageDepreciated.Controls.Add(labelRemainingLife);
            TabPageDepreciated.Controls.Add(labelCost2);
            TabPageDepreciated.Controls.Add(labelBookValue);
            TabPageDepreciated.Controls.Add(labelDepreciation);
            TabPageDepreciated.Location = new Point(1, 22);
            TabPageDepreciated.Name = "TabPageDepreciated";
            TabPageDepreciated.Size = new Size(494, 113);
            TabControlStyle TabPageDepreciatedStyle = new TabControlStyle();
            TabButtonStyle TabPageDepreciatedStyleTabButtonStyle = new TabButtonStyle();
            TabPageDepreciatedStyle.TabButtonStyle = TabPageDepreciatedStyleTabButtonStyle;
            TabPageDepreciated.Style = TabPageDepreciatedStyle;
            TabPageDepreciated.TabIndex = 0;
            TabPageDepreciated.Text = "Depreciated";

            datePickerCheckInDate.Description = null;
            Mark datePickerCheckInDateMark = new Mark();
            datePickerCheckInDateMark.Style = new MarkStyle();
            Mark datePickerCheckInDateRightMark = new Mark();
            datePickerCheckInDateRightMark.Style = new MarkStyle();
            datePickerCheckInDate.LeftMark = datePickerCheckInDateMark;
            datePickerCheckInDate.Location = new Point(384, 60);
            datePickerCheckInDate.Name = "datePickerCheckInDate";
            datePickerCheckInDate.RightMark = datePickerCheckInDateRightMark;
            datePickerCheckInDate.Size = new Size(96, 20);
            StickyLabel datePickerCheckInDateStickyLabel = new StickyLabel();
            datePickerCheckInDateStickyLabel.LabelControl = labelCheckInDate;
            datePickerCheckInDate.StickyLabel = datePickerCheckInDateStickyLabel;
            DatePickerStyle datePickerCheckInDateStyle = new DatePickerStyle();
            datePickerCheckInDateStyle.BackColor = Color.White;
            datePickerCheckInDateStyle.BorderColor = Color.SteelBlue;
            DatePickerCalendarStyle datePickerCheckInDateCalendarStyle = new DatePickerCalendarStyle();
            // These are the same calendar settings as the two Acquired pickers: the system window
            // colour behind the calendar and an 8.25 point font.
            datePickerCheckInDateCalendarStyle.BackColor = SystemColors.Window;
            datePickerCheckInDateCalendarStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            datePickerCheckInDateStyle.CalendarStyle = datePickerCheckInDateCalendarStyle;
            datePickerCheckInDateStyle.FadeColor = Color.AliceBlue;
            datePickerCheckInDateStyle.FillStyle = FillStyle.Solid;
            datePickerCheckInDate.Style = datePickerCheckInDateStyle;
            datePickerCheckInDate.TabIndex = 4;
            datePickerCheckInDate.Value = new DateTime(0);

            datePickerCheckOutDate.Description = null;
            Mark datePickerCheckOutDateMark = new Mark();
            datePickerCheckOutDateMark.Style = new MarkStyle();
            Mark datePickerCheckOutDateRightMark = new Mark();
            datePickerCheckOutDateRightMark.Style = new MarkStyle();
            datePickerCheckOutDate.LeftMark = datePickerCheckOutDateMark;
            datePickerCheckOutDate.Location = new Point(384, 12);
            datePickerCheckOutDate.Name = "datePickerCheckOutDate";
            datePickerCheckOutDate.RightMark = datePickerCheckOutDateRightMark;
            datePickerCheckOutDate.Size = new Size(96, 20);
            StickyLabel datePickerCheckOutDateStickyLabel = new StickyLabel();
            datePickerCheckOutDateStickyLabel.LabelControl = labelCheckOutDate;
            datePickerCheckOutDate.StickyLabel = datePickerCheckOutDateStickyLabel;
            DatePickerStyle datePickerCheckOutDateStyle = new DatePickerStyle();
            datePickerCheckOutDateStyle.BackColor = Color.White;
            datePickerCheckOutDateStyle.BorderColor = Color.SteelBlue;
            DatePickerCalendarStyle datePickerCheckOutDateCalendarStyle = new DatePickerCalendarStyle();
            datePickerCheckOutDateCalendarStyle.BackColor = SystemColors.Window;
            datePickerCheckOutDateCalendarStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            datePickerCheckOutDateStyle.CalendarStyle = datePickerCheckOutDateCalendarStyle;
            datePickerCheckOutDateStyle.FadeColor = Color.AliceBlue;
            datePickerCheckOutDateStyle.FillStyle = FillStyle.Solid;
            datePickerCheckOutDate.Style = datePickerCheckOutDateStyle;
            datePickerCheckOutDate.TabIndex = 2;
            datePickerCheckOutDate.Value = new DateTime(0);

            editBoxDateDue.Description = null;
            editBoxDateDue.HintText = "";
            Mark editBoxDateDueMark = new Mark();
            editBoxDateDueMark.Style = new MarkStyle();
            Mark editBoxDateDueRightMark = new Mark();
            editBoxDateDueRightMark.Style = new MarkStyle();
            editBoxDateDue.LeftMark = editBoxDateDueMark;
            editBoxDateDue.Location = new Point(384, 84);
            editBoxDateDue.Name = "editBoxDateDue";
            // Date Due is a read-only edit box, not a date picker, and its style sets no colours.
            editBoxDateDue.ReadOnly = true;
            editBoxDateDue.RightMark = editBoxDateDueRightMark;
            editBoxDateDue.Size = new Size(96, 20);
            StickyLabel editBoxDateDueStickyLabel = new StickyLabel();
            editBoxDateDueStickyLabel.LabelControl = labelDateDue;
            editBoxDateDue.StickyLabel = editBoxDateDueStickyLabel;
            EditBoxStyle editBoxDateDueStyle = new EditBoxStyle();
            editBoxDateDueStyle.FillStyle = FillStyle.None;
            editBoxDateDueStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxDateDue.Style = editBoxDateDueStyle;
            editBoxDateDue.TabIndex = 5;

            // In the right column of this page only Days Until Due anchors Top and Right. The two
            // pickers and Date Due set no anchor.
            editBoxDaysUntilDue.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            editBoxDaysUntilDue.Description = null;
            editBoxDaysUntilDue.HintText = "";
            Mark editBoxDaysUntilDueMark = new Mark();
            editBoxDaysUntilDueMark.Style = new MarkStyle();
            Mark editBoxDaysUntilDueRightMark = new Mark();
            editBoxDaysUntilDueRightMark.Style = new MarkStyle();
            editBoxDaysUntilDue.LeftMark = editBoxDaysUntilDueMark;
            editBoxDaysUntilDue.Location = new Point(384, 36);
            editBoxDaysUntilDue.Name = "editBoxDaysUntilDue";
            editBoxDaysUntilDue.RightMark = editBoxDaysUntilDueRightMark;
            editBoxDaysUntilDue.RightToLeft = RightToLeft.No;
            editBoxDaysUntilDue.Size = new Size(96, 20);
            StickyLabel editBoxDaysUntilDueStickyLabel = new StickyLabel();
            editBoxDaysUntilDueStickyLabel.LabelControl = labelDaysUntilDue;
            editBoxDaysUntilDue.StickyLabel = editBoxDaysUntilDueStickyLabel;
            EditBoxStyle editBoxDaysUntilDueStyle = new EditBoxStyle();
            editBoxDaysUntilDueStyle.BackColor = Color.White;
            editBoxDaysUntilDueStyle.BorderColor = Color.SteelBlue;
            editBoxDaysUntilDueStyle.FadeColor = Color.AliceBlue;
            editBoxDaysUntilDueStyle.FillStyle = FillStyle.Solid;
            editBoxDaysUntilDueStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxDaysUntilDue.Style = editBoxDaysUntilDueStyle;
            // Tab order on this page goes down the left column, then down the right: Assigned To
            // 0, Location 1, Check Out Date 2, Days Until Due 3, Check In Date 4, Date Due 5.
            editBoxDaysUntilDue.TabIndex = 3;

            // Assigned To and Location anchor Left and Right and run from 76 to 260. That meets
            // their labels' right edge, 24 + 236 = 260.
            editBoxLocation.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            editBoxLocation.Description = null;
            editBoxLocation.HintText = "";
            Mark editBoxLocationMark = new Mark();
            editBoxLocationMark.Style = new MarkStyle();
            Mark editBoxLocationRightMark = new Mark();
            editBoxLocationRightMark.Style = new MarkStyle();
            editBoxLocation.LeftMark = editBoxLocationMark;
            // Location sits one row below Assigned To, at y = 36, and has the same 184 pixel
            // width.
            editBoxLocation.Location = new Point(76, 36);
            editBoxLocation.Name = "editBoxLocation";
            editBoxLocation.RightMark = editBoxLocationRightMark;
            editBoxLocation.RightToLeft = RightToLeft.No;
            editBoxLocation.Size = new Size(184, 20);
            StickyLabel editBoxLocationStickyLabel = new StickyLabel();
            editBoxLocationStickyLabel.LabelControl = labelLocation;
            editBoxLocation.StickyLabel = editBoxLocationStickyLabel;
            EditBoxStyle editBoxLocationStyle = new EditBoxStyle();
            editBoxLocationStyle.BackColor = Color.White;
            editBoxLocationStyle.BorderColor = Color.SteelBlue;
            editBoxLocationStyle.FadeColor = Color.AliceBlue;
            editBoxLocationStyle.FillStyle = FillStyle.Solid;
            editBoxLocationStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxLocation.Style = editBoxLocationStyle;
            editBoxLocation.TabIndex = 1;

            editBoxAssignedTo.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            editBoxAssignedTo.Description = null;
            editBoxAssignedTo.HintText = "";
            Mark editBoxAssignedToMark = new Mark();
            editBoxAssignedToMark.Style = new MarkStyle();
            Mark editBoxAssignedToRightMark = new Mark();
            editBoxAssignedToRightMark.Style = new MarkStyle();
            editBoxAssignedTo.LeftMark = editBoxAssignedToMark;
            editBoxAssignedTo.Location = new Point(76, 12);
            // The same editBox15 string the component was created under.
            editBoxAssignedTo.Name = "editBox15";
            editBoxAssignedTo.RightMark = editBoxAssignedToRightMark;
            editBoxAssignedTo.RightToLeft = RightToLeft.No;
            editBoxAssignedTo.Size = new Size(184, 20);
            StickyLabel editBoxAssignedToStickyLabel = new StickyLabel();
            editBoxAssignedToStickyLabel.LabelControl = labelAssignedTo;
            editBoxAssignedTo.StickyLabel = editBoxAssignedToStickyLabel;
            EditBoxStyle editBoxAssignedToStyle = new EditBoxStyle();
            editBoxAssignedToStyle.BackColor = Color.White;
            editBoxAssignedToStyle.BorderColor = Color.SteelBlue;
            editBoxAssignedToStyle.FadeColor = Color.AliceBlue;
            editBoxAssignedToStyle.FillStyle = FillStyle.Solid;
            editBoxAssignedToStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            editBoxAssignedTo.Style = editBoxAssignedToStyle;
            editBoxAssignedTo.TabIndex = 0;

            //
            // TabPageLoanedTo
            //
            TabPageLoanedTo.Controls.Add(editBoxDateDue);
            TabPageLoanedTo.Controls.Add(datePickerCheckInDate);
            // The inputs are added in the order Date Due, Check In, Days Until Due, Check Out,
            // Location, Assigned To, which is neither their screen order nor their tab order. No
            // two of them overlap, so this order has no visible effect.
            TabPageLoanedTo.Controls.Add(editBoxDaysUntilDue);
            TabPageLoanedTo.Controls.Add(datePickerCheckOutDate);
            TabPageLoanedTo.Controls.Add(editBoxLocation);
            TabPageLoanedTo.Controls.Add(editBoxAssignedTo);
            // labelAssignedTo from 6 and labelLocation from 24 both run to 260, under the boxes
            // that start at 76. The right-column labels reach under the inputs at 384 in the same
            // way, which is why all six labels come after the inputs.
            TabPageLoanedTo.Controls.Add(labelAssignedTo);
            TabPageLoanedTo.Controls.Add(labelLocation);
            TabPageLoanedTo.Controls.Add(labelCheckOutDate);
            TabPageLoanedTo.Controls.Add(labelDaysUntilDue);
            TabPageLoanedTo.Controls.Add(labelCheckInDate);
            TabPageLoanedTo.Controls.Add(labelDateDue);
            TabPageLoanedTo.Location = new Point(1, 22);
            TabPageLoanedTo.Name = "TabPageLoanedTo";
            TabPageLoanedTo.Size = new Size(494, 113);
            TabControlStyle TabPageLoanedToStyle = new TabControlStyle();
            TabButtonStyle TabPageLoanedToStyleTabButtonStyle = new TabButtonStyle();
            TabPageLoanedToStyle.TabButtonStyle = TabPageLoanedToStyleTabButtonStyle;
            TabPageLoanedTo.Style = TabPageLoanedToStyle;
            // All three pages have TabIndex 0.
            TabPageLoanedTo.TabIndex = 0;
            TabPageLoanedTo.Text = "Loaned To";

            // Only the outer panel is returned. Every control created above reaches the form
            // through it, by way of the Controls.Add calls on the outer panel, the button bar, the
            // tab control and its pages.
            return containerPanelAssetForm;
        }
    }
}
