/*
 * Each public method picks a header colour pair and text colour, a button theme and a panel colour
 * pair, then calls CreateDialogBox. That method builds a panel with four child controls and
 * returns it without a parent. The three sets differ only in these colours and the theme, so
 * layout changes belong in CreateDialogBox alone.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// Creates the dialog box templates of the form manager (royal blue, Vista 1 and Vista 2 in the
	/// templates form): a panel with a header, a message label and OK and Cancel buttons. Every
	/// control is created through the designer host, as in the other template factories.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class FormTemplateFactoryDialogBoxes
	{
		public static Control CreateDialogBox1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			return CreateDialogBox(designerHost, referenceService, Color.RoyalBlue, Color.CornflowerBlue, Color.White,
				ButtonTheme.Rounded, Color.White, Color.LightSteelBlue);
		}

		public static Control CreateDialogBox2Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			return CreateDialogBox(designerHost, referenceService, Color.FromArgb(221, 236, 254), Color.White, Color.FromArgb(21, 66, 139),
				ButtonTheme.Vista, Color.FromArgb(244, 247, 252), Color.FromArgb(205, 222, 245));
		}

		public static Control CreateDialogBox3Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			return CreateDialogBox(designerHost, referenceService, Color.FromArgb(64, 64, 64), Color.Gray, Color.White,
				ButtonTheme.Vista, Color.WhiteSmoke, Color.Gainsboro);
		}

		/// <summary>
		/// Header on top, the message below it and the buttons at the bottom right of a 400 x 180
		/// panel; the caller places the panel.
		/// </summary>
		private static Control CreateDialogBox(IDesignerHost designerHost, IReferenceService referenceService,
			Color headerBack, Color headerFade, Color headerFore, ButtonTheme buttonTheme, Color panelBack, Color panelFade)
		{
			// CreateComponent sites each component on the design surface, so the designer names,
			// lists and writes it with the form. Each base name is passed through
			// FormTemplateFactory.GenerateNewName together with the host and reference service.
			ContainerPanel containerPanel1 = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanel1", designerHost, referenceService)) as ContainerPanel;
			Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
			Label labelMessage = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelMessage", designerHost, referenceService)) as Label;
			Button buttonOK = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonOK", designerHost, referenceService)) as Button;
			Button buttonCancel = designerHost.CreateComponent(typeof(Button), FormTemplateFactory.GenerateNewName("buttonCancel", designerHost, referenceService)) as Button;

			// Docked at the top, the header spans the panel's full width whatever its own width
			// is, and keeps its 36-pixel height.
			header1.Dock = DockStyle.Top;
			header1.Size = new Size(400, 36);
			header1.Style.BackColor = headerBack;
			header1.Style.FadeColor = headerFade;
			header1.Style.FillStyle = FillStyle.VerticalFading;
			header1.Style.ForeColor = headerFore;
			header1.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
			header1.Text = "Dialog";
			header1.TabIndex = 0;

			labelMessage.Location = new Point(16, 52);
			labelMessage.Size = new Size(368, 72);
			labelMessage.Text = "Message";
			labelMessage.TabIndex = 1;

			buttonOK.DialogResult = DialogResult.OK;
			// The label spans x 16 to 384, starting 16 pixels below the 36-pixel header. OK covers
			// x 232 to 304 and Cancel 312 to 384 with an 8-pixel gap. Both end at y 164, leaving
			// 16 pixels to the panel's right and bottom edges.
			buttonOK.Location = new Point(232, 140);
			buttonOK.Size = new Size(72, 24);
			buttonOK.Style.Theme = buttonTheme;
			buttonOK.Text = "OK";
			buttonOK.TabIndex = 2;

			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(312, 140);
			buttonCancel.Size = new Size(72, 24);
			buttonCancel.Style.Theme = buttonTheme;
			buttonCancel.Text = "Cancel";
			buttonCancel.TabIndex = 3;

			containerPanel1.Size = new Size(400, 180);
			// All four border flags are set, so the panel is outlined on every side.
			containerPanel1.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Top | ContainerPanelBorder.Right | ContainerPanelBorder.Bottom;
			containerPanel1.Style.BackColor = panelBack;
			containerPanel1.Style.FadeColor = panelFade;
			containerPanel1.Style.FillStyle = FillStyle.VerticalFading;
			containerPanel1.Controls.Add(buttonCancel);
			containerPanel1.Controls.Add(buttonOK);
			containerPanel1.Controls.Add(labelMessage);
			containerPanel1.Controls.Add(header1);
			// Anchors are set after the panel has its size and children, so the margins each
			// control keeps are measured inside the 400 x 180 panel. When the panel is resized,
			// the buttons stay at the bottom right and the label stretches.
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			return containerPanel1;
		}
	}
}
