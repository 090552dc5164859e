// Stand-in for DOTween (DG.Tweening): the types and delegates that the project names; no tweening.
namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate void TweenCallback<in T>(T value);

    /// <summary>
    /// Empty in this stub, unlike DOTween, whose DOTween class holds the static calls, such as To
    /// and Sequence, that create tweens.
    /// </summary>
    public class DOTween
    {
    }

    public abstract class Tween
    {
    }

    public class Tweener : Tween
    {
    }

    public sealed class Sequence : Tween
    {
    }

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc,
        InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash,
    }

    public enum LoopType
    {
        Restart, Yoyo, Incremental,
    }

    public enum PathMode
    {
        Ignore, Full3D, TopDown2D, Sidescroller2D,
    }

    public enum PathType
    {
        Linear, CatmullRom,
    }

    public enum RotateMode
    {
        Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd,
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}
