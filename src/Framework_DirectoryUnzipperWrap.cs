/*
 * Registers Framework.DirectoryUnzipper with Lua as a plain object class. Scripts can only
 * construct it with no arguments and print it; any argument passed to New is rejected with a Lua
 * error.
 */
using System;
using LuaInterface;

public class Framework_DirectoryUnzipperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.DirectoryUnzipper), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_DirectoryUnzipper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_DirectoryUnzipper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.DirectoryUnzipper obj = new Framework.DirectoryUnzipper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.DirectoryUnzipper.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
