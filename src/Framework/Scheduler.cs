/*
 * Calls registered listeners every N frames, one list from Update and another from LateUpdate,
 * passing the seconds summed since that listener last fired. The Add methods append a record, the
 * Remove methods drop records by delegate, and the shared Tick walks a snapshot of one list,
 * counting frames and deltaTime per record.
 */
using System;
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// 帧调度器：按帧间隔调用监听，参数是距上次调用的时间；也作为协程的宿主
    /// </summary>
    public class Scheduler : MonoSingleton<Scheduler>
    {
        /// <summary>
        /// Per-listener state: frames and elapsed build up between calls and both reset to zero
        /// when the listener fires.
        /// </summary>
        private class FrameListener
        {
            public int interval;
            public Action<float> listener;
            public int times;
            public int frames;
            public float elapsed;
        }

        private readonly List<FrameListener> _listFrameListener = new List<FrameListener>();
        private readonly List<FrameListener> _listLateFrameListener = new List<FrameListener>();

        /// <summary>
        /// interval帧调用一次；times是调用次数，0为不限
        /// </summary>
        public void AddFrameListener(int interval, Action<float> listener, int times = 0)
        {
            _listFrameListener.Add(new FrameListener { interval = interval, listener = listener, times = times });
        }

        public void RemoveFrameListener(Action<float> listener)
        {
            // Drops every record with an equal delegate, so one removal clears a delegate that was
            // added twice.
            _listFrameListener.RemoveAll(l => l.listener == listener);
        }

        public void AddLateFrameListener(int interval, Action<float> listener, int times = 0)
        {
            _listLateFrameListener.Add(new FrameListener { interval = interval, listener = listener, times = times });
        }

        public void RemoveLateFrameListener(Action<float> listener)
        {
            _listLateFrameListener.RemoveAll(l => l.listener == listener);
        }

        private void Update()
        {
            Tick(_listFrameListener);
        }

        private void LateUpdate()
        {
            Tick(_listLateFrameListener);
        }

        private static void Tick(List<FrameListener> list)
        {
            // A copy, so listeners may add or remove listeners while being called.
            foreach (FrameListener l in list.ToArray())
            {
                // Skips records that an earlier listener removed from the live list during this
                // same pass.
                if (!list.Contains(l))
                {
                    continue;
                }
                l.elapsed += UnityEngine.Time.deltaTime;
                // An interval of 1, 0 or less fires every frame; with interval 3 the call comes on
                // every third frame, passing the sum of those three deltaTime values.
                if (++l.frames < l.interval)
                {
                    continue;
                }
                float elapsed = l.elapsed;
                l.frames = 0;
                l.elapsed = 0;
                // A positive times counts down, and the record leaves the list before its last
                // call, so that call can re-add it; 0 or negative never expires.
                if (l.times > 0 && --l.times == 0)
                {
                    list.Remove(l);
                }
                l.listener(elapsed);
            }
        }
    }
}
