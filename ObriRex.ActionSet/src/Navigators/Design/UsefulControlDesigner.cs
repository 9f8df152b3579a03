/*
 * A Windows Forms control designer base that looks up the designer host, selection and
 * component-change services on initialization and listens for components being removed. When its
 * own control is removed, it destroys the associated components if a subclass opts in, then passes
 * every removal to a virtual hook. Left-button-down and mouse-move window messages become virtual
 * mouse hook calls before normal message handling.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

using System.Drawing;
using System.Drawing.Design;

namespace ObriRex.ActionSet.Navigators.Design
{
	internal class UsefulControlDesigner : ControlDesigner
	{
		protected IDesignerHost m_host;
		private ISelectionService m_selectionService;
		private IComponentChangeService m_componentChangeService;

		public UsefulControlDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			m_host = (IDesignerHost) GetService(typeof(IDesignerHost));
			m_selectionService = (ISelectionService) GetService(typeof(ISelectionService));
			m_componentChangeService = (IComponentChangeService) GetService(typeof(IComponentChangeService));

			// This relies on the change service fetched just above; Dispose detaches the same
			// handler.
			ComponentChangeService.ComponentRemoving += ComponentChangeService_ComponentRemoving;
		}

		protected override void Dispose(bool disposing)
		{
			ComponentChangeService.ComponentRemoving -= ComponentChangeService_ComponentRemoving;

			base.Dispose(disposing);
		}

		protected void RemoveAssociatedComponents()
		{
			var components = AssociatedComponents;

			foreach(Component c in components)
			{
				Host.DestroyComponent(c);
			}
		}

		#region IMessageProcessingDesigner

		protected override void WndProc(ref Message m)
		{
			MouseEventArgs e;
			Point p;

			switch(m.Msg)
			{
				case (int) Win32Helper.WindowsMessages.WM_LBUTTONDOWN:
					// LParam packs client coordinates, low 16 bits as X and high 16 as Y, so
					// 0x00140005 gives (5, 20).
					p = new Point((int) m.LParam);
					e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
					OnMouseDown(m.HWnd, e);
					break;

				case (int) Win32Helper.WindowsMessages.WM_MOUSEMOVE:
					p = new Point((int) m.LParam);
					e = new MouseEventArgs(MouseButtons.None, 1, p.X, p.Y, 0);
					OnMouseMove(m.HWnd, e);
					break;
			}

			// Base handling runs after the hooks, so hooks observe messages without consuming
			// them.
			base.WndProc(ref m);
		}

		#endregion

		#region Events

		protected virtual void OnComponentRemoving(ComponentEventArgs e)
		{
		}

		private void ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{
			// Only removal of this designer's own control triggers cleanup, but the hook below
			// fires for any removed component.
			if (e.Component == Control)
			{
				if (RemoveAssociatedComponentsWhenRemoved) RemoveAssociatedComponents();
			}
			
			OnComponentRemoving(e);
		}

		protected virtual void OnMouseDown(IntPtr senderHandle, MouseEventArgs e)
		{
		}

		protected virtual void OnMouseMove(IntPtr senderHandle, MouseEventArgs e)
		{
		}

		#endregion

		#region Behavioral Options

		protected virtual bool RemoveAssociatedComponentsWhenRemoved
		{
			// Off by default; subclasses override this to return true to enable cleanup.
			get { return false; }
		}

		#endregion

		#region Public Properties

		public IDesignerHost Host
		{
			get { return m_host; }
		}

		public ISelectionService SelectionService
		{
			get { return m_selectionService; }
		}

		public IComponentChangeService ComponentChangeService
		{
			get { return m_componentChangeService; }
		}

		#endregion
	}
}
