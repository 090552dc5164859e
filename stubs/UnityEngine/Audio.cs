// Stand-in for the engine's UnityEngine.AudioClip, AudioType, AudioSource and AudioListener: sources play for the clip's length.
using System;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Imitates audio with no sound: a clip's length is estimated from its WAV or MP3 header rather
    /// than decoded, and a source only counts time up to that length, which isPlaying reflects.
    /// </summary>
    public enum AudioType
    {
        UNKNOWN = 0,
        ACC = 1,
        AIFF = 2,
        MPEG = 13,
        OGGVORBIS = 14,
        WAV = 20
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);

        private static readonly int[] Kbps = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 0 };

        internal AudioClip(string name, byte[] data)
        {
            this.name = name;
            length = data.Length > 12 && Encoding.ASCII.GetString(data, 0, 4) == "RIFF" ? WavLength(data) : Mp3Length(data);
        }

        /// <summary>
        /// Seconds: WAV's data size over its byte rate; MP3's size over its first frame's bit rate.
        /// </summary>
        public float length { get; }

        private static float WavLength(byte[] d)
        {
            int byteRate = 0;
            for (int i = 12; i + 8 <= d.Length;)
            {
                string id = Encoding.ASCII.GetString(d, i, 4);
                int size = BitConverter.ToInt32(d, i + 4);
                if (id == "fmt ")
                {
                    byteRate = BitConverter.ToInt32(d, i + 16);
                }
                else if (id == "data")
                {
                    return byteRate == 0 ? 0 : (float)size / byteRate;
                }
                i += 8 + size + (size & 1);
            }
            return 0;
        }

        private static float Mp3Length(byte[] d)
        {
            int i = d.Length > 10 && Encoding.ASCII.GetString(d, 0, 3) == "ID3" ? 10 + (d[6] << 21 | d[7] << 14 | d[8] << 7 | d[9]) : 0;
            while (i + 4 <= d.Length && !(d[i] == 0xFF && (d[i + 1] & 0xE0) == 0xE0))
            {
                i++;
            }
            int kbps = i + 4 <= d.Length ? Kbps[d[i + 2] >> 4] : 0;
            return kbps == 0 ? 0 : (d.Length - i) * 8f / (kbps * 1000);
        }
    }

    public sealed class AudioSource : Behaviour
    {
        private float _time;

        /// <summary>
        /// Unlike Unity, which plays the clip on awake when this is set, nothing here reads it, so
        /// a source plays only after Play.
        /// </summary>
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Plays only with a clip and while enabled and active.
        /// </summary>
        public void Play()
        {
            _time = 0;
            isPlaying = clip != null && on;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        private void OnDisable()
        {
            Stop();
        }

        private void Update()
        {
            if (isPlaying && !AudioListener.pause)
            {
                _time += Time.deltaTime;
                if (clip == null || _time >= clip.length)
                {
                    isPlaying = loop && clip != null;
                    _time = 0;
                }
            }
        }
    }

    public sealed class AudioListener : Behaviour
    {
        /// <summary>
        /// Pauses every source.
        /// </summary>
        public static bool pause { get; set; }
    }
}
