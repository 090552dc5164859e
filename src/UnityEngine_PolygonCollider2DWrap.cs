/*
 * Registers PolygonCollider2D with Lua under Collider2D, adding no members of its own.
 */
using LuaInterface;

public class UnityEngine_PolygonCollider2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.PolygonCollider2D), typeof(UnityEngine.Collider2D), null);
		L.EndClass();
	}
}
