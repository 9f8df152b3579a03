/*
 * Internal event signature whose sender is typed as TimingData rather than object.
 */
namespace ObriRex.ActionSet.Events {
	internal delegate void TimingEventHandler(TimingData sender, TimingEventArgs e);
}
