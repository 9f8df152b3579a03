/*
 * Builds nine ready-made header layouts for a form in a Windows Forms designer. Each public static
 * method asks the IDesignerHost to create Header, Label and ContainerPanel components under names
 * from FormTemplateFactory.GenerateNewName, then styles and positions them, places them in an
 * outer ContainerPanel and returns that panel. Nothing is shared between calls, so each call adds
 * a fresh set of components to the host's container. Every template ends with a 16-pixel-high
 * "Status Bar" header, one pixel in from the panel's left, right and bottom edges and anchored to
 * them. CreateControlsHeader1 to 5 edit each control's existing Style in place, while 6 to 9 fill
 * separate style objects and assign them whole.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// Holds only static template builders. The two attributes keep the type out of the designer
    /// toolbox and from being shown as a design-time component.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class FormTemplateFactoryHeaders
    {
		/// <summary>
		/// Builds a large header with a small header under it and a status strip at the bottom, all
		/// 226 wide, inside a 228 by 248 panel with one free pixel on each side. The children are
		/// created and styled first, then the panel is created and the children are added to it,
		/// and anchors come last. Each call adds four new components to the designer host's
		/// container.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader1( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			// CreateComponent builds the Header and adds it to the designer's container under the
			// name that GenerateNewName derives from "headerStatus" and the two services. The
			// header therefore exists as a design-time component before any property is set.
			Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
                        // The control's own BackColor stays Transparent. The colors that tell the
                        // templates apart are all set through Style below.
                        headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Sits at x 1, leaving one pixel free on the left. At width 226 it ends at x 227, one
            // short of the panel's 228. At y 231 with height 16 it ends at y 247, one pixel short
            // of the panel's height of 248.
            headerStatus.Location = new System.Drawing.Point(1, 231);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(226, 16);
            // FromArgb with three byte values gives an opaque color. The casts only make each
            // literal a byte before it widens to the int that FromArgb takes.
            headerStatus.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(215)), ((System.Byte)(249)));
            headerStatus.Style.BorderBottom.Width = 0;
            headerStatus.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderLeft.Width = 0;
            headerStatus.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerStatus.Style.BorderRight.Width = 0;
            headerStatus.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderTop.LineColor = System.Drawing.Color.CornflowerBlue;
            // Of the four border sides on this strip, only the top gets a nonzero width: 1, with a
            // CornflowerBlue LineColor.
            headerStatus.Style.BorderTop.Width = 1;
            headerStatus.Style.FillStyle = FillStyle.Flat;
            // This Font uses the two-argument constructor, so style, unit and character set take
            // the Font class defaults. The header fonts further on pass all five arguments
            // instead.
            headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            headerStatus.Style.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(83)), ((System.Byte)(177)));
			// In this template TabIndex runs headerBig 0, headerSmall 1, headerStatus 2 and the
			// panel 4, which follows the top-to-bottom order of the headers.
			headerStatus.TabIndex = 2;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
			// The large header sits at the very top, at (1, 1) with height 24. It covers y 1 to
			// 24, so the small header below starts at y 25.
			Header headerBig = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService));
            headerBig.BackColor = System.Drawing.Color.Transparent;
            headerBig.Image = null;
            // ImageAlign is MiddleRight here while Image is null. The other two headers in this
            // template use MiddleLeft.
            headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            headerBig.Location = new System.Drawing.Point(1, 1);
            headerBig.Name = "headerBig";
            headerBig.Size = new System.Drawing.Size(226, 24);
            headerBig.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(131)), ((System.Byte)(211)));
            headerBig.Style.BorderBottom.Width = 0;
            headerBig.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBig.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBig.Style.BorderLeft.Width = 0;
            headerBig.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBig.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerBig.Style.BorderRight.Width = 0;
            headerBig.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBig.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerBig.Style.BorderTop.Width = 0;
            // Style.BackColor (85, 131, 211) and Style.FadeColor (6, 58, 149) are two different
            // blues. FillStyle is not set on this header, so the Header's default fill decides how
            // the pair is used; headerStatus sets FillStyle.Flat instead.
            headerBig.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(6)), ((System.Byte)(58)), ((System.Byte)(149)));
            // This five-argument Font gives Arial 12 point bold with GraphicsUnit.Point and passes
            // 238 as the GDI character set byte. Every five-argument Font in this file passes that
            // same byte.
            headerBig.Style.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.TabIndex = 0;
            headerBig.Text = "Big Header";
            headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            

			// The small header stacks directly under the large one. Its y of 25 is 1 + 24, the
			// large header's top plus its height, and with height 20 it covers y 25 to 44.
			Header headerSmall = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService));
            headerSmall.BackColor = System.Drawing.Color.Transparent;
            headerSmall.Image = null;
            headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerSmall.Location = new System.Drawing.Point(1, 25);
            headerSmall.Name = "headerSmall";
            headerSmall.Size = new System.Drawing.Size(226, 20);
            headerSmall.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(215)), ((System.Byte)(249)));
            // In this template only the small header has a bottom border with a nonzero width: 1
            // pixel, in (0, 45, 150), the same color the panel uses for Style.BorderColor.
            headerSmall.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
            headerSmall.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
            headerSmall.Style.BorderBottom.Width = 1;
            headerSmall.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmall.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmall.Style.BorderLeft.Width = 0;
            headerSmall.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmall.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerSmall.Style.BorderRight.Width = 0;
            headerSmall.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmall.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(159)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmall.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(167)), ((System.Byte)(197)), ((System.Byte)(246)));
            headerSmall.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            headerSmall.Style.ForeColor = System.Drawing.Color.Black;
			headerSmall.TabIndex = 1;
            headerSmall.Text = "Small Header";
            headerSmall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
            // The outer panel is created only after the three headers are configured. Its name
            // comes from the same GenerateNewName pattern, with "containerPanel1" as the base.
            ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            // All four ContainerPanelBorder flags are OR-ed together, which is the value every
            // panel in this file gets.
            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // Controls.Add appends, and Windows Forms treats the first child in the collection as
            // front-most. So headerStatus is at the front of the z-order and headerSmall at the
            // back. The three headers do not overlap, so the order only shows if their bounds are
            // changed to overlap.
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(headerBig);
            containerPanel1.Controls.Add(headerSmall);
            // Location (8, 12) is measured in the coordinates of whatever parent the caller adds
            // the panel to. The panel itself is not parented here.
            containerPanel1.Location = new System.Drawing.Point(8, 12);
            containerPanel1.Name = "containerPanel1";
            // The child positions are measured against this 228 by 248 size. Across it is 1 + 226
            // + 1. Down, the headers fill y 1 to 44, the status strip fills y 231 to 246, and y 45
            // to 230 is left open.
            containerPanel1.Size = new System.Drawing.Size(228, 248);
            containerPanel1.Style.BackColor = System.Drawing.Color.White;
            containerPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
            containerPanel1.Style.BorderStyle = BorderStyle.Solid;
            containerPanel1.Style.FadeColor = System.Drawing.Color.WhiteSmoke;
			containerPanel1.TabIndex = 4;
            containerPanel1.Text = "ContainerPanel1";
            

            // Anchors are set after the panel has its size and the headers have their bounds.
            // Bottom|Left|Right keeps the strip's distances to the panel's bottom, left and right
            // edges. If the panel is resized to 300 by 300, the strip becomes 298 wide and moves
            // to y 283 (300 - 1 - 16), while the two top headers keep their y and only stretch in
            // width.
            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerBig.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerSmall.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;

			// Only the outer panel is returned, typed as Control. The headers are reached through
			// its Controls collection, and adding the panel to a parent is left to the caller.
			return containerPanel1;
		}
		/// <summary>
		/// Builds a layout in browns and oranges: a 28-high big header, a 12-high small header
		/// under it, a hand-cursor label drawn over the big header's right end, and the status
		/// strip, in a 352 by 204 panel. It follows the create, style, assemble, anchor order of
		/// CreateControlsHeader1, with a fifth component, a Label, added.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader2( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
                        headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // At y 187 with height 16 the strip ends at y 203, one pixel inside the panel's height
            // of 204. Its width of 350 is the panel's 352 less one pixel on each side.
            headerStatus.Location = new System.Drawing.Point(1, 187);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(350, 16);
            headerStatus.Style.BackColor = System.Drawing.Color.NavajoWhite;
            headerStatus.Style.BorderBottom.Width = 0;
            headerStatus.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderLeft.Width = 0;
            headerStatus.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerStatus.Style.BorderRight.Width = 0;
            headerStatus.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            // This status strip uses this template's palette: a NavajoWhite fill, a SandyBrown top
            // LineColor and Maroon text. BorderTop.Width is not set, so the top border keeps the
            // width the Header's style starts with.
            headerStatus.Style.BorderTop.LineColor = System.Drawing.Color.SandyBrown;
            headerStatus.Style.FillStyle = FillStyle.Flat;
            headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            headerStatus.Style.ForeColor = System.Drawing.Color.Maroon;
			headerStatus.TabIndex = 11;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
				
			// This Label exposes a Style with BackColor, Font and ForeColor, which the standard
			// Windows Forms Label does not have, so it is a different Label type. It is created
			// through the designer host like the headers, so it also becomes a design-time
			// component.
			Label labelLink = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLink", designerHost, referenceService));
            labelLink.AutoSize = true;
            labelLink.BackColor = System.Drawing.Color.Transparent;
            // Hand cursor, an underlined font and AutoSize are set together on this label. No
            // event handler is attached in this method.
            labelLink.Cursor = System.Windows.Forms.Cursors.Hand;
            labelLink.ForeColor = System.Drawing.Color.PeachPuff;
            // At x 288 with width 60 the label ends at x 348, four pixels inside the panel's width
            // of 352. At y 4 with height 19 it spans y 4 to 22, which lies inside the big header's
            // band of y 1 to 28, so the two overlap.
            labelLink.Location = new System.Drawing.Point(288, 4);
            labelLink.Name = "labelLink";
            labelLink.Size = new System.Drawing.Size(60, 19);
            // Style.BackColor Maroon is the same as the big header's Style.BackColor, and
            // PeachPuff is set as ForeColor both on the control and on its Style.
            labelLink.Style.BackColor = System.Drawing.Color.Maroon;
            labelLink.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            labelLink.Style.ForeColor = System.Drawing.Color.PeachPuff;
			labelLink.TabIndex = 10;
            // TabStop false keeps the label out of keyboard tab navigation, even though it has
            // TabIndex 10.
            labelLink.TabStop = false;
            labelLink.Text = "Link Label";
            
            
			// The small header is only 12 high and all four of its border widths are 0. It starts
			// at y 29, right where the 28-high big header at y 1 ends, and covers y 29 to 40.
			Header headerSmall = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService));
                        headerSmall.BackColor = System.Drawing.Color.Transparent;
            headerSmall.Image = null;
            headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerSmall.Location = new System.Drawing.Point(1, 29);
            headerSmall.Name = "headerSmall";
            headerSmall.Size = new System.Drawing.Size(350, 12);
            headerSmall.Style.BackColor = System.Drawing.Color.Peru;
            headerSmall.Style.BorderBottom.Width = 0;
            headerSmall.Style.BorderLeft.Width = 0;
            headerSmall.Style.BorderRight.Width = 0;
            headerSmall.Style.BorderTop.Width = 0;
            headerSmall.Style.FillStyle = FillStyle.Flat;
            headerSmall.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerSmall.TabIndex = 9;
            headerSmall.Text = "SMALL HEADER";
            headerSmall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
            // The big header is created last of the children but sits at the top, y 1 to 28. All
            // four of its border widths are 0, and it uses FillStyle.Flat with a Maroon back
            // color.
            Header headerBig = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService));
                        headerBig.BackColor = System.Drawing.Color.Transparent;
            headerBig.Image = null;
            headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerBig.Location = new System.Drawing.Point(1, 1);
            headerBig.Name = "headerBig";
            headerBig.Size = new System.Drawing.Size(350, 28);
            headerBig.Style.BackColor = System.Drawing.Color.Maroon;
            headerBig.Style.BorderBottom.Width = 0;
            headerBig.Style.BorderLeft.Width = 0;
            headerBig.Style.BorderRight.Width = 0;
            headerBig.Style.BorderTop.Width = 0;
            headerBig.Style.FillStyle = FillStyle.Flat;
            headerBig.Style.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.TabIndex = 8;
            headerBig.Text = "Big Header";
            headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			containerPanel1.Controls.Add(headerStatus);
            // Adding labelLink before headerSmall and headerBig places it ahead of them in the
            // Controls collection, which Windows Forms draws in front. The label lies inside
            // headerBig's bounds, so moving this Add after headerBig's would put the label behind
            // the header.
            containerPanel1.Controls.Add(labelLink);
            containerPanel1.Controls.Add(headerSmall);
            containerPanel1.Controls.Add(headerBig);
			containerPanel1.Location = new System.Drawing.Point(12, 16);
			containerPanel1.Name = "containerPanel1";
			// The panel is 352 by 204: 1 + 350 + 1 across. Down, the headers take y 1 to 40, the
			// status strip takes y 187 to 202, and y 41 to 186 is open.
			containerPanel1.Size = new System.Drawing.Size(352, 204);
			containerPanel1.Style.BackColor = System.Drawing.Color.AntiqueWhite;
			containerPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
            containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.TabIndex = 11;
            containerPanel1.Text = "containerPanel2";
            
			headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			// Top|Right keeps the label 4 pixels from the panel's top edge and 4 from its right
			// edge (352 - 348). The label therefore follows the right end of the stretching
			// headers: if the panel widens from 352 to 452, the label moves from x 288 to 388.
			labelLink.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			headerSmall.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			headerBig.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;

			// As in CreateControlsHeader1, only the outer panel goes back to the caller, now
			// holding four children.
			return containerPanel1;
		}
		/// <summary>
		/// Builds a dark blue layout: a 20-high big header, a 20-high small header with a two-pixel
		/// bottom border, and a sky-blue status strip, in a 420 by 260 panel. It uses the same
		/// build order as CreateControlsHeader1.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader3( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
            headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // At y 243 plus height 16 the strip ends at y 259, one pixel inside the height of 260.
            // Its width of 418 leaves one pixel on each side of 420.
            headerStatus.Location = new System.Drawing.Point(1, 243);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(418, 16);
            headerStatus.Style.BackColor = System.Drawing.Color.SkyBlue;
            // All four border widths on this strip are 0 and FillStyle is Flat. Unlike
            // CreateControlsHeader1, no side of this strip gets a nonzero border width.
            headerStatus.Style.BorderBottom.Width = 0;
            headerStatus.Style.BorderLeft.Width = 0;
            headerStatus.Style.BorderRight.Width = 0;
            headerStatus.Style.BorderTop.Width = 0;
            headerStatus.Style.FillStyle = FillStyle.Flat;
            headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            headerStatus.Style.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(85)), ((System.Byte)(148)));
			headerStatus.TabIndex = 3;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
			Header headerSmall = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService));
            headerSmall.BackColor = System.Drawing.Color.Transparent;
            headerSmall.Image = null;
            headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The small header sits under the big one at y 21, which is the big header's y of 1
            // plus its height of 20. It ends at y 40.
            headerSmall.Location = new System.Drawing.Point(1, 21);
            headerSmall.Name = "headerSmall";
            headerSmall.Size = new System.Drawing.Size(418, 20);
            headerSmall.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
            headerSmall.Style.BorderBottom.FadeColor = System.Drawing.Color.LightBlue;
            // The bottom is the only side of this header with a nonzero width: 2, with LineColor
            // DeepSkyBlue and FadeColor LightBlue. Its Fading is SideFade, the only use of
            // HeaderBorderFading in this file.
            headerSmall.Style.BorderBottom.Fading = HeaderBorderFading.SideFade;
            headerSmall.Style.BorderBottom.LineColor = System.Drawing.Color.DeepSkyBlue;
            headerSmall.Style.BorderBottom.Width = 2;
            headerSmall.Style.BorderLeft.Width = 0;
            headerSmall.Style.BorderRight.Width = 0;
            headerSmall.Style.BorderTop.Width = 0;
            headerSmall.Style.FillStyle = FillStyle.Flat;
            headerSmall.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            headerSmall.Style.ForeColor = System.Drawing.Color.LightCyan;
			headerSmall.TabIndex = 1;
            headerSmall.Text = "Small Header";
            // TopLeft puts this header's text at the top of its 20-pixel band. The other two
            // headers in this template use MiddleLeft.
            headerSmall.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            
            
			// The big header sets no Style.BackColor, FadeColor, FillStyle or ForeColor. Apart
			// from its zero border widths and its Verdana 12.75 bold font, it shows with the
			// Header's default style.
			Header headerBig = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService));
            headerBig.BackColor = System.Drawing.Color.Transparent;
            headerBig.Image = null;
            headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerBig.Location = new System.Drawing.Point(1, 1);
            headerBig.Name = "headerBig";
            headerBig.Size = new System.Drawing.Size(418, 20);
            headerBig.Style.BorderBottom.Width = 0;
            headerBig.Style.BorderLeft.Width = 0;
            headerBig.Style.BorderRight.Width = 0;
            headerBig.Style.BorderTop.Width = 0;
            headerBig.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.TabIndex = 0;
            headerBig.Text = "Big Header";
            headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
            // On this panel's Style only BorderColor and BorderStyle are set, so its background
            // stays at the ContainerPanel defaults.
            ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(headerSmall);
            containerPanel1.Controls.Add(headerBig);
            containerPanel1.Location = new System.Drawing.Point(24, 16);
            containerPanel1.Name = "containerPanel1";
            // The headers occupy y 1 to 40 and the status strip y 243 to 258, leaving y 41 to 242
            // open in the 420 by 260 panel placed at (24, 16).
            containerPanel1.Size = new System.Drawing.Size(420, 260);
            containerPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(153)));
            containerPanel1.Style.BorderStyle = BorderStyle.Solid;
            containerPanel1.TabIndex = 0;
            containerPanel1.Text = "containerPanel1";
            

            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerSmall.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerBig.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;

			// Returns the outer panel, whose Controls collection holds the three headers.
			return containerPanel1;
		}
		/// <summary>
		/// Builds a layout with a single 19-high header and the status strip in a light blue 308 by
		/// 208 panel. Like CreateControlsHeader1 to 3, it styles each control through its existing
		/// Style, creates the panel after the children and sets the anchors last.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader4( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
                        headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // At y 191 plus 16 the strip ends at y 207, one pixel inside the height of 208. Its
            // width of 306 fits 308 with one pixel free on each side.
            headerStatus.Location = new System.Drawing.Point(1, 191);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(306, 16);
            headerStatus.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(215)), ((System.Byte)(249)));
            headerStatus.Style.BorderBottom.Width = 0;
            headerStatus.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderLeft.Width = 0;
            headerStatus.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerStatus.Style.BorderRight.Width = 0;
            headerStatus.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderTop.LineColor = System.Drawing.Color.CornflowerBlue;
            headerStatus.Style.BorderTop.Width = 1;
            headerStatus.Style.FillStyle = FillStyle.Flat;
            headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            // This status strip repeats the fill, border and font values of
            // CreateControlsHeader1's strip. It differs only in ForeColor RoyalBlue, its bounds
            // and TabIndex 26.
            headerStatus.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			headerStatus.TabIndex = 26;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
			// header1 takes the place of the big and small pair with one header at (1, 1), 306
			// wide and 19 high, covering y 1 to 19.
			Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
                        header1.BackColor = System.Drawing.Color.Transparent;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(1, 1);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(306, 19);
            header1.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(151)), ((System.Byte)(191)), ((System.Byte)(235)));
            // The bottom border is 1 wide in CornflowerBlue and the top border is 1 wide in White,
            // while the left is 0. The right side gets colors but no Width, so its width stays at
            // the style's starting value.
            header1.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
            header1.Style.BorderBottom.LineColor = System.Drawing.Color.CornflowerBlue;
            header1.Style.BorderBottom.Width = 1;
            header1.Style.BorderLeft.Width = 0;
            header1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1.Style.BorderRight.LineColor = System.Drawing.Color.CornflowerBlue;
            header1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1.Style.BorderTop.LineColor = System.Drawing.Color.White;
            header1.Style.BorderTop.Width = 1;
            // FadeColor (174, 204, 239) is paired with BackColor (151, 191, 235). FillStyle is
            // left unset, so the Header's default fill decides how the two are combined.
            header1.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(174)), ((System.Byte)(204)), ((System.Byte)(239)));
            header1.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            header1.Style.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(43)), ((System.Byte)(71)), ((System.Byte)(151)));
			header1.TabIndex = 25;
            header1.Text = "Header";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
            ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
                        containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(header1);
            containerPanel1.Location = new System.Drawing.Point(20, 20);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(308, 208);
            // The panel background is (232, 240, 246) with a CornflowerBlue border color. Down the
            // panel, the header takes y 1 to 19, the strip y 191 to 206, and y 20 to 190 is open.
            containerPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(240)), ((System.Byte)(246)));
            containerPanel1.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.TabIndex = 4;
            containerPanel1.Text = "containerPanel1";
            

            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            header1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;

			// Returns the outer panel holding headerStatus and header1.
			return containerPanel1;
		}
		/// <summary>
		/// Builds a layout with one 19-high DodgerBlue header and a status strip in a 332 by 232
		/// panel whose style sets FillStyle.DiagonalForward with LightBlue and LightSkyBlue. The
		/// build order matches CreateControlsHeader4.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader5( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
                        headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // At y 215 plus 16 the strip ends at y 231, one pixel inside 232. Its width is 330
            // against the panel's 332.
            headerStatus.Location = new System.Drawing.Point(1, 215);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(330, 16);
            headerStatus.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(97)), ((System.Byte)(178)), ((System.Byte)(255)));
            headerStatus.Style.BorderBottom.Width = 0;
            headerStatus.Style.BorderLeft.Width = 0;
            headerStatus.Style.BorderRight.Width = 0;
            headerStatus.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatus.Style.BorderTop.LineColor = System.Drawing.Color.DodgerBlue;
            // The strip's top border is one pixel wide in DodgerBlue, the same color as header1's
            // Style.BackColor. No ForeColor is set on this strip, so its text color is the style
            // default.
            headerStatus.Style.BorderTop.Width = 1;
            headerStatus.Style.FillStyle = FillStyle.Flat;
            headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatus.TabIndex = 26;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
			Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
                        header1.BackColor = System.Drawing.Color.Transparent;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(1, 1);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(330, 19);
            header1.Style.BackColor = System.Drawing.Color.DodgerBlue;
            header1.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
            header1.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
            // Of header1's borders, only the bottom gets an explicit Width of 1. The left, right
            // and top borders get colors but keep their starting width.
            header1.Style.BorderBottom.Width = 1;
            header1.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
            header1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
            header1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
            header1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
            // FadeColor (24, 118, 206) is a darker blue than the DodgerBlue back color. FillStyle
            // is not set on this header, so the Header default decides how the two are combined.
            header1.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(118)), ((System.Byte)(206)));
            header1.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.TabIndex = 25;
            header1.Text = "Header";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            
            ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
                        containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(header1);
            containerPanel1.Location = new System.Drawing.Point(16, 12);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(332, 232);
            containerPanel1.Style.BackColor = System.Drawing.Color.LightBlue;
            containerPanel1.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            containerPanel1.Style.BorderStyle = BorderStyle.Solid;
            containerPanel1.Style.FadeColor = System.Drawing.Color.LightSkyBlue;
            // Among CreateControlsHeader1 to 5, this is the only outer panel whose style sets a
            // FillStyle. It pairs BackColor LightBlue with FadeColor LightSkyBlue.
            containerPanel1.Style.FillStyle = FillStyle.DiagonalForward;
			containerPanel1.TabIndex = 5;
            containerPanel1.Text = "containerPanel1";
            

            // Here header1 is anchored before headerStatus, the reverse of the other templates.
            // Each Anchor assignment affects only its own control, so the order of these two lines
            // does not change the result.
            header1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;

			return containerPanel1;
		}
		/// <summary>
		/// Builds a layout with a 20-high header docked to the top and a status strip, in a 340 by
		/// 236 panel whose style sets FillStyle.HorizontalFading. Unlike CreateControlsHeader1 to
		/// 5, it first allocates separate ContainerPanelStyle, HeaderStyle and HeaderBorderStyle
		/// objects and creates the panel before the headers. It then fills each style object and
		/// assigns it to the matching Style or border property in one step.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader6( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			// These style objects start from their constructors' defaults. Any property not set
			// below keeps that default when the object is assigned.
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			HeaderStyle headerStatusStyle = new HeaderStyle();
			HeaderBorderStyle headerStatusStyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderTopStyle = new HeaderBorderStyle();
			HeaderStyle header1Style = new HeaderStyle();
			HeaderBorderStyle header1StyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle header1StyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle header1StyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle header1StyleBorderTopStyle = new HeaderBorderStyle();
                        // The panel is created first here, with the two headers right after it, so
                        // all three components exist before any of them is configured or parented.
                        ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
            Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));

            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // headerStatus is added ahead of header1, which puts it first in the Controls
            // collection and front-most. The two do not overlap: the strip covers y 219 to 234 and
            // header1 covers y 0 to 19.
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(header1);
            containerPanel1.Location = new System.Drawing.Point(12, 12);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(340, 236);
            // containerPanel1Style is filled in before it is assigned. Its BackColor (147, 183,
            // 245) and FadeColor (183, 208, 248) are the pair of colors given along with
            // FillStyle.HorizontalFading.
            containerPanel1Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(183)), ((System.Byte)(245)));
            containerPanel1Style.BorderColor = System.Drawing.Color.CornflowerBlue;
            containerPanel1Style.BorderStyle = BorderStyle.Solid;
            containerPanel1Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(183)), ((System.Byte)(208)), ((System.Byte)(248)));
            containerPanel1Style.FillStyle = FillStyle.HorizontalFading;
            // The whole style object is handed to the panel at once, after all its properties are
            // set. The earlier templates instead change the panel's Style piece by piece.
            containerPanel1.Style = containerPanel1Style;
            containerPanel1.TabIndex = 6;
            containerPanel1.Text = "containerPanel1";
            

            // Bottom|Left|Right is set here before the strip's Location and Size. With the bounds
            // below, the strip sits 1 pixel from the panel's left edge, 1 from its right edge (340
            // - 1 - 338) and 1 from its bottom edge (236 - 219 - 16).
            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerStatus.Location = new System.Drawing.Point(1, 219);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(338, 16);
            // The strip's Style.BackColor (147, 183, 245) is the same color as the panel's
            // BackColor.
            headerStatusStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(183)), ((System.Byte)(245)));
            headerStatusStyleBorderBottomStyle.Width = 0;
            // Each HeaderBorderStyle is filled in and then assigned to its side of
            // headerStatusStyle. The bottom, left and right get Width 0. The top gets colors but
            // no Width, so it keeps the HeaderBorderStyle's starting width.
            headerStatusStyle.BorderBottom = headerStatusStyleBorderBottomStyle;
            headerStatusStyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.Width = 0;
            headerStatusStyle.BorderLeft = headerStatusStyleBorderLeftStyle;
            headerStatusStyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.Width = 0;
            headerStatusStyle.BorderRight = headerStatusStyleBorderRightStyle;
            headerStatusStyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderTopStyle.LineColor = System.Drawing.Color.CornflowerBlue;
            headerStatusStyle.BorderTop = headerStatusStyleBorderTopStyle;
            headerStatusStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(193)), ((System.Byte)(229)));
            headerStatusStyle.FillStyle = FillStyle.Flat;
            headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            headerStatusStyle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(46)), ((System.Byte)(75)), ((System.Byte)(160)));
            // headerStatusStyle is assigned to the header in one step, with its four border
            // objects already attached.
            headerStatus.Style = headerStatusStyle;
            headerStatus.TabIndex = 27;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            

            header1.BackColor = System.Drawing.Color.Transparent;
            // Dock Top makes layout place header1 along the top of the panel and stretch it
            // across, keeping only its height of 20 from the values set here. For that reason
            // header1 gets no Anchor, unlike headerStatus.
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(340, 20);
            // All four of header1's borders get Width 0, and header1Style sets only the borders
            // and the Font. Its fill and text colors therefore come from the HeaderStyle defaults.
            header1StyleBorderBottomStyle.Width = 0;
            header1Style.BorderBottom = header1StyleBorderBottomStyle;
            header1StyleBorderLeftStyle.Width = 0;
            header1Style.BorderLeft = header1StyleBorderLeftStyle;
            header1StyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1StyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            header1StyleBorderRightStyle.Width = 0;
            header1Style.BorderRight = header1StyleBorderRightStyle;
            header1StyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1StyleBorderTopStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            header1StyleBorderTopStyle.Width = 0;
            header1Style.BorderTop = header1StyleBorderTopStyle;
            header1Style.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            header1.Style = header1Style;
            header1.TabIndex = 25;
            header1.Text = "Header";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// Returns the outer panel, with the docked header and the anchored strip as its
			// children.
			return containerPanel1;
		}
		/// <summary>
		/// Builds a layout with a 19-high white small header on top, a 32-high red big header under
		/// it and a silver status strip, in a white 356 by 256 panel with a diagonal fill. It uses
		/// the separate-style-object approach of CreateControlsHeader6. The small header sits above
		/// the big one here, the reverse of CreateControlsHeader1.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader7( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			HeaderStyle headerStatusStyle = new HeaderStyle();
			HeaderBorderStyle headerStatusStyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderTopStyle = new HeaderBorderStyle();
			HeaderStyle headerSmallStyle = new HeaderStyle();
			HeaderBorderStyle headerSmallStyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerSmallStyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerSmallStyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerSmallStyleBorderTopStyle = new HeaderBorderStyle();
			HeaderStyle headerBigStyle = new HeaderStyle();
			HeaderBorderStyle headerBigStyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerBigStyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerBigStyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerBigStyleBorderTopStyle = new HeaderBorderStyle();
                        // The panel is created first and the three headers after it. The style
                        // objects are filled in and assigned only once all four components exist.
                        ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
            Header headerSmall = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService));
            Header headerBig = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService));

            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(headerSmall);
            containerPanel1.Controls.Add(headerBig);
            containerPanel1.Location = new System.Drawing.Point(12, 16);
            containerPanel1.Name = "containerPanel1";
            // In the 356 by 256 panel, headerSmall covers y 1 to 19, headerBig y 20 to 51 and
            // headerStatus y 239 to 254, leaving y 52 to 238 open.
            containerPanel1.Size = new System.Drawing.Size(356, 256);
            containerPanel1Style.BackColor = System.Drawing.Color.White;
            containerPanel1Style.BorderColor = System.Drawing.Color.Silver;
            containerPanel1Style.BorderStyle = BorderStyle.Solid;
            containerPanel1Style.FadeColor = System.Drawing.Color.Gainsboro;
            containerPanel1Style.FillStyle = FillStyle.DiagonalForward;
            containerPanel1.Style = containerPanel1Style;
            containerPanel1.TabIndex = 0;
            containerPanel1.Text = "containerPanel1";
            

            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerStatus.Location = new System.Drawing.Point(1, 239);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(354, 16);
            headerStatusStyle.BackColor = System.Drawing.Color.Silver;
            headerStatusStyleBorderBottomStyle.Width = 0;
            headerStatusStyle.BorderBottom = headerStatusStyleBorderBottomStyle;
            headerStatusStyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.Width = 0;
            headerStatusStyle.BorderLeft = headerStatusStyleBorderLeftStyle;
            headerStatusStyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.Width = 0;
            headerStatusStyle.BorderRight = headerStatusStyleBorderRightStyle;
            headerStatusStyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            // The strip's top border gets a DarkGray LineColor and no Width, so that side keeps
            // the HeaderBorderStyle's starting width, as in CreateControlsHeader6.
            headerStatusStyleBorderTopStyle.LineColor = System.Drawing.Color.DarkGray;
            headerStatusStyle.BorderTop = headerStatusStyleBorderTopStyle;
            headerStatusStyle.FillStyle = FillStyle.Flat;
            headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            headerStatus.Style = headerStatusStyle;
            headerStatus.TabIndex = 27;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            

            headerSmall.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerSmall.BackColor = System.Drawing.Color.Transparent;
            headerSmall.Image = null;
            headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // headerSmall at (1, 1) with height 19 ends at y 19, so the big header's y of 20
            // follows directly below it.
            headerSmall.Location = new System.Drawing.Point(1, 1);
            headerSmall.Name = "headerSmall";
            headerSmall.Size = new System.Drawing.Size(354, 19);
            headerSmallStyle.BackColor = System.Drawing.Color.White;
            headerSmallStyleBorderBottomStyle.Width = 0;
            headerSmallStyle.BorderBottom = headerSmallStyleBorderBottomStyle;
            headerSmallStyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmallStyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmallStyleBorderLeftStyle.Width = 0;
            headerSmallStyle.BorderLeft = headerSmallStyleBorderLeftStyle;
            headerSmallStyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmallStyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerSmallStyleBorderRightStyle.Width = 0;
            headerSmallStyle.BorderRight = headerSmallStyleBorderRightStyle;
            headerSmallStyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerSmallStyleBorderTopStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerSmallStyleBorderTopStyle.Width = 0;
            headerSmallStyle.BorderTop = headerSmallStyleBorderTopStyle;
            headerSmallStyle.FadeColor = System.Drawing.Color.DarkGray;
            headerSmallStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            headerSmallStyle.ForeColor = System.Drawing.Color.DimGray;
            headerSmall.Style = headerSmallStyle;
            headerSmall.TabIndex = 11;
            headerSmall.Text = "Small Header";
            // Both headers in this template use MiddleCenter for their text, while the status
            // strip stays MiddleLeft.
            headerSmall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            

            headerBig.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerBig.BackColor = System.Drawing.Color.Transparent;
            headerBig.Image = null;
            headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Unlike the other children here, headerBig starts at x 0 and is 355 wide. It covers x
            // 0 to 354 of the 356-wide panel, so it takes the left pixel column that the other
            // children leave free and still leaves one pixel free on the right.
            headerBig.Location = new System.Drawing.Point(0, 20);
            headerBig.Name = "headerBig";
            headerBig.Size = new System.Drawing.Size(355, 32);
            headerBigStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
            headerBigStyleBorderBottomStyle.Width = 0;
            headerBigStyle.BorderBottom = headerBigStyleBorderBottomStyle;
            headerBigStyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderLeftStyle.Width = 0;
            headerBigStyle.BorderLeft = headerBigStyleBorderLeftStyle;
            headerBigStyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerBigStyleBorderRightStyle.Width = 0;
            headerBigStyle.BorderRight = headerBigStyleBorderRightStyle;
            headerBigStyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderTopStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerBigStyleBorderTopStyle.Width = 0;
            headerBigStyle.BorderTop = headerBigStyleBorderTopStyle;
            // BackColor (192, 0, 0) and FadeColor (255, 0, 0) are a darker and a brighter red.
            // FillStyle is not set, so the Header default decides how they are used.
            headerBigStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            headerBigStyle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            headerBig.Style = headerBigStyle;
            headerBig.TabIndex = 10;
            headerBig.Text = "Big Header";
            headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// Returns the outer panel, whose collection order is headerStatus, headerSmall,
			// headerBig.
			return containerPanel1;
		}
		/// <summary>
		/// Builds a two-panel layout. An outer panel with a transparent background holds a docked
		/// 28-high orange header, the status strip and an inner bordered panel placed between them.
		/// The inner containerPanel2 is the only control in this file anchored on all four sides,
		/// so it grows and shrinks with the outer panel.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader8( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			HeaderStyle headerStatusStyle = new HeaderStyle();
			HeaderBorderStyle headerStatusStyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderTopStyle = new HeaderBorderStyle();
			HeaderStyle headerBigStyle = new HeaderStyle();
			HeaderBorderStyle headerBigStyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerBigStyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerBigStyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerBigStyleBorderTopStyle = new HeaderBorderStyle();
			// containerPanel2Style is the style for the inner panel. Only BorderColor Orange and
			// BorderStyle are set on it below.
			ContainerPanelStyle containerPanel2Style = new ContainerPanelStyle();
                        ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
            // The inner panel is created through the designer host like the other components and
            // becomes a child of containerPanel1 below. It is given no children of its own.
            ContainerPanel containerPanel2 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService));
            Header headerBig = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService));

            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(headerBig);
            // The Controls order is headerStatus, headerBig, then containerPanel2 last, which puts
            // the inner panel at the back of the z-order. headerBig ends at y 27 and the inner
            // panel starts at y 36, so none of the three overlap.
            containerPanel1.Controls.Add(containerPanel2);
            containerPanel1.Location = new System.Drawing.Point(20, 12);
            containerPanel1.Name = "containerPanel1";
            containerPanel1.Size = new System.Drawing.Size(308, 248);
            // The outer panel's style sets only BackColor Transparent. No BorderStyle, BorderColor
            // or Text is given, unlike the outer panels of the other templates.
            containerPanel1Style.BackColor = System.Drawing.Color.Transparent;
            containerPanel1.Style = containerPanel1Style;
            containerPanel1.TabIndex = 0;
            

            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerStatus.Location = new System.Drawing.Point(1, 231);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(306, 16);
            headerStatusStyle.BackColor = System.Drawing.Color.DarkOrange;
            headerStatusStyleBorderBottomStyle.Width = 0;
            headerStatusStyle.BorderBottom = headerStatusStyleBorderBottomStyle;
            headerStatusStyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.Width = 0;
            headerStatusStyle.BorderLeft = headerStatusStyleBorderLeftStyle;
            headerStatusStyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.Width = 0;
            headerStatusStyle.BorderRight = headerStatusStyleBorderRightStyle;
            headerStatusStyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderTopStyle.LineColor = System.Drawing.Color.CornflowerBlue;
            headerStatusStyleBorderTopStyle.Width = 0;
            headerStatusStyle.BorderTop = headerStatusStyleBorderTopStyle;
            headerStatusStyle.FillStyle = FillStyle.Flat;
            headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            headerStatus.Style = headerStatusStyle;
            headerStatus.TabIndex = 27;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            

            headerBig.BackColor = System.Drawing.Color.Transparent;
            // Dock Top lets layout stretch headerBig across the outer panel and keep only its
            // height of 28. Its width of 308 matches the panel's width as given here.
            headerBig.Dock = System.Windows.Forms.DockStyle.Top;
            headerBig.Image = null;
            headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerBig.Location = new System.Drawing.Point(0, 0);
            headerBig.Name = "headerBig";
            headerBig.Size = new System.Drawing.Size(308, 28);
            headerBigStyle.BackColor = System.Drawing.Color.DarkOrange;
            headerBigStyleBorderBottomStyle.Width = 0;
            headerBigStyle.BorderBottom = headerBigStyleBorderBottomStyle;
            headerBigStyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderLeftStyle.Width = 0;
            headerBigStyle.BorderLeft = headerBigStyleBorderLeftStyle;
            headerBigStyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerBigStyleBorderRightStyle.Width = 0;
            headerBigStyle.BorderRight = headerBigStyleBorderRightStyle;
            headerBigStyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerBigStyleBorderTopStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerBigStyleBorderTopStyle.Width = 0;
            headerBigStyle.BorderTop = headerBigStyleBorderTopStyle;
            headerBigStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(204)), ((System.Byte)(0)));
            // HorizontalFading is paired with Style.BackColor DarkOrange and FadeColor (255, 204,
            // 0). The status strip shares the DarkOrange back color but uses FillStyle.Flat.
            headerBigStyle.FillStyle = FillStyle.HorizontalFading;
            headerBigStyle.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            headerBig.Style = headerBigStyle;
            headerBig.TabIndex = 2;
            headerBig.Text = "Big Header";
            headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            

            // The four anchor sides pin each edge of the inner panel to the outer one, so it
            // stretches both ways. If the outer panel grows from 308 by 248 to 408 by 348, the
            // inner one grows from 308 by 188 to 408 by 288 and stays at (0, 36).
            containerPanel2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            containerPanel2.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            // At (0, 36) with height 188 the inner panel covers y 36 to 223. That leaves an
            // 8-pixel gap below the docked header, which ends at y 27, and a 7-pixel gap above the
            // status strip at y 231.
            containerPanel2.Location = new System.Drawing.Point(0, 36);
            containerPanel2.Name = "containerPanel2";
            containerPanel2.Size = new System.Drawing.Size(308, 188);
            containerPanel2Style.BorderColor = System.Drawing.Color.Orange;
            containerPanel2Style.BorderStyle = BorderStyle.Solid;
            containerPanel2.Style = containerPanel2Style;
            containerPanel2.TabIndex = 1;

			// Only the outer panel is returned; the inner panel is reached through its Controls
			// collection.
			return containerPanel1;
		}
		/// <summary>
		/// Builds a layout with one 30-high header whose left border is 30 wide and a
		/// CornflowerBlue status strip, in a 340 by 244 panel with a RoyalBlue border color. It
		/// follows the separate-style-object pattern of CreateControlsHeader6.
		/// </summary>
		public static System.Windows.Forms.Control CreateControlsHeader9( System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService )
		{
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			HeaderStyle headerStatusStyle = new HeaderStyle();
			HeaderBorderStyle headerStatusStyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle headerStatusStyleBorderTopStyle = new HeaderBorderStyle();
			HeaderStyle header1Style = new HeaderStyle();
			HeaderBorderStyle header1StyleBorderBottomStyle = new HeaderBorderStyle();
			HeaderBorderStyle header1StyleBorderLeftStyle = new HeaderBorderStyle();
			HeaderBorderStyle header1StyleBorderRightStyle = new HeaderBorderStyle();
			HeaderBorderStyle header1StyleBorderTopStyle = new HeaderBorderStyle();
                        ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
            Header headerStatus = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService));
            Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));

            containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
            containerPanel1.Controls.Add(headerStatus);
            containerPanel1.Controls.Add(header1);
            containerPanel1.Location = new System.Drawing.Point(24, 24);
            containerPanel1.Name = "containerPanel1";
            // In the 340 by 244 panel, header1 covers y 1 to 30 and the status strip y 227 to 242,
            // one pixel above the bottom of 244. That leaves y 31 to 226 open.
            containerPanel1.Size = new System.Drawing.Size(340, 244);
            containerPanel1Style.BorderColor = System.Drawing.Color.RoyalBlue;
            containerPanel1Style.BorderStyle = BorderStyle.Solid;
            containerPanel1.Style = containerPanel1Style;
            containerPanel1.TabIndex = 0;
            containerPanel1.Text = "containerPanel1";
            

            headerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            headerStatus.BackColor = System.Drawing.Color.Transparent;
            headerStatus.Image = null;
            headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headerStatus.Location = new System.Drawing.Point(1, 227);
            headerStatus.Name = "headerStatus";
            headerStatus.Size = new System.Drawing.Size(338, 16);
            headerStatusStyle.BackColor = System.Drawing.Color.CornflowerBlue;
            headerStatusStyleBorderBottomStyle.Width = 0;
            headerStatusStyle.BorderBottom = headerStatusStyleBorderBottomStyle;
            headerStatusStyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderLeftStyle.Width = 0;
            headerStatusStyle.BorderLeft = headerStatusStyleBorderLeftStyle;
            headerStatusStyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            headerStatusStyleBorderRightStyle.Width = 0;
            headerStatusStyle.BorderRight = headerStatusStyleBorderRightStyle;
            headerStatusStyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            headerStatusStyleBorderTopStyle.LineColor = System.Drawing.Color.CornflowerBlue;
            // The strip's four border widths are all 0, so only its CornflowerBlue fill and Flat
            // style set it apart from the panel.
            headerStatusStyleBorderTopStyle.Width = 0;
            headerStatusStyle.BorderTop = headerStatusStyleBorderTopStyle;
            headerStatusStyle.FillStyle = FillStyle.Flat;
            headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            headerStatus.Style = headerStatusStyle;
            headerStatus.TabIndex = 27;
            headerStatus.Text = "Status Bar";
            headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            

            // header1 is anchored instead of docked here, so it keeps one pixel to the panel's
            // top, left and right edges. On a panel widened from 340 to 440 it grows from 338 to
            // 438 wide.
            header1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            header1.BackColor = System.Drawing.Color.Transparent;
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(1, 1);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(338, 30);
            header1StyleBorderBottomStyle.Width = 0;
            header1Style.BorderBottom = header1StyleBorderBottomStyle;
            header1StyleBorderLeftStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1StyleBorderLeftStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            // The left border is 30 wide, equal to header1's height of 30, and it is the only
            // nonzero border width on this header. Its FadeColor and LineColor are both (160, 191,
            // 245).
            header1StyleBorderLeftStyle.Width = 30;
            header1Style.BorderLeft = header1StyleBorderLeftStyle;
            header1StyleBorderRightStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1StyleBorderRightStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            header1StyleBorderRightStyle.Width = 0;
            header1Style.BorderRight = header1StyleBorderRightStyle;
            header1StyleBorderTopStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            header1StyleBorderTopStyle.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            header1StyleBorderTopStyle.Width = 0;
            header1Style.BorderTop = header1StyleBorderTopStyle;
            // FillStyle Flat is set but no BackColor, so the fill color is left to the HeaderStyle
            // default.
            header1Style.FillStyle = FillStyle.Flat;
            header1Style.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            header1.Style = header1Style;
            header1.TabIndex = 1;
            header1.Text = "Big Header";
            // BottomLeft puts the text at the bottom of the 30-pixel header, the only BottomLeft
            // alignment in this file.
            header1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			// Returns the outer panel, holding headerStatus and header1 in that collection order.
			return containerPanel1;
		}
    }
}
