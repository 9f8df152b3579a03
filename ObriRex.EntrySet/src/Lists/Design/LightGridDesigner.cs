/*
 * Supplies the Windows Forms design-time behaviour for a LightGrid. Initialize binds the designer
 * to the grid, registers itself as the grid's designer, builds a small help-menu button and
 * subscribes to the selection, host and component-change services; those handlers call DestroyAll
 * on the grid and cascade the removal of grids and columns. The verbs open the Columns and Rows
 * collection editors inside designer transactions, with this designer acting as the editor service
 * and a nested ITypeDescriptorContext describing the edited property. WndProc decides which mouse
 * messages the grid handles and which the designer handles. The grid in turn calls the internal
 * methods to raise change notifications and to create or destroy columns through the designer
 * host.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;
#endregion

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Also implements IWindowsFormsEditorService and IServiceProvider, so the designer itself can
    /// be passed as the provider when a UITypeEditor is run from a verb.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    class LightGridDesigner : ControlDesigner, IWindowsFormsEditorService, IServiceProvider, IDesignerStyleManager
    {
		/// <summary>
		/// Window message codes compared against Message.Msg in WndProc.
		/// </summary>
		public const int WM_MOUSEMOVE     = 0x0200;
		public const int WM_MOUSEENTER    = 0x02A1;
		public const int WM_MOUSELEAVE    = 0x02A3;
		public const int WM_LBUTTONDOWN   = 0x0201;
		public const int WM_LBUTTONUP     = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;

        #region members

		/// <summary>
		/// Assigned in Initialize and used by nearly every other member, so Initialize must run
		/// before any verb, handler or property is used.
		/// </summary>
		private LightGrid m_List;
        /// <summary>
        /// Used twice: in Initialize it builds the theme menu items, and in ApplyStyle it applies
        /// the theme the user picked.
        /// </summary>
        private LightGridStyleManager m_StyleManager = new LightGridStyleManager();
        /// <summary>
        /// Not parented until the first mouse move over the grid, then added to the grid's Controls
        /// and removed again on mouse leave.
        /// </summary>
        HelpMeButtonCtrl m_HelpMeGridCtrl;
		/// <summary>
		/// The three services are fetched and subscribed in Initialize and unsubscribed in Dispose.
		/// </summary>
		private IComponentChangeService m_oComponentChangeService;         
		private ISelectionService m_oSelectionService;         
		private IDesignerHost m_oDesignerHost;         
        /// <summary>
        /// True after SetSelectedComponents has selected other components, so the next
        /// left-button-down on the grid does not select the grid over them. Every selection change
        /// clears it.
        /// </summary>
        private bool m_IsOtherComponentSelecting;
        /// <summary>
        /// Re-entrancy guard for ComponentRemoving. Destroying a grid's columns raises
        /// ComponentRemoving once per column, and while the flag is set the column branch is
        /// skipped.
        /// </summary>
        private bool m_IsRemoving;

        /// <summary>
        /// Edit Columns is always enabled. The edit-row and retrieve-column verbs are kept in
        /// fields so their Enabled state can be switched, and the lock verb is rebuilt whenever
        /// Verbs is read.
        /// </summary>
        private DesignerVerbCollection m_Verbs;
        private DesignerVerb m_EditRowVerb;
        private DesignerVerb m_RetrieveColumnVerb;
        private DesignerVerb m_VerbLock;
        /// <summary>
        /// Nearest ContainerPanel ancestor, captured by the Verbs getter and toggled by
        /// OnLockUnlockControls.
        /// </summary>
        private ContainerPanel m_ContainerPanel;

        #endregion

        #region construction/destruction

        /// <summary>
        /// Creates the three grid verbs in menu order: Edit Columns, Edit Rows, Retrieve Columns. A
        /// lock verb may be appended later by Verbs.
        /// </summary>
        public LightGridDesigner()
        {
            m_EditRowVerb = new DesignerVerb("Edit Rows", new EventHandler(OnAddRows));
            m_RetrieveColumnVerb = new DesignerVerb("Retrieve Columns", new EventHandler(OnRetrieveColumns));

            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add(new DesignerVerb("Edit Columns", new EventHandler(OnAddColumns)));
            m_Verbs.Add(m_EditRowVerb);
            m_Verbs.Add(m_RetrieveColumnVerb);
        }
        
        /// <summary>
        /// Detaches the three handlers attached in Initialize. The null checks cover a designer
        /// whose Initialize never reached the service lookups.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        
            if (disposing)
            {
                if (m_oComponentChangeService != null)
                    m_oComponentChangeService.ComponentRemoving -= new ComponentEventHandler(m_oComponentChangeService_ComponentRemoving);
                if (m_oSelectionService != null)
                    m_oSelectionService.SelectionChanged -= new EventHandler(m_oSelectionService_SelectionChanged);
                if (m_oDesignerHost != null)
                    m_oDesignerHost.Deactivated -= new EventHandler(m_oDesignerHost_Deactivated);

                m_List.DestroyFilterMenu();
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The Add/Remove verb methods only toggle Enabled, so each verb keeps its place in the
        /// collection and only its availability changes.
        /// </summary>
        internal void AddVerbEditRow()
        {
            m_EditRowVerb.Enabled = true;
        }

        internal void RemoveVerbEditRow()
        {
            m_EditRowVerb.Enabled = false;
        }

        internal void AddVerbRetrieveColumns()
        {
            m_RetrieveColumnVerb.Enabled = true;
        }

        internal void RemoveVerbRetrieveColumns()
        {
            m_RetrieveColumnVerb.Enabled = false;
        }

        /// <summary>
        /// Creating the column through the host sites it in the design container, so it is
        /// serialized and tracked for undo. The as-cast yields null if the host returns another
        /// type.
        /// </summary>
        internal LightGridColumn CreateNewColumn()
        {
            return m_oDesignerHost.CreateComponent(typeof(LightGridColumn)) as LightGridColumn;
        }
                
        /// <summary>
        /// Destroying through the host raises ComponentRemoving for the column, which
        /// m_oComponentChangeService_ComponentRemoving then handles.
        /// </summary>
        internal void RemoveColumn(LightGridColumn column)
        {
            m_oDesignerHost.DestroyComponent(column);
        }      

        /// <summary>
        /// Reporting the columns as associated components makes the designer carry them along with
        /// the grid, for example when the grid is copied.
        /// </summary>
        public override ICollection AssociatedComponents
        {
            get
            {
                return m_List.Columns;
            }
        }

        /// <summary>
        /// ColumnsChanging and ColumnsChanged are meant to bracket a change to Columns: call
        /// Changing before modifying and Changed after. Any exception from the descriptor lookup or
        /// the notification is swallowed.
        /// </summary>
        internal void ColumnsChanging()
        {
            try
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(m_List)["Columns"];
                this.RaiseComponentChanging(prop);         
            }
            catch
            {                
            }
        }

        internal void ColumnsChanged()
        {
            try
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(m_List)["Columns"];
                this.RaiseComponentChanged(prop, null, null);         
            }
            catch
            {                
            }
        }

        /// <summary>
        /// Same pattern, using a property named "LightGrid". If the grid has no such property the
        /// indexer returns null and the notification carries a null member.
        /// </summary>
        internal void PropertiesChanging()
        {
            try
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(m_List)["LightGrid"];
                this.RaiseComponentChanging(prop);         
            }
            catch
            {                
            }
        }

        internal void PropertiesChanged()
        {
            try
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(m_List)["LightGrid"];
                this.RaiseComponentChanged(prop, null, null);         
            }
            catch
            {                
            }
        }

		/// <summary>
		/// base.Initialize must come first so Control and GetService work. The cast throws if the
		/// component is not a LightGrid.
		/// </summary>
		public override void Initialize( IComponent component )
		{
			base.Initialize( component );
			m_List = (LightGrid)Control;
            m_List.Designer = this;

            List<HelpMeItem> items = new List<HelpMeItem>();

            // Theme menu entries are added only while RuntimeEngine.EvalEnd is false. The Help and
            // About entries are added in every case.
            if (!RuntimeEngine.EvalEnd)
            {
                m_StyleManager.CreateHelpMeMenuCommands(items, "Color Scheme", this, typeof(LightGridColorStyleTheme));
                m_StyleManager.CreateHelpMeMenuCommands(items, "View Mode", this, typeof(LightGridViewModeTheme));
            }

            items.Add(new HelpMeItem("Help", "Basic Documentation", "", new System.EventHandler(this.OnBasicDoc)));
            items.Add(new HelpMeItem("Help", "Class Reference", "", new System.EventHandler(this.OnClassRef)));
            items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            items.Add(new HelpMeItem("Help", "Request Support", "", null));
            items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new System.EventHandler(this.OnAbout)));

            m_HelpMeGridCtrl = new HelpMeButtonCtrl("LightGrid", items, 170);
            // Size is 14x14. WndProc places the button at Left 2 and Top Height-16, so on a grid
            // 200 pixels high its top is at 184 and its bottom at 198.
            m_HelpMeGridCtrl.Width = 14;
            m_HelpMeGridCtrl.Height = 14;

            // The casts assume each service is available from the site. A missing service leaves a
            // null field, and the subscription below then throws.
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));         
			m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));         
			m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));         

            m_oSelectionService.SelectionChanged += new EventHandler(m_oSelectionService_SelectionChanged);         
            m_oDesignerHost.Deactivated += new EventHandler(m_oDesignerHost_Deactivated);         
			m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_oComponentChangeService_ComponentRemoving);
		}

        /// <summary>
        /// The flag is set after the selection call. If the service raises SelectionChanged
        /// synchronously, the handler has already cleared the flag, and this assignment leaves it
        /// true.
        /// </summary>
        internal void SetSelectedComponents(Component[] components)
        {
            m_oSelectionService.SetSelectedComponents(components);
            m_IsOtherComponentSelecting = true;
        }

        /// <summary>
        /// Wraps CreateDataColumns in a changing/changed pair with a null member, so the whole grid
        /// is recorded as changed.
        /// </summary>
        private void OnDataCreateColumns(object sender, EventArgs e)
        {
            IComponentChangeService svc = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            svc.OnComponentChanging(m_List, (MemberDescriptor)null);
            m_List.CreateDataColumns();
            svc.OnComponentChanged(m_List, null, null, null);
        }

        #region public methodes

        /// <summary>
        /// Handler for the theme menu items. The sender must be an ActionMenuItem; ThemeType is
        /// compared with the enum's full type name, and Tag's text is parsed as an enum member
        /// name. For example, ThemeType equal to typeof(LightGridViewModeTheme).ToString() and a
        /// Tag naming one of its members applies that view mode. Enum.Parse throws if Tag names no
        /// member. When ThemeType matches neither enum, the changing/changed pair is still raised
        /// with nothing applied.
        /// </summary>
        public void ApplyStyle(object sender, EventArgs e)
        {
            ActionMenuItem mi = sender as ActionMenuItem;
            if (mi == null)
                return;

            IComponentChangeService svc = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            svc.OnComponentChanging(m_List, (MemberDescriptor)null);

            if (mi.ThemeType == typeof(LightGridViewModeTheme).ToString())
            {
                LightGridViewModeTheme viewModeTheme = (LightGridViewModeTheme)Enum.Parse(typeof(LightGridViewModeTheme), mi.Tag.ToString());
                m_StyleManager.ApplyStyle(m_List, viewModeTheme);
            }
            else if (mi.ThemeType == typeof(LightGridColorStyleTheme).ToString())
            {
                LightGridColorStyleTheme colorTheme = (LightGridColorStyleTheme)Enum.Parse(typeof(LightGridColorStyleTheme), mi.Tag.ToString());
                m_StyleManager.ApplyStyle(m_List, colorTheme);
            }

            svc.OnComponentChanged(m_List, null, null, null);
        }

		/// <summary>
		/// Empty override: double-clicking the grid in the designer does not generate an event
		/// handler.
		/// </summary>
		public override void DoDefaultAction()
        {
        }
       
        #endregion

        #region event methodes

        void OnAbout(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Context attributes are cleared first so that only the keyword, the grid's full type
        /// name, drives the help lookup.
        /// </summary>
        void OnClassRef(object sender, EventArgs e)
        {
            IHelpService oService = (IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            oService.ClearContextAttributes();
            oService.ShowHelpFromKeyword("ObriRex.EntrySet.Lists.LightGrid");
        }

        void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService oService = (IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            oService.ClearContextAttributes();
            oService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/LightGrid.html");
        }

        /// <summary>
        /// The transaction groups the collection edit into one undoable unit. The editor receives
        /// this designer as its provider, so it gets IWindowsFormsEditorService from the explicit
        /// GetService below. The editor's return value is discarded and the notifications are
        /// raised afterwards, so Columns is recorded as changed.
        /// </summary>
        private void OnAddColumns(object sender, EventArgs e)
        {
            using (DesignerTransaction tran = m_oDesignerHost.CreateTransaction("Adding/Editing Columns"))
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.Component)["Columns"];
                object editor = descriptor.GetEditor(typeof(UITypeEditor));
                UITypeEditor uiTypeEditor = (UITypeEditor)editor;

                LightGridDesigner.TypeDescriptorContextImpl context = new LightGridDesigner.TypeDescriptorContextImpl(this, descriptor);
                uiTypeEditor.EditValue(context, this, descriptor.GetValue(this.Component));

                PropertyDescriptor prop = TypeDescriptor.GetProperties(m_List)["Columns"];
                this.RaiseComponentChanging(prop);
                this.RaiseComponentChanged(prop, null, null);

                tran.Commit();

                // Set after commit so the grid recalculates column widths on the repaint requested
                // next.
                m_List.IsColumnSizeChanged = true;
                m_List.Invalidate();
            }
        }

        /// <summary>
        /// Same flow as OnAddColumns, for Rows. IsFilterChanged is held false and BeginInit/EndInit
        /// bracket the edit; both are restored only after the commit.
        /// </summary>
        private void OnAddRows(object sender, EventArgs e)
        {
            using (DesignerTransaction tran = m_oDesignerHost.CreateTransaction("Adding/Editing Rows"))
            {
                m_List.IsFilterChanged = false;
                m_List.BeginInit();
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.Component)["Rows"];
                object editor = descriptor.GetEditor(typeof(UITypeEditor));
                UITypeEditor uiTypeEditor = (UITypeEditor)editor;

                LightGridDesigner.TypeDescriptorContextImpl context = new LightGridDesigner.TypeDescriptorContextImpl(this, descriptor);
                uiTypeEditor.EditValue(context, this, descriptor.GetValue(this.Component));

                PropertyDescriptor prop = TypeDescriptor.GetProperties(m_List)["Rows"];
                this.RaiseComponentChanging(prop);
                this.RaiseComponentChanged(prop, null, null);

                tran.Commit();

                m_List.EndInit();
                m_List.IsFilterChanged = true;
                m_List.IsColumnSizeChanged = true;
                m_List.Invalidate();
            }
        }

        private void OnRetrieveColumns(object sender, EventArgs e)
        {
            this.RetrieveColumns(true);
        }

        /// <summary>
        /// Needs a DataSource; otherwise it shows a message and returns. Returning without Commit
        /// lets the using block dispose the transaction, which cancels it, and it does the same
        /// when the user answers No.
        /// </summary>
        internal void RetrieveColumns(bool calledFromVerbs)
        {
            using (DesignerTransaction tran = m_oDesignerHost.CreateTransaction("RetrieveColumns"))
            {
                if (m_List.DataSource == null)
                {
                    MessageBox.Show("The property DataSource must be set.");
                    return;
                }

                // If Mehode is called from the DesignerVerb m_RetrieveColumnVerb than confirm the Creation of Columns
                if (calledFromVerbs)
                {
                    if (MessageBox.Show("Do you realy create the Columns?", "Retrieve Columns", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }
                else
                {
                    if (MessageBox.Show("Would you create the Columns?", "Retrieve Columns", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }

                // Only reached after a Yes answer. The columns come from the grid's own
                // RetrieveColumns and are committed as one transaction.
                m_List.RetrieveColumns();

                tran.Commit();
                
                m_List.IsColumnSizeChanged = true;
                m_List.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Every selection change, whoever caused it, clears the selecting flag and calls
        /// DestroyAll on the grid.
        /// </summary>
        private void m_oSelectionService_SelectionChanged(object sender, EventArgs e)
        {
            IsOtherComponentSelecting = false;
            m_List.Invalidate();
            m_List.DestroyAll();
        }
        
        private void m_oDesignerHost_Deactivated(object sender, EventArgs e)
        {
            m_List.DestroyAll();
        }

		/// <summary>
		/// Fires for every component removed from the design surface, not only for this grid. A
		/// removed LightGrid, which may be any grid, is emptied: rows first, then its columns are
		/// destroyed through the host, then its collections are cleared. The columns are copied
		/// into an ArrayList because each DestroyComponent raises this event again; m_IsRemoving
		/// makes those nested calls skip the column branch. For a grid with three columns: one
		/// outer call, three nested calls that do nothing, then Columns.Clear.
		/// </summary>
		private void m_oComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)         
        {
            m_List.DestroyAll();

            IComponentChangeService svc = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            if (e.Component is LightGrid) 
            {
                try
                {
                    m_IsRemoving = true;
                    LightGrid grid = e.Component as LightGrid;
                    svc.OnComponentChanging(grid, (MemberDescriptor)null);
                    if (grid.Columns != null)
                    {
                        ArrayList columnCollection = new ArrayList(grid.Columns);
                        // Rows.Clear(false) runs with m_BindingContextDeletingRow set, and the
                        // flag is reset right after.
                        grid.m_BindingContextDeletingRow = true;
                        grid.Rows.Clear(false);
                        grid.m_BindingContextDeletingRow = false;

                        foreach (LightGridColumn column in columnCollection)
                        {
                            m_oDesignerHost.DestroyComponent(column);
                        }

                        grid.Columns.Clear();
                    }

                    grid.Controls.Clear();
                    svc.OnComponentChanged(grid, (MemberDescriptor)null, null, null);
                    m_IsRemoving = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.StackTrace);
                }
            }
            else if (e.Component is LightGridColumn && !m_IsRemoving)
            {
                try
                {
                    m_IsRemoving = true;
                    svc.OnComponentChanging(m_List, (MemberDescriptor)null);
                    m_List.Columns.Remove((LightGridColumn)e.Component);
                    if (m_List.Columns.Count == 0)
                    {
                        m_List.m_BindingContextDeletingRow = true;
                        m_List.Rows.Clear(false);
                        m_List.m_BindingContextDeletingRow = false;
                    }
                    svc.OnComponentChanged(m_List, (MemberDescriptor)null, null, null);
                    m_List.IsColumnSizeChanged = true;
                    m_IsRemoving = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.StackTrace);
                }
            }

            m_List.Invalidate();
        }

        internal bool IsOtherComponentSelecting 
        { 
            get { return m_IsOtherComponentSelecting; } 
            set { m_IsOtherComponentSelecting = value; } 
        }
        #region overrides

        /// <summary>
        /// Every exception is swallowed so the designer surface keeps running. A double-click goes
        /// both to the control and to the base designer handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WM_LBUTTONDBLCLK)
                {
                    this.DefWndProc(ref m);
                    base.WndProc(ref m);
                    return;
                }

                // The help button is attached lazily on the first mouse move and then gets every
                // move in screen coordinates.
                if (m.Msg == WM_MOUSEMOVE)
                {
                    if (!m_List.Controls.Contains(m_HelpMeGridCtrl))
                    {
                        m_HelpMeGridCtrl.Left = 2;
                        m_HelpMeGridCtrl.Top = m_List.Height - 16;
                        m_List.Controls.Add(m_HelpMeGridCtrl);
                        m_HelpMeGridCtrl.BringToFront();
                    }

                    m_HelpMeGridCtrl.DoMouseMove(Cursor.Position);
                }
                else if (m.Msg == WM_LBUTTONUP)
                {
                    m_HelpMeGridCtrl.DoMouseClick(Cursor.Position);
                }
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    // The button is detached on leave unless DoMouseMove reports true for the
                    // current cursor position.
                    if (!m_HelpMeGridCtrl.DoMouseMove(Cursor.Position))
                        m_List.Controls.Remove(m_HelpMeGridCtrl);
                }

                // For these five messages LParam packs client coordinates, x in the low word and y
                // in the high word, and Point(int) splits them. 0x00320014 gives (20, 50).
                if (m.Msg == WM_MOUSEMOVE || m.Msg == WM_MOUSEENTER || m.Msg == WM_MOUSELEAVE || m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONUP)
                {
                    Point pt = new Point(m.LParam.ToInt32());

                    IntPtr hwndVScroll;
                    // The scrollbar object depends on the theme, so the handle is read through the
                    // matching type. Messages for either scrollbar go straight to the control,
                    // which keeps them usable at design time.
                    if ((int)m_List.ThemeStyle.ScrollbarTheme == (int)Office2k7ScrollbarTheme.Office2k7WhiteScrollbar)
                        hwndVScroll = ((ObriRex.EntrySet.Lists.OfficeVScrollBar)m_List.SystemVScrollBar).Handle;
                    else
                        hwndVScroll = ((ObriRex.EntrySet.Controls.SystemVScrollBar)m_List.SystemVScrollBar).Handle;

                    IntPtr hwndHScroll;
                    if ((int)m_List.ThemeStyle.ScrollbarTheme == (int)Office2k7ScrollbarTheme.Office2k7WhiteScrollbar)
                        hwndHScroll = ((ObriRex.EntrySet.Lists.OfficeHScrollBar)m_List.SystemHScrollBar).Handle;
                    else
                        hwndHScroll = ((ObriRex.EntrySet.Controls.SystemHScrollBar)m_List.SystemHScrollBar).Handle;

                    if (m.HWnd == hwndVScroll || m.HWnd == hwndHScroll)
                    {
                        DefWndProc(ref m);
                        Cursor.Current = Cursors.Arrow;
                        Control.Invalidate();
                        return;
                    }
                    else if (m_List.HitTest(pt, m.Msg))
                    {
                        DefWndProc(ref m);

                        // After a click in the grid, Style is reported as changed, with the
                        // current Style as the new value, so that style changes made by clicking
                        // are recorded. Each step swallows its own failure.
                        if (m.Msg == WM_LBUTTONUP)
                        {
                            try
                            {
                                PropertyDescriptor prop = TypeDescriptor.GetProperties((LightGrid)Control)["Style"];
                                this.RaiseComponentChanging(prop);
                            }
                            catch
                            {
                            }

                            try
                            {
                                PropertyDescriptor prop = TypeDescriptor.GetProperties(Control)["Style"];
                                this.RaiseComponentChanged(prop, null, ((LightGrid)Control).Style);
                            }
                            catch
                            {
                            }
                        }

                        // Button-down selects the grid, unless another selection was just made
                        // through SetSelectedComponents.
                        if (m.Msg == WM_LBUTTONDOWN && !IsOtherComponentSelecting)
                        {
                            ISelectionService oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
                            oSelectionService.SetSelectedComponents(new Control[] { Control });
                        }
                        return;
                    }
                    else
                        DefWndProc(ref m);
                }

                base.WndProc(ref m);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles the lock, then selects the panel and then the grid, so the selection ends on the
        /// grid again. Reading Verbs afterwards rebuilds the lock verb with the matching caption.
        /// </summary>
        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel}, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[]{Control}, SelectionTypes.Replace);
        }

        /// <summary>
        /// Walks up to the nearest ContainerPanel and, on every read, replaces the lock verb with
        /// one captioned for the panel's current LockSubcontrols state. Without such an ancestor
        /// the collection is returned unchanged.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                Control myControl = this.Control;
                for (Control parentControl = myControl.Parent; parentControl != null; parentControl = parentControl.Parent)
                {
                    if (parentControl is ContainerPanel)
                    {
                        m_ContainerPanel = parentControl as ContainerPanel;

                        if (m_Verbs.Contains(m_VerbLock))
                            m_Verbs.Remove(m_VerbLock);
                            
                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));

                        m_Verbs.Add(m_VerbLock);
                        return m_Verbs;
                    }
                }
                return m_Verbs;
            }
        }

        /// <summary>
        /// Unlike Verbs, this checks every ContainerPanel ancestor, not only the nearest. Any
        /// locked one reduces the rules to Visible, which stops moving and resizing.
        /// </summary>
        public override SelectionRules SelectionRules 
        {
            get
            {
                Control myControl = this.Control;
                for (Control parentControl = myControl.Parent; parentControl != null; parentControl = parentControl.Parent)
                {
                    if (parentControl == null)
                        break;

                    if (parentControl is ContainerPanel)
                    {
                        ContainerPanel parentLight = parentControl as ContainerPanel;
                        if (parentLight.LockSubcontrols)
                            return SelectionRules.Visible;
                    }
                }
                return base.SelectionRules;
            }
        }

        #endregion

        #region IWindowsFormsEditorService

        /// <summary>
        /// DropDownControl and CloseDropDown do nothing, so an editor that asks for a drop-down
        /// shows nothing. Only modal dialogs are supported.
        /// </summary>
        public void DropDownControl(Control control)
        {
        }
        public void CloseDropDown()
        {
        }
        public DialogResult ShowDialog(Form dialog)
        {
            return dialog.ShowDialog();
        }
        /// <summary>
        /// Supplies this designer as the editor service. Every other request goes to the grid's
        /// site, which requires the component to be sited.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(IWindowsFormsEditorService))
                return this;
            // pass through the parent's
            return this.Component.Site.GetService(serviceType);
        }

        #endregion

        #region TypeDescriptorContextImpl

        /// <summary>
        /// Context passed to UITypeEditor.EditValue. Instance is the designed grid and
        /// PropertyDescriptor is the edited property. designer.GetService resolves to the inherited
        /// site-based GetService, not to the explicit IServiceProvider method above.
        /// </summary>
        internal class TypeDescriptorContextImpl : ITypeDescriptorContext, IServiceProvider
        {
            private LightGridDesigner designer;
            private PropertyDescriptor propDescriptor;

            public TypeDescriptorContextImpl(LightGridDesigner designer, PropertyDescriptor propDescriptor)
            {
                this.designer = designer;
                this.propDescriptor = propDescriptor;
            }

            /// <summary>
            /// Looked up again on every access rather than cached.
            /// </summary>
            IComponentChangeService ComponentChangeService
            {
                get { return (IComponentChangeService)GetService(typeof(IComponentChangeService)); }
            }
            public object GetService(Type serviceType)
            {
                return designer.GetService(serviceType);
            }

            // ITypeDescriptorContext
            IContainer ITypeDescriptorContext.Container 
            { 
                get { return designer.Component.Site.Container; } 
            }

            public object Instance 
            { 
                get { return designer.Component; } 
            }

            public PropertyDescriptor PropertyDescriptor
            {
                get { return propDescriptor; }
            }

            void ITypeDescriptorContext.OnComponentChanged()
            {
                if (ComponentChangeService != null)
                    ComponentChangeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
            }

            /// <summary>
            /// Returns false only when the checkout is cancelled, which tells the editor to abandon
            /// the change. Other checkout failures propagate, and without a change service it
            /// returns true.
            /// </summary>
            bool ITypeDescriptorContext.OnComponentChanging()
            {
                if (ComponentChangeService != null)
                {
                    try
                    {
                        ComponentChangeService.OnComponentChanging(Instance, PropertyDescriptor);
                    }
                    catch (CheckoutException ex)
                    {
                        if (ex == CheckoutException.Canceled)
                            return false;

                        throw ex;
                    }
                }

                return true;
            }

        }
        #endregion
    }
}
