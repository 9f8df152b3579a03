/*
 * Declares horizontal alignment values, including Full, and vertical alignment values.
 */
namespace ObriRex.ScheduleSet.Calendars.Common {
    internal enum ParagraphAlignment {
        Left, Center, Right, Full
    }
    internal enum ParagraphVerticalAlignment {
        Top, Center, Bottom
    }
}
