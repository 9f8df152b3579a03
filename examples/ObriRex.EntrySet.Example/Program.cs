/*
 * Builds one tabbed window that demonstrates ObriRex.EntrySet. Main sets the runtime licence key
 * and then creates five tab pages from the builder methods, passing each through Page. The pages
 * cover basic controls, lists, data-bound grids, the caption and validation extenders, and a form
 * template. The template page needs a design-time environment: TemplateSurface supplies a designer
 * host with a menu command service, and ComponentNames names components by their site names. The
 * using aliases make Button, Label, ListBox, GroupBox and TreeView mean the EntrySet types, while
 * TabPage stays the Windows Forms type.
 */
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common.CalcEngine;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.FormManagerInternal;
using ObriRex.EntrySet.Extenders.ValidationExtender;
using ObriRex.EntrySet.Extenders.VisualExtender;
using ObriRex.EntrySet.Lists;
using Button = ObriRex.EntrySet.Controls.Button;
using Label = ObriRex.EntrySet.Controls.Label;
using ListBox = ObriRex.EntrySet.Lists.ListBox;
using TabPage = System.Windows.Forms.TabPage;
using GroupBox = ObriRex.EntrySet.Controls.GroupBox;
using TreeView = ObriRex.EntrySet.Lists.TreeView;

namespace ObriRex.EntrySet.Example
{
    /// <summary>
    /// One window, one tab per group of EntrySet parts the program does not use. The licence key
    /// is set as the program sets it; the licence check then runs on the first control.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The key is set before any page builder runs, so it comes before the first EntrySet
            // control is constructed.
            ObriRex.EntrySet.Licensing.RunTimeLicenseKey = "<ENTRYSET_RUNTIME_LICENSE_KEY>";

            Form form = new Form();
            form.Text = "ObriRex EntrySet";
            form.ClientSize = new Size(760, 520);

            // The type is written in full so that it means the Windows Forms TabControl.
            System.Windows.Forms.TabControl tabs = new System.Windows.Forms.TabControl();
            tabs.Dock = DockStyle.Fill;
            // The builders run in the order of these calls. The tabs appear in the same order:
            // Controls, Lists, Grids, Extenders, Templates.
            tabs.TabPages.Add(Page("Controls", ControlsPage()));
            tabs.TabPages.Add(Page("Lists", ListsPage()));
            tabs.TabPages.Add(Page("Grids", GridsPage()));
            tabs.TabPages.Add(Page("Extenders", ExtendersPage()));
            tabs.TabPages.Add(Page("Templates", TemplatesPage()));
            form.Controls.Add(tabs);

            Application.Run(form);
        }

        static TabPage Page(string text, Control content)
        {
            TabPage page = new TabPage(text);
            // Docking to Fill overrides any size the builder gave the content, so each page's root
            // control takes the whole tab.
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            return page;
        }

        static Control ControlsPage()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoScroll = true;

            RichLabel richLabel = new RichLabel();
            richLabel.Size = new Size(220, 40);
            richLabel.Text = "#B+RichLabel#B- with #I+tags#I-";
            panel.Controls.Add(richLabel);

            GroupBox group = new GroupBox();
            group.Size = new Size(220, 80);
            group.Text = "GroupBox";
            panel.Controls.Add(group);

            Divider divider = new Divider();
            divider.Size = new Size(220, 10);
            panel.Controls.Add(divider);

            DatePicker date = new DatePicker();
            date.Size = new Size(160, 22);
            // DateTime.Today is midnight at the start of the current day, so the picker starts
            // with no time part.
            date.Value = DateTime.Today;
            panel.Controls.Add(date);

            ColorPicker color = new ColorPicker();
            color.Size = new Size(160, 22);
            color.Value = Color.SteelBlue;
            panel.Controls.Add(color);

            RichEditBox richEdit = new RichEditBox();
            richEdit.Size = new Size(220, 60);
            richEdit.Text = "RichEditBox";
            panel.Controls.Add(richEdit);

            TaskPanel taskPanel = new TaskPanel();
            taskPanel.Size = new Size(200, 140);
            taskPanel.Text = "TaskPanel";
            taskPanel.Items.Add(new TaskPanelItem(null, "Open", "Opens a record"));
            taskPanel.Items.Add(new TaskPanelItem(null, "Print", "Prints the list"));
            panel.Controls.Add(taskPanel);

            CommandButton command = new CommandButton();
            command.Size = new Size(140, 26);
            command.Text = "CommandButton";
            panel.Controls.Add(command);

            // The expression evaluator behind the ValidationExtender's calculated fields.
            Label result = new Label();
            result.Size = new Size(220, 22);
            // The calculation runs once, while the page is being built. The label text does not
            // change afterwards.
            result.Text = "2 * (3 + 4) = " + new ExpressionEvaluator().Calculate("2 * (3 + 4)", "0");
            panel.Controls.Add(result);

            return panel;
        }

        /// <summary>
        /// An OutlookList bound to a table of mails and a LightGrid bound to a table of orders,
        /// with its insert and total rows.
        /// </summary>
        static Control GridsPage()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();

            // The From and Subject columns take the default string type, while Received is typed
            // DateTime. Rows.Add fills the values in column order.
            DataTable mails = new DataTable();
            mails.Columns.Add("From");
            mails.Columns.Add("Subject");
            mails.Columns.Add("Received", typeof(DateTime));
            mails.Rows.Add("ann@example.org", "Lunch", DateTime.Now);
            mails.Rows.Add("bob@example.org", "Report", DateTime.Now.AddDays(-1));
            OutlookList mailList = new OutlookList();
            mailList.Size = new Size(360, 200);
            mailList.ShowStatusRow = true;
            mailList.StatusRowText = "Inbox";
            // DataSource is set before DataBind, which makes the list read the table.
            mailList.DataSource = mails;
            mailList.DataBind();
            panel.Controls.Add(mailList);

            DataTable orders = new DataTable();
            orders.Columns.Add("Name", typeof(string));
            orders.Columns.Add("Amount", typeof(int));
            orders.Rows.Add("Apple", 20);
            orders.Rows.Add("Banana", 5);
            LightGrid grid = new LightGrid();
            grid.Size = new Size(360, 200);
            grid.Text = "Orders";
            grid.DataSource = orders;
            // Columns is indexed only after DataBind. Index 1 is the second column, and the total
            // row uses it with the Sum function.
            grid.DataBind();
            grid.ShowInsertRow = true;
            grid.TotalRowColumn = grid.Columns[1];
            grid.TotalRowFunction = LightGridTotalRowFunction.Sum;
            panel.Controls.Add(grid);

            return panel;
        }

        static Control ListsPage()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();

            ListBox list = new ListBox();
            list.Size = new Size(200, 160);
            foreach (string text in new string[] { "Alpha", "Beta", "Gamma", "Delta" })
            {
                ListBoxItem item = new ListBoxItem();
                // The item holds the string itself as its main object, not a separate text
                // property.
                item.MainObject = text;
                list.Items.Add(item);
            }
            panel.Controls.Add(list);

            ListBoxDropDown dropDown = new ListBoxDropDown();
            dropDown.Size = new Size(160, 22);
            foreach (string text in new string[] { "North", "South", "East", "West" })
            {
                ListBoxItem item = new ListBoxItem();
                item.MainObject = text;
                dropDown.Items.Add(item);
            }
            panel.Controls.Add(dropDown);

            ColorList colors = new ColorList();
            colors.Size = new Size(200, 160);
            colors.Items.Add(new ColorListItem("Ocean", "Deep blue", Color.Navy));
            colors.Items.Add(new ColorListItem("Forest", "Dark green", Color.DarkGreen));
            panel.Controls.Add(colors);

            PictureList pictures = new PictureList();
            pictures.Size = new Size(200, 160);
            pictures.Items.Add(new PictureListItem("Report"));
            pictures.Items.Add(new PictureListItem("Chart"));
            panel.Controls.Add(pictures);

            RichListBox richList = new RichListBox();
            richList.Size = new Size(200, 160);
            richList.Items.Add(new RichListBoxItem("#B+Rich#B- item"));
            richList.Items.Add(new RichListBoxItem("Plain item"));
            panel.Controls.Add(richList);

            DataTable tasks = new DataTable();
            tasks.Columns.Add("Name");
            tasks.Columns.Add("Note");
            // Done is an int column, and the two rows give it 1 and 0.
            tasks.Columns.Add("Done", typeof(int));
            tasks.Rows.Add("Write the report", "Due on Friday", 1);
            tasks.Rows.Add("Call the bank", "About the loan", 0);
            MultiList multi = new MultiList();
            multi.Size = new Size(200, 160);
            multi.DataSource = tasks;
            // The member names are set before DataBind and name columns of the tasks table.
            // CheckMember reads the int Done column.
            multi.DisplayMemberText = "Name";
            multi.DisplayMemberDescription = "Note";
            multi.CheckMember = "Done";
            multi.DataBind();
            panel.Controls.Add(multi);

            MultiListDropDown multiDropDown = new MultiListDropDown();
            multiDropDown.Size = new Size(160, 22);
            foreach (string text in new string[] { "Low", "Normal", "High" })
                multiDropDown.Items.Add(new MultiListItem(text, ""));
            panel.Controls.Add(multiDropDown);

            TreeView tree = new TreeView();
            tree.Size = new Size(200, 160);
            // Nodes.Add returns the node it added, so "Reports" becomes a child of "Documents".
            Node documents = tree.Nodes.Add(new Node("Documents"));
            documents.Nodes.Add(new Node("Reports"));
            // Expanded is set so the child shows without a click.
            documents.Expanded = true;
            panel.Controls.Add(tree);

            return panel;
        }

        /// <summary>
        /// A VisualExtender painting captions beside two fields, and a ValidationExtender
        /// requiring the first.
        /// </summary>
        static Control ExtendersPage()
        {
            Panel panel = new Panel();
            TextBox name = new TextBox();
            // Both boxes start at x = 120 and are 30 pixels apart vertically. This leaves the
            // strip to their left free.
            name.Bounds = new Rectangle(120, 20, 200, 20);
            TextBox city = new TextBox();
            city.Bounds = new Rectangle(120, 50, 200, 20);
            panel.Controls.Add(name);
            panel.Controls.Add(city);

            VisualExtender visual = new VisualExtender();
            visual.GetCaption(name).Text = "Name";
            visual.GetCaption(name).VisibleCaption = true;
            visual.GetCaption(city).Text = "City";
            visual.GetCaption(city).VisibleCaption = true;
            // Only the city box has a shadow turned on.
            visual.GetShadow(city).Visible = true;

            ValidationExtender validation = new ValidationExtender();
            // Only the name box is required; the city box has no rule set.
            validation.GetValidator(name).Required.IsRequired = true;
            Label result = new Label();
            result.Bounds = new Rectangle(120, 110, 300, 22);
            Button check = new Button();
            check.Bounds = new Rectangle(120, 80, 100, 24);
            check.Text = "Validate";
            // The handler captures the extender and the result label. Each click runs Validate
            // again and shows "Valid" or "Not valid".
            check.Click += delegate { result.Text = validation.Validate() ? "Valid" : "Not valid"; };
            panel.Controls.Add(check);
            panel.Controls.Add(result);
            return panel;
        }

        /// <summary>
        /// A form template, built as the FormManager's designer builds it, through a design
        /// surface's host.
        /// </summary>
        static Control TemplatesPage()
        {
            TemplateSurface surface = new TemplateSurface();
            // DesignSurface offers an IDesignerHost service. The template builder creates its
            // components through this host.
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            // The builder gets the host and a ComponentNames instance, and returns one control.
            // That control is placed in a scrolling panel.
            Control login = FormTemplateFactoryForms.CreateLoginControls(host, new ComponentNames());
            Panel panel = new Panel();
            panel.AutoScroll = true;
            panel.Controls.Add(login);
            return panel;
        }
    }

    /// <summary>
    /// The designer host the templates create their components in, with the menu command
    /// service the EntrySet designers hook their commands into.
    /// </summary>
    class TemplateSurface : DesignSurface
    {
        /// <summary>
        /// The DesignSurface base creates a UserControl as the root component of the design.
        /// </summary>
        public TemplateSurface() : base(typeof(UserControl))
        {
            // MenuCommandService takes the surface as its service provider. It is registered in
            // the surface's own service container, so designers that ask the surface for
            // IMenuCommandService get this instance.
            ServiceContainer.AddService(typeof(IMenuCommandService), new MenuCommandService(this));
        }
    }

    /// <summary>
    /// The names the templates check new component names against: the site names.
    /// </summary>
    class ComponentNames : IReferenceService
    {
        public string GetName(object reference)
        {
            System.ComponentModel.IComponent component = reference as System.ComponentModel.IComponent;
            // Only a sited component with a non-null site name gives a name. Any other reference
            // gives an empty string. For example, a component sited as "textBox1" returns
            // "textBox1", while a plain string returns "".
            return component != null && component.Site != null && component.Site.Name != null ? component.Site.Name : string.Empty;
        }

        /// <summary>
        /// The as cast returns the reference itself when it is a component, and null otherwise.
        /// </summary>
        public System.ComponentModel.IComponent GetComponent(object reference) { return reference as System.ComponentModel.IComponent; }
        /// <summary>
        /// No lookup by name is done: every name gives null.
        /// </summary>
        public object GetReference(string name) { return null; }
        /// <summary>
        /// Both overloads report no references by returning an empty array.
        /// </summary>
        public object[] GetReferences() { return new object[0]; }
        public object[] GetReferences(Type baseType) { return new object[0]; }
    }
}
