/*
 * Shows the video across the whole Bottom UI layer. Play takes a temporary RenderTexture the size
 * of the clip and a stretched RawImage that shows it, and Stop releases the texture and destroys
 * the image object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Framework
{
    public class YVideoSceneMovieMode : IYVideoRenderMode
    {
        private GameObject _quad;
        private RenderTexture _tempTexture;
        
        public void Init(object[] args)
        {
            
        }
        public void Play(VideoPlayer videoPlayer)
        {
            videoPlayer.renderMode = VideoRenderMode.RenderTexture;

            // Reads the clip size, so the clip must already be assigned on the player when Play
            // runs.
            var clip = videoPlayer.clip;
            _tempTexture = RenderTexture.GetTemporary((int)clip.width, (int)clip.height);
            videoPlayer.targetTexture = _tempTexture;

            _quad = new GameObject("SceneMovie", typeof(RectTransform));
            var rectTransform = _quad.GetComponent<RectTransform>();
            // Anchors from 0 to 1 with zero offsets stretch the image to fill its parent layer.
            rectTransform.anchorMin = Vector2.zero;
            rectTransform.anchorMax = Vector2.one;
            rectTransform.offsetMin = Vector2.zero;
            rectTransform.offsetMax = Vector2.zero;
            MonoSingleton<UILayerManager>.instance.GetLayer(UILayerType.Bottom).AddChild(rectTransform, false);
            var rawImage = _quad.AddComponent<RawImage>();
            rawImage.texture = _tempTexture;
        }
        public void Stop(VideoPlayer videoPlayer)
        {
            videoPlayer.targetTexture = null;
            // Temporary textures go back to Unity's pool and are not destroyed directly.
            RenderTexture.ReleaseTemporary(_tempTexture);
            Object.Destroy(_quad);
        }
        public void OnPrepared(VideoPlayer videoPlayer)
        {
            
        }
    }
}
