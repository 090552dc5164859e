/*
 * Registers Screen as a Lua class over System.Object, with no members.
 */
using LuaInterface;

public class UnityEngine_ScreenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Screen), typeof(System.Object), null);
		L.EndClass();
	}
}
