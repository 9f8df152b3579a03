using System.Windows.Forms.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	/// <summary>
	/// Designer of the parts a navigator builds for itself: they can be selected but not moved
	/// or resized on the design surface.
	/// </summary>
	internal class DesignerControl : ControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get { return SelectionRules.Visible; }
		}
	}
}
