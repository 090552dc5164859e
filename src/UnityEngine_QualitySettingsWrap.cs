/*
 * Registers QualitySettings with Lua under UnityEngine.Object, adding no members.
 */
using LuaInterface;

public class UnityEngine_QualitySettingsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.QualitySettings), typeof(UnityEngine.Object), null);
		L.EndClass();
	}
}
