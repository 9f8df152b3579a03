/*
 * Gives CommandButton its design-time behaviour. Initialize caches the button and designer
 * services, subscribes to component removal and builds a help control whose entries apply preset
 * styles or open help. Style changes and item additions raise component change notifications so
 * the designer serializes them, and additions run inside a designer transaction. WndProc forwards
 * mouse enter, attaches the help control near the bottom-left corner on mouse move and lets the
 * button open its design-mode menu on a click. An enclosing ContainerPanel with LockSubcontrols
 * set removes the move and resize handles, and a verb toggles that lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Common.Design;

namespace ObriRex.EntrySet.Controls.Design
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    class CommandButtonDesigner : ControlDesigner
    {
        /// <summary>
        /// Window-message ids compared against Message.Msg in WndProc.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_MOUSEENTER = 0x02A1;
        private const int WM_MOUSELEAVE = 0x02A3;

        /// <summary>
        /// Set in Initialize only when the component is a CommandButton; most members below assume
        /// it is non-null.
        /// </summary>
        private CommandButton m_Button;
        private IComponentChangeService m_oComponentChangeService;
        private ISelectionService m_oSelectionService;
        private IDesignerHost m_oDesignerHost;

        /// <summary>
        /// Holds the two add verbs from the constructor plus, when the button sits inside a
        /// ContainerPanel, one lock verb kept current by the Verbs getter.
        /// </summary>
        private DesignerVerbCollection m_Verbs;
        /// <summary>
        /// Created in Initialize, added to the button's Controls on the first mouse move over it
        /// and removed again on mouse leave.
        /// </summary>
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;

        /// <summary>
        /// The lock verb now in m_Verbs; replaced on each Verbs read so its text matches the
        /// panel's lock state.
        /// </summary>
        private DesignerVerb m_VerbLock;

        /// <summary>
        /// Nearest ContainerPanel ancestor, cached by the Verbs getter; OnLockUnlockControls
        /// toggles this panel, and the lock verb only exists after Verbs has set it.
        /// </summary>
        private ContainerPanel m_ContainerPanel;

        public CommandButtonDesigner()
        {
            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add(new DesignerVerb("Add Command", this.OnAddButtonCommand));
            m_Verbs.Add(new DesignerVerb("Add Seperator", this.OnAddButtonCommandSeparator));
        }

        /// <summary>
        /// Runs only for a component newly added to the design surface, after Initialize has set
        /// the services; when the root component is a Control, its font becomes the button's
        /// Style.Font so a new button matches its host.
        /// </summary>
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);

            if (m_oDesignerHost.RootComponent is Control)
            {
                m_Button.Style.Font = ((Control)m_oDesignerHost.RootComponent).Font;
            }
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // Any other component type returns here, leaving the button and service fields unset.
            if (!(component is CommandButton))
                return;

            m_Button = component as CommandButton;
            m_Button.IsInDesignMode = true;

            m_Button.ButtonMenuClosing += new EventHandler(OnButtonMenuClosing);

            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

            m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            // The event fires for every component removed from the container, not only this
            // button; OnComponentRemoving filters it.
            m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);

            m_Button.InvokeOnSetTheme();

            List<HelpMeItem> items = new List<HelpMeItem>();
            items.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Standard", "", new EventHandler(OnStandardStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Flat", "", new EventHandler(OnFlatStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Rounded Small", "", new EventHandler(OnRoundedSmallStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Rounded", "", new EventHandler(OnRoundedStyle)));

            items.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));

            items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            items.Add(new HelpMeItem("Help", "Request Support", "", null));

            items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

            // Only the size is fixed here; WndProc sets the position when it attaches the control
            // to the button.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("CommandButton", items, 200);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        /// <summary>
        /// Each help handler fetches IHelpService on demand and clears context attributes before
        /// showing its topic; OnClassRef looks the topic up by keyword instead of by address.
        /// </summary>
        private void OnUsingFormTemplates(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/CommandButton.html");
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.CommandButton");
        }

        /// <summary>
        /// ShowDialog blocks the designer until the about window closes.
        /// </summary>
        private void OnAbout(object sender, EventArgs e)
        {
            ObriRex.EntrySet.Controls.Design.AboutForm a = new ObriRex.EntrySet.Controls.Design.AboutForm();
            a.ShowDialog();
        }

        /// <summary>
        /// Removing with a fresh delegate works because delegates compare equal by target and
        /// method, so the handlers added in Initialize are detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Button.ButtonMenuClosing -= new EventHandler(OnButtonMenuClosing);
                m_oComponentChangeService.ComponentRemoving -= new ComponentEventHandler(OnComponentRemoving);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes inherited appearance properties from what the designer exposes for the button,
        /// so they do not appear in the Properties window; the font is carried by Style.Font
        /// instead, as InitializeNewComponent shows.
        /// </summary>
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            base.PreFilterProperties(properties);

            properties.Remove("BackColor");
            properties.Remove("BackgroundImage");
            properties.Remove("Font");
            properties.Remove("FlatStyle");
            properties.Remove("ForeColor");
            properties.Remove("Image");
            properties.Remove("ImageIndex");
            properties.Remove("ImageAlign");
            properties.Remove("ImageList");
            properties.Remove("RightToLeft");
        }

        /// <summary>
        /// Adds a high-priority snapline at the button's BaseLine to whatever the base designer
        /// returns, creating a list when the base returns null, so other controls can align to that
        /// line.
        /// </summary>
        public override IList SnapLines
        {
            get
            {

                IList snapLines = base.SnapLines;
                if (snapLines == null)
                {
                    snapLines = new List<SnapLine>();
                }

                // Add the baseline
                snapLines.Add(new SnapLine(SnapLineType.Bottom, m_Button.BaseLine, SnapLinePriority.High));

                return snapLines;
            }
        }

        /// <summary>
        /// Toggles the lock on the panel cached by Verbs. Selecting the panel and then this control
        /// again changes the selection twice, so the designer rebuilds the selection for this
        /// control and reads SelectionRules with the new lock value.
        /// </summary>
        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }

        /// <summary>
        /// Walks up from the parent to the nearest ContainerPanel, caches it and swaps in a lock
        /// verb whose text names the action a click performs: a locked panel gets "Unlock Sub
        /// Controls". Without such an ancestor the collection is returned as it stands.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                for (Control ctrl = Control.Parent; ctrl != null; ctrl = ctrl.Parent)
                {
                    if (ctrl is ContainerPanel)
                    {
                        m_ContainerPanel = ctrl as ContainerPanel;

                        // Removing the previous verb first keeps a single lock verb; on the first
                        // read m_VerbLock is null and Contains finds nothing.
                        if (m_Verbs.Contains(m_VerbLock))
                        {
                            m_Verbs.Remove(m_VerbLock);
                        }

                        if (m_ContainerPanel.LockSubcontrols == true)
                        {
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }
                        else
                        {
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }

                        m_Verbs.Add(m_VerbLock);

                        return m_Verbs;
                    }
                }

                return m_Verbs;
            }
        }

        /// <summary>
        /// Any ContainerPanel ancestor with LockSubcontrols set, not only the nearest, limits the
        /// button to Visible, so it shows as selected but gets no move or resize handles; otherwise
        /// the base rules apply.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                for (Control ctrl = Control.Parent; ctrl != null; ctrl = ctrl.Parent)
                {
                    if (ctrl == null)
                        break;

                    if (ctrl is ContainerPanel)
                    {
                        ContainerPanel cp = ctrl as ContainerPanel;
                        if (cp.LockSubcontrols == true)
                        {
                            return SelectionRules.Visible;
                        }
                    }
                }

                return base.SelectionRules;
            }
        }

        /// <summary>
        /// Command items take names from the CommandButtonItem template and separators from
        /// CommandButtonItemSeparator, both numbered by GenerateNewName.
        /// </summary>
        private CommandButtonItem CreateButtonCommandComponent()
        {
            string sName = GenerateNewButtonCommandName();
            CommandButtonItem cmd = new CommandButtonItem(sName);
            return cmd;
        }

        private CommandButtonItem CreateButtonCommandSeparatorComponent()
        {
            string sName = GenerateNewName("CommandButtonItemSeparator");
            CommandButtonItem cmd = new CommandButtonItem(sName);
            // A separator is an ordinary item whose Text is "-".
            cmd.Text = "-";
            return cmd;
        }

        private string GenerateNewButtonCommandName()
        {
            return GenerateNewName("CommandButtonItem");
        }

        /// <summary>
        /// Tries the template with suffix 1, 2, 3 and so on, comparing against every component name
        /// in the container without regard to case, and returns the first free one. Example: with
        /// CommandButtonItem1 and commandbuttonitem2 present, the loop rejects 1 and 2 and returns
        /// CommandButtonItem3.
        /// </summary>
        private string GenerateNewName(string sTmpl)
        {
            int nSuffix = 1;

            string sName;
            bool bExists;
            IReferenceService refSvc = GetService(typeof(IReferenceService)) as IReferenceService;
            do
            {
                sName = sTmpl + nSuffix;
                ComponentCollection comps = m_oDesignerHost.Container.Components;
                bExists = false;
                foreach (IComponent comp in comps)
                {
                    string name = refSvc.GetName(comp);
                    if (name.ToLower() == sName.ToLower())
                        bExists = true;
                }
                // The suffix advances after the name is built, so the returned name keeps the
                // value tested in the last pass.
                nSuffix++;
            }
            while (bExists);

            return sName;
        }

        /// <summary>
        /// The five preset handlers share this sequence: raise changing for Style, apply the
        /// preset, re-theme, then raise changed, so the designer marks the form modified and
        /// serializes the new style.
        /// </summary>
        private void OnRoundedStyle(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from the change notifications are swallowed, so the preset and
                // re-theme still run even when a notification fails.
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
            }
            catch
            {
            }
            m_Button.SetRoundedStyle();
            m_Button.OnSetTheme();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
            }
            catch
            {
            }
        }

        private void OnRoundedSmallStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
            }
            catch
            {
            }
            m_Button.SetRoundedSmallStyle();
            m_Button.OnSetTheme();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
            }
            catch
            {
            }
        }

        private void OnFlatStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
            }
            catch
            {
            }
            m_Button.SetFlatStyle();
            m_Button.OnSetTheme();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
            }
            catch
            {
            }
        }

        private void OnStandardStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
            }
            catch
            {
            }
            m_Button.SetStandardStyle();
            m_Button.OnSetTheme();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
            }
            catch
            {
            }
        }

        private void OnDefaultStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
            }
            catch
            {
            }
            m_Button.SetDefaultStyle();
            m_Button.OnSetTheme();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
            }
            catch
            {
            }
        }

        private void OnAddButtonCommand(object sender, EventArgs e)
        {
            // The transaction groups the add and both notifications into one undo step; if an
            // exception leaves the block before Commit, disposing the transaction cancels it.
            using (DesignerTransaction transaction = m_oDesignerHost.CreateTransaction("Adding CommandButtonItem"))
            {
                // Create a new CommandButtonItem
                CommandButtonItem item = CreateButtonCommandComponent();
                // Add it to the Items property. This will also update the designer.
                m_Button.Items.Add(item);
                // Now update the Items property so any changes will be persisted in code.
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Items"]);
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Items"], null, null);

                transaction.Commit();
            }
        }

        private void OnAddButtonCommandSeparator(object sender, EventArgs e)
        {
            // Same transaction pattern as OnAddButtonCommand, with a separator item.
            using (DesignerTransaction transaction = m_oDesignerHost.CreateTransaction("Adding CommandButtonItem separator"))
            {
                // Create a new CommandButtonItem
                CommandButtonItem item = CreateButtonCommandSeparatorComponent();
                item.Text = "-";

                // Add it to the Items property. This will also update the designer.
                m_Button.Items.Add(item);
                // Now update the Items property so any changes will be persisted in code.
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Items"]);
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Items"], null, null);

                transaction.Commit();
            }
        }

        internal void OnButtonMenuClosing(object sender, EventArgs e)
        {
            ButtonMenu menu = sender as ButtonMenu;
        }

        /// <summary>
        /// Runs for any component removed from the container; a CommandButton being removed,
        /// whichever designer owns it, has its Items cleared, and other components are ignored.
        /// </summary>
        private void OnComponentRemoving(object sender, ComponentEventArgs e)
        {
            CommandButton cmd = e.Component as CommandButton;
            if (cmd == null)
                return;

            cmd.Items.Clear();
        }

        /// <summary>
        /// Handles mouse messages before the default designer processing. LParam packs client
        /// coordinates as low word X and high word Y, so 0x00140032 gives the point (50, 20).
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                Point point = new Point(m.LParam.ToInt32());


                if (m.Msg == WM_MOUSEENTER)
                {
                    // Forwards mouse enter to the button, then lets base.WndProc process the
                    // message as well.
                    m_Button.InvokeOnMouseEnter();
                }
                else if (m.Msg == WM_MOUSEMOVE)
                {
                    // Attached on the first move and kept until mouse leave; at Left 2 and Top
                    // Height - 16 its 14-pixel height ends 2 pixels above the bottom edge, so a
                    // height of 30 puts Top at 14 and its lower edge at 28.
                    if (!m_Button.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_Button.Height - 16;
                        m_Button.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }
                    // Cursor.Position is in screen coordinates, unlike point above.
                    m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
                }
                else if (m.Msg == WM_LBUTTONUP)
                {
                    // When the design-mode menu handles the click, the method returns before
                    // base.WndProc, so the designer does not process this button-up; otherwise the
                    // click goes to the help control and then to base.
                    bool bHandled = m_Button.ShowButtonMenuDesignMode(point);
                    if (bHandled == true)
                    {
                        return;
                    }
                    m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);

                }
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    m_Button.InvokeOnMouseLeave();

                    // The help control is kept while DoMouseMove returns true for the current
                    // cursor position and removed otherwise; leave messages never reach
                    // base.WndProc.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position))
                    {
                        m_Button.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                    return;
                }
            }
            catch { }

            // Any exception in the handling above is swallowed and the message still reaches the
            // base designer, except on the paths that return early.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Built once on first read. The second Add goes through the ActionLists property, which
        /// returns this same field once it is set, so there is no recursion.
        /// </summary>
        private DesignerActionListCollection actionLists;
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.ActionLists.Add(new CommandButtonActionList(this));
                    this.actionLists.Add(new CommonDesignActionList(Component));
                }
                return this.actionLists;
            }
        }
    }

    /// <summary>
    /// Smart-tag panel for CommandButton with a Theme property and an Edit items link.
    /// </summary>
    class CommandButtonActionList : DesignerActionList
    {
        private ControlDesigner _owner;
        DesignerActionUIService uiService;

        public CommandButtonActionList(ControlDesigner owner)
            : base(owner.Component)
        {
            _owner = owner;
            this.uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        /// <summary>
        /// Items appear in the order added; the true argument also offers "Edit items..." as a
        /// designer verb.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();
            items.Add(new DesignerActionPropertyItem("Theme", "Button Theme"));
            items.Add(new DesignerActionMethodItem(this, "InvokeItemsDialog", "Edit items...", true));

            return items;
        }

        public void InvokeItemsDialog()
        {
            // Opens the editor for the button's Items property, passing the owning designer and
            // the designed component to EditorServiceContext.
            EditorServiceContext.EditValue(_owner, this.Component, "Items");
        }

        /// <summary>
        /// Reads and writes Style.Theme on the designed button. The setter raises changing and
        /// changed for the Style property so the designer marks the form modified and serializes
        /// the new theme; without IComponentChangeService the theme is still set but no
        /// notification is raised.
        /// </summary>
        public ButtonTheme Theme
        {
            get { return ((CommandButton)_owner.Control).Style.Theme; }
            set
            {
                IComponentChangeService ccs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(this.Component)["Style"];
                if (ccs != null)
                    ccs.OnComponentChanging(this.Component, pd);
                ((CommandButton)_owner.Control).Style.Theme = value;
                if (ccs != null)
                    ccs.OnComponentChanged(this.Component, pd, null, null);
            }
        }
    }
}
