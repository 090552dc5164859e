/*
 * Binds Framework.HttpRequest_JsonData for Lua as an HttpRequest subclass. It provides a
 * one-string constructor, SetContent taking a string, AddParameter taking a name and a value of
 * any type, and its own GetHeaders and GetData. The calls share one object: Lua creates it with
 * New, fills it through SetContent or AddParameter, and reads the results back through the
 * getters.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Framework_HttpRequest_JsonDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.HttpRequest_JsonData), typeof(Framework.HttpRequest), null);
		L.RegFunction("SetContent", SetContent);
		L.RegFunction("AddParameter", AddParameter);
		L.RegFunction("GetHeaders", GetHeaders);
		L.RegFunction("GetData", GetData);
		L.RegFunction("New", _CreateFramework_HttpRequest_JsonData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_HttpRequest_JsonData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly one string; with no argument or with two, New raises the ctor error.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				Framework.HttpRequest_JsonData obj = new Framework.HttpRequest_JsonData(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.HttpRequest_JsonData.New");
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
			// Two slots: the request and one string.
			ToLua.CheckArgsCount(L, 2);
			Framework.HttpRequest_JsonData obj = (Framework.HttpRequest_JsonData)ToLua.CheckObject<Framework.HttpRequest_JsonData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetContent(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddParameter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Framework.HttpRequest_JsonData obj = (Framework.HttpRequest_JsonData)ToLua.CheckObject<Framework.HttpRequest_JsonData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The value goes through ToObject with no type check, so a number, string, boolean,
			// table or userdata is passed on as the C# object tolua maps it to, and nil arrives as
			// null.
			object arg1 = ToLua.ToObject(L, 3);
			obj.AddParameter(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeaders(IntPtr L)
	{
		try
		{
			// The receiver must be a JsonData request for the check to pass.
			ToLua.CheckArgsCount(L, 1);
			Framework.HttpRequest_JsonData obj = (Framework.HttpRequest_JsonData)ToLua.CheckObject<Framework.HttpRequest_JsonData>(L, 1);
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
			Framework.HttpRequest_JsonData obj = (Framework.HttpRequest_JsonData)ToLua.CheckObject<Framework.HttpRequest_JsonData>(L, 1);
			byte[] o = obj.GetData();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
