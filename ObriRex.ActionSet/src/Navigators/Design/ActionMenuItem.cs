/*
 * Serializable menu entry holding its text, a selected flag, a reference to its group, an
 * arbitrary tag and an EventHandler.
 */
using System;

namespace ObriRex.ActionSet.Navigators.Design
{
	[Serializable]
	internal class ActionMenuItem
	{
		public string Text;
		public bool Selected;
		public ActionMenuGroup MenuGroup;
		public object Tag;
		public EventHandler Handler;
	}
}
