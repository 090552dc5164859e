/*
 * Exposes UILayerManager to Lua as a subclass of its singleton base, adding Awake and an
 * overloaded GetLayer. GetLayer picks its C# overload from argument 2. A value that passes the
 * UILayerType check goes to the enum overload, and a Lua number goes to the int overload.
 */
using System;
using LuaInterface;

public class Framework_UILayerManagerWrap
{
	public static void Register(LuaState L)
	{
		// Naming the singleton base here makes UILayerManager a subclass of it in Lua, so members
		// of the base are looked up through it.
		L.BeginClass(typeof(Framework.UILayerManager), typeof(Framework.MonoSingleton<Framework.UILayerManager>), null);
		L.RegFunction("Awake", Awake);
		L.RegFunction("GetLayer", GetLayer);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.UILayerManager obj = (Framework.UILayerManager)ToLua.CheckObject<Framework.UILayerManager>(L, 1);
			obj.Awake();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLayer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The enum check runs first, and a number is tried only when it fails. Anything else,
			// or a count other than 2, reaches the error.
			if (count == 2 && TypeChecker.CheckTypes<Framework.UILayerType>(L, 2))
			{
				Framework.UILayerManager obj = (Framework.UILayerManager)ToLua.CheckObject<Framework.UILayerManager>(L, 1);
				Framework.UILayerType arg0 = (Framework.UILayerType)ToLua.ToObject(L, 2);
				Framework.UILayer o = obj.GetLayer(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				Framework.UILayerManager obj = (Framework.UILayerManager)ToLua.CheckObject<Framework.UILayerManager>(L, 1);
				// lua_tonumber gives a double and the cast truncates toward zero, so 2.7 is passed
				// as 2 and -0.5 as 0.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				Framework.UILayer o = obj.GetLayer(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.UILayerManager.GetLayer");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
