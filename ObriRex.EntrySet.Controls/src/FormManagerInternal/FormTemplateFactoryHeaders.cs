/*
 * Builds ready-made header layouts on a Windows Forms design surface. Each static method asks the
 * IDesignerHost to create a ContainerPanel and its Header children (Style2 also adds a Label,
 * Style8 a nested ContainerPanel), names them through FormTemplateFactory.GenerateNewName, sets
 * their bounds, colours, fonts and captions, and returns the outer panel. The class keeps no
 * state: the host and reference service passed in are the only shared inputs, and every component
 * it makes is created by that host. Styles 1 to 5 configure each child, then the panel, and apply
 * anchors last, editing each existing Style object in place. Styles 6 to 9 create every component
 * first, add the children, and then give the panel and each child a newly built style object.
 * Child bounds are inset 1 pixel from the panel edges, except where a child is docked or placed at
 * x = 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design ;

using System.Windows.Forms;



namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Helper with only static factory methods. The attributes keep it out of the toolbox and off
	/// the design surface. Each method builds one whole layout through the designer host and
	/// returns its outer ContainerPanel for the caller to place on the form.
	/// </summary>
	[DesignTimeVisible(false)]	
	[System.ComponentModel.ToolboxItem(false)]
	internal class FormTemplateFactoryHeaders
	{

		#region Style1
		/// <summary>
		/// Builds a big header, a small header below it and a bottom status strip inside a
		/// single-bordered white panel. Every child comes from designerHost.CreateComponent, so the
		/// designer owns it and serializes it with the form. The result of each "as" cast is used
		/// without a null check, so CreateComponent must return the requested type.
		/// </summary>
		public static Control CreateControlsHeader1(IDesignerHost designerHost, IReferenceService referenceService)
		{						
			// GenerateNewName gets the base name, the host and the reference service, so each call
			// can yield a fresh component name when the template is inserted more than once.
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			// The control's own BackColor and the strip colour are separate settings. The strip
			// colour comes through Style.BackColor below, while the control itself is left
			// Transparent, as every header in this class is.
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			// Image stays null, so the ImageAlign set next is only a stored value until an image
			// is assigned to the header.
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The status strip sits at the panel's bottom edge: 231 + 16 = 247, which leaves the
			// panel's 1-pixel border at row 247 of a 248-high panel.
			headerStatus.Location = new System.Drawing.Point(1, 231);
			headerStatus.Name = "headerStatus";
			// Width 226 plus the 1-pixel offset on each side equals the panel width of 228, so the
			// strip fills the space inside the border exactly.
			headerStatus.Size = new System.Drawing.Size(226, 16);
			// Style.BackColor (192, 215, 249) is the same triple the small header uses below, so
			// the status strip and the small header share one background colour.
			headerStatus.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(215)), ((System.Byte)(249)));
			// Of the four sides, only BorderTop gets a nonzero width here. The left and right
			// sides receive colours but width 0, and the bottom side receives only a width of 0.
			headerStatus.Style.BorderBottom.Width = 0;
			headerStatus.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderLeft.Width = 0;
			headerStatus.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerStatus.Style.BorderRight.Width = 0;
			headerStatus.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderTop.LineColor = System.Drawing.Color.CornflowerBlue;
			// A 1-pixel CornflowerBlue top line is the only border this strip has. It separates
			// the strip from the empty white panel body above it.
			headerStatus.Style.BorderTop.Width = 1;
			// FillStyle None is set on the status strip. Neither header in this layout assigns a
			// FillStyle, so both keep whatever their Style already holds.
			headerStatus.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			// Each call constructs a fresh Font, so templates inserted more than once never share
			// a Font instance through this code.
			headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatus.Style.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(83)), ((System.Byte)(177)));
			// TabIndex runs 0, 1, 2 for the big header, small header and status strip, matching
			// their top-to-bottom placement. The values only order siblings inside
			// containerPanel1.
			headerStatus.TabIndex = 2;
			// The caption is fixed sample text stored with the component. It can be edited in the
			// designer after insertion like any other property.
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// headerBig
			//
			Header headerBig = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService)) as Header;
			// Components are created in the order status strip, big header, small header, panel,
			// which is also the order in which GenerateNewName is asked for names.
			headerBig.BackColor = System.Drawing.Color.Transparent;
			headerBig.Image = null;
			// MiddleRight differs from the MiddleLeft used by every other header in this class.
			// With Image null it has no effect until an image is set.
			headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			// The big header spans rows 1 to 25, and the small header starts at 25, so the two
			// touch without overlapping.
			headerBig.Location = new System.Drawing.Point(1, 1);
			headerBig.Name = "headerBig";
			// 226 × 24 at (1, 1) makes the header span x 1 to 227 and rows 1 to 25, the same width
			// as the status strip.
			headerBig.Size = new System.Drawing.Size(226, 24);
			// A BackColor here and a FadeColor further down are both given, but no FillStyle is
			// assigned. How the two colours combine is left to the FillStyle the header's Style
			// already has.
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
			// With all four border widths at 0, no side of the big header gets a visible line. The
			// side colours are still stored with the style.
			headerBig.Style.BorderTop.Width = 0;
			headerBig.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(6)), ((System.Byte)(58)), ((System.Byte)(149)));
			// GraphicsUnit.Point makes 12F a size in points, not pixels. The header height of 24
			// pixels is fixed separately and is not derived from the font.
			headerBig.Style.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.TabIndex = 0;
			headerBig.Text = "Big Header";
			headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// headerSmall
			//
			Header headerSmall = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService)) as Header;
			headerSmall.BackColor = System.Drawing.Color.Transparent;
			headerSmall.Image = null;
			headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Starting at row 25 with a height of 20, the small header ends at row 45. Rows 45 to
			// 231 hold no child and are left to the panel's white background.
			headerSmall.Location = new System.Drawing.Point(1, 25);
			headerSmall.Name = "headerSmall";
			headerSmall.Size = new System.Drawing.Size(226, 20);
			headerSmall.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(215)), ((System.Byte)(249)));
			headerSmall.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			headerSmall.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			// The 1-pixel bottom line closes off the header block, and its triple (0, 45, 150)
			// equals the panel's BorderColor set further down. BorderTop below gets colours but no
			// Width, so its width stays at the style's existing value.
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
			// Black text is set explicitly here. The big header assigns no ForeColor and draws its
			// text in its style's existing foreground colour.
			headerSmall.Style.ForeColor = System.Drawing.Color.Black;
			headerSmall.TabIndex = 1;
			headerSmall.Text = "Small Header";
			headerSmall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// All four border flags are combined, so the panel draws a closed frame. The
			// children's 1-pixel insets leave room for it.
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// The order of Controls.Add sets z-order, and the first control added is frontmost.
			// Here no children overlap, so the order only affects tab and layout sequence.
			containerPanel1.Controls.Add(headerStatus);
			containerPanel1.Controls.Add(headerBig);
			// All three children are now in the panel's Controls collection before the panel's own
			// bounds and style are set.
			containerPanel1.Controls.Add(headerSmall);
			// Location (8, 12) is relative to whichever parent the caller adds the returned panel
			// to.
			containerPanel1.Location = new System.Drawing.Point(8, 12);
			containerPanel1.Name = "containerPanel1";
			// 228 × 248 gives an inside area from 1 to 227 horizontally and 1 to 247 vertically,
			// which the children's bounds meet at the top and bottom.
			containerPanel1.Size = new System.Drawing.Size(228, 248);
			containerPanel1.Style.BackColor = System.Drawing.Color.White;
			containerPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			containerPanel1.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			// FadeColor is stored on the panel style, but no FillStyle is assigned to the panel.
			// Whether WhiteSmoke shows depends on the FillStyle the style already has.
			containerPanel1.Style.FadeColor = System.Drawing.Color.WhiteSmoke;
			// The panel's TabIndex orders it among its own siblings on the form and is unrelated
			// to the 0 to 2 used inside it.
			containerPanel1.TabIndex = 4;
			containerPanel1.Text = "ContainerPanel1";
			// Anchors are set after the children are parented and the panel is sized, so the
			// recorded edge distances are the final 1-pixel insets. If the anchors were set before
			// parenting, the margins would be taken from different bounds. Bottom|Left|Right keeps
			// the strip on the bottom edge and stretches it across when the panel is resized.
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// Top|Left|Right keeps the headers pinned to the top and stretches them with the panel
			// width.
			headerBig.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerSmall.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));

			// The returned panel already holds all three headers in its Controls collection, so
			// the caller adds this one control to place the whole layout.
			return containerPanel1;
		}
		#endregion

		#region Style2
		/// <summary>
		/// Builds a maroon-themed layout with a big header, a thin small header, a status strip and
		/// a hand-cursor label laid over the right end of the big header.
		/// </summary>
		public static Control CreateControlsHeader2(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// headerStatus
			//
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			// As in Style1, the children come first and the panel last. Here the order is status
			// strip, label, small header, big header.
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 187 + 16 = 203, so the strip ends 1 pixel above the bottom of the 204-high panel.
			headerStatus.Location = new System.Drawing.Point(1, 187);
			headerStatus.Name = "headerStatus";
			// Width 350 is the 352-wide panel minus a 1-pixel inset on each side. Every child in
			// this layout except the label uses it.
			headerStatus.Size = new System.Drawing.Size(350, 16);
			// NavajoWhite strip with a SandyBrown top line. BorderTop.Width is not assigned in
			// this layout, so that line takes the width the style already holds.
			headerStatus.Style.BackColor = System.Drawing.Color.NavajoWhite;
			headerStatus.Style.BorderBottom.Width = 0;
			headerStatus.Style.BorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderLeft.Width = 0;
			headerStatus.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerStatus.Style.BorderRight.Width = 0;
			headerStatus.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderTop.LineColor = System.Drawing.Color.SandyBrown;
			headerStatus.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			// Maroon text ties the strip to the panel's Maroon border and the big header's Maroon
			// background.
			headerStatus.Style.ForeColor = System.Drawing.Color.Maroon;
			// TabIndex goes 8, 9, 10, 11 from big header to status strip. The panel also gets 11,
			// but it is ordered within a different parent's collection.
			headerStatus.TabIndex = 11;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelLink
			//
			Label labelLink = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLink", designerHost, referenceService)) as Label;
			// With AutoSize on, the size given below is only a starting value and may change to
			// fit the text and font.
			labelLink.AutoSize = true;
			// Label here exposes a Style property, which the Windows Forms Label does not have.
			// The name therefore binds to a Label type from an enclosing namespace, because C#
			// searches enclosing namespaces before the file's using directives.
			labelLink.BackColor = System.Drawing.Color.Transparent;
			// The Hand cursor only changes the pointer over the label. No Click handler is
			// attached in this method, so clicking does nothing until one is added.
			labelLink.Cursor = System.Windows.Forms.Cursors.Hand;
			// ForeColor is PeachPuff both on the control and on its Style, so the text colour
			// agrees whichever of the two the label draws with.
			labelLink.ForeColor = System.Drawing.Color.PeachPuff;
			// x = 288 plus width 60 gives 348, inside the 350-wide header area. y = 4 places the
			// label within the big header's rows 1 to 29.
			labelLink.Location = new System.Drawing.Point(288, 4);
			labelLink.Name = "labelLink";
			// With y = 4 and height 19, the label's starting bounds end at row 23, inside the
			// 28-high big header. AutoSize may still change this size.
			labelLink.Size = new System.Drawing.Size(60, 19);
			// The label's Style.BackColor is Maroon, the same as the big header's background, so
			// its box matches the header area it sits on.
			labelLink.Style.BackColor = System.Drawing.Color.Maroon;
			// The underlined font gives the label a link-like look. This Font constructor takes no
			// GraphicsUnit, and it defaults to points.
			labelLink.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
			labelLink.Style.ForeColor = System.Drawing.Color.PeachPuff;
			labelLink.TabIndex = 10;
			// TabStop is off, so keyboard focus skips this label even though it has a TabIndex.
			labelLink.TabStop = false;
			labelLink.Text = "Link Label";
			//
			// headerSmall
			//
			Header headerSmall = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService)) as Header;
			headerSmall.BackColor = System.Drawing.Color.Transparent;
			headerSmall.Image = null;
			headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The small header starts at row 29, right where the 28-high big header ending at 29
			// stops.
			headerSmall.Location = new System.Drawing.Point(1, 29);
			headerSmall.Name = "headerSmall";
			// A height of 12 puts the small header's bottom at row 41. Rows 41 to 187 hold no
			// child.
			headerSmall.Size = new System.Drawing.Size(350, 12);
			// Peru background with all four border widths set to 0 and FillStyle None. No
			// ForeColor is given, so the text keeps the style's existing colour.
			headerSmall.Style.BackColor = System.Drawing.Color.Peru;
			headerSmall.Style.BorderBottom.Width = 0;
			headerSmall.Style.BorderLeft.Width = 0;
			headerSmall.Style.BorderRight.Width = 0;
			headerSmall.Style.BorderTop.Width = 0;
			headerSmall.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerSmall.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerSmall.TabIndex = 9;
			// The caption is upper case here, while every other small header in this class uses
			// mixed case.
			headerSmall.Text = "SMALL HEADER";
			headerSmall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// headerBig
			//
			Header headerBig = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService)) as Header;
			headerBig.BackColor = System.Drawing.Color.Transparent;
			headerBig.Image = null;
			headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Placed at (1, 1) with size 350 × 28, the big header covers x 1 to 351 and rows 1 to
			// 29, and the link label lies inside that area.
			headerBig.Location = new System.Drawing.Point(1, 1);
			headerBig.Name = "headerBig";
			headerBig.Size = new System.Drawing.Size(350, 28);
			// Maroon here matches the panel's BorderColor and the label's Style.BackColor.
			headerBig.Style.BackColor = System.Drawing.Color.Maroon;
			headerBig.Style.BorderBottom.Width = 0;
			headerBig.Style.BorderLeft.Width = 0;
			headerBig.Style.BorderRight.Width = 0;
			headerBig.Style.BorderTop.Width = 0;
			headerBig.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			// A 14.25-point bold font is used in a 28-pixel-high header. The height comes from
			// Size and does not follow the font.
			headerBig.Style.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.TabIndex = 8;
			headerBig.Text = "Big Header";
			headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// These same four Border flags are set on every panel this class builds, including the
			// nested one in Style8.
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// The status strip is added first, so it takes index 0 in Controls. It overlaps no
			// sibling, so its place in the z-order has no visible effect.
			containerPanel1.Controls.Add(headerStatus);
			// labelLink must be added before headerBig. Earlier entries in Controls are higher in
			// z-order, so this keeps the label drawn on top of the header it overlaps. Swapping
			// the order would hide the label.
			containerPanel1.Controls.Add(labelLink);
			containerPanel1.Controls.Add(headerSmall);
			// headerBig is added last, so it has the highest index in Controls and the lowest
			// z-order of the four children.
			containerPanel1.Controls.Add(headerBig);
			// Location (12, 16) is the starting position relative to the parent the caller adds
			// the panel to.
			containerPanel1.Location = new System.Drawing.Point(12, 16);
			containerPanel1.Name = "containerPanel1";
			// 352 × 204 gives an inside area of x 1 to 351 and rows 1 to 203. This matches the
			// 350-wide children and the status strip's bottom at 203.
			containerPanel1.Size = new System.Drawing.Size(352, 204);
			// Only the panel's Style carries the AntiqueWhite background. No FadeColor or
			// FillStyle is assigned to this panel.
			containerPanel1.Style.BackColor = System.Drawing.Color.AntiqueWhite;
			containerPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
			containerPanel1.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			containerPanel1.TabIndex = 11;
			containerPanel1.Text = "containerPanel2";
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// Top|Right without Left keeps the label at a fixed distance from the right edge. It
			// moves with the panel's width instead of stretching.
			labelLink.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			// The small and big headers share Top|Left|Right, so both stretch with the panel's
			// width while keeping their 1-pixel side margins.
			headerSmall.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerBig.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));

			// The caller receives the outer panel with all four children inside it.
			return containerPanel1;

		}
		#endregion

		#region Style3
		/// <summary>
		/// Builds a dark-blue layout with a big header, a small header that has a 2-pixel faded
		/// bottom line, and a sky-blue status strip.
		/// </summary>
		public static Control CreateControlsHeader3(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// headerStatus
			//
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 243 + 16 = 259, the last row inside the 260-high panel's border.
			headerStatus.Location = new System.Drawing.Point(1, 243);
			headerStatus.Name = "headerStatus";
			// 418 is the 420-wide panel minus a 1-pixel inset on each side, and both headers use
			// the same width.
			headerStatus.Size = new System.Drawing.Size(418, 16);
			// SkyBlue with all four border widths 0. Unlike the strip in Style1, this one has no
			// separator line above it.
			headerStatus.Style.BackColor = System.Drawing.Color.SkyBlue;
			headerStatus.Style.BorderBottom.Width = 0;
			headerStatus.Style.BorderLeft.Width = 0;
			headerStatus.Style.BorderRight.Width = 0;
			headerStatus.Style.BorderTop.Width = 0;
			headerStatus.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatus.Style.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(85)), ((System.Byte)(148)));
			// TabIndex values 0, 1 and 3 go to the big header, small header and status strip. The
			// gap at 2 has no effect, since only relative order matters among siblings.
			headerStatus.TabIndex = 3;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// headerSmall
			//
			Header headerSmall = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService)) as Header;
			headerSmall.BackColor = System.Drawing.Color.Transparent;
			headerSmall.Image = null;
			headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The big header covers rows 1 to 21, so the small header starts at 21, and its 20
			// rows end at 41.
			headerSmall.Location = new System.Drawing.Point(1, 21);
			headerSmall.Name = "headerSmall";
			// 20 pixels high from row 21, the small header ends at row 41. Rows 41 to 243 hold no
			// child.
			headerSmall.Size = new System.Drawing.Size(418, 20);
			// The background triple (0, 51, 102) differs from the panel's BorderColor triple (0,
			// 51, 153) only in its blue component.
			headerSmall.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			// FadeColor LightBlue and LineColor DeepSkyBlue are the two colours given to this
			// bottom border.
			headerSmall.Style.BorderBottom.FadeColor = System.Drawing.Color.LightBlue;
			// Only this bottom border has a non-zero width here, so SideFade affects only that
			// 2-pixel line.
			headerSmall.Style.BorderBottom.Fading = ObriRex.EntrySet.Controls.HeaderBorderFading.SideFade;
			headerSmall.Style.BorderBottom.LineColor = System.Drawing.Color.DeepSkyBlue;
			// Width 2 is the only nonzero border width among the three headers of this layout.
			headerSmall.Style.BorderBottom.Width = 2;
			headerSmall.Style.BorderLeft.Width = 0;
			headerSmall.Style.BorderRight.Width = 0;
			headerSmall.Style.BorderTop.Width = 0;
			headerSmall.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerSmall.Style.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			// LightCyan text on the dark background. The big header sets no ForeColor, so its text
			// uses its style's existing colour.
			headerSmall.Style.ForeColor = System.Drawing.Color.LightCyan;
			headerSmall.TabIndex = 1;
			headerSmall.Text = "Small Header";
			// Only this header uses TopLeft in this layout. The other two centre their text
			// vertically with MiddleLeft.
			headerSmall.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			//
			// headerBig
			//
			Header headerBig = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService)) as Header;
			headerBig.BackColor = System.Drawing.Color.Transparent;
			headerBig.Image = null;
			headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			headerBig.Location = new System.Drawing.Point(1, 1);
			headerBig.Name = "headerBig";
			// No Style colours are set on this header, so it draws with whatever the Header style
			// defaults are.
			headerBig.Size = new System.Drawing.Size(418, 20);
			// All four border widths are 0 on the big header, so the small header's bottom line is
			// the only header border given a width here.
			headerBig.Style.BorderBottom.Width = 0;
			headerBig.Style.BorderLeft.Width = 0;
			headerBig.Style.BorderRight.Width = 0;
			headerBig.Style.BorderTop.Width = 0;
			// 12.75-point bold text sits in a 20-pixel-high header, whose height is set by Size
			// rather than by the font.
			headerBig.Style.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.TabIndex = 0;
			headerBig.Text = "Big Header";
			headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// Children go in as status strip, small header, big header. None overlap, so the order
			// only fixes their indexes in Controls.
			containerPanel1.Controls.Add(headerStatus);
			containerPanel1.Controls.Add(headerSmall);
			containerPanel1.Controls.Add(headerBig);
			// Location (24, 16) is relative to the parent the caller chooses.
			containerPanel1.Location = new System.Drawing.Point(24, 16);
			containerPanel1.Name = "containerPanel1";
			// 420 × 260 gives an inside area of x 1 to 419 and rows 1 to 259. This matches the
			// 418-wide children and the strip's bottom at 259.
			containerPanel1.Size = new System.Drawing.Size(420, 260);
			// Only BorderColor and BorderStyle are set on the panel's style here. Its background
			// and fill stay as the style already has them.
			containerPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(153)));
			containerPanel1.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			// The panel's TabIndex is 0, which orders it first among its siblings in whatever
			// parent it joins.
			containerPanel1.TabIndex = 0;
			containerPanel1.Text = "containerPanel1";
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerSmall.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerBig.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));

			// The returned panel holds the three headers, ready for the caller to add to the form.
			return containerPanel1;
		}
		#endregion

		#region Style4
		/// <summary>
		/// Builds a light-blue panel with one top header and a bottom status strip.
		/// </summary>
		public static Control CreateControlsHeader4(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// headerStatus
			//
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 191 + 16 = 207, one row short of the panel's height of 208, which leaves room for
			// the bottom border.
			headerStatus.Location = new System.Drawing.Point(1, 191);
			headerStatus.Name = "headerStatus";
			// 306 equals the panel's width of 308 minus the two 1-pixel insets.
			headerStatus.Size = new System.Drawing.Size(306, 16);
			// The background triple (192, 215, 249) and the CornflowerBlue top line are the same
			// as on the status strip in Style1.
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
			// The top line is 1 pixel wide and the other three sides are 0, so it is the strip's
			// only border.
			headerStatus.Style.BorderTop.Width = 1;
			headerStatus.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatus.Style.ForeColor = System.Drawing.Color.RoyalBlue;
			// TabIndex 25 and 26 only order the header and status strip within the panel. The
			// panel itself gets 4.
			headerStatus.TabIndex = 26;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// header1
			//
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			// This layout has a single header, named from the base name header1 instead of
			// headerBig or headerSmall.
			header1.BackColor = System.Drawing.Color.Transparent;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(1, 1);
			header1.Name = "header1";
			// A width of 306 plus a 1-pixel offset on each side fills the 308-wide panel inside
			// its frame.
			header1.Size = new System.Drawing.Size(306, 19);
			// Background (151, 191, 235) goes with the FadeColor (174, 204, 239) set below.
			// FillStyle is not assigned, so the style's existing fill decides how the two are
			// used.
			header1.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(151)), ((System.Byte)(191)), ((System.Byte)(235)));
			header1.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
			header1.Style.BorderBottom.LineColor = System.Drawing.Color.CornflowerBlue;
			// The bottom and top borders are 1 pixel wide, in CornflowerBlue and White, and the
			// left is 0.
			header1.Style.BorderBottom.Width = 1;
			header1.Style.BorderLeft.Width = 0;
			// BorderRight gets colours but its Width is not assigned, so the right edge uses
			// whatever width the style already had.
			header1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1.Style.BorderRight.LineColor = System.Drawing.Color.CornflowerBlue;
			header1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			// The White top line sits directly under the panel's CornflowerBlue frame, one pixel
			// down at row 1.
			header1.Style.BorderTop.LineColor = System.Drawing.Color.White;
			header1.Style.BorderTop.Width = 1;
			header1.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(174)), ((System.Byte)(204)), ((System.Byte)(239)));
			header1.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			// The header text colour is an explicit triple, while the status strip uses RoyalBlue.
			header1.Style.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(43)), ((System.Byte)(71)), ((System.Byte)(151)));
			header1.TabIndex = 25;
			header1.Text = "Header";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// The panel is created after both children, as in Styles 1 to 3, and its Border flags
			// are set before the children are added.
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			containerPanel1.Controls.Add(headerStatus);
			// header1 is added after the status strip. The two don't overlap, so the order only
			// sets their Controls indexes.
			containerPanel1.Controls.Add(header1);
			containerPanel1.Location = new System.Drawing.Point(20, 20);
			containerPanel1.Name = "containerPanel1";
			// In a 308 × 208 panel, header1 fills rows 1 to 20 and the status strip rows 191 to
			// 207, leaving rows 20 to 191 without children.
			containerPanel1.Size = new System.Drawing.Size(308, 208);
			// A light background triple on the panel. No FillStyle or FadeColor is set for it.
			containerPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(240)), ((System.Byte)(246)));
			// The CornflowerBlue frame matches header1's bottom line and the status strip's top
			// line.
			containerPanel1.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			containerPanel1.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			// The panel's TabIndex is 4, the same value as the panel built by Style1.
			containerPanel1.TabIndex = 4;
			containerPanel1.Text = "containerPanel1";
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// header1 stretches with the panel width and stays at the top, while the strip stays
			// at the bottom.
			header1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));

			// Returns the panel holding both headers.
			return containerPanel1;
		}
		#endregion

		#region Style5
		/// <summary>
		/// Builds a blue diagonal-filled panel with one header and a status strip. The panel's
		/// FadeColor is used as the second colour of the BackwardDiagonal fill.
		/// </summary>
		public static Control CreateControlsHeader5(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// headerStatus
			//
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 215 + 16 = 231, the last row inside the 232-high panel.
			headerStatus.Location = new System.Drawing.Point(1, 215);
			headerStatus.Name = "headerStatus";
			// 330 is the 332-wide panel less the two 1-pixel insets, and header1 uses the same
			// width.
			headerStatus.Size = new System.Drawing.Size(330, 16);
			// The strip background is an RGB triple with a 1-pixel DodgerBlue top line. The left,
			// right and bottom widths are 0.
			headerStatus.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(97)), ((System.Byte)(178)), ((System.Byte)(255)));
			headerStatus.Style.BorderBottom.Width = 0;
			headerStatus.Style.BorderLeft.Width = 0;
			headerStatus.Style.BorderRight.Width = 0;
			headerStatus.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatus.Style.BorderTop.LineColor = System.Drawing.Color.DodgerBlue;
			headerStatus.Style.BorderTop.Width = 1;
			headerStatus.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerStatus.Style.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			// No ForeColor is assigned to this strip, unlike the status strips in Styles 1 to 4,
			// so its text keeps the style's existing colour.
			headerStatus.TabIndex = 26;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// header1
			//
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			header1.BackColor = System.Drawing.Color.Transparent;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(1, 1);
			header1.Name = "header1";
			// 19 pixels high from row 1, so the header ends at row 20.
			header1.Size = new System.Drawing.Size(330, 19);
			// DodgerBlue background, the same named colour as the status strip's top line, with
			// the FadeColor (24, 118, 206) set below.
			header1.Style.BackColor = System.Drawing.Color.DodgerBlue;
			header1.Style.BorderBottom.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
			header1.Style.BorderBottom.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
			// Only BorderBottom gets an explicit Width of 1. The left, right and top sides receive
			// colours but keep the style's existing widths.
			header1.Style.BorderBottom.Width = 1;
			header1.Style.BorderLeft.FadeColor = System.Drawing.Color.LightBlue;
			header1.Style.BorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
			header1.Style.BorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1.Style.BorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(104)), ((System.Byte)(182)));
			header1.Style.BorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1.Style.BorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(170)), ((System.Byte)(232)));
			header1.Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(118)), ((System.Byte)(206)));
			header1.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.TabIndex = 25;
			header1.Text = "Header";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// The panel is created last, after both headers, and the four Border flags are
			// combined on it as in the other layouts.
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			containerPanel1.Controls.Add(headerStatus);
			containerPanel1.Controls.Add(header1);
			// Location (16, 12) is relative to the caller's chosen parent.
			containerPanel1.Location = new System.Drawing.Point(16, 12);
			containerPanel1.Name = "containerPanel1";
			// 332 × 232 gives rows 1 to 231 inside the border. header1 takes rows 1 to 20 and the
			// strip rows 215 to 231.
			containerPanel1.Size = new System.Drawing.Size(332, 232);
			// LightBlue background with a LightSkyBlue FadeColor and BackwardDiagonal fill. This
			// is the only panel among Styles 1 to 5 that is given a FillStyle.
			containerPanel1.Style.BackColor = System.Drawing.Color.LightBlue;
			containerPanel1.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			containerPanel1.Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			containerPanel1.Style.FadeColor = System.Drawing.Color.LightSkyBlue;
			containerPanel1.Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.BackwardDiagonal;
			// The panel's TabIndex is 5. Inside it, header1 is 25 and the strip is 26.
			containerPanel1.TabIndex = 5;
			containerPanel1.Text = "containerPanel1";
			// Anchors are applied here after both children are in the panel and the panel has its
			// final size. This keeps the 1-pixel margins.
			header1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// Here header1's anchor is set before the strip's, the reverse of Styles 1 to 4. Each
			// control's anchor is independent of the others, so this order has no effect.
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));

			// Returns the outer panel with its two headers.
			return containerPanel1;
		}
		#endregion

		#region Style6
		/// <summary>
		/// Creates all components first, then configures the panel, then the children. Unlike the
		/// earlier styles, each Style object is built whole and assigned in one step instead of
		/// changing the existing Style in place.
		/// </summary>
		public static Control CreateControlsHeader6(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// All three components are created up front, so every name is generated before any
			// property is set.
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			//
			// containerPanel1
			//
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// The children are added before their own properties are set. Their anchors are set
			// later, against the already-sized panel.
			containerPanel1.Controls.Add(headerStatus);
			// header1 is the only docked child, so the order in which it is added does not change
			// where docking places it.
			containerPanel1.Controls.Add(header1);
			// Location (12, 12) is relative to whatever parent the caller adds the panel to.
			containerPanel1.Location = new System.Drawing.Point(12, 12);
			containerPanel1.Name = "containerPanel1";
			// In a 340 × 236 panel, the docked header takes the full width of 340, while the
			// strip, inset by 1 on each side, is 338 wide.
			containerPanel1.Size = new System.Drawing.Size(340, 236);
			// A new ContainerPanelStyle replaces the panel's style entirely, so any property not
			// set here takes the style's default, not a value the panel already had.
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			// The background (147, 183, 245) and the lighter FadeColor (183, 208, 248) below are
			// the two colours of the Gradient fill.
			containerPanel1Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(183)), ((System.Byte)(245)));
			containerPanel1Style.BorderColor = System.Drawing.Color.CornflowerBlue;
			containerPanel1Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			containerPanel1Style.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(183)), ((System.Byte)(208)), ((System.Byte)(248)));
			// With Gradient fill, the fill runs between BackColor and FadeColor.
			containerPanel1Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Gradient;
			// The panel gets its style only after every field of the new object is filled in, so
			// this code never hands it a partly built style.
			containerPanel1.Style = containerPanel1Style;
			containerPanel1.TabIndex = 6;
			containerPanel1.Text = "containerPanel1";
			//
			// headerStatus
			//
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// The anchor on the line above is applied while the strip already sits in the sized
			// panel. The bounds that follow are then kept relative to the bottom, left and right
			// edges.
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 219 + 16 = 235, inside the 236-high panel.
			headerStatus.Location = new System.Drawing.Point(1, 219);
			headerStatus.Name = "headerStatus";
			// 338 = 340 − 2, one pixel in from each side of the panel.
			headerStatus.Size = new System.Drawing.Size(338, 16);
			// A new HeaderStyle replaces the header's style in one assignment below, so anything
			// not set on it comes from HeaderStyle's own defaults.
			HeaderStyle headerStatusStyle = new HeaderStyle();
			// The strip's background triple equals the panel's BackColor, so it matches the first
			// colour of the panel's gradient.
			headerStatusStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(183)), ((System.Byte)(245)));
			// Each border side gets its own HeaderBorderStyle instance, so no two sides or headers
			// share one object.
			HeaderBorderStyle headerStatusStyleBorderBottom = new HeaderBorderStyle();
			// The bottom side is given only a width of 0, with no colours.
			headerStatusStyleBorderBottom.Width = 0;
			headerStatusStyle.BorderBottom = headerStatusStyleBorderBottom;
			HeaderBorderStyle headerStatusStyleBorderLeft = new HeaderBorderStyle();
			headerStatusStyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.Width = 0;
			headerStatusStyle.BorderLeft = headerStatusStyleBorderLeft;
			HeaderBorderStyle headerStatusStyleBorderRight = new HeaderBorderStyle();
			headerStatusStyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.Width = 0;
			headerStatusStyle.BorderRight = headerStatusStyleBorderRight;
			// BorderTop gets a CornflowerBlue line colour but no Width, so its width is whatever a
			// new HeaderBorderStyle starts with.
			HeaderBorderStyle headerStatusStyleBorderTop = new HeaderBorderStyle();
			headerStatusStyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderTop.LineColor = System.Drawing.Color.CornflowerBlue;
			headerStatusStyle.BorderTop = headerStatusStyleBorderTop;
			headerStatusStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(193)), ((System.Byte)(229)));
			headerStatusStyle.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatusStyle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(46)), ((System.Byte)(75)), ((System.Byte)(160)));
			// The strip receives its style only after all four border objects are attached to it.
			headerStatus.Style = headerStatusStyle;
			// TabIndex 27 for the strip, against 25 for header1, keeps header1 first within the
			// panel.
			headerStatus.TabIndex = 27;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// header1
			//
			header1.BackColor = System.Drawing.Color.Transparent;
			// Dock = Top overrides the location and width. The header takes the full inner top of
			// the panel, which is why it sits at (0, 0) with the panel's full width of 340 rather
			// than a 1-pixel inset.
			header1.Dock = System.Windows.Forms.DockStyle.Top;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(0, 0);
			header1.Name = "header1";
			// Dock = Top fixes the position and width, but the height of 20 given here is kept and
			// sets how tall the docked header is.
			header1.Size = new System.Drawing.Size(340, 20);
			// header1Style sets only the border objects and the font. Background, fade, fill and
			// text colours all come from a new HeaderStyle's defaults.
			HeaderStyle header1Style = new HeaderStyle();
			HeaderBorderStyle header1StyleBorderBottom = new HeaderBorderStyle();
			// Every border side is width 0, so this header has no border lines. Only the right and
			// top sides are given colours as well.
			header1StyleBorderBottom.Width = 0;
			header1Style.BorderBottom = header1StyleBorderBottom;
			HeaderBorderStyle header1StyleBorderLeft = new HeaderBorderStyle();
			header1StyleBorderLeft.Width = 0;
			header1Style.BorderLeft = header1StyleBorderLeft;
			HeaderBorderStyle header1StyleBorderRight = new HeaderBorderStyle();
			header1StyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1StyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1StyleBorderRight.Width = 0;
			header1Style.BorderRight = header1StyleBorderRight;
			HeaderBorderStyle header1StyleBorderTop = new HeaderBorderStyle();
			header1StyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1StyleBorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1StyleBorderTop.Width = 0;
			header1Style.BorderTop = header1StyleBorderTop;
			header1Style.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			// Like the strip, header1 receives its style in one assignment after the style is
			// complete.
			header1.Style = header1Style;
			// No Anchor is set on header1. Dock and Anchor are mutually exclusive in Windows
			// Forms, and docking alone keeps the header across the top as the panel resizes.
			header1.TabIndex = 25;
			header1.Text = "Header";
			header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The panel is returned with both children, which were added near the start of the
			// method.
			return containerPanel1;
		}
		#endregion

		#region Style7
		/// <summary>
		/// Builds a white and grey panel with a small header above a red big header and a grey
		/// status strip.
		/// </summary>
		public static Control CreateControlsHeader7(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// As in Style6, the panel and its three headers are created before any property is
			// set.
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			Header headerSmall = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerSmall", designerHost, referenceService)) as Header;
			Header headerBig = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService)) as Header;
			//
			// containerPanel1
			//
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// The status strip is added first. None of the three children overlap, so the order
			// sets only their Controls indexes.
			containerPanel1.Controls.Add(headerStatus);
			// headerSmall is added before headerBig, so it is higher in z-order. Either one would
			// draw on top only if the two were moved to overlap.
			containerPanel1.Controls.Add(headerSmall);
			containerPanel1.Controls.Add(headerBig);
			// (12, 16) is relative to the caller's parent control.
			containerPanel1.Location = new System.Drawing.Point(12, 16);
			containerPanel1.Name = "containerPanel1";
			// 356 × 256 gives an inside area of x 1 to 355 and rows 1 to 255.
			containerPanel1.Size = new System.Drawing.Size(356, 256);
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			containerPanel1Style.BackColor = System.Drawing.Color.White;
			containerPanel1Style.BorderColor = System.Drawing.Color.Silver;
			containerPanel1Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			containerPanel1Style.FadeColor = System.Drawing.Color.Gainsboro;
			// BackwardDiagonal fill between the White background and the Gainsboro FadeColor, the
			// same fill kind as the panel in Style5.
			containerPanel1Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.BackwardDiagonal;
			containerPanel1.Style = containerPanel1Style;
			containerPanel1.TabIndex = 0;
			containerPanel1.Text = "containerPanel1";
			//
			// headerStatus
			//
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 239 + 16 = 255, inside the 256-high panel.
			headerStatus.Location = new System.Drawing.Point(1, 239);
			headerStatus.Name = "headerStatus";
			// 354 = 356 − 2 keeps the strip inside the 1-pixel frame on both sides.
			headerStatus.Size = new System.Drawing.Size(354, 16);
			HeaderStyle headerStatusStyle = new HeaderStyle();
			// Silver background, the same named colour as the panel's BorderColor.
			headerStatusStyle.BackColor = System.Drawing.Color.Silver;
			HeaderBorderStyle headerStatusStyleBorderBottom = new HeaderBorderStyle();
			headerStatusStyleBorderBottom.Width = 0;
			headerStatusStyle.BorderBottom = headerStatusStyleBorderBottom;
			HeaderBorderStyle headerStatusStyleBorderLeft = new HeaderBorderStyle();
			headerStatusStyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.Width = 0;
			headerStatusStyle.BorderLeft = headerStatusStyleBorderLeft;
			HeaderBorderStyle headerStatusStyleBorderRight = new HeaderBorderStyle();
			headerStatusStyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.Width = 0;
			headerStatusStyle.BorderRight = headerStatusStyleBorderRight;
			HeaderBorderStyle headerStatusStyleBorderTop = new HeaderBorderStyle();
			headerStatusStyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			// BorderTop is given a DarkGray line colour but no Width, so it keeps a new
			// HeaderBorderStyle's starting width.
			headerStatusStyleBorderTop.LineColor = System.Drawing.Color.DarkGray;
			headerStatusStyle.BorderTop = headerStatusStyleBorderTop;
			headerStatusStyle.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			// No ForeColor is set for this strip, so its text uses the new HeaderStyle's default.
			headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatus.Style = headerStatusStyle;
			// TabIndex 27, against 11 and 10 for the headers, puts the strip last within the
			// panel.
			headerStatus.TabIndex = 27;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// headerSmall
			//
			headerSmall.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerSmall.BackColor = System.Drawing.Color.Transparent;
			headerSmall.Image = null;
			headerSmall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The small header covers rows 1 to 20, and the big header starts at row 20 directly
			// below it.
			headerSmall.Location = new System.Drawing.Point(1, 1);
			headerSmall.Name = "headerSmall";
			// 19 high from row 1, so the small header ends at row 20.
			headerSmall.Size = new System.Drawing.Size(354, 19);
			HeaderStyle headerSmallStyle = new HeaderStyle();
			// The White background matches the panel's BackColor, with a DarkGray FadeColor set
			// below. No FillStyle is assigned, so the new style's default fill applies.
			headerSmallStyle.BackColor = System.Drawing.Color.White;
			HeaderBorderStyle headerSmallStyleBorderBottom = new HeaderBorderStyle();
			headerSmallStyleBorderBottom.Width = 0;
			headerSmallStyle.BorderBottom = headerSmallStyleBorderBottom;
			HeaderBorderStyle headerSmallStyleBorderLeft = new HeaderBorderStyle();
			headerSmallStyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerSmallStyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerSmallStyleBorderLeft.Width = 0;
			headerSmallStyle.BorderLeft = headerSmallStyleBorderLeft;
			HeaderBorderStyle headerSmallStyleBorderRight = new HeaderBorderStyle();
			headerSmallStyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerSmallStyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerSmallStyleBorderRight.Width = 0;
			headerSmallStyle.BorderRight = headerSmallStyleBorderRight;
			HeaderBorderStyle headerSmallStyleBorderTop = new HeaderBorderStyle();
			headerSmallStyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerSmallStyleBorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerSmallStyleBorderTop.Width = 0;
			headerSmallStyle.BorderTop = headerSmallStyleBorderTop;
			headerSmallStyle.FadeColor = System.Drawing.Color.DarkGray;
			headerSmallStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerSmallStyle.ForeColor = System.Drawing.Color.DimGray;
			headerSmall.Style = headerSmallStyle;
			headerSmall.TabIndex = 11;
			headerSmall.Text = "Small Header";
			// MiddleCenter centres the caption. Both headers in this layout use it, while the
			// status strip keeps MiddleLeft.
			headerSmall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// headerBig
			//
			headerBig.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerBig.BackColor = System.Drawing.Color.Transparent;
			headerBig.Image = null;
			headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Unlike its siblings, this header starts at x = 0, and its width of 355 ends at 355.
			// It overlaps the left border column of the 356-wide panel.
			headerBig.Location = new System.Drawing.Point(0, 20);
			headerBig.Name = "headerBig";
			// 32 high from row 20, so the big header ends at row 52. Rows 52 to 239 hold no child.
			headerBig.Size = new System.Drawing.Size(355, 32);
			HeaderStyle headerBigStyle = new HeaderStyle();
			// Background (192, 0, 0) goes with the FadeColor (255, 0, 0) below. FillStyle is not
			// assigned in this style.
			headerBigStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			HeaderBorderStyle headerBigStyleBorderBottom = new HeaderBorderStyle();
			headerBigStyleBorderBottom.Width = 0;
			headerBigStyle.BorderBottom = headerBigStyleBorderBottom;
			HeaderBorderStyle headerBigStyleBorderLeft = new HeaderBorderStyle();
			headerBigStyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderLeft.Width = 0;
			headerBigStyle.BorderLeft = headerBigStyleBorderLeft;
			HeaderBorderStyle headerBigStyleBorderRight = new HeaderBorderStyle();
			headerBigStyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBigStyleBorderRight.Width = 0;
			headerBigStyle.BorderRight = headerBigStyleBorderRight;
			HeaderBorderStyle headerBigStyleBorderTop = new HeaderBorderStyle();
			headerBigStyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBigStyleBorderTop.Width = 0;
			headerBigStyle.BorderTop = headerBigStyleBorderTop;
			headerBigStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			// The font family, size and weight are the same as the big header's in Style2.
			headerBigStyle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.Style = headerBigStyle;
			// TabIndex 10 puts the big header before the small header (11), although the small
			// header sits above it.
			headerBig.TabIndex = 10;
			headerBig.Text = "Big Header";
			headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// Returns the panel with all three headers.
			return containerPanel1;
		}
		#endregion

		#region Style8
		/// <summary>
		/// Builds an orange layout with a docked top header and an inner bordered ContainerPanel
		/// that fills the middle, plus a bottom status strip. The outer panel's style sets only a
		/// transparent background.
		/// </summary>
		public static Control CreateControlsHeader8(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// The outer panel, status strip, inner panel and big header are all created before any
			// property is set.
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			// The inner panel is created before headerBig but added to Controls after it.
			ContainerPanel containerPanel2 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel2", designerHost, referenceService)) as ContainerPanel;
			Header headerBig = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerBig", designerHost, referenceService)) as Header;
			//
			// containerPanel1
			//
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// headerStatus goes in first, then headerBig, then the inner panel. The docked header
			// ends at row 28 and the inner panel starts at 36, so they do not overlap.
			containerPanel1.Controls.Add(headerStatus);
			containerPanel1.Controls.Add(headerBig);
			// containerPanel2 is the only nested panel in this class. It is created by the same
			// host, so it is serialized as its own component.
			containerPanel1.Controls.Add(containerPanel2);
			// (20, 12) is relative to the caller's parent.
			containerPanel1.Location = new System.Drawing.Point(20, 12);
			containerPanel1.Name = "containerPanel1";
			// 308 × 248 is the same size as the panel built by Style1.
			containerPanel1.Size = new System.Drawing.Size(308, 248);
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			// Transparent is the only property set on this style, so border colour and border
			// style come from a new ContainerPanelStyle's defaults even though all four Border
			// flags are on.
			containerPanel1Style.BackColor = System.Drawing.Color.Transparent;
			containerPanel1.Style = containerPanel1Style;
			// TabIndex 0. No Text is assigned to this panel in this method.
			containerPanel1.TabIndex = 0;
			//
			// headerStatus
			//
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 231 + 16 = 247, the last row inside the 248-high outer panel.
			headerStatus.Location = new System.Drawing.Point(1, 231);
			headerStatus.Name = "headerStatus";
			// 306 = 308 − 2, one pixel in from each side.
			headerStatus.Size = new System.Drawing.Size(306, 16);
			HeaderStyle headerStatusStyle = new HeaderStyle();
			// DarkOrange is the same background the big header uses.
			headerStatusStyle.BackColor = System.Drawing.Color.DarkOrange;
			HeaderBorderStyle headerStatusStyleBorderBottom = new HeaderBorderStyle();
			headerStatusStyleBorderBottom.Width = 0;
			headerStatusStyle.BorderBottom = headerStatusStyleBorderBottom;
			HeaderBorderStyle headerStatusStyleBorderLeft = new HeaderBorderStyle();
			headerStatusStyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.Width = 0;
			headerStatusStyle.BorderLeft = headerStatusStyleBorderLeft;
			HeaderBorderStyle headerStatusStyleBorderRight = new HeaderBorderStyle();
			headerStatusStyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.Width = 0;
			headerStatusStyle.BorderRight = headerStatusStyleBorderRight;
			HeaderBorderStyle headerStatusStyleBorderTop = new HeaderBorderStyle();
			headerStatusStyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderTop.LineColor = System.Drawing.Color.CornflowerBlue;
			// All four border widths are 0 on this strip, so it has no separator line above it.
			headerStatusStyleBorderTop.Width = 0;
			headerStatusStyle.BorderTop = headerStatusStyleBorderTop;
			headerStatusStyle.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatus.Style = headerStatusStyle;
			// TabIndex 27 comes after the inner panel (1) and the big header (2).
			headerStatus.TabIndex = 27;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// headerBig
			//
			headerBig.BackColor = System.Drawing.Color.Transparent;
			// The docked header covers rows 0 to 28 at the full 308-pixel width, so the inner
			// panel starts below it at 36.
			headerBig.Dock = System.Windows.Forms.DockStyle.Top;
			headerBig.Image = null;
			headerBig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			headerBig.Location = new System.Drawing.Point(0, 0);
			headerBig.Name = "headerBig";
			// Width 308 equals the outer panel's width. With Dock = Top, the height of 28 is what
			// this Size contributes.
			headerBig.Size = new System.Drawing.Size(308, 28);
			HeaderStyle headerBigStyle = new HeaderStyle();
			headerBigStyle.BackColor = System.Drawing.Color.DarkOrange;
			HeaderBorderStyle headerBigStyleBorderBottom = new HeaderBorderStyle();
			headerBigStyleBorderBottom.Width = 0;
			headerBigStyle.BorderBottom = headerBigStyleBorderBottom;
			HeaderBorderStyle headerBigStyleBorderLeft = new HeaderBorderStyle();
			headerBigStyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderLeft.Width = 0;
			headerBigStyle.BorderLeft = headerBigStyleBorderLeft;
			HeaderBorderStyle headerBigStyleBorderRight = new HeaderBorderStyle();
			headerBigStyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBigStyleBorderRight.Width = 0;
			headerBigStyle.BorderRight = headerBigStyleBorderRight;
			HeaderBorderStyle headerBigStyleBorderTop = new HeaderBorderStyle();
			headerBigStyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerBigStyleBorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerBigStyleBorderTop.Width = 0;
			headerBigStyle.BorderTop = headerBigStyleBorderTop;
			headerBigStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(204)), ((System.Byte)(0)));
			// A Gradient fill runs from DarkOrange to the yellow FadeColor across the header.
			headerBigStyle.FillStyle = ObriRex.EntrySet.Controls.FillStyle.Gradient;
			headerBigStyle.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerBig.Style = headerBigStyle;
			// TabIndex 2 follows the inner panel's 1 within the outer panel.
			headerBig.TabIndex = 2;
			headerBig.Text = "Big Header";
			headerBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// containerPanel2
			//
			containerPanel2.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			// The inner panel gets the same four Border flags as the outer one. With its anchor on
			// all four sides (set above), it grows and shrinks in both directions with the outer
			// panel.
			containerPanel2.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			// Rows 36 to 224 (36 + 188) leave a gap of 7 rows before the status strip at 231.
			containerPanel2.Location = new System.Drawing.Point(0, 36);
			containerPanel2.Name = "containerPanel2";
			// 308 × 188 makes the inner panel as wide as the outer one, starting at x = 0 rather
			// than the 1-pixel inset the status strip uses.
			containerPanel2.Size = new System.Drawing.Size(308, 188);
			ContainerPanelStyle containerPanel2Style = new ContainerPanelStyle();
			// Only an Orange BorderColor and a Single BorderStyle are set for the inner panel,
			// with no background colour.
			containerPanel2Style.BorderColor = System.Drawing.Color.Orange;
			containerPanel2Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			containerPanel2.Style = containerPanel2Style;
			// TabIndex 1 places the inner panel before headerBig (2) and the strip (27) within the
			// outer panel.
			containerPanel2.TabIndex = 1;

			// The outer panel is returned, and the inner panel is reached through its Controls
			// collection.
			return containerPanel1;
		}
		#endregion

		#region Style9
		/// <summary>
		/// Builds a blue-framed panel with one tall header and a status strip. The header's wide
		/// left border works as a coloured block on its left side.
		/// </summary>
		public static Control CreateControlsHeader9(IDesignerHost designerHost, IReferenceService referenceService)
		{
			//
			// containerPanel1
			//
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			// The panel and two headers are created before any property is set.
			Header headerStatus = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerStatus", designerHost, referenceService)) as Header;
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			//
			// containerPanel1
			//
			containerPanel1.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom|ObriRex.EntrySet.Controls.ContainerPanelBorder.Left|ObriRex.EntrySet.Controls.ContainerPanelBorder.Right|ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
			containerPanel1.Controls.Add(headerStatus);
			containerPanel1.Controls.Add(header1);
			// (24, 24) is relative to the caller's parent.
			containerPanel1.Location = new System.Drawing.Point(24, 24);
			containerPanel1.Name = "containerPanel1";
			// 340 × 244 gives an inside area of x 1 to 339 and rows 1 to 243.
			containerPanel1.Size = new System.Drawing.Size(340, 244);
			// Only the frame colour and style are set, so the panel's background comes from a new
			// ContainerPanelStyle's defaults.
			ContainerPanelStyle containerPanel1Style = new ContainerPanelStyle();
			containerPanel1Style.BorderColor = System.Drawing.Color.RoyalBlue;
			containerPanel1Style.BorderStyle = ObriRex.EntrySet.Controls.BorderStyle.Single;
			containerPanel1.Style = containerPanel1Style;
			containerPanel1.TabIndex = 0;
			containerPanel1.Text = "containerPanel1";
			//
			// headerStatus
			//
			headerStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			headerStatus.BackColor = System.Drawing.Color.Transparent;
			headerStatus.Image = null;
			headerStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 227 + 16 = 243, inside the 244-high panel.
			headerStatus.Location = new System.Drawing.Point(1, 227);
			headerStatus.Name = "headerStatus";
			// 338 = 340 − 2, one pixel in from each side.
			headerStatus.Size = new System.Drawing.Size(338, 16);
			HeaderStyle headerStatusStyle = new HeaderStyle();
			// CornflowerBlue background. All four border widths are 0, so the strip has no line
			// above it.
			headerStatusStyle.BackColor = System.Drawing.Color.CornflowerBlue;
			HeaderBorderStyle headerStatusStyleBorderBottom = new HeaderBorderStyle();
			headerStatusStyleBorderBottom.Width = 0;
			headerStatusStyle.BorderBottom = headerStatusStyleBorderBottom;
			HeaderBorderStyle headerStatusStyleBorderLeft = new HeaderBorderStyle();
			headerStatusStyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderLeft.Width = 0;
			headerStatusStyle.BorderLeft = headerStatusStyleBorderLeft;
			HeaderBorderStyle headerStatusStyleBorderRight = new HeaderBorderStyle();
			headerStatusStyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			headerStatusStyleBorderRight.Width = 0;
			headerStatusStyle.BorderRight = headerStatusStyleBorderRight;
			HeaderBorderStyle headerStatusStyleBorderTop = new HeaderBorderStyle();
			headerStatusStyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerStatusStyleBorderTop.LineColor = System.Drawing.Color.CornflowerBlue;
			headerStatusStyleBorderTop.Width = 0;
			headerStatusStyle.BorderTop = headerStatusStyleBorderTop;
			headerStatusStyle.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			headerStatusStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
			headerStatus.Style = headerStatusStyle;
			// TabIndex 27 for the strip against 1 for header1 keeps header1 first within the
			// panel.
			headerStatus.TabIndex = 27;
			headerStatus.Text = "Status Bar";
			headerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// header1
			//
			header1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			header1.BackColor = System.Drawing.Color.Transparent;
			header1.Image = null;
			header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header1.Location = new System.Drawing.Point(1, 1);
			header1.Name = "header1";
			// 338 × 30 from row 1, so the header ends at row 31. Rows 31 to 227 hold no child.
			header1.Size = new System.Drawing.Size(338, 30);
			// header1Style sets no BackColor, FadeColor or ForeColor, so those come from
			// HeaderStyle's defaults. Only the borders, fill and font are set.
			HeaderStyle header1Style = new HeaderStyle();
			HeaderBorderStyle header1StyleBorderBottom = new HeaderBorderStyle();
			header1StyleBorderBottom.Width = 0;
			header1Style.BorderBottom = header1StyleBorderBottom;
			HeaderBorderStyle header1StyleBorderLeft = new HeaderBorderStyle();
			header1StyleBorderLeft.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			// LineColor and FadeColor are the same triple, so the wide left block gets one colour
			// for both.
			header1StyleBorderLeft.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			// A width of 30 equals the header height of 30, so the left border is a square block.
			// The other three sides have width 0.
			header1StyleBorderLeft.Width = 30;
			header1Style.BorderLeft = header1StyleBorderLeft;
			HeaderBorderStyle header1StyleBorderRight = new HeaderBorderStyle();
			header1StyleBorderRight.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1StyleBorderRight.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1StyleBorderRight.Width = 0;
			header1Style.BorderRight = header1StyleBorderRight;
			HeaderBorderStyle header1StyleBorderTop = new HeaderBorderStyle();
			header1StyleBorderTop.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			header1StyleBorderTop.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			header1StyleBorderTop.Width = 0;
			header1Style.BorderTop = header1StyleBorderTop;
			header1Style.FillStyle = ObriRex.EntrySet.Controls.FillStyle.None;
			header1Style.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.Style = header1Style;
			header1.TabIndex = 1;
			header1.Text = "Big Header";
			// BottomLeft keeps the text on the bottom of the 30-high header, not centred in it.
			header1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			// Returns the panel with the strip and the header.
			return containerPanel1;
		}
		#endregion
	}
}
