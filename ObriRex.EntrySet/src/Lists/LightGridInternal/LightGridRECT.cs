using System.Drawing;
using System.Runtime.InteropServices;

namespace ObriRex.EntrySet.Lists.LightGridInternal
{
	/// <summary>
	/// The native RECT that the theme calls of <see cref="LightGridSystemTheme"/> take by
	/// reference; the right and bottom edges lie just outside the rectangle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct LightGridRECT
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public LightGridRECT(Rectangle bounds)
		{
			Left = bounds.Left;
			Top = bounds.Top;
			Right = bounds.Right;
			Bottom = bounds.Bottom;
		}
	}
}
