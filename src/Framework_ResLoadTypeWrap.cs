/*
 * Exposes the Framework.ResLoadType enum to Lua as read-only fields plus IntToEnum. It also
 * installs the check and push hooks tolua uses when this enum is an argument, as in
 * ResManager.Load.
 */
using System;
using LuaInterface;

public class Framework_ResLoadTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Framework.ResLoadType));
		L.RegVar("Synchronize", get_Synchronize, null);
		L.RegVar("Asynchronize", get_Asynchronize, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<Framework.ResLoadType>.Check = CheckType;
		StackTraits<Framework.ResLoadType>.Push = Push;
	}

	static void Push(IntPtr L, Framework.ResLoadType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(Framework.ResLoadType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Synchronize(IntPtr L)
	{
		ToLua.Push(L, Framework.ResLoadType.Synchronize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Asynchronize(IntPtr L)
	{
		ToLua.Push(L, Framework.ResLoadType.Asynchronize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the cast truncates, so 1.7 becomes 1. Any
		// integer is accepted, including one that names no member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Framework.ResLoadType o = (Framework.ResLoadType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
