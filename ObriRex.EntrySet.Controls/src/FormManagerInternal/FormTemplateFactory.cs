/*
 * Produces a component name not yet used in a designer host by appending an increasing number to a
 * template.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class FormTemplateFactory
	{
		internal static IEventBindingService EventService;

		private FormTemplateFactory()
		{

		}

		/// <summary>
		/// Names compare case-insensitively. With "label" and "Label1" taken, it tries "label",
		/// then "label1", and returns "label2"; an unused template comes back unchanged.
		/// </summary>
		internal static string GenerateNewName(string sTmpl, IDesignerHost designerHost, IReferenceService refService)
		{
			bool bValid=true;
			int i=0;
			bool bExists;
			do
			{
				string sName;

				if (i!=0)
					sName = sTmpl + i;
				else  
					sName = sTmpl;

				ComponentCollection coll = designerHost.Container.Components;
				bExists=false;
				foreach (IComponent comp in coll)
				{
					string tname = refService.GetName(comp);
					if (tname.ToLower()==sName.ToLower())
					{
						bExists|=bValid;
					}
				}
				i++;
			} while(bExists);
			
			return sTmpl + ((i-1!=0)?((i-1).ToString()):"");
		}
	}
}
