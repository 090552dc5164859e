/*
 * Plays a video into a material's main texture, which must be a RenderTexture. The material stays
 * transparent black from Init until OnPrepared turns it white, so stale texture content is not
 * shown while the video loads.
 */
using UnityEngine;
using UnityEngine.Video;
using Color = UnityEngine.Color;

namespace Framework
{
    public class YVideoMaterialMode : IYVideoRenderMode
    {
        private static readonly Color PreparingColor = new Color(0, 0, 0, 0);

        private Material _material;

        public void Init(object[] args)
        {
            // args[0] must be a Material; anything else leaves the field null, and the next line
            // then throws.
            _material = args[0] as Material;
            _material.color = PreparingColor;
        }
        public void Play(VideoPlayer videoPlayer)
        {
            videoPlayer.renderMode = VideoRenderMode.RenderTexture;
            videoPlayer.targetTexture = _material.mainTexture as RenderTexture;
        }
        public void Stop(VideoPlayer videoPlayer)
        {
            videoPlayer.targetTexture = null;
        }
        public void OnPrepared(VideoPlayer videoPlayer)
        {
            _material.color = Color.white;
        }
    }
}
