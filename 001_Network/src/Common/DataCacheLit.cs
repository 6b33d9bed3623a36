using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A cache of rows that forgets those not used for a while: Sweep removes the entries not
    /// touched for ExpireSeconds, or all of them when forced.
    /// </summary>
    public class DataCacheLit<TKey, TValue>
    {
        public const double ExpireSeconds = 300;

        class Entry
        {
            public TValue value;
            public DateTime used;
        }

        readonly Dictionary<TKey, Entry> m_entries = new Dictionary<TKey, Entry>();

        public int Count
        {
            get { return m_entries.Count; }
        }

        public void Add(TKey key, TValue value)
        {
            m_entries.Add(key, new Entry { value = value, used = DateTime.UtcNow });
        }

        public void Clear()
        {
            m_entries.Clear();
        }

        /// <summary>
        /// touch marks the entry as just used, so that a sweep keeps it.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value, bool touch)
        {
            Entry entry;
            if (!m_entries.TryGetValue(key, out entry))
            {
                value = default(TValue);
                return false;
            }
            if (touch)
            {
                entry.used = DateTime.UtcNow;
            }

            value = entry.value;
            return true;
        }

        /// <summary>
        /// Removes the expired entries (all when force is set) and gives how many went.
        /// </summary>
        public int Sweep(bool force)
        {
            DateTime expired = DateTime.UtcNow.AddSeconds(-ExpireSeconds);
            var keys = new List<TKey>();
            foreach (var pair in m_entries)
            {
                if (force || pair.Value.used < expired)
                {
                    keys.Add(pair.Key);
                }
            }

            keys.ForEach(k => m_entries.Remove(k));
            return keys.Count;
        }
    }
}
