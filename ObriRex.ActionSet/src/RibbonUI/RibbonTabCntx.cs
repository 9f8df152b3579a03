using System.ComponentModel;
using System.Drawing;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A contextual tab group: tabs that belong to it show its colour on their buttons while it is
	/// active.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class RibbonTabCntx : Component
	{
		private Color m_Color = Color.Orange;
		private bool m_Active;

		public RibbonTabCntx()
		{
		}

		[Category("Appearance")]
		[Description("Gets or sets the colour the tabs of the group are tinted with.")]
		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		[Category("Behavior"), DefaultValue(false)]
		[Description("Gets or sets whether the group is shown as active.")]
		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}
	}
}
