/*
 * Five theme values, Default 0 through Blue 4, in declaration order.
 */
namespace ObriRex.EntrySet.Lists.Design
{
    internal enum ListBoxDropDownColorStyleTheme
    {
        Default,
        Orange,
        Noir,
        Green,
        Blue
    }
}
