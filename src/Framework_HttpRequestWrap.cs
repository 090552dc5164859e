/*
 * Binds Framework.HttpRequest for Lua: two methods return the headers dictionary and the body
 * bytes, and there are url, id, requestType and TimeOutSecond properties. requestType is read-only
 * because it gets no setter. Methods validate self with CheckObject. Property accessors fetch self
 * with ToObject and rely on the cast to fail, then hand that object and a nil-index message to
 * toluaL_exception. No New is bound here; the form, JSON and WWW form wrappers below bind their
 * own.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Framework_HttpRequestWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object; the subclass wrappers below name HttpRequest as their base,
		// so their objects inherit these properties in Lua.
		L.BeginClass(typeof(Framework.HttpRequest), typeof(System.Object), null);
		L.RegFunction("GetHeaders", GetHeaders);
		L.RegFunction("GetData", GetData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("url", get_url, set_url);
		L.RegVar("id", get_id, set_id);
		L.RegVar("requestType", get_requestType, null);
		L.RegVar("TimeOutSecond", get_TimeOutSecond, set_TimeOutSecond);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeaders(IntPtr L)
	{
		try
		{
			// Exactly one argument, the request itself as in req:GetHeaders(); any other count
			// raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			Framework.HttpRequest obj = (Framework.HttpRequest)ToLua.CheckObject<Framework.HttpRequest>(L, 1);
			Dictionary<string, string> o = obj.GetHeaders();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.HttpRequest obj = (Framework.HttpRequest)ToLua.CheckObject<Framework.HttpRequest>(L, 1);
			byte[] o = obj.GetData();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_url(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does not check the type, so a nil or non-request receiver makes the cast
			// below throw, and the catch reports it.
			o = ToLua.ToObject(L, 1);
			string ret = ((Framework.HttpRequest)o).url;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Framework.HttpRequest)o).id;
			// The int id reaches Lua as a number.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_requestType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.HttpRequestType ret = ((Framework.HttpRequest)o).requestType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index requestType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeOutSecond(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Framework.HttpRequest)o).TimeOutSecond;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TimeOutSecond on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_url(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 holds the receiver and slot 2 the assigned value, as in req.url = v. The
			// receiver is cast before the value is read, so a bad receiver fails first.
			o = ToLua.ToObject(L, 1);
			Framework.HttpRequest obj = (Framework.HttpRequest)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.url = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.HttpRequest obj = (Framework.HttpRequest)o;
			// luaL_checknumber rejects non-numbers, and the cast to int truncates toward zero, so
			// 2.9 stores 2 and -2.9 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimeOutSecond(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.HttpRequest obj = (Framework.HttpRequest)o;
			// Same conversion as id: a timeout of 7.5 is stored as 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TimeOutSecond = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TimeOutSecond on a nil value");
		}
	}
}
