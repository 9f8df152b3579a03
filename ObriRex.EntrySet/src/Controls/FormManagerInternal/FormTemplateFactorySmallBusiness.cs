/*
 * Builds an asset-entry form inside a Windows Forms designer and returns it as one root panel.
 * Each control is made by designerHost.CreateComponent under a name from
 * FormTemplateFactory.GenerateNewName, then given fixed geometry and its own newly built style,
 * mark and sticky-label objects. All twenty caption labels are built first, because each field
 * built later points at one of them through a StickyLabel. Parenting happens at the end, from the
 * inside out: fields go into tab pages, pages into the tab control, top-level items into the root
 * panel, and the Save and Cancel buttons into the bottom bar. The method attaches no event
 * handlers and keeps no state between calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal partial class FormTemplateFactorySmallBusiness
	{
		/// <summary>
		/// Each call asks the designer host for a whole new set of components, so two calls produce
		/// two separate control trees, each with separately requested names. designerHost is used
		/// with no null check, so it must be non-null. referenceService is only passed on to
		/// GenerateNewName. The result is typed as the base Control, so a caller that needs
		/// ContainerPanel members has to cast it back. The returned panel has no parent, so placing
		/// it on a form is the caller's job.
		/// </summary>
		public static System.Windows.Forms.Control CreateAssetForm1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Create and set up Label. Label is used to show a caption
			Label labelCategory = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCategory", designerHost, referenceService)) as Label;
			// IDesignerHost.CreateComponent both constructs the control and adds it to the design
			// document, which is why every visible control here goes through it rather than
			// through new. The "as" cast gives null if the host returns a different type, and this
			// first property assignment would then throw. The type passed to typeof and the cast
			// type therefore have to stay the same.
			labelCategory.BackColor = Color.Transparent;
			labelCategory.ForeColor = Color.DimGray;
			// Each caption ends exactly where its field ends, and both share the same top. This
			// label spans x 33 to 33 + 287 = 320, and comboBoxCategory spans 88 to 88 + 232 = 320,
			// both at y 68. The two controls overlap, so only the strip from 33 to 88 is left
			// uncovered, and the MiddleLeft caption text has to fit there. Moving or resizing a
			// field means moving the caption's right edge with it.
			labelCategory.Location = new Point(33, 68);
			// This literal is the same base string passed to GenerateNewName two lines up.
			// Renaming a control means changing both strings, here and in every other block that
			// repeats this pattern.
			labelCategory.Name = "labelCategory";
			// Rows on the main panel are 20 pixels high and start every 24 pixels: 44, 68, 92, 116
			// and 140, leaving a 4-pixel gap between rows. Category takes the second row.
			labelCategory.Size = new System.Drawing.Size(287, 20);
			// Label binds to the library's Label, which takes a LabelStyle, through the enclosing
			// ObriRex.EntrySet.Controls namespace. Each caption gets its own LabelStyle object,
			// so no two controls hold the same style instance.
			LabelStyle labelCategoryStyle_assetFormInstanceA102 =
				new LabelStyle();
			// Each caption style also gets its own new Font object, always the same family at 8.25
			// points, rather than one Font shared across the form.
			labelCategoryStyle_assetFormInstanceA102.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// Both the control's ForeColor and the style's ForeColor are set. The style value is
			// DimGray on every caption. The control value is DimGray for Category, Item, Model and
			// Serial Number and Black for the other sixteen captions. Which of the two is drawn
			// depends on how the library Label combines them.
			labelCategoryStyle_assetFormInstanceA102.ForeColor = System.Drawing.Color.DimGray;
			labelCategory.Style = labelCategoryStyle_assetFormInstanceA102;
			// Captions carry TabIndex values, but with TabStop false they are skipped when the
			// user tabs through the form. Only the fields' indexes decide the tab order, so a
			// caption's number can be left alone when fields are reordered.
			labelCategory.TabIndex = 8;
			labelCategory.TabStop = false;
			labelCategory.Text = "Category:";
			labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelDateDue = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDateDue", designerHost, referenceService)) as Label;
			labelDateDue.BackColor = Color.Transparent;
			labelDateDue.ForeColor = Color.Black;
			// This caption belongs to the Loaned To page, so its coordinates are relative to that
			// page, not to the root panel. 327 + 153 = 480 matches editBoxDateDue's right edge,
			// 384 + 96, in the row at y 84.
			labelDateDue.Location = new Point(327, 84);
			labelDateDue.Name = "labelDateDue";
			labelDateDue.Size = new System.Drawing.Size(153, 20);
			LabelStyle labelDateDueStyle_assetFormInstanceA107 =
				new LabelStyle();
			labelDateDueStyle_assetFormInstanceA107.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDateDueStyle_assetFormInstanceA107.ForeColor = System.Drawing.Color.DimGray;
			labelDateDue.Style = labelDateDueStyle_assetFormInstanceA107;
			labelDateDue.TabIndex = 47;
			labelDateDue.TabStop = false;
			labelDateDue.Text = "Date Due:";
			labelDateDue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelCheckInDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckInDate", designerHost, referenceService)) as Label;
			labelCheckInDate.BackColor = Color.Transparent;
			labelCheckInDate.ForeColor = Color.Black;
			// Right column of Loaned To: 303 + 177 = 480 lines up with datePickerCheckInDate, 384
			// + 96, in the row at y 60.
			labelCheckInDate.Location = new Point(303, 60);
			labelCheckInDate.Name = "labelCheckInDate";
			labelCheckInDate.Size = new System.Drawing.Size(177, 20);
			LabelStyle labelCheckInDateStyle_assetFormInstanceA112 =
				new LabelStyle();
			labelCheckInDateStyle_assetFormInstanceA112.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCheckInDateStyle_assetFormInstanceA112.ForeColor = System.Drawing.Color.DimGray;
			labelCheckInDate.Style = labelCheckInDateStyle_assetFormInstanceA112;
			labelCheckInDate.TabIndex = 45;
			labelCheckInDate.TabStop = false;
			labelCheckInDate.Text = "Check In Date:";
			labelCheckInDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelCheckOutDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCheckOutDate", designerHost, referenceService)) as Label;
			labelCheckOutDate.BackColor = Color.Transparent;
			labelCheckOutDate.ForeColor = Color.Black;
			// Top row of Loaned To's right column: 294 + 186 = 480 lines up with
			// datePickerCheckOutDate, 384 + 96, at y 12.
			labelCheckOutDate.Location = new Point(294, 12);
			labelCheckOutDate.Name = "labelCheckOutDate";
			labelCheckOutDate.Size = new System.Drawing.Size(186, 20);
			LabelStyle labelCheckOutDateStyle_assetFormInstanceA117 =
				new LabelStyle();
			labelCheckOutDateStyle_assetFormInstanceA117.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCheckOutDateStyle_assetFormInstanceA117.ForeColor = System.Drawing.Color.DimGray;
			labelCheckOutDate.Style = labelCheckOutDateStyle_assetFormInstanceA117;
			labelCheckOutDate.TabIndex = 41;
			labelCheckOutDate.TabStop = false;
			labelCheckOutDate.Text = "Check Out Date:";
			labelCheckOutDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelInService = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelInService", designerHost, referenceService)) as Label;
			labelInService.BackColor = Color.Transparent;
			labelInService.ForeColor = Color.Black;
			// Acquired page: 36 + 156 = 192 meets datePickerInService's right edge, 96 + 96, in
			// the row at y 36. Rows on the tab pages start at 12 and step by 24, as on the main
			// panel.
			labelInService.Location = new Point(36, 36);
			labelInService.Name = "labelInService";
			labelInService.Size = new System.Drawing.Size(156, 20);
			LabelStyle labelInServiceStyle_assetFormInstanceA122 =
				new LabelStyle();
			labelInServiceStyle_assetFormInstanceA122.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelInServiceStyle_assetFormInstanceA122.ForeColor = System.Drawing.Color.DimGray;
			labelInService.Style = labelInServiceStyle_assetFormInstanceA122;
			labelInService.TabIndex = 34;
			labelInService.TabStop = false;
			labelInService.Text = "In Service:";
			labelInService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelPurchased = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPurchased", designerHost, referenceService)) as Label;
			labelPurchased.BackColor = Color.Transparent;
			labelPurchased.ForeColor = Color.Black;
			// Acquired page, first row: 33 + 159 = 192 lines up with datePickerPurchased, 96 + 96,
			// at y 12.
			labelPurchased.Location = new Point(33, 12);
			labelPurchased.Name = "labelPurchased";
			labelPurchased.Size = new System.Drawing.Size(159, 20);
			LabelStyle labelPurchasedStyle_assetFormInstanceA127 =
				new LabelStyle();
			labelPurchasedStyle_assetFormInstanceA127.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelPurchasedStyle_assetFormInstanceA127.ForeColor = System.Drawing.Color.DimGray;
			labelPurchased.Style = labelPurchasedStyle_assetFormInstanceA127;
			labelPurchased.TabIndex = 31;
			labelPurchased.TabStop = false;
			labelPurchased.Text = "Purchased:";
			labelPurchased.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelAssignedTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAssignedTo", designerHost, referenceService)) as Label;
			labelAssignedTo.BackColor = Color.Transparent;
			labelAssignedTo.ForeColor = Color.Black;
			// Left column of Loaned To: 6 + 254 = 260 lines up with editBox15, 76 + 184, at y 12.
			// Its field is the one whose StickyLabel points at this caption.
			labelAssignedTo.Location = new Point(6, 12);
			labelAssignedTo.Name = "labelAssignedTo";
			labelAssignedTo.Size = new System.Drawing.Size(254, 20);
			LabelStyle labelAssignedToStyle_assetFormInstanceA132 =
				new LabelStyle();
			labelAssignedToStyle_assetFormInstanceA132.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelAssignedToStyle_assetFormInstanceA132.ForeColor = System.Drawing.Color.DimGray;
			labelAssignedTo.Style = labelAssignedToStyle_assetFormInstanceA132;
			labelAssignedTo.TabIndex = 37;
			labelAssignedTo.TabStop = false;
			labelAssignedTo.Text = "Assigned To:";
			labelAssignedTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelLocation = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLocation", designerHost, referenceService)) as Label;
			labelLocation.BackColor = Color.Transparent;
			labelLocation.ForeColor = Color.Black;
			// Loaned To left column, second row: 24 + 236 = 260 matches editBoxLocation, 76 + 184,
			// at y 36.
			labelLocation.Location = new Point(24, 36);
			labelLocation.Name = "labelLocation";
			labelLocation.Size = new System.Drawing.Size(236, 20);
			LabelStyle labelLocationStyle_assetFormInstanceA137 =
				new LabelStyle();
			labelLocationStyle_assetFormInstanceA137.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelLocationStyle_assetFormInstanceA137.ForeColor = System.Drawing.Color.DimGray;
			labelLocation.Style = labelLocationStyle_assetFormInstanceA137;
			labelLocation.TabIndex = 39;
			labelLocation.TabStop = false;
			labelLocation.Text = "Location:";
			labelLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelDaysUntilDue = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDaysUntilDue", designerHost, referenceService)) as Label;
			labelDaysUntilDue.BackColor = Color.Transparent;
			labelDaysUntilDue.ForeColor = Color.Black;
			// 302 + 178 = 480 lines up with editBoxDaysUntilDue, 384 + 96, in the second row of
			// Loaned To's right column.
			labelDaysUntilDue.Location = new Point(302, 36);
			labelDaysUntilDue.Name = "labelDaysUntilDue";
			labelDaysUntilDue.Size = new System.Drawing.Size(178, 20);
			LabelStyle labelDaysUntilDueStyle_assetFormInstanceA142 =
				new LabelStyle();
			labelDaysUntilDueStyle_assetFormInstanceA142.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDaysUntilDueStyle_assetFormInstanceA142.ForeColor = System.Drawing.Color.DimGray;
			labelDaysUntilDue.Style = labelDaysUntilDueStyle_assetFormInstanceA142;
			labelDaysUntilDue.TabIndex = 43;
			labelDaysUntilDue.TabStop = false;
			labelDaysUntilDue.Text = "Days Until Due:";
			labelDaysUntilDue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelDepreciationLife = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDepreciationLife", designerHost, referenceService)) as Label;
			labelDepreciationLife.BackColor = Color.Transparent;
			labelDepreciationLife.ForeColor = Color.Black;
			// Depreciated page, left column: 15 + 185 = 200 matches editBoxDepreciationLife, 140 +
			// 60, at y 12. The left-column fields are only 60 pixels wide, so these captions leave
			// a wider uncovered strip, from 15 to 140.
			labelDepreciationLife.Location = new Point(15, 12);
			labelDepreciationLife.Name = "labelDepreciationLife";
			labelDepreciationLife.Size = new System.Drawing.Size(185, 20);
			LabelStyle labelDepreciationLifeStyle_assetFormInstanceA147 =
				new LabelStyle();
			labelDepreciationLifeStyle_assetFormInstanceA147.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDepreciationLifeStyle_assetFormInstanceA147.ForeColor = System.Drawing.Color.DimGray;
			labelDepreciationLife.Style = labelDepreciationLifeStyle_assetFormInstanceA147;
			labelDepreciationLife.TabIndex = 32;
			labelDepreciationLife.TabStop = false;
			labelDepreciationLife.Text = "Depreciation Life (years):";
			labelDepreciationLife.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelRemainingLife = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRemainingLife", designerHost, referenceService)) as Label;
			labelRemainingLife.BackColor = Color.Transparent;
			labelRemainingLife.ForeColor = Color.Black;
			// 25 + 175 = 200 lines up with the read-only editBoxRemainingLife, 140 + 60, at y 36
			// on the Depreciated page.
			labelRemainingLife.Location = new Point(25, 36);
			labelRemainingLife.Name = "labelRemainingLife";
			labelRemainingLife.Size = new System.Drawing.Size(175, 20);
			LabelStyle labelRemainingLifeStyle_assetFormInstanceA152 =
				new LabelStyle();
			labelRemainingLifeStyle_assetFormInstanceA152.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelRemainingLifeStyle_assetFormInstanceA152.ForeColor = System.Drawing.Color.DimGray;
			labelRemainingLife.Style = labelRemainingLifeStyle_assetFormInstanceA152;
			labelRemainingLife.TabIndex = 34;
			labelRemainingLife.TabStop = false;
			labelRemainingLife.Text = "Remaining Life (years):";
			labelRemainingLife.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelCost2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCost2", designerHost, referenceService)) as Label;
			labelCost2.BackColor = Color.Transparent;
			labelCost2.ForeColor = Color.Black;
			// This caption has the same "Cost:" text as labelCost but sits on the Depreciated
			// page. 352 + 128 = 480 pairs it with editBoxCost2, 384 + 96, at y 12.
			labelCost2.Location = new Point(352, 12);
			labelCost2.Name = "labelCost2";
			labelCost2.Size = new System.Drawing.Size(128, 20);
			LabelStyle labelCost2Style_assetFormInstanceA157 =
				new LabelStyle();
			labelCost2Style_assetFormInstanceA157.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCost2Style_assetFormInstanceA157.ForeColor = System.Drawing.Color.DimGray;
			labelCost2.Style = labelCost2Style_assetFormInstanceA157;
			labelCost2.TabIndex = 36;
			labelCost2.TabStop = false;
			labelCost2.Text = "Cost:";
			labelCost2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelBookValue = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBookValue", designerHost, referenceService)) as Label;
			labelBookValue.BackColor = Color.Transparent;
			labelBookValue.ForeColor = Color.Black;
			// Depreciated right column: 318 + 162 = 480 lines up with the read-only
			// editBoxBookValue, 384 + 96, at y 36.
			labelBookValue.Location = new Point(318, 36);
			labelBookValue.Name = "labelBookValue";
			labelBookValue.Size = new System.Drawing.Size(162, 20);
			LabelStyle labelBookValueStyle_assetFormInstanceA162 =
				new LabelStyle();
			labelBookValueStyle_assetFormInstanceA162.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelBookValueStyle_assetFormInstanceA162.ForeColor = System.Drawing.Color.DimGray;
			labelBookValue.Style = labelBookValueStyle_assetFormInstanceA162;
			labelBookValue.TabIndex = 38;
			labelBookValue.TabStop = false;
			labelBookValue.Text = "Book Value:";
			labelBookValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelDepreciation = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDepreciation", designerHost, referenceService)) as Label;
			labelDepreciation.BackColor = Color.Transparent;
			labelDepreciation.ForeColor = Color.Black;
			// 313 + 167 = 480 pairs with the read-only editBoxDepreciation, 384 + 96, at y 60 on
			// the Depreciated page.
			labelDepreciation.Location = new Point(313, 60);
			labelDepreciation.Name = "labelDepreciation";
			labelDepreciation.Size = new System.Drawing.Size(167, 20);
			LabelStyle labelDepreciationStyle_assetFormInstanceA167 =
				new LabelStyle();
			labelDepreciationStyle_assetFormInstanceA167.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDepreciationStyle_assetFormInstanceA167.ForeColor = System.Drawing.Color.DimGray;
			labelDepreciation.Style = labelDepreciationStyle_assetFormInstanceA167;
			labelDepreciation.TabIndex = 40;
			labelDepreciation.TabStop = false;
			labelDepreciation.Text = "Depreciation:";
			labelDepreciation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelPurchasedFrom = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPurchasedFrom", designerHost, referenceService)) as Label;
			labelPurchasedFrom.BackColor = Color.Transparent;
			labelPurchasedFrom.ForeColor = Color.Black;
			// The widest caption on the Acquired page: 8 + 308 = 316 matches editBoxPurchasedFrom,
			// 96 + 220. That is the only Acquired row that does not end at 192.
			labelPurchasedFrom.Location = new Point(8, 60);
			labelPurchasedFrom.Name = "labelPurchasedFrom";
			labelPurchasedFrom.Size = new System.Drawing.Size(308, 20);
			LabelStyle labelPurchasedFromStyle_assetFormInstanceA172 =
				new LabelStyle();
			labelPurchasedFromStyle_assetFormInstanceA172.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelPurchasedFromStyle_assetFormInstanceA172.ForeColor = System.Drawing.Color.DimGray;
			labelPurchasedFrom.Style = labelPurchasedFromStyle_assetFormInstanceA172;
			labelPurchasedFrom.TabIndex = 39;
			labelPurchasedFrom.TabStop = false;
			labelPurchasedFrom.Text = "Purchased From:";
			labelPurchasedFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelCost = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCost", designerHost, referenceService)) as Label;
			labelCost.BackColor = Color.Transparent;
			labelCost.ForeColor = Color.Black;
			// Acquired page, fourth row: 64 + 128 = 192 lines up with editBoxCost, 96 + 96, at y
			// 84.
			labelCost.Location = new Point(64, 84);
			labelCost.Name = "labelCost";
			labelCost.Size = new System.Drawing.Size(128, 20);
			LabelStyle labelCostStyle_assetFormInstanceA177 =
				new LabelStyle();
			labelCostStyle_assetFormInstanceA177.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCostStyle_assetFormInstanceA177.ForeColor = System.Drawing.Color.DimGray;
			labelCost.Style = labelCostStyle_assetFormInstanceA177;
			labelCost.TabIndex = 38;
			labelCost.TabStop = false;
			labelCost.Text = "Cost:";
			labelCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelModel = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelModel", designerHost, referenceService)) as Label;
			labelModel.BackColor = Color.Transparent;
			labelModel.ForeColor = Color.DimGray;
			// Main panel, third row: 48 + 272 = 320 lines up with editBoxModel, 88 + 232, at y 92.
			labelModel.Location = new Point(48, 92);
			labelModel.Name = "labelModel";
			labelModel.Size = new System.Drawing.Size(272, 20);
			LabelStyle labelModelStyle_assetFormInstanceA182 =
				new LabelStyle();
			labelModelStyle_assetFormInstanceA182.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelModelStyle_assetFormInstanceA182.ForeColor = System.Drawing.Color.DimGray;
			labelModel.Style = labelModelStyle_assetFormInstanceA182;
			labelModel.TabIndex = 10;
			labelModel.TabStop = false;
			labelModel.Text = "Model:";
			labelModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelSerialNumber = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSerialNumber", designerHost, referenceService)) as Label;
			labelSerialNumber.BackColor = Color.Transparent;
			labelSerialNumber.ForeColor = Color.DimGray;
			// Main panel, fourth row: 11 + 309 = 320 pairs with editBoxSerialNumber, 88 + 232, at
			// y 116.
			labelSerialNumber.Location = new Point(11, 116);
			labelSerialNumber.Name = "labelSerialNumber";
			labelSerialNumber.Size = new System.Drawing.Size(309, 20);
			LabelStyle labelSerialNumberStyle_assetFormInstanceA187 =
				new LabelStyle();
			labelSerialNumberStyle_assetFormInstanceA187.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelSerialNumberStyle_assetFormInstanceA187.ForeColor = System.Drawing.Color.DimGray;
			labelSerialNumber.Style = labelSerialNumberStyle_assetFormInstanceA187;
			labelSerialNumber.TabIndex = 9;
			labelSerialNumber.TabStop = false;
			labelSerialNumber.Text = "Serial Number:";
			labelSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelItem = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelItem", designerHost, referenceService)) as Label;
			labelItem.BackColor = Color.Transparent;
			labelItem.ForeColor = Color.DimGray;
			// First main-panel row: 57 + 263 = 320 lines up with editBoxItem at y 44, which is 12
			// pixels below the bottom of the 32-pixel header.
			labelItem.Location = new Point(57, 44);
			labelItem.Name = "labelItem";
			labelItem.Size = new System.Drawing.Size(263, 20);
			LabelStyle labelItemStyle_assetFormInstanceA192 =
				new LabelStyle();
			labelItemStyle_assetFormInstanceA192.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelItemStyle_assetFormInstanceA192.ForeColor = System.Drawing.Color.DimGray;
			labelItem.Style = labelItemStyle_assetFormInstanceA192;
			labelItem.TabIndex = 7;
			labelItem.TabStop = false;
			labelItem.Text = "Item:";
			labelItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create and set up Label. Label is used to show a caption
			Label labelDescription = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelDescription", designerHost, referenceService)) as Label;
			labelDescription.BackColor = Color.Transparent;
			labelDescription.ForeColor = Color.Black;
			labelDescription.Location = new Point(24, 140);
			labelDescription.Name = "labelDescription";
			// Unlike the other captions, this one is 84 pixels high, the same as the multiline
			// editBoxDescription. Both run from y 140 to 224, and 24 + 296 = 320 gives the usual
			// shared right edge.
			labelDescription.Size = new System.Drawing.Size(296, 84);
			LabelStyle labelDescriptionStyle_assetFormInstanceA197 =
				new LabelStyle();
			labelDescriptionStyle_assetFormInstanceA197.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelDescriptionStyle_assetFormInstanceA197.ForeColor = System.Drawing.Color.DimGray;
			labelDescription.Style = labelDescriptionStyle_assetFormInstanceA197;
			labelDescription.TabIndex = 16;
			labelDescription.TabStop = false;
			labelDescription.Text = "Description:";
			// MiddleLeft centres the caption vertically in its box. On this 84-pixel caption the
			// text therefore lands near the middle of the description field's height, not beside
			// its first line.
			labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Create container panel
			ContainerPanel containerPanelAssetForm = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelAssetForm", designerHost, referenceService)) as ContainerPanel;
			// All four ContainerPanelBorder flags are OR-ed together, so the root panel asks for a
			// border on every side. The bottom bar created later asks only for Top.
			containerPanelAssetForm.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			containerPanelAssetForm.Location = new Point(0, 0);
			containerPanelAssetForm.Name = "containerPanelAssetForm";
			// 524 by 426 is the full form. The 32-pixel header docks to the top and the 40-pixel
			// bar docks to the bottom at y 386, since 386 + 40 = 426. The fields, picture area and
			// tab control fill the band between them.
			containerPanelAssetForm.Size = new System.Drawing.Size(524, 426);
			ContainerPanelStyle containerPanelAssetFormStyle_assetFormInstanceA68 =
				new ContainerPanelStyle();
			// The root's ContainerPanelStyle is created and assigned with no property set, so its
			// appearance comes from that type's defaults alone.
			containerPanelAssetForm.Style = containerPanelAssetFormStyle_assetFormInstanceA68;
			containerPanelAssetForm.TabIndex = 1;
			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxDescription = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDescription", designerHost, referenceService)) as EditBox;
			editBoxDescription.Description = null;
			editBoxDescription.HintText = "";
			editBoxDescription.Location = new Point(88, 140);
			editBoxDescription.Name = "editBoxDescription";
			editBoxDescription.Size = new System.Drawing.Size(232, 84);
			// Main-panel fields take tab indexes 0 to 4 in top-to-bottom order: Item 0 at y 44,
			// Category 1 at 68, Model 2 at 92, Serial Number 3 at 116 and Description 4 at 140.
			// Description is built first but still reached last.
			editBoxDescription.TabIndex = 4;
			// With Top, Left and Right anchoring, the five main fields keep their left edge at 88
			// and stretch when the root panel is widened. The caption labels set no Anchor in this
			// method.
			editBoxDescription.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
			// Multiline with a vertical scroll bar lets Description hold several lines in its
			// 84-pixel height. It is the only main-panel field taller than one 20-pixel row.
			editBoxDescription.Multiline = true;
			editBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			editBoxDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// Create and place sticky label into editBoxDescription
			StickyLabel stickyLabelHost_editBoxDescription = new StickyLabel();
			// The StickyLabel is a plain object made with new, not through the designer host; its
			// only job here is to carry the caption reference into the field. Every field gets its
			// own StickyLabel, and each of the twenty captions is referenced by exactly one of
			// them.
			stickyLabelHost_editBoxDescription.LabelControl = labelDescription;
			editBoxDescription.StickyLabel = stickyLabelHost_editBoxDescription;
			// Two Marks, each with its own default MarkStyle, are assigned to LeftMark and
			// RightMark. This pattern repeats for every input control in the form. No Mark or
			// MarkStyle instance is shared between controls or between the two sides of one
			// control.
			Mark markEditBoxDescription1_assetFormInstanceA100 = new Mark();
			MarkStyle markEditBoxDescription1StyleA100 = new MarkStyle();
			markEditBoxDescription1_assetFormInstanceA100.Style = markEditBoxDescription1StyleA100;
			editBoxDescription.LeftMark = markEditBoxDescription1_assetFormInstanceA100;
			Mark markEditBoxDescription2_assetFormInstanceA101 = new Mark();
			MarkStyle markEditBoxDescription2StyleA101 = new MarkStyle();
			markEditBoxDescription2_assetFormInstanceA101.Style = markEditBoxDescription2StyleA101;
			editBoxDescription.RightMark = markEditBoxDescription2_assetFormInstanceA101;
			EditBoxStyle editBoxDescriptionStyle_assetFormInstanceA102 =
				new EditBoxStyle();
			// Most editable fields use this look: White background, SteelBlue border, AliceBlue
			// fade and HorizontalFading fill. It is rebuilt for each control in a separate
			// EditBoxStyle, so changing the look means editing every such block. Changing one
			// control's style object never affects another control.
			editBoxDescriptionStyle_assetFormInstanceA102.BackColor = System.Drawing.Color.White;
			editBoxDescriptionStyle_assetFormInstanceA102.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxDescriptionStyle_assetFormInstanceA102.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxDescriptionStyle_assetFormInstanceA102.FillStyle = FillStyle.HorizontalFading;
			editBoxDescriptionStyle_assetFormInstanceA102.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDescription.Style = editBoxDescriptionStyle_assetFormInstanceA102;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxItem = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxItem", designerHost, referenceService)) as EditBox;
			editBoxItem.Description = null;
			editBoxItem.HintText = "";
			editBoxItem.Location = new Point(88, 44);
			editBoxItem.Name = "editBoxItem";
			editBoxItem.Size = new System.Drawing.Size(232, 20);
			// Item is reached first when tabbing through the main panel, even though Description
			// was built before it.
			editBoxItem.TabIndex = 0;
			editBoxItem.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
			// Create and place sticky label into editBoxItem
			StickyLabel stickyLabelHost_editBoxItem = new StickyLabel();
			stickyLabelHost_editBoxItem.LabelControl = labelItem;
			editBoxItem.StickyLabel = stickyLabelHost_editBoxItem;
			Mark markEditBoxItem1_assetFormInstanceA106 = new Mark();
			MarkStyle markEditBoxItem1StyleA106 = new MarkStyle();
			markEditBoxItem1_assetFormInstanceA106.Style = markEditBoxItem1StyleA106;
			editBoxItem.LeftMark = markEditBoxItem1_assetFormInstanceA106;
			Mark markEditBoxItem2_assetFormInstanceA107 = new Mark();
			MarkStyle markEditBoxItem2StyleA107 = new MarkStyle();
			markEditBoxItem2_assetFormInstanceA107.Style = markEditBoxItem2StyleA107;
			editBoxItem.RightMark = markEditBoxItem2_assetFormInstanceA107;
			EditBoxStyle editBoxItemStyle_assetFormInstanceA108 =
				new EditBoxStyle();
			editBoxItemStyle_assetFormInstanceA108.BackColor = System.Drawing.Color.White;
			editBoxItemStyle_assetFormInstanceA108.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxItemStyle_assetFormInstanceA108.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxItemStyle_assetFormInstanceA108.FillStyle = FillStyle.HorizontalFading;
			editBoxItemStyle_assetFormInstanceA108.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxItem.Style = editBoxItemStyle_assetFormInstanceA108;
			
			// Create and set up ComboBox. ComboBox is used to select a value
			ComboBox comboBoxCategory = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCategory", designerHost, referenceService)) as ComboBox;
			// typeof names the library ComboBox in full. The unqualified ComboBox in the
			// declaration and in the "as" cast binds to the same type. This file's namespace sits
			// inside ObriRex.EntrySet.Controls, whose members are found before the
			// System.Windows.Forms using. If the cast named any other type, "as" would give null
			// here.
			comboBoxCategory.Description = null;
			comboBoxCategory.Location = new Point(88, 68);
			comboBoxCategory.Name = "comboBoxCategory";
			comboBoxCategory.Size = new System.Drawing.Size(232, 20);
			// Category is second in the main panel's tab order, between Item above it and Model
			// below it.
			comboBoxCategory.TabIndex = 1;
			comboBoxCategory.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
			// Create and place sticky label into comboBoxCategory
			StickyLabel stickyLabelHost_comboBoxCategory = new StickyLabel();
			stickyLabelHost_comboBoxCategory.LabelControl = labelCategory;
			comboBoxCategory.StickyLabel = stickyLabelHost_comboBoxCategory;
			Mark markControl1_childAssetFormInstanceA102 = new Mark();
			MarkStyle markControl1StyleA102 = new MarkStyle();
			markControl1_childAssetFormInstanceA102.Style = markControl1StyleA102;
			comboBoxCategory.LeftMark = markControl1_childAssetFormInstanceA102;
			Mark markControl2_childAssetFormInstanceA103 = new Mark();
			MarkStyle markControl2StyleA103 = new MarkStyle();
			markControl2_childAssetFormInstanceA103.Style = markControl2StyleA103;
			comboBoxCategory.RightMark = markControl2_childAssetFormInstanceA103;
			ComboBoxStyle comboBoxCategoryStyle_assetFormInstanceA104 =
				new ComboBoxStyle();
			ComboBoxStyleList comboBoxCategoryStyleListStyle_assetFormInstanceA104 =
				new ComboBoxStyleList();
			ComboBoxStyleListItem comboBoxCategoryStyleListItemStyle_assetFormInstanceA104 =
				new ComboBoxStyleListItem();
			comboBoxCategoryStyle_assetFormInstanceA104.BackColor = System.Drawing.Color.White;
			comboBoxCategoryStyle_assetFormInstanceA104.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxCategoryStyle_assetFormInstanceA104.FadeColor = System.Drawing.Color.AliceBlue;
			comboBoxCategoryStyle_assetFormInstanceA104.FillStyle = FillStyle.HorizontalFading;
			// The combo box style has three layers. The outer ComboBoxStyle holds a
			// ComboBoxStyleList as ListStyle, and that list holds a ComboBoxStyleListItem as
			// ItemStyle. Only the outer layer gets colours here; the list and item styles keep
			// their defaults, and unlike the edit boxes no Font is set.
			comboBoxCategoryStyleListStyle_assetFormInstanceA104.ItemStyle = comboBoxCategoryStyleListItemStyle_assetFormInstanceA104;
			comboBoxCategoryStyle_assetFormInstanceA104.ListStyle = comboBoxCategoryStyleListStyle_assetFormInstanceA104;
			comboBoxCategory.Style = comboBoxCategoryStyle_assetFormInstanceA104;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxSerialNumber = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxSerialNumber", designerHost, referenceService)) as EditBox;
			editBoxSerialNumber.Description = null;
			editBoxSerialNumber.HintText = "";
			editBoxSerialNumber.Location = new Point(88, 116);
			editBoxSerialNumber.Name = "editBoxSerialNumber";
			editBoxSerialNumber.Size = new System.Drawing.Size(232, 20);
			// Serial Number is built before Model, yet Model has TabIndex 2 and Serial Number 3.
			// Tab order follows these numbers and the y positions 92 and 116, not the order of
			// construction.
			editBoxSerialNumber.TabIndex = 3;
			editBoxSerialNumber.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
			// Create and place sticky label into editBoxSerialNumber
			StickyLabel stickyLabelHost_editBoxSerialNumber = new StickyLabel();
			stickyLabelHost_editBoxSerialNumber.LabelControl = labelSerialNumber;
			editBoxSerialNumber.StickyLabel = stickyLabelHost_editBoxSerialNumber;
			Mark markEditBoxSerialNumber1_assetFormInstanceA110 = new Mark();
			MarkStyle markEditBoxSerialNumber1StyleA110 = new MarkStyle();
			markEditBoxSerialNumber1_assetFormInstanceA110.Style = markEditBoxSerialNumber1StyleA110;
			editBoxSerialNumber.LeftMark = markEditBoxSerialNumber1_assetFormInstanceA110;
			Mark markEditBoxSerialNumber2_assetFormInstanceA111 = new Mark();
			MarkStyle markEditBoxSerialNumber2StyleA111 = new MarkStyle();
			markEditBoxSerialNumber2_assetFormInstanceA111.Style = markEditBoxSerialNumber2StyleA111;
			editBoxSerialNumber.RightMark = markEditBoxSerialNumber2_assetFormInstanceA111;
			EditBoxStyle editBoxSerialNumberStyle_assetFormInstanceA112 =
				new EditBoxStyle();
			editBoxSerialNumberStyle_assetFormInstanceA112.BackColor = System.Drawing.Color.White;
			editBoxSerialNumberStyle_assetFormInstanceA112.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxSerialNumberStyle_assetFormInstanceA112.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxSerialNumberStyle_assetFormInstanceA112.FillStyle = FillStyle.HorizontalFading;
			editBoxSerialNumberStyle_assetFormInstanceA112.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxSerialNumber.Style = editBoxSerialNumberStyle_assetFormInstanceA112;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxModel = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxModel", designerHost, referenceService)) as EditBox;
			editBoxModel.Description = null;
			editBoxModel.HintText = "";
			// Model sits in the third main row, directly under Category at 68 and above Serial
			// Number at 116.
			editBoxModel.Location = new Point(88, 92);
			editBoxModel.Name = "editBoxModel";
			editBoxModel.Size = new System.Drawing.Size(232, 20);
			editBoxModel.TabIndex = 2;
			editBoxModel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
			// Create and place sticky label into editBoxModel
			StickyLabel stickyLabelHost_editBoxModel = new StickyLabel();
			stickyLabelHost_editBoxModel.LabelControl = labelModel;
			editBoxModel.StickyLabel = stickyLabelHost_editBoxModel;
			Mark markEditBoxModel1_assetFormInstanceA114 = new Mark();
			MarkStyle markEditBoxModel1StyleA114 = new MarkStyle();
			markEditBoxModel1_assetFormInstanceA114.Style = markEditBoxModel1StyleA114;
			editBoxModel.LeftMark = markEditBoxModel1_assetFormInstanceA114;
			Mark markEditBoxModel2_assetFormInstanceA115 = new Mark();
			MarkStyle markEditBoxModel2StyleA115 = new MarkStyle();
			markEditBoxModel2_assetFormInstanceA115.Style = markEditBoxModel2StyleA115;
			editBoxModel.RightMark = markEditBoxModel2_assetFormInstanceA115;
			EditBoxStyle editBoxModelStyle_assetFormInstanceA116 =
				new EditBoxStyle();
			editBoxModelStyle_assetFormInstanceA116.BackColor = System.Drawing.Color.White;
			editBoxModelStyle_assetFormInstanceA116.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxModelStyle_assetFormInstanceA116.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxModelStyle_assetFormInstanceA116.FillStyle = FillStyle.HorizontalFading;
			editBoxModelStyle_assetFormInstanceA116.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxModel.Style = editBoxModelStyle_assetFormInstanceA116;

			// Create and set up Label. Label is used to show a caption
			Label labelImage = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelImage", designerHost, referenceService)) as Label;
			labelImage.BackColor = Color.Transparent;
			// The picture area is a library Label, not an image control. It is a bordered box
			// whose only content here is the centred word "Image", and no image is assigned to it
			// anywhere in this method.
			labelImage.Cursor = Cursors.Default;
			labelImage.ForeColor = Color.DarkGray;
			labelImage.Location = new Point(332, 44);
			labelImage.Name = "labelImage";
			// The box runs from x 332 to 332 + 176 = 508 and from y 44 to 44 + 148 = 192. The
			// picture buttons start 8 pixels lower at y 200 and end at the same 508 right edge.
			labelImage.Size = new System.Drawing.Size(176, 148);
			LabelStyle labelImageStyle_assetFormInstanceA117 =
				new LabelStyle();
			labelImageStyle_assetFormInstanceA117.BackColor = System.Drawing.Color.WhiteSmoke;
			labelImageStyle_assetFormInstanceA117.BorderColor = System.Drawing.Color.Silver;
			labelImageStyle_assetFormInstanceA117.BorderStyle = BorderStyle.Solid;
			labelImageStyle_assetFormInstanceA117.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelImageStyle_assetFormInstanceA117.ForeColor = System.Drawing.Color.DarkGray;
			// This style is richer than the caption styles: a WhiteSmoke fill, a solid Silver
			// border and the Vista shape, with DarkGray text set both here and on the control.
			labelImageStyle_assetFormInstanceA117.Shape = Shape.Vista;
			labelImage.Style = labelImageStyle_assetFormInstanceA117;
			labelImage.TabIndex = 32;
			labelImage.TabStop = false;
			labelImage.Text = "Image";
			labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Top and Right anchoring moves the box with the panel's right edge while the main
			// fields stretch. If the panel widens by 100 pixels, the field edge moves from 320 to
			// 420 and the box's left edge from 332 to 432, so the 12-pixel gap is kept.
			labelImage.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			// Create header
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			// Under Windows Forms docking, Dock Top holds the header against the root panel's top
			// edge at the parent's full width, so the Location set below does not decide where it
			// sits. The first field row starts at y 44, 12 pixels under the 32-pixel header.
			header1.Dock = DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new Point(0, 0);
			header1.Name = "header1";
			header1.Size = new System.Drawing.Size(524, 32);
			header1.TabIndex = 2;
			header1.Text = "Asset Form";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.BackColor = Color.Transparent;
			HeaderStyle header1Style_assetFormInstanceA70 =
				new HeaderStyle();
			HeaderBorderStyle header1Style_assetFormInstanceA70_BorderBottom=new HeaderBorderStyle();
			// Only the bottom border is given a width, 3 pixels, and its colours stay at
			// HeaderBorderStyle defaults. The left, right and top borders get colours but width 0.
			header1Style_assetFormInstanceA70_BorderBottom.Width = 3;
			header1Style_assetFormInstanceA70.BorderBottom = header1Style_assetFormInstanceA70_BorderBottom;
			HeaderBorderStyle header1Style_assetFormInstanceA70_BorderLeft=new HeaderBorderStyle();
			// The three-argument Color.FromArgb builds an opaque colour from red, green and blue
			// parts. The System.Byte casts only narrow the literals, and the values widen back to
			// int when passed.
			header1Style_assetFormInstanceA70_BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1Style_assetFormInstanceA70_BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1Style_assetFormInstanceA70_BorderLeft.Width = 0;
			header1Style_assetFormInstanceA70.BorderLeft = header1Style_assetFormInstanceA70_BorderLeft;
			HeaderBorderStyle header1Style_assetFormInstanceA70_BorderRight=new HeaderBorderStyle();
			header1Style_assetFormInstanceA70_BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1Style_assetFormInstanceA70_BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1Style_assetFormInstanceA70_BorderRight.Width = 0;
			header1Style_assetFormInstanceA70.BorderRight = header1Style_assetFormInstanceA70_BorderRight;
			HeaderBorderStyle header1Style_assetFormInstanceA70_BorderTop=new HeaderBorderStyle();
			header1Style_assetFormInstanceA70_BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1Style_assetFormInstanceA70_BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1Style_assetFormInstanceA70_BorderTop.Width = 0;
			header1Style_assetFormInstanceA70.BorderTop = header1Style_assetFormInstanceA70_BorderTop;
			// This Font constructor takes family, size, style, unit and a GDI character-set byte.
			// GraphicsUnit.Point makes 12.75 a point size. The header is the only control in the
			// form that uses this bold family.
			header1Style_assetFormInstanceA70.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.Style = header1Style_assetFormInstanceA70;

			// Create container panel
			ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			containerPanel2.Border = ContainerPanelBorder.Top;
			containerPanel2.Dock = DockStyle.Bottom;
			// The bar docks to the bottom of the root panel, so (0, 386) is just where docking
			// puts a 40-pixel bar in a 426-pixel parent. Changing the root height moves the bar
			// without changing this value by hand.
			containerPanel2.Location = new Point(0, 386);
			containerPanel2.Name = "containerPanel2";
			containerPanel2.Size = new System.Drawing.Size(524, 40);
			ContainerPanelStyle containerPanel2Style_assetFormInstanceA71 =
				new ContainerPanelStyle();
			containerPanel2Style_assetFormInstanceA71.BackColor = System.Drawing.Color.Gainsboro;
			containerPanel2Style_assetFormInstanceA71.BorderColor = System.Drawing.Color.Silver;
			// The bar's style fills it with Gainsboro behind a solid Silver border. The Border
			// flag above limits that border to the Top edge, which separates the buttons from the
			// tab control above.
			containerPanel2Style_assetFormInstanceA71.BorderStyle = BorderStyle.Solid;
			containerPanel2.Style = containerPanel2Style_assetFormInstanceA71;
			// Among the root panel's children the bar has the highest TabIndex, 33, after the tab
			// control at 28 and the picture buttons at 30 and 31. Save and Cancel are therefore
			// reached last.
			containerPanel2.TabIndex = 33;
			// Create button
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			buttonCancel.Description = null;
			// Cancel carries DialogResult.Cancel, Save carries OK and the two picture buttons
			// carry None. Any dialog closing tied to these values depends on the library Button
			// and on the form that finally hosts the panel, and this method sets neither.
			buttonCancel.DialogResult = DialogResult.Cancel;
			// Positions are relative to the bar. Cancel spans 428 to 512, leaving a 12-pixel right
			// margin in the 524-wide bar. At y 8 with height 24 it leaves 8 pixels above and below
			// inside the 40-pixel bar.
			buttonCancel.Location = new Point(428, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(84, 24);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			// Top and Right anchoring keeps both dialog buttons pinned to the bar's right edge
			// when the bar widens with the root panel.
			buttonCancel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			ButtonStyle buttonCancelStyle_assetFormInstanceA72 =
				new ButtonStyle();
			buttonCancelStyle_assetFormInstanceA72.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonCancelStyle_assetFormInstanceA72.BorderColor = System.Drawing.Color.Gray;
			buttonCancelStyle_assetFormInstanceA72.FadeColor = System.Drawing.Color.DarkGray;
			buttonCancelStyle_assetFormInstanceA72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonCancelStyle_assetFormInstanceA72.Theme=ButtonTheme.RoundedSmall;
			buttonCancel.Style = buttonCancelStyle_assetFormInstanceA72;
			// Create button
			Button buttonSave = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonSave", designerHost, referenceService)) as Button;
			buttonSave.Description = null;
			buttonSave.DialogResult = DialogResult.OK;
			// Save spans 336 to 420, leaving an 8-pixel gap before Cancel at 428.
			buttonSave.Location = new Point(336, 8);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(84, 24);
			// Within the bar, Save (0) comes before Cancel (1), matching their left-to-right
			// order.
			buttonSave.TabIndex = 0;
			buttonSave.Text = "Save";
			buttonSave.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			ButtonStyle buttonSaveStyle_assetFormInstanceA74 =
				new ButtonStyle();
			buttonSaveStyle_assetFormInstanceA74.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonSaveStyle_assetFormInstanceA74.BorderColor = System.Drawing.Color.Gray;
			buttonSaveStyle_assetFormInstanceA74.FadeColor = System.Drawing.Color.DarkGray;
			buttonSaveStyle_assetFormInstanceA74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonSaveStyle_assetFormInstanceA74.Theme = ButtonTheme.RoundedSmall;
			buttonSave.Style = buttonSaveStyle_assetFormInstanceA74;
			// Create button
			Button buttonInsertPicture = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonInsertPicture", designerHost, referenceService)) as Button;
			buttonInsertPicture.Description = null;
			buttonInsertPicture.DialogResult = DialogResult.None;
			// Insert Picture spans 332 to 416 and Delete Picture spans 424 to 508, with 8 pixels
			// between them. Their shared row, y 200 to 224, ends at the same 224 as the
			// Description field.
			buttonInsertPicture.Location = new Point(332, 200);
			buttonInsertPicture.Name = "buttonInsertPicture";
			buttonInsertPicture.Size = new System.Drawing.Size(84, 24);
			// The picture buttons come right after the tab control (28) in tab order, at 30 and
			// 31.
			buttonInsertPicture.TabIndex = 30;
			buttonInsertPicture.Text = "Insert Picture";
			buttonInsertPicture.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			ButtonStyle buttonInsertPictureStyle_assetFormInstanceA76 =
				new ButtonStyle();
			buttonInsertPictureStyle_assetFormInstanceA76.BackColor = System.Drawing.Color.WhiteSmoke;
			// The picture buttons use a DarkGray border with a Silver fade, a lighter pair than
			// the Gray border and DarkGray fade of Save and Cancel. All four share the
			// RoundedSmall theme.
			buttonInsertPictureStyle_assetFormInstanceA76.BorderColor = System.Drawing.Color.DarkGray;
			buttonInsertPictureStyle_assetFormInstanceA76.FadeColor = System.Drawing.Color.Silver;
			buttonInsertPictureStyle_assetFormInstanceA76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonInsertPictureStyle_assetFormInstanceA76.Theme = ButtonTheme.RoundedSmall;
			buttonInsertPicture.Style = buttonInsertPictureStyle_assetFormInstanceA76;
			// Create button
			Button buttonDeletePicture = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonDeletePicture", designerHost, referenceService)) as Button;
			buttonDeletePicture.Description = null;
			buttonDeletePicture.DialogResult = DialogResult.None;
			buttonDeletePicture.Location = new Point(424, 200);
			buttonDeletePicture.Name = "buttonDeletePicture";
			buttonDeletePicture.Size = new System.Drawing.Size(84, 24);
			buttonDeletePicture.TabIndex = 31;
			buttonDeletePicture.Text = "Delete Picture";
			buttonDeletePicture.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			ButtonStyle buttonDeletePictureStyle_assetFormInstanceA78 =
				new ButtonStyle();
			buttonDeletePictureStyle_assetFormInstanceA78.BackColor = System.Drawing.Color.WhiteSmoke;
			buttonDeletePictureStyle_assetFormInstanceA78.BorderColor = System.Drawing.Color.DarkGray;
			buttonDeletePictureStyle_assetFormInstanceA78.FadeColor = System.Drawing.Color.Silver;
			buttonDeletePictureStyle_assetFormInstanceA78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonDeletePictureStyle_assetFormInstanceA78.Theme = ButtonTheme.RoundedSmall;
			buttonDeletePicture.Style = buttonDeletePictureStyle_assetFormInstanceA78;
			// Create and set up TabControl
			TabControl tabControl1 = designerHost.CreateComponent(typeof(TabControl), FormTemplateFactory.GenerateNewName("tabControl1", designerHost, referenceService)) as TabControl;
			// The tab control spans x 12 to 508, so its right edge matches the picture box and
			// Delete Picture. Its top at 236 is 12 pixels under the 224 row. Its bottom, 236 + 136
			// = 372, leaves 14 pixels above the bar at 386.
			tabControl1.Location = new Point(12, 236);
			tabControl1.Name = "tabControl1";
			tabControl1.Size = new System.Drawing.Size(496, 136);
			TabControlStyle tabControlStyle_assetFormInstanceA80 =
				new TabControlStyle();
			TabButtonStyle tabControlStyle_assetFormInstanceA80_TabButtonStyle=new TabButtonStyle();
			// The tab control's TabButtonStyle is its own instance, separate from the ones given
			// to each page below.
			tabControlStyle_assetFormInstanceA80.TabButtonStyle = tabControlStyle_assetFormInstanceA80_TabButtonStyle;
			tabControl1.Style = tabControlStyle_assetFormInstanceA80;
			tabControl1.TabIndex = 28;
			// Create and set up Tab Page.
			TabPage TabPageAcquired = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageAcquired", designerHost, referenceService)) as TabPage;
			// Pages sit at (1, 22) with size 494 by 113, inside the 496 by 136 control: 1 + 494 =
			// 495 and 22 + 113 = 135. This leaves a 22-pixel strip at the top and one pixel at
			// each side.
			TabPageAcquired.Location = new Point(1, 22);
			TabPageAcquired.Name = "TabPageAcquired";
			TabPageAcquired.Size = new System.Drawing.Size(494, 113);
			TabControlStyle TabPageAcquired_Style_assetFormInstanceA81=new TabControlStyle();
			TabButtonStyle TabPageAcquired_Style_assetFormInstanceA81_TabButtonStyle=new TabButtonStyle();
			TabPageAcquired_Style_assetFormInstanceA81.TabButtonStyle=TabPageAcquired_Style_assetFormInstanceA81_TabButtonStyle;
			// Each page gets a new TabControlStyle with a new TabButtonStyle. No page shares a
			// style object with tabControl1 or with another page.
			TabPageAcquired.Style=TabPageAcquired_Style_assetFormInstanceA81;
			TabPageAcquired.Text = "Acquired";
			TabPageAcquired.TabIndex = 0;
			// Create datePicker
			DatePicker datePickerInService = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerInService", designerHost, referenceService)) as DatePicker;
			datePickerInService.Description = null;
			datePickerInService.Location = new Point(96, 36);
			datePickerInService.Name = "datePickerInService";
			datePickerInService.Size = new System.Drawing.Size(96, 20);
			// Acquired tab order: Purchased 0 at y 12, In Service 1 at y 36, Purchased From 2 at y
			// 60 and Cost 37 at y 84. 37 is still the largest index on the page, so Cost is
			// reached last.
			datePickerInService.TabIndex = 1;
			// new DateTime(0L) is zero ticks, equal to DateTime.MinValue. All four date pickers in
			// the form start from that value.
			datePickerInService.Value = new DateTime(0L);
			Mark markDatePicker1_assetFormInstanceA1 = new Mark();
			MarkStyle markDatePicker1StyleA1 = new MarkStyle();
			markDatePicker1_assetFormInstanceA1.Style = markDatePicker1StyleA1;
			datePickerInService.LeftMark = markDatePicker1_assetFormInstanceA1;
			Mark markDatePicker2_assetFormInstanceA2 = new Mark();
			MarkStyle markDatePicker2StyleA2 = new MarkStyle();
			markDatePicker2_assetFormInstanceA2.Style = markDatePicker2StyleA2;
			datePickerInService.RightMark = markDatePicker2_assetFormInstanceA2;
			StickyLabel stickyLabelDatePicker_assetFormInstanceA1 =
				new StickyLabel();
			stickyLabelDatePicker_assetFormInstanceA1.LabelControl = labelInService;
			datePickerInService.StickyLabel = stickyLabelDatePicker_assetFormInstanceA1;
			DatePickerStyle datePickerInServiceStyle_assetFormInstanceA1 =
				new DatePickerStyle();
			DatePickerCalendarStyle datePickerInServiceStyleCalendar = new DatePickerCalendarStyle();
			datePickerInServiceStyleCalendar.BackColor = System.Drawing.SystemColors.Window;
			datePickerInServiceStyleCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePickerInServiceStyle_assetFormInstanceA1.BackColor = System.Drawing.Color.White;
			datePickerInServiceStyle_assetFormInstanceA1.BorderColor = System.Drawing.Color.SteelBlue;
			// The calendar style hangs off the picker's style through CalendarStyle and carries
			// its own background and font. SystemColors.Window follows the system colour scheme,
			// while the outer style sets the picker box's own White, SteelBlue and AliceBlue
			// colours.
			datePickerInServiceStyle_assetFormInstanceA1.CalendarStyle = datePickerInServiceStyleCalendar;
			datePickerInServiceStyle_assetFormInstanceA1.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerInServiceStyle_assetFormInstanceA1.FillStyle = FillStyle.HorizontalFading;
			datePickerInService.Style = datePickerInServiceStyle_assetFormInstanceA1;
			// Both Acquired date pickers are added to the page as soon as they are built. Every
			// other control waits for a parenting block further down, including the check-in and
			// check-out pickers on Loaned To.
			TabPageAcquired.Controls.Add(datePickerInService);

			// Create datePicker
			DatePicker datePickerPurchased = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerPurchased", designerHost, referenceService)) as DatePicker;
			datePickerPurchased.Description = null;
			datePickerPurchased.Location = new Point(96, 12);
			datePickerPurchased.Name = "datePickerPurchased";
			datePickerPurchased.Size = new System.Drawing.Size(96, 20);
			datePickerPurchased.TabIndex = 0;
			datePickerPurchased.Value = new DateTime(0L);
			Mark markDatePicker1_assetFormInstanceA3 = new Mark();
			MarkStyle markDatePicker1StyleA3 = new MarkStyle();
			markDatePicker1_assetFormInstanceA3.Style = markDatePicker1StyleA3;
			datePickerPurchased.LeftMark = markDatePicker1_assetFormInstanceA3;
			Mark markDatePicker2_assetFormInstanceA4 = new Mark();
			MarkStyle markDatePicker2StyleA4 = new MarkStyle();
			markDatePicker2_assetFormInstanceA4.Style = markDatePicker2StyleA4;
			datePickerPurchased.RightMark = markDatePicker2_assetFormInstanceA4;
			StickyLabel stickyLabelDatePicker_assetFormInstanceA3 =
				new StickyLabel();
			stickyLabelDatePicker_assetFormInstanceA3.LabelControl = labelPurchased;
			datePickerPurchased.StickyLabel = stickyLabelDatePicker_assetFormInstanceA3;
			DatePickerStyle datePickerPurchasedStyle_assetFormInstanceA3 =
				new DatePickerStyle();
			DatePickerCalendarStyle datePickerPurchasedStyleCalendar = new DatePickerCalendarStyle();
			datePickerPurchasedStyleCalendar.BackColor = System.Drawing.SystemColors.Window;
			datePickerPurchasedStyleCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePickerPurchasedStyle_assetFormInstanceA3.BackColor = System.Drawing.Color.White;
			datePickerPurchasedStyle_assetFormInstanceA3.BorderColor = System.Drawing.Color.SteelBlue;
			datePickerPurchasedStyle_assetFormInstanceA3.CalendarStyle = datePickerPurchasedStyleCalendar;
			datePickerPurchasedStyle_assetFormInstanceA3.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerPurchasedStyle_assetFormInstanceA3.FillStyle = FillStyle.HorizontalFading;
			datePickerPurchased.Style = datePickerPurchasedStyle_assetFormInstanceA3;
			TabPageAcquired.Controls.Add(datePickerPurchased);
			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxCost = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCost", designerHost, referenceService)) as EditBox;
			editBoxCost.Description = null;
			editBoxCost.HintText = "";
			editBoxCost.Location = new Point(96, 84);
			editBoxCost.Name = "editBoxCost";
			editBoxCost.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxCost.Size = new System.Drawing.Size(96, 20);
			editBoxCost.TabIndex = 37;
			// Cost is the only field in the form with TextAlign set, so its text is right-aligned.
			// editBoxCost2 on the Depreciated page keeps the default alignment.
			editBoxCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// Create and place sticky label into editBoxCost
			StickyLabel stickyLabelHost_editBoxCost = new StickyLabel();
			stickyLabelHost_editBoxCost.LabelControl = labelCost;
			editBoxCost.StickyLabel = stickyLabelHost_editBoxCost;
			Mark markEditBoxCost1_assetFormInstanceA6 = new Mark();
			MarkStyle markEditBoxCost1StyleA6 = new MarkStyle();
			markEditBoxCost1_assetFormInstanceA6.Style = markEditBoxCost1StyleA6;
			editBoxCost.LeftMark = markEditBoxCost1_assetFormInstanceA6;
			Mark markEditBoxCost2_assetFormInstanceA7 = new Mark();
			MarkStyle markEditBoxCost2StyleA7 = new MarkStyle();
			markEditBoxCost2_assetFormInstanceA7.Style = markEditBoxCost2StyleA7;
			editBoxCost.RightMark = markEditBoxCost2_assetFormInstanceA7;
			EditBoxStyle editBoxCostStyle_assetFormInstanceA8 =
				new EditBoxStyle();
			editBoxCostStyle_assetFormInstanceA8.BackColor = System.Drawing.Color.White;
			editBoxCostStyle_assetFormInstanceA8.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxCostStyle_assetFormInstanceA8.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxCostStyle_assetFormInstanceA8.FillStyle = FillStyle.HorizontalFading;
			editBoxCostStyle_assetFormInstanceA8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCost.Style = editBoxCostStyle_assetFormInstanceA8;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxPurchasedFrom = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPurchasedFrom", designerHost, referenceService)) as EditBox;
			editBoxPurchasedFrom.Description = null;
			editBoxPurchasedFrom.HintText = "";
			editBoxPurchasedFrom.Location = new Point(96, 60);
			editBoxPurchasedFrom.Name = "editBoxPurchasedFrom";
			editBoxPurchasedFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// At 220 pixels this is the widest Acquired field. It ends at 316, the edge its
			// caption was sized to meet.
			editBoxPurchasedFrom.Size = new System.Drawing.Size(220, 20);
			editBoxPurchasedFrom.TabIndex = 2;
			// Create and place sticky label into editBoxPurchasedFrom
			StickyLabel stickyLabelHost_editBoxPurchasedFrom = new StickyLabel();
			stickyLabelHost_editBoxPurchasedFrom.LabelControl = labelPurchasedFrom;
			editBoxPurchasedFrom.StickyLabel = stickyLabelHost_editBoxPurchasedFrom;
			Mark markEditBoxPurchasedFrom1_assetFormInstanceA236 = new Mark();
			MarkStyle markEditBoxPurchasedFrom1StyleA236 = new MarkStyle();
			markEditBoxPurchasedFrom1_assetFormInstanceA236.Style = markEditBoxPurchasedFrom1StyleA236;
			editBoxPurchasedFrom.LeftMark = markEditBoxPurchasedFrom1_assetFormInstanceA236;
			Mark markEditBoxPurchasedFrom2_assetFormInstanceA237 = new Mark();
			MarkStyle markEditBoxPurchasedFrom2StyleA237 = new MarkStyle();
			markEditBoxPurchasedFrom2_assetFormInstanceA237.Style = markEditBoxPurchasedFrom2StyleA237;
			editBoxPurchasedFrom.RightMark = markEditBoxPurchasedFrom2_assetFormInstanceA237;
			EditBoxStyle editBoxPurchasedFromStyle_assetFormInstanceA238 =
				new EditBoxStyle();
			editBoxPurchasedFromStyle_assetFormInstanceA238.BackColor = System.Drawing.Color.White;
			editBoxPurchasedFromStyle_assetFormInstanceA238.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxPurchasedFromStyle_assetFormInstanceA238.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxPurchasedFromStyle_assetFormInstanceA238.FillStyle = FillStyle.HorizontalFading;
			editBoxPurchasedFromStyle_assetFormInstanceA238.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxPurchasedFrom.Style = editBoxPurchasedFromStyle_assetFormInstanceA238;

			TabPageAcquired.Controls.Add(editBoxCost);
			TabPageAcquired.Controls.Add(editBoxPurchasedFrom);
			TabPageAcquired.Controls.Add(labelPurchasedFrom);
			// Fields go into each parent before the captions they overlap. In Windows Forms the
			// earliest-added child sits at the top of the z-order, so each field is drawn over the
			// part of its caption it covers. Adding a caption first could let it cover its field.
			TabPageAcquired.Controls.Add(labelCost);
			TabPageAcquired.Controls.Add(labelPurchased);
			TabPageAcquired.Controls.Add(labelInService);
			// Create and set up Tab Page.
			TabPage TabPageDepreciated = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageDepreciated", designerHost, referenceService)) as TabPage;
			TabPageDepreciated.Location = new Point(1, 22);
			TabPageDepreciated.Name = "TabPageDepreciated";
			TabPageDepreciated.Size = new System.Drawing.Size(494, 113);
			TabControlStyle TabPageDepreciated_Style_assetFormInstanceA9=new TabControlStyle();
			TabButtonStyle TabPageDepreciated_Style_assetFormInstanceA9_TabButtonStyle=new TabButtonStyle();
			TabPageDepreciated_Style_assetFormInstanceA9.TabButtonStyle=TabPageDepreciated_Style_assetFormInstanceA9_TabButtonStyle;
			TabPageDepreciated.Style=TabPageDepreciated_Style_assetFormInstanceA9;
			TabPageDepreciated.Text = "Depreciated";
			// All three pages set TabIndex 0. The order in which they are added further down is
			// what differs between them.
			TabPageDepreciated.TabIndex = 0;
			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxDepreciation = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDepreciation", designerHost, referenceService)) as EditBox;
			editBoxDepreciation.Description = null;
			editBoxDepreciation.HintText = "";
			editBoxDepreciation.Location = new Point(384, 60);
			editBoxDepreciation.Name = "editBoxDepreciation";
			// Depreciation, Book Value, Remaining Life and Date Due are the four read-only boxes.
			// Their styles set no BackColor or BorderColor, unlike the editable fields.
			editBoxDepreciation.ReadOnly = true;
			editBoxDepreciation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDepreciation.Size = new System.Drawing.Size(96, 20);
			// Depreciated tab order runs down the left column and then the right: Depreciation
			// Life 0, Remaining Life 1, Cost 2, Book Value 3 and Depreciation 4.
			editBoxDepreciation.TabIndex = 4;
			// The right-column boxes on this page are anchored Top and Right. The two left-column
			// boxes set no Anchor.
			editBoxDepreciation.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			// Create and place sticky label into editBoxDepreciation
			StickyLabel stickyLabelHost_editBoxDepreciation = new StickyLabel();
			stickyLabelHost_editBoxDepreciation.LabelControl = labelDepreciation;
			editBoxDepreciation.StickyLabel = stickyLabelHost_editBoxDepreciation;
			Mark markEditBoxDepreciation1_assetFormInstanceA242 = new Mark();
			MarkStyle markEditBoxDepreciation1StyleA242 = new MarkStyle();
			markEditBoxDepreciation1_assetFormInstanceA242.Style = markEditBoxDepreciation1StyleA242;
			editBoxDepreciation.LeftMark = markEditBoxDepreciation1_assetFormInstanceA242;
			Mark markEditBoxDepreciation2_assetFormInstanceA243 = new Mark();
			MarkStyle markEditBoxDepreciation2StyleA243 = new MarkStyle();
			markEditBoxDepreciation2_assetFormInstanceA243.Style = markEditBoxDepreciation2StyleA243;
			editBoxDepreciation.RightMark = markEditBoxDepreciation2_assetFormInstanceA243;
			EditBoxStyle editBoxDepreciationStyle_assetFormInstanceA244 =
				new EditBoxStyle();
			editBoxDepreciationStyle_assetFormInstanceA244.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxDepreciationStyle_assetFormInstanceA244.FillStyle = FillStyle.HorizontalFading;
			editBoxDepreciationStyle_assetFormInstanceA244.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDepreciation.Style = editBoxDepreciationStyle_assetFormInstanceA244;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxBookValue = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBookValue", designerHost, referenceService)) as EditBox;
			editBoxBookValue.Description = null;
			editBoxBookValue.HintText = "";
			editBoxBookValue.Location = new Point(384, 36);
			editBoxBookValue.Name = "editBoxBookValue";
			editBoxBookValue.ReadOnly = true;
			editBoxBookValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxBookValue.Size = new System.Drawing.Size(96, 20);
			editBoxBookValue.TabIndex = 3;
			editBoxBookValue.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			// Create and place sticky label into editBoxBookValue
			StickyLabel stickyLabelHost_editBoxBookValue = new StickyLabel();
			stickyLabelHost_editBoxBookValue.LabelControl = labelBookValue;
			editBoxBookValue.StickyLabel = stickyLabelHost_editBoxBookValue;
			Mark markEditBoxBookValue1_assetFormInstanceA248 = new Mark();
			MarkStyle markEditBoxBookValue1StyleA248 = new MarkStyle();
			markEditBoxBookValue1_assetFormInstanceA248.Style = markEditBoxBookValue1StyleA248;
			editBoxBookValue.LeftMark = markEditBoxBookValue1_assetFormInstanceA248;
			Mark markEditBoxBookValue2_assetFormInstanceA249 = new Mark();
			MarkStyle markEditBoxBookValue2StyleA249 = new MarkStyle();
			markEditBoxBookValue2_assetFormInstanceA249.Style = markEditBoxBookValue2StyleA249;
			editBoxBookValue.RightMark = markEditBoxBookValue2_assetFormInstanceA249;
			EditBoxStyle editBoxBookValueStyle_assetFormInstanceA250 =
				new EditBoxStyle();
			editBoxBookValueStyle_assetFormInstanceA250.FadeColor = System.Drawing.Color.AliceBlue;
			// Book Value and Remaining Life use FillStyle.Flat. Depreciation, also read-only,
			// keeps HorizontalFading.
			editBoxBookValueStyle_assetFormInstanceA250.FillStyle = FillStyle.Flat;
			editBoxBookValueStyle_assetFormInstanceA250.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxBookValue.Style = editBoxBookValueStyle_assetFormInstanceA250;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxCost2 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCost2", designerHost, referenceService)) as EditBox;
			editBoxCost2.Description = null;
			editBoxCost2.HintText = "";
			editBoxCost2.Location = new Point(384, 12);
			editBoxCost2.Name = "editBoxCost2";
			editBoxCost2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxCost2.Size = new System.Drawing.Size(96, 20);
			editBoxCost2.TabIndex = 2;
			editBoxCost2.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			// Create and place sticky label into editBoxCost2
			StickyLabel stickyLabelHost_editBoxCost2 = new StickyLabel();
			stickyLabelHost_editBoxCost2.LabelControl = labelCost2;
			editBoxCost2.StickyLabel = stickyLabelHost_editBoxCost2;
			Mark markEditBoxCost1_assetFormInstanceA254 = new Mark();
			MarkStyle markEditBoxCost1StyleA254 = new MarkStyle();
			markEditBoxCost1_assetFormInstanceA254.Style = markEditBoxCost1StyleA254;
			editBoxCost2.LeftMark = markEditBoxCost1_assetFormInstanceA254;
			Mark markEditBoxCost2_assetFormInstanceA255 = new Mark();
			MarkStyle markEditBoxCost2StyleA255 = new MarkStyle();
			markEditBoxCost2_assetFormInstanceA255.Style = markEditBoxCost2StyleA255;
			editBoxCost2.RightMark = markEditBoxCost2_assetFormInstanceA255;
			EditBoxStyle editBoxCost2Style_assetFormInstanceA256 =
				new EditBoxStyle();
			editBoxCost2Style_assetFormInstanceA256.BackColor = System.Drawing.Color.White;
			editBoxCost2Style_assetFormInstanceA256.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxCost2Style_assetFormInstanceA256.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxCost2Style_assetFormInstanceA256.FillStyle = FillStyle.HorizontalFading;
			editBoxCost2Style_assetFormInstanceA256.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxCost2.Style = editBoxCost2Style_assetFormInstanceA256;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxRemainingLife = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxRemainingLife", designerHost, referenceService)) as EditBox;
			editBoxRemainingLife.Description = null;
			editBoxRemainingLife.HintText = "";
			editBoxRemainingLife.Location = new Point(140, 36);
			editBoxRemainingLife.Name = "editBoxRemainingLife";
			editBoxRemainingLife.ReadOnly = true;
			editBoxRemainingLife.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// The left-column boxes on this page are 60 pixels wide, starting at 140, so they end
			// at 200 where their captions end.
			editBoxRemainingLife.Size = new System.Drawing.Size(60, 20);
			editBoxRemainingLife.TabIndex = 1;
			// Create and place sticky label into editBoxRemainingLife
			StickyLabel stickyLabelHost_editBoxRemainingLife = new StickyLabel();
			stickyLabelHost_editBoxRemainingLife.LabelControl = labelRemainingLife;
			editBoxRemainingLife.StickyLabel = stickyLabelHost_editBoxRemainingLife;
			Mark markEditBox_assetFormInstanceA260 = new Mark();
			MarkStyle markEditBoxStyleA260 = new MarkStyle();
			markEditBox_assetFormInstanceA260.Style = markEditBoxStyleA260;
			editBoxRemainingLife.LeftMark = markEditBox_assetFormInstanceA260;
			Mark markEditBox2_assetFormInstanceA261 = new Mark();
			MarkStyle markEditBoxStyle2A261 = new MarkStyle();
			markEditBox2_assetFormInstanceA261.Style = markEditBoxStyle2A261;
			editBoxRemainingLife.RightMark = markEditBox2_assetFormInstanceA261;
			EditBoxStyle editBoxRemainingLifeStyle_assetFormInstanceA262 =
				new EditBoxStyle();
			editBoxRemainingLifeStyle_assetFormInstanceA262.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxRemainingLifeStyle_assetFormInstanceA262.FillStyle = FillStyle.Flat;
			editBoxRemainingLifeStyle_assetFormInstanceA262.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxRemainingLife.Style = editBoxRemainingLifeStyle_assetFormInstanceA262;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxDepreciationLife = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDepreciationLife", designerHost, referenceService)) as EditBox;
			editBoxDepreciationLife.Description = null;
			editBoxDepreciationLife.HintText = "";
			editBoxDepreciationLife.Location = new Point(140, 12);
			editBoxDepreciationLife.Name = "editBoxDepreciationLife";
			editBoxDepreciationLife.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// Depreciation Life is the page's only editable left-column box and is reached first
			// on the page.
			editBoxDepreciationLife.Size = new System.Drawing.Size(60, 20);
			editBoxDepreciationLife.TabIndex = 0;
			// Create and place sticky label into editBoxDepreciationLife
			StickyLabel stickyLabelHost_editBoxDepreciationLife = new StickyLabel();
			stickyLabelHost_editBoxDepreciationLife.LabelControl = labelDepreciationLife;
			editBoxDepreciationLife.StickyLabel = stickyLabelHost_editBoxDepreciationLife;
			Mark markEditBoxDepreciationLife1_assetFormInstanceA266 = new Mark();
			MarkStyle markEditBoxDepreciationLife1StyleA266 = new MarkStyle();
			markEditBoxDepreciationLife1_assetFormInstanceA266.Style = markEditBoxDepreciationLife1StyleA266;
			editBoxDepreciationLife.LeftMark = markEditBoxDepreciationLife1_assetFormInstanceA266;
			Mark markEditBoxDepreciationLife2_assetFormInstanceA267 = new Mark();
			MarkStyle markEditBoxDepreciationLife2StyleA267 = new MarkStyle();
			markEditBoxDepreciationLife2_assetFormInstanceA267.Style = markEditBoxDepreciationLife2StyleA267;
			editBoxDepreciationLife.RightMark = markEditBoxDepreciationLife2_assetFormInstanceA267;
			EditBoxStyle editBoxDepreciationLifeStyle_assetFormInstanceA268 =
				new EditBoxStyle();
			editBoxDepreciationLifeStyle_assetFormInstanceA268.BackColor = System.Drawing.Color.White;
			editBoxDepreciationLifeStyle_assetFormInstanceA268.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxDepreciationLifeStyle_assetFormInstanceA268.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxDepreciationLifeStyle_assetFormInstanceA268.FillStyle = FillStyle.HorizontalFading;
			editBoxDepreciationLifeStyle_assetFormInstanceA268.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDepreciationLife.Style = editBoxDepreciationLifeStyle_assetFormInstanceA268;

			TabPageDepreciated.Controls.Add(editBoxDepreciation);
			TabPageDepreciated.Controls.Add(editBoxBookValue);
			TabPageDepreciated.Controls.Add(editBoxCost2);
			TabPageDepreciated.Controls.Add(editBoxRemainingLife);
			TabPageDepreciated.Controls.Add(editBoxDepreciationLife);
			TabPageDepreciated.Controls.Add(labelDepreciationLife);
			TabPageDepreciated.Controls.Add(labelRemainingLife);
			TabPageDepreciated.Controls.Add(labelCost2);
			TabPageDepreciated.Controls.Add(labelBookValue);
			// Ten children in all: five boxes first, then their five captions, following the same
			// z-order rule as the other pages.
			TabPageDepreciated.Controls.Add(labelDepreciation);
			// Create and set up Tab Page.
			TabPage TabPageLoanedTo = designerHost.CreateComponent(typeof(TabPage), FormTemplateFactory.GenerateNewName("TabPageLoanedTo", designerHost, referenceService)) as TabPage;
			TabPageLoanedTo.Location = new Point(1, 22);
			TabPageLoanedTo.Name = "TabPageLoanedTo";
			TabPageLoanedTo.Size = new System.Drawing.Size(494, 113);
			TabControlStyle TabPageLoanedTo_Style_assetFormInstanceA19=new TabControlStyle();
			TabButtonStyle TabPageLoanedTo_Style_assetFormInstanceA19_TabButtonStyle=new TabButtonStyle();
			TabPageLoanedTo_Style_assetFormInstanceA19.TabButtonStyle=TabPageLoanedTo_Style_assetFormInstanceA19_TabButtonStyle;
			TabPageLoanedTo.Style=TabPageLoanedTo_Style_assetFormInstanceA19;
			TabPageLoanedTo.Text = "Loaned To";
			TabPageLoanedTo.TabIndex = 0;
			// Create datePicker
			DatePicker datePickerCheckInDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerCheckInDate", designerHost, referenceService)) as DatePicker;
			datePickerCheckInDate.Description = null;
			datePickerCheckInDate.Location = new Point(384, 60);
			datePickerCheckInDate.Name = "datePickerCheckInDate";
			datePickerCheckInDate.Size = new System.Drawing.Size(96, 20);
			datePickerCheckInDate.TabIndex = 4;
			// Like the Acquired pickers, the check-in picker starts at zero ticks.
			datePickerCheckInDate.Value = new DateTime(0L);
			Mark markDatePicker1_assetFormInstanceA7 = new Mark();
			MarkStyle markDatePicker1StyleA7 = new MarkStyle();
			markDatePicker1_assetFormInstanceA7.Style = markDatePicker1StyleA7;
			datePickerCheckInDate.LeftMark = markDatePicker1_assetFormInstanceA7;
			Mark markDatePicker2_assetFormInstanceA8 = new Mark();
			MarkStyle markDatePicker2StyleA8 = new MarkStyle();
			markDatePicker2_assetFormInstanceA8.Style = markDatePicker2StyleA8;
			datePickerCheckInDate.RightMark = markDatePicker2_assetFormInstanceA8;
			StickyLabel stickyLabelDatePicker_assetFormInstanceA7 =
				new StickyLabel();
			stickyLabelDatePicker_assetFormInstanceA7.LabelControl = labelCheckInDate;
			datePickerCheckInDate.StickyLabel = stickyLabelDatePicker_assetFormInstanceA7;
			DatePickerStyle datePickerCheckInDateStyle_assetFormInstanceA7 =
				new DatePickerStyle();
			DatePickerCalendarStyle datePickerCheckInDateStyleCalendar = new DatePickerCalendarStyle();
			datePickerCheckInDateStyleCalendar.BackColor = System.Drawing.SystemColors.Window;
			datePickerCheckInDateStyleCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePickerCheckInDateStyle_assetFormInstanceA7.BackColor = System.Drawing.Color.White;
			datePickerCheckInDateStyle_assetFormInstanceA7.BorderColor = System.Drawing.Color.SteelBlue;
			datePickerCheckInDateStyle_assetFormInstanceA7.CalendarStyle = datePickerCheckInDateStyleCalendar;
			datePickerCheckInDateStyle_assetFormInstanceA7.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerCheckInDateStyle_assetFormInstanceA7.FillStyle = FillStyle.HorizontalFading;
			// The check-in and check-out pickers are left without a parent here and only reach the
			// Loaned To page in the batch of Add calls after all its fields are built.
			datePickerCheckInDate.Style = datePickerCheckInDateStyle_assetFormInstanceA7;

			// Create datePicker
			DatePicker datePickerCheckOutDate = designerHost.CreateComponent(typeof(DatePicker), FormTemplateFactory.GenerateNewName("datePickerCheckOutDate", designerHost, referenceService)) as DatePicker;
			datePickerCheckOutDate.Description = null;
			datePickerCheckOutDate.Location = new Point(384, 12);
			datePickerCheckOutDate.Name = "datePickerCheckOutDate";
			datePickerCheckOutDate.Size = new System.Drawing.Size(96, 20);
			datePickerCheckOutDate.TabIndex = 2;
			datePickerCheckOutDate.Value = new DateTime(0L);
			Mark markDatePicker1_assetFormInstanceA9 = new Mark();
			MarkStyle markDatePicker1StyleA9 = new MarkStyle();
			markDatePicker1_assetFormInstanceA9.Style = markDatePicker1StyleA9;
			datePickerCheckOutDate.LeftMark = markDatePicker1_assetFormInstanceA9;
			Mark markDatePicker2_assetFormInstanceA10 = new Mark();
			MarkStyle markDatePicker2StyleA10 = new MarkStyle();
			markDatePicker2_assetFormInstanceA10.Style = markDatePicker2StyleA10;
			datePickerCheckOutDate.RightMark = markDatePicker2_assetFormInstanceA10;
			StickyLabel stickyLabelDatePicker_assetFormInstanceA9 =
				new StickyLabel();
			stickyLabelDatePicker_assetFormInstanceA9.LabelControl = labelCheckOutDate;
			datePickerCheckOutDate.StickyLabel = stickyLabelDatePicker_assetFormInstanceA9;
			DatePickerStyle datePickerCheckOutDateStyle_assetFormInstanceA9 =
				new DatePickerStyle();
			DatePickerCalendarStyle datePickerCheckOutDateStyleCalendar = new DatePickerCalendarStyle();
			datePickerCheckOutDateStyleCalendar.BackColor = System.Drawing.SystemColors.Window;
			datePickerCheckOutDateStyleCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			datePickerCheckOutDateStyle_assetFormInstanceA9.BackColor = System.Drawing.Color.White;
			datePickerCheckOutDateStyle_assetFormInstanceA9.BorderColor = System.Drawing.Color.SteelBlue;
			datePickerCheckOutDateStyle_assetFormInstanceA9.CalendarStyle = datePickerCheckOutDateStyleCalendar;
			datePickerCheckOutDateStyle_assetFormInstanceA9.FadeColor = System.Drawing.Color.AliceBlue;
			datePickerCheckOutDateStyle_assetFormInstanceA9.FillStyle = FillStyle.HorizontalFading;
			datePickerCheckOutDate.Style = datePickerCheckOutDateStyle_assetFormInstanceA9;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxDateDue = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDateDue", designerHost, referenceService)) as EditBox;
			editBoxDateDue.Description = null;
			editBoxDateDue.HintText = "";
			editBoxDateDue.Location = new Point(384, 84);
			editBoxDateDue.Name = "editBoxDateDue";
			editBoxDateDue.ReadOnly = true;
			editBoxDateDue.Size = new System.Drawing.Size(96, 20);
			// Loaned To tab order runs down the left column and then the right: Assigned To 0,
			// Location 1, Check Out 2, Days Until Due 3, Check In 4 and Date Due 5.
			editBoxDateDue.TabIndex = 5;
			// Create and place sticky label into editBoxDateDue
			StickyLabel stickyLabelHost_editBoxDateDue = new StickyLabel();
			stickyLabelHost_editBoxDateDue.LabelControl = labelDateDue;
			editBoxDateDue.StickyLabel = stickyLabelHost_editBoxDateDue;
			Mark markEditBoxDateDue1_assetFormInstanceA272 = new Mark();
			MarkStyle markEditBoxDateDue1StyleA272 = new MarkStyle();
			markEditBoxDateDue1_assetFormInstanceA272.Style = markEditBoxDateDue1StyleA272;
			editBoxDateDue.LeftMark = markEditBoxDateDue1_assetFormInstanceA272;
			Mark markEditBoxDateDue2_assetFormInstanceA273 = new Mark();
			MarkStyle markEditBoxDateDue2StyleA273 = new MarkStyle();
			markEditBoxDateDue2_assetFormInstanceA273.Style = markEditBoxDateDue2StyleA273;
			editBoxDateDue.RightMark = markEditBoxDateDue2_assetFormInstanceA273;
			EditBoxStyle editBoxDateDueStyle_assetFormInstanceA274 =
				new EditBoxStyle();
			// Date Due has the sparest edit box style in the form. Only FillStyle.Flat and the
			// Font are set, with no colours at all.
			editBoxDateDueStyle_assetFormInstanceA274.FillStyle = FillStyle.Flat;
			editBoxDateDueStyle_assetFormInstanceA274.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDateDue.Style = editBoxDateDueStyle_assetFormInstanceA274;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxDaysUntilDue = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxDaysUntilDue", designerHost, referenceService)) as EditBox;
			editBoxDaysUntilDue.Description = null;
			editBoxDaysUntilDue.HintText = "";
			editBoxDaysUntilDue.Location = new Point(384, 36);
			editBoxDaysUntilDue.Name = "editBoxDaysUntilDue";
			editBoxDaysUntilDue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxDaysUntilDue.Size = new System.Drawing.Size(96, 20);
			editBoxDaysUntilDue.TabIndex = 3;
			editBoxDaysUntilDue.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			// Create and place sticky label into editBoxDaysUntilDue
			StickyLabel stickyLabelHost_editBoxDaysUntilDue = new StickyLabel();
			stickyLabelHost_editBoxDaysUntilDue.LabelControl = labelDaysUntilDue;
			editBoxDaysUntilDue.StickyLabel = stickyLabelHost_editBoxDaysUntilDue;
			Mark markEditBoxDateDue1_assetFormInstanceA278 = new Mark();
			MarkStyle markEditBoxDateDue1StyleA278 = new MarkStyle();
			markEditBoxDateDue1_assetFormInstanceA278.Style = markEditBoxDateDue1StyleA278;
			editBoxDaysUntilDue.LeftMark = markEditBoxDateDue1_assetFormInstanceA278;
			Mark markEditBoxDateDue2_assetFormInstanceA279 = new Mark();
			MarkStyle markEditBoxDateDue2StyleA279 = new MarkStyle();
			markEditBoxDateDue2_assetFormInstanceA279.Style = markEditBoxDateDue2StyleA279;
			editBoxDaysUntilDue.RightMark = markEditBoxDateDue2_assetFormInstanceA279;
			EditBoxStyle editBoxDaysUntilDueStyle_assetFormInstanceA280 =
				new EditBoxStyle();
			editBoxDaysUntilDueStyle_assetFormInstanceA280.BackColor = System.Drawing.Color.White;
			editBoxDaysUntilDueStyle_assetFormInstanceA280.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxDaysUntilDueStyle_assetFormInstanceA280.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxDaysUntilDueStyle_assetFormInstanceA280.FillStyle = FillStyle.HorizontalFading;
			editBoxDaysUntilDueStyle_assetFormInstanceA280.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxDaysUntilDue.Style = editBoxDaysUntilDueStyle_assetFormInstanceA280;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBoxLocation = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxLocation", designerHost, referenceService)) as EditBox;
			editBoxLocation.Description = null;
			editBoxLocation.HintText = "";
			editBoxLocation.Location = new Point(76, 36);
			editBoxLocation.Name = "editBoxLocation";
			editBoxLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBoxLocation.Size = new System.Drawing.Size(184, 20);
			editBoxLocation.TabIndex = 1;
			// Both left-column fields on Loaned To stretch with Top, Left and Right anchoring,
			// from a left edge of 76.
			editBoxLocation.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
			// Create and place sticky label into editBoxLocation
			StickyLabel stickyLabelHost_editBoxLocation = new StickyLabel();
			stickyLabelHost_editBoxLocation.LabelControl = labelLocation;
			editBoxLocation.StickyLabel = stickyLabelHost_editBoxLocation;
			Mark markEditBoxLocation1_assetFormInstanceA284 = new Mark();
			MarkStyle markEditBoxLocation1StyleA284 = new MarkStyle();
			markEditBoxLocation1_assetFormInstanceA284.Style = markEditBoxLocation1StyleA284;
			editBoxLocation.LeftMark = markEditBoxLocation1_assetFormInstanceA284;
			Mark markEditBoxLocation2_assetFormInstanceA285 = new Mark();
			MarkStyle markEditBoxLocation2StyleA285 = new MarkStyle();
			markEditBoxLocation2_assetFormInstanceA285.Style = markEditBoxLocation2StyleA285;
			editBoxLocation.RightMark = markEditBoxLocation2_assetFormInstanceA285;
			EditBoxStyle editBoxLocationStyle_assetFormInstanceA286 =
				new EditBoxStyle();
			editBoxLocationStyle_assetFormInstanceA286.BackColor = System.Drawing.Color.White;
			editBoxLocationStyle_assetFormInstanceA286.BorderColor = System.Drawing.Color.SteelBlue;
			editBoxLocationStyle_assetFormInstanceA286.FadeColor = System.Drawing.Color.AliceBlue;
			editBoxLocationStyle_assetFormInstanceA286.FillStyle = FillStyle.HorizontalFading;
			editBoxLocationStyle_assetFormInstanceA286.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBoxLocation.Style = editBoxLocationStyle_assetFormInstanceA286;

			// Create and set up EditBox. EditBox is used to enter text
			EditBox editBox15 = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBox15", designerHost, referenceService)) as EditBox;
			editBox15.Description = null;
			editBox15.HintText = "";
			editBox15.Location = new Point(76, 12);
			editBox15.Name = "editBox15";
			editBox15.RightToLeft = System.Windows.Forms.RightToLeft.No;
			editBox15.Size = new System.Drawing.Size(184, 20);
			// editBox15 is the first field on Loaned To. It is tied to labelAssignedTo through its
			// StickyLabel, and that link is the only thing in this method that relates it to a
			// caption.
			editBox15.TabIndex = 0;
			editBox15.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
			// Create and place sticky label into editBox15
			StickyLabel stickyLabelHost_editBox15 = new StickyLabel();
			stickyLabelHost_editBox15.LabelControl = labelAssignedTo;
			editBox15.StickyLabel = stickyLabelHost_editBox15;
			Mark markEditBox1_assetFormInstanceA290 = new Mark();
			MarkStyle markEditBox1StyleA290 = new MarkStyle();
			markEditBox1_assetFormInstanceA290.Style = markEditBox1StyleA290;
			editBox15.LeftMark = markEditBox1_assetFormInstanceA290;
			Mark markEditBox2_assetFormInstanceA291 = new Mark();
			MarkStyle markEditBox2StyleA291 = new MarkStyle();
			markEditBox2_assetFormInstanceA291.Style = markEditBox2StyleA291;
			editBox15.RightMark = markEditBox2_assetFormInstanceA291;
			EditBoxStyle editBox15Style_assetFormInstanceA292 = new EditBoxStyle();
			editBox15Style_assetFormInstanceA292.BackColor = System.Drawing.Color.White;
			editBox15Style_assetFormInstanceA292.BorderColor = System.Drawing.Color.SteelBlue;
			editBox15Style_assetFormInstanceA292.FadeColor = System.Drawing.Color.AliceBlue;
			editBox15Style_assetFormInstanceA292.FillStyle = FillStyle.HorizontalFading;
			editBox15Style_assetFormInstanceA292.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			editBox15.Style = editBox15Style_assetFormInstanceA292;

			// Twelve children: the six fields and pickers first, then the six captions, so each
			// field stays above its overlapping caption.
			TabPageLoanedTo.Controls.Add(editBoxDateDue);
			TabPageLoanedTo.Controls.Add(datePickerCheckInDate);
			TabPageLoanedTo.Controls.Add(editBoxDaysUntilDue);
			TabPageLoanedTo.Controls.Add(datePickerCheckOutDate);
			TabPageLoanedTo.Controls.Add(editBoxLocation);
			TabPageLoanedTo.Controls.Add(editBox15);
			TabPageLoanedTo.Controls.Add(labelAssignedTo);
			TabPageLoanedTo.Controls.Add(labelLocation);
			TabPageLoanedTo.Controls.Add(labelCheckOutDate);
			TabPageLoanedTo.Controls.Add(labelDaysUntilDue);
			TabPageLoanedTo.Controls.Add(labelCheckInDate);
			TabPageLoanedTo.Controls.Add(labelDateDue);
			// Pages go into the tab control's Controls collection in the order Acquired, Loaned
			// To, Depreciated.
			tabControl1.Controls.Add(TabPageAcquired);
			tabControl1.Controls.Add(TabPageLoanedTo);
			tabControl1.Controls.Add(TabPageDepreciated);
			// The same three pages are also passed to Pages, in the order Acquired, Depreciated,
			// Loaned To. Adding or removing a page means updating both this list and the Controls
			// calls above.
			tabControl1.Pages.AddRange(new TabPage[] { TabPageAcquired, TabPageDepreciated, TabPageLoanedTo });
			// The root panel receives sixteen children. The five main fields come before their
			// captions. The header and the bottom bar sit among the other children rather than
			// first or last.
			containerPanelAssetForm.Controls.Add(editBoxDescription);
			containerPanelAssetForm.Controls.Add(editBoxItem);
			containerPanelAssetForm.Controls.Add(comboBoxCategory);
			containerPanelAssetForm.Controls.Add(editBoxSerialNumber);
			containerPanelAssetForm.Controls.Add(editBoxModel);
			containerPanelAssetForm.Controls.Add(labelImage);
			containerPanelAssetForm.Controls.Add(labelModel);
			containerPanelAssetForm.Controls.Add(labelSerialNumber);
			containerPanelAssetForm.Controls.Add(labelCategory);
			containerPanelAssetForm.Controls.Add(labelItem);
			// The header and bar dock to opposite edges, top and bottom, so their relative order
			// in this collection does not make them compete for the same edge.
			containerPanelAssetForm.Controls.Add(header1);
			containerPanelAssetForm.Controls.Add(containerPanel2);
			containerPanelAssetForm.Controls.Add(labelDescription);
			containerPanelAssetForm.Controls.Add(buttonInsertPicture);
			containerPanelAssetForm.Controls.Add(buttonDeletePicture);
			containerPanelAssetForm.Controls.Add(tabControl1);
			// Save and Cancel go into the bar, not the root. That is why their y of 8 is measured
			// from the bar's top, not from the form's.
			containerPanel2.Controls.Add(buttonCancel);
			containerPanel2.Controls.Add(buttonSave);
			// Only the root is returned. Every other component stays reachable through its
			// Controls tree and through the designer host's container, where CreateComponent
			// placed it.
			return containerPanelAssetForm;
		}

	}

}
