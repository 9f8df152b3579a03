/*
 * Hands out skin resources (images, colours, frames, fills) after recolouring them by a global hue
 * shift and saturation factor, and notifies listeners when the look changes. Each Get method asks
 * the current Skin for the raw resource, passes it through the matching Alter method and stores
 * the result in one shared cache keyed by target. Setting Skin, HueShift, Saturation or either
 * font runs OnVisualChange. That clears the cache so later Get calls rebuild from the skin, then
 * calls the change handlers and after them the change-finished handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

using ObriRex.ScheduleSet.Calendars.Common.Elements;
using ObriRex.ScheduleSet.Calendars.Common.Events;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
   
	internal class VisualManager
	{
		/// <summary>
		/// Created on the first read of Instance and reused after that.
		/// </summary>
		private static VisualManager s_instance;

		private int m_transitionTime;
		private double m_hueShift;
		private double m_saturation;

		/// <summary>
		/// One table holds images, colours, frames and fills, keyed by the target object passed to
		/// the Get methods. Everything in it was built with the hue and saturation in force when it
		/// was stored.
		/// </summary>
		private Hashtable m_cache;
		private Skin m_skin;
		private Font m_Font;
		private Font m_ScreenTipFont;

		/// <summary>
		/// Both lists hold WeakBoundSimpleDelegate wrappers. Entries whose IsAlive is false are
		/// dropped when the list is next walked.
		/// </summary>
		private ArrayList m_VisualChangeHandlers;
		private ArrayList m_VisualChangeFinishedHandlers;

		/// <summary>
		/// The defaults (hue shift 0, saturation 1) leave hue and saturation unchanged, apart from
		/// byte truncation.
		/// </summary>
		private VisualManager()
		{
			m_cache = new Hashtable();
			m_skin = new BlueSkin();
			m_hueShift = 0;
			m_saturation = 1;
			m_transitionTime = 200;
			m_Font = new Font(FontFamily.GenericSansSerif,8.25f);
			m_ScreenTipFont = new Font(FontFamily.GenericSansSerif,8.25f);
			m_VisualChangeHandlers = new ArrayList();
			m_VisualChangeFinishedHandlers = new ArrayList();
		}

		public static VisualManager Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new VisualManager();
				}
				return s_instance;
			}
		}

        public Image GetImage(ImageTarget target)
		{
			// A cache hit skips both the skin lookup and the recolouring, so each target is
			// altered at most once between visual changes.
			if (m_cache.ContainsKey(target))
			{
				return (Image)m_cache[target];
			}
			// Skin.GetImage may return null; AlterImage passes null through, and null is then
			// cached like any other value.
			Image img = Skin.GetImage(target);
			img = AlterImage(img);
			m_cache[target] = img;
			return img;
		}

		internal Color GetColor(ColorTarget target)
		{
			if (m_cache.ContainsKey(target))
			{
				return (Color)m_cache[target];
			}
			Color c = Skin.GetColor(target);
			c = AlterColor(c);
			m_cache[target] = c;
			return c;
		}

		internal Frame GetFrame(FrameTarget target)
		{
			if (m_cache.ContainsKey(target))
			{
				return (Frame)m_cache[target];
			}
			Frame f = Skin.GetFrame(target);
			f = AlterFrame(f);
			m_cache[target] = f;
			return f;
		}

		public StateDependentFill GetStateDependentFill(StateDependentFillTarget target)
		{
			if (m_cache.ContainsKey(target))
			{
				return (StateDependentFill)m_cache[target];
			}
			StateDependentFill f = Skin.GetStateDependentFill(target);
			f = AlterStateDependentFill(f);
			m_cache[target] = f;
			return f;
		}

		/// <summary>
		/// The fill is returned as Object because AlterObject accepts many shapes: images, brushes,
		/// colours, frames, tiled images, fill modifiers and arrays of these.
		/// </summary>
		public Object GetFill(FillTarget target)
		{
			if (m_cache.ContainsKey(target))
			{
				return m_cache[target];
			}
			Object fill = Skin.GetFill(target);
			fill = AlterObject(fill);
			m_cache[target] = fill;
			return fill;
		}

		public void RegisterVisualChangeHandler(SimpleDelegate d)
		{
			// Nothing checks for duplicates, so registering the same delegate twice adds two
			// entries, and the handler then runs twice per change.
			m_VisualChangeHandlers.Add(new WeakBoundSimpleDelegate(d));
		}

		public void UnregisterVisualChangeHandler(SimpleDelegate d)
		{
			try
			{
				// Removes every entry that matches d, duplicates included, and also prunes dead
				// entries on the way. The i-- after RemoveAt makes the loop check again the
				// element that moved into slot i.
				for (int i=0; i < m_VisualChangeHandlers.Count; ++i)
				{
					if (!((WeakBoundSimpleDelegate)m_VisualChangeHandlers[i]).IsAlive || 
						((WeakBoundSimpleDelegate)m_VisualChangeHandlers[i]).EqualsToDelegate(d))
					{
						m_VisualChangeHandlers.RemoveAt(i--);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		public void RegisterVisualChangeFinishedHandler(SimpleDelegate d)
		{
			m_VisualChangeFinishedHandlers.Add(new WeakBoundSimpleDelegate(d));
		}

		public void UnregisterVisualChangeFinishedHandler(SimpleDelegate d)
		{
			try
			{
				for (int i=0; i < m_VisualChangeFinishedHandlers.Count; ++i)
				{
					if (!((WeakBoundSimpleDelegate)m_VisualChangeFinishedHandlers[i]).IsAlive || 
						((WeakBoundSimpleDelegate)m_VisualChangeFinishedHandlers[i]).EqualsToDelegate(d))
					{
						m_VisualChangeFinishedHandlers.RemoveAt(i--);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		/// <summary>
		/// Works in HSL with each channel scaled to 0..1. Only hues strictly between 0.2 and 1 are
		/// shifted, so hues from 0 to 0.2 keep their value. Example: h = 0.9 with shift 0.3 gives
		/// 1.2, which wraps to 0.2. Saturation is multiplied and lightness is left alone. The casts
		/// back to byte truncate rather than round.
		/// </summary>
		private void AlterColor(byte ir, byte ig, byte ib, out byte or, out byte og, out byte ob)
		{
			Double h;
			Double s;
			Double l;

			DrawUtils.RGB2HSL(ir / 255.0, ig / 255.0, ib / 255.0, out h, out s, out l);
			if (h > 0.2 && h < 1)
			{
				h += m_hueShift;
				if (h > 1.0)
				{
					h--;
				}
			}

			s *= m_saturation;

			Double fr;
			Double fg;
			Double fb;

			DrawUtils.HSL2RGB(h, s, l, out fr, out fg, out fb);
			or = (byte)(fr * 255);
			og = (byte)(fg * 255);
			ob = (byte)(fb * 255);
		}

		/// <summary>
		/// Performs the same conversion as the private overload, but takes hue and sat from the
		/// caller instead of the global HueShift and Saturation, so the cache and listeners are not
		/// involved.
		/// </summary>
		internal void AlterColor(byte ir, byte ig, byte ib, double hue, double sat, out byte or, out byte og, out byte ob)
		{
			Double h;
			Double s;
			Double l;

			DrawUtils.RGB2HSL(ir / 255.0, ig / 255.0, ib / 255.0, out h, out s, out l);
			if (h > 0.2 && h < 1)
			{
				h += hue;
				if (h > 1.0)
				{
					h--;
				}
			}

			s *= sat;

			Double fr;
			Double fg;
			Double fb;

			DrawUtils.HSL2RGB(h, s, l, out fr, out fg, out fb);
			or = (byte)(fr * 255);
			og = (byte)(fg * 255);
			ob = (byte)(fb * 255);
		}

		/// <summary>
		/// Alpha is copied through unchanged; only the RGB channels are recoloured.
		/// </summary>
		private Color AlterColor(Color c)
		{
			byte r;
			byte g;
			byte b;

			AlterColor(c.R, c.G, c.B, out r, out g, out b);
			return Color.FromArgb(c.A, r, g, b);
		}

		internal Color AlterColor(Color c, double hue, double sat)
		{
			byte r;
			byte g;
			byte b;

			AlterColor(c.R, c.G, c.B, hue, sat, out r, out g, out b);
			return Color.FromArgb(c.A, r, g, b);
		}

		/// <summary>
		/// Reads and writes raw 32bpp ARGB memory, which stores each pixel as the bytes B, G, R, A.
		/// The returned bitmap is new; src is only read.
		/// </summary>
		private unsafe Bitmap AlterBitmapPixels(Bitmap src)
		{
			Bitmap dst = new Bitmap(src.Width, src.Height);
			BitmapData srcData = src.LockBits(new Rectangle(new Point(0, 0), src.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);  
			BitmapData dstData = dst.LockBits(new Rectangle(new Point(0, 0), dst.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);        

			try 
			{
				int pixelSize = 4;    
				int width = srcData.Width;
				int height = srcData.Height;
				    
				byte* pSrcIter = (byte*)srcData.Scan0;
				// Stride can exceed Width * 4 by row padding. These extra bytes are skipped after
				// each row so the pointers start at the next row.
				int srcStrideExtraPixelBytes = srcData.Stride - (srcData.Width * pixelSize);        
				byte* pDstIter = (byte*)dstData.Scan0;
				int dstStrideExtraPixelBytes = srcData.Stride - (srcData.Width * pixelSize); 

				// optimization
				int lastPixel = -1;
				// Runs of identical source pixels reuse the last converted value instead of going
				// through HSL again. Comparing the pixels as 32-bit ints covers alpha as well.
				int lastAltPixel = -1;

				for (int i=0; i < height; ++i) 
				{
					for (int j=0; j < width; ++j) 
					{            
						// On a repeat pixel the whole cached int, alpha included, is written in
						// one store.
						if ((*(int*)pSrcIter) == lastPixel)
						{
							*((int*)pDstIter) = lastAltPixel;
						}

						else
						{
							byte a = *(pSrcIter + 3);
							byte r = *(pSrcIter + 2);
							byte g = *(pSrcIter + 1);
							byte b = *(pSrcIter + 0);

							byte ar;
							byte ag;
							byte ab;
							AlterColor(r, g, b, out ar, out ag, out ab);

							*(pDstIter + 3) = a;
							*(pDstIter + 2) = ar;
							*(pDstIter + 1) = ag;
							*(pDstIter + 0) = ab;
                        
							// These reads happen after the destination bytes are written, so
							// lastAltPixel holds the finished ARGB value for the next comparison.
							lastPixel = *((int*)pSrcIter);
							lastAltPixel = *((int*)pDstIter);
						}

						pSrcIter += pixelSize;
						pDstIter += pixelSize;
					}
					pSrcIter += srcStrideExtraPixelBytes;
					pDstIter += dstStrideExtraPixelBytes;
				}
			}
			finally 
			{
				// The finally block unlocks both bitmaps even if a conversion throws, so neither
				// stays locked.
				src.UnlockBits(srcData);
				dst.UnlockBits(dstData);
			}
			return dst;
		}

		/// <summary>
		/// Produces the same per-pixel loop as the private overload, using the supplied hue and
		/// sat.
		/// </summary>
		internal unsafe Bitmap AlterBitmapPixels(Bitmap src, double hue, double sat)
		{
			Bitmap dst = new Bitmap(src.Width, src.Height);
			BitmapData srcData = src.LockBits(new Rectangle(new Point(0, 0), src.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);  
			BitmapData dstData = dst.LockBits(new Rectangle(new Point(0, 0), dst.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);        

			try 
			{
				int pixelSize = 4;    
				int width = srcData.Width;
				int height = srcData.Height;
				    
				byte* pSrcIter = (byte*)srcData.Scan0;
				int srcStrideExtraPixelBytes = srcData.Stride - (srcData.Width * pixelSize);        
				byte* pDstIter = (byte*)dstData.Scan0;
				int dstStrideExtraPixelBytes = srcData.Stride - (srcData.Width * pixelSize); 

				// optimization
				int lastPixel = -1;
				int lastAltPixel = -1;

				for (int i=0; i < height; ++i) 
				{
					for (int j=0; j < width; ++j) 
					{            
						if ((*(int*)pSrcIter) == lastPixel)
						{
							*((int*)pDstIter) = lastAltPixel;
						}

						else
						{
							byte a = *(pSrcIter + 3);
							byte r = *(pSrcIter + 2);
							byte g = *(pSrcIter + 1);
							byte b = *(pSrcIter + 0);

							byte ar;
							byte ag;
							byte ab;
							AlterColor(r, g, b, hue, sat, out ar, out ag, out ab);

							*(pDstIter + 3) = a;
							*(pDstIter + 2) = ar;
							*(pDstIter + 1) = ag;
							*(pDstIter + 0) = ab;
                        
							lastPixel = *((int*)pSrcIter);
							lastAltPixel = *((int*)pDstIter);
						}

						pSrcIter += pixelSize;
						pDstIter += pixelSize;
					}
					pSrcIter += srcStrideExtraPixelBytes;
					pDstIter += dstStrideExtraPixelBytes;
				}
			}
			finally 
			{
				src.UnlockBits(srcData);
				dst.UnlockBits(dstData);
			}
			return dst;
		}

		private Image AlterImage(Image img)
		{
			if (img == null)
			{
				return null;
			}

			// Only Bitmap can be locked for pixel access, so any other Image subtype throws.
			if (img is Bitmap)
			{
				return AlterBitmapPixels((Bitmap)img);
			}
			else
			{
				throw new ArgumentException("Unsupported Image type.");
			}
		}

		internal Image AlterImage(Image img, double hue, double sat)
		{
			if (img == null)
			{
				return null;
			}

			if (img is Bitmap)
			{
				return AlterBitmapPixels((Bitmap)img, hue, sat);
			}
			else
			{
				throw new ArgumentException("Unsupported Image type.");
			}
		}

		/// <summary>
		/// Builds a new descriptor instead of changing bd. The multicolour case clones the colour
		/// array before altering it, so the skin's array stays as it was. Positions and mode are
		/// passed through.
		/// </summary>
		private BrushDescriptor AlterBrush(BrushDescriptor bd)
		{
			if (bd is SolidBrushDescriptor)
			{
				return new SolidBrushDescriptor(AlterColor(((SolidBrushDescriptor)bd).Color));
			}
			else if (bd is GradientBrushDescriptor)
			{
				GradientBrushDescriptor gbd = (GradientBrushDescriptor)bd;
				return new GradientBrushDescriptor(AlterColor(gbd.First), AlterColor(gbd.Second), gbd.Mode);
			}
            else if (bd is MulticolorGradientBrushDescriptor)
            {
                MulticolorGradientBrushDescriptor mgbd = (MulticolorGradientBrushDescriptor)bd;
                Color[] clrs = (Color[])mgbd.Colors.Clone();
                for (int i=0; i < clrs.Length; ++i)
                {
                    clrs[i] = AlterColor(clrs[i]);
                }
                return new MulticolorGradientBrushDescriptor(clrs, mgbd.Positions, mgbd.Mode);
            }
			else
			{
				throw new ArgumentException("Unsupported BrushDescriptor type.");
			}
		}

		/// <summary>
		/// Handles only solid and two-colour gradient descriptors; any other BrushDescriptor type
		/// throws here.
		/// </summary>
		internal BrushDescriptor AlterBrush(BrushDescriptor bd, double hue, double sat)
		{
			if (bd is SolidBrushDescriptor)
			{
				return new SolidBrushDescriptor(AlterColor(((SolidBrushDescriptor)bd).Color, hue, sat));
			}
			else if (bd is GradientBrushDescriptor)
			{
				GradientBrushDescriptor gbd = (GradientBrushDescriptor)bd;
				return new GradientBrushDescriptor(AlterColor(gbd.First, hue, sat), AlterColor(gbd.Second, hue, sat), gbd.Mode);
			}
			else
			{
				throw new ArgumentException("Unsupported BrushDescriptor type.");
			}
		}

		private Frame AlterFrame(Frame frm)
		{
			// IAlterable is checked first, so a frame that implements it is recoloured through its
			// own Alter method, even if it is also an ImageFrame or LineFrame.
			if (frm is IAlterable)
			{
				return (Frame)((IAlterable)frm).Alter(new ColorFunction(AlterColor));
			}
			else if (frm is ImageFrame)
			{
				// Unlike the other branches, this one replaces the nine images of the 3x3 grid in
				// place and returns the same instance. The frame object the skin handed out
				// therefore holds the altered images afterwards.
				ImageFrame original = (ImageFrame)frm;
				for (int i=0; i < 3; ++i)
				{
					for (int j = 0; j < 3; ++j)
					{
						original.m_images[i, j] = AlterImage(original.m_images[i, j]);
					}
				}
				return original;
			}
			else if (frm is LineFrame)
			{
				// Only the colour changes; Parts is carried over to the new LineFrame.
				return new LineFrame(AlterColor(((LineFrame)frm).Color), ((LineFrame)frm).Parts);
			}
			else
			{
				throw new ArgumentException("Unsupported Frame type.");
			}
		}

		internal Frame AlterFrame(Frame frm, double hue, double sat)
		{
			if (frm is IAlterable)
			{
				// The anonymous method captures hue and sat so IAlterable.Alter can take the
				// single-argument ColorFunction.
				return (Frame)((IAlterable)frm).Alter(new ColorFunction(delegate(Color c) { return AlterColor(c, hue, sat); }));
			}
			else if (frm is ImageFrame)
			{
				ImageFrame original = (ImageFrame)frm;
				for (int i=0; i < 3; ++i)
				{
					for (int j = 0; j < 3; ++j)
					{
						original.m_images[i, j] = AlterImage(original.m_images[i, j], hue, sat);
					}
				}
				return original;
			}
			else if (frm is LineFrame)
			{
				return new LineFrame(AlterColor(((LineFrame)frm).Color, hue, sat), ((LineFrame)frm).Parts);
			}
			else
			{
				throw new ArgumentException("Unsupported Frame type.");
			}
		}

		private StateDependentFill AlterStateDependentFill(StateDependentFill f)
		{
			// A new fill is built state by state, so the skin's StateDependentFill is not changed.
			// Each state's value can be any shape AlterObject accepts.
			StateDependentFill altered = new StateDependentFill();
			foreach (ControlState st in f.States)
			{
				altered.AddState(st, AlterObject(f[st]));
			}
			return altered;
		}

		/// <summary>
		/// Dispatches on the runtime type in a fixed order. IAlterable comes first, so a type that
		/// is both IAlterable and, say, an Image uses its own Alter. FillModifier and Array
		/// recurse, so nested fills are recoloured to any depth.
		/// </summary>
		private Object AlterObject(Object ao)
		{
			if (ao == null)
			{
				return null;
			}

			if (ao is IAlterable)
			{
				return ((IAlterable)ao).Alter(new ColorFunction(AlterColor));
			}

			else if (ao is Image)
			{
				return AlterImage((Image)ao);
			}

			else if (ao is BrushDescriptor)
			{
				return AlterBrush((BrushDescriptor)ao);
			}

			else if (ao is Color)
			{
				return AlterColor((Color)ao);
			}

			else if (ao is Frame)
			{
				return AlterFrame((Frame)ao);
			}

			else if (ao is TiledImage)
			{
				TiledImage ti = (TiledImage)ao;
				return new TiledImage(AlterImage(ti.Image), ti.TilingStyle, ti.Padding);
			}

			else if (ao is FillModifier)
			{
				FillModifier fm = (FillModifier)ao;
				return fm.CloneWithAnotherFill(AlterObject(fm.Fill));
			}

			else if (ao is Array)
			{
				// Clone makes a shallow copy of the array, and each slot is then overwritten with
				// a recoloured element. The caller's array keeps its original elements.
				Array arr = (Array)((Array)ao).Clone();
				for (int i = 0; i < arr.Length; ++i)
				{
					arr.SetValue(AlterObject(arr.GetValue(i)), i);
				}
				return arr;
			}
			else
			{
				throw new ArgumentException("Given fill object is not of supported type.");
			}
			
		}

		/// <summary>
		/// This overload has no IAlterable branch; dispatch starts with Image.
		/// </summary>
		internal Object AlterObject(Object ao, double hue, double sat)
		{
			if (ao == null)
			{
				return null;
			}

			else if (ao is Image)
			{
				return AlterImage((Image)ao, hue, sat);
			}

			else if (ao is BrushDescriptor)
			{
				return AlterBrush((BrushDescriptor)ao, hue, sat);
			}

			else if (ao is Color)
			{
				return AlterColor((Color)ao, hue, sat);
			}

			else if (ao is Frame)
			{
				return AlterFrame((Frame)ao, hue, sat);
			}

			else if (ao is TiledImage)
			{
				TiledImage ti = (TiledImage)ao;
				return new TiledImage(AlterImage(ti.Image, hue, sat), ti.TilingStyle, ti.Padding);
			}

			else if (ao is FillModifier)
			{
				FillModifier fm = (FillModifier)ao;
				return fm.CloneWithAnotherFill(AlterObject(fm.Fill, hue, sat));
			}

			else if (ao is Array)
			{
				Array arr = (Array)((Array)ao).Clone();
				for (int i = 0; i < arr.Length; ++i)
				{
					arr.SetValue(AlterObject(arr.GetValue(i), hue, sat), i);
				}
				return arr;
			}
			else
			{
				throw new ArgumentException("Given fill object is not of supported type.");
			}
		}

		protected void OnVisualChange()
		{
			// The cache is cleared before any handler runs, so handlers that call the Get methods
			// receive resources rebuilt from the current skin and settings.
			m_cache.Clear();
			for (int i=0; i < m_VisualChangeHandlers.Count; ++i)
			{
				WeakBoundSimpleDelegate current = (WeakBoundSimpleDelegate)m_VisualChangeHandlers[i];
				if (!current.IsAlive)
				{
					m_VisualChangeHandlers.RemoveAt(i--);
				}
				else
				{
					current.Invoke();
				}
			}
			// Finished handlers run only after every change handler has returned, so they see the
			// state all change handlers left behind.
			for (int i=0; i < m_VisualChangeFinishedHandlers.Count; ++i)
			{
				WeakBoundSimpleDelegate current = (WeakBoundSimpleDelegate)m_VisualChangeFinishedHandlers[i];
				if (!current.IsAlive)
				{
					m_VisualChangeFinishedHandlers.RemoveAt(i--);
				}
				else
				{
					current.Invoke();
				}
			}
		}

		public void InvokeVisualChange()
		{
			OnVisualChange();
		}

		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				// Assigning a font always raises a change, even when the same instance is set
				// again.
				m_Font = value;
				OnVisualChange();
			}
		}

		public Font ScreenTipFont
		{
			get
			{
				return m_ScreenTipFont;
			}
			set
			{
				m_ScreenTipFont = value;
				OnVisualChange();
			}
		}

		public int TransitionTime
		{
			get
			{
				return m_transitionTime;
			}
			set
			{
				// No change notification and no cache clear happen here, since cached resources do
				// not depend on this value.
				m_transitionTime = value;
			}
		}

		public double HueShift
		{
			get
			{
				return m_hueShift;
			}
			set
			{
				// Setting an equal value returns early, so nothing is cleared and no handlers run.
				if (m_hueShift == value)
				{
					return;
				}
				m_hueShift = value;
				OnVisualChange();
			}
		}

		public double Saturation
		{
			get
			{
				return m_saturation;
			}
			set
			{
				if (m_saturation == value)
				{
					return;
				}
				m_saturation = value;
				OnVisualChange();
			}
		}

		public Skin Skin
		{
			get
			{
				return m_skin;
			}
			set
			{
				// The casts to object force a reference comparison. A new Skin instance triggers a
				// change even if it holds the same data.
				if ((object)m_skin == (object)value)
				{
					return;
				}
				m_skin = value;
				OnVisualChange();
			}
		}

		public Color ForeColor
		{
			get
			{
				// The value goes through GetColor, so it is cached and already hue- and
				// saturation-adjusted.
				return GetColor(ColorTarget.ForeColor);
			}
		}

		public Color BorderColor
		{
			get
			{
				return GetColor(ColorTarget.FormFrame);
			}
		}
	}
}
