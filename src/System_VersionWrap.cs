/*
 * Registers System.Version as a Lua class under System.Object, with no members.
 */
using LuaInterface;

public class System_VersionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Version), typeof(System.Object), null);
		L.EndClass();
	}
}
