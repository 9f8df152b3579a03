/*
 * Public two-choice navigator theme: Blue or Black.
 */
namespace ObriRex.ActionSet.Navigators
{
    public enum NavigatorTheme
    {
        Blue,
        Black
    }
}
