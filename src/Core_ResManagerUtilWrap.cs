/*
 * Exposes ResManagerUtil to Lua as a static library with one function, which checks three typed
 * arguments and then forwards them.
 */
using System;
using LuaInterface;

public class Core_ResManagerUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ResManagerUtil");
		L.RegFunction("ResetAssetBundleSetting", ResetAssetBundleSetting);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetAssetBundleSetting(IntPtr L)
	{
		try
		{
			// The call must pass exactly three arguments.
			ToLua.CheckArgsCount(L, 3);
			// Each slot is checked against its Framework type, slots 1 to 3 in order. A mismatch
			// raises a Lua error before any of ResManager's fields changes, so the three fields
			// are never left half replaced.
			Framework.ResPathData arg0 = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			Framework.ResDependData arg1 = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 2);
			Framework.AddonPackData arg2 = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 3);
			Core.ResManagerUtil.ResetAssetBundleSetting(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
