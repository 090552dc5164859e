// Stand-in for the engine's player loop: the program and the tests run each frame through it.
namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>
        /// One frame: time advances, finished operations complete, then Starts, Updates,
        /// coroutines, LateUpdates and the pending Destroys.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            AsyncOperation.Poll();
            Behaviour[] all = Behaviour.live.ToArray();
            foreach (Behaviour b in all)
            {
                if (b.on && !b.started)
                {
                    b.started = true;
                    b.Send("Start");
                }
            }
            Send(all, "Update");
            Coroutine.RunAll();
            Send(Behaviour.live.ToArray(), "LateUpdate");
            while (Object.pendingDestroy.Count > 0)
            {
                Object o = Object.pendingDestroy[0];
                Object.pendingDestroy.RemoveAt(0);
                Object.DestroyNow(o);
            }
        }

        private static void Send(Behaviour[] all, string message)
        {
            foreach (Behaviour b in all)
            {
                if (b.on && b.started)
                {
                    b.Send(message);
                }
            }
        }
    }
}
