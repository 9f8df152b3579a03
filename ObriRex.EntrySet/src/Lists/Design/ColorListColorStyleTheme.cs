/*
 * Two enums with the same members, Default 0 through Blue 4, so a cast between them keeps the
 * theme.
 */
namespace ObriRex.EntrySet.Lists.Design
{
    internal enum ColorListColorStyleTheme
    {
        Default,
        Orange,
        Noir,
        Green,
        Blue
    }

    internal enum ColorListDropDownColorStyleTheme
    {
        Default,
        Orange,
        Noir,
        Green,
        Blue
    }
}
