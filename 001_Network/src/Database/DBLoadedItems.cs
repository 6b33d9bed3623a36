using System;
using System.Collections.Generic;

namespace Database
{
    /// <summary>
    /// The datasets that a table class loaded by itself on first use, with that class.
    /// </summary>
    public static class DBLoadedItems
    {
        static readonly Dictionary<string, Type> m_autoLoaded = new Dictionary<string, Type>();

        public static void MarkAutoLoaded(string dbName, Type type)
        {
            m_autoLoaded[dbName] = type;
        }
    }
}
