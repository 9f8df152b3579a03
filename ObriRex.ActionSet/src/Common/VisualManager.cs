using System;
using System.Drawing;
using ObriRex.ActionSet.RibbonUI.Elements;
using System.Collections;
using ObriRex.ActionSet.Events;

namespace ObriRex.ActionSet.Common
{
    ///<summary>
    ///<para>Helper class, providing routines for retrieving pictures from property storage and changing them according to current settings.</para>
    ///</summary>
    ///<remarks>
    ///<para>Class is built according to Singleton pattern. There is a static(in C# and VB) or a shared (in VB) property Instance, which always returns the same instance of the class.</para>
    ///<para>Instance property is of main use for applications which use ASNETRibbon, as it contains all most recent visual setting of the control.</para>
    ///</remarks>
    internal class VisualManager
    {
        #region Private memebers

        ///<summary>
        ///Static only class member which represents a singleton instance.
        ///</summary>
        static VisualManager s_instance = null;


        ///<summary>
        ///Stores set value of the property TransitionTime.
        ///</summary>
        int m_transitionTime;

        ///<summary>
        ///Stores set value of the property HueShiftInt.
        ///</summary>
        double m_hueShift;

        ///<summary>
        ///Stores set value of the property Saturation.
        ///</summary>
        double m_saturation;

        /// <summary>
        /// One table holds images, colors, frames and fills. Keys are boxed values of different
        /// enum types, and enum equality compares type as well as value, so targets from different
        /// enums never collide.
        /// </summary>
        Hashtable m_cache;
        /// <summary>
        /// Disabled values are built with zero hue and zero saturation, so they do not depend on
        /// HueShift or Saturation.
        /// </summary>
        Hashtable m_cacheDisabled;
        RibbonSkin m_skin;
        Font m_Font;
        Font m_ScreenTipFont;
        ArrayList m_VisualChangeHandlers;
        ArrayList m_VisualChangeFinishedHandlers;
        #endregion

        #region Construction, destruction, initialization

        ///<summary>
        /// Private constructor. Initializes the default visual settings.
        ///</summary>
        private VisualManager()
            : base()
        {
            m_cache = new Hashtable();
            m_cacheDisabled = new Hashtable();
            // Defaults are the blue skin, no hue shift and saturation 1.
            m_skin = new BlueRibbonSkin();
            m_hueShift = 0;
            m_saturation = 1;
            m_transitionTime = 200;

            // Fields are assigned directly so construction raises no visual-change notification.
            m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            m_ScreenTipFont = new Font(FontFamily.GenericSansSerif, 8.25f);

            m_VisualChangeHandlers = new ArrayList();
            m_VisualChangeFinishedHandlers = new ArrayList();
        }
        #endregion
        #region SKIN EMULATION MEMBERS
        #region Get visual element

        ///<summary>
        ///Returns the requested image, altered according to current setting set to the HueShift and Saturation properties.
        ///</summary>
        public Image GetImage(ImageTarget target)
        {
            if (m_cache.ContainsKey(target))
                return (Image)m_cache[target];

            // Built once per target and then shared by every caller until the next visual change.
            Image ret = Skin.GetImage(target);
            // The help button image is returned as the skin supplies it, without hue or saturation
            // changes.
            if (target != ImageTarget.HelpButton)
                ret = AlterImage(ret);
            m_cache[target] = ret;
            return ret;
        }

        ///<summary>
        ///Returns the requested disabled image.
        ///</summary>
        public Image GetImageDisabled(ImageTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return (Image)m_cacheDisabled[target];

            Image ret = Skin.GetImage(target);
            // Zero hue and zero saturation give the grayed form for disabled parts.
            ret = DrawUtils.AlterImage(ret, 0f, 0f);
            m_cacheDisabled[target] = ret;
            return ret;
        }

        ///<summary>
        ///Returns the requested color, altered according to current setting set to the HueShift and Saturation properties.
        ///</summary>
        public Color GetColor(ColorTarget target)
        {
            if (m_cache.ContainsKey(target))
                return (Color)m_cache[target];

            Color ret = Skin.GetColor(target);
            ret = AlterColor(ret);
            m_cache[target] = ret;
            return ret;
        }

        /// <summary>
        /// Uses the given hue and saturation, not the current settings, and bypasses the cache, so
        /// every call recomputes.
        /// </summary>
        public Color GetColor(ColorTarget target, double hue, double saturation)
        {
            Color ret = Skin.GetColor(target);
            ret = DrawUtils.AlterColor(ret, hue, saturation);
            return ret;
        }
        ///<summary>
        ///Returns the requested disabled color.
        ///</summary>
        public Color GetColorDisabled(ColorTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return (Color)m_cacheDisabled[target];

            Color ret = Skin.GetColor(target);
            ret = DrawUtils.AlterColor(ret, 0f, 0f);
            m_cacheDisabled[target] = ret;
            return ret;
        }

        ///<summary>
        ///Returns the required frame description, altered according to current setting set to the HueShift and Saturation properties.
        ///</summary>
        public Frame GetFrame(FrameTarget target)
        {
            if (m_cache.ContainsKey(target))
                return (Frame)m_cache[target];

            Frame ret = Skin.GetFrame(target);
            ret = AlterFrame(ret);
            m_cache[target] = ret;
            return ret;
        }

        ///<summary>
        ///Returns the required disbled frame description.
        ///</summary>
        public Frame GetFrameDisabled(FrameTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return (Frame)m_cacheDisabled[target];

            Frame ret = Skin.GetFrame(target);
            ret = DrawUtils.AlterFrame(ret, 0f, 0f);
            m_cacheDisabled[target] = ret;
            return ret;
        }

        /// <summary>
        /// Returns the required state-dependent fill description, altered according to current setting set to the HueShift and Saturation properties.
        /// </summary>
        public StateDependentFill GetStateDependentFill(StateDependentFillTarget target)
        {
            if (m_cache.ContainsKey(target))
                return (StateDependentFill)m_cache[target];

            StateDependentFill ret = Skin.GetStateDependentFill(target);
            ret = AlterStateDependentFill(ret);
            m_cache[target] = ret;
            return ret;
        }

        /// <summary>
        /// Returns the required disbled fill description.
        /// </summary>
        public StateDependentFill GetStateDependentFillDisabled(StateDependentFillTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return (StateDependentFill)m_cacheDisabled[target];

            StateDependentFill ret = Skin.GetStateDependentFill(target);
            ret = DrawUtils.AlterStateDependentFill(ret, 0f, 0f);
            m_cacheDisabled[target] = ret;
            return ret;
        }

        ///<summary>
        ///Returns the required fill description, altered according to current setting set to the HueShift and Saturation properties.
        ///</summary>
        public Object GetFill(FillTarget target)
        {
            if (m_cache.ContainsKey(target))
                return m_cache[target];

            Object ret = Skin.GetFill(target);
            ret = AlterObject(ret);
            m_cache[target] = ret;
            return ret;
        }


        /// <summary>
        /// Like the colour overload: explicit hue and saturation, nothing cached, recomputed on
        /// each call.
        /// </summary>
        public Object GetFill(FillTarget target, double hue, double saturation)
        {
            Object ret = Skin.GetFill(target);
            ret = DrawUtils.AlterObject(ret, hue, saturation);
            return ret;
        }

        ///<summary>
        ///Returns the required disbled fill description.
        ///</summary>
        public Object GetFillDisabled(FillTarget target)
        {
            if (m_cacheDisabled.ContainsKey(target))
                return m_cacheDisabled[target];

            Object ret = Skin.GetFill(target);
            ret = DrawUtils.AlterObject(ret, 0, 0);
            m_cacheDisabled[target] = ret;
            return ret;
        }
        #endregion
        #endregion

        #region Visual Change notification
        public void RegisterVisualChangeHandler(SimpleDelegate d)
        {
            // Held through a weak wrapper so registering does not keep the handler's owner alive.
            // Dead entries are dropped by the unregister methods and during notification.
            m_VisualChangeHandlers.Add(new WeakBoundSimpleDelegate(d));
        }
        public void UnregisterVisualChangeHandler(SimpleDelegate d)
        {
            try
            {
                // Removes every entry equal to d, including duplicates, and prunes dead entries on
                // the way. The i-- after RemoveAt keeps the shifted next entry from being skipped.
                for (int i = 0; i < m_VisualChangeHandlers.Count; i++)
                {
                    WeakBoundSimpleDelegate wbd = (WeakBoundSimpleDelegate)m_VisualChangeHandlers[i];
                    if ((!wbd.IsAlive) || wbd.EqualsToDelegate(d))
                    {
                        m_VisualChangeHandlers.RemoveAt(i);
                        i--;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // collection changed
                // just return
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
                // Same pruning and matching as the change-handler list.
                for (int i = 0; i < m_VisualChangeFinishedHandlers.Count; i++)
                {
                    WeakBoundSimpleDelegate wbd = (WeakBoundSimpleDelegate)m_VisualChangeFinishedHandlers[i];
                    if ((!wbd.IsAlive) || wbd.EqualsToDelegate(d))
                    {
                        m_VisualChangeFinishedHandlers.RemoveAt(i);
                        i--;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // collection changed
                // just return
            }
        }

        internal Color AlterColor(Color c)
        {
            return DrawUtils.AlterColor(c, HueShift, Saturation);
        }

        internal Image AlterImage(Image img)
        {
            return DrawUtils.AlterImage(img, HueShift, Saturation);
        }

        internal BrushDescriptor AlterBrush(BrushDescriptor bd)
        {
            return DrawUtils.AlterBrush(bd, HueShift, Saturation);
        }
        internal Frame AlterFrame(Frame frm)
        {
            return DrawUtils.AlterFrame(frm, HueShift, Saturation);
        }

        internal StateDependentFill AlterStateDependentFill(StateDependentFill f)
        {
            return DrawUtils.AlterStateDependentFill(f, HueShift, Saturation);
        }

        internal Object AlterObject(Object ao)
        {
            return DrawUtils.AlterObject(ao, HueShift, Saturation);
        }


        public void OnVisualChange()
        {
            //clear image loading cache
            m_cache.Clear();
            m_cacheDisabled.Clear();

            // Count is read on every pass, so handlers added during notification are also called.
            // The i-- after RemoveAt keeps the next entry from being skipped.
            for (int i = 0; i < m_VisualChangeHandlers.Count; i++)
            {
                WeakBoundSimpleDelegate wbd = (WeakBoundSimpleDelegate)m_VisualChangeHandlers[i];
                if (!wbd.IsAlive)
                {
                    m_VisualChangeHandlers.RemoveAt(i);
                    i--;
                }
                else
                {
                    wbd.Invoke();
                }
            }

            // Finished handlers run only after every change handler has been called.
            for (int i = 0; i < m_VisualChangeFinishedHandlers.Count; i++)
            {
                WeakBoundSimpleDelegate wbd = (WeakBoundSimpleDelegate)m_VisualChangeFinishedHandlers[i];
                if (!wbd.IsAlive)
                {
                    m_VisualChangeFinishedHandlers.RemoveAt(i);
                    i--;
                }
                else
                {
                    wbd.Invoke();
                }
            }
        }

        /// <summary>
        /// A 40 delay allows at most 1000 / 40 = 25 frames per second.
        /// </summary>
        internal int MinAnimationFrameDelay
        {
            get
            {
                return 40;
            }
        }
        #endregion


        #region Public statics

        ///<summary>
        ///Reference to the instance class.
        ///</summary>
        ///<remarks>
        ///<para>There can be just one instance of a class which is set in the Singleton pattern.</para>
        ///<para>It is just one instance of the VisualManager class.</para>
        ///</remarks>
        public static VisualManager Instance
        {
            get
            {
                // Created on first access; every later call returns the same instance.
                if (s_instance == null)
                    s_instance = new VisualManager();
                return s_instance;
            }
        }
        #endregion

        ///<summary>
        /// Font of the ribbon namespace parts, used by applications when they need something coherent. Must be set by Application
        ///</summary>
        ///<remarks>
        /// Setting this property updates ribbon appearance
        ///</remarks>
        public Font Font
        {
            get
            {
                return m_Font;
            }
            set
            {
                // No equality check here: assigning even the same font clears the cache and
                // notifies every handler.
                m_Font = value;
                OnVisualChange();
            }
        }

        ///<summary>
        /// Font of the ribbon namespace screen tips, used by applications when they need something coherent. Must be set by Application
        ///</summary>
        ///<remarks>
        /// Setting this property updates ribbon appearance
        ///</remarks>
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

        ///<summary>
        ///Value of the transition time for animated visual effects
        ///</summary>
        public int TransitionTime
        {
            get
            {
                return m_transitionTime;
            }
            set
            {
                // Only stored: no cache clearing and no notification.
                m_transitionTime = value;
            }
        }

        ///<summary>
        ///Represents hue shift setting. Returns value in the form of integers ranged from -100 to 100. 
        ///</summary>
        ///<remarks>
        ///If such hueShift is set : hueShift = hueShiftInt/100. 
        ///<para>All images and color or color schemes are altered by that setting. </para>
        ///<para>
        ///Using this property facilitates the visualisation of the ribbon controls in design mode,
        ///but this property is not intended for use in the application.
        ///</para>
        ///</remarks>
        public int HueShiftInt
        {
            get
            {
                // Truncates toward zero: a shift of 0.257 reads as 25 and -0.257 as -25, so
                // fractions finer than 0.01 are lost.
                return (int)(m_hueShift * 100);
            }
            set
            {
                // The check uses the truncated value, so setting 25 while the shift is 0.257 keeps
                // 0.257 and fires no notification.
                if ((int)(m_hueShift * 100) == value)
                    return;
                // The 100d divisor forces floating division; integer division would turn 25 into 0
                // instead of 0.25.
                m_hueShift = value / 100d;
                OnVisualChange();
            }
        }

        ///<summary>
        ///Represents hue shift setting.
        ///</summary>
        ///<remarks>
        ///All images and color or color scheme are altered by that setting. 
        ///<para>
        ///Using this property facilitates the visualisation of the ribbon controls in design mode, 
        ///but this property is not intended for use in the application.</para>
        ///</remarks>
        public double HueShift
        {
            get
            {
                return m_hueShift;
            }
            set
            {
                // Exact comparison; assigning the current value skips cache clearing and
                // notifications.
                if (m_hueShift == value)
                    return;
                m_hueShift = value;
                OnVisualChange();
            }
        }

        ///<summary>
        /// Determines saturation of all images and colors.
        ///</summary>
        public double Saturation
        {
            get
            {
                return m_saturation;
            }
            set
            {
                if (m_saturation == value)
                    return;
                m_saturation = value;
                OnVisualChange();
            }
        }

        ///<summary>
        ///Gets or sets a skin which is applied to ribbon controls.
        ///</summary>
        public RibbonSkin Skin
        {
            get
            {
                return m_skin;
            }
            set
            {
                // Reference comparison, so a different skin instance always triggers a change even
                // if its content is the same.
                if ((object)m_skin == (object)value)
                    return;
                m_skin = value;
                OnVisualChange();
            }
        }

        /// <summary>
        /// These properties go through the tinted cache, so they follow HueShift and Saturation.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return GetColor(ColorTarget.ForeColor);
            }
        }

        public Color ControlForeColor
        {
            get
            {
                return GetColor(ColorTarget.ControlForeColor);
            }
        }

        public Color UsualBackgroundColor
        {
            get
            {
                return GetColor(ColorTarget.UsualBackground);
            }
        }

        public Color BorderColor
        {
            get
            {
                // The border color is the skin's form-frame color.
                return GetColor(ColorTarget.FormFrame);
            }
        }
    }
}
