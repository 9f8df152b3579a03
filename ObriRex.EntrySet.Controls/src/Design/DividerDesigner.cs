// Source file contents for Divider
//*****************************************************************************************
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.Design
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class DividerDesigner : ControlDesigner
	{
		// The Divider to design
		private Divider m_Divider;
		private ISelectionService m_oSelectionService;
		//Lock Verbs for ContainerPanel
		private DesignerVerb m_VerbLock;
		/// <summary>
		/// Set by the Verbs getter to the nearest ContainerPanel ancestor. OnLockUnlockControls
		/// reads it, so the verb handler relies on Verbs having been read first, which is how the
		/// designer gets the verb in the first place.
		/// </summary>
		private ContainerPanel m_ContainerPanel;

		/// <summary>
		/// Needs no setup of its own; the base constructor is enough, and all state is filled in by
		/// Initialize and the Verbs getter.
		/// </summary>
		public DividerDesigner() : base()
		{
		}

		public override void Initialize( IComponent component )
		{
			base.Initialize( component );
			// Keep a handle to the Divider
			this.m_Divider = base.Control as Divider;
			// Kept so OnLockUnlockControls can change the designer selection after toggling the
			// lock.
			this.m_oSelectionService = (ISelectionService)GetService( typeof( ISelectionService ) );
		}

		/// <summary>
		/// Left empty so that double-clicking the divider in the designer does nothing, instead of
		/// running the base default action.
		/// </summary>
		public override void DoDefaultAction()
		{
		}

		/// <summary>
		/// Walks up the whole parent chain. If any ContainerPanel ancestor, not only the nearest,
		/// has LockSubcontrols set, the divider can only be shown as selected (Visible) and cannot
		/// be moved or resized.
		/// </summary>
		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			get
			{
				Control oControl = this.Control.Parent;
				while ( oControl != null )
				{
					if ( oControl is ContainerPanel )
					{
						ContainerPanel oPanel = oControl as ContainerPanel;
						if ( oPanel.LockSubcontrols )
							return SelectionRules.Visible;
					}

					oControl = oControl.Parent;
				}

				return base.SelectionRules;
			}
		}

		// Lock Unlock controls on ContainerPanel
		private void OnLockUnlockControls( object sender, EventArgs e )
		{
			// Flips the lock on the panel that the last read of Verbs found.
			this.m_ContainerPanel.LockSubcontrols = ( this.m_ContainerPanel.LockSubcontrols ) ? false : true;

            // Replacing the selection with the panel and then with this control leaves this
            // control as the only selected component, after two selection changes.
            this.m_oSelectionService.SetSelectedComponents( new Control[] { this.m_ContainerPanel }, SelectionTypes.Replace );

			this.m_oSelectionService.SetSelectedComponents( new Control[] { this.Control }, SelectionTypes.Replace );
		}

		/// <summary>
		/// Unlike SelectionRules, this uses only the nearest ContainerPanel ancestor. Its current
		/// lock state picks the verb text, and a new collection holding just that verb replaces the
		/// base verbs.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				Control oControl = this.Control.Parent;
				while ( oControl != null )
				{
					if ( oControl is ContainerPanel )
					{
						this.m_ContainerPanel = oControl as ContainerPanel;
						DesignerVerbCollection oVerbCollection = new DesignerVerbCollection();
						if ( this.m_ContainerPanel.LockSubcontrols )
						{
							this.m_VerbLock = new DesignerVerb( "Unlock Sub Controls", this.OnLockUnlockControls );
						}
						else
						{
							this.m_VerbLock = new DesignerVerb( "Lock Sub Controls", this.OnLockUnlockControls );
						}

						oVerbCollection.Add( this.m_VerbLock );
						return oVerbCollection;
					}

					oControl = oControl.Parent;
				}
				return base.Verbs;
			}
		}
	}
}
