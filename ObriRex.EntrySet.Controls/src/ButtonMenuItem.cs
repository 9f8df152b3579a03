/*
 * Plain data for one menu entry: text (exactly "-" marks a separator), optional image, free Tag
 * and a selection flag.
 */
using System.ComponentModel;
using System.Drawing;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false),
		DesignTimeVisible(false)]
	internal class ButtonMenuItem
	{
		public string Text;
		public Image Image;
		public object Tag;
		public bool Selected = false;
		public ButtonMenuItem()
		{
		}
	}
}
