// Stand-in for ToLua's LuaInterface.LuaDLL, Debugger, Lua_Debug, LuaInjectionStation and LuaProfiler.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// The raw stack calls the wraps use. An error is never raised from C#: luaL_throw and
    /// toluaL_exception leave (mark, message) as the results, which the Lua closure around every
    /// registered function raises.
    /// </summary>
    public static class LuaDLL
    {
        internal static Lua Of(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            l.Encoding = System.Text.Encoding.UTF8;
            return l;
        }

        public static int lua_gettop(IntPtr L)
        {
            return Of(L).GetTop();
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Of(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            Of(L).PushNumber(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            Of(L).PushString(value);
        }

        public static double lua_tonumber(IntPtr L, int pos)
        {
            return Of(L).ToNumber(pos);
        }

        public static double luaL_checknumber(IntPtr L, int pos)
        {
            if (!Of(L).IsNumber(pos))
            {
                throw ToLua.Fail(L, pos, "number");
            }
            return Of(L).ToNumber(pos);
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            if (!Of(L).IsBoolean(pos))
            {
                throw ToLua.Fail(L, pos, "boolean");
            }
            return Of(L).ToBoolean(pos);
        }

        public static void tolua_pushint64(IntPtr L, long value)
        {
            Of(L).PushInteger(value);
        }

        public static long tolua_checkint64(IntPtr L, int pos)
        {
            return Of(L).IsInteger(pos) ? Of(L).ToInteger(pos) : (long)luaL_checknumber(L, pos);
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            Lua l = Of(L);
            l.PushLightUserData(LuaState.Mark);
            l.PushString(message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, e.Message);
        }

        /// <summary>
        /// A nil receiver gives message; otherwise the exception's own message.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o, string message)
        {
            return luaL_throw(L, o == null || o.Equals(null) ? message : e.Message);
        }
    }

    public static class Debugger
    {
        public static void Log(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }

    /// <summary>
    /// Lua's debug record as LuaHookFunc names it; nothing reads its fields here.
    /// </summary>
    public struct Lua_Debug
    {
    }
}

namespace LuaInterface
{
    /// <summary>
    /// ToLua's injection station; nothing is injected here.
    /// </summary>
    public class LuaInjectionStation
    {
    }
}

/// <summary>
/// ToLua's profiler; it measures nothing here.
/// </summary>
public class LuaProfiler
{
}
