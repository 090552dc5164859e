/*
 * Gives Lua scripts the shared BaiduStatManager singleton through instance, along with New to
 * build another object and Dispose for either. Register installs these entries and a string
 * conversion between BeginClass and EndClass. instance has a null setter, so scripts can read it
 * but cannot assign it.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Singleton&lt;GalmeVia.BaiduStatManager&gt; under the Lua name
/// Singleton_GalmeVia_BaiduStatManager.
/// </summary>
public class Framework_Singleton_GalmeVia_BaiduStatManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::Framework.Singleton<global::GalmeVia.BaiduStatManager>), typeof(object), "Singleton_GalmeVia_BaiduStatManager");
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFramework_Singleton_GalmeVia_BaiduStatManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("instance", new LuaInterface.LuaCSFunction(get_instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_Singleton_GalmeVia_BaiduStatManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// New runs only with zero arguments and produces an object separate from the one
				// held in instance.
				Framework.Singleton<global::GalmeVia.BaiduStatManager> obj = new Framework.Singleton<global::GalmeVia.BaiduStatManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.Singleton<GalmeVia.BaiduStatManager>.New");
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
			// Exactly one argument is accepted, and CheckObject raises unless it is a
			// Singleton<BaiduStatManager>.
			ToLua.CheckArgsCount(L, 1);
			Framework.Singleton<global::GalmeVia.BaiduStatManager> obj = (Framework.Singleton<global::GalmeVia.BaiduStatManager>)ToLua.CheckObject<Framework.Singleton<global::GalmeVia.BaiduStatManager>>(L, 1);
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
			// The pushed value is whatever the static instance holds at the moment of the read.
			ToLua.PushObject(L, global::Framework.Singleton<global::GalmeVia.BaiduStatManager>.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
