using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	/// <summary>
	/// Represents a background with a border and appearance-specific background.
	/// </summary>
	internal abstract class Background
	{
		public Background()
		{
		}

		/// <summary>
		/// Paints the background in the specified area; the border is painted within the area.
		/// </summary>
		public abstract void Paint(Graphics gr, Rectangle rect, ControlState state);

		/// <summary>
		/// Gets the thickness of the background border.
		/// </summary>
		public virtual Padding Border
		{
			get
			{
				return new Padding(0);
			}
		}
	}
}
