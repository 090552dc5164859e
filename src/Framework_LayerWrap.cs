/*
 * Binds Framework.Layer for Lua with a no-argument constructor and seven read-only static values
 * for layers, layer masks and sorting layers. Each getter reads its static member of
 * Framework.Layer directly and pushes it as a Lua number. Lua can therefore read Layer.UI or
 * Layer.UIMask without creating an object. No setters are registered, so Lua cannot change these
 * values.
 */
using System;
using LuaInterface;

public class Framework_LayerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.Layer), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_Layer);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The first argument is the Lua field name, each paired with the getter next to it.
		L.RegVar("Default", get_Default, null);
		L.RegVar("UI", get_UI, null);
		L.RegVar("DefaultMask", get_DefaultMask, null);
		L.RegVar("UIMask", get_UIMask, null);
		L.RegVar("SortingLayer_Default", get_SortingLayer_Default, null);
		L.RegVar("SortingLayer_UI", get_SortingLayer_UI, null);
		L.RegVar("SortingLayer_SceneMovie", get_SortingLayer_SceneMovie, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_Layer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.Layer obj = new Framework.Layer();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.Layer.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Default(IntPtr L)
	{
		try
		{
			// The member is static, so no receiver is read from the stack before the value is
			// pushed.
			LuaDLL.lua_pushnumber(L, Framework.Layer.Default);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UI(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.Layer.UI);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultMask(IntPtr L)
	{
		try
		{
			// The mask is pushed as a number like the plain layer values; this getter does no
			// conversion between a layer and its mask.
			LuaDLL.lua_pushnumber(L, Framework.Layer.DefaultMask);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIMask(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.Layer.UIMask);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortingLayer_Default(IntPtr L)
	{
		try
		{
			// Sorting layer values are pushed the same way as the layer values above.
			LuaDLL.lua_pushnumber(L, Framework.Layer.SortingLayer_Default);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortingLayer_UI(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.Layer.SortingLayer_UI);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortingLayer_SceneMovie(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.Layer.SortingLayer_SceneMovie);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
