/*
 * Registers AppEvent with Lua as a class derived from System.Object, exposing only the
 * parameterless constructor as New and ToString as __tostring.
 */
using System;
using LuaInterface;

public class Framework_AppEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.AppEvent), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_AppEvent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_AppEvent(IntPtr L)
	{
		try
		{
			// The argument count must be zero; otherwise luaL_throw raises a Lua error naming the
			// constructor.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.AppEvent obj = new Framework.AppEvent();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.AppEvent.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
