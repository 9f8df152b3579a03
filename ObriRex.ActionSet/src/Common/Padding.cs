using System;
using System.Drawing;

namespace ObriRex.ActionSet.Common
{
    /// <summary>
    /// Thickness of the four edges of a rectangle (a border, a rim left unpainted, a margin),
    /// used by frames and backgrounds to shrink the area they paint into.
    /// </summary>
    [Serializable]
    internal struct Padding
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public static readonly Padding Empty = new Padding(0);

        public Padding(int all)
            : this(all, all, all, all)
        {
        }

        public Padding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Horizontal
        {
            get { return Left + Right; }
        }

        public int Vertical
        {
            get { return Top + Bottom; }
        }

        /// <summary>
        /// The part of rect left inside the four edges.
        /// </summary>
        public Rectangle SubtractFromRect(Rectangle rect)
        {
            return new Rectangle(rect.Left + Left, rect.Top + Top, rect.Width - Horizontal, rect.Height - Vertical);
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
            return obj is Padding && (Padding)obj == this;
        }

        public override int GetHashCode()
        {
            return Left ^ (Top << 8) ^ (Right << 16) ^ (Bottom << 24);
        }
    }
}
