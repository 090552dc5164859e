/*
 * Registers the Space enum with Lua; no enum values are added.
 */
using LuaInterface;

public class UnityEngine_SpaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Space));
		L.EndEnum();
	}
}
