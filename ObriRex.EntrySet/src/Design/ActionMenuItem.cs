/*
 * Serializable menu entry that links back to its owning group.
 */
using System;

namespace ObriRex.EntrySet.Design
{
	[Serializable]
	class ActionMenuItem
	{
		public string Text;
		public bool Selected;
		public ActionMenuGroup MenuGroup;
		public object Tag;
		public EventHandler Handler;
		/// <summary>
		/// Starts empty, not null.
		/// </summary>
		public string ThemeType = string.Empty;
	}
}
