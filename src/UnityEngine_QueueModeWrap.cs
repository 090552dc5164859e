/*
 * Registers the QueueMode enum with Lua; no enum values are added.
 */
using LuaInterface;

public class UnityEngine_QueueModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.QueueMode));
		L.EndEnum();
	}
}
