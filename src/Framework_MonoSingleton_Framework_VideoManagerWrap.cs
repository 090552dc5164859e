/*
 * Gives Lua the generic singleton base of VideoManager under a flat class name. It exposes the
 * Awake and OnDestroy callbacks, Unity equality and a static instance property. Each callback
 * checks the Lua stack, calls through, and reports its results through the count it returns.
 */
using System;
using LuaInterface;

public class Framework_MonoSingleton_Framework_VideoManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.MonoSingleton<Framework.VideoManager>), typeof(UnityEngine.MonoBehaviour), "MonoSingleton_Framework_VideoManager");
		L.RegFunction("Awake", Awake);
		L.RegFunction("OnDestroy", OnDestroy);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("instance", get_instance, set_instance);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.MonoSingleton<Framework.VideoManager> obj = (Framework.MonoSingleton<Framework.VideoManager>)ToLua.CheckObject<Framework.MonoSingleton<Framework.VideoManager>>(L, 1);
			obj.Awake();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.MonoSingleton<Framework.VideoManager> obj = (Framework.MonoSingleton<Framework.VideoManager>)ToLua.CheckObject<Framework.MonoSingleton<Framework.VideoManager>>(L, 1);
			// Calling this from Lua runs OnDestroy as an ordinary method, so Unity does not
			// destroy the object.
			obj.OnDestroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// The getter pushes whatever instance currently holds, so Lua receives nil when it is
			// null.
			ToLua.Push(L, Framework.MonoSingleton<Framework.VideoManager>.instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		try
		{
			// Index 1 holds the class table being assigned into and index 2 holds the new value. A
			// value of another type raises a Lua error before the static field is written.
			Framework.MonoSingleton<Framework.VideoManager>.instance = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
