using System;
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// Defines the design-time behavior of the TreeViewPathSelector control.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class TreeViewPathSelectorDesigner : ControlDesigner
	{
		/// <summary>
		/// Hide some proerties from the Properties window.
		/// </summary>
		/// <param name="properties">Dictioanry of properties to filter.</param>
		protected override void PreFilterProperties(IDictionary properties)
		{
			// These are removed from the Properties window before the base filter runs. Names the
			// dictionary lacks are skipped, so the list may hold ones the control does not expose.
			string[] propertyNames = {"BackColor", "BackgroundImage", "ForeColor", 
										 "RightToLeft", "Text", "ImeMode", "CausesValidation"};

			foreach (string propertyName in propertyNames)
			{
				if (properties.Contains(propertyName))
				{
					properties.Remove(propertyName);
				}
			}

			base.PreFilterProperties (properties);
		}
	}
}
