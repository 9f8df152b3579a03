using System;
using System.Collections;
using System.Drawing;
using System.Resources;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
    /// <summary>
    /// Images of the skin (scroll bar, navigator and month selector parts), read by name from the
    /// assembly's image resources and cached.
    /// </summary>
    internal class ImageStore
    {
        #region Private members
        private static ImageStore s_instance;
        private ResourceManager m_mgr;
        private Hashtable m_imageCache;
        #endregion

        private ImageStore()
        {
            m_imageCache = new Hashtable();
            // The base name must match the embedded resource name in this assembly. A wrong base
            // name fails at the first GetObject call, not here.
            m_mgr = new ResourceManager("ObriRex.ScheduleSet.images", GetType().Assembly);
        }

        public Image GetImage(string name)
        {
            // A missing resource yields null, and null is cached too, so later calls with the same
            // name return null without another lookup.
            if (!m_imageCache.ContainsKey(name))
            {
                m_imageCache[name] = m_mgr.GetObject(name);
            }
            return (Image)m_imageCache[name];
        }

        public static ImageStore Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new ImageStore();
                }
                return s_instance;
            }
        }
    }
}
