/*
 * Four video render modes, numbered 0 to 3 in declared order.
 */
namespace Framework
{
    public enum YVideoRenderMode
    {
        RenderTexture,
        SceneMovie,
        Overlay,
        Material,
    }
}
