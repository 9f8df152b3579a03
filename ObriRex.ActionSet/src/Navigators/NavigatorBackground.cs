/*
 * Public navigator background choices: White, None, numbered pattern pairs, then Transparent; the
 * first sixteen names and values match RibbonBackground's.
 */
namespace ObriRex.ActionSet.Navigators
{
    public enum NavigatorBackground
    {
        White,
        None,
        SkyLine1,
        SkyLine2,
        Curvature1,
        Curvature2,
        Cloud1,
        Cloud2,
        Sphere1,
        Sphere2,
        Spotlights1,
        Spotlights2,
        Square1,
        Square2,
        Office1,
        Office2,
        Transparent
    }
}
