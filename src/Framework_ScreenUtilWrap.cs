/*
 * Exposes Framework.ScreenUtil to Lua with a New constructor, a string conversion, and five
 * read-write numeric properties: PreferWidth, PreferHeight, Width, Height and PreferAspect. All
 * five are static on ScreenUtil, so the getters and setters never read an instance. Their values
 * are shared by every Lua and C# reader, and a set from Lua is seen by C# at once. Getters push
 * the float as a Lua number, and setters read a number from stack slot 2 and narrow it to float.
 */
using System;
using LuaInterface;

public class Framework_ScreenUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::Framework.ScreenUtil), typeof(object));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFramework_ScreenUtil));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("PreferWidth", new LuaInterface.LuaCSFunction(get_PreferWidth), new LuaInterface.LuaCSFunction(set_PreferWidth));
		L.RegVar("PreferHeight", new LuaInterface.LuaCSFunction(get_PreferHeight), new LuaInterface.LuaCSFunction(set_PreferHeight));
		L.RegVar("Width", new LuaInterface.LuaCSFunction(get_Width), new LuaInterface.LuaCSFunction(set_Width));
		L.RegVar("Height", new LuaInterface.LuaCSFunction(get_Height), new LuaInterface.LuaCSFunction(set_Height));
		L.RegVar("PreferAspect", new LuaInterface.LuaCSFunction(get_PreferAspect), new LuaInterface.LuaCSFunction(set_PreferAspect));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_ScreenUtil(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// New still builds an instance, though none of the five registered properties
				// needs one.
				Framework.ScreenUtil obj = new Framework.ScreenUtil();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.ScreenUtil.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreferWidth(IntPtr L)
	{
		try
		{
			// No object is read here, so there is no nil receiver to report; the catch passes only
			// the exception.
			LuaDLL.lua_pushnumber(L, Framework.ScreenUtil.PreferWidth);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreferHeight(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.ScreenUtil.PreferHeight);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Width(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.ScreenUtil.Width);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Height(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.ScreenUtil.Height);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreferAspect(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, Framework.ScreenUtil.PreferAspect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PreferWidth(IntPtr L)
	{
		try
		{
			// Slot 1 holds whatever the assignment was made on and is ignored, and slot 2 is the
			// value. luaL_checknumber raises on a non-number, and the cast from double to float
			// rounds, so 0.1 is stored as 0.100000001.
			Framework.ScreenUtil.PreferWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PreferHeight(IntPtr L)
	{
		try
		{
			Framework.ScreenUtil.PreferHeight = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Width(IntPtr L)
	{
		try
		{
			Framework.ScreenUtil.Width = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Height(IntPtr L)
	{
		try
		{
			Framework.ScreenUtil.Height = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PreferAspect(IntPtr L)
	{
		try
		{
			// This setter stores PreferAspect as given and does not derive it from PreferWidth or
			// PreferHeight, nor they from it.
			Framework.ScreenUtil.PreferAspect = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
