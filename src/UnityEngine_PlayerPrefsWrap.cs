/*
 * Registers PlayerPrefs as a Lua class over System.Object, adding no members.
 */
using LuaInterface;

public class UnityEngine_PlayerPrefsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.PlayerPrefs), typeof(System.Object), null);
		L.EndClass();
	}
}
