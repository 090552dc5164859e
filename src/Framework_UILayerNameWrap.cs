/*
 * Lets Lua create Framework.UILayerName objects through New. No fields or methods of the type are
 * registered, so Lua sees only the object and its string form.
 */
using System;
using LuaInterface;

public class Framework_UILayerNameWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.UILayerName), typeof(System.Object), null);
		L.RegFunction("New", _CreateFramework_UILayerName);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_UILayerName(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument call succeeds: UILayerName.New() pushes a fresh object.
			if (count == 0)
			{
				Framework.UILayerName obj = new Framework.UILayerName();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.UILayerName.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
