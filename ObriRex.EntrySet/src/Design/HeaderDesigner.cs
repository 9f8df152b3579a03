/*
 * Provides design-time support for the Header control. Initialize keeps the header and the
 * selection service and builds a small help button with a menu of style, how-to, help and about
 * entries. WndProc shows that button when the mouse moves over the header and takes it away again
 * when the mouse leaves. The style entries apply a preset through the header, with change
 * notifications around it. When the header sits inside a ContainerPanel, Verbs offers a lock or
 * unlock command and SelectionRules freezes the header while that panel is locked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace ObriRex.EntrySet.Design
{
    /// <summary>
    /// Hidden from the toolbox and the design surface; it works only as the designer attached to a
    /// Header.
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class HeaderDesigner : ControlDesigner
    {

        #region Member Variables

        /// <summary>
        /// The header being designed; it stays null if Initialize was given any other component,
        /// and nearly every member below reads it without a check.
        /// </summary>
        private ObriRex.EntrySet.Controls.Header m_Header;
        /// <summary>
        /// Filled in the constructor, but the Verbs property builds a new collection instead of
        /// returning this one.
        /// </summary>
        private DesignerVerbCollection m_Verbs;
        /// <summary>
        /// Created once in Initialize and then added to or removed from the header's child controls
        /// by WndProc as the mouse comes and goes.
        /// </summary>
        private ObriRex.EntrySet.Controls.Design.HelpMeButtonCtrl m_HelpMeButtonCtrl;
        /// <summary>
        /// Used by OnLockUnlockControls to reselect the panel and the header after a lock toggle.
        /// </summary>
        private ISelectionService m_oSelectionService;
        /// <summary>
        /// The lock or unlock verb built by the most recent read of Verbs.
        /// </summary>
        private System.ComponentModel.Design.DesignerVerb m_VerbLock;
        /// <summary>
        /// Set only while Verbs walks the parent chain, so OnLockUnlockControls depends on Verbs
        /// having found a panel first.
        /// </summary>
        private ObriRex.EntrySet.Controls.ContainerPanel m_ContainerPanel;
        
        #endregion


   
        #region CTOR

        public HeaderDesigner()
        {
            m_Verbs = new DesignerVerbCollection();
        }

        #endregion

    
        #region Init
        

        /// <summary>
        /// Initializes the designer with the specified component.
        /// </summary>
        /// <param name="component">The IComponent to associate the designer with.</param>
        public override void Initialize(IComponent component)
        {
            // The base class must be initialized first so that GetService and Control are usable
            // in the rest of this method.
            base.Initialize(component);

            // Any component that is not a Header leaves every field except m_Verbs null.
            if (!(component is ObriRex.EntrySet.Controls.Header))
            {
                return;
            }

            // store reference to our control instance
            m_Header = component as ObriRex.EntrySet.Controls.Header;

            // Read once here; OnLockUnlockControls relies on this stored reference.
            m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));

            // Each item gives a menu group, a caption, an empty third argument and a click
            // handler; the style items go to the On…Style handlers below.
            List<ObriRex.EntrySet.Controls.Design.HelpMeItem> oItems = new List<ObriRex.EntrySet.Controls.Design.HelpMeItem>();
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Default", "", new System.EventHandler(OnDefaultStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Outlook Big", "", new System.EventHandler(OnOutlookBigStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Outlook Small", "", new System.EventHandler(OnOutlookSmallStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Money Blue", "", new System.EventHandler(OnMoneyBlueStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Royal Blue", "", new System.EventHandler(OnRoyalBlueStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Light Sky", "", new System.EventHandler(OnLightSkyStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Red Alert", "", new System.EventHandler(OnRedAlertStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Predefined Styles", "Orange Box", "", new System.EventHandler(OnOrangeBoxStyle)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("How Do I", "Panel with Header and Status Bar", "", new System.EventHandler(OnPanelWithHeader)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("How Do I", "Using Form Templates", "", new System.EventHandler(OnUsingFormTemplates)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Help", "Basic Documentation", "", new System.EventHandler(OnBasicDoc)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Help", "Class Reference", "", new System.EventHandler(OnClassRef)));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Help", "Show Online FAQ", "", null));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Help", "Discussion Forum", "", null));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("Help", "Request Support", "", null));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("About", "Buy Online Now!", "", null));
            oItems.Add(new ObriRex.EntrySet.Controls.Design.HelpMeItem("About", "About .NET WinForms Suite", "", new System.EventHandler(OnAbout)));

            // The button is built here but not yet added to the header; WndProc adds it on the
            // first mouse move.
            m_HelpMeButtonCtrl = new ObriRex.EntrySet.Controls.Design.HelpMeButtonCtrl("Header", oItems, 180);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }
      
        /// <summary>
        /// Each help handler clears the help service's context attributes before showing its topic.
        /// </summary>
        private void OnUsingFormTemplates(Object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
        }

        private void OnBasicDoc(Object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/Header.html");
        }

        private void OnClassRef(Object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            // Looks up help by the full type name of Header instead of a URL.
            helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.Header");
        }


        private void OnPanelWithHeader(Object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/PanelWithHeaderAndStatusBarDoI.html");
        }

        private void OnAbout(Object sender, EventArgs e)
        {
            ObriRex.EntrySet.Controls.Design.AboutForm frm = new ObriRex.EntrySet.Controls.Design.AboutForm();
            // Modal, so the designer waits until the dialog is closed.
            frm.ShowDialog();
        }


        /// <summary>
        /// Left empty so that the base default action does nothing for this control, for example
        /// when it is double-clicked.
        /// </summary>
        public override void DoDefaultAction()
        {
        }

        /// <summary>
        /// Every style handler follows the same order: announce the change to Style, apply the
        /// preset, then report the new Style value with null as the old value. This lets the
        /// designer host record the change. A failure in either notification is ignored, and the
        /// preset is applied anyway.
        /// </summary>
        private void OnOrangeBoxStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetOrangeBoxStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }

        private void OnRedAlertStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetRedAlertStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }

        private void OnLightSkyStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetLightSkyStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }

        private void OnRoyalBlueStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetRoyalBlueStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }
        private void OnMoneyBlueStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetMoneyBlueStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }

        private void OnOutlookSmallStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetOutlookSmallStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }

        private void OnOutlookBigStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetOutlookBigStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }

        private void OnDefaultStyle(Object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_Header)["Style"]);
            }
            catch { }
            m_Header.SetDefaultStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_Header)["Style"], null, m_Header.Style);
            }
            catch { }
        }

        #endregion
    

        /// <summary>
        /// Adds one bottom snap line at the header's BaseLine to the base lines, so other controls
        /// can align with it; a new list is made if the base returns null.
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

                snapLines.Add(new SnapLine(SnapLineType.Bottom, m_Header.BaseLine, SnapLinePriority.High));
                return snapLines; 
            }
        }


        #region Lock / Unlock Methods
        

        /// <summary>
        /// Flips the lock flag on the panel found by Verbs. The selection is then moved to the
        /// panel and back to the header, so the header ends up selected again under the new lock
        /// state.
        /// </summary>
        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols =  (!m_ContainerPanel.LockSubcontrols);

            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }

        /// <summary>
        /// Walks up from the header's parent and stops at the first ContainerPanel. It offers one
        /// verb whose text matches that panel's current lock state, "Unlock Sub Controls" when
        /// locked. With no such ancestor the collection is empty. A new verb and collection are
        /// built on every read, so the text always reflects the current flag.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                for (System.Windows.Forms.Control oParent = this.Control.Parent; oParent != null; oParent = oParent.Parent)
                {

                    if (oParent is ObriRex.EntrySet.Controls.ContainerPanel)
                    {
                        m_ContainerPanel = oParent as ObriRex.EntrySet.Controls.ContainerPanel;
                        if (m_ContainerPanel.LockSubcontrols)
                        {
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }
                        else
                        {
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }

                        verbs.Add(m_VerbLock);
                        return verbs;
                    }
                }

                return verbs;
            }
        }


        /// <summary>
        /// Unlike Verbs, this loop does not stop at the first ContainerPanel: a lock on any
        /// ancestor panel limits the header to Visible. That removes move and resize handles while
        /// keeping the header selectable. Otherwise the base rules apply.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                for (System.Windows.Forms.Control oParent = this.Control.Parent; oParent != null; oParent = oParent.Parent)
                {
                    if (oParent is ObriRex.EntrySet.Controls.ContainerPanel)
                    {
                        ObriRex.EntrySet.Controls.ContainerPanel oPanel = oParent as ObriRex.EntrySet.Controls.ContainerPanel;

                        if (oPanel.LockSubcontrols)
                        {
                            return SelectionRules.Visible;
                        }

                    }
                }

                return base.SelectionRules;
            }
        }
        #endregion

        #region WndProc

        protected override void WndProc(ref Message m)
        {
            // Every branch falls through to base.WndProc at the end, so this method only adds to
            // normal designer mouse handling.
            if (m.Msg == 512)
            {
                //-- Mouse Move
                if (!m_Header.Controls.Contains(m_HelpMeButtonCtrl))
                {
                    // Places the 14×14 button two pixels from the left and near the bottom edge: a
                    // header 40 high gives Top 24, so the button spans 24 to 38.
                    m_HelpMeButtonCtrl.Left = 2;
                    m_HelpMeButtonCtrl.Top = m_Header.Height - 16;
                    m_Header.Controls.Add(m_HelpMeButtonCtrl);
                    // Puts the button above the header's other children so that it is not hidden
                    // behind them.
                    m_HelpMeButtonCtrl.BringToFront();
                }
                // Uses the screen cursor position, not the message parameters, for the button's
                // hit test.
                m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position); 
            }
            else if (m.Msg == 514)
            {
                //-- Mouse Button Up
                m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
            }
            else if (m.Msg == 675)
            {
                //-- Mouse Leave
                if (m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position) == false)
                {
                    // Matches are collected first and removed in a second loop, because removing
                    // from Controls while enumerating it would change the collection mid-loop. Any
                    // HelpMeButtonCtrl child is removed, not only m_HelpMeButtonCtrl.
                    ArrayList oRemoveCtrl = new ArrayList();
                    foreach (Control c in this.Control.Controls)
                    {
                        if (c is ObriRex.EntrySet.Controls.Design.HelpMeButtonCtrl)
                        {
                            oRemoveCtrl.Add(c);
                        }
                    }

                    foreach (Control c in oRemoveCtrl)
                    {
                        this.Control.Controls.Remove(c);
                    }
                }
            }

            // Runs for every message, including the three handled above.
            base.WndProc(ref m);
        }

        #endregion

        #region Actions

        /// <summary>
        /// Cached on first read, so a single CommonDesignActionList for this component is reused
        /// for the life of the designer.
        /// </summary>
        private DesignerActionListCollection actionLists;
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new ObriRex.EntrySet.Controls.Design.CommonDesignActionList(this.Component));

                }

                return actionLists;
            }
        }

      
     
        #endregion
    }
}
