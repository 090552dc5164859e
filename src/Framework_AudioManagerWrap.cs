/*
 * Binds AudioManager, a MonoSingleton<AudioManager>, to Lua: Register maps each Lua name to a
 * static callback, plus __eq and __tostring. Simple setters check an exact argument count, read
 * typed values from slot 2 onward with the receiver in slot 1, call the C# member and return 0.
 * The Play and Stop callbacks branch on the argument count and the Lua types from slot 3 to pick a
 * C# overload, and return either an AudioPlayer or an int. Any C# exception becomes a Lua error.
 */
using System;
using LuaInterface;

public class Framework_AudioManagerWrap
{
	/// <summary>
	/// Names are bound exactly as spelled here, including SetBGMEnalbe and SetWranEnable, so Lua
	/// must call those spellings; __eq makes Lua's == on two wrapped objects go through
	/// op_Equality.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.AudioManager), typeof(Framework.MonoSingleton<Framework.AudioManager>), null);
		L.RegFunction("Awake", Awake);
		L.RegFunction("Clear", Clear);
		L.RegFunction("SetIsPause", SetIsPause);
		L.RegFunction("SetBGMVolume", SetBGMVolume);
		L.RegFunction("SetWarnVolume", SetWarnVolume);
		L.RegFunction("SetSoundVolume", SetSoundVolume);
		L.RegFunction("SetMute", SetMute);
		L.RegFunction("SetBGMEnalbe", SetBGMEnalbe);
		L.RegFunction("SetWranEnable", SetWranEnable);
		L.RegFunction("SetSoundEnable", SetSoundEnable);
		L.RegFunction("PlayBGM", PlayBGM);
		L.RegFunction("StopBGM", StopBGM);
		L.RegFunction("SetSingleWarnVolume", SetSingleWarnVolume);
		L.RegFunction("RevertSingleWarnVolume", RevertSingleWarnVolume);
		L.RegFunction("PlayWarn", PlayWarn);
		L.RegFunction("StopWarn", StopWarn);
		L.RegFunction("PlayWWWWarn", PlayWWWWarn);
		L.RegFunction("SetSingleSoundVolume", SetSingleSoundVolume);
		L.RegFunction("RevertSingleSoundVolume", RevertSingleSoundVolume);
		L.RegFunction("PlaySound", PlaySound);
		L.RegFunction("PlayWWWSound", PlayWWWSound);
		L.RegFunction("StopSound", StopSound);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lets Lua call Awake directly on the object in slot 1, in addition to the call Unity itself
	/// makes when the component loads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			obj.Awake();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver; any extra Lua argument makes CheckArgsCount raise an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			// luaL_checkboolean needs an actual Lua boolean in slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsPause(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBGMVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			// Lua numbers are doubles; the cast to float may lose precision, so 0.1 becomes the
			// nearest float value.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBGMVolume(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWarnVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetWarnVolume(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSoundVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSoundVolume(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			// Numbers or nil in slot 2 are rejected by luaL_checkboolean rather than treated as
			// true or false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMute(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBGMEnalbe(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBGMEnalbe(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWranEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetWranEnable(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSoundEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSoundEnable(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBGM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.PlayBGM(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// StopBGM takes a string argument just as PlayBGM does, so a call without it fails the count
	/// check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopBGM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.StopBGM(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSingleWarnVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			// The int cast truncates toward zero, so 2.9 from Lua becomes index 2; the volume in
			// slot 3 goes through as a float.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSingleWarnVolume(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RevertSingleWarnVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			// Takes only the index, truncated the same way as in SetSingleWarnVolume.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RevertSingleWarnVolume(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayWarn(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values passed, receiver included; the branches below
			// test it together with the Lua types from slot 3 to choose one PlayWarn overload.
			int count = LuaDLL.lua_gettop(L);

			// With only a name, the overload's AudioPlayer is pushed back as a Lua object.
			if (count == 2)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.AudioPlayer o = obj.PlayWarn(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<bool>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Framework.AudioPlayer o = obj.PlayWarn(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				int o = obj.PlayWarn(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<LuaFunction, LuaTable>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The unchecked ToLuaFunction and ToLuaTable are enough here because CheckTypes
				// has already confirmed both types.
				LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				LuaTable arg2 = ToLua.ToLuaTable(L, 4);
				int o = obj.PlayWarn(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				int o = obj.PlayWarn(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 5)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				int o = obj.PlayWarn(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.AudioManager.PlayWarn");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike PlayWarn, StopWarn chooses its overload by count alone: a name, a name with an
	/// Action, or a name with a Lua function and table; every branch returns 0 values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopWarn(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.StopWarn(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.StopWarn(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.StopWarn(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.AudioManager.StopWarn");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches exactly like PlayWarn, with the same counts and type tests in the same order, but
	/// calls the PlayWWWWarn overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayWWWWarn(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.AudioPlayer o = obj.PlayWWWWarn(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<bool>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Framework.AudioPlayer o = obj.PlayWWWWarn(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				int o = obj.PlayWWWWarn(arg0, arg1);
				// The int from a callback overload reaches Lua as a plain number.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<LuaFunction, LuaTable>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				LuaTable arg2 = ToLua.ToLuaTable(L, 4);
				int o = obj.PlayWWWWarn(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				int o = obj.PlayWWWWarn(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 5)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				int o = obj.PlayWWWWarn(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.AudioManager.PlayWWWWarn");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors SetSingleWarnVolume for sounds: an index truncated to int in slot 2 and a float
	/// volume in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSingleSoundVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSingleSoundVolume(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One truncated int index after the receiver; nothing comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RevertSingleSoundVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RevertSingleSoundVolume(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the PlayWarn dispatch order; the branch taken decides whether Lua receives an
	/// AudioPlayer object or an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.AudioPlayer o = obj.PlaySound(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<bool>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Framework.AudioPlayer o = obj.PlaySound(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				int o = obj.PlaySound(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<LuaFunction, LuaTable>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				LuaTable arg2 = ToLua.ToLuaTable(L, 4);
				int o = obj.PlaySound(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				int o = obj.PlaySound(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 5)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.AudioManager.PlaySound");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same dispatch as PlaySound, calling the PlayWWWSound overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayWWWSound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				Framework.AudioPlayer o = obj.PlayWWWSound(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<bool>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				Framework.AudioPlayer o = obj.PlayWWWSound(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				int o = obj.PlayWWWSound(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<LuaFunction, LuaTable>(L, 3))
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				LuaTable arg2 = ToLua.ToLuaTable(L, 4);
				int o = obj.PlayWWWSound(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				int o = obj.PlayWWWSound(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 5)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				int o = obj.PlayWWWSound(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				// Reached for fewer than 2 or more than 5 values.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.AudioManager.PlayWWWSound");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count only, like StopWarn: 2 for a name, 3 adds an Action, 4 adds a Lua function
	/// and a table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopSound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.StopSound(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.StopSound(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// In the four-value form slots 3 and 4 are both checked, and a non-function or
				// non-table raises an error instead of trying another overload.
				Framework.AudioManager obj = (Framework.AudioManager)ToLua.CheckObject<Framework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.StopSound(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.AudioManager.StopSound");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua's == for these objects by reading both slots and comparing them as
	/// UnityEngine.Object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not check the type; a value that is not a UnityEngine.Object fails the
			// cast and becomes a Lua error through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used rather than reference comparison, so a
			// destroyed object compares equal to null.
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
