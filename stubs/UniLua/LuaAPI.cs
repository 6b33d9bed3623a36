// Replaces UniLua's LuaAPI: makes a Lua state, here one that hands on to KeraLua.
namespace UniLua
{
    public static class LuaAPI
    {
        public static ILuaState NewState()
        {
            return new LuaState();
        }
    }
}
