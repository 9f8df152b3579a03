/*
 * Static drawing helpers for the ribbon UI: painting fill objects into rectangles, tiling,
 * rotating and blending images, shading, framing regions, and recoloring. Recoloring runs through
 * RGB2HSL and HSL2RGB: AlterColor shifts hue and scales saturation, and the bitmap, brush, frame,
 * state-fill and generic AlterObject routines all lead back to AlterColor or to a caller-supplied
 * color function. DrawFillObject and AlterObject use the same type-dispatch order and both recurse
 * into arrays, so a composite fill can be both drawn and recolored. No state is shared between
 * calls except the fixed hash-table size constant.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// Common computations and utilities for drawing in various places.
	/// </summary>
	class DrawUtils
	{
		/// <summary>
		/// Paints one fill object, or an array of them, into rect. An Image is stretched over the
		/// rectangle, a Color becomes a temporary solid brush, a TiledImage is shrunk by its
		/// padding and drawn by its tiling style, and the other types draw themselves. A null fill
		/// draws nothing, and any unlisted type throws ArgumentException.
		/// </summary>
		public static void DrawFillObject( Graphics gr, object fo, Rectangle rect )
		{
			// A null fill is a valid "nothing to paint" value. This also lets null array elements
			// be skipped when the method recurses.
			if( fo == null ) return;

			// Dispatch
			if( fo is Image )
			{
				// No padding specified.
				gr.DrawImage( (Image)fo, rect );
			}
			else if( fo is BrushDescriptor )
			{
				((BrushDescriptor)fo).FillRect( gr, rect );
			}
			else if( fo is Color )
			{
				// The brush is created for each call and disposed by the using block, so a Color
				// fill holds no GDI resource afterward.
				using( Brush br = new SolidBrush((Color)fo) )
				{
					gr.FillRectangle( br, rect );
				}
			}
			else if( fo is Frame )
			{
				((Frame)fo).Draw( gr, rect );
			}
			else if( fo is TiledImage )
			{
				TiledImage ti = (TiledImage)fo;
				// The padding is removed from the target rectangle first, so the tiling style
				// applies only to the inner area.
				DrawUtils.DrawImage( gr, ti.Image, ti.Padding.SubtractFromRect( rect ), ti.TilingStyle );
			}
			else if( fo is FillModifier )
			{
				((FillModifier)fo).Draw( gr, rect );
			}
			else if( fo is Array )
			{
				// Elements are painted in index order into the same rectangle, so later elements
				// cover earlier ones. Nested arrays recurse to any depth.
				for( int i = 0; i < ((Array)fo).Length; i++ )
				{
					object o = ((Array)fo).GetValue( i );
					DrawUtils.DrawFillObject( gr, o, rect );
				}
			}
			else
				throw new ArgumentException("Given fill object is not of supported type.");
		}

		#region Image drawing: tiling and related routines.
		/// <summary>
		/// Draws the whole image into rect with the tile wrap mode set on the image attributes. The
		/// source rectangle is always the full image in pixels.
		/// </summary>
		public static void DrawImageTiled( Graphics gr, Image img, Rectangle rect )
		{
			ImageAttributes ia = new ImageAttributes();
			ia.SetWrapMode( WrapMode.Tile );
			gr.DrawImage( img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia );
		}
		/// <summary>
		/// Picks a drawing method by TilingStyle. A null image or TilingStyle.None draws nothing,
		/// and an unknown style falls through silently.
		/// </summary>
		public static void DrawImage( Graphics gr, Image img, Rectangle rect,
			TilingStyle ts )
		{
			if( img == null || ts == TilingStyle.None ) return;

			switch( ts )
			{
				case TilingStyle.Stretch:
					gr.DrawImage( img, rect );
					break;
				case TilingStyle.Tile:
					DrawImageTiled( gr, img, rect );
					break;
				// The image is first stretched vertically to the target height in a temporary
				// bitmap that keeps the image width, then drawn with tiling. For example, a 16x4
				// image and a 100x30 rectangle give a 16x30 temporary bitmap.
				case TilingStyle.HTileVStretch:
				{
					// The temporary bitmap is disposed after use. Its Graphics is disposed before
					// the bitmap is drawn, which makes sure the stretch has finished.
					Bitmap tmp = new Bitmap( img.Width, rect.Height );
					Graphics g2 = Graphics.FromImage( tmp );
					g2.DrawImage( img, new Rectangle(new Point(0,0),tmp.Size) );
					g2.Dispose();
					DrawImageTiled( gr, tmp, rect );
					tmp.Dispose();
				} break;
				case TilingStyle.Center:
					gr.DrawImage( img, CommonProcs.CenterRectInRect( rect, img.Size ) );
					break;
				// Uses the rectangle from CenterRectInRect for rect and the image size, then moves
				// it horizontally so its right edge lines up with rect.Right. Y stays the same.
				case TilingStyle.Right:
				{
					Rectangle r2 = CommonProcs.CenterRectInRect( rect, img.Size );
					// For example, rect at X=0 with width 100 and r2 at X=40 with width 20:
					// r2.Right is 60, the shift is 40, so X becomes 80 and the right edge is 100.
					r2.X += rect.Right - r2.Right;
					gr.DrawImage( img, r2 );
				} break;
				default:
					break; // unknown tiling mode
			}
		}
		#endregion

		#region Rotating images
		/// <summary>
		/// Returns a new bitmap with width and height swapped, for example 40x10 becomes 10x40,
		/// holding the image turned a quarter turn. The caller owns and must dispose the result.
		/// </summary>
		public static Bitmap RotateImage( Image img, bool clockwise )
		{
			Bitmap bmp = new Bitmap( img.Height, img.Width );
			Graphics gr = Graphics.FromImage( bmp );
			if( clockwise )
			{
				// After a 90-degree transform, the image drawn at (0, -height) lands inside the
				// swapped bitmap's visible area.
				gr.RotateTransform( 90 );
				gr.DrawImage( img, 0, -img.Size.Height );
			}
			else
			{
				gr.RotateTransform( -90 );
				gr.DrawImage( img, 1-img.Size.Width, 0 );
			}
			gr.Dispose();
			return bmp;
		}
		#endregion

		#region Shadow when pressed
		/// <summary>
		/// Shades a band at the top of rect, one horizontal black line per row, with alpha falling
		/// linearly from maxAlpha. For example, width 4 and maxAlpha 0.4 give about 0.4, 0.3, 0.2
		/// and 0.1, which is about 102, 76, 51 and 25 out of 255. maxAlpha must stay within 0..1,
		/// because Color.FromArgb throws for values outside 0..255.
		/// </summary>
		public static void DrawPushedButtonShadow( Graphics gr, Rectangle rect,
			int width, float maxAlpha )
		{
			float alpha = maxAlpha;
			// With width 0 the loop never runs, so nothing is drawn even though the float division
			// gives infinity.
			float alphaDelta = maxAlpha / width;
			for( int i = 0; i < width; i++ )
			{
				Pen p = new Pen( Color.FromArgb( (int)(alpha * 255), Color.Black ) );
				gr.DrawLine( p, rect.Left, rect.Top + i, rect.Right, rect.Top + i );
				p.Dispose();
				alpha -= alphaDelta;
			}
		}
		#endregion

		#region RADLINE: Drawing frames
		/// <summary>
		/// Draws a one-pixel outline around a region in color c. Off Windows it strokes the
		/// region's edge through RoundRectUtils. On Windows it uses the native FrameRgn call with a
		/// GDI brush and a region handle.
		/// </summary>
		public static void FrameRegion( Graphics gr, Region rgn, Color c )
		{
			// Mono has no gdi32; the region's edge pixels are painted instead.
			if( Win32.IsMono )
			{
				RoundRectUtils.GetInstance().StrokeOutConvexRegion( gr, rgn, c, true );
				return;
			}
			// GDI expects a COLORREF with red in the low byte, then green, then blue (0x00BBGGRR).
			// Alpha is ignored.
			IntPtr br = Win32.CreateSolidBrush( (uint)c.R | ((uint)c.G << 8) | ((uint)c.B << 16) );
			// The region handle is taken before GetHdc, because the Graphics cannot be used while
			// its device context is held.
			IntPtr hrgn = rgn.GetHrgn( gr );
			IntPtr hdc = gr.GetHdc();
			// The finally block always releases the device context and deletes both native
			// handles, even if FrameRgn fails. Otherwise the Graphics would stay locked and GDI
			// objects would leak.
			try
			{
				Win32.FrameRgn( hdc, hrgn, br, 1, 1 );
			}
			finally
			{
				gr.ReleaseHdc( hdc );
				Win32.DeleteObject( br );
				Win32.DeleteObject( hrgn );
			}
		}
		#endregion

		#region RADLINE: Image re-coloring
		/// <summary>
		/// Converts the given image into gray-scale. The image will be converted into
		/// a Bitmap.
		/// </summary>
		/// <param name="img">Image to be converted.</param>
		/// <returns>A gray-scale bitmap.</returns>
		public static Bitmap ToGrayScale( Image img )
		{
			// The result has the source's size. The caller owns both the returned bitmap and the
			// source.
			Bitmap result = new Bitmap( img.Width, img.Height );
			Graphics gr = Graphics.FromImage( result );
		
			// Each of the first three rows feeds one input channel (R, G, B) equally into all
			// three output channels, so every output pixel has R=G=B. The fourth row passes alpha
			// through unchanged.
			ColorMatrix clrMatrix = new ColorMatrix( new float[][] {
				new float[]{0.3086f, 0.3086f, 0.3086f, 0, 0},
				new float[]{0.6094f, 0.6094f, 0.6094f, 0, 0},
				new float[]{0.0820f, 0.0820f, 0.0820f, 0, 0},
				new float[]{0    , 0      , 0      , 1, 0},
				new float[]{0    , 0      , 0      , 0, 1} } );
			ImageAttributes attrs = new ImageAttributes();
			attrs.SetColorMatrix( clrMatrix );
			gr.DrawImage( img,
				new Rectangle(0, 0, result.Width, result.Height),
				0, 0, img.Width, img.Height,
				GraphicsUnit.Pixel, attrs );
			gr.Dispose();
			return result;
		}

		#region RGB/HSL conversions
		/// <summary>
		/// Converts RGB in 0..1 to HSL, with all three outputs in 0..1. Pure red gives h=1.0 rather
		/// than 0: max=1, min=0, l=0.5, s=1, bc=1, so (5+1)/6=1. Pure green gives (1+1)/6, about
		/// 0.333, and pure blue gives (3+1)/6, about 0.667.
		/// </summary>
		public static void RGB2HSL( double r, double g, double b,
			out double h, out double s, out double l )
		{
			// min/max
			double max, min;
			
			// Find the maximum and minimum of R, G and B
			if (r > g && r > b)
				max = r;
			else
				max = (g > b ? g : b);
			// When two channels tie for the minimum, the else branch picks one of the tied values,
			// which is the same number, so min is still correct.
			if (r < g && r < b)
				min = r;
			else
				min = (g < b ? g : b);

			// Luminance
			l = (max + min)/2.0;

			// Gray inputs (max == min) and black leave h and s at 0. The early return below keeps
			// the hue formula from dividing by a zero delta.
			h = 0;
			s = 0;

			// Saturation & hue
			// if it only had a max, it must be black - h,s is already 0
			if( l > 0 )
			{
				// saturation
				s = max-min;
				// Saturation is divided by max+min for the lighter half and by 2-max-min for the
				// darker half, which keeps s within 0..1.
				if (s > 0)
					s /= (l <= 0.5 ? max+min : 2-max-min);
				else return;

				// hue
				double rc, gc, bc;
				double delta = max-min;
				rc = (max-r)/delta;
				gc = (max-g)/delta;
				bc = (max-b)/delta;

				// Selects the sextant by which channel is the maximum and which is the minimum. It
				// adds that channel's offset from max, scaled by delta, to a sextant base 1, 3 or
				// 5, then divides by 6.
				h = (r >= max ? (g==min ? 5+bc : 1-gc) : (g >= max ? (b==min ? 1+rc : 3-bc) : (r == min ? 3+gc : 5-rc)))/6.0;
			}
		}

		/// <summary>
		/// Inverse of RGB2HSL for h, sl and l in 0..1. Example: h=1/3, sl=1, l=0.5 gives v=1, m=0,
		/// scaled h=2, sextant 2 and fraction 0, so r=0, g=1, b=0 (green). With v at 0 (black), all
		/// channels stay at l.
		/// </summary>
		public static void HSL2RGB( double h, double sl, double l,
			out double r, out double g, out double b )
		{
			r=l; g=l; b=l;

			// v is the largest channel value and m the smallest. Both are derived from lightness
			// and saturation using the same split at l=0.5 as RGB2HSL.
			double v = (l<=0.5) ? (l*(1.0+sl)) : (l+sl-l*sl);
			if( v > 0 )
			{
				double m = l+l-v;
				double sv = (v-m)/v;
				h*=6.0;
				if( h >= 6.0 ) h -= 6.0;
				// h is scaled to 0..6 and split into a sextant index and a fraction. h == 1.0
				// wraps to 0, so it falls in sextant 0 like a hue of 0.
				int sextant = (int)h;
				double fct = h-sextant;
				// vsf is how far the rising or falling channel has moved within the sextant. mid1
				// rises from m and mid2 falls from v as the fraction grows.
				double vsf = v*sv*fct;
				double mid1 = m + vsf;
				double mid2 = v - vsf;
				switch( sextant )
				{
					case 0: r=v; g=mid1; b=m; break;
					case 1: r=mid2; g=v; b=m; break;
					case 2: r=m; g=v; b=mid1; break;
					case 3: r=m; g=mid2; b=v; break;
					case 4: r=mid1; g=m; b=v; break;
					case 5: r=v; g=m; b=mid2; break;
				}
			}
		}
		#endregion

		#region Conversion to special color palettes
		// Color function for AlterBitmapPixels: drops the saturation of hues above 0.3.
		private static Color BlueToGrayFn( Color c )
		{
			// The saturation test works on RGB2HSL's 0..1 hue scale. Pure green (about 0.333) and
			// pure blue (about 0.667) become gray. Pure red (1.0), and hues at or below 0.3, keep
			// their saturation.
			double h, s, l;
			DrawUtils.RGB2HSL( c.R/255.0, c.G/255.0, c.B/255.0, out h, out s, out l );
			if( h > .3 && h < 1 )
				s = 0;
			double r, g, b;
			DrawUtils.HSL2RGB( h, s, l, out r, out g, out b );
			// The casts truncate, so a channel of 0.999 becomes 254 rather than 255. Alpha is not
			// set here. AlterBitmapPixels copies alpha from the source pixel itself.
			return Color.FromArgb( (byte)(r*255), (byte)(g*255), (byte)(b*255) );
		}
		/// <summary>
		/// Returns null for a null image and throws for a non-Bitmap image. Otherwise it returns a
		/// new bitmap built pixel by pixel with BlueToGrayFn.
		/// </summary>
		public static Bitmap BlueToGray( Image img )
		{
			if( img == null ) return null;
			if( !(img is Bitmap) )
				throw new ArgumentException("Given image must be of type Bitmap.");
			Bitmap src = (Bitmap)img;

			return DrawUtils.AlterBitmapPixels( src, new ColorFunction(BlueToGrayFn) );
		}
		#endregion

		#region Remapping, hue/sat adjustment, etc
		/// <summary>
		/// Changes the hue and saturation of the colors. Identical colors will be recoloured
		/// as such, none of the "blurring"/"artifacts" resulting from bitmap size changes
		/// is present, and no multiple instance of the same color will be re-coloured.
		/// The variables are named RGB but are performing changes in HSL space.
		/// </summary>
		/// <param name="ir">The Red component of the old color</param>
		/// <param name="ig">The Green component of the old color</param>
		/// <param name="ib">The Blue component of the old color</param>
		/// <param name="hue">The change to hue.</param>
		/// <param name="sat">The change to saturation.</param>
		/// <param name="or">The Red component of the new color.</param>
		/// <param name="og">The Green component of the new color.</param>
		/// <param name="ob">The Blue component of the new color.</param>
		public static void AlterColor( byte ir, byte ig, byte ib, double hue, double sat,
			out byte or, out byte og, out byte ob )
		{
			// Compute in HSL space
			double h, s, l, r, g, b;
			// Hue is shifted only for hues strictly between 0.2 and 1, and it wraps back below 1.
			// For example, h=0.9 with hue=0.2 gives 1.1, then 0.1. Reds near 0 or at exactly 1.0
			// keep their hue. Saturation is scaled for every color.
			RGB2HSL( ir/255.0, ig/255.0, ib/255.0, out h, out s, out l );
			if( h > .2 && h < 1 )
			{
				h += hue;
				if( h > 1 ) h -= 1;
			}
			s *= sat;
			HSL2RGB( h, s, l, out r, out g, out b );

			// Convert back to RGB space
			or = (byte)(r * 255);   og = (byte)(g * 255);  ob = (byte)(b * 255);
		}
		/// <summary>
		/// Keeps the original alpha and recolors only R, G and B.
		/// </summary>
		public static Color AlterColor( Color c, double hue, double sat )
		{
			byte r, g, b;
			AlterColor( c.R, c.G, c.B, hue, sat,
				out r, out g, out b );
			return Color.FromArgb( c.A, r, g, b );
		}
		/// <summary>
		/// This method changes the color data in an arbitrary way.
		/// </summary>
		/// <param name="src">Source bitmap.</param>
		/// <param name="colorFn">Function mapping each source color to its new color.</param>
		/// <returns></returns>
		public static Bitmap AlterBitmapPixels( Bitmap src, ColorFunction colorFn )
		{
			// Both bitmaps are locked as 32bpp ARGB, so the loop can read each pixel as four bytes
			// in B, G, R, A memory order whatever the source's own pixel format is.
			Bitmap dest = new Bitmap( src.Width, src.Height );
			
			// Bitmap data access - ref:
			// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcontheimageprocessingexample.asp
			BitmapData srcData = src.LockBits( new Rectangle( new Point(0,0), src.Size ),
				ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
			BitmapData destData = dest.LockBits( new Rectangle( new Point(0,0), dest.Size ),
				ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb );
			// UnlockBits in the finally block runs even if colorFn throws. A bitmap left locked
			// could not be used again.
			try
			{
				unsafe
				{
					int BytesPerPixel = 4;
					int w = srcData.Width;
					int h = srcData.Height;
					byte* srcPtr = (byte*)(System.IntPtr)(srcData.Scan0);
					// Stride can be larger than width*4 because of row padding. The modulo skips
					// those padding bytes after each row.
					int srcModulo = srcData.Stride - srcData.Width*BytesPerPixel;
					byte* destPtr = (byte*)(System.IntPtr)(destData.Scan0);
					int destModulo = srcData.Stride - srcData.Width*BytesPerPixel;
					byte* currSrc = srcPtr, currDest = destPtr;

					// 1-entry color cache
					int cachedPixel = -1;
					// The single-entry cache remembers the last source pixel and its result, so
					// runs of identical pixels call colorFn only once per run.
					int cachedPixelValue = -1;
					for( int i = 0; i < h; i++ )
					{
						for( int j = 0; j < w; j++ )
						{
							// The comparison uses the whole 32-bit value including alpha, so equal
							// RGB with different alpha counts as a different pixel.
							if( *(int*)currSrc == cachedPixel )
							{
								// Get cached color
								*(int*)currDest = cachedPixelValue;
							}
							else
							{
								// Read alpha and set
								byte a = *(currSrc + 3);
								// Compute color
								byte src_r = *(currSrc + 2), src_g = *(currSrc + 1), src_b = *(currSrc);
								Color tmp = colorFn( Color.FromArgb( src_r, src_g, src_b ) );
								byte r = tmp.R, g = tmp.G, b = tmp.B;
								*(currDest + 3) = a;
								// Set color
								*(currDest + 2) = r; *(currDest + 1) = g; *(currDest) = b;
								cachedPixel = *(int*)currSrc;
								// The cached value is the complete written destination pixel,
								// alpha included, so a cache hit copies all four bytes at once.
								cachedPixelValue = *(int*)currDest;
							}

							currSrc += BytesPerPixel;
							currDest += BytesPerPixel;
						} // inner for j (pixel in row)
						currSrc += srcModulo;
						currDest += destModulo;
					} // outer for i (row in image)
				}
			}
			finally
			{
				// Finish bitmap data access
				src.UnlockBits( srcData );
				dest.UnlockBits( destData );
			}

			return dest;
		}
		/// <summary>
		/// The number of slots in the recolor cache. Each slot takes two entries in the array: the
		/// source pixel and its recolored value.
		/// </summary>
		private static readonly int s_HashTableSize = 253;
		/// <summary>
		/// Changes the hue and saturation of the colors, using a hash table to cache
		/// the changes. The speed improvement vs. re-coloring again and again is
		/// quite dramatic.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="hue">The change to hue (0..1 meaning 0..2pi).</param>
		/// <param name="sat">The change to saturation (0,1 meaning retain that factor).</param>
		/// <returns></returns>
		public static Bitmap AlterBitmapPixels( Bitmap src, double hue, double sat )
		{
			// Abort when no change is requested
			if( hue == 0.0 && sat == 1.0 ) return src;
			if( src == null ) return src;
			if( src.Width <= 0 || src.Height <= 0 ) return src;

			// Acquire hash table
			uint[] recoloredPixelsHashTable = new uint[s_HashTableSize*2]; // stores orig&recoloured pixel!

			// Create bitmap and load source data
			Bitmap dest = new Bitmap( src.Width, src.Height );
			// Bitmap data access - ref:
			// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcontheimageprocessingexample.asp
			BitmapData srcData = src.LockBits( new Rectangle( new Point(0,0), src.Size ),
				ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
			BitmapData destData = dest.LockBits( new Rectangle( new Point(0,0), dest.Size ),
				ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb );
			try
			{
				unsafe
				{
					int BytesPerPixel = 4;
					int w = srcData.Width;
					int h = srcData.Height;
					byte* srcPtr = (byte*)(System.IntPtr)(srcData.Scan0);
					int srcModulo = srcData.Stride - srcData.Width*BytesPerPixel;
					byte* destPtr = (byte*)(System.IntPtr)(destData.Scan0);
					int destModulo = srcData.Stride - srcData.Width*BytesPerPixel;
					byte* currSrc = srcPtr, currDest = destPtr;

					for( int i = 0; i < h; i++ )
					{
						for( int j = 0; j < w; j++ )
						{
							// The slot is the pixel value modulo 253, times 2. For example, 506
							// maps to array index 0 and 507 to index 2. Colliding colors overwrite
							// each other's slot, so only the most recent one is cached.
							uint curr = *(uint*)currSrc;

							// Get existing color or change
							int hashAddr = (int)((curr % s_HashTableSize) * 2);
							// A hit needs the stored source pixel to match exactly, alpha
							// included. The stored value is the full destination pixel.
							if( recoloredPixelsHashTable[hashAddr] == curr )
							{
								*(int*)currDest = (int)recoloredPixelsHashTable[hashAddr+1];
							}
							else
							{
								// Read alpha and set
								byte a = *(currSrc + 3);
								// Compute color
								byte r, g, b;
								// Offsets 2, 1 and 0 are R, G and B in the locked 32bpp ARGB
								// layout. Alpha at offset 3 is copied unchanged.
								DrawUtils.AlterColor( *(currSrc + 2), *(currSrc + 1), *(currSrc),
									hue, sat, out r, out g, out b );
								// Set alpha, color, and add/update in hash table
								*(currDest + 3) = a;
								// Set color
								*(currDest + 2) = r; *(currDest + 1) = g; *(currDest) = b;
								recoloredPixelsHashTable[hashAddr] = curr;
								recoloredPixelsHashTable[hashAddr+1] = (uint)(*(int*)currDest);
							}

							currSrc += BytesPerPixel;
							currDest += BytesPerPixel;
						} // inner for j (pixel in row)
						currSrc += srcModulo;
						currDest += destModulo;
					} // outer for i (row in image)
				}
			}
			finally
			{
				// Finish bitmap data access
				src.UnlockBits( srcData );
				dest.UnlockBits( destData );
			}
			
			// Ready
			return dest;
		}
		#endregion

		#region Altering various RADLINE-generic objects
		/// <summary>
		/// Only Bitmap images are recolored. Null stays null and any other Image type throws. The
		/// result may be the same bitmap when no change is needed.
		/// </summary>
		public static Image AlterImage( Image img, double hue, double sat )
		{
			if( img == null ) return null;
			if( img is Bitmap )
				return DrawUtils.AlterBitmapPixels( (Bitmap)img, hue, sat );
			else
				throw new ArgumentException( "Unsupported Image type." );
		}
		/// <summary>
		/// Each supported descriptor is rebuilt with its colors passed through AlterColor, and
		/// gradient modes and positions are passed on as given. Any other descriptor type throws,
		/// and a null descriptor also ends in that exception.
		/// </summary>
		public static BrushDescriptor AlterBrush( BrushDescriptor bd, double hue, double sat )
		{
			if( bd is SolidBrushDescriptor )
			{
				return new SolidBrushDescriptor(
					DrawUtils.AlterColor(
						((SolidBrushDescriptor)bd).Color, hue, sat ) );
			}
			else if( bd is GradientBrushDescriptor )
			{
				GradientBrushDescriptor gbd = (GradientBrushDescriptor)bd;
				return new GradientBrushDescriptor(
					DrawUtils.AlterColor( gbd.First, hue, sat ),
					DrawUtils.AlterColor( gbd.Second, hue, sat ),
					gbd.Mode );
			}
			else if( bd is MulticolorGradientBrushDescriptor )
			{
				MulticolorGradientBrushDescriptor gbd = (MulticolorGradientBrushDescriptor)bd;
				// The color array is cloned before recoloring, so the original descriptor's colors
				// are left untouched.
				Color[] cs = (Color[])gbd.Colors.Clone();
				for( int i = 0; i < cs.Length; i++ )
					cs[i] = DrawUtils.AlterColor( cs[i], hue, sat );
				return new MulticolorGradientBrushDescriptor( cs,
					gbd.Positions, gbd.Mode );
			}
			else
				throw new ArgumentException( "Unsupported BrushDescriptor type." );
		}
		/// <summary>
		/// Frames that implement IAlterable are recolored through their own Alter method with a
		/// hue/saturation color function. This check comes first, so it wins over the concrete
		/// types below. Other supported frames are handled by type, and unknown ones throw.
		/// </summary>
		public static Frame AlterFrame( Frame frm, double hue, double sat )
		{
			if( frm is IAlterable )
				return (Frame)((IAlterable)frm).Alter( new ColorFunction(new HSChangeFunctor(hue, sat).Fn) );
			else if( frm is ImageFrame )
			{
				// Unlike the other branches, an ImageFrame is changed in place: each of its 3x3
				// images is replaced, and the same instance is returned.
				ImageFrame ifrm = (ImageFrame)frm;
				for( int i = 0; i < 3; i++ )
					for( int j = 0; j < 3; j++ )
						ifrm.m_images[i,j] = DrawUtils.AlterImage( ifrm.m_images[i,j], hue, sat );
				return ifrm;
			}
			else if( frm is TabButtonHighlightFrame )
			{
				TabButtonHighlightFrame thbf = (TabButtonHighlightFrame)frm;
				return new TabButtonHighlightFrame( AlterBrush( thbf.Brush, hue, sat ) );
			}
			else if( frm is LineFrame )
			{
				LineFrame thbf = (LineFrame)frm;
				return new LineFrame( AlterColor( thbf.Color, hue, sat ) );
			}
			else
				throw new ArgumentException( "Unsupported Frame type." );
		}
		/// <summary>
		/// Builds a new state-dependent fill with the same states, where each state's fill object
		/// is recolored through AlterObject. The source fill is not changed.
		/// </summary>
		public static StateDependentFill AlterStateDependentFill( StateDependentFill f, double hue, double sat )
		{
			StateDependentFill sdf = new StateDependentFill();

			// Fetch state infos
			foreach( ControlState cs in f.States )
			{
				sdf.AddState( cs, AlterObject( f[cs], hue, sat ) );
			}

			return sdf;
		}
		/// <summary>
		/// Recolors any object DrawFillObject can paint, using the same dispatch order. It returns
		/// new objects, or the same instance for unchanged images and ImageFrames. Null returns
		/// null and unsupported types throw.
		/// </summary>
		public static object AlterObject( object ao, double hue, double sat )
		{
			if( ao == null ) return null;

			if( ao is Image )
			{
				return DrawUtils.AlterImage( (Image)ao, hue, sat );
			}
			else if( ao is BrushDescriptor )
			{
				return DrawUtils.AlterBrush( (BrushDescriptor)ao, hue, sat );
			}
			else if( ao is Color )
			{
				return DrawUtils.AlterColor( (Color)ao, hue, sat );
			}
			else if( ao is Frame )
			{
				return DrawUtils.AlterFrame( (Frame)ao, hue, sat );
			}
			else if( ao is TiledImage )
			{
				TiledImage ti = (TiledImage)ao;
				return new TiledImage( DrawUtils.AlterImage( ti.Image, hue, sat ),
					ti.TilingStyle, ti.Padding );
			}
			else if( ao is FillModifier )
			{
				FillModifier fm = (FillModifier)ao;
				// The wrapped fill is recolored recursively, and the modifier is cloned around the
				// new fill.
				return fm.CloneWithAnotherFill( DrawUtils.AlterObject( fm.Fill, hue, sat ) );
			}
			else if( ao is Array )
			{
				// The array is shallow-cloned and then each element is replaced with its recolored
				// version, so the caller's array stays as it was. Nested arrays recurse.
				Array clone = (Array)((Array)ao).Clone();
				for( int i = 0; i < clone.Length; i++ )
				{
					clone.SetValue( DrawUtils.AlterObject( clone.GetValue(i), hue, sat ), i );
				}
				return clone;
			}
			else
				throw new ArgumentException("Given fill object is not of supported type.");
		}
		#endregion
		#endregion

		#region Blending images
		/// <summary>
		/// Draws i2 over i1 in place, with i2's alpha multiplied by i2Alpha, and returns i1 itself.
		/// The source rectangle uses i1's dimensions, so i2 is read from its top-left over i1's
		/// size. i1 must be an image type that Graphics.FromImage accepts.
		/// </summary>
		public static Image BlendImages( Image i1, Image i2, float i2Alpha )
		{
			Graphics gr = Graphics.FromImage( i1 );
			Rectangle r = new Rectangle(0, 0, i1.Width, i1.Height);
			float[][] matrixItems = 
				{ 
					new float[] {1, 0, 0, 0, 0},
					new float[] {0, 1, 0, 0, 0},
					new float[] {0, 0, 1, 0, 0},
					new float[] {0, 0, 0, i2Alpha, 0},
					new float[] {0, 0, 0, 0, 1}
				};
			ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
			ImageAttributes imgAttributes = new ImageAttributes();
			// The matrix keeps RGB and scales only the alpha row. ColorAdjustType.Bitmap limits it
			// to bitmap drawing.
			imgAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			gr.DrawImage( i2, r, r.X, r.Y, r.Width, r.Height, GraphicsUnit.Pixel, imgAttributes );
			gr.Dispose();
			return i1;
		}
		#endregion

		#region NavigatorsFlag drawing
		/// <summary>
		/// Draws a small glyph for the flag's shape at offset (x, y), within about 15 pixels. Most
		/// shapes are a semi-transparent fill with an opaque outline in Flag.Color. An unknown
		/// shape draws nothing, and any exception during painting is caught and ignored, so
		/// painting never fails because of a flag.
		/// </summary>
		internal static void PaintFlag( PaintEventArgs e, NavigatorsFlag Flag, int x, int y )
		{
			try
			{
	
				if( Flag.Shape == NavigatorsFlagShape.Point )
				{
					Pen pn = new Pen( Flag.Color );
					// The octagon fill uses alpha 148 out of 255. The outline below goes over the
					// same eight points at full opacity.
					e.Graphics.FillPolygon(
						new SolidBrush( Color.FromArgb( 148, Flag.Color ) ),
						new Point[]
							{
								new Point( x + 4, y + 3 ),
								new Point( x + 8, y + 3 ),
								new Point( x + 10, y + 5 ),
								new Point( x + 10, y + 9 ),
								new Point( x + 8, y + 11 ),
								new Point( x + 4, y + 11 ),
								new Point( x + 2, y + 9 ),
								new Point( x + 2, y + 5 )
							}
					);
					e.Graphics.DrawPolygon( pn ,
						new Point[]
							{
								new Point( x + 4, y + 3 ),
								new Point( x + 8, y + 3 ),
								new Point( x + 10, y + 5 ),
								new Point( x + 10, y + 9 ),
								new Point( x + 8, y + 11 ),
								new Point( x + 4, y + 11 ),
								new Point( x + 2, y + 9 ),
								new Point( x + 2, y + 5 )
							}
					);
					pn.Dispose();
					pn = null;

				}
				else if( Flag.Shape == NavigatorsFlagShape.Diamond )
				{
					Pen pn = new Pen( Flag.Color );
					// The diamond's four corners are at x+2, x+10, y+3 and y+11, centered on (x+6,
					// y+7).
					e.Graphics.FillPolygon(
						new SolidBrush( Color.FromArgb( 148, Flag.Color ) ),
						new Point[]
							{
								new Point( x + 2, y + 7 ),
								new Point( x + 6, y + 3 ),
								new Point( x + 10, y + 7 ),
								new Point( x + 6, y + 11 )
							}
					);
					e.Graphics.DrawPolygon( pn ,
						new Point[]
							{
								new Point( x + 2, y + 7 ),
								new Point( x + 6, y + 3 ),
								new Point( x + 10, y + 7 ),
								new Point( x + 6, y + 11 )
							}
					);
					pn.Dispose();
					pn = null;

				}
				else if( Flag.Shape == NavigatorsFlagShape.Arrow )
				{
					Pen pn = new Pen( Flag.Color );
					// The arrow polygon lists each corner twice. The seven DrawLine calls below
					// trace the same edges in order to draw its outline.
					e.Graphics.FillPolygon(
						new SolidBrush( Color.FromArgb( 148, Flag.Color ) ),
						new Point[]
							{
								new Point( x + 7, y + 2 ),
								new Point( x + 7, y + 5 ),
								new Point( x + 7, y + 5 ),
								new Point( x + 2, y + 5 ),
								new Point( x + 2, y + 5 ),
								new Point( x + 2, y + 9 ),
								new Point( x + 2, y + 9 ),
								new Point( x + 7, y + 9 ),
								new Point( x + 7, y + 9 ),
								new Point( x + 7, y + 12 ),
								new Point( x + 7, y + 12 ),
								new Point( x + 12, y + 7 ),
								new Point( x + 12, y + 7 ),
								new Point( x + 7, y + 2 )
							}
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 7, y + 2 ),
						new Point( x + 7, y + 5 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 7, y + 5 ),
						new Point( x + 2, y + 5 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 2, y + 5 ),
						new Point( x + 2, y + 9 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 2, y + 9 ),
						new Point( x + 7, y + 9 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 7, y + 9 ),
						new Point( x + 7, y + 12 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 7, y + 12 ),
						new Point( x + 12, y + 7 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 12, y + 7 ),
						new Point( x + 7, y + 2 )
					);
					pn.Dispose();
					pn = null;

				}
				else if( Flag.Shape == NavigatorsFlagShape.Exclamation )
				{
					Pen pn = new Pen( Flag.Color );

					// The body of the exclamation mark is drawn at alpha 164 with opaque edges.
					// The pen color is switched between translucent and opaque before each group
					// of lines.
					e.Graphics.FillRectangle(
						new SolidBrush( Color.FromArgb(164, Flag.Color ) ),
						x + 5,
						y + 2,
						4,
						4						
					);

					pn.Color = Color.FromArgb(164, Flag.Color);
					e.Graphics.DrawLine( pn ,
						new Point( x + 6, y + 6 ),
						new Point( x + 6, y + 9 )
					);
					pn.Color = Flag.Color;
					e.Graphics.DrawLine( pn ,
						new Point( x + 5, y + 1 ),
						new Point( x + 7, y + 1 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 4, y + 2 ),
						new Point( x + 4, y + 5 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 8, y + 2 ),
						new Point( x + 8, y + 5 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 5, y + 6 ),
						new Point( x + 5, y + 9 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 7, y + 6 ),
						new Point( x + 7, y + 9 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 6, y + 10 ),
						new Point( x + 7, y + 9 )
					);


					pn.Color = Color.FromArgb(164, Flag.Color);
					e.Graphics.DrawLine( pn ,
						new Point( x + 6, y + 12 ),
						new Point( x + 6, y + 13 )
					);
					pn.Color = Flag.Color;
					e.Graphics.DrawLine( pn ,
						new Point( x + 6, y + 12 ),
						new Point( x + 7, y + 13 )
					);
					e.Graphics.DrawLine( pn ,
						new Point( x + 5, y + 13 ),
						new Point( x + 6, y + 14 )
					);					
					pn.Dispose();
					pn = null;
				
				}
				else if( Flag.Shape == NavigatorsFlagShape.Display )
				{
					Pen pn = new Pen( Flag.Color );

					// The first four short lines, then the longer diagonal and edge strokes, are
					// all drawn in the opaque flag color.
					e.Graphics.DrawLine( pn,
						new Point( x + 3, y + 4 ),
						new Point( x + 7, y + 4 )
					);
					e.Graphics.DrawLine( pn,
						new Point( x + 4, y + 5 ),
						new Point( x + 7, y + 5 )
					);
					e.Graphics.DrawLine( pn,
						new Point( x + 4, y + 6 ),
						new Point( x + 7, y + 6 )
					);
					e.Graphics.DrawLine( pn,
						new Point( x + 5, y + 7 ),
						new Point( x + 5, y + 8 )
					);

					pn.Color = Flag.Color;
					e.Graphics.DrawLine( pn,
						new Point( x + 2, y + 3 ),
						new Point( x + 6, y + 12 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 2, y + 3 ),
						new Point( x + 3, y + 3 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 4, y + 4 ),
						new Point( x + 5, y + 4 )
					);


					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 3 ),
						new Point( x + 7, y + 3 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 7, y + 4 ),
						new Point( x + 11, y + 4 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 7, y + 5 ),
						new Point( x + 10, y + 5 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 8, y + 6 ),
						new Point( x + 9, y + 6 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 7, y + 7 ),
						new Point( x + 8, y + 7 )
					);


					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 6 ),
						new Point( x + 6, y + 8 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 5, y + 6 ),
						new Point( x + 5, y + 5 )
					);

					
					pn.Dispose();
					pn = null;
				
				
				}
				else if( Flag.Shape == NavigatorsFlagShape.ArrowDown )
				{
					// The shaft is drawn at alpha 128 and then outlined in the opaque flag color.
					Pen pn = new Pen( Flag.Color );
					pn.Color = Color.FromArgb( 128, pn.Color );

					e.Graphics.DrawLine( pn,
						new Point( x + 7, y + 3 ),
						new Point( x + 7, y + 11 )
					);
					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 6 ),
						new Point( x + 6, y + 9 )
					);
					e.Graphics.DrawLine( pn,
						new Point( x + 8, y + 6 ),
						new Point( x + 8, y + 9 )
					);

					pn.Color = Flag.Color;
					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 2 ),
						new Point( x + 6, y + 5 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 2 ),
						new Point( x + 8, y + 2 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 8, y + 2 ),
						new Point( x + 8, y + 5 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 4, y + 6 ),
						new Point( x + 5, y + 6 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 9, y + 6 ),
						new Point( x + 10, y + 6 )
					);


					e.Graphics.DrawLine( pn,
						new Point( x + 5, y + 6 ),
						new Point( x + 5, y + 8 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 9, y + 6 ),
						new Point( x + 9, y + 8 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 9 ),
						new Point( x + 6, y + 10 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 8, y + 9 ),
						new Point( x + 8, y + 10 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 10 ),
						new Point( x + 7, y + 11 )
					);

					
					pn.Dispose();
					pn = null;
				
				
				}
				else if( Flag.Shape == NavigatorsFlagShape.ArrowUp )
				{
					// Mirror image of ArrowDown about y+7: each y becomes 14-y, so the tip is near
					// y+3 and the base at y+12.
					Pen pn = new Pen( Flag.Color );
					pn.Color = Color.FromArgb( 128, pn.Color );

					e.Graphics.DrawLine( pn,
						new Point( x + 7, y + 11 ),
						new Point( x + 7, y + 3 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 8 ),
						new Point( x + 6, y + 5 )
					);
					e.Graphics.DrawLine( pn,
						new Point( x + 8, y + 8 ),
						new Point( x + 8, y + 5 )
					);

					pn.Color = Flag.Color;
					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 12 ),
						new Point( x + 6, y + 9 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 12 ),
						new Point( x + 8, y + 12 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 8, y + 12 ),
						new Point( x + 8, y + 9 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 4, y + 8 ),
						new Point( x + 5, y + 8 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 9, y + 8 ),
						new Point( x + 10, y + 8 )
					);


					e.Graphics.DrawLine( pn,
						new Point( x + 5, y + 8 ),
						new Point( x + 5, y + 6 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 9, y + 8 ),
						new Point( x + 9, y + 6 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 5 ),
						new Point( x + 6, y + 4 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 8, y + 5 ),
						new Point( x + 8, y + 4 )
					);

					e.Graphics.DrawLine( pn,
						new Point( x + 6, y + 4 ),
						new Point( x + 7, y + 3 )
					);

					
					pn.Dispose();
					pn = null;


				}
                else if (Flag.Shape == NavigatorsFlagShape.Information)
                {
                    // The "i" is a text glyph drawn from a symbol font. The brush and font are
                    // both disposed after drawing.
                    Brush br = new SolidBrush(Flag.Color);
                    // The "i" glyph is drawn at x, y + 2.
                    Font fnt = new Font("Webdings", 10.25f);
                    if (fnt != null)
                    {
                        e.Graphics.DrawString("i", fnt, br, x, y + 2.0f);
                    }
                    br.Dispose();
                    br = null;
                    fnt.Dispose();
                }
			}
			catch
			{
			}
		}
		#endregion
	}
}
