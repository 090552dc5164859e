/*
 * Registers YBUnityFactory with Lua. It exposes LoadDataAsync as an instance method, a New
 * constructor, string conversion and a read-only "factory" variable that returns the shared static
 * instance. Lua can therefore use either the shared factory or separate instances made with New.
 */
using System;
using LuaInterface;

public class DragonBones_YBUnityFactoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DragonBones.YBUnityFactory), typeof(DragonBones.BaseFactory), null);
		L.RegFunction("LoadDataAsync", LoadDataAsync);
		// New builds an instance separate from the static "factory" one.
		L.RegFunction("New", _CreateDragonBones_YBUnityFactory);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The setter is null, so Lua can read "factory" but cannot assign it.
		L.RegVar("factory", get_factory, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDragonBones_YBUnityFactory(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an instance; any other count raises the
			// "invalid arguments" Lua error.
			if (count == 0)
			{
				DragonBones.YBUnityFactory obj = new DragonBones.YBUnityFactory();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DragonBones.YBUnityFactory.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadDataAsync(IntPtr L)
	{
		try
		{
			// The count is three because this is a method call: slot 1 holds the factory itself,
			// as in factory:LoadDataAsync(data, callback).
			ToLua.CheckArgsCount(L, 3);
			DragonBones.YBUnityFactory obj = (DragonBones.YBUnityFactory)ToLua.CheckObject<DragonBones.YBUnityFactory>(L, 1);
			DragonBones.UnityDragonBonesData arg0 = (DragonBones.UnityDragonBonesData)ToLua.CheckObject<DragonBones.UnityDragonBonesData>(L, 2);
			// The Lua callback in slot 3 is checked as an Action<DragonBonesData> delegate.
			System.Action<DragonBones.DragonBonesData> arg1 = (System.Action<DragonBones.DragonBonesData>)ToLua.CheckDelegate<System.Action<DragonBones.DragonBonesData>>(L, 3);
			// Returns to Lua at once with no results; the factory's coroutine calls the callback
			// on a later frame.
			obj.LoadDataAsync(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_factory(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, DragonBones.YBUnityFactory.factory);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
