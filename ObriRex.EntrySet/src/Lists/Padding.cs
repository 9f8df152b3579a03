using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The widths of the four edges of a border or of the blank around a tiled image.
	/// </summary>
	internal struct Padding
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public static readonly Padding Empty = new Padding(0);

		public Padding(int all)
		{
			Left = Top = Right = Bottom = all;
		}

		public Padding(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public static bool operator ==(Padding a, Padding b)
		{
			return a.Left == b.Left && a.Top == b.Top && a.Right == b.Right && a.Bottom == b.Bottom;
		}

		public static bool operator !=(Padding a, Padding b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is Padding && this == (Padding)obj;
		}

		public override int GetHashCode()
		{
			return Left ^ (Top << 8) ^ (Right << 16) ^ (Bottom << 24);
		}

		/// <summary>
		/// Left plus right.
		/// </summary>
		public int Horizontal
		{
			get { return Left + Right; }
		}

		/// <summary>
		/// Top plus bottom.
		/// </summary>
		public int Vertical
		{
			get { return Top + Bottom; }
		}

		/// <summary>
		/// The rectangle left inside the edges.
		/// </summary>
		public Rectangle SubtractFromRect(Rectangle rect)
		{
			return new Rectangle(rect.Left + Left, rect.Top + Top, rect.Width - Left - Right, rect.Height - Top - Bottom);
		}
	}
}
