/*
 * Maps VisitorCacheEntry keys to rendered images so DrawingVisitor can reuse bitmaps of
 * characters, words and lines; hits depend on VisitorCacheEntry's equality and hashing, and
 * nothing here removes an entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper 
{
	// This will be for internal use of DrawingVisitor class.
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class DrawingCache 
	{
		CharacterFormat m_initialFormat; // must not be changed;
		Hashtable m_imageCache;

		public DrawingCache(CharacterFormat initialCharacterFormat)
		{
			m_initialFormat = initialCharacterFormat;
			m_imageCache = new Hashtable();
		}

		public bool IsStored(VisitorCacheEntry ce) {
			return m_imageCache.Contains(ce);
		}

		public void Store(VisitorCacheEntry ce, Image img) {
			m_imageCache[ce] = img;
		}

		public Image Get(VisitorCacheEntry ce) {
			return (Image) m_imageCache[ce];
		}

		public CharacterFormat InitialFormat {
			get {				
				return m_initialFormat;
			}
		}
	}
}
