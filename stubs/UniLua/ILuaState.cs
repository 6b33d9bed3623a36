// Replaces UniLua's ILuaState: the Lua stack operations that the game's data layer calls, in the
// Lua C API's terms. LuaAPI.NewState gives one that hands on to KeraLua.
namespace UniLua
{
    public interface ILuaState
    {
        int GetTop();
        void SetTop(int index);
        int AbsIndex(int index);
        void Remove(int index);
        bool IsTable(int index);
        bool IsString(int index);
        bool IsNumber(int index);
        bool IsBoolean(int index);
        /// <summary>A string is given byte for byte, one char a byte, as Lua holds it.</summary>
        string ToString(int index);
        double ToNumber(int index);
        bool ToBoolean(int index);
        void PushNil();
        void PushString(string s);
        void GetGlobal(string name);
        void SetGlobal(string name);
        void GetField(int index, string key);
        void RawGet(int index);
        void RawGetI(int index, long n);
        int RawLen(int index);
        bool Next(int index);
        bool IsInteger(int index);
        long ToInteger(int index);
        /// <summary>Runs a chunk and leaves its one result on the stack; false, with the message
        /// on the stack, when it does not load or run.</summary>
        bool DoBytes(byte[] chunk, string name);
    }
}
