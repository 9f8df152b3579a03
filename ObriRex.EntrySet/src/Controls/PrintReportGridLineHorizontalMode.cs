/*
 * Horizontal grid line placement: Top, Bottom or Both, the style default.
 */
using System;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    enum PrintReportGridLineHorizontalMode
    {
        Top,
        Bottom,
        Both
    }
}
