/*
 * Binds VideoManager to Lua as a subclass of its singleton base. It covers pause, volume and mute,
 * playback onto full-screen, scene, texture or material targets, and stopping. Playback works from
 * files and, except for material, from URLs. The Play and Stop functions are overloaded by
 * argument count. For Play, the shortest form returns the bool from the C# call, the next form
 * adds a Lua function converted to a System.Action, and the longest adds a Lua function plus a
 * table passed through unconverted. Every count includes the receiver at index 1.
 */
using System;
using LuaInterface;

public class Framework_VideoManagerWrap
{
	public static void Register(LuaState L)
	{
		// Only members declared on VideoManager are listed; inherited ones come from the base
		// registration.
		L.BeginClass(typeof(Framework.VideoManager), typeof(Framework.MonoSingleton<Framework.VideoManager>), null);
		L.RegFunction("Awake", Awake);
		L.RegFunction("Clear", Clear);
		L.RegFunction("SetIsPause", SetIsPause);
		L.RegFunction("SetVolume", SetVolume);
		L.RegFunction("SetMute", SetMute);
		L.RegFunction("PlayFullScreenVideoFile", PlayFullScreenVideoFile);
		L.RegFunction("PlaySceneVideoFile", PlaySceneVideoFile);
		L.RegFunction("PlayTextureVideoFile", PlayTextureVideoFile);
		L.RegFunction("PlayMaterialVideoFile", PlayMaterialVideoFile);
		L.RegFunction("PlayFullScreenVideoUrl", PlayFullScreenVideoUrl);
		L.RegFunction("PlaySceneVideoUrl", PlaySceneVideoUrl);
		L.RegFunction("PlayTextureVideoUrl", PlayTextureVideoUrl);
		L.RegFunction("StopVideo", StopVideo);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			// Awake is registered again here even though the base registers one, so lookup on
			// VideoManager finds this entry first.
			ToLua.CheckArgsCount(L, 1);
			Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
			obj.Awake();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Clear takes only the receiver; vm:Clear(true) fails the one-value count.
			ToLua.CheckArgsCount(L, 1);
			Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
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
			Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
			// Index 2 is the pause flag. A nil or a number here raises an error instead of being
			// read as truthy or falsy.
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
	static int SetVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
			// Volume crosses as a Lua double narrowed to float. No range is enforced here, so 1.5
			// or -1 reach SetVolume unchanged apart from the narrowing.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetVolume(arg0);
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
			Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
			// Same boolean rule as SetIsPause: only true or false passes.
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
	static int PlayFullScreenVideoFile(IntPtr L)
	{
		try
		{
			// The total count, receiver included, picks the overload.
			// vm:PlayFullScreenVideoFile(path) gives 2, adding a callback gives 3, and adding a
			// function and a table gives 4.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Only this form yields a value. The bool from the C# call is pushed and 1
				// returned, so Lua gets true or false here and nothing from the callback forms.
				bool o = obj.PlayFullScreenVideoFile(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// Within a branch, types are checked in stack order, so a wrong receiver is
				// reported before a wrong path.
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// CheckDelegate turns the Lua function at index 3 into a System.Action; a value of
				// another type raises a Lua error.
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.PlayFullScreenVideoFile(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Both values must be present and of the right Lua type. The function is passed as
				// a LuaFunction reference, not converted to a delegate.
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.PlayFullScreenVideoFile(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Counts of 1, or of 5 and above, land here; a call that forgets the path is one
				// example.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.PlayFullScreenVideoFile");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySceneVideoFile(IntPtr L)
	{
		try
		{
			// Same three overloads and counts as the full-screen variant, differing only in the C#
			// method reached.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The binding checks only the type at index 2, not its content, so an empty path
				// is forwarded.
				bool o = obj.PlaySceneVideoFile(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.PlaySceneVideoFile(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.PlaySceneVideoFile(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.PlaySceneVideoFile");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayTextureVideoFile(IntPtr L)
	{
		try
		{
			// A render target adds one value, so each count here is one higher than in the
			// full-screen and scene variants: 3, 4 and 5.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The value at index 3 must be a RenderTexture; a Texture2D or a number raises an
				// error before playback is attempted.
				UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)ToLua.CheckObject<UnityEngine.RenderTexture>(L, 3);
				bool o = obj.PlayTextureVideoFile(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)ToLua.CheckObject<UnityEngine.RenderTexture>(L, 3);
				// The callback moves to index 4 because the texture occupies index 3.
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.PlayTextureVideoFile(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)ToLua.CheckObject<UnityEngine.RenderTexture>(L, 3);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				// Longest form: receiver, path, texture, function and table, giving a count of 5.
				LuaTable arg3 = ToLua.CheckLuaTable(L, 5);
				obj.PlayTextureVideoFile(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.PlayTextureVideoFile");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayMaterialVideoFile(IntPtr L)
	{
		try
		{
			// Material playback uses the same 3, 4, 5 count scheme as the texture variant, with a
			// Material at index 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.Material arg1 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				// The C# bool goes back through the Lua stack; the callback forms below return
				// nothing to Lua.
				bool o = obj.PlayMaterialVideoFile(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.Material arg1 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.PlayMaterialVideoFile(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.Material arg1 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				// A function without the table gives a count of 4 and is taken as the
				// System.Action form. The LuaFunction overload is reached only with all five
				// values.
				LuaTable arg3 = ToLua.CheckLuaTable(L, 5);
				obj.PlayMaterialVideoFile(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.PlayMaterialVideoFile");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayFullScreenVideoUrl(IntPtr L)
	{
		try
		{
			// URL playback works like file playback: the string at index 2 is passed as given, and
			// counts 2, 3 and 4 select the same three overload shapes.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool o = obj.PlayFullScreenVideoUrl(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.PlayFullScreenVideoUrl(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.PlayFullScreenVideoUrl(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.PlayFullScreenVideoUrl");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySceneVideoUrl(IntPtr L)
	{
		try
		{
			// Same dispatch as PlayFullScreenVideoUrl, routed to the scene target.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool o = obj.PlaySceneVideoUrl(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.PlaySceneVideoUrl(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.PlaySceneVideoUrl(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.PlaySceneVideoUrl");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayTextureVideoUrl(IntPtr L)
	{
		try
		{
			// Texture-target URL playback, with counts 3, 4 and 5 like PlayTextureVideoFile.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)ToLua.CheckObject<UnityEngine.RenderTexture>(L, 3);
				bool o = obj.PlayTextureVideoUrl(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)ToLua.CheckObject<UnityEngine.RenderTexture>(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.PlayTextureVideoUrl(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)ToLua.CheckObject<UnityEngine.RenderTexture>(L, 3);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				LuaTable arg3 = ToLua.CheckLuaTable(L, 5);
				obj.PlayTextureVideoUrl(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.PlayTextureVideoUrl");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopVideo(IntPtr L)
	{
		try
		{
			// StopVideo has the same three shapes as the Play functions, but none pushes a result,
			// so every branch returns 0 and Lua receives no values.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The string at index 2 is forwarded unchanged; StopVideo decides which playback
				// it refers to.
				obj.StopVideo(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// With a count of 3, the value at index 3 must be a function that converts to
				// System.Action. A table there is an error, not the start of the four-value form.
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.StopVideo(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.VideoManager obj = (Framework.VideoManager)ToLua.CheckObject<Framework.VideoManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.StopVideo(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// A call with only the receiver, vm:StopVideo(), has a count of 1 and ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.VideoManager.StopVideo");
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
			// Unity's overloaded == compares the underlying objects, so a destroyed VideoManager
			// equals null.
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
