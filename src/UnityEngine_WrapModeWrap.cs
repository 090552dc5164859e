/*
 * Registers the WrapMode enum with Lua; no enum values are added.
 */
using LuaInterface;

public class UnityEngine_WrapModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.WrapMode));
		L.EndEnum();
	}
}
