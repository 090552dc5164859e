/*
 * Registers an empty Lua static library named Debugger, with no members.
 */
using LuaInterface;

public class LuaInterface_DebuggerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Debugger");
		L.EndStaticLibs();
	}
}
