/*
 * Exposes the Framework.ResStorageType enum to Lua as read-only Local and Remote fields plus
 * IntToEnum. It also installs the check and push hooks tolua uses when ResManager.Load and other
 * callers receive this enum.
 */
using System;
using LuaInterface;

public class Framework_ResStorageTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Framework.ResStorageType));
		L.RegVar("Local", get_Local, null);
		L.RegVar("Remote", get_Remote, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<Framework.ResStorageType>.Check = CheckType;
		StackTraits<Framework.ResStorageType>.Push = Push;
	}

	static void Push(IntPtr L, Framework.ResStorageType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(Framework.ResStorageType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Local(IntPtr L)
	{
		ToLua.Push(L, Framework.ResStorageType.Local);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Remote(IntPtr L)
	{
		ToLua.Push(L, Framework.ResStorageType.Remote);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number, and the cast truncates, so 2.9 becomes 2. Any
		// integer is accepted, named member or not.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Framework.ResStorageType o = (Framework.ResStorageType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
