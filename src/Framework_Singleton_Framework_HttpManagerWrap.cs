/*
 * Exposes Singleton<HttpManager> to Lua as Singleton_Framework_HttpManager, with New, Dispose, a
 * string conversion and a getter-only instance property. The third BeginClass argument supplies
 * the Lua name, because the generic type name is not a valid identifier.
 */
using System;
using LuaInterface;

public class Framework_Singleton_Framework_HttpManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::Framework.Singleton<global::Framework.HttpManager>), typeof(object), "Singleton_Framework_HttpManager");
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFramework_Singleton_Framework_HttpManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("instance", new LuaInterface.LuaCSFunction(get_instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_Singleton_Framework_HttpManager(IntPtr L)
	{
		try
		{
			// With zero arguments, New calls the parameterless constructor, which yields a new
			// object and does not read instance.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.Singleton<global::Framework.HttpManager> obj = new Framework.Singleton<global::Framework.HttpManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.Singleton<Framework.HttpManager>.New");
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
			// CheckArgsCount rejects calls with more or fewer than one argument before the object
			// is read.
			ToLua.CheckArgsCount(L, 1);
			Framework.Singleton<global::Framework.HttpManager> obj = (Framework.Singleton<global::Framework.HttpManager>)ToLua.CheckObject<Framework.Singleton<global::Framework.HttpManager>>(L, 1);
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
			// instance has no setter registered, so Lua can read the shared object but cannot
			// replace it.
			ToLua.PushObject(L, global::Framework.Singleton<global::Framework.HttpManager>.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
