/*
 * Exposes Singleton<ResManager> to Lua as Singleton_Framework_ResManager, with New, Dispose, a
 * string conversion and the read-only instance property. Each callback validates its stack slots,
 * calls the C# member, pushes any result and returns how many values it pushed. Every managed
 * exception is reported as a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class Framework_Singleton_Framework_ResManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::Framework.Singleton<global::Framework.ResManager>), typeof(object), "Singleton_Framework_ResManager");
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFramework_Singleton_Framework_ResManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("instance", new LuaInterface.LuaCSFunction(get_instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_Singleton_Framework_ResManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.Singleton<global::Framework.ResManager> obj = new Framework.Singleton<global::Framework.ResManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument to New raises this error, since the only constructor bound takes
				// none.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.Singleton<Framework.ResManager>.New");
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
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 must be the object being disposed, so Lua calls this with colon syntax or
			// passes the object explicitly.
			Framework.Singleton<global::Framework.ResManager> obj = (Framework.Singleton<global::Framework.ResManager>)ToLua.CheckObject<Framework.Singleton<global::Framework.ResManager>>(L, 1);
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
			// The current static value is pushed on each read, so a change made in C# shows up in
			// Lua on the next access.
			ToLua.PushObject(L, global::Framework.Singleton<global::Framework.ResManager>.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
