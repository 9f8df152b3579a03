/*
 * Builds a borderless ribbon window that demonstrates ObriRex.ActionSet controls. Main sets the
 * runtime licence key and fills a Ribbon with three tabs, two of which carry a ribbon group. It
 * also gives the ribbon a scrollable client panel and builds one page control per tab up front.
 * The static fields join these pieces: s_pages holds the pages in tab order. ShowPage runs once at
 * start and again on each ActiveTabChanged, and puts the page whose index matches the active tab
 * into s_client. Each helper method builds one group or page and returns it without a parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI;

namespace ObriRex.ActionSet.Example
{
    /// <summary>
    /// A ribbon window built as the program builds its own; each tab shows in the client area
    /// controls the program does not use. The licence key is set as the program sets it; the
    /// licence check then runs on the first control.
    /// </summary>
    static class Program
    {
        static Ribbon s_ribbon;
        static RibbonPanel s_client;
        static Control[] s_pages;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The key is set before the Ribbon below, the first ActionSet control, is constructed.
            ObriRex.ActionSet.Licensing.RunTimeLicenseKey = "<ACTIONSET_RUNTIME_LICENSE_KEY>";

            Form form = new Form();
            // The form has no system frame. The Ribbon, docked to fill it, covers the whole client
            // area.
            form.FormBorderStyle = FormBorderStyle.None;
            form.ClientSize = new Size(900, 640);

            s_ribbon = new Ribbon();
            // BeginInit here and EndInit after the ribbon joins the form bracket the whole setup,
            // following the ISupportInitialize pattern. ShowPage runs only after EndInit.
            s_ribbon.BeginInit();
            s_ribbon.Dock = DockStyle.Fill;
            s_ribbon.Text = "ObriRex ActionSet";
            s_ribbon.FormBackground = RibbonBackground.Blue;

            RibbonScrollablePanel scroll = new RibbonScrollablePanel();
            s_client = new RibbonPanel();
            s_client.FormBackground = RibbonBackground.Blue;
            s_client.Size = new Size(880, 420);
            // s_client is wrapped in the scrollable panel. The panel is then made the ribbon's
            // client container and also added to the ribbon's controls.
            scroll.InnerControl = s_client;
            s_ribbon.ClientContainer = scroll;
            s_ribbon.Controls.Add(scroll);

            RibbonTab navigators = new RibbonTab();
            navigators.Text = "Navigators";
            RibbonTab galleries = new RibbonTab();
            galleries.Text = "Galleries";
            galleries.Controls.Add(GalleryGroup());
            RibbonTab editors = new RibbonTab();
            editors.Text = "Editors";
            editors.Controls.Add(EditorGroup());
            s_ribbon.Tabs.Add(navigators);
            s_ribbon.Tabs.Add(galleries);
            s_ribbon.Tabs.Add(editors);
            s_ribbon.StatusBar.Text = "Ready";

            // ShowPage picks a page by the active tab's index, so this array must follow the order
            // of the Tabs.Add calls above: Navigators 0, Galleries 1, Editors 2. A tab added
            // without a matching page would index past the end of the array.
            s_pages = new Control[] { NavigatorPage(), GalleryPage(), EditorPage() };
            s_ribbon.ActiveTabChanged += delegate { ShowPage(); };

            form.Controls.Add(s_ribbon);
            s_ribbon.EndInit();
            ShowPage();
            Application.Run(form);
        }

        static void ShowPage()
        {
            s_client.Controls.Clear();
            // For example, when Galleries is active, IndexOf returns 1 and GalleryPage's panel is
            // shown. Controls.Clear removes the previous page without disposing it, so each page
            // is built once and reused.
            s_client.Controls.Add(s_pages[s_ribbon.Tabs.IndexOf(s_ribbon.ActiveTab)]);
        }

        /// <summary>
        /// Each string becomes one item. Group("Forms", "Customer Form") gives a group with one
        /// item, and passing no strings gives an empty group.
        /// </summary>
        static NavigatorGroup Group(string text, params string[] items)
        {
            NavigatorGroup group = new NavigatorGroup(text);
            foreach (string item in items)
                group.Items.Add(new NavigatorGroupItem(item));
            return group;
        }

        /// <summary>
        /// The group hosts an arbitrary control rather than a list of items. Below it holds a
        /// SimpleNavigator and a MonthCalendar.
        /// </summary>
        static NavigatorControlGroup ControlGroup(string text, Control control)
        {
            NavigatorControlGroup group = new NavigatorControlGroup();
            group.Text = text;
            group.Control = control;
            return group;
        }

        static Control NavigatorPage()
        {
            Panel page = new Panel();
            page.BackColor = Color.Transparent;
            page.Size = new Size(880, 420);

            OutlookNavigator outlook = new OutlookNavigator();
            // The four navigators sit side by side, each 400 pixels tall, at x = 5, 215, 425 and
            // 585, with 10-pixel gaps between them.
            outlook.Bounds = new Rectangle(5, 5, 200, 400);
            SimpleNavigator mail = new SimpleNavigator();
            mail.Items.Add(new NavigatorGroupSubitem("Inbox"));
            mail.Items.Add(new NavigatorGroupSubitem("Sent Items"));
            outlook.Groups.Add(ControlGroup("Mail", mail));
            outlook.Groups.Add(ControlGroup("Calendar", new MonthCalendar()));
            page.Controls.Add(outlook);

            AccessNavigator access = new AccessNavigator();
            access.Bounds = new Rectangle(215, 5, 200, 400);
            access.Groups.Add(Group("Tables", "Customers", "Orders"));
            access.Groups.Add(Group("Forms", "Customer Form"));
            page.Controls.Add(access);

            AccessNavigatorPanel panel = new AccessNavigatorPanel();
            panel.Bounds = new Rectangle(425, 5, 150, 400);
            panel.Groups.Add(Group("Reports", "Sales", "Stock"));
            page.Controls.Add(panel);

            AccessNavigatorMDI mdi = new AccessNavigatorMDI();
            mdi.Bounds = new Rectangle(585, 5, 290, 400);
            mdi.Groups.Add(Group("Queries", "Open Orders"));
            page.Controls.Add(mdi);
            // The tab holding a TextBox is added after the MDI navigator has been placed on the
            // page.
            mdi.AddTab("Notes", new TextBox());
            return page;
        }

        static RibbonGroupPanel GalleryGroup()
        {
            RibbonGroupPanel group = new RibbonGroupPanel();
            group.Text = "Styles";
            group.Size = new Size(260, 99);
            RibbonGallery gallery = new RibbonGallery();
            // The gallery's 250 by 70 bounds fit inside the group's 260 by 99 size.
            gallery.Bounds = new Rectangle(3, 3, 250, 70);
            AddGalleryItems(gallery);
            group.Controls.Add(gallery);
            return group;
        }

        static void AddGalleryItems(RibbonGallery gallery)
        {
            // Each item's text is the enum member's name, and its image is the matching clip art.
            // The third argument is null for every item.
            foreach (RibbonClipArtType art in new RibbonClipArtType[] { RibbonClipArtType.AccessFormDatasheet, RibbonClipArtType.AccessFormWizard, RibbonClipArtType.AddressBook })
                gallery.Items.Add(new RibbonGalleryItem(art.ToString(), RibbonClipArt.GetClipArtImage(art), null));
        }

        static Control GalleryPage()
        {
            Panel page = new Panel();
            page.BackColor = Color.Transparent;
            page.Size = new Size(880, 420);
            RibbonGalleryDropDown dropDown = new RibbonGalleryDropDown();
            dropDown.Bounds = new Rectangle(10, 10, 300, 80);
            // A RibbonGalleryDropDown is passed where AddGalleryItems takes a RibbonGallery, so it
            // is usable as one. Both galleries get the same three items.
            AddGalleryItems(dropDown);
            page.Controls.Add(dropDown);
            return page;
        }

        static RibbonGroupPanel EditorGroup()
        {
            RibbonGroupPanel group = new RibbonGroupPanel();
            group.Text = "Edit";
            group.Size = new Size(467, 99);
            RibbonTextBox text = new RibbonTextBox();
            text.Bounds = new Rectangle(3, 3, 150, 22);
            text.Text = "##Formatted #Btext#B-";
            group.Controls.Add(text);
            RibbonComboBox combo = new RibbonComboBox();
            combo.Bounds = new Rectangle(3, 30, 150, 22);
            combo.Items.AddRange(new object[] { "Blue", "Black" });
            // Index 0 selects "Blue" when the page first shows.
            combo.SelectedIndex = 0;
            group.Controls.Add(combo);

            RibbonButtonGroup buttons = new RibbonButtonGroup();
            buttons.Bounds = new Rectangle(160, 3, 160, 24);
            // Three 50-pixel items take 150 pixels, which fits the group's 160-pixel width.
            foreach (string caption in new string[] { "Left", "Center", "Right" })
            {
                RibbonButtonGroupItem item = new RibbonButtonGroupItem();
                item.Text = caption;
                item.Size = new Size(50, 22);
                buttons.Controls.Add(item);
            }
            group.Controls.Add(buttons);
            return group;
        }

        static Control EditorPage()
        {
            Panel page = new Panel();
            page.BackColor = Color.Transparent;
            page.Size = new Size(880, 420);

            RibbonAlert alert = new RibbonAlert();
            alert.Bounds = new Rectangle(10, 10, 400, 30);
            page.Controls.Add(alert);
            // The alert is shown after it has been added to the page, with a small clip-art image.
            alert.Show("An alert with a clip-art image.", RibbonClipArtSmallType.AddressBook);

            RibbonDivider divider = new RibbonDivider();
            divider.Bounds = new Rectangle(10, 50, 400, 4);
            page.Controls.Add(divider);

            RibbonHScrollBar hScroll = new RibbonHScrollBar();
            hScroll.Bounds = new Rectangle(10, 70, 400, 17);
            page.Controls.Add(hScroll);
            RibbonVScrollBar vScroll = new RibbonVScrollBar();
            vScroll.Bounds = new Rectangle(420, 10, 17, 200);
            page.Controls.Add(vScroll);

            return page;
        }
    }
}
