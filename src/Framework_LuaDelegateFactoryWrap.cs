/*
 * Binds Framework.LuaDelegateFactory for Lua with just a no-argument constructor and tostring;
 * this registration gives Lua no other member of the type.
 */
using System;
using LuaInterface;

public class Framework_LuaDelegateFactoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.LuaDelegateFactory), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_LuaDelegateFactory);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_LuaDelegateFactory(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments; any argument raises the ctor error.
			if (count == 0)
			{
				Framework.LuaDelegateFactory obj = new Framework.LuaDelegateFactory();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.LuaDelegateFactory.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
