using LuaInterface;

public class UnityEngine_KeyCodeWrap
{
	public static void Register(LuaState L)
	{
		// The enum table exists in Lua, but no values are registered.
		L.BeginEnum(typeof(UnityEngine.KeyCode));
		L.EndEnum();
	}
}
