/*
 * Plays one clip on one AudioSource, loading the clip by path through ResManager from local or
 * remote storage. As an IPoolable it is retained and released repeatedly, keeping the same
 * AudioSource. Play and PlayWWW stop the current clip, including any pending load, and request the
 * new one. OnAudioLoaded retains the loaded resource, attaches the clip and starts it if enabled.
 * End-of-playback listeners, C# delegates or Lua function-and-table pairs, are stored without
 * duplicates and run once by InvokeCallback, which the owner calls.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Framework;
using LuaInterface;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// 声音播放类，播放一段声音
    /// </summary>
    public class AudioPlayer : IPoolable, IDisposable
    {
        private List<System.Action> _listCsListener = new List<System.Action>();
        private List<LuaListener> _listLuaListener = new List<LuaListener>();
        private AudioSource _audioSource;
        private string _pathAudio;
        /// <summary>
        /// Held with a Retain from OnAudioLoaded until Stop releases it, so the clip's resource
        /// stays loaded while assigned to the source.
        /// </summary>
        private YResource _resource;
        private bool _enable;
        /// <summary>
        /// True from the load request until OnAudioLoaded, so IsPlaying reports a pending clip as
        /// playing.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// 创建
        /// </summary>
        public void Retain(params object[] args)
        {
            // The first Retain must get a GameObject in args[0] to host the AudioSource; later
            // retains reuse and re-enable the same source.
            _enable = true;
            if (_audioSource == null)
            {
                GameObject self = (GameObject) args[0];
                _audioSource = self.AddComponent<AudioSource>();
            }
            else
            {
                _audioSource.enabled = true;
            }
        }

        /// <summary>
        /// 回收
        /// </summary>
        public void Release()
        {
            // Leaves path, clip and resource as they are; AudioManager stops players before
            // releasing them.
            _listCsListener.Clear();
            _listLuaListener.Clear();
            _enable = false;
            _audioSource.enabled = false;
        }

        /// <summary>
        /// 是否存在监听
        /// </summary>
        public bool HasListener()
        {
            return _listCsListener.Count > 0 || _listLuaListener.Count > 0;
        }
        
        public void RemoveAllListener()
        {
            _listCsListener.Clear();
            _listLuaListener.Clear();
        }

        /// <summary>
        /// 监听播放结束
        /// </summary>
        public void AddListener(System.Action callback)
        {
            // Delegate equality matches the same method on the same target, so adding a callback
            // twice stores it once.
            if(!_listCsListener.Contains(callback))
            {
                _listCsListener.Add(callback);
            }
        }

        /// <summary>
        /// 移除监听
        /// </summary>
        public void RemoveListener(System.Action callback)
        {
            _listCsListener.Remove(callback);
        }

        public void AddListener(LuaFunction callback, LuaTable callObject)
        {
            // Lua listeners are deduplicated by the function and table pair, matched through
            // ContainsListener.
            if (ContainsListener(callback, callObject) == -1)
            {
                LuaListener listener = new LuaListener(callback, callObject);
                _listLuaListener.Add(listener);
            }
        }

        public void RemoveListener(LuaFunction callback, LuaTable callObject)
        {
            int index = ContainsListener(callback, callObject);
            if (index > -1)
            {
                _listLuaListener.RemoveAt(index);
            }
        }

        public void InvokeCallback()
        {
            // The ToArray snapshots let a listener add or remove listeners without breaking the
            // loop.
            foreach (System.Action listener in _listCsListener.ToArray())
            {
                listener();
            }
            foreach (LuaListener listener in _listLuaListener.ToArray())
            {
                listener.Invoke();
            }
            // Clears after invoking so every listener runs at most once per playback; listeners
            // added during invocation are dropped too.
            _listCsListener.Clear();
            _listLuaListener.Clear();
        }

        /// <summary>
        /// 销毁不使用的资源
        /// </summary>
        public void Dispose()
        {
            UnityEngine.Object.Destroy(_audioSource);
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// @param pathAudio 资源地址
        public void Play(string pathAudio)
        {
            // Asking for the path already loaded or playing does nothing, so repeated calls do not
            // restart the clip; a null path throws here.
            if (!pathAudio.Equals(_pathAudio))
            {
                Stop();
                _isLoading = true;
                _pathAudio = pathAudio;
                Singleton<ResManager>.instance.Load(_pathAudio, ResStorageType.Local, OnAudioLoaded);
            }
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// @param pathAudio 资源地址
        public void PlayWWW(string pathAudio)
        {
            if (!pathAudio.Equals(_pathAudio))
            {
                Stop();
                _isLoading = true;
                _pathAudio = pathAudio;
                Singleton<ResManager>.instance.Load(_pathAudio, ResStorageType.Remote, OnAudioLoaded);
            }
        }

        /// <summary>
        /// 停止声音
        /// </summary>
        public void Stop()
        {
            _audioSource.Stop();
            _audioSource.clip = null;
            if (!string.IsNullOrEmpty(_pathAudio))
            {
                // Cancelling the pending load stops a late OnAudioLoaded from attaching a clip
                // after this Stop.
                Singleton<ResManager>.instance.Cancel(_pathAudio, OnAudioLoaded);
                _pathAudio = null;
            }

            _isLoading = false;
            if (_resource != null)
            {
                _resource.Release();
                _resource = null;
            }
        }

        /// <summary>
        /// 获取音效的Path
        /// </summary>
        public string GetAudioPath()
        {
            return _pathAudio;
        }

        /// <summary>
        /// 是否正在播放
        /// </summary>
        public bool IsPlaying()
        {
            // Also false after a failed load, because the error branch calls Stop and clears
            // _isLoading.
            return _isLoading || _audioSource.isPlaying;
        }

        /// <summary>
        /// 设置音量
        /// </summary>
        public void SetVolume(float volume)
        {
            _audioSource.volume = volume;
        }
        
        /// <summary>
        /// 设置静音
        /// </summary>
        public void SetMute(bool mute)
        {
            _audioSource.mute = mute;
        }

        /// <summary>
        /// 设置是否循环
        /// </summary>
        public void SetLoop(bool loop)
        {
            _audioSource.loop = loop;
        }

        public void SetEnable(bool enable)
        {
            // Disabling stops the source, and enabling later plays the clip again through
            // UpdateSourceEnable.
            if (_enable != enable)
            {
                _enable = enable;
                UpdateSourceEnable();
            }
        }

        private void OnAudioLoaded(YResource resource)
        {
            _isLoading = false;
            // On error, Stop clears the path, so the owner's next tick sees the player as not
            // playing and releases it.
            if (string.IsNullOrEmpty(resource.error))
            {
                _resource = resource;
                _resource.Retain();
                AudioClip clip = _resource.GetAsset<AudioClip>();
                _audioSource.clip = clip;
                // The clip plays only if the player is enabled; a disabled player keeps the clip
                // until SetEnable(true).
                UpdateSourceEnable();
            }
            else
            {
                Stop();
            }
        }
        
        private void UpdateSourceEnable()
        {
            if (_enable && !_audioSource.isPlaying)
            {
                _audioSource.Play();
                return;
            }
            if(!_enable && _audioSource.isPlaying)
            {
                _audioSource.Stop();
            }
        }

        /// <summary>
        /// Returns the index of the listener with this function and table pair, or -1 when there is
        /// none.
        /// </summary>
        private int ContainsListener(LuaFunction callback, LuaTable callObject)
        {
            for (int i = 0; i < _listLuaListener.Count; i++)
            {
                if (_listLuaListener[i].Equals(callback, callObject))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
