using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.ScrollBarInternal
{
	/// <summary>
	/// RECT struct
	/// </summary>
	[ToolboxItem(false)]
	internal struct RECT
	{
		/// <summary>
		/// Initializes a new RECT instance
		/// </summary>
		public RECT(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}
		
		/// <summary>
		/// Right and Bottom are exclusive edges, so ToRectangle gives back the same rectangle.
		/// Example: Rectangle(10, 20, 30, 40) becomes RECT(10, 20, 40, 60).
		/// </summary>
		public static RECT FromRectangle(Rectangle rect)
		{
			return new RECT(rect.Left, rect.Top, rect.Right, rect.Bottom);
		}
		
		// Create a RECT from XYWH coordinates
		public static RECT FromXYWH(int x, int y, int width, int height)
		{
			// No range check is done, so width and height near int.MaxValue overflow into negative
			// edges.
			return new RECT(x, y, x + width, y + height);
		}
		
		// Converts to System.Drawing.Rectangle object
		public Rectangle ToRectangle()
		{
			return new Rectangle(left, top, right - left, bottom - top);
		}
		
		/// <summary>
		/// Keep the field order; the struct is laid out sequentially as left, top, right, bottom,
		/// like the Win32 RECT.
		/// </summary>
		public int left, top, right, bottom;
	}
}
