/*
 * Runs up to ten pooled video players, starts videos in four render modes from local resources or
 * URLs, and calls completion listeners kept per path. Each public overload that takes a callback
 * first adds it to the path's C# or Lua chain, then calls the matching bool Play method; when that
 * returns false the path's listeners fire at once. Each frame OnTick releases players that are no
 * longer playing, which stops them and fires their path's listeners, and marks loading players as
 * prepared once they pass frame 1. Volume and mute live here and are pushed to every tracked
 * player and each new one. Awake must run first, since it creates the pool, list and maps.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace Framework
{
    public class VideoManager : MonoSingleton<VideoManager>
    {
        /// <summary>
        /// Serves both as the pool capacity and as the starting capacity of the playing list.
        /// </summary>
        private const int MaxVideoCount = 10;

        private bool _isPause;
        private float _volume;
        private bool _mute;

        /// <summary>
        /// Players come from here with the manager's own GameObject as Retain argument, so their
        /// VideoPlayer and AudioSource components are added to this object.
        /// </summary>
        private ObjectPool<YVideoPlayer> _poolVideoPlayer;
        /// <summary>
        /// Players handed out and not yet returned to the pool; OnTick and Clear walk it from the
        /// end so RemoveAt never shifts an entry still to be visited.
        /// </summary>
        private List<YVideoPlayer> _listPlayingVideoPlayer;

        /// <summary>
        /// Listener chains keyed by path string; ReleaseVideoPlayer looks them up with the player's
        /// GetVideoPath, so a listener is matched only by the exact string passed to Play.
        /// </summary>
        private Dictionary<string, List<Action>> _mapPath2csListener;
        private Dictionary<string, List<LuaListener>> _mapPath2luaListener;

        public override void Awake()
        {
            base.Awake();

            _volume = 1.0f;
            _mute = false;
            _isPause = false;
            _poolVideoPlayer = new ObjectPool<YVideoPlayer>(MaxVideoCount);
            _listPlayingVideoPlayer = new List<YVideoPlayer>(MaxVideoCount);
            _mapPath2csListener = new Dictionary<string, List<Action>>();
            _mapPath2luaListener = new Dictionary<string, List<LuaListener>>();

            // OnTick is the only place that returns finished players to the pool and fires their
            // listeners, so playback end goes unnoticed without this registration.
            Scheduler.instance.AddFrameListener(1, OnTick, 0);
        }

        /// <summary>
        /// Releases every tracked player; those still holding a path are stopped and their
        /// listeners fire, while players already stopped (path null) just go back to the pool.
        /// </summary>
        public void Clear()
        {
            for (var i = _listPlayingVideoPlayer.Count - 1; i >= 0; --i)
            {
                var videoPlayer = _listPlayingVideoPlayer[i];

                ReleaseVideoPlayer(videoPlayer);

                _listPlayingVideoPlayer.RemoveAt(i);
            }
        }

        public void SetIsPause(bool isPause)
        {
            if (_isPause != isPause)
            {
                _isPause = isPause;
            }
        }
        public void SetVolume(float volume)
        {
            // A change smaller than float.Epsilon is ignored; players started later read _volume
            // in the Play methods, so only the ones already running need the loop.
            if (Mathf.Abs(_volume - volume) >= float.Epsilon)
            {
                _volume = volume;

                for (var i = 0; i < _listPlayingVideoPlayer.Count; ++i)
                {
                    _listPlayingVideoPlayer[i].SetVolume(_volume);
                }
            }
        }
        /// <summary>
        /// Only an actual change is pushed to the running players; new players get _mute when they
        /// start.
        /// </summary>
        public void SetMute(bool mute)
        {
            if (_mute != mute)
            {
                _mute = mute;

                for (var i = 0; i < _listPlayingVideoPlayer.Count; ++i)
                {
                    _listPlayingVideoPlayer[i].SetMute(_mute);
                }
            }
        }

        /// <summary>
        /// The listener is added before playing so that, when no player can be taken,
        /// InvokeVideoListener finds it and calls it before this method returns. That call empties
        /// both chains for the path, so listeners queued earlier for the same path by a running
        /// video fire too: with two callbacks waiting on "a", a third request that fails fires all
        /// three.
        /// </summary>
        public void PlayFullScreenVideoFile(string path, Action callback)
        {
            if (!_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain = new List<Action>();
                _mapPath2csListener.Add(path, chain);
            }
            chain.Add(callback);

            if (!PlayFullScreenVideoFile(path)) InvokeVideoListener(path);
        }
        /// <summary>
        /// Lua callbacks are kept as a function plus the table it is called on, so StopVideo can
        /// later find the same pair.
        /// </summary>
        public void PlayFullScreenVideoFile(string path, LuaFunction callback, LuaTable callObject)
        {
            if (!_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                chain = new List<LuaListener>();
                _mapPath2luaListener.Add(path, chain);
            }
            chain.Add(new LuaListener(callback, callObject));

            if (!PlayFullScreenVideoFile(path)) InvokeVideoListener(path);
        }
        public void PlaySceneVideoFile(string path, Action callback)
        {
            if (!_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain = new List<Action>();
                _mapPath2csListener.Add(path, chain);
            }
            chain.Add(callback);

            if (!PlaySceneVideoFile(path)) InvokeVideoListener(path);
        }
        public void PlaySceneVideoFile(string path, LuaFunction callback, LuaTable callObject)
        {
            if (!_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                chain = new List<LuaListener>();
                _mapPath2luaListener.Add(path, chain);
            }
            chain.Add(new LuaListener(callback, callObject));

            if (!PlaySceneVideoFile(path)) InvokeVideoListener(path);
        }
        /// <summary>
        /// Same register-then-play pattern; the texture is handed through to the player as its
        /// render target.
        /// </summary>
        public void PlayTextureVideoFile(string path, RenderTexture texture, LuaFunction callback, LuaTable callObject)
        {
            if (!_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                chain = new List<LuaListener>();
                _mapPath2luaListener.Add(path, chain);
            }
            chain.Add(new LuaListener(callback, callObject));

            if (!PlayTextureVideoFile(path, texture)) InvokeVideoListener(path);
        }
        public void PlayTextureVideoFile(string path, RenderTexture texture, Action callback)
        {
            if (!_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain = new List<Action>();
                _mapPath2csListener.Add(path, chain);
            }
            chain.Add(callback);

            if (!PlayTextureVideoFile(path, texture)) InvokeVideoListener(path);
        }
        /// <summary>
        /// Same register-then-play pattern; the material is handed through to the player, which
        /// draws into its main texture.
        /// </summary>
        public void PlayMaterialVideoFile(string path, Material material, LuaFunction callback, LuaTable callObject)
        {
            if (!_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                chain = new List<LuaListener>();
                _mapPath2luaListener.Add(path, chain);
            }
            chain.Add(new LuaListener(callback, callObject));

            if (!PlayMaterialVideoFile(path, material)) InvokeVideoListener(path);
        }
        public void PlayMaterialVideoFile(string path, Material material, Action callback)
        {
            if (!_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain = new List<Action>();
                _mapPath2csListener.Add(path, chain);
            }
            chain.Add(callback);

            if (!PlayMaterialVideoFile(path, material)) InvokeVideoListener(path);
        }

        /// <summary>
        /// URL overloads work like the file ones and differ only in the bool Play method they call.
        /// </summary>
        public void PlayFullScreenVideoUrl(string path, Action callback)
        {
            if (!_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain = new List<Action>();
                _mapPath2csListener.Add(path, chain);
            }
            chain.Add(callback);

            if (!PlayFullScreenVideoUrl(path)) InvokeVideoListener(path);
        }
        public void PlayFullScreenVideoUrl(string path, LuaFunction callback, LuaTable callObject)
        {
            if (!_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                chain = new List<LuaListener>();
                _mapPath2luaListener.Add(path, chain);
            }
            chain.Add(new LuaListener(callback, callObject));

            if (!PlayFullScreenVideoUrl(path)) InvokeVideoListener(path);
        }
        public void PlaySceneVideoUrl(string path, Action callback)
        {
            if (!_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain = new List<Action>();
                _mapPath2csListener.Add(path, chain);
            }
            chain.Add(callback);

            if (!PlaySceneVideoUrl(path)) InvokeVideoListener(path);
        }
        public void PlaySceneVideoUrl(string path, LuaFunction callback, LuaTable callObject)
        {
            if (!_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                chain = new List<LuaListener>();
                _mapPath2luaListener.Add(path, chain);
            }
            chain.Add(new LuaListener(callback, callObject));

            if (!PlaySceneVideoUrl(path)) InvokeVideoListener(path);
        }
        public void PlayTextureVideoUrl(string path, RenderTexture texture, Action callback)
        {
            if (!_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain = new List<Action>();
                _mapPath2csListener.Add(path, chain);
            }
            chain.Add(callback);

            if (!PlayTextureVideoUrl(path, texture)) InvokeVideoListener(path);
        }
        public void PlayTextureVideoUrl(string path, RenderTexture texture, LuaFunction callback, LuaTable callObject)
        {
            if (!_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                chain = new List<LuaListener>();
                _mapPath2luaListener.Add(path, chain);
            }
            chain.Add(new LuaListener(callback, callObject));

            if (!PlayTextureVideoUrl(path, texture)) InvokeVideoListener(path);
        }

        /// <summary>
        /// Removes only the first equal delegate; the video stops only if both chains for the path
        /// are then empty. When the path has no C# chain, nothing is removed and no stop check
        /// runs.
        /// </summary>
        public void StopVideo(string path, Action callback)
        {
            if (_mapPath2csListener.TryGetValue(path, out var chain))
            {
                chain.Remove(callback);

                CheckStopVideo(path);
            }
        }
        /// <summary>
        /// Lua listeners are matched on both the function and its table through LuaListener.Equals,
        /// and only the first match is removed.
        /// </summary>
        public void StopVideo(string path, LuaFunction callback, LuaTable callObject)
        {
            if (_mapPath2luaListener.TryGetValue(path, out var chain))
            {
                for (var i = 0; i < chain.Count; ++i)
                {
                    if (chain[i].Equals(callback, callObject))
                    {
                        chain.RemoveAt(i);
                        break;
                    }
                }

                CheckStopVideo(path);
            }
        }

        #region Play

        /// <summary>
        /// Each bool Play method returns false without changing state when the pool reports it is
        /// at its maximum. The order of setters matters: render mode and URL flag must be set
        /// before Play, because YVideoPlayer.Play builds its renderer from the mode and chooses the
        /// source from the flag.
        /// </summary>
        public bool PlayFullScreenVideoFile(string path)
        {
            if (_poolVideoPlayer.IsUpToMax()) return false;

            var videoPlayer = _poolVideoPlayer.Retain(gameObject);
            videoPlayer.SetMute(_mute);
            videoPlayer.SetVolume(_volume);

            videoPlayer.SetRenderMode(YVideoRenderMode.Overlay);
            videoPlayer.SetIsUrl(false);
            // Camera.main becomes args[0], which the overlay mode reads as its target camera.
            videoPlayer.Play(path, Camera.main);

            _listPlayingVideoPlayer.Add(videoPlayer);
            return true;
        }
        public bool PlaySceneVideoFile(string path)
        {
            if (_poolVideoPlayer.IsUpToMax()) return false;

            var videoPlayer = _poolVideoPlayer.Retain(gameObject);
            videoPlayer.SetMute(_mute);
            videoPlayer.SetVolume(_volume);

            videoPlayer.SetRenderMode(YVideoRenderMode.SceneMovie);
            videoPlayer.SetIsUrl(false);
            // Scene mode needs no extra argument; it builds its own texture and UI image.
            videoPlayer.Play(path);

            _listPlayingVideoPlayer.Add(videoPlayer);
            return true;
        }
        public bool PlayTextureVideoFile(string path, RenderTexture texture)
        {
            if (_poolVideoPlayer.IsUpToMax()) return false;

            var videoPlayer = _poolVideoPlayer.Retain(gameObject);
            videoPlayer.SetMute(_mute);
            videoPlayer.SetVolume(_volume);

            videoPlayer.SetRenderMode(YVideoRenderMode.RenderTexture);
            videoPlayer.SetIsUrl(false);
            // The texture becomes args[0], read by the render-texture mode as its target.
            videoPlayer.Play(path, texture);

            _listPlayingVideoPlayer.Add(videoPlayer);
            return true;
        }
        public bool PlayMaterialVideoFile(string path, Material material)
        {
            if (_poolVideoPlayer.IsUpToMax()) return false;

            var videoPlayer = _poolVideoPlayer.Retain(gameObject);
            videoPlayer.SetMute(_mute);
            videoPlayer.SetVolume(_volume);

            videoPlayer.SetRenderMode(YVideoRenderMode.Material);
            videoPlayer.SetIsUrl(false);
            // The material becomes args[0], read by the material mode.
            videoPlayer.Play(path, material);

            _listPlayingVideoPlayer.Add(videoPlayer);
            return true;
        }

        public bool PlayFullScreenVideoUrl(string path)
        {
            if (_poolVideoPlayer.IsUpToMax()) return false;

            var videoPlayer = _poolVideoPlayer.Retain(gameObject);
            videoPlayer.SetMute(_mute);
            videoPlayer.SetVolume(_volume);

            videoPlayer.SetRenderMode(YVideoRenderMode.Overlay);
            // URL variants differ from the file ones only here: the player sets its URL instead of
            // loading a clip from Resources.
            videoPlayer.SetIsUrl(true);
            videoPlayer.Play(path, Camera.main);

            _listPlayingVideoPlayer.Add(videoPlayer);
            return true;
        }
        public bool PlaySceneVideoUrl(string path)
        {
            if (_poolVideoPlayer.IsUpToMax()) return false;

            var videoPlayer = _poolVideoPlayer.Retain(gameObject);
            videoPlayer.SetMute(_mute);
            videoPlayer.SetVolume(_volume);

            videoPlayer.SetRenderMode(YVideoRenderMode.SceneMovie);
            videoPlayer.SetIsUrl(true);
            videoPlayer.Play(path);

            _listPlayingVideoPlayer.Add(videoPlayer);
            return true;
        }
        public bool PlayTextureVideoUrl(string path, RenderTexture texture)
        {
            if (_poolVideoPlayer.IsUpToMax()) return false;

            var videoPlayer = _poolVideoPlayer.Retain(gameObject);
            videoPlayer.SetMute(_mute);
            videoPlayer.SetVolume(_volume);

            videoPlayer.SetRenderMode(YVideoRenderMode.RenderTexture);
            videoPlayer.SetIsUrl(true);
            videoPlayer.Play(path, texture);

            _listPlayingVideoPlayer.Add(videoPlayer);
            return true;
        }

        #endregion

        /// <summary>
        /// Stops the first tracked player on this path and drops both listener chains without
        /// calling them. The player stays in the list; Stop clears its path, so on the next tick
        /// OnTick releases it and ReleaseVideoPlayer, finding no path, fires nothing. When no
        /// player matches, the chains are kept.
        /// </summary>
        public void StopVideo(string path)
        {
            for (var i = 0; i < _listPlayingVideoPlayer.Count; ++i)
            {
                var videoPlayer = _listPlayingVideoPlayer[i];
                if (videoPlayer.GetVideoPath() == path)
                {
                    _mapPath2csListener.Remove(path);
                    _mapPath2luaListener.Remove(path);

                    videoPlayer.Stop();
                    return;
                }
            }
        }

        private void OnTick(float deltaTime)
        {
            for (var i = _listPlayingVideoPlayer.Count - 1; i >= 0; --i)
            {
                var videoPlayer = _listPlayingVideoPlayer[i];

                // IsPlaying also counts a player still loading, so one that is preparing is not
                // reclaimed before it starts.
                if (!videoPlayer.IsPlaying())
                {
                    ReleaseVideoPlayer(videoPlayer);

                    _listPlayingVideoPlayer.RemoveAt(i);
                }
                else
                {
                    if (videoPlayer.IsLoading)
                    {
                        // Frames 0 and 1 leave the player loading; from frame 2 Prepared clears
                        // the loading flag and lets the renderer react, such as the material mode
                        // turning its color white.
                        if (videoPlayer.GetFrame() > 1)
                        {
                            videoPlayer.Prepared();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The player is stopped before its listeners run and goes back to the pool only after
        /// them.
        /// </summary>
        private void ReleaseVideoPlayer(YVideoPlayer videoPlayer)
        {
            var pathVideo = videoPlayer.GetVideoPath();
            if (pathVideo != null)
            {
                videoPlayer.Stop();
                InvokeVideoListener(pathVideo);
            }

            _poolVideoPlayer.Release(videoPlayer);
        }

        /// <summary>
        /// C# listeners run before Lua ones. Each chain leaves its map before it is called, so a
        /// listener that plays the same path again registers on a new chain.
        /// </summary>
        private void InvokeVideoListener(string path)
        {
            // 调用C#类型的回调
            if (_mapPath2csListener.Remove(path, out var csChain))
            {
                for (var i = 0; i < csChain.Count; ++i)
                {
                    csChain[i].Invoke();
                }
            }

            // 调用LUA类型的回调
            if (_mapPath2luaListener.Remove(path, out var luaChain))
            {
                for (var i = 0; i < luaChain.Count; ++i)
                {
                    luaChain[i].Invoke();
                }
            }
        }

        /// <summary>
        /// Adds up the listeners still waiting in both chains; only a total of zero stops the
        /// video.
        /// </summary>
        private void CheckStopVideo(string path)
        {
            // 检查C#回调
            var count = 0;
            if (_mapPath2csListener.TryGetValue(path, out var csChain))
            {
                count += csChain.Count;
            }

            // 检查LUA回调
            if (_mapPath2luaListener.TryGetValue(path, out var luaChain))
            {
                count += luaChain.Count;
            }

            if (count <= 0)
            {
                StopVideo(path);
            }
        }
    }
}
