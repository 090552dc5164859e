/*
 * Registers AppEventDispatcher with Lua, declaring Singleton<AppEventDispatcher> as its Lua base
 * class, and binds New to the parameterless constructor and __tostring to ToString.
 */
using System;
using LuaInterface;

public class Framework_AppEventDispatcherWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.AppEventDispatcher), typeof(Framework.Singleton<Framework.AppEventDispatcher>), null);
		L.RegFunction("New", _CreateFramework_AppEventDispatcher);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_AppEventDispatcher(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument raises a Lua error; New() with none constructs a separate object, not
			// the one held in the singleton's instance property.
			if (count == 0)
			{
				Framework.AppEventDispatcher obj = new Framework.AppEventDispatcher();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.AppEventDispatcher.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
