/*
 * Publishes GameObjectUtil.AddComponent to Lua under the global table GameObjectUtil. It takes a
 * GameObject and a System.Type and pushes the resulting Component back to the script.
 */
using System;
using LuaInterface;

public class Framework_GameObjectUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("GameObjectUtil");
		L.RegFunction("AddComponent", AddComponent);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The component type must be passed as a System.Type object, not as a type name
			// string.
			System.Type arg1 = (System.Type)ToLua.CheckObject<System.Type>(L, 2);
			UnityEngine.Component o = Framework.GameObjectUtil.AddComponent(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
