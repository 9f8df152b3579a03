/*
 * Read-write navigator style settings: border, hierarchy, plus-minus and image visibility, and
 * item size.
 */
namespace ObriRex.ActionSet.Navigators
{
    public interface INavigatorStyle
    {
        bool ShowBorder { get; set; }
        bool ShowHierarchy { get; set; }
        bool ShowPlusMinus { get; set; }
        bool ShowImages { get; set; }
        NavigatorItemSize ItemSize { get; set; }
    }
}
