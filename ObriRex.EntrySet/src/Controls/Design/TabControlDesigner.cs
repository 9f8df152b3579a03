/*
 * Runs the tab control at design time and lets TabPages be added and removed inside host
 * transactions. New pages are created by the designer host under the first free TabPage name and
 * then selected. Removal destroys the selected page, and the ComponentRemoving handler hooked in
 * Initialize then detaches it from the control. WndProc filters mouse messages so that double
 * clicks do not switch pages. The verbs and selection rules follow the lock state of an enclosing
 * ContainerPanel, and TabControlActionList offers add and remove as smart-tag items that call back
 * into this designer.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.Design
{
   // Summary:
   //     Provides the designer that is associated with the TabControl
   //     control.
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class TabControlDesigner : ParentControlDesigner
	{
		private const int WM_LBUTTONDOWN = 0x201;
		private const int WM_LBUTTONUP = 0x202;
		private const int WM_LBUTTONDBLCLK = 0x203;

		private const int WM_MOUSELEAVE = 0x02A3;

		private DesignerVerbCollection m_Verbs;
		private IDesignerHost m_oDesignerHost;
		private ISelectionService m_oSelectionService;
		private IComponentChangeService m_oComponentChangeService;
		private TabControl m_TabControl;

        private DesignerVerb m_VerbLock;
        private ContainerPanel m_ContainerPanel;

        public TabControlDesigner() : base()
		{
			// Created once and reused: the Verbs getter swaps only the lock verb in and out, so
			// otherwise it stays empty.
			m_Verbs = new DesignerVerbCollection();


		}
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Drops the handler added in Initialize so the change service stops calling into
				// this designer.
				m_oComponentChangeService.ComponentRemoving -= new ComponentEventHandler(OnComponentRemoving);
			}
			base.Dispose (disposing);
		}

		public override bool CanParent(Control control)
		{
			// Only TabPages can be dropped into the tab control.
			return control is TabPage;
		}
		protected override bool DrawGrid
		{
			get
			{
				// The grid is never drawn, whatever value is set.
				return false;
			}
			set
			{
				base.DrawGrid = value;
			}
		}

		public override void Initialize(IComponent component)
		{
			try
			{
			base.Initialize (component);
			m_oDesignerHost = (IDesignerHost) GetService(typeof(IDesignerHost));
			m_oSelectionService = (ISelectionService) GetService(typeof(ISelectionService));
			m_oComponentChangeService = (IComponentChangeService) GetService(typeof(IComponentChangeService));
			// Fires for every component removed from the host, not just this control's pages;
			// OnComponentRemoving filters them.
			m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);
			m_TabControl = Control as TabControl;
			}
			catch(Exception e)
			{
				// Setup failures are shown in a message box and are not thrown to the host.
				MessageBox.Show(e.ToString());
			}

		}

		private void OnComponentRemoving(object sender , ComponentEventArgs e)
		{
			// I don't like this, but thanks to the awkward behavior of the TabPageCollection in TabControl
			// I have to remove the TabPage myself!!! You have no idea how long it took me to find this out!!!

			IComponentChangeService componentChangeSvc = (IComponentChangeService) GetService(typeof(IComponentChangeService));

			// Only pages held by this tab control are detached. Wrapping both removals in
			// changing/changed notifications on the tab control lets the designer record the
			// change. Refresh runs for every removed component.
			if(e.Component is TabPage)
			{
				TabPage component = e.Component as TabPage;
				TabControl tabControl = Control as TabControl;

				if(tabControl.Pages.Contains(component))
				{
					componentChangeSvc.OnComponentChanging(tabControl , null);
					tabControl.Controls.Remove(component);
					tabControl.Pages.Remove(component);
					componentChangeSvc.OnComponentChanged(tabControl , null , null , null);
				}


			}
			m_TabControl.Refresh();
		}

		internal void OnAddTabPage( object sender, EventArgs e )
		{
			try
			{
				// One transaction turns creating, adding and selecting into a single undo step.
				using(DesignerTransaction tx2 = m_oDesignerHost.CreateTransaction("Adding TabPage") )
				{
					TabPage page = CreateTabPageComponent();
					m_TabControl.Pages.Add(page);
					// The new page is last, so its index is Count - 1, for example 2 after a third
					// page is added.
					m_TabControl.SelectedIndex = ((TabControl) Control).Pages.Count -1;
					m_oSelectionService.SetSelectedComponents(new IComponent[]{page} , SelectionTypes.Replace);
					tx2.Commit();
				}
				Control.Invalidate();
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.ToString());
			}
		}
		internal void OnRemoveTabPage( object sender, EventArgs e )
		{
			try
			{
				// Nothing happens when no valid page is selected, for example SelectedIndex -1 on
				// an empty control.
				if( m_TabControl.SelectedIndex >=0 && m_TabControl.SelectedIndex < m_TabControl.Pages.Count  )
				{
					using(DesignerTransaction tx = m_oDesignerHost.CreateTransaction("Adding TabPage") )
					{
						TabPage tabPage = m_TabControl.Pages[ m_TabControl.SelectedIndex ];
						// Destroys the page in the host; the ComponentRemoving handler then
						// detaches it from the tab control.
						m_oDesignerHost.DestroyComponent(tabPage);
						
						// The destroyed page can no longer be selected, so selection moves to the
						// tab control.
						m_oSelectionService.SetSelectedComponents(new IComponent[]{m_TabControl} , SelectionTypes.Replace);
						tx.Commit();
					}
				}
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.ToString());
			}
		}

		private TabPage CreateTabPageComponent()
		{
			string sCompName = GenerateNewTabPageName();
			TabPage page = m_oDesignerHost.CreateComponent(typeof(TabPage), sCompName) as TabPage;
			// The generated name is also the tab caption, for example TabPage3.
			page.Text = sCompName;
			return page;
		}
		private string GenerateNewTabPageName()
		{
			return this.GenerateNewName("TabPage");
		}
		private string GenerateNewName(string sTmpl)
		{
			// Tries sTmpl1, sTmpl2 and so on, comparing each, ignoring case, with every component
			// name in the host's container. fUnique becomes true on a match, which keeps the loop
			// going. With TabPage1 and tabpage2 present, TabPage3 is returned.
			int i			= 1;
			bool fUnique	= false;
			IReferenceService svc = GetService(typeof(IReferenceService)) as IReferenceService;
			string sName;

			do 
			{
				sName = sTmpl + i.ToString();
				ComponentCollection comps = m_oDesignerHost.Container.Components;
				fUnique = false;
				foreach(IComponent comp in comps )
				{
					string sCurrName = svc.GetName(comp);
					if( sCurrName.ToLower() == sName.ToLower() )
						fUnique = true;
				}
				i++;
			}
			while( fUnique );

			return sName;
		}
		protected override void WndProc(ref Message m )
		{
			try
			{
				// Prevent the tab page switching on mouse double click
				if( m.Msg == WM_LBUTTONDBLCLK )
					return;

				// Force the default mouse processing to get the control focus
				if( m.Msg == WM_LBUTTONDOWN )
				{
					// Returning here skips base.WndProc, so the designer's own handling of the
					// button press does not run.
					this.DefWndProc(ref m);
					return;
				}
				else if( m.Msg == WM_LBUTTONUP )
				{
					// Button up and mouse leave get default processing and then still reach
					// base.WndProc below.
					this.DefWndProc(ref m);
				}
				
				if( m.Msg == WM_MOUSELEAVE )
				{
					this.DefWndProc(ref m);
				}

			}
			catch(Exception ex)
			{
				// Errors are only traced, and the message still goes on to base.WndProc.
				System.Diagnostics.Trace.WriteLine( ex.ToString() );

			}
			base.WndProc (ref m);
		}

		#region TabControl Designer :: ContainerPanel Lock/Unlock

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
                Control parent = Control.Parent;
                while (parent != null)
                {
                    // Not the composite control (gets event only for
                    // base controls)
                    if (parent is ContainerPanel)
                    {
                        m_ContainerPanel = parent as ContainerPanel;
                        // Removing the previous lock verb first keeps just one in the shared
                        // collection, with text that matches the current lock state.
                        if (m_Verbs.Contains(m_VerbLock))
                            m_Verbs.Remove(m_VerbLock);

                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));

                        m_Verbs.Add(m_VerbLock);
                        return m_Verbs;
                    }
                    parent = parent.Parent;
                }
                return m_Verbs;
            }
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                // Any locked ContainerPanel ancestor, not only the nearest, limits the tab control
                // to Visible so it cannot be moved or resized.
                Control oContainer = Control.Parent;
                do
                {
                    if (oContainer == null) break;

                    if (oContainer is ContainerPanel)
                    {
                        ContainerPanel oContainerControl = oContainer as ContainerPanel;

                        if (oContainerControl.LockSubcontrols)
                            return SelectionRules.Visible;
                    }
                    oContainer = oContainer.Parent;

                } while (true);
                return base.SelectionRules;
            }
        }

        #endregion

        public override ICollection AssociatedComponents
		{
			get
			{
				// Returning the pages makes the designer treat them as part of the tab control,
				// for example when it is copied.
				ICollection associatedComponents = m_TabControl.Pages;
				return associatedComponents;
			}
		}

        private DesignerActionListCollection actionLists;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built on first request and cached, with the tab actions listed before the common
                // ones.
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new TabControlActionList(this));
                    actionLists.Add(new CommonDesignActionList(this.Component));
                }
                return actionLists;
            }
        }

    }


    /// <summary>
    /// Smart-tag list offering Add Tab and Remove Tab. Each item casts the owner to
    /// TabControlDesigner, so the owner passed in must be one.
    /// </summary>
    public class TabControlActionList : DesignerActionList
    {

        private ControlDesigner _owner;
        private DesignerActionUIService uiService;

        public TabControlActionList(ControlDesigner owner)
            : base(owner.Component)
        {
            _owner = owner;
            uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {

            DesignerActionItemCollection items = new DesignerActionItemCollection();

            // The items name AddTab and RemoveTab by string, so renaming those methods breaks
            // them; true also lists them as designer verbs.
            items.Add(new DesignerActionMethodItem(this, "AddTab", "Add Tab", true));
            items.Add(new DesignerActionMethodItem(this, "RemoveTab", "Remove Tab", true));

            return items;
        }

        public void AddTab()
        {
            ((TabControlDesigner)_owner).OnAddTabPage(null, EventArgs.Empty);
        }

        public void RemoveTab()
        {
            ((TabControlDesigner)_owner).OnRemoveTabPage(null, EventArgs.Empty);

        }

    }
}
