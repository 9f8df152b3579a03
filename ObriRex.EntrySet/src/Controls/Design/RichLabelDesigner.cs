/*
 * Adds design-time behaviour for a rich label on the form designer: an edit verb for formatted
 * text, six predefined style presets, snap and selection rules, and a small help button that
 * appears while the mouse is over the label. Initialize must run first, because it caches the
 * label, the selection and host services and the help button that every later member uses. Style
 * and text changes are wrapped in component-changing and component-changed notifications so the
 * designer can record them for undo. A lock verb is offered only when an ancestor ContainerPanel
 * exists, and that panel's lock flag also limits how the label can be selected and moved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing;
using ObriRex.EntrySet.Controls;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Controls.Design
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class RichLabelDesigner : ControlDesigner
    {
        /// <summary>
        /// Verb that opens the formatted-text editor; created once in Initialize and added again on
        /// each read of Verbs.
        /// </summary>
        private DesignerVerb m_EditText;
        private RichLabel m_Label = null;
        /// <summary>
        /// Help button shown inside the label at design time; it is added to the label's child
        /// controls on mouse move and removed again on mouse leave.
        /// </summary>
        private HelpMeButtonCtrl m_HelpMeButtonCtrl = null;
        private ISelectionService m_oSelectionService;
        private IDesignerHost m_DesignerHost;
        /// <summary>
        /// Lock or unlock verb, rebuilt on each read of Verbs so its caption matches the panel's
        /// current lock state.
        /// </summary>
        private DesignerVerb m_VerbLock = null;
        /// <summary>
        /// Nearest ContainerPanel ancestor, found and stored by the Verbs getter;
        /// OnLockUnlockControls toggles this panel.
        /// </summary>
        private ContainerPanel m_ContainerPanel = null;

        public RichLabelDesigner()
        {
        }

        /// <summary>
        /// Relies on Initialize having already stored the designer host, since the root component
        /// is read from it to copy the form's font into the new label's style.
        /// </summary>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);

            // set the label font to be the same as the control's font
            if (m_DesignerHost.RootComponent is Control)
                m_Label.Style.Font = (m_DesignerHost.RootComponent as Control).Font;
        }

        public override void Initialize(IComponent component)
        {
            // Calls the base first so that Control refers to the designed component before it is
            // cast to RichLabel below.
            base.Initialize(component);

            m_EditText = new DesignerVerb("Edit Formatted Text...",
                new EventHandler(OnEditText));
            m_Label = Control as RichLabel;

            m_oSelectionService =
                (ISelectionService)GetService(typeof(ISelectionService));
            m_DesignerHost =
                (IDesignerHost)GetService(typeof(IDesignerHost));

            // Each item gives a menu group, a caption, an empty third value and a click handler;
            // the style entries route to the preset handlers further down.
            List<HelpMeItem> items = new List<HelpMeItem>();
            items.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Gray", "", new EventHandler(OnGrayStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "", new EventHandler(OnOutlookBlueStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
            items.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
            items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            items.Add(new HelpMeItem("Help", "Request Support", "", null));
            items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));
            m_HelpMeButtonCtrl =
                new HelpMeButtonCtrl(
                    "Rich Label", items, 160);
            // A 14 by 14 size is what the placement in WndProc assumes: Height - 16 leaves a
            // 2-pixel margin below the button.
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        void OnUsingFormTemplates(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            // Context attributes are cleared first so the help page shown is the one requested
            // here and not one chosen from the current selection.
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            // Unlike the other help handlers, any failure here is caught and its full text shown
            // in a message box instead of propagating.
            try
            {
                IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
                helpService.ClearContextAttributes();
                helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/RichLabel.html");
            }
            catch (Exception eee)
            {
                MessageBox.Show(eee.ToString());
            }
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromKeyword(@"ObriRex.EntrySet.Controls.RichLabel");
        }

        void OnAbout(object sender, EventArgs e)
        {
            new ObriRex.EntrySet.Controls.Design.AboutForm().ShowDialog();
        }

        /// <summary>
        /// Left empty, so double-clicking the label at design time does nothing instead of running
        /// the base action of creating a handler for the default event.
        /// </summary>
        public override void DoDefaultAction()
        {
        }

        private void OnEditText(object sender, EventArgs e)
        {
            // The editor starts from the label's current style and text; if it is closed with
            // anything but OK, the method returns before any change notification, so nothing is
            // recorded.
            FormattedStringUIEditorForm frm =
                new FormattedStringUIEditorForm(m_Label.Style);
            frm.m_fse.FormattedString = m_Label.Text;
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            // tell environment that we are changing the component. this will assist with undo/redo.
            string oldText = m_Label.Text;
            // The changing notification must come before the assignment and the changed
            // notification after it, with the saved old text, so undo can restore the previous
            // value.
            base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Text"]);
            // save the data to our label object!
            m_Label.Text = frm.m_fse.FormattedString;
            base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Text"], oldText, frm.m_fse.FormattedString);
        }

        void OnLightSkyStyle(object sender, EventArgs e)
        {
            // The change notifications around the style change are each guarded so a
            // failing notification never undoes or blocks the applied style.
            try
            {
                base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
            }
            catch { }
            m_Label.SetLightSkyStyle();
            try
            {
                base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
            }
            catch { }
        }

        /// <summary>
        /// Same guarded pattern as the Light Sky handler: notify changing, apply the preset, then
        /// notify changed; the old value passed is null.
        /// </summary>
        void OnMoneyBlueStyle(object sender, EventArgs e)
        {
            try
            {
                base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
            }
            catch { }
            m_Label.SetMoneyBlueStyle();
            try
            {
                base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
            }
            catch { }
        }

        /// <summary>
        /// Same guarded pattern as the other presets, applying the Outlook Blue settings to the
        /// label's style.
        /// </summary>
        void OnOutlookBlueStyle(object sender, EventArgs e)
        {
            try
            {
                base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
            }
            catch { }
            m_Label.SetOutlookBlueStyle();
            try
            {
                base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
            }
            catch { }
        }

        /// <summary>
        /// Same guarded pattern as the other presets, applying the Royal Blue settings to the
        /// label's style.
        /// </summary>
        void OnRoyalBlueStyle(object sender, EventArgs e)
        {
            try
            {
                base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
            }
            catch { }
            m_Label.SetRoyalBlueStyle();
            try
            {
                base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
            }
            catch { }
        }

        /// <summary>
        /// Same guarded pattern as the other presets, applying the Gray settings to the label's
        /// style.
        /// </summary>
        void OnGrayStyle(object sender, EventArgs e)
        {
            try
            {
                base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
            }
            catch { }
            m_Label.SetGrayStyle();
            try
            {
                base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
            }
            catch { }
        }

        /// <summary>
        /// Same guarded pattern as the other presets, resetting the label's style to its default
        /// settings.
        /// </summary>
        void OnDefaultStyle(object sender, EventArgs e)
        {
            try
            {
                base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
            }
            catch { }
            m_Label.SetDefaultStyle();
            try
            {
                base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
            }
            catch { }
        }

        public override System.Collections.IList SnapLines
        {
            get
            {
                // The base list may be null, so a new list is created before the label's own line
                // is added.
                IList snapLines = base.SnapLines;
                if (snapLines == null)
                {
                    snapLines = new List<SnapLine>();
                }
                // A high-priority bottom-type line at the label's text baseline lets other
                // controls align to the text rather than to the label's outer edges.
                snapLines.Add(new SnapLine(SnapLineType.Bottom,
                    m_Label.BaseLine, SnapLinePriority.High));

                return snapLines;
            }
        }

        // set selection rules (e.g., can't move!)
        public override SelectionRules SelectionRules
        {
            get
            {
                // Walks every ancestor: if any ContainerPanel in the chain has its subcontrols
                // locked, the label can only be selected, not moved or resized.
                Control oControl = Control.Parent;
                while (oControl != null)
                {
                    if (oControl is ContainerPanel)
                    {
                        ContainerPanel oContainerPanel = oControl as ContainerPanel;
                        if (oContainerPanel.LockSubcontrols)
                            return SelectionRules.Visible;
                    }

                    oControl = oControl.Parent;
                }

                // A label attached to a sticky-label holder may be moved but not resized.
                if (StickyLabelManager.Instance.GetHolder(m_Label) != null)
                    return SelectionRules.Moveable | SelectionRules.Visible;

                return base.SelectionRules;
            }
        }

        void OnLockUnlockControls(object sender, EventArgs e)
        {
            // Toggles the lock, then selects the panel and the label again in turn so the designer
            // sees a real selection change and reads the new selection rules and verb caption.
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, System.ComponentModel.Design.SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, System.ComponentModel.Design.SelectionTypes.Replace);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // A new collection is built on every read, so the verbs always reflect the current
                // parent chain and lock state.
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                verbs.Add(m_EditText);

                // Unlike SelectionRules, this stops at the nearest ContainerPanel and stores it
                // for the lock toggle handler.
                Control oControl = Control.Parent;
                while (oControl != null)
                {
                    if (oControl is ContainerPanel)
                    {
                        m_ContainerPanel = oControl as ContainerPanel;
                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));

                        verbs.Add(m_VerbLock);
                        return verbs;
                    }

                    oControl = oControl.Parent;
                }

                return verbs;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Standard Win32 mouse messages; only these three are handled, and every message is
            // still passed to the base afterwards.
            const int WM_MOUSEMOVE = 0x0200;
            const int WM_LBUTTONUP = 0x0202;
            const int WM_MOUSELEAVE = 0x02A3;

            if (m.Msg == WM_MOUSEMOVE)
            {
                // The button is added only once per hover; later move messages just forward the
                // cursor position.
                if (!m_Label.Controls.Contains(m_HelpMeButtonCtrl))
                {
                    m_HelpMeButtonCtrl.Left = 2;
                    // Defaults to the bottom-left corner; for a 40-pixel-high label the button
                    // gets Top 24 and spans rows 24 to 38.
                    m_HelpMeButtonCtrl.Top = m_Label.Height - 16;
                    // Find the sticky label holder because we need to adjust the position of the help me button (if on top so that it does not overlap)
                    Control oHolder = StickyLabelManager.Instance.GetHolder(m_Label);
                    if (oHolder != null && oHolder is IStickyLabelControl)
                    {
                        StickyLabel oStickyLabel = (oHolder as IStickyLabelControl).StickyLabel;
                        // When the holder's sticky label is aligned along the top edge, the button
                        // is moved to Top 2 instead.
                        if (oStickyLabel.Alignment == ContentAlignment.TopCenter || oStickyLabel.Alignment == ContentAlignment.TopLeft ||
                            oStickyLabel.Alignment == ContentAlignment.TopRight)
                        {
                            m_HelpMeButtonCtrl.Top = 2; // We need to move the button to TOP because we are TOP but need to move down because we are sticky above
                        }
                    }

                    m_Label.Controls.Add(m_HelpMeButtonCtrl);
                    m_HelpMeButtonCtrl.BringToFront();
                }
                m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
            }
            else if (m.Msg == WM_LBUTTONUP)
            {
                m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
            }
            else if (m.Msg == WM_MOUSELEAVE)
            {
                // If the cursor is still over the button, DoMouseMove returns true and the button
                // stays.
                if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
                {
                    // Buttons are gathered first and removed afterwards, because removing from
                    // Control.Controls while enumerating it would change the collection during the
                    // loop.
                    ArrayList oControlsToRemove = new ArrayList();
                    foreach (Control c in Control.Controls)
                    {
                        if (c is HelpMeButtonCtrl)
                            oControlsToRemove.Add(c);
                    }
                    foreach (Control c in oControlsToRemove)
                        Control.Controls.Remove(c);
                }
            }

            base.WndProc(ref m);
        }

        private DesignerActionListCollection actionLists;
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The action list is built on first read and the same collection is returned on
                // every later read.
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new CommonDesignActionList(this.Component));
                }
                return actionLists;
            }
        }
    }

}
