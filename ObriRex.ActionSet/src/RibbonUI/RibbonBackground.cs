/*
 * Public ribbon background choices: the sixteen pattern names shared with NavigatorBackground,
 * then FileMenu, Default, Blue, FormColored, MsdnTaskPane and Solid.
 */
namespace ObriRex.ActionSet.RibbonUI
{
    public enum RibbonBackground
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
        FileMenu,
        Default,
        Blue,
        FormColored,
        MsdnTaskPane,
        Solid
    }
}
