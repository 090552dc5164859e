/*
 * Registers Framework.DOTweenUtil with Lua as a plain object class. Only a no-argument constructor
 * and tostring are bound; New(x) or any other argument count raises a Lua error.
 */
using System;
using LuaInterface;

public class Framework_DOTweenUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.DOTweenUtil), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_DOTweenUtil);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_DOTweenUtil(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.DOTweenUtil obj = new Framework.DOTweenUtil();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.DOTweenUtil.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
