/*
 * Builds five preset groups of styled buttons, each group held in a ContainerPanel, for placement
 * at design time. Every method asks the designer host to create each component under a name from
 * FormTemplateFactory.GenerateNewName, then sets the location, size, style and tab index of each
 * component. It adds the buttons to a new panel, sets the button anchors last, and returns the
 * panel. The methods share no state: each call creates new components in the host. The returned
 * panel is not given a parent here, so the caller decides where it goes.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// These attributes keep the class off the toolbox and out of the component tray. It only holds
	/// static factory methods and is never placed on a form itself.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class FormTemplateFactoryButtons
	{
		/// <summary>
		/// Returns a bottom-docked 436 by 40 panel with all four borders and a horizontal blue
		/// fade. It holds rounded white Help, OK and Cancel buttons, each 72 by 24, at x = 196, 276
		/// and 356. The gap between buttons is 8 pixels: 196 + 72 = 268, so OK starts at 276.
		/// Cancel ends at 428, which leaves the same 8-pixel margin inside the 436-wide panel.
		/// </summary>
		public static Control CreateButtons1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// CreateComponent adds the button to the host under the generated name. The cast uses
			// as, so every property set below relies on the host returning this exact Button type.
			Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonOK", designerHost, referenceService)) as Button;
			buttonOK.DialogResult = DialogResult.None;
			buttonOK.Location = new Point(276, 8);
			buttonOK.Size = new Size(72, 24);
			buttonOK.Style.BackColor = Color.White;
			buttonOK.Style.BorderColor = Color.Gray;
			buttonOK.Style.FadeColor = Color.Silver;
			buttonOK.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonOK.Style.Theme = ButtonTheme.Rounded;
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";

			// Cancel is the rightmost button, and its TabIndex of 1 places it after OK in tab
			// order even though it sits further right.
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			buttonCancel.DialogResult = DialogResult.None;
			buttonCancel.Location = new Point(356, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(72, 24);
			buttonCancel.Style.BackColor = Color.White;
			buttonCancel.Style.BorderColor = Color.Gray;
			buttonCancel.Style.FadeColor = Color.Silver;
			buttonCancel.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonCancel.Style.Theme = ButtonTheme.Rounded;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";

			// Help sits leftmost at x = 196 but is last in tab order, with TabIndex 2.
			Button buttonHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonHelp", designerHost, referenceService)) as Button;
			buttonHelp.DialogResult = DialogResult.None;
			buttonHelp.Location = new Point(196, 8);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(72, 24);
			buttonHelp.Style.BackColor = Color.White;
			buttonHelp.Style.BorderColor = Color.Gray;
			buttonHelp.Style.FadeColor = Color.Silver;
			buttonHelp.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonHelp.Style.Theme = ButtonTheme.Rounded;
			buttonHelp.TabIndex = 2;
			buttonHelp.Text = "Help";

			// The panel is created only after its three buttons, because the buttons must exist
			// before they can be added to its Controls collection below.
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			containerPanel1.Border = ContainerPanelBorder.Top | ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right;
			// The Add calls put the buttons in the collection as Cancel, OK, Help. Position and
			// tab order come from Location and TabIndex, not from this order.
			containerPanel1.Controls.Add(buttonCancel);
			containerPanel1.Controls.Add(buttonOK);
			containerPanel1.Controls.Add(buttonHelp);
			// Docking to the bottom makes the panel span the parent's width once it is parented.
			// The Location and Size that follow are its starting bounds.
			containerPanel1.Dock = DockStyle.Bottom;
			containerPanel1.Location = new Point(0, 234);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(436, 40);
			containerPanel1.Style.BackColor = Color.CornflowerBlue;
			containerPanel1.Style.FadeColor = Color.RoyalBlue;
			containerPanel1.Style.FillStyle = FillStyle.Horizontal;
			containerPanel1.TabIndex = 5;
			containerPanel1.Text = "containerPanel1";

			// Anchors are set last, once the buttons sit in the panel at its final 436 width. Top
			// and Right keep each button a fixed distance from the right edge: 8 for Cancel, 88
			// for OK and 168 for Help. When the docked panel widens, the whole row therefore moves
			// right together.
			buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			// The buttons reach the caller only through the returned panel's Controls collection.
			return containerPanel1;
		}


		/// <summary>
		/// Uses the same three-button layout and bottom docking as CreateButtons1Controls but a
		/// gray theme. The buttons are Standard-themed with a diagonal DarkGray to WhiteSmoke fill.
		/// The panel shows only a top border and has a solid gray border style and a vertical
		/// LightGray to Gray fill. Here the buttons are created in Cancel, OK, Help order, but
		/// their locations and tab indexes match the first template.
		/// </summary>
		public static Control CreateButtons2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			buttonCancel.DialogResult = DialogResult.None;
			buttonCancel.Location = new Point(356, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(72, 24);
			// Each button repeats the same four style settings, so a change to the theme has to be
			// made on all three buttons to keep them matching.
			buttonCancel.Style.BackColor = Color.DarkGray;
			buttonCancel.Style.FadeColor = Color.WhiteSmoke;
			buttonCancel.Style.FillStyle = FillStyle.Diagonal;
			buttonCancel.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonCancel.Style.Theme = ButtonTheme.Standard;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";

			Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonOK", designerHost, referenceService)) as Button;
			buttonOK.DialogResult = DialogResult.None;
			buttonOK.Location = new Point(276, 8);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(72, 24);
			buttonOK.Style.BackColor = Color.DarkGray;
			buttonOK.Style.FadeColor = Color.WhiteSmoke;
			buttonOK.Style.FillStyle = FillStyle.Diagonal;
			buttonOK.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonOK.Style.Theme = ButtonTheme.Standard;
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";

			Button buttonHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonHelp", designerHost, referenceService)) as Button;
			buttonHelp.DialogResult = DialogResult.None;
			buttonHelp.Location = new Point(196, 8);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(72, 24);
			buttonHelp.Style.BackColor = Color.DarkGray;
			buttonHelp.Style.FadeColor = Color.WhiteSmoke;
			buttonHelp.Style.FillStyle = FillStyle.Diagonal;
			buttonHelp.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonHelp.Style.Theme = ButtonTheme.Standard;
			buttonHelp.TabIndex = 2;
			buttonHelp.Text = "Help";

			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// With only the top border, the panel shows a single line dividing the button row from
			// the content above it, instead of a full frame.
			containerPanel1.Border = ContainerPanelBorder.Top;
			containerPanel1.Controls.Add(buttonCancel);
			containerPanel1.Controls.Add(buttonOK);
			containerPanel1.Controls.Add(buttonHelp);
			containerPanel1.Dock = DockStyle.Bottom;
			containerPanel1.Location = new Point(0, 234);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(436, 40);
			containerPanel1.Style.BackColor = Color.LightGray;
			containerPanel1.Style.BorderColor = Color.Gray;
			containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.Style.FadeColor = Color.Gray;
			containerPanel1.Style.FillStyle = FillStyle.Vertical;
			// The panel's TabIndex differs between the templates: 5, 6 and 7 for the first three.
			// Nothing here depends on that value, but it fixes the panel's tab position once it is
			// placed.
			containerPanel1.TabIndex = 6;
			containerPanel1.Text = "containerPanel1";

			buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			return containerPanel1;
		}


		/// <summary>
		/// A third variant of the bottom-docked OK, Cancel and Help row. It uses Flat white buttons
		/// with a DarkGray fade. The panel has a solid top border and a vertical fill between two
		/// RGB colors.
		/// </summary>
		public static Control CreateButtons3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
			buttonCancel.DialogResult = DialogResult.None;
			buttonCancel.Location = new Point(356, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(72, 24);
			buttonCancel.Style.BackColor = Color.White;
			// The same RGB value is used for every button's border and for the panel's border and
			// fade color. Changing one without the others breaks the matching look.
			buttonCancel.Style.BorderColor = Color.FromArgb(0, 51, 102);
			buttonCancel.Style.FadeColor = Color.DarkGray;
			buttonCancel.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonCancel.Style.Theme = ButtonTheme.Flat;
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";

			Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonOK", designerHost, referenceService)) as Button;
			buttonOK.DialogResult = DialogResult.None;
			buttonOK.Location = new Point(276, 8);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(72, 24);
			buttonOK.Style.BackColor = Color.White;
			buttonOK.Style.BorderColor = Color.FromArgb(0, 51, 102);
			buttonOK.Style.FadeColor = Color.DarkGray;
			buttonOK.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonOK.Style.Theme = ButtonTheme.Flat;
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";

			Button buttonHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonHelp", designerHost, referenceService)) as Button;
			buttonHelp.DialogResult = DialogResult.None;
			buttonHelp.Location = new Point(196, 8);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(72, 24);
			buttonHelp.Style.BackColor = Color.White;
			buttonHelp.Style.BorderColor = Color.FromArgb(0, 51, 102);
			buttonHelp.Style.FadeColor = Color.DarkGray;
			buttonHelp.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonHelp.Style.Theme = ButtonTheme.Flat;
			buttonHelp.TabIndex = 2;
			buttonHelp.Text = "Help";

			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			containerPanel1.Border = ContainerPanelBorder.Top;
			containerPanel1.Controls.Add(buttonCancel);
			containerPanel1.Controls.Add(buttonOK);
			containerPanel1.Controls.Add(buttonHelp);
			containerPanel1.Dock = DockStyle.Bottom;
			containerPanel1.Location = new Point(0, 234);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(436, 40);
			// The fill runs vertically from this color down to the shared border color set two
			// lines below.
			containerPanel1.Style.BackColor = Color.FromArgb(0, 111, 215);
			containerPanel1.Style.BorderColor = Color.FromArgb(0, 51, 102);
			containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.Style.FadeColor = Color.FromArgb(0, 51, 102);
			containerPanel1.Style.FillStyle = FillStyle.Vertical;
			containerPanel1.TabIndex = 7;
			containerPanel1.Text = "containerPanel1";

			buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			return containerPanel1;
		}


		/// <summary>
		/// Returns a fixed 156 by 272 panel with a column of five rounded buttons, each 128 by 24
		/// and not docked. The buttons sit at x = 12 and at y = 12, 48, 84, 120 and 156, stepping
		/// 36: 24 pixels of height plus a 12-pixel gap. The right margin is 156 − 12 − 128 = 16.
		/// The last button ends at y = 180, leaving free space below it in the panel.
		/// </summary>
		public static Control CreateButtons4Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Here the generated-name base, the Name and the Text are all "button1". The other
			// four buttons follow the same pattern with their own number.
			Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService)) as Button;
			button1.DialogResult = DialogResult.None;
			button1.Location = new Point(12, 12);
			button1.Name = "button1";
			button1.Size = new Size(128, 24);
			button1.Style.BackColor = Color.White;
			button1.Style.BorderColor = Color.DimGray;
			button1.Style.FadeColor = Color.Silver;
			button1.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			button1.Style.Theme = ButtonTheme.Rounded;
			button1.TabIndex = 0;
			button1.Text = "button1";

			Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService)) as Button;
			button2.DialogResult = DialogResult.None;
			button2.Location = new Point(12, 48);
			button2.Name = "button2";
			button2.Size = new Size(128, 24);
			button2.Style.BackColor = Color.White;
			button2.Style.BorderColor = Color.DimGray;
			button2.Style.FadeColor = Color.Silver;
			button2.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			button2.Style.Theme = ButtonTheme.Rounded;
			button2.TabIndex = 1;
			button2.Text = "button2";

			Button button3 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button3", designerHost, referenceService)) as Button;
			button3.DialogResult = DialogResult.None;
			button3.Location = new Point(12, 84);
			button3.Name = "button3";
			button3.Size = new Size(128, 24);
			button3.Style.BackColor = Color.White;
			button3.Style.BorderColor = Color.DimGray;
			button3.Style.FadeColor = Color.Silver;
			button3.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			button3.Style.Theme = ButtonTheme.Rounded;
			button3.TabIndex = 2;
			button3.Text = "button3";

			Button button4 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button4", designerHost, referenceService)) as Button;
			button4.DialogResult = DialogResult.None;
			button4.Location = new Point(12, 120);
			button4.Name = "button4";
			button4.Size = new Size(128, 24);
			button4.Style.BackColor = Color.White;
			button4.Style.BorderColor = Color.DimGray;
			button4.Style.FadeColor = Color.Silver;
			button4.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			button4.Style.Theme = ButtonTheme.Rounded;
			button4.TabIndex = 3;
			button4.Text = "button4";

			Button button5 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button5", designerHost, referenceService)) as Button;
			button5.DialogResult = DialogResult.None;
			button5.Location = new Point(12, 156);
			button5.Name = "button5";
			button5.Size = new Size(128, 24);
			button5.Style.BackColor = Color.White;
			button5.Style.BorderColor = Color.DimGray;
			button5.Style.FadeColor = Color.Silver;
			button5.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			button5.Style.Theme = ButtonTheme.Rounded;
			button5.TabIndex = 4;
			button5.Text = "button5";

			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			containerPanel1.Border = ContainerPanelBorder.Top | ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right;
			containerPanel1.Controls.Add(button1);
			containerPanel1.Controls.Add(button2);
			containerPanel1.Controls.Add(button3);
			containerPanel1.Controls.Add(button4);
			containerPanel1.Controls.Add(button5);
			// Without a Dock setting, the panel keeps this location and size until the caller
			// changes them.
			containerPanel1.Location = new Point(0, 0);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(156, 272);
			containerPanel1.Style.BackColor = Color.RoyalBlue;
			// The horizontal fill fades from RoyalBlue to Transparent, so one side of the panel
			// shows whatever lies behind it.
			containerPanel1.Style.FadeColor = Color.Transparent;
			containerPanel1.Style.FillStyle = FillStyle.Horizontal;
			containerPanel1.TabIndex = 0;
			containerPanel1.Text = "containerPanel1";

			// Top, Left and Right anchoring makes each button stretch with the panel's width,
			// keeping the 12-pixel left margin and the 16-pixel right margin. Each button's
			// vertical position stays fixed.
			button5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			button4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			button3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			button2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			button1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			return containerPanel1;
		}

		/// <summary>
		/// Returns a 396 by 24 transparent strip at (16, 20) holding five Flat RoyalBlue buttons
		/// with white text, each 80 by 24. The buttons sit at x = 0, 79, 158, 237 and 316, a step
		/// of 79. Each button therefore overlaps its neighbor by one pixel. The last one ends at
		/// 316 + 80 = 396, exactly the panel's width.
		/// </summary>
		public static Control CreateButtons5Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// The variable names do not match the component names: buttonCancel holds the
			// component named "button5" at the far right, with TabIndex 4. The buttons are created
			// from right to left.
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button5", designerHost, referenceService)) as Button;
			buttonCancel.DialogResult = DialogResult.None;
			buttonCancel.Location = new Point(316, 0);
			buttonCancel.Name = "button5";
			buttonCancel.Size = new Size(80, 24);
			buttonCancel.Style.BackColor = Color.RoyalBlue;
			// Border and fade share one RGB value, and the same pair is set on all five buttons.
			buttonCancel.Style.BorderColor = Color.FromArgb(38, 63, 134);
			buttonCancel.Style.FadeColor = Color.FromArgb(38, 63, 134);
			buttonCancel.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonCancel.Style.ForeColor = Color.White;
			buttonCancel.Style.Theme = ButtonTheme.Flat;
			buttonCancel.TabIndex = 4;
			buttonCancel.Text = "button5";

			Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button4", designerHost, referenceService)) as Button;
			buttonOK.DialogResult = DialogResult.None;
			buttonOK.Location = new Point(237, 0);
			buttonOK.Name = "button4";
			buttonOK.Size = new Size(80, 24);
			buttonOK.Style.BackColor = Color.RoyalBlue;
			buttonOK.Style.BorderColor = Color.FromArgb(38, 63, 134);
			buttonOK.Style.FadeColor = Color.FromArgb(38, 63, 134);
			buttonOK.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonOK.Style.ForeColor = Color.White;
			buttonOK.Style.Theme = ButtonTheme.Flat;
			buttonOK.TabIndex = 3;
			buttonOK.Text = "button4";

			Button buttonHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button3", designerHost, referenceService)) as Button;
			buttonHelp.DialogResult = DialogResult.None;
			buttonHelp.Location = new Point(158, 0);
			buttonHelp.Name = "button3";
			buttonHelp.Size = new Size(80, 24);
			buttonHelp.Style.BackColor = Color.RoyalBlue;
			buttonHelp.Style.BorderColor = Color.FromArgb(38, 63, 134);
			buttonHelp.Style.FadeColor = Color.FromArgb(38, 63, 134);
			buttonHelp.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonHelp.Style.ForeColor = Color.White;
			buttonHelp.Style.Theme = ButtonTheme.Flat;
			buttonHelp.TabIndex = 2;
			buttonHelp.Text = "button3";

			Button buttonRight = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService)) as Button;
			buttonRight.DialogResult = DialogResult.None;
			// This button spans x = 79 to 159 and the one before it starts at 158. The one-pixel
			// overlap gives adjacent buttons a single shared border line rather than a double one.
			buttonRight.Location = new Point(79, 0);
			buttonRight.Name = "button2";
			buttonRight.Size = new Size(80, 24);
			buttonRight.Style.BackColor = Color.RoyalBlue;
			buttonRight.Style.BorderColor = Color.FromArgb(38, 63, 134);
			buttonRight.Style.FadeColor = Color.FromArgb(38, 63, 134);
			buttonRight.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonRight.Style.ForeColor = Color.White;
			buttonRight.Style.Theme = ButtonTheme.Flat;
			buttonRight.TabIndex = 1;
			buttonRight.Text = "button2";

			// The leftmost button is created last but has TabIndex 0. Tab order still runs left to
			// right, from button1 to button5, regardless of creation order.
			Button buttonLeft = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService)) as Button;
			buttonLeft.DialogResult = DialogResult.None;
			buttonLeft.Location = new Point(0, 0);
			buttonLeft.Name = "button1";
			buttonLeft.Size = new Size(80, 24);
			buttonLeft.Style.BackColor = Color.RoyalBlue;
			buttonLeft.Style.BorderColor = Color.FromArgb(38, 63, 134);
			buttonLeft.Style.FadeColor = Color.FromArgb(38, 63, 134);
			buttonLeft.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			buttonLeft.Style.ForeColor = Color.White;
			buttonLeft.Style.Theme = ButtonTheme.Flat;
			buttonLeft.TabIndex = 0;
			buttonLeft.Text = "button1";

			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			containerPanel1.Border = ContainerPanelBorder.Top | ContainerPanelBorder.Bottom | ContainerPanelBorder.Left | ContainerPanelBorder.Right;
			// The buttons are added in the same right-to-left order in which they were created.
			// Their placement and tab order come only from Location and TabIndex.
			containerPanel1.Controls.Add(buttonCancel);
			containerPanel1.Controls.Add(buttonOK);
			containerPanel1.Controls.Add(buttonHelp);
			containerPanel1.Controls.Add(buttonRight);
			containerPanel1.Controls.Add(buttonLeft);
			containerPanel1.Location = new Point(16, 20);
			containerPanel1.Name = "containerPanel1";
			// The panel's height of 24 equals the buttons' height, so the buttons fill the strip
			// vertically with no margin.
			containerPanel1.Size = new Size(396, 24);
			containerPanel1.Style.BackColor = Color.Transparent;
			containerPanel1.TabIndex = 0;
			containerPanel1.Text = "containerPanel1";

			// Top, Bottom and Left anchoring stretches each button vertically as the panel's
			// height changes. Width and left offset stay fixed, so widening the panel leaves empty
			// space to the right of the row instead of spreading the buttons out.
			buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			buttonRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			buttonLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

			return containerPanel1;
		}
	}
}
