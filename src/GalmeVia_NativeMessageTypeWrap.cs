/*
 * Exposes the NativeMessageType enum to Lua as a read-only table of named values plus an IntToEnum
 * conversion function. Register builds that table and then installs CheckType and Push as the
 * enum's hooks in the generic TypeTraits and StackTraits. Each getter pushes one fixed enum value
 * back to Lua.
 */
using System;
using LuaInterface;

public class GalmeVia_NativeMessageTypeWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar and RegFunction call must sit between BeginEnum and EndEnum to land in this
		// enum's table.
		L.BeginEnum(typeof(GalmeVia.NativeMessageType));
		// The null setter leaves each value read-only from Lua.
		L.RegVar("IOSPayComplete", get_IOSPayComplete, null);
		L.RegVar("TakePhoto", get_TakePhoto, null);
		L.RegVar("PayViewLoadSuccess", get_PayViewLoadSuccess, null);
		L.RegVar("PayViewClose", get_PayViewClose, null);
		L.RegVar("PayViewCallPay", get_PayViewCallPay, null);
		L.RegVar("WXLoginSuccess", get_WXLoginSuccess, null);
		L.RegVar("WXPaySuccess", get_WXPaySuccess, null);
		L.RegVar("WXSendMsgComplete", get_WXSendMsgComplete, null);
		L.RegVar("WXSubscribeSuccess", get_WXSubscribeSuccess, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are set after the table is closed, so the generic type-check and push paths
		// handle this enum through CheckType and Push.
		TypeTraits<GalmeVia.NativeMessageType>.Check = CheckType;
		StackTraits<GalmeVia.NativeMessageType>.Push = Push;
	}

	private static void Push(IntPtr L, GalmeVia.NativeMessageType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(GalmeVia.NativeMessageType), L, pos);	
	}

	/// <summary>
	/// The attribute marks each getter as a callback that native Lua code can invoke.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IOSPayComplete(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.IOSPayComplete);
		// The return value is the count of results left on the Lua stack, here the single pushed
		// value.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TakePhoto(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.TakePhoto);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_PayViewLoadSuccess(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.PayViewLoadSuccess);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_PayViewClose(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.PayViewClose);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_PayViewCallPay(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.PayViewCallPay);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_WXLoginSuccess(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.WXLoginSuccess);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_WXPaySuccess(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.WXPaySuccess);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_WXSendMsgComplete(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.WXSendMsgComplete);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_WXSubscribeSuccess(IntPtr L)
	{
		ToLua.Push(L, GalmeVia.NativeMessageType.WXSubscribeSuccess);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a Lua number, a double, and the cast truncates it, so 2.7 becomes
		// 2.
		GalmeVia.NativeMessageType arg0 = (GalmeVia.NativeMessageType)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
