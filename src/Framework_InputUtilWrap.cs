/*
 * Binds Framework.InputUtil for Lua with only a no-argument constructor and tostring, so Lua can
 * create and print instances but reaches no other member through this class table.
 */
using System;
using LuaInterface;

public class Framework_InputUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.InputUtil), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_InputUtil);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_InputUtil(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument makes New raise a Lua error.
			if (count == 0)
			{
				Framework.InputUtil obj = new Framework.InputUtil();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.InputUtil.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
