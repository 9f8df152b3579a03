/*
 * Builds a ready-made task panel for a form designer. The panel and its eight items are created
 * through the designer host, so they become sited, named components, while the three style objects
 * are plain instances that are only configured and attached. Names come from
 * FormTemplateFactory.GenerateNewName, checked against the reference service. Each item then gets
 * a caption, an empty description and an image read from an embedded resource. All setup runs
 * between BeginInit and EndInit, and the finished panel is returned as a Control.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// These attributes keep the class out of the toolbox and off the design surface. It holds only
	/// a static factory method.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class FormTemplatesFactoryTaskPanel
	{


		/// <summary>
		/// Every call creates nine new components in the given designer host, so designerHost must
		/// not be null. Each item asks for the base name TaskPanelItem, so keeping the item names
		/// distinct is left to GenerateNewName.
		/// </summary>
		public static System.Windows.Forms.Control CreateTaskPanel1Controls(IDesignerHost designerHost, IReferenceService referenceService)
		{
			// The style objects are created with new rather than CreateComponent, so the host does
			// not name or track them. They reach the designer only through the Style property set
			// further down.
			TaskPanelStyle taskpanelstyle1 = new TaskPanelStyle();
			TaskPanelHeaderStyle taskpanelheaderstyle1 = new TaskPanelHeaderStyle();
			TaskPanelPanelStyle taskpanelpanelstyle1 = new TaskPanelPanelStyle();
			// The panel is created first and named from the base taskPanel1. Later, Name is set to
			// the literal taskPanel1, so that literal replaces whatever GenerateNewName returned.
			TaskPanel taskpanel1 = designerHost.CreateComponent(typeof(TaskPanel), FormTemplateFactory.GenerateNewName("taskPanel1", designerHost, referenceService)) as TaskPanel;
			TaskPanelItem taskpanelitem1 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
			TaskPanelItem taskpanelitem2 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
			TaskPanelItem taskpanelitem3 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
			TaskPanelItem taskpanelitem4 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
			TaskPanelItem taskpanelitem5 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
			TaskPanelItem taskpanelitem6 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
			TaskPanelItem taskpanelitem7 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
			TaskPanelItem taskpanelitem8 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;

			// 
			// taskPanel1
			// 
			taskpanel1.BeginInit();
			// All eight items are added as one array, in the order listed, inside the
			// initialization bracket. Their properties are filled in only after they are already
			// in the collection.
			taskpanel1.Items.AddRange(new ObriRex.EntrySet.Controls.TaskPanelItem[] {
            taskpanelitem1,
            taskpanelitem2,
            taskpanelitem3,
            taskpanelitem4,
            taskpanelitem5,
            taskpanelitem6,
            taskpanelitem7,
            taskpanelitem8});
			// The header gets its own colour pair, font and a text indent of 36. The panel body
			// below uses an indent of 22.
			taskpanelheaderstyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(171)), ((System.Byte)(255)));
			taskpanelheaderstyle1.FadeColor = System.Drawing.Color.SteelBlue;
			taskpanelheaderstyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			taskpanelheaderstyle1.ForeColor = System.Drawing.Color.LightCyan;
			taskpanelheaderstyle1.TextIndent = 36;
			// The header and panel styles are attached to taskpanelstyle1 before that style is
			// assigned to the panel. The panel therefore receives one fully built style object.
			taskpanelstyle1.HeaderStyle = taskpanelheaderstyle1;
			taskpanelpanelstyle1.BackColor = System.Drawing.Color.LightBlue;
			taskpanelpanelstyle1.BorderColor = System.Drawing.Color.SteelBlue;
			taskpanelpanelstyle1.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			taskpanelpanelstyle1.DescriptonColor = System.Drawing.Color.SteelBlue;
			taskpanelpanelstyle1.FadeColor = System.Drawing.Color.LightSkyBlue;
			taskpanelpanelstyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			taskpanelpanelstyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(87)));
			taskpanelpanelstyle1.HighlightColor = System.Drawing.Color.SteelBlue;
			taskpanelpanelstyle1.TextIndent = 22;
			taskpanelstyle1.PanelStyle = taskpanelpanelstyle1;
			taskpanel1.Location = new System.Drawing.Point(52, 16);
			taskpanel1.Name = "taskPanel1";
			taskpanel1.Size = new System.Drawing.Size(184, 203);
			taskpanel1.Style = taskpanelstyle1;
			taskpanel1.TabIndex = 0;
			taskpanel1.Text = "Tasks";

			// 
			// TaskPanelItem1
			// 
			taskpanelitem1.Description = "";
			// Each image is loaded from a stream that Helper.GetResourceStream returns for a
			// dotted embedded resource name. Image.FromStream requires that stream to stay open
			// for the life of the image, so it is not closed here.
			taskpanelitem1.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.Customer.gif"));
			taskpanelitem1.Text = "New Customer";
			// 
			// TaskPanelItem2
			// 
			taskpanelitem2.Description = "";
			taskpanelitem2.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.Item.gif"));
			taskpanelitem2.Text = "New Item";
			// 
			// TaskPanelItem3
			// 
			taskpanelitem3.Description = "";
			taskpanelitem3.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.Quote.gif"));
			taskpanelitem3.Text = "New Quote";
			// 
			// TaskPanelItem4
			// 
			taskpanelitem4.Description = "";
			taskpanelitem4.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.SalesOrder.gif"));
			taskpanelitem4.Text = "New Sales Order";
			// 
			// TaskPanelItem5
			// 
			taskpanelitem5.Description = "";
			taskpanelitem5.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.Invoice.gif"));
			taskpanelitem5.Text = "New Invoice";
			// 
			// TaskPanelItem6
			// 
			taskpanelitem6.Description = "";
			taskpanelitem6.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.ReceivePayment.gif"));
			taskpanelitem6.Text = "Receive Payment";
			// 
			// TaskPanelItem7
			// 
			taskpanelitem7.Description = "";
			taskpanelitem7.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.CashSale.gif"));
			taskpanelitem7.Text = "New Cash Sale";
			// 
			// TaskPanelItem8
			// 
			taskpanelitem8.Description = "";
			taskpanelitem8.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Common.Helper.GetResourceStream("FormManager.FormTemplate.Images.CreditMemo.gif"));
			taskpanelitem8.Text = "New Credit Memo";
			// EndInit closes the bracket opened by BeginInit. It must come after the items, styles
			// and layout are set, so the panel finishes initializing with all of them in place.
			taskpanel1.EndInit();
			return taskpanel1;
		}
	}
}
