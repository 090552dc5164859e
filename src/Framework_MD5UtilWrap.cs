/*
 * Binds Framework.MD5Util for Lua with only a no-argument New and tostring, so no other member of
 * the type is callable from Lua through this class table.
 */
using System;
using LuaInterface;

public class Framework_MD5UtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.MD5Util), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_MD5Util);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_MD5Util(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only New() with no arguments builds an instance.
			if (count == 0)
			{
				Framework.MD5Util obj = new Framework.MD5Util();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.MD5Util.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
