/*
 * Bit flags naming rectangle sides; combine them with OR, and All sets all four bits (value 15).
 */
using System;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
    [Flags]
    internal enum RectangleParts
    {
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        All = Left|Right|Top|Bottom
    }
}
