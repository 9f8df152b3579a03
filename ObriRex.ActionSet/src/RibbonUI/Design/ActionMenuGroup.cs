/*
 * Serializable titled group with an expanded flag and an untyped item list.
 */
namespace ObriRex.ActionSet.RibbonUI.Design
{
	using System;
	using System.Collections;
	
	[Serializable]
	internal class ActionMenuGroup
	{
		public string		Title;
		public bool			Expanded;
		public ArrayList		Items = new ArrayList();
	}
}
