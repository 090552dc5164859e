/*
 * Registers ContactPoint2D for Lua with a null base type and no members.
 */
using LuaInterface;

public class UnityEngine_ContactPoint2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ContactPoint2D), null, null);
		L.EndClass();
	}
}
