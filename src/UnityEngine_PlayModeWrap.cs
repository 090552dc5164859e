/*
 * Registers the PlayMode enum with Lua; no enum values are added.
 */
using LuaInterface;

public class UnityEngine_PlayModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.PlayMode));
		L.EndEnum();
	}
}
