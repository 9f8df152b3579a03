/*
 * Radio variant of the stateful navigator group item, with its own default text.
 */
using System.Windows.Forms;

namespace ObriRex.ActionSet.Navigators.Items
{
	public class NavigatorGroupItemRadio:NavigatorGroupItemStateful
	{
		public NavigatorGroupItemRadio()		
		{
			this.Text = "Navigator Item Radio";
		}
	}
}
