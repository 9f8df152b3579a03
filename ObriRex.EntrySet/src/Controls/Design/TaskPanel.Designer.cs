using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Collections;
using ObriRex.EntrySet.Common.Design;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Controls.TaskPanelImpl.Design;
using System.Reflection;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    internal sealed class TaskPanelDesigner : ParentControlDesigner
    {
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        const int WM_MOUSEMOVE = 0x0200;
        const int WM_MOUSELEAVE = 0x02A3;

        TaskPanel m_TaskPanel;

        DesignerVerb m_VerbAddItem, m_VerbAddItemSeparator;

        ISelectionService m_oSelectionService;
        IComponentChangeService m_oComponentChangeService;
        IDesignerHost m_oDesignerHost;

        Pen m_BorderPen = new Pen(Color.FromKnownColor(KnownColor.ControlDarkDark));

        bool m_IsDragging = false;
        bool m_MouseDown = false;
        Point m_MouseDownPoint = Point.Empty;
        TaskPanelItem m_DragItem = null;
        TaskPanelDragDropPopup m_DragDropPop = null;

        HelpMeButtonCtrl m_HelpMeButtonCtrl;

        DesignerActionListCollection actionLists;

        public TaskPanelDesigner()
        {
            m_BorderPen.DashStyle = DashStyle.Dash;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Remove Event Handling...
                m_oSelectionService.SelectionChanged -= new EventHandler(OnSelectionServiceSelectionChanged);
                m_oComponentChangeService.ComponentRemoving -= new ComponentEventHandler(OnComponentRemoving);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns whether or not the specified control parent can be parented by this control
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public override bool CanParent(Control control)
        {
            return false;
        }
        /// <summary>
        /// Returns whether or not the specified control parent can be parented by this control
        /// </summary>
        /// <param name="controlDesigner"></param>
        /// <returns></returns>
        public override bool CanParent(ControlDesigner controlDesigner)
        {
            return false;
        }

        /// <summary>
        /// Initializes the task panel designer
        /// </summary>
        /// <param name="component">Control to be initialized</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            m_TaskPanel = (TaskPanel)Control;

            // Create our custom designer verbs...
            m_VerbAddItem = new DesignerVerb("Add TaskPanel Item", new EventHandler(OnAddTaskPanelItem));
            m_VerbAddItemSeparator = new DesignerVerb("Add TaskPanel Item Separator", new EventHandler(OnAddTaskPanelItemSeparator));

            // Get the designer host service...
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

            // Get the selection service and hook into the selection changed event...
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oSelectionService.SelectionChanged += new EventHandler(OnSelectionServiceSelectionChanged);
            m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);

            // Create the help me button control...
            List<HelpMeItem> helpItems = new List<HelpMeItem>();

            helpItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "", new EventHandler(OnOutlookBlueStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
            helpItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
            helpItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            helpItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            helpItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            helpItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            helpItems.Add(new HelpMeItem("Help", "Request Support", "", null));
            helpItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            helpItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("TaskPanel", helpItems, 170);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        private void OnUsingFormTemplates(object sender, EventArgs e)
        {
            IHelpService iHelpService = (IHelpService)GetService(typeof(IHelpService));
            iHelpService.ClearContextAttributes();
            iHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService iHelpService = (IHelpService)GetService(typeof(IHelpService));
            iHelpService.ClearContextAttributes();
            iHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/TaskPanel.html");
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService iHelpService = (IHelpService)GetService(typeof(IHelpService));
            iHelpService.ClearContextAttributes();
            iHelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.TaskPanel");
        }

        private void OnAbout(object sender, EventArgs e)
        {
            ObriRex.EntrySet.Controls.Design.AboutForm frmAbout = new ObriRex.EntrySet.Controls.Design.AboutForm();
            frmAbout.ShowDialog();
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);

            // Only if no border style set...
            if (m_TaskPanel.Style.PanelStyle.BorderStyle == ObriRex.EntrySet.BorderStyle.None)
            {
                pe.Graphics.DrawRectangle(m_BorderPen, 0, 0, m_TaskPanel.Width - 1, m_TaskPanel.Height - 1);
            }
        }

        protected override void PreFilterProperties(IDictionary properties)
        {
            base.PreFilterProperties(properties);

            properties.Remove("BackColor");
            properties.Remove("BackgroundImage");
            properties.Remove("Font");
            properties.Remove("ForeColor");
            properties.Remove("RightToLeft");
        }

        private void OnLightSkyStyle(object sender, EventArgs e)
        {
            try { RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]); }
            catch { }
            m_TaskPanel.SetLightSkyStyle();
            try { RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style); }
            catch { }
        }

        private void OnRoyalBlueStyle(object sender, EventArgs e)
        {
            try { RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]); }
            catch { }
            m_TaskPanel.SetRoyalBlueStyle();
            try { RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style); }
            catch { }
        }

        private void OnOutlookBlueStyle(object sender, EventArgs e)
        {
            try { RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]); }
            catch { }
            m_TaskPanel.SetOutlookBlueStyle();
            try { RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style); }
            catch { }
        }

        private void OnDefaultStyle(object sender, EventArgs e)
        {
            try { RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]); }
            catch { }
            m_TaskPanel.SetDefaultStyle();
            try { RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style); }
            catch { }
        }

        private void OnAddTaskPanelItem(object sender, EventArgs e)
        {
            using (DesignerTransaction oTrans = m_oDesignerHost.CreateTransaction("Adding TaskPanel item"))
            {
                TaskPanelItem oItem = CreateTaskPanelItemComponent();

                m_TaskPanel.Items.Add(oItem);

                oTrans.Commit();

                m_oSelectionService.SetSelectedComponents(new TaskPanelItem[] { oItem });
                m_TaskPanel.ItemSelected = oItem;
            }
            m_TaskPanel.Invalidate();
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"]);
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"], null, null);
            }
            catch
            { }
        }

        private void OnAddTaskPanelItemSeparator(object sender, EventArgs e)
        {
            using (DesignerTransaction oTrans = m_oDesignerHost.CreateTransaction("Adding TaskPanel item separator"))
            {
                TaskPanelItem oItem = CreateTaskPanelItemSeparatorComponent();

                m_TaskPanel.Items.Add(oItem);

                oTrans.Commit();

                m_oSelectionService.SetSelectedComponents(new TaskPanelItem[] { oItem });
                m_TaskPanel.ItemSelected = oItem;
            }
            m_TaskPanel.Invalidate();
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"]);
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"], null, null);
            }
            catch
            { }
        }

        private void OnComponentRemoving(object sender, ComponentEventArgs e)
        {
            // When the task panel itself is removed, destroy all of its items
            if (e.Component is TaskPanel)
            {
                TaskPanel tp = e.Component as TaskPanel;

                ArrayList oList = new ArrayList();

                foreach (TaskPanelItem oItem in tp.Items)
                {
                    oList.Add(oItem);
                }
                tp.Items.Clear();
                foreach (TaskPanelItem oItem in oList)
                {
                    m_oDesignerHost.DestroyComponent(oItem);
                }

            }

            // If we are removing a task panel item, remove it from the panel's item collection
            if (e.Component is TaskPanelItem)
            {
                if (m_TaskPanel.Items.Contains(e.Component as TaskPanelItem))
                    m_TaskPanel.Items.Remove(e.Component as TaskPanelItem);
            }
        }

        private void OnSelectionServiceSelectionChanged(object sender, EventArgs e)
        {
            if (!(m_oSelectionService.PrimarySelection is TaskPanelItem))
            {
                m_TaskPanel.ItemSelected = null;
            }
        }

        private TaskPanelItem CreateTaskPanelItemComponent()
        {
            string newName = GenerateNewTaskPanelItemName();
            TaskPanelItem item = (TaskPanelItem)m_oDesignerHost.CreateComponent(typeof(TaskPanelItem), newName);
            return item;
        }

        private TaskPanelItem CreateTaskPanelItemSeparatorComponent()
        {
            string newName = GenerateNewTaskPanelItemName();
            TaskPanelItem item = (TaskPanelItem)m_oDesignerHost.CreateComponent(typeof(TaskPanelItemSeparator), newName);
            return item;
        }

        private string GenerateNewTaskPanelItemName()
        {
            return GenerateNewName("TaskPanelItem");
        }

        private string GenerateNewName(string sTmpl)
        {
            int n = 1;
            bool isDup;
            IReferenceService s = GetService(typeof(IReferenceService)) as IReferenceService;
            string sTries;
            do
            {
                sTries = sTmpl + n.ToString();
                ComponentCollection oComponents = m_oDesignerHost.Container.Components;
                isDup = false;
                foreach (IComponent oComponent in oComponents)
                {
                    string sName = s.GetName(oComponent);
                    if (sName.ToLower() == sTries.ToLower())
                        isDup = true;
                }
                n++;
            } while (isDup);
            return sTries;
        }

        private ContainerPanel m_ContainerPanel = null;
        DesignerVerb m_VerbLock = null;

        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection coll = base.Verbs;

                if (!coll.Contains(m_VerbAddItem))
                    coll.Add(m_VerbAddItem);
                if (!coll.Contains(m_VerbAddItemSeparator))
                    coll.Add(m_VerbAddItemSeparator);

                for (Control parent = this.Control.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is ContainerPanel)
                    {
                        m_ContainerPanel = parent as ContainerPanel;

                        if (coll.Contains(m_VerbLock))
                            coll.Remove(m_VerbLock);

                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(this.OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(this.OnLockUnlockControls));

                        coll.Add(m_VerbLock);

                        return coll;
                    }
                }

                return coll;
            }
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                for (Control parent = this.Control.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent == null) break;

                    if (parent is ContainerPanel)
                    {
                        ContainerPanel cp = parent as ContainerPanel;
                        if (cp.LockSubcontrols)
                            return SelectionRules.Visible;
                    }
                }

                SelectionRules selectionRules = SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.RightSizeable;
                return selectionRules;
            }
        }

        public override ICollection AssociatedComponents
        {
            get
            {
                return m_TaskPanel.Items;
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                if ((m.HWnd != m_TaskPanel.Handle))
                {
                    base.WndProc(ref m);
                    return;
                }

                Point cursor_position = new Point(m.LParam.ToInt32());

                if (m.Msg == WM_LBUTTONUP)
                {
                    if (m_DragDropPop != null && m_DragDropPop.Visible)
                        m_DragDropPop.Hide();

                    if (m_HelpMeButtonCtrl.DoMouseClick(Control.MousePosition))
                        return;

                    // Get the click item and if different than m_DragItem, then we have been dragging
                    // so move the item...
                    TaskPanelItem oItem = m_TaskPanel.GetItem(cursor_position);
                    if (oItem != null && oItem != m_DragItem && m_DragItem != null)
                    {
                        if (m_IsDragging && m_DragItem != null)
                        {
                            m_TaskPanel.Items.Remove(m_DragItem);

                            int nIndex = m_TaskPanel.Items.IndexOf(oItem);
                            if (nIndex < 0)
                                nIndex = 0;

                            if (m_TaskPanel.m_DropItemMode == TaskPanel.DropItemMode.Down)
                                m_TaskPanel.Items.Insert(nIndex + 1, m_DragItem);
                            else
                                m_TaskPanel.Items.Insert(nIndex, m_DragItem);
                            try
                            {
                                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Items"]);
                                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Items"], null, null);
                            }
                            catch
                            { }
                        }

                        m_MouseDown = false;
                        m_IsDragging = false;
                        m_DragItem = null;

                        return;
                    }
                    else
                    {
                        // NO...we are just clicking the same one...therefore do nothing...
                        m_MouseDown = false;
                        m_IsDragging = false;
                        if (oItem != null)
                            return;

                        else
                        {
                            base.WndProc(ref m);
                            return;
                        }
                    }
                }
                else if (m.Msg == WM_LBUTTONDOWN)
                {
                    // Did we click it?
                    if (m_HelpMeButtonCtrl.HitTest(Control.MousePosition))
                        return;

                    m_MouseDown = true;
                    m_MouseDownPoint = cursor_position;
                    TaskPanelItem oItem = m_TaskPanel.GetItem(cursor_position);
                    if (oItem != null)
                    {
                        m_oSelectionService.SetSelectedComponents(new TaskPanelItem[] { oItem }, SelectionTypes.Replace);
                        m_TaskPanel.ItemSelected = oItem;
                        m_MouseDown = true;
                        m_IsDragging = false;
                        m_DragItem = null;
                        return;
                    }
                    else
                    {
                        base.WndProc(ref m);
                        return;
                    }
                }
                else if (m.Msg == WM_MOUSEMOVE)
                {
                    if (!m_TaskPanel.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_TaskPanel.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_TaskPanel.Height - 16;
                        m_HelpMeButtonCtrl.BringToFront();

                        return;
                    }

                    if (m_HelpMeButtonCtrl.DoMouseMove(Control.MousePosition))
                        return;

                    TaskPanelItem itemUnder = m_TaskPanel.GetItem(cursor_position);

                    m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.None;

                    if (m_TaskPanel.ItemHighlighted != itemUnder)
                        m_TaskPanel.ItemHighlighted = itemUnder;

                    // Dragging?
                    if (m_IsDragging && m_MouseDown && m_MouseDownPoint != cursor_position && m_DragDropPop != null)
                    {
                        m_DragDropPop.Left = Control.PointToScreen(cursor_position).X + 10;
                        m_DragDropPop.Top = Control.PointToScreen(cursor_position).Y + 10;
                        if (itemUnder != null && itemUnder != m_DragItem)
                        {
                            RectangleF rc = itemUnder.Region.GetBounds(System.Drawing.Graphics.FromHwnd(Control.Handle));
                            int nThird = (int)(rc.Top + (rc.Height / 2));

                            if (cursor_position.Y < nThird)
                                m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.Up;
                            else
                                m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.Down;
                            m_TaskPanel.Invalidate();
                        }

                        else
                        {
                            m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.None;
                            m_TaskPanel.Invalidate();
                        }
                    }

                    if (itemUnder != null && !m_IsDragging && m_MouseDown && m_MouseDownPoint != cursor_position)
                    {
                        if (m_DragDropPop == null || !m_DragDropPop.Visible)
                        {
                            if ((Math.Abs(m_MouseDownPoint.X - cursor_position.X) > 1) || (Math.Abs(m_MouseDownPoint.Y - cursor_position.Y) > 0))
                            {
                                m_IsDragging = true;
                                m_DragItem = itemUnder;

                                if (m_DragItem != null)
                                {
                                    m_DragDropPop = new TaskPanelDragDropPopup(m_DragItem, m_TaskPanel.Style);

                                    m_DragDropPop.Width = Control.Width;
                                    m_DragDropPop.Show();
                                    Control.Focus();
                                }
                            }
                        }

                    }
                    return;
                }
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    cursor_position = Control.PointToClient(Control.MousePosition);
                    if (!Control.ClientRectangle.Contains(cursor_position))    // MouseLeave even called when showing the popup too...
                    {
                        m_TaskPanel.Controls.Clear();
                    }
                    else
                        m_HelpMeButtonCtrl.DoMouseMove(Control.MousePosition);

                    if (m_DragDropPop != null && m_DragDropPop.Visible)
                        m_DragDropPop.Hide();

                    m_IsDragging = false;
                    m_MouseDown = false;
                    m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.None;
                    m_TaskPanel.Invalidate();
                    return;
                }
            }
            catch
            {
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Smart tag data....
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new TaskPanelActionList(this));
                    actionLists.Add(new CommonDesignActionList(this.Component));
                }
                return actionLists;
            }
        }
    }

    public class TaskPanelActionList : DesignerActionList
    {
        ControlDesigner _owner;
        DesignerActionUIService uiService;

        public TaskPanelActionList(ControlDesigner owner)
            : base(owner.Component)
        {
            _owner = owner;
            this.uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();

            items.Add(new DesignerActionMethodItem(this, "EditItems", "Edit items...", true));

            return items;
        }

        public void EditItems()
        {
            EditorServiceContext.EditValue(_owner, Component, "Items");
        }
    }
}
