using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Framework;
using LuaInterface;
using UnityEngine;
using UnityEngine.Video;
using Xunit;
using static TestEngine;

public class AudioVideoTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so Reset runs before each test and each test gets
    /// fresh lists and a new LuaState; the two managers are shared.
    /// </summary>
    readonly string _dir = Reset();
    readonly List<string> _got = new List<string>();
    readonly LuaState L = new LuaState();
    readonly LuaFunction _f;
    readonly LuaTable _t;
    static AudioManager Am => AudioManager.instance;
    static VideoManager Vm => VideoManager.instance;

    public AudioVideoTests()
    {
        // The chunk returns the method and its table; a listener given as both and called with t
        // as self adds one to t.n.
        object[] r = L.DoString("t = {n = 0} function t:f() self.n = self.n + 1 end return t.f, t");
        (_f, _t) = ((LuaFunction)r[0], (LuaTable)r[1]);
    }

    double LuaCalls => (double)L.DoString("return t.n")[0];

    Action Cb(string name) => () => _got.Add(name);

    int Playing() => Am.gameObject.GetComponents<AudioSource>().Count(s => s.isPlaying);

    /// <summary>A mono 8-bit WAV at 8000 Hz: 44-byte header and samples; it lasts samples / 8000 s.</summary>
    static byte[] Wav(int samples)
    {
        var m = new MemoryStream();
        var w = new BinaryWriter(m);
        w.Write("RIFF"u8);
        // The RIFF size is the file length minus 8: 44 - 8 + samples.
        w.Write(36 + samples);
        w.Write("WAVEfmt "u8);
        w.Write(16);
        // Little-endian, 0x10001 fills two 16-bit fields: format 1 (PCM) and 1 channel; 0x80001
        // below gives block align 1 and 8 bits.
        w.Write(0x10001);
        w.Write(8000);
        w.Write(8000);
        w.Write(0x80001);
        w.Write("data"u8);
        w.Write(samples);
        w.Write(new byte[samples]);
        return m.ToArray();
    }

    /// <summary>A moov box with an mvhd box whose duration is ms at a timescale of 1000.</summary>
    static byte[] Mp4(uint ms)
    {
        // 36 bytes: an 8-byte moov header around a 28-byte mvhd box whose version byte, at 16, is
        // zero.
        byte[] b = Encoding.ASCII.GetBytes("\0\0\0$moov\0\0\0\u001cmvhd" + new string('\0', 20));
        // For version 0 VideoClip takes the timescale at 8 + 20 = 28 and the duration at 8 + 24 =
        // 32, so Mp4(10) lasts 10 / 1000 = 0.01 s.
        BinaryPrimitives.WriteUInt32BigEndian(b.AsSpan(28), 1000);
        BinaryPrimitives.WriteUInt32BigEndian(b.AsSpan(32), ms);
        return b;
    }

    void Sounds()
    {
        // s.wav lasts 80 / 8000 = 0.01 s and soon ends; long.wav lasts 80000 / 8000 = 10 s and
        // keeps playing through the checks.
        Zip(_dir + "/app/Res/a.ab", ("a/s.wav", Wav(80)), ("a/long.wav", Wav(80000)));
        var paths = new ResPathData();
        paths.AddBundleName("a/s.wav", "a.ab");
        paths.AddBundleName("a/long.wav", "a.ab");
        Core.ResManagerUtil.ResetAssetBundleSetting(paths, new ResDependData(), null);
    }

    void Videos(params string[] names)
    {
        Directory.CreateDirectory(_dir + "/app/Resources/v");
        Array.ForEach(names, n => File.WriteAllBytes(_dir + "/app/Resources/v/" + n + ".mp4", Mp4(10)));
    }

    [Fact]
    public void AudioPlaysFromBundleAndUrlAndCallsBackWhenTheClipEnds()
    {
        Sounds();
        // The handler ignores its argument and always answers with the same 0.01 s WAV.
        string url = Serve(c => Wav(80));
        File.WriteAllBytes(_dir + "/w.wav", Wav(80));

        Am.PlayBGM("a/s.wav");
        Assert.Equal(0, Am.PlaySound("a/s.wav", Cb("sound")));
        Assert.Equal(0, Am.PlayWarn("a/s.wav", _f, _t));
        Assert.Equal(1, Am.PlayWWWSound(url + "s.wav", _f, _t));
        Assert.Equal(1, Am.PlayWWWWarn("file://" + _dir + "/w.wav", Cb("warn")));
        Assert.True(RunUntil(() => _got.Count == 2 && LuaCalls == 2));

        AudioSource bgm = Am.GetComponent<AudioSource>();
        Assert.True(bgm.isPlaying && bgm.loop);
        Assert.Equal("s", bgm.clip.name);
        Assert.Equal(1, Playing());
    }

    [Fact]
    public void StopLeavesAPlayerThatStillHasAListenerAndStopsItOnceItsListenerIsRemoved()
    {
        Sounds();
        Action cb = Cb("sound");
        Am.PlaySound("a/long.wav");
        Am.PlaySound("a/long.wav", cb);
        Am.PlayWarn("a/long.wav");
        Am.PlayWarn("a/long.wav", _f, _t);
        Assert.True(RunUntil(() => Playing() == 4));

        // A stop without a listener ends only the two plays made without one: 4 drops to 2.
        Am.StopSound("a/long.wav");
        Am.StopWarn("a/long.wav");
        Assert.Equal(2, Playing());
        Am.StopSound("a/long.wav", cb);
        Am.StopWarn("a/long.wav", _f, _t);
        // The condition never holds, so frames just run until RunUntil stops, giving a wrongly
        // kept listener time to fire.
        RunUntil(() => false, 0.001f, 20);

        Assert.Equal(0, Playing());
        Assert.Empty(_got);
        Assert.Equal(0, LuaCalls);
    }

    [Fact]
    public void VolumeMuteEnableAndPauseReachThePlayingSources()
    {
        Sounds();
        Am.PlayBGM("a/long.wav");
        Am.PlaySound("a/long.wav");
        Am.PlayWarn("a/s.wav", Cb("warn"));
        Assert.True(RunUntil(() => Playing() == 3));

        Am.SetIsPause(true);
        // Frames pass while paused; the 0.01 s warn clip must still be playing after them.
        RunUntil(() => false, 0.01f, 5);
        Am.SetBGMVolume(0.2f);
        Am.SetSoundVolume(0.3f);
        Am.SetWarnVolume(0.4f);
        Am.SetMute(true);
        AudioSource[] s = Am.gameObject.GetComponents<AudioSource>();
        Assert.Equal(new[] { 0.2f, 0.3f, 0.4f }, s.Select(a => a.volume));
        Assert.All(s, a => Assert.True(a.mute && a.isPlaying));
        Am.SetSoundEnable(false);
        Assert.Equal(2, Playing());
        Am.SetIsPause(false);
        Assert.True(RunUntil(() => _got.Count == 1));
        Am.SetBGMEnalbe(false);
        Assert.Equal(0, Playing());
    }

    [Fact]
    public void WithThePoolFullPlayReturnsNoPlayerAndCallsBackAtOnce()
    {
        Sounds();
        for (int i = 0; i < 20; i++)
        {
            Assert.NotNull(Am.PlaySound("a/long.wav"));
        }

        Assert.Null(Am.PlaySound("a/s.wav"));
        // With no player free the listener runs inside the call itself: _got is checked without
        // running a frame.
        Assert.Equal(-1, Am.PlaySound("a/s.wav", Cb("sound")));
        Assert.Equal(-1, Am.PlayWWWSound("file:///none.wav", _f, _t));
        Assert.Equal(new[] { "sound" }, _got);
        Assert.Equal(1, LuaCalls);
    }

    [Fact]
    public void ASoundThatFailsToLoadCallsBack()
    {
        Sounds();
        // Both a path missing from the bundle and a url to a missing file end by calling their
        // listener.
        Am.PlaySound("a/none.wav", Cb("none"));
        Am.PlayWWWWarn("file://" + _dir + "/none.wav", _f, _t);
        Assert.True(RunUntil(() => _got.Count == 1 && LuaCalls == 1));
        Assert.Equal(0, Playing());
    }

    [Fact]
    public void VideoPlaysFromFileAndUrlInEachModeAndCallsBackWhenTheClipEnds()
    {
        Videos("a", "b", "c", "d");
        string url = Serve(c => Mp4(10));
        var mat = new Material(null) { mainTexture = new RenderTexture() };

        Vm.PlayFullScreenVideoFile("v/a", Cb("full"));
        Vm.PlaySceneVideoFile("v/b", _f, _t);
        Vm.PlayTextureVideoFile("v/c", new RenderTexture(), Cb("texture"));
        Vm.PlayMaterialVideoFile("v/d", mat, Cb("material"));
        Vm.PlayFullScreenVideoUrl(url + "1.mp4", _f, _t);
        Vm.PlayTextureVideoUrl(url + "2.mp4", new RenderTexture(), Cb("url texture"));
        Assert.True(RunUntil(() => _got.Count == 4 && LuaCalls == 2));

        // Sorting by name length, 4, 7, 8 and 11, gives a fixed order whatever order the callbacks
        // came in.
        Assert.Equal(new[] { "full", "texture", "material", "url texture" }, _got.OrderBy(g => g.Length));
        Assert.DoesNotContain(Vm.gameObject.GetComponents<VideoPlayer>(), v => v.isPlaying);
    }

    [Fact]
    public void AListenerThatPlaysItsPathAgainIsCalledWhenThatPlayEnds()
    {
        Videos("a");
        Action again = null;
        again = () =>
        {
            _got.Add("end");
            // The guard lets the listener replay its path once, from inside its own callback.
            if (_got.Count < 2) Vm.PlayFullScreenVideoFile("v/a", again);
        };
        Vm.PlayFullScreenVideoFile("v/a", again);

        Assert.True(RunUntil(() => _got.Count == 1));
        Assert.True(RunUntil(() => _got.Count == 2));
    }

    [Fact]
    public void TheMaterialTurnsWhiteOnceFramesPassOne()
    {
        Videos("d");
        var mat = new Material(null) { mainTexture = new RenderTexture() };

        Vm.PlayMaterialVideoFile("v/d", mat, Cb("material"));
        Assert.True(RunUntil(() => Vm.GetComponent<VideoPlayer>().frame == 1));
        // At frame 1 the colour is still the all-zero default; white is expected only on a later
        // frame.
        Assert.Equal(new Color(0, 0, 0, 0), mat.color);
        Assert.True(RunUntil(() => mat.color.Equals(Color.white)));
    }

    [Fact]
    public void StopVideoDropsTheListenersAndStopsOnceNoneIsLeft()
    {
        Videos("a", "b");
        Action cb = Cb("a");
        Vm.PlaySceneVideoFile("v/a", cb);
        Vm.PlaySceneVideoFile("v/a", _f, _t);
        Vm.PlayFullScreenVideoFile("v/b", Cb("b"));
        RunUntil(() => Vm.gameObject.GetComponents<VideoPlayer>().All(v => v.isPlaying));

        Vm.StopVideo("v/a", cb);
        Assert.Equal(3, Vm.gameObject.GetComponents<VideoPlayer>().Count(v => v.isPlaying));
        Vm.StopVideo("v/a", _f, _t);
        Vm.StopVideo("v/b");
        Assert.Equal(1, Vm.gameObject.GetComponents<VideoPlayer>().Count(v => v.isPlaying));
        RunUntil(() => false, 0.001f, 30);

        Assert.Empty(_got);
        Assert.Equal(0, LuaCalls);
    }

    [Fact]
    public void WithThePoolFullTheVideoCallbackComesAtOnce()
    {
        // Ten texture plays take every player; the next play of any kind gets none.
        for (int i = 0; i < 10; i++)
        {
            Assert.True(Vm.PlayTextureVideoFile("v/a" + i, new RenderTexture()));
        }

        Assert.False(Vm.PlaySceneVideoFile("v/a"));
        // Its Lua listener is called during the call, before any frame runs.
        Vm.PlayFullScreenVideoFile("v/a", _f, _t);
        Assert.Equal(1, LuaCalls);
    }
}
