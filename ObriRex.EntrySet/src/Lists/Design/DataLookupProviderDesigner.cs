using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Lists.Design
{
    // This component is an designer for the DataLookupProvider.
	class DataLookupProviderDesigner : ComponentDesigner
	{
		public DataLookupProviderDesigner()
		{
		}

        // Set desinger reference service
		public override void Initialize(IComponent component)
		{
			// Base initialization runs first, so GetService can reach the site's services. The
			// cast below throws for any other component type.
			base.Initialize(component);
			((DataLookupProvider)component).ReferenceService = (IReferenceService) GetService(typeof(IReferenceService));
		}
	}
}
