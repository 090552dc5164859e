/*
 * Registers BoxCollider2D as a Lua class derived from Collider2D, with no members.
 */
using LuaInterface;

public class UnityEngine_BoxCollider2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.BoxCollider2D), typeof(UnityEngine.Collider2D), null);
		L.EndClass();
	}
}
