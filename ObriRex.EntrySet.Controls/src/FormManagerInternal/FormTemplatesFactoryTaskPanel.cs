/*
 * Builds a preconfigured task panel for a form template inside a design-time host and returns it
 * ready to be placed on a form. The single static method creates the panel and its eight items
 * through the designer host, so they exist as designer components with generated names. Style
 * objects are assembled separately and attached to the panel. Items get a caption and an image
 * decoded from an embedded resource. All setup happens between BeginInit and EndInit on the panel.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Collections.Generic;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// The attributes keep this helper class out of the Toolbox and out of the designer's component
    /// tray; it is only called from code.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    class FormTemplatesFactoryTaskPanel
    {
        #region Task Panel

        /// <summary>
        /// The caller supplies the designer's services: designerHost creates each component and
        /// referenceService is passed to FormTemplateFactory.GenerateNewName to pick names. The
        /// caller receives the panel as a Control and its items through the panel's Items
        /// collection.
        /// </summary>
        public static Control CreateTaskPanel1Controls(IDesignerHost designerHost, IReferenceService referenceService)
        {
            // The three style objects are created with new rather than through the designer host,
            // so they are plain values held by the panel and not designer components.
            TaskPanelStyle taskPanelStyle = new TaskPanelStyle();
            TaskPanelHeaderStyle taskPanelPanelHeaderStyle = new TaskPanelHeaderStyle();
            TaskPanelPanelStyle taskPanelPanelStyle = new TaskPanelPanelStyle();
            // CreateComponent adds the panel to the host's container under the name returned by
            // GenerateNewName, seeded with the base "taskPanel1".
            TaskPanel taskPanel1 = designerHost.CreateComponent(typeof(TaskPanel), FormTemplateFactory.GenerateNewName("taskPanel1", designerHost, referenceService)) as TaskPanel;
            // All eight items share the base name "TaskPanelItem", and GenerateNewName is called
            // again for each one with the same base.
            TaskPanelItem taskPanelItem1 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            TaskPanelItem taskPanelItem2 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            TaskPanelItem taskPanelItem3 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            TaskPanelItem taskPanelItem4 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            TaskPanelItem taskPanelItem5 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            TaskPanelItem taskPanelItem6 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            TaskPanelItem taskPanelItem7 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            TaskPanelItem taskPanelItem8 = designerHost.CreateComponent(typeof(TaskPanelItem), FormTemplateFactory.GenerateNewName("TaskPanelItem", designerHost, referenceService)) as TaskPanelItem;
            ((System.ComponentModel.ISupportInitialize)(taskPanel1)).BeginInit();
            // 
            // taskPanel1
            // 
            taskPanel1.Items.AddRange(new ObriRex.EntrySet.Controls.TaskPanelItem[] {
            taskPanelItem1,
            taskPanelItem2,
            taskPanelItem3,
            taskPanelItem4,
            taskPanelItem5,
            taskPanelItem6,
            taskPanelItem7,
            taskPanelItem8});
            // With location (52, 16) and size 184 by 203 the panel's right edge is at x = 236 and
            // its bottom at y = 219.
            taskPanel1.Location = new System.Drawing.Point(52, 16);
            // This sets Name to the literal "taskPanel1", while the component was created under
            // the name from GenerateNewName on the line that creates the panel.
            taskPanel1.Name = "taskPanel1";
            taskPanel1.Size = new System.Drawing.Size(184, 203);
            // FromArgb with three arguments gives an opaque color, here red 64, green 171, blue
            // 255.
            taskPanelPanelHeaderStyle.BackColor = System.Drawing.Color.FromArgb(64, 171, 255);
            taskPanelPanelHeaderStyle.FadeColor = System.Drawing.Color.SteelBlue;
            taskPanelPanelHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            taskPanelPanelHeaderStyle.ForeColor = System.Drawing.Color.LightCyan;
            // The header's TextIndent of 36 is larger than the panel's 22 set below, so header
            // text starts further in than item text.
            taskPanelPanelHeaderStyle.TextIndent = 36;
            // Each style has to be filled in and attached to taskPanelStyle before taskPanelStyle
            // is assigned to the panel's Style.
            taskPanelStyle.HeaderStyle = taskPanelPanelHeaderStyle;
            taskPanelPanelStyle.BackColor = System.Drawing.Color.LightBlue;
            taskPanelPanelStyle.BorderColor = System.Drawing.Color.SteelBlue;
            taskPanelPanelStyle.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            taskPanelPanelStyle.DescriptonColor = System.Drawing.Color.SteelBlue;
            taskPanelPanelStyle.FadeColor = System.Drawing.Color.LightSkyBlue;
            taskPanelPanelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            taskPanelPanelStyle.ForeColor = System.Drawing.Color.FromArgb(34, 63, 87);
            taskPanelPanelStyle.HighlightColor = System.Drawing.Color.SteelBlue;
            taskPanelPanelStyle.TextIndent = 22;
            taskPanelStyle.PanelStyle = taskPanelPanelStyle;
            taskPanel1.Style = taskPanelStyle;
            taskPanel1.TabIndex = 0;
            // "Tasks" is the panel's Text, separate from the captions that each item sets below.
            taskPanel1.Text = "Tasks";
            // 
            // TaskPanelItem1
            // 
            taskPanelItem1.Description = "";
            // Every item follows this pattern: an empty description, an image decoded by
            // Image.FromStream from the embedded resource stream named here, and a caption. GDI+
            // expects the source stream to stay open for as long as the image is in use.
            taskPanelItem1.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.Customer.gif"));
            taskPanelItem1.Text = "New Customer";
            // 
            // TaskPanelItem2
            // 
            taskPanelItem2.Description = "";
            taskPanelItem2.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.Item.gif"));
            taskPanelItem2.Text = "New Item";
            // 
            // TaskPanelItem3
            // 
            taskPanelItem3.Description = "";
            taskPanelItem3.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.Quote.gif"));
            taskPanelItem3.Text = "New Quote";
            // 
            // TaskPanelItem4
            // 
            taskPanelItem4.Description = "";
            taskPanelItem4.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.SalesOrder.gif"));
            taskPanelItem4.Text = "New Sales Order";
            // 
            // TaskPanelItem5
            // 
            taskPanelItem5.Description = "";
            taskPanelItem5.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.Invoice.gif"));
            taskPanelItem5.Text = "New Invoice";
            // 
            // TaskPanelItem6
            // 
            taskPanelItem6.Description = "";
            taskPanelItem6.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.ReceivePayment.gif"));
            taskPanelItem6.Text = "Receive Payment";
            // 
            // TaskPanelItem7
            // 
            taskPanelItem7.Description = "";
            taskPanelItem7.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.CashSale.gif"));
            taskPanelItem7.Text = "New Cash Sale";
            // 
            // TaskPanelItem8
            // 
            taskPanelItem8.Description = "";
            taskPanelItem8.Image = System.Drawing.Image.FromStream(ObriRex.EntrySet.Controls.Design.RuntimeEngine.GetResourceStream("FormManager.FormTemplate.Images.CreditMemo.gif"));
            taskPanelItem8.Text = "New Credit Memo";
            ((System.ComponentModel.ISupportInitialize)(taskPanel1)).EndInit();
            // The panel is returned after EndInit has completed the batched initialization started
            // with BeginInit. The items are not returned on their own; they stay reachable through
            // the panel's Items.
            return taskPanel1;
        }

        #endregion
    }
}
