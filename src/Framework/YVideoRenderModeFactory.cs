/*
 * Builds the render-mode object for a YVideoRenderMode value through a table filled once by the
 * static constructor. Each call returns a new instance, so no state is shared between players. A
 * value with no entry in the table makes the dictionary lookup throw KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Framework
{
    public class YVideoRenderModeFactory
    {
        private delegate IYVideoRenderMode RenderModeCreator();

        private static Dictionary<YVideoRenderMode, RenderModeCreator> _mapType2creator;

        static YVideoRenderModeFactory()
        {
            var map = new Dictionary<YVideoRenderMode, RenderModeCreator>();
            map.Add(YVideoRenderMode.Overlay, CreateOverlayMode);
            map.Add(YVideoRenderMode.RenderTexture, CreateRenderTextureMode);
            map.Add(YVideoRenderMode.SceneMovie, CreateSceneMovieMode);
            map.Add(YVideoRenderMode.Material, CreateMaterialMode);
            _mapType2creator = map;
        }

        public static IYVideoRenderMode CreateRenderMode(YVideoRenderMode renderMode)
        {
            // The indexer throws for an unknown mode rather than returning null.
            var creator = _mapType2creator[renderMode];
            return creator.Invoke();
        }

        private static IYVideoRenderMode CreateOverlayMode()
        {
            return new YVideoOverlayMode();
        }
        private static IYVideoRenderMode CreateSceneMovieMode()
        {
            return new YVideoSceneMovieMode();
        }
        private static IYVideoRenderMode CreateRenderTextureMode()
        {
            return new YVideoRenderTextureMode();
        }
        private static IYVideoRenderMode CreateMaterialMode()
        {
            return new YVideoMaterialMode();
        }
    }
}
