/*
 * Design-time behaviour for ContainerPanel. Initialize builds a small help-menu button whose
 * entries apply predefined styles, open help topics or show an about dialog. WndProc adds that
 * button to the panel on the first mouse move, sends clicks over it to the button instead of the
 * designer, and takes it off again on another message. Each style entry wraps the panel's style
 * setter in component change notifications. The designer also draws a dashed outline when the
 * panel has no visible border, stops children of a locking panel from being moved, and offers
 * smart-tag actions through ContainerPanelActionList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Controls.Design
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal sealed class ContainerPanelDesigner: ParentControlDesigner
    {
        private ContainerPanel m_ContainerPanel;        //The control we are creaing the designer for.
        /// <summary>
        /// Created once in Initialize and reused; WndProc adds it to the panel's Controls and
        /// removes it again many times over the designer's life.
        /// </summary>
        private HelpMeButtonCtrl m_HelpMeButtonCtrl;    //The popup menu button.


        public override void Initialize(IComponent component)
        {
            // The base call must come first, because it attaches the component and makes
            // this.Control available for the cast below.
            base.Initialize(component);

            // Every later member reads the panel through this field, so Initialize must run before
            // painting, messages or style handlers.
            m_ContainerPanel = (ContainerPanel) this.Control;


            //Create the helpme menu
            List<HelpMeItem> listItems = new List<HelpMeItem>();

            // Each entry is grouped by its first argument and runs the given handler when clicked;
            // the style entries all route through the handlers further down.
            listItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
            listItems.Add(new HelpMeItem("Predefined Styles", "Outlook White", "", new EventHandler(OnOutlookWhiteStyle)));
            listItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "", new EventHandler(OnOutlookBlueStyle)));
            listItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
            listItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
            listItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
            listItems.Add(new HelpMeItem("How Do I", "Collapsible Panel", "", new EventHandler(OnCollapsiblePanel)));
            listItems.Add(new HelpMeItem("How Do I", "Panel with Header and Status Bar", "", new EventHandler(OnPanelWithHeader)));
            listItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));

            listItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            listItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            // These entries are built with a null handler, so nothing in this designer runs when
            // they are chosen.
            listItems.Add(new HelpMeItem("Help", "Show Online FAQ", "",null));
            listItems.Add(new HelpMeItem("Help", "Discussion Forum", "",null));
            listItems.Add(new HelpMeItem("Help", "Request Support", "", null));

            listItems.Add(new HelpMeItem("About", "Buy Online Now!", "",null));
            listItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

            // The button is only built here; it is not placed on the panel until the first mouse
            // move reaches WndProc.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Container Panel", listItems, 190);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        private void OnUsingFormTemplates(object sender, EventArgs e)
        {
            //Open the docs with the form templates topic.

            IHelpService helpSvc = (IHelpService)GetService(typeof(IHelpService));

            // Context attributes are cleared before each topic is shown, so the help service does
            // not mix this topic with earlier selection context.
            helpSvc.ClearContextAttributes();
            helpSvc.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");

        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            //Open the docs with the basic documentation.

            IHelpService helpSvc = (IHelpService)GetService(typeof(IHelpService));

            helpSvc.ClearContextAttributes();
            helpSvc.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/ContainerPanel.html");
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            //Open the docs with the class reference.

            IHelpService helpSvc = (IHelpService)GetService(typeof(IHelpService));

            helpSvc.ClearContextAttributes();
            // The class reference is found by keyword rather than by a topic address like the
            // other help entries.
            helpSvc.ShowHelpFromKeyword(@"ObriRex.EntrySet.Controls.ContainerPanel");
        }

        private void OnCollapsiblePanel(object sender, EventArgs e)
        {
            //Open the docs with the collapsible panel topic.

            IHelpService helpSvc = (IHelpService)GetService(typeof(IHelpService));

            helpSvc.ClearContextAttributes();
            helpSvc.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/CollapsiblePanelDoI.html");
        }

        private void OnPanelWithHeader(object sender, EventArgs e)
        {
            //Open the docs with the header and status bar topic.

            IHelpService helpSvc = (IHelpService)GetService(typeof(IHelpService));

            helpSvc.ClearContextAttributes();
            helpSvc.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/PanelWithHeaderAndStatusBarDoI.html");
        }

        private void OnAbout(object sender, EventArgs e)
        {
            //Show about form
            ObriRex.EntrySet.Controls.Design.AboutForm frm = new ObriRex.EntrySet.Controls.Design.AboutForm();
            frm.ShowDialog();
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);

            // Without a visible border, an empty panel would have no visible outline on the design
            // surface, so a guide is drawn only in these two cases.
            if (m_ContainerPanel.Style.BorderColor == Color.Transparent || m_ContainerPanel.Style.BorderStyle == ObriRex.EntrySet.BorderStyle.None)
            {
                Pen pen = new Pen(Color.DarkGray, 1.0f);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                // One is subtracted so the outline stays inside the control: a 200x100 panel gets
                // a rectangle from (0,0) to (199,99).
                pe.Graphics.DrawRectangle(pen, 0, 0, m_ContainerPanel.Width - 1, m_ContainerPanel.Height - 1);
                pen.Dispose();
                pen = null;
            }
        }

        /// <summary>
        /// Overriding with an empty body turns off the base designer's default action when the
        /// panel is double-clicked.
        /// </summary>
        public override void DoDefaultAction()
        {
            //Do nothing
        }

        private void OnLightSkyStyle(object sender, EventArgs e)
        {
            // Each predefined style handler follows the same order: raise Changing, apply the
            // style, then raise Changed for "Style".

            try
            {
                // The Changing/Changed pair tells the designer host that Style is being edited.
                // Failures are swallowed so the style is still applied when no change service
                // responds.
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch
            {
            }

            m_ContainerPanel.SetLightSkyStyle();

            try
            {
                // Null is passed as the old value, and the new value is the panel's Style object
                // read after the setter has changed it.
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch
            {
            }
        }

        private void OnRoyalBlueStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch
            {
            }

            m_ContainerPanel.SetRoyalBlueStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch
            {
            }
        }

        private void OnMoneyBlueStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch
            {
            }

            m_ContainerPanel.SetMoneyBlueStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch
            {
            }
        }

        private void OnOutlookBlueStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch
            {
            }

            m_ContainerPanel.SetOutlookBlueStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch
            {
            }
        }

        private void OnOutlookWhiteStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch
            {
            }

            m_ContainerPanel.SetOutlookWhiteStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch
            {
            }
        }

        private void OnDefaultStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch
            {
            }

            m_ContainerPanel.SetDefaultStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch
            {
            }
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                // The walk starts at the parent, so a panel is never locked by its own
                // LockSubcontrols, only by an enclosing ContainerPanel.
                Control hitTarget = this.Control.Parent;

                // The loop stops at the nearest ContainerPanel ancestor or at the top. Example: a
                // button inside a GroupBox inside a locked ContainerPanel walks from GroupBox to
                // the panel and gets Visible.
                while (!(hitTarget is ContainerPanel))
                {
                    if (hitTarget == null || hitTarget is ContainerPanel)
                        break;

                    hitTarget = hitTarget.Parent;
                }
  
                if (hitTarget != null && hitTarget is ContainerPanel)
                {
                    //We are inside ContainerPanel container
                    ContainerPanel container = hitTarget as ContainerPanel;

                    // Returning only Visible removes the move and resize handles, so children of a
                    // locked container cannot be dragged or resized in the designer.
                    if (container.LockSubcontrols == true)
                        return SelectionRules.Visible;
                }

                return base.SelectionRules;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                //This processes the popup button in the panel.

                if (m.Msg == 0x0200) //Mouse Move
                {
                    // Base handling runs first; the early return below then keeps the message from
                    // reaching base a second time at the end of the method.
                    base.WndProc(ref m);

                    //Add HelpMe button to the our control
                    if (m_ContainerPanel.Controls.Contains(m_HelpMeButtonCtrl) == false)
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        // The button is pinned near the bottom-left corner: for a panel 100 high
                        // it sits at top 84, so with its height of 14 it ends 2 pixels above the
                        // bottom edge.
                        m_HelpMeButtonCtrl.Top = m_ContainerPanel.Height - 16;
                        m_ContainerPanel.Controls.Add(m_HelpMeButtonCtrl);
                        // Bringing it to the front keeps the button above any child controls the
                        // user has placed in that corner.
                        m_HelpMeButtonCtrl.BringToFront();
                    }

                    // The cursor is passed in screen coordinates, not taken from the message
                    // parameters.
                    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);

                    return;
                }
                if (m.Msg == 0x0202) //Left mouse up has to go to control under the cursor
                {
                    // When the button reports that it handled the click, the release gets only
                    // default window processing and the designer's base handling is skipped, so
                    // the click does not also act as a designer selection.
                    if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position) == true)
                    {
                        DefWndProc(ref m);
                        return;
                    }
                }
                else if (m.Msg == 0x0201) //Left mouse down
                {
                    // The button's location is relative to its parent, so it is converted to
                    // screen coordinates to compare with Cursor.Position.
                    Rectangle buttonRect = new Rectangle(m_HelpMeButtonCtrl.Parent.PointToScreen(m_HelpMeButtonCtrl.Location), m_HelpMeButtonCtrl.Size);

                    if (buttonRect.Contains(Cursor.Position) == true)
                    {
                        // A press over the button is kept from the designer in the same way, so
                        // pressing it does not start a selection or drag of the panel.
                        DefWndProc(ref m);
                        
                        return;
                    }
                }
                else if (m.Msg == 0x2A3)
                {
                    //Do not remove the button unless we are over our control

                    if (m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position) == false)
                    {
                        //Remove HelpMe button from the our control
                        ArrayList removed = new ArrayList();
                        // Matches are collected first and removed in a second loop, because
                        // removing from Controls while enumerating it would break the enumeration.
                        foreach (Control c in this.Control.Controls)
                            if (c is HelpMeButtonCtrl)
                                removed.Add(c);

                        foreach (Control c in removed)
                            this.Control.Controls.Remove(c);
                    }
                }
            }
            catch
            {
                // Any exception while handling the mouse messages falls back to plain base
                // processing of the message.
                base.WndProc(ref m);
                return;
            }

            // Messages not returned early above, including a left release the button did not take,
            // reach the base designer here.
            base.WndProc(ref m);
        }

        #region Action Lists

        private DesignerActionListCollection actionLists;
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The collection is built on first request and cached, so both lists are created
                // only once for each designer.
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    // The panel's own dock action is added ahead of the actions shared with other
                    // controls.
                    actionLists.Add(new ContainerPanelActionList(this)); //Add ContainerPanelActionList
                    actionLists.Add(new CommonDesignActionList(Component));
                }
                return actionLists;
            }
        }
        #endregion
    }

    /// <summary>
    /// Smart-tag list with a single action that fills the parent container with the panel.
    /// </summary>
    public class ContainerPanelActionList : DesignerActionList
    {
        private bool _boundMode;
        private ControlDesigner _owner;
        private DesignerActionUIService uiService;

        public ContainerPanelActionList(ControlDesigner owner)
            : base(owner.Component)
        {
            this._owner = owner;
            // The UI service is looked up once, when the list is constructed.
            this.uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {

            DesignerActionItemCollection items = new DesignerActionItemCollection();

            // Add an action item that docks the panel in its parent container.
            items.Add(new DesignerActionMethodItem(this, "InvokeDock", "Dock in parent container", true));

            return items;
        }

        public void InvokeDock()
        {
            // Setting Dock through the property descriptor rather than directly lets the designer
            // record the change the same way as an edit in the property grid.
            TypeDescriptor.GetProperties(Component)["Dock"].SetValue(Component, DockStyle.Fill);
        }
    }
}
