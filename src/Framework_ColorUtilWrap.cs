/*
 * Registers Framework.ColorUtil with Lua as a plain object class. It exposes only a no-argument
 * constructor and tostring; calling New with any argument raises a Lua error.
 */
using System;
using LuaInterface;

public class Framework_ColorUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.ColorUtil), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_ColorUtil);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_ColorUtil(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.ColorUtil obj = new Framework.ColorUtil();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.ColorUtil.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
