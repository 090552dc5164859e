/*
 * Registers the class for Lua with its Singleton base. It also adds a New that accepts exactly
 * zero arguments and otherwise throws a Lua error.
 */
using System;
using LuaInterface;

public class GalmeVia_BaiduStatManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GalmeVia.BaiduStatManager), typeof(Framework.Singleton<GalmeVia.BaiduStatManager>), null);
		L.RegFunction("New", _CreateGalmeVia_BaiduStatManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGalmeVia_BaiduStatManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// Each successful New call constructs a separate object directly with the
				// constructor.
				GalmeVia.BaiduStatManager obj = new GalmeVia.BaiduStatManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GalmeVia.BaiduStatManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
