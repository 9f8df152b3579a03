/*
 * Lets an element return a result altered by a ColorFunction; callers receive object and must cast
 * it.
 */
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
    internal interface IAlterable
    {
        object Alter(ColorFunction fn);
    }
}
