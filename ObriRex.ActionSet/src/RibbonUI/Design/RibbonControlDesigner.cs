/*
 * Design-time designer for RibbonControl that offers "Add Tab" and "Controls Explorer" verbs and
 * makes tab buttons clickable and hoverable in the designer. It keeps the selection on the active
 * tab, or on the ribbon itself when there is none. It forwards component add, remove and rename
 * notifications to the explorer window once that has been opened. Initialize must run before the
 * service properties are used; Dispose detaches the same handlers that Initialize attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	class RibbonControlDesigner : ControlDesignerWithEvents
	{
		DesignerVerbCollection m_verbs;
		IDesignerHost m_host;
		ISelectionService m_selectionService;
		IComponentChangeService m_componentChangeService;
		IReferenceService m_referenceService;
		RibbonTabButton m_hoveredButton;
		/// <summary>
		/// Null until the Controls Explorer verb is first used; each use replaces it with a new
		/// window.
		/// </summary>
		RibbonControlDesignerControlsExplorer m_explorer;

		public RibbonControlDesigner()
		{
			m_hoveredButton = null;
			m_verbs = new DesignerVerbCollection();
            m_verbs.Add(new DesignerVerb("Add Tab", new EventHandler(OnAddPageVerb)));
			m_verbs.Add(new DesignerVerb("Controls Explorer", new EventHandler(OnShowControlListVerb)));
		}
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// The services are fetched once here, and the public properties below return these
			// cached values.
			m_host = (IDesignerHost)GetService(typeof(IDesignerHost));
			m_selectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_componentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			m_referenceService = (IReferenceService)GetService(typeof(IReferenceService));
			
			Ribbon.ActiveTabChanged+=new EventHandler(Ribbon_ActivePageChanged);
			// These subscriptions go through the ComponentChangeService property, so they depend
			// on the field assigned just above.
			ComponentChangeService.ComponentRemoving += new ComponentEventHandler(ComponentChangeService_ComponentRemoving);
			ComponentChangeService.ComponentRename += new ComponentRenameEventHandler(ComponentChangeService_ComponentRename);
			ComponentChangeService.ComponentAdded += new ComponentEventHandler(ComponentChangeService_ComponentAdded);
			Control.ControlAdded += new ControlEventHandler(Control_ControlAdded);
			Control.ControlRemoved += new ControlEventHandler(Control_ControlRemoved);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching a new delegate still works because delegates compare equal when their
				// target and method match.
				this.Ribbon.ActiveTabChanged-=new EventHandler(Ribbon_ActivePageChanged);
				ComponentChangeService.ComponentRemoving -= new ComponentEventHandler(ComponentChangeService_ComponentRemoving);
				ComponentChangeService.ComponentRename -= new ComponentRenameEventHandler(ComponentChangeService_ComponentRename);
				ComponentChangeService.ComponentAdded -= new ComponentEventHandler(ComponentChangeService_ComponentAdded);
				Control.ControlAdded -= new ControlEventHandler(Control_ControlAdded);
				Control.ControlRemoved -= new ControlEventHandler(Control_ControlRemoved);
			}
			base.Dispose(disposing);
		}

		protected override bool GetHitTest(Point point)
		{
			// The designer passes a screen point; it is converted to ribbon client coordinates
			// before testing. Returning true lets a click on a tab button reach the control at
			// design time.
			Point clientPoint = Ribbon.PointToClient(point);
			foreach (RibbonTabButton button in Ribbon.Buttons)
			{
				if (button.Bounds.Contains(clientPoint))
					return true;
			}

			return base.GetHitTest(point);
		}

		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);
			// A freshly dropped ribbon gets one tab straight away.
			OnAddPageVerb(this, EventArgs.Empty);
		}
		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			base.OnPaintAdornments(pe);

			if (Ribbon.Tabs.Count == 0)
			{
				// For a 200x100 client area, Inflate(-2,-2) gives a 196x96 box at (2,2), and the
				// size step below leaves 193x93 for the centred hint.
				Rectangle r = Ribbon.ClientRectangle;
				r.Inflate(-2, -2);
				r.Size -= new Size(3, 3);
				StringFormat fmt = StringFormat.GenericDefault;
				fmt.Alignment = StringAlignment.Center;
				fmt.LineAlignment = StringAlignment.Center;
				pe.Graphics.DrawString("Please, use right click mouse to add Tab.", VisualManager.Instance.Font, Brushes.DarkGray, r, fmt);
			}
		}



		private void Control_ControlAdded(object sender, ControlEventArgs e)
		{			
			// Repaints whenever the control's child collection changes.
			Control.Refresh();
		}

		private void Control_ControlRemoved(object sender, ControlEventArgs e)
		{			
			Control.Refresh();

		}
		protected void OnAddPageVerb(object sender, EventArgs e)
		{
			// The tab is created through the host, so it is sited and named; the name then serves
			// as the caption when Text is null.
			RibbonTab page = (RibbonTab)Host.CreateComponent(typeof(RibbonTab));			
			page.Visible = false;
			if (page.Text == null) page.Text = page.Name;
			Ribbon.Tabs.Add(page);			
			this.Ribbon.ActiveTab = page;
			
		}
		protected void OnShowControlListVerb(object sender, EventArgs e)
		{
			// Only the most recent explorer is kept in m_explorer, so only it receives the add,
			// remove and rename notifications below.
			m_explorer = new RibbonControlDesignerControlsExplorer(this.Ribbon, this.SelectionService, this.ReferenceService);
			m_explorer.Show();
		}

		private void Ribbon_ActivePageChanged(object sender, EventArgs e)
		{
			if (this.Ribbon.ActiveTab == null)
			{
				this.SelectionService.SetSelectedComponents(new object[] { this.Ribbon });
				return;
			}
			else
			{
				this.SelectionService.SetSelectedComponents(new object[] { this.Ribbon.ActiveTab });
			}
		}
		private void ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{

			// A tab being deleted in the designer is also taken out of the ribbon's Tabs
			// collection. RemoveControl receives null when the removed component is not a Control.
			if (e.Component != null && e.Component is RibbonTab)
			{
				RibbonTab tab = (RibbonTab)e.Component ;
				if (this.Ribbon.Tabs.Contains(tab)) this.Ribbon.Tabs.Remove(tab);
			}
			if (m_explorer != null)
				m_explorer.RemoveControl(e.Component as Control);

		}
		private void ComponentChangeService_ComponentAdded(object sender, ComponentEventArgs e)
		{
			if (m_explorer != null)
				m_explorer.AddControl(e);
		}
		private void ComponentChangeService_ComponentRename(object sender, ComponentRenameEventArgs e)
		{
			if (m_explorer != null)
				m_explorer.RenameControl(e);
		}
		protected override bool OnMouseMove(IntPtr senderHandle, MouseEventArgs e)
		{
			// Matches by native handle; when the cursor is over a tab button, the move counts as
			// handled and skips the base handler.
			foreach (RibbonTabButton button in Ribbon.Buttons)
			{
				if (button.Handle == senderHandle)
				{					
					HoveredButton = button;					
					return true;
				}
			}
			HoveredButton = null;
			return base.OnMouseMove(senderHandle, e);
		}

		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();
			HoveredButton = null;
		}

		public RibbonTabButton HoveredButton
		{
			get { return m_hoveredButton; }
			set
			{
				// A repeat of the same value returns early only when it is null or the button
				// already shows Hovered in its basic states. For example, a button whose state has
				// drifted to something else is reset to Default and then set to Hovered again.
				if (m_hoveredButton == value)
				{
					if (m_hoveredButton == null || (m_hoveredButton.CurrentState & ControlState.BasicStatesMask) == ControlState.Hovered)
					{
						return;
					}
				} 

				if (m_hoveredButton != null) m_hoveredButton.SetState(ControlState.Default, true);
				
				m_hoveredButton = value;
				if (m_hoveredButton != null) m_hoveredButton.SetState(ControlState.Hovered, true);
			}
		}

		public RibbonControl Ribbon
		{
			get { return (RibbonControl)Control; }
		}
		public override DesignerVerbCollection Verbs { get { return m_verbs; } }
		public IDesignerHost Host { get { return m_host; } }
		
		public ISelectionService SelectionService { get { return m_selectionService; } }
		public IComponentChangeService ComponentChangeService { get { return m_componentChangeService; } }
		public IReferenceService ReferenceService { get { return m_referenceService; } }


	}
	
}
