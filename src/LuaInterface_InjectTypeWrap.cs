/*
 * Exposes the InjectType enum to Lua as named fields plus an IntToEnum converter. It also installs
 * the enum-specific check and push hooks that generic stack code uses for this type.
 */
using System;
using LuaInterface;

public class LuaInterface_InjectTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(LuaInterface.InjectType));
		// Each field is registered with a null setter, so no setter is given for it.
		L.RegVar("None", get_None, null);
		L.RegVar("After", get_After, null);
		L.RegVar("Before", get_Before, null);
		L.RegVar("Replace", get_Replace, null);
		L.RegVar("ReplaceWithPreInvokeBase", get_ReplaceWithPreInvokeBase, null);
		L.RegVar("ReplaceWithPostInvokeBase", get_ReplaceWithPostInvokeBase, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These static hooks are set after EndEnum, so generic TypeTraits and StackTraits calls
		// for InjectType use CheckType and Push below.
		TypeTraits<LuaInterface.InjectType>.Check = CheckType;
		StackTraits<LuaInterface.InjectType>.Push = Push;
	}

	static void Push(IntPtr L, LuaInterface.InjectType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(LuaInterface.InjectType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, LuaInterface.InjectType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_After(IntPtr L)
	{
		ToLua.Push(L, LuaInterface.InjectType.After);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Before(IntPtr L)
	{
		ToLua.Push(L, LuaInterface.InjectType.Before);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Replace(IntPtr L)
	{
		ToLua.Push(L, LuaInterface.InjectType.Replace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReplaceWithPreInvokeBase(IntPtr L)
	{
		ToLua.Push(L, LuaInterface.InjectType.ReplaceWithPreInvokeBase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReplaceWithPostInvokeBase(IntPtr L)
	{
		ToLua.Push(L, LuaInterface.InjectType.ReplaceWithPostInvokeBase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and a non-number gives 0; the int cast truncates toward
		// zero, so 2.9 becomes 2, and the enum cast accepts any int, matching member or not.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		LuaInterface.InjectType o = (LuaInterface.InjectType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
