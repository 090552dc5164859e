/*
 * Registers the TextureFormat enum with Lua; no enum values are added.
 */
using LuaInterface;

public class UnityEngine_TextureFormatWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.TextureFormat));
		L.EndEnum();
	}
}
