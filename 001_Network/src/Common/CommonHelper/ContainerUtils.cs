using System;
using System.Collections.Generic;

namespace Common.CommonHelper
{
    public static class ContainerUtils
    {
        /// <summary>
        /// A value made on first use by its load command and kept until Release, or until the
        /// valid command says it no longer holds.
        /// </summary>
        public class CacheDataByCommand<T> where T : class
        {
            readonly Func<T> m_load;
            readonly Func<bool> m_valid;
            T m_data;

            public CacheDataByCommand(Func<T> load, Func<bool> valid)
            {
                m_load = load;
                m_valid = valid;
            }

            public T GetCacheData()
            {
                if (m_data == null || !m_valid())
                {
                    m_data = m_load();
                }

                return m_data;
            }

            public void Release()
            {
                m_data = null;
            }
        }

        /// <summary>A dictionary that runs an action on each of its pairs.</summary>
        public class DictionaryOptimised_NormalType<TKey, TValue> : Dictionary<TKey, TValue>
        {
            public void ForEach(Action<TKey, TValue> action)
            {
                foreach (KeyValuePair<TKey, TValue> pair in this)
                {
                    action(pair.Key, pair.Value);
                }
            }
        }
    }
}
