/*
 * Supplies skin colours, images, frames and fills after recolouring them by a global hue shift and
 * saturation factor, and caches each result. Each Get method takes the raw resource from the
 * current skin, passes it through the Alter methods, and stores it by its target in one of two
 * tables: the normal one, or the disabled one, filled using hue 0 and saturation 0, which turns
 * everything grey. Overloads that take an explicit hue and saturation skip the caches. Changing
 * the skin, hue, saturation or a font clears both tables and raises VisualChange and then
 * VisualChangeFinished.
 */
using System;
using System.Collections;
using System.Drawing;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    internal class VisualManager
    {
        private static VisualManager s_instance;
        private int m_transitionTime;
        private double m_hueShift;
        private double m_saturation;
        /// <summary>
        /// Holds entries of every kind, keyed by boxed target enums. Values of different enum types
        /// are distinct keys even when they share a number, since boxed enums compare their types
        /// too.
        /// </summary>
        private Hashtable m_cache;
        /// <summary>
        /// Same layout, but the values were recoloured with hue 0 and saturation 0.
        /// </summary>
        private Hashtable m_cacheDisabled;
        private RibbonSkin m_skin;
        private Font m_Font;
        private Font m_ScreenTipFont;

        /// <summary>
        /// Created on first access; every caller shares the one instance and its caches.
        /// </summary>
        public static VisualManager Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = new VisualManager();
                return s_instance;
            }
        }

        public Font Font
        {
            get { return m_Font; }
            set
            {
                // Unlike HueShift, this always clears the caches and notifies subscribers, even
                // when the same font is assigned again.
                m_Font = value;
                OnVisualChange();
            }
        }

        public Font ScreenTipFont
        {
            get { return m_ScreenTipFont; }
            set
            {
                m_ScreenTipFont = value;
                OnVisualChange();
            }
        }

        /// <summary>
        /// time in milliseconds for certain transition periods (like gradual change of a button when hovering over it)
        /// </summary>
        public int TransitionTime
        {
            get { return m_transitionTime; }
            // Setting this neither clears the caches nor raises VisualChange.
            set { m_transitionTime = value; }
        }

        /// <summary>
        /// color hue change
        /// </summary>
        public double HueShift
        {
            get { return m_hueShift; }
            set
            {
                // An equal value returns early, so the caches survive and no change is announced.
                if (m_hueShift == value)
                    return;
                m_hueShift = value;
                OnVisualChange();
            }
        }

        /// <summary>
        /// color saturation change
        /// </summary>
        public double Saturation
        {
            get { return m_saturation; }
            set
            {
                if (m_saturation == value)
                    return;
                m_saturation = value;
                OnVisualChange();
            }
        }

        /// <summary>
        /// skin (source of colors, images and brushes)
        /// </summary>
        public RibbonSkin Skin
        {
            get { return m_skin; }
            set
            {
                if (m_skin == value)
                    return;
                m_skin = value;
                OnVisualChange();
            }
        }

        #region Convenience accessors for common characteristics

        /// <summary>
        /// default color used for foreground elements like text
        /// </summary>
        public Color ForeColor
        {
            // Each of these goes through GetColor, so the values are recoloured and cached.
            get
            {
                return GetColor(ColorTarget.ForeColor);
            }
        }

        /// <summary>
        /// default color used for control parts other than text (e.g. borders)
        /// </summary>
        public Color ControlForeColor
        {
            get
            {
                return GetColor(ColorTarget.ControlForeColor);
            }
        }

        /// <summary>
        /// color of a form frame *as shown on screen*
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return GetColor(ColorTarget.FormFrame);
            }
        }

        #endregion

        /// <summary>
        /// Defaults are the blue ribbon skin, no hue shift, a saturation factor of 1 and 200 ms
        /// transitions.
        /// </summary>
        private VisualManager()
        {
            m_cache = new Hashtable();
            m_cacheDisabled = new Hashtable();
            m_skin = new BlueRibbonSkin();
            m_hueShift = 0;
            m_saturation = 1;
            m_transitionTime = 200;
			m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
			m_ScreenTipFont = new Font(FontFamily.GenericSansSerif, 8.25f);
        }

        /// <summary>
        /// On each OnVisualChange, every VisualChange handler runs first and then every
        /// VisualChangeFinished handler, all on the calling thread.
        /// </summary>
        public event SimpleDelegate VisualChange;
        public event SimpleDelegate VisualChangeFinished;

        /// <summary>
        /// The register methods only wrap += and -= on the events; removing a delegate that was
        /// never added has no effect.
        /// </summary>
        public void RegisterVisualChangeHandler(SimpleDelegate d)
        {
            VisualChange += d;
        }

        public void UnregisterVisualChangeHandler(SimpleDelegate d)
        {
            VisualChange -= d;
        }

        public void RegisterVisualChangeFinishedHandler(SimpleDelegate d)
        {
            VisualChangeFinished += d;
        }

        public void UnregisterVisualChangeFinishedHandler(SimpleDelegate d)
        {
            VisualChangeFinished -= d;
        }

        #region Public accessors

        public Image GetImage(ImageTarget target)
        {
            // Cached images are shared: every caller gets the same Bitmap instance until the next
            // visual change clears the table.
            if (m_cache.ContainsKey(target))
                return (Image)m_cache[target];
            Image img = Skin.GetImage(target);
            // The help button image keeps its skin colours in the normal state; its disabled form
            // is still greyed.
            if (target != ImageTarget.HelpButton)
                img = AlterImage(img);
            m_cache[target] = img;
            return img;
        }

        public Image GetImageDisabled(ImageTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return (Image)m_cacheDisabled[target];
            Image img = Skin.GetImage(target);
            // Hue 0 and saturation 0 turn every pixel grey at its own lightness, and alpha is
            // kept.
            img = AlterImage(img, 0, 0);
            m_cacheDisabled[target] = img;
            return img;
        }

        /// <summary>
        /// Repeated calls for a target return the cached colour, so a change inside the skin is not
        /// seen until OnVisualChange clears the table.
        /// </summary>
        public Color GetColor(ColorTarget target)
        {
            if (m_cache.ContainsKey(target))
                return (Color)m_cache[target];
            Color res = Skin.GetColor(target);
            res = AlterColor(res);
            m_cache[target] = res;
            return res;
        }

        /// <summary>
        /// Computed on every call and never cached, since the result depends on the arguments.
        /// </summary>
        public Color GetColor(ColorTarget target,double hue,double saturation)
        {
            Color col = Skin.GetColor(target);
            col = AlterColor (col, hue, saturation);
            return col;
        }

        public Color GetColorDisabled(ColorTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return (Color)m_cacheDisabled[target];
            Color col = Skin.GetColor(target);
            col = AlterColor(col, 0, 0);
            m_cacheDisabled[target] = col;
            return col;
        }

        public Frame GetFrame(FrameTarget target)
        {
            if (m_cache.ContainsKey(target))
                return (Frame)m_cache[target];
            Frame frm = Skin.GetFrame(target);
            // The cached frame may be the very object the skin supplied, since AlterFrame changes
            // image frames in place.
            frm = AlterFrame(frm);
            m_cache[target] = frm;
            return frm;
        }

        public Frame GetFrameDisabled(FrameTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return (Frame)m_cacheDisabled[target];
            Frame frm = Skin.GetFrame(target);
            frm = AlterFrame(frm, 0, 0);
            m_cacheDisabled[target] = frm;
            return frm;
        }

		public StateDependentFill GetStateDependentFill (StateDependentFillTarget target)
		{
			if (m_cache.ContainsKey (target))
				return (StateDependentFill)m_cache[target];
			StateDependentFill f = Skin.GetStateDependentFill (target);
			// Each state's fill is recoloured into a new StateDependentFill, and that copy is what
			// gets cached.
			f = AlterStateDependentFill (f);
			m_cache[target] = f;
			return f;
		}

		public StateDependentFill GetStateDependentFillDisabled (StateDependentFillTarget target)
		{
			if (m_cacheDisabled.ContainsKey (target))
				return (StateDependentFill)m_cacheDisabled[target];
			StateDependentFill f = Skin.GetStateDependentFill (target);
			f = AlterStateDependentFill (f, 0, 0);
			m_cacheDisabled[target] = f;
			return f;
		}

		/// <summary>
		/// The result can be any kind AlterObject accepts: image, brush descriptor, colour, frame,
		/// tiled image, fill modifier, or an array of these.
		/// </summary>
		public object GetFill (FillTarget target)
		{
			if (m_cache.ContainsKey (target))
				return m_cache[target];
			object bd = Skin.GetFill (target);
			bd = AlterObject (bd);
			// A null fill from the skin is stored as a null value; ContainsKey still finds it, so
			// the skin is not asked again.
			m_cache[target] = bd;
			return bd;
		}

		public object GetFill (FillTarget target,double hue,double saturation)
		{
			object bd = Skin.GetFill (target);
			bd = AlterObject (bd,hue,saturation);
			return bd;
		}

		/// <summary>
		/// the fill of a target as the given panel skin supplies it, recoloured with the hue shift
		/// and saturation given; not cached, since the skin is the caller's
		/// </summary>
		public object GetFill (FillTarget target, NicePanelSkin skin, double hue, double saturation)
		{
			return AlterObject (skin.GetFill (target), hue, saturation);
		}

		public object GetFillDisabled (FillTarget target)
		{
			if (m_cacheDisabled.ContainsKey (target))
				return m_cacheDisabled[target];
			object bd = Skin.GetFill (target);
			bd = AlterObject (bd, 0, 0);
			m_cacheDisabled[target] = bd;
			return bd;
		}

		#endregion

        #region Private methods

        /// <summary>
        /// Recolours one pixel. It converts to HSL with components scaled to 0..1, rotates the hue
        /// by the shift, multiplies the saturation by the factor, keeps the lightness and converts
        /// back.
        /// </summary>
        internal void AlterColor(byte ir, byte ig, byte ib, out byte or, out byte og, out byte ob)
        {
            double hue, sat, lum;
            DrawUtils.RGB2HSL(ir / 255.0, ig / 255.0, ib / 255.0, out hue, out sat, out lum);
			// Only hues above 0.2 and below 1 are rotated. With a shift of 0.1, hue 0.5 becomes
			// 0.6, and 0.95 becomes 1.05 and wraps to 0.05, while 0.15 is left as it is. A single
			// subtraction wraps only sums below 2.
			if (hue > 0.2 && hue < 1)
			{
				hue += m_hueShift;
				if (hue > 1)
					hue--;
			}
            sat *= m_saturation;
            double fr, fg, fb;
            DrawUtils.HSL2RGB(hue, sat, lum, out fr, out fg, out fb);
            // The cast truncates, so 0.999 becomes 254, not 255.
            or = (byte)(fr * 255);
            og = (byte)(fg * 255);
            ob = (byte)(fb * 255);
        }

        /// <summary>
        /// Same as above, but the shift and factor are passed in instead of read from the fields.
        /// </summary>
        internal void AlterColor(byte ir, byte ig, byte ib, double hue, double sat, out byte or, out byte og, out byte ob)
        {
            double h, s, l;
            DrawUtils.RGB2HSL(ir / 255.0, ig / 255.0, ib / 255.0, out h, out s, out l);
            if (h > 0.2 && h < 1)
            {
                h += hue;
                if (h > 1)
                    h--;
            }
            s *= sat;
            double fr, fg, fb;
            DrawUtils.HSL2RGB(h, s, l, out fr, out fg, out fb);
            or = (byte)(fr * 255);
            og = (byte)(fg * 255);
            ob = (byte)(fb * 255);
        }

        internal Color AlterColor(Color c)
        {
            byte r, g, b;
            AlterColor(c.R, c.G, c.B, out r, out g, out b);
            // Alpha is carried over unchanged.
            return Color.FromArgb(c.A, r, g, b);
        }

        internal Color AlterColor(Color c,double hue,double sat)
        {
            byte r, g, b;
            AlterColor(c.R, c.G, c.B, hue, sat, out r, out g, out b);
            return Color.FromArgb(c.A, r, g, b);
        }

        /// <summary>
        /// Builds a new bitmap with each pixel recoloured by the field settings; the source is only
        /// read and keeps its pixels.
        /// </summary>
        internal unsafe Bitmap AlterBitmapPixels(Bitmap src)
        {
            // A new bitmap of the same size; its pixel format is 32-bit ARGB by default.
            Bitmap res = new Bitmap(src.Width, src.Height);

            // Both bitmaps are locked as 32-bit ARGB, so each pixel takes 4 bytes, stored in
            // memory as blue, green, red, alpha.
            System.Drawing.Imaging.BitmapData srcData = src.LockBits(new Rectangle(new Point(0, 0), src.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData resData = res.LockBits(new Rectangle(new Point(0, 0), res.Size), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            try
            {
                int pixelSize = 4;
                int srcWidth = srcData.Width;
                int srcHeight = srcData.Height;

                byte* srcP = (byte*)srcData.Scan0;
                // Padding bytes at the end of each row, skipped after the inner loop.
                int srcOffset = srcData.Stride - srcData.Width * pixelSize;
                byte* resP = (byte*)resData.Scan0;
                int resOffset = srcData.Stride - srcData.Width * pixelSize;

                byte* srcLine = srcP;
                byte* resLine = resP;

                // The last source pixel and its recoloured value, as whole ints, so runs of
                // identical pixels reuse one conversion instead of calling AlterColor for each.
                int lsr = -1;
                int lresp = -1;

                for (int y = 0; y < srcHeight; ++y)
                {
                    for (int x = 0; x < srcWidth; ++x)
                    {
                        // Compares all four bytes at once, alpha included, so a pixel that differs
                        // only in alpha is converted afresh.
                        if (*((int*)srcLine) == lsr)
                        {
                            *((int*)resLine) = lresp;
                        }
                        else
                        {
                            byte a = *(srcLine + 3);
                            byte r = *(srcLine + 2);
                            byte g = *(srcLine + 1);
                            byte b = *(srcLine + 0);
                            byte alteredR, alteredG, alteredB;
                            AlterColor(r, g, b, out alteredR, out alteredG, out alteredB);
                            *(resLine + 3) = a;
                            *(resLine + 2) = alteredR;
                            *(resLine + 1) = alteredG;
                            *(resLine + 0) = alteredB;
                            lsr = *((int*)srcLine);
                            lresp = *((int*)resLine);
                        }
                        srcLine += pixelSize;
                        resLine += pixelSize;
                    }
                    srcLine += srcOffset;
                    resLine += resOffset;
                }
            }
            finally
            {
                // Unlocked in finally, so both bitmaps are released even if a conversion throws.
                src.UnlockBits(srcData);
                res.UnlockBits(resData);
            }
            return res;
        }

        /// <summary>
        /// Same walk as the overload above, with the explicit hue and saturation used for each
        /// converted pixel.
        /// </summary>
        internal unsafe Bitmap AlterBitmapPixels(Bitmap src, double hue, double sat)
        {
            Bitmap res = new Bitmap(src.Width, src.Height);

            System.Drawing.Imaging.BitmapData srcData = src.LockBits(new Rectangle(new Point(0, 0), src.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData resData = res.LockBits(new Rectangle(new Point(0, 0), res.Size), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            try
            {
                int pixelSize = 4;
                int srcWidth = srcData.Width;
                int srcHeight = srcData.Height;

                byte* srcP = (byte*)srcData.Scan0;
                int srcOffset = srcData.Stride - srcData.Width * pixelSize;
                byte* resP = (byte*)resData.Scan0;
                int resOffset = srcData.Stride - srcData.Width * pixelSize;

                byte* srcLine = srcP;
                byte* resLine = resP;

                int lsr = -1;
                int lresp = -1;

                for (int y = 0; y < srcHeight; ++y)
                {
                    for (int x = 0; x < srcWidth; ++x)
                    {
                        if (*((int*)srcLine) == lsr)
                        {
                            *((int*)resLine) = lresp;
                        }
                        else
                        {
                            byte a = *(srcLine + 3);
                            byte r = *(srcLine + 2);
                            byte g = *(srcLine + 1);
                            byte b = *(srcLine + 0);
                            byte alteredR, alteredG, alteredB;
                            AlterColor(r, g, b, hue, sat, out alteredR, out alteredG, out alteredB);
                            *(resLine + 3) = a;
                            *(resLine + 2) = alteredR;
                            *(resLine + 1) = alteredG;
                            *(resLine + 0) = alteredB;
                            lsr = *((int*)srcLine);
                            lresp = *((int*)resLine);
                        }
                        srcLine += pixelSize;
                        resLine += pixelSize;
                    }
                    srcLine += srcOffset;
                    resLine += resOffset;
                }
            }
            finally
            {
                src.UnlockBits(srcData);
                res.UnlockBits(resData);
            }
            return res;
        }

        internal Image AlterImage(Image img)
        {
            // Null passes through unchanged. Only Bitmap is supported; other Image kinds, such as
            // metafiles, throw ArgumentException.
            if (img == null)
                return null;
            if (img is Bitmap)
                return AlterBitmapPixels((Bitmap)img);
            throw new ArgumentException("Unsupported Image type.");
        }

        internal Image AlterImage(Image img, double hue, double sat)
        {
            if (img == null)
                return null;
            if (img is Bitmap)
                return AlterBitmapPixels((Bitmap)img, hue, sat);
            throw new ArgumentException("Unsupported Image type.");
        }

        /// <summary>
        /// Returns a new descriptor with recoloured colours and the same gradient mode; any other
        /// descriptor type throws.
        /// </summary>
        internal BrushDescriptor AlterBrush(BrushDescriptor bd)
        {
            if (bd is SolidBrushDescriptor)
                return new SolidBrushDescriptor(AlterColor(((SolidBrushDescriptor)bd).Color));
            if (bd is GradientBrushDescriptor)
            {
                GradientBrushDescriptor gbd = (GradientBrushDescriptor)bd;
                return new GradientBrushDescriptor(AlterColor(gbd.First), AlterColor(gbd.Second), gbd.Mode);
            }
            throw new ArgumentException("Unsupported BrushDescriptor type.");
        }

        /// <summary>
        /// Same as above, with an explicit hue and saturation.
        /// </summary>
        internal BrushDescriptor AlterBrush(BrushDescriptor bd, double hue, double sat)
        {
            if (bd is SolidBrushDescriptor)
                return new SolidBrushDescriptor(AlterColor(((SolidBrushDescriptor)bd).Color,hue,sat));
            if (bd is GradientBrushDescriptor)
            {
                GradientBrushDescriptor gbd = (GradientBrushDescriptor)bd;
                return new GradientBrushDescriptor(AlterColor(gbd.First, hue, sat), AlterColor(gbd.Second, hue, sat), gbd.Mode);
            }
            throw new ArgumentException("Unsupported BrushDescriptor type.");
        }

        internal Frame AlterFrame(Frame frm)
        {
            // An ImageFrame is changed in place: its 3x3 grid of images is replaced inside the
            // object the skin returned, and that same object is returned. The other frame kinds
            // are rebuilt as new objects.
            if (frm is ImageFrame)
            {
                ImageFrame f = (ImageFrame)frm;
                for (int y = 0; y < 3; ++y)
                    for (int x = 0; x < 3; ++x)
                        f.m_images[y, x] = AlterImage(f.m_images[y, x]);
                return f;
            }
            if (frm is TabButtonHighlightFrame)
                return new TabButtonHighlightFrame(AlterBrush(((TabButtonHighlightFrame)frm).Brush));
            if (frm is LineFrame)
                return new LineFrame(AlterColor(((LineFrame)frm).Color));
            throw new ArgumentException("Unsupported Frame type.");
        }

        /// <summary>
        /// The same in-place rule for ImageFrame applies as in the overload above.
        /// </summary>
        internal Frame AlterFrame(Frame frm, double hue, double sat)
        {
            if (frm is ImageFrame)
            {
                ImageFrame f = (ImageFrame)frm;
                for (int y = 0; y < 3; ++y)
                    for (int x = 0; x < 3; ++x)
                        f.m_images[y, x] = AlterImage(f.m_images[y, x], hue, sat);
                return f;
            }
            if (frm is TabButtonHighlightFrame)
                return new TabButtonHighlightFrame(AlterBrush(((TabButtonHighlightFrame)frm).Brush, hue, sat));
            if (frm is LineFrame)
                return new LineFrame(AlterColor(((LineFrame)frm).Color, hue, sat));
            throw new ArgumentException("Unsupported Frame type.");
        }

		/// <summary>
		/// Copies every state of f into a new fill, recolouring each state's value through
		/// AlterObject.
		/// </summary>
		internal StateDependentFill AlterStateDependentFill (StateDependentFill f)
		{
			StateDependentFill res = new StateDependentFill ();
			foreach (ControlState s in f.States)
				res.AddState (s, AlterObject (f[s]));
			return res;
		}

		internal StateDependentFill AlterStateDependentFill (StateDependentFill f, double hue, double sat)
		{
			StateDependentFill res = new StateDependentFill ();
			foreach (ControlState s in f.States)
				res.AddState (s, AlterObject (f[s], hue, sat));
			return res;
		}

		/// <summary>
		/// Recolours a fill value according to its runtime type. It returns a new value, except for
		/// an ImageFrame as described at AlterFrame; null gives null and unknown types throw
		/// ArgumentException.
		/// </summary>
		internal object AlterObject (object ao)
		{
			if (ao == null)
				return null;
			if (ao is Image)
				return AlterImage ((Image)ao);
			if (ao is BrushDescriptor)
				return AlterBrush ((BrushDescriptor)ao);
			// The Color arrives boxed, and the recoloured struct is boxed again on return.
			if (ao is Color)
				return AlterColor ((Color)ao);
			if (ao is Frame)
				return AlterFrame ((Frame)ao);
			// Only the image is recoloured; the tiling style is copied.
			if (ao is TiledImage)
				return new TiledImage(AlterImage(((TiledImage)ao).Image),((TiledImage)ao).TilingStyle);
			if (ao is FillModifier)
			{
				FillModifier fm = (FillModifier)ao;
				// Recurses into the wrapped fill and wraps the result through
				// CloneWithAnotherFill.
				return fm.CloneWithAnotherFill (AlterObject (fm.Fill));
			}
			if (ao is Array)
			{
				// The array is cloned first, so the skin's array keeps its elements. Each element
				// is recoloured recursively, so arrays may be nested or mix supported kinds.
				Array res = (Array)((Array)ao).Clone ();
				for (int i = 0; i < res.Length; ++i)
					res.SetValue (AlterObject (res.GetValue (i)), i);
				return res;
			}
			throw new ArgumentException ("Given fill object is not of supported type.");
		}

		/// <summary>
		/// Same dispatch, with the explicit hue and saturation passed down to every nested call.
		/// </summary>
		internal object AlterObject (object ao,double hue,double sat)
		{
			if (ao == null)
				return null;
			if (ao is Image)
				return AlterImage ((Image)ao,hue,sat);
			if (ao is BrushDescriptor)
				return AlterBrush ((BrushDescriptor)ao,hue,sat);
			if (ao is Color)
				return AlterColor ((Color)ao,hue,sat);
			if (ao is Frame)
				return AlterFrame ((Frame)ao,hue,sat);
			if (ao is TiledImage)
				return new TiledImage (AlterImage (((TiledImage)ao).Image,hue,sat), ((TiledImage)ao).TilingStyle);
			if (ao is FillModifier)
			{
				FillModifier fm = (FillModifier)ao;
				return fm.CloneWithAnotherFill (AlterObject (fm.Fill,hue,sat));
			}
			if (ao is Array)
			{
				Array res = (Array)((Array)ao).Clone ();
				for (int i = 0; i < res.Length; ++i)
					res.SetValue (AlterObject (res.GetValue (i), hue, sat), i);
				return res;
			}
			throw new ArgumentException ("Given fill object is not of supported type.");
		}

		#endregion

		/// <summary>
		/// The caches are cleared before anyone is notified, so handlers that read colours or
		/// images during VisualChange get values built from the new settings. VisualChangeFinished
		/// is raised only after every VisualChange handler has returned.
		/// </summary>
		public void OnVisualChange ()
		{
			m_cache.Clear ();
			m_cacheDisabled.Clear ();
			if (VisualChange != null)
				VisualChange ();
            if (VisualChangeFinished != null)
                VisualChangeFinished();
		}
	}
}
