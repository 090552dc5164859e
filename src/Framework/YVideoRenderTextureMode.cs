/*
 * Plays the video into a RenderTexture given as args[0], set as target when playback starts and
 * cleared on Stop.
 */
using UnityEngine;
using UnityEngine.Video;

namespace Framework
{
    public class YVideoRenderTextureMode : IYVideoRenderMode
    {
        private RenderTexture _renderTexture;

        public void Init(object[] args)
        {
            _renderTexture = args[0] as RenderTexture;
        }
        public void Play(VideoPlayer videoPlayer)
        {
            videoPlayer.renderMode = VideoRenderMode.RenderTexture;
            videoPlayer.targetTexture = _renderTexture;
        }
        public void Stop(VideoPlayer videoPlayer)
        {
            videoPlayer.targetTexture = null;
        }
        public void OnPrepared(VideoPlayer videoPlayer)
        {
            
        }
    }
}
