using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.Design
{
    [
    ToolboxItem(false),
    DesignTimeVisible(false)
    ]
    class FormManagerStyleDesigner : System.ComponentModel.Design.ComponentDesigner
    {
        public FormManagerStyleDesigner():base()
        {
           
        }
        /// <summary>
        /// Detaches the rename handler so a disposed designer stops receiving rename events from
        /// the shared service.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Remove the rename handler added to the service
            if (disposing)
            {
                IComponentChangeService service = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                service.ComponentRename -= new ComponentRenameEventHandler(this.changeService_ComponentRename);
            }

            base.Dispose(disposing);
        }

        // For new instances, generate a default name
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            // The base call runs first so the reference service already knows the new component's
            // name.
            base.InitializeNewComponent(defaultValues);

            IReferenceService refService = GetService(typeof(IReferenceService)) as IReferenceService;
            (Component as FormManagerStyle).Name = refService.GetName(this.Component);             
        }
        // For all instances, including new ones, set up event handlers
        public override void Initialize(IComponent component)
        {
           
            base.Initialize(component);

            // Get the reference service
            IReferenceService refService = GetService(typeof(IReferenceService)) as IReferenceService;

            // Get the change service and add events
            IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            // The change service is shared by every designer on the surface, so these handlers
            // fire for all components, not just this one.
            changeService.ComponentRename += new ComponentRenameEventHandler(this.changeService_ComponentRename);
            changeService.ComponentAdded += new ComponentEventHandler(this.changeService_ComponentAdded);

           //Set the 'Name' property
            (component as FormManagerStyle).Name = refService.GetName(component);
            (component as FormManagerStyle).ReferenceService = refService;
        }
       

        // Sync name changes with style
        private void changeService_ComponentRename(object sender, ComponentRenameEventArgs e)
        {
            // Every style designer receives every rename, so only the rename of this designer's
            // own component is applied.
            if (this.Component == e.Component)
            {
                //Set the new name
                (e.Component as FormManagerStyle).Name = e.NewName;       
            }
        }

        // Set the 'Name' property of every style component that is added
        private void changeService_ComponentAdded(object sender, ComponentEventArgs e)
        {
            // This handler sets Name on any style added to the surface, including ones owned by
            // other designers.
            if (e.Component is FormManagerStyle)
            {
                IReferenceService refService = GetService(typeof(IReferenceService)) as IReferenceService;
                // If no reference service is available, Name is left unchanged.
                if (refService != null)
                {
                    //Set the 'Name' property
                    (e.Component as FormManagerStyle).Name = refService.GetName(e.Component);
                }
            }
        }
    }
}
