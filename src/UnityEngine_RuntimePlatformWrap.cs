/*
 * Registers the RuntimePlatform enum with Lua; no enum values are added.
 */
using LuaInterface;

public class UnityEngine_RuntimePlatformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RuntimePlatform));
		L.EndEnum();
	}
}
