/*
 * Checks ResManager loading: bundles that wait for their dependencies, loads served from the
 * cache, synchronous loads, and assets found through the path index. It also covers prefabs that
 * wait for bone data, downloaded bundles taking the place of the app's, remote and file URLs,
 * retry after failure, cancel, timeout, the Lua entry point and shader lookup. Bundles are zip
 * files written with TestEngine.Zip under the temp app or data folder. Paths sets the path index,
 * and every callback appends to _got, so the asserts check the order and content of the results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DragonBones;
using Framework;
using LuaInterface;
using UnityEngine;
using Xunit;
using static TestEngine;

public class ResourceTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so Reset gives every test a clean ResManager and
    /// new temp folders.
    /// </summary>
    readonly string _dir = Reset();
    readonly List<YResource> _got = new List<YResource>();
    static ResManager Res => ResManager.instance;

    void Got(YResource r) => _got.Add(r);

    /// <summary>
    /// Sets a new path index and an empty dependency index. With no pairs, bundles can only be
    /// loaded by their own names.
    /// </summary>
    void Paths(params (string path, string bundle)[] paths)
    {
        Res.resPathData = new ResPathData();
        Res.resDependData = new ResDependData();
        foreach (var (path, bundle) in paths)
        {
            Res.resPathData.AddBundleName(path, bundle);
        }
    }

    [Fact]
    public void BundleLoadsAfterItsDependencyOnceThenAnswersAtOnce()
    {
        // These land in the app folder (streamingAssetsPath) under Res, where local bundles are
        // looked for.
        Zip(_dir + "/app/Res/common.ab", ("c.txt", "c"));
        Zip(_dir + "/app/Res/main.ab", ("m.txt", "m"));
        Zip(_dir + "/app/Res/dep.ab", ("d.txt", "d"));
        Zip(_dir + "/app/Res/sync.ab", ("s.txt", "s"));
        Paths();
        Res.resDependData.AddDepend("main.ab", "common.ab");
        Res.resDependData.AddDepend("sync.ab", "dep.ab");
        var dependDone = new List<bool>();
        // Records whether the dependency was already done when the callback ran: common.ab for
        // main.ab, dep.ab for sync.ab.
        Action<YResource> cb = r => { Got(r); dependDone.Add(YResource.Find(r.url == "main.ab" ? "common.ab" : "dep.ab").isDone); };

        ResLoader loader = Res.Load("main.ab", ResStorageType.Local, cb);
        // A second Load while the first is still running returns the same loader and just adds a
        // callback.
        Assert.Same(loader, Res.Load("main.ab", ResStorageType.Local, Got));
        Assert.True(RunUntil(() => _got.Count == 2));
        // Once main.ab is loaded, Load returns no loader and calls back at once, so _got[2] exists
        // without running any frames.
        Assert.Null(Res.Load("main.ab", ResStorageType.Local, Got));
        // A synchronous load calls back before it returns, dependency included, which is why _got
        // has four entries with no frames run.
        Res.Load("sync.ab", ResStorageType.Local, cb, ResLoadType.Synchronize);

        Assert.Equal(4, _got.Count);
        Assert.All(dependDone, Assert.True);
        Assert.Equal("m", ((TextAsset)_got[2].GetAsset<AssetBundle>().LoadAsset("m.txt")).name);
        // The cached answer hands out the same AssetBundle object as the first load.
        Assert.Same(_got[0].GetAsset(), _got[2].GetAsset());
        Assert.Equal("sync.ab", _got[3].url);
    }

    [Fact]
    public void TextAndPrefabLoadThroughTheirBundleAndThePrefabWaitsForItsBoneData()
    {
        // The prefab entry lists two armature components, one on the root and one on Wing/Tip, and
        // both point at ui/hero_ske.asset in the same bundle.
        Zip(_dir + "/app/Res/ui.ab", ("ui/hi.txt", "hello"), ("ui/hero_ske.asset", "DragonBones.UnityDragonBonesData"),
            ("ui/hero.prefab", ": DragonBones.UnityArmatureComponent unityData=ui/hero_ske.asset\nWing/Tip: DragonBones.UnityArmatureComponent unityData=ui/hero_ske.asset"));
        Paths(("ui/hi.txt", "ui.ab"), ("ui/hero.prefab", "ui.ab"));

        Res.Load("ui/hero.prefab", ResStorageType.Local, Got);
        Res.Load("ui/hi.txt", ResStorageType.Local, Got);
        // none.txt is not in the path index, so it fails without any loading.
        Res.Load("ui/none.txt", ResStorageType.Local, Got);
        Assert.True(RunUntil(() => _got.Count == 3));

        // The expected order is the unmapped path first, then the text, then the prefab, which
        // comes last because it waits for its bone data.
        Assert.StartsWith("can not find bundle name", _got[0].error);
        Assert.Equal("hi", _got[1].GetAsset<TextAsset>().name);
        UnityArmatureComponent[] armatures = _got[2].GetAsset<GameObject>().GetComponentsInChildren<UnityArmatureComponent>(true);
        // GetComponentsInChildren(true) also finds inactive children, and both armatures must have
        // received the hero_ske data.
        Assert.Equal(new[] { "hero_ske", "hero_ske" }, armatures.Select(a => a.unityData.name));
    }

    [Fact]
    public void ADownloadedBundleTakesThePlaceOfTheAppOne()
    {
        Zip(_dir + "/app/Res/a.ab", ("b.txt", "app"));
        // Only the copy under data (persistentDataPath) holds a.txt, so the synchronous load below
        // succeeds only if the downloaded bundle is used.
        Zip(_dir + "/data/Res/a.ab", ("a.txt", "downloaded"));
        Paths(("a.txt", "a.ab"));
        Res.Load("a.txt", ResStorageType.Local, Got, ResLoadType.Synchronize);
        Assert.Equal("a", _got.Single().GetAsset<TextAsset>().name);
    }

    [Fact]
    public void RemoteLoadsGiveTextBytesOrTheError()
    {
        string url = Serve(c =>
        {
            c.Response.StatusCode = c.Request.Url.AbsolutePath == "/c.txt" ? 404 : 200;
            return c.Request.Url.AbsolutePath == "/b.bytes" ? new byte[] { 1, 2, 3 } : "hi"u8.ToArray();
        });
        File.WriteAllText(_dir + "/f.txt", "file");
        // The five urls are: two good HTTP files, one existing local file, one HTTP 404 and one
        // missing local file.
        foreach (string u in new[] { url + "a.txt", url + "b.bytes", "file://" + _dir + "/f.txt", url + "c.txt", "file://" + _dir + "/none.txt" })
        {
            Res.Load(u, ResStorageType.Remote, Got);
        }
        Assert.True(RunUntil(() => _got.Count == 5));

        var byUrl = _got.ToDictionary(r => r.url.Replace(url, "").Replace("file://" + _dir, "file:"));
        Assert.Equal("hi", byUrl["a.txt"].GetText());
        Assert.Equal(new byte[] { 1, 2, 3 }, byUrl["b.bytes"].GetBytes());
        Assert.Equal("file", byUrl["file:/f.txt"].GetText());
        Assert.Contains("404", byUrl["c.txt"].error);
        Assert.NotEmpty(byUrl["file:/none.txt"].error);
    }

    [Fact]
    public void AFailedLoadRunsAgainOnTheNextLoad()
    {
        // The file is missing the first time, so the first load fails.
        string file = "file://" + _dir + "/late.txt";
        Res.Load(file, ResStorageType.Remote, Got);
        Assert.True(RunUntil(() => _got.Count == 1));
        File.WriteAllText(_dir + "/late.txt", "now");
        // The failed resource is not served from the cache: loading again reads the file now on
        // disk.
        Res.Load(file, ResStorageType.Remote, Got);
        Assert.True(RunUntil(() => _got.Count == 2));
        Assert.Equal("now", _got[1].GetText());
        Assert.Null(_got[1].error);
    }

    [Fact]
    public void CancelStopsALoadOnlyWhenNoOneElseWaits()
    {
        string url = Serve(c => "x"u8.ToArray());
        var cancelled = new List<YResource>();
        // a.txt gets two waiters but b.txt only one. Cancelling one waiter of a.txt must leave the
        // other served, while cancelling b.txt's only waiter stops that load.
        Res.Load(url + "a.txt", ResStorageType.Remote, cancelled.Add);
        Res.Load(url + "a.txt", ResStorageType.Remote, Got);
        Res.Load(url + "b.txt", ResStorageType.Remote, cancelled.Add);
        Res.Cancel(url + "a.txt", cancelled.Add);
        Res.Cancel(url + "b.txt", cancelled.Add);

        Assert.True(RunUntil(() => _got.Count == 1));
        RunUntil(() => false, frames: 100);
        Assert.Empty(cancelled);
        // The resource for b.txt stays registered but never finishes.
        Assert.False(YResource.Find(url + "b.txt").isDone);
    }

    [Fact]
    public void ASilentServerGivesANetworkErrorAfterTheTimeout()
    {
        string url = Serve(c => null);
        Res.Load(url + "a.txt", ResStorageType.Remote, Got);
        // Frames are one second each: no result within 6 seconds of frame time, but the error must
        // come by 8.
        Assert.False(RunUntil(() => _got.Count == 1, 1, 6));
        Assert.True(RunUntil(() => _got.Count == 1, 1, 2));
        Assert.Equal("网络异常", _got[0].error);
    }

    [Fact]
    public void LuaLoadCallsTheLuaFunctionWithTheResource()
    {
        File.WriteAllText(_dir + "/f.txt", "lua");
        using LuaState L = Lua(Framework_ResManagerWrap.Register, Framework_Singleton_Framework_ResManagerWrap.Register, Framework_ResStorageTypeWrap.Register);
        // Passing t.done together with t makes the callback run as t:done(res).
        L.DoString(@"t = {}
            function t:done(res) self.res = res end
            Framework.ResManager.instance:Load('file://" + _dir + "/f.txt', Framework.ResStorageType.Remote, t.done, t)");
        Assert.True(RunUntil(() => L.DoString("return t.res")[0] != null));
        Assert.Equal("lua", ((YResource)L.DoString("return t.res")[0]).GetText());
    }

    [Fact]
    public void ShadersAreFoundByNameInTheShaderBundle()
    {
        Zip(_dir + "/app/Res/shaders.ab", ("s/a.shader", "Shader \"Y/A\" {}"), ("s/b.shader", "Shader \"Y/B\" {}"));
        Paths();
        Res.Load("shaders.ab", ResStorageType.Local, Got, ResLoadType.Synchronize);
        // The shader bundle must be handed to YShaderUtils before Find is called.
        YShaderUtils.SetResource(_got[0]);
        // Lookup uses the name declared in the shader text ("Y/B"), not the entry path.
        Assert.Same(_got[0].GetAsset<AssetBundle>().LoadAsset("s/b.shader"), YShaderUtils.Find("Y/B"));
        Assert.Throws<KeyNotFoundException>(() => YShaderUtils.Find("Y/C"));
    }
}
