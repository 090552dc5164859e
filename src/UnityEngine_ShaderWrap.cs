/*
 * Registers Shader with Lua under UnityEngine.Object, adding no members.
 */
using LuaInterface;

public class UnityEngine_ShaderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Shader), typeof(UnityEngine.Object), null);
		L.EndClass();
	}
}
