/*
 * Binds Framework.HttpResponse_Lua for Lua as an HttpResponse subclass. It adds a one-number
 * constructor and three read-only views of one response: text and contentType as strings and bytes
 * as a byte array. None has a setter, so Lua can only read these values.
 */
using System;
using LuaInterface;

public class Framework_HttpResponse_LuaWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.HttpResponse_Lua), typeof(Framework.HttpResponse), null);
		L.RegFunction("New", _CreateFramework_HttpResponse_Lua);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("text", get_text, null);
		L.RegVar("bytes", get_bytes, null);
		L.RegVar("contentType", get_contentType, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_HttpResponse_Lua(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Takes exactly one number, truncated to int before the constructor runs.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				Framework.HttpResponse_Lua obj = new Framework.HttpResponse_Lua(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.HttpResponse_Lua.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Framework.HttpResponse_Lua)o).text;
			// The C# string is handed to lua_pushstring; a nil or wrong-typed receiver goes to the
			// catch, which reports indexing text on nil.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bytes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			byte[] ret = ((Framework.HttpResponse_Lua)o).bytes;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bytes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_contentType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Framework.HttpResponse_Lua)o).contentType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index contentType on a nil value");
		}
	}
}
