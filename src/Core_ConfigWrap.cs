/*
 * Exposes Config to Lua as a static library named "Config". Each method stub checks its Lua
 * arguments, calls the matching Config method and pushes any result. Each field is exposed through
 * a getter and setter pair. Every stub catches C# exceptions and turns them into Lua errors, so a
 * failing Config call never unwinds through the native Lua stack.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Core_ConfigWrap
{
	/// <summary>
	/// Runs once when the Lua state is set up; the names given here are the keys Lua code uses.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Everything registered before EndStaticLibs lands in the same "Config" table.
		L.BeginStaticLibs("Config");
		L.RegFunction("SetAppUrl", SetAppUrl);
		L.RegFunction("GetAppUrl", GetAppUrl);
		L.RegFunction("GetHttpServer", GetHttpServer);
		L.RegFunction("Decode", Decode);
		L.RegFunction("DecodeChannel", DecodeChannel);
		L.RegFunction("OverrideFromServer", OverrideFromServer);
		// Each variable gets a getter and a setter, so Lua can both read and assign every field
		// registered here, including Urls.
		L.RegVar("Env", get_Env, set_Env);
		L.RegVar("ResVersion", get_ResVersion, set_ResVersion);
		L.RegVar("LocalVersion", get_LocalVersion, set_LocalVersion);
		L.RegVar("LatestVersion", get_LatestVersion, set_LatestVersion);
		L.RegVar("IsInAudit", get_IsInAudit, set_IsInAudit);
		L.RegVar("ChannelId", get_ChannelId, set_ChannelId);
		L.RegVar("WeChatAppId", get_WeChatAppId, set_WeChatAppId);
		L.RegVar("UrlConfig", get_UrlConfig, set_UrlConfig);
		L.RegVar("Urls", get_Urls, set_Urls);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAppUrl(IntPtr L)
	{
		try
		{
			// A Lua call with any count other than one argument raises a Lua error before Config
			// is touched.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Core.Config.SetAppUrl(arg0);
			// A return of 0 tells Lua the call left no results on the stack.
			return 0;
		}
		catch(Exception e)
		{
			// Converts the C# exception into a Lua error carrying its message.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAppUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = Core.Config.GetAppUrl();
			LuaDLL.lua_pushstring(L, o);
			// One result, the string pushed above.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHttpServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// A server name that was never merged makes Config throw KeyNotFoundException, which
			// the catch below turns into a Lua error.
			string o = Core.Config.GetHttpServer(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Decode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// JSON whose top level is not an object, or a value of the wrong type, fails inside
			// Config and comes back to Lua as an error.
			Core.Config.Decode(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DecodeChannel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Core.Config.DecodeChannel(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OverrideFromServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Unlike Decode, this takes an already built C# Dictionary<string, object> object
			// rather than JSON text.
			Dictionary<string, object> arg0 = (Dictionary<string, object>)ToLua.CheckObject<Dictionary<string, object>>(L, 1);
			Core.Config.OverrideFromServer(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Env(IntPtr L)
	{
		try
		{
			// Reads the field at the moment of the call, so a Decode made earlier is reflected
			// here.
			LuaDLL.lua_pushstring(L, Core.Config.Env);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResVersion(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Core.Config.ResVersion);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalVersion(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Core.Config.LocalVersion);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LatestVersion(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Core.Config.LatestVersion);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInAudit(IntPtr L)
	{
		try
		{
			// Pushed as a Lua boolean rather than a string, unlike every other getter here.
			LuaDLL.lua_pushboolean(L, Core.Config.IsInAudit);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChannelId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Core.Config.ChannelId);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeChatAppId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Core.Config.WeChatAppId);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UrlConfig(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Core.Config.UrlConfig);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Urls(IntPtr L)
	{
		try
		{
			// Pushes the dictionary object currently held in the Urls field.
			ToLua.PushSealed(L, Core.Config.Urls);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Env(IntPtr L)
	{
		try
		{
			// Each setter reads the new value from stack slot 2 and raises a Lua error if it is
			// not a string.
			Core.Config.Env = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResVersion(IntPtr L)
	{
		try
		{
			Core.Config.ResVersion = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LocalVersion(IntPtr L)
	{
		try
		{
			Core.Config.LocalVersion = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LatestVersion(IntPtr L)
	{
		try
		{
			Core.Config.LatestVersion = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsInAudit(IntPtr L)
	{
		try
		{
			// A value that is not a boolean raises a Lua error, and the field keeps its old value.
			Core.Config.IsInAudit = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChannelId(IntPtr L)
	{
		try
		{
			Core.Config.ChannelId = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WeChatAppId(IntPtr L)
	{
		try
		{
			Core.Config.WeChatAppId = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UrlConfig(IntPtr L)
	{
		try
		{
			Core.Config.UrlConfig = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Urls(IntPtr L)
	{
		try
		{
			// Swaps the whole dictionary object; OverrideFromServer then merges into this new
			// object, and the old one is no longer updated.
			Core.Config.Urls = (Dictionary<string, string>)ToLua.CheckObject<Dictionary<string, string>>(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
