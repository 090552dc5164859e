/*
 * Static holders for the screen size and a preferred design size and aspect; Width and Height are
 * read from Screen once, when the type initializes.
 */
namespace Framework
{
    /// <summary>
    /// 屏幕尺寸和设计尺寸
    /// </summary>
    public class ScreenUtil
    {
        public static float PreferWidth;
        public static float PreferHeight;
        public static float Width = UnityEngine.Screen.width;
        public static float Height = UnityEngine.Screen.height;
        public static float PreferAspect;
    }
}
