/*
 * Builds a demo window for the Fusion.Controls library. Main loads a theme from Theme.xml beside
 * the executable into the ThemeManager singleton, then runs ExampleForm. The form's constructor
 * creates a themed menu, a tool strip and a title banner, and fills a scrolling flow panel with
 * assorted themed controls. Among them is a property grid pointed at the current theme.
 * ExampleModel gives the asset preview a fixed model asset to show.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fusion.Controls.Example
{
    /// <summary>
    /// Reads the theme, then shows each control of Fusion.Controls on one form.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The theme must be set before ExampleForm is built, because its constructor hands
            // CurrentTheme to the property grid. The path is resolved against
            // Application.StartupPath, so the result does not depend on the working directory.
            ThemeManager.Instance.CurrentTheme = new Theme(Path.Combine(Application.StartupPath, "Theme.xml"));
            Application.Run(new ExampleForm());
        }
    }

    class ExampleForm : Form
    {
        public ExampleForm()
        {
            Text = "Fusion.Controls example";
            ClientSize = new Size(1000, 700);

            MenuStrip menu = new MenuStrip();
            ThemeMenuStripItem file = new ThemeMenuStripItem();
            file.Text = "&File";
            ThemeMenuStripItem exit = new ThemeMenuStripItem();
            exit.Text = "E&xit";
            // Closing this form, which is the one passed to Application.Run, also ends the message
            // loop and so the program.
            exit.Click += delegate { Close(); };
            file.DropDownItems.Add(exit);
            file.DropDownItems.Add(new ThemeMenuStripSeparator());
            menu.Items.Add(file);

            ThemeToolStrip strip = new ThemeToolStrip();
            ThemeToolStripButton save = new ThemeToolStripButton();
            save.Text = "Save";
            // This Bitmap constructor scales the system information icon's bitmap to 16 by 16
            // pixels for the button image.
            save.NormalImage = new Bitmap(SystemIcons.Information.ToBitmap(), 16, 16);
            save.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            save.ImageAlign = ContentAlignment.MiddleLeft;
            save.TextAlign = ContentAlignment.MiddleRight;
            ThemeToolStripTab tab = new ThemeToolStripTab();
            tab.Text = "Tab";
            strip.Items.Add(save);
            strip.Items.Add(new ThemeToolStripSeparator());
            strip.Items.Add(tab);

            ShieldTitleControl shield = new ShieldTitleControl();
            shield.Text = "Fusion.Controls";
            shield.Dock = DockStyle.Top;

            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            flow.AutoScroll = true;

            TabContainerTitleControl title = new TabContainerTitleControl();
            title.Text = "Title";
            title.Size = new Size(300, 70);

            ThemeButton button = new ThemeButton();
            button.Text = "Theme button";
            button.CheckVisible = true;

            CommandLink link = new CommandLink();
            link.Text = "Command link";

            ColorComboControl color = new ColorComboControl();
            color.Size = new Size(60, 30);
            Label colorName = new Label();
            colorName.Text = color.Color.Name;
            // The label takes the starting colour name once here. The handler then updates it on
            // each later change; both read the same colour control.
            color.ColorChanged += delegate { colorName.Text = color.Color.Name; };

            ThemeSearchTextBox search = new ThemeSearchTextBox();
            search.Width = 160;

            ThemeRichTextBox rich = new ThemeRichTextBox();
            rich.Text = "Theme rich text box";
            rich.Size = new Size(200, 60);

            ChevronControl chevron = new ChevronControl();
            chevron.Text = "Chevron";

            AntiAliasLabel label = new AntiAliasLabel();
            label.Style = AntiAliasLabel.AntiAliasLabelStyle.Heading;
            label.Text = "Anti-alias label";
            label.Size = new Size(200, 30);

            AssetPreviewControl preview = new AssetPreviewControl();
            // The preview is filled from an ExampleModel instead of from a loaded project asset.
            preview.Populate(new ExampleModel());

            DirectoryControl directory = new DirectoryControl();
            directory.Size = new Size(220, 180);
            // SpecialFolder.Personal is the user's documents folder, so the directory control
            // starts there.
            directory.Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            GradientTreeView gradient = new GradientTreeView();
            // Nodes.Add(string) returns the new TreeNode, so the chained call adds "Node" as a
            // child of "Gradient tree view".
            gradient.Nodes.Add("Gradient tree view").Nodes.Add("Node");
            gradient.Size = new Size(160, 100);

            ThemeTreeView themed = new ThemeTreeView();
            themed.Nodes.Add("Theme tree view");
            themed.Size = new Size(160, 100);

            TabContainerHeaderControl header = new TabContainerHeaderControl();

            PropertyGridControl grid = new PropertyGridControl();
            grid.SelectedObject = ThemeManager.Instance.CurrentTheme;

            // The flow panel lays its children out in array order, wrapping to a new line when a
            // row is full.
            flow.Controls.AddRange(new Control[] { title, header, button, link, color, colorName, search, rich,
                chevron, label, preview, directory, gradient, themed, grid });

            // Docking works in reverse order of adding: the control added last is docked first. So
            // the menu takes the very top, the tool strip sits below it, the banner below that,
            // and the flow panel fills what is left.
            Controls.Add(flow);
            Controls.Add(shield);
            Controls.Add(strip);
            Controls.Add(menu);
            // Naming the menu as MainMenuStrip makes it the form's primary menu for keyboard
            // access.
            MainMenuStrip = menu;
        }
    }

    /// <summary>
    /// A model asset as a plug-in would hand it to the preview.
    /// </summary>
    class ExampleModel : IObject
    {
        /// <summary>
        /// A new id is made for each instance and then kept for its lifetime.
        /// </summary>
        Guid _Id = Guid.NewGuid();
        /// <summary>
        /// The name is fixed, and the setter ignores any value it is given.
        /// </summary>
        public override string Name { get { return "Ship"; } set { } }
        public override Guid Id { get { return _Id; } }
        public override bool Editable { get { return false; } }
        public override AssetType Type { get { return AssetType.Model; } }
        public override Guid TypeId { get { return Guid.Empty; } }
        /// <summary>
        /// The model neither loads nor saves: both calls return false without touching the stream.
        /// </summary>
        public override bool LoadFromProjectFile(Stream s, object tag) { return false; }
        public override bool SaveInProjectFile(Stream s) { return false; }
        public override void Export(Stream fs) { }
        public override void Import(Stream fs, IAssetManager globalAssetManager) { }
    }
}
