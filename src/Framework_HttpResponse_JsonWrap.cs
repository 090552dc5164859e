/*
 * Binds Framework.HttpResponse_Json for Lua as an HttpResponse subclass, adding a one-number
 * constructor and a read-only jsonObject property.
 */
using System;
using LuaInterface;

public class Framework_HttpResponse_JsonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.HttpResponse_Json), typeof(Framework.HttpResponse), null);
		L.RegFunction("New", _CreateFramework_HttpResponse_Json);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("jsonObject", get_jsonObject, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_HttpResponse_Json(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Same int truncation as the base constructor: 3.9 becomes 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				Framework.HttpResponse_Json obj = new Framework.HttpResponse_Json(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.HttpResponse_Json.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_jsonObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			object ret = ((Framework.HttpResponse_Json)o).jsonObject;
			// jsonObject is typed object, so Push chooses the Lua form from its runtime type.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jsonObject on a nil value");
		}
	}
}
