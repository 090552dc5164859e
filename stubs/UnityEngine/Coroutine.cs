// Stand-in for the engine's UnityEngine.Coroutine, YieldInstruction, CustomYieldInstruction and AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Steps coroutines once per frame from the frame loop: a yielded iterator, a
    /// CustomYieldInstruction included, runs nested at once, and any other value resumes on a later
    /// frame, an AsyncOperation only once Poll has marked it done.
    /// </summary>
    public class YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    /// <summary>
    /// Done on a later frame: when its task (if any) has ended, the frame loop finishes it on the
    /// main thread.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        private static readonly List<AsyncOperation> Pending = new List<AsyncOperation>();
        private readonly Task _task;

        internal AsyncOperation(Task task)
        {
            _task = task;
            Pending.Add(this);
        }

        internal virtual void Finish()
        {
        }

        public bool isDone { get; private set; }

        internal static void Poll()
        {
            foreach (AsyncOperation op in Pending.ToArray())
            {
                if (op._task == null || op._task.IsCompleted)
                {
                    Pending.Remove(op);
                    op.Finish();
                    op.isDone = true;
                }
            }
        }
    }

    /// <summary>
    /// Runs an iterator: a yielded IEnumerator runs nested; null waits a frame; an AsyncOperation
    /// waits until it is done, at least one frame.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private object _wait;
        private int _frame;
        private bool _done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            _stack.Push(routine);
            running.Add(this);
            Step();
        }

        internal void Stop()
        {
            _done = true;
            running.Remove(this);
        }

        private bool Ready
        {
            get
            {
                if (Time.frameCount <= _frame)
                {
                    return false;
                }
                switch (_wait)
                {
                    case AsyncOperation op: return op.isDone;
                    // Unlike Unity, where yielding a Coroutine waits until it ends, a yielded
                    // Coroutine or any other object here waits one frame.
                    default: return true;
                }
            }
        }

        private void Step()
        {
            while (_stack.Count > 0 && !_done)
            {
                IEnumerator e = _stack.Peek();
                try
                {
                    if (!e.MoveNext())
                    {
                        _stack.Pop();
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    break;
                }
                _wait = e.Current;
                if (_wait is IEnumerator nested)
                {
                    _stack.Push(nested);
                    continue;
                }
                _frame = Time.frameCount;
                return;
            }
            Stop();
        }

        internal static void RunAll()
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (!c._done && c.Ready)
                {
                    c.Step();
                }
            }
        }
    }
}
