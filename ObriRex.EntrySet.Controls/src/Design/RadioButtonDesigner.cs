using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls.Design {
    /// <summary>
    /// A designer for the RadioButton user control.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class RadioButtonDesigner : ControlDesigner {
        /// <summary>
        /// 0x2A3 is the Win32 WM_MOUSELEAVE message, which WndProc handles to hide the help button.
        /// </summary>
        const int WM_MOUSELEAVE = 0x2A3;
        private RadioButton m_Radio;
        private ISelectionService m_oSelectionService;
        private DesignerVerb m_VerbLock;
        private ContainerPanel m_ContainerPanel;
        /// <summary>
        /// This is created once in Initialize and reused. WndProc adds it to and removes it from
        /// the radio button's Controls as the mouse enters and leaves.
        /// </summary>
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
        /// <summary>
        /// Initializes the designer for the specified component.
        /// </summary>
        public override void Initialize(IComponent component) {
            base.Initialize(component);
            // This is null if the component is not this suite's RadioButton, and the style
            // handlers, SelectionRules and WndProc would then fail on it.
            m_Radio = component as RadioButton;
            m_oSelectionService = (ISelectionService)(this.GetService(typeof(ISelectionService)));
            //Add Help Me Links
            System.Collections.ArrayList arrList = new System.Collections.ArrayList();
            arrList.Add(new HelpMeItem("Predefined Styles", "Default", "", new System.EventHandler(OnDefaultStyle)));
            arrList.Add(new HelpMeItem("Predefined Styles", "Flat", "", new System.EventHandler(OnFlatStyle)));
            arrList.Add(new HelpMeItem("Predefined Styles", "Blue", "", new System.EventHandler(OnBlueStyle)));
            arrList.Add(new HelpMeItem("Predefined Styles", "Bold", "", new System.EventHandler(OnBoldStyle)));
            arrList.Add(new HelpMeItem("Predefined Styles", "Royal Blue Shape", "", new System.EventHandler(OnRoyalBlueShapeStyle)));
            arrList.Add(new HelpMeItem("Predefined Styles", "Outlook Blue Shape", "", new System.EventHandler(OnOutlookBlueShapeStyle)));
            arrList.Add(new HelpMeItem("Predefined Styles", "Money Blue Shape", "", new System.EventHandler(OnMoneyBlueShapeStyle)));
            arrList.Add(new HelpMeItem("Predefined Styles", "Light Sky Shape", "", new System.EventHandler(OnLightSkyShapeStyle)));
            arrList.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new System.EventHandler(OnUsingFormTemplates)));
            //add help items to the help menu objec
            arrList.Add(new HelpMeItem("Help", "Basic Documentation", "", new System.EventHandler(OnBasicDoc)));
            arrList.Add(new HelpMeItem("Help", "Class Reference", "", new System.EventHandler(OnClassRef)));
            arrList.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            arrList.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            arrList.Add(new HelpMeItem("Help", "Request Support", "", null));
            //about links
            arrList.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            arrList.Add(new HelpMeItem("About", "About EntrySet Controls", "", new System.EventHandler(OnAbout)));

            //Create the help.............
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RadioButton", arrList, 170);
            // The size is kept at 14 by 14 because WndProc positions the button from this size, 16
            // pixels up from the bottom of the radio button.
            m_HelpMeButtonCtrl.Width = 14; m_HelpMeButtonCtrl.Height = 14;
        }

        /// <summary>
        /// Shows the help topic about using form templates
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnUsingFormTemplates(object sender, System.EventArgs e) {
            // IHelpService comes from the design host. If the host does not offer it, the call on
            // it throws.
            IHelpService oHS = (IHelpService)(this.GetService(typeof(IHelpService)));
            oHS.ClearContextAttributes();
            oHS.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");

        }
        /// <summary>
        /// Shows the basic documentation of the control
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnBasicDoc(object sender, System.EventArgs e) {
            IHelpService oHS = (IHelpService)(this.GetService(typeof(IHelpService)));
            oHS.ClearContextAttributes();
            oHS.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/RadioButton.htm");
        }
        /// <summary>
        /// Shows the class reference of the control
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnClassRef(object sender, System.EventArgs e) {
            IHelpService oHS = (IHelpService)(this.GetService(typeof(IHelpService)));
            oHS.ClearContextAttributes();
            oHS.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.RadioButton");
        }
        /// <summary>
        /// Shows the about dialog
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnAbout(object sender, System.EventArgs e) {
            AboutForm oAbout = new AboutForm();
            oAbout.ShowDialog();
        }
        /// <summary>
        /// Paint any extra items on the control
        /// </summary>
        /// <param name="pe">Graphics object reference</param>
        protected override void OnPaintAdornments(System.Windows.Forms.PaintEventArgs pe) {
            base.OnPaintAdornments(pe);
        }
        /// <summary>
        /// Locks or unlocks the subcontrols of the parent container panel
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnLockUnlockControls(object sender, System.EventArgs e) {
            // Toggling the flag changes both the verb text and the SelectionRules that the next
            // query returns.
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            // Selecting the panel and then the radio button again makes the designer query Verbs
            // and SelectionRules once more, so the new lock state shows at once.
            m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { this.Control }, SelectionTypes.Replace);
        }
        /// <summary>
        /// Handles the click event raised by the Bold Style verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnBoldStyle(object sender, System.EventArgs e) {
            // The style is applied between RaiseComponentChanging and RaiseComponentChanged, which
            // passes null as the old value and the new m_Radio.Style as the new value, so the
            // change is marked for serialization.
            // Both notifications are wrapped in try blocks that swallow errors, for instance when
            // there is no change service or no "Style" property. A notification failure never
            // undoes the style that was already applied.
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetBoldStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }

        }
        /// <summary>
        /// Handles the click event raised by the Blue Style verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnBlueStyle(object sender, System.EventArgs e) {
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetBlueStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }
        }
        /// <summary>
        /// Handles the click event raised by the Flat Style verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnFlatStyle(object sender, System.EventArgs e) {
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetFlatStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }
        }
        /// <summary>
        /// Handles the click event raised by the Default Style verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnDefaultStyle(object sender, System.EventArgs e) {
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetDefaultStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }
        }
        /// <summary>
        /// Handles the click event raised by the LightSkyShapeStyle verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnLightSkyShapeStyle(object sender, System.EventArgs e) {
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetLightSkyShapeStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }
        }
        /// <summary>
        /// Handles the click event raised by the MoneyBlueShapeStyle verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnMoneyBlueShapeStyle(object sender, System.EventArgs e) {
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetMoneyBlueShapeStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }
        }
        /// <summary>
        /// Handles the click event raised by the OutlookBlueShapeStyle verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnOutlookBlueShapeStyle(object sender, System.EventArgs e) {
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetOutlookBlueShapeStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }
        }
        /// <summary>
        /// Handles the click event raised by the RoyalBlueShapeStyle verb
        /// </summary>
        /// <param name="sender">A reference to the object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void OnRoyalBlueShapeStyle(object sender, System.EventArgs e) {
            try {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Radio)["Style"]);
            }
            catch {
            }
            m_Radio.SetRoyalBlueShapeStyle();
            try {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Radio)["Style"], null, m_Radio.Style);
            }
            catch {
            }
        }
        /// <summary>
        /// Gets the designer verbs of the associated control
        /// </summary>
        public override DesignerVerbCollection Verbs {
            get {
                // This walks up all ancestors, not just the direct parent. The nearest
                // ContainerPanel decides the lock verb, and it is remembered for
                // OnLockUnlockControls.
                System.Windows.Forms.Control par = Control.Parent;
                while (par != null) {
                    if (par is ContainerPanel) {
                        m_ContainerPanel = par as ContainerPanel;
                        // Inside a ContainerPanel, only the lock or unlock verb is offered and the
                        // base verbs are left out. The verb text shows the action that a click
                        // will perform.
                        DesignerVerbCollection vrs = new DesignerVerbCollection();
                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new System.EventHandler(this.OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new System.EventHandler(this.OnLockUnlockControls));
                        vrs.Add(m_VerbLock);
                        return vrs;
                    }
                    par = par.Parent;
                }
                // Outside any ContainerPanel, m_ContainerPanel keeps whatever value an earlier
                // query left in it.
                return base.Verbs;
            }
        }

        /// <summary>
        /// Gets the SelectionRules object for the associated control.
        /// </summary>
        public override System.Windows.Forms.Design.SelectionRules SelectionRules {
            get {
                // Any locked ContainerPanel among the ancestors pins the control in place. It can
                // then only be selected, not moved or resized.
                System.Windows.Forms.Control par = Control.Parent;
                while (par != null) {
                    if (par == null)
                        break;
                    if (par is ContainerPanel) {
                        ContainerPanel cp = par as ContainerPanel;
                        if (cp.LockSubcontrols)
                            return SelectionRules.Visible;
                    }
                    par = par.Parent;
                }
                // An auto-sized radio button may be moved but not resized, because its size
                // follows its content.
                if (m_Radio.AutoSize)
                    return SelectionRules.Moveable | SelectionRules.Visible;
                else
                    return SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.AllSizeable;
            }
        }

        /// <summary>
        /// Processes window messages
        /// </summary>
        /// <param name="m">Win32 Window Message</param>
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            // Every exception thrown while handling the help button is swallowed, so a failure in
            // the help button never stops the message from reaching the base designer.
            try {
                // 0x200 is WM_MOUSEMOVE. The help button is added to the radio button the first
                // time the mouse moves over it at design time, and it is added only once because
                // of the Contains check.
                if (m.Msg == 0x200) {
                    if (!m_Radio.Controls.Contains(m_HelpMeButtonCtrl)) {
                        m_HelpMeButtonCtrl.Left = 2;
                        // This puts the 14-pixel button 2 pixels above the bottom edge. For a
                        // control 23 pixels high, Top is 23 - 16 = 7, so the button covers rows 7
                        // to 20.
                        m_HelpMeButtonCtrl.Top = m_Radio.Height - 16;
                        m_Radio.Controls.Add(m_HelpMeButtonCtrl);
                        // Bringing the button to the front keeps it above any other child control
                        // added to the radio button.
                        m_HelpMeButtonCtrl.BringToFront();
                    }
                    m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
                }
                else if (m.Msg == 0x0202) {
                    m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
                }
                else if (m.Msg == WM_MOUSELEAVE) {
                    // The button is removed only when the cursor has really left it. If the
                    // pointer has moved from the radio button onto the help button, it stays in
                    // place.
                    bool bInRegion = m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
                    if (!bInRegion)
                        m_Radio.Controls.Remove(m_HelpMeButtonCtrl);
                    // WM_MOUSELEAVE never reaches base.WndProc, even when the button stays. Every
                    // other message always falls through to it.
                    return;
                }
            }
            catch {
            }
            base.WndProc(ref m);
        }
    }
}
