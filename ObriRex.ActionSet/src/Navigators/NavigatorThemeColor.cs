/*
 * Public tint choices for navigator themes, thirteen in all, with Default first and None last.
 */
namespace ObriRex.ActionSet.Navigators
{
    public enum NavigatorThemeColor
    {
        Default,
        Blue,
        RoyalBlue,
        Violet,
        Purple,
        Pink,
        Cyan,
        Green,
        Yellow,
        Gold,
        Salmon,
        Plum,
        None
    }
}
