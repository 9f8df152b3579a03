/*
 * Lists the named color themes that the calendar style manager can apply.
 */
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Security.Permissions;

namespace ObriRex.ScheduleSet.Calendars.Design {
    internal enum CalendarColorStyleTheme {
        Default,
        Orange,
        Noir,
        Green,
        Blue
    }
}
