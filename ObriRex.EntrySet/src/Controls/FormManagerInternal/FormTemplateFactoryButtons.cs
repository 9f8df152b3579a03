/*
 * Builds five preset button bars for a form being edited in a Windows Forms designer. Each public
 * static method asks the IDesignerHost to create its buttons and one ContainerPanel as designer
 * components, naming each through FormTemplateFactory.GenerateNewName from a base name. It then
 * sets position, size, style and tab index, adds the buttons to the panel and sets their anchors
 * last. The methods share no state and can be called in any order. Each returns the panel as a
 * Control and leaves placing it on a form to the caller. Templates one to three build the same
 * bottom-docked OK, Cancel and Help row with different styling, the fourth a vertical column of
 * five buttons and the fifth a horizontal strip of five.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal 
{
    /// <summary>
    /// Both attributes keep this helper class out of the toolbox and out of design-time views;
    /// every member is static, so callers use it without creating an instance.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
	internal class FormTemplateFactoryButtons
	{
        //template1
        public static Control CreateButtons1Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // All components are created before any property is set. CreateComponent both
            // instantiates the type and sites it in the designer's container under the name
            // GenerateNewName returns. The result is cast with as, so if the host returned another
            // type the variable would be null and the first property set below would throw
            // NullReferenceException.
            Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonOK", designerHost, referenceService)) as Button;
            Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
            Button buttonHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonHelp", designerHost, referenceService)) as Button;
            // The panel is the template's single root: the buttons reach the caller only as its
            // children.
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService))  as ContainerPanel;

            //designer
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.None;
            // OK sits in the middle of the row: Help at x=196, OK at 276, Cancel at 356, each 72
            // px wide with 8 px between them (196+72+8 = 276, 276+72+8 = 356).
            buttonOK.Location = new System.Drawing.Point(276, 8);
            buttonOK.Size = new System.Drawing.Size(72, 24);
            // Style belongs to this library's Button type; the white back colour, gray border,
            // silver fade and Rounded theme are repeated line for line on all three buttons, so
            // restyling the template means editing each copy.
            buttonOK.Style.BackColor = System.Drawing.Color.White;
            buttonOK.Style.BorderColor = System.Drawing.Color.Gray;
            buttonOK.Style.FadeColor = System.Drawing.Color.Silver;
            // Each button gets its own Font instance, Microsoft Sans Serif at 8.25 pt, rather than
            // sharing one object.
            buttonOK.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonOK.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            // TabIndex runs OK 0, Cancel 1, Help 2, which matches neither the left-to-right order
            // on screen (Help, OK, Cancel) nor the order the buttons are added to the panel below.
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.None;
            // Cancel is the rightmost button: it ends at 356+72 = 428, leaving 8 px to the 436 px
            // panel edge, the same as the gap between buttons.
            buttonCancel.Location = new System.Drawing.Point(356, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(72, 24);
            buttonCancel.Style.BackColor = System.Drawing.Color.White;
            buttonCancel.Style.BorderColor = System.Drawing.Color.Gray;
            buttonCancel.Style.FadeColor = System.Drawing.Color.Silver;
            buttonCancel.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonCancel.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            // 
            // buttonHelp
            // 
            buttonHelp.DialogResult = DialogResult.None;
            // Help is the leftmost button; the 196 px to its left stay empty and absorb any
            // widening because the buttons are anchored to the right.
            buttonHelp.Location = new System.Drawing.Point(196, 8);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new System.Drawing.Size(72, 24);
            buttonHelp.Style.BackColor = System.Drawing.Color.White;
            buttonHelp.Style.BorderColor = System.Drawing.Color.Gray;
            buttonHelp.Style.FadeColor = System.Drawing.Color.Silver;
            buttonHelp.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonHelp.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            buttonHelp.TabIndex = 2;
            buttonHelp.Text = "Help";
            // 
            // containerPanel1
            // 
            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Top | ContainerPanelBorder.Right | ContainerPanelBorder.Bottom;
            // Controls.Add appends, so Cancel gets child index 0 and the front of the z-order;
            // none of these buttons overlap or dock, so this order changes no visible layout.
            containerPanel1.Controls.Add(buttonCancel);
            containerPanel1.Controls.Add(buttonOK);
            containerPanel1.Controls.Add(buttonHelp);
            // Docking to the bottom hands the panel's position and width to whatever parent it
            // later joins, keeping only its 40 px height; the Location and width set next hold
            // only until then.
            containerPanel1.Dock = DockStyle.Bottom;
            containerPanel1.Location = new System.Drawing.Point(0, 234);
            containerPanel1.Name = "containerPanel1";
            // A 40 px height centres the 24 px buttons placed at y=8, leaving 8 px above and 8 px
            // below (8+24+8 = 40).
            containerPanel1.Size = new System.Drawing.Size(436, 40);
            // VerticalFading blends the panel fill between CornflowerBlue and RoyalBlue; all four
            // border sides are enabled just above.
            containerPanel1.Style.BackColor = System.Drawing.Color.CornflowerBlue;
            containerPanel1.Style.FadeColor = System.Drawing.Color.RoyalBlue;
            containerPanel1.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
            containerPanel1.TabIndex = 5;
            containerPanel1.Text = "containerPanel1";

            // 
            // Anchors
            //

            //buttonOK
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //buttonCancel
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //buttonHelp
            buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            // The anchors are set only after the buttons are inside the panel and the panel has
            // its 436 px width, so Top|Right keeps each button's distance from that right edge,
            // for example 8 px for Cancel, and the row slides right when the docked panel is
            // widened.
            return containerPanel1;
        }

        //template2
        public static Control CreateButtons2Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Same four components and the same geometry as template 1; only the styling, the
            // panel border and the panel's tab index differ, so a layout change made in one of the
            // first three templates usually has to be repeated in the other two.
            Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
            Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonOK", designerHost, referenceService)) as Button;
            Button buttonHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonHelp", designerHost, referenceService)) as Button;
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;

            //designer
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.None;
            buttonOK.Location = new System.Drawing.Point(276, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(72, 24);
            // The buttons use the Standard theme with a DarkGray to WhiteSmoke DiagonalForward
            // fill and set no border colour of their own, unlike the white rounded look of
            // template 1.
            buttonOK.Style.BackColor = System.Drawing.Color.DarkGray;
            buttonOK.Style.FadeColor = System.Drawing.Color.WhiteSmoke;
            buttonOK.Style.FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
            buttonOK.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonOK.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Standard;
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.None;
            // Positions and sizes repeat template 1 exactly: Help 196, OK 276, Cancel 356, all 72
            // by 24 at y=8.
            buttonCancel.Location = new System.Drawing.Point(356, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(72, 24);
            buttonCancel.Style.BackColor = System.Drawing.Color.DarkGray;
            buttonCancel.Style.FadeColor = System.Drawing.Color.WhiteSmoke;
            buttonCancel.Style.FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
            buttonCancel.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonCancel.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Standard;
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            // 
            // buttonHelp
            // 
            buttonHelp.DialogResult = DialogResult.None;
            buttonHelp.Location = new System.Drawing.Point(196, 8);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new System.Drawing.Size(72, 24);
            buttonHelp.Style.BackColor = System.Drawing.Color.DarkGray;
            buttonHelp.Style.FadeColor = System.Drawing.Color.WhiteSmoke;
            buttonHelp.Style.FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
            buttonHelp.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonHelp.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Standard;
            buttonHelp.TabIndex = 2;
            buttonHelp.Text = "Help";
            // 
            // containerPanel1
            // 
            containerPanel1.Border = ContainerPanelBorder.Top;
            // The panel's Border, set just above, is limited to the top edge, and its Style below
            // makes that border a solid Gray line; Cancel is again added first.
            containerPanel1.Controls.Add(buttonCancel);
            containerPanel1.Controls.Add(buttonOK);
            containerPanel1.Controls.Add(buttonHelp);
            // Docked to the bottom like template 1, with the same provisional location (0, 234)
            // and 436 by 40 size.
            containerPanel1.Dock = DockStyle.Bottom;
            containerPanel1.Location = new System.Drawing.Point(0, 234);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(436, 40);
            // HorizontalFading blends LightGray into Gray across the panel, instead of the
            // vertical fade used in template 1.
            containerPanel1.Style.BackColor = System.Drawing.Color.LightGray;
            containerPanel1.Style.BorderColor = System.Drawing.Color.Gray;
            containerPanel1.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            containerPanel1.Style.FadeColor = System.Drawing.Color.Gray;
            containerPanel1.Style.FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading;
            containerPanel1.TabIndex = 6;
            containerPanel1.Text = "containerPanel1";

            //
            // Anchors
            //

            //buttonOK
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //buttonCancel
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //buttonHelp
            buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            // Top|Right anchors, set after the panel reached 436 px, again keep Cancel 8 px from
            // the right edge as the docked panel resizes.
            return containerPanel1;
        }
        
        //template3
        public static Control CreateButtons3Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Same layout and top-only solid panel border as template 2; the buttons switch to the
            // Flat theme and several colours are given as explicit RGB byte triples.
            Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;
            Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonOK", designerHost, referenceService)) as Button;
            Button buttonHelp = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonHelp", designerHost, referenceService)) as Button;
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.None;
            buttonOK.Location = new System.Drawing.Point(276, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(72, 24);
            buttonOK.Style.BackColor = System.Drawing.Color.White;
            // FromArgb with three arguments builds an opaque colour from red 0, green 51, blue
            // 102; the same triple is repeated for every button border and for the panel's border
            // and fade colour, so changing it means editing each copy.
            buttonOK.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
            buttonOK.Style.FadeColor = System.Drawing.Color.DarkGray;
            buttonOK.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // Flat theme with a White back colour and DarkGray fade on all three buttons.
            buttonOK.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.None;
            buttonCancel.Location = new System.Drawing.Point(356, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(72, 24);
            buttonCancel.Style.BackColor = System.Drawing.Color.White;
            buttonCancel.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
            buttonCancel.Style.FadeColor = System.Drawing.Color.DarkGray;
            buttonCancel.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonCancel.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            // 
            // buttonHelp
            // 
            buttonHelp.DialogResult = DialogResult.None;
            buttonHelp.Location = new System.Drawing.Point(196, 8);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new System.Drawing.Size(72, 24);
            buttonHelp.Style.BackColor = System.Drawing.Color.White;
            buttonHelp.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
            buttonHelp.Style.FadeColor = System.Drawing.Color.DarkGray;
            buttonHelp.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            buttonHelp.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            buttonHelp.TabIndex = 2;
            buttonHelp.Text = "Help";
            // 
            // containerPanel1
            // 
            containerPanel1.Border = ContainerPanelBorder.Top;
            containerPanel1.Controls.Add(buttonCancel);
            containerPanel1.Controls.Add(buttonOK);
            containerPanel1.Controls.Add(buttonHelp);
            containerPanel1.Dock = DockStyle.Bottom;
            containerPanel1.Location = new System.Drawing.Point(0, 234);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(436, 40);
            // The panel fades horizontally from the triple (0, 111, 215) to the same (0, 51, 102)
            // used for its border and the button borders.
            containerPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(111)), ((System.Byte)(215)));
            containerPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
            containerPanel1.Style.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            containerPanel1.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
            containerPanel1.Style.FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading;
            containerPanel1.TabIndex = 7;
            containerPanel1.Text = "containerPanel1";

            //
            // Anchors
            //

            //buttonOK
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //buttonCancel
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //buttonHelp
            buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            // Anchoring and return work as in the first two templates: the row stays pinned to the
            // panel's right edge.
            return containerPanel1;
        }

        //template4
        public static Control CreateButtons4Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // Five buttons and a panel are created up front; this template has no OK, Cancel or
            // Help roles, so the buttons keep generic names and texts.
            Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService)) as Button;
            Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService)) as Button;
            Button button3 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button3", designerHost, referenceService)) as Button;
            Button button4 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button4", designerHost, referenceService)) as Button;
            Button button5 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button5", designerHost, referenceService)) as Button;
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;

            //designer
            // 
            // button1
            //
            button1.DialogResult = DialogResult.None;
            // Buttons stack vertically at x=12 with a 36 px step: y = 12 + 36·n gives 12, 48, 84,
            // 120 and 156, and with height 24 every gap is 12 px, equal to the top margin.
            button1.Location = new System.Drawing.Point(12, 12);
            button1.Name = "button1";
            // Width 128 from x=12 ends at 140, leaving 16 px to the panel's 156 px right edge.
            button1.Size = new System.Drawing.Size(128, 24);
            button1.Style.BackColor = System.Drawing.Color.White;
            button1.Style.BorderColor = System.Drawing.Color.DimGray;
            button1.Style.FadeColor = System.Drawing.Color.Silver;
            button1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button1.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            // TabIndex 0 to 4 follows the buttons top to bottom, which is also the order they are
            // added to the panel.
            button1.TabIndex = 0;
            button1.Text = "button1";
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.None;
            button2.Location = new System.Drawing.Point(12, 48);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(128, 24);
            button2.Style.BackColor = System.Drawing.Color.White;
            button2.Style.BorderColor = System.Drawing.Color.DimGray;
            button2.Style.FadeColor = System.Drawing.Color.Silver;
            button2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button2.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            button2.TabIndex = 1;
            button2.Text = "button2";
            // 
            // button3
            // 
            button3.DialogResult = DialogResult.None;
            button3.Location = new System.Drawing.Point(12, 84);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(128, 24);
            button3.Style.BackColor = System.Drawing.Color.White;
            button3.Style.BorderColor = System.Drawing.Color.DimGray;
            button3.Style.FadeColor = System.Drawing.Color.Silver;
            button3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button3.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            button3.TabIndex = 2;
            button3.Text = "button3";
            // 
            // button4
            // 
            button4.DialogResult = DialogResult.None;
            button4.Location = new System.Drawing.Point(12, 120);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(128, 24);
            button4.Style.BackColor = System.Drawing.Color.White;
            button4.Style.BorderColor = System.Drawing.Color.DimGray;
            button4.Style.FadeColor = System.Drawing.Color.Silver;
            button4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button4.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            button4.TabIndex = 3;
            button4.Text = "button4";
            // 
            // button5
            // 
            button5.DialogResult = DialogResult.None;
            // button5 at y=156 is the last step of the 36 px sequence and ends at 156+24 = 180.
            button5.Location = new System.Drawing.Point(12, 156);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(128, 24);
            button5.Style.BackColor = System.Drawing.Color.White;
            button5.Style.BorderColor = System.Drawing.Color.DimGray;
            button5.Style.FadeColor = System.Drawing.Color.Silver;
            button5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button5.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Rounded;
            button5.TabIndex = 4;
            button5.Text = "button5";
            // 
            // containerPanel1
            // 
            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Top | ContainerPanelBorder.Right | ContainerPanelBorder.Bottom;
            // Add order button1 to button5 matches both tab order and vertical order, so button1
            // is front-most in z-order; the buttons do not overlap, so nothing is hidden.
            containerPanel1.Controls.Add(button1);
            containerPanel1.Controls.Add(button2);
            containerPanel1.Controls.Add(button3);
            containerPanel1.Controls.Add(button4);
            containerPanel1.Controls.Add(button5);
            // This panel is not docked, so Location (0, 0) and Size 156 by 272 stand as set; below
            // the last button, which ends at 180, 92 px of panel remain empty.
            containerPanel1.Location = new System.Drawing.Point(0, 0);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(156, 272);
            containerPanel1.Style.BackColor = System.Drawing.Color.RoyalBlue;
            // VerticalFading blends RoyalBlue toward Transparent; no border style or colour is set
            // for this panel, only the four border sides above.
            containerPanel1.Style.FadeColor = System.Drawing.Color.Transparent;
            containerPanel1.Style.FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
            containerPanel1.TabIndex = 0;
            containerPanel1.Text = "containerPanel1";

            // 
            // Anchors
            //
            
            //button1
            button1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            //button2
            button2.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            //button3
            button3.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            //button4
            button4.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            //button5
            button5.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            // Left|Top|Right anchors, set after the panel's size, make every button widen or
            // narrow with the panel while keeping 12 px on the left and 16 px on the right;
            // vertical positions stay fixed.
            return containerPanel1;
        }

        //template5
        public static Control CreateButtons5Controls(IDesignerHost designerHost, IReferenceService referenceService) 
        {
            // Components are created in reverse, button5 first and button1 last, and are added to
            // the panel in that same reverse order below.
            Button button5 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button5", designerHost, referenceService)) as Button;
            Button button4 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button4", designerHost, referenceService)) as Button;
            Button button3 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button3", designerHost, referenceService)) as Button;
            Button button2 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button2", designerHost, referenceService)) as Button;
            Button button1 = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("button1", designerHost, referenceService)) as Button;
            ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;

            //designer
            // 
            // button1
            // 
            button1.DialogResult = DialogResult.None;
            // The buttons form one horizontal strip at y=0: x steps by 79 (0, 79, 158, 237, 316)
            // while each is 80 px wide, so neighbours overlap by 1 px, and button5 ends at 316+80
            // = 396, exactly the panel width.
            button1.Location = new System.Drawing.Point(0, 0);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(80, 24);
            // Flat theme with a RoyalBlue back colour, white text, and border and fade both set to
            // the RGB triple (38, 63, 134); this is the only template that sets ForeColor.
            button1.Style.BackColor = System.Drawing.Color.RoyalBlue;
            button1.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button1.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button1.Style.ForeColor = System.Drawing.Color.White;
            button1.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            button1.TabIndex = 0;
            button1.Text = "button1";
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.None;
            button2.Location = new System.Drawing.Point(79, 0);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(80, 24);
            button2.Style.BackColor = System.Drawing.Color.RoyalBlue;
            button2.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button2.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button2.Style.ForeColor = System.Drawing.Color.White;
            button2.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            button2.TabIndex = 1;
            button2.Text = "button2";
            // 
            // button3
            // 
            button3.DialogResult = DialogResult.None;
            button3.Location = new System.Drawing.Point(158, 0);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(80, 24);
            button3.Style.BackColor = System.Drawing.Color.RoyalBlue;
            button3.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button3.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button3.Style.ForeColor = System.Drawing.Color.White;
            button3.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            button3.TabIndex = 2;
            button3.Text = "button3";
            // 
            // button4
            // 
            button4.DialogResult = DialogResult.None;
            button4.Location = new System.Drawing.Point(237, 0);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(80, 24);
            button4.Style.BackColor = System.Drawing.Color.RoyalBlue;
            button4.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button4.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button4.Style.ForeColor = System.Drawing.Color.White;
            button4.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            button4.TabIndex = 3;
            button4.Text = "button4";
            // 
            // button5
            // 
            button5.DialogResult = DialogResult.None;
            button5.Location = new System.Drawing.Point(316, 0);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(80, 24);
            button5.Style.BackColor = System.Drawing.Color.RoyalBlue;
            button5.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button5.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(63)), ((System.Byte)(134)));
            button5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            button5.Style.ForeColor = System.Drawing.Color.White;
            button5.Style.Theme = ObriRex.EntrySet.Controls.ButtonTheme.Flat;
            button5.TabIndex = 4;
            button5.Text = "button5";
            // 
            // containerPanel1
            // 
            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Top | ContainerPanelBorder.Right | ContainerPanelBorder.Bottom;
            // Adding button5 first gives it child index 0, the front of the z-order, and button1
            // the back; in each 1 px overlap the right-hand button is therefore in front, so its
            // left edge covers the right edge of its left neighbour.
            containerPanel1.Controls.Add(button5);
            containerPanel1.Controls.Add(button4);
            containerPanel1.Controls.Add(button3);
            containerPanel1.Controls.Add(button2);
            containerPanel1.Controls.Add(button1);
            // Not docked: the panel sits at (16, 20) and measures 396 by 24, exactly the strip's
            // footprint, with a Transparent back colour and no fill style set.
            containerPanel1.Location = new System.Drawing.Point(16, 20);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(396, 24);
            containerPanel1.Style.BackColor = System.Drawing.Color.Transparent;
            containerPanel1.TabIndex = 0;
            containerPanel1.Text = "containerPanel1";

            // 
            // Anchors
            //

            //button1
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            //button2
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            //button3
            button3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            //button4
            button4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            //button5
            button5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            // Top|Bottom|Left anchors keep every button's x position and width fixed while its
            // height follows the panel's, since each button spans the full 24 px height; widening
            // the panel adds empty space to the right of button5.
            return containerPanel1;
        }
	}
}
