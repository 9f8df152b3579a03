using System.Drawing;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
    /// <summary>
    /// Thickness of the four sides of a frame, a background or a docked area, in pixels.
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
            Left = all;
            Top = all;
            Right = all;
            Bottom = all;
        }

        public Padding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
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
        /// The part of rect left inside the four sides.
        /// </summary>
        public Rectangle SubtractFromRect(Rectangle rect)
        {
            return new Rectangle(rect.Left + Left, rect.Top + Top, rect.Width - Horizontal, rect.Height - Vertical);
        }

        public static bool operator ==(Padding p1, Padding p2)
        {
            return p1.Left == p2.Left && p1.Top == p2.Top && p1.Right == p2.Right && p1.Bottom == p2.Bottom;
        }

        public static bool operator !=(Padding p1, Padding p2)
        {
            return !(p1 == p2);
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
