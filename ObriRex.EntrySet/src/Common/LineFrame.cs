/*
 * Draws a one-pixel frame in one colour, on all four sides or on a chosen set of sides, and
 * reports a Border of 1 for each side it draws. Alter gives a recoloured copy that keeps the same
 * sides.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Padding = ObriRex.EntrySet.Lists.Padding;




namespace ObriRex.EntrySet.Common
{
	class LineFrame : Frame, IAlterable
	{
		private Color	m_Color;
		private RectangleParts	m_Parts;

		public LineFrame( Color c )
		{
			m_Color = c;
			m_Parts = RectangleParts.All;
		}

		public LineFrame( Color color, RectangleParts parts )
		{
			m_Color = color;
			m_Parts = parts;
		}
		public Color Color
		{
			get 
			{
				return m_Color; 
			}
		}
		public RectangleParts Parts
		{
			get 
			{
				return m_Parts; 
			}
		}

		public override void Draw( Graphics gr, Rectangle rect )
		{
			using( Pen p = new Pen( Color ) )
			{
				if ( Parts == RectangleParts.All )
				{
					// DrawRectangle covers width+1 by height+1 pixels, so shrinking the size by
					// one keeps the right and bottom lines inside rect.
					gr.DrawRectangle( p, new Rectangle( rect.Location, rect.Size - new Size(1, 1 ) ) );
				}
				else
				{
					if ( ( Parts & RectangleParts.Left ) != 0 )
						gr.DrawLine( p, rect.Left, rect.Top, rect.Left, rect.Bottom );
					// Right and bottom lines sit at Right-1 and Bottom-1, the last pixel column
					// and row inside rect.
					if ( ( Parts & RectangleParts.Right ) != 0 )
						gr.DrawLine( p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom );
					if ( ( Parts & RectangleParts.Top ) != 0 )
						gr.DrawLine( p, rect.Left, rect.Top, rect.Right, rect.Top );
					if ( ( Parts & RectangleParts.Bottom ) != 0 )
						gr.DrawLine( p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1 );
				}
			}
		}
	
		public override Padding Border
		{
			get 
			{ 
				if ( Parts == RectangleParts.All )
					return new Padding( 1 );

				// Example: Parts = Left | Top gives Left = 1, Top = 1, Right = 0, Bottom = 0.
				Padding pd = new Padding( 0 );
				if ( ( Parts & RectangleParts.Left ) != 0 )
					pd.Left = 1;
				if ( ( Parts & RectangleParts.Right ) != 0 )
					pd.Right = 1;
				if ( ( Parts & RectangleParts.Top ) != 0 )
					pd.Top = 1;
				if ( ( Parts & RectangleParts.Bottom ) != 0 )
					pd.Bottom = 1;

				return pd;
			}
		}

		#region IAlterable Members

		public virtual object Alter( ColorFunction fn )
		{
			// Returns a new frame instead of changing this one; fn maps the colour and Parts is
			// kept.
			return new LineFrame( fn( Color ), Parts );
		}

		#endregion

	}
}
