using System;
using System.Collections.Generic;

namespace ObriRex.ActionSet.Common
{
    /// <summary>
    /// A dictionary like object with LRU replacement scheme for effective
    /// indexing of most recently used keys while easily removing least recently
    /// used keys within a fixed specified capacity limit.
    /// </summary>
    /// <typeparam name="TKey">Key type.</typeparam>
    /// <typeparam name="TValue">Value type.</typeparam>
    internal class MRUCache<TKey, TValue>: IDisposable
    {
        #region Inner Types

        /// <summary>
        /// Represents a delegate for when a key-value pair is out swapped out from cache.
        /// </summary>
        /// <param name="key">Key of item being swapped out.</param>
        /// <param name="value">Value of item being swapped out.</param>
        public delegate void UnlistEventHandler(TKey key, TValue value);

        #endregion

        #region Fields

        /// <summary>
        /// Keys run from least recently used at index 0 to most recently used at the end. The list
        /// holds exactly the keys of m_Data.
        /// </summary>
        private readonly List<TKey> m_LRUList;
        private readonly int m_MaxSize;
        private readonly Dictionary<TKey, TValue> m_Data;
        private UnlistEventHandler m_UnlistHandler;

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="MRUCache&lt;TKey,TValue&gt;"/> class.
        /// </summary>
        /// <param name="maxSize">Maximum capacity of this cache.</param>
        /// <param name="unlistHandler">A delegate object to be invoked when elements are swapped out of cache.</param>
        public MRUCache(int maxSize, UnlistEventHandler unlistHandler)
        {
            // The capacity must be at least 1, because Store evicts index 0 when the cache is
            // full.
            if (maxSize < 1)
            {
                throw new ArgumentException("Argument must be a positive integer.", "maxSize");
            }

            this.m_MaxSize = maxSize;
            this.m_LRUList = new List<TKey>();
            this.m_Data = new Dictionary<TKey, TValue>();
            this.m_UnlistHandler = unlistHandler;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Every remaining pair goes to the unlist handler, as if it were evicted. The cache itself
        /// is not cleared.
        /// </summary>
        public void Dispose()
        {
            if (this.m_UnlistHandler != null)
            {
                foreach (KeyValuePair<TKey, TValue> pair in this.m_Data)
                {
                    this.m_UnlistHandler(pair.Key, pair.Value);
                }
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Checking a key does not count as a use, so the eviction order stays the same.
        /// </summary>
        public bool Contains(TKey key)
        {
            return this.m_Data.ContainsKey(key);
        }

        /// <summary>
        /// Adds given key-value pair to the cache.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <exception cref="InvalidOperationException">
        /// If <paramref name="key"/> is already in the cache.
        /// </exception>
        public void Store(TKey key, TValue value)
        {
            if (this.Contains(key))
            {
                throw new InvalidOperationException("Given key is already in the cache.");
            }

            // Save space first
            if (this.m_Data.Count >= this.m_MaxSize)
            {
                // Swap out oldest to make space
                TKey oldest = this.m_LRUList[0];
                // The value is read before removal so that the handler still receives it. With
                // capacity 2 holding A then B, storing C unlists A and leaves B, C.
                TValue oldValue = this.m_Data[oldest];
                this.m_LRUList.RemoveAt(0);
                this.m_Data.Remove(oldest);

                // Notify
                if (this.m_UnlistHandler != null)
                {
                    // The pair is already removed, so Contains(oldest) is false inside the
                    // handler.
                    this.m_UnlistHandler(oldest, oldValue);
                }
            }

            // Let's add this item
            this.m_Data[key] = value;
            this.m_LRUList.Add(key);
        }

        #endregion

        public TValue this[TKey key]
        {
            get
            {
                // Reading counts as a use: the key moves to the end and becomes the last to be
                // evicted. Remove scans the list, so each read is linear in the count.
                TValue value = this.m_Data[key];
                this.m_LRUList.Remove(key);
                this.m_LRUList.Add(key);

                return value;
            }
        }
    }
}
