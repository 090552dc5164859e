/*
 * Registers Physics2D as a Lua class over System.Object, with no members.
 */
using LuaInterface;

public class UnityEngine_Physics2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Physics2D), typeof(System.Object), null);
		L.EndClass();
	}
}
