/*
 * Registers Unity's CameraClearFlags enum with Lua, adding no value fields here.
 */
using LuaInterface;

public class UnityEngine_CameraClearFlagsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.CameraClearFlags));
		L.EndEnum();
	}
}
