#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

#endregion

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Helper class that creates new forms.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class FormTemplateFactorySplash
	{
#region CreateControlsSplash1 Method

		public static Control CreateControlsSplash1(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// Every control comes from designerHost.CreateComponent rather than new, so it is
			// registered in the design container under the name returned by
			// FormTemplateFactory.GenerateNewName for the base string. A failed cast throws
			// InvalidCastException before any property is set.
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));
			Label labelVersion = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelVersion", designerHost, referenceService));
			Label labelCompany = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService));
			Header header2 = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("header2", designerHost, referenceService));
			Header header1 = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService));
			Label labelApplication = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelApplication", designerHost, referenceService));
			// The panel is created last, but creation order has no effect on layout; stacking
			// order comes from the Controls.Add calls further down.
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof (ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			//
			// header1
			//
			header1.BackColor = Color.Transparent;
			// Header gets no image, so ImageAlign has nothing to place until one is assigned. Text
			// is also left unset, so the square shows only its flat fill.
			header1.Image = null;
			header1.ImageAlign = ContentAlignment.MiddleLeft;
			// The panel's 400x300 area is used with a 1 px inset. header1 covers rows 1 to 100 and
			// header2 starts right below it at y 101, 398 wide (400 minus the two inset pixels).
			header1.Location = new Point(1, 1);
			header1.Name = "header1";
			header1.Size = new Size(100, 100);
			header1.Style.BackColor = Color.Plum;
			header1.Style.BorderBottom.Width = 0;
			header1.Style.FillStyle = FillStyle.Flat;
			header1.Style.Font = new Font("Verdana", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			// TabIndex values number the panel's children from 1 upward, with the panel itself at
			// 0.
			header1.TabIndex = 1;
			header1.TextAlign = ContentAlignment.MiddleLeft;
			//
			// header2
			//
			header2.BackColor = Color.Transparent;
			header2.Image = null;
			header2.ImageAlign = ContentAlignment.MiddleLeft;
			header2.Location = new Point(1, 101);
			header2.Name = "header2";
			header2.Size = new Size(398, 48);
			header2.Style.BackColor = Color.DarkMagenta;
			header2.Style.BorderBottom.LineColor = Color.Plum;
			header2.Style.BorderBottom.Width = 5;
			// This fade colour is paired with HorizontalFading on the next line, so the strip
			// blends from DarkMagenta toward it across its width.
			header2.Style.FadeColor = Color.FromArgb(200, 121, 201);
			header2.Style.FillStyle = FillStyle.HorizontalFading;
			header2.Style.Font = new Font("Verdana", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			header2.TabIndex = 2;
			header2.TextAlign = ContentAlignment.MiddleLeft;
			//
			// labelApplication
			//
			labelApplication.BackColor = Color.Transparent;
			labelApplication.ForeColor = Color.Black;
			// labelApplication at x 124 and labelCompany at x 108 both start to the right of
			// header1, which ends at x 101, so none of them overlap.
			labelApplication.Location = new Point(124, 40);
			labelApplication.Name = "labelApplication";
			labelApplication.Size = new Size(268, 40);
			labelApplication.Style.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelApplication.TabIndex = 4;
			// Labels are kept out of keyboard navigation, so TabIndex only matters if TabStop is
			// switched back on.
			labelApplication.TabStop = false;
			labelApplication.Text = "My Application";
			//
			// labelCompany
			//
			labelCompany.BackColor = Color.Transparent;
			labelCompany.ForeColor = Color.Black;
			labelCompany.Location = new Point(108, 24);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new Size(284, 20);
			labelCompany.Style.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelCompany.TabIndex = 3;
			labelCompany.TabStop = false;
			labelCompany.Text = "My Company";
			//
			// labelVersion
			//
			labelVersion.BackColor = Color.Transparent;
			labelVersion.ForeColor = Color.Black;
			// labelVersion spans x 284 to 396 and y 152 to 176. That puts it just under header2,
			// which ends at y 149, and right-aligns its text 4 px inside the panel edge.
			labelVersion.Location = new Point(284, 152);
			labelVersion.Name = "labelVersion";
			labelVersion.Size = new Size(112, 24);
			labelVersion.Style.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelVersion.TabIndex = 5;
			labelVersion.TabStop = false;
			labelVersion.Text = "Version 1.0";
			labelVersion.TextAlign = ContentAlignment.MiddleRight;
			//
			// labelCopyright
			//
			labelCopyright.BackColor = Color.Transparent;
			labelCopyright.ForeColor = Color.Black;
			labelCopyright.Location = new Point(12, 272);
			labelCopyright.Name = "labelCopyright";
			labelCopyright.Size = new Size(380, 16);
			labelCopyright.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.TabIndex = 6;
			labelCopyright.TabStop = false;
			labelCopyright.Text = "Copyright © 2006 My Company. All rights reserved";
			//
			// containerPanel1
			//
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// The order of Controls.Add sets z-order: each added control goes behind the ones
			// added before it. Here labelCopyright is front-most and labelApplication is at the
			// back. Nothing in this layout overlaps, so the order does not change what is drawn.
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(labelVersion);
			containerPanel1.Controls.Add(labelCompany);
			containerPanel1.Controls.Add(header2);
			containerPanel1.Controls.Add(header1);
			containerPanel1.Controls.Add(labelApplication);
			// This Location places the panel within whatever parent the caller later adds it to.
			// The panel is not parented here.
			containerPanel1.Location = new Point(28, 20);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(400, 300);
			containerPanel1.Style.BackColor = Color.White;
			containerPanel1.Style.BorderColor = Color.DarkMagenta;
			containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.TabIndex = 0;
			//
			// anchors
			//
			header2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelCompany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelCopyright.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// Anchored Top and Right, labelVersion keeps its 4 px right gap (400 - 284 - 112). If
			// the panel is widened by 100, it moves from x 284 to 384, while header2 stretches
			// from 398 to 498 wide. header1 gets no anchor and stays at the default Top and Left,
			// 100x100.
			labelVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			labelApplication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The created components stay registered with the host; only the root panel is
			// returned for the caller to place.
			return containerPanel1;
		}
#endregion CreateControlsSplash1 Method

#region CreateControlsSplash2 Method

		public static Control CreateControlsSplash2(IDesignerHost designerHost, IReferenceService referenceService)
		{
			Header headerApplication = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("headerApplication", designerHost, referenceService));
			Header headerVersion = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("headerVersion", designerHost, referenceService));
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));
			Label labelCompany = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService));
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof (ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			//
			// headerApplication
			//
			headerApplication.BackColor = Color.Transparent;
			headerApplication.Image = null;
			headerApplication.ImageAlign = ContentAlignment.MiddleLeft;
			// headerApplication covers x 1 to 300 and headerVersion starts exactly at x 300, 99
			// wide. Together they span x 1 to 399 as one 398 px band, y 44 to 108.
			headerApplication.Location = new Point(1, 44);
			headerApplication.Name = "headerApplication";
			headerApplication.Size = new Size(299, 64);
			headerApplication.Style.BackColor = Color.FromArgb(255, 0, 0);
			headerApplication.Style.BorderBottom.LineColor = Color.Silver;
			headerApplication.Style.BorderBottom.Width = 3;
			// BorderTop gets a fade colour as well as a line colour, so the top edge has its own
			// colour settings, separate from the body fill.
			headerApplication.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
			headerApplication.Style.BorderTop.LineColor = Color.Silver;
			headerApplication.Style.BorderTop.Width = 3;
			headerApplication.Style.FadeColor = Color.FromArgb(192, 0, 0);
			headerApplication.Style.FillStyle = FillStyle.HorizontalFading;
			headerApplication.Style.Font = new Font("Verdana", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			headerApplication.TabIndex = 1;
			headerApplication.Text = "My Application";
			headerApplication.TextAlign = ContentAlignment.MiddleLeft;
			//
			// headerVersion
			//
			headerVersion.BackColor = Color.Transparent;
			headerVersion.Image = null;
			headerVersion.ImageAlign = ContentAlignment.MiddleLeft;
			headerVersion.Location = new Point(300, 44);
			headerVersion.Name = "headerVersion";
			headerVersion.Size = new Size(99, 64);
			headerVersion.Style.BackColor = Color.FromArgb(255, 0, 0);
			headerVersion.Style.BorderBottom.LineColor = Color.Silver;
			headerVersion.Style.BorderBottom.Width = 3;
			// headerVersion also draws a left border, which marks the seam where it meets
			// headerApplication at x 300.
			headerVersion.Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
			headerVersion.Style.BorderLeft.LineColor = Color.Silver;
			headerVersion.Style.BorderLeft.Width = 3;
			headerVersion.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
			headerVersion.Style.BorderTop.LineColor = Color.Silver;
			headerVersion.Style.BorderTop.Width = 3;
			headerVersion.Style.FadeColor = Color.FromArgb(192, 0, 0);
			// A diagonal fill is used instead of horizontal fading, so the version block is drawn
			// differently from the header beside it.
			headerVersion.Style.FillStyle = FillStyle.DiagonalForward;
			headerVersion.Style.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			headerVersion.TabIndex = 2;
			// The version is shown as a bare number centred in the block, unlike the "Version 1.0"
			// labels in the other layouts.
			headerVersion.Text = "1.0";
			headerVersion.TextAlign = ContentAlignment.MiddleCenter;
			//
			// labelCopyright
			//
			labelCopyright.BackColor = Color.Transparent;
			labelCopyright.ForeColor = Color.Black;
			labelCopyright.Location = new Point(12, 272);
			labelCopyright.Name = "labelCopyright";
			labelCopyright.Size = new Size(372, 16);
			labelCopyright.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.TabIndex = 7;
			labelCopyright.TabStop = false;
			labelCopyright.Text = "Copyright © 2006 My Company. All rights reserved";
			//
			// labelCompany
			//
			labelCompany.BackColor = Color.Transparent;
			// The red colour is set on both the control's ForeColor and Style.ForeColor, and the
			// two values match.
			labelCompany.ForeColor = Color.Red;
			labelCompany.Location = new Point(4, 12);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new Size(392, 24);
			labelCompany.Style.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelCompany.Style.ForeColor = Color.Red;
			labelCompany.TabIndex = 8;
			labelCompany.TabStop = false;
			labelCompany.Text = "My Company";
			//
			// containerPanel1
			//
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// In this layout no children overlap, so the add order only sets the collection order,
			// with labelCompany first.
			containerPanel1.Controls.Add(labelCompany);
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(headerVersion);
			containerPanel1.Controls.Add(headerApplication);
			containerPanel1.Location = new Point(20, 20);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(400, 300);
			containerPanel1.Style.BackColor = Color.White;
			containerPanel1.Style.BorderColor = Color.FromArgb(192, 0, 0);
			containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.TabIndex = 0;
			//
			// anchors
			//
			headerApplication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// headerApplication stretches while headerVersion slides right, which keeps the two
			// blocks touching. Widened by 100, headerApplication becomes 399 wide and ends at x
			// 400, and headerVersion moves from 300 to 400.
			headerVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			labelCopyright.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			labelCompany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			return containerPanel1;
		}
#endregion CreateControlsSplash2 Method

#region CreateControlsSplash3 Method

		public static Control CreateControlsSplash3(IDesignerHost designerHost, IReferenceService referenceService)
		{
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));
			Header headerApplication = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("headerApplication", designerHost, referenceService));
			Header headerCompany = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("headerCompany", designerHost, referenceService));
			Label labelVersion = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelVersion", designerHost, referenceService));
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof (ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			//
			// headerCompany
			//
			headerCompany.BackColor = Color.Transparent;
			headerCompany.Image = null;
			headerCompany.ImageAlign = ContentAlignment.MiddleLeft;
			headerCompany.Location = new Point(1, 1);
			headerCompany.Name = "headerCompany";
			headerCompany.Size = new Size(398, 67);
			// FadeColor is set but FillStyle is not, so whether the fade shows depends on the
			// default FillStyle of Header.
			headerCompany.Style.BackColor = Color.LightBlue;
			headerCompany.Style.BorderBottom.Width = 0;
			headerCompany.Style.FadeColor = Color.DeepSkyBlue;
			headerCompany.Style.Font = new Font("Verdana", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			headerCompany.TabIndex = 1;
			headerCompany.Text = "My Company";
			// BottomLeft alignment puts the company name at the lower edge of its 67 px header,
			// just above the application strip.
			headerCompany.TextAlign = ContentAlignment.BottomLeft;
			//
			// headerApplication
			//
			headerApplication.BackColor = Color.Transparent;
			headerApplication.Image = null;
			headerApplication.ImageAlign = ContentAlignment.MiddleLeft;
			// The strips stack with no gap: headerCompany covers y 1 to 67 (1 + 67 - 1), and
			// headerApplication starts at y 68 and ends at y 107.
			headerApplication.Location = new Point(1, 68);
			headerApplication.Name = "headerApplication";
			headerApplication.Size = new Size(398, 40);
			headerApplication.Style.BackColor = Color.DodgerBlue;
			headerApplication.Style.BorderBottom.Width = 0;
			headerApplication.Style.FillStyle = FillStyle.Flat;
			headerApplication.Style.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			headerApplication.TabIndex = 2;
			headerApplication.Text = "My Application";
			headerApplication.TextAlign = ContentAlignment.MiddleRight;
			//
			// labelCopyright
			//
			labelCopyright.BackColor = Color.Transparent;
			// This blue is applied as both ForeColor and Style.ForeColor, here and on
			// labelVersion, so both labels render in the same colour.
			labelCopyright.ForeColor = Color.FromArgb(24, 117, 205);
			labelCopyright.Location = new Point(7, 276);
			labelCopyright.Name = "labelCopyright";
			labelCopyright.Size = new Size(406, 16);
			labelCopyright.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.Style.ForeColor = Color.FromArgb(24, 117, 205);
			labelCopyright.TabIndex = 11;
			labelCopyright.TabStop = false;
			labelCopyright.Text = "Copyright © 2006 My Company. All rights reserved";
			//
			// labelVersion
			//
			labelVersion.BackColor = Color.Transparent;
			labelVersion.ForeColor = Color.FromArgb(24, 117, 205);
			// labelVersion starts at y 112, a few pixels below the application strip, and its
			// right edge is at x 396.
			labelVersion.Location = new Point(284, 112);
			labelVersion.Name = "labelVersion";
			labelVersion.Size = new Size(112, 16);
			labelVersion.Style.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelVersion.Style.ForeColor = Color.FromArgb(24, 117, 205);
			labelVersion.TabIndex = 10;
			labelVersion.TabStop = false;
			labelVersion.Text = "Version 1.0";
			labelVersion.TextAlign = ContentAlignment.MiddleRight;
			//
			// containerPanel1
			//
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(headerApplication);
			containerPanel1.Controls.Add(headerCompany);
			// Adding labelVersion last puts it at the back of the z-order. It does not overlap
			// either header, so this has no visible effect.
			containerPanel1.Controls.Add(labelVersion);
			containerPanel1.Location = new Point(20, 20);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(400, 300);
			containerPanel1.Style.BackColor = Color.White;
			containerPanel1.Style.BorderColor = Color.DodgerBlue;
			containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.TabIndex = 0;
			//
			// anchors
			//
			labelVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			headerCompany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			headerApplication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// labelCopyright is anchored only Bottom and Left, so when the panel resizes it
			// follows the bottom edge without stretching and stays 406 px wide.
			labelCopyright.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			return containerPanel1;
		}
#endregion CreateControlsSplash3 Method

#region CreateControlsSplash4 Method

		public static Control CreateControlsSplash4(IDesignerHost designerHost, IReferenceService referenceService)
		{
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));
			Label labelVersion = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelVersion", designerHost, referenceService));
			Header headerCompany = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("headerCompany", designerHost, referenceService));
			Label labelApplication = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelApplication", designerHost, referenceService));
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof (ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			//
			// headerCompany
			//
			headerCompany.BackColor = Color.Transparent;
			headerCompany.Image = null;
			headerCompany.ImageAlign = ContentAlignment.MiddleLeft;
			// Unlike the other layouts, this header starts at 0,0 with no 1 px inset and fills the
			// full 300 px height as a 148 px wide column.
			headerCompany.Location = new Point(0, 0);
			headerCompany.Name = "headerCompany";
			headerCompany.Size = new Size(148, 300);
			// Only the bottom border width and the font are styled, so the sidebar's fill and
			// colours come from the Header defaults.
			headerCompany.Style.BorderBottom.Width = 0;
			headerCompany.Style.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			headerCompany.TabIndex = 1;
			headerCompany.Text = "My Company";
			headerCompany.TextAlign = ContentAlignment.TopRight;
			//
			// labelApplication
			//
			labelApplication.BackColor = Color.Transparent;
			labelApplication.ForeColor = Color.FromArgb(0, 51, 102);
			// labelApplication starts at x 152, leaving 4 px after the sidebar, and ends at x 348,
			// exactly where labelVersion begins.
			labelApplication.Location = new Point(152, 40);
			labelApplication.Name = "labelApplication";
			labelApplication.Size = new Size(196, 40);
			labelApplication.Style.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelApplication.Style.ForeColor = Color.FromArgb(0, 51, 102);
			labelApplication.TabIndex = 9;
			labelApplication.TabStop = false;
			labelApplication.Text = "My Application";
			labelApplication.TextAlign = ContentAlignment.MiddleRight;
			//
			// labelVersion
			//
			labelVersion.BackColor = Color.Transparent;
			labelVersion.ForeColor = Color.White;
			// labelVersion spans x 348 to 400, flush with the panel's right edge. Its
			// Style.BackColor matches the panel border colour, so it reads as a tab. BottomCenter
			// keeps the number at the tab's lower edge.
			labelVersion.Location = new Point(348, 0);
			labelVersion.Name = "labelVersion";
			labelVersion.Size = new Size(52, 76);
			labelVersion.Style.BackColor = Color.FromArgb(0, 51, 102);
			labelVersion.Style.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelVersion.Style.ForeColor = Color.White;
			labelVersion.TabIndex = 2;
			labelVersion.TabStop = false;
			labelVersion.Text = "1.0";
			labelVersion.TextAlign = ContentAlignment.BottomCenter;
			//
			// labelCopyright
			//
			labelCopyright.BackColor = Color.Transparent;
			labelCopyright.ForeColor = Color.Black;
			labelCopyright.Location = new Point(164, 268);
			labelCopyright.Name = "labelCopyright";
			labelCopyright.Size = new Size(224, 16);
			labelCopyright.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.TabIndex = 11;
			labelCopyright.TabStop = false;
			labelCopyright.Text = "Copyright © 2006 My Company. All rights reserved";
			//
			// containerPanel1
			//
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Controls.Add(labelVersion);
			containerPanel1.Controls.Add(headerCompany);
			containerPanel1.Controls.Add(labelApplication);
			containerPanel1.Location = new Point(28, 24);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(400, 300);
			containerPanel1.Style.BackColor = Color.White;
			containerPanel1.Style.BorderColor = Color.FromArgb(0, 51, 102);
			containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.TabIndex = 0;
			//
			// anchors
			//
			labelCopyright.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			labelVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// Anchoring Top, Bottom and Left makes the sidebar grow with the panel's height while
			// keeping its 148 px width. Made 100 px taller, it becomes 400 px high.
			headerCompany.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			labelApplication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			return containerPanel1;
		}
#endregion CreateControlsSplash4 Method

#region CreateControlsSplash5 Method

		public static Control CreateControlsSplash5(IDesignerHost designerHost, IReferenceService referenceService)
		{
			Label labelCopyright = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCopyright", designerHost, referenceService));
			Header headerApplication = (Header)designerHost.CreateComponent(typeof (Header), FormTemplateFactory.GenerateNewName("headerApplication", designerHost, referenceService));
			// The misspelled base name is used consistently for the variable, the generated
			// component name and the Name property.
			Label labelVesrion = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelVesrion", designerHost, referenceService));
			Label labelCompany = (Label)designerHost.CreateComponent(typeof (Label), FormTemplateFactory.GenerateNewName("labelCompany", designerHost, referenceService));
			ContainerPanel containerPanel1 = (ContainerPanel)designerHost.CreateComponent(typeof (ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService));
			//
			// headerApplication
			//
			headerApplication.BackColor = Color.Transparent;
			headerApplication.Image = null;
			headerApplication.ImageAlign = ContentAlignment.MiddleLeft;
			// The banner covers y 1 to 63, and its 5 px black bottom border marks the banner's
			// lower edge above the version label at y 68.
			headerApplication.Location = new Point(1, 1);
			headerApplication.Name = "headerApplication";
			headerApplication.Size = new Size(398, 63);
			headerApplication.Style.BackColor = Color.Orange;
			headerApplication.Style.BorderBottom.LineColor = Color.Black;
			headerApplication.Style.BorderBottom.Width = 5;
			headerApplication.Style.FillStyle = FillStyle.Flat;
			headerApplication.Style.Font = new Font("Verdana", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			headerApplication.Style.ForeColor = Color.Black;
			// TabIndex values here run from 11 to 15 instead of starting at 1; only their relative
			// order matters among the panel's children.
			headerApplication.TabIndex = 13;
			headerApplication.Text = "My Application";
			headerApplication.TextAlign = ContentAlignment.BottomLeft;
			//
			// labelVesrion
			//
			labelVesrion.BackColor = Color.Transparent;
			labelVesrion.ForeColor = Color.Black;
			labelVesrion.Location = new Point(288, 68);
			labelVesrion.Name = "labelVesrion";
			labelVesrion.Size = new Size(112, 24);
			labelVesrion.Style.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelVesrion.TabIndex = 14;
			labelVesrion.TabStop = false;
			labelVesrion.Text = "Version 1.0";
			labelVesrion.TextAlign = ContentAlignment.MiddleRight;
			//
			// labelCompany
			//
			labelCompany.BackColor = Color.Transparent;
			labelCompany.ForeColor = Color.Black;
			// labelCompany (y 8 to 28) lies inside the banner's area. Its Style.BackColor is the
			// same orange as the banner, so it blends into the banner background.
			labelCompany.Location = new Point(4, 8);
			labelCompany.Name = "labelCompany";
			labelCompany.Size = new Size(392, 20);
			labelCompany.Style.BackColor = Color.Orange;
			labelCompany.Style.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelCompany.TabIndex = 15;
			labelCompany.TabStop = false;
			labelCompany.Text = "My Company";
			labelCompany.TextAlign = ContentAlignment.MiddleLeft;
			//
			// labelCopyright
			//
			labelCopyright.BackColor = Color.Transparent;
			labelCopyright.ForeColor = Color.White;
			labelCopyright.Location = new Point(0, 276);
			labelCopyright.Name = "labelCopyright";
			labelCopyright.Size = new Size(400, 24);
			labelCopyright.Style.BackColor = Color.Black;
			labelCopyright.Style.Font = new Font("Microsoft Sans Serif", 8.25F);
			labelCopyright.Style.ForeColor = Color.White;
			labelCopyright.TabIndex = 11;
			labelCopyright.TabStop = false;
			labelCopyright.Text = "Copyright © 2006 My Company. All rights reserved";
			labelCopyright.TextAlign = ContentAlignment.MiddleLeft;
			//
			// containerPanel1
			//
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// labelCompany is added before headerApplication, which puts it in front of the banner
			// in z-order. Moving it after the banner would hide the company text behind the
			// banner.
			containerPanel1.Controls.Add(labelCompany);
			containerPanel1.Controls.Add(labelVesrion);
			containerPanel1.Controls.Add(headerApplication);
			containerPanel1.Controls.Add(labelCopyright);
			containerPanel1.Location = new Point(24, 16);
			containerPanel1.Name = "containerPanel1";
			containerPanel1.Size = new Size(400, 300);
			containerPanel1.Style.BackColor = Color.WhiteSmoke;
			containerPanel1.Style.BorderColor = Color.Black;
			containerPanel1.Style.BorderStyle = BorderStyle.Solid;
			containerPanel1.TabIndex = 0;
			//
			// dock and anchors
			//
			labelCopyright.Dock = DockStyle.Bottom;
			headerApplication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelVesrion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			labelCompany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// As in the other methods, the panel comes back unparented, with all of its children
			// already attached.
			return containerPanel1;
		}
#endregion CreateControlsSplash5 Method
	}
}
