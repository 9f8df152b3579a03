namespace ObriRex.EntrySet.Controls.Design
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;

	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;

	[DesignTimeVisible(false),ToolboxItem(false)]
	internal class RichListBoxDesigner : ControlDesigner
	{
		#region Constructor for the RichListBoxDesigner class

		public RichListBoxDesigner()
		{
		}
		#endregion

		#region Initialize

		///<summary>
		/// Initializes the designer with the specified component.
		///</summary>
		///
		///<param name="component">IComponent: The control being designed.</param>
		///
		public override void Initialize(IComponent component)
		{
			//Base class initializations
			base.Initialize(component);

			// Get the selection service.
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
		}
		#endregion

		#region WndProc

		/// <summary>
		/// Lets mouse messages over list items and over the scroll bar reach the control at design
		/// time. All other messages go through normal designer handling.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			Point point;

			if (m.HWnd == this.Control.Handle)
			{
				// Mouse leave goes straight to the control so its hover state can clear.
				if (m.Msg == WM_MOUSELEAVE)
				{
					DefWndProc(ref m);
					// Tell subclass we are done
					return;
				}
				// The low word of LParam holds x and the high word holds y. For example,
				// 0x00140010 gives the point (16,20).
				point = new  Point(unchecked((int)m.LParam.ToInt64()));
				ListItem oItem = null;
				oItem = RichListBox.GetItemAtPoint(point);
				if (oItem != null && m.Msg >= 0x0200 && m.Msg <= 0x0209)
				{
					// Over an item, the control and the designer both see the message.
					DefWndProc(ref m);
					// Let normal windows processing handle the message.
					// Actually this doesn't do much - only a few messages are
					// handled by default.
					//
					base.WndProc(ref m);
					return;
				}
			}
			ScrollBar scrollBar = RichListBox.ScrollBar;

			// Scroll bar messages bypass the designer so the list can be scrolled while designing.
			if (scrollBar != null && m.HWnd == scrollBar.Handle)
			{
				DefWndProc(ref m);
				return;
			}

			// All other messages must be handled by the ControlDesigner.
			//
			base.WndProc(ref m);
		}
		#endregion

		#region RichListBox

		private RichListBox RichListBox 
		{
			get 
			{
				return (RichListBox) Control;
			}
		}
		#endregion

		#region SelectionRules

		/// <summary>
		/// If any ancestor ContainerPanel has its subcontrols locked, only Visible is returned,
		/// which blocks moving and sizing.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				/// If the parent control is locked, don't allow moving and sizing.
				for(Control oControl = this.Control.Parent; oControl != null; oControl = oControl.Parent)
				{
					// Check if the parent is a container.
					if(oControl == null)
						break;
						// Check if the parent is a container.
					else if(oControl is ContainerPanel)
					{
						ContainerPanel oContainerPanel = (oControl as ContainerPanel);
						// Check if subcontrols are locked.
						if (oContainerPanel.LockSubcontrols)
							// Return no rules.
							return SelectionRules.Visible;
					}
				}
				return base.SelectionRules;
			}
		}
		#endregion 

		#region OnLockUnlockControls

		/// <summary>
		/// Handles the LockUnlockControls event.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// Perform the lock/unlock.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Deselect the controls so that the panel will be selected.
			m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel},SelectionTypes.Replace);
			// Reselect the control.
			m_oSelectionService.SetSelectedComponents(new Control[]{Control},SelectionTypes.Replace);
		}
		#endregion

		#region Verbs

		/// <summary>
		/// Walks up the parents to the nearest ContainerPanel and offers a lock or unlock verb that
		/// matches its current state. The panel is remembered for OnLockUnlockControls. The
		/// collection is rebuilt on every read.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				/// If the parent control is locked, don't allow moving and sizing.
				for(Control oControl = this.Control.Parent; oControl != null; oControl = oControl.Parent)
				{
					// Check if the parent is a container.
					if(oControl is ContainerPanel)
					{
						// Cast the control.
						this.m_ContainerPanel = (oControl as ContainerPanel);
						// Initialize a new DesignerVerbCollection.
						DesignerVerbCollection oVerbs = new DesignerVerbCollection();
						// Check if subcontrols are locked.
						if (m_ContainerPanel.LockSubcontrols)
							// Initialize the designer verb.
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						else
							// Initialize the designer verb.
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
						// Add the verb.
						oVerbs.Add(m_VerbLock);
						return oVerbs;
					}
				}
				return base.Verbs;
			}
		}
		#endregion

		#region Private memeber variables

		/// <summary>
		/// The Win32 WM_MOUSELEAVE message.
		/// </summary>
		private const int WM_MOUSELEAVE = 0x2A3;
		private ISelectionService m_oSelectionService;
		private DesignerVerb m_VerbLock;
		private ContainerPanel m_ContainerPanel;
		#endregion
	}
}
