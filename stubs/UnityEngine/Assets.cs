// Stand-in for the engine's asset types UnityEngine.TextAsset, Texture, Texture2D and Shader.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal TextAsset(string name)
        {
            this.name = name;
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
}
