/*
 * Makes Framework.ResManager callable from Lua. Register builds its class table with Dispose,
 * Load, Cancel, a no-argument constructor and three read-write data properties. Load and Cancel
 * each accept either a C# Action<YResource> or a Lua function plus table. The overload is picked
 * by argument count and, for a five-value Load, by the types at positions 4 and 5. Property
 * callbacks keep the target outside the try, so a failure can be reported as indexing a nil value.
 * Each callback returns how many values it pushed.
 */
using System;
using LuaInterface;

public class Framework_ResManagerWrap
{
	public static void Register(LuaState L)
	{
		// Giving Singleton<ResManager> as base sends lookups not found in this table on to the
		// members registered for that type.
		L.BeginClass(typeof(Framework.ResManager), typeof(Framework.Singleton<Framework.ResManager>), null);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Load", Load);
		L.RegFunction("Cancel", Cancel);
		L.RegFunction("New", _CreateFramework_ResManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A getter and a setter are registered for each property, so Lua can read these data
		// objects and replace them.
		L.RegVar("resPathData", get_resPathData, set_resPathData);
		L.RegVar("resDependData", get_resDependData, set_resDependData);
		L.RegVar("addonPackData", get_addonPackData, set_addonPackData);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_ResManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.ResManager obj = new Framework.ResManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.ResManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ResManager obj = (Framework.ResManager)ToLua.CheckObject<Framework.ResManager>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Four values mean the delegate form with no load type; each argument is checked on
			// its own.
			if (count == 4)
			{
				Framework.ResManager obj = (Framework.ResManager)ToLua.CheckObject<Framework.ResManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.ResStorageType arg1 = (Framework.ResStorageType)ToLua.CheckObject(L, 3, typeof(Framework.ResStorageType));
				System.Action<Framework.YResource> arg2 = (System.Action<Framework.YResource>)ToLua.CheckDelegate<System.Action<Framework.YResource>>(L, 4);
				Framework.ResLoader o = obj.Load(arg0, arg1, arg2);
				// The ResLoader returned by Load is Lua's single result; every Load branch ends
				// this way.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<System.Action<Framework.YResource>, Framework.ResLoadType>(L, 4))
			{
				Framework.ResManager obj = (Framework.ResManager)ToLua.CheckObject<Framework.ResManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.ResStorageType arg1 = (Framework.ResStorageType)ToLua.CheckObject(L, 3, typeof(Framework.ResStorageType));
				// CheckTypes has already verified positions 4 and 5, so unchecked ToObject casts
				// are used; positions 1 to 3 are still checked.
				System.Action<Framework.YResource> arg2 = (System.Action<Framework.YResource>)ToLua.ToObject(L, 4);
				Framework.ResLoadType arg3 = (Framework.ResLoadType)ToLua.ToObject(L, 5);
				Framework.ResLoader o = obj.Load(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<LuaFunction, LuaTable>(L, 4))
			{
				Framework.ResManager obj = (Framework.ResManager)ToLua.CheckObject<Framework.ResManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.ResStorageType arg1 = (Framework.ResStorageType)ToLua.CheckObject(L, 3, typeof(Framework.ResStorageType));
				// Positions 4 and 5 were verified as a function and a table by the check above.
				LuaFunction arg2 = ToLua.ToLuaFunction(L, 4);
				LuaTable arg3 = ToLua.ToLuaTable(L, 5);
				Framework.ResLoader o = obj.Load(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				Framework.ResManager obj = (Framework.ResManager)ToLua.CheckObject<Framework.ResManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.ResStorageType arg1 = (Framework.ResStorageType)ToLua.CheckObject(L, 3, typeof(Framework.ResStorageType));
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				LuaTable arg3 = ToLua.CheckLuaTable(L, 5);
				Framework.ResLoadType arg4 = (Framework.ResLoadType)ToLua.CheckObject(L, 6, typeof(Framework.ResLoadType));
				Framework.ResLoader o = obj.Load(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.ResManager.Load");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Cancel accepts the same two callback shapes as Load: three values for a delegate,
			// four for a Lua function plus table. It pushes nothing.
			if (count == 3)
			{
				Framework.ResManager obj = (Framework.ResManager)ToLua.CheckObject<Framework.ResManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<Framework.YResource> arg1 = (System.Action<Framework.YResource>)ToLua.CheckDelegate<System.Action<Framework.YResource>>(L, 3);
				obj.Cancel(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.ResManager obj = (Framework.ResManager)ToLua.CheckObject<Framework.ResManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.Cancel(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.ResManager.Cancel");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resPathData(IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever was read to
		// toluaL_exception; that is null when position 1 is nil.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast throws if position 1 holds another type, and a null o throws on the member
			// access; both end in the catch.
			Framework.ResPathData ret = ((Framework.ResManager)o).resPathData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resPathData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resDependData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResDependData ret = ((Framework.ResManager)o).resDependData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resDependData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_addonPackData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.AddonPackData ret = ((Framework.ResManager)o).addonPackData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index addonPackData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resPathData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResManager obj = (Framework.ResManager)o;
			// Setters read the target the same way. The new value at position 2 is type-checked
			// before the field is assigned, so a wrong type leaves the old value in place.
			Framework.ResPathData arg0 = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 2);
			obj.resPathData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resPathData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resDependData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResManager obj = (Framework.ResManager)o;
			Framework.ResDependData arg0 = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 2);
			obj.resDependData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resDependData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_addonPackData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResManager obj = (Framework.ResManager)o;
			Framework.AddonPackData arg0 = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 2);
			obj.addonPackData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index addonPackData on a nil value");
		}
	}
}
