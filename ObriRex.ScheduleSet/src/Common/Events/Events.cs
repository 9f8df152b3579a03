/*
 * Declares delegate types for window messages, parameterless callbacks and timing events.
 */
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars.Common.Events {
    internal delegate void MessageHandler(Message msg);
    internal delegate void SimpleDelegate();
    internal delegate void TimingEventHandler(TimingData sender, TimingEventArgs e);
}
