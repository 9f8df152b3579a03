/*
 * Design-time behavior for the ribbon control in the Windows Forms designer. Initialize subscribes
 * to host and component-change events and builds the context-menu verbs and a small help button
 * whose items either apply a theme preset or open help. When the host finishes loading, or when a
 * ribbon is added afterwards, the designer makes sure the ribbon's client container exists and
 * places the help button on the control. Removing the ribbon also destroys the items held by its
 * application menu, status bar and quick access toolbar. WndProc passes mouse moves and clicks to
 * the help button before the designer handles them.
 */
namespace ObriRex.ActionSet.RibbonUI.Design
{
    using System.ComponentModel;

    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Collections;
    using ObriRex.ActionSet.Common;
    using System;
    using System.Windows.Forms.Design;
    using System.Windows.Forms;

    #region RibbonDesigner
    /// <summary>
    /// Designer attached to a Ribbon. State is shared between event handlers: m_Loaded gates work
    /// that must wait for the host to finish loading, and m_ThemeController is filled in by
    /// HasController before any style handler reads it.
    /// </summary>
    internal class RibbonDesigner : RibbonControlDesigner
    {
        #region Members
        /// <summary>
        /// Set while ComponentRemoving destroys the ribbon's child items, so the removing events
        /// those destructions raise are ignored instead of handled again.
        /// </summary>
        bool m_Removing;
        /// <summary>
        /// Becomes true only in Host_LoadComplete; until then ComponentAdded does nothing.
        /// </summary>
        bool m_Loaded;
        /// <summary>
        /// Help button hosted inside the ribbon at design time; created in Initialize and added to
        /// the control on load or on the first mouse move.
        /// </summary>
        HelpMeButtonCtrl m_HelpMeButtonCtrl;
        /// <summary>
        /// Built once in Initialize and returned unchanged by Verbs.
        /// </summary>
        DesignerVerbCollection m_Verbs;
        /// <summary>
        /// Cached by HasController; each style handler reads it only after HasController has
        /// returned true.
        /// </summary>
        RibbonThemeController m_ThemeController;
        #endregion

        #region Constructors & Destructor

        public RibbonDesigner()
        {

        }

        #endregion

        #region Overridden Implementation

        public override void Initialize(IComponent component)
        {
            // The base call must run first, because Host and ComponentChangeService come from the
            // site it sets up.
            base.Initialize(component);

            Host.LoadComplete += new EventHandler(Host_LoadComplete);
            ComponentChangeService.ComponentAdded += new ComponentEventHandler(ComponentChangeService_ComponentAdded);
            ComponentChangeService.ComponentRemoving += new ComponentEventHandler(ComponentChangeService_ComponentRemoving);
            ComponentChangeService.ComponentRemoved += new ComponentEventHandler(ComponentChangeService_ComponentRemoved);

            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add(new DesignerVerb("Add Tab", new EventHandler(OnAddPageVerb)));
            m_Verbs.Add(new DesignerVerb("Controls Explorer", new EventHandler(OnShowControlListVerb)));
            m_Verbs.Add(new DesignerVerb("About .NET WinForms Suite", new EventHandler(OnAbout)));

            // Items are HelpMeItem instances, and their Group strings decide which heading each
            // entry appears under in the help button.
            ArrayList items = new ArrayList();

            items.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaulStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Blue", "", new EventHandler(OnBlueStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Cyan", "", new EventHandler(OnCyanStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Green", "", new EventHandler(OnGreenStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Yellow", "", new EventHandler(OnYellowStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Gold", "", new EventHandler(OnGoldStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Salmon", "", new EventHandler(OnSalmonStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Pink", "", new EventHandler(OnPinkStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Violet", "", new EventHandler(OnVioletStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Plum", "", new EventHandler(OnPlumStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Purple", "", new EventHandler(OnPurpleStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Black", "", new EventHandler(OnBlackStyle)));

            items.Add(new HelpMeItem("How Do I", "Anatomy of the RibbonUI", "", new EventHandler(OnAnatomyOfRibbonUI)));
            items.Add(new HelpMeItem("How Do I", "How to Build a RibbonUI Application", "", new EventHandler(OnHowToBuild)));
            items.Add(new HelpMeItem("How Do I", "Group Panel Layouts", "", new EventHandler(OnGroupPanelLayouts)));

            items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));

            items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));


            items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));


            // Sized to 14 by 14; its position is set only when it is added to the control.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RibbonUI", items, 200);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only on an explicit dispose, with the same services they were
            // attached to in Initialize.
            if (disposing)
            {
                Host.LoadComplete -= new EventHandler(Host_LoadComplete);
                ComponentChangeService.ComponentAdded -= new ComponentEventHandler(ComponentChangeService_ComponentAdded);
                ComponentChangeService.ComponentRemoved -= new ComponentEventHandler(ComponentChangeService_ComponentRemoved);
                ComponentChangeService.ComponentRemoving -= new ComponentEventHandler(ComponentChangeService_ComponentRemoving);

            }
            base.Dispose(disposing);
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);
            // The hint text is drawn only while the ribbon has no tabs.
            if (Ribbon.Tabs.Count == 0)
            {
                // The hint area starts 24 pixels down and is as tall as the tab strip. For a 600
                // by 100 strip, (0,24,600,100) becomes (2,26,596,96) after Inflate(-2,-2), then
                // (2,26,593,93) after the size is reduced by 3.
                Rectangle rctBounds = new Rectangle(0, 24, Ribbon.Width, ((Ribbon)Control).RibbonTabsHeight);
                rctBounds.Inflate(-2, -2);
                rctBounds.Size -= new System.Drawing.Size(3, 3);
                StringFormat sf = StringFormat.GenericDefault;
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                pe.Graphics.DrawString("Please, use right click mouse to add Tab.", VisualManager.Instance.Font, Brushes.DarkGray, rctBounds, sf);
            }
        }

        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            // Once base initialization has run, the client container is created immediately for a
            // newly dropped ribbon, so the user never sees a ribbon without one.
            base.InitializeNewComponent(defaultValues);
            AssureChildContainersPresent();
        }

        protected override bool GetHitTest(Point point)
        {
            // Returning true hands the mouse to the control instead of the designer. The point
            // arrives in screen coordinates and is converted before the ribbon's own hit test
            // runs.
            if (base.GetHitTest(point))
                return true;

            ObriRex.ActionSet.RibbonUI.Ribbon.HTResult ht = Modifier.GetHitTest(Modifier.PointToClient(point));
            switch (ht)
            {
                case ObriRex.ActionSet.RibbonUI.Ribbon.HTResult.SizeE:
                case ObriRex.ActionSet.RibbonUI.Ribbon.HTResult.SizeS:
                // The HTResult values combine as flags, so a corner grip that is both east and
                // south sizing is listed as its own case.
                case ObriRex.ActionSet.RibbonUI.Ribbon.HTResult.SizeE | ObriRex.ActionSet.RibbonUI.Ribbon.HTResult.SizeS:
                case ObriRex.ActionSet.RibbonUI.Ribbon.HTResult.RibbonTabSize:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Idempotent: the icon is copied only when the application button has none, and a
        /// container is created only when none exists, so calling this from several places is
        /// harmless.
        /// </summary>
        private void AssureChildContainersPresent()
        {

            // The form's icon becomes the application button's bitmap only when a current form
            // with an icon exists and the button has no icon yet.
            if (Modifier.m_CurrentForm != null && Modifier.m_CurrentForm.Icon != null && Modifier.ApplicationButton.Icon == null)
                Modifier.ApplicationButton.Icon = Modifier.m_CurrentForm.Icon.ToBitmap();

            if (Modifier.ClientContainer == null)
            {
                // Creating the panel through the host sites it in the container, so it gets a name
                // and is serialized with the form.
                RibbonScrollablePanel container = (RibbonScrollablePanel)Host.CreateComponent(typeof(RibbonScrollablePanel));

                // Setting the value through the property descriptor lets the designer record the
                // change. The direct assignment that follows sets the reference even if the
                // descriptor lookup returns null.
                PropertyDescriptor pd = TypeDescriptor.GetProperties(Modifier)["ClientContainer"];
                if (pd != null)
                    pd.SetValue(Modifier, container);
                Modifier.ClientContainer = container;
                container.EndInit();
            }
        }

        public override bool CanBeParentedTo(IDesigner parentDesigner)
        {
            
            // The ribbon may only be placed directly on a Form; every other parent is refused
            // before the base rules are checked.
            if (!(parentDesigner.Component is Form))
                return false;

            return base.CanBeParentedTo(parentDesigner);
        }
        #endregion

        #region VerbsEvents
        /// <summary>
        /// Each style handler follows the same pattern. It checks for a theme controller, shows a
        /// message if none is found, then writes Theme and Color through property descriptors so
        /// the designer records them, and finally assigns them directly. The presets differ only in
        /// those two values; Black is the one preset that uses RibbonTheme.Black.
        /// </summary>
        private void OnRoyalBlueStyle(object sender, EventArgs e)
        {
            // HasController also stores the controller it finds, and ThemeController below depends
            // on that.
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.RoyalBlue);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.RoyalBlue;
        }

        private void OnPurpleStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Purple);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Purple;
        }

        private void OnPlumStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Plum);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Plum;
        }

        private void OnVioletStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Violet);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Violet;
        }

        private void OnPinkStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Pink);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Pink;
        }

        private void OnSalmonStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Salmon);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Salmon;
        }

        private void OnGoldStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Gold);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Gold;
        }

        private void OnCyanStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Cyan);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Cyan;


        }

        private void OnDefaulStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Default);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Default;
        }

        private void OnBlackStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Black);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Default);
            ThemeController.Theme = RibbonTheme.Black;
            ThemeController.Color = RibbonThemeColor.Default;
        }

        private void OnYellowStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Yellow);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Yellow;

        }

        private void OnGreenStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Green);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Green;

        }

        private void OnBlueStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Blue);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Blue;


        }

        /// <summary>
        /// Each help handler fetches the designer's help service, clears the context attributes and
        /// then shows a fixed page; OnClassRef looks up a keyword instead of a page.
        /// </summary>
        private void OnAnatomyOfRibbonUI(object sender, EventArgs e)
        {
            IHelpService helpServ = (IHelpService)GetService(typeof(IHelpService));
            helpServ.ClearContextAttributes();
            helpServ.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/Anatomy%20of%20the%20RibbonUI.html");
        }

        private void OnHowToBuild(object sender, EventArgs e)
        {
            IHelpService helpServ = (IHelpService)GetService(typeof(IHelpService));
            helpServ.ClearContextAttributes();
            helpServ.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/How%20to%20Build%20a%20RibbonUI%20Application.html");
        }

        private void OnGroupPanelLayouts(object sender, EventArgs e)
        {
            IHelpService helpServ = (IHelpService)GetService(typeof(IHelpService));
            helpServ.ClearContextAttributes();
            helpServ.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/GroupPanelLayouts.html");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService helpServ = (IHelpService)GetService(typeof(IHelpService));
            helpServ.ClearContextAttributes();
            helpServ.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/Overview.html");
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService helpServ = (IHelpService)GetService(typeof(IHelpService));
            helpServ.ClearContextAttributes();
            helpServ.ShowHelpFromKeyword(@"ObriRex.ActionSet.RibbonUI.Ribbon");
        }

        private void OnAbout(object sender, EventArgs e)
        {
            // Shown modally, so the designer waits until the dialog closes.
            AboutForm af = new AboutForm();
            af.ShowDialog();
        }
        #endregion

        #region EventHandling
        private void Host_LoadComplete(object sender, EventArgs e)
        {
            // Load finishing is the first point at which deserialized values are in place, so the
            // container check and the ribbon's EndInit run here and not in Initialize.
            AssureChildContainersPresent();
            Ribbon.EndInit();
            m_Loaded = true;


            // The help button is added only once and is anchored to the top-right corner. On an
            // 800-pixel-wide ribbon it sits at left 680, top 8.
            if (!Control.Controls.Contains(m_HelpMeButtonCtrl))
            {
                m_HelpMeButtonCtrl.Left = Control.Width - 120;
                m_HelpMeButtonCtrl.Top = 8;
                m_HelpMeButtonCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Right;

                Control.Controls.Add(m_HelpMeButtonCtrl);
            }

            // Brought to the front on every load so the ribbon's own children do not cover it.
            m_HelpMeButtonCtrl.BringToFront();

        }

        private void ComponentChangeService_ComponentAdded(object sender, ComponentEventArgs e)
        {
            // Adds during loading are ignored; only a ribbon added after load needs its containers
            // created here.
            if (!m_Loaded)
                return;

            if (e.Component == Modifier)
            {
                AssureChildContainersPresent();
            }
        }

        private void ComponentChangeService_ComponentRemoved(object sender, ComponentEventArgs e)
        {
        }

        private void ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
        {
            // Destroying a child component raises ComponentRemoving again, and this guard makes
            // those nested events return at once.
            if (m_Removing)
                return;

            if (e.Component == Modifier)
            {
                m_Removing = true;
                // Each collection is copied to an array before the loop, so destroying items
                // cannot disturb the enumeration even if it shrinks the live collection.
                object[] criteria = Modifier.ApplicationButton.MenuItems.ToArray();
                foreach (object self in criteria)
                {
                    // Only entries that are Components are destroyed through the host; other
                    // objects are left as they are.
                    if (self is Component)
                        Host.DestroyComponent(self as Component);
                }

                criteria = Modifier.StatusBar.Items.ToArray();
                foreach (object self in criteria)
                {
                    if (self is Component)
                        Host.DestroyComponent(self as Component);
                }

                criteria = Modifier.QuickAccessToolbar.Items.ToArray();
                foreach (object self in criteria)
                {
                    if (self is Component)
                        Host.DestroyComponent(self as Component);
                }

                // Cleared after all three collections are processed, so the next removal of a
                // ribbon is handled again.
                m_Removing = false;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Adds "Add Tab", "Controls Explorer" and "About" to the designer's context menu in that
        /// order.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                return m_Verbs;
            }
        }

        RibbonThemeController ThemeController
        {
            get { return m_ThemeController; }
        }

        /// <summary>
        /// Scans the designer container, and the first RibbonThemeController found is cached and
        /// has EndInit called each time this property is read. If none is found it returns false
        /// and leaves the cached value unchanged.
        /// </summary>
        bool HasController
        {
            get
            {
                foreach (Component c in Host.Container.Components)
                {
                    if (c is RibbonThemeController)
                    {
                        m_ThemeController = c as RibbonThemeController;
                        m_ThemeController.EndInit();
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The client container and application button are added to the base list, so designer
        /// operations on the ribbon, such as copy, include them too.
        /// </summary>
        public override ICollection AssociatedComponents
        {
            get
            {
                ArrayList list = new ArrayList(base.AssociatedComponents);
                list.Add(Modifier.ClientContainer);
                list.Add(Modifier.ApplicationButton);
                return list;
            }
        }

        /// <summary>
        /// Typed view of the base Ribbon property; all ribbon-specific members in this designer are
        /// reached through it.
        /// </summary>
        protected Ribbon Modifier
        {
            get { return (Ribbon)Ribbon; }
        }
        #endregion

        #region Messages
        protected override void WndProc(ref Message m)
        {
            try
            {
                // On mouse moves the help button is added if it is missing, using the same
                // placement as in Host_LoadComplete. It then gets the cursor position, which is in
                // screen coordinates.
                if (m.Msg == (int)Win32.Msgs.WM_MOUSEMOVE)
                {

                    if (!Control.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left = Control.Width - 120;
                        m_HelpMeButtonCtrl.Top = 8;
                        m_HelpMeButtonCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Right;

                        Control.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }

                    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
                }

                else if (m.Msg == (int)Win32.Msgs.WM_LBUTTONUP)
                {
                    // When the help button takes the click, default window processing runs and the
                    // base designer handling is skipped, so the click does not also act on the
                    // ribbon in the designer.
                    if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position))
                    {
                        DefWndProc(ref m);
                        return;
                    }
                }
            }
            catch
            {
            }
            // Reached for every message not consumed above, including after an exception in the
            // help button handling.
            base.WndProc(ref m);
        }
        #endregion
    }

    /// <summary>
    /// Describes one entry of the help button: the heading it belongs to, its display text, a
    /// keyword and the handler run when it is chosen.
    /// </summary>
    internal class HelpMeItem
    {
        public string Group;
        public string Text;
        public string Keyword;
        public EventHandler Handler;

        /// <summary>
        /// This overload leaves Handler null.
        /// </summary>
        public HelpMeItem(string group, string text, string keyword)
        {
            Group = group;
            Text = text;
            Keyword = keyword;
        }

        public HelpMeItem(string group, string text, string keyword, EventHandler handler)
        {
            Group = group;
            Text = text;
            Keyword = keyword;
            Handler = handler;
        }
    }
    #endregion


}
