// Stand-in for the engine's UnityEngine.Networking download and upload handlers.
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    /// <summary>
    /// Handlers keep the received bytes, or make a bundle, clip or texture named after the URL;
    /// unlike Unity, the texture holds no decoded image and the bundle's crc is ignored.
    /// </summary>
    public class DownloadHandler
    {
        public byte[] data { get; private set; }

        public string text
        {
            get { return Encoding.UTF8.GetString(data); }
        }

        internal virtual void Receive(byte[] bytes, string url, bool ok)
        {
            data = bytes;
        }

        internal static string NameOf(string url)
        {
            return Path.GetFileNameWithoutExtension(url.Split('?')[0]);
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        public DownloadHandlerAssetBundle(string url, uint crc)
        {
        }

        public AssetBundle assetBundle { get; private set; }

        internal override void Receive(byte[] bytes, string url, bool ok)
        {
            assetBundle = ok ? new AssetBundle(Path.GetFileName(url.Split('?')[0]), new MemoryStream(bytes)) : null;
        }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        public Texture2D texture { get; private set; }

        internal override void Receive(byte[] bytes, string url, bool ok)
        {
            texture = ok ? new Texture2D { name = NameOf(url) } : null;
        }
    }

    public sealed class DownloadHandlerAudioClip : DownloadHandler
    {
        public DownloadHandlerAudioClip(string url, AudioType audioType)
        {
        }

        public AudioClip audioClip { get; private set; }

        internal override void Receive(byte[] bytes, string url, bool ok)
        {
            audioClip = ok ? new AudioClip(NameOf(url), bytes) : null;
        }
    }

    public class UploadHandler
    {
        internal byte[] data;
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }
}
