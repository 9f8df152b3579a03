using System;
using System.Collections;
using System.Drawing;
using System.Resources;

namespace ObriRex.ActionSet.Common
{
    /// <summary>
    /// A class that manages image resources and images in the host application
    /// </summary>
    internal class ImageStore
    {
        #region Private members
        /// <summary>
        /// Created lazily on first access to Instance, and all callers share its caches.
        /// </summary>
        private static ImageStore s_instance;
        private ResourceManager m_mgr;
        private ResourceManager m_blackMgr;
        private ResourceManager m_clipArtMgr;
        private ResourceManager m_clipArtMgrSmall;
        private ResourceManager m_ribbonGalleryMgr;
        /// <summary>
        /// Keyed by resource name. GetImage, GetRibbonGalleryImage and GetClipArtImage
        /// all use this one table, so a name cached through one of them is
        /// returned as is by the others.
        /// </summary>
        private Hashtable m_imageCache;
        private Hashtable m_clipArtSmallCache;
        private Hashtable m_blackImageCache;
        #endregion

        private ImageStore()
        {
            m_imageCache = new Hashtable();
            m_clipArtSmallCache = new Hashtable();
            m_blackImageCache = new Hashtable();
            // Base names must match embedded resource names in this assembly. A wrong base name
            // fails at the first GetObject call, not here.
            m_mgr = new ResourceManager("ObriRex.ActionSet.images", GetType().Assembly);
            m_blackMgr = new ResourceManager("ObriRex.ActionSet.blackImages", GetType().Assembly);
            m_clipArtMgr = new ResourceManager("ObriRex.ActionSet.clipArt", GetType().Assembly);
            m_clipArtMgrSmall = new ResourceManager("ObriRex.ActionSet.clipArtSmall", GetType().Assembly);
            m_ribbonGalleryMgr = new ResourceManager("ObriRex.ActionSet.galleryPanels", GetType().Assembly);
        }

        /// <summary>
        /// Gets an image from imagestore
        /// </summary>
        /// <param name="name">image name</param>
        /// <returns></returns>
        public Image GetBlackImage(string name)
        {
            // A missing resource yields null, and null is cached too, so later calls with the same
            // name return null without another lookup.
            if (!m_blackImageCache.ContainsKey(name))
            {
                m_blackImageCache[name] = m_blackMgr.GetObject(name);
            }
            return (Image)m_blackImageCache[name];
        }

        /// <summary>
        /// Gets an image from imagestore
        /// </summary>
        /// <param name="name">image name</param>
        /// <returns></returns>
        public Image GetImage(string name)
        {
            // A "#B#" prefix routes to the black image set with the prefix stripped, e.g.
            // "#B#Close" reads "Close" from the black resources.
            if (name.Substring(0, 3).Equals("#B#"))
            {
                return GetBlackImage(name.Substring(3));
            }

            // A "#Blue2Gray#" prefix gives the named image turned gray, as the black skin asks.
            if (name.StartsWith("#Blue2Gray#"))
            {
                if (!m_imageCache.ContainsKey(name))
                    m_imageCache[name] = DrawUtils.BlueToGray(GetImage(name.Substring(11)));
                return (Image)m_imageCache[name];
            }

            if (!m_imageCache.ContainsKey(name))
            {
                m_imageCache[name] = m_mgr.GetObject(name);
            }
            return (Image)m_imageCache[name];
        }

        /// <summary>
        /// Gets an image from clip art store
        /// </summary>
        /// <param name="name">image name</param>
        /// <returns></returns>
        public Image GetRibbonGalleryImage(string name)
        {
            if (!m_imageCache.ContainsKey(name))
            {
                m_imageCache[name] = m_ribbonGalleryMgr.GetObject(name);
            }
            return (Image)m_imageCache[name];
        }

        /// <summary>
        /// Gets an image from clip art store
        /// </summary>
        /// <param name="name">image name</param>
        /// <returns></returns>
        public Image GetClipArtImage(string name)
        {
            if (!m_imageCache.ContainsKey(name))
            {
                m_imageCache[name] = m_clipArtMgr.GetObject(name);
            }
            return (Image)m_imageCache[name];
        }

        /// <summary>
        /// Gets an image from clip art store
        /// </summary>
        /// <param name="name">image name</param>
        /// <returns></returns>
        public Image GetClipArtImageSmall(string name)
        {
            if (!m_clipArtSmallCache.ContainsKey(name))
            {
                m_clipArtSmallCache[name] = m_clipArtMgrSmall.GetObject(name);
            }
            return (Image)m_clipArtSmallCache[name];
        }

        /// <summary>
        /// Gets an image for a given source, basing off of source name and control state
        /// </summary>
        /// <param name="source">Source string, if source does not contain {0}, ControlState name will be appended, otherwise it will be used as template</param>
        /// <param name="cs">Current control state</param>
        /// <returns></returns>
        public Image GetImageByState(string source, ControlState cs)
        {
            // Without a placeholder the state is appended, e.g. "Arrow" becomes "Arrow{0}" and
            // each state string is added to the end.
            if (source.IndexOf("{0}") == -1)
            {
                source += "{0}";
            }

            // States are tried in the returned order. The first name with an image wins, and null
            // means no state matched.
            string[] control_states = CommonProcs.GetControlStateStrings(cs);
            foreach (string control_state in control_states)
            {
                Image image = GetImage(string.Format(source, control_state));
                if (image != null)
                {
                    return image;
                }
            }
            return null;
        }

        /// <summary>
        /// Store singleton
        /// </summary>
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
