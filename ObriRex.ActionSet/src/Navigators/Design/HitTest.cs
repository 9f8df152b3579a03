/*
 * Holds only HTTRANSPARENT, the Win32 hit-test result of minus one.
 */
namespace ObriRex.ActionSet.Navigators.Design
{
    internal enum HitTest
    {
        HTTRANSPARENT = -1,
    }

}
