/*
 * Draws a nine-part image frame from a 3×3 grid of images loaded by name from ImageStore. The
 * constructor fills the grid. Border works out the side thicknesses from the edge images on first
 * use and caches them. Draw uses Border to split the target rectangle into nine cells and passes
 * each non-null image to DrawUtils.DrawImageTiled for its cell.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Padding = ObriRex.EntrySet.Lists.Padding;

namespace ObriRex.EntrySet.Common
{
	class ImageFrame : Frame
	{
		/// <summary>
		/// First index is the column (0 left, 1 middle, 2 right) and second the row (0 top, 1
		/// middle, 2 bottom); the centre cell stays null unless the frame is filled.
		/// </summary>
		internal Image[,] m_images;
		private	Padding m_border;

		public ImageFrame( string prefix, bool filled )
		{
			m_border = Padding.Empty;
			
			m_images = new Image[ 3, 3 ];
			for( int i = 0; i < 3; i++ )
			{
				for( int j = 0; j < 3; j++ )
				{
					if ( i != 1 || j != 1 || filled )
					{
						// The row adds Top or Bottom and the column adds Left or Right, so with
						// prefix "Btn" cell [0,0] is "Btn_TopLeft", [1,0] is "Btn_Top" and [1,1]
						// is "Btn_Center".
						string BitmapName = prefix + "_";

						switch ( j )
						{
							case 0:
								BitmapName += "Top";
								break;
							case 2:
								BitmapName += "Bottom";
								break;
						}
						switch( i )
						{
							case 0:
								BitmapName += "Left";
								break;
							case 2:
								BitmapName += "Right";
								break;
						}
						if ( i == 1 && j == 1 )
							BitmapName += "Center";

						m_images[ i, j ] = ImageStore.Instance.GetImage(BitmapName);
					}
				}
			}
		}

		public override void Draw( Graphics gr, Rectangle rect )
		{
			for( int i = 0; i < 3; i++ )
			{
				for( int j = 0; j < 3; j++ )
				{
					if ( m_images[ i, j ] != null )
					{
						// Example: rect at (0,0) sized 100×50 with a border of 4 on every side
						// gives the centre cell X=4, Y=4, Width=92, Height=42, and the right
						// column X=96, Width=4.
						Rectangle r = new Rectangle();
						switch ( j )
						{
							case 0:
								r.Y = rect.Top;
								r.Height = Border.Top;
								break;
							case 1:
								r.Y = rect.Top + Border.Top;
								r.Height = rect.Height - Border.Vertical;
								break;
							case 2:
								r.Y = rect.Bottom - Border.Bottom;
								r.Height = Border.Bottom;
								break;
						}
						switch ( i )
						{
							case 0:
								r.X = rect.Left;
								r.Width = Border.Left;
								break;
							case 1:
								r.X = rect.Left + Border.Left;
								r.Width = rect.Width - Border.Horizontal;
								break;
							case 2:
								r.X = rect.Right - Border.Right;
								r.Width = Border.Right;
								break;
						}
						DrawUtils.DrawImageTiled( gr, m_images[i, j], r );
					}
				}
			}
		}

		public override Padding Border
		{
			get
			{
				// Computed once from the edge images: Left and Right from the widths of the side
				// cells, Top and Bottom from the heights of the top and bottom cells; a missing
				// edge image leaves that side at 0.
				if ( m_border == Padding.Empty )
				{
					m_border = new Padding(0);
					if ( m_images[ 0, 1 ] != null )
						m_border.Left = m_images[ 0, 1 ].Width;
					if ( m_images[ 1, 0 ] != null )
						m_border.Top = m_images[ 1, 0 ].Height;
					if ( m_images[ 2, 1 ] != null )
						m_border.Right = m_images[ 2, 1 ].Width;
					if ( m_images[ 1, 2 ] != null )
						m_border.Bottom = m_images[ 1, 2 ].Height;
				}

				return m_border;
			}
		}
	}
}
