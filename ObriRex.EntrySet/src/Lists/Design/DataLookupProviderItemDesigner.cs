using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Defines the item designer for the <see cref="ObriRex.EntrySet.Lists.DataLookupProviderItem"/> type.
    /// </summary>
	[Serializable()]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
    internal class DataLookupProviderItemDesigner : ComponentDesigner
    {
        /// <summary>
        /// Creates an instance of the <see cref="DataLookupProviderItemDesigner"/> type.
        /// </summary>
        public DataLookupProviderItemDesigner()
        {
        }

        /// <summary>
        /// Releases all resources.
        /// </summary>
        /// <param name="disposing">Indicates if the <see cref="Component.Dispose"/> method was called.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the rename handler is detached here; the added handler attached in Initialize
            // stays subscribed to the change service.
            if (disposing)
            {
                // The cast yields null when the service is absent, and the next line would then
                // throw during disposal.
                IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                changeService.ComponentRename -= new ComponentRenameEventHandler(changeService_ComponentRename);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the control with the given default values.
        /// </summary>
        public override void OnSetComponentDefaults()
        {
            // The base call runs first, so the name is read after the default values are set and
            // then overwrites any name they gave.
            base.OnSetComponentDefaults();

            // The reference service supplies the name the form designer gave the component, so the
            // item's Name starts in step with the designer.
            IReferenceService referenceService = GetService(typeof(IReferenceService)) as IReferenceService;
            (Component as DataLookupProviderItem).Name = referenceService.GetName(Component);
        }

        /// <summary>
        /// Initializes the designer with the specified <see cref="IComponent"/>.
        /// </summary>
        /// <param name="component">The component to manage.</param>
        public override void Initialize(IComponent component)
        {
            // Services are only reachable through GetService after the base class has stored the
            // component and its site.
            base.Initialize(component);

            IReferenceService referenceService = GetService(typeof(IReferenceService)) as IReferenceService;
            IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            // Every designer instance subscribes, so one rename event reaches the designers of all
            // items; the handler checks its own component.
            changeService.ComponentRename += new ComponentRenameEventHandler(changeService_ComponentRename);
            changeService.ComponentAdded += new ComponentEventHandler(changeService_ComponentAdded);

            (component as DataLookupProviderItem).Name = referenceService.GetName(component);
            (component as DataLookupProviderItem).ReferenceService = referenceService;
        }

        /// <summary>
        /// Renames the control.
        /// </summary>
        /// <param name="sender">The object that send the event.</param>
        /// <param name="e">A <see cref="ComponentRenameEventArgs"/> that contains event data.</param>
        private void changeService_ComponentRename(object sender, ComponentRenameEventArgs e)
        {
            // Only the component this designer manages is renamed, because the event is raised for
            // every component on the form.
            if (Component == e.Component)
            {
                (e.Component as DataLookupProviderItem).Name = e.NewName;
            }
        }

        /// <summary>
        /// Gets the name for the control when it gets added.
        /// </summary>
        /// <param name="sender">The object that send the event.</param>
        /// <param name="e">A <see cref="ComponentEventArgs"/> that contains event data.</param>
        private void changeService_ComponentAdded(object sender, ComponentEventArgs e)
        {
            // The added event fires for any component, so anything that is not a lookup item is
            // ignored.
            if (e.Component is DataLookupProviderItem)
            {
                IReferenceService referenceService = GetService(typeof(IReferenceService)) as IReferenceService;
                // Unlike Initialize, a missing reference service is tolerated here and the name is
                // left unchanged.
                if (referenceService != null)
                {
                    (e.Component as DataLookupProviderItem).Name = referenceService.GetName(e.Component);
                }
            }
        }
    }
}
