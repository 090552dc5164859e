/*
 * Registers TextMesh with Lua as a Component subclass, adding no members.
 */
using LuaInterface;

public class UnityEngine_TextMeshWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.TextMesh), typeof(UnityEngine.Component), null);
		L.EndClass();
	}
}
