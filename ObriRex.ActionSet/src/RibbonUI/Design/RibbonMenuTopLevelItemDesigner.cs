/*
 * Designer for a RibbonMenuTopLevelItem that destroys the item's Component subitems through the
 * designer host when the item itself is removed. Initialize gets the change service and the host
 * and subscribes to ComponentRemoving; Dispose unsubscribes.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    class RibbonMenuTopLevelItemDesigner : ComponentDesigner
    {
        IComponentChangeService m_componentChangeService;
        IDesignerHost m_host;
        /// <summary>
        /// Set while subitems are being destroyed, so the ComponentRemoving events that those
        /// destructions raise are ignored instead of re-entering.
        /// </summary>
        bool m_Removing;

        public RibbonMenuTopLevelItemDesigner()
        {
        }

        public override void Initialize( IComponent component )
        {
            base.Initialize( component );
            m_componentChangeService = (IComponentChangeService)GetService( typeof( IComponentChangeService ) );
            m_host = (IDesignerHost)GetService( typeof( IDesignerHost ) );
            m_componentChangeService.ComponentRemoving += ComponentChangeService_ComponentRemoving;
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                // Unsubscribing stops the service from calling this designer after disposal.
                m_componentChangeService.ComponentRemoving -= ComponentChangeService_ComponentRemoving;
            }
            base.Dispose( disposing );
        }

        private void ComponentChangeService_ComponentRemoving( object sender, ComponentEventArgs e )
        {
            if ( m_Removing )
                return;

            // Removals of any other component are ignored.
            if ( e.Component == this.Component )
            {
                m_Removing = true;

                ObriRex.ActionSet.Items.RibbonMenuTopLevelItem item = (ObriRex.ActionSet.Items.RibbonMenuTopLevelItem)this.Component;

                // Looping over an array snapshot keeps the loop unaffected if destroying a subitem
                // changes Subitems.
                object[] referenced = item.Subitems.ToArray();

                foreach ( object o in referenced )
                {
                    if ( o is Component )
                    {
                        m_host.DestroyComponent( (o as Component) );
                    }
                }

                m_Removing = false;
            }
        }
    }
}
