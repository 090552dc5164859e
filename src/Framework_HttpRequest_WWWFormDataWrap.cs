/*
 * Binds Framework.HttpRequest_WWWFormData for Lua with the same Lua surface as the FormData
 * wrapper. That is a one-string constructor, AddParameter with two strings, AddParameterBytes with
 * a string and bytes, AddFileObject with four values, and GetHeaders and GetData. Lua code builds
 * the object and adds fields in any number of calls. The getters then return the headers
 * dictionary and body bytes the C# class produces. Every entry point rejects a wrong argument
 * count or type with a Lua error before calling into C#.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Framework_HttpRequest_WWWFormDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.HttpRequest_WWWFormData), typeof(Framework.HttpRequest), null);
		L.RegFunction("AddParameter", AddParameter);
		L.RegFunction("AddParameterBytes", AddParameterBytes);
		L.RegFunction("AddFileObject", AddFileObject);
		L.RegFunction("GetHeaders", GetHeaders);
		L.RegFunction("GetData", GetData);
		L.RegFunction("New", _CreateFramework_HttpRequest_WWWFormData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_HttpRequest_WWWFormData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any count other than one raises the ctor error below.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				Framework.HttpRequest_WWWFormData obj = new Framework.HttpRequest_WWWFormData(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.HttpRequest_WWWFormData.New");
			}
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
			// Checks run in slot order, so a wrong receiver is reported before a wrong string.
			ToLua.CheckArgsCount(L, 3);
			Framework.HttpRequest_WWWFormData obj = (Framework.HttpRequest_WWWFormData)ToLua.CheckObject<Framework.HttpRequest_WWWFormData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.AddParameter(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddParameterBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Framework.HttpRequest_WWWFormData obj = (Framework.HttpRequest_WWWFormData)ToLua.CheckObject<Framework.HttpRequest_WWWFormData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 is read as a byte array rather than a string.
			byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
			obj.AddParameterBytes(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFileObject(IntPtr L)
	{
		try
		{
			// Requires exactly five slots, with the byte array in slot 4, between the second and
			// third strings.
			ToLua.CheckArgsCount(L, 5);
			Framework.HttpRequest_WWWFormData obj = (Framework.HttpRequest_WWWFormData)ToLua.CheckObject<Framework.HttpRequest_WWWFormData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			byte[] arg2 = ToLua.CheckByteBuffer(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.AddFileObject(arg0, arg1, arg2, arg3);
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
			ToLua.CheckArgsCount(L, 1);
			Framework.HttpRequest_WWWFormData obj = (Framework.HttpRequest_WWWFormData)ToLua.CheckObject<Framework.HttpRequest_WWWFormData>(L, 1);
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
			// Takes only the receiver and pushes the byte array returned by the C# object.
			ToLua.CheckArgsCount(L, 1);
			Framework.HttpRequest_WWWFormData obj = (Framework.HttpRequest_WWWFormData)ToLua.CheckObject<Framework.HttpRequest_WWWFormData>(L, 1);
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
