using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Framework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Shared test helper: a clean start with the app's folders in a new temp folder, frames run by
/// the engine stand-in, zip bundles, Lua states and a local HTTP server.
/// </summary>
public static class TestEngine
{
    static readonly List<HttpListener> Servers = new List<HttpListener>();
    static string _dir;

    /// <summary>
    /// Stops the last test's servers, loads and singletons, empties the config, then sets
    /// streamingAssetsPath to the new temp folder's "app" and persistentDataPath to its "data";
    /// returns the temp folder.
    /// </summary>
    public static string Reset()
    {
        Servers.ForEach(s => s.Close());
        Servers.Clear();
        ResLoader.ClearAll();
        YResource.ClearAll();
        YShaderUtils.Clear();
        ResManager.instance.Dispose();
        HttpManager.instance.Dispose();
        Drop<Scheduler>();
        Drop<AudioManager>();
        Drop<VideoManager>();
        Drop<UILayerManager>();
        Drop<GalmeVia.NativeManager>();
        Drop<GalmeVia.ErrorHandler>();
        Drop<Starter>();
        Drop<LuaManager>();
        EngineLoop.RunFrame(0);
        foreach (System.Reflection.FieldInfo f in typeof(Core.Config).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
        {
            if (f.GetValue(null) is Dictionary<string, string> d)
            {
                d.Clear();
            }
            else
            {
                f.SetValue(null, f.FieldType == typeof(bool) ? false : null);
            }
        }
        if (_dir != null)
        {
            Directory.Delete(_dir, true);
        }
        _dir = Path.Combine(Path.GetTempPath(), "yb" + Guid.NewGuid().ToString("N"));
        Application.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(_dir, "app")).FullName;
        Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(_dir, "data")).FullName;
        return _dir;
    }

    /// <summary>
    /// Destroys the MonoSingleton's object if there is one, without making one through instance,
    /// and resets instance, so the next use makes a new one.
    /// </summary>
    public static void Drop<T>() where T : MonoSingleton<T>
    {
        UnityEngine.Object.Destroy(((T)typeof(MonoSingleton<T>).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))?.gameObject);
        MonoSingleton<T>.instance = null;
    }

    /// <summary>
    /// Starts a server that answers 404 to everything; returns its url.
    /// </summary>
    public static string NotFound()
    {
        return Serve(c =>
        {
            c.Response.StatusCode = 404;
            return new byte[0];
        });
    }

    /// <summary>
    /// Starts the program as example/ does, over a copy of the shipped app data whose server urls
    /// point at url, with the given Lua files (name, text) over its Lua folder.
    /// </summary>
    public static Starter StartApp(string url, params (string name, string text)[] lua)
    {
        string src = Path.GetFullPath(AppContext.BaseDirectory + "../../../../StreamingAssets");
        foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
        {
            string to = Application.streamingAssetsPath + f[src.Length..];
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.WriteAllBytes(to, f.EndsWith(".txt") ? Encoding.UTF8.GetBytes(File.ReadAllText(f).Replace("http://127.0.0.1:8080/", url)) : File.ReadAllBytes(f));
        }
        foreach (var (name, text) in lua)
        {
            File.WriteAllText(Application.streamingAssetsPath + "/Lua/" + name, text);
        }
        return new GameObject("Starter").AddComponent<Starter>();
    }

    /// <summary>
    /// Runs frames of dt seconds, a millisecond apart, until done() holds or the frames run out;
    /// returns done().
    /// </summary>
    public static bool RunUntil(Func<bool> done, float dt = 0.001f, int frames = 5000)
    {
        for (int i = 0; i < frames && !done(); i++)
        {
            EngineLoop.RunFrame(dt);
            Thread.Sleep(1);
        }
        return done();
    }

    /// <summary>
    /// Writes a zip file (an asset bundle) with entries of text (string) or bytes (byte[]).
    /// </summary>
    public static void Zip(string file, params (string name, object data)[] entries)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        using ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create);
        foreach (var (name, data) in entries)
        {
            using Stream s = zip.CreateEntry(name).Open();
            s.Write(data as byte[] ?? Encoding.UTF8.GetBytes((string)data));
        }
    }

    /// <summary>
    /// A Lua state with the given wraps registered in the module Framework, as LuaBinder does.
    /// </summary>
    public static LuaState Lua(params Action<LuaState>[] wraps)
    {
        var L = new LuaState();
        L.BeginModule(null);
        L.BeginModule("Framework");
        Array.ForEach(wraps, w => w(L));
        L.EndModule();
        L.EndModule();
        return L;
    }

    /// <summary>
    /// Starts a server on 127.0.0.1 at a free port until the next Reset; returns its url
    /// ("http://127.0.0.1:port/"). The handler's answer is sent (status 200 unless the handler
    /// sets another); a null answer is never sent.
    /// </summary>
    public static string Serve(Func<HttpListenerContext, byte[]> handler)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        var server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        Servers.Add(server);
        Task.Run(async () =>
        {
            while (server.IsListening)
            {
                HttpListenerContext c = await server.GetContextAsync();
                byte[] body = handler(c);
                if (body != null)
                {
                    c.Response.Close(body, false);
                }
            }
        });
        return url;
    }
}
