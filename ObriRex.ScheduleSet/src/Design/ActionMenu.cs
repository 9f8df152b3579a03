/*
 * Serializable data holders for a grouped action menu: each group has a title, an expanded flag
 * and an untyped item list, and each item points back to its group and carries an EventHandler.
 */
#region [Rx100]

using System;
using System.Collections;

#endregion

namespace ObriRex.ScheduleSet.Calendars.Design
{
		[Serializable]
		internal class ActionMenuItem
		{
			public string Text;
			public bool Selected;
			public ActionMenuGroup MenuGroup;
			public object Tag;
			public string ThemeType = string.Empty;
			public EventHandler Handler;

			public ActionMenuItem()
			{
			}
		}


		[Serializable]
		internal class ActionMenuGroup
		{
			public string Title;
			public bool Expanded;
			public ArrayList Items = new ArrayList();

			public ActionMenuGroup()
			{
			}
		}
}
