using System.ComponentModel;

namespace ObriRex.ActionSet.RibbonUI
{
    /// <summary>
    /// The key tip of a ribbon item, written into generated code by RibbonKeyTipConverter.
    /// </summary>
    [TypeConverter(typeof(RibbonKeyTipConverter))]
    public class RibbonKeyTip
    {
    }
}
