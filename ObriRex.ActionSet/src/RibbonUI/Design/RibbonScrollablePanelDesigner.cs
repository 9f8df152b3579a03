/*
 * Design-time designer for RibbonScrollablePanel that makes sure the panel always has an inner
 * RibbonPanel and reports that inner panel as an associated component. It passes bounds changes of
 * the inner panel's children on to the box and lets clicks on the scrollbars through. The inner
 * panel is ensured when a new component is initialized, when the box ends initialization, and when
 * the box is added after the host finishes loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;


using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	class RibbonScrollablePanelDesigner : ControlDesigner
	{
		IDesignerHost m_host;
		ISelectionService m_selectionService;
		IComponentChangeService m_componentChangeService;
		IUIService m_uiService;
        /// <summary>
        /// False until the host raises LoadComplete; it is never reset afterwards.
        /// </summary>
        private bool m_Loaded;

		public RibbonScrollablePanelDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			m_host = (IDesignerHost)GetService(typeof(IDesignerHost));
			m_selectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_componentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			m_uiService = (IUIService)GetService(typeof(IUIService));

            Host.LoadComplete += new EventHandler(Host_LoadComplete);
			ComponentChangeService.ComponentAdded+=new ComponentEventHandler(ComponentChangeService_ComponentAdded);
			ComponentChangeService.ComponentChanged += new ComponentChangedEventHandler(ComponentChangeService_ComponentChanged);
			Box.Scroll += new EventHandler(Box_Scroll);
			Box.OnEndInit += new EventHandler(Box_OnEndInit);
			
		}
		protected override void Dispose(bool disposing)
		{
            // The Box handlers are detached only while Control is still available.
            Host.LoadComplete -= new EventHandler(Host_LoadComplete);
			ComponentChangeService.ComponentAdded -= new ComponentEventHandler(ComponentChangeService_ComponentAdded);
			ComponentChangeService.ComponentChanged -= new ComponentChangedEventHandler(ComponentChangeService_ComponentChanged);
			if (Box != null)
			{
				Box.Scroll -= new EventHandler(Box_Scroll);
				Box.OnEndInit -= new EventHandler(Box_OnEndInit);
			}
			base.Dispose(disposing);
		}
		
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);
			AssureChildContainersPresent();
		}

		protected override bool GetHitTest(Point point)
		{
            if (base.GetHitTest(point))
                return true;
            // Besides the base test, a screen point over the box's scrollbars counts as a hit, so
            // they can be used in the designer.
            return Box.HitsScrollbars(Box.PointToClient(point));
		}


		private void AssureChildContainersPresent()
		{
			Control ic;
			if (Box.InnerControl == null)
			{
                // Created through the host so it is sited and serialized, then assigned through
                // its property descriptor so the change goes through the designer's change
                // notifications.
                ic = (Control)Host.CreateComponent(typeof(RibbonPanel));
                ic.BackColor = Color.Transparent;
                TypeDescriptor.GetProperties(Box)["InnerControl"].SetValue(Box, ic);
			}
			// Runs even when the inner control already existed; a null descriptor means the
			// control has no SnapToGrid property, and the step is skipped.
			PropertyDescriptor pd = TypeDescriptor.GetProperties(Box.InnerControl)["SnapToGrid"];
			if (pd != null)
			{
				pd.SetValue(Box.InnerControl, false);
			}
		}

		private bool IsBoundsRelatedName(string s)
		{
			// Exact, case-sensitive comparison: "Width" matches but "width" does not.
			return s.Equals("Location") || s.Equals("Size") || s.Equals("Bounds") || s.Equals("Top") || s.Equals("Left") || s.Equals("Right") || s.Equals("Bottom") || s.Equals("Width") || s.Equals("Height");
		}

		void Box_OnEndInit(object sender, EventArgs e)
		{
			AssureChildContainersPresent();
		}
        void Host_LoadComplete(object sender, EventArgs e)
        {
            m_Loaded = true; 
        }
		private void ComponentChangeService_ComponentAdded(object sender, ComponentEventArgs e)
		{
            // Additions are ignored until the host has finished loading.
            if (!m_Loaded) return;
			if (e.Component == this.Box)
			{
				this.AssureChildContainersPresent();
			}
		}

		private void ComponentChangeService_ComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			try
			{
				// Only changes to bounds-related members of the inner panel's direct children
				// reach the box; the empty catch discards any exception from this check or the
				// call.
				if (e.Component is Control &&
					 Box.InnerControl != null &&
					 Box.InnerControl.Controls.Contains((Control)e.Component) &&
					 IsBoundsRelatedName(e.Member.Name))
				{
					Box.OnChildControlBoundsChanged();
				}
			}
			catch
			{
			}
		
		}

		private void Box_Scroll(object sender, EventArgs e)
		{			
		}

		public override System.Collections.ICollection AssociatedComponents
		{
			get
			{
				// The inner control is added to the base list so that designer operations acting
				// on associated components include it.
				ArrayList list = new ArrayList(base.AssociatedComponents);
				list.Add(Box.InnerControl);
				return list;
			}
		}

		protected RibbonScrollablePanel Box
		{
			get { return (RibbonScrollablePanel)Control; }
		}
		
		public IDesignerHost Host { get { return m_host; } }		
		public ISelectionService SelectionService { get { return m_selectionService; } }
		public IComponentChangeService ComponentChangeService { get { return m_componentChangeService; } }
		public IUIService UIService { get { return m_uiService; } }

	}
}
