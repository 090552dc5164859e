/*
 * Exposes the NativeManager form of Framework.MonoSingleton to Lua through ToLua. Register opens
 * the class with BeginClass, binds Awake, OnDestroy, equality, string conversion and the static
 * instance property, and then closes it with EndClass. Each static callback reads its arguments
 * off the Lua stack and forwards them to the C# member. It returns how many values it pushed, and
 * any exception becomes a Lua error through toluaL_exception.
 */
using System;
using Framework;
using GalmeVia;
using LuaInterface;

public class Framework_MonoSingleton_GalmeVia_NativeManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Framework.MonoSingleton<NativeManager>), typeof(UnityEngine.MonoBehaviour), "MonoSingleton_GalmeVia_NativeManager");
		L.RegFunction("Awake", Awake);
		L.RegFunction("OnDestroy", OnDestroy);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, set_instance);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			// Lua calls this as a method, so exactly one argument, the singleton object, is
			// required. CheckObject raises a Lua error if slot 1 holds another type.
			ToLua.CheckArgsCount(L, 1);
			Framework.MonoSingleton<NativeManager> o = (Framework.MonoSingleton<NativeManager>)ToLua.CheckObject<Framework.MonoSingleton<NativeManager>>(L, 1);
			o.Awake();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.MonoSingleton<NativeManager> o = (Framework.MonoSingleton<NativeManager>)ToLua.CheckObject<Framework.MonoSingleton<NativeManager>>(L, 1);
			o.OnDestroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded operator is used rather than reference equality, so a destroyed
			// object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			// The current static instance is pushed, and the method returns 1 for that single
			// value.
			ToLua.Push(L, Framework.MonoSingleton<NativeManager>.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		try
		{
			// The new value is read from slot 2, not slot 1. It must be a NativeManager, or
			// CheckObject raises an error before anything is assigned.
			Framework.MonoSingleton<NativeManager>.instance = (NativeManager)ToLua.CheckObject<NativeManager>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
