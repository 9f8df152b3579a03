/*
 * Serializable menu group holding a title, an expanded flag and an untyped item list that starts
 * empty, never null.
 */
using System;
using System.Collections;

namespace ObriRex.ActionSet.Navigators.Design
{
	[Serializable]
	internal class ActionMenuGroup
	{
		public string Title;
		public bool Expanded;
		public ArrayList Items = new ArrayList();
	}
}
