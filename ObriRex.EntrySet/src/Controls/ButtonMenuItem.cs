using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Holds the data of a single menu item shown by a drop down button.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible( false ),
	 System.ComponentModel.ToolboxItem( false )]
	internal class ButtonMenuItem
	{
		/// <summary>
		/// Text for the button.
		/// </summary>
		public string Text;

		/// <summary>
		/// Image for the button.
		/// </summary>
		public Image Image;

		/// <summary>
		/// Returns true is the menu item is currently selected.
		/// </summary>
		public bool Selected;

		/// <summary>
		/// Use this to tag any other information to the menu items.
		/// </summary>
		public object Tag;
	}
}
