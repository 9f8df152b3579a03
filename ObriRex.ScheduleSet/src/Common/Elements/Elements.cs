using System;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars.Common.Elements {
    /// <summary>
    /// Declares that something can be altered (e.g. lightered or darkered) by passing a ColorFunction (e.g. GetLighter).
    /// Kind of a hack so clients of Style don't have to screw around with StyleManager's callbacks
    /// quite so much.
    /// </summary>
    internal interface IAlterable {
        /// <summary>
        /// The return type is object, so callers must cast the altered result back to their own
        /// type.
        /// </summary>
        object Alter(ColorFunction fn);
    }
    /// <summary>
    /// Parts that a rectangle can have.
    /// </summary>
    [Flags]
    internal enum RectangleParts {
        /// <summary>
        /// The bits differ from BorderPosition: here Left is 1 and Top is 4. Only All (15) matches.
        /// </summary>
        All = 15, Left = 1, Right = 2, Top = 4, Bottom=8
    }
}
