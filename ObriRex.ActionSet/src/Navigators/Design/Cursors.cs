/*
 * Win32 system cursor identifiers for the arrow and hand cursors.
 */
namespace ObriRex.ActionSet.Navigators.Design
{
    internal enum Cursors : uint
    {
        IDC_ARROW = 32512,
        IDC_HAND = 32649
    }
}
