//imports

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design {
    /// <summary>
    /// Designer for the CheckBox control.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    class CheckBoxDesigner : ControlDesigner {
        
        /// <summary>
        /// Win32 mouse-leave notification value; WndProc handles it to hide the help button once
        /// the pointer leaves the control.
        /// </summary>
        private const int WM_MOUSELEAVE = 0x2A3;
        /// <summary>
        /// Small help-menu button that WndProc places inside the check box on demand; it is built
        /// once in Initialize and reused.
        /// </summary>
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;

        /// <summary>
        /// Builds the help-menu item list and button once per designer. Later members use
        /// m_CheckBox without a null check, so this designer expects its component to be a
        /// CheckBox.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);

            m_CheckBox = component as CheckBox;
            
            // Kept for OnLockUnlockControls, which changes the selection after toggling the lock.
            m_oSelectionService = (ISelectionService)
                GetService(typeof(ISelectionService));

            // Items are grouped by their first string, and each preset entry calls one of the
            // style handlers below, which route the change through the designer's change
            // notifications.
            List<HelpMeItem> oItems = new List<HelpMeItem>();

            oItems.Add(new HelpMeItem("Predefined Styles", "Default", "", 
                new System.EventHandler(this.OnDefaultStyle)));
    
            oItems.Add(new HelpMeItem("Predefined Styles", "Flat", "", 
                new System.EventHandler(this.OnFlatStyle)));

            oItems.Add(new HelpMeItem("Predefined Styles", "Blue", "", 
                new System.EventHandler(this.OnBlueStyle)));

            oItems.Add(new HelpMeItem("Predefined Styles", "Bold", "", 
                new System.EventHandler(this.OnBoldStyle)));

            oItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue Shape", "", 
                new System.EventHandler(this.OnRoyalBlueShapeStyle)));

            oItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue Shape", "", 
                new System.EventHandler(this.OnOutlookBlueShapeStyle)));

            oItems.Add(new HelpMeItem("Predefined Styles", "Money Blue Shape", "", 
                new System.EventHandler(this.OnMoneyBlueShapeStyle)));

            oItems.Add(new HelpMeItem("Predefined Styles", "Light Sky Shape", "", 
                new System.EventHandler(this.OnLightSkyShapeStyle)));

            oItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "",
                new System.EventHandler(this.OnUsingFormTemplates)));

            oItems.Add(new HelpMeItem("Help", "Basic Documentation", "",
                new System.EventHandler(this.OnBasicDoc)));

            oItems.Add(new HelpMeItem("Help", "Class Reference", "",
                new System.EventHandler(this.OnClassRef)));

            oItems.Add(new HelpMeItem("Help", "Show Online FAQ", "",
                null));

            oItems.Add(new HelpMeItem("Help", "Discussion Forum", "",
                null));

            oItems.Add(new HelpMeItem("Help", "Request Support", "",
                null));

            oItems.Add(new HelpMeItem("About", "Buy Online Now!", "",
                null));

            oItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "",
                new System.EventHandler(this.OnAbout)));

            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("CheckBox", oItems, 170);
            
            // The button is 14 by 14 pixels; WndProc positions it relative to the check box's
            // height.
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }
        /// <summary>
        /// Clears the help service's context attributes before asking it to open a page by address.
        /// </summary>
        private void OnUsingFormTemplates(object sender, System.EventArgs e) {

            IHelpService m_oHelpService = (IHelpService)GetService(typeof(IHelpService));
            m_oHelpService.ClearContextAttributes();
            m_oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");

        }

        private void OnBasicDoc(object sender, System.EventArgs e) {

            IHelpService m_oHelpService = (IHelpService)GetService(typeof(IHelpService));
            m_oHelpService.ClearContextAttributes();
            m_oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/CheckBox.html");

        }

        /// <summary>
        /// Opens help by keyword, using the control's full type name as the keyword instead of a
        /// page address.
        /// </summary>
        private void OnClassRef(object sender, System.EventArgs e) {

            IHelpService m_oHelpService = (IHelpService)GetService(typeof(IHelpService));
            m_oHelpService.ClearContextAttributes();
            m_oHelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.CheckBox");

        }

        /// <summary>
        /// Shows the about dialog modally, so this handler does not return until the dialog closes.
        /// </summary>
        private void OnAbout(object sender, System.EventArgs e) {
            AboutForm oAboutForm = new AboutForm();
            oAboutForm.ShowDialog();
        }

        /// <summary>
        /// Flips the lock flag on the ContainerPanel cached by the Verbs getter; this verb only
        /// exists after Verbs has run, so that field is set by then.
        /// </summary>
        private void OnLockUnlockControls(object sender, System.EventArgs e) {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            // workaround .Net bug
            this.m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            // Reselecting this control after the panel makes the designer read its verbs and
            // selection rules again, and those now reflect the toggled flag.
            this.m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);
        }

        /// <summary>
        /// Walks up the parents to the nearest ContainerPanel. If one is found, the only verb is a
        /// lock or unlock toggle whose label reflects the panel's current state, and the panel is
        /// cached for the handler; otherwise the base verbs are returned. A new collection is built
        /// on every read, so the label stays in step with LockSubcontrols.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                for (Control c = this.Control.Parent; c != null; c = c.Parent)
                {
                    if (c is ContainerPanel)
                    {
                        m_ContainerPanel = c as ContainerPanel;
                        DesignerVerbCollection oVerbs = new DesignerVerbCollection();

                        if (m_ContainerPanel.LockSubcontrols)
                        {
                            m_VerbLock = new System.ComponentModel.Design.DesignerVerb("Unlock Sub Controls", new System.EventHandler(this.OnLockUnlockControls));
                        }
                        else
                        {
                            m_VerbLock = new System.ComponentModel.Design.DesignerVerb("Lock Sub Controls", new System.EventHandler(this.OnLockUnlockControls));
                        }

                        oVerbs.Add(m_VerbLock);
                        return oVerbs;
                    }
                }
                return base.Verbs;
            }
        }

        /// <summary>
        /// Every ancestor is checked, not just the nearest ContainerPanel, and if any has
        /// LockSubcontrols set the control can be selected but not moved or resized. Otherwise an
        /// auto-sized check box may only be moved, because its size follows its content, and any
        /// other may be moved and sized on all four edges.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                for (Control c = this.Control.Parent; c != null; c = c.Parent)
                {
                    if (c == null)
                    {
                        break;
                    }
                    if (c is ContainerPanel)
                    {
                        ContainerPanel oContainerPanel = c as ContainerPanel;
                        if (oContainerPanel.LockSubcontrols)
                        {
                            return SelectionRules.Visible;
                        }
                    }
                }

                if (m_CheckBox.AutoSize)
                    return SelectionRules.Visible | SelectionRules.Moveable;

                return SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
            }
        }

        /// <summary>
        /// Draws only the base adornments; the help button is a real child control added in
        /// WndProc, not painted here.
        /// </summary>
        protected override void OnPaintAdornments(PaintEventArgs pe) {

            base.OnPaintAdornments(pe);
            
        }

        /// <summary>
        /// Drives the help button from the window messages the designer receives for the control.
        /// Any exception is swallowed, so a failure in the help button still lets the message reach
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m) {
            try {
                if (m.Msg == (int)Win32Messages.WM_MOUSEMOVE) {                    

                    // The button is added on the first mouse move, and again after a mouse leave
                    // removes it. Top is the height less 16, so the 14-pixel button sits 2 pixels
                    // above the bottom edge; for a height of 24 it spans rows 8 to 22.
                    if (!m_CheckBox.Controls.Contains(m_HelpMeButtonCtrl)) {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_CheckBox.Height - 16;

                        m_CheckBox.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }
                    
                    // Cursor.Position is in screen coordinates and is read when the message is
                    // handled, not taken from the message's parameters.
                    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);

                } else if (m.Msg == (int)Win32Messages.WM_LBUTTONUP) {

                    // Every left-button release on the control is forwarded with the cursor
                    // position, whether or not the pointer is over the button.
                    m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);

                } else if (m.Msg == WM_MOUSELEAVE) {

                    // When DoMouseMove returns false the button is taken out of the check box;
                    // when it returns true the button stays. The early return means base.WndProc
                    // never sees the mouse-leave message.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position)) {
                        m_CheckBox.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                    return;
                }
            } catch {
            }

            base.WndProc (ref m);
        }

        /// <summary>
        /// Every preset handler below follows the same pattern: raise changing for the "Style"
        /// property, apply the style, then raise changed, so the designer marks the form dirty,
        /// serializes it and can undo it.
        /// </summary>
        private void OnBoldStyle(object sender, System.EventArgs e) {

            try {
            // Notify the designer that we are about to make a change.
            // The PropertyDescriptor specifies the property to change.
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            } catch {
            }
            // Exceptions from the changing and changed notifications are swallowed, so the preset
            // is applied even if a notification fails.
            m_CheckBox.SetBoldStyle();

            // The old value is passed as null and the new value is the Style object read after the
            // preset was applied.
            try {
            // This does the actual change of the inherited property.
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            } catch {
            }

        }

        private void OnBlueStyle(object sender, System.EventArgs e) {
            try {
            // Notify the designer that we are about to make a change.
                // The PropertyDescriptor specifies the property to change.
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            } catch {
            }
            // Same changing, apply, changed sequence as the bold preset; only the style method
            // differs.
            m_CheckBox.SetBlueStyle();

            try {
            // This does the actual change of the inherited property.
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            } catch {
            }
        }

        private void OnFlatStyle(object sender, System.EventArgs e) {
            try {
            // Notify the designer that we are about to make a change.
                // The PropertyDescriptor specifies the property to change.
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            } catch {
            }
            m_CheckBox.SetFlatStyle();

            try {
            // This does the actual change of the inherited property.
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            } catch {
            }
        }

        private void OnDefaultStyle(object sender, System.EventArgs e) {
            try {
                // Notify the designer that we are about to make a change.
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            } catch {
            }
            // Returning to the default preset goes through the same notifications, so it is
            // recorded like any other preset.
            m_CheckBox.SetDefaultStyle();

            try {
                // This does the actual change of the inherited property.
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            } catch {
            }
        }
        private void OnLightSkyShapeStyle(object sender, System.EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            }
            catch
            {
            }
            // The shape presets differ from the others only in the Set method they call.
            m_CheckBox.SetLightSkyShapeStyle();

            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            }
            catch
            {
            }
        }

        private void OnMoneyBlueShapeStyle(object sender, System.EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            }
            catch
            {
            }
            m_CheckBox.SetMoneyBlueShapeStyle();

            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            }
            catch
            {
            }
        }
        private void OnOutlookBlueShapeStyle(object sender, System.EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            }
            catch
            {
            }
            m_CheckBox.SetOutlookBlueShapeStyle();

            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            }
            catch
            {
            }

        }
        private void OnRoyalBlueShapeStyle(object sender, System.EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CheckBox)["Style"]);
            }
            catch
            {
            }
            m_CheckBox.SetRoyalBlueShapeStyle();

            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CheckBox)["Style"], null, m_CheckBox.Style);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaced on each read of Verbs; it holds only the last verb built.
        /// </summary>
        private DesignerVerb m_VerbLock;
        /// <summary>
        /// Set by the Verbs getter to the nearest ContainerPanel ancestor and read by
        /// OnLockUnlockControls; it stays null while Verbs has found no such ancestor.
        /// </summary>
        private ContainerPanel m_ContainerPanel;

        private CheckBox m_CheckBox;

        private System.ComponentModel.Design.ISelectionService m_oSelectionService;

        /// <summary>
        /// Built on the first read of ActionLists and reused after that.
        /// </summary>
        private System.ComponentModel.Design.DesignerActionListCollection actionLists;
        
        /// <summary>
        /// The check box list is added first, then the shared list for any component, and both are
        /// created once per designer instance.
        /// </summary>
        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
                    actionLists.Add(new CheckBoxActionList(this));               
                    actionLists.Add(new CommonDesignActionList(this.Component));
                }
                return actionLists;
            }
        }
    }

    /// <summary>
    /// Smart-tag list with a single Theme entry. The item names the Theme property, which the
    /// designer finds by that name on this class, so renaming one means renaming the other.
    /// </summary>
    internal class CheckBoxActionList : System.ComponentModel.Design.DesignerActionList
    {
        System.Windows.Forms.Design.ControlDesigner _owner;
        private System.ComponentModel.Design.DesignerActionUIService uiService;

        /// <summary>
        /// Keeps the owning designer so Theme can read the owner's Control each time instead of
        /// holding a control reference.
        /// </summary>
        public CheckBoxActionList(System.Windows.Forms.Design.ControlDesigner owner) : base(owner.Component)
        {
            this._owner = owner;

            // Cache a reference to DesignerActionUIService builtin designer service, to
            // update UI in case the verbs change
            uiService = GetService(typeof(System.ComponentModel.Design.DesignerActionUIService)) as System.ComponentModel.Design.DesignerActionUIService;
        }

        public override System.ComponentModel.Design.DesignerActionItemCollection GetSortedActionItems()
        {
            System.ComponentModel.Design.DesignerActionItemCollection items = new System.ComponentModel.Design.DesignerActionItemCollection();

            items.Add(new System.ComponentModel.Design.DesignerActionPropertyItem("Theme", "Theme"));
            
            return items;
        }

        public CheckBoxTheme Theme
        {
            get
            {
                // Accepts a RadioButton as well as a CheckBox, so the list also works when its
                // owner's control is a radio button; any other control reads as Glass.
                if (_owner.Control is CheckBox)
                {
                    return ((CheckBox)_owner.Control).Style.Theme;
                }
                else if (_owner.Control is RadioButton)
                {
                    return ((RadioButton)_owner.Control).Style.Theme;
                }
                else
                {
                    return CheckBoxTheme.Glass;
                }
            }
            set
            {
                // Wraps the theme change in changing and changed events for the Style property so
                // the designer records and serializes it. If the host has no
                // IComponentChangeService, the theme is still set without notifications. For a
                // control that is neither a CheckBox nor a RadioButton, nothing is set.
                IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                PropertyDescriptor styleProp = TypeDescriptor.GetProperties(_owner.Control)["Style"];
                if (_owner.Control is CheckBox)
                {
                    if (changeService != null) changeService.OnComponentChanging(_owner.Control, styleProp);
                    ((CheckBox)_owner.Control).Style.Theme = value;
                    // Old and new values are passed as null, so listeners learn only that Style
                    // changed.
                    if (changeService != null) changeService.OnComponentChanged(_owner.Control, styleProp, null, null);
                }
                else if (_owner.Control is RadioButton)
                {
                    if (changeService != null) changeService.OnComponentChanging(_owner.Control, styleProp);
                    ((RadioButton)_owner.Control).Style.Theme = value;
                    if (changeService != null) changeService.OnComponentChanged(_owner.Control, styleProp, null, null);
                }
            }
        }

    }
}
