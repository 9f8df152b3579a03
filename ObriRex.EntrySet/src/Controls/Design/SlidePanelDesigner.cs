/*
 * Gives the SlidePanel its design-time behaviour. Initialize caches the host and selection
 * services, marks the panel expanded and hooks SizeChanged, so that each resize in the designer
 * updates and reports MaxSize. SelectionRules and Verbs both walk up the parent chain looking for
 * a ContainerPanel. A locked one limits the panel to Visible, and the nearest one supplies a
 * lock/unlock verb whose handler toggles the lock and re-selects. The smart-tag list is built once
 * and cached.
 */
using System;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;


namespace ObriRex.EntrySet.Controls.Design
{
   // Summary:
   //     Provides the designer that is associated with the SlidePanel
   //     control.
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
	internal class SlidePanelDesigner: ParentControlDesigner  
	{
		private const int WM_MOUSEENTER = 0x02A1;
		private const int WM_MOUSELEAVE = 0x02A3;
		private const int WM_LBUTTONDOWN = 0x201;

		private SlidePanel m_Panel;

		private ISelectionService m_SelectionService;
		private IDesignerHost m_DesignerHost;

		public SlidePanelDesigner() : base()
		{
		}

		// Inherited from IDesigner 
		public override void Initialize(IComponent component)
		{
			// base.Initialize must run first because it sets Control, which m_Panel is read from.
			base.Initialize(component);

			m_DesignerHost =  GetService( typeof(IDesignerHost ) ) as IDesignerHost;
			m_SelectionService =  GetService( typeof(ISelectionService) ) as ISelectionService;
			m_Panel = this.Control as SlidePanel;

			// Ends the panel's initialization and sets m_Expanded so it is drawn open in the
			// designer; Invalidate repaints it in that state.
			m_Panel.EndInit();

			

			m_Panel.SizeChanged += new EventHandler(m_Panel_SizeChanged);
			m_Panel.m_Expanded = true;
			m_Panel.Invalidate();
		}

        public override SelectionRules SelectionRules
        {
            get
            {
                // Checks every ancestor, not only the direct parent: any locked ContainerPanel
                // above removes move and resize handles.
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

        #region SlidePanel E(xp)/D(own)/L(ock) Subcontrols

        private DesignerVerb m_VerbLock;
        private ContainerPanel m_ContainerPanel;

        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

            // Replacing the selection with the container and then with this control changes the
            // selection, so the designer asks again for SelectionRules and Verbs, which pick up
            // the new lock state.
            m_SelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_SelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // Only the nearest ContainerPanel counts. A new collection is built on each call
                // so the verb text matches the current state; a locked container shows Unlock Sub
                // Controls.
                Control parent = Control.Parent;
                while (parent != null)
                {
                    // Not the composite control (gets event only for
                    // base controls)
                    if (parent is ContainerPanel)
                    {
                        m_ContainerPanel = parent as ContainerPanel;

                        DesignerVerbCollection verbs = new DesignerVerbCollection();

                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));

                        verbs.Add(m_VerbLock);

                        return verbs;
                    }
                    parent = parent.Parent;
                }
                return base.Verbs;
            }
        }

        #endregion

		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);   
		}
		
		private bool IsSomeChildSelected(ICollection collection )
		{
			// Gives true when any Control has m_Panel as a true ancestor. m_Panel itself does not
			// count because the loop is skipped for it, and non-controls or an empty collection
			// give false.
			foreach( object o in collection )
			{
				if( o is Control )
				{
					Control c = o as Control;
					Control parent = c;
					while( parent != null && parent != m_Panel )
					{
						if( parent == null )
							break;
						parent = parent.Parent;
						if( parent == m_Panel )
							return true;
					}
				}
			}
			return false;
		}

		private void m_Panel_SizeChanged( object sender, EventArgs e )
		{
			Size consSize = m_Panel.Size;

			// With MinSize 24, a 200x24 panel is skipped, while 200x150 updates MaxSize.
			if( consSize.Width != m_Panel.MinSize && m_Panel.Size.Height != m_Panel.MinSize )
			{
				m_Panel.UpdateMaxSize();
				// Announcing the MaxSize change lets the designer serialize the new value; any
				// failure is ignored so a resize never throws.
				try
				{
				// Update the designer!!
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Panel)["MaxSize"]);
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Panel)["MaxSize"] , null , null );
				}
				catch{}
			}
		}

        private DesignerActionListCollection actionLists;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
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
