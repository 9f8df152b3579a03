/*
 * Design-time support for a ribbon group, which keeps the layout-panel designer's behaviour, turns
 * grid snapping off on the edited control and refuses to host a RibbonGroupPanel as a direct
 * child.
 */
#region Using directives

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
#endregion

namespace ObriRex.ActionSet.RibbonUI.Design
{
	internal class RibbonGroupDesigner : RibbonLayoutPanelDesigner
	{
		public RibbonGroupDesigner ()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			
			PropertyDescriptor propDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(Control)["SnapToGrid"];
			if (propDescriptor != null)
				propDescriptor.SetValue (Control, false);
		}

		public override bool CanParent(Control control)
		{
			// A group panel cannot be nested inside a group; other controls go through the base
			// rules.
			if (control is RibbonGroupPanel)
				return false;

			return base.CanParent (control);
		}
	}
}
