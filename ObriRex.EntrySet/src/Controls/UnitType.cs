namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Unit in which a length is given.
	/// </summary>
	internal enum UnitType
	{
		Pixel		= 0,
		Percentage	= 1,
	}
}
