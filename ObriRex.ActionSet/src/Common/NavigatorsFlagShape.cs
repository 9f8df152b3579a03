/*
 * Serializable public set of nine flag shape choices, from Flag to Display.
 */
using System;

namespace ObriRex.ActionSet.Common
{
    [Serializable]
    public enum NavigatorsFlagShape
    {
        Flag,
        Exclamation,
        Point,
        Diamond,
        Arrow,
        ArrowUp,
        ArrowDown,
        Information,
        Display
    }
}
