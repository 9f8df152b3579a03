using System;
using System.Collections;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer of the button hosted inside an edit box: it can be moved but not resized on its own,
	/// and its Text property is not offered.
	/// </summary>
	internal class EditBoxButtonDesigner : ControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get { return SelectionRules.Visible | SelectionRules.Moveable; }
		}

		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);
			properties.Remove("Text");
		}
	}
}
