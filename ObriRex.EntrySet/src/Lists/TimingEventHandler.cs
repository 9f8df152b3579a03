/*
 * An event-style delegate whose sender is typed TimingData rather than object, and which carries
 * TimingEventArgs.
 */
using ObriRex.EntrySet.Common;
namespace ObriRex.EntrySet.Lists
{
    public delegate void TimingEventHandler(TimingData sender, TimingEventArgs e);
}
