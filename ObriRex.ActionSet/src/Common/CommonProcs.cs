/*
 * Static helpers for WinForms controls: key-to-character mapping, clamping, string escaping, point
 * and rectangle geometry, visibility clipping up the parent chain, and running delegates on a
 * control's thread. The methods are independent, with a few exceptions. WrapRects reuses PntDiff,
 * the invoke overloads all funnel into the three-argument version, and GetVisibleClientRect starts
 * the recursive GetVisibleRectPart. No state is kept between calls.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// Some common static method collection
	/// </summary>
	/// <exclude/>
	internal class CommonProcs
	{
		/// <summary>
		/// Private so the class cannot be instantiated; every member is static.
		/// </summary>
		private CommonProcs()
		{
		}

		/// <summary>
		/// Any modifier bit gives '\0'. Otherwise the key code goes through MapVirtualKey, only the
		/// low 16 bits are kept so the value fits a char, and the result is lower-cased.
		/// </summary>
		public static char KeysToChar(Keys k)
		{
			// There is a number of ways to convert a Keys value to a char

			// Avoid modifiers
			if ((k & Keys.Modifiers) != 0)
				return '\0';

			// Using the Win32 API call MapVirtualKey we can convert a Keys value
			// to the corresponding char
			uint charCode = Win32.MapVirtualKey((uint) k, 2) & 0x0000FFFF;
			char lowerChar = char.ToLower((char) charCode);
			return lowerChar;
		}

		public static Size PntDiff(Point p1, Point p2)
		{
			// Component-wise p1 minus p2, so (15,25) and (5,5) give a Size of 10 by 20.
			return new Size(p1.X - p2.X, p1.Y - p2.Y);
		}

		/// <summary>
		/// The max test runs first, so Constraint(15, 0, 10) gives 10 and Constraint(-3, 0, 10)
		/// gives 0; a value above max returns max even if min is larger.
		/// </summary>
		public static int Constraint(int val, int min, int max)
		{
			if (val > max)
				return max;
			if (val < min)
				return min;
			return val;
		}

		/// <summary>
		/// Same clamping, in the same order, as the int overload.
		/// </summary>
		public static double Constraint(double val, double min, double max)
		{
			if (val > max)
				return max;
			if (val < min)
				return min;
			return val;
		}

		/// <summary>
		/// Each occurrence of c is written twice, so DoubleCharacter("a&amp;b", '&amp;') gives
		/// "a&amp;&amp;b". The builder starts at twice the input length, the worst case when every
		/// character matches. A null str throws at str.Length.
		/// </summary>
		public static string DoubleCharacter(string str, char c)
		{
			StringBuilder stringBuilder = new StringBuilder(str.Length * 2);
			for (int index = 0; index < str.Length; ++index)
			{
				stringBuilder.Append(str[index]);
				if ((int) str[index] == (int) c)
					stringBuilder.Append(str[index]);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Default, Hovered and Pushed alone each map to a pair of strings. Selected alone, or
		/// combined with Hovered or Pushed, maps to one string. Any other value or flag combination
		/// gives an empty array.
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

		/// <summary>
		/// Shrinks innerSize to fit while keeping its aspect ratio, then centers it. Example: outer
		/// (0,0,100,50) and inner 200x50 scale to 100x25; the center (50,25) minus half the size
		/// (50,12) places it at (0,13).
		/// </summary>
		public static Rectangle CenterRectInRect(Rectangle outer, Size innerSize)
		{
			if (innerSize.Width > outer.Width)
				innerSize = new Size(outer.Width, (int) ((float) innerSize.Height * (float) outer.Width / (float) innerSize.Width));
			if (innerSize.Height > outer.Height)
				innerSize = new Size((int) ((float) innerSize.Width * (float) outer.Height / (float) innerSize.Height), outer.Height);
			Point p2 = new Point(outer.Left + outer.Width / 2, outer.Top + outer.Height / 2);
			return new Rectangle(p2 - new Size(innerSize.Width / 2, innerSize.Height / 2), innerSize);
		}

		/// <summary>
		/// Smallest rectangle enclosing both: (0,0,10,10) and (5,20,10,5) give corners (0,0) and
		/// (15,25), so the result is (0,0,15,25).
		/// </summary>
		public static Rectangle WrapRects(Rectangle r1, Rectangle r2)
		{
			Point p1 = new Point(Math.Min(r1.Left, r2.Left), Math.Min(r1.Top, r2.Top));
			Point p2 = new Point(Math.Max(r1.Right, r2.Right), Math.Max(r1.Bottom, r2.Bottom));
			return new Rectangle(p1, CommonProcs.PntDiff(p2, p1));
		}

		/// <summary>
		/// BeginInvoke needs a created window handle, so only a Control whose handle exists
		/// qualifies; null or any other object gives false.
		/// </summary>
		internal static bool IsControlThatCanInvoke(object o)
		{
			if (o is Control)
				return ((Control) o).IsHandleCreated;
			return false;
		}

		/// <summary>
		/// Sums the widths or heights of visible children docked to each edge into a Padding,
		/// ignoring Fill and undocked children. A 20-pixel top-docked child and a 30-pixel
		/// left-docked one give Top 20 and Left 30, which are then passed with the client rectangle
		/// to SubtractFromRect.
		/// </summary>
		public static Rectangle GetInnerRectangle(Control ctl)
		{
			Padding p = new Padding(0);
			foreach (Control child in ctl.Controls)
			{
				if (child.Visible)
				{
					switch (child.Dock)
					{
						case DockStyle.Top:
							p.Top += child.Height;
							continue;
						case DockStyle.Bottom:
							p.Bottom += child.Height;
							continue;
						case DockStyle.Left:
							p.Left += child.Width;
							continue;
						case DockStyle.Right:
							p.Right += child.Width;
							continue;
						default:
							continue;
					}
				}
			}
			return p.SubtractFromRect(ctl.ClientRectangle);
		}

		/// <summary>
		/// Invoke the passed EventHandler taking in the account the thread
		/// that created the window handle responsible for raising the event
		/// </summary>
		/// <param name="responsibleObject"></param>
		/// <param name="handler"></param>
		/// <param name="sender"></param>
		/// <param name="eargs"></param>
		public static void InvokeAppropriately(object responsibleObject, EventHandler handler, object sender, EventArgs eargs)
		{
			// Packs sender and eargs as the two arguments the handler receives.
			InvokeAppropriately(responsibleObject, handler, new object[]{sender, eargs});
		}

		/// <summary>
		/// Invoke the passed Delegate taking in the account the thread
		/// that created the window handle responsible for raising the event
		/// </summary>
		/// <param name="dlg"></param>
		/// <param name="args"></param>
		public static void InvokeAppropriately(Delegate dlg, object[] args)
		{
			// With no responsible object, only the delegate's own target can receive the
			// BeginInvoke.
			InvokeAppropriately(null, dlg, args);
		}

		/// <summary>
		/// The delegate is posted with BeginInvoke to responsibleObject when that is a control with
		/// a handle, otherwise to the delegate's Target under the same test; BeginInvoke returns
		/// without waiting. An InvalidOperationException from either attempt is swallowed so the
		/// next option is tried. If nothing was posted, DynamicInvoke runs the delegate
		/// synchronously on the calling thread. A null delegate does nothing.
		/// </summary>
		public static void InvokeAppropriately(object responsibleObject, Delegate dlg, object[] args)
		{
			if (dlg == null)
				return;
			bool invoked = false;
			if (CommonProcs.IsControlThatCanInvoke(responsibleObject))
			{
				try
				{
					((Control) responsibleObject).BeginInvoke(dlg, args);
					invoked = true;
				}
				catch (InvalidOperationException)
				{
				}
			}
			object target = dlg.Target;
			if (!invoked && CommonProcs.IsControlThatCanInvoke(target))
			{
				try
				{
					((Control) target).BeginInvoke(dlg, args);
					invoked = true;
				}
				catch (InvalidOperationException)
				{
				}
			}
			if (invoked)
				return;
			dlg.DynamicInvoke(args);
		}

		internal static Region GetChildrenRegion(Control c)
		{
			// A new Region covers an unbounded area, so it is emptied before the bounds of the
			// visible children are unioned in; the caller receives the Region and should dispose
			// it.
			Region region = new Region();
			region.MakeEmpty();
			foreach (Control child in c.Controls)
			{
				if (child.Visible)
					region.Union(child.Bounds);
			}
			return region;
		}

		internal static Rectangle GetVisibleClientRect(Control c)
		{
			return CommonProcs.GetVisibleRectPart(c, c.ClientRectangle);
		}

		/// <summary>
		/// Clips rect, given in c's client coordinates, to c, then shifts it by c.Location and
		/// recurses into the parent before shifting it back. Take a borderless 50x50 child at
		/// (10,10) inside a 40x40 top-level parent. (0,0,50,50) becomes (10,10,50,50), is clipped
		/// to (10,10,30,30), and returns as (0,0,30,30). A hidden control or an empty overlap gives
		/// zero width and height.
		/// </summary>
		internal static Rectangle GetVisibleRectPart(Control c, Rectangle rect)
		{
			if (!c.Visible)
				return Rectangle.Empty;
			rect.Intersect(c.ClientRectangle);
			if (rect.Width <= 0 || rect.Height <= 0)
				return Rectangle.Empty;
			if (c.Parent == null)
				return rect;
			rect.Offset(c.Location);
			Rectangle rectangle = CommonProcs.GetVisibleRectPart(c.Parent, rect);
			rectangle.Offset(-c.Left, -c.Top);
			return rectangle;
		}
	}
}
