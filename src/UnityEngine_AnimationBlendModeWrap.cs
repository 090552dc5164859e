/*
 * Registers Unity's AnimationBlendMode enum with Lua, adding no value fields here.
 */
using LuaInterface;

public class UnityEngine_AnimationBlendModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AnimationBlendMode));
		L.EndEnum();
	}
}
