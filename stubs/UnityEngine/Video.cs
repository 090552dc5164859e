// Stand-in for the engine's UnityEngine.Video: VideoClip (size and length from the MP4 header), VideoPlayer and its enums.
using System;
using System.Buffers.Binary;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine.Video
{
    public enum VideoAspectRatio
    {
        NoScaling,
        FitVertically,
        FitHorizontally,
        FitInside,
        FitOutside,
        Stretch
    }

    public enum VideoSource
    {
        VideoClip,
        Url
    }

    public enum VideoAudioOutputMode
    {
        None,
        AudioSource,
        Direct,
        APIOnly
    }

    public enum VideoRenderMode
    {
        CameraFarPlane,
        CameraNearPlane,
        RenderTexture,
        MaterialOverride,
        APIOnly
    }

    public sealed class VideoClip : Object
    {
        internal double length;

        /// <summary>
        /// Reads the MP4 boxes: the length from mvhd, the size from the track header that has one.
        /// </summary>
        internal VideoClip(string name, byte[] data)
        {
            this.name = name;
            Read(data, 0, data.Length);
        }

        public uint width { get; private set; }
        public uint height { get; private set; }

        private void Read(byte[] d, int start, int end)
        {
            for (int i = start, size; i + 8 <= end && (size = (int)BinaryPrimitives.ReadUInt32BigEndian(d.AsSpan(i))) >= 8 && i + size <= end; i += size)
            {
                string type = Encoding.ASCII.GetString(d, i + 4, 4);
                uint At(int offset) => BinaryPrimitives.ReadUInt32BigEndian(d.AsSpan(i + offset));
                if (type == "moov" || type == "trak")
                {
                    Read(d, i + 8, i + size);
                }
                else if (type == "mvhd")
                {
                    length = d[i + 8] == 1 ? BinaryPrimitives.ReadUInt64BigEndian(d.AsSpan(i + 32)) / (double)At(28) : At(24) / (double)At(20);
                }
                else if (type == "tkhd" && At(size - 8) != 0)
                {
                    width = At(size - 8) >> 16;
                    height = At(size - 4) >> 16;
                }
            }
        }
    }

    /// <summary>
    /// Prepares on a later frame (a url is fetched first), then plays one video frame per engine
    /// frame for the clip's length.
    /// </summary>
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        private UnityWebRequest _request;
        private AsyncOperation _download;
        private int _prepareFrame;
        private bool _preparing;
        private bool _prepared;
        private double _length;
        private double _time;

        public event EventHandler prepareCompleted;

        public VideoAspectRatio aspectRatio { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool waitForFirstFrame { get; set; } = true;
        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public VideoRenderMode renderMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Camera targetCamera { get; set; }
        public long frame { get; private set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// This and SetTargetAudioSource have empty bodies, so no audio plays; in Unity they enable
        /// a track and route it to an AudioSource.
        /// </summary>
        public void EnableAudioTrack(ushort trackIndex, bool enabled)
        {
        }

        public void SetTargetAudioSource(ushort trackIndex, AudioSource source)
        {
        }

        public void Prepare()
        {
            _preparing = true;
            _prepareFrame = Time.frameCount;
            if (source == VideoSource.Url)
            {
                _request = new UnityWebRequest(url);
                _request.downloadHandler = new DownloadHandlerBuffer();
                _download = _request.SendWebRequest();
            }
        }

        public void Play()
        {
            isPlaying = true;
            if (!_prepared && !_preparing)
            {
                Prepare();
            }
        }

        public void Stop()
        {
            isPlaying = _preparing = _prepared = false;
            frame = 0;
            _time = 0;
            _request?.Dispose();
            _download = null;
        }

        private void Update()
        {
            if (_preparing && Time.frameCount > _prepareFrame && (_download == null || _download.isDone))
            {
                _preparing = false;
                if (_download != null && _request.error != null)
                {
                    // Unity raises its errorReceived event for a failed prepare, an event this
                    // stub lacks; here the error is only logged.
                    Debug.LogError("VideoPlayer cannot play url " + url + ": " + _request.error);
                    return;
                }
                _prepared = true;
                _length = _download != null ? new VideoClip(url, _request.downloadHandler.data).length : clip == null ? 0 : clip.length;
                prepareCompleted?.Invoke(this);
            }
            else if (isPlaying && _prepared)
            {
                // Unity advances frame at the clip's own frame rate, not once per engine frame.
                frame++;
                _time += Time.deltaTime;
                isPlaying = _time < _length;
            }
        }
    }
}
