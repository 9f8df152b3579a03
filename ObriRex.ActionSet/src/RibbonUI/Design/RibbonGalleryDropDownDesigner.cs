/*
 * Design-time support for the ribbon gallery drop-down. On creation and on initialization it ends
 * the control's init phase. It also listens for component removal so that deleting the drop-down
 * destroys the item components it holds. AssociatedComponents adds those items to the base list,
 * so designer operations on the drop-down that consult associated components also cover its items.
 * Event subscriptions made in Initialize are released in Dispose.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms.Design;

using ObriRex.ActionSet.RibbonUI.Design;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    internal class RibbonGalleryDropDownDesigner : ControlDesignerWithEvents
    {
        /// <summary>
        /// Re-entry guard: set while this designer is destroying the items, because each
        /// DestroyComponent call raises ComponentRemoving again.
        /// </summary>
        private bool m_Removing = false;

        private IDesignerHost m_host = null;		
        private IComponentChangeService m_componentChangeService = null;

        public RibbonGalleryDropDownDesigner()
        {
        }

        public override void InitializeNewComponent( IDictionary defaultValues )
        {
            base.InitializeNewComponent( defaultValues );
            RibbonGalleryDropDown ctrl = (RibbonGalleryDropDown) Control;
            // EndInit is called both here and in Initialize, so a newly dropped control gets it
            // twice in a row.
            ctrl.EndInit();
        }
		
        public override void Initialize( IComponent component )
        {
            base.Initialize( component );

			
            m_host = (IDesignerHost)GetService( typeof(IDesignerHost) );
            m_componentChangeService = (IComponentChangeService)GetService( typeof(IComponentChangeService) );
	
            Host.LoadComplete += new EventHandler( Host_LoadComplete );
            // Paired with the unsubscription in Dispose. A new delegate for the same instance
            // method removes the same handler.
            ComponentChangeService.ComponentRemoving += new ComponentEventHandler( ComponentChangeService_ComponentRemoving );

            RibbonGalleryDropDown ctrl = (RibbonGalleryDropDown)Control;
            ctrl.EndInit();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                Host.LoadComplete -= new EventHandler( Host_LoadComplete );
                ComponentChangeService.ComponentRemoving -= new ComponentEventHandler( ComponentChangeService_ComponentRemoving );
            }

            base.Dispose( disposing );
        }

        private void Host_LoadComplete( object sender, EventArgs e )
        {
        }

        private void ComponentChangeService_ComponentRemoving( object sender, ComponentEventArgs e )
        {
            if( m_Removing )
                return;

            // Only the removal of this designer's own drop-down triggers the cleanup; removals of
            // other components, including the items themselves, are ignored here.
            if( e.Component == Control )
            {
                m_Removing = true;

                RibbonGalleryDropDown ctrl = (RibbonGalleryDropDown) Control;

                // A snapshot is taken because destroying an item can change the Items collection
                // while it is being walked.
                object[] items = ctrl.Items.ToArray();
                foreach( object item in items )
                {
                    // Entries that are not Components are left alone, since the host can only
                    // destroy components.
                    if( item is Component )
                    {
                        Host.DestroyComponent( ( item as Component ) );
                    }
                }

                m_Removing = false;
            }
        }

        public override ICollection AssociatedComponents
        {
            get
            {
                // Copies the base list so the items can be appended without touching the base
                // collection.
                ArrayList l = new ArrayList( base.AssociatedComponents );
                l.AddRange( (ICollection)( (RibbonGalleryDropDown)Control ).Items );

                return l;
            }
        }

        public IDesignerHost Host
        {
            get
            {
                return this.m_host;
            }
        }

        public IComponentChangeService ComponentChangeService
        {
            get
            {
                return this.m_componentChangeService;
            }
        }
    }
}
