/*
 * Binds Framework.HttpResponse for Lua. It provides a one-number constructor, SetContent taking a
 * UnityWebRequest, SetError taking a string, and read-only requestId and error properties. A
 * response is built from an int and filled either from a web request or with an error string, then
 * read from Lua through the two getters. Neither getter has a setter, so Lua changes the object
 * only through the two methods.
 */
using System;
using LuaInterface;

public class Framework_HttpResponseWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.HttpResponse), typeof(System.Object), null);
		L.RegFunction("SetContent", SetContent);
		L.RegFunction("SetError", SetError);
		L.RegFunction("New", _CreateFramework_HttpResponse);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("requestId", get_requestId, null);
		L.RegVar("error", get_error, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_HttpResponse(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The number is truncated to int, so New(12.8) passes 12.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				Framework.HttpResponse obj = new Framework.HttpResponse(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.HttpResponse.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetContent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.HttpResponse obj = (Framework.HttpResponse)ToLua.CheckObject<Framework.HttpResponse>(L, 1);
			// Slot 2 must be a UnityEngine.Networking.UnityWebRequest; any other type raises a Lua
			// error before SetContent runs.
			UnityEngine.Networking.UnityWebRequest arg0 = (UnityEngine.Networking.UnityWebRequest)ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 2);
			obj.SetContent(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.HttpResponse obj = (Framework.HttpResponse)ToLua.CheckObject<Framework.HttpResponse>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetError(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_requestId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The int is pushed as a Lua number; a nil or mismatched receiver is reported by the
			// catch.
			int ret = ((Framework.HttpResponse)o).requestId;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index requestId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_error(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Framework.HttpResponse)o).error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index error on a nil value");
		}
	}
}
