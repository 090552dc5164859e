/*
 * Registers Collider2D as a Lua class derived from Behaviour, with no members.
 */
using LuaInterface;

public class UnityEngine_Collider2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Collider2D), typeof(UnityEngine.Behaviour), null);
		L.EndClass();
	}
}
