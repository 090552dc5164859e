/*
 * Registers Collision2D as a Lua class under System.Object, with no members.
 */
using LuaInterface;

public class UnityEngine_Collision2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Collision2D), typeof(System.Object), null);
		L.EndClass();
	}
}
