/*
 * Declares the steps of a video display mode: setup from loose arguments, play, stop and handling
 * of the prepared event.
 */
using UnityEngine.Video;

namespace Framework
{
    /// <summary>
    /// 视频的一种显示方式
    /// </summary>
    public interface IYVideoRenderMode
    {
        void Init(object[] args);

        void Play(VideoPlayer videoPlayer);

        void Stop(VideoPlayer videoPlayer);

        void OnPrepared(VideoPlayer videoPlayer);
    }
}
