// Replaces UniLua's Lua state: each call hands on to KeraLua's Lua 5.4.
using System.Text;
using KeraLua;

namespace UniLua
{
    class LuaState : ILuaState
    {
        readonly Lua m_lua = new Lua(false) { Encoding = Encoding.Latin1 };

        public int GetTop() { return m_lua.GetTop(); }
        public void SetTop(int index) { m_lua.SetTop(index); }
        public int AbsIndex(int index) { return m_lua.AbsIndex(index); }
        public void Remove(int index) { m_lua.Remove(index); }
        public bool IsTable(int index) { return m_lua.IsTable(index); }
        /// <summary>
        /// Checks the exact type, so a number is not a string here and a numeric string is not a
        /// number; the Lua C API's lua_isstring and lua_isnumber accept both.
        /// </summary>
        public bool IsString(int index) { return m_lua.Type(index) == LuaType.String; }
        public bool IsNumber(int index) { return m_lua.Type(index) == LuaType.Number; }
        public bool IsBoolean(int index) { return m_lua.IsBoolean(index); }
        public bool IsInteger(int index) { return m_lua.IsInteger(index); }
        public string ToString(int index) { return m_lua.IsString(index) ? m_lua.ToString(index, false) : null; }
        public double ToNumber(int index) { return m_lua.ToNumber(index); }
        public long ToInteger(int index) { return m_lua.ToInteger(index); }
        public bool ToBoolean(int index) { return m_lua.ToBoolean(index); }
        public void PushNil() { m_lua.PushNil(); }
        public void PushString(string s) { m_lua.PushString(s); }
        public void GetGlobal(string name) { m_lua.GetGlobal(name); }
        public void SetGlobal(string name) { m_lua.SetGlobal(name); }
        public void GetField(int index, string key) { m_lua.GetField(index, key); }
        public void RawGet(int index) { m_lua.RawGet(index); }
        public void RawGetI(int index, long n) { m_lua.RawGetInteger(index, n); }
        public int RawLen(int index) { return m_lua.RawLen(index); }
        public bool Next(int index) { return m_lua.Next(index); }

        public bool DoBytes(byte[] chunk, string name)
        {
            return m_lua.LoadBuffer(chunk, name) == LuaStatus.OK && m_lua.PCall(0, 1, 0) == LuaStatus.OK;
        }
    }
}
