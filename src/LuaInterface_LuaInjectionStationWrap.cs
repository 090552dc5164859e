/*
 * Registers LuaInjectionStation as a Lua class under System.Object, with no members.
 */
using LuaInterface;

public class LuaInterface_LuaInjectionStationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaInterface.LuaInjectionStation), typeof(System.Object), null);
		L.EndClass();
	}
}
