/*
 * Gives the tab control its design-time behavior: it accepts only TabPage children, never draws
 * the grid, and offers an Add TabPage verb plus, when an ancestor is a ContainerPanel, a lock or
 * unlock verb. Initialize caches the designer host, selection and change services and subscribes
 * to component removal. The add, naming and selection code and Dispose all use those fields, so
 * Initialize must run first. New pages are created through the host inside a transaction and named
 * by counting up until no component has that name, while WndProc filters mouse messages before the
 * base designer sees them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace ObriRex.EntrySet.Controls.Design
{
	// Summary:
	//	define the TabControlDesigner class

    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class TabControlDesigner : ParentControlDesigner
	{
		#region Members

		/// <summary>
		/// Win32 mouse message codes that WndProc compares against m.Msg.
		/// </summary>
		const int WM_LBUTTONDOWN = 0x0201;
		const int WM_LBUTTONUP = 0x0202;
		const int WM_LBUTTONDBLCLK = 0x0203;
		const int WM_MOUSELEAVE = 0x02a3;

		#endregion

		#region Constructors

		/// <summary>
		/// The verb list starts with Add TabPage only; Verbs adds the lock verb when it finds a
		/// ContainerPanel.
		/// </summary>
		public TabControlDesigner() : base()
		{
			m_Verbs = new DesignerVerbCollection();
			m_Verbs.Add(new DesignerVerb("Add TabPage", new EventHandler(OnAddTabPage)));
		}

		#endregion

		#region Private Members
		/// <summary>
		/// Verbs hands out this same collection every time. m_VerbLock remembers the lock verb
		/// currently in it so that verb can be removed before its replacement is added.
		/// </summary>
		DesignerVerbCollection m_Verbs;
		TabControl m_TabControl;
		DesignerVerb m_VerbLock;
		#endregion

		#region Member override

		/// <summary>
		/// Unhooks the removal handler added in Initialize so the change service stops calling this
		/// designer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				m_oComponentChangeService.ComponentRemoving -= new ComponentEventHandler(OnComponentRemoving);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only TabPage instances may be parented by the tab control; any other control is refused.
		/// </summary>
		public override bool CanParent(Control control)
		{
			return (control is TabPage);
		}

		/// <summary>
		/// The getter always reports false, so the grid is never drawn, while the setter still
		/// passes the value to the base designer.
		/// </summary>
		protected override bool DrawGrid
		{
			get
			{
				return false;
			}
			set
			{
				base.DrawGrid = value;
			}
		}

		/// <summary>
		/// Any exception here is swallowed, so every field assigned after the failing step stays
		/// null.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			try
			{
				base.Initialize (component);

				m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
				m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
				m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
				m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);

				// The cast assumes the designed component is a TabControl.
				m_TabControl = (TabControl)Control;
			}
			catch(Exception)
			{
			}
		}

		public override void InitializeNonDefault()
		{
			base.InitializeNonDefault ();
		}

		/// <summary>
		/// Runs for every component removed from the design surface, not only this control's pages.
		/// </summary>
		private void OnComponentRemoving(object sender, ComponentEventArgs e)
		{

			IComponentChangeService compservice = (IComponentChangeService)GetService(typeof(IComponentChangeService));

			if(e.Component is TabPage)
			{
				TabPage page = e.Component as TabPage;
				TabControl tabctl = Control as TabControl;

				// Pages that belong to another tab control are skipped.
				if(tabctl.Pages.Contains(page))
				{
					// The designer records the tab control's state before both removals, and the
					// matching OnComponentChanged follows them.
					compservice.OnComponentChanging(tabctl, null);

					//remove the control from the tabcontrol collection
					tabctl.Controls.Remove(page);

					//remove the tabpage from the pages
					tabctl.Pages.Remove(page);

					//inform the document of the change
					compservice.OnComponentChanged(tabctl, null, null, null);				
				}
				
			}


			// Refresh runs for any removed component, even one that is not a page here.
			m_TabControl.Refresh();

		}

		private void OnAddTabPage(object sender, EventArgs e)
		{			
			// The transaction makes creating, adding and selecting the page one undoable step;
			// Commit is reached only if none of them throws, and otherwise disposing the
			// transaction cancels it.
			using(DesignerTransaction time = m_oDesignerHost.CreateTransaction("Adding TabPage"))
			{
				TabPage page = CreateTabPageComponent();
				m_TabControl.Pages.Add(page);
				// Count - 1 is the index of the page just appended, so with two existing pages the
				// new one is at index 2 and becomes the visible tab.
				m_TabControl.SelectedIndex = ((TabControl)Control).Pages.Count - 1;
				m_oSelectionService.SetSelectedComponents(new Component[]{page}, SelectionTypes.Replace);
				time.Commit();
			}
			Control.Invalidate(); // redraw the tabcontrol to show the changes.		
		}

		private TabPage CreateTabPageComponent()
		{
			String pageName = GenerateNewTabPageName();
			// CreateComponent sites the page in the designer container under the generated name,
			// and that name also becomes its tab caption.
			TabPage page = m_oDesignerHost.CreateComponent(typeof(TabPage), pageName) as TabPage;
			page.Text = pageName;
			return page;
		}

		private string GenerateNewTabPageName()
		{
			return GenerateNewName("TabPage");
		}

		/// <summary>
		/// Tries sTmpl followed by 1, 2, 3 and so on, comparing without case, and returns the first
		/// name no component has. With TabPage1 and tabpage2 present, it tries TabPage1 and
		/// TabPage2, finds both, and returns TabPage3.
		/// </summary>
		private string GenerateNewName(string sTmpl)
		{
			String newName;
			int i = 1;
			bool bfound;


			IReferenceService irs = GetService(typeof(IReferenceService)) as IReferenceService;

			do
			{
				newName = sTmpl + i;
				ComponentCollection comps = m_oDesignerHost.Container.Components;
				bfound = false;
				foreach(IComponent comp in comps)
				{
					string comparableName = irs.GetName(comp);
					if(comparableName.ToLower() == newName.ToLower())
					{
						bfound|= true;
					}
				}
				i++;
			}while(bfound);
			return newName;
		}

		/// <summary>
		/// Double-clicks are dropped. A button press goes to the default window procedure and skips
		/// base.WndProc. Button release and mouse leave go to the default procedure and then to
		/// base.WndProc, like every other message.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				if(m.Msg == WM_LBUTTONDBLCLK)
				{
					return;
				}
				if(m.Msg == WM_LBUTTONDOWN)
				{
					this.DefWndProc(ref m);

					return;
				}

				if(m.Msg == WM_LBUTTONUP)
				{
					this.DefWndProc(ref m);
				}

				if(m.Msg == WM_MOUSELEAVE)
				{
					this.DefWndProc(ref m);
				}
			}
			catch(Exception ex)
			{
				// After a failure the exception is traced and the message still reaches
				// base.WndProc.
				Trace.WriteLine(ex.ToString());
			}

			base.WndProc(ref m);
		}
		
		#endregion

		#region Private Members
		/// <summary>
		/// Verbs sets this to the nearest ContainerPanel ancestor, and OnLockUnlockControls reads
		/// it.
		/// </summary>
		ContainerPanel m_ContainerPanel;
		private IDesignerHost m_oDesignerHost = null;
		private ISelectionService m_oSelectionService = null;
		private IComponentChangeService m_oComponentChangeService = null;
		#endregion

		#region Private methods
		/// <summary>
		/// Toggles locking on the panel found by Verbs, then selects the panel and reselects this
		/// control, so the selection changes and ends on the tab control again.
		/// </summary>
		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

			m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel}, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[]{Control}, SelectionTypes.Replace);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Each read walks up to the nearest ContainerPanel, swaps the old lock verb for a new one
		/// whose text names the next action (Unlock when the panel is locked, Lock otherwise), and
		/// returns. With no such ancestor the collection is returned unchanged.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				for(Control crt = Control.Parent; crt != null; crt = crt.Parent)
				{
					if(crt is ContainerPanel)
					{
						m_ContainerPanel = crt as ContainerPanel;
						if(m_Verbs.Contains(m_VerbLock))
						{
							m_Verbs.Remove(m_VerbLock);
						}
						if(m_ContainerPanel.LockSubcontrols)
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
		/// If any ancestor ContainerPanel has locked sub controls, only Visible is returned, so the
		/// tab control cannot be moved or sized.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				for(Control parent = Control.Parent; parent != null; parent = parent.Parent)
				{
					if(parent == null)
					{
						break;
					}
					if(parent is ContainerPanel)
					{
						ContainerPanel panel = parent as ContainerPanel;

						if(panel.LockSubcontrols)
						{
							return SelectionRules.Visible;
						}
					}
				}
				return base.SelectionRules;
			}
		}

		/// <summary>
		/// The pages are reported as associated components, so the designer includes them with the
		/// tab control.
		/// </summary>
		public override ICollection AssociatedComponents
		{
			get
			{
				ICollection coll = m_TabControl.Pages;
				return coll;
			}
		}
		#endregion
	}
}
