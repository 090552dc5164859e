/*
 * Registers RaycastHit2D with Lua as a class with no base and no members.
 */
using LuaInterface;

public class UnityEngine_RaycastHit2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RaycastHit2D), null, null);
		L.EndClass();
	}
}
