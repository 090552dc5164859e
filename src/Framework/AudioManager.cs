/*
 * Unity singleton that owns one looping background-music player and two pools of players, one for
 * sound effects and one for warnings, each capped at MaxSoundCount and tracked in a playing list.
 * Awake must run before any other call: it creates the players and registers OnTick as a Scheduler
 * frame listener. Play methods retain a pooled player, copy the current mute state and category
 * volume onto it, start loading and append it to the playing list. OnTick then runs each finished
 * player's callbacks and returns it to its pool. Stop methods only halt a player whose listeners
 * are all gone, and leave the release to OnTick.
 */
using System;
using System.Collections.Generic;
using Framework;
using LuaInterface;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// 音频管理器
    /// </summary>
    public class AudioManager : MonoSingleton<AudioManager>
    {
        /// <summary>
        /// Cap passed to both pools and used as the starting capacity of both playing lists; once a
        /// pool reports IsUpToMax, new sounds or warnings are refused with null or -1.
        /// </summary>
        private const int MaxSoundCount = 20;
        private bool _isPause = false;
        /// <summary>
        /// Replaced by 0.5 in Awake before any player uses it.
        /// </summary>
        private float _bgmVolume = 0;
        /// <summary>
        /// Category volume copied onto each new sound player and reapplied to all playing ones by
        /// SetSoundVolume, which overwrites any per-index value from SetSingleSoundVolume.
        /// </summary>
        private float _soundVolume;
        private bool _mute = false;
        private AudioPlayer _audioBGM;
        private ObjectPool<AudioPlayer> _poolAudioSound = null;
        /// <summary>
        /// Players retained from _poolAudioSound that OnTick has not yet released; the index
        /// returned by the PlaySound overloads points into this list.
        /// </summary>
        private List<AudioPlayer> _listPlayingAudioSound = null;
        private ObjectPool<AudioPlayer> _poolAudioWarn = null;
        private List<AudioPlayer> _listPlayingAudioWarn = null;
        /// <summary>
        /// Category volume for warnings, applied the same way as _soundVolume.
        /// </summary>
        private float _warnVolume;
        
        /// <summary>
        /// 初始化背景音乐播放器以及音效、警告音的ObjectPool池
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            // The AudioListener is what makes the AudioSources added to this object audible.
            GameObjectUtil.AddComponent(this.gameObject, typeof(AudioListener));
            _bgmVolume = 0.5f;
            _soundVolume = 1;
            _warnVolume = 1;
            _mute = false;
            _isPause = false;
            _audioBGM = new AudioPlayer();
            // The BGM player gets its own AudioSource on this GameObject; pooled players are
            // retained with the same object, so every source this manager plays lives here.
            _audioBGM.Retain(this.gameObject);
            _audioBGM.SetMute(_mute);
            _audioBGM.SetLoop(true);
            _audioBGM.SetVolume(_bgmVolume);
            //声音
            _poolAudioSound = new ObjectPool<AudioPlayer>(MaxSoundCount);
            _listPlayingAudioSound = new List<AudioPlayer>(MaxSoundCount);
            //警告
            _poolAudioWarn = new ObjectPool<AudioPlayer>(MaxSoundCount);
            _listPlayingAudioWarn=new List<AudioPlayer>(MaxSoundCount);
            // Without this registration finished players would never run their callbacks or go
            // back to their pools.
            MonoSingleton<Scheduler>.instance.AddFrameListener(1,OnTick, 0);
        }
        
        /// <summary>
        /// 清理
        /// </summary>
        public void Clear()
        {
            // Walks backwards so RemoveAt does not shift entries not yet visited; unlike OnTick,
            // no end callbacks are invoked here.
            _audioBGM.Stop();
            for (int i = _listPlayingAudioSound.Count - 1; i >= 0; i--)
            {
                var player = _listPlayingAudioSound[i];
                ReleaseAudioSound(player);
                _listPlayingAudioSound.RemoveAt(i);
            }
            for (int i = _listPlayingAudioWarn.Count - 1; i >= 0; i--)
            {
                var player = _listPlayingAudioWarn[i];
                ReleaseAudioWarn(player);
                _listPlayingAudioWarn.RemoveAt(i);
            }
        }
        
        /// <summary>
        /// 设置游戏全局暂停状态
        /// </summary>
        public void SetIsPause(bool isPause)
        {
            if(_isPause==isPause) return;
            _isPause=isPause;
            // AudioListener.pause is Unity's static, global pause, so it affects every
            // AudioSource, not only those owned here.
            AudioListener.pause = _isPause;
        }
        
        /// <summary>
        /// 设置背影音乐的音量
        /// </summary>
        public void SetBGMVolume(float volume)
        {
            // float.Epsilon is the smallest positive float, so in practice only an exactly equal
            // volume skips the update.
            if (Mathf.Abs(_bgmVolume - volume) <= float.Epsilon) return;
            _bgmVolume = volume;
            _audioBGM.SetVolume(_bgmVolume);
        }
        
        /// <summary>
        /// 设置警告音的音量
        /// </summary>
        public void SetWarnVolume(float volume)
        {
            if (Mathf.Abs(_warnVolume - volume) > float.Epsilon)
            {
                _warnVolume = volume;
                for (int i = 0; i < _listPlayingAudioWarn.Count; i++)
                {
                    _listPlayingAudioWarn[i].SetVolume(_warnVolume);
                }
            }
        }
        
        /// <summary>
        /// 设置音效音量
        /// </summary>
        public void SetSoundVolume(float volume)
        {
            if (Mathf.Abs(_soundVolume - volume) > float.Epsilon)
            {
                _soundVolume = volume;
                for (int i = 0; i < _listPlayingAudioSound.Count; i++)
                {
                    _listPlayingAudioSound[i].SetVolume(_soundVolume);
                }
            }
        }
        
        /// <summary>
        /// 设置静音，设置了静音，则全局静音
        /// </summary>
        public void SetMute(bool mute)
        {
            if (_mute != mute)
            {
                // New players pick up this value in the Play methods, so the mute state covers
                // sounds started later too.
                _mute = mute;
                _audioBGM.SetMute(_mute);
                for (int i = 0; i < _listPlayingAudioSound.Count; i++)
                {
                    _listPlayingAudioSound[i].SetMute(_mute);
                }
                for (int i = 0; i < _listPlayingAudioWarn.Count; i++)
                {
                    _listPlayingAudioWarn[i].SetMute(_mute);
                }
            }
        }

        public void SetBGMEnalbe(bool enable)
        {
            _audioBGM.SetEnable(enable);
        }
        
        /// <summary>
        /// Only players already in the list are affected; players started later are retained
        /// enabled and play regardless of this call.
        /// </summary>
        public void SetWranEnable(bool enable)
        {
            for (int i = 0; i < _listPlayingAudioWarn.Count; i++)
            {
                _listPlayingAudioWarn[i].SetEnable(enable);
            }
        }

        public void SetSoundEnable(bool enable)
        {
            for (int i = 0; i < _listPlayingAudioSound.Count; i++)
            {
                _listPlayingAudioSound[i].SetEnable(enable);
            }
        }

        /// <summary>
        /// 播放背影音乐
        /// </summary>
        public void PlayBGM(string path)
        {
            // Playing the path that is already loaded or loading leaves the player untouched, so
            // the music does not restart.
            _audioBGM.Play(path);
        }

        /// <summary>
        /// 停止背影音乐
        /// </summary>
        public void StopBGM(string path)
        {
            // Stops only when the given path matches the current music, so a caller that asks to
            // stop an old track does not stop a newer one.
            if (_audioBGM.GetAudioPath() != null && _audioBGM.GetAudioPath().Equals(path))
            {
                _audioBGM.Stop();
            }
        }
        
        /// <summary>
        /// 设置某个警告音的音量
        /// </summary>
        public void SetSingleWarnVolume(int index,float volume)
        {
            if (index < 0)
            {
                return;
            }
            // OnTick removes finished entries, which moves every later entry down one place, so an
            // index stored earlier may now name another player.
            if (_listPlayingAudioWarn.Count <= index)
            {
                return;
            }
            _listPlayingAudioWarn[index].SetVolume(volume);
        }
        
        /// <summary>
        /// 还原单个警告音的音量
        /// </summary>
        public void RevertSingleWarnVolume(int index)
        {
            if (index < 0)
            {
                return;
            }
            if (_listPlayingAudioWarn.Count <= index)
            {
                return;
            }
            // Puts back the category volume after a SetSingleWarnVolume override.
            _listPlayingAudioWarn[index].SetVolume(_warnVolume);
        }
        
        /// <summary>
        /// 播放警告音，通过ResourceLoad加载
        /// </summary>
        public AudioPlayer PlayWarn(string path, bool isLoop = false)
        {
            // Returns null when the pool is full, with nothing played.
            if (_poolAudioWarn.IsUpToMax())
                return null;
            AudioPlayer warnAudio = _poolAudioWarn.Retain(this.gameObject);
            // Mute, volume and loop are set before Play so the clip starts with them once it has
            // loaded.
            warnAudio.SetMute(_mute);
            warnAudio.SetVolume(_warnVolume);
            warnAudio.SetLoop(isLoop);
            warnAudio.Play(path);
            // The player counts as playing while its clip is loading, so OnTick does not release
            // it before it has started.
            _listPlayingAudioWarn.Add(warnAudio);
            return warnAudio;
        }
        
        /// <summary>
        /// 播放警报音，通过ResourceLoad加载
        /// </summary>
        /// @param path 资源地址
        /// @param callback 播放完回调
        /// @param isLoop 是否循环
        /// @return 返回是否播放成功，并返回播放音的Index
        public int PlayWarn(string path, Action callback, bool isLoop = false)
        {
            AudioPlayer warnAudio = PlayWarn(path, isLoop);
            int warnIndex = -1;
            // When the pool is full the callback runs at once, synchronously, and -1 is returned,
            // so callers get their callback either way.
            if (warnAudio == null)
            {
                callback();
            }
            else
            {
                // The player was just appended, so this is the last index, for example 3 when
                // three warnings were already playing.
                warnIndex = _listPlayingAudioWarn.IndexOf(warnAudio);
                warnAudio.AddListener(callback);
            }
            return warnIndex;
        }

        /// <summary>
        /// Lua variant: the callback is a function plus the table passed to it as its argument,
        /// with the same -1 and index rules as the Action overload.
        /// </summary>
        public int PlayWarn(string path, LuaFunction callback, LuaTable callObject, bool isLoop = false)
        {
            AudioPlayer warnAudio = PlayWarn(path, isLoop);
            int warnIndex = -1;
            if (warnAudio == null)
            {
                callback.Call(callObject);
            }
            else
            {
                warnAudio.AddListener(callback, callObject);
                warnIndex = _listPlayingAudioWarn.IndexOf(warnAudio);
            }
            return warnIndex;
        }

        /// <summary>
        /// 停止警报音
        /// </summary>
        public void StopWarn(string path)
        {
            // Every warning with this path is checked, but CheckStopSound halts only those with no
            // listeners left, so a warning another caller still waits on keeps playing.
            for (int i = 0; i < _listPlayingAudioWarn.Count; i++)
            {
                AudioPlayer player = _listPlayingAudioWarn[i];
                // String != compares values, so any player whose current path equals the given
                // text matches.
                if (player.GetAudioPath() != path)
                {
                    continue;
                }
                CheckStopSound(player);
            }
        }
        
        /// <summary>
        /// 停止警报音
        /// </summary>
        public void StopWarn(string path, Action callback)
        {
            for (int i = 0; i < _listPlayingAudioWarn.Count; i++)
            {
                AudioPlayer player = _listPlayingAudioWarn[i];
                if (player.GetAudioPath() != path)
                {
                    continue;
                }
                // Only this caller's callback is dropped; the player stops only if that was its
                // last listener, and since the callback is gone it will not run when OnTick later
                // releases the player.
                player.RemoveListener(callback);
                CheckStopSound(player);
            }
        }

        public void StopWarn(string path, LuaFunction callback, LuaTable callObject)
        {
            for (int i = 0; i < _listPlayingAudioWarn.Count; i++)
            {
                AudioPlayer player = _listPlayingAudioWarn[i];
                if (player.GetAudioPath() != path)
                {
                    continue;
                }
                player.RemoveListener(callback, callObject);
                CheckStopSound(player);
            }
        }

        /// <summary>
        /// 播放警告音, 通过www加载
        /// </summary>
        public AudioPlayer PlayWWWWarn(string path, bool isLoop = false)
        {
            // Same as PlayWarn, except the clip is loaded from remote storage.
            if (_poolAudioWarn.IsUpToMax())
                return null;
            AudioPlayer warnAudio = _poolAudioWarn.Retain(this.gameObject);
            warnAudio.SetMute(_mute);
            warnAudio.SetVolume(_warnVolume);
            warnAudio.SetLoop(isLoop);
            warnAudio.PlayWWW(path);
            _listPlayingAudioWarn.Add(warnAudio);
            return warnAudio;
        }

        /// <summary>
        /// 播放警报音，通过www加载
        /// </summary>
        /// @param path 资源地址
        /// @param callback 播放完回调
        /// @param isLoop 是否循环
        /// @return 返回是否播放成功，并返回播放音的Index
        public int PlayWWWWarn(string path, Action callback, bool isLoop = false)
        {
            // Same flow as the Action PlayWarn overload, using remote loading.
            int warnIndex = -1;
            AudioPlayer warnAudio = PlayWWWWarn(path, isLoop);
            if (warnAudio == null)
            {
                callback();
            }
            else
            {
                warnIndex = _listPlayingAudioWarn.IndexOf(warnAudio);
                warnAudio.AddListener(callback);
            }
            return warnIndex;
        }
        
        public int PlayWWWWarn(string path, LuaFunction callback, LuaTable callObject, bool isLoop = false)
        {
            int warnIndex = -1;
            AudioPlayer warnAudio = PlayWWWWarn(path, isLoop);
            if (warnAudio == null)
            {
                callback.Call(callObject);
            }
            else
            {
                warnIndex = _listPlayingAudioWarn.IndexOf(warnAudio);
                warnAudio.AddListener(callback, callObject);
            }
            return warnIndex;
        }
        
        /// <summary>
        /// 设置某个音效的音量
        /// </summary>
        public void SetSingleSoundVolume(int index,float volume)
        {
            if (index < 0)
            {
                return;
            }
            if (_listPlayingAudioSound.Count <= index)
            {
                return;
            }
            _listPlayingAudioSound[index].SetVolume(volume);
        }
        
        /// <summary>
        /// 还原单个音效的音量
        /// </summary>
        public void RevertSingleSoundVolume(int index)
        {
            if (index < 0)
            {
                return;
            }
            if (_listPlayingAudioSound.Count <= index)
            {
                return;
            }
            _listPlayingAudioSound[index].SetVolume(_soundVolume);
        }

        /// <summary>
        /// 播放声音，通过ResourceLoader加载
        /// </summary>
        /// @param path 资源地址
        /// @param callback 播放完回调
        /// @param isLoop 是否循环
        /// @return 返回是否播放成功，并返回播放音的Index
        public int PlaySound(string path, Action callback, bool isLoop = false)
        {
            // Returns the sound's index in the playing list, or -1 after calling the callback at
            // once when the pool is full.
            int soundIndex = -1;
            AudioPlayer soundAudio = PlaySound(path, isLoop);
            if (soundAudio == null)
            {
                callback();
            }
            else
            {
                soundIndex = _listPlayingAudioSound.IndexOf(soundAudio);
                soundAudio.AddListener(callback);
            }

            return soundIndex;
        }
        
        public int PlaySound(string path, LuaFunction callback, LuaTable callObject, bool isLoop = false)
        {
            int soundIndex = -1;
            AudioPlayer soundAudio = PlaySound(path, isLoop);
            if (soundAudio == null)
            {
                callback.Call(callObject);
            }
            else
            {
                soundIndex = _listPlayingAudioSound.IndexOf(soundAudio);
                soundAudio.AddListener(callback, callObject);
            }

            return soundIndex;
        }

        /// <summary>
        /// 播放声音，通过www加载
        /// </summary>
        /// @param path 资源地址
        /// @param callback 播放完回调
        /// @param isLoop 是否循环
        /// @return 返回是否播放成功，并返回播放音的Index
        public int PlayWWWSound(string path, Action callback, bool isLoop = false)
        {
            int soundIndex = -1;
            AudioPlayer soundAudio = PlayWWWSound(path, isLoop);
            if (soundAudio == null)
            {
                callback();
            }
            else
            {
                soundIndex = _listPlayingAudioSound.IndexOf(soundAudio);
                soundAudio.AddListener(callback);
            }

            return soundIndex;
        }

        public int PlayWWWSound(string path, LuaFunction callback, LuaTable callObject, bool isLoop = false)
        {
            int soundIndex = -1;
            AudioPlayer soundAudio = PlayWWWSound(path, isLoop);
            if (soundAudio == null)
            {
                callback.Call(callObject);
            }
            else
            {
                soundIndex = _listPlayingAudioSound.IndexOf(soundAudio);
                soundAudio.AddListener(callback, callObject);
            }

            return soundIndex;
        }

        /// <summary>
        /// Drops this callback from each matching sound and stops the sounds that have no listeners
        /// left.
        /// </summary>
        public void StopSound(string path, Action callback)
        {
            for (int i = 0; i < _listPlayingAudioSound.Count; i++)
            {
                AudioPlayer player = _listPlayingAudioSound[i];
                if (player.GetAudioPath() != path)
                {
                    continue;
                }
                player.RemoveListener(callback);
                CheckStopSound(player);
            }
        }

        public void StopSound(string path, LuaFunction callback, LuaTable callObject)
        {
            for (int i = 0; i < _listPlayingAudioSound.Count; i++)
            {
                AudioPlayer player = _listPlayingAudioSound[i];
                if (player.GetAudioPath() != path)
                {
                    continue;
                }
                player.RemoveListener(callback, callObject);
                CheckStopSound(player);
            }
        }

        /// <summary>
        /// 播放声音，通过ResourceLoader加载
        /// </summary>
        public AudioPlayer PlaySound(string path, bool isLoop = false)
        {
            // Returns null when the sound pool is full; otherwise the player is configured,
            // started and tracked until OnTick releases it.
            if (_poolAudioSound.IsUpToMax())
                return null;
            AudioPlayer soundAudio = _poolAudioSound.Retain(this.gameObject);
            soundAudio.SetMute(_mute);
            soundAudio.SetVolume(_soundVolume);
            soundAudio.SetLoop(isLoop);
            soundAudio.Play(path);
            _listPlayingAudioSound.Add(soundAudio);
            return soundAudio;
        }

        /// <summary>
        /// 播放声音，通过www加载
        /// </summary>
        public AudioPlayer PlayWWWSound(string path, bool isLoop = false)
        {
            if (_poolAudioSound.IsUpToMax())
                return null;
            AudioPlayer soundAudio = _poolAudioSound.Retain(this.gameObject);
            soundAudio.SetMute(_mute);
            soundAudio.SetVolume(_soundVolume);
            soundAudio.SetLoop(isLoop);
            soundAudio.PlayWWW(path);
            _listPlayingAudioSound.Add(soundAudio);
            return soundAudio;
        }

        /// <summary>
        /// 停止播放音效
        /// </summary>
        public void StopSound(string path)
        {
            // Without a callback to remove, a sound that still has listeners keeps playing.
            for (int i = 0; i < _listPlayingAudioSound.Count; i++)
            {
                AudioPlayer player = _listPlayingAudioSound[i];
                if (player.GetAudioPath() != path)
                {
                    continue;
                }
                CheckStopSound(player);
            }
        }
        
        /// <summary>
        /// 帧监听, 释放已经播放完成的声音
        /// </summary>
        private void OnTick(float deltaTime)
        {
            // A player finishes when its clip ends, when it was stopped, or when its load failed;
            // a looping clip keeps it in the list until it is stopped.
            for (int i = _listPlayingAudioSound.Count - 1; i >= 0; i--)
            {
                var player = _listPlayingAudioSound[i];
                if (player.IsPlaying())
                {
                    continue;
                }
                // Callbacks run before the release; a sound started from a callback is appended
                // past index i, so this backward pass neither visits it nor shifts the entries it
                // still has to check.
                player.InvokeCallback();
                ReleaseAudioSound(player);
                _listPlayingAudioSound.RemoveAt(i);
            }
            for (int i = _listPlayingAudioWarn.Count - 1; i >= 0; i--)
            {
                var player = _listPlayingAudioWarn[i];
                if (player.IsPlaying())
                {
                    continue;
                }
                player.InvokeCallback();
                ReleaseAudioWarn(player);
                _listPlayingAudioWarn.RemoveAt(i);
            }
        }
        
        private void ReleaseAudioSound(AudioPlayer audioSound)
        {
            // Stop clears the path, so a null path means the player is already stopped and needs
            // no second Stop.
            if (audioSound.GetAudioPath()!=null)
            {
                audioSound.Stop();
            }
            _poolAudioSound.Release(audioSound);
        }

        private void ReleaseAudioWarn(AudioPlayer audioSound)
        {
            if (audioSound.GetAudioPath() != null)
            {
                audioSound.Stop();
            }
            _poolAudioWarn.Release(audioSound);
        }

        /// <summary>
        /// Shared by the sound and warning stop methods; stopping makes IsPlaying false, so the
        /// next OnTick releases the player.
        /// </summary>
        private void CheckStopSound(AudioPlayer audioPlayer)
        {
            if (!audioPlayer.HasListener() && audioPlayer.IsPlaying())
            {
                audioPlayer.Stop();
            }
        }
    }
}
