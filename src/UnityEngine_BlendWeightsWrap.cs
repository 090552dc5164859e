/*
 * Registers Unity's BlendWeights enum with Lua, adding no value fields here.
 */
using LuaInterface;

public class UnityEngine_BlendWeightsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.BlendWeights));
		L.EndEnum();
	}
}
