/*
 * Exposes Singleton<AppEventDispatcher> to Lua under the flat name
 * Singleton_Framework_AppEventDispatcher, because the generic C# name, with its angle brackets,
 * cannot be a Lua identifier. Scripts reach the shared object through the instance property, can
 * build a separate object with New, and can call Dispose on either. instance is registered with a
 * null setter, so assigning it from Lua fails.
 */
using System;
using LuaInterface;

public class Framework_Singleton_Framework_AppEventDispatcherWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::Framework.Singleton<global::Framework.AppEventDispatcher>), typeof(object), "Singleton_Framework_AppEventDispatcher");
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFramework_Singleton_Framework_AppEventDispatcher));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("instance", new LuaInterface.LuaCSFunction(get_instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_Singleton_Framework_AppEventDispatcher(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.Singleton<global::Framework.AppEventDispatcher> obj = new Framework.Singleton<global::Framework.AppEventDispatcher>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.Singleton<Framework.AppEventDispatcher>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			// Dispose takes exactly one argument, the object to dispose, and CheckObject raises if
			// it is not a Singleton<AppEventDispatcher>.
			ToLua.CheckArgsCount(L, 1);
			Framework.Singleton<global::Framework.AppEventDispatcher> obj = (Framework.Singleton<global::Framework.AppEventDispatcher>)ToLua.CheckObject<Framework.Singleton<global::Framework.AppEventDispatcher>>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// The static instance is read on every access, so Lua always sees its current value
			// rather than a copy taken at registration.
			ToLua.PushObject(L, global::Framework.Singleton<global::Framework.AppEventDispatcher>.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
