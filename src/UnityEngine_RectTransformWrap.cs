/*
 * Registers RectTransform with Lua under Transform, adding no members of its own.
 */
using LuaInterface;

public class UnityEngine_RectTransformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RectTransform), typeof(UnityEngine.Transform), null);
		L.EndClass();
	}
}
