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

        public float progress { get; private set; }

        public SplashLoadingView()
        {
            MonoSingleton<Scheduler>.instance.AddFrameListener(1, OnTick);
        }

        public bool IsProgressing()
        {
            return progress < 1;
        }

        private void OnTick(float deltaTime)
        {
            progress = Math.Min(1, progress + deltaTime / Duration);
            if (progress >= 1)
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
