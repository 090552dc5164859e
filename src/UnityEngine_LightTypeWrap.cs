using LuaInterface;

public class UnityEngine_LightTypeWrap
{
	public static void Register(LuaState L)
	{
		// The enum table exists in Lua, but no values are registered.
		L.BeginEnum(typeof(UnityEngine.LightType));
		L.EndEnum();
	}
}
