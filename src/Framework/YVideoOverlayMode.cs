/*
 * Draws the video on the near plane of the camera given as args[0]. Stop detaches that camera, and
 * no step is needed once the video is prepared.
 */
using UnityEngine;
using UnityEngine.Video;

namespace Framework
{
    public class YVideoOverlayMode : IYVideoRenderMode
    {
        private Camera _camera;

        public void Init(object[] args)
        {
            _camera = args[0] as Camera;
        }
        public void Play(VideoPlayer videoPlayer)
        {
            videoPlayer.renderMode = VideoRenderMode.CameraNearPlane;
            videoPlayer.targetCamera = _camera;
        }
        public void Stop(VideoPlayer videoPlayer)
        {
            videoPlayer.targetCamera = null;
        }
        public void OnPrepared(VideoPlayer videoPlayer)
        {
            
        }
    }
}
