/*
 * Grid line styles; None is zero, so unset fields mean None.
 */
using System;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
	enum PrintReportLineStyle
	{
		None				= 0,
		Solid				= 1,
		Dash				= 2,
		Dot					= 3
	};
}
