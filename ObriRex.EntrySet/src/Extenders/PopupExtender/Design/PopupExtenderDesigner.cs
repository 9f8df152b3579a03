/*
 * Component designer that adds no behaviour to the base ComponentDesigner.
 */
using System.ComponentModel.Design;

using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Extenders.PopupExtender.Design
{
	class PopupExtenderDesigner : ComponentDesigner
	{
		public PopupExtenderDesigner()
			: base()
		{
		}
	}
}
