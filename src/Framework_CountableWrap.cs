/*
 * Exposes Framework.Countable to Lua. Scripts can construct one, call Retain and Release, and read
 * refCount. Lua cannot write refCount because no setter is registered, so it changes only through
 * the C# methods.
 */
using System;
using LuaInterface;

public class Framework_CountableWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.Countable), typeof(System.Object), null);
		L.RegFunction("Retain", Retain);
		L.RegFunction("Release", Release);
		L.RegFunction("New", _CreateFramework_Countable);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes refCount read-only from Lua.
		L.RegVar("refCount", get_refCount, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_Countable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.Countable obj = new Framework.Countable();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.Countable.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Retain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.Countable obj = (Framework.Countable)ToLua.CheckObject<Framework.Countable>(L, 1);
			obj.Retain();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.Countable obj = (Framework.Countable)ToLua.CheckObject<Framework.Countable>(L, 1);
			obj.Release();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_refCount(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. That gives
		// an "index refCount on a nil value" message when the receiver is nil instead of a bare
		// cast error.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Framework.Countable)o).refCount;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refCount on a nil value");
		}
	}
}
