/*
 * Exposes GalmeVia.NativeManager, a MonoSingleton subclass, to Lua. Each callback expects the
 * manager as argument 1 (colon syntax) and checks the exact argument count, receiver included. It
 * then converts the remaining values to strings, ints, booleans, enums or Lua references and
 * forwards them to the instance method of the same name. Methods with a result push one boolean or
 * string and return 1, and the rest return 0. No New is registered, so Lua cannot construct the
 * manager and must work with an instance it already holds.
 */
using System;
using LuaInterface;

public class GalmeVia_NativeManagerWrap
{
	public static void Register(LuaState L)
	{
		// The base is the MonoSingleton generic over this type, so this class is linked to
		// whatever is registered for that base.
		L.BeginClass(typeof(GalmeVia.NativeManager), typeof(Framework.MonoSingleton<GalmeVia.NativeManager>), null);
		L.RegFunction("InitNotifyBridge", InitNotifyBridge);
		L.RegFunction("SetupAudio", SetupAudio);
		L.RegFunction("GetDeviceId", GetDeviceId);
		L.RegFunction("IsPad", IsPad);
		L.RegFunction("GetDeviceModel", GetDeviceModel);
		L.RegFunction("GetOperatingSystem", GetOperatingSystem);
		L.RegFunction("IsWeChatInstalled", IsWeChatInstalled);
		L.RegFunction("LoginWeChat", LoginWeChat);
		L.RegFunction("PayWeChat", PayWeChat);
		L.RegFunction("SelectPhoto", SelectPhoto);
		L.RegFunction("TakePhoto", TakePhoto);
		L.RegFunction("InitIOSPayObserver", InitIOSPayObserver);
		L.RegFunction("PayIOS", PayIOS);
		L.RegFunction("DoIOSPayRestore", DoIOSPayRestore);
		L.RegFunction("GetIAPVerifyStatus", GetIAPVerifyStatus);
		L.RegFunction("GetIAPVerifyVerID", GetIAPVerifyVerID);
		L.RegFunction("GetIAPVerifyReceipt", GetIAPVerifyReceipt);
		L.RegFunction("SetIAPVerifyStatus", SetIAPVerifyStatus);
		L.RegFunction("ShowCommonWebView", ShowCommonWebView);
		L.RegFunction("ShowPayView", ShowPayView);
		L.RegFunction("ShowAppReview", ShowAppReview);
		L.RegFunction("SetClipboard", SetClipboard);
		L.RegFunction("GetClipboard", GetClipboard);
		L.RegFunction("Share", Share);
		L.RegFunction("SubscribeMessage", SubscribeMessage);
		L.RegFunction("LaunchApp", LaunchApp);
		L.RegFunction("ShowQrcodeLoginView", ShowQrcodeLoginView);
		L.RegFunction("OpenAppInAppStore", OpenAppInAppStore);
		L.RegFunction("IsAppInstalled", IsAppInstalled);
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("RemoveAllListener", RemoveAllListener);
		L.RegFunction("NativeSendMessage", NativeSendMessage);
		// __eq replaces Lua's default identity test for this userdata. See op_Equality for how the
		// two values are compared.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitNotifyBridge(IntPtr L)
	{
		try
		{
			// A count of 1 is the receiver alone. manager:InitNotifyBridge() passes one value,
			// while manager.InitNotifyBridge() with a dot passes none and fails here.
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.InitNotifyBridge();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetupAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.SetupAudio();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			// The string result is pushed with lua_pushstring and counted as the single return
			// value.
			string o = obj.GetDeviceId();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			// The result crosses to Lua as a real boolean, not a number.
			bool o = obj.IsPad();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string o = obj.GetDeviceModel();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOperatingSystem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string o = obj.GetOperatingSystem();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsWeChatInstalled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			bool o = obj.IsWeChatInstalled();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginWeChat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.LoginWeChat();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PayWeChat(IntPtr L)
	{
		try
		{
			// Two values are expected: the receiver and the one string PayWeChat takes.
			ToLua.CheckArgsCount(L, 2);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.PayWeChat(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SelectPhoto(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.SelectPhoto();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TakePhoto(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.TakePhoto();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitIOSPayObserver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.InitIOSPayObserver();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PayIOS(IntPtr L)
	{
		try
		{
			// PayIOS needs the receiver plus two strings, so the count is 3, and both strings are
			// forwarded in slot order.
			ToLua.CheckArgsCount(L, 3);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.PayIOS(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoIOSPayRestore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.DoIOSPayRestore();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIAPVerifyStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			bool o = obj.GetIAPVerifyStatus();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIAPVerifyVerID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string o = obj.GetIAPVerifyVerID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIAPVerifyReceipt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string o = obj.GetIAPVerifyReceipt();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIAPVerifyStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			// luaL_checkboolean reads slot 2 as a Lua boolean for SetIAPVerifyStatus.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIAPVerifyStatus(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowCommonWebView(IntPtr L)
	{
		try
		{
			// ShowCommonWebView and ShowPayView share this shape: the receiver plus two strings,
			// passed on in the order given.
			ToLua.CheckArgsCount(L, 3);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.ShowCommonWebView(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPayView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.ShowPayView(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowAppReview(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			obj.ShowAppReview();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClipboard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetClipboard(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClipboard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string o = obj.GetClipboard();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Share(IntPtr L)
	{
		try
		{
			// Share takes four values: the receiver, two numbers and a string.
			ToLua.CheckArgsCount(L, 4);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero, so 2.7
			// arrives as 2 and -1.5 as -1. No range check is made before the cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			obj.Share(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubscribeMessage(IntPtr L)
	{
		try
		{
			// SubscribeMessage takes five values: the receiver, a string, an integer and two more
			// strings, in that order.
			ToLua.CheckArgsCount(L, 5);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 is truncated to int the same way as Share's numbers.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.SubscribeMessage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LaunchApp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.LaunchApp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowQrcodeLoginView(IntPtr L)
	{
		try
		{
			// The receiver plus four strings, all forwarded in their slot order.
			ToLua.CheckArgsCount(L, 5);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.ShowQrcodeLoginView(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenAppInAppStore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 is read as a boolean, and the method's own boolean result is pushed back as
			// the single return value.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.OpenAppInAppStore(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAppInstalled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The answer for the given string is pushed as one Lua boolean.
			bool o = obj.IsAppInstalled(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			// The message type arrives as a ToLua enum value and must be a NativeMessageType, or
			// CheckObject raises a Lua error.
			GalmeVia.NativeMessageType arg0 = (GalmeVia.NativeMessageType)ToLua.CheckObject(L, 2, typeof(GalmeVia.NativeMessageType));
			// The function and table are wrapped as LuaFunction and LuaTable objects, so the
			// manager receives C# handles to them rather than raw stack slots.
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			obj.AddListener(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		try
		{
			// RemoveListener reads the same enum, function and table triple as AddListener, in the
			// same slots.
			ToLua.CheckArgsCount(L, 4);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			GalmeVia.NativeMessageType arg0 = (GalmeVia.NativeMessageType)ToLua.CheckObject(L, 2, typeof(GalmeVia.NativeMessageType));
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			obj.RemoveListener(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListener(IntPtr L)
	{
		try
		{
			// Only the receiver and a message type are read. No function or table is passed to
			// RemoveAllListener.
			ToLua.CheckArgsCount(L, 2);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			GalmeVia.NativeMessageType arg0 = (GalmeVia.NativeMessageType)ToLua.CheckObject(L, 2, typeof(GalmeVia.NativeMessageType));
			obj.RemoveAllListener(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NativeSendMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GalmeVia.NativeManager obj = (GalmeVia.NativeManager)ToLua.CheckObject<GalmeVia.NativeManager>(L, 1);
			// The one string is forwarded to NativeSendMessage, and nothing is returned to Lua.
			string arg0 = ToLua.CheckString(L, 2);
			obj.NativeSendMessage(arg0);
			return 0;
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
			// Both operands are fetched without type checks and cast to UnityEngine.Object. A
			// value of another type makes the cast throw, and the catch raises that as a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This == is Unity's overload for UnityEngine.Object, so a destroyed object compares
			// equal to null, and the result is pushed as one boolean.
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
