/*
 * Static drawing helpers for the list: DrawFillObject paints a rectangle by choosing on the
 * runtime type of a fill object, and DrawImage draws an image with one of several tiling styles.
 * RGB2HSL and HSL2RGB convert colors between RGB and HSL, and BlueToGray uses them for each pixel
 * through AlterColors. ToGrayScale makes a gray copy with a color matrix, and
 * DrawPushedButtonShadow draws a band of lines that fade out.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	internal class DrawUtils
	{
		/// <summary>
		/// Does nothing for null; an array is drawn element by element into the same rect, so later
		/// elements paint over earlier ones, and nested arrays recurse.
		/// </summary>
		public static void DrawFillObject(Graphics gr, object fo, Rectangle rect)
		{
			#region Return for no fill object

			if (fo == null)
			{
				return;
			}

			#endregion
			
			#region No transparent image or color for transparent areas

			if(fo is Image)
			{
				gr.DrawImage((Image) fo, rect);
				return;
			}

			#endregion

			if(fo is BrushDescriptor)
			{
				((BrushDescriptor)fo).FillRect(gr, rect);
				return;
			}

			#region Solid color brush

			if(fo is Color)
			{
				using(Brush br = new SolidBrush((Color) fo))
				{
					gr.FillRectangle(br, rect);
				}
			}

			#endregion

			else if(fo is Frame)
			{
				((Frame)fo).Draw(gr, rect);
				return;
			}

			else if(fo is TiledImage)
			{
				DrawImage(gr, ((TiledImage)fo).Image, rect, ((TiledImage)fo).TilingStyle);
				return;
			}

			else if(fo is FillModifier)
			{
				((FillModifier) fo).Draw(gr, rect);
				return;
			}

			#region Composite fill object

			else if(fo is Array) 
			{    
				for(int i=0;i<((Array) fo).Length;i++)
				{
					object o = ((Array) fo).GetValue(i);
					DrawFillObject(gr, o, rect);
				}
				return;
			}
			#endregion // Composite fill object

			else
			{
				// Also reached for an unsupported element inside an array, after the earlier
				// elements have already been drawn.
				throw new ArgumentException("Given fill object is not of supported type.");
			}		
		}

		public static void DrawImageTiled(Graphics gr, Image img, Rectangle rect)
		{
			ImageAttributes imgAttr = new ImageAttributes();
			imgAttr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);
			// The source rectangle is the whole image in pixels, drawn into rect with the Tile
			// wrap mode.
			gr.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttr);
		}

		/// <summary>
		/// A TilingStyle without a case here draws nothing.
		/// </summary>
		public static void DrawImage(Graphics gr, Image img, Rectangle rect, TilingStyle ts)
		{
			switch(ts)
			{
				case TilingStyle.Stretch:				
					gr.DrawImage(img, rect);
					break;
				case TilingStyle.Tile:
					DrawImageTiled(gr, img, rect);
					break;
				case TilingStyle.HTileVStretch:
					// The image is first stretched to the rect's height at its own width, for
					// example 16x16 into 16x40 for a 200x40 rect, and then drawn by
					// DrawImageTiled.
					Bitmap b = new Bitmap(img.Width, rect.Height);
					Graphics grB = Graphics.FromImage(b);
					grB.DrawImage(img, new Rectangle(new Point(0,0), b.Size));
					grB.Dispose();
					DrawImageTiled(gr, b, rect);
					b.Dispose();					
					break;
			}
		}

		#region RGB2HSL and HSL2RGB

		/// <summary>
		/// Outputs lie in 0..1; black returns l=0 with h=s=0, and any gray returns h=s=0. Pure red
		/// (1,0,0) gives u=1, m=0, l=0.5, s=1 and h=(5+1)/6=1, not 0.
		/// </summary>
		public static void RGB2HSL(double r, double g, double b, out double h, out double s, out double l) /* R/G/B in [0,1] */
		{
			h = 0;
			s = 0;
			l = 0;

			#region Calc max

			double u;
			// When two channels tie for largest, the later branch picks the other one, which has
			// the same value.
			if (r > g && r > b)
			{
				u = r;
			}
			else if (g > b)
			{
				u = g;
			}
			else
			{
				u = b;
			}
			#endregion

			#region Calc min
			double m;
			if (r < g && r < b)
			{
				m = r;
			}
			else if (g < b)
			{
				m = g;
			}
			else
			{
				m = b;
			}
			#endregion

			
			l = (m + u) / 2;
			if (l <= 0)
			{
				return;
			}

			
			double d = u - m;
			s = d;
			if (s > 0)
			{
				// For l at most 0.5 the divisor is u+m, otherwise 2-u-m.
				s /= (l <= 0.5) ? u + m : 2 - u - m;
			}
			else
			{
				return;
			}

			double hR = (u - r) / d;
			double hG = (u - g) / d;
			double hB = (u - b) / d;

			// The hue starts from the sextant of the largest channel and is corrected by how far
			// the other channels fall below it, then divided by 6.
			if (r == u)
			{
				h = (g == m ? 5 + hB : 1 - hG);
			}
			else if (g == u)
			{
				h = (b == m ? 1 + hR : 3 - hB);
			}
			else
			{
				h = (r == m ? 3 + hG : 5 - hR);
			}
			h /= 6;
		}


		/* H in [0,1], S/L in [0,1] */
		public static void HSL2RGB(double h, double sl, double l, out double r, out double g, out double b)
		{
			r = l; //default to gray
			g = l;
			b = l;

			// v is the largest channel and m the smallest. For h=0, s=1 and l=0.5: v=1 and m=0, so
			// sextant 0 gives (1,0,0); with s=0, v=m=l and all three channels equal l.
			double v = (l <= 0.5) ? (l * (1.0 + sl)) : (l + sl - l * sl);
			if (v > 0)
			{
				double m = l + l - v;
				double sv = (v - m) / v;
				h *= 6.0;
				// A hue of exactly 1 wraps to 0, so it falls in sextant 0 like a hue of 0.
				if (h >= 6.0)
				{
					h -= 6.0;
				}
				int sextant = (int)h;
				double fract = h - sextant;
				double vsf = v * sv * fract;
				double mid1 = m + vsf;
				double mid2 = v - vsf;

				switch (sextant)
				{
					case 0:
						r = v;
						g = mid1;
						b = m;
						break;
					case 1:
						r = mid2;
						g = v;
						b = m;
						break;
					case 2:
						r = m;
						g = v;
						b = mid1;
						break;
					case 3:
						r = m;
						g = mid2;
						b = v;
						break;
					case 4:
						r = mid1;
						g = m;
						b = v;
						break;
					case 5:
						r = v;
						g = m;
						b = mid2;
						break;
					default:
						break;
				}

			}
		}
		#endregion // RGB2HSL and HSL2RGB

		#region ToGrayScale

		public static Bitmap ToGrayScale(Image img)
		{
			Bitmap b = new Bitmap(img.Width, img.Height);
			Graphics g = Graphics.FromImage(b);

			// Each output R, G and B becomes 0.3086R+0.6094G+0.0820B; the weights add up to 1, so
			// white stays white. Alpha passes through.
			ColorMatrix cm = new ColorMatrix(new float[][] {
															   new float[] {0.3086f, 0.3086f, 0.3086f, 0, 0},
															   new float[] {0.6094f, 0.6094f, 0.6094f, 0, 0},
															   new float[] {0.0820f, 0.0820f, 0.0820f, 0, 0},
															   new float[] {0, 0, 0, 1, 0},
															   new float[] {0, 0, 0, 0, 1},
														   });

			ImageAttributes ia = new ImageAttributes();
			ia.SetColorMatrix(cm);

			g.DrawImage(img, new Rectangle(0, 0, b.Width, b.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
			g.Dispose();

			return b;
		}

		#endregion // ToGrayScale

		#region BlueToGray

		internal delegate Color ColorFunction(Color c);

		/// <summary>
		/// Removes saturation from hues above 0.3 and below 1 and leaves the others, including pure
		/// red at h=1; the byte casts truncate, so 0.5 becomes 127.
		/// </summary>
		private static Color BlueToGrayFn(Color c)
		{
			double h, s, l;
			RGB2HSL((double)c.R / 255, (double) c.G/255, (double) c.B / 255, out h, out s, out l);
			
			if(h > 0.3 && h < 1)
			{
				s = 0;
			}

			double r1, g1, b1;
			HSL2RGB(h, s, l, out r1, out g1, out b1);

			return Color.FromArgb((byte)(r1 * 255), (byte)(g1 * 255), (byte)(b1 * 255));
		}

		/// <summary>
		/// Desaturates the colors of range 85-255 to provide gray-blue-white style.
		/// </summary>
		/// <param name="img"></param>
		/// <returns></returns>
		public static Bitmap BlueToGray(Image img)
		{
			// LockBits in AlterColors needs a Bitmap, so any other image is rejected here.
			if (!(img is Bitmap))
			{
				throw new ArgumentException("Given image must be of type Bitmap.");
			}

			Bitmap b = (Bitmap) img;

			return AlterColors(b, new ColorFunction(BlueToGrayFn));
		}

		#endregion // BlueToGray

		#region AlterColors

		/// <summary>
		/// Returns a new bitmap of the same size that the caller owns; both bitmaps are locked as
		/// 32bpp ARGB, so each pixel is four bytes in B, G, R, A order.
		/// </summary>
		public static unsafe Bitmap AlterColors(Bitmap src, ColorFunction colorFn)
		{
			// create output bitmap
			Bitmap bmOut = new Bitmap(src.Width, src.Height);

			BitmapData bmDataIn = src.LockBits(new Rectangle(new Point(0,0), src.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData bmDataOut = bmOut.LockBits(new Rectangle(new Point(0,0), bmOut.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

			try
			{
	           int count = 4;
    	       int width = bmDataIn.Width;
        	   int height = bmDataIn.Height;
	           byte* src1 = (byte*)bmDataIn.Scan0.ToPointer();
    	       int srcOffset = bmDataIn.Stride - bmDataIn.Width * count;
        	   byte* dst = (byte*)bmDataOut.Scan0.ToPointer();
	           int dstOffset = bmDataIn.Stride - bmDataIn.Width * count;

    	       byte* curSrc = src1;
        	   byte* curDst = dst;

	           // Caches the last source pixel and its result, so a run of identical pixels calls
	           // colorFn only once.
	           int colorPrev = -1;
    	       int colorCalc = -1;

				for(int y=0; y<height; y++)
				{
					for(int x=0; x<width; x++)
					{
						
						if(*((int*) curSrc) == colorPrev)
						{
							*((int*) curDst) = colorCalc;
						}
						else
						{
			            
							// Alpha is copied from the source, because colorFn gets and returns
							// only the color channels.
							byte a = *(curSrc + 3);
							byte R = *(curSrc + 2);
							byte G = *(curSrc + 1);
							byte B = *(curSrc);
            
							Color cCalc = colorFn(Color.FromArgb(R, G, B));

							byte R1 = cCalc.R;
							byte G1 = cCalc.G;
							byte B1 = cCalc.B;
            

							*(curDst + 3) = a;
							*(curDst + 2) = R1;
							*(curDst + 1) = G1;
							*(curDst) = B1;

							colorPrev = *((int*) curSrc);
							colorCalc = *((int*) curDst);
						}
						curSrc += count;
						curDst += count;
					} //for 
            
					// Skips the row padding, the stride beyond width*4 bytes.
					curSrc += srcOffset;
					curDst += dstOffset;
				}
				
			} //try

			finally
			{
				// Both bitmaps are unlocked even if colorFn throws.
				src.UnlockBits(bmDataIn);
				bmOut.UnlockBits(bmDataOut);
			}

			return bmOut;
		}

		#endregion // AlterColors

		#region DrawPushedButtonShadow
		/// <summary>
		/// Draws width lines from rect.Top down, with alpha falling by maxAlpha/width per line:
		/// width 4 and maxAlpha 0.4 give alphas of about 102, 76, 51 and 25. maxAlpha must be
		/// within 0..1, because Color.FromArgb rejects values outside 0..255.
		/// </summary>
		public static void DrawPushedButtonShadow(Graphics gr, Rectangle rect, int width, float maxAlpha)
		{
			float currAlpha = maxAlpha;
			float diff = maxAlpha / width;

			for(int i=0;i<width;i++)
			{
				Pen pen = new Pen(Color.FromArgb((int) (currAlpha * 255), Color.Black));
				gr.DrawLine(pen, rect.Left, rect.Top  + i, rect.Right, rect.Top + i);
				pen.Dispose();
				pen = null;

				currAlpha -= diff;
			}
		}
		#endregion // DrawPushedButtonShadow
	}
}
