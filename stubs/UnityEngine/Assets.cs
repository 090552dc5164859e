// Stand-in for the engine's asset types UnityEngine.TextAsset, Texture, Texture2D, Shader, AudioClip and AudioType.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            this.bytes = bytes;
        }

        public byte[] bytes { get; }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Shader : Object
    {
        private static readonly List<Shader> Loaded = new List<Shader>();

        /// <summary>
        /// The name is the one the source declares (Shader "Name"), else the file's.
        /// </summary>
        internal Shader(string fileName, string source)
        {
            Match m = Regex.Match(source, "Shader\\s*\"([^\"]*)\"");
            name = m.Success ? m.Groups[1].Value : fileName;
            Loaded.Add(this);
        }

        /// <summary>
        /// Finds a loaded shader by name; null when none is loaded.
        /// </summary>
        public static Shader Find(string name)
        {
            Loaded.RemoveAll(s => s == null);
            return Loaded.Find(s => s.name == name);
        }
    }

    public enum AudioType
    {
        UNKNOWN = 0,
        ACC = 1,
        AIFF = 2,
        MPEG = 13,
        OGGVORBIS = 14,
        WAV = 20
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip(string name, byte[] data)
        {
            this.name = name;
            length = WavLength(data);
        }

        /// <summary>
        /// Seconds, from the WAV header: the data chunk's size over the byte rate.
        /// </summary>
        public float length { get; }

        private static float WavLength(byte[] d)
        {
            int byteRate = 0;
            for (int i = 12; d.Length > 12 && Encoding.ASCII.GetString(d, 0, 4) == "RIFF" && i + 8 <= d.Length;)
            {
                string id = Encoding.ASCII.GetString(d, i, 4);
                int size = BitConverter.ToInt32(d, i + 4);
                if (id == "fmt ")
                {
                    byteRate = BitConverter.ToInt32(d, i + 16);
                }
                else if (id == "data")
                {
                    return byteRate == 0 ? 0 : (float)size / byteRate;
                }
                i += 8 + size + (size & 1);
            }
            return 0;
        }
    }
}
