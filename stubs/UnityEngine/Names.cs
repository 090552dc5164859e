// Stand-in for the engine's UnityEngine types that only the Lua bindings name (no members; the engine's base classes).
namespace UnityEngine
{
    /// <summary>
    /// Declares engine types by name only, with empty bodies; each enum holds only some of Unity's
    /// members, at Unity's numbers.
    /// </summary>
    public struct Vector4
    {
    }

    public struct Quaternion
    {
    }

    public class RectOffset
    {
    }

    public class TrackedReference
    {
    }

    public sealed class AnimationState : TrackedReference
    {
    }

    public class Motion : Object
    {
    }

    public sealed class AnimationClip : Motion
    {
    }

    public sealed class Animation : Behaviour
    {
    }

    public class Animator : Behaviour
    {
    }

    public sealed class Mesh : Object
    {
    }

    public sealed class MeshFilter : Component
    {
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
    }

    public sealed class TextMesh : Component
    {
    }

    public sealed class Sprite : Object
    {
    }

    public sealed class ParticleSystem : Component
    {
    }

    public class Collider : Component
    {
    }

    public sealed class BoxCollider2D : Collider2D
    {
    }

    public sealed class CircleCollider2D : Collider2D
    {
    }

    public sealed class PolygonCollider2D : Collider2D
    {
    }

    public sealed class Rigidbody2D : Component
    {
    }

    public class Joint2D : Behaviour
    {
    }

    public struct RaycastHit2D
    {
    }

    public struct ContactPoint2D
    {
    }

    public class Physics
    {
    }

    public class Physics2D
    {
    }

    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
    }

    public sealed class CanvasGroup : Behaviour
    {
    }

    public sealed class RectTransformUtility
    {
    }

    /// <summary>
    /// The device's screen: a plain fixed size.
    /// </summary>
    public sealed class Screen
    {
        /// <summary>
        /// Always 1280 by 720, unlike Unity, where width and height report the current screen or
        /// window in pixels.
        /// </summary>
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }
    }

    public class PlayerPrefs
    {
    }

    public sealed class QualitySettings : Object
    {
    }

    public sealed class RenderSettings : Object
    {
    }

    public sealed class SleepTimeout
    {
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point,
        Area
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Mouse0 = 323
    }

    public enum Space
    {
        World,
        Self
    }

    public enum AnimationBlendMode
    {
        Blend,
        Additive
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public enum BlendWeights
    {
        OneBone = 1,
        TwoBones = 2,
        FourBones = 4
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }
}
