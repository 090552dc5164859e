/*
 * Registers Rigidbody2D with Lua as a Component subclass, adding no members.
 */
using LuaInterface;

public class UnityEngine_Rigidbody2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rigidbody2D), typeof(UnityEngine.Component), null);
		L.EndClass();
	}
}
