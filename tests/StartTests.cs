/*
 * Checks the startup sequence: the Starter running all its commands over the shipped app data,
 * version files, config from the server, version checks, the audit flag, index loading, and
 * removal of downloaded folders that the built-in add-ons now cover. It also checks the update
 * views, which load their prefabs through ResManager and put a dialog on the Stage layer. Reset
 * runs for every test through the _dir field, and reachability is set to LAN in the constructor
 * and restored in Dispose, so commands behave as if online unless a test changes it. Run drives
 * one command with frames until it stops running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Core;
using Framework;
using GalmeVia.Scripts.Start;
using MiniJSON;
using MsgPack.Serialization;
using ResUpdate;
using Start;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static TestEngine;
using Version = Framework.Version;

public class StartTests : IDisposable
{
    /// <summary>
    /// The shipped StreamingAssets folder, found four levels above the test's build output.
    /// </summary>
    static readonly string App = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../StreamingAssets"));
    readonly string _dir = Reset();
    /// <summary>
    /// Stores the value from before the test so Dispose can put it back after each test.
    /// </summary>
    readonly NetworkReachability _reach = Application.internetReachability;

    public StartTests() => Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

    public void Dispose()
    {
        Application.internetReachability = _reach;
    }

    /// <summary>
    /// Reads a private instance field by reflection, used on Starter's _command and _context.
    /// </summary>
    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Returns true only if the command ends in Success within the frame budget. Ending in failure,
    /// or still running when the frames run out, gives false.
    /// </summary>
    static bool Run(Command c, object context = null)
    {
        c.Start(context);
        return RunUntil(() => c.status != Command.Status.Runing) && c.status == Command.Status.Success;
    }

    /// <summary>
    /// An app version of 1.9.0, the base that CheckVersionCommand compares the server's version
    /// against.
    /// </summary>
    static StartContext Context() => new StartContext { appVersion = new Version { version = "1.9.0", appUrl = "http://app" } };

    /// <summary>
    /// Packs data with MessagePack in the same form as the index files written below.
    /// </summary>
    static byte[] Pack<T>(T data) => MessagePackSerializer.Get<T>().PackSingleObject(data);

    /// <summary>
    /// Starts the program over the shipped app data, its server urls pointed at a server that
    /// answers 404 (url).
    /// </summary>
    static StartContext StartProgram(out string url)
    {
        // The ?. is needed because _command may still be null before the Starter has begun.
        Starter starter = StartApp(url = NotFound());
        Assert.True(RunUntil(() => Field<Command>(starter, "_command")?.status == Command.Status.Success));
        return Field<StartContext>(starter, "_context");
    }

    [Fact]
    public void TheProgramGoesThroughEveryStartCommand()
    {
        StartContext context = StartProgram(out string url);

        // The version-file url is the test server's url, replaced into the shipped .txt files by
        // StartApp.
        Assert.Equal(("dev", "official", url + "version.txt"), (Config.Env, Config.ChannelId, Config.Urls["appVersionFile"]));
        Assert.Equal("1.0.0", context.appVersion.version);
        // With no downloaded version and a 404 from the server, the local and latest versions are
        // the same object as the app version.
        Assert.Same(context.appVersion, context.localVersion);
        Assert.Same(context.appVersion, context.latestVersion);
        Assert.Equal(("1.0.0", "1.0.0", "1.0.0"), (Config.LocalVersion, Config.ResVersion, Config.LatestVersion));
        Assert.Equal(url + "app", Config.GetAppUrl());
        Assert.Equal("system_view.ab", ResManager.instance.resPathData.GetBundleName("Assets/GalmeVia/Res/View/System/SelectView.prefab"));
        Assert.NotNull(ResManager.instance.resDependData);
        Assert.NotNull(ResManager.instance.addonPackData);
        Assert.False(context.loadingView.IsProgressing());
    }

    [Fact]
    public void ADownloadedVersionFileSetsTheLocalVersion()
    {
        // A version.txt in persistentDataPath becomes the local version, and ResVersion follows
        // it, while the app version stays 1.0.0.
        File.WriteAllText(_dir + "/data/version.txt", "{\"version\": \"1.2.0\"}");
        StartContext context = StartProgram(out _);

        Assert.Equal(("1.0.0", "1.2.0"), (context.appVersion.version, context.localVersion.version));
        Assert.Equal(("1.2.0", "1.2.0"), (Config.LocalVersion, Config.ResVersion));
    }

    [Fact]
    public void TheServerConfigOverridesTheLocalOne()
    {
        string body = null;
        // The handler saves the request body so the test can check what the client sent.
        Config.UrlConfig = Serve(c =>
        {
            body = new StreamReader(c.Request.InputStream).ReadToEnd();
            return "{\"env\": \"prod\", \"urls\": {\"x\": \"y\"}}"u8.ToArray();
        });
        (Config.Env, Config.ChannelId, Config.LocalVersion, Config.WeChatAppId) = ("dev", "official", "1.0.0", "wx");

        Assert.True(Run(new InitConfigFromServer()));
        // The server's env and urls replace the local ones, while WeChatAppId, which is not in the
        // reply, keeps its value.
        Assert.Equal(("prod", "y", "wx"), (Config.Env, Config.Urls["x"], Config.WeChatAppId));
        Assert.Equal(new Dictionary<string, object> { ["env"] = "dev", ["appName"] = "xblsurvival", ["channel"] = "official", ["ver"] = "1.0.0" },
            (Dictionary<string, object>)Json.Deserialize(body));
    }

    [Fact]
    public void AServerErrorLeavesTheConfigAndOfflineTheRequestIsSkipped()
    {
        int requests = 0;
        Config.UrlConfig = Serve(c =>
        {
            requests++;
            // A 500 status leaves Env unchanged, yet the command still ends in Success.
            c.Response.StatusCode = 500;
            return "{\"env\": \"prod\"}"u8.ToArray();
        });
        Config.Env = "dev";
        Assert.True(Run(new InitConfigFromServer()));
        Assert.Equal(("dev", 1), (Config.Env, requests));

        // Offline, Start finishes with Success at once, and 20 more frames make no second request.
        Application.internetReachability = NetworkReachability.NotReachable;
        var command = new InitConfigFromServer();
        command.Start(null);
        Assert.Equal(Command.Status.Success, command.status);
        RunUntil(() => false, 0.01f, 20);
        Assert.Equal(1, requests);
    }

    [Fact]
    public void ThePublishedVersionIsTheLatestOnlyWhenNewerThanTheApp()
    {
        string url = Serve(c =>
        {
            c.Response.StatusCode = c.Request.Url.AbsolutePath == "/none" ? 404 : 200;
            // /none gives 404, /new gives 1.10.0 with its own appUrl, and any other path gives
            // 1.8.12.
            return Encoding.UTF8.GetBytes(c.Request.Url.AbsolutePath == "/new" ? "{\"version\": \"1.10.0\", \"appUrl\": \"http://new\"}" : "{\"version\": \"1.8.12\"}");
        });
        var latest = new List<(string, string, string)>();
        foreach (string file in new[] { "none", "old", "new" })
        {
            Config.Urls["appVersionFile"] = url + file;
            StartContext context = Context();
            Assert.True(Run(new CheckVersionCommand(), context));
            latest.Add((context.latestVersion.version, Config.LatestVersion, Config.GetAppUrl()));
        }
        Assert.Equal(new[] { ("1.9.0", "1.9.0", "http://app"), ("1.9.0", "1.9.0", "http://app"), ("1.10.0", "1.10.0", "http://new") }, latest);
    }

    [Fact]
    public void AnUnreachableAuditStatusKeepsIsInAudit()
    {
        (Config.ResVersion, Config.IsInAudit) = ("1.0.0", true);
        // With no server url set after Reset, the check cannot reach anything, yet it succeeds and
        // IsInAudit stays true.
        Assert.True(Run(new CheckIsInAuditCommand()));
        Assert.True(Config.IsInAudit);
    }

    void AddonFolders(params string[] folders)
    {
        Array.ForEach(folders, f => Directory.CreateDirectory(_dir + "/data/" + f));
        Directory.CreateDirectory(_dir + "/app/Res");
        // The built-in add-on "built" covers the folders b1 and b2 in the downloads.
        File.WriteAllBytes(_dir + "/app/Res/addonDetailData.bytes", Pack(new Dictionary<string, List<string>> { ["built"] = new List<string> { "b1", "b2" } }));
    }

    [Fact]
    public void TheIndexFilesReachResManagerAndBuiltInAddonsLeaveTheDownloads()
    {
        // Program/b1, Res/b1 and Res/b2 are covered by "built" and must be removed, while Res/kept
        // and Res/addon must stay.
        AddonFolders("Program/b1", "Res/b1", "Res/b2", "Res/kept", "Res/addon");
        File.WriteAllBytes(_dir + "/app/Res/assetPathData.bytes", Pack(new Dictionary<string, string> { ["a.txt"] = "a.ab" }));
        File.WriteAllBytes(_dir + "/app/Res/dependenciesData.bytes", Pack(new Dictionary<string, List<string>> { ["a.ab"] = new List<string> { "c.ab" } }));
        File.WriteAllBytes(_dir + "/app/Res/addonPackageData.bytes", Pack(new Dictionary<string, string> { ["app"] = "3" }));
        // The downloaded package list names both "built" and "other", and after the run only
        // "other" may remain.
        File.WriteAllBytes(_dir + "/data/Res/addon/addonPackageData.bytes", Pack(new Dictionary<string, string> { ["built"] = "2", ["other"] = "5" }));
        var macro = new MacroCommand();
        // Both commands run in parallel inside one macro command.
        macro.AddParallelCommands(new Command[] { new InitResManagerCommand(), new RemoveUnuseAddonPackageData() });

        Assert.True(Run(macro));
        Assert.Equal("a.ab", ResManager.instance.resPathData.GetBundleName("a.txt"));
        Assert.Equal(new[] { "c.ab" }, ResManager.instance.resDependData.GetDepends("a.ab"));
        Assert.True(ResManager.instance.addonPackData.ContainsPack("app", "3"));
        Assert.Equal(new[] { "addon", "kept" }, Array.ConvertAll(Directory.GetDirectories(_dir + "/data/Res"), Path.GetFileName));
        Assert.False(Directory.Exists(_dir + "/data/Program/b1"));
        Assert.Equal(new Dictionary<string, string> { ["other"] = "5" },
            MessagePackSerializer.Get<Dictionary<string, string>>().UnpackSingleObject(File.ReadAllBytes(_dir + "/data/Res/addon/addonPackageData.bytes")));
    }

    [Fact]
    public void WithoutALocalPackageListTheFoldersStillGoAndNoListIsWritten()
    {
        // No downloaded addonPackageData.bytes exists here, so b2 must still be removed and no
        // list file created.
        AddonFolders("Res/b2");
        Assert.True(Run(new RemoveUnuseAddonPackageData()));
        Assert.Empty(Directory.GetFileSystemEntries(_dir + "/data/Res"));
    }

    static Transform Stage => UILayerManager.instance.GetLayer(UILayerType.Stage).transform;

    /// <summary>
    /// Points streamingAssetsPath back at the shipped folder and loads its path index, so view
    /// prefabs resolve to their bundles. Dependencies are left empty.
    /// </summary>
    static void UseAppViews()
    {
        Application.streamingAssetsPath = App;
        ResManager.instance.resPathData = new ResPathData();
        ResManager.instance.resPathData.Decode(File.ReadAllBytes(App + "/Res/assetPathData.bytes"));
        ResManager.instance.resDependData = new ResDependData();
    }

    /// <summary>
    /// Collects the dialog's Text values, inactive ones included, joined by "|", then clicks the
    /// named child through its ClickTrigger. The texts are read before the click.
    /// </summary>
    static string Click(string button)
    {
        Transform dialog = Stage.GetChild(0);
        string texts = string.Join("|", Array.ConvertAll(dialog.gameObject.GetComponentsInChildren<Text>(true), t => t.text));
        dialog.Find(button).GetComponent<ClickTrigger>().OnPointerClick(new PointerEventData());
        return texts;
    }

    [Fact]
    public void TheViewsShowTheirTextsAndAClickCallsBackOnceAndCloses()
    {
        UseAppViews();
        var calls = new List<string>();
        var confirm = new ResUpdateConfirmView();
        confirm.Show(null, "content", "OK", () => calls.Add("ok"));
        Assert.True(RunUntil(() => Stage.childCount == 1));
        // The trailing empty entry is the title Text, empty because the title passed was null. The
        // select view below shows the title in that last position.
        Assert.Equal("content|OK|", Click("Dialog/Button"));
        confirm.Close();
        Assert.Equal(0, Stage.childCount);

        var select = new ResUpdateSelectView();
        select.Show("title", "content", "Yes", "No", () => calls.Add("yes"), () => calls.Add("no"));
        Assert.True(RunUntil(() => Stage.childCount == 1));
        Assert.Equal("content|Yes|No|title", Click("Dialog/Btn_Cancel"));
        select.Close();
        Assert.Equal(0, Stage.childCount);
        // Each click calls back exactly once: "ok" from the confirm and "no" from the cancel
        // button.
        Assert.Equal(new[] { "ok", "no" }, calls);
    }

    [Fact]
    public void ClosingBeforeThePrefabArrivesCancelsTheLoad()
    {
        UseAppViews();
        var view = new ResUpdateSelectView();
        // Close comes right after Show, before the prefab can load, so no dialog may ever appear.
        view.Show("title", "content", "Yes", "No", null, null);
        view.Close();
        RunUntil(() => false, 0.01f, 20);
        Assert.Equal(0, Stage.childCount);
        // The prefab's resource exists but never finishes, which shows that the load was
        // cancelled.
        Assert.False(YResource.Find("Assets/GalmeVia/Res/View/System/SelectView.prefab").isDone);
    }
}
