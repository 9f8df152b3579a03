using System.Drawing;	
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	// Represents a frame with width and border.
	internal abstract class Frame
	{
		public Frame()
		{
		}

		// Draws the frame with a specified rectangle.
		public abstract void Draw(Graphics gr, Rectangle rect);

		// Gets the frame's border.
		public virtual Padding Border
		{
			get {
				return new Padding(0);
			}
		}
	}

	// Represents a 1px-wide line frame.
	internal class LineFrame : Frame
	{
		private Color m_color;
		
		// Initializes a new instance of LineFrame class with a specified color.
		public LineFrame(Color c)
		{
			m_color = c;
		}

		// Draws the line frame with a specified rectangle.
		public override void Draw(Graphics gr, Rectangle rect)
		{
			using (Pen pn = new Pen(m_color))
				gr.DrawRectangle(pn, new Rectangle(rect.Location, rect.Size - new Size(1, 1)));
		}

		// Returns the line frame's border
		public override Padding Border
		{
			get {
				// A 1px border on each side, matching the width of the drawn line.
				return new Padding(1);
			}
		}

		// Gets the color of the frame.
		public Color Color
		{
			get { return m_color; }
		}
	}
}
