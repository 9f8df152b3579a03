/*
 * Vertical grid line placement: Left, Right or Both, the style default.
 */
using System;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    enum PrintReportGridLineVerticalMode
    {
        Left,
        Right,
        Both
    }
}
