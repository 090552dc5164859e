/*
 * Registers an empty Lua static library named Path, with no members.
 */
using LuaInterface;

public class System_IO_PathWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Path");
		L.EndStaticLibs();
	}
}
