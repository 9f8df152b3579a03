using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using FormTemplates = System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// These two attributes keep this helper class out of the designer toolbox and hide it from the
	/// design surface's component view; the class only holds static factory methods and is never
	/// placed on a form itself.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class FormTemplateFactorySplash
	{
		/// <summary>
		/// Builds a layout with a 100 by 100 square header in the top-left corner, a full-width
		/// header strip below it, and four text labels. Every component is created through
		/// designerHost.CreateComponent, so it is added to the design container under its generated
		/// name rather than being a bare object. Only the panel is returned; the other components
		/// are reached through its Controls collection and through the designer host's container.
		/// </summary>
		public static Control CreateControlsSplash1(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// containerPanel1
			//
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			// 
			// header2
			//
			Header header2 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header2", designerHost, referenceService));
			// 
			// header1
			//
			Header header1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
			// 
			// labelApplication
			// 
			Label labelApplication = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelApplication", designerHost, referenceService));
			// 
			// labelCompany
			// 
			Label labelCompany = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService));
			// 
			// labelVersion
			// 
			Label labelVersion = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelVersion", designerHost, referenceService));
			// 
			// labelCopyright
			//
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));

			//
			// containerPanel
			//
			containerPanel1.Border										= ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Top) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
			// Children are added before any of their properties are set. Controls added earlier
			// sit higher in the z-order, so where bounds overlap the earlier one is drawn on top.
			// For example, labelCompany (y 24 to 44) and labelApplication (y 40 to 80) share four
			// rows of pixels, and labelCompany wins because it is added first.
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(labelVersion);
			containerPanel1.Controls.Add(labelCompany);												
			containerPanel1.Controls.Add(header2);
			containerPanel1.Controls.Add(header1);
			containerPanel1.Controls.Add(labelApplication);
			// The panel gets its final 400 by 300 size here, before any child's bounds or Anchor
			// are set, so each child's anchored margins are taken against this size.
			containerPanel1.Location									= new System.Drawing.Point(28, 20);
			containerPanel1.Name										= "containerPanel1";
			containerPanel1.Size										= new System.Drawing.Size(400, 300);
			containerPanel1.Style.BackColor								= System.Drawing.Color.White;
			containerPanel1.Style.BorderColor							= System.Drawing.Color.DarkMagenta;
			containerPanel1.Style.BorderStyle							= ObriRex.EntrySet.BorderStyle.Solid;
			// The panel takes tab index 0 and the children number from 1 upward, so tabbing inside
			// the generated form starts at the panel.
			containerPanel1.TabIndex									= 0;
			
			//
			// header2
			//
			header2.BackColor											= System.Drawing.Color.Transparent;
			// Image is cleared and ImageAlign fixed explicitly, so the header's look does not
			// depend on whatever the Header type uses by default.
			header2.Image												= null;
			header2.ImageAlign											= System.Drawing.ContentAlignment.MiddleLeft;
			// Placed directly below header1: header1 starts at y 1 and is 100 high, so it ends at
			// y 100 and this strip begins at y 101. At x 1 with width 398, the strip spans x 1 to
			// 398 and leaves the outermost pixel column on each side of the 400-wide panel
			// uncovered.
			header2.Location											= new System.Drawing.Point(1, 101);
			header2.Name												= "header2";
			header2.Size												= new System.Drawing.Size(398, 48);
			header2.Style.BackColor										= System.Drawing.Color.DarkMagenta;
			header2.Style.BorderBottom.LineColor						= System.Drawing.Color.Plum;
			// A 5-pixel Plum bottom border under a DarkMagenta gradient strip. Together with the
			// DarkMagenta panel border, this gives the template its colour scheme.
			header2.Style.BorderBottom.Width							= 5;
			header2.Style.FadeColor										= System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(121)), ((System.Byte)(201)));
			header2.Style.FillStyle										= ObriRex.EntrySet.FillStyle.Gradient;
			// The same bold 12.75-point font as header1 (set further down), so both headers render
			// text alike if text is later typed in; neither header is given text here.
			header2.Style.Font											= new System.Drawing.Font("Verdana", 12.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header2.TabIndex											= 2;
			header2.TextAlign											= System.Drawing.ContentAlignment.MiddleLeft;
			// Top, Left and Right anchors make the strip widen with the panel while keeping its y
			// position. If the panel grows by 50 pixels, the width becomes 448.
			header2.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));
			
			//
			// header1
			//
			header1.BackColor											= System.Drawing.Color.Transparent;
			header1.Image												= null;
			header1.ImageAlign											= System.Drawing.ContentAlignment.MiddleLeft;
			// A 100 by 100 solid Plum square at (1, 1). It covers x 1 to 100, which is why the
			// company and application labels start at x 108 and x 124.
			header1.Location											= new System.Drawing.Point(1, 1);
			header1.Name												= "header1";
			header1.Size												= new System.Drawing.Size(100, 100);
			header1.Style.BackColor										= System.Drawing.Color.Plum;
			// Width 0 turns off the bottom border that header2 draws with width 5. header1 gets no
			// Anchor assignment, so it keeps whatever anchoring the Header type starts with.
			header1.Style.BorderBottom.Width							= 0;
			header1.Style.FillStyle										= ObriRex.EntrySet.FillStyle.Solid;
			header1.Style.Font											= new System.Drawing.Font("Verdana", 12.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			header1.TabIndex											= 1;
			header1.TextAlign											= System.Drawing.ContentAlignment.MiddleLeft;
			
			//
			// labelCopyright
			//
			labelCopyright.BackColor									= System.Drawing.Color.Transparent;
			labelCopyright.ForeColor									= System.Drawing.Color.Black;
			labelCopyright.Location										= new System.Drawing.Point(12, 272);
			labelCopyright.Name											= "labelCopyright";
			labelCopyright.Size											= new System.Drawing.Size(380, 16);
			labelCopyright.Style.Font									= new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.TabIndex										= 6;
			// Labels are taken out of the tab order, so keyboard focus only stops on the panel and
			// headers. The TabIndex values still keep a consistent numbering.
			labelCopyright.TabStop										= false;
			labelCopyright.Text											= "Copyright © 2006 My Company. All rights reserved";
			// Anchoring to Bottom, Left and Right pins the line to the bottom edge and stretches
			// it sideways. When the panel grows taller by 40, the label moves from y 272 to y 312.
			labelCopyright.Anchor = ((AnchorStyles)(AnchorStyles.Bottom| AnchorStyles.Left| AnchorStyles.Right));
			
			//
			// labelVersion
			//
			labelVersion.BackColor										= System.Drawing.Color.Transparent;
			labelVersion.ForeColor										= System.Drawing.Color.Black;
			// Right-aligned block from x 284 to 396 (284 + 112), just under header2, which ends at
			// y 148. The label starts at y 152.
			labelVersion.Location										= new System.Drawing.Point(284, 152);
			labelVersion.Name											= "labelVersion";
			labelVersion.Size											= new System.Drawing.Size(112, 24);
			labelVersion.Style.Font										= new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelVersion.TabIndex										= 5;
			labelVersion.TabStop										= false;
			labelVersion.Text											= "Version 1.0";
			labelVersion.TextAlign										= System.Drawing.ContentAlignment.MiddleRight;
			// Top and Right anchors keep the version text the same distance from the right edge. A
			// panel widened by 100 moves the label to x 384 without resizing it.
			labelVersion.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Right));

			//
			// labelCompany
			//
			labelCompany.BackColor										= System.Drawing.Color.Transparent;
			labelCompany.ForeColor										= System.Drawing.Color.Black;
			// Starts at x 108, past header1's right edge at x 100. Its width of 284 ends it at x
			// 392, the same right margin as labelApplication (124 + 268 = 392).
			labelCompany.Location										= new System.Drawing.Point(108, 24);
			labelCompany.Name											= "labelCompany";
			labelCompany.Size											= new System.Drawing.Size(284, 20);
			labelCompany.Style.Font										= new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelCompany.TabIndex										= 3;
			labelCompany.TabStop										= false;
			labelCompany.Text											= "My Company";
			labelCompany.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));

			//
			// labelApplication
			//
			labelApplication.BackColor									= System.Drawing.Color.Transparent;
			labelApplication.ForeColor									= System.Drawing.Color.Black;
			// The largest text (24-point bold) sits at y 40 and is 40 high, below and slightly
			// overlapping the company line at y 24.
			labelApplication.Location									= new System.Drawing.Point(124, 40);
			labelApplication.Name										= "labelApplication";
			labelApplication.Size										= new System.Drawing.Size(268, 40);
			labelApplication.Style.Font									= new System.Drawing.Font("Arial", 24F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelApplication.TabIndex									= 4;
			labelApplication.TabStop									= false;
			labelApplication.Text										= "My Application";
			labelApplication.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));
			
			// The returned panel already contains all six children; the caller only has to place
			// the panel itself.
			return containerPanel1;
		}

		public static Control CreateControlsSplash2(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// containerPanel1
			//
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			// 
			// headerApplication
			//
			Header headerApplication = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerApplication", designerHost, referenceService));
			// 
			// headerVersion
			//
			Header headerVersion = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerVersion", designerHost, referenceService));
			// 
			// labelCompany
			// 
			Label labelCompany = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService));
			// 
			// labelCopyright
			//
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));

			//
			// containerPanel1
			//
			containerPanel1.Border										= ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Top) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
			// Add order sets the z-order: labelCompany is added first and is topmost. None of
			// these four children overlap one another in the coordinates set below.
			containerPanel1.Controls.Add(labelCompany);
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(headerVersion);
			containerPanel1.Controls.Add(headerApplication);
			// The panel sits at (20, 20), slightly different from the (28, 20) used by
			// CreateControlsSplash1. This only affects where it lands on the form, not the layout
			// inside it.
			containerPanel1.Location 									= new System.Drawing.Point(20, 20);
			containerPanel1.Name										= "containerPanel1";
			containerPanel1.Size										= new System.Drawing.Size(400, 300);
			containerPanel1.Style.BackColor								= System.Drawing.Color.White;
			// A dark red border (192, 0, 0), the same value used below as the headers' FadeColor,
			// so the outline and the header gradients end in the same colour.
			containerPanel1.Style.BorderColor							= System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			containerPanel1.Style.BorderStyle							= ObriRex.EntrySet.BorderStyle.Solid;
			containerPanel1.TabIndex									= 0;
			
			//
			// headerApplication
			//
			headerApplication.BackColor									= System.Drawing.Color.Transparent;
			headerApplication.Image										= null;
			headerApplication.ImageAlign								= System.Drawing.ContentAlignment.MiddleLeft;
			// The left part of the band: x 1 to 299 (1 + 299 - 1), y 44 to 107. Its right edge at
			// x 300 is exactly where headerVersion begins.
			headerApplication.Location									= new System.Drawing.Point(1, 44);
			headerApplication.Name										= "headerApplication";
			headerApplication.Size										= new System.Drawing.Size(299, 64);
			headerApplication.Style.BackColor							= System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			headerApplication.Style.BorderBottom.LineColor				= System.Drawing.Color.Silver;
			// Bottom and top borders of width 3 in Silver frame the band. The light-blue FadeColor
			// on the top border is the same triple used on headerVersion's top and left borders.
			headerApplication.Style.BorderBottom.Width					= 3;
			headerApplication.Style.BorderTop.FadeColor					= System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerApplication.Style.BorderTop.LineColor					= System.Drawing.Color.Silver;
			headerApplication.Style.BorderTop.Width						= 3;
			headerApplication.Style.FadeColor							= System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			// A gradient fill between the red BackColor and the darker FadeColor. headerVersion
			// uses GradientVertical instead, so the two halves of the band use different fill
			// directions.
			headerApplication.Style.FillStyle							= ObriRex.EntrySet.FillStyle.Gradient;
			headerApplication.Style.Font								= new System.Drawing.Font("Verdana", 18F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerApplication.TabIndex									= 1;
			headerApplication.Text										= "My Application";
			headerApplication.TextAlign									= System.Drawing.ContentAlignment.MiddleLeft;
			// Top, Left and Right anchors stretch this header with the panel, while headerVersion
			// is anchored Top and Right only. Widening the panel by 100 gives this header width
			// 399 (right edge x 400) and moves headerVersion to x 400, so the two stay flush.
			headerApplication.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));

			//
			// headerVersion
			//
			headerVersion.BackColor										= System.Drawing.Color.Transparent;
			headerVersion.Image											= null;
			headerVersion.ImageAlign									= System.Drawing.ContentAlignment.MiddleLeft;
			// Begins at x 300, where headerApplication ends. Its width of 99 ends it at x 398,
			// leaving the last pixel column of the 400-wide panel uncovered, as with the left
			// header at x 1.
			headerVersion.Location										= new System.Drawing.Point(300, 44);
			headerVersion.Name											= "headerVersion";
			headerVersion.Size											= new System.Drawing.Size(99, 64);
			headerVersion.Style.BackColor								= System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			headerVersion.Style.BorderBottom.LineColor					= System.Drawing.Color.Silver;
			headerVersion.Style.BorderBottom.Width						= 3;
			headerVersion.Style.BorderLeft.FadeColor					= System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerVersion.Style.BorderLeft.LineColor					= System.Drawing.Color.Silver;
			// Only this header has a left border, which draws the 3-pixel Silver divider between
			// the two halves of the band. Both headers have top and bottom borders.
			headerVersion.Style.BorderLeft.Width						= 3;
			headerVersion.Style.BorderTop.FadeColor						= System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
			headerVersion.Style.BorderTop.LineColor						= System.Drawing.Color.Silver;
			headerVersion.Style.BorderTop.Width							= 3;
			headerVersion.Style.FadeColor								= System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			headerVersion.Style.FillStyle								= ObriRex.EntrySet.FillStyle.GradientVertical;
			// A 27.75-point bold font fills the 64-pixel-high box, and MiddleCenter places the
			// short version text in the middle of the 99-pixel square-like block.
			headerVersion.Style.Font									= new System.Drawing.Font("Verdana", 27.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerVersion.TabIndex										= 2;
			headerVersion.Text											= "1.0";
			headerVersion.TextAlign										= System.Drawing.ContentAlignment.MiddleCenter;
			// Top and Right anchoring only, so this block keeps its 99-pixel width and moves
			// sideways as the panel resizes, staying glued to the stretched application header.
			headerVersion.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Right));

			//
			// labelCopyright
			//
			labelCopyright.BackColor									= System.Drawing.Color.Transparent;
			labelCopyright.ForeColor									= System.Drawing.Color.Black;
			labelCopyright.Location										= new System.Drawing.Point(12, 272);
			labelCopyright.Name											= "labelCopyright";
			labelCopyright.Size											= new System.Drawing.Size(372, 16);
			labelCopyright.Style.Font									= new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// The tab indices 7 and 8 for the two labels do not follow on from the headers' 1 and
			// 2. This is harmless because both labels have TabStop set to false.
			labelCopyright.TabIndex										= 7;
			labelCopyright.TabStop										= false;
			labelCopyright.Text											= "Copyright © 2006 My Company. All rights reserved";
			labelCopyright.Anchor = ((AnchorStyles)(AnchorStyles.Bottom| AnchorStyles.Left| AnchorStyles.Right));
			
			//
			// labelCompany
			//
			labelCompany.BackColor										= System.Drawing.Color.Transparent;
			// Both the control's ForeColor and its Style.ForeColor are set to red, so the text
			// colour is red whichever of the two the Label rendering reads.
			labelCompany.ForeColor										= System.Drawing.Color.Red;
			// From x 4 to 396 and y 12 to 36, the red company line sits above the band, which
			// starts at y 44.
			labelCompany.Location										= new System.Drawing.Point(4, 12);
			labelCompany.Name											= "labelCompany";
			labelCompany.Size											= new System.Drawing.Size(392, 24);
			labelCompany.Style.Font										= new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelCompany.Style.ForeColor								= System.Drawing.Color.Red;
			labelCompany.TabIndex										= 8;
			labelCompany.TabStop										= false;
			labelCompany.Text											= "My Company";
			labelCompany.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));

			return containerPanel1;
		}

		public static Control CreateControlsSplash3(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// containerPanel1
			//
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			// 
			// headerApplication
			//
			Header headerApplication = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerApplication", designerHost, referenceService));
			// 
			// headerCompany
			//
			Header headerCompany = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerCompany", designerHost, referenceService));
			// 
			// labelVersion
			// 
			Label labelVersion = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelVersion", designerHost, referenceService));
			// 
			// labelCopyright
			//
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));

			//
			// containerPanel1
			//
			containerPanel1.Border										= ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Top) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
			// labelCopyright goes in first and is topmost. The two headers are added next, before
			// labelVersion, but labelVersion starts at y 112, below the lower header's last row at
			// y 107, so nothing overlaps.
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(headerApplication);
			containerPanel1.Controls.Add(headerCompany);
			containerPanel1.Controls.Add(labelVersion);
			containerPanel1.Location 									= new System.Drawing.Point(20, 20);
			containerPanel1.Name										= "containerPanel1";
			containerPanel1.Size										= new System.Drawing.Size(400, 300);
			containerPanel1.Style.BackColor								= System.Drawing.Color.White;
			// DodgerBlue matches headerApplication's fill below, tying the outline to the strip.
			containerPanel1.Style.BorderColor							= System.Drawing.Color.DodgerBlue;
			containerPanel1.Style.BorderStyle							= ObriRex.EntrySet.BorderStyle.Solid;
			containerPanel1.TabIndex									= 0;
			
			//
			// headerApplication
			//
			headerApplication.BackColor									= System.Drawing.Color.Transparent;
			headerApplication.Image										= null;
			headerApplication.ImageAlign								= System.Drawing.ContentAlignment.MiddleLeft;
			// Stacked directly under headerCompany: that header covers y 1 to 67 (1 + 67 - 1), so
			// this one starts at y 68 and, being 40 high, ends at y 107.
			headerApplication.Location									= new System.Drawing.Point(1, 68);
			headerApplication.Name										= "headerApplication";
			headerApplication.Size										= new System.Drawing.Size(398, 40);
			headerApplication.Style.BackColor							= System.Drawing.Color.DodgerBlue;
			// The bottom border is switched off, so the solid DodgerBlue strip has no separator
			// line. headerCompany does the same at its own bottom edge.
			headerApplication.Style.BorderBottom.Width					= 0;
			headerApplication.Style.FillStyle							= ObriRex.EntrySet.FillStyle.Solid;
			headerApplication.Style.Font								= new System.Drawing.Font("Verdana", 14.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerApplication.TabIndex									= 2;
			headerApplication.Text										= "My Application";
			// Right-aligned application text, while the company text above is bottom-left aligned.
			// This gives the two stacked bands opposite text placements.
			headerApplication.TextAlign									= System.Drawing.ContentAlignment.MiddleRight;
			headerApplication.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));
			
			//
			// headerCompany
			//
			headerCompany.BackColor										= System.Drawing.Color.Transparent;
			headerCompany.Image											= null;
			headerCompany.ImageAlign									= System.Drawing.ContentAlignment.MiddleLeft;
			headerCompany.Location										= new System.Drawing.Point(1, 1);
			headerCompany.Name											= "headerCompany";
			// The top band spans x 1 to 398 and y 1 to 67. With BottomLeft alignment, the company
			// text sits against the application strip below.
			headerCompany.Size											= new System.Drawing.Size(398, 67);
			headerCompany.Style.BackColor								= System.Drawing.Color.LightBlue;
			headerCompany.Style.BorderBottom.Width						= 0;	
			// A FadeColor is set, but no FillStyle is assigned to this header, so whether the fade
			// is drawn depends on the Header type's default fill style.
			headerCompany.Style.FadeColor								= System.Drawing.Color.DeepSkyBlue;
			headerCompany.Style.Font									= new System.Drawing.Font("Verdana", 12.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerCompany.TabIndex										= 1;
			headerCompany.Text											= "My Company";
			headerCompany.TextAlign										= System.Drawing.ContentAlignment.BottomLeft;
			headerCompany.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));

			//
			// labelCopyright
			//
			labelCopyright.BackColor									= System.Drawing.Color.Transparent;
			labelCopyright.ForeColor									= System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(117)), ((System.Byte)(205)));
			// At x 7 with width 406, the line's bounds reach x 413, past the 400-wide panel. The
			// part beyond the panel's client area is clipped.
			labelCopyright.Location										= new System.Drawing.Point(7, 276);
			labelCopyright.Name											= "labelCopyright";
			labelCopyright.Size											= new System.Drawing.Size(406, 16);
			labelCopyright.Style.Font									= new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.Style.ForeColor								= System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(117)), ((System.Byte)(205)));
			labelCopyright.TabIndex										= 11;
			labelCopyright.TabStop										= false;
			labelCopyright.Text											= "Copyright © 2006 My Company. All rights reserved";
			labelCopyright.Anchor = ((AnchorStyles)(AnchorStyles.Bottom| AnchorStyles.Left));
			
			//
			// labelVersion
			//
			labelVersion.BackColor										= System.Drawing.Color.Transparent;
			labelVersion.ForeColor										= System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(117)), ((System.Byte)(205)));
			// Right-aligned under the application strip: x 284 to 396, y 112 to 128, so it starts
			// 4 pixels below the strip's last row at y 107.
			labelVersion.Location										= new System.Drawing.Point(284, 112);
			labelVersion.Name											= "labelVersion";
			labelVersion.Size											= new System.Drawing.Size(112, 16);
			labelVersion.Style.Font										= new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelVersion.Style.ForeColor								= System.Drawing.Color.FromArgb(((System.Byte)(24)), ((System.Byte)(117)), ((System.Byte)(205)));
			// The tab indices 10 and 11 for the labels are not contiguous with the headers' 1 and
			// 2. Because TabStop is false on both labels, only the headers' order matters for
			// focus.
			labelVersion.TabIndex										= 10;
			labelVersion.TabStop										= false;
			labelVersion.Text											= "Version 1.0";
			labelVersion.TextAlign										= System.Drawing.ContentAlignment.MiddleRight;
			labelVersion.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Right));

			return containerPanel1;
		}

		public static Control CreateControlsSplash4(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// containerPanel1
			//
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			// 
			// headerCompany1
			//
			Header headerCompany1 = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerCompany", designerHost, referenceService));
			// 
			// labelVersion
			// 
			Label labelVersion = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelVersion", designerHost, referenceService));
			// 
			// labelApplication
			// 
			Label labelApplication = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelApplication", designerHost, referenceService));
			// 
			// labelCopyright
			//
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));

			//
			// containerPanel1
			//
			containerPanel1.Border										= ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Top) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
			// The add order makes labelCopyright topmost and labelApplication lowest. None of the
			// four children's bounds overlap here: the header ends at x 147, and every label
			// starts at x 152 or beyond.
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(labelVersion);
			containerPanel1.Controls.Add(headerCompany1);
			containerPanel1.Controls.Add(labelApplication);
			containerPanel1.Location 									= new System.Drawing.Point(28, 24);
			containerPanel1.Name										= "containerPanel1";
			containerPanel1.Size										= new System.Drawing.Size(400, 300);
			containerPanel1.Style.BackColor								= System.Drawing.Color.White;
			// The navy triple (0, 51, 102) is reused as labelVersion's block colour and
			// labelApplication's text colour, so the border, the version block and the title share
			// one colour.
			containerPanel1.Style.BorderColor							= System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			containerPanel1.Style.BorderStyle							= ObriRex.EntrySet.BorderStyle.Solid;
			containerPanel1.TabIndex									= 0;
			
			// labelCopyright
			//
			labelCopyright.BackColor									= System.Drawing.Color.Transparent;
			labelCopyright.ForeColor									= System.Drawing.Color.Black;
			// Starts at x 164, clear of the 148-pixel-wide left header. Its width of 224 ends it
			// at x 388, and it runs from y 268 to 284.
			labelCopyright.Location										= new System.Drawing.Point(164, 268);
			labelCopyright.Name											= "labelCopyright";
			labelCopyright.Size											= new System.Drawing.Size(224, 16);
			labelCopyright.Style.Font									= new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.TabIndex										= 11;
			labelCopyright.TabStop										= false;
			labelCopyright.Text											= "Copyright © 2006 My Company. All rights reserved";
			labelCopyright.Anchor = ((AnchorStyles)(AnchorStyles.Bottom| AnchorStyles.Left| AnchorStyles.Right));
			
			//
			// labelVersion
			//
			labelVersion.BackColor										= System.Drawing.Color.Transparent;
			labelVersion.ForeColor										= System.Drawing.Color.White;
			// A 52 by 76 block flush with the panel's top-right corner: x 348 + 52 = 400 and y
			// starts at 0, so unlike the other templates it also covers the panel's edge pixels.
			labelVersion.Location										= new System.Drawing.Point(348, 0);
			labelVersion.Name											= "labelVersion";
			labelVersion.Size											= new System.Drawing.Size(52, 76);
			// Style.BackColor paints the label's own background navy, and the white ForeColor and
			// Style.ForeColor make the version text readable on it.
			labelVersion.Style.BackColor								= System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			labelVersion.Style.Font										= new System.Drawing.Font("Verdana", 14.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelVersion.Style.ForeColor								= System.Drawing.Color.White;
			labelVersion.TabIndex										= 2;
			labelVersion.TabStop										= false;
			labelVersion.Text											= "1.0";
			// BottomCenter places the version number low inside the 76-pixel-tall block, centred
			// across its 52-pixel width.
			labelVersion.TextAlign										= System.Drawing.ContentAlignment.BottomCenter;
			labelVersion.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Right));

			//
			// headerCompany1
			//
			headerCompany1.BackColor									= System.Drawing.Color.Transparent;
			headerCompany1.Image										= null;
			headerCompany1.ImageAlign									= System.Drawing.ContentAlignment.MiddleLeft;
			// At (0, 0) with size 148 by 300, the header fills the whole panel height along the
			// left edge.
			headerCompany1.Location										= new System.Drawing.Point(0, 0);
			// Name is set to the plain base name after creation, replacing whatever name the
			// designer host gave the component when it was created.
			headerCompany1.Name											= "headerCompany";
			headerCompany1.Size											= new System.Drawing.Size(148, 300);
			// No FillStyle or BackColor is assigned, so the strip uses the Header type's default
			// appearance, only with its bottom border removed.
			headerCompany1.Style.BorderBottom.Width						= 0;
			headerCompany1.Style.Font									= new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerCompany1.TabIndex										= 1;
			headerCompany1.Text											= "My Company";
			// TopRight alignment puts the company name in the top corner of the strip nearest the
			// content area.
			headerCompany1.TextAlign									= System.Drawing.ContentAlignment.TopRight;
			// Top, Bottom and Left anchors stretch the strip vertically with the panel while
			// keeping its 148-pixel width. A panel 50 pixels taller gives a 350-pixel-high strip.
			headerCompany1.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Bottom| AnchorStyles.Left));

			//
			// labelApplication
			//
			labelApplication.BackColor									= System.Drawing.Color.Transparent;
			labelApplication.ForeColor									= System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			// Runs from x 152 to 348 (152 + 196), ending exactly where the version block begins.
			// MiddleRight alignment therefore puts the title text right next to that block.
			labelApplication.Location									= new System.Drawing.Point(152, 40);
			labelApplication.Name										= "labelApplication";
			labelApplication.Size										= new System.Drawing.Size(196, 40);
			labelApplication.Style.Font									= new System.Drawing.Font("Arial", 18F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelApplication.Style.ForeColor							= System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			labelApplication.TabIndex									= 9;
			labelApplication.TabStop									= false;
			labelApplication.Text										= "My Application";
			labelApplication.TextAlign									= System.Drawing.ContentAlignment.MiddleRight;
			// The label is anchored Left and Right, and the version block is anchored Right.
			// Widening the panel by 100 stretches the label to width 296, ending at x 448, while
			// the block moves to x 448, so they stay adjacent.
			labelApplication.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));

			return containerPanel1;
		}

		public static Control CreateControlsSplash5(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// containerPanel1
			//
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			// 
			// headerApplication
			//
			Header headerApplication = (Header)designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("headerApplication", designerHost, referenceService));
			// 
			// labelVersion
			// 
			Label labelVersion = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelVesrion", designerHost, referenceService));
			// 
			// labelCompany
			// 
			Label labelCompany = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService));
			// 
			// labelCopyright
			//
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));

			//
			// containerPanel1
			//
			containerPanel1.Border										= ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Top) 
				| ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
			// labelCompany is added first so it is topmost. It lies inside headerApplication's
			// area (y 8 to 27 within y 1 to 63), and the reverse order would hide it behind the
			// header.
			containerPanel1.Controls.Add(labelCompany);
			containerPanel1.Controls.Add(labelVersion);
			containerPanel1.Controls.Add(headerApplication);
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Location 									= new System.Drawing.Point(24, 16);
			containerPanel1.Name										= "containerPanel1";
			containerPanel1.Size										= new System.Drawing.Size(400, 300);
			containerPanel1.Style.BackColor								= System.Drawing.Color.WhiteSmoke;
			containerPanel1.Style.BorderColor							= System.Drawing.Color.Black;
			containerPanel1.Style.BorderStyle							= ObriRex.EntrySet.BorderStyle.Solid;
			containerPanel1.TabIndex									= 0;
			
			// labelCopyright
			//
			labelCopyright.BackColor									= System.Drawing.Color.Transparent;
			labelCopyright.ForeColor									= System.Drawing.Color.White;
			// With Dock set to Bottom below, the location and width given here are overridden by
			// layout: the bar is held against the panel's bottom edge at its 24-pixel height,
			// spanning the client width. With the 300-high panel it covers roughly y 276 to 300.
			labelCopyright.Location										= new System.Drawing.Point(0, 276);
			labelCopyright.Name											= "labelCopyright";
			labelCopyright.Size											= new System.Drawing.Size(400, 24);
			// A black bar with white text. Both ForeColor properties are set white so the text
			// stays readable on the black Style.BackColor.
			labelCopyright.Style.BackColor								= System.Drawing.Color.Black;
			labelCopyright.Style.Font									= new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.Style.ForeColor								= System.Drawing.Color.White;
			labelCopyright.TabIndex										= 11;
			labelCopyright.TabStop										= false;
			labelCopyright.Text											= "Copyright © 2006 My Company. All rights reserved";
			labelCopyright.TextAlign									= System.Drawing.ContentAlignment.MiddleLeft;
			labelCopyright.Dock											= System.Windows.Forms.DockStyle.Bottom;
			
			//
			// headerApplication
			//
			headerApplication.BackColor									= System.Drawing.Color.Transparent;
			headerApplication.Image										= null;
			headerApplication.ImageAlign								= System.Drawing.ContentAlignment.MiddleLeft;
			// Spans x 1 to 398 and y 1 to 63, with a 5-pixel black bottom border. The version
			// label starts at y 68, just below it.
			headerApplication.Location									= new System.Drawing.Point(1, 1);
			headerApplication.Name										= "headerApplication";
			headerApplication.Size										= new System.Drawing.Size(398, 63);
			headerApplication.Style.BackColor							= System.Drawing.Color.Orange;
			headerApplication.Style.BorderBottom.LineColor				= System.Drawing.Color.Black;
			headerApplication.Style.BorderBottom.Width					= 5;
			headerApplication.Style.FillStyle							= ObriRex.EntrySet.FillStyle.Solid;
			headerApplication.Style.Font								= new System.Drawing.Font("Verdana", 18F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			headerApplication.Style.ForeColor							= System.Drawing.Color.Black;
			// The tab indices 13, 14 and 15 for the header and labels do not continue from the
			// panel's 0. Only the relative order matters, and only the header is a tab stop.
			headerApplication.TabIndex									= 13;
			headerApplication.Text										= "My Application";
			// BottomLeft places the application name low in the orange band, under the company
			// line that overlaps the band's upper part.
			headerApplication.TextAlign									= System.Drawing.ContentAlignment.BottomLeft;
			headerApplication.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));

			//
			// labelVersion
			//
			labelVersion.BackColor										= System.Drawing.Color.Transparent;
			labelVersion.ForeColor										= System.Drawing.Color.Black;
			// Right-aligned under the header: x 288 + 112 = 400, so the label reaches the panel's
			// right edge, and it spans y 68 to 92.
			labelVersion.Location										= new System.Drawing.Point(288, 68);
			labelVersion.Name											= "labelVesrion";
			labelVersion.Size											= new System.Drawing.Size(112, 24);
			labelVersion.Style.Font										= new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelVersion.TabIndex										= 14;
			labelVersion.TabStop										= false;
			labelVersion.Text											= "Version 1.0";
			labelVersion.TextAlign										= System.Drawing.ContentAlignment.MiddleRight;
			labelVersion.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Right));

			//
			// labelCompany
			//
			labelCompany.BackColor										= System.Drawing.Color.Transparent;
			labelCompany.ForeColor										= System.Drawing.Color.Black;
			labelCompany.Location										= new System.Drawing.Point(4, 8);
			labelCompany.Name											= "labelCompany";
			labelCompany.Size											= new System.Drawing.Size(392, 20);
			// The label's own Style.BackColor is set to the same Orange as the header, so the
			// company line blends into the header band it sits on rather than showing a different
			// background.
			labelCompany.Style.BackColor								= System.Drawing.Color.Orange;
			labelCompany.Style.Font										= new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			labelCompany.TabIndex										= 15;
			labelCompany.TabStop										= false;
			labelCompany.Text											= "My Company";
			labelCompany.TextAlign										= System.Drawing.ContentAlignment.MiddleLeft;
			labelCompany.Anchor = ((AnchorStyles)(AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right));

			// The returned panel holds four children, one docked and three anchored, all
			// positioned against the 400 by 300 panel.
			return containerPanel1;
		}
	}
}
