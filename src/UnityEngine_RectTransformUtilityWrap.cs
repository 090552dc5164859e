/*
 * Registers RectTransformUtility as a Lua class over System.Object, with no members.
 */
using LuaInterface;

public class UnityEngine_RectTransformUtilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RectTransformUtility), typeof(System.Object), null);
		L.EndClass();
	}
}
