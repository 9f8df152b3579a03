/*
 * Serializable menu group holding a title, an expanded flag and its items.
 */
using System;
using System.Collections.Generic;

namespace ObriRex.EntrySet.Design
{
	[Serializable]
	class ActionMenuGroup
	{
		public string Title;
		public bool Expanded;

		public List<ActionMenuItem> Items = new List<ActionMenuItem>();
	}
}
