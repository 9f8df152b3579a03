/*
 * Static helpers for point differences, clamping a value to a range, picking the strings of a
 * control state and fitting a size centred inside a rectangle. The private constructor keeps the
 * class from being instantiated.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Some common static method collection.
	/// </summary>
	/// <exclude/>
	internal class CommonProcs
	{
		private CommonProcs()
		{
		}

		public static Size PntDiff(Point p1, Point p2)
		{
			return new Size(p1.X - p2.X, p1.Y - p2.Y);
		}

		/// <summary>
		/// Max is tested before min, so Constraint(15, 0, 10) gives 10 and Constraint(-3, 0, 10)
		/// gives 0. If min exceeds max, max wins for values above it.
		/// </summary>
		public static int Constraint(int val, int min, int max)
		{
			if (val > max)
				return max;
			if (val < min)
				return min;
			return val;
		}

		public static double Constraint(double val, double min, double max)
		{
			if (val > max)
				return max;
			if (val < min)
				return min;
			return val;
		}
		/// <summary>
		/// Only the six exact values listed give strings: the three plain states give two and the
		/// three combined with Selected give one. Any other value or combination gives an empty
		/// array.
		/// </summary>
		public static string[] GetControlStateStrings(ControlState cs)
		{
			switch (cs)
			{
				case ControlState.Default:
					return new string[2]
					{
            "Def",
            "InaDef"
					};
				case ControlState.Hovered:
					return new string[2]
					{
            "Hov",
            "InaHov"
					};
				case ControlState.Pushed:
					return new string[2]
					{
            "Psh",
            "InaPsh"
					};
				case ControlState.Selected:
					return new string[1]{"ActDef"};
				case ControlState.Hovered | ControlState.Selected:
					return new string[1]{"ActHov"};
				case ControlState.Pushed | ControlState.Selected:
					return new string[1]{"ActPsh"};
				default:
					return new string[0];
			}
		}

		public static Rectangle CenterRectInRect(Rectangle outer, Size innerSize)
		{
			// Shrinks the size with its aspect ratio kept, width first and then height, but never
			// enlarges it. For a 100 x 50 outer at the origin and a 200 x 50 inner, the size
			// becomes 100 x 25 and the centre is (50, 25). After integer halving the result starts
			// at (0, 13).
			if (innerSize.Width > outer.Width)
				innerSize = new Size(outer.Width, (int) ((float) innerSize.Height * (float) outer.Width / (float) innerSize.Width));
			if (innerSize.Height > outer.Height)
				innerSize = new Size((int) ((float) innerSize.Width * (float) outer.Height / (float) innerSize.Height), outer.Height);
			Point p2 = new Point(outer.Left + outer.Width / 2, outer.Top + outer.Height / 2);
			return new Rectangle(p2 - new Size(innerSize.Width / 2, innerSize.Height / 2), innerSize);
		}

	}
}
