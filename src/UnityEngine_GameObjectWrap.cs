/*
 * Exposes UnityEngine.GameObject to Lua with a New constructor taking a name, SetActive,
 * AddComponent and GetComponent by System.Type, and read-only transform, activeSelf and
 * activeInHierarchy. The methods check the argument count and types first, then call Unity and
 * push any result.
 */
using System;
using LuaInterface;

public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object), null);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("AddComponent", AddComponent);
		L.RegFunction("GetComponent", GetComponent);
		L.RegFunction("New", _CreateUnityEngine_GameObject);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("transform", get_transform, null);
		L.RegVar("activeSelf", get_activeSelf, null);
		L.RegVar("activeInHierarchy", get_activeInHierarchy, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_GameObject(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, and only a single string is accepted, so
			// GameObject.New() with no argument or New(name, x) raises the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject obj = new UnityEngine.GameObject(arg0);
				// GameObject is a sealed class, so the sealed push path is used.
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.GameObject.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			// Slot 1 is the receiver, because obj:SetActive(true) passes obj first; that is why
			// one C# parameter needs two arguments.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The component type arrives in slot 2 as a System.Type object.
			System.Type arg0 = (System.Type)ToLua.CheckObject<System.Type>(L, 2);
			UnityEngine.Component o = obj.AddComponent(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			System.Type arg0 = (System.Type)ToLua.CheckObject<System.Type>(L, 2);
			// Unity returns null when the object has no such component, and whatever comes back is
			// pushed as the single result.
			UnityEngine.Component o = obj.GetComponent(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = null;

		try
		{
			// The getters take slot 1 without a type check, so a wrong type fails at the cast and
			// reaches the catch with o already set.
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((UnityEngine.GameObject)o).transform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeSelf(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((UnityEngine.GameObject)o).activeSelf;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index activeSelf on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeInHierarchy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// activeSelf is the object's own flag, while activeInHierarchy is also false when any
			// parent is inactive.
			bool ret = ((UnityEngine.GameObject)o).activeInHierarchy;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index activeInHierarchy on a nil value");
		}
	}
}
