/*
 * Loads images by name from the assembly's embedded images resource set through one lazily created
 * shared instance, and caches each lookup in a Hashtable. GetImageByState turns a name pattern
 * into state-specific resource names and returns the first image found.
 */
using System;
using System.Collections;
using System.Resources;
using System.Reflection;
using System.Drawing;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// ImageStore is a convenience class for retrieving images from the
    /// internal resource cache file, images.resX.
    /// </summary>
    internal class ImageStore
    {
        private static ImageStore s_instance;
        private System.Resources.ResourceManager m_mgr;
        /// <summary>
        /// Lookups that find nothing are cached too, as null values, because ContainsKey is then
        /// true; a missing name is therefore not looked up again.
        /// </summary>
        private Hashtable m_imageCache;
        // --------------------------------------------------------------------
        private ImageStore()
        {
            m_imageCache = new Hashtable();
            m_mgr = new ResourceManager("ObriRex.EntrySet.Lists.images", 
                GetType().Assembly);
        }
        public Image GetImage(String name)
        {
            if (!m_imageCache.ContainsKey(name))
            {
                m_imageCache[name] = m_mgr.GetObject(name);
            }
            // A resource that exists but is not an Image makes this cast throw.
            return (Image)m_imageCache[name];
        }
        public Image GetImageByState(string source, ControlState cs)
        {
            // A pattern without a placeholder gets one appended, so name X becomes X{0}, and each
            // state string s is tried as X followed by s.
            if (source.IndexOf("{0}") == -1)
            {
                source += "{0}";
            }
            string[] m_Strings = CommonProcs.GetControlStateStrings(cs);
            Image m_Im;
            // Names are tried in the order GetControlStateStrings returns them. The first image
            // found wins, and null is returned when none exists.
            foreach (string cstate in m_Strings)
            {
                m_Im = GetImage(string.Format(source, cstate));
                if (m_Im != null)
                {
                    return m_Im;
                }
            }
            return null;
        }
        // --------------------------------------------------------------------
        public static ImageStore Instance
        {
            get
            {
                // The instance is created on first access and then reused.
                if (s_instance == null)
                {
                    s_instance = new ImageStore();
                }
                return s_instance;
            }
        }
    }

}
