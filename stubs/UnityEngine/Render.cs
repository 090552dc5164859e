// Stand-in for the engine's renderer side: UnityEngine.RenderTexture, Material, MaterialPropertyBlock, Renderer, SpriteRenderer, Camera, SortingLayer; they hold the values set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        public static RenderTexture GetTemporary(int width, int height)
        {
            // Width and height are ignored and each call makes a new texture; Unity returns a
            // pooled texture of that size.
            return new RenderTexture();
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            DestroyNow(temp);
        }
    }

    /// <summary>
    /// Colours by property name; color is "_Color".
    /// </summary>
    public class Material : Object
    {
        private readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>();

        /// <summary>
        /// The shader is ignored and not kept, while Unity's material keeps it.
        /// </summary>
        public Material(Shader shader)
        {
        }

        public Texture mainTexture { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { _colors["_Color"] = value; }
        }

        public Color GetColor(string name)
        {
            _colors.TryGetValue(name, out Color c);
            return c;
        }
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public void Clear()
        {
            colors.Clear();
        }
    }

    public class Renderer : Component
    {
        private Dictionary<string, Color> _colors;

        public Material sharedMaterial { get; set; }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            _colors = new Dictionary<string, Color>(properties.colors);
        }
    }

    public class SpriteRenderer : Renderer
    {
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        /// <summary>
        /// The first enabled camera.
        /// </summary>
        public static Camera main
        {
            // Any enabled camera counts here; Unity takes the first enabled camera tagged
            // MainCamera.
            get { return (Camera)live.Find(b => b is Camera && b.on); }
        }
    }

    public static class SortingLayer
    {
        private static readonly List<string> Names = new List<string> { "Default" };

        /// <summary>
        /// Layers are numbered as first named, "Default" being 0.
        /// </summary>
        public static int NameToID(string name)
        {
            if (!Names.Contains(name))
            {
                Names.Add(name);
            }
            return Names.IndexOf(name);
        }
    }
}
