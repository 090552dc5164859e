/*
 * Binds the Starter form of Framework.MonoSingleton into a Lua state. Register declares the class
 * with MonoBehaviour as its base and attaches lifecycle methods, equality, tostring and a
 * read/write instance property. Each callback unpacks the Lua stack and calls the matching C#
 * member. Every callback catches exceptions and rethrows them on the Lua side.
 */
using System;
using Framework;
using LuaInterface;

public class Framework_MonoSingleton_StarterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Framework.MonoSingleton<Starter>), typeof(UnityEngine.MonoBehaviour), "MonoSingleton_Starter");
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
			// The singleton must be passed as the only argument, as with colon-call syntax. Any
			// other count raises an error.
			ToLua.CheckArgsCount(L, 1);
			Framework.MonoSingleton<Starter> o = (Framework.MonoSingleton<Starter>)ToLua.CheckObject<Framework.MonoSingleton<Starter>>(L, 1);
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
			// OnDestroy follows the same one-argument rule as Awake.
			Framework.MonoSingleton<Starter> o = (Framework.MonoSingleton<Starter>)ToLua.CheckObject<Framework.MonoSingleton<Starter>>(L, 1);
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
			// Unity's operator == treats a destroyed object as null, so a stale reference and nil
			// are reported as equal.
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
			ToLua.Push(L, Framework.MonoSingleton<Starter>.instance);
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
			// The setter takes its value from slot 2 and accepts only a Starter, which it stores
			// as the shared static instance.
			Framework.MonoSingleton<Starter>.instance = (Starter)ToLua.CheckObject<Starter>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
