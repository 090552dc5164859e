/*
 * Wraps a Unity VideoPlayer and AudioSource pair that Retain adds to a given GameObject and
 * Release destroys again, so the pooled object can be reused. The caller sets mute, volume, render
 * mode and URL flag, then calls Play, which creates a renderer from the factory, hands it the play
 * arguments, and either sets the URL or loads a VideoClip from Resources. UpdatePlayerEnable lets
 * the renderer set the output and calls Prepare, and the prepareCompleted handler then starts
 * video and audio. _isLoading holds from Play until Prepared or Stop.
 */
using UnityEngine;
using UnityEngine.Video;

namespace Framework
{
    public class YVideoPlayer : IPoolable, System.IDisposable
    {
        private VideoPlayer _videoPlayer;
        private AudioSource _audioSource;
        
        private string _pathVideo;
        private YResource _resource;
        private bool _enable;
        private bool _isLoading;
        /// <summary>
        /// Never assigned here, so clips loaded from Resources send their audio on track 0.
        /// </summary>
        private ushort _audioTrackIndex;
        private bool _isUrl;
        private YVideoRenderMode _renderMode;
        private IYVideoRenderMode _renderer;
        private object[] _playArgs;
        private Coroutine _coroutine;

        /// <summary>
        /// args[0] must be a GameObject, or the cast throws. waitForFirstFrame is off, so playback
        /// is not held back until a first frame is ready.
        /// </summary>
        public void Retain(params object[] args)
        {
            _enable = true;

            var go = (GameObject) args[0];
            _videoPlayer = go.AddComponent<VideoPlayer>();
            _audioSource = go.AddComponent<AudioSource>();

            _videoPlayer.aspectRatio = VideoAspectRatio.FitVertically;
            _videoPlayer.playOnAwake = false;
            _audioSource.playOnAwake = false;
            _videoPlayer.waitForFirstFrame = false;
            _videoPlayer.prepareCompleted += OnVideoPrepared;
        }

        /// <summary>
        /// Unsubscribes before destroying the components, so the handler keeps no reference to a
        /// destroyed player.
        /// </summary>
        public void Release()
        {
            _enable = false;
            
            _videoPlayer.prepareCompleted -= OnVideoPrepared;
            Object.Destroy(_videoPlayer);
            _videoPlayer = null;
            
            Object.Destroy(_audioSource);
            _audioSource = null;
            _isUrl = false;
        }

        public void Dispose()
        {
            Object.Destroy(_videoPlayer);
            Object.Destroy(_audioSource);
        }

        public void Play(string pathVideo, params object[] args)
        {
            // A path equal to the current one does nothing: playing "a" twice neither restarts it
            // nor replaces the render arguments.
            if (!pathVideo.Equals(_pathVideo))
            {
                // Stop detaches the previous renderer and drops its clip and resource before the
                // new video is set up.
                Stop();
                
                _isLoading = true;
                _pathVideo = pathVideo;
                _playArgs = args;

                // Uses the mode from the last SetRenderMode call; the renderer must exist before
                // UpdatePlayerEnable runs, since that calls it.
                _renderer = YVideoRenderModeFactory.CreateRenderMode(_renderMode);
                _renderer.Init(args);

                if (_isUrl)
                {
                    _videoPlayer.source = VideoSource.Url;
                    _videoPlayer.url = _pathVideo;
                    UpdatePlayerEnable();
                }
                else
                {
                    LoadVideoInResource();
                }
            }
        }

        /// <summary>
        /// The renderer detaches from the player first, then video and audio stop. Path and loading
        /// flag are reset, so IsPlaying turns false once the VideoPlayer has stopped.
        /// </summary>
        public void Stop()
        {
            if (_renderer != null)
            {
                _renderer.Stop(_videoPlayer);
                _renderer = null;
            }

            _videoPlayer.Stop();
            _audioSource.Stop();

            if (_videoPlayer.clip != null)
            {
                _videoPlayer.clip = null;
            }

            if (!string.IsNullOrEmpty(_pathVideo))
            {
                _pathVideo = null;
            }

            if (_resource != null)
            {
                _resource.Release();
                _resource = null;
            }

            _isLoading = false;
        }
        
        public string GetVideoPath()
        {
            return _pathVideo;
        }
        public long GetFrame()
        {
            return _videoPlayer.frame;
        }
        public bool IsPlaying()
        {
            // True from Play onward, even before the VideoPlayer really plays, so the manager does
            // not reclaim a player that is still preparing.
            return _isLoading || _videoPlayer.isPlaying;
        }

        public bool IsLoading
        {
            get { return _isLoading; }
        }

        public void SetEnable(bool enable)
        {
            if (_enable != enable)
            {
                _enable = enable;
                // Without a renderer nothing is loaded yet; Play applies the flag.
                if (_renderer != null)
                {
                    UpdatePlayerEnable();
                }
            }
        }
        public void SetIsUrl(bool isUrl)
        {
            _isUrl = isUrl;
        }
        public void SetVolume(float volume)
        {
            _audioSource.volume = volume;
        }
        public void SetMute(bool isMute)
        {
            _audioSource.mute = isMute;
        }
        public void SetRenderMode(YVideoRenderMode renderMode)
        {
            _renderMode = renderMode;
        }

        public void Prepared()
        {
            // The loading flag makes the renderer's OnPrepared run at most once per Play.
            if (_isLoading)
            {
                _isLoading = false;
                _renderer.OnPrepared(_videoPlayer);
            }
        }

        private void LoadVideoInResource()
        {
            // Loads the clip synchronously by Resources path and routes its audio to the
            // AudioSource, so volume and mute act through SetVolume and SetMute.
            var videoClip = Resources.Load<VideoClip>(_pathVideo);
            _videoPlayer.source = VideoSource.VideoClip;
            _videoPlayer.clip = videoClip;
            _videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
            _videoPlayer.EnableAudioTrack(_audioTrackIndex, true);
            _videoPlayer.SetTargetAudioSource(_audioTrackIndex, _audioSource);
            UpdatePlayerEnable();
        }

        private void OnVideoLoaded(YResource resource)
        {
            _resource = resource;
            _resource.Retain();

            var videoClip = _resource.GetAsset<VideoClip>();
            _videoPlayer.source = VideoSource.VideoClip;
            _videoPlayer.clip = videoClip;

            UpdatePlayerEnable();
        }

        /// <summary>
        /// Starts preparation only while enabled and not yet playing, and stops everything when
        /// disabled while playing; any other state leaves the player as it is.
        /// </summary>
        private void UpdatePlayerEnable()
        {
            if (_enable && !_videoPlayer.isPlaying)
            {
                _renderer.Play(_videoPlayer);
                _videoPlayer.Prepare();
            }
            else if(!_enable && _videoPlayer.isPlaying)
            {
                _renderer.Stop(_videoPlayer);
                _videoPlayer.Stop();
                _audioSource.Stop();
            }
        }

        /// <summary>
        /// Video and audio both start once preparation completes, since Play only prepares.
        /// </summary>
        private void OnVideoPrepared(VideoPlayer videoPlayer)
        {
            _videoPlayer.Play();
            _audioSource.Play();
        }
    }
}
