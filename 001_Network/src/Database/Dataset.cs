using System.Text;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// Helpers for reading dataset rows: Lua's strings, arrays and the localized texts.
    /// </summary>
    public static class Dataset
    {
        /// <summary>The dataset that holds the localized texts, keyed by text id.</summary>
        public const string StringsDBName = "strings";

        /// <summary>
        /// Lua hands a string over one char a byte; this reads those bytes as UTF-8.
        /// </summary>
        public static string DecodeFromUtf8(string s)
        {
            if (s == null)
            {
                return null;
            }

            return Encoding.UTF8.GetString(Encoding.Latin1.GetBytes(s));
        }

        /// <summary>
        /// The array in the query's field, empty when the field holds none.
        /// </summary>
        public static DataTable LoadArray(string field, LuaDatabase.Query q)
        {
            ILuaState L = q.LuaState;
            int top = L.GetTop();
            var table = new DataTable();
            q.GetField(field);
            if (L.IsTable(-1))
            {
                ReadLuaArray(L, table);
            }

            L.SetTop(top);
            return table;
        }

        /// <summary>
        /// Adds the elements 1..n of the Lua array at the top of the stack to table, in order:
        /// numbers, booleans, strings (decoded) and nested arrays as DataTables.
        /// </summary>
        public static void ReadLuaArray(ILuaState L, DataTable table)
        {
            int array = L.AbsIndex(-1);
            int n = L.RawLen(array);
            for (int i = 1; i <= n; i++)
            {
                L.RawGetI(array, i);
                object value = null;
                if (L.IsTable(-1))
                {
                    var sub = new DataTable();
                    ReadLuaArray(L, sub);
                    value = sub;
                }
                else if (L.IsBoolean(-1))
                {
                    value = L.ToBoolean(-1);
                }
                else if (L.IsInteger(-1))
                {
                    value = L.ToInteger(-1);
                }
                else if (L.IsNumber(-1))
                {
                    value = L.ToNumber(-1);
                }
                else if (L.IsString(-1))
                {
                    value = DecodeFromUtf8(L.ToString(-1));
                }

                table.Add(value);
                L.SetTop(array);
            }
        }

        /// <summary>
        /// The text of an id in the strings dataset; empty when it has none.
        /// </summary>
        public static string LocalizeString(int id)
        {
            LuaDatabase db = LuaDatabase.sharedInstance;
            ILuaState L = db.GetLuaState();
            int index = db.PushDatasetValue(StringsDBName, id);
            string text = L.IsString(index) ? DecodeFromUtf8(L.ToString(index)) : string.Empty;
            L.Remove(index);
            return text;
        }
    }
}
