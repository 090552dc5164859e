/*
 * Moves a splash progress value from 0 to 1 over Duration seconds, driven by a per-frame scheduler
 * listener, and raises EventProgressCompleted when it fills.
 */
using System;
using Framework;

namespace ResUpdate
{
    /// <summary>
    /// 启动画面的进度条，在Duration秒内走完
    /// </summary>
    public class SplashLoadingView
    {
        private const float Duration = 1;

        public event Action EventProgressCompleted;

        private float _progress;

        public SplashLoadingView()
        {
            MonoSingleton<Scheduler>.instance.AddFrameListener(1, OnTick);
        }

        public bool IsProgressing()
        {
            return _progress < 1;
        }

        private void OnTick(float deltaTime)
        {
            // Each tick adds deltaTime/Duration, clamped at 1; with Duration 1 at 60 fps about 60
            // ticks fill it. The listener is removed before the event is raised.
            _progress = Math.Min(1, _progress + deltaTime / Duration);
            if (_progress >= 1)
            {
                MonoSingleton<Scheduler>.instance.RemoveFrameListener(OnTick);
                if (EventProgressCompleted != null)
                {
                    EventProgressCompleted();
                }
            }
        }
    }
}
