/*
 * Checks that framework classes can be used from Lua through the generated binder. Each test gets
 * a fresh directory from Reset and its own LuaState with LuaBinder bound, plus a global table t
 * that Lua callbacks receive as self and write their results into. Work that finishes later, such
 * as sounds, HTTP replies and resource loads, is awaited by having RunUntil poll a Lua expression
 * through Eval. Tests that need the running program use LuaManager.instance.luaState instead, and
 * RunMain starts the whole app with given Lua files and waits for its last print.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Framework;
using LuaInterface;
using UnityEngine;
using Xunit;
using static TestEngine;

public class BinderTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test calls Reset and creates its own
    /// LuaState; field initialisers run before the constructor body, so L exists when it is bound.
    /// </summary>
    readonly string _dir = Reset();
    readonly LuaState L = new LuaState();

    public BinderTests()
    {
        // Binding must come first so the Framework and GalmeVia tables exist before any script
        // names them; t is then created as the shared sink for callback results.
        LuaBinder.Bind(L);
        L.DoString("t = {}");
    }

    /// <summary>
    /// Returns only the first value of the expression, so a Lua nil reads as null and Lua numbers
    /// come back as doubles, as in 0.0 and 7.0 below.
    /// </summary>
    object Eval(string e) => L.DoString("return " + e)[0];

    /// <summary>
    /// A WAV file of 8-bit mono samples at 1000 a second, the given number of them.
    /// </summary>
    static byte[] Wav(int samples)
    {
        // Size check for 100 samples: the RIFF size is 36 + 100 = 136, which counts the 4 bytes of
        // "WAVE", the 24-byte fmt chunk with its header and the 8-byte data header.
        var s = new MemoryStream();
        var w = new BinaryWriter(s);
        w.Write("RIFF"u8);
        w.Write(36 + samples);
        w.Write("WAVEfmt "u8);
        // Fmt chunk as little-endian ints: chunk size 16; format 1 and 1 channel packed as two
        // shorts; 1000 samples a second; 1000 bytes a second, since each sample is one byte; block
        // align 1 and 8 bits a sample packed as two shorts.
        foreach (int i in new[] { 16, 1 | 1 << 16, 1000, 1000, 1 | 8 << 16 })
        {
            w.Write(i);
        }
        w.Write("data"u8);
        w.Write(samples);
        // The samples are all zero bytes; only their count matters, since it sets the clip length.
        w.Write(new byte[samples]);
        return s.ToArray();
    }

    [Fact]
    public void AudioManagerPlaysASoundOfItsBundleAndCallsBackAtItsEnd()
    {
        // 100 samples at 1000 a second make a clip 0.1 s long.
        Zip(_dir + "/app/Res/sound.ab", ("s/a.wav", Wav(100)));
        // The path table maps the sound to its bundle; the empty depend table means no other
        // bundle has to load first.
        ResManager.instance.resPathData = new ResPathData();
        ResManager.instance.resPathData.AddBundleName("s/a.wav", "sound.ab");
        ResManager.instance.resDependData = new ResDependData();
        int start = Time.frameCount;
        Assert.Equal(0.0, Eval("Framework.AudioManager.instance:PlaySound('s/a.wav', function(self) self.ended = true end, t)"));
        Assert.True(RunUntil(() => Eval("t.ended") != null, 0.01f));
        // Counting frames at the 0.01 passed to RunUntil, the end callback must not arrive before
        // the 0.1 s that the 100 samples last.
        Assert.True((Time.frameCount - start) * 0.01f >= 0.1f);
    }

    [Fact]
    public void HttpManagerPostsAJsonRequestAndCallsBackWithTheResponse()
    {
        // The server echoes the request body, so t.text equals the JSON built from the single
        // parameter, {"k":"v"}.
        string url = Serve(c => Encoding.UTF8.GetBytes(new StreamReader(c.Request.InputStream).ReadToEnd()));
        L.DoString($@"local q = Framework.HttpRequest_JsonData.New('{url}') q:AddParameter('k', 'v')
            Framework.HttpManager.instance:Request(q, function(self, r) self.text = r.text end, t)");
        Assert.True(RunUntil(() => "{\"k\":\"v\"}".Equals(Eval("t.text"))));
    }

    [Fact]
    public void NativeMessagesReachTheLuaListenerOfTheirTypeOnce()
    {
        // The second message of the same type still leaves t.code as "code", which is how the test
        // shows the listener ran only once.
        L.DoString(@"local n = GalmeVia.NativeManager.instance
            n:AddListener(GalmeVia.NativeMessageType.WXLoginSuccess, function(self, code) self.code = code end, t)
            n:NativeSendMessage('30$code') n:NativeSendMessage('30$again')");
        Assert.Equal("code", Eval("t.code"));
    }

    [Fact]
    public void TheKeyboardLiftsTheContainerByItsHeightAndClosingPutsItBack()
    {
        // Container starts at y = 10; a keyboard of height 300 should lift it to 310, and hiding
        // the keyboard should put it back at 10.
        Transform container = new GameObject("container").transform;
        container.localPosition = new Vector3(0, 10, 0);
        L.DoString("function adjust(input, container) Framework.TouchKeyboardAdjuster.Get(input, container) end");
        L.GetFunction("adjust").Call(new GameObject("input").transform, container);
        TouchScreenKeyboard.area = new Rect { height = 300 };
        TouchScreenKeyboard.visible = true;
        // One frame per visibility change lets the adjuster notice the keyboard state.
        EngineLoop.RunFrame(0);
        float lifted = container.localPosition.y;
        TouchScreenKeyboard.visible = false;
        EngineLoop.RunFrame(0);
        Assert.Equal((310f, 10f), (lifted, container.localPosition.y));
    }

    [Fact]
    public void ByteBufferWrittenInLuaReadsBack()
    {
        // 9007199254740993 is 2^53 + 1, which has no exact double, so it is compared inside Lua
        // and only the boolean crosses back; "hé" checks a multi-byte character.
        Assert.Equal(new object[] { 7.0, "hé", 1.5, true, true }, L.DoString(@"local w = Framework.ByteBuffer.New()
            w:WriteInt(7) w:WriteString('hé') w:WriteDouble(1.5) w:WriteBoolean(true) w:WriteLong(9007199254740993)
            local r = Framework.ByteBuffer.New(w:ToBytes())
            return r:ReadInt(), r:ReadString(), r:ReadDouble(), r:ReadBoolean(), r:ReadLong() == 9007199254740993"));
    }

    [Fact]
    public void ALuaDelegateServesAsTheLoadCallback()
    {
        File.WriteAllText(_dir + "/a.txt", "hi");
        L.DoString($"Framework.ResManager.instance:Load('file://{_dir}/a.txt', Framework.ResStorageType.Remote, System.Action_Framework_YResource(function(r) t.text = r:GetText() end))");
        Assert.True(RunUntil(() => "hi".Equals(Eval("t.text"))));
    }

    [Fact]
    public void PreloadedClassRegistersOnFirstRequire()
    {
        // rawget skips the metatable, so nil proves MeshRenderer is not registered before require,
        // and rawequal proves require returns the very table then stored under UnityEngine.
        Assert.Equal(new object[] { null, true }, L.DoString(
            "local before = rawget(UnityEngine, 'MeshRenderer') return before, rawequal(require 'UnityEngine.MeshRenderer', UnityEngine.MeshRenderer)"));
    }

    [Fact]
    public void TriggerCallsStartListenersOnceAtStartAndDestroyListenersAtOnDestroy()
    {
        // Uses the program's shared LuaState rather than L, since the trigger calls back into that
        // state.
        LuaState S = LuaManager.instance.luaState;
        var go = new GameObject("view");
        // Each log entry joins the arguments passed after self, so the start listener logs
        // "start,a" and the destroy listener logs "destroy".
        S.DoString(@"log = {} t = {} function t:on(...) log[#log + 1] = table.concat({...}, ',') end
            function add(tr) local m = Framework.MonoBehaviourTrigger.Get(tr) m:AddStartListener(t.on, t, 'start', 'a') m:AddDestroyListener(t.on, t, 'destroy') end");
        LuaFunction add = S.GetFunction("add");
        // Adding the same function and self twice before the first frame, and once more after
        // start, must still log start once and destroy once.
        add.Call(go.transform);
        add.Call(go.transform);
        EngineLoop.RunFrame(0);
        add.Call(go.transform);
        EngineLoop.RunFrame(0);
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame(0);
        Assert.Equal(new object[] { "start,a", "destroy" }, S.DoString("return table.unpack(log)"));
    }

    /// <summary>
    /// Starts the program with the given Lua files and a server that answers 404; returns what
    /// Lua printed last once it printed.
    /// </summary>
    object RunMain(params (string name, string text)[] lua)
    {
        // Replacing print keeps only the last printed value in the global printed, which the loop
        // below polls.
        LuaState S = LuaManager.instance.luaState;
        S.DoString("function print(s) printed = s end");
        StartApp(NotFound(), lua);
        // Read a second time after the wait, because the value polled inside RunUntil is not kept.
        Assert.True(RunUntil(() => S.DoString("return printed")[0] != null));
        return S.DoString("return printed")[0];
    }

    [Fact]
    public void TheProgramRunsTheStartCommandsThenLuaMain()
    {
        var log = new List<string>();
        Application.LogCallback onLog = (message, trace, type) => log.Add(message);
        // The log handler is removed before asserting so it cannot collect messages from later
        // tests.
        Application.logMessageReceived += onLog;
        object printed = RunMain();
        Application.logMessageReceived -= onLog;
        Assert.Equal("Main", printed);
        Assert.Contains("start commands completed: Success", log);
    }

    [Fact]
    public void MainRequiresAScriptBesideItThatReadsTheScreenSize()
    {
        // Main loads Game.lua from beside it; the screen size the program sees here is 1280x720.
        Assert.Equal("1280x720", RunMain(("Main.lua", "function Main() print(require 'Game') end"),
            ("Game.lua", "return string.format('%dx%d', Framework.ScreenUtil.Width, Framework.ScreenUtil.Height)")));
    }

    [Fact]
    public void MainPutsALoadedPrefabInTheSceneAndWorksOnItsObjects()
    {
        object printed = RunMain(("Main.lua", @"function Main()
            Framework.ResManager.instance:Load('Assets/GalmeVia/Res/View/System/SelectView.prefab', Framework.ResStorageType.Local, function(self, r)
                view = UnityEngine.Object.Instantiate(r:GetAsset())
                local title = view.transform:Find('Dialog/Txt_Title')
                Framework.RenderUtil.AdjustRendererColor(view, 1, 0.5, 0.5, 1)
                Framework.TransformUtil.SetScale(title, 2, 3, 4)
                local s = Framework.TransformUtil.GetScale(title)
                local c = Framework.GameObjectUtil.AddComponent(view, typeof(Framework.ClickTrigger))
                UnityEngine.Object.Destroy(view)
                print(table.concat({view.name, title.parent.parent.name, s.x, s.y, s.z, tostring(c.gameObject == view)}, ','))
            end, {})
        end"));
        // The title's grandparent is the clone itself, and Lua prints the float scales as 2.0, 3.0
        // and 4.0.
        Assert.Equal("SelectView(Clone),SelectView(Clone),2.0,3.0,4.0,true", printed);
        var view = (GameObject)LuaManager.instance.luaState.DoString("return view")[0];
        // After Destroy, the overloaded == reports the view as null while the C# reference is
        // still held, so it can still be asked for the AdjustTintColorObserver left by the tint.
        Assert.True(view == null);
        Assert.NotNull(view.GetComponent<AdjustTintColorObserver>());
    }

    [Fact]
    public void ATriggeredObjectDestroyedAfterTheLuaManagerCallsNoListenerAndBuildsNoManager()
    {
        LuaManager manager = LuaManager.instance;
        var go = new GameObject("view");
        manager.luaState.DoString("function add(tr) Framework.MonoBehaviourTrigger.Get(tr):AddDestroyListener(print, nil) end");
        manager.luaState.GetFunction("add").Call(go.transform);
        // The manager is destroyed and given a frame before the view, so the view's destroy
        // listener fires with no manager alive.
        UnityEngine.Object.Destroy(manager.gameObject);
        EngineLoop.RunFrame(0);
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame(0);
        // LuaManager.instance still returns the old, destroyed manager rather than building a new
        // one.
        Assert.Same(manager, LuaManager.instance);
        Assert.True(manager == null);
    }

    [Fact]
    public void TriggerListenersRemovedWithTheirPairDoNotRun()
    {
        LuaState S = LuaManager.instance.luaState;
        var go = new GameObject("view");
        S.DoString(@"log = {} a, b = {name = 'a'}, {name = 'b'} function on(self) log[#log + 1] = self.name end
            function add(tr) local m = Framework.MonoBehaviourTrigger.Get(tr)
                m:AddStartListener(on, a) m:AddStartListener(on, b) m:AddDestroyListener(on, a) m:AddDestroyListener(on, b) end
            function remove(tr) local m = Framework.MonoBehaviourTrigger.Get(tr) m:RemoveStartListener(on, a) m:RemoveDestroyListener(on, b) end");
        // Both pairs are added and then one pair of each kind removed, so start runs only for b
        // and destroy only for a.
        S.GetFunction("add").Call(go.transform);
        S.GetFunction("remove").Call(go.transform);
        EngineLoop.RunFrame(0);
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame(0);
        Assert.Equal(new object[] { "b", "a" }, S.DoString("return table.unpack(log)"));
    }

    [Fact]
    public void ALuaErrorInACallbackComesBackToTheLuaCaller()
    {
        // The Lua error raised inside the listener passes through the C# NativeSendMessage call
        // and reaches pcall as false plus the message.
        object[] r = L.DoString(@"local n = GalmeVia.NativeManager.instance
            n:AddListener(GalmeVia.NativeMessageType.WXLoginSuccess, function() error('no code') end, t)
            return pcall(n.NativeSendMessage, n, '30')");
        Assert.False((bool)r[0]);
        Assert.Contains("no code", (string)r[1]);
    }

    [Fact]
    public void PlayCallsMayLeaveOutTheLoopFlag()
    {
        ResManager.instance.resPathData = new ResPathData();
        ResManager.instance.resDependData = new ResDependData();
        // The empty path and depend tables let play calls run without any bundle; PlayWarn with no
        // arguments fails in the binder, and select(2, ...) keeps only the error text.
        object[] r = L.DoString(@"local a = Framework.AudioManager.instance
            return a:PlaySound('a.wav'), a:PlayWarn('b.wav', true), a:PlaySound('c.wav', System.Action(function() end)), select(2, pcall(a.PlayWarn, a))");
        Assert.IsType<AudioPlayer>(r[0]);
        Assert.IsType<AudioPlayer>(r[1]);
        // The overload taking a System.Action returns a number, 1.0, rather than a player.
        Assert.Equal(1.0, r[2]);
        Assert.Contains("invalid arguments to method: Framework.AudioManager.PlayWarn", (string)r[3]);
    }
}
