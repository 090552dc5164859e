/*
 * Publishes three path values from Framework.FileConfig as read-only fields of a Lua global table
 * named FileConfig. Each getter reads the C# static member on every access, so Lua always sees its
 * current value. No setters are registered, so assignments from Lua cannot change them.
 */
using System;
using LuaInterface;

public class Framework_FileConfigWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("FileConfig");
		L.RegVar("LocalSharePath", get_LocalSharePath, null);
		L.RegVar("LocalShareResPath", get_LocalShareResPath, null);
		L.RegVar("LocalShareAddonProgramPath", get_LocalShareAddonProgramPath, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalSharePath(IntPtr L)
	{
		try
		{
			// lua_pushstring sends the current C# string value to Lua on each read; no value is
			// cached in the Lua table.
			LuaDLL.lua_pushstring(L, Framework.FileConfig.LocalSharePath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalShareResPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Framework.FileConfig.LocalShareResPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalShareAddonProgramPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Framework.FileConfig.LocalShareAddonProgramPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
