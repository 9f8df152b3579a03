/*
 * Exposes a read-only array of editor style names through one property.
 */
namespace ObriRex.ScheduleSet.Calendars.Design
{
	using System.ComponentModel.Design;
	using System.Drawing.Design;

	using ObriRex.ScheduleSet.Calendars;

		internal interface StyleNamesProvider
		{
			object[] EditorStyleNames
			{
				get;
			}
		}
}
