using System;
using System.Collections.Generic;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// A Lua array read into C#: values by their 0-based index, nested arrays as DataTables.
    /// </summary>
    public class DataTable
    {
        readonly List<object> m_values = new List<object>();

        /// <summary>
        /// One element: a long, a double, a bool, a string, a DataTable, or nothing (past the end).
        /// </summary>
        public struct Value
        {
            readonly object m_value;

            public Value(object value)
            {
                m_value = value;
            }

            public int ToInteger()
            {
                return (int)ToNumber();
            }

            public double ToNumber()
            {
                if (m_value is long || m_value is double)
                {
                    return Convert.ToDouble(m_value);
                }

                return 0;
            }

            public bool ToBoolean()
            {
                return m_value is bool && (bool)m_value;
            }

            public DataTable ToTable()
            {
                return m_value as DataTable;
            }

            public override string ToString()
            {
                return m_value == null ? string.Empty : Convert.ToString(m_value, CultureInfo.InvariantCulture);
            }

            internal object Raw
            {
                get { return m_value; }
            }
        }

        public void Add(object value)
        {
            m_values.Add(value);
        }

        public int GetArrayCount()
        {
            return m_values.Count;
        }

        public Value GetValue(int index)
        {
            return new Value(index >= 0 && index < m_values.Count ? m_values[index] : null);
        }

        public DataTable GetTable(int index)
        {
            return GetValue(index).ToTable();
        }

        public int GetInteger(int index)
        {
            return GetValue(index).ToInteger();
        }

        public double GetNumber(int index)
        {
            return GetValue(index).ToNumber();
        }

        /// <summary>
        /// The element as T: a number converted to T, or a string, bool or DataTable as it is.
        /// False when there is no such element or it is not of that kind.
        /// </summary>
        public bool TryGet<T>(int index, out T value)
        {
            object raw = GetValue(index).Raw;
            if (raw is T)
            {
                value = (T)raw;
                return true;
            }
            if ((raw is long || raw is double) && typeof(IConvertible).IsAssignableFrom(typeof(T)))
            {
                value = (T)Convert.ChangeType(raw, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            value = default(T);
            return false;
        }

        /// <summary>The first value.</summary>
        public T Get<T>()
        {
            return Get<T>(0);
        }

        public T Get<T>(int index)
        {
            T value;
            TryGet(index, out value);
            return value;
        }
    }
}
