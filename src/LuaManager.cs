/*
 * Owns the single Lua state: Awake creates it, binds the C# wrappers and adds the Lua search path.
 * StartMain runs Main.lua and calls its Main, and OnDestroy disposes the state.
 */
using Framework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 管理Lua虚拟机：绑定C#接口，运行Lua主脚本
/// </summary>
public class LuaManager : MonoSingleton<LuaManager>
{
    public LuaState luaState { get; private set; }

    public override void Awake()
    {
        base.Awake();
        luaState = new LuaState();
        LuaBinder.Bind(luaState);
        luaState.AddSearchPath(Application.streamingAssetsPath + "/Lua");
    }

    /// <summary>
    /// Runs Lua/Main.lua of the app data and calls its Main.
    /// </summary>
    public void StartMain()
    {
        // Needs Awake to have run first, since luaState is null before then and again after
        // OnDestroy.
        luaState.DoFile(Application.streamingAssetsPath + "/Lua/Main.lua");
        LuaFunction main = luaState.GetFunction("Main");
        main.Call();
        // The function handle is released as soon as the call returns.
        main.Dispose();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        luaState.Dispose();
        luaState = null;
    }
}
