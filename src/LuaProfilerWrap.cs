/*
 * Registers LuaProfiler as a Lua class under System.Object, exposing no members.
 */
using LuaInterface;

public class LuaProfilerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaProfiler), typeof(System.Object), null);
		L.EndClass();
	}
}
