using System;
using System.Collections.Generic;

namespace Database
{
    /// <summary>
    /// The datasets that a table class loaded by itself on first use, with that class.
    /// </summary>
    public static class DBLoadedItems
    {
        static readonly Dictionary<string, Type> s_autoLoaded = new Dictionary<string, Type>();

        public static void MarkAutoLoaded(string dbName, Type type)
        {
            s_autoLoaded[dbName] = type;
        }
    }
}
