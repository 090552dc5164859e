/*
 * Exposes Framework.RemoteFileLoader to Lua as a plain object with a constructor and two instance
 * methods. New builds a loader from a string, two Lua functions and a Lua table and pushes it to
 * Lua. Lua then calls Load or Cancel on that object. Argument errors and exceptions are raised as
 * Lua errors.
 */
using System;
using Framework;
using LuaInterface;

public class Framework_RemoteFileLoaderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Framework.RemoteFileLoader), typeof(System.Object), null);
		L.RegFunction("Load", Load);
		L.RegFunction("Cancel", Cancel);
		L.RegFunction("New", _CreateFramework_RemoteFileLoader);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_RemoteFileLoader(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the four-argument form is accepted: a string, two Lua functions and a Lua
			// table, checked in that order. Any other count raises the invalid-arguments error.
			if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg3 = ToLua.CheckLuaTable(L, 4);
				Framework.RemoteFileLoader obj = new Framework.RemoteFileLoader(arg0, arg1, arg2, arg3);
				// The new loader is pushed as a userdata, and 1 is returned for it.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.RemoteFileLoader.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// Called with colon syntax, so the loader itself is the single required argument.
			ToLua.CheckArgsCount(L, 1);
			Framework.RemoteFileLoader obj = (Framework.RemoteFileLoader)ToLua.CheckObject<Framework.RemoteFileLoader>(L, 1);
			obj.Load();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		try
		{
			// Cancel uses the same one-argument check as Load and pushes nothing.
			ToLua.CheckArgsCount(L, 1);
			Framework.RemoteFileLoader obj = (Framework.RemoteFileLoader)ToLua.CheckObject<Framework.RemoteFileLoader>(L, 1);
			obj.Cancel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
