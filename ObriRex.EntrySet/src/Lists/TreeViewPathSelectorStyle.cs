using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Style of the tree view's path selector. Only its converter (TreeViewPathSelectorStyleConverter,
	/// beside TreeViewDataAccess) refers to it, so it holds no settings.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(TreeViewPathSelectorStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class TreeViewPathSelectorStyle
	{
		public TreeViewPathSelectorStyle()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
