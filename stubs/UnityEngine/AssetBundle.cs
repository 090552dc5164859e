// Stand-in for the engine's UnityEngine.AssetBundle (a zip archive whose entries are the assets), its requests and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> _entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        internal AssetBundle(string name, Stream zip)
        {
            this.name = name;
            using (var archive = new ZipArchive(zip))
            {
                foreach (ZipArchiveEntry e in archive.Entries.Where(e => e.Name != ""))
                {
                    using (Stream s = e.Open())
                    {
                        var m = new MemoryStream();
                        s.CopyTo(m);
                        _entries[e.FullName] = m.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Null, with an error logged, when there is no such file.
        /// </summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            using (FileStream f = File.OpenRead(path))
            {
                // The same file can be loaded again and gives a second bundle. Unity refuses a
                // bundle whose files another loaded bundle already holds: it logs an error and
                // returns null.
                return new AssetBundle(Path.GetFileName(path), f);
            }
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            // The file is read only when Finish runs, not on a background thread as in Unity.
            return new AssetBundleCreateRequest(() => LoadFromFile(path));
        }

        /// <summary>
        /// The asset of that entry path, made once; null when the bundle has no such entry.
        /// </summary>
        public Object LoadAsset(string name)
        {
            // The name must be the entry's full path inside the archive, in any letter case. Unity
            // also finds an asset by its bare file name.
            if (!_loaded.TryGetValue(name, out Object asset) && _entries.TryGetValue(name, out byte[] data))
            {
                asset = _loaded[name] = Assets.Make(name, data, LoadAsset);
            }
            return asset;
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return new AssetBundleRequest(() => LoadAsset(name));
        }

        public Object[] LoadAllAssets()
        {
            return _entries.Keys.Select(LoadAsset).ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in _loaded.Values)
                {
                    DestroyNow(asset);
                }
            }
            destroyed = true;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        private readonly Func<AssetBundle> _load;

        internal AssetBundleCreateRequest(Func<AssetBundle> load) : base(null)
        {
            _load = load;
        }

        public AssetBundle assetBundle { get; private set; }

        internal override void Finish()
        {
            assetBundle = _load();
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        private readonly Func<Object> _load;

        internal AssetBundleRequest(Func<Object> load) : base(null)
        {
            _load = load;
        }

        public Object asset { get; private set; }

        internal override void Finish()
        {
            asset = _load();
        }
    }

    /// <summary>
    /// Reads from the folder Resources of the app's data (Application.streamingAssetsPath); a path
    /// is given without its extension.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(Application.streamingAssetsPath, "Resources");
            string folder = Path.GetDirectoryName(Path.Combine(dir, path));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            // Every call builds a new object from the file, whereas Unity hands back the same
            // object for the same path. Only the first file with that name is tried, so if it is
            // not a T the result is null, though Unity would look for one of type T.
            return file == null ? null : Assets.Load(dir, Path.GetRelativePath(dir, file)) as T;
        }
    }

    /// <summary>
    /// Makes an asset from an entry by its extension: a prefab is built from its lines
    /// "Child/Path: Namespace.Component field=asset/path, ..." (an empty path is the root; a field
    /// is set to the asset of that path beside it); an .asset entry names its type.
    /// </summary>
    internal static class Assets
    {
        internal static Object Load(string dir, string path)
        {
            return Make(path, File.ReadAllBytes(Path.Combine(dir, path)), p => Load(dir, p));
        }

        internal static Object Make(string path, byte[] data, Func<string, Object> load)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            string text() => Encoding.UTF8.GetString(data);
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".prefab":
                    return Prefab(name, text(), load);
                case ".png":
                case ".jpg":
                case ".jpeg":
                    // The image bytes are ignored, so the texture has none of the file's pixels or
                    // size.
                    return new Texture2D { name = name };
                case ".wav":
                case ".mp3":
                    return new AudioClip(name, data);
                case ".mp4":
                    return new Video.VideoClip(name, data);
                case ".mat":
                    return new Material(null) { name = name };
                case ".shader":
                    return new Shader(name, text());
                case ".asset":
                    var asset = (Object)Activator.CreateInstance(FindType(text().Trim()));
                    asset.name = name;
                    return asset;
                default:
                    return new TextAsset(name);
            }
        }

        private static GameObject Prefab(string name, string text, Func<string, Object> load)
        {
            var root = new GameObject(name, true);
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                GameObject go = root;
                foreach (string part in line.Substring(0, colon).Split('/', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    Transform child = go.transform.Find(part);
                    if (child == null)
                    {
                        child = new GameObject(part, true).transform;
                        child.parent_ = go.transform;
                        go.transform.children.Add(child);
                    }
                    go = child.gameObject;
                }
                foreach (string spec in line.Substring(colon + 1).Split(','))
                {
                    string[] words = spec.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                    if (words.Length > 0)
                    {
                        Component c = go.AddRaw(FindType(words[0]));
                        foreach (string word in words.Skip(1))
                        {
                            int eq = word.IndexOf('=');
                            Set(c, word.Substring(0, eq), load(word.Substring(eq + 1)));
                        }
                    }
                }
            }
            return root;
        }

        private static Type FindType(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("No type " + name);
        }

        private static void Set(object target, string member, object value)
        {
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, Flags);
                PropertyInfo p = f == null ? t.GetProperty(member, Flags) : null;
                if (f != null || p != null)
                {
                    f?.SetValue(target, value);
                    p?.SetValue(target, value);
                    return;
                }
            }
        }
    }
}
